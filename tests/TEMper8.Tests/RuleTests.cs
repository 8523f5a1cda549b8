/*
 * Checks the rules under the jobs, mostly by calling USBdata.GetProbe right after rewriting the
 * harness device file, without showing the form: running maximum, minimum and average, per-probe
 * identity and port order. It also checks what XMLOperator gives on no match, a failed mail send,
 * and log-file rollover, which needs the form's polling.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using CommonLib;
using Factory;
using Xunit;

namespace TEMper8.Tests
{
    /// <summary>
    /// The rules and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void MaxAndMinRunAcrossPollsInCelsiusAndShowInFahrenheitFromTheFirstPoll()
        {
            using (Harness app = new Harness("B 0 0140\n"))
            {
                FromConfig.Temperature = false;
                List<TantouModel> list = new List<TantouModel>();
                foreach (string word in new[] { "0140", "01E0", "00A0" })
                {
                    app.Device("B 0 " + word + "\n");
                    USBdata.GetProbe(list);
                }
                // Readings of 20, 30 and 10 °C, shown in Fahrenheit: the current 10 gives 50, the
                // maximum 86 and the minimum 50, and the average (20 + 30 + 10) / 3 = 20 gives 68.
                Assert.Equal(new[] { 50.0, 86.0, 50.0, 68.0 }, new[] { list[0].Tem, list[0].Maxtem, list[0].Mintem, list[0].Avgtem });
                FromConfig.Temperature = true;
                app.Device("B 0 0140\n");
                USBdata.GetProbe(list);
                // Back in Celsius, a fourth reading of 20 leaves max 30 and min 10, and the
                // average of all four stays 20, so the figures were kept in Celsius throughout.
                Assert.Equal(new[] { 20.0, 30.0, 10.0, 20.0 }, new[] { list[0].Tem, list[0].Maxtem, list[0].Mintem, list[0].Avgtem });
            }
        }

        [Fact]
        public void EachProbeKeepsItsOwnMaxAndMinAcrossFamiliesOnOnePortAndWhenPluggedInLater()
        {
            using (Harness app = new Harness("B 0 0140\n"))
            {
                List<TantouModel> list = new List<TantouModel>();
                // F 0 and B 1 come with the second poll; B 1 reads 30 °C, then 20 °C.
                foreach (string device in new[] { "B 0 0140\n", "B 0 0140\nF 0 1E00\nB 1 01E0\n", "B 0 0140\nF 0 1E00\nB 1 0140\n" })
                {
                    app.Device(device);
                    USBdata.GetProbe(list);
                }
                // B-Prot2 counts only its own readings of 30 and 20; F-Prot1, on B-Prot1's port,
                // keeps its own 30.
                Assert.Equal(new[] { "B-Prot1 20 20", "F-Prot1 30 30", "B-Prot2 30 20" }, list.Select(m => m.TantouType + " " + m.Maxtem + " " + m.Mintem));
            }
        }

        [Fact]
        public void ProbesAreOrderedByPortAcrossFamilies()
        {
            using (Harness app = new Harness("S 0 6666 8000\nB 2 0190\nH 1 1964 03E8\nF 3 1A00\n"))
            {
                List<TantouModel> list = new List<TantouModel>();
                USBdata.GetProbe(list);
                // The order follows the port in each line, not the order of the lines or the
                // family.
                Assert.Equal(new[] { "S-Prot1", "H-Prot2", "B-Prot3", "F-Prot4" }, list.Select(m => m.TantouType));
            }
        }

        [Fact]
        public void XmlOperatorGivesNoDataSetAndNoCountWhereNothingMatches()
        {
            using (Harness app = new Harness(""))
            {
                XMLOperator xml = new XMLOperator(FromConfig.XmlName);
                // With a bare root the query matches nothing, and GetDs gives null instead of an
                // empty DataSet.
                Assert.Null(xml.GetDs("TreeNode/Nodes[@Key='B-Prot1']"));
                Assert.Equal(0, xml.NodeCount("TreeNode/Nodes[@Key='B-Prot1']"));
            }
        }

        [Fact]
        public void EmailIsFalseWhenNoServerAnswers()
        {
            // The port is taken and released at once, so nothing answers on it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // SendMessage reports the failure by returning false instead of throwing.
            Assert.False(new Email().SendMessage("probe@example.com", "", "TMPer8", "alarm", "keeper@example.com", "text", "127.0.0.1", port));
        }

        [Fact]
        public void LogFileRollsOverAfterRecordNumberIntoFilesWithOneExtension()
        {
            using (Harness app = new Harness("B 0 0190\nB 1 0190\n"))
            {
                // Two probes and RecordNumber 6: a new file every 3 polls, the first after 2.
                FromConfig.RecordNumber = 6;
                FromConfig.realTimess = 0;
                app.Show();
                // Waiting for four files means several have been closed.
                Harness.WaitFor(() => Directory.GetFiles(app.Folder, "20*").Length > 3);
                string[] files = Directory.GetFiles(app.Folder, "20*").OrderBy(f => f).ToArray();
                // Every file name ends in a digit followed by .txt.
                Assert.All(files, f => Assert.Matches(@"\d\.txt$", f));
                // All files except the newest, which may still be filling, hold more than one
                // line.
                Assert.All(files.Take(files.Length - 1), f => Assert.True(File.ReadAllLines(f).Length > 1, f));
            }
        }
    }
}
