namespace VelviTra.Properties
{
    /// <summary>
    /// User settings: the serial port and the grade, saved when the main window closes.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono writes a setting still at its default as an empty value, which the next start
        /// can't parse, so each setting is given its own value before it is written.
        /// </summary>
        public override void Save()
        {
            foreach (global::System.Configuration.SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("COM1")]
        public string PortName
        {
            get { return ((string)(this["PortName"])); }
            set { this["PortName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Grade
        {
            get { return ((int)(this["Grade"])); }
            set { this["Grade"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TabIndex
        {
            get { return ((int)(this["TabIndex"])); }
            set { this["TabIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        public int BaudRate
        {
            get { return ((int)(this["BaudRate"])); }
            set { this["BaudRate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public string Parity
        {
            get { return ((string)(this["Parity"])); }
            set { this["Parity"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int DataBits
        {
            get { return ((int)(this["DataBits"])); }
            set { this["DataBits"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("One")]
        public string StopBits
        {
            get { return ((string)(this["StopBits"])); }
            set { this["StopBits"] = value; }
        }
    }
}
