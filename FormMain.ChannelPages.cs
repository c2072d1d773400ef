/*
 * Event handlers for the channel, zone and scan-list pages of the main form. They keep grid rows,
 * tree-node names and entry controls in step with per-item byte arrays stored in CommonZoneList
 * and CommonScanList, chosen by CurrentSelcetNode.Index and keyed by enum bytes. Zone and scan
 * channel records are 3 bytes per entry, in row order. The programe_f1type bitmask decides which
 * protocols are offered and accepted. The arbitrary_ctcssdcs flag decides whether tones are picked
 * from combo lists or typed into a numeric box and a text box.
 */
using Microsoft.Win32;
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Resources;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Management;
using ZALRIVIA.EvriRix;


namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Moves the selected zone channel one place down by swapping it with the next row, both in
        /// the grid and in the 3-byte records of the ZONE_CH_info array. The button is disabled
        /// while this runs. The empty catch turns a bad selection into no change: no selected row
        /// makes SelectedRows[0] throw, and the last row makes Rows[idx + 1] throw before anything
        /// is modified.
        /// </summary>
        private void button_zone_down_Click(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false;
            try
            {
                // Row idx owns bytes idx*3 to idx*3+2 of the record array. For example, idx 2
                // means bytes 6–8 are swapped with bytes 9–11.
                int idx = dataGridView_zone_en_ch.SelectedRows[0].Index;
                if (idx <= dataGridView_zone_en_ch.Rows.Count - 1)
                {
                    bool ret = false;
                    byte[] tmp = new byte[0];
                    byte[] ar = new byte[3];
                    byte[] br = new byte[3];

                    // The swap only happens when the zone already has a channel record array.
                    // Otherwise the grid is left as it is, so the two never disagree.
                    ret = CommonZoneList[CurrentSelcetNode.Index].TryGetValue((byte)CommonZone_Enum.ZONE_CH_info, out tmp);
                    
                    if (ret)
                    {
                        // Both row objects are kept before removal so the same rows can be
                        // inserted again in swapped order.
                        DataGridViewRow pendown = this.dataGridView_zone_en_ch.Rows[idx];
                        DataGridViewRow backdown = this.dataGridView_zone_en_ch.Rows[idx+1];
                        ar[0] = tmp[((idx) * 3) + 0];
                        ar[1] = tmp[((idx) * 3) + 1];
                        ar[2] = tmp[((idx) * 3) + 2];
                        br[0] = tmp[((idx) * 3) + 3];
                        br[1] = tmp[((idx) * 3) + 4];
                        br[2] = tmp[((idx) * 3) + 5];
                        // The higher index is removed first so idx still points at the selected
                        // row for the second RemoveAt.
                        this.dataGridView_zone_en_ch.Rows.RemoveAt(idx+1);
                        this.dataGridView_zone_en_ch.Rows.RemoveAt(idx);
                        this.dataGridView_zone_en_ch.Rows.Insert(idx, backdown);
                        this.dataGridView_zone_en_ch.Rows.Insert(idx+1, pendown);
                        tmp[((idx) * 3) + 0] = br[0];
                        tmp[((idx) * 3) + 1] = br[1];
                        tmp[((idx) * 3) + 2] = br[2];
                        tmp[((idx + 1) * 3) + 0] = ar[0];
                        tmp[((idx + 1) * 3) + 1] = ar[1];
                        tmp[((idx + 1) * 3) + 2] = ar[2];
                        // The changed array is stored back under the same key. Removing any
                        // existing entry first keeps the Add from meeting a key that is already
                        // there.
                        if (CommonZoneList[CurrentSelcetNode.Index].ContainsKey((byte)CommonZone_Enum.ZONE_CH_info))
                        {
                            CommonZoneList[CurrentSelcetNode.Index].Remove((byte)CommonZone_Enum.ZONE_CH_info);
                        }
                        CommonZoneList[CurrentSelcetNode.Index].Add((byte)CommonZone_Enum.ZONE_CH_info, tmp);
                        // Column 0 holds the 1-based position, so both rows are renumbered after
                        // the swap. For idx 2, the rows at 2 and 3 show "3" and "4".
                        this.dataGridView_zone_en_ch.Rows[idx + 1].Cells[0].Value = (idx + 2).ToString();
                        this.dataGridView_zone_en_ch.Rows[idx].Cells[0].Value = (idx + 1).ToString();
                        // The moved channel becomes the current row, so clicking again keeps
                        // moving the same channel down.
                        this.dataGridView_zone_en_ch.CurrentCell = this.dataGridView_zone_en_ch.Rows[idx+1].Cells[0];
                    }
                }
            }
            catch (Exception)
            {
            }
            ((Button)sender).Enabled = true;
        }

        private void button5_Click(object sender, EventArgs e)
        {

        }

        private void comboBox24_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets DMR RX frequency to TX plus offset, clamped to the RX control's range. When
        /// clamped, the offset is recalculated so that TX plus offset still equals RX. Example: TX
        /// 470, offset 10, RX Maximum 475 gives RX 475 and offset 5.
        /// </summary>
        private void button_dmr_freqcopy_Click(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false;
            // The sum is checked against Maximum and Minimum before assignment, because
            // NumericUpDown.Value throws on a value outside that range.
            if ((this.numericUpDown_dmr_txfreq.Value + this.numericUpDown_dmr_freq_offset.Value) > this.numericUpDown_dmr_rxfreq.Maximum)
            {
                this.numericUpDown_dmr_rxfreq.Value = this.numericUpDown_dmr_rxfreq.Maximum;
                this.numericUpDown_dmr_freq_offset.Value = (this.numericUpDown_dmr_rxfreq.Value - this.numericUpDown_dmr_txfreq.Value);
            }
            else if ((this.numericUpDown_dmr_txfreq.Value + this.numericUpDown_dmr_freq_offset.Value) < this.numericUpDown_dmr_rxfreq.Minimum)
            {
                this.numericUpDown_dmr_rxfreq.Value = this.numericUpDown_dmr_rxfreq.Minimum;
                this.numericUpDown_dmr_freq_offset.Value = (this.numericUpDown_dmr_rxfreq.Value - this.numericUpDown_dmr_txfreq.Value);
            }
            else
            {
                this.numericUpDown_dmr_rxfreq.Value = (this.numericUpDown_dmr_txfreq.Value + this.numericUpDown_dmr_freq_offset.Value);
            }
            // The RX colour code is copied from the TX one, so both directions match after the
            // copy.
            this.numericUpDown_dmr_rx_cc.Value = this.numericUpDown_dmr_txcc.Value;
            ((Button)sender).Enabled = true;
        }

        /// <summary>
        /// TX voice type index 0 disables both tone entries, index 1 enables only CTCSS, and any
        /// other index enables only DCS. In list mode the CTCSS and DCS combos are switched. In
        /// free-entry mode the numeric box and text box are switched, and the unused one is reset
        /// to 67 or "023".
        /// </summary>
        private void comboBox_ANA_TX_VOICETYPE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox_ANA_TX_VOICETYPE.SelectedIndex == 0)
            {
                if (arbitrary_ctcssdcs == false)
                {
                    this.comboBox_ANA_TX_CTCSSNUM.Enabled = false;
                    this.comboBox_ANA_TX_DCSNUM.Enabled = false;
                }
                else
                {
                    this.numericUpDown_ANA_TX_CTCSSNUM.Value = 67;
                    this.textBox_ANA_TX_DCSNUM.Text = "023";
                    this.numericUpDown_ANA_TX_CTCSSNUM.Enabled = false;
                    this.textBox_ANA_TX_DCSNUM.Enabled = false;
                }
            }
            else if (this.comboBox_ANA_TX_VOICETYPE.SelectedIndex == 1)
            {
                if (arbitrary_ctcssdcs == false)
                {
                    this.comboBox_ANA_TX_CTCSSNUM.Enabled = true;
                    // A combo that was just enabled but has no choice (-1) gets its first item, so
                    // an active tone field always holds a value.
                    if (this.comboBox_ANA_TX_CTCSSNUM.SelectedIndex == -1)
                        this.comboBox_ANA_TX_CTCSSNUM.SelectedIndex = 0;
                    this.comboBox_ANA_TX_DCSNUM.Enabled = false;
                }
                else 
                {
                    this.textBox_ANA_TX_DCSNUM.Text = "023";
                    this.numericUpDown_ANA_TX_CTCSSNUM.Enabled = true;
                    this.textBox_ANA_TX_DCSNUM.Enabled = false;
                }
            }
            else
            {
                if (arbitrary_ctcssdcs == false)
                {
                    this.comboBox_ANA_TX_CTCSSNUM.Enabled = false;
                    this.comboBox_ANA_TX_DCSNUM.Enabled = true;
                    if (this.comboBox_ANA_TX_DCSNUM.SelectedIndex == -1)
                        this.comboBox_ANA_TX_DCSNUM.SelectedIndex = 0;
                }
                else
                {
                    this.numericUpDown_ANA_TX_CTCSSNUM.Value = 67;
                    this.numericUpDown_ANA_TX_CTCSSNUM.Enabled = false;
                    this.textBox_ANA_TX_DCSNUM.Enabled = true;
                }
            }  
        }

        /// <summary>
        /// Same rules as the TX handler, applied to the RX voice type and the RX tone controls.
        /// </summary>
        private void comboBox_ANA_RX_VOICETYPE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox_ANA_RX_VOICETYPE.SelectedIndex == 0)
            {
                if (arbitrary_ctcssdcs == false)
                {
                    this.comboBox_ANA_RX_CTCSSNUM.Enabled = false;
                    this.comboBox_ANA_RX_DCSNUM.Enabled = false;
                }
                else
                {
                    this.numericUpDown_ANA_RX_CTCSSNUM.Value = 67;
                    this.textBox_ANA_RX_DCSNUM.Text = "023";
                    this.numericUpDown_ANA_RX_CTCSSNUM.Enabled = false;
                    this.textBox_ANA_RX_DCSNUM.Enabled = false;
                }   
            }
            else if (this.comboBox_ANA_RX_VOICETYPE.SelectedIndex == 1)
            {
                if (arbitrary_ctcssdcs == false)
                {
                    this.comboBox_ANA_RX_CTCSSNUM.Enabled = true;
                    if (this.comboBox_ANA_RX_CTCSSNUM.SelectedIndex == -1)
                        this.comboBox_ANA_RX_CTCSSNUM.SelectedIndex = 0;
                    this.comboBox_ANA_RX_DCSNUM.Enabled = false;
                }
                else
                {
                    this.textBox_ANA_RX_DCSNUM.Text = "023";
                    this.numericUpDown_ANA_RX_CTCSSNUM.Enabled = true;
                    this.textBox_ANA_RX_DCSNUM.Enabled = false;
                }   
            }
            else
            {
                if (arbitrary_ctcssdcs == false)
                {
                    this.comboBox_ANA_RX_CTCSSNUM.Enabled = false;
                    this.comboBox_ANA_RX_DCSNUM.Enabled = true;
                    if (this.comboBox_ANA_RX_DCSNUM.SelectedIndex == -1)
                        this.comboBox_ANA_RX_DCSNUM.SelectedIndex = 0;
                }
                else
                {
                    this.numericUpDown_ANA_RX_CTCSSNUM.Value = 67;
                    this.numericUpDown_ANA_RX_CTCSSNUM.Enabled = false;
                    this.textBox_ANA_RX_DCSNUM.Enabled = true;
                }   
            }
        }

        /// <summary>
        /// Enter commits the analog channel alias to the tree node. An empty box is refilled with
        /// the node's current text. A changed name is applied only when NodeTextIsNorepeat accepts
        /// it for the sibling nodes under the same parent. Otherwise a message is shown and the box
        /// reverts to the node text.
        /// </summary>
        private void textBox_ANACH_ALIAS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.textBox_ANACH_ALIAS.Text == "")
                {
                    this.textBox_ANACH_ALIAS.Text = CurrentSelcetNode.Text;
                }
                else
                {
                    if (string.Compare(CurrentSelcetNode.Text, this.textBox_ANACH_ALIAS.Text) != 0)
                    {
                        // Uniqueness is checked only among the nodes under this channel's parent,
                        // not across the whole tree.
                        if (this.NodeTextIsNorepeat(CurrentSelcetNode.Parent.Nodes, this.textBox_ANACH_ALIAS.Text))
                        {
                            CurrentSelcetNode.Text = this.textBox_ANACH_ALIAS.Text;
                        }
                        else if (string.Compare(CurrentSelcetNode.Text, this.textBox_ANACH_ALIAS.Text) != 0)
                        {
                            // The warning text comes from the resource key MESSAGEBOX_STR[4], so
                            // it follows the loaded language resources.
                            string tips2 = res.GetString("MESSAGEBOX_STR[4]");
                            this.MsgboxShow_NoCancel_NoReturn(tips2);
                            this.textBox_ANACH_ALIAS.Text = CurrentSelcetNode.Text;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Leaving the box applies the same empty, unique or revert rules as Enter, so moving focus
        /// commits the alias the same way.
        /// </summary>
        private void textBox_ANACH_ALIAS_Leave(object sender, EventArgs e)
        {
            if (this.textBox_ANACH_ALIAS.Text == "")
            {
                this.textBox_ANACH_ALIAS.Text = CurrentSelcetNode.Text;
            }
            else
            {
                if (string.Compare(CurrentSelcetNode.Text, this.textBox_ANACH_ALIAS.Text) != 0)
                {
                    if (this.NodeTextIsNorepeat(CurrentSelcetNode.Parent.Nodes, this.textBox_ANACH_ALIAS.Text))
                    {
                        CurrentSelcetNode.Text = this.textBox_ANACH_ALIAS.Text;
                    }
                    else if (string.Compare(CurrentSelcetNode.Text, this.textBox_ANACH_ALIAS.Text) != 0)
                    {
                        string tips1 = res.GetString("MESSAGEBOX_STR[4]");
                        this.MsgboxShow_NoCancel_NoReturn(tips1);
                        this.textBox_ANACH_ALIAS.Text = CurrentSelcetNode.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same clamped TX-plus-offset rule as the DMR copy to the analog frequencies,
        /// then copies the TX voice type and tone settings to RX.
        /// </summary>
        private void button_ANA_freqcopy_Click(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false;
            if ((this.numericUpDown_ANA_txfreq.Value + this.numericUpDown_ANA_freq_offset.Value) > this.numericUpDown_ANA_rxfreq.Maximum)
            {
                this.numericUpDown_ANA_rxfreq.Value = this.numericUpDown_ANA_rxfreq.Maximum;
                this.numericUpDown_ANA_freq_offset.Value = (this.numericUpDown_ANA_rxfreq.Value - this.numericUpDown_ANA_txfreq.Value);
            }
            else if ((this.numericUpDown_ANA_txfreq.Value + this.numericUpDown_ANA_freq_offset.Value) < this.numericUpDown_ANA_rxfreq.Minimum)
            {
                this.numericUpDown_ANA_rxfreq.Value = this.numericUpDown_ANA_rxfreq.Minimum;
                this.numericUpDown_ANA_freq_offset.Value = (this.numericUpDown_ANA_rxfreq.Value - this.numericUpDown_ANA_txfreq.Value);
            }
            else
            {
                this.numericUpDown_ANA_rxfreq.Value = (this.numericUpDown_ANA_txfreq.Value + this.numericUpDown_ANA_freq_offset.Value);
            }
            // The voice type is copied before the tones. If the RX voice-type handler above is
            // attached, it raises SelectedIndexChanged when the index changes, so its default
            // resets run before the copies below overwrite them.
            this.comboBox_ANA_RX_VOICETYPE.SelectedIndex = this.comboBox_ANA_TX_VOICETYPE.SelectedIndex;
            // List mode copies combo indexes, and free-entry mode copies the CTCSS number and DCS
            // text. This matches whichever pair of controls the voice-type handlers enable.
            if (arbitrary_ctcssdcs == false)
            {
                this.comboBox_ANA_RX_DCSNUM.SelectedIndex = this.comboBox_ANA_TX_DCSNUM.SelectedIndex;
                this.comboBox_ANA_RX_CTCSSNUM.SelectedIndex = this.comboBox_ANA_TX_CTCSSNUM.SelectedIndex;
            }
            else
            {
                this.numericUpDown_ANA_RX_CTCSSNUM.Value = this.numericUpDown_ANA_TX_CTCSSNUM.Value;
                this.textBox_ANA_RX_DCSNUM.Text = this.textBox_ANA_TX_DCSNUM.Text;
            }

            ((Button)sender).Enabled = true;
        }

        /// <summary>
        /// The key entry is usable only while checkBox_DPMR_encrypt_en is checked. The handler
        /// reads that box directly, not the sender.
        /// </summary>
        private void checkBox_encrypt_en_CheckedChanged(object sender, EventArgs e)
        {
            this.numericUpDown_DPMR_encryptkey.Enabled = this.checkBox_DPMR_encrypt_en.Checked;
        }

        /// <summary>
        /// dPMR alias commit on focus loss. It uses the same rules as the analog alias: empty means
        /// restore, a unique name renames the node, and a duplicate shows a warning and reverts.
        /// </summary>
        private void textBox_DPMRCH_ALIAS_Leave(object sender, EventArgs e)
        {
            if (this.textBox_DPMRCH_ALIAS.Text == "")
            {
                this.textBox_DPMRCH_ALIAS.Text = CurrentSelcetNode.Text;
            }
            else
            {
                if (string.Compare(CurrentSelcetNode.Text, this.textBox_DPMRCH_ALIAS.Text) != 0)
                {
                    if (this.NodeTextIsNorepeat(CurrentSelcetNode.Parent.Nodes, this.textBox_DPMRCH_ALIAS.Text))
                    {
                        CurrentSelcetNode.Text = this.textBox_DPMRCH_ALIAS.Text;
                    }
                    else if (string.Compare(CurrentSelcetNode.Text, this.textBox_DPMRCH_ALIAS.Text) != 0)
                    {
                        string tips2 = res.GetString("MESSAGEBOX_STR[4]");
                        this.MsgboxShow_NoCancel_NoReturn(tips2);
                        this.textBox_DPMRCH_ALIAS.Text = CurrentSelcetNode.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Enter does the same alias commit as leaving the dPMR alias box.
        /// </summary>
        private void textBox_DPMRCH_ALIAS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.textBox_DPMRCH_ALIAS.Text == "")
                {
                    this.textBox_DPMRCH_ALIAS.Text = CurrentSelcetNode.Text;
                }
                else
                {
                    if (string.Compare(CurrentSelcetNode.Text, this.textBox_DPMRCH_ALIAS.Text) != 0)
                    {
                        if (this.NodeTextIsNorepeat(CurrentSelcetNode.Parent.Nodes, this.textBox_DPMRCH_ALIAS.Text))
                        {
                            CurrentSelcetNode.Text = this.textBox_DPMRCH_ALIAS.Text;
                        }
                        else if (string.Compare(CurrentSelcetNode.Text, this.textBox_DPMRCH_ALIAS.Text) != 0)
                        {
                            string tips1 = res.GetString("MESSAGEBOX_STR[4]");
                            this.MsgboxShow_NoCancel_NoReturn(tips1);
                            this.textBox_DPMRCH_ALIAS.Text = CurrentSelcetNode.Text;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the clamped TX-plus-offset rule to the dPMR frequencies, then copies the TX
        /// colour code to RX.
        /// </summary>
        private void button_dpmr_freqcopy_Click(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false;
            if ((this.numericUpDown_dpmr_txfreq.Value + this.numericUpDown_dpmr_freq_offset.Value) > this.numericUpDown_dpmr_rxfreq.Maximum)
            {
                this.numericUpDown_dpmr_rxfreq.Value = this.numericUpDown_dpmr_rxfreq.Maximum;
                this.numericUpDown_dpmr_freq_offset.Value = (this.numericUpDown_dpmr_rxfreq.Value - this.numericUpDown_dpmr_txfreq.Value);
            }
            else if ((this.numericUpDown_dpmr_txfreq.Value + this.numericUpDown_dpmr_freq_offset.Value) < this.numericUpDown_dpmr_rxfreq.Minimum)
            {
                this.numericUpDown_dpmr_rxfreq.Value = this.numericUpDown_dpmr_rxfreq.Minimum;
                this.numericUpDown_dpmr_freq_offset.Value = (this.numericUpDown_dpmr_rxfreq.Value - this.numericUpDown_dpmr_txfreq.Value);
            }
            else
            {
                this.numericUpDown_dpmr_rxfreq.Value = (this.numericUpDown_dpmr_txfreq.Value + this.numericUpDown_dpmr_freq_offset.Value);
            }
            this.numericUpDown_dpmr_rx_cc.Value = this.numericUpDown_dpmr_txcc.Value;
            ((Button)sender).Enabled = true;
        }

        /// <summary>
        /// Mixed-channel alias commit on Enter. Unlike the analog and dPMR boxes, a duplicate name
        /// shows the warning but leaves the typed text in the box, while the node keeps its old
        /// name.
        /// </summary>
        private void textBox_MISCCH_ALIAS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.textBox_MISCCH_ALIAS.Text == "")
                {
                    this.textBox_MISCCH_ALIAS.Text = CurrentSelcetNode.Text;
                }
                else
                {
                    if (string.Compare(CurrentSelcetNode.Text, this.textBox_MISCCH_ALIAS.Text) != 0)
                    {
                        if (this.NodeTextIsNorepeat(CurrentSelcetNode.Parent.Nodes, this.textBox_MISCCH_ALIAS.Text))
                        {
                            CurrentSelcetNode.Text = this.textBox_MISCCH_ALIAS.Text;
                        }
                        else if (string.Compare(CurrentSelcetNode.Text, this.textBox_MISCCH_ALIAS.Text) != 0)
                        {
                            string tips1 = res.GetString("MESSAGEBOX_STR[4]");
                            this.MsgboxShow_NoCancel_NoReturn(tips1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as the Enter handler. On a duplicate, the box keeps the typed text and the node
        /// text is unchanged.
        /// </summary>
        private void textBox_MISCCH_ALIAS_Leave(object sender, EventArgs e)
        {
            if (this.textBox_MISCCH_ALIAS.Text == "")
            {
                this.textBox_MISCCH_ALIAS.Text = CurrentSelcetNode.Text;
            }
            else
            {
                if (string.Compare(CurrentSelcetNode.Text, this.textBox_MISCCH_ALIAS.Text) != 0)
                {
                    if (this.NodeTextIsNorepeat(CurrentSelcetNode.Parent.Nodes, this.textBox_MISCCH_ALIAS.Text))
                    {
                        CurrentSelcetNode.Text = this.textBox_MISCCH_ALIAS.Text;
                    }
                    else if (string.Compare(CurrentSelcetNode.Text, this.textBox_MISCCH_ALIAS.Text) != 0)
                    {
                        string tips1 = res.GetString("MESSAGEBOX_STR[4]");
                        this.MsgboxShow_NoCancel_NoReturn(tips1);
                    }
                }
            }
        }

        /// <summary>
        /// Refills the mixed channel's digital-channel combo from the tree group that matches the
        /// chosen digital type. It runs only when programe_f1type has bit 0x08.
        /// </summary>
        private void comboBox_MISC_DIGTYPE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((this.programe_f1type & 8) > 0)
            {
                // The old selection is kept so it can be restored after the list is rebuilt.
                int oldindex = this.comboBox_MISC_DIGCHNUM.SelectedIndex;
                int type = 0;
                // The type combo lists only protocols whose bits are set. For each absent protocol
                // offset grows by one, mapping a combo index back to a fixed type code. With all
                // four bits set, indexes 0, 1, 2 and 3 map to types 0, 1, 4 and 5. With bit 0x02
                // clear, index 0 gives 0 + 1 = 1, which is type 1.
                byte offset = 0;

                if ((this.programe_f1type & 0x02) != 0)
                {
                    if (this.comboBox_MISC_DIGTYPE.SelectedIndex == 0)
                    {
                        type = 0;
                    }
                }
                else
                {
                    offset++;
                }
                if ((this.programe_f1type & 0x04) != 0)
                {
                    if ((this.comboBox_MISC_DIGTYPE.SelectedIndex + offset) == 1)
                    {
                        type = 1;
                    }
                }
                else
                {
                    offset++;
                }
                if ((this.programe_f1type & 0x0800) != 0)
                {
                    // The +2 covers the codes 2 and 3, which no combo entry uses. With 0x02 and
                    // 0x04 both set, index 2 gives 2 + 0 + 2 = 4.
                    if ((this.comboBox_MISC_DIGTYPE.SelectedIndex + offset+2) == 4)
                    {
                        type = 4;
                    }
                }
                else
                {
                    offset++;
                }
                if ((this.programe_f1type & DBT_DEVICEARRIVAL) != 0)
                {
                    // With every bit but 0x0800 set, offset is 1 here, so index 2 gives 2 + 1 + 2
                    // = 5.
                    if ((this.comboBox_MISC_DIGTYPE.SelectedIndex + offset + 2) == 5)
                    {
                        type = 5;
                    }
                }
                else
                {
                    offset++;
                }
                // An index that matches no check leaves type at 0, so the list under the DPMR
                // group node is loaded.
                if (type == 0)
                {
                    this.comboBox_MISC_DIGCHNUM.Items.Clear();
                    // Find matches the node Name key and searches the whole tree. nodes[0] expects
                    // that group node to exist.
                    TreeNode[] nodes = this.treeView.Nodes.Find("DPMR数字信道节点", true);
                    for (int i = 0; i < nodes[0].Nodes.Count; i++)
                        this.comboBox_MISC_DIGCHNUM.Items.Add(nodes[0].Nodes[i].Text);
                }
                else if(type == 1)
                {
                    this.comboBox_MISC_DIGCHNUM.Items.Clear();
                    TreeNode[] nodes = this.treeView.Nodes.Find("DMR数字信道节点", true);
                    for (int i = 0; i < nodes[0].Nodes.Count; i++)
                        this.comboBox_MISC_DIGCHNUM.Items.Add(nodes[0].Nodes[i].Text);
                }
                else if (type == 4)
                {
                    this.comboBox_MISC_DIGCHNUM.Items.Clear();
                    TreeNode[] nodes = this.treeView.Nodes.Find("DFR数字信道节点", true);
                    for (int i = 0; i < nodes[0].Nodes.Count; i++)
                        this.comboBox_MISC_DIGCHNUM.Items.Add(nodes[0].Nodes[i].Text);
                }
                else if (type == 5)
                {
                    this.comboBox_MISC_DIGCHNUM.Items.Clear();
                    TreeNode[] nodes = this.treeView.Nodes.Find("NXDN数字信道节点", true);
                    for (int i = 0; i < nodes[0].Nodes.Count; i++)
                        this.comboBox_MISC_DIGCHNUM.Items.Add(nodes[0].Nodes[i].Text);
                }
                // The previous position is restored when it still exists. Otherwise the last item
                // is chosen, and an empty list gives Count - 1 = -1, which clears the selection.
                if (oldindex < this.comboBox_MISC_DIGCHNUM.Items.Count)
                {
                    this.comboBox_MISC_DIGCHNUM.SelectedIndex = oldindex;
                }
                else
                {
                    this.comboBox_MISC_DIGCHNUM.SelectedIndex = this.comboBox_MISC_DIGCHNUM.Items.Count-1;
                }
            }
        }
       
        /// <summary>
        /// Custom drawing that takes text and font from the type combo itself and always uses
        /// image 14. The fill width is set to Left + 20.
        /// </summary>
        private void comboBox_MISC_DIGTYPE_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 is drawn by the system with nothing custom, so only real items reach the
            // branch below.
            Graphics g = e.Graphics;
            Rectangle rect = e.Bounds;
            Size sz = this.imageList.ImageSize;
            rect.Width = rect.Left + 20;
            if (e.Index >= 0)
            {
                Font font = this.comboBox_MISC_DIGTYPE.Font;
                string text = this.comboBox_MISC_DIGTYPE.Items[e.Index].ToString();
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                // The red background is used only when the state is exactly NoAccelerator plus
                // NoFocusRect. Any other state, including one with extra flags, is drawn on white.
                if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect))
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.Red), rect);
                    this.imageList.Draw(e.Graphics, rect.Left, rect.Top, 14);
                    // The text starts 2 pixels after the image width. With 16-pixel images, it is
                    // drawn at Left + 18 and 3 pixels below Top.
                    e.Graphics.DrawString(text, font, new SolidBrush(Color.Black), (float)(rect.Left + sz.Width + 2), (float)(rect.Top + 3));
                    e.DrawFocusRectangle();
                }
                else
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.White), rect);
                    imageList.Draw(e.Graphics, rect.Left, rect.Top, 14);
                    e.Graphics.DrawString(text, font, new SolidBrush(Color.Black), (float)(rect.Left + sz.Width + 2), (float)(rect.Top + 3));
                    e.DrawFocusRectangle();
                }
            }
        }

        private void comboBox_MISC_DIGCHNUM_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        // 组合键功能
        private void checkBox_baseinfo_combinkey1_ch_en_CheckedChanged(object sender, EventArgs e)
        {
            // Each of the six handlers ties one channel-number field's Enabled state to its
            // checkbox, so a number can be edited only while that checkbox is checked.
            numericUpDown_baseinfo_combinkey1_chnumber.Enabled = checkBox_baseinfo_combinkey1_ch_en.Checked;
        }
        private void checkBox_baseinfo_combinkey2_ch_en_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_baseinfo_combinkey2_chnumber.Enabled = checkBox_baseinfo_combinkey2_ch_en.Checked;
        }
        private void checkBox_baseinfo_combinkey3_ch_en_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_baseinfo_combinkey3_chnumber.Enabled = checkBox_baseinfo_combinkey3_ch_en.Checked;
        }
        private void checkBox_baseinfo_combinkey4_ch_en_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_baseinfo_combinkey4_chnumber.Enabled = checkBox_baseinfo_combinkey4_ch_en.Checked;
        }
        private void checkBox_baseinfo_combinkey5_ch_en_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_baseinfo_combinkey5_chnumber.Enabled = checkBox_baseinfo_combinkey5_ch_en.Checked;
        }
        private void checkBox_baseinfo_combinkey6_ch_en_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_baseinfo_combinkey6_chnumber.Enabled = checkBox_baseinfo_combinkey6_ch_en.Checked;
        }

        /*根据当前节点判断信道的类型*/
        private ProtocolEnum ChsNodeToProtocalType(TreeNode ChsNode)
        {
            // 0xff is the "no protocol" result. It is returned when the node text matches no group
            // name, or when the matching protocol's bit in programe_f1type is clear.
            ProtocolEnum cur_ch_type = (ProtocolEnum)0xff;
            // Trailing whitespace is trimmed before the text is compared with the localized group
            // names from the resources.
            string currentprotocol = ChsNode.Text.TrimEnd((char[])null);
            
            // Each group name needs its own capability bit: NXDN uses DBT_DEVICEARRIVAL, DMR 0x04,
            // DPMR 0x02, DFR 0x0800, analog 0x0400 and mixed 0x08.
            if ((currentprotocol == res.GetString("NXDN数字信道节点.Text"))
                && ((this.programe_f1type & DBT_DEVICEARRIVAL) >0))
            {
                cur_ch_type = ProtocolEnum.NXDN;
            }
            else if ((currentprotocol == res.GetString("DMR数字信道节点.Text"))
                && ((this.programe_f1type & 0x04) > 0))
            {
                 cur_ch_type = ProtocolEnum.DMR;
            }
            else if ((currentprotocol == res.GetString("DPMR数字信道节点.Text"))
                && ((this.programe_f1type & 0x02) > 0))
            {
                 cur_ch_type = ProtocolEnum.DPMR;
            }
            else if ((currentprotocol == res.GetString("DFR数字信道节点.Text"))
                && ((this.programe_f1type & 0x0800) > 0))
            {
                 cur_ch_type = ProtocolEnum.DFR;
            }
            else if ((currentprotocol == res.GetString("模拟信道节点.Text"))
                && ((this.programe_f1type & 0x0400) > 0))
            {
                cur_ch_type = ProtocolEnum.ANALOG;
            }
            else if((currentprotocol == res.GetString("混合信道节点.Text"))
                && ((this.programe_f1type & 0x08) > 0))
            {
                cur_ch_type = ProtocolEnum.MISC;
            }
            Console.WriteLine("Nodes[{0}], cur_ch_type={1}", ChsNode.Text, cur_ch_type);
            return cur_ch_type;
        }

        /// <summary>
        /// Moves the channel selected in the all-channels grid into the current scan list. The list
        /// has a protocol byte (SCAN_DIG_CHTYPE), a length byte and 3-byte records. A channel is
        /// added only if its protocol fits the list's current protocol, and that byte then takes on
        /// the added channel's type.
        /// </summary>
        private void button_scan_increament_Click(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false;
            
            if (this.dataGridView_scan_totalch.Rows.Count > 0)
            {
                int EnablechanneCount;
                bool ret;
                byte[] lisab;
                ProtocolEnum ProtocalType_view;
                ProtocolEnum ProtocalType_storage;
                int ProtocalNodeIndex_view;
                
                EnablechanneCount = this.dataGridView_scan_en_ch.Rows.Count;
                // The list is full at device.List_ch_max_leng entries. The button is re-enabled
                // here because the early return skips the last line.
                if (EnablechanneCount >= device.List_ch_max_leng)
                {
                    string tips1 = res.GetString("MESSAGEBOX_STR[1]");
                    this.MsgboxShow_NoCancel_NoReturn(tips1);
                    ((Button)sender).Enabled = true;
                    return;
                }
                ret = false;
                lisab = new byte[0];
                ProtocalType_view = (ProtocolEnum)0xff;
                ProtocalType_storage = (ProtocolEnum)0xff;
                ProtocalNodeIndex_view = 0;

                
                // Without a stored type byte for this list, ret stays false and the channel is
                // rejected with the message below.
                ret = CommonScanList[CurrentSelcetNode.Index].TryGetValue((byte)CommonScanList_Enum.SCAN_DIG_CHTYPE, out lisab);
                if (ret)
                {
                    // Protocol groups are the children of the channel node, and channels are their
                    // children. The match is by trimmed text against the selected cell. j is the
                    // channel's index within its group, not in the whole list.
                    TreeNode[] ChsNodes = this.treeView.Nodes.Find("信道节点", true);
                    for (int i = 0; i < ChsNodes[0].Nodes.Count; i++)
                    {
                        for (int j = 0; j < ChsNodes[0].Nodes[i].Nodes.Count; j++)
                        {
                            if (ChsNodes[0].Nodes[i].Nodes[j].Text.TrimEnd((char[])null) ==
                           this.dataGridView_scan_totalch.SelectedCells[0].Value.ToString().TrimEnd((char[])null))
                            {
                                ProtocalNodeIndex_view = j;
                                ProtocalType_view = ChsNodeToProtocalType(ChsNodes[0].Nodes[i]);
                                ProtocalType_storage = ProtocalType_view;
                                // A mixed channel carries its own digital type code in
                                // RadioMiscChInfoList[j]. Codes 0, 1, 4 and 5 map to DPMR, DMR,
                                // DFR and NXDN when that protocol's bit is set. This storage type
                                // is what gets checked against the list.
                                if (ProtocalType_view == ProtocolEnum.MISC)
                                {
                                    byte[] miscch_type_byte = new byte[0];
                                    RadioMiscChInfoList[j].TryGetValue((byte)MiscCHParaCH_Enum.DIGCH_TYPE, out miscch_type_byte);
                                    Console.WriteLine("MiscCHinfo_SaveToView, DIGCH_TYPE:{0}", miscch_type_byte[0]);
                                    if (ret == true)
                                    {
                                        if ((this.programe_f1type & 0x02) != 0)
                                        {
                                            if (miscch_type_byte[0] == 0)
                                            {
                                                ProtocalType_storage = ProtocolEnum.DPMR;
                                            }
                                        }
                                        if ((this.programe_f1type & 0x04) != 0)
                                        {
                                            if (miscch_type_byte[0] == 1)
                                            {
                                                ProtocalType_storage = ProtocolEnum.DMR;
                                            }
                                        }
                                        if ((this.programe_f1type & 0x0800) != 0)
                                        {
                                            if (miscch_type_byte[0] == 4)
                                            {
                                                ProtocalType_storage = ProtocolEnum.DFR;
                                            }
                                        }
                                        if ((this.programe_f1type & DBT_DEVICEARRIVAL) != 0)
                                        {
                                            if (miscch_type_byte[0] == 5)
                                            {
                                                ProtocalType_storage = ProtocolEnum.NXDN;
                                            }
                                        }
                                    }

                                }
                                Console.WriteLine("nodes[0].Nodes[{0}]={1}, cur_ch_type={2}",
                                                     i,  ChsNodes[0].Nodes[i].Text, ProtocalType_view);
                                // break leaves only the inner loop, so the remaining groups are
                                // still searched, and a same-named channel in a later group
                                // replaces the earlier match.
                                break;
                            }
                        }
                    }
                    // Accepted when a channel was found and either its protocol equals the list's
                    // type byte, the channel is analog, or the list's type byte is analog.
                    // Example: a DPMR channel offered to a DMR-typed list is rejected.
                    ret = ((ProtocalType_view) != (ProtocolEnum)0xFF && (!(lisab[0] != (byte)ProtocalType_storage && ProtocalType_view != ProtocolEnum.ANALOG) || lisab[0] == (byte)ProtocolEnum.ANALOG));
                }


                if (ret)
                {
                    // The new row gets the next 1-based number and the channel name, and the row
                    // is removed from the all-channels grid so it cannot be added twice.
                    this.dataGridView_scan_en_ch.Rows.Add();
                    this.dataGridView_scan_en_ch.Rows[this.dataGridView_scan_en_ch.Rows.Count - 1].Cells[0].Value =
                        this.dataGridView_scan_en_ch.Rows.Count.ToString();
                    this.dataGridView_scan_en_ch.Rows[this.dataGridView_scan_en_ch.Rows.Count - 1].Cells[1].Value =
                        this.dataGridView_scan_totalch.SelectedCells[0].Value;
                    this.dataGridView_scan_totalch.Rows.RemoveAt(this.dataGridView_scan_totalch.CurrentRow.Index);
                    // The new entry count is stored as one byte under SCANLIST_CH_LEN, and it also
                    // positions the record written below.
                    byte[] scan_lisab = new byte[1];
                    scan_lisab[0] = (byte)this.dataGridView_scan_en_ch.Rows.Count;
                    if (CommonScanList[CurrentSelcetNode.Index].ContainsKey((byte)CommonScanList_Enum.SCANLIST_CH_LEN))
                    {
                        CommonScanList[CurrentSelcetNode.Index].Remove((byte)CommonScanList_Enum.SCANLIST_CH_LEN);
                    }
                    CommonScanList[CurrentSelcetNode.Index].Add((byte)CommonScanList_Enum.SCANLIST_CH_LEN, scan_lisab);
                    // The list type becomes the type of the channel just added. So adding an
                    // analog channel to a DMR list makes the list analog, after which any protocol
                    // is accepted.
                    if ((ProtocalType_view == ProtocolEnum.MISC) && ((int)ProtocalType_storage != 0xFF))
                    {
                        lisab[0] = (byte)ProtocalType_storage;
                    }
                    else
                    {
                        lisab[0] = (byte)ProtocalType_view;
                    }
                    byte[] Conversion = new byte[0];
                    ret = CommonScanList[CurrentSelcetNode.Index].TryGetValue((byte)CommonScanList_Enum.SCANLIST_CH_info, out Conversion);
                    if (ret)
                    {
                        // Record n takes bytes n*3-3 to n*3-1: the channel's group protocol, then
                        // its in-group index high byte and low byte. The 3rd entry with index 258
                        // writes bytes 6, 7 and 8 as type, 0x01 and 0x02.
                        Conversion[(scan_lisab[0]) * 3 - 3] = (byte)ProtocalType_view;
                        Conversion[(scan_lisab[0]) * 3 - 2] = (byte)((ProtocalNodeIndex_view >> 8) & 0xff);
                        Conversion[(scan_lisab[0]) * 3 - 1] = (byte)((ProtocalNodeIndex_view) & 0xff);
                        if (CommonScanList[CurrentSelcetNode.Index].ContainsKey((byte)CommonScanList_Enum.SCANLIST_CH_info))
                        {
                            CommonScanList[CurrentSelcetNode.Index].Remove((byte)CommonScanList_Enum.SCANLIST_CH_info);
                        }
                        CommonScanList[CurrentSelcetNode.Index].Add((byte)CommonScanList_Enum.SCANLIST_CH_info, Conversion);
                        // The updated type byte is stored back only on this path, where a channel
                        // record array exists.
                        if (CommonScanList[CurrentSelcetNode.Index].ContainsKey((byte)CommonScanList_Enum.SCAN_DIG_CHTYPE))
                        {
                            CommonScanList[CurrentSelcetNode.Index].Remove((byte)CommonScanList_Enum.SCAN_DIG_CHTYPE);
                        }
                        CommonScanList[CurrentSelcetNode.Index].Add((byte)CommonScanList_Enum.SCAN_DIG_CHTYPE, lisab);

                    }

                }
                else
                {
                        // Shown when no matching channel is found or the protocols do not fit, and
                        // nothing is changed.
                        string tips1 = res.GetString("MESSAGEBOX_STR[5]");
                        this.MsgboxShow_NoCancel_NoReturn(tips1);
                }
            }
            ((Button)sender).Enabled = true;
        }
    }
}
