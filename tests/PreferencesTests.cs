/*
 * Drives Form1's preferences dialog (Form2) and about box (Form3) through the Ui reflection
 * helpers: a timer set before the modal menu handler finds the dialog, edits its controls and
 * presses a button, and the test then checks Form1's private fields, its picture size and the
 * stored settings. The finally block resets and saves the settings, so the next test starts from
 * defaults.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace makePCB.Tests
{
    public class PreferencesTests
    {
        // Types a key into a binding box the way the message loop hands it on.
        static void PressKey(TextBox box, Keys key)
        {
            box.Focus();
            // 0x100 is WM_KEYDOWN; the box must first claim it through PreProcessControlMessage
            // (MessageNeeded) before WndProc gets it.
            var m = Message.Create(box.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);
            Assert.Equal(PreProcessControlState.MessageNeeded, box.PreProcessControlMessage(ref m));
            Ui.Call(box, "WndProc", m);
        }

        // Acts on the dialog once it shows, then presses the button; a failure inside
        // still closes the dialog and is thrown after the modal call.
        static void Answer(Form1 form, string button, Action<Form2> act)
        {
            Exception err = null;
            Ui.When<Form2>(f =>
            {
                // On a failure the dialog is closed with button2, the button the cancel case uses,
                // so no half-made edits are kept.
                try { act(f); } catch (Exception x) { err = x; button = "button2"; }
                Ui.Get<Button>(f, button).PerformClick();
            });
            // The handler blocks in the modal dialog until the timer's action presses a button, so
            // err is only checked after the dialog has closed.
            Ui.Click(form, "preferencsToolStripMenuItem_Click");
            if (err != null) throw err;
        }

        [Fact]
        public void OkKeepsAndSavesTheValuesCancelChangesNothing()
        {
            var form = Ui.StartMain();
            // This is the shared settings object, so it shows what the form stored when it closed.
            var saved = Properties.Settings.Default;
            try
            {
                Ui.Set(form, "gSizeP", new Point(1600, 1200));
                var picture = Ui.Get<PictureBox>(form, "pictureBox1");
                Ui.Call(form, "setViewSize", Point.Empty, new Point(1600, 1200));
                int width = picture.Width;
                // step is gMagScale per unit of gHole[0], so setting gHole[0] to 2 should give
                // gMagScale = 2 * step.
                double step = Ui.Get<double>(form, "gMagScale") / Ui.Get<double[]>(form, "gHole")[0];
                int back = Ui.Get<int[]>(form, "gKeyBaind")[0];
                string port = null;

                Answer(form, "button1", f =>
                {
                    Ui.Get<NumericUpDown[]>(f, "magBoxes")[0].Value = 2m;
                    Ui.Get<NumericUpDown[]>(f, "magBoxes")[1].Value = 6.5m;
                    var ports = Ui.Get<ComboBox>(f, "comboBox1");
                    // Picks a port other than the selected one so the change shows, falling back
                    // to the current port if no other is listed.
                    port = ports.Items.Cast<string>().FirstOrDefault(p => p != (string)ports.SelectedItem) ?? (string)ports.SelectedItem;
                    ports.SelectedItem = port;
                    // keyBoxes[6] feeds gKeyBaind[6], which is stored as markKey.
                    PressKey(Ui.Get<TextBox[]>(f, "keyBoxes")[6], Keys.Left);
                    Assert.Equal("Left", Ui.Get<TextBox[]>(f, "keyBoxes")[6].Text);
                });

                Assert.Equal(2.0, Ui.Get<double[]>(form, "gHole")[0]);
                Assert.Equal(6.5, Ui.Get<double[]>(form, "gHole")[1]);
                Assert.Equal(port, Ui.Get<string>(Ui.Get<object>(form, "gSerial"), "gComName"));
                Assert.Equal((int)Keys.Left, Ui.Get<int[]>(form, "gKeyBaind")[6]);
                Assert.Equal(2 * step, Ui.Get<double>(form, "gMagScale"), 9);
                Assert.NotEqual(width, picture.Width);
                // Width is 1600 × gMagScale rounded, plus one; for example, a step of 0.25 gives
                // 1600 × 0.5 = 800, rounded to 800, so 801.
                width = (int)(1600 * 2 * step + 0.5) + 1;
                Assert.Equal(width, picture.Width);

                // Cancel must leave the values from the first answer, including the picture width,
                // untouched.
                Answer(form, "button2", f =>
                {
                    Ui.Get<NumericUpDown[]>(f, "magBoxes")[0].Value = 5m;
                    PressKey(Ui.Get<TextBox[]>(f, "keyBoxes")[0], Keys.W);
                });

                Assert.Equal(2.0, Ui.Get<double[]>(form, "gHole")[0]);
                Assert.Equal(back, Ui.Get<int[]>(form, "gKeyBaind")[0]);
                Assert.Equal(width, picture.Width);

                form.Close();
                Assert.Equal(2.0, saved.magne);
                Assert.Equal(6.5, saved.Hspeed);
                Assert.Equal(port, saved.comname);
                Assert.Equal((int)Keys.Left, saved.markKey);
                Assert.Equal(back, saved.backKey);
            }
            finally
            {
                if (!form.IsDisposed) form.Close();
                saved.Reset();
                saved.Save();
            }
        }

        [Fact]
        public void AboutShowsTheProgramsNameAndVersion()
        {
            var form = Ui.StartMain();
            string name = null, version = null;
            Ui.When<Form3>(f =>
            {
                name = Ui.Get<Label>(f, "label1").Text;
                version = Ui.Get<Label>(f, "label2").Text;
                Ui.Get<Button>(f, "button1").PerformClick();
            });
            Ui.Click(form, "aboutToolStripMenuItem_Click");
            Assert.Equal("makePCB", name);
            Assert.Equal("ver 1.0.0", version);
            form.Close();
        }
    }
}
