/*
 * About dialog whose two labels the caller fills through the write-only setters after
 * construction. Its single button closes the dialog with OK for both Enter and Escape.
 */
using System.Windows.Forms;

namespace makePCB
{
    /// <summary>
    /// About: the program's name and version, and OK.
    /// </summary>
    public class Form3 : Form
    {
        private Label label1;
        private Label label2;
        private Button button1;

        #region デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.button1 = new Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(200, 15);
            this.label2.Location = new System.Drawing.Point(12, 38);
            this.label2.Size = new System.Drawing.Size(200, 15);
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(137, 64);
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.Text = "OK";
            this.AcceptButton = this.button1;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(224, 99);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }
        #endregion

        public Form3()
        {
            InitializeComponent();
        }

        public string setApplication
        {
            set { label1.Text = value; }
        }

        public string setVersion
        {
            set { label2.Text = value; }
        }
    }
}
