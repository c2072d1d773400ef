/*
 * Fills the base-information and quick-call pages of the main form from tag-keyed byte arrays read
 * from a device. CommonBSBaseinfo_SaveToView walks a dictionary of tag to payload and decodes each
 * known tag into text boxes, combo boxes, check boxes and numeric controls; the band tag also sets
 * the frequency limits that the later frequency tags are checked against.
 * CommonBaseInfoQuicklyCall_SaveToView reads the five three-byte quick-call slots stored under key
 * 30 of CommonBaseInfo, sets each slot's mode and type controls, then passes the same mode
 * argument to the list and message refreshers. Getquicklycallmode turns a mode combo index into a
 * call-mode code using the feature bits in programe_f1type. The list refresher uses that code to
 * choose which call-ID name list a slot shows. A mode argument of 0 refreshes all five slots,
 * while 1 to 5 limit the work to the matching slot wherever the code checks it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Management;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;

namespace ZALRIVIA.EvriRix
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Decodes each tag present in info into its control, and an absent tag leaves that control
		/// as it was. Tags are handled in ascending order, and that order matters: tag 4 sets the
		/// Minimum and Maximum that tags 25 and 26 are checked against. Those frequencies are
		/// therefore judged against the band from tag 4 in the same dictionary, or else against
		/// whatever limits an earlier call left on the controls.
		/// </summary>
		private void CommonBSBaseinfo_SaveToView(Dictionary<byte, byte[]> info)
		{
			byte[] array = new byte[0];
			bool flag = false;
			// Tags 0, 1, 2, 5 and 6 share one layout: the first byte is a character count, and
			// each following byte becomes one char, so bytes map straight to code points 0 to 255.
			// Example: {3, 0x41, 0x42, 0x43} gives "ABC".
			flag = info.TryGetValue(0, out array);
			if (flag)
			{
				this.textBox_baseinfo_sn.Text = "";
				string text = "";
				for (int i = 0; i < array[0]; i++)
				{
					text += ((char)array[i + 1]).ToString();
				}

				this.textBox_baseinfo_sn.Text = text;
			}
			flag = info.TryGetValue(1, out array);
			if (flag)
			{
				this.textBox_baseinfo_radioname.Text = "";
				for (int j = 0; j < array[0]; j++)
				{
					this.textBox_baseinfo_radioname.Text += ((char)array[j + 1]).ToString();
				}
			}
			flag = info.TryGetValue(2, out array);
			if (flag)
			{
				this.textBox_baseinfo_radionum.Text = "";
				for (int k = 0; k < array[0]; k++)
				{
					this.textBox_baseinfo_radionum.Text += ((char)array[k + 1]).ToString();
				}
			}
			// Labels for tag 3, indexed directly by the tag's first byte with no range fallback,
			// so that byte is expected to be 0, 1 or 2.
			string[] array2 = new string[]
			{
				"手台",
				"中继台",
				"模块"
			};
			flag = info.TryGetValue(3, out array);
			if (flag)
			{
				this.textBox_baseinfo_radiotype.Text = array2[array[0]];
			}
			// Tag 4 is a band code. Each known code sets the range label, the same Maximum and
			// Minimum on both frequency controls, and the device's freq_tx_rest and freq_rx_rest
			// in hertz. Code 4 and codes 7 and above match no branch, so the label, limits and
			// device values keep their previous state.
			flag = info.TryGetValue(4, out array);
			if (flag)
			{
				if (array[0] == 0)
				{
					this.textBox_baseinfo_freqarear.Text = "400MHz - 470MHz";
					this.numericUpDown_bsbaseinfo_txfreq.Maximum = 470m;
					this.numericUpDown_bsbaseinfo_txfreq.Minimum = 400m;
					this.numericUpDown_bsbaseinfo_rxfreq.Maximum = 470m;
					this.numericUpDown_bsbaseinfo_rxfreq.Minimum = 400m;
					this.device.freq_tx_rest = 400000000U;
					this.device.freq_rx_rest = 400000000U;
				}
				else
				{
					if (array[0] == 1)
					{
						this.textBox_baseinfo_freqarear.Text = "350MHz - 390MHz";
						this.numericUpDown_bsbaseinfo_txfreq.Maximum = 390m;
						this.numericUpDown_bsbaseinfo_txfreq.Minimum = 350m;
						this.numericUpDown_bsbaseinfo_rxfreq.Maximum = 390m;
						this.numericUpDown_bsbaseinfo_rxfreq.Minimum = 350m;
						this.device.freq_tx_rest = 350000000U;
						this.device.freq_rx_rest = 350000000U;
					}
					else
					{
						if (array[0] == 2)
						{
							this.textBox_baseinfo_freqarear.Text = "400MHz - 440MHz";
							this.numericUpDown_bsbaseinfo_txfreq.Maximum = 440m;
							this.numericUpDown_bsbaseinfo_txfreq.Minimum = 400m;
							this.numericUpDown_bsbaseinfo_rxfreq.Maximum = 440m;
							this.numericUpDown_bsbaseinfo_rxfreq.Minimum = 400m;
							this.device.freq_tx_rest = 400500000U;
							this.device.freq_rx_rest = 400500000U;
						}
						else
						{
							if (array[0] == 3)
							{
								this.textBox_baseinfo_freqarear.Text = "420MHz - 470MHz";
								this.numericUpDown_bsbaseinfo_txfreq.Maximum = 470m;
								this.numericUpDown_bsbaseinfo_txfreq.Minimum = 420m;
								this.numericUpDown_bsbaseinfo_rxfreq.Maximum = 470m;
								this.numericUpDown_bsbaseinfo_rxfreq.Minimum = 420m;
								this.device.freq_tx_rest = 420500000U;
								this.device.freq_rx_rest = 420500000U;
							}
							else
							{
								if (array[0] == 5)
								{
									this.textBox_baseinfo_freqarear.Text = "2400MHz - 2478MHz";
									this.numericUpDown_bsbaseinfo_txfreq.Maximum = 2478m;
									this.numericUpDown_bsbaseinfo_txfreq.Minimum = 2400m;
									this.numericUpDown_bsbaseinfo_rxfreq.Maximum = 2478m;
									this.numericUpDown_bsbaseinfo_rxfreq.Minimum = 2400m;
									// This band is the only one where the transmit and receive
									// values differ: 2400000000 for transmit and 2478000000 for
									// receive, both within the uint range.
									this.device.freq_tx_rest = 2400000000U;
									this.device.freq_rx_rest = 2478000000U;
								}
								else
								{
									if (array[0] == 6)
									{
										this.textBox_baseinfo_freqarear.Text = "130MHz - 890MHz";
										this.numericUpDown_bsbaseinfo_txfreq.Maximum = 890m;
										this.numericUpDown_bsbaseinfo_txfreq.Minimum = 130m;
										this.numericUpDown_bsbaseinfo_rxfreq.Maximum = 890m;
										this.numericUpDown_bsbaseinfo_rxfreq.Minimum = 130m;
										this.device.freq_tx_rest = 130000000U;
										this.device.freq_rx_rest = 130000000U;
									}
								}
							}
						}
					}
				}
			}
			flag = info.TryGetValue(5, out array);
			if (flag)
			{
				this.textBox_baseinfo_bbver.Text = "";
				for (int l = 0; l < array[0]; l++)
				{
					this.textBox_baseinfo_bbver.Text += ((char)array[l + 1]).ToString();
				}
			}
			flag = info.TryGetValue(6, out array);
			if (flag)
			{
				this.textBox_baseinfo_mcuver.Text = "";
				for (int m = 0; m < array[0]; m++)
				{
					this.textBox_baseinfo_mcuver.Text += ((char)array[m + 1]).ToString();
				}
			}
			flag = info.TryGetValue(7, out array);
			if (flag)
			{
				// Tag 7: only bit 0 is read; set selects language entry 1, clear selects entry 0.
				this.comboBox_bsbaseinfo_languge.SelectedIndex = (((array[0] & 1) > 0) ? 1 : 0);
			}
			// Tag 8: the bytes after the first are decoded as UTF-16 little-endian, and the first
			// byte is skipped rather than used as a length. Example: {4, 0x41, 0x00, 0x42, 0x00}
			// gives "AB".
			flag = info.TryGetValue(8, out array);
			if (flag)
			{
				byte[] array3 = new byte[1];
				// Resizing the one-byte buffer to Length - 1 makes it exactly the payload size, so
				// the copy from offset 1 fills it completely.
				Array.Resize<byte>(ref array3, array.Length - 1);
				Array.Copy(array, 1, array3, 0, array3.Length);
				this.textBox_bsbaseinfo_radioalias.Text = "";
				this.textBox_bsbaseinfo_radioalias.Text = Encoding.Unicode.GetString(array3);
			}
			flag = info.TryGetValue(9, out array);
			if (flag)
			{
				// Tag 9 is rendered by the device's BytesIDToString with its second argument true;
				// tag 30 further down uses the same call for the call ID.
				this.textBox_bsbaseinfo_deviceid.Text = this.device.BytesIDToString(array, true);
			}
			// Tags 13 to 16 each select a key function by index. An index at or past the combo's
			// item count falls back to entry 0 instead of being applied.
			flag = info.TryGetValue(13, out array);
			if (flag)
			{
				if (array[0] >= this.comboBox_bsbaseinfo_key1.Items.Count)
				{
					this.comboBox_bsbaseinfo_key1.SelectedIndex = 0;
				}
				else
				{
					this.comboBox_bsbaseinfo_key1.SelectedIndex = array[0];
				}
			}
			flag = info.TryGetValue(14, out array);
			if (flag)
			{
				if (array[0] >= this.comboBox_bsbaseinfo_key2.Items.Count)
				{
					this.comboBox_bsbaseinfo_key2.SelectedIndex = 0;
				}
				else
				{
					this.comboBox_bsbaseinfo_key2.SelectedIndex = array[0];
				}
			}
			flag = info.TryGetValue(15, out array);
			if (flag)
			{
				if (array[0] >= this.comboBox_bsbaseinfo_key3.Items.Count)
				{
					this.comboBox_bsbaseinfo_key3.SelectedIndex = 0;
				}
				else
				{
					this.comboBox_bsbaseinfo_key3.SelectedIndex = array[0];
				}
			}
			flag = info.TryGetValue(16, out array);
			if (flag)
			{
				if (array[0] >= this.comboBox_bsbaseinfo_key4.Items.Count)
				{
					this.comboBox_bsbaseinfo_key4.SelectedIndex = 0;
				}
				else
				{
					this.comboBox_bsbaseinfo_key4.SelectedIndex = array[0];
				}
			}
			// Tag 17 packs four LED switches into the low nibble: bit 0 is slot 1 transmit, bit 1
			// slot 1 receive, bit 2 slot 2 transmit and bit 3 slot 2 receive. Example: 0x05 checks
			// both transmit boxes and clears both receive boxes.
			flag = info.TryGetValue(17, out array);
			if (flag)
			{
				this.checkBox_bsbaseinfo_slot1txled.Checked = (((array[0] & 1) > 0) ? true : false);
				this.checkBox_bsbaseinfo_slot1rxled.Checked = (((array[0] & 2) > 0) ? true : false);
				this.checkBox_bsbaseinfo_slot2txled.Checked = (((array[0] & 4) > 0) ? true : false);
				this.checkBox_bsbaseinfo_slot2rxled.Checked = (((array[0] & 8) > 0) ? true : false);
			}
			// Tags 18 to 21 copy the first byte straight into numeric controls, so each byte has
			// to fall within that control's Minimum and Maximum.
			flag = info.TryGetValue(18, out array);
			if (flag)
			{
				this.numericUpDown_bsbaseinfo_prtime.Value = (decimal)array[0];
			}
			flag = info.TryGetValue(19, out array);
			if (flag)
			{
				this.numericUpDown_bsbaseinfo_hangtime.Value = (decimal)array[0];
			}
			flag = info.TryGetValue(20, out array);
			if (flag)
			{
				this.numericUpDown_bsbaseinfo_rxcc.Value = (decimal)array[0];
			}
			flag = info.TryGetValue(21, out array);
			if (flag)
			{
				this.numericUpDown_bsbaseinfo_txcc.Value = (decimal)array[0];
			}
			// Tag 22 is the receive sub-audio setting. A zero in byte 1 means none (entry 0).
			// Otherwise bit 7 of byte 0 picks a DCS code, with bit 5 choosing entry 3 over entry
			// 2, and a clear bit 7 means a CTCSS tone in entry 1. Bytes 2 and 3 hold the value
			// big-endian.
			flag = info.TryGetValue(22, out array);
			if (flag)
			{
				if (array[1] == 0)
				{
					this.comboBox_bsbaseinfo_rxvoicetype.SelectedIndex = 0;
				}
				else
				{
					if ((array[0] & 128) > 0)
					{
						if ((array[0] & 32) > 0)
						{
							this.comboBox_bsbaseinfo_rxvoicetype.SelectedIndex = 3;
						}
						else
						{
							this.comboBox_bsbaseinfo_rxvoicetype.SelectedIndex = 2;
						}
						// The two bytes form 0 to 65535, so only the upper clamp can act; the code
						// is then written in octal and passed through DCSCodecheck. Example: 0x00,
						// 0x13 is 19, written "23"; any value above 511 becomes 511, written
						// "777".
						int num = (array[2] << 8 | array[3]);
						if (num < 0)
						{
							num = 0;
						}
						else
						{
							if (num > 511)
							{
								num = 511;
							}
						}
						string text2 = Convert.ToString(num, 8);
						this.textBox_bsbaseinfo_rxdcs.Text = this.DCSCodecheck(text2);
					}
					else
					{
						this.comboBox_bsbaseinfo_rxvoicetype.SelectedIndex = 1;
						// CTCSS tones are stored in tenths of a hertz. Example: 0x03, 0x9F is 927,
						// shown as 92.7.
						double num2 = (double)(array[2] << 8 | array[3]);
						num2 /= 10.0;
						this.numericUpDown_bsbaseinfo_rxctcss.Value = (decimal)num2;
					}
				}
				// The tail setting is read even when byte 1 is zero. It picks entry 0 only when
				// bit 1 of byte 0 is set and bit 2 is clear (value 2 under mask 6), and entry 1
				// otherwise.
				if ((array[0] & 6) == 2)
				{
					this.comboBox__bsbaseinfo_tail.SelectedIndex = 0;
				}
				else
				{
					this.comboBox__bsbaseinfo_tail.SelectedIndex = 1;
				}
			}
			// Tag 23 decodes the transmit sub-audio setting with the same layout and octal
			// handling as tag 22, but carries no tail setting.
			flag = info.TryGetValue(23, out array);
			if (flag)
			{
				if (array[1] == 0)
				{
					this.comboBox_bsbaseinfo_txvocietype.SelectedIndex = 0;
				}
				else
				{
					if ((array[0] & 128) > 0)
					{
						if ((array[0] & 32) > 0)
						{
							this.comboBox_bsbaseinfo_txvocietype.SelectedIndex = 3;
						}
						else
						{
							this.comboBox_bsbaseinfo_txvocietype.SelectedIndex = 2;
						}
						int num3 = (array[2] << 8 | array[3]);
						if (num3 < 0)
						{
							num3 = 0;
						}
						else
						{
							if (num3 > 511)
							{
								num3 = 511;
							}
						}
						string text3 = Convert.ToString(num3, 8);
						this.textBox_bsbaseinfo_txdcs.Text = this.DCSCodecheck(text3);
					}
					else
					{
						this.comboBox_bsbaseinfo_txvocietype.SelectedIndex = 1;
						double num4 = (double)(array[2] << 8 | array[3]);
						num4 /= 10.0;
						this.numericUpDown_bsbaseinfo_txctcss.Value = (decimal)num4;
					}
				}
			}
			// Tag 24 selects the squelch entry by the raw byte, with no out-of-range fallback to
			// entry 0 as the key and call combos have.
			flag = info.TryGetValue(24, out array);
			if (flag)
			{
				this.comboBox_bsbaseinfo_sqlevel.SelectedIndex = array[0];
			}
			// Tag 25 is the receive frequency in hertz, four bytes big-endian, divided down to
			// MHz. Example: 0x19, 0x08, 0xB1, 0x00 is 420000000, shown as 420.
			flag = info.TryGetValue(25, out array);
			if (flag)
			{
				double num5 = (double)((uint)array[0] << 24 | (uint)array[1] << 16 | (uint)array[2] << 8 | (uint)array[3]);
				num5 /= 1000000.0;
				// The check uses the control's own decimal limits, so a value on a boundary, such
				// as exactly 470 in band 0, is kept. Anything outside becomes Minimum + 0.5: band
				// 0 with a stored 0 shows 400.5.
				if ((decimal)num5 < this.numericUpDown_bsbaseinfo_rxfreq.Minimum || (decimal)num5 > this.numericUpDown_bsbaseinfo_rxfreq.Maximum)
				{
					num5 = (double)this.numericUpDown_bsbaseinfo_rxfreq.Minimum + 0.5;
				}
				this.numericUpDown_bsbaseinfo_rxfreq.Value = (decimal)num5;
			}
			// Tag 26 handles the transmit frequency the same way, against the transmit control's
			// limits.
			flag = info.TryGetValue(26, out array);
			if (flag)
			{
				double num6 = (double)((uint)array[0] << 24 | (uint)array[1] << 16 | (uint)array[2] << 8 | (uint)array[3]);
				num6 /= 1000000.0;
				if ((decimal)num6 < this.numericUpDown_bsbaseinfo_txfreq.Minimum || (decimal)num6 > this.numericUpDown_bsbaseinfo_txfreq.Maximum)
				{
					num6 = (double)this.numericUpDown_bsbaseinfo_txfreq.Minimum + 0.5;
				}
				this.numericUpDown_bsbaseinfo_txfreq.Value = (decimal)num6;
			}
			// Tags 27, 28, 29, 31 and 34 use the same fallback to entry 0 when the index is at or
			// past the item count.
			flag = info.TryGetValue(27, out array);
			if (flag)
			{
				if (array[0] >= this.comboBox_bsbaseinfo_callmode.Items.Count)
				{
					this.comboBox_bsbaseinfo_callmode.SelectedIndex = 0;
				}
				else
				{
					this.comboBox_bsbaseinfo_callmode.SelectedIndex = array[0];
				}
			}
			flag = info.TryGetValue(28, out array);
			if (flag)
			{
				if (array[0] >= this.comboBox_bsbaseinfo_channelband.Items.Count)
				{
					this.comboBox_bsbaseinfo_channelband.SelectedIndex = 0;
				}
				else
				{
					this.comboBox_bsbaseinfo_channelband.SelectedIndex = array[0];
				}
			}
			flag = info.TryGetValue(29, out array);
			if (flag)
			{
				if (array[0] >= this.comboBox_bsbaseinfo_calltype.Items.Count)
				{
					this.comboBox_bsbaseinfo_calltype.SelectedIndex = 0;
				}
				else
				{
					this.comboBox_bsbaseinfo_calltype.SelectedIndex = array[0];
				}
			}
			flag = info.TryGetValue(30, out array);
			if (flag)
			{
				this.textBox_bsbaseinfo_callid.Text = this.device.BytesIDToString(array, true);
			}
			flag = info.TryGetValue(31, out array);
			if (flag)
			{
				if (array[0] >= this.comboBox_bsbaseinfo_callpriority.Items.Count)
				{
					this.comboBox_bsbaseinfo_callpriority.SelectedIndex = 0;
				}
				else
				{
					this.comboBox_bsbaseinfo_callpriority.SelectedIndex = array[0];
				}
			}
			// Tags 32 and 33 are flags: any nonzero first byte checks the box.
			flag = info.TryGetValue(32, out array);
			if (flag)
			{
				this.checkBox_bsbaseinfo_callmonitor.Checked = (array[0] != 0);
			}
			flag = info.TryGetValue(33, out array);
			if (flag)
			{
				this.checkBox_bsbaseinfo_pttcall.Checked = (array[0] != 0);
			}
			flag = info.TryGetValue(34, out array);
			if (flag)
			{
				if (array[0] >= this.comboBox_bsbaseinfo_misctxcallmode.Items.Count)
				{
					this.comboBox_bsbaseinfo_misctxcallmode.SelectedIndex = 0;
				}
				else
				{
					this.comboBox_bsbaseinfo_misctxcallmode.SelectedIndex = array[0];
				}
			}
		}

        /// <summary>
        /// Reads the quick-call table under key 30 of CommonBaseInfo, which holds five slots of
        /// three bytes starting at offsets 0, 3, 6, 9 and 12. In each slot's first byte, the low
        /// nibble is the stored call-mode code and the high nibble is the call-type code. Mode 0
        /// resets all five mode combos from the table. Mode 1 to 5 leaves the mode combos as they
        /// are and rebuilds only that slot's type list. The list and message refreshers run
        /// afterwards even when key 30 is absent.
        /// </summary>
        private void CommonBaseInfoQuicklyCall_SaveToView(int mode)
        {
            bool flag;
            byte[] list = new byte[0];
            // TryGetValue hands back the stored array itself; reading offsets up to 12 here
            // requires at least thirteen bytes under key 30.
            flag = CommonBaseInfo.TryGetValue(30, out list);
            if (flag)
            {
                if (mode == 0)
                {
                    // GetQuicklyCall_modeindex_in turns each slot's low-nibble code into the combo
                    // index. Example: a first byte of 0x21 passes mode code 1 here and type code 2
                    // further down.
                    this.comboBox_baseinfo_quicklycall_callmode1.SelectedIndex = (int)GetQuicklyCall_modeindex_in((byte)(list[0] & 0x0F));
                    this.comboBox_baseinfo_quicklycall_callmode2.SelectedIndex = (int)GetQuicklyCall_modeindex_in((byte)(list[3] & 0x0F));
                    this.comboBox_baseinfo_quicklycall_callmode3.SelectedIndex = (int)GetQuicklyCall_modeindex_in((byte)(list[6] & 0x0F));
                    this.comboBox_baseinfo_quicklycall_callmode4.SelectedIndex = (int)GetQuicklyCall_modeindex_in((byte)(list[9] & 0x0F));
                    this.comboBox_baseinfo_quicklycall_callmode5.SelectedIndex = (int)GetQuicklyCall_modeindex_in((byte)(list[12] & 0x0F));
                }

                // Any slot whose mode combo is on entry 0 gets a single "none" type entry from the
                // resource table, whatever the mode argument. Other slots are rebuilt by
                // ChangeQuicklyCallTypeLanguage, with the slot number and the high-nibble type
                // code, only when mode is 0 or equals that slot.
                if (this.comboBox_baseinfo_quicklycall_callmode1.SelectedIndex == 0)
                {
                    this.comboBox_baseinfo_quicklycall_calltype1.Items.Clear(); this.comboBox_baseinfo_quicklycall_calltype1.Items.Add((object)res.GetString("NONE_STR[0]"));
                    this.comboBox_baseinfo_quicklycall_calltype1.SelectedIndex = 0;
                }
                else if (mode == 0 || mode == 1) { ChangeQuicklyCallTypeLanguage(1, (list[0] & 0xF0) >> 4); }
                if (this.comboBox_baseinfo_quicklycall_callmode2.SelectedIndex == 0)
                {
                    this.comboBox_baseinfo_quicklycall_calltype2.Items.Clear(); this.comboBox_baseinfo_quicklycall_calltype2.Items.Add((object)res.GetString("NONE_STR[0]"));
                    this.comboBox_baseinfo_quicklycall_calltype2.SelectedIndex = 0;
                }
                else if (mode == 0 || mode == 2) { ChangeQuicklyCallTypeLanguage(2, (int)(list[3] & 0xF0) >> 4); }
                if (this.comboBox_baseinfo_quicklycall_callmode3.SelectedIndex == 0)
                {
                    this.comboBox_baseinfo_quicklycall_calltype3.Items.Clear(); this.comboBox_baseinfo_quicklycall_calltype3.Items.Add((object)res.GetString("NONE_STR[0]"));
                    this.comboBox_baseinfo_quicklycall_calltype3.SelectedIndex = 0;
                }
                else if (mode == 0 || mode == 3) { ChangeQuicklyCallTypeLanguage(3, (list[6] & 0xF0) >> 4); }
                if (this.comboBox_baseinfo_quicklycall_callmode4.SelectedIndex == 0)
                {
                    this.comboBox_baseinfo_quicklycall_calltype4.Items.Clear(); this.comboBox_baseinfo_quicklycall_calltype4.Items.Add((object)res.GetString("NONE_STR[0]"));
                    this.comboBox_baseinfo_quicklycall_calltype4.SelectedIndex = 0;
                }
                else if (mode == 0 || mode == 4) { ChangeQuicklyCallTypeLanguage(4, (list[9] & 0xF0) >> 4); }
                if (this.comboBox_baseinfo_quicklycall_callmode5.SelectedIndex == 0)
                {
                    this.comboBox_baseinfo_quicklycall_calltype5.Items.Clear(); this.comboBox_baseinfo_quicklycall_calltype5.Items.Add((object)res.GetString("NONE_STR[0]"));
                    this.comboBox_baseinfo_quicklycall_calltype5.SelectedIndex = 0;
                }
                else if (mode == 0 || mode == 5) { ChangeQuicklyCallTypeLanguage(5, (list[12] & 0xF0) >> 4); }
            }
            // Both refreshers receive the same mode, so a single-slot refresh stays limited to
            // that slot in the list step as well.
            CommonBaseInfoQuicklyCallList_SaveToView(mode);
            CommonBaseInfoQuicklyCallsmsg_SaveToView(mode);
        }
        /// <summary>
        /// Converts a quick-call mode combo index into a call-mode code, returning 0xff for index 0
        /// and for an index that matches no feature present. The combo lists only features whose
        /// bit is set in programe_f1type, in the order 0x02 (code 0), 0x04 (code 1), 0x800 (code 4)
        /// and 0x8000 (code 5). Here enabled counts the features so far whose bit is clear, and
        /// each later feature's expected position shifts down by that count.
        /// </summary>
        private int Getquicklycallmode(int callmodeindex)
        {
            int mode = 0xff;
            if (callmodeindex > 0)
            {
                callmodeindex -= 1;// 索引左移一位  对应具体的模式
                int enabled = 0;
                if ((this.programe_f1type & 0x02) <= 0) { enabled++; }                    //个呼   0
                else
                {
                    if (callmodeindex == 0) { mode = 0x00; }
                }
                if ((this.programe_f1type & 0x04) <= 0) { enabled++; }                    //群呼   1
                else
                {
                    if (callmodeindex == (1 - enabled)) { mode = 0x01; }
                }
                if ((this.programe_f1type & 0x800) <= 0) { enabled++; }                 //遥启
                else
                {
                    // 4 - enabled - 2 equals 2 - enabled: the third position, less the features
                    // skipped before it. Example: with 0x02 clear and the other three bits set,
                    // enabled is 1 here, so combo index 1 gives code 1, index 2 gives code 4 and
                    // index 3 gives code 5.
                    if (callmodeindex == (4 - enabled-2)) { mode = 0x04; }
                }
                if ((this.programe_f1type & 0x8000) <= 0) { enabled++; }                //遥毙
                else
                {
                    if (callmodeindex == (5 - enabled-2)) { mode = 0x05; }
                }
            }
            return mode;
        }

        /// <summary>
        /// Fills each slot's call-list combo from one of the call-ID lists, chosen by the slot's
        /// current mode combo, then keeps the stored list index inside that list. A slot's index is
        /// byte 1 of its three-byte entry, at offsets 1, 4, 7, 10 and 13 of the key 30 array.
        /// </summary>
        private void CommonBaseInfoQuicklyCallList_SaveToView(int mode)
        {
            bool flag;
            byte[] list = new byte[0];
            flag = CommonBaseInfo.TryGetValue(30, out list);
            if (flag)
            {
                // Each array matches its list's count. An entry without key 0 leaves a null name,
                // which is later shown as an empty string so item positions still line up with the
                // list.
                string[] ccidlist = new string[CommonDMRCallIdList.Count];
                string[] gcidlist = new string[CommonDPMRCallIdList.Count];
                string[] cdsctcsslist = new string[CommonNXDNCallIdList.Count];
                string[] pandidlist = new string[CommonDFRCallIdList.Count];

                for (int a = 0; a < CommonDPMRCallIdList.Count; a++)
                {
                    byte[] fun = new byte[0];
                    flag = CommonDPMRCallIdList[a].TryGetValue(0, out fun);
                    if (flag)
                    {
                        byte[] name = new byte[1];
                        // Key 0 uses the same layout as base-info tag 8: the leading byte is
                        // skipped and the rest is decoded as UTF-16, so a one-byte entry gives an
                        // empty name.
                        Array.Resize<byte>(ref name, fun.Length - 1); Array.Copy(fun, 1, name, 0, name.Length);
                        gcidlist[a] = Encoding.Unicode.GetString(name);
                    }
                }
                for (int a = 0; a < CommonNXDNCallIdList.Count; a++)
                {
                    byte[] fun = new byte[0];
                    flag = CommonNXDNCallIdList[a].TryGetValue(0, out fun);
                    if (flag)
                    {
                        byte[] name = new byte[1];
                        Array.Resize<byte>(ref name, fun.Length - 1); Array.Copy(fun, 1, name, 0, name.Length);
                        cdsctcsslist[a] = Encoding.Unicode.GetString(name);
                    }
                }
                for (int a = 0; a < CommonDMRCallIdList.Count; a++)
                {
                    byte[] fun = new byte[0];
                    flag = CommonDMRCallIdList[a].TryGetValue(0, out fun);
                    if (flag)
                    {
                        byte[] name = new byte[1];
                        Array.Resize<byte>(ref name, fun.Length - 1); Array.Copy(fun, 1, name, 0, name.Length);
                        ccidlist[a] = Encoding.Unicode.GetString(name);
                    }
                }
                for (int a = 0; a < CommonDFRCallIdList.Count; a++)
                {
                    byte[] fun = new byte[0];
                    flag = CommonDFRCallIdList[a].TryGetValue(0, out fun);
                    if (flag)
                    {
                        byte[] name = new byte[1];
                        Array.Resize<byte>(ref name, fun.Length - 1); Array.Copy(fun, 1, name, 0, name.Length);
                        pandidlist[a] = Encoding.Unicode.GetString(name);
                    }
                }

                // Mode code 1 shows the names from CommonDMRCallIdList, code 0 those from
                // CommonDPMRCallIdList and code 5 those from CommonNXDNCallIdList. Code 4, 0xff
                // and any other code show a single "none" entry.
                if (mode == 0 || mode == 1)
                {
                    int quicklycallmode = Getquicklycallmode(this.comboBox_baseinfo_quicklycall_callmode1.SelectedIndex);
                    if (quicklycallmode == 1)
                    {
                        this.comboBox_baseinfo_quicklycall_calllist1.Items.Clear();
                        for (int b = 0; b < ccidlist.Length; b++) { this.comboBox_baseinfo_quicklycall_calllist1.Items.Add(ccidlist[b] ?? ""); }
                        // An index past the end is clamped to the last entry and written back into
                        // list, so the stored table changes as well. Example: with 3 names and a
                        // stored 7, the index becomes 2 and list[1] becomes 2. An empty list
                        // selects -1 and leaves the byte alone.
                        if (ccidlist.Length > 0 && list[1] >= ccidlist.Length) { list[1] = (byte)(ccidlist.Length - 1); }
                        this.comboBox_baseinfo_quicklycall_calllist1.SelectedIndex = (ccidlist.Length > 0) ? list[1] : -1;
                    }
                    else if (quicklycallmode == 0)
                    {
                        this.comboBox_baseinfo_quicklycall_calllist1.Items.Clear();
                        for (int b = 0; b < gcidlist.Length; b++) { this.comboBox_baseinfo_quicklycall_calllist1.Items.Add(gcidlist[b] ?? ""); }
                        if (gcidlist.Length > 0 && list[1] >= gcidlist.Length) { list[1] = (byte)(gcidlist.Length - 1); }
                        this.comboBox_baseinfo_quicklycall_calllist1.SelectedIndex = (gcidlist.Length > 0) ? list[1] : -1;
                    }
                    else if (quicklycallmode == 5)
                    {
                        this.comboBox_baseinfo_quicklycall_calllist1.Items.Clear();
                        for (int b = 0; b < cdsctcsslist.Length; b++) { this.comboBox_baseinfo_quicklycall_calllist1.Items.Add(cdsctcsslist[b] ?? ""); }
                        if (cdsctcsslist.Length > 0 && list[1] >= cdsctcsslist.Length) { list[1] = (byte)(cdsctcsslist.Length - 1); }
                        this.comboBox_baseinfo_quicklycall_calllist1.SelectedIndex = (cdsctcsslist.Length > 0) ? list[1] : -1;
                    }
                    else
                    {
                        this.comboBox_baseinfo_quicklycall_calllist1.Items.Clear(); this.comboBox_baseinfo_quicklycall_calllist1.Items.Add((object)res.GetString("NONE_STR[0]"));
                        this.comboBox_baseinfo_quicklycall_calllist1.SelectedIndex = 0;
                    }
                }
                // Slots 2 to 5 repeat the slot 1 steps with their own mode combo, call-list combo
                // and index byte, at offsets 4, 7, 10 and 13.
                if (mode == 0 || mode == 2)
                {
                    int quicklycallmode = Getquicklycallmode(this.comboBox_baseinfo_quicklycall_callmode2.SelectedIndex);
                    if (quicklycallmode == 1)
                    {
                        this.comboBox_baseinfo_quicklycall_calllist2.Items.Clear();
                        for (int b = 0; b < ccidlist.Length; b++) { this.comboBox_baseinfo_quicklycall_calllist2.Items.Add(ccidlist[b] ?? ""); }
                        if (ccidlist.Length > 0 && list[4] >= ccidlist.Length) { list[4] = (byte)(ccidlist.Length - 1); }
                        this.comboBox_baseinfo_quicklycall_calllist2.SelectedIndex = (ccidlist.Length > 0) ? list[4] : -1;
                    }
                    else if (quicklycallmode == 0)
                    {
                        this.comboBox_baseinfo_quicklycall_calllist2.Items.Clear();
                        for (int b = 0; b < gcidlist.Length; b++) { this.comboBox_baseinfo_quicklycall_calllist2.Items.Add(gcidlist[b] ?? ""); }
                        if (gcidlist.Length > 0 && list[4] >= gcidlist.Length) { list[4] = (byte)(gcidlist.Length - 1); }
                        this.comboBox_baseinfo_quicklycall_calllist2.SelectedIndex = (gcidlist.Length > 0) ? list[4] : -1;
                    }
                    else if (quicklycallmode == 5)
                    {
                        this.comboBox_baseinfo_quicklycall_calllist2.Items.Clear();
                        for (int b = 0; b < cdsctcsslist.Length; b++) { this.comboBox_baseinfo_quicklycall_calllist2.Items.Add(cdsctcsslist[b] ?? ""); }
                        if (cdsctcsslist.Length > 0 && list[4] >= cdsctcsslist.Length) { list[4] = (byte)(cdsctcsslist.Length - 1); }
                        this.comboBox_baseinfo_quicklycall_calllist2.SelectedIndex = (cdsctcsslist.Length > 0) ? list[4] : -1;
                    }
                    else
                    {
                        this.comboBox_baseinfo_quicklycall_calllist2.Items.Clear(); this.comboBox_baseinfo_quicklycall_calllist2.Items.Add((object)res.GetString("NONE_STR[0]"));
                        this.comboBox_baseinfo_quicklycall_calllist2.SelectedIndex = 0;
                    }
                }
                if (mode == 0 || mode == 3)
                {
                    int quicklycallmode = Getquicklycallmode(this.comboBox_baseinfo_quicklycall_callmode3.SelectedIndex);
                    if (quicklycallmode == 1)
                    {
                        this.comboBox_baseinfo_quicklycall_calllist3.Items.Clear();
                        for (int b = 0; b < ccidlist.Length; b++) { this.comboBox_baseinfo_quicklycall_calllist3.Items.Add(ccidlist[b] ?? ""); }
                        if (ccidlist.Length > 0 && list[7] >= ccidlist.Length) { list[7] = (byte)(ccidlist.Length - 1); }
                        this.comboBox_baseinfo_quicklycall_calllist3.SelectedIndex = (ccidlist.Length > 0) ? list[7] : -1;
                    }
                    else if (quicklycallmode == 0)
                    {
                        this.comboBox_baseinfo_quicklycall_calllist3.Items.Clear();
                        for (int b = 0; b < gcidlist.Length; b++) { this.comboBox_baseinfo_quicklycall_calllist3.Items.Add(gcidlist[b] ?? ""); }
                        if (gcidlist.Length > 0 && list[7] >= gcidlist.Length) { list[7] = (byte)(gcidlist.Length - 1); }
                        this.comboBox_baseinfo_quicklycall_calllist3.SelectedIndex = (gcidlist.Length > 0) ? list[7] : -1;
                    }
                    else if (quicklycallmode == 5)
                    {
                        this.comboBox_baseinfo_quicklycall_calllist3.Items.Clear();
                        for (int b = 0; b < cdsctcsslist.Length; b++) { this.comboBox_baseinfo_quicklycall_calllist3.Items.Add(cdsctcsslist[b] ?? ""); }
                        if (cdsctcsslist.Length > 0 && list[7] >= cdsctcsslist.Length) { list[7] = (byte)(cdsctcsslist.Length - 1); }
                        this.comboBox_baseinfo_quicklycall_calllist3.SelectedIndex = (cdsctcsslist.Length > 0) ? list[7] : -1;
                    }
                    else
                    {
                        this.comboBox_baseinfo_quicklycall_calllist3.Items.Clear(); this.comboBox_baseinfo_quicklycall_calllist3.Items.Add((object)res.GetString("NONE_STR[0]"));
                        this.comboBox_baseinfo_quicklycall_calllist3.SelectedIndex = 0;
                    }
                }
                if (mode == 0 || mode == 4)
                {
                    int quicklycallmode = Getquicklycallmode(this.comboBox_baseinfo_quicklycall_callmode4.SelectedIndex);
                    if (quicklycallmode == 1)
                    {
                        this.comboBox_baseinfo_quicklycall_calllist4.Items.Clear();
                        for (int b = 0; b < ccidlist.Length; b++) { this.comboBox_baseinfo_quicklycall_calllist4.Items.Add(ccidlist[b] ?? ""); }
                        if (ccidlist.Length > 0 && list[10] >= ccidlist.Length) { list[10] = (byte)(ccidlist.Length - 1); }
                        this.comboBox_baseinfo_quicklycall_calllist4.SelectedIndex = (ccidlist.Length > 0) ? list[10] : -1;
                    }
                    else if (quicklycallmode == 0)
                    {
                        this.comboBox_baseinfo_quicklycall_calllist4.Items.Clear();
                        for (int b = 0; b < gcidlist.Length; b++) { this.comboBox_baseinfo_quicklycall_calllist4.Items.Add(gcidlist[b] ?? ""); }
                        if (gcidlist.Length > 0 && list[10] >= gcidlist.Length) { list[10] = (byte)(gcidlist.Length - 1); }
                        this.comboBox_baseinfo_quicklycall_calllist4.SelectedIndex = (gcidlist.Length > 0) ? list[10] : -1;
                    }
                    else if (quicklycallmode == 5)
                    {
                        this.comboBox_baseinfo_quicklycall_calllist4.Items.Clear();
                        for (int b = 0; b < cdsctcsslist.Length; b++) { this.comboBox_baseinfo_quicklycall_calllist4.Items.Add(cdsctcsslist[b] ?? ""); }
                        if (cdsctcsslist.Length > 0 && list[10] >= cdsctcsslist.Length) { list[10] = (byte)(cdsctcsslist.Length - 1); }
                        this.comboBox_baseinfo_quicklycall_calllist4.SelectedIndex = (cdsctcsslist.Length > 0) ? list[10] : -1;
                    }
                    else
                    {
                        this.comboBox_baseinfo_quicklycall_calllist4.Items.Clear(); this.comboBox_baseinfo_quicklycall_calllist4.Items.Add((object)res.GetString("NONE_STR[0]"));
                        this.comboBox_baseinfo_quicklycall_calllist4.SelectedIndex = 0;
                    }
                }
                if (mode == 0 || mode == 5)
                {
                    int quicklycallmode = Getquicklycallmode(this.comboBox_baseinfo_quicklycall_callmode5.SelectedIndex);
                    if (quicklycallmode == 1)
                    {
                        this.comboBox_baseinfo_quicklycall_calllist5.Items.Clear();
                        for (int b = 0; b < ccidlist.Length; b++) { this.comboBox_baseinfo_quicklycall_calllist5.Items.Add(ccidlist[b] ?? ""); }
                        if (ccidlist.Length > 0 && list[13] >= ccidlist.Length) { list[13] = (byte)(ccidlist.Length - 1); }
                        this.comboBox_baseinfo_quicklycall_calllist5.SelectedIndex = (ccidlist.Length > 0) ? list[13] : -1;
                    }
                    else if (quicklycallmode == 0)
                    {
                        this.comboBox_baseinfo_quicklycall_calllist5.Items.Clear();
                        for (int b = 0; b < gcidlist.Length; b++) { this.comboBox_baseinfo_quicklycall_calllist5.Items.Add(gcidlist[b] ?? ""); }
                        if (gcidlist.Length > 0 && list[13] >= gcidlist.Length) { list[13] = (byte)(gcidlist.Length - 1); }
                        this.comboBox_baseinfo_quicklycall_calllist5.SelectedIndex = (gcidlist.Length > 0) ? list[13] : -1;
                    }
                    else if (quicklycallmode == 5)
                    {
                        this.comboBox_baseinfo_quicklycall_calllist5.Items.Clear();
                        for (int b = 0; b < cdsctcsslist.Length; b++) { this.comboBox_baseinfo_quicklycall_calllist5.Items.Add(cdsctcsslist[b] ?? ""); }
                        if (cdsctcsslist.Length > 0 && list[13] >= cdsctcsslist.Length) { list[13] = (byte)(cdsctcsslist.Length - 1); }
                        this.comboBox_baseinfo_quicklycall_calllist5.SelectedIndex = (cdsctcsslist.Length > 0) ? list[13] : -1;
                    }
                    else
                    {
                        this.comboBox_baseinfo_quicklycall_calllist5.Items.Clear(); this.comboBox_baseinfo_quicklycall_calllist5.Items.Add((object)res.GetString("NONE_STR[0]"));
                        this.comboBox_baseinfo_quicklycall_calllist5.SelectedIndex = 0;
                    }
                }

                // list is the same array object held in CommonBaseInfo, so the clamped bytes are
                // already visible there. For mode 0, the array is removed and added again under
                // key 30, which replaces the entry without the duplicate-key exception that Add
                // alone would throw.
                if (mode == 0)
                {
                    if (CommonBaseInfo.ContainsKey(30))
                    {
                        CommonBaseInfo.Remove(30);
                    }
                    CommonBaseInfo.Add(30, list);
                }
            }
        }

    }
}
