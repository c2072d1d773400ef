/*
 * Fills byte-keyed parameter dictionaries with default values, one method per parameter set: the
 * common base-station set, the DMR, DFR, DPMR and NXDN sets, and a debug DMR set. Each method
 * takes the caller's dictionary, builds one byte array per key and writes it in, replacing any
 * array already under that key. Array sizes come from length tables on `device`. Only the
 * base-station method reads form state (`radiosn_str`, `machname_str`, `machnum_str`,
 * `basebandver_str`, `hostver_str`, `programe_f1type`, `freq_range`) and `device.freq_rx_rest` /
 * `device.freq_tx_rest`. The other methods write only constants. No method returns a value or
 * depends on another having run first.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using UserDevice;
namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Writes keys 0 through 38 into `info`, so `device.CommonBSBaseInfoLenTable` must have at
        /// least 39 entries. Text fields 0, 1, 2, 5 and 6 come from the form's strings, or from
        /// fixed defaults when a string is empty. Key 3 is derived from a flag bit, key 4 from
        /// `freq_range`, and keys 25 and 26 from the device's rest frequencies. Every other key
        /// gets constants or zeros. `info` must not be null, because the first `ContainsKey` call
        /// would throw a NullReferenceException.
        /// </summary>
        private void CommonBSBaseInfo_InitSet(Dictionary<byte, byte[]> info)
        {
            byte[] tempbytes;
            // The size comes from the length table, not from the string. C# zero-fills a new
            // array, so any byte this block does not write stays 0, and a short value leaves zero
            // padding after its last character.
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[0]];// RADIOSN

            // Only an exact empty string selects the default. A null field is not equal to "", so
            // it takes the else branch and fails at `ToCharArray`. The default starts with a
            // length byte of 0x10 (16) and fills indexes 1 to 16, so table entry 0 must be at
            // least 17.
            if (radiosn_str == "")
            {
                tempbytes[0] = 0x10; tempbytes[1] = 0x30; tempbytes[2] = 0x30; tempbytes[3] = 0x30; tempbytes[4] = 0x30;                tempbytes[5] = 0x30;
                tempbytes[6] = 0x30; tempbytes[7] = 0x30; tempbytes[8] = 0x30; tempbytes[9] = 0x30; tempbytes[10] = 0x30;
                tempbytes[11] = 0x30; tempbytes[12] = 0x30; tempbytes[13] = 0x31; tempbytes[14] = 0x32; tempbytes[15] = 0x33;
                tempbytes[16] = 0x34;
            }
            else
            {
                // The encoding is length-prefixed: byte 0 holds the character count and bytes 1..n
                // hold each character cast to a byte. The cast keeps only the low 8 bits of each
                // UTF-16 char. For example, "AB12" becomes 04 41 42 31 32. The table length must
                // be at least n+1, or the loop throws IndexOutOfRangeException. A count above 255
                // wraps in the length byte.
                char[] chars = radiosn_str.ToCharArray();
                tempbytes[0] = (byte)chars.Length;
                for (int i = 0; i < chars.Length; i++)
                {
                    tempbytes[1 + i] = (byte)chars[i];
                }
            }
            // Removing the key before adding it turns `Add` into an overwrite. `Add` alone throws
            // ArgumentException when the key already exists, so this step lets the method run
            // again on an already filled dictionary. Every key below repeats the same pattern.
            if (info.ContainsKey((byte)0))
            {
                info.Remove((byte)0);
            }
            info.Add((byte)0, tempbytes);
            // Same length-prefixed scheme as key 0. The empty-string default has a length byte of
            // 5 and fills indexes 1 to 5, so table entry 1 must be at least 6.
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[1]];// MACHNAME
            if (machname_str == "")
            {
                tempbytes[0] = 0x05; tempbytes[1] = 0x42; tempbytes[2] = 0x53; tempbytes[3] = 0x30; tempbytes[4] = 0x30; tempbytes[5] = 0x31;
            }
            else
            {
                char[] chars = machname_str.ToCharArray();
                tempbytes[0] = (byte)chars.Length;
                for (int i = 0; i < chars.Length; i++)
                {
                    tempbytes[1 + i] = (byte)chars[i];
                }
            }
            if (info.ContainsKey((byte)1))
            {
                info.Remove((byte)1);
            }
            info.Add((byte)1, tempbytes);
            // Same scheme again. The default has a length byte of 8 and eight bytes at indexes 1
            // to 8, so table entry 2 must be at least 9.
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[2]];// MACHNUM
            if (machnum_str == "")
            {
                tempbytes[0] = 0x08; tempbytes[1] = 0x38; tempbytes[2] = 0x38; tempbytes[3] = 0x38; tempbytes[4] = 0x38; tempbytes[5] = 0x38;
                tempbytes[6] = 0x38; tempbytes[7] = 0x38; tempbytes[8] = 0x38;
            }
            else
            {
                char[] chars = machnum_str.ToCharArray();
                tempbytes[0] = (byte)chars.Length;
                for (int i = 0; i < chars.Length; i++)
                {
                    tempbytes[1 + i] = (byte)chars[i];
                }
            }
            if (info.ContainsKey((byte)2))
            {
                info.Remove((byte)2);
            }
            info.Add((byte)2, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[3]];// HARDWAREVER
            // The mask 0x100 tests bit 8 of `programe_f1type`, and the result becomes a single 0
            // or 1 in byte 0. For example, 0x1A5 & 0x100 = 0x100 gives 1, while 0x0A5 & 0x100 = 0
            // gives 0. Any further bytes in this entry stay zero.
            if ((programe_f1type & 0x100) > 0)
            {
                tempbytes[0] = 0x01;
            }
            else
            {
                tempbytes[0] = 0x00;
            } 
            if (info.ContainsKey((byte)3))
            {
                info.Remove((byte)3);
            }
            info.Add((byte)3, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[4]];// 频率范围
            // `freq_range` is assigned without a cast, so it is already a byte. It is copied as-is
            // into the first byte, and the rest of the array stays zero.
            tempbytes[0] = freq_range;
            if (info.ContainsKey((byte)4))
            {
                info.Remove((byte)4);
            }
            info.Add((byte)4, tempbytes);
////////// /// BASEBANDVER   
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[5]];// BASEBANDVER   
            if (basebandver_str == "")
            {
                // Default for the baseband string: the length byte is 10 and the ten bytes at
                // indexes 1 to 10 follow, so table entry 5 needs at least 11 bytes. The else
                // branch uses the same length-prefixed copy as key 0.
                tempbytes[0] = 10; tempbytes[1] = 0x56; tempbytes[2] = 0x32; tempbytes[3] = 0x2e; tempbytes[4] = 0x30; tempbytes[5] = 0x32;
                tempbytes[6] = 0x2e; tempbytes[7] = 0x30; tempbytes[8] = 0x32; tempbytes[9] = 0x50; tempbytes[10] = 0x45;
            }
            else
            {
                char[] chars = basebandver_str.ToCharArray();
                tempbytes[0] = (byte)chars.Length;
                for (int i = 0; i < chars.Length; i++)
                {
                    tempbytes[1 + i] = (byte)chars[i];
                }
            }
            if (info.ContainsKey((byte)5))
            {
                info.Remove((byte)5);
            }
            info.Add((byte)5, tempbytes);
/////////////////////////// HOSTVER
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[6]];// HOSTVER
            if (hostver_str == "")
            {
                // Default for the host string: the length byte is 8 and eight bytes follow at
                // indexes 1 to 8, so table entry 6 needs at least 9 bytes.
                tempbytes[0] = 8; tempbytes[1] = 0x56; tempbytes[2] = 0x31; tempbytes[3] = 0x2e; tempbytes[4] = 0x30; tempbytes[5] = 0x33;
                tempbytes[6] = 0x2e; tempbytes[7] = 0x31; tempbytes[8] = 0x30;
            }
            else
            {
                char[] chars = hostver_str.ToCharArray();
                tempbytes[0] = (byte)chars.Length;
                for (int i = 0; i < chars.Length; i++)
                {
                    tempbytes[1 + i] = (byte)chars[i];
                }
            }
            if (info.ContainsKey((byte)6))
            {
                info.Remove((byte)6);
            }
            info.Add((byte)6, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[7]];// TZPDCBW
            // Both bytes are written as zero, which matches the zero-fill of a new array. Table
            // entry 7 must be at least 2 long for the second write.
            tempbytes[0] = 0x00;
            tempbytes[1] = 0x00; //不支持窄20k
            if (info.ContainsKey((byte)7))
            {
                info.Remove((byte)7);
            }
            info.Add((byte)7, tempbytes);
            string name = "";
            name = "数字中转台";//数字中转台
            // `Encoding.Unicode` is UTF-16 little-endian, so each of these five characters takes
            // two bytes, giving tmpb.Length = 10. Unlike the text fields above, this prefix counts
            // bytes, not characters, and every byte of each char is kept. Table entry 8 must
            // therefore be at least 11.
            byte[] tmpb = Encoding.Unicode.GetBytes(name);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[8]];// MACHTYPE
            tempbytes[0] = (byte)(tmpb.Length);
            for (int j = 0; j < tmpb.Length; j++)
                tempbytes[j + 1] = tmpb[j];
            if (info.ContainsKey((byte)8))
            {
                info.Remove((byte)8);
            }
            info.Add((byte)8, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[9]];// SUPPROT_MODE
            // Four bytes are written and only the last one is 1. Table entry 9 must have at least
            // four bytes.
            tempbytes[0] = 0x00;
            tempbytes[1] = 0x00;
            tempbytes[2] = 0x00;
            tempbytes[3] = 0x01; // 只支持FM

            if (info.ContainsKey((byte)9))
            {
                info.Remove((byte)9);
            }
            info.Add((byte)9, tempbytes);
            // Keys 10, 11 and 12 get arrays of their table lengths with no bytes written, so they
            // hold only zeros. They are still added, so each key from 0 to 38 is present after the
            // call.
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[10]];// W25K_BEGIN
            if (info.ContainsKey((byte)10))
            {
                info.Remove((byte)10);
            }
            info.Add((byte)10, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[11]];// W25K_END
            if (info.ContainsKey((byte)11))
            {
                info.Remove((byte)11);
            }
            info.Add((byte)11, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[12]];// W25K_END
            if (info.ContainsKey((byte)12))
            {
                info.Remove((byte)12);
            }
            info.Add((byte)12, tempbytes);
            // Keys 13 to 16 each set only byte 0, to zero. That equals the array's initial value,
            // so each entry is simply a zeroed array of its table length.
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[13]];// PADTXMODE
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)13))
            {
                info.Remove((byte)13);
            }
            info.Add((byte)13, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[14]];// GROUPCHECK
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)14))
            {
                info.Remove((byte)14);
            }
            info.Add((byte)14, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[15]];// ROAMENABLE
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)15))
            {
                info.Remove((byte)15);
            }
            info.Add((byte)15, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[16]];//  POWERONMODE
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)16))
            {
                info.Remove((byte)16);
            }
            info.Add((byte)16, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[17]];// SCAN_LEVEL
            // Keys 17, 18 and 19 are the first single-byte entries in this method with nonzero
            // constants: 0x7F, 0x06 and 0x09 go into byte 0. Any later bytes stay zero.
            tempbytes[0] = 0x7F;
            if (info.ContainsKey((byte)17))
            {
                info.Remove((byte)17);
            }
            info.Add((byte)17, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[18]];// SCAN_COUNTMAX
            tempbytes[0] = 0x06;
            if (info.ContainsKey((byte)18))
            {
                info.Remove((byte)18);
            }
            info.Add((byte)18, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[19]];// SCAN_DELAYTIME
            tempbytes[0] = 0x09;
            if (info.ContainsKey((byte)19))
            {
                info.Remove((byte)19);
            }
            info.Add((byte)19, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[20]];// SCAN_SWITCH
            // Keys 20 to 23 are zero in byte 0, so they are all-zero entries of their table
            // lengths.
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)20))
            {
                info.Remove((byte)20);
            }
            info.Add((byte)20, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[21]];// KEYLOCK_SWITCH
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)21))
            {
                info.Remove((byte)21);
            }
            info.Add((byte)21, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[22]];// KEYLOCKTIME
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)22))
            {
                info.Remove((byte)22);
            }
            info.Add((byte)22, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[23]];// TONE_CALLID_SET
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)23))
            {
                info.Remove((byte)23);
            }
            info.Add((byte)23, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[24]];// DMR_CALLID_SET
            // Key 24 is the only entry in the 20–24 run with a nonzero first byte (3).
            tempbytes[0] = 0x03;
            if (info.ContainsKey((byte)24))
            {
                info.Remove((byte)24);
            }
            info.Add((byte)24, tempbytes);
            // Keys 25 and 26 use a fixed 4-byte array rather than the length table. The uint is
            // split most-significant byte first (big-endian). For example, 100000 = 0x000186A0 is
            // stored as 00 01 86 A0.
            tempbytes = new byte[4];
            uint data = device.freq_rx_rest;
            tempbytes[0] = (byte)((data & 0xFF000000) >> 24);
            tempbytes[1] = (byte)((data & 0x00FF0000) >> 16);
            tempbytes[2] = (byte)((data & 0x0000FF00) >> 8);
            tempbytes[3] = (byte)(data & 0x000000FF);
            if (info.ContainsKey((byte)25))
            {
                info.Remove((byte)25);
            }
            info.Add((byte)25, tempbytes);
            tempbytes = new byte[4];
            // `data` is reused for the transmit value and goes through the same big-endian split.
            // A value of 0x0A1B2C3D, for example, becomes 0A 1B 2C 3D.
            data = device.freq_tx_rest;
            tempbytes[0] = (byte)((data & 0xFF000000) >> 24);
            tempbytes[1] = (byte)((data & 0x00FF0000) >> 16);
            tempbytes[2] = (byte)((data & 0x0000FF00) >> 8);
            tempbytes[3] = (byte)(data & 0x000000FF);
            if (info.ContainsKey((byte)26))
            {
                info.Remove((byte)26);
            }
            info.Add((byte)26, tempbytes);
            // Keys 27, 28 and 29 are single-byte zeros in byte 0, equal to the default fill.
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[27]];// FREQ_RX_REST_STEP
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)27))
            {
                info.Remove((byte)27);
            }
            info.Add((byte)27, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[28]];// FREQ_RX_REST_RANGE
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)28))
            {
                info.Remove((byte)28);
            }
            info.Add((byte)28, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[29]];// FREQ_TX_REST_MODE
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)29))
            {
                info.Remove((byte)29);
            }
            info.Add((byte)29, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[30]];// FREQ_RESET_MODE  
            // This four-byte entry follows the same layout as key 9: three zero bytes, then 1 in
            // the last byte. Table entry 30 must hold at least four bytes.
            tempbytes[0] = 0x00;
            tempbytes[1] = 0x00;
            tempbytes[2] = 0x00;
            tempbytes[3] = 0x01;
            if (info.ContainsKey((byte)30))
            {
                info.Remove((byte)30);
            }
            info.Add((byte)30, tempbytes);

            tempbytes = new byte[device.CommonBSBaseInfoLenTable[31]];//  ANALOGMODEDEFT 
            // Keys 31 to 34 set byte 0 to zero, which leaves each entry all zero.
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)31))
            {
                info.Remove((byte)31);
            }
            info.Add((byte)31, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[32]];// DIGITALMODEDEFT 
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)32))
            {
                info.Remove((byte)32);
            }
            info.Add((byte)32, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[33]];// DMRCOLORCODE
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)33))
            {
                info.Remove((byte)33);
            }
            info.Add((byte)33, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[34]];// DFRCOLORCODE
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)34))
            {
                info.Remove((byte)34);
            }
            info.Add((byte)34, tempbytes);
            // Keys 35 to 38 are added as zero-filled arrays with no explicit writes. Key 38 is the
            // last key this method writes.
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[35]];// FIRSTFREQFBENABLE
            if (info.ContainsKey((byte)35))
            {
                info.Remove((byte)35);
            }
            info.Add((byte)35, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[36]];// ANALOGFREQRESTFB
            if (info.ContainsKey((byte)36))
            {
                info.Remove((byte)36);
            }
            info.Add((byte)36, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[37]];// ECHOWORKMODE
            if (info.ContainsKey((byte)37))
            {
                info.Remove((byte)37);
            }
            info.Add((byte)37, tempbytes);
            tempbytes = new byte[device.CommonBSBaseInfoLenTable[38]];// BK LCD RESET
            if (info.ContainsKey((byte)38))
            {
                info.Remove((byte)38);
            }
            info.Add((byte)38, tempbytes);
        }
        /// <summary>
        /// Writes keys 0 to 12 from `device.CommonDMRBaseInfoLenTable`, which therefore needs at
        /// least 13 entries. Every value is a constant and no form field is read, so repeated calls
        /// always produce the same contents.
        /// </summary>
        private void CommonDMRBaseInfo_InitSet(Dictionary<byte, byte[]> info)
        {
            byte[] tempbytes;
            // This four-byte entry holds three zeros and then 1, the same layout as keys 9 and 30
            // of the base-station set.
            tempbytes = new byte[device.CommonDMRBaseInfoLenTable[0]];// BSIIDSET
            tempbytes[0] = 0x00;
            tempbytes[1] = 0x00;
            tempbytes[2] = 0x00;
            tempbytes[3] = 0x01;
            if (info.ContainsKey((byte)0))
            {
                info.Remove((byte)0);
            }
            info.Add((byte)0, tempbytes);
            tempbytes = new byte[device.CommonDMRBaseInfoLenTable[1]];// MSIIDSET
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)1))
            {
                info.Remove((byte)1);
            }
            info.Add((byte)1, tempbytes);
            tempbytes = new byte[device.CommonDMRBaseInfoLenTable[2]];// CALLID
            tempbytes[0] = 0x04; 
            if (info.ContainsKey((byte)2))
            {
                info.Remove((byte)2);
            }
            info.Add((byte)2, tempbytes);
            tempbytes = new byte[device.CommonDMRBaseInfoLenTable[3]];// DMRCOLORCODE
            // This is the only entry in this method with two bytes written, so table entry 3 must
            // be at least 2 long.
            tempbytes[0] = 0x01;
            tempbytes[1] = 0x2C;
            if (info.ContainsKey((byte)3))
            {
                info.Remove((byte)3);
            }
            info.Add((byte)3, tempbytes);
            tempbytes = new byte[device.CommonDMRBaseInfoLenTable[4]];// POWERLEVEL
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)4))
            {
                info.Remove((byte)4);
            }
            info.Add((byte)4, tempbytes);
            // Key 12 is written here, between keys 4 and 5. Lookups by key do not depend on when a
            // key was added, so this order does not change what a reader gets for any key.
            tempbytes = new byte[device.CommonDMRBaseInfoLenTable[12]];// TXRXENABLE
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)12))
            {
                info.Remove((byte)12);
            }
            info.Add((byte)12, tempbytes);
            // Keys 5 to 11 are single-byte constants in byte 0, in the order 1, 2, 0, 0, 2, 2, 0.
            tempbytes = new byte[device.CommonDMRBaseInfoLenTable[5]];// TXBSPEAKLEVEL
            tempbytes[0] = 0x01;
            if (info.ContainsKey((byte)5))
            {
                info.Remove((byte)5);
            }
            info.Add((byte)5, tempbytes);
            tempbytes = new byte[device.CommonDMRBaseInfoLenTable[6]];// TXMSPEAKLEVEL
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)6))
            {
                info.Remove((byte)6);
            }
            info.Add((byte)6, tempbytes);
            tempbytes = new byte[device.CommonDMRBaseInfoLenTable[7]];// RXBSPEAKLEVEL
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)7))
            {
                info.Remove((byte)7);
            }
            info.Add((byte)7, tempbytes);
            tempbytes = new byte[device.CommonDMRBaseInfoLenTable[8]];// RXMSPEAKLEVEL
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)8))
            {
                info.Remove((byte)8);
            }
            info.Add((byte)8, tempbytes);
            tempbytes = new byte[device.CommonDMRBaseInfoLenTable[9]];// MSREJECTDELAYTIME
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)9))
            {
                info.Remove((byte)9);
            }
            info.Add((byte)9, tempbytes);
            tempbytes = new byte[device.CommonDMRBaseInfoLenTable[10]];// REPEATQUITDELAYTIME
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)10))
            {
                info.Remove((byte)10);
            }
            info.Add((byte)10, tempbytes);
            tempbytes = new byte[device.CommonDMRBaseInfoLenTable[11]];// REPEATQUITREFUSE
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)11))
            {
                info.Remove((byte)11);
            }
            info.Add((byte)11, tempbytes);
        }
        /// <summary>
        /// Writes keys 0 to 12 in numeric order from `device.CommonDFRBaseInfoLenTable`. The values
        /// match the DMR method except in three places: key 3 sets only byte 0, key 11 is 2 instead
        /// of 0, and key 12 is 0 instead of 2.
        /// </summary>
        private void CommonDFRBaseInfo_InitSet(Dictionary<byte, byte[]> info)
        {
            byte[] tempbytes;
            // Same layout as the DMR entry: three zero bytes, then 1 in the fourth. Table entry 0
            // must be at least 4 long.
            tempbytes = new byte[device.CommonDFRBaseInfoLenTable[0]];// BSIIDSET
            tempbytes[0] = 0x00;
            tempbytes[1] = 0x00;
            tempbytes[2] = 0x00;
            tempbytes[3] = 0x01;
            if (info.ContainsKey((byte)0))
            {
                info.Remove((byte)0);
            }
            info.Add((byte)0, tempbytes);
            tempbytes = new byte[device.CommonDFRBaseInfoLenTable[1]];// MSIIDSET
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)1))
            {
                info.Remove((byte)1);
            }
            info.Add((byte)1, tempbytes);
            tempbytes = new byte[device.CommonDFRBaseInfoLenTable[2]];// CALLID
            tempbytes[0] = 0x04;
            if (info.ContainsKey((byte)2))
            {
                info.Remove((byte)2);
            }
            info.Add((byte)2, tempbytes);
            // Only byte 0 is written here, while the DMR method also writes byte 1. Table entry 3
            // therefore needs just one byte.
            tempbytes = new byte[device.CommonDFRBaseInfoLenTable[3]];// DMRCOLORCODE
            tempbytes[0] = 0x01;
            if (info.ContainsKey((byte)3))
            {
                info.Remove((byte)3);
            }
            info.Add((byte)3, tempbytes);
            tempbytes = new byte[device.CommonDFRBaseInfoLenTable[4]];// POWERLEVEL
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)4))
            {
                info.Remove((byte)4);
            }
            info.Add((byte)4, tempbytes);
            tempbytes = new byte[device.CommonDFRBaseInfoLenTable[5]];// TXBSPEAKLEVEL
            tempbytes[0] = 0x01;
            if (info.ContainsKey((byte)5))
            {
                info.Remove((byte)5);
            }
            info.Add((byte)5, tempbytes);
            tempbytes = new byte[device.CommonDFRBaseInfoLenTable[6]];// TXMSPEAKLEVEL
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)6))
            {
                info.Remove((byte)6);
            }
            info.Add((byte)6, tempbytes);
            tempbytes = new byte[device.CommonDFRBaseInfoLenTable[7]];// RXBSPEAKLEVEL
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)7))
            {
                info.Remove((byte)7);
            }
            info.Add((byte)7, tempbytes);
            tempbytes = new byte[device.CommonDFRBaseInfoLenTable[8]];// RXMSPEAKLEVEL
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)8))
            {
                info.Remove((byte)8);
            }
            info.Add((byte)8, tempbytes);
            tempbytes = new byte[device.CommonDFRBaseInfoLenTable[9]];// MSREJECTDELAYTIME
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)9))
            {
                info.Remove((byte)9);
            }
            info.Add((byte)9, tempbytes);
            tempbytes = new byte[device.CommonDFRBaseInfoLenTable[10]];// REPEATQUITDELAYTIME
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)10))
            {
                info.Remove((byte)10);
            }
            info.Add((byte)10, tempbytes);
            // Key 11 gets 2 here, while the DMR method writes 0 to its key 11.
            tempbytes = new byte[device.CommonDFRBaseInfoLenTable[11]];// BACKCHANNELDELAY
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)11))
            {
                info.Remove((byte)11);
            }
            info.Add((byte)11, tempbytes);
            // Key 12 is written last and gets 0, where the DMR method writes 2.
            tempbytes = new byte[device.CommonDFRBaseInfoLenTable[12]];// TXRXENABLE
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)12))
            {
                info.Remove((byte)12);
            }
            info.Add((byte)12, tempbytes);
        }
        /// <summary>
        /// Writes keys 0 to 9 from `device.CommonDPMRBaseInfoLenTable`, so the table needs at least
        /// 10 entries. All values are constants.
        /// </summary>
        private void CommonDPMRBaseInfo_InitSet(Dictionary<byte, byte[]> info)
        {

            byte[] tempbytes;
            // The fourth byte is 0x10 here, while the DMR and DFR sets put 1 there. The first
            // three bytes are zero in all three.
            tempbytes = new byte[device.CommonDPMRBaseInfoLenTable[0]];// BSIIDSET
            tempbytes[0] = 0x00;
            tempbytes[1] = 0x00;
            tempbytes[2] = 0x00;
            tempbytes[3] = 0x10;
            if (info.ContainsKey((byte)0))
            {
                info.Remove((byte)0);
            }
            info.Add((byte)0, tempbytes);
            tempbytes = new byte[device.CommonDPMRBaseInfoLenTable[1]];// MSIIDSET
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)1))
            {
                info.Remove((byte)1);
            }
            info.Add((byte)1, tempbytes);
            tempbytes = new byte[device.CommonDPMRBaseInfoLenTable[2]];// CALLID
            // Byte 0 is 3 here, while the DMR and DFR methods use 4 for key 2.
            tempbytes[0] = 0x03;
            if (info.ContainsKey((byte)2))
            {
                info.Remove((byte)2);
            }
            info.Add((byte)2, tempbytes);
            tempbytes = new byte[device.CommonDPMRBaseInfoLenTable[3]];// DMRCOLORCODE
            tempbytes[0] = 0x01;
            if (info.ContainsKey((byte)3))
            {
                info.Remove((byte)3);
            }
            info.Add((byte)3, tempbytes);
            tempbytes = new byte[device.CommonDPMRBaseInfoLenTable[4]];// POWERLEVEL
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)4))
            {
                info.Remove((byte)4);
            }
            info.Add((byte)4, tempbytes);
            tempbytes = new byte[device.CommonDPMRBaseInfoLenTable[5]];// TXBSPEAKLEVEL
            tempbytes[0] = 0x01;
            if (info.ContainsKey((byte)5))
            {
                info.Remove((byte)5);
            }
            info.Add((byte)5, tempbytes);
            tempbytes = new byte[device.CommonDPMRBaseInfoLenTable[6]];// TXMSPEAKLEVEL
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)6))
            {
                info.Remove((byte)6);
            }
            info.Add((byte)6, tempbytes);
            tempbytes = new byte[device.CommonDPMRBaseInfoLenTable[7]];// RXBSPEAKLEVEL
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)7))
            {
                info.Remove((byte)7);
            }
            info.Add((byte)7, tempbytes);
            // Key 8 gets 2 here, while the DMR and DFR sets write 0 to their key 8.
            tempbytes = new byte[device.CommonDPMRBaseInfoLenTable[8]];// RXMSPEAKLEVEL
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)8))
            {
                info.Remove((byte)8);
            }
            info.Add((byte)8, tempbytes);
            // Key 9 gets a single zero byte and is the last key of this set.
            tempbytes = new byte[device.CommonDPMRBaseInfoLenTable[9]];// SLOT
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)9))
            {
                info.Remove((byte)9);
            }
            info.Add((byte)9, tempbytes);
        }
        /// <summary>
        /// Writes keys 0 to 9 from `device.CommonNXDNBaseInfoLenTable`. Key numbers index this
        /// table, so the same key can hold a different field than in the DMR method. For example,
        /// key 3 here gets the single byte 2, while DMR key 3 gets two bytes.
        /// </summary>
        private void CommonNXDNBaseInfo_InitSet(Dictionary<byte, byte[]> info)
        {
            byte[] tempbytes;
            // Same four-byte layout as the DPMR set, with 0x10 in the last byte.
            tempbytes = new byte[device.CommonNXDNBaseInfoLenTable[0]];// BSIIDSET
            tempbytes[0] = 0x00;
            tempbytes[1] = 0x00;
            tempbytes[2] = 0x00;
            tempbytes[3] = 0x10;
            if (info.ContainsKey((byte)0))
            {
                info.Remove((byte)0);
            }
            info.Add((byte)0, tempbytes);
            tempbytes = new byte[device.CommonNXDNBaseInfoLenTable[1]];// MSIIDSET
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)1))
            {
                info.Remove((byte)1);
            }
            info.Add((byte)1, tempbytes);
            tempbytes = new byte[device.CommonNXDNBaseInfoLenTable[2]];// CALLID
            tempbytes[0] = 0x03;
            if (info.ContainsKey((byte)2))
            {
                info.Remove((byte)2);
            }
            info.Add((byte)2, tempbytes);
            tempbytes = new byte[device.CommonNXDNBaseInfoLenTable[3]];// POWERLEVEL
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)3))
            {
                info.Remove((byte)3);
            }
            info.Add((byte)3, tempbytes);
            // Keys 4, 5 and 6 all get 2 in byte 0, and key 7 gets 0.
            tempbytes = new byte[device.CommonNXDNBaseInfoLenTable[4]];// TXBSPEAKLEVEL
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)4))
            {
                info.Remove((byte)4);
            }
            info.Add((byte)4, tempbytes);
            tempbytes = new byte[device.CommonNXDNBaseInfoLenTable[5]];// TXMSPEAKLEVEL
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)5))
            {
                info.Remove((byte)5);
            }
            info.Add((byte)5, tempbytes);
            tempbytes = new byte[device.CommonNXDNBaseInfoLenTable[6]];// RXBSPEAKLEVEL
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)6))
            {
                info.Remove((byte)6);
            }
            info.Add((byte)6, tempbytes);
            tempbytes = new byte[device.CommonNXDNBaseInfoLenTable[7]];// RXMSPEAKLEVEL
            tempbytes[0] = 0x00;
            if (info.ContainsKey((byte)7))
            {
                info.Remove((byte)7);
            }
            info.Add((byte)7, tempbytes);
            // Keys 8 and 9 both get 2. Key 9 is the last key of this set.
            tempbytes = new byte[device.CommonNXDNBaseInfoLenTable[8]];// MSREJECTDELAYTIME
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)8))
            {
                info.Remove((byte)8);
            }
            info.Add((byte)8, tempbytes);
            tempbytes = new byte[device.CommonNXDNBaseInfoLenTable[9]];// REPEATQUITDELAYTIME
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)9))
            {
                info.Remove((byte)9);
            }
            info.Add((byte)9, tempbytes);
        }
        /// <summary>
        /// Writes keys 0 to 12 from `device.DebugDMRInfoLenTable`. Unlike the common sets, several
        /// entries have two or more bytes written, which sets minimum table lengths: 4 for key 0, 2
        /// for keys 1 to 4, and 8 for key 11.
        /// </summary>
        private void DebugDMRBaseInfo_InitSet(Dictionary<byte, byte[]> info)
        {
            byte[] tempbytes;
            tempbytes = new byte[device.DebugDMRInfoLenTable[0]];// BSID
            tempbytes[0] = 0x10;
            tempbytes[1] = 0x00;
            tempbytes[2] = 0x04;
            tempbytes[3] = 0x00;
            if (info.ContainsKey((byte)0))
            {
                info.Remove((byte)0);
            }
            info.Add((byte)0, tempbytes);
            // Keys 1 to 4 each write two bytes. Key 2 is all zero, while keys 1, 3 and 4 have 0x08
            // in byte 0 and 0 in byte 1.
            tempbytes = new byte[device.DebugDMRInfoLenTable[1]];// BSPTTIDBYTE
            tempbytes[0] = 0x08;
            tempbytes[1] = 0x00;
            if (info.ContainsKey((byte)1))
            {
                info.Remove((byte)1);
            }
            info.Add((byte)1, tempbytes);
            tempbytes = new byte[device.DebugDMRInfoLenTable[2]];// BSPTTIDBIT
            tempbytes[0] = 0x00;
            tempbytes[1] = 0x00;
            if (info.ContainsKey((byte)2))
            {
                info.Remove((byte)2);
            }
            info.Add((byte)2, tempbytes);
            tempbytes = new byte[device.DebugDMRInfoLenTable[3]];// BSPRIVTIDBYTE
            tempbytes[0] = 0x08;
            tempbytes[1] = 0x00;
            if (info.ContainsKey((byte)3))
            {
                info.Remove((byte)3);
            }
            info.Add((byte)3, tempbytes);
            tempbytes = new byte[device.DebugDMRInfoLenTable[4]];// BSPRIVTIDBIT
            tempbytes[0] = 0x08;
            tempbytes[1] = 0x00;
            if (info.ContainsKey((byte)4))
            {
                info.Remove((byte)4);
            }
            info.Add((byte)4, tempbytes);
            // Keys 5 to 10 write only byte 0: 0x08 for keys 5 and 6, and 0x10 for keys 7 to 10.
            tempbytes = new byte[device.DebugDMRInfoLenTable[5]];// MSID
            tempbytes[0] = 0x08;
            if (info.ContainsKey((byte)5))
            {
                info.Remove((byte)5);
            }
            info.Add((byte)5, tempbytes);
            tempbytes = new byte[device.DebugDMRInfoLenTable[6]];//  MSPTTIDBYTE 
            tempbytes[0] = 0x08;
            if (info.ContainsKey((byte)6))
            {
                info.Remove((byte)6);
            }
            info.Add((byte)6, tempbytes);
            tempbytes = new byte[device.DebugDMRInfoLenTable[7]];//  MSPTTIDBIT 
            tempbytes[0] = 0x10;
            if (info.ContainsKey((byte)7))
            {
                info.Remove((byte)7);
            }
            info.Add((byte)7, tempbytes);
            tempbytes = new byte[device.DebugDMRInfoLenTable[8]];// MSPRIVTIDBYTE 
            tempbytes[0] = 0x10;
            if (info.ContainsKey((byte)8))
            {
                info.Remove((byte)8);
            }
            info.Add((byte)8, tempbytes);
            tempbytes = new byte[device.DebugDMRInfoLenTable[9]];// MSPRIVTIDBIT 
            tempbytes[0] = 0x10;
            if (info.ContainsKey((byte)9))
            {
                info.Remove((byte)9);
            }
            info.Add((byte)9, tempbytes);
            tempbytes = new byte[device.DebugDMRInfoLenTable[10]];//  KEY_CRYPTVALUE 
            tempbytes[0] = 0x10;
            if (info.ContainsKey((byte)10))
            {
                info.Remove((byte)10);
            }
            info.Add((byte)10, tempbytes);
            // Eight bytes are written, and only the third and fourth are nonzero. Table entry 11
            // must be at least 8 long, or the writes at indexes 4 to 7 throw
            // IndexOutOfRangeException.
            tempbytes = new byte[device.DebugDMRInfoLenTable[11]];// KEY_CRYPTINFO 
            tempbytes[0] = 0x00;
            tempbytes[1] = 0x00;
            tempbytes[2] = 0x02;
            tempbytes[3] = 0xD0;
            tempbytes[4] = 0x00;
            tempbytes[5] = 0x00;
            tempbytes[6] = 0x00;
            tempbytes[7] = 0x00;
            if (info.ContainsKey((byte)11))
            {
                info.Remove((byte)11);
            }
            info.Add((byte)11, tempbytes);
            // Key 12 gets 2 in byte 0 and is the last entry this method writes.
            tempbytes = new byte[device.DebugDMRInfoLenTable[12]];// DEVICEFRAMESEND
            tempbytes[0] = 0x02;
            if (info.ContainsKey((byte)12))
            {
                info.Remove((byte)12);
            }
            info.Add((byte)12, tempbytes);
        }
    }
}
