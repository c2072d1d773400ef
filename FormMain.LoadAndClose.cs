/*
 * Handles the main form's load and close events and the menu clicks that pick which editor page is
 * shown. On load it makes sure the INI file at cpsFilePath holds a value for each setting it
 * knows. In three-mode builds it then resumes a read-radio or open-file operation that was pending
 * when a protocol change reset the program. On close it asks whether to save, using either a
 * standard message box or the MsgboxShow dialog depending on msgbox_systemp. The menu handlers
 * attach one chosen tab page to tabControl and detach the other pages they list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Runs when the main form is about to close and offers to save the current data first. The
        /// handler never sets e.Cancel, so answering Cancel only skips the save and the form still
        /// closes.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When NeedRestart is set the form is closing as part of a restart, so the save prompt
            // is skipped entirely.
            if (this.NeedRestart)
                return;

            // The prompt text depends on protocol_change_resetting: MESSAGEBOX_STR[20] is used
            // while a protocol-change reset is in progress, otherwise MESSAGEBOX_STR[10]. The
            // title is the same in both cases.
            string msg = protocol_change_resetting ? res.GetString("MESSAGEBOX_STR[20]") : res.GetString("MESSAGEBOX_STR[10]");
            string title = res.GetString("MESSAGEBOX_STR[11]");
            // msgbox_systemp chooses between the standard MessageBox and the form's own MsgboxShow
            // dialog. Both paths end in the same focus change and save_datafile call.
            if (msgbox_systemp)
            {
                // Only the OK button leads to a save; Cancel or closing the box falls through
                // without saving.
                if (DialogResult.OK == MessageBox.Show(msg, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    // Moving focus to the tab control first makes the control being edited lose
                    // focus, so its leave and validation handlers can run before save_datafile
                    // reads the form's data. Calling save_datafile first could miss the last edit.
                    tabControl.Focus();//out of last content edit
                    save_datafile();
                }
            }
            else
            {
                // MsgboxShow takes the title first, then the two button captions, then the
                // message. That order differs from MessageBox.Show. A true result is treated like
                // OK.
                if (MsgboxShow(title, res.GetString("MSGBOX_STR_OK"), res.GetString("MSGBOX_STR_CANCEL"), msg))
                {
                    tabControl.Focus();//out of last content edit
                    save_datafile();
                }
            }
        }
        /// <summary>
        /// Makes sure the INI file holds its settings before the form is used, then in three-mode
        /// builds finishes any operation left over from a protocol-change reset.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // A missing file gets the full default set of sections and keys. An existing file
            // keeps its values and only has empty or absent keys filled in.
            if (File.Exists(cpsFilePath) != true)
            {
                // Each WriteString call takes a section, a key and a value. Where the key is an
                // empty string the setting sits directly under the section name.
                UseIniFile iniFile = new UseIniFile(cpsFilePath);
                iniFile.WriteString("DigitalProtocol", "", "DPMR and DMR");
                iniFile.WriteString("Platform", "", "MS");
                iniFile.WriteString("About", "AssemblyTitle", "ZalriviaCps");
                iniFile.WriteString("About", "AssemblyDescription", "This program is developed for Zalrivia Digital Mobile Radio Programe. ");
                iniFile.WriteString("About", "AssemblyCompany", "Wuxi Zalrivia Communication Technologies.Inc.");
                iniFile.WriteString("About", "AssemblyProduct", "ZalriviaCps");
                iniFile.WriteString("About", "AssemblyCopyright", "版权所有 (C)  2012");
                iniFile.WriteString("About", "PictureSizeIsStretch", "no");
                iniFile.WriteString("HelpName", "", "ZalriviaCps_Help.chm");
                iniFile.WriteString("ISPText", "", "Zalrivia ISP");
                iniFile.WriteString("Language", "", "ZH");
                // The LengthSetting limits are stored as text, not numbers, so whatever code reads
                // them back must parse them.
                iniFile.WriteString("LengthSetting", "Zone Max Length", "2");
                iniFile.WriteString("LengthSetting", "List Channel Max Length", "16");
                iniFile.WriteString("LengthSetting", "Channel Max Length", "19");
                iniFile.WriteString("LengthSetting", "ScanList Length", "3");
                iniFile.WriteString("LengthSetting", "GroupList Length", "3");
                iniFile.WriteString("LengthSetting", "GroupList ContactList Max Num", "6");
                iniFile.WriteString("LengthSetting", "ContactList Length", "6");
                iniFile.WriteString("LengthSetting", "ShortMessageList Length", "3");
                iniFile.WriteString("LengthSetting", "ShortMessageText Length", "80");
                iniFile.WriteString("LengthSetting", "Key Num", "4");
                iniFile.WriteString("LengthSetting", "ModuleIO Num", "7");
            }
            else
            {
                // Each key below is read with an empty default and rewritten only when the result
                // is empty. Values the user has changed are therefore preserved. A key that exists
                // but is blank counts as missing and gets its default.
                UseIniFile iniFile = new UseIniFile(cpsFilePath);
                // Example: if DigitalProtocol is absent, ReadString returns the supplied default
                // "", the test matches, and the default protocol text is written. If the key
                // already holds a value, nothing is written.
                String value=iniFile.ReadString("DigitalProtocol", "", "");
                if(value=="")
                    iniFile.WriteString("DigitalProtocol", "", "DPMR and DMR");
                value = iniFile.ReadString("About", "AssemblyTitle", "");
                if (value == "")
                    iniFile.WriteString("About", "AssemblyTitle", "ZalriviaCps");
                value = iniFile.ReadString("About", "AssemblyDescription", "");
                if (value == "")
                    iniFile.WriteString("About", "AssemblyDescription", "This program is developed for Zalrivia Digital Mobile Radio Programe. ");
                value = iniFile.ReadString("About", "AssemblyCompany", "");
                if (value == "")
                    iniFile.WriteString("About", "AssemblyCompany", "Wuxi Zalrivia Communication Technologies.Inc.");
                value = iniFile.ReadString("About", "AssemblyProduct", "");
                if (value == "")
                    iniFile.WriteString("About", "AssemblyProduct", "ZalriviaCps");
                value = iniFile.ReadString("About", "AssemblyCopyright", "");
                if (value == "")
                    iniFile.WriteString("About", "AssemblyCopyright", "版权所有 (C)  2012");
                value = iniFile.ReadString("About", "PictureSizeIsStretch", "");
                if (value == "")
                    iniFile.WriteString("About", "PictureSizeIsStretch", "no");
                value = iniFile.ReadString("ISPText", "", "");
                if (value == "")
                    iniFile.WriteString("ISPText", "", "Zalrivia ISP");
                value = iniFile.ReadString("Language", "", "");
                if (value == "")
                    iniFile.WriteString("Language", "", "ZH");
                // Example: a file with "Zone Max Length=5" keeps 5. A file without that key, or
                // with "Zone Max Length=" and no value, gets "2".
                value = iniFile.ReadString("LengthSetting", "Zone Max Length", "");
                if (value == "")
                    iniFile.WriteString("LengthSetting", "Zone Max Length", "2");
                value = iniFile.ReadString("LengthSetting", "List Channel Max Length", "");
                if (value == "")
                    iniFile.WriteString("LengthSetting", "List Channel Max Length", "16");
                value = iniFile.ReadString("LengthSetting", "Channel Max Length", "");
                if (value == "")
                    iniFile.WriteString("LengthSetting", "Channel Max Length", "19");
                value = iniFile.ReadString("LengthSetting", "ScanList Length", "");
                if (value == "")
                    iniFile.WriteString("LengthSetting", "ScanList Length", "3");
                value = iniFile.ReadString("LengthSetting", "GroupList Length", "");
                if (value == "")
                    iniFile.WriteString("LengthSetting", "GroupList Length", "3");
                value = iniFile.ReadString("LengthSetting", "GroupList ContactList Max Num", "");
                if (value == "")
                    iniFile.WriteString("LengthSetting", "GroupList ContactList Max Num", "6");
                value = iniFile.ReadString("LengthSetting", "ContactList Length", "");
                if (value == "")
                    iniFile.WriteString("LengthSetting", "ContactList Length", "6");
                value = iniFile.ReadString("LengthSetting", "ShortMessageList Length", "");
                if (value == "")
                    iniFile.WriteString("LengthSetting", "ShortMessageList Length", "3");
                value = iniFile.ReadString("LengthSetting", "ShortMessageText Length", "");
                if (value == "")
                    iniFile.WriteString("LengthSetting", "ShortMessageText Length", "80");
                value = iniFile.ReadString("LengthSetting", "Key Num", "");
                if (value == "")
                    iniFile.WriteString("LengthSetting", "Key Num", "4");
                value = iniFile.ReadString("LengthSetting", "ModuleIO Num", "");
                if (value == "")
                    iniFile.WriteString("LengthSetting", "ModuleIO Num", "7");
            }
            // The reset follow-up only applies to the three-mode version type; other builds skip
            // it even if the flags are set.
            if (VersionType.THREE_MODE == versionType)
            {
                // protocol_change_resetting marks a start caused by switching protocol. The same
                // flag also picks the alternate close prompt in FormMain_FormClosing.
                if (protocol_change_resetting)
                {
                    // Clearing the flag before resuming the operation means any later close uses
                    // the normal prompt, MESSAGEBOX_STR[10], instead of the reset one.
                    protocol_change_resetting = false;
                    // The recorded cause decides which interrupted action to replay.
                    // READ_RADIO_CAUSE reads from the saved radio port and OPEN_FILE_CAUSE reopens
                    // the saved data file. Any other value replays nothing.
                    if (protocol_change_resetting_cause == ResettingCpsOperation_Em.READ_RADIO_CAUSE)
                    {
                        read_saved_radio_port();
                    }
                    else if (protocol_change_resetting_cause == ResettingCpsOperation_Em.OPEN_FILE_CAUSE)
                    {
                        open_saved_datafile();
                    }
                    // Resetting the cause to NO_RESET after dispatch keeps a later load from
                    // replaying the same operation.
                    protocol_change_resetting_cause = ResettingCpsOperation_Em.NO_RESET;
                }
            }
        }
        //顶部菜单选择
        private void 对讲机信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows tabPage0. Setting a page's Parent to tabControl adds it to the tab strip, and
            // setting Parent to null removes it. This handler detaches every other numbered page
            // it names, so tabPage0 is left as the visible page.
            tabPage0.Parent = this.tabControl;
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage3.Parent = null;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            tabPage6.Parent = null;
            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage16.Parent = null;
            tabPage11.Parent = null;
            tabPage13.Parent = null;
            tabPage14.Parent = null;
            tabPage12.Parent = null;
            tabPage15.Parent = null;
            tabPage19.Parent = null;
            tabPage20.Parent = null;
            tabPage21.Parent = null;
        }

        private void 短信文本ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows tabPage6 with the same pattern: one page gets tabControl as its parent and the
            // rest in the list are set to null. Because only one page stays attached, the order of
            // the assignments does not change the result.
            tabPage0.Parent = null;
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage3.Parent = null;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            tabPage6.Parent = this.tabControl;
            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage16.Parent = null;
            tabPage11.Parent = null;
            tabPage13.Parent = null;
            tabPage14.Parent = null;
            tabPage12.Parent = null;
            tabPage15.Parent = null;
            tabPage19.Parent = null;
            tabPage20.Parent = null;
            tabPage21.Parent = null;
        }

        private void 扫描列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows tabPage12 and detaches the other pages listed, including tabPage15 and
            // tabPage16, which several later handlers do not assign.
            tabPage0.Parent = null;
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage3.Parent = null;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            tabPage6.Parent = null;
            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage16.Parent = null;
            tabPage11.Parent = null;
            tabPage13.Parent = null;
            tabPage14.Parent = null;
            tabPage12.Parent = this.tabControl;
            tabPage15.Parent = null;
            tabPage19.Parent = null;
            tabPage20.Parent = null;
            tabPage21.Parent = null;
        }

        private void 数字紧急报警系统ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows tabPage15 and sets every other listed page's Parent to null.
            tabPage0.Parent = null;
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage3.Parent = null;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            tabPage6.Parent = null;
            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage16.Parent = null;
            tabPage11.Parent = null;
            tabPage13.Parent = null;
            tabPage14.Parent = null;
            tabPage12.Parent = null;
            tabPage15.Parent = this.tabControl;
            tabPage19.Parent = null;
            tabPage20.Parent = null;
            tabPage21.Parent = null;
        }

        private void 设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Attaches tabPage1 and detaches the pages listed here. tabPage6, tabPage12, tabPage15
            // and tabPage16 are not assigned, so they keep whatever parent they had before the
            // click.
            tabPage0.Parent = null;
            tabPage1.Parent = this.tabControl;
            tabPage2.Parent = null;
            tabPage3.Parent = null;
            tabPage4.Parent = null;
            tabPage5.Parent = null;

            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage11.Parent = null;
            tabPage13.Parent = null;
            tabPage14.Parent = null;
            tabPage19.Parent = null;
            tabPage20.Parent = null;
            tabPage21.Parent = null;
        }

        private void 功能控制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Attaches tabPage2. As in the previous handler, the pages not named here keep their
            // current parent.
            tabPage0.Parent = null;
            tabPage1.Parent = null;
            tabPage2.Parent = this.tabControl;
            tabPage3.Parent = null;
            tabPage4.Parent = null;
            tabPage5.Parent = null;

            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage11.Parent = null;
            tabPage13.Parent = null;
            tabPage14.Parent = null;
            tabPage19.Parent = null;
            tabPage20.Parent = null;
            tabPage21.Parent = null;
        }
        private void 按键ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Attaches tabPage3 and detaches the other pages it lists.
            tabPage0.Parent = null;
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage3.Parent = this.tabControl;
            tabPage4.Parent = null;
            tabPage5.Parent = null;

            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage11.Parent = null;
            tabPage13.Parent = null;
            tabPage14.Parent = null;
            tabPage19.Parent = null;
            tabPage20.Parent = null;
            tabPage21.Parent = null;
        }

        private void 菜单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Attaches tabPage4. The statement for tabPage3 comes after the attach, but the order
            // does not matter because each assignment affects only its own page.
            tabPage0.Parent = null;
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage4.Parent = this.tabControl;
            tabPage3.Parent = null;
            tabPage5.Parent = null;

            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage11.Parent = null;
            tabPage13.Parent = null;
            tabPage14.Parent = null;
            tabPage19.Parent = null;
            tabPage20.Parent = null;
            tabPage21.Parent = null;
        }

        private void 提示音指示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Attaches tabPage5 and detaches the other pages it lists.
            tabPage0.Parent = null;
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage5.Parent = this.tabControl;
            tabPage4.Parent = null;
            tabPage3.Parent = null;

            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage11.Parent = null;
            tabPage13.Parent = null;
            tabPage14.Parent = null;
            tabPage19.Parent = null;
            tabPage20.Parent = null;
            tabPage21.Parent = null;
        }

        private void 区域1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Attaches tabPage7. The next handler does exactly the same, so both of these menu
            // items lead to the same page.
            tabPage0.Parent = null;
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage7.Parent = this.tabControl;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            tabPage3.Parent = null;

            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage11.Parent = null;
            tabPage13.Parent = null;
            tabPage14.Parent = null;
            tabPage19.Parent = null;
            tabPage20.Parent = null;
            tabPage21.Parent = null;
        }

        private void 区域2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same assignments as the handler above: tabPage7 is attached and the listed pages are
            // detached.
            tabPage0.Parent = null;
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage7.Parent = this.tabControl;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            tabPage3.Parent = null;

            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage11.Parent = null;
            tabPage13.Parent = null;
            tabPage14.Parent = null;
            tabPage19.Parent = null;
            tabPage20.Parent = null;
            tabPage21.Parent = null;
        }

        private void 基本设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Attaches tabPage11. The handler ending in ToolStripMenuItem1 further down repeats
            // these assignments, so both menu entries open the same page.
            tabPage0.Parent = null;
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage11.Parent = this.tabControl; 
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage3.Parent = null;

            tabPage13.Parent = null;
            tabPage14.Parent = null;
            tabPage19.Parent = null;
            tabPage20.Parent = null;
            tabPage21.Parent = null;
        }

        private void 联系人ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Attaches tabPage13, a page also shown by the matching handler ending in
            // ToolStripMenuItem1.
            tabPage0.Parent = null;
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage13.Parent = this.tabControl;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage11.Parent = null;
            tabPage3.Parent = null;

            tabPage14.Parent = null;
            tabPage19.Parent = null;
            tabPage20.Parent = null;
            tabPage21.Parent = null;
        }

        private void 组呼ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Attaches tabPage14, a page also shown by the matching handler ending in
            // ToolStripMenuItem1.
            tabPage0.Parent = null;
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage14.Parent = this.tabControl;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage11.Parent = null;
            tabPage13.Parent = null;
            tabPage3.Parent = null;

            tabPage19.Parent = null;
            tabPage20.Parent = null;
            tabPage21.Parent = null;
        }

        private void 基本设置ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Duplicate of the tabPage11 handler above, wired to a second menu item.
            tabPage0.Parent = null;
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage11.Parent = this.tabControl;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage3.Parent = null;

            tabPage13.Parent = null;
            tabPage14.Parent = null;
            tabPage19.Parent = null;
            tabPage20.Parent = null;
            tabPage21.Parent = null;
        }

        private void 联系人ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Duplicate of the tabPage13 handler above, wired to a second menu item.
            tabPage0.Parent = null;
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage13.Parent = this.tabControl;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage11.Parent = null;
            tabPage3.Parent = null;

            tabPage14.Parent = null;
            tabPage19.Parent = null;
            tabPage20.Parent = null;
            tabPage21.Parent = null;
        }

        private void 组呼ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Duplicate of the tabPage14 handler above, wired to a second menu item.
            tabPage0.Parent = null;
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage14.Parent = this.tabControl;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage11.Parent = null;
            tabPage13.Parent = null;
            tabPage3.Parent = null;

            tabPage19.Parent = null;
            tabPage20.Parent = null;
            tabPage21.Parent = null;
        }

        private void dMR参数设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Attaches tabPage20 and detaches every other page in the full list.
            tabPage0.Parent = null;
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage3.Parent = null;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            tabPage6.Parent = null;
            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage16.Parent = null;
            tabPage11.Parent = null;
            tabPage13.Parent = null;
            tabPage14.Parent = null;
            tabPage12.Parent = null;
            tabPage15.Parent = null;
            tabPage19.Parent = null;
            tabPage20.Parent = this.tabControl;
            tabPage21.Parent = null;
        }

        private void dPMR参数设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Attaches tabPage19 and detaches every other page in the full list, the same set the
            // tabPage20 handler clears.
            tabPage0.Parent = null;
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage3.Parent = null;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            tabPage6.Parent = null;
            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage16.Parent = null;
            tabPage11.Parent = null;
            tabPage13.Parent = null;
            tabPage14.Parent = null;
            tabPage12.Parent = null;
            tabPage15.Parent = null;
            tabPage19.Parent = this.tabControl;
            tabPage20.Parent = null;
            tabPage21.Parent = null;
        }
    }
}
