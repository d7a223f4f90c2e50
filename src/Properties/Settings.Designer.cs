namespace PreVid.Properties
{
    /// <summary>
    /// User settings; defaults live only in the attributes, so that Mono keeps saved values.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono writes a value it has not read or set as empty text, which reads back as "" and
        /// loses the default; each value is set to itself first, so that all are written.
        /// </summary>
        public override void Save()
        {
            foreach (global::System.Configuration.SettingsPropertyValue value in PropertyValues)
            {
                value.PropertyValue = value.PropertyValue;
            }
            base.Save();
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpdateSettings
        {
            get { return ((bool)(this["UpdateSettings"])); }
            set { this["UpdateSettings"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AndroidIPWebcam")]
        public string CameraModule
        {
            get { return ((string)(this["CameraModule"])); }
            set { this["CameraModule"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CommonDefaultFolder
        {
            get { return ((string)(this["CommonDefaultFolder"])); }
            set { this["CommonDefaultFolder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CommonCaptureCamera
        {
            get { return ((bool)(this["CommonCaptureCamera"])); }
            set { this["CommonCaptureCamera"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CommonCaptureScreen
        {
            get { return ((bool)(this["CommonCaptureScreen"])); }
            set { this["CommonCaptureScreen"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastFileName
        {
            get { return ((string)(this["LastFileName"])); }
            set { this["LastFileName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Language
        {
            get { return ((string)(this["Language"])); }
            set { this["Language"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string Android_IP
        {
            get { return ((string)(this["Android_IP"])); }
            set { this["Android_IP"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8080")]
        public string Android_Port
        {
            get { return ((string)(this["Android_Port"])); }
            set { this["Android_Port"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string Axis_IP
        {
            get { return ((string)(this["Axis_IP"])); }
            set { this["Axis_IP"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("554")]
        public string Axis_Port
        {
            get { return ((string)(this["Axis_Port"])); }
            set { this["Axis_Port"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("root")]
        public string Axis_Username
        {
            get { return ((string)(this["Axis_Username"])); }
            set { this["Axis_Username"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Axis_Password
        {
            get { return ((string)(this["Axis_Password"])); }
            set { this["Axis_Password"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string AxisV5915_IP
        {
            get { return ((string)(this["AxisV5915_IP"])); }
            set { this["AxisV5915_IP"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("554")]
        public string AxisV5915_Port
        {
            get { return ((string)(this["AxisV5915_Port"])); }
            set { this["AxisV5915_Port"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("root")]
        public string AxisV5915_Username
        {
            get { return ((string)(this["AxisV5915_Username"])); }
            set { this["AxisV5915_Username"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AxisV5915_Password
        {
            get { return ((string)(this["AxisV5915_Password"])); }
            set { this["AxisV5915_Password"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string Edimax_IP
        {
            get { return ((string)(this["Edimax_IP"])); }
            set { this["Edimax_IP"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("554")]
        public string Edimax_Port
        {
            get { return ((string)(this["Edimax_Port"])); }
            set { this["Edimax_Port"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("admin")]
        public string Edimax_Username
        {
            get { return ((string)(this["Edimax_Username"])); }
            set { this["Edimax_Username"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Edimax_Password
        {
            get { return ((string)(this["Edimax_Password"])); }
            set { this["Edimax_Password"] = value; }
        }
    }
}
