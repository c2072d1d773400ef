using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZALRIVIA.EvriRix.Tests
{
    /// <summary>
    /// Test helpers: the program's start steps, reflection on the forms' private members, and a
    /// timer that answers the program's own message boxes (FormMsg) the way a user would.
    /// </summary>
    static class TestEnv
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>Program.Main's steps before the start window: the shipped default settings.</summary>
        public static void Start()
        {
            string vp = Path.Combine(Path.GetTempPath(), "evririx-tests", "VersionParameter.ini");
            Directory.CreateDirectory(Path.GetDirectoryName(vp));
            File.Copy(Path.Combine(Dir, "VersionParameter.ini"), vp, true);
            FormMain.runningVP = new VersionParameter(vp);
            FormMain.runningVP.updateFormMainInfo();
            // The test host is not the program's folder: its files are beside the tests.
            FormMain.logoIconName = FormMain.logoIconName.Replace(Application.StartupPath, Dir);
            FormMain.brandIconName = FormMain.brandIconName.Replace(Application.StartupPath, Dir);
            FormMain.cpsFilePath = Path.Combine(Path.GetDirectoryName(vp), "cps.ini");
        }

        public static FormMain NewMain(LanguageEnum lang = LanguageEnum.CHS)
        {
            Start();
            return new FormMain(lang);
        }

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
                null, Array.ConvertAll(args, a => a.GetType()), null)
                ?? o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        /// <summary>A click on a menu item or button: its handler, as the designer wired it.</summary>
        public static void Click(object o, string handler)
        {
            Call(o, handler, o, EventArgs.Empty);
        }

        /// <summary>
        /// Answers every FormMsg that opens while it lives with OK (or Cancel), and records its
        /// text, so a job that asks or reports runs to its end.
        /// </summary>
        public sealed class Answer : IDisposable
        {
            readonly Timer timer = new Timer { Interval = 50 };
            public readonly System.Collections.Generic.List<string> Texts = new System.Collections.Generic.List<string>();

            public Answer(DialogResult result = DialogResult.OK)
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f is FormMsg && f.Visible && f.Modal)
                        {
                            Texts.Add(AllText(f));
                            f.DialogResult = result;
                            break;
                        }
                    }
                };
                timer.Start();
            }

            static string AllText(Control c)
            {
                string s = c.Text;
                foreach (Control k in c.Controls) s += "|" + AllText(k);
                return s;
            }

            public void Dispose() { timer.Dispose(); }
        }
    }
}
