/*
 * Shows figures kept in shared objects by connecting many text blocks, a rectangle fill, the tab
 * selection and two data grids to static fields of this window, MainWindow and Window3. The three
 * public static objects declared here are shared by every Window2 instance and can be reached from
 * other classes, so code elsewhere can change their properties. All wiring happens once in the
 * constructor, after InitializeComponent has created the named elements. The remaining handlers
 * drag, minimize and maximize the window, and the close button only hides it and relabels a button
 * on Window3.Mwin.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Controls.Primitives;
using WpfApplication13.BindMode;



namespace WpfApplication13
{
    /// <summary>
    /// Interaction logic for Window2.xaml
    /// </summary>
    public partial class Window2 : Window
    {
        /// <summary>
        /// Static, so every Window2 instance is wired to this one object; assigning a new object to
        /// the field later does not affect windows already built, because they received the earlier
        /// reference.
        /// </summary>
        public static V_brush vsh = new V_brush();
        /// <summary>
        /// Seven string tallies, each starting at "0", which their text blocks show before any
        /// update; they are passed to TextBlock.Text with no converter.
        /// </summary>
        public static BindingRenmeRen BdF = new BindingRenmeRen() {
                                            BiaoJue1 = "0", BiaoJue2 = "0", 
                                            BiaoJue3 = "0", BiaoJue4 = "0",
                                            BiaoJue5 = "0", BiaoJue6 = "0",
                                            BiaoJue7 = "0",
        };
        /// <summary>
        /// Shared source for the name, theme and four Id_num figures; the Id_num fields start as
        /// "00" and stay that way until other code assigns new values.
        /// </summary>
        public static BiaoJue DongTai_TongJi = new BiaoJue() {
                                            Name = "" ,Name_qz = "",
                                            Theme = "", 
                                            Id_num1 = "00",
                                            Id_num2 = "00",
                                            Id_num3 = "00",
                                            Id_num4 = "00",
        };


        public Window2()
        {
            // Must run first: it creates the named elements from XAML, and each binding below
            // targets one of those fields, which are null until then.
            InitializeComponent();

            // Each pair below creates an empty Binding and passes it to Binding_Class.BD_ with a
            // source object, a source property name, the target element and its dependency
            // property. These first two calls are the only ones here that also pass a converter, a
            // new Converter_M_S.
            System.Windows.Data.Binding BD_textBlock17 = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_textBlock17, MainWindow.M_S, "Per_sum", textBlock17, TextBlock.TextProperty, new WpfApplication13.BindMode.Converter_M_S());

            System.Windows.Data.Binding BD_textBlock16 = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_textBlock16, MainWindow.M_S, "Per_in", textBlock16, TextBlock.TextProperty, new WpfApplication13.BindMode.Converter_M_S());

            System.Windows.Data.Binding BD_renmeren_text = new System.Windows.Data.Binding();
            // VBrush feeds a Fill property, so its value must be usable as a Brush for the
            // rectangle to paint.
            Binding_Class.BD_(BD_renmeren_text, vsh, "VBrush", renmeren_text, Rectangle.FillProperty);

            System.Windows.Data.Binding BD_renmeren_biaojue_yingdaorenshu = new System.Windows.Data.Binding();
            // BiaoJue1 to BiaoJue7 of BdF map one to one, in the order of these calls, onto seven
            // text blocks.
            Binding_Class.BD_(BD_renmeren_biaojue_yingdaorenshu, BdF, "BiaoJue1", renmeren_biaojue_yingdaorenshu, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_renmeren_biaojue_shidaorenshu = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_renmeren_biaojue_shidaorenshu, BdF, "BiaoJue2", renmeren_biaojue_shidaorenshu, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_renmeren_biaojue_zancheng = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_renmeren_biaojue_zancheng, BdF, "BiaoJue3", renmeren_biaojue_zancheng, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_renmeren_biaojue_fandui = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_renmeren_biaojue_fandui, BdF, "BiaoJue4", renmeren_biaojue_fandui, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_renmeren_biaojue_qiquan = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_renmeren_biaojue_qiquan, BdF, "BiaoJue5", renmeren_biaojue_qiquan, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_renmeren_biaojue_yian = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_renmeren_biaojue_yian, BdF, "BiaoJue6", renmeren_biaojue_yian, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_renmeren_biaojue_weian = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_renmeren_biaojue_weian, BdF, "BiaoJue7", renmeren_biaojue_weian, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_win2_yingdao = new System.Windows.Data.Binding();
            // The three attendance figures on tab 1 come from Window3.per_sum_, not from
            // MainWindow.M_S.
            Binding_Class.BD_(BD_win2_yingdao, Window3.per_sum_, "Per_sum", win2_yingdao, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_win2_shidao = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_win2_shidao, Window3.per_sum_, "Per_in", win2_shidao, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_win2_weidao = new System.Windows.Data.Binding();
            // Per_sum_in is the third figure from the same object and goes to win2_weidao.
            Binding_Class.BD_(BD_win2_weidao, Window3.per_sum_, "Per_sum_in", win2_weidao, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_W2_tb_A2 = new System.Windows.Data.Binding();
            // Four MainWindow tally objects feed rows A to D. In each row Per_sum goes to the
            // block ending in 2 and Per_in to the block ending in 1, so swapping a path here swaps
            // the two figures on screen.
            Binding_Class.BD_(BD_W2_tb_A2, MainWindow.per_biaojue_sum_, "Per_sum", W2_tb_A2, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_W2_tb_A1 = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_W2_tb_A1, MainWindow.per_biaojue_sum_, "Per_in", W2_tb_A1, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_W2_tb_B2 = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_W2_tb_B2, MainWindow.per_xuanju_sum_, "Per_sum", W2_tb_B2, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_W2_tb_B1 = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_W2_tb_B1, MainWindow.per_xuanju_sum_, "Per_in", W2_tb_B1, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_W2_tb_C2 = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_W2_tb_C2, MainWindow.per_pingyi_sum_, "Per_sum", W2_tb_C2, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_W2_tb_C1 = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_W2_tb_C1, MainWindow.per_pingyi_sum_, "Per_in", W2_tb_C1, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_W2_tb_D2 = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_W2_tb_D2, MainWindow.per_pingfen_sum_, "Per_sum", W2_tb_D2, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_W2_tb_D1 = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_W2_tb_D1, MainWindow.per_pingfen_sum_, "Per_in", W2_tb_D1, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_txt_Theme1 = new System.Windows.Data.Binding();
            // Theme is passed with nine text blocks, down to textBlock20, so all of them take
            // their text from the single DongTai_TongJi.Theme value.
            Binding_Class.BD_(BD_txt_Theme1, DongTai_TongJi, "Theme", txt_Theme1, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_txt_Theme2 = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_txt_Theme2, DongTai_TongJi, "Theme", txt_Theme2, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_txt_Theme3 = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_txt_Theme3, DongTai_TongJi, "Theme", txt_Theme3, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_txt_Theme_xj = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_txt_Theme_xj, DongTai_TongJi, "Theme", txt_xj, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_txt_Theme_pf = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_txt_Theme_pf, DongTai_TongJi, "Theme", txt_pf, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_txt_Theme_py = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_txt_Theme_py, DongTai_TongJi, "Theme", txt_py, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_textBlock18 = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_textBlock18, DongTai_TongJi, "Theme", textBlock18, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_textBlock19= new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_textBlock19, DongTai_TongJi, "Theme", textBlock19, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_textBlock20 = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_textBlock20, DongTai_TongJi, "Theme", textBlock20, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_txt_Id_num1 = new System.Windows.Data.Binding();
            // Target names do not follow the source numbering: Id_num1 goes to txt_hxr, Id_num2 to
            // txt_num, Id_num3 to txt_zfen and Id_num4 to txt_pjun.
            Binding_Class.BD_(BD_txt_Id_num1, DongTai_TongJi, "Id_num1", txt_hxr, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_txt_Id_num2 = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_txt_Id_num2, DongTai_TongJi, "Id_num2", txt_num, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_txt_Id_num3 = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_txt_Id_num3, DongTai_TongJi, "Id_num3", txt_zfen, TextBlock.TextProperty);

            System.Windows.Data.Binding BD_txt_Id_num4 = new System.Windows.Data.Binding();
            Binding_Class.BD_(BD_txt_Id_num4, DongTai_TongJi, "Id_num4", txt_pjun, TextBlock.TextProperty);

            // Built inline rather than through Binding_Class.BD_. With TwoWay and PropertyChanged,
            // a tab the user selects is written into SI_win2.Id1 at once. A new Id1 value selects
            // the matching tab only if SI_win2 raises change notification.
            System.Windows.Data.Binding BD_Win2_Tab = new System.Windows.Data.Binding();
            BD_Win2_Tab.Source = MainWindow.SI_win2;
            BD_Win2_Tab.Path = new System.Windows.PropertyPath("Id1");
            BD_Win2_Tab.Mode = System.Windows.Data.BindingMode.TwoWay;
            BD_Win2_Tab.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
            BindingOperations.SetBinding(Win2_Tab, Selector.SelectedIndexProperty, BD_Win2_Tab);

            // A TextBlock offers no typing, so with TwoWay only a value set on W_2_1.Text from
            // code is written back to DongTai_TongJi.Name, immediately because of PropertyChanged.
            System.Windows.Data.Binding BD_W_2_1 = new System.Windows.Data.Binding();
            BD_W_2_1.Source = DongTai_TongJi;
            BD_W_2_1.Path = new System.Windows.PropertyPath("Name");
            BD_W_2_1.Mode = System.Windows.Data.BindingMode.TwoWay;
            BD_W_2_1.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
            BindingOperations.SetBinding(W_2_1, TextBlock.TextProperty, BD_W_2_1);

            // Same arrangement, linking Name_qz to W_2_2.
            System.Windows.Data.Binding BD_W_2_2 = new System.Windows.Data.Binding();
            BD_W_2_2.Source = DongTai_TongJi;
            BD_W_2_2.Path = new System.Windows.PropertyPath("Name_qz");
            BD_W_2_2.Mode = System.Windows.Data.BindingMode.TwoWay;
            BD_W_2_2.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
            BindingOperations.SetBinding(W_2_2, TextBlock.TextProperty, BD_W_2_2);

            // txt_Theme1 was also passed to Binding_Class.BD_ above. If that call set a binding on
            // its Text, this SetBinding replaces it, since setting a binding on a property
            // replaces the existing one.
            System.Windows.Data.Binding BD_txt_Theme1_2 = new System.Windows.Data.Binding();
            BD_txt_Theme1_2.Source = DongTai_TongJi;
            BD_txt_Theme1_2.Path = new System.Windows.PropertyPath("Theme");
            BD_txt_Theme1_2.Mode = System.Windows.Data.BindingMode.TwoWay;
            BD_txt_Theme1_2.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
            BindingOperations.SetBinding(txt_Theme1, TextBlock.TextProperty, BD_txt_Theme1_2);

            // The grids show these MainWindow collections themselves, not copies, so added or
            // removed rows appear here when the collection reports its changes.
            dataGrid2.ItemsSource = MainWindow.pingfen_list;
            dataGrid1.ItemsSource = MainWindow.xuanju_list;
        }

        /// <summary>
        /// DragMove may only be called while the left mouse button is down, which holds inside this
        /// handler; it returns when the button is released.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void Win2_Bt_Min_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void Win2_Bt_Close_Click(object sender, RoutedEventArgs e)
        {
            // Hide keeps this window object and its bindings alive so it can be shown again, which
            // a closed WPF window cannot be. The caption of button6 on Window3.Mwin is then set
            // back to its open-secondary-screen text.
            this.Hide();
            Window3.Mwin.button6.Content = "打开副屏";
        }

        private void Win2_Bt_Max_Click(object sender, RoutedEventArgs e)
        {
            // Switches only between Maximized and Normal; when the window is minimized neither
            // case matches and the click changes nothing.
            switch (this.WindowState)
            {
                case WindowState.Maximized:
                    this.WindowState = WindowState.Normal;
                    break;
                case WindowState.Normal:
                    this.WindowState = WindowState.Maximized;
                    break;
            }
        }


    }
}
