using System;
using System.Diagnostics;
using System.IO;

namespace ZALRIVIA.EvriRix.Tests
{
    /// <summary>
    /// The stand-in radio (stubs/radio.py) on a pty, started by stubs/start-with-radio.sh
    /// --radio-only, which also points the program's COM port setting at it.
    /// </summary>
    sealed class Radio : IDisposable
    {
        readonly Process script;
        public readonly string Port;

        public Radio(string args = "")
        {
            string root = Path.GetFullPath(Path.Combine(TestEnv.Dir, "../../../../.."));
            var psi = new ProcessStartInfo("sh", Path.Combine(root, "stubs", "start-with-radio.sh") + " --radio-only " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            psi.EnvironmentVariables["RADIO_PORT"] = "/dev/ttyUSB_evtest";
            psi.EnvironmentVariables.Remove("LD_PRELOAD");
            script = Process.Start(psi);
            Port = script.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + script.Id).WaitForExit();
            script.WaitForExit(5000);
        }
    }
}
