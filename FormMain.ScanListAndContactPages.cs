/*
 * Handles editing of scan lists and contact (call ID) lists in the main form's grids. Scan list
 * edits act on the selected tree node's dictionary in CommonScanList. Its key 1 holds the entry
 * count in its first byte, key 2 holds three bytes per channel with the protocol type first, and
 * key 6 holds the list-level type in its first byte. Grid rows and those records are kept in the
 * same order. Contact edits in dataGridView_idlist are trimmed, bounded and de-duplicated per
 * protocol, chosen by the name of the selected node's parent, and the call type is written into
 * the matching Common...CallIdList at the same row index. Cell writes made inside the
 * CellValueChanged handler raise that event again, so each correction is re-checked by the same
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Resources;
using UserDevice;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Removes the current row of dataGridView_scan_en_ch from the selected scan list. It finds
        /// the channel's protocol and position among the channel tree's group nodes and returns its
        /// name to dataGridView_scan_totalch. It then asks CommonScanListInfoRemove to drop the
        /// stored entry and, only on success, deletes and renumbers the grid row. The button stays
        /// disabled while this runs.
        /// </summary>
        private void button_scan_remove_Click(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false;
            // Both an existing row and a current row are needed, because the current row's column
            // 1 text is the channel name used for the lookup.
            if (dataGridView_scan_en_ch.Rows.Count > 0 && dataGridView_scan_en_ch.CurrentRow != null)
            {
                bool istrue = false;
                byte[] list = new byte[0];
                ProtocolEnum ctype = ProtocolEnum.UNKNOWN;
                int cnode = 0;
                // Key 6 must exist, and its byte array is kept in list so that its first byte can
                // be rewritten in place later. Without key 6 the handler only toggles the button.
                istrue = CommonScanList[CurrentSelcetNode.Index].TryGetValue(6, out list);
                if (istrue)
                {
                    // The search covers the children of the first node named 信道节点. Each child is a
                    // group whose own children are channels. nodes[0] is read without a count
                    // check, so that node has to exist.
                    TreeNode[] nodes = treeView.Nodes.Find("信道节点", true);
                    for (int i = 0; i < nodes[0].Nodes.Count; i++)
                    {
                        for (int j = 0; j < nodes[0].Nodes[i].Nodes.Count; j++)
                        {
                            // Names are compared with trailing '\0' characters stripped on both
                            // sides. The break leaves only the inner loop, so when two groups hold
                            // a channel of the same name, the later group's match is the one kept
                            // in ctype and cnode.
                            if (nodes[0].Nodes[i].Nodes[j].Text.TrimEnd('\0') == dataGridView_scan_en_ch.CurrentRow.Cells[1].Value.ToString().TrimEnd('\0'))
                            {
                                // ctype is the protocol of the group node and cnode is the
                                // channel's index inside that group; together they identify the
                                // entry for CommonScanListInfoRemove. If no name matches, ctype
                                // stays UNKNOWN and cnode stays 0.
                                ctype = ChsNodeToProtocalType(nodes[0].Nodes[i]);
                                cnode = j;
                                Console.WriteLine("nodes[0].Nodes[{0}]={1}, cur_ch_type={2}", i, nodes[0].Nodes[i].Text, ctype);
                                break;
                            }
                        }
                    }
                    // The name is put back into the list of channels that can be added, and this
                    // happens before the removal result is known.
                    dataGridView_scan_totalch.Rows.Add();
                    dataGridView_scan_totalch.Rows[dataGridView_scan_totalch.Rows.Count - 1].Cells[0].Value = dataGridView_scan_en_ch.CurrentRow.Cells[1].Value;
                    // Only a successful removal of the stored entry deletes the grid row, which
                    // keeps grid rows and stored records in step.
                    if (CommonScanListInfoRemove(CommonScanList[CurrentSelcetNode.Index], (byte)ctype, cnode))
                    {
                        int curindex = dataGridView_scan_en_ch.CurrentRow.Index;
                        dataGridView_scan_en_ch.Rows.RemoveAt(curindex);
                        // Column 0 shows 1-based positions, so only rows from the removed index
                        // down need new numbers. Example: with five rows, removing index 2 moves
                        // the former fourth row to index 2, which is then labelled "3".
                        for (int i = curindex; i < dataGridView_scan_en_ch.Rows.Count; i++)
                        {
                            dataGridView_scan_en_ch.Rows[i].Cells[0].Value = (i + 1).ToString();
                        }
                    }
                    // The list type is recomputed only when the removed channel was not ANALOG.
                    // Removing an ANALOG channel cannot turn the remaining set into all-ANALOG.
                    if (ctype != ProtocolEnum.ANALOG)
                    {
                        byte[] length = new byte[0];
                        byte[] type = new byte[0];

                        // Key 1 gives the entry count in its first byte, and key 2 gives the
                        // three-byte records, whose first byte is the protocol. Both are read
                        // after the removal, so they describe the remaining entries.
                        istrue = CommonScanList[CurrentSelcetNode.Index].TryGetValue(1, out length);
                        if (istrue)
                        {
                            istrue = CommonScanList[CurrentSelcetNode.Index].TryGetValue(2, out type);
                            if (istrue)
                            {
                                for (int i = 0; i < length[0]; i++)
                                {
                                    // Example: with length[0] = 2 the bytes checked are type[0]
                                    // and type[3]. Any non-ANALOG value clears istrue and stops
                                    // the scan.
                                    if (type[i * 3] != (int)ProtocolEnum.ANALOG)
                                    {
                                        istrue = false;
                                        break;
                                    }
                                }
                                // istrue is still true only when every remaining entry is an
                                // ANALOG channel, or when length[0] is 0. In that case the
                                // list-level type in key 6 is rewritten to ANALOG.
                                if (istrue)
                                {
                                    // list is the same array that key 6 already holds, so this
                                    // write alone changes the stored value. The key is then
                                    // removed and added back with that array, because
                                    // Dictionary.Add throws on an existing key.
                                    list[0] = (byte)ProtocolEnum.ANALOG;
                                    if (CommonScanList[CurrentSelcetNode.Index].ContainsKey(6))
                                    {
                                        CommonScanList[CurrentSelcetNode.Index].Remove(6);
                                    }
                                    CommonScanList[CurrentSelcetNode.Index].Add(6, list);
                                }
                            }
                        }
                    }
                }
            }
            ((Button)sender).Enabled = true;
        }

        /// <summary>
        /// Moves the selected channel one place up, both in dataGridView_scan_en_ch and in the key
        /// 2 record array of the selected scan list, so grid order and record order stay the same.
        /// The first row cannot move. Any exception is swallowed by the catch block, and the button
        /// is re-enabled.
        /// </summary>
        private void button_scan_up_Click(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false;
            try
            {
                // SelectedRows[0] throws when no row is selected, and the catch block then ends
                // the handler.
                int selectindex = dataGridView_scan_en_ch.SelectedRows[0].Index;
                if (selectindex > 0)
                {
                    bool istrue = false;
                    byte[] chl = new byte[0];
                    // cur and next hold copies of the two three-byte records before the array is
                    // overwritten. Example: selectindex 2 swaps bytes 6..8 with bytes 3..5.
                    byte[] cur = new byte[3];
                    byte[] next = new byte[3];
                    istrue = CommonScanList[CurrentSelcetNode.Index].TryGetValue(2, out chl);
                    if (istrue)
                    {
                        DataGridViewRow row1 = dataGridView_scan_en_ch.Rows[selectindex];
                        DataGridViewRow row2 = dataGridView_scan_en_ch.Rows[selectindex - 1];
                        cur[0] = chl[selectindex * 3];
                        cur[1] = chl[selectindex * 3 + 1];
                        cur[2] = chl[selectindex * 3 + 2];
                        next[0] = chl[(selectindex - 1) * 3];
                        next[1] = chl[(selectindex - 1) * 3 + 1];
                        next[2] = chl[(selectindex - 1) * 3 + 2];
                        // The higher index is removed first so that selectindex - 1 still points
                        // at the right row. The kept row objects are then re-inserted in swapped
                        // order.
                        dataGridView_scan_en_ch.Rows.RemoveAt(selectindex);
                        dataGridView_scan_en_ch.Rows.RemoveAt(selectindex - 1);
                        dataGridView_scan_en_ch.Rows.Insert(selectindex - 1, row1);
                        dataGridView_scan_en_ch.Rows.Insert(selectindex, row2);
                        // The swap is written into the same array that key 2 holds, so the stored
                        // data has already changed before the key is replaced.
                        chl[selectindex * 3] = next[0];
                        chl[selectindex * 3 + 1] = next[1];
                        chl[selectindex * 3 + 2] = next[2];
                        chl[(selectindex - 1) * 3] = cur[0];
                        chl[(selectindex - 1) * 3 + 1] = cur[1];
                        chl[(selectindex - 1) * 3 + 2] = cur[2];
                        // Remove and Add put the same array back under key 2, because Add alone
                        // would throw on the existing key.
                        if (CommonScanList[CurrentSelcetNode.Index].ContainsKey(2))
                        {
                            CommonScanList[CurrentSelcetNode.Index].Remove(2);
                        }
                        CommonScanList[CurrentSelcetNode.Index].Add(2, chl);
                        // Column 0 labels are 1-based, so index selectindex - 1 shows selectindex.
                        // Example: moving index 2 up labels index 1 as "2" and index 2 as "3".
                        dataGridView_scan_en_ch.Rows[selectindex - 1].Cells[0].Value = selectindex.ToString();
                        dataGridView_scan_en_ch.Rows[selectindex].Cells[0].Value = (selectindex + 1).ToString();
                        // Selection follows the moved row, so repeated clicks keep moving the same
                        // channel.
                        dataGridView_scan_en_ch.ClearSelection();
                        dataGridView_scan_en_ch.Rows[selectindex - 1].Selected = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            ((Button)sender).Enabled = true;
        }

        /// <summary>
        /// Moves the selected channel one place down, mirroring button_scan_up_Click with the row
        /// below. Grid rows and key 2 records are swapped together, and the selection follows the
        /// moved row. For the last row, reading the row below throws before anything changes, and
        /// the catch block ends the handler with the button re-enabled.
        /// </summary>
        private void button_scan_down_Click(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false;
            try
            {
                int selectindex = dataGridView_scan_en_ch.SelectedRows[0].Index;
                if (selectindex <= (dataGridView_scan_en_ch.Rows.Count - 1))
                {
                    bool istrue = false;
                    byte[] chl = new byte[0];
                    byte[] cur = new byte[3];
                    byte[] next = new byte[3];
                    istrue = CommonScanList[CurrentSelcetNode.Index].TryGetValue(2, out chl);
                    if (istrue)
                    {
                        DataGridViewRow row1 = dataGridView_scan_en_ch.Rows[selectindex];
                        DataGridViewRow row2 = dataGridView_scan_en_ch.Rows[selectindex + 1];
                        // Example: selectindex 1 swaps the record at bytes 3..5 with the record at
                        // bytes 6..8.
                        cur[0] = chl[selectindex * 3];
                        cur[1] = chl[selectindex * 3 + 1];
                        cur[2] = chl[selectindex * 3 + 2];
                        next[0] = chl[(selectindex + 1) * 3];
                        next[1] = chl[(selectindex + 1) * 3 + 1];
                        next[2] = chl[(selectindex + 1) * 3 + 2];
                        // The lower row is removed first so that selectindex still names the
                        // selected row. The row below is then inserted at selectindex, and the
                        // selected row after it.
                        dataGridView_scan_en_ch.Rows.RemoveAt(selectindex + 1);
                        dataGridView_scan_en_ch.Rows.RemoveAt(selectindex);
                        dataGridView_scan_en_ch.Rows.Insert(selectindex, row2);
                        dataGridView_scan_en_ch.Rows.Insert(selectindex + 1, row1);
                        chl[selectindex * 3] = next[0];
                        chl[selectindex * 3 + 1] = next[1];
                        chl[selectindex * 3 + 2] = next[2];
                        chl[(selectindex + 1) * 3] = cur[0];
                        chl[(selectindex + 1) * 3 + 1] = cur[1];
                        chl[(selectindex + 1) * 3 + 2] = cur[2];
                        if (CommonScanList[CurrentSelcetNode.Index].ContainsKey(2))
                        {
                            CommonScanList[CurrentSelcetNode.Index].Remove(2);
                        }
                        CommonScanList[CurrentSelcetNode.Index].Add(2, chl);
                        // Labels are 1-based, so index selectindex + 1 shows selectindex + 2 and
                        // index selectindex shows selectindex + 1.
                        dataGridView_scan_en_ch.Rows[selectindex + 1].Cells[0].Value = (selectindex + 2).ToString();
                        dataGridView_scan_en_ch.Rows[selectindex].Cells[0].Value = (selectindex + 1).ToString();
                        dataGridView_scan_en_ch.ClearSelection();
                        dataGridView_scan_en_ch.Rows[selectindex + 1].Selected = true;
                    }
                }
            }
            catch (Exception)
            {

            }
            ((Button)sender).Enabled = true;
        }

        /// <summary>
        /// Commits the scan list alias when Enter is pressed. An empty box is refilled with the
        /// node's current text. A new text is applied to the tree node only when NodeTextIsNorepeat
        /// reports it unused among the node's siblings; otherwise MESSAGEBOX_STR[4] is shown and
        /// the box reverts to the node's text.
        /// </summary>
        private void textBox_SCANLIST_ALIAS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (textBox_SCANLIST_ALIAS.Text == "")
                {
                    textBox_SCANLIST_ALIAS.Text = CurrentSelcetNode.Text;
                }
                else
                {
                    // String.Compare here is culture-sensitive and case-sensitive. An unchanged
                    // text leaves both the node and the box as they are.
                    if (String.Compare(CurrentSelcetNode.Text, textBox_SCANLIST_ALIAS.Text) != 0)
                    {
                        if (NodeTextIsNorepeat(CurrentSelcetNode.Parent.Nodes, textBox_SCANLIST_ALIAS.Text))
                        {
                            CurrentSelcetNode.Text = textBox_SCANLIST_ALIAS.Text;
                        }
                        else if (String.Compare(CurrentSelcetNode.Text, textBox_SCANLIST_ALIAS.Text) != 0)
                        {
                            string msg = res.GetString("MESSAGEBOX_STR[4]");
                            MsgboxShow_NoCancel_NoReturn(msg);
                            textBox_SCANLIST_ALIAS.Text = CurrentSelcetNode.Text;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same alias rules as the Enter key when focus leaves the box, so text left
        /// without pressing Enter is still checked or reverted.
        /// </summary>
        private void textBox_SCANLIST_ALIAS_Leave(object sender, EventArgs e)
        {
            if (textBox_SCANLIST_ALIAS.Text == "")
            {
                textBox_SCANLIST_ALIAS.Text = CurrentSelcetNode.Text;
            }
            else
            {
                if (String.Compare(CurrentSelcetNode.Text, textBox_SCANLIST_ALIAS.Text) != 0)
                {
                    if (NodeTextIsNorepeat(CurrentSelcetNode.Parent.Nodes, textBox_SCANLIST_ALIAS.Text))
                    {
                        CurrentSelcetNode.Text = textBox_SCANLIST_ALIAS.Text;
                    }
                    else if (String.Compare(CurrentSelcetNode.Text, textBox_SCANLIST_ALIAS.Text) != 0)
                    {
                        string msg = res.GetString("MESSAGEBOX_STR[4]");
                        MsgboxShow_NoCancel_NoReturn(msg);
                        textBox_SCANLIST_ALIAS.Text = CurrentSelcetNode.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Attaches the digit filter to the editing control only while column 3, the contact ID, is
        /// being edited. DataGridView can reuse one editing control for several cells, so the
        /// handler is detached again for any other column, and names can then be typed freely.
        /// </summary>
        private void dataGridView_idlist_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            if (dataGridView.CurrentCell != null)
            {
                if (dataGridView.CurrentCell.ColumnIndex == 3)
                {
                    e.Control.KeyPress += new KeyPressEventHandler(control_KeyPress);
                }
                else
                {
                    e.Control.KeyPress -= new KeyPressEventHandler(control_KeyPress);
                }
            }
        }

        /// <summary>
        /// Lets through only the digits 0 to 9 and backspace (character 8). Setting Handled to true
        /// drops any other key before it reaches the text box.
        /// </summary>
        void control_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || ((byte)8 == e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Validates and normalizes edits to dataGridView_idlist for the protocol named by the
        /// selected node's parent: column 3 is the contact ID, column 2 the call type and column 1
        /// the name. Invalid or duplicate values are replaced rather than rejected. Each
        /// replacement is a cell write that raises this event again, so the corrected value is
        /// re-checked here. The chosen call type is also stored under key 1 of the row's entry in
        /// that protocol's list.
        /// </summary>
        private void dataGridView_idlist_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            // These three resource strings are the texts shown in column 2. Their indices 0, 1 and
            // 2 are also the values stored as the call type.
            String allcall = res.GetString("CallIdFormat_STR[2]");
            String everyone = res.GetString("CallIdFormat_STR[1]");
            String group = res.GetString("CallIdFormat_STR[0]");

            // e.ColumnIndex is -1 for row-header changes, which are ignored. The column tested
            // after that is the current cell's column, not the one in e.
            if (dataGridView.CurrentCell != null)
            {
                if (e.ColumnIndex >= 0)
                {
                    if (dataGridView.CurrentCell.ColumnIndex == 3)
                    {
                        // An all-call row holds a fixed placeholder ID in column 3, so ID checks
                        // are skipped for it.
                        if (dataGridView.CurrentRow.Cells[2].Value.ToString() != allcall)
                        {
                            // An emptied ID gets a default per protocol. Example for DMR: typing
                            // "0" fails the range test, and the last character is cut, leaving an
                            // empty cell. The re-raised event then writes "01234567" here.
                            if (dataGridView.CurrentCell.Value == null || (dataGridView.CurrentCell.Value.ToString() == ""))
                            {
                                if (CurrentSelcetNode.Parent.Name == "DPMR服务节点")
                                {
                                    dataGridView.CurrentCell.Value = (1234567).ToString();
                                }
                                else if (CurrentSelcetNode.Parent.Name == "NXDN服务节点")
                                {
                                    dataGridView.CurrentCell.Value = (1234567).ToString();
                                }
                                else if (CurrentSelcetNode.Parent.Name == "DMR服务节点")
                                {
                                    dataGridView.CurrentCell.Value = "01234567";
                                }
                                else if (CurrentSelcetNode.Parent.Name == "DFR服务节点")
                                {
                                    dataGridView.CurrentCell.Value = (123).ToString();
                                }                               
                            }
                            else
                            {
                                long id_cur;
                                // Text that does not parse becomes long.MaxValue, so it fails the
                                // DMR and DFR upper bounds and is shortened. For DPMR and NXDN it
                                // is not 0, so it goes on to the length test and conversion.
                                if (!long.TryParse(dataGridView.CurrentCell.Value.ToString(), out id_cur)) id_cur = long.MaxValue;
                                if (CurrentSelcetNode.Parent.Name == "DMR服务节点")
                                {
                                    // Valid DMR IDs are 1 to 16776415. A value outside that range
                                    // loses its last character and MESSAGEBOX_STR[6] is shown; the
                                    // write re-raises the event, and the shorter text is checked
                                    // again. Example: "16776416" becomes "1677641", which passes.
                                    if (id_cur > 16776415 || (id_cur == 0))
                                    {
                                        dataGridView.CurrentCell.Value = dataGridView.CurrentCell.Value.ToString().Remove(dataGridView.CurrentCell.Value.ToString().Length - 1);
                                        String msg = res.GetString("MESSAGEBOX_STR[6]");
                                        MsgboxShow_NoCancel_NoReturn(msg);
                                    }
                                    else
                                    {
                                        byte[] contactid_str2byte = new byte[4];
                                        // In this branch the parent is always the DMR node, so
                                        // dmr_or_dpmr is true.
                                        Boolean dmr_or_dpmr = (CurrentSelcetNode.Parent.Name == "DMR服务节点") ? true : false;

                                        // Converting the typed text to the device's byte form and
                                        // back gives the canonical text for the ID.
                                        contactid_str2byte = device.StrIDToBytes(dataGridView.CurrentCell.Value.ToString(), dmr_or_dpmr);
                                        // Mono raises CellValueChanged for an equal text too: only a changed ID is set again.
                                        String id_canonical = device.BytesIDToString(contactid_str2byte, dmr_or_dpmr);
                                        if (dataGridView.CurrentCell.Value.ToString() != id_canonical) dataGridView.CurrentCell.Value = id_canonical;
                                        // A duplicate means another row with the same ID and the
                                        // same call type; the same ID with a different call type
                                        // is accepted. On a duplicate, the ID is replaced by
                                        // GetContactIDString's result for protocol code 0 and the
                                        // row's call type.
                                        if (isexistCtacatIDfromIDLISTDG(dataGridView.CurrentCell.Value.ToString(),
                                            dataGridView.CurrentRow.Cells[2].Value.ToString(), dataGridView.CurrentCell.RowIndex))
                                        {
                                            MsgboxShow_NoCancel_NoReturn(res.GetString("MSG_CONTACTID_STR") + " " + res.GetString("MSG_CONTACTALERT_STR"));
                                            String id_contact_str = "";
                                            int cur_caller = 0;
                                            if (CurrentSelcetNode.Parent.Name == "DMR服务节点")
                                            {
                                                cur_caller = 0;
                                            }
                                            else if (CurrentSelcetNode.Parent.Name == "DPMR服务节点")
                                            {
                                                cur_caller = 1;
                                            }
                                            else if (CurrentSelcetNode.Parent.Name == "NXDN服务节点")
                                            {
                                                cur_caller = 3;
                                            }
                                            GetContactIDString(ref id_contact_str, cur_caller,
                                               dataGridView.CurrentRow.Cells[2].Value.ToString());
                                            dataGridView.CurrentCell.Value = id_contact_str;
                                        }
                                    }
                                }
                                else if (CurrentSelcetNode.Parent.Name == "DPMR服务节点")
                                {
                                    // DPMR IDs are capped at seven characters. Longer text is cut
                                    // to its first seven and re-checked by the re-raised event.
                                    if (dataGridView.CurrentCell.Value.ToString().Length > 7)
                                    {
                                        dataGridView.CurrentCell.Value = dataGridView.CurrentCell.Value.ToString().Remove(7);
                                    }
                                    else
                                    {
                                        // An ID of 0 loses its last digit. Example: "00" becomes
                                        // "0", then "", and the empty branch then writes
                                        // "1234567".
                                        if (id_cur == 0)
                                        {
                                            dataGridView.CurrentCell.Value = dataGridView.CurrentCell.Value.ToString().Remove(dataGridView.CurrentCell.Value.ToString().Length - 1);
                                        }
                                        else
                                        {
                                            byte[] contactid_str2byte = new byte[4];
                                            // Within the DPMR branch the parent is never the DMR
                                            // node, so dmr_or_dpmr is false here.
                                            Boolean dmr_or_dpmr = (CurrentSelcetNode.Parent.Name == "DMR服务节点") ? true : false;

                                            contactid_str2byte = device.StrIDToBytes(dataGridView.CurrentCell.Value.ToString(), dmr_or_dpmr);
                                            String id_canonical = device.BytesIDToString(contactid_str2byte, dmr_or_dpmr);
                                            if (dataGridView.CurrentCell.Value.ToString() != id_canonical) dataGridView.CurrentCell.Value = id_canonical;
                                            // A duplicate ID with the same call type is replaced
                                            // by a generated one, using protocol code 1 in this
                                            // branch.
                                            if (isexistCtacatIDfromIDLISTDG(dataGridView.CurrentCell.Value.ToString(),
                                            dataGridView.CurrentRow.Cells[2].Value.ToString(), dataGridView.CurrentCell.RowIndex))
                                            {
                                                MsgboxShow_NoCancel_NoReturn(res.GetString("MSG_CONTACTID_STR") + " " + res.GetString("MSG_CONTACTALERT_STR"));
                                                String id_contact_str = "";
                                                int cur_caller = 0;
                                                if (CurrentSelcetNode.Parent.Name == "DMR服务节点")
                                                {
                                                    cur_caller = 0;
                                                }
                                                else if (CurrentSelcetNode.Parent.Name == "DPMR服务节点")
                                                {
                                                    cur_caller = 1;
                                                }
                                                else if (CurrentSelcetNode.Parent.Name == "NXDN服务节点")
                                                {
                                                    cur_caller = 3;
                                                }
                                                GetContactIDString(ref id_contact_str, cur_caller,
                                                   dataGridView.CurrentRow.Cells[2].Value.ToString());
                                                dataGridView.CurrentCell.Value = id_contact_str;
                                            }
                                        }
                                    }
                                }
                                else if (CurrentSelcetNode.Parent.Name == "NXDN服务节点")
                                {
                                    // NXDN uses the same seven-character cap and zero rule as
                                    // DPMR.
                                    if (dataGridView.CurrentCell.Value.ToString().Length > 7)
                                    {
                                        dataGridView.CurrentCell.Value = dataGridView.CurrentCell.Value.ToString().Remove(7);
                                    }
                                    else
                                    {
                                        if (id_cur == 0)
                                        {
                                            dataGridView.CurrentCell.Value = dataGridView.CurrentCell.Value.ToString().Remove(dataGridView.CurrentCell.Value.ToString().Length - 1);
                                        }
                                        else
                                        {
                                            byte[] contactid_str2byte = new byte[4];
                                            // dmr_or_dpmr is false in this branch as well, and a
                                            // duplicate is replaced using protocol code 3.
                                            Boolean dmr_or_dpmr = (CurrentSelcetNode.Parent.Name == "DMR服务节点") ? true : false;

                                            contactid_str2byte = device.StrIDToBytes(dataGridView.CurrentCell.Value.ToString(), dmr_or_dpmr);
                                            String id_canonical = device.BytesIDToString(contactid_str2byte, dmr_or_dpmr);
                                            if (dataGridView.CurrentCell.Value.ToString() != id_canonical) dataGridView.CurrentCell.Value = id_canonical;
                                            if (isexistCtacatIDfromIDLISTDG(dataGridView.CurrentCell.Value.ToString(),
                                            dataGridView.CurrentRow.Cells[2].Value.ToString(), dataGridView.CurrentCell.RowIndex))
                                            {
                                                MsgboxShow_NoCancel_NoReturn(res.GetString("MSG_CONTACTID_STR") + " " + res.GetString("MSG_CONTACTALERT_STR"));
                                                String id_contact_str = "";
                                                int cur_caller = 0;
                                                if (CurrentSelcetNode.Parent.Name == "DMR服务节点")
                                                {
                                                    cur_caller = 0;
                                                }
                                                else if (CurrentSelcetNode.Parent.Name == "DPMR服务节点")
                                                {
                                                    cur_caller = 1;
                                                }
                                                else if (CurrentSelcetNode.Parent.Name == "NXDN服务节点")
                                                {
                                                    cur_caller = 3;
                                                }
                                                GetContactIDString(ref id_contact_str, cur_caller,
                                                   dataGridView.CurrentRow.Cells[2].Value.ToString());
                                                dataGridView.CurrentCell.Value = id_contact_str;
                                            }
                                        }
                                    }
                                }
                                else if (CurrentSelcetNode.Parent.Name == "DFR服务节点")
                                {
                                    // Valid DFR IDs are 1 to 254. Example: "255" is cut to "25"
                                    // with MESSAGEBOX_STR[19] shown, and the re-raised event then
                                    // accepts it.
                                    if (id_cur > 254 || (id_cur == 0))
                                    {
                                        dataGridView.CurrentCell.Value = dataGridView.CurrentCell.Value.ToString().Remove(dataGridView.CurrentCell.Value.ToString().Length - 1);
                                        String msg = res.GetString("MESSAGEBOX_STR[19]");
                                        MsgboxShow_NoCancel_NoReturn(msg);
                                    }
                                    else
                                    {
                                        byte[] contactid_str2byte = new byte[4];
                                        // DFR converts with the flag set to true and reads back
                                        // with DFR_BytesIDToString. Duplicate IDs are replaced
                                        // using protocol code 2.
                                        contactid_str2byte = device.StrIDToBytes(dataGridView.CurrentCell.Value.ToString(), true);
                                        String id_canonical = device.DFR_BytesIDToString(contactid_str2byte);
                                        if (dataGridView.CurrentCell.Value.ToString() != id_canonical) dataGridView.CurrentCell.Value = id_canonical;
                                        if (isexistCtacatIDfromIDLISTDG(dataGridView.CurrentCell.Value.ToString(),
                                            dataGridView.CurrentRow.Cells[2].Value.ToString(), dataGridView.CurrentCell.RowIndex))
                                        {
                                            MsgboxShow_NoCancel_NoReturn(res.GetString("MSG_CONTACTID_STR") + " " + res.GetString("MSG_CONTACTALERT_STR"));
                                            String id_contact_str = "";
                                            int cur_caller = 2;
                                            GetContactIDString(ref id_contact_str, cur_caller,
                                               dataGridView.CurrentRow.Cells[2].Value.ToString());
                                            dataGridView.CurrentCell.Value = id_contact_str;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (dataGridView.CurrentCell.ColumnIndex == 2)  //拨打类型
                    {
                        // Only one all-call row is allowed per list. When no other row is
                        // all-call, the ID column is set to the protocol's placeholder: "16777215"
                        // for DMR, "*******" for DPMR and NXDN, and "***" for DFR.
                        if (dataGridView.CurrentCell.Value.ToString() == allcall)
                        {
                            if (CurrentSelcetNode.Parent.Name == "DMR服务节点")
                            {
                                if (isallowaddALLCALLtoContaclist(0, dataGridView.CurrentCell.RowIndex))
                                {
                                    dataGridView_idlist.CurrentRow.Cells[3].Value =  "16777215";
                                }
                                else
                                {
                                    // Another row is already all-call, so a message is shown and
                                    // the type is put back to group. That write raises this event
                                    // again.
                                    MsgboxShow_NoCancel_NoReturn(res.GetString("MSG_ALLCALLWARRING_STR"));
                                    dataGridView_idlist.CurrentRow.Cells[2].Value = group;
                                }
                            }
                            else if (CurrentSelcetNode.Parent.Name == "DPMR服务节点" 
                                || CurrentSelcetNode.Parent.Name == "NXDN服务节点")
                            {
                                if (isallowaddALLCALLtoContaclist(0, dataGridView.CurrentCell.RowIndex))
                                {
                                    dataGridView_idlist.CurrentRow.Cells[3].Value = "*******";
                                }
                                else
                                {
                                    MsgboxShow_NoCancel_NoReturn(res.GetString("MSG_ALLCALLWARRING_STR"));
                                    dataGridView_idlist.CurrentRow.Cells[2].Value = group;
                                }
                            }
                            else if (CurrentSelcetNode.Parent.Name == "DFR服务节点")
                            {
                                if (isallowaddALLCALLtoContaclist(0, dataGridView.CurrentCell.RowIndex))
                                {
                                    dataGridView_idlist.CurrentRow.Cells[3].Value =  "***";
                                }
                                else
                                {
                                    MsgboxShow_NoCancel_NoReturn(res.GetString("MSG_ALLCALLWARRING_STR"));
                                    dataGridView_idlist.CurrentRow.Cells[2].Value = group;
                                }
                            }
                            // The fixed all-call ID is locked against editing.
                            dataGridView_idlist.CurrentRow.Cells[3].ReadOnly = true;
                        }
                        else
                        {
                            // When switching to group or everyone, the handler checks whether
                            // another row already has this ID with the new type. If so, the type
                            // is flipped to the other of the two, which writes the cell and
                            // re-raises this event. msgbox_systemp chooses the system MessageBox
                            // over the form's own dialog.
                            if (isexistCtacatIDfromIDLISTDG(dataGridView.CurrentRow.Cells[3].Value.ToString(),
                                            dataGridView.CurrentRow.Cells[2].Value.ToString(), dataGridView.CurrentCell.RowIndex))
                            {
                                String msg = res.GetString("MSG_CONTACTID_STR") + " " + res.GetString("MSG_CONTACTALERT_STR");
                                if (msgbox_systemp)
                                {
                                    MessageBox.Show(msg);
                                }
                                else
                                {
                                    MsgboxShow("", res.GetString("MSGBOX_STR_OK"), "", msg);
                                }
                                if (dataGridView.CurrentCell.Value.ToString() == everyone)
                                {
                                    dataGridView.CurrentCell.Value = group;
                                }
                                else
                                {
                                    dataGridView.CurrentCell.Value = everyone;
                                }
                            }

                            // A fresh ID for the call type is generated and normalized through the
                            // byte form. It is used only when column 3 still holds one of the
                            // all-call placeholders, so leaving all-call gives the row a real ID
                            // while existing IDs are kept.
                            String id_contact_str = "";
                            int cur_caller = 0;

                            if (CurrentSelcetNode.Parent.Name == "DMR服务节点")
                            {
                                cur_caller = 0;
                            }
                            else if (CurrentSelcetNode.Parent.Name == "DPMR服务节点")
                            {
                                cur_caller = 1;
                            }
                            else if (CurrentSelcetNode.Parent.Name == "NXDN服务节点")
                            {
                                cur_caller = 3;
                            }
                            GetContactIDString(ref id_contact_str, cur_caller,
                                               dataGridView.CurrentRow.Cells[2].Value.ToString());
                            byte[] contactid_str2byte = new byte[4];
                            Boolean dmr_or_dpmr = (CurrentSelcetNode.Parent.Name == "DMR服务节点") ? true : false;

                            contactid_str2byte = device.StrIDToBytes(id_contact_str, dmr_or_dpmr);
                            id_contact_str = device.BytesIDToString(contactid_str2byte, dmr_or_dpmr);
                            if (dataGridView_idlist.CurrentRow.Cells[3].Value.ToString() == "16777215")
                            {
                                dataGridView_idlist.CurrentRow.Cells[3].Value = id_contact_str;
                            }
                            else if (dataGridView_idlist.CurrentRow.Cells[3].Value.ToString() == "*******")
                            {
                                dataGridView_idlist.CurrentRow.Cells[3].Value = id_contact_str;
                            }
                            else if (dataGridView_idlist.CurrentRow.Cells[3].Value.ToString() == "***")
                            {
                                dataGridView_idlist.CurrentRow.Cells[3].Value = id_contact_str;
                            }
                            // Column 3 is editable again for group and everyone rows.
                            dataGridView_idlist.CurrentRow.Cells[3].ReadOnly = false;
                        }
                        // The loop finds the index i whose CallIdFormat_STR text equals the shown
                        // type and stores that byte under key 1; for example, the text of
                        // CallIdFormat_STR[1] is stored as { 1 }. Grid row index and list index
                        // must match, because cur_rowIndex addresses the list directly. Remove
                        // comes before Add because Add throws on an existing key.
                        String calltype_str = dataGridView_idlist.CurrentRow.Cells[2].Value.ToString();
                        for (byte i = 0; i < 3; i++)
                        {
                            String calltype = res.GetString("CallIdFormat_STR[" + i + "]");
                            if (calltype == calltype_str)
                            {
                                int cur_rowIndex = dataGridView_idlist.CurrentRow.Index;
                                byte[] cur_calltype = new byte[] { i };
                                if (CurrentSelcetNode.Parent.Name == "DMR服务节点")
                                {
                                    CommonDMRCallIdList[cur_rowIndex].Remove(1);
                                    CommonDMRCallIdList[cur_rowIndex].Add(1, cur_calltype);
                                }
                                else if (CurrentSelcetNode.Parent.Name == "DPMR服务节点")
                                {
                                    CommonDPMRCallIdList[cur_rowIndex].Remove(1);
                                    CommonDPMRCallIdList[cur_rowIndex].Add(1, cur_calltype);
                                }
                                else if (CurrentSelcetNode.Parent.Name == "NXDN服务节点")
                                {
                                    CommonNXDNCallIdList[cur_rowIndex].Remove(1);
                                    CommonNXDNCallIdList[cur_rowIndex].Add(1, cur_calltype);
                                } 
                                else if (CurrentSelcetNode.Parent.Name == "DFR服务节点")
                                {
                                    CommonDFRCallIdList[cur_rowIndex].Remove(1);
                                    CommonDFRCallIdList[cur_rowIndex].Add(1, cur_calltype);
                                }
                                break;
                            }
                        }
                    }
                    else if (dataGridView.CurrentCell.ColumnIndex == 1)
                    {
                        // A blank name becomes "N" first, and that write re-raises this event on
                        // the non-blank path. GetContactNameString then supplies a generated name
                        // for the protocol code (0 DMR, 1 DPMR, 3 NXDN, 2 DFR), which replaces
                        // "N".
                        if (dataGridView.CurrentCell.Value == null || (dataGridView.CurrentCell.Value.ToString().Trim() == ""))
                        {
                            dataGridView_idlist.CurrentRow.Cells[1].Value = "N";
                            String call_name = "";
                            int cur_caller = 0;

                            if (CurrentSelcetNode.Parent.Name == "DMR服务节点")
                            {
                                cur_caller = 0;
                            }
                            else if (CurrentSelcetNode.Parent.Name == "DPMR服务节点")
                            {
                                cur_caller = 1;
                            }
                            else if (CurrentSelcetNode.Parent.Name == "NXDN服务节点")
                            {
                                cur_caller = 3;
                            }
                            else if (CurrentSelcetNode.Parent.Name == "DFR服务节点")
                            {
                                cur_caller = 2;
                            }
                            GetContactNameString(ref call_name, cur_caller);
                            dataGridView_idlist.CurrentRow.Cells[1].Value = call_name;
                        }
                        else
                        {
                            // Names must be unique in the grid, compared after trimming. On a
                            // clash, the message shows the typed name, and the name is replaced by
                            // a generated one.
                            if (isexistCtacatNameFromIDLISTDG(dataGridView.CurrentCell.Value.ToString(), dataGridView.CurrentCell.RowIndex))
                            {
                                
                                MsgboxShow_NoCancel_NoReturn(dataGridView.CurrentCell.Value.ToString() + " " + res.GetString("MSG_CONTACTALERT_STR"));
                                String call_name = "";
                                int cur_caller = 0;

                                if (CurrentSelcetNode.Parent.Name == "DMR服务节点")
                                {
                                    cur_caller = 0;
                                }
                                else if (CurrentSelcetNode.Parent.Name == "DPMR服务节点")
                                {
                                    cur_caller = 1;
                                }
                                else if (CurrentSelcetNode.Parent.Name == "NXDN服务节点")
                                {
                                    cur_caller = 3;
                                }
                                else if (CurrentSelcetNode.Parent.Name == "DFR服务节点")
                                {
                                    cur_caller = 2;
                                }
                                GetContactNameString(ref call_name, cur_caller);
                                dataGridView_idlist.CurrentRow.Cells[1].Value = call_name;
                            }
                            // Trimming writes the cell again when spaces were removed, which
                            // re-runs these checks on the trimmed name.
                            dataGridView_idlist.CurrentRow.Cells[1].Value = dataGridView_idlist.CurrentRow.Cells[1].Value.ToString().Trim();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when a row other than rowindex has the same name after both sides are
        /// trimmed. String.Compare is culture-sensitive and case-sensitive, so "Ab" and "ab" count
        /// as different. Row values are read with ToString, so every row's column 1 must hold a
        /// value.
        /// </summary>
        private bool isexistCtacatNameFromIDLISTDG(String cname, int rowindex)
        {
            bool isnorepeat = false;
            for (int i = 0; i < dataGridView_idlist.Rows.Count; i++)
            {
                if (i != rowindex && 0 == String.Compare(dataGridView_idlist.Rows[i].Cells[1].Value.ToString().Trim(),
                    cname.Trim()))
                {
                    isnorepeat = true;
                    break;
                }
            }
            return isnorepeat;
        }

        /// <summary>
        /// Returns true when another row has both the same trimmed ID in column 3 and the same call
        /// type text in column 2; the type is compared untrimmed. Passing a rowindex outside the
        /// grid, such as -1, checks every row.
        /// </summary>
        private bool isexistCtacatIDfromIDLISTDG(String cur_id, String cur_calltype, int rowindex)
        {
            bool isexist = false;
            for (int i = 0; i < dataGridView_idlist.Rows.Count; i++)
            {
                if (i != rowindex && 0 == String.Compare(dataGridView_idlist.Rows[i].Cells[3].Value.ToString().Trim(),
                    cur_id.Trim()) && 0 == String.Compare(dataGridView_idlist.Rows[i].Cells[2].Value.ToString(), cur_calltype))
                {
                    isexist = true;
                    break;
                }
            }
            return isexist;
        }

        /// <summary>
        /// Returns false as soon as a row other than rowindex shows the all-call type in column 2.
        /// Callers use this to allow at most one all-call row in the grid.
        /// </summary>
        private bool isallowaddALLCALLtoContaclist(int protocolmode, int rowindex)
        {
            bool isorno = true;
            String allcall = res.GetString("CallIdFormat_STR[2]");
            for (int i = 0; i < dataGridView_idlist.Rows.Count; i++)
            {
                if (i != rowindex && 0 == String.Compare(dataGridView_idlist.Rows[i].Cells[2].Value.ToString(), allcall))
                {
                    isorno = false;
                    break;
                }

            }
            return isorno;
        }

        /// <summary>
        /// Appends one new contact to the call ID list of the protocol named by the selected node's
        /// parent, and refuses once the list has reached device.Callidlist_max_leng. Each branch
        /// calls CommonCallIdListinfo_ViewToSave before adding the entry and
        /// CommonCallIdListInfo_SaveToView after setting it up. The cursor is then put back on the
        /// row that was current.
        /// </summary>
        private void button_callidlist_creat_Click(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false;
            // -1 marks that no row was current, so no cell is restored at the end.
            int currentindex = dataGridView_idlist.CurrentRow != null ? dataGridView_idlist.CurrentRow.Index : -1;
            if (CurrentSelcetNode.Parent.Name == "DMR服务节点")
            {
                int currentleng = CommonDMRCallIdList.Count;
                // Example: with Callidlist_max_leng 200 and 200 entries, the message is shown and
                // the handler returns early. The button is re-enabled here because the last line
                // of the method is skipped.
                if (currentleng >= device.Callidlist_max_leng)
                {
                    String msg = res.GetString("MESSAGEBOX_STR[7]");
                    MsgboxShow_NoCancel_NoReturn(msg);
                    ((Button)sender).Enabled = true;
                    return;
                }
                // The grid goes through ViewToSave before the list grows, and SaveToView runs only
                // after the new entry is set up; the other branches keep the same order.
                CommonCallIdListinfo_ViewToSave(CommonDMRCallIdList);
                CommonDMRCallIdList.Add(new Dictionary<byte, byte[]>());
                // The index is taken from the list after the empty entry is appended, and is
                // passed to CommonCallIdListinfo_InitSet for the new last entry. The boolean
                // argument is true for DMR and DFR and false for DPMR and NXDN.
                int index = CommonCallIdListGetNorepeatIndex(CommonDMRCallIdList);
                Console.WriteLine("infoindex:" + index);
                CommonCallIdListinfo_InitSet(CommonDMRCallIdList[CommonDMRCallIdList.Count - 1], true, index);
                CommonCallIdListInfo_SaveToView(CommonDMRCallIdList);
            }
            else if (CurrentSelcetNode.Parent.Name == "DPMR服务节点")
            {
                int currentleng = CommonDPMRCallIdList.Count;
                if (currentleng >= device.Callidlist_max_leng)
                {
                    String msg = res.GetString("MESSAGEBOX_STR[7]");
                    MsgboxShow_NoCancel_NoReturn(msg);
                    ((Button)sender).Enabled = true;
                    return;
                }
                CommonCallIdListinfo_ViewToSave(CommonDPMRCallIdList);
                CommonDPMRCallIdList.Add(new Dictionary<byte, byte[]>());
                int index = CommonCallIdListGetNorepeatIndex(CommonDPMRCallIdList);
                CommonCallIdListinfo_InitSet(CommonDPMRCallIdList[CommonDPMRCallIdList.Count - 1], false, index);
                CommonCallIdListInfo_SaveToView(CommonDPMRCallIdList);
            }
            else if (CurrentSelcetNode.Parent.Name == "NXDN服务节点")
            {
                int currentleng = CommonNXDNCallIdList.Count;
                if (currentleng >= device.Callidlist_max_leng)
                {
                    String msg = res.GetString("MESSAGEBOX_STR[7]");
                    MsgboxShow_NoCancel_NoReturn(msg);
                    ((Button)sender).Enabled = true;
                    return;
                }
                CommonCallIdListinfo_ViewToSave(CommonNXDNCallIdList);
                CommonNXDNCallIdList.Add(new Dictionary<byte, byte[]>());
                int index = CommonCallIdListGetNorepeatIndex(CommonNXDNCallIdList);
                CommonCallIdListinfo_InitSet(CommonNXDNCallIdList[CommonNXDNCallIdList.Count - 1], false, index);
                CommonCallIdListInfo_SaveToView(CommonNXDNCallIdList);
            }
            else if (CurrentSelcetNode.Parent.Name == "DFR服务节点")
            {
                int currentleng = CommonDFRCallIdList.Count;
                if (currentleng >= device.Callidlist_max_leng)
                {
                    String msg = res.GetString("MESSAGEBOX_STR[7]");
                    MsgboxShow_NoCancel_NoReturn(msg);
                    ((Button)sender).Enabled = true;
                    return;
                }
                CommonCallIdListinfo_ViewToSave(CommonDFRCallIdList);
                CommonDFRCallIdList.Add(new Dictionary<byte, byte[]>());
                int index = CommonCallIdListGetNorepeatIndex(CommonDFRCallIdList);
                CommonCallIdListinfo_InitSet(CommonDFRCallIdList[CommonDFRCallIdList.Count - 1], true, index);
                CommonCallIdListInfo_SaveToView(CommonDFRCallIdList);
            }
            // The current cell is set back to column 0 of the row index recorded at the start.
            if (currentindex >= 0)
                dataGridView_idlist.CurrentCell = dataGridView_idlist.Rows[currentindex].Cells[0];
            ((Button)sender).Enabled = true;
        }
    }
}
