/*
 * Converts short-message and receive-group list data between a flat device byte buffer, per-entry
 * dictionaries, the tree view and several grids, and keeps stored references consistent when list
 * entries are inserted or removed. Each entry is a Dictionary<byte, byte[]>: key 0 holds a
 * length-prefixed UTF-16 alias, key 1 has a count in its first byte, and key 2 holds references.
 * Receive-group references are one byte each; zone and scan-list references are three-byte records
 * made of a type byte and a big-endian 16-bit index. CommonRxGroupListInfo_ByteBuffToSave splits
 * the buffer using device.CommonRxGroupListLenTable, and CommonRxGroupListInfo_SaveToByteBuff
 * concatenates keys 0, 1 and 2 back in that order. The adjust methods shift stored indices up or
 * down across a range, and the remove methods delete one reference and lower the count, working on
 * CommonZoneList, CommonScanList or a passed-in list.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Management;


namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        #region CPS工作缓冲区

        /// <summary>
        /// 将短信列表的字典内存显示到短信DataGridView
        /// </summary>
        void CommonSmsgListInfo_SaveToView(List<Dictionary<byte, byte[]>> idlist)
        {
            byte[] temp = new byte[0];
            bool return_result = false;
            dataGridView_smsg.Rows.Clear();
            // Row j of the grid is added for list entry j, so cells can be addressed by j
            // directly.
            for (int j = 0; j < idlist.Count; j++)
            {
                dataGridView_smsg.Rows.Add();
                dataGridView_smsg.Rows[j].Height = 50;
                int len = 0;
                // The first byte of key 0 is the byte length of the message text held in key 1; a
                // length of 6 decodes to three UTF-16 characters.
                return_result = idlist[j].TryGetValue(0, out temp);
                if (return_result == true)
                {
                    len = temp[0];
                }
                return_result = idlist[j].TryGetValue(1, out temp);
                if (return_result == true)
                {
                    // The buffer is resized to len, so only the first len bytes of key 1 are
                    // decoded. If key 0 is absent, len stays 0 and the cell shows an empty string.
                    // len must not exceed the length of key 1.
                    byte[] buff = new byte[1];
                    Array.Resize<byte>(ref buff, len);
                    Array.Copy(temp, 0, buff, 0, buff.Length);
                    // Row numbers are 1-based.
                    dataGridView_smsg.Rows[j].Cells[0].Value = (j + 1).ToString();
                    dataGridView_smsg.Rows[j].Cells[1].Value = System.Text.Encoding.Unicode.GetString(buff);
                }
            }
            // Runs only after every message row has been rebuilt.
            CommonBaseInfoQuicklyCallsmsg_SaveToView(0);
        }

        /// <summary>
        /// 将接收组内存从字符数组转移至程序内存
        /// </summary>
        void CommonRxGroupListInfo_ByteBuffToSave(byte[] GroupListinfo, List<Dictionary<byte, byte[]>> idlist, int grouplist_len, bool listtype)
        {
            byte[] temp = new byte[0];
            int index = 0;
            // listtype true selects the DMR prefix and false the DPMR prefix; the prefix names
            // both the parent tree node and its children.
            string Zonetype = listtype == true ? "DMR" : "DPMR";
            // Find searches the whole tree, and the code uses element 0, so a node with this name
            // must exist.
            TreeNode[] Text_TreeNode_commonRxGroupList = treeView.Nodes.Find(Zonetype + "接收组列表节点", true);
            // The loop starts at the current child count, so only missing child nodes are added.
            // Existing nodes are kept, and nodes beyond grouplist_len are not removed.
            for (int k = Text_TreeNode_commonRxGroupList[0].Nodes.Count; k < grouplist_len; k++)
            {
                TreeNode newTreeNode = new TreeNode();

                newTreeNode.Text = Zonetype + "接收组列表" + (k + 1).ToString();
                newTreeNode.Name = Zonetype + "接收组列表节点" + (k + 1).ToString();
                newTreeNode.ImageIndex = 18;
                newTreeNode.SelectedImageIndex = 18;

                Text_TreeNode_commonRxGroupList[0].Nodes.Add(newTreeNode);
            }
            // The list is emptied and rebuilt from the buffer.
            idlist.Clear();
            for (int n = 0; n < grouplist_len; n++)
            {
                // The record at the current offset is read when the first byte of its key 1 field
                // (just past the alias field) is nonzero, or when it is the first record. index
                // advances only when a record is read.
                if ((GroupListinfo[index + device.CommonRxGroupListLenTable[0]] > 0) || (n == 0))
                {
                    idlist.Add(new Dictionary<byte, byte[]>());
                    // A record is three consecutive fields whose lengths come from
                    // CommonRxGroupListLenTable entries 0, 1 and 2, so each record spans their
                    // sum. With lengths 33, 1 and 16, for example, the next record starts 50 bytes
                    // later.
                    byte[] idinfo0 = new byte[device.CommonRxGroupListLenTable[0]];
                    Array.Copy(GroupListinfo, index, idinfo0, 0, idinfo0.Length);
                    index += idinfo0.Length;
                    if (idlist[n].ContainsKey(0) == true)
                    {
                        idlist[n].Remove(0);
                    }
                    idlist[n].Add(0, idinfo0);
                    temp = new byte[1];
                    // The length-prefix byte is dropped and the whole rest of the field is
                    // decoded, padding included. No TrimEnd is applied here, unlike in
                    // CommonRxGroupListInfo_SaveToView.
                    Array.Resize<byte>(ref temp, idinfo0.Length - 1);
                    Array.Copy(idinfo0, 1, temp, 0, temp.Length);
                    // Child node n is renamed to the alias read for record n.
                    Text_TreeNode_commonRxGroupList[0].Nodes[n].Text = System.Text.Encoding.Unicode.GetString(temp);

                    byte[] idinfo1 = new byte[device.CommonRxGroupListLenTable[1]];
                    Array.Copy(GroupListinfo, index, idinfo1, 0, idinfo1.Length);
                    index += idinfo1.Length;
                    if (idlist[n].ContainsKey(1) == true)
                    {
                        idlist[n].Remove(1);
                    }
                    idlist[n].Add(1, idinfo1);

                    byte[] idinfo2 = new byte[device.CommonRxGroupListLenTable[2]];
                    Array.Copy(GroupListinfo, index, idinfo2, 0, idinfo2.Length);
                    index += idinfo2.Length;
                    if (idlist[n].ContainsKey(2) == true)
                    {
                        idlist[n].Remove(2);
                    }
                    idlist[n].Add(2, idinfo2);
                }
            }
        }

        /// <summary>
        /// 将显示的别名转成程序内存
        /// </summary>
        void CommonRxGroupListInfo_ViewToSave(Dictionary<byte, byte[]> info)
        {
            string text = textBox_rxgrouplist_ALIAS.Text;
            // UTF-16 little-endian gives two bytes per character.
            byte[] temp = System.Text.Encoding.Unicode.GetBytes(text);

            // The field has the fixed size from CommonRxGroupListLenTable[0]. Byte 0 stores the
            // text's byte length and the text starts at byte 1, so "AB" yields temp1[0] = 4 and
            // bytes 1 to 4. The encoded text must fit in the field size minus one, and a length
            // above 255 is truncated by the byte cast.
            byte[] temp1 = new byte[device.CommonRxGroupListLenTable[0]];
            temp1[0] = (byte)temp.Length;
            for (int index = 0; index < temp.Length; index++)
                temp1[index + 1] = temp[index];

            // Only key 0 is replaced; keys 1 and 2 of the entry are untouched.
            if (info.ContainsKey(0) == true)
            {
                info.Remove(0);
            }
            info.Add(0, temp1);
        }

        /// <summary>
        /// 将接收组列表的字典转成字节数组，并返回该数组
        /// </summary>
        byte[] CommonRxGroupListInfo_SaveToByteBuff(List<Dictionary<byte, byte[]>> idlist)
        {
            byte[] outinfo = new byte[0];
            byte[] temp = new byte[0];
            bool return_result = false;
            int index = 0;
            // Fields are appended per entry in key order 0, 1, 2, which is the reverse of
            // CommonRxGroupListInfo_ByteBuffToSave. A missing key is skipped, which shifts every
            // later field, and an empty list yields an empty array.
            for (int i = 0; i < idlist.Count; i++)
            {
                return_result = idlist[i].TryGetValue(0, out temp);
                if (return_result == true)
                {
                    // The output grows by exactly each field's length, and index always equals the
                    // bytes written so far.
                    Array.Resize<byte>(ref outinfo, index + temp.Length);
                    Array.Copy(temp, 0, outinfo, index, temp.Length);
                    index += temp.Length;
                }
                return_result = idlist[i].TryGetValue(1, out temp);
                if (return_result == true)
                {
                    Array.Resize<byte>(ref outinfo, index + temp.Length);
                    Array.Copy(temp, 0, outinfo, index, temp.Length);
                    index += temp.Length;
                }
                return_result = idlist[i].TryGetValue(2, out temp);
                if (return_result == true)
                {
                    Array.Resize<byte>(ref outinfo, index + temp.Length);
                    Array.Copy(temp, 0, outinfo, index, temp.Length);
                    index += temp.Length;
                }
            }
            return outinfo;
        }

        /// <summary>
        /// 将程序内存转成显示值--CommonRxGroupListGroupID显示值
        /// </summary>
        void CommonRxGroupListInfo_SaveToView(Dictionary<byte, byte[]> info, List<Dictionary<byte, byte[]>> idlist)
        {
            byte[] temp = new byte[0];
            bool return_result = false;
            int groupcnt = 0;
            // The alias is decoded from byte 1 to the end of key 0; the length byte itself is not
            // used here.
            return_result = info.TryGetValue(0, out temp);
            if (return_result == true)
            {
                byte[] buff = new byte[1];
                Array.Resize<byte>(ref buff, temp.Length - 1);
                Array.Copy(temp, 1, buff, 0, buff.Length);
                textBox_rxgrouplist_ALIAS.Text = "";
                textBox_rxgrouplist_ALIAS.Text = System.Text.Encoding.Unicode.GetString(buff);
            }
            // The first byte of key 1 is the member count, and key 2 lists member positions into
            // idlist, one byte each. If key 1 is missing, groupcnt stays 0 and the member grid is
            // only cleared.
            return_result = info.TryGetValue(1, out temp);
            if (return_result == true)
                groupcnt = temp[0];

            return_result = info.TryGetValue(2, out temp);
            if (return_result == true)
            {
                dataGridView_rxgrouplist_en_ch.Rows.Clear();
                // Each member byte selects idlist[temp[index]]. The entry is shown only when the
                // first byte of its key 1 is 0, so filtered members leave no row.
                for (int index = 0; index < groupcnt; index++)
                {
                    byte[] item = new byte[0];
                    return_result = idlist[temp[index]].TryGetValue(1, out item);
                    if (return_result == true)
                    {
                        if (item[0] == 0)
                        {
                            return_result = idlist[temp[index]].TryGetValue(0, out item);
                            if (return_result == true)
                            {
                                byte[] buff = new byte[1];
                                Array.Resize<byte>(ref buff, item.Length - 1);
                                Array.Copy(item, 1, buff, 0, buff.Length);
                                dataGridView_rxgrouplist_en_ch.Rows.Add();
                                // The number is read from Rows.Count after the add, so the numbers
                                // are consecutive among the rows actually shown.
                                dataGridView_rxgrouplist_en_ch.Rows[dataGridView_rxgrouplist_en_ch.Rows.Count - 1].Cells[0].Value =
                                        dataGridView_rxgrouplist_en_ch.Rows.Count.ToString();
                                // Trailing NUL padding is trimmed so names compare equal to those
                                // built in the second loop.
                                string s = System.Text.Encoding.Unicode.GetString(buff).TrimEnd('\0');
                                dataGridView_rxgrouplist_en_ch.Rows[dataGridView_rxgrouplist_en_ch.Rows.Count - 1].Cells[1].Value = s;
                            }
                        }
                    }
                }
                // The second grid lists every idlist entry that passes the same key-1 check, then
                // drops it again if its name already appears in the member grid. What is left are
                // candidates not yet in the group.
                dataGridView_rxgrouplist_totalch.Rows.Clear();
                for (int index = 0; index < idlist.Count; index++)
                {
                    byte[] item = new byte[0];
                    return_result = idlist[index].TryGetValue(1, out item);
                    if (return_result == true)
                    {
                        if (item[0] == 0)
                        {
                            return_result = idlist[index].TryGetValue(0, out item);
                            if (return_result == true)
                            {
                                byte[] buff = new byte[1];
                                Array.Resize<byte>(ref buff, item.Length - 1);
                                Array.Copy(item, 1, buff, 0, buff.Length);
                                dataGridView_rxgrouplist_totalch.Rows.Add();
                                string s = System.Text.Encoding.Unicode.GetString(buff).TrimEnd('\0');
                                dataGridView_rxgrouplist_totalch.Rows[dataGridView_rxgrouplist_totalch.Rows.Count - 1].Cells[0].Value = s;
                                for (int mindex = 0; mindex < dataGridView_rxgrouplist_en_ch.Rows.Count; mindex++)
                                {
                                    // Matching is by trimmed name text, not by list position, so
                                    // different entries sharing a name are treated as the same.
                                    if (string.Compare(dataGridView_rxgrouplist_en_ch.Rows[mindex].Cells[1].Value.ToString(), s) == 0)
                                    {
                                        dataGridView_rxgrouplist_totalch.Rows.Remove(dataGridView_rxgrouplist_totalch.Rows[
                                                                dataGridView_rxgrouplist_totalch.Rows.Count - 1]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 对ZoneList进行繁杂的调整
        /// </summary>
        bool CommonZoneInfochindexAdjust(int info_type, int info_min_index, int info_max_index, bool ad_type)
        {
            // The returned value reflects only the last zone's key lookup; an empty CommonZoneList
            // returns false.
            bool return_result = false;
            for (int i = 0; i < CommonZoneList.Count; i++)
            {
                byte[] temp = new byte[1];
                return_result = CommonZoneList[i].TryGetValue(1, out temp);
                if (return_result == true)
                {
                    byte[] scan = new byte[0];
                    return_result = CommonZoneList[i].TryGetValue(2, out scan);
                    if (return_result == true)
                    {
                        // The first byte of key 1 is the number of three-byte records in key 2.
                        // Record j occupies bytes 3j to 3j+2 and holds a type byte followed by a
                        // big-endian index.
                        for (int j = 0; j < temp[0]; j++)
                        {
                            // For example, bytes 0x01 0x02 give index 258.
                            int scan_index = ((scan[j * 3 + 1] << 8) | (scan[j * 3 + 2] & 0XFF));
                            if (scan[j * 3] == info_type)
                            {
                                // The range is inclusive. With min 5, max 10 and ad_type false,
                                // index 7 becomes 6 and is written back as 0x00 0x06. ad_type true
                                // adds one instead.
                                if ((scan_index >= info_min_index) && (scan_index <= info_max_index))
                                {
                                    scan_index = (ad_type == true) ? (scan_index + 1) : (scan_index - 1);
                                    scan[j * 3 + 1] = (byte)((scan_index >> 8) & 0XFF);
                                    scan[j * 3 + 2] = (byte)(scan_index & 0XFF);
                                    scan[j * 3] = (byte)info_type;
                                }
                            }
                        }
                        // The array was changed in place, so storing it again under key 2 keeps
                        // the same reference.
                        if (CommonZoneList[i].ContainsKey(2) == true)
                        {
                            CommonZoneList[i].Remove(2);
                        }
                        CommonZoneList[i].Add(2, scan);
                    }
                }
            }
            return return_result;
        }

        /// <summary>
        /// 对接收组进行繁杂的调整
        /// </summary>
        bool CommonRxGroupInfochindexAdjust(List<Dictionary<byte, byte[]>> grouplist,
                        int info_min_index, int info_max_index, bool ad_type)
        {
            bool return_result = false;
            for (int i = 0; i < grouplist.Count; i++)
            {
                byte[] temp = new byte[1];
                return_result = grouplist[i].TryGetValue(1, out temp);
                if (return_result == true)
                {
                    byte[] scan = new byte[0];
                    return_result = grouplist[i].TryGetValue(2, out scan);
                    if (return_result == true)
                    {
                        // Here key 2 holds one byte per member, and the first byte of key 1 gives
                        // how many are valid.
                        for (int j = 0; j < temp[0]; j++)
                        {
                            if ((scan[j] >= info_min_index) && (scan[j] <= info_max_index))
                            {
                                // Byte arithmetic wraps, so 255 + 1 becomes 0 and 0 - 1 becomes
                                // 255.
                                scan[j] = (ad_type == true) ? (byte)(scan[j] + 1) : (byte)(scan[j] - 1);
                            }
                            // On a decrement, any byte equal to 0xFF is set to 0. This catches a
                            // reference at 0 that wrapped, but it also rewrites any 0xFF that was
                            // already stored.
                            if ((scan[j] == 0xFF) && (ad_type == false))
                                scan[j] = 0;

                        }
                        if (grouplist[i].ContainsKey(2) == true)
                        {
                            grouplist[i].Remove(2);
                        }
                        grouplist[i].Add(2, scan);
                    }
                }
            }
            return return_result;
        }

        /// <summary>
        /// 从扫描组中移除某选中数据
        /// </summary>
        bool CommonScanListInfoRemove(Dictionary<byte, byte[]> info, byte info_type, int info_index)
        {
            bool return_result = false;
            bool internal_seek = false;

            byte[] temp = new byte[1];
            return_result = info.TryGetValue(1, out temp);
            if (return_result == true)
            {
                byte[] scan = new byte[0];
                int seekindex = 0;
                return_result = info.TryGetValue(2, out scan);
                if (return_result == true)
                {
                    // Linear search for the first record whose type and 16-bit index both match.
                    for (int i = 0; i < temp[0]; i++)
                    {
                        int scan_index = ((scan[i * 3 + 1] << 8) | (scan[i * 3 + 2] & 0XFF));
                        if ((scan[i * 3] == info_type) && (scan_index == info_index))
                        {
                            seekindex = i; internal_seek = true; break;
                        }
                    }
                    if (internal_seek == true)
                    {
                        // Later records move three bytes to the left. The array keeps its length,
                        // so the last record's bytes stay duplicated past the new count. With
                        // count 4 and a match at 1, bytes 6 to 11 move to 3 to 8 and the count
                        // becomes 3.
                        Array.Copy(scan, seekindex * 3 + 3, scan, seekindex * 3, (temp[0] - seekindex - 1) * 3);
                        if (info.ContainsKey(2) == true)
                        {
                            info.Remove(2);
                        }
                        info.Add(2, scan);
                        // The count byte is changed in the existing key 1 array and then stored
                        // again.
                        temp[0] = (byte)(temp[0] - 1);
                        if (info.ContainsKey(1) == true)
                        {
                            info.Remove(1);
                        }
                        info.Add(1, temp);
                    }
                }
            }
            // Returns true whenever keys 1 and 2 exist, even if no matching record was found.
            return return_result;
        }

        /// <summary>
        /// Works like CommonZoneInfochindexAdjust but over CommonScanList: records of info_type
        /// whose index lies in the inclusive range are moved up by one when ad_type is true,
        /// otherwise down. Only the last entry's lookup result is returned, and an empty list
        /// returns false.
        /// </summary>
        bool CommonScanListInfochindexAdjust(int info_type, int info_min_index, int info_max_index, bool ad_type)
        {
            bool return_result = false;
            for (int i = 0; i < CommonScanList.Count; i++)
            {
                byte[] temp = new byte[1];
                return_result = CommonScanList[i].TryGetValue(1, out temp);
                if (return_result == true)
                {
                    byte[] scan = new byte[0];
                    return_result = CommonScanList[i].TryGetValue(2, out scan);
                    if (return_result == true)
                    {
                        for (int j = 0; j < temp[0]; j++)
                        {
                            int scan_index = ((scan[j * 3 + 1] << 8) | (scan[j * 3 + 2] & 0XFF));
                            if (scan[j * 3] == info_type)
                            {
                                if ((scan_index >= info_min_index) && (scan_index <= info_max_index))
                                {
                                    scan_index = (ad_type == true) ? (scan_index + 1) : (scan_index - 1);
                                    scan[j * 3 + 1] = (byte)((scan_index >> 8) & 0XFF);
                                    scan[j * 3 + 2] = (byte)(scan_index & 0XFF);
                                    scan[j * 3] = (byte)info_type;
                                }
                            }
                        }
                        if (CommonScanList[i].ContainsKey(2) == true)
                        {
                            CommonScanList[i].Remove(2);
                        }
                        CommonScanList[i].Add(2, scan);
                    }
                }
            }
            return return_result;
        }

        /// <summary>
        /// 移除某选中的接收组对象
        /// </summary>
        bool CommonRxGroupListInfoRemove(Dictionary<byte, byte[]> info, int info_index)
        {
            bool return_result = false;
            bool internal_seek = false;

            byte[] temp = new byte[1];
            return_result = info.TryGetValue(1, out temp);
            if (return_result == true)
            {
                byte[] scan = new byte[0];
                int seekindex = 0;
                return_result = info.TryGetValue(2, out scan);
                if (return_result == true)
                {
                    for (int i = 0; i < temp[0]; i++)
                    {
                        // The byte is compared with an int, so an info_index above 255 never
                        // matches.
                        if (scan[i] == info_index)
                        {
                            seekindex = i; internal_seek = true; break;
                        }
                    }
                    if (internal_seek == true)
                    {
                        // Later member bytes move one place left and the count drops by one. With
                        // count 3 and a match at 0, bytes 1 and 2 move to 0 and 1.
                        Array.Copy(scan, seekindex + 1, scan, seekindex, temp[0] - seekindex - 1);
                        if (info.ContainsKey(2) == true)
                        {
                            info.Remove(2);
                        }
                        info.Add(2, scan);
                        temp[0] = (byte)(temp[0] - 1);
                        if (info.ContainsKey(1) == true)
                        {
                            info.Remove(1);
                        }
                        info.Add(1, temp);
                    }
                }
            }
            // Returns true when both keys exist, whether or not a member was removed.
            return return_result;
        }

        /// <summary>
        /// 移除某选中对象
        /// </summary>
        bool CommonZoneInfoRemove(Dictionary<byte, byte[]> info, int info_type, int info_index)
        {
            bool return_result = false;
            bool internal_seek = false;

            byte[] temp = new byte[1];
            return_result = info.TryGetValue(1, out temp);
            if (return_result == true)
            {
                byte[] scan = new byte[0];
                int seekindex = 0;
                return_result = info.TryGetValue(2, out scan);
                if (return_result == true)
                {
                    for (int i = 0; i < temp[0]; i++)
                    {
                        int scan_index = ((scan[i * 3 + 1] << 8) | (scan[i * 3 + 2] & 0XFF));
                        if ((scan[i * 3] == info_type) && (scan_index == info_index))
                        {
                            seekindex = i; internal_seek = true; break;
                        }
                    }
                    if (internal_seek == true)
                    {
                        // With more than one record, the match is removed by shifting later
                        // records left.
                        if (temp[0] > 1)
                        {
                            Array.Copy(scan, seekindex * 3 + 3, scan, seekindex * 3, (temp[0] - seekindex - 1) * 3);
                        }
                        else
                        {
                            // When the match is the only record, it is overwritten rather than
                            // removed. Its type becomes 4 if bit 0x0800 of programe_f1type is set,
                            // otherwise 2, and its index becomes 0. The count stays 1, so the zone
                            // never ends up empty.
                            if ((programe_f1type & 0x0800) > 0)
                            {
                                scan[0] = 4; scan[1] = 0; scan[2] = 0;
                            }
                            else
                            {
                                scan[0] = 2; scan[1] = 0; scan[2] = 0;
                            }
                        }
                        if (info.ContainsKey(2) == true)
                        {
                            info.Remove(2);
                        }
                        info.Add(2, scan);
                        // The count is lowered only when a record was actually shifted out, which
                        // matches the overwrite branch above.
                        if (temp[0] > 1)
                            temp[0] = (byte)(temp[0] - 1);
                        if (info.ContainsKey(1) == true)
                        {
                            info.Remove(1);
                        }
                        info.Add(1, temp);
                    }
                }
            }
            return return_result;
        }

        /// <summary>
        /// 判断是否是信道程序区信道控制组中的最后一个被选中的信道
        /// </summary>
        bool IsCommonZoneLastCh(Dictionary<byte, byte[]> info, int info_type, int info_index)
        {
            bool return_result = false;
            bool internal_last = false;

            byte[] temp = new byte[1];
            return_result = info.TryGetValue(1, out temp);
            if (return_result == true)
            {
                // Any count other than exactly one means the reference cannot be the last one, so
                // false is returned at once.
                if (temp[0] != 1)
                    return internal_last;
                byte[] scan = new byte[0];
                return_result = info.TryGetValue(2, out scan);
                if (return_result == true)
                {
                    // With a count of one, only the first record (bytes 0 to 2) is compared with
                    // the given type and index.
                    int scan_index = ((scan[1] << 8) | (scan[2] & 0XFF));
                    if ((scan[0] == info_type) && (scan_index == info_index))
                    {
                        internal_last = true;
                    }
                }
            }
            // Also false when key 1 or key 2 is missing.
            return internal_last;
        }

        #endregion

    }
}
