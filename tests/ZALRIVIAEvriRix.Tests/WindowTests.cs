/*
 * Tests the main window's menu jobs by calling their handlers through TestEnv and answering the
 * dialogs they open with timers. Close<T> polls the open forms every 50 ms for a visible T,
 * records its text and that of its child controls, then passes it to the given answer or closes
 * it. SaveAs does the same for a save dialog by setting its private controls. Most tests set
 * NeedRestart before Close; the close test needs the save prompt, so it opens the main window
 * through the start window and checks that both end disposed.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZALRIVIA.EvriRix.Tests
{
    /// <summary>
    /// The main window's own jobs: language, About, print, close and exit.
    /// </summary>
    public class WindowTests
    {
        /// <summary>Answers each dialog of type T that opens with its texts recorded, then closes it.</summary>
        sealed class Close<T> : IDisposable where T : Form
        {
            /// <summary>
            /// A Windows Forms timer: its Tick runs on the UI thread inside a modal dialog's
            /// message loop, so it reaches the dialog while the handler that opened it is still
            /// waiting.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 50 };
            /// <summary>
            /// Text of every matched dialog, appended in order, so the asserts search the whole
            /// with Contains or StartsWith.
            /// </summary>
            public string Texts = "";

            public Close(Action<T> answer = null)
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f is T && f.Visible)
                        {
                            Texts += All(f);
                            // After one form the loop breaks; a second match waits for the next
                            // tick.
                            if (answer != null) answer((T)f); else f.Close();
                            break;
                        }
                };
                timer.Start();
            }

            /// <summary>
            /// Depth first, with a | before each child; a form titled A holding a label B gives
            /// "A|B".
            /// </summary>
            static string All(Control c)
            {
                string s = c.Text;
                foreach (Control k in c.Controls) s += "|" + All(k);
                return s;
            }

            /// <summary>
            /// Stops the polling; a dialog opened after this is left unanswered.
            /// </summary>
            public void Dispose() { timer.Dispose(); }
        }

        /// <summary>Answers Mono's file dialog of d with the file name given.</summary>
        static Timer SaveAs(SaveFileDialog d, string file)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Field returns null when the field is absent or not yet set, so the tick waits
                // until the dialog's form is up.
                Form form = Field<Form>(d, "form");
                if (form == null || !form.Visible) return;
                Field<ComboBox>(d, "fileNameComboBox").Text = file;
                // The timer keeps running afterwards; the caller's using disposes it.
                Field<Button>(d, "openSaveButton").PerformClick();
            };
            timer.Start();
            return timer;
        }

        static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                // Unlike TestEnv.Get, only instance fields are searched, and a miss gives default
                // instead of throwing.
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(o);
            }
            return default(T);
        }

        /// <summary>
        /// The main window is opened by the start window's confirm, as in the program, and found in
        /// the open forms; m stays null if none opened.
        /// </summary>
        static FormMain StartMain(out FormPreload preload)
        {
            TestEnv.Start();
            preload = new FormPreload();
            preload.Show();
            TestEnv.Click(preload, "button_mode_cfm_Click");
            FormMain m = null;
            foreach (Form f in Application.OpenForms) if (f is FormMain) m = (FormMain)f;
            return m;
        }

        // The language menu changes the texts shown and keeps the choice for the next start:
        // the version parameters' Language, which the next start's FormPreload reads.
        [Fact]
        public void LanguageMenuChangesTextsAndNextStartKeepsIt()
        {
            FormMain m = TestEnv.NewMain();
            m.Show();
            var file = TestEnv.Get<ToolStripMenuItem>(m, "语言ToolStripMenuItem");
            string chs = file.Text;
            // Each step is a handler, the Language value expected in the settings file and the
            // language FormPreload should take; ending on Simplified Chinese returns to the text
            // checked after the loop.
            foreach (var step in new[] { Tuple.Create("英文ToolStripMenuItem_Click", "EN", LanguageEnum.EN),
                Tuple.Create("繁体中文ToolStripMenuItem_Click", "CHT", LanguageEnum.TW), Tuple.Create("简体中文ToolStripMenuItem_Click", "ZH", LanguageEnum.CHS) })
            {
                string before = file.Text;
                TestEnv.Click(m, step.Item1);
                Assert.NotEqual(before, file.Text);
                // Read again from the file, so the assert sees what was written to disk.
                FormMain.runningVP = new VersionParameter(Path.Combine(Path.GetTempPath(), "evririx-tests", "VersionParameter.ini"));
                Assert.Equal(step.Item2, FormMain.runningVP.language);
                // Reset first, so the assert below holds only if building FormPreload takes the
                // saved Language.
                FormPreload.lang = LanguageEnum.CHS;
                new FormPreload().Dispose();
                Assert.Equal(step.Item3, FormPreload.lang);
            }
            Assert.Equal(chs, file.Text);
            m.NeedRestart = true;
            m.Close();
        }

        // The window's close asks whether to save and saves on OK; the hidden start window closes
        // with it, which ends the program. Exit (关闭) does the same.
        [Theory]
        [InlineData("FormMain_FormClosing")]
        [InlineData("关闭ToolStripMenuItem_Click")]
        public void CloseAsksToSaveSavesAndEndsTheProgram(string how)
        {
            string saved = Path.Combine(Path.GetTempPath(), "evririx-tests", "closed.dat");
            File.Delete(saved);
            FormPreload preload;
            FormMain m = StartMain(out preload);
            // OK answers the save prompt, and SaveAs supplies the file name.
            using (var answer = new TestEnv.Answer())
            using (SaveAs(TestEnv.Get<SaveFileDialog>(m, "saveFileDialog"), saved))
            {
                if (how == "FormMain_FormClosing") m.Close(); else TestEnv.Click(m, how);
                // Texts[0] is the first message box; indexing throws if none opened.
                Assert.Contains(TestEnv.Get<System.ComponentModel.ComponentResourceManager>(m, "res").GetString("MESSAGEBOX_STR[10]"), answer.Texts[0]);
            }
            Assert.True(File.Exists(saved), "saved");
            Assert.True(m.IsDisposed, "main");
            Assert.True(preload.IsDisposed, "preload");
        }

        // About shows the [About] settings of the cps settings file, in the window's language.
        [Fact]
        public void AboutShowsTheAboutSettings()
        {
            FormMain m = TestEnv.NewMain();
            m.Show();
            // Written before About opens, which the test expects to read it from the file.
            new UseIniFile(FormMain.cpsFilePath).WriteString("About", "AssemblyCompany", "Test Company");
            TestEnv.Click(m, "英文ToolStripMenuItem_Click");
            using (var about = new Close<AboutBoxVersion>())
            {
                TestEnv.Click(m, "关于ToolStripMenuItem_Click");
                Assert.Contains("Test Company", about.Texts);
                Assert.StartsWith("About ZalriviaCps", about.Texts);
            }
            m.NeedRestart = true;
            m.Close();
        }

        // Print shows FormPrint with the page on screen: its labels with their values.
        [Fact]
        public void PrintShowsThePageText()
        {
            FormMain m = TestEnv.NewMain();
            m.Show();
            foreach (TreeNode n in Pages.Nodes(m)) if (n.Name == "设置节点") Pages.Select(m, n);
            using (var print = new Close<FormPrint>())
            {
                TestEnv.Click(m, "打印PToolStripButton_Click");
                // The printed page puts a tab between each label and its value.
                Assert.Contains(TestEnv.Get<Label>(m, "label_setting_language").Text + "\t" + TestEnv.Get<ComboBox>(m, "comboBox_baseinfo_languge").Text, print.Texts);
            }
            m.NeedRestart = true;
            m.Close();
        }
    }
}
