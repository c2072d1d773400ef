/*
 * Fills Dictionary<Byte, Byte[]> records with default values, keyed by field number, for alarm,
 * menu, analog channel, misc channel, zone and scan-list settings, and moves zone records between
 * those dictionaries, a flat byte buffer, the tree view and the zone grids and combo boxes.
 * Several features depend on bits of programe_f1type, and field sizes come from the device length
 * tables. CommonZoneInfo_ByteBuffToSave parses a buffer into CommonZoneList and renames the zone
 * tree nodes, and CommonZoneInfo_SaveToByteBuff joins the list back into the same layout. The view
 * methods copy one record to or from the form controls. Both zone view methods end by calling
 * CommobaseBootZoneNumCommboxReload, which rebuilds every zone combo box from the tree and
 * restores the boot and appoint selections.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        #region default_InfoSet

        /// <summary>
        /// Writes the default alarm record into info, replacing any entry already there. Keys 0–4
        /// and 6 each get one byte, and key 5 gets three bytes.
        /// </summary>
        private void DIGALARMinfo_InitSet(Dictionary<Byte, Byte[]> info)
        {
            // Each field gets a freshly allocated array. If one array were reused, later writes
            // would also change fields that were already stored.
            Byte[] temp = new Byte[1];

            /*******************************/
            temp[0] = 2;
            // Removing the key and then adding it has the same effect as info[0] = temp: an
            // existing entry is replaced, and Add never throws on a duplicate key.
            if (info.ContainsKey(0)) { info.Remove(0); } info.Add(0, temp);
            /*******************************/
            temp = new Byte[1];
            temp[0] = 0;
            if (info.ContainsKey(1)) { info.Remove(1); } info.Add(1, temp);
            /*******************************/
            temp = new Byte[1];
            temp[0] = 1;
            if (info.ContainsKey(2)) { info.Remove(2); } info.Add(2, temp);
            /*******************************/
            temp = new Byte[1];
            temp[0] = 60;
            if (info.ContainsKey(3)) { info.Remove(3); } info.Add(3, temp);
            /*******************************/
            temp = new Byte[1];
            temp[0] = 1;
            if (info.ContainsKey(6)) { info.Remove(6); } info.Add(6, temp);
            /*******************************/
            temp = new Byte[1];
            temp[0] = 0;
            if (info.ContainsKey(4)) { info.Remove(4); } info.Add(4, temp);
            /*******************************/
            Byte[] temp2 = new byte[3] { 1, 0, 0 };
            // Key 5 starts as {1, 0, 0}. Its first byte becomes 5 only when the DBT_DEVICEARRIVAL
            // bit is set in programe_f1type.
            if ((programe_f1type & DBT_DEVICEARRIVAL)!=0)
            {
                temp2[0] = 5;
            }
            if (info.ContainsKey(5)) { info.Remove(5); } info.Add(5, temp2);
            /*******************************/
        }
        /// <summary>
        /// Resets the five menu/UI dictionaries. info0, info1 and info4 get one-byte flags, info2
        /// gets 0xff, and info3 gets a five-byte list.
        /// </summary>
        private void MENU_UIinfo_InitSet(
            Dictionary<Byte, Byte[]> info0, Dictionary<Byte, Byte[]> info1, Dictionary<Byte, Byte[]> info2,
            Dictionary<Byte, Byte[]> info3, Dictionary<Byte, Byte[]> info4)
        {
            Byte[] temp = new byte[1];
            temp[0] = 2;
            if (info0.ContainsKey(0)) { info0.Remove(0); } info0.Add(0, temp);
            //******************************************************************************************/
            temp = new byte[1];
            temp[0] = 1;
            if (info0.ContainsKey(1)) { info0.Remove(1); } info0.Add(1, temp);
            //******************************************************************************************/
            temp = new byte[1];
            temp[0] = 1;
            if (info1.ContainsKey(0)) { info1.Remove(0); } info1.Add(0, temp);
            //******************************************************************************************/
            temp = new byte[1];
            temp[0] = 1;
            if (info1.ContainsKey(1)) { info1.Remove(1); } info1.Add(1, temp);
            //******************************************************************************************/
            temp = new byte[1];
            temp[0] = 0xff;
            if (info2.ContainsKey(0)) { info2.Remove(0); } info2.Add(0, temp);
            //******************************************************************************************/
            temp = new byte[5];
            // Masking with 0xff leaves each value unchanged, so the five-byte field stores 0xff,
            // 7, 5, 1, 2 in that order.
            temp[0] = (Byte)(0xff & 0xff);
            temp[1] = (Byte)(0x7 & 0xff);
            temp[2] = (Byte)(0x5 & 0xff);
            temp[3] = (Byte)(0x1 & 0xff);
            temp[4] = (Byte)(0x2 & 0xff);
            if (info3.ContainsKey(0)) { info3.Remove(0); } info3.Add(0, temp);
            //******************************************************************************************/
            temp = new byte[1];
            temp[0] = 1;
            if (info4.ContainsKey(0)) { info4.Remove(0); } info4.Add(0, temp);
            /******************************************************************************************/
            temp = new byte[1];
            temp[0] = 1;
            if (info4.ContainsKey(1)) { info4.Remove(1); } info4.Add(1, temp);
            /******************************************************************************************/
            temp = new byte[1];
            temp[0] = 1;
            if (info4.ContainsKey(2)) { info4.Remove(2); } info4.Add(2, temp);
            /******************************************************************************************/
        }
        /// <summary>
        /// Builds a default analog channel record with keys 0–11. The name is a resource string
        /// followed by info_index. The receive and transmit frequencies come from the device's rest
        /// values. As a side effect, the scramble combo box is reset to its first entry.
        /// </summary>
        private void Anachinfo_InitSet(Dictionary<Byte, Byte[]> info, int info_index)
        {
            int anachlen = 0;
            // The length of the name field comes from the device table. The field is split into
            // two halves: the first half holds the plain name and the second half holds the
            // converted name.
            anachlen = device.AnalogChParaLenTable[0];
            String anachstr = res.GetString("CHTYPE_STR[2]");
            anachstr += info_index.ToString();
            Byte[] unicodestr = System.Text.Encoding.Unicode.GetBytes(anachstr);
            Byte[] convertunicodestr = System.Text.Encoding.Unicode.GetBytes(getConvertString(anachstr));
            Byte[] temp = new byte[anachlen];
            /********************信道名称********************/
            temp[0] = (Byte)unicodestr.Length;
            for (int i = 0; i < unicodestr.Length; i++)
                temp[i + 1] = unicodestr[i];
            // The second copy starts exactly at the midpoint. With anachlen 64, its length byte
            // sits at index 32 and its text starts at index 33.
            temp[anachlen / 2 + 0] = (Byte)convertunicodestr.Length;
            for (int i = 0; i < convertunicodestr.Length; i++)
                temp[i + anachlen / 2 + 1] = convertunicodestr[i];
            if (info.ContainsKey(0)) { info.Remove(0); } info.Add(0, temp);
            /********************发B标志********************/
            temp = new byte[4];
            temp[0] = 0;
            temp[1] = 0;
            temp[2] = 0;
            temp[3] = 0;
            if (info.ContainsKey(1)) { info.Remove(1); } info.Add(1, temp);
            /********************接收基带频点********************/
            temp = new byte[4];
            // The 32-bit frequency is stored big-endian. For example, 0x12345678 is stored as
            // 0x12, 0x34, 0x56, 0x78.
            uint tempfreq = device.freq_rx_rest;
            temp[0] = (byte)((tempfreq & 0xff000000) >> 24);
            temp[1] = (byte)((tempfreq & 0x00ff0000) >> 16);
            temp[2] = (byte)((tempfreq & 0x0000ff00) >> 8);
            temp[3] = (byte)((tempfreq & 0x000000ff) >> 0);
            if (info.ContainsKey(2)) { info.Remove(2); } info.Add(2, temp);
            /********************发射基带频点********************/
            temp = new byte[4];
            tempfreq = device.freq_tx_rest;
            temp[0] = (byte)((tempfreq & 0xff000000) >> 24);
            temp[1] = (byte)((tempfreq & 0x00ff0000) >> 16);
            temp[2] = (byte)((tempfreq & 0x0000ff00) >> 8);
            temp[3] = (byte)((tempfreq & 0x000000ff) >> 0);
            if (info.ContainsKey(3)) { info.Remove(3); } info.Add(3, temp);
            /********************额外信息********************/
            temp = new byte[1];
            // A new byte array is all zeros, so key 4 holds a single 0.
            if (info.ContainsKey(4)) { info.Remove(4); } info.Add(4, temp);
            /********************发送CTCSS门限********************/
            temp = new byte[1];
            temp[0] = 0;
            if (info.ContainsKey(5)) { info.Remove(5); } info.Add(5, temp);
            /********************发送CTCSS门限********************/
            temp = new byte[1];
            temp[0] = 2;
            if (info.ContainsKey(6)) { info.Remove(6); } info.Add(6, temp);
            /********************发送CTCSS门限********************/
            temp = new byte[1];
            temp[0] = 0;
            if (info.ContainsKey(7)) { info.Remove(7); } info.Add(7, temp);
            /********************发送静噪门限********************/
            temp = new byte[1];
            temp[0] = 0;
            if (info.ContainsKey(8)) { info.Remove(8); } info.Add(8, temp);
            /********************扫描组********************/
            temp = new byte[1] { 3 };
            if (info.ContainsKey(9)) { info.Remove(9); } info.Add(9, temp);
            /********************预设发射CTCSS********************/
            temp = new byte[8];
            // Keys 10 and 11 hold eight zero bytes each.
            if (info.ContainsKey(10)) { info.Remove(10); } info.Add(10, temp);
            /********************预设发射DCS********************/
            temp = new byte[8];
            if (info.ContainsKey(11)) { info.Remove(11); } info.Add(11, temp);
            /********************音频反转********************/
            comboBox_ANA_scramble_type.SelectedIndex = 0;
        }
        /// <summary>
        /// Builds a default misc channel record with keys 0–5. The name field has the same two-half
        /// layout as the analog channel record, using MiscChParaLenTable[0] as its length.
        /// </summary>
        private void Miscchinfo_InitSet(Dictionary<Byte, Byte[]> info, int info_index)
        {
            int miscchpara_len = 0;
            miscchpara_len = device.MiscChParaLenTable[0];
            string Miscchstr = res.GetString("CHTYPE_STR[3]");
            Miscchstr += info_index.ToString();
            Byte[] unicodestr = System.Text.Encoding.Unicode.GetBytes(Miscchstr);
            Byte[] convertunicodestr = System.Text.Encoding.Unicode.GetBytes(getConvertString(Miscchstr));
            Byte[] temp = new byte[miscchpara_len];
            /**************信道名称*********************/
            temp[0] = (Byte)unicodestr.Length;
            for (int i = 0; i < unicodestr.Length; i++)
                temp[i + 1] = unicodestr[i];
            temp[miscchpara_len / 2 + 0] = (Byte)convertunicodestr.Length;
            for (int i = 0; i < convertunicodestr.Length; i++)
                temp[i + miscchpara_len / 2 + 1] = convertunicodestr[i];

            if (info.ContainsKey(0)) { info.Remove(0); } info.Add(0, temp);
            /**************工作格式*********************/
            temp = new byte[1] {
                (Byte)1
            };
            // The work format follows the first enabled feature in this order: DPMR gives 0, DMR
            // gives 1, DFR gives 4, and the DBT_DEVICEARRIVAL bit gives 5. If none of these is
            // set, the initial value 1 stays.
            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DPMR) != 0)
            {
                temp[0] = 0;
            }
            else if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DMR) != 0)
            {
                temp[0] = 1;
            }
            else if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DFR) != 0)
            {
                temp[0] = 4;
            }
            else if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
            {
                temp[0] = 5;
            }
            if (info.ContainsKey(1)) { info.Remove(1); } info.Add(1, temp);
            /*********接收基带频点********************/
            temp = new byte[2];
            // The receive and transmit base frequency fields are two zero bytes each, unlike the
            // four-byte fields of the analog record.
            if (info.ContainsKey(2)) { info.Remove(2); } info.Add(2, temp);
            /*************发射基带频点******************/
            temp = new byte[2];
            if (info.ContainsKey(3)) { info.Remove(3); } info.Add(3, temp);
            /*************发送CTCSS门限******************/
            temp = new byte[1];
            temp[0] = 0x03;
            if (info.ContainsKey(4)) { info.Remove(4); } info.Add(4, temp);
            /*************额外信息******************/
            temp = new byte[1];
            // OR-ing 1 into a zeroed byte leaves the extra-info flag set to 1.
            temp[0] |= 1;
            if (info.ContainsKey(5)) { info.Remove(5); } info.Add(5, temp);
        }
        /// <summary>
        /// Builds a default zone record. Key 0 is the name, with no converted half. Key 1 is the
        /// channel count. Key 2 is a list of 3-byte entries: type code, then channel index high
        /// byte, then low byte. The list gets one entry per enabled feature, each pointing at
        /// channel 0.
        /// </summary>
        private void CommonZoneinfo_InitSet(Dictionary<Byte, Byte[]> info, int info_index)
        {
            string Zonestr = res.GetString("区域节点.Text");
            Zonestr += info_index.ToString();
            Byte[] unicodestr = System.Text.Encoding.Unicode.GetBytes(Zonestr);

            Byte[] zonename_temp = new byte[device.CommonZoneLenTable[0]];
            zonename_temp[0] = (Byte)unicodestr.Length;
            for (int i = 0; i < unicodestr.Length; i++)
                zonename_temp[i + 1] = unicodestr[i];
            if (info.ContainsKey(0)) { info.Remove(0); } info.Add(0, zonename_temp);
            /****************************************/
            Byte[] chnum_temp = new Byte[1];
            chnum_temp[0] = 0;
            // The count is the number of enabled feature bits among DPMR, DMR, DBT_DEVICEARRIVAL,
            // ANALOG and DFR. It therefore matches the number of entries written below.
            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DPMR) != 0)
            {
                chnum_temp[0]++;
            }
            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DMR) != 0)
            {
                chnum_temp[0]++;
            }
            if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
            {
                chnum_temp[0]++;
            }
            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_ANALOG) != 0)
            {
                chnum_temp[0]++;
            }
            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DFR) != 0)
            {
                chnum_temp[0]++;
            }
            if (info.ContainsKey(1)) { info.Remove(1); } info.Add(1, chnum_temp);
            /***********************************************/
            Byte[] chinfo_temp = new Byte[device.CommonZoneLenTable[2]];
            Byte zone_temp = 0;
            chinfo_temp[0] = 0; chinfo_temp[1] = 0; chinfo_temp[2] = 0;

            // Entries are added in the order DPMR (0), DMR (1), DBT_DEVICEARRIVAL (5), DFR (4),
            // ANALOG (2). For example, with only DMR and ANALOG enabled, the list begins 1,0,0,
            // 2,0,0 and the count is 2.
            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DPMR) != 0)
            {
                chinfo_temp[zone_temp * 3 + 0x0] = 0;
                chinfo_temp[zone_temp * 3 + 0x1] = 0x00 & 0xff;
                chinfo_temp[zone_temp * 3 + 0x2] = 0x00 & 0xff;
                zone_temp++;
            }
            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DMR) != 0)
            {
                chinfo_temp[zone_temp * 3 + 0x0] = 1;
                chinfo_temp[zone_temp * 3 + 0x1] = 0x00 & 0xff;
                chinfo_temp[zone_temp * 3 + 0x2] = 0x00 & 0xff;
                zone_temp++;
            }
            if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
            {
                chinfo_temp[zone_temp * 3 + 0x0] = 5;
                chinfo_temp[zone_temp * 3 + 0x1] = 0x00 & 0xff;
                chinfo_temp[zone_temp * 3 + 0x2] = 0x00 & 0xff;
                zone_temp++;
            }
            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DFR) != 0)
            {
                chinfo_temp[zone_temp * 3 + 0x0] = 4;
                chinfo_temp[zone_temp * 3 + 0x1] = 0x00 & 0xff;
                chinfo_temp[zone_temp * 3 + 0x2] = 0x00 & 0xff;
                zone_temp++;
            }
            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_ANALOG) != 0)
            {
                chinfo_temp[zone_temp * 3 + 0x0] = 2;
                chinfo_temp[zone_temp * 3 + 0x1] = 0x00 & 0xff;
                chinfo_temp[zone_temp * 3 + 0x2] = 0x00 & 0xff;
            }
            if (info.ContainsKey(2)) { info.Remove(2); } info.Add(2, chinfo_temp);
        }

        /// <summary>
        /// Shows one zone record in the zone page. The name goes into the alias text box. Channels
        /// in the zone fill dataGridView_zone_en_ch, and every other channel from the channel tree
        /// fills dataGridView_zone_totalch.
        /// </summary>
        private void CommonZoneInfo_SaveToView(Dictionary<Byte, Byte[]> info)
        {
            Byte[] temp_info = new Byte[0];
            //获取区域名称
            bool ret = false;
            int zone_len = 0;
            ret = info.TryGetValue(0, out temp_info);
            if (ret == true)
            {
                Byte[] zonename_temp = new Byte[1];
                // The name is decoded from every byte after the length byte, not just the counted
                // ones, so trailing zero padding becomes '\0' characters in the text.
                Array.Resize(ref zonename_temp, temp_info.Length - 1);
                Array.Copy(temp_info, 1, zonename_temp, 0, zonename_temp.Length);

                textBox_ZONE_ALIAS.Text = "";

                textBox_ZONE_ALIAS.Text = System.Text.Encoding.Unicode.GetString(zonename_temp);
            }
            /********获取信道数****************/
            ret = info.TryGetValue(1, out temp_info);
            if (ret == true)
            {
                // zone_len limits how many 3-byte entries of key 2 are read below.
                zone_len = (int)temp_info[0];
            }

            System.Console.WriteLine("信道个数={0}", temp_info[0]);
            /**********获取信道列表***************/
            ret = info.TryGetValue(2, out temp_info);
            if (ret == true)
            {
                // The channel tree is expected to have child nodes per channel type, whose own
                // children are the channels themselves.
                TreeNode[] cnode = treeView.Nodes.Find("信道节点", true);
                dataGridView_zone_en_ch.Rows.Clear();
                dataGridView_zone_totalch.Rows.Clear();
                for (int i = 0; i < zone_len; i++)
                {
                    dataGridView_zone_en_ch.Rows.Add(1);
                    // The row number is the row count right after the add. A row removed for an
                    // invalid entry is re-used by the next entry, so numbering stays contiguous.
                    // For example, if the second of three entries is invalid, the rows are
                    // numbered 1 and 2.
                    dataGridView_zone_en_ch.Rows[dataGridView_zone_en_ch.Rows.Count - 1].Cells[0].Value = dataGridView_zone_en_ch.Rows.Count.ToString();
                    Int32 types_temp = temp_info[i * 3 + 0x0];
                    // Converts the stored type code into the position of its type node by
                    // subtracting one for each earlier feature that is disabled. For example, code
                    // 2 with DPMR off and DMR on gives position 1.
                    switch (types_temp)
                    {
                        case 0:
                            break;
                        case 1:
                            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DPMR) == 0) { types_temp--; }
                            break;
                        case 2:
                            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DPMR) == 0) { types_temp--; }
                            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DMR) == 0) { types_temp--; }
                            break;
                        case 3:
                            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DPMR) == 0) { types_temp--; }
                            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DMR) == 0) { types_temp--; }
                            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_ANALOG) == 0) { types_temp--; }
                            break;
                        case 4:
                            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DPMR) == 0) { types_temp--; }
                            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DMR) == 0) { types_temp--; }
                            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_ANALOG) == 0) { types_temp--; }
                            if ((programe_f1type & 8) == 0) { types_temp--; }
                            break;
                        case 5:
                            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DPMR) == 0) { types_temp--; }
                            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DMR) == 0) { types_temp--; }
                            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_ANALOG) == 0) { types_temp--; }
                            if ((programe_f1type & 8) == 0) { types_temp--; }
                            if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DFR) == 0) { types_temp--; }
                            break;
                        default:
                            break;
                    }
                    // The channel index is big-endian: bytes 0x01, 0x02 give 258.
                    Int32 temp = ((int)temp_info[i * 3 + 0x1] << 0x8 | (int)temp_info[i * 3 + 0x2] & 0xff);
                    System.Console.WriteLine("CommonZoneInfo_SaveToView, temp_info:{0}, chnum_index:{1}", types_temp, temp);
                    // An entry whose index is past the channels of its type node is dropped from
                    // the grid instead of being shown.
                    if (temp + 1 > cnode[0].Nodes[types_temp].Nodes.Count)
                    {
                        dataGridView_zone_en_ch.Rows.Remove(dataGridView_zone_en_ch.Rows[dataGridView_zone_en_ch.Rows.Count - 1]);
                    }
                    else
                    {
                        dataGridView_zone_en_ch.Rows[dataGridView_zone_en_ch.Rows.Count - 1].Cells[0x1].Value = cnode[0].Nodes[types_temp].Nodes[temp].Text.TrimEnd('\x0');
                    }
                }
                // Adds every channel node as a row, then removes it again if its trimmed text
                // equals a channel already listed in the zone. Only channels not in the zone
                // remain.
                for (int i = 0; i < cnode.Length; i++)
                {
                    for (int j = 0; j < cnode[i].Nodes.Count; j++)
                    {
                        for (int k = 0; k < cnode[i].Nodes[j].Nodes.Count; k++)
                        {
                            dataGridView_zone_totalch.Rows.Add(1);
                            dataGridView_zone_totalch.Rows[dataGridView_zone_totalch.Rows.Count - 1].Cells[0x0].Value = cnode[i].Nodes[j].Nodes[k].Text.TrimEnd('\x0');
                            System.Console.WriteLine("dataGridView_zone_en_ch.Rows.Count={0}", dataGridView_zone_en_ch.Rows.Count);
                            for (int z = 0; z < dataGridView_zone_en_ch.Rows.Count; z++)
                            {
                                if (dataGridView_zone_en_ch.Rows[z].Cells[0x1].Value.ToString().TrimEnd('\x0') == cnode[i].Nodes[j].Nodes[k].Text.TrimEnd('\x0'))
                                {
                                    dataGridView_zone_totalch.Rows.Remove(dataGridView_zone_totalch.Rows[dataGridView_zone_totalch.Rows.Count - 1]);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Zone names may have changed, so the boot and appoint zone combo boxes are rebuilt.
            CommobaseBootZoneNumCommboxReload();
        }

        /// <summary>
        /// Parses zone_len consecutive zone records from zoneinfo into CommonZoneList. It also adds
        /// missing zone tree nodes and sets each parsed zone's node text to its stored name.
        /// </summary>
        private void CommonZoneInfo_ByteBuffToSave(Byte[] zoneinfo, int zone_len)
        {
            Byte[] temp = new Byte[0];
            int temp_len = 0;
            TreeNode[] node = treeView.Nodes.Find("区域节点", true);

            // Adds only the nodes beyond those already present, named by 1-based position.
            // Existing nodes are kept.
            for (int i = node[0].Nodes.Count; i < zone_len; i++)
            {
                TreeNode temptn = new TreeNode();
                temptn.Text = "区域" + (i + 1).ToString();
                temptn.Name = "区域节点" + (i + 1).ToString();
                temptn.ImageIndex = 10;
                temptn.SelectedImageIndex = 10;
                node[0].Nodes.Add(temptn);
            }

            CommonZoneList.Clear();
            for (int i = 0; i < zone_len; i++)
            {
                // The byte right after the name block is the record's channel count. A zone is
                // taken if that count is non-zero or it is the first zone. temp_len advances only
                // when a zone is taken.
                if ((zoneinfo[temp_len + device.CommonZoneLenTable[0]] > 0) || (i == 0))
                {
                    CommonZoneList.Add(new Dictionary<Byte, Byte[]>());
                    ///**********局部解析******/
                    /**********区域名称******/
                    temp = new Byte[device.CommonZoneLenTable[0]];
                    // A record is name, count and list, copied in that order. For example, with
                    // lengths 32, 1 and 48, the record takes 81 bytes and its count byte is at
                    // offset 32.
                    Array.Copy(zoneinfo, temp_len, temp, 0, temp.Length);
                    temp_len += temp.Length;

                    if (CommonZoneList[i].ContainsKey(0)) { CommonZoneList[i].Remove(0); } CommonZoneList[i].Add(0, temp);

                    Byte[] zonename_temp = new Byte[1];
                    Array.Resize(ref zonename_temp, temp.Length - 1);
                    Array.Copy(temp, 1, zonename_temp, 0, zonename_temp.Length);
                    node[0].Nodes[i].Text = System.Text.Encoding.Unicode.GetString(zonename_temp);

                    /**********信道个数******/
                    temp = new Byte[device.CommonZoneLenTable[1]];
                    Array.Copy(zoneinfo, temp_len, temp, 0, temp.Length);
                    temp_len += temp.Length;

                    if (CommonZoneList[i].ContainsKey(1)) { CommonZoneList[i].Remove(1); } CommonZoneList[i].Add(1, temp);
                    /**********信道列表******/
                    temp = new Byte[device.CommonZoneLenTable[2]];
                    Array.Copy(zoneinfo, temp_len, temp, 0, temp.Length);
                    temp_len += temp.Length;

                    if (CommonZoneList[i].ContainsKey(2)) { CommonZoneList[i].Remove(2); } CommonZoneList[i].Add(2, temp);
                }
            }
        }
        /// <summary>
        /// Joins keys 0, 1 and 2 of every zone in CommonZoneList into one buffer, in the same
        /// layout CommonZoneInfo_ByteBuffToSave reads. A missing key is simply skipped, and an
        /// empty list gives an empty array.
        /// </summary>
        private Byte[] CommonZoneInfo_SaveToByteBuff()
        {
            Byte[] temp = new Byte[0];
            Byte[] link = new Byte[0];
            bool ret = false;
            int temp_pos = 0;
            for (int i = 0; i < CommonZoneList.Count; i++)
            {
                ret = CommonZoneList[i].TryGetValue(0, out temp);
                if (ret == true)
                {
                    // The buffer grows by exactly each piece's length, so the total is the sum of
                    // all stored field lengths.
                    Array.Resize(ref link, temp_pos + temp.Length);
                    Array.Copy(temp, 0, link, temp_pos, temp.Length);
                    temp_pos += temp.Length;
                }

                ret = CommonZoneList[i].TryGetValue(1, out temp);
                if (ret == true)
                {
                    Array.Resize(ref link, temp_pos + temp.Length);
                    Array.Copy(temp, 0, link, temp_pos, temp.Length);
                    temp_pos += temp.Length;
                }
                ret = CommonZoneList[i].TryGetValue(2, out temp);
                if (ret == true)
                {
                    Array.Resize(ref link, temp_pos + temp.Length);
                    Array.Copy(temp, 0, link, temp_pos, temp.Length);
                    temp_pos += temp.Length;
                }
            }
            return link;
        }
        /// <summary>
        /// Selects the initial zone A from key 1 of the appoint record. An index past the combo
        /// items falls back to 0. Without key 1, zone_select is used instead.
        /// </summary>
        private void AppointZoneInfo_SaveToView(Dictionary<Byte, Byte[]> info)
        {
            /**********************************/
            bool ret = false;
            Byte[] temp = new Byte[0];
            ret = info.TryGetValue(1, out temp);
            if (ret == true)
            {
                if (temp[0] >= comboBox_appoint_initZONE_A.Items.Count)
                {
                    comboBox_appoint_initZONE_A.SelectedIndex = 0;
                }
                else
                {
                    comboBox_appoint_initZONE_A.SelectedIndex = temp[0];
                }
            }
            else
            {
                comboBox_appoint_initZONE_A.SelectedIndex = zone_select;
            }
        }
        /// <summary>
        /// Writes the appoint record from the controls. Key 0 is the checkbox as 1 or 0. Keys 1 and
        /// 3 are the zone A and B indices. Keys 2 and 4 are three zero bytes each.
        /// </summary>
        private void AppointZoneInfo_ViewToSave(Dictionary<Byte, Byte[]> info)
        {
            Byte[] temp_info = new byte[0];
            Byte[] save_temp = new Byte[0];

            save_temp = new Byte[1];
            if (checkBox_appoint_initZONE.Checked)
            {
                save_temp[0] = 1;
            }
            if (info.ContainsKey(0)) { info.Remove(0); } info.Add(0, save_temp);
            save_temp = new Byte[1];
            // The index is cast to a byte, so an unselected -1 becomes 255 under default unchecked
            // conversion.
            save_temp[0] = (Byte)comboBox_appoint_initZONE_A.SelectedIndex;
            if (info.ContainsKey(1)) { info.Remove(1); } info.Add(1, save_temp);
            save_temp = new Byte[3];
            if (info.ContainsKey(2)) { info.Remove(2); } info.Add(2, save_temp);
            save_temp = new Byte[1];
            save_temp[0] = (Byte)comboBox_appoint_initZONE_B.SelectedIndex;
            if (info.ContainsKey(3)) { info.Remove(3); } info.Add(3, save_temp);
            save_temp = new Byte[3];
            if (info.ContainsKey(4)) { info.Remove(4); } info.Add(4, save_temp);
            // Prints keys 0–4 of AppointZoneList[0] to the console. Each key must be present there
            // for Length to be read.
            for (int i = 0; i < 5; i++)
            {
                AppointZoneList[0].TryGetValue((byte)i, out temp_info);
                for (int j = 0; j < temp_info.Length; j++)
                    System.Console.WriteLine("Tval[{0}]={1}", j, temp_info[j]);
            }
        }
        /// <summary>
        /// Writes the wait-zone record. Keys 0 and 2 hold the A and B zone indices. Keys 1 and 3
        /// hold three bytes each: the chosen channel's type code, a zero, and the channel index.
        /// </summary>
        private void WaitZoneInfo_ViewToSave(Dictionary<Byte, Byte[]> info)
        {
            bool ret = false;
            Byte[] temp_info = new Byte[0];
            Byte[] save_temp = new Byte[0];
            //保存1区域0信道
            save_temp = new Byte[1];
            save_temp[0] = (byte)comboBox_appoint_waitZONE_A.SelectedIndex;
            if (info.ContainsKey(0)) { info.Remove(0); } info.Add(0, save_temp);
            /*****************************/
            save_temp = new Byte[3];
            if (comboBox_appoint_waitZONE_A.SelectedIndex >= 0 && comboBox_appoint_waitCH_A.SelectedIndex >= 0)
            {
                // The type code comes from the chosen zone's channel list, at the first byte of
                // the 3-byte entry for the selected channel. For example, with list 1,0,0, 2,0,0
                // and channel 1, the field becomes 2, 0, 1.
                ret = CommonZoneList[comboBox_appoint_waitZONE_A.SelectedIndex].TryGetValue(2, out temp_info);
                if (ret == true)
                {
                    save_temp[0] = (Byte)temp_info[3 * comboBox_appoint_waitCH_A.SelectedIndex];
                }
            }
            // The channel index is written even when nothing was selected, giving 255 for -1,
            // while the type byte then stays 0.
            save_temp[2] = (byte)comboBox_appoint_waitCH_A.SelectedIndex;
            if (info.ContainsKey(1)) { info.Remove(1); } info.Add(1, save_temp);
            /********************************/
            save_temp = new Byte[1];
            save_temp[0] = (byte)comboBox_appoint_waitZONE_B.SelectedIndex;
            if (info.ContainsKey(2)) { info.Remove(2); } info.Add(2, save_temp);
            /*****************************/
            save_temp = new Byte[3];
            if (comboBox_appoint_waitZONE_B.SelectedIndex >= 0 && comboBox_appoint_waitCH_B.SelectedIndex >= 0)
            {
                ret = CommonZoneList[comboBox_appoint_waitZONE_B.SelectedIndex].TryGetValue(2, out temp_info);
                if (ret == true)
                {
                    save_temp[0] = (Byte)temp_info[3 * comboBox_appoint_waitCH_B.SelectedIndex];
                }
            }
            save_temp[2] = (byte)comboBox_appoint_waitCH_B.SelectedIndex;
            if (info.ContainsKey(3)) { info.Remove(3); } info.Add(3, save_temp);
        }
        /// <summary>
        /// Stores the alias text box as the zone name in key 0, then rebuilds the zone combo boxes
        /// so the new name shows.
        /// </summary>
        private void CommonZoneInfo_ViewToSave(Dictionary<Byte, Byte[]> info)
        {
            string zonestr = textBox_ZONE_ALIAS.Text;
            Byte[] unicodestr = System.Text.Encoding.Unicode.GetBytes(zonestr);

            Byte[] zonename_temp = new Byte[device.CommonZoneLenTable[0]];
            // The same one length byte plus UTF-16 bytes layout as CommonZoneinfo_InitSet uses.
            zonename_temp[0] = (Byte)unicodestr.Length;
            for (int i = 0; i < unicodestr.Length; i++)
                zonename_temp[i + 1] = unicodestr[i];
            if (info.ContainsKey(0)) { info.Remove(0); } info.Add(0, zonename_temp);
            CommobaseBootZoneNumCommboxReload();
        }
        /// <summary>
        /// Builds the VFO zone record. Key 0 is the name from the VFO alias box. Key 1 is a count
        /// of 2. Key 2 has one entry each for VFO A and VFO B.
        /// </summary>
        private void CommonVFOAZoneInfo_ViewToSave(Dictionary<Byte, Byte[]> info)
        {
            //*****************区域名称***************/
            String zonestr = textBox_VFOA_ZONE_ALIAS.Text;
            Byte[] unicodestr = System.Text.Encoding.Unicode.GetBytes(zonestr);

            Byte[] zonename_temp = new Byte[device.CommonZoneLenTable[0]];
            zonename_temp[0] = (Byte)unicodestr.Length;
            for (int i = 0; i < unicodestr.Length; i++)
                zonename_temp[i + 1] = unicodestr[i];
            if (info.ContainsKey(0)) { info.Remove(0); } info.Add(0, zonename_temp);
            /***********************************/
            Byte[] chnum_temp = new Byte[1];
            chnum_temp[0] = 0x2;
            if (info.ContainsKey(1)) { info.Remove(1); } info.Add(1, chnum_temp);

            Byte[] chinfo_temp = new Byte[device.CommonZoneLenTable[2]];

            // The type code is the selected index plus one: 0 gives 1, 1 gives 2, 2 gives 3. Any
            // other selection leaves the entry as zeros.
            if (comboBox_VFOA_CHtype.SelectedIndex == 0)
            {
                chinfo_temp[0] = 1;
                chinfo_temp[1] = (byte)1 & 0xff;
                // VFO A's index bytes are 1 and 0xfe, while VFO B's below are 1 and 0xff.
                chinfo_temp[2] = 0xfe;
            }
            else if (comboBox_VFOA_CHtype.SelectedIndex == 1)
            {
                chinfo_temp[0] = 2;
                chinfo_temp[1] = (byte)1 & 0xff;
                chinfo_temp[2] = 0xfe;
            }
            else if (comboBox_VFOA_CHtype.SelectedIndex == 2)
            {
                chinfo_temp[0] = 3;
                chinfo_temp[1] = (byte)1 & 0xff;
                chinfo_temp[2] = 0xfe;
            }
            if (comboBox_VFOB_CHtype.SelectedIndex == 0)
            {
                chinfo_temp[3] = 1;
                chinfo_temp[4] = (byte)1 & 0xff;
                chinfo_temp[5] = 0xff;
            }
            else if (comboBox_VFOB_CHtype.SelectedIndex == 1)
            {
                chinfo_temp[3] = 2;
                chinfo_temp[4] = (byte)1 & 0xff;
                chinfo_temp[5] = 0xff;
            }
            else if (comboBox_VFOB_CHtype.SelectedIndex == 2)
            {
                chinfo_temp[3] = 3;
                chinfo_temp[4] = (byte)1 & 0xff;
                chinfo_temp[5] = 0xff;
            }
            if (info.ContainsKey(2)) { info.Remove(2); } info.Add(2, chinfo_temp);
        }
        //
        private void CommbaseBootZoneNumCommboxSave()
        {
            // Stores the boot zone selection in the first byte of CommonBaseInfo key 29. The array
            // is sized by the device table, and any other bytes stay 0.
            Byte[] save_temp = new Byte[device.CommonBaseInfoLenTable[29]];
            save_temp[0] = (byte)comboBox_baseinfo_bootzonenum.SelectedIndex;
            if (CommonBaseInfo.ContainsKey(29)) { CommonBaseInfo.Remove(29); } CommonBaseInfo.Add(29, save_temp);
        }
        /// <summary>
        /// Rebuilds the boot, alarm jump-to and appoint A/B zone combo boxes from the zone tree
        /// nodes. It then restores the selections.
        /// </summary>
        private void CommobaseBootZoneNumCommboxReload()
        {
            Byte[] temp_info = new Byte[0];
            int boot_par = 0;
            // The boot index comes from key 29 if it is present. Otherwise it comes from the combo
            // box's current selection.
            bool ret = CommonBaseInfo.TryGetValue(29, out temp_info);
            if (ret == true)
            {
                boot_par = (int)temp_info[0];
            }
            else
            {
                boot_par = comboBox_baseinfo_bootzonenum.SelectedIndex;
            }
            /*******/
            String news = comboBox_baseinfo_bootzonenum.Text;
            int newi = -1;
            comboBox_baseinfo_bootzonenum.Items.Clear();
            comboBox_DIG_alarm_jumpto_Zone.Items.Clear();
            comboBox_appoint_initZONE_A.Items.Clear();
            comboBox_appoint_initZONE_B.Items.Clear();
            TreeNode[] cnode = treeView.Nodes.Find("区域节点", true);
            for (int i = 0; i < cnode[0].Nodes.Count; i++)
            {
                comboBox_baseinfo_bootzonenum.Items.Add(cnode[0].Nodes[i].Text);
                comboBox_DIG_alarm_jumpto_Zone.Items.Add(cnode[0].Nodes[i].Text);
                comboBox_appoint_initZONE_A.Items.Add(cnode[0].Nodes[i].Text);
                comboBox_appoint_initZONE_B.Items.Add(cnode[0].Nodes[i].Text);
                if (cnode[0].Nodes[i].Text == news)
                {
                    newi = i;
                }
            }
            comboBox_DIG_alarm_jumpto_Zone.SelectedIndex = 0;
            // The appoint A selection is re-applied from AppointZoneList[0], because clearing the
            // items dropped it.
            AppointZoneInfo_SaveToView(AppointZoneList[0]);
            comboBox_appoint_initZONE_B.SelectedIndex = 0;
            // A zone whose text matches the previous selection wins over the stored index. For
            // example, if the old text is found at position 1, position 1 is selected even if key
            // 29 holds 3.
            if (newi != -1)
            {
                boot_par = newi;
            }

            // An index past the list is clamped to the last item. This method does not write key
            // 29 back.
            if (boot_par >= comboBox_baseinfo_bootzonenum.Items.Count)
            {
                comboBox_baseinfo_bootzonenum.SelectedIndex = (byte)(comboBox_baseinfo_bootzonenum.Items.Count - 1);
            }
            else
            {
                comboBox_baseinfo_bootzonenum.SelectedIndex = boot_par;
            }
        }
#endregion
#region 扫描列表
        //********************************************************//
        private void CommonScanListinfo_InitSet(Dictionary<Byte, Byte[]> info, int info_index)
        {
            string Scanliststr = res.GetString("SCANLIST_STR[0]");
            Scanliststr += info_index.ToString();
            Byte[] unicodestr = System.Text.Encoding.Unicode.GetBytes(Scanliststr);

            Byte[] scanlistname_temp = new Byte[device.CommonScanListLenTable[0]];
            scanlistname_temp[0] = (Byte)unicodestr.Length;
            for (int i = 0; i < unicodestr.Length; i++)
                scanlistname_temp[i + 1] = unicodestr[i];
            if (info.ContainsKey(0)) { info.Remove(0); } info.Add(0, scanlistname_temp);
            /****************************************/
            Byte[] negch_num_temp = new Byte[1];
            negch_num_temp[0] = 0;
            if (info.ContainsKey(1)) { info.Remove(1); } info.Add(1, negch_num_temp);
            /***********************************************/
            Byte[] chinfo_temp = new Byte[device.CommonZoneLenTable[2]];
            if (info.ContainsKey(2)) { info.Remove(2); } info.Add(2, chinfo_temp);
            /***********************************************/
            Byte[] poschch_num_temp = new Byte[1];
            poschch_num_temp[0] = 0;
            if (info.ContainsKey(3)) { info.Remove(3); } info.Add(3, poschch_num_temp);
            /***********************************************/
            Byte[] set_info_temp = new Byte[2];
            if (info.ContainsKey(4)) { info.Remove(4); } info.Add(4, set_info_temp);
            /***********************************************/
            Byte[] sign_temp = new Byte[1];
            if (info.ContainsKey(5)) { info.Remove(5); } info.Add(5, sign_temp);
            /***********************************************/
            Byte[] another_speed_temp = new Byte[1]; another_speed_temp[0] = 0x02;
            if (info.ContainsKey(6)) { info.Remove(6); } info.Add(6, another_speed_temp);
        }
#endregion
#region 弹出界面
        //********************************************************//
        private void GetContactNameString(ref string contactname, int protocolmode)
        {
            contactname = res.GetString("Contact_STR[0]");
            int index = 0;
            switch (protocolmode)
            {
                case 0: index = CommonCallIdListGetNorepeatIndex(CommonDMRCallIdList); break;
                case 1: index = CommonCallIdListGetNorepeatIndex(CommonDPMRCallIdList); break;
                case 2: index = CommonCallIdListGetNorepeatIndex(CommonDFRCallIdList); break;
                case 3: index = CommonCallIdListGetNorepeatIndex(CommonNXDNCallIdList); break;
                default:
                    break;
            }
            contactname += index.ToString();
        }
        /// <summary>
        /// Sets keyname to the key resource string followed by the index that
        /// CommonDigitalEncryptionKeyListGetNorepeatIndex returns for DigEncryptionKeyList.
        /// </summary>
        private void GetDigitalEncryptionKeyNameString(ref string keyname)
        {
            keyname = res.GetString("EncryptionKey_STR[0]");
            int index = CommonDigitalEncryptionKeyListGetNorepeatIndex(DigEncryptionKeyList);
            keyname += index.ToString();
        }
        /// <summary>
        /// Sets contactid to the decimal text of the index returned for the chosen protocol list
        /// and calltype. The list is picked the same way as in GetContactNameString, and any other
        /// mode gives "0".
        /// </summary>
        private void GetContactIDString(ref string contactid, int protocolmode, string calltype)
        {
            contactid = "";
            int index = 0;
            switch (protocolmode)
            {
                case 0: index = CommonCallIdListGetNorepeatIDIndex(CommonDMRCallIdList, calltype); break;
                case 1: index = CommonCallIdListGetNorepeatIDIndex(CommonDPMRCallIdList, calltype); break;
                case 2: index = CommonCallIdListGetNorepeatIDIndex(CommonDFRCallIdList, calltype); break;
                case 3: index = CommonCallIdListGetNorepeatIDIndex(CommonNXDNCallIdList, calltype); break;
                default:
                    break;
            }
            contactid += index.ToString();
        }
#endregion
    }
}
