/*
 * Dialog shown before the Skype helper starts; pressing OK saves the reminder choice, builds the
 * start arguments, runs temper.StartSkype on a new thread and closes.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Factory;

namespace TEMper8
{
    /// <summary>
    /// Skype说明：确定后启动Skype助手
    /// </summary>
    public partial class ShowSkypeText : Form
    {
        /// <summary>
        /// Has to be assigned by whoever opens this dialog, because the OK handler reads its Handle
        /// and calls its StartSkype.
        /// </summary>
        public Default temper;

        public ShowSkypeText()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The setting stores the inverse of the checkbox state.
            Properties.Settings.Default.IsNotRemind = !chkNotRemind.Checked;
            Properties.Settings.Default.Save();
            StartSkypeArguments skyarg = new StartSkypeArguments();
            skyarg.FileName = "SkypeForWindows.exe";
            skyarg.Handle = temper.Handle.ToInt32();
            if (FromConfig.English) skyarg.Language = "English";
            else skyarg.Language = "Chinese";
            // StartSkype gets skyarg as its thread parameter, so the dialog can close without
            // waiting for it.
            Thread t = new Thread(temper.StartSkype);
            t.Start(skyarg);
            Close();
        }
    }
}
