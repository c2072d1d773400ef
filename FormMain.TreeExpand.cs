/*
 * Extends the configuration tree from its context menu and blocks or records certain tree actions.
 * Depending on which list node is selected, it appends channels, zones, scan lists or
 * receive-group lists. Each one becomes a new Dictionary<byte, byte[]> in the matching list plus a
 * child TreeNode, checked against a limit on the device object, numbered, initialised by an
 * *_InitSet call, and followed by a reload of the panel of CurrentSelcetNode where that panel is
 * affected. The indexing assumes a list node's children and the matching list stay in the same
 * order, so a node's Index is also its list index. Expanding nodes coloured SystemColors.Control
 * is cancelled, and copying stores the selected node and its sibling index for a later paste.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Adds entries under treeView.SelectedNode, choosing the branch by substring match on the
        /// selected node's Name in the order written, where the first match wins. Only the six
        /// channel branches honour number; the zone, scan-list and receive-group branches add
        /// exactly one entry. When a limit is hit, a localized message from res is shown: channel
        /// and receive-group branches then return, while zone and scan-list branches fall through.
        /// SelectedNode must have a Parent, since the first test reads its Name.
        /// </summary>
        void ToolStripMenuItem_increament_multi(object sender, EventArgs e, int number)
        {
            int _int_loop_index, _int_node_index;                                               //加入信道在阵列中的号码
            // The zone, scan-list and receive-group branches add this instance as it is, while the
            // channel loops replace it on each pass so that every pass adds a distinct node.
            TreeNode _treenode_customer = new TreeNode();


            //首先判断是否数量越界
            if (treeView.SelectedNode.Parent.Name.IndexOf("信道节点") != -1)
            {
                // Total-capacity test across all six channel lists, made only when the selected
                // node's parent name contains 信道节点. For example, 10+5+20+0+0+0 = 35 channels with
                // number 10 and channel_max_leng 40 gives 45 > 40, so nothing is added; the
                // per-type test in the chosen branch still runs afterwards.
                int _int_current_channel_num = RadioDMRChInfoList.Count + RadioDPMRChInfoList.Count + RadioAnalogChInfoList.Count + RadioMiscChInfoList.Count + RadioDFRChInfoList.Count + RadioNXDNChInfoList.Count;
                if (_int_current_channel_num + number > device.channel_max_leng)
                {
                    // MESSAGEBOX_STR[0] is shared by this total limit and by every per-type
                    // channel limit below.
                    string message = res.GetString("MESSAGEBOX_STR[0]");
                    MsgboxShow_NoCancel_NoReturn(message);
                    return;
                }
            }

            // The DPMR key is tested before the DMR key, but "DPMR数字信道节点" does not contain
            // "DMR数字信道节点", so the order does not divert one type into the other.
            if (treeView.SelectedNode.Name.IndexOf("DPMR数字信道节点") != -1)
            {
                // The whole batch is refused if it would take this list past
                // each_channel_max_leng, so a partial batch is never added.
                if (RadioDPMRChInfoList.Count + number > device.each_channel_max_leng)
                {
                    string message = res.GetString("MESSAGEBOX_STR[0]");
                    MsgboxShow_NoCancel_NoReturn(message);
                    return;
                }
                else
                {
                    for (int i = 0; i < number;i++ )
                    {
                        _treenode_customer = new TreeNode();
                        // Nodes.Count before the Add is the index the new dictionary gets in
                        // RadioDPMRChInfoList, which holds only while the list node's children and
                        // the list have equal counts; the InitSet call below depends on this.
                        _int_loop_index = treeView.SelectedNode.Nodes.Count;
                        _int_node_index = _int_loop_index + 1;      //计算信道节点索引号
                        // The empty dictionary is added before numbering, so the loop below runs
                        // to one past the previous count and can offer a number beyond every
                        // existing child.
                        RadioDPMRChInfoList.Add(new Dictionary<byte, byte[]>());
                        // Takes the lowest number from 1 up to the list count for which
                        // NodeTextIsNorepeat returns true for label + number. For example, with
                        // children labelled 1 and 3 the count becomes 3, and if the check passes
                        // for 2, the new channel is numbered 2. If no number passes, the
                        // Nodes.Count + 1 default stays.
                        for (int i1 = 0; i1 < RadioDPMRChInfoList.Count; i1++)     //序号重复检查
                        {
                            if (NodeTextIsNorepeat(treeView.SelectedNode.Nodes, res.GetString("CHTYPE_STR[0]") + (i1 + 1).ToString()))
                            {
                                _int_node_index = i1 + 1;
                                break;
                            }
                        }
                        // Text carries the localized label, while Name carries the fixed key plus
                        // the number, and the key is what every IndexOf test in this file matches
                        // on, so a child created here also matches this same branch when it is
                        // selected.
                        _treenode_customer.Text = res.GetString("CHTYPE_STR[0]") + _int_node_index.ToString();   //计算节点名称
                        _treenode_customer.Name = "DPMR数字信道节点" + _int_node_index.ToString();
                        // Image 14 is shared by the DPMR, NXDN, DMR and DFR channel nodes; analog
                        // uses 15 and mixed uses 16.
                        _treenode_customer.ImageIndex = 14;
                        _treenode_customer.SelectedImageIndex = 14;
                        treeView.SelectedNode.Nodes.Add(_treenode_customer);
                        // The second argument is the type code; for the digital types it equals
                        // the CHTYPE_STR index used for the label: 0 DPMR, 1 DMR, 4 DFR, 5 NXDN.
                        Digchinfo_InitSet(RadioDPMRChInfoList[_int_loop_index], 0, _int_node_index);

                        // After each added channel, the panel of CurrentSelcetNode, not of the
                        // tree selection, is reloaded if it is a zone, scan list or mixed channel.
                        // Its dictionary is taken from the matching list at
                        // CurrentSelcetNode.Index.
                        if (CurrentSelcetNode.Name.IndexOf("区域节点") != -1)                     //在区域节点下增加信道节点
                        {
                            CommonZoneInfo_SaveToView(CommonZoneList[CurrentSelcetNode.Index]);
                        }
                        else if (CurrentSelcetNode.Name.IndexOf("扫描列表节点") != -1)
                        {
                            CommonScanListInfo_SaveToView(CommonScanList[CurrentSelcetNode.Index]);
                        }
                        else if (CurrentSelcetNode.Name.IndexOf("混合信道节点") != -1)
                        {
                            // ViewToSave runs before SaveToView, so the panel's current contents
                            // are written into the dictionary before the panel is rebuilt from it.
                            MiscCHinfo_ViewToSave(RadioMiscChInfoList[CurrentSelcetNode.Index]);
                            MiscCHinfo_SaveToView(RadioMiscChInfoList[CurrentSelcetNode.Index]);
                        }
                    }
                }
            }
            else if (treeView.SelectedNode.Name.IndexOf("NXDN数字信道节点") != -1)
            {
                // Same flow as the DPMR branch, with CHTYPE_STR[5], the NXDN key and type code 5.
                if (RadioNXDNChInfoList.Count + number > device.each_channel_max_leng)
                {
                    string message = res.GetString("MESSAGEBOX_STR[0]");
                    MsgboxShow_NoCancel_NoReturn(message);
                    return;
                }
                else
                {
                    for (int i = 0; i < number; i++)
                    {
                        _treenode_customer = new TreeNode();
                        // Same ordering precondition: Nodes.Count must equal
                        // RadioNXDNChInfoList.Count before the Add for the InitSet index to hit
                        // the new entry.
                        _int_loop_index = treeView.SelectedNode.Nodes.Count;
                        _int_node_index = _int_loop_index + 1;      //计算信道节点索引号
                        RadioNXDNChInfoList.Add(new Dictionary<byte, byte[]>());
                        for (int i1 = 0; i1 < RadioNXDNChInfoList.Count; i1++)     //序号重复检查
                        {
                            if (NodeTextIsNorepeat(treeView.SelectedNode.Nodes, res.GetString("CHTYPE_STR[5]") + (i1 + 1).ToString()))
                            {
                                _int_node_index = i1 + 1;
                                break;
                            }
                        }
                        _treenode_customer.Text = res.GetString("CHTYPE_STR[5]") + _int_node_index.ToString();   //计算节点名称
                        _treenode_customer.Name = "NXDN数字信道节点" + _int_node_index.ToString();
                        _treenode_customer.ImageIndex = 14;
                        _treenode_customer.SelectedImageIndex = 14;
                        treeView.SelectedNode.Nodes.Add(_treenode_customer);
                        Digchinfo_InitSet(RadioNXDNChInfoList[_int_loop_index], 5, _int_node_index);
                        if (CurrentSelcetNode.Name.IndexOf("区域节点") != -1)                     //在区域节点下增加信道节点
                        {
                            CommonZoneInfo_SaveToView(CommonZoneList[CurrentSelcetNode.Index]);
                        }
                        else if (CurrentSelcetNode.Name.IndexOf("扫描列表节点") != -1)
                        {
                            CommonScanListInfo_SaveToView(CommonScanList[CurrentSelcetNode.Index]);
                        }
                        else if (CurrentSelcetNode.Name.IndexOf("混合信道节点") != -1)
                        {
                            MiscCHinfo_ViewToSave(RadioMiscChInfoList[CurrentSelcetNode.Index]);
                            MiscCHinfo_SaveToView(RadioMiscChInfoList[CurrentSelcetNode.Index]);
                        }
                    }
                }
            }
            else if (treeView.SelectedNode.Name.IndexOf("DMR数字信道节点") != -1)
            {

                // Same flow with CHTYPE_STR[1], the DMR key and type code 1.
                if (RadioDMRChInfoList.Count + number > device.each_channel_max_leng)
                {
                    string message = res.GetString("MESSAGEBOX_STR[0]");
                    MsgboxShow_NoCancel_NoReturn(message);
                    return;
                }
                else
                {
                    for (int i = 0; i < number; i++)
                    {
                        _treenode_customer = new TreeNode();
                        _int_loop_index = treeView.SelectedNode.Nodes.Count;
                        _int_node_index = _int_loop_index + 1;      //计算信道节点索引号
                        RadioDMRChInfoList.Add(new Dictionary<byte, byte[]>());
                        for (int i1 = 0; i1 < RadioDMRChInfoList.Count; i1++)     //序号重复检查
                        {
                            if (NodeTextIsNorepeat(treeView.SelectedNode.Nodes, res.GetString("CHTYPE_STR[1]") + (i1 + 1).ToString()))
                            {
                                _int_node_index = i1 + 1;
                                break;
                            }
                        }
                        _treenode_customer.Text = res.GetString("CHTYPE_STR[1]") + _int_node_index.ToString();   //计算节点名称
                        _treenode_customer.Name = "DMR数字信道节点" + _int_node_index.ToString();
                        _treenode_customer.ImageIndex = 14;
                        _treenode_customer.SelectedImageIndex = 14;
                        treeView.SelectedNode.Nodes.Add(_treenode_customer);
                        Digchinfo_InitSet(RadioDMRChInfoList[_int_loop_index], 1, _int_node_index);
                        if (CurrentSelcetNode.Name.IndexOf("区域节点") != -1)                     //在区域节点下增加信道节点
                        {
                            CommonZoneInfo_SaveToView(CommonZoneList[CurrentSelcetNode.Index]);
                        }
                        else if (CurrentSelcetNode.Name.IndexOf("扫描列表节点") != -1)
                        {
                            CommonScanListInfo_SaveToView(CommonScanList[CurrentSelcetNode.Index]);
                        }
                        else if (CurrentSelcetNode.Name.IndexOf("混合信道节点") != -1)
                        {
                            MiscCHinfo_ViewToSave(RadioMiscChInfoList[CurrentSelcetNode.Index]);
                            MiscCHinfo_SaveToView(RadioMiscChInfoList[CurrentSelcetNode.Index]);
                        }
                    }
                }
            }
            else if (treeView.SelectedNode.Name.IndexOf("模拟信道节点") != -1)
            {
                // Analog channels use CHTYPE_STR[2], image 15 and Anachinfo_InitSet, which takes
                // no type code.
                if (RadioAnalogChInfoList.Count + number > device.each_channel_max_leng)
                {
                    string message = res.GetString("MESSAGEBOX_STR[0]");
                    MsgboxShow_NoCancel_NoReturn(message);
                    return;
                }
                else
                {
                    for (int i = 0; i < number; i++)
                    {
                        _treenode_customer = new TreeNode();
                        _int_loop_index = treeView.SelectedNode.Nodes.Count;
                        _int_node_index = _int_loop_index + 1;      //计算信道节点索引号
                        RadioAnalogChInfoList.Add(new Dictionary<byte, byte[]>());
                        for (int i1 = 0; i1 < RadioAnalogChInfoList.Count; i1++)     //序号重复检查
                        {
                            if (NodeTextIsNorepeat(treeView.SelectedNode.Nodes, res.GetString("CHTYPE_STR[2]") + (i1 + 1).ToString()))
                            {
                                _int_node_index = i1 + 1;
                                break;
                            }
                        }
                        _treenode_customer.Text = res.GetString("CHTYPE_STR[2]") + _int_node_index.ToString();   //计算节点名称
                        _treenode_customer.Name = "模拟信道节点" + _int_node_index.ToString();
                        _treenode_customer.ImageIndex = 15;
                        _treenode_customer.SelectedImageIndex = 15;
                        treeView.SelectedNode.Nodes.Add(_treenode_customer);
                        Anachinfo_InitSet(RadioAnalogChInfoList[_int_loop_index], _int_node_index);
                        if (CurrentSelcetNode.Name.IndexOf("区域节点") != -1)                     //在区域节点下增加信道节点
                        {
                            CommonZoneInfo_SaveToView(CommonZoneList[CurrentSelcetNode.Index]);
                        }
                        else if (CurrentSelcetNode.Name.IndexOf("扫描列表节点") != -1)
                        {
                            CommonScanListInfo_SaveToView(CommonScanList[CurrentSelcetNode.Index]);
                        }
                        else if (CurrentSelcetNode.Name.IndexOf("混合信道节点") != -1)
                        {
                            MiscCHinfo_ViewToSave(RadioMiscChInfoList[CurrentSelcetNode.Index]);
                            MiscCHinfo_SaveToView(RadioMiscChInfoList[CurrentSelcetNode.Index]);
                        }
                    }
                }
            }
            else if (treeView.SelectedNode.Name.IndexOf("混合信道节点") != -1)
            {
                // Mixed channels use CHTYPE_STR[3] and image 16; the reload step in this branch
                // covers only zone and scan-list panels.
                if (RadioMiscChInfoList.Count + number > device.each_channel_max_leng)
                {
                    string message = res.GetString("MESSAGEBOX_STR[0]");
                    MsgboxShow_NoCancel_NoReturn(message);
                    return;
                }
                else
                {
                    for (int i = 0; i < number; i++)
                    {
                        _treenode_customer = new TreeNode();
                        _int_loop_index = treeView.SelectedNode.Nodes.Count;
                        _int_node_index = _int_loop_index + 1;      //计算信道节点索引号
                        RadioMiscChInfoList.Add(new Dictionary<byte, byte[]>());
                        for (int i1 = 0; i1 < RadioMiscChInfoList.Count; i1++)     //序号重复检查
                        {
                            if (NodeTextIsNorepeat(treeView.SelectedNode.Nodes, res.GetString("CHTYPE_STR[3]") + (i1 + 1).ToString()))
                            {
                                _int_node_index = i1 + 1;
                                break;
                            }
                        }
                        _treenode_customer.Text = res.GetString("CHTYPE_STR[3]") + _int_node_index.ToString();   //计算节点名称
                        _treenode_customer.Name = "混合信道节点" + _int_node_index.ToString();
                        _treenode_customer.ImageIndex = 16;
                        _treenode_customer.SelectedImageIndex = 16;
                        treeView.SelectedNode.Nodes.Add(_treenode_customer);
                        Miscchinfo_InitSet(RadioMiscChInfoList[_int_loop_index], _int_node_index);
                        if (CurrentSelcetNode.Name.IndexOf("区域节点") != -1)                     //在区域节点下增加信道节点
                        {
                            CommonZoneInfo_SaveToView(CommonZoneList[CurrentSelcetNode.Index]);
                        }
                        else if (CurrentSelcetNode.Name.IndexOf("扫描列表节点") != -1)
                        {
                            CommonScanListInfo_SaveToView(CommonScanList[CurrentSelcetNode.Index]);
                        }
                    }
                }
            }
            else if (treeView.SelectedNode.Name.IndexOf("DFR数字信道节点") != -1)
            {

                // DFR channels use CHTYPE_STR[4] and type code 4; like the mixed branch, its
                // reload step covers zone and scan-list panels only.
                if (RadioDFRChInfoList.Count + number > device.each_channel_max_leng)
                {
                    string message = res.GetString("MESSAGEBOX_STR[0]");
                    MsgboxShow_NoCancel_NoReturn(message);
                    return;
                }
                else
                {
                    for (int i = 0; i < number; i++)
                    {
                        _treenode_customer = new TreeNode();
                        _int_loop_index = treeView.SelectedNode.Nodes.Count;
                        _int_node_index = _int_loop_index + 1;      //计算信道节点索引号
                        RadioDFRChInfoList.Add(new Dictionary<byte, byte[]>());
                        for (int i1 = 0; i1 < RadioDFRChInfoList.Count; i1++)     //序号重复检查
                        {
                            if (NodeTextIsNorepeat(treeView.SelectedNode.Nodes, res.GetString("CHTYPE_STR[4]") + (i1 + 1).ToString()))
                            {
                                _int_node_index = i1 + 1;
                                break;
                            }
                        }
                        _treenode_customer.Text = res.GetString("CHTYPE_STR[4]") + _int_node_index.ToString();   //计算节点名称
                        _treenode_customer.Name = "DFR数字信道节点" + _int_node_index.ToString();
                        _treenode_customer.ImageIndex = 14;
                        _treenode_customer.SelectedImageIndex = 14;
                        treeView.SelectedNode.Nodes.Add(_treenode_customer);
                        Digchinfo_InitSet(RadioDFRChInfoList[_int_loop_index], 4, _int_node_index);
                        if (CurrentSelcetNode.Name.IndexOf("区域节点") != -1)                     //在区域节点下增加信道节点
                        {
                            CommonZoneInfo_SaveToView(CommonZoneList[CurrentSelcetNode.Index]);
                        }
                        else if (CurrentSelcetNode.Name.IndexOf("扫描列表节点") != -1)
                        {
                            CommonScanListInfo_SaveToView(CommonScanList[CurrentSelcetNode.Index]);
                        }
                    }
                }
            }
            else if (treeView.SelectedNode.Name.IndexOf("区域节点") != -1)
            {
                // Adds a single zone whatever number is. The test is Count < zone_max_leng before
                // adding, so the count can reach zone_max_leng exactly.
                if (CommonZoneList.Count < device.zone_max_leng)
                {
                    // Same index and free-number rules as the channel branches, with the 区域节点.Text
                    // resource as the label and image 10.
                    _int_loop_index = treeView.SelectedNode.Nodes.Count;
                    _int_node_index = _int_loop_index + 1;
                    CommonZoneList.Add(new Dictionary<byte, byte[]>());
                    for (int i = 0; i < CommonZoneList.Count; i++)     //序号重复检查
                    {
                        if (NodeTextIsNorepeat(treeView.SelectedNode.Nodes, res.GetString("区域节点.Text") + (i + 1).ToString()))
                        {
                            _int_node_index = i + 1;
                            break;
                        }
                    }
                    _treenode_customer.Text = res.GetString("区域节点.Text") + _int_node_index.ToString();
                    _treenode_customer.Name = "区域节点" + _int_node_index.ToString();
                    _treenode_customer.ImageIndex = 10;
                    _treenode_customer.SelectedImageIndex = 10;
                    treeView.SelectedNode.Nodes.Add(_treenode_customer);
                    // Gets the entry at the pre-Add Nodes.Count, which relies on the same
                    // equal-count precondition between the zone nodes and CommonZoneList.
                    CommonZoneinfo_InitSet(CommonZoneList[_int_loop_index], _int_node_index);
                }
                else
                {
                    string message = res.GetString("MESSAGEBOX_STR[1]");
                    MsgboxShow_NoCancel_NoReturn(message);
                }
                // Sits outside the if/else, so it runs on both paths, including after the limit
                // message.
                CommobaseBootZoneNumCommboxReload();
            }
            else if (treeView.SelectedNode.Name.IndexOf("扫描列表节点") != -1)
            {
                // One scan list per call; when the limit is hit, MESSAGEBOX_STR[2] is shown and
                // nothing else changes.
                if (CommonScanList.Count < device.scanlist_max_leng)
                {
                    _int_loop_index = treeView.SelectedNode.Nodes.Count;
                    _int_node_index = _int_loop_index + 1;
                    CommonScanList.Add(new Dictionary<byte, byte[]>());
                    for (int i = 0; i < CommonScanList.Count; i++)     //序号重复检查
                    {
                        // Scan lists are labelled with SCANLIST_STR[0] and use image 17; numbering
                        // follows the same first-free rule.
                        if (NodeTextIsNorepeat(treeView.SelectedNode.Nodes, res.GetString("SCANLIST_STR[0]") + (i + 1).ToString()))
                        {
                            _int_node_index = i + 1;
                            break;
                        }
                    }
                    _treenode_customer.Text = res.GetString("SCANLIST_STR[0]") + _int_node_index.ToString();
                    _treenode_customer.Name = "扫描列表节点" + _int_node_index.ToString();
                    _treenode_customer.ImageIndex = 17;
                    _treenode_customer.SelectedImageIndex = 17;
                    treeView.SelectedNode.Nodes.Add(_treenode_customer);
                    CommonScanListinfo_InitSet(CommonScanList[_int_loop_index], _int_node_index);
                    // If a DPMR, NXDN, DMR, analog or DFR channel is being edited, its panel is
                    // saved and then rebuilt after the new scan list exists; a mixed channel panel
                    // is not touched here.
                    if (CurrentSelcetNode.Name.IndexOf("DPMR数字信道节点") != -1)                     //在数字信道节点下增加扫描列表节点
                    {
                        DpmrCHinfo_ViewToSave(RadioDPMRChInfoList[CurrentSelcetNode.Index]);
                        DpmrCHinfo_SaveToView(RadioDPMRChInfoList[CurrentSelcetNode.Index]);
                    }
                    else if (CurrentSelcetNode.Name.IndexOf("NXDN数字信道节点") != -1)
                    {
                        NXDNCHinfo_ViewToSave(RadioNXDNChInfoList[CurrentSelcetNode.Index]);
                        NXDNCHinfo_SaveToView(RadioNXDNChInfoList[CurrentSelcetNode.Index]);
                    }
                    else if (CurrentSelcetNode.Name.IndexOf("DMR数字信道节点") != -1)
                    {
                        DmrCHinfo_ViewToSave(RadioDMRChInfoList[CurrentSelcetNode.Index]);
                        DmrCHinfo_SaveToView(RadioDMRChInfoList[CurrentSelcetNode.Index]);
                    }
                    else if (CurrentSelcetNode.Name.IndexOf("模拟信道节点") != -1)
                    {
                        AnaCHinfo_ViewToSave(RadioAnalogChInfoList[CurrentSelcetNode.Index]);
                        AnaCHinfo_SaveToView(RadioAnalogChInfoList[CurrentSelcetNode.Index]);
                    }
                    else if (CurrentSelcetNode.Name.IndexOf("DFR数字信道节点") != -1)
                    {
                        DfrCHinfo_ViewToSave(RadioDFRChInfoList[CurrentSelcetNode.Index]);
                        DfrCHinfo_SaveToView(RadioDFRChInfoList[CurrentSelcetNode.Index]);
                    }
                }
                else
                {
                    string message = res.GetString("MESSAGEBOX_STR[2]");
                    MsgboxShow_NoCancel_NoReturn(message);
                }
            }
            else if (treeView.SelectedNode.Name.IndexOf("DPMR接收组列表节点") != -1)
            {
                // The receive-group limit uses >=, so with rxgrouplist_max_leng 16 the seventeenth
                // add is refused. Each protocol keeps its own list but shares this limit and
                // MESSAGEBOX_STR[3].
                int _int_current_index = CommonDPMRRxGroupList.Count;
                if (_int_current_index >= device.rxgrouplist_max_leng)
                {
                    string message = res.GetString("MESSAGEBOX_STR[3]");
                    MsgboxShow_NoCancel_NoReturn(message);
                    return;
                }
                else
                {
                    _int_loop_index = treeView.SelectedNode.Nodes.Count;
                    _int_node_index = _int_loop_index + 1;
                    CommonDPMRRxGroupList.Add(new Dictionary<byte, byte[]>());
                    for (int i = 0; i < CommonDPMRRxGroupList.Count; i++)     //序号重复检查
                    {
                        if (NodeTextIsNorepeat(treeView.SelectedNode.Nodes, res.GetString("RXLIST_STR[0]") + (i + 1).ToString()))
                        {
                            _int_node_index = i + 1;
                            break;
                        }
                    }
                    _treenode_customer.Text = res.GetString("RXLIST_STR[0]") + _int_node_index.ToString();
                    // This Name takes Nodes.Count + 1, not the free number used in Text. When a
                    // gap is reused, for example text number 2 with three existing children, the
                    // Name ends in 4 while the Text ends in 2. NXDN does the same; DMR and DFR use
                    // the free number for both.
                    _treenode_customer.Name = "DPMR接收组列表节点" + (_int_loop_index + 1).ToString();
                    _treenode_customer.ImageIndex = 18;
                    _treenode_customer.SelectedImageIndex = 18;
                    treeView.SelectedNode.Nodes.Add(_treenode_customer);
                    // Code 0x00 equals the DPMR channel type code; NXDN passes 0x05 and DMR 0x01,
                    // while DFR has its own initialiser.
                    CommonRxGroupListinfo_InitSet(CommonDPMRRxGroupList[_int_loop_index], 0x00, _int_node_index);
                    if (CurrentSelcetNode.Name.IndexOf("DPMR数字信道节点") != -1)                     //在DPMR数字信道节点下增加接收组列表节点
                    {
                        // Saves before reloading, as in the other refresh steps; only a DPMR
                        // channel panel is refreshed by this branch.
                        DpmrCHinfo_ViewToSave(RadioDPMRChInfoList[CurrentSelcetNode.Index]);
                        DpmrCHinfo_SaveToView(RadioDPMRChInfoList[CurrentSelcetNode.Index]);
                    }
                }
            }
            else if (treeView.SelectedNode.Name.IndexOf("NXDN接收组列表节点") != -1)
            {
                // Same as the DPMR receive-group branch, with RXLIST_STR[3] and code 0x05.
                int _int_current_index = CommonNXDNRxGroupList.Count;
                if (_int_current_index >= device.rxgrouplist_max_leng)
                {
                    string message = res.GetString("MESSAGEBOX_STR[3]");
                    MsgboxShow_NoCancel_NoReturn(message);
                    return;
                }
                else
                {
                    _int_loop_index = treeView.SelectedNode.Nodes.Count;
                    _int_node_index = _int_loop_index + 1;
                    CommonNXDNRxGroupList.Add(new Dictionary<byte, byte[]>());
                    for (int i = 0; i < CommonNXDNRxGroupList.Count; i++)     //序号重复检查
                    {
                        if (NodeTextIsNorepeat(treeView.SelectedNode.Nodes, res.GetString("RXLIST_STR[3]") + (i + 1).ToString()))
                        {
                            _int_node_index = i + 1;
                            break;
                        }
                    }
                    _treenode_customer.Text = res.GetString("RXLIST_STR[3]") + _int_node_index.ToString();
                    _treenode_customer.Name = "NXDN接收组列表节点" + (_int_loop_index + 1).ToString();
                    _treenode_customer.ImageIndex = 18;
                    _treenode_customer.SelectedImageIndex = 18;
                    treeView.SelectedNode.Nodes.Add(_treenode_customer);
                    CommonRxGroupListinfo_InitSet(CommonNXDNRxGroupList[_int_loop_index], 0x05, _int_node_index);
                    if (CurrentSelcetNode.Name.IndexOf("NXDN数字信道节点") != -1)                     //在数字信道节点下增加接收组列表节点
                    {
                        NXDNCHinfo_ViewToSave(RadioNXDNChInfoList[CurrentSelcetNode.Index]);
                        NXDNCHinfo_SaveToView(RadioNXDNChInfoList[CurrentSelcetNode.Index]);
                    }
                }
            }
            else if (treeView.SelectedNode.Name.IndexOf("DMR接收组列表节点") != -1)
            {
                // DMR receive groups use RXLIST_STR[1] and code 0x01; here the Name uses the same
                // free number as the Text.
                int _int_current_index = CommonDMRRxGroupList.Count;
                if (_int_current_index >= device.rxgrouplist_max_leng)
                {
                    string message = res.GetString("MESSAGEBOX_STR[3]");
                    MsgboxShow_NoCancel_NoReturn(message);
                    return;
                }
                else
                {
                    _int_loop_index = treeView.SelectedNode.Nodes.Count;
                    _int_node_index = _int_loop_index + 1;
                    CommonDMRRxGroupList.Add(new Dictionary<byte, byte[]>());
                    for (int i = 0; i < CommonDMRRxGroupList.Count; i++)     //序号重复检查
                    {
                        if (NodeTextIsNorepeat(treeView.SelectedNode.Nodes, res.GetString("RXLIST_STR[1]") + (i + 1).ToString()))
                        {
                            _int_node_index = i + 1;
                            break;
                        }
                    }
                    _treenode_customer.Text = res.GetString("RXLIST_STR[1]") + _int_node_index.ToString();
                    _treenode_customer.Name = "DMR接收组列表节点" + _int_node_index.ToString();
                    _treenode_customer.ImageIndex = 18;
                    _treenode_customer.SelectedImageIndex = 18;
                    treeView.SelectedNode.Nodes.Add(_treenode_customer);
                    CommonRxGroupListinfo_InitSet(CommonDMRRxGroupList[_int_loop_index], 0x01, _int_node_index);
                    if (CurrentSelcetNode.Name.IndexOf("DMR数字信道节点") != -1)                     //在数字信道节点下增加接收组列表节点
                    {
                        DmrCHinfo_ViewToSave(RadioDMRChInfoList[CurrentSelcetNode.Index]);
                        DmrCHinfo_SaveToView(RadioDMRChInfoList[CurrentSelcetNode.Index]);
                    }
                }
            }
            else if (treeView.SelectedNode.Name.IndexOf("DFR接收组列表节点") != -1)
            {
                // DFR receive groups use RXLIST_STR[2] and CommonDFRRxGroupListinfo_InitSet, which
                // takes no type code.
                int _int_current_index = CommonDFRRxGroupList.Count;
                if (_int_current_index >= device.rxgrouplist_max_leng)
                {
                    string message = res.GetString("MESSAGEBOX_STR[3]");
                    MsgboxShow_NoCancel_NoReturn(message);
                    return;
                }
                else
                {
                    _int_loop_index = treeView.SelectedNode.Nodes.Count;
                    _int_node_index = _int_loop_index + 1;
                    CommonDFRRxGroupList.Add(new Dictionary<byte, byte[]>());
                    for (int i = 0; i < CommonDFRRxGroupList.Count; i++)     //序号重复检查
                    {
                        if (NodeTextIsNorepeat(treeView.SelectedNode.Nodes, res.GetString("RXLIST_STR[2]") + (i + 1).ToString()))
                        {
                            _int_node_index = i + 1;
                            break;
                        }
                    }
                    _treenode_customer.Text = res.GetString("RXLIST_STR[2]") + _int_node_index.ToString();
                    _treenode_customer.Name = "DFR接收组列表节点" + _int_node_index.ToString();
                    _treenode_customer.ImageIndex = 18;
                    _treenode_customer.SelectedImageIndex = 18;
                    treeView.SelectedNode.Nodes.Add(_treenode_customer);
                    CommonDFRRxGroupListinfo_InitSet(CommonDFRRxGroupList[_int_loop_index], _int_node_index);
                    if (CurrentSelcetNode.Name.IndexOf("DFR数字信道节点") != -1)                     //在数字信道节点下增加接收组列表节点
                    {
                        DfrCHinfo_ViewToSave(RadioDFRChInfoList[CurrentSelcetNode.Index]);
                        DfrCHinfo_SaveToView(RadioDFRChInfoList[CurrentSelcetNode.Index]);
                    }
                }
            }
        }

        //颜色为Control的节点不能展开
        private void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // System.Drawing Color equality compares the name and known-colour state as well as
            // ARGB, so only a ForeColor set from SystemColors.Control matches, not another colour
            // with the same ARGB value. A null node is let through, and cancelling keeps a matched
            // node collapsed.
            if (e.Node != null)
                if (e.Node.ForeColor == SystemColors.Control)
                {
                    e.Cancel = true;
                }
        }


        //复制粘贴
        void toolStripMenuItem_copy_Click(object sender, EventArgs e)
        {
            // CurrentPastNode is replaced on every copy, even when the selection fails the test
            // below. The selection must be at least two levels deep, since Parent.Parent.Name is
            // read first, before the other tests can short-circuit.
            CurrentPastNode = treeView.SelectedNode;
            // Only channel entries (two levels below 信道节点) and zone, scan-list or receive-group
            // entries (right below their list node) can be pasted from. A plain "信道节点" match covers every channel type.
            if (treeView.SelectedNode.Parent.Parent.Name.IndexOf("信道节点") != -1 ||
                treeView.SelectedNode.Parent.Name.IndexOf("区域节点") != -1 ||
                treeView.SelectedNode.Parent.Name.IndexOf("扫描列表节点") != -1 || 
                treeView.SelectedNode.Parent.Name.IndexOf("DPMR接收组列表节点") != -1 ||
                treeView.SelectedNode.Parent.Name.IndexOf("DMR接收组列表节点") != -1 ||
                treeView.SelectedNode.Parent.Name.IndexOf("DFR接收组列表节点") != -1 ||
                treeView.SelectedNode.Parent.Name.IndexOf("NXDN接收组列表节点") != -1)
            {
                // Only the position among siblings is kept; under the ordering rule, it is also
                // the entry's index in the list matching its parent. NodePastIndex and the paste
                // item change only when the test passes, and nothing here disables paste again.
                NodePastIndex = treeView.SelectedNode.Index;
                ToolStripMenuItem_paste.Enabled = true;
            }
        }
    }
}
