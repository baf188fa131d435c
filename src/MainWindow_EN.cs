#pragma warning disable 1591

namespace WpfApplication13 {
    
    
    /// <summary>
    /// MainWindow_EN
    /// </summary>
    public partial class MainWindow_EN : System.Windows.Window, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        
        #region 字段

        /// <summary>
        /// Held as display text rather than as a number of seconds, so code that compares or
        /// converts this value must match this exact string.
        /// </summary>
        public string xuanju_time = "三十秒";
        /// <summary>
        /// Same text form and default as xuanju_time. The two fields are independent, so changing
        /// one does not change the other.
        /// </summary>
        public string pingfen_time = "三十秒";
        /// <summary>
        /// Static, so one value is shared by every MainWindow_EN instance and survives closing and
        /// reopening the window. It starts at 0 until something assigns it.
        /// </summary>
        public static int Flag_M_Vol;
        /// <summary>
        /// Static and shared like Flag_M_Vol. The explicit 0 matches the default an int field gets
        /// anyway.
        /// </summary>
        public static int M_clock_int = 0;

        #endregion
        #region   事件
        /// <summary>
        /// A static event keeps every subscribed handler, and the object behind it, reachable for
        /// the life of the process unless it unsubscribes. The event is null while nobody is
        /// subscribed, so raising it needs a null check.
        /// </summary>
        public static event Mhand MhandEvent;
        /// <summary>
        /// An instance event, so handlers are tied to this window object. It is null until the
        /// first subscription.
        /// </summary>
        public event M_clock M_clockEvent;
        #endregion
        
        /// <summary>
        /// The element fields from here down are filled in when the markup is connected to this
        /// class. Each is null until InitializeComponent has run, so constructor code must not
        /// touch them before that call.
        /// </summary>
        internal MainWindow_EN Window;
        
        /// <summary>
        /// Each field name must match the x:Name of an element in the markup. Renaming a field
        /// without renaming the element, or the reverse, breaks the connection.
        /// </summary>
        internal System.Windows.Controls.Border B_1;
        
        internal System.Windows.Controls.Grid G_1;
        
        internal System.Windows.Controls.ScrollViewer S_V_1;
        
        internal System.Windows.Controls.Button T_D;
        
        /// <summary>
        /// T_A_1 to T_A_4 are separate RadioButton fields. Whether they exclude one another depends
        /// on their GroupName or parent panel in the markup, not on anything declared here.
        /// </summary>
        internal System.Windows.Controls.RadioButton T_A_1;
        
        internal System.Windows.Controls.RadioButton T_A_2;
        
        internal System.Windows.Controls.RadioButton T_A_3;
        
        internal System.Windows.Controls.RadioButton T_A_4;
        
        internal System.Windows.Controls.Button T_A;
        
        internal System.Windows.Controls.RadioButton T_0_1;
        
        internal System.Windows.Controls.RadioButton T_0_2;
        
        internal System.Windows.Controls.Button T_B;
        
        internal System.Windows.Controls.RadioButton T_B_5;
        
        internal System.Windows.Controls.RadioButton T_B_1;
        
        internal System.Windows.Controls.RadioButton T_B_2;
        
        internal System.Windows.Controls.RadioButton T_B_3;
        
        internal System.Windows.Controls.RadioButton T_B_4;
        
        internal System.Windows.Controls.Button T_C;
        
        internal System.Windows.Controls.RadioButton T_C_1;
        
        internal System.Windows.Controls.RadioButton T_C_2;
        
        internal System.Windows.Controls.RadioButton T_C_3;
        
        internal System.Windows.Controls.RadioButton T_C_4;
        
        internal System.Windows.Controls.Button T_Exit;
        
        internal System.Windows.Controls.RadioButton F_W_1;
        
        internal System.Windows.Controls.RadioButton F_W_2;
        
        internal System.Windows.Controls.TabControl Tab_C_1;
        
        /// <summary>
        /// The speaking-mode buttons are plain Buttons, not RadioButtons, so which mode is active
        /// has to be tracked by the code handling their clicks.
        /// </summary>
        internal System.Windows.Controls.Button xian_jin_xian_chu;
        
        internal System.Windows.Controls.Button zi_you_tao_lun;
        
        internal System.Windows.Controls.Button zhu_xi_zhuan_yong;
        
        internal System.Windows.Controls.Button ya_dao_lun_ti;
        
        internal System.Windows.Controls.Slider Slider_1;
        
        internal System.Windows.Controls.Slider Slider_2;
        
        internal System.Windows.Controls.RadioButton radioButton1;
        
        internal System.Windows.Controls.RadioButton radioButton2;
        
        internal System.Windows.Controls.TabControl Tab_ren_shu;
        
        internal System.Windows.Controls.TabItem tabItem1;
        
        internal System.Windows.Controls.Button Per_2;
        
        internal System.Windows.Controls.Button Per_1;
        
        internal System.Windows.Controls.Button Per_3;
        
        internal System.Windows.Controls.Button Per_4;
        
        internal System.Windows.Controls.Button Per_5;
        
        internal System.Windows.Controls.Button Per_6;
        
        internal System.Windows.Controls.Button xian_zhi_fa_yan;
        
        internal System.Windows.Controls.Button hou_jin_xian_chu;
        
        internal System.Windows.Controls.Button shen_qing_fa_yan;
        
        internal System.Windows.Controls.ComboBox CB_dian_hua;
        
        internal System.Windows.Controls.Button Bt_dian_hua;
        
        internal System.Windows.Controls.TabControl tabControl5;
        
        internal System.Windows.Controls.TabItem TabItem1;
        
        internal System.Windows.Controls.Button DY_qiu_ji_hao;
        
        internal System.Windows.Controls.ComboBox CB_qiu_ji_hao_Copy;
        
        internal System.Windows.Controls.Button Bt_FuWeiDanYuan;
        
        internal System.Windows.Controls.ComboBox cb_yu_she_dian_Copy;
        
        internal System.Windows.Controls.Button Bt_FenPei;
        
        /// <summary>
        /// Pro_Re_DanYuan, Pro_QIUJI and Pro_FuWeiDanYuan are three separate progress bars, so
        /// updating one leaves the other two unchanged.
        /// </summary>
        internal System.Windows.Controls.ProgressBar Pro_Re_DanYuan;
        
        internal System.Windows.Controls.Button button7;
        
        internal System.Windows.Controls.TabItem tabItem2;
        
        internal System.Windows.Controls.Button bt_qiu_ji_hao;
        
        internal System.Windows.Controls.ComboBox CB_qiu_ji_hao;
        
        internal System.Windows.Controls.Button bt_yu_she_dian;
        
        internal System.Windows.Controls.ComboBox cb_yu_she_dian;
        
        internal System.Windows.Controls.Button Bt_Up;
        
        internal System.Windows.Controls.Button Bt_Clear;
        
        internal System.Windows.Controls.Button Bt_Save;
        
        internal System.Windows.Controls.Button Bt_Right;
        
        internal System.Windows.Controls.Button Bt_Left;
        
        internal System.Windows.Controls.Button Bt_Down;
        
        internal System.Windows.Controls.Button Bt_far;
        
        internal System.Windows.Controls.Button Bt_Near;
        
        internal System.Windows.Controls.Button Bt_FuWeiQiuJi;
        
        internal System.Windows.Controls.Button bt_qiu_ji_xie_yi;
        
        internal System.Windows.Controls.ComboBox CB_qiu_ji_xie_yi;
        
        internal System.Windows.Controls.ProgressBar Pro_QIUJI;
        
        internal System.Windows.Controls.Button bt_zi_ti_da_xiao;
        
        internal System.Windows.Controls.ComboBox cb_zi_ti_da_xiao;
        
        internal System.Windows.Controls.Button bt_zi_ti_yan_se;
        
        internal System.Windows.Controls.ComboBox Cb_zi_ti_yan_se;
        
        internal System.Windows.Controls.Button bt_bei_jing_xuan_ze;
        
        internal System.Windows.Controls.RadioButton T_4_1;
        
        internal System.Windows.Controls.RadioButton T_4_2;
        
        internal System.Windows.Controls.TextBox textBox_renmeren;
        
        internal System.Windows.Controls.RadioButton radioButton3;
        
        internal System.Windows.Controls.RadioButton radioButton4;
        
        internal System.Windows.Controls.TextBlock textBlock1;
        
        internal System.Windows.Controls.Button button1;
        
        internal System.Windows.Controls.Button button6;
        
        /// <summary>
        /// The four display blocks (suffixes FS to FS3, CB_m1 to CB_m4, CB_s1 to CB_s4,
        /// guanbi_renmeren_1 to guanbi_renmeren_4, first_1 to first_4, last_1 to last_4) follow the
        /// same pattern. A change to one block usually has to be repeated in the other three.
        /// </summary>
        internal System.Windows.Controls.Button M_T_5_B_FS;
        
        internal System.Windows.Controls.ComboBox CB_m1;
        
        internal System.Windows.Controls.ComboBox CB_s1;
        
        internal System.Windows.Controls.Button M_C1_8_Bt1_Copy2;
        
        internal System.Windows.Controls.Button guanbi_renmeren_1;
        
        internal System.Windows.Controls.RadioButton first_1;
        
        internal System.Windows.Controls.RadioButton last_1;
        
        internal System.Windows.Controls.TabControl tabControl1;
        
        internal System.Windows.Controls.TextBlock textBlock;
        
        internal System.Windows.Controls.TextBlock textBlock7;
        
        internal System.Windows.Controls.TextBlock textBlock8;
        
        internal System.Windows.Controls.TextBlock tB_anjian_xuanze;
        
        internal System.Windows.Controls.TextBlock tb_A_0;
        
        internal System.Windows.Controls.TextBlock tb_A_1;
        
        internal System.Windows.Controls.TextBlock textBlock9;
        
        internal System.Windows.Controls.TextBlock textBlock10;
        
        internal System.Windows.Controls.Grid grid_biaojue_jieguo;
        
        internal System.Windows.Controls.TextBlock Tb_ying_dao_renshu;
        
        internal System.Windows.Controls.TextBlock Tb_shi_dao_renshu;
        
        /// <summary>
        /// The vote counts are TextBoxes, so their contents are text that can be edited. Any
        /// arithmetic on them needs parsing that copes with empty or non-numeric input.
        /// </summary>
        internal System.Windows.Controls.TextBox tb_zan_cheng;
        
        internal System.Windows.Controls.TextBox tb_fan_dui;
        
        internal System.Windows.Controls.TextBox tb_qi_quan;
        
        internal System.Windows.Controls.TextBox tb_yi_an;
        
        internal System.Windows.Controls.TextBox tb_wei_an;
        
        internal System.Windows.Controls.TextBox txt_bj;
        
        internal System.Windows.Controls.Button M_T_5_B_FS1;
        
        internal System.Windows.Controls.ComboBox CB_m2;
        
        internal System.Windows.Controls.ComboBox CB_s2;
        
        internal System.Windows.Controls.Button M_C1_8_Bt1_Copy1;
        
        internal System.Windows.Controls.Button guanbi_renmeren_2;
        
        internal System.Windows.Controls.RadioButton first_2;
        
        internal System.Windows.Controls.RadioButton last_2;
        
        internal System.Windows.Controls.TabControl tabControl2;
        
        internal System.Windows.Controls.TextBlock textBlock2;
        
        internal System.Windows.Controls.TextBlock textBlock11;
        
        internal System.Windows.Controls.TextBlock textBlock12;
        
        internal System.Windows.Controls.TextBlock textBlock6;
        
        internal System.Windows.Controls.TextBlock Tb_b_0;
        
        internal System.Windows.Controls.TextBlock Tb_B_1;
        
        internal System.Windows.Controls.TextBlock textBlock13;
        
        internal System.Windows.Controls.TextBlock textBlock14;
        
        internal System.Windows.Controls.DataGrid Datagrid_xuan_ju_1;
        
        internal System.Windows.Controls.TextBlock txt_idnum2;
        
        internal System.Windows.Controls.TextBlock txt_idnum1;
        
        internal System.Windows.Controls.TextBox txt_xj;
        
        internal System.Windows.Controls.Button M_T_5_B_FS2;
        
        internal System.Windows.Controls.ComboBox CB_m3;
        
        internal System.Windows.Controls.ComboBox CB_s3;
        
        internal System.Windows.Controls.Button M_C1_8_Bt1_Copy;
        
        internal System.Windows.Controls.Button guanbi_renmeren_3;
        
        internal System.Windows.Controls.RadioButton first_3;
        
        internal System.Windows.Controls.RadioButton last_3;
        
        internal System.Windows.Controls.TabControl tabControl3;
        
        internal System.Windows.Controls.TextBlock textBlock3;
        
        internal System.Windows.Controls.TextBlock textBlock15;
        
        internal System.Windows.Controls.TextBlock textBlock16;
        
        internal System.Windows.Controls.TextBlock textBlock5;
        
        internal System.Windows.Controls.TextBlock TB_C_0;
        
        internal System.Windows.Controls.TextBlock Tb_C_1;
        
        internal System.Windows.Controls.TextBlock textBlock17;
        
        internal System.Windows.Controls.TextBlock textBlock18;
        
        internal System.Windows.Controls.TextBlock txt_str1;
        
        internal System.Windows.Controls.TextBlock txt_str2;
        
        internal System.Windows.Controls.TextBlock txt_str3;
        
        /// <summary>
        /// The evaluation counts are TextBoxes as well, and need the same parsing care as the vote
        /// counts.
        /// </summary>
        internal System.Windows.Controls.TextBox Tb_bumanyi;
        
        internal System.Windows.Controls.TextBox Tb_manyi;
        
        internal System.Windows.Controls.TextBox Tb_jibenmanyi;
        
        internal System.Windows.Controls.TextBox TB_pingyi_yian;
        
        internal System.Windows.Controls.TextBox Tb_pingyi_weian;
        
        internal System.Windows.Controls.TextBox txt_py;
        
        internal System.Windows.Controls.Button M_T_5_B_FS3;
        
        internal System.Windows.Controls.ComboBox CB_m4;
        
        internal System.Windows.Controls.ComboBox CB_s4;
        
        internal System.Windows.Controls.Button M_C1_8_Bt1;
        
        internal System.Windows.Controls.Button guanbi_renmeren_4;
        
        internal System.Windows.Controls.RadioButton first_4;
        
        internal System.Windows.Controls.RadioButton last_4;
        
        internal System.Windows.Controls.TabControl tabControl4;
        
        internal System.Windows.Controls.TextBlock textBlock4;
        
        internal System.Windows.Controls.TextBlock textBlock19;
        
        internal System.Windows.Controls.TextBlock textBlock20;
        
        internal System.Windows.Controls.TextBlock Tb_D_0;
        
        internal System.Windows.Controls.TextBlock Tb_D_1;
        
        internal System.Windows.Controls.TextBlock textBlock21;
        
        internal System.Windows.Controls.TextBlock textBlock22;
        
        internal System.Windows.Controls.DataGrid dataGrid_pingfen;
        
        internal System.Windows.Controls.TextBlock txt_pjun;
        
        internal System.Windows.Controls.TextBlock txt_zfen;
        
        internal System.Windows.Controls.TextBox txt_pf;
        
        internal System.Windows.Controls.DataGrid dataGrid_biaojue_jieguo;
        
        internal System.Windows.Controls.Button Bt_biaojue_shanchu;
        
        internal System.Windows.Controls.Button button2;
        
        internal System.Windows.Controls.DataGrid dataGrid6;
        
        internal System.Windows.Controls.DataGrid dataGrid7;
        
        internal System.Windows.Controls.Button Bt_toupiao_shanchu;
        
        internal System.Windows.Controls.Button bt_xuanju_save;
        
        internal System.Windows.Controls.Button button3;
        
        internal System.Windows.Controls.DataGrid dataGrid_pingyi_jieguo;
        
        internal System.Windows.Controls.Button button4;
        
        internal System.Windows.Controls.DataGrid dataGrid_pingfen_jieguo;
        
        internal System.Windows.Controls.Button Bt_pingfen_shanchu;
        
        internal System.Windows.Controls.Button bt_pingfen_save;
        
        internal System.Windows.Controls.DataGrid dataGrid_pingfen_jieguo_Copy;
        
        internal System.Windows.Controls.Button button5;
        
        internal System.Windows.Controls.Button M_C_13_B1;
        
        internal System.Windows.Controls.Button bt_bu_qian_dao;
        
        internal System.Windows.Controls.DataGrid dataGrid_sign;
        
        internal System.Windows.Controls.Button Bt_ren_yuan_shanchu;
        
        internal System.Windows.Controls.Button Bt_person_save;
        
        internal System.Windows.Controls.Button per_add;
        
        internal System.Windows.Controls.DataGrid dataGrid_person;
        
        internal System.Windows.Controls.TextBlock TextBlock_per_sum;
        
        internal System.Windows.Controls.Button bt_xu_hao_fen_pei;
        
        internal System.Windows.Controls.Button bt_fu_wei_xu_hao;
        
        internal System.Windows.Controls.ProgressBar Pro_FuWeiDanYuan;
        
        internal System.Windows.Controls.TextBox TextBox_ol;
        
        /// <summary>
        /// PasswordBox does not expose its text through a bindable property, so the new password
        /// and its confirmation have to be read in code and compared there.
        /// </summary>
        internal System.Windows.Controls.PasswordBox passWord_new;
        
        internal System.Windows.Controls.PasswordBox PassWord_ok;
        
        internal System.Windows.Controls.TextBox Name_new;
        
        internal System.Windows.Controls.TextBlock Tb_1;
        
        internal System.Windows.Controls.TextBlock Tb_2;
        
        internal System.Windows.Controls.TextBlock Tb_3;
        
        internal System.Windows.Controls.TextBlock Tb_4;
        
        internal System.Windows.Controls.DataGrid dataGrid8;
        
        internal System.Windows.Controls.DataGrid data_F_W;
        
        internal System.Windows.Controls.Button m_bt;
        
        internal System.Windows.Controls.Button x_bt;
        
        internal System.Windows.Controls.Image image1;
        
        internal System.Windows.Controls.TextBlock textBlock23;
        
        /// <summary>
        /// Set by InitializeComponent so that a second call returns early instead of loading the
        /// markup again.
        /// </summary>
        private bool _contentLoaded;
    }
}

#pragma warning restore 1591
