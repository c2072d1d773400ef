using System;
using System.Collections.Generic;
using System.Text;

namespace UserDevice
{
    /// <summary>
    /// The radio's limits, the field lengths of each block, and the conversions of ids, hex keys,
    /// passwords and key functions. A length table is indexed by the block's field key (the
    /// Const.cs enum of that block) and gives the field's length in bytes. They are instance
    /// fields: FormMain changes ModuleSetupInfoLenTable[0] and RadioVersionInfoTable[1].
    /// Names are a length byte then UTF-16; channel names hold two such halves (name, converted name).
    /// </summary>
    public partial class UserDevice
    {
        #region limits
        public int channel_max_leng = 1024;
        /// <summary>Per family. Above 255 a channel goes out as index k-255 of the _H type, so at most 510.</summary>
        public int each_channel_max_leng = 500;
        public byte zone_max_leng = 64;
        public int scanlist_max_leng = 32;
        public int rxgrouplist_max_leng = 32;
        public int Callidlist_max_leng = 200;
        public int Smsglist_max_leng = 20;
        /// <summary>Channels in one zone or scan list; each takes 3 bytes in the list field.</summary>
        public int List_ch_max_leng = 16;
        public int Digencryptkeylist_max_leng = 16;
        /// <summary>Programmable keys; CommonBaseInfoLenTable holds keys 35..38 for keys 5..8.</summary>
        public int key_max_num = 8;
        /// <summary>18 for the 18-IO module, anything else the 7-IO one (ModuleSetupInfoLenTable[0]).</summary>
        public byte module_exio_num = 7;
        public uint freq_rx_rest = 400000000U;
        public uint freq_tx_rest = 400000000U;
        #endregion

        #region length tables
        // CommonBaseInfo_Enum: SN 17, name 8, number 9, type, area, baseband 11, host 9, option bits 2,
        // alias 35 (the English default "Pro Two Way Radio" is 34 bytes), ..., sound option 2, back light 2, quick call 5x3, record password 6,
        // combination keys 18..23 6 (a count and up to 5 key codes), lone work 4, security tip 3 + 2x50 text, protocol, keys 5..8.
        public byte[] CommonBaseInfoLenTable = new byte[] {
            17, 8, 9, 1, 1, 11, 9, 2, 35, 1,
            1, 1, 1, 1, 1, 1, 1, 1, 6, 6,
            6, 6, 6, 6, 2, 1, 1, 1, 2, 1,
            15, 6, 4, 103, 1, 1, 1, 1, 1 };
        // CommonBSBaseInfo_Enum: 0..8 as above (name 6), device id 4, RX/TX tone 8, RX/TX freq 4, call id 4.
        public byte[] CommonBSBaseInfoLenTable = new byte[] {
            17, 6, 9, 1, 1, 11, 9, 2, 33, 4,
            1, 1, 1, 1, 1, 1, 1, 1, 1, 1,
            1, 1, 8, 8, 1, 4, 4, 1, 1, 1,
            4, 1, 1, 1, 1, 1, 1, 1, 1 };
        // Own id 4 (StrIDToBytes); DMR connect wait time 2 (16 bit).
        public byte[] CommonDMRBaseInfoLenTable = new byte[] { 4, 1, 1, 2, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
        public byte[] CommonDPMRBaseInfoLenTable = new byte[] { 4, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
        public byte[] CommonNXDNBaseInfoLenTable = new byte[] { 4, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
        public byte[] CommonDFRBaseInfoLenTable = new byte[] { 4, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
        // DigParaCH_Enum: name 2x35 (a count byte and up to 17 UTF-16 characters each: the readers decode Length / 2 - 1 bytes, so Length / 2 is odd; the default names, e.g. "Analog Channel" + 500, fit), vocoder, option bits 4, RX/TX colour code 4, RX/TX freq 4 (Hz, big-endian), ..., key 3.
        public byte[] DigChParaLenTable = new byte[] { 70, 1, 4, 4, 4, 4, 4, 1, 1, 1, 1, 1, 1, 3, 1, 1 };
        // AalogParaCH_Enum: name 2x35 (a count byte and up to 17 UTF-16 characters each: the readers decode Length / 2 - 1 bytes, so Length / 2 is odd; the default names, e.g. "Analog Channel" + 500, fit), option bits 4, RX/TX freq 4, ..., RX/TX sub-audio 8.
        public byte[] AnalogChParaLenTable = new byte[] { 70, 4, 4, 4, 1, 1, 1, 1, 1, 1, 8, 8 };
        // Misc channels: name 2x35 (a count byte and up to 17 UTF-16 characters each: the readers decode Length / 2 - 1 bytes, so Length / 2 is odd; the default names, e.g. "Analog Channel" + 500, fit), digital type, digital and analog channel numbers 2; the builders write keys 0..5.
        public byte[] MiscChParaLenTable = new byte[] { 70, 1, 2, 2, 1, 1 };
        // Lists: name 33 (RX group 35: the English default "DPMRRXGroupList32" is 34 bytes), count, members (zone and scan: List_ch_max_leng x 3 bytes; group: 1 byte each).
        public byte[] CommonZoneLenTable = new byte[] { 33, 1, 48 };
        public byte[] CommonScanListLenTable = new byte[] { 33, 1, 48, 1, 2, 1, 1 };
        public byte[] CommonRxGroupListLenTable = new byte[] { 35, 1, 32 };
        public byte[] CommonCallIdListLenTable = new byte[] { 33, 1, 4 };
        public byte[] CommonSMSGListLenTable = new byte[] { 1, 128 };
        // DigEncryptionKeyList_Enum: name, type, id, key (up to 32 bytes).
        public byte[] DigEncryptionKeyListLenTable = new byte[] { 33, 1, 1, 32 };
        public byte[] DigAlarmLenTable = new byte[] { 1, 1, 1, 1, 1, 3, 1 };
        public byte[] Menu_DisLenTable0 = new byte[] { 1, 1 };
        public byte[] Menu_DisLenTable1 = new byte[] { 1, 1 };
        public byte[] Menu_DisLenTable2 = new byte[] { 1 };
        public byte[] Menu_DisLenTable3 = new byte[] { 5 };
        public byte[] Menu_DisLenTable4 = new byte[] { 1, 1, 1 };
        public byte[] AppointZoneLenTable = new byte[] { 1, 1, 3, 1, 3 };
        public byte[] WaitZoneLenTable = new byte[] { 1, 3, 1, 3 };
        // YY MM DD hh mm ss.
        public byte[] PCDATETIMETable = new byte[] { 6 };
        // Version 4 (minor, major, 16 bit each), model ([1] is set from each reply), band 1.
        public byte[] RadioVersionInfoTable = new byte[] { 4, 1, 1 };
        // Two [flag|tries][8 chars] passwords; last programming date "yyyy.m.d".
        public byte[] PrivateSettingsLenTable = new byte[] { 18, 10 };
        // ModuleSetup_Enum: EX_IO (7, or 18 set at run time), ..., channel mapping 16.
        public byte[] ModuleSetupInfoLenTable = new byte[] { 7, 1, 1, 1, 1, 16 };
        public byte[] DebugAnalogInfoLenTable = new byte[] {
            1, 11, 7, 1, 1, 1, 1, 1, 1, 1,
            1, 1, 12, 12, 2, 2, 12, 12, 10, 10,
            10, 10, 1, 1, 1, 2, 10, 10, 1 };
        public byte[] DebugExtrfAnalogInfoLenTable = new byte[] {
            1, 11, 7, 1, 1, 1, 1, 1, 1, 10,
            10, 10, 10, 2, 2, 10, 1, 1, 1, 1,
            10, 10, 1, 10, 10, 10 };
        // DebugBSExtRFAnalogInfo_Enum: gains of 9 16-bit steps 18, frequency range 8, key combinations 6,
        // analog function images 11, squelch levels 18, factory tables 18 and 2.
        public byte[] DebugBSExtrfAnalogInfoLenTable = new byte[] {
            1, 7, 18, 18, 18, 2, 2, 1, 2, 4,
            1, 8, 1, 1, 1, 6, 6, 6, 6, 6,
            6, 1, 1, 1, 1, 1, 1, 1, 1, 1,
            1, 1, 1, 11, 11, 18, 18, 18, 18, 18,
            18, 18, 18, 1, 1, 18, 18, 18, 18, 18,
            18, 18, 18, 18, 18, 18, 18, 2, 2, 2,
            2, 2, 2, 2, 2, 1, 1, 1, 1 };
        public byte[] DebugDMRInfoLenTable = new byte[] { 4, 2, 2, 2, 2, 1, 1, 1, 1, 1, 1, 8, 1 };
        public byte[] DebugDPMRInfoLenTable = new byte[] { 4, 2, 2, 2, 2, 1, 1, 1, 1, 1, 1 };
        public byte[] DebugNXDNInfoLenTable = new byte[] { 4, 2, 2, 2, 2, 1, 1, 1, 1, 1, 1 };
        public byte[] DebugDFRInfoLenTable = new byte[] { 1, 1, 1, 2, 2, 1, 1, 1, 1, 1, 1, 1, 1, 5, 1, 1, 1, 4 };
        #endregion

        #region conversions
        /// <summary>Brings a password to len characters by appending '0'; longer text is returned as it is.</summary>
        public string Passwordcheck(string pw, int len)
        {
            if (pw == null)
                pw = "";
            return pw.Length < len ? pw.PadRight(len, '0') : pw;
        }

        /// <summary>
        /// A call id as 4 bytes. DMR (and DFR): the number, big-endian. dPMR and NXDN: 7 BCD
        /// digits from the high nibble, '*' as 0xA, the last nibble 0 (all-call is AA AA AA A0).
        /// </summary>
        public byte[] StrIDToBytes(string id, bool dmr)
        {
            byte[] ret = new byte[4];
            id = (id ?? "").Trim();
            if (dmr)
            {
                uint n;
                if (!uint.TryParse(id, out n))
                    n = 0;
                ret[0] = (byte)(n >> 24);
                ret[1] = (byte)(n >> 16);
                ret[2] = (byte)(n >> 8);
                ret[3] = (byte)n;
                return ret;
            }
            if (id.Length > 7)
                id = id.Substring(id.Length - 7);
            id = id.PadLeft(7, '0');
            for (int i = 0; i < 7; i++)
            {
                char c = id[i];
                int nib = c == '*' ? 0xA : (c >= '0' && c <= '9' ? c - '0' : 0);
                ret[i / 2] |= (byte)(i % 2 == 0 ? nib << 4 : nib);
            }
            return ret;
        }

        public string BytesIDToString(byte[] id, bool dmr)
        {
            if (id == null || id.Length < 4)
                return "0";
            if (dmr)
                return ((uint)(id[0] << 24 | id[1] << 16 | id[2] << 8 | id[3])).ToString();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 7; i++)
            {
                int nib = i % 2 == 0 ? id[i / 2] >> 4 : id[i / 2] & 0x0F;
                sb.Append(nib == 0xA ? '*' : (char)('0' + (nib > 9 ? 0 : nib)));
            }
            string s = sb.ToString().TrimStart('0');
            return s == "" ? "0" : s;
        }

        /// <summary>DFR ids (1..254) are one byte: the last of the four StrIDToBytes(s, true) gives.</summary>
        public string DFR_BytesIDToString(byte[] id)
        {
            if (id == null || id.Length < 4)
                return "0";
            return id[3].ToString();
        }

        /// <summary>Hex text to nBytes bytes; missing digits count as 0, anything not hex as 0.</summary>
        public byte[] strToHexByte(string hex, int nBytes)
        {
            byte[] ret = new byte[nBytes];
            hex = (hex ?? "").Replace(" ", "");
            for (int i = 0; i < nBytes * 2 && i < hex.Length; i++)
            {
                int nib = Uri.IsHexDigit(hex[i]) ? Uri.FromHex(hex[i]) : 0;
                ret[i / 2] |= (byte)(i % 2 == 0 ? nib << 4 : nib);
            }
            return ret;
        }

        public string ToHexStrFromByte(byte[] data, int nBytes)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < nBytes; i++)
                sb.Append((data != null && i < data.Length ? data[i] : 0).ToString("X2"));
            return sb.ToString();
        }

        /// <summary>
        /// Key functions by code: the code is the position in this list, is stored in the key
        /// fields of CommonBaseInfo and names the text resource CTLKEY_STR[code]. FormMain's
        /// CTLKEY_STR lists hold these names.
        /// </summary>
        private static readonly string[] FuncKeyNames = new string[] {
            "无", "监听", "PTT", "扫描", "功率切换", "紧急呼叫", "声控", "静噪关闭", "键盘锁", "发射打断",
            "脱网", "单独工作", "加密", "录音", "安全提示", "报时", "区域切换", "一键呼叫", "菜单快捷1", "菜单快捷2",
            "菜单快捷3", "菜单快捷4" };

        /// <summary>The function code of a key-function name; 0 (none) for a name not in the list.</summary>
        public byte FuncKeyViewIndexToFuncIndex(string keyFunctionName)
        {
            int i = Array.IndexOf(FuncKeyNames, keyFunctionName);
            return i < 0 ? (byte)0 : (byte)i;
        }

        /// <summary>The position in keyNames of the function with this code; -1 when it is not there.</summary>
        public int FuncIndexToViewIndex(List<string> keyNames, byte funcCode)
        {
            for (int i = 0; i < keyNames.Count; i++)
            {
                if (FuncKeyViewIndexToFuncIndex(keyNames[i]) == funcCode)
                    return i;
            }
            return -1;
        }
        #endregion
    }
}
