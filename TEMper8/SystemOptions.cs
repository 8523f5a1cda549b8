/*
 * Edits two stores in one dialog: per-probe alarm, calibration and alias values kept as fields of
 * XML nodes, and the application's user settings. The constructor reads one XML node per probe
 * into an OptionModel by reflection and binds the list to the grid, then copies each setting into
 * its control. OK writes both stores back the same way in reverse, saves them, then calls
 * Program.LoadConfig.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using CommonLib;
using Factory;
using TEMper8.Properties;

namespace TEMper8
{
    /// <summary>
    /// 功能设置：各探头的报警值、校准值和别名（XML），以及用户设置
    /// </summary>
    public partial class SystemOptions : Form
    {
        private XMLOperator xml = new XMLOperator(FromConfig.XmlName);
        /// <summary>
        /// The grid's data source, so cell edits are written straight into these objects.
        /// </summary>
        private List<OptionModel> options = new List<OptionModel>();

        public SystemOptions(List<TantouModel> list)
        {
            InitializeComponent();
            // OptionModel的属性名与XML节点的字段名相同
            foreach (TantouModel model in list)
            {
                // Only the first row is used; a probe type with no matching node makes this lookup
                // throw.
                DataRow row = xml.GetDs("TreeNode/Nodes[@Key='" + model.TantouType + "']").Tables[0].Rows[0];
                OptionModel option = new OptionModel();
                // Every OptionModel property is filled from the column of the same name as a
                // string, so a missing column throws.
                foreach (PropertyInfo p in typeof(OptionModel).GetProperties())
                    p.SetValue(option, row[p.Name].ToString(), null);
                options.Add(option);
            }
            // Only the designer columns, bound through DataPropertyName, are shown.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = options;
            Settings set = Settings.Default;
            chkEnglish.Checked = set.English;
            // Setting a NumericUpDown value outside its range of 1 to 1440 throws, so the stored
            // value must fall inside it.
            numRealTimess.Value = set.realTimess;
            // Each bool maps to a list index; true selects 秒 here, and btnOK_Click applies the
            // same mapping in reverse.
            cboRealTimessNumber.SelectedIndex = set.realTimessNumber ? 0 : 1;
            numRecordNumber.Value = set.RecordNumber;
            // This one is the other way round: false selects .txt, true selects .csv.
            cboSaveFile.SelectedIndex = set.SaveFile ? 1 : 0;
            txtFilesPath.Text = set.FilesPath;
            cboTemperature.SelectedIndex = set.Temperature ? 0 : 1;
            chkChangeColor.Checked = set.isChangeColor;
            chkVoiceAlarm.Checked = set.isVoiceAlarm;
            txtVoiceAlarmPath.Text = set.VoiceAlarmPath;
            chkEmailAlarm.Checked = set.isEmailAlarm;
            txtFromEmail.Text = set.fromemail;
            txtFromEmailP.Text = set.fromemailp;
            txtPopSmtp.Text = set.popsmtp;
            // The port is stored as text, so a non-numeric value makes Convert.ToInt32 throw.
            numSmtpPort.Value = Convert.ToInt32(set.SmtpPort);
            txtToEmail1.Text = set.toemail1;
            txtToEmail2.Text = set.toemail2;
            numEmailSendTime.Value = set.EmailSendTime;
            cboEmailS.SelectedIndex = set.isEmailS ? 0 : 1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so the last typed value is saved too.
            dataGridView1.EndEdit();
            // Nodes are addressed by the TanTouId read from each node, so it has to equal the Key
            // used when loading.
            foreach (OptionModel option in options)
                foreach (PropertyInfo p in typeof(OptionModel).GetProperties())
                    xml.UpdateNode("TreeNode/Nodes[@Key='" + option.TanTouId + "']/" + p.Name, (string)p.GetValue(option, null));
            xml.Save(FromConfig.XmlName);
            Settings set = Settings.Default;
            set.English = chkEnglish.Checked;
            set.realTimess = (int)numRealTimess.Value;
            set.realTimessNumber = cboRealTimessNumber.SelectedIndex == 0;
            set.RecordNumber = (int)numRecordNumber.Value;
            set.SaveFile = cboSaveFile.SelectedIndex == 1;
            set.FilesPath = txtFilesPath.Text;
            set.Temperature = cboTemperature.SelectedIndex == 0;
            set.isChangeColor = chkChangeColor.Checked;
            set.isVoiceAlarm = chkVoiceAlarm.Checked;
            set.VoiceAlarmPath = txtVoiceAlarmPath.Text;
            set.isEmailAlarm = chkEmailAlarm.Checked;
            set.fromemail = txtFromEmail.Text;
            set.fromemailp = txtFromEmailP.Text;
            set.popsmtp = txtPopSmtp.Text;
            set.SmtpPort = numSmtpPort.Value.ToString();
            set.toemail1 = txtToEmail1.Text;
            set.toemail2 = txtToEmail2.Text;
            set.EmailSendTime = (int)numEmailSendTime.Value;
            set.isEmailS = cboEmailS.SelectedIndex == 0;
            set.Save();
            // Called only after both the XML file and the settings have been saved.
            Program.LoadConfig();
            // Closes the modal dialog and reports OK to the caller; Cancel closes without saving
            // anything.
            DialogResult = DialogResult.OK;
        }
    }
}
