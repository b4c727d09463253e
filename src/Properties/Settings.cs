namespace ETC79GHz.Properties
{
    /// <summary>
    /// User settings kept between runs: the firmware file last chosen and the last log range. The
    /// unit's Wi-Fi address and port come from the application's config file.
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
    
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("192.168.4.1")]
        public string UnitAddress
        {
            get { return ((string)(this["UnitAddress"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20000")]
        public int UnitPort
        {
            get { return ((int)(this["UnitPort"])); }
        }
    }
}
