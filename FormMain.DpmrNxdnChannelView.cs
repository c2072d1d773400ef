/*
 * Moves channel and base-station settings between tag-keyed byte-array dictionaries and the
 * controls of the main form. The SaveToView methods read module setup, DPMR channel and NXDN
 * channel records and set combo boxes, check boxes, text boxes and numeric controls; a tag missing
 * from the record leaves its control unchanged. The ViewToSave methods go the other way for DMR,
 * DFR and DPMR base info, building buffers sized by the device length tables and replacing any
 * earlier entry for the same tag. Loading a channel also rebuilds its scan list, call list, group
 * list and key combos from the form's shared lists and tree view before choosing the stored
 * selection. Within a loader, the function-option tag must be applied before the DPMR encryption
 * key, because that key is read only when its check box is already checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Text;
namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Copies a module setup record into the module setup controls, one tag at a time. Each
        /// stored byte is used directly as a combo index or numeric value, so it must be a valid
        /// index or lie within the control's Minimum and Maximum, since both setters throw
        /// ArgumentOutOfRangeException otherwise.
        /// </summary>
        private void ModuleSetupInfo_SaveToView(Dictionary<byte, byte[]> info)
        {
            // TryGetValue replaces this empty array on every lookup and sets it to null on a miss,
            // so setupinfo is read only after a true result.
            byte[] setupinfo = new byte[] { };
            bool ret = false;
            // The EX_IO value holds one combo index per byte, one byte for each external IO line.
            ret = info.TryGetValue((byte)ModuleSetup_Enum.EX_IO, out setupinfo);
            if (ret == true)
            {
                // The first seven lines are always loaded, so the EX_IO value needs at least seven
                // bytes.
                comboBox_ModuleSetupInfo_exio0.SelectedIndex = (int)setupinfo[0];
                comboBox_ModuleSetupInfo_exio1.SelectedIndex = (int)setupinfo[1];
                comboBox_ModuleSetupInfo_exio2.SelectedIndex = (int)setupinfo[2];
                comboBox_ModuleSetupInfo_exio3.SelectedIndex = (int)setupinfo[3];
                comboBox_ModuleSetupInfo_exio4.SelectedIndex = (int)setupinfo[4];
                comboBox_ModuleSetupInfo_exio5.SelectedIndex = (int)setupinfo[5];
                comboBox_ModuleSetupInfo_exio6.SelectedIndex = (int)setupinfo[6];
                if (device.module_exio_num == 18)
                {
                    comboBox_ModuleSetupInfo_exio7.SelectedIndex = (int)setupinfo[7];
                    comboBox_ModuleSetupInfo_exio8.SelectedIndex = (int)setupinfo[8];
                    comboBox_ModuleSetupInfo_exio9.SelectedIndex = (int)setupinfo[9];
                    comboBox_ModuleSetupInfo_exio10.SelectedIndex = (int)setupinfo[10];
                    comboBox_ModuleSetupInfo_exio11.SelectedIndex = (int)setupinfo[11];
                    comboBox_ModuleSetupInfo_exio12.SelectedIndex = (int)setupinfo[12];
                    comboBox_ModuleSetupInfo_exio13.SelectedIndex = (int)setupinfo[13];
                    comboBox_ModuleSetupInfo_exio14.SelectedIndex = (int)setupinfo[14];
                    comboBox_ModuleSetupInfo_exio15.SelectedIndex = (int)setupinfo[15];
                    comboBox_ModuleSetupInfo_exio16.SelectedIndex = (int)setupinfo[16];
                    comboBox_ModuleSetupInfo_exio17.SelectedIndex = (int)setupinfo[17];
                }
            }

            // Only the first byte of the module option value is read, and two of its bits pick the
            // two combos.
            ret = info.TryGetValue((byte)ModuleSetup_Enum.MODULE_OPTION, out setupinfo);
            if (ret == true)
            {
                // Bit 0 selects port index 1 when set and 0 when clear. For example, an option
                // byte of 0x02 gives port index 0 and transmission mode index 1, and 0x03 gives
                // index 1 for both.
                if ((setupinfo[0] & 0x01) > 0)
                {
                    comboBox_ModuleSetupInfo_portsel.SelectedIndex = (int)1;
                }
                else
                {
                    comboBox_ModuleSetupInfo_portsel.SelectedIndex = (int)0;
                }
                // Bit 1 controls the transmission mode combo in the same way, separately from bit
                // 0.
                if ((setupinfo[0] & 0x02) > 0)
                {
                    comboBox_ModuleSetupInfo_transmode.SelectedIndex = (int)1;
                }
                else
                {
                    comboBox_ModuleSetupInfo_transmode.SelectedIndex = (int)0;
                }
            }
            ret = info.TryGetValue((byte)ModuleSetup_Enum.TRANSPARENT_PACKET_LEN, out setupinfo);
            if (ret == true)
            {
                // The packet length is a single byte, 0 to 255, and must lie within the numeric
                // control's Minimum and Maximum.
                numericUpDown_ModuleSetupInfo_transmode_packetlength.Value = (decimal)setupinfo[0];
            }
            ret = info.TryGetValue((byte)ModuleSetup_Enum.TRANSPARENT_PACKET_TIMEOUT, out setupinfo);
            if (ret == true)
            {
                // The byte converts implicitly to decimal here, with the same range condition as
                // the packet length above.
                numericUpDown_ModuleSetupInfo_transmode_packettimeout.Value = setupinfo[0];
            }
            ret = info.TryGetValue((byte)ModuleSetup_Enum.TRASMIT_RATE, out setupinfo);
            if (ret == true)
            {
                // The stored transmit rate byte is the combo index itself, with no lookup table in
                // between.
                comboBox_ModuleSetupInfo_transmitrate.SelectedIndex = (int)setupinfo[0];
            }
            // The channel mapping buffer must hold at least 16 bytes, one for each text box.
            ret = info.TryGetValue((byte)ModuleSetup_Enum.CH_MAPPING_BUFF, out setupinfo);
            if (ret == true)
            {
                // Each byte is shown as unsigned decimal text, so 0x0A appears as "10".
                textBox_module_chmappingbuff0.Text = setupinfo[0].ToString();
                textBox_module_chmappingbuff1.Text = setupinfo[1].ToString();
                textBox_module_chmappingbuff2.Text = setupinfo[2].ToString();
                textBox_module_chmappingbuff3.Text = setupinfo[3].ToString();
                textBox_module_chmappingbuff4.Text = setupinfo[4].ToString();
                textBox_module_chmappingbuff5.Text = setupinfo[5].ToString();
                textBox_module_chmappingbuff6.Text = setupinfo[6].ToString();
                textBox_module_chmappingbuff7.Text = setupinfo[7].ToString();
                textBox_module_chmappingbuff8.Text = setupinfo[8].ToString();
                textBox_module_chmappingbuff9.Text = setupinfo[9].ToString();
                textBox_module_chmappingbuff10.Text = setupinfo[10].ToString();
                textBox_module_chmappingbuff11.Text = setupinfo[11].ToString();
                textBox_module_chmappingbuff12.Text = setupinfo[12].ToString();
                textBox_module_chmappingbuff13.Text = setupinfo[13].ToString();
                textBox_module_chmappingbuff14.Text = setupinfo[14].ToString();
                textBox_module_chmappingbuff15.Text = setupinfo[15].ToString();
            }
        }
        /// <summary>
        /// Fills the DPMR channel page from one channel record. Tags are handled in a fixed order,
        /// and the scan, call and group list combos are rebuilt from the shared lists each time
        /// this runs.
        /// </summary>
        private void DpmrCHinfo_SaveToView(Dictionary<byte, byte[]> info)
        {
            byte[] recvbuff = new byte[] { };
            bool ret = false;
            // Alias record layout: one leading byte followed by UTF-16 little-endian characters.
            ret = info.TryGetValue((byte)DigParaCH_Enum.CH_ALIAS, out recvbuff);
            if (ret)
            {
                // The one-byte starting size is discarded, because Array.Resize reallocates to the
                // computed length.
                byte[] aliasbuff = new byte[1];

                // This alias length is computed differently from the NXDN alias reader, which
                // takes Length - 2: the DPMR record keeps the alias in its first half and the
                // converted copy in its second (DpmrCHinfo_ViewToSave).
                Array.Resize<byte>(ref aliasbuff, recvbuff.Length / 2 - 1);
                // The leading byte is skipped. For example, a 34-byte record gives 34 / 2 - 1 = 16
                // bytes, copied from offsets 1 to 16 and decoded as 8 characters.
                Array.Copy(recvbuff, 1, aliasbuff, 0, aliasbuff.Length);
                textBox_DPMRCH_ALIAS.Text = "";
                textBox_DPMRCH_ALIAS.Text = System.Text.Encoding.Unicode.GetString(aliasbuff);
            }
            ret = info.TryGetValue((byte)DigParaCH_Enum.VOC_SEL, out recvbuff);
            if (ret)
            {
                // Vocselvalue maps combo position to stored code, so the stored code is searched
                // for, not used as an index. If no entry matches, the combo keeps its previous
                // selection.
                for (int i = 0; i < Vocselvalue.Length; i++)
                {
                    if (Vocselvalue[i] == recvbuff[0])
                    {
                        this.comboBox_DPMR_VOCSEL.SelectedIndex = i;
                        break;
                    }
                }
            }
            // The stored scan list number counts from 1 over every entry of CommonScanList, and 0
            // means none. The combo, however, lists only matching lists, so the number is remapped
            // while the combo is rebuilt.
            ret = info.TryGetValue((byte)DigParaCH_Enum.ScanList_NUM, out recvbuff);
            if (ret)
            {
                // The list is rebuilt on every load. Entry 0 is the localized "none", followed by
                // only those scan lists whose mode is ANALOG or DPMR.
                comboBox_DPMR_SCANLISTNUM.Items.Clear();
                comboBox_DPMR_SCANLISTNUM.Items.Add(res.GetString("NONE_STR[0]"));
                // Counts the matching lists seen so far, which gives each one its position in the
                // combo after the none entry.
                int match_scanlist_num = 0;
                for (int i = 0; i < CommonScanList.Count; i++)
                {
                    bool iret = false;
                    byte[] algorithm_buff = new byte[] { };
                    // Scan lists that have no channel type tag are skipped entirely and do not
                    // advance the match count.
                    iret = CommonScanList[i].TryGetValue((byte)CommonScanList_Enum.SCAN_DIG_CHTYPE, out algorithm_buff);
                    if (iret)
                    {
                        if ((algorithm_buff[0] == (byte)ProtocolEnum.ANALOG) || (algorithm_buff[0] == (byte)ProtocolEnum.DPMR))
                        {
                            byte[] alias_buff = new byte[1];
                            match_scanlist_num++;
                            // When the stored number points at this list, it is replaced by the
                            // list's combo position. For example, with lists of type DMR, ANALOG
                            // and DPMR, a stored 3 (i = 2) becomes 2, because two lists have
                            // matched by then. The out array is the one held in info, so info's
                            // entry is rewritten as well.
                            if (((recvbuff[0] - 1) == i) && (recvbuff[0] != 0))
                            {
                                recvbuff[0] = (byte)match_scanlist_num;
                            }
                            iret = CommonScanList[i].TryGetValue((byte)CommonScanList_Enum.SCANLIST_ALIAS, out alias_buff);
                            if (iret)
                            {
                                byte[] aliasbuff = new byte[1];

                                // The scan list alias drops only its leading byte and decodes all
                                // remaining bytes as UTF-16.
                                Array.Resize<byte>(ref aliasbuff, alias_buff.Length - 1);
                                Array.Copy(alias_buff, 1, aliasbuff, 0, aliasbuff.Length);
                                comboBox_DPMR_SCANLISTNUM.Items.Add(System.Text.Encoding.Unicode.GetString(aliasbuff));
                            }
                        }
                    }
                }
                // A number past the last item, including an unmatched list's raw number that
                // exceeds the count, falls back to index 0, which is none.
                if (recvbuff[0] >= comboBox_DPMR_SCANLISTNUM.Items.Count)
                {
                    comboBox_DPMR_SCANLISTNUM.SelectedIndex = 0;
                }
                else
                {
                    comboBox_DPMR_SCANLISTNUM.SelectedIndex = (int)recvbuff[0];
                }
            }

            // The option value needs at least two bytes. Byte 0 holds autoscan 0x01, rx only 0x02,
            // CSBK 0x04, urgency 0x08 and encryption 0x20. Byte 1 holds VOX 0x08 and 0x10 for the
            // last flag.
            ret = info.TryGetValue((byte)DigParaCH_Enum.DIG_FUNC_OPTION, out recvbuff);
            if (ret)
            {
                // The rx-only box is updated only while enabled. When it is disabled, it keeps
                // whatever state it already had.
                if (checkBox_DPMR_rxonly.Enabled) checkBox_DPMR_rxonly.Checked = ((recvbuff[0] & 0x02) > 0) ? true : false;
                checkBox_DPMR_Urgencycall.Checked = ((recvbuff[0] & 0x08) > 0) ? true : false;
                // This check box decides whether the encryption key tag is read at the end of the
                // method, so this assignment must come before that block.
                checkBox_DPMR_encrypt_en.Checked = ((recvbuff[0] & 0x20) > 0) ? true : false;
                checkBox_DPMR_csbk.Checked = ((recvbuff[0] & 0x04) > 0) ? true : false;

                checkBox_dpmr_autoscan_en.Checked = ((recvbuff[0] & 0x01) > 0) ? true : false;
                checkBox_dpmr_vox_en.Checked = ((recvbuff[1] & 0x08) > 0) ? true : false;
                checkBox_DPMR_levenet.Checked = ((recvbuff[1] & 0x10) > 0) ? true : false;
            }

            ret = info.TryGetValue((byte)DigParaCH_Enum.TX_FREQ, out recvbuff);
            if (ret)
            {
                // The frequency is stored big-endian in Hz across four bytes and shown in MHz. For
                // example, 0x17 0xD7 0x84 0x00 = 400000000 gives 400.0. With a leading byte of
                // 0x80 or higher the unsigned value is above 2147 MHz, as in the 2400 MHz
                // band.
                double txfreq = (uint)recvbuff[0] << 24 | recvbuff[1] << 16 | recvbuff[2] << 8 | recvbuff[3];
                txfreq /= 1000000.0;
                ///判断频率计算结果合理
                if ((((decimal)txfreq) < numericUpDown_dpmr_txfreq.Minimum) || (((decimal)txfreq) > numericUpDown_dpmr_txfreq.Maximum))
                {
                    // A value outside the control's range is replaced by Minimum plus 0.5 before
                    // assignment, because the Value setter throws outside Minimum to Maximum. For
                    // example, an all-zero field with a Minimum of 136 shows 136.5.
                    txfreq = 0.5 + (double)numericUpDown_dpmr_txfreq.Minimum;
                }
                numericUpDown_dpmr_txfreq.Value = (decimal)txfreq;//发射频率

            }
            ret = info.TryGetValue((byte)DigParaCH_Enum.RX_FREQ, out recvbuff);
            if (ret)
            {
                // The receive frequency uses the same four-byte big-endian Hz layout and MHz
                // conversion as the transmit frequency.
                double  rxfreq = (uint)recvbuff[0] << 24 | recvbuff[1] << 16 | recvbuff[2] << 8 | recvbuff[3];
                rxfreq /= 1000000.0;
                ///判断频率计算结果合理
                if ((((decimal)rxfreq) < numericUpDown_dpmr_rxfreq.Minimum) || (((decimal)rxfreq) > numericUpDown_dpmr_rxfreq.Maximum))
                {
                    // The same Minimum plus 0.5 fallback applies here, against the receive
                    // control's own limits.
                    rxfreq = 0.5 + (double)numericUpDown_dpmr_rxfreq.Minimum;
                }
                numericUpDown_dpmr_rxfreq.Value = (decimal)rxfreq;
            }
            ret = info.TryGetValue((byte)DigParaCH_Enum.TX_CC, out recvbuff);
            if (ret)
            {
                // DPMR reads the color code from the fourth byte, so the value must be at least
                // four bytes long. The NXDN loader reads byte 0 instead.
                numericUpDown_dpmr_txcc.Value = (decimal)recvbuff[3];
            }
            ret = info.TryGetValue((byte)DigParaCH_Enum.RX_CC, out recvbuff);
            if (ret)
            {
                // The receive color code is also taken from byte 3, the same layout as the
                // transmit color code.
                numericUpDown_dpmr_rx_cc.Value = (decimal)recvbuff[3];
            }

            ret = info.TryGetValue((byte)DigParaCH_Enum.CALLIDLIST_NUM, out recvbuff);
            if (ret)
            {
                // Unlike the scan and group combos, this one has no none entry, so stored index 0
                // selects the first call list that has an alias. Lists without an alias add no
                // item, which shifts the positions of the lists after them.
                comboBox_DPMR_CALLLIST_NUM.Items.Clear();
                for (int i = 0; i < CommonDPMRCallIdList.Count; i++)
                {
                    byte[] _name = new byte[] { };
                    ret = CommonDPMRCallIdList[i].TryGetValue((byte)CommonCallIdList_Enum.CALLIDLIST_ALIAS, out _name);
                    if (ret)
                    {
                        byte[] aliasbuff = new byte[1];
                        // Call list aliases drop the leading byte and decode the rest as UTF-16,
                        // in the same layout as scan list aliases.
                        Array.Resize<byte>(ref aliasbuff, _name.Length - 1);
                        Array.Copy(_name, 1, aliasbuff, 0, aliasbuff.Length);
                        string txt = System.Text.Encoding.Unicode.GetString(aliasbuff);
                        comboBox_DPMR_CALLLIST_NUM.Items.Add(txt);
                    }
                }
                // An out-of-range stored index selects the last item. If the list is empty, Count
                // - 1 is -1, which clears the selection.
                if (recvbuff[0] >= comboBox_DPMR_CALLLIST_NUM.Items.Count)
                {
                    comboBox_DPMR_CALLLIST_NUM.SelectedIndex = comboBox_DPMR_CALLLIST_NUM.Items.Count - 1;
                }
                else
                {
                    comboBox_DPMR_CALLLIST_NUM.SelectedIndex = (int)recvbuff[0];
                }
            }
            ret = info.TryGetValue((byte)DigParaCH_Enum.GROUPLIST_NUM, out recvbuff);
            if (ret)
            {
                // Items are the localized none entry followed by the text of each child of the
                // DPMR group node in tree order, so stored 0 means none and n means the nth child.
                comboBox_DPMR_GROUPLIST_NUM.Items.Clear();
                comboBox_DPMR_GROUPLIST_NUM.Items.Add(res.GetString("NONE_STR[0]"));
                // Find searches the whole tree and returns every node with that key. Indexing [0]
                // requires at least one such node to exist, otherwise an IndexOutOfRangeException
                // is thrown.
                TreeNode[] groupNode = treeView.Nodes.Find("DPMR接收组列表节点", true); 
                for (int i = 0; i < groupNode[0].Nodes.Count; i++) comboBox_DPMR_GROUPLIST_NUM.Items.Add(groupNode[0].Nodes[i].Text);
                if (recvbuff[0] >= comboBox_DPMR_GROUPLIST_NUM.Items.Count)
                {
                    // Count is at least 1 here because of the none entry, so falling back to the
                    // last item never yields -1.
                    comboBox_DPMR_GROUPLIST_NUM.SelectedIndex = (int)((byte)(comboBox_DPMR_GROUPLIST_NUM.Items.Count - 1));
                }
                else
                {
                    comboBox_DPMR_GROUPLIST_NUM.SelectedIndex = (int)recvbuff[0];
                }
            }
            ret = info.TryGetValue((byte)DigParaCH_Enum.PWR_LEVEL, out recvbuff);
            if (ret)
            {
                // The power level, admit, timeout and urgency list bytes that follow are all
                // stored combo indices and must be within each combo's item range.
                comboBox_dpmr_pwrlevel.SelectedIndex = (int)recvbuff[0];
            }
            ret = info.TryGetValue((byte)DigParaCH_Enum.TX_ADMIT, out recvbuff);
            if (ret)
            {
                comboBox_dpmr_txadmit.SelectedIndex = (int)recvbuff[0];
            }
            ret = info.TryGetValue((byte)DigParaCH_Enum.TX_TIMEOUT, out recvbuff);
            if (ret)
            {
                comboBox_dpmr_tx_timeout.SelectedIndex = (int)recvbuff[0];
            }
            ret = info.TryGetValue((byte)DigParaCH_Enum.TX_RESUME_TIME, out recvbuff);
            if (ret)
            {
                // The resume time byte must lie within the numeric control's range, or the Value
                // setter throws.
                numericUpDown_dpmr_tx_resumetime.Value = (decimal)recvbuff[0];
            }
            //DIG_CHAN_INFO_TLVTYPE
            ret = info.TryGetValue((byte)DigParaCH_Enum.DIGUrgencyListNUM, out recvbuff);
            if (ret)
            {
                comboBox_dpmr_digurgcalllistnum.SelectedIndex = (int)recvbuff[0];
            }
            // The check box reflects this record's 0x20 option bit when DIG_FUNC_OPTION was
            // present, and the previous state otherwise. When it is unchecked, the key tag is
            // ignored and the numeric control keeps its old value.
            if (checkBox_DPMR_encrypt_en.Checked)
            {
                ret = info.TryGetValue((byte)DigParaCH_Enum.EncryptKey, out recvbuff);
                if (ret)
                {
                    // A leading byte of 1 marks a key as present. Bytes 1 and 2 then form a
                    // big-endian 16-bit key, so 0x01 0x12 0x34 shows 4660. Any other leading byte
                    // leaves the control unchanged.
                    if (recvbuff[0] == (byte)1)
                    {
                        numericUpDown_DPMR_encryptkey.Value = (recvbuff[1] << 8 | recvbuff[2]);
                    }
                }
            }
        }
        /// <summary>
        /// Fills the NXDN channel page from one channel record. It follows the same steps as the
        /// DPMR loader, but it decodes the alias differently, accepts NXDN scan lists, reads more
        /// option bits, takes color codes from byte 0, and loads the key as a list choice that does
        /// not depend on the encryption check box.
        /// </summary>
        private void NXDNCHinfo_SaveToView(Dictionary<byte, byte[]> info)
        {
            byte[] recvbuff = new byte[] { };
            bool ret = false;
            ret = info.TryGetValue((byte)DigParaCH_Enum.CH_ALIAS, out recvbuff);
            if (ret)
            {
                byte[] aliasbuff = new byte[1];

                // The first byte of the alias record is skipped and the whole UTF-16 characters
                // after it (Length - 2 bytes) are decoded as little-endian.
                Array.Resize<byte>(ref aliasbuff, recvbuff.Length - 2);
                // For example, an 18-byte record gives 16 bytes, copied from offsets 1 to 16 and
                // decoded as 8 UTF-16 characters.
                Array.Copy(recvbuff, 1, aliasbuff, 0, aliasbuff.Length);
                textBox_NXDNCH_ALIAS.Text = "";
                textBox_NXDNCH_ALIAS.Text = System.Text.Encoding.Unicode.GetString(aliasbuff);
            }
            ret = info.TryGetValue((byte)DigParaCH_Enum.VOC_SEL, out recvbuff);
            if (ret)
            {
                // As on the DPMR page, an unmatched voice coder code leaves the combo's selection
                // as it was.
                for (int i = 0; i < Vocselvalue.Length; i++)
                {
                    if (Vocselvalue[i] == recvbuff[0])
                    {
                        this.comboBox_NXDN_VOCSEL.SelectedIndex = i;
                        break;
                    }
                }
            }
            ret = info.TryGetValue((byte)DigParaCH_Enum.ScanList_NUM, out recvbuff);
            if (ret)
            {
                comboBox_NXDN_SCANLISTNUM.Items.Clear();
                comboBox_NXDN_SCANLISTNUM.Items.Add(res.GetString("NONE_STR[0]"));
                int match_scanlist_num = 0;
                for (int i = 0; i < CommonScanList.Count; i++)
                {
                    bool iret = false;
                    byte[] algorithm_buff = new byte[] { };
                    iret = CommonScanList[i].TryGetValue((byte)CommonScanList_Enum.SCAN_DIG_CHTYPE, out algorithm_buff);
                    if (iret)
                    {
                        // Writes each typed scan list's type byte to standard output. This has no
                        // effect on the combo.
                        Console.WriteLine("scantype={0}", algorithm_buff[0]);
                        // NXDN accepts ANALOG and NXDN scan lists, whereas DPMR
                        // accepts ANALOG and DPMR. This is why the same stored scan lists
                        // yield different combo contents per mode.
                        if ((algorithm_buff[0] == (byte)ProtocolEnum.ANALOG) || (algorithm_buff[0] == (byte)ProtocolEnum.NXDN))
                        {
                            byte[] alias_buff = new byte[1];
                            match_scanlist_num++;
                            // Performs the same remapping of the 1-based list number to the combo
                            // position as the DPMR loader, counting ANALOG and NXDN lists here
                            // instead.
                            if (((recvbuff[0]-1) == i ) && (recvbuff[0] != 0))
                            {
                                recvbuff[0] = (byte)match_scanlist_num;
                            }
                            iret = CommonScanList[i].TryGetValue((byte)CommonScanList_Enum.SCANLIST_ALIAS, out alias_buff);
                            if (iret)
                            {
                                byte[] aliasbuff = new byte[1];

                                Array.Resize<byte>(ref aliasbuff, alias_buff.Length - 1);
                                Array.Copy(alias_buff, 1, aliasbuff, 0, aliasbuff.Length);
                                comboBox_NXDN_SCANLISTNUM.Items.Add(System.Text.Encoding.Unicode.GetString(aliasbuff));
                            }
                        }
                    }
                }
                // A number past the end selects none, index 0.
                if (recvbuff[0] >= comboBox_NXDN_SCANLISTNUM.Items.Count)
                {
                    comboBox_NXDN_SCANLISTNUM.SelectedIndex = 0;
                }
                else
                {
                    comboBox_NXDN_SCANLISTNUM.SelectedIndex = (int)recvbuff[0];
                }
            }

            // The option value needs at least four bytes. Bytes 0 and 1 share their lower bits
            // with the DPMR layout, and bytes 1 to 3 carry the extra NXDN flags.
            ret = info.TryGetValue((byte)DigParaCH_Enum.DIG_FUNC_OPTION, out recvbuff);
            if (ret)
            {
                if (checkBox_NXDN_rxonly.Enabled) checkBox_NXDN_rxonly.Checked = ((recvbuff[0] & 0x02) > 0) ? true : false;
                checkBox_NXDN_Urgencycall.Checked = ((recvbuff[0] & 0x08) > 0) ? true : false;
                checkBox_NXDN_encrypt_en.Checked = ((recvbuff[0] & 0x20) > 0) ? true : false;
                checkBox_NXDN_csbk.Checked = ((recvbuff[0] & 0x04) > 0) ? true : false;
                checkBox_NXDN_autoscan_en.Checked = ((recvbuff[0] & 0x01) > 0) ? true : false;
                checkBox_NXDN_vox_en.Checked = ((recvbuff[1] & 0x08) > 0) ? true : false;
                checkBox_NXDN_levenet.Checked = ((recvbuff[1] & 0x10) > 0) ? true : false;
                // Either bit of 0x18 checks the box, so byte values 0x08, 0x10 and 0x18 all give
                // checked. The receive box tests the 0x60 pair in the same way.
                checkBox_REC_TX_NXDN.Checked = ((recvbuff[2] & 0x18) > 0) ? true : false;
                checkBox_REC_RX_NXDN.Checked = ((recvbuff[2] & 0x60) > 0) ? true : false;
                // The transmit interrupt box is checked if either of the two top bits of byte 1 is
                // set.
                checkBox_NXDN_txinterrupt.Checked = (((recvbuff[1] & 0xC0) > 0)? true:false);
                // The TDMA and SFR boxes are updated only while enabled, as with rx only.
                if (checkBox_NXDN_tdmaadaption.Enabled) checkBox_NXDN_tdmaadaption.Checked = ((recvbuff[1] & 0x20) > 0) ? true : false;
                if (checkBox_sfr_NXDN.Enabled) checkBox_sfr_NXDN.Checked = ((recvbuff[2] & 0x02) > 0) ? true : false;
                checkBox_NXDN_noise_suppression_en.Checked = ((recvbuff[3] & 0x01) > 0) ? true : false;
                checkBox_fall_down_WARNING_NXDN.Checked = ((recvbuff[2] & 0x80) > 0) ? true : false;
                // Bit 2 of byte 3 becomes index 0 or 1. For example, 0x05 masks to 0x04, which
                // shifts to 1.
                comboBox_digital_baseband.SelectedIndex = (int)(recvbuff[3] &0x04)>>2;
            }

            ret = info.TryGetValue((byte)DigParaCH_Enum.TX_FREQ, out recvbuff);
            if (ret)
            {
                // The frequency is decoded the same way as on the DPMR page: four bytes big-endian
                // in Hz, divided by one million to give MHz.
                double txfreq = (uint)recvbuff[0] << 24 | recvbuff[1] << 16 | recvbuff[2] << 8 | recvbuff[3];
                txfreq /= 1000000.0;
                ///判断频率计算结果合理
                if ((((decimal)txfreq) < numericUpDown_NXDN_txfreq.Minimum) || (((decimal)txfreq) > numericUpDown_NXDN_txfreq.Maximum))
                {
                    // An out-of-range frequency is set to the NXDN control's Minimum plus 0.5,
                    // which keeps the Value setter from throwing.
                    txfreq = 0.5 + (double)numericUpDown_NXDN_txfreq.Minimum;
                }
                numericUpDown_NXDN_txfreq.Value = (decimal)txfreq;//发射频率
            }
            ret = info.TryGetValue((byte)DigParaCH_Enum.RX_FREQ, out recvbuff);
            if (ret)
            {
                double rxfreq = (uint)recvbuff[0] << 24 | recvbuff[1] << 16 | recvbuff[2] << 8 | recvbuff[3];
                rxfreq /= 1000000.0;
                ///判断频率计算结果合理
                if ((((decimal)rxfreq) < numericUpDown_NXDN_rxfreq.Minimum) || (((decimal)rxfreq) > numericUpDown_NXDN_rxfreq.Maximum))
                {
                    rxfreq = 0.5 + (double)numericUpDown_NXDN_rxfreq.Minimum;
                }
                numericUpDown_NXDN_rxfreq.Value = (decimal)rxfreq;
            }
            ret = info.TryGetValue((byte)DigParaCH_Enum.TX_CC, out recvbuff);
            if (ret)
            {
                // NXDN color codes are read from byte 0 of the value.
                numericUpDown_NXDN_txcc.Value = (decimal)recvbuff[0];
            }
            ret = info.TryGetValue((byte)DigParaCH_Enum.RX_CC, out recvbuff);
            if (ret)
            {
                numericUpDown_NXDN_rx_cc.Value = (decimal)recvbuff[0];
            }

            ret = info.TryGetValue((byte)DigParaCH_Enum.CALLIDLIST_NUM, out recvbuff);
            if (ret)
            {
                // This combo has no none entry, and only call lists that have an alias are added.
                comboBox_NXDN_CALLLIST_NUM.Items.Clear();
                for (int i = 0; i < CommonNXDNCallIdList.Count; i++)
                {
                    byte[] _name = new byte[] { };
                    ret = CommonNXDNCallIdList[i].TryGetValue((byte)CommonCallIdList_Enum.CALLIDLIST_ALIAS, out _name);
                    if (ret)
                    {
                        byte[] aliasbuff = new byte[1];
                        Array.Resize<byte>(ref aliasbuff, _name.Length - 1);
                        Array.Copy(_name, 1, aliasbuff, 0, aliasbuff.Length);
                        string txt = System.Text.Encoding.Unicode.GetString(aliasbuff);
                        comboBox_NXDN_CALLLIST_NUM.Items.Add(txt);
                    }
                }
                // An index past the end selects the last call list entry. An empty list gives -1,
                // which clears the selection.
                if (recvbuff[0] >= comboBox_NXDN_CALLLIST_NUM.Items.Count)
                {
                    comboBox_NXDN_CALLLIST_NUM.SelectedIndex = comboBox_NXDN_CALLLIST_NUM.Items.Count - 1;
                }
                else
                {
                    comboBox_NXDN_CALLLIST_NUM.SelectedIndex = (int)recvbuff[0];
                }
            }
            ret = info.TryGetValue((byte)DigParaCH_Enum.GROUPLIST_NUM, out recvbuff);
            if (ret)
            {
                comboBox_NXDN_GROUPLIST_NUM.Items.Clear();
                comboBox_NXDN_GROUPLIST_NUM.Items.Add(res.GetString("NONE_STR[0]"));
                // Requires a node with this key somewhere in the tree, since element [0] is read
                // without a check.
                TreeNode[] groupNode = treeView.Nodes.Find("NXDN接收组列表节点", true);
                for (int i = 0; i < groupNode[0].Nodes.Count; i++) comboBox_NXDN_GROUPLIST_NUM.Items.Add(groupNode[0].Nodes[i].Text);
                if (recvbuff[0] >= comboBox_NXDN_GROUPLIST_NUM.Items.Count)
                {
                    // With the none entry present, Count - 1 is at least 0.
                    comboBox_NXDN_GROUPLIST_NUM.SelectedIndex = (int)((byte)(comboBox_NXDN_GROUPLIST_NUM.Items.Count - 1));
                }
                else
                {
                    comboBox_NXDN_GROUPLIST_NUM.SelectedIndex = (int)recvbuff[0];
                }
            }                  
            ret = info.TryGetValue((byte)DigParaCH_Enum.PWR_LEVEL, out recvbuff);
            if (ret)
            {
                // These stored bytes are used directly as combo indices, so each must be below the
                // item count of its combo.
                comboBox_NXDN_pwrlevel.SelectedIndex = (int)recvbuff[0];
            }
            ret = info.TryGetValue((byte)DigParaCH_Enum.TX_ADMIT, out recvbuff);
            if (ret)
            {
                comboBox_NXDN_txadmit.SelectedIndex = (int)recvbuff[0];
            }
            ret = info.TryGetValue((byte)DigParaCH_Enum.TX_TIMEOUT, out recvbuff);
            if (ret)
            {
                comboBox_NXDN_tx_timeout.SelectedIndex = (int)recvbuff[0];
            }
            ret = info.TryGetValue((byte)DigParaCH_Enum.TX_RESUME_TIME, out recvbuff);
            if (ret)
            {
                numericUpDown_NXDN_tx_resumetime.Value = (decimal)recvbuff[0];
            }
            //DIG_CHAN_INFO_TLVTYPE
            ret = info.TryGetValue((byte)DigParaCH_Enum.DIGUrgencyListNUM, out recvbuff);
            if (ret)
            {
                comboBox_NXDN_digurgcalllistnum.SelectedIndex = (int)recvbuff[0];
            }
            // This block is not gated by the encryption check box. The key combo is rebuilt from
            // DigEncryptionKeyList names whenever the tag is present.
            ret = info.TryGetValue((byte)DigParaCH_Enum.EncryptKey, out recvbuff);
            if (ret)
            {
                comboBox_NXDN_encryption_key.Items.Clear();
                for (int i = 0; i < DigEncryptionKeyList.Count; i++)
                {
                    byte[] _name = new byte[] { };
                    // Keys without a name tag add no item, so later keys move up one position in
                    // the combo.
                    ret = DigEncryptionKeyList[i].TryGetValue((byte)DigEncryptionKeyList_Enum.DIGITAL_ENCRYPTION_KEY_NAME, out _name);
                    if (ret)
                    {
                        byte[] aliasbuff = new byte[1];
                        Array.Resize<byte>(ref aliasbuff, _name.Length - 1);
                        Array.Copy(_name, 1, aliasbuff, 0, aliasbuff.Length);
                        string txt = System.Text.Encoding.Unicode.GetString(aliasbuff);
                        comboBox_NXDN_encryption_key.Items.Add(txt);
                    }
                }
                // An index past the end selects the last key. An empty key list gives -1, which
                // clears the selection.
                if (recvbuff[1] >= comboBox_NXDN_encryption_key.Items.Count)
                {
                    comboBox_NXDN_encryption_key.SelectedIndex = comboBox_NXDN_encryption_key.Items.Count - 1;
                }
                else
                {
                    comboBox_NXDN_encryption_key.SelectedIndex = (int)recvbuff[1];
                }
            }
        }
        //DMR基本信息----保存到本地
        private void CommonDMRBaseinfo_ViewToSave(Dictionary<byte, byte[]> info)
        {
            // Writes the DMR base settings from the page into info. Each buffer is sized from
            // CommonDMRBaseInfoLenTable for its tag, and unfilled bytes stay zero. The own ID is
            // converted by device.StrIDToBytes with true, as on the DFR page.
            string ownidstr = textBox_dmrbaseinfo_ownid.Text;
            byte[] buff_ownid = device.StrIDToBytes(ownidstr,true);
            // Remove followed by Add has the same effect as assigning info[key]. Add alone throws
            // ArgumentException when the tag is already present.
            if (info.ContainsKey((byte)CommonDMRBaseInfo_Enum.OWN_ID)) info.Remove((byte)CommonDMRBaseInfo_Enum.OWN_ID);
            info.Add((byte)CommonDMRBaseInfo_Enum.OWN_ID, buff_ownid);
            byte[] buff_grouphangtime = new byte[device.CommonDMRBaseInfoLenTable[(byte)CommonDMRBaseInfo_Enum.GROUPCALL_HANGTIME]];
            // Converting a decimal to byte throws OverflowException outside 0 to 255, so every
            // single-byte control must stay within that range. The table length for the tag must
            // also be at least 1.
            buff_grouphangtime[0] = (byte)numericUpDown_dmrbaseinfo_grouphangtime.Value;
            if (info.ContainsKey((byte)CommonDMRBaseInfo_Enum.GROUPCALL_HANGTIME)) info.Remove((byte)CommonDMRBaseInfo_Enum.GROUPCALL_HANGTIME);
            info.Add((byte)CommonDMRBaseInfo_Enum.GROUPCALL_HANGTIME, buff_grouphangtime);
            byte[] buff_indivhangtime = new byte[device.CommonDMRBaseInfoLenTable[(byte)CommonDMRBaseInfo_Enum.INDIVCALL_HANGTIME]];
            buff_indivhangtime[0] = (byte)numericUpDown_dmrbaseinfo_indivhangtime.Value;
            if (info.ContainsKey((byte)CommonDMRBaseInfo_Enum.INDIVCALL_HANGTIME)) info.Remove((byte)CommonDMRBaseInfo_Enum.INDIVCALL_HANGTIME);
            info.Add((byte)CommonDMRBaseInfo_Enum.INDIVCALL_HANGTIME, buff_indivhangtime);
            byte[] buff_cnnectwaittime = new byte[device.CommonDMRBaseInfoLenTable[(byte)CommonDMRBaseInfo_Enum.CONNECT_WAIT_TIME]];
            // The decimal to Int16 conversion drops any fraction and throws OverflowException
            // above 32767.
            Int16 ctime = (Int16)numericUpDown_dmrbaseinfo_cnnectwaittime.Value;
            // The wait time is stored big-endian in two bytes, so 1000 becomes 0x03 0xE8. The
            // table length for this tag must therefore be at least 2.
            buff_cnnectwaittime[0] = (byte)(ctime >> 8);
            buff_cnnectwaittime[1] = (byte)(ctime & 0xff);
            if (info.ContainsKey((byte)CommonDMRBaseInfo_Enum.CONNECT_WAIT_TIME)) info.Remove((byte)CommonDMRBaseInfo_Enum.CONNECT_WAIT_TIME);
            info.Add((byte)CommonDMRBaseInfo_Enum.CONNECT_WAIT_TIME, buff_cnnectwaittime);
            byte[] buff_cnnectrtxtimes = new byte[device.CommonDMRBaseInfoLenTable[(byte)CommonDMRBaseInfo_Enum.CONNECT_RE_TX_TIMES]];
            buff_cnnectrtxtimes[0] = (byte)numericUpDown_dmrbaseinfo_connectrtxtimes.Value;
            if (info.ContainsKey((byte)CommonDMRBaseInfo_Enum.CONNECT_RE_TX_TIMES)) info.Remove((byte)CommonDMRBaseInfo_Enum.CONNECT_RE_TX_TIMES);
            info.Add((byte)CommonDMRBaseInfo_Enum.CONNECT_RE_TX_TIMES, buff_cnnectrtxtimes);
            byte[] buff_active_repeat_time = new byte[device.CommonDMRBaseInfoLenTable[(byte)CommonDMRBaseInfo_Enum.BSACTIVE_RE_TX_TIMES]];
            buff_active_repeat_time[0] = (byte)numericUpDown_bsactive_repeat_time.Value;
            if (info.ContainsKey((byte)CommonDMRBaseInfo_Enum.BSACTIVE_RE_TX_TIMES)) info.Remove((byte)CommonDMRBaseInfo_Enum.BSACTIVE_RE_TX_TIMES);
            info.Add((byte)CommonDMRBaseInfo_Enum.BSACTIVE_RE_TX_TIMES, buff_active_repeat_time);
            byte[] buff_smsgwaittime = new byte[device.CommonDMRBaseInfoLenTable[(byte)CommonDMRBaseInfo_Enum.CONF_SMSG_WAIT_TIME]];
            buff_smsgwaittime[0] = (byte)numericUpDown_dmrbaseinfo_smsgwaittime.Value;
            if (info.ContainsKey((byte)CommonDMRBaseInfo_Enum.CONF_SMSG_WAIT_TIME)) info.Remove((byte)CommonDMRBaseInfo_Enum.CONF_SMSG_WAIT_TIME);
            info.Add((byte)CommonDMRBaseInfo_Enum.CONF_SMSG_WAIT_TIME, buff_smsgwaittime);
            byte[] buff_smsgretxtimes = new byte[device.CommonDMRBaseInfoLenTable[(byte)CommonDMRBaseInfo_Enum.CONF_SMSG_RE_TX_TIMES]];
            buff_smsgretxtimes[0] = (byte)numericUpDown_dmrinfo_smsgretxtimes.Value;
            if (info.ContainsKey((byte)CommonDMRBaseInfo_Enum.CONF_SMSG_RE_TX_TIMES)) info.Remove((byte)CommonDMRBaseInfo_Enum.CONF_SMSG_RE_TX_TIMES);
            info.Add((byte)CommonDMRBaseInfo_Enum.CONF_SMSG_RE_TX_TIMES, buff_smsgretxtimes);
            byte[] buff_voicedelay = new byte[device.CommonDMRBaseInfoLenTable[(byte)CommonDMRBaseInfo_Enum.VOICE_DELAY]];
            int voicedelay = (int)numericUpDown_dmrbasinfo_voicedelay.Value;
            // The delay is stored as a count of 40-unit steps, and integer division drops the
            // remainder. For example, both 360 and 370 store 9.
            buff_voicedelay[0] = (byte)(voicedelay / 40);
            if (info.ContainsKey((byte)CommonDMRBaseInfo_Enum.VOICE_DELAY)) info.Remove((byte)CommonDMRBaseInfo_Enum.VOICE_DELAY);
            info.Add((byte)CommonDMRBaseInfo_Enum.VOICE_DELAY, buff_voicedelay);
            byte[] buff_fid = new byte[device.CommonDMRBaseInfoLenTable[(byte)CommonDMRBaseInfo_Enum.FID]];
            buff_fid[0] = (byte)numericUpDown_dmrbaseinfo_fid.Value;
            if (info.ContainsKey((byte)CommonDMRBaseInfo_Enum.FID)) info.Remove((byte)CommonDMRBaseInfo_Enum.FID);
            info.Add((byte)CommonDMRBaseInfo_Enum.FID, buff_fid);
            byte[] buff_voicelcheadernum = new byte[device.CommonDMRBaseInfoLenTable[(byte)CommonDMRBaseInfo_Enum.VLCH_NUM]];
            buff_voicelcheadernum[0] = (byte)numericUpDown_dmrbaseinfo_voicelcheadernum.Value;
            if (info.ContainsKey((byte)CommonDMRBaseInfo_Enum.VLCH_NUM)) info.Remove((byte)CommonDMRBaseInfo_Enum.VLCH_NUM);
            info.Add((byte)CommonDMRBaseInfo_Enum.VLCH_NUM, buff_voicelcheadernum);
            byte[] buff_connectpreamblenum = new byte[device.CommonDMRBaseInfoLenTable[(byte)CommonDMRBaseInfo_Enum.CONF_PRE_NUM]];
            buff_connectpreamblenum[0] = (byte)numericUpDown_dmrbaseinfo_connectpreamblenum.Value;
            if (info.ContainsKey((byte)CommonDMRBaseInfo_Enum.CONF_PRE_NUM)) info.Remove((byte)CommonDMRBaseInfo_Enum.CONF_PRE_NUM);
            info.Add((byte)CommonDMRBaseInfo_Enum.CONF_PRE_NUM, buff_connectpreamblenum);
            byte[] buff_ackpreamblenum = new byte[device.CommonDMRBaseInfoLenTable[(byte)CommonDMRBaseInfo_Enum.ACK_PRE_NUM]];
            buff_ackpreamblenum[0] = (byte)numericUpDown_dmrbaseinfo_ackpreamblenum.Value;
            if (info.ContainsKey((byte)CommonDMRBaseInfo_Enum.ACK_PRE_NUM)) info.Remove((byte)CommonDMRBaseInfo_Enum.ACK_PRE_NUM);
            info.Add((byte)CommonDMRBaseInfo_Enum.ACK_PRE_NUM, buff_ackpreamblenum);
        }
        /// <summary>
        /// DFR基本信息----保存到本地
        /// </summary>
        /// <param name="info"></param>
        private void CommonDFRBaseinfo_ViewToSave(Dictionary<byte, byte[]> info)
        {
            // Writes the DFR base settings from the page into info, with the same replace-by-tag
            // pattern and buffers sized from CommonDFRBaseInfoLenTable.
            string ownidstr = textBox_dfrbaseinfo_ownid.Text;
            byte[] buff_ownid = device.StrIDToBytes(ownidstr,true);
            if (info.ContainsKey((byte)CommonDFRBaseInfo_Enum.OWN_ID)) info.Remove((byte)CommonDFRBaseInfo_Enum.OWN_ID);
            info.Add((byte)CommonDFRBaseInfo_Enum.OWN_ID, buff_ownid);
            // DFR stores a single voice-call hang time in this buffer, rather than separate group
            // and individual hang times.
            byte[] buff_indivhangtime = new byte[device.CommonDFRBaseInfoLenTable[(byte)CommonDFRBaseInfo_Enum.VCALL_HANGTIME]];
            buff_indivhangtime[0] = (byte)numericUpDown_dfrbaseinfo_vcallhangtime.Value;
            if (info.ContainsKey((byte)CommonDFRBaseInfo_Enum.VCALL_HANGTIME)) info.Remove((byte)CommonDFRBaseInfo_Enum.VCALL_HANGTIME);
            info.Add((byte)CommonDFRBaseInfo_Enum.VCALL_HANGTIME, buff_indivhangtime);
            byte[] buff_cnnectwaittime = new byte[device.CommonDFRBaseInfoLenTable[(byte)CommonDFRBaseInfo_Enum.CONNECT_WAIT_TIME]];
            // DFR keeps the connect wait time in a single byte, unlike the two-byte big-endian DMR
            // form, so values above 255 throw on conversion.
            buff_cnnectwaittime[0] = (byte)numericUpDown_dfrbaseinfo_cnnectwaittime.Value;
            if (info.ContainsKey((byte)CommonDFRBaseInfo_Enum.CONNECT_WAIT_TIME)) info.Remove((byte)CommonDFRBaseInfo_Enum.CONNECT_WAIT_TIME);
            info.Add((byte)CommonDFRBaseInfo_Enum.CONNECT_WAIT_TIME, buff_cnnectwaittime);
            byte[] buff_cnnectrtxtimes = new byte[device.CommonDFRBaseInfoLenTable[(byte)CommonDFRBaseInfo_Enum.CONNECT_RE_TX_TIMES]];
            buff_cnnectrtxtimes[0] = (byte)numericUpDown_dfrbaseinfo_connectrtxtimes.Value;
            if (info.ContainsKey((byte)CommonDFRBaseInfo_Enum.CONNECT_RE_TX_TIMES)) info.Remove((byte)CommonDFRBaseInfo_Enum.CONNECT_RE_TX_TIMES);
            info.Add((byte)CommonDFRBaseInfo_Enum.CONNECT_RE_TX_TIMES, buff_cnnectrtxtimes);
            byte[] buff_smsgwaittime = new byte[device.CommonDFRBaseInfoLenTable[(byte)CommonDFRBaseInfo_Enum.CONF_SMSG_WAIT_TIME]];
            buff_smsgwaittime[0] = (byte)numericUpDown_dfrbaseinfo_smsgwaittime.Value;
            if (info.ContainsKey((byte)CommonDFRBaseInfo_Enum.CONF_SMSG_WAIT_TIME)) info.Remove((byte)CommonDFRBaseInfo_Enum.CONF_SMSG_WAIT_TIME);
            info.Add((byte)CommonDFRBaseInfo_Enum.CONF_SMSG_WAIT_TIME, buff_smsgwaittime);
            byte[] buff_smsgretxtimes = new byte[device.CommonDFRBaseInfoLenTable[(byte)CommonDFRBaseInfo_Enum.CONF_SMSG_RE_TX_TIMES]];
            buff_smsgretxtimes[0] = (byte)numericUpDown_dfrinfo_smsgretxtimes.Value;
            if (info.ContainsKey((byte)CommonDFRBaseInfo_Enum.CONF_SMSG_RE_TX_TIMES)) info.Remove((byte)CommonDFRBaseInfo_Enum.CONF_SMSG_RE_TX_TIMES);
            info.Add((byte)CommonDFRBaseInfo_Enum.CONF_SMSG_RE_TX_TIMES, buff_smsgretxtimes);
            // DFR has no voice delay or FID entries. It goes straight on to the header and
            // preamble counts.
            byte[] buff_voicelcheadernum = new byte[device.CommonDFRBaseInfoLenTable[(byte)CommonDFRBaseInfo_Enum.VLCH_NUM]];
            buff_voicelcheadernum[0] = (byte)numericUpDown_dfrbaseinfo_voicelcheadernum.Value;
            if (info.ContainsKey((byte)CommonDFRBaseInfo_Enum.VLCH_NUM)) info.Remove((byte)CommonDFRBaseInfo_Enum.VLCH_NUM);
            info.Add((byte)CommonDFRBaseInfo_Enum.VLCH_NUM, buff_voicelcheadernum);
            byte[] buff_connectpreamblenum = new byte[device.CommonDFRBaseInfoLenTable[(byte)CommonDFRBaseInfo_Enum.CONF_PRE_NUM]];
            buff_connectpreamblenum[0] = (byte)numericUpDown_dfrbaseinfo_connectpreamblenum.Value;
            if (info.ContainsKey((byte)CommonDFRBaseInfo_Enum.CONF_PRE_NUM)) info.Remove((byte)CommonDFRBaseInfo_Enum.CONF_PRE_NUM);
            info.Add((byte)CommonDFRBaseInfo_Enum.CONF_PRE_NUM, buff_connectpreamblenum);
            byte[] buff_ackpreamblenum = new byte[device.CommonDFRBaseInfoLenTable[(byte)CommonDFRBaseInfo_Enum.ACK_PRE_NUM]];
            buff_ackpreamblenum[0] = (byte)numericUpDown_dfrbaseinfo_ackpreamblenum.Value;
            if (info.ContainsKey((byte)CommonDFRBaseInfo_Enum.ACK_PRE_NUM)) info.Remove((byte)CommonDFRBaseInfo_Enum.ACK_PRE_NUM);
            info.Add((byte)CommonDFRBaseInfo_Enum.ACK_PRE_NUM, buff_ackpreamblenum);
        }
        /// <summary>
        /// DPMR基本信息----保存到本地
        /// </summary>
        /// <param name="info"></param>
        private void CommonDPMRBaseinfo_ViewToSave(Dictionary<byte, byte[]> info)
        {
            // Writes the DPMR base settings from the page into info. The own ID is converted with
            // StrIDToBytes(false), whereas the DMR and DFR pages pass true.
            string ownidstr = textBox_dpmrbaseinfo_ownid.Text;
            byte[] buff_ownid = device.StrIDToBytes(ownidstr,false);
            if (info.ContainsKey((byte)CommonDPMRBaseInfo_Enum.OWN_ID)) info.Remove((byte)CommonDPMRBaseInfo_Enum.OWN_ID);
            info.Add((byte)CommonDPMRBaseInfo_Enum.OWN_ID, buff_ownid);
            byte[] buff_grouphangtime = new byte[device.CommonDPMRBaseInfoLenTable[(byte)CommonDPMRBaseInfo_Enum.GROUPCALL_HANGTIME]];
            buff_grouphangtime[0] = (byte)numericUpDown_dpmrbaseinfo_grouphangtime.Value;
            if (info.ContainsKey((byte)CommonDPMRBaseInfo_Enum.GROUPCALL_HANGTIME)) info.Remove((byte)CommonDPMRBaseInfo_Enum.GROUPCALL_HANGTIME);
            info.Add((byte)CommonDPMRBaseInfo_Enum.GROUPCALL_HANGTIME, buff_grouphangtime);
            byte[] buff_indivhangtime = new byte[device.CommonDPMRBaseInfoLenTable[(byte)CommonDPMRBaseInfo_Enum.INDIVCALL_HANGTIME]];
            buff_indivhangtime[0] = (byte)numericUpDown_dpmrbaseinfo_indivhangtime.Value;
            if (info.ContainsKey((byte)CommonDPMRBaseInfo_Enum.INDIVCALL_HANGTIME)) info.Remove((byte)CommonDPMRBaseInfo_Enum.INDIVCALL_HANGTIME);
            info.Add((byte)CommonDPMRBaseInfo_Enum.INDIVCALL_HANGTIME, buff_indivhangtime);
            byte[] buff_cnnectwaittime = new byte[device.CommonDPMRBaseInfoLenTable[(byte)CommonDPMRBaseInfo_Enum.CONNECT_WAIT_TIME]];
            // As on the DFR page, the DPMR connect wait time is stored in a single byte.
            buff_cnnectwaittime[0] = (byte)numericUpDown_dpmrbaseinfo_cnnectwaittime.Value;
            if (info.ContainsKey((byte)CommonDPMRBaseInfo_Enum.CONNECT_WAIT_TIME)) info.Remove((byte)CommonDPMRBaseInfo_Enum.CONNECT_WAIT_TIME);
            info.Add((byte)CommonDPMRBaseInfo_Enum.CONNECT_WAIT_TIME, buff_cnnectwaittime);
            byte[] buff_cnnectrtxtimes = new byte[device.CommonDPMRBaseInfoLenTable[(byte)CommonDPMRBaseInfo_Enum.CONNECT_RE_TX_TIMES]];
            buff_cnnectrtxtimes[0] = (byte)numericUpDown_dpmrbaseinfo_connectrtxtimes.Value;
            if (info.ContainsKey((byte)CommonDPMRBaseInfo_Enum.CONNECT_RE_TX_TIMES)) info.Remove((byte)CommonDPMRBaseInfo_Enum.CONNECT_RE_TX_TIMES);
            info.Add((byte)CommonDPMRBaseInfo_Enum.CONNECT_RE_TX_TIMES, buff_cnnectrtxtimes);
            byte[] buff_smsgwaittime = new byte[device.CommonDPMRBaseInfoLenTable[(byte)CommonDPMRBaseInfo_Enum.CONF_SMSG_WAIT_TIME]];
            buff_smsgwaittime[0] = (byte)numericUpDown_dpmrbaseinfo_smsgwaittime.Value;
            if (info.ContainsKey((byte)CommonDPMRBaseInfo_Enum.CONF_SMSG_WAIT_TIME)) info.Remove((byte)CommonDPMRBaseInfo_Enum.CONF_SMSG_WAIT_TIME);
            info.Add((byte)CommonDPMRBaseInfo_Enum.CONF_SMSG_WAIT_TIME, buff_smsgwaittime);
            byte[] buff_smsgretxtimes = new byte[device.CommonDPMRBaseInfoLenTable[(byte)CommonDPMRBaseInfo_Enum.CONF_SMSG_RE_TX_TIMES]];
            buff_smsgretxtimes[0] = (byte)numericUpDown_dpmrinfo_smsgretxtimes.Value;
            if (info.ContainsKey((byte)CommonDPMRBaseInfo_Enum.CONF_SMSG_RE_TX_TIMES)) info.Remove((byte)CommonDPMRBaseInfo_Enum.CONF_SMSG_RE_TX_TIMES);
            info.Add((byte)CommonDPMRBaseInfo_Enum.CONF_SMSG_RE_TX_TIMES, buff_smsgretxtimes);
            byte[] buff_voicedelay = new byte[device.CommonDPMRBaseInfoLenTable[(byte)CommonDPMRBaseInfo_Enum.VOICE_DELAY]];
            // The DPMR voice delay is stored as the raw control value, without the division by 40
            // used for DMR.
            buff_voicedelay[0] = (byte)numericUpDown_dpmrbasinfo_voicedelay.Value;
            if (info.ContainsKey((byte)CommonDPMRBaseInfo_Enum.VOICE_DELAY)) info.Remove((byte)CommonDPMRBaseInfo_Enum.VOICE_DELAY);
            info.Add((byte)CommonDPMRBaseInfo_Enum.VOICE_DELAY, buff_voicedelay);
            byte[] buff_txwaittime = new byte[device.CommonDPMRBaseInfoLenTable[(byte)CommonDPMRBaseInfo_Enum.TX_WAIT_TIME]];
            // The stored value is the combo's position. With no selection, SelectedIndex is -1,
            // which becomes 0xFF in the default unchecked context.
            buff_txwaittime[0] = (byte)comboBox_dpmrbaseinfo_txwaittime.SelectedIndex;
            if (info.ContainsKey((byte)CommonDPMRBaseInfo_Enum.TX_WAIT_TIME)) info.Remove((byte)CommonDPMRBaseInfo_Enum.TX_WAIT_TIME);
            info.Add((byte)CommonDPMRBaseInfo_Enum.TX_WAIT_TIME, buff_txwaittime);
            byte[] buff_txpreambletime = new byte[device.CommonDPMRBaseInfoLenTable[(byte)CommonDPMRBaseInfo_Enum.TX_PRE_TIME]];
            // The preamble time control must stay within 0 to 255, since the decimal to byte
            // conversion throws outside that range.
            buff_txpreambletime[0] = (byte)numericUpDown_dpmrbaseinfo_txpreambletime.Value;
            if (info.ContainsKey((byte)CommonDPMRBaseInfo_Enum.TX_PRE_TIME)) info.Remove((byte)CommonDPMRBaseInfo_Enum.TX_PRE_TIME);
            info.Add((byte)CommonDPMRBaseInfo_Enum.TX_PRE_TIME, buff_txpreambletime);
        }
    }
}
