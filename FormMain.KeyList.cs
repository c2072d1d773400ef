using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Adds a key with the next free name number and a new random key; the grid's edits are
        /// kept first, as the message and contact lists do.
        /// </summary>
        private void button_dig_encryption_keyList_add_Click(object sender, EventArgs e)
        {
            if (DigEncryptionKeyList.Count >= device.Digencryptkeylist_max_leng)
            {
                MsgboxShow_NoCancel_NoReturn(res.GetString("MESSAGEBOX_STR[7]"));
                return;
            }
            CommonDigEncryptionKeyListinfo_ViewToSave(DigEncryptionKeyList);
            int index = CommonDigitalEncryptionKeyListGetNorepeatIndex(DigEncryptionKeyList);
            DigEncryptionKeyList.Add(new Dictionary<byte, byte[]>());
            DigEncryptionKeyListinfo_InitSet(DigEncryptionKeyList[DigEncryptionKeyList.Count - 1], index, index);
            CommonDigEncryptionKeyListInfo_SaveToView(DigEncryptionKeyList);
        }

        /// <summary>
        /// Removes the chosen key; the list keeps at least one.
        /// </summary>
        private void button_dig_encryption_keyList_remove_Click(object sender, EventArgs e)
        {
            if (DigEncryptionKeyList.Count > 1 && dataGridView_digital_encryption_keyList.CurrentRow != null)
            {
                CommonDigEncryptionKeyListinfo_ViewToSave(DigEncryptionKeyList);
                DigEncryptionKeyList.RemoveAt(dataGridView_digital_encryption_keyList.CurrentRow.Index);
                CommonDigEncryptionKeyListInfo_SaveToView(DigEncryptionKeyList);
            }
        }

        /// <summary>
        /// Writes the key list as the data file does (section DIGITALENCRYPTIONINFO).
        /// </summary>
        private void button_dig_encryption_keyList_export_Click(object sender, EventArgs e)
        {
            if (exportKeyFileDialog.ShowDialog() == DialogResult.OK)
            {
                CommonDigEncryptionKeyListinfo_ViewToSave(DigEncryptionKeyList);
                File.WriteAllText(exportKeyFileDialog.FileName, String.Empty);
                UseIniFile ini = new UseIniFile(exportKeyFileDialog.FileName);
                for (int i = 0; i < DigEncryptionKeyList.Count; i++)
                    ini.WriteString("DIGITALENCRYPTIONINFO", "DIG KEYLIST " + i.ToString(),
                        BytesToString(CreatFWriteCmd(ParameterType.DIG_ENCRYPTION_KEYLIST, (byte)i, DigEncryptionKeyList[i], device.DigEncryptionKeyListLenTable)) + " ");
            }
        }

        /// <summary>
        /// Reads a key list written by the export or the data file; the list changes only when
        /// every key reads.
        /// </summary>
        private void button_dig_encryption_keyList_import_Click(object sender, EventArgs e)
        {
            if (importKeyFileDialog.ShowDialog() == DialogResult.OK)
            {
                UseIniFile ini = new UseIniFile(importKeyFileDialog.FileName);
                List<Dictionary<byte, byte[]>> keylist = new List<Dictionary<byte, byte[]>>();
                string str;
                while (keylist.Count < device.Digencryptkeylist_max_leng &&
                    (str = ini.ReadString("DIGITALENCRYPTIONINFO", "DIG KEYLIST " + keylist.Count.ToString(), "")) != "")
                {
                    keylist.Add(new Dictionary<byte, byte[]>());
                    if (readinfo_process(ParameterType.DIG_ENCRYPTION_KEYLIST, keylist[keylist.Count - 1], device.DigEncryptionKeyListLenTable, StringToBytes(str)) == false)
                    {
                        MsgboxShow_NoCancel_NoReturn(res.GetString("MESSAGEBOX_STR[11]"), res.GetString("MESSAGEBOX_STR[16]"));
                        return;
                    }
                }
                if (keylist.Count > 0)
                {
                    DigEncryptionKeyList.Clear();
                    DigEncryptionKeyList.AddRange(keylist);
                    CommonDigEncryptionKeyListInfo_SaveToView(DigEncryptionKeyList);
                }
            }
        }
    }
}
