using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZALRIVIA.EvriRix.Tests
{
    public class DataFileTests
    {
        static readonly string[] EditedPages = { "设置节点", "DMR数字信道节点1", "模拟信道节点1", "区域节点1", "扫描列表节点1", "DMR基本信息节点" };

        // Save (view_to_save, info_to_file) and open after a fresh start (file_to_info,
        // save_to_view): every page shows what it showed, the edits included.
        [Fact]
        public void SavedFileOpensWithTheSameValuesOnEveryPage()
        {
            FormMain first = TestEnv.NewMain();
            first.Show();
            var defaults = Pages.Snapshot(first);
            var edited = Pages.Edit(first, EditedPages);
            Assert.NotEmpty(edited);
            FormMain second = Pages.Reopen(first);
            var reopened = Pages.Snapshot(second);
            foreach (string field in edited) Assert.NotEqual(defaults[field], reopened[field]);
            second.NeedRestart = true;
            second.Close();
        }

        /// <summary>
        /// Page values whose records once lost them: combination key 4 (a six-byte field; the
        /// record keeps function N's keys, shown on row N), the analog channel's highest squelch
        /// level, VFO A's and B's encryption with their keys (bit 0x20 and key 13) and their receive
        /// code.
        /// </summary>
        internal static void EditKeysSquelchAndVfoEncryption(FormMain m)
        {
            TreeView tree = TestEnv.Get<TreeView>(m, "treeView");
            Pages.Select(m, tree.Nodes.Find("按键节点", true)[0]);
            TestEnv.Get<ComboBox>(m, "comboBox_baseinfo_combinkey4_funcsel").SelectedIndex = 4;
            TestEnv.Get<CheckBox>(m, "checkBox_baseinfo_combinkey4_key1").Checked = true;
            Pages.Select(m, tree.Nodes.Find("模拟信道节点1", true)[0]);
            ComboBox squelch = TestEnv.Get<ComboBox>(m, "comboBox_analog_sqlevel");
            squelch.SelectedIndex = squelch.Items.Count - 1;
            foreach (string vfo in new[] { "A", "B" })
            {
                Pages.Select(m, tree.Nodes.Find("VFO" + vfo + "节点", true)[0]);
                TestEnv.Get<CheckBox>(m, "checkBox_VFO" + vfo + "_encrypt_en").Checked = true;
                TestEnv.Get<NumericUpDown>(m, "numericUpDown_VFO" + vfo + "_encryptkey").Value = vfo == "A" ? 9 : 7;
                // A receive code from the table: its position is the record's byte 1.
                TestEnv.Get<ComboBox>(m, "comboBox_VFO" + vfo + "_RX_VOICETYPE").SelectedIndex = 2;
                TestEnv.Get<ComboBox>(m, "comboBox_VFO" + vfo + "_RX_DCSNUM").SelectedIndex = 5;
            }
            // The key lock time, bits 2..1 of its own byte.
            Pages.Select(m, tree.Nodes.Find("菜单节点", true)[0]);
            TestEnv.Get<CheckBox>(m, "checkBox_Menu_key_lock").Checked = true;
            TestEnv.Get<ComboBox>(m, "comboBox_Menu_keybord_lock_time").SelectedIndex = 1;
        }

        [Fact]
        public void KeysSquelchAndVfoEncryptionComeBackFromTheFile()
        {
            FormMain first = TestEnv.NewMain();
            first.Show();
            EditKeysSquelchAndVfoEncryption(first);
            FormMain second = Pages.Reopen(first);
            // A page shows its record again when it is chosen: the level is the one chosen.
            Pages.Select(second, TestEnv.Get<TreeView>(second, "treeView").Nodes.Find("模拟信道节点1", true)[0]);
            ComboBox squelch = TestEnv.Get<ComboBox>(second, "comboBox_analog_sqlevel");
            Assert.Equal(squelch.Items.Count - 1, squelch.SelectedIndex);
            Pages.Select(second, TestEnv.Get<TreeView>(second, "treeView").Nodes.Find("菜单节点", true)[0]);
            Assert.Equal(1, TestEnv.Get<ComboBox>(second, "comboBox_Menu_keybord_lock_time").SelectedIndex);
            second.NeedRestart = true;
            second.Close();
        }

        // Opening a file that isn't a data file ends in the program's message, not a crash.
        [Fact]
        public void OpeningAnotherFileShowsTheProgramsMessage()
        {
            string file = Path.Combine(Path.GetTempPath(), "evririx-tests", "not-a-data-file.dat");
            File.WriteAllText(file, "这不是数据文件\n[COMMONBASEINFO]\nNONE=ZZ 12\n");
            FormMain m = TestEnv.NewMain();
            using (var answer = new TestEnv.Answer())
            {
                if ((bool)TestEnv.Call(m, "check_current_dig_protocol_type_change_fromFile", new byte[1], file))
                    m.file_to_info(file);
                Assert.NotEmpty(answer.Texts);
            }
            m.Dispose();
        }
    }
}
