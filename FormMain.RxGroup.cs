/*
 * Edits the members of the receive group list chosen in the tree. Each button handler first calls
 * CurrentRxGroup, which saves the page's pending edits into that group's dictionary and also
 * returns the matching contact list. The handler then changes the member count in info[1][0] and
 * the member array in info[2]. Finally it redraws the page through
 * CommonRxGroupListInfo_SaveToView. Each member is stored as the position of a contact in the
 * contact list, found by its alias.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The RX group list of the chosen node and the contact list its members index (as
        /// treeView_AfterSelect pairs them); the alias typed so far is kept first.
        /// </summary>
        private Dictionary<byte, byte[]> CurrentRxGroup(out List<Dictionary<byte, byte[]>> idlist)
        {
            Dictionary<byte, byte[]> info;
            // The parent node's name picks the protocol, and any other parent falls to DMR. The
            // node's index among its siblings is the entry index.
            if (CurrentSelcetNode.Parent.Name == "DPMR接收组列表节点") { info = CommonDPMRRxGroupList[CurrentSelcetNode.Index]; idlist = CommonDPMRCallIdList; }
            else if (CurrentSelcetNode.Parent.Name == "NXDN接收组列表节点") { info = CommonNXDNRxGroupList[CurrentSelcetNode.Index]; idlist = CommonNXDNCallIdList; }
            else if (CurrentSelcetNode.Parent.Name == "DFR接收组列表节点") { info = CommonDFRRxGroupList[CurrentSelcetNode.Index]; idlist = CommonDFRCallIdList; }
            else { info = CommonDMRRxGroupList[CurrentSelcetNode.Index]; idlist = CommonDMRCallIdList; }
            // The view is saved into info before any change, so the edit builds on what the page
            // currently shows.
            CommonRxGroupListInfo_ViewToSave(info);
            return info;
        }

        /// <summary>
        /// The index of the group contact of that alias, as CommonRxGroupListInfo_SaveToView lists it.
        /// </summary>
        private int RxGroupContactIndex(List<Dictionary<byte, byte[]>> idlist, object alias)
        {
            for (int i = 0; i < idlist.Count; i++)
            {
                // Byte 0 of key 1 being 0 marks a group contact. Key 0 holds a count byte and then
                // the UTF-16 name, so decoding starts at offset 1 and trailing NULs are trimmed.
                if (idlist[i][1][0] == 0 && System.Text.Encoding.Unicode.GetString(idlist[i][0], 1, idlist[i][0].Length - 1).TrimEnd('\0') == alias.ToString())
                    return i;
            }
            return -1;
        }

        private void button_rxgrouplist_increament_Click(object sender, EventArgs e)
        {
            List<Dictionary<byte, byte[]>> idlist;
            Dictionary<byte, byte[]> info = CurrentRxGroup(out idlist);
            if (dataGridView_rxgrouplist_totalch.CurrentRow == null)
                return;
            // The member array has a fixed capacity. For example, with info[2] of length 16 and 16
            // members already, the message is shown and nothing is added.
            if (info[1][0] >= info[2].Length)
            {
                MsgboxShow_NoCancel_NoReturn(res.GetString("MESSAGEBOX_STR[1]"));
                return;
            }
            // The new member goes into the first unused slot, whose position equals the current
            // count.
            info[2][info[1][0]] = (byte)RxGroupContactIndex(idlist, dataGridView_rxgrouplist_totalch.CurrentRow.Cells[0].Value);
            info[1][0]++;
            CommonRxGroupListInfo_SaveToView(info, idlist);
        }

        private void button_rxgrouplist_remove_Click(object sender, EventArgs e)
        {
            List<Dictionary<byte, byte[]>> idlist;
            Dictionary<byte, byte[]> info = CurrentRxGroup(out idlist);
            if (dataGridView_rxgrouplist_en_ch.CurrentRow == null)
                return;
            // Column 1 of the member grid holds the alias.
            CommonRxGroupListInfoRemove(info, RxGroupContactIndex(idlist, dataGridView_rxgrouplist_en_ch.CurrentRow.Cells[1].Value));
            CommonRxGroupListInfo_SaveToView(info, idlist);
        }

        private void button_rxgrouplist_up_Click(object sender, EventArgs e)
        {
            RxGroupMemberMove(-1);
        }

        private void button_rxgrouplist_down_Click(object sender, EventArgs e)
        {
            RxGroupMemberMove(1);
        }

        /// <summary>
        /// Swaps the chosen member with its neighbour step rows away; the choice follows it.
        /// </summary>
        private void RxGroupMemberMove(int step)
        {
            List<Dictionary<byte, byte[]>> idlist;
            Dictionary<byte, byte[]> info = CurrentRxGroup(out idlist);
            if (dataGridView_rxgrouplist_en_ch.CurrentRow == null)
                return;
            int temp = dataGridView_rxgrouplist_en_ch.CurrentRow.Index;
            // Moves stay inside the used members: with 3 members, row 2 and step 1 give 3, so
            // nothing moves.
            if (temp + step < 0 || temp + step >= info[1][0])
                return;
            byte member = info[2][temp];
            info[2][temp] = info[2][temp + step];
            info[2][temp + step] = member;
            CommonRxGroupListInfo_SaveToView(info, idlist);
            // The selection is set after the redraw, onto the moved member's new row.
            dataGridView_rxgrouplist_en_ch.CurrentCell = dataGridView_rxgrouplist_en_ch.Rows[temp + step].Cells[0];
        }
    }
}
