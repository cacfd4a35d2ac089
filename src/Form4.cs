/*
 * Base dialog for picking files for four slots in a fixed order: line, hole, outline and origin.
 * Derived dialogs override the four virtual button handlers and share the slot arrays through
 * checkMarks and selLump. A slot counts as picked only when its check-mark PictureBox has an
 * image, which is what acsecFile reads. OK starts disabled, so a derived class must enable it once
 * something is picked. The data lists and names are passed in through the setters before the
 * dialog is shown.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace makePCB
{
    /// <summary>
    /// The file dialog that Open (Form6) and saveAs (Form5) build on: four slots, line, hole,
    /// outline and origin, each with its button, its check mark and the name it holds.
    /// </summary>
    public class Form4 : Form
    {
        protected int gLange = 0;
        /// <summary>
        /// Index order is line, hole, outline, origin. The acsecFile setter replaces this array
        /// with whatever Split returns, so it can end up shorter than four.
        /// </summary>
        protected string[] gAcsesFile = new string[4] { "", "", "", "" };
        protected int gExtFile = 0;
        protected ArrayList gLineFile4 = new ArrayList();
        protected ArrayList gHoleFile4 = new ArrayList();
        protected ArrayList gOutlineFile4 = new ArrayList();
        protected ArrayList gOriginFile4 = new ArrayList();

        protected Button button1;
        protected Button button2;
        protected Button button3;
        protected Button button7;
        protected Button button4;
        protected Button button5;
        protected Button button6;
        protected PictureBox pictureBox1;
        protected PictureBox pictureBox2;
        protected PictureBox pictureBox3;
        protected PictureBox pictureBox9;
        protected Label label1;
        protected Label label2;
        protected Label label3;
        protected Label label4;
        protected OpenFileDialog openFileDialog1;

        #region デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button7 = new Button();
            this.button4 = new Button();
            this.button5 = new Button();
            this.button6 = new Button();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox9 = new PictureBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.openFileDialog1 = new OpenFileDialog();
            this.SuspendLayout();

            Button[] slot = { button1, button2, button3, button7 };
            PictureBox[] mark = { pictureBox1, pictureBox2, pictureBox3, pictureBox9 };
            Label[] name = { label1, label2, label3, label4 };
            for (int i = 0; i < 4; i++)
            {
                slot[i].Location = new System.Drawing.Point(12, 12 + i * 29);
                slot[i].Size = new System.Drawing.Size(75, 23);
                mark[i].Location = new System.Drawing.Point(93, 16 + i * 29);
                mark[i].Size = new System.Drawing.Size(16, 16);
                name[i].Location = new System.Drawing.Point(115, 16 + i * 29);
                name[i].Size = new System.Drawing.Size(165, 16);
                name[i].AutoEllipsis = true;
                this.Controls.Add(slot[i]);
                this.Controls.Add(mark[i]);
                this.Controls.Add(name[i]);
            }
            this.button1.Text = "Line...";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Text = "Hole...";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button3.Text = "Outline...";
            this.button3.Click += new EventHandler(this.button3_Click);
            this.button7.Text = "Origin...";
            this.button7.Click += new EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(12, 138);
            this.button6.Size = new System.Drawing.Size(75, 23);
            this.button6.Text = "Lump";
            // 
            // button5: OK
            // 
            this.button5.DialogResult = DialogResult.OK;
            this.button5.Enabled = false;
            this.button5.Location = new System.Drawing.Point(121, 138);
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.Text = "OK";
            // 
            // button4: Cancel
            // 
            this.button4.DialogResult = DialogResult.Cancel;
            this.button4.Location = new System.Drawing.Point(202, 138);
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.Text = "Cancel";
            // 
            // Form4
            // 
            this.AcceptButton = this.button5;
            this.CancelButton = this.button4;
            this.ClientSize = new System.Drawing.Size(289, 173);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button6);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.Form4_Load);
            this.ResumeLayout(false);
        }
        #endregion

        public Form4()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This handler is subscribed in the base constructor, so it runs before any Load handler a
        /// derived constructor adds. A derived dialog's own Text changes therefore come after
        /// these.
        /// </summary>
        private void Form4_Load(object sender, EventArgs e)
        {
            if (gLange == (int)Languages.JAPANESE)
            {
                this.button1.Text = "ライン...";
                this.button2.Text = "穴...";
                this.button3.Text = "外形...";
                this.button7.Text = "原点...";
                this.button4.Text = "キャンセル";
                this.button6.Text = "一括";
            }
        }

        /// <summary>
        /// The base handlers do nothing. Derived dialogs override them to act on slot 0, 1, 2 or 3.
        /// </summary>
        public virtual void button1_Click(object sender, EventArgs e)
        {
        }

        public virtual void button2_Click(object sender, EventArgs e)
        {
        }

        public virtual void button3_Click(object sender, EventArgs e)
        {
        }

        public virtual void button7_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The check mark of each slot: shown once the slot's file is picked in this dialog.
        /// </summary>
        protected PictureBox[] checkMarks
        {
            // A fresh array is built on each call, but it holds the same controls, so setting
            // Image through it changes the form.
            get { return new PictureBox[] { pictureBox1, pictureBox2, pictureBox3, pictureBox9 }; }
        }

        /// <summary>
        /// Shows the name of each slot beside its button.
        /// </summary>
        protected void selLump(string[] inNames)
        {
            // inNames needs at least four entries. Only the file part of each path is shown, and
            // the label's ellipsis trims long names.
            Label[] name = { label1, label2, label3, label4 };
            for (int i = 0; i < 4; i++)
            {
                name[i].Text = Path.GetFileName(inNames[i]);
            }
        }

        public int lange
        {
            get { return gLange; }
            set { gLange = value; }
        }

        /// <summary>
        /// Set: the four names, line, hole, outline and origin, comma-separated. Get: the name of
        /// each slot picked in this dialog (its check mark is shown), and "" for the others.
        /// </summary>
        public string acsecFile
        {
            get
            {
                string[] wk = new string[4];
                for (int i = 0; i < 4; i++)
                {
                    // Only slots whose check mark has an image keep their name. For example, with
                    // line and outline picked the getter gives "a.csv,,c.csv,". Fewer than four
                    // names in gAcsesFile would make this index fail.
                    wk[i] = (checkMarks[i].Image != null) ? gAcsesFile[i] : "";
                }
                return string.Join(",", wk);
            }
            // Expects exactly the "line,hole,outline,origin" form. For example, "a,b,c,d" fills
            // the four slots in order.
            set { gAcsesFile = value.Split(','); }
        }

        public int selExpFile
        {
            get { return gExtFile; }
            set { gExtFile = value; }
        }

        public ArrayList setLineFile
        {
            get { return gLineFile4; }
            set { gLineFile4 = value; }
        }

        public ArrayList setHoleFile
        {
            get { return gHoleFile4; }
            set { gHoleFile4 = value; }
        }

        public ArrayList setOutlineFile
        {
            get { return gOutlineFile4; }
            set { gOutlineFile4 = value; }
        }

        public ArrayList setOriginFile
        {
            get { return gOriginFile4; }
            set { gOriginFile4 = value; }
        }
    }
}
