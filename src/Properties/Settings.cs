namespace ETC79GHz.Properties
{
    /// <summary>
    /// User settings kept between runs: the firmware file last chosen and the last log range.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UpgrateFile
        {
            get { return ((string)(this["UpgrateFile"])); }
            set { this["UpgrateFile"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int startRec
        {
            get { return ((int)(this["startRec"])); }
            set { this["startRec"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int endRec
        {
            get { return ((int)(this["endRec"])); }
            set { this["endRec"] = value; }
        }
    }
}
