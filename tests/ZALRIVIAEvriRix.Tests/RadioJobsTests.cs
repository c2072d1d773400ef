using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZALRIVIA.EvriRix.Tests
{
    /// <summary>The radio jobs besides the toolbar read and write, each from its menu item or button.</summary>
    public class RadioJobsTests
    {
        static void Press(FormMain m, string control, string handler)
        {
            TestEnv.Call(m, handler, TestEnv.Get<object>(m, control), EventArgs.Empty);
        }

        // A button whose click the designer wired with a lambda.
        static void Click(FormMain m, string button)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(TestEnv.Get<Button>(m, button), new object[] { EventArgs.Empty });
        }

        static void Close(FormMain m)
        {
            TestEnv.Get<System.IO.Ports.SerialPort>(m, "serialPort").Close();
            m.NeedRestart = true;
            m.Close();
        }

        static FormMain Shown()
        {
            FormMain m = TestEnv.NewMain();
            m.Show();
            return m;
        }

        // The COM port menu: the port chosen there is marked and opened, and the jobs use it.
        static ToolStripMenuItem ChoosePort(FormMain m, string port)
        {
            var menu = TestEnv.Get<ToolStripMenuItem>(m, "cOMPortToolStripMenuItem");
            TestEnv.Call(m, "cOMPortToolStripMenuItem_Click", menu, EventArgs.Empty);
            var item = menu.DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == port);
            TestEnv.Call(m, "toolstrip_Click", item, EventArgs.Empty);
            return item;
        }

        /// <summary>Runs act whenever a modal form of type T is open (a modal loop runs its ticks).</summary>
        sealed class OnDialog<T> : IDisposable where T : Form
        {
            readonly Timer timer = new Timer { Interval = 50 };
            bool busy;
            public OnDialog(Action<T> act, Func<T, bool> which = null)
            {
                timer.Tick += (s, e) =>
                {
                    if (busy) return;
                    T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && x.Modal && (which == null || which(x)));
                    if (f == null) return;
                    busy = true;
                    try { act(f); } finally { busy = false; }
                };
                timer.Start();
            }
            public void Dispose() { timer.Dispose(); }
        }

        // A port that is not there ends in the program's message; the port chosen in the COM menu
        // is marked, and the next read goes through it.
        [Fact]
        public void ComPortMenuChoosesThePortTheJobsUse()
        {
            using (var radio = new Radio())
            {
                FormMain m = Shown();
                var port = TestEnv.Get<System.IO.Ports.SerialPort>(m, "serialPort");
                typeof(FormMain).GetField("comport_name", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(m, "/dev/ttyUSB_gone");
                port.PortName = "/dev/ttyUSB_gone";
                using (var a = new TestEnv.Answer())
                {
                    Click(m, "button_read_time");
                    Assert.Single(a.Texts);
                    Assert.Equal("", TestEnv.Get<TextBox>(m, "textBox_read_time").Text);
                }

                var item = ChoosePort(m, radio.Port);
                Assert.NotNull(item.Image);
                Assert.All(TestEnv.Get<ToolStripMenuItem>(m, "cOMPortToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Where(i => i != item), i => Assert.Null(i.Image));
                using (new TestEnv.Answer()) Click(m, "button_read_time");
                Assert.NotEqual("", TestEnv.Get<TextBox>(m, "textBox_read_time").Text);
                Assert.Equal(radio.Port, port.PortName);
                Close(m);
            }
        }

        // The menu write asks for the password the radio has; a wrong one is refused and the
        // write stops; with the right one the menu read shows what was written.
        [Fact]
        public void MenuWriteAsksForThePassword()
        {
            string state = Path.Combine(Path.GetTempPath(), "evririx-tests", "radio-pw.json");
            File.Delete(state);
            using (new Radio("--password 1234 --state " + state))
            {
                FormMain first = Shown();
                Pages.Edit(first, "设置节点", "DMR数字信道节点1");
                var before = Pages.Snapshot(first);
                var typed = new Queue<string>(new[] { "1111", null, "1234" });
                using (var a = new TestEnv.Answer())
                using (new OnDialog<FormPassword>(f =>
                {
                    string pw = typed.Dequeue();
                    if (pw == null) { TestEnv.Get<Button>(f, "button_passwd_cancel").PerformClick(); return; }
                    TestEnv.Get<TextBox>(f, "textBox1").Text = pw;
                    TestEnv.Get<Button>(f, "button_passwd_ok").PerformClick();
                }))
                {
                    Press(first, "写频ToolStripMenuItem1", "写频ToolStripMenuItem_Click");
                    Assert.Single(typed);
                    Assert.Contains("\"blocks\": {}", File.Exists(state) ? File.ReadAllText(state) : "\"blocks\": {}");
                    Press(first, "写频ToolStripMenuItem1", "写频ToolStripMenuItem_Click");
                    Assert.Empty(typed);
                }
                Close(first);

                FormMain second = Shown();
                using (new TestEnv.Answer()) Press(second, "读频ToolStripMenuItem1", "读频ToolStripMenuItem_Click");
                Pages.AssertSame(before, Pages.Snapshot(second));
                Close(second);
            }
        }

        // Reading channels and zones only brings back the channel and zone pages written.
        [Fact]
        public void ChannelsAndZonesReadAlone()
        {
            string[] pages = { "DMR数字信道节点", "模拟信道节点", "混合信道节点", "区域节点" };
            using (new Radio())
            {
                FormMain first = Shown();
                Pages.Edit(first, "区域节点1", "DMR数字信道节点1");
                var before = Under(first, Pages.Snapshot(first), pages);
                using (new TestEnv.Answer()) Press(first, "toolStripButton4", "toolStripButton4_Click");
                Close(first);

                FormMain second = Shown();
                Assert.NotEqual(before, Under(second, Pages.Snapshot(second), pages));
                using (new TestEnv.Answer()) Press(second, "button_read_channel_zone", "button_read_channel_zone_Click");
                Pages.AssertSame(before, Under(second, Pages.Snapshot(second), pages));
                Close(second);
            }
        }
        // The radio's clock: the time button shows it, the sync button sets it to the PC's.
        [Fact]
        public void RadioTimeSyncedThenRead()
        {
            string state = Path.Combine(Path.GetTempPath(), "evririx-tests", "radio-time.json");
            File.WriteAllText(state, "{\"clock_offset\": 259200}");
            using (new Radio("--state " + state))
            {
                FormMain m = Shown();
                var shown = TestEnv.Get<TextBox>(m, "textBox_read_time");
                using (new TestEnv.Answer()) Click(m, "button_read_time");
                Assert.InRange((DateTime.Parse(shown.Text) - DateTime.Now).TotalHours, 71.9, 72.1);
                using (new TestEnv.Answer()) Click(m, "button_write_time");
                using (new TestEnv.Answer()) Click(m, "button_read_time");
                Assert.InRange((DateTime.Parse(shown.Text) - DateTime.Now).TotalSeconds, -5, 5);
                Close(m);
            }
        }

        static Dictionary<string, string> Under(FormMain m, Dictionary<string, string> shown, params string[] nodes)
        {
            // The node's page and its children's, without the test panel's hex dumps (textBoxN).
            var paths = nodes.Select(n => TestEnv.Get<TreeView>(m, "treeView").Nodes.Find(n, true)[0].FullPath).ToList();
            return shown.Where(kv => paths.Any(p => kv.Key.StartsWith(p + "/") || kv.Key.StartsWith(p + "\\"))
                && !System.Text.RegularExpressions.Regex.IsMatch(kv.Key, "/textBox[0-9]+$")).ToDictionary(kv => kv.Key, kv => kv.Value);
        }

        // The RF build's debug pages: written with one protocol's button, read with another's;
        // its module settings (功能控制) go with the toolbar write and read, and with the data file.
        [Fact]
        public void DebugParametersWrittenThenRead()
        {
            string[] debug = { "DMR参数节点", "模拟参数节点" };     // the common analog page is the external-RF build's
            try
            {
                using (new Radio())
                {
                    TestEnv.Start();
                    FormMain.runningVP.debugRF = 1;
                    FormMain.rfVersion = true;
                    var first = new FormMain(LanguageEnum.CHS);
                    first.Show();
                    Assert.Empty(TestEnv.Get<TreeView>(first, "treeView").Nodes.Find("模拟公共参数节点", true));
                    Pages.Edit(first, debug);
                    Pages.Select(first, TestEnv.Get<TreeView>(first, "treeView").Nodes.Find("功能控制节点", true)[0]);
                    TestEnv.Get<ComboBox>(first, "comboBox_ModuleSetupInfo_transmitrate").SelectedIndex = 1;
                    TestEnv.Get<NumericUpDown>(first, "numericUpDown_ModuleSetupInfo_transmode_packetlength").Value++;
                    var before = Under(first, Pages.Snapshot(first), "调试参数节点");
                    using (new TestEnv.Answer())
                    {
                        Press(first, "button_write_debug_param_dmr", "button_write_debug_param_dmr_Click");
                        Press(first, "toolStripButton4", "toolStripButton4_Click");
                    }
                    Close(first);

                    var second = new FormMain(LanguageEnum.CHS);
                    second.Show();
                    Assert.NotEqual(before, Under(second, Pages.Snapshot(second), "调试参数节点"));
                    using (new TestEnv.Answer())
                    {
                        Press(second, "button_read_debug_param_ana", "button_read_debug_param_ana_Click");
                        Press(second, "toolStripButton3", "toolStripButton3_Click");
                    }
                    Pages.AssertSame(before, Under(second, Pages.Snapshot(second), "调试参数节点"));
                    Close(Pages.Reopen(second, () => new FormMain(LanguageEnum.CHS)));
                }
            }
            finally
            {
                FormMain.rfVersion = false;
            }
        }

        static string NodeOf(FormMain m, string control)
        {
            Control c = TestEnv.Get<Control>(m, control);
            return Pages.Nodes(m).Where(n => { TabPage p = Pages.Select(m, n); return p != null && p.Contains(c); }).OrderBy(n => -n.Level).First().Name;
        }

        // The test panel, on the port chosen in the COM menu: VFO A and B, dual band, wait zone, menu
        // and digital alarm written by their send buttons and read back by their read buttons.
        [Fact]
        public void TestPanelWritesAndReads()
        {
            string[] send = { "button_SEND_VFOA:button3_Click", "button_SEND_VFOB:button_SEND_VFOB_Click", "button_SEND_DUAL_BAND:button5_Click_1", "button_SEND_WAIT:button6_Click", "button_SEND_MENU:button8_Click", "button_DIG_alarm_tx:button_DIG_alarm_tx_Click" };
            string[] read = { "button_READ_VFOA:button2_Click", "button_READ_VFOB:button_READ_VFOB_Click", "button_READ_DUAL_BAND:button7_Click", "button_READ_WAIT:button10_Click", "button_READ_MENU:button9_Click", "button_DIG_alarm_rx:button_DIG_alarm_rx_Click" };
            using (var radio = new Radio())
            {
                FormMain first = Shown();
                string[] nodes = send.Select(b => NodeOf(first, b.Split(':')[0])).Distinct().ToArray();
                Pages.Edit(first, nodes.Where(n => n != "数字紧急报警节点").ToArray());
                TestEnv.Get<NumericUpDown>(first, "numericUpDown_DIG_alarm_retries_num").Value++;
                var before = Under(first, Pages.Snapshot(first), nodes);
                ChoosePort(first, radio.Port);
                using (var a = new TestEnv.Answer())
                {
                    foreach (string b in send) Press(first, b.Split(':')[0], b.Split(':')[1]);
                    Assert.Empty(a.Texts);
                }
                Close(first);

                FormMain second = Shown();
                Assert.NotEqual(before, Under(second, Pages.Snapshot(second), nodes));
                ChoosePort(second, radio.Port);
                using (var a = new TestEnv.Answer())
                {
                    foreach (string b in read) Press(second, b.Split(':')[0], b.Split(':')[1]);
                    Assert.Empty(a.Texts);
                }
                Pages.AssertSame(before, Under(second, Pages.Snapshot(second), nodes));
                Close(second);
            }
        }

        // Channel mapping, on the port closed (as after a read or write): an entry set with one
        // button is shown by the other, in the boxes placed in entry order.
        [Fact]
        public void ChannelMappingSetThenShown()
        {
            using (var radio = new Radio())
            {
                FormMain m = Shown();
                var entry = TestEnv.Get<NumericUpDown>(m, "numericUpDown_module_chmappingsetting");
                entry.Value = 3;
                using (var a = new TestEnv.Answer())
                {
                    Press(m, "button_getchvalue", "button_chmappingsetting_Click");
                    Assert.Equal(4, entry.Value);
                    Press(m, "button_chmappingsetting", "button_chmappingsetting_Click_1");
                    Assert.Contains("successful", Assert.Single(a.Texts));
                }
                Assert.Equal("3", TestEnv.Get<TextBox>(m, "textBox_module_chmappingbuff2").Text);
                Assert.Equal("0", TestEnv.Get<TextBox>(m, "textBox_module_chmappingbuff3").Text);
                var boxes = TestEnv.Get<Panel>(m, "panel31").Controls.OfType<TextBox>().OrderBy(b => b.Top).ThenBy(b => b.Left);
                Assert.Equal(Enumerable.Range(0, 16).Select(i => "textBox_module_chmappingbuff" + i), boxes.Select(b => b.Name));
                Close(m);
            }
        }

        // Firmware update from the ISP menu: the image reaches the radio by the device's own
        // download path and, with the cps settings' ST_ISP option and its box ticked, by the STM32
        // serial bootloader. An image under 100 bytes goes in one piece.
        [Theory]
        [InlineData(false, 5000)]
        [InlineData(true, 5000)]
        [InlineData(false, 50)]
        public void FirmwareImageReachesTheRadio(bool stm32, int size)
        {
            string dir = Path.Combine(Path.GetTempPath(), "evririx-tests");
            string image = Path.Combine(dir, "fw.bin"), got = Path.Combine(dir, "fw-got.bin");
            var bytes = new byte[size];
            new Random(1).NextBytes(bytes);
            File.WriteAllBytes(image, bytes);
            File.Delete(got);
            using (var radio = new Radio("--isp-out " + got))
            {
                FormMain m = Shown();
                if (stm32) new UseIniFile(FormMain.cpsFilePath).WriteString("Option", "ST_ISP", "true");
                bool done = false;
                try
                {
                    ChoosePort(m, radio.Port);
                    using (new OnDialog<Form>(f => f.Close(), f => !(f is FormISP)))    // the update's result box
                    using (new OnDialog<FormISP>(f =>
                    {
                        done = true;
                        TestEnv.Get<TextBox>(f, "textBox_PragramFileName_ISP").Text = image;
                        var box = TestEnv.Get<CheckBox>(f, "checkBox_isp_stispenalbe");
                        Assert.Equal(stm32, box.Visible);
                        box.Checked = stm32;
                        Assert.Equal(stm32, TestEnv.Get<bool>(f, "_sTm32ISP_en"));
                        TestEnv.Call(f, "button_Update_Click", TestEnv.Get<Button>(f, "button_ispUpdate"), EventArgs.Empty);
                        TestEnv.Call(f, "button_exit_Click", f, EventArgs.Empty);
                    }))
                        Press(m, "iSPToolStripMenuItem", "iSPToolStripMenuItem1_Click");
                }
                finally
                {
                    File.Delete(FormMain.cpsFilePath);
                }
                Assert.True(done);
                Assert.Equal(bytes, File.ReadAllBytes(got));
                Close(m);
            }
        }
    }
}
