/*
 * Holds program-wide static state for MainWindow: counters, name lists, ID hashtables, page flags
 * and two dispatcher timers that any window or page can read and write without passing references.
 * Because every member is static, values live as long as the process and survive page switches and
 * new window instances, so code that refills a list must clear it itself. The file also declares
 * int-argument delegate types for UI-thread updates, two percent-text binding converters and a
 * plain holder for account, password and language strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Media3D;

namespace WpfApplication13
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region 定义静态变量
        public static int DYFP_flag = 0; //民族语电源分配返回值
        public static int SXTZ_flag = 0; //摄像投重头
        #region 人脸跟踪的频率
        public static bool M_Timer_Flag = true;

        #endregion
        /// <summary>
        /// Both counts start at zero and are shared by every caller, so they change only when code
        /// assigns them.
        /// </summary>
        public static human_sum M_S = new human_sum { Per_sum = 0, Per_in = 0 }; //议员总数

        //存储对应的姓名
        public static string[,] strList = new string[4, 12];
        #region 静态的人数
        public static human_sum per_biaojue_sum_ = new human_sum { Per_sum = 0, Per_in = 0 }; //全出席
        public static human_sum per_xuanju_sum_ = new human_sum { Per_sum = 0, Per_in = 0 }; //测试
        public static human_sum per_pingyi_sum_ = new human_sum { Per_sum = 0, Per_in = 0 }; //全出席
        public static human_sum per_pingfen_sum_ = new human_sum { Per_sum = 0, Per_in = 0 }; //测试
        #endregion
        #region 静态列表
        public static List<biaojue_> xuanju_name_list = new List<biaojue_>(); //选举的名字，在读取xml时使用
        public static List<biaojue_> pingfen_name_list = new List<biaojue_>(); //选举的名字，在读取xml时使用
        public static List<biaojue_> biaojue_list = new List<biaojue_>(); //表决的名字，在读取xml、切换选举和表决使用使用

        /// <summary>
        /// ObservableCollection raises change events, so a bound ListBox redraws on Add or Remove,
        /// while the List fields above do not notify and need a rebind or refresh; a bound
        /// collection must be changed on the UI thread.
        /// </summary>
        public static ObservableCollection<biaojue_> xuanju_list = new ObservableCollection<biaojue_>();  //选举的名字，点击listbox控件上的控件时使用
        public static List<biaojue_> pingyi_list = new List<biaojue_>();   //人员平仪读取xml时使用
        public static ObservableCollection<biaojue_> pingfen_list = new ObservableCollection<biaojue_>();   //人员平仪读取时使用，点击listbox上的控件时使用
        public static ObservableCollection<biaojue_> xuanju_list_child = new ObservableCollection<biaojue_>(); //在选举查询页面用到的类，为了查询页面的朗读控件数量显示
        public static ObservableCollection<biaojue_> pingfen_list_child = new ObservableCollection<biaojue_>(); //在评议投票页面用到的类，为了查询页面的朗读控件数量显示
        #endregion
        #region 静态列表，是选举 评议查询时用来存放选中人的ID值
        /// <summary>
        /// Non-generic tables with object keys and values; Add with an existing key throws
        /// ArgumentException, while the indexer overwrites it.
        /// </summary>
        public static Hashtable hashtable_xuanju = new Hashtable();
        public static Hashtable hashtable1 = new Hashtable();
        public static Hashtable hashtable2 = new Hashtable();
        public static Hashtable hashtable3 = new Hashtable();
        public static Hashtable hashtable4 = new Hashtable();
        public static Hashtable hashtable = new Hashtable();
        #endregion
        public static bool Tb_4_just_set = false; //模板是否发生变化的标志
        public static ObservableCollection<human> person = new ObservableCollection<human>();  //用来存取议员信息，用于显示姓名和席位信息
        /// <summary>
        /// 切换页面状态标志  T_D_F值为ture 正常顺序
        ///                  值为flase  直接退出
        /// </summary>
        public static bool T_D_F = true;
        public static bool T_A_F = true;
        public static bool T_B_F = true;
        public static bool T_C_F = true;

        public static bool Control_index_MainWindow = true;


        public static ID_Sign ID_sign_1 = new ID_Sign { Id = 0, Id_sc = 0 }; //暂时标志改变过的ID，不需要提交
        public static ObservableCollection<ID_Sign> IDSign = new ObservableCollection<ID_Sign>();

        public static SelectIndex_win2 SI_win2 = new SelectIndex_win2 { Id1 = 0 };      //选择席位的参数，方便窗口之间传递


        /// <summary>
        /// Both timers are built during static initialization, so they bind to the dispatcher of
        /// whichever thread first touches MainWindow, and their Tick handlers run there; neither
        /// ticks until an interval is set and Start is called.
        /// </summary>
        public static System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();
        public static System.Windows.Threading.DispatcherTimer timerss = new System.Windows.Threading.DispatcherTimer();


        //为了解决一个bug
        public static int idTMP = 0;
        #endregion

        #region 定义的委托，因为摄像机需要一个回调函数，该回调函数就需要消息线程更新页面，使用的是这个委托
        public delegate void M_clock(int i);//定义这个委托是为了解决摄像机跟踪准备的
        public delegate void Mhand(int i);//定义这个委托是为了解决摄像机跟踪准备的
        #endregion

        /// <summary>
        /// The signature matches DependencyObject.SetValue, so a control's SetValue can be passed
        /// through this delegate to Dispatcher.Invoke from a worker thread.
        /// </summary>
        private delegate void UpdateProgressBarDelegate(System.Windows.DependencyProperty dp, object value);

        #region 自己定义的一个类，而非结构体
        public class Text_01toPercentConverter : System.Windows.Data.IValueConverter
        {
            #region IValueConverter 成员

            //绑定的数据传进来之前调用
            public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // The value must be a boxed double; a boxed int throws InvalidCastException and
                // null throws NullReferenceException.
                double vlu = (double)value;
                // Math.Round rounds halves to even by default, so 42.5 gives "42%", 43.5 gives
                // "44%" and 87.6 gives "88%".
                vlu = Math.Round(vlu, 0);
                return vlu + "%"; //一定是已知数据是什么类进的本例是double类//左对齐
            }

            public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // Because this throws, bindings using the converter must be OneWay or OneTime.
                throw new NotSupportedException(); //反向调用本例不调用所以不实现
            }
            #endregion
        }
        /// <summary>
        /// Same logic as Text_01toPercentConverter, kept as a separate type so each binding can name
        /// its own converter.
        /// </summary>
        public class Text_02toPercentConverter : System.Windows.Data.IValueConverter
        {
            #region IValueConverter 成员

            //绑定的数据传进来之前调用
            public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                double vlu = (double)value;
                vlu = Math.Round(vlu, 0);
                return vlu + "%"; //一定是已知数据是什么类进的本例是double类//左对齐
            }

            public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotSupportedException(); //反向调用本例不调用所以不实现
            }
            #endregion
        }
        #endregion
    }

    #region 访问数据库的结构体！！
    /// <summary>
    /// A plain data holder whose four strings stay null until set; the properties only wrap the
    /// backing fields, with no checks.
    /// </summary>
    public class PassWord_class
    {
        private string zhangHu;//存放账户
        private string passWord;//存放正确的密码
        private string passWord_f_t;//存放错误的密码
        private string language_flag_xml;//存放语言的格式
        public string ZhangHu { get => zhangHu; set => zhangHu = value; }
        public string PassWord { get => passWord; set => passWord = value; }
        public string PassWord_f_t { get => passWord_f_t; set => passWord_f_t = value; }
        public string Language_flag_xml { get => language_flag_xml; set => language_flag_xml = value; }
    }
    #endregion


}
