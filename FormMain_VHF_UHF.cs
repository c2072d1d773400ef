/*
 * Fills in default parameter sets for a new digital channel, for the VFO zone, and for the VFO A
 * and VFO B channels. Each set is a Dictionary<byte, byte[]> that maps a field key to a raw byte
 * array. Names go into fixed-size buffers whose sizes come from the device's length tables, and
 * receive and transmit frequencies are copied from the device defaults as four big-endian bytes.
 * Before any of these methods run, res, device, Vocselvalue and the combo boxes must be ready, and
 * each VFO list must already have a dictionary at index 0. Every key is removed before it is
 * added, so calling a method again resets the set instead of throwing.
 */
namespace ZALRIVIA.EvriRix
{
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO.Ports;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;

    public partial class FormMain : Form
    {
        /// <summary>
        /// Resets one digital channel dictionary to defaults. type chooses the name prefix, which
        /// combo boxes get reset, and how keys 3 and 4 are filled. info_index is appended to the
        /// name, and info is changed in place.
        /// </summary>
        private void Digchinfo_InitSet(Dictionary<byte, byte[]> info, byte type, int info_index)
        {
            // Types other than 0, 1, 4 and 5 leave this empty, so the channel name is just the
            // index digits.
            string strA = "";
            if (type == 0)
            {
                // Concatenating a null from GetString with the index string gives just the digits,
                // so a missing resource does not throw here.
                strA = this.res.GetString("CHTYPE_STR[0]");
            }
            else if (type == 1)
            {
                strA = this.res.GetString("CHTYPE_STR[1]");
                // Type 1 also resets the DMR encryption key box to its first entry.
                this.comboBox_DMR_encryption_key.SelectedIndex = 0;
            }
            else if (type == 4)
            {
                strA = this.res.GetString("CHTYPE_STR[4]");
            }
            else if (type == 5)
            {
                // Type 5 resets the NXDN encryption key box in the same way.
                this.comboBox_NXDN_encryption_key.SelectedIndex = 0;
                strA = this.res.GetString("CHTYPE_STR[5]");
            }
            // The name buffer is split into two halves. The first half starts at byte 0 and holds
            // the plain name. The second half starts at num / 2 and holds the converted name.
            int num = this.device.DigChParaLenTable[0];
            // For example, a prefix P with info_index 3 gives the name P3.
            strA = strA + info_index.ToString();
            // Encoding.Unicode is UTF-16, so each character of the name takes two bytes here.
            byte[] bytes = Encoding.Unicode.GetBytes(strA);
            byte[] buffer2 = Encoding.Unicode.GetBytes(getConvertString(strA));
            byte[] value = new byte[num];
            // The first byte holds the name's byte count as a length prefix. For "VFO A" that is 5
            // characters × 2 = 10, followed by the 10 bytes at offsets 1 to 10. A count over 255
            // is truncated by the byte cast.
            value[0] = (byte) bytes.Length;
            // The plain name must fit in num / 2 − 1 bytes. A longer name runs into the second
            // half, and one longer than num − 1 bytes throws IndexOutOfRangeException.
            for (int i = 0; i < bytes.Length; i++)
            {
                value[i + 1] = bytes[i];
            }
            // The second half uses the same layout. Its length byte is at num / 2 and its data
            // starts at num / 2 + 1, so for num = 64 the converted name's length is at 32 and its
            // bytes start at 33.
            value[num / 2] = (byte) buffer2.Length;
            for (int j = 0; j < buffer2.Length; j++)
            {
                value[(j + (num / 2)) + 1] = buffer2[j];
            }
            // Dictionary.Add throws ArgumentException on a key that already exists. Removing the
            // key first turns each step into an overwrite, so this reset can run on a dictionary
            // that was filled before.
            if (info.ContainsKey(0))
            {
                info.Remove(0);
            }
            info.Add(0, value);
            // Key 1 holds the vocoder byte found through the default index into Vocselvalue.
            byte[] buffer4 = new byte[] { this.Vocselvalue[this.vocoder_default_index] };
            if (info.ContainsKey(1))
            {
                info.Remove(1);
            }
            info.Add(1, buffer4);
            // The DPMR box is set from the stored byte value, while the NXDN box on the next line
            // is set from vocoder_default_index itself. Each value must be a valid item index for
            // its box, or the setter throws.
            this.comboBox_DPMR_VOCSEL.SelectedIndex = buffer4[0];
            this.comboBox_NXDN_VOCSEL.SelectedIndex = this.vocoder_default_index;
            // Key 2 is four zero bytes.
            byte[] buffer5 = new byte[4];
            if (info.ContainsKey(2))
            {
                info.Remove(2);
            }
            info.Add(2, buffer5);
            byte[] buffer6 = new byte[4];
            // For type 0, keys 3 and 4 take the first three bytes of row 0 of dpmr_cc_table, with
            // the fourth byte zero.
            if (type == 0)
            {
                buffer6[3] = 0;
                buffer6[0] = this.dpmr_cc_table[0, 0];
                buffer6[1] = this.dpmr_cc_table[0, 1];
                buffer6[2] = this.dpmr_cc_table[0, 2];
            }
            else
            {
                // For every other type, keys 3 and 4 become 1, 0, 0, 0.
                buffer6[0] = 1;
            }
            if (info.ContainsKey(3))
            {
                info.Remove(3);
            }
            info.Add(3, buffer6);
            // Key 4 follows the same rule as key 3, so the two entries hold equal contents in
            // separate arrays.
            byte[] buffer7 = new byte[4];
            if (type == 0)
            {
                buffer7[3] = 0;
                buffer7[0] = this.dpmr_cc_table[0, 0];
                buffer7[1] = this.dpmr_cc_table[0, 1];
                buffer7[2] = this.dpmr_cc_table[0, 2];
            }
            else
            {
                buffer7[0] = 1;
            }
            if (info.ContainsKey(4))
            {
                info.Remove(4);
            }
            info.Add(4, buffer7);
            byte[] buffer8 = new byte[4];
            // The default receive frequency is stored as four bytes, most significant first. For
            // example, 0x1A2B3C4D is stored as 1A, 2B, 3C, 4D.
            uint freq_rx_rest = this.device.freq_rx_rest;
            // The long literals promote the uint to long before masking and shifting. The byte
            // cast then keeps the isolated eight bits.
            buffer8[0] = (byte) ((freq_rx_rest & 0xff000000L) >> 0x18);
            buffer8[1] = (byte) ((freq_rx_rest & 0xff0000L) >> 0x10);
            buffer8[2] = (byte) ((freq_rx_rest & 0xff00L) >> 8);
            buffer8[3] = (byte) (freq_rx_rest & 0xffL);
            if (info.ContainsKey(5))
            {
                info.Remove(5);
            }
            info.Add(5, buffer8);
            byte[] buffer9 = new byte[4];
            // Key 6 holds the default transmit frequency in the same big-endian layout as key 5.
            uint freq_tx_rest = this.device.freq_tx_rest;
            buffer9[0] = (byte) ((freq_tx_rest & 0xff000000L) >> 0x18);
            buffer9[1] = (byte) ((freq_tx_rest & 0xff0000L) >> 0x10);
            buffer9[2] = (byte) ((freq_tx_rest & 0xff00L) >> 8);
            buffer9[3] = (byte) (freq_tx_rest & 0xffL);
            if (info.ContainsKey(6))
            {
                info.Remove(6);
            }
            info.Add(6, buffer9);
            // Keys 7, 8 and 9 each get a single zero byte.
            byte[] buffer10 = new byte[1];
            if (info.ContainsKey(7))
            {
                info.Remove(7);
            }
            info.Add(7, buffer10);
            byte[] buffer11 = new byte[1];
            if (info.ContainsKey(8))
            {
                info.Remove(8);
            }
            info.Add(8, buffer11);
            byte[] buffer12 = new byte[1];
            if (info.ContainsKey(9))
            {
                info.Remove(9);
            }
            info.Add(9, buffer12);
            byte[] buffer13 = new byte[] { 0 };
            // The console line is written only when key 10 already exists and type is 5. It prints
            // the new value, which is 0.
            if (info.ContainsKey(10))
            {
                if (type == 5)
                {
                    Console.WriteLine("NXDN发送功率{0}", buffer13[0]);
                }
                info.Remove(10);
            }
            info.Add(10, buffer13);
            // Key 11 gets the single byte 2.
            byte[] buffer14 = new byte[] { 2 };
            if (info.ContainsKey(11))
            {
                info.Remove(11);
            }
            info.Add(11, buffer14);
            // Key 12 gets a single zero byte.
            byte[] buffer15 = new byte[1];
            buffer14[0] = 0;
            if (info.ContainsKey(12))
            {
                info.Remove(12);
            }
            info.Add(12, buffer15);
            // Key 13 is the three-byte default 1, 0, 1.
            byte[] buffer16 = new byte[] { 1, 0, 1 };
            if (info.ContainsKey(13))
            {
                info.Remove(13);
            }
            info.Add(13, buffer16);
            // Keys 14 and 15 each get a single zero byte.
            byte[] buffer17 = new byte[1];
            if (info.ContainsKey(14))
            {
                info.Remove(14);
            }
            info.Add(14, buffer17);
            byte[] buffer18 = new byte[1];
            if (info.ContainsKey(15))
            {
                info.Remove(15);
            }
            info.Add(15, buffer18);
        }

        /// <summary>
        /// Resets the VFO zone dictionary passed in. It writes a fixed name, a one-byte default at
        /// key 1 and a preset block at key 2.
        /// </summary>
        private void VFOZONEinfo_InitSet(Dictionary<byte, byte[]> info)
        {
            // The zone name is a fixed literal. Unlike the channel names, only the plain UTF-16
            // form is written here, with no converted second half.
            string s = "VFO区域";
            byte[] bytes = Encoding.Unicode.GetBytes(s);
            // The buffer size comes from CommonZoneLenTable[0]. It must be at least the name's
            // byte count plus one, or the copy loop throws.
            byte[] value = new byte[this.device.CommonZoneLenTable[0]];
            value[0] = (byte) bytes.Length;
            for (int i = 0; i < bytes.Length; i++)
            {
                value[i + 1] = bytes[i];
            }
            if (info.ContainsKey(0))
            {
                info.Remove(0);
            }
            info.Add(0, value);
            // Key 1 gets the single byte 2.
            byte[] buffer2 = new byte[] { 2 };
            if (info.ContainsKey(1))
            {
                info.Remove(1);
            }
            info.Add(1, buffer2);
            // Key 2 is sized by CommonZoneLenTable[2]. The first six bytes are set to 1, 0, 0, 1,
            // 0, 0 and any remaining bytes stay zero. A table entry below 6 throws
            // IndexOutOfRangeException.
            byte[] buffer3 = new byte[this.device.CommonZoneLenTable[2]];
            buffer3[0] = 1;
            buffer3[1] = 0;
            buffer3[2] = 0;
            buffer3[3] = 1;
            buffer3[4] = 0;
            buffer3[5] = 0;
            if (info.ContainsKey(2))
            {
                info.Remove(2);
            }
            info.Add(2, buffer3);
        }

        /// <summary>
        /// Resets the three parameter dictionaries for VFO A, each at index 0 of its list. It fills
        /// the digital set, then the analog set, then the misc set, and syncs the VFO A vocoder box
        /// along the way.
        /// </summary>
        private void VFOAchinfo_InitSet()
        {
            // The digital set uses the same key layout as Digchinfo_InitSet with a type other than
            // 0. The name is fixed, and no encryption boxes are touched.
            int num = this.device.DigChParaLenTable[0];
            string str = "";
            str = "VFO A";
            byte[] bytes = Encoding.Unicode.GetBytes(str);
            byte[] buffer2 = Encoding.Unicode.GetBytes(getConvertString(str));
            byte[] value = new byte[num];
            value[0] = (byte) bytes.Length;
            for (int i = 0; i < bytes.Length; i++)
            {
                value[i + 1] = bytes[i];
            }
            value[num / 2] = (byte) buffer2.Length;
            for (int j = 0; j < buffer2.Length; j++)
            {
                value[(j + (num / 2)) + 1] = buffer2[j];
            }
            if (this.RadioVFOADIGChInfoList[0].ContainsKey(0))
            {
                this.RadioVFOADIGChInfoList[0].Remove(0);
            }
            this.RadioVFOADIGChInfoList[0].Add(0, value);
            // Key 1 takes the default vocoder byte, and the VFO A vocoder box is then set to that
            // byte value.
            byte[] buffer4 = new byte[] { this.Vocselvalue[this.vocoder_default_index] };
            if (this.RadioVFOADIGChInfoList[0].ContainsKey(1))
            {
                this.RadioVFOADIGChInfoList[0].Remove(1);
            }
            this.RadioVFOADIGChInfoList[0].Add(1, buffer4);
            this.comboBox_VFOA_VOCSEL.SelectedIndex = buffer4[0];
            byte[] buffer5 = new byte[4];
            if (this.RadioVFOADIGChInfoList[0].ContainsKey(2))
            {
                this.RadioVFOADIGChInfoList[0].Remove(2);
            }
            this.RadioVFOADIGChInfoList[0].Add(2, buffer5);
            // Keys 3 and 4 are both 1, 0, 0, 0, the same as the non-DPMR branch of
            // Digchinfo_InitSet.
            byte[] buffer6 = new byte[4];
            buffer6[0] = 1;
            if (this.RadioVFOADIGChInfoList[0].ContainsKey(3))
            {
                this.RadioVFOADIGChInfoList[0].Remove(3);
            }
            this.RadioVFOADIGChInfoList[0].Add(3, buffer6);
            byte[] buffer7 = new byte[4];
            buffer7[0] = 1;
            if (this.RadioVFOADIGChInfoList[0].ContainsKey(4))
            {
                this.RadioVFOADIGChInfoList[0].Remove(4);
            }
            this.RadioVFOADIGChInfoList[0].Add(4, buffer7);
            // Keys 5 and 6 get the device's default receive and transmit frequencies, most
            // significant byte first.
            byte[] buffer8 = new byte[4];
            uint freq_rx_rest = this.device.freq_rx_rest;
            buffer8[0] = (byte) ((freq_rx_rest & 0xff000000L) >> 0x18);
            buffer8[1] = (byte) ((freq_rx_rest & 0xff0000L) >> 0x10);
            buffer8[2] = (byte) ((freq_rx_rest & 0xff00L) >> 8);
            buffer8[3] = (byte) (freq_rx_rest & 0xffL);
            if (this.RadioVFOADIGChInfoList[0].ContainsKey(5))
            {
                this.RadioVFOADIGChInfoList[0].Remove(5);
            }
            this.RadioVFOADIGChInfoList[0].Add(5, buffer8);
            byte[] buffer9 = new byte[4];
            uint freq_tx_rest = this.device.freq_tx_rest;
            buffer9[0] = (byte) ((freq_tx_rest & 0xff000000L) >> 0x18);
            buffer9[1] = (byte) ((freq_tx_rest & 0xff0000L) >> 0x10);
            buffer9[2] = (byte) ((freq_tx_rest & 0xff00L) >> 8);
            buffer9[3] = (byte) (freq_tx_rest & 0xffL);
            if (this.RadioVFOADIGChInfoList[0].ContainsKey(6))
            {
                this.RadioVFOADIGChInfoList[0].Remove(6);
            }
            this.RadioVFOADIGChInfoList[0].Add(6, buffer9);
            // Keys 7, 8 and 9 each get a single zero byte.
            byte[] buffer10 = new byte[1];
            if (this.RadioVFOADIGChInfoList[0].ContainsKey(7))
            {
                this.RadioVFOADIGChInfoList[0].Remove(7);
            }
            this.RadioVFOADIGChInfoList[0].Add(7, buffer10);
            byte[] buffer11 = new byte[1];
            if (this.RadioVFOADIGChInfoList[0].ContainsKey(8))
            {
                this.RadioVFOADIGChInfoList[0].Remove(8);
            }
            this.RadioVFOADIGChInfoList[0].Add(8, buffer11);
            byte[] buffer12 = new byte[1];
            if (this.RadioVFOADIGChInfoList[0].ContainsKey(9))
            {
                this.RadioVFOADIGChInfoList[0].Remove(9);
            }
            this.RadioVFOADIGChInfoList[0].Add(9, buffer12);
            // The values for keys 10 to 15 follow Digchinfo_InitSet: 0 at key 10, 2 at key 11, a
            // zero byte at key 12, 1, 0, 1 at key 13, and zero bytes at keys 14 and 15.
            byte[] buffer13 = new byte[1];
            buffer13[0] = 0;
            if (this.RadioVFOADIGChInfoList[0].ContainsKey(10))
            {
                this.RadioVFOADIGChInfoList[0].Remove(10);
            }
            this.RadioVFOADIGChInfoList[0].Add(10, buffer13);
            byte[] buffer14 = new byte[1];
            buffer14[0] = 2;
            if (this.RadioVFOADIGChInfoList[0].ContainsKey(11))
            {
                this.RadioVFOADIGChInfoList[0].Remove(11);
            }
            this.RadioVFOADIGChInfoList[0].Add(11, buffer14);
            byte[] buffer15 = new byte[1];
            buffer14[0] = 0;
            if (this.RadioVFOADIGChInfoList[0].ContainsKey(12))
            {
                this.RadioVFOADIGChInfoList[0].Remove(12);
            }
            this.RadioVFOADIGChInfoList[0].Add(12, buffer15);
            byte[] buffer16 = new byte[] { 1, 0, 1 };
            if (this.RadioVFOADIGChInfoList[0].ContainsKey(13))
            {
                this.RadioVFOADIGChInfoList[0].Remove(13);
            }
            this.RadioVFOADIGChInfoList[0].Add(13, buffer16);
            byte[] buffer17 = new byte[1];
            if (this.RadioVFOADIGChInfoList[0].ContainsKey(14))
            {
                this.RadioVFOADIGChInfoList[0].Remove(14);
            }
            this.RadioVFOADIGChInfoList[0].Add(14, buffer17);
            byte[] buffer18 = new byte[1];
            if (this.RadioVFOADIGChInfoList[0].ContainsKey(15))
            {
                this.RadioVFOADIGChInfoList[0].Remove(15);
            }
            this.RadioVFOADIGChInfoList[0].Add(15, buffer18);
            // The analog set sizes its name buffer from AnalogChParaLenTable[0]. It uses the same
            // two-half layout, with the plain name at 0 and the converted name at num3 / 2.
            int num3 = this.device.AnalogChParaLenTable[0];
            string str2 = "";
            str2 = "VFO A";
            byte[] buffer19 = Encoding.Unicode.GetBytes(str2);
            byte[] buffer20 = Encoding.Unicode.GetBytes(getConvertString(str2));
            byte[] buffer21 = new byte[num3];
            buffer21[0] = (byte) buffer19.Length;
            for (int k = 0; k < buffer19.Length; k++)
            {
                buffer21[k + 1] = buffer19[k];
            }
            buffer21[num3 / 2] = (byte) buffer20.Length;
            for (int m = 0; m < buffer20.Length; m++)
            {
                buffer21[(m + (num3 / 2)) + 1] = buffer20[m];
            }
            if (this.RadioVFOAANAChInfoList[0].ContainsKey(0))
            {
                this.RadioVFOAANAChInfoList[0].Remove(0);
            }
            this.RadioVFOAANAChInfoList[0].Add(0, buffer21);
            // Analog key 1 is four zero bytes. The frequencies move to keys 2 and 3 in this set.
            byte[] buffer22 = new byte[4];
            if (this.RadioVFOAANAChInfoList[0].ContainsKey(1))
            {
                this.RadioVFOAANAChInfoList[0].Remove(1);
            }
            this.RadioVFOAANAChInfoList[0].Add(1, buffer22);
            // Analog keys 2 and 3 hold the receive and transmit defaults in big-endian order. The
            // variable num6 is reused for both.
            byte[] buffer23 = new byte[4];
            uint num6 = this.device.freq_rx_rest;
            buffer23[0] = (byte) ((num6 & 0xff000000L) >> 0x18);
            buffer23[1] = (byte) ((num6 & 0xff0000L) >> 0x10);
            buffer23[2] = (byte) ((num6 & 0xff00L) >> 8);
            buffer23[3] = (byte) (num6 & 0xffL);
            if (this.RadioVFOAANAChInfoList[0].ContainsKey(2))
            {
                this.RadioVFOAANAChInfoList[0].Remove(2);
            }
            this.RadioVFOAANAChInfoList[0].Add(2, buffer23);
            byte[] buffer24 = new byte[4];
            num6 = this.device.freq_tx_rest;
            buffer24[0] = (byte) ((num6 & 0xff000000L) >> 0x18);
            buffer24[1] = (byte) ((num6 & 0xff0000L) >> 0x10);
            buffer24[2] = (byte) ((num6 & 0xff00L) >> 8);
            buffer24[3] = (byte) (num6 & 0xffL);
            if (this.RadioVFOAANAChInfoList[0].ContainsKey(3))
            {
                this.RadioVFOAANAChInfoList[0].Remove(3);
            }
            this.RadioVFOAANAChInfoList[0].Add(3, buffer24);
            // Analog keys 4 and 5 are zero bytes, and key 6 gets 2.
            byte[] buffer25 = new byte[1];
            if (this.RadioVFOAANAChInfoList[0].ContainsKey(4))
            {
                this.RadioVFOAANAChInfoList[0].Remove(4);
            }
            this.RadioVFOAANAChInfoList[0].Add(4, buffer25);
            byte[] buffer26 = new byte[1];
            buffer26[0] = 0;
            if (this.RadioVFOAANAChInfoList[0].ContainsKey(5))
            {
                this.RadioVFOAANAChInfoList[0].Remove(5);
            }
            this.RadioVFOAANAChInfoList[0].Add(5, buffer26);
            byte[] buffer27 = new byte[1];
            buffer27[0] = 2;
            if (this.RadioVFOAANAChInfoList[0].ContainsKey(6))
            {
                this.RadioVFOAANAChInfoList[0].Remove(6);
            }
            this.RadioVFOAANAChInfoList[0].Add(6, buffer27);
            // Analog keys 7 and 8 are single zero bytes.
            byte[] buffer28 = new byte[1];
            buffer27[0] = 0;
            if (this.RadioVFOAANAChInfoList[0].ContainsKey(7))
            {
                this.RadioVFOAANAChInfoList[0].Remove(7);
            }
            this.RadioVFOAANAChInfoList[0].Add(7, buffer28);
            byte[] buffer29 = new byte[1];
            if (this.RadioVFOAANAChInfoList[0].ContainsKey(8))
            {
                this.RadioVFOAANAChInfoList[0].Remove(8);
            }
            this.RadioVFOAANAChInfoList[0].Add(8, buffer29);
            // Analog key 9 gets the single byte 3.
            byte[] buffer30 = new byte[] { 3 };
            if (this.RadioVFOAANAChInfoList[0].ContainsKey(9))
            {
                this.RadioVFOAANAChInfoList[0].Remove(9);
            }
            this.RadioVFOAANAChInfoList[0].Add(9, buffer30);
            // Analog keys 10 and 11 are each eight zero bytes.
            byte[] buffer31 = new byte[8];
            if (this.RadioVFOAANAChInfoList[0].ContainsKey(10))
            {
                this.RadioVFOAANAChInfoList[0].Remove(10);
            }
            this.RadioVFOAANAChInfoList[0].Add(10, buffer31);
            byte[] buffer32 = new byte[8];
            if (this.RadioVFOAANAChInfoList[0].ContainsKey(11))
            {
                this.RadioVFOAANAChInfoList[0].Remove(11);
            }
            this.RadioVFOAANAChInfoList[0].Add(11, buffer32);
            // The misc set sizes its name buffer from MiscChParaLenTable[0] and uses the same
            // two-half name layout.
            int num8 = this.device.MiscChParaLenTable[0];
            string str3 = "";
            str3 = "VFO A";
            byte[] buffer33 = Encoding.Unicode.GetBytes(str3);
            byte[] buffer34 = Encoding.Unicode.GetBytes(getConvertString(str3));
            byte[] buffer35 = new byte[num8];
            buffer35[0] = (byte) buffer33.Length;
            for (int n = 0; n < buffer33.Length; n++)
            {
                buffer35[n + 1] = buffer33[n];
            }
            buffer35[num8 / 2] = (byte) buffer34.Length;
            for (int num10 = 0; num10 < buffer34.Length; num10++)
            {
                buffer35[(num10 + (num8 / 2)) + 1] = buffer34[num10];
            }
            if (this.RadioVFOAMICChInfoList[0].ContainsKey(0))
            {
                this.RadioVFOAMICChInfoList[0].Remove(0);
            }
            this.RadioVFOAMICChInfoList[0].Add(0, buffer35);
            byte[] buffer36 = new byte[] { 1 };
            // Misc key 1 depends on bit 1 (value 2) of programe_f1type: it is 1 when the bit is
            // clear and 0 when it is set. For example, programe_f1type 3 has the bit set and gives
            // 0, while 5 has it clear and gives 1.
            if ((this.programe_f1type & 2) == 0)
            {
                buffer36[0] = 1;
            }
            else if ((this.programe_f1type & 2) != 0)
            {
                buffer36[0] = 0;
            }
            if (this.RadioVFOAMICChInfoList[0].ContainsKey(1))
            {
                this.RadioVFOAMICChInfoList[0].Remove(1);
            }
            this.RadioVFOAMICChInfoList[0].Add(1, buffer36);
            // Misc key 2 holds the two bytes 1 and 0xFE.
            byte[] buffer37 = new byte[] { 1, 0xfe };
            if (this.RadioVFOAMICChInfoList[0].ContainsKey(2))
            {
                this.RadioVFOAMICChInfoList[0].Remove(2);
            }
            this.RadioVFOAMICChInfoList[0].Add(2, buffer37);
            // Misc key 3 is two zero bytes.
            byte[] buffer38 = new byte[2];
            if (this.RadioVFOAMICChInfoList[0].ContainsKey(3))
            {
                this.RadioVFOAMICChInfoList[0].Remove(3);
            }
            this.RadioVFOAMICChInfoList[0].Add(3, buffer38);
            // Misc key 4 gets the single byte 3.
            byte[] buffer39 = new byte[] { 3 };
            if (this.RadioVFOAMICChInfoList[0].ContainsKey(4))
            {
                this.RadioVFOAMICChInfoList[0].Remove(4);
            }
            this.RadioVFOAMICChInfoList[0].Add(4, buffer39);
            byte[] buffer40 = new byte[1];
            // ORing 1 into a new zero byte leaves key 5 at 1.
            buffer40[0] |= 1;
            if (this.RadioVFOAMICChInfoList[0].ContainsKey(5))
            {
                this.RadioVFOAMICChInfoList[0].Remove(5);
            }
            this.RadioVFOAMICChInfoList[0].Add(5, buffer40);
        }

        /// <summary>
        /// Resets the three parameter dictionaries for VFO B, each at index 0 of its list. The
        /// order and layout match VFOAchinfo_InitSet, and this method syncs the VFO B vocoder box.
        /// </summary>
        private void VFOBDigchinfo_InitSet()
        {
            int num = this.device.DigChParaLenTable[0];
            string str = "";
            str = "VFO B";
            byte[] bytes = Encoding.Unicode.GetBytes(str);
            byte[] buffer2 = Encoding.Unicode.GetBytes(getConvertString(str));
            byte[] value = new byte[num];
            value[0] = (byte) bytes.Length;
            for (int i = 0; i < bytes.Length; i++)
            {
                value[i + 1] = bytes[i];
            }
            value[num / 2] = (byte) buffer2.Length;
            for (int j = 0; j < buffer2.Length; j++)
            {
                value[(j + (num / 2)) + 1] = buffer2[j];
            }
            if (this.RadioVFOBDIGChInfoList[0].ContainsKey(0))
            {
                this.RadioVFOBDIGChInfoList[0].Remove(0);
            }
            this.RadioVFOBDIGChInfoList[0].Add(0, value);
            // The default vocoder byte is stored at key 1 and also used as the index for the VFO B
            // vocoder box.
            byte[] buffer4 = new byte[] { this.Vocselvalue[this.vocoder_default_index] };
            if (this.RadioVFOBDIGChInfoList[0].ContainsKey(1))
            {
                this.RadioVFOBDIGChInfoList[0].Remove(1);
            }
            this.RadioVFOBDIGChInfoList[0].Add(1, buffer4);
            this.comboBox_VFOB_VOCSEL.SelectedIndex = buffer4[0];
            byte[] buffer5 = new byte[4];
            if (this.RadioVFOBDIGChInfoList[0].ContainsKey(2))
            {
                this.RadioVFOBDIGChInfoList[0].Remove(2);
            }
            this.RadioVFOBDIGChInfoList[0].Add(2, buffer5);
            byte[] buffer6 = new byte[4];
            buffer6[0] = 1;
            if (this.RadioVFOBDIGChInfoList[0].ContainsKey(3))
            {
                this.RadioVFOBDIGChInfoList[0].Remove(3);
            }
            this.RadioVFOBDIGChInfoList[0].Add(3, buffer6);
            byte[] buffer7 = new byte[4];
            buffer7[0] = 1;
            if (this.RadioVFOBDIGChInfoList[0].ContainsKey(4))
            {
                this.RadioVFOBDIGChInfoList[0].Remove(4);
            }
            this.RadioVFOBDIGChInfoList[0].Add(4, buffer7);
            // Keys 5 and 6 hold the default receive and transmit frequencies, most significant
            // byte first.
            byte[] buffer8 = new byte[4];
            uint freq_rx_rest = this.device.freq_rx_rest;
            buffer8[0] = (byte) ((freq_rx_rest & 0xff000000L) >> 0x18);
            buffer8[1] = (byte) ((freq_rx_rest & 0xff0000L) >> 0x10);
            buffer8[2] = (byte) ((freq_rx_rest & 0xff00L) >> 8);
            buffer8[3] = (byte) (freq_rx_rest & 0xffL);
            if (this.RadioVFOBDIGChInfoList[0].ContainsKey(5))
            {
                this.RadioVFOBDIGChInfoList[0].Remove(5);
            }
            this.RadioVFOBDIGChInfoList[0].Add(5, buffer8);
            byte[] buffer9 = new byte[4];
            uint freq_tx_rest = this.device.freq_tx_rest;
            buffer9[0] = (byte) ((freq_tx_rest & 0xff000000L) >> 0x18);
            buffer9[1] = (byte) ((freq_tx_rest & 0xff0000L) >> 0x10);
            buffer9[2] = (byte) ((freq_tx_rest & 0xff00L) >> 8);
            buffer9[3] = (byte) (freq_tx_rest & 0xffL);
            if (this.RadioVFOBDIGChInfoList[0].ContainsKey(6))
            {
                this.RadioVFOBDIGChInfoList[0].Remove(6);
            }
            this.RadioVFOBDIGChInfoList[0].Add(6, buffer9);
            byte[] buffer10 = new byte[1];
            if (this.RadioVFOBDIGChInfoList[0].ContainsKey(7))
            {
                this.RadioVFOBDIGChInfoList[0].Remove(7);
            }
            this.RadioVFOBDIGChInfoList[0].Add(7, buffer10);
            byte[] buffer11 = new byte[1];
            if (this.RadioVFOBDIGChInfoList[0].ContainsKey(8))
            {
                this.RadioVFOBDIGChInfoList[0].Remove(8);
            }
            this.RadioVFOBDIGChInfoList[0].Add(8, buffer11);
            byte[] buffer12 = new byte[1];
            if (this.RadioVFOBDIGChInfoList[0].ContainsKey(9))
            {
                this.RadioVFOBDIGChInfoList[0].Remove(9);
            }
            this.RadioVFOBDIGChInfoList[0].Add(9, buffer12);
            // Keys 10 to 15 use the same defaults as the VFO A digital set.
            byte[] buffer13 = new byte[1];
            buffer13[0] = 0;
            if (this.RadioVFOBDIGChInfoList[0].ContainsKey(10))
            {
                this.RadioVFOBDIGChInfoList[0].Remove(10);
            }
            this.RadioVFOBDIGChInfoList[0].Add(10, buffer13);
            byte[] buffer14 = new byte[1];
            buffer14[0] = 2;
            if (this.RadioVFOBDIGChInfoList[0].ContainsKey(11))
            {
                this.RadioVFOBDIGChInfoList[0].Remove(11);
            }
            this.RadioVFOBDIGChInfoList[0].Add(11, buffer14);
            byte[] buffer15 = new byte[1];
            buffer14[0] = 0;
            if (this.RadioVFOBDIGChInfoList[0].ContainsKey(12))
            {
                this.RadioVFOBDIGChInfoList[0].Remove(12);
            }
            this.RadioVFOBDIGChInfoList[0].Add(12, buffer15);
            byte[] buffer16 = new byte[] { 1, 0, 1 };
            if (this.RadioVFOBDIGChInfoList[0].ContainsKey(13))
            {
                this.RadioVFOBDIGChInfoList[0].Remove(13);
            }
            this.RadioVFOBDIGChInfoList[0].Add(13, buffer16);
            byte[] buffer17 = new byte[1];
            if (this.RadioVFOBDIGChInfoList[0].ContainsKey(14))
            {
                this.RadioVFOBDIGChInfoList[0].Remove(14);
            }
            this.RadioVFOBDIGChInfoList[0].Add(14, buffer17);
            byte[] buffer18 = new byte[1];
            if (this.RadioVFOBDIGChInfoList[0].ContainsKey(15))
            {
                this.RadioVFOBDIGChInfoList[0].Remove(15);
            }
            this.RadioVFOBDIGChInfoList[0].Add(15, buffer18);
            // The analog set for VFO B uses the same keys and defaults as VFO A's, with its buffer
            // sized by AnalogChParaLenTable[0].
            int num3 = this.device.AnalogChParaLenTable[0];
            string str2 = "";
            str2 = "VFO B";
            byte[] buffer19 = Encoding.Unicode.GetBytes(str2);
            byte[] buffer20 = Encoding.Unicode.GetBytes(getConvertString(str2));
            byte[] buffer21 = new byte[num3];
            buffer21[0] = (byte) buffer19.Length;
            for (int k = 0; k < buffer19.Length; k++)
            {
                buffer21[k + 1] = buffer19[k];
            }
            buffer21[num3 / 2] = (byte) buffer20.Length;
            for (int m = 0; m < buffer20.Length; m++)
            {
                buffer21[(m + (num3 / 2)) + 1] = buffer20[m];
            }
            if (this.RadioVFOBANAChInfoList[0].ContainsKey(0))
            {
                this.RadioVFOBANAChInfoList[0].Remove(0);
            }
            this.RadioVFOBANAChInfoList[0].Add(0, buffer21);
            byte[] buffer22 = new byte[4];
            if (this.RadioVFOBANAChInfoList[0].ContainsKey(1))
            {
                this.RadioVFOBANAChInfoList[0].Remove(1);
            }
            this.RadioVFOBANAChInfoList[0].Add(1, buffer22);
            // Analog keys 2 and 3 hold the receive and transmit defaults in big-endian order.
            byte[] buffer23 = new byte[4];
            uint num6 = this.device.freq_rx_rest;
            buffer23[0] = (byte) ((num6 & 0xff000000L) >> 0x18);
            buffer23[1] = (byte) ((num6 & 0xff0000L) >> 0x10);
            buffer23[2] = (byte) ((num6 & 0xff00L) >> 8);
            buffer23[3] = (byte) (num6 & 0xffL);
            if (this.RadioVFOBANAChInfoList[0].ContainsKey(2))
            {
                this.RadioVFOBANAChInfoList[0].Remove(2);
            }
            this.RadioVFOBANAChInfoList[0].Add(2, buffer23);
            byte[] buffer24 = new byte[4];
            num6 = this.device.freq_tx_rest;
            buffer24[0] = (byte) ((num6 & 0xff000000L) >> 0x18);
            buffer24[1] = (byte) ((num6 & 0xff0000L) >> 0x10);
            buffer24[2] = (byte) ((num6 & 0xff00L) >> 8);
            buffer24[3] = (byte) (num6 & 0xffL);
            if (this.RadioVFOBANAChInfoList[0].ContainsKey(3))
            {
                this.RadioVFOBANAChInfoList[0].Remove(3);
            }
            this.RadioVFOBANAChInfoList[0].Add(3, buffer24);
            byte[] buffer25 = new byte[1];
            if (this.RadioVFOBANAChInfoList[0].ContainsKey(4))
            {
                this.RadioVFOBANAChInfoList[0].Remove(4);
            }
            this.RadioVFOBANAChInfoList[0].Add(4, buffer25);
            byte[] buffer26 = new byte[1];
            buffer26[0] = 0;
            if (this.RadioVFOBANAChInfoList[0].ContainsKey(5))
            {
                this.RadioVFOBANAChInfoList[0].Remove(5);
            }
            this.RadioVFOBANAChInfoList[0].Add(5, buffer26);
            byte[] buffer27 = new byte[1];
            buffer27[0] = 2;
            if (this.RadioVFOBANAChInfoList[0].ContainsKey(6))
            {
                this.RadioVFOBANAChInfoList[0].Remove(6);
            }
            this.RadioVFOBANAChInfoList[0].Add(6, buffer27);
            byte[] buffer28 = new byte[1];
            buffer27[0] = 0;
            if (this.RadioVFOBANAChInfoList[0].ContainsKey(7))
            {
                this.RadioVFOBANAChInfoList[0].Remove(7);
            }
            this.RadioVFOBANAChInfoList[0].Add(7, buffer28);
            byte[] buffer29 = new byte[1];
            if (this.RadioVFOBANAChInfoList[0].ContainsKey(8))
            {
                this.RadioVFOBANAChInfoList[0].Remove(8);
            }
            this.RadioVFOBANAChInfoList[0].Add(8, buffer29);
            // Analog key 9 gets 3, and keys 10 and 11 get eight zero bytes each.
            byte[] buffer30 = new byte[] { 3 };
            if (this.RadioVFOBANAChInfoList[0].ContainsKey(9))
            {
                this.RadioVFOBANAChInfoList[0].Remove(9);
            }
            this.RadioVFOBANAChInfoList[0].Add(9, buffer30);
            byte[] buffer31 = new byte[8];
            if (this.RadioVFOBANAChInfoList[0].ContainsKey(10))
            {
                this.RadioVFOBANAChInfoList[0].Remove(10);
            }
            this.RadioVFOBANAChInfoList[0].Add(10, buffer31);
            byte[] buffer32 = new byte[8];
            if (this.RadioVFOBANAChInfoList[0].ContainsKey(11))
            {
                this.RadioVFOBANAChInfoList[0].Remove(11);
            }
            this.RadioVFOBANAChInfoList[0].Add(11, buffer32);
            // The misc set for VFO B uses MiscChParaLenTable[0] for its name buffer.
            int num8 = this.device.MiscChParaLenTable[0];
            string str3 = "";
            str3 = "VFO B";
            byte[] buffer33 = Encoding.Unicode.GetBytes(str3);
            byte[] buffer34 = Encoding.Unicode.GetBytes(getConvertString(str3));
            byte[] buffer35 = new byte[num8];
            buffer35[0] = (byte) buffer33.Length;
            for (int n = 0; n < buffer33.Length; n++)
            {
                buffer35[n + 1] = buffer33[n];
            }
            buffer35[num8 / 2] = (byte) buffer34.Length;
            for (int num10 = 0; num10 < buffer34.Length; num10++)
            {
                buffer35[(num10 + (num8 / 2)) + 1] = buffer34[num10];
            }
            if (this.RadioVFOBMICChInfoList[0].ContainsKey(0))
            {
                this.RadioVFOBMICChInfoList[0].Remove(0);
            }
            this.RadioVFOBMICChInfoList[0].Add(0, buffer35);
            byte[] buffer36 = new byte[] { 1 };
            // As for VFO A, key 1 is 1 when bit 1 of programe_f1type is clear and 0 when it is
            // set.
            if ((this.programe_f1type & 2) == 0)
            {
                buffer36[0] = 1;
            }
            else if ((this.programe_f1type & 2) != 0)
            {
                buffer36[0] = 0;
            }
            if (this.RadioVFOBMICChInfoList[0].ContainsKey(1))
            {
                this.RadioVFOBMICChInfoList[0].Remove(1);
            }
            this.RadioVFOBMICChInfoList[0].Add(1, buffer36);
            // For VFO B, misc key 2 is two zero bytes, while VFO A stores 1 and 0xFE at the same
            // key.
            byte[] buffer37 = new byte[2];
            if (this.RadioVFOBMICChInfoList[0].ContainsKey(2))
            {
                this.RadioVFOBMICChInfoList[0].Remove(2);
            }
            this.RadioVFOBMICChInfoList[0].Add(2, buffer37);
            byte[] buffer38 = new byte[2];
            if (this.RadioVFOBMICChInfoList[0].ContainsKey(3))
            {
                this.RadioVFOBMICChInfoList[0].Remove(3);
            }
            this.RadioVFOBMICChInfoList[0].Add(3, buffer38);
            // Misc key 4 gets 3, and key 5 ends up as 1 after the OR into a zero byte.
            byte[] buffer39 = new byte[] { 3 };
            if (this.RadioVFOBMICChInfoList[0].ContainsKey(4))
            {
                this.RadioVFOBMICChInfoList[0].Remove(4);
            }
            this.RadioVFOBMICChInfoList[0].Add(4, buffer39);
            byte[] buffer40 = new byte[1];
            buffer40[0] |= 1;
            if (this.RadioVFOBMICChInfoList[0].ContainsKey(5))
            {
                this.RadioVFOBMICChInfoList[0].Remove(5);
            }
            this.RadioVFOBMICChInfoList[0].Add(5, buffer40);
        }
    }
}
