/*
 * These are WPF event handlers for an English-language window: a device reset and a device clear,
 * manual direction and focus buttons, an account-change form, display settings for a text box, and
 * the numbering and sign-in sessions. Device work either writes byte frames to Window3.SP_01 or
 * passes named command strings to Send_.send_, and the model value in Window3.M_.ZJXH_FLAG decides
 * which is used. Long operations clear M_Timer_Flag while they run and set it again afterwards.
 * They also block the UI thread behind a timed progress bar. The numbering and sign-in handlers
 * share the static person list and the hashtables, and a button's caption records whether a run is
 * active.
 */
using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using System.Xml.Linq;
using System.Linq;
using System.Threading;
namespace WpfApplication13
{
    public partial class MainWindow_EN
    {
        #region 复位
        /// <summary>
        /// Resets the device according to Window3.M_.ZJXH_FLAG. Models 550, 450 and 351 get four
        /// frames with computed check bytes, written one after another. Models 560 and 460 get one
        /// fixed frame. Any other value sends nothing. Each path that runs then waits through a
        /// fixed progress animation before showing "OK".
        /// </summary>
        private void Bt_FuWeiQiuJi_Click(object sender, RoutedEventArgs e)
        {
            #region 宏定义
          // The timer flag stays false for the whole reset. Each branch sets it back to true after
          // restarting Visi_Clock, whether the reset succeeded or failed.
          M_Timer_Flag = false;
            #endregion
            #region 代码
            if (Window3.M_.ZJXH_FLAG == 550 || Window3.M_.ZJXH_FLAG == 450 || Window3.M_.ZJXH_FLAG == 351)
            {
                byte[] b = new byte[7];
                try
                {
                
                    b[0] = 0x00;
                    b[1] = 0x00;
                    b[4] = 0x07;
                    b[5] = 0xEA;
                    b[6] = 0x0A;
                    // Every frame here fills bytes 4 and up first. Byte 2 is then the XOR of the
                    // even positions from 4, and byte 3 is the XOR of the odd positions, so both
                    // must be computed after the payload. For this frame 0x07^0x0A gives 0x0D, and
                    // 0x00^0xEA gives 0xEA.
                    b[2] = (byte)(b[4] ^ b[6]);
                    b[3] = (byte)(b[1] ^ b[5]);
                    Window3.SP_01.Write(b, 0, 7);
                    // Thread.Sleep runs on the UI thread, so the window does not respond during
                    // the pauses between frames.
                    System.Threading.Thread.Sleep(66);
                    b[0] = 0x00;
                    b[1] = 0x00;
                    b[4] = 0x07;
                    b[5] = 0xEA;
                    b[6] = 0x34;
                    // This frame uses the same layout with a different last byte: 0x07^0x34 gives
                    // 0x33, and byte 3 stays 0xEA.
                    b[2] = (byte)(b[4] ^ b[6]);
                    b[3] = (byte)(b[1] ^ b[5]);
                    Window3.SP_01.Write(b, 0, 7);
                    System.Threading.Thread.Sleep(66);                    
                    b[0] = 0x00;
                    b[1] = 0x00;
                    b[4] = 0x07;
                    b[5] = 0xF1;
                    b[6] = 0x01;
                    // Here 0x07^0x01 gives 0x06 and 0x00^0xF1 gives 0xF1. The pause after this
                    // frame is 566 ms instead of 66 ms.
                    b[2] = (byte)(b[4] ^ b[6]);
                    b[3] = (byte)(b[1] ^ b[5]);
                    Window3.SP_01.Write(b, 0, 7);
                    System.Threading.Thread.Sleep(566);                   
                    // The fourth frame is eight bytes, so byte 4 holds 0x08 and byte 3 also
                    // includes byte 7. Byte 3 is 0x00^0xF0^0x0A = 0xFA, and byte 2 is 0x08^0x05 =
                    // 0x0D.
                    b = new byte[8];
                    b[0] = 0x00;
                    b[1] = 0x00;
                    b[4] = 0x08;
                    b[5] = 0xF0;
                    b[6] = 0x05;
                    b[7] = 0x0A;
                    b[2] = (byte)(b[4] ^ b[6]);
                    b[3] = (byte)(b[1] ^ b[5] ^ b[7]);
                    Window3.SP_01.Write(b, 0, 8);
                    // The delegate wraps Pro_QIUJI.SetValue, so each Invoke below sets the bar's
                    // ValueProperty. Showing the bar uses BeginInvoke, so it only takes effect
                    // when the dispatcher next processes its queue.
                    UpdateProgressBarDelegate updatePbDelegate = new UpdateProgressBarDelegate(Pro_QIUJI.SetValue);
                    this.Dispatcher.BeginInvoke(new Action(delegate
                    {
                        Pro_QIUJI.Visibility = Visibility.Visible;
                    }));
                    // ii runs from 0 to 100, so the bar receives the values 1 through 101. At 100
                    // ms per step the loop holds the UI thread for about 10 seconds. Invoking at
                    // Background priority from the UI thread lets queued higher-priority work,
                    // such as rendering, run first, and that is how the bar repaints while the
                    // loop blocks.
                    for (int ii = 0; ii <= 100; ii++)
                    {
                        this.Dispatcher.Invoke(updatePbDelegate, System.Windows.Threading.DispatcherPriority.Background, new object[] { RangeBase.ValueProperty, Convert.ToDouble(ii + 1) });
                        if (ii == 0)
                        {
                            // The window is disabled only after the first bar update, and it is
                            // re-enabled once the loop ends.
                            this.IsEnabled = false;
                        }
                        Thread.Sleep(100);
                    }
                    this.IsEnabled = true;
                    this.Dispatcher.BeginInvoke(new Action(delegate
                    {
                        Pro_QIUJI.Visibility = Visibility.Hidden;
                    }));
                    // On success the number selector and Window3.M_.Id_Mode_8 go back to 0. For
                    // these three models a follow-up command string is also sent before Visi_Clock
                    // restarts.
                    Bt_FuWeiQiuJi.Content = "OK";
                    CB_qiu_ji_hao.SelectedIndex = 0;
                    Window3.M_.Id_Mode_8 = 0;
                    Send_.send_("tiao_zheng_yu_she_dian_jie_mian");
                    Visi_Clock.Start();
                    M_Timer_Flag = true;
                }
                catch (Exception)
                {
                    // Any exception from the writes or the loop lands here. The window is
                    // re-enabled, the bar hidden and the timer state restored before the message
                    // appears, so a failed reset does not leave the window disabled.
                    this.IsEnabled = true;
                    this.Dispatcher.BeginInvoke(new Action(delegate
                    {
                        Pro_QIUJI.Visibility = Visibility.Hidden;
                    }));
                    Visi_Clock.Start();
                    M_Timer_Flag = true;
                    MessageBox.Show("Reset failed!");
                }
            }
            // The 560/460 path writes one preset seven-byte frame with no computed check bytes. It
            // then waits 125 ms per step, about 12.6 seconds in total.
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                byte[] b = new byte[7];
                try
                {
                    // When SXTZ_flag is 1, a separate command goes to Send_.send_ before the
                    // frame. Both DYFP_flag and SXTZ_flag are then cleared either way.
                    if (SXTZ_flag == 1)
                    {
                        Send_.send_("返回主页_B");             
                    }
                    DYFP_flag = 0;
                    SXTZ_flag = 0;
                    b = new byte[7];
                    b[0] = 0x05;
                    b[1] = 0x0E;
                    b[2] = 0x09;
                    b[3] = 0x02;
                    b[4] = 0x5A;
                    b[5] = 0x00;
                    b[6] = 0x00;
                    Window3.SP_01.Write(b, 0, 7);                    
                    UpdateProgressBarDelegate updatePbDelegate = new UpdateProgressBarDelegate(Pro_QIUJI.SetValue);
                    this.Dispatcher.BeginInvoke(new Action(delegate
                    {
                        Pro_QIUJI.Visibility = Visibility.Visible;
                    }));
                    for (int ii = 0; ii <= 100; ii++)
                    {
                        this.Dispatcher.Invoke(updatePbDelegate, System.Windows.Threading.DispatcherPriority.Background, new object[] { RangeBase.ValueProperty, Convert.ToDouble(ii + 1) });
                        if (ii == 0)
                        {
                            this.IsEnabled = false;
                        }
                        Thread.Sleep(125);
                    }
                    this.IsEnabled = true;
                    this.Dispatcher.BeginInvoke(new Action(delegate
                    {
                        Pro_QIUJI.Visibility = Visibility.Hidden;
                    }));
                    Bt_FuWeiQiuJi.Content = "OK";
                    CB_qiu_ji_hao.SelectedIndex = 0;
                    Window3.M_.Id_Mode_8 = 0;
                    Visi_Clock.Start();
                    M_Timer_Flag = true;
                }
                catch (Exception)
                {
                    this.IsEnabled = true;
                    this.Dispatcher.BeginInvoke(new Action(delegate
                    {
                        Pro_QIUJI.Visibility = Visibility.Hidden;
                    }));
                    Visi_Clock.Start();
                    M_Timer_Flag = true;
                    MessageBox.Show("Reset failed!");
                }
            }
            #endregion
        }
        #endregion
        #region 保存
        /// <summary>
        /// Passes "Save" to Send_.send_ without checking the model.
        /// </summary>
        private void Bt_Save_Click(object sender, RoutedEventArgs e)
        {
            Send_.send_("Save");
        }
        #endregion
        #region 清除
        /// <summary>
        /// For the 550/450/351 models, builds the clear frame from the protocol in
        /// CB_qiu_ji_xie_yi, the number in CB_qiu_ji_hao and the preset in cb_yu_she_dian. Models
        /// 560 and 460 instead pass "Clear" to Send_.send_. A protocol index outside 0 to 2 sends
        /// nothing.
        /// </summary>
        private void Bt_Clear_Click(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 550 || Window3.M_.ZJXH_FLAG == 450 || Window3.M_.ZJXH_FLAG == 351)
            {
                switch (CB_qiu_ji_xie_yi.SelectedIndex)
                {
                    // Protocol 0: byte 12 is the sum of bytes 7 to 11, truncated to a byte. For
                    // example, number index 1 and preset index 3 give 1+0+5+0+3 = 9. Bytes 2 and 3
                    // are XORs over the even and odd positions, so byte 2 includes byte 12.
                    case 0: byte[] b = new byte[13];
                        b[0] = 0x00;
                        b[1] = 0x00;
                        b[4] = 0x0D;
                        b[5] = 0xBB;
                        b[6] = 0xFF;
                        // Casting SelectedIndex to byte keeps only its low 8 bits, so an index of
                        // -1 (no selection) becomes 0xFF.
                        b[7] = (byte)CB_qiu_ji_hao.SelectedIndex;
                        b[8] = 0x00;
                        b[9] = 0x05;
                        b[10] = 0x00;
                        b[11] = (byte)(cb_yu_she_dian.SelectedIndex);
                        b[12] = (byte)(b[7] + b[8] + b[9] + b[10] + b[11]);
                        b[2] = (byte)(b[4] ^ b[6] ^ b[8] ^ b[10] ^ b[12]);
                        b[3] = (byte)(b[1] ^ b[5] ^ b[7] ^ b[9] ^ b[11]);
                        Window3.SP_01.Write(b, 0, 13);
                        break;
                    // Protocol 1 frames are 14 bytes. Byte 7 is the number index plus 0xFF,
                    // truncated to a byte: index 0 gives 0xFF, index 1 gives 0x00 and index 2
                    // gives 0x01.
                    case 1: b = new byte[14];
                        b[0] = 0x00;
                        b[1] = 0x00;
                        b[4] = 0x0E;
                        b[5] = 0xBB;
                        b[6] = 0xA0;
                        b[7] = (byte)(CB_qiu_ji_hao.SelectedIndex + 0xFF);
                        b[8] = 0x00;
                        b[9] = 0x05;
                        b[10] = 0x00;
                        b[11] = (byte)cb_yu_she_dian.SelectedIndex;
                        b[12] = 0xAF;
                        // Byte 13 is the XOR of bytes 7 to 11 with 0x0F. It sits at an odd
                        // position, so it must be set before byte 3, which includes it.
                        b[13] = (byte)(b[7] ^ b[8] ^ b[9] ^ b[10] ^ b[11] ^ 0x0F);
                        b[2] = (byte)(b[4] ^ b[6] ^ b[8] ^ b[10] ^ b[12]);
                        b[3] = (byte)(b[1] ^ b[5] ^ b[7] ^ b[9] ^ b[11] ^ b[13]);
                        Window3.SP_01.Write(b, 0, 14);
                        break;
                    // Protocol 2 puts the number in byte 6 as 0x81 plus its index (index 0 gives
                    // 0x81, index 2 gives 0x83). Byte 2 therefore changes with the number, while
                    // byte 7 is fixed at 0x01.
                    case 2: b = new byte[13];
                        b[0] = 0x00;
                        b[1] = 0x00;
                        b[4] = 0x0D;
                        b[5] = 0xBB;
                        b[6] = (byte)(0x81 + CB_qiu_ji_hao.SelectedIndex);
                        b[7] = 0x01;
                        b[8] = 0x04;
                        b[9] = 0x3F;
                        b[10] = 0x00;
                        b[11] = (byte)cb_yu_she_dian.SelectedIndex;
                        b[12] = 0xFF;
                        b[2] = (byte)(b[4] ^ b[6] ^ b[8] ^ b[10] ^ b[12]);
                        b[3] = (byte)(b[1] ^ b[5] ^ b[7] ^ b[9] ^ b[11]);
                        Window3.SP_01.Write(b, 0, 13);   
                        break;
                }
            }

            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                Send_.send_("Clear");
            }
        }
        #endregion

        #region 手动上下、左右控制机构转动（最后）

        /// <summary>
        /// Pressing a direction button passes its direction word to Send_.send_, and releasing it
        /// sends "Stop", so the pair brackets the time the button is held. Button marks the
        /// bubbling mouse-down and mouse-up as handled, so only the Preview events reach these
        /// handlers.
        /// </summary>
        private void Bt_Up_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Up");
        }

        private void Bt_Down_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Down");
        }

        private void Bt_Left_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Left");
        }

        private void Bt_Right_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Right");
        }
        #endregion

        #region 手动控制近远焦（最后）

        /// <summary>
        /// Pressing this button sends "Far", and pressing Bt_far sends "Near". Releasing either one
        /// sends "Stop".
        /// </summary>
        private void Bt_Near_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Far");
        }

        private void Bt_far_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Near");
        }
        #endregion

        #region 上下左右方向松开（最后）
        /// <summary>
        /// Releasing any of the four direction buttons sends the same "Stop" command.
        /// </summary>
        private void Bt_Up_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Stop");
        }

        private void Bt_Down_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Stop");
        }

        private void Bt_Left_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Stop");
        }

        private void Bt_Right_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Stop");
        }
        #endregion

        #region 近远焦触碰鼠标松开（最后）
        private void Bt_Near_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Stop");
        }

        private void Bt_far_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Stop");
        }
        #endregion




        #region 文本修改单个判断

        /// <summary>
        /// Marks the account as OK once it holds non-whitespace text. Any edit also withdraws an
        /// earlier "OK!" in Tb_4, so a saved result is never shown next to changed input.
        /// </summary>
        private void Name_new_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            if (Name_new.Text.Trim() != "")
            {
                Tb_1.Text = "OK";
            Tb_1.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 255, 156));
                if (Tb_4.Text == "OK!")
                {
                    Tb_4.Text = "* please enter new password";
                    Tb_4.Foreground = new SolidColorBrush(Color.FromArgb(255, 92, 131, 161));
                }
            }
            else if (Name_new.Text.Trim() == "")
            {
                Tb_1.Text = "* please enter new account";
                Tb_1.Foreground = new SolidColorBrush(Color.FromArgb(255, 92, 131, 161));
            }
        }

        /// <summary>
        /// Compares the old-password box with Window3.PassWord_string on every keystroke. The exact
        /// text, with no trimming, must match before Tb_2 shows OK.
        /// </summary>
        private void TextBox_ol_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            if (Tb_4.Text == "OK!")
            {
                Tb_4.Text = "* please enter new password";
                Tb_4.Foreground = new SolidColorBrush(Color.FromArgb(255, 92, 131, 161));
            }
            if (TextBox_ol.Text == Window3.PassWord_string)
            {
                Tb_2.Text = "OK";
                Tb_2.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 255, 156));
            }
            else
            {
                Tb_2.Foreground = new SolidColorBrush(Color.FromArgb(255, 92, 131, 161));
                Tb_2.Text = "* please enter old password";
            }
        }

        /// <summary>
        /// Any change to the new password resets Tb_4 to its prompt, because an earlier match or
        /// mismatch no longer applies.
        /// </summary>
        private void passWord_new_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (passWord_new.Password != "")
            {
                Tb_3.Text = "OK";
                Tb_3.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 255, 156));
            }
            else if (passWord_new.Password == "")
            {
                Tb_3.Text = "* please enter new password";
                Tb_3.Foreground = new SolidColorBrush(Color.FromArgb(255, 92, 131, 161));
            }
            Tb_4.Text = "* please enter new password";
            Tb_4.Foreground = new SolidColorBrush(Color.FromArgb(255, 92, 131, 161));
        }

        /// <summary>
        /// Runs on every change of the confirm box. It saves only when the confirm box equals the
        /// new password, the old password matches Window3.PassWord_string, and the account and new
        /// password are not empty. Otherwise the first failing check decides which hint turns red,
        /// in the order account, old password, new password, then match.
        /// </summary>
        private void PassWord_ok_PasswordChanged(object sender, RoutedEventArgs e)
        {

            if (PassWord_ok.Password == passWord_new.Password && TextBox_ol.Text == Window3.PassWord_string && Name_new.Text.Trim() != "" && passWord_new.Password != "")
            {
                // Tb_4_just_set records that Tb_4 was written just before PassWord_ok is cleared.
                // Setting Password raises PasswordChanged again, and that nested call sees an
                // empty confirm box with the flag set, so it only clears the flag and leaves "OK!"
                // visible.
                Tb_4_just_set = true;
                Tb_4.Text = "OK!";
                Tb_4.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 255, 156));
                PassWord_ok.Password = "";
                #region 配置文件（账号密码数据）
                XElement xel1;
                // The path is relative to the process's current directory. DTD processing is
                // ignored and no resolver is set, so the reader fetches no external references.
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(@"..\..\source\Pass.xml", new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore, XmlResolver = null }))
                {
                    xel1 = XElement.Load(reader);
                }
                // Single needs exactly one word element whose key is "1" and throws otherwise. A
                // word element without a key attribute also throws when Value is read. Nothing
                // here catches these exceptions.
                XElement xel2 = xel1.Descendants("word").Where(db => db.Attribute("key").Value == "1").Single();
                // The whole document is rewritten to the same path, with the trimmed account in
                // Name and the new password in ID.
                xel2.SetAttributeValue("Name", Name_new.Text.Trim());
                xel2.SetAttributeValue("ID", passWord_new.Password);
                xel1.Save(@"..\..\source\Pass.xml"); 
                #endregion
            }
            else if (Name_new.Text.Trim() == "")
            {
                Tb_1.Text = "error, please enter account";
                Tb_1.Foreground = new SolidColorBrush(Colors.Red);
                PassWord_ok.Password = "";
            }

            else if (TextBox_ol.Text != Window3.PassWord_string)
            {
                Tb_2.Text = "error, please enter right password";
                Tb_2.Foreground = new SolidColorBrush(Colors.Red);
                PassWord_ok.Password = "";
            }
            else if (passWord_new.Password == "")
            {
                Tb_3.Text = "error, please enter  password";
                Tb_3.Foreground = new SolidColorBrush(Colors.Red);
                PassWord_ok.Password = "";
                PassWord_ok.Password = "";
            }
            else if (PassWord_ok.Password != passWord_new.Password)
            {
                // Equal lengths mean a complete but different entry, so the error is shown and the
                // box cleared. The nested change event then finds the flag set and keeps the error
                // text.
                if (passWord_new.Password.Length == PassWord_ok.Password.Length)
                {
                    Tb_4_just_set = true;
                    Tb_4.Text = "error,The two passwords differ. ";
                    Tb_4.Foreground = new SolidColorBrush(Colors.Red);
                    PassWord_ok.Password = "";
                }
                else if (passWord_new.Password.Length < PassWord_ok.Password.Length)
                {
                    Tb_4_just_set = true;
                    Tb_4.Foreground = new SolidColorBrush(Colors.Red);
                    Tb_4.Text = "error,The two passwords differ. ";
                }
                else if ((passWord_new.Password.Length > PassWord_ok.Password.Length) && (Tb_4.Text == "OK!" || Tb_4.Text == "error,The two passwords differ. "))
                {
                    if (!Tb_4_just_set)
                    {
                        Tb_4.Text = "* please enter new password";
                        Tb_4.Foreground = new SolidColorBrush(Color.FromArgb(255, 92, 131, 161));
                    }
                    else if (Tb_4_just_set)
                    {
                        Tb_4_just_set = false;
                    }
                }
                else if ((passWord_new.Password.Length > PassWord_ok.Password.Length) && (Tb_4.Text != "OK!"))
                {
                    Tb_4.Text = "* please enter new password";
                    Tb_4.Foreground = new SolidColorBrush(Color.FromArgb(255, 92, 131, 161));
                    Tb_4_just_set = false;                     

                }

            }
        }


        private void TextBox_ol_GotFocus(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// Leaving the old-password box with a wrong value turns its hint red, and this includes an
        /// empty box.
        /// </summary>
        private void TextBox_ol_LostFocus(object sender, RoutedEventArgs e)
        {
            if (TextBox_ol.Text != Window3.PassWord_string)
            {
                Tb_2.Text = "error, please enter right password";
                Tb_2.Foreground = new SolidColorBrush(Colors.Red);
            }
        }

        private void TextBox_ol_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void PassWord_ok_LostFocus(object sender, RoutedEventArgs e)
        {
        }
        #endregion

        #region 示教页面方式3显示界面设置功能（最后）
        #region 字体大小

        private void cb_zi_ti_da_xiao_SelectionChanged(object sender, SelectionChangedEventArgs e)
        { }

        /// <summary>
        /// The font size is the selected index plus 6, so index 0 gives 6 and index 6 gives 12. The
        /// size changes only on this click, because the SelectionChanged handler is empty.
        /// </summary>
        private void bt_zi_ti_da_xiao_Click(object sender, RoutedEventArgs e)
        { textBox_renmeren.FontSize = cb_zi_ti_da_xiao.SelectedIndex + 6; }
        #endregion
        #region 字体颜色

        private void Cb_zi_ti_yan_se_SelectionChanged(object sender, SelectionChangedEventArgs e)
        { }

        /// <summary>
        /// Indices 0 to 4 map to black, white, green, yellow and red. Any other index leaves the
        /// foreground as it is.
        /// </summary>
        private void bt_zi_ti_yan_se_Click(object sender, RoutedEventArgs e)
        {
            switch (Cb_zi_ti_yan_se.SelectedIndex)
            {
                case 0: textBox_renmeren.Foreground = new SolidColorBrush(Colors.Black);
                    break;
                case 1: textBox_renmeren.Foreground = new SolidColorBrush(Colors.White);
                    break;
                case 2: textBox_renmeren.Foreground = new SolidColorBrush(Colors.Green);
                    break;
                case 3: textBox_renmeren.Foreground = new SolidColorBrush(Colors.Yellow);
                    break;
                case 4: textBox_renmeren.Foreground = new SolidColorBrush(Colors.Red);
                    break;
            }
        }
        #endregion

        #region 背景样式

        private void bt_bei_jing_xuan_ze_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog openFile = new Microsoft.Win32.OpenFileDialog();
            // In a filter string, the text before the bar is the label the dialog shows. The text
            // after it, *.*, is the pattern actually applied.
            openFile.Filter = "*.jpg;*.png;*.jpeg;*.bmp;*.gif|*.*";
            // ShowDialog returns a nullable bool, and Value is true only when the user confirms a
            // file.
            if (openFile.ShowDialog().Value) //选择对话框
            {
                try
                {
                    // Errors raised while building the BitmapImage are caught and reported, and
                    // the old background stays.
                    textBox_renmeren.Background = new ImageBrush //更改背景图片
                    {
                        ImageSource = new BitmapImage(new Uri(openFile.FileName))
                    };
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to open the picture!");
                }
            }
        }

        /// <summary>
        /// The background ends up solid white, because the image brush assigned first is replaced
        /// straight away.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            textBox_renmeren.Background = new ImageBrush //更改背景图片
            {
                ImageSource = null
            };
            textBox_renmeren.Background = new SolidColorBrush(Colors.White);
        }
        #endregion
        #region 查找子控件

        /// <summary>
        /// Searches the visual tree under parent depth-first. Each child is tested for T, and if it
        /// is not a T its own subtree is searched before the next sibling, so the first match in
        /// that order is returned. parent itself is never tested, and null comes back when nothing
        /// matches.
        /// </summary>
        public static T GetVisualChild<T>(System.Windows.Media.Visual parent) where T : System.Windows.Media.Visual
        {
            T child = default(T);
            int numVisuals = System.Windows.Media.VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                var v = (System.Windows.Media.Visual)System.Windows.Media.VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }
        #endregion

        #endregion

        #region 副屏开关
        /// <summary>
        /// Toggles Win2 between Hidden and Visible and updates the button text to match. A
        /// Collapsed window matches neither case and is left alone.
        /// </summary>
        private void button6_Click(object sender, RoutedEventArgs e)
        {
            switch (Win2.Visibility)
            {
                case Visibility.Hidden: Win2.Visibility = Visibility.Visible;
                    button6.Content = "Close the vice screen";
                    break;
                case Visibility.Visible: Win2.Visibility = Visibility.Hidden;
                    button6.Content = "Open the vice screen";
                    break;
            }
        }
        #endregion

        #region 中英文示教界面切换（调试界面）(4.10)
        /// <summary>
        /// Moves all four tab controls to their second tab. If one of them throws, the exception is
        /// ignored and the controls before it keep the new index.
        /// </summary>
        private void T_4_1_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                tabControl1.SelectedIndex = 1;
                tabControl2.SelectedIndex = 1;
                tabControl3.SelectedIndex = 1;
                tabControl4.SelectedIndex = 1;
            }
            catch (Exception)
            { }
        }

        private void T_4_2_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                tabControl1.SelectedIndex = 0;
                tabControl2.SelectedIndex = 0;
                tabControl3.SelectedIndex = 0;
                tabControl4.SelectedIndex = 0;
            }
            catch (Exception)
            { }

        }
        #endregion

        #region 满意度评价系统设置界面切换(4.10)
        /// <summary>
        /// Sets Window3.intMK to 0 and writes one set of three rating labels to this window and to
        /// Win2. radioButton3 sets 1 and writes a second set of labels.
        /// </summary>
        private void radioButton4_Checked(object sender, RoutedEventArgs e)
        {
            Window3.intMK = 0;
            Win2.txt_str4.Text = "satisfied"; Win2.txt_str5.Text = "basic statisfied"; Win2.txt_str6.Text = "dissatisfied";
            txt_str1.Text = "satisfied"; txt_str2.Text = "basic statisfied"; txt_str3.Text = "dissatisfied";
        }
        private void radioButton3_Checked(object sender, RoutedEventArgs e)
        {
            Window3.intMK = 1;
            txt_str1.Text = "Great"; txt_str2.Text = "General"; txt_str3.Text = "Negative";
            Win2.txt_str4.Text = "Great"; Win2.txt_str5.Text = "General"; Win2.txt_str6.Text = "Negative";
        }
        #endregion

        #region 复位点名(4.14)
        /// <summary>
        /// Adds a blank row for entry i of Window3.R_. Its Sign is "not sign in " with a trailing
        /// space, the same text the sign-in start writes, and Desciption comes from
        /// Window3.sexType. The method is static so it can be attached to MhandEvent.
        /// </summary>
        public static void UpdateDatagrid_person(int i)
        {
            person.Add(new human() { Id = Window3.R_[i].ToString(), Name = "", Sex = "", Party = "", Sign = "not sign in ", SignTime = "--", Party_1 = "", Party_2 = "", Party_3 = "", Party_4 = "", Party_5 = "", Party_6 = "", Party_7 = "", Desciption = Window3.sexType });
        }

        /// <summary>
        /// Zeroes the counts and R_int, then clears the five hashtables and the person list before
        /// passing the command to Send_.send_. It then blocks for about 2.5 seconds (101 steps of
        /// 25 ms) before sending the end command.
        /// </summary>
        private void bt_fu_wei_xu_hao_Click(object sender, RoutedEventArgs e)
        {
            Window3.per_sum_.Per_sum = 0;
            Window3.per_sum_.Per_in = 0;
            Window3.R_int = 0;
            #region 清空hashtable3，person，执行点名
            hashtable.Clear();
            hashtable1.Clear();
            hashtable2.Clear();
            hashtable3.Clear();
            hashtable4.Clear();
            person.Clear();
            Send_.send_("fu_wei_xu_hao");
            #endregion

            #region （等待动画）
            UpdateProgressBarDelegate updatePbDelegate = new UpdateProgressBarDelegate(Pro_FuWeiDanYuan.SetValue);
            this.Dispatcher.BeginInvoke(new Action(delegate
            {
                Pro_FuWeiDanYuan.Visibility = Visibility.Visible;
            }));
            for (int ii = 0; ii <= 100; ii++)
            {
                this.Dispatcher.Invoke(updatePbDelegate, System.Windows.Threading.DispatcherPriority.Background, new object[] { RangeBase.ValueProperty, Convert.ToDouble(ii + 1) });
                if (ii == 0)
                {
                    this.IsEnabled = false;
                }
                Thread.Sleep(25);
            }
            this.IsEnabled = true;
            #endregion

            Send_.send_("jie_su_fu_wei_xu_hao");

            #region ……（等待动画）
            this.Dispatcher.BeginInvoke(new Action(delegate
            {
                Pro_FuWeiDanYuan.Visibility = Visibility.Hidden;
            }));
            #endregion
            bt_fu_wei_xu_hao.Content = "OK";
            Visi_Clock.Start();
        }
        #endregion

        #region 分配序号台站号（4.14）
        /// <summary>
        /// The button caption holds the state. "Number assigned" starts a run and changes the
        /// caption to "Stop"; "Stop" ends the run and changes it back. Any other caption does
        /// nothing, and exceptions in either case are swallowed.
        /// </summary>
        private void bt_xu_hao_fen_pei_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                switch (bt_xu_hao_fen_pei.Content.ToString())
                {
                    #region case "Number assigned":
                    case "Number assigned":
                        M_Timer_Flag = false;
                        Window3.R_int = 0;
                        bt_fu_wei_xu_hao.IsEnabled = false;
                        bt_xu_hao_fen_pei.Content = "Stop";
                        // Setting MhandEvent to null before subscribing leaves exactly one
                        // UpdateDatagrid_person handler, however many runs came before.
                        MhandEvent = null;
                        MhandEvent += new Mhand(UpdateDatagrid_person);
                        Send_.send_("xu_hao_fen_pei");
                        break;
                    #endregion

                    #region case "Stop":
                    case "Stop":
                        M_Timer_Flag = true;
                        bt_fu_wei_xu_hao.IsEnabled = true;
                        bt_xu_hao_fen_pei.Content = "Number assigned";
                        if (MhandEvent != null)
                        {
                            // On stop, one row is added for each index below Window3.R_int; with
                            // R_int at 3, the rows come from R_[0], R_[1] and R_[2]. The event is
                            // then cleared, so nothing more is added until the next run
                            // subscribes.
                            for (var i = 0; i < Window3.R_int; i++)
                            {

                                MhandEvent(i);

                            }
                            MhandEvent = null;
                        }
                        Send_.send_("jie_su_xu_hao_fen_pei");

                        break;
                    #endregion

                }
            }
            catch (Exception)
            { }
        }
        #endregion


        #region 签到（4.10）
        /// <summary>
        /// Marks each person whose Id, parsed as an int, maps to 1 in hashtable as signed in.
        /// Everyone else keeps their current status. An Id that is not an integer makes int.Parse
        /// throw.
        /// </summary>
        public static void init_QD()
        {
            object value;
            foreach (var iss in person)
            {
                value = hashtable[int.Parse(iss.Id)];
                #region 查看是否已经签到，是，修改对应人员的信息。
                if (hashtable.ContainsKey(int.Parse(iss.Id)) && Convert.ToInt16(value) == 1)
                {
                    iss.Sign = "sign in";
                }
                #endregion
            }
        }
        /// <summary>
        /// Starting a session asks for confirmation and shows Win2 if it is hidden. It copies
        /// Per_sum into Per_sum_in, zeroes Per_in, and resets every person and hashtable entry to
        /// not signed in, so the statuses init_QD applies at Stop come only from this session. The
        /// make-up button stays disabled during the session, so the two sessions cannot both be
        /// started from these buttons.
        /// </summary>
        private void M_C_13_B1_Click(object sender, RoutedEventArgs e)
        {
            switch ((string)M_C_13_B1.Content)
            {
                case "Start Sign In":
                    MessageBoxResult msgResult = MessageBox.Show("Whether to start?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (msgResult == MessageBoxResult.Yes)
                    {
                        SI_win2.Id1 = 1;
                        if (Win2.Visibility == Visibility.Hidden)
                        {
                            Win2.Visibility = Visibility.Visible;
                        }

                        M_Timer_Flag = false;
                        Window3.per_sum_.Per_in = 0;
                        Window3.per_sum_.Per_sum_in = Window3.per_sum_.Per_sum;
                        #region 初始化hashtable,人员表
                        foreach (var c in person)
                        {
                           c.Sign = "not sign in ";
                           c.SignTime = "--";
                            hashtable[int.Parse(c.Id)] = 0;
                        } 
                        #endregion
                        Send_.send_("qian_dao");
                        bt_bu_qian_dao.IsEnabled = false;
                        M_C_13_B1.Content = "Stop";
                    }
                    break;
                case "Stop":
                    MessageBoxResult msgResult1 = MessageBox.Show("Whether to end?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (msgResult1 == MessageBoxResult.Yes)
                    {
                        SI_win2.Id1 = 0;
                        M_Timer_Flag = true;
                        Send_.send_("jie_su_qian_dao");
                        bt_bu_qian_dao.IsEnabled = true;
                        M_C_13_B1.Content = "Start Sign In";
                        init_QD();
                    }
                    break;
            }
        }
        /// <summary>
        /// Make-up sign-in follows the same Start/Stop pattern but does not reset statuses or the
        /// hashtable. At Stop, init_QD therefore adds new sign-ins on top of earlier ones. The main
        /// sign-in button is disabled meanwhile.
        /// </summary>
        private void bt_bu_qian_dao_Click(object sender, RoutedEventArgs e)
        {
            switch ((string)bt_bu_qian_dao.Content)
            {
                case "MakeUp Sign In":
                    MessageBoxResult msgResult = MessageBox.Show("Whether to start?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (msgResult == MessageBoxResult.Yes)
                    {
                        SI_win2.Id1 = 1;
                        if (Win2.Visibility == Visibility.Hidden)
                        {
                            Win2.Visibility = Visibility.Visible;
                        }

                        M_Timer_Flag = false;
                        Send_.send_("bu_qian_dao");
                        bt_bu_qian_dao.Content = "Stop";
                        M_C_13_B1.IsEnabled = false;
                    }
                    break;
                case "Stop":
                    MessageBoxResult msgResult1 = MessageBox.Show("Whether to end?", "The system prompt", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (msgResult1 == MessageBoxResult.Yes)
                    {
                        SI_win2.Id1 = 0;
                        M_Timer_Flag = true;
                        Send_.send_("jie_su_bu_qian_dao");
                        bt_bu_qian_dao.Content = "MakeUp Sign In";
                        M_C_13_B1.IsEnabled = true;
                        init_QD();
                    }
                    break;
            }
            #endregion

        }

        /// <summary>
        /// Copies the selected index into M_S.Per_sum and shows the selected item in textBlock7.
        /// Convert.ToString gives an empty string when nothing is selected.
        /// </summary>
        private void CB_m1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            M_S.Per_sum = CB_m1.SelectedIndex;
            textBlock7.Text = Convert.ToString(CB_m1.SelectedItem);
        }
    }
}
