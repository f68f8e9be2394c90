#pragma warning disable 1591

namespace SelroFen.EdupenPRO.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class EdupenPROBaseSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static EdupenPROBaseSettings defaultInstance = ((EdupenPROBaseSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new EdupenPROBaseSettings())));

        public static EdupenPROBaseSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CanvasMoveEnabled {
            get {
                return ((bool)(this["CanvasMoveEnabled"]));
            }
            set {
                this["CanvasMoveEnabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MonitorNum {
            get {
                return ((int)(this["MonitorNum"]));
            }
            set {
                this["MonitorNum"] = value;
            }
        }
    }
}

#pragma warning restore 1591
