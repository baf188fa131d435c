/*
 * Event handlers for the English main window that turn menu, tab, button, combo-box and slider
 * actions into device commands. Most handlers store values in Window3.M_ fields such as MId and
 * Id_Mode_1 to Id_Mode_8, then call Send_.send_ with a command name; the reset button instead
 * writes raw byte frames straight to Window3.SP_01. ZJXH_FLAG picks the command set: 560 and 460
 * take one path, and 550, 450 and 351 take another. DYFP_flag and SXTZ_flag are shared state: some
 * buttons set one of them, and page and tab switches read them to send 返回主页_A or 返回主页_B before
 * clearing both. In the handlers that set M_ fields, the fields are written before the send_ call
 * that follows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;
using WpfApplication13.BindMode;
using System.Windows.Threading;
using System.Threading;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Windows.Automation.Provider;


namespace WpfApplication13

{
    /// <summary>
    /// MainWindow_EN.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow_EN : Window
    {
        #region
        
        //
        // 窗口切换和界面菜单栏点击切换;
        //
        private void T_A_6_Checked(object sender, RoutedEventArgs e)
        {

            // Only when ZJXH_FLAG is 560 or 460: if an earlier button set DYFP_flag or SXTZ_flag,
            // the matching 返回主页_A or 返回主页_B goes out first, both flags are cleared, then 返回主页 is
            // sent. For any other ZJXH_FLAG nothing is sent, but MId is still changed.
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                if (DYFP_flag == 1) Send_.send_("返回主页_A");
                if (SXTZ_flag == 1) Send_.send_("返回主页_B");
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");
            }
            Window3.M_.MId = 14;
        }

        private void T_A_5_Checked(object sender, RoutedEventArgs e)
        {
            // Same return sequence as T_A_6_Checked; only the MId value differs, 13 here.
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                if (DYFP_flag == 1) Send_.send_("返回主页_A");
                if (SXTZ_flag == 1) Send_.send_("返回主页_B");
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");
            }
            Window3.M_.MId = 13;
        }

        private void T_B_5_Checked(object sender, RoutedEventArgs e)
        {
            // Same sequence, with MId 12.
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                if (DYFP_flag == 1) Send_.send_("返回主页_A");
                if (SXTZ_flag == 1) Send_.send_("返回主页_B");
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");
            }
            Window3.M_.MId = 12;
        }

        private void T_B_1_Checked(object sender, RoutedEventArgs e)
        {
            // Same sequence; the T_B_ handlers set MId 4, 5, 6 and 7.
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                if (DYFP_flag == 1) Send_.send_("返回主页_A");
                if (SXTZ_flag == 1) Send_.send_("返回主页_B");
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");
            }
            Window3.M_.MId = 4;
        }

        private void T_B_2_Checked(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                if (DYFP_flag == 1) Send_.send_("返回主页_A");
                if (SXTZ_flag == 1) Send_.send_("返回主页_B");
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");
            }
            Window3.M_.MId = 5;
        }

        private void T_B_3_Checked(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                if (DYFP_flag == 1) Send_.send_("返回主页_A");
                if (SXTZ_flag == 1) Send_.send_("返回主页_B");
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");
            }
            Window3.M_.MId = 6;
        }

        private void T_B_4_Checked(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                if (DYFP_flag == 1) Send_.send_("返回主页_A");
                if (SXTZ_flag == 1) Send_.send_("返回主页_B");
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");
            }
            Window3.M_.MId = 7;
        }

        private void T_C_1_Checked(object sender, RoutedEventArgs e)
        {
            // Same sequence with MId 8, followed by a grid refresh.
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                if (DYFP_flag == 1) Send_.send_("返回主页_A");
                if (SXTZ_flag == 1) Send_.send_("返回主页_B");
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");
            }
            Window3.M_.MId = 8;
            // Setting ItemsSource to null before assigning biaojue_list again makes the second
            // assignment a real property change, so the grid rebuilds its rows from the list's
            // current contents even if the list raises no change notifications; assigning the same
            // reference alone would change nothing.
            dataGrid_biaojue_jieguo.ItemsSource = null;
            dataGrid_biaojue_jieguo.ItemsSource = biaojue_list;
        }

        private void T_C_2_Checked(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                if (DYFP_flag == 1) Send_.send_("返回主页_A");
                if (SXTZ_flag == 1) Send_.send_("返回主页_B");
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");
            }
            Window3.M_.MId = 9;
            // Same null-then-reassign refresh, here for xuanju_name_list.
            dataGrid6.ItemsSource = null;
            dataGrid6.ItemsSource = xuanju_name_list;
        }

        private void T_C_3_Checked(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                if (DYFP_flag == 1) Send_.send_("返回主页_A");
                if (SXTZ_flag == 1) Send_.send_("返回主页_B");
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");
            }
            Window3.M_.MId = 10;
            // Same refresh for pingyi_list.
            dataGrid_pingyi_jieguo.ItemsSource = null;
            dataGrid_pingyi_jieguo.ItemsSource = pingyi_list;
        }

        private void T_C_4_Checked(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                if (DYFP_flag == 1) Send_.send_("返回主页_A");
                if (SXTZ_flag == 1) Send_.send_("返回主页_B");
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");
            }
            Window3.M_.MId = 11;
            // Same refresh for pingfen_name_list.
            dataGrid_pingfen_jieguo.ItemsSource = null;
            dataGrid_pingfen_jieguo.ItemsSource = pingfen_name_list;

        }
		
		
         private void F_W_1_Checked(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                if (DYFP_flag == 1) Send_.send_("返回主页_A");
                if (SXTZ_flag == 1) Send_.send_("返回主页_B");
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");
            }
            Window3.M_.MId = 17;
            // After the page switch, initHW runs first, then colort goes back to 0, F_W_1 gets
            // white 14-point text and timerss is stopped.
            initHW();
            colort = 0;
            F_W_1.Foreground = new SolidColorBrush(Colors.White);
            F_W_1.FontSize = 14;
            timerss.Stop();
        }

        private void F_W_2_Checked(object sender, RoutedEventArgs e)
        {

            // The return commands go out before the confirmation box, so choosing No still leaves
            // the flags cleared and 返回主页 already sent.
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                if (DYFP_flag == 1) Send_.send_("返回主页_A");
                if (SXTZ_flag == 1) Send_.send_("返回主页_B");
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");
            }

            // On Yes, the home and service-close commands go out and an empty list is saved; Close
            // runs Window_Closed, which saves the delegates and settings, before the process ends.
            MessageBoxResult dr = MessageBox.Show("Do you want to exit the system？", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (dr == MessageBoxResult.Yes)
            {
                Send_.send_("首页");
                Send_.send_("服务关闭");
                _bll.Save(new List<Mode1>());
                Close();
                Environment.Exit(0);
            }
        }

        private void xian_jin_xian_chu_Click(object sender, RoutedEventArgs e)
        {
            // Each mode button stores its own fixed Id_Mode_1 value (32 here; 64, 80, 16, 48, 96
            // and 112 in the others) and sends 模式人数; Id_Mode_2 keeps whatever was last written to
            // it unless the handler sets it.
            Window3.M_.Id_Mode_1 = 32;
            Send_.send_("模式人数");
        }

        private void xian_zhi_fa_yan_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_1 = 64;
            Send_.send_("模式人数");
        }

        private void zi_you_tao_lun_Click(object sender, RoutedEventArgs e)
        {
            // Id_Mode_2 is 255 only for this send; afterwards it is left at 6, so a later 模式人数
            // from another mode button carries 6 unless a Per_ button changes it.
            Window3.M_.Id_Mode_1 = 80;
            Window3.M_.Id_Mode_2 = 255;
            Send_.send_("模式人数");
            Window3.M_.Id_Mode_2 = 6;
        }

        private void zhu_xi_zhuan_yong_Click(object sender, RoutedEventArgs e)
        {
            // This send carries Id_Mode_2 = 0, and afterwards Id_Mode_2 is left at 1.
            Window3.M_.Id_Mode_1 = 16;
            Window3.M_.Id_Mode_2 = 0;
            Send_.send_("模式人数");
            Window3.M_.Id_Mode_2 = 1;
        }

        private void hou_jin_xian_chu_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_1 = 48;
            Send_.send_("模式人数");
        }

        private void ya_dao_lun_ti_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_1 = 96;
            // Id_Mode_2 is set to 1 before the send and stays at 1.
            Window3.M_.Id_Mode_2 = 1;
            Send_.send_("模式人数");
        }

        private void shen_qing_fa_yan_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_1 = 112;
            Send_.send_("模式人数");
        }

        private void Per_1_Click(object sender, RoutedEventArgs e)
        {
            // Id_Mode_2 takes the button's number, 1 to 6 across Per_1 to Per_6. The command
            // depends on ZJXH_FLAG: 模式人数 for 550, 450 or 351, and 发言人数 for 560 or 460. For any
            // other value nothing is sent, but Id_Mode_2 is still changed.
            Window3.M_.Id_Mode_2 = 1;
            if (Window3.M_.ZJXH_FLAG == 550 || Window3.M_.ZJXH_FLAG == 450 || Window3.M_.ZJXH_FLAG == 351)
            {
                Send_.send_("模式人数");
            }
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                Send_.send_("发言人数");
            }
        }

        private void Per_2_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_2 = 2;
            if (Window3.M_.ZJXH_FLAG == 550 || Window3.M_.ZJXH_FLAG == 450 || Window3.M_.ZJXH_FLAG == 351)
            {
                Send_.send_("模式人数");
            }
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                Send_.send_("发言人数");
            }
        }

        private void Per_3_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_2 = 3;
            if (Window3.M_.ZJXH_FLAG == 550 || Window3.M_.ZJXH_FLAG == 450 || Window3.M_.ZJXH_FLAG == 351)
            {
                Send_.send_("模式人数");
            }
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                Send_.send_("发言人数");
            }
        }

        private void Per_4_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_2 = 4;
            if (Window3.M_.ZJXH_FLAG == 550 || Window3.M_.ZJXH_FLAG == 450 || Window3.M_.ZJXH_FLAG == 351)
            {
                Send_.send_("模式人数");
            }
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                Send_.send_("发言人数");
            }
        }

        private void Per_5_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_2 = 5;
            if (Window3.M_.ZJXH_FLAG == 550 || Window3.M_.ZJXH_FLAG == 450 || Window3.M_.ZJXH_FLAG == 351)
            {
                Send_.send_("模式人数");
            }
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                Send_.send_("发言人数");
            }
        }

        private void Per_6_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_2 = 6;
            if (Window3.M_.ZJXH_FLAG == 550 || Window3.M_.ZJXH_FLAG == 450 || Window3.M_.ZJXH_FLAG == 351)
            {
                Send_.send_("模式人数");
            }
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                Send_.send_("发言人数");
            }
        }

        private void radioButton1_Click(object sender, RoutedEventArgs e)
        {
            // Flag_M_Vol is set and Flag_Vol_EN is sent before the XML is touched. If doc_per has
            // no Flag element, more than one, or no Mai_Vol attribute, the command has already
            // gone out when Single or the Value assignment throws. Only the in-memory doc_per is
            // changed here.
            Flag_M_Vol = 0;
            Send_.send_("Flag_Vol_EN");
            XElement elem_ini = doc_per.Descendants("Flag").Select(el => el).Single();
            elem_ini.Attribute("Mai_Vol").Value = "0";
        }

        private void radioButton2_Click(object sender, RoutedEventArgs e)
        {
            // Same as radioButton1_Click, with 1 in place of 0.
            Flag_M_Vol = 1;
            Send_.send_("Flag_Vol_EN");
            XElement elem_ini = doc_per.Descendants("Flag").Select(el => el).Single();
            elem_ini.Attribute("Mai_Vol").Value = "1";
        }

        private void CB_dian_hua_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only stores the index, which is -1 when nothing is selected; nothing is sent here.
            Window3.M_.Id_Mode_5 = CB_dian_hua.SelectedIndex;
        }

        private void Bt_dian_hua_Click(object sender, RoutedEventArgs e)
        {
            // The two commands go out 23 ms apart, and the handler then waits another 23 ms;
            // Thread.Sleep runs on the UI thread, so the window is unresponsive for about 46 ms.
            Send_.send_("zhu_jie_mian");
            Thread.Sleep(23);
            Send_.send_("dian_hua_hui_yi");
            Thread.Sleep(23);
        }

        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
        }

        private void Slider_2_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
        }

        private void Slider_1_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // The input level is sent only for ZJXH_FLAG 550, 450 or 351, and only on mouse
            // release, not on every value change. The int cast drops the fraction, so 37.8 becomes
            // 37.
            if (Window3.M_.ZJXH_FLAG == 550 || Window3.M_.ZJXH_FLAG == 450 || Window3.M_.ZJXH_FLAG == 351)
            {
                Window3.M_.Id_Mode_3 = (int)Slider_1.Value;
                Send_.send_("shu_ru_yin_liang");
            }
        }

        private void Slider_2_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // The output level is sent for every ZJXH_FLAG value, truncated to int in the same way
            // as Slider_1.
            Window3.M_.Id_Mode_4 = (int)Slider_2.Value;
            Send_.send_("shu_chu_yin_liang");
        }

        private void TabItem1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                // Comparing e.Source with the tab limits this to presses whose source is the
                // TabItem itself; presses that start on controls inside the tab's content leave
                // the flags and the device page unchanged.
                if (e.Source == TabItem1)
                {
                    if (DYFP_flag == 1) Send_.send_("返回主页_A");
                    if (SXTZ_flag == 1) Send_.send_("返回主页_B");
                    Send_.send_("单元设置菜单页");
                    DYFP_flag = 0;
                    SXTZ_flag = 0;
                }
            }
        }

        private void tabItem2_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Both branches require e.Source to be tabItem2. For 550, 450 and 351 a single page
            // command is sent; for 560 and 460, any pending return command goes out first and both
            // flags are cleared.
            if (Window3.M_.ZJXH_FLAG == 550 || Window3.M_.ZJXH_FLAG == 450 || Window3.M_.ZJXH_FLAG == 351)
            {
                if (e.Source == tabItem2)
                {
                    Send_.send_("tiao_zheng_yu_she_dian_jie_mian");
                }
            }
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                if (e.Source == tabItem2)
                {
                    if (DYFP_flag == 1) Send_.send_("返回主页_A");
                    if (SXTZ_flag == 1) Send_.send_("返回主页_B");
                    DYFP_flag = 0;
                    SXTZ_flag = 0;
                    Send_.send_("球机设置菜单页");
                }
            }
        }

        private void Bt_FenPei_Click(object sender, RoutedEventArgs e)
        {
            Send_.send_("fen_pei_yu_she_dian_jie_mian");
            // Setting DYFP_flag makes the next page or tab switch send 返回主页_A; SXTZ_flag is
            // cleared, so at most one of the two flags is set.
            DYFP_flag = 1;
            SXTZ_flag = 0;
        }

        private void button7_Click(object sender, RoutedEventArgs e)
        {
            // Both flags are cleared after Save_1, so a later page switch sends only 返回主页.
            Send_.send_("Save_1");
            DYFP_flag = 0;
            SXTZ_flag = 0;
        }

        private void CB_qiu_ji_hao_Copy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The two combo boxes mirror each other's selection. WPF raises SelectionChanged only
            // when the index actually changes, so the copy back from
            // CB_qiu_ji_hao_SelectionChanged stops after one round.
            CB_qiu_ji_hao.SelectedIndex = CB_qiu_ji_hao_Copy.SelectedIndex;
        }

        private void DY_qiu_ji_hao_Click(object sender, RoutedEventArgs e)
        {
            // Id_Mode_7 is stored on every path, and is -1 if nothing is selected. For 560 or 460
            // the handler sends fen_pei_yu_she_dian_jie_mian and sets DYFP_flag, as
            // Bt_FenPei_Click does, instead of sending qiu_ji_hao.
            Window3.M_.Id_Mode_7 = CB_qiu_ji_hao.SelectedIndex;
            if (Window3.M_.ZJXH_FLAG == 550 || Window3.M_.ZJXH_FLAG == 450 || Window3.M_.ZJXH_FLAG == 351)
            {
                Send_.send_("qiu_ji_hao");
            }
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                Send_.send_("fen_pei_yu_she_dian_jie_mian");
                DYFP_flag = 1;
                SXTZ_flag = 0;
            }
        }

        private void cb_yu_she_dian_Copy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            cb_yu_she_dian.SelectedIndex = cb_yu_she_dian_Copy.SelectedIndex;
        }

        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 550 || Window3.M_.ZJXH_FLAG == 450 || Window3.M_.ZJXH_FLAG == 351)
            {
                // Frames on this path keep bytes 0 and 1 at zero, and byte 4 equals the number of
                // bytes written (7, or 8 for the later frame). Bytes 2 and 3 are XOR checks: byte
                // 2 = byte 4 ^ byte 6, and byte 3 = byte 1 ^ byte 5, also XORed with byte 7 when
                // that byte is present.
                byte[] ssss = new byte[7];
                //
                // 恢复为默认值
                //
                try
                {
                    ssss[0] = 0x00; ssss[1] = 0x00;
                    ssss[4] = 0x07; ssss[5] = 0xEA; ssss[6] = 0x0A;
                    // For this frame, byte 2 = 0x07 ^ 0x0A = 0x0D and byte 3 = 0x00 ^ 0xEA = 0xEA.
                    // The checks must be recomputed whenever bytes 4 to 7 change, as each later
                    // frame does.
                    ssss[2] = (byte)(ssss[4] ^ ssss[6]);
                    ssss[3] = (byte)(ssss[1] ^ ssss[5]);
                    Window3.SP_01.Write(ssss, 0, 7);

                    // 66 ms pauses separate the three frames, with 566 ms after the last one;
                    // every one of these sleeps blocks the UI thread.
                    Thread.Sleep(66);

                    ssss[0] = 0x00; ssss[1] = 0x00;
                    ssss[4] = 0x07; ssss[5] = 0xEA; ssss[6] = 0x36;
                    ssss[2] = (byte)(ssss[4] ^ ssss[6]);
                    ssss[3] = (byte)(ssss[1] ^ ssss[5]);
                    Window3.SP_01.Write(ssss, 0, 7);

                    Thread.Sleep(66);

                    ssss[0] = 0x00; ssss[1] = 0x00;
                    ssss[4] = 0x07; ssss[5] = 0xF1; ssss[6] = 0x01;
                    // For this frame, byte 2 = 0x07 ^ 0x01 = 0x06 and byte 3 = 0x00 ^ 0xF1 = 0xF1.
                    ssss[2] = (byte)(ssss[4] ^ ssss[6]);
                    ssss[3] = (byte)(ssss[1] ^ ssss[5]);
                    Window3.SP_01.Write(ssss, 0, 7);

                    Thread.Sleep(566);

                    // Calling Dispatcher.Invoke at Background priority from the UI thread lets
                    // queued work of higher priority run before the call returns, including the
                    // BeginInvoke that shows the bar and rendering. This is what lets the bar
                    // repaint while the loop keeps the thread busy.
                    UpdateProgressBarDelegate updatePbDelegate = new UpdateProgressBarDelegate(Pro_Re_DanYuan.SetValue);
                    //使窗口上的进度条显示出来
                    Dispatcher.BeginInvoke(new Action(() => { Pro_Re_DanYuan.Visibility = Visibility.Visible; }));

                    // 101 passes, with i from 0 to 100, set the bar to 1 through 101 with 5 ms
                    // pauses, about half a second in all. At i == 50 one extra 8-byte frame is
                    // written.
                    for (int i = 0; i <= 100; i++)
                    {
                        if (i == 50)
                        {
                            ssss = new byte[8];
                            ssss[0] = 0x00; ssss[1] = 0x00;
                            ssss[4] = 0x08; ssss[5] = 0xF0; ssss[6] = 0x05;
                            ssss[7] = 10;
                            ssss[2] = (byte)(ssss[4] ^ ssss[6]);
                            // For this frame, byte 2 = 0x08 ^ 0x05 = 0x0D and byte 3 = 0x00 ^ 0xF0
                            // ^ 0x0A = 0xFA.
                            ssss[3] = (byte)(ssss[1] ^ ssss[5] ^ ssss[7]);


                            Window3.SP_01.Write(ssss, 0, 8);
                        }

                        Dispatcher.Invoke(updatePbDelegate,
                        System.Windows.Threading.DispatcherPriority.Background,
                        new object[] { ProgressBar.ValueProperty, Convert.ToDouble(i + 1) });
                        Thread.Sleep(5);
                    }
                    Dispatcher.BeginInvoke(new Action(() => { Pro_Re_DanYuan.Visibility = Visibility.Hidden; }));
                    Bt_FuWeiDanYuan.Content = "OK";

                    // Setting CB_qiu_ji_hao_Copy to 0 also moves CB_qiu_ji_hao to 0 through the
                    // mirror handler. Id_Mode_8 is reset directly, without changing
                    // cb_yu_she_dian.
                    CB_qiu_ji_hao_Copy.SelectedIndex = 0;
                    Window3.M_.Id_Mode_8 = 0;
                    Visi_Clock.Start();
                }
                catch (System.Exception)
                {
                    // Any exception from a serial write or a progress update ends up here. The bar
                    // is hidden and Visi_Clock is started as on success, but the button text is
                    // left unchanged.
                    Dispatcher.BeginInvoke(new Action(() => { Pro_Re_DanYuan.Visibility = Visibility.Hidden; }));
                    Visi_Clock.Start();
                    MessageBox.Show("Reset failed!");
                }
            }
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                // M_Timer_Flag stays false for the whole reset and is set back to true on both the
                // success path and the failure path. Only 返回主页_A can be sent here; SXTZ_flag is
                // simply cleared.
                M_Timer_Flag = false;
                if (DYFP_flag == 1) Send_.send_("返回主页_A");

                DYFP_flag = 0;
                SXTZ_flag = 0;
                     
                byte[] ssss = new byte[7];
                try
                {                   
                    ssss = new byte[7];
                    // This path writes one fixed 7-byte frame with no computed check bytes, then
                    // only waits.
                    ssss[0] = 0x05; ssss[1] = 0x10; ssss[2] = 0x03; ssss[3] = 0x02;
                    ssss[4] = 0x5A; ssss[5] = 0x00; ssss[6] = 0x00;
                    Window3.SP_01.Write(ssss, 0, 7);
                    UpdateProgressBarDelegate updatePbDelegate = new UpdateProgressBarDelegate(Pro_Re_DanYuan.SetValue);
                    //使窗口上的进度条显示出来
                    Dispatcher.BeginInvoke(new Action(() => { Pro_Re_DanYuan.Visibility = Visibility.Visible; }));

                    // 101 passes of 125 ms each take about 12.6 s. Each Background Invoke also
                    // lets queued input run, so clicks could reach other handlers during the wait;
                    // disabling the window after the first update prevents that.
                    for (int i = 0; i <= 100; i++)
                    {
                        Dispatcher.Invoke(updatePbDelegate,
                        System.Windows.Threading.DispatcherPriority.Background,
                        new object[] { ProgressBar.ValueProperty, Convert.ToDouble(i + 1) });
                        if (i == 0)
                        {
                            this.IsEnabled = false;
                        }
                        Thread.Sleep(125);
                    }
                    // If an exception is thrown inside the loop, this line is skipped; the catch
                    // then enables the window, sets M_Timer_Flag again and reports the failure.
                    this.IsEnabled = true;

               
                    Dispatcher.BeginInvoke(new Action(() => { Pro_Re_DanYuan.Visibility = Visibility.Hidden; }));
                    Bt_FuWeiDanYuan.Content = "OK";

                    CB_qiu_ji_hao_Copy.SelectedIndex = 0;
                    Window3.M_.Id_Mode_8 = 0;
                    DYFP_flag = 0;
                    SXTZ_flag = 0;
                    Visi_Clock.Start();

                    M_Timer_Flag = true;
                }
                catch (System.Exception)
                {
                    this.IsEnabled = true;
                    Dispatcher.BeginInvoke(new Action(() => { Pro_Re_DanYuan.Visibility = Visibility.Hidden; }));
                    Visi_Clock.Start();
                    M_Timer_Flag = true;
                    MessageBox.Show("Reset failed!");
                }
            }
        }

        private void CB_qiu_ji_xie_yi_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Indexes 0, 1 and 2 map to 0x10, 0x20 and 0x30. Any other index, including -1, leaves
            // Id_Mode_6 as it was, and nothing is sent until bt_qiu_ji_xie_yi_Click.
            switch (CB_qiu_ji_xie_yi.SelectedIndex)
            {
                case 0: Window3.M_.Id_Mode_6 = 0x10; break;
                case 1: Window3.M_.Id_Mode_6 = 0x20; break;
                case 2: Window3.M_.Id_Mode_6 = 0x30; break;
            }
        }

        private void bt_qiu_ji_xie_yi_Click(object sender, RoutedEventArgs e)
        {
            // Only a set SXTZ_flag gets its 返回主页_B here; both flags are then cleared before
            // qiu_ji_xie_yi goes out.
            if (SXTZ_flag == 1) Send_.send_("返回主页_B");
            DYFP_flag = 0;
            SXTZ_flag = 0;
            Send_.send_("qiu_ji_xie_yi");
        }

        private void cb_yu_she_dian_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Id_Mode_8 follows this combo box, and the copy box mirrors it. Choices made in the
            // copy reach Id_Mode_8 through cb_yu_she_dian_Copy_SelectionChanged, which sets this
            // box.
            Window3.M_.Id_Mode_8 = cb_yu_she_dian.SelectedIndex;
            cb_yu_she_dian_Copy.SelectedIndex = cb_yu_she_dian.SelectedIndex;
        }

        private void bt_yu_she_dian_Click(object sender, RoutedEventArgs e)
        {
            // SXTZ_flag is set so the next page switch sends 返回主页_B, and DYFP_flag is cleared so
            // only one return command is pending.
            Send_.send_("yu_she_dian");
            DYFP_flag = 0;
            SXTZ_flag = 1;
        }

        private void CB_qiu_ji_hao_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CB_qiu_ji_hao_Copy.SelectedIndex = CB_qiu_ji_hao.SelectedIndex;
        }

        private void bt_qiu_ji_hao_Click(object sender, RoutedEventArgs e)
        {
            // Works like the 550/450/351 branch of DY_qiu_ji_hao_Click, but qiu_ji_hao is sent for
            // every ZJXH_FLAG, and SXTZ_flag is then set so the next page switch sends 返回主页_B.
            Window3.M_.Id_Mode_7 = CB_qiu_ji_hao.SelectedIndex;
            Send_.send_("qiu_ji_hao");
            DYFP_flag = 0;
            SXTZ_flag = 1;
        }
        #endregion
    }
}
