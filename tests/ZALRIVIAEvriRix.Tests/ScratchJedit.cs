using System.IO;
using System.Windows.Forms;
using Xunit;
namespace ZALRIVIA.EvriRix.Tests
{
    public class ScratchJedit
    {
        [Fact]
        public void Dump()
        {
            FormMain m = TestEnv.NewMain();
            m.Show();
            var sw = new StringWriter();
            foreach (TreeNode n in Pages.Nodes(m)) sw.WriteLine(n.Level + " " + n.Name + " | " + n.Text + " | " + n.FullPath);
            File.WriteAllText("/tmp/jedit/tree.txt", sw.ToString());
            var cb = TestEnv.Get<ComboBox>(m, "comboBox_DMR_VOCSEL");
            sw.WriteLine("VOCSEL " + cb.SelectedIndex + " " + cb.Items.Count + " en=" + TestEnv.Get<bool>(m, "vocoder_select_enabled") + " vis=" + TestEnv.Get<TabControl>(m, "tabControl").Visible + " sel=" + TestEnv.Get<TreeView>(m, "treeView").SelectedNode + " cur=" + TestEnv.Get<TreeNode>(m, "CurrentSelcetNode"));
            File.WriteAllText("/tmp/jedit/tree.txt", sw.ToString());
            m.NeedRestart = true; m.Close();
        }
    }
}
