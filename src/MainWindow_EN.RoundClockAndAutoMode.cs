/*
 * Closes a finished round of voting, election, comment or grading, and prepares the captions shown
 * before a round starts. Each case of Clock_event stops Win_Clock, calls Enable_Radio, sets
 * M_Timer_Flag, moves that round's tab control to page 2 and sends a round code through Send_. It
 * then tallies the answers held in that round's hashtable, shows the counts, puts a record into
 * the in-memory history lists and appends the same record to doc_per, which it saves to disk.
 * ShowRoundStart fills the shared Window2_EN.DongTai_TongJi captions and SI_win2.Id1 from the
 * selected tab and the auto-mode check box.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Xml.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using WpfApplication13;

namespace WpfApplication13
{
    public partial class MainWindow_EN : Window
    {
        #region 开启某轮投票
        /// <summary>
        /// Takes the round type as 1 to 4; any other value matches no case and does nothing. The
        /// counters on biaojue and the list and hashtable fields are added to here and never reset,
        /// so each total also includes whatever they held on entry.
        /// </summary>
        public void Clock_event(int i)
        {
            switch (i)
            {
                //第一项-表决
                case 1:
                    Enable_Radio();
                    M_Timer_Flag = true;
                    this.M_clockEvent = null;

                    M_T_5_B_FS.IsEnabled = true;
                    this.tabControl1.SelectedIndex = 2;
                    Win_Clock.Stop();

                    textBlock7.Text = CB_m1.Text;
                    textBlock8.Text = CB_s1.Text;

                    this.tabControl1.SelectedIndex = 2;
                    bt_biaojue_start.Content = "Start voting";

                    // Each case sends its own code: A_1 here, C_1 for elections, B_1 for comments
                    // and D_1 for grades.
                    Send_.send_("A_1");
                    IsShow(1, 1);

                    // Each entry in hashtable1 is one answer. Values 1, 2 and 3 raise Per_1, Per_2
                    // or Per_3 and also Per_4, the count of valid answers. Any other value is
                    // skipped, and so is a null value, because Convert.ToInt32 turns null into 0.
                    // For example, answers 3, 3, 2 and 7 give Per_3 = 2, Per_2 = 1 and Per_4 = 3.
                    foreach (object key in hashtable1.Keys)
                    {
                        int temp_i = Convert.ToInt32(hashtable1[key]);
                        switch (temp_i)
                        {
                            case 1:
                                biaojue.Per_1++;
                                biaojue.Per_4++;
                                break;
                            case 2:
                                biaojue.Per_2++;
                                biaojue.Per_4++;
                                break;
                            case 3:
                                biaojue.Per_3++;
                                biaojue.Per_4++;
                                break;
                        }
                    }
                    // Per_5 is the number of keypads that gave no valid answer. It goes negative
                    // if hashtable1 holds more valid answers than Per_sum.
                    biaojue.Per_5 = Window3.per_sum_.Per_sum - biaojue.Per_4;

                    // Per_6 and Per_7 copy the two totals from Window3 so they can be stored with
                    // the record.
                    biaojue.Per_6 = Window3.per_sum_.Per_sum;
                    biaojue.Per_7 = Window3.per_sum_.Per_in;

                    // Every percentage uses Per_sum, all keypads, as the base, not the number that
                    // answered, so the three answer percentages need not add to 100%. The share is
                    // multiplied by 100 and then rounded to a whole number, so 7 of 30 gives 23.33
                    // and then "23%".
                    if (Window3.per_sum_.Per_sum != 0)
                    {
                        // The Pct fields run in the opposite order to the counts: Pct_1 comes from
                        // Per_3 and Pct_3 from Per_1. Math.Round rounds halves to the even number,
                        // so 1 of 8 gives 12.5 and then "12%".
                        biaojue.Pct_1 = Math.Round((double)biaojue.Per_3 / Window3.per_sum_.Per_sum*100).ToString()+"%";
                        biaojue.Pct_2 = Math.Round((double)biaojue.Per_2 / Window3.per_sum_.Per_sum*100).ToString() + "%";
                        biaojue.Pct_3 = Math.Round((double)biaojue.Per_1 / Window3.per_sum_.Per_sum*100).ToString() + "%";
                        biaojue.Pct_4 = Math.Round((double)biaojue.Per_4 / Window3.per_sum_.Per_sum*100).ToString() + "%";
                        biaojue.Pct_5 = Math.Round((double)biaojue.Per_5 / Window3.per_sum_.Per_sum*100).ToString() + "%";
                    }
                    else
                    {
                        biaojue.Pct_1 = "0%";
                        biaojue.Pct_2 = "0%";
                        biaojue.Pct_3 = "0%";
                        biaojue.Pct_4 = "0%";
                        biaojue.Pct_5 = "0%";
                    }
                    

                    // A motion passes only when Per_3 (agree) is strictly greater than Per_2
                    // (oppose). Per_1 (abstain) and the unanswered keypads do not count, and a
                    // tie does not pass.
                    if (biaojue.Per_2 < biaojue.Per_3)
                    {
                        biaojue.Name_zt = "through";
                    }else
                    {
                        biaojue.Name_zt = "not through"; 
                    }
                    
                    // Row 0 of strList holds the motion summary: the two totals in columns 0 and
                    // 1, the Per_3, Per_2 and Per_1 counts in columns 2 to 4, the answered and
                    // unanswered counts in 5 and 6, and the five percentages in 7 to 11.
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

                    tb_zan_cheng.Text = biaojue.Per_3.ToString();
                    tb_fan_dui.Text = biaojue.Per_2.ToString();
                    tb_qi_quan.Text = biaojue.Per_1.ToString();
                    tb_yi_an.Text = biaojue.Per_4.ToString();
                    tb_wei_an.Text = biaojue.Per_5.ToString();
                    // The timestamp uses the current culture's format. The same string becomes the
                    // list record's Name and the XML Name attribute, so the two entries match.
                    String time_str = DateTime.Now.ToString();

                    // A theme made only of whitespace becomes "No theme". Any other theme is kept
                    // as typed, without trimming.
                    String temp_theme = txt_bj.Text.Trim().Length == 0 ? "No theme" : txt_bj.Text;

                    // Inserting at index 0 keeps the newest round first. This happens before the
                    // try block, so the record stays in the list even when the XML step fails.
                    // Only the counts, status, theme and time are copied; the Pct strings are not.
                    biaojue_list.Insert(0, new biaojue_() { Theme = temp_theme, Name = time_str, Name_zt = biaojue.Name_zt, Per_1 = biaojue.Per_1, Per_2 = biaojue.Per_2, Per_3 = biaojue.Per_3, Per_4 = biaojue.Per_4, Per_5 = biaojue.Per_5, Per_6 = biaojue.Per_6, Per_7 = biaojue.Per_7 });
                    try
                    {
                        // Single() throws unless the file has exactly one biaojue_list_xml
                        // element. The catch below then skips both the append and the save and
                        // tells the user.
                        XElement _biaojueData = (from ew in doc_per.Descendants("biaojue_list_xml")
                                                select ew).Single();
                        // One biaojue_xml element per motion round carries all seven counts, the
                        // result, the time and the theme as attributes.
                        XElement _biaojueData1 = new XElement("biaojue_xml",
                            new XAttribute("per_1", biaojue.Per_1),
                            new XAttribute("per_2", biaojue.Per_2),
                            new XAttribute("per_3", biaojue.Per_3),
                            new XAttribute("per_4", biaojue.Per_4),
                            new XAttribute("per_5", biaojue.Per_5),
                            new XAttribute("per_6", biaojue.Per_6),
                            new XAttribute("per_7", biaojue.Per_7),
                            new XAttribute("Name_zt", biaojue.Name_zt),
                            new XAttribute("Name", time_str),
                            new XAttribute("Theme", temp_theme));
                        _biaojueData.Add(_biaojueData1);
                        // The whole of doc_per is written out, including the history of every
                        // round type. The relative path resolves against the process's current
                        // directory.
                        doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Read and write data error!");
                    }
                    break;
                //第二项
                case 2:
                    Enable_Radio();
                    M_Timer_Flag = true;
                    this.M_clockEvent = null;
                   
                    M_T_5_B_FS1.IsEnabled = true;
                    this.tabControl2.SelectedIndex = 2;
                    Win_Clock.Stop();

                    textBlock7.Text = CB_m1.Text;
                    textBlock8.Text = CB_s1.Text;

                    this.tabControl2.SelectedIndex = 2;
                    Send_.send_("C_1");
                    bt_xuanju_start.Content = "Start election";
                    IsShow(2, 1);
                   
                    // Each value in hashtable3 is one keypad's choice. hashtable_xuanju counts how
                    // often each choice appears: the first sighting adds it with 1 and later ones
                    // add 1. For example, values A, B, A give A = 2 and B = 1.
                    foreach (object key in hashtable3.Values)
                    {
                        if (hashtable_xuanju.ContainsKey(key))
                        {
                            hashtable_xuanju[key] = Convert.ToInt32(hashtable_xuanju[key]) + 1;
                        }
                        else
                        {
                            hashtable_xuanju.Add(key, 1); //向列表中添加元素
                        }
                    }
                    try
                    {
                        String temp_theme3 = txt_xj.Text.Trim().Length == 0 ? "No theme" : txt_xj.Text;
                        String time_str3 = DateTime.Now.ToString();
                        // This record holds only the time and theme. It is inserted before
                        // Single() runs, so it stays in the list even if the lookup throws.
                        xuanju_name_list.Insert(0, new biaojue_() 
                        { Name = time_str3, 
                            
                            Theme = temp_theme3
                        });
                        XElement _xuanjuData = (from ew in doc_per.Descendants("xuanju_list_xml")
                                                select ew).Single();
                        
                        // xuanju_shijian is the container for one election. It is attached to the
                        // list element first, and the per-choice xuanju_xml children are added to
                        // it in the loop below.
                        XElement _xuanjuData1 = new XElement("xuanju_shijian",
                            new XAttribute("timer", time_str3),
                            new XAttribute("Theme", temp_theme3));
                        _xuanjuData.Add(_xuanjuData1);
                        // Hashtable enumeration order is not defined, so the rows in xuanju_list
                        // and the XML children can appear in any order. New rows are appended to
                        // xuanju_list, which is not cleared here.
                        foreach (object key in hashtable_xuanju.Keys)
                        {
                            String temp_pct;
                            //显示窗体的列表

                            if (Window3.per_sum_.Per_sum == 0)
                            {
                                // With no keypads registered, the choice still gets a row with its
                                // count, but its percentage is fixed at "0%" and no division takes
                                // place.
                                xuanju_list.Add(new biaojue_()
                                {
                                    Name = key.ToString(),
                                    Per_1 = Convert.ToInt32(hashtable_xuanju[key]),
                                    Pct_1 = "0%"
                                });
                                temp_pct = "0%";
                            }
                            else
                            {
                                // As with motions, the base is all keypads, Per_sum, and rounding
                                // happens after the multiply. For example, 5 of 12 gives 41.67,
                                // then "42%".
                                xuanju_list.Add(new biaojue_()
                                {
                                    Name = key.ToString(),
                                    Per_1 = Convert.ToInt32(hashtable_xuanju[key]),
                                    Pct_1 = Math.Round(Convert.ToDouble(hashtable_xuanju[key]) / Window3.per_sum_.Per_sum * 100).ToString() + "%"
                                });
                                // The same formula is computed again for the XML attribute, so the
                                // grid and the file show the same text.
                                temp_pct = Math.Round(Convert.ToDouble(hashtable_xuanju[key]) / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                            }
                            //XML文件的数据记录
                            XElement _xuanjuData2 = new XElement("xuanju_xml",
                            new XAttribute("name", key.ToString()),
                            new XAttribute("poll", Convert.ToInt32(hashtable_xuanju[key])),
                            new XAttribute("percentage", temp_pct));
                            _xuanjuData1.Add(_xuanjuData2);

                        }
                        // The grid is bound to the whole of xuanju_list, including rows kept from
                        // earlier elections.
                        Datagrid_xuan_ju_1.ItemsSource = xuanju_list;//数据绑定到列表
                        if (xuanju_list.Count > 0)
                        {
                            // Sorting happens on a copy made by ToList, so the order of the bound
                            // xuanju_list is left as it is.
                            var sorted = xuanju_list.ToList();
                            sorted.Sort(new Preface<biaojue_>(new biaojue_(), "Per_1", PrefaceInfo.Direction.DESC));
                            // The first element after sorting is shown with its count. List.Sort
                            // is not stable, so when counts are equal the element shown first is
                            // not fixed. With an empty list both text boxes keep their old text.
                            txt_idnum1.Text = sorted[0].Name;
                            txt_idnum2.Text = sorted[0].Per_1.ToString();
                        }

                        //保存文件
                        doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Read and write data error!");
                    }
                    break;
                //第三项-评议
                case 3:
                    Enable_Radio();
                    M_Timer_Flag = true;
                    M_T_5_B_FS2.IsEnabled = true;
                    this.tabControl3.SelectedIndex = 2;
                    Win_Clock.Stop();
                    textBlock7.Text = CB_m1.Text;
                    textBlock8.Text = CB_s1.Text;

                    bt_pingyi_start.Content = "Start comment";
                    Send_.send_("B_1");
                    this.tabControl3.SelectedIndex = 2;
                    IsShow(3, 1);
                    // The tally is the same as for motions, but it reads hashtable2: values 1 to 3
                    // go to Per_1 to Per_3 and Per_4, and other values are ignored.
                    foreach (object key in hashtable2.Keys)
                    {
                        int temp_i = Convert.ToInt32(hashtable2[key]);
                        switch (temp_i)
                        {
                            case 1:
                                biaojue.Per_1++;
                                biaojue.Per_4++;
                                break;
                            case 2:
                                biaojue.Per_2++;
                                biaojue.Per_4++;
                                break;
                            case 3:
                                biaojue.Per_3++;
                                biaojue.Per_4++;
                                break;
                        }
                    }
                    // As for motions, Per_5 is all keypads minus the valid answers, and Per_6 and
                    // Per_7 copy the Window3 totals.
                    biaojue.Per_5 = Window3.per_sum_.Per_sum - biaojue.Per_4;
                    biaojue.Per_6 = Window3.per_sum_.Per_sum;
                    biaojue.Per_7 = Window3.per_sum_.Per_in;
                    Tb_manyi.Text = biaojue.Per_3.ToString();
                    Tb_jibenmanyi.Text = biaojue.Per_2.ToString();
                    Tb_bumanyi.Text = biaojue.Per_1.ToString();
                    TB_pingyi_yian.Text = biaojue.Per_4.ToString();
                    Tb_pingyi_weian.Text = biaojue.Per_5.ToString();
                   
                    // The percentages use the same all-keypad base and the same reversed order as
                    // the motion round: Pct_1 comes from Per_3.
                    if (Window3.per_sum_.Per_sum != 0)
                    {
                        biaojue.Pct_1 = Math.Round((double)biaojue.Per_3 / Window3.per_sum_.Per_sum*100).ToString() + "%";
                        biaojue.Pct_2 = Math.Round((double)biaojue.Per_2 / Window3.per_sum_.Per_sum*100).ToString() + "%";
                        biaojue.Pct_3 = Math.Round((double)biaojue.Per_1 / Window3.per_sum_.Per_sum*100).ToString() + "%";
                        biaojue.Pct_4 = Math.Round((double)biaojue.Per_4 / Window3.per_sum_.Per_sum*100).ToString() + "%";
                        biaojue.Pct_5 = Math.Round((double)biaojue.Per_5 / Window3.per_sum_.Per_sum*100).ToString() + "%";
                    }
                    else
                    {
                        biaojue.Pct_1 = "0%";
                        biaojue.Pct_2 = "0%";
                        biaojue.Pct_3 = "0%";
                        biaojue.Pct_4 = "0%";
                        biaojue.Pct_5 = "0%";
                    }
                    
                    // A comment passes only when Per_3 (satisfied) is strictly greater than Per_1
                    // (dissatisfied).
                    if (biaojue.Per_1 < biaojue.Per_3)
                    {
                        // Per_2 plays no part in the result, and a tie between Per_3 and Per_1
                        // gives "not through".
                        biaojue.Name_zt = "through";
                    }else
                        biaojue.Name_zt = "not through"; 
                    // Row 2 of strList uses a different column order from row 0: the five counts
                    // are in columns 0 to 4 and the two totals in 5 and 6. Only the percentages in
                    // columns 7 to 11 line up with the motion row.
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
                  
                    String time_str1 = DateTime.Now.ToString();
                    String temp_theme1 = txt_py.Text.Trim().Length == 0 ? "No theme" : txt_py.Text;

                    // As with motions, the newest record goes first and is added before the try
                    // block, so a failure in the XML step leaves it in the list.
                    pingyi_list.Insert(0, new biaojue_() { Theme = temp_theme1, Name = time_str1, Name_zt = biaojue.Name_zt, Per_1 = biaojue.Per_1, Per_2 = biaojue.Per_2, Per_3 = biaojue.Per_3, Per_4 = biaojue.Per_4, Per_5 = biaojue.Per_5, Per_6 = biaojue.Per_6, Per_7 = biaojue.Per_7 });
                    try
                    {
                        XElement _pingyiData = (from ew in doc_per.Descendants("pingyi_list_xml")
                                                select ew).Single();
                        // pingyi_xml has the same attributes as biaojue_xml, so the comment
                        // history uses the motion record's layout.
                        XElement _pingyiData1 = new XElement("pingyi_xml",
                            new XAttribute("per_1", biaojue.Per_1),
                            new XAttribute("per_2", biaojue.Per_2),
                            new XAttribute("per_3", biaojue.Per_3),
                            new XAttribute("per_4", biaojue.Per_4),
                            new XAttribute("per_5", biaojue.Per_5),
                            new XAttribute("per_6", biaojue.Per_6),
                            new XAttribute("per_7", biaojue.Per_7),
                            new XAttribute("Name_zt", biaojue.Name_zt),
                            new XAttribute("Name", time_str1),
                            new XAttribute("Theme", temp_theme1));
                        _pingyiData.Add(_pingyiData1);
                        doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Read and write data error!");
                    }
                    break;
                //第四项-评分
                case 4:
                    Enable_Radio();
                    M_Timer_Flag = true;

                    M_clockEvent = null;
                    tabControl4.SelectedIndex = 2;
                    M_T_5_B_FS3.IsEnabled = true;
                    Win_Clock.Stop();
                    textBlock7.Text = CB_m1.Text;
                    textBlock8.Text = CB_s1.Text;

                    this.tabControl4.SelectedIndex = 2;
                    bt_pingfen_start.Content = "Start grade";
                    Send_.send_("D_1");
                    
                    IsShow(4, 1);
                    //此处记录
                    String temp_theme2 = txt_pf.Text.Trim().Length == 0 ? "No theme" : txt_pf.Text;
                    String time_str2 = DateTime.Now.ToString();

                    // The time and theme record is added before the try block and stays even if
                    // reading the scores fails.
                    pingfen_name_list.Insert(0, new biaojue_() { Name = time_str2 ,Theme = temp_theme2});
                    try
                    {
                        // These accumulate the score sum, the number of scores and their rounded
                        // average. The average stays 0 unless the sum is positive.
                        int temp_pjfen=0;
                        int temp_ji_score=0;
                        int temp_count = 0;
                        
                        XElement _pingfenData = (from ew in doc_per.Descendants("pingfen_list_xml")
                                                select ew).Single();

                        XElement _pingfenData1 = new XElement("pingfen_shijian",
                            new XAttribute("timer", time_str2),
                            new XAttribute("Theme", temp_theme2));
                        _pingfenData.Add(_pingfenData1);

                        // Each key in hashtable4 is one scorer and its value is that scorer's
                        // score. Hashtable order is not defined. Rows are appended to
                        // pingfen_list, which is not cleared here.
                        foreach (object key in hashtable4.Keys)
                        {
                            // Convert.ToInt32 throws on a value that is not a number. That jumps
                            // to the catch, and pingfen_shijian, already added to doc_per, stays
                            // in memory unsaved.
                            temp_ji_score += Convert.ToInt32(hashtable4[key]);
                            temp_count++;
                            //显示窗体的列表
                            pingfen_list.Add(new biaojue_()
                            {
                                Name = key.ToString(),
                                Per_1 = Convert.ToInt32(hashtable4[key])
                            });

                            //XML文件的数据记录
                            XElement _pingfenData2 = new XElement("pingfen_xml",
                            new XAttribute("name", key.ToString()),
                            new XAttribute("score", Convert.ToInt32(hashtable4[key])));
                            _pingfenData1.Add(_pingfenData2);

                        }
                        // A sum of zero or less skips the average. For example, scores 0 and 0
                        // show a total of 0 and an average of 0.
                        if (temp_ji_score > 0 && temp_count > 0)
                        {
                            double temp_dia = (double)temp_ji_score/temp_count;
                            // Rounding halves to the even number: scores 4 and 5 average 4.5,
                            // which shows as 4. Scores 5, 4, 4 and 4 sum to 17 and average 4.25,
                            // which shows as 4.
                            temp_pjfen = Convert.ToInt32(Math.Round(temp_dia,0));
                        }
                        // The total and average are shown even when the loop found no scores, and
                        // then both are 0.
                        txt_zfen.Text = temp_ji_score.ToString();
                        txt_pjun.Text = temp_pjfen.ToString();
                        dataGrid_pingfen.ItemsSource = pingfen_list;//数据绑定到列表

                        //保存文件
                        doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Read and write data error!");
                    }
                    break;

            }

        }
        #endregion

        #region 自动模式控制
        //待机页面自动模式
        private void ShowRoundStart()
        {
            // IsChecked is a nullable bool, so its ToString gives "True", "False", or an empty
            // string when it has no value. The empty string matches neither case, and then nothing
            // here changes.
            switch (T_4_1.IsChecked.ToString())
            {
                #region 自动模式关闭状态
                //自动模式关闭状态
                case "False":
                    // In manual mode Id1 is set to 2 before the tab check, so it changes even when
                    // the selected tab is not one of the four round tabs.
                    SI_win2.Id1 = 2;
                    // Tabs 4 to 7 stand for voting, election, comment and grading. Any other tab
                    // leaves the DongTai_TongJi captions unchanged.
                    if (Tab_C_1.SelectedIndex == 4)
                    {
                        Window2_EN.DongTai_TongJi.Name = "start voting";
                        Window2_EN.DongTai_TongJi.Name_qz = "please press key for voting";
                        // In manual mode the theme is copied as typed and may be empty.
                        Window2_EN.DongTai_TongJi.Theme = txt_bj.Text;
                    }
                    else if (Tab_C_1.SelectedIndex == 5)
                    {
                        Window2_EN.DongTai_TongJi.Name = "start election";
                        Window2_EN.DongTai_TongJi.Name_qz = "please press key for election";
                        Window2_EN.DongTai_TongJi.Theme = txt_xj.Text;
                    }
                    else if (Tab_C_1.SelectedIndex == 6)
                    {
                        Window2_EN.DongTai_TongJi.Name = "start comment";
                        Window2_EN.DongTai_TongJi.Name_qz = "please press key for comment";
                        Window2_EN.DongTai_TongJi.Theme = txt_py.Text;
                    }
                    else if (Tab_C_1.SelectedIndex == 7)
                    {
                        Window2_EN.DongTai_TongJi.Name = "start grading";
                        Window2_EN.DongTai_TongJi.Name_qz = "please press key for grade";
                        Window2_EN.DongTai_TongJi.Theme = txt_pf.Text;
                    }
                    break;
                #endregion
                //自动模式开启状态
                case "True":
                    // In auto mode a tab outside 4 to 7 changes nothing, not even Id1.
                    if (Tab_C_1.SelectedIndex == 4)
                    {
                        Window2_EN.DongTai_TongJi.Name = "start voting";
                        Window2_EN.DongTai_TongJi.Name_qz = "please press key for voting";
                        // A theme that is empty or whitespace is replaced by the round's own start
                        // caption, so the display always has a theme.
                        Window2_EN.DongTai_TongJi.Theme = txt_bj.Text.Trim().Length == 0 ? "start voting" : txt_bj.Text;
                        // Auto mode gives each round tab its own Id1: 9 for voting, 10 for
                        // election, 11 for comment and 12 for grading.
                        SI_win2.Id1 = 9;
                    }
                    else if (Tab_C_1.SelectedIndex == 5)
                    {
                        Window2_EN.DongTai_TongJi.Name = "start election";
                        Window2_EN.DongTai_TongJi.Name_qz = "please press key for election";
                        Window2_EN.DongTai_TongJi.Theme = txt_xj.Text.Trim().Length == 0 ? "start election" : txt_xj.Text;
                        SI_win2.Id1 = 10;
                    }
                    else if (Tab_C_1.SelectedIndex == 6)
                    {
                        Window2_EN.DongTai_TongJi.Name = "start comment";
                        Window2_EN.DongTai_TongJi.Name_qz = "please press key for comment";
                        Window2_EN.DongTai_TongJi.Theme = txt_py.Text.Trim().Length == 0 ? "start comment" : txt_py.Text;
                        SI_win2.Id1 = 11;
                    }
                    else if (Tab_C_1.SelectedIndex == 7)
                    {
                        Window2_EN.DongTai_TongJi.Name = "start grading";
                        Window2_EN.DongTai_TongJi.Name_qz = "please press key for grade";
                        Window2_EN.DongTai_TongJi.Theme = txt_pf.Text.Trim().Length == 0 ? "start grading" : txt_pf.Text;
                        SI_win2.Id1 = 12;
                    }
                    break;
            }
        }
        #endregion



    }
}
