/*
 * Holds shared state and helpers for MainWindow_EN: two delegate types that take an int, two
 * identical converters that turn a double into a rounded percentage string, and many static
 * fields. Because the fields are static, their lists, hash tables, timers and flags are shared by
 * every instance of the window and by any code that reaches them through the class. Preface<T> is
 * a separate IComparer<T> that orders objects by a public instance property named at construction
 * and read by reflection, either ascending or reversed.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Globalization;
using WpfApplication13.BindMode;
using System.Collections.ObjectModel;
using System.Windows.Markup;
using System.Collections;
using System.Data.SqlClient;


namespace WpfApplication13
{
    public partial class MainWindow_EN : Window
    {
        //定义安保监测委托函数
        public delegate void M_clock(int i);
        //定义表盘指针委托函数
        public delegate void Mhand(int i);

        //形成和表盘颜色相关数字格式图形所需控件
        public class Text_01toPercentConverter : IValueConverter
        {
            /// <summary>
            /// Expects a boxed double; an int, null or any other boxed type makes the cast throw.
            /// Math.Round to zero places uses banker's rounding, so 42.6 gives "43%", 2.5 gives
            /// "2%" and 3.5 gives "4%". ToString uses the current thread culture, not the culture
            /// argument.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                double Fundamental;
                Fundamental = (double)value;
                Fundamental = Math.Round(Fundamental, 0);
                return Fundamental.ToString() + "%";
            }
            /// <summary>
            /// Throws, so these converters work only in one-way bindings.
            /// </summary>
            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
        };

        //形成和表盘颜色相关数字格式图形所需控件
        public class Text_02toPercentConverter : IValueConverter
        {
            /// <summary>
            /// Same output as Text_01toPercentConverter; keep the two in step if the format changes.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                double Fundamental;
                Fundamental = (double)value;
                Fundamental = Math.Round(Fundamental, 0);
                return Fundamental.ToString() + "%";
            }
            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
        };

        /// <summary>
        /// Its parameters match DependencyObject.SetValue(DependencyProperty, object).
        /// </summary>
        private delegate void UpdateProgressBarDelegate(DependencyProperty dp, Object value);

        //定义全局变量
        public static int DYFP_flag = 0;

        public static int SXTZ_flag = 0;

        public static bool M_Timer_Flag = true;

        public static human_sum M_S = new human_sum { Per_sum = 0, Per_in = 0 };
        //定义一个二维数组 存放路径信息 和名称信息
        public static string[,] strList = new string[4, 12];
        //绑定无数据的人员列表
        public static human_sum per_biaojue_sum_ = new human_sum { Per_sum = 0, Per_in = 0 };
        //调能 绑定
        public static human_sum per_xuanju_sum_ = new human_sum { Per_sum = 0, Per_in = 0 };
        //平议 绑定
        public static human_sum per_pingyi_sum_ = new human_sum { Per_sum = 0, Per_in = 0 };
        //评分 绑定
        public static human_sum per_pingfen_sum_ = new human_sum { Per_sum = 0, Per_in = 0 };
        //无数据时 标签信息
        public static List<biaojue_> xuanju_name_list = new List<biaojue_>();
        public static List<biaojue_> pingfen_name_list = new List<biaojue_>();

        public static List<biaojue_> biaojue_list = new List<biaojue_>();
        //无数据时 数据信息
        public static ObservableCollection<biaojue_> xuanju_list = new ObservableCollection<biaojue_> { };
        //无数据时 数据信息
        public static List<biaojue_> pingyi_list = new List<biaojue_>();
        //无数据时 数据信息
        public static ObservableCollection<biaojue_> pingfen_list = new ObservableCollection<biaojue_> { };
        public static ObservableCollection<biaojue_> xuanju_list_child = new ObservableCollection<biaojue_> { };
        public static ObservableCollection<biaojue_> pingfen_list_child = new ObservableCollection<biaojue_> { };
        public static Hashtable hashtable_xuanju = new Hashtable();

        public static Hashtable hashtable1 = new Hashtable();
        public static Hashtable hashtable2 = new Hashtable();
        public static Hashtable hashtable3 = new Hashtable();
        public static Hashtable hashtable4 = new Hashtable();
        public static Hashtable hashtable = new Hashtable();
        public static bool Tb_4_just_set = false;
        //人员管理列表
        public static ObservableCollection<human> person = new ObservableCollection<human> { };

        //声明全局定时器
        public static DispatcherTimer timer = new DispatcherTimer();

        /// <summary>
        /// Like timer above, a DispatcherTimer built with no arguments binds to the dispatcher of
        /// the thread that first triggers this class's static initialization, so that first use
        /// needs to happen on the UI thread.
        /// </summary>
        public static DispatcherTimer timerss = new DispatcherTimer();

        public static bool T_D_F = true;
        public static bool T_A_F = true;
        public static bool T_B_F = true;
        public static bool T_C_F = true;
        //监控标志用于 是否重新计算
        public static bool Control_index_MainWindow =true;

        //用于个性化选择
        public static ID_Sign ID_sign_1 = new ID_Sign { Id = 0, Id_sc = 0 };
        public static ObservableCollection<ID_Sign> IDSign = new ObservableCollection<ID_Sign> { };

        //全局变量：通知增加窗口
        public static SelectIndex_win2 SI_win2 = new SelectIndex_win2 { Id1 = 0 };
    }

    public class Preface<T> : IComparer<T>
    {
        private PrefaceInfo info;
        private Type type = null;
        /// <summary>
        /// Only a non-ASC direction is written; for ASC, info keeps the direction value it already
        /// held.
        /// </summary>
        public Preface(Type type, string name, PrefaceInfo.Direction direction)
        {
            this.type = type;
            this.info.name = name;
            if (direction != PrefaceInfo.Direction.ASC)
                this.info.direction = direction;
        }
        public Preface(string className, string name, PrefaceInfo.Direction direction)
        {
            try
            {
                // The true argument makes GetType throw when the class name cannot be resolved.
                // The catch rethrows any failure as a plain Exception that carries only the
                // message.
                this.type = Type.GetType(className, true);
                this.info.name = name;
                this.info.direction = direction;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        public Preface(T t, string name, PrefaceInfo.Direction direction)
        {
            // Uses the runtime type of the sample object, so t must not be null.
            this.type = t.GetType();
            this.info.name = name;
            this.info.direction = direction;
        }
        /// <summary>
        /// Reads the named public instance property from both objects through the stored type. For
        /// example, comparing "apple" with "Banana" on a string property gives a negative result in
        /// ASC order; with the direction reversed, the swap makes it positive.
        /// </summary>
        public int Compare(T t1, T t2)
        {
            object obj1 = this.type.InvokeMember(info.name, BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance, null, t1, null);
            object obj2 = this.type.InvokeMember(info.name, BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance, null, t2, null);
            if (info.direction != PrefaceInfo.Direction.ASC)
                this.Swap(ref obj1, ref obj2);
            // CaseInsensitiveComparer ignores case only for strings. Other values must implement
            // IComparable, and a null value compares as less than any non-null value.
            return new CaseInsensitiveComparer().Compare(obj1, obj2);
        }

        /// <summary>
        /// Swaps only the two local object references; t1 and t2 themselves are untouched.
        /// </summary>
        private void Swap(ref object x, ref object y)
        {
            object obj = null;
            obj = x;
            x = y;
            y = obj;
        }

    }
}
