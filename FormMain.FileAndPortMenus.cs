/*
 * Handles the main window's radio, file, port and language menus. A radio read needs three things
 * in order: a protocol check, the user's confirmation and an open port. The COM Port dropdown is
 * rebuilt from the system port list each time it is opened. Choosing a port closes the old one,
 * opens the new one and refreshes the menu. getPortDeviceName matches WMI device names against
 * serialPort, comport_name and current_COM_key. The last two helpers keep two key-name lists in
 * step.
 */
using System.IO.Ports;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using System.Resources;
using System.Globalization;
using Microsoft.Win32;
using System.Management;

using ZALRIVIA.EvriRix.Properties;

namespace ZALRIVIA.EvriRix
{
    /// <summary>
    /// 主窗口信息，关联了主频的UserDevice，主窗口通过调用UserDevice读频。
    /// </summary>
    public partial class FormMain : Form
    {
        // 读频按键被点击
        private void 读频ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((ToolStripMenuItem)sender).Enabled = false;
            byte[] digital_support = new byte[1];
            // The sender item is disabled from the top of the handler to its last line, so repeat
            // clicks during a read are ignored. Every path that does not throw, including cancel
            // or a closed port, falls through to re-enable it.
            if (check_current_dig_protocol_type_change_fromRadio(digital_support) == true)
            {
                bool msgboxresult;
                string notice = res.GetString("READ_CONFIRM_DIALOG_STR[0]");
                string title = res.GetString("READ_CONFIRM_DIALOG_STR[1]");
                // msgbox_systemp picks the stock MessageBox or the custom MsgboxShow. Either way
                // msgboxresult is true only when OK is chosen.
                if (msgbox_systemp == true)
                {
                    msgboxresult = (MessageBox.Show(notice, title,
                                                        MessageBoxButtons.OKCancel) == DialogResult.OK);
                }
                else
                {
                    msgboxresult = MsgboxShow(title, res.GetString("MSGBOX_STR_OK"),
                                                     res.GetString("MSGBOX_STR_CANCEL"),
                                                     notice);
                }
                if (msgboxresult == true)
                {
                    // A true result from select_commport is not taken to mean the port is open, so
                    // IsOpen is still checked before reading.
                    bool ret = select_commport();
                    if (ret == true)
                    {
                        if (serialPort.IsOpen == true)
                        {
                            // The read comes before save_to_view, so the view is refreshed with
                            // the data just read.
                            read_click();

                            Console.WriteLine("____");
                            save_to_view();
                            tabControl.Focus();
                        }
                        else
                        {
                            // With a closed port the user gets the MESSAGEBOX_STR[8]/[9] notice
                            // and nothing is read.
                            string msg_content = res.GetString("MESSAGEBOX_STR[8]");
                            string msg_title = res.GetString("MESSAGEBOX_STR[9]");
                            MsgboxShow_NoCancel_NoReturn(msg_title, msg_content);
                        }

                    }
                }
            }
            ((ToolStripMenuItem)sender).Enabled = true;
        }
        // 退出应用程序
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        // 新建配置文件
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        // 打开配置文件
        private void openToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            ((ToolStripMenuItem)sender).Enabled = false;
            // endedit_all runs first so any edit in progress is ended before the file is loaded.
            endedit_all();
            open_datafile();
            tabControl.Focus();
            ((ToolStripMenuItem)sender).Enabled = true;
        }
        // 保存配置文件
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((ToolStripMenuItem)sender).Enabled = false;
            // Edits are ended before saving so an edit still in progress is handled before
            // save_datafile runs.
            endedit_all();
            save_datafile();
            tabControl.Focus();
            ((ToolStripMenuItem)sender).Enabled = true;
        }
        private void 另存为ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        private void cOMPortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The SerialComm registry key only gates whether the list is built. The names shown
            // come from SerialPort.GetPortNames.
            RegistryKey keyCom = Registry.LocalMachine.OpenSubKey("Hardware\\DeviceMap\\SerialComm");
            if (keyCom != null)
            {
                string[] sSubKeys = SerialPort.GetPortNames();
                int k = 0;
                List<string> portSerials = new List<string>();
                foreach (string sName in sSubKeys)
                {
                    ToolStripMenuItem item;
                    string comname = (string)keyCom.GetValue(sName);
                    comname = sName;

                    // Empty or repeated names are skipped without advancing k. This way k counts
                    // only the names that actually fill a menu slot.
                    if ((portSerials.Count > 0 && portSerials.Contains(comname)) || comname == "")
                    {
                        continue;
                    }

                    // Existing dropdown items are reused by position and only relabeled. A new
                    // item is created only when k passes the current item count.
                    if (k >= this.cOMPortToolStripMenuItem.DropDownItems.Count)
                    {
                        item = new System.Windows.Forms.ToolStripMenuItem();
                        item.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
                        item.Name = "commportToolStripMenuItem" + comname;
                        item.Size = new System.Drawing.Size(152, 22);
                        item.Click += new System.EventHandler(toolstrip_Click);
                        item.Text = comname;
                        if (comport_name == comname)
                        {
                            // The Ok2 image marks the item whose text equals comport_name; every
                            // other item has its image cleared.
                            item.Image = global::ZALRIVIA.EvriRix.Properties.Resources.Ok2;
                        }
                        else
                        {
                            item.Image = null;
                        }
                        this.cOMPortToolStripMenuItem.DropDownItems.Add(item);
                    }
                    else
                    {
                        item = (ToolStripMenuItem)(this.cOMPortToolStripMenuItem.DropDownItems[k]);
                        item.Text = comname;
                        if (comport_name == comname)
                        {
                            item.Image = global::ZALRIVIA.EvriRix.Properties.Resources.Ok2;
                        }
                        else
                        {
                            item.Image = null;
                        }
                    }
                    // ShowDropDown is called once per listed port, so the dropdown opens whenever
                    // at least one name is accepted.
                    this.cOMPortToolStripMenuItem.ShowDropDown();
                    portSerials.Add(comname);
                    k++;
                }
                // Items left over from an earlier, longer list are trimmed. RemoveAt(k) is
                // repeated because each removal shifts the next item into index k. Example: 5
                // items and k = 2 give count = 3, and index 2 is removed three times.
                if (k < this.cOMPortToolStripMenuItem.DropDownItems.Count)
                {
                    int count = this.cOMPortToolStripMenuItem.DropDownItems.Count - k;
                    for (int n = 0; n < count; n++)
                    {
                        this.cOMPortToolStripMenuItem.DropDownItems.RemoveAt(k);
                    }
                }
            }
        }

        private void toolstrip_Click(object sender, EventArgs e)
        {
            // Closes the previously selected port before switching. If the close throws, the user
            // is told the port was disconnected; the switch goes on only if the port is closed.
            if (comport_name != "")
            {
                try
                {
                    if (serialPort != null)
                    {
                        Console.WriteLine("close");
                        serialPort.Close();
                    }
                }
                catch
                {
                    Console.WriteLine("退出");
                    if (msgbox_systemp == true)
                    {
                        MessageBox.Show("Port disconnected", "Error");
                    }
                    else
                    {
                        MsgboxShow_NoCancel("Port disconnected", "Error");
                    }
                    if (serialPort.IsOpen) return;
                }
            }
            // The new port name is the clicked item's text. It is put on serialPort before
            // commport_reselect opens it.
            comport_name = ((ToolStripMenuItem)sender).Text;
            serialPort.PortName = comport_name;
            commport_reselect();

            // The dropdown handler is called directly to rebuild the list, so the Ok2 mark moves
            // to the newly chosen port.
            cOMPortToolStripMenuItem_Click(cOMPortToolStripMenuItem, e);
        }
        /// <summary>
        /// Scans Plug and Play devices whose name contains "(COM" and reads the port name from the
        /// parentheses. With messagetype 1 it may adopt a port when none is chosen. With
        /// messagetype 0 it clears the choice if the chosen port is no longer listed.
        /// </summary>
        private void getPortDeviceName(int messagetype)
        {
            coms.Clear();
            bool find_com_in_devicemanager = false;
            using (var searcher = new ManagementObjectSearcher("select * from Win32_PnPEntity where Name like '%(COM%'"))
            {
                ManagementObjectCollection myCollection = searcher.Get();
                foreach (var device in myCollection)
                {
                    if (device.Properties["Name"].Value != null)
                    {
                        string tmp = device.Properties["Name"].Value.ToString();

                        int index1 = tmp.LastIndexOf("(");
                        int index2 = tmp.IndexOf(")");

                        // Keeps the text between the last "(" and the last character, assuming
                        // the name ends in ")". For "USB Serial Port (COM3)" this gives "COM3",
                        // and the device name before it is "USB Serial Port" without the trailing
                        // space.
                        string comstr = tmp.Substring(index1 + 1, tmp.Length - index1 - 2);
                        string device_name = tmp.Substring(0, index1 - 1);
                        // A device matching serialPort's current name, other than COM1, sets
                        // current_COM_key to messagetype, but only while the port is closed.
                        if (comstr == serialPort.PortName && comstr != "COM1")
                        {
                            if (serialPort.IsOpen == false)
                            {
                                current_COM_key = messagetype;
                            }
                        }
                        // Only the first device can be adopted. Once comport_name is set it is no
                        // longer empty, so later devices do not replace it. Example: COM3 then
                        // COM5 listed, nothing chosen, messagetype 1, so COM3 is kept.
                        if (comport_name == "" && serialPort.IsOpen == false && messagetype == 1)
                        {
                            comport_name = comstr;
                            serialPort.PortName = comport_name;
                        }
                        if (comstr == comport_name)
                        {
                            find_com_in_devicemanager = true;
                            
                        }
                    }
                }
                // The flag is checked only after every device has been seen, so a port listed
                // anywhere in the results keeps the current choice.
                if (find_com_in_devicemanager == false && messagetype == 0)
                {
                    current_COM_key = 0;
                    comport_name = "";
                }
            }
        }
        /// <summary>
        /// DtrEnable and PortName are set before Open so they apply to the new connection.
        /// select_commport runs only after Open has returned.
        /// </summary>
        private void commport_reselect()
        {
            serialPort.DtrEnable = true;
            serialPort.PortName = comport_name;
            serialPort.Open();
            select_commport();
        }
        private void iSPToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The ISP dialog is shown only while the port is open. Its result is not acted on.
            if (serialPort.IsOpen == true)
            {
                FormISP fisp = new FormISP(device, lang);
                if (fisp.ShowDialog() == DialogResult.OK)
                {
                }
            }
            else
            {
                // Same not-connected notice as the read handler, using the MESSAGEBOX_STR[8]/[9]
                // strings.
                string msg_content = res.GetString("MESSAGEBOX_STR[8]");
                string msg_title = res.GetString("MESSAGEBOX_STR[9]");
                MsgboxShow_NoCancel_NoReturn(msg_title, msg_content);
            }
        }

        private void resetRadiosConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Besides ending edits and returning focus, this handler changes nothing else.
            endedit_all();
            tabControl.Focus();
        }


        private void 简体中文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each language handler follows the same order. It sets the thread's UI culture, then
            // lang and help_dir, then calls ApplyResource. Next it checks its own item and
            // unchecks the other three, and finally passes lang to runningVP. No handler here
            // checks toolStripMenuItemRU.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("zh-CN");
            lang = LanguageEnum.CHS;
            help_dir = "/help doc";
            ApplyResource();
            简体中文ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            繁体中文ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            英文ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            toolStripMenuItemRU.CheckState = System.Windows.Forms.CheckState.Unchecked;
            runningVP.updateLanguage(lang);
        }

        private void 繁体中文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("zh-TW");
            lang = LanguageEnum.TW;
            // Both Chinese variants share the same help directory and differ only in culture and
            // lang.
            help_dir = "/help doc";
            ApplyResource();
            简体中文ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            繁体中文ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            英文ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            toolStripMenuItemRU.CheckState = System.Windows.Forms.CheckState.Unchecked;
            runningVP.updateLanguage(lang);
        }

        private void 英文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en");
            lang = LanguageEnum.EN;
            // English is the only handler here that points help_dir at a separate help folder.
            help_dir = "/help doc-En";
            ApplyResource();
            简体中文ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            繁体中文ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            英文ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            toolStripMenuItemRU.CheckState = System.Windows.Forms.CheckState.Unchecked;
            runningVP.updateLanguage(lang);
        }


        // 给按住不短的按键添加进入list中
        private void ctlkeyStrAdd(string key)
        {
            // The Contains checks keep each key at most once per list. Adding a key that is
            // already held leaves both lists unchanged.
            if (!(CTLKEY_STR.Contains(key)))
            {
                CTLKEY_STR.Add(key);
            }
            if (!(CTLKEY_STR_SHORT_PRESS.Contains(key)))
            {
                CTLKEY_STR_SHORT_PRESS.Add(key);
            }
        }

        // 给松开的按键从list中删除
        private void ctlkeyStrRemove(string key)
        {
            // Both lists are cleared of the key independently, so a key missing from one list is
            // still removed from the other. A key in neither list changes nothing.
            if (CTLKEY_STR.Contains(key))
            {
                CTLKEY_STR.Remove(key);
            }

            if (CTLKEY_STR_SHORT_PRESS.Contains(key))
            {
                CTLKEY_STR_SHORT_PRESS.Remove(key);
            }
        }
    }
}
