/*
 * Runs the main MDI window of a probe monitor. At load it reads the probe list and, for each
 * probe, makes a tree node, a default XML limits entry and a running-sum entry. It then starts a
 * background loop that rereads the probes on a configured interval and hands each result to the UI
 * thread. Each pass feeds the chart child, the log grid and a text or CSV file, the live-data grid
 * with running averages, and the alarm check, which plays a sound and/or mails from a throttled
 * worker thread. ListModel holds the latest readings, CurreModel the previous ones, and isRead
 * keeps a read and its bind from overlapping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Factory;
using CommonLib;
using AxTeeChart;



namespace TEMper8
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class Default : Form
    {
        /// <summary>
        /// Set when the Curre child is opened from the menu. RealdataBind and
        /// treeView1_AfterLabelEdit look up its "axchart" control and skip all chart work while
        /// this is null.
        /// </summary>
        private Curre curre;
        /// <summary>
        /// Loaded from FromConfig.XmlName at construction. DeviceBindTreeViewForm adds missing
        /// probe entries to this copy and saves it, and treeView1_AfterLabelEdit replaces it with a
        /// fresh load before editing.
        /// </summary>
        CommonLib.XMLOperator xmlhelper = new CommonLib.XMLOperator(Factory.FromConfig.XmlName);
        private IContainer components = null;
        /// <summary>
        /// Latest probe readings. USBdata.GetProbe is handed this list on every read, and the
        /// chart, grids, log line, alarm check and window-message replies all read from it.
        /// </summary>
        public List<TantouModel> ListModel = new List<TantouModel>();
        /// <summary>
        /// Readings from the previous pass. It starts as the load-time probe list and is refilled
        /// from ListModel after each chart update, so each plotted point averages two consecutive
        /// passes.
        /// </summary>
        public List<TantouModel> CurreModel = new List<TantouModel>();
        /// <summary>
        /// 实控数据
        /// </summary>
        private FromRealDataHom realdata;
        /// <summary>
        /// X position of the chart's next point, incremented once per bind. The log file rollover
        /// also uses it, and it restarts at 1 once it passes RecordNumber.
        /// </summary>
        private int HorizontalPoint = 0;
        /// <summary>
        /// Sample count for the averages in the live-data grid. It starts at 1 because each Metrics
        /// entry is seeded with the load-time reading, which counts as the first sample.
        /// </summary>
        private int IndexAvg = 1;
        /// <summary>
        /// One entry per probe, matched by TantouType, holding running sums of temperature and
        /// humidity, not averages; RealdataBind divides them by IndexAvg.
        /// </summary>
        private List<Metrics> metrics = new List<Metrics>();//平均值
        /// <summary>
        /// Time of the last email attempt. ALARM starts a new send only after the configured
        /// interval has passed since this, and SendEmailThread resets it after every attempt.
        /// </summary>
        private DateTime timeEmail = DateTime.Now;
        /// <summary>
        /// Time txtMeg was last emptied; RealdataBind clears it again once 15 minutes have passed
        /// since this.
        /// </summary>
        private DateTime timeClear = DateTime.Now;
        /// <summary>
        /// The read loop, started at load and by btnStar, and aborted by btnStop and on exit or
        /// restart.
        /// </summary>
        private Thread thread;
        private SystemOptions systemOptions;
        /// <summary>
        /// Probes found at load, filled once by DeviceBindTreeViewForm. SendMessage compares
        /// ListModel's count against it, and the settings dialog and mSNToolStripMenuItem_Click are
        /// given it or its count.
        /// </summary>
        List<TantouModel> _model = new List<TantouModel>();
        /// <summary>
        /// Base path of the current log file without an extension: FilesPath plus a millisecond
        /// timestamp. RealdataBind replaces it at each rollover.
        /// </summary>
        private string txtPath = FromConfig.FilesPath + DateTime.Now.ToString("yyyy-MM-dd HHmmssfff");
        /// <summary>
        /// Starts true, so the loop's first pass reads at once.
        /// </summary>
        private bool isRead = true;
        private LogMesg log;
        /// <summary>
        /// Becomes true once a SetParent call from WndProc returns this form's handle.
        /// </summary>
        private bool isSetParent;
        private MSN msn;
        /// <summary>
        /// The process started by StartSkype. It is checked with HasExited before being sent
        /// "Show", and it is killed on exit.
        /// </summary>
        public Process p;
        /// <summary>
        /// Window handle taken from the last WM_COPYDATA text containing "id". It is the target of
        /// SendMsg, SetParent and ShowWindow.
        /// </summary>
        public int SkypeHandle;
        /// <summary>
        /// 构造Form
        /// </summary>
        public Default()
        {

            InitializeComponent();
            // Mono gives a TextBox its own menu unless ContextMenu is null, which hides cmstxt.
            txtMeg.ContextMenu = null;
        }
        /// <summary>
        /// Starts the title clock, reads the probes once, and builds the tree and running sums from
        /// that reading. It then starts the read loop and opens the chart, log and live-data
        /// children. RealdataBind skips any child that is still null, so a bind that runs before
        /// the children open only updates the message box and alarms.
        /// </summary>
        private void Default_Load(object sender, EventArgs e)
        {
            timer1.Start();
            // DeviceBindTreeViewForm builds from whatever ListModel holds after this call. If the
            // list is empty, the tree keeps only its root node and no start message is written.
            USBdata.GetProbe(ListModel);
            Thread.Sleep(100);
            DeviceBindTreeViewForm();
            Thread.Sleep(1000);
            // btnStar later overwrites this same field with a new thread.
            thread = new Thread(ThreadDataBind);
            thread.Start();
            实时曲线ToolStripMenuItem_Click(null, null);
            数据记录ToolStripMenuItem_Click(null, null);
            实时数据ToolStripMenuItem_Click(null, null);
        }
        /// <summary>
        /// Fires every 1000 ms, as set in the designer, and shows FromName and the current time in
        /// the title bar. It runs on the UI thread, apart from the read loop.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Text = Factory.FromConfig.FromName + "  " + DateTime.Now.ToString("T");
        }
        /// <summary>
        /// 加载Treeview
        /// </summary>
        public void DeviceBindTreeViewForm()
        {
            // For each probe this adds a child of the designer's root node tagged with TantouType,
            // which treeView1_AfterLabelEdit uses as the XML key. It also adds a default limits
            // entry when none exists, plus entries in _model, metrics and CurreModel. Probes
            // sharing a TantouType would share one XML entry, and the first matching Metrics would
            // serve both.
            foreach (TantouModel model in ListModel)
            {
                TreeNode node = new TreeNode();
                node.Tag = model.TantouType;
                node.Text = model.Tantouname;
                XmlLoadData(model);
                this.treeView1.Nodes[0].Nodes.Add(node);
                _model.Add(model);
                Metrics m = new Metrics();
                // Keyed by type, as probes of two families can share a port id.
                m.TantouType = model.TantouType;
                m.Tem = model.Tem;
                // A null Hum converts to 0 here, so that probe's humidity sum starts at 0.
                m.Hum = Convert.ToDouble(model.Hum);
                metrics.Add(m);
                CurreModel.Add(model);

            }
            if (ListModel.Count > 0)
            {
                if (Factory.FromConfig.English) txtMeg.AppendText(DateTime.Now.ToString("T") + ":run device...\n");
                else txtMeg.AppendText(DateTime.Now.ToString("T") + ":准备读取设备...\n");
            }
            // Saved once after the loop, so every entry XmlLoadData added reaches the file
            // together.
            xmlhelper.Save(Factory.FromConfig.XmlName);
            treeView1.ExpandAll();
        }
        /// <summary>
        /// Adds an entry keyed by TantouType with limits of 125 and -40 for both temperature and
        /// humidity and zero values, but only when no node with that key exists, so limits already
        /// edited in the file are kept. Any failure, including one from NodeCount, becomes an
        /// exception carrying only "-XmlLoadData", which propagates out of Default_Load.
        /// </summary>
        private void XmlLoadData(TantouModel model)
        {
            try
            {

                if (xmlhelper.NodeCount("TreeNode/Nodes[@Key='" + model.TantouType + "']") < 1)
                {
                    string[] fields ={ "TanTouId", "TanTouName", "Alias", "MaxTem", "MinTem", "MaxHum", "MinHum", "TemValue", "HumValue" };
                    string[] data ={ model.TantouType, model.Tantouname, model.Tantouname, "125", "-40", "125", "-40", "0", "0" };
                    xmlhelper.InsertNode("TreeNode", "Nodes", fields, data, true, model.TantouType);
                }
            }
            catch
            {
                throw new Exception("-XmlLoadData");
            }
        }
        private delegate void RealBind();
        /// <summary>
        /// Runs on the background thread for the life of the program. It reads with GetProbe off
        /// the UI thread and then blocks in Invoke until RealdataBind finishes, so the sleep
        /// interval counts from the end of the bind, not the start of the read.
        /// </summary>
        private void ThreadDataBind()
        {
            while (true)
            {
                try
                {

                    if (isRead)
                    {
                        // Cleared before reading and set again at the end of RealdataBind, or in
                        // the catch below when a read fails or Stop aborts the loop mid-read. When
                        // it is false the loop spins without sleeping until it is set back.
                        isRead = false;
                        // A 100 ms pause before each read, in addition to the configured interval.
                        Thread.Sleep(100);
                        USBdata.GetProbe(ListModel);
                        RealBind rb = new RealBind(RealdataBind);
                        // Invoke blocks this thread until the UI thread has finished RealdataBind.
                        // The grids, chart and txtMeg are WinForms controls and are touched only
                        // there.
                        this.Invoke(rb);
                        // Sleeps for realTimess seconds when realTimessNumber is true, otherwise
                        // realTimess minutes. For example, 5 gives 5000 ms or 300000 ms. isRead is
                        // reset at the end of RealdataBind on the UI thread, so a new read cannot
                        // start until the previous bind has finished.
                        Thread.Sleep(Factory.FromConfig.realTimess * (Factory.FromConfig.realTimessNumber ? 1000 : 60 * 1000));
                    }
                }
                catch { isRead = true; }
            }
        }
        /// <summary>
        /// 数据绑定
        /// </summary>
        private void RealdataBind()
        {
            // Runs on the UI thread through Invoke, once per read. The chart, log and live-data
            // blocks each run only when their child window has been opened, and each swallows its
            // own exceptions, so a failure in one still lets the message-box clear, the alarm
            // check and the isRead reset run.
            if (curre != null)
            {
                try
                {
                    // The chart is found by control name. If the child has no "axchart" control,
                    // axtchart is null and the catch below skips the chart for this pass.
                    AxTChart axtchart = curre.Controls["axchart"] as AxTChart;

                    // Series are created only on a pass that finds none. Each probe gets a
                    // temperature line, plus a "(HUM)" line when its CurreModel humidity is
                    // non-null and non-zero at that moment. A probe whose humidity read 0 then
                    // gets no humidity line while these series exist.
                    if (axtchart.SeriesCount == 0)
                    {
                        foreach (TantouModel m in CurreModel)
                        {
                            int temIndex = axtchart.AddSeries(TeeChart.ESeriesClass.scFastLine);
                            axtchart.Series(temIndex).Title = m.Tantouname;
                            if (m.Hum != null && m.Hum != 0)
                            {
                                int humIndex = axtchart.AddSeries(TeeChart.ESeriesClass.scFastLine);
                                axtchart.Series(humIndex).Title = m.Tantouname + "(HUM)";
                            }

                        }
                        // The Y axis range is set only when the series are created, from
                        // CurreModel's limits, so later readings do not rescale it.
                        ChangeTemper(axtchart, CurreModel);
                    }
                    HorizontalPoint++;
                    bool added = false;
                    // Each series gets at most one point per pass: added stops the ListModel
                    // search after the first matching probe. The value is the mean of that probe's
                    // CurreModel and ListModel readings, so a previous 20.0 and a current 22.0
                    // plot 21.0 at HorizontalPoint.
                    for (int k = 0; k < axtchart.SeriesCount; k++)
                    {
                        string seriesTitle = axtchart.Series(k).Title;
                        foreach (TantouModel m in ListModel)
                        {
                            foreach (TantouModel ml in CurreModel)
                            {
                                // Series are matched to probes by title, and the previous sample
                                // by type. A rename must keep the series titles and Tantouname in
                                // step, or the probe's points stop being added.
                                if (seriesTitle == m.Tantouname && ml.TantouType == m.TantouType)
                                {
                                    // The point's label is the current reading's Temdatetime in
                                    // brackets, as a long time string.
                                    axtchart.Series(k).AddXY(HorizontalPoint, (ml.Tem + m.Tem) / 2, "[" + m.Temdatetime.ToString("T") + "]", 5);

                                    added = true;
                                    break;
                                }
                                else if (seriesTitle == m.Tantouname + "(HUM)" && ml.TantouType == m.TantouType)
                                {
                                    // A null Hum counts as 0 in the mean, so null and 50 plot 25.
                                    axtchart.Series(k).AddXY(HorizontalPoint, (Convert.ToDouble(ml.Hum) + Convert.ToDouble(m.Hum)) / 2, "[" + m.Temdatetime.ToString("T") + "]", 5);

                                    added = true;
                                    break;
                                }
                            }
                            if (added)
                            {
                                added = false;
                                break;
                            }
                        }

                    }
                    // After plotting, CurreModel takes ListModel's entries so the next pass
                    // averages against this one; if either list is empty, the old entries stay.
                    // This runs only when the chart child exists, so without it CurreModel keeps
                    // the load-time entries.
                    if (CurreModel.Count > 0 && ListModel.Count > 0)
                    { //赋值
                        CurreModel.Clear();
                        foreach (TantouModel model in ListModel)
                        {
                            CurreModel.Add(model);
                        }
                    }
                    // With RecordNumber 1000, the pass that plots point 1001 then clears the
                    // points of every series and sets HorizontalPoint to 1, so the next pass plots
                    // at 2. The series and their titles remain.
                    if (HorizontalPoint > FromConfig.RecordNumber)
                    {
                        for (int k = 0; k < axtchart.SeriesCount; k++)
                        {
                            axtchart.Series(k).Clear();
                        }
                        HorizontalPoint = 1;
                    }
                }
                catch { }
            }
            if (log != null)
            {
                try
                {
                    // Each pass adds one grid row per probe and scrolls to the newest. It also
                    // builds one text line for the file with the time and each probe's name,
                    // temperature and humidity.
                    DataGridView dgrv = log.Controls["dataGridView1"] as DataGridView;
                    string txt = DateTime.Now.ToString() + ", ";
                    foreach (TantouModel m in ListModel)
                    {
                        int ri = dgrv.Rows.Add();
                        dgrv.Rows[ri].Cells["tantouName"].Value = m.Tantouname;
                        dgrv.Rows[ri].Cells["tantouTem"].Value = m.Tem.ToString("0.00");
                        dgrv.Rows[ri].Cells["tantouHum"].Value = Convert.ToDouble(m.Hum).ToString("0.00");
                        dgrv.Rows[ri].Cells["tantouTime"].Value = DateTime.Now.ToString();
                        dgrv.FirstDisplayedScrollingRowIndex = ri;
                        // The file line uses the temperature's default double formatting, not the
                        // two decimals shown in the grid.
                        txt += "[" + m.Tantouname + ":" + m.Tem + ", " + Convert.ToDouble(m.Hum).ToString("0.00") + "]  ";
                    }
                    // Rows were just added for each probe, so this holds whenever ListModel is
                    // non-empty; the grid itself is cleared only at rollover.
                    if (dgrv.Rows.Count > 0)
                    {
                        if (FromConfig.SaveFile == false)
                        {
                            // The file rolls over each time the lines logged (one per probe a
                            // tick) reach a multiple of RecordNumber, so each file holds
                            // RecordNumber / probe count ticks. With RecordNumber 1000 and 4
                            // probes, a new file starts every 250 ticks.
                            if (HorizontalPoint * ListModel.Count % FromConfig.RecordNumber < ListModel.Count)
                            {

                                // txtPath holds no extension; writeFile2 is given it below.
                                txtPath = FromConfig.FilesPath + DateTime.Now.ToString("yyyy-MM-dd HHmmssfff");
                                // HorizontalPoint advances only in the chart block. Without the
                                // chart it stays 0, and 0 % RecordNumber is below the probe count,
                                // so every pass starts a new file and clears the grid. A
                                // RecordNumber of 0 throws on the modulo, and the catch below
                                // skips writing.
                                dgrv.Rows.Clear();
                            }
                            // The .txt and .csv branches differ only in the extension; both write
                            // the same comma-and-bracket line.
                            CommonLib.FilesOperate.writeFile2(txtPath + ".txt", txt);
                        }
                        else
                        {
                            // Same rollover test as the .txt branch.
                            if (HorizontalPoint * ListModel.Count % FromConfig.RecordNumber < ListModel.Count)
                            {
                                txtPath = FromConfig.FilesPath + DateTime.Now.ToString("yyyy-MM-dd HHmmssfff");
                                dgrv.Rows.Clear();
                            }
                            CommonLib.FilesOperate.writeFile2(txtPath + ".csv", txt);
                        }
                    }
                }
                catch { }
            }
            if (realdata != null)
            {
                try
                {
                    // The grid is cleared and rebuilt each pass, one row per probe with its
                    // current, limit and average values. If the control is missing, IndexAvg still
                    // advances before Rows.Add throws into the catch.
                    DataGridView dgrv = realdata.Controls["dataGridView1"] as DataGridView;
                    if (dgrv != null && dgrv.Rows.Count > 0)
                    {
                        dgrv.Rows.Clear();
                    }
                    // The count rises before the division, to match the seeded first sample. A
                    // load reading of 20 and a first pass of 22 give a sum of 42 over IndexAvg 2,
                    // shown as 21.00.
                    IndexAvg++;
                    foreach (TantouModel m in ListModel)
                    {
                        int ri = dgrv.Rows.Add();
                        dgrv.Rows[ri].Cells["ID"].Value = m.TantouId;
                        dgrv.Rows[ri].Cells["tantouName"].Value = m.Tantouname;
                        dgrv.Rows[ri].Cells["maxtem"].Value = m.Maxtem.ToString("0.00");
                        dgrv.Rows[ri].Cells["tem"].Value = m.Tem.ToString("0.00");
                        dgrv.Rows[ri].Cells["mintem"].Value = m.Mintem.ToString("0.00");
                        dgrv.Rows[ri].Cells["minhum"].Value = m.Minhum.ToString("0.00");
                        dgrv.Rows[ri].Cells["hum"].Value = Convert.ToDouble(m.Hum).ToString("0.00");
                        dgrv.Rows[ri].Cells["maxhum"].Value = m.Maxhum.ToString("0.00");
                        foreach (Metrics mt in metrics)
                        {
                            if (mt.TantouType == m.TantouType)
                            {
                                mt.Tem += m.Tem;
                                dgrv.Rows[ri].Cells["avgtem"].Value = (mt.Tem / IndexAvg).ToString("0.00");
                                mt.Hum += Convert.ToDouble(m.Hum);
                                dgrv.Rows[ri].Cells["avghum"].Value = (mt.Hum / IndexAvg).ToString("0.00");//平均
                                break;
                            }
                        }
                    }
                    // After the pass that takes the count past RecordNumber, the sums restart at
                    // zero with the count at 0. The next pass then shows its own reading as the
                    // average, and the averaging window grows again from there.
                    if (IndexAvg > FromConfig.RecordNumber)
                    {
                        foreach (Metrics me in metrics)
                        {
                            me.Tem = 0;
                            me.Hum = 0;
                        }
                        IndexAvg = 0;
                    }
                    try
                    {
                        // Both row styles swap between blue and black on every pass, so the text
                        // colour alternates with each read while isChangeColor is set.
                        if (FromConfig.isChangeColor)
                        {
                            if (dgrv != null && dgrv.Rows.Count > 0)
                            {
                                if (dgrv.RowsDefaultCellStyle.ForeColor == Color.Blue)
                                {
                                    dgrv.RowsDefaultCellStyle.ForeColor = Color.Black;
                                    dgrv.AlternatingRowsDefaultCellStyle.ForeColor = Color.Black;
                                }
                                else
                                {
                                    dgrv.RowsDefaultCellStyle.ForeColor = Color.Blue;
                                    dgrv.AlternatingRowsDefaultCellStyle.ForeColor = Color.Blue;
                                }
                            }
                        }
                    }
                    catch { }
                }
                catch { }
            }
            // This is checked only when a bind runs, so the clear happens on the first pass after
            // 15 minutes. It also removes alarm and email messages.
            if (DateTime.Now > timeClear.AddMinutes(15))
            {
                txtMeg.Text = "";
                timeClear = DateTime.Now;
            }
            // ALARM's stop branch is reached only through this call, so with both alarms off the
            // player is left as it is.
            if (FromConfig.isVoiceAlarm || FromConfig.isEmailAlarm)
            {
                try
                {
                    ALARM();
                }
                catch { }
            }
            // The chart, log, grid and alarm blocks catch their own exceptions, so a failure in
            // any of them does not skip this reset.
            isRead = true;
        }
        /// <summary>
        /// 改在曲线Y轴最大值、最小值
        /// </summary>
        /// <param name="axTchart"></param>
        /// <param name="CModel"></param>
        private void ChangeTemper(AxTeeChart.AxTChart axTchart, List<TantouModel> CModel)
        {
            // Starts from the first probe's Maxhum and Mintem. With no probes both stay 0, and the
            // axis becomes -2 to 2.
            Double max = 0, min = 0;
            if (CModel.Count > 0)
            {
                max = CModel[0].Maxhum;
                min = CModel[0].Mintem;
            }
            foreach (TantouModel m in CModel)
            {
                // Temperature and humidity each count. On the lower side, values of 0 are ignored.
                if (m.Maxtem > max)
                {
                    max = m.Maxtem;
                }
                if (m.Maxhum > max)
                {
                    max = m.Maxhum;
                }
                if (m.Mintem < min && m.Mintem != 0)
                {
                    min = m.Mintem;
                }
                if (m.Minhum < min && m.Minhum != 0)
                {
                    min = m.Minhum;
                }
            }
            // Pads the range outwards by 20% of each end plus 2. For example, min 10 and max 30
            // give 10 - 2 - 2 = 6 to 30 + 6 + 2 = 38, and min -40 gives -40 - 8 - 2 = -50.
            axTchart.Axis.Left.SetMinMax(min - Math.Abs(min) * 0.2 - 2, max + Math.Abs(max) * 0.2 + 2);
        }
        /// <summary>
        /// windows警告
        /// </summary>
        private void ALARM()
        {
            // Joins the out-of-range messages of all probes. An empty result means every probe is
            // inside its limits or has no readable entry, and then neither sound nor email is
            // triggered.
            string txt = string.Empty;
            foreach (TantouModel model in ListModel)
            {
                txt += ALARMXml(model.TantouType, model.Tem, Convert.ToDouble(model.Hum), model.Tantouname);
            }
            if (FromConfig.isVoiceAlarm)
            {
                if (txt != string.Empty && txt != "")
                {
                    try
                    {
                        // The sound path comes from application settings. A failure to load or
                        // play is ignored, and the text is still appended below.
                        axWMP1.URL = TEMper8.Properties.Settings.Default.VoiceAlarmPath;
                        axWMP1.Ctlcontrols.play();
                    }
                    catch { }
                    txtMeg.AppendText(txt);
                }
            }
            else
            {
                try
                {
                    // With voice alarms off, this stops any playing sound on each pass where ALARM
                    // runs, which is when only email alarms are on.
                    axWMP1.Ctlcontrols.stop();
                }
                catch { }
            }
            if (FromConfig.isEmailAlarm)
            {
                if (txt != string.Empty && txt != "")
                {
                    // The voice branch above has already shown the text.
                    if (!FromConfig.isVoiceAlarm)
                        txtMeg.AppendText(txt);
                    // The interval is in seconds when isEmailS is set, otherwise in minutes: an
                    // EmailSendTime of 10 waits 10 s or 600 s after the last attempt. timeEmail
                    // starts at construction, so no email goes out within one interval of startup.
                    if (DateTime.Now > timeEmail.AddSeconds(FromConfig.isEmailS ? FromConfig.EmailSendTime : FromConfig.EmailSendTime * 60))
                    {
                        // Sending runs on its own thread so SMTP does not hold up the UI thread,
                        // where ALARM runs. timeEmail changes only when that thread finishes an
                        // attempt.
                        Thread threadEmail = new Thread(new ParameterizedThreadStart(SendEmailThread));
                        threadEmail.Start(txt);
                    }
                }
            }
        }
        /// <summary>
        /// 线程开启邮件发送
        /// </summary>
        private void SendEmailThread(object o)
        {
            // Sends the alarm text to toemail1 and then, if toemail2 is non-empty, to toemail2
            // with the same account, server and port. Each result is reported in txtMeg through
            // Invoke because this method runs off the UI thread.
            string txt = o.ToString();
            CommonLib.Email email = new Email();
            string emailTitle = string.Empty;
            if (FromConfig.English)
            {
                emailTitle = "TMPer8 Alarm";
            }
            else
            {
                emailTitle = "TMPer8 报警";
            }
            if (email.SendMessage(FromConfig.fromemail, FromConfig.fromemailp, "TMPer8", emailTitle, FromConfig.toemail1, txt, FromConfig.popsmtp, Convert.ToInt32(FromConfig.SmtpPort)))
            {
                if (FromConfig.English)
                {
                    deTxtApp deAppTxt = TxtAppend;
                    this.Invoke(deAppTxt, FromConfig.toemail1 + " ：Alert email sent successfully！" + Environment.NewLine);
                }
                else
                {
                    deTxtApp deAppTxt = TxtAppend;
                    this.Invoke(deAppTxt, FromConfig.toemail1 + " ：警报邮件发送成功！" + Environment.NewLine);
                }
                // Success and failure both reset the throttle, so a failed send is not retried
                // before the next interval.
                timeEmail = DateTime.Now;
            }
            else
            {
                if (FromConfig.English)
                {
                    deTxtApp deAppTxt = TxtAppend;
                    this.Invoke(deAppTxt, FromConfig.toemail1 + " ：Failure alarm sent mail！" + Environment.NewLine);
                }
                else
                {
                    deTxtApp deAppTxt = TxtAppend;
                    this.Invoke(deAppTxt, FromConfig.toemail1 + " ：警报邮件发送失败！" + Environment.NewLine);
                }
                timeEmail = DateTime.Now;
            }
            // The second recipient is tried whatever happened with the first.
            if (FromConfig.toemail2 != "")
            {
                if (email.SendMessage(FromConfig.fromemail, FromConfig.fromemailp, "TMPer8", emailTitle, FromConfig.toemail2, txt, FromConfig.popsmtp, Convert.ToInt32(FromConfig.SmtpPort)))
                {
                    if (FromConfig.English)
                    {
                        deTxtApp deAppTxt = TxtAppend;
                        this.Invoke(deAppTxt, FromConfig.toemail2 + " ：Alert email sent successfully！" + Environment.NewLine);
                    }
                    else
                    {
                        deTxtApp deAppTxt = TxtAppend;
                        this.Invoke(deAppTxt, FromConfig.toemail2 + " ：警报邮件发送成功！" + Environment.NewLine);
                    }
                    timeEmail = DateTime.Now;
                }
                else
                {
                    if (FromConfig.English)
                    {
                        deTxtApp deAppTxt = TxtAppend;
                        this.Invoke(deAppTxt, FromConfig.toemail2 + " ：Failure alarm sent mail！" + Environment.NewLine);
                    }
                    else
                    {
                        deTxtApp deAppTxt = TxtAppend;
                        this.Invoke(deAppTxt, FromConfig.toemail2 + " ：警报邮件发送失败！" + Environment.NewLine);
                    }
                    timeEmail = DateTime.Now;
                }
            }
        }
        private delegate void deTxtApp(string txt);
        /// <summary>
        /// 添加警报
        /// </summary>
        /// <param name="txt"></param>
        private void TxtAppend(string txt)
        {
            // Off the UI thread this hands the text to AddMessage through Invoke. SendEmailThread
            // already invokes TxtAppend on the UI thread, so on that path it appends directly.
            if (this.InvokeRequired)
            {
                MsgRef ms = AddMessage;
                this.Invoke(ms, txt);
            }
            else
            {
                txtMeg.AppendText(txt);
            }
        }
        private delegate void MsgRef(string msg);
        /// <summary>
        /// 添加信息
        /// </summary>
        /// <param name="msg"></param>
        private void AddMessage(string msg)
        {
            txtMeg.AppendText(msg);
        }
        /// <summary>
        /// 匹配TreeNode文件
        /// </summary>
        /// <param name="TantouType"></param>
        /// <param name="Tem"></param>
        /// <param name="Hum"></param>
        /// <param name="tantouName"></param>
        /// <returns></returns>
        private string ALARMXml(string TantouType, double Tem, double Hum, string tantouName)
        {
            // Loads the XML file afresh on each call, so limit changes written to the file apply
            // from the next pass. The entry is looked up by the probe's TantouType key.
            CommonLib.XMLOperator xoperator = new XMLOperator(FromConfig.XmlName);
            DataSet ds = xoperator.GetDs("TreeNode/Nodes[@Key='" + TantouType + "']");
            string ss = string.Empty;
            try
            {
                // A missing entry, an empty table or an unparsable limit returns whatever was
                // built so far, so that probe raises no alarm.
                if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        // The limits are exclusive: with the defaults of -40 and 125, a reading of
                        // 125 raises nothing and 125.01 raises a message. Temperature and humidity
                        // are checked separately, so one probe can add two lines.
                        double mtem = Convert.ToDouble(ds.Tables[0].Rows[0]["MaxTem"]);
                        double mintem = Convert.ToDouble(ds.Tables[0].Rows[0]["MinTem"]);
                        double mhum = Convert.ToDouble(ds.Tables[0].Rows[0]["MaxHum"]);
                        double minhum = Convert.ToDouble(ds.Tables[0].Rows[0]["MinHum"]);

                        //温度
                        if (Tem > mtem || Tem < mintem)
                        {
                            if (FromConfig.English)
                            {
                                ss += "Warning：[" + DateTime.Now.ToString("T") + "]devicename：" + tantouName + " Temperature：" + Tem.ToString("0.00") + "  Warning Temperature：" + mintem.ToString("0.00") + "  between " + mtem.ToString("0.00") + "\r\n";
                            }
                            else
                            {
                                ss += "警报：[" + DateTime.Now.ToString("T") + "]设备名称：" + tantouName + " 温度：" + Tem.ToString("0.00") + "  报警温度：" + mintem.ToString("0.00") + "  至" + mtem.ToString("0.00") + "\r\n";
                            }
                        }

                        //湿度
                        if (Hum > mhum || Hum < minhum)
                        {
                            if (FromConfig.English)
                            {
                                ss += "Warning：[" + DateTime.Now.ToString("T") + "]devicename：" + tantouName + " humidity：" + Hum.ToString("0.00") + " Warning humidity：" + minhum.ToString("0.00") + "  between" + mhum.ToString("0.00") + System.Environment.NewLine;
                            }
                            else
                            {
                                ss += "警报：[" + DateTime.Now.ToString("T") + "]设备名称：" + tantouName + " 湿度：" + Hum.ToString("0.00") + "  报警湿度：" + minhum.ToString("0.00") + "  至" + mhum.ToString("0.00") + System.Environment.NewLine;
                            }
                        }
                    }
                }
                return ss;
            }
            catch
            {
                return ss;
            }
        }
        //编辑探头
        private void 编辑探头ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // AfterLabelEdit finishes the edit; the designer enables LabelEdit on the tree.
            treeView1.SelectedNode.BeginEdit();
        }
        /// <summary>
        /// 修改树节点执行方法
        /// </summary>
        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // An empty label rejects the edit. A null label means the edit was cancelled or left
            // unchanged, and nothing is saved. The root node, at level 0, cannot be renamed.
            if (e.Label == "")
            {
                e.CancelEdit = true;
            }
            else if (e.Label == null)
            {
                return;
            }
            else if (e.Node.Level == 0)
            {
                e.CancelEdit = true;
            }
            else
            {
                TreeNode node = treeView1.SelectedNode;
                // The settings dialog may have written the file since the load; saving the copy
                // read then would undo its limits.
                xmlhelper = new CommonLib.XMLOperator(Factory.FromConfig.XmlName);
                // Only Alias is changed. The key stays the same, so the node tag and ALARMXml
                // still find the entry.
                xmlhelper.UpdateNode("TreeNode/Nodes[@Key='" + node.Tag + "']/Alias", e.Label);
                xmlhelper.Save(Factory.FromConfig.XmlName);
                if (curre != null)
                {
                    AxTChart axtchart = curre.Controls["axchart"] as AxTChart;
                    for (int k = 0; k < axtchart.SeriesCount; k++)
                    {//修改曲线name

                        // node.Text still holds the old name while AfterLabelEdit runs, so it
                        // matches the current series titles. Both the temperature series and the
                        // "(HUM)" series are renamed.
                        if (node.Text == axtchart.Series(k).Title)
                        {
                            axtchart.Series(k).Title = e.Label;
                        }
                        if (node.Text + "(HUM)" == axtchart.Series(k).Title)
                        {
                            axtchart.Series(k).Title = e.Label + "(HUM)";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Starts a new read-loop thread and swaps the button states. The loop starts with whatever
        /// isRead holds at that moment.
        /// </summary>
        private void btnStar_Click(object sender, EventArgs e)
        {
            if (Factory.FromConfig.English) txtMeg.AppendText(DateTime.Now.ToString("T") + ":run device...\n");
            else txtMeg.AppendText(DateTime.Now.ToString("T") + ":准备读取设备...\n");
            btnStar.Enabled = false;
            btnStop.Enabled = true;
            thread = new Thread(ThreadDataBind);
            thread.Start();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            btnStar.Enabled = true;
            btnStop.Enabled = false;
            // Abort may land while the thread is inside Invoke or USBdata, after isRead was
            // cleared; the loop's catch sets it back, so a restarted loop reads again.
            if (thread != null)
                thread.Abort();
        }
        #region 菜单方法
        private void 实时曲线ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // isShowForm returns true only when no MDI child named "Curre" is open. A new Curre
            // starts with no series, so the next bind recreates them and resets the axis range.
            if (this.isShowForm("Curre"))
            {
                curre = new Curre();
                curre.MdiParent = this;
                curre.Show();
            }
        }



        private void 实时数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pattern for the live-data child; a new window resumes from the running sums
            // kept in metrics.
            if (this.isShowForm("FromRealDataHom"))
            {
                realdata = new FromRealDataHom();
                realdata.MdiParent = this;
                realdata.Show();
            }

        }


        private void 功能设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.isShowForm("SystemOptions"))
            {
                // Opened modally with the load-time probe list _model.
                systemOptions = new SystemOptions(_model);
                systemOptions.ShowDialog();
            }
        }

        private void 数据记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new log window starts with an empty grid, but file writing continues to txtPath.
            if (this.isShowForm("LogMesg"))
            {
                log = new LogMesg();
                log.MdiParent = this;
                log.Show();
            }
        }

        private void mSNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.isShowForm("MSN"))
            {
                // Receives the live ListModel and the index of the last load-time probe.
                msn = new MSN(ListModel, _model.Count - 1);
                msn.MdiParent = this;
                msn.Show();
            }
        }

        private void 清空提示信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txtMeg.Clear();
        }

        private void 关于ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            FormVo fo = new FormVo();
            fo.ShowDialog();
        }
        #endregion

        #region Skype部分

        /// <summary>
        /// Runs on a thread-pool thread for a WM_COPYDATA request and replies to the window in
        /// SkypeHandle. Index 1 answers with code 101 and any other with 102; both carry the same
        /// per-probe text.
        /// </summary>
        public void SendMessage(object o)
        {
            int index = (int)o;
            // With no devices, "No Device" is the whole reply.
            if (ListModel.Count == 0)
            {
                if (index == 1)
                    ProcessMessage.SendMsg(SkypeHandle, "No Device", 101);
                else
                    ProcessMessage.SendMsg(SkypeHandle, "No Device", 102);
                return;
            }
            string content = "";
            if (_model.Count > 0)
            {
                while (true)
                {
                    // Loops until ListModel holds at least as many probes as were found at load.
                    // It then builds one line per probe and leaves the loop.
                    if (ListModel.Count > _model.Count - 1)
                    {
                        foreach (TantouModel m in ListModel)
                        {
                            if (Factory.FromConfig.English)
                            {
                                // The port shown is TantouId plus one, so a TantouId of "0" is
                                // reported as port 1.
                                content += " Device Name:" + m.Tantouname + "        Tem:" + m.Tem + "      Hum:" + m.Hum + "   Prot:" + (Convert.ToInt32(m.TantouId) + 1) + "    DateTime:" + DateTime.Now.ToString("T") + "    \n";
                            }
                            else
                            {
                                content += " 设备名字:" + m.Tantouname + "        温度:" + m.Tem + "      湿度:" + m.Hum + "   端口:" + (Convert.ToInt32(m.TantouId) + 1) + "    时间:" + DateTime.Now.ToString("T") + "    \n";
                            }
                        }
                        break;
                    }
                }
            }
            if (index == 1)
                ProcessMessage.SendMsg(SkypeHandle, content, 101);
            else
                ProcessMessage.SendMsg(SkypeHandle, content, 102);
            Thread.Sleep(50);
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Handles WM_COPYDATA text commands. "GetRealData" and "Getstatistics" queue replies,
            // texts containing "id" or "SkypeHandle" carry a handle number after the colon, and
            // "Show" shows the window in SkypeHandle. The checks are not exclusive, and every
            // WM_COPYDATA message returns without reaching base.WndProc.
            switch (m.Msg)
            {
                case ProcessMessage.WM_COPYDATA:
                    MessageStruct.COPYDATASTRUCT cds = new MessageStruct.COPYDATASTRUCT();
                    cds = (MessageStruct.COPYDATASTRUCT)m.GetLParam(cds.GetType());
                    if (cds.lpData.Equals("GetRealData"))
                    {
                        ThreadPool.QueueUserWorkItem(SendMessage, 1);//开线程
                    }
                    if (cds.lpData.Equals("Getstatistics"))
                    {
                        ThreadPool.QueueUserWorkItem(SendMessage, 2);//开线程
                    }
                    if (cds.lpData.Contains("id"))
                    {
                        string[] str = cds.lpData.Split(':');
                        // For example, "id:1234" sets SkypeHandle to 1234. A text with no colon,
                        // or with a non-number after it, throws here.
                        SkypeHandle = Convert.ToInt32(str[1]);
                    }
                    if (cds.lpData.Contains("SkypeHandle"))
                    {
                        string[] str = cds.lpData.Split(':');
                        int tmpid = Convert.ToInt32(str[1]);
                        // Reparents the helper window only once. isSetParent is set only when
                        // SetParent returns this form's handle.
                        if (!isSetParent)
                        {
                            int r = ProcessMessage.SetParent((IntPtr)tmpid, this.Handle);
                            if (r == this.Handle.ToInt32())
                            {
                                isSetParent = true;
                            }
                        }
                    }
                    if (cds.lpData.Equals("Show"))
                    {
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                        ProcessMessage.ShowWindow((IntPtr)SkypeHandle, 4);
                    }
                    return;
            }
            base.WndProc(ref m);
        }
        private void skypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Maximizes this form first. If the started process is still running, it is sent
            // "Show". Otherwise IsNotRemind opens the reminder dialog with a reference to this
            // form, or the process is started on a background thread.
            WindowState = FormWindowState.Maximized;
            if (p != null && !p.HasExited)
            {
                ProcessMessage.SendMsg(SkypeHandle, "Show");
            }
            else
            {
                if (TEMper8.Properties.Settings.Default.IsNotRemind)
                {
                    ShowSkypeText sst = new ShowSkypeText();
                    sst.temper = this;
                    sst.ShowDialog();
                }
                else
                {
                    StartSkypeArguments skyarg = new StartSkypeArguments();
                    skyarg.FileName = "SkypeForWindows.exe";
                    // This form's handle goes on the command line and is also the parent
                    // StartSkype uses afterwards.
                    skyarg.Handle = this.Handle.ToInt32();
                    if (Factory.FromConfig.English) skyarg.Language = "English";
                    else skyarg.Language = "Chinese";
                    Thread t = new Thread(StartSkype);
                    t.Start(skyarg);
                }
            }
        }
        /// <summary>
        /// Starts the executable from the program folder, hidden, with this form's handle and the
        /// language as its two arguments. It waits for the process to go idle plus 6 seconds, then
        /// makes the window in SkypeHandle a child of that handle. SkypeHandle is whatever WndProc
        /// last set, 0 if nothing has arrived. Any failure is ignored.
        /// </summary>
        public void StartSkype(object o)
        {
            try
            {
                StartSkypeArguments ssa = o as StartSkypeArguments;
                ProcessStartInfo psi = new ProcessStartInfo();
                string strPath = Application.StartupPath + "\\" + ssa.FileName;
                psi.Arguments = ssa.Handle.ToString() + " " + ssa.Language;//参数
                psi.FileName = strPath;
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                p = System.Diagnostics.Process.Start(psi);
                p.WaitForInputIdle();
                Thread.Sleep(6000);
                IntPtr hpanel = (IntPtr)ssa.Handle;
                ProcessMessage.SetParent((IntPtr)SkypeHandle, hpanel);
            }
            catch
            {
            }
        }
        #endregion
        /// <summary>
        /// Matches MDI children by Name, which must equal the string each menu handler passes. A
        /// match is moved to the top-left corner, restored from maximized or minimized, and
        /// selected, and the caller then skips creating a new one.
        /// </summary>
        private bool isShowForm(string formName)
        {
            foreach (Form fo in MdiChildren)
            {
                if (fo.Name == formName)
                {
                    fo.Location = new System.Drawing.Point(0, 0);
                    if (fo.WindowState == FormWindowState.Maximized || fo.WindowState == FormWindowState.Minimized) fo.WindowState = FormWindowState.Normal;
                    fo.Select();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// On OK this stops the clock and the read loop, kills a running started process and then
        /// kills this process, so the form never finishes closing normally. Cancel keeps it open.
        /// </summary>
        private void Default_FormClosing(object sender, FormClosingEventArgs e)
        {
            string title = "";
            string text = "";
            if (Factory.FromConfig.English)
            {
                title = "Determine the exit system?";
                text = "Prompt";
            }
            else
            {
                title = "确定退出系统？";
                text = "提示";
            }
            if (MessageBox.Show(title, text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                timer1.Stop();
                if (thread != null) thread.Abort();
                if (p != null && !p.HasExited)
                {
                    p.Kill();
                }
                Process.GetCurrentProcess().Kill();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same confirmation and shutdown as Default_FormClosing, without stopping timer1. The
        /// process kill ends everything before FormClosing could ask a second time.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string title = "";
            string text = "";
            if (Factory.FromConfig.English)
            {
                title = "Determine the exit system?";
                text = "Prompt";
            }
            else
            {
                title = "确定退出系统？";
                text = "提示";
            }
            if (MessageBox.Show(title, text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (thread != null) thread.Abort();
                if (p != null && !p.HasExited)
                {
                    p.Kill();
                }
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// Starts a second copy from this assembly's path before exiting, so both run briefly. This
        /// one then ends with exit code 0.
        /// </summary>
        private void 重启ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string title = "";
            string text = "";
            if (Factory.FromConfig.English)
            {
                title = "Whether to restart the " + this.Text + " system?";
                text = "Prompt";
            }
            else
            {
                title = "是否重启" + this.Text + "系统？";
                text = "提示";
            }
            if (MessageBox.Show(title, text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start(Assembly.GetExecutingAssembly().Location);
                if (thread != null) thread.Abort();
                System.Environment.Exit(0);
            }
        }
    }
}
