namespace NortaBex {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9." +
        "0.0")]
    internal sealed partial class ETAssistant : global::System.Configuration.ApplicationSettingsBase {
        
        private static ETAssistant defaultInstance = ((ETAssistant)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ETAssistant())));
        public static ETAssistant Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-65536")]
        public int ArrowMainColor {
            get {
                return ((int)(this["ArrowMainColor"]));
            }
            set {
                this["ArrowMainColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-256")]
        public int ArrowBKColor {
            get {
                return ((int)(this["ArrowBKColor"]));
            }
            set {
                this["ArrowBKColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ArrowWidth {
            get {
                return ((int)(this["ArrowWidth"]));
            }
            set {
                this["ArrowWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-128")]
        public int CrossMainColor {
            get {
                return ((int)(this["CrossMainColor"]));
            }
            set {
                this["CrossMainColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-744352")]
        public int CrossBKColor {
            get {
                return ((int)(this["CrossBKColor"]));
            }
            set {
                this["CrossBKColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ArrowEnable {
            get {
                return ((bool)(this["ArrowEnable"]));
            }
            set {
                this["ArrowEnable"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CrossEnable {
            get {
                return ((bool)(this["CrossEnable"]));
            }
            set {
                this["CrossEnable"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\"\"")]
        public string InstallPath {
            get {
                return ((string)(this["InstallPath"]));
            }
            set {
                this["InstallPath"] = value;
            }
        }
    }
}
