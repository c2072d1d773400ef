/*
 * Moves channel settings between form controls and byte dictionaries, where each key byte picks
 * one field and its byte array holds that field's encoded value. The two ViewToSave methods read
 * controls and replace entries in the caller's dictionary, one for alarm settings and one for a
 * DFR channel. DmrCHinfo_SaveToView goes the other way for a DMR channel: it decodes entries and
 * fills combo boxes from CommonScanList, CommonDMRCallIdList, DigEncryptionKeyList and a tree
 * node. A scan-list choice is stored as a 1-based position in CommonScanList but shown as a
 * position among lists of a matching type, so both directions scan that list to convert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the alarm settings into info under keys 0x00 to 0x06, one small array per key,
        /// replacing any entry already there and leaving other keys alone.
        /// </summary>
        private void DIG_ALARM_ViewToSave(Dictionary<byte, byte[]> info)
        {
            byte[] item0 = new byte[1];
            // The combo index is shifted by one, so the first item is stored as 1; with no
            // selection (-1) the stored byte is 0.
            item0[0] = (byte)(comboBox_DIG_alarm_type.SelectedIndex + 1);
            // Each key is removed before Add, because Dictionary.Add throws on a key that is
            // already present; the pair acts like an overwrite.
            if (info.ContainsKey(0x00))
            {
                info.Remove(0x00);
            }
            info.Add(0x00, item0);

            byte[] item1 = new byte[1];
            // The explicit decimal-to-byte conversion throws OverflowException if the control
            // allows a value outside 0 to 255.
            item1[0] = (byte)(numericUpDown_DIG_alarm_retries_num.Value);
            if (info.ContainsKey(0x01))
            {
                info.Remove(0x01);
            }
            info.Add(0x01, item1);

            byte[] item2 = new byte[1];
            if (checkBox_DIG_alarm_Auto_en.Checked)
            {
                item2[0] = 1;
            }
            else if (!checkBox_DIG_alarm_Auto_en.Checked)
            {
                item2[0] = 0;
            }
            if (info.ContainsKey(0x02))
            {
                info.Remove(0x02);
            }
            info.Add(0x02, item2);

            byte[] item3 = new byte[1];
            item3[0] = (byte)numericUpDown_DIG_alarm_Microphone_Duration.Value;
            if (info.ContainsKey(0x03))
            {
                info.Remove(0x03);
            }
            info.Add(0x03, item3);

            byte[] item6 = new byte[1];
            item6[0] = checkBox_alarm_channel_hold.Checked ? (byte)1 : (byte)0;
            if (info.ContainsKey(0x06))
            {
                info.Remove(0x06);
            }
            info.Add(0x06, item6);

            byte[] item4 = new byte[1];
            // Unlike key 0x00, this zone index is stored unshifted; with no selection,
            // SelectedIndex -1 wraps to 255 in the byte cast.
            item4[0] = (byte)comboBox_DIG_alarm_jumpto_Zone.SelectedIndex;
            if (info.ContainsKey(0x04))
            {
                info.Remove(0x04);
            }
            info.Add(0x04, item4);

            //0x05加载“跳转到信道
            byte[] chinfo = new byte[3] { 0, 0, 0 };
            chinfo[0] = 0;
            chinfo[1] = 0;
            // Key 0x05 takes three bytes, and only the last is filled: the Value of the
            // alarm_CH_num item at the combo's index. The first two bytes stay 0, and the third is
            // 0 when nothing is selected or the list is empty.
            if (comboBox_DIG_alarm_jumpto_Ch.SelectedIndex >= 0 && alarm_CH_num.Count > 0)
            {
                DataItem seleteItem = this.alarm_CH_num[comboBox_DIG_alarm_jumpto_Ch.SelectedIndex];
                chinfo[2] = (byte)seleteItem.Value;
            }
            else
            {
                chinfo[2] = 0;
            }
            if (info.ContainsKey(0x05))
            {
                info.Remove(0x05);
            }
            info.Add(0x05, chinfo);
        }
        /// <summary>
        /// Encodes the DFR channel page into info under keys 0x00 to 0x0F, replacing existing
        /// entries. The alias block's size comes from device.DigChParaLenTable[0], so the device
        /// must be set before this runs.
        /// </summary>
        private void DfrCHinfo_ViewToSave(Dictionary<byte, byte[]> info)
        {
            int len = device.DigChParaLenTable[0];

            //0x00Length of both the工区名称string and the Code Plug name string
            string aliastxt = textBox_DFRCH_ALIAS.Text;//获取用户输入的工区名称
            byte[] b = Encoding.Unicode.GetBytes(aliastxt);

            // Two encodings of the same alias are kept: the raw UTF-16 bytes and the UTF-16 bytes
            // of getConvertString's result.
            byte[] code_b = Encoding.Unicode.GetBytes(getConvertString(aliastxt));
            // The block is split into two halves. Each half is a length byte followed by that many
            // bytes. For example, with len 64 and alias "AB", item0[0] is 4, bytes 1-4 hold the
            // text, item0[32] holds the converted length and its bytes start at 33.
            byte[] item0 = new byte[len];//因为使用的是unicode编码，2个字节表示一个中文字符等，所以len/2是一个名称的最大存储值。
            item0[0] = (byte)b.Length;
            for (UInt32 i = 0; i < b.Length; i++)
                item0[i + 1] = b[i];
            item0[len / 2] = (byte)code_b.Length;
            for (UInt32 i = 0; i < code_b.Length; i++)
                item0[i + len / 2 + 1] = code_b[i];
            if (info.ContainsKey(0x00))
            {
                info.Remove(0x00);
            }
            info.Add(0x00, item0);

            //0x01
            byte[] item1 = new byte[1];
            // The stored value is the combo index plus 7, so the first entry is written as 7.
            item1[0] = (byte)(this.comboBox_DFR_VOCSEL.SelectedIndex + 7);
            if (info.ContainsKey(0x01))
            {
                info.Remove(0x01);
            }
            info.Add(0x01, item1);

            //0x02
            byte[] item2 = new byte[4];
            if (this.checkBox_DFR_encrypt_en.Checked)//加密 
                item2[0] |= 0x20;
            if (this.checkBox_DFR_rxonly.Checked)//仅接收
                item2[0] |= 0x02;
            if (this.checkBox_DFR_Urgencycall.Checked)//紧急信令
                item2[0] |= 0x08;
            if (this.checkBox_DFR_csbk.Checked)//数据信令
                item2[0] |= 0x04;
            if (this.checkBox_dfr_autoscan_en.Checked)//启动了PC自动扫描功能 
                item2[0] |= 0x01;

            // Bit 0x04 of byte 1 is set whenever the receive and transmit values differ, so it
            // follows from the two frequency controls rather than from a checkbox.
            if (numericUpDown_dfr_rxfreq.Value != numericUpDown_dfr_txfreq.Value)
                item2[1] |= 0x04;//异频

            if (this.checkBox_dfr_vox_en.Checked)
                item2[1] |= 0x08;

            if (info.ContainsKey(0x02))
            {
                info.Remove(0x02);
            }
            info.Add(0x02, item2);

            //0x05信道接收频率
            byte[] item5 = new byte[4];
            // The control value is scaled by 1,000,000 and written big-endian. For example, 438.5
            // gives 438500000 = 0x1A22FAA0, stored as 1A 22 FA A0. Any fraction below 1/1,000,000
            // is truncated, and a result beyond the uint range throws.
            UInt32 l = (UInt32)(this.numericUpDown_dfr_rxfreq.Value * 1000000);
            item5[0] = (byte)((l & 0xff000000) >> 24);
            item5[1] = (byte)((l & 0x00ff0000) >> 16);
            item5[2] = (byte)((l & 0x0000ff00) >> 8);
            item5[3] = (byte)((l & 0x000000ff));
            if (info.ContainsKey(0x05))
            {
                info.Remove(0x05);
            }
            info.Add(0x05, item5);

            //0x06
            byte[] item6 = new byte[4];
            // Same scaling and byte order as the receive value under 0x05.
            UInt32 l1 = (UInt32)(this.numericUpDown_dfr_txfreq.Value * 1000000);
            item6[0] = (byte)((l1 & 0xff000000) >> 24);
            item6[1] = (byte)((l1 & 0x00ff0000) >> 16);
            item6[2] = (byte)((l1 & 0x0000ff00) >> 8);
            item6[3] = (byte)((l1 & 0x000000ff));
            if (info.ContainsKey(0x06))
            {
                info.Remove(0x06);
            }
            info.Add(0x06, item6);

            //0x07
            byte[] item7 = new byte[1];
            // List selections are stored as raw combo indices; SelectedIndex -1 becomes 255 after
            // the byte cast.
            item7[0] = (byte)comboBox_DFR_CALLLIST_NUM.SelectedIndex;
            if (info.ContainsKey(0x07))
            {
                info.Remove(0x07);
            }
            info.Add(0x07, item7);

            //0x08
            byte[] item8 = new byte[1];
            item8[0] = (byte)comboBox_DFR_GROUPLIST_NUM.SelectedIndex;
            if (info.ContainsKey(0x08))
            {
                info.Remove(0x08);
            }
            info.Add(0x08, item8);
            //0x09
            byte[] item9 = new byte[1];
            item9[0] = (byte)comboBox_dfr_txadmit.SelectedIndex;
            if (info.ContainsKey(0x09))
            {
                info.Remove(0x09);
            }
            info.Add(0x09, item9);
            //0x0A
            byte[] item10 = new byte[1];
            item10[0] = (byte)comboBox_dfr_pwrlevel.SelectedIndex;
            if (info.ContainsKey(0x0A))
            {
                info.Remove(0x0A);
            }
            info.Add(0x0A, item10);
            //0x0B
            byte[] item11 = new byte[1];
            item11[0] = (byte)comboBox_dfr_tx_timeout.SelectedIndex;
            if (info.ContainsKey(0x0B))
            {
                info.Remove(0x0B);
            }
            info.Add(0x0B, item11);
            //0x0C
            byte[] item12 = new byte[1];
            item12[0] = (byte)numericUpDown_dfr_tx_resumetime.Value;
            if (info.ContainsKey(0x0C))
            {
                info.Remove(0x0C);
            }
            info.Add(0x0C, item12);
            //0x0D
            byte[] item13 = new byte[3];
            // The layout is an enable byte, then the key number's high and low bytes; for example,
            // key 0x1234 gives 01 12 34. When encryption is off, all three bytes are 0 and the key
            // control is ignored.
            if (this.checkBox_DFR_encrypt_en.Checked)
            {
                item13[0] = 1;
                item13[1] = (byte)(((int)(this.numericUpDown_DFR_encryptkey.Value) & 0xff00) >> 8);
                item13[2] = (byte)((int)(this.numericUpDown_DFR_encryptkey.Value) & 0x00ff);
            }
            else
            {
                item13[0] = 0;
                item13[1] = 0;
                item13[2] = 0;
            }
            if (info.ContainsKey(0x0D))
            {
                info.Remove(0x0D);
            }
            info.Add(0x0D, item13);
            //0x0f
            byte[] item15 = new byte[1];
            // The combo index counts only scan lists whose 0x06 byte is 4 or 2; this loop turns it
            // into the 1-based position of that list in CommonScanList.
            item15[0] = (byte)comboBox_DFR_SCANLISTNUM.SelectedIndex;
            int index=0;
            for (int i = 0; i < CommonScanList.Count; i++)
            {
                bool success = false;
                byte[] value = new byte[0];
                success = CommonScanList[i].TryGetValue(0x06, out value);
                if (success)
                {
                    // For example, with list types [1, 4, 2] and combo index 2, the count hits 1
                    // at i=1 and 2 at i=2, so the stored value is 3. Index 0 never matches because
                    // the count is incremented before the test, and an index that finds no match
                    // is stored unchanged.
                    if (value[0] == 4 || value[0] == 2)
                    {
                        index++;
                        if (index == item15[0])
                        {
                            item15[0] = (byte)(i + 1);
                            break;
                        }
                    }
                }
            }
            if (info.ContainsKey(0x0f))
            {
                info.Remove(0x0f);
            }
            info.Add(0x0f, item15);
        }
        //DMR转换显示到界面
        private void DmrCHinfo_SaveToView(Dictionary<byte, byte[]> info)
        {
            //0x00 工区名称
            byte[] temp_dig_type = new byte[0];
            bool success = false;
            success = info.TryGetValue(0x00, out temp_dig_type);
            if (success)
            {
                byte[] tb = new byte[1];
                // The alias is taken as the whole first half of the block after its length byte.
                // The length byte itself is not used, so any zero padding in that half is decoded
                // too.
                Array.Resize<byte>(ref tb, (temp_dig_type.Length / 2 - 1));
                Array.Copy(temp_dig_type, 1, tb, 0, tb.Length);
                this.textBox_DMRCH_ALIAS.Text = "";
                this.textBox_DMRCH_ALIAS.Text = Encoding.Unicode.GetString(tb);
            }
            //0x01
            if (vocoder_select_enabled)
            {
                success = info.TryGetValue(0x01, out temp_dig_type);
                if (success)
                {
                    for (int i = 0; i < Vocselvalue.Length; i++)
                    {
                        if (Vocselvalue[i] == temp_dig_type[0])
                        {
                            this.comboBox_DMR_VOCSEL.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            else
            {
                this.comboBox_DMR_VOCSEL.SelectedIndex = vocoder_default_index;
            }

            //0x0F
            success = info.TryGetValue(0x0F, out temp_dig_type);
            if (success)
            {
                // Entry 0 is the "none" text. It is followed by the names of scan lists whose 0x06
                // byte is 1 or 2, so a combo position is that list's rank among matching lists.
                this.comboBox_DMR_SCANLISTNUM.Items.Clear();
                this.comboBox_DMR_SCANLISTNUM.Items.Add(res.GetString("NONE_STR[0]"));
                int index = 0;
                for (int i = 0; i < CommonScanList.Count; i++)
                {
                    bool success0 = false;
                    byte[] value0 = new byte[0];
                    success0 = CommonScanList[i].TryGetValue(0x06, out value0);
                    if (success0)
                    {
                        Console.WriteLine("temp_dig_type[0]={0}", value0[0]);
                        if (value0[0] == 1 || value0[0] == 2)
                        {
                            byte[] name = new byte[1];
                            index++;
                            // This converts the stored 1-based CommonScanList position into the
                            // combo position. For example, with types [1, 4, 2] and stored value
                            // 3, the list at i=2 is the second match, so the value becomes 2. The
                            // result is written into the array held by info, so the dictionary
                            // entry itself changes.
                            if ((temp_dig_type[0] - 1) == i && temp_dig_type[0] != 0)
                            {
                                temp_dig_type[0] = (byte)index;
                            }
                            success0 = CommonScanList[i].TryGetValue(0x00, out name);
                            if (success0)
                            {
                                byte[] tb0 = new byte[1];
                                // Names are stored as a leading length byte followed by UTF-16
                                // bytes; skipping byte 0 leaves the text.
                                Array.Resize<byte>(ref tb0, (name.Length - 1));
                                Array.Copy(name, 1, tb0, 0, tb0.Length);
                                this.comboBox_DMR_SCANLISTNUM.Items.Add(Encoding.Unicode.GetString(tb0));
                            }
                        }
                    }
                }
                // A value with no matching combo entry falls back to 0, the "none" entry. A stored
                // position that matched no DMR-type list keeps its raw value and is only shown if
                // it happens to be in range.
                if (temp_dig_type[0] >= this.comboBox_DMR_SCANLISTNUM.Items.Count)
                {
                    this.comboBox_DMR_SCANLISTNUM.SelectedIndex = 0;
                }
                else
                {
                    this.comboBox_DMR_SCANLISTNUM.SelectedIndex = temp_dig_type[0];
                }
            }
            //0x02
            success = info.TryGetValue(0x02, out temp_dig_type);
            if (success)
            {
                // Checkboxes that are disabled are not updated, so they keep whatever state they
                // had before this load.
                if (checkBox_DMR_rxonly.Enabled)
                {
                    this.checkBox_DMR_rxonly.Checked = ((temp_dig_type[0] & 0x02) > 0 ? true : false);
                }
                this.checkBox_DMR_Urgencycall.Checked = ((temp_dig_type[0] & 0x08) > 0 ? true : false);
                this.checkBox_DMR_encrypt_en.Checked = ((temp_dig_type[0] & 0x20) > 0 ? true : false);
                this.checkBox_DMR_csbk.Checked = ((temp_dig_type[0] & 0x04) > 0 ? true : false);
                this.checkBox_dmr_autoscan_en.Checked = ((temp_dig_type[0] & 0x01) > 0 ? true : false);

                // Bits 7-6 of byte 0 give the slot combo index (0 to 3), and bits 1-0 of byte 1
                // give the direct-mode index.
                this.comboBox_dmr_slotnum.SelectedIndex = ((temp_dig_type[0] & 0xC0) >> 6);
                this.comboBox_dmr_direcmodetdmasel.SelectedIndex = (int)(temp_dig_type[1] & 0x03);
                this.checkBox_dmr_vox_en.Checked = ((temp_dig_type[1] & 0x08) > 0 ? true : false);
                this.checkBox_DMR_levenet.Checked = ((temp_dig_type[1] & 0x10) > 0 ? true : false);
                if (checkBox_DMR_tdmaadaption.Enabled)
                {
                    this.checkBox_DMR_tdmaadaption.Checked = ((temp_dig_type[1] & 0x20) > 0 ? true : false);
                }
                if (checkBox_DMR_txinterrupt.Enabled)
                {
                    // Bits 7-6 of byte 1 form a two-bit choice: 01, 10 or 11 check the first,
                    // second or third radio button. With 00, only the checkbox is cleared and the
                    // radio buttons keep their state.
                    this.checkBox_DMR_txinterrupt.Checked = ((temp_dig_type[1] & 0xC0) > 0 ? true : false);
                    if ((temp_dig_type[1] & 0xC0) == 0x40)
                    {
                        this.radioButton_motoint.Checked = true;
                        this.radioButton_sicommint.Checked = false;
                        this.radioButton_hytint.Checked = false;

                    }
                    else if ((temp_dig_type[1] & 0xC0) == 0x80)
                    {
                        this.radioButton_motoint.Checked = false;
                        this.radioButton_sicommint.Checked = true;
                        this.radioButton_hytint.Checked = false;
                    }
                    else if ((temp_dig_type[1] & 0xC0) == 0xC0)
                    {
                        this.radioButton_motoint.Checked = false;
                        this.radioButton_sicommint.Checked = false;
                        this.radioButton_hytint.Checked = true;
                    }   
                }
                if (this.checkBox_extencrypt.Enabled)
                {
                    this.checkBox_extencrypt.Checked = ((temp_dig_type[0] & 0x10) > 0 ? true : false);
                }
                if (checkBox_duplexvoice.Enabled)
                {
                    this.checkBox_duplexvoice.Checked = ((temp_dig_type[2] & 0x01) > 0 ? true : false);
                }
                if (checkBox_sfr.Enabled)
                {
                    this.checkBox_sfr.Checked = ((temp_dig_type[2] & 0x02) > 0 ? true : false);
                }
                this.checkBox3288_AUDIO_AGC_DMR.Checked = ((temp_dig_type[2] & 0x04) > 0 ? true : false);
                // Each recording direction has two bits; either one checks its box, and the radio
                // buttons are then set from the individual bits. For example, byte 2 = 0x28 checks
                // TX with the PCM button and RX with the PCM button.
                this.checkBox_REC_TX_DMR.Checked = ((temp_dig_type[2] & 0x18) > 0 ? true : false);
                if (checkBox_REC_TX_DMR.Checked)
                {
                    this.radioButton_DMR_REC_PCM_TX.Checked = ((temp_dig_type[2] & 0x8) > 0 ? true : false);
                    this.radioButton_DMR_REC_Vocoder_TX.Checked = ((temp_dig_type[2] & 0x10) > 0 ? true : false);
                }
                this.checkBox_REC_RX_DMR.Checked = ((temp_dig_type[2] & 0x60) > 0 ? true : false);
                if (checkBox_REC_RX_DMR.Checked)
                {
                    this.radioButton_DMR_REC_PCM_RX.Checked = ((temp_dig_type[2] & 0x20) > 0 ? true : false);
                    this.radioButton_DMR_REC_Vocoder_RX.Checked = ((temp_dig_type[2] & 0x40) > 0 ? true : false);
                }
                this.checkBox_fall_down_WARNING_DMR.Checked = ((temp_dig_type[2] & 0x80) > 0 ? true : false);
                this.checkBox_DMR_noise_suppression_en.Checked = ((temp_dig_type[3] & 0x01) > 0 ? true : false);
                this.checkBox_dig_early_warning_audio.Checked = ((temp_dig_type[3] & 0x02) > 0 ? true : false);
            }
            //0x06
            success = info.TryGetValue(0x06, out temp_dig_type);
            if (success)
            {
                // The four bytes are read back big-endian and divided by 1,000,000, reversing the
                // save encoding. For example, 1A 22 FA A0 gives 438.5.
                Double d = (uint)temp_dig_type[0] << 24 | temp_dig_type[1] << 16 | temp_dig_type[2] << 8 | temp_dig_type[3];
                d = d / 1000000;
                // A value outside the control's range would make the Value setter throw, so it is
                // replaced with Minimum plus 0.5.
                if ((decimal)d < this.numericUpDown_dmr_txfreq.Minimum
                    || (decimal)d > this.numericUpDown_dmr_txfreq.Maximum)
                {
                    d = (double)this.numericUpDown_dmr_txfreq.Minimum + 0.5;
                }
                this.numericUpDown_dmr_txfreq.Value = (decimal)d;
            }
            //0x05
            success = info.TryGetValue(0x05, out temp_dig_type);
            if (success)
            {
                Double d = (uint)temp_dig_type[0] << 24 | temp_dig_type[1] << 16 | temp_dig_type[2] << 8 | temp_dig_type[3];
                d = d / 1000000;

                if ((decimal)d < this.numericUpDown_dmr_rxfreq.Minimum
                    || (decimal)d > this.numericUpDown_dmr_rxfreq.Maximum)
                {
                    d = (double)this.numericUpDown_dmr_rxfreq.Minimum + 0.5;
                }
                this.numericUpDown_dmr_rxfreq.Value = (decimal)d;
            }
            //0x04
            success = info.TryGetValue(0x04, out temp_dig_type);
            if (success)
            {
                // The NumericUpDown Value setter throws if the byte lies outside the control's
                // Minimum to Maximum.
                this.numericUpDown_dmr_txcc.Value = temp_dig_type[0];
            }
            //0x03
            success = info.TryGetValue(0x03, out temp_dig_type);
            if (success)
            {
                this.numericUpDown_dmr_rx_cc.Value = temp_dig_type[0];
            }
            //0x07
            success = info.TryGetValue(0x07, out temp_dig_type);
            if (success)
            {
                // The call list has no "none" entry. A stored index past the end selects the last
                // name, and an empty list gives index -1, which clears the selection.
                this.comboBox_DMR_CALLLIST_NUM.Items.Clear();

                for (int i = 0; i < CommonDMRCallIdList.Count; i++)
                {
                    byte[] name = new byte[0];
                    success = CommonDMRCallIdList[i].TryGetValue(0x00, out name);
                    if (success)
                    {
                        byte[] tb = new byte[1];
                        Array.Resize<byte>(ref tb, (name.Length - 1));
                        Array.Copy(name, 1, tb, 0, tb.Length);
                        string str = Encoding.Unicode.GetString(tb);
                        this.comboBox_DMR_CALLLIST_NUM.Items.Add(str);
                    }
                }
                if (temp_dig_type[0] >= this.comboBox_DMR_CALLLIST_NUM.Items.Count)
                {
                    this.comboBox_DMR_CALLLIST_NUM.SelectedIndex = this.comboBox_DMR_CALLLIST_NUM.Items.Count - 1;
                }
                else
                {
                    this.comboBox_DMR_CALLLIST_NUM.SelectedIndex = temp_dig_type[0];
                }
            }
            //0x08
            success = info.TryGetValue(0x08, out temp_dig_type);
            if (success)
            {
                this.comboBox_DMR_GROUPLIST_NUM.Items.Clear();
                this.comboBox_DMR_GROUPLIST_NUM.Items.Add(res.GetString("NONE_STR[0]"));
                // The group names come from the child nodes of the tree node with this key; tn[0]
                // assumes Find returned at least one node. Entry 0 stays the "none" text, so a
                // stored 1 selects the first child.
                TreeNode[] tn = this.treeView.Nodes.Find("DMR接收组列表节点", true);
                for (int i = 0; i < tn[0].Nodes.Count; i++)
                    this.comboBox_DMR_GROUPLIST_NUM.Items.Add(tn[0].Nodes[i].Text);
                if (temp_dig_type[0] >= this.comboBox_DMR_GROUPLIST_NUM.Items.Count)
                {
                    this.comboBox_DMR_GROUPLIST_NUM.SelectedIndex = (byte)(this.comboBox_DMR_GROUPLIST_NUM.Items.Count -1);
                }
                else
                {
                    this.comboBox_DMR_GROUPLIST_NUM.SelectedIndex = temp_dig_type[0];
                }
            }

            // These indices are used as stored, with no range check, so a byte past the combo's
            // item count makes the SelectedIndex setter throw.
            success = info.TryGetValue(0x0A, out temp_dig_type);
            if (success)
            {
                this.comboBox_dmr_pwrlevel.SelectedIndex = temp_dig_type[0];
            }
            success = info.TryGetValue(0x09, out temp_dig_type);
            if (success)
            {
                this.comboBox_dmr_txadmit.SelectedIndex = temp_dig_type[0];
            }
            success = info.TryGetValue(0x0B, out temp_dig_type);
            if (success)
            {
                this.comboBox_dmr_tx_timeout.SelectedIndex = temp_dig_type[0];
            }
            success = info.TryGetValue(0x0C, out temp_dig_type);
            if (success)
            {
                this.numericUpDown_dmr_tx_resumetime.Value = temp_dig_type[0];
            }
            success = info.TryGetValue(0x0E, out temp_dig_type);
            if (success)
            {
                this.comboBox_dmr_digurgcalllistnum.SelectedIndex = temp_dig_type[0];
            }
            success = info.TryGetValue(0x0D, out temp_dig_type);
            if (success)
            {
                this.comboBox_DMR_encryption_key.Items.Clear();
                for (int i = 0; i < DigEncryptionKeyList.Count; i++)
                {
                    byte[] name = new byte[0];
                    success = DigEncryptionKeyList[i].TryGetValue(0x00, out name);
                    if (success)
                    {
                        byte[] tb = new byte[1];
                        Array.Resize<byte>(ref tb, (name.Length - 1));
                        Array.Copy(name, 1, tb, 0, tb.Length);
                        string str = Encoding.Unicode.GetString(tb);
                        this.comboBox_DMR_encryption_key.Items.Add(str);
                    }
                }
                // The combo index comes from byte 1 of the 0x0D block, not byte 0. A value past
                // the end is clamped to the last key name.
                if (temp_dig_type[1] >= this.comboBox_DMR_encryption_key.Items.Count)
                {
                    this.comboBox_DMR_encryption_key.SelectedIndex = this.comboBox_DMR_encryption_key.Items.Count - 1;
                }
                else
                {
                    this.comboBox_DMR_encryption_key.SelectedIndex = temp_dig_type[1];
                }
            }
        }
    }
}
