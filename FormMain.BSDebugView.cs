/*
 * Decodes a parameter set into the debug controls of the main form. The set arrives as a map from
 * one-byte tags to byte payloads. One method checks the tags 0x00 through 0x40 in ascending order.
 * For each tag that is present, it unpacks the payload into controls: big-endian 16-bit and 32-bit
 * numbers, single bytes, bit flags, list indices and key-combination lists. Tags missing from the
 * map leave their controls as they were, so a partial map updates only part of the view. Some
 * controls are written by two tags, and the tag checked later decides their final value.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using ZALRIVIA.EvriRix.Properties;
using System.Security.Cryptography;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Fills the controls from info one tag at a time, and nothing enforces an order between
        /// tags beyond the order of the blocks below. info must not be null. Each payload must be
        /// at least as long as the highest index its block reads, or indexing throws
        /// IndexOutOfRangeException. A NumericUpDown throws ArgumentOutOfRangeException when given
        /// a Value outside its Minimum and Maximum, and only tags 0x0B and 0x0D guard their ranges.
        /// Nothing here catches either exception, so a throw skips every later tag while controls
        /// already set keep their new values.
        /// </summary>
        private void BSDebugAnalogcommonInfo_SaveToView(Dictionary<byte, byte[]> info)
        {
            // TryGetValue replaces this empty array on every call and sets it to null when the tag
            // is missing. That is why each block reads array only inside its if (flag) guard.
            byte[] array = new byte[0];
            bool flag = false;
            flag = info.TryGetValue(0x00, out array);
            if (flag)
            {
                // Bit 0 becomes a value of 0 or 1 and bit 1 becomes the check box; the other six
                // bits are ignored. A byte of 0x03 gives a value of 1 and a ticked box, while 0x02
                // gives 0 and a ticked box.
                numericUpDown_bsdebuganalogcommon_carrierreadyupdown.Value = array[0] & 0x01;
                checkBox_bsdebuganalogcommon_55hztailtone.Checked = ((array[0] & 0x02) == 0) ? false : true;
            }
            flag = info.TryGetValue(0x01, out array);
            if (flag)
            {
                // Tag 0x01 needs seven bytes: one unsigned byte (0 to 255) followed by three
                // big-endian 16-bit values in bytes 1-2, 3-4 and 5-6.
                numericUpDown_bsdebuganalogcommon_comupdateinterval.Value = array[0];
                // The high byte comes first: bytes 0x01 and 0x2C give 0x012C, which is 300. The
                // result is an int from 0 to 65535, never negative, and it converts to decimal
                // implicitly.
                numericUpDown_bsdebuganalogcommon_comtxreference.Value = array[1] << 8 | array[2];
                numericUpDown_bsdebuganalogcommon_comprxreference.Value = array[3] << 8 | array[4];
                numericUpDown_bsdebuganalogcommon_compenergyconstant.Value = array[5] << 8 | array[6];
            }
            flag = info.TryGetValue(0x02, out array);
            if (flag)
            {
                // Tags 0x02, 0x03 and 0x04 each carry nine big-endian 16-bit values in 18 bytes.
                // Control n reads bytes 2n-2 and 2n-1, so gain 9 comes from bytes 16 and 17.
                numericUpDown_bsdebuganalogcommon_digmodrightgain1.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_digmodrightgain2.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_digmodrightgain3.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_digmodrightgain4.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_digmodrightgain5.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_digmodrightgain6.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_digmodrightgain7.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_digmodrightgain8.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_digmodrightgain9.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x03, out array);
            if (flag)
            {
                // Uses the same 18-byte, nine-value layout as tag 0x02 and writes the results to
                // the left-gain controls.
                numericUpDown_bsdebuganalogcommon_digmodleftgain1.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_digmodleftgain2.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_digmodleftgain3.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_digmodleftgain4.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_digmodleftgain5.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_digmodleftgain6.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_digmodleftgain7.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_digmodleftgain8.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_digmodleftgain9.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x04, out array);
            if (flag)
            {
                // Uses the same nine-value layout again. A payload shorter than 18 bytes stops the
                // method partway through this block, after the earlier gains have already been
                // set.
                numericUpDown_bsdebuganalogcommon_digmodgain1.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_digmodgain2.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_digmodgain3.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_digmodgain4.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_digmodgain5.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_digmodgain6.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_digmodgain7.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_digmodgain8.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_digmodgain9.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x05, out array);
            if (flag)
            {
                // Tag 0x05 carries one 16-bit value. Because both bytes are combined as
                // non-negative ints, 0xFF 0xFE gives 65534 rather than -2.
                numericUpDown_bsdebuganalogcommon_dcoffsetright.Value = array[0] << 8 | array[1];
            }
            flag = info.TryGetValue(0x06, out array);
            if (flag)
            {
                // Tag 0x06 uses the same two-byte form as 0x05 for the left offset.
                numericUpDown_bsdebuganalogcommon_dcoffsetleft.Value = array[0] << 8 | array[1];
            }
            flag = info.TryGetValue(0x07, out array);
            if (flag)
            {
                // Reads one byte, as a value from 0 to 255.
                numericUpDown_bsdebuganalogcommon_modoutoffset.Value = array[0];
            }
            flag = info.TryGetValue(0x08, out array);
            if (flag)
            {
                // Reads two bytes, high byte first.
                numericUpDown_bsdebuganalogcommon_digdemodgain.Value = array[0] << 8 | array[1];
            }
            flag = info.TryGetValue(0x09, out array);
            if (flag)
            {
                // Tag 0x09 holds two 16-bit values: bytes 0-1 for the high control and bytes 2-3
                // for the low one. The two values are not compared with each other here.
                numericUpDown_bsdebuganalogcommon_digoobehigh.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_digoobelow.Value = array[2] << 8 | array[3];
            }
            flag = info.TryGetValue(0x0A, out array);
            if (flag)
            {
                // Maps the stored byte back to a list position by searching Vocselvalue for it.
                // The index found is used directly as the combo box index, so entry i of
                // Vocselvalue corresponds to item i of the combo box.
                for (int i = 0; i < Vocselvalue.Length; i++)
                {
                    // If no entry matches, the loop ends without selecting anything and the combo
                    // box keeps its previous selection.
                    if (Vocselvalue[i] == array[0])
                    {
                        comboBox_bsdebuganalogcommon_vsel.SelectedIndex = i;
                        // Stopping at the first match means that, with duplicate entries, the
                        // lowest index wins.
                        break;
                    }
                }
            }
            flag = info.TryGetValue(0x0B, out array);
            if (flag)
            {
                // This reads a 32-bit big-endian count and divides it by one million to get the
                // displayed unit. For example, 400000000 becomes 400.0. The value is unsigned, so a
                // first byte of 0x80 or more gives a frequency above 2147 MHz.
                double tmpTyFreqValue = ((uint)array[0] << 24 | array[1] << 16 | array[2] << 8 | array[3]);
                tmpTyFreqValue = tmpTyFreqValue / 1000000;
                // Assigning a Value outside the control's limits would throw, so the decoded
                // number is tested against them first. If it falls outside, it is replaced by
                // Minimum + 0.5; with a Minimum of 100, the control shows 100.5. That fallback is
                // itself only valid while Maximum is at least Minimum + 0.5.
                if ((decimal)tmpTyFreqValue < numericUpDown_bsdebuganalogcommon_freqrangmin.Minimum || (decimal)tmpTyFreqValue > numericUpDown_bsdebuganalogcommon_freqrangmin.Maximum)
                {
                    // When this fallback is used, the decoded bytes no longer appear anywhere in
                    // the view.
                    tmpTyFreqValue = (double)numericUpDown_bsdebuganalogcommon_freqrangmin.Minimum + 0.5;
                }
                numericUpDown_bsdebuganalogcommon_freqrangmin.Value = (decimal)tmpTyFreqValue;

                // Bytes 4 to 7 hold the upper bound in the same unit, so tag 0x0B needs eight
                // bytes. The upper bound is checked against the upper control's own limits. The
                // two bounds are never compared, so the lower bound may end up above the upper
                // one.
                double tmptyFreq = ((uint)array[4] << 24 | array[5] << 16 | array[6] << 8 | array[7]);
                tmptyFreq = tmptyFreq / 1000000;
                if ((decimal)tmptyFreq < numericUpDown_bsdebuganalogcommon_freqrangmax.Minimum || (decimal)tmptyFreq > numericUpDown_bsdebuganalogcommon_freqrangmax.Maximum)
                {
                    // The upper control falls back to its own Minimum + 0.5, not to its Maximum.
                    tmptyFreq = (double)numericUpDown_bsdebuganalogcommon_freqrangmax.Minimum + 0.5;
                }
                numericUpDown_bsdebuganalogcommon_freqrangmax.Value = (decimal)tmptyFreq;
            }
            flag = info.TryGetValue(0x0C, out array);
            if (flag)
            {
                // Reads one byte, used directly as a value from 0 to 255.
                numericUpDown_bsdebuganalogcommon_freqdivision.Value = array[0];
            }
            flag = info.TryGetValue(0x0D, out array);
            if (flag)
            {
                // The byte is an index into the mode list. A byte is never negative, so only the
                // upper end needs testing: with three items, a byte of 3 or more selects item 0
                // instead of throwing.
                if (array[0] >= comboBox_bsdebuganalogcommon_uartdebugmode.Items.Count)
                {
                    comboBox_bsdebuganalogcommon_uartdebugmode.SelectedIndex = 0;
                }
                else
                    comboBox_bsdebuganalogcommon_uartdebugmode.SelectedIndex = array[0];
            }
            flag = info.TryGetValue(0x0E, out array);
            if (flag)
            {
                // Bits 0, 1 and 2 choose item 1 when set and item 0 when clear, for slots A, B and
                // PTT in that order. A byte of 0x05 gives A = 1, B = 0 and PTT = 1. Higher bits
                // are ignored.
                comboBox_bsdebuganalogcommon_pinslotA.SelectedIndex = (array[0] & 0x01) > 0 ? 1 : 0;
                comboBox_bsdebuganalogcommon_pinslotB.SelectedIndex = (array[0] & 0x02) > 0 ? 1 : 0;
                comboBox_bsdebuganalogcommon_pinslotPTT.SelectedIndex = (array[0] & 0x04) > 0 ? 1 : 0;
            }
            // Tags 0x0F to 0x14 describe combination keys 1 to 6 with one shared layout. Byte 0 is
            // a count n, followed by n code bytes, so the payload needs n + 1 bytes. Bytes after
            // the n-th code are never read.
            flag = info.TryGetValue(0x0F, out array);
            if (flag)
            {
                // All five boxes are cleared first, so a key or channel that the new payload does
                // not list loses any tick left over from an earlier load.
                checkBox_bsbaseinfo_combinkey1_key1.Checked = false;
                checkBox_bsbaseinfo_combinkey1_key2.Checked = false;
                checkBox_bsbaseinfo_combinkey1_key3.Checked = false;
                checkBox_bsbaseinfo_combinkey1_key4.Checked = false;
                checkBox_bsbaseinfo_combinkey1_ch_en.Checked = false;

                if (array[0] > 0)
                {
                    // A non-zero count picks function index 1 for this group. The index is fixed
                    // per group and equals the group number, from 1 to 6.
                    comboBox_bsbaseinfo_combinkey1_funcsel.SelectedIndex = 1;
                    // Each code byte is decoded on its own and only adds ticks, so repeated codes
                    // are harmless.
                    for (int i = 0; i < array[0]; i++)
                    {
                        // Codes 0, 1, 2 and 3 tick key boxes 1 to 4.
                        if (array[i + 1] == 0)
                        {
                            checkBox_bsbaseinfo_combinkey1_key1.Checked = true;
                        }
                        else if (array[i + 1] == 1)
                        {
                            checkBox_bsbaseinfo_combinkey1_key2.Checked = true;
                        }
                        else if (array[i + 1] == 2)
                        {
                            checkBox_bsbaseinfo_combinkey1_key3.Checked = true;
                        }
                        else if (array[i + 1] == 3)
                        {
                            checkBox_bsbaseinfo_combinkey1_key4.Checked = true;
                        }
                        else
                        {
                            // Any code of 4 or more enables the channel and sets the channel
                            // number to the code minus 3. Code 4 means channel 1 and code 10 means
                            // channel 7. If several such codes appear, the last one sets the
                            // number.
                            checkBox_bsbaseinfo_combinkey1_ch_en.Checked = true;
                            numericUpDown_bsbaseinfo_combinkey1_chnumber.Value = array[i + 1] - 3;
                        }
                    }
                }
                else
                {
                    // A count of 0 selects function index 0. Because of the clears above, every
                    // box ends up unchecked, while the channel number keeps its old value.
                    comboBox_bsbaseinfo_combinkey1_funcsel.SelectedIndex = 0;
                }
            }
            // Group 2 decodes like group 1 but uses index 2. For [2, 1, 7], key 2 is ticked, the
            // channel is enabled and the channel number becomes 4.
            flag = info.TryGetValue(0x10, out array);
            if (flag)
            {
                checkBox_bsbaseinfo_combinkey2_key1.Checked = false;
                checkBox_bsbaseinfo_combinkey2_key2.Checked = false;
                checkBox_bsbaseinfo_combinkey2_key3.Checked = false;
                checkBox_bsbaseinfo_combinkey2_key4.Checked = false;
                checkBox_bsbaseinfo_combinkey2_ch_en.Checked = false;

                if (array[0] > 0)
                {
                    comboBox_bsbaseinfo_combinkey2_funcsel.SelectedIndex = 2;
                    for (int i = 0; i < array[0]; i++)
                    {
                        if (array[i + 1] == 0)
                        {
                            checkBox_bsbaseinfo_combinkey2_key1.Checked = true;
                        }
                        else if (array[i + 1] == 1)
                        {
                            checkBox_bsbaseinfo_combinkey2_key2.Checked = true;
                        }
                        else if (array[i + 1] == 2)
                        {
                            checkBox_bsbaseinfo_combinkey2_key3.Checked = true;
                        }
                        else if (array[i + 1] == 3)
                        {
                            checkBox_bsbaseinfo_combinkey2_key4.Checked = true;
                        }
                        else
                        {
                            checkBox_bsbaseinfo_combinkey2_ch_en.Checked = true;
                            numericUpDown_bsbaseinfo_combinkey2_chnumber.Value = array[i + 1] - 3;
                        }
                    }
                }
                else
                {
                    comboBox_bsbaseinfo_combinkey2_funcsel.SelectedIndex = 0;
                }
            }
            // Group 3 uses index 3. For [2, 0, 5], key 1 is ticked and channel 2 is set, while
            // keys 2 to 4 stay cleared.
            flag = info.TryGetValue(0x11, out array);
            if (flag)
            {
                checkBox_bsbaseinfo_combinkey3_key1.Checked = false;
                checkBox_bsbaseinfo_combinkey3_key2.Checked = false;
                checkBox_bsbaseinfo_combinkey3_key3.Checked = false;
                checkBox_bsbaseinfo_combinkey3_key4.Checked = false;
                checkBox_bsbaseinfo_combinkey3_ch_en.Checked = false;

                if (array[0] > 0)
                {
                    comboBox_bsbaseinfo_combinkey3_funcsel.SelectedIndex = 3;
                    for (int i = 0; i < array[0]; i++)
                    {
                        if (array[i + 1] == 0)
                        {
                            checkBox_bsbaseinfo_combinkey3_key1.Checked = true;
                        }
                        else if (array[i + 1] == 1)
                        {
                            checkBox_bsbaseinfo_combinkey3_key2.Checked = true;
                        }
                        else if (array[i + 1] == 2)
                        {
                            checkBox_bsbaseinfo_combinkey3_key3.Checked = true;
                        }
                        else if (array[i + 1] == 3)
                        {
                            checkBox_bsbaseinfo_combinkey3_key4.Checked = true;
                        }
                        else
                        {
                            checkBox_bsbaseinfo_combinkey3_ch_en.Checked = true;
                            numericUpDown_bsbaseinfo_combinkey3_chnumber.Value = array[i + 1] - 3;
                        }
                    }
                }
                else
                {
                    comboBox_bsbaseinfo_combinkey3_funcsel.SelectedIndex = 0;
                }
            }
            // Group 4 uses index 4. A payload of just [0] selects index 0 and leaves all five
            // boxes cleared.
            flag = info.TryGetValue(0x12, out array);
            if (flag)
            {
                checkBox_bsbaseinfo_combinkey4_key1.Checked = false;
                checkBox_bsbaseinfo_combinkey4_key2.Checked = false;
                checkBox_bsbaseinfo_combinkey4_key3.Checked = false;
                checkBox_bsbaseinfo_combinkey4_key4.Checked = false;
                checkBox_bsbaseinfo_combinkey4_ch_en.Checked = false;

                if (array[0] > 0)
                {
                    comboBox_bsbaseinfo_combinkey4_funcsel.SelectedIndex = 4;
                    for (int i = 0; i < array[0]; i++)
                    {
                        if (array[i + 1] == 0)
                        {
                            checkBox_bsbaseinfo_combinkey4_key1.Checked = true;
                        }
                        else if (array[i + 1] == 1)
                        {
                            checkBox_bsbaseinfo_combinkey4_key2.Checked = true;
                        }
                        else if (array[i + 1] == 2)
                        {
                            checkBox_bsbaseinfo_combinkey4_key3.Checked = true;
                        }
                        else if (array[i + 1] == 3)
                        {
                            checkBox_bsbaseinfo_combinkey4_key4.Checked = true;
                        }
                        else
                        {
                            checkBox_bsbaseinfo_combinkey4_ch_en.Checked = true;
                            numericUpDown_bsbaseinfo_combinkey4_chnumber.Value = array[i + 1] - 3;
                        }
                    }
                }
                else
                {
                    comboBox_bsbaseinfo_combinkey4_funcsel.SelectedIndex = 0;
                }
            }
            // Group 5 uses index 5. For [3, 1, 1, 2], the repeated code ticks key 2 twice and the
            // last code ticks key 3, the same result as [2, 1, 2].
            flag = info.TryGetValue(0x13, out array);
            if (flag)
            {
                checkBox_bsbaseinfo_combinkey5_key1.Checked = false;
                checkBox_bsbaseinfo_combinkey5_key2.Checked = false;
                checkBox_bsbaseinfo_combinkey5_key3.Checked = false;
                checkBox_bsbaseinfo_combinkey5_key4.Checked = false;
                checkBox_bsbaseinfo_combinkey5_ch_en.Checked = false;

                if (array[0] > 0)
                {
                    comboBox_bsbaseinfo_combinkey5_funcsel.SelectedIndex = 5;
                    for (int i = 0; i < array[0]; i++)
                    {
                        if (array[i + 1] == 0)
                        {
                            checkBox_bsbaseinfo_combinkey5_key1.Checked = true;
                        }
                        else if (array[i + 1] == 1)
                        {
                            checkBox_bsbaseinfo_combinkey5_key2.Checked = true;
                        }
                        else if (array[i + 1] == 2)
                        {
                            checkBox_bsbaseinfo_combinkey5_key3.Checked = true;
                        }
                        else if (array[i + 1] == 3)
                        {
                            checkBox_bsbaseinfo_combinkey5_key4.Checked = true;
                        }
                        else
                        {
                            checkBox_bsbaseinfo_combinkey5_ch_en.Checked = true;
                            numericUpDown_bsbaseinfo_combinkey5_chnumber.Value = array[i + 1] - 3;
                        }
                    }
                }
                else
                {
                    comboBox_bsbaseinfo_combinkey5_funcsel.SelectedIndex = 0;
                }
            }
            // Group 6 uses index 6. The largest code, 255, gives channel number 252, which the
            // channel control's Maximum must allow.
            flag = info.TryGetValue(0x14, out array);
            if (flag)
            {
                checkBox_bsbaseinfo_combinkey6_key1.Checked = false;
                checkBox_bsbaseinfo_combinkey6_key2.Checked = false;
                checkBox_bsbaseinfo_combinkey6_key3.Checked = false;
                checkBox_bsbaseinfo_combinkey6_key4.Checked = false;
                checkBox_bsbaseinfo_combinkey6_ch_en.Checked = false;

                if (array[0] > 0)
                {
                    comboBox_bsbaseinfo_combinkey6_funcsel.SelectedIndex = 6;
                    for (int i = 0; i < array[0]; i++)
                    {
                        if (array[i + 1] == 0)
                        {
                            checkBox_bsbaseinfo_combinkey6_key1.Checked = true;
                        }
                        else if (array[i + 1] == 1)
                        {
                            checkBox_bsbaseinfo_combinkey6_key2.Checked = true;
                        }
                        else if (array[i + 1] == 2)
                        {
                            checkBox_bsbaseinfo_combinkey6_key3.Checked = true;
                        }
                        else if (array[i + 1] == 3)
                        {
                            checkBox_bsbaseinfo_combinkey6_key4.Checked = true;
                        }
                        else
                        {
                            checkBox_bsbaseinfo_combinkey6_ch_en.Checked = true;
                            numericUpDown_bsbaseinfo_combinkey6_chnumber.Value = array[i + 1] - 3;
                        }
                    }
                }
                else
                {
                    comboBox_bsbaseinfo_combinkey6_funcsel.SelectedIndex = 0;
                }
            }
            // Tags 0x15 to 0x1A each carry one byte, used directly as a value from 0 to 255.
            flag = info.TryGetValue(0x15, out array);
            if (flag)
            {
                numericUpDown_bsdebuganalogcommon_codecmodleftgain.Value = array[0];
            }

            flag = info.TryGetValue(0x16, out array);
            if (flag)
            {
                numericUpDown_bsdebuganalogcommon_codecmodrightgain.Value = array[0];
            }
            flag = info.TryGetValue(0x17, out array);
            if (flag)
            {
                numericUpDown_bsdebuganalogcommon_codecdemodgain.Value = array[0];
            }
            flag = info.TryGetValue(0x18, out array);
            if (flag)
            {
                numericUpDown_bsdebuganalogcommon_codecspeakgain.Value = array[0];
            }
            flag = info.TryGetValue(0x19, out array);
            if (flag)
            {
                numericUpDown_bsdebuganalogcommon_codecmicgain.Value = array[0];
            }
            flag = info.TryGetValue(0x1A, out array);
            if (flag)
            {
                numericUpDown_bsdebuganalogcommon_codecmicagcgain.Value = array[0];
            }
            // Tags 0x1B to 0x20 repeat the six single-byte values of tags 0x15 to 0x1A for the
            // controls with the MS suffix.
            flag = info.TryGetValue(0x1B, out array);
            if (flag)
            {
                numericUpDown_bsdebuganalogcommon_codecmodleftgainMS.Value = array[0];
            }

            flag = info.TryGetValue(0x1C, out array);
            if (flag)
            {
                numericUpDown_bsdebuganalogcommon_codecmodrightgainMS.Value = array[0];
            }
            flag = info.TryGetValue(0x1D, out array);
            if (flag)
            {
                numericUpDown_bsdebuganalogcommon_codecdemodgainMS.Value = array[0];
            }
            flag = info.TryGetValue(0x1E, out array);
            if (flag)
            {
                numericUpDown_bsdebuganalogcommon_codecspeakgainMS.Value = array[0];
            }
            flag = info.TryGetValue(0x1F, out array);
            if (flag)
            {
                numericUpDown_bsdebuganalogcommon_codecmicgainMS.Value = array[0];
            }
            flag = info.TryGetValue(0x20, out array);
            if (flag)
            {
                numericUpDown_bsdebuganalogcommon_codecmicagcgainMS.Value = array[0];
            }


            // Tag 0x21 needs at least 11 bytes. These are a flag byte, a 16-bit value in bytes
            // 1-2, and three 16-bit values in bytes 5-6, 7-8 and 9-10. Bytes 3 and 4 are not read.
            flag = info.TryGetValue(0x21, out array);
            if (flag)
            {
                // Flag bits 0, 2, 4, 5 and 6 each drive one radio button, and bits 1, 3 and 7 are
                // ignored. A flag byte of 0x31 sets bits 0, 4 and 5, which checks the bypass, send
                // and compander buttons and unchecks the other two. Setting Checked to false only
                // clears that button; it does not select any other button.
                radioButton_bsdebuganalogcommon_filterbypass_bypass.Checked =
                (array[0] & (1 << 0)) > 0 ? true : false;

                radioButton_bsdebuganalogcommon_skipemp_SKIPEMP.Checked =
                (array[0] & (1 << 2)) > 0 ? true : false;

                radioButton_bsdebuganalogcommon_anatonecfg_send.Checked =
                (array[0] & (1 << 4)) > 0 ? true : false;

                radioButton_bsdebuganalogcommon_compander_enable.Checked =
                (array[0] & (1 << 5)) > 0 ? true : false;

                radioButton_bsdebuganalogcommon_dcshpf_enable.Checked =
                (array[0] & (1 << 6)) > 0 ? true : false;

                // Tag 0x3B also writes this control and is checked later, so when both tags are
                // present the value from 0x3B is the one that remains.
                numericUpDown_bsdebuganalogcommon_txgainbeforelimiterBSNB.Value = array[1] << 8 | array[2];

                // These two controls are also the first entries of the tables in tags 0x31 and
                // 0x35, which override them when present.
                numericUpDown_bsdebuganalogcommon_ctcssgain1.Value = array[5] << 8 | array[6];
                numericUpDown_bsdebuganalogcommon_dcsgain1.Value = array[7] << 8 | array[8];
                numericUpDown_bsdebuganalogcommon_rxvolumegain.Value = array[9] << 8 | array[10];
            }
            // Tag 0x22 has the same 11-byte layout as tag 0x21 and drives the controls with the MS
            // suffix.
            flag = info.TryGetValue(0x22, out array);
            if (flag)
            {
                // Uses the same bit positions as tag 0x21. For example, 0x41 sets bits 0 and 6,
                // which checks the bypass and dcshpf buttons and unchecks the other three.
                radioButton_bsdebuganalogcommon_filterbypass_bypassMS.Checked =
                (array[0] & (1 << 0)) > 0 ? true : false;

                radioButton_bsdebuganalogcommon_skipemp_SKIPEMPMS.Checked =
                (array[0] & (1 << 2)) > 0 ? true : false;

                radioButton_bsdebuganalogcommon_anatonecfg_sendMS.Checked =
                (array[0] & (1 << 4)) > 0 ? true : false;

                radioButton_bsdebuganalogcommon_compander_enableMS.Checked =
                (array[0] & (1 << 5)) > 0 ? true : false;

                radioButton_bsdebuganalogcommon_dcshpf_enableMS.Checked =
                (array[0] & (1 << 6)) > 0 ? true : false;

                // Tag 0x3D overrides this value when that tag is present.
                numericUpDown_bsdebuganalogcommon_txgainbeforelimiterMSNB.Value = array[1] << 8 | array[2];


                // The first entries of tags 0x33 and 0x37 override these values when those tags
                // are present.
                numericUpDown_bsdebuganalogcommon_MSctcssgain1.Value = array[5] << 8 | array[6];
                numericUpDown_bsdebuganalogcommon_MSdcsgain1.Value = array[7] << 8 | array[8];
                numericUpDown_bsdebuganalogcommon_rxvolumegainMS.Value = array[9] << 8 | array[10];
            }
            flag = info.TryGetValue(0x23, out array);
            if (flag)
            {
                // Tags 0x23 to 0x2A are eight nine-value tables of 18 bytes each, in high/low
                // pairs for the BSNB, BSWB, MSNB and MSWB controls. Each table is decoded like tag
                // 0x02.
                numericUpDown_bsdebuganalogcommon_sqlevelhigh1BSNB.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh2BSNB.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh3BSNB.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh4BSNB.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh5BSNB.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh6BSNB.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh7BSNB.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh8BSNB.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh9BSNB.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x24, out array);
            if (flag)
            {
                // This is the low table matching tag 0x23. High and low entries are not compared,
                // so a low entry above its high entry is shown as given.
                numericUpDown_bsdebuganalogcommon_sqlevellow1BSNB.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_sqlevellow2BSNB.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_sqlevellow3BSNB.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_sqlevellow4BSNB.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_sqlevellow5BSNB.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_sqlevellow6BSNB.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_sqlevellow7BSNB.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_sqlevellow8BSNB.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_sqlevellow9BSNB.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x25, out array);
            if (flag)
            {
                // This is the BSWB high table; bytes 0x00 0x64 in positions 0-1 make entry 1 equal
                // 100.
                numericUpDown_bsdebuganalogcommon_sqlevelhigh1BSWB.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh2BSWB.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh3BSWB.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh4BSWB.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh5BSWB.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh6BSWB.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh7BSWB.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh8BSWB.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh9BSWB.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x26, out array);
            if (flag)
            {
                // This is the BSWB low table, paired with tag 0x25.
                numericUpDown_bsdebuganalogcommon_sqlevellow1BSWB.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_sqlevellow2BSWB.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_sqlevellow3BSWB.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_sqlevellow4BSWB.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_sqlevellow5BSWB.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_sqlevellow6BSWB.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_sqlevellow7BSWB.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_sqlevellow8BSWB.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_sqlevellow9BSWB.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x27, out array);
            if (flag)
            {
                // This is the MSNB high table, decoded the same way.
                numericUpDown_bsdebuganalogcommon_sqlevelhigh1MSNB.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh2MSNB.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh3MSNB.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh4MSNB.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh5MSNB.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh6MSNB.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh7MSNB.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh8MSNB.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh9MSNB.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x28, out array);
            if (flag)
            {
                // This is the MSNB low table, paired with tag 0x27.
                numericUpDown_bsdebuganalogcommon_sqlevellow1MSNB.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_sqlevellow2MSNB.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_sqlevellow3MSNB.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_sqlevellow4MSNB.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_sqlevellow5MSNB.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_sqlevellow6MSNB.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_sqlevellow7MSNB.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_sqlevellow8MSNB.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_sqlevellow9MSNB.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x29, out array);
            if (flag)
            {
                // This is the MSWB high table.
                numericUpDown_bsdebuganalogcommon_sqlevelhigh1MSWB.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh2MSWB.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh3MSWB.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh4MSWB.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh5MSWB.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh6MSWB.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh7MSWB.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh8MSWB.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_sqlevelhigh9MSWB.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x2A, out array);
            if (flag)
            {
                // This is the MSWB low table, paired with tag 0x29.
                numericUpDown_bsdebuganalogcommon_sqlevellow1MSWB.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_sqlevellow2MSWB.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_sqlevellow3MSWB.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_sqlevellow4MSWB.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_sqlevellow5MSWB.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_sqlevellow6MSWB.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_sqlevellow7MSWB.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_sqlevellow8MSWB.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_sqlevellow9MSWB.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x2B, out array);
            if (flag)
            {
                // Tags 0x2B and 0x2C hold one byte each, used as a value from 0 to 255.
                numericUpDown_bsdebuganalogcommon_anasqdetecttime.Value = array[0];
            }
            flag = info.TryGetValue(0x2C, out array);
            if (flag)
            {
                numericUpDown_bsdebuganalogcommon_anasqdetecttimeMS.Value = array[0];
            }
            flag = info.TryGetValue(0x2D, out array);
            if (flag)
            {
                // Tags 0x2D to 0x30 are 18-byte, nine-value tables for the unsuffixed, BSWB, MS
                // and MSWB controls.
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter1.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter2.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter3.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter4.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter5.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter6.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter7.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter8.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter9.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x2E, out array);
            if (flag)
            {
                // This is the BSWB variant. Bytes 0x01 0x00 in positions 16-17 make entry 9 equal
                // 256.
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter1BSWB.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter2BSWB.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter3BSWB.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter4BSWB.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter5BSWB.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter6BSWB.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter7BSWB.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter8BSWB.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter9BSWB.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x2F, out array);
            if (flag)
            {
                // This is the MS variant, using the same pairing of bytes to entries.
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter1MS.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter2MS.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter3MS.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter4MS.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter5MS.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter6MS.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter7MS.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter8MS.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter9MS.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x30, out array);
            if (flag)
            {
                // This is the MSWB variant, the last of the four limiter tables.
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter1MSWB.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter2MSWB.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter3MSWB.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter4MSWB.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter5MSWB.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter6MSWB.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter7MSWB.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter8MSWB.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_txgainafterlimiter9MSWB.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x31, out array);
            if (flag)
            {
                // Tags 0x31 to 0x38 are four ctcss and four dcs tables in the same 18-byte format.
                // Entry 1 of this table replaces the value that tag 0x21 wrote into this control
                // earlier.
                numericUpDown_bsdebuganalogcommon_ctcssgain1.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_ctcssgain2.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_ctcssgain3.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_ctcssgain4.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_ctcssgain5.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_ctcssgain6.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_ctcssgain7.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_ctcssgain8.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_ctcssgain9.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x32, out array);
            if (flag)
            {
                // Within this method, nothing else writes these BSWB controls, so this table alone
                // sets them.
                numericUpDown_bsdebuganalogcommon_ctcssgain1BSWB.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_ctcssgain2BSWB.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_ctcssgain3BSWB.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_ctcssgain4BSWB.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_ctcssgain5BSWB.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_ctcssgain6BSWB.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_ctcssgain7BSWB.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_ctcssgain8BSWB.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_ctcssgain9BSWB.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x33, out array);
            if (flag)
            {
                // Entry 1 replaces the value that tag 0x22 wrote from its bytes 5-6.
                numericUpDown_bsdebuganalogcommon_MSctcssgain1.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_MSctcssgain2.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_MSctcssgain3.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_MSctcssgain4.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_MSctcssgain5.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_MSctcssgain6.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_MSctcssgain7.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_MSctcssgain8.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_MSctcssgain9.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x34, out array);
            if (flag)
            {
                // Within this method, only this tag writes these controls.
                numericUpDown_bsdebuganalogcommon_MSctcssgain1WB.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_MSctcssgain2WB.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_MSctcssgain3WB.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_MSctcssgain4WB.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_MSctcssgain5WB.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_MSctcssgain6WB.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_MSctcssgain7WB.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_MSctcssgain8WB.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_MSctcssgain9WB.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x35, out array);
            if (flag)
            {
                // Entry 1 replaces the value that tag 0x21 wrote from its bytes 7-8.
                numericUpDown_bsdebuganalogcommon_dcsgain1.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_dcsgain2.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_dcsgain3.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_dcsgain4.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_dcsgain5.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_dcsgain6.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_dcsgain7.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_dcsgain8.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_dcsgain9.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x36, out array);
            if (flag)
            {
                // Within this method, only this tag writes these BSWB dcs controls.
                numericUpDown_bsdebuganalogcommon_dcsgain1BSWB.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_dcsgain2BSWB.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_dcsgain3BSWB.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_dcsgain4BSWB.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_dcsgain5BSWB.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_dcsgain6BSWB.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_dcsgain7BSWB.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_dcsgain8BSWB.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_dcsgain9BSWB.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x37, out array);
            if (flag)
            {
                // Entry 1 replaces the value that tag 0x22 wrote from its bytes 7-8.
                numericUpDown_bsdebuganalogcommon_MSdcsgain1.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_MSdcsgain2.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_MSdcsgain3.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_MSdcsgain4.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_MSdcsgain5.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_MSdcsgain6.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_MSdcsgain7.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_MSdcsgain8.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_MSdcsgain9.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x38, out array);
            if (flag)
            {
                // Within this method, only this tag writes these controls.
                numericUpDown_bsdebuganalogcommon_MSdcsgain1WB.Value = array[0] << 8 | array[1];
                numericUpDown_bsdebuganalogcommon_MSdcsgain2WB.Value = array[2] << 8 | array[3];
                numericUpDown_bsdebuganalogcommon_MSdcsgain3WB.Value = array[4] << 8 | array[5];
                numericUpDown_bsdebuganalogcommon_MSdcsgain4WB.Value = array[6] << 8 | array[7];
                numericUpDown_bsdebuganalogcommon_MSdcsgain5WB.Value = array[8] << 8 | array[9];
                numericUpDown_bsdebuganalogcommon_MSdcsgain6WB.Value = array[10] << 8 | array[11];
                numericUpDown_bsdebuganalogcommon_MSdcsgain7WB.Value = array[12] << 8 | array[13];
                numericUpDown_bsdebuganalogcommon_MSdcsgain8WB.Value = array[14] << 8 | array[15];
                numericUpDown_bsdebuganalogcommon_MSdcsgain9WB.Value = array[16] << 8 | array[17];
            }
            flag = info.TryGetValue(0x39, out array);
            if (flag)
            {
                // Tags 0x39 to 0x40 each carry a single 16-bit value in bytes 0-1.
                numericUpDown_bsdebuganalogcommon_CTCSSDCSRXGAIN.Value = array[0] << 8 | array[1];
            }

            flag = info.TryGetValue(0x3A, out array);
            if (flag)
            {
                // Tag 0x3A is the MS counterpart of tag 0x39.
                numericUpDown_bsdebuganalogcommon_CTCSSDCSRXGAINMS.Value = array[0] << 8 | array[1];
            }
            flag = info.TryGetValue(0x3B, out array);
            if (flag)
            {
                // This block runs after tag 0x21, so its value wins over bytes 1-2 of that tag.
                numericUpDown_bsdebuganalogcommon_txgainbeforelimiterBSNB.Value = array[0] << 8 | array[1];
            }

            flag = info.TryGetValue(0x3C, out array);
            if (flag)
            {
                // Unlike tags 0x3B and 0x3D, tag 0x3C has no earlier writer in this method.
                numericUpDown_bsdebuganalogcommon_txgainbeforelimiterBSWB.Value = array[0] << 8 | array[1];
            }
            flag = info.TryGetValue(0x3D, out array);
            if (flag)
            {
                // This block runs after tag 0x22, so its value wins over bytes 1-2 of that tag.
                numericUpDown_bsdebuganalogcommon_txgainbeforelimiterMSNB.Value = array[0] << 8 | array[1];
            }

            flag = info.TryGetValue(0x3E, out array);
            if (flag)
            {
                // Tag 0x3E, like 0x3C, has no earlier writer in this method.
                numericUpDown_bsdebuganalogcommon_txgainbeforelimiterMSWB.Value = array[0] << 8 | array[1];
            }
            flag = info.TryGetValue(0x3F, out array);
            if (flag)
            {
                // Bytes 0x03 0xE8 give 1000.
                numericUpDown_bsdebuganalogcommon_digspkgain.Value = array[0] << 8 | array[1];
            }
            flag = info.TryGetValue(0x40, out array);
            if (flag)
            {
                // Tag 0x40 is the last one read; any higher tag in info is ignored by this method.
                numericUpDown_bsdebuganalogcommon_digmicgain.Value = array[0] << 8 | array[1];
            }
        }
    }
}
