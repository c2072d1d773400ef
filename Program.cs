using System;
using System.IO;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。The version parameters come first: FormPreload's constructor reads
        /// FormMain.runningVP and its Load reads FormMain.logoIconName.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // A first run has no settings file yet: it starts from the default shipped beside the exe.
            string vpPath = VersionParameter.getVersionParameterPath();
            if (!File.Exists(vpPath))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(vpPath));
                File.Copy(Path.Combine(Application.StartupPath, "VersionParameter.ini"), vpPath);
            }
            FormMain.runningVP = new VersionParameter(vpPath);
            FormMain.runningVP.updateFormMainInfo();

            FormWelcome.ShowFormwelcome();
            if (FormWelcome.Instance != null)
            {
                FormWelcome.Instance.Close();
            }
            Application.Run(new FormPreload());
        }
    }
}
