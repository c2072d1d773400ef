using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix.Tests
{
    /// <summary>
    /// What the main window shows: every tree node chosen in turn, and each input on its page.
    /// </summary>
    static class Pages
    {
        public static List<TreeNode> Nodes(FormMain m)
        {
            var all = new List<TreeNode>();
            var stack = new Stack<TreeNode>();
            foreach (TreeNode n in TestEnv.Get<TreeView>(m, "treeView").Nodes) stack.Push(n);
            while (stack.Count > 0)
            {
                TreeNode n = stack.Pop();
                all.Add(n);
                foreach (TreeNode c in n.Nodes) stack.Push(c);
            }
            return all;
        }

        public static TabPage Select(FormMain m, TreeNode node)
        {
            TestEnv.Get<TreeView>(m, "treeView").SelectedNode = node;
            return TestEnv.Get<TabControl>(m, "tabControl").SelectedTab;
        }

        public static string Value(Control c)
        {
            if (c is NumericUpDown) return ((NumericUpDown)c).Value.ToString();
            if (c is CheckBox) return ((CheckBox)c).Checked.ToString();
            if (c is RadioButton) return ((RadioButton)c).Checked.ToString();
            if (c is ComboBox) return ((ComboBox)c).SelectedIndex + ":" + c.Text;
            if (c is TextBoxBase) return c.Text;
            if (c is DataGridView)
            {
                string s = "";
                foreach (DataGridViewRow r in ((DataGridView)c).Rows)
                    foreach (DataGridViewCell cell in r.Cells) s += cell.Value + ";";
                return s;
            }
            return null;
        }

        static void Inputs(Control parent, List<Control> into)
        {
            foreach (Control c in parent.Controls)
            {
                if (Value(c) != null) into.Add(c);
                else Inputs(c, into);
            }
        }

        public static List<Control> Inputs(Control page)
        {
            var list = new List<Control>();
            Inputs(page, list);
            return list;
        }

        /// <summary>Node path and input name → the value shown, over every node.</summary>
        public static Dictionary<string, string> Snapshot(FormMain m)
        {
            var shown = new Dictionary<string, string>();
            var pages = TestEnv.Get<Dictionary<string, int>>(m, "PageNodeNameDictionary");
            foreach (TreeNode n in Nodes(m))
            {
                TabPage page = Select(m, n);
                if (page == null || !(pages.ContainsKey(n.Name) || n.Parent != null && pages.ContainsKey(n.Parent.Name))) continue;
                // A name read from a file keeps its field's padding NULs, which no control shows.
                foreach (Control c in Inputs(page)) shown[(n.FullPath + "/" + c.Name).Replace("\0", "")] = Value(c).Replace("\0", "");
            }
            return shown;
        }

        /// <summary>Both windows show the same on every page; the differences are named.</summary>
        public static void AssertSame(Dictionary<string, string> expected, Dictionary<string, string> actual)
        {
            var diff = new List<string>();
            foreach (var kv in expected)
            {
                string v;
                if (!actual.TryGetValue(kv.Key, out v)) v = "(missing)";
                if (v != kv.Value) diff.Add(kv.Key + ": " + kv.Value + " -> " + v);
            }
            foreach (var k in actual.Keys) if (!expected.ContainsKey(k)) diff.Add(k + ": (new)");
            Xunit.Assert.True(diff.Count == 0, string.Join("\n", diff));
        }

        /// <summary>
        /// A user's edit on the page of each node named: its first enabled number field gets
        /// another value in its range. Returns the field names.
        /// </summary>
        public static List<string> Edit(FormMain m, params string[] nodeNames)
        {
            var edited = new List<string>();
            foreach (string name in nodeNames)
            {
                TreeNode[] found = TestEnv.Get<TreeView>(m, "treeView").Nodes.Find(name, true);
                TabPage page = Select(m, found[0]);
                foreach (Control c in Inputs(page))
                {
                    var num = c as NumericUpDown;
                    if (num == null || !num.Enabled || !num.Visible || num.Maximum - num.Minimum < 2 * num.Increment) continue;
                    num.Value = num.Value + num.Increment <= num.Maximum ? num.Value + num.Increment : num.Value - num.Increment;
                    edited.Add((found[0].FullPath + "/" + num.Name).Replace("\0", ""));
                    break;
                }
            }
            Select(m, TestEnv.Get<TreeView>(m, "treeView").Nodes[0]);   // leaving the page keeps the edit
            return edited;
        }

        // Save (view_to_save, info_to_file) and open in a fresh window (file_to_info,
        // save_to_view; made by make, else as the start makes it): every page shows what the
        // edited window showed.
        public static FormMain Reopen(FormMain first, System.Func<FormMain> make = null)
        {
            string file = Path.Combine(Path.GetTempPath(), "evririx-tests", "saved.dat");
            Select(first, TestEnv.Get<TreeView>(first, "treeView").Nodes[0]);
            var before = Snapshot(first);
            using (new TestEnv.Answer())
            {
                TestEnv.Call(first, "view_to_save");
                first.info_to_file(file);
            }
            first.NeedRestart = true;
            first.Close();
            FormMain second = make != null ? make() : TestEnv.NewMain();
            second.Show();
            using (new TestEnv.Answer())
            {
                second.file_to_info(file);
                TestEnv.Call(second, "save_to_view");
            }
            AssertSame(before, Snapshot(second));
            return second;
        }
    }
}
