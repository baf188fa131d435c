/*
 * Serves as the login window and also owns the single serial link to the host device, which the
 * rest of the program reaches through static fields. The constructor configures SP_01.
 * Window_Loaded then loads the account and language from Pass.xml and opens each serial port in
 * turn, sending query commands until SP_01_DataReceived recognises a reply and sets COM_fg; if no
 * port answers, the process exits. From then on the receive handler runs off the UI thread under a
 * lock on SP_01 and turns frames into call-list entries, device settings, and customer check-in
 * and vote tables held on MainWindow or MainWindow_EN. Logging in by button or Enter compares the
 * typed name and password with the loaded values, shows one of the two main windows and hides this
 * one, leaving the port and all statics alive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Xml.Linq;
using System.Windows.Threading;
using System.Timers;
using System.Threading;
using System.Collections;//定义集合堆栈
using System.IO.Ports;
using WpfApplication13.BindMode;
using System.Diagnostics;

namespace WpfApplication13
{
    /// <summary>
    /// Window3.xaml 的交互逻辑
    /// </summary>
    /// 
    public partial class Window3 : Window
    {
        /// <summary>
        /// Set to 550, 450 or 351 when the matching identification reply arrives; replies
        /// recognised as 560 or 460 do not set it. Window_Loaded reads it between queries, and a
        /// value of 0 means further query commands are still sent to the current port.
        /// </summary>
        public static int Version_Num = 0;

        /// <summary>
        /// Shared call list written from the serial thread. Each wireless call notification either
        /// updates every entry with the same Id_H_2 or appends a new one, and the list is sorted
        /// again on Str_Time after each notification.
        /// </summary>
        public static List<Mode1> list_H_W = new List<Mode1>();

        /// <summary>
        /// Receives the account name as key and the password as value from Pass.xml when the window
        /// loads.
        /// </summary>
        public static Hashtable hashtable_key_ = new Hashtable();

        /// <summary>
        /// Only "CH" and "EN" are acted on. It picks which main window's tables the evaluation
        /// frames update and the language of most message boxes. It is set from Pass.xml on load
        /// and by the two radio buttons.
        /// </summary>
        public static string Language_Flag = "CH";

        /// <summary>
        /// Holds exactly two gender labels after either language is applied; it is cleared and
        /// refilled as a pair whenever the language changes.
        /// </summary>
        public static List<string> sexType = new List<string>();

        /// <summary>
        /// Per_sum counts distinct customer IDs registered and Per_in counts first check-ins.
        /// Per_sum_in is recomputed as their difference on every check-in. Per_sum also decides how
        /// long the identification branch waits before reading.
        /// </summary>
        public static human_sum per_sum_ = new human_sum { Per_sum = 0, Per_in = 0, Per_sum_in = 0 };

        /// <summary>
        /// Snapshot of port names taken in the constructor; Window_Loaded tries them in this order.
        /// </summary>
        public string[] SerialPortNames;

        /// <summary>
        /// The only port for the whole program; the receive handler also uses this object as its
        /// lock.
        /// </summary>
        public static SerialPort SP_01 = new SerialPort();//声明一个串口对象

        /// <summary>
        /// Replaced with a fresh array on every receive event; it holds everything read in that
        /// event, treated as one frame.
        /// </summary>
        public static byte[] R_only;//接收字节缓冲区

        /// <summary>
        /// Customer ID buffer that starts at 100 slots and grows on demand through AddCustomerId;
        /// R_int is the next free index.
        /// </summary>
        public static byte[] R_ = new byte[100];

        public static int R_int;

        /// <summary>
        /// Starting values for the device settings. ZJXH_FLAG stays 0 until an identification reply
        /// sets it to 560, 460, 550, 450 or 351, and that value later decides which frame layout
        /// the receive handler parses.
        /// </summary>
        public static Mode1 M_ = new Mode1 { Id_Mode_1 = 1, Id_Mode_2 = 1, Id_Mode_3 = 60, Id_Mode_4 = 60, Id_Mode_5 = 1, Id_Mode_6 = 1, MId = 0, ZJXH_FLAG = 0 };

        /// <summary>
        /// False until the first recognised reply. Setting it both switches the receive handler
        /// from identification to parsing and ends the port scan in Window_Loaded.
        /// </summary>
        public static bool COM_fg = false;

        /// <summary>
        /// When greater than zero, score frames with value 7 or 3 are stored as 75 or 25 instead of
        /// the plain value times ten. At 0 or below, every score is stored as the value times ten.
        /// </summary>
        public static int intMK = 0;//标记满意变更为分

        /// <summary>
        /// Tracks the remember checkbox: it is loaded from the passWord_f_t attribute and flipped
        /// on each click of CB_remember.
        /// </summary>
        public static bool PassWord_Fg = false;

        /// <summary>
        /// Compared verbatim with the password box at login, while the typed account name is
        /// trimmed before it is compared with PassWord_name.
        /// </summary>
        public static string PassWord_string;

        public static string PassWord_name;

        public static bool PassWord_old_show = false;

        public string strPath = AppDomain.CurrentDomain.BaseDirectory;

        //=====================
        private BLL_M _bll = new BLL_M();
        private BLL_M_N _bll_n = new BLL_M_N();
        //=====================

        public static MainWindow Mwin = null;
        /// <summary>
        /// Only the window chosen at login is created, and the other stays null; the receive
        /// handler reaches both main window types through their static members.
        /// </summary>
        public static MainWindow_EN M_EN = null;

        /// <summary>
        /// 0 selects Chinese strings and MainWindow timers in the call-notification branch; 1
        /// selects English strings and MainWindow_EN timers. It is set by the radio handlers and at
        /// login.
        /// </summary>
        public static int Is_En = 0;

        public Window3()
        {
            InitializeComponent();
            _bll.Save(new List<Mode1>());
            _bll_n.Save(new List<Mode1>());
            // GetPortNames can return an empty array; in that case the scan in Window_Loaded tries
            // nothing, COM_fg stays false and the process ends.
            SerialPortNames = SerialPort.GetPortNames();//获取本机可用串口名称列表
            //设置串口
            SP_01.BaudRate = 19200;//波特率
            // Together with the 19200 baud rate above, frames are 8 data bits, no parity and one
            // stop bit. PortName is left unset here and assigned per candidate in Window_Loaded
            // before Open.
            SP_01.Parity = Parity.None;//校验位
            SP_01.StopBits = StopBits.One;//停止位
            SP_01.DataBits = 8;//数据位    
            // DataReceived is not raised until at least 6 bytes wait in the driver buffer, which
            // matches the shortest frame the handler parses, the 6-byte evaluation frame. Fewer
            // bytes stay queued until more arrive.
            SP_01.ReceivedBytesThreshold = 6;
            //加入回调函数
            SP_01.DataReceived += new SerialDataReceivedEventHandler(SP_01_DataReceived);
        }

        //窗口移动
        void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove only works while the left mouse button is held down, which is why it sits
            // in the left-button-down handler.
            this.DragMove();
        }



        /// <summary>
        /// Runs on a worker thread raised by SerialPort, not the UI thread. Each call drains all
        /// buffered bytes into R_only and matches them by exact length and fixed byte values, so a
        /// frame split across two events, or two frames read together, matches none of the
        /// patterns. Before COM_fg is set it only identifies the host type; afterwards it parses
        /// frames according to M_.ZJXH_FLAG. Any exception, including an index past the end of a
        /// short read, is caught and the data is dropped.
        /// </summary>
        private void SP_01_DataReceived(object sender, SerialDataReceivedEventArgs e)//串口接收数据中断处理
        {
            // Serialises overlapping events so that R_only and the shared tables are changed by
            // only one event at a time.
            lock (SP_01)
            {
                //如果还未识别主机
                if (!COM_fg)
                {
                    try
                    {
                        // Waits for more bytes before reading when many customers are registered:
                        // Per_sum of 21 to 50 waits 300 ms and Per_sum above 51 waits 500 ms. A
                        // Per_sum of exactly 51, or of 20 or less, does not wait. At start-up
                        // Per_sum is 0, so identification replies are read at once.
                        if (per_sum_.Per_sum > 20 && per_sum_.Per_sum < 51)
                        {
                            Thread.Sleep(300);
                        }
                        else if (per_sum_.Per_sum > 51)
                        {
                            Thread.Sleep(500);
                        }
                        // Sizing the array to BytesToRead means the Read call below does not wait
                        // for more data.
                        R_only = new byte[SP_01.BytesToRead];
                        SP_01.Read(R_only, 0, R_only.Length);
                        //芯联版
                        if (R_only.Length == 13 && R_only[1] == 0x56)
                        {
                            // A 13-byte reply with this second byte identifies type 560 and turns
                            // on all 21 feature flags, H1 to H21, in MainWindow.Ver.
                            M_.ZJXH_FLAG = 560;

                            COM_fg = true;
                            MainWindow.Ver = new version
                            {
                                H1 = true,
                                H2 = true,
                                H3 = true,
                                H4 = true,
                                H5 = true,
                                H6 = true,
                                H7 = true,
                                H8 = true,
                                H9 = true,
                                H10 = true,
                                H11 = true,
                                H12 = true,
                                H13 = true,
                                H14 = true,
                                H15 = true,
                                H16 = true,
                                H17 = true,
                                H18 = true,
                                H19 = true,
                                H20 = true,
                                H21 = true
                            };
                        }
                        if (R_only.Length == 13 && R_only[1] == 0x46)
                        {
                            // The other 13-byte reply form identifies type 460 with a reduced
                            // feature set: H1 to H3 and H18 to H20 on, H21 off, and the unlisted
                            // flags left at the version type's own defaults.
                            M_.ZJXH_FLAG = 460;

                            COM_fg = true;
                            MainWindow.Ver = new version
                            {
                                H1 = true,
                                H2 = true,
                                H3 = true,
                                H18 = true,
                                H19 = true,
                                H20 = true,
                                H21 = false
                            };
                        }
                        // These checks are separate ifs, so a 13-byte reply that matched 460 above
                        // and also satisfies this test ends up as 550. This test reads indexes up
                        // to 5, so it needs at least 6 bytes.
                        if (R_only[0] == 0x42 && R_only[1] == 0x46 && R_only[4] == 0x0D && R_only[5] == 0x1B)
                        {
                            // Only the 550, 450 and 351 replies set Version_Num, and a non-zero
                            // value tells Window_Loaded to stop sending further queries.
                            Version_Num = 550;

                            M_.ZJXH_FLAG = 550;

                            COM_fg = true;
                            MainWindow.Ver = new version
                            {
                                H1 = true,
                                H2 = true,
                                H3 = true,
                                H4 = true,
                                H5 = true,
                                H6 = true,
                                H7 = true,
                                H8 = true,
                                H9 = true,
                                H10 = true,
                                H11 = true,
                                H12 = true,
                                H13 = true,
                                H14 = true,
                                H15 = true,
                                H16 = true,
                                H17 = true,
                                H18 = true,
                                H19 = true,
                                H20 = true,
                                H21 = true
                            };
                        }
                        // The 450 and 351 replies share the same bytes 0, 1 and 4; only byte 5
                        // separates them.
                        if (R_only[0] == 0x00 && R_only[1] == 0x00 && R_only[4] == 0x07 && R_only[5] == 0xE3)
                        {
                            Version_Num = 450;

                            M_.ZJXH_FLAG = 450;

                            COM_fg = true;
                            MainWindow.Ver = new version
                            {
                                H1 = true,
                                H2 = true,
                                H3 = true,
                                H18 = true,
                                H19 = true,
                                H20 = true,
                                H21 = false
                            };
                        }
                        if (R_only[0] == 0x00 && R_only[1] == 0x00 && R_only[4] == 0x07 && R_only[5] == 0x82)
                        {
                            Version_Num = 351;

                            M_.ZJXH_FLAG = 351;

                            COM_fg = true;
                            // Type 351 enables H1, H3 and H18 to H20 only; unlike 450, it turns H2
                            // off.
                            MainWindow.Ver = new version { H1 = true, H2 = false, H3 = true, H18 = true, H19 = true, H20 = true, H21 = false };
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
                //已识别主机
                else if (COM_fg)
                {
                    try
                    {
                        // Unlike identification there is no delay here: whatever is buffered is
                        // read at once.
                        R_only = new byte[SP_01.BytesToRead];
                        SP_01.Read(R_only, 0, R_only.Length);
                        //芯联版协议
                        if (M_.ZJXH_FLAG == 550 || M_.ZJXH_FLAG == 450 || M_.ZJXH_FLAG == 351)//芯联版本，非芯联的两个版本
                        {
                            //无线按键通知
                            if (R_only[5] == 0x90)
                            {
                                // While MainWindow.idTMP is 0, call notifications are ignored
                                // completely: no entry is made and no timer is started.
                                if (MainWindow.idTMP == 0)
                                {
                                    return;
                                }
                                // Builds the candidate entry. It is added only if no entry with
                                // the same Id_H_2 exists, and a cancel for an unknown ID is never
                                // added.
                                Mode1 E = new Mode1();
                                // Language here follows Is_En, not Language_Flag. It decides both
                                // the status strings and which main window's timers are started.
                                if (Is_En == 0)
                                {
                                    E.MId = 1;//主键
                                    E.Str_Time = DateTime.Now.ToString("HH:mm:ss");
                                    // Byte 8 is the key used to match existing entries and is also
                                    // shown as Str_Num; for example, byte 8 = 12 gives Str_Num
                                    // "12". Byte 7 is stored but never compared.
                                    E.Id_H_1 = R_only[7];
                                    E.Id_H_2 = R_only[8];
                                    E.Str_Num = R_only[8].ToString();
                                    // Exactly 0x01 in byte 10 means a new call; every other value
                                    // is handled as a cancel.
                                    if (R_only[10] == 0x01)
                                    {
                                        E.Str_Make = "呼叫服务员";
                                        E.Str_Address = "等待接收";
                                    }
                                    else//如果是个人取消
                                    {
                                        E.Str_Make = "呼叫服务员";
                                        E.Str_Address = "个人取消";
                                    }
                                    //用户个人取消呼叫服务员 空列表不加入
                                    if (list_H_W.Count == 0)
                                    {
                                        // A cancel that arrives while the list is empty is dropped
                                        // before any search.
                                        if (E.Str_Address == "个人取消")
                                        {
                                            return;
                                        }
                                    }
                                    //判断列表是否有此ID2的数据   有更新有状态  无直接添加数据
                                    int key = 0;
                                    if (list_H_W.Count > 0)
                                    {
                                        // The loop has no break, so every entry sharing the Id_H_2
                                        // is updated. In this Chinese branch only a cancel
                                        // refreshes Str_Time; a repeated call keeps its first
                                        // time.
                                        foreach (Mode1 mode1 in list_H_W)
                                        {
                                            if (mode1.Id_H_2 == E.Id_H_2)
                                            {
                                                if (R_only[10] == 0x01)
                                                {
                                                    mode1.Str_Make = "呼叫服务员";
                                                    mode1.Str_Address = "等待接收";
                                                }
                                                else//如果是个人取消
                                                {
                                                    mode1.Str_Time = DateTime.Now.ToString("HH:mm:ss");
                                                    mode1.Str_Make = "呼叫服务员";
                                                    mode1.Str_Address = "个人取消";
                                                }
                                                key = 1;
                                            }
                                        }
                                    }
                                    //添加操作
                                    if (key == 0)
                                    {
                                        // Reaching here means no entry matched, so key1 stays 0
                                        // and the test below drops a cancel for an unknown ID.
                                        // This is the non-empty counterpart of the empty-list
                                        // check above.
                                        if (list_H_W.Count > 0)
                                        {
                                            int key1 = 0;
                                            foreach (Mode1 mode1 in list_H_W)
                                            {
                                                if (mode1.Id_H_2 == E.Id_H_2)
                                                    key1 = 1;
                                                //有数据
                                            }
                                            if (key1 == 0 && E.Str_Address == "个人取消")
                                            {
                                                return;
                                            }
                                        }
                                        // Only a new call for an ID not yet listed gets here; it
                                        // is appended before the sort.
                                        list_H_W.Add(E);
                                    }
                                    Thread.Sleep(10);
                                    Preface<Mode1> mydata = new Preface<Mode1>(new Mode1(), "Str_Time", PrefaceInfo.Direction.DESC);
                                    // Sorts after every notification, including pure status
                                    // updates, so the order reflects the latest Str_Time values.
                                    list_H_W.Sort(mydata);
                                    // The timers are statics on MainWindow and are started from
                                    // this worker thread. timerss is skipped while M_.MId is 17.
                                    MainWindow.timer.Start();
                                    if (M_.MId != 17)
                                    {
                                        MainWindow.timerss.Start();
                                    }
                                }
                                else
                                {
                                    // The English branch mirrors the Chinese one above with
                                    // English status strings and writes to the same list_H_W.
                                    E.MId = 1;//主键
                                    E.Str_Time = DateTime.Now.ToString("HH:mm:ss");
                                    E.Id_H_1 = R_only[7];
                                    E.Id_H_2 = R_only[8];
                                    E.Str_Num = R_only[8].ToString();
                                    if (R_only[10] == 0x01)
                                    {
                                        E.Str_Make = "Call the waiter";
                                        E.Str_Address = "Waiting";
                                    }
                                    else//如果是个人取消
                                    {
                                        E.Str_Make = "Call the waiter";
                                        E.Str_Address = "Canceled";
                                    }
                                    //用户个人取消呼叫服务员 空列表不加入
                                    if (list_H_W.Count == 0)
                                    {
                                        if (E.Str_Address == "Canceled")
                                        {
                                            return;
                                        }
                                    }
                                    //判断列表是否有此ID2的数据   有更新有状态  无直接添加数据
                                    int key = 0;
                                    if (list_H_W.Count > 0)
                                    {
                                        foreach (Mode1 mode1 in list_H_W)
                                        {
                                            if (mode1.Id_H_2 == E.Id_H_2)
                                            {
                                                // Unlike the Chinese branch, an English update never
                                                // changes Str_Time, for either calls or cancels.
                                                if (R_only[10] == 0x01)
                                                {
                                                    mode1.Str_Make = "Call the waiter";
                                                    mode1.Str_Address = "Waiting";
                                                }
                                                else//如果是个人取消
                                                {
                                                    mode1.Str_Make = "Call the waiter";
                                                    mode1.Str_Address = "Canceled";
                                                }
                                                key = 1;
                                            }
                                        }
                                    }
                                    //添加操作
                                    if (key == 0)
                                    {
                                        if (list_H_W.Count > 0)
                                        {
                                            int key1 = 0;
                                            foreach (Mode1 mode1 in list_H_W)
                                            {
                                                if (mode1.Id_H_2 == E.Id_H_2)
                                                    key1 = 1;
                                                //有数据
                                            }
                                            if (key1 == 0 && E.Str_Address == "Canceled")
                                            {
                                                return;
                                            }
                                        }
                                        list_H_W.Add(E);

                                    }
                                    Thread.Sleep(10);
                                    Preface<Mode1> mydata = new Preface<Mode1>(new Mode1(), "Str_Time", PrefaceInfo.Direction.DESC);
                                    list_H_W.Sort(mydata);
                                    // Starts the MainWindow_EN timers rather than MainWindow's,
                                    // with the same MId 17 exception for timerss.
                                    MainWindow_EN.timer.Start();
                                    if (M_.MId != 17)
                                    {
                                        MainWindow_EN.timerss.Start();
                                    }
                                }
                            }
                            //参数配置协议
                            if (R_only.Length == 8 && R_only[4] == 0x08 && R_only[5] == 0x78 && R_only[2] == (R_only[0] ^ R_only[4] ^ R_only[6]) && R_only[3] == (R_only[1] ^ R_only[5] ^ R_only[7]))
                            {
                                // Accepted only as an 8-byte frame with fixed bytes 4 and 5 and
                                // two XOR checks: byte 2 must equal byte0 ^ byte4 ^ byte6, and
                                // byte 3 must equal byte1 ^ byte5 ^ byte7. For example, bytes 0
                                // and 6 of 0x00 and 0x20 need byte 2 = 0x00 ^ 0x08 ^ 0x20 = 0x28.
                                // Byte 6 is always stored as Id_Mode_1.
                                M_.Id_Mode_1 = R_only[6];
                                // Id_Mode_2 is derived from byte 6: 0x50 and 0x10 give 6, 0x60
                                // gives 1, and 0x20, 0x30, 0x40 and 0x70 copy byte 7. Any other
                                // byte 6 leaves Id_Mode_2 unchanged.
                                switch (R_only[6])
                                {
                                    case 0x50:
                                        M_.Id_Mode_2 = 6;
                                        break;
                                    case 0x10:
                                        M_.Id_Mode_2 = 6;
                                        break;
                                    case 0x60:
                                        M_.Id_Mode_2 = 1;
                                        break;
                                    case 0x20:
                                    case 0x30:
                                    case 0x40:
                                    case 0x70: M_.Id_Mode_2 = R_only[7];//系统设备编号
                                        break;
                                }
                            }
                            //参数配置协议
                            else if (R_only.Length == 7 && R_only[4] == 0x07 && R_only[2] == (R_only[0] ^ R_only[4] ^ R_only[6]) && R_only[3] == (R_only[1] ^ R_only[5]))
                            {
                                // 7-byte settings frame: byte 2 must equal byte0 ^ byte4 ^ byte6
                                // and byte 3 must equal byte1 ^ byte5. Byte 5 picks which setting
                                // byte 6 goes to; an unknown selector passes the checks but stores
                                // nothing.
                                switch (R_only[5])
                                {
                                    case 0xA5:
                                        M_.Id_Mode_3 = R_only[6];//外设1
                                        break;
                                    case 0xA8:
                                        M_.Id_Mode_4 = R_only[6];//外设2
                                        break;
                                    case 0xA2:
                                        M_.Id_Mode_5 = R_only[6];//优先级
                                        break;
                                    case 0xE6:
                                        M_.Id_Mode_6 = R_only[6];//从机配对
                                        break;
                                    case 0xE3:
                                        // Stored one lower than received, so a received 3 becomes
                                        // 2 and a received 0 becomes -1.
                                        M_.Id_Mode_7 = R_only[6] - 1;//主机编号
                                        break;
                                    case 0xE9:
                                        M_.Id_Mode_8 = R_only[6];//联动开关
                                        break;
                                }
                            }
                            //评价统计，注意不重发
                            else if (R_only.Length == 13 && R_only[0] == 0x42 && R_only[1] == 0x46 && R_only[4] == 0x0D && R_only[12] == 0x44 && R_only[11] == 0x4E && R_only[10] == 0x45)
                            {
                                // 13-byte evaluation frame identified by fixed bytes 0, 1, 4, 10,
                                // 11 and 12; byte 5 is the event kind, byte 7 the customer ID and
                                // byte 8 the value. It is an else-if after the two settings
                                // frames, so only one of the three applies per read.
                                switch (R_only[5])
                                {
                                    //QD
                                    case 0xFA:
                                    // Registration: the first frame for a customer ID records it
                                    // in R_, raises Per_sum and enters it with state 0 in the
                                    // current language window's hashtable; later frames for the
                                    // same ID change nothing. If Language_Flag is neither CH nor
                                    // EN, nothing happens.
                                    case 0xFC:
                                        //中文
                                        switch (Language_Flag)
                                        {
                                            case "CH":
                                                if (!MainWindow.hashtable.ContainsKey((int)R_only[7]))
                                                {
                                                    //将R_only[7] 顾客ID  存储下来，
                                                    AddCustomerId(R_only[7]);
                                                    per_sum_.Per_sum++;
                                                    //刷新图标     【顾客进来标记】
                                                    MainWindow.hashtable.Add((int)R_only[7], 0);
                                                }
                                                break;
                                            //英文
                                            case "EN":
                                                if (!MainWindow_EN.hashtable.ContainsKey((int)R_only[7]))
                                                {
                                                    AddCustomerId(R_only[7]);
                                                    per_sum_.Per_sum++;
                                                    MainWindow_EN.hashtable.Add((int)R_only[7], 0);

                                                }
                                                break;
                                        }
                                        break;
                                    //QD  
                                    case 0xF8:
                                    // Check-in: only a registered ID still in state 0 moves to
                                    // state 1, so an unknown ID or a second check-in is ignored.
                                    // For example, Per_sum 5 with Per_in going from 2 to 3 gives
                                    // Per_sum_in 2. The sign time is then stamped and the window's
                                    // init_QD is called.
                                    case 0xF9:
                                        switch (Language_Flag)
                                        {
                                            //中文
                                            case "CH":
                                                if (MainWindow.hashtable.ContainsKey((int)R_only[7]))
                                                {
                                                    if (Convert.ToInt32(MainWindow.hashtable[(int)R_only[7]]) == 0)//等于0时发0
                                                    {
                                                        MainWindow.hashtable[(int)R_only[7]] = 1;
                                                        per_sum_.Per_in++;
                                                        per_sum_.Per_sum_in = per_sum_.Per_sum - per_sum_.Per_in;
                                                        //添加图片 签到显示状态
                                                        //添加签到时间
                                                        SetSignTimeC(R_only[7]);
                                                        MainWindow.init_QD();
                                                    }
                                                }
                                                break;
                                            //英文
                                            case "EN":
                                                if (MainWindow_EN.hashtable.ContainsKey((int)R_only[7]))
                                                {
                                                    if (Convert.ToInt32(MainWindow_EN.hashtable[(int)R_only[7]]) == 0)//等于0时发0
                                                    {
                                                        MainWindow_EN.hashtable[(int)R_only[7]] = 1;
                                                        per_sum_.Per_in++;
                                                        per_sum_.Per_sum_in = per_sum_.Per_sum - per_sum_.Per_in;
                                                        //添加时间
                                                        SetSignTimeE(R_only[7]);
                                                        MainWindow_EN.init_QD();
                                                    }
                                                }
                                                break;
                                        }
                                        break;
                                    //BF   【不满意】
                                    case 0xF4:
                                        // Vote stored in hashtable1. The first vote from a
                                        // checked-in customer adds byte 8 and moves one count from
                                        // Per_sum to Per_in of per_biaojue_sum_; later votes only
                                        // overwrite the value. An unregistered ID reads null from
                                        // hashtable, which Convert.ToInt32 turns into 0, so its
                                        // vote is ignored instead of failing.
                                        switch (Language_Flag)
                                        {
                                            //中文
                                            case "CH":
                                                if (!MainWindow.hashtable1.ContainsKey((int)R_only[7]))
                                                {
                                                    if (Convert.ToInt32(MainWindow.hashtable[(int)R_only[7]]) == 1)
                                                    {
                                                        // Stores the raw byte, so readers of hashtable1 get
                                                        // a boxed byte, not an int.
                                                        MainWindow.hashtable1.Add((int)R_only[7], R_only[8]);
                                                        // Per_in and Per_sum move in opposite directions, so
                                                        // their total stays fixed; for example, 0 and 10
                                                        // become 1 and 9.
                                                        MainWindow.per_biaojue_sum_.Per_in++;
                                                        MainWindow.per_biaojue_sum_.Per_sum--;
                                                    }
                                                }
                                                else
                                                {
                                                    if (MainWindow.hashtable1.ContainsKey((int)R_only[7]) && Convert.ToInt32(MainWindow.hashtable[(int)R_only[7]]) == 1)
                                                    {
                                                        MainWindow.hashtable1[(int)R_only[7]] = R_only[8];
                                                    }
                                                }
                                                break;
                                            //英文
                                            case "EN":
                                                if (!MainWindow_EN.hashtable1.ContainsKey((int)R_only[7]))
                                                {
                                                    if (Convert.ToInt32(MainWindow_EN.hashtable[(int)R_only[7]]) == 1)
                                                    {
                                                        MainWindow_EN.hashtable1.Add((int)R_only[7], R_only[8]);
                                                        MainWindow_EN.per_biaojue_sum_.Per_in++;
                                                        MainWindow_EN.per_biaojue_sum_.Per_sum--;
                                                    }
                                                }
                                                else
                                                {
                                                    if (MainWindow_EN.hashtable1.ContainsKey((int)R_only[7]) && Convert.ToInt32(MainWindow_EN.hashtable[(int)R_only[7]]) == 1)
                                                    {
                                                        MainWindow_EN.hashtable1[(int)R_only[7]] = R_only[8];
                                                    }
                                                }
                                                break;
                                        }
                                        break;
                                    //PF 
                                    case 0xF5:
                                        // Same first-vote and overwrite rules as the vote above,
                                        // kept in hashtable2 with per_pingyi_sum_ as the counter
                                        // pair.
                                        switch (Language_Flag)
                                        {
                                            //中文
                                            case "CH":
                                                if (!MainWindow.hashtable2.ContainsKey((int)R_only[7]))
                                                {
                                                    if (Convert.ToInt32(MainWindow.hashtable[(int)R_only[7]]) == 1)
                                                    {
                                                        MainWindow.hashtable2.Add((int)R_only[7], R_only[8]);
                                                        MainWindow.per_pingyi_sum_.Per_in++;
                                                        MainWindow.per_pingyi_sum_.Per_sum--;
                                                    }
                                                }
                                                else
                                                {
                                                    if (MainWindow.hashtable2.ContainsKey((int)R_only[7]) && Convert.ToInt32(MainWindow.hashtable[(int)R_only[7]]) == 1)
                                                    {
                                                        MainWindow.hashtable2[(int)R_only[7]] = R_only[8];
                                                    }
                                                }
                                                break;
                                            //英文
                                            case "EN":
                                                if (!MainWindow_EN.hashtable2.ContainsKey((int)R_only[7]))
                                                {
                                                    if (Convert.ToInt32(MainWindow_EN.hashtable[(int)R_only[7]]) == 1)
                                                    {
                                                        MainWindow_EN.hashtable2.Add((int)R_only[7], R_only[8]);
                                                        MainWindow_EN.per_pingyi_sum_.Per_in++;
                                                        MainWindow_EN.per_pingyi_sum_.Per_sum--;
                                                    }
                                                }
                                                else
                                                {
                                                    if (MainWindow_EN.hashtable2.ContainsKey((int)R_only[7]) && Convert.ToInt32(MainWindow_EN.hashtable[(int)R_only[7]]) == 1)
                                                    {
                                                        MainWindow_EN.hashtable2[(int)R_only[7]] = R_only[8];
                                                    }
                                                }
                                                break;
                                        }
                                        break;
                                    //XJ
                                    case 0xF6:
                                        // Same rules again, kept in hashtable3 with
                                        // per_xuanju_sum_.
                                        switch (Language_Flag)
                                        {
                                            //中文
                                            case "CH":
                                                if (!MainWindow.hashtable3.ContainsKey((int)R_only[7]))
                                                {
                                                    if (Convert.ToInt32(MainWindow.hashtable[(int)R_only[7]]) == 1)
                                                    {
                                                        MainWindow.hashtable3.Add((int)R_only[7], R_only[8]);
                                                        MainWindow.per_xuanju_sum_.Per_in++;
                                                        MainWindow.per_xuanju_sum_.Per_sum--;
                                                    }
                                                }
                                                else
                                                {
                                                    if (MainWindow.hashtable3.ContainsKey((int)R_only[7]) && Convert.ToInt32(MainWindow.hashtable[(int)R_only[7]]) == 1)
                                                    {
                                                        MainWindow.hashtable3[(int)R_only[7]] = R_only[8];
                                                    }
                                                }
                                                break;
                                            //英文
                                            case "EN":
                                                if (!MainWindow_EN.hashtable3.ContainsKey((int)R_only[7]))
                                                {
                                                    if (Convert.ToInt32(MainWindow_EN.hashtable[(int)R_only[7]]) == 1)
                                                    {
                                                        MainWindow_EN.hashtable3.Add((int)R_only[7], R_only[8]);
                                                        MainWindow_EN.per_xuanju_sum_.Per_in++;
                                                        MainWindow_EN.per_xuanju_sum_.Per_sum--;
                                                    }
                                                }
                                                else
                                                {
                                                    if (MainWindow_EN.hashtable3.ContainsKey((int)R_only[7]) && Convert.ToInt32(MainWindow_EN.hashtable[(int)R_only[7]]) == 1)
                                                    {
                                                        MainWindow_EN.hashtable3[(int)R_only[7]] = R_only[8];
                                                    }
                                                }
                                                break;
                                        }
                                        break;
                                    //PF
                                    case 0xF7:
                                        // Score frame: same first-vote rules in hashtable4 with
                                        // per_pingfen_sum_, but the value is scaled to an int.
                                        // Byte 8 = 4 stores 40; with intMK > 0, a 7 stores 75 and
                                        // a 3 stores 25, while with intMK at 0 a 7 stores 70.
                                        switch (Language_Flag)
                                        {
                                            //中文
                                            case "CH":
                                                if (!MainWindow.hashtable4.ContainsKey((int)R_only[7]))
                                                {
                                                    if (Convert.ToInt32(MainWindow.hashtable[(int)R_only[7]]) == 1)
                                                    {
                                                        if (intMK > 0)
                                                        {
                                                            if (R_only[8] == 7)
                                                            {
                                                                MainWindow.hashtable4.Add((int)R_only[7], 75);//*10为变分
                                                            }
                                                            else if (R_only[8] == 3)
                                                            {
                                                                MainWindow.hashtable4.Add((int)R_only[7], 25);//*10为变分
                                                            }
                                                            else
                                                            {
                                                                MainWindow.hashtable4.Add((int)R_only[7], R_only[8] * 10);//*10为变分
                                                            }
                                                        }
                                                        else
                                                        {
                                                            MainWindow.hashtable4.Add((int)R_only[7], R_only[8] * 10);//*10为变分
                                                        }
                                                        MainWindow.per_pingfen_sum_.Per_in++;
                                                        MainWindow.per_pingfen_sum_.Per_sum--;
                                                    }
                                                }
                                                else
                                                {
                                                    // A repeat vote replaces the score using the same
                                                    // scaling, and the counters stay unchanged.
                                                    if (MainWindow.hashtable4.ContainsKey((int)R_only[7]) && Convert.ToInt32(MainWindow.hashtable[(int)R_only[7]]) == 1)
                                                    {
                                                        if (intMK > 0)
                                                        {
                                                            if (R_only[8] == 7)
                                                            {
                                                                MainWindow.hashtable4[(int)R_only[7]] = 75;//*10为变分
                                                            }
                                                            else if (R_only[8] == 3)
                                                            {
                                                                MainWindow.hashtable4[(int)R_only[7]] = 25;//*10为变分
                                                            }
                                                            else
                                                            {
                                                                MainWindow.hashtable4[(int)R_only[7]] = (R_only[8]) * 10;//*10为变分
                                                            }
                                                        }
                                                        else
                                                        {
                                                            MainWindow.hashtable4[(int)R_only[7]] = (R_only[8]) * 10;//*10为变分
                                                        }
                                                    }
                                                }
                                                break;
                                            //英文
                                            case "EN":
                                                // English window copy of the score handling, using
                                                // the MainWindow_EN tables and counters.
                                                if (!MainWindow_EN.hashtable4.ContainsKey((int)R_only[7]))
                                                {
                                                    if (Convert.ToInt32(MainWindow_EN.hashtable[(int)R_only[7]]) == 1)
                                                    {
                                                        if (intMK > 0)
                                                        {
                                                            if (R_only[8] == 7)
                                                            {
                                                                MainWindow_EN.hashtable4.Add((int)R_only[7], 75);//*10为变分
                                                            }
                                                            else if (R_only[8] == 3)
                                                            {
                                                                MainWindow_EN.hashtable4.Add((int)R_only[7], 25);//*10为变分
                                                            }
                                                            else
                                                            {
                                                                MainWindow_EN.hashtable4.Add((int)R_only[7], R_only[8] * 10);//*10为变分
                                                            }
                                                        }
                                                        else
                                                        {
                                                            MainWindow_EN.hashtable4.Add((int)R_only[7], R_only[8] * 10);//*10为变分
                                                        }
                                                        MainWindow_EN.per_pingfen_sum_.Per_in++;
                                                        MainWindow_EN.per_pingfen_sum_.Per_sum--;
                                                    }
                                                }
                                                else
                                                {
                                                    if (MainWindow_EN.hashtable4.ContainsKey((int)R_only[7]) && Convert.ToInt32(MainWindow_EN.hashtable[(int)R_only[7]]) == 1)
                                                    {
                                                        if (intMK > 0)
                                                        {
                                                            if (R_only[8] == 7)
                                                            {
                                                                MainWindow_EN.hashtable4[(int)R_only[7]] = 75;//*10为变分
                                                            }
                                                            else if (R_only[8] == 3)
                                                            {
                                                                MainWindow_EN.hashtable4[(int)R_only[7]] = 25;//*10为变分
                                                            }
                                                            else
                                                            {
                                                                MainWindow_EN.hashtable4[(int)R_only[7]] = (R_only[8]) * 10;//*10为变分
                                                            }
                                                        }
                                                        else
                                                        {
                                                            MainWindow_EN.hashtable4[(int)R_only[7]] = (R_only[8]) * 10;//*10为变分
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                        break;
                                }
                            }
                        }
                        //博创版协议
                        if (M_.ZJXH_FLAG == 560 || M_.ZJXH_FLAG == 460)
                        {
                            // An empty array arrives here when BytesToRead was 0, and nothing is
                            // parsed.
                            if (R_only == null || R_only.Length == 0)
                            {
                                return;
                            }

                            //配置协议
                            if ((R_only.Length == 13 && R_only[1] == 0x46) || (R_only.Length == 13 && R_only[1] == 0x56))
                            {
                                // This layout carries settings in a 13-byte frame whose second
                                // byte matches the two identification replies. Id_Mode_3 and
                                // Id_Mode_5 are reset to 0 and the rest are copied from fixed
                                // positions; for example, byte 9 = 1 gives Id_Mode_7 = 0.
                                M_.Id_Mode_3 = 0;
                                M_.Id_Mode_5 = 0;
                                M_.Id_Mode_1 = R_only[2]; //外设1  //优先级
                                M_.Id_Mode_2 = R_only[4];// 系统设备编号
                                M_.Id_Mode_4 = R_only[3]; //外设2
                                M_.Id_Mode_6 = R_only[6]; //从机配对
                                M_.Id_Mode_7 = R_only[9] - 1;//主机编号
                                M_.Id_Mode_8 = R_only[10];//联动开关
                                M_.ZJYM_FLAG = R_only[5];//设备型号
                            }
                            //评价统计
                            if (R_only.Length == 6)
                            {
                                // 6-byte evaluation frame: byte 1 is the event kind, byte 3 the
                                // customer ID and byte 4 the value. The registration, check-in and
                                // vote rules are the same as for the 13-byte frames of the other
                                // protocol. Because the two if blocks test lengths 13 and 6, one
                                // read is either settings or evaluation, never both.
                                switch (R_only[1])
                                {
                                    //QD
                                    case 0xFA:
                                    case 0xFC:
                                        //中文
                                        switch (Language_Flag)
                                        {
                                            case "CH":
                                                // Registration keyed on byte 3; a repeat from the
                                                // same customer leaves R_ and Per_sum untouched.
                                                if (!MainWindow.hashtable.ContainsKey((int)R_only[3]))
                                                {
                                                    //将R_only[3] 顾客ID  存储下来，
                                                    AddCustomerId(R_only[3]);
                                                    per_sum_.Per_sum++;
                                                    //刷新图标     【顾客进来标记】
                                                    MainWindow.hashtable.Add((int)R_only[3], 0);
                                                }
                                                break;
                                            //英文
                                            case "EN":
                                                if (!MainWindow_EN.hashtable.ContainsKey((int)R_only[3]))
                                                {
                                                    AddCustomerId(R_only[3]);
                                                    per_sum_.Per_sum++;
                                                    MainWindow_EN.hashtable.Add((int)R_only[3], 0);

                                                }
                                                break;
                                        }
                                        break;
                                    //QD
                                    case 0xF8:
                                    case 0xF9:
                                        switch (Language_Flag)
                                        {
                                            //中文
                                            case "CH":
                                                // Check-in for this layout; init_QD is called only
                                                // when the state actually changes from 0 to 1.
                                                if (MainWindow.hashtable.ContainsKey((int)R_only[3]))
                                                {
                                                    if (Convert.ToInt32(MainWindow.hashtable[(int)R_only[3]]) == 0)//等于0时发0
                                                    {
                                                        MainWindow.hashtable[(int)R_only[3]] = 1;
                                                        per_sum_.Per_in++;
                                                        per_sum_.Per_sum_in = per_sum_.Per_sum - per_sum_.Per_in;
                                                        //添加图片 签到显示状态
                                                        //添加签到时间
                                                        SetSignTimeC(R_only[3]);
                                                        MainWindow.init_QD();
                                                    }
                                                }
                                                break;
                                            //英文
                                            case "EN":
                                                if (MainWindow_EN.hashtable.ContainsKey((int)R_only[3]))
                                                {
                                                    if (Convert.ToInt32(MainWindow_EN.hashtable[(int)R_only[3]]) == 0)//等于0时发0
                                                    {
                                                        MainWindow_EN.hashtable[(int)R_only[3]] = 1;
                                                        per_sum_.Per_in++;
                                                        per_sum_.Per_sum_in = per_sum_.Per_sum - per_sum_.Per_in;
                                                        //添加时间
                                                        SetSignTimeE(R_only[3]);
                                                        MainWindow_EN.init_QD();
                                                    }
                                                }
                                                break;
                                        }
                                        break;
                                    //BF   【不满意】
                                    case 0xF4:
                                        switch (Language_Flag)
                                        {
                                            //中文
                                            case "CH":
                                                // The first vote from a checked-in customer counts
                                                // once, and byte 4 becomes the stored value.
                                                if (!MainWindow.hashtable1.ContainsKey((int)R_only[3]))
                                                {
                                                    if (Convert.ToInt32(MainWindow.hashtable[(int)R_only[3]]) == 1)
                                                    {
                                                        MainWindow.hashtable1.Add((int)R_only[3], R_only[4]);
                                                        MainWindow.per_biaojue_sum_.Per_in++;
                                                        MainWindow.per_biaojue_sum_.Per_sum--;
                                                    }
                                                }
                                                else
                                                {
                                                    if (MainWindow.hashtable1.ContainsKey((int)R_only[3]) && Convert.ToInt32(MainWindow.hashtable[(int)R_only[3]]) == 1)
                                                    {
                                                        MainWindow.hashtable1[(int)R_only[3]] = R_only[4];
                                                    }
                                                }
                                                break;
                                            //英文
                                            case "EN":
                                                if (!MainWindow_EN.hashtable1.ContainsKey((int)R_only[3]))
                                                {
                                                    if (Convert.ToInt32(MainWindow_EN.hashtable[(int)R_only[3]]) == 1)
                                                    {
                                                        MainWindow_EN.hashtable1.Add((int)R_only[3], R_only[4]);
                                                        MainWindow_EN.per_biaojue_sum_.Per_in++;
                                                        MainWindow_EN.per_biaojue_sum_.Per_sum--;
                                                    }
                                                }
                                                else
                                                {
                                                    if (MainWindow_EN.hashtable1.ContainsKey((int)R_only[3]) && Convert.ToInt32(MainWindow_EN.hashtable[(int)R_only[3]]) == 1)
                                                    {
                                                        MainWindow_EN.hashtable1[(int)R_only[3]] = R_only[4];
                                                    }
                                                }
                                                break;
                                        }
                                        break;
                                    //PF 
                                    case 0xF5:
                                        switch (Language_Flag)
                                        {
                                            //中文
                                            case "CH":
                                                // hashtable2 follows the same rule: counted once,
                                                // overwritten later.
                                                if (!MainWindow.hashtable2.ContainsKey((int)R_only[3]))
                                                {
                                                    if (Convert.ToInt32(MainWindow.hashtable[(int)R_only[3]]) == 1)
                                                    {
                                                        MainWindow.hashtable2.Add((int)R_only[3], R_only[4]);
                                                        MainWindow.per_pingyi_sum_.Per_in++;
                                                        MainWindow.per_pingyi_sum_.Per_sum--;
                                                    }
                                                }
                                                else
                                                {
                                                    if (MainWindow.hashtable2.ContainsKey((int)R_only[3]) && Convert.ToInt32(MainWindow.hashtable[(int)R_only[3]]) == 1)
                                                    {
                                                        MainWindow.hashtable2[(int)R_only[3]] = R_only[4];
                                                    }
                                                }
                                                break;
                                            //英文
                                            case "EN":
                                                if (!MainWindow_EN.hashtable2.ContainsKey((int)R_only[3]))
                                                {
                                                    if (Convert.ToInt32(MainWindow_EN.hashtable[(int)R_only[3]]) == 1)
                                                    {
                                                        MainWindow_EN.hashtable2.Add((int)R_only[3], R_only[4]);
                                                        MainWindow_EN.per_pingyi_sum_.Per_in++;
                                                        MainWindow_EN.per_pingyi_sum_.Per_sum--;
                                                    }
                                                }
                                                else
                                                {
                                                    if (MainWindow_EN.hashtable2.ContainsKey((int)R_only[3]) && Convert.ToInt32(MainWindow_EN.hashtable[(int)R_only[3]]) == 1)
                                                    {
                                                        MainWindow_EN.hashtable2[(int)R_only[3]] = R_only[4];
                                                    }
                                                }
                                                break;
                                        }
                                        break;
                                    //XJ
                                    case 0xF6:
                                        switch (Language_Flag)
                                        {
                                            //中文
                                            case "CH":
                                                // hashtable3 follows the same rule as well.
                                                if (!MainWindow.hashtable3.ContainsKey((int)R_only[3]))
                                                {
                                                    if (Convert.ToInt32(MainWindow.hashtable[(int)R_only[3]]) == 1)
                                                    {
                                                        MainWindow.hashtable3.Add((int)R_only[3], R_only[4]);
                                                        MainWindow.per_xuanju_sum_.Per_in++;
                                                        MainWindow.per_xuanju_sum_.Per_sum--;
                                                    }
                                                }
                                                else
                                                {
                                                    if (MainWindow.hashtable3.ContainsKey((int)R_only[3]) && Convert.ToInt32(MainWindow.hashtable[(int)R_only[3]]) == 1)
                                                    {
                                                        MainWindow.hashtable3[(int)R_only[3]] = R_only[4];
                                                    }
                                                }
                                                break;
                                            //英文
                                            case "EN":
                                                if (!MainWindow_EN.hashtable3.ContainsKey((int)R_only[3]))
                                                {
                                                    if (Convert.ToInt32(MainWindow_EN.hashtable[(int)R_only[3]]) == 1)
                                                    {
                                                        MainWindow_EN.hashtable3.Add((int)R_only[3], R_only[4]);
                                                        MainWindow_EN.per_xuanju_sum_.Per_in++;
                                                        MainWindow_EN.per_xuanju_sum_.Per_sum--;
                                                    }
                                                }
                                                else
                                                {
                                                    if (MainWindow_EN.hashtable3.ContainsKey((int)R_only[3]) && Convert.ToInt32(MainWindow_EN.hashtable[(int)R_only[3]]) == 1)
                                                    {
                                                        MainWindow_EN.hashtable3[(int)R_only[3]] = R_only[4];
                                                    }
                                                }
                                                break;
                                        }
                                        break;
                                    //PF
                                    case 0xF7:
                                        switch (Language_Flag)
                                        {
                                            //中文
                                            case "CH":
                                                // Score scaling here reads byte 4; for example, 5
                                                // stores 50, and with intMK > 0 a 3 stores 25.
                                                if (!MainWindow.hashtable4.ContainsKey((int)R_only[3]))
                                                {
                                                    if (Convert.ToInt32(MainWindow.hashtable[(int)R_only[3]]) == 1)
                                                    {
                                                        if (intMK > 0)
                                                        {
                                                            if (R_only[4] == 7)
                                                            {
                                                                MainWindow.hashtable4.Add((int)R_only[3], 75);//*10为变分
                                                            }
                                                            else if (R_only[4] == 3)
                                                            {
                                                                MainWindow.hashtable4.Add((int)R_only[3], 25);//*10为变分
                                                            }
                                                            else
                                                            {
                                                                MainWindow.hashtable4.Add((int)R_only[3], R_only[4] * 10);//*10为变分
                                                            }
                                                        }
                                                        else
                                                        {
                                                            MainWindow.hashtable4.Add((int)R_only[3], R_only[4] * 10);//*10为变分
                                                        }
                                                        MainWindow.per_pingfen_sum_.Per_in++;
                                                        MainWindow.per_pingfen_sum_.Per_sum--;
                                                    }
                                                }
                                                else
                                                {
                                                    if (MainWindow.hashtable4.ContainsKey((int)R_only[3]) && Convert.ToInt32(MainWindow.hashtable[(int)R_only[3]]) == 1)
                                                    {
                                                        if (intMK > 0)
                                                        {
                                                            if (R_only[4] == 7)
                                                            {
                                                                MainWindow.hashtable4[(int)R_only[3]] = 75;//*10为变分
                                                            }
                                                            else if (R_only[4] == 3)
                                                            {
                                                                MainWindow.hashtable4[(int)R_only[3]] = 25;//*10为变分
                                                            }
                                                            else
                                                            {
                                                                MainWindow.hashtable4[(int)R_only[3]] = (R_only[4]) * 10;//*10为变分
                                                            }
                                                        }
                                                        else
                                                        {
                                                            MainWindow.hashtable4[(int)R_only[3]] = (R_only[4]) * 10;//*10为变分
                                                        }
                                                    }
                                                }
                                                break;
                                            //英文
                                            case "EN":
                                                // English window copy of the score branch for this
                                                // layout.
                                                if (!MainWindow_EN.hashtable4.ContainsKey((int)R_only[3]))
                                                {
                                                    if (Convert.ToInt32(MainWindow_EN.hashtable[(int)R_only[3]]) == 1)
                                                    {
                                                        if (intMK > 0)
                                                        {
                                                            if (R_only[4] == 7)
                                                            {
                                                                MainWindow_EN.hashtable4.Add((int)R_only[3], 75);//*10为变分
                                                            }
                                                            else if (R_only[4] == 3)
                                                            {
                                                                MainWindow_EN.hashtable4.Add((int)R_only[3], 25);//*10为变分
                                                            }
                                                            else
                                                            {
                                                                MainWindow_EN.hashtable4.Add((int)R_only[3], R_only[4] * 10);//*10为变分
                                                            }
                                                        }
                                                        else
                                                        {
                                                            MainWindow_EN.hashtable4.Add((int)R_only[3], R_only[4] * 10);//*10为变分
                                                        }
                                                        MainWindow_EN.per_pingfen_sum_.Per_in++;
                                                        MainWindow_EN.per_pingfen_sum_.Per_sum--;
                                                    }
                                                }
                                                else
                                                {
                                                    if (MainWindow_EN.hashtable4.ContainsKey((int)R_only[3]) && Convert.ToInt32(MainWindow_EN.hashtable[(int)R_only[3]]) == 1)
                                                    {
                                                        if (intMK > 0)
                                                        {
                                                            if (R_only[4] == 7)
                                                            {
                                                                MainWindow_EN.hashtable4[(int)R_only[3]] = 75;//*10为变分
                                                            }
                                                            else if (R_only[4] == 3)
                                                            {
                                                                MainWindow_EN.hashtable4[(int)R_only[3]] = 25;//*10为变分
                                                            }
                                                            else
                                                            {
                                                                MainWindow_EN.hashtable4[(int)R_only[3]] = (R_only[4]) * 10;//*10为变分
                                                            }
                                                        }
                                                        else
                                                        {
                                                            MainWindow_EN.hashtable4[(int)R_only[3]] = (R_only[4]) * 10;//*10为变分
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
        }

        //登录
        private void BT_Dl_Click(object sender, RoutedEventArgs e)
        {
            // Login succeeds only when both values match, and RB_ch then decides which window
            // opens. IsChecked is a nullable bool, so if it is null neither window opens, yet the
            // command below is still sent and this window stays visible.
            if (passWordBox_1.Password == PassWord_string && Win3_tb_name.Text.Trim() == PassWord_name)
            {
                if (RB_ch.IsChecked == true)
                {
                    // A new MainWindow is created on each successful login, replacing any earlier
                    // reference in Mwin.
                    Mwin = new MainWindow();
                    Is_En = 0;
                    Mwin.Show();
                    // Hides rather than closes, so Window_Closed does not run and SP_01 stays open
                    // for the main window.
                    this.Hide();

                }
                else if (RB_ch.IsChecked == false)
                {
                    M_EN = new MainWindow_EN();
                    Is_En = 1;
                    M_EN.Show();
                    this.Hide();
                }
                // Sent after either window opens, through the shared port.
                Send_.send_("服务打开");
            }
            else if (passWordBox_1.Password == PassWord_string && Win3_tb_name.Text.Trim() != PassWord_name)
            {
                // The three failure branches cover the remaining combinations of name and password
                // match, each with a message in the current Language_Flag. Any other flag value
                // shows nothing.
                switch (Language_Flag)
                {
                    case "CH":
                        MessageBox.Show("用户名不匹配!");
                        break;
                    case "EN":
                        MessageBox.Show("account didn't match!");
                        break;
                }
            }
            else if (passWordBox_1.Password != PassWord_string && Win3_tb_name.Text.Trim() == PassWord_name)
            {
                switch (Language_Flag)
                {
                    case "CH":
                        MessageBox.Show("密码不匹配!");
                        break;
                    case "EN":
                        MessageBox.Show("password didn't match!");
                        break;
                }

            }
            else if (passWordBox_1.Password != PassWord_string && Win3_tb_name.Text.Trim() != PassWord_name)
            {
                switch (Language_Flag)
                {
                    case "CH":
                        MessageBox.Show("用户名密码不匹配!");
                        break;
                    case "EN":
                        MessageBox.Show("account and password didn't match!");
                        break;
                }

            }
        }
        /// <summary>
        /// Runs two phases in order: credentials and language from Pass.xml, then the serial scan.
        /// A failure in the first phase shows a message and ends the process before any port is
        /// opened.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //打开xml文件
            try
            {
                // The path is relative to the current working directory: two folders up, then into
                // source.
                XDocument xml = XDocument.Load("..\\..\\source\\Pass.xml");
                if (xml != null)
                {
                    // Single requires exactly one word element. Zero or several elements, or a
                    // missing Name, ID, passWord_f_t or language_flag_xml attribute, throws and
                    // ends the process through the catch.
                    var vers = (from el in xml.Descendants("word")
                                select new PassWord_class()
                                {
                                    ZhangHu = el.Attribute("Name").Value,
                                    PassWord = el.Attribute("ID").Value,
                                    PassWord_f_t = el.Attribute("passWord_f_t").Value,
                                    Language_flag_xml = el.Attribute("language_flag_xml").Value
                                }).Single();
                    PassWord_string = vers.PassWord;
                    PassWord_name = vers.ZhangHu;
                    // A value other than CH or EN leaves Language_Flag and sexType as they were
                    // and checks neither radio button.
                    switch (vers.Language_flag_xml)
                    {
                        case "CH":
                            Language_Flag = "CH";
                            sexType.Clear();
                            sexType.Add("男");
                            sexType.Add("女");
                            // Checking the radio button makes the form show the stored language.
                            RB_ch.IsChecked = true;
                            break;
                        case "EN":
                            Language_Flag = "EN";
                            sexType.Clear();
                            sexType.Add("boy");
                            sexType.Add("girl");
                            RB_en.IsChecked = true;
                            break;
                    }
                    hashtable_key_.Add(vers.ZhangHu, vers.PassWord);
                    // Only the exact string "true" counts. Both boxes are then filled, so the user
                    // can log in just by pressing Enter.
                    if (vers.PassWord_f_t == "true")
                    {
                        CB_remember.IsChecked = true;
                        PassWord_Fg = true;
                        passWordBox_1.Password = PassWord_string;

                        Win3_tb_name.Text = PassWord_name;
                    }
                    else
                    {
                        CB_remember.IsChecked = false;
                        PassWord_Fg = false;
                    }
                    // Writes the document back; this method makes no change to it.
                    xml.Save("..\\..\\source\\Pass.xml");
                }
            }
            catch (Exception yy)
            {
                MessageBox.Show("读写数据出错！");
                Environment.Exit(0);
            }
            //依此打开，看串口是否可以打开
            foreach (string SP_Name in SerialPortNames)
            {
                try
                {
                    // Closing first releases a port left open by the previous candidate; PortName
                    // cannot be changed while a SerialPort is open.
                    SP_01.Close();
                    SP_01.PortName = SP_Name;
                    SP_01.Open();
                    // The second query command is sent twice, 50 ms apart, before the others.
                    Send_.send_("CX_Ban_Ben_2");
                    Thread.Sleep(50);
                    Send_.send_("CX_Ban_Ben_2");
                    Thread.Sleep(50);
                    // Each further query is skipped once Version_Num is non-zero. Only 550, 450
                    // and 351 replies set it, so a port answering as 560 or 460 still receives all
                    // three.
                    if (Version_Num == 0)
                    {
                        Send_.send_("CX_Ban_Ben_1");
                        Thread.Sleep(30);
                    }
                    if (Version_Num == 0)
                    {
                        Send_.send_("CX_Qiu_Ji_Hao_1");
                        Thread.Sleep(30);
                    }
                    if (Version_Num == 0)
                    {
                        Send_.send_("语言_1");
                        Thread.Sleep(30);
                    }
                    // Sent on every port that opened, whether or not it was recognised.
                    Send_.send_("服务关闭");
                    //已识别主机则停止查找
                    if (COM_fg)
                    {
                        // Stops at the first recognised port, leaving SP_01 open on it.
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // Reached when Open or a send throws, for example on a port already in use;
                    // the loop then moves to the next name with the same SP_01 object.
                    SP_01.Dispose();
                }
            }
            //若所有串口都未识别到主机  报错
            if (COM_fg == false)
            {
                // No port gave a recognised reply, so the program shows a message in the current
                // language and exits.
                if (Window3.Language_Flag == "EN")
                {
                    MessageBox.Show("Please check whether the connection between a host!", "Error!");
                }
                else
                {
                    MessageBox.Show("请检查是否连接主机？", "出错！");
                }

                Environment.Exit(0);
            }
        }
        //键盘登录及语言切换
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)//窗口的按下的键盘事件（任意一个键都会触发）
        {
            // This preview handler fires before focused controls see the key, so Enter logs in
            // from any field and the arrow keys switch language even while a text box has focus.
            // Failure messages here are always in Chinese.
            if (e.Key == Key.Enter)
            {
                // Same checks as BT_Dl_Click. On the Chinese path Is_En is not assigned here and
                // keeps whatever the radio handlers last set.
                if (passWordBox_1.Password == PassWord_string && Win3_tb_name.Text.Trim() == PassWord_name)
                {
                    if (RB_ch.IsChecked == true)
                    {
                        Mwin = new MainWindow();
                        Mwin.Show();
                        this.Hide();
                    }
                    else if (RB_ch.IsChecked == false)
                    {
                        M_EN = new MainWindow_EN();
                        Is_En = 1;
                        M_EN.Show();
                        this.Hide();
                    }
                    Send_.send_("服务打开");
                }
                else if (passWordBox_1.Password == PassWord_string && Win3_tb_name.Text.Trim() != PassWord_name)
                {
                    MessageBox.Show("用户名不匹配!");
                }
                else if (passWordBox_1.Password != PassWord_string && Win3_tb_name.Text.Trim() == PassWord_name)
                {
                    MessageBox.Show("密码不匹配!");

                }
                else if (passWordBox_1.Password != PassWord_string && Win3_tb_name.Text.Trim() != PassWord_name)
                {
                    MessageBox.Show("用户名密码不匹配!");
                }
            }
            else if (e.Key == Key.Right)
            {
                // Setting IsChecked raises RB_en's Checked event only when the state changes, so
                // pressing Right while English is already selected does nothing more.
                RB_en.IsChecked = true;

            }
            else if (e.Key == Key.Left)
            {
                RB_ch.IsChecked = true;
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Disposing the static port ends serial traffic for every window that uses SP_01.
            SP_01.Dispose();
        }

        private void window3_x_bt_Click(object sender, RoutedEventArgs e)
        {
            // Environment.Exit ends the whole process right after Close, including any open main
            // window.
            Close();
            Environment.Exit(0);
        }

        private void window3_m_bt_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Flips PassWord_Fg on each click; the new value is not written to Pass.xml here.
        /// </summary>
        private void CB_remember_Click(object sender, RoutedEventArgs e)
        {
            if (PassWord_Fg == false)
                PassWord_Fg = true;
            else
            {
                if (PassWord_Fg == true)
                    PassWord_Fg = false;
            }

        }

        /// <summary>
        /// Applies English to the labels, the statics and the device, then writes language_flag_xml
        /// = EN on the word element whose key attribute is "1". Single needs exactly one such
        /// element. Window_Loaded reads the only word element without this key filter.
        /// </summary>
        private void RB_en_Checked(object sender, RoutedEventArgs e)
        {
            Is_En = 1;
            Language_Flag = "EN";
            sexType.Clear();
            sexType.Add("boy");
            sexType.Add("girl");
            // Hides the title image and enlarges the heading to 30 for English; RB_ch_Checked
            // reverses both.
            image_title.Visibility = System.Windows.Visibility.Hidden;
            textBlock2.FontSize = 30d;
            tb_name.Text = "Account：";
            tb_mima.Text = "Password：";
            CB_remember.Content = "Keep Password";
            BT_Dl.Content = " Login";
            Send_.send_("Language_EN");
            XElement xml2 = XElement.Load("..\\..\\source\\Pass.xml");
            //点击英文的时候
            var query2 = from el in xml2.Descendants("word")
                         where el.Attribute("key").Value == "1"
                         select el;

            var ver1 = query2.Single();
            {
                ver1.SetAttributeValue("language_flag_xml", "EN");
            }
            xml2.Save("..\\..\\source\\Pass.xml");

        }

        /// <summary>
        /// Chinese counterpart of RB_en_Checked: the same steps with Chinese labels, heading font
        /// size 20, the title image shown, and CH written to the same element.
        /// </summary>
        private void RB_ch_Checked(object sender, RoutedEventArgs e)
        {
            Is_En = 0;
            Language_Flag = "CH";
            sexType.Clear();
            sexType.Add("男");
            sexType.Add("女");
            image_title.Visibility = System.Windows.Visibility.Visible;
            textBlock2.FontSize = 20d;
            tb_name.Text = "账户：";
            tb_mima.Text = "密码：";
            CB_remember.Content = "记住密码";
            BT_Dl.Content = "登录";
            Send_.send_("Language_CH");
            XElement xml2 = XElement.Load("..\\..\\source\\Pass.xml");
            //点击中文的时候
            var query2 = from el in xml2.Descendants("word")
                         where el.Attribute("key").Value == "1"
                         select el;

            var ver1 = query2.Single();
            {
                ver1.SetAttributeValue("language_flag_xml", "CH");
            }
            xml2.Save("..\\..\\source\\Pass.xml");
        }


        //记录顾客ID，缓冲区已满时扩容
        private static void AddCustomerId(byte id)
        {
            // Called from the receive handler under its lock, once per newly registered customer.
            // A negative R_int is reset to 0 before writing.
            if (R_int < 0)
            {
                R_int = 0;
            }
            // When full, the buffer doubles. For example, length 100 and R_int 100 resize to 200,
            // the ID goes into slot 100 and R_int becomes 101; Array.Resize keeps the existing
            // IDs.
            if (R_int >= R_.Length)
            {
                Array.Resize(ref R_, Math.Max(R_.Length * 2, R_int + 1));
            }
            R_[R_int++] = id;
        }

        //记录签到时间   
        private void SetSignTimeC(int id)
        {
            // Linear search of MainWindow.person by Id string: id 7 matches "7" but not "07". Only
            // the first match is stamped, and an unknown ID changes nothing.
            int count = MainWindow.person.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    if (MainWindow.person[i].Id == id.ToString())
                    {
                        MainWindow.person[i].SignTime = System.DateTime.Now.ToString("HH:mm:ss");
                        break;
                    }
                }
            }
        }

        //记录签到时间   
        private void SetSignTimeE(int id)
        {
            // Same search over MainWindow_EN.person, used when Language_Flag is EN.
            int count = MainWindow_EN.person.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    if (MainWindow_EN.person[i].Id == id.ToString())
                    {
                        MainWindow_EN.person[i].SignTime = System.DateTime.Now.ToString("HH:mm:ss");
                        break;
                    }
                }
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

        }

        private void CB_remember_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void DengLu_Click(object sender, RoutedEventArgs e)
        {

        }

        private void RB_en_Click(object sender, RoutedEventArgs e)
        {

        }

        private void RB_ch_Click(object sender, RoutedEventArgs e)
        {

        }

        private void passWordBox_1_PasswordChanged(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// Helper whose one method launches Regsvr32.exe with strDll as the entire argument string,
        /// so a path containing spaces must carry its own quotes.
        /// </summary>
        public class Register
        {
            public void RegisterDll(string strDll)
            {
                Process p = new Process();
                p.StartInfo.FileName = "Regsvr32.exe";
                p.StartInfo.Arguments = strDll;
                p.Start();
                // Close frees this Process object's handle right after Start, without waiting for
                // Regsvr32 to finish or reading its exit code.
                p.Close();
            }

        }
    }

}
