/*
 * Handlers for the configuration tree and the zone page of FormMain. The context-menu handler
 * inserts a new channel, zone, scan list or receive group list right after the selected tree node.
 * It first checks the limits in device, then inserts an empty dictionary into the matching list
 * and a tree node at the same index. It gives the node the first free numbered label, fills in the
 * entry, and calls adjust helpers that renumber references held elsewhere. The zone handlers keep
 * three things in step: the zone's channel grid, the grid of channels still available, and the
 * zone dictionary, where key 1 holds the channel count and key 2 a packed array of 3-byte entries.
 * The remaining handlers rename the selected node from the alias box and add, insert or delete
 * rows in the short-message grid.
 */
using System;
using System.Windows.Forms;
using UserDevice;
using System.Management;
using System.IO.Ports;
using System.Windows.Forms.VisualStyles;
using System.Security.Cryptography;

using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing.Text;
using System.Runtime.InteropServices.ComTypes;
using System.Xml.XPath;


namespace ZALRIVIA.EvriRix
{
    public partial class FormMain
    {
        /// <summary>
        /// Chooses a branch by testing the selected node's Name for a fixed substring. Each branch
        /// inserts into its data list first and into the tree second, at the same index, so a list
        /// position keeps matching its sibling position in the tree. The init and adjust helpers
        /// depend on that index. When a limit is reached, a branch shows a message and changes
        /// nothing.
        /// </summary>
        private void 编辑ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            int index;
            int i;
            TreeNode chnode = new TreeNode();
            // The device-wide channel limit is checked only when the selected node's parent Name
            // contains "信道节点". Selections under other folders skip straight to the per-type
            // branches.
            if (treeView.SelectedNode.Parent.Name.IndexOf("信道节点") == -1)
            {

            }
            else
            {
                // Adds up all six channel lists so the device-wide cap covers every protocol
                // together. For example, 10 DMR plus 5 analog plus 0 of the rest gives 15, which
                // is then compared with channel_max_leng.
                int channum = RadioDMRChInfoList.Count + RadioDPMRChInfoList.Count + RadioAnalogChInfoList.Count + RadioMiscChInfoList.Count + RadioDFRChInfoList.Count + RadioNXDNChInfoList.Count;//信道队列DMR和DNPR和模拟信道和混合信道之和
                if (channum >= device.channel_max_leng)
                {
                    //信道的总数超过这个机型的最大可设置信道数，不让加信道进来。
                    string str;
                    str = res.GetString("MESSAGEBOX_STR[0]");
                    MsgboxShow_NoCancel_NoReturn(str);
                    // Only the device-wide limit leaves the handler here. A per-type limit below
                    // shows its message and falls through to the end instead.
                    return;
                }
            }
            // DPMR channel branch. The new channel takes the slot right after the selected one.
            if (treeView.SelectedNode.Name.IndexOf("DPMR数字信道节点") != -1)
            {
                // Per-protocol cap. Each channel list is checked on its own against
                // each_channel_max_leng, on top of the device-wide total above.
                if (RadioDPMRChInfoList.Count >= device.each_channel_max_leng)
                {
                    //信道的总数超过这个机型的最大可设置信道数，不让加信道进来
                    string str;
                    str = res.GetString("MESSAGEBOX_STR[0]");
                    MsgboxShow_NoCancel_NoReturn(str);
                }
                else
                {
                    // The new item goes one position below the selected node, in both the list and
                    // the tree.
                    index = treeView.SelectedNode.Index + 1;
                    int chindex = index + 1;
                    // The list insert happens before the naming loop. So Count already includes
                    // the new entry, and the loop tries the numbers 1 through Count.
                    RadioDPMRChInfoList.Insert(index, new Dictionary<byte, byte[]>());
                    // Takes the first number whose label NodeTextIsNorepeat accepts against the
                    // siblings. For example, with siblings labelled P1, P2 and P4, and P3 reported
                    // as unused, the loop tries P1, then P2, then P3 and stops at 3. If no number
                    // is accepted, chindex keeps its default of index + 1.
                    for (i = 0; i < RadioDPMRChInfoList.Count; i++)
                    {
                        if (NodeTextIsNorepeat(treeView.SelectedNode.Parent.Nodes, res.GetString("CHTYPE_STR[0]") + (i + 1).ToString()))
                        {
                            chindex = i + 1;
                            break;
                        }
                    }
                    // Text comes from the localized resource, but Name keeps the fixed prefix.
                    // That is why the IndexOf dispatch in this handler still works in every UI
                    // language.
                    chnode.Text = res.GetString("CHTYPE_STR[0]") + (chindex).ToString();
                    chnode.Name = "DPMR数字信道节点" + (chindex).ToString();
                    chnode.ImageIndex = 14;
                    chnode.SelectedImageIndex = 14;
                    // Put in the tree at the same index as the list insert, so the two stay
                    // aligned for the helpers that follow.
                    treeView.SelectedNode.Parent.Nodes.Insert(index, chnode);
                    // Initialised only after both inserts, using the chosen label number. The
                    // adjust calls that follow receive index and Parent.Nodes.Count - 1; after the
                    // insert, the latter is the index of the last sibling.
                    Digchinfo_InitSet(RadioDPMRChInfoList[index], (int)ProtocolEnum.DPMR, chindex);
                    //调整区域信息中的通道编号
                    CommonZoneInfochindexAdjust((int)ProtocolEnum.DPMR, index, treeView.SelectedNode.Parent.Nodes.Count - 1, true);
                    //调整扫描列表信息中的通道编号
                    CommonScanListInfochindexAdjust((int)ProtocolEnum.DPMR, index, treeView.SelectedNode.Parent.Nodes.Count - 1, true);
                    //调整其他信息中的信道号
                    MiscInfochindexAdjust((int)ProtocolEnum.DPMR, index, true);
                }

            }
            else if (treeView.SelectedNode.Name.IndexOf("NXDN数字信道节点") != -1)
            {
                // NXDN branch. It follows the DPMR steps with its own list and resource prefix.
                if (RadioNXDNChInfoList.Count >= device.each_channel_max_leng)
                {
                    //信道的总数超过这个机型的最大可设置信道数，不让加信道进来
                    string str;
                    str = res.GetString("MESSAGEBOX_STR[0]");
                    MsgboxShow_NoCancel_NoReturn(str);
                }
                else
                {
                    // Same placement rule: directly below the selected node.
                    index = treeView.SelectedNode.Index + 1;
                    int chindex = index + 1;
                    RadioNXDNChInfoList.Insert(index, new Dictionary<byte, byte[]>());
                    // Same first-accepted-number search, using the CHTYPE_STR[5] prefix.
                    for (i = 0; i < RadioNXDNChInfoList.Count; i++)
                    {
                        if (NodeTextIsNorepeat(treeView.SelectedNode.Parent.Nodes, res.GetString("CHTYPE_STR[5]") + (i + 1).ToString()))
                        {
                            chindex = i + 1;
                            break;
                        }
                    }
                    chnode.Text = res.GetString("CHTYPE_STR[5]") + (chindex).ToString();
                    // The fixed Name prefix keeps this node routed to the NXDN branch on later
                    // clicks.
                    chnode.Name = "NXDN数字信道节点" + (chindex).ToString();
                    chnode.ImageIndex = 14;
                    chnode.SelectedImageIndex = 14;
                    treeView.SelectedNode.Parent.Nodes.Insert(index, chnode);
                    // Initialised as a digital channel, with the NXDN protocol value passed on to
                    // the zone, scan list and misc adjustments.
                    Digchinfo_InitSet(RadioNXDNChInfoList[index], (int)ProtocolEnum.NXDN, chindex);
                    //调整区域信息中的通道编号
                    CommonZoneInfochindexAdjust((int)ProtocolEnum.NXDN, index, treeView.SelectedNode.Parent.Nodes.Count - 1, true);
                    //调整扫描列表信息中的通道编号
                    CommonScanListInfochindexAdjust((int)ProtocolEnum.NXDN, index, treeView.SelectedNode.Parent.Nodes.Count - 1, true);
                    //调整其他信息中的信道号
                    MiscInfochindexAdjust((int)ProtocolEnum.NXDN, index, true);
                }

            }
            else if (treeView.SelectedNode.Name.IndexOf("DMR数字信道节点") != -1)
            {
                // DMR branch. It has the same structure and shares the per-type cap with the other
                // channel lists.
                if (RadioDMRChInfoList.Count >= device.each_channel_max_leng)
                {
                    //信道的总数超过这个机型的最大可设置信道数，不让加信道进来
                    string str;
                    str = res.GetString("MESSAGEBOX_STR[0]");
                    MsgboxShow_NoCancel_NoReturn(str);
                }
                else
                {
                    // Inserted right after the selected DMR channel.
                    index = treeView.SelectedNode.Index + 1;
                    int chindex = index + 1;
                    RadioDMRChInfoList.Insert(index, new Dictionary<byte, byte[]>());
                    // Label search with the CHTYPE_STR[1] prefix.
                    for (i = 0; i < RadioDMRChInfoList.Count; i++)
                    {
                        if (NodeTextIsNorepeat(treeView.SelectedNode.Parent.Nodes, res.GetString("CHTYPE_STR[1]") + (i + 1).ToString()))
                        {
                            chindex = i + 1;
                            break;
                        }
                    }

                    chnode.Text = res.GetString("CHTYPE_STR[1]") + (chindex).ToString();
                    chnode.Name = "DMR数字信道节点" + (chindex).ToString();
                    chnode.ImageIndex = 14;
                    chnode.SelectedImageIndex = 14;
                    treeView.SelectedNode.Parent.Nodes.Insert(index, chnode);
                    // Uses the digital init with the DMR protocol. The three adjust calls below
                    // get the same index.
                    Digchinfo_InitSet(RadioDMRChInfoList[index], (int)ProtocolEnum.DMR, chindex);
                    //调整区域信息中的通道编号
                    CommonZoneInfochindexAdjust((int)ProtocolEnum.DMR, index, treeView.SelectedNode.Parent.Nodes.Count - 1, true);
                    //调整扫描列表信息中的通道编号
                    CommonScanListInfochindexAdjust((int)ProtocolEnum.DMR, index, treeView.SelectedNode.Parent.Nodes.Count - 1, true);
                    //调整其他信息中的信道号
                    MiscInfochindexAdjust((int)ProtocolEnum.DMR, index, true);
                }
            }
            else if (treeView.SelectedNode.Name.IndexOf("模拟信道节点") != -1)
            {
                // Analog branch. It is checked against the same per-type cap as the digital lists.
                if (RadioAnalogChInfoList.Count >= device.each_channel_max_leng)
                {
                    //信道的总数超过这个机型的最大可设置信道数，不让加信道进来
                    string str;
                    str = res.GetString("MESSAGEBOX_STR[0]");
                    MsgboxShow_NoCancel_NoReturn(str);
                }
                else
                {
                    // Inserted right after the selected analog channel.
                    index = treeView.SelectedNode.Index + 1;
                    int chindex = index + 1;
                    RadioAnalogChInfoList.Insert(index, new Dictionary<byte, byte[]>());
                    for (i = 0; i < RadioAnalogChInfoList.Count; i++)
                    {
                        // Label search with the CHTYPE_STR[2] prefix.
                        if (NodeTextIsNorepeat(treeView.SelectedNode.Parent.Nodes, res.GetString("CHTYPE_STR[2]") + (i + 1).ToString()))
                        {
                            chindex = i + 1;
                            break;
                        }
                    }
                    chnode.Text = res.GetString("CHTYPE_STR[2]") + (chindex).ToString();
                    chnode.Name = "模拟信道节点" + (chindex).ToString();
                    // Analog channels use image 15; digital channels use 14.
                    chnode.ImageIndex = 15;
                    chnode.SelectedImageIndex = 15;
                    treeView.SelectedNode.Parent.Nodes.Insert(index, chnode);
                    // Analog entries use their own init, which takes no protocol argument. The
                    // ANALOG value is passed only to the adjust calls.
                    Anachinfo_InitSet(RadioAnalogChInfoList[index], chindex);
                    //调整区域信息中的通道编号
                    CommonZoneInfochindexAdjust((int)ProtocolEnum.ANALOG, index, treeView.SelectedNode.Parent.Nodes.Count - 1, true);
                    //调整扫描列表信息中的通道编号
                    CommonScanListInfochindexAdjust((int)ProtocolEnum.ANALOG, index, treeView.SelectedNode.Parent.Nodes.Count - 1, true);
                    //调整其他信息中的信道号
                    MiscInfochindexAdjust((int)ProtocolEnum.ANALOG, index, true);
                }
            }
            else if (treeView.SelectedNode.Name.IndexOf("混合信道节点") != -1)
            {
                // Mixed-channel branch. It has the same per-type cap.
                if (RadioMiscChInfoList.Count >= device.each_channel_max_leng)
                {
                    //信道的总数超过这个机型的最大可设置信道数，不让加信道进来
                    string str;
                    str = res.GetString("MESSAGEBOX_STR[0]");
                    MsgboxShow_NoCancel_NoReturn(str);
                }
                else
                {
                    // Inserted right after the selected mixed channel.
                    index = treeView.SelectedNode.Index + 1;
                    int chindex = index + 1;
                    RadioMiscChInfoList.Insert(index, new Dictionary<byte, byte[]>());
                    for (i = 0; i < RadioMiscChInfoList.Count; i++)
                    {
                        // Label search with the CHTYPE_STR[3] prefix.
                        if (NodeTextIsNorepeat(treeView.SelectedNode.Parent.Nodes, res.GetString("CHTYPE_STR[3]") + (i + 1).ToString()))
                        {
                            chindex = i + 1;
                            break;
                        }
                    }
                    chnode.Text = res.GetString("CHTYPE_STR[3]") + (chindex).ToString();
                    chnode.Name = "混合信道节点" + (chindex).ToString();
                    // Mixed channels use image 16.
                    chnode.ImageIndex = 16;
                    chnode.SelectedImageIndex = 16;
                    treeView.SelectedNode.Parent.Nodes.Insert(index, chnode);
                    // Uses the mixed-channel init. Only the zone and scan list adjustments follow
                    // in this branch.
                    Miscchinfo_InitSet(RadioMiscChInfoList[index], chindex);
                    //调整区域信息中的通道编号
                    CommonZoneInfochindexAdjust((int)ProtocolEnum.MISC, index, treeView.SelectedNode.Parent.Nodes.Count - 1, true);
                    //调整扫描列表信息中的通道编号
                    CommonScanListInfochindexAdjust((int)ProtocolEnum.MISC, index, treeView.SelectedNode.Parent.Nodes.Count - 1, true);
                }
            }
            else if (treeView.SelectedNode.Name.IndexOf("DFR数字信道节点") != -1)
            {
                // DFR branch. It goes straight to insertion with the same index rules as the other
                // channel branches.
                index = treeView.SelectedNode.Index + 1;
                int chindex = index + 1;
                RadioDFRChInfoList.Insert(index, new Dictionary<byte, byte[]>());
                // Label search with the CHTYPE_STR[4] prefix.
                for (i = 0; i < RadioDFRChInfoList.Count; i++)
                {
                    if (NodeTextIsNorepeat(treeView.SelectedNode.Parent.Nodes, res.GetString("CHTYPE_STR[4]") + (i + 1).ToString()))
                    {
                        chindex = i + 1;
                        break;
                    }
                }
                chnode.Text = res.GetString("CHTYPE_STR[4]") + (chindex).ToString();
                chnode.Name = "DFR数字信道节点" + (chindex).ToString();
                chnode.ImageIndex = 14;
                chnode.SelectedImageIndex = 14;
                treeView.SelectedNode.Parent.Nodes.Insert(index, chnode);
                // Uses the digital init with the DFR protocol.
                Digchinfo_InitSet(RadioDFRChInfoList[index], (int)ProtocolEnum.DFR, chindex);
                //调整区域信息中的通道编号
                CommonZoneInfochindexAdjust((int)ProtocolEnum.DFR, index, treeView.SelectedNode.Parent.Nodes.Count - 1, true);
                //调整扫描列表信息中的通道编号
                CommonScanListInfochindexAdjust((int)ProtocolEnum.DFR, index, treeView.SelectedNode.Parent.Nodes.Count - 1, true);
                // Shifts the channel numbers kept in the misc data for the DFR protocol at the
                // insert index.
                MiscInfochindexAdjust((int)ProtocolEnum.DFR, index, true);
            }
            else if (treeView.SelectedNode.Name.IndexOf("区域节点") != -1)
            {
                // Zone branch. It is capped by zone_max_leng, and exceeding it shows
                // MESSAGEBOX_STR[1].
                if (CommonZoneList.Count >= device.zone_max_leng)
                {
                    //区域的总数量已经超过可以支持的最大数量
                    string str;
                    str = res.GetString("MESSAGEBOX_STR[1]");
                    MsgboxShow_NoCancel_NoReturn(str);
                }
                else
                {
                    // A new zone goes right after the selected zone.
                    index = treeView.SelectedNode.Index + 1;
                    int zoneindex = index + 1;
                    CommonZoneList.Insert(index, new Dictionary<byte, byte[]>());
                    for (i = 0; i < CommonZoneList.Count; i++)
                    {
                        // Zone labels use the "区域节点.Text" resource as their prefix and get the
                        // same first-accepted-number search.
                        if (NodeTextIsNorepeat(treeView.SelectedNode.Parent.Nodes, res.GetString("区域节点.Text") + (i + 1).ToString()))
                        {
                            zoneindex = i + 1;
                            break;
                        }
                    }
                    chnode.Text = res.GetString("区域节点.Text") + (zoneindex).ToString();
                    chnode.Name = "区域节点" + (zoneindex).ToString();
                    // Zones use image 10.
                    chnode.ImageIndex = 10;
                    chnode.SelectedImageIndex = 10;
                    treeView.SelectedNode.Parent.Nodes.Insert(index, chnode);
                    // Fills in the new zone dictionary with its label number. No other list is
                    // adjusted when a zone is added.
                    CommonZoneinfo_InitSet(CommonZoneList[index], zoneindex);
                }
                // Runs whether or not a zone was added, so the boot-zone combo box is rebuilt from
                // the current zone data either way.
                CommobaseBootZoneNumCommboxReload();
            }
            else if (treeView.SelectedNode.Name.IndexOf("扫描列表节点") != -1)
            {
                // Scan list branch. It is capped by scanlist_max_leng, and exceeding it shows
                // MESSAGEBOX_STR[2].
                if (CommonScanList.Count >= device.scanlist_max_leng)
                {
                    //扫描列表的数量已经超过可以支持的最大数量
                    string str;
                    str = res.GetString("MESSAGEBOX_STR[2]");
                    MsgboxShow_NoCancel_NoReturn(str);
                }
                else
                {
                    // A new scan list goes right after the selected one.
                    index = treeView.SelectedNode.Index + 1;
                    int scanlistindex = index + 1;
                    CommonScanList.Insert(index, new Dictionary<byte, byte[]>());
                    for (i = 0; i < CommonScanList.Count; i++)
                    {
                        // Scan list labels use the SCANLIST_STR[0] prefix.
                        if (NodeTextIsNorepeat(treeView.SelectedNode.Parent.Nodes, res.GetString("SCANLIST_STR[0]") + (i + 1).ToString()))
                        {
                            scanlistindex = i + 1;
                            break;
                        }
                    }
                    chnode.Text = res.GetString("SCANLIST_STR[0]") + (scanlistindex).ToString();
                    chnode.Name = "扫描列表节点" + (scanlistindex).ToString();
                    // Scan lists use image 17.
                    chnode.ImageIndex = 17;
                    chnode.SelectedImageIndex = 17;
                    treeView.SelectedNode.Parent.Nodes.Insert(index, chnode);
                    // After initialising, each channel list's scan-list reference is shifted from
                    // this index on, so channels keep pointing at the same scan list.
                    CommonScanListinfo_InitSet(CommonScanList[index], scanlistindex);
                    //调整信道是扫描信道的信息
                    ChListNumindexAdjust(RadioDMRChInfoList, 15, index, true);
                    // The same shift for the remaining channel lists. Digital lists pass key 15
                    // and the analog list passes key 8.
                    ChListNumindexAdjust(RadioDPMRChInfoList, 15, index, true);
                    ChListNumindexAdjust(RadioAnalogChInfoList, 8, index, true);
                    ChListNumindexAdjust(RadioDFRChInfoList, 15, index, true);
                    ChListNumindexAdjust(RadioNXDNChInfoList, 15, index, true);
                }

            }
            else if (treeView.SelectedNode.Name.IndexOf("DPMR接收组列表节点") != -1)
            {
                // DPMR receive group list branch. All four receive group kinds share the
                // rxgrouplist_max_leng cap and the MESSAGEBOX_STR[3] message.
                int rechnums = CommonDPMRRxGroupList.Count;
                if (rechnums >= device.rxgrouplist_max_leng)
                {
                    //接收组列表的数量已经超过可以支持的最大数量
                    string str;
                    str = res.GetString("MESSAGEBOX_STR[3]");
                    MsgboxShow_NoCancel_NoReturn(str);
                }
                else
                {
                    // A new group list goes right after the selected one.
                    index = treeView.SelectedNode.Index + 1;
                    int rxchindex = index + 1;
                    CommonDPMRRxGroupList.Insert(index, new Dictionary<byte, byte[]>());
                    for (i = 0; i < CommonDPMRRxGroupList.Count; i++)
                    {
                        // Label search with the RXLIST_STR[0] prefix.
                        if (NodeTextIsNorepeat(treeView.SelectedNode.Parent.Nodes, res.GetString("RXLIST_STR[0]") + (i + 1).ToString()))
                        {
                            rxchindex = i + 1;
                            break;
                        }
                    }
                    chnode.Text = res.GetString("RXLIST_STR[0]") + (rxchindex).ToString();
                    chnode.Name = "DPMR接收组列表节点" + (rxchindex).ToString();
                    // All receive group lists use image 18.
                    chnode.ImageIndex = 18;
                    chnode.SelectedImageIndex = 18;
                    treeView.SelectedNode.Parent.Nodes.Insert(index, chnode);
                    // The shared receive-group init is given the protocol. The next call then
                    // shifts key 8 of only the DPMR channel list.
                    CommonRxGroupListinfo_InitSet(CommonDPMRRxGroupList[index], (int)ProtocolEnum.DPMR, rxchindex);
                    //调整逻辑通道 中指向发射组列表 的信息
                    ChListNumindexAdjust(RadioDPMRChInfoList, 8, index, true);
                }

            }
            else if (treeView.SelectedNode.Name.IndexOf("NXDN接收组列表节点") != -1)
            {
                // NXDN receive group list branch. It is counted separately from the other
                // protocols' group lists.
                int rechnums = CommonNXDNRxGroupList.Count;
                if (rechnums >= device.rxgrouplist_max_leng)
                {
                    //接收组列表的数量已经超过可以支持的最大数量
                    string str;
                    str = res.GetString("MESSAGEBOX_STR[3]");
                    MsgboxShow_NoCancel_NoReturn(str);
                }
                else
                {
                    // Inserted right after the selected NXDN group list.
                    index = treeView.SelectedNode.Index + 1;
                    int rxchindex = index + 1;
                    CommonNXDNRxGroupList.Insert(index, new Dictionary<byte, byte[]>());
                    for (i = 0; i < CommonNXDNRxGroupList.Count; i++)
                    {
                        // Label search with the RXLIST_STR[3] prefix.
                        if (NodeTextIsNorepeat(treeView.SelectedNode.Parent.Nodes, res.GetString("RXLIST_STR[3]") + (i + 1).ToString()))
                        {
                            rxchindex = i + 1;
                            break;
                        }
                    }
                    chnode.Text = res.GetString("RXLIST_STR[3]") + (rxchindex).ToString();
                    chnode.Name = "NXDN接收组列表节点" + (rxchindex).ToString();
                    chnode.ImageIndex = 18;
                    chnode.SelectedImageIndex = 18;
                    treeView.SelectedNode.Parent.Nodes.Insert(index, chnode);
                    // Shared init with the NXDN protocol. Key 8 of only the NXDN channel list is
                    // shifted next.
                    CommonRxGroupListinfo_InitSet(CommonNXDNRxGroupList[index], (int)ProtocolEnum.NXDN, rxchindex);
                    //调整逻辑通道 中指向发射组列表 的信息
                    ChListNumindexAdjust(RadioNXDNChInfoList, 8, index, true);
                }

            }
            else if (treeView.SelectedNode.Name.IndexOf("DMR接收组列表节点") != -1)
            {
                // DMR receive group list branch, checked against its own count.
                int rechnums = CommonDMRRxGroupList.Count;
                if (rechnums >= device.rxgrouplist_max_leng)
                {
                    //接收组列表的数量已经超过可以支持的最大数量
                    string str;
                    str = res.GetString("MESSAGEBOX_STR[3]");
                    MsgboxShow_NoCancel_NoReturn(str);
                }
                else
                {
                    // Inserted right after the selected DMR group list.
                    index = treeView.SelectedNode.Index + 1;
                    int rxchindex = index + 1;
                    CommonDMRRxGroupList.Insert(index, new Dictionary<byte, byte[]>());
                    for (i = 0; i < CommonDMRRxGroupList.Count; i++)
                    {
                        // Label search with the RXLIST_STR[1] prefix.
                        if (NodeTextIsNorepeat(treeView.SelectedNode.Parent.Nodes, res.GetString("RXLIST_STR[1]") + (i + 1).ToString()))
                        {
                            rxchindex = i + 1;
                            break;
                        }
                    }
                    chnode.Text = res.GetString("RXLIST_STR[1]") + (rxchindex).ToString();
                    chnode.Name = "DMR接收组列表节点" + (rxchindex).ToString();
                    chnode.ImageIndex = 18;
                    chnode.SelectedImageIndex = 18;
                    treeView.SelectedNode.Parent.Nodes.Insert(index, chnode);
                    // Shared init with the DMR protocol. Key 8 of only the DMR channel list is
                    // shifted next.
                    CommonRxGroupListinfo_InitSet(CommonDMRRxGroupList[index], (int)ProtocolEnum.DMR, rxchindex);
                    //调整逻辑通道 中指向发射组列表 的信息
                    ChListNumindexAdjust(RadioDMRChInfoList, 8, index, true);
                }

            }
            else if (treeView.SelectedNode.Name.IndexOf("DFR接收组列表节点") != -1)
            {
                // DFR receive group list branch, checked against its own count.
                int rechnums = CommonDFRRxGroupList.Count;
                if (rechnums >= device.rxgrouplist_max_leng)
                {
                    //接收组列表的数量已经超过可以支持的最大数量
                    string str;
                    str = res.GetString("MESSAGEBOX_STR[3]");
                    MsgboxShow_NoCancel_NoReturn(str);
                }
                else
                {
                    // Inserted right after the selected DFR group list.
                    index = treeView.SelectedNode.Index + 1;
                    int rxchindex = index + 1;
                    CommonDFRRxGroupList.Insert(index, new Dictionary<byte, byte[]>());
                    for (i = 0; i < CommonDFRRxGroupList.Count; i++)
                    {
                        // Label search with the RXLIST_STR[2] prefix.
                        if (NodeTextIsNorepeat(treeView.SelectedNode.Parent.Nodes, res.GetString("RXLIST_STR[2]") + (i + 1).ToString()))
                        {
                            rxchindex = i + 1;
                            break;
                        }
                    }
                    chnode.Text = res.GetString("RXLIST_STR[2]") + (rxchindex).ToString();
                    chnode.Name = "DFR接收组列表节点" + (rxchindex).ToString();
                    chnode.ImageIndex = 18;
                    chnode.SelectedImageIndex = 18;
                    treeView.SelectedNode.Parent.Nodes.Insert(index, chnode);
                    // DFR group lists use their own init, which takes no protocol argument. Key 8
                    // of the DFR channel list is shifted next.
                    CommonDFRRxGroupListinfo_InitSet(CommonDFRRxGroupList[index], rxchindex);
                    //调整逻辑通道 中指向发射组列表 的信息
                    ChListNumindexAdjust(RadioDFRChInfoList, 8, index, true);
                }

            }

        }

        /// <summary>
        /// Puts the given node into in-place label editing; the tree must allow label editing for
        /// this to take effect. The label-edit handler below does nothing, so a typed name is kept
        /// as entered.
        /// </summary>
        private void EditNode(TreeNode treenode)
        {
            treenode.BeginEdit();
        }
        /// <summary>
        /// Empty handler. Edited labels are neither checked for duplicates nor copied into any list
        /// here.
        /// </summary>
        private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {

        }

        /// <summary>
        /// Links the remote option's count combo box to the check box, so the count can be chosen
        /// only while the option is checked.
        /// </summary>
        private void checkBox_baseinfo_remote_ugen_Cbox_heckedChanged(object sender, EventArgs e)
        {
            comboBox_baseinfo_remote_ug_times.Enabled = checkBox_baseinfo_remote_ugen.Checked;
        }

        /// <summary>
        /// Adds a blank row at the end of the short-message grid.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = new DataGridViewRow();
            dataGridView_smsg.Rows.Add(row);
        }

        //在当前行的位置插入新行
        private void button19_Click(object sender, EventArgs e)
        {
            // Inserting at the current row's index places the blank row above the current one and
            // pushes the current row down by one.
            dataGridView_smsg.Rows.Insert(dataGridView_smsg.CurrentRow.Index, new DataGridViewRow());
        }

        /// <summary>
        /// Deletes the current short-message row.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from Remove, for example when no row is current, is caught and
                // ignored, and the grid stays as it was.
                dataGridView_smsg.Rows.Remove(dataGridView_smsg.CurrentRow);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On Enter, applies the zone alias box to the selected tree node. An empty box is refilled
        /// with the current label; a different name is applied only if NodeTextIsNorepeat accepts
        /// it among the siblings; otherwise a message is shown and the box is restored.
        /// </summary>
        private void textBox_ZONE_ALIAS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // An empty alias is never applied. The box simply shows the node's current label
                // again.
                if (textBox_ZONE_ALIAS.Text == "")
                {
                    //区域别名不能为空的语句修改
                    textBox_ZONE_ALIAS.Text = CurrentSelcetNode.Text;
                }
                else
                {
                    // An unchanged name does nothing, which also avoids checking the node's own
                    // label against itself.
                    if (string.Compare(CurrentSelcetNode.Text, textBox_ZONE_ALIAS.Text) != 0)
                    {
                        // Only the tree node's Text changes here. No zone dictionary is written by
                        // this handler.
                        if (NodeTextIsNorepeat(CurrentSelcetNode.Parent.Nodes, textBox_ZONE_ALIAS.Text))
                        {
                            //通过比较保证与原始的结点名称不同
                            CurrentSelcetNode.Text = textBox_ZONE_ALIAS.Text;
                        }
                        else
                        {
                            //判断输入节点名称是否与原始重复。
                            if (string.Compare(CurrentSelcetNode.Text, textBox_ZONE_ALIAS.Text) != 0)
                            {
                                /*区域别名不允许重名！*/
                                string str;
                                // MESSAGEBOX_STR[4] is the duplicate-alias message.
                                str = res.GetString("MESSAGEBOX_STR[4]");
                                MsgboxShow_NoCancel_NoReturn(str);
                                // Puts the existing label back so the box and the tree agree after
                                // the rejection.
                                textBox_ZONE_ALIAS.Text = CurrentSelcetNode.Text;//恢复原始的名称。
                            }
                        }
                    }
                }
            }
        }

        //区域别名文本修改 失去焦点的修改后保存信息
        private void textBox_ZONE_ALIAS_Leave(object sender, EventArgs e)
        {
            // Same rules as the Enter handler, applied when the alias box loses focus. Clicking
            // away is therefore validated just like pressing Enter.
            if (textBox_ZONE_ALIAS.Text == "")
            {
                //区域别名不能为空的语句修改
                textBox_ZONE_ALIAS.Text = CurrentSelcetNode.Text;
            }
            else
            {
                // A name equal to the current label is left alone.
                if (string.Compare(CurrentSelcetNode.Text, textBox_ZONE_ALIAS.Text) != 0)
                {
                    // Applies the new alias when it is accepted among the siblings, touching only
                    // the tree node's Text.
                    if (NodeTextIsNorepeat(CurrentSelcetNode.Parent.Nodes, textBox_ZONE_ALIAS.Text))
                    {
                        //通过比较保证与原始的结点名称不同
                        CurrentSelcetNode.Text = textBox_ZONE_ALIAS.Text;
                    }
                    else
                    {
                        //判断输入节点名称是否与原始重复。
                        if (string.Compare(CurrentSelcetNode.Text, textBox_ZONE_ALIAS.Text) != 0)
                        {
                            /*区域别名不允许重名！*/
                            string str;
                            // Shows the duplicate-alias message on rejection.
                            str = res.GetString("MESSAGEBOX_STR[4]");
                            MsgboxShow_NoCancel_NoReturn(str);
                            // Restores the box to the node's current label.
                            textBox_ZONE_ALIAS.Text = CurrentSelcetNode.Text;//恢复原始的名称。
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the selected available channel into the current zone. It appends a grid row,
        /// removes the channel from the available grid, writes the new count to key 1, and writes a
        /// 3-byte entry into the key 2 array. The button stays disabled while this runs and is
        /// re-enabled on both exit paths.
        /// </summary>
        private void button_zone_increament_Click(object sender, EventArgs e)
        {
            //通道加
            ((Button)sender).Enabled = false;
            // Nothing happens when the available-channel grid is empty.
            if (dataGridView_zone_totalch.Rows.Count > 0)
            {
                int chcount = dataGridView_zone_en_ch.Rows.Count;
                // Per-zone channel cap. Reaching it shows MESSAGEBOX_STR[1], either as a plain box
                // or as one with only an OK button depending on msgbox_systemp.
                if (chcount >= device.List_ch_max_leng)
                {
                    //信道数量达到上限，停止添加
                    String str = res.GetString("MESSAGEBOX_STR[1]");
                    if (msgbox_systemp)
                    {
                        //弹出提示框 确定
                        MsgboxShow_NoCancel_NoReturn(str);
                    }
                    else
                    {
                        //禁用取消按钮
                        MsgboxShow_NoTitleCancel(res.GetString("MSGBOX_STR_OK"), str);
                    }
                    ((Button)sender).Enabled = true;
                    // Re-enables the button before this early return, because the normal re-enable
                    // at the end is skipped.
                    return;
                }
                //启动时 应有1个信道
                dataGridView_zone_en_ch.Rows.Add();
                // Column 0 holds the 1-based position. After the Add, Rows.Count equals the new
                // row's number.
                dataGridView_zone_en_ch.Rows[dataGridView_zone_en_ch.Rows.Count - 1].Cells[0].Value = dataGridView_zone_en_ch.Rows.Count.ToString();
                // Column 1 takes the channel name from the first selected cell of the available
                // grid.
                dataGridView_zone_en_ch.Rows[dataGridView_zone_en_ch.Rows.Count - 1].Cells[1].Value = dataGridView_zone_totalch.SelectedCells[0].Value;
                // Removes the current row of the available grid, so the channel can't be added
                // twice.
                dataGridView_zone_totalch.Rows.RemoveAt(dataGridView_zone_totalch.CurrentRow.Index);
                // Key 1 holds the zone's channel count in a single byte; the cast keeps only the
                // low 8 bits.
                byte[] result1 = new byte[1];
                result1[0] = (byte)dataGridView_zone_en_ch.Rows.Count;//区域包含的信道数

                //如果这个Key已经存在,则先移除,再增加,否则不能确保其为最新值
                if (CommonZoneList[CurrentSelcetNode.Index].ContainsKey((byte)1))
                {
                    // Dictionary.Add throws on an existing key, so the old key 1 value is removed
                    // first.
                    CommonZoneList[CurrentSelcetNode.Index].Remove((byte)1);
                }
                CommonZoneList[CurrentSelcetNode.Index].Add((byte)1, result1);

                //区域信息确认区域信息
                byte[] result2 = new byte[0];
                // Key 2 is updated in place. If the zone has no key 2 array, only the count is
                // written.
                bool find = false;
                //如果这个Key已经存在,则先移除,再增加,否则不能确保其为最新值
                find = CommonZoneList[CurrentSelcetNode.Index].TryGetValue((byte)2, out result2);
                if (find)
                {
                    // Walks every channel folder under the first "信道节点" node, and every channel in
                    // each folder, looking for a label equal to the added name once trailing NUL
                    // characters are trimmed.
                    TreeNode[] Chsnode = treeView.Nodes.Find("信道节点", true);
                    int parenti = 0;                        //信道文件夹下 各类信道的文件夹
                    int childi = 0;                         //每一文件夹下 的信道节点号
                    // The break below ends only the inner loop. A later folder with a channel of
                    // the same name therefore overwrites parenti and childi. If nothing matches,
                    // both stay 0.
                    for (int i = 0; i < Chsnode[0].Nodes.Count; i++)//parent 当前的parent的节点
                    {
                        for (int j = 0; j < Chsnode[0].Nodes[i].Nodes.Count; j++)//child 当前的child节点
                        {
                            if (Chsnode[0].Nodes[i].Nodes[j].Text.TrimEnd('\0') == dataGridView_zone_en_ch.Rows[dataGridView_zone_en_ch.Rows.Count - 1].Cells[1].Value.ToString().TrimEnd('\0'))
                            {
                                // Counts how many of the six type flags in programe_f1type, taken
                                // in order, are set before the current one. parenti becomes the
                                // flag's slot k when folder i is the i-th set flag, counting from
                                // 0.
                                int iiii = 0;           //优先权判断。如果有多个信道名称相同的优先权排序
                                // For example, with only 0x0002 and 0x0400 set and a match in
                                // folder 1: flag 0x0002 fails because i is 1 and the count is 0,
                                // then raises the count to 1. Flag 0x0004 is off. Flag 0x0400
                                // matches because i and the count are both 1, so parenti becomes
                                // 2.
                                if ((programe_f1type & 0x0002) != 0)
                                {
                                    if (i == 0)
                                    {
                                        parenti = 0;
                                    }
                                    iiii++;
                                }
                                if ((programe_f1type & 0x0004) != 0)
                                {
                                    if ((i == 1 && iiii == 1) || (i == 0 && iiii == 0))
                                    {
                                        parenti = 1;
                                    }
                                    iiii++;
                                }
                                if ((programe_f1type & 0x0400) != 0)
                                {
                                    if ((i == 2 && iiii == 2) || (i == 1 && iiii == 1) || (i == 0 && iiii == 0))
                                    {
                                        parenti = 2;
                                    }
                                    iiii++;
                                }
                                if ((programe_f1type & 0x0008) != 0)
                                {
                                    if ((i == 3 && iiii == 3) || (i == 2 && iiii == 2) || (i == 1 && iiii == 1) || (i == 0 && iiii == 0))
                                    {
                                        parenti = 3;
                                    }
                                    iiii++;
                                }
                                if ((programe_f1type & 0x0800) != 0)
                                {
                                    if ((i == 4 && iiii == 4) || (i == 3 && iiii == 3) || (i == 2 && iiii == 2) || (i == 1 && iiii == 1) || (i == 0 && iiii == 0))
                                    {
                                        parenti = 4;
                                    }
                                    iiii++;
                                }
                                if ((programe_f1type & 0x8000) != 0)
                                {
                                    if ((i == 5 && iiii == 5) || (i == 4 && iiii == 4) || (i == 3 && iiii == 3) || (i == 2 && iiii == 2) || (i == 1 && iiii == 1) || (i == 0 && iiii == 0))
                                    {
                                        parenti = 5;
                                    }
                                    iiii++;
                                }
                                // childi is the channel's position within its folder.
                                childi = j;
                                break;
                            }
                        }
                    }
                    // Entry k (1-based) takes bytes 3k-3 to 3k-1: the type slot, then the child
                    // index high byte, then the low byte. For example, count 4 with childi 300
                    // writes 0x01 and 0x2C at offsets 10 and 11 after the slot byte at offset 9.
                    result2[result1[0] * 3 - 3] = (byte)(parenti);
                    result2[result1[0] * 3 - 2] = (byte)((childi >> 8) & 0xff);
                    result2[result1[0] * 3 - 1] = (byte)((childi >> 0) & 0xff);
                    // The same array is put back under key 2. Its length is whatever the zone
                    // already had.
                    if (CommonZoneList[CurrentSelcetNode.Index].ContainsKey((byte)2))
                    {
                        CommonZoneList[CurrentSelcetNode.Index].Remove((byte)2);
                    }
                    CommonZoneList[CurrentSelcetNode.Index].Add((byte)2, result2);
                }
            }
            ((Button)sender).Enabled = true;
        }

        /// <summary>
        /// Moves the current zone channel back to the available grid. Its dictionary entry is
        /// removed through CommonZoneInfoRemove, and the rows below are renumbered. A zone always
        /// keeps at least one channel.
        /// </summary>
        private void button_zone_remove_Click(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false;
            //通道减
            //启动时 至少有1个信道
            if (dataGridView_zone_en_ch.Rows.Count > 1 && dataGridView_zone_en_ch.CurrentRow != null)
            {
                // The name is added back to the available grid before CommonZoneInfoRemove is
                // called, and this happens whatever that call returns.
                dataGridView_zone_totalch.Rows.Add();
                dataGridView_zone_totalch.Rows[dataGridView_zone_totalch.Rows.Count - 1].Cells[0].Value = dataGridView_zone_en_ch.CurrentRow.Cells[1].Value;
                //将TreeView中的信道类型和信道编号都获取到
                TreeNode[] CHsnode = treeView.Nodes.Find("信道节点", true);//信道节点
                // The folder type and child index are found by matching labels, with trailing NUL
                // characters trimmed, in the same way as when adding.
                int treenodeindex = 0;//区域信道的childnode
                ProtocolEnum protocol_type = ProtocolEnum.UNKNOWN;
                // The break below ends only the inner loop, so the last matching folder wins. With
                // no match, UNKNOWN and 0 are passed on.
                for (int i = 0; i < CHsnode[0].Nodes.Count; i++)//parent
                {
                    for (int j = 0; j < CHsnode[0].Nodes[i].Nodes.Count; j++)//child
                    {
                        if (CHsnode[0].Nodes[i].Nodes[j].Text.TrimEnd('\0') == dataGridView_zone_en_ch.CurrentRow.Cells[1].Value.ToString().TrimEnd('\0'))
                        {
                            // ChsNodeToProtocalType maps the folder node to its protocol, which is
                            // then passed as an int.
                            protocol_type = ChsNodeToProtocalType(CHsnode[0].Nodes[i]);
                            treenodeindex = j;
                            break;
                        }
                    }
                }
                // The grid row is removed only when CommonZoneInfoRemove returns true.
                if (CommonZoneInfoRemove(CommonZoneList[CurrentSelcetNode.Index], (int)protocol_type, treenodeindex))
                {
                    // The row's index is saved before removal so that renumbering starts at the
                    // row that moves into its place.
                    int temp = dataGridView_zone_en_ch.CurrentRow.Index;
                    dataGridView_zone_en_ch.Rows.RemoveAt(temp);
                    // Renumbers the following rows as 1-based positions. For example, removing row
                    // 2 of 4 turns the old rows 3 and 4 into "2" and "3".
                    for (int i = temp; i < dataGridView_zone_en_ch.Rows.Count; i++)
                    {
                        dataGridView_zone_en_ch.Rows[i].Cells[0].Value = (i + 1).ToString();
                    }
                }
            }
            ((Button)sender).Enabled = true;
        }

        /// <summary>
        /// Swaps the selected zone channel with the one above it, in the grid and in the key 2
        /// array together. Any exception is ignored and the button is re-enabled afterwards.
        /// </summary>
        private void button_zone_up_Click(object sender, EventArgs e)
        {
            /*完成区域信道列表的上移，否则返回*/
            ((Button)sender).Enabled = false;
            // With no selected row, SelectedRows[0] throws, the catch ignores it, and nothing
            // moves.
            try
            {
                //区域信道参数上移动
                int temp = dataGridView_zone_en_ch.SelectedRows[0].Index;
                // The first row can't move up.
                if (temp > 0)
                {
                    //区域信道参数上移动,区域信道表中交换
                    //区域信道的上移
                    bool find = false;
                    // Both 3-byte entries are copied out before either is overwritten, so the swap
                    // doesn't lose one of them.
                    byte[] result2 = new byte[0];
                    byte[] zl_current = new byte[3];
                    byte[] zl_pre = new byte[3];
                    // Without a key 2 array, neither the grid nor the data changes.
                    find = CommonZoneList[CurrentSelcetNode.Index].TryGetValue((byte)2, out result2);
                    if (find)
                    {
                        // Both row objects are kept so they can be put back in swapped order.
                        DataGridViewRow r1 = dataGridView_zone_en_ch.Rows[temp];
                        DataGridViewRow r2 = dataGridView_zone_en_ch.Rows[temp - 1];

                        // Row temp's entry is at offsets 3·temp to 3·temp+2. For example, temp = 2
                        // gives offsets 6 to 8.
                        zl_current[0] = result2[temp * 3];
                        zl_current[1] = result2[temp * 3 + 1];
                        zl_current[2] = result2[temp * 3 + 2];

                        // The row above uses offsets 3·temp−3 to 3·temp−1, which is 3 to 5 when
                        // temp = 2.
                        zl_pre[0] = result2[temp * 3 - 3];
                        zl_pre[1] = result2[temp * 3 - 2];
                        zl_pre[2] = result2[temp * 3 - 1];

                        // The higher index is removed first, so the index temp − 1 still points at
                        // the intended row.
                        dataGridView_zone_en_ch.Rows.RemoveAt(temp);
                        dataGridView_zone_en_ch.Rows.RemoveAt(temp - 1);
                        // Reinserts the moved row above and the displaced row below it.
                        dataGridView_zone_en_ch.Rows.Insert(temp - 1, r1);
                        dataGridView_zone_en_ch.Rows.Insert(temp, r2);

                        // Writes the entry of the row above into the lower slot.
                        result2[temp * 3 + 0] = zl_pre[0];
                        result2[temp * 3 + 1] = zl_pre[1];
                        result2[temp * 3 + 2] = zl_pre[2];

                        // Writes the moved row's entry into the upper slot, so the key 2 order
                        // matches the grid.
                        result2[temp * 3 - 3] = zl_current[0];
                        result2[temp * 3 - 2] = zl_current[1];
                        result2[temp * 3 - 1] = zl_current[2];

                        // The same modified array is stored back under key 2.
                        if (CommonZoneList[CurrentSelcetNode.Index].ContainsKey((byte)2))
                        {
                            CommonZoneList[CurrentSelcetNode.Index].Remove((byte)2);
                        }
                        CommonZoneList[CurrentSelcetNode.Index].Add((byte)2, result2);
                        // Renumbers both swapped rows as 1-based positions. With temp = 2, they
                        // become "2" and "3".
                        dataGridView_zone_en_ch.Rows[temp - 1].Cells[0].Value = temp.ToString();
                        dataGridView_zone_en_ch.Rows[temp].Cells[0].Value = (temp + 1).ToString();
                        // Moves the current cell to the row that moved up, so the next click moves
                        // it up again.
                        dataGridView_zone_en_ch.CurrentCell = dataGridView_zone_en_ch.Rows[temp - 1].Cells[0];
                    }
                }

            }
            catch (Exception)
            {

            }
            ((Button)sender).Enabled = true;
        }
    }
}
