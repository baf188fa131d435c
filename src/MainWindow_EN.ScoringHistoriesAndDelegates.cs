/*
 * Runs a grading round and manages the saved histories of voting, election, comment and grading
 * results, all kept in the XML document doc_per and written to a file after each change. Starting
 * a round resets counters and the hashtable4 score table, sends messages through Send_ and arms
 * the clock; stopping it turns hashtable4 into a new timestamped pingfen_shijian element with a
 * total and a rounded average. The history handlers pair an in-memory list bound to a grid with
 * matching XML elements: deletes remove both, and saves either rewrite the XML from the list or
 * reload the list from the XML. The selection handlers load one record's child rows and remember
 * its timestamp in xuanju_time or pingfen_time, which the matching save handler uses later to find
 * the element to rewrite. Button captions serve as session state throughout, so the checks depend
 * on exact caption strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Linq;
using System.Timers;
using System.Threading;

namespace WpfApplication13
{
    public partial class MainWindow_EN : Window
    {

        /// <summary>
        /// Starts or stops a grading round based on the button's own caption. It first checks that
        /// no sign-in, election, comment or voting session is running and that a time limit is set.
        /// </summary>
        private void bt_pingfen_start_Click(object sender, RoutedEventArgs e)
        {
            // Sign-in must be finished first: grading is refused while either sign-in button reads
            // "Stop". Button captions act as the session state, so these strings must match the
            // XAML captions exactly.
            if (M_C_13_B1.Content.ToString() == "Stop" || bt_bu_qian_dao.Content.ToString() == "Stop")
            {
                MessageBox.Show("Sign in is not over, not be performed!");
                return;
            }
            // Both time-limit fields reading "00" counts as no limit chosen, and the round is
            // refused.
            if (textBlock19.Text == "00" && textBlock20.Text == "00")
            {
                MessageBox.Show("Please select a time limit!", "The system prompt");

                return;
            }
            // Only one session may run at a time, so each other session's start button must not
            // read "Stop".
            if (bt_xuanju_start.Content.ToString() == "Stop")
            {
                MessageBox.Show("election  has begun , please stop it.");

                return;
            }
            if (bt_pingyi_start.Content.ToString() == "Stop")
            {
                MessageBox.Show("comment  has begun , please stop it.");
                return;
            }
            if (bt_biaojue_start.Content.ToString() == "Stop")
            {
                MessageBox.Show("voting  has begun , please stop it.");
                return;
            }
            // The caption is the mode: "Start grade" begins a round and "Stop" ends it. Any other
            // caption matches no case, and the click does nothing.
            switch (bt_pingfen_start.Content.ToString())
            {
                case "Start grade":
                    MessageBoxResult Result8 = MessageBox.Show("Whether to start?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    // Declining the prompt leaves every field, caption and control as it was.
                    if (Result8 != MessageBoxResult.Yes)
                    {
                        break;
                    }

                    // Stopping the round undoes these steps: M_Timer_Flag goes back to true and
                    // the radios and M_T_5_B_FS3 are enabled again.
                    M_Timer_Flag = false;
                    ShowRoundStart();
                    Disable_Radio();
                    M_T_5_B_FS3.IsEnabled = false;
                    // IsChecked is a nullable bool, and a null value turns into an empty string.
                    // That matches neither case, so the selected tab stays as it was.
                    switch (T_4_1.IsChecked.ToString())
                    {
                        case "False":
                            tabControl4.SelectedIndex = 0;
                            break;
                        case "True":

                            tabControl4.SelectedIndex = 1;
                            break;
                    }


                    // The round's total count is taken from Window3's shared counter, and the
                    // in-count starts again at zero.
                    per_pingfen_sum_.Per_sum = Window3.per_sum_.Per_sum;
                    per_pingfen_sum_.Per_in = 0;

                    // M_S takes the two combo boxes' selected indices. These indices decide at the
                    // check below whether the clock runs.
                    M_S.Per_in = CB_s1.SelectedIndex;
                    M_S.Per_sum = CB_m1.SelectedIndex;
                    bt_pingfen_start.Content = "Stop";

                    // hashtable4 holds name-to-score entries for the round and must be empty at
                    // the start. It is read when the round stops.
                    hashtable4.Clear();
                    pingfen_list.Clear();
                    // first_1 picks which message opens the round. If IsChecked is null, neither
                    // message is sent, but "Flag_Vol_EN" still is.
                    if (first_1.IsChecked == false)
                    {
                        Send_.send_("D_0");
                    }
                    else
                    {
                        if (first_1.IsChecked == true)
                        {
                            Send_.send_("D_2");
                        }
                    }
                    // The thread waits 36 ms, so the second message goes out after a short gap and
                    // not straight after the first.
                    Thread.Sleep(36);
                    Send_.send_("Flag_Vol_EN");
                    IsShow(4, 0);
                    // All seven vote counters are zeroed before the round begins.
                    biaojue.Per_1 = 0; biaojue.Per_2 = 0; biaojue.Per_3 = 0; biaojue.Per_4 = 0; biaojue.Per_5 = 0; biaojue.Per_6 = 0; biaojue.Per_7 = 0;
                    // The clock starts only if at least one combo index is non-zero. With both at
                    // index 0 the round runs with no clock started.
                    if (M_S.Per_sum != 0 || M_S.Per_in != 0)
                    {
                        Win_Clock.Start();
                    }
                    M_clockEvent = null;
                    M_clock_int = 4;
                    // The event was cleared above, so Clock_event is its one handler.
                    M_clockEvent += new M_clock(Clock_event);

                    break;
                case "Stop":
                    // The round ends only after confirmation. Answering No keeps it running and
                    // leaves the caption as "Stop".
                    MessageBoxResult Result = MessageBox.Show("Whether to end?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (Result != MessageBoxResult.Yes)
                    {
                        break;
                    }
                    // Clearing M_clockEvent detaches Clock_event, so clock ticks no longer reach
                    // the grading round.
                    Enable_Radio();
                    M_Timer_Flag = true;
                    M_clockEvent = null;
                    tabControl4.SelectedIndex = 2;
                    M_T_5_B_FS3.IsEnabled = true;
                    Win_Clock.Stop();

                    tabControl4.SelectedIndex = 2;
                    bt_pingfen_start.Content = "Start grade";
                    Send_.send_("D_1");
                    IsShow(4, 1);
                    // This local time string is the round's key. It becomes the Name in
                    // pingfen_name_list and the timer attribute in the XML, and selection,
                    // deletion and saving later match on it.
                    string time_str = DateTime.Now.ToString();
                    // An empty or whitespace-only theme is stored as "No theme"; any other text is
                    // stored untrimmed.
                    string theme = txt_pf.Text.Trim().Length == 0 ? "No theme" : txt_pf.Text;
                    // The entry goes in at index 0 so the newest round is listed first. It is
                    // added before the try, so it stays in the list even if the XML write fails.
                    pingfen_name_list.Insert(0, new biaojue_() { Name = time_str, Theme = theme });


                    try
                    {

                        // Single throws if the document has no "pingfen_list_xml" element or more
                        // than one. The catch below tells the user, and nothing is recorded or
                        // shown.
                        XElement rootElement4 = doc_per.Descendants("pingfen_list_xml").Select(ew => ew).Single();
                        XElement pingfenThemeElement = new XElement("pingfen_shijian", new XAttribute("timer", time_str), new XAttribute("Theme", theme));

                        rootElement4.Add(pingfenThemeElement);

                        // M_rs counts the people scored, M_sum adds up their scores, and M_pjun is
                        // the average.
                        int M_pjun = 0, M_sum = 0, M_rs = 0;

                        // Each entry is also added to pingfen_list and written as a pingfen_xml
                        // child of the new round element. Entries appear in the hashtable's own
                        // enumeration order, not sorted.
                        foreach (object key in hashtable4.Keys)
                        {
                            M_sum += Convert.ToInt32(hashtable4[key]); M_rs += 1;
                            pingfen_list.Add(new biaojue_() { Name = key.ToString(), Per_1 = Convert.ToInt32(hashtable4[key]) });
                            XElement pingfenElement = new XElement("pingfen_xml", new XAttribute("name", key.ToString()), new XAttribute("score", Convert.ToInt32(hashtable4[key])));
                            pingfenThemeElement.Add(pingfenElement);

                        }

                        // The guard avoids dividing by zero when nobody scored, and the average
                        // stays 0 when the sum is 0 or less. Math.Round with no mode rounds halves
                        // to even: scores 3 and 4 give 7/2 = 3.5, which becomes 4, while 2 and 3
                        // give 2.5, which becomes 2.
                        if (M_sum > 0 && M_rs > 0)
                        {
                            M_pjun = Convert.ToInt32(Math.Round((double)M_sum / M_rs, 0));
                        }

                        txt_zfen.Text = M_sum.ToString();
                        txt_pjun.Text = M_pjun.ToString();
                        dataGrid_pingfen.ItemsSource = pingfen_list;
                        // The relative path is resolved against the current working directory, two
                        // levels up, the same as in every save in this class.
                        doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                    }
                    catch (Exception) { MessageBox.Show("Read and write data error!"); }
                    break;

            }
        }








        //表决事件
        //表决事件
        //表决事件
        //表决事件
        //表决事件
        //表决事件
        //表决事件



        //表决-删除结果
        private void Bt_biaojue_shanchu_Click(object sender, RoutedEventArgs e)
        {

            // With nothing selected, the delete stops before the prompt, and the list and the XML
            // stay unchanged.
            if (dataGrid_biaojue_jieguo.SelectedItem == null)
            {
                MessageBox.Show("Please select a data!", "The system prompt");
                return;
            }

            try
            {

                MessageBoxResult Result = MessageBox.Show("Confirm to delete?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (Result == MessageBoxResult.Yes)
                {
                    // The query is deferred and runs when records.Remove() is called. It matches
                    // every biaojue_xml whose Name equals the selection, so duplicates are all
                    // removed.
                    IEnumerable<XElement> records = doc_per.Descendants("biaojue_xml").Where(el => el.Attribute("Name").Value == (dataGrid_biaojue_jieguo.SelectedItem as biaojue_).Name);
                    biaojue_list.Remove(dataGrid_biaojue_jieguo.SelectedItem as biaojue_);
                    records.Remove();
                    doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                    // Setting the source to null before assigning the same list again forces the
                    // grid to re-read it. Assigning the same instance alone would not refresh the
                    // grid.
                    dataGrid_biaojue_jieguo.ItemsSource = null;
                    dataGrid_biaojue_jieguo.ItemsSource = biaojue_list;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Read and write data error!");
            }
        }

        //表决-保存


        private void bt_biaojue_save_Click(object sender, RoutedEventArgs e)
        {
            // Yes writes the in-memory list over the XML. No throws away unsaved edits by
            // reloading the list from the XML.
            MessageBoxResult Result = MessageBox.Show("Whether to save the changes?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (Result == MessageBoxResult.Yes)
            {
                try
                {

                    // Exactly one biaojue_list_xml element must exist. Its children are cleared
                    // and rebuilt in list order, so list order becomes file order.
                    XElement rootElement6 = doc_per.Descendants("biaojue_list_xml").Select(ew => ew).Single();
                    rootElement6.RemoveNodes();
                    foreach (biaojue_ el in biaojue_list)
                    {
                        // These attribute names must match the ones read in the reload branch, or
                        // a later reload cannot find them.
                        XElement itemElement6 = new XElement("biaojue_xml", new XAttribute("per_1", el.Per_1), new XAttribute("per_2", el.Per_2), new XAttribute("per_3", el.Per_3), new XAttribute("per_4", el.Per_4), new XAttribute("per_5", el.Per_5), new XAttribute("per_6", el.Per_6), new XAttribute("per_7", el.Per_7), new XAttribute("Name_zt", el.Name_zt), new XAttribute("Name", el.Name), new XAttribute("Theme", el.Theme));
                        rootElement6.Add(itemElement6);
                    }
                    doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                }
                catch (Exception) { MessageBox.Show("Read and write data error!"); }
            }
            else
            {
                // This branch has no try. A missing attribute or a non-integer value throws out of
                // the handler after the list has already been cleared.
                biaojue_list.Clear();
                IEnumerable<biaojue_> ienum = doc_per.Descendants("biaojue_xml").Select(el => new biaojue_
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

                });

                foreach (biaojue_ a in ienum)
                {
                    biaojue_list.Add(a);
                }
                // The Preface comparer sorts the reloaded list by the Name property in descending
                // order.
                Preface<biaojue_> byName = new Preface<biaojue_>(new biaojue_(), "Name", PrefaceInfo.Direction.DESC);
                biaojue_list.Sort(byName);
                dataGrid_biaojue_jieguo.ItemsSource = null;
                dataGrid_biaojue_jieguo.ItemsSource = biaojue_list;
            }
        }


        //选举事件
        //选举事件
        //选举事件
        //选举事件
        //选举事件
        //选举事件
        //选举事件


        private void dataGrid6_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The child list is cleared first, so deselecting an election leaves the detail grid
            // empty.
            xuanju_list_child.Clear();
            if (dataGrid6.SelectedItem == null)
                return;
            // The selected election's timestamp is kept in xuanju_time for bt_xuanju_save_Click to
            // find the element it rewrites.
            xuanju_time = (dataGrid6.SelectedItem as biaojue_).Name;
            IEnumerable<XElement> records = doc_per.Descendants("xuanju_shijian").Where(el => el.Attribute("timer").Value == (dataGrid6.SelectedItem as biaojue_).Name);
            // The children of every matching election element are read. Each child needs name,
            // poll and percentage attributes, and poll must convert to an int, or the handler
            // throws.
            IEnumerable<biaojue_> candidates = records.Elements().Select(ell => new biaojue_
              {
                  Name = ell.Attribute("name").Value,
                  Per_1 = Convert.ToInt32(ell.Attribute("poll").Value),
                  Pct_1 = ell.Attribute("percentage").Value,
              });
            foreach (biaojue_ candidate in candidates)
            {
                xuanju_list_child.Add(candidate);

            };

            dataGrid7.ItemsSource = xuanju_list_child;


        }

        //选举-删除各栏
        private void Bt_toupiao_shanchu_Click(object sender, RoutedEventArgs e)
        {
            // With no election selected there is no timestamp to match, so the delete stops here.
            if (dataGrid6.SelectedItem == null)
            {
                MessageBox.Show("Please select a data!", "The system prompt");
                return;
            }
            try
            {

                MessageBoxResult Result = MessageBox.Show("Confirm to delete?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (Result == MessageBoxResult.Yes)
                {
                    // The detail grid is detached before its election is removed, so it no longer
                    // shows children of a deleted record.
                    dataGrid7.ItemsSource = null;
                    // Whole xuanju_shijian elements are removed, together with all their candidate
                    // rows, when their timer matches the selected name.
                    IEnumerable<XElement> records = doc_per.Descendants("xuanju_shijian").Where(el => el.Attribute("timer").Value == (dataGrid6.SelectedItem as biaojue_).Name);

                    records.Remove();
                    doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                    // Removing from xuanju_name_list and rebinding drops the row from the grid
                    // only after the XML has been saved.
                    xuanju_name_list.Remove(dataGrid6.SelectedItem as biaojue_);
                    dataGrid6.ItemsSource = null;
                    dataGrid6.ItemsSource = xuanju_name_list;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Read and write data error!");
            }
        }

        //选举-保存
        private void bt_xuanju_save_Click(object sender, RoutedEventArgs e)
        {
            // There is no else branch, so declining keeps the edited rows in memory without
            // reverting them to the file.
            MessageBoxResult Result = MessageBox.Show("Whether to save the changes?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (Result == MessageBoxResult.Yes)
            {
                try
                {

                    // Single throws if no election has been selected since the window opened, or
                    // if two elements share the same timer. The catch reports it and nothing
                    // changes.
                    XElement rootElement = doc_per.Descendants("xuanju_shijian").Where(el => el.Attribute("timer").Value == xuanju_time).Single();
                    rootElement.RemoveNodes();
                    foreach (biaojue_ el in xuanju_list_child)
                    {
                        // The child rows are written back under the same names poll and percentage
                        // that dataGrid6_SelectionChanged reads.
                        XElement itemElement = new XElement("xuanju_xml", new XAttribute("name", el.Name), new XAttribute("poll", el.Per_1), new XAttribute("percentage", el.Pct_1));
                        rootElement.Add(itemElement);
                    }
                    doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                }

                catch (Exception)
                {
                    MessageBox.Show("Read and write data error!");
                }
            }
        }
        //评议-删除结果


        private void Button_Click_3(object sender, RoutedEventArgs e)
        {

            // Deleting a comment result works like deleting a voting result, but it uses
            // pingyi_list and pingyi_xml elements.
            if (dataGrid_pingyi_jieguo.SelectedItem == null)
            {
                MessageBox.Show("Please select a data!", "The system prompt");
                return;
            }

            try
            {

                MessageBoxResult Result = MessageBox.Show("Confirm to delete?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (Result == MessageBoxResult.Yes)
                {
                    // Every pingyi_xml with a matching Name is removed when records.Remove() runs,
                    // after the item has left pingyi_list.
                    IEnumerable<XElement> records = doc_per.Descendants("pingyi_xml").Where(el => el.Attribute("Name").Value == (dataGrid_pingyi_jieguo.SelectedItem as biaojue_).Name);
                    pingyi_list.Remove(dataGrid_pingyi_jieguo.SelectedItem as biaojue_);
                    records.Remove();
                    doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                    dataGrid_pingyi_jieguo.ItemsSource = null;
                    dataGrid_pingyi_jieguo.ItemsSource = pingyi_list;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Read and write data error!");
            }
        }


        //评议-保存结果

        private void bt_pingyi_save_Click(object sender, RoutedEventArgs e)
        {
            // Yes rewrites the XML from pingyi_list, and No reloads pingyi_list from the XML, as
            // in the voting save.
            MessageBoxResult Result = MessageBox.Show("Whether to save the changes?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (Result == MessageBoxResult.Yes)
            {
                try
                {

                    // Exactly one pingyi_list_xml element must exist, or Single throws and the
                    // catch reports it with nothing written.
                    XElement rootElement6 = doc_per.Descendants("pingyi_list_xml").Select(ew => ew).Single();
                    rootElement6.RemoveNodes();
                    foreach (biaojue_ el in pingyi_list)
                    {
                        XElement itemElement6 = new XElement("pingyi_xml", new XAttribute("per_1", el.Per_1), new XAttribute("per_2", el.Per_2), new XAttribute("per_3", el.Per_3), new XAttribute("per_4", el.Per_4), new XAttribute("per_5", el.Per_5), new XAttribute("per_6", el.Per_6), new XAttribute("per_7", el.Per_7), new XAttribute("Name_zt", el.Name_zt), new XAttribute("Name", el.Name), new XAttribute("Theme", el.Theme));
                        rootElement6.Add(itemElement6);
                    }
                    doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                }
                catch (Exception) { MessageBox.Show("Read and write data error!"); }
            }
            else
            {
                pingyi_list.Clear();
                // The reload has no try. A missing attribute or a bad integer throws out after
                // pingyi_list has already been cleared.
                IEnumerable<biaojue_> ienum = doc_per.Descendants("pingyi_xml").Select(el => new biaojue_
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
                    Theme = el.Attribute("Theme").Value

                });

                foreach (biaojue_ a in ienum)
                {
                    pingyi_list.Add(a);
                }
                // The reloaded comment results are sorted by Name in descending order, as the
                // voting results are.
                Preface<biaojue_> byName = new Preface<biaojue_>(new biaojue_(), "Name", PrefaceInfo.Direction.DESC);
                pingyi_list.Sort(byName);
                dataGrid_pingyi_jieguo.ItemsSource = null;
                dataGrid_pingyi_jieguo.ItemsSource = pingyi_list;
            }
        }

        //评分-评分列表
        private void dataGrid_pingfen_jieguo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every exception here is caught and dropped without any message. The detail grid then
            // keeps whatever it last showed.
            try
            {

                if (dataGrid_pingfen_jieguo.SelectedItem == null)
                    return;
                // pingfen_time is set before the lookup, so it changes even if the lookup below
                // fails. bt_pingfen_save_Click later matches on this value.
                pingfen_time = (dataGrid_pingfen_jieguo.SelectedItem as biaojue_).Name;
                // The child list is cleared only after the null check, so deselecting leaves the
                // previous round's scores on show.
                pingfen_list_child.Clear();
                // Single needs exactly one pingfen_shijian with this timer. If there is none, or
                // two rounds share a timestamp, the swallowed catch is reached.
                XElement fatherel = doc_per.Descendants("pingfen_shijian").Where(el => el.Attribute("timer").Value == (dataGrid_pingfen_jieguo.SelectedItem as biaojue_).Name).Single();
                IEnumerable<biaojue_> scores = fatherel.Elements().Select(ell => new biaojue_
                  {
                      Name = ell.Attribute("name").Value,
                      Per_1 = Convert.ToInt32(ell.Attribute("score").Value),
                  });
                foreach (biaojue_ score in scores)
                {
                    pingfen_list_child.Add(score);

                };

                dataGrid_pingfen_jieguo_Copy.ItemsSource = pingfen_list_child;
            }
            catch (Exception)
            {
            }
        }

        //评分-删除列表
        private void Bt_pingfen_shanchu_Click(object sender, RoutedEventArgs e)
        {
            if (dataGrid_pingfen_jieguo.SelectedItem == null)
            {
                MessageBox.Show("Please select a data!", "The system prompt");
                return;
            }
            try
            {

                MessageBoxResult Result = MessageBox.Show("Confirm to delete?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (Result == MessageBoxResult.Yes)
                {
                    // The score detail grid is unbound before its round is removed from the XML.
                    dataGrid_pingfen_jieguo_Copy.ItemsSource = null;
                    // The whole round element, with all its score rows, is removed when its timer
                    // equals the selected name.
                    IEnumerable<XElement> records = doc_per.Descendants("pingfen_shijian").Where(el => el.Attribute("timer").Value == (dataGrid_pingfen_jieguo.SelectedItem as biaojue_).Name);

                    records.Remove();
                    doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                    // The name-list entry is removed and the grid rebound only after the file save
                    // has succeeded.
                    pingfen_name_list.Remove(dataGrid_pingfen_jieguo.SelectedItem as biaojue_);
                    dataGrid_pingfen_jieguo.ItemsSource = null;
                    dataGrid_pingfen_jieguo.ItemsSource = pingfen_name_list;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Read and write data error!");
            }

        }

        //评分-保存
        private void bt_pingfen_save_Click(object sender, RoutedEventArgs e)
        {
            // Declining does nothing further: edits to pingfen_list_child stay in memory and are
            // not reverted.
            MessageBoxResult Result = MessageBox.Show("Whether to save the changes?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (Result == MessageBoxResult.Yes)
            {
                try
                {

                    // The round is found by the timestamp remembered at the last selection. If no
                    // round has been selected yet, Single throws and the catch reports it.
                    XElement rootElement = doc_per.Descendants("pingfen_shijian").Where(el => el.Attribute("timer").Value == pingfen_time).Single();
                    rootElement.RemoveNodes();
                    foreach (biaojue_ el in pingfen_list_child)
                    {
                        // Scores are written under the name and score attributes that the
                        // selection handler reads back.
                        XElement itemElement = new XElement("pingfen_xml", new XAttribute("name", el.Name), new XAttribute("score", el.Per_1));
                        rootElement.Add(itemElement);
                    }
                    doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                }
                catch (Exception) { MessageBox.Show("Read and write data error!"); }
            }

        }


        /// <summary>
        /// Adds a blank, not-signed-in person with Id "0" and a Desciption taken from
        /// Window3.sexType.
        /// </summary>
        private void per_add_Click(object sender, RoutedEventArgs e)
        {
            person.Add(new human() { Id = "0", Name = "", Sex = "", Party = "", Sign = "not sign in", SignTime = "--", Party_1 = "", Party_2 = "", Party_3 = "", Party_4 = "", Party_5 = "", Party_6 = "", Party_7 = "", Desciption = Window3.sexType });


        }

        /// <summary>
        /// Deletes the selected person from the person list after confirmation, but only for rows
        /// whose Id is "0".
        /// </summary>
        private void Bt_ren_yuan_shanchu_Click(object sender, RoutedEventArgs e)
        {
            if (dataGrid_person.SelectedItem == null)
            {
                MessageBox.Show("Please select a data!", "The system prompt");
                return;

            }
            try
            {
                MessageBoxResult Result = MessageBox.Show("Confirm to delete?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (Result == MessageBoxResult.Yes)
                {

                    // If the selected item is not a human, the cast yields null and reading Id
                    // throws, which the catch handles.
                    human itemn = (dataGrid_person.SelectedItem as human);

                    // Rows with any Id other than "0" stay in the list even after the user
                    // confirms the delete.
                    if (itemn.Id == "0")
                    {
                        person.Remove(itemn);
                    }
                }
            }
            catch (Exception)
            {
                // On an exception, the selection moves to the last row of the grid.
                dataGrid_person.SelectedIndex = dataGrid_person.Items.Count - 1;
            }


        }
    }
}
