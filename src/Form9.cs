/*
 * Shows one of three modal prompts, chosen by the button property set before ShowDialog, and
 * reports the answer as the DialogResult of the pressed button: OK, Retry or Cancel.
 */
using System;
using System.Windows.Forms;

namespace makePCB
{
    /// <summary>
    /// The questions behind New (button 3), a run's end (button 0) and each hole of a hole visit
    /// (button 1). OK, Retry and Cancel are the answers Form1.areatDialog maps.
    /// </summary>
    public class Form9 : Form
    {
        const int kEline = 0x01;
        const int kEhole = 0x02;
        const int kEoutline = 0x04;

        private Label label1;
        private Button button1;
        private Button button2;
        private Button button3;

        public int lange { get; set; }
        /// <summary>
        /// 0, 1 and 3 pick a prompt; any other value leaves the label empty and all three buttons
        /// shown.
        /// </summary>
        public int button { get; set; }
        public int outputed { get; set; }

        #region デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Size = new System.Drawing.Size(250, 60);
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(12, 80);
            this.button1.Size = new System.Drawing.Size(80, 23);
            this.button2.DialogResult = DialogResult.Retry;
            this.button2.Location = new System.Drawing.Point(98, 80);
            this.button2.Size = new System.Drawing.Size(80, 23);
            this.button3.DialogResult = DialogResult.Cancel;
            this.button3.Location = new System.Drawing.Point(184, 80);
            this.button3.Size = new System.Drawing.Size(80, 23);
            this.AcceptButton = this.button1;
            this.CancelButton = this.button3;
            this.ClientSize = new System.Drawing.Size(276, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "makePCB";
            this.Load += new EventHandler(this.Form9_Load);
            this.ResumeLayout(false);
        }
        #endregion

        public Form9()
        {
            InitializeComponent();
        }

        private void Form9_Load(object sender, EventArgs e)
        {
            bool jp = (lange == (int)Languages.JAPANESE);
            button1.Text = "OK";
            button3.Text = jp ? "キャンセル" : "Cancel";
            switch (button)
            {
                case 0:
                    label1.Text = jp ? "出力が終了しました。" : "The run has ended.";
                    button2.Visible = false;
                    button3.Visible = false;
                    // With only OK visible, Escape also answers OK.
                    this.CancelButton = button1;
                    break;
                case 1:
                    label1.Text = jp ? "穴の位置です。OK で終了、次へで次の穴に進みます。"
                                     : "At a hole. OK ends the run, Next goes on to the next hole.";
                    button2.Text = jp ? "次へ" : "Next";
                    button3.Visible = false;
                    // Escape answers Next (Retry), so leaving the prompt goes on to the next hole
                    // instead of ending the run.
                    this.CancelButton = button2;
                    break;
                // Lists the layers set in outputed. Example: outputed 0x05 gives " line outline".
                case 3:
                    string done = "";
                    if ((outputed & kEline) != 0) done += jp ? " ライン" : " line";
                    if ((outputed & kEhole) != 0) done += jp ? " 穴" : " hole";
                    if ((outputed & kEoutline) != 0) done += jp ? " 外形" : " outline";
                    if (done == "") done = jp ? " なし" : " none";
                    label1.Text = (jp ? "出力済み:" : "Output already:") + done + "\n"
                                + (jp ? "OK: すべて消去  出力のみ: 出力状態だけ消去"
                                      : "OK: clear all.  Output only: clear the output state, keep the data.");
                    // Retry means clear only the output state, and Cancel keeps everything.
                    button2.Text = jp ? "出力のみ" : "Output only";
                    break;
            }
        }
    }
}
