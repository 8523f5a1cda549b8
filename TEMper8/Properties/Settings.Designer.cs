using System.Configuration;

namespace TEMper8.Properties
{
    /// <summary>
    /// 用户设置，启动时由Program复制到FromConfig
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool English
        {
            get { return ((bool)(this["English"])); }
            set { this["English"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("1")]
        public int realTimess
        {
            get { return ((int)(this["realTimess"])); }
            set { this["realTimess"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool realTimessNumber
        {
            get { return ((bool)(this["realTimessNumber"])); }
            set { this["realTimessNumber"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("1000")]
        public int RecordNumber
        {
            get { return ((int)(this["RecordNumber"])); }
            set { this["RecordNumber"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool SaveFile
        {
            get { return ((bool)(this["SaveFile"])); }
            set { this["SaveFile"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string FilesPath
        {
            get { return ((string)(this["FilesPath"])); }
            set { this["FilesPath"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool Temperature
        {
            get { return ((bool)(this["Temperature"])); }
            set { this["Temperature"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool isChangeColor
        {
            get { return ((bool)(this["isChangeColor"])); }
            set { this["isChangeColor"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool isVoiceAlarm
        {
            get { return ((bool)(this["isVoiceAlarm"])); }
            set { this["isVoiceAlarm"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string VoiceAlarmPath
        {
            get { return ((string)(this["VoiceAlarmPath"])); }
            set { this["VoiceAlarmPath"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool isEmailAlarm
        {
            get { return ((bool)(this["isEmailAlarm"])); }
            set { this["isEmailAlarm"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string fromemail
        {
            get { return ((string)(this["fromemail"])); }
            set { this["fromemail"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string fromemailp
        {
            get { return ((string)(this["fromemailp"])); }
            set { this["fromemailp"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string popsmtp
        {
            get { return ((string)(this["popsmtp"])); }
            set { this["popsmtp"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("25")]
        public string SmtpPort
        {
            get { return ((string)(this["SmtpPort"])); }
            set { this["SmtpPort"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string toemail1
        {
            get { return ((string)(this["toemail1"])); }
            set { this["toemail1"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string toemail2
        {
            get { return ((string)(this["toemail2"])); }
            set { this["toemail2"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("10")]
        public int EmailSendTime
        {
            get { return ((int)(this["EmailSendTime"])); }
            set { this["EmailSendTime"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool isEmailS
        {
            get { return ((bool)(this["isEmailS"])); }
            set { this["isEmailS"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool IsNotRemind
        {
            get { return ((bool)(this["IsNotRemind"])); }
            set { this["IsNotRemind"] = value; }
        }
    }
}
