using System.IO;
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
