using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZALRIVIA.EvriRix.Tests
{
    public class EditTests
    {
        static TreeNode Node(FormMain m, string name)
        {
            return TestEnv.Get<TreeView>(m, "treeView").Nodes.Find(name, true)[0];
        }

        static T Ctl<T>(FormMain m, string name) { return TestEnv.Get<T>(m, name); }

        // A click on the named button: its handler with the button as sender.
        static void Press(FormMain m, string button)
        {
            TestEnv.Call(m, button + "_Click", Ctl<Button>(m, button), EventArgs.Empty);
        }

        static void Close(FormMain m) { m.NeedRestart = true; m.Close(); }

        // The tree's menus: add, add several (the count asked in Form_number_input), copy and
        // paste, insert after, delete, on channels and zones.
        [Fact]
        public void TreeMenusAddCopyInsertDeleteEntries()
        {
            FormMain m = TestEnv.NewMain();
            m.Show();
            TreeNode dmr = Node(m, "DMR数字信道节点");
            Pages.Select(m, dmr);
            TestEnv.Click(m, "ToolStripMenuItem_increament_Click");
            TestEnv.Click(m, "ToolStripMenuItem_multiincreament_Click");
            Form input = Application.OpenForms.OfType<Form_number_input>().Single();
            TestEnv.Get<NumericUpDown>(input, "numericUpDown_number").Value = 3;
            TestEnv.Click(input, "button_number_ok_Click");
            Assert.Equal(5, dmr.Nodes.Count);

            Pages.Select(m, dmr.Nodes[0]);
            NumericUpDown rx = Ctl<NumericUpDown>(m, "numericUpDown_dmr_rxfreq");
            rx.Value = rx.Value + rx.Increment;
            decimal edited = rx.Value;
            TestEnv.Click(m, "toolStripMenuItem_copy_Click");
            Pages.Select(m, dmr.Nodes[2]);
            Assert.NotEqual(edited, rx.Value);
            TestEnv.Click(m, "ToolStripMenuItem_paste_Click");
            Assert.Equal(edited, rx.Value);

            Pages.Select(m, dmr.Nodes[1]);
            TestEnv.Click(m, "编辑ToolStripMenuItem1_Click");
            Assert.Equal(6, dmr.Nodes.Count);
            Pages.Select(m, dmr.Nodes[4]);
            TestEnv.Click(m, "删除ToolStripMenuItem_Click_1");
            Assert.Equal(5, dmr.Nodes.Count);

            TreeNode zones = Node(m, "区域节点");
            Pages.Select(m, zones);
            TestEnv.Click(m, "contentMenuStrip_level4_item_add_Click");
            TestEnv.Click(m, "contentMenuStrip_level4_item_add_Click");
            Pages.Select(m, zones.Nodes[0]);
            TestEnv.Click(m, "编辑ToolStripMenuItem1_Click");
            Pages.Select(m, zones.Nodes[2]);
            TestEnv.Click(m, "删除ToolStripMenuItem_Click_1");
            Assert.Equal(3, zones.Nodes.Count);
            Close(Pages.Reopen(m));
        }

        // Picks row r of a grid as the user's click does: current and selected.
        static void Pick(DataGridView g, int r)
        {
            g.CurrentCell = g.Rows[r].Cells[g.Columns.Count - 1];
            g.Rows[r].Selected = true;
        }

        static string Col(DataGridView g, int c)
        {
            return string.Join(",", g.Rows.Cast<DataGridViewRow>().Select(r => ("" + r.Cells[c].Value).TrimEnd('\0')));
        }

        // A zone's and a scan list's channels: moved from the available grid into the chosen one,
        // up, down and back out.
        [Fact]
        public void ZoneAndScanListMembersMove()
        {
            FormMain m = TestEnv.NewMain();
            m.Show();
            Pages.Select(m, Node(m, "DMR数字信道节点"));
            TestEnv.Click(m, "ToolStripMenuItem_increament_Click");
            TestEnv.Click(m, "ToolStripMenuItem_increament_Click");
            foreach (string list in new[] { "zone", "scan" })
            {
                Pages.Select(m, Node(m, list == "zone" ? "区域节点1" : "扫描列表节点1"));
                DataGridView total = Ctl<DataGridView>(m, "dataGridView_" + list + "_totalch"), chosen = Ctl<DataGridView>(m, "dataGridView_" + list + "_en_ch");
                int n = chosen.Rows.Count;
                string first = "" + total.Rows[0].Cells[0].Value, second = "" + total.Rows[1].Cells[0].Value;
                Pick(total, 0);
                Press(m, "button_" + list + "_increament");
                Pick(total, 0);
                Press(m, "button_" + list + "_increament");
                Assert.Equal(n + 2, chosen.Rows.Count);
                Pick(chosen, n + 1);
                Press(m, "button_" + list + "_up");
                Assert.Equal(second, "" + chosen.Rows[n].Cells[1].Value);
                Pick(chosen, 0);
                Press(m, "button_" + list + "_down");
                Pick(chosen, n + 1);
                Press(m, "button_" + list + "_remove");
                Assert.Equal(n + 1, chosen.Rows.Count);
            }
            Close(Pages.Reopen(m));
        }

        // SMS texts and contacts: add at the end, insert before the chosen row, remove it; the
        // channel's contact follows the insert and the remove.
        [Fact]
        public void TextsAndContactsAddInsertRemove()
        {
            FormMain m = TestEnv.NewMain();
            m.Show();
            Pages.Select(m, Node(m, "短信文本节点"));
            DataGridView sms = Ctl<DataGridView>(m, "dataGridView_smsg");
            int n = sms.Rows.Count;
            sms.Rows[0].Cells[1].Value = "first";
            Pick(sms, 0);
            Press(m, "button_smsg_add");
            Pick(sms, 0);
            Press(m, "button_smsginsert");
            Assert.Equal(n + 2, sms.Rows.Count);
            Assert.Equal("first", ("" + sms.Rows[1].Cells[1].Value).TrimEnd('\0'));
            Pick(sms, n + 1);
            Press(m, "button_smsgremove");
            Assert.Equal(n + 1, sms.Rows.Count);

            Pages.Select(m, Node(m, "DMR联系人节点"));
            DataGridView ids = Ctl<DataGridView>(m, "dataGridView_idlist");
            n = ids.Rows.Count;
            Pick(ids, 0);
            Press(m, "button_callidlist_creat");
            Assert.Equal(n + 1, ids.Rows.Count);
            string name = "" + ids.Rows[0].Cells[1].Value;
            Press(m, "button_callidlist_insert");
            Assert.Equal(name, "" + ids.Rows[1].Cells[1].Value);
            ComboBox callList = Ctl<ComboBox>(m, "comboBox_DMR_CALLLIST_NUM");
            Pages.Select(m, Node(m, "DMR数字信道节点1"));
            Assert.Equal(1, callList.SelectedIndex);   // the channel's contact moved down with it
            Pages.Select(m, Node(m, "DMR联系人节点"));
            Pick(ids, 0);
            Press(m, "button_callidlist_remove");
            Assert.Equal(n + 1, ids.Rows.Count);
            Assert.Equal(name, "" + ids.Rows[0].Cells[1].Value);
            Pages.Select(m, Node(m, "DMR数字信道节点1"));
            Assert.Equal(0, callList.SelectedIndex);
            Close(Pages.Reopen(m));
        }

        // A contact's ID typed in its cell is checked once an edit (the handler sets the cell
        // again only with another text: Mono raises the change for an equal one too): its
        // canonical form, the range message, the duplicate message and a free ID instead.
        [Fact]
        public void ContactIdIsCheckedOnceAnEdit()
        {
            FormMain m = TestEnv.NewMain();
            m.Show();
            Pages.Select(m, Node(m, "DMR联系人节点"));
            DataGridView ids = Ctl<DataGridView>(m, "dataGridView_idlist");
            Pick(ids, 0);
            Press(m, "button_callidlist_creat");
            var res = Ctl<System.ComponentModel.ComponentResourceManager>(m, "res");
            using (var a = new TestEnv.Answer())
            {
                ids.CurrentCell = ids.Rows[0].Cells[3];
                ids.CurrentCell.Value = "01234";
                Assert.Equal("1234", ids.Rows[0].Cells[3].Value);
                Assert.Empty(a.Texts);
                ids.CurrentCell.Value = "99999999";
                Assert.Equal("9999999", ids.Rows[0].Cells[3].Value);
                Assert.Contains(res.GetString("MESSAGEBOX_STR[6]"), Assert.Single(a.Texts));
                ids.CurrentCell = ids.Rows[1].Cells[3];
                ids.CurrentCell.Value = "9999999";
                Assert.Contains(res.GetString("MSG_CONTACTALERT_STR"), a.Texts[1]);
                Assert.NotEqual("9999999", ids.Rows[1].Cells[3].Value);
            }
            Close(m);
        }

        // Frequency copy: RX becomes TX plus the offset on the DMR, analog and NXDN channel pages.
        [Fact]
        public void FrequencyCopySetsReceiveFromTransmit()
        {
            FormMain m = TestEnv.NewMain();
            m.Show();
            foreach (string p in new[] { "dmr", "ANA" })
            {
                Pages.Select(m, Node(m, p == "dmr" ? "DMR数字信道节点1" : "模拟信道节点1"));
                NumericUpDown tx = Ctl<NumericUpDown>(m, "numericUpDown_" + p + "_txfreq"), rx = Ctl<NumericUpDown>(m, "numericUpDown_" + p + "_rxfreq");
                NumericUpDown offset = Ctl<NumericUpDown>(m, "numericUpDown_" + p + "_freq_offset");
                offset.Value = 1;
                Press(m, "button_" + p + "_freqcopy");
                Assert.Equal(tx.Value + 1, rx.Value);
                offset.Value = 0;   // an input of the page only: no record keeps it
            }
            Close(Pages.Reopen(m));

            FormPreload.preload_protocol = PreloadProtocol.PRO_NXDN_AND_ANA;   // the NXDN build's channel page
            try
            {
                m = TestEnv.NewMain();
                m.Show();
                Pages.Select(m, Node(m, "NXDN数字信道节点1"));
                Ctl<NumericUpDown>(m, "numericUpDown_NXDN_freq_offset").Value = 1;
                Press(m, "button_NXDN_freqcopy");
                Assert.Equal(Ctl<NumericUpDown>(m, "numericUpDown_NXDN_txfreq").Value + 1, Ctl<NumericUpDown>(m, "numericUpDown_NXDN_rxfreq").Value);
                Ctl<NumericUpDown>(m, "numericUpDown_NXDN_freq_offset").Value = 0;
                Close(Pages.Reopen(m));   // and the file keeps the NXDN channel names (whole UTF-16 characters)
            }
            finally { FormPreload.preload_protocol = PreloadProtocol.PRO_DMR_AND_ANA; }
        }

        // A channel name typed in Chinese on its page: the record keeps it in its first half and
        // its converted copy (getConvertString) in the second, and the tree shows it.
        [Fact]
        public void ChineseNameIsKeptWithItsConvertedCopy()
        {
            FormMain m = TestEnv.NewMain();
            m.Show();
            TreeNode ch = Node(m, "模拟信道节点1");
            Pages.Select(m, ch);
            TextBox alias = Ctl<TextBox>(m, "textBox_ANACH_ALIAS");
            alias.Text = "银行一";
            TestEnv.Call(m, "textBox_ANACH_ALIAS_Leave", alias, EventArgs.Empty);
            Pages.Select(m, Node(m, "设置节点"));
            Assert.Equal("银行一", ch.Text);
            FormMain second = Pages.Reopen(m);
            byte[] rec = TestEnv.Get<List<Dictionary<byte, byte[]>>>(second, "RadioAnalogChInfoList")[0][0];
            byte[] copy = System.Text.Encoding.Unicode.GetBytes((string)TestEnv.Call(second, "getConvertString", "银行一"));
            Assert.NotEqual(System.Text.Encoding.Unicode.GetBytes("银行一"), copy);
            Assert.Equal(copy.Length, rec[rec.Length / 2]);
            Assert.Equal(copy, rec.Skip(rec.Length / 2 + 1).Take(copy.Length).ToArray());
            Close(second);
        }

        /// <summary>Answers Mono's file dialog d with the file name given while it lives.</summary>
        static Timer FileAnswer(FileDialog d, string file)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Private<Form>(d, "form");
                if (form == null || !form.Visible) return;
                Private<ComboBox>(d, "fileNameComboBox").Text = file;
                Private<Button>(d, "openSaveButton").PerformClick();
            };
            timer.Start();
            return timer;
        }

        static T Private<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(o);
            }
            return default(T);
        }

        // The version-parameter page (its node shows in the RF version only, behind FormPreload's
        // password; its handlers are run here on the plain build's page): custom frequency ranges
        // added and deleted, the parameters exported (encoded), and the update-config-file menu
        // taking that file: the window closes and FormPreload opens a new one with the new settings.
        [Fact]
        public void VersionParametersExportAndUpdateRestartTheWindow()
        {
            string vp = VersionParameter.getVersionParameterPath(), kept = vp + ".kept";
            if (File.Exists(vp)) File.Copy(vp, kept, true);
            string export = Path.Combine(Path.GetTempPath(), "evririx-tests", "exported.ini");
            File.Delete(export);   // else the save dialog asks to overwrite
            TestEnv.Start();
            var preload = new FormPreload();
            preload.Show();
            var open = Application.OpenForms.OfType<FormMain>().ToList();   // other tests' windows
            TestEnv.Click(preload, "button_mode_cfm_Click");
            FormMain m = Application.OpenForms.OfType<FormMain>().Except(open).Single();
            open.Add(m);
            var said = new TestEnv.Answer();
            try
            {
                DataGridView ranges = Ctl<DataGridView>(m, "dataGridView_custom_freq");
                int n = ranges.Rows.Count;
                Ctl<TextBox>(m, "textBox_param_model_name").Text = "JEDIT-1";
                foreach (int min in new[] { 401, 402 })
                {
                    Ctl<NumericUpDown>(m, "numericUpDown_custom_minfreq").Value = min;
                    Ctl<NumericUpDown>(m, "numericUpDown_custom_maxfreq").Value = 450;
                    Press(m, "button_custom_add_freq");
                }
                Assert.Equal(n + 2, ranges.Rows.Count);
                Pick(ranges, n);
                Press(m, "button_custom_freq_delete");
                Assert.Equal(n + 1, ranges.Rows.Count);
                using (FileAnswer(Ctl<SaveFileDialog>(m, "saveFileDialog"), export))
                    Press(m, "button_param_export");
                Assert.DoesNotContain("JEDIT-1", File.ReadAllText(export));
                // The test host is not the program's folder: the new settings' icons are beside the tests.
                m.FormClosing += (s, e) =>
                {
                    FormMain.logoIconName = FormMain.logoIconName.Replace(Application.StartupPath, TestEnv.Dir);
                    FormMain.brandIconName = FormMain.brandIconName.Replace(Application.StartupPath, TestEnv.Dir);
                };
                using (FileAnswer(Ctl<OpenFileDialog>(m, "openFileDialog"), export))
                    TestEnv.Click(m, "更新配置文件ToolStripMenuItem_Click");
                FormMain first = m;
                m = Application.OpenForms.OfType<FormMain>().Except(open).Single();
                Assert.NotSame(first, m);
                Assert.Equal("JEDIT-1", Ctl<TextBox>(m, "textBox_param_model_name").Text);
                Assert.Equal("402", Ctl<DataGridView>(m, "dataGridView_custom_freq").Rows[n].Cells[0].Value);
            }
            finally
            {
                said.Dispose();
                using (new TestEnv.Answer(DialogResult.Cancel)) m.Close();
                if (File.Exists(kept)) File.Copy(kept, vp, true); else File.Delete(vp);
            }
        }

        // The encryption key list: add, remove, export to a key file and import it back.
        [Fact]
        public void KeyListAddRemoveExportImport()
        {
            string keys = Path.Combine(Path.GetTempPath(), "evririx-tests", "keys.ini");
            File.Delete(keys);
            FormMain m = TestEnv.NewMain();
            m.Show();
            Pages.Select(m, Node(m, "数字加密密钥列表节点"));
            DataGridView grid = Ctl<DataGridView>(m, "dataGridView_digital_encryption_keyList");
            Press(m, "button_dig_encryption_keyList_add");
            Press(m, "button_dig_encryption_keyList_add");
            Assert.Equal(3, grid.Rows.Count);
            Pick(grid, 1);
            Press(m, "button_dig_encryption_keyList_remove");
            grid.Rows[1].Cells[1].Value = "K3";
            string shown = Pages.Value(grid).Replace("\0", "");
            using (FileAnswer(Ctl<SaveFileDialog>(m, "exportKeyFileDialog"), keys))
                Press(m, "button_dig_encryption_keyList_export");
            Pick(grid, 1);
            Press(m, "button_dig_encryption_keyList_remove");
            Assert.Equal(1, grid.Rows.Count);
            using (FileAnswer(Ctl<OpenFileDialog>(m, "importKeyFileDialog"), keys))
                Press(m, "button_dig_encryption_keyList_import");
            Assert.Equal(shown, Pages.Value(grid).Replace("\0", ""));
            Close(Pages.Reopen(m));
        }

        // An RX group list's members: group contacts moved from the available grid into the
        // chosen one, up, down and back out.
        [Fact]
        public void RxGroupMembersMove()
        {
            FormMain m = TestEnv.NewMain();
            m.Show();
            Pages.Select(m, Node(m, "DMR联系人节点"));
            Pick(Ctl<DataGridView>(m, "dataGridView_idlist"), 0);
            Press(m, "button_callidlist_creat");
            Press(m, "button_callidlist_creat");
            Pages.Select(m, Node(m, "DMR接收组列表节点1"));
            DataGridView total = Ctl<DataGridView>(m, "dataGridView_rxgrouplist_totalch"), chosen = Ctl<DataGridView>(m, "dataGridView_rxgrouplist_en_ch");
            int n = chosen.Rows.Count;
            string second = "" + total.Rows[1].Cells[0].Value;
            Pick(total, 0);
            Press(m, "button_rxgrouplist_increament");
            Pick(total, 0);
            Press(m, "button_rxgrouplist_increament");
            Assert.Equal(n + 2, chosen.Rows.Count);
            Pick(chosen, n + 1);
            Press(m, "button_rxgrouplist_up");
            Assert.Equal(second, "" + chosen.Rows[n].Cells[1].Value);
            Pick(chosen, n);
            Press(m, "button_rxgrouplist_down");
            Assert.Equal(second, "" + chosen.Rows[n + 1].Cells[1].Value);
            Pick(chosen, n + 1);
            Press(m, "button_rxgrouplist_remove");
            Assert.Equal(n + 1, chosen.Rows.Count);
            Assert.Contains(second, Col(total, 0).Split(','));
            Close(Pages.Reopen(m));
        }
    }
}
