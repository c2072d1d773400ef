/*
 * Shows a small progress window that the caller drives from outside: the caller sets progressBar1
 * directly and learns of a Cancel press through the ReturnValue callback. The window has no
 * control box, and Cancel does not close it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix
{
    /// <summary>
    /// 进度窗口. The owner moves progressBar1 and disposes the window; the Cancel button reports
    /// the user's choice through ReturnValue.
    /// </summary>
    public class FormProcess : Form
    {
        private Label label_process;
        public ProgressBar progressBar1;
        public Button button_process_cancel;
        private IContainer components = null;

        /// <summary>
        /// Called with true when the user presses Cancel.
        /// </summary>
        public Action<bool> ReturnValue;

        /// <summary>
        /// Keeps the designed simplified Chinese texts, including the generic 正在处理 message.
        /// </summary>
        public FormProcess()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="type">0 读取，1 写入</param>
        /// <param name="lang">显示语言</param>
        public FormProcess(byte type, LanguageEnum lang)
        {
            InitializeComponent();

            // A type of 0 means reading and any other value means writing. English replaces all
            // three texts. TW replaces the caption and message but keeps the 取消 button. Any other
            // language keeps the designed caption and button.
            if (lang == LanguageEnum.EN)
            {
                this.Text = "Progress";
                this.label_process.Text = (type == 0) ? "Reading, please wait..." : "Writing, please wait...";
                this.button_process_cancel.Text = "Cancel";
            }
            else if (lang == LanguageEnum.TW)
            {
                this.Text = "進度";
                this.label_process.Text = (type == 0) ? "正在讀取，請稍候..." : "正在寫入，請稍候...";
            }
            else
            {
                this.label_process.Text = (type == 0) ? "正在读取，请稍候..." : "正在写入，请稍候...";
            }
        }

        private void button_process_cancel_Click(object sender, EventArgs e)
        {
            // Without a subscriber the press does nothing.
            if (ReturnValue != null)
            {
                ReturnValue(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_process = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button_process_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_process
            // 
            this.label_process.Location = new System.Drawing.Point(20, 15);
            this.label_process.Name = "label_process";
            this.label_process.Size = new System.Drawing.Size(320, 20);
            this.label_process.TabIndex = 0;
            this.label_process.Text = "正在处理，请稍候...";
            this.label_process.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 42);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(320, 23);
            this.progressBar1.TabIndex = 1;
            // 
            // button_process_cancel
            // 
            this.button_process_cancel.Location = new System.Drawing.Point(143, 78);
            this.button_process_cancel.Name = "button_process_cancel";
            this.button_process_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_process_cancel.TabIndex = 2;
            this.button_process_cancel.Text = "取消";
            this.button_process_cancel.UseVisualStyleBackColor = true;
            this.button_process_cancel.Click += new System.EventHandler(this.button_process_cancel_Click);
            // 
            // FormProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 115);
            this.ControlBox = false;
            this.Controls.Add(this.button_process_cancel);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label_process);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProcess";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "进度";
            this.ResumeLayout(false);
        }
    }
}
