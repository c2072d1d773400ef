/*
 * Fixes the UI language and, in builds that offer it, the DMR or NXDN protocol, then launches the
 * main window. Every language change goes through current_language_switch, which sets the thread
 * UI culture, the static lang and the menu check marks, then reapplies texts from FormMain's
 * resource table. confirm is reached from the button or from Enter in the RF password box or the
 * protocol combo. It writes preload_protocol, checks the RF password in RF builds, opens a
 * FormMain with lang and hides this form. FormClosedEventHandler then opens a fresh FormMain when
 * the closed one asks for a restart, and closes this form otherwise.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;

namespace ZALRIVIA.EvriRix
{
    /// <summary>
    /// Startup window. It picks the language and, when offered, the protocol mode, then opens
    /// FormMain and stays hidden until that closes.
    /// </summary>
    public class FormPreload : Form
    {
        private ComboBox comboBox_protocol_type;
        private Label label_protocol_type;
        private Button button_mode_cfm;
        private Label label_rf_password;
        private TextBox textBox_rf_password;
        private MenuStrip menuStrip_main;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem ToolStripMenuItem_language;
        private ToolStripMenuItem toolStripMenuItem_chinese;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripMenuItem toolStripMenuItem_traditional_chinese;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripMenuItem toolStripMenuItem_english;
        private ToolStripMenuItem toolStripMenuItem_russian;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem ToolStripMenuItem_help;
        private ToolStripMenuItem toolStripMenuItem_about;
        private IContainer components = null;

        /// <summary>
        /// Static so other forms can read the chosen mode after this dialog is hidden.
        /// </summary>
        public static PreloadType preload_type = PreloadType.PRE_DMR;
        /// <summary>
        /// The default DMR + ANA lines up with combo index 0, which the constructor selects.
        /// </summary>
        public static PreloadProtocol preload_protocol = PreloadProtocol.PRO_DMR_AND_ANA;

        //global var for current language.
        public static LanguageEnum lang = LanguageEnum.CHS;

        //Resource component.
        ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormPreload()
        {
            // The controls must exist before the visibility settings and the language switch below
            // use them.
            InitializeComponent();

            // The protocol choice is shown only when the build supports both DMR and NXDN.
            if (preload_type == PreloadType.PRE_DMR_OR_NXDN)
            {
                this.label_protocol_type.Visible = true;
                this.comboBox_protocol_type.Visible = true;
            }
            else
            {
                this.label_protocol_type.Visible = false;
                this.comboBox_protocol_type.Visible = false;
            }

            // Set even when the combo is hidden, so confirm always reads a valid index.
            this.comboBox_protocol_type.SelectedIndex = 0;//follow the old launch version, the default selected item is DMR (text_rd)

            // The RF check password field is shown only in the RF build.
            if (FormMain.rfVersion)
            {
                this.label_rf_password.Visible = true;
                this.textBox_rf_password.Visible = true;
                this.ToolStripMenuItem_language.Visible = true;
                this.toolStripSeparator15.Visible = true;
            }
            else
            {
                // Only the password pair is hidden here; the language menu keeps the visibility
                // set in InitializeComponent.
                this.label_rf_password.Visible = false;
                this.textBox_rf_password.Visible = false;
            }

            // Uses the language code from FormMain.runningVP. Codes other than ZH, EN and CHT keep
            // the current culture and lang.
            current_language_switch(FormMain.runningVP.language);
        }

        /// <summary>
        /// Sets the UI culture, lang and the menu check marks together, then reloads all texts. The
        /// culture must change first because ApplyResources reads it.
        /// </summary>
        private void current_language_switch(String lang_str)
        {
            // A code other than ZH, EN or CHT skips all three branches, but it still reloads every
            // text and passes the unchanged lang to AboutBoxVersion.
            if (lang_str == "ZH")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture
                = System.Globalization.CultureInfo.GetCultureInfo("zh-CN");
                // confirm and the restart path later hand lang to FormMain, so it must change
                // together with the culture.
                lang = LanguageEnum.CHS;

                // The three check states are written as a set so that only the chosen language
                // shows a check mark.
                this.toolStripMenuItem_chinese.CheckState = System.Windows.Forms.CheckState.Checked;
                this.toolStripMenuItem_traditional_chinese.CheckState = System.Windows.Forms.CheckState.Unchecked;
                this.toolStripMenuItem_english.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
            else if (lang_str == "EN")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture
                = System.Globalization.CultureInfo.GetCultureInfo("en");
                lang = LanguageEnum.EN;

                this.toolStripMenuItem_chinese.CheckState = System.Windows.Forms.CheckState.Unchecked;
                this.toolStripMenuItem_traditional_chinese.CheckState = System.Windows.Forms.CheckState.Unchecked;
                this.toolStripMenuItem_english.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else if (lang_str == "CHT")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture
                = System.Globalization.CultureInfo.GetCultureInfo("zh-TW");
                lang = LanguageEnum.TW;

                this.toolStripMenuItem_chinese.CheckState = System.Windows.Forms.CheckState.Unchecked;
                this.toolStripMenuItem_traditional_chinese.CheckState = System.Windows.Forms.CheckState.Checked;
                this.toolStripMenuItem_english.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }

            // version language
            AboutBoxVersion.setLanguage(lang);

            // Menu items are not Controls, so this loop does not reach them; each one is applied
            // by name below.
            foreach (Control c in this.Controls)
            {
                // ApplyResources reads entries keyed by each control's name, such as
                // button_mode_cfm.Text, for the current UI culture and assigns them to the
                // matching properties.
                res.ApplyResources(c, c.Name);
            }

            // The form's own title is not in Controls, so it is read by key after the loop.
            this.Text = res.GetString("Preload_mode_check");   //模式选择
            res.ApplyResources(this.ToolStripMenuItem_language, this.ToolStripMenuItem_language.Name);
            res.ApplyResources(this.ToolStripMenuItem_help, this.ToolStripMenuItem_help.Name);
            res.ApplyResources(this.toolStripMenuItem_about, this.toolStripMenuItem_about.Name);
            res.ApplyResources(this.toolStripMenuItem_chinese, this.toolStripMenuItem_chinese.Name);
            res.ApplyResources(this.toolStripMenuItem_traditional_chinese, this.toolStripMenuItem_traditional_chinese.Name);
            res.ApplyResources(this.toolStripMenuItem_english, this.toolStripMenuItem_english.Name);
        }
        
        /// <summary>
        /// 判断到用户点击确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_mode_cfm_Click(object sender, EventArgs e)
        {
            confirm();
        }

        /// <summary>
        /// Shows a message with only an OK button: the title and cancel text are empty.
        /// </summary>
        private bool MsgboxShow_NoTitleCancel(string acceptedstr, string showmsg)
        {
            return MsgboxShow("", acceptedstr, "", showmsg);
        }

        /// <summary>
        /// 显示提示窗口
        /// </summary>
        /// <param name="titlestr">窗口标题字符串</param>
        /// <param name="acceptedstr">“确定”按钮显示的字符串</param>
        /// <param name="cancelstr">“取消”按钮显示的字符串</param>
        /// <param name="showmsg">提示信息字符串</param>
        private bool MsgboxShow(string titlestr, string acceptedstr, string cancelstr, string showmsg)
        {
            bool return_val = false;
            FormMsg msgbox = new FormMsg(titlestr, acceptedstr, cancelstr, showmsg);
            // Blocks until FormMsg closes. Any result other than OK, including closing it from the
            // title bar, gives false.
            var result = msgbox.ShowDialog();
            if (result == DialogResult.OK)
            {
                return_val = true;
            }

            return return_val;
        }

        private void toolStripMenuItem_chinese_Click(object sender, EventArgs e)
        {
            // The menu passes the same codes that the constructor reads from runningVP.language,
            // so startup and the menu go through one path.
            current_language_switch("ZH");
        }

        private void toolStripMenuItem_traditional_chinese_Click(object sender, EventArgs e)
        {
            current_language_switch("CHT");
        }

        private void toolStripMenuItem_english_Click(object sender, EventArgs e)
        {
            current_language_switch("EN");
        }

        private void toolStripMenuItem_russian_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem_about_Click(object sender, EventArgs e)
        {
            // Passing this as owner keeps the about box modal over this startup window.
            AboutBoxVersion dlg = new AboutBoxVersion();
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// The icon is loaded from the file named by FormMain.logoIconName. The clone is kept so
        /// the file-backed original can be disposed at once.
        /// </summary>
        private void FormPreload_Load(object sender, EventArgs e)
        {
            // A missing or unreadable icon file makes the Icon constructor throw while the form
            // loads.
            using (Icon i = new Icon(FormMain.logoIconName))
            {
                this.Icon = (Icon)i.Clone();
            }
        }

        /// <summary>
        /// Returns the version of the entry executable, not of this class's assembly.
        /// </summary>
        public static string AssemblyVersion()//App版本
        {
            // The result is the dotted four-part form, for example 2.1.0.5.
            return Assembly.GetEntryAssembly().GetName().Version.ToString();
        }
        
        /// <summary>
        /// 回车键按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_rf_password_KeyDown(object sender, KeyEventArgs e)
        {
            enterPress(e);
        }
        
        /// <summary>
        /// 回车键按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_protocol_type_KeyDown(object sender, KeyEventArgs e)
        {
            enterPress(e);
        }

        private void confirm()
        {
            // The combo is read only in the dual-protocol build, even though it always has a
            // selection.
            if (FormPreload.preload_type == PreloadType.PRE_DMR_OR_NXDN)
            {
                // The cast relies on the combo order matching PreloadProtocol: index 0 is DMR +
                // ANA and index 1 is NXDN + ANA. Other builds keep the previous preload_protocol.
                preload_protocol = (PreloadProtocol)comboBox_protocol_type.SelectedIndex;
            }

            // RF builds gate the launch on an exact, case-sensitive match between the password box
            // and a fixed string; an empty box fails too.
            if (FormMain.rfVersion)
            {
                //判断射频校验密码
                if (textBox_rf_password.Text != "tytfjqz") //射频校验密码
                {
                    // A wrong RF password shows a message and returns, and this form stays open
                    // for another try.
                    MsgboxShow_NoTitleCancel(res.GetString("MSGBOX_STR_OK"), res.GetString("MESSAGEBOX_PASSWD_1_STR"));
                    // Returning here skips the launch, but preload_protocol may already have been
                    // updated above.
                    return;
                }

                using (FormMain fm = new FormMain(lang))
                {

                    // frm is a separate instance from fm. The using block disposes only fm, while
                    // frm lives on as the open main window.
                    FormMain frm = new FormMain(lang);
                    // Show is modeless and returns at once, so confirm finishes while FormMain
                    // runs.
                    frm.Show();
                    // Subscribed right after Show, so the handler below sees every close of
                    // FormMain.
                    frm.FormClosed += new FormClosedEventHandler(FormClosedEventHandler);

                    // Hidden rather than closed, so this form stays alive to handle FormMain
                    // closing.
                    this.Hide();
                }
            }
            else
            {
                // The non-RF path opens FormMain the same way, without the password check.
                using (FormMain fm = new FormMain(lang))
                {

                    FormMain frm = new FormMain(lang);
                    frm.Show();
                    frm.FormClosed += new FormClosedEventHandler(FormClosedEventHandler);

                    // Hidden as in the RF path, so FormClosedEventHandler can still close it
                    // later.
                    this.Hide();
                }
            }
        }

        //Handle FormMain has been closed event.
        public void FormClosedEventHandler(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Casts sender to FormMain, so this handler must only be attached to FormMain
            // instances.
            if (((FormMain)sender).NeedRestart)
            {
                // A restart builds a fresh FormMain rather than reopening the closed one, because
                // a form opened with Show is disposed once it closes.
                using (FormMain fm = new FormMain(FormPreload.lang))
                {

                    // A restarted window uses the language last picked here and re-subscribes, so
                    // repeated restarts keep working.
                    FormMain frm = new FormMain(FormPreload.lang);
                    // Show returns at once, so this handler finishes while the new window runs.
                    // That window's own close later calls back into this handler.
                    frm.Show();
                    frm.FormClosed += new FormClosedEventHandler(FormClosedEventHandler);
                }
            }
            else
            {
                // Without a restart request, this hidden form closes as well.
                this.Close();
            }
        }


        /// <summary>
        /// Shared by the RF password box and the protocol combo, so Enter in either one acts like
        /// the confirm button.
        /// </summary>
        private void enterPress(KeyEventArgs e)
        {
            // Only Return triggers confirm; every other key, such as the arrows in the combo,
            // passes through untouched.
            if (e.KeyCode == Keys.Return)
            {
                confirm();
                // Keeps the Enter key from reaching the control once confirm has run.
                e.SuppressKeyPress = true;
                return;
            }
        }    

        /// <summary>
        /// components is released only on explicit disposal; after that, Form frees its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the menu strip, the protocol pair, the RF password pair and the confirm button.
        /// The constructor later decides which pairs are visible, and the language switch
        /// overwrites these texts. The combo is a drop-down list, so only its two listed items can
        /// be chosen, which matches the cast in confirm. The Russian menu item starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_protocol_type = new System.Windows.Forms.ComboBox();
            this.label_protocol_type = new System.Windows.Forms.Label();
            this.button_mode_cfm = new System.Windows.Forms.Button();
            this.label_rf_password = new System.Windows.Forms.Label();
            this.textBox_rf_password = new System.Windows.Forms.TextBox();
            this.menuStrip_main = new System.Windows.Forms.MenuStrip();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_language = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_chinese = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_traditional_chinese = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_english = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_russian = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_help = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_about = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_protocol_type
            // 
            this.comboBox_protocol_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_protocol_type.FormattingEnabled = true;
            this.comboBox_protocol_type.Items.AddRange(new object[] {
            "DMR + ANA",
            "NXDN + ANA"});
            this.comboBox_protocol_type.Location = new System.Drawing.Point(216, 88);
            this.comboBox_protocol_type.Name = "comboBox_protocol_type";
            this.comboBox_protocol_type.Size = new System.Drawing.Size(156, 20);
            this.comboBox_protocol_type.TabIndex = 123;
            this.comboBox_protocol_type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_protocol_type_KeyDown);
            // 
            // label_protocol_type
            // 
            this.label_protocol_type.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_protocol_type.Location = new System.Drawing.Point(25, 90);
            this.label_protocol_type.Name = "label_protocol_type";
            this.label_protocol_type.Size = new System.Drawing.Size(183, 15);
            this.label_protocol_type.TabIndex = 124;
            this.label_protocol_type.Text = "协议类型：";
            this.label_protocol_type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_mode_cfm
            // 
            this.button_mode_cfm.Location = new System.Drawing.Point(188, 144);
            this.button_mode_cfm.Name = "button_mode_cfm";
            this.button_mode_cfm.Size = new System.Drawing.Size(75, 23);
            this.button_mode_cfm.TabIndex = 125;
            this.button_mode_cfm.Text = "确定";
            this.button_mode_cfm.UseVisualStyleBackColor = true;
            this.button_mode_cfm.Click += new System.EventHandler(this.button_mode_cfm_Click);
            // 
            // label_rf_password
            // 
            this.label_rf_password.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_rf_password.Location = new System.Drawing.Point(27, 63);
            this.label_rf_password.Name = "label_rf_password";
            this.label_rf_password.Size = new System.Drawing.Size(181, 15);
            this.label_rf_password.TabIndex = 126;
            this.label_rf_password.Text = "射频校验密码：";
            this.label_rf_password.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_rf_password
            // 
            this.textBox_rf_password.Location = new System.Drawing.Point(216, 56);
            this.textBox_rf_password.MaxLength = 16;
            this.textBox_rf_password.Name = "textBox_rf_password";
            this.textBox_rf_password.PasswordChar = '*';
            this.textBox_rf_password.Size = new System.Drawing.Size(156, 21);
            this.textBox_rf_password.TabIndex = 140;
            this.textBox_rf_password.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_rf_password_KeyDown);
            // 
            // menuStrip_main
            // 
            this.menuStrip_main.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip_main.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuStrip_main.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator15,
            this.ToolStripMenuItem_language,
            this.toolStripSeparator8,
            this.ToolStripMenuItem_help});
            this.menuStrip_main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip_main.Location = new System.Drawing.Point(0, 0);
            this.menuStrip_main.Name = "menuStrip_main";
            this.menuStrip_main.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip_main.Size = new System.Drawing.Size(457, 27);
            this.menuStrip_main.TabIndex = 141;
            this.menuStrip_main.Text = "menuStrip";
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 23);
            // 
            // ToolStripMenuItem_language
            // 
            this.ToolStripMenuItem_language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_chinese,
            this.toolStripSeparator19,
            this.toolStripMenuItem_traditional_chinese,
            this.toolStripSeparator20,
            this.toolStripMenuItem_english,
            this.toolStripMenuItem_russian});
            this.ToolStripMenuItem_language.Name = "ToolStripMenuItem_language";
            this.ToolStripMenuItem_language.Size = new System.Drawing.Size(59, 23);
            this.ToolStripMenuItem_language.Text = "语言(L)";
            // 
            // toolStripMenuItem_chinese
            // 
            this.toolStripMenuItem_chinese.Name = "toolStripMenuItem_chinese";
            this.toolStripMenuItem_chinese.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem_chinese.Text = "简体中文";
            this.toolStripMenuItem_chinese.Click += new System.EventHandler(this.toolStripMenuItem_chinese_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(157, 6);
            // 
            // toolStripMenuItem_traditional_chinese
            // 
            this.toolStripMenuItem_traditional_chinese.Name = "toolStripMenuItem_traditional_chinese";
            this.toolStripMenuItem_traditional_chinese.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem_traditional_chinese.Text = "繁體中文";
            this.toolStripMenuItem_traditional_chinese.Click += new System.EventHandler(this.toolStripMenuItem_traditional_chinese_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(157, 6);
            // 
            // toolStripMenuItem_english
            // 
            this.toolStripMenuItem_english.Name = "toolStripMenuItem_english";
            this.toolStripMenuItem_english.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem_english.Text = "English";
            this.toolStripMenuItem_english.Click += new System.EventHandler(this.toolStripMenuItem_english_Click);
            // 
            // toolStripMenuItem_russian
            // 
            this.toolStripMenuItem_russian.Name = "toolStripMenuItem_russian";
            this.toolStripMenuItem_russian.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem_russian.Text = "русский ";
            this.toolStripMenuItem_russian.Visible = false;
            this.toolStripMenuItem_russian.Click += new System.EventHandler(this.toolStripMenuItem_russian_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 23);
            // 
            // ToolStripMenuItem_help
            // 
            this.ToolStripMenuItem_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_about});
            this.ToolStripMenuItem_help.Name = "ToolStripMenuItem_help";
            this.ToolStripMenuItem_help.Size = new System.Drawing.Size(59, 23);
            this.ToolStripMenuItem_help.Text = "帮助(H)";
            // 
            // toolStripMenuItem_about
            // 
            this.toolStripMenuItem_about.Name = "toolStripMenuItem_about";
            this.toolStripMenuItem_about.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItem_about.Text = "关于";
            this.toolStripMenuItem_about.Click += new System.EventHandler(this.toolStripMenuItem_about_Click);
            // 
            // FormPreload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 206);
            this.Controls.Add(this.menuStrip_main);
            this.Controls.Add(this.textBox_rf_password);
            this.Controls.Add(this.label_rf_password);
            this.Controls.Add(this.button_mode_cfm);
            this.Controls.Add(this.label_protocol_type);
            this.Controls.Add(this.comboBox_protocol_type);
            this.Name = "FormPreload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "模式选择";
            this.Load += new System.EventHandler(this.FormPreload_Load);
            this.menuStrip_main.ResumeLayout(false);
            this.menuStrip_main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
