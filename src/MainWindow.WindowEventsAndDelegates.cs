/*
 * Handles MainWindow's lifecycle and control events, sharing the XML document doc_per, the person
 * collection and several timers across handlers. On load it hooks a VisualBrush to
 * textBox_renmeren, starts Win1_timer2, fills the old-password box from Window3's static fields,
 * and binds two callouts found inside the slider templates to the slider values. Closing the
 * window and the person-save handler both rebuild the perList element from person, stripping a
 * leading backspace from each text field, and write doc_per to a relative path. Closing then ends
 * the process. Other handlers restart the idle timer on mouse movement, set numeric ids on SI_win2
 * and Window3.M_, load vote rows for the selected session, and colour status cells in data_F_W.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml.Linq;
using System.Data;
using WpfApplication13.BindMode;
using System.IO;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Microsoft.Expression.Controls;

namespace WpfApplication13
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Runs once the window's visual tree exists, which the template walks below depend on.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {      
            // The VisualBrush paints the live appearance of textBox_renmeren, so whatever
            // Window2.vsh draws with it follows that text box as it changes.
            Window2.vsh.VBrush = new VisualBrush(textBox_renmeren);
            // Win1_timer2 is stopped and started again on every mouse move, so its Tick comes only
            // after the mouse has been still for a full interval.
            Win1_timer2.Start();
            // The old-password box is cleared unless Window3 marks the stored password as shown,
            // in which case it shows Window3.PassWord_string.
            if (Window3.PassWord_old_show == false)
            {
                TextBox_ol.Text = "";
            }
            else if (Window3.PassWord_old_show == true)
            {
                TextBox_ol.Text = Window3.PassWord_string;
            }
            Win2.Visibility = Visibility.Hidden;
            // The child indices 0, 0, 3, 2, 0, 1 follow one exact shape of Slider_1's control
            // template; if the template changes, GetChild throws on a bad index or the cast to
            // Callout throws.
            Callout callout1 = (Callout)VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(Slider_1, 0), 0), 3), 2), 0), 1);             //使用路径查找获取textcontentsite显示内容上的路径
            Binding binding1 = new Binding();
            binding1.Source = Slider_1;
            // ContentProperty here resolves to ContentControl.ContentProperty, which Window
            // inherits, and the binding can target it because Callout derives from ContentControl.
            binding1.Path = new PropertyPath("Value");  binding1.Converter = new Text_01toPercentConverter();
            BindingOperations.SetBinding(callout1, ContentProperty, binding1);
            // Uses the same template path as callout1, so both sliders must share that template
            // shape.
            Callout callout2 = (Callout)VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(Slider_2, 0), 0), 3), 2), 0), 1);         //使用路径查找获取textcontentsite显示内容上的路径
            Binding binding2 = new Binding();
            binding2.Source = Slider_2;
            binding2.Path = new PropertyPath("Value");
            binding2.Converter = new Text_02toPercentConverter();
            BindingOperations.SetBinding(callout2, ContentProperty, binding2);
            radioButton4.IsChecked = true;//设置选项默认为担任人
        }

        /// <summary>
        /// Writes the people back to the file, then ends the process with Environment.Exit whether
        /// or not the save worked.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            XElement perElement = null;
            try
            {
                // Takes the last perList in document order. If there is none, perElement stays
                // null and Remove throws, so the file is not saved and only the error dialog
                // appears before exit.
                IEnumerable<XElement> a = from ew in doc_per.Descendants("perList") select ew;
                foreach (XElement xmls in a)
                {
                    perElement = xmls;
                }
                perElement.Remove();
                // The new perList is added as the last child of doc_per, not where the removed
                // element was.
                XElement perLi = new XElement("perList");
                doc_per.Add(perLi);
                foreach (var item1 in person)             //判断不为空才进行修改
                {
                    if (item1.Name.Length >= 1)            //去除删除键
                    {
                        char[] xue = item1.Name.ToCharArray();
                        // A character compares equal to 8 when it is U+0008, the backspace control
                        // character. Only the first character is checked. For example "\bWang "
                        // becomes " Wang " and Trim gives "Wang"; a field that does not start with
                        // it is kept as is, spaces included.
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Name = new string(xue).Trim();
                        }
                    }
                    // The same cleanup is repeated for Sex, Party, Sign and Party_1 to Party_7.
                    // Each guard skips empty strings so index 0 exists, but a null field would
                    // throw here.
                    if (item1.Sex.Length >= 1)
                    {
                        char[] xue = item1.Sex.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Sex = new string(xue).Trim();
                        }
                    }
                    if (item1.Party.Length >= 1)
                    {
                        char[] xue = item1.Party.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Party = new string(xue).Trim();
                        }
                    }
                    if (item1.Sign.Length >= 1)
                    {
                        char[] xue = item1.Sign.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Sign = new string(xue).Trim();
                        }
                    }
                    if (item1.Party_1.Length >= 1)
                    {
                        char[] xue = item1.Party_1.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Party_1 = new string(xue).Trim();
                        }
                    }
                    if (item1.Party_2.Length >= 1)
                    {
                        char[] xue = item1.Party_2.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Party_2 = new string(xue).Trim();
                        }
                    }
                    if (item1.Party_3.Length >= 1)
                    {
                        char[] xue = item1.Party_3.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Party_3 = new string(xue).Trim();
                        }
                    }
                    if (item1.Party_4.Length >= 1)
                    {
                        char[] xue = item1.Party_4.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Party_4 = new string(xue).Trim();
                        }
                    }
                    if (item1.Party_5.Length >= 1)
                    {
                        char[] xue = item1.Party_5.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Party_5 = new string(xue).Trim();
                        }
                    }
                    if (item1.Party_6.Length >= 1)
                    {
                        char[] xue = item1.Party_6.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Party_6 = new string(xue).Trim();
                        }
                    }
                    if (item1.Party_7.Length >= 1)
                    {
                        char[] xue = item1.Party_7.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Party_7 = new string(xue).Trim();
                        }
                    }
                    // Each person becomes one per_ID element, with attributes in this order.
                    // SignTime is written without the backspace cleanup, and a null value for any
                    // attribute makes XAttribute throw, which the catch reports.
                    XElement perLi_1 = new XElement("per_ID", new XAttribute("ID", item1.Id), new XAttribute("Name", item1.Name), new XAttribute("Sex", item1.Sex), new XAttribute("Party", item1.Party),
                                                                                                    new XAttribute("Party_1", item1.Party_1), new XAttribute("Party_2", item1.Party_2), new XAttribute("Party_3", item1.Party_3), new XAttribute("Party_4", item1.Party_4), new XAttribute("Party_5", item1.Party_5), new XAttribute("Party_6", item1.Party_6), new XAttribute("Party_7", item1.Party_7),
                                                                                                    new XAttribute("SignTime", item1.SignTime), new XAttribute("Sign", item1.Sign));
                    perLi.Add(perLi_1);
                }
                // The relative path is resolved against the process's current directory, not the
                // executable's folder.
                doc_per.Save(@"..\..\source\Yu_hui_Ren_Yan.xml");                      //重新保存配置
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
            }
            Environment.Exit(0);
        }

        /// <summary>
        /// Any mouse movement over the window stops Win1_timer1 and resets Win1_timer2's countdown.
        /// </summary>
        private void Window_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            Win1_timer1.Stop();
            Win1_timer2.Stop();
            Win1_timer2.Start();
        }
        /// <summary>
        /// 用来查找指定类型的第一个visual子对象
        /// </summary>
        public static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            // Depth-first, pre-order search. Each child is tested before its own subtree, and the
            // first match found is returned; if nothing matches, the result is null.
            T child = default(T);

            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    // Recurses into the child's subtree when the child itself is not a T. A hit
                    // deeper in an earlier child wins over a direct match in a later sibling.
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }






        private void B_1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove lets the user move the window by dragging B_1 while the left button is
            // held.
            this.DragMove();
        }
        #region  会议日历下方的操作按钮
        /// <summary>
        /// These three buttons only set SI_win2.Id1 to 1, 3 or 0; whatever reads that value decides
        /// what happens next.
        /// </summary>
        private void Bt_BJ_Click(object sender, RoutedEventArgs e)
        {
            SI_win2.Id1 = 1;
        }


        private void JG_Bj_Click(object sender, RoutedEventArgs e)
        {
            SI_win2.Id1 = 3;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            SI_win2.Id1 = 0;
        }
        #endregion

     
       
        #region  表决统计

        /// <summary>
        /// Shows in dataGrid7 the per-candidate results of the vote session chosen in dataGrid6.
        /// </summary>
        private void dataGrid6_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing first leaves dataGrid7 empty when the selection is removed and the method
            // returns early.
            xuanju_list_child.Clear();
            if (dataGrid6.SelectedItem == null) return;
            // Keeps the selected session's Name in xuanju_time for use elsewhere in the class;
            // this cast and the one below return null if the row is not a biaojue_.
            xuanju_time = (dataGrid6.SelectedItem as biaojue_).Name;
            // Election sessions are matched by their timer attribute equal to the selected row's Name;
            // an element without that attribute throws a NullReferenceException.
            IEnumerable<XElement> xuanju_alle = from ele in doc_per.Descendants("xuanju_shijian") where ele.Attribute("timer").Value == (dataGrid6.SelectedItem as biaojue_).Name select ele;
            // Each child element of every matching session becomes one row. A missing name, poll
            // or percentage attribute throws NullReferenceException, and a non-numeric poll makes
            // Convert.ToInt32 throw FormatException. Neither is caught here, and both surface in
            // the foreach below, where the lazy query runs.
            IEnumerable<biaojue_> xuanju_states = xuanju_alle.Elements().Select(ell => new biaojue_ { Name = ell.Attribute("name").Value, Per_1 = Convert.ToInt32(ell.Attribute("poll").Value), Pct_1 = ell.Attribute("percentage").Value });
            foreach (var item in xuanju_states)
            {
                xuanju_list_child.Add(item);
            }
            // The same collection is assigned each time, so the grid shows whatever was just added
            // to it.
            dataGrid7.ItemsSource = xuanju_list_child;
        }


         #endregion


        #region  与会人员管理窗口下的操作按钮
        /// <summary>
        /// Removes the selected person, but only when its Id is "0"; rows with any other Id stay.
        /// </summary>
        private void Bt_ren_yuan_shanchu_Click(object sender, RoutedEventArgs e)
        {                           //删除选中的人员监听
            try
            {
                human item = dataGrid_person.SelectedItem as human;
                if (item.Id == "0")                 //判断需要删除的成员位置是否为姓名搜索 里的最后一项  itme可能会报空错误
                {
                    person.Remove(item);
                }
            }
            catch (Exception)
            {
                // Reached when nothing is selected (item is null). Instead of removing anything,
                // it moves the selection to the last row.
                dataGrid_person.SelectedIndex = dataGrid_person.Items.Count - 1;
            }
        }

        /// <summary>
        /// Rebuilds perList exactly as on close and writes it to the file.
        /// </summary>
        private void Bt_person_save_Click(object sender, RoutedEventArgs e)                 //保存 与会人员
        {
            // Unlike closing, this does not exit. If an exception happens after Remove, for
            // example on a null attribute value, doc_per stays in memory with a partly built
            // perList until the next save.
            XElement perElement = null;                //保存与会人员
            try
            {
                IEnumerable<XElement> a = from ew in doc_per.Descendants("perList") select ew;
                foreach (XElement xmls in a)
                {
                    perElement = xmls;
                }
                perElement.Remove();
                XElement perLi = new XElement("perList");
                doc_per.Add(perLi);
                foreach (var item1 in person)             //判断不为空才进行修改
                {
                    if (item1.Name.Length >= 1)            //去除删除键
                    {
                        char[] xue = item1.Name.ToCharArray();
                        // Same leading-backspace cleanup as on close: a first character of U+0008
                        // is replaced by a space and the string is then trimmed.
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Name = new string(xue).Trim();
                        }
                    }
                    if (item1.Sex.Length >= 1)
                    {
                        char[] xue = item1.Sex.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Sex = new string(xue).Trim();
                        }
                    }
                    if (item1.Party.Length >= 1)
                    {
                        char[] xue = item1.Party.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Party = new string(xue).Trim();
                        }
                    }
                    if (item1.Sign.Length >= 1)
                    {
                        char[] xue = item1.Sign.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Sign = new string(xue).Trim();
                        }
                    }
                    if (item1.Party_1.Length >= 1)
                    {
                        char[] xue = item1.Party_1.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Party_1 = new string(xue).Trim();
                        }
                    }
                    if (item1.Party_2.Length >= 1)
                    {
                        char[] xue = item1.Party_2.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Party_2 = new string(xue).Trim();
                        }
                    }
                    if (item1.Party_3.Length >= 1)
                    {
                        char[] xue = item1.Party_3.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Party_3 = new string(xue).Trim();
                        }
                    }
                    if (item1.Party_4.Length >= 1)
                    {
                        char[] xue = item1.Party_4.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Party_4 = new string(xue).Trim();
                        }
                    }
                    if (item1.Party_5.Length >= 1)
                    {
                        char[] xue = item1.Party_5.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Party_5 = new string(xue).Trim();
                        }
                    }
                    if (item1.Party_6.Length >= 1)
                    {
                        char[] xue = item1.Party_6.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Party_6 = new string(xue).Trim();
                        }
                    }
                    if (item1.Party_7.Length >= 1)
                    {
                        char[] xue = item1.Party_7.ToCharArray();
                        if (xue[0] == 8)
                        {
                            xue[0] = ' ';
                            item1.Party_7 = new string(xue).Trim();
                        }
                    }
                    // Attribute names and order must match the ones written on close so both paths
                    // produce the same file layout.
                    XElement perLi_1 = new XElement("per_ID", new XAttribute("ID", item1.Id), new XAttribute("Name", item1.Name), new XAttribute("Sex", item1.Sex), new XAttribute("Party", item1.Party), 
                         new XAttribute("Party_1", item1.Party_1), new XAttribute("Party_2", item1.Party_2), new XAttribute("Party_3", item1.Party_3), new XAttribute("Party_4", item1.Party_4), new XAttribute("Party_5", item1.Party_5),                                                                new XAttribute("Party_6", item1.Party_6), new XAttribute("Party_7", item1.Party_7),
                                                                                                                new XAttribute("SignTime", item1.SignTime), new XAttribute("Sign", item1.Sign));
                    perLi.Add(perLi_1);
                }
                // Uses the same relative path as the close handler, so both write the same file.
                doc_per.Save(@"..\..\source\Yu_hui_Ren_Yan.xml");                      //保存与会人员到文件
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
            }
        }
        #endregion

        private void timer_Tick(object sender, EventArgs e)
        {
            // Calls initHW on every tick, for as long as the timer runs.
            initHW();
        }

        private void timerss_Tick(object sender, EventArgs e)
        {
            // Alternates on the parity of colort. For example, colort 4 gives white at size 14,
            // the increment makes it 5, and the next tick gives red at size 16, so F_W_1 flashes.
            if (colort % 2 == 0)
            {
                F_W_1.Foreground = new SolidColorBrush(Colors.White);
                F_W_1.FontSize = 14;
            }
            else
            {
                F_W_1.Foreground = new SolidColorBrush(Colors.Red);
                F_W_1.FontSize = 16;
            }
            colort++;
        }


        private void T_A_2_Checked(object sender, RoutedEventArgs e)
        {
            // Only sets Window3.M_.MId; this handler sets 1, T_B_6_Checked sets 0 and
            // F_W_3_Checked sets 18.
            Window3.M_.MId = 1;
        }

        public void SetDataBaseIsEnabled()
        {
        }

        private void Button_Click_5(object sender, RoutedEventArgs e)
        {

        }

        private void PassWord_ok_LostFocus(object sender, RoutedEventArgs e)
        {

        }

        private void Button_Click_6(object sender, RoutedEventArgs e)
        {
        }

        private void radioButton2_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void dataGrid_person_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Colours column index 4 (the fifth cell) of each data_F_W row by its Mode1.Str_Address
        /// status.
        /// </summary>
        private void initColor()
        {
            for (int i = 0; i < data_F_W.Items.Count; i++)
            {
                DataRowView row = data_F_W.Items[i] as DataRowView;
                // ContainerFromIndex returns null for rows whose container has not been generated,
                // such as virtualized rows off screen. Those rows are skipped and keep their
                // colour until this runs again after they are realized.
                DataGridRow row3 = (DataGridRow)data_F_W.ItemContainerGenerator.ContainerFromIndex(i);
                if (row3 != null)
                {
                    // Assumes every item is a Mode1; any other item type makes this cast throw.
                    Mode1 mode = (Mode1)row3.Item;
                    DataGridCellsPresenter child = MainWindow.GetVisualChild<DataGridCellsPresenter>(row3);
                    // Five status strings are handled: yellow, green, red, black and red, with two
                    // statuses sharing red. Any other status leaves the cell colour unchanged. If
                    // the cells presenter or cell 4 has not been generated, child or the cell is
                    // null and setting Foreground throws.
                    switch (mode.Str_Address)
                    {
                        case "等待接收":
                            DataGridCell cell = (DataGridCell)child.ItemContainerGenerator.ContainerFromIndex(4);
                            cell.Foreground = new SolidColorBrush(Colors.Yellow);
                            break;
                        case "已接受":
                            DataGridCell cell2 = (DataGridCell)child.ItemContainerGenerator.ContainerFromIndex(4);
                            cell2.Foreground = new SolidColorBrush(Colors.Green);
                            break;
                        case "已拒绝":
                            DataGridCell cell3 = (DataGridCell)child.ItemContainerGenerator.ContainerFromIndex(4);
                            cell3.Foreground = new SolidColorBrush(Colors.Red);
                            break;
                        case "已完成":
                            DataGridCell cell4 = (DataGridCell)child.ItemContainerGenerator.ContainerFromIndex(4);
                            cell4.Foreground = new SolidColorBrush(Colors.Black);
                            break;
                        case "个人取消":
                            DataGridCell cell5 = (DataGridCell)child.ItemContainerGenerator.ContainerFromIndex(4);
                            cell5.Foreground = new SolidColorBrush(Colors.Red);
                            break;
                    }
                }
            }
        }

        private void Bt_dian_hua_Click_1(object sender, RoutedEventArgs e)
        {
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }


        #region  任务计划的操作
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
        }
        #endregion

        private void T_B_6_Checked(object sender, RoutedEventArgs e)
        {
            Window3.M_.MId = 0;
        }

        private void F_W_3_Checked(object sender, RoutedEventArgs e)
        {
            // Besides setting MId to 18, this starts the flashing of F_W_1; nothing in these
            // handlers stops timerss.
            Window3.M_.MId = 18;
            timerss.Start();
        }
    }
}
