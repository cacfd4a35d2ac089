/*
 * Drives the File menu on the board that Board.Write makes: New with each of Form9's three
 * answers, Save As followed by a fresh Open, and Print into a preview. Each dialog the menu raises
 * is answered by a Ui.When handler registered before the click. State is then compared by reading
 * Form1's fields by name.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace makePCB.Tests
{
    public class FileMenuTests
    {

        static Form1 StartWithBoard(string dir)
        {
            var form = Ui.StartMain();
            // The line slot reads line.dxf while the other slots read CSV files, so DXF and CSV
            // layers load together.
            Board.Open(form, "button1", Path.Combine(dir, "line.dxf"), "button2", Path.Combine(dir, "hole.csv"),
                       "button3", Path.Combine(dir, "outline.csv"), "button7", Path.Combine(dir, "origin.csv"));
            return form;
        }

        /// <summary>
        /// Returns Form9's question, which is read from label1 before the button is pressed.
        /// </summary>
        static string AnswerNew(Form1 form, string button)
        {
            string question = null;
            Ui.When<Form9>(f =>
            {
                question = Ui.Get<Label>(f, "label1").Text;
                Ui.Get<Button>(f, button).PerformClick();
            });
            Ui.Click(form, "newToolStripMenuItem_Click");
            return question;
        }

        [Fact]
        public void NewClearsAllOnlyTheOutputStateOrNothingAsAnswered()
        {
            var form = StartWithBoard(Board.Write());
            // gOutPut is set by hand so that the partial clear has a value to reset.
            Ui.Set(form, "gOutPut", 1);
            string names = Ui.Get<string>(form, "gAcsFile");

            // button3 changes nothing, so gOutPut stays 1.
            Assert.Contains("line", AnswerNew(form, "button3"));
            Assert.Equal(1, Ui.Get<int>(form, "gOutPut"));

            // button2 resets gOutPut to 0 but keeps the file names and the line list.
            AnswerNew(form, "button2");
            Assert.Equal(0, Ui.Get<int>(form, "gOutPut"));
            Assert.Equal(names, Ui.Get<string>(form, "gAcsFile"));
            Assert.NotEmpty(Ui.Get<ArrayList>(form, "gLineDisp"));

            AnswerNew(form, "button1");
            // Three commas make four empty names, one per slot.
            Assert.Equal(",,,", Ui.Get<string>(form, "gAcsFile"));
            Assert.Empty(Ui.Get<ArrayList>(form, "gLineDisp"));
            Assert.False(Ui.Get<ToolStripMenuItem>(form, "exportStripMenuItem").Enabled);
            Assert.False(Ui.Get<ToolStripMenuItem>(form, "newToolStripMenuItem").Enabled);
            form.Close();
        }

        [Fact]
        public void SaveAsWritesFilesThatOpenDrawsTheSame()
        {
            string dir = Board.Write();
            var form = StartWithBoard(dir);
            string[] lists = { "gLineDisp", "gHoleDisp", "gOutDisp" };
            var before = lists.Select(l => Ui.Get<ArrayList>(form, l)).ToArray();
            // Skip(5) keeps the pen origin, from index 5 on, which the reopened origin file must
            // restore.
            var pen = Ui.Get<int[]>(form, "gPenPos").Skip(5).ToArray();

            string[] buttons = { "button1", "button2", "button3", "button7" };
            string[] saved = { "l.csv", "h.csv", "o.csv", "org.csv" };
            Ui.When<Form5>(f =>
            {
                for (int i = 0; i < 4; i++)
                {
                    // Each slot gets its own file name in the SaveFileDialog before its button
                    // handler runs.
                    Ui.PickFile(Ui.Get<SaveFileDialog>(f, "saveFileDialog1"), Path.Combine(dir, saved[i]));
                    Ui.Call(f, buttons[i] + "_Click", f, System.EventArgs.Empty);
                }
                Ui.Get<Button>(f, "button5").PerformClick();
            });
            Ui.Click(form, "saveAsToolStripMenuItem_Click");
            // The form is closed before reopening, so the check reads only what the saved files
            // load.
            form.Close();

            form = Ui.StartMain();
            // Zip pairs each button with its saved path, and SelectMany flattens the pairs into
            // the button, path list that Board.Open takes.
            Board.Open(form, buttons.Zip(saved, (b, s) => new[] { b, Path.Combine(dir, s) }).SelectMany(p => p).ToArray());
            for (int i = 0; i < lists.Length; i++)
                Assert.Equal(before[i], Ui.Get<ArrayList>(form, lists[i]));
            Assert.Equal(pen, Ui.Get<int[]>(form, "gPenPos").Skip(5).ToArray());
            Assert.True(Ui.Get<bool>(form, "gExpSet"));
            form.Close();
        }

        [Fact]
        public void PrintDrawsTheLayersOnThePage()
        {
            var form = StartWithBoard(Board.Write());
            var document = Ui.Get<PrintDocument>(form, "printDocument1");
            // PreviewPrintController renders the page to an image in memory, so no printer is
            // needed.
            var preview = new PreviewPrintController();
            document.PrintController = preview;
            document.Print();

            var page = (Bitmap)preview.GetPreviewPageInfo()[0].Image;
            int line = Ui.Get<Pen>(form, "gLinePen").Color.ToArgb();
            int hole = Ui.Get<Pen>(form, "gHolePen").Color.ToArgb();
            int outline = Ui.Get<Pen>(form, "gOutLinePen").Color.ToArgb();
            var seen = new System.Collections.Generic.HashSet<int>();
            // Every pixel's colour is collected, and the test asks only that each layer's pen
            // colour appears somewhere on the page.
            for (int x = 0; x < page.Width; x += 1)
                for (int y = 0; y < page.Height; y += 1)
                    seen.Add(page.GetPixel(x, y).ToArgb());
            Assert.Contains(line, seen);
            Assert.Contains(hole, seen);
            Assert.Contains(outline, seen);
            form.Close();
        }
    }
}
