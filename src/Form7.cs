/*
 * Jog dialog that keeps the head position and the origin in 0.025 mm units, starting both from
 * setPositon. Buttons and bound keys move one step at a time by sending a move command on the
 * shared serial port. The origin buttons copy the current position into the origin and raise the
 * flags that the caller reads. setWait gates the dialog: while it is non-zero every button is
 * disabled, jogs are ignored and closing is refused. gWait starts at 1, so the caller must set
 * setWait to 0 before the dialog can be used or closed.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace makePCB
{
    /// <summary>
    /// ExportSetting: jogs the head with buttons and the bound keys, takes the offsets and sets
    /// the origin (or Z only). Positions are in 0.025 mm units, as Form1 keeps them.
    /// </summary>
    public class Form7 : Form
    {
        /// <summary>
        /// Millimetres per position unit. For example, 400 units are 10 mm.
        /// </summary>
        private const double kBase = 0.025;
        /// <summary>
        /// Jog speed, printed with no decimals, so each move command starts "V15;".
        /// </summary>
        private const double kDefMove = 15.0;
        private const int kXpos = 0;
        private const int kYpos = 1;
        private const int kZpos = 2;
        // keyBaind: back, right, front, left, up, down, mark.
        private const int kBackKey = 0;
        /// <summary>
        /// kBackKey to kDownKey index the six jog bindings and must stay in the same order as the
        /// axis and dir arrays in ProcessCmdKey.
        /// </summary>
        private const int kDownKey = 5;
        private const int kMarkKey = 6;
        // Jog steps of the step control, in 0.025 mm units: 0.025, 0.1, 1 and 10 mm.
        private readonly int[] gStep = { 1, 4, 40, 400 };

        private int gLange = 0;
        private SerialPort gSerial;
        private int[] gKeyBaind = new int[7];
        private int[] gPos = new int[3];
        private int[] gOrg = new int[3];
        /// <summary>
        /// Starts non-zero so the dialog stays locked until the caller clears it through setWait.
        /// </summary>
        private int gWait = 1;
        private bool gPush = false;
        private bool gPushZ = false;

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label labelPos;
        private Label labelOrg;
        private Button buttonBack;
        private Button buttonFront;
        private Button buttonLeft;
        private Button buttonRight;
        private Button buttonUp;
        private Button buttonDown;
        private Button buttonOrg;
        private Button buttonOrgZ;
        private Button button1;
        private Button button2;
        private ComboBox comboBox1;
        private CheckBox checkBox1;
        private NumericUpDown numericUpDown1;
        private NumericUpDown numericUpDown2;
        private NumericUpDown numericUpDown3;

        #region デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.labelPos = new Label();
            this.labelOrg = new Label();
            this.buttonBack = new Button();
            this.buttonFront = new Button();
            this.buttonLeft = new Button();
            this.buttonRight = new Button();
            this.buttonUp = new Button();
            this.buttonDown = new Button();
            this.buttonOrg = new Button();
            this.buttonOrgZ = new Button();
            this.button1 = new Button();
            this.button2 = new Button();
            this.comboBox1 = new ComboBox();
            this.checkBox1 = new CheckBox();
            this.numericUpDown1 = new NumericUpDown();
            this.numericUpDown2 = new NumericUpDown();
            this.numericUpDown3 = new NumericUpDown();
            this.SuspendLayout();

            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Size = new System.Drawing.Size(60, 15);
            this.label1.Text = "Position";
            this.labelPos.Location = new System.Drawing.Point(75, 12);
            this.labelPos.Size = new System.Drawing.Size(220, 15);

            Button[] jog = { buttonBack, buttonLeft, buttonRight, buttonFront, buttonUp, buttonDown };
            int[,] at = { { 70, 36 }, { 12, 66 }, { 128, 66 }, { 70, 96 }, { 220, 36 }, { 220, 96 } };
            string[] text = { "Back", "Left", "Right", "Front", "Up", "Down" };
            for (int i = 0; i < jog.Length; i++)
            {
                jog[i].Location = new System.Drawing.Point(at[i, 0], at[i, 1]);
                jog[i].Size = new System.Drawing.Size(56, 26);
                jog[i].Text = text[i];
                jog[i].Click += new EventHandler(this.jog_Click);
                this.Controls.Add(jog[i]);
            }

            this.label2.Location = new System.Drawing.Point(12, 136);
            this.label2.Size = new System.Drawing.Size(40, 15);
            this.label2.Text = "Step";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] { "0.025 mm", "0.1 mm", "1 mm", "10 mm" });
            this.comboBox1.Location = new System.Drawing.Point(55, 133);
            this.comboBox1.Size = new System.Drawing.Size(90, 20);
            this.checkBox1.Location = new System.Drawing.Point(170, 133);
            this.checkBox1.Size = new System.Drawing.Size(110, 20);
            this.checkBox1.Text = "Spindle";
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);

            this.label3.Location = new System.Drawing.Point(12, 164);
            this.label3.Size = new System.Drawing.Size(250, 15);
            this.label3.Text = "Offset X, Y, Z (mm)";
            NumericUpDown[] off = { numericUpDown1, numericUpDown2, numericUpDown3 };
            for (int i = 0; i < 3; i++)
            {
                off[i].DecimalPlaces = 3;
                off[i].Increment = 0.025M;
                off[i].Minimum = -100;
                off[i].Maximum = 100;
                off[i].Location = new System.Drawing.Point(12 + i * 90, 182);
                off[i].Size = new System.Drawing.Size(80, 19);
                this.Controls.Add(off[i]);
            }

            this.buttonOrg.Location = new System.Drawing.Point(12, 214);
            this.buttonOrg.Size = new System.Drawing.Size(130, 26);
            this.buttonOrg.Text = "Set origin";
            this.buttonOrg.Click += new EventHandler(this.buttonOrg_Click);
            this.buttonOrgZ.Location = new System.Drawing.Point(148, 214);
            this.buttonOrgZ.Size = new System.Drawing.Size(130, 26);
            this.buttonOrgZ.Text = "Set Z only";
            this.buttonOrgZ.Click += new EventHandler(this.buttonOrgZ_Click);
            this.label4.Location = new System.Drawing.Point(12, 248);
            this.label4.Size = new System.Drawing.Size(60, 15);
            this.label4.Text = "Origin";
            this.labelOrg.Location = new System.Drawing.Point(75, 248);
            this.labelOrg.Size = new System.Drawing.Size(220, 15);

            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(122, 276);
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.Text = "OK";
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(203, 276);
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.Text = "Cancel";

            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(290, 311);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelPos);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonOrg);
            this.Controls.Add(this.buttonOrgZ);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labelOrg);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ExportSetting";
            this.Load += new EventHandler(this.Form7_Load);
            this.FormClosing += new FormClosingEventHandler(this.Form7_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion

        public Form7()
        {
            InitializeComponent();
        }

        private void Form7_Load(object sender, EventArgs e)
        {
            if (gLange == (int)Languages.JAPANESE)
            {
                this.Text = "出力設定";
                label1.Text = "位置";
                label2.Text = "ステップ";
                label3.Text = "オフセット X, Y, Z (mm)";
                label4.Text = "原点";
                buttonBack.Text = "奥";
                buttonFront.Text = "手前";
                buttonLeft.Text = "左";
                buttonRight.Text = "右";
                buttonUp.Text = "上";
                buttonDown.Text = "下";
                buttonOrg.Text = "原点設定";
                buttonOrgZ.Text = "Z のみ設定";
                checkBox1.Text = "スピンドル";
                button2.Text = "キャンセル";
            }
            // Re-applies the current wait state to the buttons, which now exist on the form,
            // whatever the caller set before showing it.
            setWait = gWait;
            showPos();
        }

        /// <summary>
        /// Closing waits for the move to origin that Form1 runs under this dialog.
        /// </summary>
        private void Form7_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This also blocks OK, Cancel and the window's close box until setWait is 0.
            if (gWait != 0) e.Cancel = true;
        }

        private void jog_Click(object sender, EventArgs e)
        {
            if (sender == buttonBack) jog(kYpos, 1);
            else if (sender == buttonFront) jog(kYpos, -1);
            else if (sender == buttonRight) jog(kXpos, 1);
            else if (sender == buttonLeft) jog(kXpos, -1);
            else if (sender == buttonUp) jog(kZpos, 1);
            else if (sender == buttonDown) jog(kZpos, -1);
        }

        /// <summary>
        /// The bound keys jog the head (back and front along Y, right and left along X, up and
        /// down along Z); the mark key sets the origin.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Modifier bits are masked off, so Shift+Left matches a Left binding.
            int key = (int)(keyData & Keys.KeyCode);
            int[] axis = { kYpos, kXpos, kYpos, kXpos, kZpos, kZpos };
            int[] dir = { 1, 1, -1, -1, 1, -1 };

            // The first matching binding wins, so a key bound twice always takes the lower index.
            for (int i = kBackKey; i <= kDownKey; i++)
            {
                if (key == gKeyBaind[i])
                {
                    jog(axis[i], dir[i]);
                    return true;
                }
            }
            // Keys without a binding fall through to normal form handling, such as Enter for OK.
            if (key == gKeyBaind[kMarkKey])
            {
                buttonOrg_Click(this, EventArgs.Empty);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Moves the head one step along an axis, as Form1 moves it: V&lt;speed&gt;;Z&lt;x&gt;,&lt;y&gt;,&lt;z&gt;;
        /// </summary>
        private void jog(int inAxis, int inDir)
        {
            if (gWait != 0) return;

            // With nothing selected (index -1) the smallest step of 1 unit, 0.025 mm, is used.
            int step = gStep[Math.Max(comboBox1.SelectedIndex, 0)];
            // The position is updated before the write, so a failed write still moves the shown
            // position. For example, X 100 with the 1 mm step and Right becomes X 140 and sends
            // "V15;Z140,<y>,<z>;".
            gPos[inAxis] += inDir * step;
            try
            {
                gSerial.Write("V" + kDefMove.ToString("f0") + ";Z" + gPos[kXpos] + "," + gPos[kYpos] + "," + gPos[kZpos] + ";");
            }
            catch (Exception myError)
            {
                MessageBox.Show(myError.Message, "Error");
            }
            showPos();
        }

        private void buttonOrg_Click(object sender, EventArgs e)
        {
            // Cloned so later jogs move gPos without dragging the origin along.
            gOrg = (int[])gPos.Clone();
            gPush = true;
            showPos();
        }

        private void buttonOrgZ_Click(object sender, EventArgs e)
        {
            // Only Z changes; the origin's X and Y stay where they were.
            gOrg[kZpos] = gPos[kZpos];
            gPushZ = true;
            showPos();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped when no port is set or it is closed, so the box can still change without a
            // machine.
            if (gSerial != null && gSerial.IsOpen)
                gSerial.Write(checkBox1.Checked ? "!MC1;" : "!MC0;");
        }

        private void showPos()
        {
            labelPos.Text = toMM(gPos);
            labelOrg.Text = toMM(gOrg);
        }

        private string toMM(int[] inPos)
        {
            // Converts units to millimetres. For example, 140 units show as "X 3.500".
            return string.Format("X {0:f3}  Y {1:f3}  Z {2:f3}", inPos[kXpos] * kBase, inPos[kYpos] * kBase, inPos[kZpos] * kBase);
        }

        public int lange
        {
            set { gLange = value; }
        }

        public int setZitem
        {
            get { return comboBox1.SelectedIndex; }
            // An out-of-range index falls back to the first step, 0.025 mm.
            set { comboBox1.SelectedIndex = (value >= 0 && value < gStep.Length) ? value : 0; }
        }

        public SerialPort setSerial
        {
            set { gSerial = value; }
        }

        public int[] keyBaind
        {
            set { gKeyBaind = value; }
        }

        /// <summary>
        /// In: where the head starts, the stored pen origin. Out: the origin the user set.
        /// </summary>
        public int[] setPositon
        {
            // Returns the dialog's own array rather than a copy.
            get { return gOrg; }
            set
            {
                // Separate clones, so jogging gPos never changes gOrg.
                gOrg = (int[])value.Clone();
                gPos = (int[])value.Clone();
            }
        }

        public double[] setOffset
        {
            // The offsets are in millimetres, not position units.
            get { return new double[] { (double)numericUpDown1.Value, (double)numericUpDown2.Value, (double)numericUpDown3.Value }; }
            set
            {
                // Each box accepts only -100 to 100; a value outside that range throws instead of
                // being clamped.
                numericUpDown1.Value = (decimal)value[kXpos];
                numericUpDown2.Value = (decimal)value[kYpos];
                numericUpDown3.Value = (decimal)value[kZpos];
            }
        }

        /// <summary>
        /// In and out: whether the spindle runs.
        /// </summary>
        public bool setSerialInit
        {
            get { return checkBox1.Checked; }
            set { checkBox1.Checked = value; }
        }

        public bool getPush
        {
            get { return gPush; }
        }

        public bool getPushZ
        {
            get { return gPushZ; }
        }

        public int[] setNowPos
        {
            get { return (int[])gPos.Clone(); }
        }

        /// <summary>
        /// Not 0 while Form1 moves the machine to its origin; no jog is taken then.
        /// </summary>
        public int setWait
        {
            get { return gWait; }
            set
            {
                gWait = value;
                // Only direct Button children are switched, including OK and Cancel. The step box,
                // spindle check box and offset boxes stay enabled.
                foreach (Control c in this.Controls)
                {
                    if (c is Button) c.Enabled = (gWait == 0);
                }
            }
        }
    }
}
