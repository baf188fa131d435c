/*
 * Runs the motion-vote and election rounds of the main window, and switches the matching status
 * fields on Win2 between a running view and a counting view. Each start button uses its own
 * caption as state: the start caption opens a round and changes to 结束, and that caption closes the
 * round. Opening a round checks that sign-in and the other round types are idle, resets counters
 * and tables, sends a mode command and then Flag_Vol through Send_, and hooks Clock_event. Closing
 * it sends a stop command, tallies the presses held in hashtable1 or hashtable3, shows the
 * results, and adds them to doc_per before saving that document. Both handlers share biaojue, M_S,
 * Win_Clock and M_clockEvent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Printing;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Documents.Serialization;
using System.Xml.Linq;
using Microsoft.Win32;
using System.Windows.Xps;
using System.Windows.Documents;
using System.Windows.Markup;

namespace WpfApplication13
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
      
        //---------------------------------事件处理方法---------------------------------------------------------------

        private void IsShow(int mk, int wk)
        {
            // mk picks the round type, matching the regions below: 1 vote, 2 election, 3 review, 4
            // scoring. wk picks the phase. With 0, the type's own fields and the shared
            // textBlock14, 16, 17 and 170 are made visible, and the press rule is written. With 1,
            // a counting message is written and the same seven fields are hidden. Any other mk or
            // wk leaves Win2 unchanged.
            switch (mk)
            {
                #region 表决
                case 1:
                    switch (wk)
                    {
                        case 0:
                            Win2.textBlock15.Visibility = Visibility.Visible;
                            Win2.textBlock11.Visibility = Visibility.Visible;
                            Win2.textBlock150.Visibility = Visibility.Visible;
                            Win2.textBlock14.Visibility = Visibility.Visible;
                            Win2.textBlock16.Visibility = Visibility.Visible;
                            Win2.textBlock17.Visibility = Visibility.Visible;
                            Win2.textBlock170.Visibility = Visibility.Visible;
                            // The press rule follows first_1: ticked means the first press counts,
                            // otherwise the last press counts. This matches the A_2 or A_0 command
                            // that is sent when a vote starts.
                            if (first_1.IsChecked == true)
                            {
                                Win2.textBlock13.Text = "第一次按键有效";
                                // textBlock14 is shared by all four round types, but only this
                                // branch rewrites its text. The other types show it with whatever
                                // text it last held.
                                Win2.textBlock14.Text = "第一次按键有效 ";
                            }
                            else
                            {
                                Win2.textBlock13.Text = "最后一次按键有效";
                                Win2.textBlock14.Text = "最后一次按键有效 ";
                            }

                            break;
                        case 1:
                            // The end handlers call this with wk 1. The press-rule line is
                            // replaced by the counting message while the results are worked out.
                            Win2.textBlock13.Text = "数据统计中...  ";
                            Win2.textBlock15.Visibility = Visibility.Hidden;
                            Win2.textBlock11.Visibility = Visibility.Hidden;
                            Win2.textBlock150.Visibility = Visibility.Hidden;
                            Win2.textBlock14.Visibility = Visibility.Hidden;
                            Win2.textBlock16.Visibility = Visibility.Hidden;
                            Win2.textBlock17.Visibility = Visibility.Hidden;
                            Win2.textBlock170.Visibility = Visibility.Hidden;
                            break;

                    }
                    break;
                #endregion
                #region 选举
                case 2:
                    switch (wk)
                    {
                        case 0:
                            Win2.textBlock9.Visibility = Visibility.Visible;
                            Win2.textBlock10.Visibility = Visibility.Visible;
                            Win2.textBlock100.Visibility = Visibility.Visible;
                            Win2.textBlock14.Visibility = Visibility.Visible;
                            Win2.textBlock16.Visibility = Visibility.Visible;
                            Win2.textBlock17.Visibility = Visibility.Visible;
                            Win2.textBlock170.Visibility = Visibility.Visible;
                            // The election branch writes its press rule only into textBlock12 and
                            // leaves the shared textBlock14 text as it was.
                            if (first_1.IsChecked == true)
                            {
                                Win2.textBlock12.Text = "第一次按键有效";
                                
                            }
                            else
                            {
                                Win2.textBlock12.Text = "最后一次按键有效";
                            }

                            break;
                        // The election fields textBlock9, 10 and 100 are hidden together with the
                        // shared four, mirroring case 0.
                        case 1:
                            Win2.textBlock12.Text = "数据统计中...  ";
                            Win2.textBlock9.Visibility = Visibility.Hidden;
                            Win2.textBlock10.Visibility = Visibility.Hidden;
                            Win2.textBlock100.Visibility = Visibility.Hidden;
                            Win2.textBlock14.Visibility = Visibility.Hidden;
                            Win2.textBlock16.Visibility = Visibility.Hidden;
                            Win2.textBlock17.Visibility = Visibility.Hidden;
                            Win2.textBlock170.Visibility = Visibility.Hidden;
                            break;
                    }
                    break;
                #endregion
                #region 评议
                case 3:
                    switch (wk)
                    {
                        case 0:
                            // The review round uses textBlock7, 8 and 80 as its own fields and the
                            // plain textBlock for its press-rule text.
                            Win2.textBlock7.Visibility = Visibility.Visible;
                            Win2.textBlock8.Visibility = Visibility.Visible;
                            Win2.textBlock80.Visibility = Visibility.Visible;
                            Win2.textBlock14.Visibility = Visibility.Visible;
                            Win2.textBlock16.Visibility = Visibility.Visible;
                            Win2.textBlock17.Visibility = Visibility.Visible;
                            Win2.textBlock170.Visibility = Visibility.Visible;
                            if (first_1.IsChecked == true)
                            {
                                Win2.textBlock.Text = "第一次按键有效";
                            }
                            else
                            {
                                Win2.textBlock.Text = "最后一次按键有效";
                            }
                            break;
                        case 1:
                            Win2.textBlock.Text = "数据统计中...  ";
                            Win2.textBlock7.Visibility = Visibility.Hidden;
                            Win2.textBlock8.Visibility = Visibility.Hidden;
                            Win2.textBlock80.Visibility = Visibility.Hidden;
                            Win2.textBlock14.Visibility = Visibility.Hidden;
                            Win2.textBlock16.Visibility = Visibility.Hidden;
                            Win2.textBlock17.Visibility = Visibility.Hidden;
                            Win2.textBlock170.Visibility = Visibility.Hidden;
                            break;
                    }
                    break;
                #endregion
                #region 评分
                case 4:
                    switch (wk)
                    {
                        case 0:
                            // The scoring round uses the txtpf0 to txtpf2 fields and writes its
                            // press rule into txtpf.
                            Win2.txtpf0.Visibility = Visibility.Visible;
                            Win2.txtpf1.Visibility = Visibility.Visible;
                            Win2.txtpf2.Visibility = Visibility.Visible;
                            Win2.textBlock14.Visibility = Visibility.Visible;
                            Win2.textBlock16.Visibility = Visibility.Visible;
                            Win2.textBlock17.Visibility = Visibility.Visible;
                            Win2.textBlock170.Visibility = Visibility.Visible;
                            if (first_1.IsChecked == true)
                            {
                                Win2.txtpf.Text = "第一次按键有效";
                            }
                            else
                            {
                                Win2.txtpf.Text = "最后一次按键有效";
                            }
                            break;
                        case 1:
                            Win2.txtpf.Text = "数据统计中...  ";
                            Win2.txtpf0.Visibility = Visibility.Hidden;
                            Win2.txtpf1.Visibility = Visibility.Hidden;
                            Win2.txtpf2.Visibility = Visibility.Hidden;
                            Win2.textBlock14.Visibility = Visibility.Hidden;
                            Win2.textBlock16.Visibility = Visibility.Hidden;
                            Win2.textBlock17.Visibility = Visibility.Hidden;
                            Win2.textBlock170.Visibility = Visibility.Hidden;
                            break;
                    }
                    break;
                    #endregion
            }

        }


        
        private void bt_biaojue_start_Click(object sender, RoutedEventArgs e)
        {
            bool is_flag=true;
            MessageBoxResult result, Result;
            // Sign-in counts as running while either sign-in button shows 结束. A vote is refused
            // until both have stopped.
            if (M_C_13_B1.Content.ToString() == "结束" || bt_bu_qian_dao.Content.ToString() == "结束")
            {
                MessageBox.Show("签到尚未结束，不能进行表决！");
                return;
            }
            // textBlock7 and textBlock8 are refilled from CB_m1 and CB_s1 when a vote ends. If
            // both read 00, no time limit has been picked and nothing starts.
            if (textBlock7.Text == "00" && textBlock8.Text == "00")
            {
                MessageBox.Show("请选择时限！", "系统提示");
                return;
            }
            // The other round types are taken to be running while their buttons show 结束, so only
            // one kind of round can be open at a time.
            if (bt_xuanju_start.Content.ToString() == "结束")
            {
                MessageBox.Show("选举已开始，请先结束选举！");
                return ;
            }
            if (bt_pingyi_start.Content.ToString() == "结束")
            {
                MessageBox.Show("评议已开始，请先结束评议！");
                return;
            }
            if (bt_pingfen_start.Content.ToString() == "结束")
            {
                MessageBox.Show("评分已开始，请先结束评分！");
                return;
            }
            // The caption is the only state that tells start from end. A caption other than these
            // two falls through with no effect.
            switch (bt_biaojue_start.Content.ToString())
            {
                case "开始表决":
                    result = MessageBox.Show("是否开始新一轮表决？", "系统提示", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (result == MessageBoxResult.Yes)
                    {

                        // M_Timer_Flag is false for the length of a round and is set back to true
                        // in the end branch.
                        M_Timer_Flag = false;
                        ShowRoundStart();
                        Disable_Radio();
                        IsShow(1, 0);
                        M_T_5_B_FS.IsEnabled = false;
                        // T_4_1 picks the tab shown during the round: tab 0 when unticked, tab 1
                        // when ticked. If IsChecked is null, ToString gives an empty string, so
                        // neither case matches and the tab stays put.
                        switch ((T_4_1.IsChecked).ToString())
                        {
                            case "False":
                                tabControl1.SelectedIndex = 0;
                                break;
                            case "True":
                                tabControl1.SelectedIndex = 1;
                                break;
                        }
                        // The vote's head count is the expected total held by Window3 at the
                        // moment the vote starts.
                        per_biaojue_sum_.Per_sum = Window3.per_sum_.Per_sum;
                        // Per_in starts at zero for each vote, while Per_sum is copied from
                        // Window3 as the existing comment says.
                        per_biaojue_sum_.Per_in = 0;
                        // M_S holds the selected indices of CB_s1 and CB_m1. If both are 0,
                        // Win_Clock is not started below, and the vote runs until it is ended by
                        // hand.
                        M_S.Per_in = CB_s1.SelectedIndex;
                        M_S.Per_sum = CB_m1.SelectedIndex;
                        bt_biaojue_start.Content = "结束";
                        // hashtable1 is read only at the end of the vote. Clearing it here keeps
                        // the previous vote's presses out of the new tally.
                        hashtable1.Clear();

                        // A_0 starts a last-press-counts vote and A_2 a first-press-counts vote.
                        // is_flag is always true here, so the inner test holds whenever first_1
                        // is ticked.
                        if (first_1.IsChecked == false)
                        {
                            Send_.send_("A_0");

                        }
                        else
                        {
                            if (is_flag == first_1.IsChecked)
                            {
                                Send_.send_("A_2");
                            }
                        }
                        // Thread.Sleep blocks the UI thread for 36 ms between the mode command and
                        // Flag_Vol.
                        Thread.Sleep(36);
                        Send_.send_("Flag_Vol");
                        // The seven counters are zeroed before the vote because the end branch
                        // adds to them rather than assigning them.
                        biaojue.Per_1 = 0;
                        biaojue.Per_2 = 0;
                        biaojue.Per_3 = 0;
                        biaojue.Per_4 = 0;
                        biaojue.Per_5 = 0;
                        biaojue.Per_6 = 0;
                        biaojue.Per_7 = 0;
                        if (M_S.Per_sum == 0 && M_S.Per_in == 0)
                        {
                        }
                        else
                        {
                            Win_Clock.Start();
                        }
                        // Setting M_clockEvent to null before adding Clock_event leaves exactly
                        // one handler attached, even if an earlier round left one behind.
                        // M_clock_int is 1 for a vote and 2 for an election.
                        M_clockEvent = null;
                        M_clock_int = 1;
                        M_clockEvent += new M_clock(Clock_event);

                    }

                    break;

                case "结束":
                    Result = MessageBox.Show("是否立即结束表决？", "系统提示", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (Result == MessageBoxResult.Yes)
                    {


                        Enable_Radio();
                        M_Timer_Flag = true;
                        // Nulling M_clockEvent drops Clock_event from it, so no handler stays
                        // attached once the vote is closed by hand.
                        M_clockEvent = null;
                        M_T_5_B_FS.IsEnabled = true;
                        tabControl1.SelectedIndex = 2;
                        Win_Clock.Stop();
                        // The limit display is set back to the texts chosen in CB_m1 and CB_s1,
                        // ready for the next vote.
                        textBlock7.Text = CB_m1.Text;
                        textBlock8.Text = CB_s1.Text;
                        tabControl1.SelectedIndex = 2;
                        bt_biaojue_start.Content = "开始表决";
                        // A_1 is the stop command paired with A_0 and A_2 at the start.
                        Send_.send_("A_1");

                        IsShow(1, 1);
                       

                        // Each entry in hashtable1 is one recorded key value. Values 1, 2 and 3
                        // add to Per_1, Per_2 and Per_3, and each also adds to Per_4, the votes
                        // cast. Example: the values 3, 3, 2 and 1 give Per_3 = 2, Per_2 = 1, Per_1
                        // = 1 and Per_4 = 4. Any other value is skipped, so it ends up in Per_5
                        // instead.
                        foreach (var aa in hashtable1.Keys)
                        {

                                switch (Convert.ToInt32(hashtable1[aa]))
                                {
                                    case 1:
                                        biaojue.Per_1 += 1;
                                        biaojue.Per_4 += 1;
                                        break;

                                    case 2:
                                        biaojue.Per_2 += 1;
                                        biaojue.Per_4 += 1;
                                        break;

                                    case 3:
                                        biaojue.Per_3 += 1;
                                        biaojue.Per_4 += 1;
                                        break;
                                }
                        }
                        // Per_5, not voted, is the expected total minus the votes cast. Example:
                        // 30 expected and 26 counted gives 4.
                        biaojue.Per_5 = Window3.per_sum_.Per_sum - biaojue.Per_4;
                        // Per_6 and Per_7 are read from Window3 at the end of the vote, not from
                        // per_biaojue_sum_ as set at the start.
                        biaojue.Per_6 = Window3.per_sum_.Per_sum;
                        biaojue.Per_7 = Window3.per_sum_.Per_in;
                        // Every percentage is taken against the expected total, not against the
                        // votes cast. Each is scaled to a percentage and rounded to a whole
                        // number. Example: 7 of 30 is 23.33, which shows as 23%. A total of 0 is
                        // caught here so nothing is divided by zero, and every field shows "0%".
                        if (Window3.per_sum_.Per_sum != 0)
                        {
                            // Pct_1 to Pct_3 run in the opposite order to Per_1 to Per_3. Pct_1 is
                            // for Per_3, Pct_2 for Per_2 and Pct_3 for Per_1. This follows the
                            // for, against, abstain order used in strList and the result boxes.
                            biaojue.Pct_1 = Math.Round(biaojue.Per_3 / (double)Window3.per_sum_.Per_sum * 100).ToString() + "%";
                            biaojue.Pct_2 = Math.Round(biaojue.Per_2 / (double)Window3.per_sum_.Per_sum * 100).ToString() + "%";
                            biaojue.Pct_3 = Math.Round(biaojue.Per_1 / (double)Window3.per_sum_.Per_sum * 100).ToString() + "%";
                            biaojue.Pct_4 = Math.Round(biaojue.Per_4 / (double)Window3.per_sum_.Per_sum * 100).ToString() + "%";
                            biaojue.Pct_5 = Math.Round(biaojue.Per_5 / (double)Window3.per_sum_.Per_sum * 100).ToString() + "%";
                        }
                        else
                        {
                            biaojue.Pct_1 = "0%";
                            biaojue.Pct_2 = "0%";
                            biaojue.Pct_3 = "0%";
                            biaojue.Pct_4 = "0%";
                            biaojue.Pct_5 = "0%";
                        }
                        // The motion passes only when Per_3 (shown as 赞成) is greater than Per_2
                        // (shown as 反对). Per_1 plays no part, and a tie counts as not passed.
                        if (biaojue.Per_2 < biaojue.Per_3)
                        {
                            biaojue.Name_zt = "通过";

                        }
                        else
                        {
                            biaojue.Name_zt = "未通过";

                        }


                        // Row 0 of strList holds the expected total, Per_in, then for, against,
                        // abstain, cast and not voted in columns 2 to 6. Columns 7 to 11 hold the
                        // percentages in that same order.
                        strList[0, 0] = biaojue.Per_6.ToString();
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

                        // Per_1 is shown as abstain (tb_qi_quan), Per_4 as votes cast and Per_5 as
                        // not voted.
                        tb_zan_cheng.Text = biaojue.Per_3.ToString();
                        tb_fan_dui.Text = biaojue.Per_2.ToString();
                        tb_qi_quan.Text = biaojue.Per_1.ToString();
                        tb_yi_an.Text=biaojue.Per_4.ToString();
                        tb_wei_an.Text=biaojue.Per_5.ToString();
                        // The local time, in the current culture's format, is used as both the
                        // history entry's Name and the XML Name attribute, so the two records
                        // match.
                        var datetime = System.DateTime.Now.ToString();
                        // A blank or whitespace-only theme is stored as 无. A non-blank theme is
                        // stored untrimmed.
                        var str_bj=txt_bj.Text.Trim().Length==0?"无":txt_bj.Text;
                        // Inserting at index 0 keeps the history newest first. The entry copies
                        // counts, status, theme and time, but not the percentage strings.
                        biaojue_list.Insert(0, new biaojue_ { Theme=str_bj, Name = datetime, Name_zt = biaojue.Name_zt , Per_1 = biaojue.Per_1, Per_2 = biaojue.Per_2, Per_3 = biaojue.Per_3, Per_4 = biaojue.Per_4, Per_5 = biaojue.Per_5, Per_6 = biaojue.Per_6, Per_7 = biaojue.Per_7 });
                        try
                        {
                            // Single() throws unless the document has exactly one biaojue_list_xml
                            // element. Any exception here is reported to the user; the result then
                            // stays on screen and in biaojue_list but is not written to the XML file.
                            var list_xml = doc_per.Descendants("biaojue_list_xml").Select((ew) => { return ew; }).Single();
                            // Each vote becomes one biaojue_xml element whose attributes repeat
                            // the history entry's fields.
                            XElement result_xml = new XElement("biaojue_xml",
                                                                   new XAttribute("per_1", biaojue.Per_1),
                                                                   new XAttribute("per_2", biaojue.Per_2),
                                                                   new XAttribute("per_3", biaojue.Per_3),
                                                                   new XAttribute("per_4", biaojue.Per_4),
                                                                   new XAttribute("per_5", biaojue.Per_5),
                                                                   new XAttribute("per_6", biaojue.Per_6),
                                                                   new XAttribute("per_7", biaojue.Per_7),
                                                                   new XAttribute("Name_zt", biaojue.Name_zt),
                                                                   new XAttribute("Name", datetime),
                                                                 new XAttribute("Theme", str_bj)
                                      );
                            list_xml.Add(result_xml);
                            // The relative path is resolved against the process's current
                            // directory, and the whole document is rewritten on each save.
                            doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                        }
                        catch (System.Exception) { MessageBox.Show("读写数据出错！"); }

                    }

                    break;

            }
        }

        private void bt_xuanju_start_Click(object sender, RoutedEventArgs e)
        {
            
            bool is_flag = true;
            MessageBoxResult result, Result;
            // The election uses the same sign-in and one-round-at-a-time guards as the vote
            // handler.
            if (M_C_13_B1.Content.ToString() == "结束" || bt_bu_qian_dao.Content.ToString() == "结束")
            {
                MessageBox.Show("签到尚未结束，不能进行选举！");
                return;
            }
            // The election's time limit is read from textBlock11 and textBlock12. If both read 00,
            // no limit has been picked.
            if (textBlock11.Text == "00" && textBlock12.Text == "00")
            {
                MessageBox.Show("请选择时限！", "系统提示");
                return;
            }
            if (bt_biaojue_start.Content.ToString() == "结束")
            {
                MessageBox.Show("表决已开始，请先结束表决！");
                return;
            }
            if (bt_pingyi_start.Content.ToString() == "结束")
            {
                MessageBox.Show("评议已开始，请先结束评议！");
                return;
            }
            if (bt_pingfen_start.Content.ToString() == "结束")
            {
                MessageBox.Show("评分已开始，请先结束评分！");
                return;
            }
            switch (bt_xuanju_start.Content.ToString())
            {
                case "开始选举":
                    result = MessageBox.Show("是否开始新一轮选举？", "系统提示", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (result == MessageBoxResult.Yes)
                    {

                        M_Timer_Flag = false;
                        ShowRoundStart();
                        Disable_Radio();
                        // T_4_1 picks the running tab on tabControl2 the same way it does for
                        // votes. A null IsChecked leaves the tab unchanged.
                        switch ((T_4_1.IsChecked).ToString())
                        {
                            case "False":
                                tabControl2.SelectedIndex = 0;
                                break;
                            case "True":
                                tabControl2.SelectedIndex = 1;
                                break;
                        }
                       
                        IsShow(2, 0);


                        M_T_5_B_FS1.IsEnabled = false;
                        bt_xuanju_start.Content = "结束";
                        per_xuanju_sum_.Per_sum = Window3.per_sum_.Per_sum;
                        per_xuanju_sum_.Per_in = 0;
                        M_S.Per_in = CB_s1.SelectedIndex;
                        M_S.Per_sum = CB_m1.SelectedIndex;
                        // hashtable3 holds the presses, hashtable_xuanju the per-candidate counts
                        // built at the end, and xuanju_list the grid rows. All three are emptied
                        // so nothing carries over from the previous election.
                        hashtable3.Clear();
                        xuanju_list.Clear();
                       hashtable_xuanju.Clear();
                      
                        // biaojue is shared with the vote handler, and its counters are zeroed
                        // here as they are at the start of a vote.
                        biaojue.Per_1 = 0;
                        biaojue.Per_2 = 0;
                        biaojue.Per_3 = 0;
                        biaojue.Per_4 = 0;
                        biaojue.Per_5 = 0;
                        biaojue.Per_6 = 0;
                        biaojue.Per_7 = 0;
                        // C_0 starts a last-press-counts election and C_2 a first-press-counts
                        // one. is_flag is always true, so C_2 goes out whenever first_1 is ticked.
                        if (first_1.IsChecked == false)
                        {
                            Send_.send_("C_0");
                        }
                        else
                        {
                            if (is_flag == first_1.IsChecked)
                            {
                                Send_.send_("C_2");
                            }
                        }
                        Thread.Sleep(36);
                        Send_.send_("Flag_Vol");
                        // As with votes, the clock starts only when a time limit has been picked
                        // in CB_s1 or CB_m1.
                        if ((M_S.Per_in == 0) && (M_S.Per_sum == 0))
                        {
                        }
                        else
                        {
                            Win_Clock.Start();
                        }
                        // M_clock_int is set to 2 here, which tells this round apart from a vote,
                        // where it is 1.
                        M_clockEvent = null;
                        M_clock_int = 2;
                        M_clockEvent += new M_clock(Clock_event);
                       

                    }

                    break;

                case "结束":
                    Result = MessageBox.Show("是否立即结束选举？", "系统提示", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (Result == MessageBoxResult.Yes)
                    {

                        Enable_Radio();
                        M_Timer_Flag = true;
                        M_clockEvent = null;
                        M_T_5_B_FS1.IsEnabled = true;
                        tabControl2.SelectedIndex = 2;
                        Win_Clock.Stop();
                        textBlock7.Text = CB_m1.Text;
                        textBlock8.Text = CB_s1.Text;
                        tabControl2.SelectedIndex = 2;
                        // C_1 is the stop command paired with C_0 and C_2.
                        Send_.send_("C_1");
                        bt_xuanju_start.Content = "开始选举";
                        #region 选票表计算
                        // Each value in hashtable3 is the candidate chosen by one entry, and this
                        // loop counts them. Example: the values A, B and A give hashtable_xuanju A
                        // = 2 and B = 1. The counts are stored as objects, so each one is
                        // converted before 1 is added.
                        foreach (var aa in hashtable3.Values)
                        {
                            if (hashtable_xuanju.ContainsKey(aa))
                            {
                                hashtable_xuanju[aa] = Convert.ToInt32(hashtable_xuanju[aa]) + 1;
                            }
                            else
                            {
                                hashtable_xuanju.Add(aa, 1);
                            }
                        }
                        #endregion
                        #region 数据导入
                        try
                        {
                            // A blank or whitespace-only theme is stored as 无, as with votes.
                            string str_xj = txt_xj.Text.Trim().Length == 0 ? "无" : txt_xj.Text; 
                            var datetime = System.DateTime.Now.ToString();
                            // This entry is inserted before the Single lookup, so it stays in
                            // xuanju_name_list even when the XML step fails.
                            xuanju_name_list.Insert(0, new biaojue_ { Name = datetime, Theme = str_xj });
                            // As with motion votes, the whole block depends on exactly one
                            // xuanju_list_xml element. If that fails, the grid, the winner fields
                            // and the save are all skipped and the user is told.
                            var list_xml = doc_per.Descendants("xuanju_list_xml").Select((ew) => { return ew; }).Single();
                            // Each election adds one xuanju_shijian element holding its time and
                            // theme. Every candidate's result is nested under it.
                            XElement time_xml = new XElement("xuanju_shijian",
                                                                   new XAttribute("timer", datetime),
                               
                                                                    new XAttribute("Theme", str_xj)
                                );
                            list_xml.Add(time_xml);

                            // Each candidate produces one grid row and one XML child, and both
                            // carry the same count and percentage string.
                            foreach (var s1 in hashtable_xuanju.Keys)
                            {
                                string percentage;
                                // Candidate percentages also use the expected total, so they need
                                // not add up to 100%. Example: 12 ballots with 30 expected gives
                                // 40%.
                                if (Window3.per_sum_.Per_sum == 0)
                                {
                                    // With an expected total of 0, each candidate gets 0% rather
                                    // than a division by zero.
                                    xuanju_list.Add(new biaojue_ { Name = s1.ToString(), Per_1 = Convert.ToInt32(hashtable_xuanju[s1]), Pct_1 = "0%" });
                                    percentage = "0%";
                                }
                                else
                                {
                                    xuanju_list.Add(new biaojue_ { Name = s1.ToString(), Per_1 = Convert.ToInt32(hashtable_xuanju[s1]), Pct_1 = Math.Round(Convert.ToDouble(hashtable_xuanju[s1]) / Window3.per_sum_.Per_sum * 100).ToString() + "%" });
                                    percentage = Math.Round(Convert.ToDouble(hashtable_xuanju[s1]) / Window3.per_sum_.Per_sum * 100).ToString() + "%";

                                }
                                XElement result_xml = new XElement("xuanju_xml",
                                                                  new XAttribute("name", s1.ToString()),
                                                                  new XAttribute("poll", (Convert.ToInt32(hashtable_xuanju[s1]))),
                                                                  new XAttribute("percentage", percentage)
                                                       );
                                time_xml.Add(result_xml);
                            }
                            // The grid shows xuanju_list in the order the loop added the rows. The
                            // sort below works on a copy, so the grid order is left alone.
                            Datagrid_xuan_ju_1.ItemsSource = xuanju_list;
                            if (xuanju_list.Count > 0)
                            {
                                // The copy is sorted by Per_1 in descending order, and its first
                                // element is shown as the leader. List.Sort is not stable, so
                                // among candidates tied on count the one shown is not fixed.
                                Preface<biaojue_> p = new Preface<biaojue_>(new biaojue_(),"Per_1",PrefaceInfo.Direction.DESC);
                                List<biaojue_> sorted = xuanju_list.ToList();
                                sorted.Sort(p);
                                txt_idnum1.Text = sorted[0].Name;
                                txt_idnum2.Text = sorted[0].Per_1.ToString();
                            }

                            // The save is skipped if any earlier step in the block throws, in
                            // which case the user sees the read/write error message.
                            doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                        }
                        catch (System.Exception) { MessageBox.Show("读写数据出错！"); }
                        #endregion
                        // IsShow(2, 1) runs after the try block, so the counting view appears even
                        // when the XML step fails.
                        IsShow(2, 1);


                    }

                    break;

            }
        }


    }
}
