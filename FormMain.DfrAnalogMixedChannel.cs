/*
 * Copies channel settings between per-channel records and the form's edit controls for three kinds
 * of channel: DFR, analog and MISC. Each record is a dictionary from a field key to a byte array.
 * The SaveToView methods decode the keys that are present into controls. The ViewToSave methods
 * encode the controls back, replacing each key they write. Picker lists are rebuilt from tree
 * nodes or shared lists before a stored index is selected, and out-of-range indices are clamped.
 * ChCallIdListNumindexAdjust shifts stored list references in a set of records after a list entry
 * is inserted or removed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using System.Text;
using System.Resources;


namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Fills the DFR channel editor from one record. Each key is handled only when present, so
        /// a missing key leaves its control as it was. TryGetValue hands back the dictionary's own
        /// array, so the branches that clamp value[0] also change the stored record. Key 13 is read
        /// only after key 2 has set the encrypt checkbox, so the order of the blocks matters.
        /// </summary>
        private void DfrCHinfo_SaveToView(Dictionary<Byte, Byte[]> info)
        {
            // Each TryGetValue overwrites this; on a miss it becomes null, but value is only read
            // inside the success branches.
            Byte[] value = new Byte[0] { };

            bool flag = false;
            // 读入信道别名长度

            flag = info.TryGetValue(0, out value);
            // Key 0 is the alias record written by the ViewToSave methods: a length byte at index
            // 0, the raw UTF-16 alias after it, and a second length-prefixed string starting at
            // the middle of the array.
            if (flag == true)
            {

                Byte[] show_len = new Byte[1];

                // The length byte is not read. The whole first half after it, Length/2 - 1 bytes,
                // is decoded instead. For a 34-byte record that is 16 bytes from index 1, which is
                // 8 UTF-16 characters, including any zero padding.
                Array.Resize(ref show_len, (value.Length / 2 - 1));
                Array.Copy(value, 1, show_len, 0, show_len.Length);


                textBox_DFRCH_ALIAS.Text = "";

                textBox_DFRCH_ALIAS.Text = Encoding.Unicode.GetString(show_len);
            }

            flag = info.TryGetValue( 1, out value);
            if (flag == true)
            {
                // Only the stored values 7 and 8 are accepted. Any other value is rewritten to 7
                // in the stored array itself, so it shows as index 0; 8 shows as index 1.
                if (value[0] < 7 || value[0] > 8)
                {
                    value[0] = 7;
                }
               comboBox_DFR_VOCSEL.SelectedIndex = value[0] - 7;
            }

            flag = info.TryGetValue(15, out value);
            if (flag == true)
            {
                // Works on a copy because value[0] is remapped below, and the stored scan-list
                // reference must not change just from being displayed.
                value = (Byte[])value.Clone();
                comboBox_DFR_SCANLISTNUM.Items.Clear();
                // Item 0 is the localized "none" entry, so a stored 0 selects it and a list entry
                // N sits at combobox index N.
                comboBox_DFR_SCANLISTNUM.Items.Add(res.GetString("NONE_STR[0]"));

                // Counts the CommonScanList entries accepted into the combobox so far, which is
                // each accepted entry's combobox index.
                int ReadIndex = 0;
                for (int i = 0; i < CommonScanList.Count; i++)
                {
                    bool nonzero_flag = false;
                    Byte[] subvalue = new  Byte[0]{};
                    nonzero_flag = CommonScanList[i].TryGetValue(6, out subvalue);

                    if (nonzero_flag)
                    {

                        // Only scan lists whose key 6 byte is 4 or 2 are offered; other entries
                        // are skipped and do not advance ReadIndex.
                        if (subvalue[0] == 4 || subvalue[0] == 2)
                        {
                            Byte[] subsubshowvalue = new Byte[1];

                            ReadIndex++;

                            // value[0] is a 1-based position in CommonScanList. When it points at
                            // an accepted entry it is replaced by that entry's rank among accepted
                            // ones. Example: entries with types 1, 4, 2 and a stored 3 point at i
                            // = 2, the second accepted entry, so value[0] becomes 2.
                            if (value[0] - 1 == i && value[0] != 0)
                            {
                                value[0] = (Byte)ReadIndex;
                            }


                            nonzero_flag = CommonScanList[i].TryGetValue(0, out subsubshowvalue);

                            if (nonzero_flag)
                            {
                                Byte[] subsubsubshowvalue = new Byte[1];

                                // Here the whole record after the length byte, Length - 1 bytes,
                                // is decoded as the list name, not just its first half.
                                Array.Resize(ref subsubsubshowvalue, (subsubshowvalue.Length - 1));
                                Array.Copy(subsubshowvalue, 1, subsubsubshowvalue, 0, subsubsubshowvalue.Length);


                                comboBox_DFR_SCANLISTNUM.Items.Add(Encoding.Unicode.GetString(subsubsubshowvalue));
                            }
                        }
                    }
                }

                // A position the list cannot show falls back to index 0, the "none" entry.
                if (value[0] >= comboBox_DFR_SCANLISTNUM.Items.Count)
                {
                    comboBox_DFR_SCANLISTNUM.SelectedIndex = 0;

                }
                else
                {
                    comboBox_DFR_SCANLISTNUM.SelectedIndex = value[0];

                }
            }
            flag = info.TryGetValue(2, out value);
            if (flag == true)
            {

                // A disabled rx-only checkbox keeps its current state instead of following bit
                // 0x02.
                if (checkBox_DFR_rxonly.Enabled)
                {
                    checkBox_DFR_rxonly.Checked = ((value[0] & 0x02) > 0) ? true : false;
                }


                // Byte 0 holds 0x01 autoscan, 0x02 rx-only, 0x04 csbk, 0x08 urgency call and 0x20
                // encryption. Byte 1 holds 0x08 VOX, so this key needs at least two bytes.
                checkBox_DFR_Urgencycall.Checked = ((value[0] & 0x08) > 0) ? true : false;
                checkBox_DFR_encrypt_en.Checked = ((value[0] & 0x20) > 0) ? true : false;
                checkBox_DFR_csbk.Checked = ((value[0] & 0x04) > 0) ? true : false;
                checkBox_dfr_autoscan_en.Checked = ((value[0] & 0x01) > 0) ? true : false;
                checkBox_dfr_vox_en.Checked = ((value[1] & 0x08) > 0) ? true : false;
                
            }

            flag = info.TryGetValue(6, out value);
            if (flag == true)
            {
                // The frequency is a big-endian unsigned count of Hz, divided by 1,000,000 to give
                // MHz. Example: bytes 1A 22 FA A0 are 438500000, shown as 438.5.
                Double ddd = (((uint)value[0] << 24) | ((uint)value[1] << 16) | ((uint)value[2] << 8) | value[3]);
                ddd = ddd / 1000000;
                // Assigning an out-of-range Value to a NumericUpDown throws
                // ArgumentOutOfRangeException, so an unusable stored frequency is replaced by
                // Minimum + 0.5. That requires Maximum to be at least Minimum + 0.5.
                if ((decimal)ddd < numericUpDown_dfr_txfreq.Minimum || (decimal)ddd > numericUpDown_dfr_txfreq.Maximum)
                {
                    ddd = (Double)numericUpDown_dfr_txfreq.Minimum + 0.5;
                }

                numericUpDown_dfr_txfreq.Value = (decimal)ddd;

            }

            flag = info.TryGetValue(5, out value);
            if (flag == true)
            {
                Double ddd = (((uint)value[0] << 24) | ((uint)value[1] << 16) | ((uint)value[2] << 8) | value[3]);
                ddd = ddd / 1000000;
                if ((decimal)ddd < numericUpDown_dfr_rxfreq.Minimum || (decimal)ddd > numericUpDown_dfr_rxfreq.Maximum)
                {
                    ddd = (Double)numericUpDown_dfr_rxfreq.Minimum + 0.5;
                }

                numericUpDown_dfr_rxfreq.Value = (decimal)ddd;
            }
            flag = info.TryGetValue(7, out value);
            if (flag == true)
            {
                // This list has no "none" entry. Each name is the record after its length byte,
                // taken from key 0 of each CommonDFRCallIdList entry.
                comboBox_DFR_CALLLIST_NUM.Items.Clear();

                for (int i = 0; i < CommonDFRCallIdList.Count; i++)
                {
                    Byte[] subshowvalue = new Byte[0] { };

                    flag = CommonDFRCallIdList[i].TryGetValue(0, out subshowvalue);

                    if (flag)
                    {
                        Byte[] subsubshowvalue = new Byte[1];

                        Array.Resize(ref subsubshowvalue, (subshowvalue.Length - 1));
                        Array.Copy(subshowvalue, 1, subsubshowvalue, 0, subsubshowvalue.Length);


                        string str = Encoding.Unicode.GetString(subsubshowvalue);

                        comboBox_DFR_CALLLIST_NUM.Items.Add(str);

                    }
                }

                // An index past the end selects the last name. With no names this is -1, which
                // leaves nothing selected.
                if (value[0] >= comboBox_DFR_CALLLIST_NUM.Items.Count)
                {
                    comboBox_DFR_CALLLIST_NUM.SelectedIndex = comboBox_DFR_CALLLIST_NUM.Items.Count - 1;

                }
                else
                {
                    comboBox_DFR_CALLLIST_NUM.SelectedIndex = value[0];

                }
            }

            flag = info.TryGetValue(8, out value);
            if (flag == true)
            {
                comboBox_DFR_GROUPLIST_NUM.Items.Clear();
                comboBox_DFR_GROUPLIST_NUM.Items.Add(res.GetString("NONE_STR[0]"));
                // Find matches node names anywhere in the tree, and node[0] requires at least one
                // node with this name to exist.
                TreeNode[] node = treeView.Nodes.Find("DFR接收组列表节点", true);
                for (int i = 0; i < node[0].Nodes.Count; i++)
                    comboBox_DFR_GROUPLIST_NUM.Items.Add(node[0].Nodes[i].Text);

                // Item 0 is "none", so the stored value maps straight to the combobox index; a
                // value past the end is clamped to the last group.
                if (value[0] >= comboBox_DFR_GROUPLIST_NUM.Items.Count)
                {
                    comboBox_DFR_GROUPLIST_NUM.SelectedIndex = (Byte)(comboBox_DFR_GROUPLIST_NUM.Items.Count - 1);

                }
                else
                {
                    comboBox_DFR_GROUPLIST_NUM.SelectedIndex = value[0];

                }
            }


            flag = info.TryGetValue(10, out value);
            if (flag == true)
            {
                // The stored byte is used directly as the index. It must be below the item count,
                // or the SelectedIndex setter throws ArgumentOutOfRangeException. The same holds
                // for keys 9 and 11.
                comboBox_dfr_pwrlevel.SelectedIndex = value[0];
            }

            flag = info.TryGetValue(9, out value);
            if (flag == true)
            {
                comboBox_dfr_txadmit.SelectedIndex = value[0];
            }

            flag = info.TryGetValue(11, out value);
            if (flag == true)
            {
                comboBox_dfr_tx_timeout.SelectedIndex = value[0];
            }

            flag = info.TryGetValue(12, out value);
            if (flag == true)
            {
                // The raw byte becomes the value and must lie within the control's Minimum and
                // Maximum.
                numericUpDown_dfr_tx_resumetime.Value  = value[0];
            }

           // The checkbox state here comes from bit 0x20 of key 2 set above. If key 2 is absent,
           // whatever state the checkbox already had decides whether the key is read.
           if (checkBox_DFR_encrypt_en.Checked)
            {
                flag = info.TryGetValue(13, out value);
                if (flag == true)
                {
                    // A first byte of 1 marks a stored key; other values leave the key control
                    // unchanged.
                    if (value[0] == 1)
                    {
                        // Bytes 1 and 2 are a big-endian 16-bit key, for example 12 34 gives 4660.
                        numericUpDown_DFR_encryptkey.Value = (value[1] << 8) | value[2];

                    }


                }
            }
        }

        /// <summary>
        /// Encodes the analog channel editor into keys 0 to 11 of the record. AnaCHinfo_SaveToView
        /// reads the same keys back, so any bit or byte moved here must be moved there too.
        /// </summary>
        private void AnaCHinfo_ViewToSave(Dictionary<Byte, Byte[]> info) //模拟信道编辑信息转存
        {
            // Total size of the alias record for analog channels. Its first half holds the raw
            // alias and its second half holds the converted form from getConvertString.
            int structpostion = (int)device.AnalogChParaLenTable[0];

            string streng = textBox_ANACH_ALIAS.Text;

            Byte[] sendstring = System.Text.Encoding.Unicode.GetBytes(streng);
            Byte[] convertstring = System.Text.Encoding.Unicode.GetBytes(getConvertString(streng));
            Byte[] valueAll_1 = new Byte[structpostion];

            // Index 0 holds the alias byte count. The UTF-16 bytes must fit before the middle of
            // the array, so a 34-byte record allows up to 16 bytes, which is 8 characters.
            valueAll_1[0] = (Byte)sendstring.Length;

            for (int i = 0; i < sendstring.Length; i++)
                valueAll_1[i + 1] = sendstring[i];

            // The converted string's byte count goes at the middle index and its bytes follow it.
            // For a 34-byte record that is index 17 onward.
            valueAll_1[structpostion / 2] = (Byte)convertstring.Length;

            for (int i = 0; i < convertstring.Length; i++)
                valueAll_1[i+ structpostion / 2 + 1] = convertstring[i];
           
            // Dictionary.Add throws when the key exists, so the old entry is removed first. Every
            // key below is replaced the same way.
            if (info.ContainsKey(0))
            {
                info.Remove(0);//先清空键值对
            }
            info.Add(0, valueAll_1);//写通道别名
            




            // Mode flag bytes. Bytes 1 and 2 are only set when TD_518 is 1, and byte 3 is always
            // 0.
            Byte[] valueAll_2 = new Byte[4];

            valueAll_2[0] = 0;
            if (this.checkBox_ANA_rxonly.Checked)
            {
                valueAll_2[0] |= 0x02;
            }
            if (this.checkBox_ANA_autoscan_en.Checked)
            {
                valueAll_2[0] |= 0x01; ;
            }

            // The AGC, recording, noise suppression, compander, scramble and warning-audio bits
            // are written only when TD_518 is 1. Otherwise they stay 0 whatever the checkboxes
            // show.
            if (TD_518 == 1)
            {
                if (this.checkBox3288_AUDIO_AGC_ANA.Checked)
                {
                    valueAll_2[0] |= 0x20; ;
                }

                if (this.checkBox_REC_TX_ANA.Checked)
                {
                    valueAll_2[0] |= 0x40; ;
                }

                if (this.checkBox_REC_RX_ANA.Checked)
                {
                    valueAll_2[0] |= 0x80; ;
                }

                if (this.checkBox_ANA_noise_suppression_en.Checked)
                {
                    valueAll_2[1] |= 0x10; ;
                }

                if (this.checkBox_ANA_compander_en.Checked)
                {
                    valueAll_2[1] |= 0x20; ;
                }

                if (this.checkBox_ANA_scramble_mode.Checked)
                {
                    // The scramble type is split over two bytes: the low 2 bits go to the top of
                    // byte 1, and the next 2 bits go to the bottom of byte 2. Example: index 5
                    // (binary 0101) gives byte 1 |= 0x40 and byte 2 |= 0x01, plus 0x04 for
                    // scramble-on, so byte 2 becomes 0x05.
                    valueAll_2[1] |= (Byte)((comboBox_ANA_scramble_type.SelectedIndex<<6) & 0xC0); //只取低2位，取最大值3
                    valueAll_2[2] |= (Byte)((comboBox_ANA_scramble_type.SelectedIndex >> 2) & 0x03); //只取低2位，取最大值3
                    valueAll_2[2] |= 0x04;
                }

                if (this.checkBox_ANA_early_warning_audio.Checked)
                {
                    valueAll_2[2] |=0x08; ;
                }
            }

            // The channel-select index is shifted to start at bit 2. Index 1 gives 0x04, the bit
            // AnaCHinfo_SaveToView tests.
            valueAll_2[0] |= (Byte)(comboBox_ANA_CH_SEL.SelectedIndex << 2);
            
            if (this.checkBox_ANA_vox_en.Checked)
            {
                valueAll_2[0] |= 0x08; ;
            }

            if (info.ContainsKey(1))
            {
                info.Remove(1);//先清空键值对
            }
            info.Add(1, valueAll_2);//写Mode FLAG

            Byte[] valueAll_3 = new Byte[4];

            uint temp1;
            // MHz is turned back into whole Hz, truncating any fraction, and stored big-endian.
            // For example 438.5 becomes 438500000, giving bytes 1A 22 FA A0.
            temp1 = (uint)(numericUpDown_ANA_rxfreq.Value * 1000000);
            valueAll_3[0] = (Byte)((temp1 & 0xFF000000) >> 24);
            valueAll_3[1] = (Byte)((temp1 & 0x00FF0000) >> 16);
            valueAll_3[2] = (Byte)((temp1 & 0x0000FF00) >> 8);
            valueAll_3[3] = (Byte)((temp1 & 0x000000FF));
            if (info.ContainsKey(2))
            {
                info.Remove(2);//先清空键值对
            }
            info.Add(2, valueAll_3);//写RxFreq


            Byte[] valueAll_4 = new Byte[4];
            uint temp2;
            temp2 = (uint)(numericUpDown_ANA_txfreq.Value * 1000000);
            valueAll_4[0] = (Byte)((temp2 & 0xFF000000) >> 24);
            valueAll_4[1] = (Byte)((temp2 & 0x00FF0000) >> 16);
            valueAll_4[2] = (Byte)((temp2 & 0x0000FF00) >> 8);
            valueAll_4[3] = (Byte)((temp2 & 0x000000FF));
            if (info.ContainsKey(3))
            {
                info.Remove(3);//先清空键值对
            }
            info.Add(3, valueAll_4);
           
            Byte[] valueAll_5 = new Byte[1];
            
                // A combobox with no selection has SelectedIndex -1, which this cast stores as
                // 0xFF.
                valueAll_5[0] = (Byte)(comboBox_ANA_txadmit.SelectedIndex);
            
         
           
            if (info.ContainsKey(4))
            {
                info.Remove(4);     //先清空键值对
            }
            info.Add(4, valueAll_5);


            Byte[] valueAll_6 = new Byte[1];

            valueAll_6[0] = (Byte)(comboBox_ANA_pwrlevel.SelectedIndex);


            if (info.ContainsKey(5))
            {
                info.Remove(5);     //先清空键值对
            }
            info.Add(5, valueAll_6);      //写发射功率等级

            Byte[] valueAll_7 = new Byte[1];

            valueAll_7[0] = (Byte)(comboBox_ANA_tx_timeout.SelectedIndex);

            if (info.ContainsKey(6))
            {
                info.Remove(6);     //先清空键值对
            }
            info.Add(6, valueAll_7);      //写发射超时

            Byte[] valueAll_8 = new Byte[1];

            // The decimal value is cast straight to a byte, so the control's range decides what
            // fits.
            valueAll_8[0] = (Byte)(numericUpDown_ANA_tx_resumetime.Value);

            if (info.ContainsKey(7))
            {
                info.Remove(7);     //先清空键值对
            }
            info.Add(7, valueAll_8);      //写发射回复时间



            Byte[] valueAll_9 = new Byte[1];
            valueAll_9[0] = (Byte)(comboBox_ANA_SCANLISTNUM.SelectedIndex);

            if (info.ContainsKey(8))
            {
                info.Remove(8);     //先清空键值对
            }
            info.Add(8, valueAll_9);//写扫描列表索引

            Byte[] valueAll_10 = new Byte[1];
            valueAll_10[0] = (Byte)(comboBox_analog_sqlevel.SelectedIndex);

            if (info.ContainsKey(9))
            {
                info.Remove(9);     //先清空键值对
            }
            info.Add(9, valueAll_10);//写静噪等级

            // Tone record. Byte 0 holds flags: 0x40 has a code, 0x80 DCS, 0x20 set for voice type
            // 3, and 0x02 or 0x04 for the tail setting. Byte 1 is a table index + 1, or 0xFF for a
            // custom code. Bytes 2-3 hold a custom code big-endian. Bytes 4-7 stay 0.
            Byte[] valueAll_11 = new Byte[8];
            
            /*接收方式*/
            if (comboBox_ANA_RX_VOICETYPE.SelectedIndex == 0)
            {
                valueAll_11[1] = 0; /* 接收类型 0 ：不选类型*/

            }

            else
            {
                // Voice type index 1 is CTCSS, 2 is DCS, and 3 is DCS with the extra 0x20 flag.
                valueAll_11[0] |= 0x40;             /* 有接收编码  1 YES  0 NO */

                if (comboBox_ANA_RX_VOICETYPE.SelectedIndex > 1)
                {
                    valueAll_11[0] |= 0x80;         /* 接地码选择为DCS */

                    if (comboBox_ANA_RX_VOICETYPE.SelectedIndex == 3)
                    {
                        valueAll_11[0] |= 0x20;     /* 接收码直流亚音 1 */
                    }

                    if (!arbitrary_ctcssdcs)
                    {

                        // The table index is stored plus one, so byte 1 = 0 stays reserved for "no
                        // code". The reader tests exactly that.
                        valueAll_11[1] = (Byte)(comboBox_ANA_RX_DCSNUM.SelectedIndex + 1);/* 接收DCS/CTCSS/CDSCC选择 */
                    }


                    else
                    {
                        valueAll_11[1] = 0xFF;		/* 简易模式下设置为FF */
                       // The custom DCS text is parsed as octal; Convert.ToInt32 throws
                       // FormatException on text that is not octal digits. Example: "023" is 19,
                       // stored as 00 13.
                       int  temp = Convert.ToInt32(textBox_ANA_RX_DCSNUM.Text,8);
                        valueAll_11[2] = (Byte)((temp & 0xff00) >> 8);      /* DCS码 */
                        valueAll_11[3] = (Byte)((temp & 0xff));              /* DCS码 */


                    }

                }
                else
                {
                    if (!arbitrary_ctcssdcs)
                    {

                        valueAll_11[1] = (Byte)(comboBox_ANA_RX_CTCSSNUM.SelectedIndex + 1);/* 接收DCS/CTCSS/CDSCC选择 */

                    }
                    else
                    {
                        valueAll_11[1] = 0xFF; /* 自定义简易模式下设置为FF */
                        int
                        tmp = (int)((double)numericUpDown_ANA_RX_CTCSSNUM.Value * 10);
                        valueAll_11[2] = (Byte)((tmp & 0xff00) >> 8);       /* CTCSS码 */
                        valueAll_11[3] = (Byte)((tmp & 0xff));              /* CTCSS码 */
                    }
                }

            }

            // The tail setting always sets exactly one of 0x02 (index 0) or 0x04 (any other
            // index).
            if (comboBox_ANA_TAILDET.SelectedIndex == 0)
            {
                valueAll_11[0] |=0x02;/* 尾音消除类型*/
            }
            else
            {
                valueAll_11[0] |= 0x04;/* 尾音消除类型*/
            }

            if (info.ContainsKey(10))
            {
                info.Remove(10);     //先清空键值对
            }
            info.Add(10, valueAll_11);      //写接受编码

            // The transmit tone record uses the same layout as the receive record under key 10,
            // driven by the TX controls.
            Byte[] valueAll_12 = new Byte[8];

            /*发射方式*/
            if (comboBox_ANA_TX_VOICETYPE.SelectedIndex == 0)
            {
                valueAll_12[1] = 0; /* 发射类型 0 ：不选类型*/

            }

            else
            {
                valueAll_12[0] |= 0x40;             /* 有发射编码  1 YES  0 NO */

                if (comboBox_ANA_TX_VOICETYPE.SelectedIndex > 1)
                {
                    valueAll_12[0] |= 0x80;         /* 接地码选择为DCS */

                    if (comboBox_ANA_TX_VOICETYPE.SelectedIndex == 3)
                    {
                        valueAll_12[0] |= 0x20;     /* 发射码直流亚音 1 */
                    }

                    if (!arbitrary_ctcssdcs)
                    {
                        
                        valueAll_12[1] = (Byte)(comboBox_ANA_TX_DCSNUM.SelectedIndex + 1);/* 发射DCS/CTCSS/CDSCC选择 */
                    }
                    else
                    {
                        valueAll_12[1] = 0xFF;		/* 简易模式下设置为FF */
                        int temp = Convert.ToInt32(textBox_ANA_TX_DCSNUM.Text, 8);
                        valueAll_12[2] = (Byte)((temp & 0xff00) >> 8);      /* DCS码 */
                        valueAll_12[3] = (Byte)((temp & 0xff));              /* DCS码 */


                    }

                }
                else
                {
                    if (!arbitrary_ctcssdcs)
                    {

                        valueAll_12[1] = (Byte)(comboBox_ANA_TX_CTCSSNUM.SelectedIndex + 1);/* 发射DCS/CTCSS/CDSCC选择 */

                    }
                    else
                    {
                        valueAll_12[1] = 0xFF; /* 自定义简易模式下设置为FF */
                        int
                        tmp = (int)((double)numericUpDown_ANA_TX_CTCSSNUM.Value * 10);
                        valueAll_12[2] = (Byte)((tmp & 0xff00) >> 8);       /* CTCSS码 */
                        valueAll_12[3] = (Byte)((tmp & 0xff));              /* CTCSS码 */

                    }
                }

            }
            // The transmit record takes its tail bits from the same tail combobox as the receive
            // record.
            if (comboBox_ANA_TAILDET.SelectedIndex == 0)
            {
                valueAll_12[0] |= 0x02;/* 尾音消除类型*/
            }
            else
            {
                valueAll_12[0] |= 0x04;/* 尾音消除类型*/
            }

            if (info.ContainsKey(11))
            {
                info.Remove(11);     //先清空键值对
            }
            info.Add(11, valueAll_12);      //写发射编码


        }
        /// <summary>
        /// Fills the analog channel editor from keys 0 to 11 written by AnaCHinfo_ViewToSave. Each
        /// key is handled only when present, and the squelch clamp writes back into the stored
        /// array.
        /// </summary>
        private void AnaCHinfo_SaveToView(Dictionary<Byte, Byte[]> info)  //模拟信道编辑信息转显
        {
            
            Byte[] value = new Byte[0] { };

            bool flag = false;
            // 读入信道别名长度

            flag = info.TryGetValue(0, out value);
            // The alias is decoded exactly as in the DFR reader: the first half of the record
            // after the length byte.
            if (flag == true)
            {

                Byte[] show_len = new Byte[1];

                Array.Resize(ref show_len, (value.Length / 2 - 1));
                Array.Copy(value, 1, show_len, 0, show_len.Length);


                textBox_ANACH_ALIAS.Text = "";

                textBox_ANACH_ALIAS.Text = Encoding.Unicode.GetString(show_len);
            }

            flag = info.TryGetValue(8, out value);
            if (flag == true)
            {
                // The scan-list picker is rebuilt from the children of the scan-list tree node,
                // after a "none" entry at index 0, before the stored index is applied.
                comboBox_ANA_SCANLISTNUM.Items.Clear();

                comboBox_ANA_SCANLISTNUM.Items.Add(res.GetString("NONE_STR[0]"));
                TreeNode[] node = treeView.Nodes.Find("扫描列表节点", true);
                for (int i = 0; i < node[0].Nodes.Count; i++)
                    comboBox_ANA_SCANLISTNUM.Items.Add(node[0].Nodes[i].Text);

                // A stored index past the end selects the last scan list.
                if (value[0] >= comboBox_ANA_SCANLISTNUM.Items.Count)
                {
                    comboBox_ANA_SCANLISTNUM.SelectedIndex = (Byte)(comboBox_ANA_SCANLISTNUM.Items.Count - 1);

                }
                else
                {
                    comboBox_ANA_SCANLISTNUM.SelectedIndex = value[0];

                }
            }

            flag = info.TryGetValue(9, out value);
            if (flag == true)
            {
                // Squelch levels above 4 are clamped to 4 in the stored array, so the combobox is
                // expected to hold at least five entries.
                if (value[0] > 4)
                {
                    value[0] = 4;
                }
                comboBox_analog_sqlevel.SelectedIndex = value[0];


            }





            // Decodes the mode flag bytes laid out by AnaCHinfo_ViewToSave. The record needs at
            // least three bytes.
            flag = info.TryGetValue(1, out value);
            if (flag == true)
            {

                if (checkBox_ANA_rxonly.Enabled)
                {
                    checkBox_ANA_rxonly.Checked = ((value[0] & 0x02) > 0) ? true : false;
                }


                checkBox_ANA_autoscan_en.Checked = ((value[0] & 0x01) > 0) ? true : false;

                // The channel-select combobox is only updated when ana_ch is 2, and only bit 0x04
                // is read, so it shows index 0 or 1.
                if (ana_ch == 2)
                {
                    comboBox_ANA_CH_SEL.SelectedIndex = (value[0] & 0x04) > 0 ? 1 : 0;
                }
                checkBox_ANA_vox_en.Checked = ((value[0] & 0x08) > 0) ? true : false;

                checkBox3288_AUDIO_AGC_ANA.Checked = ((value[0] & 0x20) > 0) ? true : false;
                checkBox_REC_TX_ANA.Checked = ((value[0] & 0x40) > 0) ? true : false;
                checkBox_REC_RX_ANA.Checked = ((value[0] & 0x80) > 0) ? true : false;

                checkBox_ANA_noise_suppression_en.Checked = ((value[1] & 0x10) > 0) ? true : false;
                checkBox_ANA_compander_en.Checked = ((value[1] & 0x20) > 0) ? true : false;

                checkBox_ANA_scramble_mode.Checked = ((value[2] & 0x04) > 0) ? true : false;
                if(checkBox_ANA_scramble_mode.Checked)
                {
                    // Rebuilds the 4-bit scramble index from the two split fields. Example: byte 1
                    // = 0x40 and byte 2 = 0x05 give 1 + (1 << 2) = 5.
                    comboBox_ANA_scramble_type.SelectedIndex = ((value[1] & 0xC0)>>6) + ((value[2] & 0x03)<<2);
                }
                checkBox_ANA_early_warning_audio.Checked = ((value[2] & 0x08) > 0) ? true : false;

            }

            flag = info.TryGetValue(3, out value);
            if (flag == true)
            {
                // Same big-endian Hz to MHz decoding and range fallback as the DFR frequencies.
                Double ddd = (((uint)value[0] << 24) | (value[1] << 16) | (value[2] << 8) | value[3]);
                ddd = ddd / 1000000;
                if ((decimal)ddd < numericUpDown_ANA_txfreq.Minimum || (decimal)ddd > numericUpDown_ANA_txfreq.Maximum)
                {
                    ddd = (Double)numericUpDown_ANA_txfreq.Minimum + 0.5;
                }

                numericUpDown_ANA_txfreq.Value = (decimal)ddd;

            }




            flag = info.TryGetValue(2, out value);
            if (flag == true)
            {
                Double ddd = (((uint)value[0] << 24) | (value[1] << 16) | (value[2] << 8) | value[3]);
                ddd = ddd / 1000000;
                if ((decimal)ddd < numericUpDown_ANA_rxfreq.Minimum || (decimal)ddd > numericUpDown_ANA_rxfreq.Maximum)
                {
                    ddd = (Double)numericUpDown_ANA_rxfreq.Minimum + 0.5;
                }

                numericUpDown_ANA_rxfreq.Value = (decimal)ddd;
            }


            flag = info.TryGetValue(5, out value);
            if (flag == true)
            {
                comboBox_ANA_pwrlevel.SelectedIndex = value[0];
            }

            flag = info.TryGetValue(4, out value);
            if (flag == true)
            {
                comboBox_ANA_txadmit.SelectedIndex = value[0];
            }


            flag = info.TryGetValue(6, out value);
            if (flag == true)
            {
                comboBox_ANA_tx_timeout.SelectedIndex = value[0];
            }



            flag = info.TryGetValue(7, out value);
            if (flag == true)
            {
                numericUpDown_ANA_tx_resumetime.Value  = value[0];
            }



            // Decodes a tone record with the layout written under key 10 by AnaCHinfo_ViewToSave.
            flag = info.TryGetValue(10, out value);
            if (flag == true)
            {
                //先设置有无接地码
                if (value[1] == 0)
                {
                    // A selector byte of 0 means no tone, whatever the flags in byte 0 say.
                    comboBox_ANA_RX_VOICETYPE.SelectedIndex = 0;
                }
                else
                {
                    // Flag 0x80 selects DCS, and 0x20 then chooses voice type 3 over 2. Without
                    // 0x80 the code is CTCSS.
                    if ((value[0] & 0x80) > 0)
                    {
                        if ((value[0] & 0x20) > 0)
                        {
                            comboBox_ANA_RX_VOICETYPE.SelectedIndex = 3;
                        }
                        else
                        {
                            comboBox_ANA_RX_VOICETYPE.SelectedIndex = 2;
                        }

                        if (!arbitrary_ctcssdcs)
                        {
                            // Undoes the +1 applied when saving, so selector 1 is table row 0.
                            comboBox_ANA_RX_DCSNUM.SelectedIndex = (value[1] - 1);
                        }
                        else
                        {

                            // The custom DCS code is clamped to 0..511, the range of three octal
                            // digits, then shown in octal. Example: 00 13 is 19, formatted as "23"
                            // and passed through DCSCodecheck.
                            int temp = ((value[2] << 8) | (value[3]));  /* 转换为十进制数 */
                            if (temp < 0)
                            {
                                temp = 0;
                            }
                            else if (temp > 511)
                            {
                                temp = 511;
                            }
                            
                            string pPropText = Convert.ToString(temp,8);
                            

                           textBox_ANA_RX_DCSNUM.Text = DCSCodecheck(pPropText);


                        }
                    }
                    else
                    {
                        comboBox_ANA_RX_VOICETYPE.SelectedIndex = 1;
                        
                        if (!arbitrary_ctcssdcs)
                        {
                            comboBox_ANA_RX_CTCSSNUM.SelectedIndex = (value[1] - 1);
                        }
                        else
                        {
                            // Tenths back to Hz. Example: 03 75 is 885, shown as 88.5.
                            double ttmp = ((value[2] << 8) | (value[3]));    /* 转换为十进制数 */
                            ttmp = ttmp / 10;
                            numericUpDown_ANA_RX_CTCSSNUM.Value = (decimal)ttmp;

                         
                        }
                    }
                }
                /* 增加尾音消除 */
                if ((value[0] & 0x06) == 0x02)
                {
                    // Only when bits 0x06 are exactly 0x02 is index 0 chosen. 0x04, both bits, or
                    // neither bit all give index 1.
                    comboBox_ANA_TAILDET.SelectedIndex = 0;
                }
                else
                {
                    comboBox_ANA_TAILDET.SelectedIndex = 1;
                }
            }



            // The transmit record is decoded like the receive one. The tail combobox is set only
            // from the receive record.
            flag = info.TryGetValue(11, out value);
            if (flag == true)
            {
                //先设置有无接地码
                if (value[1] == 0)
                {
                    comboBox_ANA_TX_VOICETYPE.SelectedIndex = 0;
                }
                else
                {
                    if ((value[0] & 0x80) > 0)
                    {
                        if ((value[0] & 0x20) > 0)
                        {
                            comboBox_ANA_TX_VOICETYPE.SelectedIndex = 3;
                        }
                        else
                        {
                            comboBox_ANA_TX_VOICETYPE.SelectedIndex = 2;
                        }

                        if (!arbitrary_ctcssdcs)
                        {
                            comboBox_ANA_TX_DCSNUM.SelectedIndex = (value[1] - 1);
                        }
                        else
                        {
                            int temp = ((value[2] << 8) | (value[3]));  /* 转换为十进制数 */
                            if (temp < 0)
                            {
                                temp = 0;
                            }
                            else if (temp > 511)
                            {
                                temp = 511;
                            }

                            string pPropText = Convert.ToString(temp, 8);

                            textBox_ANA_TX_DCSNUM.Text = DCSCodecheck(pPropText);
                        }
                    }
                    else
                    {
                        comboBox_ANA_TX_VOICETYPE.SelectedIndex = 1;
                        if (!arbitrary_ctcssdcs)
                        {
                            comboBox_ANA_TX_CTCSSNUM.SelectedIndex = (value[1] - 1);
                        }
                        else
                        {
                            double temp = ((value[2] << 8) | (value[3]));    /* 转换为十进制数 */
                            temp = temp / 10;
                            numericUpDown_ANA_TX_CTCSSNUM.Value = (decimal)temp;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the MISC channel editor. The type byte under key 1 is processed first because it
        /// decides which digital channel list key 2 indexes into.
        /// </summary>
        private void MiscCHinfo_SaveToView(Dictionary<Byte, Byte[]> info)  //综合信道编辑信息转显
        {

            Byte[] value = new Byte[0] { };

            bool flag = false;
            // 读入信道别名长度

            flag = info.TryGetValue(0, out value);
            if (flag == true)
            {

                Byte[] show_len = new Byte[1];

                Array.Resize(ref show_len, (value.Length / 2 - 1));
                Array.Copy(value, 1, show_len, 0, show_len.Length);


                // The alias is decoded the same way as for the DFR and analog channels.
                textBox_MISCCH_ALIAS.Text = "";

                textBox_MISCCH_ALIAS.Text = Encoding.Unicode.GetString(show_len);
            }

            flag = info.TryGetValue(1, out value);

            // The type is logged only when key 1 is present.
            if (flag == true) System.Console.WriteLine("MiscCHinfo_SaveToView, DIGCH_TYPE:{0}", value[0]);

            // Stays 0 when key 1 is absent, so the DPMR list is used below in that case.
            Byte model_type_byte = 0;
            // Counts the digital types enabled so far in programe_f1type. That count is the
            // combobox index of the next enabled type.
            Byte count = 0;

            if (flag == true)
            {

                // The types are tested in a fixed order: bit 2 for type 0, bit 4 for type 1, bit
                // 2048 for type 4, then DBT_DEVICEARRIVAL for type 5. Example: with only bits 2
                // and 2048 set, type 4 shows at index 1.
                if ((programe_f1type & UInt32.Parse("2")) != 0)
                {
                    if (value[0] == 0)
                    {
                        comboBox_MISC_DIGTYPE.SelectedIndex = 0;
                    }
                    count++;

                }

                if ((programe_f1type & UInt32.Parse("4")) != 0)
                {
                    if (value[0] == 1)
                    {
                        comboBox_MISC_DIGTYPE.SelectedIndex = count;
                    }
                    count++;


                }
                if ((programe_f1type & UInt32.Parse("2048")) != 0)
                {
                    if (value[0] == 4)
                    {
                        comboBox_MISC_DIGTYPE.SelectedIndex = count;
                    }
                    count++;


                }
                if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
                {
                    if (value[0] == 5)
                    {
                        comboBox_MISC_DIGTYPE.SelectedIndex = count;
                    }
                    count++;
                }
                // The raw stored type, not the combobox index, chooses the channel list below.
                model_type_byte = value[0];
            }



            flag = info.TryGetValue(2, out value);
            if (flag == true)
            {
                // Types 0, 1, 4 and 5 each rebuild the picker from their own tree node. Any other
                // type leaves the items as they were.
                if (model_type_byte == 0)
                {
                    comboBox_MISC_DIGCHNUM.Items.Clear();
                    TreeNode[] node = treeView.Nodes.Find("DPMR数字信道节点", true);
                    for (int i = 0; i < node[0].Nodes.Count; i++) comboBox_MISC_DIGCHNUM.Items.Add(node[0].Nodes[i].Text);
                }
                else if(model_type_byte == 1)
                {
                    comboBox_MISC_DIGCHNUM.Items.Clear();
                    TreeNode[] node = treeView.Nodes.Find("DMR数字信道节点", true);
                    for (int i = 0; i < node[0].Nodes.Count; i++) comboBox_MISC_DIGCHNUM.Items.Add(node[0].Nodes[i].Text);
                }
                else if (model_type_byte == 4)
                {
                    comboBox_MISC_DIGCHNUM.Items.Clear();
                    TreeNode[] node = treeView.Nodes.Find("DFR数字信道节点", true);
                    for (int i = 0; i < node[0].Nodes.Count; i++) comboBox_MISC_DIGCHNUM.Items.Add(node[0].Nodes[i].Text);
                }
                else if (model_type_byte == 5)
                {
                    comboBox_MISC_DIGCHNUM.Items.Clear();
                    TreeNode[] node = treeView.Nodes.Find("NXDN数字信道节点", true);
                    for (int i = 0; i < node[0].Nodes.Count; i++) comboBox_MISC_DIGCHNUM.Items.Add(node[0].Nodes[i].Text);
                }

                // The channel index is 16-bit big-endian, for example 01 02 gives 258.
                int chindex = ((value[0] << 8) | (value[1] & 0xff));
                if (chindex >= comboBox_MISC_DIGCHNUM.Items.Count)
                {
                    // An index past the end selects the last item. An empty list gives -1, which
                    // leaves nothing selected.
                    comboBox_MISC_DIGCHNUM.SelectedIndex = comboBox_MISC_DIGCHNUM.Items.Count - 1;
                }
                else
                {
                    comboBox_MISC_DIGCHNUM.SelectedIndex = chindex;

                }
            }

            flag = info.TryGetValue(3, out value);
            if (flag == true)
            {
                // The analog channel picker has no "none" entry, and the same 16-bit index is
                // clamped to the last item.
                comboBox_MISC_ANACHNUM.Items.Clear();
                TreeNode[] node = treeView.Nodes.Find("模拟信道节点", true);
                for (int i = 0; i < node[0].Nodes.Count; i++) comboBox_MISC_ANACHNUM.Items.Add(node[0].Nodes[i].Text);

                int chindex = ((value[0] << 8) | (value[1] & 0xff));
                if (chindex >= comboBox_MISC_ANACHNUM.Items.Count)
                {
                    comboBox_MISC_ANACHNUM.SelectedIndex = comboBox_MISC_ANACHNUM.Items.Count - 1;
                }
                else
                {
                    comboBox_MISC_ANACHNUM.SelectedIndex = chindex;

                }
            }

            flag = info.TryGetValue(4, out value);
            if (flag == true)
            {
                // The stored byte becomes the hang time and must be within the control's range.
                numericUpDown_miscchhangtime.Value = (Byte)(value[0]);
            }

            flag = info.TryGetValue(5, out value);
            if (flag == true)
            {
                // Only the lowest bit is used, so the transmit-mode combobox shows index 0 or 1.
                comboBox_MISC_TX_MODE.SelectedIndex = (value[0] & 1);
            }
        }

        /// <summary>
        /// Encodes the MISC channel editor into keys 0 to 5, the layout read by
        /// MiscCHinfo_SaveToView.
        /// </summary>
        private void MiscCHinfo_ViewToSave(Dictionary<Byte, Byte[]> info) //综合信道编辑信息转存
        {
            // The alias record is built as in AnaCHinfo_ViewToSave, but sized from the MISC table.
            int structpostion = (int)device.MiscChParaLenTable[0];

            string streng = textBox_MISCCH_ALIAS.Text;

            Byte[] sendstring = System.Text.Encoding.Unicode.GetBytes(streng);
            Byte[] convertstring = System.Text.Encoding.Unicode.GetBytes(getConvertString(streng));
            Byte[] valueAll_1 = new Byte[structpostion];

            valueAll_1[0] = (Byte)sendstring.Length;

            for (int i = 0; i < sendstring.Length; i++)
                valueAll_1[i + 1] = sendstring[i];

            valueAll_1[structpostion / 2] = (Byte)convertstring.Length;

            for (int i = 0; i < convertstring.Length; i++)
                valueAll_1[i + structpostion / 2 + 1] = convertstring[i];

            if (info.ContainsKey(0))
            {
                info.Remove(0);//先清空键值对
            }
            info.Add(0, valueAll_1);//写通道别名

            // Maps the combobox position back to a type code; account counts the types that are
            // disabled. With all four types enabled, indices 0, 1, 2 and 3 give 0, 1, 4 and 5. If
            // no branch matches, the raw index is written.
            Byte[] valueAll_type = new Byte[1];
            valueAll_type[0] = (Byte)comboBox_MISC_DIGTYPE.SelectedIndex;

            Byte account = 0;

            if ((programe_f1type & UInt32.Parse("2")) != 0)
            {
                if ((Byte)comboBox_MISC_DIGTYPE.SelectedIndex == 0)
                {
                    valueAll_type[0] = 0;
                }
            }
            else
            {
                account++;
            }

            if ((programe_f1type & UInt32.Parse("4")) != 0)
            {
                if ((Byte)comboBox_MISC_DIGTYPE.SelectedIndex == 1 - account)
                {
                    valueAll_type[0] = 1;
                }
            }
            else
            {
                account++;
            }
            if ((programe_f1type & UInt32.Parse("2048")) != 0)
            {
                if ((Byte)comboBox_MISC_DIGTYPE.SelectedIndex == 4 - account-2)
                {
                    valueAll_type[0] = 4;
                }
            }
            else
            {
                account++;
            }

            if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
            {
                if ((Byte)comboBox_MISC_DIGTYPE.SelectedIndex == 5 - account - 2)
                {
                    valueAll_type[0] = 5;
                }
            }

            if (info.ContainsKey(1))
            {
                info.Remove(1);//先清空键值对
            }
            info.Add(1, valueAll_type);//写综合信道类型



            // The index is written as 16-bit big-endian. No selection (-1) is written as FF FF,
            // which the reader clamps to the last item.
            Byte[] valueAll_6 = new Byte[2];

            valueAll_6[0] = (Byte)(comboBox_MISC_DIGCHNUM.SelectedIndex >> 8);
            valueAll_6[1] = (Byte)(comboBox_MISC_DIGCHNUM.SelectedIndex & 0xFF);

            if (info.ContainsKey(2))
            {
                info.Remove(2);     //先清空键值对
            }
            info.Add(2, valueAll_6);      //写数字信道索引

            Byte[] valueAll_7 = new Byte[2];

            valueAll_7[0] = (Byte)(comboBox_MISC_ANACHNUM.SelectedIndex >> 8);
            valueAll_7[1] = (Byte)(comboBox_MISC_ANACHNUM.SelectedIndex & 0xFF);

            if (info.ContainsKey(3))
            {
                info.Remove(3);     //先清空键值对
            }
            info.Add(3, valueAll_7);      //写模拟信道索引

            Byte[] valueAll_8 = new Byte[1];

            // The hang time is cast to a byte, as the reader reads a single byte.
            valueAll_8[0] = (Byte)(numericUpDown_miscchhangtime.Value);

            if (info.ContainsKey(4))
            {
                info.Remove(4);     //先清空键值对
            }
            info.Add(4, valueAll_8);      //写保持时间

            Byte[] valueAll_9 = new Byte[1];

            // A transmit mode of -1 would be stored as 0xFF, and the reader keeps only its low
            // bit.
            valueAll_9[0] = (Byte)(comboBox_MISC_TX_MODE.SelectedIndex);

            if (info.ContainsKey(5))
            {
                info.Remove(5);     //先清空键值对
            }
            info.Add(5, valueAll_9);      //写发射模式
        }

        /// <summary>
        /// Shifts byte 0 of scan_key in every record that has it, after the referenced list gains
        /// (ad_type true) or loses an entry at info_index. Example with info_index 2: on insert a
        /// stored 2 becomes 3 and 1 stays; on delete 3 becomes 2 and 2 becomes 1.
        /// </summary>
        bool ChCallIdListNumindexAdjust(List<Dictionary<Byte, Byte[]>> infolist, Byte scan_key, Int32 info_index, bool ad_type)
        {
            bool flag = false;
            for (int i = 0; i < infolist.Count; i++)
            {

                Byte[] value = new Byte[0] { };

                flag = infolist[i].TryGetValue(scan_key, out value);
                if (flag == true)
                {
                    //更改列表引用
                    if (ad_type)
                    {
                        if (value[0] >= info_index )
                        {
                            // A byte at 255 wraps to 0 on increment, because byte arithmetic here
                            // is unchecked.
                            value[0]++;
                        }
                    }
                    //刪除列表引用
                    else
                    {
                        if (value[0] >= info_index)
                        {
                            // A reference of 0 is never decremented, so with info_index 0 it stays
                            // 0 instead of wrapping to 255.
                            if(value[0]>0)value[0]--;
                        }
                    }
                    // value is the same array already stored under the key, so the remove and add
                    // store it again without changing the record's contents.
                    if (infolist[i].ContainsKey(scan_key))
                    {
                        infolist[i].Remove(scan_key);//先清空键值对
                    }
                    infolist[i].Add(scan_key, value);//写hao

                }
            }
            // flag holds only the lookup result for the last record in the list, not whether any
            // record was changed.
            return flag;
        }

    }



}
