namespace PikoMasterControl2_GUI.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("gui_columnHeaderSerialNumber")]
        public string gui_columnHeaderSerialNumber {
            get {
                return ((string)(this["gui_columnHeaderSerialNumber"]));
            }
            set {
                this["gui_columnHeaderSerialNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("gui_columnHeaderIPAdress")]
        public string gui_columnHeaderIPAdress {
            get {
                return ((string)(this["gui_columnHeaderIPAdress"]));
            }
            set {
                this["gui_columnHeaderIPAdress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("gui_details_item")]
        public string gui_details_item {
            get {
                return ((string)(this["gui_details_item"]));
            }
            set {
                this["gui_details_item"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("gui_details_value")]
        public string gui_details_value {
            get {
                return ((string)(this["gui_details_value"]));
            }
            set {
                this["gui_details_value"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("gui_colHeaderProject")]
        public string gui_colHeaderProject {
            get {
                return ((string)(this["gui_colHeaderProject"]));
            }
            set {
                this["gui_colHeaderProject"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("gui_colHeaderLastconnect")]
        public string gui_colHeaderLastconnect {
            get {
                return ((string)(this["gui_colHeaderLastconnect"]));
            }
            set {
                this["gui_colHeaderLastconnect"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("gui_colHeadStartdate")]
        public string gui_colHeadStartdate {
            get {
                return ((string)(this["gui_colHeadStartdate"]));
            }
            set {
                this["gui_colHeadStartdate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("gui_colHeadEnddate")]
        public string gui_colHeadEnddate {
            get {
                return ((string)(this["gui_colHeadEnddate"]));
            }
            set {
                this["gui_colHeadEnddate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("gui_colHeadReimbursment")]
        public string gui_colHeadReimbursment {
            get {
                return ((string)(this["gui_colHeadReimbursment"]));
            }
            set {
                this["gui_colHeadReimbursment"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("gui_columnHeaderName")]
        public string gui_columnHeaderName {
            get {
                return ((string)(this["gui_columnHeaderName"]));
            }
            set {
                this["gui_columnHeaderName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("gui_columnHeaderColor")]
        public string gui_columnHeaderColor {
            get {
                return ((string)(this["gui_columnHeaderColor"]));
            }
            set {
                this["gui_columnHeaderColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("gui_columnHeaderPacMax")]
        public string gui_columnHeaderPacMax {
            get {
                return ((string)(this["gui_columnHeaderPacMax"]));
            }
            set {
                this["gui_columnHeaderPacMax"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("gui_columnHeaderOnline")]
        public string gui_columnHeaderOnline {
            get {
                return ((string)(this["gui_columnHeaderOnline"]));
            }
            set {
                this["gui_columnHeaderOnline"] = value;
            }
        }
    }
}
