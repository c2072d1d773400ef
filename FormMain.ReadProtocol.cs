using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Text;
using System.Drawing.Printing;
using System.Management;
using System.Security.Cryptography;

using System.IO.Ports;

namespace ZALRIVIA.EvriRix
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// Key of the quick-key entry in CommonBaseInfo. The adjust methods below read its value as
        /// five 3-byte records: the low nibble of the first byte selects the record type, the
        /// second byte holds a call-list index and the third a message-list index. So the value
        /// must be at least 15 bytes long.
        /// </summary>
        private const byte QUICKKEY_SET_KEY = 30;
        /// <summary>
        /// Keys into each RadioMiscChInfoList dictionary. The first byte under the type key is
        /// compared with a protocol type. The address and scan-limit entries each hold a 16-bit
        /// big-endian channel index in their first two bytes.
        /// </summary>
        private const byte MISC_CH_TYPE_KEY = 1;
        private const byte MISC_CH_ADDR_KEY = 2;
        private const byte MISC_SCAN_LIMIT_KEY = 3;

		#region ------ 一次性设置项 ------
		#region ------ PC enter flash set ------
        /// <summary>
        /// tells other computer to enter program-mode
        /// </summary>
        private bool bootToCpsMode(bool refreshprocess)
        {

            // Only Windows with major version 6 and a build whose first digit is below 9 takes the
            // switch path. For example, build 7601 gives 7 and proceeds, while build 9200 gives 9,
            // sends nothing and ends with false. These lines only log the version parts.
            Console.WriteLine("Version.Major 2:{0}", System.Environment.OSVersion.Version.MajorRevision);
            Console.WriteLine("Version.Major 3:{0}", System.Environment.OSVersion.Version.Build);
            Console.WriteLine("Version.Major 4:{0}", System.Environment.OSVersion.Version.ToString());
            if (System.Environment.OSVersion.Version.Major == 6)
            {
                // Subtracting '0' from the first character of the build string turns that digit
                // into its numeric value.
                int mode = (Convert.ToString(System.Environment.OSVersion.Version.Build))[0] - '0';
                if (mode < 9)
                {
                    Console.WriteLine("是Win7的系统！");
                    if (refreshprocess)
                        process_increament();
                    // After the command is sent the port is closed. The same SerialPort object is
                    // reopened only once its name is listed again by SerialPort.GetPortNames.
                    device.FWCtlEnterCpsMode(new byte[3] { 4, 1, 0 });
                    try { serialPort.Close(); }
                    catch (SystemException err) { Console.WriteLine(err.Message); }
                    bool otheropen = false;
                    Thread.Sleep(1000);
                    // This is a budget of about ten seconds in milliseconds. Each poll costs 100
                    // ms and each attempt on a listed port costs a further 500 ms, so the loop
                    // ends on a successful open or once the budget is below zero.
                    int waittimeout = 10000;
                    while (otheropen == false)
                    {
                        if (waittimeout < 0)
                            break;
                        Thread.Sleep(100);
                        waittimeout -= 100;
                        string[] ports = SerialPort.GetPortNames();
                        foreach (string port in ports)
                        {
                            // Only the port name used before the switch is retried. A failed Open
                            // leaves otheropen false, and polling continues with the reduced
                            // budget.
                            if (port.Equals(serialPort.PortName))
                            {
                                Thread.Sleep(500);
                                waittimeout -= 500;
                                try
                                {
                                    serialPort.Open();
                                    otheropen = true;
                                }
                                catch (SystemException err)
                                {
                                    otheropen = false;
                                    Console.WriteLine(err.Message);
                                }
                                break;
                            }
                        }
                    }
                    // The result depends only on the remaining budget: true means it went below
                    // zero, false means it did not. The 500 ms charge comes before Open, so a
                    // successful open with 100 ms left leaves -500 and still returns true.
                    if (waittimeout < 0)
                    {
                        return true;
                    }
                    else
                    {
                        Thread.Sleep(500);//此处睡眠主要为了错开下面device.getBootDeviceInfo()发送的数据
                    }
                }
            }
            // Also reached when the port was reopened within the budget, and on every other
            // Windows version.
            return false;
        }
        #endregion

        #region my test
        /// <summary>
        /// Reads the radio's date and time and shows it in textBox_read_time. It then sends a
        /// control command, retried up to device.ctl_repeattimes times, and reports success or
        /// failure in a message box. Every exit path disposes the progress form.
        /// </summary>
        public void read_time_click()
        {
			bool ret = false;
            process_show(0);
            form_process.Focus();
            byte[] data = new byte[0];
            data = device.FW_READ(ParameterType.PC_NOW_datetime, 0);
            if (data != null && data.Length > 8)
            {
                // The first 6 bytes of the reply are dropped here and readinfo_process skips the
                // next two, so id records start at byte 8 of the reply. The reply must therefore
                // be longer than 8 bytes to carry any record.
                byte[] info = new byte[data.Length - 6];
                Array.Copy(data, 6, info, 0, info.Length);
                if (!readinfo_process(ParameterType.PC_NOW_datetime, PC_Now_datetime[0], device.PCDATETIMETable, info))
                {
                    Console.WriteLine("time");
                    string caption = res.GetString("MESSAGEBOX_STR[12]");
                    string comment = res.GetString("MESSAGEBOX_STR[11]");
                    MsgboxShow_NoCancel_NoReturn(comment, caption);
                    process_dispose();
                    return;
                }
            }
            else
            {
                process_bottom();
                Console.WriteLine("20");
                string caption = res.GetString("MESSAGEBOX_STR[12]");
                string comment = res.GetString("MESSAGEBOX_STR[11]");
                MsgboxShow_NoCancel_NoReturn(comment, caption);
                process_dispose();
                return;
            }
            // Record id 0 of the parsed dictionary holds the time, and the dictionary indexer
            // throws if the reply carried no record with that id. Its first six bytes are year
            // within the century, month, day, hour, minute and second, each printed as two decimal
            // digits. So a year byte of 7 appears after the fixed "20" as "07".
            byte[] t = PC_Now_datetime[0][0];
            textBox_read_time.Text = string.Format("20{0:D2}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", t[0], t[1], t[2], t[3], t[4], t[5]);
			// The loop stops at the first call that returns true. If ctl_repeattimes is zero or
			// less, no command is sent and ret stays false, which leads to the failure message.
			for (int i = 0; i < device.ctl_repeattimes; i++)
            {
                ret = device.FW_Ctl(new byte[3] { 0, 0, 1 });
                if (ret == true)
                {
                    break;
                }
            }
            // The port is closed whether or not the command succeeded, before the result is shown.
            try { serialPort.Close(); }
            catch (SystemException err) { Console.WriteLine(err.Message); }

            if (ret == false)
            {
                process_bottom();
                string caption = res.GetString("MESSAGEBOX_STR[12]");
                string comment = res.GetString("MESSAGEBOX_STR[11]");
                MsgboxShow_NoCancel_NoReturn(comment, caption);
                process_dispose();
            }
            else
            {
                process_dispose();
                string caption = res.GetString("MESSAGEBOX_STR[13]");
                string comment = res.GetString("MESSAGEBOX_STR[9]");
                MsgboxShow_NoCancel_NoReturn(comment, caption);
            }
        }
        #endregion
        #endregion

        #region ------ 操作相关 ------
        #region ------ 有关接收对讲机数据处理~[释放private] ------
        /// <summary>
        /// Shifts the call-list index (second byte) of each quick-key record whose type, mapped
        /// through Getquicklycallmode, equals mode, after an entry is inserted (ad_type true) or
        /// removed (false) at info_index. Only modes 0, 1, 4 and 5 can match; any other mode leaves
        /// data unchanged. Example: inserting at 3 turns a stored 3 into 4 and leaves 2, while
        /// removing at 3 turns 5 into 4. A stored 0 is never decremented.
        /// </summary>
        bool QCallIdListNumindexAdjust(int info_index, bool ad_type, int mode)
        {
            bool ret = false;
            byte[] data = new byte[0];
            // TryGetValue hands back the stored array itself, so the byte changes below already
            // land in the dictionary. If the key is missing, data is null and the first indexing
            // throws. The value returned is only this lookup result.
            ret = CommonBaseInfo.TryGetValue(QUICKKEY_SET_KEY, out data);
            for (int i = 0; i < 5; i++)
            {
                int quicktype = Getquicklycallmode((data[i * 3] & 0x0f));
                if ((mode == 0 && quicktype == 0)
                    || (mode == 1 && quicktype == 1)
                    || (mode == 4 && quicktype == 4)
                    || (mode == 5 && quicktype == 5)
                    )
                {
                    if (ad_type == true)
                    {
                        if (!(data[i * 3 + 1] < info_index))
                        {
                            data[i * 3 + 1]++;
                        }
                    }
                    else
                    {
                        if (!(data[i * 3 + 1] < info_index))
                        {
                            if (data[i * 3 + 1] > 0)
                                data[i * 3 + 1]--;
                        }
                    }
                }
            }
            // Removing and re-adding stores the same array under the key again.
            if (CommonBaseInfo.ContainsKey(QUICKKEY_SET_KEY))
            {
                CommonBaseInfo.Remove(QUICKKEY_SET_KEY);
            }
            CommonBaseInfo.Add(QUICKKEY_SET_KEY, data);
            return ret;
        }
		
		/// <summary>
		/// Same shift as QCallIdListNumindexAdjust, but for the message-list index in the third
		/// byte of each record. It applies only to records whose low nibble is 1 or 2, with no mode
		/// mapping.
		/// </summary>
		bool QSmsgListNumindexAdjust(int info_index, bool ad_type)
        {
            bool ret = false;
            byte[] data = new byte[0];
            ret = CommonBaseInfo.TryGetValue(QUICKKEY_SET_KEY, out data);
            for (int i = 0; i < 5; i++)
            {
                if (((data[i * 3] & 0x0f) == 1)
                   || ((data[i * 3] & 0x0f) == 2)
                    )
                {
                    if (ad_type == true)
                    {
                        if (!(data[i * 3 + 2] < info_index))
                        {
                            data[i * 3 + 2]++;
                        }
                    }
                    else
                    {
                        if (!(data[i * 3 + 2] < info_index))
                        {
                            if (data[i * 3 + 2] > 0)
                                data[i * 3 + 2]--;
                        }
                    }
                }
            }
            if (CommonBaseInfo.ContainsKey(QUICKKEY_SET_KEY))
            {
                CommonBaseInfo.Remove(QUICKKEY_SET_KEY);
            }
            CommonBaseInfo.Add(QUICKKEY_SET_KEY, data);
            return ret;
        }
		
		/// <summary>
        /// 单文件机编程的时候调用   涉及到信道相关的调整
        /// </summary>
        /// <param name="ad_type">增加/减少</param>
        bool ChListNumindexAdjust(List<Dictionary<byte, byte[]>> infolist, byte scan_key, int info_index, bool ad_type)
        {
            // Each dictionary in infolist may hold a one-based channel number under scan_key; a 0
            // means no channel and is skipped. The comparison uses data[0] - 1, so info_index is
            // zero-based. Example: inserting at index 2 turns a stored 3 into 4 and leaves a
            // stored 2, and removing at index 2 turns a stored 3 into 2.
            bool ret = false;
            for (int index = 0; index < infolist.Count; index++)
            {
                byte[] data = new byte[0];
                ret = infolist[index].TryGetValue(scan_key, out data);
                // The short-circuit keeps data[0] from being read when the key is absent and data
                // is null.
                if (ret == true && data[0] > 0)
                {
                    if (ad_type == true)
                    {
                        if (!(data[0] - 1 < info_index))
                        {
                            data[0]++;
                        }
                    }
                    else
                    {
                        if (!(data[0] - 1 < info_index))
                        {
                            if (data[0] > 0)
                                data[0]--;
                        }
                    }
                    if (infolist[index].ContainsKey(scan_key))
                    {
                        infolist[index].Remove(scan_key);
                    }
                    infolist[index].Add(scan_key, data);
                }
            }
            // Returns only the lookup result of the last dictionary, so an earlier hit followed by
            // a missing key still gives false. An empty list gives false.
            return ret;
        }
		
		/// <summary>
        /// 左右边扫描表共同的信息为公共表信息，对此表调整的时候调用信道调整。
        /// </summary>
        bool MiscInfochindexAdjust(int info_type, int info_index, bool ad_type)
        {
            // For a non-analog info_type, only entries whose type byte equals info_type get their
            // channel address shifted. For analog, every entry's scan-limit index is shifted,
            // whatever its type. Both values are 16-bit big-endian: bytes 0x01,0x2C read as 300,
            // and inserting at 300 makes 301, written back as 0x01,0x2D. The result reflects only
            // the last lookup made.
            bool ret = false;
            for (int index = 0; index < RadioMiscChInfoList.Count; index++)
            {
                byte[] data = new byte[0];
                if (info_type != (int)ProtocolEnum.ANALOG)
                {
                    byte[] types = new byte[0];
                    ret = RadioMiscChInfoList[index].TryGetValue(MISC_CH_TYPE_KEY, out types);
                    if (ret == true)
                    {
                        if (info_type == types[0])
                        {
                            ret = RadioMiscChInfoList[index].TryGetValue(MISC_CH_ADDR_KEY, out data);
                            if (ret == true)
                            {
                                int chindex = (data[0] << 8) | (data[1] & 0xff);
                                if (ad_type == true)//增加
                                {
                                    if (!(chindex < info_index))
                                    {
                                        chindex++;
                                    }
                                }
                                else//减少
                                {
                                    if (!(chindex < info_index))
                                    {
                                        chindex--;
                                    }
                                }
                                data[0] = (byte)((chindex >> 8) & 0xff);
                                data[1] = (byte)(chindex & 0xff);
                                if (RadioMiscChInfoList[index].ContainsKey(MISC_CH_ADDR_KEY))
                                {
                                    RadioMiscChInfoList[index].Remove(MISC_CH_ADDR_KEY);
                                }
                                RadioMiscChInfoList[index].Add(MISC_CH_ADDR_KEY, data);
                            }
                        }
                    }
                }
                else
                {
                    ret = RadioMiscChInfoList[index].TryGetValue(MISC_SCAN_LIMIT_KEY, out data);
                    if (ret == true)
                    {
                        int chindex = (data[0] << 8) | (data[1] & 0xff);
                        if (ad_type == true)//增加
                        {
                            if (!(chindex < info_index))
                            {
                                chindex++;
                            }
                        }
                        else//减少
                        {
                            if (!(chindex < info_index))
                            {
                                chindex--;
                            }
                        }
                        data[0] = (byte)((chindex >> 8) & 0xff);
                        data[1] = (byte)(chindex & 0xff);
                        if (RadioMiscChInfoList[index].ContainsKey(MISC_SCAN_LIMIT_KEY))
                        {
                            RadioMiscChInfoList[index].Remove(MISC_SCAN_LIMIT_KEY);
                        }
                        RadioMiscChInfoList[index].Add(MISC_SCAN_LIMIT_KEY, data);
                    }
                }
            }
            return ret;
        }
        #endregion
		
		#region ------ 菜单相关 ------
		#region ------ 菜单功能 ------
        /// <summary>
        /// 判断新增的节点内容是否已存在
        /// </summary>
        /// <returns>true为未重复</returns>
        private bool NodeTextIsNorepeat(TreeNodeCollection nodes, string nodetext)
        {
            // Compares each direct child's Text using string.Compare, which is case-sensitive, and
            // stops at the first equal one. Nested nodes are not searched, and an empty collection
            // returns true.
            bool ret = true;
            for (int index = 0; index < nodes.Count; index++)
            {
                if (string.Compare(nodes[index].Text, nodetext) == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
        #endregion
        #endregion
        #endregion


        #region ------ 有关公共方法 ------
        /// <summary>
        /// 自对讲机中提取数据进行处理-解析
        /// </summary>
        // 前提是不存在不定长的情况
        private bool readinfo_process(ParameterType ptype, Dictionary<byte, byte[]> info, byte[] infolentabl, byte[] data)
        {
            // Parses data as two leading bytes that are skipped, then records made of an id byte
            // followed by infolentabl[id] content bytes. Each record replaces any existing entry
            // for its id in info. Example: with a table of {2, 1}, data [h, h, 0, a, b, 1, c]
            // yields 0 → [a, b] and 1 → [c], while i goes 2, 5, 7.
            bool ret = true;
            if (data == null || data.Length == 0)
            {
                Console.WriteLine("data == {0} || data.Length == {1}", data, data == null ? 0 : data.Length);
                return false;
            }
            for (int i = 0; i < data.Length; )
            {
                if (i == 0)
                {
                    i++; continue;
                }
                if (i == 1)
                {
                    i++; continue;
                }
                // An id outside the table, or a record running past the end, stops parsing with
                // false. Records parsed before that stay in info.
                if (data[i] >= infolentabl.Length)
                {
                    Console.WriteLine("data[{0}]={1}", i, data[i]);
                    Console.WriteLine("infolentabl.Length={0}", infolentabl.Length);
                    ret = false;
                    break;
                }
                int clen = infolentabl[data[i]];
                byte[] content = new byte[clen];
                if (data.Length < i + 1 + clen)
                {
                    Console.WriteLine("i=={0}", i);
                    Console.WriteLine("infolentabl.Length={0}", infolentabl.Length);
                    Console.WriteLine("data.Length={0},(i + 1 + clen)={1},clen={2},data[{3}]={4}", data.Length, i + 1 + clen, clen, i, data[i]);
                    Console.WriteLine("infolentabl[0]={0}", infolentabl[0]);
                    Console.WriteLine("infolentabl[1]={0}", infolentabl[1]);
                    ret = false;
                    break;
                }
                Array.Copy(data, i + 1, content, 0, clen);
                if (info.ContainsKey(data[i]))
                {
                    info.Remove(data[i]);
                }
                info.Add(data[i], content);
                i += (clen + 1);
            }
            return ret;
        }
        /// <summary>
        /// 向对讲机写入数据-生成命令
        /// </summary>
        // 要求info数据一定要有，否则报错
        public byte[] CreatFWriteCmd(ParameterType ptype, byte ch_n, Dictionary<byte, byte[]> info, byte[] infolentabl)
        {
            // Builds the layout readinfo_process parses, with a header of ptype and ch_n. Then,
            // for every id from 0 to infolentabl.Length - 1 in order, it writes the id byte
            // followed by exactly infolentabl[id] bytes from info[id]. Example: table {2, 1} gives
            // [ptype, ch_n, 0, a, b, 1, c], 7 bytes in all.
            byte[] data = new byte[0];
            byte[] content = new byte[0];
            byte[] cmd = new byte[0];
            int prelen, clen;
            int i = 0;
            for (; i < infolentabl.Length; i++)
            {
                // A missing id leaves content null, and Array.Copy throws ArgumentNullException. A
                // value shorter than its table length also makes Array.Copy throw, while extra
                // bytes are ignored.
                info.TryGetValue((byte)i, out content);
                prelen = data.Length;
                clen = infolentabl[i];
                // data grows by one record each pass. Its final length is the sum of all table
                // lengths plus one id byte per entry.
                Array.Resize(ref data, prelen + clen + 1);
                data[prelen] = (byte)i;
                Array.Copy(content, 0, data, prelen + 1, clen);
                prelen += (clen + 1);
            }
            Array.Resize(ref cmd, data.Length + 2);
            cmd[0] = (byte)ptype;
            cmd[1] = ch_n;
            Array.Copy(data, 0, cmd, 2, data.Length);
            return cmd;
        }
        #endregion
    }
}
