using JESAC__;
using System.CodeDom.Compiler;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows;
using System.Windows.Annotations;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents.Serialization;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Resources;
using System.Windows.Threading;
using System.Xml.XPath;
using System.Windows.Automation.Text;
using Microsoft.Expression.Shapes;
using System.Xml.Serialization;
using System.Printing;
using System.Windows.Xps;

namespace WpfApplication13
{
	public partial class MainWindow : Window, IComponentConnector, IStyleConnector
	{
		/// <summary>
		/// Signature for MhandEvent handlers. MyEventArg carries the payload, so every subscriber
		/// receives the same argument type as M_clock handlers.
		/// </summary>
		public delegate void Mhand(object sender, MyEventArg e);

		/// <summary>
		/// Same shape as Mhand, but a separate delegate type. A handler for one event cannot be
		/// attached to the other without a conversion.
		/// </summary>
		public delegate void M_clock(object sender, MyEventArg e);

		/// <summary>
		/// Static, so one instance is shared by every MainWindow. It is created once, when the type
		/// is initialized, not per window.
		/// </summary>
		public static version Ver = new version();

		/// <summary>
		/// Null until assigned. Code that reads it before the election timing is set must handle
		/// null.
		/// </summary>
		public string xuanju_time;

		/// <summary>
		/// Null until assigned, as with xuanju_time.
		/// </summary>
		public string pingfen_time;

		/// <summary>
		/// Static and shared across all windows. It starts at zero, so zero is what a reader sees
		/// before any assignment.
		/// </summary>
		public static int Flag_M_Vol;

		/// <summary>
		/// Static and zero until set. A change made through one window is seen by every other
		/// window.
		/// </summary>
		public static int M_clock_int;

		/// <summary>
		/// This field's name matches the base type Window. Inside this class, an expression such as
		/// Window.X binds to this field, not to the System.Windows.Window type. Type positions such
		/// as casts or declarations still resolve to the type. Renaming either side changes what
		/// those expressions refer to.
		/// </summary>
		internal MainWindow Window;

		/// <summary>
		/// This and the internal element fields below are assigned by the IComponentConnector
		/// connection when the markup is loaded. They stay null until then, so reading them before
		/// that point fails.
		/// </summary>
		internal Border B_1;

		internal Grid G_1;

		internal ScrollViewer S_V_1;

		internal Button T_D;

		internal RadioButton T_A_1;

		internal RadioButton T_A_2;

		internal RadioButton T_A_3;

		internal RadioButton T_A_4;

		internal Button T_A;

		internal RadioButton T_0_1;

		internal RadioButton T_0_2;

		internal Button T_B;

		internal RadioButton T_B_5;

		internal RadioButton T_B_1;

		internal RadioButton T_B_2;

		internal RadioButton T_B_3;

		internal RadioButton T_B_4;

		internal Button T_C;

		internal RadioButton T_C_1;

		internal RadioButton T_C_2;

		internal RadioButton T_C_3;

		internal RadioButton T_C_4;

		internal Button T_Exit;

		internal RadioButton F_W_1;

		internal RadioButton F_W_2;

		internal TabControl Tab_C_1;

		internal Button xian_jin_xian_chu;

		internal Button zi_you_tao_lun;

		internal Button zhu_xi_zhuan_yong;

		internal Button ya_dao_lun_ti;

		internal Slider Slider_1;

		internal Slider Slider_2;

		internal RadioButton radioButton1;

		internal RadioButton radioButton2;

		internal TabControl Tab_ren_shu;

		internal TabItem tabItem1;

		internal Button Per_2;

		internal Button Per_1;

		internal Button Per_3;

		internal Button Per_4;

		internal Button Per_5;

		internal Button Per_6;

		internal Button xian_zhi_fa_yan;

		internal Button hou_jin_xian_chu;

		internal Button shen_qing_fa_yan;

		internal ComboBox CB_dian_hua;

		internal Button Bt_dian_hua;

		internal TabControl tabControl5;

		internal TabItem TabItem1;

		internal Button DY_qiu_ji_hao;

		internal ComboBox CB_qiu_ji_hao_Copy;

		internal Button Bt_FuWeiDanYuan;

		internal ComboBox cb_yu_she_dian_Copy;

		internal Button Bt_FenPei;

		internal ProgressBar Pro_Re_DanYuan;

		internal Button button7;

		internal TabItem tabItem2;

		internal Button bt_qiu_ji_hao;

		internal ComboBox CB_qiu_ji_hao;

		internal Button bt_yu_she_dian;

		internal ComboBox cb_yu_she_dian;

		internal Button Bt_FuWeiQiuJi;

		internal Button bt_qiu_ji_xie_yi;

		internal ComboBox CB_qiu_ji_xie_yi;

		internal ProgressBar Pro_QIUJI;

		internal Button Bt_Up;

		internal Button Bt_Clear;

		internal Button Bt_Save;

		internal Button Bt_Right;

		internal Button Bt_Left;

		internal Button Bt_Down;

		internal Button Bt_far;

		internal Button Bt_Near;

		internal Button bt_zi_ti_da_xiao;

		internal ComboBox cb_zi_ti_da_xiao;

		internal Button bt_zi_ti_yan_se;

		internal ComboBox Cb_zi_ti_yan_se;

		internal Button bt_bei_jing_xuan_ze;

		internal RadioButton T_4_1;

		internal RadioButton T_4_2;

		internal TextBox textBox_renmeren;

		internal TextBlock textBlock1;

		internal Button button1;

		internal Button button6;

		internal RadioButton radioButton3;

		internal RadioButton radioButton4;

		internal Button M_T_5_B_FS;

		internal ComboBox CB_m1;

		internal ComboBox CB_s1;

		internal Button M_C1_8_Bt1_Copy2;

		internal Button guanbi_renmeren_1;

		internal RadioButton first_1;

		internal RadioButton last_1;

		internal TabControl tabControl1;

		internal TextBlock textBlock;

		internal TextBlock textBlock7;

		internal TextBlock textBlock71;

		internal TextBlock textBlock8;

		internal TextBlock tB_anjian_xuanze;

		internal TextBlock tb_A_0;

		internal TextBlock tb_A_1;

		internal TextBlock textBlock9;

		internal TextBlock textBlock10;

		internal Grid grid_biaojue_jieguo;

		internal TextBlock Tb_ying_dao_renshu;

		internal TextBlock Tb_shi_dao_renshu;

		internal TextBox tb_zan_cheng;

		internal TextBox tb_fan_dui;

		internal TextBox tb_qi_quan;

		internal TextBox tb_yi_an;

		internal TextBox tb_wei_an;

		internal TextBox txt_bj;

		internal Button M_T_5_B_FS1;

		internal ComboBox CB_m2;

		internal ComboBox CB_s2;

		internal Button M_C1_8_Bt1_Copy1;

		internal Button guanbi_renmeren_2;

		internal RadioButton first_2;

		internal RadioButton last_2;

		internal TabControl tabControl2;

		internal TextBlock textBlock2;

		internal TextBlock textBlock11;

		internal TextBlock textBlock12;

		internal TextBlock textBlock6;

		internal TextBlock Tb_b_0;

		internal TextBlock Tb_B_1;

		internal TextBlock textBlock13;

		internal TextBlock textBlock14;

		internal DataGrid Datagrid_xuan_ju_1;

		internal TextBlock txt_idnum2;

		internal TextBlock txt_idnum1;

		internal TextBox txt_xj;

		internal Button M_T_5_B_FS2;

		internal ComboBox CB_m3;

		internal ComboBox CB_s3;

		internal Button M_C1_8_Bt1_Copy;

		internal Button guanbi_renmeren_3;

		internal RadioButton first_3;

		internal RadioButton last_3;

		internal TabControl tabControl3;

		internal TextBlock textBlock3;

		internal TextBlock textBlock15;

		internal TextBlock textBlock16;

		internal TextBlock textBlock5;

		internal TextBlock TB_C_0;

		internal TextBlock Tb_C_1;

		internal TextBlock textBlock17;

		internal TextBlock textBlock18;

		internal TextBlock txt_str1;

		internal TextBlock txt_str2;

		internal TextBlock txt_str3;

		internal TextBox Tb_manyi;

		internal TextBox Tb_jibenmanyi;

		internal TextBox Tb_bumanyi;

		internal TextBox TB_pingyi_yian;

		internal TextBox Tb_pingyi_weian;

		internal TextBox txt_py;

		internal Button M_T_5_B_FS3;

		internal ComboBox CB_m4;

		internal ComboBox CB_s4;

		internal Button M_C1_8_Bt1;

		internal Button guanbi_renmeren_4;

		internal RadioButton first_4;

		internal RadioButton last_4;

		internal TabControl tabControl4;

		internal TextBlock textBlock4;

		internal TextBlock textBlock19;

		internal TextBlock textBlock20;

		internal TextBlock Tb_D_0;

		internal TextBlock Tb_D_1;

		internal TextBlock textBlock21;

		internal TextBlock textBlock22;

		internal DataGrid dataGrid_pingfen;

		internal TextBlock txt_pjun;

		internal TextBlock txt_zfen;

		internal TextBox txt_pf;

		/// <summary>
		/// This field and dataGrid_pingfen_jieguo_Copy are distinct controls. Filling one leaves
		/// the other untouched.
		/// </summary>
		internal DataGrid dataGrid_biaojue_jieguo;

		internal Button Bt_biaojue_shanchu;

		internal Button bt_biaojue_save;

		internal Button button2;

		internal DataGrid dataGrid6;

		internal DataGrid dataGrid7;

		internal Button Bt_toupiao_shanchu;

		internal Button bt_xuanju_save;

		internal Button button3;

		internal DataGrid dataGrid_pingyi_jieguo;

		internal Button bt_pingyi_save;

		internal Button button4;

		internal DataGrid dataGrid_pingfen_jieguo;

		internal Button Bt_pingfen_shanchu;

		internal Button bt_pingfen_save;

		internal DataGrid dataGrid_pingfen_jieguo_Copy;

		internal Button button5;

		internal Button M_C_13_B1;

		internal Button bt_bu_qian_dao;

		internal DataGrid dataGrid_sign;

		internal Button Bt_ren_yuan_shanchu;

		internal Button Bt_person_save;

		internal Button per_add;

		internal DataGrid dataGrid_person;

		internal TextBlock TextBlock_per_sum;

		internal Button bt_xu_hao_fen_pei;

		internal Button bt_fu_wei_xu_hao;

		internal ProgressBar Pro_FuWeiDanYuan;

		internal TextBox TextBox_ol;

		internal PasswordBox passWord_new;

		internal PasswordBox PassWord_ok;

		internal TextBox Name_new;

		internal TextBlock Tb_1;

		internal TextBlock Tb_2;

		internal TextBlock Tb_3;

		internal TextBlock Tb_4;

		internal DataGrid dataGrid8;

		internal DataGrid data_F_W;

		internal Button m_bt;

		internal Button x_bt;

		internal Image image1;

		internal TextBlock textBlock23;

		/// <summary>
		/// Starts false, as every bool field does.
		/// </summary>
		private bool _contentLoaded;

		/// <summary>
		/// Null while no handler is attached. Raising it needs a null check, or a copy to a local
		/// first, or the call throws NullReferenceException. Copying to a local also avoids a race
		/// if the last handler is removed between the check and the call.
		/// </summary>
		public event Mhand MhandEvent;

		/// <summary>
		/// Same rule as MhandEvent: null with no subscribers, so check before invoking.
		/// </summary>
		public event M_clock M_clockEvent;
	}
}
