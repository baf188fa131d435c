/*
 * Event handlers for one part of the main window. They drive a reset sequence that writes byte
 * frames to Window3.SP_01, validate an account and password change and write it to Pass.xml, and
 * style the textBox_renmeren display. They also switch the rating words shown here and on Win2,
 * show or hide Win2, and reset or assign sequence numbers. Long operations run on the UI thread:
 * they hold M_Timer_Flag false, step a progress bar with Thread.Sleep between steps, then restart
 * Visi_Clock. Several handlers also pass command strings to Send_.send_.
 */
using Microsoft.Win32;
using System;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Threading;
using WpfApplication13.BindMode;

namespace WpfApplication13
{
    public partial class MainWindow : Window

    {
        /// <summary>
        /// Fires when the left button is released over Bt_far (the preview event, so before child
        /// elements see it) and passes the string "Stop" to Send_.send_.
        /// </summary>
        private void Bt_far_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Send_.send_("Stop");
        }
        /// <summary>
        /// 大通道复位求己号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bt_FuWeiQiuJi_Click(object sender, RoutedEventArgs e)
        {
            // Window3.M_.ZJXH_FLAG selects between two send sequences. The two conditions share no
            // value, so at most one block runs, and any other value does nothing. M_Timer_Flag
            // stays false for the whole sequence and is set back to true on both success and
            // failure.
            if (Window3.M_.ZJXH_FLAG == 550 || Window3.M_.ZJXH_FLAG == 450 || Window3.M_.ZJXH_FLAG == 351)
            {
                M_Timer_Flag = false;
                byte[] data = new byte[7];
                try
                {
                    // Each 7-byte frame carries two XOR check bytes. Byte 2 is length XOR data and
                    // byte 3 is attribute XOR protocol type. For this frame that gives 0x07 ^ 0x0A
                    // = 0x0D and 0x00 ^ 0xEA = 0xEA. The fields are filled before the checks
                    // because the checks read them.
                    data[0] = 0x00; //头帧
                    data[1] = 0x00; //属性
                    data[4] = 0x07;//长度
                    data[5] = 0xEA;//协议类型
                    data[6] = 0x0A;//数据
                    data[2] = (byte)(data[4] ^ data[6]);  //高校验
                    data[3] = (byte)(data[1] ^ data[5]);  //低校验
                    Window3.SP_01.Write(data, 0, 7); //发送
                    // Each pause sits between writes, so a frame is only written after the
                    // previous one and its delay. The three pauses before the last frame add up to
                    // about 0.7 s.
                    Thread.Sleep(66);

                    data[0] = 0x00; //头帧
                    data[1] = 0x00; //属性
                    data[4] = 0x07;//长度
                    data[5] = 0xEA;//协议类型
                    data[6] = 0x34;//数据
                    data[2] = (byte)(data[4] ^ data[6]);  //高校验
                    data[3] = (byte)(data[1] ^ data[5]);  //低校验
                    Window3.SP_01.Write(data, 0, 7); //发送
                    Thread.Sleep(66);

                    data[0] = 0x00; //头帧
                    data[1] = 0x00; //属性
                    data[4] = 0x07;//长度
                    data[5] = 0xF1;//协议类型
                    data[6] = 0x01;//数据
                    data[2] = (byte)(data[4] ^ data[6]);  //高校验
                    data[3] = (byte)(data[1] ^ data[5]);  //低校验
                    Window3.SP_01.Write(data, 0, 7); //发送
                    Thread.Sleep(566);

                    // The last frame is one byte longer. Its low check also folds in the extra
                    // data byte: 0x00 ^ 0xF0 ^ 0x0A = 0xFA, and the high check is 0x08 ^ 0x05 =
                    // 0x0D.
                    data = new byte[8];
                    data[0] = 0x00; //头帧
                    data[1] = 0x00; //属性
                    data[4] = 0x08;//长度
                    data[5] = 0xF0;//协议类型
                    data[6] = 0x05;//数据
                    data[7] = 0x0A;//数据
                    data[2] = (byte)(data[4] ^ data[6]);  //高校验
                    data[3] = (byte)(data[1] ^ data[5] ^ data[7]);  //低校验
                    Window3.SP_01.Write(data, 0, 8); //发送
                    //更新进度条
                    UpdateProgressBarDelegate updatePbDelegate = new UpdateProgressBarDelegate(Pro_QIUJI.SetValue);
                    Dispatcher.BeginInvoke(new Action(delegate()
                    {
                        Pro_QIUJI.Visibility = System.Windows.Visibility.Visible;
                    }));
                    // The loop gives the progress bar values 1 to 101. It sleeps 100 ms per pass,
                    // about 10 s in total, and the window is disabled after the first value.
                    // Invoke at Background priority runs the queued work first, including the
                    // BeginInvoke that shows the bar, so the bar can update while this handler
                    // blocks the UI thread.
                    for (int i = 0; i <= 100; ++i)
                    {
                        Dispatcher.Invoke(updatePbDelegate,
                            System.Windows.Threading.DispatcherPriority.Background,
                            new object[] { ProgressBar.ValueProperty, Convert.ToDouble((i + 1)) });
                        if (i == 0)
                        {
                            this.IsEnabled = false;
                        }
                        Thread.Sleep(100);
                    }
                    this.IsEnabled = true;
                    this.Dispatcher.BeginInvoke(new Action(delegate()
                    {
                        Pro_QIUJI.Visibility = System.Windows.Visibility.Hidden;
                    }));
                    // Only reached if every write succeeded. An exception from SP_01.Write jumps
                    // to the catch, which re-enables the window, hides the bar and restarts the
                    // clock but leaves the button text unchanged.
                    Bt_FuWeiQiuJi.Content = "成功";
                    CB_qiu_ji_hao.SelectedIndex = 0; //将当前的求己号状态改为"正常"
                    Window3.M_.Id_Mode_8 = 0;
                    Send_.send_("tiao_zheng_yu_she_dian_jie_mian");
                    Visi_Clock.Start();
                    M_Timer_Flag = true;
                }
                catch (Exception)
                {
                    this.IsEnabled = true;
                    this.Dispatcher.BeginInvoke(new Action(delegate()
                    {
                        Pro_QIUJI.Visibility = System.Windows.Visibility.Hidden;
                    }));
                    Visi_Clock.Start();
                    M_Timer_Flag = true;
                    MessageBox.Show("复位失败！");
                }
            }
            // In this branch one 7-byte frame is sent with no computed check bytes. If SXTZ_flag
            // is 1, "返回主页_B" is sent first, and then both DYFP_flag and SXTZ_flag are cleared
            // before the frame goes out.
            if (Window3.M_.ZJXH_FLAG == 560 || Window3.M_.ZJXH_FLAG == 460)
            {
                M_Timer_Flag = false;
                byte[] data = new byte[7];
                try
                {
                    if (SXTZ_flag == 1)
                    {
                        Send_.send_("返回主页_B");
                    }
                    DYFP_flag = 0;
                    SXTZ_flag = 0;
                    data = new byte[7];
                    data[0] = 0x05; //外围电路
                    data[1] = 0x0E;
                    data[2] = 0x09; //外围电路程序号
                    data[3] = 0x02;//外围电路程序号
                    data[4] = 0x5A;//信道1
                    data[5] = 0x00;//信道2
                    data[6] = 0x00;//信道3
                    Window3.SP_01.Write(data, 0, 7); //发送   
                    //更新进度条
                    UpdateProgressBarDelegate updatePbDelegate = new UpdateProgressBarDelegate(Pro_QIUJI.SetValue);
                    Dispatcher.BeginInvoke(new Action(delegate()
                    {
                        Pro_QIUJI.Visibility = System.Windows.Visibility.Visible;
                    }));
                    // Same progress pattern as the first branch, but with 125 ms per step, so
                    // about 12.6 s across the 101 values. Unlike the first branch, no Send_.send_
                    // call follows on success.
                    for (int i = 0; i <= 100; ++i)
                    {
                        Dispatcher.Invoke(updatePbDelegate,
                            System.Windows.Threading.DispatcherPriority.Background,
                            new object[] { ProgressBar.ValueProperty, Convert.ToDouble((i + 1)) });
                        if (i == 0)
                        {
                            this.IsEnabled = false;
                        }
                        Thread.Sleep(125);
                    }
                    this.IsEnabled = true;
                    this.Dispatcher.BeginInvoke(new Action(delegate()
                    {
                        Pro_QIUJI.Visibility = System.Windows.Visibility.Hidden;
                    }));
                    Bt_FuWeiQiuJi.Content = "成功";
                    CB_qiu_ji_hao.SelectedIndex = 0; //将当前的求己号状态改为"正常"
                    Window3.M_.Id_Mode_8 = 0;
                    Visi_Clock.Start();
                    M_Timer_Flag = true;
                }
                catch (Exception)
                {
                    this.IsEnabled = true;
                    this.Dispatcher.BeginInvoke(new Action(delegate()
                    {
                        Pro_QIUJI.Visibility = System.Windows.Visibility.Hidden;
                    }));
                    Visi_Clock.Start();
                    M_Timer_Flag = true;
                    MessageBox.Show("复位失败！");
                }
            }
        }

        private void Name_new_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void TextBox_ol_GotFocus(object sender, RoutedEventArgs e)
        {
           
        }

        private void TextBox_ol_LostFocus(object sender, RoutedEventArgs e)
        {
            // Only sets the error hint when focus leaves with a wrong old password. The hint is
            // put back to a prompt or "正确" by TextBox_ol_TextChanged_1 on the next edit.
            if (TextBox_ol.Text != Window3.PassWord_string)
            {
                Tb_2.Text = "错误，请输入正确的密码";
                Tb_2.Foreground = new SolidColorBrush(Colors.Red);
            }
        }

        private void TextBox_ol_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        /// <summary>
        /// Live hint for the new account name. Any non-blank text (checked after Trim) turns Tb_1
        /// green. Editing the name also swaps a leftover success message in Tb_4 back to the
        /// grey-blue prompt, so a new change has to be confirmed again.
        /// </summary>
        private void Name_new_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            if (Name_new.Text.Trim() != "")
            {
                Tb_1.Text = "正确";
                Tb_1.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 255, 156));
                if (Tb_4.Text =="密码修改成功!")
                {
                   Tb_4.Text= "*请输入新密码";
                   Tb_4.Foreground = new SolidColorBrush(Color.FromArgb(255, 92, 131, 161));
                }
                
            }
            else
            {
                Tb_1.Text = "*请输入新账号";
                Tb_1.Foreground = new SolidColorBrush(Color.FromArgb(255, 92, 131, 161));
            }
        }

        private void TextBox_ol_TextChanged_1(object sender, TextChangedEventArgs e)
        {

            // Editing the old password clears a leftover success message in the same way. Tb_2
            // shows "正确" only while the text exactly matches Window3.PassWord_string
            // (case-sensitive, no trimming).
            if(Tb_4.Text=="密码修改成功!")
            {
                Tb_4.Text = "*请输入新密码";
                Tb_4.Foreground = new SolidColorBrush(Color.FromArgb(255, 92, 131, 161));
            }
            if (TextBox_ol.Text == Window3.PassWord_string)
            {
                Tb_2.Text = "正确";
                Tb_2.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 255, 156));
            }
            else
            {
                Tb_2.Foreground = new SolidColorBrush(Color.FromArgb(255, 92, 131, 161));
                Tb_2.Text = "*请输入旧密码";
            }
        }

        private void passWord_new_PasswordChanged(object sender, RoutedEventArgs e)
        {
           
            if (passWord_new.Password != "")
            {
                Tb_3.Text = "正确";
                Tb_3.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 255, 156));
            }
            else if(passWord_new.Password == "")
            {
                Tb_3.Text = "*请输入新密码";
                Tb_3.Foreground = new SolidColorBrush(Color.FromArgb(255, 92, 131, 161));
            }
            // Any change to the new password resets Tb_4 to the prompt, because an earlier
            // confirmation result no longer applies.
            Tb_4.Text = "*请输入新密码";
            Tb_4.Foreground = new SolidColorBrush(Color.FromArgb(255, 92, 131, 161));
        }

        /// <summary>
        /// Runs on every keystroke in the confirmation box, and also when this handler sets
        /// PassWord_ok.Password itself, because that raises PasswordChanged again. The checks run
        /// in order: full success, empty name, wrong old password, empty new password, then a
        /// mismatch. Only the first failing rule is shown.
        /// </summary>
        private void PassWord_ok_PasswordChanged(object sender, RoutedEventArgs e)
        {
           
            
            if (PassWord_ok.Password == passWord_new.Password && TextBox_ol.Text == Window3.PassWord_string && Name_new.Text.Trim() != "" && passWord_new.Password != "")
            {
                
                // Tb_4_just_set is set before the confirmation box is cleared. The re-entrant call
                // then finds an empty confirmation that is shorter than the new password and Tb_4
                // showing success, so it only resets the flag and the success message stays.
                Tb_4_just_set = true;
                Tb_4.Text = "密码修改成功!";
                Tb_4.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 255, 156));
                PassWord_ok.Password = "";
                // The path is relative, so it is resolved against the process's current directory.
                // Single() throws unless exactly one "word" element has key "1", and that
                // element's Name and ID attributes are overwritten with the new name and password
                // before the file is saved.
                XElement xElement = XElement.Load("..\\..\\source\\Pass.xml");
                 XElement xElement2 = xElement.Descendants("word").Where(db => db.Attribute("key").Value == "1").Single();
                 xElement2.SetAttributeValue("Name", Name_new.Text.Trim()); 
                   xElement2.SetAttributeValue("ID",passWord_new.Password );                  
                   xElement.Save("..\\..\\source\\Pass.xml");
            }
            else if (Name_new.Text.Trim() == "")
            {
                Tb_1.Text = "错误，请输入账号";
                Tb_1.Foreground = new SolidColorBrush(Colors.Red);
                PassWord_ok.Password = "";
            }
            else if (TextBox_ol.Text != Window3.PassWord_string)
            {
                Tb_2.Text = "错误，请输入正确的密码";
                Tb_2.Foreground = new SolidColorBrush(Colors.Red);
                PassWord_ok.Password = "";
            }
            else if (passWord_new.Password == "")
            {
                Tb_3.Text = "错误，请输入密码！";
                Tb_3.Foreground = new SolidColorBrush(Colors.Red);
                PassWord_ok.Password = "";
                PassWord_ok.Password = "";
            }
            else if (PassWord_ok.Password != passWord_new.Password)
            {
                // A confirmation as long as the new password but different is a finished wrong
                // entry. The error is shown and the box is cleared, and the re-entrant call keeps
                // the error because of the flag, just as on success.
                if(passWord_new.Password.Length == PassWord_ok.Password.Length)
                {
                    Tb_4_just_set = true;
                    Tb_4.Text = "错误，两次输入的密码不一致！";
                    Tb_4.Foreground = new SolidColorBrush(Colors.Red);
                    PassWord_ok.Password = "";
                }
                else if(passWord_new.Password.Length < PassWord_ok.Password.Length)
                {
                    Tb_4_just_set = true;
                    Tb_4.Foreground = new SolidColorBrush(Colors.Red);
                    Tb_4.Text = "错误，两次输入的密码不一致！";
                }
                else if (passWord_new.Password.Length > PassWord_ok.Password.Length && (Tb_4.Text == "密码修改成功!" || Tb_4.Text== "错误，两次输入的密码不一致！"))
                {
                    if(!Tb_4_just_set)
                    {
                        Tb_4.Text = "*请输入新密码";
                        Tb_4.Foreground = new SolidColorBrush(Color.FromArgb(255, 92, 131, 161));
                    }
                   else if(Tb_4_just_set)
                    {
                        Tb_4_just_set = false;
                    }
                    
                }
                else if (passWord_new.Password.Length > PassWord_ok.Password.Length && Tb_4.Text != "密码修改成功!")
                {
                    Tb_4.Text = "*请输入新密码";
                    Tb_4.Foreground = new SolidColorBrush(Color.FromArgb(255, 92, 131, 161));
                    Tb_4_just_set = false;
                }
                
            }
           
        }

        private void bt_bei_jing_xuan_ze_Click(object sender, RoutedEventArgs e)
        {
            
            // Sets the background of the textBox_renmeren display to the chosen picture.
            // ShowDialog returns a nullable bool, and .Value reads false when the dialog is
            // cancelled. The picture is loaded from the absolute file path, and a file that cannot
            // be read as an image only shows a message.
            OpenFileDialog fileDlg = new OpenFileDialog();
            fileDlg.Filter = "图像文件|*.jpg;*.png;*.jpeg;*.bmp;*.gif|所有文件|*.*";
            if (fileDlg.ShowDialog().Value)
            {
                try
                {
                    textBox_renmeren.Background = new ImageBrush()
                    {
                       ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(fileDlg.FileName))
                    };
                }
                catch (Exception)
                {
                    MessageBox.Show("无法打开该图片！");
                }
            }
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // The image brush set here is replaced right away, so the background the user sees
            // ends up plain white.
            textBox_renmeren.Background = new ImageBrush()
            {
                ImageSource = null
            };
            textBox_renmeren.Background = new SolidColorBrush(Colors.White);
        }

        private void bt_zi_ti_da_xiao_Click(object sender, RoutedEventArgs e)
        {
            // The font size is the combo index plus 6: index 0 gives 6, index 10 gives 16, and
            // with nothing selected (-1) it gives 5.
            textBox_renmeren.FontSize = cb_zi_ti_da_xiao.SelectedIndex + 6;         
        }

        private void cb_zi_ti_da_xiao_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void Cb_zi_ti_yan_se_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void bt_zi_ti_yan_se_Click(object sender, RoutedEventArgs e)
        {
            // Indices 0 to 4 map to black, white, green, yellow and red. Any other index,
            // including -1 when nothing is selected, leaves the current text colour as it is.
            switch(Cb_zi_ti_yan_se.SelectedIndex)
            {
                case 0:textBox_renmeren.Foreground = new SolidColorBrush(Colors.Black);
                    break;
                case 1:textBox_renmeren.Foreground = new SolidColorBrush(Colors.White);
                    break;
                case 2:textBox_renmeren.Foreground = new SolidColorBrush(Colors.Green);
                    break;
                case 3:textBox_renmeren.Foreground = new SolidColorBrush(Colors.Yellow);
                    break;
                case 4:textBox_renmeren.Foreground = new SolidColorBrush(Colors.Red);
                    break;              
            }
        }
        
    //满意度
        private void T_4_1_Checked(object sender, RoutedEventArgs e)
        {
            // Switches all four tab controls to their second page. An exception is swallowed, so
            // one failing assignment quietly skips the ones after it.
            try
            {
                tabControl1.SelectedIndex = 1;
                tabControl2.SelectedIndex = 1;
                tabControl3.SelectedIndex = 1;
                tabControl4.SelectedIndex = 1;
            }
            catch (Exception)
            {

            }
        }

        private void T_4_2_Checked(object sender, RoutedEventArgs e)
        {
            
            try
            {
                // Switches all four tab controls back to their first page, with the same silent
                // handling of exceptions as T_4_1_Checked.
                tabControl1.SelectedIndex = 0;
                tabControl2.SelectedIndex = 0;
                tabControl3.SelectedIndex = 0;
                tabControl4.SelectedIndex = 0;
            }
            catch (Exception)
            {
              
            }
        }
        
        /// <summary>
        /// 满意度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton4_Checked(object sender, RoutedEventArgs e)
        {
            // Window3.intMK is set to 0 for this wording and to 1 for the wording in
            // radioButton3_Checked. The three labels are written on both this window and Win2 so
            // both show the same words.
            Window3.intMK = 0;
            Win2.txt_str4.Text = "满意";
            Win2.txt_str5.Text = "基本满意";
            Win2.txt_str6.Text = "不满意";
            txt_str1.Text = "满意";
            txt_str2.Text = "基本满意";
            txt_str3.Text = "不满意";
        }

        private void radioButton3_Checked(object sender, RoutedEventArgs e)
        {
            Window3.intMK = 1;
            txt_str1.Text = "好评";
            txt_str2.Text = "中评";
            txt_str3.Text = "差评";
            Win2.txt_str4.Text = "好评";
            Win2.txt_str5.Text = "中评";
            Win2.txt_str6.Text = "差评";
        }

        private void button6_Click(object sender, RoutedEventArgs e)
        {
            // Toggles Win2 between Hidden and Visible and updates the button text to match. A
            // Collapsed window matches neither case, so the button then does nothing.
            switch (Win2.Visibility)
            {
                case System.Windows.Visibility.Hidden:
                    Win2.Visibility = System.Windows.Visibility.Visible;
                    button6.Content = "关闭副屏";
                    break;
                case System.Windows.Visibility.Visible:
                    Win2.Visibility = System.Windows.Visibility.Hidden;
                    button6.Content = "打开副屏";
                    break;
            }
        }

        private void bt_fu_wei_xu_hao_Click(object sender, RoutedEventArgs e)
        {
            // Clears the shared totals and every local collection, and passes an empty list to
            // BLL_M.Save. It also clears Window3.list_H_W and unbinds data_F_W, so the grid stops
            // showing the old rows.
            Window3.per_sum_.Per_sum = 0; //人数总数
            Window3.per_sum_.Per_in = 0;  //人数 进来的
            Window3.R_int = 0; //IP 总数
            hashtable.Clear();
            hashtable1.Clear();
            hashtable2.Clear();
            hashtable3.Clear();
            hashtable4.Clear();
            person.Clear();
            list_F_W_New.Clear();
            BLL_M Bll_= new BLL_M();
            Bll_.Save(new List<Mode1>());         
            Window3.list_H_W.Clear();
            data_F_W.ItemsSource = null;
            // "fu_wei_xu_hao" is sent before the wait and "jie_su_fu_wei_xu_hao" after it, so the
            // two commands are about 2.5 s apart (101 steps of 25 ms) while the window is
            // disabled.
            Send_.send_("fu_wei_xu_hao");//复位序号 
            UpdateProgressBarDelegate updatePbDelegate = new UpdateProgressBarDelegate(Pro_FuWeiDanYuan.SetValue);           
            Dispatcher.BeginInvoke(new Action(delegate()
            {
                Pro_FuWeiDanYuan.Visibility=System.Windows.Visibility.Visible;
            }));
            for (int i = 0; i <= 100; ++i)
             {
                 Dispatcher.Invoke(updatePbDelegate,
                         System.Windows.Threading.DispatcherPriority.Background,
                         new object[] { ProgressBar.ValueProperty, Convert.ToDouble((i + 1)) });
                 if (i == 0)
                 {
                     this.IsEnabled = false;
                 }
                 Thread.Sleep(25);
             }
             this.IsEnabled = true;
            Send_.send_("jie_su_fu_wei_xu_hao");//解锁  复位 序号    
            Dispatcher.BeginInvoke(new Action(delegate()
             {
                 Pro_FuWeiDanYuan.Visibility = System.Windows.Visibility.Hidden;
             })); 
             bt_fu_wei_xu_hao.Content = "复位成功";
             Visi_Clock.Start();
        }

        private void bt_xu_hao_fen_pei_Click(object sender, RoutedEventArgs e)
        {
            // The button's current text decides the action, so each click toggles between start
            // and end. Text that matches neither case does nothing.
            switch((string)bt_xu_hao_fen_pei.Content)
            {
                // Starting sets Window3.R_int to 0, locks the reset button and holds M_Timer_Flag
                // false. MhandEvent is set to null before it is subscribed, so repeated starts
                // never stack more than one UpdateDatagrid_person handler.
                case "序号分配":M_Timer_Flag = false;
                        Window3.R_int = 0;
                        bt_fu_wei_xu_hao.IsEnabled = false;
                        bt_xu_hao_fen_pei.Content = "结束";
                        MhandEvent = null;
                        MhandEvent += new Mhand(UpdateDatagrid_person);
                        Send_.send_("xu_hao_fen_pei");
                          break;
                case "结束": M_Timer_Flag = true;
                        bt_fu_wei_xu_hao.IsEnabled = true;
                        bt_xu_hao_fen_pei.Content = "序号分配";
                        // When the session ends, the handler is called once for each index below
                        // the current Window3.R_int, which adds one row per recorded number. The
                        // event is then cleared, so a second end cannot add the rows twice. If
                        // R_int is still 0, no rows are added.
                        if (MhandEvent!=null)
                        {                        
                            for (int i = 0; i < Window3.R_int; i++)
                            {
                                MhandEvent(i);
                            }   
                            MhandEvent = null;
                        }
                        Send_.send_("jie_su_xu_hao_fen_pei");
                   break;
         }
        }
        /// <summary>       
        /// 初始化序号
        /// </summary>
        public void UpdateDatagrid_person(int i)
        {
                // Adds one blank, unsigned row ("未签到", time "--") whose Id is the text form of
                // Window3.R_[i] and whose Desciption is Window3.sexType. R_ must hold at least as
                // many entries as the count that drives the loop calling this method.
                person.Add(new human()
                {
                    Id = Window3.R_[i].ToString(),
                    Name = "",
                    Sex = "",
                    Party = "",
                    Sign = "未签到",
                    SignTime = "--",
                    Party_1 = "",
                    Party_2 = "",
                    Party_3 = "",
                    Party_4 = "",
                    Party_5 = "",
                    Party_6 = "",
                    Party_7 = "",
                    Desciption = Window3.sexType
                });
                
         }
       
   }
}
