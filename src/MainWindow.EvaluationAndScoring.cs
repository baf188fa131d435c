/*
 * Runs the evaluation and scoring rounds, keeps two groups of four toggle controls in step, and
 * deletes stored vote, election and scoring results. Each round button's caption holds the round
 * state: while a round runs the caption is "结束". A round cannot start while sign-in or any other
 * kind of round shows that caption. Starting a round resets counters, sends a command through
 * Send_.send_ and attaches Clock_event to M_clockEvent. Ending a round detaches the clock, tallies
 * the responses gathered in hashtable2 or hashtable4, adds a history entry to a list and adds an
 * XML node to doc_per. Every save and delete writes doc_per to the same relative file path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using System.Collections;
using System.Threading;
using System.IO.Ports;
using System.Windows.Threading;
using System.Media;


namespace WpfApplication13
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Starts or ends an evaluation round, depending on the current caption of bt_pingyi_start.
        /// </summary>
        private void bt_pingyi_start_Click(object sender, RoutedEventArgs e)
        {
            // Sign-in counts as running while either sign-in button shows the end caption. In that
            // case only the else branch runs, which shows a message.
            if (!(M_C_13_B1.Content.ToString() == "结束" || bt_bu_qian_dao.Content.ToString()=="结束"))
            {
                // Both time text blocks reading "00" means no time limit was picked. This check
                // comes before the caption switch, so it applies to ending a round as well as
                // starting one.
                if (textBlock15.Text == "00" && textBlock16.Text == "00")
                {
                    System.Windows.MessageBox.Show("请选择时限！", "系统提示");
                    return;
                }
                // Only one kind of round may run at a time. A vote, election or scoring button
                // that shows the end caption blocks this one.
                if (bt_xuanju_start.Content.ToString() == "结束")
                {
                    System.Windows.MessageBox.Show("选举已开始，请先结束选举！");
                    return;
                }
                if (bt_biaojue_start.Content.ToString()=="结束")
                {
                    System.Windows.MessageBox.Show("表决已开始，请先结束表决！");
                    return;
                }
                if (bt_pingfen_start.Content.ToString() == "结束")
                {

                    System.Windows.MessageBox.Show("评分已开始，请先结束评分！");
                    return;
                }
                // "开始评议" means no evaluation is running and "结束" means one is. Setting the caption
                // is the state change.
                switch (bt_pingyi_start.Content.ToString())
                {
                    case "开始评议":
                        MessageBoxResult result = System.Windows.MessageBox.Show("是否开始新一轮评议？", "系统提示", MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (result == MessageBoxResult.Yes)
                        {
                            // M_Timer_Flag stays false while the round runs and is set back to
                            // true when it ends.
                            M_Timer_Flag = false;
                            ShowRoundStart();
                            Disable_Radio();
                            M_T_5_B_FS2.IsEnabled = false;
                            // IsChecked is a nullable bool. A null state turns into an empty
                            // string, matches neither case and leaves the tab as it was.
                            switch (T_4_1.IsChecked.ToString())
                            {
                                case "False":
                                    tabControl3.SelectedIndex = 0;
                                    break;
                                case "True":
                                    tabControl3.SelectedIndex = 1;
                                    break;
                            }

                            IsShow(3, 0);//评议界面显示
                            bt_pingyi_start.Content = "结束";

                            // The round's expected total comes from Window3, and its count of
                            // people in starts again at zero.
                            per_pingyi_sum_.Per_sum = Window3.per_sum_.Per_sum;
                            per_pingyi_sum_.Per_in = 0;
                            // M_S keeps the selected indices of CB_s1 and CB_m1. When both are
                            // zero the clock is not started below.
                            M_S.Per_in = CB_s1.SelectedIndex;
                            M_S.Per_sum = CB_m1.SelectedIndex;
                            // hashtable2 collects this round's responses, one value per key, so it
                            // is emptied here so none carry over from before.
                            hashtable2.Clear();

                            #region
                            // These tallies are shared with the vote round, so they are zeroed
                            // before this round adds to them.
                            biaojue.Per_1 = 0;
                            biaojue.Per_2 = 0;
                            biaojue.Per_3 = 0;
                            biaojue.Per_4 = 0;
                            biaojue.Per_5 = 0;
                            biaojue.Per_6 = 0;
                            biaojue.Per_7 = 0;
                            #endregion
                            

                            // first_1 chooses which start command goes out. If its IsChecked is
                            // null, neither command is sent.
                            if (first_1.IsChecked == false)
                            {
                                Send_.send_("B_0");
                            }
                            else if (first_1.IsChecked == true)
                            {
                                Send_.send_("B_2");
                            }
                            Thread.Sleep(36);
                            Send_.send_("Flag_Vol");
                            // The clock starts when at least one of the two indices is nonzero.
                            // With both at zero the round has no timer and only ends by hand.
                            if ((M_S.Per_sum == 0 && M_S.Per_in == 0) != true)
                            {
                                Win_Clock.Start();
                            }
                            // Setting the delegate to null first leaves Clock_event as its only
                            // handler. M_clock_int is 3 for this round and 4 for a scoring round.
                            M_clockEvent = null;
                            M_clock_int = 3;
                            M_clockEvent += Clock_event;
                        }
                        break;
                    case "结束":
                        MessageBoxResult result_ = System.Windows.MessageBox.Show("是否立即结束评议？", "系统提示", MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (result_ == MessageBoxResult.Yes)
                        {
                            // Ending undoes the start steps: radios come back on, the timer flag
                            // is restored, the clock handler is dropped and the clock stops.
                            Enable_Radio();
                            M_Timer_Flag = true;
                            M_clockEvent = null;
                            M_T_5_B_FS2.IsEnabled = true;
                            tabControl3.SelectedIndex = 2;
                            Win_Clock.Stop();

                            // The two display blocks go back to the combo boxes' current text.
                            textBlock7.Text = CB_m1.Text;
                            textBlock8.Text = CB_s1.Text;
                            bt_pingyi_start.Content = "开始评议";
                            Send_.send_("B_1");
                            #region pinyi
                            #region  统计评议人员
                            tabControl3.SelectedIndex = 2;
                            // Each stored value of 1, 2 or 3 raises Per_1, Per_2 or Per_3 and also
                            // the response count Per_4. Any other value is skipped. For example,
                            // the values 1, 3, 3 and 5 give Per_1 = 1, Per_3 = 2 and Per_4 = 3.
                            foreach (var num in hashtable2.Keys)
                            {

                                switch (Convert.ToInt32(hashtable2[num]))
                                {
                                    case 1: { biaojue.Per_1 += 1; biaojue.Per_4 += 1; } break;
                                    case 2: { biaojue.Per_2 += 1; biaojue.Per_4 += 1; } break;
                                    case 3: { biaojue.Per_3 += 1; biaojue.Per_4 += 1; } break;
                                }
                            }
                            // The responses are dropped once counted, so a second end cannot count
                            // them twice.
                            hashtable2.Clear();


                            // Per_5 is the expected total minus the responses. With 10 expected
                            // and 3 responses, it is 7.
                            biaojue.Per_5 = Window3.per_sum_.Per_sum - biaojue.Per_4;
                            #endregion
                            biaojue.Per_6 = Window3.per_sum_.Per_sum;
                            biaojue.Per_7 = Window3.per_sum_.Per_in;
                            // The display order is reversed: Per_3 goes in the first box and Per_1
                            // in the third. The percentages and the strList columns follow the
                            // same order.
                            Tb_manyi.Text = biaojue.Per_3.ToString();
                            Tb_jibenmanyi.Text = biaojue.Per_2.ToString();
                            Tb_bumanyi.Text = biaojue.Per_1.ToString();
                            TB_pingyi_yian.Text = biaojue.Per_4.ToString();
                            Tb_pingyi_weian.Text = biaojue.Per_5.ToString();
                            #region

                            // A zero total would turn the division into NaN or Infinity text, so
                            // all five percentages fall back to "0%".
                            if (Window3.per_sum_.Per_sum != 0)
                            {
                                // Each ratio is scaled to a percentage and rounded to a whole
                                // number. For example, 2 of 3 gives 66.67, shown as "67%". The five
                                // percentages need not add up to 100.
                                biaojue.Pct_1 = Math.Round((double)biaojue.Per_3 / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                                biaojue.Pct_2 = Math.Round((double)biaojue.Per_2 / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                                biaojue.Pct_3 = Math.Round((double)biaojue.Per_1 / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                                biaojue.Pct_4 = Math.Round((double)biaojue.Per_4 / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                                biaojue.Pct_5 = Math.Round((double)biaojue.Per_5 / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                            }
                            else
                            {
                                biaojue.Pct_1 = "0%";
                                biaojue.Pct_2 = "0%";
                                biaojue.Pct_3 = "0%";
                                biaojue.Pct_4 = "0%";
                                biaojue.Pct_5 = "0%";
                            }
                            #endregion
                            #region datagrid数据
                            // Row 2 of strList holds this round's results. Columns 0 to 4 hold the
                            // counts in display order, 5 and 6 hold the two totals, and 7 to 11
                            // hold the percentages.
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
                            // The round passes only when Per_3 is strictly greater than Per_1. A
                            // tie such as 2 against 2 does not pass.
                            if (biaojue.Per_1 < biaojue.Per_3)
                            {
                                biaojue.Name_zt = "通过";
                            }
                            else
                            {
                                biaojue.Name_zt = "未通过";
                            }
                            #region 评议

                            // The timestamp, in the current culture's format, becomes the entry's
                            // Name. It identifies the round both in the list and in the XML node.
                            string string_1 = DateTime.Now.ToString();
                            // An empty or all-blank topic is stored as "无". Any other topic is
                            // stored untrimmed.
                            string string_2 = txt_py.Text.Trim().Length == 0 ? "无" : txt_py.Text;

                            #region 缓存
                            // New rounds go in at index 0, so the history lists the newest first.
                            pingyi_list.Insert(0, new biaojue_ { Theme = string_2, Name = string_1, Name_zt = biaojue.Name_zt, Per_1 = biaojue.Per_1, Per_2 = biaojue.Per_2, Per_3 = biaojue.Per_3, Per_4 = biaojue.Per_4, Per_5 = biaojue.Per_5, Per_6 = biaojue.Per_6, Per_7 = biaojue.Per_7 });

                            #endregion



                            #region 保存
                            try
                            {
                                // Single requires exactly one "pingyi_list_xml" node. If there is
                                // none, or more than one, it throws, and the catch skips saving
                                // this round to the file and tells the user. The in-memory history
                                // still holds it.
                                XElement pinyi_xml = doc_per.Descendants("pingyi_list_xml").Select(ew => ew).Single();
                                // The node repeats the in-memory entry's fields. Its attribute
                                // names are lowercase per_1 to per_7, plus Name_zt, Name and
                                // Theme.
                                XElement pingyi_xml_1 = new XElement("pingyi_xml", 
                                    new XAttribute("per_1", biaojue.Per_1),
                                    new XAttribute("per_2", biaojue.Per_2),
                                    new XAttribute("per_3", biaojue.Per_3),
                                    new XAttribute("per_4", biaojue.Per_4),
                                    new XAttribute("per_5", biaojue.Per_5),
                                    new XAttribute("per_6", biaojue.Per_6),
                                    new XAttribute("per_7", biaojue.Per_7),
                                    new XAttribute("Name_zt", biaojue.Name_zt),
                                    new XAttribute("Name", string_1),
                                    new XAttribute("Theme", string_2));
                               
                                
                                pinyi_xml.Add(pingyi_xml_1);

                                // The relative path resolves against the process's current working
                                // directory.
                                doc_per.Save(@"..\..\source\Yu_hui_Ren_Yan.xml");
                            }
                            catch (Exception)
                            { System.Windows.MessageBox.Show("读写数据出错！"); }
                            


                            #endregion
                            #endregion
                            #endregion
                            // The result view is shown only after the tally and the save attempt.
                            IsShow(3, 1);


                        }
                        break;

                }
            }
            else 
            {
                System.Windows.MessageBox.Show("签到尚未结束，不能进行评议！");
            }

        }

        /// <summary>
        /// Starts or ends a scoring round. It follows the same guards and caption states as the
        /// evaluation round but uses tabControl4, textBlock19/20 and hashtable4.
        /// </summary>
        private void bt_pingfen_start_Click(object sender, RoutedEventArgs e)
        {
            if (!(M_C_13_B1.Content.ToString() == "结束" || bt_bu_qian_dao.Content.ToString() == "结束"))
            {
                if (textBlock19.Text == "00" && textBlock20.Text == "00")
                {
                    System.Windows.MessageBox.Show("请选择时限！", "系统提示");
                    return;
                }
                if (bt_xuanju_start.Content.ToString() == "结束")
                {
                    System.Windows.MessageBox.Show("选举已开始，请先结束选举！");
                    return;
                }
                
                // As with evaluation, a running evaluation or vote round blocks scoring.
                if (bt_pingyi_start.Content.ToString() == "结束")
                {

                    System.Windows.MessageBox.Show("评议已开始，请先结束评议！");
                    return;
                }
                if (bt_biaojue_start.Content.ToString()=="结束")
                {
                    System.Windows.MessageBox.Show("表决已开始，请先结束表决！");
                    return;
                }

                switch (bt_pingfen_start.Content.ToString())
                {
                    case "开始评分":
                        MessageBoxResult result = System.Windows.MessageBox.Show("是否开始新一轮评分？", "系统提示", MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (result == MessageBoxResult.Yes)
                        {
                            M_Timer_Flag = false;
                            ShowRoundStart();
                            Disable_Radio();
                            M_T_5_B_FS3.IsEnabled = false;
                            switch (T_4_1.IsChecked.ToString())
                            {
                                case "False":
                                    tabControl4.SelectedIndex = 0;
                                    break;
                                case "True":
                                    tabControl4.SelectedIndex = 1;
                                    break;
                            }

                            // Copies the expected total and resets the count-in, as at the start
                            // of an evaluation round.
                            per_pingfen_sum_.Per_sum = Window3.per_sum_.Per_sum;
                            per_pingfen_sum_.Per_in = 0;
                            M_S.Per_in = CB_s1.SelectedIndex;
                            M_S.Per_sum = CB_m1.SelectedIndex;
                            bt_pingfen_start.Content = "结束";
                            #region 清空缓存
                            // hashtable4 collects one score per name during the round.
                            // pingfen_list is rebuilt from it when the round ends.
                            hashtable4.Clear();
                            pingfen_list.Clear();
                            #endregion
                            
                            // The start command depends on first_1, and a null IsChecked again
                            // sends nothing.
                            if (first_1.IsChecked == false)
                            {
                                Send_.send_("D_0");
                            }
                            else if (first_1.IsChecked == true)
                            {
                                Send_.send_("D_2");
                            }
                            Thread.Sleep(36);
                            Send_.send_("Flag_Vol");
                            IsShow(4, 0);
                            #region
                            // The shared tallies are zeroed here as well.
                            biaojue.Per_1 = 0;
                            biaojue.Per_2 = 0;
                            biaojue.Per_3 = 0;
                            biaojue.Per_4 = 0;
                            biaojue.Per_5 = 0;
                            biaojue.Per_6 = 0;
                            biaojue.Per_7 = 0;
                            #endregion
                            // The same rule as evaluation: the clock runs only when a time index
                            // is nonzero.
                            if ((M_S.Per_sum == 0 && M_S.Per_in == 0) != true)
                            {
                                Win_Clock.Start();
                            }
                            M_clockEvent = null;
                            M_clock_int = 4;
                            M_clockEvent += Clock_event;
                        }
                        break;
                    #region
                    case "结束":
                        MessageBoxResult result_ = System.Windows.MessageBox.Show("是否立即结束评分？", "系统提示", MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (result_ == MessageBoxResult.Yes)
                        {
                            // Ending reverses the start steps before the scores are gathered.
                            Enable_Radio();
                            M_Timer_Flag = true;
                            M_clockEvent = null;
                            tabControl4.SelectedIndex = 2;
                            M_T_5_B_FS3.IsEnabled = true;
                            Win_Clock.Stop();

                            tabControl4.SelectedIndex = 2;
                            bt_pingfen_start.Content = "开始评分";
                            Send_.send_("D_1");
                            #region pingfen
                            #region

                            // The current time names this round, and a blank topic becomes "无".
                            string string_1 = DateTime.Now.ToString();
                            string string_2 = txt_pf.Text.Trim().Length == 0 ? "无" : txt_pf.Text;
                            // The history entry and the XML node share the timestamp string_1.
                            // Selecting or deleting this entry later matches Name against "timer",
                            // so both texts must be equal.
                            pingfen_name_list.Insert(0, new biaojue_ { Name = string_1, Theme = string_2 });
                            #region  子数据
                            try
                            {
                                // Single requires exactly one pingfen_list_xml node. If there is
                                // none or more than one, the catch below runs before anything is
                                // added or shown.
                                XElement pingfen_xml = doc_per.Descendants("pingfen_list_xml").Select(ew => ew).Single();
                                // One pingfen_shijian node per round holds the round's timestamp
                                // and topic. The individual scores go beneath it as children.
                                XElement pingfen_xml_child = new XElement("pingfen_shijian", new XAttribute("timer", string_1), new XAttribute("Theme", string_2));
                                pingfen_xml.Add(pingfen_xml_child);
                                int score, score_sum, count;//平均分,分数之和,分数个数
                                score = 0; score_sum = 0; count = 0;
                                // Each name and its score go both into pingfen_list for the grid
                                // and into a child pingfen_xml node. hashtable4 is not cleared
                                // here, and the next start empties it.
                                foreach (var name in hashtable4.Keys)
                                {
                                    score_sum += Convert.ToInt32(hashtable4[name]);
                                    count += 1;
                                    pingfen_list.Add(new biaojue_ { Name = name.ToString(), Per_1 = Convert.ToInt32(hashtable4[name]) });
                                    XElement pingfen_xml_child_son = new XElement("pingfen_xml", new XAttribute("name", name.ToString()), new XAttribute("score", Convert.ToInt32(hashtable4[name])));
                                    pingfen_xml_child.Add(pingfen_xml_child_son);
                                }
                                // The average is only worked out for a positive sum, so an empty
                                // round or a sum of zero shows 0. Math.Round rounds halves to
                                // even: 255 over 3 gives 85, 7 over 2 gives 4, and 5 over 2 gives
                                // 2.
                                if (score_sum > 0 && count > 0)
                                {
                                    double a = (double)score_sum / count;
                                    score = Convert.ToInt32(Math.Round(a, 0));
                                }
                                txt_zfen.Text = score_sum.ToString();
                                txt_pjun.Text = score.ToString();
                                dataGrid_pingfen.ItemsSource = pingfen_list;
                                // An exception anywhere in this block skips the save, may leave the
                                // totals unshown and is reported to the user. The round still stays
                                // in pingfen_name_list.
                                doc_per.Save(@"..\..\source\Yu_hui_Ren_Yan.xml");
                            }
                            catch (Exception)
                            { System.Windows.MessageBox.Show("读写数据出错！"); }
                            #endregion
                            #endregion
                            #endregion
                            // The scoring result view is shown after the totals and the save
                            // attempt.
                            IsShow(4, 1);

                        }
                        break;
                        #endregion
                }
            }
            else 
            {
                System.Windows.MessageBox.Show("签到尚未结束，不能进行评分！");
            }
        }

        /// <summary>
        /// Checking any of first_1 to first_4 checks the other three. Setting IsChecked to true on
        /// a control already checked raises no Checked event, so the cascade stops after one pass.
        /// </summary>
        private void first_1_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only this handler and last_1_Checked update the labels. Checking first_2,
                // first_3 or first_4 checks first_1, which brings the cascade here, so the labels
                // change whichever control the user picks.
                first_2.IsChecked = true;
                first_3.IsChecked = true;
                first_4.IsChecked = true;
                tB_anjian_xuanze.Text = "第一次按键有效";
                Win2.textBlock14.Text = "第一次按键有效";
                Win2.textBlock13.Text = "第一次按键有效";

            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// The same link as first_1_Checked; the labels are updated through first_1's handler.
        /// </summary>
        private void first_2_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                first_1.IsChecked = true;
                first_3.IsChecked = true;
                first_4.IsChecked = true;

            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Checks the rest of the first_ group; any exception is swallowed.
        /// </summary>
        private void first_3_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                first_1.IsChecked = true;
                first_2.IsChecked = true;
                first_4.IsChecked = true;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Checks the rest of the first_ group, which in turn runs first_1's label update.
        /// </summary>
        private void first_4_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                first_1.IsChecked = true;
                first_2.IsChecked = true;
                first_3.IsChecked = true;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// The last_ group mirrors the first_ group. Checking last_4 checks last_1, whose handler
        /// sets the labels.
        /// </summary>
        private void last_4_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                last_1.IsChecked = true;
                last_2.IsChecked = true;
                last_3.IsChecked = true;

            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Checks the rest of the last_ group; any exception is swallowed.
        /// </summary>
        private void last_3_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                last_1.IsChecked = true;
                last_2.IsChecked = true;
                last_4.IsChecked = true;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Checks the rest of the last_ group; any exception is swallowed.
        /// </summary>
        private void last_2_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                last_1.IsChecked = true;
                last_3.IsChecked = true;
                last_4.IsChecked = true;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Checks the other three last_ controls and then sets the labels.
        /// </summary>
        private void last_1_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                last_2.IsChecked = true;
                last_3.IsChecked = true;
                last_4.IsChecked = true;
            }
            catch (Exception)
            { }

            // These label updates are outside the try, so an exception here is not swallowed the
            // way the checks above are.
            tB_anjian_xuanze.Text = "最后一次按键有效";
            Win2.textBlock14.Text = "最后一次按键有效";
            Win2.textBlock13.Text = "最后一次按键有效";
        }

        /// <summary>
        /// Keeps M_S.Per_sum and textBlock7 in step with the chosen CB_m1 entry. Its index is what
        /// the round start compares with zero.
        /// </summary>
        private void CB_m1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            M_S.Per_sum = CB_m1.SelectedIndex;
            textBlock7.Text =Convert.ToString( CB_m1.SelectedItem);
        }

        /// <summary>
        /// Keeps M_S.Per_in and textBlock8 in step with the chosen CB_s1 entry.
        /// </summary>
        private void CB_s1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            M_S.Per_in = CB_s1.SelectedIndex;
            textBlock8.Text = Convert.ToString(CB_s1.SelectedItem);
        }

        /// <summary>
        /// When Window3.M_.MId is 17, F_W_1 is checked. Any other value does nothing.
        /// </summary>
        private void Tab_C_1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (Window3.M_.MId)
            {

                case 17: F_W_1.IsChecked = true; break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Deletes the selected vote result from biaojue_list and from doc_per, then saves.
        /// </summary>
        private void Bt_biaojue_shanchu_Click(object sender, RoutedEventArgs e)
        {

            if (dataGrid_biaojue_jieguo.SelectedItem == null)
            {
                // Without a selected row nothing is deleted and only this message shows.
                System.Windows.MessageBox.Show("请选择删除对象！", "系统提示");
            }
            else
            {
                try
                {
                    MessageBoxResult res = System.Windows.MessageBox.Show("是否确认删除？", "系统提示", MessageBoxButton.OKCancel, MessageBoxImage.Question);
                    if (res == MessageBoxResult.OK)
                    {

                        // Matches on the Name attribute, which holds the round's timestamp. Every
                        // biaojue_xml node with the same text is removed, not just one.
                        IEnumerable<XElement> matchingElements = from el in doc_per.Descendants("biaojue_xml")  where el.Attribute("Name").Value == (dataGrid_biaojue_jieguo.SelectedItem as biaojue_).Name select el; 
                       
                        
                        
                        biaojue_list.Remove(dataGrid_biaojue_jieguo.SelectedItem as biaojue_); 
                        matchingElements.Remove();  
                        doc_per.Save(@"..\..\source\Yu_hui_Ren_Yan.xml");

                        // Setting ItemsSource to null and then back makes the grid read the list
                        // again.
                        dataGrid_biaojue_jieguo.ItemsSource = null;
                        dataGrid_biaojue_jieguo.ItemsSource = biaojue_list;
                    }
                }
                catch (Exception)
                { System.Windows.MessageBox.Show("读写数据出错！"); }
            }
           
        }

        /// <summary>
        /// Shows the scores of the selected scoring round in the detail grid. The round is found
        /// through its pingfen_shijian node, whose timer must equal the entry's Name.
        /// </summary>
        private void dataGrid_pingfen_jieguo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
            if (dataGrid_pingfen_jieguo.SelectedItem == null)
                return;
            // pingfen_time keeps the selected round's timestamp.
            pingfen_time = (dataGrid_pingfen_jieguo.SelectedItem as biaojue_).Name;
            pingfen_list_child.Clear();
            // Single needs exactly one node with this timer. Otherwise it throws, the catch
            // ignores it, and the detail list stays empty because it was already cleared.
            XElement allElements = (from el in doc_per.Descendants("pingfen_shijian") where el.Attribute("timer").Value == (dataGrid_pingfen_jieguo.SelectedItem as biaojue_).Name select el).Single();
            // Each child node's name and score attributes become one row. A missing attribute or a
            // score that is not a number also ends in the silent catch.
            var scores = from ell in allElements.Elements()
                                        select new biaojue_
                                        {
                                            Name = ell.Attribute("name").Value,
                                            Per_1 = Convert.ToInt32(ell.Attribute("score").Value)
                                        };
            foreach (var pinfen in scores)
            {
                pingfen_list_child.Add(pinfen);
            }
            dataGrid_pingfen_jieguo_Copy.ItemsSource = pingfen_list_child;
            }
            catch (Exception)
            { }
            
        }

        /// <summary>
        /// Deletes the selected election round from doc_per and from xuanju_name_list, then saves.
        /// </summary>
        private void Bt_toupiao_shanchu_Click(object sender, RoutedEventArgs e)
        {
            if (dataGrid6.SelectedItem == null)
            {
                System.Windows.MessageBox.Show("请选择删除对象！", "系统提示");
            }
            else
            {
                try
                {
                    MessageBoxResult res = System.Windows.MessageBox.Show("是否确认删除？", "系统提示", MessageBoxButton.OKCancel, MessageBoxImage.Question);
                    if (res == MessageBoxResult.OK)
                    {
                        // The detail grid is emptied first so it no longer shows scores from the
                        // round being deleted.
                        dataGrid7.ItemsSource = null;

                        // The query is deferred and reads the grid's selected item when Remove
                        // enumerates it. So it runs before the entry leaves xuanju_name_list.
                        IEnumerable<XElement> matchingElements = from el in doc_per.Descendants("xuanju_shijian") where el.Attribute("timer").Value == (dataGrid6.SelectedItem as biaojue_).Name select el; 
                       
                        matchingElements.Remove(); 
                        doc_per.Save(@"..\..\source\Yu_hui_Ren_Yan.xml");


                        xuanju_name_list.Remove(dataGrid6.SelectedItem as biaojue_); 
                        dataGrid6.ItemsSource = null;
                        dataGrid6.ItemsSource = xuanju_name_list;
                    }
                }
                catch (Exception)
                { System.Windows.MessageBox.Show("读写数据出错！"); }
            }
        }

        /// <summary>
        /// Deletes the selected scoring round: its pingfen_shijian node together with all its
        /// scores, and its entry in pingfen_name_list.
        /// </summary>
        private void Bt_pingfen_shanchu_Click(object sender, RoutedEventArgs e)
        {
            if (dataGrid_pingfen_jieguo.SelectedItem == null)
            {
                System.Windows.MessageBox.Show("请选择删除对象！", "系统提示");
            }
            else
            {
                try
                {
                    MessageBoxResult res = System.Windows.MessageBox.Show("是否确认删除？", "系统提示", MessageBoxButton.OKCancel, MessageBoxImage.Question);
                    if (res == MessageBoxResult.OK)
                    {
                        // The detail grid is emptied first so it no longer shows scores from the
                        // deleted round.
                        dataGrid_pingfen_jieguo_Copy.ItemsSource = null;
                        IEnumerable<XElement> matchingElements = from el in doc_per.Descendants("pingfen_shijian")
                                                                   where el.Attribute("timer").Value == (dataGrid_pingfen_jieguo.SelectedItem as biaojue_).Name
                                                                   select el;
                        // As with elections, the XML nodes are removed while the row is still
                        // selected, because the deferred query reads the selected row's Name when
                        // it runs.
                        matchingElements.Remove();
                        doc_per.Save(@"..\..\source\Yu_hui_Ren_Yan.xml");


                        // The saved file and the list now match. Resetting ItemsSource makes the
                        // grid show the shorter list.
                        pingfen_name_list.Remove(dataGrid_pingfen_jieguo.SelectedItem as biaojue_);
                        dataGrid_pingfen_jieguo.ItemsSource = null;
                        dataGrid_pingfen_jieguo.ItemsSource = pingfen_name_list;
                    }
                }
                catch (Exception)
                { System.Windows.MessageBox.Show("读写数据出错！"); }
            }
        }
    }
}
