/*
 * Implements two commands from the configuration tree's context menu. Paste copies the stored
 * entries of one item over another item of the same kind. Delete removes an item from both its
 * backing list and the tree, then fixes the indexes that other items hold. Each tree category has
 * a list whose positions match the child node indexes, and both handlers rely on that match. Paste
 * takes its source position from NodePastIndex and ends by passing the target to a matching
 * *_SaveToView method. Delete keeps CurrentSelectEnable false while it works, reselects a
 * neighbouring node, and then calls the zone, scan-list, mixed-channel and channel-field
 * adjusters.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Management;
namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        #region 树右键功能菜单

        #region 粘帖
        /// <summary>
        /// Chooses the list to paste into from the names of the selected node's ancestors. Channel
        /// kinds are tested first, through the grandparent and then the parent's exact name. Zones,
        /// scan lists and the four receive-group kinds are matched by a substring of the parent's
        /// name. Every branch returns after it copies, so no more than one list changes per click.
        /// </summary>
        private void ToolStripMenuItem_paste_Click(object sender, EventArgs e)
        {
            // Evaluating this needs the selected node to have both a parent and a grandparent. If
            // the grandparent's name contains the channel marker, the whole channel section runs
            // and the later category tests are never reached.
            if (treeView.SelectedNode.Parent.Parent.Name.IndexOf("信道节点") != -1)//检索字段，不为-1代表被检索内容中有该字段
            {
                if (treeView.SelectedNode.Parent.Name == "DPMR数字信道节点")
                {
                    // Source and target are both taken from the same list, the source at
                    // NodePastIndex and the target at the selected node's index. The loop walks
                    // keys by counting and expects the source's keys to run 0 to Count-1 as bytes.
                    // For example, a source with keys 0 to 5 (Count 6) overwrites target keys 1 to
                    // 5.
                    for (int i = 0; i < RadioDPMRChInfoList[NodePastIndex].Count; i++)
                    {
                        // Key 0 is never copied, so the target keeps its own entry 0 while the
                        // rest of its entries come from the source.
                        if (i != 0)
                        {
                            // Cloning a byte array copies its bytes, so source and target do not
                            // share storage and a later edit to one entry leaves the other
                            // unchanged.
                            object tmp = RadioDPMRChInfoList[NodePastIndex][(byte)i].Clone();
                            // Removing the key first frees it so that Add can store the copy under
                            // the same byte key. This step and the next together replace the
                            // value.
                            RadioDPMRChInfoList[treeView.SelectedNode.Index].Remove((byte)i);
                            RadioDPMRChInfoList[treeView.SelectedNode.Index].Add((byte)i, (byte[])tmp);
                        }
                    }
                    // Refreshes the view from the target entry's new contents. It runs after the
                    // loop so the display reflects every copied key at once.
                    DpmrCHinfo_SaveToView(RadioDPMRChInfoList[treeView.SelectedNode.Index]);
                    return;
                }
                if (treeView.SelectedNode.Parent.Name == "NXDN数字信道节点")
                {
                    // Same copy as the DPMR branch, applied to the NXDN channel list. Key 0 stays
                    // as it was and keys 1 to Count-1 are replaced by clones.
                    for (int i = 0; i < RadioNXDNChInfoList[NodePastIndex].Count; i++)
                    {
                        if (i != 0)
                        {
                            object tmp = RadioNXDNChInfoList[NodePastIndex][(byte)i].Clone();
                            RadioNXDNChInfoList[treeView.SelectedNode.Index].Remove((byte)i);
                            RadioNXDNChInfoList[treeView.SelectedNode.Index].Add((byte)i, (byte[])tmp);
                        }
                    }
                    NXDNCHinfo_SaveToView(RadioNXDNChInfoList[treeView.SelectedNode.Index]);
                    return;
                }
                if (treeView.SelectedNode.Parent.Name == "DMR数字信道节点")
                {
                    // Same copy for the DMR channel list, using the selected node's index as the
                    // target position.
                    for (int i = 0; i < RadioDMRChInfoList[NodePastIndex].Count; i++)
                    {
                        if (i != 0)
                        {
                            // The byte array is cloned, as in the DPMR branch above.
                            object tmp = RadioDMRChInfoList[NodePastIndex][(byte)i].Clone();
                            RadioDMRChInfoList[treeView.SelectedNode.Index].Remove((byte)i);
                            RadioDMRChInfoList[treeView.SelectedNode.Index].Add((byte)i, (byte[])tmp);
                        }
                    }
                    DmrCHinfo_SaveToView(RadioDMRChInfoList[treeView.SelectedNode.Index]);
                    return;
                }

                if (treeView.SelectedNode.Parent.Name == "模拟信道节点")
                {
                    // Same copy for the analog channel list. The parent name must equal the analog
                    // marker exactly, not just contain it.
                    for (int i = 0; i < RadioAnalogChInfoList[NodePastIndex].Count; i++)
                    {
                        if (i != 0)
                        {
                            object tmp = RadioAnalogChInfoList[NodePastIndex][(byte)i].Clone();
                            RadioAnalogChInfoList[treeView.SelectedNode.Index].Remove((byte)i);
                            RadioAnalogChInfoList[treeView.SelectedNode.Index].Add((byte)i, (byte[])tmp);
                        }
                    }
                    AnaCHinfo_SaveToView(RadioAnalogChInfoList[treeView.SelectedNode.Index]);
                    return;
                }

                if (treeView.SelectedNode.Parent.Name == "混合信道节点")
                {
                    // Same copy for the mixed channel list, then the mixed-channel view is
                    // refreshed with the target.
                    for (int i = 0; i < RadioMiscChInfoList[NodePastIndex].Count; i++)
                    {
                        if (i != 0)
                        {
                            object tmp = RadioMiscChInfoList[NodePastIndex][(byte)i].Clone();
                            RadioMiscChInfoList[treeView.SelectedNode.Index].Remove((byte)i);
                            RadioMiscChInfoList[treeView.SelectedNode.Index].Add((byte)i, (byte[])tmp);
                        }
                    }
                    MiscCHinfo_SaveToView(RadioMiscChInfoList[treeView.SelectedNode.Index]);
                    return;
                }

                if (treeView.SelectedNode.Parent.Name == "DFR数字信道节点")
                {
                    // Same copy for the DFR channel list.
                    for (int i = 0; i < RadioDFRChInfoList[NodePastIndex].Count; i++)
                    {
                        if (i != 0)
                        {
                            object tmp = RadioDFRChInfoList[NodePastIndex][(byte)i].Clone();
                            RadioDFRChInfoList[treeView.SelectedNode.Index].Remove((byte)i);
                            RadioDFRChInfoList[treeView.SelectedNode.Index].Add((byte)i, (byte[])tmp);
                        }
                    }
                    DfrCHinfo_SaveToView(RadioDFRChInfoList[treeView.SelectedNode.Index]);
                    return;
                }
                // The grandparent marked a channel, but the parent matched none of the six channel
                // names, so nothing is pasted.
                return;
            }
            // Zone paste matches by substring of the parent name and copies keys 1 onward from the
            // zone at NodePastIndex.
            if (treeView.SelectedNode.Parent.Name.IndexOf("区域节点") != -1)//检索字段，不为-1代表被检索内容中有该字段
            {
                for (int i = 0; i < CommonZoneList[NodePastIndex].Count; i++)
                {
                    if (i != 0)
                    {
                        object tmp = CommonZoneList[NodePastIndex][(byte)i].Clone();
                        CommonZoneList[treeView.SelectedNode.Index].Remove((byte)i);
                        CommonZoneList[treeView.SelectedNode.Index].Add((byte)i, (byte[])tmp);
                    }
                }
                CommonZoneInfo_SaveToView(CommonZoneList[treeView.SelectedNode.Index]);
                return;
            }

            // Scan-list paste follows the same copy pattern over CommonScanList.
            if (treeView.SelectedNode.Parent.Name.IndexOf("扫描列表节点") != -1)//检索字段，不为-1代表被检索内容中有该字段
            {
                for (int i = 0; i < CommonScanList[NodePastIndex].Count; i++)
                {
                    if (i != 0)
                    {
                        object tmp = CommonScanList[NodePastIndex][(byte)i].Clone();
                        CommonScanList[treeView.SelectedNode.Index].Remove((byte)i);
                        CommonScanList[treeView.SelectedNode.Index].Add((byte)i, (byte[])tmp);
                    }
                }
                CommonScanListInfo_SaveToView(CommonScanList[treeView.SelectedNode.Index]);
                return;
            }
            // The DPMR and DMR receive-group markers do not contain each other as substrings, so
            // these tests cannot both succeed for one name.
            if (treeView.SelectedNode.Parent.Name.IndexOf("DPMR接收组列表节点") != -1)//检索字段，不为-1代表被检索内容中有该字段
            {
                for (int i = 0; i < CommonDPMRRxGroupList[NodePastIndex].Count; i++)
                {
                    if (i != 0)
                    {
                        object tmp = CommonDPMRRxGroupList[NodePastIndex][(byte)i].Clone();
                        CommonDPMRRxGroupList[treeView.SelectedNode.Index].Remove((byte)i);
                        CommonDPMRRxGroupList[treeView.SelectedNode.Index].Add((byte)i, (byte[])tmp);
                    }
                }
                // Receive-group views also receive the call-ID list of the same protocol, so DPMR
                // pairs with CommonDPMRCallIdList here.
                CommonRxGroupListInfo_SaveToView(CommonDPMRRxGroupList[treeView.SelectedNode.Index], CommonDPMRCallIdList);
                return;
            }

            // DMR receive-group paste, shown with CommonDMRCallIdList after copying.
            if (treeView.SelectedNode.Parent.Name.IndexOf("DMR接收组列表节点") != -1)//检索字段，不为-1代表被检索内容中有该字段
            {
                for (int i = 0; i < CommonDMRRxGroupList[NodePastIndex].Count; i++)
                {
                    if (i != 0)
                    {
                        object tmp = CommonDMRRxGroupList[NodePastIndex][(byte)i].Clone();
                        CommonDMRRxGroupList[treeView.SelectedNode.Index].Remove((byte)i);
                        CommonDMRRxGroupList[treeView.SelectedNode.Index].Add((byte)i, (byte[])tmp);
                    }
                }
                CommonRxGroupListInfo_SaveToView(CommonDMRRxGroupList[treeView.SelectedNode.Index], CommonDMRCallIdList);
                return;
            }

            // DFR receive-group paste, shown with CommonDFRCallIdList after copying.
            if (treeView.SelectedNode.Parent.Name.IndexOf("DFR接收组列表节点") != -1)//检索字段，不为-1代表被检索内容中有该字段
            {
                for (int i = 0; i < CommonDFRRxGroupList[NodePastIndex].Count; i++)
                {
                    if (i != 0)
                    {
                        object tmp = CommonDFRRxGroupList[NodePastIndex][(byte)i].Clone();
                        CommonDFRRxGroupList[treeView.SelectedNode.Index].Remove((byte)i);
                        CommonDFRRxGroupList[treeView.SelectedNode.Index].Add((byte)i, (byte[])tmp);
                    }
                }
                CommonRxGroupListInfo_SaveToView(CommonDFRRxGroupList[treeView.SelectedNode.Index], CommonDFRCallIdList);
                return;
            }

            // NXDN receive-group paste, shown with CommonNXDNCallIdList after copying.
            if (treeView.SelectedNode.Parent.Name.IndexOf("NXDN接收组列表节点") != -1)//检索字段，不为-1代表被检索内容中有该字段
            {
                for (int i = 0; i < CommonNXDNRxGroupList[NodePastIndex].Count; i++)
                {
                    if (i != 0)
                    {
                        object tmp = CommonNXDNRxGroupList[NodePastIndex][(byte)i].Clone();
                        CommonNXDNRxGroupList[treeView.SelectedNode.Index].Remove((byte)i);
                        CommonNXDNRxGroupList[treeView.SelectedNode.Index].Add((byte)i, (byte[])tmp);
                    }
                }
                CommonRxGroupListInfo_SaveToView(CommonNXDNRxGroupList[treeView.SelectedNode.Index], CommonNXDNCallIdList);
                return;
            }
        }
        #endregion

        #region 删除

        /// <summary>
        /// Deletes the selected item. It picks the category by a substring of the selected node's
        /// own name, removes the list entry at the node's index, removes the node, and then
        /// renumbers what refers to that category. The channel branches update zones, scan lists
        /// and, except for mixed channels, the mixed channels too. The list branches update fields
        /// inside channel entries.
        /// </summary>
        private void 删除ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // The flag stays false from here through all the removal and reselection below, and it
            // is set true again only on the last line.
            CurrentSelectEnable = false;
            // Holds the deleted position and is used both to remove entries and, as deletenode +
            // 1, as the first index to renumber.
            int deletenode;
            
            // Channel nodes are recognised by a marker inside their own name. The parent-based
            // tests used by paste do not apply here.
            if (treeView.SelectedNode.Name.IndexOf("DPMR数字信道节点") != -1)
            {
                // The node's index among its siblings is also the entry's index in
                // RadioDPMRChInfoList. The list is shortened before the node is removed.
                deletenode = treeView.SelectedNode.Index;
                //删除的树结点若是数字信道主结点，则相应的数字信道list项也被删除
                RadioDPMRChInfoList.RemoveAt(deletenode);
                // Picks the previous sibling, or the next one when the first node is being
                // deleted. With five channels, deleting index 0 picks index 1 and deleting index 3
                // picks index 2.
                int selectindex = treeView.SelectedNode.Index > 0 ? treeView.SelectedNode.Index - 1 : treeView.SelectedNode.Index + 1;
                CurrentSelcetNode = treeView.SelectedNode.Parent.Nodes[selectindex];
                treeView.SelectedNode.Remove();
                // After RemoveAt, Count equals deletenode only when the last item was deleted. For
                // example, with five items, deleting index 4 leaves Count 4, so the previous
                // sibling is selected explicitly. In other cases the tree's own reselection
                // stands.
                if (deletenode == RadioDPMRChInfoList.Count)
                {
                    treeView.SelectedNode = CurrentSelcetNode;
                }
                //改变所有区域里信道索引大于deletenode的信道索引
                for (int i = 0; i < CommonZoneList.Count; i++)
                {
                    // Kind code 0 marks DPMR in the zone and scan-list helpers. Every zone is
                    // passed the deleted index before any renumbering happens.
                    CommonZoneInfoRemove(CommonZoneList[i], 0, deletenode);
                }
                // SelectedNode is now a sibling, so Parent.Nodes.Count is the channel count after
                // removal. That count becomes the upper bound for the renumbering, which starts at
                // deletenode + 1.
                CommonZoneInfochindexAdjust(0, deletenode + 1, treeView.SelectedNode.Parent.Nodes.Count, false);
                //改变所有扫描列表里信道索引大于deletenode的信道索引
                for (int i = 0; i < CommonScanList.Count; i++)
                {
                    // Scan lists get the same two steps as zones: first the deleted index is
                    // passed to each list, then indexes from deletenode + 1 are adjusted.
                    CommonScanListInfoRemove(CommonScanList[i], 0, deletenode);
                }
                CommonScanListInfochindexAdjust(0, deletenode + 1, treeView.SelectedNode.Parent.Nodes.Count, false);
                //改变混合信道所有信道索引
                MiscInfochindexAdjust(0, deletenode + 1, false);
            }
            else if (treeView.SelectedNode.Name.IndexOf("NXDN数字信道节点") != -1)
            {
                deletenode = treeView.SelectedNode.Index;
                //删除的树结点若是数字信道主结点，则相应的数字信道list项也被删除
                RadioNXDNChInfoList.RemoveAt(deletenode);
                int selectindex = treeView.SelectedNode.Index > 0 ? treeView.SelectedNode.Index - 1 : treeView.SelectedNode.Index + 1;
                CurrentSelcetNode = treeView.SelectedNode.Parent.Nodes[selectindex];
                treeView.SelectedNode.Remove();
                if (deletenode == RadioNXDNChInfoList.Count)
                {
                    treeView.SelectedNode = CurrentSelcetNode;
                }
                //改变所有区域里信道索引大于deletenode的信道索引
                for (int i = 0; i < CommonZoneList.Count; i++)
                {
                    // NXDN is passed as ProtocolEnum.NXDN, while the other channel branches use
                    // the literal codes 0 to 4.
                    CommonZoneInfoRemove(CommonZoneList[i], (int)ProtocolEnum.NXDN, deletenode);
                }
                CommonZoneInfochindexAdjust((int)ProtocolEnum.NXDN, deletenode + 1, treeView.SelectedNode.Parent.Nodes.Count, false);
                //改变所有扫描列表里信道索引大于deletenode的信道索引
                for (int i = 0; i < CommonScanList.Count; i++)
                {
                    CommonScanListInfoRemove(CommonScanList[i], (int)ProtocolEnum.NXDN, deletenode);
                }
                CommonScanListInfochindexAdjust((int)ProtocolEnum.NXDN, deletenode + 1, treeView.SelectedNode.Parent.Nodes.Count, false);
                //改变混合信道所有信道索引
                MiscInfochindexAdjust((int)ProtocolEnum.NXDN, deletenode + 1, false);
            }
            else if (treeView.SelectedNode.Name.IndexOf("DMR数字信道节点") != -1)
            {
                // DMR channel deletion uses kind code 1 in every helper call of this branch.
                deletenode = treeView.SelectedNode.Index;
                //删除的树结点若是数字信道主结点，则相应的数字信道list项也被删除
                RadioDMRChInfoList.RemoveAt(deletenode);
                int selectindex = treeView.SelectedNode.Index > 0 ? treeView.SelectedNode.Index - 1 : treeView.SelectedNode.Index + 1;
                CurrentSelcetNode = treeView.SelectedNode.Parent.Nodes[selectindex];
                treeView.SelectedNode.Remove();
                if (deletenode == RadioDMRChInfoList.Count)
                {
                    treeView.SelectedNode = CurrentSelcetNode;
                }
                //改变所有区域里信道索引大于deletenode的信道索引
                for (int i = 0; i < CommonZoneList.Count; i++)
                {
                    CommonZoneInfoRemove(CommonZoneList[i], 1, deletenode);
                }
                CommonZoneInfochindexAdjust(1, deletenode + 1, treeView.SelectedNode.Parent.Nodes.Count, false);
                //改变所有扫描列表里信道索引大于deletenode的信道索引
                for (int i = 0; i < CommonScanList.Count; i++)
                {
                    CommonScanListInfoRemove(CommonScanList[i], 1, deletenode);
                }
                CommonScanListInfochindexAdjust(1, deletenode + 1, treeView.SelectedNode.Parent.Nodes.Count, false);
                //改变混合信道所有信道索引
                MiscInfochindexAdjust(1, deletenode + 1, false);
            }
            else if (treeView.SelectedNode.Name.IndexOf("模拟信道节点") != -1)
            {
                // Analog deletion uses kind code 2 and otherwise follows the same sequence as the
                // digital branches.
                deletenode = treeView.SelectedNode.Index;
                RadioAnalogChInfoList.RemoveAt(deletenode);
                int selectindex = treeView.SelectedNode.Index > 0 ? treeView.SelectedNode.Index - 1 : treeView.SelectedNode.Index + 1;
                CurrentSelcetNode = treeView.SelectedNode.Parent.Nodes[selectindex];
                treeView.SelectedNode.Remove();
                if (deletenode == RadioAnalogChInfoList.Count)
                {
                    treeView.SelectedNode = CurrentSelcetNode;
                }
                //改变所有区域里信道索引大于deletenode的信道索引
                for (int i = 0; i < CommonZoneList.Count; i++)
                {
                    CommonZoneInfoRemove(CommonZoneList[i], 2, deletenode);
                }
                CommonZoneInfochindexAdjust(2, deletenode + 1, treeView.SelectedNode.Parent.Nodes.Count, false);
                //改变所有扫描列表里信道索引大于deletenode的信道索引
                for (int i = 0; i < CommonScanList.Count; i++)
                {
                    CommonScanListInfoRemove(CommonScanList[i], 2, deletenode);
                }
                CommonScanListInfochindexAdjust(2, deletenode + 1, treeView.SelectedNode.Parent.Nodes.Count, false);
                //改变混合信道所有信道索引
                MiscInfochindexAdjust(2, deletenode + 1, false);
            }
            else if (treeView.SelectedNode.Name.IndexOf("混合信道节点") != -1)
            {
                // Mixed channel deletion uses kind code 3 and updates zones and scan lists. It
                // calls no MiscInfochindexAdjust.
                deletenode = treeView.SelectedNode.Index;
                RadioMiscChInfoList.RemoveAt(deletenode);
                int selectindex = treeView.SelectedNode.Index > 0 ? treeView.SelectedNode.Index - 1 : treeView.SelectedNode.Index + 1;
                CurrentSelcetNode = treeView.SelectedNode.Parent.Nodes[selectindex];
                treeView.SelectedNode.Remove();
                if (deletenode == RadioMiscChInfoList.Count)
                {
                    treeView.SelectedNode = CurrentSelcetNode;
                }
                //改变所有区域里信道索引大于deletenode的信道索引
                for (int i = 0; i < CommonZoneList.Count; i++)
                {
                    CommonZoneInfoRemove(CommonZoneList[i], 3, deletenode);
                }
                // The bound is the remaining mixed-channel count, read through the newly selected
                // sibling's parent.
                CommonZoneInfochindexAdjust(3, deletenode + 1, treeView.SelectedNode.Parent.Nodes.Count, false);
                //改变所有扫描列表里信道索引大于deletenode的信道索引
                for (int i = 0; i < CommonScanList.Count; i++)
                {
                    CommonScanListInfoRemove(CommonScanList[i], 3, deletenode);
                }
                CommonScanListInfochindexAdjust(3, deletenode + 1, treeView.SelectedNode.Parent.Nodes.Count, false);
            }
            else if (treeView.SelectedNode.Name.IndexOf("DFR数字信道节点") != -1)
            {
                // Deleting a DFR channel updates zones, scan lists and the MISC channels, as the DPMR,
                // NXDN, DMR and analog branches do.
                deletenode = treeView.SelectedNode.Index;
                //删除的树结点若是数字信道主结点，则相应的数字信道list项也被删除
                RadioDFRChInfoList.RemoveAt(deletenode);
                int selectindex = treeView.SelectedNode.Index > 0 ? treeView.SelectedNode.Index - 1 : treeView.SelectedNode.Index + 1;
                CurrentSelcetNode = treeView.SelectedNode.Parent.Nodes[selectindex];
                treeView.SelectedNode.Remove();
                if (deletenode == RadioDFRChInfoList.Count)
                {
                    treeView.SelectedNode = CurrentSelcetNode;
                }
                //改变所有区域里信道索引大于deletenode的信道索引
                for (int i = 0; i < CommonZoneList.Count; i++)
                {
                    // DFR uses kind code 4 for the zone, scan-list and mixed-channel adjusters.
                    CommonZoneInfoRemove(CommonZoneList[i], 4, deletenode);
                }
                CommonZoneInfochindexAdjust(4, deletenode + 1, treeView.SelectedNode.Parent.Nodes.Count, false);
                //改变所有扫描列表里信道索引大于deletenode的信道索引
                for (int i = 0; i < CommonScanList.Count; i++)
                {
                    CommonScanListInfoRemove(CommonScanList[i], 4, deletenode);
                }
                CommonScanListInfochindexAdjust(4, deletenode + 1, treeView.SelectedNode.Parent.Nodes.Count, false);
                MiscInfochindexAdjust(4, deletenode + 1, false);
            }
            else if (treeView.SelectedNode.Name.IndexOf("区域节点") != -1)
            {
                // The zone position is read before zone_select is changed, because both checks
                // below compare against it.
                deletenode = treeView.SelectedNode.Index;

                // Keeps zone_select pointing at the same zone after the list shifts. If
                // zone_select is 3, deleting zone 1 makes it 2, and deleting zone 5 leaves it at
                // 3. Deleting the selected zone itself resets it to 0.
                if (deletenode == zone_select)
                {
                    zone_select = 0;
                }
                else if (deletenode < zone_select)
                {
                    zone_select--;
                }
                // Zone entries are removed without renumbering channel data, since zones are
                // referred to here only through zone_select.
                CommonZoneList.RemoveAt(deletenode);
                int selectindex = treeView.SelectedNode.Index > 0 ? treeView.SelectedNode.Index - 1 : treeView.SelectedNode.Index + 1;
                CurrentSelcetNode = treeView.SelectedNode.Parent.Nodes[selectindex];
                treeView.SelectedNode.Remove();
                if (deletenode == CommonZoneList.Count)
                {
                    treeView.SelectedNode = CurrentSelcetNode;
                }
                // Reloaded after the removal so the boot-zone choices match the shorter zone list.
                CommobaseBootZoneNumCommboxReload();
            }
            else if (treeView.SelectedNode.Name.IndexOf("扫描列表节点") != -1)
            {
                deletenode = treeView.SelectedNode.Index;
                // Channels refer to scan lists by number, so the renumbering below has to run
                // after this removal.
                CommonScanList.RemoveAt(deletenode);
                int selectindex = treeView.SelectedNode.Index > 0 ? treeView.SelectedNode.Index - 1 : treeView.SelectedNode.Index + 1;
                CurrentSelcetNode = treeView.SelectedNode.Parent.Nodes[selectindex];
                treeView.SelectedNode.Remove();
                if (deletenode == CommonScanList.Count)
                {
                    treeView.SelectedNode = CurrentSelcetNode;
                }
                // Channels point to scan lists by number. The second argument picks the field to
                // renumber: the digital kinds use one field and analog uses another. Mixed
                // channels have no scan-list field.
                ChListNumindexAdjust(RadioDPMRChInfoList, 15, deletenode + 1, false);
                ChListNumindexAdjust(RadioDMRChInfoList, 15, deletenode + 1, false);
                ChListNumindexAdjust(RadioDFRChInfoList, 15, deletenode + 1, false);
                ChListNumindexAdjust(RadioNXDNChInfoList, 15, deletenode + 1, false);
                ChListNumindexAdjust(RadioAnalogChInfoList, 8, deletenode + 1, false);
            }
            else if (treeView.SelectedNode.Name.IndexOf("DPMR接收组列表节点") != -1)
            {
                // Deleting a DPMR receive-group list renumbers only DPMR channels, because other
                // protocols use their own group lists.
                deletenode = treeView.SelectedNode.Index;

                CommonDPMRRxGroupList.RemoveAt(deletenode);
                int selectindex = treeView.SelectedNode.Index > 0 ? treeView.SelectedNode.Index - 1 : treeView.SelectedNode.Index + 1;
                CurrentSelcetNode = treeView.SelectedNode.Parent.Nodes[selectindex];
                treeView.SelectedNode.Remove();
                if (deletenode == CommonDPMRRxGroupList.Count)
                {
                    treeView.SelectedNode = CurrentSelcetNode;
                }
                // In digital channel entries, field 8 holds the receive-group reference. The same
                // offset 8 is the scan-list field in analog entries, so the offset's meaning
                // depends on the list passed in.
                ChListNumindexAdjust(RadioDPMRChInfoList, 8, deletenode + 1, false);
            }
            else if (treeView.SelectedNode.Name.IndexOf("DMR接收组列表节点") != -1)
            {
                deletenode = treeView.SelectedNode.Index;

                CommonDMRRxGroupList.RemoveAt(deletenode);
                int selectindex = treeView.SelectedNode.Index > 0 ? treeView.SelectedNode.Index - 1 : treeView.SelectedNode.Index + 1;
                CurrentSelcetNode = treeView.SelectedNode.Parent.Nodes[selectindex];
                treeView.SelectedNode.Remove();
                if (deletenode == CommonDMRRxGroupList.Count)
                {
                    treeView.SelectedNode = CurrentSelcetNode;
                }
                // DMR receive-group deletion renumbers field 8 of DMR channels only.
                ChListNumindexAdjust(RadioDMRChInfoList, 8, deletenode + 1, false);
            }
            else if (treeView.SelectedNode.Name.IndexOf("DFR接收组列表节点") != -1)
            {
                deletenode = treeView.SelectedNode.Index;
                CommonDFRRxGroupList.RemoveAt(deletenode);
                int selectindex = treeView.SelectedNode.Index > 0 ? treeView.SelectedNode.Index - 1 : treeView.SelectedNode.Index + 1;
                CurrentSelcetNode = treeView.SelectedNode.Parent.Nodes[selectindex];
                treeView.SelectedNode.Remove();
                if (deletenode == CommonDFRRxGroupList.Count)
                {
                    treeView.SelectedNode = CurrentSelcetNode;
                }
                // DFR receive-group deletion renumbers field 8 of DFR channels, starting from the
                // position after the deleted list.
                ChListNumindexAdjust(RadioDFRChInfoList, 8, deletenode  + 1, false);
            }
            else if (treeView.SelectedNode.Name.IndexOf("NXDN接收组列表节点") != -1)
            {
                deletenode = treeView.SelectedNode.Index;

                CommonNXDNRxGroupList.RemoveAt(deletenode);
                int selectindex = treeView.SelectedNode.Index > 0 ? treeView.SelectedNode.Index - 1 : treeView.SelectedNode.Index + 1;
                CurrentSelcetNode = treeView.SelectedNode.Parent.Nodes[selectindex];
                treeView.SelectedNode.Remove();
                if (deletenode == CommonNXDNRxGroupList.Count)
                {
                    treeView.SelectedNode = CurrentSelcetNode;
                }
                // NXDN receive-group deletion renumbers field 8 of NXDN channels.
                ChListNumindexAdjust(RadioNXDNChInfoList, 8, deletenode + 1, false);
            }
            // Reached after any branch, or directly when no name marker matched, in which case
            // nothing was deleted.
            CurrentSelectEnable = true;
        }
        #endregion


        #endregion
    }
}
