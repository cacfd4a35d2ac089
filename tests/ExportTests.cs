using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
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

        /// <summary>Opens line, hole, outline and origin (null: not picked) through Form6.</summary>
        static Form1 Open(string line, string hole = null, string outline = null, string origin = null)
        {
            var form = Ui.StartMain();
            string[] text = { line, hole, outline, origin };
            string[] button = { "button1", "button2", "button3", "button7" };
            Board.Open(form, Enumerable.Range(0, 4).Where(i => text[i] != null)
                                       .SelectMany(i => new[] { button[i], Write(text[i]) }).ToArray());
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

        /// <summary>Waits for Form9, presses the button named and returns its button kind.</summary>
        static int Answer(string button, int seconds = 60)
        {
            int kind = -1;
            Ui.When<Form9>(f9 =>
            {
                kind = Ui.Get<int>(f9, "button");
                Ui.Get<Button>(f9, button).PerformClick();
            });
            Mill.RunUntil(() => kind >= 0, seconds);
            return kind;
        }

        /// <summary>Waits for the end notice (Form9), answers OK and returns its button kind.</summary>
        static int EndNotice(int seconds = 60)
        {
            return Answer("button1", seconds);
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
        [InlineData(1, 2, new[] { 160, 40, 40, 120 })]                         // hole, horizontal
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

        static Form1 RunOnMachine(Mill mill, string drawing, int run, Action<Form1> during = null)
        {
            var form = run == 0 ? Open(drawing, null, null, kOrigin) : Open(null, null, drawing, kOrigin);
            Mill.Connect(form, mill.Port);
            Export(form, run, 0, true);
            during?.Invoke(form);
            Assert.Equal(0, EndNotice(120));
            return form;
        }

        [Fact]
        public void LineJobCutsEachSegmentAtPenOriginPlusDrawing()
        {
            using (var mill = new Mill())
            {
                // The machine is busy (DSR down) for a second once the first segment is cut: the
                // lift that comes next waits and is sent, and no move is lost.
                var form = RunOnMachine(mill, kLine, 0, f =>
                {
                    Mill.RunUntil(() => Ui.Get<int>(f, "gExpCou") == 4);
                    mill.Busy(1000);
                });
                // Pen origin 100,100 at Z 400: lift 2 mm (480), line depth 0.1 mm (396).
                Assert.EndsWith("!MC1;V15;Z140,140,0;V15;Z140,140,400;V2;Z140,140,396;V4;Z220,140,396;"
                    + "V15;Z220,140,480;V15;Z180,180,480;V15;Z180,180,400;V2;Z180,180,396;V4;Z180,220,396;"
                    + "V15;Z180,220,0;!MC0;V15;Z0,4100,0;", mill.Received());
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
                Mill.Connect(form, mill.Port);
                Export(form, 2, 0, true);
                Assert.Equal(0, EndNotice(120));
                Array.Copy(keep, hole, keep.Length);

                // Moves below the pen Z 400 are cuts: the plunge and the four sides of each pass.
                var below = Regex.Matches(mill.Received(), @"Z\d+,\d+,(\d+);").Cast<Match>()
                    .Select(m => int.Parse(m.Groups[1].Value)).Where(z => z > 0 && z < 400).ToList();
                Assert.Equal(depths, below.Distinct());
                Assert.All(depths, d => Assert.Equal(5, below.Count(z => z == d)));
                form.Close();
            }
        }

        [Fact]
        public void HoleVisitStopsAtEachHoleUntilTheAnswerEndsTheRun()
        {
            using (var mill = new Mill())
            {
                // A third hole, at 1,3 mm, after the two of kHole.
                var form = Open(null, kHole + "0.5,3,1.5,3\n1,2.5,1,3.5\n", null, kOrigin);
                Mill.Connect(form, mill.Port);
                Export(form, 3, 0, true);
                Assert.Equal(1, Answer("button2", 120));   // Next
                Assert.Equal(1, Answer("button1"));        // OK ends the run
                Assert.Equal(0, EndNotice());
                // Pen origin 100,100 at Z 400: holes 2,1 and 5,3 mm at the pen's Z, Z 0 between
                // them; the hole at 1,3 mm (140,220) is never visited.
                Assert.EndsWith(";!MC0;V15.0;^PA;Z0,0,2420;V15;Z180,140,0;V15;Z180,140,400;V15;Z180,140,0;"
                    + "V15;Z300,220,0;V15;Z300,220,400;V15;Z300,220,0;!MC0;V15;Z0,4100,0;", mill.Received());
                form.Close();
            }
        }

        [Fact]
        public void MissingPortShowsTheErrorAndStartsNoRun()
        {
            var form = Open(kLine, null, null, kOrigin);
            Mill.Connect(form, Path.Combine(Path.GetDirectoryName(Write("")), "noport"));
            string message = null;
            Ui.WhenMessage(text => message = text);
            Export(form, 0, 0, true);
            Assert.NotNull(message);
            Assert.Equal(0, Ui.Get<int>(form, "gExpDsp"));
            Assert.Equal(0, Ui.Get<int>(form, "gOutPut"));
            Assert.False(Ui.Get<System.Windows.Forms.Timer>(form, "timer1").Enabled);
            Assert.False(Ui.Get<System.IO.Ports.SerialPort>(form, "serialPort1").IsOpen);
            form.Close();
        }
    }
}
