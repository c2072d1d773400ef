/*
 * Copies a radio's stored base settings from a dictionary of raw byte arrays into the controls of
 * the main form's base-information page. The dictionary is keyed by CommonBaseInfo_Enum codes, and
 * each entry is decoded by its own layout: length-prefixed single-byte strings, bit-flag bytes,
 * raw combo indices, count-prefixed key lists or UTF-16 text. The decoding also depends on form
 * state: rfVersion, pttkeystr, selectedFreqRangeList, device (key count, index mapping, length
 * table) and, for the password block, programe_f1type and the separate EncryptionInfo dictionary.
 * The islonework_savetoview flag is raised only while the lone-work controls are being set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using UserDevice;
using ZALRIVIA.EvriRix.FreqRangeModel;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Each setting is looked up on its own with TryGetValue, so a missing key leaves that
        /// control's current value on screen. Values that are present are not range-checked unless
        /// a step says so. A raw byte beyond a ComboBox's item count makes the SelectedIndex setter
        /// throw ArgumentOutOfRangeException. A value beyond a NumericUpDown's range makes its
        /// Value setter throw the same way. A shorter array than a layout expects throws
        /// IndexOutOfRangeException.
        /// </summary>
        void CommonBaseinfo_SaveToView(Dictionary<byte, byte[]> info)
        {
            // val is overwritten by every TryGetValue below, and it is read only when that call
            // returned true.
            byte[] val = new byte[0];
            bool havePrivateSettings = false;
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.RADIO_SN, out val);

            // The serial number is length-prefixed: val[0] is the character count and each
            // following byte becomes one char. For example, [3, 0x41, 0x42, 0x43] gives "ABC".
            // Each byte is also echoed to the console.
            if (havePrivateSettings)
            {
                textBox_baseinfo_sn.Text = "";
                string snstr = "";
                for (int i = 0; i < val[0]; i++)
                {
                    snstr = snstr + ((char)val[i + 1]).ToString();
                    Console.WriteLine("val[{0}]={1}", (i + 1), val[i + 1]);
                }

                textBox_baseinfo_sn.Text = snstr;
            }

            // With rfVersion set, the radio name box becomes editable. Nothing in this method sets
            // it back to read-only.
            if (rfVersion)
            {
                // for debug
                textBox_baseinfo_radioname.ReadOnly = false;
            }

            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.MACH_NAME, out val);
            // The machine name, machine number, baseband version and host version use the same
            // length-prefixed byte-per-char layout as the serial number.
            if (havePrivateSettings)
            {
                textBox_baseinfo_radioname.Text = "";
                for (int i = 0; i < val[0]; i++)
                    textBox_baseinfo_radioname.Text += (char)val[i + 1];
            }
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.MACH_NUMBER, out val);
            if (havePrivateSettings)
            {
                textBox_baseinfo_radionum.Text = "";
                for (int i = 0; i < val[0]; i++)
                    textBox_baseinfo_radionum.Text += (char)val[i + 1];
            }

            // This runs for every call, whatever keys info holds. It is placed between the machine
            // number and the baseband version.
            CommonBaseinfo_SaveToView_freq_range(info, true);

            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.BASEBAND_VER, out val);
            if (havePrivateSettings)
            {
                textBox_baseinfo_bbver.Text = "";
                for (int i = 0; i < val[0]; i++)
                    textBox_baseinfo_bbver.Text += (char)val[i + 1];
            }
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.HOST_VER, out val);
            if (havePrivateSettings)
            {
                textBox_baseinfo_mcuver.Text = "";
                for (int i = 0; i < val[0]; i++)
                    textBox_baseinfo_mcuver.Text += (char)val[i + 1];
            }
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.BASE_OPTION, out val);
            // BASE_OPTION is two bytes of flags. In val[0], bit 0 picks language index 1 or 0,
            // bits 1–3 drive the remote, monitor and remote checkboxes, and bits 5 and 6 drive the
            // VOX and cable headset boxes. Bits 4 and 7 are not read here. For example, 0x45 gives
            // language 1 with monitor and cable headset checked. Only bit 2 of val[1] is used.
            if (havePrivateSettings)
            {
                comboBox_baseinfo_languge.SelectedIndex = ((val[0] & 0x01) > 0) ? 1 : 0;
                checkBox_baseinfo_remoteendisa.Checked = ((val[0] & 0x02) > 0) ? true : false;
                checkBox_baseinfo_monitor_en.Checked = ((val[0] & 0x04) > 0) ? true : false;
                checkBox_baseinfo_remote_ugen.Checked = ((val[0] & 0x08) > 0) ? true : false;
              
                checkBox_baseinfo_cableheadset.Checked = ((val[0] & 0x40) > 0) ? true : false;
                checkBox_baseinfo_voxheadset.Checked = ((val[0] & 0x20) > 0) ? true : false;

                checkBox_RECORD_EXTRAL_PASSWORD_en.Checked = ((val[1] & 0x04) > 0) ? true : false;
            }

            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.RADIO_ALIAS, out val);
            // The alias skips the first byte and decodes all remaining bytes as UTF-16
            // little-endian, so val[0] is not used as a length here. For example, a 17-byte value
            // yields 16 bytes, that is 8 characters.
            if (havePrivateSettings)
            {
                byte[] rganame = new byte[1];
                Array.Resize<byte>(ref rganame, val.Length - 1);
                Array.Copy(val, 1, rganame, 0, rganame.Length);
                textBox_baseinfo_radioalias.Text = "";
                textBox_baseinfo_radioalias.Text = Encoding.Unicode.GetString(rganame);
            }

            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.PWRSAVE_MODE, out val);
            if (havePrivateSettings)
            {
                // The stored byte is used directly as the combo index.
                comboBox_baseinfo_pwrsavelevel.SelectedIndex = (int)val[0];
            }
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.PWRSAVE_WAITETIME, out val);
            if (havePrivateSettings)
            {
                // The wait time is raised to the control's Minimum but not lowered to its Maximum.
                // The raise is written into val itself, which is the array held in info, so the
                // dictionary afterwards holds the raised value.
                if (((decimal)val[0]) < numericUpDown_baseinfo_pwrsavewaittime.Minimum)
                    val[0] = (byte)numericUpDown_baseinfo_pwrsavewaittime.Minimum;
                numericUpDown_baseinfo_pwrsavewaittime.Value = (decimal)val[0];
            }
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.VOX_LEVEL, out val);
            if (havePrivateSettings)
            {
                comboBox_baseinfo_voxlevel.SelectedIndex = (int)val[0];
            }
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.UG_RP_TIMES, out val);
            if (havePrivateSettings)
            {
                comboBox_baseinfo_remote_ug_times.SelectedIndex = (int)val[0];
            }
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.UART_DEBUG_SEL, out val);
            if (havePrivateSettings)
            {
                comboBox_baseinfo_uartdebugsel.SelectedIndex = (int)val[0];
            }
            // FREQ_AREA stores a range code, not a list position.
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.FREQ_AREA, out val);

            if (havePrivateSettings)
            {
                // The loop finds the position in selectedFreqRangeList whose getFreqRangeIndex
                // equals the stored code. If several entries match, the last one wins, and if none
                // match, index 0 is selected. For example, entries with codes [3, 5, 7] and a
                // stored 5 give index 1.
                int bw_index = 0;
                for(int i=0;i<selectedFreqRangeList.Count;i++)
                {
                    BaseFreqRangeModel freq_range = selectedFreqRangeList[i];
                    if (freq_range.getFreqRangeIndex() == val[0])
                       {
                           bw_index = i;
                       }
                }
                comboBox_baseinfo_freq_range.SelectedIndex = bw_index;
            }

            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.FUNCKEY1_INDEX, out val);
            if (havePrivateSettings)
            {
                // When key 1 is the one named in pttkeystr, its combo is forced to view index 2
                // and the stored function number is ignored. Otherwise device.FuncIndexToViewIndex
                // maps the stored function number to a view index through the short-press table.
                if (pttkeystr == "key1")
                {
                    comboBox_baseinfo_funckey1.SelectedIndex = 2;
                }
                else
                {
                    comboBox_baseinfo_funckey1.SelectedIndex = (int)device.FuncIndexToViewIndex(CTLKEY_STR_SHORT_PRESS, val[0]);
                }
            }

            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.FUNCKEY2_INDEX, out val);
            if (havePrivateSettings)
            {
                if (pttkeystr == "key2")
                {
                    comboBox_baseinfo_funckey2.SelectedIndex = 2;
                }
                else
                {
                    // Key 2 is mapped through CTLKEY_STR rather than the short-press table that
                    // keys 1, 3 and 4 use.
                    comboBox_baseinfo_funckey2.SelectedIndex = (int)device.FuncIndexToViewIndex(CTLKEY_STR, val[0]);
                }
            }

            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.FUNCKEY3_INDEX, out val);
            if (havePrivateSettings)
            {
                if (pttkeystr == "key3")
                {
                    comboBox_baseinfo_funckey3.SelectedIndex = 2;
                }
                else
                {
                    comboBox_baseinfo_funckey3.SelectedIndex = (int)device.FuncIndexToViewIndex(CTLKEY_STR_SHORT_PRESS, val[0]);
                }
            }
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.FUNCKEY4_INDEX, out val);
            if (havePrivateSettings)
            {
                if (pttkeystr == "key4")
                {
                    comboBox_baseinfo_funckey4.SelectedIndex = 2;
                }
                else
                {
                    comboBox_baseinfo_funckey4.SelectedIndex = (int)device.FuncIndexToViewIndex(CTLKEY_STR_SHORT_PRESS, val[0]);
                }
            }

            // A power-on key combination starts with a count in val[0], followed by that many
            // entries. Entries 0–3 tick keys 1–4, and any larger entry turns on the channel box
            // with channel number entry − 3. For example, [2, 1, 7] ticks key 2 and sets channel
            // 4. A count of 0 sets the function combo to 0, and a nonzero count sets it to the
            // fixed index for this combination, which is 1 here.
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.HPIUD_PWRONKEY, out val);
            if (havePrivateSettings)
            {

                // All five boxes are cleared first, so boxes ticked by an earlier load do not
                // survive when the new list omits them.
                checkBox_baseinfo_combinkey1_key1.Checked = false;
                checkBox_baseinfo_combinkey1_key2.Checked = false;
                checkBox_baseinfo_combinkey1_key3.Checked = false;
                checkBox_baseinfo_combinkey1_key4.Checked = false;
                checkBox_baseinfo_combinkey1_ch_en.Checked = false;

                if (val[0] > 0)
                {
                    comboBox_baseinfo_combinkey1_funcsel.SelectedIndex = 1;
                    for (int i = 0; i < val[0]; i++)
                    {
                        if (val[i + 1] == 0)
                        {
                            checkBox_baseinfo_combinkey1_key1.Checked = true;
                        }
                        else if (val[i + 1] == 1)
                        {
                            checkBox_baseinfo_combinkey1_key2.Checked = true;
                        }
                        else if (val[i + 1] == 2)
                        {
                            checkBox_baseinfo_combinkey1_key3.Checked = true;
                        }
                        else if (val[i + 1] == 3)
                        {
                            checkBox_baseinfo_combinkey1_key4.Checked = true;
                        }
                        else
                        {
                            checkBox_baseinfo_combinkey1_ch_en.Checked = true;
                            // If the list holds several channel entries, the last one sets the
                            // channel number.
                            numericUpDown_baseinfo_combinkey1_chnumber.Value = val[i + 1] - 3;
                        }
                    }
                }
                else
                {
                    comboBox_baseinfo_combinkey1_funcsel.SelectedIndex = 0;
                }
            }

            // This follows the same layout as the combination above, with function index 2 for
            // this group.
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.SYSTEMUD_PWRONKEY, out val);
            if (havePrivateSettings)
            {

                checkBox_baseinfo_combinkey2_key1.Checked = false;
                checkBox_baseinfo_combinkey2_key2.Checked = false;
                checkBox_baseinfo_combinkey2_key3.Checked = false;
                checkBox_baseinfo_combinkey2_key4.Checked = false;
                checkBox_baseinfo_combinkey2_ch_en.Checked = false;

                if (val[0] > 0)
                {
                    comboBox_baseinfo_combinkey2_funcsel.SelectedIndex = 2;
                    for (int i = 0; i < val[0]; i++)
                    {
                        if (val[i + 1] == 0)
                        {
                            checkBox_baseinfo_combinkey2_key1.Checked = true;
                        }
                        else if (val[i + 1] == 1)
                        {
                            checkBox_baseinfo_combinkey2_key2.Checked = true;
                        }
                        else if (val[i + 1] == 2)
                        {
                            checkBox_baseinfo_combinkey2_key3.Checked = true;
                        }
                        else if (val[i + 1] == 3)
                        {
                            checkBox_baseinfo_combinkey2_key4.Checked = true;
                        }
                        else
                        {
                            checkBox_baseinfo_combinkey2_ch_en.Checked = true;
                            numericUpDown_baseinfo_combinkey2_chnumber.Value = val[i + 1] - 3;
                        }
                    }
                }
                else
                {
                    comboBox_baseinfo_combinkey2_funcsel.SelectedIndex = 0;
                }
            }

            // Same layout again, with function index 3.
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.BERTEST_PWRONKEY, out val);
            if (havePrivateSettings)
            {

                checkBox_baseinfo_combinkey3_key1.Checked = false;
                checkBox_baseinfo_combinkey3_key2.Checked = false;
                checkBox_baseinfo_combinkey3_key3.Checked = false;
                checkBox_baseinfo_combinkey3_key4.Checked = false;
                checkBox_baseinfo_combinkey3_ch_en.Checked = false;
                if (val[0] > 0)
                {
                    comboBox_baseinfo_combinkey3_funcsel.SelectedIndex = 3;
                    for (int i = 0; i < val[0]; i++)
                    {
                        if (val[i + 1] == 0)
                        {
                            checkBox_baseinfo_combinkey3_key1.Checked = true;
                        }
                        else if (val[i + 1] == 1)
                        {
                            checkBox_baseinfo_combinkey3_key2.Checked = true;
                        }
                        else if (val[i + 1] == 2)
                        {
                            checkBox_baseinfo_combinkey3_key3.Checked = true;
                        }
                        else if (val[i + 1] == 3)
                        {
                            checkBox_baseinfo_combinkey3_key4.Checked = true;
                        }
                        else
                        {
                            checkBox_baseinfo_combinkey3_ch_en.Checked = true;
                            numericUpDown_baseinfo_combinkey3_chnumber.Value = val[i + 1] - 3;
                        }
                    }
                }
                else
                {
                    comboBox_baseinfo_combinkey3_funcsel.SelectedIndex = 0;
                }
            }
            // Same layout again, with function index 4.
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.WAVE1DEBUG_PWRONKEY, out val);
            if (havePrivateSettings)
            {

                checkBox_baseinfo_combinkey4_key1.Checked = false;
                checkBox_baseinfo_combinkey4_key2.Checked = false;
                checkBox_baseinfo_combinkey4_key3.Checked = false;
                checkBox_baseinfo_combinkey4_key4.Checked = false;
                checkBox_baseinfo_combinkey4_ch_en.Checked = false;

                if (val[0] > 0)
                {
                    comboBox_baseinfo_combinkey4_funcsel.SelectedIndex = 4;
                    for (int i = 0; i < val[0]; i++)
                    {
                        if (val[i + 1] == 0)
                        {
                            checkBox_baseinfo_combinkey4_key1.Checked = true;
                        }
                        else if (val[i + 1] == 1)
                        {
                            checkBox_baseinfo_combinkey4_key2.Checked = true;
                        }
                        else if (val[i + 1] == 2)
                        {
                            checkBox_baseinfo_combinkey4_key3.Checked = true;
                        }
                        else if (val[i + 1] == 3)
                        {
                            checkBox_baseinfo_combinkey4_key4.Checked = true;
                        }
                        else
                        {
                            checkBox_baseinfo_combinkey4_ch_en.Checked = true;
                            numericUpDown_baseinfo_combinkey4_chnumber.Value = val[i + 1] - 3;
                        }
                    }
                }
                else
                {
                    comboBox_baseinfo_combinkey4_funcsel.SelectedIndex = 0;
                }
            }
            // Same layout again, with function index 5.
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.WAVE2DEBUG_PWRONKEY, out val);
            if (havePrivateSettings)
            {

                checkBox_baseinfo_combinkey5_key1.Checked = false;
                checkBox_baseinfo_combinkey5_key2.Checked = false;
                checkBox_baseinfo_combinkey5_key3.Checked = false;
                checkBox_baseinfo_combinkey5_key4.Checked = false;
                checkBox_baseinfo_combinkey5_ch_en.Checked = false;

                if (val[0] > 0)
                {
                    comboBox_baseinfo_combinkey5_funcsel.SelectedIndex = 5;
                    for (int i = 0; i < val[0]; i++)
                    {
                        if (val[i + 1] == 0)
                        {
                            checkBox_baseinfo_combinkey5_key1.Checked = true;
                        }
                        else if (val[i + 1] == 1)
                        {
                            checkBox_baseinfo_combinkey5_key2.Checked = true;
                        }
                        else if (val[i + 1] == 2)
                        {
                            checkBox_baseinfo_combinkey5_key3.Checked = true;
                        }
                        else if (val[i + 1] == 3)
                        {
                            checkBox_baseinfo_combinkey5_key4.Checked = true;
                        }
                        else
                        {
                            checkBox_baseinfo_combinkey5_ch_en.Checked = true;
                            numericUpDown_baseinfo_combinkey5_chnumber.Value = val[i + 1] - 3;
                        }
                    }
                }
                else
                {
                    comboBox_baseinfo_combinkey5_funcsel.SelectedIndex = 0;
                }
            }

            // Same layout again, with function index 6.
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.WAVE3DEBUG_PWRONKEY, out val);
            if (havePrivateSettings)
            {

                checkBox_baseinfo_combinkey6_key1.Checked = false;
                checkBox_baseinfo_combinkey6_key2.Checked = false;
                checkBox_baseinfo_combinkey6_key3.Checked = false;
                checkBox_baseinfo_combinkey6_key4.Checked = false;
                checkBox_baseinfo_combinkey6_ch_en.Checked = false;

                if (val[0] > 0)
                {
                    comboBox_baseinfo_combinkey6_funcsel.SelectedIndex = 6;
                    for (int i = 0; i < val[0]; i++)
                    {
                        if (val[i + 1] == 0)
                        {
                            checkBox_baseinfo_combinkey6_key1.Checked = true;
                        }
                        else if (val[i + 1] == 1)
                        {
                            checkBox_baseinfo_combinkey6_key2.Checked = true;
                        }
                        else if (val[i + 1] == 2)
                        {
                            checkBox_baseinfo_combinkey6_key3.Checked = true;
                        }
                        else if (val[i + 1] == 3)
                        {
                            checkBox_baseinfo_combinkey6_key4.Checked = true;
                        }
                        else
                        {
                            checkBox_baseinfo_combinkey6_ch_en.Checked = true;
                            numericUpDown_baseinfo_combinkey6_chnumber.Value = val[i + 1] - 3;
                        }
                    }
                }
                else
                {
                    comboBox_baseinfo_combinkey6_funcsel.SelectedIndex = 0;
                }
            }

            // SOUND_OPTION uses all eight bits of val[0]; bit 0 picks silence mode 1 or 0, and the
            // others tick seven sound checkboxes. Bits 0–4 of val[1] drive five more boxes.
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.SOUND_OPTION, out val);
            if (havePrivateSettings)
            {
                comboBox_baseinfo_sliencectl.SelectedIndex = ((val[0] & 0x01) > 0) ? 1 : 0;
                checkBox_baseinfo_digitalcall_sounden.Checked = ((val[0] & 0x02) > 0) ? true : false;
                checkBox_baseinfo_digitalcallendsound_en.Checked = ((val[0] & 0x04) > 0) ? true : false;
                checkBox_baseinfo_anacall_sounden.Checked = ((val[0] & 0x08) > 0) ? true : false;
                checkBox_baseinfo_keysound_en.Checked = ((val[0] & 0x10) > 0) ? true : false;
                checkBox_baseinfo_pwronsound_en.Checked = ((val[0] & 0x20) > 0) ? true : false;
                checkBox_baseinfo_chshsound_en.Checked = ((val[0] & 0x40) > 0) ? true : false;
                checkBox_baseinfo_trastoutsound_en.Checked = ((val[0] & 0x80) > 0) ? true : false;

                checkBox_baseinfo_lowpwrsound_en.Checked = ((val[1] & 0x01) > 0) ? true : false;
                checkBox_baseinfo_smsgtxoksound_en.Checked = ((val[1] & 0x02) > 0) ? true : false;
                checkBox_baseinfo_smsgtxfailsound_en.Checked = ((val[1] & 0x04) > 0) ? true : false;
                checkBox_baseinfo_smsgrxoksound_en.Checked = ((val[1] & 0x08) > 0) ? true : false;
                checkBox_baseinfo_analogcallendsound_en.Checked = ((val[1] & 0x10) > 0) ? true : false;
            }
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.LOWPWR_SOUND_TIMES, out val);
            if (havePrivateSettings)
            {
                // Unlike the upgrade sound time below, this value gets no Minimum raise before it
                // is assigned.
                numericUpDown_baseinfo_lowpwrsoundtime.Value = (decimal)val[0];
            }
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.UG_SOUND_TIMES, out val);
            if (havePrivateSettings)
            {
                // As with the wait time, the raise is written back into the array held in info.
                if (((decimal)val[0]) < numericUpDown_baseinfo_ugsoundtime.Minimum)
                    val[0] = (byte)numericUpDown_baseinfo_ugsoundtime.Minimum;
                numericUpDown_baseinfo_ugsoundtime.Value = (decimal)val[0];
            }
            // LED_OPTION bits 0–6 map to seven LED checkboxes, and bit 7 is not read.
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.LED_OPTION, out val);
            if (havePrivateSettings)
            {
                checkBox_baseinfo_txled_en.Checked = ((val[0] & 0x01) > 0) ? true : false;
                checkBox_baseinfo_rxled_en.Checked = ((val[0] & 0x02) > 0) ? true : false;
                checkBox_baseinfo_scanled_en.Checked = ((val[0] & 0x04) > 0) ? true : false;
                checkBox_baseinfo_chswitchled_en.Checked = ((val[0] & 0x08) > 0) ? true : false;
                checkBox_baseinfo_pwronled_en.Checked = ((val[0] & 0x10) > 0) ? true : false;
                checkBox_baseinfo_carrierled_en.Checked = ((val[0] & 0x20) > 0) ? true : false;
                checkBox_baseinfo_callhangtimeled_en.Checked = ((val[0] & 0x40) > 0) ? true : false;
            }
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.BACK_LIGHT, out val);
            if (havePrivateSettings)
            {
                // Byte 0 is the backlight mode index and byte 1 is its time value.
                comboBox_baseinfo_backlight.SelectedIndex = (int)val[0];
                numericUpDown_baseinfo_backlight_times.Value = (decimal)val[1];
            }
            // Only the presence of BOOT_ZONE_NUM matters, since the combo is set to 0 and the
            // stored bytes are not read.
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.BOOT_ZONE_NUM, out val);
            if (havePrivateSettings)
            {
                comboBox_baseinfo_bootzonenum.SelectedIndex = 0;
            }


            // This runs on every call, whether or not info holds a quick-call entry.
            CommonBaseInfoQuicklyCall_SaveToView(0);
            
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.LONE_WORK, out val);
            // The flag is raised before the lookup and lowered after the block, whether or not the
            // key exists. It is therefore true while the lone-work Checked and SelectedIndex
            // assignments raise their change events.
            islonework_savetoview = true;         
            if (havePrivateSettings)
            {
                // Byte 0 nonzero enables lone work. Bytes 1–3 are the response time, reminder time
                // and operation.
                checkBox_baseinfo_lonework_en.Checked = ((val[0] == 0) ? false : true);
                // The stored response time is one-based, and the decrement turns it into a combo
                // index. It is taken into a copy: val is the array held in info, and a second
                // showing (open_datafile shows twice) must not decrement it again. A stored 0
                // wraps to 255, fails the Items.Count test and selects index 0.
                byte rsptime_index = (byte)(val[1] - 1);
                if (rsptime_index >= comboBox_baseinfo_lonework_rsptime.Items.Count)
                    comboBox_baseinfo_lonework_rsptime.SelectedIndex = 0;
                else
                    comboBox_baseinfo_lonework_rsptime.SelectedIndex = (int)rsptime_index;
                // The reminder time and the operation are stored zero-based and used as indices
                // directly. Out-of-range values fall back to index 0.
                if (val[2] >= comboBox_baseinfo_lonework_remindertime.Items.Count)
                    comboBox_baseinfo_lonework_remindertime.SelectedIndex = 0;
                else
                    comboBox_baseinfo_lonework_remindertime.SelectedIndex = (int)val[2];
                if (val[3] >= comboBox_loneworkOperate.Items.Count)
                    comboBox_loneworkOperate.SelectedIndex = 0;
                else
                    comboBox_loneworkOperate.SelectedIndex = (int)val[3];
            }
            islonework_savetoview = false;
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.SECURITY_TIP, out val);
            if (havePrivateSettings)
            {
                // The idle time is stored one-based. A stored 0 becomes −1 and is then moved to
                // index 4, for example, while a stored 3 gives index 2. A value past the item
                // count leaves the current selection unchanged.
                int idle_time_index = val[0] - 1;
                if (idle_time_index < comboBox_security_warning_Idle_time.Items.Count)
                {
                    if (idle_time_index == -1)
                        idle_time_index = 4;
                    comboBox_security_warning_Idle_time.SelectedIndex = idle_time_index;
                }

                checkBox_allow_play_audio.Checked = ((val[1] & 0x01) > 0) ? true : false;
                // Byte 2 selects the tip to play, and an out-of-range value leaves the combo as it
                // was.
                if (val[2] < comboBox_play_tip_select.Items.Count)
                {
                    comboBox_play_tip_select.SelectedIndex = (int)val[2];
                }
                // The text copies (Length − 3) / 2 bytes starting at offset 3 and decodes them as
                // UTF-16. For example, a 23-byte value copies 10 bytes, that is five characters.
                byte[] nablereg = new byte[1];
                Array.Resize<byte>(ref nablereg, (val.Length - 3) / 2);
                Array.Copy(val, 3, nablereg, 0, nablereg.Length);
                textBox_audio_play_content.Text = "";
                textBox_audio_play_content.Text = Encoding.Unicode.GetString(nablereg);
            }

            // The key 5 to 8 settings are read only when the device reports at least that many
            // keys. Keys with higher numbers are skipped even if info holds them.
            if (device.key_max_num >= 5)
            {
                havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.FUNCKEY5_INDEX, out val);
                if (havePrivateSettings)
                {
                    // Key 5 goes through FuncIndexToViewIndex with CTLKEY_STR and has no pttkeystr
                    // override.
                    comboBox_baseinfo_funckey5.SelectedIndex = (int)device.FuncIndexToViewIndex(CTLKEY_STR, val[0]);
                }
            }

            if (device.key_max_num >= 6)
            {
                havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.FUNCKEY6_INDEX, out val);
                if (havePrivateSettings)
                {
                    // Keys 6–8 use the stored byte as the combo index directly, falling back to 0
                    // when it is past the item count.
                    if (val[0] < comboBox_baseinfo_funckey6.Items.Count)
                        comboBox_baseinfo_funckey6.SelectedIndex = val[0];
                    else
                        comboBox_baseinfo_funckey6.SelectedIndex = 0;
                }
            }

            if (device.key_max_num >= 7)
            {
                havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.FUNCKEY7_INDEX, out val);
                if (havePrivateSettings)
                {
                    if (val[0] < comboBox_baseinfo_funckey7.Items.Count)
                        comboBox_baseinfo_funckey7.SelectedIndex = val[0];
                    else
                        comboBox_baseinfo_funckey7.SelectedIndex = 0;
                }
            }

            if (device.key_max_num >= 8)
            {
                havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.FUNCKEY8_INDEX, out val);
                if (havePrivateSettings)
                {
                    if (val[0] < comboBox_baseinfo_funckey8.Items.Count)
                        comboBox_baseinfo_funckey8.SelectedIndex = val[0];
                    else
                        comboBox_baseinfo_funckey8.SelectedIndex = 0;
                }
            }

            // This password has no length prefix: exactly six bytes from index 0 become
            // characters.
            havePrivateSettings = info.TryGetValue((byte)CommonBaseInfo_Enum.RECORD_EXTRAL_PASSWORD, out val);
            if (havePrivateSettings)
            {
                textBox_RECORD_EXTRAL_PASSWORD.Text = "";
                for (int i = 0; i < 6; i++)
                {
                    textBox_RECORD_EXTRAL_PASSWORD.Text += ((char)val[i]).ToString();
                }
            }

            // Bit 0x200 of programe_f1type gates the block. The block reads from EncryptionInfo,
            // keyed by PrivateSettings_Enum, rather than from info.
            if ((programe_f1type & 0x200) > 0)
            {
                byte[] tmpval = new byte[0];
                havePrivateSettings = EncryptionInfo.TryGetValue((byte)PrivateSettings_Enum.LAST_PROG_DATE, out val);
                if (havePrivateSettings)
                {
                    // The date length comes from device.PrivateSettingsLenTable rather than from a
                    // prefix byte, so val must hold at least that many bytes.
                    int len = device.PrivateSettingsLenTable[(byte)PrivateSettings_Enum.LAST_PROG_DATE];
                    textBox_baseinfo_lastprogramdate.Text = "";
                    for (int i = 0; i < len; i++)
                        textBox_baseinfo_lastprogramdate.Text += (char)val[i];
                }
                // The encryption settings have this layout. Byte 0 holds bit 7, the enable flag,
                // and bits 0–6, the index of the first password's number combo. Bytes 1–8 hold
                // that password. Byte 9 has the same flag and index layout for the second
                // password, and bytes 10–17 hold it. For example, 0x83 means enabled with index 3.
                havePrivateSettings = EncryptionInfo.TryGetValue((byte)PrivateSettings_Enum.EncryptionSettings, out tmpval);
                if (havePrivateSettings)
                {
                    textBox_baseinfo_passwdfw.Enabled = true;
                    textBox_baseinfo_passwdrw.Enabled = true;
                    // The box is forced on before its stored state is assigned. When it starts
                    // unchecked, this means CheckedChanged is raised and ends on the stored state,
                    // even if that state is also unchecked.
                    if (!checkBox_baseinfo_passwdfEN.Checked)
                    {
                        checkBox_baseinfo_passwdfEN.Checked = true;
                    }
                    checkBox_baseinfo_passwdfEN.Checked = ((tmpval[0] & 0x80) > 0) ? true : false;
                    textBox_baseinfo_passwdfw.Text = "";
                    textBox_baseinfo_passwdrw.Text = "";
                    // Both passwords are fixed at eight single-byte characters and have no length
                    // prefix.
                    for (int i = 0; i < 8; i++)
                    {
                        textBox_baseinfo_passwdfw.Text += (char)tmpval[1 + i];
                        textBox_baseinfo_passwdrw.Text += (char)tmpval[10 + i];
                    }
                    int findex = tmpval[0] & 0x7F;
                    // The low seven bits are bounded by the item count, and out-of-range values
                    // fall back to index 0.
                    if (findex >= comboBox_baseinfo_passwdfwNum.Items.Count)
                    {
                        comboBox_baseinfo_passwdfwNum.SelectedIndex = 0;
                    }
                    else
                    {
                        comboBox_baseinfo_passwdfwNum.SelectedIndex = findex;
                    }
                    // This uses the same forced-on step as the first password box, so change
                    // events are raised before the stored state is applied.
                    if (!checkBox_baseinfo_passwdrEN.Checked)
                    {
                        checkBox_baseinfo_passwdrEN.Checked = true;
                    }
                    checkBox_baseinfo_passwdrEN.Checked = ((tmpval[9] & 0x80) > 0) ? true : false;
                    findex = tmpval[9] & 0x7F;
                    if (findex >= comboBox_baseinfo_passwdrwNum.Items.Count)
                    {
                        comboBox_baseinfo_passwdrwNum.SelectedIndex = 0;
                    }
                    else
                    {
                        comboBox_baseinfo_passwdrwNum.SelectedIndex = findex;
                    }
                }
            }
        }
    }
}
