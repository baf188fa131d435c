/*
 * Runs the English main window: the constructor fills the time, preset and font size pickers,
 * writes the current host password into Pass.xml, sets up timers and data bindings, then loads
 * attendees and the saved biaojue_xml, xuanju_shijian, pingfen_shijian and pingyi_xml records from
 * the shared XML file into lists shown in data grids. Page changes go through the shared model
 * Window3.M_, whose MId property is bound to Tab_C_1.SelectedIndex, so the menu handlers switch
 * pages by assigning MId instead of touching the tabs. For host flags 560 and 460, the handlers
 * first send return commands through Send_ and clear the DYFP_flag and SXTZ_flag markers. A
 * failure inside the data reading block ends the process after one message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Printing;
using System.Windows.Threading;
using System.Windows.Data;
using WpfApplication13.BindMode;

namespace WpfApplication13
{
    public partial class MainWindow_EN : Window
    {
        //==========================变量定义=================================
        BLL_M_N _bll = new BLL_M_N();

        //人员,选票规则对象 创建初始化
       
        private biaojue_ biaojue = new biaojue_{ Per_1 =0, Per_2 = 0, Per_3 = 0, Per_4 = 0, Per_5 = 0, Per_6 = 0, Per_7 = 0 };
       
       //统一的Xml文件对象创建初始化
        public XElement doc_per = XElement.Load("..\\..\\source\\Yu_hui_Ren_Yan.xml");

        //按键判断使用数据
        DispatcherTimer Win1_timer1 = new DispatcherTimer();     //按键判断当前是否按下
        /// <summary>
        /// Win1_timer1 and Win1_timer2 get one-second intervals and tick handlers in the
        /// constructor, but neither is started there, so their handlers run only after something
        /// calls Start.
        /// </summary>
        DispatcherTimer Win1_timer2 = new DispatcherTimer();
        /// <summary>
        /// Win_Clock and Visi_Clock, like the two timers above, are only configured in the
        /// constructor and not started there.
        /// </summary>
        DispatcherTimer Win_Clock = new DispatcherTimer();
        DispatcherTimer Visi_Clock = new DispatcherTimer();
        
        
        /// <summary>
        /// The secondary window is created along with this window but stays hidden until
        /// T_A_4_Checked finds it hidden and shows it.
        /// </summary>
        private Window2_EN Win2 = new Window2_EN();    //创建辅屏窗口  
        private List<Mode1> list_F_W_New = new List<Mode1>();
        private int colort = 0;
      
        //=======================变量 END================================

        public MainWindow_EN()
        {
            // InitializeComponent must run first, because it creates every named control used
            // below; before it, those combo boxes, menu items and grids are null.
            this.InitializeComponent();

            MainWindow.idTMP = 1;                               //定义主窗口状态为为1
            //timer1 用于控制通知命令连续发送时间
            timer.Interval = TimeSpan.FromMilliseconds(500);    //lable 检查延时    
            // timer and timerss both get a 500 ms interval, so once started each handler fires
            // twice per second; neither is started in this constructor.
            timer.Tick += timer_Tick;
            //timer2 用于启动通知命令发送
            timerss.Interval = TimeSpan.FromMilliseconds(500);  
            timerss.Tick += timerss_Tick;
          
            // Setting IsChecked here raises any Checked handler of first_1 at once, before the
            // bindings and lists further down exist, so such a handler cannot rely on them.
            this.first_1.IsChecked = true;
            
            //调整时间控制下拉表控件对应值
            for (int i = 0; i < 60; i++)
            {
                // Values below 10 get a leading zero so every entry has two characters: i = 7 adds
                // "07", i = 42 adds "42"; all eight pickers receive the same 60 entries, 00 to 59.
                if (i < 10)
                {
                    CB_s1.Items.Add("0"+i.ToString());
                    CB_s2.Items.Add("0" + i.ToString());
                    CB_s3.Items.Add("0" + i.ToString());
                    CB_s4.Items.Add("0" + i.ToString());
                    
                    CB_m1.Items.Add("0" + i.ToString());
                    CB_m2.Items.Add("0" + i.ToString());
                    CB_m3.Items.Add("0" + i.ToString());
                    CB_m4.Items.Add("0" + i.ToString());
                    
                }
                else
                {
                    CB_s1.Items.Add(i.ToString());
                    CB_s2.Items.Add(i.ToString());
                    CB_s3.Items.Add(i.ToString());
                    CB_s4.Items.Add(i.ToString());
                   

                    CB_m1.Items.Add(i.ToString());
                    CB_m2.Items.Add(i.ToString());
                    CB_m3.Items.Add(i.ToString());
                    CB_m4.Items.Add(i.ToString());
                }
            }
            // Only the first minute and second pickers start at 00; pickers 2 to 4 have no
            // selection until something sets one.
            CB_m1.SelectedIndex = 0;
            CB_s1.SelectedIndex = 0;

            //写入当前主机密码到系统配置文件
            XElement xdb = XElement.Load(@"..\..\source\Pass.xml");
            // Single throws if Pass.xml has no word element with key 1, or more than one, and this
            // runs outside the try block further down, so such an exception leaves the constructor
            // unhandled.
            XElement element1 = xdb.Descendants("word").Where(db => db.Attribute("key").Value == "1").Single();
            // Window3.PassWord_Fg replaces any previous passWord_f_t value, and Save writes the
            // whole file back in one step.
            element1.SetAttributeValue("passWord_f_t", Window3.PassWord_Fg);
            xdb.Save(@"..\..\source\Pass.xml");

            //===------------任务栏使用Dispatcher-Timer对象------------------------
                                                                        
            Win1_timer1.Interval = new TimeSpan(0, 0, 1);       //让Dispatcher对象按下按钮1秒钟
            Win1_timer2.Interval = new TimeSpan(0, 0, 1);       //让Dispatcher 对象抬起按钮为1秒钟
            Win_Clock.Interval = new TimeSpan(0, 0, 1);

            Visi_Clock.Interval = new TimeSpan(0, 0, 1);
            //创建任务栏事件
            Win_Clock.Tick += new EventHandler(Win_Clock_Tick); //外响铃时间判断定时器触发
            Win1_timer2.Tick += new EventHandler(Win1_timer2_Tick);     //Win1_timer2_Tick定义为timer抬起事件    
            Win1_timer1.Tick += new EventHandler(Win1_timer1_Tick);     //Win1_timer1_Tick定义为timer按下事件
            Visi_Clock.Tick += new EventHandler(Visi_Clock_Tick);   //磁通量检测任务

            //=================预设点定时时间控件数量化============================
            for (int i = 0; i < 256; i++)
            {
                // Both preset pickers get the 256 entries 0 to 255, so an entry's index equals its
                // number; Id_Mode_8 is bound to cb_yu_she_dian's SelectedIndex, so the stored
                // number and the displayed value match.
                cb_yu_she_dian.Items.Add(i.ToString());
                cb_yu_she_dian_Copy.Items.Add(i.ToString());
            }
            //=========================C-115软件适配字体字号调整=======================
            for (int i = 0; i < 71; i++)
            {
                // Index and size differ by 6: index 0 holds size 6 and index 70 holds size 76, so
                // code reading SelectedIndex must add 6 to get the font size.
                cb_zi_ti_da_xiao.Items.Add((i+6).ToString());           //取值范围6-76
            }




            #region 绑定界面

            //=====================首屏界面绑定======================


            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H1", T_A_1, UIElement.IsEnabledProperty);

            // Each call hands a new Binding, a source object, a property path, a target control
            // and a dependency property to Binding_Class.BD_; H1 to H15 of MainWindow.Ver decide
            // which menu entries are enabled, so that state follows the shared object, not this
            // class.
            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H2", T_A_2, UIElement.IsEnabledProperty);

            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H3", T_A_3, UIElement.IsEnabledProperty);

            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H4", T_A_4, UIElement.IsEnabledProperty);

            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H5", T_0_1, UIElement.IsEnabledProperty);

            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H6", T_0_2, UIElement.IsEnabledProperty);

            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H7", T_B_5, UIElement.IsEnabledProperty);

            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H8", T_B_4, UIElement.IsEnabledProperty);

            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H9", T_B_3, UIElement.IsEnabledProperty);

            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H10", T_B_2, UIElement.IsEnabledProperty);

            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H11", T_B_1, UIElement.IsEnabledProperty);

            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H12", T_C_1, UIElement.IsEnabledProperty);

            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H13", T_C_2, UIElement.IsEnabledProperty);

            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H14", T_C_3, UIElement.IsEnabledProperty);

            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H15", T_C_4, UIElement.IsEnabledProperty);

            // H16 and H17 drive Visibility instead of IsEnabled, so they pass through Converter_V
            // to turn the source value into a Visibility; H18 to H20 drive IsEnabled again.
            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H16", radioButton1, RadioButton.VisibilityProperty,new Converter_V());

            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H17", radioButton2, RadioButton.VisibilityProperty,new Converter_V());

            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H18", CB_dian_hua, RadioButton.IsEnabledProperty);

            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H19", Bt_dian_hua, RadioButton.IsEnabledProperty);

            Binding_Class.BD_(new Binding(), MainWindow.Ver, "H20", Slider_1, RadioButton.IsEnabledProperty);
            

            //================会场管理界面绑定=======================
            Binding_Class.BD_(new Binding(), Window3.M_, "MId", Tab_C_1, TabControl.SelectedIndexProperty);

            // MId, bound just above to Tab_C_1.SelectedIndex, is the page number the menu handlers
            // set (0, 2, 3 and 15 in this file); Id_Mode_1 then feeds seven button backgrounds and
            // the Tab_ren_shu page, each through its own converter, so one change updates all
            // eight targets together.
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_1", xian_jin_xian_chu,
                Button.BackgroundProperty,new Converter_background1());

            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_1", xian_zhi_fa_yan,
                Button.BackgroundProperty, new Converter_background2());

            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_1", zi_you_tao_lun,
                Button.BackgroundProperty, new Converter_background3());

            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_1", Tab_ren_shu,
                TabControl.SelectedIndexProperty, new Converter_ren_shu_index());

            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_1", zhu_xi_zhuan_yong,
                Button.BackgroundProperty, new Converter_background4());

            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_1", hou_jin_xian_chu,
                Button.BackgroundProperty, new Converter_background5());

            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_1", ya_dao_lun_ti,
                Button.BackgroundProperty, new Converter_background6());

            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_1", shen_qing_fa_yan,
                Button.BackgroundProperty, new Converter_background7());


            // Id_Mode_2 feeds the Per_1 to Per_6 backgrounds, each through a separate converter,
            // so every button reacts to the same value in its own way.
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_2", Per_1,
                Button.BackgroundProperty, new Converter_background2_1());
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_2", Per_2,
                Button.BackgroundProperty, new Converter_background2_2());
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_2", Per_3,
                Button.BackgroundProperty, new Converter_background2_3());
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_2", Per_4,
                Button.BackgroundProperty, new Converter_background2_4());
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_2", Per_5,
                Button.BackgroundProperty, new Converter_background2_5());
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_2", Per_6,
                Button.BackgroundProperty, new Converter_background2_6());


            // Id_Mode_3 to Id_Mode_8 go straight into slider values and picker indices, with only
            // Id_Mode_6 passing through Converter_xieyi_index, so for the others the stored number
            // is the item index itself.
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_3", Slider_1, RangeBase.ValueProperty);

            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_4", Slider_2, RangeBase.ValueProperty);

            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_5", CB_dian_hua, Selector.SelectedIndexProperty);

            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_6", CB_qiu_ji_xie_yi, Selector.SelectedIndexProperty,
                new Converter_xieyi_index());

            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_7", CB_qiu_ji_hao, Selector.SelectedIndexProperty);

            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_8", cb_yu_she_dian, Selector.SelectedIndexProperty);


            // Per_sum appears in two text blocks; it counts the attendees with a nonzero ID that
            // the loading code below adds up.
            Binding_Class.BD_(new Binding(), Window3.per_sum_, "Per_sum", TextBlock_per_sum, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), Window3.per_sum_, "Per_sum", Tb_ying_dao_renshu, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), Window3.per_sum_, "Per_in", Tb_shi_dao_renshu, TextBlock.TextProperty);

            //============表决界面绑定===============
            Binding_Class.BD_(new Binding(), per_biaojue_sum_, "Per_in", tb_A_0, TextBlock.TextProperty);
            // Each of the four counters per_biaojue_sum_, per_xuanju_sum_, per_pingyi_sum_ and
            // per_pingfen_sum_ shows Per_in in one text block and Per_sum in the next.
            Binding_Class.BD_(new Binding(), per_biaojue_sum_, "Per_sum", tb_A_1, TextBlock.TextProperty);

            Binding_Class.BD_(new Binding(), per_xuanju_sum_, "Per_in", Tb_b_0, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), per_xuanju_sum_, "Per_sum", Tb_B_1, TextBlock.TextProperty);

            Binding_Class.BD_(new Binding(), per_pingyi_sum_, "Per_in", TB_C_0, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), per_pingyi_sum_, "Per_sum", Tb_C_1, TextBlock.TextProperty);

            Binding_Class.BD_(new Binding(), per_pingfen_sum_, "Per_in", Tb_D_0, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), per_pingfen_sum_, "Per_sum", Tb_D_1, TextBlock.TextProperty);


            // Attached in code after the bindings, so later MId changes, such as those from the
            // menu handlers, reach Tab_C_1_SelectionChanged.
            Tab_C_1.SelectionChanged += Tab_C_1_SelectionChanged;

            //----------------------------------------------------------------------
            #endregion

            //======人员信息和选票备注数据读取======
            try
            {
                #region

                //=============是否显示公司信息读取===============
                var Flag = doc_per.Descendants("Flag").Select(el => el);
                // Single requires exactly one Flag element; none or several throw, and the catch
                // block then ends the program.
                XElement doc_Flag = Flag.Single();
                // A missing Mai_Vol attribute makes Attribute return null and .Value throw, and a
                // non-numeric one makes int.Parse throw; both end in the catch block.
                Flag_M_Vol = int.Parse(doc_Flag.Attribute("Mai_Vol").Value);
                // Values 0 and 1 both send Flag_Vol_EN and differ only in which radio button gets
                // checked; any other value sends nothing and checks neither.
                switch (Flag_M_Vol)
                {
                    case 0:
                        Send_.send_("Flag_Vol_EN");
                        radioButton1.IsChecked = true;
                        break;
                    case 1:
                        Send_.send_("Flag_Vol_EN");
                        radioButton2.IsChecked = true;
                        break;
                }
                //============人员信息数据读取=======================
                var pers = from el in doc_per.Descendants("per_ID")

                           select new human()
                           {
                               // The query is deferred, so nothing is read until the foreach
                               // below; every listed attribute must exist, since Attribute returns
                               // null for a missing one and .Value then throws into the catch
                               // block.
                               Name = el.Attribute("Name").Value,
                               Id = el.Attribute("ID").Value,
                               Party = el.Attribute("Party").Value,
                               Party_1 = el.Attribute("Party_1").Value,
                               Party_2 = el.Attribute("Party_2").Value,
                               Party_3 = el.Attribute("Party_3").Value,
                               Party_4 = el.Attribute("Party_4").Value,
                               Party_5 = el.Attribute("Party_5").Value,
                               Party_6 = el.Attribute("Party_6").Value,
                               Party_7 = el.Attribute("Party_7").Value,
                               Sex = el.Attribute("Sex").Value,
                               Sign = el.Attribute("Sign").Value,
                               SignTime = el.Attribute("SignTime").Value,
                               Desciption = Window3.sexType
                           };
                //根据人员中签到名称而写入签到表及对应时间  
                foreach (var per in pers)
                {
                    // The stored Sign and SignTime are overwritten at load, so with CH or EN every
                    // attendee starts as not signed in with time "--"; any other Language_Flag
                    // keeps the values from the file.
                    switch (Window3.Language_Flag)
                    {
                        case "CH":
                            per.Sign="未签到";
                            per.SignTime = "--";
                            break;
                        case "EN":
                            per.Sign = "not sign in";
                            per.SignTime = "--";
                            break;
                    }
                    
                    // Every record goes into person, ID 0 included, but only nonzero IDs enter
                    // hashtable and the count: ID "12" adds key 12 with value 0 and raises Per_sum
                    // by one, while "0" adds neither.
                    person.Add(per);
                    //===统计系统默认人数
                    if (int.Parse(per.Id) != 0)
                    {
                        // int.Parse runs on every ID, so a non-numeric ID throws and ends the
                        // program through the catch block; Per_sum grows from its current value
                        // and is not reset first.
                        hashtable.Add(int.Parse(per.Id), 0);
                        Window3.per_sum_.Per_sum += 1;
                    }
                }

                //================签到及与会人读取=============
                dataGrid_sign.ItemsSource = person;
                // Both grids are given the same person list instance, not separate copies.
                dataGrid_person.ItemsSource = person;
                
                //============选票备注数据读取===========

                var biaojue = from el in doc_per.Descendants("biaojue_xml")
                              select new biaojue_
                              {
                                  // This local query named biaojue hides the field of the same
                                  // name inside this block, so the zero-filled field object is
                                  // left untouched; per_1 to per_7 must all be integers or
                                  // int.Parse throws.
                                  Per_1 = int.Parse(el.Attribute("per_1").Value),
                                  Per_2 = int.Parse(el.Attribute("per_2").Value),
                                  Per_3 = int.Parse(el.Attribute("per_3").Value),
                                  Per_4 = int.Parse(el.Attribute("per_4").Value),
                                  Per_5 = int.Parse(el.Attribute("per_5").Value),
                                  Per_6 = int.Parse(el.Attribute("per_6").Value),
                                  Per_7 = int.Parse(el.Attribute("per_7").Value),
                                  Name = el.Attribute("Name").Value,
                                  Name_zt = el.Attribute("Name_zt").Value,
                                  Theme = el.Attribute("Theme").Value
                              };
                //根据项目名称签到表及数据  
                foreach (var per in biaojue)
                {
                    biaojue_list.Add(per);
                }
                // One comparer, built with the Name property and DESC direction, sorts all three
                // lists below; for xuanju_shijian and pingfen_shijian records Name holds the timer
                // attribute, so their order follows the timer text.
                Preface<biaojue_> by = new Preface<biaojue_>(new biaojue_(), "Name", PrefaceInfo.Direction.DESC);

                biaojue_list.Sort(by);
                dataGrid_biaojue_jieguo.ItemsSource = biaojue_list;

                //---------记-录-数-据-转-为-History-List-时-间-和-项-目-各-一-个-名-称------
                var per01 = from el in doc_per.Descendants("xuanju_shijian")
                            select new biaojue_
                            {
                                // Only Name and Theme are filled here, and Name receives the timer
                                // attribute, not a name attribute.
                                Name = el.Attribute("timer").Value,
                                Theme = el.Attribute("Theme").Value
                            };
                foreach (var per in per01)
                {
                    xuanju_name_list.Add(per);

                }
                //---------对-存-储-的-选-票-名-称-列-表-进-行-排-序------------
                xuanju_name_list.Sort(by);
                // Clearing ItemsSource before assigning makes the grid take the list up as a new
                // source even if it already held this same instance.
                dataGrid6.ItemsSource = null;
                dataGrid6.ItemsSource = xuanju_name_list;

                //----读-取-评-分-表-名-称------
                var per02 = from el in doc_per.Descendants("pingfen_shijian")                         
                            select new biaojue_
                            {
                                Name = el.Attribute("timer").Value,
                                Theme = el.Attribute("Theme").Value
                            };
                foreach (var per in per02)
                {
                    pingfen_name_list.Add(per);

                }
                //--------对-存-储-的-评-分-名-称-列-表-进-行-排-序-------
                pingfen_name_list.Sort(by);
                // Same null-then-assign step as for dataGrid6, applied to the pingfen_shijian
                // list.
                dataGrid_pingfen_jieguo.ItemsSource = null;
                dataGrid_pingfen_jieguo.ItemsSource = pingfen_name_list;

                //--------读-取-评-议-表-信-息------
                var pingyi = from el in doc_per.Descendants("pingyi_xml")
                             select new biaojue_
                             {
                                 // pingyi_xml records carry the same attributes as biaojue_xml and
                                 // are parsed the same way, with the same failure on a missing or
                                 // non-integer value.
                                 Per_1 = int.Parse(el.Attribute("per_1").Value),
                                 Per_2 = int.Parse(el.Attribute("per_2").Value),
                                 Per_3 = int.Parse(el.Attribute("per_3").Value),
                                 Per_4 = int.Parse(el.Attribute("per_4").Value),
                                 Per_5 = int.Parse(el.Attribute("per_5").Value),
                                 Per_6 = int.Parse(el.Attribute("per_6").Value),
                                 Per_7 = int.Parse(el.Attribute("per_7").Value),
                                 Name = el.Attribute("Name").Value,
                                 Name_zt = el.Attribute("Name_zt").Value,
                                 Theme = el.Attribute("Theme").Value
                             };
                //根据项目名称签到表及数据  
                foreach (var per in pingyi)
                {
                    pingyi_list.Add(per);
                }
                // Sorted with the shared comparer before binding, so the grid shows the records
                // already ordered.
                pingyi_list.Sort(by);
                dataGrid_pingyi_jieguo.ItemsSource = pingyi_list;
                #endregion
            }
            catch (Exception)
            {
                // Every exception raised in the block, from a missing element to a bad number,
                // lands here: one generic message, then Environment.Exit(0) ends the process with
                // exit code 0 so nothing runs on half-loaded lists.
                MessageBox.Show(
                    "Read and write data error!");
                Environment.Exit(0);
            }
        }

        #region 主菜单按钮状态值更改
        /// <summary>
        /// Only a Yes answer acts; No leaves the window open and sends nothing.
        /// </summary>
        private void x_bt_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult dr = MessageBox.Show("Whether you want to exit the system?", 
                "The system prompt", 
                MessageBoxButton.YesNo, 
                MessageBoxImage.Question);
            if (dr == MessageBoxResult.Yes)//如果点击"是" 
            { 
                // The home and service-closed commands are sent before the window closes, so the
                // connected units are returned to their idle state first.
                Send_.send_("首页"); 
                Send_.send_("服务关闭"); 
                this.Close();
                // Close alone would leave Win2, a separate window, alive; Environment.Exit ends
                // the whole process with exit code 0 right after.
                Environment.Exit(0);
            }
        }

        private void m_bt_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }
 
        //点击菜单A时，副菜单按钮显示状态配置并赋值给towFunt
        private void T_D_Click(object sender, RoutedEventArgs e)
        {
            // T_A_F records whether T_A_1 is shown, so each click flips the flag and the
            // visibility together; Hidden keeps the button's layout space, unlike Collapsed.
            if (!T_A_F)
            {
                this.T_A_1.Visibility = Visibility.Visible;
                T_A_F = true;
            }
            else
            {
                this.T_A_1.Visibility = Visibility.Hidden;
                T_A_F = false;
            }
        }
        //点击菜单C时，副菜单按钮显示状态配置并赋值给towFunt
        private void T_A_Click(object sender, RoutedEventArgs e)
        {
            // Same toggle pattern, with T_D_F tracking the visibility of T_0_1.
            if (!T_D_F)
            {
                this.T_0_1.Visibility = Visibility.Visible;
                T_D_F = true;
            }
            else
            {
                this.T_0_1.Visibility = Visibility.Hidden;
                T_D_F = false;
            }
        }

        private void T_B_Click(object sender, RoutedEventArgs e)
        {

            // T_B_F tracks T_B_1; the flag and the visibility must change together, or the next
            // click would flip the wrong way.
            if (!T_B_F)
            {
                this.T_B_1.Visibility = Visibility.Visible;
                T_B_F = true;
            }
            else
            {
                this.T_B_1.Visibility = Visibility.Hidden;
                T_B_F = false;
            }
        }

        private void T_C_Click(object sender, RoutedEventArgs e)
        {
            // Same toggle for T_C_1 through T_C_F.
            if (!T_C_F)
            {
                this.T_C_1.Visibility = Visibility.Visible;
                T_C_F = true;
            }
            else
            {
                this.T_C_1.Visibility = Visibility.Hidden;
                T_C_F = false;
            }
        }

        //系统退出菜单键
        private void T_Exit_Click(object sender, RoutedEventArgs e)
        {
        }
        //定义主菜单“首页操作”子菜单按钮代码块
        //首页
        private void T_A_1_Checked(object sender, RoutedEventArgs e)
        {
            // For host flags 560 and 460 a page switch first sends the return command for each
            // sub-screen marked by DYFP_flag or SXTZ_flag, then the general return; clearing both
            // markers keeps the next switch from sending those sub-screen commands again.
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                if (DYFP_flag == 1)
                {
                    Send_.send_("返回主页_A");
                }
                if (SXTZ_flag == 1)
                {
                    Send_.send_("返回主页_B");
                }
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");
            }
            // Flags 550, 450 and 351 send the single zhu_jie_mian command instead; a flag in
            // neither group sends nothing but still switches the page.
            if (Window3.M_.ZJXH_FLAG == 550 || Window3.M_.ZJXH_FLAG == 450 || Window3.M_.ZJXH_FLAG == 351)
            {
                Send_.send_("zhu_jie_mian");
            }
            // MId 0 selects the first tab of Tab_C_1 through the binding set up in the
            // constructor.
            Window3.M_.MId = 0;
        }
        //管理界面
        private void T_A_3_Checked(object sender, RoutedEventArgs e)
        {
            // The same return sequence as in T_A_1_Checked is sent before the busy checks, so it
            // goes out even when the switch is then refused.
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                if (DYFP_flag == 1)
                {
                    Send_.send_("返回主页_A");
                }
                if (SXTZ_flag == 1)
                {
                    Send_.send_("返回主页_B");
                }
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");
            }

            // The checks run in this order and only the first running operation, recognized by its
            // button reading Stop, is reported; its own menu entry is checked again to put the
            // user back on that page, and MId becomes 2 only when none is running.
            if (this.bt_xu_hao_fen_pei.Content == "Stop")
            {
                MessageBox.Show(
                    "Serial number distribution of, can't do this", 
                    "The system prompt");
                this.T_0_1.IsChecked = true;
            }
            else if (this.M_C_13_B1.Content == "Stop")
            {
                MessageBox.Show("Check in, can't do this", "The system prompt");
                this.T_B_5.IsChecked = true;
            }
            else if (this.bt_bu_qian_dao.Content == "Stop")
            {
                MessageBox.Show("Retroactive to, can't do this",
                    "The system prompt");
                this.T_B_5.IsChecked = true;
            }
            else if (this.bt_biaojue_start.Content == "Stop")
            {
                MessageBox.Show("Vote, can't do this", "The system prompt");
                this.T_B_1.IsChecked = true;
            }
            else if (this.bt_xuanju_start.Content == "Stop")
            {
                MessageBox.Show("Elections, can't do this",
                    "The system prompt");
                this.T_B_2.IsChecked = true;
            }
            else if (this.bt_pingyi_start.Content == "Stop")
            {
                MessageBox.Show("Review, can't do this",
                    "The system prompt");
                this.T_B_3.IsChecked = true;
            }
            else if (this.bt_pingfen_start.Content== "Stop")
            {
                MessageBox.Show("Score, can't do this", 
                    "The system prompt");
                this.T_B_4.IsChecked = true;
            }
            else
                Window3.M_.MId = 2;
        }
        //会议室内屏容
        private void T_A_7_Checked(object sender, RoutedEventArgs e)
        {
            // Same return sequence, then MId 15 selects that page of Tab_C_1 with no busy checks.
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                if (DYFP_flag == 1)
                {
                    Send_.send_("返回主页_A");
                }
                if (SXTZ_flag == 1)
                {
                    Send_.send_("返回主页_B");
                }
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");
            }
            Window3.M_.MId = 15;
        }
        //开关辅屏
        private void T_A_4_Click(object sender, RoutedEventArgs e)
        {
            SI_win2.Id1 = 0;
        }
        private void T_A_4_Checked(object sender, RoutedEventArgs e)
        {
            // Same return sequence before the switch to page MId 3.
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                if (DYFP_flag == 1)
                {
                    Send_.send_("返回主页_A");
                }
                if (SXTZ_flag == 1)
                {
                    Send_.send_("返回主页_B");
                }
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");
            }
            Window3.M_.MId = 3;
            // This handler only opens the secondary window: when Win2 is already visible nothing
            // changes, and button6's label is updated only when it opens.
            if (Win2.Visibility == Visibility.Hidden)       //开辅屏
            {
                Win2.Visibility = Visibility.Visible;
                button6.Content = "Close the vice screen";
            }

        }

        #endregion

    }


}
