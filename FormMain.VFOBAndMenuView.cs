/*
 * Copies radio settings into the main form's controls. Each setting group is a dictionary from a
 * byte key to a byte array, and each key is decoded from bit fields, big-endian integers or UTF-16
 * names into a checkbox, combo, numeric box or text box. VFOB_CHinfo_SaveToView reads the first
 * entry of the digital, analog and misc VFO B lists and a zone list in a fixed order. The digital
 * and analog parts write many of the same controls, so an analog value replaces a digital one
 * whenever both keys exist. A missing key leaves its control as it was. DIG_ALARMinfo_SaveToView
 * looks up stored channels in alarm_CH_num, which DIG_ALARM_jumpCH_item_update rebuilds for the
 * selected zone, so that list must match the current zone first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Management;


namespace ZALRIVIA.EvriRix
{
    /// <summary>
    /// UI实现方法
    /// </summary>
    public partial class FormMain : Form
    {

        /// <summary>
        /// Fills the VFO B page in four passes: digital channel keys, analog channel keys, misc
        /// keys, then zone key 2. Each key is read from index 0 of its list. Later passes overwrite
        /// shared controls such as the alias box, the scan list combo, both frequency boxes and the
        /// power, admit, timeout and resume-time controls.
        /// </summary>
        private void VFOB_CHinfo_SaveToView()
        {
            byte[] info0 = new byte[0];
            bool rec = false;

            #region 激活名
            // Key 0 holds the alias: one leading byte, then UTF-16 text. Only Length/2 - 1 bytes
            // after the leading byte are decoded. For example, a 34-byte value gives 16 bytes,
            // which is 8 characters. A value shorter than 2 bytes gives a negative size, and
            // Array.Resize throws on that.
            rec = RadioVFOBDIGChInfoList[0].TryGetValue(0, out info0);
            if (rec)
            {
                byte[] new_name = new byte[1];
                Array.Resize(ref new_name, info0.Length / 2 - 1);
                Array.Copy(info0, 1, new_name, 0, new_name.Length);
                textBox_VFOB_DIG_ALIAS.Text = "";
                textBox_VFOB_DIG_ALIAS.Text = Encoding.Unicode.GetString(new_name);
            }
            #endregion

            #region 信道类型
            // The combo index is the position of the first Vocselvalue entry equal to byte 0. If
            // no entry matches, the current selection is kept.
            rec = RadioVFOBDIGChInfoList[0].TryGetValue(1, out info0);

            if (rec)
            {
                for (int size = 0; size < Vocselvalue.Length; size++)
                {
                    if (Vocselvalue[size] == info0[0])
                    {
                        comboBox_VFOB_VOCSEL.SelectedIndex = size;
                        break;
                    }
                }
            }
            #endregion

            #region 扫描列表序号
            // Key 15 holds a 1-based position in CommonScanList, where 0 means none. It is
            // converted below into a position in the rebuilt combo.
            rec = RadioVFOBDIGChInfoList[0].TryGetValue(15, out info0);
            if (rec)
            {
                // The array is cloned because byte 0 is rewritten during the loop. Without the
                // copy, the stored dictionary value would be changed.
                info0 = (byte[])info0.Clone();
                // The combo is rebuilt with the "none" text at index 0, followed by one entry for
                // each scan list whose key 6 is 1 or 2.
                comboBox_VFOB_SCANLISTNUM.Items.Clear();
                comboBox_VFOB_SCANLISTNUM.Items.Add(res.GetString("NONE_STR[0]"));
                int scan_list_size = 0;
                for (int size = 0; size < CommonScanList.Count; size++)
                {
                    bool get_info1 = false;
                    byte[] info1 = new byte[0];
                    get_info1 = CommonScanList[size].TryGetValue(6, out info1);
                    if (get_info1)
                    {
                        if ((info1[0] == 1 || info1[0] == 2))
                        {
                            byte[] rev_name_info = new byte[1];
                            scan_list_size++;

                            // Maps the stored list position to its combo position by counting only
                            // the listed scan lists. Example: key 6 values are 1, 0, 2, 1 and the
                            // stored value is 3. At size 2 the counter is 2, so 2 is selected:
                            // none, list 0, list 2. The new value is never above the old one, so
                            // later iterations cannot match again.
                            if ((info0[0] - 1 == size))
                            {
                                if (info0[0] != 0) info0[0] = (byte)scan_list_size;
                            }
                            get_info1 = CommonScanList[size].TryGetValue(0, out rev_name_info);
                            if (get_info1)
                            {

                                byte[] rev_real_name_info = new byte[1];

                                // The scan list name keeps every byte after the leading byte,
                                // unlike the alias above, and decodes them as UTF-16.
                                Array.Resize(ref rev_real_name_info, rev_name_info.Length - 1);
                                Array.Copy(rev_name_info, 1, rev_real_name_info, 0, rev_real_name_info.Length);
                                comboBox_VFOB_SCANLISTNUM.Items.Add(Encoding.Unicode.GetString(rev_real_name_info));
                            }
                        }
                    }
                }
                // A value past the end of the rebuilt combo falls back to index 0, the "none"
                // entry.
                if (info0[0] >= comboBox_VFOB_SCANLISTNUM.Items.Count)
                {
                    comboBox_VFOB_SCANLISTNUM.SelectedIndex = 0;
                }
                else
                {
                    comboBox_VFOB_SCANLISTNUM.SelectedIndex = info0[0];
                }
            }
            #endregion

            #region 信道属性

            // Key 2 is a set of flags. Byte 0: bit 0 autoscan, bit 1 rx only, bit 2 csbk, bit 3
            // urgency call, bit 5 encrypt, bits 7-6 slot index. Byte 1: bits 1-0 direct mode, bit
            // 3 vox, bit 4 levenet, bit 5 tdma adaption, bits 7-6 tx interrupt. Example: byte 0 =
            // 0x61 gives slot 1 with encrypt and autoscan on. A disabled checkbox keeps its state.
            rec = RadioVFOBDIGChInfoList[0].TryGetValue(2, out info0);
            if (rec)
            {
                if (this.checkBox_VFOB_rxonly.Enabled)
                {
                    checkBox_VFOB_rxonly.Checked = ((info0[0] & 0x02) > 0) ? true : false;
                }
                checkBox_VFOB_Urgencycall.Checked = ((info0[0] & 0x08) > 0) ? true : false;
                checkBox_VFOB_encrypt_en.Checked = ((info0[0] & 0x20) > 0) ? true : false;
                checkBox_VFOB_csbk.Checked = ((info0[0] & 0x04) > 0) ? true : false;
                checkBox_VFOB_autoscan_en.Checked = ((info0[0] & 0x01) > 0) ? true : false;
                comboBox_VFOB_slotnum.SelectedIndex = ((info0[0] & 0xC0) >> 6);
                comboBox_VFOB_direcmodetdmasel.SelectedIndex = (info0[1] & 0x3);
                checkBox_VFOB_vox_en.Checked = ((info0[1] & 0x08) > 0) ? true : false;
                checkBox_VFOB_levenet.Checked = ((info0[1] & 0x10) > 0) ? true : false;
                if (this.checkBox_VFOB_tdmaadaption.Enabled)
                {
                    checkBox_VFOB_tdmaadaption.Checked = ((info0[1] & 0x20) > 0) ? true : false;
                }
                if (this.checkBox_VFOB_txinterrupt.Enabled)
                {
                    // The interrupt box is ticked when either top bit is set. Values 0x40, 0x80
                    // and 0xC0 each tick one of the three radio buttons. A value of 0 leaves the
                    // radio buttons unchanged.
                    checkBox_VFOB_txinterrupt.Checked = ((info0[1] & 0xC0) > 0) ? true : false;
                    if ((info0[1] & 0xC0) == 0x40)
                    {
                        this.radioButton_VFOB_motoint.Checked = true;
                        this.radioButton_VFOB_sicommint.Checked = false;
                        this.radioButton_VFOB_hytint.Checked = false;
                    }
                    else if ((info0[1] & 0xC0) == 0x80)
                    {
                        this.radioButton_VFOB_motoint.Checked = false;
                        this.radioButton_VFOB_sicommint.Checked = true;
                        this.radioButton_VFOB_hytint.Checked = false;
                    }
                    else if ((info0[1] & 0xC0) == 0xC0)
                    {
                        this.radioButton_VFOB_motoint.Checked = false;
                        this.radioButton_VFOB_sicommint.Checked = false;
                        this.radioButton_VFOB_hytint.Checked = true;
                    }
                }
                if (this.checkBox_VFOB_extencrypt.Enabled)
                {
                    // With extencrypt enabled, bit 0x10 sets its state.
                    checkBox_VFOB_extencrypt.Checked = ((info0[0] & 0x10) > 0) ? true : false;
                }
                // Byte 2 is only read when the duplex voice or sfr box is enabled. In that case
                // key 2 must hold at least three bytes.
                if (this.checkBox_VFOB_duplexvoice.Enabled)
                {
                    checkBox_VFOB_duplexvoice.Checked = ((info0[2] & 0x01) > 0) ? true : false;
                }
                if (this.checkBox_VFOB_sfr.Enabled)
                {
                    checkBox_VFOB_sfr.Checked = ((info0[2] & 0x02) > 0) ? true : false;
                }
            }
            #endregion

            #region 信道属性
            rec = RadioVFOBDIGChInfoList[0].TryGetValue(6, out info0);
            if (rec)
            {
                // Key 6 is the tx frequency as a big-endian 32-bit count divided by one million.
                // For example, 400125000 becomes 400.125. A value outside the box's range is
                // replaced by Minimum + 0.5, so a Minimum of 400 shows 400.5.
                double data_tmp = (double)((uint)(info0[0]) << 24 | (info0[1]) << 16 | (info0[2]) << 8 | info0[3]);
                data_tmp = data_tmp / 1000000;
                if ((decimal)data_tmp < this.numericUpDown_VFOB_txfreq.Minimum || (decimal)data_tmp > this.numericUpDown_VFOB_txfreq.Maximum)
                {
                    data_tmp = (double)(double)this.numericUpDown_VFOB_txfreq.Minimum + 0.5;
                }
                this.numericUpDown_VFOB_txfreq.Value = (decimal)data_tmp;
            }
            // Key 5 is the rx frequency, decoded and range-checked the same way as key 6.
            rec = RadioVFOBDIGChInfoList[0].TryGetValue(5, out info0);
            if (rec)
            {
                double data_tmp = (double)((uint)(info0[0]) << 24 | (info0[1]) << 16 | (info0[2]) << 8 | info0[3]);
                data_tmp = data_tmp / 1000000;
                if ((decimal)data_tmp < this.numericUpDown_VFOB_rxfreq.Minimum || (decimal)data_tmp > this.numericUpDown_VFOB_rxfreq.Maximum)
                {
                    data_tmp = (double)(double)this.numericUpDown_VFOB_rxfreq.Minimum + 0.5;
                }
                this.numericUpDown_VFOB_rxfreq.Value = (decimal)data_tmp;
            }
            // Keys 4 and 3 are written to the tx and rx numeric boxes without clamping.
            // NumericUpDown.Value throws on a number outside Minimum..Maximum.
            rec = RadioVFOBDIGChInfoList[0].TryGetValue(4, out info0);
            if (rec)
            {

                this.numericUpDown_VFOB_txcc.Value = (decimal)info0[0];
            }
            rec = RadioVFOBDIGChInfoList[0].TryGetValue(3, out info0);
            if (rec)
            {
                this.numericUpDown_VFOB_rx_cc.Value = (decimal)info0[0];
            }
            // Key 7 indexes the call ID lists. The combo is rebuilt from each list's key 0 name,
            // skipping the leading byte, and it has no "none" entry.
            rec = RadioVFOBDIGChInfoList[0].TryGetValue(7, out info0);
            if (rec)
            {
                comboBox_VFOB_CALLLIST_NUM.Items.Clear();
                for (int size = 0; size < CommonDMRCallIdList.Count; size++)
                {
                    byte[] rev_name_info = new byte[0];
                    rec = CommonDMRCallIdList[size].TryGetValue((byte)0, out rev_name_info);
                    if (rec)
                    {
                        byte[] rev_real_name_info = new byte[1];
                        Array.Resize(ref rev_real_name_info, rev_name_info.Length - 1);
                        Array.Copy(rev_name_info, 1, rev_real_name_info, 0, rev_real_name_info.Length);
                        string name_ascii = Encoding.Unicode.GetString(rev_real_name_info);
                        comboBox_VFOB_CALLLIST_NUM.Items.Add(name_ascii);
                    }
                }
                // An index past the end selects the last item. If no names were added, Count - 1
                // is -1, which clears the selection.
                if (info0[0] >= comboBox_VFOB_CALLLIST_NUM.Items.Count)
                {
                    comboBox_VFOB_CALLLIST_NUM.SelectedIndex = comboBox_VFOB_CALLLIST_NUM.Items.Count - 1;
                }
                else
                {
                    comboBox_VFOB_CALLLIST_NUM.SelectedIndex = info0[0];
                }
            }
            // Key 8 chooses a receive group. The combo holds "none" at index 0, then the child
            // node texts of the tree node with that name, found at any depth. This assumes the
            // node exists, because nodes1[0] is read without a check.
            rec = RadioVFOBDIGChInfoList[0].TryGetValue(8, out info0);
            if (rec)
            {
                comboBox_VFOB_GROUPLIST_NUM.Items.Clear();
                comboBox_VFOB_GROUPLIST_NUM.Items.Add(res.GetString("NONE_STR[0]"));
                TreeNode[] nodes1 = treeView.Nodes.Find("DMR接收组列表节点", true);
                for (int j = 0; j < nodes1[0].Nodes.Count; j++) comboBox_VFOB_GROUPLIST_NUM.Items.Add(nodes1[0].Nodes[j].Text);
                if (info0[0] >= comboBox_VFOB_GROUPLIST_NUM.Items.Count)
                {
                    comboBox_VFOB_GROUPLIST_NUM.SelectedIndex = (byte)(comboBox_VFOB_GROUPLIST_NUM.Items.Count - 1);
                }
                else
                {
                    comboBox_VFOB_GROUPLIST_NUM.SelectedIndex = info0[0];
                }
            }
            // Keys 10, 9, 11 and 12 are used directly as combo indexes or as a numeric value, with
            // no range check.
            rec = RadioVFOBDIGChInfoList[0].TryGetValue(10, out info0);
            if (rec)
            {
                comboBox_VFOB_pwrlevel.SelectedIndex = info0[0];
            }
            rec = RadioVFOBDIGChInfoList[0].TryGetValue(9, out info0);
            if (rec)
            {
                comboBox_VFOB_txadmit.SelectedIndex = info0[0];
            }
            rec = RadioVFOBDIGChInfoList[0].TryGetValue(11, out info0);
            if (rec)
            {
                comboBox_VFOB_tx_timeout.SelectedIndex = info0[0];
            }
            rec = RadioVFOBDIGChInfoList[0].TryGetValue(12, out info0);
            if (rec)
            {
                this.numericUpDown_VFOB_tx_resumetime.Value = info0[0];
            }
            rec = RadioVFOBDIGChInfoList[0].TryGetValue(14, out info0);
            // Key 13 is read only when the encryption box is ticked (bit 0x20 of key 2, above).
            // The key-14 lookup result is replaced right after and never used.
            if (checkBox_VFOB_encrypt_en.Checked)
            {
                // Byte 0 must be 0x01 for the key to be shown. Bytes 1-2 form a big-endian value,
                // so 0x01 0x12 0x34 shows 4660.
                rec = RadioVFOBDIGChInfoList[0].TryGetValue(13, out info0);
                if (rec)
                {
                    if (info0[0] == 0x01)
                    {
                        numericUpDown_VFOB_encryptkey.Value = info0[1] << 8 | info0[2];
                    }
                }
            }
            #endregion
            #region 激活名
            // The analog alias uses the same decoding as the digital one and writes the same text
            // box, so it replaces the digital alias when both exist.
            rec = RadioVFOBANAChInfoList[0].TryGetValue(0, out info0);
            if (rec)
            {
                byte[] new_name = new byte[1];
                Array.Resize(ref new_name, info0.Length / 2 - 1);
                Array.Copy(info0, 1, new_name, 0, new_name.Length);
                textBox_VFOB_DIG_ALIAS.Text = "";
                textBox_VFOB_DIG_ALIAS.Text = Encoding.Unicode.GetString(new_name);
            }
            #endregion

            #region 扫描列表序号
            // Analog key 8 rebuilds the scan list combo from the scan list tree node, not from
            // CommonScanList. An index past the end selects the last item.
            rec = RadioVFOBANAChInfoList[0].TryGetValue(8, out info0);
            if (rec)
            {
                comboBox_VFOB_SCANLISTNUM.Items.Clear();
                comboBox_VFOB_SCANLISTNUM.Items.Add(res.GetString("NONE_STR[0]"));
                TreeNode[] nodes1 = treeView.Nodes.Find("扫描列表节点", true);
                for (int j = 0; j < nodes1[0].Nodes.Count; j++) comboBox_VFOB_SCANLISTNUM.Items.Add(nodes1[0].Nodes[j].Text);
                if (info0[0] >= comboBox_VFOB_SCANLISTNUM.Items.Count)
                {
                    comboBox_VFOB_SCANLISTNUM.SelectedIndex = (byte)(comboBox_VFOB_SCANLISTNUM.Items.Count - 1);
                }
                else
                {
                    comboBox_VFOB_SCANLISTNUM.SelectedIndex = info0[0];
                }
            }

            #endregion

            #region 静噪等级
            // Key 9 is the squelch level, used directly as the combo index.
            rec = RadioVFOBANAChInfoList[0].TryGetValue(9, out info0);
            if (rec)
            {
                comboBox_VFOB_analog_sqlevel.SelectedIndex = info0[0];
            }
            #endregion

            #region 信道属性
            // Analog key 1 flags: bit 0 autoscan, bit 1 rx only, bit 2 channel select (only read
            // when ana_ch is 2), bit 3 vox.
            rec = RadioVFOBANAChInfoList[0].TryGetValue(1, out info0);
            if (rec)
            {
                if (this.checkBox_VFOB_rxonly.Enabled)
                {
                    checkBox_VFOB_rxonly.Checked = ((info0[0] & 0x02) > 0) ? true : false;
                }
                checkBox_VFOB_autoscan_en.Checked = ((info0[0] & 0x01) > 0) ? true : false;
                if (ana_ch == 2)
                {
                    comboBox_VFOB_ANA_CH_SEL.SelectedIndex = (info0[0] & 0x04) > 0 ? 1 : 0;
                }
                checkBox_VFOB_vox_en.Checked = ((info0[0] & 0x08) > 0) ? true : false;
            }
            #endregion

            #region 信道属性
            // Analog keys 3 (tx) and 2 (rx) are frequencies with the same encoding and fallback as
            // digital keys 6 and 5.
            rec = RadioVFOBANAChInfoList[0].TryGetValue(3, out info0);
            if (rec)
            {
                double data_tmp = (double)((uint)(info0[0]) << 24 | (info0[1]) << 16 | (info0[2]) << 8 | info0[3]);
                data_tmp = data_tmp / 1000000;
                if ((decimal)data_tmp < this.numericUpDown_VFOB_txfreq.Minimum || (decimal)data_tmp > this.numericUpDown_VFOB_txfreq.Maximum)
                {
                    data_tmp = (double)(double)this.numericUpDown_VFOB_txfreq.Minimum + 0.5;
                }
                this.numericUpDown_VFOB_txfreq.Value = (decimal)data_tmp;
            }
            rec = RadioVFOBANAChInfoList[0].TryGetValue(2, out info0);
            if (rec)
            {
                double data_tmp = (double)((uint)(info0[0]) << 24 | (info0[1]) << 16 | (info0[2]) << 8 | info0[3]);
                data_tmp = data_tmp / 1000000;
                if ((decimal)data_tmp < this.numericUpDown_VFOB_rxfreq.Minimum || (decimal)data_tmp > this.numericUpDown_VFOB_rxfreq.Maximum)
                {
                    data_tmp = (double)(double)this.numericUpDown_VFOB_rxfreq.Minimum + 0.5;
                }
                this.numericUpDown_VFOB_rxfreq.Value = (decimal)data_tmp;
            }
            // Analog keys 5, 4, 6 and 7 set power, admit, timeout and resume time, overwriting the
            // digital values.
            rec = RadioVFOBANAChInfoList[0].TryGetValue(5, out info0);
            if (rec)
            {
                comboBox_VFOB_pwrlevel.SelectedIndex = info0[0];
            }
            rec = RadioVFOBANAChInfoList[0].TryGetValue(4, out info0);
            if (rec)
            {
                comboBox_VFOB_txadmit.SelectedIndex = info0[0];
            }
            rec = RadioVFOBANAChInfoList[0].TryGetValue(6, out info0);
            if (rec)
            {
                comboBox_VFOB_tx_timeout.SelectedIndex = info0[0];
            }
            rec = RadioVFOBANAChInfoList[0].TryGetValue(7, out info0);
            if (rec)
            {
                this.numericUpDown_VFOB_tx_resumetime.Value = info0[0];
            }
            // Key 10 is the rx tone. Byte 1 = 0 means no tone (index 0). Otherwise bit 7 of byte 0
            // picks DCS, with bit 5 choosing index 3 over 2. If bit 7 is clear, it is CTCSS at
            // index 1. Byte 1 is a 1-based table index unless arbitrary_ctcssdcs is set; in that
            // case bytes 2-3 hold the value.
            rec = RadioVFOBANAChInfoList[0].TryGetValue(10, out info0);
            if (rec)
            {
                if (info0[1] == 0) comboBox_VFOB_RX_VOICETYPE.SelectedIndex = 0;
                else
                {
                    if ((info0[0] & 0x80) > 0)
                    {
                        if ((info0[0] & 0x20) > 0)
                        {
                            comboBox_VFOB_RX_VOICETYPE.SelectedIndex = 3;
                        }
                        else
                        {
                            comboBox_VFOB_RX_VOICETYPE.SelectedIndex = 2;
                        }
                        if (!arbitrary_ctcssdcs)
                        {
                            comboBox_VFOB_RX_DCSNUM.SelectedIndex = info0[1] - 1;
                        }
                        else
                        {
                            // The big-endian code is capped at 0x1FF and written in octal before
                            // DCSCodecheck. For example, 0x0013 (19) becomes "23".
                            int data_tmp = info0[2] << 8 | info0[3];
                            if (data_tmp < 0)
                            {
                                data_tmp = 0;
                            }
                            else if (data_tmp > 0x1ff)
                            {
                                data_tmp = 0x1ff;
                            }
                            string dcs_txt = System.Convert.ToString(data_tmp, 8);
                            textBox_VFOB_RX_DCSNUM.Text = DCSCodecheck(dcs_txt);
                        }
                    }
                    else
                    {
                        comboBox_VFOB_RX_VOICETYPE.SelectedIndex = 1;
                        if (!arbitrary_ctcssdcs)
                        {
                            comboBox_VFOB_RX_CTCSSNUM.SelectedIndex = info0[1] - 1;
                        }
                        else
                        {
                            // In arbitrary CTCSS mode, bytes 2-3 are tenths of a unit. For
                            // example, 0x0377 (887) shows 88.7.
                            double data_tmp = info0[2] << 8 | info0[3];
                            data_tmp /= 10;
                            numericUpDown_VFOB_RX_CTCSSNUM.Value = (decimal)data_tmp;
                        }
                    }
                }
                // Tail detection uses bits 2-1 of byte 0: exactly 01 selects index 0, and any
                // other value selects 1. This runs even when byte 1 is 0.
                if ((info0[0] & 0x06) == 0x02)
                {
                    comboBox_VFOB_TAILDET.SelectedIndex = 0;
                }
                else
                {
                    comboBox_VFOB_TAILDET.SelectedIndex = 1;
                }
            }

            // Key 11 is the tx tone, with the same layout as key 10 but without the tail field.
            rec = RadioVFOBANAChInfoList[0].TryGetValue(11, out info0);
            if (rec)
            {
                if (info0[1] == 0) comboBox_VFOB_TX_VOICETYPE.SelectedIndex = 0;
                else
                {
                    if ((info0[0] & 0x80) > 0)
                    {
                        if ((info0[0] & 0x20) > 0)
                        {
                            comboBox_VFOB_TX_VOICETYPE.SelectedIndex = 3;
                        }
                        else
                        {
                            comboBox_VFOB_TX_VOICETYPE.SelectedIndex = 2;
                        }
                        if (!arbitrary_ctcssdcs)
                        {
                            comboBox_VFOB_TX_DCSNUM.SelectedIndex = info0[1] - 1;
                        }
                        else
                        {
                            int data_tmp = info0[2] << 8 | info0[3];
                            if (data_tmp < 0)
                            {
                                data_tmp = 0;
                            }
                            else if (data_tmp > 0x1ff)
                            {
                                data_tmp = 0x1ff;
                            }
                            string dcs_txt = System.Convert.ToString(data_tmp, 8);
                            textBox_VFOB_TX_DCSNUM.Text = DCSCodecheck(dcs_txt);
                        }
                    }
                    else
                    {
                        comboBox_VFOB_TX_VOICETYPE.SelectedIndex = 1;
                        if (!arbitrary_ctcssdcs)
                        {
                            comboBox_VFOB_TX_CTCSSNUM.SelectedIndex = info0[1] - 1;
                        }
                        else
                        {
                            double data_tmp = info0[2] << 8 | info0[3];
                            data_tmp /= 10;
                            numericUpDown_VFOB_TX_CTCSSNUM.Value = (decimal)data_tmp;
                        }
                    }
                }
            }
            #endregion
            #region
            // Misc key 4 sets the hang time. Bit 0 of key 5 selects tx mode index 1 when set and 0
            // when clear.
            rec = RadioVFOBMICChInfoList[0].TryGetValue(4, out info0);
            if (rec)
            {
                this.numericUpDown_VFOB_miscchhangtime.Value = info0[0];
            }
            rec = RadioVFOBMICChInfoList[0].TryGetValue(5, out info0);
            if (rec)
            {
                if ((info0[0] & 0x01) > 0)
                {
                    this.comboBox_VFOB_MISC_TX_MODE.SelectedIndex = 1;
                }
                else
                {
                    this.comboBox_VFOB_MISC_TX_MODE.SelectedIndex = 0;
                }
            }
            #endregion
            // Byte 3 of zone key 2 is 1-based, so a stored 1 selects channel type index 0. This
            // zone entry comes from CommonVFOAZoneList.
            rec = CommonVFOAZoneList[0].TryGetValue((byte)2, out info0);
            if (rec)
            {
                comboBox_VFOB_CHtype.SelectedIndex = info0[3] - 1;
            }
            else System.Console.WriteLine("未读出VFOB_ZONE_CH_INFO");
        }

        /// <summary>
        /// Byte 0 of key 0 ticks the box when 1 and clears it when 0. Any other value leaves the
        /// box unchanged.
        /// </summary>
        private void DUAL_BANDinfo_SaveToView(Dictionary<byte, byte[]> info)
        {
            byte[] _info = new byte[0];
            bool s = false;
            s = info.TryGetValue(0, out _info);
            if (s)
            {
                if (_info[0] == 1)
                {
                    checkBox_appoint_initZONE.Checked = true;
                }
                else if (_info[0] == 0)
                {
                    checkBox_appoint_initZONE.Checked = false;
                }
            }
        }
        /// <summary>
        /// Keys 0 and 2 take a zone from byte 0, and keys 1 and 3 take a channel from byte 2. The
        /// sbyte cast turns 0xFF into -1, which clears a ComboBox selection. Other values from 0x80
        /// to 0xFE become negatives below -1, which SelectedIndex rejects.
        /// </summary>
        private void WAIT_info_SaveToView(Dictionary<byte, byte[]> info)
        {
            byte[] _info = new byte[0];
            bool s = false;
            s = info.TryGetValue(0, out _info);
            if (s)
            {
                comboBox_appoint_waitZONE_A.SelectedIndex = (sbyte)_info[0];
            }
            s = info.TryGetValue(1, out _info);
            if (s)
            {
                comboBox_appoint_waitCH_A.SelectedIndex = (sbyte)_info[2];
            }
            s = info.TryGetValue(2, out _info);
            if (s)
            {
                System.Console.WriteLine("WZONE_B={0}", _info[0]);
                comboBox_appoint_waitZONE_B.SelectedIndex = (sbyte)_info[0];
            }
            s = info.TryGetValue(3, out _info);
            if (s)
            {
                comboBox_appoint_waitCH_B.SelectedIndex = (sbyte)_info[2];
            }
        }
        /// <summary>
        /// Key 0 is a 1-based alarm type, keys 1 and 3 are numbers, key 2 is 1 or 0, and key 6 is
        /// non-zero for hold. Keys 4 and 5 choose the jump zone and channel.
        /// </summary>
        private void DIG_ALARMinfo_SaveToView(Dictionary<byte, byte[]> info)
        {
            byte[] _info = new byte[0];
            bool s = false;
            s = info.TryGetValue(0, out _info);
            if (s)
            {
                comboBox_DIG_alarm_type.SelectedIndex = _info[0] - 1;
            }
            s = info.TryGetValue(1, out _info);
            if (s)
            {
                numericUpDown_DIG_alarm_retries_num.Value = (decimal)_info[0];
            }
            s = info.TryGetValue(2, out _info);
            if (s)
            {
                if (_info[0] == 0x01) checkBox_DIG_alarm_Auto_en.Checked = true;
                else if (_info[0] == 0) checkBox_DIG_alarm_Auto_en.Checked = false;
            }
            s = info.TryGetValue(3, out _info);
            if (s)
            {
                numericUpDown_DIG_alarm_Microphone_Duration.Value = (decimal)_info[0];
            }
            s = info.TryGetValue(6, out _info);
            if (s)
            {
                checkBox_alarm_channel_hold.Checked = (_info[0] == 0) ? false : true;
            }
            s = info.TryGetValue(4, out _info);
            if (s)
            {
                // A zone index within the combo is selected; any other index falls back to zone 0.
                if (comboBox_DIG_alarm_jumpto_Zone.Items.Count > _info[0])
                {
                    comboBox_DIG_alarm_jumpto_Zone.SelectedIndex = _info[0];
                }
                else
                {
                    comboBox_DIG_alarm_jumpto_Zone.SelectedIndex = 0;
                }
            }
            else
            {
                System.Console.WriteLine("33333333");
                // With no key 4, the current index is assigned back to itself, so the selection
                // does not change.
                comboBox_DIG_alarm_jumpto_Zone.SelectedIndex = comboBox_DIG_alarm_jumpto_Zone.SelectedIndex;
            }
            s = info.TryGetValue(5, out _info);
            if (s)
            {
                if (comboBox_DIG_alarm_jumpto_Ch.Items.Count != 0)
                {

                    // Byte 2 of key 5 is matched against each alarm_CH_num entry's Value. The
                    // index of the first match is the combo index, because the combo and the list
                    // are filled in step. With no match, the selection is left as it is.
                    int ch_index = _info[2];
                    for (int i = 0; i < alarm_CH_num.Count(); i++)
                    {
                        FormMain.DataItem Item = alarm_CH_num[i];
                        if (Item.Value == ch_index)
                        {
                            if (i < comboBox_DIG_alarm_jumpto_Ch.Items.Count)
                            {
                                comboBox_DIG_alarm_jumpto_Ch.SelectedIndex = i;
                            }
                            else
                            {
                                comboBox_DIG_alarm_jumpto_Ch.SelectedIndex = 0;
                                System.Console.WriteLine("自动跳转信道序号错误");
                            }
                            break;
                        }
                    }

                }
                else
                {
                    // With an empty combo, a single placeholder item is added and selected.
                    comboBox_DIG_alarm_jumpto_Ch.Items.Add("无");
                    comboBox_DIG_alarm_jumpto_Ch.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Rebuilds the alarm jump-channel combo and alarm_CH_num for the selected zone, keeping
        /// the previous selection when it is still in range. Digital channels come from the DMR
        /// node and lists under zone type code 1. They come from the NXDN node and lists under code
        /// 5 instead when programe_f1type has the DBT_DEVICEARRIVAL bit. Analog channels use code
        /// 2.
        /// </summary>
        private void DIG_ALARM_jumpCH_item_update()
        {
            bool rec = false;

            byte[] info0 = new byte[0];
            byte[] info1 = new byte[0];
            byte[] info2 = new byte[0];
            byte[] rev_call_list = new byte[0];
            int ch_base_for_zone = 1;

            TreeNode[] nodes1 = treeView.Nodes.Find("DMR数字信道节点", true);
            List<Dictionary<byte, byte[]>> ChInfoList = RadioDMRChInfoList;
            List<Dictionary<byte, byte[]>> CallInfoList = CommonDMRCallIdList;
            if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
            {
                nodes1 = treeView.Nodes.Find("NXDN数字信道节点", true);
                ch_base_for_zone = 5;
                ChInfoList = RadioNXDNChInfoList;
                CallInfoList = CommonNXDNCallIdList;
            }

            TreeNode[] nodes2 = treeView.Nodes.Find("模拟信道节点", true);

            // The list and combo are cleared before the zone check, so with no zone selected both
            // stay empty on return.
            alarm_CH_num.Clear();
            int selecctindex = comboBox_DIG_alarm_jumpto_Ch.SelectedIndex;
            comboBox_DIG_alarm_jumpto_Ch.Items.Clear();

            if (comboBox_DIG_alarm_jumpto_Zone.SelectedIndex < 0) return;

            // Zone key 1 byte 0 is the channel count. Zone key 2 holds 3 bytes per channel: a type
            // code, then a big-endian index. For example, 01 00 05 is digital channel 5 when the
            // code is 1.
            rec = CommonZoneList[comboBox_DIG_alarm_jumpto_Zone.SelectedIndex].TryGetValue(1, out info0);
            if (rec)
            {
                rec = CommonZoneList[comboBox_DIG_alarm_jumpto_Zone.SelectedIndex].TryGetValue(2, out info1);
                for (int size = 0; size < info0[0]; size++)
                {
                    int ch_inf = info1[size * 3 + 1] << 8 | info1[size * 3 + 2] & 0x00FF;
                    if (info1[size * 3] == ch_base_for_zone)
                    {
                        // A digital channel is added only if its index is below the tree node
                        // count and its call list (channel key 7) has 0 in byte 0 of key 1.
                        if (ch_inf < nodes1[0].Nodes.Count)
                        {
                            //获取指定信道名
                            if (!ChInfoList[ch_inf].TryGetValue((byte)7, out info2))
                            {
                                System.Console.WriteLine("get call list num error");
                            }
                            if (!CallInfoList[(byte)info2[0]].TryGetValue((byte)1, out rev_call_list))
                            {
                                System.Console.WriteLine("get call list type error");
                            }
                            else
                            {
                                if (rev_call_list[0] == 0)
                                {
                                    comboBox_DIG_alarm_jumpto_Ch.Items.Add(nodes1[0].Nodes[ch_inf].Text);
                                    alarm_CH_num.Add(new FormMain.DataItem(ch_base_for_zone, size));
                                }
                                else
                                {
                                    System.Console.WriteLine("不是组呼");
                                }
                            }
                        }
                    }
                    // Analog channels are added only when the alarm type combo is at index 2.
                    if ((comboBox_DIG_alarm_type.SelectedIndex == 2) && (info1[size * 3] == 2))
                    {
                        comboBox_DIG_alarm_jumpto_Ch.Items.Add(nodes2[0].Nodes[ch_inf].Text);
                        alarm_CH_num.Add(new FormMain.DataItem(2, size));
                    }
                }
            }
            else
            {
                Console.WriteLine("rec=false");
            }
            // The saved selection is restored if still in range; otherwise the first item is
            // selected when any exist.
            if (selecctindex >= 0 && selecctindex < comboBox_DIG_alarm_jumpto_Ch.Items.Count)
            {
                comboBox_DIG_alarm_jumpto_Ch.SelectedIndex = selecctindex;
            }
            else if (comboBox_DIG_alarm_jumpto_Ch.Items.Count > 0)
            {
                comboBox_DIG_alarm_jumpto_Ch.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Reads five groups in order: basic (info0), scan (info1), contacts (info2), settings
        /// (info3) and call records (info4). Most flags are either a whole byte equal to 1 or a
        /// single bit. A missing key writes a console message and leaves the control unchanged.
        /// </summary>
        private void MENU_UIinfo_SaveToView(Dictionary<byte, byte[]> info0, Dictionary<byte, byte[]> info1, Dictionary<byte, byte[]> info2, Dictionary<byte, byte[]> info3, Dictionary<byte, byte[]> info4)
        {
            byte[] _info = new byte[0];
            bool s = false;
            s = info0.TryGetValue(0, out _info);
            if (s)
            {
                comboBox_Menu_suspension_time.SelectedIndex = _info[0];
            }
            s = info0.TryGetValue(1, out _info);
            if (s)
            {
                checkBox_Menu_message.Checked = (_info[0] == 1) ? true : false;
            }
            else { System.Console.WriteLine("get jiben 01 err"); };
            s = info1.TryGetValue(0, out _info);
            if (s)
            {
                checkBox_Menu_scan.Checked = (_info[0] == 1) ? true : false;
            }
            else { System.Console.WriteLine("get 扫描 00 err"); };
            s = info1.TryGetValue(1, out _info);
            if (s)
            {
                checkBox_Menu_Edit_list.Checked = (_info[0] == 1) ? true : false;
            }
            else { System.Console.WriteLine("get 扫描 01 err"); };
            s = info2.TryGetValue(0, out _info);
            if (s)
            {
                // Byte 0 bits 0-4 tick call reminder, intercom detection, monitor, intercom and
                // remote shutdown in that order.
                checkBox_Menu_Call_reminder.Checked = ((_info[0] & 0x01) > 0) ? true : false;
                checkBox_Menu_Intercom_detection.Checked = ((_info[0] & 0x02) > 0) ? true : false;
                checkBox_Menu_monitor.Checked = ((_info[0] & 0x04) > 0) ? true : false;
                checkBox_Menu_intercom_en.Checked = ((_info[0] & 0x08) > 0) ? true : false;
                checkBox_Menu_Remote_shut.Checked = ((_info[0] & 0x10) > 0) ? true : false;
            }
            else { System.Console.WriteLine("get 联系人 00 err"); };
            s = info3.TryGetValue(0, out _info);
            if (s)
            {
                // Settings key 0 spans five bytes. The key tone and language combos are only set
                // to index 1 when their bit is set, and are never reset when it is clear.
                checkBox_Menu_out_net.Checked = ((_info[0] & 0x01) > 0) ? true : false;
                checkBox_Menu_Tone_hint.Checked = ((_info[0] & 0x02) > 0) ? true : false;
                if ((_info[0] & 0x04) > 0)
                {
                    comboBox_Menu_keytone.SelectedIndex = 1;
                }
                checkBox_Menu_Power.Checked = ((_info[0] & 0x08) > 0) ? true : false;
                checkBox_Menu_LED.Checked = ((_info[0] & 0x10) > 0) ? true : false;
                checkBox_Menu_static_manic.Checked = ((_info[0] & 0x20) > 0) ? true : false;
                checkBox_Menu_encry.Checked = ((_info[0] & 0x40) > 0) ? true : false;
                checkBox_Menu_VOX.Checked = ((_info[0] & 0x80) > 0) ? true : false;
                checkBox_Menu_key_lock.Checked = ((_info[1] & 0x01) > 0) ? true : false;
                // This reads bits 2..1 of byte 1, beside the key lock bit. The result must be
                // 0..3 to be valid for the combo.
                comboBox_Menu_keybord_lock_time.SelectedIndex = (_info[1] & 0x06) >> 1;
                checkBox_Menu_Ch_Dis.Checked = ((_info[2] & 0x01) > 0) ? true : false;
                // The two-bit display type goes through {0,2,1,3}, so raw 1 selects index 2 and
                // raw 2 selects index 1.
                comboBox_Menu_CH_dis_type.SelectedIndex = new int[] { 0, 2, 1, 3 }[(_info[2] & 0x06) >> 1];
                checkBox_Menu_backlight.Checked = ((_info[3] & 0x01) > 0) ? true : false;
                // Bits 3-1 of byte 3 give a backlight time index from 0 to 7.
                comboBox_Menu_backlight_time.SelectedIndex = (_info[3] & 0x0E) >> 1;
                if ((_info[4] & 0x01) > 0)
                {
                    comboBox_Menu_language.SelectedIndex = 1;
                }
                checkBox_Menu_bootlogo.Checked = ((_info[4] & 0x02) > 0) ? true : false;
            }
            else { System.Console.WriteLine("get 设置 00 err"); };

            s = info4.TryGetValue(0, out _info);
            if (s)
            {
                // Each call record flag is ticked only when its byte equals exactly 1.
                checkBox_Menu_miss_call.Checked = (_info[0] == 1) ? true : false;
            }
            else { System.Console.WriteLine("get 呼叫记录 00 err"); };

            s = info4.TryGetValue(1, out _info);
            if (s)
            {
                checkBox_Menu_receve_call.Checked = (_info[0] == 1) ? true : false;
            }
            else { System.Console.WriteLine("get 呼叫记录 01 err"); };
            s = info4.TryGetValue(2, out _info);
            if (s)
            {
                checkBox_Menu_Dialed_call.Checked = (_info[0] == 1) ? true : false;
            }
            else { System.Console.WriteLine("get 呼叫记录 02 err"); };

        }
    }
}
