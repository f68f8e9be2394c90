#pragma warning disable 1591

namespace SelroFen.EdupenPRO.Properties {
    
    
    /// <summary>
    /// Preset pen colours and thicknesses and eraser sizes. The values come from the defaults
    /// below until the user's settings hold others.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class EdupenPROSettings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that its indexer can be used from more than one
        /// thread; the wrapper is built once, when the class is first used.
        /// </summary>
        private static EdupenPROSettings defaultInstance = ((EdupenPROSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new EdupenPROSettings())));

        public static EdupenPROSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// User scope lets a setter change the value at run time; a change stays in memory until
        /// the settings are saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public double EraserThickness1 {
            // The key must match the property name exactly, and the cast expects the stored value
            // to be a double already.
            get { return ((double)(this["EraserThickness1"])); }
            set { this["EraserThickness1"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public double EraserThickness2 {
            get { return ((double)(this["EraserThickness2"])); }
            set { this["EraserThickness2"] = value; }
        }
        
        /// <summary>
        /// The three eraser presets default to 10, 30 and 60, each step larger than the one before.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public double EraserThickness3 {
            get { return ((double)(this["EraserThickness3"])); }
            set { this["EraserThickness3"] = value; }
        }
        
        /// <summary>
        /// Colour defaults are #AARRGGBB text with full alpha, turned into a Color when first read.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#FF000000")]
        public global::System.Windows.Media.Color PenColor1 {
            get { return ((global::System.Windows.Media.Color)(this["PenColor1"])); }
            set { this["PenColor1"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#FFFF0000")]
        public global::System.Windows.Media.Color PenColor2 {
            get { return ((global::System.Windows.Media.Color)(this["PenColor2"])); }
            set { this["PenColor2"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#FF0000FF")]
        public global::System.Windows.Media.Color PenColor3 {
            get { return ((global::System.Windows.Media.Color)(this["PenColor3"])); }
            set { this["PenColor3"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#FF008000")]
        public global::System.Windows.Media.Color PenColor4 {
            get { return ((global::System.Windows.Media.Color)(this["PenColor4"])); }
            set { this["PenColor4"] = value; }
        }
        
        /// <summary>
        /// Pen thickness defaults double at each step: 2, 4, 8, 16. SubMenuPenViewModel reads these
        /// once and keeps its own copies.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public double PenThickness1 {
            get { return ((double)(this["PenThickness1"])); }
            set { this["PenThickness1"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public double PenThickness2 {
            get { return ((double)(this["PenThickness2"])); }
            set { this["PenThickness2"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public double PenThickness3 {
            get { return ((double)(this["PenThickness3"])); }
            set { this["PenThickness3"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public double PenThickness4 {
            get { return ((double)(this["PenThickness4"])); }
            set { this["PenThickness4"] = value; }
        }
    }
}

#pragma warning restore 1591
