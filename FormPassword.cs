/*
 * Shows a modal dialog that asks for a numeric password and hands it back through the public
 * passswd_data field. The constructor localizes the dialog from FormMain's resource table before
 * it is shown. The key filter lets only digits and backspace into the box. Enter or the OK button
 * copies the text into passswd_data and disposes the form. An empty box brings up a warning
 * instead, and FormMain.msgbox_systemp decides whether that is the stock message box or FormMsg.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

using UserDevice;

namespace ZALRIVIA.EvriRix
{
    /// <summary>
    /// 设备口令输入窗口
    /// </summary>
    public class FormPassword : Form
    {
        private UserDevice.UserDevice device;
        private GroupBox groupBox_password;
        private Label label_passwd_p;
        private TextBox textBox1;
        private Button button_passwd_ok;
        private Button button_passwd_cancel;
        /// <summary>
        /// Copied into textBox1.MaxLength at the end of the constructor, so it caps how many digits
        /// can be typed. The refill in textBox1_Leave writes eight zeros whatever this value is.
        /// </summary>
        int passwd_length = 8;// 密码长度
        /// <summary>
        /// Written only when OK or Enter accepts a non-empty entry. After Cancel, or after closing
        /// the window, it keeps its initial value.
        /// </summary>
        public string passswd_data = "";// 返回的密码
        private IContainer components = null;

        /// <summary>
        /// Localizes the dialog from FormMain's resource table. Any LANG value not matched below
        /// falls back to zh-CN.
        /// </summary>
        public FormPassword(LanguageEnum LANG)
        {
            InitializeComponent();
            ComponentResourceManager res = new ComponentResourceManager(typeof(FormMain));
            string currentCulture = "zh-CN";
            if (LANG == LanguageEnum.CHS)
            {
                currentCulture = "zh-CN";
            }
            else if (LANG == LanguageEnum.EN)
            {
                currentCulture = "en";
            }
            else if (LANG == LanguageEnum.TW)
            {
                currentCulture = "zh-TW";
            }

            // This must come before the ApplyResources calls, which read the thread's current UI
            // culture.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(currentCulture);

            // Only top-level controls are visited here; children of the group box are not.
            foreach (Control c in this.Controls)
            {
                res.ApplyResources(c, c.Name);
            }

            // The window title is not among Controls, so it is read by key after the loop.
            this.Text = res.GetString("FormPassword_Text_STR");// 输入密码

            // The label sits inside groupBox_password, so the loop above never reaches it.
            res.ApplyResources(label_passwd_p, label_passwd_p.Name);

            // Set after the resources are applied, so passwd_length wins over any MaxLength entry
            // in them.
            textBox1.MaxLength = passwd_length;
        }

        /// <summary>
        /// FormMain.msgbox_systemp picks the stock message box or the app's own FormMsg; FormMsg is
        /// given no cancel caption.
        /// </summary>
        private void passwd_null_errormsg()
        {
            ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));

            String message_ok = res.GetString("MESSAGEBOX_PASSWD_4_STR");//您没有输入密码！
            String caption_ok = res.GetString("MESSAGEBOX_STR[11]");   //警告

            if (FormMain.msgbox_systemp)
            {
                System.Windows.Forms.MessageBox.Show(message_ok, caption_ok);
            }
            else
            {
                // The result is ignored and nothing is disposed, so the password dialog stays open
                // for another entry.
                MsgboxShow(caption_ok, res.GetString("MSGBOX_STR_OK"), "", message_ok);
            }
        }

        /// <summary>
        /// “确定”按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_passwd_ok_Click(object sender, EventArgs e)
        {
            if (textBox1.Text == "")
            {
                passwd_null_errormsg();
            }
            else
            {
                // Stored before Dispose, so the caller can still read passswd_data after the form
                // is gone.
                passswd_data = textBox1.Text;
                this.Dispose();
            }
        }

        /// <summary>
        /// Returns true only when the box closes with OK.
        /// </summary>
        private bool MsgboxShow(string titlestr, string acceptedstr, string cancelstr, string showmsg)
        {
            bool return_val = false;
            FormMsg msgbox = new FormMsg(titlestr, acceptedstr, cancelstr, showmsg);
            var result = msgbox.ShowDialog();
            if (result == DialogResult.OK)
            {
                return_val = true;
            }

            return return_val;
        }

        /// <summary>
        /// “取消”按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_passwd_cancel_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 0x08)//输入0-9或退格
            {
                // Leaving Handled false lets the TextBox insert the digit or apply the backspace,
                // still within MaxLength.
                e.Handled = false;
            }
            else if (e.KeyChar == 0x0d)//输入回车
            {
                // Unlike the button path, the box can be empty here, because focus has not left it
                // and textBox1_Leave has not refilled it.
                if (textBox1.Text == "")
                {
                    passwd_null_errormsg();
                }
                else
                {
                    passswd_data = textBox1.Text;
                    // No accept button is set, so Enter does not go through button_passwd_ok and
                    // has to set the OK result itself.
                    this.DialogResult = DialogResult.OK;
                    this.Dispose();
                }
            }
            else
            {
                // Swallows every other key, so typing can put only digits into the box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// This also fires when focus moves to the OK button, before its Click handler runs, so the
        /// empty check there normally sees the refilled value.
        /// </summary>
        private void textBox1_Leave(object sender, EventArgs e)
        {
            if (textBox1.Text == "")
            {
                // Eight zeros pass the empty check in the OK handler, so clicking OK on an empty
                // box returns this value.
                textBox1.Text = "00000000";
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

        /// <summary>
        /// Lays out a window that cannot be resized, since MinimumSize equals MaximumSize. The
        /// label and text box sit inside the group box, and the buttons sit on the form. Both
        /// buttons also carry DialogResult values that set the form's result when they are clicked.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_password = new System.Windows.Forms.GroupBox();
            this.label_passwd_p = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button_passwd_ok = new System.Windows.Forms.Button();
            this.button_passwd_cancel = new System.Windows.Forms.Button();
            this.groupBox_password.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_password
            // 
            this.groupBox_password.Controls.Add(this.label_passwd_p);
            this.groupBox_password.Controls.Add(this.textBox1);
            this.groupBox_password.Location = new System.Drawing.Point(12, 12);
            this.groupBox_password.Name = "groupBox_password";
            this.groupBox_password.Size = new System.Drawing.Size(231, 79);
            this.groupBox_password.TabIndex = 0;
            this.groupBox_password.TabStop = false;
            // 
            // label_passwd_p
            // 
            this.label_passwd_p.AutoSize = true;
            this.label_passwd_p.Location = new System.Drawing.Point(21, 28);
            this.label_passwd_p.Name = "label_passwd_p";
            this.label_passwd_p.Size = new System.Drawing.Size(65, 12);
            this.label_passwd_p.TabIndex = 1;
            this.label_passwd_p.Text = "请输入密码";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(21, 45);
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordChar = '*';
            this.textBox1.Size = new System.Drawing.Size(188, 21);
            this.textBox1.TabIndex = 0;
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            // 
            // button_passwd_ok
            // 
            this.button_passwd_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_passwd_ok.Location = new System.Drawing.Point(110, 121);
            this.button_passwd_ok.Name = "button_passwd_ok";
            this.button_passwd_ok.Size = new System.Drawing.Size(56, 23);
            this.button_passwd_ok.TabIndex = 1;
            this.button_passwd_ok.Text = "确定";
            this.button_passwd_ok.UseVisualStyleBackColor = true;
            this.button_passwd_ok.Click += new System.EventHandler(this.button_passwd_ok_Click);
            // 
            // button_passwd_cancel
            // 
            this.button_passwd_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_passwd_cancel.Location = new System.Drawing.Point(185, 121);
            this.button_passwd_cancel.Name = "button_passwd_cancel";
            this.button_passwd_cancel.Size = new System.Drawing.Size(56, 23);
            this.button_passwd_cancel.TabIndex = 2;
            this.button_passwd_cancel.Text = "取消";
            this.button_passwd_cancel.UseVisualStyleBackColor = true;
            this.button_passwd_cancel.Click += new System.EventHandler(this.button_passwd_cancel_Click);
            // 
            // FormPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(253, 170);
            this.Controls.Add(this.button_passwd_cancel);
            this.Controls.Add(this.button_passwd_ok);
            this.Controls.Add(this.groupBox_password);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(261, 204);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(261, 204);
            this.Name = "FormPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "输入密码";
            this.groupBox_password.ResumeLayout(false);
            this.groupBox_password.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
