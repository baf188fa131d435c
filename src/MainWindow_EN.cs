/*
 * Declares part of the English main window: two text fields with defaults, static integers shared
 * by every instance, and one static and one per-window event, with missing-XML-doc warning 1591
 * silenced.
 */
#pragma warning disable 1591

namespace WpfApplication13 {
    
    
    /// <summary>
    /// MainWindow_EN
    /// </summary>
    public partial class MainWindow_EN : System.Windows.Window, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        
        #region 字段

        public string xuanju_time = "三十秒";
        public string pingfen_time = "三十秒";
        public static int Flag_M_Vol;
        /// <summary>
        /// Static, so every window instance reads and writes one shared value, starting at 0.
        /// </summary>
        public static int M_clock_int = 0;

        #endregion
        #region   事件
        /// <summary>
        /// Static, so handlers are attached to the class rather than to a single window.
        /// </summary>
        public static event Mhand MhandEvent;
        public event M_clock M_clockEvent;
        #endregion
    }
}

#pragma warning restore 1591
