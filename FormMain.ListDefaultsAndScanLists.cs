/*
 * Builds default entries for the call-ID, short-message, Rx group and encryption-key lists. It
 * also moves scan-list, call-ID, message and key data between three forms: flat device byte
 * buffers, lists of byte-keyed dictionaries, and the form's grids and controls. Each entry is a
 * Dictionary<byte, byte[]> keyed by field number, and field widths come from the device length
 * tables, so in a buffer an entry is its fields laid end to end in key order. ByteBuffToSave
 * methods cut a buffer into dictionaries and SaveToByteBuff methods join them back; SaveToView
 * methods fill controls from dictionaries and ViewToSave methods write controls back into them. A
 * ViewToSave call overwrites only the keys it handles, so other keys keep whatever the buffer or
 * an InitSet method put there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Resources;


namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Fills one call-ID entry with defaults: key 0 is a fixed-width alias, key 1 a one-byte
        /// format left at 0, and key 2 the ID bytes made from info_index. The alias is a resource
        /// prefix plus the index, stored as one length byte, then its UTF-16LE bytes, then zero
        /// padding; for example, the text "A1" gives 4 bytes, so the field starts 4, 'A', 0, '1',
        /// 0. The text's byte count must stay below CommonCallIdListLenTable[0], or the copy loop
        /// throws IndexOutOfRangeException.
        /// </summary>
        private void CommonCallIdListinfo_InitSet(Dictionary<byte, byte[]> info, bool type, int info_index)
        {
            //CallIdAlias
            string tempstr = res.GetString("Contact_STR[0]");
            tempstr += (info_index).ToString();
            byte[] aliasByte = System.Text.Encoding.Unicode.GetBytes(tempstr);
            byte[] commonCallIdListalias = new byte[device.CommonCallIdListLenTable[0]];
            commonCallIdListalias[0] = (byte)aliasByte.Length;
            for (int i1 = 0; i1 < aliasByte.Length; i1++)
                commonCallIdListalias[i1 + 1] = aliasByte[i1];
            // Dictionary.Add throws ArgumentException when the key already exists, so each field
            // is removed first; this lets the method reinitialise an entry that already holds
            // data. The same remove-then-add step recurs throughout the file.
            if (info.ContainsKey((byte)(0)))
            {
                info.Remove((byte)(0));
            }
            info.Add((byte)(0), commonCallIdListalias);

            //CallIdFormat
            byte[] typeByte = new byte[1];
            if (info.ContainsKey((byte)(1)))
            {
                info.Remove((byte)(1));
            }
            info.Add((byte)(1), typeByte);

            //CallId
            byte[] idtempBytes = new byte[4];
            // The type flag goes straight to device.StrIDToBytes together with the decimal text of
            // info_index, so the ID layout is whatever that conversion produces for the flag.
            idtempBytes = device.StrIDToBytes(info_index.ToString(), type);
            if (info.ContainsKey((byte)(2)))
            {
                info.Remove((byte)(2));
            }
            info.Add((byte)(2), idtempBytes);
        }
        /// <summary>
        /// Fills a short-message entry with defaults. Key 1 gets a buffer of
        /// CommonSMSGListLenTable[1] bytes holding the UTF-16 bytes of the default message text.
        /// Key 0 gets a buffer of CommonSMSGListLenTable[0] bytes whose first byte is that text's
        /// byte count.
        /// </summary>
        private void CommonSmsgListinfo_InitSet(Dictionary<byte, byte[]> info)
        {
            byte[] commonsmsgListinfo = new byte[device.CommonSMSGListLenTable[1]];
            string tempstr = res.GetString("SMSG_STR");
            byte[] content = System.Text.Encoding.Unicode.GetBytes(tempstr);
            commonsmsgListinfo[0] = (byte)(content.Length);
            for (int i1 = 0; i1 < content.Length; i1++)
                commonsmsgListinfo[i1] = content[i1];
            if (info.ContainsKey((byte)(1)))
            {
                info.Remove((byte)(1));
            }
            info.Add((byte)(1), commonsmsgListinfo);

            // The count is kept in its own field, key 0; a ten-character text outside surrogate
            // pairs stores 20, because UTF-16 uses two bytes per such character.
            byte[] templenBytes = new byte[device.CommonSMSGListLenTable[0]];
            templenBytes[0] = (byte)(content.Length);
            if (info.ContainsKey((byte)(0)))
            {
                info.Remove((byte)(0));
            }
            info.Add((byte)(0), templenBytes);
        }
        private void CommonDFRRxGroupListinfo_InitSet(Dictionary<byte, byte[]> info, int info_index)
        {
            //alias            
            string tempstr = "";
            tempstr = res.GetString("RXLIST_STR[2]");
            tempstr += (info_index).ToString();
            byte[] aliasByte = System.Text.Encoding.Unicode.GetBytes(tempstr);
            byte[] commonCallIdListalias = new byte[device.CommonRxGroupListLenTable[0]];
            commonCallIdListalias[0] = (byte)aliasByte.Length;
            for (int i1 = 0; i1 < aliasByte.Length; i1++)
                commonCallIdListalias[i1 + 1] = aliasByte[i1];
            if (info.ContainsKey((byte)(0)))
            {
                info.Remove((byte)(0));
            }
            info.Add((byte)(0), commonCallIdListalias);

            //type            
            byte[] commoninfoBytes = new byte[1];
            commoninfoBytes[0] = 0;
            if (info.ContainsKey((byte)(1)))
            {
                info.Remove((byte)(1));
            }
            info.Add((byte)(1), commoninfoBytes);

            //CallidListIndex          
            byte[] commonCallIdListCallidListIndexBytes = new byte[device.CommonRxGroupListLenTable[2]];
            if (info.ContainsKey((byte)(2)))
            {
                info.Remove((byte)(2));
            }
            info.Add((byte)(2), commonCallIdListCallidListIndexBytes);

        }
        /// <summary>
        /// Works like the DFR Rx group default, except that the alias prefix depends on type: 0, 1
        /// and 5 each pick their own resource string, and any other value leaves the prefix empty.
        /// The type argument only chooses that prefix; key 1 is stored as 0 whatever type is.
        /// </summary>
        private void CommonRxGroupListinfo_InitSet(Dictionary<byte, byte[]> info,byte type, int info_index)
        {
            //alias             
            string tempstr = "";
            if (type == 0)                
            {
                tempstr = res.GetString("RXLIST_STR[0]");                   
            }
            else if (type == 1)
            {
                tempstr = res.GetString("RXLIST_STR[1]");                    
            }
            else if (type == 5)
            {
                tempstr = res.GetString("RXLIST_STR[3]");    
            }
            // Example: type 7 with info_index 3 gives the alias "3", which is two UTF-16 bytes, so
            // the field starts 2, '3', 0.
            tempstr += (info_index).ToString();
            byte[] aliasByte = System.Text.Encoding.Unicode.GetBytes(tempstr);
            byte[] commonCallIdListalias = new byte[device.CommonRxGroupListLenTable[0]];
            commonCallIdListalias[0] = (byte)aliasByte.Length;
            for (int i1 = 0; i1 < aliasByte.Length; i1++)
                commonCallIdListalias[i1 + 1] = aliasByte[i1];
            if (info.ContainsKey((byte)(0)))
            {
                info.Remove((byte)(0));
            }
            info.Add((byte)(0), commonCallIdListalias);

            //type            
            byte[] commoninfoBytes = new byte[1];
            commoninfoBytes[0] = 0;
            if (info.ContainsKey((byte)(1)))
            {
                info.Remove((byte)(1));
            }
            info.Add((byte)(1), commoninfoBytes);

            //CallidListIndex          
            byte[] commonCallIdListCallidListIndexBytes = new byte[device.CommonRxGroupListLenTable[2]];
            if (info.ContainsKey((byte)(2)))
            {
                info.Remove((byte)(2));
            }
            info.Add((byte)(2), commonCallIdListCallidListIndexBytes);
            
        }
        /*数字加密密钥列表设置*/
        private void DigEncryptionKeyListinfo_InitSet(Dictionary<byte, byte[]> info, int info_index, int key_id)
        {
            //alias
            string tempstr = res.GetString("EncryptionKey_STR[0]");
            // The encryption-key entry gets an alias of resource prefix plus index, type 0 in key
            // 1, the key ID as one byte in key 2 and 32 random key bytes in key 3. key_id is cast
            // to byte, so values outside 0..255 wrap; for example, 300 becomes 44.
            tempstr += (info_index).ToString();
            byte[] aliasByte = System.Text.Encoding.Unicode.GetBytes(tempstr);
            byte[] commonCallIdListalias = new byte[device.DigEncryptionKeyListLenTable[0]];
            commonCallIdListalias[0] = (byte)aliasByte.Length;
            for (int i1 = 0; i1 < aliasByte.Length; i1++)
                commonCallIdListalias[i1 + 1] = aliasByte[i1];
            if (info.ContainsKey((byte)(0)))
            {
                info.Remove((byte)(0));
            }
            info.Add((byte)(0), commonCallIdListalias);

            //type
            byte[] typeByte = new byte[1];
            // Type 0 is the first slot of the key-length tables used by the key-list grid methods
            // (4 hex characters, 2 bytes), so CommonDigEncryptionKeyListInfo_SaveToView shows only
            // the first 2 of the 32 random bytes.
            if (info.ContainsKey((byte)(1)))
            {
                info.Remove((byte)(1));
            }
            info.Add((byte)(1), typeByte);            

            //key_id
            byte[] key_idByte = new byte[]{(byte)key_id};
            if (info.ContainsKey((byte)(2)))
            {
                info.Remove((byte)(2));
            }
            info.Add((byte)(2), key_idByte);            

            //key
            byte[] key = new byte[32];
            // The key bytes come from RNGCryptoServiceProvider, so every entry built here gets its
            // own freshly generated 32-byte key.
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            rng.GetBytes(key);
            if (info.ContainsKey((byte)(3)))
            {
                info.Remove((byte)(3));
            }
            info.Add((byte)(3), key);
        }
        /// <summary>
        /// Splits a device scan-list buffer into scanlist_len dictionaries in CommonScanList, each
        /// holding seven fields with widths CommonScanListLenTable[0..6]. It also renames the
        /// scan-list tree children to the decoded aliases. The buffer must hold at least
        /// scanlist_len times the sum of those widths, or Array.Copy throws.
        /// CommonScanListInfo_SaveToByteBuff writes the same layout back.
        /// </summary>
        private void CommonScanListInfo_ByteBuffToSave(byte[] scanlistinfo,int scanlist_len)
        {
            byte[] temp = new byte[0];
            // currentccpos is the read offset; each field copy advances it by that field's width,
            // so entry i starts at i times the total width. For example, widths summing to 40 put
            // entry 3 at offset 120.
            int currentccpos = 0;
            // Find searches the whole tree by node name, and only the first match is used; if no
            // node has that name, node[0] throws IndexOutOfRangeException.
            TreeNode[] node = treeView.Nodes.Find("扫描列表节点", true);
            // Children are appended until there are scanlist_len of them; existing children are
            // kept, and extras beyond scanlist_len are not removed. The 4th new node, for example,
            // gets a name and text ending in "4" and image 17.
            for (int i = node[0].Nodes.Count; i < scanlist_len; i++)
            {
                System.Windows.Forms.TreeNode nodeTree = new TreeNode();
                nodeTree.Text = "扫描列表" + (i + 1).ToString();
                nodeTree.Name = "扫描列表节点" + (i + 1).ToString();
                nodeTree.ImageIndex = 17;
                nodeTree.SelectedImageIndex = 17;
                node[0].Nodes.Add(nodeTree);
            }	
         	// The list is cleared before parsing so that entry i lands at index i; each Add below
         	// relies on CommonScanList.Count equalling i.
         	CommonScanList.Clear();
            for (int i = 0; i < scanlist_len; i++)
            {
                // Entries whose byte right after the alias field is zero are skipped, except for
                // the first entry. A skipped entry keeps its raw fields and advances
                // currentccpos, but its tree text is not updated.
                if (scanlistinfo[currentccpos+device.CommonScanListLenTable[0]] > 0 || i == 0)
                {
                    // Entries are addressed as CommonScanList[i]. Every entry, skipped or not,
                    // adds one dictionary, so the dictionary count stays equal to i.
                    CommonScanList.Add(new Dictionary<byte, byte[]>());
                    // Key 0 is the alias field: a length byte, then UTF-16 bytes, zero-padded to
                    // the full width.
                    byte[] commonListalias = new byte[device.CommonScanListLenTable[0]];
                    Array.Copy(scanlistinfo, currentccpos, commonListalias, 0, commonListalias.Length);
                    currentccpos += commonListalias.Length;
                    if (CommonScanList[i].ContainsKey((byte)0))
                    {
                        CommonScanList[i].Remove((byte)0);
                    }
                    CommonScanList[i].Add((byte)0, commonListalias);
                    byte[] temp1 = new byte[1];
                    // Resize turns the one-byte temp1 into width minus one bytes to receive
                    // everything after the length byte; for example, width 33 gives 32 bytes, or
                    // 16 characters. The length byte is not used, so any zero padding decodes as
                    // trailing '\0' characters.
                    Array.Resize(ref temp1, commonListalias.Length - 1);
                    Array.Copy(commonListalias, 1, temp1, 0, temp1.Length);
                    // The tree was topped up above, so Nodes[i] exists for every i below
                    // scanlist_len.
                    node[0].Nodes[i].Text = System.Text.Encoding.Unicode.GetString(temp1);
                    
                    // Keys 1 to 6 follow in buffer order with widths CommonScanListLenTable[1..6].
                    // This order must match the append order in CommonScanListInfo_SaveToByteBuff,
                    // or a round trip shifts the fields.
                    byte[] commonListtxmode = new byte[device.CommonScanListLenTable[1]];
                    Array.Copy(scanlistinfo, currentccpos, commonListtxmode, 0, commonListtxmode.Length);
                    currentccpos += commonListtxmode.Length;
                    if (CommonScanList[i].ContainsKey((byte)1))
                    {
                        CommonScanList[i].Remove((byte)1);
                    }
                    CommonScanList[i].Add((byte)1, commonListtxmode);

                    byte[] commonListscantime = new byte[device.CommonScanListLenTable[2]];
                    Array.Copy(scanlistinfo, currentccpos, commonListscantime, 0, commonListscantime.Length);
                    currentccpos += commonListscantime.Length;
                    if (CommonScanList[i].ContainsKey((byte)2))
                    {
                        CommonScanList[i].Remove((byte)2);
                    }
                    CommonScanList[i].Add((byte)2, commonListscantime);

                    byte[] commonListccinfo = new byte[device.CommonScanListLenTable[3]];
                    Array.Copy(scanlistinfo, currentccpos, commonListccinfo, 0, commonListccinfo.Length);
                    currentccpos += commonListccinfo.Length;
                    if (CommonScanList[i].ContainsKey((byte)3))
                    {
                        CommonScanList[i].Remove((byte)3);
                    }
                    CommonScanList[i].Add((byte)3, commonListccinfo);

                    byte[] commonListhometime = new byte[device.CommonScanListLenTable[4]];
                    Array.Copy(scanlistinfo, currentccpos, commonListhometime, 0, commonListhometime.Length);
                    currentccpos += commonListhometime.Length;
                    if (CommonScanList[i].ContainsKey((byte)4))
                    {
                        CommonScanList[i].Remove((byte)4);
                    }
                    CommonScanList[i].Add((byte)4, commonListhometime);

                    byte[] commonListinfo = new byte[device.CommonScanListLenTable[5]];
                    Array.Copy(scanlistinfo, currentccpos, commonListinfo, 0, commonListinfo.Length);
                    currentccpos += commonListinfo.Length;
                    if (CommonScanList[i].ContainsKey((byte)5))
                    {
                        CommonScanList[i].Remove((byte)5);
                    }
                    CommonScanList[i].Add((byte)5, commonListinfo);

                    byte[] commonQTlistinfo = new byte[device.CommonScanListLenTable[6]];
                    Array.Copy(scanlistinfo, currentccpos, commonQTlistinfo, 0, commonQTlistinfo.Length);
                    currentccpos += commonQTlistinfo.Length;
                    if (CommonScanList[i].ContainsKey((byte)6))
                    {
                        CommonScanList[i].Remove((byte)6);
                    }
                    CommonScanList[i].Add((byte)6, commonQTlistinfo);
                }
                else
                {
                    // Uses the same field layout as the branch above, read in a loop over all
                    // seven widths, but leaves the tree alone; the dictionary is new, so a plain
                    // Add cannot meet a duplicate key.
                    CommonScanList.Add(new Dictionary<byte, byte[]>());
                    for (int k = 0; k < 7; k++)
                    {
                        byte[] field = new byte[device.CommonScanListLenTable[k]];
                        Array.Copy(scanlistinfo, currentccpos, field, 0, field.Length);
                        currentccpos += field.Length;
                        CommonScanList[i].Add((byte)k, field);
                    }
                }
            }
        }
        /// <summary>
        /// Joins all CommonScanList entries into one buffer, appending each entry's fields in key
        /// order 0 to 6. A missing key is simply skipped, which shortens that entry's part and
        /// moves later data forward. With every key present and widths summing to 40, three entries
        /// give 120 bytes. Array.Resize copies the whole result on each append.
        /// </summary>
        private byte[] CommonScanListInfo_SaveToByteBuff()
        {
            byte[] temp = new byte[0];
            byte[] result = new byte[0];
            bool ret = false;
            int pos=0;
            for (int j = 0; j < CommonScanList.Count; j++)
            {
                ret = CommonScanList[j].TryGetValue((byte)0, out temp);
                if (ret == true)
                {
                    Array.Resize(ref result, pos + temp.Length);
                    Array.Copy(temp, 0, result, pos, temp.Length);
                    pos += temp.Length;
                }
                ret = CommonScanList[j].TryGetValue((byte)1, out temp);
                if (ret == true)
                {
                    Array.Resize(ref result, pos + temp.Length);
                    Array.Copy(temp, 0, result, pos, temp.Length);
                    pos += temp.Length;
                }
                ret = CommonScanList[j].TryGetValue((byte)2, out temp);
                if (ret == true)
                {
                    Array.Resize(ref result, pos + temp.Length);
                    Array.Copy(temp, 0, result, pos, temp.Length);
                    pos += temp.Length;

                }
                ret = CommonScanList[j].TryGetValue((byte)3, out temp);
                if (ret == true)
                {
                    Array.Resize(ref result, pos + temp.Length);
                    Array.Copy(temp, 0, result, pos, temp.Length);
                    pos += temp.Length;
                }
                ret = CommonScanList[j].TryGetValue((byte)4, out temp);
                if (ret == true)
                {
                    Array.Resize(ref result, pos + temp.Length);
                    Array.Copy(temp, 0, result, pos, temp.Length);
                    pos += temp.Length;

                }
                ret = CommonScanList[j].TryGetValue((byte)5, out temp);
                if (ret == true)
                {
                    Array.Resize(ref result, pos + temp.Length);
                    Array.Copy(temp, 0, result, pos, temp.Length);
                    pos += temp.Length;

                }
                ret = CommonScanList[j].TryGetValue((byte)6, out temp);
                if (ret == true)
                {
                    Array.Resize(ref result, pos + temp.Length);
                    Array.Copy(temp, 0, result, pos, temp.Length);
                    pos += temp.Length;
                }
            }
            return result;
        }
        /// <summary>
        /// Shows one scan-list entry: key 0 as the alias, key 1's first byte as the channel count,
        /// key 2 as three-byte channel records, key 3 as the TXMODE index, key 4 as the hold time,
        /// and bit 0 of key 5 as the checkbox. Key 6 is not shown. Key 1 must be read before key 2
        /// because its count bounds the record loop; without key 1 the count stays 0 and no channel
        /// is listed.
        /// </summary>
        private void CommonScanListInfo_SaveToView(Dictionary<byte, byte[]> info)
        {
            byte[] temp = new byte[0];
            bool ret = false;
            int scanlistlen2 = 0;
            ret = info.TryGetValue((byte)0, out temp);
            if (ret == true)
            {
                // The first byte is the length prefix and is skipped; decoding covers the rest of
                // the padded width.
                byte[] temp1 = new byte[1];
                Array.Resize(ref temp1, temp.Length - 1);
                Array.Copy(temp, 1, temp1, 0, temp1.Length);
                textBox_SCANLIST_ALIAS.Text = "";
                textBox_SCANLIST_ALIAS.Text = System.Text.Encoding.Unicode.GetString(temp1);
            }
            ret = info.TryGetValue((byte)1, out temp);
            if (ret == true)
            {
                scanlistlen2 = temp[0];
            }
            ret = info.TryGetValue((byte)2, out temp);
            if (ret == true)
            {
                // Each record points at node0[0].Nodes[loadingLen].Nodes[ccnum], a channel two
                // levels under the first node with this name.
                System.Windows.Forms.TreeNode[] node0 = treeView.Nodes.Find("信道节点", true);
                dataGridView_scan_en_ch.Rows.Clear();
                dataGridView_scan_totalch.Rows.Clear();
                for (int i = 0; i < scanlistlen2; i++)
                {
                    // Each record is 3 bytes: a group index, then a 16-bit channel number with the
                    // high byte first.
                    int nodeIndex = temp[i*3];
                    int loadingLen = nodeIndex;
                    // The stored index is turned into a tree position: for each of the first six
                    // positions below nodeIndex, tested against bits 1, 2, 10, 3, 11 and 15 of
                    // programe_f1type in that order, a clear bit subtracts one. Example: nodeIndex
                    // 3 with bits 1 and 2 set and bit 10 clear gives loadingLen 2.
                    if ((nodeIndex > 0) && ((programe_f1type & (0x01 << 1)) == 0)) { loadingLen--; }
                    if ((nodeIndex > 1) && ((programe_f1type & (0x01 << 2)) == 0)) { loadingLen--; }
                    if ((nodeIndex > 2) && ((programe_f1type & (0x01 << 10)) == 0)) { loadingLen--; }
                    if ((nodeIndex > 3) && ((programe_f1type & (0x01 << 3)) == 0)) { loadingLen--; }
                    if ((nodeIndex > 4) && ((programe_f1type & (0x01 << 11)) == 0)) { loadingLen--; }
                    if ((nodeIndex > 5) && ((programe_f1type & (0x01 << 15)) == 0)) { loadingLen--; }

                    // Cell 0 gets the 1-based row number, read from the row count right after the
                    // add.
                    dataGridView_scan_en_ch.Rows.Add();
                    dataGridView_scan_en_ch.Rows[dataGridView_scan_en_ch.Rows.Count - 1].Cells[0].Value =  dataGridView_scan_en_ch.Rows.Count.ToString();                    
                    // Example: bytes 0x01 and 0x02 give channel 258.
                    int ccnum = ((temp[i*3+1] << 8) | (temp[i*3+2] & 0xFF));
                    Console.WriteLine("temp_info={0}, nodeIndex={1}", nodeIndex, loadingLen); 
                    // Trailing '\0' is trimmed here and in the comparison below, so padded channel
                    // names still match.
                    dataGridView_scan_en_ch.Rows[dataGridView_scan_en_ch.Rows.Count - 1].Cells[1].Value = node0[0].Nodes[loadingLen].Nodes[ccnum].Text.TrimEnd('\0'); 

                }

                // Fills the second grid with every channel under every node of that name, then
                // removes each row whose trimmed text matches a channel already in the enabled
                // grid, leaving only channels outside the scan list. Matching is by text, so
                // channels sharing a name all drop out when any one of them is listed.
                for (int i1 = 0; i1 < node0.Length; i1++)
                {
                    for (int i2 = 0; i2 < node0[i1].Nodes.Count; i2++)
                    {      
                        for (int i3 = 0; i3 < node0[i1].Nodes[i2].Nodes.Count; i3++)
                        {
                            dataGridView_scan_totalch.Rows.Add();
                            dataGridView_scan_totalch.Rows[dataGridView_scan_totalch.Rows.Count - 1].Cells[0].Value = node0[i1].Nodes[i2].Nodes[i3].Text.TrimEnd('\0');
                            for (int i4 = 0; i4 < dataGridView_scan_en_ch.Rows.Count; i4++)
                            {
                                if (dataGridView_scan_en_ch.Rows[i4].Cells[1].Value.ToString().TrimEnd('\0') == node0[i1].Nodes[i2].Nodes[i3].Text.TrimEnd('\0'))
                                {
                                    // The row being checked is the last one added, so removing the
                                    // last row undoes it; break stops at the first match.
                                    dataGridView_scan_totalch.Rows.Remove(dataGridView_scan_totalch.Rows[dataGridView_scan_totalch.Rows.Count - 1]);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            ret = info.TryGetValue((byte)3, out temp);
            if (ret == true)
            {
                // The first byte of key 3 is used directly as the combo-box index; a value past
                // the item count makes SelectedIndex throw ArgumentOutOfRangeException.
                comboBox_SCANLIST_TXMODE.SelectedIndex = temp[0];
            }
            ret = info.TryGetValue((byte)4, out temp);
            if (ret == true)
            {
                // The hold time is stored as a big-endian count of milliseconds and shown in
                // seconds; bytes 0x07 0xD0 are 2000, shown as 2. The value must lie within the
                // control's range, or setting Value throws.
                numericUpDown_SCANLIST_HTIME.Value = (decimal)(((double)((int)temp[0] << 8 | temp[1])) / (double)1000);
            }
            ret = info.TryGetValue((byte)5, out temp);
            if (ret == true)
            {
                // Only bit 0 of key 5 is read.
                checkBox_SCANLIST_CHidentify.Checked = ((temp[0] & 0x01) > 0) ? true : false;
            }

        }
        /// <summary>
        /// Writes the scan-list controls back into one entry: key 0 alias, key 3 TXMODE index, key
        /// 4 hold time and key 5 flags. Keys 1, 2 and 6 keep their earlier values, so channel
        /// membership is not saved by this method.
        /// </summary>
        private void CommonScanListInfo_ViewToSave(Dictionary<byte, byte[]> info)
        {
            string alias = textBox_SCANLIST_ALIAS.Text;
            // The alias is stored as a length byte plus UTF-16 bytes in CommonScanListLenTable[0]
            // bytes; text whose byte count reaches that width makes the copy loop throw
            // IndexOutOfRangeException.
            byte[] aliasByte = System.Text.Encoding.Unicode.GetBytes(alias);
            byte[] commonScanListAlias = new byte[device.CommonScanListLenTable[0]];
            commonScanListAlias[0] = (byte)aliasByte.Length;
            for (int i1 = 0; i1 < aliasByte.Length; i1++)
                commonScanListAlias[i1 + 1] = aliasByte[i1];
            if (info.ContainsKey((byte)0))
            {
                info.Remove((byte)0);
            }
            info.Add((byte)0, commonScanListAlias);

            byte[] commonScanListTxMode = new byte[1];
            // A SelectedIndex of -1 (nothing selected) becomes 255 in the byte cast.
            commonScanListTxMode[0] = (byte)comboBox_SCANLIST_TXMODE.SelectedIndex;
            if (info.ContainsKey((byte)3))
            {
                info.Remove((byte)3);
            }
            info.Add((byte)3, commonScanListTxMode);

            byte[] htime = new byte[2];
            // Seconds times 1000 gives milliseconds, and the int cast drops any fraction; the
            // value is then split big-endian, so 2.5 s gives 2500, stored as 0x09 0xC4. Only the
            // low 16 bits are kept, so values above 65535 ms wrap.
            int scantmp = (int)(numericUpDown_SCANLIST_HTIME.Value * (decimal)1000);
            htime[0] = (byte)((scantmp & 0xFF00) >> 8);
            htime[1] = (byte)(scantmp & 0x00FF);            
            if (info.ContainsKey((byte)4))
            {
                info.Remove((byte)4);
            }
            info.Add((byte)4, htime);            

            byte[] commonScanListInfo = new byte[1];
            // Only bit 0 is set from the checkbox; the fresh zero byte replaces the whole old key
            // 5, so its other bits are not carried over.
            if (checkBox_SCANLIST_CHidentify.Checked == true) { commonScanListInfo[0] |= 0x01; }           

            if (info.ContainsKey((byte)5))
            {
                info.Remove((byte)5);
            }
            info.Add((byte)5, commonScanListInfo);
          
        }
        /// <summary>
        /// Splits a call-ID buffer into callidlist_len entries of three fields with widths
        /// CommonCallIdListLenTable[0..2], replacing idlist's contents. The buffer must hold
        /// callidlist_len times the sum of the widths, and entry i starts at i times that sum.
        /// CommonCallIdListInfo_SaveToByteBuff reverses this.
        /// </summary>
        private void CommonCallIdListInfo_ByteBuffToSave(byte[] CallIdListinfo, List<Dictionary<byte, byte[]>> idlist, int callidlist_len)
        {
            byte[] temp = new byte[0];
            // The read offset advances the same way as in the scan-list parser; each entry is a
            // new dictionary, so the Remove checks never find a key.
            int currentIdPos = 0;
            idlist.Clear();
            for (int i = 0; i < callidlist_len; i++)
            {
                idlist.Add(new Dictionary<byte, byte[]>());
                byte[] contactnameinfo = new byte[device.CommonCallIdListLenTable[0]];
                Array.Copy(CallIdListinfo, currentIdPos, contactnameinfo, 0, contactnameinfo.Length);
                currentIdPos += contactnameinfo.Length;
                if (idlist[i].ContainsKey((byte)0))
                {
                    idlist[i].Remove((byte)0);
                }
                idlist[i].Add((byte)0, contactnameinfo);

                byte[] typeinfo = new byte[device.CommonCallIdListLenTable[1]];
                Array.Copy(CallIdListinfo, currentIdPos, typeinfo, 0, typeinfo.Length);
                currentIdPos += typeinfo.Length;
                if (idlist[i].ContainsKey((byte)1))
                {
                    idlist[i].Remove((byte)1);
                }
                idlist[i].Add((byte)1, typeinfo);

                byte[] ididinfo = new byte[device.CommonCallIdListLenTable[2]];
                Array.Copy(CallIdListinfo, currentIdPos, ididinfo, 0, ididinfo.Length);
                currentIdPos += ididinfo.Length;
                if (idlist[i].ContainsKey((byte)2))
                {
                    idlist[i].Remove((byte)2);
                }
                idlist[i].Add((byte)2, ididinfo);
            }
        }
        /// <summary>
        /// Copies grid edits back into each call-ID entry; row i of dataGridView_idlist feeds
        /// idlist[i], so the grid needs at least idlist.Count rows. Cell 1 becomes the alias, and
        /// key 2 is rebuilt from cell 3 and the parent name of CurrentSelcetNode, using the format
        /// already stored in key 1 rather than anything read from the grid.
        /// </summary>
        private void CommonCallIdListinfo_ViewToSave(List<Dictionary<byte, byte[]>> idlist)
        {
            for (int i = 0; i < idlist.Count; i++)
            {
                // Value.ToString() needs a non-null cell value; a row with an empty cell 1 throws
                // NullReferenceException.
                string alias = dataGridView_idlist.Rows[i].Cells[1].Value.ToString();
                byte[] contactnameStr = System.Text.Encoding.Unicode.GetBytes(alias);
                byte[] commonCallidlistalias = new byte[device.CommonCallIdListLenTable[0]];
                commonCallidlistalias[0] = (byte)contactnameStr.Length;
                for (int i1 = 0; i1 < contactnameStr.Length; i1++)
                    commonCallidlistalias[i1 + 1] = contactnameStr[i1];
                if (idlist[i].ContainsKey((byte)0))
                {
                    idlist[i].Remove((byte)0);
                }
                idlist[i].Add((byte)0, commonCallidlistalias);


                // Key 1 must already exist in the entry; otherwise the indexer throws
                // KeyNotFoundException.
                byte[] type = idlist[i][(byte)1];
                byte[] id = new byte[4];
                // Format 2 never reads cell 3: the ID is a fixed four-byte pattern chosen by the
                // parent node name.
                if (type[0] == 2)
                {					
                    if (CurrentSelcetNode.Parent.Name == "DFR服务节点")
					{
						id[0] = 0;
						id[1] = 0;
						id[2] = 10;
						id[3] = (byte)170;
					}
					else
					{
						id[0] = CurrentSelcetNode.Parent.Name == "DMR服务节点"? (byte)0xaa: (byte)0xaa;
						id[1] = (byte)0xaa;
						id[2] = (byte)0xaa;
						id[3] = CurrentSelcetNode.Parent.Name == "DMR服务节点"? (byte)0xaa: (byte)0xa0;
					}
				}
                else
                {
                    // Other formats convert the text in cell 3 through device.StrIDToBytes; the
                    // flag is true for the DFR and DMR parent names and false for any other.
                    if (CurrentSelcetNode.Parent.Name == "DFR服务节点")
					{
						id = device.StrIDToBytes(dataGridView_idlist.Rows[i].Cells[3].Value.ToString(), true);
					}
					else
					{
						bool isdmr = (CurrentSelcetNode.Parent.Name == "DMR服务节点") ? true : false;
						id = device.StrIDToBytes(dataGridView_idlist.Rows[i].Cells[3].Value.ToString(), isdmr);
					}
                }
                if (idlist[i].ContainsKey((byte)2))
                {
                    idlist[i].Remove((byte)2);
                }
                idlist[i].Add((byte)2, id);
            }
        }
        /// <summary>
        /// Writes each key-list row back into its entry, with row i mapping to keylist[i]. Cell 1
        /// becomes the alias, cell 2's length label becomes a type index, cell 3 becomes the key
        /// ID, and cell 4's hex text becomes the key in a 32-byte field.
        /// </summary>
        private void CommonDigEncryptionKeyListinfo_ViewToSave(List<Dictionary<byte, byte[]>> keylist)
        {
            for (int i = 0; i < keylist.Count; i++)
            {
                string alias = dataGridView_digital_encryption_keyList.Rows[i].Cells[1].Value.ToString();
                byte[] contactnameStr = System.Text.Encoding.Unicode.GetBytes(alias);
                byte[] commonCallidlistalias = new byte[device.DigEncryptionKeyListLenTable[0]];
                commonCallidlistalias[0] = (byte)contactnameStr.Length;
                for (int i1 = 0; i1 < contactnameStr.Length; i1++)
                    commonCallidlistalias[i1 + 1] = contactnameStr[i1];
                if (keylist[i].ContainsKey((byte)0))
                {
                    keylist[i].Remove((byte)0);
                }
                keylist[i].Add((byte)0, commonCallidlistalias);

                byte[] type = new byte[1];
                // The label is compared with three text forms per length. The type is the position
                // of the matching length in {4, 10, 32, 64}, so "32 characters" gives 2; with no
                // match the type stays 0.
                int[] typelist = { 4, 10, 32, 64 };
                for (int j = 0; j < typelist.Length; j++)
                {
                    string tt = dataGridView_digital_encryption_keyList.Rows[i].Cells[2].Value.ToString();
                    if (tt == typelist[j] + "个字符" ||
                        tt == typelist[j] + " characters" ||
                        tt == typelist[j] + "個字符")
                    {
                        type[0] = (byte)j;
                    }
                }
                if (keylist[i].ContainsKey((byte)1))
                {
                    keylist[i].Remove((byte)1);
                }
                keylist[i].Add((byte)1, type);

                byte[] keyid = new byte[1];
                // Cell 3 must hold a string; another object type fails the cast, and non-numeric
                // text makes int.Parse throw FormatException. The parsed number is then truncated
                // to one byte.
                keyid[0] = (byte)int.Parse((string)dataGridView_digital_encryption_keyList.Rows[i].Cells[3].Value);
                if (keylist[i].ContainsKey((byte)2))
                {
                    keylist[i].Remove((byte)2);
                }
                keylist[i].Add((byte)2, keyid);

                byte[] content = new byte[32];
                // Each type's byte count is half the hex-character count in typelist; type 2, for
                // example, reads 16 bytes from 32 hex characters. The loop needs strToHexByte to
                // return at least that many bytes, and the rest of the 32-byte field stays zero,
                // so type 0 fills only bytes 0 and 1.
                byte[] len = new byte[]{2, 5, 16, 32};
                byte[] key = device.strToHexByte(dataGridView_digital_encryption_keyList.Rows[i].Cells[4].Value.ToString(), len[type[0]]);
                for (int j = 0; j < (len[type[0]]); j++)
                    content[j] = key[j];
                if (keylist[i].ContainsKey((byte)3))
                {
                    keylist[i].Remove((byte)3);
                }
                keylist[i].Add((byte)3, content);

                
            }
        }
        /// <summary>
        /// Writes each message row back, with row i mapping to idlist[i]. The UTF-16 bytes of cell
        /// 1 go into key 1, a buffer of CommonSMSGListLenTable[1] bytes, and their count goes into
        /// the first byte of key 0.
        /// </summary>
        private void CommonSmsgListinfo_ViewToSave(List<Dictionary<byte, byte[]>> idlist)
        {
            for (int i = 0; i < idlist.Count; i++)
            {
                int buflen = device.CommonSMSGListLenTable[1];
                byte[] commonlistname = new byte[buflen];
                string content = dataGridView_smsg.Rows[i].Cells[1].Value.ToString();
                byte[] contentByte = System.Text.Encoding.Unicode.GetBytes(content);
                commonlistname[0] = (byte)(contentByte.Length);
                for (int i1 = 0; i1 < contentByte.Length; i1++)
                    commonlistname[i1] = contentByte[i1];
                // When isSMSConvert is set, the bytes of getConvertString's result are written
                // from the buffer's midpoint; with a 200-byte buffer they start at byte 100. They
                // must fit in the remaining half, or the copy throws IndexOutOfRangeException.
                if (isSMSConvert)
                {
                    byte[] contentByte2 = System.Text.Encoding.Unicode.GetBytes(getConvertString(content));

                    for (int i1 = 0; i1 < contentByte2.Length; i1++)
                        commonlistname[buflen / 2 + i1] = contentByte2[i1];
                }
                if (idlist[i].ContainsKey((byte)1))
                {
                    idlist[i].Remove((byte)1);
                }
                idlist[i].Add((byte)1, commonlistname);

                // Only the first byte of key 0 is set, so counts above 255 wrap.
                byte[] templenBytes = new byte[device.CommonSMSGListLenTable[0]];
                templenBytes[0] = (byte)(contentByte.Length);
                if (idlist[i].ContainsKey((byte)0))
                {
                    idlist[i].Remove((byte)0);
                }
                idlist[i].Add((byte)0, templenBytes);

               
            }
        }
        /// <summary>
        /// Joins call-ID entries back into one buffer, taking keys 0, 1 and 2 of each entry in that
        /// order to mirror CommonCallIdListInfo_ByteBuffToSave. A missing key is skipped, and the
        /// data after it moves up.
        /// </summary>
        private byte[] CommonCallIdListInfo_SaveToByteBuff(List<Dictionary<byte, byte[]>> idlist)
        {
            byte[] temp = new byte[0];
            byte[] result = new byte[0];
            bool ret = false;
            int pos = 0;
            for (int j = 0; j < idlist.Count; j++)
            {
                ret = idlist[j].TryGetValue((byte)0, out temp);
                if (ret == true)
                {
                    Array.Resize(ref result, pos + temp.Length);
                    Array.Copy(temp, 0, result, pos, temp.Length);
                    pos += temp.Length;
                }
                ret = idlist[j].TryGetValue((byte)1, out temp);
                if (ret == true)
                {
                    Array.Resize(ref result, pos + temp.Length);
                    Array.Copy(temp, 0, result, pos, temp.Length);
                    pos += temp.Length;
                }
                ret = idlist[j].TryGetValue((byte)2, out temp);
                if (ret == true)
                {
                    Array.Resize(ref result, pos + temp.Length);
                    Array.Copy(temp, 0, result, pos, temp.Length);
                    pos += temp.Length;
                }
            }
            return result;
        }
        /// <summary>
        /// Fills the call-ID grid from idlist. The group title and the ID column's maximum input
        /// length follow the parent name of CurrentSelcetNode. Each entry then gets a row with its
        /// number, alias, format label and ID text, and CommonBaseInfoQuicklyCallsmsg_SaveToView(0)
        /// runs last.
        /// </summary>
        private void CommonCallIdListInfo_SaveToView(List<Dictionary<byte, byte[]>> idlist)
        {
            byte[] temp = new byte[0];
            bool ret = false;
            dataGridView_idlist.Rows.Clear();

			// The DFR branch sets only the title, so Column_dmr_id keeps the maximum length set by
			// the last other branch that ran.
			if (CurrentSelcetNode.Parent.Name == "DFR服务节点")
			{
				groupBox_callidlist.Text = res.GetString("CALLIDLIST_NAME_STR[2]");
			}
			else if (CurrentSelcetNode.Parent.Name == "DMR服务节点")
			{
				groupBox_callidlist.Text = res.GetString("CALLIDLIST_NAME_STR[0]");
				groupBox_callidlist.Text = CurrentSelcetNode.Parent.Name == "DMR服务节点" ? res.GetString("CALLIDLIST_NAME_STR[0]") : res.GetString("CALLIDLIST_NAME_STR[1]");
				Column_dmr_id.MaxInputLength = 8;
			}
			else if (CurrentSelcetNode.Parent.Name == "DPMR服务节点")
			{
				groupBox_callidlist.Text = res.GetString("CALLIDLIST_NAME_STR[1]");
				Column_dmr_id.MaxInputLength = 7;
			}
			else if (CurrentSelcetNode.Parent.Name == "NXDN服务节点")
			{
				groupBox_callidlist.Text = res.GetString("CALLIDLIST_NAME_STR[3]");
				Column_dmr_id.MaxInputLength = 7;
			}

            for (int j = 0; j < idlist.Count; j++)
            {
                dataGridView_idlist.Rows.Add();                
                ret = idlist[j].TryGetValue((byte)0, out temp);
                if (ret == true)
                {
                    byte[] temp1 = new byte[1];
                    Array.Resize(ref temp1, temp.Length - 1);
                    Array.Copy(temp, 1, temp1, 0, temp1.Length);
                    // The row number is written only when key 0 is present.
                    dataGridView_idlist.Rows[j].Cells[0].Value = (j + 1).ToString();
                    dataGridView_idlist.Rows[j].Cells[1].Value = System.Text.Encoding.Unicode.GetString(temp1);
                }
                ret = idlist[j].TryGetValue((byte)1, out temp);
                if (ret == true)
                {
                    // The format label comes from a resource key built from the format byte;
                    // format 1, for example, looks up "CallIdFormat_STR[1]".
                    dataGridView_idlist.Rows[j].Cells[2].Value = res.GetString("CallIdFormat_STR[" + temp[0] + "]");
                }
                int typeid = temp[0];
                ret = idlist[j].TryGetValue((byte)2, out temp);
                if (ret == true)
                {
                    // Formats other than 2 decode key 2: DFR parents use
                    // device.DFR_BytesIDToString, and all others use device.BytesIDToString with a
                    // flag that is true only for the DMR parent name. Format 2 shows fixed text
                    // for each parent name and makes the ID cell read-only, in step with
                    // CommonCallIdListinfo_ViewToSave ignoring cell 3 for that format.
                    if (typeid != 2)
				    {
					    if (CurrentSelcetNode.Parent.Name == "DFR服务节点")
					    {
						    dataGridView_idlist.Rows[j].Cells[3].Value = device.DFR_BytesIDToString(temp);
					    }
					    else
					    {
						    bool isdmr = (CurrentSelcetNode.Parent.Name == "DMR服务节点") ? true : false;
						    dataGridView_idlist.Rows[j].Cells[3].Value = device.BytesIDToString(temp, isdmr);
					    }
				    }
				    else
				    {
					    if (CurrentSelcetNode.Parent.Name == "DMR服务节点")
						{
							dataGridView_idlist.Rows[j].Cells[3].Value = "16777215";
						}
						else if (CurrentSelcetNode.Parent.Name == "DPMR服务节点")
						{
                            dataGridView_idlist.Rows[j].Cells[3].Value = "*******";
						}						
						else if (CurrentSelcetNode.Parent.Name == "NXDN服务节点")
						{
                            dataGridView_idlist.Rows[j].Cells[3].Value = "*******";
						}
                        else if (CurrentSelcetNode.Parent.Name == "DFR服务节点")
                        {
                            dataGridView_idlist.Rows[j].Cells[3].Value = "***";
                        }
                        dataGridView_idlist.Rows[j].Cells[3].ReadOnly = true;					
				    }
                }
            }
            CommonBaseInfoQuicklyCallsmsg_SaveToView(0);
        }
        /// <summary>
        /// Fills the key-list grid: number and alias from key 0, key ID from key 2, type label from
        /// key 1 via "DigEncryptionType_STR[n]", and key 3 as hex text. The type also limits cell 4
        /// to twice its byte count in characters; type 1, for example, allows 10 hex characters for
        /// 5 bytes.
        /// </summary>
        private void CommonDigEncryptionKeyListInfo_SaveToView(List<Dictionary<byte, byte[]>> keylist)
        {
            byte[] len = new byte[] { 2, 5, 16, 32 };
            byte[] temp = new byte[0];
            bool ret = false;
            dataGridView_digital_encryption_keyList.Rows.Clear();
            for (int j = 0; j < keylist.Count; j++)
            {
                dataGridView_digital_encryption_keyList.Rows.Add();
                ret = keylist[j].TryGetValue((byte)0, out temp);
                if (ret == true)
                {
                    byte[] temp1 = new byte[1];
                    Array.Resize(ref temp1, temp.Length - 1);
                    Array.Copy(temp, 1, temp1, 0, temp1.Length);
                    dataGridView_digital_encryption_keyList.Rows[j].Cells[0].Value = (j + 1).ToString();
                    dataGridView_digital_encryption_keyList.Rows[j].Cells[1].Value = System.Text.Encoding.Unicode.GetString(temp1);
                }
                ret = keylist[j].TryGetValue((byte)2, out temp);
                if (ret == true)
                {
                    string tt = (temp[0]).ToString();
                    dataGridView_digital_encryption_keyList.Rows[j].Cells[3].Value = tt;
                }
                ret = keylist[j].TryGetValue((byte)1, out temp);
                if (ret == true)
                {
                    dataGridView_digital_encryption_keyList.Rows[j].Cells[2].Value = res.GetString("DigEncryptionType_STR[" + temp[0] + "]");
                    DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)dataGridView_digital_encryption_keyList.Rows[j].Cells[4];
                    cell.MaxInputLength = len[temp[0]]*2;
                }
                // typeid is taken from the key 1 value just read; for type 4 or above the hex
                // display is skipped and cell 4 stays empty.
                int typeid = temp[0];
                ret = keylist[j].TryGetValue((byte)3, out temp);
                if (ret == true)
                {
                    if (typeid < 4)
                    {
                        // Only the first len[typeid] bytes of the 32-byte field become hex, so
                        // type 0 shows 2 bytes as 4 characters.
                        dataGridView_digital_encryption_keyList.Rows[j].Cells[4].Value = device.ToHexStrFromByte(temp, len[typeid]);
                    }
                }
            }
        }
    }
}
