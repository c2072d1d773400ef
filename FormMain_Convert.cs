/*
 * Drives a modeless progress window, localizes tree nodes and combo box lists from resource
 * strings, picks and opens a serial port, converts between hex text and bytes, and fills a
 * dictionary with default parameter byte arrays. The progress helpers share form_process,
 * process_maxval and processincreament: process_show must run first, process_increament advances
 * the bar, and process_dispose ends it, after which process_show is needed again. The bit masks in
 * programe_f1type decide which tree texts, combo items and dictionary entries appear. Serial port
 * selection first looks up a port name in the registry, then falls back to COM1.
 * CommonBaseInfo_InitSet sizes each array from device.CommonBaseInfoLenTable and replaces any
 * existing entry under the same key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.XPath;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        #region show_process
        /// <summary>
        /// Callback handed to FormProcess through ReturnValue. It has an effect only while
        /// isstarted is false: it records isc in isprocess_cancel and raises device._stop. Calls
        /// made while isstarted is true are ignored.
        /// </summary>
        void showvalue(bool isc)
        {
            if (!isstarted)
            {
                isprocess_cancel = isc;
                // Only sets the flag and returns at once; whatever loop reads device._stop has to
                // notice it and stop on its own.
                device._stop = true;
            }
        }
        /// <summary>
        /// Builds a new FormProcess on every call, wires the cancel callback, shows the window
        /// modeless and on top, then sizes the bar. The -1 passed to process_init makes the bar use
        /// device.channel_max_leng. The new window replaces the form_process reference, so it
        /// should come after process_dispose of any earlier window.
        /// </summary>
        private void process_show(byte type)
        {
            form_process = new FormProcess(type, lang);
            form_process.ReturnValue = showvalue;
            form_process.StartPosition = FormStartPosition.CenterScreen;
            // Uses this form's own MdiParent, so the progress window lives in the same MDI
            // container as the main form.
            form_process.MdiParent = this.MdiParent;
            process_top();
            form_process.Show();
            // Sizing runs after Show, so progressBar1 already exists when its Maximum and Step are
            // assigned.
            process_init(-1);
        }

        /// <summary>
        /// Same sequence as the one-argument overload, except the bar maximum is max_cout. Passing
        /// -1 gives the same result as the first overload.
        /// </summary>
        private void process_show(byte type, int max_cout)
        {
            form_process = new FormProcess(type, lang);
            form_process.ReturnValue = showvalue;
            form_process.StartPosition = FormStartPosition.CenterScreen;
            form_process.MdiParent = this.MdiParent;
            process_top();
            form_process.Show();
            process_init(max_cout);
        }

        /// <summary>
        /// The -1 sentinel selects the device channel count; any other value becomes the maximum
        /// directly. Step is then set equal to Maximum, so processincreament = Maximum / Maximum =
        /// 1. Example: max_cout 200 gives Maximum 200, Step 200, process_maxval 200 and
        /// processincreament 1. A maximum of 0 would make the division 0 / 0, which throws
        /// DivideByZeroException.
        /// </summary>
        private void process_init(int max_cout)
        {
            if (max_cout == -1)
            {
                form_process.progressBar1.Maximum = device.channel_max_leng;
            }
            else
            {
                form_process.progressBar1.Maximum = max_cout;
            }

            // Step is only used as the divisor on the next lines; the bar is never advanced with
            // PerformStep in this file.
            form_process.progressBar1.Step = form_process.progressBar1.Maximum;
            process_maxval = form_process.progressBar1.Maximum;
            processincreament = process_maxval / form_process.progressBar1.Step;
        }
        /// <summary>
        /// Disables the cancel button at the first increment, so cancelling through the window is
        /// only offered before progress begins. Value grows by processincreament until it passes
        /// process_maxval minus one increment; after that, calls leave it unchanged. Example with
        /// maximum 3 and increment 1: 0→1→2→3, then it stays at 3. The guard keeps Value from ever
        /// being set above Maximum, which ProgressBar would reject with an exception.
        /// </summary>
        private void process_increament()
        {
            form_process.button_process_cancel.Enabled = false;
            if(form_process.progressBar1.Value > (process_maxval - processincreament))
            {				
				// Inside the outer branch Value is already above the threshold, so this line does
				// not change the bar; a full bar stays at Maximum.
				if(form_process.progressBar1.Value == (process_maxval - processincreament)) form_process.progressBar1.Value = form_process.progressBar1.Maximum;
            }
            else form_process.progressBar1.Value += processincreament;
        }
        /// <summary>
        /// Fills the bar, shrinks Maximum and Step to 1, blocks the calling thread for 300 ms, then
        /// disposes the window. After this, form_process refers to a disposed form, so the other
        /// process_ helpers must not be used until process_show runs again.
        /// </summary>
        private void process_dispose()
        {
            // Value is pushed to Maximum first, while the old Maximum still applies, so the bar
            // shows as full before it is reset.
            form_process.progressBar1.Value = form_process.progressBar1.Maximum;
            form_process.progressBar1.Maximum = 1;
            form_process.progressBar1.Step = 1;
            Thread.Sleep(300);
            form_process.Dispose();
        }
        /// <summary>
        /// Lets other windows cover the progress window again. process_top undoes this, and
        /// process_show already calls process_top.
        /// </summary>
        private void process_bottom()
        {
            form_process.TopMost = false;
        }
        private void process_top()
        {
            form_process.TopMost = true;
        }

        #endregion
        #region RESOURCE
        /// <summary>
        /// Walks the tree recursively and gives each node localized text. When bit 0x0100 of
        /// programe_f1type is set, three specific node names take explicit resource keys and every
        /// other node uses ApplyResources keyed by its own Name. Otherwise every node uses
        /// ApplyResources, and three other node names get their text replaced afterwards.
        /// programe_f1type is a field, so the same branch is taken at every depth of one walk.
        /// </summary>
        private void TreeViewNodesApplyResource(TreeNodeCollection nodes, System.ComponentModel.ComponentResourceManager res)
        {
            foreach (TreeNode node in nodes)
            {
                // The same 0x0100 bit also sets the CMDMode entry to 1 in CommonBaseInfo_InitSet.
                if ((programe_f1type & 0x0100) > 0)
                {
                    if (node.Name == "对讲机信息节点")
                    {
                        node.Text = res.GetString("DEVICEINFO_NODE_STR");
                    }
                    else if (node.Name == "BS设置节点")
                    {
                        node.Text = res.GetString("BSBASICSETTINGS_NODE_STR");
                    }
                    else if (node.Name == "节点0")
                    {
                        node.Text = res.GetString("BS_NODE0_STR");
                    }
                    else
                    {
                        // ApplyResources looks up properties stored under "<Name>.<Property>" in
                        // res, so node names must match the resource keys.
                        res.ApplyResources(node, node.Name);
                    }
                    if (node.Nodes.Count != 0) TreeViewNodesApplyResource(node.Nodes, res);
                }
                else
                {
                    // In this branch ApplyResources runs first, so the three explicit GetString
                    // assignments below win over whatever it set for those nodes.
                    res.ApplyResources(node, node.Name);

                    if (node.Nodes.Count != 0) TreeViewNodesApplyResource(node.Nodes, res);

                    // Applied after the children are processed; the recursion does not change
                    // these nodes' own text.
                    if (node.Name == "VFO信道节点") node.Text = res.GetString("VFO_CH");
                    if (node.Name == "数字紧急报警节点") node.Text = res.GetString("DIG_ALARM");
                    if (node.Name == "开机选项节点") node.Text = res.GetString("BOOT_SETTING");
                }
            }
        }
        #endregion
        /// <summary>
        /// 字符串转换为byte数组
        /// </summary>
        /// <param name="hexString">如00 01 1F</param>
        /// <returns>返回byte数组</returns>
        public byte[] strToToHexByte(string hexString)
        {
            // Spaces are dropped so that each two characters form one byte. Example: "00 01 1F"
            // becomes "00011F", which yields {0x00, 0x01, 0x1F}.
            hexString = hexString.Replace(" ", "");//去除字符串之间的空格
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            // One byte per character pair; the padding above makes the length even, so the
            // division is exact.
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                // Parses each pair as base-16. A non-hex pair makes Convert.ToByte throw
                // FormatException, and this method does not catch it.
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return returnBytes;
        }
        #region com operate
        #region com open and close
        /// <summary>
        /// Opens the port and closes it again straight away, with the same baud rate, two stop bits
        /// and DTR as select_commport. It does not call initDefaultSerialPort, so it uses whatever
        /// PortName is already set. Open failures derive from SystemException and end up in a
        /// message box instead of being rethrown.
        /// </summary>
        private void select_commport_close()
        {
            try
            {
                serialPort.BaudRate = _baudRate;
                serialPort.StopBits = StopBits.Two;
                serialPort.DtrEnable = true;
                serialPort.Open();
                serialPort.Close();
            }
            catch (SystemException CommPortError)
            {
                // The title or text comes from resource key MESSAGEBOX_STR[9]; the other argument
                // is the exception message.
                MsgboxShow_NoCancel_NoReturn(res.GetString("MESSAGEBOX_STR[9]"), CommPortError.Message.ToString());
            }
        }

        /// <summary>
        /// Returns true at once if the port is already open, without applying the settings again.
        /// Otherwise, when no name has been chosen it falls back to COM1, applies the settings and
        /// opens the port. It returns true only when Open succeeds; on failure it shows a message
        /// and returns false.
        /// </summary>
        private bool select_commport()
        {
            // Runs first so that a registry-listed port replaces the COM1 fallback whenever one
            // exists.
            initDefaultSerialPort();
            if (serialPort.IsOpen)
            {
                return true;
            }
            else
            {
                bool Iscommport = false;
                try
                {
                    // When comport_name is non-empty, PortName is not set here; it relies on the
                    // value assigned earlier by initDefaultSerialPort or by other code.
                    if (comport_name == "")
                    {
                        serialPort.PortName = "COM1";
                    }
                    serialPort.BaudRate = _baudRate;
                    serialPort.StopBits = StopBits.Two;
                    serialPort.DtrEnable = true;
                    serialPort.Open();
                    Iscommport = true;
                }
                catch (SystemException CommPortError)
                {
                    MsgboxShow_NoCancel_NoReturn(res.GetString("MESSAGEBOX_STR[9]"), CommPortError.Message.ToString());
                }
                return Iscommport;
            }
        }

        /// <summary>
        /// Does anything only when no port name is chosen and the port is closed. It reads the
        /// value names under HKLM\Hardware\DeviceMap\SerialComm and takes the first value with
        /// non-empty data as both comport_name and PortName. If the key is missing or every value
        /// is empty, nothing changes and select_commport falls back to COM1.
        /// </summary>
        private void initDefaultSerialPort()
        {
            if (comport_name == "" && !serialPort.IsOpen)
            {
                Microsoft.Win32.RegistryKey keyCom = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Hardware\\DeviceMap\\SerialComm");//win8 win10 still use this registry directory address
                if (keyCom != null)
                {
                    string[] sSubKeys = keyCom.GetValueNames();
                    int j = 0;
                    var comStringItems = new List<string>();
                    foreach (string sName in sSubKeys)
                    {
                        // The order of the values follows the registry's enumeration of value
                        // names, so "first" means first in that enumeration.
                        string sValue = (string)keyCom.GetValue(sName);
                        if (sValue == "")
                        {
                            continue;
                        }
                        sValue.Trim();

                        comport_name = sValue;
                        serialPort.PortName = comport_name;
                        // Stops after one port, so at most one name is taken per call.
                        break;
                    }
                }
            }
        }
        #endregion
        #endregion
        // This delay method represents an arbitrary lag.
        private void my_slep(int count)
        {
            // Counts from 0 up to count and does nothing else, so the delay length depends on CPU
            // speed. A count of zero or less returns immediately.
            int i = 0;
            while (i < count)
            {
                i++;
            }
        }
        #region Hex and bytes
        /// <summary>
        /// 转换为字符串
        /// </summary>
        public static string BytesToString(byte[] data, int length)
        {
            // Formats the bytes from index 0 up to, but not including, index length.
            return BytesToString(data, 0, length);
        }
        /// <summary>
        /// 转换为字符串
        /// </summary>
        public static string BytesToString(byte[] data)
        {
            // A null array gives an empty string instead of throwing.
            if (data != null) return BytesToString(data, 0, data.Length);
            else return "";
        }
        /// <summary>
        /// 转换为字符串
        /// </summary>
        public static string BytesToString(byte[] data, int start, int length)
        {
            // Each byte becomes two uppercase hex digits. Here length is used as an exclusive end
            // index, not as a count, and it is clamped to data.Length. Example: {0x0A, 0xFF, 0x01}
            // with start 1 and length 3 gives "FF 01"; the whole array gives "0A FF 01".
            string str = "";
            if (data == null) return str;
            if (length > data.Length) length = data.Length;
            while (start < length)
            {
                str += data[start].ToString("X2");
                // A separator is added after every byte except the array's last element.
                if (start < data.Length - 1) str += " ";
                start++;
            }
            return str;
        }
        // Converts a Hex string to a byte array
        // Hex characters are either delimited by a space character or a empty string
        public byte[] StringToBytes(string str)
        {
            // A null input gives an empty array rather than an exception.
            if (str == null) return new byte[0];
            // Spaces, commas, CR, LF and semicolons all separate tokens, and empty tokens are
            // dropped. Example: "0A,1B;\r\n2C" yields {0x0A, 0x1B, 0x2C}, and an empty string
            // yields an empty array.
            string[] strs = str.Split(new char[] { ' ', ',', '\r', '\n', ';' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] bytes = new byte[strs.Length];
            try
            {
                for (int i = 0; i < strs.Length; i++)
                {
                    // Each token is parsed on its own as base-16, so "F" and "0F" both give 0x0F.
                    // A token over FF or with non-hex characters throws and jumps to the catch.
                    bytes[i] = Convert.ToByte(strs[i], 16);
                }
            }
            catch (SystemException)
            {
                // After a failed token the array is still returned: bytes before it hold their
                // parsed values and the rest stay 0.
                MsgboxShow_NoCancel_NoReturn("The inputed string has no char, Please check it!");
            }
            return bytes;
        }

        #endregion
        #region ChangeLanguage
        /// <summary>
        /// Appends SWITCHKEY_STR[0] through [6] without clearing first, so calling it twice on the
        /// same combo box lists every item twice.
        /// </summary>
        public void ChangeSwitchKeyLanguage(ComboBox combox)
        {

            combox.Items.Add(res.GetString("SWITCHKEY_STR[0]"));
            combox.Items.Add(res.GetString("SWITCHKEY_STR[1]"));
            combox.Items.Add(res.GetString("SWITCHKEY_STR[2]"));
            combox.Items.Add(res.GetString("SWITCHKEY_STR[3]"));
            combox.Items.Add(res.GetString("SWITCHKEY_STR[4]"));
            combox.Items.Add(res.GetString("SWITCHKEY_STR[5]"));
            combox.Items.Add(res.GetString("SWITCHKEY_STR[6]"));
        }
        /// <summary>
        /// Rebuilds one call-mode combo box in the current language while keeping the selected
        /// position. Item 0 is always present; the remaining items depend on feature bits 0x0002,
        /// 0x0004 and 0x8000. Because the items shift with those bits, one index can name different
        /// modes. Example: with only 0x8000 set, item 1 is QCALL_CALLMODE_STR[4].
        /// </summary>
        public void QuicklycallmodeSubFunction(ref ComboBox tempcombox)
        {
            int tempindex = 0;
            // Read before Clear, because Clear resets SelectedIndex.
            tempindex = tempcombox.SelectedIndex;
            tempcombox.Items.Clear();
            tempcombox.Items.Add(res.GetString("QCALL_CALLMODE_STR[0]"));
            if ((programe_f1type & 0x0002) > 0)
            {
                tempcombox.Items.Add(res.GetString("QCALL_CALLMODE_STR[1]"));
            }
            if ((programe_f1type & 0x0004) > 0)
            {
                tempcombox.Items.Add(res.GetString("QCALL_CALLMODE_STR[2]"));
            }
            if ((programe_f1type & 0x8000) > 0)//folk notice
            {
                tempcombox.Items.Add(res.GetString("QCALL_CALLMODE_STR[4]"));
            }
            // A stale index beyond the new list selects the last item, and -1 (no selection)
            // passes through as no selection. Example: an old index of 3 with two items gives
            // index 1.
            if (tempindex < tempcombox.Items.Count) tempcombox.SelectedIndex = tempindex;
            else tempcombox.SelectedIndex = tempcombox.Items.Count - 1;

        }
        /// <summary>
        /// Refreshes all five call-mode boxes through the shared helper, one after another.
        /// </summary>
        public void ChangeQuicklyCallModeLanguage()
        {
            int tempindex = 0;

            QuicklycallmodeSubFunction(ref comboBox_baseinfo_quicklycall_callmode1);

            QuicklycallmodeSubFunction(ref comboBox_baseinfo_quicklycall_callmode2);

            QuicklycallmodeSubFunction(ref comboBox_baseinfo_quicklycall_callmode3);

            QuicklycallmodeSubFunction(ref comboBox_baseinfo_quicklycall_callmode4);

            QuicklycallmodeSubFunction(ref comboBox_baseinfo_quicklycall_callmode5);
        }

        /// <summary>
        /// With mode 0, all five call-type boxes are refilled and each keeps its own current
        /// selection. With mode 1 to 5, only that box is refilled and index is selected. Any other
        /// mode changes nothing. index must be -1, 0 or 1, because each box ends up with two items;
        /// ComboBox rejects anything else. Example: mode 3 and index 1 refill only calltype3 and
        /// select its second item.
        /// </summary>
        public void ChangeQuicklyCallTypeLanguage(int mode, int index)
        {
            int tempindex = 0;
            if (mode == 0 || mode == 1)
            {
                // The selection is read before Items.Clear, which would otherwise reset it to -1.
                tempindex = (mode == 0 ? comboBox_baseinfo_quicklycall_calltype1.SelectedIndex : index);
                comboBox_baseinfo_quicklycall_calltype1.Items.Clear();
                comboBox_baseinfo_quicklycall_calltype1.Items.Add(res.GetString("QCALL_CALLTYPE_STR[0]"));
                comboBox_baseinfo_quicklycall_calltype1.Items.Add(res.GetString("QCALL_CALLTYPE_STR[1]"));
                comboBox_baseinfo_quicklycall_calltype1.SelectedIndex = tempindex;
            }

            if (mode == 0 || mode == 2)
            {
                tempindex = (mode == 0 ? comboBox_baseinfo_quicklycall_calltype2.SelectedIndex : index);
                comboBox_baseinfo_quicklycall_calltype2.Items.Clear();
                comboBox_baseinfo_quicklycall_calltype2.Items.Add(res.GetString("QCALL_CALLTYPE_STR[0]"));
                comboBox_baseinfo_quicklycall_calltype2.Items.Add(res.GetString("QCALL_CALLTYPE_STR[1]"));
                comboBox_baseinfo_quicklycall_calltype2.SelectedIndex = tempindex;
            }

            if (mode == 0 || mode == 3)
            {
                tempindex = (mode == 0 ? comboBox_baseinfo_quicklycall_calltype3.SelectedIndex : index);
                comboBox_baseinfo_quicklycall_calltype3.Items.Clear();
                comboBox_baseinfo_quicklycall_calltype3.Items.Add(res.GetString("QCALL_CALLTYPE_STR[0]"));
                comboBox_baseinfo_quicklycall_calltype3.Items.Add(res.GetString("QCALL_CALLTYPE_STR[1]"));
                comboBox_baseinfo_quicklycall_calltype3.SelectedIndex = tempindex;
            }

            if (mode == 0 || mode == 4)
            {
                tempindex = (mode == 0 ? comboBox_baseinfo_quicklycall_calltype4.SelectedIndex : index);
                comboBox_baseinfo_quicklycall_calltype4.Items.Clear();
                comboBox_baseinfo_quicklycall_calltype4.Items.Add(res.GetString("QCALL_CALLTYPE_STR[0]"));
                comboBox_baseinfo_quicklycall_calltype4.Items.Add(res.GetString("QCALL_CALLTYPE_STR[1]"));
                comboBox_baseinfo_quicklycall_calltype4.SelectedIndex = tempindex;
            }

            if (mode == 0 || mode == 5)
            {
                tempindex = (mode == 0 ? comboBox_baseinfo_quicklycall_calltype5.SelectedIndex : index);
                comboBox_baseinfo_quicklycall_calltype5.Items.Clear();
                comboBox_baseinfo_quicklycall_calltype5.Items.Add(res.GetString("QCALL_CALLTYPE_STR[0]"));
                comboBox_baseinfo_quicklycall_calltype5.Items.Add(res.GetString("QCALL_CALLTYPE_STR[1]"));
                comboBox_baseinfo_quicklycall_calltype5.SelectedIndex = tempindex;
            }
        }
        /// <summary>
        /// Adds only CTLKEY_STR[0] and does not clear, so existing items stay in front of it.
        /// </summary>
        public void BSChangeControlKeyLanguage(ComboBox bscombox)
        {
            bscombox.Items.Add(res.GetString("CTLKEY_STR[0]"));
        }
        /// <summary>
        /// Replaces the three alarm-type items. Clear drops the selection, so callers must set
        /// SelectedIndex again afterwards.
        /// </summary>
        public void DigitalAlertsExLanguage()
        {
            comboBox_DIG_alarm_type.Items.Clear();
            comboBox_DIG_alarm_type.Items.Add(res.GetString("DIGTAL_ALARM_TYPE_STR[0]"));
            comboBox_DIG_alarm_type.Items.Add(res.GetString("DIGTAL_ALARM_TYPE_STR[1]"));
            comboBox_DIG_alarm_type.Items.Add(res.GetString("DIGTAL_ALARM_TYPE_STR[2]"));
        }
        /// <summary>
        /// Chooses the long-press or short-press key list, then adds one item per entry in list
        /// order. Each entry goes through device.FuncKeyViewIndexToFuncIndex to build the resource
        /// key. Example: if the mapping returns 7, the item text is CTLKEY_STR[7]. Existing items
        /// are not cleared.
        /// </summary>
        public void ChangeControlKeyLanguage(ComboBox combox, bool longPress)
        {
            List<string> funcKeys;
            if (longPress)
            {
                funcKeys = CTLKEY_STR;
            }
            else
            {
                funcKeys = CTLKEY_STR_SHORT_PRESS;
            }
            for (int i = 0; i < funcKeys.Count; i++)
            {
                combox.Items.Add(res.GetString("CTLKEY_STR[" + device.FuncKeyViewIndexToFuncIndex(funcKeys[i]) + "]"));
            }
        }
        /// <summary>
        /// Appends VOCODER_STR[0] through [4] without clearing, so the combo box must be empty
        /// beforehand to avoid duplicate entries.
        /// </summary>
        public void VocoderSelect(ComboBox combox)
        {
            combox.Items.Add(res.GetString("VOCODER_STR[0]"));
            combox.Items.Add(res.GetString("VOCODER_STR[1]"));
            combox.Items.Add(res.GetString("VOCODER_STR[2]"));
            combox.Items.Add(res.GetString("VOCODER_STR[3]"));
            combox.Items.Add(res.GetString("VOCODER_STR[4]"));
        }
        #endregion ChangeLanguage
        #region DefaultSetting
        ///////////////////////////////////////////////////////////////////////////for DefaultSetting////////////////////////////
        /// <summary>
        /// packageinfo 的初始化 
        /// </summary>
        private void CommonBaseInfo_InitSet(Dictionary<byte, byte[]> info)
        {
            #region radio sn
            // Each entry below is sized from device.CommonBaseInfoLenTable and stored under its
            // byte key after any existing entry is removed, because Dictionary.Add throws on a
            // duplicate key. Text fields use a count byte followed by one byte per character;
            // casting a char keeps only its low 8 bits. A string longer than the table length
            // minus one throws IndexOutOfRangeException.
            byte[] radiosn;
            // When RADIO_SN_EN is not 1, key 0x00 is neither written nor removed, so any existing
            // serial entry survives.
            if (RADIO_SN_EN == 1)
            {
                radiosn = new byte[device.CommonBaseInfoLenTable[0]];
                if (radiosn_str == "")
                {
                    // In this default, the leading 0x10 (16) equals the number of bytes that
                    // follow, indices 1 to 16. The other text defaults below follow the same
                    // count-then-bytes layout.
                    radiosn[0] = 0x10;
                    radiosn[1] = 0x30;
                    radiosn[2] = 0x30;
                    radiosn[3] = 0x30;
                    radiosn[4] = 0x30;
                    radiosn[5] = 0x30;
                    radiosn[6] = 0x30;
                    radiosn[7] = 0x30;
                    radiosn[8] = 0x30;
                    radiosn[9] = 0x30;
                    radiosn[10] = 0x30;
                    radiosn[11] = 0x30;
                    radiosn[12] = 0x30;
                    radiosn[13] = 0x31;
                    radiosn[14] = 0x32;
                    radiosn[15] = 0x33;
                    radiosn[16] = 0x34;
                }
                else
                {
                    char[] radiosn_char = radiosn_str.ToCharArray();
                    // Example: radiosn_str "AB12" gives {4, 'A', 'B', '1', '2'}, followed by zeros
                    // up to the table length.
                    radiosn[0] = (byte)(radiosn_char.Length);
                    for (int i = 0; i < radiosn_char.Length; i++)
                    {
                        radiosn[1 + i] = (byte)(radiosn_char[i]);
                    }
                }
                if (info.ContainsKey(0x00))
                {
                    info.Remove(0x00);
                }
                info.Add(0x00, radiosn);
            }
            #endregion radio sn
            #region machinename
            byte[] machinename_usrinfo = new byte[device.CommonBaseInfoLenTable[1]];
            if (machname_str == "")
            {
                // The count 0x07 matches bytes 1 to 7 that follow.
                machinename_usrinfo[0] = 0x07;
                machinename_usrinfo[1] = 0x52;
                machinename_usrinfo[2] = 0x41;
                machinename_usrinfo[3] = 0x44;
                machinename_usrinfo[4] = 0x49;
                machinename_usrinfo[5] = 0x4F;
                machinename_usrinfo[6] = 0x30;
                machinename_usrinfo[7] = 0x31;
            }
            else
            {
                char[] machinename_char = machname_str.ToCharArray();
                machinename_usrinfo[0] = (byte)(machinename_char.Length);
                for (int i = 0; i < machinename_char.Length; i++)
                {
                    machinename_usrinfo[1 + i] = (byte)(machinename_char[i]);
                }
            }
            if (info.ContainsKey(0x01))
            {
                info.Remove(0x01);
            }
            info.Add(0x01, machinename_usrinfo);
            #endregion machinename
            #region machinenumber
            byte[] machinenumber_usrinfo = new byte[device.CommonBaseInfoLenTable[2]];
            if (machnum_str == "")
            {
                // The count 8 matches the eight bytes at indices 1 to 8.
                machinenumber_usrinfo[0] = 8;
                machinenumber_usrinfo[1] = 0x38;
                machinenumber_usrinfo[2] = 0x38;
                machinenumber_usrinfo[3] = 0x38;
                machinenumber_usrinfo[4] = 0x38;
                machinenumber_usrinfo[5] = 0x38;
                machinenumber_usrinfo[6] = 0x38;
                machinenumber_usrinfo[7] = 0x38;
                machinenumber_usrinfo[8] = 0x38;
            }
            else
            {
                char[] machinenumber_char = machnum_str.ToCharArray();
                machinenumber_usrinfo[0] = (byte)(machinenumber_char.Length);
                for (int i = 0; i < machinenumber_char.Length; i++)
                {
                    machinenumber_usrinfo[1 + i] = (byte)(machinenumber_char[i]);
                }
            }
            if (info.ContainsKey(0x02))
            {
                info.Remove(0x02);
            }
            info.Add(0x02, machinenumber_usrinfo);
            #endregion machinenumber
            #region CMDMode
            // 1 when feature bit 0x0100 is set, otherwise 0.
            byte[] CMDMode = new byte[device.CommonBaseInfoLenTable[3]];
            if ((programe_f1type & 0x0100) > 0)//本版适配增强版
            {
                CMDMode[0] = 0x01;
            }
            else
            {
                CMDMode[0] = 0x00;
            }
            if (info.ContainsKey(0x03))
            {
                info.Remove(0x03);
            }
            info.Add(0x03, CMDMode);
            #endregion CMDMode
            #region freq_rangle
            // freq_range is copied unchanged into the single leading byte.
            byte[] frequencyband = new byte[device.CommonBaseInfoLenTable[4]];
            frequencyband[0] = freq_range;
            if (info.ContainsKey(0x04))
            {
                info.Remove(0x04);
            }
            info.Add(0x04, frequencyband);
            #endregion freq_rangle
            #region BBversion
            byte[] baseband_ver = new byte[device.CommonBaseInfoLenTable[5]];
            if (basebandver_str == "")
            {
                // The count 0x0A (10) matches bytes 1 to 10.
                baseband_ver[0] = 0x0A;
                baseband_ver[1] = 0x56;
                baseband_ver[2] = 0x32;
                baseband_ver[3] = 0x2E;
                baseband_ver[4] = 0x30;
                baseband_ver[5] = 0x32;
                baseband_ver[6] = 0x2E;
                baseband_ver[7] = 0x30;
                baseband_ver[8] = 0x32;
                baseband_ver[9] = 0x50;
                baseband_ver[10] = 0x45;
            }
            else
            {
                char[] baseband_ver_char = basebandver_str.ToCharArray();
                baseband_ver[0] = (byte)(baseband_ver_char.Length);
                for (int i = 0; i < baseband_ver_char.Length; i++)
                {
                    baseband_ver[1 + i] = (byte)(baseband_ver_char[i]);
                }
            }
            if (info.ContainsKey(0x05))
            {
                info.Remove(0x05);
            }
            info.Add(0x05, baseband_ver);
            #endregion BBversion
            #region hostversion
            byte[] hostversion = new byte[device.CommonBaseInfoLenTable[6]];
            if (hostver_str == "")
            {
                // The count 0x08 matches bytes 1 to 8.
                hostversion[0] = 0x08;
                hostversion[1] = 0x56;
                hostversion[2] = 0x31;
                hostversion[3] = 0x2E;
                hostversion[4] = 0x30;
                hostversion[5] = 0x33;
                hostversion[6] = 0x2E;
                hostversion[7] = 0x31;
                hostversion[8] = 0x30;
            }
            else
            {
                char[] hostversion_char = hostver_str.ToCharArray();
                hostversion[0] = (byte)(hostversion_char.Length);
                for (int i = 0; i < hostversion_char.Length; i++)
                {
                    hostversion[1 + i] = (byte)(hostversion_char[i]);
                }
            }
            if (info.ContainsKey(0x06))
            {
                info.Remove(0x06);
            }
            info.Add(0x06, hostversion);
            #endregion hostversion
            #region subsettings
            // Two flag bytes start at zero. Bit 0 of the first byte is set only when lang is EN,
            // so EN gives subflags[0] = 0x01.
            byte[] subflags = new byte[device.CommonBaseInfoLenTable[7]];
            subflags[0] = 0x00;
            subflags[1] = 0x00;

            subflags[0] |= (byte)((lang == LanguageEnum.EN) ? (1 << 0) : 0);
            if (info.ContainsKey(0x07))
            {
                info.Remove(0x07);
            }
            info.Add(0x07, subflags);
            #endregion setting
            #region model_name
            string model_name = "专业对讲机";
            // Encoding.Unicode is UTF-16 little-endian with two bytes per character, so the count
            // byte here counts bytes, not characters as the fields above do. Example: a
            // five-character name gives a count of 10.
            byte[] model_name_bytes = System.Text.Encoding.Unicode.GetBytes(model_name);
            byte[] model_name_usrinfo = new byte[device.CommonBaseInfoLenTable[8]];
            model_name_usrinfo[0] = (byte)(model_name_bytes.Length);
            for (int i = 0; i < model_name_bytes.Length; i++)
                model_name_usrinfo[i + 1] = model_name_bytes[i];
            if (info.ContainsKey(0x08))
            {
                info.Remove(0x08);
            }
            info.Add(0x08, model_name_usrinfo);
            #endregion modelname
            #region beep volume
            // This and the following single-byte settings hold fixed defaults; the remaining bytes
            // of each array stay zero.
            byte[] beepvolume = new byte[device.CommonBaseInfoLenTable[9]];
            beepvolume[0] = 0x00;
            if (info.ContainsKey(0x09))
            {
                info.Remove(0x09);
            }
            info.Add(0x09, beepvolume);
            #endregion beep volume
            #region beep select
            byte[] beepselect = new byte[device.CommonBaseInfoLenTable[10]];
            beepselect[0] = 0x00;
            if (info.ContainsKey(0x0A))
            {
                info.Remove(0x0A);
            }
            info.Add(0x0A, beepselect);
            #endregion beep select
            #region battery low alarm
            byte[] battery_low_alarm = new byte[device.CommonBaseInfoLenTable[11]];
            battery_low_alarm[0] = 0x01;
            if (info.ContainsKey(0x0B))
            {
                info.Remove(0x0B);
            }
            info.Add(0x0B, battery_low_alarm);
            #endregion battery low alarm
            #region battery calibration
            byte[] battery_calibration = new byte[device.CommonBaseInfoLenTable[12]];
            battery_calibration[0] = 0x00;
            if (info.ContainsKey(0x0C))
            {
                info.Remove(0x0C);
            }
            info.Add(0x0C, battery_calibration);
            #endregion battery calibration
            #region power on led indicator
            byte[] power_on_led_indicator = new byte[device.CommonBaseInfoLenTable[13]];
            power_on_led_indicator[0] = 0x00;
            if (info.ContainsKey(0x0D))
            {
                info.Remove(0x0D);
            }
            info.Add(0x0D, power_on_led_indicator);
            #endregion power on led indicator
            #region ptt1_function
            // pttkeystr chooses which of the four key entries (0x0E to 0x11) gets 0x02; the others
            // keep their own defaults of 0x01, 0x05, 0x08 and 0x04. Example: "key2" gives 0x01,
            // 0x02, 0x08, 0x04. Any other string gives 0x02 to none of them.
            byte[] first1pttfunction = new byte[device.CommonBaseInfoLenTable[14]];
            if (pttkeystr == "key1")
            {
                first1pttfunction[0] = 0x02;//只能是或者黙认值
            }
            else first1pttfunction[0] = 0x01;
            if (info.ContainsKey(0x0E))
            {
                info.Remove(0x0E);
            }
            info.Add(0x0E, first1pttfunction);
            #endregion ptt1_function
            #region ptt2_function
            byte[] first2pttfunction = new byte[device.CommonBaseInfoLenTable[15]];
            if (pttkeystr == "key2")
            {
                first2pttfunction[0] = 0x02;//只能是或者黙认值
            }
            else
            {
                first2pttfunction[0] = 0x05;
            }
            if (info.ContainsKey(0x0F))
            {
                info.Remove(0x0F);
            }
            info.Add(0x0F, first2pttfunction);
            #endregion ptt2_function
            #region ptt3_function
            byte[] first3pttfunction = new byte[device.CommonBaseInfoLenTable[16]];
            if (pttkeystr == "key3")
            {
                first3pttfunction[0] = 0x02;//只能是或者黙认值
            }
            else first3pttfunction[0] = 0x08;
            if (info.ContainsKey(0x10))
            {
                info.Remove(0x10);
            }
            info.Add(0x10, first3pttfunction);
            #endregion ptt3_function
            #region ptt4_function
            byte[] first4pttfunction = new byte[device.CommonBaseInfoLenTable[17]];
            if (pttkeystr == "key4")
            {
                first4pttfunction[0] = 0x02;//只能是或者黙认值
            }
            else first4pttfunction[0] = 0x04;
            if (info.ContainsKey(0x11))
            {
                info.Remove(0x11);
            }
            info.Add(0x11, first4pttfunction);
            #endregion ptt4_function
            #region TDRXSAVE
            byte[] TDRXSAVE = new byte[device.CommonBaseInfoLenTable[18]];
            TDRXSAVE[0] = 0x00;
            if (info.ContainsKey(0x12))
            {
                info.Remove(0x12);
            }
            info.Add(0x12, TDRXSAVE);
            #endregion tdrxsave
            #region tailelimination
            byte[] tailelimination = new byte[device.CommonBaseInfoLenTable[19]];
            tailelimination[0] = 0x00;
            if (info.ContainsKey(0x13))
            {
                info.Remove(0x13);
            }
            info.Add(0x13, tailelimination);
            #endregion tailelimination
            #region roger
            byte[] roger = new byte[device.CommonBaseInfoLenTable[20]];
            roger[0] = 0x00;
            if (info.ContainsKey(0x14))
            {
                info.Remove(0x14);
            }
            info.Add(0x14, roger);
            #endregion roger
            #region abc12_cmtesquelch
            byte[] abc12_cmtesquelch = new byte[device.CommonBaseInfoLenTable[21]];
            abc12_cmtesquelch[0] = 0x00;
            if (info.ContainsKey(0x15))
            {
                info.Remove(0x15);
            }
            info.Add(0x15, abc12_cmtesquelch);
            #endregion abc12_cmtesquelch
            #region nativeletter
            // nativeletter is stored with the all-zero contents a new byte array has.
            byte[] nativeletter = new byte[device.CommonBaseInfoLenTable[22]];
            abc12_cmtesquelch[0] = 0x00;
            if (info.ContainsKey(0x16))
            {
                info.Remove(0x16);
            }
            info.Add(0x16, nativeletter);
            #endregion nativeletter
            #region radioscandch DT_Number
            byte[] radioscandch = new byte[device.CommonBaseInfoLenTable[23]];
            radioscandch[0] = 0x00;
            if (info.ContainsKey(0x17))
            {
                info.Remove(0x17);
            }
            info.Add(0x17, radioscandch);
            #endregion radioscandch
            #region settings
            // A fixed two-byte pattern; the table length for index 24 must be at least 2.
            byte[] settings = new byte[device.CommonBaseInfoLenTable[24]];
            settings[0] = 0xFE;
            settings[1] = 0x1F;
            if (info.ContainsKey(0x18))
            {
                info.Remove(0x18);
            }
            info.Add(0x18, settings);
            #endregion settings
            #region weather
            byte[] weather = new byte[device.CommonBaseInfoLenTable[25]];
            weather[0] = 0x06;
            if (info.ContainsKey(0x19))
            {
                info.Remove(0x19);
            }
            info.Add(0x19, weather);
            #endregion weather
            #region ANALOG_POWER
            byte[] ANALOG_POWER = new byte[device.CommonBaseInfoLenTable[26]];
            ANALOG_POWER[0] = 0x03;
            if (info.ContainsKey(0x1A))
            {
                info.Remove(0x1A);
            }
            info.Add(0x1A, ANALOG_POWER);
            #endregion POWER
            #region DIGITAL_POWER
            byte[] DIGITAL_POWER = new byte[device.CommonBaseInfoLenTable[27]];
            DIGITAL_POWER[0] = 0x7F;
            if (info.ContainsKey(0x1B))
            {
                info.Remove(0x1B);
            }
            info.Add(0x1B, DIGITAL_POWER);
            #endregion DIGITAL_POWER
            #region UHF_VHF_Scan_Rev
            // Two fixed leading bytes; any further bytes stay zero.
            byte[] UHF_VHF_Scan_Rev = new byte[device.CommonBaseInfoLenTable[28]];
            UHF_VHF_Scan_Rev[0] = 0x02;
            UHF_VHF_Scan_Rev[1] = 0x05;
            if (info.ContainsKey(0x1C))
            {
                info.Remove(0x1C);
            }
            info.Add(0x1C, UHF_VHF_Scan_Rev);
            #endregion UHF_VHF_Scan_Rev
            #region rssi_mode
            byte[] rssi_mode = new byte[device.CommonBaseInfoLenTable[29]];
            rssi_mode[0] = 0x00;
            if (info.ContainsKey(0x1D))
            {
                info.Remove(0x1D);
            }
            info.Add(0x1D, rssi_mode);
            #endregion rssi_mode
            #region factory_mode
            // Every byte is zero for the whole table length.
            byte[] factory_mode = new byte[device.CommonBaseInfoLenTable[30]];
            for (int i = 0; i < factory_mode.Length; i++)
            {
                factory_mode[i] = 0x00;//manu
            }
            if (info.ContainsKey(0x1E))
            {
                info.Remove(0x1E);
            }
            info.Add(0x1E, factory_mode);
            #endregion factory_mode
            #region vfo
            // The vfo entry uses table index 32 while its key is 0x20 (32). Keys 0x20 to 0x26 take
            // lengths from indices 32 to 38.
            byte[] vfo = new byte[device.CommonBaseInfoLenTable[32]];
            vfo[0] = 0x00;
            vfo[1] = 0x0A;
            vfo[2] = 0x0A;
            vfo[3] = 0x00;
            if (info.ContainsKey(0x20))
            {
                info.Remove(0x20);
            }
            info.Add(0x20, vfo);
            #endregion vfo
            #region vx3_navoice_work
            byte[] vx3_navoice_work = new byte[device.CommonBaseInfoLenTable[33]];
            vx3_navoice_work[0] = 0x04;
            vx3_navoice_work[1] = 0x01;
            vx3_navoice_work[2] = 0x00;
            // Encoding an empty string yields no bytes, so the copy loop runs zero times and bytes
            // from index 3 onwards stay zero.
            byte[] vx3_navoice_work_info = System.Text.Encoding.Unicode.GetBytes("");
            for (int i = 0; i < vx3_navoice_work_info.Length; i++)
                vx3_navoice_work[i + 3] = vx3_navoice_work_info[i];
            if (info.ContainsKey(0x21))
            {
                info.Remove(0x21);
            }
            info.Add(0x21, vx3_navoice_work);
            #endregion vx3_navoice_work
            #region prelaod_frame_supported
            byte[] prelaod_frame_supported = new byte[device.CommonBaseInfoLenTable[34]];
            // The static FormPreload.preload_protocol is cast to a byte, so only its low 8 bits
            // are kept.
            prelaod_frame_supported[0] = (byte)(FormPreload.preload_protocol);
            if (info.ContainsKey(0x22))
            {
                info.Remove(0x22);
            }
            info.Add(0x22, prelaod_frame_supported);
            #endregion prelaod_frame_supported
            #region menu_shortcuts
            // Shortcut entries are written only for keys the device has. key_max_num 5 writes only
            // 0x23, and 8 writes 0x23 to 0x26. Higher keys are not removed if they already exist.
            // When menukey_enable is false, each written entry is 0.
            if (device.key_max_num >= 5)
            {
                byte[] shortcuts1 = new byte[device.CommonBaseInfoLenTable[35]];
                if (menukey_enable)
                {
                    shortcuts1[0] = 18;
                }
                else
                {
                    shortcuts1[0] = 0;
                }
                if (info.ContainsKey(0x23)) info.Remove(0x23);
                info.Add(0x23, shortcuts1);
            }
            if (device.key_max_num >= 6)
            {
                byte[] shortcuts2 = new byte[device.CommonBaseInfoLenTable[36]];
                if (menukey_enable)
                {
                    shortcuts2[0] = 21;
                }
                else
                {
                    shortcuts2[0] = 0;
                }
                if (info.ContainsKey(0x24)) info.Remove(0x24);
                info.Add(0x24, shortcuts2);
            }
            if (device.key_max_num >= 7)
            {
                byte[] shortcuts3 = new byte[device.CommonBaseInfoLenTable[37]];
                if (menukey_enable)
                {
                    shortcuts3[0] = 20;
                }
                else
                {
                    shortcuts3[0] = 0;
                }
                if (info.ContainsKey(0x25)) info.Remove(0x25);
                info.Add(0x25, shortcuts3);
            }
            if (device.key_max_num >= 8)
            {
                byte[] shortcuts4 = new byte[device.CommonBaseInfoLenTable[38]];
                if (menukey_enable)
                {
                    shortcuts4[0] = 19;
                }
                else
                {
                    shortcuts4[0] = 0;
                }
                if (info.ContainsKey(0x26)) info.Remove(0x26);
                info.Add(0x26, shortcuts4);
            }
            #endregion menu_shortcuts
            #region password
            // The password is a fixed six-byte array without a count byte, and its length does not
            // come from the table. It is stored under key 0x1F, which falls between the 0x1E and
            // 0x20 entries written earlier.
            bool ispassword = true;
            byte[] userpassword = new byte[] { 0x30, 0x30, 0x30, 0x30, 0x30, 0x30 };
            if (info.ContainsKey(0x1F))
            {
                info.Remove(0x1F);
            }
            info.Add(0x1F, userpassword);
            #endregion password
            #region PrivateSettings
            // Bit 0x0200 controls two entries in EncryptionInfo, not in info; with the bit clear,
            // EncryptionInfo is left untouched.
            if ((programe_f1type & 0x0200) > 0)//专用参数
            {
                byte[] OpenSoftInfo = new byte[(int)(device).PrivateSettingsLenTable[1]];
                int OpenSoftInfoLen = (int)(device).PrivateSettingsLenTable[1];
                DateTime OpenSoftTime = new DateTime();//开机时间
                OpenSoftTime = System.DateTime.Now;
                // The current local date becomes year.month.day without zero padding, so its
                // length varies with one- or two-digit months and days.
                string OpenSoftTimeStr = OpenSoftTime.Year.ToString() + "." + OpenSoftTime.Month.ToString() + "." + OpenSoftTime.Day.ToString();
                char[] OpenSoftVerTimeChar = OpenSoftTimeStr.ToCharArray();
                // The characters are copied from index 0 with no count byte, unlike the info
                // strings. PrivateSettingsLenTable[1] must be at least the string length, and the
                // remaining bytes stay zero.
                for (int i = 0; i < OpenSoftVerTimeChar.Length; i++)
                {
                    OpenSoftInfo[i] = (byte)(OpenSoftVerTimeChar[i]);
                }
				if (EncryptionInfo.ContainsKey(0x01))
				{
					EncryptionInfo.Remove(0x01);
				}
				EncryptionInfo.Add(0x01, OpenSoftInfo);
				
				// Layout: a flag byte at 0, eight bytes at 1 to 8, a flag byte at 9, and eight
				// bytes at 10 to 17, all fixed. The table length for index 0 must be at least 18.
				byte[] PrivateSettingsInfo = new byte[(int)(device).PrivateSettingsLenTable[0]];
				PrivateSettingsInfo[0] = 0x00;//关闭频率范围限制
				//开始频率
				PrivateSettingsInfo[1] = 0x30;
				PrivateSettingsInfo[2] = 0x30;
				PrivateSettingsInfo[3] = 0x30;
				PrivateSettingsInfo[4] = 0x30;
				PrivateSettingsInfo[5] = 0x30;
				PrivateSettingsInfo[6] = 0x30;
				PrivateSettingsInfo[7] = 0x30;
				PrivateSettingsInfo[8] = 0x30;

				PrivateSettingsInfo[9] = 0x00;//关闭工作通道设置
				//工作频率
				PrivateSettingsInfo[10] = 0x30;
				PrivateSettingsInfo[11] = 0x30;
				PrivateSettingsInfo[12] = 0x30;
				PrivateSettingsInfo[13] = 0x30;
				PrivateSettingsInfo[14] = 0x30;
				PrivateSettingsInfo[15] = 0x30;
				PrivateSettingsInfo[16] = 0x30;
				PrivateSettingsInfo[17] = 0x30;

                // Removed before Add for the same reason as the info entries: Dictionary.Add
                // throws if key 0x00 is already present.
                if (EncryptionInfo.ContainsKey(0x00))
                {
                    EncryptionInfo.Remove(0x00);
                }
                EncryptionInfo.Add(0x00, PrivateSettingsInfo);
            }
            #endregion PrivateSettings
        }
        ///////////////////////////////////////////////////////////////////////////for DefaultSetting END////////////////////////////
        #endregion
    }
}
