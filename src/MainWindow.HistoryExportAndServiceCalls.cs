/*
 * Keeps the window's vote and review records in the XML document doc_per and writes them back to
 * one fixed relative path. It also exports DataGrid contents as tab-separated text or as a PNG
 * image, runs the service-request list and drives a few timers. Save handlers rebuild an XML
 * container from an in-memory list on OK, and on Cancel the list is reloaded from the XML instead.
 * initHW rebuilds list_F_W_New from Window3.list_H_W and stored entries and numbers each row with
 * MId. The accept, refuse and complete buttons find a row by Id_H_2 plus that MId, so they depend
 * on the numbering from the latest initHW. Those buttons move a row through its states, notify
 * through Send_.send_ and keep Window3.list_H_W in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using System.Windows.Threading;
using Microsoft.Win32;
using WpfApplication13.BindMode;

namespace WpfApplication13
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region 变量


        #endregion

        #region 投票

        #region 事件、按钮
        /// <summary>
        /// Deletes the selected review row from pingyi_list and every pingyi_xml element in doc_per
        /// whose Name attribute equals that row's Name, then saves and rebinds the grid. The list
        /// loses only the selected object, but the XML loses all elements with that Name.
        /// </summary>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            //删除对象
            if (dataGrid_pingyi_jieguo.SelectedItem == null)
            {
                MessageBox.Show("请选择删除对象！","系统提示");
                return;
            }
            // The guard above returns before the confirmation dialog, so nothing is asked or
            // changed when no row is selected.
            try
            {
                //首先弹出对话框
                MessageBoxResult mR = MessageBox.Show("是否确认删除？", "系统提示", MessageBoxButton.OKCancel, MessageBoxImage.Question);
                if (mR == MessageBoxResult.OK)
                {
                    //doc_per 目标XML文件
                    var xElement = from el in doc_per.Descendants("pingyi_xml")
                                   where el.Attribute("Name").Value == (this.dataGrid_pingyi_jieguo.SelectedItem as biaojue_).Name
                                   select el;//选择要删除的记录

                    //1.删除XML节点
                    pingyi_list.Remove(this.dataGrid_pingyi_jieguo.SelectedItem as biaojue_);
                    // The LINQ query is deferred and runs only here, after the list removal. An
                    // element without a Name attribute throws inside the where clause, and the
                    // catch then reports an error with the in-memory row already gone.
                    xElement.Remove();
                    // The path is relative to the working directory, so the same file is found
                    // only when the process starts two folders below the folder that holds source.
                    doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");

                    //2.更新界面
                    dataGrid_pingyi_jieguo.ItemsSource = null;
                    dataGrid_pingyi_jieguo.ItemsSource = pingyi_list;
                }
            }
            catch (Exception)
            { MessageBox.Show("读写数据出错！"); }
        }
        //投票结果窗口
        private void guanbi_renmeren_4_Click(object sender, RoutedEventArgs e)
        {
            // Each of the four close handlers does only this reset of SI_win2.Id1 to 0.
            SI_win2.Id1 = 0;
        }

        private void guanbi_renmeren_3_Click(object sender, RoutedEventArgs e)
        {
            SI_win2.Id1 = 0;
        }
        private void guanbi_renmeren_2_Click(object sender, RoutedEventArgs e)
        {
            SI_win2.Id1 = 0;
        }
        private void guanbi_renmeren_1_Click(object sender, RoutedEventArgs e)
        {
            SI_win2.Id1 = 0;
        }
        #region 表决
        /// <summary>
        /// On OK, replaces the children of the single biaojue_list_xml element with one element per
        /// biaojue_list entry and saves the file. On Cancel, it drops in-memory edits by reloading
        /// biaojue_list from the XML, sorting it and rebinding the grid.
        /// </summary>
        private void bt_biaojue_save_Click(object sender, RoutedEventArgs e)
        {
            //表决
            MessageBoxResult mR = MessageBox.Show("是否确认保存？", "系统提示", MessageBoxButton.OKCancel, MessageBoxImage.Question);
            if (mR == MessageBoxResult.OK)
            {
                try
                {
                    //删除节点集
                    XElement xElement = doc_per.Descendants("biaojue_list_xml").Select(ew => ew).Single();
                    // Removing all children first makes the saved set mirror the list exactly.
                    // Without it every save would append a duplicate of each record.
                    xElement.RemoveNodes();
                    foreach (biaojue_ biaojue_ in biaojue_list)
                    {
                        // These attribute names must match the ones the Cancel branch reads back,
                        // or a reload would fail on a missing attribute.
                        XElement _xml = new XElement("biaojue_xml", new XAttribute("per_1", biaojue_.Per_1),
                                                     new XAttribute("per_2", biaojue_.Per_2),
                                                     new XAttribute("per_3", biaojue_.Per_3),
                                                     new XAttribute("per_4", biaojue_.Per_4),
                                                     new XAttribute("per_5", biaojue_.Per_5),
                                                     new XAttribute("per_6", biaojue_.Per_6),
                                                     new XAttribute("per_7", biaojue_.Per_7),
                                                     new XAttribute("Name_zt", biaojue_.Name_zt),
                                                     new XAttribute("Name", biaojue_.Name),
                                                     new XAttribute("Theme", biaojue_.Theme)
                                           );
                            xElement.Add(_xml);
                    }

                    doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                }
                catch (Exception)
                { MessageBox.Show("读写数据出错！"); }
            }
            else
            {
                //读取数据，丢弃修改
                biaojue_list.Clear();
                // Descendants searches the whole document, so biaojue_xml elements anywhere are
                // read. The projection runs lazily in the foreach below, where a missing attribute
                // or a non-numeric per_ value throws. This branch has no try, so such an exception
                // leaves the click handler with biaojue_list already cleared.
                IEnumerable<biaojue_> biaojue_xml = doc_per.Descendants("biaojue_xml").Select(el => new biaojue_ //选择全部结果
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
                foreach (var p in biaojue_xml)
                {
                    biaojue_list.Add(p);
                }
                // The list is sorted with a Preface comparer built from the property name "Name"
                // and the DESC direction before it is rebound.
                Preface<biaojue_> preface = new Preface<biaojue_>(new biaojue_(), "Name", PrefaceInfo.Direction.DESC);
                biaojue_list.Sort(preface);
                dataGrid_biaojue_jieguo.ItemsSource = null;
                dataGrid_biaojue_jieguo.ItemsSource = biaojue_list;
            }
        }
        #endregion
        #region 评议

        /// <summary>
        /// Follows the same save-or-reload pattern as bt_biaojue_save_Click, for pingyi_list, the
        /// pingyi_list_xml container and the dataGrid_pingyi_jieguo grid. It reuses the biaojue_
        /// type and the same attribute set.
        /// </summary>
        private void bt_pingyi_save_Click(object sender, RoutedEventArgs e) //评议的保存按钮
        {
            //按钮
            MessageBoxResult mR = MessageBox.Show("是否确认保存？", "系统提示", MessageBoxButton.OKCancel, MessageBoxImage.Question);
            if (mR == MessageBoxResult.OK)
            {
                try
                {
                    // As with the vote container, anything other than exactly one pingyi_list_xml
                    // element makes Single() throw, and nothing is saved.
                    XElement xElement = doc_per.Descendants("pingyi_list_xml").Select(ew => ew).Single();
                    xElement.RemoveNodes();
                    foreach (biaojue_ pingyi in pingyi_list)
                    {
                        XElement _xml = new XElement("pingyi_xml", new XAttribute("per_1", pingyi.Per_1),
                                                     new XAttribute("per_2", pingyi.Per_2),
                                                     new XAttribute("per_3", pingyi.Per_3),
                                                     new XAttribute("per_4", pingyi.Per_4),
                                                     new XAttribute("per_5", pingyi.Per_5),
                                                     new XAttribute("per_6", pingyi.Per_6),
                                                     new XAttribute("per_7", pingyi.Per_7),
                                                     new XAttribute("Name_zt", pingyi.Name_zt),
                                                     new XAttribute("Name", pingyi.Name),
                                                     new XAttribute("Theme", pingyi.Theme)
                                           );
                        xElement.Add(_xml);
                    }

                    doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                }
                catch (Exception)
                { MessageBox.Show("读写数据出错！"); }
            }
            else
            {
                //读取数据，丢弃修改
                pingyi_list.Clear();
                // The parse errors noted for the vote reload apply here too. They occur in the
                // foreach below, outside any try, after pingyi_list has been cleared.
                IEnumerable<biaojue_> pingyi_xml = doc_per.Descendants("pingyi_xml").Select(el => new biaojue_ //选择全部结果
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
                foreach (biaojue_ p in pingyi_xml)
                {
                    pingyi_list.Add(p);
                }
                Preface<biaojue_> preface = new Preface<biaojue_>(new biaojue_(), "Name", PrefaceInfo.Direction.DESC);
                pingyi_list.Sort(preface);
                dataGrid_pingyi_jieguo.ItemsSource = null;
                dataGrid_pingyi_jieguo.ItemsSource = pingyi_list;
            }
        }


        #endregion
        #region 保存结果
        //选举结果
        private void bt_xuanju_save_Click(object sender, RoutedEventArgs e)
        {
            // Rewrites the election result for the current xuanju_time as one xuanju_xml element
            // per xuanju_list_child entry. Cancel leaves both the XML and the in-memory list as
            // they are.
            MessageBoxResult mR = MessageBox.Show("是否确认保存？", "系统提示", MessageBoxButton.OKCancel, MessageBoxImage.Question);
            if (mR == MessageBoxResult.OK)
            {
                try
                {
                    // Single() needs exactly one xuanju_shijian element whose timer attribute
                    // equals xuanju_time. With none, with two, or with a missing timer attribute
                    // it throws, the catch reports it, and nothing is rewritten.
                    XElement xElement = doc_per.Descendants("xuanju_shijian").Where(el => el.Attribute("timer").Value == xuanju_time).Single();
                    // Only the children of the matched time element are cleared, so results stored
                    // under other timer values stay untouched.
                    xElement.RemoveNodes();
                    foreach (biaojue_ xuanju_ in xuanju_list_child)
                    {
                        // Per_1 is stored as poll and Pct_1 as percentage. This layout differs
                        // from biaojue_xml and is not read back by any code shown here.
                        XElement _xml = new XElement("xuanju_xml",
                                                     new XAttribute("name", xuanju_.Name),
                                                     new XAttribute("poll", xuanju_.Per_1),
                                                     new XAttribute("percentage", xuanju_.Pct_1)
                                           );
                        xElement.Add(_xml);
                    }

                    doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                }
                catch (Exception)
                { MessageBox.Show("读写数据出错！"); }
            }
            else
            {
                //放弃保存！
            }
        }
        //评议结果
        private void bt_pingfen_save_Click(object sender, RoutedEventArgs e)
        {
            // Rewrites the scoring result for the current pingfen_time, keeping only name and
            // score (taken from Per_1) per entry. Single() throws when no pingfen_shijian element
            // or more than one has that timer value, and the catch reports it.
            MessageBoxResult mR = MessageBox.Show("是否确认保存？", "系统提示", MessageBoxButton.OKCancel, MessageBoxImage.Question);
            if (mR == MessageBoxResult.OK)
            {
                try
                {
                    XElement xElement = doc_per.Descendants("pingfen_shijian").Where(el => el.Attribute("timer").Value == pingfen_time).Single();
                    // Clearing the matched element first makes its children mirror
                    // pingfen_list_child after the save.
                    xElement.RemoveNodes();
                    foreach (biaojue_ pingfen_ in pingfen_list_child)
                    {
                        XElement _xml = new XElement("pingfen_xml",
                                                     new XAttribute("name", pingfen_.Name),
                                                     new XAttribute("score", pingfen_.Per_1)
                                           );
                        xElement.Add(_xml);
                    }

                    doc_per.Save("..\\..\\source\\Yu_hui_Ren_Yan.xml");
                }
                catch (Exception)
                { MessageBox.Show("读写数据出错！"); }
            }
        }

        #endregion


        #endregion


        #endregion

        #region 导出

        #region 按钮
        //导出csv
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            // Each export button passes a different result grid to the same save routine.
            ExportDataGridSaveAs(true, this.dataGrid_biaojue_jieguo);
        }
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            ExportDataGridSaveAs(true, this.dataGrid7);
        }

        private void button4_Click(object sender, RoutedEventArgs e)
        {
            ExportDataGridSaveAs(true, this.dataGrid_pingyi_jieguo);
        }

        private void button5_Click(object sender, RoutedEventArgs e)
        {
            ExportDataGridSaveAs(true, this.dataGrid_pingfen_jieguo_Copy);
        }



        #endregion

        #region 导出方法
        /// <summary>
        /// Quotes one field. Inner double quotes are doubled and CR and LF characters are removed,
        /// so a value like a"b becomes "a""b" and a two-line value becomes one line. data must not
        /// be null, because Replace is called on it. ExportDataGrid calls this only with non-null
        /// values.
        /// </summary>
        private static string FormatCsvField(string data)
        {
            if (!string.IsNullOrEmpty(data))
            {
                // A non-empty field that contains '-' and parses as a date is reformatted with
                // month, day and 24-hour time. Any other field is exported as it is.
                DateTime date;
                if (data.IndexOf('-') != -1 && DateTime.TryParse(data, out date))
                {
                    data = date.ToString("MM月dd日 HH:mm:ss");
                }
            }
            return string.Format("\"{0}\"", data.Replace("\"", "\"\"").Replace("\n", "").Replace("\r", ""));
        }
        /// <summary>
        /// 导出DataGrid为CSV格式文件
        /// </summary>
        public static string ExportDataGrid(bool withHeaders, DataGrid grid, Boolean dataBind)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // An unbound grid, or one bound to a non-IList sequence, gives "" here. The caller
                // treats that as success and writes an empty file.
                IList itemSource = grid.ItemsSource as IList;
                if (itemSource == null)
                    return "";
                List<string> headersInfo = new List<string>();
                List<string> columnsInfo = new List<string>();
                foreach (DataGridColumn column in grid.Columns)
                {
                    // A column with a null Header throws here. The catch turns that into a null
                    // result, which the caller reports as a failed export.
                    headersInfo.Add(column.Header.ToString());
                    // Text columns export their binding path. Template columns are exported only
                    // when the header is "操作", and then as the Id property. Any other column gives
                    // no value, so its header is taken back out to keep headers over their values.
                    if (column is DataGridTextColumn)
                    {
                        DataGridTextColumn textColumn = column as DataGridTextColumn;
                        // A text column whose Binding is not a Binding object makes the cast give
                        // null, so reading Path throws and the whole export fails.
                        if (textColumn != null) columnsInfo.Add((textColumn.Binding as Binding).Path.Path);
                    }
                    else if (column is DataGridTemplateColumn)
                    {
                        // Equals compares the header object, so this matches only when the header
                        // is the string "操作" itself.
                        if (column.Header.Equals("操作")) columnsInfo.Add("Id");//只输入其ID
                    }
                    // Worked example: columns Text "姓名", Template "详情" and Text "票数". After the
                    // first column there are 1 header and 1 path. After the second there are 2
                    // headers and 1 path, so "详情" is removed. After the third there are 2 of each,
                    // so the header row is "姓名" and "票数".
                    if (headersInfo.Count > columnsInfo.Count) headersInfo.RemoveAt(headersInfo.Count - 1);
                }
                // Header names are joined unquoted, while data fields go through FormatCsvField
                // and are quoted.
                sb.Append(string.Join("\t", headersInfo.ToArray())).Append("\r\n");

                foreach (var o in itemSource)
                {
                    List<string> valuesInfo = new List<string>();
                    foreach (string m in columnsInfo)
                    {
                        // A null property value gives an empty, unquoted field, so each row still
                        // has one field per column path.
                        string value = ReflectionUtil.GetProperty(o, m)?.ToString();
                        if (value != null)
                        {
                            valuesInfo.Add(FormatCsvField(value));
                        }
                        else
                            valuesInfo.Add("");
                    }
                    sb.Append(string.Join("\t", valuesInfo.ToArray())).Append("\r\n");
                }
                return sb.ToString();
            }
            catch (Exception)
            {
                // null is the failure signal that ExportDataGridSaveAs checks for. An empty string
                // is not treated as failure.
                return null;
            }
        }
        /// <summary>
        /// Gets the text export of the grid, asks for a target file and writes the text there.
        /// Closing the dialog without a choice writes nothing and shows no message.
        /// </summary>
        public static void ExportDataGridSaveAs(bool withHeaders, DataGrid grid)
        {
            try
            {
                // Only a null result stops the export. An empty string still goes on to the file
                // dialog.
                string exportString = ExportDataGrid(true, grid, true);
                if (exportString == null)
                {
                    MessageBox.Show("导出失败！");
                    return;
                }
                Microsoft.Win32.SaveFileDialog sfd = new Microsoft.Win32.SaveFileDialog
                {
                    DefaultExt = "csv",
                    Filter = "CSV Files (*.csv)|*.csv|All files (*.*)|*.*",
                    FilterIndex = 1
                };
                if (sfd.ShowDialog() == true)
                {
                    using (Stream s = sfd.OpenFile())
                    {
                        // Encoding.Unicode is little-endian UTF-16. StreamWriter writes its
                        // byte-order mark first because the new stream is empty.
                        using (StreamWriter sw = new StreamWriter(s, Encoding.Unicode))
                        {
                            // ExportDataGrid separates fields with tabs, so the saved file is
                            // tab-separated even though it carries a .csv name.
                            sw.Write(exportString);
                            sw.Close();
                        }
                        s.Close();
                    }
                    MessageBox.Show("导出成功！");
                }
            }
            catch { MessageBox.Show("导出失败！"); }
        }
        #endregion

        #region 导出图片
        /// <summary>
        /// 截图方法
        /// </summary>
        /// <param name="grid"></param>
        private void GetPicFromControl(DataGrid grid)
        {
            // ActualWidth and ActualHeight are truncated to whole pixels at 96 DPI. The bitmap and
            // encoder are built before the try, so an exception from them is not caught by this
            // method.
            RenderTargetBitmap pic = new RenderTargetBitmap((int)grid.ActualWidth, (int)grid.ActualHeight, 96, 96, PixelFormats.Pbgra32);
            // Render draws the grid's current visual tree, so rows that are scrolled out of view
            // are not in the image.
            pic.Render(grid);
            BitmapEncoder pngEncoder = new PngBitmapEncoder();
            pngEncoder.Frames.Add(BitmapFrame.Create(pic));
            try
            {
                Microsoft.Win32.SaveFileDialog sfd = new Microsoft.Win32.SaveFileDialog
                {
                    DefaultExt = "png",
                    Filter = "PNG Files (*.png)|*.png|All files (*.*)|*.*",
                    FilterIndex = 1,
                };
                if (sfd.ShowDialog() == true)
                {
                    using (Stream s = sfd.OpenFile())
                    {
                        pngEncoder.Save(s);
                    }
                    MessageBox.Show("导出成功！");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("导出失败！");
                // The exception is rethrown after the message, so it reaches the caller as well.
                throw;
            }
        }

        #endregion

        #endregion

        #region 辅位处理
        #region 辅助方法
        /// <summary>
        /// 初始辅位界面数据
        /// </summary>
        public void initHW()
        {
            // Rebuilds list_F_W_New from scratch. New requests from Window3.list_H_W come first,
            // then stored entries from BLL_M, and MId is numbered from 1 across both parts.
            // Because the list is cleared first, IsTrue_F_W only sees entries added earlier in
            // this same pass. A second request with the same Id_H_2 is therefore skipped.
            // Cancelled requests are stored through _bll and removed from Window3.list_H_W, and
            // timer is stopped on success and on error.
            list_F_W_New.Clear();
            List<int> ids = new List<int>();
            // Example: two requests with Id_H_2 5 and 9, then three stored entries, give MId 1 and
            // 2 to the requests and 3, 4 and 5 to the stored entries.
            int iMaxId = 1;
            try
            {
                List<Mode1> fuwei_list = new List<Mode1>();
                if (Window3.list_H_W.Count > 0)
                {
                    foreach (var hc_list_ in Window3.list_H_W)
                    {
                        Mode1 m1 = new Mode1();
                        m1.Id_H_1 = hc_list_.Id_H_1;
                        m1.Id_H_2 = hc_list_.Id_H_2;
                        // Str_Num becomes the number, "号 " and the looked-up name, for example "3号
                        // 张三". When no name is found it ends with just "3号 ".
                        string strName = this.strName(m1.Id_H_2);
                        m1.Str_Num = hc_list_.Str_Num + "号 " + strName;
                        m1.Str_Make = hc_list_.Str_Make;
                        m1.Str_Address = hc_list_.Str_Address;
                        m1.Str_Time = hc_list_.Str_Time;
                        m1.IsTypeEnable = true;
                        //放入辅位列表
                        if (!this.IsTrue_F_W(m1))
                        {
                            // A request marked "个人取消" is not shown as new. It is stored through
                            // _bll with the current time, and its Id_H_2 is remembered for removal
                            // below.
                            if (m1.Str_Address == "个人取消")
                            {//如果选择了取消然后，将当前的服务项放入列表尾部
                                // Cancelled requests get a new time stamp in HH:mm:ss form and are
                                // passed to _bll.AddItem instead of being shown as new rows.
                                m1.Str_Time = System.DateTime.Now.ToString("HH:mm:ss");
                                ids.Add(m1.Id_H_2);
                                _bll.AddItem(m1);
                            }
                            else
                            {
                                m1.MId = iMaxId++;
                                list_F_W_New.Add(m1);
                            }
                        }
                    }
                }
                //获取辅位XML数据
                List<Mode1> _lfw = new BLL_M().ListItem;
                // The stored entries are sorted with a Preface comparer built from "Str_Time" and
                // DESC before they are numbered.
                Preface<Mode1> preface = new Preface<Mode1>(new Mode1(), "Str_Time", PrefaceInfo.Direction.DESC);
                _lfw.Sort(preface);
                if (_lfw.Count > 0)
                {
                    foreach (var sh in _lfw)
                    {
                        // Continuing from iMaxId keeps every MId unique within this pass. An
                        // entry's Id_H_2 alone may repeat, so the buttons match on both values.
                        sh.MId = iMaxId++;
                        list_F_W_New.Add(sh);
                    }
                }
                // The list is rebound through null so the grid picks up the rebuilt contents of
                // the same List instance.
                data_F_W.ItemsSource = null;
                data_F_W.ItemsSource = list_F_W_New;
                //删除列表
                foreach (var hc_list_ in Window3.list_H_W)
                {
                    // Every request except the cancelled ones is kept.
                    if (!ids.Contains(hc_list_.Id_H_2))
                    {
                        fuwei_list.Add(hc_list_);
                    }
                }
                // Window3.list_H_W now points to a new List, so any code still holding the old
                // list no longer sees the changes made here.
                Window3.list_H_W = fuwei_list;
                timer.Stop();
            }
            catch (Exception)
            {
                timer.Stop();
                MessageBox.Show("读写数据出错！");
            }
        }
        //通过编号，定位姓名
        private string strName(int id)
        {
            // Returns the Name of the first person whose numeric Id equals id. An empty person
            // list also gives "".
            string name = "";
            if (person.Count > 0)
            {
                foreach (human _h in person)
                {
                    // A person whose Id is not numeric never matches. If no Id matches, an empty
                    // name is returned.
                    int pid;
                    if (int.TryParse(_h.Id, out pid) && id == pid)
                    {
                        name = _h.Name;
                        break;
                    }
                }
            }
            return name;
        }

        /// <summary>
        /// 首次状态切换,通过对请求列表和辅位列表两方面进行区别，只对辅位列表进行4中状态切换
        /// </summary>
        /// <param name="m"></param>
        /// <param name="str"></param>
        private void setHWState(Mode1 m, string str)
        {
            // Writes str into Str_Address of the first list_F_W_New row that matches both Id_H_2
            // and MId. It then writes the same value into the first Window3.list_H_W request that
            // matches Id_H_2 alone, so the displayed row and its request keep the same state.
            int i;

            if (list_F_W_New.Count > 0)
            {
                for (i = 0; i < list_F_W_New.Count; i++)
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
                for (i = 0; i < Window3.list_H_W.Count; i++)
                {
                    if (Window3.list_H_W[i].Id_H_2 == m.Id_H_2)
                    {
                        Window3.list_H_W[i].Str_Address = str;
                        break;
                    }
                }
            }
        }
        //辅位里面循环判断
        private bool IsTrue_F_W(Mode1 m)
        {
            // Only Id_H_2 is compared and MId is ignored, so any row with the same request id
            // counts as already present.
            bool Flag = false;
            if (list_F_W_New.Count > 0)
            {
                foreach (var f_w in list_F_W_New)
                {
                    if (m.Id_H_2 == f_w.Id_H_2)
                    {
                        Flag = true;
                        break;
                    }
                }
            }
            return Flag;
        }
        #endregion

        #region  按钮
        /// <summary>
        /// The button's Tag carries Id_H_2 and its CommandParameter carries MId. int.Parse throws
        /// on a non-numeric value, and this handler has no catch. The row is looked up before the
        /// question is asked. Only a row still in "等待接收" can be accepted.
        /// </summary>
        private void Btn_Accept_Click(object sender, RoutedEventArgs e)
        {
            //接受按钮
            string id_1 = (sender as Button).Tag.ToString();//接收对象和序号
            //分割字符串
            string id_2 = (sender as Button).CommandParameter.ToString();
            Mode1 m = null;
            if (list_F_W_New.Count > 0)
            {
                int iid_1 = int.Parse(id_1);
                int iid_2 = int.Parse(id_2);
                foreach (var id in list_F_W_New)
                {
                    if (id.Id_H_2 == iid_1 && id.MId == iid_2)
                    {
                        m = id;
                        break;
                    }
                }
            }
            MessageBoxResult mR = MessageBox.Show("是否要【接受】该项服务？", "系统提示", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (mR == MessageBoxResult.Yes)
            {
                // When no row matched, for example after initHW has renumbered MId, confirming
                // does nothing and shows no message.
                if (m != null)
                {
                    if (m.Str_Address == "等待接收")
                    {//前提是：等待接收状态
                        // Window3.M_ is filled with the row's ids just before Send_.send_ is
                        // called, and the ids are not passed to send_ itself.
                        Window3.M_.Id_H_1 = m.Id_H_1;
                        Window3.M_.Id_H_2 = m.Id_H_2;
                        Send_.send_("接受");
                        m.Str_Address = "已接受";
                        // m is the same object that list_F_W_New holds, so here setHWState mainly
                        // updates the matching request in Window3.list_H_W.
                        setHWState(m, "已接受");
                        // The grid is only rebound here, not rebuilt through initHW, so the
                        // accepted row keeps its MId.
                        data_F_W.ItemsSource = null;
                        data_F_W.ItemsSource = list_F_W_New;
                        // Thread.Sleep runs on the UI thread, so the window is blocked for these
                        // 50 ms.
                        Thread.Sleep(50);//延时50ms
                    }
                    else
                        MessageBox.Show("该信息已过期！", "系统提示");
                }
            }
        }
        /// <summary>
        /// Refusing is allowed only from "等待接收". It notifies, marks the row "已拒绝", drops the
        /// request from Window3.list_H_W, stores the row through _bll with a new time stamp and
        /// then rebuilds the list through initHW.
        /// </summary>
        private void Btn_Refuse_Click(object sender, RoutedEventArgs e)
        {
            //取消按钮           
            string id_1 = (sender as Button).Tag.ToString();
            string id_2 = (sender as Button).CommandParameter.ToString();
            Mode1 m = null;
            if (list_F_W_New.Count > 0)
            {
                int iid_1 = int.Parse(id_1);
                int iid_2 = int.Parse(id_2);
                foreach (var id in list_F_W_New)
                {
                    if (id.Id_H_2 == iid_1 && id.MId == iid_2)
                    {
                        m = id;
                        break;
                    }
                }
            }
            MessageBoxResult mR = MessageBox.Show("是否要【拒绝】该项服务？", "系统提示", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (mR == MessageBoxResult.Yes)
            {
                if (m != null)
                {
                    if (m.Str_Address == "等待接收")
                    {//前提是：等待接收状态
                        Window3.M_.Id_H_1 = m.Id_H_1;
                        Window3.M_.Id_H_2 = m.Id_H_2;
                        Send_.send_("拒绝");
                        m.Str_Address = "已拒绝";
                        setHWState(m, "已拒绝");
                        //删除请求对象
                        if (Window3.list_H_W.Count > 0)
                        {
                            foreach (var hc_list_ in Window3.list_H_W)
                            {
                                if (hc_list_.Id_H_2 == m.Id_H_2)
                                {
                                    // Removing inside the foreach and breaking at once avoids the
                                    // exception a List enumerator raises when the list changes
                                    // during enumeration. Only the first request with this Id_H_2
                                    // is removed.
                                    Window3.list_H_W.Remove(hc_list_);
                                    break;
                                }
                            }
                        }
                        m.Str_Time = DateTime.Now.ToString("HH:mm:ss");
                        // m keeps the "已拒绝" state set above, so that is the state passed to
                        // _bll.AddItem.
                        _bll.AddItem(m);
                        Thread.Sleep(50);//延时50ms
                        //下面刷新窗口
                        initHW();
                    }
                    else
                        MessageBox.Show("该信息已过期！", "系统提示");
                }
            }
        }

        //完成按钮
        private void Btn_Complete_Click(object sender, RoutedEventArgs e)
        {
            //完成按钮 
            string id_1 = (sender as Button).Tag.ToString();
            // Completing works like refusing, but only from "已接受", and it skips the 50 ms pause. A
            // row still in "等待接收" gets a separate prompt to accept it first, and any other state
            // is reported as expired.
            string id_2 = (sender as Button).CommandParameter.ToString();
            Mode1 m = null;
            if (list_F_W_New.Count > 0)
            {
                int iid_1 = int.Parse(id_1);
                int iid_2 = int.Parse(id_2);
                foreach (var id in list_F_W_New)
                {
                    if (id.Id_H_2 == iid_1 && id.MId == iid_2)
                    {
                        m = id;
                        break;
                    }
                }
            }
            MessageBoxResult mR = MessageBox.Show("确认是否【完成】？", "系统提示", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (mR == MessageBoxResult.Yes)
            {
                if (m != null)
                {
                    if (m.Str_Address == "已接受")
                    {//前提是：正在接收状态
                        Window3.M_.Id_H_1 = m.Id_H_1;
                        Window3.M_.Id_H_2 = m.Id_H_2;
                        Send_.send_("完成");
                        m.Str_Address = "已完成";
                        setHWState(m, "已完成");
                        //删除请求对象
                        if (Window3.list_H_W.Count > 0)
                        {
                            foreach (var hc_list_ in Window3.list_H_W)
                            {
                                if (hc_list_.Id_H_2 == m.Id_H_2)
                                {
                                    Window3.list_H_W.Remove(hc_list_);
                                    break;
                                }
                            }
                        }
                        m.Str_Time = DateTime.Now.ToString("HH:mm:ss");
                        // The row is stored with "已完成" and the new time stamp before initHW
                        // rebuilds and renumbers the list.
                        _bll.AddItem(m);
                        //下面刷新窗体
                        initHW();
                    }
                    else if (m.Str_Address == "等待接收")
                        MessageBox.Show("请先【接受】再来完成！", "系统提示");
                    else
                        MessageBox.Show("该信息已过期！", "系统提示");
                }
            }
        }
        #endregion
        #endregion

        #region 计数时钟

        #region 按钮

        //执行时间判断
        private void Win1_timer1_Tick(object sender, EventArgs e)
        {
            // Win1_timer1 fires once per start. It sends "查询" only while the static
            // MainWindow.M_Timer_Flag is set and then stops itself, and each Win1_timer2 tick
            // starts it again.
            if (MainWindow.M_Timer_Flag)
            {
                Send_.send_("查询");
            }
            Win1_timer1.Stop();
        }
        //秒表判断
        private void Win1_timer2_Tick(object sender, EventArgs e) //秒表结束
        {
            Win1_timer1.Start();
        }

        //闪烁复位
        private void Visi_Clock_Tick(object sender, EventArgs e)
        {
            // Restores the three button captions and then stops Visi_Clock, so each start of that
            // timer produces one reset.
            bt_fu_wei_xu_hao.Content = "序号复位";
            Bt_FuWeiDanYuan.Content = "确认";
            Bt_FuWeiQiuJi.Content = "确认";
            Visi_Clock.Stop();//关闭截止
        }
        //倒计时
        private void Win_Clock_Tick(object sender, EventArgs e)
        {
            // Counts down a two-part value: Per_sum is shown in textBlock7 and Per_in in
            // textBlock8, each padded to two digits. Example starting at Per_sum 1, Per_in 1: the
            // first tick shows 01 00, the next rolls over to 00 59, and the count then continues
            // down to 00 00. The tick after that runs the stop branch.
            if (M_S.Per_in > 0)
            {
                M_S.Per_in--;
                if (M_S.Per_in <= 9)
                    this.textBlock8.Text = "0" + M_S.Per_in.ToString();
                else
                    this.textBlock8.Text = M_S.Per_in.ToString();

                if (M_S.Per_sum <= 9)
                    this.textBlock7.Text = "0" + M_S.Per_sum.ToString();
                else
                    this.textBlock7.Text = M_S.Per_sum.ToString();
            }
            else if (M_S.Per_in == 0 && M_S.Per_sum > 0)
            {
                M_S.Per_sum--;
                // Per_in restarts at 59 when Per_sum is decremented, so Per_in stays in the range
                // 0 to 59 during the countdown.
                M_S.Per_in = 59;
                if (M_S.Per_in <= 9)
                    this.textBlock8.Text = "0" + M_S.Per_in.ToString();
                else
                    this.textBlock8.Text = M_S.Per_in.ToString();

                if (M_S.Per_sum <= 9)
                    this.textBlock7.Text = "0" + M_S.Per_sum.ToString();
                else
                    this.textBlock7.Text = M_S.Per_sum.ToString();
            }
            else if (M_S.Per_in == 0 && M_S.Per_sum == 0)
            {//结束、停止
                this.textBlock7.Text = "00";
                this.textBlock8.Text = "00";
                // The clock is stopped before M_clockEvent is raised, so a handler can start it
                // again without getting an extra tick from this run.
                Win_Clock.Stop();
                // The stop branch runs on the tick after 00:00 is reached. M_clockEvent is raised
                // with M_clock_int only if something is attached.
                if (M_clockEvent != null)
                {
                    M_clockEvent(M_clock_int);
                }
            }

        }
        #endregion
        #endregion
    }
}
