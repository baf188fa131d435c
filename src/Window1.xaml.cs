/*
 * Defines a window, two classes that raise change notifications for data binding, and a renderer
 * that fills a flow document table. biaojue_ and human_sum hold counts and labels and raise
 * PropertyChanged from every setter so bound controls refresh. BiaojueDocumentRenderer takes a
 * list of biaojue_ objects and appends one table row per item, using a row group and a cell style
 * that the flow document must already define by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using System.Windows.Threading;
using System.Windows.Markup;
using WpfApplication13.BindMode;

namespace WpfApplication13
{
    /// <summary>
    /// Holds seven integer counts, five string Pct values and three labels; the integers start at
    /// 0, Theme at an empty string and the other strings at null.
    /// </summary>
    public class biaojue_ : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        int per_1;
        int per_2;
        int per_3;
        int per_4;
        int per_5;
        int per_6;
        int per_7;
        string name;
        string name_zt;
        string pct_1;
        string pct_2;
        string pct_3;
        string pct_4;
        string pct_5;      
        public int Per_1
        {
            get { return per_1; }
            // Each setter raises the event with its own property name even when the value is
            // unchanged; the name must match exactly for bindings to refresh.
            set { per_1 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Per_1")); }
        }
        public int Per_2
        {
            get { return per_2; }
            set { per_2 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Per_2")); }
        }
        public int Per_3
        {
            get { return per_3; }
            set { per_3 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Per_3")); }
        }
        public int Per_4
        {
            get { return per_4; }
            set { per_4 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Per_4")); }
        }
        public int Per_5
        {
            get { return per_5; }
            set { per_5 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Per_5")); }
        }
        public int Per_6
        {
            get { return per_6; }
            set { per_6 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Per_6")); }
        }
        public int Per_7
        {
            get { return per_7; }
            set { per_7 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Per_7")); }
        }
        public string Name
        {
            get { return name; }
            set { name = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Name")); }
        }
        string theme = String.Empty;
        public string Theme
        {
            get { return theme; }
            set { theme = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Theme")); }
        }
        public string Name_zt  
        {
            get { return name_zt; }
            set { name_zt = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Name_zt")); }
        }
        public string Pct_1
        {
            get { return pct_1; }
            set { pct_1 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Pct_1")); }
        }
        public string Pct_2
        {
            get { return pct_2; }
            set { pct_2 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Pct_2")); }
        }
        public string Pct_3
        {
            get { return pct_3; }
            set { pct_3 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Pct_3")); }
        }
        public string Pct_4
        {
            get { return pct_4; }
            set { pct_4 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Pct_4")); }
        }
        public string Pct_5
        {
            get { return pct_5; }
            set { pct_5 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Pct_5")); }
        }
    }
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            // Builds the controls declared in the XAML, including txt1, so they must not be used
            // before this call.
            this.InitializeComponent();           
        }
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            this.txt1.Text = "ssss";
        }


    }
    /// <summary>
    /// Three integer totals starting at 0; as in biaojue_, each setter notifies bound controls by
    /// property name.
    /// </summary>
    public class human_sum : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public int Per_sum
        {
            get { return per_sum; }
            set { per_sum = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Per_sum")); }
        }
        public int Per_sum_in
        {
            get { return per_sum_in; }
            set { per_sum_in = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Per_sum_in")); }
        }
        public int Per_in
        {
            get { return per_in; }
            set { per_in = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Per_in")); }
        }
        int per_sum;
        int per_sum_in;
        int per_in;
    }

    internal class BiaojueDocumentRenderer : IDocumentRenderer
    {

        /// <summary>
        /// data must be an IList&lt;biaojue_&gt;; any other value makes the as cast give null and
        /// the foreach throw. Rows are appended without clearing, so rendering twice into the same
        /// document repeats them.
        /// </summary>
        public void Render(FlowDocument doc, object data)
        {
            IList<WpfApplication13.biaojue_> _bindmems = data as IList<WpfApplication13.biaojue_>;
            // The document must contain a TableRowGroup named rowsDetails, or rowGroup is null and
            // adding the first row throws; an empty list adds nothing and never touches it.
            TableRowGroup rowGroup = doc.FindName("rowsDetails") as TableRowGroup;
            // Looked up in the document's own resources; if the key is missing, the cells are
            // added with no style.
            Style _cellstyle = doc.Resources["BorderedCell"] as Style;
            TableRow row;
            TableCell cell;
            foreach (biaojue_ biao in _bindmems)
            {
                row = new TableRow();
                // Columns run Name, Per_3, Per_2, Per_1, Per_5 in that order, so any header in the
                // document must use this order; Per_4, Per_6 and Per_7 are not printed.
                cell = new TableCell(new Paragraph(new Run(biao.Name)));
                cell.Style = _cellstyle;
                row.Cells.Add(cell);
                cell = new TableCell(new Paragraph(new Run(biao.Per_3.ToString())));
                cell.Style = _cellstyle;
                row.Cells.Add(cell);
                cell = new TableCell(new Paragraph(new Run(biao.Per_2.ToString())));
                cell.Style = _cellstyle;
                row.Cells.Add(cell);
                cell = new TableCell(new Paragraph(new Run(biao.Per_1.ToString())));
                cell.Style = _cellstyle;
                row.Cells.Add(cell);
                cell = new TableCell(new Paragraph(new Run(biao.Per_5.ToString())));
                cell.Style = _cellstyle;
                row.Cells.Add(cell);
                rowGroup.Rows.Add(row);
            }
        }
    }
}
