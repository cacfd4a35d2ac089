/*
 * Runs a modal export dialog whose public properties the caller sets before showing it and reads
 * back after OK. The Load handler uses those properties to enable the runs that have data and to
 * preselect the run, the reflection and the output. The OK handler writes the choices back into
 * selExpFile, lifrect and locexp, then replaces the one job list named by locexp with its
 * cut-ready form. Every choice is read back through the Tag value of the checked radio button in
 * its group.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace makePCB
{
    /// <summary>
    /// Export: picks the run (a layer, or the hole visit), the reflection, and whether the run
    /// goes to the screen or to the machine. On OK the picked layer's job list is handed back
    /// ready to cut: markers dropped, values made positive and reflected within lifSize.
    /// </summary>
    public class Form8 : Form
    {
        /// <summary>
        /// Run values are single bits: selExpFile is tested against them to see which layers were
        /// already cut.
        /// </summary>
        const int kEline = 0x01;
        const int kEhole = 0x02;
        const int kEoutline = 0x04;
        const int kSurface = 0x05;
        /// <summary>
        /// Set in selExpFile when the run goes to the screen rather than to the machine.
        /// </summary>
        const int kEdemo = 0x80;
        const int kNormal = 0x00;
        /// <summary>
        /// Reflection values, matched against lifrect to preselect a button and to choose the
        /// reflection in toCut.
        /// </summary>
        const int kVerticality = 0x10;
        const int kHorizontality = 0x20;

        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private RadioButton radioButton7;
        private RadioButton radioButton8;
        private RadioButton radioButton9;
        private Button button1;
        private Button button2;

        public int lange { get; set; }
        public int lifrect { get; set; }
        public bool opend { get; set; }
        public string acsecFile { get; set; }
        public Point lifSize { get; set; }
        public int outputed { get; set; }
        /// <summary>
        /// Each list is a flat run of x,y ints, and int.MinValue in either slot marks a pair that
        /// is not a position.
        /// </summary>
        public ArrayList setLineFile { get; set; }
        public ArrayList setHoleFile { get; set; }
        public ArrayList setOutlineFile { get; set; }
        public int selExpFile { get; set; }
        public int locexp { get; set; }

        #region デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton4 = new RadioButton();
            this.radioButton5 = new RadioButton();
            this.radioButton6 = new RadioButton();
            this.radioButton7 = new RadioButton();
            this.radioButton8 = new RadioButton();
            this.radioButton9 = new RadioButton();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();

            // Each radio button's Tag holds the value it stands for.
            RadioButton[] run = { radioButton1, radioButton2, radioButton3, radioButton4 };
            int[] runTag = { kEline, kEhole, kEoutline, kSurface };
            for (int i = 0; i < 4; i++)
            {
                run[i].Location = new System.Drawing.Point(12, 20 + i * 24);
                run[i].Size = new System.Drawing.Size(130, 20);
                run[i].Tag = runTag[i];
                this.groupBox1.Controls.Add(run[i]);
            }
            RadioButton[] lif = { radioButton5, radioButton6, radioButton7 };
            int[] lifTag = { kNormal, kVerticality, kHorizontality };
            for (int i = 0; i < 3; i++)
            {
                lif[i].Location = new System.Drawing.Point(12, 20 + i * 24);
                lif[i].Size = new System.Drawing.Size(130, 20);
                lif[i].Tag = lifTag[i];
                this.groupBox2.Controls.Add(lif[i]);
            }
            this.radioButton8.Location = new System.Drawing.Point(12, 20);
            this.radioButton8.Size = new System.Drawing.Size(130, 20);
            this.radioButton9.Location = new System.Drawing.Point(156, 20);
            this.radioButton9.Size = new System.Drawing.Size(140, 20);
            this.groupBox3.Controls.Add(this.radioButton8);
            this.groupBox3.Controls.Add(this.radioButton9);

            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Size = new System.Drawing.Size(150, 118);
            this.groupBox1.Text = "Run";
            this.radioButton1.Text = "Line";
            this.radioButton2.Text = "Hole";
            this.radioButton3.Text = "Outline";
            this.radioButton4.Text = "Hole visit";
            this.groupBox2.Location = new System.Drawing.Point(168, 12);
            this.groupBox2.Size = new System.Drawing.Size(150, 118);
            this.groupBox2.Text = "Reflection";
            this.radioButton5.Text = "Normal";
            this.radioButton6.Text = "Vertical";
            this.radioButton7.Text = "Horizontal";
            this.groupBox3.Location = new System.Drawing.Point(12, 136);
            this.groupBox3.Size = new System.Drawing.Size(306, 48);
            this.groupBox3.Text = "Output";
            this.radioButton8.Text = "On screen";
            this.radioButton9.Text = "On the machine";
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(162, 194);
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.Text = "OK";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(243, 194);
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.Text = "Cancel";
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(330, 229);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Export";
            this.Load += new EventHandler(this.Form8_Load);
            this.ResumeLayout(false);
        }
        #endregion

        public Form8()
        {
            InitializeComponent();
        }

        private void Form8_Load(object sender, EventArgs e)
        {
            if (lange == (int)Languages.JAPANESE)
            {
                this.Text = "出力";
                groupBox1.Text = "出力データ";
                radioButton1.Text = "ライン";
                radioButton2.Text = "穴";
                radioButton3.Text = "外形";
                radioButton4.Text = "穴位置確認";
                groupBox2.Text = "反転";
                radioButton5.Text = "なし";
                radioButton6.Text = "上下";
                radioButton7.Text = "左右";
                groupBox3.Text = "出力先";
                radioButton8.Text = "画面";
                radioButton9.Text = "加工機";
                button2.Text = "キャンセル";
            }

            // A layer can be run when its file is named and its list holds a position.
            string[] name = (acsecFile ?? ",,,").Split(',');
            ArrayList[] list = { setLineFile, setHoleFile, setOutlineFile };
            RadioButton[] run = { radioButton1, radioButton2, radioButton3 };
            RadioButton pick = null;
            // Example: selExpFile holds kEline and both line and hole are enabled, so line is
            // picked first and then replaced by hole, because line is cut and hole is not.
            for (int i = 0; i < 3; i++)
            {
                run[i].Enabled = i < name.Length && name[i] != "" && list[i] != null
                                 && list[i].Cast<int>().Any(v => v != int.MinValue);
                // The first layer not cut yet is preselected, else the first that can be run.
                if (run[i].Enabled && (pick == null
                    || ((selExpFile & (int)pick.Tag) != 0 && (selExpFile & (int)run[i].Tag) == 0)))
                    pick = run[i];
            }
            // The hole visit walks the hole list, so it can run only when holes can.
            radioButton4.Enabled = radioButton2.Enabled;
            if (pick != null)
                pick.Checked = true;
            else
                button1.Enabled = false;

            RadioButton[] lif = { radioButton5, radioButton6, radioButton7 };
            (lif.FirstOrDefault(r => (int)r.Tag == lifrect) ?? radioButton5).Checked = true;

            // The machine can be picked only once an origin is set.
            radioButton9.Enabled = opend;
            // The screen is chosen when the last run went to the screen or when no origin is set.
            if ((selExpFile & kEdemo) != 0 || !opend)
                radioButton8.Checked = true;
            else
                radioButton9.Checked = true;
            // A radio button that takes the focus when the dialog shows would check itself.
            this.ActiveControl = button1.Enabled ? button1 : button2;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int run = (int)picked(groupBox1).Tag;
            lifrect = (int)picked(groupBox2).Tag;
            // Example: a hole visit shown on the screen gives selExpFile 0x85 and locexp kEhole.
            selExpFile = run | (radioButton8.Checked ? kEdemo : 0);
            // The hole visit goes through the hole list.
            locexp = (run == kSurface) ? kEhole : run;
            if (locexp == kEline)
                setLineFile = toCut(setLineFile);
            else if (locexp == kEhole)
                setHoleFile = toCut(setHoleFile);
            else
                setOutlineFile = toCut(setOutlineFile);
        }

        /// <summary>
        /// Returns the checked radio button in the box; OK is reachable only when each group has a
        /// checked button.
        /// </summary>
        private static RadioButton picked(GroupBox inBox)
        {
            return inBox.Controls.OfType<RadioButton>().First(r => r.Checked);
        }

        /// <summary>
        /// Turns a job list into the list the timer cuts: every x,y pair holding a marker is
        /// dropped, the sign is dropped, and the pair is reflected within lifSize. Example: with
        /// lifSize 400,300 and kVerticality, 10,-20 becomes 10,280.
        /// </summary>
        private ArrayList toCut(ArrayList inJob)
        {
            ArrayList ret = new ArrayList();
            // An odd trailing element is ignored, because only whole pairs are read.
            for (int i = 0; i + 1 < inJob.Count; i += 2)
            {
                int x = (int)inJob[i];
                int y = (int)inJob[i + 1];
                // Markers are skipped before Math.Abs, which would throw on int.MinValue.
                if ((x == int.MinValue) || (y == int.MinValue))
                    continue;
                x = Math.Abs(x);
                y = Math.Abs(y);
                // Example: with lifSize 400,300 and kHorizontality, -30,40 becomes 370,40.
                if (lifrect == kHorizontality)
                    x = lifSize.X - x;
                else if (lifrect == kVerticality)
                    y = lifSize.Y - y;
                ret.Add(x);
                ret.Add(y);
            }
            return ret;
        }
    }
}
