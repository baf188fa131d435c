/*
 * Event handlers for the main window's page tabs, meeting mode and speaker count buttons, volume
 * controls, and camera preset and movement controls. Most handlers store a setting in a field of
 * Window3.M_ and pass a command name to Send_.send_. The command, or whether any is sent, depends
 * on whether Window3.M_.ZJXH_FLAG is in the group 0x0226, 0x01C2 and 0x015F or the group 0x0230
 * and 0x01CC. DYFP_flag and SXTZ_flag are shared state: allocation buttons set the first and
 * preset or camera buttons the second. Page changes for the two-value group send "返回主页_A" or
 * "返回主页_B" for whichever flag is set, then clear both. The unit reset handler writes raw frames
 * straight to Window3.SP_01 and drives a progress bar through the Dispatcher.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Threading;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using System.Windows.Xps.Serialization;
using System.IO.Ports;
using System.Xml.Linq;
using System.ComponentModel.Design;
using WpfApplication13;
using System.Windows.Markup;

namespace WpfApplication13
{
    public partial class MainWindow : Window
    {
       
        /// <summary>
        /// Switches to the page with MId 14. For the two ZJXH_FLAG values 0x0230 and 0x01CC it
        /// first leaves any pending allocation or preset state. DYFP_flag at 1 sends "返回主页_A" and
        /// SXTZ_flag at 1 sends "返回主页_B"; both go out if both are 1. Both flags are then cleared
        /// and "返回主页" follows. The T_ and F_W_ handlers below repeat this block and differ in what
        /// comes after it.
        /// </summary>
        private void T_A_6_Checked(object sender, RoutedEventArgs e)
        {
            // Other ZJXH_FLAG values, including the 0x0226, 0x01C2 and 0x015F group used elsewhere
            // in this class, skip the return commands and only change MId.
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                if (DYFP_flag == 1)//选中为真 非1即0
                {
                    Send_.send_("返回主页_A");
                }
                if (SXTZ_flag == 1)
                {
                    Send_.send_("返回主页_B");
                }
                // Clearing both flags here means a second page change straight after this one
                // sends only "返回主页", not the _A or _B command again.
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");	//点击后首页命令也立即发出 所以 fenpei_flag!=1
            }
            // Set outside the flag check, so MId changes for every ZJXH_FLAG value.
            Window3.M_.MId = 14;               
        }//T_A_6_Checked        
        /// <summary>
        /// Same return sequence as T_A_6_Checked, then MId 13.
        /// </summary>
        private void T_A_5_Checked(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                if (DYFP_flag == 1)//选中为真 非1即0
                {
                    Send_.send_("返回主页_A");
                }
                if (SXTZ_flag == 1)
                {
                    Send_.send_("返回主页_B");
                }
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");	//点击后首页命令也立即发出 所以 fenpei_flag!=1
            }  
            Window3.M_.MId = 13; 
        }//T_A_5_Checked
        /// <summary>
        /// Same return sequence, then MId 12.
        /// </summary>
        private void T_B_5_Checked(object sender, RoutedEventArgs e)
        { 
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                if (DYFP_flag == 1)//选中为真 非1即0
                {
                    Send_.send_("返回主页_A");
                }
                if (SXTZ_flag == 1)
                {
                    Send_.send_("返回主页_B");
                }
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");	//点击后首页命令也立即发出 所以 fenpei_flag!=1
            }             
            Window3.M_.MId = 12;
        }//T_B_5_Checked
        /// <summary>
        /// Same return sequence, then MId 4; T_B_1 through T_B_4 map to MId 4, 5, 6 and 7 in that
        /// order.
        /// </summary>
        private void T_B_1_Checked(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                if (DYFP_flag == 1)//选中为真 非1即0
                {
                    Send_.send_("返回主页_A");
                }
                if (SXTZ_flag == 1)
                {
                    Send_.send_("返回主页_B");
                }
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");	//点击后首页命令也立即发出 所以 fenpei_flag!=1
            }
            Window3.M_.MId = 4;
        }//T_B_1_Checked
        /// <summary>
        /// MId 5 after the shared return sequence.
        /// </summary>
        private void T_B_2_Checked(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                if (DYFP_flag == 1)//选中为真 非1即0
                {
                    Send_.send_("返回主页_A");
                }
                if (SXTZ_flag == 1)
                {
                    Send_.send_("返回主页_B");
                }
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");	//点击后首页命令也立即发出 所以 fenpei_flag!=1
            }            
            Window3.M_.MId = 5;
        }//T_B_2_Checked
        private void T_B_3_Checked(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                if (DYFP_flag == 1)//选中为真 非1即0
                {
                    Send_.send_("返回主页_A");
                }
                if (SXTZ_flag == 1)
                {
                    Send_.send_("返回主页_B");
                }
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");	//点击后首页命令也立即发出 所以 fenpei_flag!=1
            }             
            Window3.M_.MId = 6;
        }//T_B_3_Checked
        private void T_B_4_Checked(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                if (DYFP_flag == 1)//选中为真 非1即0
                {
                    Send_.send_("返回主页_A");
                }
                if (SXTZ_flag == 1)
                {
                    Send_.send_("返回主页_B");
                }
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");	//点击后首页命令也立即发出 所以 fenpei_flag!=1
            }             
            Window3.M_.MId = 7;
        }//T_B_4_Checked
        /// <summary>
        /// Besides setting MId 8, rebinds dataGrid_biaojue_jieguo to biaojue_list so the grid shows
        /// the list's current contents.
        /// </summary>
        private void T_C_1_Checked(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                if (DYFP_flag == 1)//选中为真 非1即0
                {
                    Send_.send_("返回主页_A");
                }
                if (SXTZ_flag == 1)
                {
                    Send_.send_("返回主页_B");
                }
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");	//点击后首页命令也立即发出 所以 fenpei_flag!=1
            }
            Window3.M_.MId = 8;
            // Clearing ItemsSource first matters: assigning the same list reference again leaves
            // the dependency property unchanged, so no change is raised and the old rows stay.
            // Going through null makes the grid rebuild its rows from the list.
            dataGrid_biaojue_jieguo.ItemsSource = null;
            dataGrid_biaojue_jieguo.ItemsSource = biaojue_list;           
        }//T_C_1_Checked
        /// <summary>
        /// MId 9; refreshes dataGrid6 from xuanju_name_list with the same null-then-assign step.
        /// </summary>
        private void T_C_2_Checked(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                if (DYFP_flag == 1)//选中为真 非1即0
                {
                    Send_.send_("返回主页_A");
                }
                if (SXTZ_flag == 1)
                {
                    Send_.send_("返回主页_B");
                }
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");	//点击后首页命令也立即发出 所以 fenpei_flag!=1
            } 
            Window3.M_.MId = 9; 
            dataGrid6.ItemsSource = null;
            dataGrid6.ItemsSource = xuanju_name_list;           
        }//T_C_2_Checked
        /// <summary>
        /// MId 10; refreshes dataGrid_pingyi_jieguo from pingyi_list.
        /// </summary>
        private void T_C_3_Checked(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                if (DYFP_flag == 1)//选中为真 非1即0
                {
                    Send_.send_("返回主页_A");
                }
                if (SXTZ_flag == 1)
                {
                    Send_.send_("返回主页_B");
                }
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");	//点击后首页命令也立即发出 所以 fenpei_flag!=1
            } 
            Window3.M_.MId = 10;
            dataGrid_pingyi_jieguo.ItemsSource = null;
            dataGrid_pingyi_jieguo.ItemsSource = pingyi_list;           
        }//T_C_3_Checked
        /// <summary>
        /// MId 11; refreshes dataGrid_pingfen_jieguo from pingfen_name_list.
        /// </summary>
        private void T_C_4_Checked(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                if (DYFP_flag == 1)//选中为真 非1即0
                {
                    Send_.send_("返回主页_A");
                }
                if (SXTZ_flag == 1)
                {
                    Send_.send_("返回主页_B");
                }
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");	//点击后首页命令也立即发出 所以 fenpei_flag!=1
            } 
            Window3.M_.MId = 11;
            dataGrid_pingfen_jieguo.ItemsSource = null;
            dataGrid_pingfen_jieguo.ItemsSource = pingfen_name_list;            
        }//T_C_4_Checked 
        /// <summary>
        /// MId 17, then calls initHW, zeroes colort, sets F_W_1's text to white at size 14 and
        /// stops timerss. These steps run after MId is set and for every ZJXH_FLAG value.
        /// </summary>
        private void F_W_1_Checked(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                if (DYFP_flag == 1)//选中为真 非1即0
                {
                    Send_.send_("返回主页_A");
                }
                if (SXTZ_flag == 1)
                {
                    Send_.send_("返回主页_B");
                }
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");	//点击后首页命令也立即发出 所以 fenpei_flag!=1
            } 
            Window3.M_.MId = 17; 			
            initHW();			
			colort = 0;
            F_W_1.Foreground = new SolidColorBrush(Colors.White);
            F_W_1.FontSize = 14;
            timerss.Stop();            			
        }//F_W_1_Checked
        /// <summary>
        /// Exit handler. The return commands for the two-value group go out before the confirmation
        /// dialog, so both flags are cleared even when the user answers No.
        /// </summary>
        private void F_W_2_Checked(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                if (DYFP_flag == 1)//选中为真 非1即0
                {
                    Send_.send_("返回主页_A");
                }
                if (SXTZ_flag == 1)
                {
                    Send_.send_("返回主页_B");
                }
                DYFP_flag = 0;
                SXTZ_flag = 0;
                Send_.send_("返回主页");	//点击后首页命令也立即发出 所以 fenpei_flag!=1
            } 
			// MessageBox.Show blocks until the dialog closes; any answer other than Yes returns
			// with nothing more done.
			MessageBoxResult result = MessageBox.Show("您是否要退出系统？", "系统提示", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                // On Yes, "首页" is sent before "服务关闭", and only then is the window closed.
                Send_.send_("首页");
                Send_.send_("服务关闭");
                Close();
                // Environment.Exit(0) ends the process with exit code 0, whether or not other
                // threads are still running.
                System.Environment.Exit(0);
            }           
        }//F_W_2_Checked 
        /// <summary>
        /// Mode buttons: each stores a mode code in Id_Mode_1 (0x10 to 0x70 across the seven
        /// buttons) and sends "模式人数" for every ZJXH_FLAG value. This one sets 0x20 and leaves
        /// Id_Mode_2 as a Per_ button or an earlier mode button last set it.
        /// </summary>
        private void xian_jin_xian_chu_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_1 = 0x20;
            Send_.send_("模式人数");	//发送的命令
        }//xian_jin_xian_chu_Click
        /// <summary>
        /// Mode code 0x40; Id_Mode_2 is not touched.
        /// </summary>
        private void xian_zhi_fa_yan_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_1 = 0x40;
            Send_.send_("模式人数");	//发送的命令
        }//xian_zhi_fa_yan_Click
        /// <summary>
        /// Mode code 0x50; this button also fixes Id_Mode_2.
        /// </summary>
        private void zi_you_tao_lun_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_1 = 0x50;
            // Id_Mode_2 is written twice: 0xff is overwritten at once, so 0x06 is the value in
            // place when "模式人数" is sent.
            Window3.M_.Id_Mode_2 = 0xff;
            Window3.M_.Id_Mode_2 = 0x06;
            Send_.send_("模式人数");	//发送的命令
        }//zi_you_tao_lun_Click
        /// <summary>
        /// Mode code 0x10, with Id_Mode_2 forced to 0x01.
        /// </summary>
        private void zhu_xi_zhuan_yong_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_1 = 0x10;

            // The 0x0 written here is replaced by 0x01 on the following line before anything in
            // this handler reads it.
            Window3.M_.Id_Mode_2 = 0x0;
            Window3.M_.Id_Mode_2 = 0x01;           
            Send_.send_("模式人数");	//发送的命令
        }//zhu_xi_zhuan_yong_Click
        /// <summary>
        /// Mode code 0x30; Id_Mode_2 unchanged.
        /// </summary>
        private void hou_jin_xian_chu_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_1 = 0x30;
            Send_.send_("模式人数");	//发送的命令
        }//hou_jin_xian_chu_Click
        /// <summary>
        /// Mode code 0x60, with Id_Mode_2 set to 0x01.
        /// </summary>
        private void ya_dao_lun_ti_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_1 = 0x60;
            Window3.M_.Id_Mode_2 = 0x01;            
            Send_.send_("模式人数");	//发送的命令
        }//ya_dao_lun_ti_Click
        /// <summary>
        /// Mode code 0x70; Id_Mode_2 unchanged.
        /// </summary>
        private void shen_qing_fa_yan_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_1 = 0x70;
            Send_.send_("模式人数");	//发送的命令
        }//shen_qing_fa_yan_Click
        /// <summary>
        /// Count buttons Per_1 to Per_6 store 1 to 6 in Id_Mode_2, then choose the command by
        /// ZJXH_FLAG. The 0x0226, 0x01C2 and 0x015F group sends "模式人数", the same command the mode
        /// buttons use. The 0x0230 and 0x01CC group sends "发言人数". For any other value the count is
        /// stored but nothing is sent.
        /// </summary>
        private void Per_1_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_2 = 0x01;
            if (Window3.M_.ZJXH_FLAG == 0x0226 || Window3.M_.ZJXH_FLAG == 0x01C2 || Window3.M_.ZJXH_FLAG == 0x015F)
            {
                Send_.send_("模式人数");	//发送的命令
            }
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                Send_.send_("发言人数");	//发送的命令
            }           
        }//Per_1_Click
        /// <summary>
        /// Count 2, with the same flag-dependent command choice as Per_1_Click.
        /// </summary>
        private void Per_2_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_2 = 0x02;
            if (Window3.M_.ZJXH_FLAG == 0x0226 || Window3.M_.ZJXH_FLAG == 0x01C2 || Window3.M_.ZJXH_FLAG == 0x015F)
            {
                Send_.send_("模式人数");	//发送的命令
            }
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                Send_.send_("发言人数");	//发送的命令
            }             
        }//Per_2_Click
        private void Per_3_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_2 = 0x03;
            if (Window3.M_.ZJXH_FLAG == 0x0226 || Window3.M_.ZJXH_FLAG == 0x01C2 || Window3.M_.ZJXH_FLAG == 0x015F)
            {
                Send_.send_("模式人数");	//发送的命令
            }
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                Send_.send_("发言人数");	//发送的命令
            }             
        }//Per_3_Click
        private void Per_4_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_2 = 0x04;
            if (Window3.M_.ZJXH_FLAG == 0x0226 || Window3.M_.ZJXH_FLAG == 0x01C2 || Window3.M_.ZJXH_FLAG == 0x015F)
            {
                Send_.send_("模式人数");	//发送的命令
            }
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                Send_.send_("发言人数");	//发送的命令
            }           
        }//Per_4_Click
        private void Per_5_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_2 = 0x05;
            if (Window3.M_.ZJXH_FLAG == 0x0226 || Window3.M_.ZJXH_FLAG == 0x01C2 || Window3.M_.ZJXH_FLAG == 0x015F)
            {
                Send_.send_("模式人数");	//发送的命令
            }
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                Send_.send_("发言人数");	//发送的命令
            }            
        }//Per_5_Click
        /// <summary>
        /// Count 6, the largest of the six count buttons.
        /// </summary>
        private void Per_6_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_2 = 0x06;
            if (Window3.M_.ZJXH_FLAG == 0x0226 || Window3.M_.ZJXH_FLAG == 0x01C2 || Window3.M_.ZJXH_FLAG == 0x015F)
            {
                Send_.send_("模式人数");	//发送的命令
            }
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                Send_.send_("发言人数");	//发送的命令
            }             
        }//Per_6_Click
        /// <summary>
        /// Left option: sets Flag_M_Vol to 0 and sends "Flag_Vol", then copies the setting into the
        /// Mai_Vol attribute of the XDocument doc_per.
        /// </summary>
        private void radioButton1_Click(object sender, RoutedEventArgs e)
        {
            Flag_M_Vol = 0;//左开 右关
            Send_.send_("Flag_Vol");
            // Single() throws InvalidOperationException unless doc_per holds exactly one Flag
            // element. A missing Mai_Vol attribute makes the next line throw
            // NullReferenceException. The Select is an identity projection, and only the in-memory
            // document changes here.
            var flag = doc_per.Descendants("Flag").Select(el => el).Single();//定义element 从串口线程中更改串口节点内容 //from xd_doc 
            flag.Attribute("Mai_Vol").Value = "0";   
        }//radioButton1_Click
        /// <summary>
        /// Right option: the same steps with Flag_M_Vol 1 and Mai_Vol "1", so the field and the
        /// attribute stay in step.
        /// </summary>
        private void radioButton2_Click(object sender, RoutedEventArgs e)
        {
            Flag_M_Vol = 1;//左关 右开
            Send_.send_("Flag_Vol");
            var flag = doc_per.Descendants("Flag").Select(el => el).Single();//定义element 从串口线程中更改串口节点内容 //from xd_doc 
            flag.Attribute("Mai_Vol").Value = "1";            
        }//radioButton2_Click
        /// <summary>
        /// Empty; slider values are sent from the PreviewMouseUp handlers, once per release rather
        /// than on every step of a drag.
        /// </summary>
        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            
        }//Slider_ValueChanged 
        private void Slider_2_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            
        }//Slider_2_ValueChanged 
        /// <summary>
        /// Only the three-value ZJXH_FLAG group sends input volume. The (int) cast truncates toward
        /// zero, so a slider at 7.9 stores 7 in Id_Mode_3 before "shu_ru_yin_liang" is sent.
        /// </summary>
        private void Slider_1_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 0x0226 || Window3.M_.ZJXH_FLAG == 0x01C2 || Window3.M_.ZJXH_FLAG == 0x015F)
            {
                Window3.M_.Id_Mode_3 = (int)Slider_1.Value;
                Send_.send_("shu_ru_yin_liang");	//发送的命令
            }
        }//Slider_1_PreviewMouseUp
        /// <summary>
        /// Output volume has no ZJXH_FLAG check and is sent for every value; Id_Mode_4 gets the
        /// same truncation.
        /// </summary>
        private void Slider_2_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            Window3.M_.Id_Mode_4 = (int)Slider_2.Value;
            Send_.send_("shu_chu_yin_liang");	//发送的命令
        }//Slider_2_PreviewMouseUp
        /// <summary>
        /// Stores the chosen index in Id_Mode_5 for the three-value group only; SelectedIndex is -1
        /// when nothing is selected. Nothing is sent until Bt_dian_hua is clicked.
        /// </summary>
        private void CB_dian_hua_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 0x0226 || Window3.M_.ZJXH_FLAG == 0x01C2 || Window3.M_.ZJXH_FLAG == 0x015F)
            {
                Window3.M_.Id_Mode_5 = CB_dian_hua.SelectedIndex;
            }
        }//CB_dian_hua_SelectionChanged
        /// <summary>
        /// Sends "zhu_jie_mian" then "dian_hua_hui_yi", each followed by a 0x17 (23 ms) pause.
        /// Thread.Sleep runs on the UI thread, so the window stops responding for about 46 ms.
        /// Other ZJXH_FLAG values do nothing.
        /// </summary>
        private void Bt_dian_hua_Click(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 0x0226 || Window3.M_.ZJXH_FLAG == 0x01C2 || Window3.M_.ZJXH_FLAG == 0x015F)
            {                
                Send_.send_("zhu_jie_mian");
                Thread.Sleep(0x17);
                Send_.send_("dian_hua_hui_yi");	//发送的命令
                Thread.Sleep(0x17);
            }                        
        }//Bt_dian_hua_Click
        /// <summary>
        /// PreviewMouseLeftButtonDown tunnels through the tab to its content, so a click inside the
        /// tab's page also reaches this handler. The e.Source check keeps only clicks whose source
        /// is TabItem1 itself, and only the two-value group reacts.
        /// </summary>
        private void TabItem1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                if (e.Source == TabItem1)//只将设为非1时 才会执行返回主页命令
                {
                    if (DYFP_flag == 1)//选中为真 非1即0
                    {
                        Send_.send_("返回主页_A");
                    }
                    if (SXTZ_flag == 1)
                    {
                        Send_.send_("返回主页_B");
                    }
                    // The menu page command goes out after any _A or _B return command; the flags
                    // are cleared only after it.
                    Send_.send_("单元设置菜单页");
                    DYFP_flag = 0;//点击后需要将位置复位
                    SXTZ_flag = 0;
                }
            }
        }//TabItem1_PreviewMouseLeftButtonDown
        /// <summary>
        /// For the three-value group, a click on tabItem2 sends "tiao_zheng_yu_she_dian_jie_mian".
        /// For the two-value group it runs the return sequence, then sends "球机设置菜单页". Unlike
        /// TabItem1, the flags are cleared here before the page command.
        /// </summary>
        private void tabItem2_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 0x0226 || Window3.M_.ZJXH_FLAG == 0x01C2 || Window3.M_.ZJXH_FLAG == 0x015F)
            {
                if (e.Source == tabItem2)
                {
                    Send_.send_("tiao_zheng_yu_she_dian_jie_mian");
                }
            }
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                if (e.Source == tabItem2)
                {
                    if (DYFP_flag == 1)//选中为真 非1即0
                    {
                        Send_.send_("返回主页_A");
                    }
                    if (SXTZ_flag == 1)
                    {
                        Send_.send_("返回主页_B");
                    }
                    DYFP_flag = 0;//点击后需要将位置复位
                    SXTZ_flag = 0;
                    Send_.send_("球机设置菜单页");
                }
            }
        }//tabItem2_PreviewMouseLeftButtonDown
        /// <summary>
        /// Enters allocation state for every ZJXH_FLAG value: DYFP_flag 1 and SXTZ_flag 0, so the
        /// next page change or unit reset sends "返回主页_A".
        /// </summary>
        private void Bt_FenPei_Click(object sender, RoutedEventArgs e)
        {
            Send_.send_("fen_pei_yu_she_dian_jie_mian");//一允许分配点位置 二允许当前摄像机的预设点变动不会发送到网络上         
            DYFP_flag = 1;
            SXTZ_flag = 0;
        }//Bt_FenPei_Click
        /// <summary>
        /// Sends "Save_1" and leaves both states, so a later page change sends neither _A nor _B.
        /// </summary>
        private void button7_Click(object sender, RoutedEventArgs e)
        {
            Send_.send_("Save_1");	//发送的命令
            DYFP_flag = 0;//去除刚点完分配 点返回主页再点保存 的情况
            SXTZ_flag = 0;
        }//button7_Click
        /// <summary>
        /// Copies the copy combo's index into CB_qiu_ji_hao, and CB_qiu_ji_hao_SelectionChanged
        /// copies it back. Setting SelectedIndex to the value it already has raises no
        /// SelectionChanged, so the pair settles after one round.
        /// </summary>
        private void CB_qiu_ji_hao_Copy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CB_qiu_ji_hao.SelectedIndex = CB_qiu_ji_hao_Copy.SelectedIndex;
        }//CB_qiu_ji_hao_Copy_SelectionChanged
        /// <summary>
        /// Stores the camera index in Id_Mode_7 (-1 if none is selected). The three-value group
        /// then sends "qiu_ji_hao"; the two-value group instead enters allocation state, as
        /// Bt_FenPei_Click does.
        /// </summary>
        private void DY_qiu_ji_hao_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_7 = CB_qiu_ji_hao.SelectedIndex;//选择了球机号          
            if (Window3.M_.ZJXH_FLAG == 0x0226 || Window3.M_.ZJXH_FLAG == 0x01C2 || Window3.M_.ZJXH_FLAG == 0x015F)
            {
                Send_.send_("qiu_ji_hao");	//发送的命令
            }
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                Send_.send_("fen_pei_yu_she_dian_jie_mian");
                DYFP_flag = 1;
                SXTZ_flag = 0;	//显示其它号的预设点供分配 且其它号的点不会变
            }                  
        }//DY_qiu_ji_hao_Click        
        /// <summary>
        /// Unit reset, with one frame sequence per ZJXH_FLAG group. Every serial write and Sleep
        /// runs on the UI thread, so the window is blocked for the whole reset apart from what the
        /// Dispatcher.Invoke calls let through.
        /// </summary>
        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 0x0226 || Window3.M_.ZJXH_FLAG == 0x01C2 || Window3.M_.ZJXH_FLAG == 0x015F)
            {
                // This group's frames carry XOR checks in bytes 2 and 3. Byte 2 is the XOR of the
                // even-indexed bytes from 4 on; byte 3 is the XOR of byte 1 and the odd-indexed
                // bytes from 5 on. For the first frame, 7 ^ 10 = 13 and 0 ^ 234 = 234.
                byte[] Byte_FWDY = new byte[7];
                try
                {
                    Byte_FWDY[0] = 0x00;
                    Byte_FWDY[1] = 0x00;
                    Byte_FWDY[4] = 7;
                    Byte_FWDY[5] = 234;
                    Byte_FWDY[6] = 10;
                    Byte_FWDY[2] = (byte)(Byte_FWDY[4] ^ Byte_FWDY[6]);//对应异或
                    Byte_FWDY[3] = (byte)(Byte_FWDY[1] ^ Byte_FWDY[5]);//对应异或
                    // SerialPort.Write throws InvalidOperationException on a closed port and
                    // TimeoutException on a write timeout. Either sends control to the catch, and
                    // no further frames are written.
                    Window3.SP_01.Write(Byte_FWDY, 0, 7);//指定经过的字节数
                    // 0x42 is a 66 ms pause between frames.
                    Thread.Sleep(0x42);
                    Byte_FWDY[0] = 0x00;
                    Byte_FWDY[1] = 0x00;
                    Byte_FWDY[4] = 7;
                    Byte_FWDY[5] = 234;
                    // The second frame differs only in byte 6 (0x36), which gives byte 2 = 7 ^ 54
                    // = 49.
                    Byte_FWDY[6] = 0x36;
                    Byte_FWDY[2] = (byte)(Byte_FWDY[4] ^ Byte_FWDY[6]);//对应异或
                    Byte_FWDY[3] = (byte)(Byte_FWDY[1] ^ Byte_FWDY[5]);//对应异或
                    Window3.SP_01.Write(Byte_FWDY, 0, 7);//指定经过的字节数
                    Thread.Sleep(0x42);
                    Byte_FWDY[0] = 0x00;
                    Byte_FWDY[1] = 0x00;
                    Byte_FWDY[4] = 7;
                    // Third frame: byte 5 at 241 and byte 6 at 1 give check bytes 6 and 241. The
                    // code then waits 0x236, that is 566 ms, before the progress loop.
                    Byte_FWDY[5] = 241;
                    Byte_FWDY[6] = 0x01;
                    Byte_FWDY[2] = (byte)(Byte_FWDY[4] ^ Byte_FWDY[6]);//对应异或
                    Byte_FWDY[3] = (byte)(Byte_FWDY[1] ^ Byte_FWDY[5]);//对应异或
                    Window3.SP_01.Write(Byte_FWDY, 0, 7);//指定经过的字节数
                    Thread.Sleep(0x236);
                    // The delegate wraps Pro_Re_DanYuan.SetValue, so each Invoke below sets the
                    // bar's ValueProperty to the double it is given.
                    var UpdateProgressBarDelegate_FWDY = new UpdateProgressBarDelegate(Pro_Re_DanYuan.SetValue);
                    // BeginInvoke only queues the show at Normal priority. It runs when the
                    // dispatcher next processes its queue, which the first Background Invoke below
                    // causes.
                    this.Dispatcher.BeginInvoke((Action)(() => { Pro_Re_DanYuan.Visibility = Visibility.Visible; }));
                    // Runs from 0 to 0x64 inclusive, 101 passes, so the bar receives 1 through
                    // 101. With the 5 ms sleeps the loop takes a little over half a second.
                    for (int ia_02 = 0x00; ia_02 <= 0x64; ia_02++)//100遍0X0901
                    {
                        // At pass 0x32 (50), halfway through, one 8-byte frame is sent; its checks
                        // are 8 ^ 5 = 13 and 0 ^ 0xF0 ^ 0x0A = 0xFA.
                        if (ia_02 == 0x32)
                        {
                            Byte_FWDY = new byte[8];
                            Byte_FWDY[0] = 0x00;
                            Byte_FWDY[1] = 0x00;
                            Byte_FWDY[4] = 8;
                            Byte_FWDY[5] = 0xF0;
                            Byte_FWDY[6] = 0x05;
                            Byte_FWDY[7] = 0x0A;
                            Byte_FWDY[2] = (byte)(Byte_FWDY[4] ^ Byte_FWDY[6]);//对应异或
                            Byte_FWDY[3] = (byte)(Byte_FWDY[1] ^ Byte_FWDY[5] ^ Byte_FWDY[7]);//对应异或
                            Window3.SP_01.Write(Byte_FWDY, 0, 8);//指定经过的字节数
                        }
                        // Called from the UI thread at Background priority, Invoke does not run
                        // the delegate at once. The dispatcher first processes queued
                        // higher-priority work, including rendering, which lets the bar repaint
                        // between Sleep calls.
                        this.Dispatcher.Invoke(UpdateProgressBarDelegate_FWDY, System.Windows.Threading.DispatcherPriority.Background, new object[] { ProgressBar.ValueProperty, Convert.ToDouble(ia_02 + 1) });//执行委托 换个线程去执行委托 让该线程去dispath 前台线程
                        Thread.Sleep(0x05);
                    }//End for
                    // Hides the bar on the success path; the catch queues the same hide.
                    this.Dispatcher.BeginInvoke((Action)(() => { Pro_Re_DanYuan.Visibility = Visibility.Hidden; }));
                    // The success text and the reset of the camera combo and Id_Mode_8 are only
                    // reached if every write succeeded. An exception skips to the catch, which
                    // hides the bar, starts Visi_Clock again and reports the failure.
                    Bt_FuWeiDanYuan.Content = "成功";
                    // Resets the copy combo to the first camera; through
                    // CB_qiu_ji_hao_Copy_SelectionChanged this also selects index 0 in
                    // CB_qiu_ji_hao when it differed.
                    CB_qiu_ji_hao_Copy.SelectedIndex = 0;
                    Window3.M_.Id_Mode_8 = 0;//重置以借助去除之前选中球机一号的样子
                    Visi_Clock.Start();//复位之后需要启动计时器 让自动变为可操作，计时器是一直运行的中间停止了 通过启动后 可操作
                }
                catch (Exception)
                {
                    this.Dispatcher.BeginInvoke((Action)(() => { Pro_Re_DanYuan.Visibility = Visibility.Hidden; }));
                    Visi_Clock.Start();
                    MessageBox.Show("复位失败！");
                };
            }
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                // M_Timer_Flag is false for the whole reset and is set back to true at the end of
                // the successful path, or in the catch when a write fails.
                M_Timer_Flag = false;
                // Only DYFP_flag is checked here; a set SXTZ_flag is cleared without "返回主页_B"
                // being sent.
                if (DYFP_flag == 1)
                {
                    Send_.send_("返回主页_A");
                }
                DYFP_flag = 0;
                SXTZ_flag = 0;
                // This group sends one fixed 7-byte frame with no computed check bytes, then only
                // animates the bar.
                byte[] Byte_FWDY = new byte[7];
                try
                {
                    Byte_FWDY = new byte[7];
                    Byte_FWDY[0] = 0x05;
                    Byte_FWDY[1] = 0x10;
                    Byte_FWDY[2] = 0x03;
                    Byte_FWDY[3] = 0x02;
                    Byte_FWDY[4] = 0x5A;
                    Byte_FWDY[5] = 0x00;
                    Byte_FWDY[6] = 0x00;
                    Window3.SP_01.Write(Byte_FWDY, 0, 7);//指定经过的字节数
                    var UpdateProgressBarDelegate_FWDY = new UpdateProgressBarDelegate(Pro_Re_DanYuan.SetValue);
                    this.Dispatcher.BeginInvoke((Action)(() => { Pro_Re_DanYuan.Visibility = Visibility.Visible; }));
                    // 101 passes of 0x7d (125 ms) each hold the UI thread for about 12.6 seconds
                    // while the bar's value goes from 1 to 101.
                    for (int ia_02 = 0x00; ia_02 <= 0x64; ia_02++)//100遍
                    {
                        this.Dispatcher.Invoke(UpdateProgressBarDelegate_FWDY, System.Windows.Threading.DispatcherPriority.Background, new object[] { ProgressBar.ValueProperty, Convert.ToDouble(ia_02 + 1) });//执行委托 换个线程去执行委托 让该线程去dispath 前台线程
                        // The window is disabled after the first progress update has been
                        // dispatched. While later Invoke calls pump the dispatcher, a disabled
                        // window ignores mouse and keyboard input, so no other handler can be
                        // clicked mid-reset.
                        if (ia_02 == 0x00)
                        {
                            this.IsEnabled = false;
                        }
                        Thread.Sleep(0x7d);
                    }//End for
                    // Re-enabled before the success text and resets; the catch re-enables too,
                    // covering a failed write.
                    this.IsEnabled = true;
                    this.Dispatcher.BeginInvoke((Action)(() => { Pro_Re_DanYuan.Visibility = Visibility.Hidden; }));
                    // The success path matches the other group's, but also clears both flags again
                    // and restores M_Timer_Flag last.
                    Bt_FuWeiDanYuan.Content = "成功";
                    CB_qiu_ji_hao_Copy.SelectedIndex = 0;
                    Window3.M_.Id_Mode_8 = 0;//去掉保留上一次预设点的样子
                    DYFP_flag = 0;
                    SXTZ_flag = 0;
                    Visi_Clock.Start();//复位之后需要启动计时器 让自动变为可操作，计时器是一直运行的中间停止了 通过启动后 可操作
                    M_Timer_Flag = true;
                }
                catch (Exception)
                {
                    // Restores the window, bar, Visi_Clock and M_Timer_Flag in the same order as
                    // the success path, then shows the failure message.
                    this.IsEnabled = true;
                    this.Dispatcher.BeginInvoke((Action)(() => { Pro_Re_DanYuan.Visibility = Visibility.Hidden; }));
                    Visi_Clock.Start();
                    M_Timer_Flag = true;
                    MessageBox.Show("复位失败！");
                };
            }
        }//Button_Click_4
        /// <summary>
        /// Copies cb_yu_she_dian_Copy into cb_yu_she_dian. That change runs
        /// cb_yu_she_dian_SelectionChanged, which also stores the index in Id_Mode_8.
        /// </summary>
        private void cb_yu_she_dian_Copy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            cb_yu_she_dian.SelectedIndex = cb_yu_she_dian_Copy.SelectedIndex;
        }//cb_yu_she_dian_Copy_SelectionChanged
        /// <summary>
        /// Maps protocol index 0, 1, 2 to Id_Mode_6 values 0x10, 0x20, 0x30. Any other index, such
        /// as -1 when the selection is cleared, leaves Id_Mode_6 as it was. Bt_Clear_Click reads
        /// the combo index directly, not Id_Mode_6.
        /// </summary>
        private void CB_qiu_ji_xie_yi_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (CB_qiu_ji_xie_yi.SelectedIndex)
            {
                case 0x00:
                    {
                        Window3.M_.Id_Mode_6 = 0x10;
                        break;
                    }
                case 0x01:
                    {
                        Window3.M_.Id_Mode_6 = 0x20;
                        break;
                    }
                case 0x02:
                    {
                        Window3.M_.Id_Mode_6 = 0x30;
                        break;
                    }
            }//end swtch
        }//CB_qiu_ji_xie_yi_SelectionChanged        
        /// <summary>
        /// Leaves preset state before the protocol command: "返回主页_B" is sent only if SXTZ_flag is
        /// 1, and DYFP_flag is cleared without a return command. "qiu_ji_xie_yi" goes out for every
        /// ZJXH_FLAG value.
        /// </summary>
        private void bt_qiu_ji_xie_yi_Click(object sender, RoutedEventArgs e)
        {
            if (SXTZ_flag == 1)
            {
                Send_.send_("返回主页_B");
            }
            DYFP_flag = 0;
            SXTZ_flag = 0;
            Send_.send_("qiu_ji_xie_yi");	//发送的命令 
            
        }//bt_qiu_ji_xie_yi_Click
        /// <summary>
        /// Stores the preset index in Id_Mode_8 and copies it to the copy combo. With the mirror
        /// handler above, both combos and Id_Mode_8 agree after either combo changes.
        /// </summary>
        private void cb_yu_she_dian_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Window3.M_.Id_Mode_8 = cb_yu_she_dian.SelectedIndex;//选中该预设点
            cb_yu_she_dian_Copy.SelectedIndex = cb_yu_she_dian.SelectedIndex;
        }//cb_yu_she_dian_SelectionChanged
        /// <summary>
        /// Enters preset state: SXTZ_flag 1 and DYFP_flag 0, so the next page change sends "返回主页_B"
        /// rather than _A.
        /// </summary>
        private void bt_yu_she_dian_Click(object sender, RoutedEventArgs e)
        {
            Send_.send_("yu_she_dian");	//模式1  发送的命令
            
            DYFP_flag = 0;
            SXTZ_flag = 1;
        }//bt_yu_she_dian_Click        
        private void CB_qiu_ji_hao_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CB_qiu_ji_hao_Copy.SelectedIndex = CB_qiu_ji_hao.SelectedIndex;
        }//CB_qiu_ji_hao_SelectionChanged
        /// <summary>
        /// Stores the camera index, sends "qiu_ji_hao", then enters preset state as
        /// bt_yu_she_dian_Click does. DY_qiu_ji_hao_Click fills the same Id_Mode_7 field but enters
        /// allocation state for the two-value group.
        /// </summary>
        private void bt_qiu_ji_hao_Click(object sender, RoutedEventArgs e)
        {
            Window3.M_.Id_Mode_7 = CB_qiu_ji_hao.SelectedIndex;//选择了球机号
            Send_.send_("qiu_ji_hao");	//发送的命令
            DYFP_flag = 0;
            SXTZ_flag = 1;
        }//bt_qiu_ji_hao_Click
        /// <summary>
        /// Sends "Save" for every ZJXH_FLAG value and leaves both flags untouched; button7_Click
        /// sends "Save_1" and clears them.
        /// </summary>
        private void Bt_Save_Click(object sender, RoutedEventArgs e)
        {
            Send_.send_("Save");	//发送的命令
        }//Bt_Save_Click
        /// <summary>
        /// Clears a preset. For the three-value group it writes a raw frame to SP_01, with a layout
        /// chosen by CB_qiu_ji_xie_yi's index; for the two-value group it sends only "Clear".
        /// </summary>
        private void Bt_Clear_Click(object sender, RoutedEventArgs e)
        {
            if (Window3.M_.ZJXH_FLAG == 0x0226 || Window3.M_.ZJXH_FLAG == 0x01C2 || Window3.M_.ZJXH_FLAG == 0x015F)
            {
                // An index outside 0 to 2, including -1, matches no case and writes nothing.
                switch (CB_qiu_ji_xie_yi.SelectedIndex)
                {
                    case 0x00:
                        {
                            
                            // Protocol 0 frame: byte 12 is the sum of bytes 7 to 11 cut to a byte,
                            // byte 2 XORs even indices 4 to 12, and byte 3 XORs odd indices 1 to
                            // 11. Camera 2 and preset 3 give a sum of 10, byte 2 = 13 ^ 255 ^ 10 =
                            // 248 and byte 3 = 187 ^ 2 ^ 5 ^ 3 = 191.
                            byte[] Byte_G_3 = new byte[13];
                            Byte_G_3[0] = 0x00;
                            Byte_G_3[1] = 0x00;
                            Byte_G_3[4] = 13;
                            Byte_G_3[5] = 187;
                            Byte_G_3[6] = 0xFF;
                            Byte_G_3[7] = (byte)(CB_qiu_ji_hao.SelectedIndex + 0x00);
                            Byte_G_3[8] = 0x00;
                            Byte_G_3[9] = 0x05;
                            Byte_G_3[10] = 0x00;
                            Byte_G_3[11] = (byte)(cb_yu_she_dian.SelectedIndex + 0x00);
                            // In the default unchecked context the byte cast keeps the low 8 bits,
                            // so a sum of 260 stores 4.
                            Byte_G_3[12] = (byte)(Byte_G_3[7] + Byte_G_3[8] + Byte_G_3[9] + Byte_G_3[10] + Byte_G_3[11]);
                            Byte_G_3[2] = (byte)(Byte_G_3[4] ^ Byte_G_3[6] ^ Byte_G_3[8] ^ Byte_G_3[10] ^ Byte_G_3[12]);//对应异或
                            Byte_G_3[3] = (byte)(Byte_G_3[1] ^ Byte_G_3[5] ^ Byte_G_3[7] ^ Byte_G_3[9] ^ Byte_G_3[11]);//对应异或
                            Window3.SP_01.Write(Byte_G_3, 0, 13);//指定经过的字节数
                            break;
                        }
                    case 0x01:
                        {
                            // Protocol 1 frame is 14 bytes, with byte 12 fixed at 175 and an extra
                            // check in byte 13 that byte 3 also covers. Camera 2 and preset 3 give
                            // byte 7 = 1 and byte 13 = 1 ^ 5 ^ 3 ^ 0x0F = 8. They also give byte 2
                            // = 14 ^ 0xA0 ^ 175 = 1 and byte 3 = 187 ^ 1 ^ 5 ^ 3 ^ 8 = 180.
                            byte[] Byte_G_3_02 = new byte[14];
                            Byte_G_3_02[0] = 0x00;
                            Byte_G_3_02[1] = 0x00;
                            Byte_G_3_02[4] = 14;
                            Byte_G_3_02[5] = 187;
                            Byte_G_3_02[6] = 0xA0;
                            // Adding 0xFF and cutting to a byte gives the index minus one modulo
                            // 256: index 0 gives 255, index 1 gives 0, index 2 gives 1.
                            Byte_G_3_02[7] = (byte)(CB_qiu_ji_hao.SelectedIndex + 0xFF);//点哪个就是哪个
                            Byte_G_3_02[8] = 0x00;//这里如果修改为对应的球机号时 那么第二个符号又错了 所以不用改
                            Byte_G_3_02[9] = 0x05;//规约未修改
                            Byte_G_3_02[10] = 0x00;//通过点哪个是那个遍顺序号确定再使用减法确定
                            Byte_G_3_02[11] = (byte)(cb_yu_she_dian.SelectedIndex + 0x00);//转换为 十六进制的字节类型
                            Byte_G_3_02[12] = 175;//地址
                            Byte_G_3_02[13] = (byte)(Byte_G_3_02[7] ^ Byte_G_3_02[8] ^ Byte_G_3_02[9] ^ Byte_G_3_02[10] ^ Byte_G_3_02[11] ^ 0x0F);
                            Byte_G_3_02[2] = (byte)(Byte_G_3_02[4] ^ Byte_G_3_02[6] ^ Byte_G_3_02[8] ^ Byte_G_3_02[10] ^ Byte_G_3_02[12]);//对应异或
                            Byte_G_3_02[3] = (byte)(Byte_G_3_02[1] ^ Byte_G_3_02[5] ^ Byte_G_3_02[7] ^ Byte_G_3_02[9] ^ Byte_G_3_02[11] ^ Byte_G_3_02[13]);//对应异或
                            Window3.SP_01.Write(Byte_G_3_02, 0, 14);//指定经过的字节数        
                            break;
                        }
                    case 0x02:
                        {
                            // Protocol 2 frame puts the camera in byte 6 as index plus 0x81 (index
                            // 0 gives 0x81). Bytes 7 to 10 are fixed, byte 12 is 0xFF and there is
                            // no sum byte; the XOR checks cover the same positions as protocol 0.
                            byte[] Byte_G_3 = new byte[13];
                            Byte_G_3[0] = 0x00;
                            Byte_G_3[1] = 0x00;
                            Byte_G_3[4] = 13;
                            Byte_G_3[5] = 187;
                            Byte_G_3[6] = (byte)(CB_qiu_ji_hao.SelectedIndex + 0x81);
                            Byte_G_3[7] = 0x01;
                            Byte_G_3[8] = 0x04;
                            Byte_G_3[9] = 0x3F;
                            Byte_G_3[10] = 0x00;
                            Byte_G_3[11] = (byte)(cb_yu_she_dian.SelectedIndex);
                            Byte_G_3[12] = 0xFF;

                            Byte_G_3[2] = (byte)(Byte_G_3[4] ^ Byte_G_3[6] ^ Byte_G_3[8] ^ Byte_G_3[10] ^ Byte_G_3[12]);//对应异或
                            Byte_G_3[3] = (byte)(Byte_G_3[1] ^ Byte_G_3[5] ^ Byte_G_3[7] ^ Byte_G_3[9] ^ Byte_G_3[11]);//对应异或
                            Window3.SP_01.Write(Byte_G_3, 0, 13);//指定经过的字节数
                            break;
                        }
                }//end swtch
            }
            // The two-value group sends "Clear" instead; it shares no value with the three-value
            // group above, so at most one of the two blocks runs.
            if (Window3.M_.ZJXH_FLAG == 0x0230 || Window3.M_.ZJXH_FLAG == 0x01CC)
            {
                Send_.send_("Clear");	//发送的命令
            }
        }//Bt_Clear_Click         
        /// <summary>
        /// Direction buttons send their command on press through the Preview event; the matching
        /// release handlers below send "Stop", so each press is followed by a stop command on
        /// release.
        /// </summary>
        private void Bt_Up_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Up");	//发送的命令，将模式1改变为2 发送给串口使能
        }//Bt_Up_PreviewMouseLeftButtonDown
        private void Bt_Down_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Down");	//发送的命令
        }//Bt_Down_PreviewMouseLeftButtonDown
        private void Bt_Left_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Left");	//发送的命令
        }//Bt_Left_PreviewMouseLeftButtonDown
        private void Bt_Right_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Right");	//发送的命令
        }//Bt_Right_PreviewMouseLeftButtonDown
        /// <summary>
        /// The handler named Bt_Near sends "Far", and Bt_far below sends "Near".
        /// </summary>
        private void Bt_Near_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Far");	//发送的命令
        }//Bt_Near_PreviewMouseLeftButtonDown   
        private void Bt_far_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Near");	//发送的命令
        }//Bt_far_PreviewMouseLeftButtonDown
        /// <summary>
        /// The release handlers all send the same "Stop", whichever direction was pressed.
        /// </summary>
        private void Bt_Up_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Stop");	//发送的命令
        }//Bt_Up_PreviewMouseLeftButtonUp
        private void Bt_Down_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Stop");	//发送的命令
        }//Bt_Down_PreviewMouseLeftButtonUp
        private void Bt_Left_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Stop");	//发送的命令
        }//Bt_Left_PreviewMouseLeftButtonUp
        private void Bt_Right_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Stop");	//发送的命令
        }//Bt_Right_PreviewMouseLeftButtonUp
        private void Bt_Near_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_.send_("Stop");	//发送的命令
        }//Bt_Near_PreviewMouseLeftButtonUp
    }//class MainWindow : Window
}//namespace WpfApplication13
