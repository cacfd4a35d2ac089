/*
 * Save dialog built on Form4. On load it enables only the slots that have data or an origin. Each
 * slot button asks for a .csv name and marks that slot as picked. The OK click then writes the
 * data list of every marked slot to its chosen file, four items per line.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace makePCB
{
    /// <summary>
    /// saveAs: the save counterpart of Form6. Each slot that holds something is offered; OK
    /// writes each picked slot as CSV that Open reads back, four values a row.
    /// </summary>
    public class Form5 : Form4
    {
        private SaveFileDialog saveFileDialog1;

        public Form5()
        {
            this.saveFileDialog1 = new SaveFileDialog();
            this.saveFileDialog1.Filter = "CSVfile(*.csv)|*.csv";
            // Added after the base constructor, so this handler runs alongside the DialogResult.OK
            // that the base gives button5.
            this.button5.Click += new EventHandler(this.button5_Click);
            this.Load += new EventHandler(this.Form5_Load);
        }

        private void Form5_Load(object sender, EventArgs e)
        {
            if (gLange == (int)Languages.JAPANESE) this.Text = "別名で保存";

            this.button6.Hide();
            // A slot with an empty data list can't be picked, so its file is never written.
            this.button1.Enabled = (gLineFile4.Count != 0);
            this.button2.Enabled = (gHoleFile4.Count != 0);
            this.button3.Enabled = (gOutlineFile4.Count != 0);
            // "null": a pen origin without a file yet; "": no origin at all.
            this.button7.Enabled = (gAcsesFile[3] != "");
            // Blanked so the label shows nothing and savePCBfile starts this slot with an empty
            // name instead of "null".
            if (gAcsesFile[3] == "null") gAcsesFile[3] = "";
            selLump(this.gAcsesFile);
        }

        public override void button1_Click(object sender, EventArgs e)
        {
            savePCBfile(0);
        }

        public override void button2_Click(object sender, EventArgs e)
        {
            savePCBfile(1);
        }

        public override void button3_Click(object sender, EventArgs e)
        {
            savePCBfile(2);
        }

        public override void button7_Click(object sender, EventArgs e)
        {
            savePCBfile(3);
        }

        private void savePCBfile(int inSel)
        {
            // Proposes the current name with its extension swapped. For example, "board.txt" is
            // offered as "board.csv". An empty slot starts blank.
            this.saveFileDialog1.FileName = (gAcsesFile[inSel] != "") ? Path.ChangeExtension(gAcsesFile[inSel], ".csv") : "";
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                gAcsesFile[inSel] = this.saveFileDialog1.FileName;
                // The image is what marks the slot as picked for button5_Click and for the
                // acsecFile getter.
                checkMarks[inSel].Image = Properties.Resources.check_ON;
                this.button5.Enabled = true;
                this.button5.Focus();
            }
            // Runs after a cancelled dialog too, which simply redraws the unchanged names.
            selLump(this.gAcsesFile);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // The order must match the slot indices 0 to 3 used by gAcsesFile and checkMarks.
            ArrayList[] data = { gLineFile4, gHoleFile4, gOutlineFile4, gOriginFile4 };
            for (int i = 0; i < 4; i++)
            {
                if (checkMarks[i].Image != null)
                    putCSVfile(gAcsesFile[i], data[i]);
            }
        }

        private void putCSVfile(string inFileName, ArrayList inFile)
        {
            try
            {
                // Overwrites any existing file using the system's default ANSI encoding.
                using (StreamWriter customerData = new StreamWriter(inFileName, false, System.Text.Encoding.Default))
                {
                    // Writes whole groups of four only. For example, 10 items give two lines from
                    // items 0 to 7, and items 8 and 9 are not written.
                    for (int i = 0; i + 3 < inFile.Count; i += 4)
                    {
                        customerData.WriteLine(inFile[i] + "," + inFile[i + 1] + "," + inFile[i + 2] + "," + inFile[i + 3]);
                    }
                }
            }
            catch (Exception err)
            {
                // A failure is reported for this file only; button5_Click still goes on to the
                // remaining slots.
                MessageBox.Show(err.Message, "Error");
            }
        }
    }
}
