using System;
using System.Windows.Forms;
using Xunit;

namespace ZALRIVIA.EvriRix.Tests
{
    public class RadioTests
    {
        static void Toolbar(FormMain m, string button, string handler)
        {
            TestEnv.Call(m, handler, TestEnv.Get<ToolStripButton>(m, button), EventArgs.Empty);
        }

        /// <summary>
        /// The serial port is closed before the window, with NeedRestart set ahead of Close.
        /// </summary>
        static void Close(FormMain m)
        {
            TestEnv.Get<System.IO.Ports.SerialPort>(m, "serialPort").Close();
            m.NeedRestart = true;
            m.Close();
        }

        // Toolbar write sends every page to the radio; toolbar read in a fresh window shows it all again.
        [Fact]
        public void WrittenPagesReadBackFromTheRadio()
        {
            using (new Radio())
            {
                FormMain first = TestEnv.NewMain();
                first.Show();
                var edited = Pages.Edit(first, "设置节点", "DMR数字信道节点1", "模拟信道节点1", "区域节点1");
                DataFileTests.EditKeysSquelchAndVfoEncryption(first);
                var before = Pages.Snapshot(first);
                using (new TestEnv.Answer()) Toolbar(first, "toolStripButton4", "toolStripButton4_Click");
                Close(first);

                FormMain second = TestEnv.NewMain();
                second.Show();
                var defaults = Pages.Snapshot(second);
                // Each edited field must differ from the fresh window's default, or the final
                // comparison would pass even if the read brought nothing back.
                foreach (string field in edited) Assert.NotEqual(before[field], defaults[field]);
                using (var a = new TestEnv.Answer())
                {
                    Toolbar(second, "toolStripButton3", "toolStripButton3_Click");
                    // Texts[0] is the first box answered, so the confirmation must come before any
                    // report.
                    Assert.Contains("确定要读取对讲机的数据吗？", a.Texts[0]);   // the plain read confirmation
                }
                Pages.AssertSame(before, Pages.Snapshot(second));
                Close(second);
            }
        }
    }
}
