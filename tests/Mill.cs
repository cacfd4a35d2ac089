using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace makePCB.Tests
{
    /// <summary>
    /// Runs stubs/mill.sh, the milling machine's stand-in, on a link in a temp folder and reads
    /// back what the program sent. The test process needs LD_PRELOAD=stubs/modem.so (README).
    /// </summary>
    sealed class Mill : IDisposable
    {
        readonly Process socat;
        public readonly string Port;
        readonly string log;
        readonly string busy;

        public Mill()
        {
            // Without it Mono cannot open the pty, and the error box would hold the test.
            Assert.True((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("modem.so"), "run the README's test command");
            string dir = Path.Combine(Path.GetTempPath(), "mill-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Port = Path.Combine(dir, "ttyMILL");
            log = Path.Combine(dir, "mill.log");
            busy = Path.Combine(dir, "busy");
            Environment.SetEnvironmentVariable("MODEM_NODSR", busy);
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "mill.sh"))) root = Path.GetDirectoryName(root);
            socat = Process.Start(new ProcessStartInfo("/bin/sh", Path.Combine(root, "stubs", "mill.sh") + " " + Port + " " + log) { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(Port); i++) Thread.Sleep(50);
        }

        public string Received()
        {
            Thread.Sleep(300);
            return File.Exists(log) ? File.ReadAllText(log) : "";
        }

        /// <summary>The machine holds DSR down for a while, as a busy machine does (modem.so).</summary>
        public void Busy(int milliseconds)
        {
            File.WriteAllText(busy, "");
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            RunUntil(() => DateTime.Now > end);
            File.Delete(busy);
        }

        /// <summary>Points Form1 at a port (its private gSerial.gComName).</summary>
        public static void Connect(Form1 form, string port)
        {
            object serial = Ui.Get<object>(form, "gSerial");
            Ui.Set(serial, "gComName", port);
            Ui.Set(form, "gSerial", serial);
        }

        /// <summary>Lets Form1's timer run until done() holds.</summary>
        public static void RunUntil(Func<bool> done, int seconds = 60)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Assert.True(done());
        }

        public void Dispose()
        {
            if (!socat.HasExited) socat.Kill();
            socat.WaitForExit();
        }
    }
}
