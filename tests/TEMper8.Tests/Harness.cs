/*
 * Sets up a fresh run of the program for one test and gives the tests small tools to drive it. The
 * constructor resets the saved settings, points FromConfig at a new temporary folder holding an
 * empty TreeNode.xml and a device file, names that file in the RDING_DEVICE variable, clears
 * USBdata's static probe history and only then calls Program.OpenDevice. Tests then show the main
 * form, pump its message loop through WaitFor, find controls by name, and click menu items or work
 * modal dialogs. SmtpListener records mail sessions on loopback. Settings, environment variables,
 * the console and statics are shared by the whole process, so the assembly turns off parallel test
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Factory;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TEMper8.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does, with its XML, log files and device file in a new folder.
    /// </summary>
    public class Harness : IDisposable
    {
        /// <summary>
        /// A new GUID in the name keeps each harness's files apart; Dispose deletes the whole
        /// folder.
        /// </summary>
        public string Folder = Path.Combine(Path.GetTempPath(), "temper8-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Null until Show, unless a test assigns its own Default first so it can hook handlers
        /// before the form is shown.
        /// </summary>
        public Default Form;

        public Harness(string device)
        {
            Directory.CreateDirectory(Folder);
            // Mono resets only the settings that have been read.
            Program.LoadConfig();
            // A reset followed by a second load makes FromConfig start from the default settings,
            // not from values a previous test left saved.
            Properties.Settings.Default.Reset();
            Program.LoadConfig();
            // The trailing separator makes the program's log files land directly in Folder, where
            // the tests look for them.
            FromConfig.FilesPath = Folder + Path.DirectorySeparatorChar;
            FromConfig.XmlName = Path.Combine(Folder, "TreeNode.xml");
            FromConfig.FromName = "TEMper8";
            // Starts as a bare root; the start test shows that the program adds a node for each
            // probe it finds.
            File.WriteAllText(FromConfig.XmlName, "<TreeNode />");
            Device(device);
            Environment.SetEnvironmentVariable("RDING_DEVICE", Path.Combine(Folder, "device"));
            // A new process starts with no probe history.
            ((List<TantouModel>)typeof(USBdata).GetField("usbmodel", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            Program.OpenDevice();
        }

        /// <summary>
        /// Every device file starts with the version line that the About test reads, followed by
        /// the given probe lines; tests call this again mid-test to change what the next read sees.
        /// </summary>
        public void Device(string lines)
        {
            File.WriteAllText(Path.Combine(Folder, "device"), "version V9.8\n" + lines);
        }

        /// <summary>
        /// Show returns at once; the form's timers and posted work run only while the test pumps
        /// messages, mostly through WaitFor.
        /// </summary>
        public Default Show()
        {
            Form = Form ?? new Default();
            Form.Show();
            return Form;
        }

        /// <summary>
        /// Runs done on the test thread every 10 ms, handles pending window messages between
        /// checks, and fails the test after 20 seconds.
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 20000, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Searches all nested controls; a missing name throws IndexOutOfRangeException instead of
        /// returning null.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// First throws InvalidOperationException when no MDI child has that name.
        /// </summary>
        public Form Child(string name)
        {
            return Form.MdiChildren.First(f => f.Name == name);
        }

        /// <summary>
        /// Looks only one level deep: an item is clicked if it is a top-level menu or sits directly
        /// in a top-level drop-down; a name found nowhere does nothing.
        /// </summary>
        public void Click(string item)
        {
            foreach (ToolStripMenuItem menu in Form.MainMenuStrip.Items)
                if (menu.DropDownItems.ContainsKey(item))
                    menu.DropDownItems[item].PerformClick();
                else if (menu.Name == item)
                    menu.PerformClick();
        }

        /// <summary>
        /// Clicks a menu item that opens a modal dialog, and hands the dialog to act once it shows.
        /// </summary>
        public void Dialog<T>(string item, Action<T> act) where T : Form
        {
            // The posted callback cannot run until Click enters the dialog's modal loop, and by
            // then the dialog is in OpenForms. Click returns only when the dialog closes, so act
            // must close it, as both callers do with btnOK.
            Form.BeginInvoke((Action)(() => act(Application.OpenForms.OfType<T>().First())));
            Click(item);
        }

        public void Dispose()
        {
            if (Form != null)
            {
                // Stopping first halts the polls before the form goes and the folder is deleted.
                Find<Button>(Form, "btnStop").PerformClick();
                Form.Dispose();
            }
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// An SMTP listener on 127.0.0.1 that keeps the recipients and the text of each mail.
    /// </summary>
    public class SmtpListener : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which Port reads back.
        /// </summary>
        private TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Filled on the listener thread and read on the test thread, so both sides lock on the
        /// list itself.
        /// </summary>
        public List<string> Mails = new List<string>();

        public SmtpListener()
        {
            listener.Start();
            // A background thread does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Serves one client at a time with the least SMTP a sender needs: 220 on connect, 250 to
        /// each command, and 354 to DATA, after which it reads the body up to the lone dot. Each
        /// stored mail holds the commands as well as the body, so the recipients from RCPT TO
        /// appear in it.
        /// </summary>
        private void Serve()
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    using (StreamReader reader = new StreamReader(client.GetStream()))
                    using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                    {
                        string mail = "", line;
                        writer.WriteLine("220 ready");
                        while ((line = reader.ReadLine()) != null && !line.StartsWith("QUIT"))
                        {
                            mail += line + "\n";
                            if (line.StartsWith("DATA"))
                            {
                                writer.WriteLine("354 go on");
                                while ((line = reader.ReadLine()) != ".")
                                    mail += line + "\n";
                                lock (Mails) Mails.Add(mail);
                            }
                            // After DATA, this reply acknowledges the whole message.
                            writer.WriteLine("250 ok");
                        }
                        writer.WriteLine("221 bye");
                    }
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
