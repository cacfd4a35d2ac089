using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace makePCB.Tests
{
    /// <summary>
    /// File > Open (Form6) with drawings written here, then File > Export (Form8), the way a user
    /// runs a job. A frame of 6 x 4 mm (240 x 160 units) lines the layers up.
    /// </summary>
    public class ExportTests
    {
        const string kFrame = "0,0,6,0\n6,0,6,4\n6,4,0,4\n0,4,0,0\n";
        const string kLine = kFrame + "1,1,3,1\n2,2,2,3\n";
        // Holes where the strokes cross: 2,1 and 5,3 mm.
        const string kHole = kFrame + "1.5,1,2.5,1\n2,0.5,2,1.5\n4.5,3,5.5,3\n5,2.5,5,3.5\n";
        const string kOutline = kFrame + "1,1,3,1\n3,1,3,3\n3,3,1,3\n1,3,1,1\n";
        const string kOrigin = "100,100,400,0\n0,0,0,0\n";

        static string Write(string text)
        {
            string dir = Path.Combine(Path.GetTempPath(), "f8-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "layer.csv");
            File.WriteAllText(path, text);
            return path;
        }

        static void Until(Func<bool> done, int seconds = 60)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Opens line, hole, outline and origin (null: not picked) through Form6.</summary>
        static Form1 Open(string line, string hole = null, string outline = null, string origin = null)
        {
            var form = Ui.StartMain();
            string[] text = { line, hole, outline, origin };
            string[] button = { "button1_Click", "button2_Click", "button3_Click", "button7_Click" };
            Ui.When<Form6>(f6 =>
            {
                var dialog = Ui.Get<OpenFileDialog>(f6, "openFileDialog1");
                for (int i = 0; i < 4; i++)
                {
                    if (text[i] == null) continue;
                    if (i < 3) dialog.FilterIndex = 2;   // CSV
                    Ui.PickFile(dialog, Write(text[i]));
                    Ui.Call(f6, button[i], f6, EventArgs.Empty);
                }
                Ui.Get<Button>(f6, "button5").PerformClick();
            });
            Ui.Click(form, "openToolStripMenuItem_Click");
            return form;
        }

        /// <summary>Export: run 0-2 (line, hole, outline), reflection 0-2, screen or machine.</summary>
        static void Export(Form1 form, int run, int lif, bool machine, Action<Form8> seen = null)
        {
            Ui.When<Form8>(f8 =>
            {
                seen?.Invoke(f8);
                Ui.Get<RadioButton>(f8, "radioButton" + (1 + run)).Checked = true;
                Ui.Get<RadioButton>(f8, "radioButton" + (5 + lif)).Checked = true;
                Ui.Get<RadioButton>(f8, machine ? "radioButton9" : "radioButton8").Checked = true;
                Ui.Get<Button>(f8, "button1").PerformClick();
            });
            Ui.Click(form, "exportStripMenuItem_Click");
        }

        /// <summary>Waits for the end notice (Form9), answers OK and returns its button kind.</summary>
        static int EndNotice(int seconds = 60)
        {
            int kind = -1;
            Ui.When<Form9>(f9 =>
            {
                kind = Ui.Get<int>(f9, "button");
                Ui.Get<Button>(f9, "button1").PerformClick();
            });
            Until(() => kind >= 0, seconds);
            return kind;
        }

        static void Esc(Form1 form)
        {
            Ui.Call(form, "Form1_KeyPress", form, new KeyPressEventArgs((char)27));
        }

        [Fact]
        public void OnScreenRunDrawsTheLineLayerAndEndsWithTheNotice()
        {
            var form = Open(kLine, kHole, kOutline);
            bool machineOffered = true, screenPicked = false;
            Export(form, 0, 0, false, f8 =>
            {
                machineOffered = Ui.Get<RadioButton>(f8, "radioButton9").Enabled;
                screenPicked = Ui.Get<RadioButton>(f8, "radioButton8").Checked;
            });
            Assert.False(machineOffered);   // no origin set
            Assert.True(screenPicked);
            Assert.True(Ui.Get<System.Windows.Forms.Timer>(form, "timer1").Enabled);

            Esc(form);
            var shown = Ui.Get<ArrayList>(form, "gLineDisp");
            Assert.Equal(shown.Count, Ui.Get<int>(form, "gExpCou"));
            Assert.Equal(0, EndNotice());
            Assert.Equal(new[] { 40, 40, 120, 40, 80, 80, 80, 120 }, shown.Cast<int>());
            form.Close();
        }

        [Theory]
        [InlineData(0, 1, new[] { 40, 120, 120, 120, 80, 80, 80, 40 })]       // line, vertical
        [InlineData(0, 2, new[] { 200, 40, 120, 40, 160, 80, 160, 120 })]     // line, horizontal
        [InlineData(1, 2, new[] { 160, 40, 40, 120 })]                         // hole, horizontal
        [InlineData(1, 1, new[] { 80, 120, 200, 40 })]                         // hole, vertical
        public void ReflectionTurnsTheListWithinTheDrawing(int run, int lif, int[] expected)
        {
            var form = Open(kLine, kHole);
            Export(form, run, lif, false);
            Esc(form);
            EndNotice();
            Assert.Equal(expected, Ui.Get<ArrayList>(form, run == 0 ? "gLineDisp" : "gHoleDisp").Cast<int>());
            Assert.Equal(lif == 1 ? 0x10 : 0x20, Ui.Get<int>(form, "gExpLif"));
            form.Close();
        }

        /// <summary>The milling machine's stand-in: stubs/mill.sh, a pty that logs what arrives.</summary>
        sealed class Mill : IDisposable
        {
            public readonly string Port, Log;
            readonly Process socat;

            public Mill()
            {
                // Without it Mono cannot open the pty, and the error box would hold the test.
                Assert.True((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("modem.so"),
                    "run: gcc -shared -fPIC -o stubs/modem.so stubs/modem.c -ldl && "
                    + "LD_PRELOAD=$PWD/stubs/modem.so xvfb-run -a dotnet test tests");
                string dir = Path.GetDirectoryName(Write(""));
                Port = Path.Combine(dir, "tty");
                Log = Path.Combine(dir, "mill.log");
                string stubs = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(stubs, "stubs"))) stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
                socat = Process.Start(new ProcessStartInfo("sh", $"{stubs}/stubs/mill.sh {Port} {Log}") { UseShellExecute = false });
                Until(() => File.Exists(Port), 20);
            }

            public string Sent { get { return File.ReadAllText(Log); } }

            public void Dispose()
            {
                socat.Kill();
                socat.WaitForExit();
            }
        }

        static void SetPort(Form1 form, string name)
        {
            object serial = Ui.Get<object>(form, "gSerial");
            Ui.Set(serial, "gComName", name);
            Ui.Set(form, "gSerial", serial);
        }

        static Form1 RunOnMachine(Mill mill, string drawing, int run)
        {
            var form = run == 0 ? Open(drawing, null, null, kOrigin) : Open(null, null, drawing, kOrigin);
            SetPort(form, mill.Port);
            Export(form, run, 0, true);
            Assert.Equal(0, EndNotice(120));
            return form;
        }

        [Fact]
        public void LineJobCutsEachSegmentAtPenOriginPlusDrawing()
        {
            using (var mill = new Mill())
            {
                var form = RunOnMachine(mill, kLine, 0);
                // Pen origin 100,100 at Z 400: lift 2 mm (480), line depth 0.1 mm (396).
                Assert.EndsWith("!MC1;V15;Z140,140,0;V15;Z140,140,400;V2;Z140,140,396;V4;Z220,140,396;"
                    + "V15;Z220,140,480;V15;Z180,180,480;V15;Z180,180,400;V2;Z180,180,396;V4;Z180,220,396;"
                    + "V15;Z180,220,0;!MC0;V15;Z0,4100,0;", mill.Sent);
                form.Close();
            }
        }

        [Theory]
        [InlineData(1.6, new[] { 380, 360, 340, 336 })]   // 0.5 mm a pass, the last one clamped
        [InlineData(1.0, new[] { 380, 360 })]
        public void OutlineIsCutInPassesDownToTheBoardThickness(double thickness, int[] depths)
        {
            using (var mill = new Mill())
            {
                var form = Open(null, null, kOutline, kOrigin);
                double[] hole = Ui.Get<double[]>(form, "gHole");
                double[] keep = (double[])hole.Clone();
                hole[4] = thickness;   // kPth, board thickness
                hole[2] = 0.5;         // kDeep, depth of a pass
                SetPort(form, mill.Port);
                Export(form, 2, 0, true);
                Assert.Equal(0, EndNotice(120));
                Array.Copy(keep, hole, keep.Length);

                // Moves below the pen Z 400 are cuts: the plunge and the four sides of each pass.
                var below = Regex.Matches(mill.Sent, @"Z\d+,\d+,(\d+);").Cast<Match>()
                    .Select(m => int.Parse(m.Groups[1].Value)).Where(z => z > 0 && z < 400).ToList();
                Assert.Equal(depths, below.Distinct());
                Assert.All(depths, d => Assert.Equal(5, below.Count(z => z == d)));
                form.Close();
            }
        }

        [Fact]
        public void MissingPortShowsTheErrorAndStartsNoRun()
        {
            var form = Open(kLine, null, null, kOrigin);
            SetPort(form, Path.Combine(Path.GetDirectoryName(Write("")), "noport"));
            string message = null;
            Ui.WhenMessage(text => message = text);
            Export(form, 0, 0, true);
            Assert.NotNull(message);
            Assert.False(Ui.Get<System.Windows.Forms.Timer>(form, "timer1").Enabled);
            Assert.False(Ui.Get<System.IO.Ports.SerialPort>(form, "serialPort1").IsOpen);
            form.Close();
        }
    }
}
