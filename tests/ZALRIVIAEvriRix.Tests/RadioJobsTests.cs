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
            public OnDialog(Action<T> act)
            {
                timer.Tick += (s, e) =>
                {
                    if (busy) return;
                    T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && x.Modal);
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

        static Dictionary<string, string> ChannelsAndZones(Dictionary<string, string> shown)
        {
            return shown.Where(kv => kv.Key.Contains("信道") || kv.Key.Contains("区域")).ToDictionary(kv => kv.Key, kv => kv.Value);
        }

        // Reading channels and zones only brings back the channel and zone pages written.
        [Fact]
        public void ChannelsAndZonesReadAlone()
        {
            using (new Radio())
            {
                FormMain first = Shown();
                Pages.Edit(first, "区域节点1", "DMR数字信道节点1");
                var before = ChannelsAndZones(Pages.Snapshot(first));
                using (new TestEnv.Answer()) Press(first, "toolStripButton4", "toolStripButton4_Click");
                Close(first);

                FormMain second = Shown();
                Assert.NotEqual(before, ChannelsAndZones(Pages.Snapshot(second)));
                using (new TestEnv.Answer()) Press(second, "button_read_channel_zone", "button_read_channel_zone_Click");
                Pages.AssertSame(before, ChannelsAndZones(Pages.Snapshot(second)));
                Close(second);
            }
        }
    }
}
