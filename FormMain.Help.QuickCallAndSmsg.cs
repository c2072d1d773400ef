/*
 * Event handlers of the main form that do three kinds of work. Every MouseClick handler here
 * points webBrowser1 at a local help page built from Application.StartupPath and help_dir, and
 * help_dir is also set by the Russian menu handler here, so help follows the chosen language
 * folder. Changed, Leave and Validated handlers keep dependent controls consistent and rewrite
 * typed values into allowed forms. Scan lists, auto scan and VOX lock each other, voice type
 * chooses between CTCSS and DCS entry, and ID, DCS, password and empty numeric boxes are passed
 * through IDcheck, DCSCodecheck, device.Passwordcheck and NumericNullCheck. Two buttons talk to
 * the device over the serial port through device.FW_Ctl and device.FW_READ: one sends a mapping
 * value, the other reads mapping bytes back into sixteen text boxes.
 */
#region
using System;
using System.Data;
using System.Windows.Forms;
#endregion


namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Clicking the control shows its help page. The URL joins Application.StartupPath,
        /// help_dir and a path relative to the help folder, so the same handler opens whichever
        /// language folder help_dir names at that moment; the other help handlers below differ only
        /// in the relative page.
        /// </summary>
        private void comboBox_baseinfo_quicklycall_callmode4_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/Buttons/02_QuicklyCall_CallMode.htm");
        }

        /// <summary>
        /// The fifth call-mode box opens the same page as the fourth, so editing that one page
        /// changes help for both boxes.
        /// </summary>
        private void comboBox_baseinfo_quicklycall_callmode5_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/Buttons/02_QuicklyCall_CallMode.htm");
        }

        /// <summary>
        /// The short-message grid and its add, insert and remove buttons each open a page from the
        /// same smsg help folder.
        /// </summary>
        private void dataGridView_smsg_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/smsg/01_smsglist.htm");
        }

        private void button_smsg_add_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/smsg/02_Add.htm");
        }

        private void button_smsginsert_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/smsg/03_Insert.htm");
        }

        private void button_smsgremove_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/smsg/04_Remove.htm");
        }

        private void checkBox_baseinfo_anacall_sounden_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox_baseinfo_anacall_sounden_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/Alerts_Indication/23_Analog_call.htm");
        }

        /// <summary>
        /// The call-end sound box opens the private-call page of the Alerts_Indication folder
        /// rather than a page of its own, so that page serves both settings.
        /// </summary>
        private void checkBox_baseinfo_callendsound_en_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/Alerts_Indication/04_Private_call.htm");
        }

        /// <summary>
        /// Index 0 of the scan-list box allows no auto scan, so the auto-scan box is cleared and
        /// locked. Any other index only unlocks it and does not restore a checked state; for
        /// example, moving from index 3 to 0 and back to 3 leaves auto scan unchecked.
        /// </summary>
        private void comboBox_ANA_SCANLISTNUM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_ANA_SCANLISTNUM.SelectedIndex == 0)
            {
                // Clearing comes before locking so the disabled box cannot keep a checked value.
                // If the box was checked, this raises its CheckedChanged event, and
                // checkBox_ANA_autoscan_en_CheckedChanged, when attached to it, then unlocks the
                // VOX box.
                checkBox_ANA_autoscan_en.Checked = false;
                checkBox_ANA_autoscan_en.Enabled = false;
            }
            else
            {
                checkBox_ANA_autoscan_en.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule as the analog scan-list handler, applied to the dPMR scan-list and auto-scan
        /// boxes.
        /// </summary>
        private void comboBox_DPMR_SCANLISTNUM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_DPMR_SCANLISTNUM.SelectedIndex == 0)
            {
                checkBox_dpmr_autoscan_en.Checked = false;
                checkBox_dpmr_autoscan_en.Enabled = false;
            }
            else
            {
                checkBox_dpmr_autoscan_en.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule again for DMR. The three handlers are separate copies, so a change to the rule
        /// has to be made in each one.
        /// </summary>
        private void comboBox_DMR_SCANLISTNUM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_DMR_SCANLISTNUM.SelectedIndex == 0)
            {
                checkBox_dmr_autoscan_en.Checked = false;
                checkBox_dmr_autoscan_en.Enabled = false;
            }
            else
            {
                checkBox_dmr_autoscan_en.Enabled = true;
            }
        }

        /// <summary>
        /// Only index 2 of the backlight box unlocks the backlight-times box. Every other index
        /// disables it but keeps its number, so the value survives a switch away and back.
        /// </summary>
        private void comboBox_baseinfo_backlight_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_baseinfo_backlight.SelectedIndex == 2)
            {
                numericUpDown_baseinfo_backlight_times.Enabled = true;
            }
            else
            {
                numericUpDown_baseinfo_backlight_times.Enabled = false;
            }
        }

        private void comboBox_baseinfo_backlight_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/Alerts_Indication/25_Backlight.htm");
        }

        private void numericUpDown_baseinfo_backlight_times_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/Alerts_Indication/26_BacklightTimes.htm");
        }

        private void checkBox_baseinfo_callhangtimeled_en_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox_baseinfo_callhangtimeled_en_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/Alerts_Indication/27_CallHangtime_Led.htm");
        }

        /// <summary>
        /// Checking receive-only locks the VOX box and groupBox25 together with every control
        /// inside it. Unlike the auto-scan handlers, it does not clear the VOX box, so VOX keeps
        /// whatever checked state it had while locked.
        /// </summary>
        private void checkBox_DPMR_rxonly_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_DPMR_rxonly.Checked)
            {
                checkBox_dpmr_vox_en.Enabled = false;
                groupBox25.Enabled = false;
            }
            else
            {
                checkBox_dpmr_vox_en.Enabled = true;
                groupBox25.Enabled = true;
            }
        }

        /// <summary>
        /// On the dPMR channel, auto scan and VOX exclude each other. Checking auto scan clears and
        /// locks VOX. Unchecking auto scan only unlocks VOX, and the earlier VOX value is not
        /// restored.
        /// </summary>
        private void checkBox_dpmr_autoscan_en_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_dpmr_autoscan_en.Checked)
            {
                // The VOX box is cleared before it is disabled, for the same reason as in the
                // scan-list handlers: a disabled box must not keep a checked value.
                checkBox_dpmr_vox_en.Checked = false;
                checkBox_dpmr_vox_en.Enabled = false;
            }
            else
            {
                checkBox_dpmr_vox_en.Enabled = true;
            }
        }

        /// <summary>
        /// Same exclusion between auto scan and VOX for the analog channel.
        /// </summary>
        private void checkBox_ANA_autoscan_en_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ANA_autoscan_en.Checked)
            {
                checkBox_ANA_vox_en.Checked = false;
                checkBox_ANA_vox_en.Enabled = false;
            }
            else
            {
                checkBox_ANA_vox_en.Enabled = true;
            }
        }

        /// <summary>
        /// Same exclusion between auto scan and VOX for the DMR channel.
        /// </summary>
        private void checkBox_dmr_autoscan_en_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_dmr_autoscan_en.Checked)
            {
                checkBox_dmr_vox_en.Checked = false;
                checkBox_dmr_vox_en.Enabled = false;
            }
            else
            {
                checkBox_dmr_vox_en.Enabled = true;
            }
        }

        private void toolStrip_second_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// This DMR channel box takes its help from the 04_Channel folder, not from the
        /// general-configuration folder used by the handlers above.
        /// </summary>
        private void checkBox_DMR_vt_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DMR_Digital Channel/28_TDMAAdaption.htm");
        }

        private void numericUpDown_dmr_rxfreq_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends the value in numericUpDown_module_chmappingsetting to the device in one FW_Ctl
        /// command. On success it waits, then advances the spin box to the next value so repeated
        /// clicks walk through 1 to 16. Failure and no-connection cases only show a message box.
        /// </summary>
        private void button_chmappingsetting_Click(object sender, EventArgs e)
        {
            // button_getchvalue stays disabled for the whole exchange, including the pause, and is
            // enabled again at the end of every path that returns normally.
            this.button_getchvalue.Enabled = false;

            // The && short-circuits, so serialPort.IsOpen is only read after select_commport()
            // returns true. Either test failing goes to the no-connection message.
            if (select_commport() && serialPort.IsOpen)
            {
                bool ret;
                // The command is three bytes: two fixed leading bytes and the spin box value.
                byte[] send = new byte[3];
                send[0] = (byte)0x02;
                send[1] = (byte)0x00;
                // The explicit decimal-to-byte cast throws OverflowException for values outside 0
                // to 255, so the spin box range must stay inside that span.
                send[2] = (byte)(numericUpDown_module_chmappingsetting.Value);
                ret = device.FW_Ctl(send);
                if (ret)
                {
                    // Sleep runs on the UI thread, so the form neither repaints nor takes input
                    // for these 300 ms.
                    System.Threading.Thread.Sleep(300);
                    // Values below 16 step up by one and 16 or more wrap to 1; for example 5
                    // becomes 6 and 16 becomes 1. Setting Value outside Minimum..Maximum throws
                    // ArgumentOutOfRangeException, so 1 and every value up to 16 must lie in the
                    // box's range.
                    numericUpDown_module_chmappingsetting.Value = (numericUpDown_module_chmappingsetting.Value) < 16 ? numericUpDown_module_chmappingsetting.Value + 1 : 1;

                }
                else
                {
                    MsgboxShow_NoCancel_NoReturn("Error！", "Get Channel Mapping Value Failed!Please try again!");
                }
            }
            else
            {
                // Both strings are looked up by key in res, so their text follows the current UI
                // culture that the language menu sets.
                string caption   = res.GetString("MESSAGEBOX_STR[8]");
                string noconnect = res.GetString("MESSAGEBOX_STR[9]");
                MsgboxShow_NoCancel_NoReturn(noconnect, caption);
            }
            this.button_getchvalue.Enabled = true;
        }

        private void panel31_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Sends a fixed three-byte command, then reads the MODULESETUP_TYPE block and copies up to
        /// sixteen bytes from a computed offset into the mapping text boxes. The block must be
        /// longer than 8 bytes and long enough to hold the whole field. Otherwise a read-failure
        /// message is shown and no text box changes.
        /// </summary>
        private void button_chmappingsetting_Click_1(object sender, EventArgs e)
        {
            // The clicked button is locked for the exchange and re-enabled at the end of every
            // path that returns normally.
            button_chmappingsetting.Enabled = false;
            if (select_commport() && serialPort.IsOpen)
            {
                bool ret;
                byte[] send = new byte[3];

                send[0] = (byte)2;
                send[1] = (byte)1;
                send[2] = (byte)0;
                // Unlike the other mapping handler, all three bytes of this command are fixed and
                // no spin box value is sent.
                ret = device.FW_Ctl(send);
                if (ret)
                {
                    byte[] ch_mapping;

                    // The read is only attempted after FW_Ctl succeeds. A null result and a block
                    // of 8 bytes or fewer are both treated as a failed read.
                    ch_mapping = device.FW_READ(ParameterType.MODULESETUP_TYPE, 0);
                    if ((ch_mapping != null) && (ch_mapping.Length > 8))
                    {
                        int readindex = 0;
                        int datalen;

                        // The offset skips five leading fields, each taking its length from
                        // ModuleSetupInfoLenTable plus one extra byte, then one more byte and then
                        // 8 bytes. For example, if the first five table entries were each 2,
                        // readindex would be 5 × 3 + 1 + 8 = 24.
                        for (int i = 0; i < 5; i++)
                        {
                            readindex += device.ModuleSetupInfoLenTable[i] + 1;
                        }
                        readindex += 1;
                        readindex += 8;
                        // The sixth table entry gives the number of mapping bytes to copy.
                        datalen = device.ModuleSetupInfoLenTable[5];
                        // This bounds check keeps every index readindex + i inside the array. With
                        // readindex 24 and datalen 16, the block needs at least 40 bytes.
                        if (ch_mapping.Length >= readindex + datalen)
                        {
                            // Byte i goes to textBox_module_chmappingbuff{i} as a decimal number.
                            // Bytes past index 15 have no box and are skipped, and when datalen is
                            // below 16 the remaining boxes keep their old text.
                            for (int i = 0; i < datalen; i++)
                            {
                                if (i == 0)
                                {
                                    textBox_module_chmappingbuff0.Text = ch_mapping[readindex + i].ToString();
                                }
                                else if (i == 1)
                                {
                                    textBox_module_chmappingbuff1.Text = ch_mapping[readindex + i].ToString();
                                }
                                else if (i == 2)
                                {
                                    textBox_module_chmappingbuff2.Text = ch_mapping[readindex + i].ToString();
                                }
                                else if (i == 3)
                                {
                                    textBox_module_chmappingbuff3.Text = ch_mapping[readindex + i].ToString();
                                }
                                else if (i == 4)
                                {
                                    textBox_module_chmappingbuff4.Text = ch_mapping[readindex + i].ToString();
                                }
                                else if (i == 5)
                                {
                                    textBox_module_chmappingbuff5.Text = ch_mapping[readindex + i].ToString();
                                }
                                else if (i == 6)
                                {
                                    textBox_module_chmappingbuff6.Text = ch_mapping[readindex + i].ToString();
                                }
                                else if (i == 7)
                                {
                                    textBox_module_chmappingbuff7.Text = ch_mapping[readindex + i].ToString();
                                }
                                else if (i == 8)
                                {
                                    textBox_module_chmappingbuff8.Text = ch_mapping[readindex + i].ToString();
                                }
                                else if (i == 9)
                                {
                                    textBox_module_chmappingbuff9.Text = ch_mapping[readindex + i].ToString();
                                }
                                else if (i == 10)
                                {
                                    textBox_module_chmappingbuff10.Text = ch_mapping[readindex + i].ToString();
                                }
                                else if (i == 11)
                                {
                                    textBox_module_chmappingbuff11.Text = ch_mapping[readindex + i].ToString();
                                }
                                else if (i == 12)
                                {
                                    textBox_module_chmappingbuff12.Text = ch_mapping[readindex + i].ToString();
                                }
                                else if (i == 13)
                                {
                                    textBox_module_chmappingbuff13.Text = ch_mapping[readindex + i].ToString();
                                }
                                else if (i == 14)
                                {
                                    textBox_module_chmappingbuff14.Text = ch_mapping[readindex + i].ToString();
                                }
                                else if (i == 15)
                                {
                                    textBox_module_chmappingbuff15.Text = ch_mapping[readindex + i].ToString();
                                }
                            }

                            // The success message is shown only after the offset and length checks
                            // pass and the boxes have been filled.
                            MsgboxShow_NoCancel_NoReturn("Channel Mapping Setting successful!");
                        }
                        else
                        {
                            MsgboxShow_NoCancel_NoReturn("Error!", "Channel Mapping Reading Failed!Please try again!");
                        }

                    }
                    else
                    {
                        MsgboxShow_NoCancel_NoReturn("Error!", "Channel Mapping Reading Failed!Please try again!");
                    }
                }
                else
                {
                    MsgboxShow_NoCancel_NoReturn("Error!", "Channel Mapping Setting Failed!Please try again!");
                }
            }
            else
            {
                string caption = res.GetString("MESSAGEBOX_STR[8]");
                string noconnect = res.GetString("MESSAGEBOX_STR[9]");
                MsgboxShow_NoCancel_NoReturn(noconnect, caption);
            }
            button_chmappingsetting.Enabled = true;
        }

        /// <summary>
        /// The cable-headset and VOX-headset boxes open pages from the Setting folder rather than
        /// Alerts_Indication.
        /// </summary>
        private void checkBox_baseinfo_cableheadset_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/Setting/11_LineControlEarphone.htm");
        }

        private void checkBox_baseinfo_voxheadset_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/Setting/12_VOXearphone.htm");
        }

        /// <summary>
        /// Only digits and backspace reach the box. Setting Handled to true swallows any other key.
        /// Text pasted into the box does not pass through KeyPress, so it is not filtered here.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 输入的为数字0-9或回格则接受，否则不接 
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The TX voice type decides which code field is editable. Index 0 resets CTCSS to 67 and
        /// DCS to "023" and locks both. Index 1 unlocks CTCSS and resets and locks DCS. Any other
        /// index resets and locks CTCSS and unlocks DCS.
        /// </summary>
        private void comboBox_bsbaseinfo_txvocietype_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_bsbaseinfo_txvocietype.SelectedIndex == 0)
            {                              
                // Setting Value throws ArgumentOutOfRangeException if 67 lies outside the spin
                // box's Minimum..Maximum.
                numericUpDown_bsbaseinfo_txctcss.Value = 67;
                textBox_bsbaseinfo_txdcs.Text = "023";
                numericUpDown_bsbaseinfo_txctcss.Enabled = false;
                textBox_bsbaseinfo_txdcs.Enabled = false;                  
            }
            else if (comboBox_bsbaseinfo_txvocietype.SelectedIndex == 1)
            {
                // Index 1 leaves the CTCSS value as it was and only resets the locked DCS field,
                // so a previously typed CTCSS value survives.
                textBox_bsbaseinfo_txdcs.Text = "023";
                numericUpDown_bsbaseinfo_txctcss.Enabled = true;
                textBox_bsbaseinfo_txdcs.Enabled = false;
            }
            else 
            {
                // With DCS selected, the DCS text is left as typed and only the locked CTCSS value
                // is reset.
                numericUpDown_bsbaseinfo_txctcss.Value = 67;
                numericUpDown_bsbaseinfo_txctcss.Enabled = false;
                textBox_bsbaseinfo_txdcs.Enabled = true;
            }
            
            
        }

        /// <summary>
        /// Same three-way rule as the TX handler, applied to the RX CTCSS and DCS controls.
        /// </summary>
        private void comboBox_bsbaseinfo_rxvoicetype_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_bsbaseinfo_rxvoicetype.SelectedIndex == 0)
            {                                  
                numericUpDown_bsbaseinfo_rxctcss.Value = 67;
                textBox_bsbaseinfo_rxdcs.Text = "023";
                numericUpDown_bsbaseinfo_rxctcss.Enabled = false;
                textBox_bsbaseinfo_rxdcs.Enabled = false;                
            }
            else if (comboBox_bsbaseinfo_rxvoicetype.SelectedIndex == 1)
            {
                textBox_bsbaseinfo_rxdcs.Text = "023";
                numericUpDown_bsbaseinfo_rxctcss.Enabled = true;
                textBox_bsbaseinfo_rxdcs.Enabled = false;
            }  
            else                     
            {
                numericUpDown_bsbaseinfo_rxctcss.Value = 67;
                numericUpDown_bsbaseinfo_rxctcss.Enabled = false;
                textBox_bsbaseinfo_rxdcs.Enabled = true;
            }
        }

        /// <summary>
        /// Each combination-key box enables its channel-number spin box. The number is kept while
        /// the spin box is disabled, so re-checking the box shows the earlier value.
        /// </summary>
        private void checkBox_bsbaseinfo_combinkey1_ch_en_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_bsbaseinfo_combinkey1_chnumber.Enabled = checkBox_bsbaseinfo_combinkey1_ch_en.Checked;
        }

        private void checkBox_bsbaseinfo_combinkey2_ch_en_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_bsbaseinfo_combinkey2_chnumber.Enabled = checkBox_bsbaseinfo_combinkey2_ch_en.Checked;
        }

        private void checkBox_bsbaseinfo_combinkey3_ch_en_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_bsbaseinfo_combinkey3_chnumber.Enabled = checkBox_bsbaseinfo_combinkey3_ch_en.Checked;
        }

        private void checkBox_bsbaseinfo_combinkey4_ch_en_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_bsbaseinfo_combinkey4_chnumber.Enabled = checkBox_bsbaseinfo_combinkey4_ch_en.Checked;
        }

        private void checkBox_bsbaseinfo_combinkey5_ch_en_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_bsbaseinfo_combinkey5_chnumber.Enabled = checkBox_bsbaseinfo_combinkey5_ch_en.Checked;
        }

        private void checkBox_bsbaseinfo_combinkey6_ch_en_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_bsbaseinfo_combinkey6_chnumber.Enabled = checkBox_bsbaseinfo_combinkey6_ch_en.Checked;
        }

        /// <summary>
        /// Leaving the DMR own-ID box rewrites its text through IDcheck in mode 0x01, which gives 8
        /// digits.
        /// </summary>
        private void textBox_dmrbaseinfo_ownid_Leave(object sender, EventArgs e)
        {
            textBox_dmrbaseinfo_ownid.Text = IDcheck(textBox_dmrbaseinfo_ownid.Text , 0x01);
        }

        /// <summary>
        /// Returns the ID text clamped and left-padded with zeros to a width chosen by dmrdpmrmode:
        /// 0x01 gives 8, 0x00 gives 7, 0x02 gives 3, and any other mode gives 8. Empty text or a
        /// value of 0 becomes the mode's minimum. Mode 0x02 caps values above 254, and mode 0x01
        /// caps values above 16776415. For example, "42" in mode 0x01 passes both caps and returns
        /// "00000042".
        /// </summary>
        public string IDcheck(string idtext, int dmrdpmrmode)
        {
            string retr = idtext;
            int idlen;

            // The empty case never reaches the parse below. Each mode writes its minimum already
            // at full width.
            if (retr == "")//空为最小
            {
                if (dmrdpmrmode == 0x01)
                {
                    retr = "00000001";
                }
                else if (dmrdpmrmode == 0x00)
                {
                    retr = "0000001";
                }
                else if (dmrdpmrmode == 0x02)
                {
                    retr = "001";
                }
            }
            else
            {
                // Text that does not fit an int is clamped to the top when it is a positive
                // number, and to the minimum otherwise. The Leave handlers pass the raw text box
                // contents.
                int num;
                if (!int.TryParse(idtext, out num))
                {
                    decimal big;
                    num = (decimal.TryParse(idtext, out big) && big > 0) ? int.MaxValue : 0;
                }

                // A value of 0 falls back to the minimum, and so does text such as "abc" that
                // neither parse accepts. For example, mode 0x02 with "0" returns "001".
                if (num == 0)//小于最小值
                {
                    if (dmrdpmrmode == 0x01)
                    {
                        retr = "00000001";
                    }
                    else if (dmrdpmrmode == 0x00)
                    {
                        retr = "0000001";
                    }
                    else if (dmrdpmrmode == 0x02)
                    {
                        retr = "001";
                    }
                }
                else if (num > 254)//大于最大值
                {
                    
                    // Mode 0x02 has the 254 cap, so "300" returns "254". In modes 0x00 and 0x01 a
                    // value of 255 or more goes on to the larger bound below.
                    if (dmrdpmrmode == 0x02)
                    {
                        retr = "254";
                    }
                    else
                    {
                        // Only mode 0x01 is capped at this bound. "20000000" becomes "16776415",
                        // which already has 8 digits, so the padding below leaves it as it is.
                        if (num > 16776415)
                        {
                            if (dmrdpmrmode == 0x01)
                            {
                                retr = "16776415";
                            }
                        }                        
                       
                    }
                }
            }

            switch (dmrdpmrmode)
            {
                case 0x01:
                    idlen = 8;
                    break;
                case 0x00:
                    idlen = 7;
                    break;
                case 0x02:
                    idlen = 3;
                    break;
                default:
                    idlen = 8;
                    break;
            }

            // PadLeft only adds zeros up to idlen and never shortens the text, so text longer than
            // idlen is returned at its full length.
            return retr.PadLeft(idlen, '0');
        }

        /// <summary>
        /// The dPMR own ID uses mode 0x00, so the result has 7 digits.
        /// </summary>
        private void textBox_dpmrbaseinfo_ownid_Leave(object sender, EventArgs e)
        {
            textBox_dpmrbaseinfo_ownid.Text = IDcheck(textBox_dpmrbaseinfo_ownid.Text , 0x00);
        }

        /// <summary>
        /// Shared by the Validated handlers. When a spin box's text has been erased, both Value and
        /// Text are set back to Minimum; a box that still has text is left untouched.
        /// </summary>
        private void NumericNullCheck(object sender, EventArgs e)
        {
            // The sender must be a NumericUpDown. The casts here throw InvalidCastException for
            // any other control.
            UpDownBase obj = (UpDownBase)sender;

            if (String.IsNullOrEmpty(obj.Text))
            {
                ((NumericUpDown)sender).Value = ((NumericUpDown)sender).Minimum;
                // Text is written as well as Value so the box shows the minimum instead of staying
                // blank.
                obj.Text = ((NumericUpDown)sender).Minimum.ToString();
            }
        }


        /// <summary>
        /// Each Validated handler from here down only forwards to NumericNullCheck, so a spin box
        /// left empty takes its Minimum once validation finishes.
        /// </summary>
        private void numericUpDown_dmr_txfreq_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dmr_freq_offset_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dmr_rxfreq_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dmr_txcc_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dmr_rx_cc_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dmr_tx_resumetime_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void comboBox_dmr_tx_timeout_Validated(object sender, EventArgs e)
        {
        }

        private void numericUpDown_dpmr_txfreq_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dpmr_freq_offset_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dpmr_rxfreq_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dpmr_txcc_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dpmr_rx_cc_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void comboBox_dpmr_tx_timeout_Validated(object sender, EventArgs e)
        {
        }

        private void numericUpDown_dpmr_tx_resumetime_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_ANA_txfreq_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_ANA_freq_offset_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_ANA_rxfreq_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void comboBox_ANA_tx_timeout_Validated(object sender, EventArgs e)
        {
        }

        private void numericUpDown_ANA_tx_resumetime_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }


        private void numericUpDown_miscchhangtime_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dmrbaseinfo_indivhangtime_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dmrbaseinfo_cnnectwaittime_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dmrbaseinfo_connectrtxtimes_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dmrbaseinfo_smsgwaittime_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dmrinfo_smsgretxtimes_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dmrbasinfo_voicedelay_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dmrbaseinfo_fid_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dmrbaseinfo_voicelcheadernum_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dmrbaseinfo_ackpreamblenum_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dmrbaseinfo_connectpreamblenum_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_SCANLIST_HTIME_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dpmrbaseinfo_indivhangtime_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dpmrbaseinfo_cnnectwaittime_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dpmrbaseinfo_connectrtxtimes_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dpmrbaseinfo_smsgwaittime_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dpmrinfo_smsgretxtimes_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dpmrbasinfo_voicedelay_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dpmrbaseinfo_txpreambletime_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dpmrbaseinfo_smsgwaittime_Validated_1(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dpmrinfo_smsgretxtimes_Validated_1(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dpmrbasinfo_voicedelay_Validated_1(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_dpmrbaseinfo_txpreambletime_Validated_1(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }

        private void numericUpDown_baseinfo_pwrsavewaittime_Validated(object sender, EventArgs e)
        {
            NumericNullCheck(sender, e);
        }


        /// <summary>
        /// Switches the UI to Russian. It sets the thread's UI culture before ApplyResource runs
        /// and sets lang. help_dir is pointed at the English help folder, so help pages opened
        /// afterwards come from the English pages.
        /// </summary>
        private void toolStripMenuItemRU_Click(object sender, EventArgs e)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("ru-RU");

            lang = LanguageEnum.Russian;
            help_dir = "/help doc-En";
           
            ApplyResource();

            // The language menu items are cleared and checked here by hand, so only the Russian
            // item ends up checked.
            简体中文ToolStripMenuItem.CheckState = CheckState.Unchecked;
            繁体中文ToolStripMenuItem.CheckState = CheckState.Unchecked;
            英文ToolStripMenuItem.CheckState = CheckState.Unchecked;
            toolStripMenuItemRU.CheckState = CheckState.Checked;
        }

        /// <summary>
        /// Digits 0 to 7 and backspace reach the box. Enter normalizes the text at once through
        /// DCSCodecheck, just as leaving the box does. Every other key is swallowed. On Enter,
        /// Handled keeps its default of false.
        /// </summary>
        private void textBox_ANA_TX_DCSNUM_KeyPress(object sender, KeyPressEventArgs e)
        {
            //输入的为数字0-7则接受，回车和退格输入亦接受 
            if (e.KeyChar >= '0' && e.KeyChar <= '7' || e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '\r')
            {
                textBox_ANA_TX_DCSNUM.Text = DCSCodecheck(textBox_ANA_TX_DCSNUM.Text);
            }
            else
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Turns the text into a three-digit octal code. Null, empty or non-octal text gives "000",
        /// and any value above 511 (octal 777) gives "777". Shorter in-range text is padded with
        /// zeros: "12" parses to 10, passes the cap and returns "012". "1000" parses to 512 and
        /// returns "777". "9" throws FormatException and returns "000".
        /// </summary>
        public string DCSCodecheck(string dcscode)
        {
            string ret = dcscode;

            if ((ret == null) || (ret == ""))
            {
                ret = "000";
            }
            else
            {
                // This parses the text as base 8. Text that is not octal becomes "000", and an
                // octal value too large for an int is clamped.
                int num;
                try
                {
                    num = Convert.ToInt32(ret, 8);
                }
                catch (FormatException)
                {
                    ret = "000";
                    num = 0;
                }
                catch (OverflowException)
                {
                    // Setting 512 sends an overflow through the same cap below, so it also returns
                    // "777".
                    num = 512;
                }
                if (num > 511)  //大于最大值
                {
                    ret = "777";
                }

                // Padding works on the text, not on the number, so in-range text of three or more
                // characters is returned as typed.
                if (ret.Length < 3)
                {
                    int zeroc = 3 - ret.Length;
                    for (int i = 0; i < zeroc; i++)
                    {
                        ret = "0" + ret;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Leaving the TX DCS box applies the same normalization as pressing Enter, so the stored
        /// text always passes through DCSCodecheck.
        /// </summary>
        private void textBox_ANA_TX_DCSNUM_Leave(object sender, EventArgs e)
        {
            textBox_ANA_TX_DCSNUM.Text = DCSCodecheck(textBox_ANA_TX_DCSNUM.Text);
        }

        /// <summary>
        /// Same key filter and Enter handling as the TX DCS box, applied to the RX DCS box.
        /// </summary>
        private void textBox_ANA_RX_DCSNUM_KeyPress(object sender, KeyPressEventArgs e)
        {
            //输入的为数字0-7则接受，回车和退格输入亦接受 
            if (e.KeyChar >= '0' && e.KeyChar <= '7' || e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '\r')
            {
                textBox_ANA_RX_DCSNUM.Text = DCSCodecheck(textBox_ANA_RX_DCSNUM.Text);
            }
            else
            {
                e.Handled = true;
            }
        }

        private void textBox_ANA_RX_DCSNUM_Leave(object sender, EventArgs e)
        {
            textBox_ANA_RX_DCSNUM.Text = DCSCodecheck(textBox_ANA_RX_DCSNUM.Text);
        }

        /// <summary>
        /// The four CTCSS and DCS boxes of the analog channel each open their own page in the
        /// Analog Channel help folder.
        /// </summary>
        private void numericUpDown_ANA_TX_CTCSSNUM_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/02_Analog Channel/25_TX_CTCSS_Octal.htm");
        }

        private void textBox_ANA_TX_DCSNUM_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/02_Analog Channel/26_TX_CDCSS_Octal.htm");
        }

        private void numericUpDown_ANA_RX_CTCSSNUM_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/02_Analog Channel/27_RX_CTCSS_Octal.htm");
        }

        private void textBox_ANA_RX_DCSNUM_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/02_Analog Channel/28_RX_CDCSS_Octal.htm");
        }

        /// <summary>
        /// Digits and backspace reach the password box and any other key is swallowed. Enter falls
        /// into the empty branch, so Handled keeps its default of false and the text is left
        /// unchanged until the box loses focus.
        /// </summary>
        private void textBox_baseinfo_passwdfw_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '\r')
            {

            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leaving the box empty turns password protection off and writes "00000000". Any other
        /// text goes through device.Passwordcheck with 8 as its second argument, and the result
        /// replaces the text.
        /// </summary>
        private void textBox_baseinfo_passwdfw_Leave(object sender, EventArgs e)
        {
            if (textBox_baseinfo_passwdfw.Text == "")
            {
                // Unchecking first raises the enable box's CheckedChanged event. When
                // checkBox_baseinfo_passwdfEN_CheckedChanged is attached, that handler disables
                // the box and its count combo and writes "00000000". The text is then written
                // again here, so it ends the same either way.
                checkBox_baseinfo_passwdfEN.Checked = false;
                textBox_baseinfo_passwdfw.Text = "00000000";
            }
            else
            {
                textBox_baseinfo_passwdfw.Text = device.Passwordcheck(textBox_baseinfo_passwdfw.Text,8);
            }
        }

        /// <summary>
        /// Checking enables the password box and its count combo. If the box was already enabled,
        /// its text is kept. Otherwise the text is cleared so a new password must be typed, and
        /// leaving it empty later unchecks this box again through the Leave handler. Unchecking
        /// disables both controls and writes "00000000".
        /// </summary>
        private void checkBox_baseinfo_passwdfEN_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_baseinfo_passwdfEN.Checked)
            {
                if (textBox_baseinfo_passwdfw.Enabled)
                {
                    comboBox_baseinfo_passwdfwNum.Enabled = true;
                }
                else
                {
                    textBox_baseinfo_passwdfw.Enabled = true;
                    comboBox_baseinfo_passwdfwNum.Enabled = true;
                    textBox_baseinfo_passwdfw.Text = "";
                }
            }
            else
            {
                textBox_baseinfo_passwdfw.Enabled = false;
                comboBox_baseinfo_passwdfwNum.Enabled = false;
                textBox_baseinfo_passwdfw.Text = "00000000";
            }
        }

        /// <summary>
        /// Same enable rules as the first password, applied to the second password box, its count
        /// combo and its enable box.
        /// </summary>
        private void checkBox_baseinfo_passwdrEN_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_baseinfo_passwdrEN.Checked)
            {
                if (textBox_baseinfo_passwdrw.Enabled)
                {
                    comboBox_baseinfo_passwdrwNum.Enabled = true;
                }
                else
                {
                    textBox_baseinfo_passwdrw.Enabled = true;
                    comboBox_baseinfo_passwdrwNum.Enabled = true;
                    textBox_baseinfo_passwdrw.Text = "";
                }
            }
            else
            {
                textBox_baseinfo_passwdrw.Enabled = false;
                comboBox_baseinfo_passwdrwNum.Enabled = false;
                textBox_baseinfo_passwdrw.Text = "00000000";
            }
        }

        /// <summary>
        /// Same key filter as the first password box: digits and backspace pass, Enter changes
        /// nothing, and every other key is swallowed.
        /// </summary>
        private void textBox_baseinfo_passwdrw_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '\r')
            {
               
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rule as the first password on leaving: empty text turns protection off and writes
        /// "00000000", and other text is replaced by the result of device.Passwordcheck with 8 as
        /// its second argument.
        /// </summary>
        private void textBox_baseinfo_passwdrw_Leave(object sender, EventArgs e)
        {
            if (textBox_baseinfo_passwdrw.Text == "")
            {
                checkBox_baseinfo_passwdrEN.Checked = false;
                textBox_baseinfo_passwdrw.Text = "00000000";
            }
            else
            {
                textBox_baseinfo_passwdrw.Text = device.Passwordcheck(textBox_baseinfo_passwdrw.Text,8);
            }
        }
    }
}
