/*
 * Copies the stored settings of the VFO A channel into the form's controls, unpacking bytes into
 * check boxes, combo box selections, numeric fields and text. The data comes from four keyed
 * collections, read in this order: digital channel info, analog channel info, a third block
 * holding hang time and transmit mode, and finally the zone entry that picks the channel type.
 * Each setting is applied only when its key is present, so a missing key leaves that control as it
 * was. The analog block runs after the digital one and writes many of the same controls, so analog
 * values win wherever both exist. The scan, call and group combo boxes are rebuilt from shared
 * lists or tree nodes before their stored index is applied.
 */
using System;
using System.Management;
using System.Text;
using System.Windows.Forms;
using UserDevice;
using System.Data;





namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// RadioVFOADIGChInfoList, RadioVFOAANAChInfoList, RadioVFOAMICChInfoList and
        /// CommonVFOAZoneList must each hold an entry at index 0. Every stored byte array must also
        /// be long enough for the indexes read from it, or the element access throws.
        /// </summary>
        private void VFOA_CHinfo_SaveToView()
        {

            byte[] value = new byte[0];
            bool ret = false;
            bool Need_HYSoftware_Server = true;
            //数字ALIAS
            ret = this.RadioVFOADIGChInfoList[0].TryGetValue(0, out value);
            if (ret == true)
            {

                byte[] string_digital = new byte[1];
                // The name starts after a one-byte prefix and takes value.Length / 2 - 1 bytes,
                // decoded as UTF-16. For example, a 34-byte value gives 16 bytes, or 8 characters.
                // A value shorter than two bytes gives a negative size, which Array.Resize rejects
                // with an exception.
                Array.Resize<byte>(ref string_digital, (int)(value.Length / 2) - 1);
                Array.Copy(value, 1, string_digital, 0, string_digital.Length);
                this.textBox_VFOA_DIG_ALIAS.Text = "";
                this.textBox_VFOA_DIG_ALIAS.Text = System.Text.Encoding.Unicode.GetString(string_digital);
            }

            //VOC SEL
            ret = this.RadioVFOADIGChInfoList[0].TryGetValue(1, out value);
            if (ret == true)
            {
                // This is a linear search of Vocselvalue for the stored byte, and the combo index
                // is the position of the match. With no match, the selection stays as it was.
                for (int i = 0; i < this.Vocselvalue.Length; i++)
                {
                    if (this.Vocselvalue[i] == value[0])
                    {
                        comboBox_VFOA_VOCSEL.SelectedIndex = i;
                        break;
                    }
                }

            }


            //扫描表
            ret = this.RadioVFOADIGChInfoList[0].TryGetValue(15, out value);
            if (ret == true)
            {
               
                // The list is rebuilt with a "none" entry at index 0, followed by one name for
                // each scan list whose key 6 byte is 1 or 2. Other scan lists are skipped and take
                // no index.
                this.comboBox_VFOA_SCANLISTNUM.Items.Clear();
                this.comboBox_VFOA_SCANLISTNUM.Items.Add(this.res.GetString("NONE_STR[0]"));
                int scannum = 0;
                for (int sn = 0; sn < this.CommonScanList.Count; sn++)
                {
                    bool tmpret = false;
                    byte[] tmpvalue = new byte[0];

                    tmpret = this.CommonScanList[sn].TryGetValue(6, out tmpvalue);
                    if (tmpret == true)
                    {
                        if (tmpvalue[0] == 1 || tmpvalue[0] == 2)
                        {
                            byte[] scannameb = new byte[1];
                            scannum++;
                            // The stored byte is a 1-based position in CommonScanList, with 0
                            // meaning none, and it is rewritten in place to the position among the
                            // listed entries. Example: entries 0 and 2 qualify and entry 1 does
                            // not, so a stored 3 points at entry 2, the second qualifying one. It
                            // becomes 2 and selects the second name after "none". Since scannum
                            // never exceeds sn + 1, a rewritten value can't match a later entry.
                            if (value[0] - 1 == sn && value[0]!=0)
                            {
                                value[0] = (byte)scannum;
                            }
                            tmpret = this.CommonScanList[sn].TryGetValue(0, out scannameb);
                            if (tmpret == true)
                            {
                                byte[] scanname = new byte[1];
                                // Unlike the alias, a scan list name is every byte after the
                                // first, decoded as UTF-16.
                                Array.Resize<byte>(ref scanname, scannameb.Length - 1);
                                Array.Copy(scannameb, 1, scanname, 0, scanname.Length);
                                this.comboBox_VFOA_SCANLISTNUM.Items.Add(System.Text.Encoding.Unicode.GetString(scanname));
                            }
                        }
                    }
                   
                }

                // A stored index past the end of the rebuilt list falls back to 0, the "none"
                // entry.
                if (value[0] >= this.comboBox_VFOA_SCANLISTNUM.Items.Count)
                {
                    this.comboBox_VFOA_SCANLISTNUM.SelectedIndex = (int)0;
                }
                else
                {
                    this.comboBox_VFOA_SCANLISTNUM.SelectedIndex = (int)value[0];
                }
             
            }

            //MISC
            ret = this.RadioVFOADIGChInfoList[0].TryGetValue(2, out value);
            if (ret == true)
            {
                // A disabled check box keeps its current state; only enabled boxes take the stored
                // bits.
                if (this.checkBox_VFOA_rxonly.Enabled)
                {
                    this.checkBox_VFOA_rxonly.Checked = ((value[0] & 0x02) > 0) ? true : false;
                }

                // In byte 0, bit 0x01 drives auto scan, 0x02 receive only, 0x04 the csbk box, 0x08
                // urgency call and 0x20 encryption. The top two bits give the slot combo index,
                // from 0 to 3. For example, 0x61 ticks encryption and auto scan and selects slot
                // index 1.
                this.checkBox_VFOA_Urgencycall.Checked = ((value[0] & 0x08) > 0) ? true : false;
                this.checkBox_VFOA_encrypt_en.Checked = ((value[0] & 0x20) > 0) ? true : false;
                this.checkBox_VFOA_csbk.Checked = ((value[0] & 0x04) > 0) ? true : false;
                this.checkBox_VFOA_autoscan_en.Checked = ((value[0] & 0x01) > 0) ? true : false;
                this.comboBox_VFOA_slotnum.SelectedIndex = (value[0] & 0xC0) >> 6;


                // In byte 1, the low two bits select the direct mode TDMA entry, and bits 0x08,
                // 0x10 and 0x20 drive vox, levenet and TDMA adaption.
                this.comboBox_VFOA_direcmodetdmasel.SelectedIndex = (value[1] & 0x03);
                this.checkBox_VFOA_vox_en.Checked = ((value[1] & 0x08) > 0) ? true : false;
                this.checkBox_VFOA_levenet.Checked = ((value[1] & 0x10) > 0) ? true : false;
                if (this.checkBox_VFOA_tdmaadaption.Enabled)
                {
                    this.checkBox_VFOA_tdmaadaption.Checked = ((value[1] & 0x20) > 0) ? true : false;
                }
                if (this.checkBox_VFOA_txinterrupt.Enabled)
                {
                    // The top two bits of byte 1 pick the interrupt type: 0x40, 0x80 and 0xC0
                    // select the motoint, sicommint and hytint radio buttons. A value of 0 only
                    // clears the box and leaves the radio buttons untouched.
                    this.checkBox_VFOA_txinterrupt.Checked = ((value[1] & 0xC0) > 0) ? true : false;
                    if ((value[1] & 0xC0) == 0x40)
                    {
                        this.radioButton_VFOA_motoint.Checked = true;
                        this.radioButton_VFOA_sicommint.Checked = false;
                        this.radioButton_VFOA_hytint.Checked = false;
                    }
                    else if ((value[1] & 0xC0) == 0x80)
                    {
                        this.radioButton_VFOA_motoint.Checked = false;
                        this.radioButton_VFOA_sicommint.Checked = true;
                        this.radioButton_VFOA_hytint.Checked = false;
                    }
                    else if ((value[1] & 0xC0) == 0xC0)
                    {
                        this.radioButton_VFOA_motoint.Checked = false;
                        this.radioButton_VFOA_sicommint.Checked = false;
                        this.radioButton_VFOA_hytint.Checked = true;
                    }
                }

                if (this.checkBox_VFOA_extencrypt.Enabled)
                {
                    // When this box is enabled, bit 0x10 sets its state.
                    this.checkBox_VFOA_extencrypt.Checked = ((value[0] & 0x10) > 0) ? true : false;
                }

                if (this.checkBox_VFOA_duplexvoice.Enabled)
                {
                    // In byte 2, bit 0x01 sets duplex voice and bit 0x02 sets sfr. Key 2 therefore
                    // needs at least three bytes when either of these boxes is enabled.
                    this.checkBox_VFOA_duplexvoice.Checked = ((value[2] & 0x01) > 0) ? true : false;
                }

                if (this.checkBox_VFOA_sfr.Enabled)
                {
                    this.checkBox_VFOA_sfr.Checked = ((value[2] & 0x02) > 0) ? true : false;
                }

            }

            //频率
            ret = this.RadioVFOADIGChInfoList[0].TryGetValue(6, out value);
            if (ret == true)
            {
                // Four bytes, most significant first, hold the frequency in Hz, which is divided
                // down to MHz. For example, 435000000 becomes 435.0. The value is unsigned, so the
                // 2400 MHz band's frequencies above 2147 MHz keep their value.
                Double txfreq = ((uint)value[0] << 24) | (value[1] << 16) | (value[2] << 8) | (value[3]);
                txfreq /= 1000000.0;
                // A frequency outside the control's range is replaced by its minimum plus 0.5 MHz;
                // with a minimum of 400 this shows 400.5. Setting NumericUpDown.Value outside
                // Minimum to Maximum throws, and this check keeps a decoded value out of that
                // case.
                if ((decimal)txfreq < this.numericUpDown_VFOA_txfreq.Minimum || (decimal)txfreq > this.numericUpDown_VFOA_txfreq.Maximum)
                {
                    txfreq = (double)this.numericUpDown_VFOA_txfreq.Minimum + 0.5;
                }
                this.numericUpDown_VFOA_txfreq.Value = (decimal)txfreq;
            }

            ret = this.RadioVFOADIGChInfoList[0].TryGetValue(5, out value);
            if (ret == true)
            {
                // The receive frequency, key 5, uses the same big-endian Hz encoding and
                // out-of-range fallback as the transmit frequency.
                Double rxfreq = ((uint)value[0] << 24) | (value[1] << 16) | (value[2] << 8) | (value[3]);
                rxfreq /= 1000000.0;
                if ((decimal)rxfreq < this.numericUpDown_VFOA_rxfreq.Minimum || (decimal)rxfreq > this.numericUpDown_VFOA_rxfreq.Maximum)
                {
                    rxfreq = (double)this.numericUpDown_VFOA_rxfreq.Minimum + 0.5;
                }

                this.numericUpDown_VFOA_rxfreq.Value = (decimal)rxfreq;
            }

            ret = this.RadioVFOADIGChInfoList[0].TryGetValue(4, out value);
            if (ret == true)
            {
                // Keys 4 and 3 hold the txcc and rx_cc values in one byte each. The value must
                // fall inside the NumericUpDown range, or the assignment throws.
                this.numericUpDown_VFOA_txcc.Value = (int)value[0];
            }

            ret = this.RadioVFOADIGChInfoList[0].TryGetValue(3, out value);
            if (ret == true)
            {
                this.numericUpDown_VFOA_rx_cc.Value = (int)value[0];
            }

            ret = this.RadioVFOADIGChInfoList[0].TryGetValue(7, out value);
            if (ret == true)
            {
                // The call list combo has no "none" entry. Its items are the names from
                // CommonDMRCallIdList, each read from key 0 after its first byte, and entries
                // without a name are skipped.
                this.comboBox_VFOA_CALLLIST_NUM.Items.Clear();
                for (int i = 0; i < this.CommonDMRCallIdList.Count; i++)
                {
                    byte[] tmp = new byte[0];
                    ret = this.CommonDMRCallIdList[i].TryGetValue(0, out tmp);

                    if (ret == true)
                    {
                        byte[] call = new byte[1];
                        Array.Resize<byte>(ref call, tmp.Length - 1);
                        Array.Copy(tmp, 1, call, 0, call.Length);
                        String callname = System.Text.Encoding.Unicode.GetString(call);
                        this.comboBox_VFOA_CALLLIST_NUM.Items.Add(callname);
                    }
                }

                // An index past the end selects the last item. With an empty list that index is
                // -1, which leaves no item selected.
                if (value[0] >= this.comboBox_VFOA_CALLLIST_NUM.Items.Count)
                {
                    this.comboBox_VFOA_CALLLIST_NUM.SelectedIndex = this.comboBox_VFOA_CALLLIST_NUM.Items.Count - 1;
                }
                else
                {
                    this.comboBox_VFOA_CALLLIST_NUM.SelectedIndex = (int)value[0];
                }
            }

            ret = this.RadioVFOADIGChInfoList[0].TryGetValue(8, out value);
            if (ret == true)
            {
                this.comboBox_VFOA_GROUPLIST_NUM.Items.Clear();
                this.comboBox_VFOA_GROUPLIST_NUM.Items.Add(this.res.GetString("NONE_STR[0]"));
                // The group names come from the children of the tree node with this key, searched
                // through all levels. If no such node exists, tmptreenodes is empty and indexing
                // it throws.
                TreeNode[] tmptreenodes = this.treeView.Nodes.Find("DMR接收组列表节点", true);
                for (int i = 0; i < tmptreenodes[0].Nodes.Count; i++)
                    this.comboBox_VFOA_GROUPLIST_NUM.Items.Add(tmptreenodes[0].Nodes[i].Text);

                // An out-of-range index selects the last item, unlike the digital scan list, which
                // falls back to "none".
                if (value[0] >= this.comboBox_VFOA_GROUPLIST_NUM.Items.Count)
                {
                    this.comboBox_VFOA_GROUPLIST_NUM.SelectedIndex = (byte)(this.comboBox_VFOA_GROUPLIST_NUM.Items.Count - 1);
                }
                else
                {
                    this.comboBox_VFOA_GROUPLIST_NUM.SelectedIndex = (int)value[0];
                }
            }


            ret = this.RadioVFOADIGChInfoList[0].TryGetValue(10, out value);
            if (ret == true)
            {
                // Keys 10, 9 and 11 store the combo index directly, so a stored byte at or past
                // the item count makes SelectedIndex throw.
                this.comboBox_VFOA_pwrlevel.SelectedIndex = (int)value[0];
            }

            ret = this.RadioVFOADIGChInfoList[0].TryGetValue(9, out value);
            if (ret == true)
            {
                this.comboBox_VFOA_txadmit.SelectedIndex = (int)value[0];
            }

            ret = this.RadioVFOADIGChInfoList[0].TryGetValue(11, out value);
            if (ret == true)
            {
                this.comboBox_VFOA_tx_timeout.SelectedIndex = (int)value[0];
            }

            ret = this.RadioVFOADIGChInfoList[0].TryGetValue(12, out value);
            if (ret == true)
            {
                this.numericUpDown_VFOA_tx_resumetime.Value = (int)value[0];
            }

            // The key is read only if the encryption box is ticked (bit 0x20 of key 2, above).
            if (this.checkBox_VFOA_encrypt_en.Checked == true)
            {
                ret = this.RadioVFOADIGChInfoList[0].TryGetValue(13, out value);
                if (ret == true)
                {
                    // The first byte acts as a flag. Only when it is 1 are the next two bytes read
                    // as a big-endian 16-bit value, so 0x12, 0x34 gives 4660.
                    if (value[0] == 1)
                    {
                        this.numericUpDown_VFOA_encryptkey.Value = (value[1] << 8 | value[2]);
                    }
                }
            }
            //模入数据
            Need_HYSoftware_Server = true;
            //ALIAS
            ret = RadioVFOAANAChInfoList[0].TryGetValue(0, out value);
            if (ret == true)
            {
                // The analog alias is decoded the same way as the digital one and goes into the
                // same text box, so it replaces the digital alias when both keys exist.
                byte[] string_digital = new byte[1];
                Array.Resize<byte>(ref string_digital, (int)(value.Length / 2) - 1);
                Array.Copy(value, 1, string_digital, 0, string_digital.Length);
                this.textBox_VFOA_DIG_ALIAS.Text = "";
                this.textBox_VFOA_DIG_ALIAS.Text = System.Text.Encoding.Unicode.GetString(string_digital);
            }

            //扫描表
            ret = this.RadioVFOAANAChInfoList[0].TryGetValue(8, out value);
            if (ret == true)
            {
                // The analog scan list is rebuilt from the children of the tree node with this key
                // rather than from CommonScanList. The stored byte is used as the index directly,
                // with 0 meaning none and an out-of-range value picking the last item.
                this.comboBox_VFOA_SCANLISTNUM.Items.Clear();
                this.comboBox_VFOA_SCANLISTNUM.Items.Add(this.res.GetString("NONE_STR[0]"));
                TreeNode[] tmptreenodes = this.treeView.Nodes.Find("扫描列表节点", true);
                for (int i = 0; i < tmptreenodes[0].Nodes.Count; i++)
                    this.comboBox_VFOA_SCANLISTNUM.Items.Add(tmptreenodes[0].Nodes[i].Text);

                if (value[0] >= this.comboBox_VFOA_SCANLISTNUM.Items.Count)
                {
                    this.comboBox_VFOA_SCANLISTNUM.SelectedIndex = (byte)(this.comboBox_VFOA_SCANLISTNUM.Items.Count - 1);
                }
                else
                {
                    this.comboBox_VFOA_SCANLISTNUM.SelectedIndex = (int)value[0];
                }
            }

            ret = this.RadioVFOAANAChInfoList[0].TryGetValue(9, out value);
            if (ret == true)
            {
                // The squelch level byte is used directly as the combo index.
                this.comboBox_VFOA_analog_sqlevel.SelectedIndex = (int)value[0];
            }

            ret = this.RadioVFOAANAChInfoList[0].TryGetValue(1, out value);
            if (ret == true)
            {
                // Bits 0x01 and 0x02 of analog key 1 mean auto scan and receive only, as in
                // digital byte 0, but 0x08 is vox here. Bit 0x04 picks the channel select entry,
                // and only when ana_ch equals 2.
                if (this.checkBox_VFOA_rxonly.Enabled)
                {
                    this.checkBox_VFOA_rxonly.Checked = ((value[0] & 0x02) > 0) ? true : false;
                }
                this.checkBox_VFOA_autoscan_en.Checked = ((value[0] & 0x01) > 0) ? true : false;
                if (this.ana_ch == 2)
                {
                    this.comboBox_VFOA_ANA_CH_SEL.SelectedIndex = ((value[0] & 0x04) > 0) ? (int)1 : 0;
                }
                this.checkBox_VFOA_vox_en.Checked = ((value[0] & 0x08) > 0) ? true : false;

            }

            ret = this.RadioVFOAANAChInfoList[0].TryGetValue(3, out value);
            if (ret == true)
            {
                // The analog frequencies use keys 3 (transmit) and 2 (receive) with the same
                // encoding and fallback as the digital ones, and they overwrite the digital values
                // when present.
                Double txfreq = ((uint)value[0] << 24) | (value[1] << 16) | (value[2] << 8) | (value[3]);
                txfreq /= 1000000;
                if ((decimal)txfreq < this.numericUpDown_VFOA_txfreq.Minimum || (decimal)txfreq > this.numericUpDown_VFOA_txfreq.Maximum)
                {
                    txfreq = (double)this.numericUpDown_VFOA_txfreq.Minimum + 0.5;
                }
                this.numericUpDown_VFOA_txfreq.Value = (decimal)txfreq;
            }

            ret = this.RadioVFOAANAChInfoList[0].TryGetValue(2, out value);
            if (ret == true)
            {
                Double rxfreq = ((uint)value[0] << 24) | (value[1] << 16) | (value[2] << 8) | (value[3]);
                rxfreq /= 1000000;
                if ((decimal)rxfreq < this.numericUpDown_VFOA_rxfreq.Minimum || (decimal)rxfreq > this.numericUpDown_VFOA_rxfreq.Maximum)
                {
                    rxfreq = (double)this.numericUpDown_VFOA_rxfreq.Minimum + 0.5;
                }

                this.numericUpDown_VFOA_rxfreq.Value = (decimal)rxfreq;
            }

            ret = this.RadioVFOAANAChInfoList[0].TryGetValue(5, out value);
            if (ret == true)
            {
                // The analog power, admit, timeout and resume time values (keys 5, 4, 6 and 7)
                // overwrite the digital ones in the same controls.
                this.comboBox_VFOA_pwrlevel.SelectedIndex = (int)value[0];
            }

            ret = this.RadioVFOAANAChInfoList[0].TryGetValue(4, out value);
            if (ret == true)
            {
                this.comboBox_VFOA_txadmit.SelectedIndex = (int)value[0];
            }

            ret = this.RadioVFOAANAChInfoList[0].TryGetValue(6, out value);
            if (ret == true)
            {
                this.comboBox_VFOA_tx_timeout.SelectedIndex = (int)value[0];
            }

            ret = this.RadioVFOAANAChInfoList[0].TryGetValue(7, out value);
            if (ret == true)
            {
                this.numericUpDown_VFOA_tx_resumetime.Value = (int)value[0];
            }



            ret = this.RadioVFOAANAChInfoList[0].TryGetValue(10, out value);
            if (ret == true)
            {
                // For the receive tone, a zero in byte 1 means no tone, which is entry 0.
                // Otherwise bit 0x80 of byte 0 chooses DCS over CTCSS, and for DCS bit 0x20
                // chooses entry 3 over entry 2.
                if (value[1] == 0)
                {
                    this.comboBox_VFOA_RX_VOICETYPE.SelectedIndex = (int)0;
                }
                else
                {
                    if ((value[0] & 0x80) > 0)
                    {
                        //DCS
                        if ((value[0] & 0x20) > 0)
                        {
                            this.comboBox_VFOA_RX_VOICETYPE.SelectedIndex = (int)3;
                        }
                        else
                        {
                            this.comboBox_VFOA_RX_VOICETYPE.SelectedIndex = (int)2;
                        }
                        if (this.arbitrary_ctcssdcs == false)
                        {
                            // When arbitrary_ctcssdcs is false, byte 1 is a 1-based table index,
                            // so a stored 1 selects the first entry.
                            this.comboBox_VFOA_RX_DCSNUM.SelectedIndex = (int)(value[1] - 1);
                        }
                        else
                        {
                            // In arbitrary mode, bytes 2 and 3 hold the code big-endian. It is
                            // capped at 0x1FF and written in octal before passing through
                            // DCSCodecheck: 0x00, 0x53 is 83, written as "123", and the cap 0x1FF
                            // is written as "777".
                            int DCScode = (value[2] << 8) | value[3];
                            if (DCScode < 0)
                            {
                                DCScode = 0;
                            }
                            else if (DCScode > 0x1ff)
                            {
                                DCScode = 0x1ff;
                            }
                            string tmp = Convert.ToString(DCScode, 8);
                            this.textBox_VFOA_RX_DCSNUM.Text = DCSCodecheck(tmp);
                        }
                    }
                    else
                    {
                        //CTCSS
                        this.comboBox_VFOA_RX_VOICETYPE.SelectedIndex = (int)1;
                        if (this.arbitrary_ctcssdcs == false)
                        {
                            // The CTCSS table index is 1-based, like the DCS one.
                            this.comboBox_VFOA_RX_CTCSSNUM.SelectedIndex = (int)(value[1] - 1);
                        }
                        else
                        {
                            // Arbitrary CTCSS tones are stored in tenths, big-endian in bytes 2
                            // and 3. For example, 0x03, 0xE8 is 1000 and shows as 100.0.
                            Double ctcss = (value[2] << 8) | value[3];
                            ctcss /= 10.0f;
                            this.numericUpDown_VFOA_RX_CTCSSNUM.Value = (decimal)ctcss;
                        }
                    }
                }


                //下面处理亚音结尾音检测
                if ((value[0] & 0x06) == 0x02)
                {
                    this.comboBox_VFOA_TAILDET.SelectedIndex = (int)0;
                }
                else
                {
                    this.comboBox_VFOA_TAILDET.SelectedIndex = (int)1;
                }
            }

            //TX
            ret = this.RadioVFOAANAChInfoList[0].TryGetValue(11, out value);
            if (ret == true)
            {
                // The transmit tone decodes bytes 0 to 3 the same way as the receive tone, but has
                // no tail detection step.
                if (value[1] == 0)
                {
                    this.comboBox_VFOA_TX_VOICETYPE.SelectedIndex = (int)0;
                }
                else
                {
                    if ((value[0] & 0x80) > 0)
                    {
                        //DCS
                        if ((value[0] & 0x20) > 0)
                        {
                            this.comboBox_VFOA_TX_VOICETYPE.SelectedIndex = (int)3;
                        }
                        else
                        {
                            this.comboBox_VFOA_TX_VOICETYPE.SelectedIndex = (int)2;
                        }

                        if (this.arbitrary_ctcssdcs == false)
                        {
                            this.comboBox_VFOA_TX_DCSNUM.SelectedIndex = (int)(value[1] - 1);
                        }
                        else
                        {
                            int DCScode = (value[2] << 8) | value[3];
                            if (DCScode < 0)
                            {
                                DCScode = 0;
                            }
                            else if (DCScode > 0x1ff)
                            {
                                DCScode = 0x1ff;
                            }
                            string tmp = Convert.ToString(DCScode, 8);
                            this.textBox_VFOA_TX_DCSNUM.Text = DCSCodecheck(tmp);
                        }
                    }
                    else
                    {
                        //CTCSS
                        this.comboBox_VFOA_TX_VOICETYPE.SelectedIndex = (int)1;
                        if (this.arbitrary_ctcssdcs == false)
                        {
                            this.comboBox_VFOA_TX_CTCSSNUM.SelectedIndex = (int)(value[1] - 1);
                        }
                        else
                        {
                            Double ctcss = (value[2] << 8) | value[3];
                            ctcss /= 10.0f;
                            this.numericUpDown_VFOA_TX_CTCSSNUM.Value = (decimal)ctcss;
                        }
                    }

                }
            }

            Need_HYSoftware_Server = true;
            // In RadioVFOAMICChInfoList, key 4 sets the hang time. In key 5, a set bit 0x01 picks
            // transmit mode entry 1 and a clear bit picks entry 0.
            ret = this.RadioVFOAMICChInfoList[0].TryGetValue(4, out value);
            if (ret == true)
            {
                this.numericUpDown_VFOA_miscchhangtime.Value = (int)value[0];
            }

            ret = this.RadioVFOAMICChInfoList[0].TryGetValue(5, out value);
            if (ret == true)
            {
                if ((value[0] & 0x01) > 0)
                {
                    this.comboBox_VFOA_MISC_TX_MODE.SelectedIndex = (int)1;
                }
                else
                {
                    this.comboBox_VFOA_MISC_TX_MODE.SelectedIndex = (int)0;
                }
            }


            ret = this.CommonVFOAZoneList[0].TryGetValue(2, out value);
            if (ret == true)
            {
                // The zone entry's key 2 is 1-based, so a stored 1 selects channel type entry 0. A
                // stored 0 gives -1, which clears the selection.
                this.comboBox_VFOA_CHtype.SelectedIndex = (int)(value[0] - 1);
            }
            else
            {
                // A missing zone key leaves the channel type unchanged and only writes a
                // diagnostic line to the console.
                System.Console.WriteLine("未读出VFOA_ZONE_CH_INFO");
            }

        }
    }
}
