using System;
using System.IO;
using System.Windows.Forms;
using CommonLib;
using Factory;

namespace TEMper8
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LoadConfig();
            FromConfig.XmlName = FromConfig.SystemPath + "TreeNode.xml";
            FromConfig.FromName = Application.ProductName;
            OpenDevice();
            Application.Run(new Default());
        }
        /// <summary>
        /// 打开USB设备并读取设备版本
        /// </summary>
        public static void OpenDevice()
        {
            FromConfig.USB = RDing.OpenUSBDevice(FromConfig.vid, FromConfig.pid);
            FromConfig.isUSBOpen = FromConfig.USB != IntPtr.Zero;
            if (FromConfig.isUSBOpen)
                FromConfig.strVersion = USBdata.GetVersion();
        }
        /// <summary>
        /// 把用户设置复制到FromConfig，启动时和功能设置确定时调用
        /// </summary>
        public static void LoadConfig()
        {
            Properties.Settings set = Properties.Settings.Default;
            FromConfig.English = set.English;
            FromConfig.realTimess = set.realTimess;
            FromConfig.realTimessNumber = set.realTimessNumber;
            FromConfig.RecordNumber = set.RecordNumber;
            FromConfig.SaveFile = set.SaveFile;
            string path = set.FilesPath == "" ? FromConfig.SystemPath : set.FilesPath;
            FromConfig.FilesPath = path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
            FromConfig.Temperature = set.Temperature;
            FromConfig.isChangeColor = set.isChangeColor;
            FromConfig.isVoiceAlarm = set.isVoiceAlarm;
            FromConfig.VoiceAlarmPath = set.VoiceAlarmPath;
            FromConfig.isEmailAlarm = set.isEmailAlarm;
            FromConfig.fromemail = set.fromemail;
            FromConfig.fromemailp = set.fromemailp;
            FromConfig.popsmtp = set.popsmtp;
            FromConfig.SmtpPort = set.SmtpPort;
            FromConfig.toemail1 = set.toemail1;
            FromConfig.toemail2 = set.toemail2;
            FromConfig.EmailSendTime = set.EmailSendTime;
            FromConfig.isEmailS = set.isEmailS;
        }
    }
}
