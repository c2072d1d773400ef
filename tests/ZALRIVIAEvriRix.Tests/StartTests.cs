/*
 * Drives the start window through its private handlers, as a user would: it switches language
 * three times, checking the OK button's text after each switch, then confirms and looks for the
 * main window among the open forms.
 */
using System.Windows.Forms;
using Xunit;

namespace ZALRIVIA.EvriRix.Tests
{
    public class StartTests
    {
        // The start window: the language menu changes its texts; OK opens the main window.
        [Fact]
        public void StartWindowSwitchesLanguageAndOpensMainWindow()
        {
            // Copies the default settings into the temp folder and points the static paths there
            // before FormPreload is built.
            TestEnv.Start();
            using (var preload = new FormPreload())
            {
                var ok = TestEnv.Get<Button>(preload, "button_mode_cfm");
                Assert.Equal("确定", ok.Text);
                TestEnv.Click(preload, "toolStripMenuItem_english_Click");
                Assert.Equal(LanguageEnum.EN, FormPreload.lang);
                Assert.Equal("OK", ok.Text);
                TestEnv.Click(preload, "toolStripMenuItem_traditional_chinese_Click");
                Assert.Equal("確定", ok.Text);
                TestEnv.Click(preload, "toolStripMenuItem_english_Click");   // the main window opens in English

                // Shown first, so the later Visible check proves that the confirm handler hid it.
                preload.Show();
                TestEnv.Click(preload, "button_mode_cfm_Click");
                FormMain main = null;
                foreach (Form f in Application.OpenForms) if (f is FormMain) main = (FormMain)f;
                Assert.NotNull(main);
                Assert.False(preload.Visible);
                main.NeedRestart = true;   // closes without the save prompt
                main.Close();
            }
        }
    }
}
