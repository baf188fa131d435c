/*
 * Handles the MainWindow_EN controls that feed Win2. The CB_s1 combo box copies its index into
 * M_S.Per_in and its text into textBlock8. The first_ handlers keep the four first_ controls
 * checked together, the last_ handlers do the same for the four last_ controls, and first_1 and
 * last_1 report the chosen rule on both windows. M_T_5_B_FS_Click copies the current tab's figures
 * and theme into Window2_EN statics and Win2 controls and sets SI_win2.Id1, which the
 * guanbi_renmeren handlers reset to 0. IsShow switches groups of Win2 rows between shown and
 * collapsed, and Disable_Radio and Enable_Radio lock or unlock all eight first_ and last_ controls
 * at once.
 */
using System;
using System.IO.Ports;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Interop;


namespace WpfApplication13
{
    public partial class MainWindow_EN : System.Windows.Window, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        // 下拉菜单切换
        private void CB_s1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // h人数设置index
            M_S.Per_in = CB_s1.SelectedIndex;
            // Convert.ToString of a null SelectedItem returns an empty string, so textBlock8 is
            // cleared rather than throwing when the selection is removed; in that case
            // SelectedIndex is -1, and -1 is what Per_in receives.
            this.textBlock8.Text = Convert.ToString(this.CB_s1.SelectedItem);


        }

        //  微缩窗的按键显示
        private void first_1_Checked(object sender, RoutedEventArgs e)
        {
            // Setting IsChecked on the other three raises their own Checked handlers in turn. The
            // chain ends because WPF raises Checked only when the value actually changes, so a
            // control that is already checked raises nothing.
            try
            {
                this.first_2.IsChecked = true;
                this.first_3.IsChecked = true;
                this.first_4.IsChecked = true;
                // Only first_1 writes the status text, here and in Win2's textBlock14. Checking
                // first_2, first_3 or first_4 directly still reaches this text, because their
                // handlers set first_1, provided first_1 was not already checked.
                tB_anjian_xuanze.Text = "The fisrt pressed is valid";
                this.Win2.textBlock14.Text = "The fisrt pressed is valid";


            }
            catch (Exception)
            {

            }
        }

        private void first_2_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Turning first_1 on here is what runs first_1_Checked and so updates the status
                // text for this control.
                first_1.IsChecked = true;
                first_3.IsChecked = true;
                first_4.IsChecked = true;
            }
            catch (Exception)
            {

            }
        }
        private void first_3_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.first_1.IsChecked = true;
                this.first_2.IsChecked = true;
                this.first_4.IsChecked = true;
            }
            catch (Exception)
            {

            }
        }

        private void first_4_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.first_1.IsChecked = true;
                this.first_2.IsChecked = true;
                this.first_3.IsChecked = true;
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// The last_ handlers mirror the first_ ones: each checks the other three, and only
        /// last_1_Checked writes the status text.
        /// </summary>
        private void last_4_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.last_1.IsChecked = true;
                this.last_2.IsChecked = true;
                this.last_3.IsChecked = true;
            }
            catch (Exception)
            {

            }
        }

        private void last_3_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.last_1.IsChecked = true;
                this.last_2.IsChecked = true;
                this.last_4.IsChecked = true;
            }
            catch (Exception)
            {

            }
        }
        private void last_2_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.last_1.IsChecked = true;
                this.last_3.IsChecked = true;
                this.last_4.IsChecked = true;
            }
            catch (Exception)
            {

            }
        }

        private void last_1_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.last_2.IsChecked = true;
                this.last_3.IsChecked = true;
                this.last_4.IsChecked = true;
            }
            catch (Exception)
            {

            }
            // These two writes sit outside the try, unlike the matching lines in first_1_Checked,
            // so an exception from them is not caught here.
            tB_anjian_xuanze.Text = "The last pressed is valid";
            this.Win2.textBlock14.Text = "The last pressed is valid";
        }

        /// <summary>
        ///动态显示模块
        /// </summary> 

        private void M_T_5_B_FS_Click(object sender, RoutedEventArgs e)
        {
            // Only Hidden is tested, so a Win2 that is Collapsed stays as it is. The window is
            // shown before the switch, which means a tab index outside 4 to 7 still makes it
            // visible but sends no data.
            if (Win2.Visibility == System.Windows.Visibility.Hidden)
            {
                Win2.Visibility = System.Windows.Visibility.Visible;
            }
            switch (this.Tab_C_1.SelectedIndex)
            {
                case 4://表决

                    // Id1 tells the second screen which tally to show. 0 turns the tally display
                    // off, as the guanbi_renmeren handlers do.
                    SI_win2.Id1 = 4;

                    // The seven BiaoJue fields receive the boxes' raw text with no parsing, so an
                    // empty or non-numeric box is passed on exactly as typed.
                    Window2_EN.BdF.BiaoJue1 = Tb_ying_dao_renshu.Text;
                    Window2_EN.BdF.BiaoJue2 = Tb_shi_dao_renshu.Text;

                    Window2_EN.BdF.BiaoJue3 = tb_zan_cheng.Text;
                    Window2_EN.BdF.BiaoJue4 = tb_fan_dui.Text;
                    Window2_EN.BdF.BiaoJue5 = tb_qi_quan.Text;
                    Window2_EN.BdF.BiaoJue6 = tb_yi_an.Text;
                    Window2_EN.BdF.BiaoJue7 = tb_wei_an.Text;

                    // Because of Trim, a theme of only spaces counts as blank: "   " has length 0
                    // after trimming, so the default "The Vote" is used. The same rule applies to
                    // the theme in the other three cases.
                    if (this.txt_bj.Text.Trim().Length == 0)
                    {
                        Window2_EN.DongTai_TongJi.Theme = "The Vote";
                    }
                    else
                    {
                        Window2_EN.DongTai_TongJi.Theme = txt_bj.Text;
                    }

                    break;
                case 5:

                    SI_win2.Id1 = 5;

                    if (this.txt_xj.Text.Trim().Length == 0)
                    {
                        Window2_EN.DongTai_TongJi.Theme = "The Election";
                    }
                    else
                    {
                        Window2_EN.DongTai_TongJi.Theme = txt_xj.Text;
                    }
                    Window2_EN.DongTai_TongJi.Id_num1 = txt_idnum1.Text;
                    Window2_EN.DongTai_TongJi.Id_num2 = txt_idnum2.Text;

                    // dataGrid1 is given the xuanju_list object itself, not a copy, so it shows
                    // whatever that collection holds.
                    Win2.dataGrid1.ItemsSource = xuanju_list;
                    break;
                case 6:
                    SI_win2.Id1 = 6;
                    // Unlike the case 4 figures, these counts go straight into Win2's str20 to
                    // str24 controls rather than through BdF.
                    Win2.str20.Text = Tb_manyi.Text;
                    Win2.str21.Text = Tb_jibenmanyi.Text;
                    Win2.str22.Text = Tb_bumanyi.Text;
                    Win2.str23.Text = TB_pingyi_yian.Text;
                    Win2.str24.Text = Tb_pingyi_weian.Text;


                    if (txt_py.Text.Trim().Length == 0)
                    {
                        Window2_EN.DongTai_TongJi.Theme = "The Comment";
                    }
                    else
                    {
                        Window2_EN.DongTai_TongJi.Theme = txt_py.Text;
                    }
                    // Fixed cells [2,5] and [2,6] of strList are read every time, whatever the
                    // values copied above.
                    Win2.str25.Text = strList[2, 5];
                    Win2.str26.Text = strList[2, 6];
                    break;

                case 7:
                    SI_win2.Id1 = 7;

                    if (txt_pf.Text.Trim().Length == 0)
                    {
                        Window2_EN.DongTai_TongJi.Theme = "The Score";
                    }
                    else
                    {
                        Window2_EN.DongTai_TongJi.Theme = txt_pf.Text;
                    }
                    // Id_num3 and Id_num4 take the txt_zfen and txt_pjun text unchanged, the same
                    // way Id_num1 and Id_num2 do in case 5.
                    Window2_EN.DongTai_TongJi.Id_num3 = txt_zfen.Text;
                    Window2_EN.DongTai_TongJi.Id_num4 = txt_pjun.Text;
                    Win2.dataGrid2.ItemsSource = pingfen_list;
                    break;

            }
        }

        //关闭动态统计


        private void guanbi_renmeren_4_Click(object sender, RoutedEventArgs e)
        {
            // Any of the four close buttons clears Id1, whichever tab or tally is showing. No
            // value in BdF or DongTai_TongJi is reset.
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
        ///显示哪一行

        private void IsShow(int mk, int wk)
        {
            // mk picks one of four row groups, 1 to 4, and wk picks the state: 0 shows the group
            // and writes the first or last label, and 1 collapses it and writes a counting
            // message. Any other mk or wk changes nothing. For example, IsShow(2, 1) sets
            // textBlock12 to "Data is being counted" and collapses textBlock100, 170, 14, 16, 17,
            // 10 and 9.
            switch (mk)
            {
                case 1://表决
                    switch (wk)
                    {
                        case 0:
                            // textBlock170, textBlock14, textBlock16 and textBlock17 are switched
                            // by every mk, so showing or collapsing one group changes them for all
                            // groups.
                            Win2.textBlock150.Visibility = Visibility.Visible;
                            Win2.textBlock170.Visibility = Visibility.Visible;
                            // textBlock14 is also where first_1_Checked and last_1_Checked write
                            // their status, so that text is shown and hidden along with this
                            // group.
                            Win2.textBlock14.Visibility = Visibility.Visible;
                            Win2.textBlock15.Visibility = Visibility.Visible;
                            Win2.textBlock16.Visibility = Visibility.Visible;
                            Win2.textBlock17.Visibility = Visibility.Visible;
                            Win2.textBlock11.Visibility = Visibility.Visible;

                            // Only first_1 is read to choose the label. The first_ handlers check
                            // all four first_ controls together, so first_1 stands for the whole
                            // group.
                            if (this.first_1.IsChecked == true)
                            {
                                Win2.textBlock13.Text = "The fisrt pressed is valid";
                            }
                            else
                            {
                                Win2.textBlock13.Text = "The last pressed is valid";
                            }

                            break;
                        case 1:
                            Win2.textBlock13.Text = "Data is being counted";

                            // Collapsed, unlike Hidden, also frees these rows' layout space on
                            // Win2 while the counting message is shown.
                            Win2.textBlock150.Visibility = Visibility.Collapsed;
                            Win2.textBlock170.Visibility = Visibility.Collapsed;
                            Win2.textBlock14.Visibility = Visibility.Collapsed;
                            Win2.textBlock15.Visibility = Visibility.Collapsed;
                            Win2.textBlock16.Visibility = Visibility.Collapsed;
                            Win2.textBlock17.Visibility = Visibility.Collapsed;
                            Win2.textBlock11.Visibility = Visibility.Collapsed;
                            break;
                    }
                    break;
                case 2:
                    switch (wk)
                    {
                        case 0:
                            Win2.textBlock100.Visibility = Visibility.Visible;
                            Win2.textBlock170.Visibility = Visibility.Visible;
                            Win2.textBlock14.Visibility = Visibility.Visible;
                            Win2.textBlock16.Visibility = Visibility.Visible;
                            Win2.textBlock17.Visibility = Visibility.Visible;
                            Win2.textBlock10.Visibility = Visibility.Visible;
                            Win2.textBlock9.Visibility = Visibility.Visible;

                            if (this.first_1.IsChecked == true)
                            {
                                Win2.textBlock12.Text = "The fisrt pressed is valid";
                            }
                            else
                            {
                                Win2.textBlock12.Text = "The last pressed is valid";
                            }

                            break;
                        case 1:
                            Win2.textBlock12.Text = "Data is being counted";

                            Win2.textBlock100.Visibility = Visibility.Collapsed;
                            Win2.textBlock170.Visibility = Visibility.Collapsed;
                            Win2.textBlock14.Visibility = Visibility.Collapsed;
                            Win2.textBlock16.Visibility = Visibility.Collapsed;
                            Win2.textBlock17.Visibility = Visibility.Collapsed;
                            Win2.textBlock10.Visibility = Visibility.Collapsed;
                            Win2.textBlock9.Visibility = Visibility.Collapsed;
                            break;
                    }
                    break;
                case 3:
                    switch (wk)
                    {
                        case 0:
                            Win2.textBlock80.Visibility = Visibility.Visible;
                            Win2.textBlock170.Visibility = Visibility.Visible;
                            Win2.textBlock14.Visibility = Visibility.Visible;
                            Win2.textBlock16.Visibility = Visibility.Visible;
                            Win2.textBlock17.Visibility = Visibility.Visible;
                            Win2.textBlock8.Visibility = Visibility.Visible;
                            Win2.textBlock7.Visibility = Visibility.Visible;
                            if (this.first_1.IsChecked == true)
                            {
                                Win2.textBlock.Text = "The fisrt pressed is valid";
                            }
                            else
                            {
                                Win2.textBlock.Text = "The last pressed is valid";
                            }
                            break;
                        case 1:
                            Win2.textBlock.Text = "Data is being counted";

                            Win2.textBlock80.Visibility = Visibility.Collapsed;
                            Win2.textBlock170.Visibility = Visibility.Collapsed;
                            Win2.textBlock14.Visibility = Visibility.Collapsed;
                            Win2.textBlock16.Visibility = Visibility.Collapsed;
                            Win2.textBlock17.Visibility = Visibility.Collapsed;
                            Win2.textBlock8.Visibility = Visibility.Collapsed;
                            Win2.textBlock7.Visibility = Visibility.Collapsed;
                            break;
                    }
                    break;

                case 4:

                    switch (wk)
                    {
                        case 0:
                            // Case 4 uses the txtpf controls in place of numbered text blocks but
                            // follows the same show and collapse pattern as the other three
                            // groups.
                            Win2.txtpf2.Visibility = Visibility.Visible;
                            Win2.textBlock170.Visibility = Visibility.Visible;
                            Win2.textBlock14.Visibility = Visibility.Visible;
                            Win2.textBlock16.Visibility = Visibility.Visible;
                            Win2.textBlock17.Visibility = Visibility.Visible;
                            Win2.txtpf1.Visibility = Visibility.Visible;
                            Win2.txtpf0.Visibility = Visibility.Visible;
                            if (this.first_1.IsChecked == true)
                            {
                                Win2.txtpf.Text = "The fisrt pressed is valid";
                            }
                            else
                            {
                                Win2.txtpf.Text = "The last pressed is valid";
                            }
                            break;
                        case 1:
                            Win2.txtpf.Text = "Data is being counted";

                            Win2.txtpf2.Visibility = Visibility.Collapsed;
                            Win2.textBlock170.Visibility = Visibility.Collapsed;
                            Win2.textBlock14.Visibility = Visibility.Collapsed;
                            Win2.textBlock16.Visibility = Visibility.Collapsed;
                            Win2.textBlock17.Visibility = Visibility.Collapsed;
                            Win2.txtpf1.Visibility = Visibility.Collapsed;
                            Win2.txtpf0.Visibility = Visibility.Collapsed;
                            break;
                    }
                    break;
            }

        }

        /// <summary>
        /// All eight first_ and last_ buttons are locked together so the first or last choice
        /// cannot change halfway through a count. Enable_Radio undoes this.
        /// </summary>
        private void Disable_Radio()
        {

            this.first_1.IsEnabled = false;
            this.last_1.IsEnabled = false;
            this.first_2.IsEnabled = false;
            this.last_2.IsEnabled = false;
            this.first_3.IsEnabled = false;
            this.last_3.IsEnabled = false;
            this.first_4.IsEnabled = false;
            this.last_4.IsEnabled = false;



        }



        private void Enable_Radio()
        {

            // Enabling leaves IsChecked untouched, so the first or last choice in force before
            // Disable_Radio is still in force afterwards.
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
