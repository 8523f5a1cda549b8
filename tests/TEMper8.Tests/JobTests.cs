/*
 * Drives the program end to end. Each test writes probe lines into the harness device file, then
 * either shows the main form or calls USBdata.GetProbe directly. It pumps messages until the
 * wanted state appears and checks grids, the chart, TreeNode.xml, FromConfig, log files, console
 * output or received mail. A device line is a family letter, a zero-based port and one or two hex
 * words, and the probe is named by family, Prot and the port plus one, so "H 2" becomes H-Prot3.
 * The expected values show that a B word counts 1/16 °C and an F word 1/256 °C, so 0190 gives 25.0
 * and 1A00 gives 26.0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AxTeeChart;
using CommonLib;
using Factory;
using Xunit;

namespace TEMper8.Tests
{
    /// <summary>
    /// One test a job of the program, driven through its windows as a user drives them.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Reads the Nodes element whose Key attribute matches. GetDs gives null when nothing
        /// matches, so a missing node throws here instead of failing an assertion.
        /// </summary>
        private static DataRow XmlNode(string key)
        {
            return new XMLOperator(FromConfig.XmlName).GetDs("TreeNode/Nodes[@Key='" + key + "']").Tables[0].Rows[0];
        }

        [Fact]
        public void StartListsTheProbesGivesNewOnesXmlNodesAndOpensTheThreeWindows()
        {
            using (Harness app = new Harness("B 0 0190\nH 2 1964 03E8\n"))
            {
                Default form = app.Show();
                TreeNode root = Harness.Find<TreeView>(form, "treeView1").Nodes[0];
                Assert.Equal(new[] { "B-Prot1", "H-Prot3" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                DataRow node = XmlNode("H-Prot3");
                // A probe new to the XML gets a node with its key as alias, limits of -40 to 125
                // for both temperature and humidity, and zero calibration; the XML fields come
                // back as strings.
                Assert.Equal(new object[] { "H-Prot3", "125", "-40", "125", "-40", "0", "0" },
                    new[] { "Alias", "MaxTem", "MinTem", "MaxHum", "MinHum", "TemValue", "HumValue" }.Select(f => node[f]));
                // Sorted by name because the test checks only which windows open, not their order.
                Assert.Equal(new[] { "Curre", "FromRealDataHom", "LogMesg" }, form.MdiChildren.Select(f => f.Name).OrderBy(n => n));
            }
        }

        [Fact]
        public void ReadingsTurnEachFamilysWordsIntoDegreesAndPercentWithAliasAndCalibration()
        {
            using (Harness app = new Harness("B 0 0190\nF 1 1A00\nH 2 1964 03E8\nS 3 6666 8000\n"))
            {
                // Written after the harness start but before the first read, so S-Prot4 takes
                // alias Lab and these calibrations.
                File.WriteAllText(FromConfig.XmlName, "<TreeNode><Nodes Key=\"S-Prot4\"><Alias>Lab</Alias><TemValue>2</TemValue><HumValue>-1</HumValue></Nodes></TreeNode>");
                List<TantouModel> list = new List<TantouModel>();
                USBdata.GetProbe(list);
                Assert.Equal(new[] { "B-Prot1", "F-Prot2", "H-Prot3", "Lab" }, list.Select(m => m.Tantouname));
                // S-Prot4 reads 23.45 °C and 56.5 % raw, as the curve test shows without
                // calibration; TemValue 2 and HumValue -1 turn these into 25.45 and 55.5.
                Assert.Equal(new[] { 25.0, 26.0, 25.0, 25.45 }, list.Select(m => Math.Round(m.Tem, 2)));
                Assert.Equal(33.7, (double)list[2].Hum, 2);
                Assert.Equal(55.5, (double)list[3].Hum, 2);
                // Fahrenheit changes only temperatures: 25 °C gives 25 × 1.8 + 32 = 77, while
                // humidity stays the same.
                FromConfig.Temperature = false;
                USBdata.GetProbe(list);
                Assert.Equal(77.0, list[0].Tem, 2);
                Assert.Equal(new[] { 33.7, 55.5 }, list.Skip(2).Select(m => Math.Round((double)m.Hum, 2)));
                // B and F words are signed: both give -10 °C.
                app.Device("B 0 FF60\nF 1 F600\n");
                // After this read the reused list holds only the two probes in the new device
                // file, and -10 °C gives 14 °F because Temperature is still false.
                USBdata.GetProbe(list);
                Assert.Equal(new[] { 14.0, 14.0 }, list.Select(m => Math.Round(m.Tem, 2)));
            }
        }

        [Fact]
        public void RealTimeTableShowsCurrentMaxMinAndAverageAfterTwoPollsInAToggledColour()
        {
            using (Harness app = new Harness("B 0 0140\nF 0 1E00\n"))
            {
                // Assigned before Show so that the handler is already on txtMeg when the form
                // writes its first message.
                app.Form = new Default();
                // The first poll after the load reads 30 °C where the load read 20 °C; F 0 stays at 30 °C.
                Harness.Find<TextBox>(app.Form, "txtMeg").TextChanged += (s, e) => app.Device("B 0 01E0\nF 0 1E00\n");
                app.Show();
                DataGridView grid = Harness.Find<DataGridView>(app.Child("FromRealDataHom"), "dataGridView1");
                Harness.WaitFor(() => grid.Rows.Count > 0);
                // The average covers the two polls: B gives (20 + 30) / 2 = 25, and F stays at 30.
                // F 0 is a separate probe from B 0, though both use port 0.
                Assert.Equal(new object[] { "B-Prot1", "30.00", "30.00", "20.00", "25.00", "F-Prot1", "30.00", "30.00", "30.00", "30.00" },
                    Enumerable.Range(0, 2).SelectMany(r => new[] { "tantouName", "tem", "maxtem", "mintem", "avgtem" }.Select(c => grid.Rows[r].Cells[c].Value)));
                Assert.Equal(Color.Blue, grid.RowsDefaultCellStyle.ForeColor);
            }
        }

        [Fact]
        public void LogWindowAndLogFileGetEachPollAsTxtOrCsv()
        {
            using (Harness app = new Harness("H 2 1964 03E8\n"))
            {
                app.Show();
                DataGridView grid = Harness.Find<DataGridView>(app.Child("LogMesg"), "dataGridView1");
                Harness.WaitFor(() => grid.Rows.Count > 0);
                Assert.Equal(new object[] { "H-Prot3", "25.00", "33.70" },
                    new[] { "tantouName", "tantouTem", "tantouHum" }.Select(c => grid.Rows[0].Cells[c].Value));
                // Writing to file starts only now, after the first row has been shown.
                FromConfig.SaveFile = true;
                Harness.WaitFor(() => Directory.GetFiles(app.Folder, "*.csv").Length > 0);
                // Each file whose name starts with 20 must hold the reading as [name:temperature,
                // humidity].
                foreach (string file in Directory.GetFiles(app.Folder, "20*"))
                    Assert.Contains("[H-Prot3:25, 33.70]", File.ReadAllText(file));
                Assert.Single(Directory.GetFiles(app.Folder, "*.txt"));
            }
        }

        [Fact]
        public void CurvesHaveASeriesPerProbeAndPerHumidityWithAPointEachPoll()
        {
            using (Harness app = new Harness("B 0 FF60\nF 0 1E00\nS 3 6666 8000\n"))
            {
                app.Show();
                AxTChart chart = Harness.Find<AxTChart>(app.Child("Curre"), "axchart");
                // Two points in the first series mean a second poll has been plotted; the other
                // series are then read at index 1 too.
                Harness.WaitFor(() => chart.SeriesCount > 0 && chart.Series(0).Points.Count > 1);
                // A probe with humidity adds a second series with (HUM) in its title;
                // temperature-only families add one series.
                Assert.Equal(new[] { "B-Prot1", "F-Prot1", "S-Prot4", "S-Prot4(HUM)" }, Enumerable.Range(0, chart.SeriesCount).Select(k => chart.Series(k).Title));
                // S-Prot4 has no XML calibration here, so these are its raw 23.45 °C and 56.5 %;
                // B's FF60 is -10 °C.
                Assert.Equal(new[] { -10.0, 30.0, 23.45, 56.5 }, Enumerable.Range(0, 4).Select(k => Math.Round(chart.Series(k).Points[1].Y, 2)));
                // For the -10 °C reading, the left axis minimum must have dropped to -10.5 or
                // below.
                Assert.InRange(chart.Axis.Left.Minimum, double.MinValue, -10.5);
                // X is the poll number, starting at 1.
                Assert.Equal(new[] { 1f, 2f }, chart.Series(3).Points.Take(2).Select(p => p.X));
            }
        }

        [Fact]
        public void StopHaltsThePollsAndStartResumesThemAlsoAfterAStopMidReadOrAFailedRead()
        {
            using (Harness app = new Harness("B 0 0190\n"))
            {
                FromConfig.realTimess = 0;
                app.Show();
                Button start = Harness.Find<Button>(app.Form, "btnStar"), stop = Harness.Find<Button>(app.Form, "btnStop");
                DataGridView grid = Harness.Find<DataGridView>(app.Child("LogMesg"), "dataGridView1");
                // Start stays disabled while polling runs, from the moment the form shows.
                Assert.False(start.Enabled);
                Harness.WaitFor(() => grid.Rows.Count > 0);
                stop.PerformClick();
                int rows = grid.Rows.Count;
                // Two seconds of pumped messages with no new row show that the polls stopped.
                DateTime until = DateTime.Now.AddSeconds(2);
                Harness.WaitFor(() => DateTime.Now > until);
                Assert.Equal(rows, grid.Rows.Count);
                Assert.True(start.Enabled);
                start.PerformClick();
                Harness.WaitFor(() => grid.Rows.Count > rows);
                Assert.False(start.Enabled);
                // Stop while a read is under way: the UI thread holds the bind back until then.
                FieldInfo isRead = typeof(Default).GetField("isRead", BindingFlags.NonPublic | BindingFlags.Instance);
                // Sleeps without pumping messages until isRead is false. Stop and Start are then
                // clicked back to back with nothing handled in between, and polling must still
                // bring new rows.
                while ((bool)isRead.GetValue(app.Form))
                    Thread.Sleep(1);
                stop.PerformClick();
                start.PerformClick();
                rows = grid.Rows.Count;
                Harness.WaitFor(() => grid.Rows.Count > rows);
                // TreeNode.xml away for a moment, as while it is being saved: that read fails.
                File.Move(FromConfig.XmlName, FromConfig.XmlName + ".away");
                // Reads during this second fail. New rows after the file returns show that a
                // failed read does not end polling.
                until = DateTime.Now.AddSeconds(1);
                Harness.WaitFor(() => DateTime.Now > until);
                File.Move(FromConfig.XmlName + ".away", FromConfig.XmlName);
                rows = grid.Rows.Count;
                Harness.WaitFor(() => grid.Rows.Count > rows);
            }
        }

        [Fact]
        public void RenamingAProbeChangesItsXmlAliasAndCurveTitlesAndRefusesAnEmptyName()
        {
            using (Harness app = new Harness("H 2 1964 03E8\n"))
            {
                app.Show();
                AxTChart chart = Harness.Find<AxTChart>(app.Child("Curre"), "axchart");
                // Two series, for temperature and humidity, show that the probe is plotted before
                // it is renamed.
                Harness.WaitFor(() => chart.SeriesCount == 2);
                TreeView tree = Harness.Find<TreeView>(app.Form, "treeView1");
                TreeNode node = tree.SelectedNode = tree.Nodes[0].Nodes[0];
                // A limit that the settings dialog has written since the start stays.
                XMLOperator xml = new XMLOperator(FromConfig.XmlName);
                xml.UpdateNode("TreeNode/Nodes[@Key='H-Prot3']/MaxTem", "30");
                xml.Save(FromConfig.XmlName);
                // The empty name comes first, so the refusal is checked while the alias is still
                // H-Prot3.
                foreach (string name in new[] { "", "Lab" })
                {
                    // 编辑探头 from the context menu, then the new name typed into the node's edit box.
                    tree.ContextMenuStrip.Items["编辑探头ToolStripMenuItem"].PerformClick();
                    // While a label is being edited, the TreeView hosts a TextBox child;
                    // EndEdit(false) commits its text instead of cancelling.
                    tree.Controls.OfType<TextBox>().First().Text = name;
                    node.EndEdit(false);
                    Assert.Equal(name == "" ? "H-Prot3" : "Lab", XmlNode("H-Prot3")["Alias"]);
                }
                Assert.Equal(new object[] { "Lab", "30" }, new[] { "Alias", "MaxTem" }.Select(f => XmlNode("H-Prot3")[f]));
                // The humidity series keeps its (HUM) suffix under the new name.
                Assert.Equal(new[] { "Lab", "Lab(HUM)" }, new[] { chart.Series(0).Title, chart.Series(1).Title });
            }
        }

        [Fact]
        public void AReadingPastAnXmlLimitWarnsInTheMessageBoxPlaysAndMails()
        {
            using (Harness app = new Harness("H 2 1964 03E8\n"))
            using (SmtpListener smtp = new SmtpListener())
            using (StringWriter console = new StringWriter())
            {
                // Console output is shared by the whole process, so finally puts it back even when
                // an assertion fails.
                TextWriter stdout = Console.Out;
                Console.SetOut(console);
                try
                {
                    app.Show();
                    XMLOperator xml = new XMLOperator(FromConfig.XmlName);
                    // A maximum of 20, below the 25 °C reading, sets off the alarm.
                    xml.UpdateNode("TreeNode/Nodes[@Key='H-Prot3']/MaxTem", "20");
                    xml.Save(FromConfig.XmlName);
                    FromConfig.isVoiceAlarm = FromConfig.isEmailAlarm = FromConfig.isEmailS = true;
                    FromConfig.EmailSendTime = 0;
                    FromConfig.fromemail = "probe@example.com";
                    FromConfig.toemail1 = "keeper@example.com";
                    FromConfig.popsmtp = "127.0.0.1";
                    FromConfig.SmtpPort = smtp.Port.ToString();
                    TextBox messages = Harness.Find<TextBox>(app.Form, "txtMeg");
                    // The success message means the mail was handed over. The warning shows the
                    // default -40.00 minimum with the new 20.00 maximum.
                    Harness.WaitFor(() => messages.Text.Contains("警报邮件发送成功"));
                    Assert.Contains("设备名称：H-Prot3 温度：25.00  报警温度：-40.00  至20.00", messages.Text);
                    // The sound is seen only as a line starting with play on the console.
                    Assert.Contains("play ", console.ToString());
                    // The listener keeps the RCPT TO command with the mail, so the recipient
                    // address appears in it.
                    lock (smtp.Mails) Assert.Contains("keeper@example.com", smtp.Mails[0]);
                }
                finally
                {
                    Console.SetOut(stdout);
                }
            }
        }

        [Fact]
        public void SettingsDialogWritesLimitsToTheXmlAndSettingsIntoFromConfigAndKeepsThem()
        {
            using (Harness app = new Harness("B 0 0190\n"))
            {
                app.Show();
                // Dialog posts the steps below and then clicks the menu item that opens
                // SystemOptions modally.
                app.Dialog<SystemOptions>("设置ToolStripMenuItem", dialog =>
                {
                    DataGridView grid = Harness.Find<DataGridView>(dialog, "dataGridView1");
                    // The grid has one row per probe, keyed by its name.
                    Assert.Equal("B-Prot1", grid.Rows[0].Cells["colTanTouId"].Value);
                    grid.Rows[0].Cells["colMaxTem"].Value = "30";
                    grid.Rows[0].Cells["colTemValue"].Value = "1";
                    // Index 1 gives FromConfig.Temperature false, the setting that the reading
                    // test showed as Fahrenheit.
                    Harness.Find<ComboBox>(dialog, "cboTemperature").SelectedIndex = 1;
                    Harness.Find<NumericUpDown>(dialog, "numRecordNumber").Value = 50;
                    Harness.Find<TextBox>(dialog, "txtToEmail1").Text = "keeper@example.com";
                    Harness.Find<Button>(dialog, "btnOK").PerformClick();
                });
                Assert.Equal(new object[] { "30", "1" }, new[] { "MaxTem", "TemValue" }.Select(f => XmlNode("B-Prot1")[f]));
                Assert.False(FromConfig.Temperature);
                Assert.Equal(50, FromConfig.RecordNumber);
                Assert.Equal("keeper@example.com", FromConfig.toemail1);
                // Reload reads the stored settings back, so the check below proves the dialog
                // saved them and did not only set FromConfig.
                Properties.Settings.Default.Reload();
                Assert.False(Properties.Settings.Default.Temperature);
            }
        }

        [Fact]
        public void MsnWindowShowsALinePerProbeWithItsPort()
        {
            using (Harness app = new Harness("B 0 0190\nH 2 1964 03E8\n"))
            {
                app.Show();
                app.Click("mSNToolStripMenuItem");
                TextBox text = Harness.Find<TextBox>(app.Child("MSN"), "txtMsg");
                Harness.WaitFor(() => text.Text != "");
                // One line per probe, each ending in CRLF; empty entries are dropped.
                string[] lines = text.Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(2, lines.Length);
                // The spaces between fields vary, hence the + in the pattern. The port shown is 3
                // for device port 2, the same number as in the name.
                Assert.Matches("设备名字:H-Prot3 +温度:25 +湿度:33.7 +端口:3 ", lines[1]);
            }
        }

        [Fact]
        public void AboutShowsTheDeviceVersion()
        {
            using (Harness app = new Harness("B 0 0190\n"))
            {
                app.Show();
                string version = null;
                app.Dialog<FormVo>("关于ToolStripMenuItem1", dialog =>
                {
                    version = Harness.Find<Label>(dialog, "lblVersion").Text;
                    Harness.Find<Button>(dialog, "btnOK").PerformClick();
                });
                // V9.8 comes from the version line that the harness puts at the top of every
                // device file.
                Assert.StartsWith("设备版本：V9.8", version);
            }
        }

        [Fact]
        public void ClearMessagesEmptiesTheMessageBox()
        {
            using (Harness app = new Harness("B 0 0190\n"))
            {
                app.Show();
                TextBox messages = Harness.Find<TextBox>(app.Form, "txtMeg");
                // The form writes this message when it starts, so the box is not empty before the
                // clear.
                Assert.Contains("准备读取设备", messages.Text);
                messages.ContextMenuStrip.Items["清空提示信息ToolStripMenuItem"].PerformClick();
                Assert.Equal("", messages.Text);
            }
        }

        [Fact]
        public void TitleShowsTheNameAndAClock()
        {
            using (Harness app = new Harness("B 0 0190\n"))
            {
                app.Show();
                // The title starts as the bare name and changes once the clock has ticked.
                Harness.WaitFor(() => app.Form.Text != "TEMper8");
                Assert.StartsWith("TEMper8  ", app.Form.Text);
                // Substring(9) skips TEMper8 and its two spaces. The time is parsed with the
                // current culture and must be within two seconds of now.
                Assert.InRange(DateTime.Now - DateTime.Parse(app.Form.Text.Substring(9)), TimeSpan.Zero, TimeSpan.FromSeconds(2));
            }
        }
    }
}
