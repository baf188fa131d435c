/*
 * Runs three timed rounds from the main window: voting, election and comment. Each round is driven
 * by one button whose caption switches between a start label and "Stop", and the caption decides
 * which branch a click takes. A round will not start while sign-in or another round shows "Stop",
 * or while both of its time fields read "00". Starting clears that round's hashtable, sends a mode
 * command and "Flag_Vol_EN" through Send_, may start Win_Clock and hooks Clock_event, with
 * M_clock_int naming the round. Stopping sends a closing command, counts the hashtable against the
 * expected total in Window3.per_sum_, fills the text boxes, strList and a history list, and
 * appends a record to doc_per before saving it to an XML file.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.IO.Ports;
using System.Printing;
using System.Windows.Threading;
using System.Xml.Linq;

namespace WpfApplication13
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow_EN : Window
    {
        #region 2013-04-17修改
        //表决
        private void bt_biaojue_start_Click(object sender, RoutedEventArgs e)
        {
            // These guards run before the start/stop switch, so they block the Stop branch as well
            // as the start. While either sign-in button shows "Stop", a running vote cannot be
            // ended either.
            if (M_C_13_B1.Content.ToString() == "Stop" || bt_bu_qian_dao.Content.ToString() == "Stop")
            {
                MessageBox.Show("Sign in is not over, not be performed!");
                return;
            }
            #region//判断选择时间
            // A block needs both fields to read exactly "00". Because this also comes before the
            // switch, a click on "Stop" is refused whenever both fields read "00".
            if (textBlock7.Text == "00" && textBlock8.Text == "00")
            {
                MessageBox.Show("Please select a time limit!", "The system prompt");  //请选择时间
                return;
            }
            #endregion
            // These three checks keep voting from starting or stopping while election, comment or
            // grading shows "Stop". The order of the checks decides which message appears first
            // when several are running.
            if (bt_xuanju_start.Content.ToString() == "Stop") //选举
            {
                MessageBox.Show("election  has begun , please stop it.");
                return;
            }
            if (bt_pingyi_start.Content.ToString() == "Stop") //评议
            {
                MessageBox.Show("comment  has begun , please stop it.");
                return;
            }
            if (bt_pingfen_start.Content.ToString() == "Stop")//测评
            {
                MessageBox.Show("grading  has begun , please stop it.");
                return;
            }
            // The caption is both label and state. A caption other than these two cases, once the
            // guards pass, makes the click do nothing because the switch has no default.
            switch (bt_biaojue_start.Content.ToString())
            {
                case "Start voting": //开始表决
                    {
                        // Answering No leaves the caption and every field unchanged, so the button
                        // can simply be clicked again.
                        MessageBoxResult dr = MessageBox.Show("Whether to start?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (dr == MessageBoxResult.Yes)
                        {
                            // False stops the periodic query to the host while the vote runs;
                            // the stop branch sets it back to true.
                            M_Timer_Flag = false;     //开启定时器显示
                            ShowRoundStart();
                            Disable_Radio();
                            M_T_5_B_FS.IsEnabled = false;
                            //判断是否是一事一表
                            switch (T_4_1.IsChecked.ToString())
                            {
                                // IsChecked is a bool?, so a null state becomes an empty string,
                                // matches neither case and leaves tabControl1 on its current page.
                                case "False":
                                    {
                                        tabControl1.SelectedIndex = 0;
                                        break;
                                    }
                                case "True":
                                    {
                                        tabControl1.SelectedIndex = 1;
                                        break;
                                    }
                            }
                            // The expected total is copied from Window3 at start and Per_in is
                            // reset to 0. The stop branch reads Window3.per_sum_ directly rather
                            // than this copy, so a change there during the round shows up in the
                            // result.
                            per_biaojue_sum_.Per_sum = Window3.per_sum_.Per_sum;
                            per_biaojue_sum_.Per_in = 0;
                            // M_S reuses its Per_in/Per_sum fields for the countdown: Per_in takes
                            // the seconds combo index and Per_sum the minutes combo index.
                            M_S.Per_in = CB_s1.SelectedIndex;
                            M_S.Per_sum = CB_m1.SelectedIndex;
                            // Setting the caption to "Stop" is what marks voting as running for
                            // the guards in all three handlers.
                            bt_biaojue_start.Content = "Stop";
                            // Emptied so that the stop branch counts only entries added during
                            // this round.
                            hashtable1.Clear();
                            // A_0 or A_2 is sent depending on first_1, and the stop branch sends
                            // A_1. A null IsChecked matches neither case, so no mode command goes
                            // out while the rest of the start still runs.
                            switch (first_1.IsChecked)
                            {
                                case (false):
                                    {
                                        Send_.send_("A_0");
                                        break;
                                    }
                                case (true):
                                    {
                                        Send_.send_("A_2");
                                        break;
                                    }
                            }
                            // Blocks the UI thread for 36 ms to leave a gap between the mode
                            // command and the "Flag_Vol_EN" command that follows.
                            System.Threading.Thread.Sleep(36);
                            Send_.send_("Flag_Vol_EN");
                            IsShow(1, 0);
                            // Zeroes the shared counters that the stop branch adds to. Pct_1 to
                            // Pct_5 and Name_zt are not reset here; the stop branch overwrites
                            // them.
                            biaojue.Per_1 = 0; biaojue.Per_2 = 0; biaojue.Per_3 = 0; biaojue.Per_4 = 0; biaojue.Per_5 = 0; biaojue.Per_6 = 0; biaojue.Per_7 =0;
                            // The clock starts only when a minute or second index is nonzero. A
                            // combo with nothing selected has index -1, which also counts as
                            // nonzero. With both at 0 the round runs without Win_Clock until Stop
                            // is pressed.
                            if (M_S.Per_sum != 0 || M_S.Per_in != 0)
                            {
                                Win_Clock.Start();
                            }
                            M_clockEvent = null;
                            // M_clock_int is 1 for voting, 2 for election and 3 for comment, set
                            // just before Clock_event is attached.
                            M_clock_int = 1;
                            // The event was cleared above, so Clock_event is its one handler.
                            M_clockEvent += new M_clock(Clock_event);    //返回计时信号
                        }
                        break;
                    }
                case "Stop":   //断开表决
                    {
                        // Stopping also asks first. On No the round keeps running and nothing is
                        // counted.
                        MessageBoxResult dr = MessageBox.Show("Whether to end?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (dr == MessageBoxResult.Yes)
                        {

                            // Stopping reverses the start steps: the controls are re-enabled, the
                            // periodic query is allowed again, the clock is stopped and the
                            // countdown text is reset from the combo boxes.
                            Enable_Radio();
                            M_Timer_Flag = true;
                            M_clockEvent = null;
                            M_T_5_B_FS.IsEnabled = true;
                            tabControl1.SelectedIndex = 2;
                            Win_Clock.Stop();  //停止计时器
                            textBlock7.Text = CB_m1.Text;  //重置计时器
                            textBlock8.Text = CB_s1.Text;  //重置计时器
                            tabControl1.SelectedIndex = 2;
                            bt_biaojue_start.Content = "Start voting";//表决
                            Send_.send_("A_1");
                            IsShow(1, 1);
                            #region
                            // Each key is counted once, with the value it holds at stop time.
                            // Values 1, 2 and 3 feed Per_1, Per_2 and Per_3, and each also adds to
                            // Per_4, the number of valid responses. Any other value is ignored,
                            // including null, which Convert.ToInt32 turns into 0. Example: keys
                            // holding 3, 3, 2, 1 and 5 give Per_3 = 2, Per_2 = 1, Per_1 = 1 and
                            // Per_4 = 4. A value that cannot be converted throws, and this loop is
                            // outside the try below.
                            foreach (object ew in hashtable1.Keys)
                            {
                                switch (Convert.ToInt32(hashtable1[ew]))
                                {
                                    case 1:
                                        {
                                            biaojue.Per_1 += 1;
                                            biaojue.Per_4 += 1;
                                            break;
                                        }
                                    case 2:
                                        {
                                            biaojue.Per_2 += 1;
                                            biaojue.Per_4 += 1;
                                            break;
                                        }
                                    case 3:
                                        {
                                            biaojue.Per_3 += 1;
                                            biaojue.Per_4 += 1;
                                            break;
                                        }
                                }
                            }
                            // Per_5 is the expected total minus the valid responses. With 50
                            // expected and the example above it is 50 - 4 = 46, so ignored values
                            // are counted as missing. It goes negative if more valid responses
                            // arrive than Window3 expects.
                            biaojue.Per_5 = Window3.per_sum_.Per_sum - biaojue.Per_4;
                            // Per_6 keeps the expected total and Per_7 the Per_in count from
                            // Window3, both read at stop time.
                            biaojue.Per_6 = Window3.per_sum_.Per_sum;
                            biaojue.Per_7 = Window3.per_sum_.Per_in;
                            // A zero expected total would make every share a division by zero,
                            // giving NaN or Infinity with doubles, so every share is set to "0%"
                            // instead.
                            if (Window3.per_sum_.Per_sum != 0)
                            { 
                                // Each share of the expected total is scaled to a percentage and
                                // rounded to a whole number. For example, 17 of 50 is 34, shown as
                                // "34%". Because of rounding, the shares need not add up to 100%.
                                biaojue.Pct_1 = Math.Round((biaojue.Per_3 * 1.0) / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                                // Math.Round rounds an exact half to the even neighbour by
                                // default: 1 of 8 is 12.5 and shows as "12%", while 3 of 8 is 37.5
                                // and shows as "38%". Pct_1 comes from Per_3 and Pct_3 from Per_1,
                                // the reverse of their numbers.
                                biaojue.Pct_2 = Math.Round((biaojue.Per_2 * 1.0) / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                                biaojue.Pct_3 = Math.Round((biaojue.Per_1 * 1.0) / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                                biaojue.Pct_4 = Math.Round((biaojue.Per_4 * 1.0) / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                                // Pct_5 is negative whenever Per_5 is.
                                biaojue.Pct_5 = Math.Round((biaojue.Per_5 * 1.0) / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                            }
                            else
                            {
                                biaojue.Pct_1 = "0%";
                                biaojue.Pct_2 = "0%";
                                biaojue.Pct_3 = "0%";
                                biaojue.Pct_4 = "0%";
                                biaojue.Pct_5 = "0%";
                            }
                            // Passes only when Per_3 (agree) is strictly greater than Per_2
                            // (oppose). A tie fails. Per_1 (abstain) plays no part.
                            if (biaojue.Per_2 < biaojue.Per_3)
                            {
                                biaojue.Name_zt = "through";   //通过
                            }
                            else { biaojue.Name_zt = "not through";  //不通过
                            }
                            //数组赋值
                            strList[0, 0] = biaojue.Per_6.ToString();
                            // Row 0 of strList holds the vote. Columns 0-1 hold the totals, 2-6
                            // the counts in Per_3, Per_2, Per_1, Per_4, Per_5 order, and 7-11 the
                            // five percentages. The comment handler fills row 2 in a different
                            // column order.
                            strList[0, 1] = biaojue.Per_7.ToString();
                            strList[0, 2] = biaojue.Per_3.ToString();
                            strList[0, 3] = biaojue.Per_2.ToString();
                            strList[0, 4] = biaojue.Per_1.ToString();
                            strList[0, 5] = biaojue.Per_4.ToString();
                            strList[0, 6] = biaojue.Per_5.ToString();
                            strList[0, 7] = biaojue.Pct_1;
                            strList[0, 8] = biaojue.Pct_2;
                            strList[0, 9] = biaojue.Pct_3;
                            strList[0, 10] = biaojue.Pct_4;
                            strList[0, 11] = biaojue.Pct_5;
                            //对话框赋值
                            tb_zan_cheng.Text = biaojue.Per_3.ToString();
                            // The text boxes show the same counts as strList, without the
                            // percentages.
                            tb_fan_dui.Text = biaojue.Per_2.ToString();
                            tb_qi_quan.Text = biaojue.Per_1.ToString();
                            tb_yi_an.Text = biaojue.Per_4.ToString();
                            tb_wei_an.Text = biaojue.Per_5.ToString();
                            #endregion
                            // The timestamp uses the current culture's date format. It becomes the
                            // record's Name both in biaojue_list and in the XML.
                            string Date_ = DateTime.Now.ToString();
                            // A blank or whitespace-only theme becomes "No theme". Any other text
                            // is kept as typed, without trimming.
                            string Theme = (txt_bj.Text.Trim().Length == 0) ? "No theme" : txt_bj.Text;
                            //队列
                            biaojue_list.Insert(0, new biaojue_
                            {
                                Theme = Theme,
                                Name = Date_,
                                Name_zt = biaojue.Name_zt,
                                Per_1 = biaojue.Per_1,
                                Per_2 = biaojue.Per_2,
                                Per_3 = biaojue.Per_3,
                                Per_4 = biaojue.Per_4,
                                Per_5 = biaojue.Per_5,
                                Per_6 = biaojue.Per_6,
                                Per_7 = biaojue.Per_7
                            });
                            //保存XML
                            try
                            {
                                // Single() throws unless the document has exactly one
                                // biaojue_list_xml element. The catch then also skips the save and
                                // tells the user, while the in-memory list above has already been
                                // updated.
                                XElement rootElement = doc_per.Descendants("biaojue_list_xml").
                                                     Select(ew => ew).Single();
                                // The XML record carries the same counts, result, timestamp and
                                // theme as the entry inserted at index 0 of biaojue_list, which
                                // keeps the newest first. The percentages are not stored.
                                XElement output = new XElement("biaojue_xml",
                                                                 new XAttribute("per_1", biaojue.Per_1),
                                                                 new XAttribute("per_2", biaojue.Per_2),
                                                                 new XAttribute("per_3", biaojue.Per_3),
                                                                 new XAttribute("per_4", biaojue.Per_4),
                                                                 new XAttribute("per_5", biaojue.Per_5),
                                                                 new XAttribute("per_6", biaojue.Per_6),
                                                                 new XAttribute("per_7", biaojue.Per_7),
                                                                 new XAttribute("Name_zt", biaojue.Name_zt),
                                                                 new XAttribute("Name", Date_),
                                                                 new XAttribute("Theme", Theme));
                                // The element joins the in-memory doc_per before the save. If Save
                                // then fails, the element stays in doc_per and is written by the
                                // next successful save.
                                rootElement.Add(output);
                                // The path is relative to the working directory, so the save
                                // target depends on where the program is launched from. Any save
                                // failure is reported to the user.
                                doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                            }
                            catch (Exception) { MessageBox.Show("Read and write data error!"); }
                        }
                        break;
                    }

            }
        }
        //选举
        private void bt_xuanju_start_Click(object sender, RoutedEventArgs e)
        {
            // The guards mirror the voting handler, with bt_biaojue_start checked in place of this
            // button. They also apply when the caption is "Stop".
            if (M_C_13_B1.Content.ToString() == "Stop" || bt_bu_qian_dao.Content.ToString() == "Stop")
            {
                MessageBox.Show("Sign in is not over, not be performed!");
                return;
            }
            #region//判断选择时间
            // The election page shows the time in textBlock11 and textBlock12.
            if (textBlock11.Text == "00" && textBlock12.Text == "00")
            {
                MessageBox.Show("Please select a time limit!", "The system prompt");  //请选择时间
                return;
            }
            #endregion
            if (bt_biaojue_start.Content.ToString() == "Stop") //表决
            {
                MessageBox.Show("voting  has begun , please stop it.");
                return;
            }
            if (bt_pingyi_start.Content.ToString() == "Stop") //评议
            {
                MessageBox.Show("comment  has begun , please stop it.");
                return;
            }
            if (bt_pingfen_start.Content.ToString() == "Stop")//测评
            {
                MessageBox.Show("grading  has begun , please stop it.");
                return;
            }
            // Only "Start election" and "Stop" lead anywhere; any other caption makes the click do
            // nothing.
            switch (bt_xuanju_start.Content.ToString())
            {
                case "Start election": //开始选举
                    {
                        MessageBoxResult dr = MessageBox.Show("Whether to start?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (dr == MessageBoxResult.Yes)
                        {
                            M_Timer_Flag = false;     //开启定时器显示
                            ShowRoundStart();
                            Disable_Radio();
                            #region//判断是否是一事一表
                            // A null IsChecked leaves tabControl2 on its current page.
                            switch (T_4_1.IsChecked.ToString())
                            {
                                case "False":
                                    {
                                        tabControl2.SelectedIndex = 0;
                                        break;
                                    }
                                case "True":
                                    {
                                        tabControl2.SelectedIndex = 1;
                                        break;
                                    }
                            }
                            #endregion
                            M_T_5_B_FS1.IsEnabled = false;
                            bt_xuanju_start.Content = "Stop";
                            per_xuanju_sum_.Per_sum = Window3.per_sum_.Per_sum;
                            per_xuanju_sum_.Per_in = 0;
                            M_S.Per_in = CB_s1.SelectedIndex;
                            M_S.Per_sum = CB_m1.SelectedIndex;
                            // Three collections are emptied. hashtable3 holds the responses read
                            // at stop, hashtable_xuanju the per-name counts built from them, and
                            // xuanju_list the rows bound to the grid. Without this, counts from an
                            // earlier round would carry over.
                            hashtable3.Clear();
                            xuanju_list.Clear();
                            hashtable_xuanju.Clear();
                            #region//初始化
                            // The shared counters are zeroed as in the other rounds, while the
                            // election stop branch counts into hashtable_xuanju instead.
                            biaojue.Per_1 = 0;
                            biaojue.Per_2 = 0;
                            biaojue.Per_3 = 0;
                            biaojue.Per_4 = 0;
                            biaojue.Per_5 = 0;
                            biaojue.Per_6 = 0;
                            biaojue.Per_7 = 0;
                            #endregion
                            // C_0 or C_2 is sent depending on first_1, and nothing is sent when it
                            // is null. The stop branch sends C_1.
                            switch (first_1.IsChecked)
                            {
                                case (false):
                                    {
                                        Send_.send_("C_0");
                                        break;
                                    }
                                case (true):
                                    {
                                        Send_.send_("C_2");
                                        break;
                                    }
                            }
                            System.Threading.Thread.Sleep(36);
                            Send_.send_("Flag_Vol_EN");
                            IsShow(2, 0);
                            // Same clock rule as voting: a -1 index from an empty combo also
                            // starts Win_Clock.
                            if (M_S.Per_in != 0 || M_S.Per_sum != 0)
                            {
                                Win_Clock.Start();
                            }
                            M_clockEvent = null;
                            // M_clock_int becomes 2 while the election runs.
                            M_clock_int = 2;
                            M_clockEvent += new M_clock(Clock_event);    //返回计时信号
                        }
                        break;
                    }
                case "Stop":   //断开选举
                    {
                        MessageBoxResult dr = MessageBox.Show("Whether to end?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (dr == MessageBoxResult.Yes)
                        {
                            Enable_Radio();
                            M_Timer_Flag = true;
                            M_clockEvent = null;
                            M_T_5_B_FS1.IsEnabled = true;
                            tabControl2.SelectedIndex = 2;
                            Win_Clock.Stop();  //停止计时器
                            textBlock7.Text = CB_m1.Text;  //重置计时器
                            textBlock8.Text = CB_s1.Text;  //重置计时器
                            tabControl2.SelectedIndex = 2;
                            Send_.send_("C_1");
                            bt_xuanju_start.Content = "Start election";//选举
                            IsShow(2, 1);

                            #region
                            // hashtable3 is read by value, not by key. Equal values are counted
                            // together: values "A", "B", "A" give A = 2 and B = 1. Values compare
                            // with Equals, so the number 7 and the string "7" would count apart. A
                            // null value makes ContainsKey throw, and this loop sits outside the
                            // try.
                            foreach (Object ew in hashtable3.Values)
                            {
                                if (hashtable_xuanju.ContainsKey(ew))
                                {
                                    hashtable_xuanju[ew] = Convert.ToInt32(hashtable_xuanju[ew]) + 1;
                                }
                                else
                                {
                                    hashtable_xuanju.Add(ew, 1);
                                }
                            }
                            try
                            {
                                // Everything from here to the save is inside one try, so a missing
                                // or duplicated xuanju_list_xml element drops the XML record and
                                // the grid rebind, and the user is told. The name list entry below
                                // has already been added by then.
                                string Theme = (txt_xj.Text.Trim().Length == 0) ? "No theme" : txt_xj.Text;
                                string Date_ = DateTime.Now.ToString();
                                // The name list gets only the timestamp and theme for this round.
                                // The per-name counts go to xuanju_list and the XML.
                                xuanju_name_list.Insert(0, new biaojue_ { Name = Date_, Theme = Theme });
                                XElement rootElement = doc_per.Descendants("xuanju_list_xml").
                                                     Select(ew => ew).Single();
                                // One xuanju_shijian element is added per round, and each name's
                                // count is nested under it, so the XML groups results by round.
                                XElement output = new XElement("xuanju_shijian",
                                                                 new XAttribute("timer", Date_),
                                                                 new XAttribute("Theme", Theme));
                                rootElement.Add(output);
                                // Hashtable key order is undefined, so the grid rows and the XML
                                // entries come in no set order. Only the leading-name display
                                // below is sorted.
                                foreach (object ew in hashtable_xuanju.Keys)
                                {
                                    string temp_pct = "";
                                    // Each share is the name's count over the expected total, not
                                    // over the selections made. For example, 12 with 50 expected
                                    // is 24%, so the shares of all names need not add up to 100%.
                                    if (Window3.per_sum_.Per_sum == 0)
                                    {
                                        xuanju_list.Add(new biaojue_ { Name = ew.ToString(), Per_1 = Convert.ToInt32(hashtable_xuanju[ew]), Pct_1 = "0%" });
                                        temp_pct = "0%";
                                    }
                                    else
                                    {
                                        xuanju_list.Add(new biaojue_ { Name = ew.ToString(), Per_1 = Convert.ToInt32(hashtable_xuanju[ew]), Pct_1 = Math.Round(Convert.ToDouble(hashtable_xuanju[ew]) / Window3.per_sum_.Per_sum * 100).ToString() + "%" });
                                        // temp_pct repeats the same rounding so the XML percentage
                                        // matches the grid's Pct_1.
                                        temp_pct = (Math.Round(Convert.ToDouble(hashtable_xuanju[ew]) / Window3.per_sum_.Per_sum * 100).ToString()) + "%";
                                    }
                                    XElement output_1 = new XElement("xuanju_xml",
                                                                         new XAttribute("name", ew.ToString()),
                                                                         new XAttribute("poll", Convert.ToInt32(hashtable_xuanju[ew])),
                                                                         new XAttribute("percentage", temp_pct));
                                    output.Add(output_1);
                                }
                                // The binding comes after the loop, so the grid receives the
                                // complete list for this round.
                                Datagrid_xuan_ju_1.ItemsSource = xuanju_list;
                                // With no responses the list is empty and txt_idnum1 and
                                // txt_idnum2 keep their previous text.
                                if (xuanju_list.Count > 0)
                                {
                                    // A copy is sorted so the grid's own order is untouched. The
                                    // comparer is built with "Per_1" and DESC, and sorted[0] fills
                                    // the two leading-name boxes. List.Sort does not keep the
                                    // order of equal items, so with a tie either name may show.
                                    var sorted = xuanju_list.ToList();
                                    sorted.Sort(new Preface<biaojue_>(new biaojue_(), "Per_1", PrefaceInfo.Direction.DESC));
                                    txt_idnum1.Text = sorted[0].Name;
                                    txt_idnum2.Text = sorted[0].Per_1.ToString();
                                }
                                // The save runs only if every step above succeeded. Otherwise
                                // doc_per keeps any elements already added, and they are written
                                // by the next successful save.
                                doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                            }
                            catch (Exception) { MessageBox.Show("Read and write data error!"); }
                            #endregion
                        }
                        break;
                    }
            }
        }
        //评议
        private void bt_pingyi_start_Click(object sender, RoutedEventArgs e)
        {
            // The guards match the other rounds. The time check reads the comment page's
            // textBlock15 and textBlock16.
            if (M_C_13_B1.Content.ToString() == "Stop" || bt_bu_qian_dao.Content.ToString() == "Stop")
            {
                MessageBox.Show("Sign in is not over, not be performed!");
                return;
            }
            #region//判断选择时间
            if (textBlock15.Text == "00" && textBlock16.Text == "00")
            {
                MessageBox.Show("Please select a time limit!", "The system prompt");  //请选择时间
                return;
            }
            #endregion
            if (bt_xuanju_start.Content.ToString() == "Stop") //选举
            {
                MessageBox.Show("election  has begun , please stop it.");
                return;
            }
            if (bt_biaojue_start.Content.ToString() == "Stop") //表决
            {
                MessageBox.Show("voting  has begun , please stop it.");
                return;
            }
            if (bt_pingfen_start.Content.ToString() == "Stop")//测评
            {
                MessageBox.Show("grading  has begun , please stop it.");
                return;
            }
            switch (bt_pingyi_start.Content.ToString())
            {
                case "Start comment": //开始评议
                    {
                        MessageBoxResult dr = MessageBox.Show("Whether to start?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (dr == MessageBoxResult.Yes)
                        {
                            M_Timer_Flag = false;     //开启定时器显示
                            ShowRoundStart();
                            Disable_Radio();
                            M_T_5_B_FS2.IsEnabled = false;
                            //判断是否是一事一表
                            switch (T_4_1.IsChecked.ToString())
                            {
                                // A null IsChecked leaves tabControl3 on its current page.
                                case "False":
                                    {
                                        tabControl3.SelectedIndex = 0;
                                        break;
                                    }
                                case "True":
                                    {
                                        tabControl3.SelectedIndex = 1;
                                        break;
                                    }
                            }
                            per_pingyi_sum_.Per_sum = Window3.per_sum_.Per_sum;
                            per_pingyi_sum_.Per_in = 0;
                            M_S.Per_in = CB_s1.SelectedIndex;
                            M_S.Per_sum = CB_m1.SelectedIndex;
                            bt_pingyi_start.Content = "Stop";
                            // hashtable2 holds this round's responses and is emptied before the
                            // round begins.
                            hashtable2.Clear();
                            #region//初始化
                            biaojue.Per_1 = 0;
                            biaojue.Per_2 = 0;
                            biaojue.Per_3 = 0;
                            biaojue.Per_4 = 0;
                            biaojue.Per_5 = 0;
                            biaojue.Per_6 = 0;
                            biaojue.Per_7 = 0;
                            #endregion
                            // B_0 or B_2 is sent depending on first_1, and nothing is sent when it
                            // is null. The stop branch sends B_1.
                            switch (first_1.IsChecked)
                            {
                                case (false):
                                    {
                                        Send_.send_("B_0");
                                        break;
                                    }
                                case (true):
                                    {
                                        Send_.send_("B_2");
                                        break;
                                    }
                            }
                            System.Threading.Thread.Sleep(36);
                            Send_.send_("Flag_Vol_EN");
                            IsShow(3, 0);
                            if (M_S.Per_sum != 0 || M_S.Per_in != 0)
                            {
                                Win_Clock.Start();
                            }
                            M_clockEvent = null;
                            // M_clock_int becomes 3 while the comment round runs.
                            M_clock_int = 3;
                            M_clockEvent += new M_clock(Clock_event);    //返回计时信号
                        }
                        break;
                    }
                case "Stop":   //断开评议
                    {
                        MessageBoxResult dr = MessageBox.Show("Whether to end?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (dr == MessageBoxResult.Yes)
                        {
                            Enable_Radio();
                            M_Timer_Flag = true;
                            M_clockEvent = null;
                            M_T_5_B_FS2.IsEnabled = true;
                            tabControl3.SelectedIndex = 2;
                            Win_Clock.Stop();  //停止计时器
                            textBlock7.Text = CB_m1.Text;  //重置计时器
                            textBlock8.Text = CB_s1.Text;  //重置计时器
                            bt_pingyi_start.Content = "Start comment";//评议
                            Send_.send_("B_1");
                            IsShow(3, 1);
                            tabControl3.SelectedIndex = 2;
                            #region
                            // Counted exactly as in voting: values 1, 2 and 3 go to Per_1, Per_2
                            // and Per_3 and also to Per_4. Other values are ignored and so end up
                            // in Per_5.
                            foreach (object ew in hashtable2.Keys)
                            {
                                switch (Convert.ToInt32(hashtable2[ew]))
                                {
                                    case 1:
                                        {
                                            biaojue.Per_1 += 1;
                                            biaojue.Per_4 += 1;
                                            break;
                                        }
                                    case 2:
                                        {
                                            biaojue.Per_2 += 1;
                                            biaojue.Per_4 += 1;
                                            break;
                                        }
                                    case 3:
                                        {
                                            biaojue.Per_3 += 1;
                                            biaojue.Per_4 += 1;
                                            break;
                                        }
                                }
                            }
                            // For example, 30 expected with 25 valid responses gives Per_5 = 5. It
                            // goes negative when valid responses exceed the expected total.
                            biaojue.Per_5 = Window3.per_sum_.Per_sum - biaojue.Per_4;
                            biaojue.Per_6 = Window3.per_sum_.Per_sum;
                            biaojue.Per_7 = Window3.per_sum_.Per_in;
                            // Unlike voting, the text boxes are filled before the percentages and
                            // the result are worked out. They show counts only, so the order does
                            // not change what appears.
                            Tb_manyi.Text = biaojue.Per_3.ToString();
                            Tb_jibenmanyi.Text = biaojue.Per_2.ToString();
                            Tb_bumanyi.Text = biaojue.Per_1.ToString();
                            TB_pingyi_yian.Text = biaojue.Per_4.ToString();
                            Tb_pingyi_weian.Text = biaojue.Per_5.ToString();
                            //百分比
                            if (Window3.per_sum_.Per_sum != 0)
                            {
                                // Same rounding as voting: 2 of 40 is exactly 5 and shows as "5%",
                                // while 1 of 40 is 2.5 and shows as "2%" under round-half-to-even.
                                // Pct_1 again comes from Per_3 and Pct_3 from Per_1.
                                biaojue.Pct_1 = Math.Round((biaojue.Per_3 * 1.0) / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                                biaojue.Pct_2 = Math.Round((biaojue.Per_2 * 1.0) / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                                biaojue.Pct_3 = Math.Round((biaojue.Per_1 * 1.0) / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                                biaojue.Pct_4 = Math.Round((biaojue.Per_4 * 1.0) / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                                biaojue.Pct_5 = Math.Round((biaojue.Per_5 * 1.0) / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                            }
                            else
                            {
                                // A zero expected total skips the division and shows every share
                                // as "0%".
                                biaojue.Pct_1 = "0%";
                                biaojue.Pct_2 = "0%";
                                biaojue.Pct_3 = "0%";
                                biaojue.Pct_4 = "0%";
                                biaojue.Pct_5 = "0%";
                            }
                            #region//数组存值
                            // Row 2 uses a different layout from voting's row 0. The counts Per_3,
                            // Per_2, Per_1, Per_4 and Per_5 sit in columns 0-4, the totals in 5-6,
                            // and the percentages in 7-11 as before.
                            strList[2, 5] = biaojue.Per_6.ToString();
                            strList[2, 6] = biaojue.Per_7.ToString();
                            strList[2, 0] = biaojue.Per_3.ToString();
                            strList[2, 1] = biaojue.Per_2.ToString();
                            strList[2, 2] = biaojue.Per_1.ToString();
                            strList[2, 3] = biaojue.Per_4.ToString();
                            strList[2, 4] = biaojue.Per_5.ToString();
                            strList[2, 7] = biaojue.Pct_1;
                            strList[2, 8] = biaojue.Pct_2;
                            strList[2, 9] = biaojue.Pct_3;
                            strList[2, 10] = biaojue.Pct_4;
                            strList[2, 11] = biaojue.Pct_5;
                            #endregion
                            // A strict rule as in voting: Per_3 (satisfied) must exceed Per_1
                            // (dissatisfied).
                            if (biaojue.Per_1 < biaojue.Per_3)
                            {
                                // Example: 20 in Per_3 against 5 in Per_1 passes, while 10 against
                                // 10 fails. Per_2 plays no part.
                                biaojue.Name_zt = "through";   //通过
                            }
                            else { biaojue.Name_zt = "not through";  //不通过
                            }
                            #endregion
                            // The timestamp and theme are built as in voting, here from txt_py.
                            string Date_ = DateTime.Now.ToString();
                            string Theme = (txt_py.Text.Trim().Length == 0) ? "No theme" : txt_py.Text;
                            //队列
                            pingyi_list.Insert(0, new biaojue_
                            {
                                Theme = Theme,
                                Name = Date_,
                                Name_zt = biaojue.Name_zt,
                                Per_1 = biaojue.Per_1,
                                Per_2 = biaojue.Per_2,
                                Per_3 = biaojue.Per_3,
                                Per_4 = biaojue.Per_4,
                                Per_5 = biaojue.Per_5,
                                Per_6 = biaojue.Per_6,
                                Per_7 = biaojue.Per_7
                            });
                            try
                            {
                                // Comment history goes under pingyi_list_xml. Single() fails
                                // unless exactly one such element exists, and the failure is
                                // reported to the user along with any save error.
                                XElement rootElement = doc_per.Descendants("pingyi_list_xml").
                                                     Select(ew => ew).Single();
                                // The record has the same attributes as voting's biaojue_xml but
                                // is named pingyi_xml, so the two histories stay separate.
                                XElement output = new XElement("pingyi_xml",
                                                                 new XAttribute("per_1", biaojue.Per_1),
                                                                 new XAttribute("per_2", biaojue.Per_2),
                                                                 new XAttribute("per_3", biaojue.Per_3),
                                                                 new XAttribute("per_4", biaojue.Per_4),
                                                                 new XAttribute("per_5", biaojue.Per_5),
                                                                 new XAttribute("per_6", biaojue.Per_6),
                                                                 new XAttribute("per_7", biaojue.Per_7),
                                                                 new XAttribute("Name_zt", biaojue.Name_zt),
                                                                 new XAttribute("Name", Date_),
                                                                 new XAttribute("Theme", Theme));
                                // As in voting, if the save fails the element stays in doc_per and
                                // is written by a later successful save.
                                rootElement.Add(output);
                                doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                            }
                            catch (Exception) { MessageBox.Show("Read and write data error!"); }
                        }
                        break;
                    }
            }
        }
        #endregion
    }
}
