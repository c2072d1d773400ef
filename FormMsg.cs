/*
 * Shows a modal message box whose caption, message and button texts come from the caller, and
 * whose result is OK or Cancel depending on the button pressed. The constructor builds the
 * designed layout first. It then overrides the texts and drops the Cancel button when its text is
 * empty. Last, it grows the window downward so that a long message fits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix
{
    /// <summary>
    /// 提示窗口. OK closes with DialogResult.OK, Cancel with DialogResult.Cancel. An empty title
    /// leaves the caption blank and an empty cancel text leaves out the Cancel button.
    /// </summary>
    public class FormMsg : Form
    {
        private Label label_msg;
        private Button button_msg_ok;
        private Button button_msg_cancel;
        private IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="titlestr">窗口标题字符串</param>
        /// <param name="acceptedstr">“确定”按钮显示的字符串</param>
        /// <param name="cancelstr">“取消”按钮显示的字符串</param>
        /// <param name="showmsg">提示信息字符串</param>
        public FormMsg(string titlestr, string acceptedstr, string cancelstr, string showmsg)
        {
            InitializeComponent();

            this.Text = titlestr;
            this.label_msg.Text = showmsg;
            // An empty OK text keeps the designed 确定.
            if (!string.IsNullOrEmpty(acceptedstr))
            {
                this.button_msg_ok.Text = acceptedstr;
            }
            if (string.IsNullOrEmpty(cancelstr))
            {
                // Only OK is left, centred where the two buttons were.
                this.button_msg_cancel.Visible = false;
                // At the designed 340-pixel client width this puts OK at (340 - 75) / 2 = 132.
                this.button_msg_ok.Left = (this.ClientSize.Width - this.button_msg_ok.Width) / 2;
                // Escape now presses OK, the only visible button, instead of the hidden Cancel.
                this.CancelButton = this.button_msg_ok;
            }
            else
            {
                this.button_msg_cancel.Text = cancelstr;
            }

            // The window grows with a long message, which wraps at the label's width.
            int grow = TextRenderer.MeasureText(this.label_msg.Text, this.label_msg.Font, new Size(this.label_msg.Width, 0), TextFormatFlags.WordBreak).Height - this.label_msg.Height;
            // For example, a message needing 84 pixels gives grow = 84 - 60 = 24: the label
            // becomes 84 high, both buttons move from 95 to 119, and the client height goes from
            // 135 to 159. A message that fits leaves everything as designed.
            if (grow > 0)
            {
                this.label_msg.Height += grow;
                this.button_msg_ok.Top += grow;
                this.button_msg_cancel.Top += grow;
                this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + grow);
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
            this.label_msg = new System.Windows.Forms.Label();
            this.button_msg_ok = new System.Windows.Forms.Button();
            this.button_msg_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_msg
            // 
            this.label_msg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_msg.Location = new System.Drawing.Point(20, 20);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(300, 60);
            this.label_msg.TabIndex = 0;
            this.label_msg.Text = "提示信息";
            this.label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_msg_ok
            // 
            this.button_msg_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_msg_ok.Location = new System.Drawing.Point(70, 95);
            this.button_msg_ok.Name = "button_msg_ok";
            this.button_msg_ok.Size = new System.Drawing.Size(75, 23);
            this.button_msg_ok.TabIndex = 1;
            this.button_msg_ok.Text = "确定";
            this.button_msg_ok.UseVisualStyleBackColor = true;
            // 
            // button_msg_cancel
            // 
            this.button_msg_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_msg_cancel.Location = new System.Drawing.Point(195, 95);
            this.button_msg_cancel.Name = "button_msg_cancel";
            this.button_msg_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_msg_cancel.TabIndex = 2;
            this.button_msg_cancel.Text = "取消";
            this.button_msg_cancel.UseVisualStyleBackColor = true;
            // 
            // FormMsg
            // 
            this.AcceptButton = this.button_msg_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_msg_cancel;
            this.ClientSize = new System.Drawing.Size(340, 135);
            this.Controls.Add(this.button_msg_cancel);
            this.Controls.Add(this.button_msg_ok);
            this.Controls.Add(this.label_msg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMsg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.ResumeLayout(false);
        }
    }
}
