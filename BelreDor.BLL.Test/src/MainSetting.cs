/*
 * Holds the test tool's user-scoped settings on top of ApplicationSettingsBase: the test window's
 * position and size, and the line and unit pattern colours and counts. Default is the single
 * shared instance, and each property reads or writes the base indexer under a string key. Each key
 * must match the property name exactly, including spellings such as Gird_, or the setting cannot
 * be found. A value takes its attribute default until a user value has been saved.
 */
namespace BelreDor.BLL.Test {
    
    
    /// <summary>
    /// 测试窗口的位置、大小和扫描线、单元格测试的参数（用户设置，FrmTestTool 关闭时保存）。
    /// Defaults match the test tool's own controls and its 默认 button.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class MainSetting : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that its settings can be read and written from more
        /// than one thread.
        /// </summary>
        private static MainSetting defaultInstance = ((MainSetting)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MainSetting())));
        
        /// <summary>
        /// Every caller gets the same instance, so a change made through it is seen by all readers
        /// before it is saved.
        /// </summary>
        public static MainSetting Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// User scope means each user keeps their own value, and the setter is allowed at run time.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int X {
            get {
                // The stored object is unboxed straight to int, so a setting saved with another
                // type throws here instead of falling back to 0.
                return ((int)(this["X"]));
            }
            set {
                this["X"] = value;
            }
        }
        
        /// <summary>
        /// Together with X, the default is the origin, so the window starts at the screen's
        /// top-left corner.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Y {
            get {
                return ((int)(this["Y"]));
            }
            set {
                this["Y"] = value;
            }
        }
        
        /// <summary>
        /// Width and Height default to 256, so the default window is a 256x256 square.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("256")]
        public int Width {
            get {
                return ((int)(this["Width"]));
            }
            set {
                this["Width"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("256")]
        public int Height {
            get {
                return ((int)(this["Height"]));
            }
            set {
                this["Height"] = value;
            }
        }
        
        /// <summary>
        /// The default text "White" is turned into a Color by name when the setting is first read.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color Gird_ForeColor {
            get {
                return ((global::System.Drawing.Color)(this["Gird_ForeColor"]));
            }
            set {
                this["Gird_ForeColor"] = value;
            }
        }
        
        /// <summary>
        /// The key name is Gird_BlackColor, and the default is the named colour Black.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color Gird_BlackColor {
            get {
                return ((global::System.Drawing.Color)(this["Gird_BlackColor"]));
            }
            set {
                this["Gird_BlackColor"] = value;
            }
        }
        
        /// <summary>
        /// This default of 500 is read back unchanged when no user value has been saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int Gird_Speed {
            get {
                return ((int)(this["Gird_Speed"]));
            }
            set {
                this["Gird_Speed"] = value;
            }
        }
        
        /// <summary>
        /// This default of 16 is read back unchanged until it is changed and saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public int Gird_Scale {
            get {
                return ((int)(this["Gird_Scale"]));
            }
            set {
                this["Gird_Scale"] = value;
            }
        }
        
        /// <summary>
        /// This default of 2 is stored as a plain integer.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int Gird_Type {
            get {
                return ((int)(this["Gird_Type"]));
            }
            set {
                this["Gird_Type"] = value;
            }
        }
        
        /// <summary>
        /// Unit colours are kept apart from the line colours, so the two patterns can differ; here
        /// the default is Red.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color Unit_ForeColor {
            get {
                return ((global::System.Drawing.Color)(this["Unit_ForeColor"]));
            }
            set {
                this["Unit_ForeColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color Unit_BlackColor {
            get {
                return ((global::System.Drawing.Color)(this["Unit_BlackColor"]));
            }
            set {
                this["Unit_BlackColor"] = value;
            }
        }
        
        /// <summary>
        /// With eight columns and eight rows of 32x32 units, the default pattern covers 8*32 = 256
        /// pixels each way, matching the default 256x256 window.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int Unit_CNum {
            get {
                return ((int)(this["Unit_CNum"]));
            }
            set {
                this["Unit_CNum"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int Unit_RNum {
            get {
                return ((int)(this["Unit_RNum"]));
            }
            set {
                this["Unit_RNum"] = value;
            }
        }
        
        /// <summary>
        /// Unit_Width and Unit_Height set the size of one unit, not of the whole pattern.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32")]
        public int Unit_Width {
            get {
                return ((int)(this["Unit_Width"]));
            }
            set {
                this["Unit_Width"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32")]
        public int Unit_Height {
            // A new height stays in memory until the settings are saved, so an unsaved value is
            // lost when the process ends.
            get {
                return ((int)(this["Unit_Height"]));
            }
            set {
                this["Unit_Height"] = value;
            }
        }
    }
}
