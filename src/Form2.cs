/*
 * Edits copies of the program's preferences in a fixed dialog. The array setters clone what the
 * caller passes in. Form2_Load fills the number boxes, serial combo boxes and key boxes from those
 * copies and from the serial properties. Each key box writes its copied binding as soon as a key
 * is pressed. OK replaces the magData copy with the box values and copies each selected serial
 * item back into its property, where the getters return it. All properties must be set before the
 * form is shown, because Form2_Load reads them only once.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace makePCB
{
    /// <summary>
    /// Preferences: the eight values of magData (magnification, speeds in mm/s, lengths in mm),
    /// the serial port and the seven key bindings. Form1's arrays are only read here; OK hands
    /// back new ones, Cancel leaves them as they were.
    /// </summary>
    public class Form2 : Form
    {
        // magData: magnification, cutting speed, depth a pass, hole diameter, board thickness,
        // copper depth, lift height, plunge speed.
        static readonly double[] kMin = { 0.1, 0.1, 0.001, 0.1, 0.1, 0.001, 0, 0.1 };
        /// <summary>
        /// Index i of kMin, kMax and kDecimals matches index i of magData. Each magData value goes
        /// to the NumericUpDown with the same index, and Form2_Load clamps it to that range.
        /// </summary>
        static readonly double[] kMax = { 10, 15, 10, 10, 10, 5, 50, 15 };
        /// <summary>
        /// Besides the shown precision, this sets each box's arrow step as 10^(1 - decimals). For
        /// example, 2 decimals give a step of 0.1, 3 give 0.01 and 1 gives 1.
        /// </summary>
        static readonly int[] kDecimals = { 2, 1, 3, 2, 2, 3, 2, 1 };
        static readonly string[] kMagText = { "Magnification", "Cutting speed (mm/s)", "Outline depth a pass (mm)",
            "Hole diameter (mm)", "Board thickness (mm)", "Copper depth (mm)", "Lift height (mm)", "Plunge speed (mm/s)" };
        static readonly string[] kMagTextJ = { "表示倍率", "切削速度 (mm/s)", "外形の1回の切込み (mm)",
            "穴径 (mm)", "基板の厚さ (mm)", "銅箔の深さ (mm)", "退避の高さ (mm)", "下降速度 (mm/s)" };
        static readonly string[] kSerialText = { "Port", "Baud rate", "Data bits", "Parity", "Handshake" };
        static readonly string[] kSerialTextJ = { "ポート", "ボーレート", "データビット", "パリティ", "ハンドシェイク" };
        static readonly string[] kKeyText = { "Back", "Right", "Front", "Left", "Up", "Down", "Mark" };
        static readonly string[] kKeyTextJ = { "奥", "右", "手前", "左", "上", "下", "マーク" };
        static readonly KeysConverter kKeyNames = new KeysConverter();
        /// <summary>
        /// Ints are boxed into comboBox2 here, so selectItem and button1_Click must treat its items
        /// as int.
        /// </summary>
        static readonly int[] kBoudrates = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };

        /// <summary>
        /// Holds eight zeros until magData is set, and Form2_Load shows zero magnification as the
        /// 0.1 minimum.
        /// </summary>
        private double[] gMagData = new double[8];
        private int[] gKeyBaind = new int[7];

        private Label[] magLabels;
        private NumericUpDown[] magBoxes;
        private Label[] serialLabels;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private ComboBox comboBox5;
        private Label[] keyLabels;
        private TextBox[] keyBoxes;
        private Button button1;
        private Button button2;

        public int lange { get; set; }
        public string[] srialCom { get; set; }
        public int srialBoudrate { get; set; }
        public int srialDatabits { get; set; }
        public Parity srialParity { get; set; }
        public Handshake srialHandsake { get; set; }
        public string srialComName { get; set; }

        public double[] magData
        {
            get { return gMagData; }
            // The clone means edits in this dialog never reach the caller's array. The caller sees
            // new values only by reading magData back.
            set { gMagData = (double[])value.Clone(); }
        }

        public int[] keyBaind
        {
            get { return gKeyBaind; }
            set { gKeyBaind = (int[])value.Clone(); }
        }

        #region デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.magLabels = new Label[8];
            this.magBoxes = new NumericUpDown[8];
            this.serialLabels = new Label[5];
            this.comboBox1 = new ComboBox();
            this.comboBox2 = new ComboBox();
            this.comboBox3 = new ComboBox();
            this.comboBox4 = new ComboBox();
            this.comboBox5 = new ComboBox();
            this.keyLabels = new Label[7];
            this.keyBoxes = new TextBox[7];
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();

            for (int i = 0; i < 8; i++)
            {
                this.magLabels[i] = new Label();
                this.magLabels[i].Location = new System.Drawing.Point(12, 15 + i * 27);
                this.magLabels[i].Size = new System.Drawing.Size(150, 15);
                this.magBoxes[i] = new NumericUpDown();
                this.magBoxes[i].Location = new System.Drawing.Point(165, 12 + i * 27);
                this.magBoxes[i].Size = new System.Drawing.Size(70, 20);
                this.magBoxes[i].Minimum = (decimal)kMin[i];
                this.magBoxes[i].Maximum = (decimal)kMax[i];
                this.magBoxes[i].DecimalPlaces = kDecimals[i];
                this.magBoxes[i].Increment = (decimal)Math.Pow(10, 1 - kDecimals[i]);
                this.Controls.Add(this.magLabels[i]);
                this.Controls.Add(this.magBoxes[i]);
            }
            ComboBox[] serial = { comboBox1, comboBox2, comboBox3, comboBox4, comboBox5 };
            for (int i = 0; i < 5; i++)
            {
                this.serialLabels[i] = new Label();
                this.serialLabels[i].Location = new System.Drawing.Point(255, 15 + i * 27);
                this.serialLabels[i].Size = new System.Drawing.Size(90, 15);
                serial[i].DropDownStyle = ComboBoxStyle.DropDownList;
                serial[i].Location = new System.Drawing.Point(345, 12 + i * 27);
                serial[i].Size = new System.Drawing.Size(120, 20);
                this.Controls.Add(this.serialLabels[i]);
                this.Controls.Add(serial[i]);
            }
            for (int i = 0; i < 7; i++)
            {
                this.keyLabels[i] = new Label();
                this.keyLabels[i].Location = new System.Drawing.Point(485, 15 + i * 27);
                this.keyLabels[i].Size = new System.Drawing.Size(60, 15);
                this.keyBoxes[i] = new TextBox();
                this.keyBoxes[i].ReadOnly = true;
                this.keyBoxes[i].Location = new System.Drawing.Point(545, 12 + i * 27);
                this.keyBoxes[i].Size = new System.Drawing.Size(90, 20);
                this.keyBoxes[i].Tag = i;
                this.keyBoxes[i].PreviewKeyDown += new PreviewKeyDownEventHandler(this.keyBox_PreviewKeyDown);
                this.keyBoxes[i].KeyDown += new KeyEventHandler(this.keyBox_KeyDown);
                this.Controls.Add(this.keyLabels[i]);
                this.Controls.Add(this.keyBoxes[i]);
            }
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(479, 232);
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.Text = "OK";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(560, 232);
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.Text = "Cancel";
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(647, 267);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this.Load += new EventHandler(this.Form2_Load);
            this.ResumeLayout(false);
        }
        #endregion

        public Form2()
        {
            InitializeComponent();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            bool jp = (lange == (int)Languages.JAPANESE);
            if (jp)
            {
                this.Text = "環境設定";
                button2.Text = "キャンセル";
            }
            for (int i = 0; i < 8; i++)
            {
                magLabels[i].Text = jp ? kMagTextJ[i] : kMagText[i];
                // A stored value outside the box's range is pulled to the nearest limit rather
                // than thrown on. For example, a lift height of 60 shows as 50, and OK then
                // returns 50.
                magBoxes[i].Value = Math.Max(magBoxes[i].Minimum, Math.Min(magBoxes[i].Maximum, (decimal)gMagData[i]));
            }
            for (int i = 0; i < 5; i++)
            {
                serialLabels[i].Text = jp ? kSerialTextJ[i] : kSerialText[i];
            }
            for (int i = 0; i < 7; i++)
            {
                keyLabels[i].Text = jp ? kKeyTextJ[i] : kKeyText[i];
                // Bindings are stored as plain Keys codes, so KeysConverter turns each one into a
                // readable name such as "Left".
                keyBoxes[i].Text = kKeyNames.ConvertToString((Keys)gKeyBaind[i]);
            }

            // The current port stays listed even when this machine has no port of that name.
            if (srialCom != null) comboBox1.Items.AddRange(srialCom);
            // An unlisted name is added by selectItem. With no saved name nothing is selected, and
            // OK then keeps srialComName unchanged.
            selectItem(comboBox1, srialComName);
            foreach (int rate in kBoudrates) comboBox2.Items.Add(rate);
            selectItem(comboBox2, srialBoudrate);
            // The data-bit choices are boxed ints, so the boxed srialDatabits is found by
            // Items.Contains through value equality.
            comboBox3.Items.AddRange(new object[] { 5, 6, 7, 8 });
            selectItem(comboBox3, srialDatabits);
            foreach (object p in Enum.GetValues(typeof(Parity))) comboBox4.Items.Add(p);
            selectItem(comboBox4, srialParity);
            foreach (object h in Enum.GetValues(typeof(Handshake))) comboBox5.Items.Add(h);
            selectItem(comboBox5, srialHandsake);
        }

        /// <summary>
        /// Selects inValue in the box, first appending it when absent so a saved setting is never
        /// lost. Value equality lets a boxed int or enum match an existing item. Only a null value,
        /// such as a missing port name, leaves the box unselected.
        /// </summary>
        private static void selectItem(ComboBox inBox, object inValue)
        {
            if (inValue == null) return;
            if (!inBox.Items.Contains(inValue)) inBox.Items.Add(inValue);
            inBox.SelectedItem = inValue;
        }

        private void keyBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Arrow keys, Enter and Escape go to the box instead of moving the focus or closing;
            // Tab still moves on.
            if (e.KeyCode != Keys.Tab) e.IsInputKey = true;
        }

        private void keyBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab) return;
            TextBox box = (TextBox)sender;
            // The Tag set in InitializeComponent is the binding index. This writes the dialog's
            // own clone at once, so Cancel discards the change only because the caller never reads
            // keyBaind back.
            gKeyBaind[(int)box.Tag] = (int)e.KeyCode;
            box.Text = kKeyNames.ConvertToString(e.KeyCode);
            e.Handled = true;
            // Stops the key from going any further, so a bound Enter or Escape is only recorded
            // and doesn't act as OK or Cancel.
            e.SuppressKeyPress = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // A new array is built and returned through magData, so this dialog's copy and any
            // array handed out earlier stay separate.
            double[] mag = new double[8];
            for (int i = 0; i < 8; i++)
            {
                mag[i] = (double)magBoxes[i].Value;
            }
            gMagData = mag;
            // The casts match the item types Form2_Load put in each box. An empty selection leaves
            // the property as it was set.
            if (comboBox1.SelectedItem != null) srialComName = (string)comboBox1.SelectedItem;
            if (comboBox2.SelectedItem != null) srialBoudrate = (int)comboBox2.SelectedItem;
            if (comboBox3.SelectedItem != null) srialDatabits = (int)comboBox3.SelectedItem;
            if (comboBox4.SelectedItem != null) srialParity = (Parity)comboBox4.SelectedItem;
            if (comboBox5.SelectedItem != null) srialHandsake = (Handshake)comboBox5.SelectedItem;
        }
    }
}
