/*
 * Keeps the radio data lists and the tab pages that edit them in step as the user moves through
 * the configuration tree. When a node is selected, the page for the node being left is written
 * back into its list element through the *_ViewToSave methods. The new node's page is then chosen
 * through PageNodeNameDictionary and filled from its list element through the *_SaveToView
 * methods. CurrentSelcetNode is the shared state that ties the two steps together, so it must be
 * updated only after the old page has been saved. Mouse-down handling picks a context menu by node
 * depth and localized text. The add-item menu entries all funnel into
 * ToolStripMenuItem_increament_multi with a count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using System.Management;
using System.Diagnostics;      //引用此命名空间，才可以使用Process类



using ZALRIVIA.EvriRix;

namespace ZALRIVIA.EvriRix
{
    /********************************************************/
    public partial class FormMain : Form
    {
        /// <summary>
        /// Shows only tabPage21 out of the pages listed here. Setting a TabPage's Parent to null
        /// removes it from tabControl, and setting it to tabControl adds it back at the end of the
        /// page list.
        /// </summary>
        private void 模拟参数设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tabPage0.Parent = null;
            this.tabPage1.Parent = null;
            this.tabPage2.Parent = null;
            this.tabPage3.Parent = null;
            this.tabPage4.Parent = null;
            this.tabPage5.Parent = null;
            this.tabPage6.Parent = null;
            this.tabPage7.Parent = null;
            this.tabPage8.Parent = null;
            this.tabPage9.Parent = null;
            this.tabPage10.Parent = null;
            this.tabPage16.Parent = null;
            this.tabPage11.Parent = null;
            this.tabPage13.Parent = null;
            this.tabPage14.Parent = null;
            this.tabPage12.Parent = null;
            this.tabPage15.Parent = null;
            this.tabPage19.Parent = null;
            this.tabPage20.Parent = null;

            // Re-attaching after all the removals means tabPage21 is added to the control as its
            // last page.
            this.tabPage21.Parent = this.tabControl;
        }

        /// <summary>
        /// Copies the values on the currently shown page back into the data object for
        /// CurrentSelcetNode. The node's Name picks the branch and its sibling Index picks the list
        /// element. It must run before CurrentSelcetNode is moved to a new node, or the edits would
        /// be written into the wrong object.
        /// </summary>
        public void TreeviewCurrentNodeViewToSave()
        {
            // Nothing is saved while no node has been selected yet or while CurrentSelectEnable is
            // false.
            if (CurrentSelcetNode != null && CurrentSelectEnable == true)
            {
                // While bit 0x100 of programe_f1type is set, this method saves nothing at all.
                if ((programe_f1type & 0x100) > 0)
                {
                    return;
                }
                // This check is separate from the chain below, so a node whose Name contains 设置节点
                // runs this save and then still goes through the branches that follow.
                if (CurrentSelcetNode.Name.IndexOf("设置节点") != -1)
                {
                    CommbaseBootZoneNumCommboxSave();
                }

                /*将当前的Node保存起来*/
                int index = CurrentSelcetNode.Index;

                // Names are matched by substring, and the first matching branch wins. For example,
                // DPMR数字信道节点 does not contain DMR数字信道节点, so the two DPMR/DMR branches cannot steal
                // each other's nodes. The Index used below is the node's position among its
                // siblings, so sibling order must match list order.
                if (CurrentSelcetNode.Name.IndexOf("DPMR数字信道节点") != -1)
                {
                    DpmrCHinfo_ViewToSave(RadioDPMRChInfoList[index]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("NXDN数字信道节点") != -1)
                {
                    NXDNCHinfo_ViewToSave(RadioNXDNChInfoList[index]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("DMR数字信道节点") != -1)
                {
                    DmrCHinfo_ViewToSave(RadioDMRChInfoList[index]);
                    // After a DMR channel is saved, the alarm page's jump-channel items are
                    // rebuilt and the alarm page is reloaded from DigAlarmList[0]. The zone and
                    // DMR contact branches repeat the same two steps.
                    DIG_ALARM_jumpCH_item_update();
                    DIG_ALARMinfo_SaveToView(DigAlarmList[0]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("模拟信道节点") != -1)
                {
                    AnaCHinfo_ViewToSave(RadioAnalogChInfoList[index]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("混合信道节点") != -1)
                {
                    MiscCHinfo_ViewToSave(RadioMiscChInfoList[index]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("DFR数字信道节点") != -1)
                {
                    DfrCHinfo_ViewToSave(RadioDFRChInfoList[index]);
                }

                else if (CurrentSelcetNode.Name.IndexOf("区域节点") != -1)
                {
                    CommonZoneInfo_ViewToSave(CommonZoneList[index]);
                    DIG_ALARM_jumpCH_item_update();
                    DIG_ALARMinfo_SaveToView(DigAlarmList[0]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("VFOA节点") != -1)
                {
                    //将共有部分提前转入
                    CommonVFOAZoneInfo_ViewToSave(CommonVFOAZoneList[0]);
                    // VFO data lives in single-element lists, so element 0 is always used and the
                    // node's Index plays no part here.
                    VFOA_DmrCHinfo_ViewToSave(RadioVFOADIGChInfoList[0]);
                    VFOA_AnaCHinfo_ViewToSave(RadioVFOAANAChInfoList[0]);
                    VFOAMiscCHinfo_ViewToSave(RadioVFOAMICChInfoList[0]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("VFOB节点") != -1)
                {
                    //将共有部分提前转入
                    CommonVFOAZoneInfo_ViewToSave(CommonVFOAZoneList[0]);
                    VFOB_DmrCHinfo_ViewToSave(RadioVFOBDIGChInfoList[0]);
                    VFOB_AnaCHinfo_ViewToSave(RadioVFOBANAChInfoList[0]);
                    VFOBMiscCHinfo_ViewToSave(RadioVFOBMICChInfoList[0]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("开机选项节点") != -1)
                {
                    // The boot option page holds two objects, and both are saved from the same
                    // page.
                    AppointZoneInfo_ViewToSave(AppointZoneList[0]);
                    WaitZoneInfo_ViewToSave(WaitZoneList[0]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("菜单节点") != -1)
                {
                    // Each of the five menu display lists holds one object, and each is saved from
                    // the same menu page.
                    Menu_Dis_0_ViewToSave(Menu_Dis_0[0]);
                    Menu_Dis_1_ViewToSave(Menu_Dis_1[0]);
                    Menu_Dis_2_ViewToSave(Menu_Dis_2[0]);
                    Menu_Dis_3_ViewToSave(Menu_Dis_3[0]);
                    Menu_Dis_4_ViewToSave(Menu_Dis_4[0]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("数字紧急报警节点") != -1)
                {
                    // 数字紧急报警节点 is checked by its own branch, separate from the zone and channel
                    // branches that only refresh the alarm page.
                    DIG_ALARM_ViewToSave(DigAlarmList[0]);
                    Console.WriteLine("数字紧急报警节点");
                }
                else if (CurrentSelcetNode.Name.IndexOf("按键节点") != -1)
                {
                    CommonBaseinfoQuicklyCall_ViewToSave();
                }
                else if (CurrentSelcetNode.Name.IndexOf("扫描列表节点") != -1)
                {
                    CommonScanListInfo_ViewToSave(CommonScanList[index]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("短信文本节点") != -1)
                {
                    // List-style pages such as SMS text, contacts and encryption keys pass the
                    // whole list, because one page edits every entry at once.
                    CommonSmsgListinfo_ViewToSave(CommonSmsgList);
                }
                else if (CurrentSelcetNode.Name.IndexOf("DPMR联系人节点") != -1)
                {
                    CommonCallIdListinfo_ViewToSave(CommonDPMRCallIdList);
                }
                else if (CurrentSelcetNode.Name.IndexOf("DPMR接收组列表节点") != -1)
                {
                    CommonRxGroupListInfo_ViewToSave(CommonDPMRRxGroupList[index]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("NXDN联系人节点") != -1)
                {
                    CommonCallIdListinfo_ViewToSave(CommonNXDNCallIdList);
                }
                else if (CurrentSelcetNode.Name.IndexOf("NXDN接收组列表节点") != -1)
                {
                    CommonRxGroupListInfo_ViewToSave(CommonNXDNRxGroupList[index]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("DMR联系人节点") != -1)
                {
                    CommonCallIdListinfo_ViewToSave(CommonDMRCallIdList);
                    // As with DMR channels and zones, a change to DMR contacts is followed by
                    // rebuilding the alarm jump-channel items and reloading the alarm page.
                    DIG_ALARM_jumpCH_item_update();
                    DIG_ALARMinfo_SaveToView(DigAlarmList[0]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("DMR接收组列表节点") != -1)
                {
                    CommonRxGroupListInfo_ViewToSave(CommonDMRRxGroupList[index]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("DFR联系人节点") != -1)
                {
                    CommonCallIdListinfo_ViewToSave(CommonDFRCallIdList);
                }
                else if (CurrentSelcetNode.Name.IndexOf("DFR接收组列表节点") != -1)
                {
                    CommonRxGroupListInfo_ViewToSave(CommonDFRRxGroupList[index]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("数字加密密钥列表节点") != -1)
                {
                    CommonDigEncryptionKeyListinfo_ViewToSave(DigEncryptionKeyList);
                }
            }
        }

        //将当前选中结点的数据刷新到展示页面
        public void TreeviewCurrentNodeSaveToView()
        {
            // Mirrors TreeviewCurrentNodeViewToSave in the other direction: it fills the visible
            // page from the data of CurrentSelcetNode, and it is skipped entirely while bit 0x100
            // of programe_f1type is set.
            if ((programe_f1type & 0x100) > 0)
            {
                return;
            }

            // The node's own Name is looked up first. If that fails, the parent's Name is tried,
            // so an item node with no dictionary entry of its own can still be resolved through
            // its list node. TryGetValue leaves i at 0 when it fails.
            int i = -1;
            bool containsKey = PageNodeNameDictionary.TryGetValue(CurrentSelcetNode.Name, out i);
            if (!containsKey && CurrentSelcetNode.Parent != null)
            {
                containsKey = PageNodeNameDictionary.TryGetValue(CurrentSelcetNode.Parent.Name, out i);
            }//TryGetValue(string key, out int value);函数不会抛出异常

            // When neither name is in PageNodeNameDictionary, nothing is refreshed. Node kinds
            // with no branch below, such as VFO, menu or boot options, also leave the page
            // unchanged.
            if (containsKey == true)
            {
                int index = CurrentSelcetNode.Index;

                /*刷新到展示页面*/
                if (CurrentSelcetNode.Name.IndexOf("DPMR数字信道节点") != -1)
                {
                    // The test (index + 1) <= Count is the same as index < Count. With 3 channels,
                    // index 2 gives 3 <= 3 and loads the entry, while index 3 gives 4 <= 3 and
                    // leaves the page as it was.
                    if ((index + 1) <= RadioDPMRChInfoList.Count)
                        DpmrCHinfo_SaveToView(RadioDPMRChInfoList[index]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("NXDN数字信道节点") != -1)
                {
                    if ((index + 1) <= RadioNXDNChInfoList.Count)
                        NXDNCHinfo_SaveToView(RadioNXDNChInfoList[index]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("DMR数字信道节点") != -1)
                {
                    if ((index + 1) <= RadioDMRChInfoList.Count)
                        DmrCHinfo_SaveToView(RadioDMRChInfoList[index]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("模拟信道节点") != -1)
                {
                    if ((index + 1) <= RadioAnalogChInfoList.Count)
                        AnaCHinfo_SaveToView(RadioAnalogChInfoList[index]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("混合信道节点") != -1)
                {
                    if ((index + 1) <= RadioMiscChInfoList.Count)
                        MiscCHinfo_SaveToView(RadioMiscChInfoList[index]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("DFR数字信道节点") != -1)
                {
                    if ((index + 1) <= RadioDFRChInfoList.Count)
                        DfrCHinfo_SaveToView(RadioDFRChInfoList[index]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("数字加密密钥列表节点") != -1)
                {
                    // Whole-list pages need no index check, because the entire list is handed to
                    // the view method.
                    CommonDigEncryptionKeyListInfo_SaveToView(DigEncryptionKeyList);
                }
                else if (CurrentSelcetNode.Name.IndexOf("区域节点") != -1)
                {
                    if ((index + 1) <= CommonZoneList.Count)
                    {
                        Console.WriteLine("区域节点");
                        CommonZoneInfo_SaveToView(CommonZoneList[index]);
                    }
                }
                else if (CurrentSelcetNode.Name.IndexOf("扫描列表节点") != -1)
                {
                    if ((index + 1) <= CommonScanList.Count)
                        CommonScanListInfo_SaveToView(CommonScanList[index]);
                }
                else if (CurrentSelcetNode.Name.IndexOf("短信文本节点") != -1)
                {
                    CommonSmsgListInfo_SaveToView(CommonSmsgList);
                }
                else if (CurrentSelcetNode.Name.IndexOf("DPMR联系人节点") != -1)
                {
                    CommonCallIdListInfo_SaveToView(CommonDPMRCallIdList);
                }
                else if (CurrentSelcetNode.Name.IndexOf("DPMR接收组列表节点") != -1)
                {
                    // Receive group pages also get the matching contact list, because a group is
                    // shown against the contacts of the same protocol.
                    if ((index + 1) <= CommonDPMRRxGroupList.Count)
                        CommonRxGroupListInfo_SaveToView(CommonDPMRRxGroupList[index], CommonDPMRCallIdList);
                }
                else if (CurrentSelcetNode.Name.IndexOf("NXDN联系人节点") != -1)
                {
                    CommonCallIdListInfo_SaveToView(CommonNXDNCallIdList);
                }
                else if (CurrentSelcetNode.Name.IndexOf("NXDN接收组列表节点") != -1)
                {
                    if ((index + 1) <= CommonNXDNRxGroupList.Count)
                        CommonRxGroupListInfo_SaveToView(CommonNXDNRxGroupList[index], CommonNXDNCallIdList);
                }
                else if (CurrentSelcetNode.Name.IndexOf("DMR联系人节点") != -1)
                {
                    CommonCallIdListInfo_SaveToView(CommonDMRCallIdList);
                }
                else if (CurrentSelcetNode.Name.IndexOf("DMR接收组列表节点") != -1)
                {
                    if ((index + 1) <= CommonDMRRxGroupList.Count)
                        CommonRxGroupListInfo_SaveToView(CommonDMRRxGroupList[index], CommonDMRCallIdList);
                }
                else if (CurrentSelcetNode.Name.IndexOf("DFR联系人节点") != -1)
                {
                    CommonCallIdListInfo_SaveToView(CommonDFRCallIdList);
                }
                else if (CurrentSelcetNode.Name.IndexOf("DFR接收组列表节点") != -1)
                {
                    if ((index + 1) <= CommonDFRRxGroupList.Count)
                        CommonRxGroupListInfo_SaveToView(CommonDFRRxGroupList[index], CommonDFRCallIdList);
                }
            }
        }

        /// <summary>
        /// TreeView
        /// </summary>

        //选中某个页面
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // On the first selection the tab control becomes visible.
            if ((this.tabControl.Visible) == false)
            {
                // Setting Visible each time would have the same effect; the check only avoids
                // reassigning it.
                this.tabControl.Visible = true;
            }

            //鼠标选中对讲机主界面后，需要判断是否为开机选项节点，进而跳转开机选项页面并保存主界面信息
            if ((programe_f1type & 0x100) > 0)
            {
                // In this mode only six exact node names lead anywhere, each mapped to a fixed tab
                // index, for example 开机选项节点 to page 33. Any other node returns without changing
                // the tab or CurrentSelcetNode.
                int index = 0;
                if (e.Node.Name == "对讲机信息节点")
                {
                    index = 0;
                }
                else if (e.Node.Name == "BS设置节点")
                {
                    index = 23;
                }
                else if (e.Node.Name == "DMR_BS配置节点")
                {
                    index = 24;
                }
                else if (e.Node.Name == "ANALOG_BS配置节点")
                {
                    index = 25;
                }
                else if (e.Node.Name == "BS调试参数节点")
                {
                    index = 26;
                }
                else if (e.Node.Name == "开机选项节点")
                {
                    index = 33;
                }
                else
                {
                    return;
                }
                this.tabControl.SelectedTab = this.tabControl.TabPages[index];
                // The previous node is saved before CurrentSelcetNode is reassigned. While this
                // mode's bit is set, TreeviewCurrentNodeViewToSave itself returns straight away.
                TreeviewCurrentNodeViewToSave();

                CurrentSelcetNode = this.treeView.SelectedNode;
                //获取选中的序数
                int i = this.treeView.SelectedNode.Index;
                return;
            }

            // These are exact Name matches, meant for list and group heading nodes. For them, no
            // tab is switched, nothing is saved and CurrentSelcetNode stays on the last item node.
            // Any other name, including one that only contains one of these strings, falls to the
            // else branch.
            if (e.Node.Name == "区域节点" ||
                e.Node.Name == "DPMR数字信道节点" ||
                e.Node.Name == "NXDN数字信道节点" ||
                e.Node.Name == "DMR数字信道节点" ||
                e.Node.Name == "模拟信道节点" ||
                e.Node.Name == "混合信道节点" ||
                e.Node.Name == "扫描列表节点" ||
                e.Node.Name == "数字紧急报警系统节点" ||
                e.Node.Name == "DMR服务节点" ||
                e.Node.Name == "DPMR服务节点" ||
                e.Node.Name == "NXDN服务节点" ||
                e.Node.Name == "DPMR接收组列表节点" ||
                e.Node.Name == "NXDN接收组列表节点" ||
                e.Node.Name == "DMR接收组列表节点" ||
                e.Node.Name == "报警节点" ||
                e.Node.Name == "DFR数字信道节点" ||
                e.Node.Name == "DFR服务节点" ||
                e.Node.Name == "DFR接收组列表节点" ||
                e.Node.Name == "VFO信道节点" ||
                e.Node.Name == "数字加密节点")
            {
                if (e.Node.Name == "报警节点")
                {
                    // The help page is loaded as a local file URI built from StartupPath, help_dir
                    // and a relative path under HTML. Only the alarm and scan list headings change
                    // webBrowser1.
                    webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/08_LoneWork/00_Alarm.htm");
                }
                if (e.Node.Name == "扫描列表节点")
                {
                    webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/07_Scan List/00_Scan_List.htm");
                }
            }
            else
            {
                //解决加载通道打开测试通道名称为null报错修改的BUG,测试发现区域展示Name节点无法更新，排序后的结果。
                int value = -1;
                // The lookup is the same as in TreeviewCurrentNodeSaveToView: the node's own Name
                // first, then its parent's. The dictionary value is the TabPages index to show.
                bool containsKey = PageNodeNameDictionary.TryGetValue(e.Node.Name, out value);
                if (!containsKey && e.Node.Parent != null)
                {
                    containsKey = PageNodeNameDictionary.TryGetValue(e.Node.Parent.Name, out value);
                }
                if (containsKey == true)
                {
                    //改变粘贴菜单情况
                    if (CurrentPastNode != null)
                    {
                        // Paste is enabled only when the copied node and the selected node share a
                        // parent, so an item can only be pasted into the list it was copied from.
                        if (CurrentPastNode.Parent == this.treeView.SelectedNode.Parent)
                            ToolStripMenuItem_paste.Enabled = true;
                        else
                            ToolStripMenuItem_paste.Enabled = false;
                    }

                    // The tab is switched first. The page's controls still hold the previous
                    // node's values until the save below reads them.
                    CurrentTableIndex = value;
                    this.tabControl.SelectedTab = this.tabControl.TabPages[value];
                    // This save must come before CurrentSelcetNode is reassigned on the next line,
                    // because it writes the old page into the old node's list element.
                    TreeviewCurrentNodeViewToSave();

                    // From here on, CurrentSelcetNode is the new node. The branches below load its
                    // data using its sibling index i, with the same index < Count guard as in
                    // TreeviewCurrentNodeSaveToView.
                    CurrentSelcetNode = this.treeView.SelectedNode;
                    //获取选中的序数
                    int i = this.treeView.SelectedNode.Index;

                    if (this.treeView.SelectedNode.Name.IndexOf("DPMR数字信道节点") != -1)
                    {
                        if ((i + 1) <= RadioDPMRChInfoList.Count)
                            DpmrCHinfo_SaveToView(RadioDPMRChInfoList[i]);
                    }
                    if (this.treeView.SelectedNode.Name.IndexOf("NXDN数字信道节点") != -1)
                    {
                        if ((i + 1) <= RadioNXDNChInfoList.Count)
                            NXDNCHinfo_SaveToView(RadioNXDNChInfoList[i]);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("DMR数字信道节点") != -1)
                    {
                        if ((i + 1) <= RadioDMRChInfoList.Count)
                            DmrCHinfo_SaveToView(RadioDMRChInfoList[i]);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("模拟信道节点") != -1)
                    {
                        if ((i + 1) <= RadioAnalogChInfoList.Count)
                            AnaCHinfo_SaveToView(RadioAnalogChInfoList[i]);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("混合信道节点") != -1)
                    {
                        Console.WriteLine("混合信道节点");
                        if ((i + 1) <= RadioMiscChInfoList.Count)
                            MiscCHinfo_SaveToView(RadioMiscChInfoList[i]);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("DFR数字信道节点") != -1)
                    {
                        if ((i + 1) <= RadioDFRChInfoList.Count)
                            DfrCHinfo_SaveToView(RadioDFRChInfoList[i]);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("报警节点") != -1)
                    {
                        // Any name containing 报警节点 lands here, and that includes 数字紧急报警节点. All of
                        // them show DigAlarmList[0].
                        DIG_ALARMinfo_SaveToView(DigAlarmList[0]);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("VFOA节点") != -1)
                    {
                        VFOA_CHinfo_SaveToView();
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("VFOB节点") != -1)
                    {
                        VFOB_CHinfo_SaveToView();
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("开机选项节点") != -1)
                    {
                        // Single-element lists again: the boot option page is filled from element
                        // 0 of both its lists.
                        DUAL_BANDinfo_SaveToView(AppointZoneList[0]);
                        WAIT_info_SaveToView(WaitZoneList[0]);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("菜单节点") != -1)
                    {
                        MENU_UIinfo_SaveToView(Menu_Dis_0[0], Menu_Dis_1[0], Menu_Dis_2[0], Menu_Dis_3[0], Menu_Dis_4[0]);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("数字加密密钥列表节点") != -1)
                    {
                        CommonDigEncryptionKeyListInfo_SaveToView(DigEncryptionKeyList);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("区域节点") != -1)
                    {
                        if ((i + 1) <= CommonZoneList.Count)
                            CommonZoneInfo_SaveToView(CommonZoneList[i]);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("按键节点") != -1)
                    {
                        // The key page fills its quick-call list and its SMS part, passing 0 to
                        // both view methods.
                        CommonBaseInfoQuicklyCallList_SaveToView(0);
                        CommonBaseInfoQuicklyCallsmsg_SaveToView(0);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("扫描列表节点") != -1)
                    {
                        if ((i + 1) <= CommonScanList.Count)
                            CommonScanListInfo_SaveToView(CommonScanList[i]);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("短信文本节点") != -1)
                    {
                        CommonSmsgListInfo_SaveToView(CommonSmsgList);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("DPMR联系人节点") != -1)
                    {
                        CommonCallIdListInfo_SaveToView(CommonDPMRCallIdList);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("DPMR接收组列表节点") != -1)
                    {
                        if ((i + 1) <= CommonDPMRRxGroupList.Count)
                            CommonRxGroupListInfo_SaveToView(CommonDPMRRxGroupList[i], CommonDPMRCallIdList);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("NXDN联系人节点") != -1)
                    {
                        CommonCallIdListInfo_SaveToView(CommonNXDNCallIdList);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("NXDN接收组列表节点") != -1)
                    {
                        if ((i + 1) <= CommonNXDNRxGroupList.Count)
                            CommonRxGroupListInfo_SaveToView(CommonNXDNRxGroupList[i], CommonNXDNCallIdList);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("DMR联系人节点") != -1)
                    {
                        CommonCallIdListInfo_SaveToView(CommonDMRCallIdList);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("DMR接收组列表节点") != -1)
                    {
                        if ((i + 1) <= CommonDMRRxGroupList.Count)
                            CommonRxGroupListInfo_SaveToView(CommonDMRRxGroupList[i], CommonDMRCallIdList);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("DFR联系人节点") != -1)
                    {
                        CommonCallIdListInfo_SaveToView(CommonDFRCallIdList);
                    }
                    else if (this.treeView.SelectedNode.Name.IndexOf("DFR接收组列表节点") != -1)
                    {
                        if ((i + 1) <= CommonDFRRxGroupList.Count)
                            CommonRxGroupListInfo_SaveToView(CommonDFRRxGroupList[i], CommonDFRCallIdList);
                    }
                }

            }

        }

        /*****************************************/


        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Picks the context menu that the tree will show, based on the clicked node's Level (0
            // for roots) and on its own or ancestor Text compared with localized resource strings.
            // Any exception ends the handler silently.
            try
            {
                // The node is found by hit-testing the mouse position, because SelectedNode has
                // not changed yet when MouseDown fires.
                TreeNode CurrentSelectNode = treeView.GetNodeAt(e.X, e.Y);//获取当前点击鼠标坐标的Node

                if (CurrentSelectNode == null)
                { return; }

                // Comparing Text against res.GetString keeps these tests working in whichever
                // language the resources supply. Level 1 zone and scan list headings and level 2
                // receive group list headings get the add menu.
                if ((CurrentSelectNode.Level == 1 && CurrentSelectNode.Text == res.GetString("区域节点.Text")) ||
                    (CurrentSelectNode.Level == 1 && CurrentSelectNode.Text == res.GetString("扫描列表节点.Text")) ||
                    (CurrentSelectNode.Level == 2 && CurrentSelectNode.Text == res.GetString("DPMR接收组列表节点.Text")) ||
                    (CurrentSelectNode.Level == 2 && CurrentSelectNode.Text == res.GetString("NXDN接收组列表节点.Text")) ||
                    (CurrentSelectNode.Level == 2 && CurrentSelectNode.Text == res.GetString("DMR接收组列表节点.Text")) ||
                    (CurrentSelectNode.Level == 2 && CurrentSelectNode.Text == res.GetString("DFR接收组列表节点.Text"))
                    )
                {
                    // The add menu is set only on a right click. A left click on these headings
                    // leaves the previous ContextMenuStrip and selection unchanged.
                    if (CurrentSelectNode != null && e.Button == MouseButtons.Right)
                    {
                        this.treeView.ContextMenuStrip = this.contextMenuStrip_level4;
                        this.treeView.SelectedNode = CurrentSelectNode;
                    }
                }
                else if ((CurrentSelectNode.Level == 2 && CurrentSelectNode.Parent.Text == res.GetString("信道节点.Text")
                        )
                    )
                {
                    // Level 2 nodes under the 信道节点 heading get the level 2 menu and are selected
                    // for any mouse button.
                    this.treeView.ContextMenuStrip = this.contextMenuStrip_level2;
                    this.treeView.SelectedNode = CurrentSelectNode;
                }
                else if ((CurrentSelectNode.Level == 2 && CurrentSelectNode.Parent.Text == res.GetString("区域节点.Text")) ||
                    (CurrentSelectNode.Level == 2 && CurrentSelectNode.Parent.Text == res.GetString("扫描列表节点.Text")) ||
                    (CurrentSelectNode.Level == 3 && CurrentSelectNode.Parent.Parent.Text == res.GetString("信道节点.Text")) ||
                    (CurrentSelectNode.Level == 3 && CurrentSelectNode.Parent.Text == res.GetString("DPMR接收组列表节点.Text")) ||
                    (CurrentSelectNode.Level == 3 && CurrentSelectNode.Parent.Text == res.GetString("NXDN接收组列表节点.Text")) ||
                    (CurrentSelectNode.Level == 3 && CurrentSelectNode.Parent.Text == res.GetString("DMR接收组列表节点.Text")) ||
                    (CurrentSelectNode.Level == 3 && CurrentSelectNode.Parent.Text == res.GetString("DFR接收组列表节点.Text"))
                    )
                {
                    // For item nodes, zone and scan entries at level 2 and channel or receive
                    // group entries at level 3, the item menu is shown on a right click only.
                    if (CurrentSelectNode != null && e.Button == MouseButtons.Right)
                    {
                        // Delete is enabled only while the parent still has more than one child,
                        // so a list can never be emptied from this menu. With 2 items delete is
                        // allowed; with 1 it is greyed out.
                        if (CurrentSelectNode.Parent.Nodes.Count > 1)
                        {
                            ToolStripMenuItem_delete.Enabled = true;
                        }
                        else
                        {
                            ToolStripMenuItem_delete.Enabled = false;
                        }
                        this.treeView.ContextMenuStrip = this.contextMenuStrip_level3;
                        // Setting SelectedNode here raises AfterSelect when the node changes, so
                        // the page is switched and the old page saved before the menu appears.
                        this.treeView.SelectedNode = CurrentSelectNode;
                    }
                }
                else
                {
                    // Every other node gets the general menu and is selected whatever the button.
                    this.treeView.ContextMenuStrip = this.contextMenuStrip;
                    this.treeView.SelectedNode = CurrentSelectNode;
                }
            }
            catch (System.Exception)
            {
                // Exceptions are swallowed, so a failed hit-test or lookup simply leaves the menu
                // and selection as they were.
                return;
            }
        }


        #region 级列表，右键增加操作//
        //新增信道
        private void contentMenuStrip_level4_item_add_Click(object sender, EventArgs e)
        {
            // Adding from the heading menu adds exactly one item, through the same path as batch
            // adding.
            ToolStripMenuItem_increament_multi(sender, e, 1);
        }

        //批量新增信道
        private void ToolStripMenuItem_multiincreament_Click(object sender, EventArgs e)
        {
            // The value handed to the input form is 50, or 10 when versionType is G_RailWay.
            int number = 50;
            if (versionType == VersionType.G_RailWay)
                number = 10;
            Form_number_input inputForm = new Form_number_input(number);
            inputForm.TaskEvent += new TaskDelegate(this.inputForm_taskEvent);
            // The form is shown modeless, so this returns at once. The items are added later, when
            // the form raises TaskEvent with the entered count.
            inputForm.Show();
        }
        private void inputForm_taskEvent(int number)
        {
            // Called back by Form_number_input with the chosen count. The null sender and args are
            // passed on because only the count is used to add items.
            ToolStripMenuItem_increament_multi(null, null, number);
        }
        private void ToolStripMenuItem_increament_Click(object sender, EventArgs e)
        {
            // Same single-item add as the heading menu entry, reached from a different menu.
            ToolStripMenuItem_increament_multi(sender, e, 1);
        }
        #endregion
    }

}
