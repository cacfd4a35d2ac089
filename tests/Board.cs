/*
 * Writes a small test board into a new temporary folder and drives File > Open through Form6 so
 * tests load it as a user would. Write builds each layer file, using Poly and Dxf to put together
 * the DXF text of line.dxf, and returns the folder path. Open registers a Form6 handler with
 * Ui.When before it clicks the menu, so the handler is already waiting when the dialog shows.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace makePCB.Tests
{
    /// <summary>
    /// A small board, 40 x 30 mm, written as the user's files: each layer carries the same frame
    /// rectangle. line.dxf has every DXF entity kind Form6 reads.
    /// </summary>
    static class Board
    {
        /// <summary>
        /// Each row is one segment as x1,y1,x2,y2, and the four rows close the rectangle from 0,0
        /// to 40,30.
        /// </summary>
        const string kFrame = "0,0,40,0\n40,0,40,30\n40,30,0,30\n0,30,0,0\n";

        public static string Write()
        {
            // The Guid in N form gives every call its own folder, so tests that each write a board
            // never share files.
            string dir = Path.Combine(Path.GetTempPath(), "makePCB-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "line.dxf"), Dxf(
                Poly(1, "0,0", "40,0", "40,30", "0,30"),
                "0\nLINE\n8\n0\n10\n5\n20\n5\n30\n0\n11\n15\n21\n5\n31\n0\n",
                Poly(0, "20,5", "25,10", "30,10"),
                "0\nCIRCLE\n8\n0\n10\n10\n20\n20\n30\n0\n40\n2\n",
                "0\nARC\n8\n0\n10\n30\n20\n20\n30\n0\n40\n3\n50\n0\n51\n90\n",
                "0\nSPLINE\n8\n0\n70\n8\n71\n3\n72\n8\n73\n4\n74\n0\n" +
                "40\n0\n40\n0\n40\n0\n40\n0\n40\n1\n40\n1\n40\n1\n40\n1\n" +
                "10\n5\n20\n25\n30\n0\n10\n10\n20\n28\n30\n0\n10\n15\n20\n22\n30\n0\n10\n20\n20\n25\n30\n0\n"));
            File.WriteAllText(Path.Combine(dir, "line.csv"), kFrame + "5,5,15,5\n15,5,15,15\n20,20,35,20\n");
            File.WriteAllText(Path.Combine(dir, "hole.csv"), kFrame + "10,8,10,12\n8,10,12,10\n30,13,30,17\n28,15,32,15\n");
            File.WriteAllText(Path.Combine(dir, "outline.csv"), kFrame + "2,2,38,2\n38,2,38,28\n38,28,2,28\n2,28,2,2\n");
            // This is not a drawing: its first row holds the pen origin x, y and Z, which tests
            // read back as 1000, 1000, 400.
            File.WriteAllText(Path.Combine(dir, "origin.csv"), "1000,1000,400,0\n0,0,0,0\n");
            File.WriteAllText(Path.Combine(dir, "junk.dxf"), "this is no drawing\n");
            return dir;
        }

        /// <summary>
        /// Writes a POLYLINE header with the closed flag in group 70, then one VERTEX per "x,y"
        /// string, then a closing SEQEND. A point with no comma throws on xy[1].
        /// </summary>
        public static string Poly(int closed, params string[] points)
        {
            string s = "0\nPOLYLINE\n8\n0\n66\n1\n70\n" + closed + "\n10\n0\n20\n0\n30\n0\n";
            foreach (var p in points)
            {
                var xy = p.Split(',');
                s += "0\nVERTEX\n8\n0\n10\n" + xy[0] + "\n20\n" + xy[1] + "\n30\n0\n";
            }
            return s + "0\nSEQEND\n";
        }

        /// <summary>
        /// Puts all entities in a single ENTITIES section followed by EOF, with no HEADER section.
        /// </summary>
        public static string Dxf(params string[] entities)
        {
            return "0\nSECTION\n2\nENTITIES\n" + string.Concat(entities) + "0\nENDSEC\n0\nEOF\n";
        }

        /// <summary>
        /// File > Open: picks each (slot button, file) in Form6 as a user would, then OK.
        /// Buttons: button1 line, button2 hole, button3 outline, button7 origin.
        /// </summary>
        public static void Open(Form1 form, params string[] buttonAndPath)
        {
            Ui.When<Form6>(dialog =>
            {
                var files = Ui.Get<OpenFileDialog>(dialog, "openFileDialog1");
                for (int i = 0; i < buttonAndPath.Length; i += 2)
                {
                    // Arguments come in button, path pairs, and an odd count throws on i + 1.
                    string path = buttonAndPath[i + 1];
                    // The origin slot is picked with filter index 1 even for a .csv file. So
                    // origin.csv on button7 gives 1, line.csv on button1 gives 2 and line.dxf
                    // gives 1.
                    bool csv = path.EndsWith(".csv") && buttonAndPath[i] != "button7";
                    Ui.PickFile(files, path, csv ? 2 : 1);
                    Ui.Call(dialog, buttonAndPath[i] + "_Click", dialog, EventArgs.Empty);
                }
                Ui.Get<Button>(dialog, "button5").PerformClick();
            });
            Ui.Click(form, "openToolStripMenuItem_Click");
        }
    }
}
