/*
 * Loads a saved configuration from an INI file into the form's parameter dictionaries, its channel
 * lists and the channel tree. file_to_info opens the file through UseIniFile and reads one string
 * per section, for those sections that the bits of programe_f1type and programe_f2type enable.
 * Each string is turned into bytes by StringToBytes and passed to readinfo_process together with a
 * target dictionary and a length table. Channel sections grow or shrink a per-mode list and the
 * child nodes of a fixed parent node together, so list index i and child node i always describe
 * the same channel. List sections such as zones, scan lists and group lists are cut back to
 * element 0 and then refilled from keys numbered without gaps.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Loads every section of the INI file at filename into the in-memory parameter tables and
        /// tree nodes. The sections read depend on the bits of programe_f1type and programe_f2type.
        /// Any parse failure shows the error box and returns at once. Sections read before the
        /// failure stay applied. The success message is shown only once every enabled section
        /// has been read; the caller then runs save_to_view.
        /// </summary>
        public void file_to_info(String filename)
        {
            // The error branches reuse str to hold the message text, so it no longer holds the INI
            // value after a failure.
            String str="";
            // Holds the result of looking up key 0 in a channel dictionary that has just been
            // parsed. Only that result decides whether the channel's tree node gets a new text.
            bool bret;
            // Receives key 0 of each channel dictionary, which holds the encoded channel name.
            byte [] obj=new byte [0];
            // Counts the contiguous channel keys found for the mode being read. It is reused later
            // as the list index for zones, scan lists, group lists and key lists.
            int num_index=0;
            // Holds the bytes that StringToBytes made from the current INI value. Every section
            // overwrites it just before its own readinfo_process call, so no section ever parses
            // bytes left over from another section.
            byte[] byte_temp;
            //需要对编程类型进行区分
            //区分之后，只读当前机型的参数
            UseIniFile file = new UseIniFile(filename);

            //DS1600U因为有自己独立的参数ModuleSetupInfo  READINFO_DS1600U,所以先判断处理之后再剔除UI的因子
            if ((programe_f1type & (0x0100)) > 0)   //DS1600U
            {
                //COMMONBSBASEINFO
                str = file.ReadString("COMMONBSBASEINFO", "NONE", "");
                // This branch has two required sections. A missing or empty COMMONBSBASEINFO
                // counts as an error, just like a parse failure.
                if (str != "")
                {
                    // Conversion runs only after the empty check, so StringToBytes is never given
                    // an empty value here. Every section below keeps the same order: read, test
                    // for empty, convert, parse.
                    byte_temp = StringToBytes(str);
                    // readinfo_process fills the target dictionary from the bytes, using the given
                    // length table. A false result aborts the whole load.
                    if (readinfo_process(ParameterType.COMMONBSBASE_TYPE, CommonBSBaseInfo, device.CommonBSBaseInfoLenTable, byte_temp) == false)
                    {
                        // The text and caption come from the form's resource manager, so they
                        // follow the UI culture set by the language menu. Every failure path in
                        // this method uses the same two resource entries, so the box does not say
                        // which section failed.
                        str = res.GetString("MESSAGEBOX_STR[16]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                        //选择集ini配置文件方式打开
                        MsgboxShow_NoCancel_NoReturn(caption, str);
                        // Returning here also skips BSDEBUGANALOGINFO and the completion message
                        // at the end. The method returns nothing, so the caller cannot tell this
                        // failure from success by a result.
                        return;
                    }
                }
                else
                {
                    // ReadString was given "" as the default, so an absent key and an empty value
                    // both reach this branch. Both end the load with the same box as a parse
                    // failure.
                    str = res.GetString("MESSAGEBOX_STR[16]");
                    String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                    //选择集ini配置文件方式打开
                    MsgboxShow_NoCancel_NoReturn(caption, str);
                    return;
                }

                //BSDEBUGANALOGINFO
                str = file.ReadString("BSDEBUGANALOGINFO", "NONE", "");
                // BSDEBUGANALOGINFO is also required here when bit 32 is set. When this branch runs, none
                // of the channel, list or base sections below are read.
                if (str != "")
                {
                    // In the DS1600U branch the debug data goes into BSDebugAnalogInfo with
                    // DebugBSExtrfAnalogInfoLenTable. It does not go into DebugAnalogInfo, which
                    // only the general branch fills.
                    byte_temp = StringToBytes(str);
                    if (readinfo_process(ParameterType.BSDEBUGANALOGBASEINFO_TYPE, BSDebugAnalogInfo, device.DebugBSExtrfAnalogInfoLenTable, byte_temp) == false)
                    {
                        str = res.GetString("MESSAGEBOX_STR[16]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                        //选择集ini配置文件方式打开
                        MsgboxShow_NoCancel_NoReturn(caption, str);
                        return;
                    }
                }
                else if ((programe_f1type & 32) != 0)
                {
                    // This branch runs only when the value is empty and bit 32 is set. With bit 32
                    // clear, an empty BSDEBUGANALOGINFO is skipped and the load goes straight to
                    // the completion message.
                    str = res.GetString("MESSAGEBOX_STR[16]");
                    String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                    //选择集ini配置文件方式打开
                    MsgboxShow_NoCancel_NoReturn(caption, str);
                    return;
                }
            }
            else
            {
                //1024 ana  512 ENCRYPTION  256  COMMONBASEINFO并且READINFO_DS1600U_CommonBSBaseInfo  128 DEBUGANALOGINFO 
                //2048 DFR  4 DMR  8  MISC  2 DPMR  1 NXDN
                //电台信道
                if ((programe_f1type & (4)) != 0)
                {
                    // Keys DMR0, DMR1, ... are read in order and the loop stops at the first
                    // missing key. Keys after a gap are never loaded, so saved channels must be
                    // numbered contiguously from 0.
                    for (int i = 0; i < device.channel_max_leng; i++)
                    {
                        // ReadString returns "" for an absent key, and the code treats that the
                        // same as an empty value.
                        str = file.ReadString("Channel", "DMR" + i.ToString(), "");
                        // For example, if DMR0 and DMR1 are present and DMR2 is absent, two
                        // channels are loaded, the break fires when i is 2, and num_index ends at
                        // 2.
                        if (str != "")
                        {
                            // Incremented only for keys that exist. Because the loop breaks at the
                            // first gap, num_index equals the number of channels loaded, which is
                            // also the index one past the last one.
                            num_index++;
                            // The string is converted before the tree lookup and the list growth.
                            // A conversion that throws therefore leaves the list and the tree as
                            // they were for this index.
                            byte_temp = StringToBytes(str);
                            // The parent node must already exist in the tree. If Find returns an
                            // empty array, nodess[0] throws.
                            System.Windows.Forms.TreeNode[] nodess = treeView.Nodes.Find("DMR数字信道节点", true);
                            // The channel list and the child nodes of the parent are kept
                            // index-for-index. Since i grows by one and the loop breaks at a gap,
                            // a new entry is always appended at index i == Count, so list and tree
                            // stay aligned.
                            if (i >= RadioDMRChInfoList.Count)
                            {
                                // The new dictionary starts empty and readinfo_process fills it
                                // below. An entry that already exists at index i is reused and
                                // parsed into, not replaced, so keys from the earlier
                                // configuration that the new bytes do not set stay in it.
                                RadioDMRChInfoList.Add(new Dictionary<byte, byte[]>());
                                System.Windows.Forms.TreeNode channel = new System.Windows.Forms.TreeNode();
                                // The display text is 1-based while the list index is 0-based. For
                                // example, index 0 shows "DMR数字信道1". This text is replaced below
                                // when the channel data carries a name.
                                channel.Text = ("DMR数字信道" + (i + 1).ToString());
                                // The child's Name is the parent's Name plus a 1-based number, so
                                // index 2 gets "DMR数字信道节点3". Find matches the whole Name, so these
                                // children are never returned in place of the parent.
                                channel.Name = ("DMR数字信道节点" + (i + 1).ToString());
                                // Image 14 of the tree view's image list is used for both the
                                // normal and the selected state. DPMR, NXDN and DFR channel nodes
                                // use the same entry.
                                channel.ImageIndex = 14;
                                channel.SelectedImageIndex = 14;
                                // The child is added under the first node that Find returned. Any
                                // other node with the same Name is left alone, so only that first
                                // parent stays aligned with the list.
                                nodess[0].Nodes.Add(channel);
                            }
                            // Channels 0..255 are parsed with the base parameter type and channels
                            // from 256 on with the EXT type. The same length table is used for
                            // both.
                            if (i <= 255)
                            {
                                // A false result returns at once. When i was new, the list entry
                                // and its default-text node have already been added and num_index
                                // already counted, so the failed load leaves that channel in place
                                // under its default name.
                                if (readinfo_process(ParameterType.CHANNELDMR_TYPE, RadioDMRChInfoList[i], device.DigChParaLenTable, byte_temp) == false)
                                {
                                    str = res.GetString("MESSAGEBOX_STR[16]");
                                    String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                    //选择集ini配置文件方式打开
                                    MsgboxShow_NoCancel_NoReturn(caption, str);
                                    return;
                                }
                            }
                            else
                            {
                                if (readinfo_process(ParameterType.CHANNELDMR_TYPE_H, RadioDMRChInfoList[i], device.DigChParaLenTable, byte_temp) == false)
                                {
                                    str = res.GetString("MESSAGEBOX_STR[16]");
                                    String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                    //选择集ini配置文件方式打开
                                    MsgboxShow_NoCancel_NoReturn(caption, str);
                                    return;
                                }
                            }
                            //修改树视图名称
                            bret = RadioDMRChInfoList[i].TryGetValue(0, out obj);
                            // If key 0 is absent, the node keeps its current text. That is the
                            // default "DMR数字信道n" for a new node, or whatever a reused node showed
                            // before this load.
                            if (bret == true)
                            {
                                // The one-byte array is only a starting value. Array.Resize
                                // replaces it with an array of the computed length before anything
                                // is copied.
                                byte[] buf_name = new byte[1];
                                // The name length is obj.Length / 2 - 1 bytes, copied starting at
                                // byte 1, so the first byte is skipped. For example, obj.Length 34
                                // gives 16 bytes, which is 8 UTF-16 characters. If obj.Length is
                                // below 2, the size is negative and Array.Resize throws.
                                Array.Resize(ref buf_name, obj.Length / 2 - 1);
                                // Copying starts at obj[1], so obj[0] is never part of the name.
                                // The copy ends at index obj.Length / 2 - 1, which is always
                                // inside obj for any length that the resize accepts.
                                Array.Copy(obj, 1, buf_name, 0, buf_name.Length);
                                // The name bytes are decoded as little-endian UTF-16. An odd byte
                                // count leaves a trailing byte that decodes to a replacement
                                // character.
                                string pchar_name = System.Text.Encoding.Unicode.GetString(buf_name);
                                // Nodes[i] relies on the list and the tree children having the
                                // same order and count.
                                nodess[0].Nodes[i].Text = (pchar_name);
                            }
                        }
                        else
                        {
                            // At the first missing key the loop stops before any tree lookup. A
                            // file with no DMR keys at all therefore never calls Find and never
                            // touches the DMR parent node.
                            break;
                        }
                    }
                    // Drops list entries and tree nodes left over from a longer earlier
                    // configuration. The num_index > 0 test means that when the file has no DMR
                    // keys at all, the current channels are left unchanged rather than cleared.
                    if ((num_index < RadioDMRChInfoList.Count) && (num_index > 0))
                    {
                        // The parent is looked up again here because the earlier nodess exists
                        // only inside the loop body. This block runs only when at least one key
                        // was read, so the loop above has already found the parent once.
                        System.Windows.Forms.TreeNode[] nodess = treeView.Nodes.Find("DMR数字信道节点", true);
                        // Removal runs from the end so that the lower indices still to be removed
                        // stay valid. The node and the list entry are removed together to keep
                        // them aligned.
                        for (int i = RadioDMRChInfoList.Count - 1; i >= num_index; i--)
                        {
                            // Each pass removes the node and the list entry at the same index.
                            // This only works while the parent has exactly as many children as the
                            // list has entries; a mismatch makes RemoveAt throw or remove the
                            // wrong node.
                            nodess[0].Nodes.RemoveAt(i);
                            RadioDMRChInfoList.RemoveAt(i);
                        }
                    }
                }
                //读取 RADIO_CH_INFOEXT
                if ((programe_f1type & (2)) != 0)
                {
                    //每次读取前，清除掉改变前的节点，及信道列表
                    //删除dpmr节点再添加节点

                    num_index = 0;
                    // The DPMR, NXDN, analog and MISC loops are bounded by each_channel_max_leng,
                    // while DMR and DFR use channel_max_leng.
                    for (int i = 0; i < device.each_channel_max_leng; i++)
                    {
                        // A DPMR key numbered at or beyond each_channel_max_leng is never read,
                        // even when the file contains it.
                        str = file.ReadString("Channel", "DPMR" + i.ToString(), "");
                        if (str != "")
                        {
                            num_index++;
                            byte_temp = StringToBytes(str);
                            System.Windows.Forms.TreeNode[] nodess = treeView.Nodes.Find("DPMR数字信道节点", true);
                            // The DPMR list and the children of "DPMR数字信道节点" follow the same
                            // append-at-Count rule as DMR, so index i selects both the list entry
                            // and the node that shows it.
                            if (i >= RadioDPMRChInfoList.Count)
                            {
                                RadioDPMRChInfoList.Add(new Dictionary<byte, byte[]>());
                                System.Windows.Forms.TreeNode channel = new System.Windows.Forms.TreeNode();
                                channel.Text = ("DPMR数字信道" + (i + 1).ToString());
                                channel.Name = ("DPMR数字信道节点" + (i + 1).ToString());
                                channel.ImageIndex = 14;
                                channel.SelectedImageIndex = 14;
                                nodess[0].Nodes.Add(channel);
                            }
                            if (i <= 255)
                            {
                                // DPMR channels use the same DigChParaLenTable as DMR, NXDN and
                                // DFR. Only the parameter type passed in tells readinfo_process
                                // which mode it is parsing.
                                if (readinfo_process(ParameterType.CHANNELDPMR_TYPE, RadioDPMRChInfoList[i], device.DigChParaLenTable, byte_temp) == false)
                                {
                                    str = res.GetString("MESSAGEBOX_STR[16]");
                                    String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                    //选择集ini配置文件方式打开
                                    MsgboxShow_NoCancel_NoReturn(caption, str);
                                    return;
                                }
                            }
                            else
                            {
                                if (readinfo_process(ParameterType.CHANNELDPMR_TYPE_H, RadioDPMRChInfoList[i], device.DigChParaLenTable, byte_temp) == false)
                                {
                                    str = res.GetString("MESSAGEBOX_STR[16]");
                                    String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                    //选择集ini配置文件方式打开
                                    MsgboxShow_NoCancel_NoReturn(caption, str);
                                    return;
                                }
                            }
                            //修改树视图名称
                            bret = RadioDPMRChInfoList[i].TryGetValue(0, out obj);
                            // As with DMR, a missing key 0 leaves the node with its default or
                            // earlier text.
                            if (bret == true)
                            {
                                byte[] buf_name = new byte[1];
                                // Same name layout as DMR: the name is obj.Length / 2 - 1 bytes
                                // starting at byte 1.
                                Array.Resize(ref buf_name, obj.Length / 2 - 1);
                                Array.Copy(obj, 1, buf_name, 0, buf_name.Length);
                                string pchar_name = System.Text.Encoding.Unicode.GetString(buf_name);
                                // Nodes[i] is the child that was added or reused for this same
                                // index earlier in this pass.
                                nodess[0].Nodes[i].Text = (pchar_name);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    // As with DMR, a num_index of 0 leaves the DPMR list and its nodes unchanged,
                    // while a file with fewer DPMR keys than before cuts both back to num_index
                    // entries.
                    if ((num_index < RadioDPMRChInfoList.Count) && (num_index > 0))
                    {
                        System.Windows.Forms.TreeNode[] nodess = treeView.Nodes.Find("DPMR数字信道节点", true);
                        for (int i = RadioDPMRChInfoList.Count - 1; i >= num_index; i--)
                        {
                            // Removal runs from the highest index down to num_index, so each
                            // removal leaves the indices still to be removed valid.
                            nodess[0].Nodes.RemoveAt(i);
                            RadioDPMRChInfoList.RemoveAt(i);
                        }
                    }
                }
                //NXDN
                if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
                {
                    //每次读取前，清除掉改变前的节点，及信道列表
                    //删除节点再添加节点

                    num_index = 0;
                    // num_index was reset just above, because it still held the DPMR count and the
                    // trim check after this loop compares it with the NXDN list.
                    for (int i = 0; i < device.each_channel_max_leng; i++)
                    {
                        str = file.ReadString("Channel", "NXDN" + i.ToString(), "");
                        if (str != "")
                        {
                            num_index++;
                            byte_temp = StringToBytes(str);
                            // If no node named "NXDN数字信道节点" exists, Find returns an empty array,
                            // and the first NXDN key present in the file makes nodess[0] throw.
                            System.Windows.Forms.TreeNode[] nodess = treeView.Nodes.Find("NXDN数字信道节点", true);
                            if (i >= RadioNXDNChInfoList.Count)
                            {
                                RadioNXDNChInfoList.Add(new Dictionary<byte, byte[]>());
                                System.Windows.Forms.TreeNode channel = new System.Windows.Forms.TreeNode();
                                channel.Text = ("NXDN数字信道" + (i + 1).ToString());
                                channel.Name = ("NXDN数字信道节点" + (i + 1).ToString());
                                channel.ImageIndex = 14;
                                channel.SelectedImageIndex = 14;
                                nodess[0].Nodes.Add(channel);
                            }
                            if (i <= 255)
                            {
                                // NXDN channels are parsed with the digital length table, like DMR
                                // and DPMR, even though their name is decoded with a different
                                // length rule below.
                                if (readinfo_process(ParameterType.CHANNELNXDN_TYPE, RadioNXDNChInfoList[i], device.DigChParaLenTable, byte_temp) == false)
                                {
                                    str = res.GetString("MESSAGEBOX_STR[16]");
                                    String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                    //选择集ini配置文件方式打开
                                    MsgboxShow_NoCancel_NoReturn(caption, str);
                                    return;
                                }
                            }
                            else
                            {
                                if (readinfo_process(ParameterType.CHANNELNXDN_TYPE_H, RadioNXDNChInfoList[i], device.DigChParaLenTable, byte_temp) == false)
                                {
                                    str = res.GetString("MESSAGEBOX_STR[16]");
                                    String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                    //选择集ini配置文件方式打开
                                    MsgboxShow_NoCancel_NoReturn(caption, str);
                                    return;
                                }
                            }

                            //修改树视图名称
                            bret = RadioNXDNChInfoList[i].TryGetValue(0, out obj);
                            if (bret == true)
                            {
                                byte[] buf_name = new byte[1];
                                // The NXDN name takes obj.Length - 2 bytes starting at byte 1, the
                                // whole UTF-16 characters after the count byte. For example,
                                // obj.Length 70 gives 68 bytes, which is 34 characters. This is a
                                // different length rule from the other modes.
                                Array.Resize(ref buf_name, obj.Length - 2);
                                // The copy takes obj[1] through obj[obj.Length - 2], so both the
                                // first and the last byte of the stored value are left out of the
                                // name.
                                Array.Copy(obj, 1, buf_name, 0, buf_name.Length);
                                string pchar_name = System.Text.Encoding.Unicode.GetString(buf_name);
                                // With obj.Length 2 the name is empty and the node shows no text.
                                // With a length of 0 or 1 the resize size is negative and
                                // Array.Resize throws before this point.
                                nodess[0].Nodes[i].Text = (pchar_name);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    // Same trim rule as DMR and DPMR: only a non-zero NXDN count that is smaller
                    // than the current list shortens it.
                    if ((num_index < RadioNXDNChInfoList.Count) && (num_index > 0))
                    {
                        System.Windows.Forms.TreeNode[] nodess = treeView.Nodes.Find("NXDN数字信道节点", true);
                        for (int i = RadioNXDNChInfoList.Count - 1; i >= num_index; i--)
                        {
                            nodess[0].Nodes.RemoveAt(i);
                            RadioNXDNChInfoList.RemoveAt(i);
                        }
                    }
                }


                //ANALOG
                num_index = 0;
                // num_index is reset before this test, not inside it. With bit 1024 clear it stays
                // 0 until the MISC section resets it again.
                if ((programe_f1type & (1024)) != 0)
                {
                    //每次读取前，清除掉改变前的节点，及信道列表
                    //删除节点再添加节点

                    for (int i = 0; i < device.each_channel_max_leng; i++)
                    {
                        // Analog keys are named "ANALOG0", "ANALOG1" and so on, bounded by
                        // each_channel_max_leng like DPMR and NXDN.
                        str = file.ReadString("Channel", "ANALOG" + i.ToString(), "");
                        if (str != "")
                        {
                            num_index++;
                            byte_temp = StringToBytes(str);
                            // Analog nodes hang under "模拟信道节点". As with the digital modes, a
                            // missing parent makes nodess[0] throw on the first key present.
                            System.Windows.Forms.TreeNode[] nodess = treeView.Nodes.Find("模拟信道节点", true);
                            if (i >= RadioAnalogChInfoList.Count)
                            {
                                RadioAnalogChInfoList.Add(new Dictionary<byte, byte[]>());
                                System.Windows.Forms.TreeNode channel = new System.Windows.Forms.TreeNode();
                                channel.Text = ("模拟信道" + (i + 1).ToString());
                                channel.Name = ("模拟信道节点" + (i + 1).ToString());
                                // Analog nodes use image 15, MISC nodes use 16, and the digital
                                // modes use 14.
                                channel.ImageIndex = 15;
                                channel.SelectedImageIndex = 15;
                                nodess[0].Nodes.Add(channel);
                            }
                            if (i <= 255)
                            {
                                // Analog channels use AnalogChParaLenTable, the same table used
                                // for the VFO A and VFO B analog entries below.
                                if (readinfo_process(ParameterType.CHANNELANALOG_TYPE, RadioAnalogChInfoList[i], device.AnalogChParaLenTable, byte_temp) == false)
                                {
                                    str = res.GetString("MESSAGEBOX_STR[16]");
                                    String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                    //选择集ini配置文件方式打开
                                    MsgboxShow_NoCancel_NoReturn(caption, str);
                                    return;
                                }
                            }
                            else
                            {
                                if (readinfo_process(ParameterType.CHANNELANALOG_TYPE_H, RadioAnalogChInfoList[i], device.AnalogChParaLenTable, byte_temp) == false)
                                {
                                    str = res.GetString("MESSAGEBOX_STR[16]");
                                    String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                    //选择集ini配置文件方式打开
                                    MsgboxShow_NoCancel_NoReturn(caption, str);
                                    return;
                                }
                            }
                            //修改树视图名称
                            bret = RadioAnalogChInfoList[i].TryGetValue(0, out obj);
                            if (bret == true)
                            {
                                byte[] buf_name = new byte[1];
                                // For example, obj.Length 2 or 3 gives a zero-length buffer, so
                                // GetString returns an empty string and the analog node is shown
                                // with no text.
                                Array.Resize(ref buf_name, obj.Length / 2 - 1);
                                Array.Copy(obj, 1, buf_name, 0, buf_name.Length);
                                string pchar_name = System.Text.Encoding.Unicode.GetString(buf_name);
                                nodess[0].Nodes[i].Text = (pchar_name);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    // Only a non-zero analog count smaller than the list shortens it; an equal or
                    // larger count leaves nothing to remove.
                    if ((num_index < RadioAnalogChInfoList.Count) && (num_index > 0))
                    {
                        System.Windows.Forms.TreeNode[] nodess = treeView.Nodes.Find("模拟信道节点", true);
                        for (int i = RadioAnalogChInfoList.Count - 1; i >= num_index; i--)
                        {
                            nodess[0].Nodes.RemoveAt(i);
                            RadioAnalogChInfoList.RemoveAt(i);
                        }
                    }
                }


                //MISC
                num_index = 0;
                // MISC channels use MiscChParaLenTable, which is also the table used for the VFO
                // "MIC" entries below.
                if ((programe_f1type & (8)) != 0)
                {
                    //每次读取前，清除掉改变前的节点，及信道列表
                    //删除节点再添加节点

                    for (int i = 0; i < device.each_channel_max_leng; i++)
                    {
                        // MISC keys follow the same consecutive-number rule and stop at the first
                        // missing "MISC" number.
                        str = file.ReadString("Channel", "MISC" + i.ToString(), "");
                        if (str != "")
                        {
                            num_index++;
                            byte_temp = StringToBytes(str);
                            // MISC channels hang under "混合信道节点"; the parent must exist, as for
                            // every other mode.
                            System.Windows.Forms.TreeNode[] nodess = treeView.Nodes.Find("混合信道节点", true);
                            if (i >= RadioMiscChInfoList.Count)
                            {
                                RadioMiscChInfoList.Add(new Dictionary<byte, byte[]>());
                                System.Windows.Forms.TreeNode channel = new System.Windows.Forms.TreeNode();
                                channel.Text = ("混合信道" + (i + 1).ToString());
                                channel.Name = ("混合信道节点" + (i + 1).ToString());
                                channel.ImageIndex = 16;
                                channel.SelectedImageIndex = 16;
                                nodess[0].Nodes.Add(channel);
                            }
                            if (i <= 255)
                            {
                                // MISC channels switch to the _H parameter type from index 256,
                                // with MiscChParaLenTable used for both ranges.
                                if (readinfo_process(ParameterType.CHANNELMISC_TYPE, RadioMiscChInfoList[i], device.MiscChParaLenTable, byte_temp) == false)
                                {
                                    str = res.GetString("MESSAGEBOX_STR[16]");
                                    String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                    //选择集ini配置文件方式打开
                                    MsgboxShow_NoCancel_NoReturn(caption, str);
                                    return;
                                }
                            }
                            else
                            {
                                if (readinfo_process(ParameterType.CHANNELMISC_TYPE_H, RadioMiscChInfoList[i], device.MiscChParaLenTable, byte_temp) == false)
                                {
                                    str = res.GetString("MESSAGEBOX_STR[16]");
                                    String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                    //选择集ini配置文件方式打开
                                    MsgboxShow_NoCancel_NoReturn(caption, str);
                                    return;
                                }
                            }
                            //修改树视图名称

                            bret = RadioMiscChInfoList[i].TryGetValue(0, out obj);
                            if (bret == true)
                            {
                                byte[] buf_name = new byte[1];
                                // MISC uses the same name rule as DMR: obj.Length / 2 - 1 bytes
                                // starting at obj[1].
                                Array.Resize(ref buf_name, obj.Length / 2 - 1);
                                Array.Copy(obj, 1, buf_name, 0, buf_name.Length);
                                string pchar_name = System.Text.Encoding.Unicode.GetString(buf_name);
                                nodess[0].Nodes[i].Text = (pchar_name);
                            }

                        }
                        else
                        {
                            break;
                        }
                    }
                    // Same trim rule as the other channel modes, using the MISC count just
                    // collected.
                    if ((num_index < RadioMiscChInfoList.Count) && (num_index > 0))
                    {
                        System.Windows.Forms.TreeNode[] nodess = treeView.Nodes.Find("混合信道节点", true);
                        for (int i = RadioMiscChInfoList.Count - 1; i >= num_index; i--)
                        {
                            nodess[0].Nodes.RemoveAt(i);
                            RadioMiscChInfoList.RemoveAt(i);
                        }
                    }
                }
                //VFO信道数字部分
                bret = true;
                // The VFO entries are optional. An absent key leaves the current VFO data as it
                // is. Each entry is written into element 0 of its list, which must already exist.
                str = file.ReadString("Channel", "VFOADIG", "");
                // The VFO, alarm, dual-band and menu entries are read whatever the channel bits
                // are, unlike the channel loops above.
                if (str != "")
                {
                    byte_temp = StringToBytes(str);
                    // Only element 0 of each VFO list is filled and no entry is ever added. An
                    // empty RadioVFOADIGChInfoList therefore makes the indexer throw before
                    // readinfo_process runs.
                    if (readinfo_process(ParameterType.CHANNEL_VFOA_TYPE, RadioVFOADIGChInfoList[0], device.DigChParaLenTable, byte_temp) == false)
                    {
                        str = res.GetString("MESSAGEBOX_STR[16]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                        //选择集ini配置文件方式打开
                        MsgboxShow_NoCancel_NoReturn(caption, str);
                        return;
                    }
                }
                str = file.ReadString("Channel", "VFOAANA", "");
                if (str != "")
                {
                    byte_temp = StringToBytes(str);
                    // The VFO A analog and MIC entries are parsed with the VFOA_DIG parameter type
                    // and differ only by their target and length table. The VFO B entries follow
                    // the same pattern.
                    if (readinfo_process(ParameterType.CHANNEL_VFOA_TYPE, RadioVFOAANAChInfoList[0], device.AnalogChParaLenTable, byte_temp) == false)
                    {
                        str = res.GetString("MESSAGEBOX_STR[16]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                        //选择集ini配置文件方式打开
                        MsgboxShow_NoCancel_NoReturn(caption, str);
                        return;
                    }
                }
                str = file.ReadString("Channel", "VFOAMIC", "");
                if (str != "")
                {
                    byte_temp = StringToBytes(str);
                    if (readinfo_process(ParameterType.CHANNEL_VFOA_TYPE, RadioVFOAMICChInfoList[0], device.MiscChParaLenTable, byte_temp) == false)
                    {
                        str = res.GetString("MESSAGEBOX_STR[16]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                        //选择集ini配置文件方式打开
                        MsgboxShow_NoCancel_NoReturn(caption, str);
                        return;
                    }
                }
                bret = true;
                str = file.ReadString("Channel", "VFOBDIG", "");
                if (str != "")
                {
                    byte_temp = StringToBytes(str);
                    // A failure in any VFO B entry returns after all three VFO A entries have
                    // already been applied.
                    if (readinfo_process(ParameterType.CHANNEL_VFOB_TYPE, RadioVFOBDIGChInfoList[0], device.DigChParaLenTable, byte_temp) == false)
                    {
                        str = res.GetString("MESSAGEBOX_STR[16]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                        //选择集ini配置文件方式打开
                        MsgboxShow_NoCancel_NoReturn(caption, str);
                        return;
                    }
                }
                str = file.ReadString("Channel", "VFOBANA", "");
                if (str != "")
                {
                    byte_temp = StringToBytes(str);
                    if (readinfo_process(ParameterType.CHANNEL_VFOB_TYPE, RadioVFOBANAChInfoList[0], device.AnalogChParaLenTable, byte_temp) == false)
                    {
                        str = res.GetString("MESSAGEBOX_STR[16]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                        //选择集ini配置文件方式打开
                        MsgboxShow_NoCancel_NoReturn(caption, str);
                        return;
                    }
                }
                str = file.ReadString("Channel", "VFOBMIC", "");
                if (str != "")
                {
                    byte_temp = StringToBytes(str);
                    if (readinfo_process(ParameterType.CHANNEL_VFOB_TYPE, RadioVFOBMICChInfoList[0], device.MiscChParaLenTable, byte_temp) == false)
                    {
                        str = res.GetString("MESSAGEBOX_STR[16]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                        //选择集ini配置文件方式打开
                        MsgboxShow_NoCancel_NoReturn(caption, str);
                        return;
                    }
                }

                bret = true;
                // The VFO zone is stored under the ZONELISTINFO section, separately from the
                // numbered "Zone n" keys read later.
                str = file.ReadString("ZONELISTINFO", "VFOZONE", "");
                if (str != "")
                {
                    byte_temp = StringToBytes(str);
                    // VFOZONE is parsed with CommonZoneLenTable, the table also used for the
                    // numbered zones, but it goes into element 0 of CommonVFOAZoneList, not into
                    // CommonZoneList.
                    if (readinfo_process(ParameterType.ZONE_VFOA, CommonVFOAZoneList[0], device.CommonZoneLenTable, byte_temp) == false)
                    {
                        str = res.GetString("MESSAGEBOX_STR[16]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                        //选择集ini配置文件方式打开
                        MsgboxShow_NoCancel_NoReturn(caption, str);
                        return;
                    }
                }

                bret = true;
                #region Alarm
                // The block type passed here is DIG_ALARM, the same code as the write path
                // uses.
                str = file.ReadString("ALARMINFO", "DIGALARM", "");
                // An absent DIGALARM leaves DigAlarmList[0] as it was. Unlike COMMONBASEINFO, it
                // is not required.
                if (str != "")
                {
                    byte_temp = StringToBytes(str);
                    if (readinfo_process(ParameterType.DIG_ALARM, DigAlarmList[0], device.DigAlarmLenTable, byte_temp) == false)
                    {
                        str = res.GetString("MESSAGEBOX_STR[16]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                        //选择集ini配置文件方式打开
                        MsgboxShow_NoCancel_NoReturn(caption, str);
                        return;
                    }
                }
                #endregion


                #region 双频信息 等待组
                bret = true;
                // An absent DUALBAND key leaves AppointZoneList[0] unchanged and does not abort
                // the load.
                str = file.ReadString("DUALBANDINFO", "DUALBAND", "");
                if (str != "")
                {
                    byte_temp = StringToBytes(str);
                    // DUALBAND and WAITZONE share one parameter type but fill different targets
                    // with different length tables.
                    if (readinfo_process(ParameterType.APPOINT_INIT, AppointZoneList[0], device.AppointZoneLenTable, byte_temp) == false)
                    {
                        str = res.GetString("MESSAGEBOX_STR[16]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                        //选择集ini配置文件方式打开
                        MsgboxShow_NoCancel_NoReturn(caption, str);
                        return;
                    }
                }
                // WAITZONE is read only when bit 0x0001 of programe_f2type is set. When the bit is
                // clear, WaitZoneList keeps its current contents.
                if ((programe_f2type & 0x0001) != 0)
                {
                    // The bit test comes first, so with bit 0x0001 clear the WAITZONE key is not
                    // even read.
                    str = file.ReadString("DUALBANDINFO", "WAITZONE", "");
                    if (str != "")
                    {
                        byte_temp = StringToBytes(str);
                        if (readinfo_process(ParameterType.APPOINT_INIT, WaitZoneList[0], device.WaitZoneLenTable, byte_temp) == false)
                        {
                            str = res.GetString("MESSAGEBOX_STR[16]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                            //选择集ini配置文件方式打开
                            MsgboxShow_NoCancel_NoReturn(caption, str);
                            return;
                        }
                    }
                }
                #endregion

                #region  MENUUIINFO
                bret = true;
                // Each of the five menu pages is read and checked on its own, so an absent page is
                // skipped while the others still load.
                str = file.ReadString("MENUUIINFO", "BASIC", "");
                if (str != "")
                {
                    byte_temp = StringToBytes(str);

                    // The five menu pages share Menu_Dis. Each page has its own
                    // target and length table, selected by key name: BASIC→0, SCAN→1, CALLLIST→2,
                    // SETTING→3, CALLHISTORY→4.
                    if (readinfo_process(ParameterType.Menu_Dis, Menu_Dis_0[0], device.Menu_DisLenTable0, byte_temp) == false)
                    {
                        // The console digits 1 to 5 show which menu page failed, since the message
                        // box text is the same for all five.
                        Console.WriteLine("1");
                        str = res.GetString("MESSAGEBOX_STR[16]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                        //选择集ini配置文件方式打开
                        MsgboxShow_NoCancel_NoReturn(caption, str);
                        return;
                    }
                }

                str = file.ReadString("MENUUIINFO", "SCAN", "");
                if (str != "")
                {
                    byte_temp = StringToBytes(str);
                    if (readinfo_process(ParameterType.Menu_Dis, Menu_Dis_1[0], device.Menu_DisLenTable1, byte_temp) == false)
                    {
                        Console.WriteLine("2");
                        str = res.GetString("MESSAGEBOX_STR[16]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                        //选择集ini配置文件方式打开
                        MsgboxShow_NoCancel_NoReturn(caption, str);
                        return;
                    }
                }
                str = file.ReadString("MENUUIINFO", "CALLLIST", "");
                if (str != "")
                {
                    byte_temp = StringToBytes(str);
                    if (readinfo_process(ParameterType.Menu_Dis, Menu_Dis_2[0], device.Menu_DisLenTable2, byte_temp) == false)
                    {
                        Console.WriteLine("3");
                        str = res.GetString("MESSAGEBOX_STR[16]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                        //选择集ini配置文件方式打开
                        MsgboxShow_NoCancel_NoReturn(caption, str);
                        return;
                    }
                }
                str = file.ReadString("MENUUIINFO", "SETTING", "");
                if (str != "")
                {
                    byte_temp = StringToBytes(str);
                    if (readinfo_process(ParameterType.Menu_Dis, Menu_Dis_3[0], device.Menu_DisLenTable3, byte_temp) == false)
                    {
                        Console.WriteLine("4");
                        str = res.GetString("MESSAGEBOX_STR[16]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                        //选择集ini配置文件方式打开
                        MsgboxShow_NoCancel_NoReturn(caption, str);
                        return;
                    }
                }
                str = file.ReadString("MENUUIINFO", "CALLHISTORY", "");
                if (str != "")
                {
                    byte_temp = StringToBytes(str);
                    if (readinfo_process(ParameterType.Menu_Dis, Menu_Dis_4[0], device.Menu_DisLenTable4, byte_temp) == false)
                    {
                        Console.WriteLine("5");
                        str = res.GetString("MESSAGEBOX_STR[16]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                        //选择集ini配置文件方式打开
                        MsgboxShow_NoCancel_NoReturn(caption, str);
                        return;
                    }
                }
                #endregion
                //DFR
                if ((programe_f1type & (0x00000800)) != 0)
                {
                    // num_index still holds the MISC count, or 0 when MISC was skipped, so it is
                    // reset before the DFR loop counts its own keys.
                    num_index = 0;
                    // DFR channels follow the same contiguous-key, trim and name rules as DMR.
                    for (int i = 0; i < device.channel_max_leng; i++)
                    {
                        str = file.ReadString("Channel", "DFR" + i.ToString(), "");
                        if (str != "")
                        {

                            num_index++;
                            byte_temp = StringToBytes(str);
                            // DFR channels hang under "DFR数字信道节点", which is looked up again for
                            // every key as in the other modes.
                            System.Windows.Forms.TreeNode[] nodess = treeView.Nodes.Find("DFR数字信道节点", true);
                            if (i >= RadioDFRChInfoList.Count)
                            {
                                RadioDFRChInfoList.Add(new Dictionary<byte, byte[]>());
                                System.Windows.Forms.TreeNode channel = new System.Windows.Forms.TreeNode();
                                channel.Text = ("DFR数字信道" + (i + 1).ToString());
                                channel.Name = ("DFR数字信道节点" + (i + 1).ToString());
                                channel.ImageIndex = 14;
                                channel.SelectedImageIndex = 14;
                                nodess[0].Nodes.Add(channel);
                            }
                            if (i <= 255)
                            {
                                // DFR channels are read after the VFO, alarm, dual-band and menu
                                // entries, so a DFR parse failure returns with all of those
                                // already applied.
                                if (readinfo_process(ParameterType.CHANNELDFR_TYPE, RadioDFRChInfoList[i], device.DigChParaLenTable, byte_temp) == false)
                                {
                                    str = res.GetString("MESSAGEBOX_STR[16]");
                                    String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                    //选择集ini配置文件方式打开
                                    MsgboxShow_NoCancel_NoReturn(caption, str);
                                    return;
                                }
                            }
                            else
                            {
                                if (readinfo_process(ParameterType.CHANNELDFR_TYPE_H, RadioDFRChInfoList[i], device.DigChParaLenTable, byte_temp) == false)
                                {
                                    str = res.GetString("MESSAGEBOX_STR[16]");
                                    String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                    //选择集ini配置文件方式打开
                                    MsgboxShow_NoCancel_NoReturn(caption, str);
                                    return;
                                }
                            }
                            //修改树视图名称
                            bret = RadioDFRChInfoList[i].TryGetValue(0, out obj);
                            if (bret == true)
                            {
                                byte[] buf_name = new byte[1];
                                Array.Resize(ref buf_name, obj.Length / 2 - 1);
                                Array.Copy(obj, 1, buf_name, 0, buf_name.Length);
                                string pchar_name = System.Text.Encoding.Unicode.GetString(buf_name);
                                nodess[0].Nodes[i].Text = (pchar_name);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    // DFR uses the same trim rule as the other modes, including leaving the list
                    // untouched when no DFR key was found.
                    if ((num_index < RadioDFRChInfoList.Count) && (num_index > 0))
                    {
                        System.Windows.Forms.TreeNode[] nodess = treeView.Nodes.Find("DFR数字信道节点", true);
                        for (int i = RadioDFRChInfoList.Count - 1; i >= num_index; i--)
                        {
                            nodess[0].Nodes.RemoveAt(i);
                            RadioDFRChInfoList.RemoveAt(i);
                        }
                    }
                }

                // COMMONBASEINFO is required in this branch. An empty value aborts the load.
                str = file.ReadString("COMMONBASEINFO", "NONE", "");
                // COMMONBASEINFO is read after every channel section. An empty value here returns
                // with the channels, VFO entries and menu pages from the file already loaded into
                // the tables and the tree.
                if (str != "")
                {
                    byte_temp = StringToBytes(str);
                    if (readinfo_process(ParameterType.COMMONBASE_TYPE, CommonBaseInfo, device.CommonBaseInfoLenTable, byte_temp) == false)
                    {
                        str = res.GetString("MESSAGEBOX_STR[16]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                        //选择集ini配置文件方式打开
                        MsgboxShow_NoCancel_NoReturn(caption, str);
                        return;
                    }
                }
                else
                {
                    // This is the same error box that a parse failure shows, so the user cannot
                    // tell a missing section from a malformed one.
                    str = res.GetString("MESSAGEBOX_STR[16]");
                    String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                    //选择集ini配置文件方式打开
                    MsgboxShow_NoCancel_NoReturn(caption, str);
                    return;
                }

                // Bit 512 makes REINFO required. A missing value is an error rather than being
                // skipped.
                if ((programe_f1type & 512) > 0)
                {
                    //ReKey
                    str = file.ReadString("REINFO", "NONE", "");
                    if (str != "")
                    {
                        byte_temp = StringToBytes(str);
                        // Encryption data goes into EncryptionInfo with PrivateSettingsLenTable;
                        // no other section in this method uses that table.
                        if (readinfo_process(ParameterType.ENCRYPTION_TYPE, EncryptionInfo, device.PrivateSettingsLenTable, byte_temp) == false)
                        {
                            str = res.GetString("MESSAGEBOX_STR[16]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                            //选择集ini配置文件方式打开
                            MsgboxShow_NoCancel_NoReturn(caption, str);
                            return;
                        }
                    }
                    else
                    {
                        str = res.GetString("MESSAGEBOX_STR[16]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                        //选择集ini配置文件方式打开
                        MsgboxShow_NoCancel_NoReturn(caption, str);
                        return;
                    }
                }

                //SMSGLISTINFO
                CommonSmsgList.RemoveRange(1, CommonSmsgList.Count - 1);
                // RemoveRange(1, Count - 1) keeps element 0 and drops the rest. It needs Count >=
                // 1, otherwise the count is -1 and it throws. The first file entry is parsed into
                // the kept element 0 instead of a new dictionary.
                for (num_index = 0; num_index < device.Smsglist_max_leng; num_index++)
                {
                    // The key includes a space, as in "NONE 0" or "NONE 1". The loop stops at the
                    // first missing index, like the channel loops.
                    str = file.ReadString("SMSGLISTINFO", "NONE " + num_index.ToString(), "");
                    if (str != "")
                    {
                        // Each "NONE n" value is converted only after its empty check, like the
                        // channel values.
                        byte_temp = StringToBytes(str);
                        // Because indices are read contiguously, this appends at exactly index
                        // num_index.
                        if (num_index >= CommonSmsgList.Count)
                        {
                            CommonSmsgList.Add(new Dictionary<byte, byte[]>());
                        }
                        // For example, with "NONE 0" and "NONE 1" present and "NONE 2" absent,
                        // entries 0 and 1 are parsed, the loop breaks with num_index 2, and the
                        // list holds two dictionaries.
                        if (readinfo_process(ParameterType.SMSGLIST, CommonSmsgList[num_index], device.CommonSMSGListLenTable, byte_temp) == false)
                        {
                            str = res.GetString("MESSAGEBOX_STR[16]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                            //选择集ini配置文件方式打开
                            MsgboxShow_NoCancel_NoReturn(caption, str);
                            // A failure returns after the list was already cut back. Entries past
                            // the failing index are gone, and none of the sections after this one
                            // is read.
                            return;
                        }
                    }
                    else
                    {
                        // Unlike the channels, these lists are truncated to one element before
                        // reading. If the file has none of these keys, only the old element 0
                        // remains.
                        break;
                    }
                }


                //Zone列表CommonZoneList
                CommonZoneList.RemoveRange(1, CommonZoneList.Count - 1);
                // The zone list follows the same keep-element-0, contiguous-read rule, using keys
                // "Zone n".
                for (num_index = 0; num_index < device.zone_max_leng; num_index++)
                {
                    // Zones are bounded by zone_max_leng; a key numbered at or beyond that bound
                    // is ignored even when it is present.
                    str = file.ReadString("ZONELISTINFO", "Zone " + num_index.ToString(), "");
                    if (str != "")
                    {
                        byte_temp = StringToBytes(str);
                        if (num_index >= CommonZoneList.Count)
                        {
                            CommonZoneList.Add(new Dictionary<byte, byte[]>());
                        }
                        // Each numbered zone is parsed with the same CommonZoneLenTable as
                        // VFOZONE.
                        if (readinfo_process(ParameterType.ZONELIST, CommonZoneList[num_index], device.CommonZoneLenTable, byte_temp) == false)
                        {
                            str = res.GetString("MESSAGEBOX_STR[16]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                            //选择集ini配置文件方式打开
                            MsgboxShow_NoCancel_NoReturn(caption, str);
                            return;
                        }
                    }
                    else
                    {
                        break;
                    }
                }



                //扫描列表CommonScanList
                CommonScanList.RemoveRange(1, CommonScanList.Count - 1);
                // The scan list follows the same rule, using keys "Scan n".
                for (num_index = 0; num_index < device.scanlist_max_leng; num_index++)
                {
                    // Scan entries are read from the SCANLISTINFO section with keys "Scan 0",
                    // "Scan 1" and so on, up to scanlist_max_leng.
                    str = file.ReadString("SCANLISTINFO", "Scan " + num_index.ToString(), "");
                    if (str != "")
                    {
                        byte_temp = StringToBytes(str);
                        if (num_index >= CommonScanList.Count)
                        {
                            CommonScanList.Add(new Dictionary<byte, byte[]>());
                        }
                        if (readinfo_process(ParameterType.SCANLIST, CommonScanList[num_index], device.CommonScanListLenTable, byte_temp) == false)
                        {
                            str = res.GetString("MESSAGEBOX_STR[16]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                            //选择集ini配置文件方式打开
                            MsgboxShow_NoCancel_NoReturn(caption, str);
                            return;
                        }
                    }
                    else
                    {
                        break;
                    }
                }


                //DPMR
                if ((programe_f1type & (0x00000002)) != 0)
                {
                    // The DPMR base info is optional. A missing key leaves the current values.
                    str = file.ReadString("COMMONDPMRBASEINFO", "NONE", "");
                    // An empty or absent DPMR base value is skipped without an error, unlike
                    // COMMONBASEINFO.
                    if (str != "")
                    {
                        byte_temp = StringToBytes(str);
                        if (readinfo_process(ParameterType.COMMONDPMRBASE_TYPE, CommonDPMRBaseInfo, device.CommonDPMRBaseInfoLenTable, byte_temp) == false)
                        {
                            str = res.GetString("MESSAGEBOX_STR[16]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                            //选择集ini配置文件方式打开
                            MsgboxShow_NoCancel_NoReturn(caption, str);
                            return;
                        }
                    }
                }

                //CommonDPMRRxGroupList
                if ((programe_f1type & (0x00000002)) != 0)
                {
                    // The DPMR group and call-ID lists are trimmed only when DPMR is enabled.
                    // Otherwise they are not touched.
                    CommonDPMRRxGroupList.RemoveRange(1, CommonDPMRRxGroupList.Count - 1);
                    // The DPMR group list uses rxgrouplist_max_leng and CommonRxGroupListLenTable,
                    // the same bound and table as the NXDN, DMR and DFR group lists.
                    for (num_index = 0; num_index < device.rxgrouplist_max_leng; num_index++)
                    {
                        str = file.ReadString("DPMRGROUPLISTINFO", "DPMR Group " + num_index.ToString(), "");
                        if (str != "")
                        {
                            byte_temp = StringToBytes(str);
                            if (num_index >= CommonDPMRRxGroupList.Count)
                            {
                                CommonDPMRRxGroupList.Add(new Dictionary<byte, byte[]>());
                            }
                            // Each group entry found is parsed into the dictionary at its own
                            // index, so the list order follows the key numbers.
                            if (readinfo_process(ParameterType.DPMR_GROUPLIST, CommonDPMRRxGroupList[num_index], device.CommonRxGroupListLenTable, byte_temp) == false)
                            {
                                str = res.GetString("MESSAGEBOX_STR[16]");
                                String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                //选择集ini配置文件方式打开
                                MsgboxShow_NoCancel_NoReturn(caption, str);
                                return;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                //DPMR
                if ((programe_f1type & (0x00000002)) != 0)
                {
                    CommonDPMRCallIdList.RemoveRange(1, CommonDPMRCallIdList.Count - 1);
                    // The call-ID lists of all four digital modes share Callidlist_max_leng and
                    // CommonCallIdListLenTable.
                    for (num_index = 0; num_index < device.Callidlist_max_leng; num_index++)
                    {
                        str = file.ReadString("DPMRCALLIDLISTINFO", "DPMR CALLIDLIST " + num_index.ToString(), "");
                        if (str != "")
                        {
                            byte_temp = StringToBytes(str);
                            if (num_index >= CommonDPMRCallIdList.Count)
                            {
                                CommonDPMRCallIdList.Add(new Dictionary<byte, byte[]>());
                            }
                            if (readinfo_process(ParameterType.DPMR_CALLIDLIST, CommonDPMRCallIdList[num_index], device.CommonCallIdListLenTable, byte_temp) == false)
                            {
                                str = res.GetString("MESSAGEBOX_STR[16]");
                                String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                //选择集ini配置文件方式打开
                                MsgboxShow_NoCancel_NoReturn(caption, str);
                                return;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                //NXDN
                if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
                {
                    // The NXDN base info is optional in the same way as the DPMR base info.
                    str = file.ReadString("COMMONNXDNBASEINFO", "NONE", "");
                    if (str != "")
                    {
                        byte_temp = StringToBytes(str);
                        if (readinfo_process(ParameterType.COMMONNXDNBASE_TYPE, CommonNXDNBaseInfo, device.CommonNXDNBaseInfoLenTable, byte_temp) == false)
                        {
                            str = res.GetString("MESSAGEBOX_STR[16]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                            //选择集ini配置文件方式打开
                            MsgboxShow_NoCancel_NoReturn(caption, str);
                            return;
                        }
                    }
                }

                //NXDN
                if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
                {
                    // The NXDN sections are gated by the same DBT_DEVICEARRIVAL mask used for the
                    // NXDN channels.
                    CommonNXDNRxGroupList.RemoveRange(1, CommonNXDNRxGroupList.Count - 1);
                    // The NXDN group keys are "NXDN Group n" in the NXDNGROUPLISTINFO section.
                    for (num_index = 0; num_index < device.rxgrouplist_max_leng; num_index++)
                    {
                        str = file.ReadString("NXDNGROUPLISTINFO", "NXDN Group " + num_index.ToString(), "");
                        if (str != "")
                        {
                            byte_temp = StringToBytes(str);
                            if (num_index >= CommonNXDNRxGroupList.Count)
                            {
                                CommonNXDNRxGroupList.Add(new Dictionary<byte, byte[]>());
                            }
                            if (readinfo_process(ParameterType.NXDN_GROUPLIST, CommonNXDNRxGroupList[num_index], device.CommonRxGroupListLenTable, byte_temp) == false)
                            {
                                str = res.GetString("MESSAGEBOX_STR[16]");
                                String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                //选择集ini配置文件方式打开
                                MsgboxShow_NoCancel_NoReturn(caption, str);
                                return;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                //NXDN
                if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
                {
                    // With the NXDN mask clear, CommonNXDNCallIdList is not truncated and keeps
                    // all its entries.
                    CommonNXDNCallIdList.RemoveRange(1, CommonNXDNCallIdList.Count - 1);
                    for (num_index = 0; num_index < device.Callidlist_max_leng; num_index++)
                    {
                        str = file.ReadString("NXDNCALLIDLISTINFO", "NXDN CALLIDLIST " + num_index.ToString(), "");
                        if (str != "")
                        {
                            byte_temp = StringToBytes(str);
                            if (num_index >= CommonNXDNCallIdList.Count)
                            {
                                CommonNXDNCallIdList.Add(new Dictionary<byte, byte[]>());
                            }
                            if (readinfo_process(ParameterType.NXDN_CALLIDLIST, CommonNXDNCallIdList[num_index], device.CommonCallIdListLenTable, byte_temp) == false)
                            {
                                str = res.GetString("MESSAGEBOX_STR[16]");
                                String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                //选择集ini配置文件方式打开
                                MsgboxShow_NoCancel_NoReturn(caption, str);
                                return;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                //DMR
                if ((programe_f1type & (0x00000004)) != 0)
                {
                    // The DMR base info is gated by bit 0x04, the same bit that enables the DMR
                    // channel loop.
                    str = file.ReadString("COMMONDMRBASEINFO", "NONE", "");
                    if (str != "")
                    {
                        byte_temp = StringToBytes(str);
                        if (readinfo_process(ParameterType.COMMONDMRBASE_TYPE, CommonDMRBaseInfo, device.CommonDMRBaseInfoLenTable, byte_temp) == false)
                        {
                            str = res.GetString("MESSAGEBOX_STR[16]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                            //选择集ini配置文件方式打开
                            MsgboxShow_NoCancel_NoReturn(caption, str);
                            return;
                        }
                    }
                }

                //DMR
                if ((programe_f1type & (0x00000004)) != 0)
                {
                    // Unlike the channel trim, this RemoveRange runs even when the file has no DMR
                    // group keys, leaving only element 0.
                    CommonDMRRxGroupList.RemoveRange(1, CommonDMRRxGroupList.Count - 1);
                    for (num_index = 0; num_index < device.rxgrouplist_max_leng; num_index++)
                    {
                        str = file.ReadString("DMRGROUPLISTINFO", "DMR Group " + num_index.ToString(), "");
                        if (str != "")
                        {
                            byte_temp = StringToBytes(str);
                            if (num_index >= CommonDMRRxGroupList.Count)
                            {
                                CommonDMRRxGroupList.Add(new Dictionary<byte, byte[]>());
                            }
                            // The raw INI string of each DMR group is written to the console
                            // before parsing.
                            System.Console.WriteLine(str);
                            // The console line is written before parsing, so the raw value of a
                            // failing group appears just before the error box.
                            if (readinfo_process(ParameterType.DMR_GROUPLIST, CommonDMRRxGroupList[num_index], device.CommonRxGroupListLenTable, byte_temp) == false)
                            {
                                str = res.GetString("MESSAGEBOX_STR[16]");
                                String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                //选择集ini配置文件方式打开
                                MsgboxShow_NoCancel_NoReturn(caption, str);
                                return;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                //DMR
                if ((programe_f1type & (0x00000004)) != 0)
                {
                    // The DMR call-ID list follows the same truncate-then-refill rule, with keys
                    // "DMR CALLIDLIST n".
                    CommonDMRCallIdList.RemoveRange(1, CommonDMRCallIdList.Count - 1);
                    for (num_index = 0; num_index < device.Callidlist_max_leng; num_index++)
                    {
                        str = file.ReadString("DMRCALLIDLISTINFO", "DMR CALLIDLIST " + num_index.ToString(), "");
                        if (str != "")
                        {
                            byte_temp = StringToBytes(str);
                            if (num_index >= CommonDMRCallIdList.Count)
                            {
                                CommonDMRCallIdList.Add(new Dictionary<byte, byte[]>());
                            }
                            if (readinfo_process(ParameterType.DMR_CALLIDLIST, CommonDMRCallIdList[num_index], device.CommonCallIdListLenTable, byte_temp) == false)
                            {
                                str = res.GetString("MESSAGEBOX_STR[16]");
                                String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                //选择集ini配置文件方式打开
                                MsgboxShow_NoCancel_NoReturn(caption, str);
                                return;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                #region DigEncryptionKeyList
                // The digital key lists are gated by bit 2 of programe_f2type, not by
                // programe_f1type.
                if (((programe_f2type & 2) != 0))
                {
                    // When bit 2 of programe_f2type is clear, the key list keeps every existing
                    // entry, including those after element 0.
                    DigEncryptionKeyList.RemoveRange(1, DigEncryptionKeyList.Count - 1);
                    for (num_index = 0; num_index < device.Digencryptkeylist_max_leng; num_index++)
                    {
                        str = file.ReadString("DIGITALENCRYPTIONINFO", "DIG KEYLIST " + num_index.ToString(), "");
                        if (str != "")
                        {
                            byte_temp = StringToBytes(str);
                            if (num_index >= DigEncryptionKeyList.Count)
                            {
                                DigEncryptionKeyList.Add(new Dictionary<byte, byte[]>());
                            }
                            // Key list entries use DigEncryptionKeyListLenTable and are bounded by
                            // Digencryptkeylist_max_leng.
                            if (readinfo_process(ParameterType.DIG_ENCRYPTION_KEYLIST, DigEncryptionKeyList[num_index], device.DigEncryptionKeyListLenTable, byte_temp) == false)
                            {
                                str = res.GetString("MESSAGEBOX_STR[16]");
                                String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                //选择集ini配置文件方式打开
                                MsgboxShow_NoCancel_NoReturn(caption, str);
                                return;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                #endregion

                //DEBUG DPMR
                if ((programe_f1type & 0x00000002) != 0 && (programe_f1type & 0x00000020) != 0)
                {
                    // The DPMR debug block needs both the DPMR bit 0x02 and bit 0x20, while the
                    // NXDN and DMR debug blocks below test only 0x20.
                    str = file.ReadString("DEBUGDPMRINFO", "NONE", "");
                    if (str != "")
                    {
                        byte_temp = StringToBytes(str);
                        if (readinfo_process(ParameterType.DEBUGDPMRINFO_TYPE, DebugDPMRInfo, device.DebugDPMRInfoLenTable, byte_temp) == false)
                        {
                            // The console line names the debug section that failed, because the
                            // message box is the same for every section.
                            System.Console.WriteLine("调试DPMR信息");
                            str = res.GetString("MESSAGEBOX_STR[16]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                            //选择集ini配置文件方式打开
                            MsgboxShow_NoCancel_NoReturn(caption, str);
                            return;
                        }
                    }
                }

                //DEBUG NXDN
                if ((programe_f1type & 0x00000020) != 0)
                {
                    // This block is gated only by bit 0x20, so it runs even when the NXDN channel
                    // sections were skipped.
                    str = file.ReadString("DEBUGNXDNINFO", "NONE", "");
                    if (str != "")
                    {
                        byte_temp = StringToBytes(str);
                        if (readinfo_process(ParameterType.DEBUGNXDNINFO_TYPE, DebugNXDNInfo, device.DebugNXDNInfoLenTable, byte_temp) == false)
                        {
                            System.Console.WriteLine("调试NXDN信息");
                            str = res.GetString("MESSAGEBOX_STR[16]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                            //选择集ini配置文件方式打开
                            MsgboxShow_NoCancel_NoReturn(caption, str);
                            return;
                        }
                    }
                }

                //DEBUG DMR
                if ((programe_f1type & 0x00000020) != 0)
                {
                    // The DMR debug block also tests only bit 0x20, not the DMR bit 0x04.
                    str = file.ReadString("DEBUGDMRINFO", "NONE", "");
                    if (str != "")
                    {
                        byte_temp = StringToBytes(str);
                        if (readinfo_process(ParameterType.DEBUGDMRINFO_TYPE, DebugDMRInfo, device.DebugDMRInfoLenTable, byte_temp) == false)
                        {
                            System.Console.WriteLine("调试DMR信息");
                            str = res.GetString("MESSAGEBOX_STR[16]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                                                                 //选择集ini配置文件方式打开
                            MsgboxShow_NoCancel_NoReturn(caption, str);
                            return;
                        }
                    }
                }

                //DEBUG Analog 
                if ((programe_f1type & 2048) == 0)
                {
                    // This block runs only when bit 2048 is clear and bit 0x20 is set, so a
                    // configuration with the DFR bit set never loads DEBUGANALOGINFO.
                    if ((programe_f1type & 0x00000020) != 0)
                    {
                        str = file.ReadString("DEBUGANALOGINFO", "NONE", "");
                        if (str != "")
                        {
                            byte_temp = StringToBytes(str);
                            // Bit 0x80 selects the extended length table for the same
                            // DEBUGANALOGINFO value. The saved data must match whichever table is
                            // selected.
                            if ((programe_f1type & 0x00000080) == 0)
                            {
                                // With bit 0x80 clear, the base DebugAnalogInfoLenTable is used.
                                if (readinfo_process(ParameterType.DEBUGANALOGBASEINFO_TYPE, DebugAnalogInfo, device.DebugAnalogInfoLenTable, byte_temp) == false)
                                {
                                    System.Console.WriteLine("调试ANALOG信息1");
                                    str = res.GetString("MESSAGEBOX_STR[16]");
                                    String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                    //选择集ini配置文件方式打开
                                    MsgboxShow_NoCancel_NoReturn(caption, str);
                                    return;
                                }
                            }
                            else
                            {
                                // Both table choices fill the same DebugAnalogInfo target, so the
                                // data only differs in the layout readinfo_process expects.
                                if (readinfo_process(ParameterType.DEBUGANALOGBASEINFO_TYPE, DebugAnalogInfo, device.DebugExtrfAnalogInfoLenTable, byte_temp) == false)
                                {
                                    System.Console.WriteLine("调试ANALOG信息2");
                                    str = res.GetString("MESSAGEBOX_STR[16]");
                                    String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                    //选择集ini配置文件方式打开
                                    MsgboxShow_NoCancel_NoReturn(caption, str);
                                    return;
                                }
                            }

                        }
                    }
                }

                //DFR
                if ((programe_f1type & 2048) != 0)
                {
                    // The DFR base info is optional, like the DPMR, NXDN and DMR base info: an
                    // empty value is skipped without an error.
                    str = file.ReadString("COMMONDFRBASEINFO", "NONE", "");
                    if (str != "")
                    {
                        byte_temp = StringToBytes(str);
                        if (readinfo_process(ParameterType.COMMONDFRBASE_TYPE, CommonDFRBaseInfo, device.CommonDFRBaseInfoLenTable, byte_temp) == false)
                        {
                            System.Console.WriteLine("公共DFR基本信息");
                            str = res.GetString("MESSAGEBOX_STR[16]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                            //选择集ini配置文件方式打开
                            MsgboxShow_NoCancel_NoReturn(caption, str);
                            return;
                        }
                    }
                }

                //DFR RX192
                if ((programe_f1type & 2048) != 0)
                {
                    // The DFR group and call-ID lists are rebuilt only when bit 2048 is set.
                    CommonDFRRxGroupList.RemoveRange(1, CommonDFRRxGroupList.Count - 1);
                    // The DFR group list shares the group-list bound and length table with the
                    // other three digital modes.
                    for (num_index = 0; num_index < device.rxgrouplist_max_leng; num_index++)
                    {
                        str = file.ReadString("DFRGROUPLISTINFO", "DFR Group " + num_index.ToString(), "");
                        if (str != "")
                        {
                            byte_temp = StringToBytes(str);
                            if (num_index >= CommonDFRRxGroupList.Count)
                            {
                                CommonDFRRxGroupList.Add(new Dictionary<byte, byte[]>());
                            }
                            if (readinfo_process(ParameterType.DFR_GROUPLIST, CommonDFRRxGroupList[num_index], device.CommonRxGroupListLenTable, byte_temp) == false)
                            {
                                str = res.GetString("MESSAGEBOX_STR[16]");
                                String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                //选择集ini配置文件方式打开
                                MsgboxShow_NoCancel_NoReturn(caption, str);
                                return;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                //DFR
                if ((programe_f1type & 2048) != 0)
                {
                    // The DFR call-ID list is truncated only when bit 2048 is set, like the DFR
                    // group list.
                    CommonDFRCallIdList.RemoveRange(1, CommonDFRCallIdList.Count - 1);
                    for (num_index = 0; num_index < device.Callidlist_max_leng; num_index++)
                    {
                        str = file.ReadString("DFRCALLIDLISTINFO", "DFR CALLIDLIST " + num_index.ToString(), "");
                        if (str != "")
                        {
                            byte_temp = StringToBytes(str);
                            if (num_index >= CommonDFRCallIdList.Count)
                            {
                                CommonDFRCallIdList.Add(new Dictionary<byte, byte[]>());
                            }
                            if (readinfo_process(ParameterType.DFR_CALLIDLIST, CommonDFRCallIdList[num_index], device.CommonCallIdListLenTable, byte_temp) == false)
                            {
                                str = res.GetString("MESSAGEBOX_STR[16]");
                                String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                //选择集ini配置文件方式打开
                                MsgboxShow_NoCancel_NoReturn(caption, str);
                                return;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                //DEBUG DFR
                if ((programe_f1type & 2048) != 0 && (programe_f1type & 0x00000020) != 0)
                {
                    // The DFR debug block needs both bit 2048 and bit 0x20, the same pairing used
                    // for the DPMR debug block.
                    str = file.ReadString("DEBUGDFRINFO", "NONE", "");
                    if (str != "")
                    {
                        byte_temp = StringToBytes(str);
                        if (readinfo_process(ParameterType.DEBUGDFRINFO_TYPE, DebugDFRInfo, device.DebugDFRInfoLenTable, byte_temp) == false)
                        {
                            str = res.GetString("MESSAGEBOX_STR[16]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                            //选择集ini配置文件方式打开
                            MsgboxShow_NoCancel_NoReturn(caption, str);
                            return;
                        }
                    }
                }
                // Bit 64 enables MODULESETUPINFO in this branch. It is parsed with a DS1600U
                // parameter type, and an absent key is skipped.
                if ((programe_f1type & 64) != 0)
                {
                    // MODULESETUPINFO is read only in this general branch; the DS1600U branch
                    // above never reads it.
                    str = file.ReadString("MODULESETUPINFO", "NONE", "");
                    if (str != "")
                    {
                        byte_temp = StringToBytes(str);
                        if (readinfo_process(ParameterType.MODULESETUP_TYPE, ModuleSetupInfo, device.ModuleSetupInfoLenTable, byte_temp) == false)
                        {
                            System.Console.WriteLine("Module setup信息");
                            str = res.GetString("MESSAGEBOX_STR[16]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");// "错误";
                                                                                 //选择集ini配置文件方式打开
                            MsgboxShow_NoCancel_NoReturn(caption, str);
                            return;
                        }
                    }
                }
            }


            // Both the DS1600U branch and the general branch reach this point only when no section
            // has failed.
            System.Console.WriteLine("Module setup信息2");
            // The completion text and caption come from resource entries 17 and 9. The method
            // returns nothing, so this box is the only place where success shows.
            str = res.GetString("MESSAGEBOX_STR[17]");
            String caption1 = res.GetString("MESSAGEBOX_STR[9]");
            MsgboxShow_NoCancel_NoReturn(caption1, str);
        }
    }
}
