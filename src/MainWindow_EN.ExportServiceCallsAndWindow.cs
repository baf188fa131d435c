/*
 * Saves the roster, exports grids, runs the service-request board and drives several timers for
 * the main window. The roster in person is rebuilt into doc_per as a new perList element, both
 * from a save button and on close, and the process then exits after closing. Grid export builds
 * tab-separated text with ExportDataGrid and writes it through a save dialog. Requests come from
 * Window3.list_H_W and the BLL_M_N history into list_F_W_New, which backs data_F_W. The accept,
 * refuse and complete buttons move a request between Waiting, Accepted, Refused and completed,
 * send a command through Send_, and refuse and complete rebuild the list with initHW.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Serialization;
using WpfApplication13.BindMode;
using System.Windows.Annotations;
using System.Windows.Annotations.Storage;
using System.Windows.Ink;
using System.Windows.Shapes;
using Microsoft.Expression.Controls;
using System.Xml.Linq;
using System.Collections;
using Microsoft.Win32;
using System.Threading;
using System.Runtime.Remoting.Messaging;

using System.Net.Sockets;







namespace WpfApplication13
{
    /// <summary>
    /// MainWindow_EN.xaml 的交互逻辑
    /// </summary>
    /// 
    public partial class MainWindow_EN : Window
    {
        /*  维修变量   */

        #region 维修变量
        private void Bt_person_save_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is changed unless the user answers Yes, and answering No leaves both doc_per
            // and the file as they were.
            MessageBoxResult result = MessageBox.Show("Whether to save the changes?", "The system prompt", System.Windows.MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                XElement x = null;
                try
                {

                    // Only the last "perList" element found is kept; if none exists x stays null
                    // and Remove throws, which the catch reports, leaving the roster unsaved.
                    IEnumerable<XElement> query =
                        from ew in doc_per.Descendants("perList")
                        select ew;
                    foreach (XElement xx in query)
                    {
                        x = xx;
                    }

                    // The old element is removed before the new one is added, so one save does not
                    // leave two copies of the list that this loop would find.
                    x.Remove();

                    XElement xe1 = new XElement("perList");

                    // The new element is added as a direct child of doc_per, so the rebuilt list
                    // sits at that level whatever depth the removed element had.
                    doc_per.Add(xe1);

                    // Fields are cleaned on each human object itself, so the roster in person
                    // keeps the cleaned values after saving, not only the XML.
                    foreach (human h in person)
                    {
                        char[]   cc;

                        // Every field below gets the same treatment. If the first character has
                        // code 8, it becomes a space and the whole string is trimmed, so "\bAnna "
                        // turns into "Anna". The length test keeps cc[0] from throwing on an empty
                        // field. A value that does not start with code 8 keeps its surrounding
                        // spaces.
                        if (h.Name.Length >= 1) {
                            cc = h.Name.ToCharArray();
                            if (cc[0] == 8) {
                                cc[0] = ' ';
                                h.Name = new string(cc).Trim();
                            }
                        }

                        if (h.Sex.Length >= 1) {
                            cc = h.Sex.ToCharArray();
                            if (cc[0] == 8) {
                                cc[0] = ' ';
                                h.Sex = new string(cc).Trim();
                            }
                        }
                      

                        if (h.Party.Length >= 1) {
                            cc = h.Party.ToCharArray();
                            if (cc[0] == 8) {
                                cc[0] = ' ';
                                h.Party = new string(cc).Trim();
                            }
                        }

                        if (h.Sign.Length >= 1) {
                            cc = h.Sign.ToCharArray();
                            if (cc[0] == 8) {
                                cc[0] = ' ';
                                h.Sign = new string(cc).Trim();
                            }
                        }

                        if (h.Party_1.Length >= 1) {
                            cc = h.Party_1.ToCharArray();
                            if (cc[0] == 8) {
                                cc[0] = ' ';
                                h.Party_1 = new string(cc).Trim();
                            }
                        }

                        if (h.Party_2.Length >= 1) {
                            cc = h.Party_2.ToCharArray();
                            if (cc[0] == 8) {
                                cc[0] = ' ';
                                h.Party_2 = new string(cc).Trim();
                            }
                        }

                        if (h.Party_3.Length >= 1) {
                            cc = h.Party_3.ToCharArray();
                            if (cc[0] == 8) {
                                cc[0] = ' ';
                                h.Party_3 = new string(cc).Trim();
                            }
                        }

                      

                        if (h.Party_4.Length >= 1) {
                            cc = h.Party_4.ToCharArray();
                            if (cc[0] == 8) {
                                cc[0] = ' ';
                                h.Party_4 = new string(cc).Trim();
                            }
                        }

                        if (h.Party_5.Length >= 1) {
                            cc = h.Party_5.ToCharArray();
                            if (cc[0] == 8) {
                                cc[0] = ' ';
                                h.Party_5 = new string(cc).Trim();
                            }
                        }

                        if (h.Party_6.Length >= 1) {
                            cc = h.Party_6.ToCharArray();
                            if (cc[0] == 8) {
                                cc[0] = ' ';
                                h.Party_6 = new string(cc).Trim();
                            }
                        }

                        if (h.Party_7.Length >= 1) {
                            cc = h.Party_7.ToCharArray();
                            if (cc[0] == 8) {
                                cc[0] = ' ';
                                h.Party_7 = new string(cc).Trim();
                            }
                        }


                        // Each person becomes one per_ID element with thirteen attributes.
                        // XAttribute throws on a null value, which sends the save into the catch
                        // below.
                        XElement xe = new XElement("per_ID",
                                                    new XAttribute("ID", h.Id),
                                                    new XAttribute("Name", h.Name),
                                                    new XAttribute("Sex", h.Sex),
                                                   new XAttribute("Party", h.Party),
                                                    new XAttribute("Party_1", h.Party_1),
                                                    new XAttribute("Party_2", h.Party_2),
                                                    new XAttribute("Party_3", h.Party_3),
                                                     new XAttribute("Party_4", h.Party_4),
                                                    new XAttribute("Party_5", h.Party_5),
                                                    new XAttribute("Party_6", h.Party_6),
                                                    new XAttribute("Party_7", h.Party_7),
                                                     new XAttribute("SignTime", h.SignTime),
                                                    new XAttribute("Sign", h.Sign)
                                                        ) ;
                        xe1.Add(xe);
                    }
                    // The path is relative to the process working directory, two folders up and
                    // then into source. If that folder cannot be reached, the save throws and the
                    // error message is shown.
                    doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                }
                catch (Exception)
                {
                    // Unlike Window_Closed, which shows the exception text, this reports only a
                    // fixed message.
                    MessageBox.Show("Read and write data error!");
                }


            }
        }

        /// <summary>
        /// Each export button passes a different grid to the same routine. Rows are taken from the
        /// grid's ItemsSource list, so any sorting applied in the grid view does not change their
        /// order.
        /// </summary>
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            MainWindow_EN.ExportDataGridSaveAs(true, this.dataGrid_biaojue_jieguo);
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            MainWindow_EN.ExportDataGridSaveAs(true, this.dataGrid7);
        }

        private void button4_Click(object sender, RoutedEventArgs e)
        {
            MainWindow_EN.ExportDataGridSaveAs(true, this.dataGrid_pingyi_jieguo);
        }

        private void button5_Click(object sender, RoutedEventArgs e)
        {
            // Exports dataGrid_pingfen_jieguo_Copy the same way as the buttons above.
            MainWindow_EN.ExportDataGridSaveAs(true, this.dataGrid_pingfen_jieguo_Copy);
        }

        /// <summary>
        /// Turns one cell value into a double-quoted field. Embedded quotes are doubled, and CR and
        /// LF are removed so a value cannot break its row. For example, say "hi" becomes "say
        /// ""hi""". ExportDataGrid passes only non-null values here.
        /// </summary>
        private static string FormatCsvField(string data)
        {
            //date format
            if (!String.IsNullOrEmpty(data))
            {
                // A value containing a hyphen that parses as a date is reformatted; any other
                // value is exported as it is.
                DateTime date;
                // The hyphen test keeps a value such as "12:30" from being reformatted, even
                // though TryParse, which uses the current culture, might accept it. The
                // reformatted value drops the year.
                if (data.IndexOf('-') != -1 && DateTime.TryParse(data, out date))
                {
                    // The "HH" specifier is a 24-hour clock, so 14:05:09 on a March 2 date comes
                    // out as "03月02日 14:05:09".
                    data = date.ToString("MM月dd日 HH:mm:ss");
                }
            }


            // Line breaks are removed rather than escaped, so "a\r\nb" is written as "ab" with
            // nothing between the parts.
            return string.Format("\"{0}\"", data.Replace("\"", "\"\"").Replace("\n", "").Replace("\r", ""));

        }

        /// <summary>
        /// Builds the export text: a header row, then one row per item of ItemsSource. Fields are
        /// separated by tabs and rows by CRLF. A column with a null header throws in ToString,
        /// which makes the method return null. An ItemsSource that is not an IList returns an empty
        /// string instead, so callers see two different results for "nothing exported".
        /// </summary>
        public static string ExportDataGrid(bool withHeaders, DataGrid grid, bool dataBind)
        {

            try
            {
                StringBuilder strBuilder = new StringBuilder();
                // An ObservableCollection or List passes this cast, while a source that is only an
                // IEnumerable gives "" and no rows.
                IList items = grid.ItemsSource as IList;
                if (items == null)
                    return "";
                List<string> headerList = new List<string>();
                List<string> propertyList = new List<string>();
                // Example: for columns Name (text), Done (checkbox) and 操作 (template), Name adds a
                // header and a property, and Done adds a header that is then removed. 操作 adds its
                // header and the property Id, so the headers Name and 操作 line up with the
                // properties Name and Id.
                foreach (var col in grid.Columns)
                {
                    headerList.Add(col.Header.ToString());
                    // Only text columns and the template column headed "操作" contribute a value;
                    // the header of any other column is taken back out below, so headers and data
                    // stay aligned.
                    if (col is DataGridTextColumn)
                    {
                        DataGridTextColumn txt = col as DataGridTextColumn;
                        // The as-cast gives null when the column uses another binding type, and
                        // reading Path then throws into the catch, which returns null.
                        if (txt != null)
                            propertyList.Add((txt.Binding as Binding).Path.Path.ToString());
                    }
                    else if (col is DataGridTemplateColumn)
                    {
                        // The template column is matched only by this exact header text. The value
                        // exported for it is the item's Id property, not anything the template
                        // displays.
                        if (col.Header.Equals("操作"))
                            propertyList.Add("Id");

                    }
                    // Each column adds at most one property, so at most one header has to be
                    // removed per column.
                    if (headerList.Count > propertyList.Count)
                        headerList.RemoveAt(headerList.Count - 1);
                }
                // The header row is written unquoted and is not passed through FormatCsvField, so
                // header text containing a tab would split its column.
                strBuilder.Append(string.Join("\t", headerList.ToArray())).Append("\r\n");

                // The property list is fixed before this loop, so every row has as many fields as
                // the header row.
                foreach (object item in items)
                {
                    List<string> tmpObject = new List<string>();
                    foreach (string property in propertyList)
                    {
                        // A null property value gives a null string and reaches the else below.
                        string tmp = ReflectionUtil.GetProperty(item, property)?.ToString();
                        if (tmp != null)
                        {
                            tmpObject.Add(FormatCsvField(tmp));
                        }
                        else
                        {
                            // An empty field is written for a missing value.
                            tmpObject.Add("");
                        }
                    }
                    // Every row ends in CRLF, including the last one.
                    strBuilder.Append(string.Join("\t", tmpObject.ToArray())).Append("\r\n");
                }
                return strBuilder.ToString();
            }
            catch (Exception)
            {
                // null tells ExportDataGridSaveAs that the build failed, so it shows "Export
                // failed!" without opening the dialog.
                return null;
            }

        }

        /// <summary>
        /// The export text is built before the dialog opens, so a failed build never asks for a
        /// file name. Cancelling the dialog writes nothing and shows no message.
        /// </summary>
        public static void ExportDataGridSaveAs(bool withHeaders, DataGrid grid)
        {

            try
            {
                // ExportDataGrid returns null on any failure, which is reported before any file
                // is written.
                String exportStr = ExportDataGrid(true, grid, true);
                // An empty string from a non-IList source passes this check, so the user can save
                // an empty file and still see the success message.
                if (exportStr == null)
                {
                    MessageBox.Show("Export failed!");
                    return;
                }
                // DefaultExt is added when the user types a name with no extension, and
                // FilterIndex is 1-based, so the CSV filter is selected first.
                Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();

                dialog.DefaultExt = "csv";
                dialog.Filter = "CSV Files (*.csv)|*.csv|All files (*.*)|*.*";
                dialog.FilterIndex = 1;
                if (dialog.ShowDialog() == true)
                {
                    // OpenFile creates the chosen file or truncates an existing one before
                    // writing.
                    using (Stream s = dialog.OpenFile())
                    {
                        // With Encoding.Unicode the StreamWriter writes a UTF-16 byte order mark
                        // at the start of the file.
                        using (var writer = new StreamWriter(s, Encoding.Unicode))
                        {
                            // ExportDataGrid separates fields with tabs, so the file written with
                            // a .csv extension is tab-separated in Unicode (UTF-16) encoding.
                            writer.Write(exportStr);
                            writer.Close();
                        }
                        s.Close();
                    }
                    MessageBox.Show("Export success！");
                }

            }
            catch (Exception)
            {
                // A failure while opening or writing the chosen file, for example a locked file,
                // is reported here as well.
                MessageBox.Show("Export failed!");
            }



        }

        #endregion

        #region 维修函数 维修  ---------------------------------------------------------------
       

        /// <summary>
        /// Rebuilds list_F_W_New, the list behind data_F_W, from scratch. Pending requests from
        /// Window3.list_H_W come first, then the stored history from BLL_M_N sorted by Str_Time.
        /// MId is a running row number across both parts, so two pending and three history entries
        /// get MIds 1, 2 and then 3, 4, 5. Rows are numbered again on every rebuild, and the
        /// buttons find a row by Id_H_2 and MId together.
        /// </summary>
        public void initHW()
        {

            // Clearing first matters because IsTrue_F_W checks this list, so during one pass it
            // only sees rows added earlier in the same pass.
            list_F_W_New.Clear();

            List<int> ids = new List<int>();
            int mid = 1;
            try
            {
                List<Mode1> list_new = new List<Mode1>();

                if (Window3.list_H_W.Count > 0)
                {
                   

                    foreach (Mode1 m2 in Window3.list_H_W)
                    {
                        // A new Mode1 is filled field by field, so the display text put into
                        // Str_Num here does not change the shared Window3 entry.
                        Mode1 m = new Mode1();

                        m.Id_H_1 = m2.Id_H_1;
                        m.Id_H_2 = m2.Id_H_2;
                        // strName gives "" for an unknown requester, which produces text such as
                        // "unit:3 Name:".
                        string  strname=strName(m.Id_H_2);
                        m.Str_Num ="unit:" +  m2.Str_Num+" Name:"+ strname;
                        m.Str_Make = m2.Str_Make;
                        m.Str_Address = m2.Str_Address;
                        m.Str_Time = m2.Str_Time;

                        m.IsTypeEnable = true;

                        // A request is skipped when a pending row for the same Id_H_2 was already
                        // added earlier in this pass.
                        if (IsTrue_F_W(m) == false)
                        {

                            // A canceled request is stamped with the current time and stored
                            // through _bll instead of being added as a pending row, and it gets no
                            // MId in this pass.
                            if (m.Str_Address == "Canceled")
                            {
                                m.Str_Time = DateTime.Now.ToString("HH:mm:ss");
                                // Each canceled requester's id is remembered, so the filter
                                // below removes them all from the incoming list.
                                ids.Add(m.Id_H_2);
                                this._bll.AddItem(m);
                            }
                            else
                            {
                                m.MId = mid++;
                                list_F_W_New.Add(m);
                            }
                        }
                    }
                }
                // A new BLL_M_N is created on each rebuild to read the stored history list.
                List<Mode1> list_x = new BLL_M_N().ListItem;

                // Str_Time values set in this file are "HH:mm:ss" strings with no date part.
                Preface<Mode1> preface = new Preface<Mode1>(new Mode1(), "Str_Time", PrefaceInfo.Direction.DESC);
                list_x.Sort(preface);

                if (list_x.Count > 0)
                {
                    foreach (Mode1 m in list_x)
                    {
                        m.MId = mid++;
                        list_F_W_New.Add(m);
                    }
                }

                // Setting ItemsSource to null before assigning the same list again makes the grid
                // regenerate its rows. Assigning the same reference alone would not change the
                // property, so the grid would not show the new contents.
                this.data_F_W.ItemsSource = null;
                this.data_F_W.ItemsSource = this.list_F_W_New;

                // Replacing Window3.list_H_W with a filtered copy drops every entry whose
                // requester canceled in this pass, including other entries with the same Id_H_2.
                foreach (Mode1 m2 in Window3.list_H_W)
                {
                    if (!ids.Contains(m2.Id_H_2))
                    {
                        list_new.Add(m2);
                    }
                }
                Window3.list_H_W = list_new;
                // timer is stopped on both success and failure, so each start of timer leads to at
                // most one rebuild from timer_Tick.
                timer.Stop();
            }
            catch (Exception)
            {
                timer.Stop();
                MessageBox.Show("Read and write data error!");
            }
        }

      

        /// <summary>
        /// Returns an empty string when no roster entry matches; an Id that is not an integer never
        /// matches.
        /// </summary>
        private string strName(int id) {
            string str = "";
            if (person.Count>0) {
                foreach (human hh in person) {
                    int pid;
                    if (int.TryParse(hh.Id, out pid) && id == pid) {
                        str = hh.Name;
                        break;
                    }
                }
            }

            return str;
        }

        /// <summary>
        /// Writes the new status into both lists. In list_F_W_New the row must match both the
        /// requester and the row number, while in Window3.list_H_W the first entry for the
        /// requester is updated. Only the first match in each list changes, and an empty list is
        /// left as it is.
        /// </summary>
        private void setHWState(Mode1 m, string str)
        {
            if (list_F_W_New.Count > 0)
            {


                for (int i = 0; i < list_F_W_New.Count; i++)
                {
                    if (list_F_W_New[i].Id_H_2 == m.Id_H_2 && list_F_W_New[i].MId == m.MId)
                    {
                        list_F_W_New[i].Str_Address = str;
                        break;
                    }

                }

            }


            if (Window3.list_H_W.Count > 0)
            {


                for (int i = 0; i < Window3.list_H_W.Count; i++)
                {
                    if (Window3.list_H_W[i].Id_H_2 == m.Id_H_2)
                    {
                        Window3.list_H_W[i].Str_Address = str;
                        break;
                    }

                }

            }
        }

        /// <summary>
        /// Compares only Id_H_2, not MId, so it asks whether the requester already has a row, not
        /// whether this exact row exists. An empty list gives false.
        /// </summary>
        private bool IsTrue_F_W(Mode1 m)
        {
            bool boo = false;

            if (list_F_W_New.Count > 0)
            {

                foreach (Mode1 m2 in list_F_W_New)
                {
                    if (m.Id_H_2 == m2.Id_H_2)
                    {
                        boo = true;
                        break;
                    }
                }
            }

            return boo;
        }

        /// <summary>
        /// The button's Tag holds the requester id and its CommandParameter holds the row's MId,
        /// and int.Parse throws if either is not a whole number. When no row matches, answering Yes
        /// does nothing and no message appears.
        /// </summary>
        private void Btn_Accept_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string str1 = (sender as System.Windows.Controls.Button).Tag.ToString();
            string str2 = (sender as System.Windows.Controls.Button).CommandParameter.ToString();

            Mode1 m = null;

            if (list_F_W_New.Count > 0)
            {

                int id = int.Parse(str1);
                int mid = int.Parse(str2);
                foreach (Mode1 m2 in list_F_W_New)
                {
                    if (m2.Id_H_2 == id && m2.MId == mid)
                    {
                        m = m2;
                        break;
                    }
                }
            }



            MessageBoxResult result = System.Windows.MessageBox.Show("Whether or not to accept the service?", "The system prompt", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question);
            if (result == System.Windows.MessageBoxResult.Yes)
            {
                if (m != null)
                {
                    if (m.Str_Address == "Waiting")
                    {
                        // Window3.M_ receives both ids of this request just before Send_.send_ is
                        // called with the accept command text.
                        Window3.M_.Id_H_1 = m.Id_H_1;
                        Window3.M_.Id_H_2 = m.Id_H_2;
                        Send_.send_("接受");
                        // The row is updated directly and then through setHWState, which also
                        // marks the matching Window3.list_H_W entry. Unlike refuse and complete,
                        // an accepted request stays in list_H_W, is not stored in history and
                        // causes no rebuild.
                        m.Str_Address = "Accepted";

                        this.setHWState(m, "Accepted");
                        this.data_F_W.ItemsSource = null;
                        this.data_F_W.ItemsSource = this.list_F_W_New;
                       
                        Thread.Sleep(50);
                    }
                    else System.Windows.MessageBox.Show("The information has expired!", "The system prompt");
                }
            }


        }

        /// <summary>
        /// Uses the same lookup and guards as Btn_Accept_Click. A refused request is marked
        /// Refused, removed from Window3.list_H_W, given a time stamp, stored through _bll, and the
        /// list is then rebuilt.
        /// </summary>
        private void Btn_Refuse_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string str1 = (sender as System.Windows.Controls.Button).Tag.ToString();
            string str2 = (sender as System.Windows.Controls.Button).CommandParameter.ToString();

            Mode1 m = null;

            if (list_F_W_New.Count > 0)
            {

                int id = int.Parse(str1);
                int mid = int.Parse(str2);
                foreach (Mode1 m2 in list_F_W_New)
                {
                    if (m2.Id_H_2 == id && m2.MId == mid)
                    {
                        m = m2;
                        break;
                    }
                }
            }



            MessageBoxResult result = System.Windows.MessageBox.Show("If we need to \"refused to\" the service?", "The system prompt", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question);
            if (result == System.Windows.MessageBoxResult.Yes)
            {
                if (m != null)
                {
                    if (m.Str_Address == "Waiting")
                    {
                        Window3.M_.Id_H_1 = m.Id_H_1;
                        Window3.M_.Id_H_2 = m.Id_H_2;
                        Send_.send_("拒绝");
                        m.Str_Address = "Refused";

                        this.setHWState(m, "Refused");
                        if (Window3.list_H_W.Count > 0)
                        {

                            // Only the first entry for this requester is removed. The loop breaks
                            // right after Remove because changing a List<T> during foreach makes
                            // the next step of the enumerator throw.
                            foreach (Mode1 m2 in Window3.list_H_W)
                            {

                                if (m2.Id_H_2 == m.Id_H_2)
                                {
                                    Window3.list_H_W.Remove(m2);
                                    break;
                                }
                            }

                        }


                        // The stored entry carries the time of the refusal as an "HH:mm:ss"
                        // string.
                        m.Str_Time = DateTime.Now.ToString("HH:mm:ss");


                        this._bll.AddItem(m);

                        // The 50 ms sleep blocks the UI thread before the rebuild.
                        Thread.Sleep(50);
                        // The rebuild numbers rows again, so MId values shown before this click no
                        // longer match the same rows.
                        initHW();
                     
                    }
                    else System.Windows.MessageBox.Show("The information has expired!", "The system prompt");
                }
            }


        }

        /// <summary>
        /// Only an Accepted row can be completed. A Waiting row gets a prompt to accept it first,
        /// and any other state is reported as expired. On success the steps are the same as in
        /// Btn_Refuse_Click, with the status written in lower case as "completed", which is the
        /// exact text initColor matches.
        /// </summary>
        private void Btn_Complete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string str1 = (sender as System.Windows.Controls.Button).Tag.ToString();
            string str2 = (sender as System.Windows.Controls.Button).CommandParameter.ToString();

            Mode1 m = null;

            if (list_F_W_New.Count > 0)
            {

                int id = int.Parse(str1);
                int mid = int.Parse(str2);
                foreach (Mode1 m2 in list_F_W_New)
                {
                    if (m2.Id_H_2 == id && m2.MId == mid)
                    {
                        m = m2;
                        break;
                    }
                }
            }






            MessageBoxResult result = System.Windows.MessageBox.Show("Confirm whether [do]?", "The system prompt", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question);
            if (result == System.Windows.MessageBoxResult.Yes)
            {
                if (m != null)
                {
                    if (m.Str_Address == "Accepted")
                    {
                        Window3.M_.Id_H_1 = m.Id_H_1;
                        Window3.M_.Id_H_2 = m.Id_H_2;
                        Send_.send_("完成");
                        m.Str_Address = "completed";

                        this.setHWState(m, "completed");
                        if (Window3.list_H_W.Count > 0)
                        {

                            foreach (Mode1 m2 in Window3.list_H_W)
                            {

                                if (m2.Id_H_2 == m.Id_H_2)
                                {
                                    Window3.list_H_W.Remove(m2);
                                    break;
                                }
                            }

                        }

                        m.Str_Time = DateTime.Now.ToString("HH:mm:ss");

                        this._bll.AddItem(m);

                        Thread.Sleep(50);
                        initHW();
                    }
                    else
                        if (m.Str_Address == "Waiting")
                        System.Windows.MessageBox.Show("Please \"accept\" to complete again!", "The system prompt");
                    else
                        System.Windows.MessageBox.Show("The information has expired!", "The system prompt");
                }
            }


        }


        /// <summary>
        /// Colours column 4 by the status strings the handlers above and Window3 set. Rows that are
        /// not realised (virtualised) return null and are skipped.
        /// </summary>
        private void initColor()
        {

            for (int i = 0; i < data_F_W.Items.Count; ++i)
            {
                DataGridRow row = (DataGridRow)data_F_W.ItemContainerGenerator.ContainerFromIndex(i);

                if (row != null)
                {
                    Mode1 m = (Mode1)row.Item;
                    DataGridCellsPresenter cell_0 = GetVisualChild<DataGridCellsPresenter>(row);

                    switch (m.Str_Address)
                    {
                        case "Waiting":
                            // Index 4 is whichever column is fifth in data_F_W, so reordering the
                            // columns moves the colour to another column.
                            DataGridCell d_1 = (DataGridCell)cell_0.ItemContainerGenerator.ContainerFromIndex(4);
                            d_1.Foreground = new SolidColorBrush(Colors.Yellow);
                            break;
                        case "Accepted":
                            DataGridCell d_2 = (DataGridCell)cell_0.ItemContainerGenerator.ContainerFromIndex(4);
                            d_2.Foreground = new SolidColorBrush(Colors.Green);
                            break;
                        case "Refused":
                            DataGridCell d_3 = (DataGridCell)cell_0.ItemContainerGenerator.ContainerFromIndex(4);
                            d_3.Foreground = new SolidColorBrush(Colors.Red);
                            break;
                        case "completed":
                            DataGridCell d_4 = (DataGridCell)cell_0.ItemContainerGenerator.ContainerFromIndex(4);
                            d_4.Foreground = new SolidColorBrush(Colors.Black);
                            break;

                        case "Canceled":
                            DataGridCell d_5 = (DataGridCell)cell_0.ItemContainerGenerator.ContainerFromIndex(4);
                            d_5.Foreground = new SolidColorBrush(Colors.Red);
                            break;
                        default: break;
                    }




                }



            }

        }

        #endregion
        /*  维修函数     */

        #region 维修相关函数


        private void timerss_Tick(object sender, EventArgs e)
        {
            // The parity of colort switches on every tick between white at size 14 and red at size
            // 16, so F_W_1 blinks at the timer's interval.
            if (colort % 2 == 0)
            {
                this.F_W_1.Foreground = new SolidColorBrush(Colors.White);
                this.F_W_1.FontSize = 14;
            }
            else
            {
                this.F_W_1.Foreground = new SolidColorBrush(Colors.Red);
                this.F_W_1.FontSize = 16;
            }
            colort++;
        }


        private void timer_Tick(object sender, EventArgs e)
        {
            initHW();

        }


        /// <summary>
        /// Reads the section number last stored in Window3.M_.MId, which T_A_2_Checked sets to 1.
        /// The value 17 checks F_W_1, and any other value, including 1, changes nothing.
        /// </summary>
        private void Tab_C_1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            int mid = Window3.M_.MId;

            switch (mid)
            {


                //维修
                case 1:
               
                    break;

              

                //点评
                case 17:
                    F_W_1.IsChecked = true;
                    break;


                default:
                    break;
            }
        }


        #endregion

        #region 计时时间

        /// <summary>
        /// Sends the query command only while M_Timer_Flag is set, then stops itself, so each Start
        /// from Win1_timer2_Tick gives at most one query.
        /// </summary>
        private void Win1_timer1_Tick(object sender, EventArgs e)
        {
            if (M_Timer_Flag)
            {
                Send_.send_("查询");
            }
           

            Win1_timer1.Stop();
        }


        /// <summary>
        /// Win1_timer2 is not stopped here, so it starts Win1_timer1 again on each of its ticks
        /// until mouse movement resets both timers.
        /// </summary>
        private void Win1_timer2_Tick(object sender, EventArgs e)
        {
            Win1_timer1.Start();
        }

        /// <summary>
        /// Restores the three button captions and stops, so one start of Visi_Clock gives one
        /// restore.
        /// </summary>
        private void Visi_Clock_Tick(object sender, EventArgs e)
        {
            bt_fu_wei_xu_hao.Content = "ResetNumber";
            Bt_FuWeiDanYuan.Content = "enter";
            Bt_FuWeiQiuJi.Content = "enter";
            this.Visi_Clock.Stop();
        }
        #endregion

        #region 投票页面

        /// <summary>
        /// Counts down a clock held in M_S.Per_sum, shown in textBlock7, and M_S.Per_in, shown in
        /// textBlock8, with Per_in running from 59 down to 0. From 1 and 00 the next tick borrows
        /// one and shows 00 and 59. From 0 and 01 the tick shows 00 and 00, and only the tick after
        /// that stops the clock and fires the callback.
        /// </summary>
        private void Win_Clock_Tick(object sender, EventArgs e)
        {
            if (M_S.Per_in > 0)
            {
                M_S.Per_in -= 1;
                // The value is shown after it is decremented, and 0 to 9 get a leading zero, so 10
                // becomes "09".
                if (M_S.Per_in > 9)
                {
                    this.textBlock8.Text = M_S.Per_in.ToString();
                }
                else
                {
                    this.textBlock8.Text = "0" + M_S.Per_in.ToString();
                }
                if (M_S.Per_sum > 9)
                {
                    this.textBlock7.Text = M_S.Per_sum.ToString();
                }
                else
                {
                    this.textBlock7.Text = "0" + M_S.Per_sum.ToString();
                }
            }
            else
            {
                if (M_S.Per_in == 0 && M_S.Per_sum > 0)
                {
                    M_S.Per_sum -= 1;
                    M_S.Per_in = 59;

                    if (M_S.Per_in > 9)
                    {
                        this.textBlock8.Text = M_S.Per_in.ToString();
                    }
                    else
                    {
                        this.textBlock8.Text = "0" + M_S.Per_in.ToString();
                    }

                    if (M_S.Per_sum > 9)
                    {
                        this.textBlock7.Text = M_S.Per_sum.ToString();
                    }
                    else
                    {
                        this.textBlock7.Text = "0" + M_S.Per_sum.ToString();
                    }
                }
                else
                {

                    if (M_S.Per_in == 0 && M_S.Per_sum == 0)
                    {

                        this.textBlock7.Text = "00";
                        this.textBlock8.Text = "00";
                        this.Win_Clock.Stop();

                        // At 00:00 the clock stops and the M_clockEvent callback, if set, receives
                        // M_clock_int.
                        if (M_clockEvent != null)
                        {
                            M_clockEvent(M_clock_int);
                        }
                    }
                }
            }
        }
        #endregion




        #region 窗口1



        /// <summary>
        /// 窗口载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //做背景
            Window2_EN.vsh.VBrush = new VisualBrush(this.textBox_renmeren);


            #region 维修变量显示
            // Win1_timer2 starts at load, so the idle query cycle begins even before the mouse
            // moves.
            this.Win1_timer2.Start();

            // TextBox_ol gets Window3.PassWord_string only when PassWord_old_show is set, and is
            // emptied otherwise.
            if (!Window3.PassWord_old_show)
            {
                this.TextBox_ol.Text = "";
            }
            else
            if (Window3.PassWord_old_show)
            {
                this.TextBox_ol.Text = Window3.PassWord_string;
            }

            this.Win2.Visibility = System.Windows.Visibility.Hidden;


            //color
            Microsoft.Expression.Controls.Callout callout1 = (Microsoft.Expression.Controls.Callout)VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(this.Slider_1, 0), 0), 3), 2), 0), 1);
            // callout1 is found through a fixed chain of child indexes in Slider_1's visual tree,
            // so it depends on that slider's template. A different template makes an index or the
            // cast throw. This binding shows the slider's Value in the callout through
            // Text_01toPercentConverter.
            System.Windows.Data.Binding binding1 = new System.Windows.Data.Binding();

            binding1.Source = this.Slider_1;
            binding1.Path = new PropertyPath("Value");
            binding1.Converter = new Text_01toPercentConverter();
            BindingOperations.SetBinding(callout1, Microsoft.Expression.Controls.Callout.ContentProperty, binding1);


            // Follows the same fixed path into Slider_2's template, and the binding uses
            // Text_02toPercentConverter.
            Microsoft.Expression.Controls.Callout callout2 = (Microsoft.Expression.Controls.Callout)VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(this.Slider_2, 0), 0), 3), 2), 0), 1);
            System.Windows.Data.Binding binding2 = new System.Windows.Data.Binding();

            binding2.Source = this.Slider_2;
            binding2.Path = new PropertyPath("Value");
            binding2.Converter = new Text_02toPercentConverter();
            BindingOperations.SetBinding(callout2, Microsoft.Expression.Controls.Callout.ContentProperty, binding2);

            this.radioButton4.IsChecked = true;

            #endregion
        }


        /// <summary>
        /// 退窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closed(object sender, EventArgs e)
        {

            // Runs the same roster rebuild as Bt_person_save_Click but without asking, and shows
            // the full exception text if it fails.
            XElement x = null;
            try
            {
                IEnumerable<XElement> query =
                    from ew in doc_per.Descendants("perList")
                    select ew;
                foreach (XElement xx in query)
                {
                    x = xx;
                }

                x.Remove();

                XElement xe1 = new XElement("perList");

                doc_per.Add(xe1);

                // As in Bt_person_save_Click, a leading code-8 character is blanked and the field
                // is trimmed on the person objects themselves.
                foreach (human h in person)
                {

                    char[]  cc;

                    if (h.Name.Length >= 1) {
                        cc = h.Name.ToCharArray();
                        if (cc[0] == 8) {
                            cc[0] = ' ';
                            h.Name = new string(cc).Trim();
                        }
                    }

                    if (h.Sex.Length >= 1) {
                        cc = h.Sex.ToCharArray();
                        if (cc[0] == 8) {
                            cc[0] = ' ';
                            h.Sex = new string(cc).Trim();
                        }
                    }


                    if (h.Party.Length >= 1) {
                        cc = h.Party.ToCharArray();
                        if (cc[0] == 8) {
                            cc[0] = ' ';
                            h.Party = new string(cc).Trim();
                        }
                    }

                    if (h.Sign.Length >= 1) {
                        cc = h.Sign.ToCharArray();
                        if (cc[0] == 8) {
                            cc[0] = ' ';
                            h.Sign = new string(cc).Trim();
                        }
                    }

                    if (h.Party_1.Length >= 1) {
                        cc = h.Party_1.ToCharArray();
                        if (cc[0] == 8) {
                            cc[0] = ' ';
                            h.Party_1 = new string(cc).Trim();
                        }
                    }

                    if (h.Party_2.Length >= 1) {
                        cc = h.Party_2.ToCharArray();
                        if (cc[0] == 8) {
                            cc[0] = ' ';
                            h.Party_2 = new string(cc).Trim();
                        }
                    }

                    if (h.Party_3.Length >= 1) {
                        cc = h.Party_3.ToCharArray();
                        if (cc[0] == 8) {
                            cc[0] = ' ';
                            h.Party_3 = new string(cc).Trim();
                        }
                    }



                    if (h.Party_4.Length >= 1) {
                        cc = h.Party_4.ToCharArray();
                        if (cc[0] == 8) {
                            cc[0] = ' ';
                            h.Party_4 = new string(cc).Trim();
                        }
                    }

                    if (h.Party_5.Length >= 1) {
                        cc = h.Party_5.ToCharArray();
                        if (cc[0] == 8) {
                            cc[0] = ' ';
                            h.Party_5 = new string(cc).Trim();
                        }
                    }

                    if (h.Party_6.Length >= 1) {
                        cc = h.Party_6.ToCharArray();
                        if (cc[0] == 8) {
                            cc[0] = ' ';
                            h.Party_6 = new string(cc).Trim();
                        }
                    }

                    if (h.Party_7.Length >= 1) {
                        cc = h.Party_7.ToCharArray();
                        if (cc[0] == 8) {
                            cc[0] = ' ';
                            h.Party_7 = new string(cc).Trim();
                        }
                    }




                    XElement xe = new XElement("per_ID",
                                                new XAttribute("ID", h.Id),
                                                new XAttribute("Name", h.Name),
                                                new XAttribute("Sex", h.Sex),
                                               new XAttribute("Party", h.Party),
                                                new XAttribute("Party_1", h.Party_1),
                                                new XAttribute("Party_2", h.Party_2),
                                                new XAttribute("Party_3", h.Party_3),
                                                 new XAttribute("Party_4", h.Party_4),
                                                new XAttribute("Party_5", h.Party_5),
                                                new XAttribute("Party_6", h.Party_6),
                                                new XAttribute("Party_7", h.Party_7),
                                                 new XAttribute("SignTime", h.SignTime),
                                                new XAttribute("Sign", h.Sign)
                                                    );
                    xe1.Add(xe);
                }

                this.doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");//保存XML文件
            }
            catch (Exception mm)
            {
                // The process still exits after this message, so a failed save on close is not
                // tried again.
                MessageBox.Show(mm.ToString());
            }

            // Environment.Exit ends the whole process with exit code 0, including any other
            // windows, not only this one.
            System.Environment.Exit(0);
        }



        /// <summary>
        /// 鼠标动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {

            // Any mouse movement cancels a pending query from Win1_timer1 and starts Win1_timer2's
            // interval again. A query is therefore sent only after the mouse has stayed still for
            // that interval and then Win1_timer1's interval.
            Win1_timer1.Stop();
            Win1_timer2.Stop();
            Win1_timer2.Start();
        }


        /// <summary>
        /// 拖动窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_1_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // DragMove needs the left button to be held down, which this MouseLeftButtonDown
            // handler provides.
            this.DragMove();
        }

        #endregion

        #region Tab 1
        private void T_A_2_Checked(object sender, RoutedEventArgs e)
        {
            // Tab_C_1_SelectionChanged reads this value, and 1 is a case there that does nothing.
            Window3.M_.MId = 1;
        }

         #region 开始报价


        /// <summary>
        /// 强制报价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bt_BJ_Click(object sender, RoutedEventArgs e)
        {
            // Sets SI_win2.Id1 to 1, and this handler does nothing else.
            SI_win2.Id1 = 1;

        }


        #endregion



        #endregion




    }
}
