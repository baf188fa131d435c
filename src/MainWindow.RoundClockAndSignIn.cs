/*
 * Closes a timed round of voting, election, review or scoring, selected by a code from 1 to 4.
 * Each close re-enables the sign-in controls and tallies the keypad entries held in hashtable1 to
 * hashtable4. It fills the on-screen fields and the strList grid, puts a history entry at the top
 * of the matching list, and appends a record to doc_per before saving it to disk. The sign-in
 * handlers switch on their own button captions and send command strings through Send_.send_. When
 * sign-in ends, init_QD marks people whose entry is 1. M_T_5_B_FS_Click and ShowRoundStart copy
 * the current tab's data into Window2's static display objects and set SI_win2.Id1, which picks
 * what the second screen shows.
 */
using System;
using System.Runtime.Serialization.Json;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Net.Sockets;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace WpfApplication13
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Ends the round named by i and writes its results. The tallies are added onto the biaojue
        /// fields with +=, not assigned, so Per_1 to Per_4 must be zero when this runs for the
        /// counts to be right.
        /// </summary>
        public void Clock_event(int i)
        {
            // Holds each hashtable key or value in turn while the loops below read entries.
            object keys;
            // Timestamp of the round, taken with DateTime.Now.ToString(). It is used both as the
            // history entry's Name and as the XML Name or timer attribute, so the two always
            // match.
            string a;
            // 1 is a vote, 2 an election, 3 a review and 4 a scoring round. Any other value falls
            // through the switch and changes nothing.
            switch (i)
            {  
                //表决  
                case 1:
                    // Turns the eight sign-in controls back on. The same step opens every case.
                    Enable_Radio();  //签到鼠标
                    // This flag and the null M_clockEvent together signal that counting has stopped.
                    // Both are set before the timer is stopped.
                    M_Timer_Flag = true;  //停止计数
                    M_clockEvent = null;       //为计数停止提供标志  
                    M_T_5_B_FS.IsEnabled = true;  //停止表决允许操作 
                    tabControl1.SelectedIndex = 2;  //设置选项卡
                    Win_Clock.Stop();  //停止开始计数
                    // Copies the selected minute and second values back into the two countdown
                    // text blocks, so the display shows the configured length again after the
                    // round stops.
                    textBlock7.Text = CB_m1.Text;  //初始化表决时间
                    textBlock8.Text = CB_s1.Text;  //初始化表决时间
                    tabControl1.SelectedIndex = 2;  //设置选项卡
                    this.bt_biaojue_start.Content = "开始表决";
                    Send_.send_("A_1");  //按键状态设为开始表决
                    IsShow(1, 1);
                    // hashtable1 maps each keypad to its choice: 1 abstain, 2 oppose, 3 agree. A
                    // keypad with any other value is not counted in any bucket or in Per_4, so it
                    // ends up among the unpressed.
                    foreach (var key in hashtable1.Keys)
                    {
                        keys = key;
                        int iKey = Convert.ToInt32(hashtable1[keys]);
                        switch (iKey)
                        {
                            case 1:
                                biaojue.Per_1 += 1;  //弃权表决1人
                                biaojue.Per_4 += 1;  //已按键表决
                                break;
                            case 2:
                                biaojue.Per_2 += 1;   //反对表决1人
                                biaojue.Per_4 += 1;  //已按键表决
                                break;
                            case 3:
                                biaojue.Per_3 += 1;  //同意表决1人
                                biaojue.Per_4 += 1;  //已按键表决
                                break;
                        }
                    }

                    // Unpressed is derived from the expected total, not from those present.
                    // Example: Per_sum 50 and 42 pressed gives Per_5 = 8.
                    biaojue.Per_5 = Window3.per_sum_.Per_sum - biaojue.Per_4;  //未按键表决

                    biaojue.Per_6 = Window3.per_sum_.Per_sum;    //应到人数
                    biaojue.Per_7 = Window3.per_sum_.Per_in;   //实到人数

                    //计算百分比
                    if (Window3.per_sum_.Per_sum != 0)
                    {
                        // Every percentage divides by the expected total Per_sum, not by the
                        // number present or pressed. Math.Round uses round-half-to-even by
                        // default. Example: 30 agree of 50 gives 60%, and 1 of 8 gives 12.5, which
                        // rounds to "12%".
                        biaojue.Pct_1 = Math.Round((double)biaojue.Per_3 / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                        biaojue.Pct_2 = Math.Round((double)biaojue.Per_2 / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                        biaojue.Pct_3 = Math.Round((double)biaojue.Per_1 / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                        biaojue.Pct_4 = Math.Round((double)biaojue.Per_4 / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                        biaojue.Pct_5 = Math.Round((double)biaojue.Per_5 / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                    }
                    else
                    {
                        // With an expected total of zero, each percentage is set to "0%" instead
                        // of dividing by zero.
                        biaojue.Pct_1 = "0%";
                        biaojue.Pct_2 = "0%";
                        biaojue.Pct_3 = "0%";
                        biaojue.Pct_4 = "0%";
                        biaojue.Pct_5 = "0%";
                    }



                    // Per_2 holds oppose votes here, so the motion passes only when agree votes
                    // strictly outnumber oppose votes. A tie fails, and abstentions do not enter
                    // this test. Example: 10 agree, 10 oppose gives 未通过.
                    if (biaojue.Per_2 < biaojue.Per_3)
                    {
                        biaojue.Name_zt = "通过";
                    }
                    else
                    {
                        biaojue.Name_zt = "未通过";
                    }

                    // Row 0 of strList holds the vote: column 0 expected, 1 present, 2 agree, 3
                    // oppose, 4 abstain, 5 pressed, 6 unpressed, and 7 to 11 the percentages in
                    // the same order as Pct_1 to Pct_5.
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

                    // These text boxes are read back later by M_T_5_B_FS_Click when the vote
                    // result is sent to Window2.
                    this.tb_zan_cheng.Text = biaojue.Per_3.ToString(); //同意
                    this.tb_fan_dui.Text = biaojue.Per_2.ToString();     //反对
                    this.tb_qi_quan.Text = biaojue.Per_1.ToString();      //弃权
                    this.tb_yi_an.Text = biaojue.Per_4.ToString();          //已按
                    this.tb_wei_an.Text = biaojue.Per_5.ToString();        //未按

                    a = DateTime.Now.ToString();

                    // A blank or all-whitespace theme is stored as "无". Any other theme is stored
                    // as typed, without trimming.
                    string bj_name = this.txt_bj.Text.Trim().Length == 0 ? "无":this.txt_bj.Text;

                    // A new entry is inserted at index 0, so the history list runs newest first.
                    // The entry copies the counts, so later changes to biaojue do not alter it.
                    biaojue_list.Insert(0, new biaojue_()
                    {
                           Theme = bj_name,
                        Name = a,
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
                        // Single() throws unless exactly one voting list node exists. Any
                        // exception here is reported to the user, and the in-memory history and
                        // displayed counts stay updated even when nothing is written to the file.
                        XElement person_list = (from ew in doc_per.Descendants("biaojue_list_xml") select ew).Single();
                        // The attributes per_1 to per_7 mirror Per_1 to Per_7 one to one. Name
                        // carries the timestamp and Theme carries the topic.
                        XElement person_set = new XElement("biaojue_xml",
                                                           new XAttribute("per_1", biaojue.Per_1),
                                                           new XAttribute("per_2", biaojue.Per_2),
                                                           new XAttribute("per_3", biaojue.Per_3),
                                                           new XAttribute("per_4", biaojue.Per_4),
                                                           new XAttribute("per_5", biaojue.Per_5),
                                                           new XAttribute("per_6", biaojue.Per_6),
                                                           new XAttribute("per_7", biaojue.Per_7),
                                                           new XAttribute("Name_zt", biaojue.Name_zt),
                                                           new XAttribute("Name", a),
                                                           new XAttribute("Theme", bj_name)
                                                          );
                        person_list.Add(person_set);  ////向表决名表中添加表决结果
                        // The relative path resolves against the process's current working
                        // directory. Only this Save makes the added element persist; until then it
                        // exists only in the in-memory doc_per.
                        doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");

                    }
                    catch (Exception) { MessageBox.Show("读写数据出错！"); }
                    break;
                //选举  
                case 2:
                    Enable_Radio();  //签到鼠标
                    M_Timer_Flag = true;  //停止计数
                    M_clockEvent = null;       //为计数停止提供标志
                    M_T_5_B_FS1.IsEnabled = true; //停止选举按钮允许操作
                    tabControl2.SelectedIndex = 2;  //设置选项卡
                    Win_Clock.Stop();  //停止开始计数
                    textBlock7.Text = CB_m1.Text;  //初始化表决时间
                    textBlock8.Text = CB_s1.Text;  //初始化表决时间
                    tabControl2.SelectedIndex = 2;  //设置选项卡
                    Send_.send_("C_1");  //按键状态设为开始选举
                    this.bt_xuanju_start.Content = "开始选举";
                    IsShow(2, 1);

                    // hashtable3's values are the candidates chosen, so each entry adds one vote
                    // to that candidate in hashtable_xuanju. Example: entries choosing A, A and B
                    // give A = 2 and B = 1.
                    foreach (var value in hashtable3.Values)
                    {
                        keys = value;
                        // A candidate seen for the first time starts at 1. After that the stored
                        // value is converted to int and incremented.
                        if (hashtable_xuanju.ContainsKey(keys))
                        {
                            hashtable_xuanju[keys] = Convert.ToInt32(hashtable_xuanju[keys]) + 1;
                        }
                        else hashtable_xuanju.Add(keys, 1);
                    }
                    try
                    {
                        // The whole election write-up sits inside the try. A failure there still
                        // leaves the counts already added to hashtable_xuanju.
                        string xj_name = this.txt_xj.Text.Trim().Length == 0 ? "无" : this.txt_xj.Text;
                        a = DateTime.Now.ToString();
                        xuanju_name_list.Insert(0, new biaojue_()
                        {
                            Name = a,
                            Theme = xj_name
                        });

                        // Single() needs exactly one xuanju_list_xml element in doc_per. Otherwise
                        // it throws, and the user sees the error message.
                        XElement person_list = (from ew in doc_per.Descendants("xuanju_list_xml") select ew).Single();
                        // One xuanju_shijian element per election groups the candidate results
                        // added in the loop below under this round's timestamp and theme.
                        XElement person_shijian = new XElement("xuanju_shijian",
                                                           new XAttribute("timer", a),
                                                           new XAttribute("Theme", xj_name)
                                                           );
                        person_list.Add(person_shijian);  ////向选举名表中添加选举时间
                        string bi;
                        foreach (var key in hashtable_xuanju.Keys)
                        {
                            keys = key;
                            // A zero expected total gives "0%" instead of a division by zero.
                            // Otherwise votes are divided by Per_sum and rounded. Example: 7 votes
                            // of 20 expected gives 35%.
                            if (Window3.per_sum_.Per_sum == 0)
                            {
                                xuanju_list.Add(new biaojue_()
                                {
                                    Name = keys.ToString(),
                                    Per_1 = Convert.ToInt32(hashtable_xuanju[keys]),
                                    Pct_1 = "0%"
                                });
                                bi = "0%";
                            }
                            else
                            {
                                xuanju_list.Add(new biaojue_()
                                {
                                    Name = keys.ToString(),
                                    Per_1 = Convert.ToInt32(hashtable_xuanju[keys]),
                                    Pct_1 = Math.Round(Convert.ToDouble(hashtable_xuanju[keys]) / Window3.per_sum_.Per_sum * 100).ToString() + "%"
                                });

                                // bi repeats the percentage just stored in Pct_1, so the XML
                                // attribute matches the grid.
                                bi = Math.Round(Convert.ToDouble(hashtable_xuanju[keys]) / Window3.per_sum_.Per_sum * 100).ToString() + "%";
                            }
                            // Each candidate gets one child element holding its name, vote count
                            // and percentage string.
                            XElement person_xuanju = new XElement("xuanju_xml",
                                                        new XAttribute("name", keys.ToString()),
                                                        new XAttribute("poll", Convert.ToInt32(hashtable_xuanju[keys])),
                                                        new XAttribute("percentage", bi)
                                                        );
                            person_shijian.Add(person_xuanju);   /////把选举结果添加到选举列表中
                        }
                        // The grid is bound straight to xuanju_list, which the sort below leaves
                        // untouched because the sort runs on a copy.
                        this.Datagrid_xuan_ju_1.ItemsSource = xuanju_list;   
                        if (xuanju_list.Count > 0)
                        {
                            // The comparer is built with property Per_1 and direction DESC. The
                            // first element of the sorted copy is then shown as the leading
                            // candidate and its vote count.
                            var pf = new Preface<biaojue_>(new biaojue_(), "Per_1", PrefaceInfo.Direction.DESC);
                            List<biaojue_> sorted = xuanju_list.ToList();
                            sorted.Sort(pf);  //排序               
                            // These two fields are copied to Window2 by M_T_5_B_FS_Click. They are
                            // only updated when at least one candidate has votes.
                            this.txt_idnum1.Text = sorted[0].Name;
                            this.txt_idnum2.Text = sorted[0].Per_1.ToString();
                        }
                        doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");

                    }
                    catch (Exception) { MessageBox.Show("读写数据出错！"); }
                    break;
                //评议  
                case 3:
                    Enable_Radio();  //签到鼠标
                    M_Timer_Flag = true;  //停止计数
                    M_clockEvent = null;       //为计数停止提供标志
                    M_T_5_B_FS2.IsEnabled = true;  //停止评议允许操作
                    tabControl3.SelectedIndex = 2;  //设置选项卡
                    Win_Clock.Stop();  //停止开始计数
                    textBlock7.Text = CB_m1.Text;  //初始化表决时间
                    textBlock8.Text = CB_s1.Text;  //初始化表决时间
                    this.bt_pingyi_start.Content = "开始评议";
                   
                    Send_.send_("B_1");   //按键状态设为开始评议
                    IsShow(3, 1);
                    tabControl3.SelectedIndex = 2;  //设置选项卡

                    // hashtable2 maps each keypad to a rating: 1 not satisfied, 2 basically
                    // satisfied, 3 satisfied. Other values are not counted as pressed.
                    foreach (var key in hashtable2.Keys)
                    {
                        keys = key;
                        int iKey = Convert.ToInt32(hashtable2[keys]);
                        switch (iKey)
                        {
                            case 1:
                                biaojue.Per_1 += 1;  //不满意1人
                                biaojue.Per_4 += 1;  //已按键表决
                                break;
                            case 2:
                                biaojue.Per_2 += 1;   //基本满意1人
                                biaojue.Per_4 += 1;  //已按键表决
                                break;
                            case 3:
                                biaojue.Per_3 += 1;  //满意1人
                                biaojue.Per_4 += 1;  //已按键表决
                                break;
                        }
                    }

                    // Unpressed is again the expected total minus those who pressed. Example: 40
                    // expected and 35 pressed gives 5.
                    biaojue.Per_5 = Window3.per_sum_.Per_sum - biaojue.Per_4;  //未按键表决

                    biaojue.Per_6 = Window3.per_sum_.Per_sum;    //应到人数
                    biaojue.Per_7 = Window3.per_sum_.Per_in;   //实到人数

                    // These text boxes feed Win2's str20 to str24 when M_T_5_B_FS_Click runs on
                    // the review tab.
                    this.Tb_manyi.Text = biaojue.Per_3.ToString();  //满意
                    this.Tb_jibenmanyi.Text = biaojue.Per_2.ToString(); //基本满意
                    this.Tb_bumanyi.Text = biaojue.Per_1.ToString();  //不满意
                    this.TB_pingyi_yian.Text = biaojue.Per_4.ToString();  //已按
                    this.Tb_pingyi_weian.Text = biaojue.Per_5.ToString();  //未按

                    //计算百分比
                    if (Window3.per_sum_.Per_sum != 0)
                    {
                        // Percentages use the same rule as the vote: count over expected total,
                        // rounded half to even, and "0%" when the total is zero.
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

                    // Row 2 uses a different column order from the vote row. Columns 0 to 4 hold
                    // satisfied, basically satisfied, not satisfied, pressed and unpressed. Column
                    // 5 is expected and 6 is present, and M_T_5_B_FS_Click reads those two.
                    // Columns 7 to 11 hold the percentages.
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

                    // The review passes only when satisfied strictly outnumbers not satisfied.
                    // Basically satisfied does not count either way. Example: 5 satisfied and 5
                    // not satisfied gives 未通过.
                    if (biaojue.Per_1 < biaojue.Per_3)
                    {
                        biaojue.Name_zt = "通过";
                    }
                    else
                    {
                        biaojue.Name_zt = "未通过";
                    }

                    a = DateTime.Now.ToString();

                    // A blank theme is stored as "无", as in the other round kinds.
                    string py_name = this.txt_py.Text.Trim().Length == 0 ? "无" : this.txt_py.Text;

                    // The newest review goes first in pingyi_list, holding a copy of the counts.
                    pingyi_list.Insert(0, new biaojue_()
                    {
                        Theme = py_name,
                        Name = a,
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
                        // Single() needs exactly one pingyi_list_xml node. If it throws, the
                        // review history and the screen are already updated but the file is not.
                        XElement person_list = (from ew in doc_per.Descendants("pingyi_list_xml") select ew).Single();
                        XElement person_set = new XElement("pingyi_xml",
                                                           new XAttribute("per_1", biaojue.Per_1),
                                                           new XAttribute("per_2", biaojue.Per_2),
                                                           new XAttribute("per_3", biaojue.Per_3),
                                                           new XAttribute("per_4", biaojue.Per_4),
                                                           new XAttribute("per_5", biaojue.Per_5),
                                                           new XAttribute("per_6", biaojue.Per_6),
                                                           new XAttribute("per_7", biaojue.Per_7),
                                                           new XAttribute("Name_zt", biaojue.Name_zt),
                                                           new XAttribute("Name", a),
                                                           new XAttribute("Theme", py_name)
                                                          );
                        person_list.Add(person_set);
                        // Saves the whole document, including any earlier unsaved changes to
                        // doc_per.
                        doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");

                    }
                    catch (Exception) { MessageBox.Show("读写数据出错！"); }
                    break;
                //评分  
                case 4:
                    Enable_Radio();  //签到鼠标
                    M_Timer_Flag = true;  //停止计数
                    M_clockEvent = null;       //为计数停止提供标志
                    tabControl4.SelectedIndex = 2;  //设置选项卡
                    M_T_5_B_FS3.IsEnabled = true; //停止评分允许操作
                    Win_Clock.Stop();  //停止开始计数
                    textBlock7.Text = CB_m1.Text;  //初始化表决时间
                    textBlock8.Text = CB_s1.Text;  //初始化表决时间
                    tabControl4.SelectedIndex = 2;  //设置选项卡
                    this.bt_pingfen_start.Content = "开始评分";
                    Send_.send_("D_1");  //按键状态设为开始评分
                    IsShow(4, 1);
                    // The timestamp is shared by the history entry and the pingfen_shijian
                    // element, which links the two.
                    a = DateTime.Now.ToString();

                    string pf_name = this.txt_pf.Text.Trim().Length == 0 ? "无" : this.txt_pf.Text;

                    pingfen_name_list.Insert(0, new biaojue_()
                    {
                        Name = a,
                        Theme = pf_name
                    });

                    try
                    {
                        // Single() needs exactly one pingfen_list_xml node. Otherwise the catch
                        // shows the error and nothing is saved.
                        XElement person_list = (from ew in doc_per.Descendants("pingfen_list_xml") select ew).Single();
                        XElement person_shijian = new XElement("pingfen_shijian",
                                                           new XAttribute("timer", a),
                                                           new XAttribute("Theme", pf_name)
                                                           );
                        person_list.Add(person_shijian);  ////向评分名表中添加评分时间

                        // avg_ stays 0 unless the total and the count are both positive.
                        int avg_ = 0;
                        int zong_fen = 0;
                        int pj_ = 0;

                        // hashtable4 maps each keypad key to its score. Each entry adds to the
                        // total, adds one to the count, appends a row to pingfen_list and writes
                        // one pingfen_xml child under this round's element.
                        foreach (var key in hashtable4.Keys)
                        {
                            keys = key;
                            zong_fen += Convert.ToInt32(hashtable4[keys]);
                            pj_ += 1;
                            pingfen_list.Add(new biaojue_()
                            {
                                Name = keys.ToString(),
                                Per_1 = Convert.ToInt32(hashtable4[keys])
                            });
                            XElement person_pingfen = new XElement("pingfen_xml",
                                                        new XAttribute("name", keys.ToString()),
                                                        new XAttribute("score", Convert.ToInt32(hashtable4[keys]))
                                                        );
                            person_shijian.Add(person_pingfen);
                        }
                        if (zong_fen > 0 && pj_ > 0)
                        {
                            // The average is rounded half to even. Example: total 17 over 4
                            // scorers gives 4.25, shown as 4, and total 10 over 4 gives 2.5, shown
                            // as 2.
                            double kei = (double)zong_fen / pj_;
                            avg_ = Convert.ToInt32(Math.Round(kei, 0));
                        }
                        // txt_zfen and txt_pjun are copied to Window2's Id_num3 and Id_num4 by
                        // M_T_5_B_FS_Click.
                        this.txt_zfen.Text = zong_fen.ToString();
                        this.txt_pjun.Text = avg_.ToString();
                        this.dataGrid_pingfen.ItemsSource = pingfen_list;
                        doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                    }
                    catch (Exception) { MessageBox.Show("读写数据出错！"); }


                    break;

            }           
        }

        /// <summary>
        /// Static, so it works only through static members. Each person's Id is parsed as an int
        /// and used as the hashtable key. A person is marked signed in when that entry exists and
        /// converts to 1. Nobody is reset here, so a sign-in mark never gets cleared by this
        /// method; start sign-in is what clears them. An Id that does not parse makes Int32.Parse
        /// throw.
        /// </summary>
        public static void init_QD()
        {
            object keys;
            foreach (human rd in person)
            {
                // The lookup happens before the ContainsKey test, so the key test only guards the
                // value comparison.
                keys = hashtable[Int32.Parse(rd.Id)];
                if (MainWindow.hashtable.ContainsKey(Int32.Parse(rd.Id)) && (Convert.ToInt16(keys) == 1))
                {
                    rd.Sign = "已签到";
                }
            }
        }

        private void per_add_Click(object sender, RoutedEventArgs e)
        {
            // Every row added here gets Id "0". Several such rows therefore share hashtable key 0
            // in the sign-in loops until their Id is edited.
            person.Add(new human()
            {
                Id = "0",
                Name = "",
                Sex = "",
                Party = "",
                Sign = "未签到",
                SignTime = "--",

                Party_1 = "",
                Party_2 = "",
                Party_3 = "",
                Party_4 = "",
                Party_5 = "",
                Party_6 = "",
                Party_7 = "",
                Desciption = Window3.sexType
            });
        }


        /// <summary>
        /// Two-state toggle driven by the button caption. The caption strings in the cases must
        /// match exactly what the code assigns to Content, or a click falls to default and does
        /// nothing.
        /// </summary>
        private void M_C_13_B1_Click(object sender, RoutedEventArgs e)
        {
            switch ((string)M_C_13_B1.Content)
            {
                case "开始签到":
                    MessageBoxResult dr2 = MessageBox.Show("是否开始签到？", "系统提示", MessageBoxButton.YesNo, MessageBoxImage.Question);

                    if (dr2 == MessageBoxResult.Yes)
                    {
                        // Setting Id1 to 1 switches Window2's display state for sign-in. The end
                        // branch puts it back to 0.
                        SI_win2.Id1 = 1;

                        if (this.Win2.Visibility == System.Windows.Visibility.Hidden)              //显示议题
                        { this.Win2.Visibility = System.Windows.Visibility.Visible; }

                        M_Timer_Flag = false;  //开始签到计数
                        // Starting a sign-in zeroes the present count and copies the expected
                        // total into Per_sum_in, before any keypad reports arrive.
                        Window3.per_sum_.Per_in = 0; //实到人数为0
                        Window3.per_sum_.Per_sum_in = Window3.per_sum_.Per_sum;  //总人数备份
                        // Clears every person's status and time, and sets each hashtable entry to
                        // 0. Without this, init_QD would carry marks over from the last sign-in.
                        foreach (human r_d in person)
                        {
                            r_d.Sign = "未签到";
                            r_d.SignTime = "--";
                            hashtable[Int32.Parse(r_d.Id)] = 0;
                        }
                        Send_.send_("qian_dao");
                        // Make-up sign-in is locked while a normal sign-in runs. The two modes
                        // exclude each other through these IsEnabled switches.
                        bt_bu_qian_dao.IsEnabled = false;        //禁止补签
                        M_C_13_B1.Content = "结束";
                    }
                    break;
                case "结束":

                    MessageBoxResult dr3 = MessageBox.Show("是否立即结束签到？", "系统提示", MessageBoxButton.YesNo, MessageBoxImage.Question);

                    if (dr3 == MessageBoxResult.Yes)
                    {
                        SI_win2.Id1 = 0;   //隐藏议题

                        // Stops counting and then runs init_QD, so the marks gathered during the
                        // sign-in are applied to the person list.
                        M_Timer_Flag = true;
                        Send_.send_("jie_su_qian_dao");          //按键状态设为停止-未开始
                        bt_bu_qian_dao.IsEnabled = true;          //允许补签
                        M_C_13_B1.Content = "开始签到";

                        init_QD();

                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same caption-driven toggle as M_C_13_B1_Click, but starting a make-up sign-in does not
        /// reset statuses or hashtable entries. People already signed in stay signed in, and
        /// init_QD adds those who sign in now.
        /// </summary>
        private void bt_bu_qian_dao_Click(object sender, RoutedEventArgs e)
        {
            switch ((string)bt_bu_qian_dao.Content)
            {
                case "补签到":
                    MessageBoxResult dr = MessageBox.Show("是否开始补签到？", "系统提示", MessageBoxButton.YesNo, MessageBoxImage.Question);

                    if (dr == MessageBoxResult.Yes)
                    {

                        SI_win2.Id1 = 1;

                        if (this.Win2.Visibility == System.Windows.Visibility.Hidden)              //显示议题
                        { this.Win2.Visibility = System.Windows.Visibility.Visible; }

                        M_Timer_Flag = false;  //开始签到计数
                        Send_.send_("bu_qian_dao");            //按键状态设为补签到
                        bt_bu_qian_dao.Content = "结束";
                        // Normal sign-in is locked for the length of the make-up sign-in and
                        // unlocked in the end branch.
                        M_C_13_B1.IsEnabled = false;           //禁止签到
                    }
                    break;
                case "结束":

                    MessageBoxResult dr1 = MessageBox.Show("是否结束补签到？", "系统提示", MessageBoxButton.YesNo, MessageBoxImage.Question);

                    if (dr1 == MessageBoxResult.Yes)
                    {
                        SI_win2.Id1 = 0;   //隐藏议题

                        M_Timer_Flag = true;
                        Send_.send_("jie_su_bu_qian_dao");   //按键状态设为停止-未开始
                        bt_bu_qian_dao.Content = "补签到";
                        M_C_13_B1.IsEnabled = true;           //允许签到

                        init_QD();  //初始化签到名表


                    }

                    break;

                default:
                    break;
            }
        }



        /// <summary>
        /// Sends the results of the selected Tab_C_1 tab to the second window. Tab 4 is vote, 5
        /// election, 6 review and 7 scoring, and SI_win2.Id1 is set to the same number. Other tabs
        /// only make Win2 visible.
        /// </summary>
        private void M_T_5_B_FS_Click(object sender, RoutedEventArgs e)
        {
            if (this.Win2.Visibility == System.Windows.Visibility.Hidden)  //显示议题
            {
                this.Win2.Visibility = System.Windows.Visibility.Visible;
            }
            switch (this.Tab_C_1.SelectedIndex)
            {
                //表决
                case 4:
                    SI_win2.Id1 = 4;             //切换颜色状态
                    //添加界面内容
                    Window2.BdF.BiaoJue1 = this.Tb_ying_dao_renshu.Text;
                    Window2.BdF.BiaoJue2 = this.Tb_shi_dao_renshu.Text;
                    Window2.BdF.BiaoJue3 = this.tb_zan_cheng.Text;
                    Window2.BdF.BiaoJue4 = this.tb_fan_dui.Text;
                    Window2.BdF.BiaoJue5 = this.tb_qi_quan.Text;
                    Window2.BdF.BiaoJue6 = this.tb_yi_an.Text;
                    Window2.BdF.BiaoJue7 = this.tb_wei_an.Text;
                    // A blank theme falls back to a fixed heading here. Clock_event stores "无" in
                    // the history instead.
                    if (this.txt_bj.Text.Trim().Length == 0)
                    {
                        Window2.DongTai_TongJi.Theme = "表决结果"; 
                    }
                    else
                    {
                        Window2.DongTai_TongJi.Theme = this.txt_bj.Text;
                    }
                   
                    break;
                //选举
                case 5:
                    SI_win2.Id1 = 5;  //切换到选举
                    if (this.txt_xj.Text.Trim().Length == 0)
                    {
                        Window2.DongTai_TongJi.Theme = "选举结果";
                    }
                    else
                    {
                        Window2.DongTai_TongJi.Theme = this.txt_xj.Text;
                    }                  
                    // Leader name and vote count as set after the last election sort.
                    Window2.DongTai_TongJi.Id_num1 = this.txt_idnum1.Text;
                    Window2.DongTai_TongJi.Id_num2 = this.txt_idnum2.Text;
                    // Win2's grid is bound to the same xuanju_list instance the main grid uses.
                    Win2.dataGrid1.ItemsSource = xuanju_list;
                    break;
                //评议
                case 6:
                    SI_win2.Id1 = 6;
                    //添加界面内容
                    Win2.str20.Text = this.Tb_manyi.Text;          //满意    
                    Win2.str21.Text = this.Tb_jibenmanyi.Text;
                    Win2.str22.Text = this.Tb_bumanyi.Text;
                    Win2.str23.Text = this.TB_pingyi_yian.Text;
                    Win2.str24.Text = this.Tb_pingyi_weian.Text;
                    if (this.txt_py.Text.Trim().Length == 0)
                    {
                        Window2.DongTai_TongJi.Theme = "评议结果";
                    }
                    else
                    {
                        Window2.DongTai_TongJi.Theme = this.txt_py.Text;
                    }
                    // Columns 5 and 6 of strList row 2 are the expected and present totals written
                    // by Clock_event case 3.
                    Win2.str25.Text = strList[2, 5];
                    Win2.str26.Text = strList[2, 6];
                    break;
                case 7:
                    SI_win2.Id1 = 7;
                    if (this.txt_pf.Text.Trim().Length == 0)
                    {
                        Window2.DongTai_TongJi.Theme = "评分结果";
                    }
                    else
                    {
                        Window2.DongTai_TongJi.Theme = this.txt_pf.Text;
                    }
                   
                    // Total and average score from the last scoring round.
                    Window2.DongTai_TongJi.Id_num3 = this.txt_zfen.Text;
                    Window2.DongTai_TongJi.Id_num4 = this.txt_pjun.Text;
                    Win2.dataGrid2.ItemsSource =pingfen_list ;
                    break;
                default:
                    break;
            }
            
        }

        /// <summary>
        /// Sets the second window's state for the start of a round on the selected tab. When T_4_1
        /// is unchecked, Id1 is 2 for every round kind. When it is checked, Id1 is 9 to 12 for tabs
        /// 4 to 7.
        /// </summary>
        private void ShowRoundStart()   //是否启动自动按键功能或是手动按键功能
        {
            // IsChecked is a nullable bool. Its string form is "True", "False", or empty when
            // null, and empty falls to default so nothing changes.
            string state = this.T_4_1.IsChecked.ToString();
            switch (state)
            {
                case "False":
                    SI_win2.Id1 = 2;   //切换颜色状态 自动按键
                    // Outside tabs 4 to 7, Id1 is still set to 2 but no name, prompt or theme is
                    // written.
                    if (this.Tab_C_1.SelectedIndex == 4)
                    {
                        Window2.DongTai_TongJi.Name = "表决开始";
                        Window2.DongTai_TongJi.Name_qz = "请按键表决";
                        // Unlike M_T_5_B_FS_Click, the theme is copied as typed, so a blank theme
                        // stays blank here.
                        Window2.DongTai_TongJi.Theme=this.txt_bj.Text;
                    }
                    else if (this.Tab_C_1.SelectedIndex == 5)
                    {
                        Window2.DongTai_TongJi.Name = "选举开始";
                        Window2.DongTai_TongJi.Name_qz = "请按键选举";
                        Window2.DongTai_TongJi.Theme = this.txt_xj.Text;
                    }
                    else if (this.Tab_C_1.SelectedIndex == 6)
                    {
                        Window2.DongTai_TongJi.Name = "评议开始";
                        Window2.DongTai_TongJi.Name_qz = "请按键评议";
                        Window2.DongTai_TongJi.Theme = this.txt_py.Text;
                    }
                    else if (this.Tab_C_1.SelectedIndex == 7)
                    {
                        Window2.DongTai_TongJi.Name = "评分开始";
                        Window2.DongTai_TongJi.Name_qz = "请按键评分";
                        Window2.DongTai_TongJi.Theme = this.txt_pf.Text;
                    }
                    break;
                case "True":
                    // In the checked branch Id1 is only set when one of the four tabs is selected.
                    // On any other tab, Id1 keeps its previous value.
                    if (this.Tab_C_1.SelectedIndex == 4)
                    {
                        Window2.DongTai_TongJi.Name = "表决开始";
                        Window2.DongTai_TongJi.Name_qz = "请按键表决";
                        Window2.DongTai_TongJi.Theme = this.txt_bj.Text; 
                        SI_win2.Id1 = 9;   //切换到会议主题 自动表决                   
                    }
                    else if (this.Tab_C_1.SelectedIndex == 5)
                    {
                        Window2.DongTai_TongJi.Name = "选举开始";
                        Window2.DongTai_TongJi.Name_qz = "请按键选举";
                        Window2.DongTai_TongJi.Theme = this.txt_xj.Text;
                        SI_win2.Id1 = 10;   //切换到会议主题 自动选举
                    }
                    else if (this.Tab_C_1.SelectedIndex == 6)
                    {
                        Window2.DongTai_TongJi.Name = "评议开始";
                        Window2.DongTai_TongJi.Name_qz = "请按键评议";
                        Window2.DongTai_TongJi.Theme = this.txt_py.Text;
                        SI_win2.Id1 = 11;   //切换到会议主题 自动评议    
                    }
                    else if (this.Tab_C_1.SelectedIndex == 7)
                    {
                        Window2.DongTai_TongJi.Name = "评分开始";
                        Window2.DongTai_TongJi.Name_qz = "请按键评分";
                        Window2.DongTai_TongJi.Theme = this.txt_pf.Text; 
                        SI_win2.Id1 = 12;   //切换到会议主题 自动评分    
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Turns off the same eight sign-in controls that Enable_Radio turns back on, so the two
        /// lists must be kept identical.
        /// </summary>
        private void Disable_Radio()
        {
            //签到鼠标
            this.first_1.IsEnabled = false;
            // Each round kind uses the first and last control of one pair. All four pairs are
            // switched off together.
            this.last_1.IsEnabled = false;
            this.first_2.IsEnabled = false;
            this.last_2.IsEnabled = false;
            this.first_3.IsEnabled = false;
            this.last_3.IsEnabled = false;
            this.first_4.IsEnabled = false;
            this.last_4.IsEnabled = false;

        }
        //使能签到按钮
        private void Enable_Radio()
        {
            // Called at the start of every Clock_event case, so all eight controls are usable
            // again after any round ends.
            this.first_1.IsEnabled = true;
            this.last_1.IsEnabled = true;
            this.first_2.IsEnabled = true;
            this.last_2.IsEnabled = true;
            this.first_3.IsEnabled = true;
            this.last_3.IsEnabled = true;
            this.first_4.IsEnabled = true;
            this.last_4.IsEnabled = true;
        }

    }
}
