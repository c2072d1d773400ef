/*
 * Re-localizes the main form by pushing strings from the shared resource manager res into
 * controls, menus, tree nodes and grid cells. ApplyResource first adjusts the key-function list
 * and the cps file path from the preload protocol and versionType. It then calls view_to_save and
 * rebuilds the texts in one of two branches, chosen by bit 256 of programe_f1type. After that it
 * calls save_to_view and rebuilds the title, icon and help page. Stored alias buffers that still
 * hold a default name are rewritten too, so the data dictionaries keep matching the renamed nodes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Drawing.Imaging;
using System.Management;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZALRIVIA;
using System.Security.AccessControl;
using System.Data.OleDb;
using System.Xml.Serialization;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds every localized string the form shows from res while keeping selections and
        /// user-chosen names. It assumes res already carries the wanted culture. It also assumes
        /// that each tree parent node searched by key exists whenever its feature bit is set. Each
        /// data list (CommonZoneList, the channel, call-id, RX group and scan lists) must hold at
        /// least as many entries as the tree has children under the matching node, because both are
        /// indexed with the same i.
        /// </summary>
        private void ApplyResource()
        {
            // The custom frequency-range label and combo box are shown only when
            // runningVP.customFreqRangeList has entries; an empty list hides both. Their items are
            // filled later in the second branch under the same Count > 0 test, so visibility and
            // content agree.
            if (runningVP.customFreqRangeList.Count > 0)
            {
                label1014.Visible = true;
                comboBox_setting_custom_freqrange.Visible = true;
            }
            else
            {
                label1014.Visible = false;
                comboBox_setting_custom_freqrange.Visible = false;
            }
            // The key-function list gets an extra entry when recording is supported. This edit,
            // and the additions and removals below, run before any key combo box is cleared and
            // refilled later in this method, so those refills work on the already adjusted list.
            if (recorderSupport == true)
            {
                #region 设置按键适用范围

                ctlkeyStrAdd("录音");

                #endregion
            }
            // With the NXDN-plus-analog preload protocol, the cps file path switches to
            // cps_nxdn.ini and two key functions are dropped from the key list.
            if (FormPreload.preload_protocol == PreloadProtocol.PRO_NXDN_AND_ANA)
            {
                cpsFilePath = System.Windows.Forms.Application.StartupPath + "\\cps_nxdn.ini";
                ctlkeyStrRemove("发射打断");
                ctlkeyStrRemove("脱网");
            }
            // This switch runs after the protocol check, so for TD_518 the path ends as
            // cps_dmr.ini even when the NXDN preload set cps_nxdn.ini a moment earlier. G_RailWay
            // adds one key function and removes two, and adds one more only when lang is CHS.
            // THREE_MODE and any other value leave everything as it was.
            switch (versionType)
            {
                case VersionType.TD_518:
                    {
                        cpsFilePath = System.Windows.Forms.Application.StartupPath + "\\cps_dmr.ini";
                        break;
                    }
                case VersionType.G_RailWay:
                    {
                        ctlkeyStrAdd("安全提示");
                        ctlkeyStrRemove("单独工作");
                        ctlkeyStrRemove("紧急呼叫");
                        if (lang == LanguageEnum.CHS)
                            ctlkeyStrAdd("报时");
                        break;
                    }
                case VersionType.THREE_MODE:
                    {
                        break;
                    }
            }
            // ApplyResources reaches only the form's direct children here, because Controls does
            // not recurse. That is why later steps loop explicitly over each group box's own
            // Controls to reach nested labels.
            foreach (Control ctl in this.Controls)
            {
                // ApplyResources sets every resource-backed property stored under the control's
                // name, for example its Text, so the name must match the resource key prefix used
                // when the form was designed.
                res.ApplyResources(ctl, ctl.Name);
            }

            // view_to_save runs before any list below is cleared, and save_to_view runs at the end
            // after every list has been refilled. New rebuilding steps belong between these two
            // calls.
            view_to_save();
            // Bit 256 of programe_f1type picks the branch. When it is set, the groupBox_bs pages,
            // the bsbaseinfo combo boxes and a title from THIS_BS_STR are localized. When it is
            // clear, the larger else branch handles the base-info, key, channel, list and
            // encryption pages. The branches touch different control sets, so a new control must
            // be handled in the branch that owns its page.
            if ((programe_f1type & 256) > 0)
            {
                // In this branch the tree nodes are localized before the menus; the else branch
                // does the same work after the menus and tool strip.
                TreeViewNodesApplyResource(treeView.Nodes, res);
                // Top menu entries are matched by exact type name, so separators and other
                // ToolStripItem kinds are skipped. Only one dropdown level below each top item is
                // localized, so deeper submenus keep their current text.
                foreach (Object toolitem in menuStrip_main.Items)
                {
                    if (toolitem.GetType().ToString() == "System.Windows.Forms.ToolStripMenuItem")
                    {
                        res.ApplyResources(toolitem, ((ToolStripMenuItem)toolitem).Name);
                        // The try block wraps only the dropdown walk. An exception there ends that
                        // item's dropdown loop, and the outer foreach moves on to the next
                        // top-level item.
                        try
                        {
                            for (int i = 0; i < ((ToolStripMenuItem)toolitem).DropDownItems.Count; i++)
                            {
                                if (((ToolStripMenuItem)toolitem).DropDownItems[i].GetType().ToString() == "System.Windows.Forms.ToolStripMenuItem")//If the toolworkitem is for the ToolBar type
                                {
                                    res.ApplyResources(((ToolStripMenuItem)toolitem).DropDownItems[i], ((ToolStripMenuItem)toolitem).DropDownItems[i].Name);
                                }
                            }
                        }
                        catch (Exception e)
                        { }
                    }
                }
                // Only items whose exact type is ToolStripButton on the second tool strip get
                // resources; dropdowns, labels and separators there keep their text.
                for (int i = 0; i < toolStrip_second.Items.Count; i++)
                {
                    if (toolStrip_second.Items[i].GetType().ToString() == "System.Windows.Forms.ToolStripButton")//If the toolworkitem is for the ToolBar type
                    {
                        res.ApplyResources(toolStrip_second.Items[i], toolStrip_second.Items[i].Name);
                    }
                }
                #region 2013-06-27 修正设备信息界面控件的资源
                // Here the device-info group caption comes from one resource string rather than
                // from ApplyResources, so only its Text changes. Its other designer properties are
                // not reapplied.
                groupBox_radioinfo.Text = res.GetString("GroupBox_radioinfo_STR");
                // The exact type-name comparison means only plain Label controls are localized. A
                // subclass of Label, a text box or a combo box inside the group keeps its text.
                // Every loop of this shape below uses the same check.
                for (int i = 0; i < groupBox_radioinfo.Controls.Count; i++)
                {
                    if (groupBox_radioinfo.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox_radioinfo.Controls[i], groupBox_radioinfo.Controls[i].Name);
                }

                // The radio type box is always overwritten in this branch. If it still shows one
                // of the three repeater spellings, it gets BSMACHTYPE_STR; any other value gets
                // RADIOTYPE_STR[1].
                if (textBox_baseinfo_radiotype.Text == "中转台" || textBox_baseinfo_radiotype.Text == "中轉臺" || textBox_baseinfo_radiotype.Text == "Repeater")
                {
                    textBox_baseinfo_radiotype.Clear();
                    string strmachtype = res.GetString("BSMACHTYPE_STR");
                    textBox_baseinfo_radiotype.Text = strmachtype;
                }
                else
                {
                    textBox_baseinfo_radiotype.Clear();
                    string strradiotype = res.GetString("RADIOTYPE_STR[1]");
                    textBox_baseinfo_radiotype.Text = strradiotype;
                }
                #endregion
                #region 2013-06-27 修正基本信息界面控件的资源
                // The labels inside the base-setting group are localized first and the group box
                // itself afterwards, so both caption and labels follow the new culture.
                for (int i = 0; i < groupBox_bsbasesetting.Controls.Count; i++)
                {
                    if (groupBox_bsbasesetting.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox_bsbasesetting.Controls[i], groupBox_bsbasesetting.Controls[i].Name);
                }
                res.ApplyResources(groupBox_bsbasesetting, groupBox_bsbasesetting.Name);
                // Items.Clear leaves the combo box with SelectedIndex -1, so the index is saved
                // first and restored after refilling. The restore is valid only because the new
                // list has the same length. A saved -1 stays -1, but a saved index beyond the new
                // count would throw ArgumentOutOfRangeException. Every save, clear, refill and
                // restore sequence in this method depends on this rule.
                int i1 = comboBox_bsbaseinfo_callmode.SelectedIndex;
                comboBox_bsbaseinfo_callmode.Items.Clear();
                comboBox_bsbaseinfo_callmode.Items.Add(res.GetString("BSCALLMODE_STR[0]"));
                comboBox_bsbaseinfo_callmode.Items.Add(res.GetString("BSCALLMODE_STR[1]"));
                comboBox_bsbaseinfo_callmode.Items.Add(res.GetString("BSCALLMODE_STR[2]"));
                comboBox_bsbaseinfo_callmode.SelectedIndex = i1;

                // This box uses only the first two BSCALLMODE_STR entries, so its saved index can
                // only be 0, 1 or -1.
                int i2 = comboBox_bsbaseinfo_misctxcallmode.SelectedIndex;
                comboBox_bsbaseinfo_misctxcallmode.Items.Clear();
                comboBox_bsbaseinfo_misctxcallmode.Items.Add(res.GetString("BSCALLMODE_STR[0]"));
                comboBox_bsbaseinfo_misctxcallmode.Items.Add(res.GetString("BSCALLMODE_STR[1]"));
                comboBox_bsbaseinfo_misctxcallmode.SelectedIndex = i2;
                // The alias is replaced only when it still equals one of the three default
                // spellings; a name the user typed stays. This branch changes only the text box,
                // unlike the handheld branch, which also rewrites the stored alias bytes.
                if (0 == string.Compare(textBox_bsbaseinfo_radioalias.Text, "数字中转台") || 0 == string.Compare(textBox_bsbaseinfo_radioalias.Text, "數字中轉臺") || 0 == string.Compare(textBox_bsbaseinfo_radioalias.Text, "Digital Repeater"))
                {
                    textBox_bsbaseinfo_radioalias.Clear();
                    string strdevicename = res.GetString("DEVICENAME_STR");
                    textBox_bsbaseinfo_radioalias.Text = strdevicename;
                }

                int i3 = comboBox_bsbaseinfo_languge.SelectedIndex;
                comboBox_bsbaseinfo_languge.Items.Clear();
                // LANGUGE_STR is a shared array field, so writing both entries here also updates
                // any other code that reads it. The selection is not taken from i3 but recomputed
                // from lang just below.
                LANGUGE_STR[0] = res.GetString("LANGUGE_STR[0]");
                LANGUGE_STR[1] = res.GetString("LANGUGE_STR[1]");
                comboBox_bsbaseinfo_languge.Items.Add(LANGUGE_STR[0]);
                comboBox_bsbaseinfo_languge.Items.Add(LANGUGE_STR[1]);
                // CHS and TW both map to the first entry.
                if ((lang == LanguageEnum.CHS) || (lang == LanguageEnum.TW))
                {
                    comboBox_bsbaseinfo_languge.SelectedIndex = 0;
                }
                else
                {
                    comboBox_bsbaseinfo_languge.SelectedIndex = 1;
                }

                // groupBox54 through groupBox57 each get their labels localized and then their own
                // caption; the key boxes between them are refilled in the same pass.
                for (int i = 0; i < groupBox54.Controls.Count; i++)
                {
                    if (groupBox54.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox54.Controls[i], groupBox54.Controls[i].Name);
                }
                res.ApplyResources(groupBox54, groupBox54.Name);

                for (int i = 0; i < groupBox55.Controls.Count; i++)
                {
                    if (groupBox55.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox55.Controls[i], groupBox55.Controls[i].Name);
                }
                res.ApplyResources(groupBox55, groupBox55.Name);
                // Each of the four key boxes is refilled by BSChangeControlKeyLanguage. The
                // restore assumes that call adds at least as many items as the box had before. The
                // key-list edits at the top of the method are already in place when these refills
                // run.
                int i4 = 0;
                i4 = comboBox_bsbaseinfo_key1.SelectedIndex;
                comboBox_bsbaseinfo_key1.Items.Clear();
                BSChangeControlKeyLanguage(comboBox_bsbaseinfo_key1);
                comboBox_bsbaseinfo_key1.SelectedIndex = i4;

                i4 = comboBox_bsbaseinfo_key2.SelectedIndex;
                comboBox_bsbaseinfo_key2.Items.Clear();
                BSChangeControlKeyLanguage(comboBox_bsbaseinfo_key2);
                comboBox_bsbaseinfo_key2.SelectedIndex = i4;

                i4 = comboBox_bsbaseinfo_key3.SelectedIndex;
                comboBox_bsbaseinfo_key3.Items.Clear();
                BSChangeControlKeyLanguage(comboBox_bsbaseinfo_key3);
                comboBox_bsbaseinfo_key3.SelectedIndex = i4;

                i4 = comboBox_bsbaseinfo_key4.SelectedIndex;
                comboBox_bsbaseinfo_key4.Items.Clear();
                BSChangeControlKeyLanguage(comboBox_bsbaseinfo_key4);
                comboBox_bsbaseinfo_key4.SelectedIndex = i4;

                for (int i = 0; i < groupBox56.Controls.Count; i++)
                {
                    if (groupBox56.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox56.Controls[i], groupBox56.Controls[i].Name);
                }
                res.ApplyResources(groupBox56, groupBox56.Name);

                for (int i = 0; i < groupBox57.Controls.Count; i++)
                {
                    if (groupBox57.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox57.Controls[i], groupBox57.Controls[i].Name);
                }
                res.ApplyResources(groupBox57, groupBox57.Name);
                // In this branch groupBox_DIG_alarm gets only its caption; the else branch also
                // walks its labels.
                res.ApplyResources(groupBox_DIG_alarm, groupBox_DIG_alarm.Name);
                // The transmit and receive voice type boxes both use the four TXVOICETYPE_STR
                // keys, so their item positions line up and one saved index meaning applies to
                // both.
                int i5 = comboBox_bsbaseinfo_txvocietype.SelectedIndex;
                comboBox_bsbaseinfo_txvocietype.Items.Clear();
                comboBox_bsbaseinfo_txvocietype.Items.Add(res.GetString("TXVOICETYPE_STR[0]"));
                comboBox_bsbaseinfo_txvocietype.Items.Add(res.GetString("TXVOICETYPE_STR[1]"));
                comboBox_bsbaseinfo_txvocietype.Items.Add(res.GetString("TXVOICETYPE_STR[2]"));
                comboBox_bsbaseinfo_txvocietype.Items.Add(res.GetString("TXVOICETYPE_STR[3]"));
                comboBox_bsbaseinfo_txvocietype.SelectedIndex = i5;

                i5 = comboBox_bsbaseinfo_rxvoicetype.SelectedIndex;
                comboBox_bsbaseinfo_rxvoicetype.Items.Clear();
                comboBox_bsbaseinfo_rxvoicetype.Items.Add(res.GetString("TXVOICETYPE_STR[0]"));
                comboBox_bsbaseinfo_rxvoicetype.Items.Add(res.GetString("TXVOICETYPE_STR[1]"));
                comboBox_bsbaseinfo_rxvoicetype.Items.Add(res.GetString("TXVOICETYPE_STR[2]"));
                comboBox_bsbaseinfo_rxvoicetype.Items.Add(res.GetString("TXVOICETYPE_STR[3]"));
                comboBox_bsbaseinfo_rxvoicetype.SelectedIndex = i5;

                // The call type and call priority boxes are each rebuilt with three entries,
                // keeping the same positions as before.
                i5 = comboBox_bsbaseinfo_calltype.SelectedIndex;
                comboBox_bsbaseinfo_calltype.Items.Clear();
                comboBox_bsbaseinfo_calltype.Items.Add(res.GetString("PTTCALLTYPE_STR[0]"));
                comboBox_bsbaseinfo_calltype.Items.Add(res.GetString("PTTCALLTYPE_STR[1]"));
                comboBox_bsbaseinfo_calltype.Items.Add(res.GetString("PTTCALLTYPE_STR[2]"));
                comboBox_bsbaseinfo_calltype.SelectedIndex = i5;

                i5 = comboBox_bsbaseinfo_callpriority.SelectedIndex;
                comboBox_bsbaseinfo_callpriority.Items.Clear();
                comboBox_bsbaseinfo_callpriority.Items.Add(res.GetString("PTTCALLPRIORITY_STR[0]"));
                comboBox_bsbaseinfo_callpriority.Items.Add(res.GetString("PTTCALLPRIORITY_STR[1]"));
                comboBox_bsbaseinfo_callpriority.Items.Add(res.GetString("PTTCALLPRIORITY_STR[2]"));
                comboBox_bsbaseinfo_callpriority.SelectedIndex = i5;
                #endregion
                #region 2013-07-05 修正标题的资源
                // This title is the base for the model, version and file-name parts appended after
                // save_to_view at the end of the method.
                this.Text = res.GetString("THIS_BS_STR");
                #endregion
            }
            else
            {
                // The else branch handles the top menu and second tool strip the same way as the
                // first branch, then localizes tree nodes after them.
                foreach (Object toolitem in menuStrip_main.Items)
                {
                    if (toolitem.GetType().ToString() == "System.Windows.Forms.ToolStripMenuItem")
                    {
                        res.ApplyResources(toolitem, ((ToolStripMenuItem)toolitem).Name);
                        try
                        {
                            for (int i = 0; i < ((ToolStripMenuItem)toolitem).DropDownItems.Count; i++)
                            {
                                if (((ToolStripMenuItem)toolitem).DropDownItems[i].GetType().ToString() == "System.Windows.Forms.ToolStripMenuItem")//If the toolworkitem is for the ToolBar type
                                {
                                    res.ApplyResources(((ToolStripMenuItem)toolitem).DropDownItems[i], ((ToolStripMenuItem)toolitem).DropDownItems[i].Name);
                                }
                            }
                        }
                        catch (Exception e)
                        { }
                    }
                }
                for (int i = 0; i < toolStrip_second.Items.Count; i++)
                {
                    if (toolStrip_second.Items[i].GetType().ToString() == "System.Windows.Forms.ToolStripButton")//If the toolworkitem is for the ToolBar type
                    {
                        res.ApplyResources(toolStrip_second.Items[i], toolStrip_second.Items[i].Name);
                    }
                }
                // TreeViewNodesApplyResource gets the node collection and res. The default-name
                // renames further down run after this call, so for those nodes the renamed text is
                // the one left in place.
                TreeViewNodesApplyResource(treeView.Nodes, res);

                #region 2013-06-27 修正设备信息界面控件的资源
                for (int i = 0; i < groupBox_radioinfo.Controls.Count; i++)
                {
                    if (groupBox_radioinfo.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox_radioinfo.Controls[i], groupBox_radioinfo.Controls[i].Name);
                }
                // Unlike the first branch, here the whole groupBox_radioinfo gets ApplyResources
                // after its labels.
                res.ApplyResources(groupBox_radioinfo, groupBox_radioinfo.Name);
                if (textBox_baseinfo_radiotype.Text == "手台" || textBox_baseinfo_radiotype.Text == "手台" || textBox_baseinfo_radiotype.Text == "Handheld")
                {
                    textBox_baseinfo_radiotype.Clear();
                    string strradiotype = res.GetString("RADIOTYPE_STR[0]");
                    textBox_baseinfo_radiotype.Text = strradiotype;
                }
                else
                {
                    textBox_baseinfo_radiotype.Clear();
                    string strradiotype = res.GetString("RADIOTYPE_STR[0]");
                    textBox_baseinfo_radiotype.Text = strradiotype;
                }
                #endregion

                #region 2013-06-27 修正基本信息界面控件的资源
                // groupBox_2_1, groupBox66 and groupBox88 are localized together with their
                // labels; groupBox66 and groupBox88 get their caption before their labels, which
                // gives the same end result since labels and caption use separate keys.
                for (int i = 0; i < groupBox_2_1.Controls.Count; i++)
                {
                    if (groupBox_2_1.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox_2_1.Controls[i], groupBox_2_1.Controls[i].Name);
                }
                res.ApplyResources(groupBox_2_1, groupBox_2_1.Name);
                res.ApplyResources(groupBox66, groupBox66.Name);
                for (int i = 0; i < groupBox66.Controls.Count; i++)
                {
                    if (groupBox66.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox66.Controls[i], groupBox66.Controls[i].Name);
                }
                // Only item 0 of each password number box is replaced through the indexer. The
                // other items and the current selection stay as they are, so no index has to be
                // saved here.
                comboBox_baseinfo_passwdfwNum.Items[0] = res.GetString("comboBoxPASSWDNum_ITERM0_STR");
                comboBox_baseinfo_passwdrwNum.Items[0] = res.GetString("comboBoxPASSWDNum_ITERM0_STR");
                res.ApplyResources(groupBox88, groupBox88.Name);
                for (int i = 0; i < groupBox88.Controls.Count; i++)
                {
                    if (groupBox88.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox88.Controls[i], groupBox88.Controls[i].Name);
                }
                // These buttons are set with GetString on keys of the "name.Text" form, which
                // changes only their Text and not the other properties ApplyResources would set.
                button_write_time.Text = res.GetString("button_write_time.Text");
                button_read_time.Text = res.GetString("button_read_time.Text");
                button_read_channel_zone.Text = res.GetString("button_read_channel_zone.Text");


                // When the alias still has a default spelling, both the text box and the stored
                // alias are rewritten. The stored value is a fixed-size buffer sized from
                // CommonBaseInfoLenTable. Byte 0 holds the UTF-16 byte count, the bytes follow
                // from index 1, and the rest stays zero. For example, a 6-character name encodes
                // to 12 bytes, so buf[0] = 12 and buf[1..12] hold the text.
                if (0 == string.Compare(textBox_baseinfo_radioalias.Text, "专业对讲机") || 0 == string.Compare(textBox_baseinfo_radioalias.Text, "專業對講機") || 0 == string.Compare(textBox_baseinfo_radioalias.Text, "Pro Two Way Radio"))
                {
                    textBox_baseinfo_radioalias.Clear();
                    string strradioalias = res.GetString("RADIOALIAS_STR[0]");
                    textBox_baseinfo_radioalias.Text = strradioalias;
                    // The table length must be at least the encoded byte count plus one, or the
                    // copy loop runs past the array end. A byte count above 255 does not fit the
                    // length byte, because the cast keeps only the low 8 bits.
                    byte[] strbyte = System.Text.Encoding.Unicode.GetBytes(textBox_baseinfo_radioalias.Text);
                    byte[] sendbuf = new byte[device.CommonBaseInfoLenTable[(int)CommonBaseInfo_Enum.RADIO_ALIAS]];

                    sendbuf[0] = (byte)strbyte.Length;
                    for (int i = 0; i < strbyte.Length; i++) sendbuf[i + 1] = strbyte[i];
                    // Dictionary.Add throws on an existing key, so the old entry is removed first.
                    // Every stored alias this method replaces uses the same remove-then-add
                    // pattern.
                    if (CommonBaseInfo.ContainsKey((byte)CommonBaseInfo_Enum.RADIO_ALIAS))
                    {
                        CommonBaseInfo.Remove((byte)CommonBaseInfo_Enum.RADIO_ALIAS);
                    }
                    CommonBaseInfo.Add((byte)CommonBaseInfo_Enum.RADIO_ALIAS, sendbuf);
                }
                // As in the first branch, the language box is refilled from the shared LANGUGE_STR
                // array. Its selection is recomputed from lang rather than restored, and the value
                // saved in i1 here is overwritten by the next save.
                int i1 = comboBox_baseinfo_languge.SelectedIndex;
                comboBox_baseinfo_languge.Items.Clear();
                LANGUGE_STR[0] = res.GetString("LANGUGE_STR[0]");
                LANGUGE_STR[1] = res.GetString("LANGUGE_STR[1]");
                comboBox_baseinfo_languge.Items.Add(LANGUGE_STR[0]);
                comboBox_baseinfo_languge.Items.Add(LANGUGE_STR[1]);
                if ((lang == LanguageEnum.CHS) || (lang == LanguageEnum.TW))
                {
                    comboBox_baseinfo_languge.SelectedIndex = 0;
                }
                else
                {
                    comboBox_baseinfo_languge.SelectedIndex = 1;
                }

                // The power-save box gets four SAVEPOWER_STR entries and the VOX box five VOX_STR
                // entries; each restore needs the saved index to fall within those counts.
                i1 = comboBox_baseinfo_pwrsavelevel.SelectedIndex;
                comboBox_baseinfo_pwrsavelevel.Items.Clear();
                comboBox_baseinfo_pwrsavelevel.Items.Add(res.GetString("SAVEPOWER_STR[0]"));
                comboBox_baseinfo_pwrsavelevel.Items.Add(res.GetString("SAVEPOWER_STR[1]"));
                comboBox_baseinfo_pwrsavelevel.Items.Add(res.GetString("SAVEPOWER_STR[2]"));
                comboBox_baseinfo_pwrsavelevel.Items.Add(res.GetString("SAVEPOWER_STR[3]"));
                comboBox_baseinfo_pwrsavelevel.SelectedIndex = i1;

                i1 = comboBox_baseinfo_voxlevel.SelectedIndex;
                comboBox_baseinfo_voxlevel.Items.Clear();
                comboBox_baseinfo_voxlevel.Items.Add(res.GetString("VOX_STR[0]"));
                comboBox_baseinfo_voxlevel.Items.Add(res.GetString("VOX_STR[1]"));
                comboBox_baseinfo_voxlevel.Items.Add(res.GetString("VOX_STR[2]"));
                comboBox_baseinfo_voxlevel.Items.Add(res.GetString("VOX_STR[3]"));
                comboBox_baseinfo_voxlevel.Items.Add(res.GetString("VOX_STR[4]"));
                comboBox_baseinfo_voxlevel.SelectedIndex = i1;

                // The UART debug box gets one NONE entry followed by two DEBUG entries, three
                // items in all, so its restored index must be 0 to 2 or -1.
                i1 = comboBox_baseinfo_uartdebugsel.SelectedIndex;
                comboBox_baseinfo_uartdebugsel.Items.Clear();
                comboBox_baseinfo_uartdebugsel.Items.Add(res.GetString("NONE_STR[0]"));
                comboBox_baseinfo_uartdebugsel.Items.Add(res.GetString("DEBUG_STR[0]"));
                comboBox_baseinfo_uartdebugsel.Items.Add(res.GetString("DEBUG_STR[1]"));
                comboBox_baseinfo_uartdebugsel.SelectedIndex = i1;

                // The custom range box is refilled from runningVP only when the list is non-empty.
                // Its selection comes from runningVP.customFreqSelectIndex rather than the
                // previous selection, and that index must be below the list count.
                if (runningVP.customFreqRangeList.Count > 0)
                {
                    comboBox_setting_custom_freqrange.Items.Clear();
                    foreach (ZALRIVIA.EvriRix.FreqRangeModel.CustomFreqRange cfr in runningVP.customFreqRangeList)
                    {
                        comboBox_setting_custom_freqrange.Items.Add(cfr.freqRangeString);
                    }
                    comboBox_setting_custom_freqrange.SelectedIndex = runningVP.customFreqSelectIndex;
                }

                // The base frequency range items come from selectedFreqRangeList, so the restored
                // index is valid only if that list still has at least as many entries as when the
                // index was chosen.
                i1 = comboBox_baseinfo_freq_range.SelectedIndex;
                comboBox_baseinfo_freq_range.Items.Clear();
                foreach (ZALRIVIA.EvriRix.FreqRangeModel.BaseFreqRangeModel bfrm in selectedFreqRangeList)
                {
                    comboBox_baseinfo_freq_range.Items.Add(bfrm.freqRangeString);
                }
                // The flag is set before SelectedIndex is assigned, so any handler that reads it
                // during the resulting SelectedIndexChanged already sees true.
                isBaseinfo_freq_rangeCodeSet = true;
                comboBox_baseinfo_freq_range.SelectedIndex = i1;

                for (int i = 0; i < groupBox_3.Controls.Count; i++)
                {
                    if (groupBox_3.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox_3.Controls[i], groupBox_3.Controls[i].Name);
                }
                res.ApplyResources(groupBox_3, groupBox_3.Name);

                // The labels and caption of groupBox_4_1 are localized before the function key
                // boxes inside it are refilled.
                for (int i = 0; i < groupBox_4_1.Controls.Count; i++)
                {
                    if (groupBox_4_1.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox_4_1.Controls[i], groupBox_4_1.Controls[i].Name);
                }
                res.ApplyResources(groupBox_4_1, groupBox_4_1.Name);
                // ChangeControlKeyLanguage gets false for keys 1 and 4 and true for keys 2, 3 and
                // 5 to 8. The restored index is positional, so each key must keep the same
                // argument it had when its selection was made.
                i1 = comboBox_baseinfo_funckey1.SelectedIndex;
                comboBox_baseinfo_funckey1.Items.Clear();
                ChangeControlKeyLanguage(comboBox_baseinfo_funckey1, false);
                comboBox_baseinfo_funckey1.SelectedIndex = i1;

                i1 = comboBox_baseinfo_funckey2.SelectedIndex;
                comboBox_baseinfo_funckey2.Items.Clear();
                ChangeControlKeyLanguage(comboBox_baseinfo_funckey2, true);
                comboBox_baseinfo_funckey2.SelectedIndex = i1;

                i1 = comboBox_baseinfo_funckey3.SelectedIndex;
                comboBox_baseinfo_funckey3.Items.Clear();
                ChangeControlKeyLanguage(comboBox_baseinfo_funckey3, true);
                comboBox_baseinfo_funckey3.SelectedIndex = i1;

                i1 = comboBox_baseinfo_funckey4.SelectedIndex;
                comboBox_baseinfo_funckey4.Items.Clear();
                ChangeControlKeyLanguage(comboBox_baseinfo_funckey4, false);
                comboBox_baseinfo_funckey4.SelectedIndex = i1;

                // When iskeynumeq3 is set, the fourth key's label and combo box are hidden; the
                // box was still refilled just above.
                if (iskeynumeq3)
                {
                    label_4_4.Visible = false;
                    comboBox_baseinfo_funckey4.Visible = false;
                }
                // Keys 5 to 8 are shown and refilled by threshold on device.key_max_num. For
                // example, with key_max_num = 6, keys 5 and 6 become visible and are refilled. The
                // blocks for 7 and 8 are skipped, leaving the visibility and items of those
                // controls as they were.
                if (device.key_max_num >= 5)
                {
                    label444.Visible = true;
                    comboBox_baseinfo_funckey5.Visible = true;

                    i1 = comboBox_baseinfo_funckey5.SelectedIndex;
                    comboBox_baseinfo_funckey5.Items.Clear();
                    ChangeControlKeyLanguage(comboBox_baseinfo_funckey5, true);
                    comboBox_baseinfo_funckey5.SelectedIndex = i1;
                }
                if (device.key_max_num >= 6)
                {
                    label443.Visible = true;
                    comboBox_baseinfo_funckey6.Visible = true;

                    i1 = comboBox_baseinfo_funckey6.SelectedIndex;
                    comboBox_baseinfo_funckey6.Items.Clear();
                    ChangeControlKeyLanguage(comboBox_baseinfo_funckey6, true);
                    comboBox_baseinfo_funckey6.SelectedIndex = i1;
                }
                if (device.key_max_num >= 7)
                {
                    label442.Visible = true;
                    comboBox_baseinfo_funckey7.Visible = true;

                    i1 = comboBox_baseinfo_funckey7.SelectedIndex;
                    comboBox_baseinfo_funckey7.Items.Clear();
                    ChangeControlKeyLanguage(comboBox_baseinfo_funckey7, true);
                    comboBox_baseinfo_funckey7.SelectedIndex = i1;
                }
                if (device.key_max_num >= 8)
                {
                    label441.Visible = true;
                    comboBox_baseinfo_funckey8.Visible = true;

                    i1 = comboBox_baseinfo_funckey8.SelectedIndex;
                    comboBox_baseinfo_funckey8.Items.Clear();
                    ChangeControlKeyLanguage(comboBox_baseinfo_funckey8, true);
                    comboBox_baseinfo_funckey8.SelectedIndex = i1;
                }
                #endregion

                #region 2013-07-03 修正基本信息界面快捷呼叫资源
                // Labels in tableLayoutPanel1 are reached through the panel's own Controls,
                // because the form-level pass at the top does not recurse into it.
                for (int i = 0; i < tableLayoutPanel1.Controls.Count; i++)
                {
                    if (tableLayoutPanel1.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(tableLayoutPanel1.Controls[i], tableLayoutPanel1.Controls[i].Name);
                }

                res.ApplyResources(groupBox_quickly_call, groupBox_quickly_call.Name);
                // After the quick-call group caption is applied, two helpers rebuild the
                // quick-call mode and type texts, the type helper with arguments (0, 0). The
                // digital alert texts follow.
                ChangeQuicklyCallModeLanguage();
                ChangeQuicklyCallTypeLanguage(0, 0);
                #endregion
                DigitalAlertsExLanguage();

                #region 2013-07-03 修正按键配置界面组合键资源

                // groupBox_4_2 holds the six combination-key boxes; its labels and caption are
                // localized before they are refilled.
                for (int i = 0; i < groupBox_4_2.Controls.Count; i++)
                {
                    if (groupBox_4_2.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox_4_2.Controls[i], groupBox_4_2.Controls[i].Name);
                }
                res.ApplyResources(groupBox_4_2, groupBox_4_2.Name);
                // The six combination-key boxes are each refilled by ChangeSwitchKeyLanguage and
                // get their previous index back, which must stay within the refilled count.
                i1 = comboBox_baseinfo_combinkey1_funcsel.SelectedIndex;
                comboBox_baseinfo_combinkey1_funcsel.Items.Clear();
                ChangeSwitchKeyLanguage(comboBox_baseinfo_combinkey1_funcsel);
                comboBox_baseinfo_combinkey1_funcsel.SelectedIndex = i1;

                i1 = comboBox_baseinfo_combinkey2_funcsel.SelectedIndex;
                comboBox_baseinfo_combinkey2_funcsel.Items.Clear();
                ChangeSwitchKeyLanguage(comboBox_baseinfo_combinkey2_funcsel);
                comboBox_baseinfo_combinkey2_funcsel.SelectedIndex = i1;

                i1 = comboBox_baseinfo_combinkey3_funcsel.SelectedIndex;
                comboBox_baseinfo_combinkey3_funcsel.Items.Clear();
                ChangeSwitchKeyLanguage(comboBox_baseinfo_combinkey3_funcsel);
                comboBox_baseinfo_combinkey3_funcsel.SelectedIndex = i1;

                i1 = comboBox_baseinfo_combinkey4_funcsel.SelectedIndex;
                comboBox_baseinfo_combinkey4_funcsel.Items.Clear();
                ChangeSwitchKeyLanguage(comboBox_baseinfo_combinkey4_funcsel);
                comboBox_baseinfo_combinkey4_funcsel.SelectedIndex = i1;

                i1 = comboBox_baseinfo_combinkey5_funcsel.SelectedIndex;
                comboBox_baseinfo_combinkey5_funcsel.Items.Clear();
                ChangeSwitchKeyLanguage(comboBox_baseinfo_combinkey5_funcsel);
                comboBox_baseinfo_combinkey5_funcsel.SelectedIndex = i1;

                i1 = comboBox_baseinfo_combinkey6_funcsel.SelectedIndex;
                comboBox_baseinfo_combinkey6_funcsel.Items.Clear();
                ChangeSwitchKeyLanguage(comboBox_baseinfo_combinkey6_funcsel);
                comboBox_baseinfo_combinkey6_funcsel.SelectedIndex = i1;

                for (int i = 0; i < groupBox7.Controls.Count; i++)
                {
                    if (groupBox7.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox7.Controls[i], groupBox7.Controls[i].Name);
                }
                res.ApplyResources(groupBox7, groupBox7.Name);

                for (int i = 0; i < groupBox8.Controls.Count; i++)
                {
                    if (groupBox8.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox8.Controls[i], groupBox8.Controls[i].Name);
                }
                res.ApplyResources(groupBox8, groupBox8.Name);

                for (int i = 0; i < groupBox9.Controls.Count; i++)
                {
                    if (groupBox9.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox9.Controls[i], groupBox9.Controls[i].Name);
                }
                res.ApplyResources(groupBox9, groupBox9.Name);

                for (int i = 0; i < groupBox_DIG_alarm.Controls.Count; i++)
                {
                    if (groupBox_DIG_alarm.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox_DIG_alarm.Controls[i], groupBox_DIG_alarm.Controls[i].Name);
                }
                res.ApplyResources(groupBox_DIG_alarm, groupBox_DIG_alarm.Name);
                #endregion
                #region 2013-07-03 修正语音参数控件的资源
                for (int i = 0; i < groupBox10.Controls.Count; i++)
                {
                    if (groupBox10.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox10.Controls[i], groupBox10.Controls[i].Name);
                }
                res.ApplyResources(groupBox10, groupBox10.Name);
                // The mute box has two MUTE_STR entries and the backlight box three BACKLIGHT_STR
                // entries; each restore depends on the new count matching the old one.
                i1 = comboBox_baseinfo_sliencectl.SelectedIndex;
                comboBox_baseinfo_sliencectl.Items.Clear();
                comboBox_baseinfo_sliencectl.Items.Add(res.GetString("MUTE_STR[0]"));
                comboBox_baseinfo_sliencectl.Items.Add(res.GetString("MUTE_STR[1]"));
                comboBox_baseinfo_sliencectl.SelectedIndex = i1;

                i1 = comboBox_baseinfo_backlight.SelectedIndex;
                comboBox_baseinfo_backlight.Items.Clear();
                comboBox_baseinfo_backlight.Items.Add(res.GetString("BACKLIGHT_STR[0]"));
                comboBox_baseinfo_backlight.Items.Add(res.GetString("BACKLIGHT_STR[1]"));
                comboBox_baseinfo_backlight.Items.Add(res.GetString("BACKLIGHT_STR[2]"));
                comboBox_baseinfo_backlight.SelectedIndex = i1;

                for (int i = 0; i < groupBox12.Controls.Count; i++)
                {
                    if (groupBox12.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox12.Controls[i], groupBox12.Controls[i].Name);
                }
                res.ApplyResources(groupBox12, groupBox12.Name);

                for (int i = 0; i < groupBox47.Controls.Count; i++)
                {
                    if (groupBox47.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox47.Controls[i], groupBox47.Controls[i].Name);
                }
                // DataGridView columns are named components, so ApplyResources can set their
                // header text by column name. Each short-message grid column is localized this
                // way, alongside the add, insert and remove buttons.
                res.ApplyResources(button_smsg_add, button_smsg_add.Name);
                res.ApplyResources(button_smsginsert, button_smsginsert.Name);
                res.ApplyResources(button_smsgremove, button_smsgremove.Name);
                for (int i = 0; i < dataGridView_smsg.ColumnCount; i++)
                {
                    res.ApplyResources(dataGridView_smsg.Columns[i], dataGridView_smsg.Columns[i].Name);
                }

                res.ApplyResources(groupBox47, groupBox47.Name);
                #endregion
                #region 2013-07-03 修正区域选项控件的资源

                for (int i = 0; i < groupBox37.Controls.Count; i++)
                {
                    if (groupBox37.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox37.Controls[i], groupBox37.Controls[i].Name);
                }
                // This finds the zone parent node by key anywhere in the tree. The code reads
                // objs[0], so the node must exist or an IndexOutOfRangeException is thrown.
                TreeNode[] objs = treeView.Nodes.Find("区域节点", true);
                for (int i = 0; i < objs[0].Nodes.Count; i++)
                {
                    // A child is renamed only when its text is still a default zone name followed
                    // by its 1-based position, in any of the three spellings. For example, a third
                    // child named "Zone3" becomes the resource text for the zone node plus 3,
                    // while a name the user chose stays.
                    if (0 == string.Compare(objs[0].Nodes[i].Text, "区域" + (i + 1)) || 0 == string.Compare(objs[0].Nodes[i].Text, "Zone" + (i + 1)) || 0 == string.Compare(objs[0].Nodes[i].Text, "區域" + (i + 1)))
                    {
                        textBox_ZONE_ALIAS.Clear();
                        // The renamed text also goes into textBox_ZONE_ALIAS and into
                        // CommonZoneList[i] in the length-prefixed layout, so the stored alias
                        // matches the tree. When several zones are renamed, the text box keeps the
                        // last one.
                        objs[0].Nodes[i].Text = res.GetString("区域节点.Text") + (i + 1);
                        String strname = objs[0].Nodes[i].Text;
                        textBox_ZONE_ALIAS.Text = objs[0].Nodes[i].Text;
                        byte[] byname = System.Text.Encoding.Unicode.GetBytes(strname);
                        byte[] buf = new byte[device.CommonZoneLenTable[(int)CommonZone_Enum.ZONE_ALIAS]];
                        buf[0] = (byte)byname.Length;
                        for (int k = 0; k < byname.Length; k++) buf[k + 1] = byname[k];
                        if (CommonZoneList[i].ContainsKey((byte)CommonZone_Enum.ZONE_ALIAS))
                        {
                            CommonZoneList[i].Remove((byte)CommonZone_Enum.ZONE_ALIAS);
                        }
                        CommonZoneList[i].Add((byte)CommonZone_Enum.ZONE_ALIAS, buf);
                    }
                }

                res.ApplyResources(groupBox37, groupBox37.Name);

                // Both zone grids have their column headers localized by column name: the one
                // listing all channels and the one listing the channels in the zone.
                for (int i = 0; i < dataGridView_zone_totalch.ColumnCount; i++)
                {
                    res.ApplyResources(dataGridView_zone_totalch.Columns[i], dataGridView_zone_totalch.Columns[i].Name);
                }
                for (int i = 0; i < dataGridView_zone_en_ch.ColumnCount; i++)
                {
                    res.ApplyResources(dataGridView_zone_en_ch.Columns[i], dataGridView_zone_en_ch.Columns[i].Name);
                }
                // The boot zone combo box is reloaded only after every default zone alias above
                // has been rewritten.
                CommobaseBootZoneNumCommboxReload();
                for (int i = 0; i < groupBox14.Controls.Count; i++)
                {
                    if (groupBox14.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox14.Controls[i], groupBox14.Controls[i].Name);
                }
                res.ApplyResources(groupBox14, groupBox14.Name);
                res.ApplyResources(button_zone_increament, button_zone_increament.Name);
                res.ApplyResources(button_zone_remove, button_zone_remove.Name);
                res.ApplyResources(button_zone_up, button_zone_up.Name);
                res.ApplyResources(button_zone_down, button_zone_down.Name);
                #endregion
                #region 2013-07-03 修正列表选项控件的资源

                for (int i = 0; i < groupBox15.Controls.Count; i++)
                {
                    if (groupBox15.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox15.Controls[i], groupBox15.Controls[i].Name);
                }
                res.ApplyResources(groupBox15, groupBox15.Name);
                #endregion

                // Each protocol page below is localized only when its feature bit is set in
                // programe_f1type. The tree lookups inside require the matching parent node to
                // exist whenever the bit is on.
                if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DMR) != 0)
                {
                    #region 2013-07-03 修正数字信道控件的资源
                    TreeNode[] objsdmr = treeView.Nodes.Find("DMR数字信道节点", true);
                    for (int i = 0; i < objsdmr[0].Nodes.Count; i++)
                    {
                        // Default-named DMR channels are renamed with CHTYPE_STR[1] plus their
                        // 1-based position. The text box and RadioDMRChInfoList[i] get the new
                        // name.
                        if (0 == string.Compare(objsdmr[0].Nodes[i].Text, "DMR数字信道" + (i + 1)) || 0 == string.Compare(objsdmr[0].Nodes[i].Text, "DMRDigitCh" + (i + 1)) || 0 == string.Compare(objsdmr[0].Nodes[i].Text, "DMR數字信道" + (i + 1)))
                        {
                            textBox_DMRCH_ALIAS.Clear();
                            int nameLen = (int)device.DigChParaLenTable[(int)DigParaCH_Enum.CH_ALIAS];

                            // The CHTYPE_STR indices used in this method are 0 for DPMR, 1 for
                            // DMR, 2 for analog, 3 for mixed, 4 for DFR and 5 for NXDN. The same
                            // indices fill comboBox_MISC_DIGTYPE further down.
                            objsdmr[0].Nodes[i].Text = res.GetString("CHTYPE_STR[1]") + (i + 1);
                            textBox_DMRCH_ALIAS.Text = objsdmr[0].Nodes[i].Text;
                            String strname = objsdmr[0].Nodes[i].Text;
                            byte[] byname = System.Text.Encoding.Unicode.GetBytes(strname);

                            byte[] byname1 = System.Text.Encoding.Unicode.GetBytes(getConvertString(strname));
                            // The channel alias buffer of length nameLen holds two length-prefixed
                            // strings: the UTF-16 name starting at index 0, and the
                            // getConvertString form of the name starting at nameLen / 2. For
                            // example, with nameLen 40 the first count sits in buf[0] with bytes
                            // from buf[1], and the second count sits in buf[20] with bytes from
                            // buf[21].
                            byte[] buf = new byte[nameLen];
                            buf[0] = (byte)byname.Length;
                            for (int k = 0; k < byname.Length; k++) buf[k + 1] = byname[k];
                            // The second string is written after the first, so if the first
                            // encoded name needs more than nameLen / 2 - 1 bytes, its tail is
                            // overwritten by the second count and bytes. Each half must fit its
                            // own space.
                            buf[(nameLen / 2)] = (byte)byname1.Length;
                            for (int k = 0; k < byname1.Length; k++) buf[k + (nameLen / 2) + 1] = byname1[k];
                            if (RadioDMRChInfoList[i].ContainsKey((byte)DigParaCH_Enum.CH_ALIAS))
                            {
                                RadioDMRChInfoList[i].Remove((byte)DigParaCH_Enum.CH_ALIAS);
                            }
                            RadioDMRChInfoList[i].Add((byte)DigParaCH_Enum.CH_ALIAS, buf);
                        }
                    }
                    // VocoderSelect refills the vocoder box; the DPMR and NXDN vocoder boxes are
                    // rebuilt with the same helper.
                    i1 = comboBox_DMR_VOCSEL.SelectedIndex;
                    comboBox_DMR_VOCSEL.Items.Clear();
                    VocoderSelect(comboBox_DMR_VOCSEL);
                    comboBox_DMR_VOCSEL.SelectedIndex = i1;

                    // The slot box gets two SLOT_STR entries and the direct-mode TDMA box four
                    // TDMASEL_STR entries.
                    i1 = comboBox_dmr_slotnum.SelectedIndex;
                    comboBox_dmr_slotnum.Items.Clear();
                    comboBox_dmr_slotnum.Items.Add(res.GetString("SLOT_STR[0]"));
                    comboBox_dmr_slotnum.Items.Add(res.GetString("SLOT_STR[1]"));
                    comboBox_dmr_slotnum.SelectedIndex = i1;

                    i1 = comboBox_dmr_direcmodetdmasel.SelectedIndex;
                    comboBox_dmr_direcmodetdmasel.Items.Clear();
                    comboBox_dmr_direcmodetdmasel.Items.Add(res.GetString("TDMASEL_STR[0]"));
                    comboBox_dmr_direcmodetdmasel.Items.Add(res.GetString("TDMASEL_STR[1]"));
                    comboBox_dmr_direcmodetdmasel.Items.Add(res.GetString("TDMASEL_STR[2]"));
                    comboBox_dmr_direcmodetdmasel.Items.Add(res.GetString("TDMASEL_STR[3]"));
                    comboBox_dmr_direcmodetdmasel.SelectedIndex = i1;

                    // This label and the frequency copy button sit outside the group boxes walked
                    // below, so they get their own ApplyResources calls.
                    res.ApplyResources(label449, label449.Name);
                    res.ApplyResources(button_dmr_freqcopy, button_dmr_freqcopy.Name);
                    for (int i = 0; i < groupBox38.Controls.Count; i++)
                    {
                        if (groupBox38.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                            res.ApplyResources(groupBox38.Controls[i], groupBox38.Controls[i].Name);
                    }
                    res.ApplyResources(groupBox38, groupBox38.Name);

                    // The power level box gets two PERLEVEL_STR entries, and the transmit admit
                    // box gets three TXADMIT_STR entries for DMR.
                    i1 = comboBox_dmr_pwrlevel.SelectedIndex;
                    comboBox_dmr_pwrlevel.Items.Clear();
                    comboBox_dmr_pwrlevel.Items.Add(res.GetString("PERLEVEL_STR[0]"));
                    comboBox_dmr_pwrlevel.Items.Add(res.GetString("PERLEVEL_STR[1]"));
                    comboBox_dmr_pwrlevel.SelectedIndex = i1;

                    i1 = comboBox_dmr_txadmit.SelectedIndex;
                    comboBox_dmr_txadmit.Items.Clear();
                    comboBox_dmr_txadmit.Items.Add(res.GetString("TXADMIT_STR[0]"));
                    comboBox_dmr_txadmit.Items.Add(res.GetString("TXADMIT_STR[1]"));
                    comboBox_dmr_txadmit.Items.Add(res.GetString("TXADMIT_STR[2]"));
                    comboBox_dmr_txadmit.SelectedIndex = i1;

                    // Only item 0 of the timeout box is localized: it is removed and reinserted
                    // with TIMEOUT_STR[0], leaving the other items and their order intact.
                    // Removing the selected item changes the selection, so the saved index is
                    // reapplied. The box must already hold at least one item.
                    i1 = comboBox_dmr_tx_timeout.SelectedIndex;
                    comboBox_dmr_tx_timeout.Items.RemoveAt(0);
                    comboBox_dmr_tx_timeout.Items.Insert(0, res.GetString("TIMEOUT_STR[0]"));
                    comboBox_dmr_tx_timeout.SelectedIndex = i1;

                    // The emergency call list box gets two EMERCALLLIST_STR entries; the DPMR and
                    // NXDN pages rebuild the same box shape.
                    i1 = comboBox_dmr_digurgcalllistnum.SelectedIndex;
                    comboBox_dmr_digurgcalllistnum.Items.Clear();
                    comboBox_dmr_digurgcalllistnum.Items.Add(res.GetString("EMERCALLLIST_STR[0]"));
                    comboBox_dmr_digurgcalllistnum.Items.Add(res.GetString("EMERCALLLIST_STR[1]"));
                    comboBox_dmr_digurgcalllistnum.SelectedIndex = i1;

                    for (int i = 0; i < groupBox17.Controls.Count; i++)
                    {
                        if (groupBox17.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                            res.ApplyResources(groupBox17.Controls[i], groupBox17.Controls[i].Name);
                    }
                    res.ApplyResources(groupBox17, groupBox17.Name);

                    for (int i = 0; i < groupBox16.Controls.Count; i++)
                    {
                        if (groupBox16.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                            res.ApplyResources(groupBox16.Controls[i], groupBox16.Controls[i].Name);
                    }
                    res.ApplyResources(groupBox16, groupBox16.Name);

                    // These three labels are not inside groupBox16 or groupBox17, so each gets its
                    // own call.
                    res.ApplyResources(labelextencrypt, labelextencrypt.Name);
                    res.ApplyResources(label_sfr, label_sfr.Name);
                    res.ApplyResources(label_duplexvoice, label_duplexvoice.Name);
                    #endregion
                }
                // The DFR block follows the same steps as DMR. Group box labels come first, then
                // default-named channels are renamed with CHTYPE_STR[4] and the two-part alias
                // buffer, then the DFR combo boxes.
                if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DFR) != 0)
                {
                    #region 2013-07-03 修正数字信道控件的资源

                    for (int i = 0; i < groupBox76.Controls.Count; i++)
                    {
                        if (groupBox76.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                            res.ApplyResources(groupBox76.Controls[i], groupBox76.Controls[i].Name);
                    }
                    res.ApplyResources(groupBox76, groupBox76.Name);

                    TreeNode[] objsDFR = treeView.Nodes.Find("DFR数字信道节点", true);
                    for (int i = 0; i < objsDFR[0].Nodes.Count; i++)
                    {
                        if (0 == string.Compare(objsDFR[0].Nodes[i].Text, "DFR数字信道" + (i + 1)) || 0 == string.Compare(objsDFR[0].Nodes[i].Text, "DFR Channel" + (i + 1)) || 0 == string.Compare(objsDFR[0].Nodes[i].Text, "DFR數字信道" + (i + 1)))
                        {
                            textBox_DFRCH_ALIAS.Clear();
                            int nameLen = (int)device.DigChParaLenTable[(int)DigParaCH_Enum.CH_ALIAS];
                            objsDFR[0].Nodes[i].Text = res.GetString("CHTYPE_STR[4]") + (i + 1);
                            textBox_DFRCH_ALIAS.Text = objsDFR[0].Nodes[i].Text;
                            String strname = objsDFR[0].Nodes[i].Text;
                            byte[] byname = System.Text.Encoding.Unicode.GetBytes(strname);

                            // The converted form of the name fills the second half of the buffer,
                            // the same way as for DMR channels.
                            byte[] byname1 = System.Text.Encoding.Unicode.GetBytes(getConvertString(strname));
                            byte[] buf = new byte[nameLen];
                            buf[0] = (byte)byname.Length;
                            for (int k = 0; k < byname.Length; k++) buf[k + 1] = byname[k];
                            buf[(nameLen / 2)] = (byte)byname1.Length;
                            for (int k = 0; k < byname1.Length; k++) buf[k + (nameLen / 2) + 1] = byname1[k];
                            if (RadioDFRChInfoList[i].ContainsKey((byte)DigParaCH_Enum.CH_ALIAS))
                            {
                                RadioDFRChInfoList[i].Remove((byte)DigParaCH_Enum.CH_ALIAS);
                            }
                            RadioDFRChInfoList[i].Add((byte)DigParaCH_Enum.CH_ALIAS, buf);
                        }
                    }

                    for (int i = 0; i < groupBox79.Controls.Count; i++)
                    {
                        if (groupBox79.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                            res.ApplyResources(groupBox79.Controls[i], groupBox79.Controls[i].Name);
                    }
                    res.ApplyResources(groupBox79, groupBox79.Name);

                    for (int i = 0; i < groupBox78.Controls.Count; i++)
                    {
                        if (groupBox78.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                            res.ApplyResources(groupBox78.Controls[i], groupBox78.Controls[i].Name);
                    }
                    res.ApplyResources(groupBox78, groupBox78.Name);

                    for (int i = 0; i < groupBox77.Controls.Count; i++)
                    {
                        if (groupBox77.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                            res.ApplyResources(groupBox77.Controls[i], groupBox77.Controls[i].Name);
                    }
                    res.ApplyResources(groupBox77, groupBox77.Name);

                    res.ApplyResources(label813, label813.Name);
                    res.ApplyResources(button_dfr_freqcopy, button_dfr_freqcopy.Name);
                    i1 = comboBox_dfr_pwrlevel.SelectedIndex;
                    comboBox_dfr_pwrlevel.Items.Clear();
                    comboBox_dfr_pwrlevel.Items.Add(res.GetString("PERLEVEL_STR[0]"));
                    comboBox_dfr_pwrlevel.Items.Add(res.GetString("PERLEVEL_STR[1]"));
                    comboBox_dfr_pwrlevel.SelectedIndex = i1;
                    // The DFR transmit admit box has two TXADMIT_STR entries, one fewer than the
                    // DMR, DPMR and NXDN boxes.
                    i1 = comboBox_dfr_txadmit.SelectedIndex;
                    comboBox_dfr_txadmit.Items.Clear();
                    comboBox_dfr_txadmit.Items.Add(res.GetString("TXADMIT_STR[0]"));
                    comboBox_dfr_txadmit.Items.Add(res.GetString("TXADMIT_STR[1]"));
                    comboBox_dfr_txadmit.SelectedIndex = i1;
                    i1 = comboBox_dfr_tx_timeout.SelectedIndex;
                    comboBox_dfr_tx_timeout.Items.RemoveAt(0);
                    comboBox_dfr_tx_timeout.Items.Insert(0, res.GetString("TIMEOUT_STR[0]"));
                    comboBox_dfr_tx_timeout.SelectedIndex = i1;
                    #endregion
                }
                #region 2013-07-03 修正扩展控件的资源
                for (int i = 0; i < groupBox22.Controls.Count; i++)
                {
                    if (groupBox22.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox22.Controls[i], groupBox22.Controls[i].Name);
                }
                res.ApplyResources(groupBox22, groupBox22.Name);
                #endregion
                // Analog channel aliases size their buffer from AnalogChParaLenTable but otherwise
                // use the same two-part layout as the digital channels. The analog parameter page
                // below is localized whether or not the analog bit is set.
                if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_ANALOG) > 0)
                {
                    #region 2013-07-03 修正模拟信道节点的资源
                    TreeNode[] objsana = treeView.Nodes.Find("模拟信道节点", true);
                    for (int i = 0; i < objsana[0].Nodes.Count; i++)
                    {
                        if (0 == string.Compare(objsana[0].Nodes[i].Text, "模拟信道" + (i + 1)) || 0 == string.Compare(objsana[0].Nodes[i].Text, "Analog Channel" + (i + 1)) || 0 == string.Compare(objsana[0].Nodes[i].Text, "模擬信道" + (i + 1)))
                        {
                            textBox_ANACH_ALIAS.Clear();

                            int nameLen = (int)device.AnalogChParaLenTable[(int)AalogParaCH_Enum.CH_ALIAS];
                            // Default-named analog channels get CHTYPE_STR[2] plus their 1-based
                            // position, which is written to textBox_ANACH_ALIAS and to
                            // RadioAnalogChInfoList[i].
                            objsana[0].Nodes[i].Text = res.GetString("CHTYPE_STR[2]") + (i + 1);
                            textBox_ANACH_ALIAS.Text = objsana[0].Nodes[i].Text;
                            String strname = objsana[0].Nodes[i].Text;
                            byte[] byname = System.Text.Encoding.Unicode.GetBytes(strname);

                            byte[] byname1 = System.Text.Encoding.Unicode.GetBytes(getConvertString(strname));
                            byte[] buf = new byte[nameLen];
                            buf[0] = (byte)byname.Length;
                            for (int k = 0; k < byname.Length; k++) buf[k + 1] = byname[k];
                            buf[(nameLen / 2)] = (byte)byname1.Length;
                            for (int k = 0; k < byname1.Length; k++) buf[k + (nameLen / 2) + 1] = byname1[k];
                            if (RadioAnalogChInfoList[i].ContainsKey((byte)AalogParaCH_Enum.CH_ALIAS))
                            {
                                RadioAnalogChInfoList[i].Remove((byte)AalogParaCH_Enum.CH_ALIAS);
                            }
                            RadioAnalogChInfoList[i].Add((byte)AalogParaCH_Enum.CH_ALIAS, buf);
                        }
                    }
                    #endregion
                }
                #region 2013-07-03 修正模拟信道参数界面控件的资源

                res.ApplyResources(label450, label450.Name);
                res.ApplyResources(button_ANA_freqcopy, button_ANA_freqcopy.Name);
                for (int i = 0; i < groupBox40.Controls.Count; i++)
                {
                    if (groupBox40.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox40.Controls[i], groupBox40.Controls[i].Name);
                }
                res.ApplyResources(groupBox40, groupBox40.Name);
                // The analog transmit and receive voice type boxes reuse the four TXVOICETYPE_STR
                // keys.
                i1 = comboBox_ANA_TX_VOICETYPE.SelectedIndex;
                comboBox_ANA_TX_VOICETYPE.Items.Clear();
                comboBox_ANA_TX_VOICETYPE.Items.Add(res.GetString("TXVOICETYPE_STR[0]"));
                comboBox_ANA_TX_VOICETYPE.Items.Add(res.GetString("TXVOICETYPE_STR[1]"));
                comboBox_ANA_TX_VOICETYPE.Items.Add(res.GetString("TXVOICETYPE_STR[2]"));
                comboBox_ANA_TX_VOICETYPE.Items.Add(res.GetString("TXVOICETYPE_STR[3]"));
                comboBox_ANA_TX_VOICETYPE.SelectedIndex = i1;

                i1 = comboBox_ANA_pwrlevel.SelectedIndex;
                comboBox_ANA_pwrlevel.Items.Clear();
                comboBox_ANA_pwrlevel.Items.Add(res.GetString("PERLEVEL_STR[0]"));
                comboBox_ANA_pwrlevel.Items.Add(res.GetString("PERLEVEL_STR[1]"));
                comboBox_ANA_pwrlevel.SelectedIndex = i1;

                i1 = comboBox_ANA_txadmit.SelectedIndex;
                comboBox_ANA_txadmit.Items.Clear();
                // The analog transmit admit box uses its own ANA_TXADMIT_STR keys with four
                // entries, unlike the digital pages.
                comboBox_ANA_txadmit.Items.Add(res.GetString("ANA_TXADMIT_STR[0]"));
                comboBox_ANA_txadmit.Items.Add(res.GetString("ANA_TXADMIT_STR[1]"));
                comboBox_ANA_txadmit.Items.Add(res.GetString("ANA_TXADMIT_STR[2]"));
                comboBox_ANA_txadmit.Items.Add(res.GetString("ANA_TXADMIT_STR[3]"));
                comboBox_ANA_txadmit.SelectedIndex = i1;

                // As on the digital pages, only the first timeout entry is swapped and the saved
                // index is reapplied.
                i1 = comboBox_ANA_tx_timeout.SelectedIndex;
                comboBox_ANA_tx_timeout.Items.RemoveAt(0);
                comboBox_ANA_tx_timeout.Items.Insert(0, res.GetString("TIMEOUT_STR[0]"));
                comboBox_ANA_tx_timeout.SelectedIndex = i1;

                for (int i = 0; i < groupBox39.Controls.Count; i++)
                {
                    if (groupBox39.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox39.Controls[i], groupBox39.Controls[i].Name);
                }
                res.ApplyResources(groupBox39, groupBox39.Name);

                i1 = comboBox_ANA_RX_VOICETYPE.SelectedIndex;
                comboBox_ANA_RX_VOICETYPE.Items.Clear();
                comboBox_ANA_RX_VOICETYPE.Items.Add(res.GetString("TXVOICETYPE_STR[0]"));
                comboBox_ANA_RX_VOICETYPE.Items.Add(res.GetString("TXVOICETYPE_STR[1]"));
                comboBox_ANA_RX_VOICETYPE.Items.Add(res.GetString("TXVOICETYPE_STR[2]"));
                comboBox_ANA_RX_VOICETYPE.Items.Add(res.GetString("TXVOICETYPE_STR[3]"));
                comboBox_ANA_RX_VOICETYPE.SelectedIndex = i1;

                for (int i = 0; i < groupBox42.Controls.Count; i++)
                {
                    if (groupBox42.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox42.Controls[i], groupBox42.Controls[i].Name);
                }
                res.ApplyResources(groupBox42, groupBox42.Name);
                #endregion
                // The DPMR block renames default-named channels with CHTYPE_STR[0] and the
                // two-part alias buffer, then rebuilds the vocoder box and the transmit and
                // receive pages.
                if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DPMR) != 0)
                {
                    #region 2013-07-03 修正DPMR数字信道节点的资源
                    TreeNode[] objsdpmr = treeView.Nodes.Find("DPMR数字信道节点", true);
                    for (int i = 0; i < objsdpmr[0].Nodes.Count; i++)
                    {
                        if (0 == string.Compare(objsdpmr[0].Nodes[i].Text, "DPMR数字信道" + (i + 1)) || 0 == string.Compare(objsdpmr[0].Nodes[i].Text, "DPMRDigiCh" + (i + 1)) || 0 == string.Compare(objsdpmr[0].Nodes[i].Text, "DPMR數字信道" + (i + 1)))
                        {
                            textBox_DPMRCH_ALIAS.Clear();

                            int nameLen = (int)device.DigChParaLenTable[(int)DigParaCH_Enum.CH_ALIAS];
                            objsdpmr[0].Nodes[i].Text = res.GetString("CHTYPE_STR[0]") + (i + 1);
                            textBox_DPMRCH_ALIAS.Text = objsdpmr[0].Nodes[i].Text;
                            String strname = objsdpmr[0].Nodes[i].Text;
                            byte[] byname = System.Text.Encoding.Unicode.GetBytes(strname);

                            byte[] byname1 = System.Text.Encoding.Unicode.GetBytes(getConvertString(strname));
                            byte[] buf = new byte[nameLen];
                            buf[0] = (byte)byname.Length;
                            for (int k = 0; k < byname.Length; k++) buf[k + 1] = byname[k];
                            buf[(nameLen / 2)] = (byte)byname1.Length;
                            for (int k = 0; k < byname1.Length; k++) buf[k + (nameLen / 2) + 1] = byname1[k];
                            if (RadioDPMRChInfoList[i].ContainsKey((byte)DigParaCH_Enum.CH_ALIAS))
                            {
                                RadioDPMRChInfoList[i].Remove((byte)DigParaCH_Enum.CH_ALIAS);
                            }
                            RadioDPMRChInfoList[i].Add((byte)DigParaCH_Enum.CH_ALIAS, buf);
                        }
                    }
                    #endregion
                    #region 2013-07-03 修正DPMR信道参数界面控件的资源

                    #region 2013-07-09 修正DPMR数字信道下拉框的资源
                    i1 = comboBox_DPMR_VOCSEL.SelectedIndex;
                    comboBox_DPMR_VOCSEL.Items.Clear();
                    VocoderSelect(comboBox_DPMR_VOCSEL);
                    comboBox_DPMR_VOCSEL.SelectedIndex = i1;
                    #endregion

                    res.ApplyResources(label451, label451.Name);
                    res.ApplyResources(button_dpmr_freqcopy, button_dpmr_freqcopy.Name);


                    for (int i = 0; i < groupBox25.Controls.Count; i++)
                    {
                        if (groupBox25.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                            res.ApplyResources(groupBox25.Controls[i], groupBox25.Controls[i].Name);
                    }
                    res.ApplyResources(groupBox25, groupBox25.Name);
                    // The DPMR power, admit, timeout and emergency list boxes are rebuilt with the
                    // same keys and counts as their DMR counterparts.
                    i1 = comboBox_dpmr_pwrlevel.SelectedIndex;
                    comboBox_dpmr_pwrlevel.Items.Clear();
                    comboBox_dpmr_pwrlevel.Items.Add(res.GetString("PERLEVEL_STR[0]"));
                    comboBox_dpmr_pwrlevel.Items.Add(res.GetString("PERLEVEL_STR[1]"));
                    comboBox_dpmr_pwrlevel.SelectedIndex = i1;
                    i1 = comboBox_dpmr_txadmit.SelectedIndex;
                    comboBox_dpmr_txadmit.Items.Clear();
                    comboBox_dpmr_txadmit.Items.Add(res.GetString("TXADMIT_STR[0]"));
                    comboBox_dpmr_txadmit.Items.Add(res.GetString("TXADMIT_STR[1]"));
                    comboBox_dpmr_txadmit.Items.Add(res.GetString("TXADMIT_STR[2]"));
                    comboBox_dpmr_txadmit.SelectedIndex = i1;
                    i1 = comboBox_dpmr_tx_timeout.SelectedIndex;
                    comboBox_dpmr_tx_timeout.Items.RemoveAt(0);
                    comboBox_dpmr_tx_timeout.Items.Insert(0, res.GetString("TIMEOUT_STR[0]"));
                    comboBox_dpmr_tx_timeout.SelectedIndex = i1;

                    i1 = comboBox_dpmr_digurgcalllistnum.SelectedIndex;
                    comboBox_dpmr_digurgcalllistnum.Items.Clear();
                    comboBox_dpmr_digurgcalllistnum.Items.Add(res.GetString("EMERCALLLIST_STR[0]"));
                    comboBox_dpmr_digurgcalllistnum.Items.Add(res.GetString("EMERCALLLIST_STR[1]"));
                    comboBox_dpmr_digurgcalllistnum.SelectedIndex = i1;

                    for (int i = 0; i < groupBox24.Controls.Count; i++)
                    {
                        if (groupBox24.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                            res.ApplyResources(groupBox24.Controls[i], groupBox24.Controls[i].Name);
                    }
                    res.ApplyResources(groupBox24, groupBox24.Name);

                    for (int i = 0; i < groupBox21.Controls.Count; i++)
                    {
                        if (groupBox21.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                            res.ApplyResources(groupBox21.Controls[i], groupBox21.Controls[i].Name);
                    }
                    res.ApplyResources(groupBox21, groupBox21.Name);
                    #endregion
                }
                #region 2013-08-30 增加NXDN数字信道节点
                // The NXDN common setting group is localized even when the NXDN bit is clear; the
                // rest of the NXDN channel page follows only when the bit is set.
                for (int i = 0; i < groupBox_nxdn_channel_common_setting.Controls.Count; i++)
                {
                    if (groupBox_nxdn_channel_common_setting.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox_nxdn_channel_common_setting.Controls[i], groupBox_nxdn_channel_common_setting.Controls[i].Name);
                }
                res.ApplyResources(groupBox_nxdn_channel_common_setting, groupBox_nxdn_channel_common_setting.Name);
                if((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_NXDN) != 0)
                {
                    TreeNode[] objsnxdn = treeView.Nodes.Find("NXDN数字信道节点", true);
                    for (int i = 0; i < objsnxdn[0].Nodes.Count; i++)
                    {
                        // NXDN node text is compared after trailing NUL characters are trimmed, so
                        // a name carrying zero padding still counts as the default.
                        if (0 == string.Compare(objsnxdn[0].Nodes[i].Text.TrimEnd('\0'), "NXDN数字信道" + (i + 1)) || 0 == string.Compare(objsnxdn[0].Nodes[i].Text.TrimEnd('\0'), "NXDNDigitCh" + (i + 1)) || 0 == string.Compare(objsnxdn[0].Nodes[i].Text.TrimEnd('\0'), "NXDN數字信道" + (i + 1)))
                        {
                            textBox_NXDNCH_ALIAS.Clear();

                            objsnxdn[0].Nodes[i].Text = res.GetString("CHTYPE_STR[5]") + (i + 1);
                            textBox_NXDNCH_ALIAS.Text = objsnxdn[0].Nodes[i].Text.TrimEnd('\0');
                            String strname = objsnxdn[0].Nodes[i].Text.TrimEnd('\0');
                            byte[] byname = System.Text.Encoding.Unicode.GetBytes(strname);
                            // Unlike the other channel types, the NXDN alias buffer holds only one
                            // length-prefixed UTF-16 copy, with nothing written at the half-way
                            // point.
                            byte[] buf = new byte[device.DigChParaLenTable[(int)DigParaCH_Enum.CH_ALIAS]];
                            buf[0] = (byte)byname.Length;
                            for (int k = 0; k < byname.Length; k++) buf[k + 1] = byname[k];
                            if (RadioNXDNChInfoList[i].ContainsKey((byte)DigParaCH_Enum.CH_ALIAS))
                            {
                                RadioNXDNChInfoList[i].Remove((byte)DigParaCH_Enum.CH_ALIAS);
                            }
                            RadioNXDNChInfoList[i].Add((byte)DigParaCH_Enum.CH_ALIAS, buf);
                        }
                    }

                    // The NXDN vocoder, power, admit, timeout and emergency list boxes follow the
                    // same save, refill and restore rule as the other digital pages.
                    i1 = comboBox_NXDN_VOCSEL.SelectedIndex;
                    comboBox_NXDN_VOCSEL.Items.Clear();
                    VocoderSelect(comboBox_NXDN_VOCSEL);
                    comboBox_NXDN_VOCSEL.SelectedIndex = i1;

                    res.ApplyResources(label_nxdn_channel_freq_offset, label_nxdn_channel_freq_offset.Name);
                    res.ApplyResources(button_NXDN_freqcopy, button_NXDN_freqcopy.Name);
                    for (int i = 0; i < groupBox_nxdn_channel_tx_setting.Controls.Count; i++)
                    {
                        if (groupBox_nxdn_channel_tx_setting.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                            res.ApplyResources(groupBox_nxdn_channel_tx_setting.Controls[i], groupBox_nxdn_channel_tx_setting.Controls[i].Name);
                    }
                    res.ApplyResources(groupBox_nxdn_channel_tx_setting, groupBox_nxdn_channel_tx_setting.Name);

                    i1 = comboBox_NXDN_pwrlevel.SelectedIndex;
                    comboBox_NXDN_pwrlevel.Items.Clear();
                    comboBox_NXDN_pwrlevel.Items.Add(res.GetString("PERLEVEL_STR[0]"));
                    comboBox_NXDN_pwrlevel.Items.Add(res.GetString("PERLEVEL_STR[1]"));
                    comboBox_NXDN_pwrlevel.SelectedIndex = i1;
                    i1 = comboBox_NXDN_txadmit.SelectedIndex;
                    comboBox_NXDN_txadmit.Items.Clear();
                    comboBox_NXDN_txadmit.Items.Add(res.GetString("TXADMIT_STR[0]"));
                    comboBox_NXDN_txadmit.Items.Add(res.GetString("TXADMIT_STR[1]"));
                    comboBox_NXDN_txadmit.Items.Add(res.GetString("TXADMIT_STR[2]"));
                    comboBox_NXDN_txadmit.SelectedIndex = i1;
                    i1 = comboBox_NXDN_tx_timeout.SelectedIndex;
                    comboBox_NXDN_tx_timeout.Items.RemoveAt(0);
                    comboBox_NXDN_tx_timeout.Items.Insert(0, res.GetString("TIMEOUT_STR[0]"));
                    comboBox_NXDN_tx_timeout.SelectedIndex = i1;

                    i1 = comboBox_NXDN_digurgcalllistnum.SelectedIndex;
                    comboBox_NXDN_digurgcalllistnum.Items.Clear();
                    comboBox_NXDN_digurgcalllistnum.Items.Add(res.GetString("EMERCALLLIST_STR[0]"));
                    comboBox_NXDN_digurgcalllistnum.Items.Add(res.GetString("EMERCALLLIST_STR[1]"));
                    comboBox_NXDN_digurgcalllistnum.SelectedIndex = i1;

                    for (int i = 0; i < groupBox_nxdn_channel_rx_setting.Controls.Count; i++)
                    {
                        if (groupBox_nxdn_channel_rx_setting.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                            res.ApplyResources(groupBox_nxdn_channel_rx_setting.Controls[i], groupBox_nxdn_channel_rx_setting.Controls[i].Name);
                    }
                    res.ApplyResources(groupBox_nxdn_channel_rx_setting, groupBox_nxdn_channel_rx_setting.Name);

                    for (int i = 0; i < groupBox_nxdn_channel_encryption_setting.Controls.Count; i++)
                    {
                        if (groupBox_nxdn_channel_encryption_setting.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                            res.ApplyResources(groupBox_nxdn_channel_encryption_setting.Controls[i], groupBox_nxdn_channel_encryption_setting.Controls[i].Name);
                    }
                    res.ApplyResources(groupBox_nxdn_channel_encryption_setting, groupBox_nxdn_channel_encryption_setting.Name);
                }
                #endregion
                #region 2013-07-03 修正增强型电台有条件唤醒控件的资源
                // These controls are localized in both feature configurations, since no feature
                // bit guards them.
                for (int i = 0; i < groupBox23.Controls.Count; i++)
                {
                    if (groupBox23.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox23.Controls[i], groupBox23.Controls[i].Name);
                }
                res.ApplyResources(groupBox23, groupBox23.Name);
                res.ApplyResources(label283, label283.Name);


                #endregion
                #region 2013-07-03 修正混合信道界面控件的资源

                // Mixed channels size their buffer from MiscChParaLenTable and use CHTYPE_STR[3]
                // with the two-part alias layout.
                if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_MISC) > 0)
                {
                    TreeNode[] objsmix = treeView.Nodes.Find("混合信道节点", true);
                    for (int i = 0; i < objsmix[0].Nodes.Count; i++)
                    {
                        if (0 == string.Compare(objsmix[0].Nodes[i].Text, "混合信道" + (i + 1)) || 0 == string.Compare(objsmix[0].Nodes[i].Text, "Mixed Channel" + (i + 1)) || 0 == string.Compare(objsmix[0].Nodes[i].Text, "混合信道" + (i + 1)))
                        {
                            textBox_MISCCH_ALIAS.Clear();

                            int nameLen = (int)device.MiscChParaLenTable[(int)MiscCHParaCH_Enum.CH_ALIAS];
                            objsmix[0].Nodes[i].Text = res.GetString("CHTYPE_STR[3]") + (i + 1);
                            textBox_MISCCH_ALIAS.Text = objsmix[0].Nodes[i].Text;
                            String strname = objsmix[0].Nodes[i].Text;
                            byte[] byname = System.Text.Encoding.Unicode.GetBytes(strname);

                            byte[] byname1 = System.Text.Encoding.Unicode.GetBytes(getConvertString(strname));
                            byte[] buf = new byte[nameLen];
                            buf[0] = (byte)byname.Length;
                            for (int k = 0; k < byname.Length; k++) buf[k + 1] = byname[k];
                            buf[(nameLen / 2)] = (byte)byname1.Length;
                            for (int k = 0; k < byname1.Length; k++) buf[k + (nameLen / 2) + 1] = byname1[k];
                            if (RadioMiscChInfoList[i].ContainsKey((byte)MiscCHParaCH_Enum.CH_ALIAS))
                            {
                                RadioMiscChInfoList[i].Remove((byte)MiscCHParaCH_Enum.CH_ALIAS);
                            }
                            RadioMiscChInfoList[i].Add((byte)MiscCHParaCH_Enum.CH_ALIAS, buf);
                        }

                    }

                    // The digital type box lists only protocols whose feature bits are set, in the
                    // fixed order DPMR, DMR, DFR, NXDN, so an index is a position among the
                    // enabled protocols. For example, with only DMR and NXDN enabled, index 0
                    // means DMR and 1 means NXDN. The restored index therefore assumes the feature
                    // bits have not changed since it was chosen.
                    i1 = comboBox_MISC_DIGTYPE.SelectedIndex;
                    comboBox_MISC_DIGTYPE.Items.Clear();
                    if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DPMR) != 0)
                        comboBox_MISC_DIGTYPE.Items.Add(res.GetString("CHTYPE_STR[0]"));
                    if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DMR) != 0)
                        comboBox_MISC_DIGTYPE.Items.Add(res.GetString("CHTYPE_STR[1]"));
                    if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DFR) != 0)
                        comboBox_MISC_DIGTYPE.Items.Add(res.GetString("CHTYPE_STR[4]"));
                    if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_NXDN) != 0)
                        comboBox_MISC_DIGTYPE.Items.Add(res.GetString("CHTYPE_STR[5]"));
                    comboBox_MISC_DIGTYPE.SelectedIndex = i1;

                    // The mixed transmit mode box gets two MIXC_TX_MODE_STR entries.
                    i1 = comboBox_MISC_TX_MODE.SelectedIndex;
                    comboBox_MISC_TX_MODE.Items.Clear();
                    comboBox_MISC_TX_MODE.Items.Add(res.GetString("MIXC_TX_MODE_STR[0]"));
                    comboBox_MISC_TX_MODE.Items.Add(res.GetString("MIXC_TX_MODE_STR[1]"));
                    comboBox_MISC_TX_MODE.SelectedIndex = i1;
                }
                #endregion
                // For groupBox84, groupBox87 and the VFO A and B groups, only the labels are
                // localized here; their captions are not reapplied.
                for (int i = 0; i < groupBox84.Controls.Count; i++)
                {
                    if (groupBox84.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox84.Controls[i], groupBox84.Controls[i].Name);
                }
                for (int i = 0; i < groupBox_VFOA_DMR.Controls.Count; i++)
                {
                    if (groupBox_VFOA_DMR.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox_VFOA_DMR.Controls[i], groupBox_VFOA_DMR.Controls[i].Name);
                }
                for (int i = 0; i < groupBox_VFOA_ANA.Controls.Count; i++)
                {
                    if (groupBox_VFOA_ANA.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox_VFOA_ANA.Controls[i], groupBox_VFOA_ANA.Controls[i].Name);
                }
                for (int i = 0; i < groupBox_VFOA_MIX.Controls.Count; i++)
                {
                    if (groupBox_VFOA_MIX.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox_VFOA_MIX.Controls[i], groupBox_VFOA_MIX.Controls[i].Name);
                }
                for (int i = 0; i < groupBox87.Controls.Count; i++)
                {
                    if (groupBox87.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox87.Controls[i], groupBox87.Controls[i].Name);
                }
                for (int i = 0; i < groupBox_VFOB_DMR.Controls.Count; i++)
                {
                    if (groupBox_VFOB_DMR.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox_VFOB_DMR.Controls[i], groupBox_VFOB_DMR.Controls[i].Name);
                }
                for (int i = 0; i < groupBox_VFOB_ANA.Controls.Count; i++)
                {
                    if (groupBox_VFOB_ANA.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox_VFOB_ANA.Controls[i], groupBox_VFOB_ANA.Controls[i].Name);
                }
                for (int i = 0; i < groupBox_VFOB_MIX.Controls.Count; i++)
                {
                    if (groupBox_VFOB_MIX.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox_VFOB_MIX.Controls[i], groupBox_VFOB_MIX.Controls[i].Name);
                }
                #region 2013-07-03 修正漫游功能控件的资源

                // The roaming group gets its labels and caption in the usual order.
                for (int i = 0; i < groupBox26.Controls.Count; i++)
                {
                    if (groupBox26.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox26.Controls[i], groupBox26.Controls[i].Name);
                }
                res.ApplyResources(groupBox26, groupBox26.Name);
                #endregion
                #region 2013-08-30 对NXDN进行汉化

                // The NXDN base setting labels are localized through the group loop and again
                // individually by name. The individual calls reach labels that may sit outside
                // this group's direct children.
                for (int i = 0; i < groupBox_nxdn_base_setting.Controls.Count; i++)
                {
                    if (groupBox_nxdn_base_setting.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox_nxdn_base_setting.Controls[i], groupBox_nxdn_base_setting.Controls[i].Name);
                }
                res.ApplyResources(label_nxdn_ownid_new, label_nxdn_ownid_new.Name);
                res.ApplyResources(label_nxdn_sms_ack_waittime, label_nxdn_sms_ack_waittime.Name);
                res.ApplyResources(label_nxdn_call_ack_fail_resend_time, label_nxdn_call_ack_fail_resend_time.Name);
                res.ApplyResources(label_nxdn_call_ack_waittime, label_nxdn_call_ack_waittime.Name);
                res.ApplyResources(label_nxdn_remote_send_waittime, label_nxdn_remote_send_waittime.Name);
                res.ApplyResources(label_nxdn_call_hangtime, label_nxdn_call_hangtime.Name);
                res.ApplyResources(label_nxdn_voice_delay, label_nxdn_voice_delay.Name);
                res.ApplyResources(label_nxdn_sms_ack_fail_resend_times, label_nxdn_sms_ack_fail_resend_times.Name);
                res.ApplyResources(label_nxdn_tx_preamble_num, label_nxdn_tx_preamble_num.Name);
                res.ApplyResources(groupBox_nxdn_base_setting, groupBox_nxdn_base_setting.Name);
                // Only the first wait-time entry comes from resources; the millisecond entries are
                // fixed text. All five items are rebuilt, so the saved index maps to the same
                // position.
                int i10 = comboBox_NXDNbaseinfo_txwaittime.SelectedIndex;
                comboBox_NXDNbaseinfo_txwaittime.Items.Clear();
                comboBox_NXDNbaseinfo_txwaittime.Items.Add(res.GetString("NXDNbaseinfo_txwaittime[0]"));
                comboBox_NXDNbaseinfo_txwaittime.Items.Add("40ms");
                comboBox_NXDNbaseinfo_txwaittime.Items.Add("80ms");
                comboBox_NXDNbaseinfo_txwaittime.Items.Add("160ms");
                comboBox_NXDNbaseinfo_txwaittime.Items.Add("320ms");
                comboBox_NXDNbaseinfo_txwaittime.SelectedIndex = i10;
                #endregion
                #region 2014-01-09 修正数字加密密钥列表的资源

                for (int i = 0; i < groupBox_digital_encryption_keyList.Controls.Count; i++)
                {
                    if (groupBox_digital_encryption_keyList.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox_digital_encryption_keyList.Controls[i], groupBox_digital_encryption_keyList.Controls[i].Name);
                }
                // The four key-list buttons are localized by name, because they are not Labels and
                // so the loop above skips them.
                res.ApplyResources(button_dig_encryption_keyList_add, button_dig_encryption_keyList_add.Name);
                res.ApplyResources(button_dig_encryption_keyList_remove, button_dig_encryption_keyList_remove.Name);
                res.ApplyResources(button_dig_encryption_keyList_import, button_dig_encryption_keyList_import.Name);
                res.ApplyResources(button_dig_encryption_keyList_export, button_dig_encryption_keyList_export.Name);
                // While each column's resources are applied, isResponseCellValueChanged is cleared
                // whenever the grid's current cell is in column 3. The check repeats on every pass
                // of the loop.
                for (int i = 0; i < dataGridView_digital_encryption_keyList.ColumnCount; i++)
                {
                    if (dataGridView_digital_encryption_keyList.CurrentCell != null && dataGridView_digital_encryption_keyList.CurrentCell.ColumnIndex == 3)
                        isResponseCellValueChanged = false;
                    res.ApplyResources(dataGridView_digital_encryption_keyList.Columns[i], dataGridView_digital_encryption_keyList.Columns[i].Name);
                }
                // The key length column normally gets four DigEncryptionType_STR entries, but for
                // THREE_MODE with the NXDN-plus-analog preload it gets only the first.
                dataGridViewComboBoxColumn_dig_encryption_keyList_keylength.Items.Clear();
                if ((versionType == VersionType.THREE_MODE) && (FormPreload.preload_protocol == PreloadProtocol.PRO_NXDN_AND_ANA))
                {
                    dataGridViewComboBoxColumn_dig_encryption_keyList_keylength.Items.Add(res.GetString("DigEncryptionType_STR[0]"));
                }
                else
                {
                    for (int i = 0; i < 4; i++)
                    {
                        dataGridViewComboBoxColumn_dig_encryption_keyList_keylength.Items.Add(res.GetString("DigEncryptionType_STR[" + i + "]"));
                    }
                }

                // Column 2 of each key row shows the type text picked by the stored type byte; for
                // example, a byte of 2 shows DigEncryptionType_STR[2]. Grid row index and
                // DigEncryptionKeyList index are the same position, so the grid must not have more
                // rows than the list has entries.
                for (int index = 0; index < dataGridView_digital_encryption_keyList.Rows.Count; index++)
                {
                    byte[] buf = new byte[0];
                    bool ok = DigEncryptionKeyList[index].TryGetValue((byte)DigEncryptionKeyList_Enum.DIGITAL_ENCRYPTION_KEY_TYPE, out buf);
                    if (ok)
                        dataGridView_digital_encryption_keyList.Rows[index].Cells[2].Value = res.GetString("DigEncryptionType_STR[" + buf[0] + "]");
                }

                for (int index = 0; index < DigEncryptionKeyList.Count; index++)
                {
                    byte[] recvbuf = new byte[0];
                    string str = "";
                    // Stored key names are decoded by skipping the length byte at index 0 and
                    // reading everything after it as UTF-16.
                    bool ok = DigEncryptionKeyList[index].TryGetValue((byte)DigEncryptionKeyList_Enum.DIGITAL_ENCRYPTION_KEY_NAME, out recvbuf);
                    if (ok)
                    {
                        // The entry must hold at least the length byte; a zero-length buffer would
                        // give a negative array size here and throw.
                        byte[] byuncoode = new byte[recvbuf.Length - 1];
                        Array.Copy(recvbuf, 1, byuncoode, 0, byuncoode.Length);
                        str = System.Text.Encoding.Unicode.GetString(byuncoode);
                        // A name equal to a default spelling plus its 1-based position is replaced
                        // with EncryptionKey_STR[0] plus the position. For example, the second
                        // entry named "Encryption Key2" becomes the localized text followed by 2,
                        // in a fresh buffer sized from DigEncryptionKeyListLenTable.
                        if ((0 == string.Compare(str, "Encryption Key" + (index + 1))) || (0 == string.Compare(str, "加密密钥" + (index + 1))) || (0 == string.Compare(str, "加密密鑰" + (index + 1))))
                        {
                            string strname = res.GetString("EncryptionKey_STR[0]") + (index + 1);
                            byte[] byname = System.Text.Encoding.Unicode.GetBytes(strname);
                            byte[] buf = new byte[device.DigEncryptionKeyListLenTable[(int)DigEncryptionKeyList_Enum.DIGITAL_ENCRYPTION_KEY_NAME]];
                            buf[0] = (byte)byname.Length;
                            for (int k = 0; k < byname.Length; k++) buf[k + 1] = byname[k];
                            if (DigEncryptionKeyList[index].ContainsKey((byte)DigEncryptionKeyList_Enum.DIGITAL_ENCRYPTION_KEY_NAME))
                            {
                                DigEncryptionKeyList[index].Remove((byte)DigEncryptionKeyList_Enum.DIGITAL_ENCRYPTION_KEY_NAME);
                            }
                            DigEncryptionKeyList[index].Add((byte)DigEncryptionKeyList_Enum.DIGITAL_ENCRYPTION_KEY_NAME, buf);
                        }
                    }
                }
                #endregion
                #region 2013-08-08 修正单呼列表界面的资源
                for (int i = 0; i < groupBox_callidlist.Controls.Count; i++)
                {
                    if (groupBox_callidlist.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox_callidlist.Controls[i], groupBox_callidlist.Controls[i].Name);
                }
                res.ApplyResources(button_callidlist_creat, button_callidlist_creat.Name);
                res.ApplyResources(button_callidlist_insert, button_callidlist_insert.Name);
                res.ApplyResources(button_callidlist_remove, button_callidlist_remove.Name);

                // CALLIDLIST_NAME_STR is a shared array, updated here so any other code building
                // call-list names picks up the new language.
                CALLIDLIST_NAME_STR[0] = res.GetString("CALLIDLIST_NAME_STR[0]");
                CALLIDLIST_NAME_STR[1] = res.GetString("CALLIDLIST_NAME_STR[1]");
                for (int i = 0; i < dataGridView_idlist.ColumnCount; i++)
                {
                    res.ApplyResources(dataGridView_idlist.Columns[i], dataGridView_idlist.Columns[i].Name);
                }
                // The call format column is rebuilt with three CallIdFormat_STR entries, matching
                // the format byte values the rows below turn into text.
                Column_dmr_callformat.Items.Clear();
                for (int i = 0; i < 3; i++)
                {
                    Column_dmr_callformat.Items.Add(res.GetString("CallIdFormat_STR[" + i + "]"));
                }
                #endregion
                #region 2013-08-22 修复这个个人节点的功能
                // The list shown in the grid is read from the caption's first 4 or 3 characters,
                // compared case- and culture-sensitively; a caption starting with "DMR" fails the
                // DPMR test and matches the second. Column 2 of each row then gets the text picked
                // by that list's stored format byte, with grid row index used as list index.
                if (0 == string.Compare(groupBox_callidlist.Text, 0, "DPMR", 0, 4))
                {
                    for (int index = 0; index < dataGridView_idlist.Rows.Count; index++)
                    {
                        byte[] buf = new byte[0];
                        bool ok = CommonDPMRCallIdList[index].TryGetValue((byte)CommonCallIdList_Enum.CALLIDLIST_CALLFORMAT, out buf);
                        if (ok)
                            dataGridView_idlist.Rows[index].Cells[2].Value = res.GetString("CallIdFormat_STR[" + buf[0] + "]");
                    }
                }
                else if (0 == string.Compare(groupBox_callidlist.Text, 0, "DMR", 0, 3))
                {
                    for (int index = 0; index < dataGridView_idlist.Rows.Count; index++)
                    {
                        byte[] buf = new byte[0];
                        bool ok = CommonDMRCallIdList[index].TryGetValue((byte)CommonCallIdList_Enum.CALLIDLIST_CALLFORMAT, out buf);
                        if (ok)
                            dataGridView_idlist.Rows[index].Cells[2].Value = res.GetString("CallIdFormat_STR[" + buf[0] + "]");
                    }
                }
                else if (0 == string.Compare(groupBox_callidlist.Text, 0, "DFR", 0, 3))
                {
                    for (int index = 0; index < dataGridView_idlist.Rows.Count; index++)
                    {
                        byte[] buf = new byte[0];
                        bool ok = CommonDFRCallIdList[index].TryGetValue((byte)CommonCallIdList_Enum.CALLIDLIST_CALLFORMAT, out buf);
                        if (ok)
                            dataGridView_idlist.Rows[index].Cells[2].Value = res.GetString("CallIdFormat_STR[" + buf[0] + "]");
                    }
                }
                else if (0 == string.Compare(groupBox_callidlist.Text, 0, "NXDN", 0, 4))
                {
                    for (int index = 0; index < dataGridView_idlist.Rows.Count; index++)
                    {
                        byte[] buf = new byte[0];
                        bool ok = CommonNXDNCallIdList[index].TryGetValue((byte)CommonCallIdList_Enum.CALLIDLIST_CALLFORMAT, out buf);
                        if (ok)
                            dataGridView_idlist.Rows[index].Cells[2].Value = res.GetString("CallIdFormat_STR[" + buf[0] + "]");
                    }
                }
                // All four call-id lists have their default aliases localized, whichever list the
                // grid shows, each in its own loop. An alias equal to a default contact spelling
                // plus its 1-based position becomes Contact_STR[0] plus that position, decoded and
                // stored the same way as the encryption key names.
                for (int index = 0; index < CommonDPMRCallIdList.Count; index++)
                {
                    byte[] recvbuf = new byte[0];
                    string str = "";
                    bool ok = CommonDPMRCallIdList[index].TryGetValue((byte)CommonCallIdList_Enum.CALLIDLIST_ALIAS, out recvbuf);
                    if (ok)
                    {
                        byte[] byuncoode = new byte[recvbuf.Length - 1];
                        Array.Copy(recvbuf, 1, byuncoode, 0, byuncoode.Length);
                        str = System.Text.Encoding.Unicode.GetString(byuncoode);
                        if ((0 == string.Compare(str, "User" + (index + 1))) || (0 == string.Compare(str, "联系人" + (index + 1))) || (0 == string.Compare(str, "聯繫人" + (index + 1))))
                        {
                            string strname = res.GetString("Contact_STR[0]") + (index + 1);
                            byte[] byname = System.Text.Encoding.Unicode.GetBytes(strname);
                            byte[] buf = new byte[(int)device.CommonCallIdListLenTable[0]];
                            buf[0] = (byte)byname.Length;
                            for (int k = 0; k < byname.Length; k++) buf[k + 1] = byname[k];
                            if (CommonDPMRCallIdList[index].ContainsKey((byte)CommonCallIdList_Enum.CALLIDLIST_ALIAS))
                            {
                                CommonDPMRCallIdList[index].Remove((byte)CommonCallIdList_Enum.CALLIDLIST_ALIAS);
                            }
                            CommonDPMRCallIdList[index].Add((byte)CommonCallIdList_Enum.CALLIDLIST_ALIAS, buf);
                        }
                    }
                }
                // NXDN, DMR and DFR contacts follow the same decode, compare and replace steps,
                // each sizing the new buffer from CommonCallIdListLenTable.
                for (int index = 0; index < CommonNXDNCallIdList.Count; index++)
                {
                    byte[] recvbuf = new byte[0];
                    string str = "";
                    bool ok = CommonNXDNCallIdList[index].TryGetValue((byte)CommonCallIdList_Enum.CALLIDLIST_ALIAS, out recvbuf);
                    if (ok)
                    {
                        byte[] byuncoode = new byte[recvbuf.Length - 1];
                        Array.Copy(recvbuf, 1, byuncoode, 0, byuncoode.Length);
                        str = System.Text.Encoding.Unicode.GetString(byuncoode);
                        if ((0 == string.Compare(str, "User" + (index + 1))) || (0 == string.Compare(str, "联系人" + (index + 1))) || (0 == string.Compare(str, "聯繫人" + (index + 1))))
                        {
                            string strname = res.GetString("Contact_STR[0]") + (index + 1);
                            byte[] byname = System.Text.Encoding.Unicode.GetBytes(strname);
                            byte[] buf = new byte[device.CommonCallIdListLenTable[(int)CommonCallIdList_Enum.CALLIDLIST_ALIAS]];
                            buf[0] = (byte)byname.Length;
                            for (int k = 0; k < byname.Length; k++) buf[k + 1] = byname[k];
                            if (CommonNXDNCallIdList[index].ContainsKey((byte)CommonCallIdList_Enum.CALLIDLIST_ALIAS))
                            {
                                CommonNXDNCallIdList[index].Remove((byte)CommonCallIdList_Enum.CALLIDLIST_ALIAS);
                            }
                            CommonNXDNCallIdList[index].Add((byte)CommonCallIdList_Enum.CALLIDLIST_ALIAS, buf);
                        }
                    }
                }
                for (int index = 0; index < CommonDMRCallIdList.Count; index++)
                {
                    byte[] recvbuf = new byte[0];
                    string str = "";
                    bool ok = CommonDMRCallIdList[index].TryGetValue((byte)CommonCallIdList_Enum.CALLIDLIST_ALIAS, out recvbuf);
                    if (ok)
                    {
                        byte[] byuncoode = new byte[recvbuf.Length - 1];
                        Array.Copy(recvbuf, 1, byuncoode, 0, byuncoode.Length);
                        str = System.Text.Encoding.Unicode.GetString(byuncoode);
                        if ((0 == string.Compare(str, "User" + (index + 1))) || (0 == string.Compare(str, "联系人" + (index + 1))) || (0 == string.Compare(str, "聯繫人" + (index + 1))))
                        {
                            string strname = res.GetString("Contact_STR[0]") + (index + 1);
                            byte[] byname = System.Text.Encoding.Unicode.GetBytes(strname);
                            byte[] buf = new byte[device.CommonCallIdListLenTable[(int)CommonCallIdList_Enum.CALLIDLIST_ALIAS]];
                            buf[0] = (byte)byname.Length;
                            for (int k = 0; k < byname.Length; k++) buf[k + 1] = byname[k];
                            if (CommonDMRCallIdList[index].ContainsKey((byte)CommonCallIdList_Enum.CALLIDLIST_ALIAS))
                            {
                                CommonDMRCallIdList[index].Remove((byte)CommonCallIdList_Enum.CALLIDLIST_ALIAS);
                            }
                            CommonDMRCallIdList[index].Add((byte)CommonCallIdList_Enum.CALLIDLIST_ALIAS, buf);
                        }
                    }
                }
                for (int index = 0; index < CommonDFRCallIdList.Count; index++)
                {
                    byte[] recvbuf = new byte[0];
                    string str = "";
                    bool ok = CommonDFRCallIdList[index].TryGetValue((byte)CommonCallIdList_Enum.CALLIDLIST_ALIAS, out recvbuf);
                    if (ok)
                    {
                        byte[] byuncoode = new byte[recvbuf.Length - 1];
                        Array.Copy(recvbuf, 1, byuncoode, 0, byuncoode.Length);
                        str = System.Text.Encoding.Unicode.GetString(byuncoode);
                        if ((0 == string.Compare(str, "User" + (index + 1))) || (0 == string.Compare(str, "联系人" + (index + 1))) || (0 == string.Compare(str, "聯繫人" + (index + 1))))
                        {
                            string strname = res.GetString("Contact_STR[0]") + (index + 1);
                            byte[] byname = System.Text.Encoding.Unicode.GetBytes(strname);
                            byte[] buf = new byte[device.CommonCallIdListLenTable[(int)CommonCallIdList_Enum.CALLIDLIST_ALIAS]];
                            buf[0] = (byte)byname.Length;
                            for (int k = 0; k < byname.Length; k++) buf[k + 1] = byname[k];
                            if (CommonDFRCallIdList[index].ContainsKey((byte)CommonCallIdList_Enum.CALLIDLIST_ALIAS))
                            {
                                CommonDFRCallIdList[index].Remove((byte)CommonCallIdList_Enum.CALLIDLIST_ALIAS);
                            }
                            CommonDFRCallIdList[index].Add((byte)CommonCallIdList_Enum.CALLIDLIST_ALIAS, buf);
                        }
                    }
                }
                #endregion
                #region 2013-07-03 对快捷呼叫修正资源
                // The quick-call list and quick-call message views are refreshed with argument 0
                // after the contact aliases above have been updated.
                CommonBaseInfoQuicklyCallList_SaveToView(0);
                #endregion
                CommonBaseInfoQuicklyCallsmsg_SaveToView(0);
                for (int i = 0; i < groupBox28.Controls.Count; i++)
                {
                    if (groupBox28.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox28.Controls[i], groupBox28.Controls[i].Name);
                }
                res.ApplyResources(groupBox28, groupBox28.Name);

                // Receive group lists are handled per enabled protocol with their own RXLIST_STR
                // index: 0 for DPMR, 3 for NXDN, 1 for DMR and 2 for DFR. Each parent node must
                // exist when its bit is set.
                if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DPMR) != 0)
                {
                    #region 修正dpmr接收组列表的资源
                    TreeNode[] objszjsub = treeView.Nodes.Find("DPMR接收组列表节点", true);
                    for (int i = 0; i < objszjsub[0].Nodes.Count; i++)
                    {
                        if (0 == string.Compare(objszjsub[0].Nodes[i].Text, "DPMR接收组列表" + (i + 1)) || 0 == string.Compare(objszjsub[0].Nodes[i].Text, "DPMRRXGroupList" + (i + 1)) || 0 == string.Compare(objszjsub[0].Nodes[i].Text, "DPMR接收組列表" + (i + 1)))
                        {
                            // All four protocols share textBox_rxgrouplist_ALIAS, so after every
                            // loop it holds the last list renamed.
                            textBox_rxgrouplist_ALIAS.Clear();
                            objszjsub[0].Nodes[i].Text = res.GetString("RXLIST_STR[0]") + (i + 1);
                            textBox_rxgrouplist_ALIAS.Text = objszjsub[0].Nodes[i].Text;
                            String strname = objszjsub[0].Nodes[i].Text;
                            byte[] byname = System.Text.Encoding.Unicode.GetBytes(strname);
                            byte[] buf = new byte[(int)device.CommonRxGroupListLenTable[(int)CommonRxGroupList_Enum.RXGROUPLIST_ALIAS]];
                            buf[0] = (byte)byname.Length;
                            for (int k = 0; k < byname.Length; k++) buf[k + 1] = byname[k];
                            if (CommonDPMRRxGroupList[i].ContainsKey((byte)CommonRxGroupList_Enum.RXGROUPLIST_ALIAS))
                            {
                                CommonDPMRRxGroupList[i].Remove((byte)CommonRxGroupList_Enum.RXGROUPLIST_ALIAS);
                            }
                            CommonDPMRRxGroupList[i].Add((byte)CommonRxGroupList_Enum.RXGROUPLIST_ALIAS, buf);
                        }
                    }
                    #endregion
                }
                if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_NXDN) != 0)
                {
                    #region 修正NXDN接收组列表的资源
                    TreeNode[] objszjsub = treeView.Nodes.Find("NXDN接收组列表节点", true);
                    for (int i = 0; i < objszjsub[0].Nodes.Count; i++)
                    {
                        // The NXDN check accepts a fourth default spelling besides the three used
                        // for the other protocols.
                        if (0 == string.Compare(objszjsub[0].Nodes[i].Text, "NXDN接收组列表" + (i + 1)) || 0 == string.Compare(objszjsub[0].Nodes[i].Text, "NXDNRXGroupList" + (i + 1)) || 0 == string.Compare(objszjsub[0].Nodes[i].Text, "NXDN接收組列表" + (i + 1)) || 0 == string.Compare(objszjsub[0].Nodes[i].Text, "NXDN Group List" + (i + 1)))
                        {
                            textBox_rxgrouplist_ALIAS.Clear();
                            objszjsub[0].Nodes[i].Text = res.GetString("RXLIST_STR[3]") + (i + 1);
                            textBox_rxgrouplist_ALIAS.Text = objszjsub[0].Nodes[i].Text;
                            String strname = objszjsub[0].Nodes[i].Text;
                            byte[] byname = System.Text.Encoding.Unicode.GetBytes(strname);
                            byte[] buf = new byte[(int)device.CommonRxGroupListLenTable[(int)CommonRxGroupList_Enum.RXGROUPLIST_ALIAS]];
                            buf[0] = (byte)byname.Length;
                            for (int k = 0; k < byname.Length; k++) buf[k + 1] = byname[k];
                            if (CommonNXDNRxGroupList[i].ContainsKey((byte)CommonRxGroupList_Enum.RXGROUPLIST_ALIAS))
                            {
                                CommonNXDNRxGroupList[i].Remove((byte)CommonRxGroupList_Enum.RXGROUPLIST_ALIAS);
                            }
                            CommonNXDNRxGroupList[i].Add((byte)CommonRxGroupList_Enum.RXGROUPLIST_ALIAS, buf);
                        }
                    }
                    #endregion
                }
                if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DMR) != 0)
                {
                    #region 修正dmr接收组列表的资源
                    TreeNode[] objszjsub = treeView.Nodes.Find("DMR接收组列表节点", true);
                    for (int i = 0; i < objszjsub[0].Nodes.Count; i++)
                    {
                        if (0 == string.Compare(objszjsub[0].Nodes[i].Text, "DMR接收组列表" + (i + 1)) || 0 == string.Compare(objszjsub[0].Nodes[i].Text, "DMRRXGroupList" + (i + 1)) || 0 == string.Compare(objszjsub[0].Nodes[i].Text, "DMR接收組列表" + (i + 1)))
                        {
                            textBox_rxgrouplist_ALIAS.Clear();
                            objszjsub[0].Nodes[i].Text = res.GetString("RXLIST_STR[1]") + (i + 1);
                            textBox_rxgrouplist_ALIAS.Text = objszjsub[0].Nodes[i].Text;
                            String strname = objszjsub[0].Nodes[i].Text;
                            byte[] byname = System.Text.Encoding.Unicode.GetBytes(strname);
                            byte[] buf = new byte[(int)device.CommonRxGroupListLenTable[(int)CommonRxGroupList_Enum.RXGROUPLIST_ALIAS]];
                            buf[0] = (byte)byname.Length;
                            for (int k = 0; k < byname.Length; k++) buf[k + 1] = byname[k];
                            if (CommonDMRRxGroupList[i].ContainsKey((byte)CommonRxGroupList_Enum.RXGROUPLIST_ALIAS))
                            {
                                CommonDMRRxGroupList[i].Remove((byte)CommonRxGroupList_Enum.RXGROUPLIST_ALIAS);
                            }
                            CommonDMRRxGroupList[i].Add((byte)CommonRxGroupList_Enum.RXGROUPLIST_ALIAS, buf);
                        }
                    }
                    #endregion
                }
                if ((programe_f1type & (int)ProgramFeature1Bit_Em.BIT_DFR) != 0)
                {
                    #region 修正dfr接收组列表的资源
                    TreeNode[] objszjsub = treeView.Nodes.Find("DFR接收组列表节点", true);
                    for (int i = 0; i < objszjsub[0].Nodes.Count; i++)
                    {
                        if (0 == string.Compare(objszjsub[0].Nodes[i].Text, "DFR接收组列表" + (i + 1)) || 0 == string.Compare(objszjsub[0].Nodes[i].Text, "DFRRXGroupList" + (i + 1)) || 0 == string.Compare(objszjsub[0].Nodes[i].Text, "DFR接收組列表" + (i + 1)))
                        {
                            textBox_rxgrouplist_ALIAS.Clear();
                            objszjsub[0].Nodes[i].Text = res.GetString("RXLIST_STR[2]") + (i + 1);
                            textBox_rxgrouplist_ALIAS.Text = objszjsub[0].Nodes[i].Text;
                            String strname = objszjsub[0].Nodes[i].Text;
                            byte[] byname = System.Text.Encoding.Unicode.GetBytes(strname);
                            byte[] buf = new byte[(int)device.CommonRxGroupListLenTable[(int)CommonRxGroupList_Enum.RXGROUPLIST_ALIAS]];
                            buf[0] = (byte)byname.Length;
                            for (int k = 0; k < byname.Length; k++) buf[k + 1] = byname[k];
                            if (CommonDFRRxGroupList[i].ContainsKey((byte)CommonRxGroupList_Enum.RXGROUPLIST_ALIAS))
                            {
                                CommonDFRRxGroupList[i].Remove((byte)CommonRxGroupList_Enum.RXGROUPLIST_ALIAS);
                            }
                            CommonDFRRxGroupList[i].Add((byte)CommonRxGroupList_Enum.RXGROUPLIST_ALIAS, buf);
                        }
                    }
                    #endregion
                }

                #region 对接收组列表修正资源
                // groupBox41 and its buttons and two grids are localized once for all protocols
                // after the per-protocol renames.
                for (int i = 0; i < groupBox41.Controls.Count; i++)
                {
                    if (groupBox41.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox41.Controls[i], groupBox41.Controls[i].Name);
                }
                res.ApplyResources(groupBox41, groupBox41.Name);
                res.ApplyResources(button_rxgrouplist_up, button_rxgrouplist_up.Name);
                res.ApplyResources(button_rxgrouplist_remove, button_rxgrouplist_remove.Name);
                res.ApplyResources(button_rxgrouplist_increament, button_rxgrouplist_increament.Name);
                res.ApplyResources(button_rxgrouplist_down, button_rxgrouplist_down.Name);
                for (int i = 0; i < dataGridView_rxgrouplist_totalch.ColumnCount; i++)
                {
                    res.ApplyResources(dataGridView_rxgrouplist_totalch.Columns[i], dataGridView_rxgrouplist_totalch.Columns[i].Name);
                }
                for (int i = 0; i < dataGridView_rxgrouplist_en_ch.ColumnCount; i++)
                {
                    res.ApplyResources(dataGridView_rxgrouplist_en_ch.Columns[i], dataGridView_rxgrouplist_en_ch.Columns[i].Name);
                }

                #endregion
                #region 对扫描列表修正资源
                for (int i = 0; i < groupBox48.Controls.Count; i++)
                {
                    if (groupBox48.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox48.Controls[i], groupBox48.Controls[i].Name);
                }
                res.ApplyResources(groupBox48, groupBox48.Name);
                // The scan list parent node must exist. Default-named scan lists are renamed with
                // SCANLIST_STR[0] plus their position, and their stored alias in CommonScanList is
                // rewritten with the length-prefixed layout.
                TreeNode[] objsscan = treeView.Nodes.Find("扫描列表节点", true);
                for (int i = 0; i < objsscan[0].Nodes.Count; i++)
                {
                    if (0 == string.Compare(objsscan[0].Nodes[i].Text, "扫描列表" + (i + 1)) || 0 == string.Compare(objsscan[0].Nodes[i].Text, "Scan List" + (i + 1)) || 0 == string.Compare(objsscan[0].Nodes[i].Text, "掃描列表" + (i + 1)))
                    {
                        textBox_SCANLIST_ALIAS.Clear();
                        objsscan[0].Nodes[i].Text = res.GetString("SCANLIST_STR[0]") + (i + 1);
                        textBox_SCANLIST_ALIAS.Text = objsscan[0].Nodes[i].Text;
                        String strname = objsscan[0].Nodes[i].Text;
                        byte[] byname = System.Text.Encoding.Unicode.GetBytes(strname);
                        byte[] buf = new byte[(int)device.CommonScanListLenTable[(int)CommonScanList_Enum.SCANLIST_ALIAS]];
                        buf[0] = (byte)byname.Length;
                        for (int k = 0; k < byname.Length; k++) buf[k + 1] = byname[k];
                        if (CommonScanList[i].ContainsKey((byte)CommonScanList_Enum.SCANLIST_ALIAS))
                        {
                            CommonScanList[i].Remove((byte)CommonScanList_Enum.SCANLIST_ALIAS);
                        }
                        CommonScanList[i].Add((byte)CommonScanList_Enum.SCANLIST_ALIAS, buf);
                    }
                }

                for (int i = 0; i < groupBox5.Controls.Count; i++)
                {
                    if (groupBox5.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox5.Controls[i], groupBox5.Controls[i].Name);
                }
                res.ApplyResources(groupBox5, groupBox5.Name);
                res.ApplyResources(button_scan_down, button_scan_down.Name);
                res.ApplyResources(button_scan_increament, button_scan_increament.Name);
                res.ApplyResources(button_scan_remove, button_scan_remove.Name);
                res.ApplyResources(button_scan_up, button_scan_up.Name);
                for (int i = 0; i < dataGridView_scan_totalch.ColumnCount; i++)
                {
                    res.ApplyResources(dataGridView_scan_totalch.Columns[i], dataGridView_scan_totalch.Columns[i].Name);
                }
                for (int i = 0; i < dataGridView_scan_en_ch.ColumnCount; i++)
                {
                    res.ApplyResources(dataGridView_scan_en_ch.Columns[i], dataGridView_scan_en_ch.Columns[i].Name);
                }

                // The scan transmit mode box gets two SCANTXMODE_STR entries.
                i1 = comboBox_SCANLIST_TXMODE.SelectedIndex;
                comboBox_SCANLIST_TXMODE.Items.Clear();
                comboBox_SCANLIST_TXMODE.Items.Add(res.GetString("SCANTXMODE_STR[0]"));
                comboBox_SCANLIST_TXMODE.Items.Add(res.GetString("SCANTXMODE_STR[1]"));
                comboBox_SCANLIST_TXMODE.SelectedIndex = i1;
                #endregion
                #region 2013-07-03 修改安全提示界面的资源
                // The safety-warning captions are set through GetString by "name.Text" keys, so
                // only their Text changes.
                groupBox89.Text = res.GetString("groupBox89.Text");
                label142.Text = res.GetString("label142.Text");
                label968.Text = res.GetString("label968.Text");
                label997.Text = res.GetString("label997.Text");
                label998.Text = res.GetString("label998.Text");
                // A missing selection falls back to index 4. The list is then rebuilt with 255
                // entries, the numbers 1 to 255 each followed by the localized minute unit, so
                // index 4 shows 5 minutes.
                i1 = comboBox_security_warning_Idle_time.SelectedIndex;
                if (i1 == -1)
                {
                    i1 = 4;
                }
                comboBox_security_warning_Idle_time.Items.Clear();
                for (int i = 1; i < 256; i++)
                {
                    comboBox_security_warning_Idle_time.Items.Add(i + res.GetString("MINUTE"));
                }
                comboBox_security_warning_Idle_time.SelectedIndex = i1;
                // The play tip box falls back to index 0 when nothing is selected, then gets two
                // AUDIO_PLAY_TYPE entries.
                i1 = comboBox_play_tip_select.SelectedIndex;
                if (i1 == -1)
                {
                    i1 = 0;
                }
                comboBox_play_tip_select.Items.Clear();
                comboBox_play_tip_select.Items.Add(res.GetString("AUDIO_PLAY_TYPE[0]"));
                comboBox_play_tip_select.Items.Add(res.GetString("AUDIO_PLAY_TYPE[1]"));
                comboBox_play_tip_select.SelectedIndex = i1;
                #endregion
                #region 2013-08-5 修正监听选项界面的资源
                for (int i = 0; i < groupBox50.Controls.Count; i++)
                {
                    if (groupBox50.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox50.Controls[i], groupBox50.Controls[i].Name);
                }
                res.ApplyResources(groupBox50, groupBox50.Name);
                #endregion
                #region 2013-08-5 修正单独工作界面的资源
                for (int i = 0; i < groupBox75.Controls.Count; i++)
                {
                    if (groupBox75.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox75.Controls[i], groupBox75.Controls[i].Name);
                }
                res.ApplyResources(groupBox75, groupBox75.Name);
                // The lone-work box replaces items 0 and 1 one at a time, so it must hold at least
                // two items. The saved index is restored afterwards, because removing the selected
                // item clears the selection.
                i1 = comboBox_loneworkOperate.SelectedIndex;
                comboBox_loneworkOperate.Items.RemoveAt(0);
                comboBox_loneworkOperate.Items.Insert(0, res.GetString("Lonework_operate_STR[0]"));
                comboBox_loneworkOperate.Items.RemoveAt(1);
                comboBox_loneworkOperate.Items.Insert(1, res.GetString("Lonework_operate_STR[1]"));
                comboBox_loneworkOperate.SelectedIndex = i1;
                #endregion
                #region 2013-08-29 修正DPMR基本信息界面的资源
                for (int i = 0; i < groupBox1.Controls.Count; i++)
                {
                    if (groupBox1.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                        res.ApplyResources(groupBox1.Controls[i], groupBox1.Controls[i].Name);
                }
                res.ApplyResources(groupBox1, groupBox1.Name);
                // Only the first DPMR wait-time entry is localized; the four labels below sit
                // outside groupBox1 and are handled by name.
                i1 = comboBox_dpmrbaseinfo_txwaittime.SelectedIndex;
                comboBox_dpmrbaseinfo_txwaittime.Items.RemoveAt(0);
                comboBox_dpmrbaseinfo_txwaittime.Items.Insert(0, res.GetString("NONE_STR[0]"));
                comboBox_dpmrbaseinfo_txwaittime.SelectedIndex = i1;
                res.ApplyResources(label242, label242.Name);
                res.ApplyResources(label241, label241.Name);
                res.ApplyResources(label277, label277.Name);
                res.ApplyResources(label307, label307.Name);
                #endregion
                #region 2013-09-16 右键菜单资源
                // The context menu items are not in menuStrip_main, so each one is localized by
                // name.
                res.ApplyResources(toolStripMenuItem_copy, toolStripMenuItem_copy.Name); //复制
                res.ApplyResources(ToolStripMenuItem_delete, ToolStripMenuItem_delete.Name); //删除
                res.ApplyResources(ToolStripMenuItem_increament, ToolStripMenuItem_increament.Name); //增加
                res.ApplyResources(ToolStripMenuItem_insert, ToolStripMenuItem_insert.Name); //插入
                res.ApplyResources(ToolStripMenuItem_paste, ToolStripMenuItem_paste.Name);//粘贴
                res.ApplyResources(contentMenuStrip_level4_item_add, contentMenuStrip_level4_item_add.Name); //增加
                res.ApplyResources(ToolStripMenuItem_multiincreament, ToolStripMenuItem_multiincreament.Name); //多选增加
                #endregion

                // "$this" is the resource prefix for the form itself, so this reapplies the form's
                // own properties, including Text. That Text becomes the base of the title built
                // below.
                res.ApplyResources(this, "$this");
            }

            // save_to_view runs in both branches, after all combo boxes have been refilled.
            save_to_view();
            #region 2013-07-05 修正标题的资源
            // The title is built from the localized base, modelName, the version character in
            // parentheses, devVer, the language string and thisver, with "RF" added when rfVersion
            // is set.
            this.Text = this.Text + modelName + "(" + getVerionChar(versionType) + ") " + devVer + " " + getLanguageStr(versionLanguage) + " " + thisver;
            if (rfVersion)
                this.Text = this.Text + "RF";
            // The icon is loaded from logoIconName inside using, and a clone is assigned, so the
            // form's icon stays valid after the loaded one is disposed.
            using (System.Drawing.Icon logoIcon = new System.Drawing.Icon(logoIconName))
            {
                Icon = (System.Drawing.Icon)logoIcon.Clone();
            }
            // thistext keeps the title without the file name; opfile_namestr is added only to the
            // text shown on the form.
            thistext = this.Text;
            this.Text = this.Text + " " + opfile_namestr;
            #endregion

            // The help page is opened as a file URI built from StartupPath, help_dir and the fixed
            // path of the radio information page.
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/01_Radio Information/00_Radio_Information.htm");
            // The about box version helper gets the current lang after the form itself has been
            // localized.
            AboutBoxVersion.setLanguage(lang);
        }
    }
}
