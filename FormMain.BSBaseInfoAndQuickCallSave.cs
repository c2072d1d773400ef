/*
 * Copies the values shown in the base-station and common base-info form controls into byte arrays,
 * keyed by parameter index, ready to be written out. CommonBSBaseinfo_ViewToSave fills a
 * caller-supplied dictionary field by field, and CommonBaseinfoQuicklyCall_ViewToSave rewrites
 * entry 30 of the CommonBaseInfo dictionary in place. GetQuicklyCall_modeindex and
 * GetQuicklyCall_modeindex_in translate quick-call mode codes between the form's list positions
 * and the stored values, based on the feature bits in programe_f1type. The two CombinKey helpers
 * pack one key-combination row of check boxes into a count-prefixed array. GetResStringIndex and
 * GetResIndexString map between list positions and localized strings kept under keys of the form
 * "name[i]".
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Management;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region 读写公共基本信息
        /// <summary>
        /// Builds every base-station entry from the current control values and puts it into info,
        /// replacing any entry already under the same key. Most array sizes come from
        /// device.CommonBSBaseInfoLenTable, indexed by the enum value. The subaudio entries always
        /// take 8 bytes, the squelch level 1 byte and the frequencies 4 bytes. The two ID entries
        /// take whatever length device.StrIDToBytes returns. Nothing is returned and no control is
        /// changed.
        /// </summary>
        private void CommonBSBaseinfo_ViewToSave(Dictionary<byte, byte[]> info)
        {
            // Text fields use a length-prefixed layout: byte 0 holds the character count and each
            // character follows as one byte. For example, "AB12" becomes 04 41 42 31 32, followed
            // by zero padding. The cast keeps only the low 8 bits of each UTF-16 character. A text
            // with more characters than the table length minus one writes past the array and
            // throws IndexOutOfRangeException.
            byte[] temp = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.RADIO_SN]];
            char[] charsx = textBox_baseinfo_sn.Text.ToCharArray();
            temp[0] = (byte)(charsx.Length);
            for (int i = 0; i < charsx.Length; i++) temp[i + 1] = (byte)charsx[i];

            // Removing before Add means the key always ends up holding the newly built array. Add
            // alone throws ArgumentException when the key is already there, which happens when the
            // same dictionary is filled a second time.
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.RADIO_SN)) info.Remove((byte)CommonBSBaseInfo_Enum.RADIO_SN);
            info.Add((byte)CommonBSBaseInfo_Enum.RADIO_SN, temp);

            byte[] temp1 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.MACH_NAME]];
            char[] chars1x = textBox_baseinfo_radioname.Text.ToCharArray();
            temp1[0] = (byte)(chars1x.Length);
            for (int i = 0; i < chars1x.Length; i++) temp1[i + 1] = (byte)chars1x[i];

            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.MACH_NAME)) info.Remove((byte)CommonBSBaseInfo_Enum.MACH_NAME);
            info.Add((byte)CommonBSBaseInfo_Enum.MACH_NAME, temp1);

            byte[] temp2 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.MACH_NUMBER]];
            char[] chars2x = textBox_baseinfo_radionum.Text.ToCharArray();
            temp2[0] = (byte)(chars2x.Length);
            for (int i = 0; i < chars2x.Length; i++) temp2[i + 1] = (byte)chars2x[i];

            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.MACH_NUMBER)) info.Remove((byte)CommonBSBaseInfo_Enum.MACH_NUMBER);
            info.Add((byte)CommonBSBaseInfo_Enum.MACH_NUMBER, temp2);

            byte[] temp3 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.MACH_TYPE]];
            // The machine type comes from bit 0x0100 of programe_f1type, not from a control, and
            // is stored as 1 or 0.
            if ((programe_f1type & 0x0100)>0)
            {
                temp3[0] = 1;
            }
            else
            {
                temp3[0] = 0;
            }

            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.MACH_TYPE)) info.Remove((byte)CommonBSBaseInfo_Enum.MACH_TYPE);
            info.Add((byte)CommonBSBaseInfo_Enum.MACH_TYPE, temp3);

            byte[] temp4 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.FREQ_AREA]];
            temp4[0] = 0;
            // The band text is matched exactly against the listed strings. No listed string
            // produces code 4. Any text that matches none of them keeps the default 0, which is
            // also the code for "400MHz - 470MHz".
            if (textBox_baseinfo_freqarear.Text == "400MHz - 470MHz")
            {
                temp4[0] = 0;
            }
            else if (textBox_baseinfo_freqarear.Text == "350MHz - 390MHz")
            {
                temp4[0] = 1;
            }
            else if (textBox_baseinfo_freqarear.Text == "400MHz - 440MHz")
            {
                temp4[0] = 2;
            }
            else if (textBox_baseinfo_freqarear.Text == "420MHz - 470MHz")
            {
                temp4[0] = 3;
            }
            else if (textBox_baseinfo_freqarear.Text == "2400MHz - 2478MHz")
            {
                temp4[0] = 5;
            }
            else if (textBox_baseinfo_freqarear.Text == "130MHz - 890MHz")
            {
                temp4[0] = 6;
            }

            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.FREQ_AREA)) info.Remove((byte)CommonBSBaseInfo_Enum.FREQ_AREA);
            info.Add((byte)CommonBSBaseInfo_Enum.FREQ_AREA, temp4);

            byte[] temp5 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.BASEBAND_VER]];
            char[] chars5x = textBox_baseinfo_bbver.Text.ToCharArray();
            temp5[0] = (byte)(chars5x.Length);
            for (int i = 0; i < chars5x.Length; i++) temp5[i + 1] = (byte)chars5x[i];

            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.BASEBAND_VER)) info.Remove((byte)CommonBSBaseInfo_Enum.BASEBAND_VER);
            info.Add((byte)CommonBSBaseInfo_Enum.BASEBAND_VER, temp5);

            byte[] temp6 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.HOST_VER]];
            char[] chars6x = textBox_baseinfo_mcuver.Text.ToCharArray();
            temp6[0] = (byte)(chars6x.Length);
            for (int i = 0; i < chars6x.Length; i++) temp6[i + 1] = (byte)chars6x[i];

            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.HOST_VER)) info.Remove((byte)CommonBSBaseInfo_Enum.HOST_VER);
            info.Add((byte)CommonBSBaseInfo_Enum.HOST_VER, temp6);

            byte[] temp7 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.BASE_OPTION]];
            temp7[0] = 0;
            // Only bit 0 of the option byte is used: it is set when the language list is at
            // position 1 and clear at any other position, including -1 when nothing is selected.
            temp7[0] |= (byte)(comboBox_bsbaseinfo_languge.SelectedIndex == 1 ? 1 : 0);

            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.BASE_OPTION)) info.Remove((byte)CommonBSBaseInfo_Enum.BASE_OPTION);
            info.Add((byte)CommonBSBaseInfo_Enum.BASE_OPTION, temp7);

            string strtemp = textBox_bsbaseinfo_radioalias.Text;
            // Encoding.Unicode writes UTF-16 little-endian, two bytes per character, so the prefix
            // counts bytes rather than characters. For example, "AB" gives prefix 4 followed by 41
            // 00 42 00. The byte cast of the length wraps once the encoded text passes 255 bytes.
            byte[] temp8 = Encoding.Unicode.GetBytes(strtemp);
            byte[] temp8_1 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.RADIO_ALIAS]];
            temp8_1[0] =(byte)(temp8.Length);
            for (int i = 0; i < temp8.Length; i++) temp8_1[i + 1] = temp8[i];

            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.RADIO_ALIAS)) info.Remove((byte)CommonBSBaseInfo_Enum.RADIO_ALIAS);
            info.Add((byte)CommonBSBaseInfo_Enum.RADIO_ALIAS, temp8_1);

            // The device ID bytes come straight from device.StrIDToBytes. The length table is not
            // consulted for this entry.
            byte[] temp9 = device.StrIDToBytes(textBox_bsbaseinfo_deviceid.Text,true);
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.DEVICE_ID)) info.Remove((byte)CommonBSBaseInfo_Enum.DEVICE_ID);
            info.Add((byte)CommonBSBaseInfo_Enum.DEVICE_ID, temp9);

            byte[] temp14 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.FUNCKEY1_INDEX]];
            // A list with nothing selected has SelectedIndex -1. The unchecked int-to-byte cast
            // turns that into 255, and the same holds for every SelectedIndex stored as a byte
            // below.
            temp14[0] = (byte)(comboBox_bsbaseinfo_key1.SelectedIndex);
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.FUNCKEY1_INDEX)) info.Remove((byte)CommonBSBaseInfo_Enum.FUNCKEY1_INDEX);
            info.Add((byte)CommonBSBaseInfo_Enum.FUNCKEY1_INDEX, temp14);

            byte[] temp15 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.FUNCKEY2_INDEX]];
            temp15[0] = (byte)(comboBox_bsbaseinfo_key2.SelectedIndex);
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.FUNCKEY2_INDEX)) info.Remove((byte)CommonBSBaseInfo_Enum.FUNCKEY2_INDEX);
            info.Add((byte)CommonBSBaseInfo_Enum.FUNCKEY2_INDEX, temp15);

            byte[] temp16 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.FUNCKEY3_INDEX]];
            temp16[0] = (byte)(comboBox_bsbaseinfo_key3.SelectedIndex);
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.FUNCKEY3_INDEX)) info.Remove((byte)CommonBSBaseInfo_Enum.FUNCKEY3_INDEX);
            info.Add((byte)CommonBSBaseInfo_Enum.FUNCKEY3_INDEX, temp16);

            byte[] temp17 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.FUNCKEY4_INDEX]];
            temp17[0] = (byte)(comboBox_bsbaseinfo_key4.SelectedIndex);
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.FUNCKEY4_INDEX)) info.Remove((byte)CommonBSBaseInfo_Enum.FUNCKEY4_INDEX);
            info.Add((byte)CommonBSBaseInfo_Enum.FUNCKEY4_INDEX, temp17);

            // Each LED check box owns one bit. For example, slot 1 TX and slot 2 RX checked gives
            // 0x01 | 0x08 = 0x09.
            byte[] temp18 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.LED_OPTION]];
            temp18[0] = 0;
            temp18[0] |= (byte)(checkBox_bsbaseinfo_slot1txled.Checked ? (0x01) : (0x00));
            temp18[0] |= (byte)(checkBox_bsbaseinfo_slot1rxled.Checked ? (0x02) : (0x00));
            temp18[0] |= (byte)(checkBox_bsbaseinfo_slot2txled.Checked ? (0x04) : (0x00));
            temp18[0] |= (byte)(checkBox_bsbaseinfo_slot2rxled.Checked ? (0x08) : (0x00));
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.LED_OPTION)) info.Remove((byte)CommonBSBaseInfo_Enum.LED_OPTION);
            info.Add((byte)CommonBSBaseInfo_Enum.LED_OPTION, temp18);

            byte[] temp19 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.PR_TIME]];
            // The decimal value of the numeric box loses its fraction when cast to byte. A value
            // outside 0–255 makes the decimal-to-byte conversion throw OverflowException. The same
            // applies to the hang time and the two CC values.
            temp19[0] = (byte)(numericUpDown_bsbaseinfo_prtime.Value);
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.PR_TIME)) info.Remove((byte)CommonBSBaseInfo_Enum.PR_TIME);
            info.Add((byte)CommonBSBaseInfo_Enum.PR_TIME, temp19);

            byte[] temp20 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.CALL_HANGTIME]];
            temp20[0] = (byte)numericUpDown_bsbaseinfo_hangtime.Value;
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.CALL_HANGTIME)) info.Remove((byte)CommonBSBaseInfo_Enum.CALL_HANGTIME);
            info.Add((byte)CommonBSBaseInfo_Enum.CALL_HANGTIME, temp20);

            byte[] temp21 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.RX_CC]];
            temp21[0] = (byte)numericUpDown_bsbaseinfo_rxcc.Value;
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.RX_CC)) info.Remove((byte)CommonBSBaseInfo_Enum.RX_CC);
            info.Add((byte)CommonBSBaseInfo_Enum.RX_CC, temp21);

            byte[] temp22 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.TX_CC]];
            temp22[0] = (byte)numericUpDown_bsbaseinfo_txcc.Value;
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.TX_CC)) info.Remove((byte)CommonBSBaseInfo_Enum.TX_CC);
            info.Add((byte)CommonBSBaseInfo_Enum.TX_CC, temp22);

            // Subaudio layout: byte 0 holds flags, byte 1 is 0xff when a tone is set, bytes 2–3
            // hold the tone value big-endian, and bytes 4–7 stay zero. List position 0 leaves
            // bytes 1–3 at zero and sets only the tail flag.
            byte[] temp23 = new byte[8];
            if (comboBox_bsbaseinfo_rxvoicetype.SelectedIndex == 0)
            {
                temp23[1] = 0;
            }
            else
            {
                // Flag 0x40 marks any tone. Positions above 1 add 0x80 and read the value as an
                // octal code from the text box, and position 3 also adds 0x20. Position 1 reads
                // the numeric tone instead.
                temp23[0] |= 0x40;
                if (comboBox_bsbaseinfo_rxvoicetype.SelectedIndex > 1)
                {
                    temp23[0] |= 0x80;
                    if (comboBox_bsbaseinfo_rxvoicetype.SelectedIndex == 3)
                    {
                        temp23[0] |= 0x20;
                    }
                    temp23[1] = 0xff;
                    // The text is parsed in base 8. For example, "023" gives 19, stored as 00 13,
                    // and "754" gives 492, stored as 01 EC. Text that is not valid octal makes
                    // Convert.ToInt32 throw FormatException, which leaves info partly filled.
                    int value = Convert.ToInt32(textBox_bsbaseinfo_rxdcs.Text, 8);
                    temp23[2] = (byte)((value & 0xff00) >> 8);
                    temp23[3] = (byte)((value & 0x00ff));
                }
                else
                {
                    temp23[1] = 0xff;
                    // The tone is stored in tenths as a 16-bit big-endian value. For example, 88.5
                    // becomes 885 = 0x0375, stored as 03 75. The cast to int drops anything past
                    // the first decimal place.
                    int value = (int)((double)numericUpDown_bsbaseinfo_rxctcss.Value * 10);
                    temp23[2] = (byte)((value & 0xff00) >> 8);
                    temp23[3] = (byte)((value & 0x00ff));
                }
            }
            // The tail setting is one list shared by RX and TX. It sets 0x02 at position 0 and
            // 0x04 otherwise, so exactly one of the two bits is always set, even when no tone is
            // chosen.
            if (comboBox__bsbaseinfo_tail.SelectedIndex == 0)
            {
                temp23[0] |= 0x02;
            }
            else
            {
                temp23[0] |= 0x04;
            }
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.RX_ASUBAUDIO)) info.Remove((byte)CommonBSBaseInfo_Enum.RX_ASUBAUDIO);
            info.Add((byte)CommonBSBaseInfo_Enum.RX_ASUBAUDIO, temp23);

            // The TX subaudio uses the same layout and flags as RX, read from the TX controls. The
            // tail bit comes from the same shared list as RX.
            byte[] temp24 = new byte[8];
            if (comboBox_bsbaseinfo_txvocietype.SelectedIndex == 0)
            {
                temp24[1] = 0;
            }
            else
            {
                temp24[0] |= 0x40;
                if (comboBox_bsbaseinfo_txvocietype.SelectedIndex > 1)
                {
                    temp24[0] |= 0x80;
                    if (comboBox_bsbaseinfo_txvocietype.SelectedIndex == 3)
                    {
                        temp24[0] |= 0x20;
                    }
                    temp24[1] = 0xff;
                    int value = Convert.ToInt32(textBox_bsbaseinfo_txdcs.Text, 8);
                    temp24[2] = (byte)((value & 0xff00) >> 8);
                    temp24[3] = (byte)((value & 0x00ff));
                }
                else
                {
                    temp24[1] = 0xff;
                    int value = (int)((double)numericUpDown_bsbaseinfo_txctcss.Value * 10);
                    temp24[2] = (byte)((value & 0xff00) >> 8);
                    temp24[3] = (byte)((value & 0x00ff));
                }
            }
            if (comboBox__bsbaseinfo_tail.SelectedIndex == 0)
            {
                temp24[0] |= 0x02;
            }
            else
            {
                temp24[0] |= 0x04;
            }
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.TX_ASUBAUDIO)) info.Remove((byte)CommonBSBaseInfo_Enum.TX_ASUBAUDIO);
            info.Add((byte)CommonBSBaseInfo_Enum.TX_ASUBAUDIO, temp24);

            // The squelch level is a fixed single byte rather than a size taken from the length
            // table.
            byte[] temp25 = new byte[1];
            temp25[0] = (byte)comboBox_bsbaseinfo_sqlevel.SelectedIndex;
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.SQLEVEL)) info.Remove((byte)CommonBSBaseInfo_Enum.SQLEVEL);
            info.Add((byte)CommonBSBaseInfo_Enum.SQLEVEL, temp25);

            byte[] temp26 = new byte[4];
            // The frequency in MHz is stored as an integer in Hz, big-endian, e.g. 409.75 MHz
            // gives 409750000 (0x186C4F70). It is unsigned, so the 2400 MHz band fits.
            uint value1 = (uint)(numericUpDown_bsbaseinfo_rxfreq.Value * 1000000);
            temp26[0] = (byte)((value1 & 0xff000000) >> 24);
            temp26[1] = (byte)((value1 & 0x00ff0000) >> 16);
            temp26[2] = (byte)((value1 & 0x0000ff00) >> 8);
            temp26[3] = (byte)((value1 & 0x000000ff));
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.RX_FREQ)) info.Remove((byte)CommonBSBaseInfo_Enum.RX_FREQ);
            info.Add((byte)CommonBSBaseInfo_Enum.RX_FREQ, temp26);

            byte[] temp27 = new byte[4];
            // The TX frequency uses the same Hz, big-endian packing as the RX frequency above.
            uint value2 = (uint)(numericUpDown_bsbaseinfo_txfreq.Value * 1000000);
            temp27[0] = (byte)((value2 & 0xff000000) >> 24);
            temp27[1] = (byte)((value2 & 0x00ff0000) >> 16);
            temp27[2] = (byte)((value2 & 0x0000ff00) >> 8);
            temp27[3] = (byte)((value2 & 0x000000ff));
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.TX_FREQ)) info.Remove((byte)CommonBSBaseInfo_Enum.TX_FREQ);
            info.Add((byte)CommonBSBaseInfo_Enum.TX_FREQ, temp27);

            // Call mode, channel band, call type and priority each store the raw list position in
            // byte 0. Any remaining bytes of the table-sized array stay zero.
            byte[] temp28 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.CALL_MODE]];
            temp28[0] = (byte)comboBox_bsbaseinfo_callmode.SelectedIndex;
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.CALL_MODE)) info.Remove((byte)CommonBSBaseInfo_Enum.CALL_MODE);
            info.Add((byte)CommonBSBaseInfo_Enum.CALL_MODE, temp28);


            byte[] temp29 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.CHANNEL_BAND]];
            temp29[0] = (byte)comboBox_bsbaseinfo_channelband.SelectedIndex;
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.CHANNEL_BAND)) info.Remove((byte)CommonBSBaseInfo_Enum.CHANNEL_BAND);
            info.Add((byte)CommonBSBaseInfo_Enum.CHANNEL_BAND, temp29);

            byte[] temp30 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.DIG_CALLTYPE]];
            temp30[0] = (byte)comboBox_bsbaseinfo_calltype.SelectedIndex;
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.DIG_CALLTYPE)) info.Remove((byte)CommonBSBaseInfo_Enum.DIG_CALLTYPE);
            info.Add((byte)CommonBSBaseInfo_Enum.DIG_CALLTYPE, temp30);


            // The digital call ID is converted the same way as the device ID: by
            // device.StrIDToBytes with true, with no length-table check.
            byte[] temp31 = device.StrIDToBytes(textBox_bsbaseinfo_callid.Text,true);
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.DIG_CALLID)) info.Remove((byte)CommonBSBaseInfo_Enum.DIG_CALLID);
            info.Add((byte)CommonBSBaseInfo_Enum.DIG_CALLID, temp31);

            byte[] temp32 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.CALL_PRIORITY]];
            temp32[0] = (byte)comboBox_bsbaseinfo_callpriority.SelectedIndex;
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.CALL_PRIORITY)) info.Remove((byte)CommonBSBaseInfo_Enum.CALL_PRIORITY);
            info.Add((byte)CommonBSBaseInfo_Enum.CALL_PRIORITY, temp32);

            byte[] temp33 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.CALL_MONITOR]];
            // Call monitor and PTT call are stored as 1 when checked and 0 otherwise.
            temp33[0] = checkBox_bsbaseinfo_callmonitor.Checked ? (byte)1 : (byte)0;
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.CALL_MONITOR)) info.Remove((byte)CommonBSBaseInfo_Enum.CALL_MONITOR);
            info.Add((byte)CommonBSBaseInfo_Enum.CALL_MONITOR, temp33);

            byte[] temp34 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.PTTCALL]];
            temp34[0] = checkBox_bsbaseinfo_pttcall.Checked ? (byte)1 : (byte)0;
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.PTTCALL)) info.Remove((byte)CommonBSBaseInfo_Enum.PTTCALL);
            info.Add((byte)CommonBSBaseInfo_Enum.PTTCALL, temp34);


            byte[] temp35 = new byte[device.CommonBSBaseInfoLenTable[(int)CommonBSBaseInfo_Enum.MISC_CALL_TXMODE]];
            temp35[0] = (byte)comboBox_bsbaseinfo_misctxcallmode.SelectedIndex;
            if (info.ContainsKey((byte)CommonBSBaseInfo_Enum.MISC_CALL_TXMODE)) info.Remove((byte)CommonBSBaseInfo_Enum.MISC_CALL_TXMODE);
            info.Add((byte)CommonBSBaseInfo_Enum.MISC_CALL_TXMODE, temp35);
        }

        /// <summary>
        /// Turns a quick-call mode list position into the stored mode code, based on the feature
        /// bits in programe_f1type. When both 0x0002 and 0x0004 are set, the position is kept as
        /// is. When 0x8000 and 0x0004 are set, 1 becomes 2 and 2 becomes 6. With 0x0004 alone, 1
        /// becomes 2, and with 0x8000 alone, 1 becomes 6. GetQuicklyCall_modeindex_in undoes this
        /// mapping.
        /// </summary>
        public byte GetQuicklyCall_modeindex(byte qmodeindex)
        {
            byte result = 0;            
            result =  qmodeindex;
            // Position 0 is never remapped under any bit combination, so a stored 0 always means
            // the same thing.
            if(((programe_f1type & 0x0002) > 0) && ((programe_f1type & 0x0004)>0  ))//数字模拟机器
            {
            }
            else if (((programe_f1type & 0x8000) > 0) && ((programe_f1type & 0x0004) > 0))//多制式机器
            {
                // Trace for a machine with bits 0x8000 | 0x0004: position 1 becomes 2 and position
                // 2 becomes 6. Any other position, such as 3, passes through unchanged.
                if (result ==1)
                {
                    result += 1;
                }
                else if (result == 2)
                {
                    result = 6;
                }
            }
            else
            {
                // The checks run in order, so 0x0002 wins here. A value with 0x0002 and 0x8000 but
                // no 0x0004 keeps the position unchanged, as does a value with none of the three
                // bits.
                if ((programe_f1type & 0x0002) > 0)//数字机
                {
                }
                else if ((programe_f1type & 0x0004) > 0)//仅模拟
                {
                    if (result == 1)
                    {
                        result = 2;
                    }
                }
                else if ((programe_f1type & 0x8000) > 0)//仅强模
                {
                    if (result == 1)
                    {
                        result = 6;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reverses GetQuicklyCall_modeindex using the same bit tests in the same order. For bits
        /// 0x8000 | 0x0004, 2 goes back to 1 and 6 back to 2, so positions 1 and 2 survive a
        /// save-and-load round trip. Codes outside the mapped set come back unchanged.
        /// </summary>
        public byte GetQuicklyCall_modeindex_in(byte qmodeindex)
        {
            // Writes the incoming code to the console on every call. It has no effect on the
            // result.
            Console.WriteLine(qmodeindex);
            byte result = 0;
            result = qmodeindex;
            if (((programe_f1type & 0x0002) > 0) && ((programe_f1type & 0x0004) > 0))//数字模拟机器
            {
            }
            else if (((programe_f1type & 0x8000) > 0) && ((programe_f1type & 0x0004) > 0))//多制式机器
            {
                // With 0x8000 alone, stored code 6 maps back to position 1, matching the 1-to-6
                // step on the way out.
                if (result == 2)
                {
                    result = 1;
                }
                else if (result == 6)
                {
                    result = 2;
                }
            }
            else
            {
                if ((programe_f1type & 0x0002) > 0)//数字机
                {
                }
                else if ((programe_f1type & 0x0004) > 0)//仅模拟
                {
                    if (result == 2)
                    {
                        result = 1;
                    }
                }
                else if ((programe_f1type & 0x8000) > 0)//仅强模
                {
                    if (result == 6)
                    {
                        result = 1;
                    }
                    
                }
            }
            return result;
        }

        /// <summary>
        /// Rewrites entry 30 of CommonBaseInfo from the five quick-call rows of the form. Each row
        /// takes three bytes at offsets 0, 3, 6, 9 and 12. The first byte holds the mode code in
        /// its low nibble and the call type in its high nibble. The next two bytes hold the call
        /// list and message positions.
        /// </summary>
        public void CommonBaseinfoQuicklyCall_ViewToSave()
        {
            const byte quicklyCallIndex = 30;
            bool ret;
            // TryGetValue always assigns its out argument, so this newly allocated array is
            // replaced before use. The method works on the array already stored in CommonBaseInfo.
            byte[] tempbytes = new byte[device.CommonBaseInfoLenTable[quicklyCallIndex]];
            // When key 30 is absent, TryGetValue sets tempbytes to null, the block below is
            // skipped, and null is stored under key 30.
            ret = CommonBaseInfo.TryGetValue(quicklyCallIndex, out tempbytes);

            if (ret == true)
            {
                // A row whose mode list is at position 0 writes only its mode byte. Its list and
                // message bytes keep whatever the stored array already held.
                tempbytes[0] = GetQuicklyCall_modeindex((byte)comboBox_baseinfo_quicklycall_callmode1.SelectedIndex);
                if (comboBox_baseinfo_quicklycall_callmode1.SelectedIndex != 0)
                {
                    // Call type goes into the high nibble, OR-ed onto the mode code. For example,
                    // mode position 1 on a machine with bit 0x0004 alone gives code 2, and call
                    // type 1 gives 0x10 | 0x02 = 0x12. A mode code of 16 or more would overlap the
                    // type bits.
                    tempbytes[0] |= (byte)((byte)comboBox_baseinfo_quicklycall_calltype1.SelectedIndex << 4);
                    tempbytes[1] = (byte)comboBox_baseinfo_quicklycall_calllist1.SelectedIndex;
                    tempbytes[2] = (byte)comboBox_baseinfo_quicklycall_smsg1.SelectedIndex;
                }
                tempbytes[3] = GetQuicklyCall_modeindex((byte)comboBox_baseinfo_quicklycall_callmode2.SelectedIndex);
                if (comboBox_baseinfo_quicklycall_callmode2.SelectedIndex != 0)
                {
                    tempbytes[3] |= (byte)((byte)comboBox_baseinfo_quicklycall_calltype2.SelectedIndex << 4);
                    tempbytes[4] = (byte)comboBox_baseinfo_quicklycall_calllist2.SelectedIndex;
                    tempbytes[5] = (byte)comboBox_baseinfo_quicklycall_smsg2.SelectedIndex;
                }
                tempbytes[6] = GetQuicklyCall_modeindex((byte)comboBox_baseinfo_quicklycall_callmode3.SelectedIndex);
                if (comboBox_baseinfo_quicklycall_callmode3.SelectedIndex != 0)
                {
                    tempbytes[6] |= (byte)((byte)comboBox_baseinfo_quicklycall_calltype3.SelectedIndex << 4);
                    tempbytes[7] = (byte)comboBox_baseinfo_quicklycall_calllist3.SelectedIndex;
                    tempbytes[8] = (byte)comboBox_baseinfo_quicklycall_smsg3.SelectedIndex;
                }
                tempbytes[9] = GetQuicklyCall_modeindex((byte)comboBox_baseinfo_quicklycall_callmode4.SelectedIndex);
                if (comboBox_baseinfo_quicklycall_callmode4.SelectedIndex != 0)
                {
                    tempbytes[9] |= (byte)((byte)comboBox_baseinfo_quicklycall_calltype4.SelectedIndex << 4);
                    tempbytes[10] = (byte)comboBox_baseinfo_quicklycall_calllist4.SelectedIndex;
                    tempbytes[11] = (byte)comboBox_baseinfo_quicklycall_smsg4.SelectedIndex;
                }
                tempbytes[12] = GetQuicklyCall_modeindex((byte)comboBox_baseinfo_quicklycall_callmode5.SelectedIndex);
                if (comboBox_baseinfo_quicklycall_callmode5.SelectedIndex != 0)
                {
                    tempbytes[12] |= (byte)((byte)comboBox_baseinfo_quicklycall_calltype5.SelectedIndex << 4);
                    tempbytes[13] = (byte)comboBox_baseinfo_quicklycall_calllist5.SelectedIndex;
                    tempbytes[14] = (byte)comboBox_baseinfo_quicklycall_smsg5.SelectedIndex;
                }
            }

            // Removing and adding again puts back the same array instance that was changed in
            // place above.
            if (CommonBaseInfo.ContainsKey(quicklyCallIndex)) CommonBaseInfo.Remove(quicklyCallIndex);
            CommonBaseInfo.Add(quicklyCallIndex, tempbytes);
        }

        /// <summary>
        /// Returns the position of src_string among the localized strings res_string[0] to
        /// res_string[res_str_length - 1], scanning from 0 and stopping at the first match. For
        /// example, with res_string "X" and length 3, it compares against "X[0]", "X[1]" and
        /// "X[2]".
        /// </summary>
        public int GetResStringIndex(string res_string, string src_string, int res_str_length)
        {
            int res_index = 0;
            for (int i = 0; i < res_str_length; i++)
            {
                // string.Compare with two arguments is case-sensitive and uses the current
                // culture, so text that differs only in case does not match.
                if (string.Compare(res.GetString(res_string + "[" + i.ToString() + "]"), src_string) == 0)
                {
                    res_index = i;
                    break;
                }
            }
            // A string that is not found also returns 0, which is the same result as a match at
            // position 0.
            return res_index;
        }

        /// <summary>
        /// The inverse of GetResStringIndex: it builds the key "name[index]" and returns the
        /// localized string found under that key.
        /// </summary>
        public string GetResIndexString(string res_string, int src_string_index)
        {
            return res.GetString(res_string + "[" + src_string_index.ToString() + "]");
        }

        /// <summary>
        /// Packs combination row index (1–6) of the base-station key check boxes into 6 bytes. Byte
        /// 0 counts the entries and bytes 1–5 list them in a fixed order: keys 1–4 as codes 0–3,
        /// then the channel entry. Any other index returns six zero bytes.
        /// </summary>
        private byte[] BSCommonBaseInof_CombinKeyViewToBytes(int index)
        {
            // Six bytes are enough because at most five entries can be added: four keys and one
            // channel.
            byte[] temp = new byte[6];

            switch (index)
            {
                case 1:
                    if (checkBox_bsbaseinfo_combinkey1_key1.Checked == true)
                    {
                        // The counter is incremented first, so each entry lands at its new count.
                        // The first checked item goes to byte 1, the second to byte 2, and so on.
                        // For example, key 2 and key 4 checked gives 02 01 03 00 00 00.
                        temp[0]++; temp[(int)temp[0]] = 0;
                    }
                    if (checkBox_bsbaseinfo_combinkey1_key2.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 1;
                    }
                    if (checkBox_bsbaseinfo_combinkey1_key3.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 2;
                    }
                    if (checkBox_bsbaseinfo_combinkey1_key4.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 3;
                    }
                    if (checkBox_bsbaseinfo_combinkey1_ch_en.Checked == true)
                    {
                        // Channel numbers are shifted by 3 so they come after the key codes 0–3.
                        // For example, channel 1 is stored as 4. A channel box value above 252
                        // makes the decimal-to-byte conversion throw OverflowException.
                        temp[0]++; temp[(int)temp[0]] = (byte)(numericUpDown_bsbaseinfo_combinkey1_chnumber.Value + 3);
                    }
                    break;
                case 2:
                    if (checkBox_bsbaseinfo_combinkey2_key1.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 0;
                    }
                    if (checkBox_bsbaseinfo_combinkey2_key2.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 1;
                    }
                    if (checkBox_bsbaseinfo_combinkey2_key3.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 2;
                    }
                    if (checkBox_bsbaseinfo_combinkey2_key4.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 3;
                    }
                    if (checkBox_bsbaseinfo_combinkey2_ch_en.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = (byte)(numericUpDown_bsbaseinfo_combinkey2_chnumber.Value + 3);
                    }
                    break;
                case 3:
                    if (checkBox_bsbaseinfo_combinkey3_key1.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 0;
                    }
                    if (checkBox_bsbaseinfo_combinkey3_key2.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 1;
                    }
                    if (checkBox_bsbaseinfo_combinkey3_key3.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 2;
                    }
                    if (checkBox_bsbaseinfo_combinkey3_key4.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 3;
                    }
                    if (checkBox_bsbaseinfo_combinkey3_ch_en.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = (byte)(numericUpDown_bsbaseinfo_combinkey3_chnumber.Value + 3);
                    }
                    break;
                case 4:
                    if (checkBox_bsbaseinfo_combinkey4_key1.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 0;
                    }
                    if (checkBox_bsbaseinfo_combinkey4_key2.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 1;
                    }
                    if (checkBox_bsbaseinfo_combinkey4_key3.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 2;
                    }
                    if (checkBox_bsbaseinfo_combinkey4_key4.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 3;
                    }
                    if (checkBox_bsbaseinfo_combinkey4_ch_en.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = (byte)(numericUpDown_bsbaseinfo_combinkey4_chnumber.Value + 3);
                    }
                    break;
                case 5:
                    if (checkBox_bsbaseinfo_combinkey5_key1.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 0;
                    }
                    if (checkBox_bsbaseinfo_combinkey5_key2.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 1;
                    }
                    if (checkBox_bsbaseinfo_combinkey5_key3.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 2;
                    }
                    if (checkBox_bsbaseinfo_combinkey5_key4.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 3;
                    }
                    if (checkBox_bsbaseinfo_combinkey5_ch_en.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = (byte)(numericUpDown_bsbaseinfo_combinkey5_chnumber.Value + 3);
                    }
                    break;
                case 6:
                    if (checkBox_bsbaseinfo_combinkey6_key1.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 0;
                    }
                    if (checkBox_bsbaseinfo_combinkey6_key2.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 1;
                    }
                    if (checkBox_bsbaseinfo_combinkey6_key3.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 2;
                    }
                    if (checkBox_bsbaseinfo_combinkey6_key4.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 3;
                    }
                    if (checkBox_bsbaseinfo_combinkey6_ch_en.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = (byte)(numericUpDown_bsbaseinfo_combinkey6_chnumber.Value + 3);
                    }
                    break;
            }
            // With no check boxes ticked, the count stays 0 and the whole array is zero.
            return temp;
        }

        /// <summary>
        /// Same layout and codes as the base-station version above, read from the common base-info
        /// combination-key controls instead. For example, key 1 and the channel checked with
        /// channel 5 gives 02 00 08 00 00 00.
        /// </summary>
        private byte[] CommonBaseInof_CombinKeyViewToBytes(int index)
        {
            byte[] temp = new byte[6];

            switch (index)
            {
                case 1:
                    if (checkBox_baseinfo_combinkey1_key1.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 0;
                    }
                    if (checkBox_baseinfo_combinkey1_key2.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 1;
                    }
                    if (checkBox_baseinfo_combinkey1_key3.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 2;
                    }
                    if (checkBox_baseinfo_combinkey1_key4.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 3;
                    }
                    if (checkBox_baseinfo_combinkey1_ch_en.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = (byte)(numericUpDown_baseinfo_combinkey1_chnumber.Value + 3);
                    }
                    break;
                case 2:
                    if (checkBox_baseinfo_combinkey2_key1.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 0;
                    }
                    if (checkBox_baseinfo_combinkey2_key2.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 1;
                    }
                    if (checkBox_baseinfo_combinkey2_key3.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 2;
                    }
                    if (checkBox_baseinfo_combinkey2_key4.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 3;
                    }
                    if (checkBox_baseinfo_combinkey2_ch_en.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = (byte)(numericUpDown_baseinfo_combinkey2_chnumber.Value + 3);
                    }
                    break;
                case 3:
                    if (checkBox_baseinfo_combinkey3_key1.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 0;
                    }
                    if (checkBox_baseinfo_combinkey3_key2.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 1;
                    }
                    if (checkBox_baseinfo_combinkey3_key3.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 2;
                    }
                    if (checkBox_baseinfo_combinkey3_key4.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 3;
                    }
                    if (checkBox_baseinfo_combinkey3_ch_en.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = (byte)(numericUpDown_baseinfo_combinkey3_chnumber.Value + 3);
                    }
                    break;
                case 4:
                    if (checkBox_baseinfo_combinkey4_key1.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 0;
                    }
                    if (checkBox_baseinfo_combinkey4_key2.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 1;
                    }
                    if (checkBox_baseinfo_combinkey4_key3.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 2;
                    }
                    if (checkBox_baseinfo_combinkey4_key4.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 3;
                    }
                    if (checkBox_baseinfo_combinkey4_ch_en.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = (byte)(numericUpDown_baseinfo_combinkey4_chnumber.Value + 3);
                    }
                    break;
                case 5:
                    if (checkBox_baseinfo_combinkey5_key1.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 0;
                    }
                    if (checkBox_baseinfo_combinkey5_key2.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 1;
                    }
                    if (checkBox_baseinfo_combinkey5_key3.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 2;
                    }
                    if (checkBox_baseinfo_combinkey5_key4.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 3;
                    }
                    if (checkBox_baseinfo_combinkey5_ch_en.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = (byte)(numericUpDown_baseinfo_combinkey5_chnumber.Value + 3);
                    }
                    break;
                case 6:
                    if (checkBox_baseinfo_combinkey6_key1.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 0;
                    }
                    if (checkBox_baseinfo_combinkey6_key2.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 1;
                    }
                    if (checkBox_baseinfo_combinkey6_key3.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 2;
                    }
                    if (checkBox_baseinfo_combinkey6_key4.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = 3;
                    }
                    if (checkBox_baseinfo_combinkey6_ch_en.Checked == true)
                    {
                        temp[0]++; temp[(int)temp[0]] = (byte)(numericUpDown_baseinfo_combinkey6_chnumber.Value + 3);
                    }
                    break;
            }
            return temp;
        }
        #endregion
    }
}
