/*
 * Exercises Form1's own features: its start-up values, the zoom tools, pen widths and colours, the
 * language menu, saving on exit and scrolling by mouse wheel. The settings are reset in the
 * constructor, then reset and saved again in Dispose, around each test. StartWithDrawing gives the
 * view a 16000 x 12000 drawing so zooming and scrolling have room to act.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace makePCB.Tests
{
    /// <summary>
    /// The main window's own jobs. Tests that close Form1 save the settings; each starts and ends
    /// from the defaults.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        public MainWindowTests()
        {
            // xUnit builds a new instance of the class for each test, so this runs before every
            // one.
            Properties.Settings.Default.Reset();
        }

        public void Dispose()
        {
            Properties.Settings.Default.Reset();
            // Save writes the reset defaults to the stored settings, replacing whatever a closed
            // form saved.
            Properties.Settings.Default.Save();
        }

        static Form1 StartWithDrawing()
        {
            var form = Ui.StartMain();
            // The stored size and the view are given the same extent.
            Ui.Set(form, "gSizeP", new Point(16000, 12000));
            Ui.Call(form, "setViewSize", Point.Empty, new Point(16000, 12000));
            return form;
        }

        [Fact]
        public void MainWindowOpensWithSettingsApplied()
        {
            var form = Ui.StartMain();
            Assert.Equal(800, form.Width);
            Assert.Equal(600, form.Height);
            Assert.True(Ui.Get<ToolStripMenuItem>(form, "pen2toolStripMenuItem").Checked);
            Assert.True(Ui.Get<ToolStripMenuItem>(form, "englishToolStripMenuItem").Checked);
            Assert.False(Ui.Get<ToolStripMenuItem>(form, "exportStripMenuItem").Enabled);
            form.Close();
        }

        [Fact]
        public void ZoomToolsChangeCursorAndScaleUntilTheLimit()
        {
            var form = StartWithDrawing();
            var picture = Ui.Get<PictureBox>(form, "pictureBox1");
            // This is the left button, one click at 10,10, with a wheel delta of 0.
            var click = new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0);

            Ui.Click(form, "toolStripButton3_Click");
            Assert.Same(Ui.Get<Cursor>(form, "gZoomin"), picture.Cursor);
            int width = picture.Width;
            Ui.Call(form, "pictureBox1_MouseDown", picture, click);
            Assert.Equal(5, Ui.Get<int>(form, "gScale"));
            // A higher scale widens the picture box.
            Assert.True(picture.Width > width);

            // At scale 10, a zoom-in click leaves the scale at 10 and swaps the cursor to
            // gZoomnot.
            Ui.Set(form, "gScale", 10);
            Ui.Call(form, "pictureBox1_MouseDown", picture, click);
            Assert.Equal(10, Ui.Get<int>(form, "gScale"));
            Assert.Same(Ui.Get<Cursor>(form, "gZoomnot"), picture.Cursor);

            Ui.Click(form, "toolStripButton4_Click");
            Assert.Same(Ui.Get<Cursor>(form, "gZoomout"), picture.Cursor);
            Ui.Call(form, "pictureBox1_MouseDown", picture, click);
            Assert.Equal(9, Ui.Get<int>(form, "gScale"));

            // toolStripButton1 sets the default cursor, and clicks after that leave the scale at
            // 9.
            Ui.Click(form, "toolStripButton1_Click");
            Assert.Equal(Cursors.Default, picture.Cursor);
            Ui.Call(form, "pictureBox1_MouseDown", picture, click);
            Assert.Equal(9, Ui.Get<int>(form, "gScale"));
            form.Close();
        }

        [Fact]
        public void PenWidthMenusAndColourButtonsChangeThePens()
        {
            var form = Ui.StartMain();
            Ui.Click(form, "pen1toolStripMenuItem_Click");
            // pen1 sets the line pen to width 1 and unchecks pen2, and toolStripMenuItem3 sets the
            // hole pen to width 3.
            Ui.Click(form, "toolStripMenuItem3_Click");
            Assert.Equal(1f, Ui.Get<Pen>(form, "gLinePen").Width);
            Assert.True(Ui.Get<ToolStripMenuItem>(form, "pen1toolStripMenuItem").Checked);
            Assert.False(Ui.Get<ToolStripMenuItem>(form, "pen2toolStripMenuItem").Checked);
            Assert.Equal(3f, Ui.Get<Pen>(form, "gHolePen").Width);

            var colors = Ui.Get<ColorDialog>(form, "colorDialog1");
            string[] buttons = { "toolStripButton5_Click", "toolStripButton2_Click", "toolStripButton6_Click", "toolStripButton7_Click", "toolStripButton8_Click" };
            foreach (var button in buttons)
            {
                // The handler matches only the window held in colorDialog1's field named form, so
                // other forms are left alone.
                Ui.When(f => f == Ui.Get<Form>(colors, "form"), f =>
                {
                    // Each of the five buttons gets the same colour. Between them they set the
                    // line, hole and outline pens, the background colour and the origin colour.
                    colors.Color = Color.FromArgb(255, 10, 20, 30);
                    Ui.Get<Button>(colors, "okButton").PerformClick();
                });
                Ui.Click(form, button);
            }
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), Ui.Get<Pen>(form, "gLinePen").Color.ToArgb());
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), Ui.Get<Pen>(form, "gHolePen").Color.ToArgb());
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), Ui.Get<Pen>(form, "gOutLinePen").Color.ToArgb());
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), Ui.Get<Color>(form, "gBackColor").ToArgb());
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), Ui.Get<Color>(form, "gOrgColor").ToArgb());
            form.Close();
        }

        [Fact]
        public void LanguagePickedIsShownOnTheNextStart()
        {
            var form = Ui.StartMain();
            Ui.Click(form, "japanToolStripMenuItem_Click");
            // The running form keeps its English text, and the new language shows only from the
            // next start.
            Assert.Equal("&File", Ui.Get<ToolStripMenuItem>(form, "fileToolStripMenuItem").Text);
            form.Close();

            form = Ui.StartMain();
            Assert.Equal("ファイル(&F)", Ui.Get<ToolStripMenuItem>(form, "fileToolStripMenuItem").Text);
            Assert.True(Ui.Get<ToolStripMenuItem>(form, "japanToolStripMenuItem").Checked);
            form.Close();
        }

        [Fact]
        public void ExitSavesTheSettingsAndTheNextStartReadsThem()
        {
            var form = Ui.StartMain();
            Ui.Click(form, "pen3toolStripMenuItem_Click");
            form.Width = 900;
            Ui.Click(form, "exitToolStripMenuItem_Click");
            // DoEvents runs the pending messages, so the close that Exit starts finishes before
            // the settings are read.
            Application.DoEvents();
            Assert.Equal(3, Properties.Settings.Default.linePenSize);

            // Reload rereads the stored settings, so the next start proves they were saved and not
            // only held in memory.
            Properties.Settings.Default.Reload();
            form = Ui.StartMain();
            Assert.True(Ui.Get<ToolStripMenuItem>(form, "pen3toolStripMenuItem").Checked);
            Assert.Equal(900, form.Width);
            form.Close();
        }

        [Fact]
        public void MouseWheelScrollsTheDrawing()
        {
            var form = StartWithDrawing();
            var panel = Ui.Get<Panel>(form, "panel1");
            // AutoScrollPosition is set with positive values and read back as negative ones.
            panel.AutoScrollPosition = new Point(40, 0);
            // A delta of -240 scrolls down 16, which is 8 per 120 units, so y goes from 0 to -16.
            // Then +120 brings it back to -8, and x stays at 40.
            Ui.Call(form, "Form1_MouseWheel", form, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -240));
            Assert.Equal(new Point(-40, -16), panel.AutoScrollPosition);
            Ui.Call(form, "Form1_MouseWheel", form, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Assert.Equal(new Point(-40, -8), panel.AutoScrollPosition);
            form.Close();
        }
    }
}
