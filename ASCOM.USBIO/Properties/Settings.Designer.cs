namespace ASCOM.USBIO.Properties {
    
    
    // This class allows you to handle specific events on the settings class:
    //  The SettingChanging event is raised before a setting's value is changed.
    //  The PropertyChanged event is raised after a setting's value is changed.
    //  The SettingsLoaded event is raised after the setting values are loaded.
    //  The SettingsSaving event is raised before the setting values are saved.
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::ASCOM.SettingsProvider))]
    [global::ASCOM.DeviceIdAttribute("ASCOM.USBIO.Telescope", DeviceName = "USBIO Telescope")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("COM1")]
        public string CommPort {
            get {
                return ((string)(this["CommPort"]));
            }
            set {
                this["CommPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UsbIoRaPlusNum {
            get {
                return ((int)(this["UsbIoRaPlusNum"]));
            }
            set {
                this["UsbIoRaPlusNum"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int UsbIoRaMinusNum {
            get {
                return ((int)(this["UsbIoRaMinusNum"]));
            }
            set {
                this["UsbIoRaMinusNum"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int UsbIoDecPlusNum {
            get {
                return ((int)(this["UsbIoDecPlusNum"]));
            }
            set {
                this["UsbIoDecPlusNum"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int UsbIoDecMinusNum {
            get {
                return ((int)(this["UsbIoDecMinusNum"]));
            }
            set {
                this["UsbIoDecMinusNum"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsActiveHigh {
            get {
                return ((bool)(this["IsActiveHigh"]));
            }
            set {
                this["IsActiveHigh"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsDoneUpdated {
            get {
                return ((bool)(this["IsDoneUpdated"]));
            }
            set {
                this["IsDoneUpdated"] = value;
            }
        }
    }
}
