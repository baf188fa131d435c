/*
 * Turns an action name into one or more fixed byte frames and writes them through Window3.SP_01,
 * pausing with Thread.Sleep where a case needs spacing before, between or after writes.
 * Window3.M_.ZJXH_FLAG picks the frame format: 550, 450 and 351 give frames that start with 0x00
 * and carry two bytes derived by XOR, while 560 and 460 give frames that start with 0x05 and hold
 * 0x5A at index 4. Four action names are tested before that choice, and three of them never reach
 * it. Parameter bytes are read at call time from static values on Window3.M_, MainWindow and
 * MainWindow_EN, so callers must set those values before calling. Any exception inside the method
 * is caught and dropped, so a failed write gives the caller no signal.
 */
using System;
using System.IO.Ports;
using WpfApplication13;

namespace WpfApplication13
{
    /// <summary>
    /// Holds only the static send_ method and keeps no state of its own between calls. Every byte
    /// that is not fixed comes from static members of Window3, MainWindow or MainWindow_EN, read at
    /// the moment the matching case runs.
    /// </summary>
    class Send_
    {
        /// <summary>
        /// The action name is matched by exact, case-sensitive string comparison. A name that no
        /// branch knows sends nothing and raises no error. The method blocks the calling thread for
        /// the sum of its Sleep calls, which is up to several hundred milliseconds for the sign-in,
        /// numbering and preset actions.
        /// </summary>
        public static void send_(string action)
        {

            // This zero-filled seven-byte array is what the cases "FB", "主机模式" and "A_0" through
            // "F_2" in the first switch fill in, because those cases do not allocate. On that path
            // no earlier branch has replaced it, so any byte a case leaves unset is still zero.
            // "主机模式" sets only six bytes and also writes only six.
            byte[] data = new byte[7];
            // The try wraps every write and sleep, so an exception thrown by SP_01.Write ends the
            // method quietly. Frames already written by a multi-frame case such as "查询" stay sent,
            // and the frames after the failing write are not sent.
            try
            {

                if (((Window3.M_.ZJXH_FLAG == 550) || (Window3.M_.ZJXH_FLAG == 450) || (Window3.M_.ZJXH_FLAG == 351)))
                {
                }

                if (((Window3.M_.ZJXH_FLAG == 560) || (Window3.M_.ZJXH_FLAG == 460)))
                {
                }


                // This test stands apart from the chain below and ignores ZJXH_FLAG, so
                // "CX_Ban_Ben_2" is sent whatever the flag is. Control then falls into the chain's
                // final else. Neither switch has a "CX_Ban_Ben_2" label, so nothing more is
                // written.
                if (action == "CX_Ban_Ben_2")
                {
                    data = new byte[7];
                    // The seven bytes follow the second branch's layout, with 0x05 first and 0x5A
                    // at index 4, and then two zero bytes. They are identical to what "查询" sends
                    // when ZJXH_FLAG is 560 or 460. The 50 ms pause follows the write.
                    data[0] = 0x05; data[1] = 0x00; data[2] = 0xFF; data[3] = 0x01; data[4] = 0x5A; data[5] = 0x00; data[6] = 0x00;
                    Window3.SP_01.Write(data, 0, 7);
                    System.Threading.Thread.Sleep(50);
                }

                // The first three names in this chain are sent whatever ZJXH_FLAG holds, and a
                // match skips both switches. Only a name that matches none of them reaches the
                // flag-dependent code in the else.
                if (action == "CX_Ban_Ben_1")
                {
                    data = new byte[7];
                    // Worked example of the first branch's derived bytes: byte 4 is 0x07 and byte
                    // 6 is 0x01, so byte 2 = 0x07 ^ 0x01 = 0x06, and byte 3 copies byte 5. The
                    // frame sent is 00 00 06 1B 07 1B 01.
                    data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0x1B; data[6] = 0x01; data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5];
                    Window3.SP_01.Write(data, 0, 7); System.Threading.Thread.Sleep(36);
                }

                else if (action == "CX_Qiu_Ji_Hao_1")
                {
                    data = new byte[6];
                    // A six-byte frame has no byte 6, so byte 2 simply copies byte 4 (0x06) and
                    // byte 3 copies byte 5 (0xE2), giving 00 00 06 E2 06 E2. "CX_Qiu_Ji_Hao" and
                    // "CX_Ji_Hao" in the first switch build the same six bytes.
                    data[0] = 0x00; data[1] = 0; data[4] = 0x06; data[5] = 0xE2; data[2] = data[4]; data[3] = data[5];
                    Window3.SP_01.Write(data, 0, 6); System.Threading.Thread.Sleep(36);
                }

                else if (action == "语言_1")
                {
                    data = new byte[6];
                    // The bytes are the same as the "语言" case in the first switch, 00 00 06 81 06
                    // 81. This name adds a 36 ms pause and does not depend on ZJXH_FLAG.
                    data[0] = 0x00; data[1] = 0; data[4] = 0x06; data[5] = 0x81; data[2] = data[4]; data[3] = data[5];
                    Window3.SP_01.Write(data, 0, 6); System.Threading.Thread.Sleep(36);
                }

                else
                {






                    // Only 550, 450 and 351 enter this switch, and only 560 and 460 enter the one
                    // below. No value meets both tests, so at most one switch runs. Any other flag
                    // value sends nothing for the names that reach this else.
                    if (((Window3.M_.ZJXH_FLAG == 550) || (Window3.M_.ZJXH_FLAG == 450) || (Window3.M_.ZJXH_FLAG == 351)))
                    {
                        // In this switch byte 0 and byte 1 are zero, and byte 4 equals the number
                        // of bytes written. Byte 2 is the XOR of the bytes at even indexes from 4
                        // on, and byte 3 is the XOR of the bytes at odd indexes from 5 on. The
                        // hard-coded frames further down and the "接受", "拒绝" and "完成" frames set
                        // bytes 2 and 3 directly.
                        switch (action)
                        {
                            case ("服务打开"):
                                data = new byte[7];
                                // With command byte 0x1C and byte 6 = 0x01, byte 2 = 0x07 ^ 0x01 =
                                // 0x06. The frame is 00 00 06 1C 07 1C 01, followed by a 36 ms
                                // pause.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0x1C; data[6] = 0x01; data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5];
                                Window3.SP_01.Write(data, 0, 7); System.Threading.Thread.Sleep(36);
                                break;

                            case ("服务关闭"):
                                data = new byte[7];
                                // The frame differs from "服务打开" only in byte 5 (0x1D instead of
                                // 0x1C). Byte 6 is still 0x01, so byte 2 stays 0x06.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0x1D; data[6] = 0x01; data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5];
                                Window3.SP_01.Write(data, 0, 7); System.Threading.Thread.Sleep(36);
                                break;

                            case ("CX_Qiu_Ji_Hao"):
                                data = new byte[6];
                                // The six bytes are the same as "CX_Qiu_Ji_Hao_1", but this label
                                // is only reached when ZJXH_FLAG is 550, 450 or 351.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x06; data[5] = 0xE2; data[2] = data[4]; data[3] = data[5];
                                Window3.SP_01.Write(data, 0, 6); System.Threading.Thread.Sleep(36);
                                break;

                            case ("CX_Ji_Hao"):
                                data = new byte[6];
                                // This builds the same bytes as "CX_Qiu_Ji_Hao" but pauses 30 ms
                                // instead of 36.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x06; data[5] = 0xE2; data[2] = data[4]; data[3] = data[5];
                                Window3.SP_01.Write(data, 0, 6); System.Threading.Thread.Sleep(30);
                                break;

                            case ("Language_CH"):
                                data = new byte[7];
                                // Byte 6 = 0x00 leaves byte 2 equal to byte 4, giving 00 00 07 80
                                // 07 80 00. "Language_EN" below sets byte 6 = 0x01, so its byte 2
                                // becomes 0x06. Neither language case sleeps after writing.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0x80; data[6] = 0x00; data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5];
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("Language_EN"):
                                data = new byte[7];
                                // Byte 6 = 0x01, so byte 2 = 0x07 ^ 0x01 = 0x06 and the frame is
                                // 00 00 06 80 07 80 01.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0x80; data[6] = 0x01; data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5];
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("Save"):
                                data = new byte[8];
                                // Worked example for an eight-byte frame: byte 2 = 0x08 ^ 0x05 =
                                // 0x0D, and byte 3 = 0x00 ^ 0xF0 ^ 0x0A = 0xFA. The frame is 00 00
                                // 0D FA 08 F0 05 0A. No pause follows.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x08; data[5] = 0xF0; data[6] = 0x05; data[7] = 0x0a; data[2] = (byte)(data[4] ^ data[6]); data[3] = (byte)(data[1] ^ data[5] ^ data[7]);
                                Window3.SP_01.Write(data, 0, 8);
                                break;

                            case ("Save_1"):
                                data = new byte[8];
                                // Only byte 5 changes from "Save" (0xED instead of 0xF0). Byte 3
                                // becomes 0xED ^ 0x0A = 0xE7, and byte 2 stays 0x0D.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x08; data[5] = 0xED; data[6] = 0x05; data[7] = 0x0a; data[2] = (byte)(data[4] ^ data[6]); data[3] = (byte)(data[1] ^ data[5] ^ data[7]);
                                Window3.SP_01.Write(data, 0, 8);

                                break;

                            case ("Far"):
                                data = new byte[7];
                                // The movement cases share command byte 0xBE and differ only in
                                // byte 6: Far 0x20, Near 0x40, Right 0x02, Left 0x04, Up 0x08,
                                // Down 0x10, Stop 0x00. For Far, byte 2 = 0x07 ^ 0x20 = 0x27, and
                                // byte 3 = 0x00 ^ 0xBE = 0xBE.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xBE; data[6] = 0x20; data[2] = (byte)(data[4] ^ data[6]); data[3] = (byte)(data[1] ^ data[5]);//数据
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("Near"):
                                data = new byte[7];
                                // Byte 6 = 0x40 gives byte 2 = 0x47. The write is made at once,
                                // with no pause before or after.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xBE; data[6] = 0x40; data[2] = (byte)(data[4] ^ data[6]); data[3] = (byte)(data[1] ^ data[5]);//数据
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("Right"):
                                data = new byte[7];
                                // Byte 6 = 0x02 gives byte 2 = 0x05.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xBE; data[6] = 0x02; data[2] = (byte)(data[4] ^ data[6]); data[3] = (byte)(data[1] ^ data[5]);//数据
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("Left"):
                                data = new byte[7];
                                // Byte 6 = 0x04 gives byte 2 = 0x03.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xBE; data[6] = 0x04; data[2] = (byte)(data[4] ^ data[6]); data[3] = (byte)(data[1] ^ data[5]);//数据
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("Up"):
                                data = new byte[7];
                                // Byte 6 = 0x08 gives byte 2 = 0x0F.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xBE; data[6] = 0x08; data[2] = (byte)(data[4] ^ data[6]); data[3] = (byte)(data[1] ^ data[5]);//数据
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("Down"):
                                data = new byte[7];
                                // Byte 6 = 0x10 gives byte 2 = 0x17.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xBE; data[6] = 0x10; data[2] = (byte)(data[4] ^ data[6]); data[3] = (byte)(data[1] ^ data[5]);//数据
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("Stop"):
                                // Stop is the only movement case that waits, and the 66 ms pause
                                // comes before the frame is built. Within one thread, a Stop
                                // issued right after a movement call therefore reaches the port at
                                // least 66 ms after that movement frame.
                                System.Threading.Thread.Sleep(66);
                                data = new byte[7];
                                // Byte 6 = 0x00 leaves byte 2 equal to byte 4, so the frame is 00
                                // 00 07 BE 07 BE 00.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xBE; data[6] = 0x00; data[2] = (byte)(data[4] ^ data[6]); data[3] = (byte)(data[1] ^ data[5]);//数据
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("zhu_jie_mian"):
                                data = new byte[7];
                                // Command 0xEA with byte 6 = 0x0A gives byte 2 = 0x07 ^ 0x0A =
                                // 0x0D. The frame is 00 00 0D EA 07 EA 0A. The two cases below
                                // send this same frame first.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xEA; data[6] = 0x0A; data[2] = (byte)(data[4] ^ data[6]); data[3] = (byte)(data[1] ^ data[5]);//数据
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("tiao_zheng_yu_she_dian_jie_mian"):
                                data = new byte[7];
                                // First frame of a pair; it matches "zhu_jie_mian" exactly. The 23
                                // ms pause separates it from the second frame, which reuses the
                                // same array.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xEA; data[6] = 0x0A; data[2] = (byte)(data[4] ^ data[6]); data[3] = (byte)(data[1] ^ data[5]);//数据
                                Window3.SP_01.Write(data, 0, 7); System.Threading.Thread.Sleep(23);
                                // Every byte is set again before the second write, with byte 6 now
                                // 0x20, so byte 2 = 0x07 ^ 0x20 = 0x27. No pause follows this
                                // write.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xEA; data[6] = 0x20; data[2] = (byte)(data[4] ^ data[6]); data[3] = (byte)(data[1] ^ data[5]);//数据
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("fen_pei_yu_she_dian_jie_mian"):
                                data = new byte[7];
                                // The same leading frame as "zhu_jie_mian" goes out, then a 23 ms
                                // pause.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xEA; data[6] = 0x0A; data[2] = (byte)(data[4] ^ data[6]); data[3] = (byte)(data[1] ^ data[5]);//数据
                                Window3.SP_01.Write(data, 0, 7); System.Threading.Thread.Sleep(23);
                                // Byte 6 = 0x23 here, so byte 2 = 0x07 ^ 0x23 = 0x24.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xEA; data[6] = 0x23; data[2] = (byte)(data[4] ^ data[6]); data[3] = (byte)(data[1] ^ data[5]);//数据
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("zhu_ye"):
                                data = new byte[7];
                                // Byte 3 copies byte 5 instead of XOR-ing with byte 1. Since byte
                                // 1 is zero, the result is the same 0xEA. Byte 2 = 0x07 ^ 0x10 =
                                // 0x17.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xEA; data[6] = 0x10; data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5];//数据
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("fu_wei_xu_hao"):
                                data = new byte[7];
                                // This name and "jie_su_fu_wei_xu_hao" share command 0xFA and
                                // differ only in byte 6, 0x00 here and 0x01 there. Byte 2 is
                                // therefore 0x07 or 0x06.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xFA; data[6] = 0x00; data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5];//数据
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("jie_su_fu_wei_xu_hao"):
                                data = new byte[7];
                                // Byte 6 = 0x01, so byte 2 = 0x06 and the frame is 00 00 06 FA 07
                                // FA 01.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xFA; data[6] = 0x01; data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5];//数据
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("xu_hao_fen_pei"):

                                // The 100 ms wait before the write and the 200 ms wait after it
                                // make this case block for at least 300 ms. The paired
                                // "jie_su_xu_hao_fen_pei" case uses the same timing.
                                System.Threading.Thread.Sleep(100);
                                data = new byte[7];
                                // Command 0xFC with byte 6 = 0x00 gives 00 00 07 FC 07 FC 00.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xFC; data[6] = 0x00; data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5];//数据
                                Window3.SP_01.Write(data, 0, 7);
                                System.Threading.Thread.Sleep(200);
                                break;

                            case ("jie_su_xu_hao_fen_pei"):

                                System.Threading.Thread.Sleep(100);
                                data = new byte[7];
                                // Byte 6 = 0x01 gives byte 2 = 0x06. Otherwise the frame matches
                                // "xu_hao_fen_pei".
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xFC; data[6] = 0x01; data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5];//数据
                                Window3.SP_01.Write(data, 0, 7);
                                System.Threading.Thread.Sleep(200);
                                break;

                            case ("qian_dao"):
                                // This case and the three after it wait 100 ms on both sides of a
                                // single write, so each blocks for at least 200 ms.
                                System.Threading.Thread.Sleep(100);
                                data = new byte[7];
                                // Command 0xF8 with byte 6 = 0x00 gives 00 00 07 F8 07 F8 00.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xF8; data[6] = 0x00; data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5];//数据
                                Window3.SP_01.Write(data, 0, 7);
                                System.Threading.Thread.Sleep(100);
                                break;

                            case ("jie_su_qian_dao"):
                                System.Threading.Thread.Sleep(100);
                                data = new byte[7];
                                // Byte 6 = 0x01 gives byte 2 = 0x06.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xF8; data[6] = 0x01; data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5];//数据
                                Window3.SP_01.Write(data, 0, 7);
                                System.Threading.Thread.Sleep(100);
                                break;

                            case ("bu_qian_dao"):
                                System.Threading.Thread.Sleep(100);
                                data = new byte[7];
                                // Command 0xF9 with byte 6 = 0x00 gives 00 00 07 F9 07 F9 00.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xF9; data[6] = 0x00; data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5];//数据
                                Window3.SP_01.Write(data, 0, 7);
                                System.Threading.Thread.Sleep(100);
                                break;

                            case ("jie_su_bu_qian_dao"):
                                System.Threading.Thread.Sleep(100);
                                data = new byte[7];
                                // Byte 6 = 0x01 gives byte 2 = 0x06.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xF9; data[6] = 0x01; data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5];//数据
                                Window3.SP_01.Write(data, 0, 7);
                                System.Threading.Thread.Sleep(100);
                                break;


                            case ("接受"):
                                data = new byte[7];
                                // Byte 2 carries Window3.M_.Id_H_2 cast to byte, and byte 3 is a
                                // fixed 0x01. These two bytes are not derived from the later
                                // bytes. The three cases here share command 0x91 and differ only
                                // in byte 6: 0x01, 0x02 and 0x03.
                                data[0] = 0x00; data[1] = 0; data[2] = (byte)Window3.M_.Id_H_2; data[3] = 0x01; data[4] = 0x07; data[5] = 0x91; data[6] = 0x01;
                                Window3.SP_01.Write(data, 0, 7);
                                System.Threading.Thread.Sleep(50);
                                break;

                            case ("拒绝"):
                                // The array holds nine bytes, but only the first seven are
                                // written, so bytes 7 and 8 never leave this method.
                                data = new byte[9];
                                // The layout matches "接受", with byte 6 = 0x02.
                                data[0] = 0x00; data[1] = 0; data[2] = (byte)Window3.M_.Id_H_2; data[3] = 0x01; data[4] = 0x07; data[5] = 0x91; data[6] = 0x02;
                                Window3.SP_01.Write(data, 0, 7);
                                System.Threading.Thread.Sleep(50);
                                break;

                            case ("完成"):
                                data = new byte[7];
                                // The layout matches "接受", with byte 6 = 0x03. A 50 ms pause
                                // follows, as in the two cases above.
                                data[0] = 0x00; data[1] = 0; data[2] = (byte)Window3.M_.Id_H_2; data[3] = 0x01; data[4] = 0x07; data[5] = 0x91; data[6] = 0x03;
                                Window3.SP_01.Write(data, 0, 7);
                                System.Threading.Thread.Sleep(50);
                                break;

                            case ("Flag_Vol_EN"):
                                data = new byte[7];
                                // The level byte is read from MainWindow_EN.Flag_M_Vol, while
                                // "Flag_Vol" reads MainWindow.Flag_M_Vol. For example, a value of
                                // 0x05 gives byte 2 = 0x07 ^ 0x05 = 0x02.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xFD; data[6] = (byte)MainWindow_EN.Flag_M_Vol; data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5];
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("Flag_Vol"):
                                data = new byte[7];
                                // Byte 6 comes from MainWindow.Flag_M_Vol and byte 2 is recomputed
                                // from it. A level of 0x07 would make byte 2 zero.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xFD; data[6] = (byte)MainWindow.Flag_M_Vol; data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5];
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("yu_she_dian"):
                                data = new byte[7];
                                // Byte 6 takes Window3.M_.Id_Mode_8 under command 0xE7. If
                                // Id_Mode_8 is 3, byte 2 = 0x07 ^ 0x03 = 0x04.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xE7; data[6] = (byte)Window3.M_.Id_Mode_8; data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5]; Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("qiu_ji_hao"):
                                data = new byte[7];
                                // One is added to Id_Mode_7 before it is sent. For Id_Mode_7 = 2,
                                // byte 6 = 0x03, byte 2 = 0x07 ^ 0x03 = 0x04, and the frame is 00
                                // 00 04 E1 07 E1 03.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xE1; data[6] = (byte)(Window3.M_.Id_Mode_7 + 1); data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5]; Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("qiu_ji_xie_yi"):
                                data = new byte[7];
                                // Id_Mode_6 goes into byte 6 unchanged under command 0xE4.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xE4; data[6] = (byte)(Window3.M_.Id_Mode_6); data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5]; Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("dian_hua_hui_yi"):
                                data = new byte[7];
                                // Id_Mode_5 goes into byte 6 under command 0xA0.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xA0; data[6] = (byte)(Window3.M_.Id_Mode_5); data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5]; Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("shu_ru_yin_liang"):
                                data = new byte[7];
                                // Id_Mode_3 goes into byte 6 under command 0xA3.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xA3; data[6] = (byte)Window3.M_.Id_Mode_3; data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5]; Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("shu_chu_yin_liang"):
                                data = new byte[7];
                                // Id_Mode_4 goes into byte 6 under command 0xA6.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x07; data[5] = 0xA6; data[6] = (byte)(Window3.M_.Id_Mode_4); data[2] = (byte)(data[4] ^ data[6]); data[3] = data[5]; Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("语言"):
                                data = new byte[6];
                                // The bytes match "语言_1", but no pause follows here.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x06; data[5] = 0x81; data[2] = data[4]; data[3] = data[5];
                                Window3.SP_01.Write(data, 0, 6);
                                break;
                            case ("查询"):
                                data = new byte[6];
                                // This case sends eight six-byte frames in a fixed order, with
                                // commands 0x77, 0x81, 0xA1, 0xA4, 0xA7, 0xE5, 0xE2 and 0xE8, each
                                // followed by 36 ms. The call therefore blocks for at least 288
                                // ms. Each frame has byte 2 = 0x06 and byte 3 equal to its
                                // command.
                                data[0] = 0x00; data[1] = 0; data[4] = 0x06; data[5] = 0x77; data[2] = data[4]; data[3] = data[5];
                                Window3.SP_01.Write(data, 0, 6);
                                System.Threading.Thread.Sleep(36);
                                data = new byte[6];
                                data[0] = 0x00; data[1] = 0; data[4] = 0x06; data[5] = 0x81; data[2] = data[4]; data[3] = data[5];
                                Window3.SP_01.Write(data, 0, 6);
                                System.Threading.Thread.Sleep(36);

                                data = new byte[6];
                                data[0] = 0x00; data[1] = 0; data[4] = 0x06; data[5] = 0xA1; data[2] = data[4]; data[3] = data[5];
                                Window3.SP_01.Write(data, 0, 6);
                                System.Threading.Thread.Sleep(36);

                                data = new byte[6];
                                data[0] = 0x00; data[1] = 0; data[4] = 0x06; data[5] = 0xA4; data[2] = data[4]; data[3] = data[5];
                                Window3.SP_01.Write(data, 0, 6);
                                System.Threading.Thread.Sleep(36);

                                data = new byte[6];
                                data[0] = 0x00; data[1] = 0; data[4] = 0x06; data[5] = 0xA7; data[2] = data[4]; data[3] = data[5];
                                Window3.SP_01.Write(data, 0, 6);
                                System.Threading.Thread.Sleep(36);

                                data = new byte[6];
                                data[0] = 0x00; data[1] = 0; data[4] = 0x06; data[5] = 0xE5; data[2] = data[4]; data[3] = data[5];
                                Window3.SP_01.Write(data, 0, 6);
                                System.Threading.Thread.Sleep(36);
                                data = new byte[6];
                                data[0] = 0x00; data[1] = 0; data[4] = 0x06; data[5] = 0xE2; data[2] = data[4]; data[3] = data[5];
                                Window3.SP_01.Write(data, 0, 6);
                                System.Threading.Thread.Sleep(36);
                                data = new byte[6];
                                data[0] = 0x00; data[1] = 0; data[4] = 0x06; data[5] = 0xE8; data[2] = data[4]; data[3] = data[5];
                                Window3.SP_01.Write(data, 0, 6);
                                System.Threading.Thread.Sleep(36);
                                break;

                            case ("模式人数"):
                                // Both mode values are cast to byte before use. For Id_Mode_1 =
                                // 0x20 and Id_Mode_2 = 3, byte 2 = 0x08 ^ 0x20 = 0x28 and byte 3 =
                                // 0x76 ^ 0x03 = 0x75, so the frame is 00 00 28 75 08 76 20 03.
                                byte Id_M_1 = (byte)Window3.M_.Id_Mode_1;
                                byte Id_M_2 = (byte)Window3.M_.Id_Mode_2;
                                data = new byte[8];
                                data[0] = 0x00; data[1] = 0; data[4] = 0x08; data[5] = 0x76;
                                data[6] = Id_M_1;
                                data[7] = Id_M_2;
                                data[2] = (byte)(data[4] ^ data[6]);
                                data[3] = (byte)(data[5] ^ data[7]);
                                Window3.SP_01.Write(data, 0, 8);
                                break;
                            case ("FB"):
                                // This case fills the array allocated at the top of the method
                                // instead of allocating its own. The derived bytes are written as
                                // literals: with byte 6 = 0, byte 2 equals byte 4 (0x07) and byte
                                // 3 equals byte 5.
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x07; data[3] = 0xFB;
                                data[4] = 0x07; data[5] = 0xFB; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("主机模式"):
                                // Only six bytes of the seven-byte array are set and written, and
                                // they match the first frame of "查询".
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x06; data[3] = 0x77;
                                data[4] = 0x06; data[5] = 0x77;
                                Window3.SP_01.Write(data, 0, 6);
                                break;
                            case ("A_0"):
                                // In the "A_" to "F_" cases the letter picks byte 5 (A 0xF4, B
                                // 0xF5, C 0xF6, D 0xF7, E 0xF8, F 0xF9) and the digit picks byte
                                // 6. Byte 3 repeats byte 5, and byte 2 is 0x07 XOR the digit,
                                // written as a literal.
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x07; data[3] = 0xF4;
                                data[4] = 0x07; data[5] = 0xF4; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("B_0"):
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x07; data[3] = 0xF5;
                                data[4] = 0x07; data[5] = 0xF5; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("C_0"):
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x07; data[3] = 0xF6;
                                data[4] = 0x07; data[5] = 0xF6; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("D_0"):
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x07; data[3] = 0xF7;
                                data[4] = 0x07; data[5] = 0xF7; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("E_0"):
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x07; data[3] = 0xF8;
                                data[4] = 0x07; data[5] = 0xF8; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("F_0"):
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x07; data[3] = 0xF9;
                                data[4] = 0x07; data[5] = 0xF9; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("A_1"):
                                // For suffix 1, byte 6 is 0x01, so the literal byte 2 is 0x07 ^
                                // 0x01 = 0x06. Bytes 3 and 5 still follow the letter.
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x06; data[3] = 0xF4;
                                data[4] = 0x07; data[5] = 0xF4; data[6] = 0x01;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("B_1"):
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x06; data[3] = 0xF5;
                                data[4] = 0x07; data[5] = 0xF5; data[6] = 0x01;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("C_1"):
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x06; data[3] = 0xF6;
                                data[4] = 0x07; data[5] = 0xF6; data[6] = 0x01;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("D_1"):
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x06; data[3] = 0xF7;
                                data[4] = 0x07; data[5] = 0xF7; data[6] = 0x01;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("E_1"):
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x06; data[3] = 0xF8;
                                data[4] = 0x07; data[5] = 0xF8; data[6] = 0x01;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("F_1"):
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x06; data[3] = 0xF9;
                                data[4] = 0x07; data[5] = 0xF9; data[6] = 0x01;
                                Window3.SP_01.Write(data, 0, 7);
                                break;


                            case ("A_2"):
                                // For suffix 2, byte 6 is 0x02, so byte 2 is 0x07 ^ 0x02 = 0x05.
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x05; data[3] = 0xF4;
                                data[4] = 0x07; data[5] = 0xF4; data[6] = 0x02;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("B_2"):
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x05; data[3] = 0xF5;
                                data[4] = 0x07; data[5] = 0xF5; data[6] = 0x02;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("C_2"):
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x05; data[3] = 0xF6;
                                data[4] = 0x07; data[5] = 0xF6; data[6] = 0x02;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("D_2"):
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x05; data[3] = 0xF7;
                                data[4] = 0x07; data[5] = 0xF7; data[6] = 0x02;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("E_2"):
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x05; data[3] = 0xF8;
                                data[4] = 0x07; data[5] = 0xF8; data[6] = 0x02;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("F_2"):
                                data[0] = 0x00; data[1] = 0x00; data[2] = 0x05; data[3] = 0xF9;
                                data[4] = 0x07; data[5] = 0xF9; data[6] = 0x02;
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                        }
                    }

                    // This test is separate from the one above, not an else, but a flag value
                    // cannot satisfy both. Several labels repeat names from the first switch, and
                    // the flag alone decides which frame each name produces.
                    if (((Window3.M_.ZJXH_FLAG == 560) || (Window3.M_.ZJXH_FLAG == 460)))
                    {

                        // Most frames in this switch are five bytes: 0x05 first, 0x5A at index 4,
                        // and bytes 1 to 3 carrying the command and its values. The "A_", "B_",
                        // "C_" and "D_" cases, "shu_chu_yin_liang" and "查询" send seven bytes with
                        // 0x5A still at index 4.
                        switch (action)
                        {


                            case ("主页"):
                                data = new byte[5];
                                // "主页", "返回主页" and "zhu_jie_mian" all send 05 02 01 02 5A followed
                                // by a 50 ms pause.
                                data[0] = 0x05; data[1] = 0x02; data[2] = 0x01; data[3] = 0x02; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(50);
                                break;
                            case ("返回主页"):
                                data = new byte[5];
                                data[0] = 0x05; data[1] = 0x02; data[2] = 0x01; data[3] = 0x02; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(50);
                                break;
                            case ("zhu_jie_mian"):
                                data = new byte[5];
                                data[0] = 0x05; data[1] = 0x02; data[2] = 0x01; data[3] = 0x02; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(50);
                                break;

                            case ("查询"):
                                data = new byte[7];
                                // The bytes match "CX_Ban_Ben_2", which is written at the top of
                                // the method for any flag. This label sends them with no pause.
                                data[0] = 0x05; data[1] = 0x00; data[2] = 0xFF; data[3] = 0x01; data[4] = 0x5A; data[5] = 0x00; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("语言"):

                                break;
                            case ("Language_CH"):
                                data = new byte[5];
                                // The two language frames differ only in byte 2, 0x09 for CH and
                                // 0x0A for EN. Byte 1 is 0x05 in both.
                                data[0] = 0x05; data[1] = 0x05; data[2] = 0x09; data[3] = 0x02; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                break;
                            case ("Language_EN"):
                                data = new byte[5];
                                data[0] = 0x05; data[1] = 0x05; data[2] = 0x0A; data[3] = 0x02; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                break;

                            case ("模式人数"):
                            case ("发言模式"):
                                data = new byte[5];
                                // Byte 2 starts at zero and is replaced according to Id_Mode_1: 16
                                // → 1, 32 → 2, 0x70 → 3, 64 → 4, 48 → 5, 0x50 → 6, 0x60 → 7. For
                                // example, 64 gives 05 01 04 02 5A. Any other value is still sent,
                                // with byte 2 left as 0x00. "模式人数" and "发言模式" share this code.
                                data[0] = 0x05; data[1] = 0x01; data[3] = 0x02; data[4] = 0x5A;
                                if (Window3.M_.Id_Mode_1 == 16)
                                {
                                    data[0] = 0x05; data[1] = 0x01; data[2] = 0x01; data[3] = 0x02; data[4] = 0x5A;
                                }
                                if (Window3.M_.Id_Mode_1 == 32)
                                {
                                    data[0] = 0x05; data[1] = 0x01; data[2] = 0x02; data[3] = 0x02; data[4] = 0x5A;
                                }

                                if (Window3.M_.Id_Mode_1 == 0x70)
                                {
                                    data[0] = 0x05; data[1] = 0x01; data[2] = 0x03; data[3] = 0x02; data[4] = 0x5A;
                                }
                                if (Window3.M_.Id_Mode_1 == 64)
                                {
                                    data[0] = 0x05; data[1] = 0x01; data[2] = 0x04; data[3] = 0x02; data[4] = 0x5A;
                                }
                                if (Window3.M_.Id_Mode_1 == 48)
                                {
                                    data[0] = 0x05; data[1] = 0x01; data[2] = 0x05; data[3] = 0x02; data[4] = 0x5A;
                                }
                                if (Window3.M_.Id_Mode_1 == 0x50)
                                {
                                    data[0] = 0x05; data[1] = 0x01; data[2] = 0x06; data[3] = 0x02; data[4] = 0x5A;
                                }
                                if (Window3.M_.Id_Mode_1 == 0x60)
                                {
                                    data[0] = 0x05; data[1] = 0x01; data[2] = 0x07; data[3] = 0x02; data[4] = 0x5A;
                                }

                                Window3.SP_01.Write(data, 0, 5);

                                break;
                            case ("发言人数"):
                                data = new byte[5];
                                // Id_Mode_2 values 1 to 6 put that value plus 2 in byte 2, so 3
                                // gives 05 04 05 02 5A. Any other value sends byte 2 = 0x00.
                                data[0] = 0x05; data[1] = 0x04; data[3] = 0x02; data[4] = 0x5A;
                                if (Window3.M_.Id_Mode_2 == 0x01)
                                {
                                    data[0] = 0x05; data[1] = 0x04; data[2] = 0x03; data[3] = 0x02; data[4] = 0x5A;
                                }
                                if (Window3.M_.Id_Mode_2 == 0x02)
                                {
                                    data[0] = 0x05; data[1] = 0x04; data[2] = 0x04; data[3] = 0x02; data[4] = 0x5A;
                                }
                                if (Window3.M_.Id_Mode_2 == 0x03)
                                {
                                    data[0] = 0x05; data[1] = 0x04; data[2] = 0x05; data[3] = 0x02; data[4] = 0x5A;
                                }
                                if (Window3.M_.Id_Mode_2 == 0x04)
                                {
                                    data[0] = 0x05; data[1] = 0x04; data[2] = 0x06; data[3] = 0x02; data[4] = 0x5A;
                                }

                                if (Window3.M_.Id_Mode_2 == 0x05)
                                {
                                    data[0] = 0x05; data[1] = 0x04; data[2] = 0x07; data[3] = 0x02; data[4] = 0x5A;
                                }
                                if (Window3.M_.Id_Mode_2 == 0x06)
                                {
                                    data[0] = 0x05; data[1] = 0x04; data[2] = 0x08; data[3] = 0x02; data[4] = 0x5A;
                                }

                                Window3.SP_01.Write(data, 0, 5);
                                break;
                            case ("Flag_Vol"):
                                data = new byte[5];
                                // In this format the level from MainWindow.Flag_M_Vol goes raw
                                // into byte 2 under command 0xFD, and byte 3 is 0x00. No XOR byte
                                // is computed.
                                data[0] = 0x05; data[1] = 0xFD; data[2] = (byte)MainWindow.Flag_M_Vol; data[3] = 0x00; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                break;
                            case ("Flag_Vol_EN"):
                                data = new byte[5];
                                // This matches "Flag_Vol" except that the level is read from
                                // MainWindow_EN.Flag_M_Vol.
                                data[0] = 0x05; data[1] = 0xFD; data[2] = (byte)MainWindow_EN.Flag_M_Vol; data[3] = 0x00; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                break;

                            case ("dian_hua_hui_yi"):
                                break;

                            case ("shu_ru_yin_liang"):
                                break;
                            case ("shu_chu_yin_liang"):
                                data = new byte[7];
                                // Seven bytes go out: the fixed 05 07 09 02 5A, then Id_Mode_4 at
                                // index 5 and a zero at index 6.
                                data[0] = 0x05; data[1] = 0x07; data[2] = 0x09; data[3] = 0x02; data[4] = 0x5A;
                                data[5] = (byte)Window3.M_.Id_Mode_4; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;

                            case ("返回主页_A"):
                                // The 150 ms waits before and after the write make the call block
                                // for at least 300 ms. The three cases after this one use the same
                                // timing and differ only in bytes 1 and 2.
                                System.Threading.Thread.Sleep(150);
                                data = new byte[5];
                                data[0] = 0x05; data[1] = 0x0B; data[2] = 0x02; data[3] = 0x02; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(150);
                                break;
                            case ("返回主页_B"):
                                System.Threading.Thread.Sleep(150);
                                data = new byte[5];
                                // Only byte 1 differs from "返回主页_A" (0x0D instead of 0x0B).
                                data[0] = 0x05; data[1] = 0x0D; data[2] = 0x02; data[3] = 0x02; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(150);
                                break;
                            case ("单元设置菜单页"):
                                System.Threading.Thread.Sleep(150);
                                data = new byte[5];
                                // Command 0x02 with byte 2 = 0x06, between two 150 ms pauses.
                                data[0] = 0x05; data[1] = 0x02; data[2] = 0x06; data[3] = 0x02; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(150);
                                break;
                            case ("球机设置菜单页"):
                                System.Threading.Thread.Sleep(150);
                                data = new byte[5];
                                // Command 0x02 with byte 2 = 0x03, between two 150 ms pauses.
                                data[0] = 0x05; data[1] = 0x02; data[2] = 0x03; data[3] = 0x02; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(150);
                                break;


                            case ("Save_1"):
                                data = new byte[5];
                                // The bytes are the same as "返回主页_A", 05 0B 02 02 5A, but there is
                                // no pause before the write, and the pause after it is 50 ms.
                                data[0] = 0x05; data[1] = 0x0B; data[2] = 0x02; data[3] = 0x02; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(50);
                                break;


                            case ("fen_pei_yu_she_dian_jie_mian"):
                                data = new byte[5];
                                // Id_Mode_7 values 0 to 3 map to byte 2 = value + 3, so 2 gives 05
                                // 0B 05 02 5A. Any other value is sent with byte 2 left at 0x00.
                                data[0] = 0x05; data[1] = 0x0B; data[3] = 0x02; data[4] = 0x5A;
                                if (Window3.M_.Id_Mode_7 == 0x00)
                                {
                                    data[2] = 0x03;
                                }
                                if (Window3.M_.Id_Mode_7 == 0x01)
                                {
                                    data[2] = 0x04;
                                }
                                if (Window3.M_.Id_Mode_7 == 0x02)
                                {
                                    data[2] = 0x05;
                                }
                                if (Window3.M_.Id_Mode_7 == 0x03)
                                {
                                    data[2] = 0x06;
                                }
                                Window3.SP_01.Write(data, 0, 5);
                                break;

                            case ("tiao_zheng_yu_she_dian_jie_mian"):
                                break;

                            case ("yu_she_dian"):
                            case ("预设点"):
                                // Three frames go out in order, separated by 200 ms and bracketed
                                // by 150 ms waits, so the call blocks for at least 700 ms.
                                // "yu_she_dian" and "预设点" share this sequence.
                                System.Threading.Thread.Sleep(150);
                                data = new byte[5];
                                data[0] = 0x05; data[1] = 0x0C; data[2] = 0x0A; data[3] = 0x02; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(200);
                                data = new byte[5];
                                // The middle frame carries Window3.M_.Id_Mode_8 in byte 3 instead
                                // of the 0x02 the other frames use there.
                                data[0] = 0x05; data[1] = 0xC0; data[2] = 0x09; data[3] = (byte)Window3.M_.Id_Mode_8; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(200);
                                data = new byte[5];
                                data[0] = 0x05; data[1] = 0x03; data[2] = 0x03; data[3] = 0x02; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(150);
                                break;

                            case ("qiu_ji_hao"):
                            case ("球机号"):
                                System.Threading.Thread.Sleep(150);
                                data = new byte[5];
                                // The first frame, 05 03 03 02 5A, is the same one "yu_she_dian"
                                // sends last. It is followed by a 150 ms pause and then the
                                // numbered frame.
                                data[0] = 0x05; data[1] = 0x03; data[2] = 0x03; data[3] = 0x02; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(150);
                                data = new byte[5];
                                // Byte 2 follows the same Id_Mode_7 → value + 3 mapping as
                                // "fen_pei_yu_she_dian_jie_mian", but byte 1 is 0x0C. Values
                                // outside 0 to 3 leave byte 2 at zero.
                                data[0] = 0x05; data[1] = 0x0C; data[3] = 0x02; data[4] = 0x5A;
                                if (Window3.M_.Id_Mode_7 == 0x00)
                                {
                                    data[2] = 0x03;
                                }
                                if (Window3.M_.Id_Mode_7 == 0x01)
                                {
                                    data[2] = 0x04;
                                }
                                if (Window3.M_.Id_Mode_7 == 0x02)
                                {
                                    data[2] = 0x05;
                                }
                                if (Window3.M_.Id_Mode_7 == 0x03)
                                {
                                    data[2] = 0x06;
                                }
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(50);
                                break;

                            case ("qiu_ji_xie_yi"):
                            case ("球机协议"):
                                data = new byte[5];
                                // Only 0x10 and 0x20 have their own codes (0x03 and 0x04). Every
                                // other Id_Mode_6 value, zero included, sends 0x05.
                                data[0] = 0x05; data[1] = 0x0F; data[3] = 0x02; data[4] = 0x5A;
                                if (Window3.M_.Id_Mode_6 == 0x10)
                                {
                                    data[2] = 0x03;
                                }
                                else if (Window3.M_.Id_Mode_6 == 0x20)
                                {
                                    data[2] = 0x04;
                                }
                                else
                                {
                                    data[2] = 0x05;
                                }
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(50);
                                break;
                            case ("保存"):
                            case ("Save"):
                                data = new byte[5];
                                // The 0xB5 frames put their value in byte 2: Save 0x01, Clear
                                // 0x80, and movement Up 0x08, Down 0x10, Left 0x04, Right 0x02,
                                // Far 0x20, Near 0x40. The movement values are the same ones the
                                // first switch puts in byte 6 under command 0xBE.
                                data[0] = 0x05; data[1] = 0xB5; data[2] = 0x01; data[3] = 0x00; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                break;
                            case ("清除"):
                            case ("Clear"):
                                data = new byte[5];
                                // Clear uses byte 2 = 0x80. Like the other 0xB5 frames, it is
                                // written with no pause.
                                data[0] = 0x05; data[1] = 0xB5; data[2] = 0x80; data[3] = 0x00; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                break;
                            case ("Up"):
                            case ("上"):
                                data = new byte[5];
                                // Up sends 05 B5 08 00 5A. Unlike the first branch, its byte 3 is
                                // zero, not a derived value.
                                data[0] = 0x05; data[1] = 0xB5; data[2] = 0x08; data[3] = 0x00; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                break;
                            case ("Down"):
                            case ("下"):
                                data = new byte[5];
                                data[0] = 0x05; data[1] = 0xB5; data[2] = 0x10; data[3] = 0x00; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                break;
                            case ("Left"):
                            case ("左"):
                                data = new byte[5];
                                data[0] = 0x05; data[1] = 0xB5; data[2] = 0x04; data[3] = 0x00; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                break;
                            case ("Right"):
                            case ("右"):
                                data = new byte[5];
                                data[0] = 0x05; data[1] = 0xB5; data[2] = 0x02; data[3] = 0x00; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                break;
                            case ("Far"):
                            case ("加"):
                                data = new byte[5];
                                data[0] = 0x05; data[1] = 0xB5; data[2] = 0x20; data[3] = 0x00; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                break;
                            case ("Near"):
                            case ("减"):
                                data = new byte[5];
                                data[0] = 0x05; data[1] = 0xB5; data[2] = 0x40; data[3] = 0x00; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                break;
                            case ("上停"):
                            case ("下停"):
                            case ("左停"):
                            case ("右停"):
                            case ("加停"):
                            case ("减停"):
                            case ("停"):
                            case ("Stop"):
                                data = new byte[5];
                                // All eight stop labels share this frame, with byte 2 = 0x00.
                                // Unlike the first switch's "Stop", there is no 66 ms pre-wait
                                // here.
                                data[0] = 0x05; data[1] = 0xB5; data[2] = 0x00; data[3] = 0x00; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                break;
                            case ("fu_wei_xu_hao"):
                                data = new byte[5];
                                // In this format the paired names put 0x00 or 0x01 in byte 2 and
                                // use 0x01 in byte 3. Only the closing "jie_su_fu_wei_xu_hao" case
                                // pauses after the write, for 100 ms.
                                data[0] = 0x05; data[1] = 0xFA; data[2] = 0x00; data[3] = 0x01; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                break;
                            case ("jie_su_fu_wei_xu_hao"):
                                data = new byte[5];
                                data[0] = 0x05; data[1] = 0xFA; data[2] = 0x01; data[3] = 0x01; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                // This 100 ms pause comes after the write. "fu_wei_xu_hao" has no
                                // pause at all.
                                System.Threading.Thread.Sleep(100);
                                break;
                            case ("xu_hao_fen_pei"):

                                System.Threading.Thread.Sleep(100);
                                data = new byte[5];
                                // The 100 ms wait before the write and the 250 ms wait after it
                                // make this pair of cases block for at least 350 ms, 50 ms more
                                // than the same names in the first format.
                                data[0] = 0x05; data[1] = 0xFC; data[2] = 0x00; data[3] = 0x01; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(250);
                                break;

                            case ("jie_su_xu_hao_fen_pei"):

                                System.Threading.Thread.Sleep(100);
                                data = new byte[5];
                                // Byte 2 = 0x01, with timing the same as "xu_hao_fen_pei".
                                data[0] = 0x05; data[1] = 0xFC; data[2] = 0x01; data[3] = 0x01; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(250);
                                break;

                            case ("qian_dao"):
                                // This case and the three after it wait 100 ms before and 200 ms
                                // after the write, so each blocks for at least 300 ms.
                                System.Threading.Thread.Sleep(100);
                                data = new byte[5];
                                // Command 0xF8 with byte 2 = 0x00 gives 05 F8 00 01 5A.
                                data[0] = 0x05; data[1] = 0xF8; data[2] = 0x00; data[3] = 0x01; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(200);
                                break;

                            case ("jie_su_qian_dao"):
                                System.Threading.Thread.Sleep(100);
                                data = new byte[5];
                                // Byte 2 = 0x01 gives 05 F8 01 01 5A.
                                data[0] = 0x05; data[1] = 0xF8; data[2] = 0x01; data[3] = 0x01; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(200);
                                break;

                            case ("bu_qian_dao"):
                                System.Threading.Thread.Sleep(100);
                                data = new byte[5];
                                // Command 0xF9 with byte 2 = 0x00 gives 05 F9 00 01 5A.
                                data[0] = 0x05; data[1] = 0xF9; data[2] = 0x00; data[3] = 0x01; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(200);
                                break;

                            case ("jie_su_bu_qian_dao"):
                                System.Threading.Thread.Sleep(100);
                                data = new byte[5];
                                // Byte 2 = 0x01 gives 05 F9 01 01 5A.
                                data[0] = 0x05; data[1] = 0xF9; data[2] = 0x01; data[3] = 0x01; data[4] = 0x5A;
                                Window3.SP_01.Write(data, 0, 5);
                                System.Threading.Thread.Sleep(200);
                                break;

                            case ("A_0"):
                                data = new byte[7];
                                // Here the letter picks byte 1 (A 0xF4, B 0xF5, C 0xF6, D 0xF7)
                                // and the digit is byte 2, followed by 00 5A 00 00. There are no
                                // "E_" or "F_" labels in this switch, so those names send nothing
                                // when ZJXH_FLAG is 560 or 460.
                                data[0] = 0x05; data[1] = 0xF4; data[2] = 0x00; data[3] = 0x00; data[4] = 0x5A; data[5] = 0x00; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("A_1"):
                                data = new byte[7];
                                // "A_1" sends 05 F4 01 00 5A 00 00.
                                data[0] = 0x05; data[1] = 0xF4; data[2] = 0x01; data[3] = 0x00; data[4] = 0x5A; data[5] = 0x00; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("A_2"):
                                data = new byte[7];
                                data[0] = 0x05; data[1] = 0xF4; data[2] = 0x02; data[3] = 0x00; data[4] = 0x5A; data[5] = 0x00; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("C_0"):
                                data = new byte[7];
                                // The "C_" cases use byte 1 = 0xF6. They are listed before the
                                // "B_" cases, but switch order has no effect on which label
                                // matches.
                                data[0] = 0x05; data[1] = 0xF6; data[2] = 0x00; data[3] = 0x00; data[4] = 0x5A; data[5] = 0x00; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("C_1"):
                                data = new byte[7];
                                data[0] = 0x05; data[1] = 0xF6; data[2] = 0x01; data[3] = 0x00; data[4] = 0x5A; data[5] = 0x00; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("C_2"):
                                data = new byte[7];
                                data[0] = 0x05; data[1] = 0xF6; data[2] = 0x02; data[3] = 0x00; data[4] = 0x5A; data[5] = 0x00; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("B_0"):
                                data = new byte[7];
                                // The "B_" cases use byte 1 = 0xF5.
                                data[0] = 0x05; data[1] = 0xF5; data[2] = 0x00; data[3] = 0x00; data[4] = 0x5A; data[5] = 0x00; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("B_1"):
                                data = new byte[7];
                                data[0] = 0x05; data[1] = 0xF5; data[2] = 0x01; data[3] = 0x00; data[4] = 0x5A; data[5] = 0x00; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("B_2"):
                                data = new byte[7];
                                data[0] = 0x05; data[1] = 0xF5; data[2] = 0x02; data[3] = 0x00; data[4] = 0x5A; data[5] = 0x00; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("D_0"):
                                data = new byte[7];
                                // The "D_" cases use byte 1 = 0xF7. None of the lettered cases
                                // sleeps after writing.
                                data[0] = 0x05; data[1] = 0xF7; data[2] = 0x00; data[3] = 0x00; data[4] = 0x5A; data[5] = 0x00; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("D_1"):
                                data = new byte[7];
                                data[0] = 0x05; data[1] = 0xF7; data[2] = 0x01; data[3] = 0x00; data[4] = 0x5A; data[5] = 0x00; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                            case ("D_2"):
                                data = new byte[7];
                                data[0] = 0x05; data[1] = 0xF7; data[2] = 0x02; data[3] = 0x00; data[4] = 0x5A; data[5] = 0x00; data[6] = 0x00;
                                Window3.SP_01.Write(data, 0, 7);
                                break;
                        }



                    }


                }
            }
            catch (Exception e)
            { }
        }


    }
}
