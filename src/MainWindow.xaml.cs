/*
 * Sets up the main window and handles its menu. The constructor fills the time, number and size
 * pickers, and sets intervals and handlers on five dispatcher timers. It binds control state to
 * Ver, Window3.M_ and the per_*_sum_ counters. It then reads Yu_hui_Ren_Yan.xml into a person list
 * and four record lists shown in data grids, and ends the process if any read fails. The Checked
 * menu handlers all start alike: when Window3.M_.ZJXH_FLAG is 560 or 460 they send return messages
 * through Send_ and clear DYFP_flag and SXTZ_flag, then they set Window3.M_.MId, which is bound to
 * Tab_C_1's selected page. Closing sends two messages through Send_ before the process exits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml.Linq;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Collections;
using System.Media;
using WpfApplication13.BindMode;
using MessageBox = System.Windows.MessageBox;

namespace WpfApplication13
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Created with the window, before the constructor body runs.
        /// </summary>
        BLL_M _bll = new BLL_M();//选择屏的灯控 创建通讯 
       
        /// <summary>
        /// All seven Per_ counts start at 0; the constructor's record loop declares its own local
        /// biaojue, so that loop does not touch this field.
        /// </summary>
        biaojue_ biaojue = new biaojue_() { Per_1 = 0, Per_2 = 0, Per_3 = 0, Per_4 = 0, Per_5 = 0, Per_6 = 0, Per_7 = 0 };//选择屏与认言屏之间的数据传输
        /// <summary>
        /// Loaded by the field initializer, before the constructor body runs. The constructor's
        /// Flag, per_ID and record queries all read this one in-memory tree, and the path is
        /// resolved against the process's current working directory.
        /// </summary>
        public XElement doc_per = XElement.Load("..\\..\\source\\Yu_hui_Ren_Yan.xml");

        /// <summary>
        /// Both sign-in timers get a 1 s interval and their own Tick handler in the constructor,
        /// but neither is started there.
        /// </summary>
        DispatcherTimer Win1_timer1 = new DispatcherTimer();//签到对话框计时器
        DispatcherTimer Win1_timer2 = new DispatcherTimer();//签到对话框计时器
        /// <summary>
        /// Ticks every second through Win_Clock_Tick once started; the constructor only sets the
        /// interval and handler.
        /// </summary>
        DispatcherTimer Win_Clock = new DispatcherTimer();//本地时钟计时器
        /// <summary>
        /// Given a 1 s interval and Visi_Clock_Tick as handler in the constructor; nothing here
        /// starts it.
        /// </summary>
        DispatcherTimer Visi_Clock = new DispatcherTimer();//新增扩展计时器
        /// <summary>
        /// Built together with the main window but kept out of view until T_A_4_Checked finds it
        /// Hidden and makes it Visible.
        /// </summary>
        Window2 Win2 = new Window2();//打开指定窗口

        List<BindMode.Mode1> list_F_W_New = new List<BindMode.Mode1>();

        int colort = 0;
        #region 系统初始化
        public MainWindow()
        {
            // Must run first, because every later line in the constructor uses controls named in
            // the XAML.
            this.InitializeComponent();
            idTMP = 1;
            //声音的定时
            timer.Interval = TimeSpan.FromMilliseconds(500);
            timer.Tick += new EventHandler(timer_Tick);

            timerss.Interval = TimeSpan.FromMilliseconds(500);
            timerss.Tick += new EventHandler(timerss_Tick);

            // Sets the initial check state of first_1 before the pickers and bindings are set up.
            first_1.IsChecked = true;//配置文件进图
            // Fills eight combo boxes with 60 two-digit entries from 00 to 59, so each item's
            // index equals its number. For example i = 5 adds "05" and i = 42 adds "42". Only
            // CB_m1 and CB_s1 get a default selection below; the other six start with no
            // selection.
            for (int i = 0; i < 60; i++)//配置截止时间
            {
                if (i < 10)
                {
                    CB_s1.Items.Add("0" + i.ToString());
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
            CB_m1.SelectedIndex = 0;
            CB_s1.SelectedIndex = 0;

            // Rewrites Pass.xml on every start. Single needs exactly one word element whose key is
            // "1"; zero or several matches throw before the save, and this part is outside the try
            // block further down.
            XElement doc1 = XElement.Load("..\\..\\source\\Pass.xml");
            XElement word = (from db in doc1.Descendants("word") where (db.Attribute("key").Value == "1") select db).Single();
            // Copies Window3.PassWord_Fg into the passWord_f_t attribute and saves the file back
            // to the same relative path.
            word.SetAttributeValue("passWord_f_t", Window3.PassWord_Fg);
            doc1.Save("..\\..\\source\\Pass.xml");

            // All three timers tick once per second (hours, minutes, seconds = 0, 0, 1).
            Win1_timer1.Interval = new TimeSpan(0, 0, 1);//签到
            Win1_timer2.Interval = new TimeSpan(0, 0, 1);//签到
            Win_Clock.Interval = new TimeSpan(0, 0, 1);//时钟 1秒

            Visi_Clock.Interval = new TimeSpan(0, 0, 1);
            #region
            Win_Clock.Tick += new EventHandler(Win_Clock_Tick);
            Win1_timer2.Tick += new EventHandler(Win1_timer2_Tick);
            Win1_timer1.Tick += new EventHandler(Win1_timer1_Tick);

            Visi_Clock.Tick += new EventHandler(Visi_Clock_Tick);
            #endregion

            #region 下拉列表设置
            // Adds 256 entries, "0" to "255", so SelectedIndex equals the shown number; the
            // Id_Mode_8 binding below relies on that to store the value as an index.
            for (int i = 0; i < 256; i++)//预设 最大数字为255
            {
                cb_yu_she_dian.Items.Add(i.ToString());
                cb_yu_she_dian_Copy.Items.Add(i.ToString());
            }

            // Adds 71 font sizes from 6 to 76, so the size is the index plus 6: index 0 shows "6"
            // and index 70 shows "76".
            for (int i = 0; i < 71; i++)
            {
                cb_zi_ti_da_xiao.Items.Add((i + 6).ToString() );
            }
            #endregion


            #region 数据绑定
            // Each call passes a fresh Binding, a source object, a property name, a target control
            // and a target dependency property. H1 to H15 and H18 to H21 drive IsEnabled, while
            // H16 and H17 go through Converter_V into Visibility.
            Binding_Class.BD_(new Binding(), Ver, "H1", T_A_1, IsEnabledProperty);
            Binding_Class.BD_(new Binding(), Ver, "H2", T_A_2, IsEnabledProperty);
            Binding_Class.BD_(new Binding(), Ver, "H3", T_A_3, IsEnabledProperty);
            Binding_Class.BD_(new Binding(), Ver, "H4", T_A_4, IsEnabledProperty);

            Binding_Class.BD_(new Binding(), Ver, "H5", T_0_1, IsEnabledProperty);
            Binding_Class.BD_(new Binding(), Ver, "H6", T_0_2, IsEnabledProperty);
            Binding_Class.BD_(new Binding(), Ver, "H7", T_B_5, IsEnabledProperty);
            Binding_Class.BD_(new Binding(), Ver, "H8", T_B_4, IsEnabledProperty);
            Binding_Class.BD_(new Binding(), Ver, "H9", T_B_3, IsEnabledProperty);
            Binding_Class.BD_(new Binding(), Ver, "H10", T_B_2, IsEnabledProperty);
            Binding_Class.BD_(new Binding(), Ver, "H11", T_B_1, IsEnabledProperty);
            Binding_Class.BD_(new Binding(), Ver, "H12", T_C_1, IsEnabledProperty);

            Binding_Class.BD_(new Binding(), Ver, "H13", T_C_2, IsEnabledProperty);
            Binding_Class.BD_(new Binding(), Ver, "H14", T_C_3, IsEnabledProperty);
            Binding_Class.BD_(new Binding(), Ver, "H15", T_C_4, IsEnabledProperty);
            Binding_Class.BD_(new Binding(), Ver, "H16", radioButton1, VisibilityProperty, new Converter_V());
            Binding_Class.BD_(new Binding(), Ver, "H17", radioButton2, VisibilityProperty, new Converter_V());
            Binding_Class.BD_(new Binding(), Ver, "H18", CB_dian_hua, IsEnabledProperty);
            Binding_Class.BD_(new Binding(), Ver, "H19", Bt_dian_hua, IsEnabledProperty);
            Binding_Class.BD_(new Binding(), Ver, "H20", Slider_1, IsEnabledProperty);
            Binding_Class.BD_(new Binding(), Ver, "H21", F_W_1, IsEnabledProperty);  
            #region 与设置有关
            // MId drives the selected page of Tab_C_1. The menu handlers below set MId to 0, 2, 3
            // or 15 to switch pages through this binding, not by setting SelectedIndex themselves.
            Binding_Class.BD_(new Binding(), Window3.M_, "MId", Tab_C_1, Selector.SelectedIndexProperty);
            #region 新增服务模式数据绑定
            // One value, Id_Mode_1, feeds seven button backgrounds and the Tab_ren_shu page index.
            // Each target has its own converter, so one mode number sets every button's look at
            // once.
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_1", xian_jin_xian_chu, Control.BackgroundProperty, new Converter_background1());//显金显触
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_1", xian_zhi_fa_yan, Control.BackgroundProperty, new Converter_background2());//显志发言
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_1", zi_you_tao_lun, Control.BackgroundProperty, new Converter_background3());//自由讨论
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_1", Tab_ren_shu, Selector.SelectedIndexProperty, new Converter_ren_shu_index());//自由讨论

            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_1", zhu_xi_zhuan_yong, Control.BackgroundProperty, new Converter_background4());//主席专用
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_1", hou_jin_xian_chu, Control.BackgroundProperty, new Converter_background5());//后进显触
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_1", ya_dao_lun_ti, Control.BackgroundProperty, new Converter_background6());//压到论题
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_1", shen_qing_fa_yan, Control.BackgroundProperty, new Converter_background7());//申请发言


            #endregion
            #region 高级选项卡中
            //设置表决方式
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_2", Per_1, Control.BackgroundProperty, new Converter_background2_1());
            // Id_Mode_2 is read by six buttons, Per_1 to Per_6, each through its own converter,
            // just as Id_Mode_1 is for the mode buttons above.
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_2", Per_2, Control.BackgroundProperty, new Converter_background2_2());
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_2", Per_3, Control.BackgroundProperty, new Converter_background2_3());
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_2", Per_4, Control.BackgroundProperty, new Converter_background2_4());
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_2", Per_5, Control.BackgroundProperty, new Converter_background2_5());
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_2", Per_6, Control.BackgroundProperty, new Converter_background2_6());

            // Slider positions, telephone, protocol, host number and preset index are stored in
            // Id_Mode_3 to Id_Mode_8. Only the protocol index goes through a converter
            // (Converter_xieyi_index); the others are bound as is.
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_3", Slider_1, RangeBase.ValueProperty);
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_4", Slider_2, RangeBase.ValueProperty);

            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_5", CB_dian_hua, Selector.SelectedIndexProperty);
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_6", CB_qiu_ji_xie_yi, Selector.SelectedIndexProperty, new Converter_xieyi_index());
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_7", CB_qiu_ji_hao, Selector.SelectedIndexProperty);
            Binding_Class.BD_(new Binding(), Window3.M_, "Id_Mode_8", cb_yu_she_dian, Selector.SelectedIndexProperty);
            #endregion
            #endregion
            #region 右侧状态框
            // 状态权限
            Binding_Class.BD_(new Binding(), Window3.per_sum_, "Per_sum", TextBlock_per_sum, TextBlock.TextProperty);//应到人数           
            // Per_sum goes to two text blocks, and Per_in goes to the text block next to them.
            // Per_sum grows in the per_ID loop below.
            Binding_Class.BD_(new Binding(), Window3.per_sum_, "Per_sum", Tb_ying_dao_renshu, TextBlock.TextProperty);//应到人数
            Binding_Class.BD_(new Binding(), Window3.per_sum_, "Per_in", Tb_shi_dao_renshu, TextBlock.TextProperty);//实到人数
            // 表决选举 
            Binding_Class.BD_(new Binding(), per_biaojue_sum_, "Per_in", tb_A_0, TextBlock.TextProperty);//表决
            // Each of the four counter objects feeds one pair of text blocks, Per_in and Per_sum,
            // with one pair per record type.
            Binding_Class.BD_(new Binding(), per_biaojue_sum_, "Per_sum", tb_A_1, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), per_xuanju_sum_, "Per_in", Tb_b_0, TextBlock.TextProperty);//选举
            Binding_Class.BD_(new Binding(), per_xuanju_sum_, "Per_sum", Tb_B_1, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), per_pingyi_sum_, "Per_in", TB_C_0, TextBlock.TextProperty);//评议
            Binding_Class.BD_(new Binding(), per_pingyi_sum_, "Per_sum", Tb_C_1, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), per_pingfen_sum_, "Per_in", Tb_D_0, TextBlock.TextProperty);//评分
            Binding_Class.BD_(new Binding(), per_pingfen_sum_, "Per_sum", Tb_D_1, TextBlock.TextProperty);                     
            #endregion


            #endregion

            // The selection handler is attached only after the bindings are set up.
            Tab_C_1.SelectionChanged += new SelectionChangedEventHandler(Tab_C_1_SelectionChanged);

            #region 配置信息读取
            // Any exception in this block, such as a missing element for Single, a missing
            // attribute, or text that int.Parse rejects, lands in the catch below. The catch shows
            // an error and ends the process.
            try
            {

                // Single requires exactly one Flag element. Mai_Vol 0 checks radioButton1 and 1
                // checks radioButton2, and both send "Flag_Vol". Any other number checks neither
                // and sends nothing.
                XElement fileRoot = doc_per.Descendants("Flag").Select(el => el).Single();
                Flag_M_Vol = int.Parse(fileRoot.Attribute("Mai_Vol").Value);
                switch (Flag_M_Vol)
                {
                    case 0:
                        Send_.send_("Flag_Vol");
                        radioButton1.IsChecked = true;
                        break;
                    case 1:
                        Send_.send_("Flag_Vol");
                        radioButton2.IsChecked = true;
                        break;
                    default:
                        break;
                }

                #region 用户信息读取
                // The query is deferred, so attributes are read while the foreach below walks it.
                // Each of the fifteen attributes must exist on every per_ID element, and
                // Desciption comes from Window3.sexType, not from the file.
                var Nodes = from el in doc_per.Descendants("per_ID")
                            select new human
                            {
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
                                Desciption = Window3.sexType,
                                  
                            };
                //人员信息读入 以及登记人数与 在海码表中插入ID
                foreach (human per in Nodes)
                {

                    // For "CH" and "EN" the stored sign-in state and time are replaced with the
                    // not-signed-in text and "--", so each start begins unsigned. Any other
                    // language keeps the Sign and SignTime values from the file.
                    switch (Window3.Language_Flag)//个性化
                    {
                        case "CH":
                            per.Sign = "未签到";
                            per.SignTime = "--";
                            break;
                        case "EN":
                            per.Sign = "not sign in";
                            per.SignTime = "--";
                            break;
                        default:
                            break;
                    }

                    // Every parsed entry is listed, including ID 0, even though the next test
                    // skips ID 0 for the hashtable and the count.
                    person.Add(per);

                    // Only non-zero IDs go into hashtable, with value 0, and raise Per_sum. For
                    // example, per_ID elements with IDs 0, 5 and 7 add two keys and raise Per_sum
                    // by 2. An ID that is not an integer makes int.Parse throw and falls to the
                    // catch.
                    if ((int.Parse(per.Id)) != 0)
                    {
                        hashtable.Add(int.Parse(per.Id), 0);
                        Window3.per_sum_.Per_sum = Window3.per_sum_.Per_sum + 1;
                        
                    }
                }
                // Both grids share the same person collection, so they show the same entries.
                dataGrid_sign.ItemsSource = person;
                dataGrid_person.ItemsSource = person;
                #endregion
                #region 表决记录读取
                // Reads stored records with seven integer counts plus Name, Name_zt and Theme. A
                // missing attribute, or a count that is not an integer, aborts loading through the
                // catch.
                IEnumerable<biaojue_> Nodes_biaojue_ = from el in doc_per.Descendants("biaojue_xml")
                                                       select new biaojue_
                                                       {
                                                           Per_1 = int.Parse(el.Attribute("per_1").Value),
                                                           Per_2 = int.Parse(el.Attribute("per_2").Value),
                                                           Per_3 = int.Parse(el.Attribute("per_3").Value),
                                                           Per_4 = int.Parse(el.Attribute("per_4").Value),
                                                           Per_5 = int.Parse(el.Attribute("per_5").Value),
                                                           Per_6 = int.Parse(el.Attribute("per_6").Value),
                                                           Per_7 = int.Parse(el.Attribute("per_7").Value),
                                                           Name = el.Attribute("Name").Value,
                                                           Name_zt = el.Attribute("Name_zt").Value,
                                                           Theme = el.Attribute("Theme").Value,
                                                       };
                // This loop variable has the same name as the field biaojue but is a separate
                // local; the field keeps its zero counts.
                foreach (biaojue_ biaojue in Nodes_biaojue_)
                {
                    biaojue_list.Add(biaojue);
                }
                // One comparer, built on the property name Name and PrefaceInfo.Direction.DESC,
                // sorts all four record lists below.
                Preface<biaojue_> a = new Preface<biaojue_>(new biaojue_(), "Name", PrefaceInfo.Direction.DESC);
                biaojue_list.Sort(a);
                dataGrid_biaojue_jieguo.ItemsSource = biaojue_list;
                //选举时间的记录
                IEnumerable<biaojue_> Nodes_xuanju_ = from el in doc_per.Descendants("xuanju_shijian")
                                                      select new biaojue_
                                                      {
                                                          Name = el.Attribute("timer").Value,
                                                          Theme = el.Attribute("Theme").Value,
                                                      };
                // These entries hold only the timer value, stored in Name, and Theme; their Per_
                // counts stay at the biaojue_ defaults.
                foreach (biaojue_ with_add_model in Nodes_xuanju_)
                {
                    xuanju_name_list.Add(with_add_model);
                }
                xuanju_name_list.Sort(a);
                // Clearing ItemsSource before assigning the list makes the grid drop any earlier
                // view and read the sorted list again.
                dataGrid6.ItemsSource = null;
                dataGrid6.ItemsSource = xuanju_name_list;
                // 选举时间的记录

                // 评分时间的记录
                IEnumerable<biaojue_> Nodes_pingfen_ = from el in doc_per.Descendants("pingfen_shijian")
                                                       select new biaojue_
                                                       {
                                                           Name = el.Attribute("timer").Value,
                                                           Theme = el.Attribute("Theme").Value,
                                                       };
                // Built like the entries above: timer goes into Name, plus Theme, sorted by the
                // same comparer.
                foreach (biaojue_ with_add_model in Nodes_pingfen_)
                {
                    pingfen_name_list.Add(with_add_model);
                }
                pingfen_name_list.Sort(a);
                dataGrid_pingfen_jieguo.ItemsSource = null;
                dataGrid_pingfen_jieguo.ItemsSource = pingfen_name_list;
                // 评分时间的记录
                #endregion
                #region 评议记录读取
                IEnumerable<biaojue_> Nodes_pingyi_ = from el in doc_per.Descendants("pingyi_xml")
                                                      select new biaojue_
                                                      {
                                                          // Same attribute layout as the biaojue_xml records:
                                                          // seven integer counts and three strings per
                                                          // pingyi_xml element.
                                                          Per_1 = int.Parse(el.Attribute("per_1").Value),
                                                          Per_2 = int.Parse(el.Attribute("per_2").Value),
                                                          Per_3 = int.Parse(el.Attribute("per_3").Value),
                                                          Per_4 = int.Parse(el.Attribute("per_4").Value),
                                                          Per_5 = int.Parse(el.Attribute("per_5").Value),
                                                          Per_6 = int.Parse(el.Attribute("per_6").Value),
                                                          Per_7 = int.Parse(el.Attribute("per_7").Value),
                                                          Name = el.Attribute("Name").Value,
                                                          Name_zt = el.Attribute("Name_zt").Value,
                                                          Theme = el.Attribute("Theme").Value,
                                                      };
                foreach (biaojue_ with_add_model in Nodes_pingyi_)
                {
                    pingyi_list.Add(with_add_model);
                }

                pingyi_list.Sort(a);
                dataGrid_pingyi_jieguo.ItemsSource = pingyi_list;
                #endregion
            }
            catch (Exception)
            {
                // Shows one generic message for any failure above and then ends the process with
                // exit code 0, so the window never opens with half-loaded data.
                MessageBox.Show("读写数据出错！");
                Environment.Exit(0);
            }
            #endregion

        }
        #endregion
        #region 菜单项
        #region 最小化 关闭 事件 
        private void m_bt_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void x_bt_Click(object sender, RoutedEventArgs e)
        {
            // Asks for confirmation with Yes and No buttons; choosing No leaves everything
            // untouched.
            MessageBoxResult Exit = MessageBox.Show("您是否要退出系统？", "系统提示", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (Exit == MessageBoxResult.Yes)
            {
                // Both messages go out before Close, and Environment.Exit then ends the whole
                // process, including Win2 and any running timers.
                Send_.send_("首页");
                Send_.send_("服务关闭");
                Close();
                Environment.Exit(0);
            }
        }

        #endregion
        private void T_D_Click(object sender, RoutedEventArgs e)
        {
            // The T_A_F flag, not T_A_1's current Visibility, decides the direction, so the flag
            // must start in step with how T_A_1 first appears. Hidden keeps the control's layout
            // space.
            if (T_A_F == false)
            {
                T_A_1.Visibility = Visibility.Visible;
                T_A_F = true;
            }
            else
            {
                T_A_1.Visibility = Visibility.Hidden;
                T_A_F = false;
            }

        }
        private void T_A_Click(object sender, RoutedEventArgs e)
        {
            // Same toggle pattern, with the T_D_F flag switching T_0_1 between Visible and Hidden.
            if (T_D_F == false)
            {
                T_0_1.Visibility = Visibility.Visible;
                T_D_F = true;
            }
            else
            {
                T_0_1.Visibility = Visibility.Hidden;
                T_D_F = false;
            }

        }
        private void T_B_Click(object sender, RoutedEventArgs e)
        {
            // The T_B_F flag toggles T_B_1 the same way.
            if (T_B_F == false)
            {
                T_B_1.Visibility = Visibility.Visible;
                T_B_F = true;
            }
            else
            {
                T_B_1.Visibility = Visibility.Hidden;
                T_B_F = false;
            }
        }
        private void T_C_Click(object sender, RoutedEventArgs e)
        {
            // The T_C_F flag toggles T_C_1 the same way.
            if (T_C_F == false)
            {
                T_C_1.Visibility = Visibility.Visible;
                T_C_F = true;
            }
            else
            {
                T_C_1.Visibility = Visibility.Hidden;
                T_C_F = false;
            }

        }
        private void T_Exit_Click(object sender, RoutedEventArgs e)
        {

        }


        //菜单栏选择响应
        private void T_A_1_Checked(object sender, RoutedEventArgs e)
        {
            // For ZJXH_FLAG 560 or 460, the "_A" and "_B" return messages go out only while
            // DYFP_flag or SXTZ_flag equals 1. Both flags are then cleared and the general return
            // message is always sent. The three Checked handlers below repeat this block.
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


            // Models 550, 450 and 351 get one "zhu_jie_mian" message instead of the return
            // sequence above; other ZJXH_FLAG values send nothing before the page switch.
            if (Window3.M_.ZJXH_FLAG == 550 || Window3.M_.ZJXH_FLAG == 450||Window3.M_.ZJXH_FLAG==351
               )
            {
                Send_.send_("zhu_jie_mian");
            }
            // Page 0 of Tab_C_1, reached through the MId binding.
            Window3.M_.MId = 0;//原先
        }
        private void T_A_3_Checked(object sender, RoutedEventArgs e)
        {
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

            // Checks each activity button in a fixed order, and the first whose Content reads "结束"
            // blocks the switch. It warns and re-checks that activity's menu item (T_0_1, T_B_5,
            // T_B_1 to T_B_4), so a later busy activity is not reported while an earlier one runs.
            // The return block above has already run by then, even when the switch is refused.
            if (bt_xu_hao_fen_pei.Content == "结束")
            {
                System.Windows.MessageBox.Show("序号分配中，不能进行此操作", "系统提示");
                T_0_1.IsChecked = true;
            }
            else if (M_C_13_B1.Content == "结束")
            {
                System.Windows.MessageBox.Show("签到中，不能进行此操作", "系统提示");
                T_B_5.IsChecked = true;
            }
            else if (bt_bu_qian_dao.Content == "结束")
            {
                System.Windows.MessageBox.Show("补签到中，不能进行此操作", "系统提示");
                T_B_5.IsChecked = true;
            }
            else if (bt_biaojue_start.Content == "结束")
            {
                System.Windows.MessageBox.Show("表决中，不能进行此操作", "系统提示");
                T_B_1.IsChecked = true;
            }
            else if (bt_xuanju_start.Content == "结束")
            {
                System.Windows.MessageBox.Show("选举中，不能进行此操作", "系统提示");
                T_B_2.IsChecked = true;
            }
            else if (bt_pingyi_start.Content == "结束")
            {
                System.Windows.MessageBox.Show("评议中，不能进行此操作", "系统提示");
                T_B_3.IsChecked = true;
            }
            else if (bt_pingfen_start.Content == "结束")
            {
                System.Windows.MessageBox.Show("评分中，不能进行此操作", "系统提示");
                T_B_4.IsChecked = true;
            }
            else Window3.M_.MId = 2;//增加到后面 进行参数设置



        }

        private void T_A_7_Checked(object sender, RoutedEventArgs e)
        {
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
            // Page 15 of Tab_C_1, reached after the same return-message block as the other menu
            // handlers.
            Window3.M_.MId = 15;
        }

        private void T_A_4_Click(object sender, RoutedEventArgs e)
        {
            // Resets SI_win2.Id1 on click; this handler is separate from T_A_4_Checked below.
            SI_win2.Id1 = 0;
        }
        private void T_A_4_Checked(object sender, RoutedEventArgs e)
        {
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
            // Switches Tab_C_1 to page 3 through the MId binding.
            Window3.M_.MId = 3;

            // Only a Hidden Win2 is shown; if it is already Visible or Collapsed, the window and
            // button6's text stay as they are.
            if (Win2.Visibility == Visibility.Hidden)
            {
                Win2.Visibility = Visibility.Visible;
                // Sets button6 to read "关闭副屏" (close secondary screen), now that Win2 is showing.
                button6.Content = "关闭副屏";
            }

        }
        #endregion

       
    }
}
