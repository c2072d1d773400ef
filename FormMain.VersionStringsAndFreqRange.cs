/*
 * Maps lookup enums (version type, language, brand) to display strings, falling back to a fixed
 * default when a key is absent. It loads local HTML help pages into the embedded webBrowser1
 * whenever a configuration control is clicked, and keeps the frequency-range selection in sync
 * between two combo boxes. Frequency-range changes go through
 * setComboBox_baseinfo_freq_rangeSelectedIndex, which rewrites entry 4 of CommonBaseInfo and
 * refreshes the view. The isBaseinfo_freq_rangeCodeSet flag tells the base-info handler when its
 * index was changed by code rather than by the user. Other helpers decode channel frequencies into
 * a min/max span and pick the first custom range that covers that span.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Management;
using ZALRIVIA.EvriRix.FreqRangeModel;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        #region field
        /**
         * @brief 根据存储在源码里的字典查询软件的版本
         * @return string --> 软件版本(bootloader & sw)
         * @exception None
         */
        public string getVersionStr(VersionType vT)
        {
            // ContainsKey guards the indexer, so a version type missing from VerName yields the
            // literal "Unknown" instead of a KeyNotFoundException.
            if (VerName.ContainsKey(vT))
            {
                return VerName[vT];
            }
            else return "Unknown";
        }
        /// <summary>
        /// Same guarded lookup against LanguageStr, but a missing language returns an empty string.
        /// Callers therefore cannot tell an absent entry from one stored as "".
        /// </summary>
        public string getLanguageStr(LanguageEnum l)
        {
            if (LanguageStr.ContainsKey(l))
            {
                return LanguageStr[l];
            }
            else return "";
        }

        /// <summary>
        /// Gets the left version char.
        /// </summary>
        /// <param name="vT">The v t.</param>
        /// <returns>System.String.</returns>
        public static string getVerionChar(VersionType vT)
        {
            // Being static, this reads VerChar without a form instance, so VerChar must itself be
            // static. A version type with no entry falls back to "U".
            if (VerChar.ContainsKey(vT))
            {
                return VerChar[vT];
            }
            else return "U";
        }

        /// <summary>
        /// Gets the brand type version.
        /// </summary>
        /// <param name="v">The v.</param>
        /// <returns>System.String.</returns>
        public static string getBrandTypeVersion(CustomBrandType v)
        {
            // Returns the brandTypeVersion entry for the brand, or an empty string when the brand
            // has no entry.
            if (brandTypeVersion.ContainsKey(v))
            {
                return brandTypeVersion[v];
            }
            else return "";
        }

        /// <summary>
        /// Gets the logo string.
        /// </summary>
        /// <param name="v">The v.</param>
        /// <returns>System.String.</returns>
        public static string getLogoString(CustomBrandType v)
        {
            // Looks up the same brandTypeVersion dictionary as getBrandTypeVersion, so for any
            // brand both methods return the same string.
            if (brandTypeVersion.ContainsKey(v))
            {
                return brandTypeVersion[v];
            }
            else return "";
        }

        /// <summary>
        /// Each MouseClick handler below does one thing: it points webBrowser1 at a fixed help page
        /// for the clicked control, so clicking a field shows its description. This first group
        /// covers the NXDN basic settings pages.
        /// </summary>
        private void textBox_NXDNbaseinfo_ownid_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/09_NXDN/Basic/01_Radio_ID.htm");
        }

        private void checkBox_nxdn_id_increase_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/09_NXDN/Basic/14_Radio_ID_increase.htm");
        }

        private void numericUpDown_NXDNbaseinfo_indivhangtime_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/09_NXDN/Basic/03_Private_Call_Hang_Time.htm");
        }

        private void numericUpDown_NXDNbaseinfo_cnnectwaittime_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/09_NXDN/Basic/04_Wait_Ack_Delay.htm");
        }

        private void numericUpDown_NXDNbaseinfo_connectrtxtimes_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/09_NXDN/Basic/05_Connect_Retries.htm");
        }

        private void numericUpDown_NXDNbaseinfo_smsgwaittime_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/09_NXDN/Basic/06_DATA_Wait_Ack_Delay.htm");
        }

        private void numericUpDown_NXDNinfo_smsgretxtimes_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/09_NXDN/Basic/07_DATA_Retries.htm");
        }

        private void numericUpDown_NXDNbasinfo_voicedelay_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/09_NXDN/Basic/08_Voice_Delay_Time.htm");
        }

        private void comboBox_NXDNbaseinfo_txwaittime_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/09_NXDN/Basic/13_Remote_Voice_Delay_Time.htm");
        }

        private void numericUpDown_NXDNbaseinfo_txpreambletime_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/09_NXDN/Basic/10_TX_Preamble_Duration.htm");
        }

        /// <summary>
        /// NXDN digital-channel controls. These pages live under a folder whose name contains a
        /// space, and that space is kept verbatim in every path string.
        /// </summary>
        private void textBox_NXDNCH_ALIAS_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/02_Channel_Alias.htm");
        }

        private void comboBox_NXDN_VOCSEL_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/03_VocoderSelect.htm");
        }

        private void comboBox_digital_baseband_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/33_broadband.htm");
        }

        private void comboBox_NXDN_SCANLISTNUM_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/06_Scan_List.htm");
        }

        private void checkBox_NXDN_vox_en_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/27_Vox.htm");
        }

        private void checkBox_NXDN_autoscan_en_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/07_Auto_Start_Scan.htm");
        }

        private void checkBox_NXDN_rxonly_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/08_RX_Only.htm");
        }

        private void checkBox_sfr_NXDN_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void checkBox_NXDN_noise_suppression_en_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/38_noise_reduction.htm");
        }

        private void checkBox_NXDN_txinterrupt_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/29_TXInterrupt.htm");
        }

        private void numericUpDown_NXDN_txfreq_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/10_Transmit_Frequency.htm");
        }

        private void numericUpDown_NXDN_txcc_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/11_TX_Color_Code.htm");
        }

        private void comboBox_NXDN_CALLLIST_NUM_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/12_TX_Contacts_Name.htm");
        }

        private void comboBox_NXDN_pwrlevel_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/13_Power_Level.htm");
        }

        private void comboBox_NXDN_txadmit_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/14_TX_Admit.htm");
        }

        private void comboBox_NXDN_tx_timeout_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/15_TX_Time_Out_T.htm");
        }

        private void numericUpDown_NXDN_tx_resumetime_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/16_TOT_Reset_Time.htm");
        }

        private void checkBox_NXDN_csbk_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/17_PrivateCall_Confirm.htm");
        }

        private void comboBox_NXDN_digurgcalllistnum_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void numericUpDown_NXDN_rx_cc_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/20_RX_Color_Code.htm");
        }

        private void button_NXDN_freqcopy_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/23_Copy.htm");
        }

        private void numericUpDown_NXDN_rxfreq_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/19_Receive_Frequency.htm");

        }

        private void comboBox_NXDN_GROUPLIST_NUM_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/21_Group_List.htm");
        }

        private void checkBox_NXDN_Urgencycall_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/22_Emergency_Call_Indication.htm");
        }

        private void checkBox_NXDN_encrypt_en_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/25_Encrypt_ctl.htm");
        }

        private void checkBox_REC_TX_NXDN_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/34_Allow _to_transmit_recording.htm");
        }

        private void checkBox_fall_down_WARNING_NXDN_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/36_Fall_alarm_permit.htm");
        }

        private void checkBox_REC_RX_NXDN_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/35_Allow _to_receive_recording.htm");
        }

        private void comboBox_NXDN_encryption_key_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/04_NXDN_Digital Channel/39_Encryption_key.htm");
        }

        /// <summary>
        /// General-configuration pages: time sync and read, recording-extraction password, and the
        /// boot zone choice.
        /// </summary>
        private void button_write_time_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/Setting/13_sync_time.htm");
        }

        private void button_read_time_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/Setting/14_read_time.htm");
        }

        private void textBox_read_time_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/Setting/15_read_time_show.htm");
        }

        private void checkBox_RECORD_EXTRAL_PASSWORD_en_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/Setting/16_Recording extraction encryption.htm");
        }

        private void textBox_RECORD_EXTRAL_PASSWORD_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/Setting/17_Recording extraction cipher.htm");
        }

        private void comboBox_appoint_initZONE_A_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/02_General Configuration/Setting/18_Specify boot area.htm");
        }

        /// <summary>
        /// DMR digital-channel pages. Several reuse the same page names as the NXDN group (noise
        /// reduction, recording permissions, fall alarm, encryption key), but under the DMR folder.
        /// </summary>
        private void checkBox_DMR_noise_suppression_en_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DMR_Digital Channel/33_noise_reduction.htm");
        }

        private void checkBox_dig_early_warning_audio_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DMR_Digital Channel/40_Safety_broadcast_alert.htm");
        }

        private void checkBox_REC_TX_DMR_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DMR_Digital Channel/34_Allow _to_transmit_recording.htm");
        }

        private void checkBox_REC_RX_DMR_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DMR_Digital Channel/35_Allow _to_receive_recording.htm");
        }

        private void checkBox_fall_down_WARNING_DMR_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DMR_Digital Channel/36_Fall_alarm_permit.htm");
        }

        private void checkBox3288_AUDIO_AGC_DMR_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DMR_Digital Channel/37_3288AutomaticGainControl(AGC)forAudioTransmission.htm");
        }

        private void comboBox_DMR_encryption_key_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/01_DMR_Digital Channel/39_Encryption_key.htm");
        }

        /// <summary>
        /// Analog-channel pages for noise reduction, companding, safety broadcast, scrambling,
        /// recording and audio AGC.
        /// </summary>
        private void checkBox_ANA_noise_suppression_en_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/02_Analog Channel/29_noise_reduction.htm");
        }

        private void checkBox_ANA_compander_en_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/02_Analog Channel/30_companding.htm");
        }

        private void checkBox_ANA_early_warning_audio_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/02_Analog Channel/40_Safety_broadcast_alert.htm");
        }

        private void checkBox_ANA_scramble_mode_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/02_Analog Channel/31_scramble.htm");
        }

        private void comboBox_ANA_scramble_type_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/02_Analog Channel/32_scramble_type.htm");
        }

        private void checkBox_REC_TX_ANA_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/02_Analog Channel/33_Allow _to_transmit_recording.htm");
        }

        private void checkBox_REC_RX_ANA_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/02_Analog Channel/34_Allow _to_receive_recording.htm");
        }

        private void checkBox3288_AUDIO_AGC_ANA_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/04_Channel/02_Analog Channel/35_3288AutomaticGainControl(AGC)forAudioTransmission.htm");
        }

        /// <summary>
        /// DMR basic-settings page for the repeater-activation resend count.
        /// </summary>
        private void numericUpDown_bsactive_repeat_time_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/06_DMR/Basic/13_Repeater_active_OACSU_resend_times.htm");
        }

        /// <summary>
        /// Digital encryption key list: the grid and its add, delete, import and export buttons
        /// each map to their own page.
        /// </summary>
        private void dataGridView_digital_encryption_keyList_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/10_digital_encryption/01_digital_encryption_list.htm");
        }

        private void button_dig_encryption_keyList_add_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/10_digital_encryption/02_add.htm");
        }

        private void button_dig_encryption_keyList_remove_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/10_digital_encryption/03_delete.htm");
        }


        private void button_dig_encryption_keyList_import_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/10_digital_encryption/04_import.htm");
        }

        private void button_dig_encryption_keyList_export_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/10_digital_encryption/05_export.htm");
        }

        /// <summary>
        /// Lone-work and emergency-alarm pages.
        /// </summary>
        private void comboBox_security_warning_Idle_time_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/08_LoneWork/07_Security_Warning_Idle_time.htm");
        }

        private void checkBox_allow_play_audio_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/08_LoneWork/08_Allow_broadcast_recording.htm");
        }

        private void comboBox_play_tip_select_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/08_LoneWork/09_Broadcast_prompt_selection.htm");
        }

        private void textBox_audio_play_content_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/08_LoneWork/10_Voice_broadcast_content.htm");
        }

        private void comboBox_DIG_alarm_type_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/08_LoneWork/12_alarm_type.htm");
        }

        private void checkBox_DIG_alarm_Auto_en_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/08_LoneWork/13_auto_confirm_of_emergency_alarms.htm");
        }

        private void numericUpDown_DIG_alarm_Microphone_Duration_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/08_LoneWork/14_Emergency_microphone.htm");
        }

        private void comboBox_DIG_alarm_jumpto_Zone_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/08_LoneWork/15_Emergency_jump_area.htm");
        }

        private void comboBox_DIG_alarm_jumpto_Ch_MouseClick(object sender, MouseEventArgs e)
        {

            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/08_LoneWork/16_Emergency_skip.htm");
        }

        private void checkBox_alarm_channel_hold_MouseClick(object sender, MouseEventArgs e)
        {
            webBrowser1.Url = new Uri("file:///" + Application.StartupPath + help_dir + "/HTML/08_LoneWork/17_Emergency_alarm_channel_hold.htm");
        }

        /// <summary>
        /// Handles index changes of the base-info frequency-range combo box. When the flag is set,
        /// the change came from code in comboBox_setting_custom_freqrange_SelectedIndexChanged.
        /// That method applies the range itself with isCustom = true, so this handler only clears
        /// the flag.
        /// </summary>
        private void comboBox_baseinfo_freq_range_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isBaseinfo_freq_rangeCodeSet == true)
            {
                // Clearing the flag here re-arms the handler, so the next change made by the user
                // is applied.
                isBaseinfo_freq_rangeCodeSet = false;
            }
            else
                setComboBox_baseinfo_freq_rangeSelectedIndex(false);
        }

        /// <summary>
        /// Writes the selected frequency range into CommonBaseInfo under key 4, then pushes it to
        /// the view. isCustom is passed through unchanged to CommonBaseinfo_SaveToView_freq_range.
        /// </summary>
        private void setComboBox_baseinfo_freq_rangeSelectedIndex(bool isCustom)
        {
            // Indexes selectedFreqRangeList with the combo's SelectedIndex, so a selection must
            // exist. An index of -1 would fail here. The range index is narrowed to a byte.
            this.freq_range = (byte)selectedFreqRangeList[comboBox_baseinfo_freq_range.SelectedIndex].getFreqRangeIndex();
            // The buffer length comes from entry 4 of the device's length table. Only byte 0 is
            // filled, so any further bytes stay zero.
            byte[] freq_range_byte_array = new byte[device.CommonBaseInfoLenTable[4]];
            freq_range_byte_array[0] = this.freq_range;

            // Dictionary.Add throws on a duplicate key, so any existing entry 4 is removed first.
            // Remove followed by Add amounts to a replace.
            if (CommonBaseInfo.ContainsKey(4))
            {
                CommonBaseInfo.Remove(4);
            }
            CommonBaseInfo.Add(4, freq_range_byte_array);

            // Runs only after CommonBaseInfo holds the new entry 4, so the view is refreshed from
            // the updated data.
            CommonBaseinfo_SaveToView_freq_range(CommonBaseInfo, isCustom);
        }

        /// <summary>
        /// Applies a change of custom frequency range. It records the choice, re-syncs the
        /// base-info combo box to the matching device range, then applies that range as custom.
        /// </summary>
        private void comboBox_setting_custom_freqrange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the new index on runningVP before getDeviceFreqRangeSelectIndex runs below,
            // so the lookup can use the updated selection.
            FormMain.runningVP.updateSelectedFreqId(comboBox_setting_custom_freqrange.SelectedIndex);
            // Raising the flag first makes the base-info handler skip its own non-custom apply if
            // the assignment below raises SelectedIndexChanged.
            isBaseinfo_freq_rangeCodeSet = true;
            // SelectedIndexChanged fires only when the index actually changes. If the new index
            // equals the current one, no event fires and the flag would stay set.
            comboBox_baseinfo_freq_range.SelectedIndex = getDeviceFreqRangeSelectIndex();
            // Resetting the flag here covers that no-event case. Without it, the next user change
            // in the base-info combo box would be swallowed.
            isBaseinfo_freq_rangeCodeSet = false;
            // Applied once, explicitly, with isCustom = true, whether or not the event fired
            // above.
            setComboBox_baseinfo_freq_rangeSelectedIndex(true);
        }

        /// <summary>
        /// Widens freqMin/freqMax to include the frequencies stored under keys 2 and 3 of an analog
        /// channel's info. Because both bounds are passed by ref, repeated calls build one span
        /// across many channels. The caller should seed freqMin high and freqMax low. A missing key
        /// is skipped and leaves the bounds untouched.
        /// </summary>
        private void refreshFreqRang_AnaChannel(Dictionary<byte, byte[]> info, ref decimal freqMin, ref decimal freqMax)
        {
            byte[] tmp_byteArray = new byte[8];
            // TryGetValue replaces the preallocated array with the stored one on success. When it
            // fails, the branch below is skipped.
            bool ret = info.TryGetValue((byte)2, out tmp_byteArray);
            if (ret)
            {
                // Reads the first four bytes as a big-endian unsigned value, so each stored array
                // needs at least four bytes. For example, 0x1A 0x22 0xFA 0xA0 gives 438,500,000.
                decimal freq = (decimal)(((uint)tmp_byteArray[0]) << 24 | ((uint)tmp_byteArray[1]) << 16 | ((uint)tmp_byteArray[2]) << 8 | ((uint)tmp_byteArray[3]));
                // Divides by one million, so 438,500,000 becomes 438.5. Decimal keeps this exact,
                // with no binary rounding.
                freq /= 1000000;
                // Compared separately against each bound, so a single value can both lower freqMin
                // and raise freqMax. For instance, a first value of 438.5 against seeds of 1000
                // and 0 sets both.
                if (freqMin > freq)
                    freqMin = freq;
                if (freqMax < freq)
                    freqMax = freq;
            }

            // Key 3 goes through the same decode and the same widening as key 2.
            ret = info.TryGetValue((byte)3, out tmp_byteArray);
            if (ret)
            {
                decimal freq = (decimal)(((uint)tmp_byteArray[0]) << 24 | ((uint)tmp_byteArray[1]) << 16 | ((uint)tmp_byteArray[2]) << 8 | ((uint)tmp_byteArray[3]));
                freq /= 1000000;
                if (freqMin > freq)
                    freqMin = freq;
                if (freqMax < freq)
                    freqMax = freq;
            }
        }

        /// <summary>
        /// Digital-channel counterpart of refreshFreqRang_AnaChannel. It decodes keys 5 and 6 with
        /// the same big-endian four-byte decode and the same one-million divisor, widening the same
        /// ref bounds.
        /// </summary>
        private void refreshFreqRang_DigChannel(Dictionary<byte, byte[]> info, ref decimal freqMin, ref decimal freqMax)
        {
            byte[] tmp_byteArray = new byte[8];
            bool ret = info.TryGetValue((byte)5, out tmp_byteArray);
            if (ret)
            {
                // Same decode as the analog version: four bytes, most significant first, then
                // divided by one million.
                decimal freq = (decimal)(((uint)tmp_byteArray[0]) << 24 | ((uint)tmp_byteArray[1]) << 16 | ((uint)tmp_byteArray[2]) << 8 | ((uint)tmp_byteArray[3]));
                freq /= 1000000;
                if (freqMin > freq)
                    freqMin = freq;
                if (freqMax < freq)
                    freqMax = freq;
            }

            // Key 6 is handled the same way as key 5. Either key may be absent on its own.
            ret = info.TryGetValue((byte)6, out tmp_byteArray);
            if (ret)
            {
                decimal freq = (decimal)(((uint)tmp_byteArray[0]) << 24 | ((uint)tmp_byteArray[1]) << 16 | ((uint)tmp_byteArray[2]) << 8 | ((uint)tmp_byteArray[3]));
                freq /= 1000000;
                if (freqMin > freq)
                    freqMin = freq;
                if (freqMax < freq)
                    freqMax = freq;
            }
        }

        /// <summary>
        /// Ensures the selected custom frequency range covers [freqMin, freqMax], the span the
        /// refreshFreqRang helpers produce. If the current range already covers it, nothing
        /// changes. Otherwise the first covering range in list order is selected. If no range
        /// covers the span, the selection is left as it was.
        /// </summary>
        private void matchSuitaleUserFreqRang(decimal freqMin, decimal freqMax)
        {
            // Uses the combo box's current index. When nothing is selected (-1), it falls back to
            // runningVP.customFreqSelectIndex, which must then be a valid index into
            // customFreqRangeList.
            int firstFreqRangeId = this.comboBox_setting_custom_freqrange.SelectedIndex == -1 ? runningVP.customFreqSelectIndex : this.comboBox_setting_custom_freqrange.SelectedIndex;
            // Both bounds are inclusive. For example, a range of 400–470 covers a span of 400–470
            // exactly, so no switch happens.
            if (runningVP.customFreqRangeList[firstFreqRangeId].getMinnum() <= freqMin && runningVP.customFreqRangeList[firstFreqRangeId].getMaxinum() >= freqMax)
            {
            }
            else
            {
                // The scan starts at index 0 and may land on the range already tested above. That
                // can only happen when it was not selected in the combo box.
                for (int i = 0; i < runningVP.customFreqRangeList.Count; i++)
                {
                    if (runningVP.customFreqRangeList[i].getMinnum() <= freqMin && runningVP.customFreqRangeList[i].getMaxinum() >= freqMax)
                    {
                        // Assigning SelectedIndex raises
                        // comboBox_setting_custom_freqrange_SelectedIndexChanged when the index
                        // changes. That handler updates runningVP and re-syncs the base-info range
                        // before the next line runs.
                        this.comboBox_setting_custom_freqrange.SelectedIndex = i;
                        // Refreshes the view from CommonBaseInfo as a custom range. This runs even
                        // if the assignment above raised no event.
                        CommonBaseinfo_SaveToView_freq_range(CommonBaseInfo, true);
                        // Stops at the first match, so when several ranges cover the span, the one
                        // earliest in the list wins.
                        break;
                    }
                }
            }
        }
        #endregion
    }
}
