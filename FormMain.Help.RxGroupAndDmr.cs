/*
 * Handlers that mostly point the embedded help browser at the local HTML page for whichever
 * control was clicked. Those pages are files under the application start-up folder joined with
 * help_dir. For RX group lists, the dPMR/DMR/DFR/NXDN page family is picked from the name of the
 * parent node of the currently selected tree node, so the tree selection must be set before these
 * clicks mean anything. The rest keeps the form consistent. Two handlers derive dPMR channel codes
 * from frequencies, silence-control and quick-call selectors enable or disable dependent controls
 * and push the slot back through the CommonBaseInfoQuicklyCall* helpers, and the short-message
 * buttons edit CommonSmsgList and then redraw dataGridView_smsg from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using UserDevice;
using System.Security.Cryptography;
using System.Management;


namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form                 
    {

        /// <summary>
        /// Shows the "available" RX group help page for the protocol of the selected tree node. It
        /// compares CurrentSelcetNode.Parent.Name against four fixed node names, and the first
        /// match picks the folder. If none match, Url is not touched and the page already shown
        /// stays. The selected node must have a parent, because Parent.Name is read with no check.
        /// </summary>
        private void dataGridView_rxgrouplist_totalch_MouseClick(object sender, MouseEventArgs e)
        {
            if (CurrentSelcetNode.Parent.Name == "DPMR接收组列表节点")
            {
                // The URI is plain string concatenation, so help_dir must begin with its own
                // separator for the path to join StartupPath correctly.
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/05_DPMR/RX Group List/02_Avaliable.htm");
            }
            else if (CurrentSelcetNode.Parent.Name == "DMR接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/RX Group List/02_Avaliable.htm");
            }
            else if (CurrentSelcetNode.Parent.Name == "DFR接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DFR/RX Group List/02_Avaliable.htm");
            }
            else if (CurrentSelcetNode.Parent.Name == "NXDN接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/09_NXDN/RX Group List/02_Avaliable.htm");
            }
        }

        /// <summary>
        /// Same protocol dispatch as the available-list handler, but opens the members page
        /// (03_Members.htm) of the chosen protocol folder.
        /// </summary>
        private void dataGridView_rxgrouplist_en_ch_MouseClick(object sender, MouseEventArgs e)
        {
            if (CurrentSelcetNode.Parent.Name == "DPMR接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/05_DPMR/RX Group List/03_Members.htm");
            }
            else if (CurrentSelcetNode.Parent.Name == "DMR接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/RX Group List/03_Members.htm");
            }
            else if (CurrentSelcetNode.Parent.Name == "DFR接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DFR/RX Group List/03_Members.htm");
            }
            else if (CurrentSelcetNode.Parent.Name == "NXDN接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/09_NXDN/RX Group List/03_Members.htm");
            }
        }

        /// <summary>
        /// Same dispatch on the parent node name, opening the add-member help page for the matching
        /// protocol.
        /// </summary>
        private void button_rxgrouplist_increament_MouseClick(object sender, MouseEventArgs e)
        {
            if (CurrentSelcetNode.Parent.Name == "DPMR接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/05_DPMR/RX Group List/04_Add.htm");
            }
            else if (CurrentSelcetNode.Parent.Name == "DMR接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/RX Group List/04_Add.htm");
            }
            else if (CurrentSelcetNode.Parent.Name == "DFR接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DFR/RX Group List/04_Add.htm");
            }
            else if (CurrentSelcetNode.Parent.Name == "NXDN接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/09_NXDN/RX Group List/04_Add.htm");
            }
        }

        /// <summary>
        /// Same dispatch, opening the remove-member help page for the matching protocol.
        /// </summary>
        private void button_rxgrouplist_remove_MouseClick(object sender, MouseEventArgs e)
        {
            if (CurrentSelcetNode.Parent.Name == "DPMR接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/05_DPMR/RX Group List/05_Remove.htm");
            }
            else if (CurrentSelcetNode.Parent.Name == "DMR接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/RX Group List/05_Remove.htm");
            }
            else if (CurrentSelcetNode.Parent.Name == "DFR接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DFR/RX Group List/05_Remove.htm");
            }
            else if (CurrentSelcetNode.Parent.Name == "NXDN接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/09_NXDN/RX Group List/05_Remove.htm");
            }
        }

        /// <summary>
        /// Same dispatch, opening the move-up help page for the matching protocol.
        /// </summary>
        private void button_rxgrouplist_up_MouseClick(object sender, MouseEventArgs e)
        {
            if (CurrentSelcetNode.Parent.Name == "DPMR接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/05_DPMR/RX Group List/06_Up.htm");
            }
            else if (CurrentSelcetNode.Parent.Name == "DMR接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/RX Group List/06_Up.htm");
            }
            else if (CurrentSelcetNode.Parent.Name == "DFR接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DFR/RX Group List/06_Up.htm");
            }
            else if (CurrentSelcetNode.Parent.Name == "NXDN接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/09_NXDN/RX Group List/06_Up.htm");
            }
        }

        /// <summary>
        /// Same dispatch, opening the move-down help page for the matching protocol.
        /// </summary>
        private void button_rxgrouplist_down_MouseClick(object sender, MouseEventArgs e)
        {
            if (CurrentSelcetNode.Parent.Name == "DPMR接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/05_DPMR/RX Group List/07_Down.htm");
            }
            else if (CurrentSelcetNode.Parent.Name == "DMR接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/RX Group List/07_Down.htm");
            }
            else if (CurrentSelcetNode.Parent.Name == "DFR接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DFR/RX Group List/07_Down.htm");
            }
            else if (CurrentSelcetNode.Parent.Name == "NXDN接收组列表节点")
            {
                webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/09_NXDN/RX Group List/07_Down.htm");
            }
        }

        /// <summary>
        /// From here the DMR basic-settings handlers ignore the tree selection and always open one
        /// fixed page under 06_DMR/Basic, one page per control.
        /// </summary>
        private void textBox_dmrbaseinfo_ownid_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/Basic/01_Radio_ID.htm");
        }

        private void checkBox_dmr_id_increase_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/Basic/14_Radio_ID_increase.htm");
        }

        /// <summary>
        /// Group-call and private-call hang time each have their own page (02 and 03), even though
        /// both controls sit in the same settings block.
        /// </summary>
        private void numericUpDown_dmrbaseinfo_grouphangtime_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/Basic/02_Group_Call_Hang_Time.htm");
        }

        private void numericUpDown_dmrbaseinfo_indivhangtime_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/Basic/03_Private_Call_Hang_Time.htm");
        }

        /// <summary>
        /// The connection wait and connection retry controls map to pages 04 and 05. The
        /// short-message wait and retry controls map to the separate DATA pages 06 and 07.
        /// </summary>
        private void numericUpDown_dmrbaseinfo_cnnectwaittime_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/Basic/04_Wait_Ack_Delay.htm");
        }

        private void numericUpDown_dmrbaseinfo_connectrtxtimes_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/Basic/05_Connect_Retries.htm");
        }


        private void numericUpDown_dmrbaseinfo_smsgwaittime_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/Basic/06_DATA_Wait_Ack_Delay.htm");
        }

        private void numericUpDown_dmrinfo_smsgretxtimes_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/Basic/07_DATA_Retries.htm");
        }

        private void numericUpDown_dmrbasinfo_voicedelay_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/Basic/08_Voice_Delay_Time.htm");
        }

        private void numericUpDown_dmrbaseinfo_fid_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/Basic/09_Feature_ID.htm");
        }

        /// <summary>
        /// The voice LC header count, ACK preamble count and connect preamble count controls open
        /// the TX preamble pages 10, 11 and 12 in that order.
        /// </summary>
        private void numericUpDown_dmrbaseinfo_voicelcheadernum_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/Basic/10_TX_Preamble_Duration.htm");
        }

        private void numericUpDown_dmrbaseinfo_ackpreamblenum_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/Basic/11_TX_ACK_Preamble.htm");
        }

        private void numericUpDown_dmrbaseinfo_connectpreamblenum_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/06_DMR/Basic/12_TX_Connect_Preamble.htm");
        }


        /// <summary>
        /// Scan-list help handlers. They open fixed pages in the "07_Scan List" folder, whose name
        /// contains a space that the Uri constructor accepts and escapes.
        /// </summary>
        private void textBox_SCANLIST_ALIAS_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/07_Scan List/01_Scan_List_Alias.htm");
        }

        private void comboBox_SCANLIST_TXMODE_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/07_Scan List/02_Scan_TX_Mode.htm");
        }

        private void numericUpDown_SCANLIST_HTIME_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/07_Scan List/03_Hang_Time.htm");
        }

        private void checkBox_SCANLIST_CHidentify_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/07_Scan List/04_Channel_Marking.htm");

        }

        private void checkBox_SCANLIST_CALLBACK_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/07_Scan List/05_Talkback.htm");
        }

        /// <summary>
        /// The two scan grids have separate pages: 06 for channels available to add, 07 for
        /// channels already in the scan list.
        /// </summary>
        private void dataGridView_scan_totalch_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/07_Scan List/06_Availability.htm");
        }

        private void dataGridView_scan_en_ch_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/07_Scan List/07_Channel_in_scan.htm");
        }

        /// <summary>
        /// The add, remove, up and down buttons of the scan list open pages 08 to 11, matching the
        /// button order used for the RX group lists.
        /// </summary>
        private void button_scan_increament_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/07_Scan List/08_Add.htm");
        }

        private void button_scan_remove_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/07_Scan List/09_Remove.htm");

        }

        private void button_scan_up_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/07_Scan List/10_Up.htm");
        }

        private void button_scan_down_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/07_Scan List/11_Down.htm");
        }

        /// <summary>
        /// Does nothing, so changing the DMR TX frequency derives no other value, unlike the dPMR
        /// handler below.
        /// </summary>
        private void numericUpDown_dmr_txfreq_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps the dPMR TX channel-code control in step with the TX frequency whenever the
        /// frequency changes.
        /// </summary>
        private void numericUpDown_dpmr_txfreq_ValueChanged(object sender, EventArgs e)
        {
            double trx1 = (double)numericUpDown_dpmr_txfreq.Value;

            // The frequency is scaled by 1000, reduced modulo 400 and divided by 6.25, then
            // truncated to int, so the result lies between 0 and 63. Example: 446.00625 gives
            // 446006.25, then 6.25 after the modulo, then 1. The target NumericUpDown must allow
            // at least 0 to 63, because setting Value outside Minimum..Maximum throws
            // ArgumentOutOfRangeException.
            this.numericUpDown_dpmr_txcc.Value = (Decimal)(int)((trx1 * 1000) % 400 / 6.25);
        }

        /// <summary>
        /// Same derivation as the TX handler, applied to the RX frequency and written to the RX
        /// channel-code control.
        /// </summary>
        private void numericUpDown_dpmr_rxfreq_ValueChanged(object sender, EventArgs e)
        {
            double trx1 = (double)numericUpDown_dpmr_rxfreq.Value;

            // Example: 446.1 gives 446100, modulo 400 gives 100, and 100 / 6.25 gives 16.
            this.numericUpDown_dpmr_rx_cc.Value = (Decimal)(int)((trx1 * 1000) % 400 / 6.25);
        }

        private void tabPage22_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Index 1 of the silence-control selector disables every control in groupBox10. Any other
        /// index enables them all again.
        /// </summary>
        private void comboBox_baseinfo_sliencectl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_baseinfo_sliencectl.SelectedIndex == 1)
            {
                // The loop disables every direct child of groupBox10 in turn, whatever its type.
                // Controls nested deeper are covered only through their parent container being
                // disabled.
                for (int k = 0; k < groupBox10.Controls.Count; k++)
                {
                    groupBox10.Controls[k].Enabled = false;
                }
                // The selector is re-enabled after the loop so that, if it is one of groupBox10's
                // children, the user can still change it and undo the lock.
                comboBox_baseinfo_sliencectl.Enabled = true;
            }
            else
            {
                // Re-enables every child, including any that other code disabled for its own
                // reasons.
                for (int k = 0; k < groupBox10.Controls.Count; k++)
                {
                    groupBox10.Controls[k].Enabled = true;
                }
            }
        }

        private void checkBox_dpmr_vox_en_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each channel type has its own VOX help page: dPMR digital (25), DMR digital (27) and
        /// analog (24).
        /// </summary>
        private void checkBox_dpmr_vox_en_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/04_Channel/00_DPMR_Digital Channel/25_Vox.htm");
        }

        private void checkBox_dmr_vox_en_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/04_Channel/01_DMR_Digital Channel/27_Vox.htm");
        }

        private void checkBox_ANA_vox_en_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/04_Channel/02_Analog Channel/24_Vox.htm");
        }

        /// <summary>
        /// Opens the transmit-mode page of the MISC channel section.
        /// </summary>
        private void comboBox_MISC_TX_MODE_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/04_Channel/03_MISC Channel/07_Misc_Ch_Transmit_Mode.htm");

        }

        private void comboBox_DPMR_GROUPLIST_NUM_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the default boot-zone help page in the general configuration settings section.
        /// </summary>
        private void comboBox_baseinfo_bootzonenum_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/02_General Configuration/Setting/10_Default_Boot_Zone_Select.htm");

        }

        private void dataGridView_keycall_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void 语言ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Quick-call slot 1 mode selector. Index 0 turns the slot off and disables its call list,
        /// call type and message selectors. Any other index enables list and type, and may first
        /// force the mode to 1 based on the bits in programe_f1type.
        /// </summary>
        private void comboBox_baseinfo_quicklycall_callmode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)(sender)).SelectedIndex == 0)
            {
                comboBox_baseinfo_quicklycall_calllist1.Enabled = false;
                comboBox_baseinfo_quicklycall_calltype1.Enabled = false;
                comboBox_baseinfo_quicklycall_smsg1.Enabled = false;
            }
            else
            {
                // The mode is forced to 1 when bit 2 is clear and no DBT_DEVICEARRIVAL bit is set.
                // Setting SelectedIndex to a different value raises this event again at once, so a
                // nested run finishes for index 1 before this one goes on.
                if ((programe_f1type & 2) == 0
                    && (programe_f1type & DBT_DEVICEARRIVAL) == 0)
                {
                    ((ComboBox)(sender)).SelectedIndex = 1;
                }
                // The same rule for bit 4. Taken together, the mode is forced to 1 unless both
                // bits 2 and 4 are set or a DBT_DEVICEARRIVAL bit is set. Example: programe_f1type
                // equal to 2 passes the first check but is forced by this one.
                if ((programe_f1type & 4) == 0
                    && (programe_f1type & DBT_DEVICEARRIVAL) == 0)
                {
                    ((ComboBox)(sender)).SelectedIndex = 1;
                }

                // Both selectors are enabled for every mode other than 0, including a mode that
                // was just forced to 1.
                comboBox_baseinfo_quicklycall_calllist1.Enabled = true;
                comboBox_baseinfo_quicklycall_calltype1.Enabled = true;

                // The message selector is enabled only when call type index 1 is chosen. For other
                // types its enabled state is left as it was here, and the call-type handler sets
                // it.
                if (comboBox_baseinfo_quicklycall_calltype1.SelectedIndex == 1)
                {
                    comboBox_baseinfo_quicklycall_smsg1.Enabled = true;

                }
                
            }

            // Runs on both paths, including the disabled one, so the slot's stored settings follow
            // the selector every time.
            CommonBaseInfoQuicklyCall_SaveToView(1);
                

        }

        /// <summary>
        /// Slot 2 counterpart of the slot 1 handler, with the same bit checks, enabling and save.
        /// </summary>
        private void comboBox_baseinfo_quicklycall_callmode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)(sender)).SelectedIndex == 0)
            {
                comboBox_baseinfo_quicklycall_calllist2.Enabled = false;
                comboBox_baseinfo_quicklycall_calltype2.Enabled = false;
                comboBox_baseinfo_quicklycall_smsg2.Enabled = false;
            }
            else
            {
                if ((programe_f1type & 2) == 0
                    && (programe_f1type & DBT_DEVICEARRIVAL) == 0)
                {
                    ((ComboBox)(sender)).SelectedIndex = 1;
                }
                if ((programe_f1type & 4) == 0
                    && (programe_f1type & DBT_DEVICEARRIVAL) == 0)
                {
                    ((ComboBox)(sender)).SelectedIndex = 1;
                }

                comboBox_baseinfo_quicklycall_calllist2.Enabled = true;
                comboBox_baseinfo_quicklycall_calltype2.Enabled = true;

                if (comboBox_baseinfo_quicklycall_calltype2.SelectedIndex == 1)
                {
                    comboBox_baseinfo_quicklycall_smsg2.Enabled = true;

                }
            }

            CommonBaseInfoQuicklyCall_SaveToView(2);
        }

        /// <summary>
        /// Slot 3 counterpart of the slot 1 handler.
        /// </summary>
        private void comboBox_baseinfo_quicklycall_callmode3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)(sender)).SelectedIndex == 0)
            {
                comboBox_baseinfo_quicklycall_calllist3.Enabled = false;
                comboBox_baseinfo_quicklycall_calltype3.Enabled = false;
                comboBox_baseinfo_quicklycall_smsg3.Enabled = false;
            }
            else
            {
                if ((programe_f1type & 2) == 0
                    && (programe_f1type & DBT_DEVICEARRIVAL) == 0)
                {
                    ((ComboBox)(sender)).SelectedIndex = 1;
                }
                if ((programe_f1type & 4) == 0
                    && (programe_f1type & DBT_DEVICEARRIVAL) == 0)
                {
                    ((ComboBox)(sender)).SelectedIndex = 1;
                }

                comboBox_baseinfo_quicklycall_calllist3.Enabled = true;
                comboBox_baseinfo_quicklycall_calltype3.Enabled = true;

                if (comboBox_baseinfo_quicklycall_calltype3.SelectedIndex == 1)
                {
                    comboBox_baseinfo_quicklycall_smsg3.Enabled = true;

                }
            }

            CommonBaseInfoQuicklyCall_SaveToView(3);

        }

        /// <summary>
        /// Slot 4 counterpart of the slot 1 handler.
        /// </summary>
        private void comboBox_baseinfo_quicklycall_callmode4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)(sender)).SelectedIndex == 0)
            {
                comboBox_baseinfo_quicklycall_calllist4.Enabled = false;
                comboBox_baseinfo_quicklycall_calltype4.Enabled = false;
                comboBox_baseinfo_quicklycall_smsg4.Enabled = false;
            }
            else
            {
                if ((programe_f1type & 2) == 0
                    && (programe_f1type & DBT_DEVICEARRIVAL) == 0)
                {
                    ((ComboBox)(sender)).SelectedIndex = 1;
                }
                if ((programe_f1type & 4) == 0
                    && (programe_f1type & DBT_DEVICEARRIVAL) == 0)
                {
                    ((ComboBox)(sender)).SelectedIndex = 1;
                }

                comboBox_baseinfo_quicklycall_calllist4.Enabled = true;
                comboBox_baseinfo_quicklycall_calltype4.Enabled = true;

                if (comboBox_baseinfo_quicklycall_calltype4.SelectedIndex == 1)
                {
                    comboBox_baseinfo_quicklycall_smsg4.Enabled = true;

                }
            }

            CommonBaseInfoQuicklyCall_SaveToView(4);


        }

        /// <summary>
        /// Slot 5 counterpart of the slot 1 handler.
        /// </summary>
        private void comboBox_baseinfo_quicklycall_callmode5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)(sender)).SelectedIndex == 0)
            {
                comboBox_baseinfo_quicklycall_calllist5.Enabled = false;
                comboBox_baseinfo_quicklycall_calltype5.Enabled = false;
                comboBox_baseinfo_quicklycall_smsg5.Enabled = false;
            }
            else
            {
                if ((programe_f1type & 2) == 0
                    && (programe_f1type & DBT_DEVICEARRIVAL) == 0)
                {
                    ((ComboBox)(sender)).SelectedIndex = 1;
                }
                if ((programe_f1type & 4) == 0
                    && (programe_f1type & DBT_DEVICEARRIVAL) == 0)
                {
                    ((ComboBox)(sender)).SelectedIndex = 1;
                }

                comboBox_baseinfo_quicklycall_calllist5.Enabled = true;
                comboBox_baseinfo_quicklycall_calltype5.Enabled = true;

                if (comboBox_baseinfo_quicklycall_calltype5.SelectedIndex == 1)
                {
                    comboBox_baseinfo_quicklycall_smsg5.Enabled = true;

                }
            }

            CommonBaseInfoQuicklyCall_SaveToView(5);

        }

        /// <summary>
        /// Call type index 0 disables the slot 1 message selector. Every other index enables it.
        /// The slot's message setting is saved afterwards in either case.
        /// </summary>
        private void comboBox_baseinfo_quicklycall_calltype1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)(sender)).SelectedIndex == 0)
            {
                comboBox_baseinfo_quicklycall_smsg1.Enabled = false;
            }
            else
            {
                comboBox_baseinfo_quicklycall_smsg1.Enabled = true;

            }
            // Uses CommonBaseInfoQuicklyCallsmsg_SaveToView rather than the mode handler's
            // CommonBaseInfoQuicklyCall_SaveToView, so a call-type change only goes through the
            // message-related save for this slot.
            CommonBaseInfoQuicklyCallsmsg_SaveToView(1);
        }

        /// <summary>
        /// Slot 2 counterpart of the slot 1 call-type handler.
        /// </summary>
        private void comboBox_baseinfo_quicklycall_calltype2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)(sender)).SelectedIndex == 0)
            {
                comboBox_baseinfo_quicklycall_smsg2.Enabled = false;
            }
            else
            {
                comboBox_baseinfo_quicklycall_smsg2.Enabled = true;

            }
            CommonBaseInfoQuicklyCallsmsg_SaveToView(2);
        }

        /// <summary>
        /// Slot 3 counterpart of the slot 1 call-type handler.
        /// </summary>
        private void comboBox_baseinfo_quicklycall_calltype3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)(sender)).SelectedIndex == 0)
            {
                comboBox_baseinfo_quicklycall_smsg3.Enabled = false;
            }
            else
            {
                comboBox_baseinfo_quicklycall_smsg3.Enabled = true;

            }
            CommonBaseInfoQuicklyCallsmsg_SaveToView(3);
        }

        /// <summary>
        /// Slot 4 counterpart of the slot 1 call-type handler.
        /// </summary>
        private void comboBox_baseinfo_quicklycall_calltype4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)(sender)).SelectedIndex == 0)
            {
                comboBox_baseinfo_quicklycall_smsg4.Enabled = false;
            }
            else
            {
                comboBox_baseinfo_quicklycall_smsg4.Enabled = true;

            }
            CommonBaseInfoQuicklyCallsmsg_SaveToView(4);
        }
        /// <summary>
        /// Slot 5 counterpart of the slot 1 call-type handler.
        /// </summary>
        private void comboBox_baseinfo_quicklycall_calltype5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)(sender)).SelectedIndex == 0)
            {
                comboBox_baseinfo_quicklycall_smsg5.Enabled = false;
            }
            else
            {
                comboBox_baseinfo_quicklycall_smsg5.Enabled = true;

            }
            CommonBaseInfoQuicklyCallsmsg_SaveToView(5);
        }

        /// <summary>
        /// Appends a blank short message to CommonSmsgList while the list is below
        /// device.Smsglist_max_leng. Otherwise it shows the MESSAGEBOX_STR[7] message. The button
        /// stays disabled while this runs and is enabled again at the end.
        /// </summary>
        private void button_smsg_add_Click(object sender, EventArgs e)
        {
            ((Button)(sender)).Enabled = false;
            // The selected row is read first so the selection can be put back after the grid is
            // rebuilt. A current row must exist.
            int currentCellindex = this.dataGridView_smsg.CurrentRow.Index;

            int CommonSmsgListnum = CommonSmsgList.Count; //short messge number

            // Example: with a limit of 100, a list of 99 may still grow to 100, but at 100 the
            // message box is shown and nothing changes.
            if (CommonSmsgListnum < device.Smsglist_max_leng)
            {
                // Copies pending grid edits into the list before it changes. Otherwise the redraw
                // below would rebuild the grid from the list and drop them.
                CommonSmsgListinfo_ViewToSave(CommonSmsgList);
                // The new entry is added at the end, so existing indices do not move and no slot
                // references need shifting, unlike insert and remove.
                CommonSmsgList.Add(new Dictionary<byte, byte[]>());
                CommonSmsgListinfo_InitSet(CommonSmsgList[CommonSmsgList.Count - 1]);

                // Rebuilds the grid from the updated list, which is why the current cell has to be
                // set again next.
                CommonSmsgListInfo_SaveToView(CommonSmsgList);

                // Puts the selection back on the row that was current before the add, not on the
                // new last row.
                this.dataGridView_smsg.CurrentCell = this.dataGridView_smsg.Rows[currentCellindex].Cells[0];

            }
            else
            {
                string str = res.GetString("MESSAGEBOX_STR[7]");
                MsgboxShow_NoCancel_NoReturn(str);
            }
            ((Button)(sender)).Enabled = true;
        }



        /// <summary>
        /// Inserts a blank short message at the selected row, under the same length limit and
        /// message box as the add button. The entries at and after that row move down by one.
        /// </summary>
        private void button_smsginsert_Click(object sender, EventArgs e)
        {
            ((Button)(sender)).Enabled = false;

            int currentCellindex = this.dataGridView_smsg.CurrentRow.Index;

            int CommonSmsgListnum = CommonSmsgList.Count; //smsg number

            if (CommonSmsgListnum < device.Smsglist_max_leng)
            {
                CommonSmsgListinfo_ViewToSave(CommonSmsgList);

                // Insert places the new entry at the current index and moves the old entry there
                // to index+1. Example: inserting at 2 in a list of 5 moves entries 2–4 to 3–5.
                CommonSmsgList.Insert(currentCellindex, new Dictionary<byte, byte[]>());
                CommonSmsgListinfo_InitSet(CommonSmsgList[currentCellindex]);

                CommonSmsgListInfo_SaveToView(CommonSmsgList);
                // Called with true after the grid is redrawn, passing the index where the entry
                // was inserted.
                QSmsgListNumindexAdjust(currentCellindex, true);

                // The selection stays on the same row index, which now holds the new blank entry.
                this.dataGridView_smsg.CurrentCell = this.dataGridView_smsg.Rows[currentCellindex].Cells[0];
            }

            else
            {
                string str = res.GetString("MESSAGEBOX_STR[7]");  
                MsgboxShow_NoCancel_NoReturn(str);
            }
            ((Button)(sender)).Enabled = true;
        }

        /// <summary>
        /// Deletes the selected short message, but only while the grid has more than one row, so
        /// this button never empties the list.
        /// </summary>
        private void button_smsgremove_Click(object sender, EventArgs e)
        {
            ((Button)(sender)).Enabled = false;
            int currentCellindex = this.dataGridView_smsg.CurrentRow.Index;

            if (this.dataGridView_smsg.Rows.Count > 1)
            {
                CommonSmsgListinfo_ViewToSave(CommonSmsgList);
                // Removes by the grid's current row index, which matches the list index because
                // the grid was built from this list.
                CommonSmsgList.RemoveAt(this.dataGridView_smsg.CurrentRow.Index);
                CommonSmsgListInfo_SaveToView(CommonSmsgList);
                // Called with false and the removed index once the list and grid are updated.
                QSmsgListNumindexAdjust(currentCellindex, false);
                // The selection moves to the previous row, or stays at 0 when the first row was
                // removed. Example: removing row 3 of 5 selects row 2, and removing row 0 selects
                // the new row 0.
                currentCellindex = currentCellindex > 0 ? (currentCellindex - 1) : currentCellindex;
                this.dataGridView_smsg.CurrentCell = this.dataGridView_smsg.Rows[currentCellindex].Cells[0];
            }

            ((Button)(sender)).Enabled = true;
        }

        /// <summary>
        /// Clicking the layout panel, hovering over the quick-call group box, or clicking the mode
        /// selectors of slots 1–3 all open the same quick-call mode help page.
        /// </summary>
        private void tableLayoutPanel1_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/02_General Configuration/Buttons/02_QuicklyCall_CallMode.htm");
        }

        /// <summary>
        /// Fires on hover, not on click, so the help page changes as soon as the pointer rests over
        /// the group box.
        /// </summary>
        private void groupBox_quickly_call_MouseHover(object sender, EventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/02_General Configuration/Buttons/02_QuicklyCall_CallMode.htm");
        }

        private void comboBox_baseinfo_quicklycall_callmode1_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/02_General Configuration/Buttons/02_QuicklyCall_CallMode.htm");
        }

        private void comboBox_baseinfo_quicklycall_callmode2_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/02_General Configuration/Buttons/02_QuicklyCall_CallMode.htm");
        }

        private void comboBox_baseinfo_quicklycall_callmode3_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + System.Windows.Forms.Application.StartupPath + help_dir + "/HTML/02_General Configuration/Buttons/02_QuicklyCall_CallMode.htm");
        }

       
    }
}
