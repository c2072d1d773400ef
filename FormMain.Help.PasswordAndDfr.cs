/*
 * Handles events for part of the main configuration form. Most handlers react to a mouse click on
 * a field by pointing webBrowser1 at a local HTML help page, built from the startup folder,
 * help_dir and a fixed relative path. Other handlers keep related controls consistent:
 * receive-only boxes disable transmit options, checking one of the DMR transmit-interrupt,
 * same-frequency-repeater, duplex-voice or noise-suppression boxes unchecks the ones it conflicts
 * with, the lone-work reminder is held below the response time, and ID boxes accept only digits
 * and backspace. button_dfr_freqcopy derives the receive frequency from transmit plus offset
 * within the receive control's range. button2 reads the VFO A zone and three VFO A channel blocks
 * from the device over the open serial port, shows them as hex, and passes each payload after a
 * 6-byte header to readinfo_process, sending a closing FWCtl command in a finally block.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Management;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        private void textBox_baseinfo_lastprogramdate_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/01_Radio Information/08_LastProgrammedDate.htm");
        }
        #region 基本信息文件
         private void comboBox_baseinfo_passwdrwNum_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
       
        #region 写文字
        /// <summary>
        /// Write-password help: pages 01 to 03 of the passwd folder cover the enable box, the
        /// password text and the error count.
        /// </summary>
        private void checkBox_baseinfo_passwdfEN_MouseClick(object sender, MouseEventArgs e)
        {
          
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/passwd/01_WritePasswordEnable.htm");
        }

        private void textBox_baseinfo_passwdfw_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/passwd/02_WritePassword.htm");
        }

        private void comboBox_baseinfo_passwdfwNum_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/passwd/03_WritePasswordErrorTimes.htm");

        }
        #endregion

        #region 读文字
        /// <summary>
        /// The read-password handlers mirror the write group, using pages 04 to 06 of the same
        /// passwd folder.
        /// </summary>
        private void checkBox_baseinfo_passwdrEN_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/passwd/04_ReadPasswordEnable.htm");
        }

        private void textBox_baseinfo_passwdrw_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/passwd/05_ReadPassword.htm");
        }

        private void comboBox_baseinfo_passwdrwNum_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/passwd/06_ReadPasswordErrorTimes.htm");
        }
        #endregion
        #endregion

        #region 数字信道界面

         private void checkBox_DMR_txinterrupt_MouseClick(object sender, MouseEventArgs e)
        {
           
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DMR_Digital Channel/29_TXInterrupt.htm");
        }

        /// <summary>
        /// Receive-only turns off the DMR transmit features. Unchecking transmit interrupt,
        /// same-frequency repeater and duplex voice fires their own CheckedChanged handlers. For
        /// example, clearing checkBox_sfr runs checkBox_sfr_CheckedChanged, which sets noise
        /// suppression back to enabled.
        /// </summary>
        private void checkBox_DMR_rxonly_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_DMR_rxonly.Checked)
            {
                checkBox_dmr_vox_en.Enabled = false;
                // Disabling groupBox38 greys out every control inside it along with it.
                groupBox38.Enabled = false;
                checkBox_DMR_txinterrupt.Checked = false;
                // The Visible test leaves controls that are hidden for the current layout
                // untouched, so this toggle does not change their Enabled state.
                if (checkBox_DMR_txinterrupt.Visible)
                {
                    checkBox_DMR_txinterrupt.Enabled = false;
                }
                checkBox_sfr.Checked = false;
                if (checkBox_sfr.Visible)
                {
                    checkBox_sfr.Enabled = false;
                }
                checkBox_duplexvoice.Checked = false;
                if (checkBox_duplexvoice.Visible)
                {
                    checkBox_duplexvoice.Enabled = false;
                }
            }
            else
            {
                // Clearing receive-only re-enables the visible options but does not restore their
                // checked state; the user has to tick them again.
                checkBox_dmr_vox_en.Enabled = true;
                groupBox38.Enabled = true;
                if (checkBox_DMR_txinterrupt.Visible)
                {
                    checkBox_DMR_txinterrupt.Enabled = true;
                }
                if (checkBox_sfr.Visible)
                {
                    checkBox_sfr.Enabled = true;
                }
                if (checkBox_duplexvoice.Visible)
                {
                    checkBox_duplexvoice.Enabled = true;
                }
            }
        }
        #endregion

        #region 模拟信道界面

    /// <summary>
    /// The analog counterpart ties only the VOX box and groupBox40 to receive-only; there are no
    /// exclusive options to clear here.
    /// </summary>
    private void checkBox_ANA_rxonly_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ANA_rxonly.Checked)
            {
                checkBox_ANA_vox_en.Enabled = false;
                groupBox40.Enabled = false;
            }
            else
            {
                checkBox_ANA_vox_en.Enabled = true;
                groupBox40.Enabled = true;
            }
        }
        #endregion

        #region Call ID
        private void textBox_bsbaseinfo_callid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and backspace (0x08) pass through with Handled false. Any other key, Enter
            // included, is marked handled, so the text box drops it.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 0x08)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        #region 开启confirm
        private void comboBox_bsbaseinfo_callmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the third entry (index 2) of the call-mode list enables the misc TX call-mode
            // box. Any other index, including -1 when nothing is selected, disables it.
            if (comboBox_bsbaseinfo_callmode.SelectedIndex == 2)
            {
                comboBox_bsbaseinfo_misctxcallmode.Enabled = true;
            }
            else
            {
                comboBox_bsbaseinfo_misctxcallmode.Enabled = false;
            }
        }
        #endregion

        #region 独行侠
        private void checkBox_baseinfo_lonework_en_CheckedChanged(object sender, EventArgs e)
        {
            // All three lone-work settings follow the enable box; they keep their selected values
            // while disabled.
            if (!checkBox_baseinfo_lonework_en.Checked)
            {
                comboBox_baseinfo_lonework_rsptime.Enabled = false;
                comboBox_baseinfo_lonework_remindertime.Enabled = false;
                comboBox_loneworkOperate.Enabled = false;
            }
            else
            {
                comboBox_baseinfo_lonework_rsptime.Enabled = true;
                comboBox_baseinfo_lonework_remindertime.Enabled = true;
                comboBox_loneworkOperate.Enabled = true;
            }
        }
        /// <summary>
        /// Keeps the reminder time below the response time. The response index is turned into
        /// seconds as (index + 1) * 60, and the reminder index is compared directly as seconds. For
        /// response index 1 (120) and reminder index 150, MEG_BOX_LONEWK[0] is shown and the
        /// reminder index is set to 119. That assignment re-enters this handler, which then finds
        /// 119 &lt; 120 and stops.
        /// </summary>
        private void comboBox_baseinfo_lonework_remindertime_SelectedIndexChanged(object sender, EventArgs e)
        {
            int rsptimemin = (comboBox_baseinfo_lonework_rsptime.SelectedIndex + 1) * 60; //独行侠响应时间（分钟）
            int remimintimemin = comboBox_baseinfo_lonework_remindertime.SelectedIndex;//独行侠提示时间（秒）
            // The check is skipped while islonework_savetoview is true, so values written to the
            // view with that flag set are neither reported nor corrected.
            if ((remimintimemin >= rsptimemin)
                && (islonework_savetoview == false))
            {
                string str = res.GetString("MEG_BOX_LONEWK[0]");
                MsgboxShow_NoCancel_NoReturn(str);
                comboBox_baseinfo_lonework_remindertime.SelectedIndex = rsptimemin - 1;
            }

        }
        /// <summary>
        /// Runs the same check when the response time changes, because shortening it can leave an
        /// earlier reminder too long. For example, if the response index drops from 2 (180) to 0
        /// (60) with reminder index 90, the reminder is reset to 59.
        /// </summary>
        private void comboBox_baseinfo_lonework_rsptime_SelectedIndexChanged(object sender, EventArgs e)
        {
            int rsptimemin = (comboBox_baseinfo_lonework_rsptime.SelectedIndex + 1) * 60; //独行侠响应时间（分钟）
            int remimintimemin = comboBox_baseinfo_lonework_remindertime.SelectedIndex;//独行侠提示时间（秒）
            if ((remimintimemin >= rsptimemin)
                && (islonework_savetoview == false))
            {
                string str = res.GetString("MEG_BOX_LONEWK[0]");
                MsgboxShow_NoCancel_NoReturn(str);
                comboBox_baseinfo_lonework_remindertime.SelectedIndex = rsptimemin - 1;
            }
        }

        /// <summary>
        /// The lone-work help pages 02 to 05 under 08_LoneWork belong to the enable box and the
        /// three lone-work combo boxes.
        /// </summary>
        private void checkBox_baseinfo_lonework_en_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/08_LoneWork/02_Alarm_Lonework_sub.htm");
        }
         

        private void comboBox_baseinfo_lonework_rsptime_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/08_LoneWork/03_Alarm_Lonework_responsetime.htm");
        }


        private void comboBox_baseinfo_lonework_remindertime_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/08_LoneWork/04_Alarm_Lonework_remindertime.htm");
        }

        private void comboBox_loneworkOperate_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/08_LoneWork/05_Alarm_Lonework_operate.htm");
        }

        #endregion

        #region DFR界面

        /// <summary>
        /// Digits and backspace are typed normally. Enter passes the current text to IDcheck with 1
        /// and replaces the text with the result, leaving Handled false. Every other key is
        /// dropped.
        /// </summary>
        private void textBox_dfrbaseinfo_ownid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 0x08)
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '\r')
            {
                textBox_dfrbaseinfo_ownid.Text = IDcheck(textBox_dfrbaseinfo_ownid.Text, 1);
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leaving the box passes the text through IDcheck again, this time with 2, so the check
        /// also runs when focus moves away without Enter.
        /// </summary>
        private void textBox_dfrbaseinfo_ownid_Leave(object sender, EventArgs e)
        {
            textBox_dfrbaseinfo_ownid.Text = IDcheck(textBox_dfrbaseinfo_ownid.Text, 2);
        }





        /// <summary>
        /// The DFR channel help pages live under 01_DFR_Digital Channel, and their file numbers do
        /// not follow handler order. For example, the frequency offset control opens 09_DC_TX and
        /// the transmit frequency control opens 10_Transmit_Frequency.
        /// </summary>
        private void textBox_DFRCH_ALIAS_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DFR_Digital Channel/02_Channel_Alias.htm");
        }

        private void comboBox_DFR_VOCSEL_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DFR_Digital Channel/03_VocoderSelect.htm");
        }

        private void comboBox_DFR_SCANLISTNUM_MouseClick(object sender, MouseEventArgs e)
        {
             
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DFR_Digital Channel/06_Scan_List.htm");
        }

        private void checkBox_dfr_autoscan_en_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DFR_Digital Channel/07_Auto_Start_Scan.htm");
        }

        private void checkBox_DFR_rxonly_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DFR_Digital Channel/08_RX_Only.htm");
        }

        private void checkBox_dfr_vox_en_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DFR_Digital Channel/27_Vox.htm");
        }


        private void numericUpDown_dfr_txfreq_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DFR_Digital Channel/10_Transmit_Frequency.htm");
        }

        private void comboBox_DFR_CALLLIST_NUM_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DFR_Digital Channel/12_TX_Contacts_Name.htm");
        }

        private void comboBox_dfr_pwrlevel_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DFR_Digital Channel/13_Power_Level.htm");

        }

        private void comboBox_dfr_txadmit_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DFR_Digital Channel/14_TX_Admit.htm");
        }

        private void comboBox_dfr_tx_timeout_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DFR_Digital Channel/15_TX_Time_Out_T.htm");
        }

        private void numericUpDown_dfr_tx_resumetime_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DFR_Digital Channel/16_TOT_Reset_Time.htm");
        }

        private void checkBox_DFR_csbk_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DFR_Digital Channel/17_PrivateCall_Confirm.htm");
        }

        private void numericUpDown_dfr_freq_offset_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DFR_Digital Channel/09_DC_TX.htm");
        }

        private void numericUpDown_dfr_rxfreq_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DFR_Digital Channel/19_Receive_Frequency.htm");
        }

        private void comboBox_DFR_GROUPLIST_NUM_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DFR_Digital Channel/21_Group_List.htm");
        }

        private void checkBox_DFR_Urgencycall_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DFR_Digital Channel/22_Emergency_Call_Indication.htm");
        }

         /// <summary>
         /// The DFR basic-information controls open pages from 06_DFR/Basic instead of the channel
         /// folder.
         /// </summary>
         private void textBox_dfrbaseinfo_ownid_MouseClick(object sender, MouseEventArgs e)
        {
             webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/06_DFR/Basic/01_Radio_ID.htm");
        }

        private void numericUpDown_dfrbaseinfo_vcallhangtime_MouseClick(object sender, MouseEventArgs e)
        {
           webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/06_DFR/Basic/03_Private_Call_Hang_Time.htm");
        }

        private void numericUpDown_dfrbaseinfo_cnnectwaittime_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/06_DFR/Basic/04_Wait_Ack_Delay.htm");
        }

        private void numericUpDown_dfrbaseinfo_connectrtxtimes_MouseClick(object sender, MouseEventArgs e)
        {
             webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/06_DFR/Basic/05_Connect_Retries.htm");
        }

        private void numericUpDown_dfrbaseinfo_voicelcheadernum_MouseClick(object sender, MouseEventArgs e)
        {
             webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/06_DFR/Basic/10_TX_Preamble_Duration.htm");
        }

        private void numericUpDown_dfrbaseinfo_ackpreamblenum_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/06_DFR/Basic/11_TX_ACK_Preamble.htm");
        }

        private void numericUpDown_dfrbaseinfo_connectpreamblenum_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/06_DFR/Basic/12_TX_Connect_Preamble.htm");
        }

        private void numericUpDown_dfrbaseinfo_smsgwaittime_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/06_DFR/Basic/06_DATA_Wait_Ack_Delay.htm");
        }

        private void numericUpDown_dfrinfo_smsgretxtimes_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/06_DFR/Basic/07_DATA_Retries.htm");
        }

        #endregion


        /// <summary>
        /// Sets the receive frequency to transmit plus offset, clamped to the receive control's
        /// Minimum and Maximum. The cast of sender to Button means this handler may only be
        /// attached to buttons; the button stays disabled until the values have been updated.
        /// </summary>
        private void button_dfr_freqcopy_Click(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false; 
            // When clamped, the offset is rewritten as rx minus tx so the three values agree
            // again. For example, tx 465, offset 10 and receive Maximum 470 give rx 470 and offset
            // 5.
            if (numericUpDown_dfr_txfreq.Value + numericUpDown_dfr_freq_offset.Value > numericUpDown_dfr_rxfreq.Maximum)
            {
                numericUpDown_dfr_rxfreq.Value = numericUpDown_dfr_rxfreq.Maximum;
                numericUpDown_dfr_freq_offset.Value = numericUpDown_dfr_rxfreq.Value - numericUpDown_dfr_txfreq.Value;
            }
            else if (numericUpDown_dfr_txfreq.Value + numericUpDown_dfr_freq_offset.Value < numericUpDown_dfr_rxfreq.Minimum)
            {
                numericUpDown_dfr_rxfreq.Value = numericUpDown_dfr_rxfreq.Minimum;
                numericUpDown_dfr_freq_offset.Value = numericUpDown_dfr_rxfreq.Value - numericUpDown_dfr_txfreq.Value;
            }
            else
            {
                // Within range the offset is kept as entered, e.g. tx 400 and offset 10 give rx
                // 410.
                numericUpDown_dfr_rxfreq.Value = numericUpDown_dfr_txfreq.Value + numericUpDown_dfr_freq_offset.Value;
            }
            ((Button)sender).Enabled = true; 
        }

        /// <summary>
        /// Checking transmit interrupt enables the three interrupt-style radio buttons and clears
        /// duplex voice, same-frequency repeater and noise suppression. Unchecking only disables
        /// the radio buttons and keeps their selection.
        /// </summary>
        private void checkBox_DMR_txinterrupt_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_DMR_txinterrupt.Checked)
            {
                radioButton_motoint.Enabled = true;
                radioButton_sicommint.Enabled = true;
                radioButton_hytint.Enabled = true;
                checkBox_duplexvoice.Checked = false;
                // Clearing sfr and then noise suppression fires their handlers, which set each
                // other's Enabled back to true.
                checkBox_sfr.Checked = false;
                checkBox_DMR_noise_suppression_en.Checked = false;
            }
            else
            {
                radioButton_motoint.Enabled = false;
                radioButton_sicommint.Enabled = false;
                radioButton_hytint.Enabled = false;
            }
        }

        /// <summary>
        /// Noise suppression excludes transmit interrupt and same-frequency repeater. The repeater
        /// box is disabled while suppression is on and re-enabled when it is turned off.
        /// </summary>
        private void checkBox_DMR_noise_suppression_en_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_DMR_noise_suppression_en.Checked)
            {
                checkBox_DMR_txinterrupt.Checked = false;
                checkBox_sfr.Checked = false;
                checkBox_sfr.Enabled = false;
                
            }
            else
            { 
                checkBox_sfr.Enabled = true;
                

            }
        }

        private void checkBox_duplexvoice_CheckedChanged(object sender, EventArgs e)
        {
            // Duplex voice clears the conflicting options only when it is checked; unchecking it
            // changes nothing else.
            if (checkBox_duplexvoice.Checked)
            {
                checkBox_DMR_txinterrupt.Checked = false;
                checkBox_sfr.Checked = false;
            }
        }

        private void checkBox_sfr_CheckedChanged(object sender, EventArgs e)
        {
            // Same-frequency repeater clears transmit interrupt, duplex voice and noise
            // suppression, then disables noise suppression.
            if (checkBox_sfr.Checked)
            {
                checkBox_DMR_txinterrupt.Checked = false;
                checkBox_duplexvoice.Checked = false;
                 // The uncheck must come first because it fires
                 // checkBox_DMR_noise_suppression_en_CheckedChanged, which sets
                 // checkBox_sfr.Enabled to true. Disabling noise suppression afterwards leaves it
                 // off and greyed out.
                 checkBox_DMR_noise_suppression_en.Checked = false;
            checkBox_DMR_noise_suppression_en.Enabled = false;
            
            }
            else
            {
             
            checkBox_DMR_noise_suppression_en.Enabled = true;
            
            }
        }
        #region  TD-5508DMR信道写文字的嵌套

        /// <summary>
        /// DMR channel help pages 30 to 32 for the repeater, duplex voice and external encryption
        /// boxes.
        /// </summary>
        private void checkBox_DMR_SFR_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DMR_Digital Channel/30_SameFrequencyRepeater.htm");
        }

        private void checkBox_DMR_DuplexVoice_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DMR_Digital Channel/31_DuplexVoice.htm");
        }

        private void checkBox_DMR_ExtEncrypt_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri(@"file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DMR_Digital Channel/32_ExternalEncryption.htm");
        }
        #endregion

        #region VFO和信道规格

        private void tabPage31_Click(object sender, EventArgs e)
        {
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
        }

        private void label877_Click(object sender, EventArgs e)
        {
        }


        #endregion



        private void comboBox28_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #region TD-3500频谱分析界面
        private void radioButton_bsdebuganalogcommon_fillterbypass_nopass_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDown_bsdebuganalogcommon_ctcssgain1_ValueChanged(object sender, EventArgs e)
        {
        }
        #endregion

        private void comboBox__bsbaseinfo_tail_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #region 第一个界面
        private void textBox_DMRCH_ALIAS_TextChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region VFO中的用户名
        private void textBox_VFO_bie_TextChanged(object sender, EventArgs e)
        {
            Console.WriteLine("textBox_VFO_bie_TextChanged");
        }

        #endregion
        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the VFO A zone and the digital, analog and misc VFO A channel blocks from the
        /// radio and loads them into the form. Each reply is expected to start with a 6-byte header
        /// before the payload, and a reply of exactly 8 bytes ending FA 01 is handled as its own
        /// case. Each read or parse failure shows MESSAGEBOX_STR[11] with title MESSAGEBOX_STR[12],
        /// calls process_dispose and returns.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // The arrays start empty and are replaced by the FW_READ results. FW_READ can return
            // null, and each branch below tests for that.
            byte[] rtdata = new byte[0];
            byte[] MCUACK = new byte[0];
            byte[] RADIO_VFOA_A_Data = new byte[0];
            byte[] RADIO_VFOA_B_Data = new byte[0];
            byte[] RADIO_VFOA_C_Data = new byte[0];

            // Nothing is sent unless the serial port is open; otherwise MESSAGEBOX_STR[9] is shown
            // with title MESSAGEBOX_STR[8].
            if (serialPort.IsOpen)
            {
                #region 连接TD-5508
                // The 00 00 00 control command must get a non-null reply before any read is
                // attempted.
                MCUACK = device.FWCtl(new byte[] { 0x00, 0x00, 0x00 });
                if (MCUACK != null)
                {
                    // The finally block sends 00 00 01 on every exit from this try, including the
                    // early returns after an error message, so the mode entered above is always
                    // closed once it was acknowledged.
                    try
                    {
                    #region 数字VFO区域
                    // The zone read requests device.zone_max_leng bytes of ZONE_VFOA.
                    rtdata = device.FW_READ(ParameterType.ZONE_VFOA, device.zone_max_leng);
                    if (rtdata != null)
                    {

                        // The raw reply is shown as space-separated two-digit hex; for example,
                        // bytes 0x0A and 0xFF become "0A FF ".
                        textBox17.Text = "";
                        for (int i = 0; i < rtdata.Length; i++)
                        {
                            textBox17.Text += rtdata[i].ToString("X2") + " ";
                        }

                        // Replies longer than 8 bytes are treated as data. The first 6 bytes are
                        // dropped and the rest (14 bytes of a 20-byte reply, say) is parsed into
                        // CommonVFOAZoneList[0] using device.CommonZoneLenTable.
                        if (rtdata.Length > 8)
                        {
                            byte[] rtdata_payload = new byte[rtdata.Length - 6];
                            Array.Copy(rtdata, 6, rtdata_payload, 0, rtdata_payload.Length);
                            if (!readinfo_process(ParameterType.ZONE_VFOA, CommonVFOAZoneList[0], device.CommonZoneLenTable, rtdata_payload))
                            {
                                // Only this failure path calls process_bottom before the message
                                // box.
                                process_bottom();
                                Console.WriteLine("10");
                                string title = res.GetString("MESSAGEBOX_STR[12]");
                                string str = res.GetString("MESSAGEBOX_STR[11]");
                                MsgboxShow_NoCancel_NoReturn(str, title);
                                process_dispose();
                                return;
                            }
                        }
                        else if ((rtdata.Length == 8) && (rtdata[6] == 0xFA) && (rtdata[7] == 0x01))
                        {
                            // An 8-byte reply whose last two bytes are FA 01 counts as a failure
                            // for the zone read.
                            Console.WriteLine("读VFOA区域读出FA");
                            Console.WriteLine("10");
                            string title = res.GetString("MESSAGEBOX_STR[12]");
                            string str = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(str, title);
                            process_dispose();
                            return;

                        }
                        else
                        {
                            // Any other reply of 8 bytes or fewer is also a failure.
                            Console.WriteLine("81");
                            string title = res.GetString("MESSAGEBOX_STR[12]");
                            string str = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(str, title);
                            process_dispose();
                            return;
                        }
                    }
                    else
                    {
                        // A null zone reply replaces the hex dump with a status text and aborts.
                        Console.WriteLine("没有读到VFO区域信息");
                        textBox17.Text = "";
                        textBox17.Text = "没有读到VFO区域信息";
                        string title = res.GetString("MESSAGEBOX_STR[12]");
                        string str = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(str, title);
                        process_dispose();
                        return;
                    }
                    #endregion


                    #region 数字VFO信道
                    //读VFOA A区数据
                    RADIO_VFOA_A_Data = device.FW_READ(ParameterType.CHANNEL_VFOA_TYPE, 0x1);
                    //读VFOA B区数据
                    RADIO_VFOA_B_Data = device.FW_READ(ParameterType.CHANNEL_VFOA_TYPE, 0x2);

                    //读VFOA C区数据
                    RADIO_VFOA_C_Data = device.FW_READ(ParameterType.CHANNEL_VFOA_TYPE, 0x3);
                    // The three reads above fetch channel blocks 1, 2 and 3 of CHANNEL_VFOA_TYPE.
                    // All three must be non-null before any of them is shown or parsed.
                    if (
                        RADIO_VFOA_A_Data != null
                        && RADIO_VFOA_B_Data != null
                        && RADIO_VFOA_C_Data != null
                        )
                    {
                        // The three hex dumps are joined in textBox5 with "&" between blocks, in
                        // the order 1, 2, 3.
                        textBox5.Text = "";
                        for (int i = 0; i < RADIO_VFOA_A_Data.Length; i++)
                        {
                            textBox5.Text += RADIO_VFOA_A_Data[i].ToString("X2") + " ";
                        }
                        textBox5.Text += "&";
                        for (int i = 0; i < RADIO_VFOA_B_Data.Length; i++)
                        {
                            textBox5.Text += RADIO_VFOA_B_Data[i].ToString("X2") + " ";
                        }
                        textBox5.Text += "&";
                        for (int i = 0; i < RADIO_VFOA_C_Data.Length; i++)
                        {
                            textBox5.Text += RADIO_VFOA_C_Data[i].ToString("X2") + " ";
                        }
                        // Parsing happens only when all three replies exceed 8 bytes. Each reply
                        // drops its 6-byte header and is parsed into the first entry of its own
                        // list with its own length table: block 1 as digital, 2 as analog and 3 as
                        // misc.
                        if (RADIO_VFOA_A_Data.Length > 8
                            && RADIO_VFOA_B_Data.Length > 8
                            && RADIO_VFOA_C_Data.Length > 8
                            )
                        {
                            byte[] rtdata_payload = new byte[RADIO_VFOA_A_Data.Length - 6];
                            byte[] newrtdatarun33333 = new byte[RADIO_VFOA_B_Data.Length - 6];
                            byte[] newrtdatarun44444 = new byte[RADIO_VFOA_C_Data.Length - 6];
                            Array.Copy(RADIO_VFOA_A_Data, 6, rtdata_payload, 0, rtdata_payload.Length);
                            Array.Copy(RADIO_VFOA_B_Data, 6, newrtdatarun33333, 0, newrtdatarun33333.Length);
                            Array.Copy(RADIO_VFOA_C_Data, 6, newrtdatarun44444, 0, newrtdatarun44444.Length);
                            // The blocks are parsed in order, and the first failure aborts before
                            // the later blocks are parsed.
                            if (!readinfo_process(ParameterType.CHANNEL_VFOA_TYPE, RadioVFOADIGChInfoList[0], device.DigChParaLenTable, rtdata_payload))
                            {
                                Console.WriteLine("10");
                                string title = res.GetString("MESSAGEBOX_STR[12]");
                                string str = res.GetString("MESSAGEBOX_STR[11]");
                                MsgboxShow_NoCancel_NoReturn(str, title);
                                process_dispose();
                                return;
                            }
                            if (!readinfo_process(ParameterType.CHANNEL_VFOA_TYPE, RadioVFOAANAChInfoList[0], device.AnalogChParaLenTable, newrtdatarun33333))
                            {
                                Console.WriteLine("10");
                                string title = res.GetString("MESSAGEBOX_STR[12]");
                                string str = res.GetString("MESSAGEBOX_STR[11]");
                                MsgboxShow_NoCancel_NoReturn(str, title);
                                process_dispose();
                                return;
                            }
                            if (!readinfo_process(ParameterType.CHANNEL_VFOA_TYPE, RadioVFOAMICChInfoList[0], device.MiscChParaLenTable, newrtdatarun44444))
                            {
                                Console.WriteLine("10");
                                string title = res.GetString("MESSAGEBOX_STR[12]");
                                string str = res.GetString("MESSAGEBOX_STR[11]");
                                MsgboxShow_NoCancel_NoReturn(str, title);
                                process_dispose();
                                return;
                            }
                            // VFOA_CHinfo_SaveToView runs only after all three blocks have parsed
                            // successfully.
                            VFOA_CHinfo_SaveToView();
                        }
                        else if ((RADIO_VFOA_A_Data.Length == 8)
                            && (RADIO_VFOA_A_Data[6] == 0xFA) && (RADIO_VFOA_A_Data[7] == 0x01)
                            && (RADIO_VFOA_B_Data.Length == 8)
                            && (RADIO_VFOA_B_Data[6] == 0xFA) && (RADIO_VFOA_B_Data[7] == 0x01)
                            && (RADIO_VFOA_C_Data.Length == 8)
                            && (RADIO_VFOA_C_Data[6] == 0xFA) && (RADIO_VFOA_C_Data[7] == 0x01)
                            )
                        {
                            // When all three replies are 8-byte FA 01 answers, the dump is rebuilt
                            // and nothing is parsed. No message is shown, and the method continues
                            // to the finally block.
                            textBox5.Text = "";
                            for (int i = 0; i < RADIO_VFOA_A_Data.Length; i++)
                            {
                                textBox5.Text += RADIO_VFOA_A_Data[i].ToString("X2") + " ";
                            }
                            textBox5.Text += "&";
                            for (int i = 0; i < RADIO_VFOA_B_Data.Length; i++)
                            {
                                textBox5.Text += RADIO_VFOA_B_Data[i].ToString("X2") + " ";
                            }
                            textBox5.Text += "&";
                            for (int i = 0; i < RADIO_VFOA_C_Data.Length; i++)
                            {
                                textBox5.Text += RADIO_VFOA_C_Data[i].ToString("X2") + " ";
                            }
                            Console.WriteLine("读VFOA信道读出FA");
                        }
                        else
                        {
                            // Mixed or short replies land here, e.g. one block with data and
                            // another that is an 8-byte FA 01 answer. A marker is appended to the
                            // dump and the read aborts.
                            Console.WriteLine("8");
                            textBox5.Text += "__";
                            textBox5.Text += "数据长度小于8";
                            string title = res.GetString("MESSAGEBOX_STR[12]");
                            string str = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(str, title);
                            process_dispose();
                            return;
                        }
                    }
                    else
                    {

                        // A null reply for any of the three blocks aborts before anything is
                        // shown.
                        Console.WriteLine("9");
                        textBox5.Text = "";
                        textBox5.Text = "未读取到信道数据";
                        string title = res.GetString("MESSAGEBOX_STR[12]");
                        string str = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(str, title);

                        process_dispose();
                        return;
                    }
                    #endregion

                    }
                    finally
                    {
                        ///离开前端工作模式
                        device.FWCtl(new byte[] { 0x00, 0x00, 0x01 });
                    }
                }
                else
                {
                    // Without an acknowledgement to the control command, no reads are made and the
                    // try with its finally block is never entered. Only a status text appears in
                    // textBox5; no message box is shown.
                    textBox5.Text = "";
                    textBox5.Text = "MCU控制命令未得到响应";

                }
                #endregion
            }
            else
            {

                string st = res.GetString("MESSAGEBOX_STR[8]");
                string st1 = res.GetString("MESSAGEBOX_STR[9]");
                MsgboxShow_NoCancel_NoReturn(st1, st);
            }


        }
    }

}
