/*
 * Runs a second display window that shows meeting statistics kept in static objects shared with
 * other windows. The constructor builds the XAML elements, then binds each label, the tab selector
 * and two data grids to counts, names and themes held in MainWindow_EN, Window3 and this class's
 * three static fields. Those fields are static and set up before any constructor runs, so every
 * instance of the window reads and writes the same data. The remaining handlers give the window
 * its own drag, minimize, maximize and hide buttons.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Shapes;
using System.Windows.Input;
using WpfApplication13.BindMode;

namespace WpfApplication13
{
    public partial class Window2_EN : System.Windows.Window
    {
        public Window2_EN()
        {
            // Must come first: the named elements used in every binding below are only created
            // here, so binding earlier would hand null targets to BD_.
            InitializeComponent();
            // Each BD_ call gets a fresh Binding, the source object, the property path, the target
            // element and the target property, with an optional converter as the sixth argument.
            Binding_Class.BD_(new Binding(), MainWindow_EN.M_S, "Per_sum", textBlock17, TextBlock.TextProperty, new Converter_M_S());
            Binding_Class.BD_(new Binding(), MainWindow_EN.M_S, "Per_in", textBlock16, TextBlock.TextProperty, new Converter_M_S());
            // rectangle fill uses vsh.VBrush
            Binding_Class.BD_(new Binding(), vsh, "VBrush", renmeren_text, Shape.FillProperty);
            // renmeren votes
            Binding_Class.BD_(new Binding(), BdF, "BiaoJue1", renmeren_biaojue_yingdaorenshu, TextBlock.TextProperty);
            // The seven BdF counters all start at "0" (see the field initializer), so these labels
            // show zero until another window changes them.
            Binding_Class.BD_(new Binding(), BdF, "BiaoJue2", renmeren_biaojue_shidaorenshu, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), BdF, "BiaoJue3", renmeren_biaojue_zancheng, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), BdF, "BiaoJue4", renmeren_biaojue_fandui, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), BdF, "BiaoJue5", renmeren_biaojue_qiquan, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), BdF, "BiaoJue6", renmeren_biaojue_yian, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), BdF, "BiaoJue7", renmeren_biaojue_weian, TextBlock.TextProperty);
            // member counting
            Binding_Class.BD_(new Binding(), Window3.per_sum_, "Per_sum", win2_yingdao, TextBlock.TextProperty);
            // The expected, present and absent labels all read from the one Window3.per_sum_
            // object, each through its own property.
            Binding_Class.BD_(new Binding(), Window3.per_sum_, "Per_in", win2_shidao, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), Window3.per_sum_, "Per_sum_in", win2_weidao, TextBlock.TextProperty);
            // vote counting
            Binding_Class.BD_(new Binding(), MainWindow_EN.per_biaojue_sum_, "Per_sum",  W2_tb_A2, TextBlock.TextProperty);
            // Each of the four tallies pairs Per_in with the *1 label and Per_sum with the *2
            // label, one pair per tally object.
            Binding_Class.BD_(new Binding(), MainWindow_EN.per_biaojue_sum_, "Per_in", W2_tb_A1, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), MainWindow_EN.per_xuanju_sum_, "Per_sum", W2_tb_B2, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), MainWindow_EN.per_xuanju_sum_, "Per_in", W2_tb_B1, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), MainWindow_EN.per_pingyi_sum_, "Per_sum", W2_tb_C2, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), MainWindow_EN.per_pingyi_sum_, "Per_in", W2_tb_C1, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), MainWindow_EN.per_pingfen_sum_, "Per_sum", W2_tb_D2, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), MainWindow_EN.per_pingfen_sum_, "Per_in", W2_tb_D1, TextBlock.TextProperty);
            // theme
            Binding_Class.BD_(new Binding(), DongTai_TongJi, "Theme", txt_Theme1, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), DongTai_TongJi, "Theme", txt_Theme2, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), DongTai_TongJi, "Theme", txt_Theme3, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), DongTai_TongJi, "Theme", txt_xj, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), DongTai_TongJi, "Theme", txt_pf, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), DongTai_TongJi, "Theme", txt_py, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), DongTai_TongJi, "Theme", textBlock18, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), DongTai_TongJi, "Theme", textBlock19, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), DongTai_TongJi, "Theme", textBlock20, TextBlock.TextProperty);
            // element counting
            Binding_Class.BD_(new Binding(), DongTai_TongJi, "Id_num1", txt_hxr, TextBlock.TextProperty);
            // The four Id_num labels start as "00" from DongTai_TongJi's initializer.
            Binding_Class.BD_(new Binding(), DongTai_TongJi, "Id_num2", txt_num, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), DongTai_TongJi, "Id_num3", txt_zfen, TextBlock.TextProperty);
            Binding_Class.BD_(new Binding(), DongTai_TongJi, "Id_num4", txt_pjun, TextBlock.TextProperty);
            // screen decision
            Binding myBinding = new Binding();
            // SI_win2.Id1 picks the visible tab, so other code can switch this window's screen by
            // setting that property.
            myBinding.Source = MainWindow_EN.SI_win2;
            myBinding.Path = new System.Windows.PropertyPath("Id1");
            myBinding.Mode = BindingMode.TwoWay;
            // With TwoWay and PropertyChanged, a tab change made in this window is written back to
            // Id1 at once, not on lost focus.
            myBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            System.Windows.Data.BindingOperations.SetBinding(Win2_Tab, Selector.SelectedIndexProperty, myBinding);
            // member name choose
            Binding myBinding2 = new Binding();
            myBinding2.Source = DongTai_TongJi;
            myBinding2.Path = new System.Windows.PropertyPath("Name");
            myBinding2.Mode = BindingMode.TwoWay;
            myBinding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            // Shows the Name property of the shared DongTai_TongJi object.
            System.Windows.Data.BindingOperations.SetBinding(W_2_1, TextBlock.TextProperty, myBinding2);
            // member qz name choose
            Binding myBinding3 = new Binding();
            myBinding3.Source = DongTai_TongJi;
            myBinding3.Path = new System.Windows.PropertyPath("Name_qz");
            myBinding3.Mode = BindingMode.TwoWay;
            myBinding3.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            // Shows the shared Name_qz property.
            System.Windows.Data.BindingOperations.SetBinding(W_2_2, TextBlock.TextProperty, myBinding3);
            // theme choose
            Binding myBinding4 = new Binding();
            myBinding4.Source = DongTai_TongJi;
            myBinding4.Path = new System.Windows.PropertyPath("Theme");
            myBinding4.Mode = BindingMode.TwoWay;
            myBinding4.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            // This binding replaces the one set on txt_Theme1 earlier and adds TwoWay mode.
            System.Windows.Data.BindingOperations.SetBinding(txt_Theme1, TextBlock.TextProperty, myBinding4);
            // ItemsSource
            dataGrid2.ItemsSource = MainWindow_EN.pingfen_list;
            // These assignments hand over the lists themselves rather than a binding, so both
            // grids display the same collection objects that MainWindow_EN holds.
            dataGrid1.ItemsSource = MainWindow_EN.xuanju_list;
        }
        #region window2 frame
        ////////////////////////////// window //////////////////////////////////
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Called from the left-button-down handler, so the button is pressed when DragMove
            // starts, as the method requires.
            this.DragMove();
        }
        private void Win2_Bt_Min_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Minimized;
        }
        private void Win2_Bt_Close_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            // Hides rather than closes, which keeps this instance alive so it can be shown again.
            // A closed WPF window cannot be reopened.
            this.Hide();
            // Resets the main window's toggle caption so it offers to open the second screen again.
            Window3.M_EN.button6.Content = "Open the vice screen";
        }
        private void Win2_Bt_Max_Click(object sender, RoutedEventArgs e)
        {
            // Toggles between Normal and Maximized. A Minimized state matches neither case and is
            // left unchanged.
            switch (this.WindowState)
            {
                case WindowState.Maximized:
                    WindowState = System.Windows.WindowState.Normal;
                    break;
                case WindowState.Normal:
                    WindowState = WindowState.Maximized;
                    break;
            }
        }
        #endregion
        /// <summary>
        /// Static, so one brush object drives the rectangle fill for all instances and can be
        /// reached without a window reference.
        /// </summary>
        public static V_brush vsh = new V_brush();
        /// <summary>
        /// Holds the seven vote counts as strings bound to the renmeren labels, each starting at
        /// "0".
        /// </summary>
        public static BindingRenmeRen BdF = new BindingRenmeRen() { BiaoJue1 = "0", BiaoJue2 = "0", BiaoJue3 = "0", BiaoJue4 = "0", BiaoJue5 = "0", BiaoJue6 = "0", BiaoJue7 = "0" };
        /// <summary>
        /// Shared source for names, the theme and the four Id_num counters. The strings start empty
        /// and the counters at "00".
        /// </summary>
        public static BiaoJue DongTai_TongJi = new BiaoJue() { Name = "", Name_qz = "", Theme = "", Id_num1 = "00", Id_num2 = "00", Id_num3 = "00", Id_num4 = "00" };
    }
}
