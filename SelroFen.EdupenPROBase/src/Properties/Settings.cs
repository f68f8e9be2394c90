/*
 * Exposes one shared application-settings object for the program; the class declares no settings
 * of its own, so only what the base class provides is reachable through it.
 */
namespace SelroFen.EdupenPRO.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        #region Static
        /// <summary>
        /// Synchronized wraps the new instance so threads reading or writing settings through
        /// Default take turns instead of touching it at once.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        #endregion
    }
}
