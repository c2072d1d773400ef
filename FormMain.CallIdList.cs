/*
 * Both buttons call one routine that edits the contact list of the protocol named by the selected
 * tree node's parent. The routine first copies the grid into the stored list and then inserts or
 * removes an entry. Next it renumbers the channels, RX groups and quick-call keys that point into
 * the list. Last, it redraws the grid and reselects a row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Inserts a contact before the chosen one (insert) or removes the chosen one (remove, the
        /// list keeps one), then shifts what refers to the contacts after it: the channels' call
        /// list (key 7), the RX group members and the quick-call keys of the list's mode (1 DMR,
        /// 0 DPMR, 5 NXDN, 4 DFR, as CommonBaseInfoQuicklyCallList_SaveToView pairs them).
        /// </summary>
        private void CallIdListInsertRemove(bool insert)
        {
            // The DMR lists are the default. Any parent name other than the three checked below
            // keeps them.
            List<Dictionary<byte, byte[]>> idlist = CommonDMRCallIdList, chlist = RadioDMRChInfoList, grouplist = CommonDMRRxGroupList;
            // dmr stays true for DFR. It only picks which defaults CommonCallIdListinfo_InitSet
            // writes.
            bool dmr = true;
            int mode = 1;
            if (CurrentSelcetNode.Parent.Name == "DPMR服务节点") { idlist = CommonDPMRCallIdList; chlist = RadioDPMRChInfoList; grouplist = CommonDPMRRxGroupList; dmr = false; mode = 0; }
            else if (CurrentSelcetNode.Parent.Name == "NXDN服务节点") { idlist = CommonNXDNCallIdList; chlist = RadioNXDNChInfoList; grouplist = CommonNXDNRxGroupList; dmr = false; mode = 5; }
            else if (CurrentSelcetNode.Parent.Name == "DFR服务节点") { idlist = CommonDFRCallIdList; chlist = RadioDFRChInfoList; grouplist = CommonDFRRxGroupList; mode = 4; }
            int index = dataGridView_idlist.CurrentRow.Index;
            // A full list refuses insertion and shows a message. An under-full list refuses
            // nothing here.
            if (insert && idlist.Count >= device.Callidlist_max_leng)
            {
                MsgboxShow_NoCancel_NoReturn(res.GetString("MESSAGEBOX_STR[7]"));
                return;
            }
            if (!insert && idlist.Count <= 1)
                return;
            // Grid edits are saved first, because the grid is later rebuilt from idlist and
            // unsaved edits would be lost.
            CommonCallIdListinfo_ViewToSave(idlist);
            if (insert)
            {
                idlist.Insert(index, new Dictionary<byte, byte[]>());
                CommonCallIdListinfo_InitSet(idlist[index], dmr, CommonCallIdListGetNorepeatIndex(idlist));
                CommonRxGroupInfochindexAdjust(grouplist, index, 0xFF, true);
            }
            else
            {
                idlist.RemoveAt(index);
                foreach (Dictionary<byte, byte[]> group in grouplist)
                    CommonRxGroupListInfoRemove(group, index);
                // Removal shifts group entries from index + 1, while insertion above starts at
                // index itself.
                CommonRxGroupInfochindexAdjust(grouplist, index + 1, 0xFF, false);
            }
            ChCallIdListNumindexAdjust(chlist, 7, index, insert);
            QCallIdListNumindexAdjust(index, insert, mode);
            CommonCallIdListInfo_SaveToView(idlist);
            // Removing the last row leaves index equal to Rows.Count. With rows 0..4, removing row
            // 4 selects row 3.
            index = index < dataGridView_idlist.Rows.Count ? index : index - 1;
            dataGridView_idlist.CurrentCell = dataGridView_idlist.Rows[index].Cells[0];
        }

        private void button_callidlist_insert_Click(object sender, EventArgs e)
        {
            CallIdListInsertRemove(true);
        }

        private void button_callidlist_remove_Click(object sender, EventArgs e)
        {
            CallIdListInsertRemove(false);
        }
    }
}
