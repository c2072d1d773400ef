/*
 * Four form methods copy one digital channel's settings into a dictionary the caller passes in,
 * keyed 0 to 15, one byte array per parameter. The four panels are dPMR, NXDN, DMR and VFO A. Each
 * method reads only its own panel's controls and packs them into fixed-size arrays: alias text,
 * vocoder choice, option bits, color codes, frequencies, list indexes and encryption data. Every
 * key is removed and re-added, so the same dictionary can be filled again on a later save. The
 * methods share device.DigChParaLenTable for the alias size, Vocselvalue for vocoder codes, and
 * CommonScanList, which they read to turn a scan-list choice into a position in the full list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Net.Sockets;
using System.Management;
using System.Data;
using System.Resources;
using UserDevice;

namespace ZALRIVIA.EvriRix
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Fills keys 0 to 15 from the dPMR panel. The alias block holds two length-prefixed UTF-16
		/// copies, one in each half. Color codes are expanded through dpmr_cc_table, and the
		/// encryption entry carries a 16-bit key value.
		/// </summary>
		private void DpmrCHinfo_ViewToSave(Dictionary<byte, byte[]> info)
		{
			// The alias block size comes from the device table. Byte 0 holds the byte count of the
			// typed alias and is followed by its UTF-16 bytes. Byte length/2 holds the count of
			// the converted alias and is followed by its bytes. For example, with a block of 32
			// and the alias "AB", input[0]=4 and bytes 1 to 4 hold the text, while the second copy
			// starts at index 16. Each encoded alias must fit in length/2 - 1 bytes, or it runs
			// into the second half or past the array.
			int length = this.device.DigChParaLenTable[(int)0];
			string chn = this.textBox_DPMRCH_ALIAS.Text;
			byte[] aliasbyte_Blue = Encoding.Unicode.GetBytes(chn);
			string chnr = getConvertString(chn);
			byte[] aliasbyte_Red = Encoding.Unicode.GetBytes(chnr);
			byte[] input = new byte[length];
			input[0] = (byte)aliasbyte_Blue.Length;
			for (int i = 0; i < aliasbyte_Blue.Length; i++)
			{
				input[i + 1] = aliasbyte_Blue[i];
			}
			input[length / 2] = (byte)aliasbyte_Red.Length;
			for (int k = 0; k < aliasbyte_Red.Length; k++)
			{
				input[length / 2 + k + 1] = aliasbyte_Red[k];
			}
			// Removing before adding replaces the old value. Dictionary.Add alone would throw
			// ArgumentException when the key is already present.
			if (info.ContainsKey((byte)0))
			{
				info.Remove((byte)0);
			}
			info.Add((byte)0, input);

			byte[] bytes = new byte[1];
			// Stores the vocoder code from the Vocselvalue table rather than the combo index. A
			// SelectedIndex of -1, or one past the table, throws here.
			bytes[0] = this.Vocselvalue[this.comboBox_DPMR_VOCSEL.SelectedIndex];
			if (info.ContainsKey((byte)1))
			{
				info.Remove((byte)1);
			}
			info.Add((byte)1, bytes);

			// Option bits for key 2. Byte 0 holds 1 auto-scan, 2 receive-only, 4 csbk, 8 urgency
			// call and 32 encryption. Byte 1 holds 8 VOX and 16 levenet. Bytes 2 and 3 stay zero
			// in dPMR.
			byte[] array = new byte[4];
			if (this.checkBox_DPMR_encrypt_en.Checked)
			{
				array[0] |= 32;
			}
			if (this.checkBox_DPMR_rxonly.Checked)
			{
				array[0] |= 2;
			}
			if (this.checkBox_DPMR_Urgencycall.Checked)
			{
				array[0] |= 8;
			}
			if (this.checkBox_DPMR_csbk.Checked)
			{
				array[0] |= 4;
			}
			if (this.checkBox_dpmr_autoscan_en.Checked)
			{
				array[0] |= 1;
			}
			if (this.checkBox_dpmr_vox_en.Checked)
			{
				array[1] |= 8;
			}
			if (this.checkBox_DPMR_levenet.Checked)
			{
				array[1] |= 16;
			}

			if (info.ContainsKey((byte)2))
			{
				info.Remove((byte)2);
			}
			info.Add((byte)2, array);

			// Byte 3 keeps the selected color code number, and bytes 0 to 2 are copied from that
			// row of dpmr_cc_table. For example, code 5 stores dpmr_cc_table[5,0..2] followed by
			// 5. The numeric value must be a valid row index of the table.
			byte[] array2 = new byte[4];
			array2[3] = (byte)this.numericUpDown_dpmr_rx_cc.Value;
			array2[0] = this.dpmr_cc_table[(int)array2[3], 0];
			array2[1] = this.dpmr_cc_table[(int)array2[3], 1];
			array2[2] = this.dpmr_cc_table[(int)array2[3], 2];
			if (info.ContainsKey((byte)3))
			{
				info.Remove((byte)3);
			}
			info.Add((byte)3, array2);

			byte[] array3 = new byte[4];
			array3[3] = (byte)this.numericUpDown_dpmr_txcc.Value;
			array3[0] = this.dpmr_cc_table[(int)array3[3], 0];
			array3[1] = this.dpmr_cc_table[(int)array3[3], 1];
			array3[2] = this.dpmr_cc_table[(int)array3[3], 2];
			if (info.ContainsKey((byte)4))
			{
				info.Remove((byte)4);
			}
			info.Add((byte)4, array3);

			byte[] array4 = new byte[4];
			// Scales the control value by one million and truncates it, then writes the result
			// big-endian, most significant byte first. For example, 438.5 gives 438500000 =
			// 0x1A22FAA0, stored as 1A 22 FA A0. A negative value, or one above uint.MaxValue,
			// makes the decimal cast throw OverflowException.
			uint num = (uint)(this.numericUpDown_dpmr_rxfreq.Value * 1000000m);
			array4[0] = (byte)((num & 4278190080u) >> 24);
			array4[1] = (byte)((num & 16711680u) >> 16);
			array4[2] = (byte)((num & 65280u) >> 8);
			array4[3] = (byte)(num & 255u);
			if (info.ContainsKey((byte)5))
			{
				info.Remove((byte)5);
			}
			info.Add((byte)5, array4);

			byte[] array5 = new byte[4];
			uint num2 = (uint)(this.numericUpDown_dpmr_txfreq.Value * 1000000m);
			array5[0] = (byte)((num2 & 4278190080u) >> 24);
			array5[1] = (byte)((num2 & 16711680u) >> 16);
			array5[2] = (byte)((num2 & 65280u) >> 8);
			array5[3] = (byte)(num2 & 255u);
			if (info.ContainsKey((byte)6))
			{
				info.Remove((byte)6);
			}
			info.Add((byte)6, array5);

			byte[] array6 = new byte[1];
			// Keys 7 to 11 store raw combo-box positions, one byte each, so the item order in each
			// list defines the stored codes.
			array6[0] = (byte)this.comboBox_DPMR_CALLLIST_NUM.SelectedIndex;
			if (info.ContainsKey((byte)7))
			{
				info.Remove((byte)7);
			}
			info.Add((byte)7, array6);

			byte[] array7 = new byte[1];
			array7[0] = (byte)this.comboBox_DPMR_GROUPLIST_NUM.SelectedIndex;
			if (info.ContainsKey((byte)8))
			{
				info.Remove((byte)8);
			}
			info.Add((byte)8, array7);

			byte[] array8 = new byte[1];
			array8[0] = (byte)this.comboBox_dpmr_txadmit.SelectedIndex;
			if (info.ContainsKey((byte)9))
			{
				info.Remove((byte)9);
			}
			info.Add((byte)9, array8);

			byte[] array9 = new byte[1];
			array9[0] = (byte)this.comboBox_dpmr_pwrlevel.SelectedIndex;
			if (info.ContainsKey((byte)10))
			{
				info.Remove((byte)10);
			}
			info.Add((byte)10, array9);

			byte[] array10 = new byte[1];
			array10[0] = (byte)this.comboBox_dpmr_tx_timeout.SelectedIndex;
			if (info.ContainsKey((byte)11))
			{
				info.Remove((byte)11);
			}
			info.Add((byte)11, array10);

			byte[] array11 = new byte[1];
			// The explicit decimal-to-byte conversion drops any fraction and throws
			// OverflowException outside 0 to 255.
			array11[0] = (byte)this.numericUpDown_dpmr_tx_resumetime.Value;
			if (info.ContainsKey((byte)12))
			{
				info.Remove((byte)12);
			}
			info.Add((byte)12, array11);

			// Key 13 is three bytes. With encryption on, it holds type 1 and then the key value
			// big-endian, low 16 bits only; 4660 (0x1234) gives 01 12 34. With encryption off, all
			// three bytes stay zero.
			byte[] array12 = new byte[3];
			if (this.checkBox_DPMR_encrypt_en.Checked)
			{
				array12[0] = 1;
				array12[1] = (byte)(((int)this.numericUpDown_DPMR_encryptkey.Value & 65280) >> 8);
				array12[2] = (byte)((int)this.numericUpDown_DPMR_encryptkey.Value & 255);
			}
			if (info.ContainsKey((byte)13))
			{
				info.Remove((byte)13);
			}
			info.Add((byte)13, array12);

			byte[] array14 = new byte[1];
			array14[0] = (byte)this.comboBox_dpmr_digurgcalllistnum.SelectedIndex;
			if (info.ContainsKey((byte)14))
			{
				info.Remove((byte)14);
			}
			info.Add((byte)14, array14);

			// Turns the combo index into a 1-based position in CommonScanList. The loop counts
			// only scan lists whose key-6 type byte is 0 or 2 and stops when the count equals the
			// chosen index. For example, with types [1,0,2,1] and index 2, matches occur at i=1
			// and i=2, so 3 is stored. Index 0 never matches, because the count starts at 1, so it
			// stays 0. An index beyond the number of matches is stored unchanged.
			byte[] array15 = new byte[1];
			array15[0] = (byte)this.comboBox_DPMR_SCANLISTNUM.SelectedIndex;
			int num3 = 0;
			for (int i = 0; i < this.CommonScanList.Count; i++)
			{
				bool flag = false;
				byte[] array16 = new byte[0];
				// TryGetValue replaces the empty placeholder array. When the key is missing, the
				// false flag stops the condition before any element is read.
				flag = this.CommonScanList[i].TryGetValue((byte)6, out array16);
				if (flag && (array16[0] == 0 || array16[0] == 2))
				{
					num3++;
					if ((int)array15[0] == num3)
					{
						array15[0] = (byte)(i + 1);
						break;
					}
				}
			}
			if (info.ContainsKey((byte)15))
			{
				info.Remove((byte)15);
			}
			info.Add((byte)15, array15);
		}
		/// <summary>
		/// Fills keys 0 to 15 from the NXDN panel, following the dPMR layout with three
		/// differences. The alias is stored once. Color codes are raw values. Encryption stores a
		/// key index instead of a key value.
		/// </summary>
		private void NXDNCHinfo_ViewToSave(Dictionary<byte, byte[]> info)
		{
			string chn = this.textBox_NXDNCH_ALIAS.Text;
			byte[] array = Encoding.Unicode.GetBytes(chn);
			// The block is sized from the same table entry as the other channel types. Only the
			// first copy is written, so the rest stays zero, and the encoded alias must fit in one
			// byte less than the block.
			byte[] array2 = new byte[(int)this.device.DigChParaLenTable[(int)0]];
			array2[0] = (byte)array.Length;
			for (int i = 0; i < array.Length; i++)
			{
				array2[i + 1] = array[i];
			}
			if (info.ContainsKey((byte)0))
			{
				info.Remove((byte)0);
			}
			info.Add((byte)0, array2);

			byte[] bytes = new byte[1];
			bytes[0] = this.Vocselvalue[this.comboBox_NXDN_VOCSEL.SelectedIndex];
			if (info.ContainsKey((byte)1))
			{
				info.Remove((byte)1);
			}
			info.Add((byte)1, bytes);

			byte[] array3 = new byte[4];
			// NXDN adds bits beyond the dPMR set. Byte 1 gains 32 TDMA adaption and 64 transmit
			// interrupt. Byte 2 holds 2 sfr, 8 record-transmit, 32 record-receive and 128
			// fall-down warning. Byte 3 holds 1 noise suppression.
			if (this.checkBox_NXDN_encrypt_en.Checked)
			{
				array3[0] |= 32;
			}
			if (this.checkBox_NXDN_rxonly.Checked)
			{
				array3[0] |= 2;
			}
			if (this.checkBox_NXDN_Urgencycall.Checked)
			{
				array3[0] |= 8;
			}
			if (this.checkBox_NXDN_csbk.Checked)
			{
				array3[0] |= 4;
			}
			if (this.checkBox_NXDN_autoscan_en.Checked)
			{
				array3[0] |= 1;
			}
			if (this.checkBox_NXDN_vox_en.Checked)
			{
				array3[1] |= 8;
			}
			if (this.checkBox_NXDN_levenet.Checked)
			{
				array3[1] |= 16;
			}
			if (this.checkBox_REC_TX_NXDN.Checked)
			{
				array3[2] |= 8;
			}
			if (this.checkBox_REC_RX_NXDN.Checked)
			{
				array3[2] |= 32;
			}
			if (this.checkBox_NXDN_txinterrupt.Checked)
			{
				array3[1] |= 64;
			}
			if (this.checkBox_NXDN_tdmaadaption.Checked)
			{
				array3[1] |= 32;
			}
			if (this.checkBox_sfr_NXDN.Checked)
			{
				array3[2] |= 2;
			}
			if (this.checkBox_NXDN_noise_suppression_en.Checked)
			{
				array3[3] |= 1;
			}
			// Bit 4 of byte 3 comes from a shared baseband combo rather than an NXDN control, and
			// is set only when its second item is selected.
			if (this.comboBox_digital_baseband.SelectedIndex == 1)
			{
				array3[3] |= 4;
			}
			if (this.checkBox_fall_down_WARNING_NXDN.Checked)
			{
				array3[2] |= 128;
			}
			if (info.ContainsKey((byte)2))
			{
				info.Remove((byte)2);
			}
			info.Add((byte)2, array3);

			byte[] array4 = new byte[4];
			// Keys 3 and 4 keep the color code in byte 0 of a four-byte array. The other three
			// bytes stay zero, unlike dPMR's table lookup.
			array4[0] = (byte)this.numericUpDown_NXDN_rx_cc.Value;
			if (info.ContainsKey((byte)3))
			{
				info.Remove((byte)3);
			}
			info.Add((byte)3, array4);

			byte[] array5 = new byte[4];
			array5[0] = (byte)this.numericUpDown_NXDN_txcc.Value;
			if (info.ContainsKey((byte)4))
			{
				info.Remove((byte)4);
			}
			info.Add((byte)4, array5);

			byte[] array6 = new byte[4];
			uint num = (uint)(this.numericUpDown_NXDN_rxfreq.Value * 1000000m);
			array6[0] = (byte)((num & 4278190080u) >> 24);
			array6[1] = (byte)((num & 16711680u) >> 16);
			array6[2] = (byte)((num & 65280u) >> 8);
			array6[3] = (byte)(num & 255u);
			if (info.ContainsKey((byte)5))
			{
				info.Remove((byte)5);
			}
			info.Add((byte)5, array6);

			byte[] array7 = new byte[4];
			uint num2 = (uint)(this.numericUpDown_NXDN_txfreq.Value * 1000000m);
			array7[0] = (byte)((num2 & 4278190080u) >> 24);
			array7[1] = (byte)((num2 & 16711680u) >> 16);
			array7[2] = (byte)((num2 & 65280u) >> 8);
			array7[3] = (byte)(num2 & 255u);
			if (info.ContainsKey((byte)6))
			{
				info.Remove((byte)6);
			}
			info.Add((byte)6, array7);

			byte[] array8 = new byte[1];
			array8[0] = (byte)this.comboBox_NXDN_CALLLIST_NUM.SelectedIndex;
			if (info.ContainsKey((byte)7))
			{
				info.Remove((byte)7);
			}
			info.Add((byte)7, array8);

			byte[] array9 = new byte[1];
			array9[0] = (byte)this.comboBox_NXDN_GROUPLIST_NUM.SelectedIndex;
			if (info.ContainsKey((byte)8))
			{
				info.Remove((byte)8);
			}
			info.Add((byte)8, array9);

			byte[] array10 = new byte[1];
			array10[0] = (byte)this.comboBox_NXDN_txadmit.SelectedIndex;
			if (info.ContainsKey((byte)9))
			{
				info.Remove((byte)9);
			}
			info.Add((byte)9, array10);

			byte[] array11 = new byte[1];
			array11[0] = (byte)this.comboBox_NXDN_pwrlevel.SelectedIndex;
			if (info.ContainsKey((byte)10))
			{
				info.Remove((byte)10);
			}
			info.Add((byte)10, array11);

			byte[] array12 = new byte[1];
			array12[0] = (byte)this.comboBox_NXDN_tx_timeout.SelectedIndex;
			if (info.ContainsKey((byte)11))
			{
				info.Remove((byte)11);
			}
			info.Add((byte)11, array12);

			byte[] array13 = new byte[1];
			array13[0] = (byte)this.numericUpDown_NXDN_tx_resumetime.Value;
			if (info.ContainsKey((byte)12))
			{
				info.Remove((byte)12);
			}
			info.Add((byte)12, array13);

			// Encryption type 2 stores the selected key slot index in byte 1. Byte 2 is left zero.
			byte[] array14 = new byte[3];
			if (this.checkBox_NXDN_encrypt_en.Checked)
			{
				array14[0] = 2;
				array14[1] = (byte)this.comboBox_NXDN_encryption_key.SelectedIndex;
			}
			if (info.ContainsKey((byte)13))
			{
				info.Remove((byte)13);
			}
			info.Add((byte)13, array14);

			byte[] array15 = new byte[1];
			array15[0] = (byte)this.comboBox_NXDN_digurgcalllistnum.SelectedIndex;
			if (info.ContainsKey((byte)14))
			{
				info.Remove((byte)14);
			}
			info.Add((byte)14, array15);

			byte[] array16 = new byte[1];
			array16[0] = (byte)this.comboBox_NXDN_SCANLISTNUM.SelectedIndex;
			int num3 = 0;
			for (int i = 0; i < this.CommonScanList.Count; i++)
			{
				bool flag = false;
				byte[] array17 = new byte[0];
				flag = this.CommonScanList[i].TryGetValue((byte)6, out array17);
				// Same scan-list mapping as dPMR, but here the matching types are 5 and 2.
				if (flag && (array17[0] == 5 || array17[0] == 2))
				{
					num3++;
					if ((int)array16[0] == num3)
					{
						array16[0] = (byte)(i + 1);
						break;
					}
				}
			}
			if (info.ContainsKey((byte)15))
			{
				info.Remove((byte)15);
			}
			info.Add((byte)15, array16);
		}


		/// <summary>
		/// Fills keys 0 to 15 from the DMR panel. It uses the two-copy alias layout and a vocoder
		/// that can fall back to a default index. It also packs the most option bits, including
		/// slot, interrupt mode and recording choices.
		/// </summary>
		private void DmrCHinfo_ViewToSave(Dictionary<byte, byte[]> info)
		{
			int length = this.device.DigChParaLenTable[(int)0];
			string chn = this.textBox_DMRCH_ALIAS.Text;
			byte[] aliasbyte_Blue = Encoding.Unicode.GetBytes(chn);
			string chnr = getConvertString(chn);
			byte[] aliasbyte_Red = Encoding.Unicode.GetBytes(chnr);
			byte[] input = new byte[length];
			input[0] = (byte)aliasbyte_Blue.Length;
			for (int i = 0; i < aliasbyte_Blue.Length; i++)
			{
				input[i + 1] = aliasbyte_Blue[i];
			}
			input[length / 2] = (byte)aliasbyte_Red.Length;
			for (int k = 0; k < aliasbyte_Red.Length; k++)
			{
				input[k + length / 2 + 1] = aliasbyte_Red[k];
			}
			if (info.ContainsKey((byte)0))
			{
				info.Remove((byte)0);
			}
			info.Add((byte)0, input);

			byte[] bytes = new byte[1];

			// Writes the default vocoder index to the console only. It has no effect on the stored
			// bytes.
			Console.WriteLine("this.vocoder_default_index={0} --6",this.vocoder_default_index);
			// When vocoder selection is disabled, the combo box is ignored and
			// vocoder_default_index picks the Vocselvalue entry instead.
			if(this.vocoder_select_enabled == true)
				bytes[0] = this.Vocselvalue[this.comboBox_DMR_VOCSEL.SelectedIndex];
			else
				bytes[0] = this.Vocselvalue[this.vocoder_default_index];
			if (info.ContainsKey((byte)1))
			{
				info.Remove((byte)1);
			}
			info.Add((byte)1, bytes);

			byte[] array = new byte[4];
			if (this.checkBox_DMR_encrypt_en.Checked)
			{
				array[0] |= 32;
			}
			if (this.checkBox_DMR_rxonly.Checked)
			{
				array[0] |= 2;
			}
			if (this.checkBox_DMR_Urgencycall.Checked)
			{
				array[0] |= 8;
			}
			if (this.checkBox_DMR_csbk.Checked)
			{
				array[0] |= 4;
			}
			if (this.checkBox_dmr_autoscan_en.Checked)
			{
				array[0] |= 1;
			}
			if (this.checkBox_extencrypt.Checked)
			{
				array[0] |= 16;
			}

			// The slot combo index is shifted into bits 6 and 7 of byte 0: index 1 gives 64, 2
			// gives 128 and 3 gives 192. The byte cast drops any higher bits.
			array[0] = (byte)(array[0] | (byte)(this.comboBox_dmr_slotnum.SelectedIndex << 6));
			// Masking with 3 keeps the direct-mode TDMA selection in bits 0 and 1 of byte 1, so it
			// cannot spill into the flags set after it.
			array[1] = (byte)(array[1] | (byte)(this.comboBox_dmr_direcmodetdmasel.SelectedIndex & 3));

			// Bit 2 of byte 1 is derived from the frequencies, not from a check box. It is set
			// whenever the receive and transmit values differ.
			if (this.numericUpDown_dmr_rxfreq.Value != this.numericUpDown_dmr_txfreq.Value)
			{
				array[1] |= 4;
			}
			if (this.checkBox_dmr_vox_en.Checked)
			{
				array[1] |= 8;
			}
			if (this.checkBox_DMR_levenet.Checked)
			{
				array[1] |= 16;
			}
			if (this.checkBox_DMR_tdmaadaption.Checked)
			{
				array[1] |= 32;
			}
			if (this.checkBox_DMR_txinterrupt.Checked)
			{
				// The interrupt mode fills bits 6 and 7 of byte 1: sicommint gives 128, hytint
				// gives 192, and any other radio state gives 64. Nothing is set when the check box
				// is off.
				array[1] |= (byte)(this.radioButton_sicommint.Checked ? 128 : this.radioButton_hytint.Checked ? 192 : 64);
			}
			if (this.checkBox_duplexvoice.Checked)
			{
				array[2] |= 1;
			}
			if (this.checkBox_sfr.Checked)
			{
				array[2] |= 2;
			}
			if (this.checkBox3288_AUDIO_AGC_DMR.Checked)
			{
				array[2] |= 4;	//dmr数字音频AGC
			}
			if (this.checkBox_REC_TX_DMR.Checked)
			{
				// Recording options use paired bits in byte 2. Transmit stores 16 for the vocoder
				// radio, otherwise 8. Receive stores 64 for the vocoder radio, otherwise 32. Only
				// one bit of each pair is ever set.
				array[2] |= (byte)(this.radioButton_DMR_REC_Vocoder_TX.Checked ? 16 : 8);
			}
			if (this.checkBox_REC_RX_DMR.Checked)
			{
				array[2] |= (byte)(this.radioButton_DMR_REC_Vocoder_RX.Checked ? 64 : 32);
			}
			if (this.checkBox_fall_down_WARNING_DMR.Checked)
			{
				array[2] |= 128;
			}
			if (this.checkBox_DMR_noise_suppression_en.Checked)
			{
				// Byte 3 holds 1 for noise suppression and 2 for the early-warning audio check
				// box, which is shared rather than DMR-specific.
				array[3] |= 1;
			}
			if (this.checkBox_dig_early_warning_audio.Checked)
			{
				array[3] |= 2;
			}
			if (info.ContainsKey((byte)2))
			{
				info.Remove((byte)2);
			}
			info.Add((byte)2, array);

			byte[] array2 = new byte[4];
			array2[0] = (byte)this.numericUpDown_dmr_rx_cc.Value;
			if (info.ContainsKey((byte)3))
			{
				info.Remove((byte)3);
			}
			info.Add((byte)3, array2);

			byte[] array3 = new byte[4];
			array3[0] = (byte)this.numericUpDown_dmr_txcc.Value;
			if (info.ContainsKey((byte)4))
			{
				info.Remove((byte)4);
			}
			info.Add((byte)4, array3);

			byte[] array4 = new byte[4];
			uint num = (uint)(this.numericUpDown_dmr_rxfreq.Value * 1000000m);
			array4[0] = (byte)((num & 4278190080u) >> 24);
			array4[1] = (byte)((num & 16711680u) >> 16);
			array4[2] = (byte)((num & 65280u) >> 8);
			array4[3] = (byte)(num & 255u);
			if (info.ContainsKey((byte)5))
			{
				info.Remove((byte)5);
			}
			info.Add((byte)5, array4);

			byte[] array5 = new byte[4];
			uint num2 = (uint)(this.numericUpDown_dmr_txfreq.Value * 1000000m);
			array5[0] = (byte)((num2 & 4278190080u) >> 24);
			array5[1] = (byte)((num2 & 16711680u) >> 16);
			array5[2] = (byte)((num2 & 65280u) >> 8);
			array5[3] = (byte)(num2 & 255u);
			if (info.ContainsKey((byte)6))
			{
				info.Remove((byte)6);
			}
			info.Add((byte)6, array5);

			byte[] array6 = new byte[1];
			array6[0] = (byte)this.comboBox_DMR_CALLLIST_NUM.SelectedIndex;
			if (info.ContainsKey((byte)7))
			{
				info.Remove((byte)7);
			}
			info.Add((byte)7, array6);

			byte[] array7 = new byte[1];
			array7[0] = (byte)this.comboBox_DMR_GROUPLIST_NUM.SelectedIndex;
			if (info.ContainsKey((byte)8))
			{
				info.Remove((byte)8);
			}
			info.Add((byte)8, array7);

			byte[] array8 = new byte[1];
			array8[0] = (byte)this.comboBox_dmr_txadmit.SelectedIndex;
			if (info.ContainsKey((byte)9))
			{
				info.Remove((byte)9);
			}
			info.Add((byte)9, array8);

			byte[] array9 = new byte[1];
			array9[0] = (byte)this.comboBox_dmr_pwrlevel.SelectedIndex;
			if (info.ContainsKey((byte)10))
			{
				info.Remove((byte)10);
			}
			info.Add((byte)10, array9);

			byte[] array10 = new byte[1];
			array10[0] = (byte)this.comboBox_dmr_tx_timeout.SelectedIndex;
			if (info.ContainsKey((byte)11))
			{
				info.Remove((byte)11);
			}
			info.Add((byte)11, array10);

			byte[] array11 = new byte[1];
			array11[0] = (byte)this.numericUpDown_dmr_tx_resumetime.Value;
			if (info.ContainsKey((byte)12))
			{
				info.Remove((byte)12);
			}
			info.Add((byte)12, array11);

			byte[] array12 = new byte[3];
			if (this.checkBox_DMR_encrypt_en.Checked)
			{
				// As in NXDN, encryption stores type 2 plus the selected key slot index. All three
				// bytes stay zero when encryption is off.
				array12[0] = 2;
				array12[1] = (byte)this.comboBox_DMR_encryption_key.SelectedIndex;
			}
			if (info.ContainsKey((byte)13))
			{
				info.Remove((byte)13);
			}
			info.Add((byte)13, array12);

			byte[] array14 = new byte[1];
			array14[0] = (byte)this.comboBox_dmr_digurgcalllistnum.SelectedIndex;
			if (info.ContainsKey((byte)14))
			{
				info.Remove((byte)14);
			}
			info.Add((byte)14, array14);

			byte[] array15 = new byte[1];
			array15[0] = (byte)this.comboBox_DMR_SCANLISTNUM.SelectedIndex;
			int num3 = 0;
			for (int i = 0; i < this.CommonScanList.Count; i++)
			{
				bool flag = false;
				byte[] array16 = new byte[0];
				flag = this.CommonScanList[i].TryGetValue((byte)6, out array16);
				// The DMR mapping counts scan lists whose type byte is 1 or 2 and stores the
				// 1-based position of the chosen match.
				if (flag && (array16[0] == 1 || array16[0] == 2))
				{
					num3++;
					if ((int)array15[0] == num3)
					{
						array15[0] = (byte)(i + 1);
						break;
					}
				}
			}
			if (info.ContainsKey((byte)15))
			{
				info.Remove((byte)15);
			}
			info.Add((byte)15, array15);
		}
		/// <summary>
		/// Fills keys 0 to 15 for the VFO A channel from its own controls. It mixes DMR-style
		/// option bits and color codes with dPMR-style type-1 encryption that carries a key value.
		/// </summary>
		private void VFOA_DmrCHinfo_ViewToSave(Dictionary<byte, byte[]> info)
		{
			int length = this.device.DigChParaLenTable[(int)0];
			// The alias is the fixed text "VFO A" rather than user input, but it still goes
			// through the same two-copy layout and conversion.
			string chn = "VFO A";
			byte[] aliasbyte_Blue = Encoding.Unicode.GetBytes(chn);
			string chnr = getConvertString(chn);
			byte[] aliasbyte_Red = Encoding.Unicode.GetBytes(chnr);
			byte[] input = new byte[length];
			input[0] = (byte)aliasbyte_Blue.Length;
			for (int i = 0; i < aliasbyte_Blue.Length; i++)
			{
				input[i + 1] = aliasbyte_Blue[i];
			}
			input[length / 2] = (byte)aliasbyte_Red.Length;
			for (int k = 0; k < aliasbyte_Red.Length; k++)
			{
				input[k + length / 2 + 1] = aliasbyte_Red[k];
			}
			if (info.ContainsKey((byte)0))
			{
				info.Remove((byte)0);
			}
			info.Add((byte)0, input);

			byte[] bytes = new byte[1];

			// There is no default-index fallback here, unlike DMR. The combo must have a valid
			// selection within Vocselvalue.
			bytes[0] = this.Vocselvalue[this.comboBox_VFOA_VOCSEL.SelectedIndex];

			if (info.ContainsKey((byte)1))
			{
				info.Remove((byte)1);
			}
			info.Add((byte)1, bytes);

			byte[] array = new byte[4];
			if (this.checkBox_VFOA_encrypt_en.Checked)
			{
				array[0] |= 32;
			}
			if (this.checkBox_VFOA_rxonly.Checked)
			{
				array[0] |= 2;
			}
			if (this.checkBox_VFOA_Urgencycall.Checked)
			{
				array[0] |= 8;
			}
			if (this.checkBox_VFOA_csbk.Checked)
			{
				array[0] |= 4;
			}
			if (this.checkBox_VFOA_autoscan_en.Checked)
			{
				array[0] |= 1;
			}
			if (this.checkBox_VFOA_extencrypt.Checked)
			{
				array[0] |= 16;
			}

			// Slot and TDMA selection use the same bit positions as DMR, bits 6 and 7 of byte 0
			// and bits 0 and 1 of byte 1.
			array[0] = (byte)(array[0] | (byte)(this.comboBox_VFOA_slotnum.SelectedIndex << 6));
			array[1] = (byte)(array[1] | (byte)(this.comboBox_VFOA_direcmodetdmasel.SelectedIndex & 3));
			if (this.numericUpDown_VFOA_rxfreq.Value != this.numericUpDown_VFOA_txfreq.Value)
			{
				array[1] |= 4;
			}
			if (this.checkBox_VFOA_vox_en.Checked)
			{
				array[1] |= 8;
			}
			if (this.checkBox_VFOA_levenet.Checked)
			{
				array[1] |= 16;
			}
			if (this.checkBox_VFOA_tdmaadaption.Checked)
			{
				array[1] |= 32;
			}
			// Unlike DMR, no interrupt bits are set when the check box is on but none of the three
			// radio buttons is checked.
			if (this.checkBox_VFOA_txinterrupt.Checked)
			{
				if (radioButton_VFOA_motoint.Checked == true)
				{
					array[1] |= 64;	//摩托罗拉信令 打断；
				}
				else if (radioButton_VFOA_sicommint.Checked == true)
				{
					array[1] |= 128;	//军标信令打断；
				}
				else if (radioButton_VFOA_hytint.Checked == true)
				{
					array[1] |= 192;	//海能达信令打断
				}
			}
			// Byte 2 carries only 1 duplex voice and 2 sfr here. Byte 3 stays zero.
			if (this.checkBox_VFOA_duplexvoice.Checked)
			{
				array[2] |= 1;
			}
			if (this.checkBox_VFOA_sfr.Checked)
			{
				array[2] |= 2;
			}
			if (info.ContainsKey((byte)2))
			{
				info.Remove((byte)2);
			}
			info.Add((byte)2, array);

			byte[] array2 = new byte[4];
			array2[0] = (byte)this.numericUpDown_VFOA_rx_cc.Value;
			if (info.ContainsKey((byte)3))
			{
				info.Remove((byte)3);
			}
			info.Add((byte)3, array2);

			byte[] array3 = new byte[4];
			array3[0] = (byte)this.numericUpDown_VFOA_txcc.Value;
			if (info.ContainsKey((byte)4))
			{
				info.Remove((byte)4);
			}
			info.Add((byte)4, array3);

			byte[] array4 = new byte[4];
			uint num = (uint)(this.numericUpDown_VFOA_rxfreq.Value * 1000000m);
			array4[0] = (byte)((num & 4278190080u) >> 24);
			array4[1] = (byte)((num & 16711680u) >> 16);
			array4[2] = (byte)((num & 65280u) >> 8);
			array4[3] = (byte)(num & 255u);
			if (info.ContainsKey((byte)5))
			{
				info.Remove((byte)5);
			}
			info.Add((byte)5, array4);

			byte[] array5 = new byte[4];
			uint num2 = (uint)(this.numericUpDown_VFOA_txfreq.Value * 1000000m);
			array5[0] = (byte)((num2 & 4278190080u) >> 24);
			array5[1] = (byte)((num2 & 16711680u) >> 16);
			array5[2] = (byte)((num2 & 65280u) >> 8);
			array5[3] = (byte)(num2 & 255u);
			if (info.ContainsKey((byte)6))
			{
				info.Remove((byte)6);
			}
			info.Add((byte)6, array5);

			byte[] array6 = new byte[1];
			array6[0] = (byte)this.comboBox_VFOA_CALLLIST_NUM.SelectedIndex;
			if (info.ContainsKey((byte)7))
			{
				info.Remove((byte)7);
			}
			info.Add((byte)7, array6);

			byte[] array7 = new byte[1];
			array7[0] = (byte)this.comboBox_VFOA_GROUPLIST_NUM.SelectedIndex;
			if (info.ContainsKey((byte)8))
			{
				info.Remove((byte)8);
			}
			info.Add((byte)8, array7);

			byte[] array8 = new byte[1];
			array8[0] = (byte)this.comboBox_VFOA_txadmit.SelectedIndex;
			if (info.ContainsKey((byte)9))
			{
				info.Remove((byte)9);
			}
			info.Add((byte)9, array8);

			byte[] array9 = new byte[1];
			array9[0] = (byte)this.comboBox_VFOA_pwrlevel.SelectedIndex;
			if (info.ContainsKey((byte)10))
			{
				info.Remove((byte)10);
			}
			info.Add((byte)10, array9);

			byte[] array10 = new byte[1];
			array10[0] = (byte)this.comboBox_VFOA_tx_timeout.SelectedIndex;
			if (info.ContainsKey((byte)11))
			{
				info.Remove((byte)11);
			}
			info.Add((byte)11, array10);

			byte[] array11 = new byte[1];
			array11[0] = (byte)this.numericUpDown_VFOA_tx_resumetime.Value;
			if (info.ContainsKey((byte)12))
			{
				info.Remove((byte)12);
			}
			info.Add((byte)12, array11);

			byte[] array12 = new byte[3];
			if (this.checkBox_VFOA_encrypt_en.Checked)
			{
				// Type 1 layout as in dPMR: byte 1 is the high byte and byte 2 the low byte of the
				// key value's low 16 bits.
				array12[0] = 1;
				array12[1] = (byte)(((int)this.numericUpDown_VFOA_encryptkey.Value & 65280) >> 8);
				array12[2] = (byte)((int)this.numericUpDown_VFOA_encryptkey.Value & 255);
			}
			if (info.ContainsKey((byte)13))
			{
				info.Remove((byte)13);
			}
			info.Add((byte)13, array12);

			byte[] array14 = new byte[1];
			array14[0] = (byte)this.comboBox_VFOA_digurgcalllistnum.SelectedIndex;
			if (info.ContainsKey((byte)14))
			{
				info.Remove((byte)14);
			}
			info.Add((byte)14, array14);

			byte[] array15 = new byte[1];
			array15[0] = (byte)this.comboBox_VFOA_SCANLISTNUM.SelectedIndex;
			int num3 = 0;
			for (int i = 0; i < this.CommonScanList.Count; i++)
			{
				bool flag = false;
				byte[] array16 = new byte[0];
				flag = this.CommonScanList[i].TryGetValue((byte)6, out array16);
				// Uses the same scan-list types as DMR, 1 or 2, so both panels map a given combo
				// index to the same list position.
				if (flag && (array16[0] == 1 || array16[0] == 2))
				{
					num3++;
					if ((int)array15[0] == num3)
					{
						array15[0] = (byte)(i + 1);
						break;
					}
				}
			}
			if (info.ContainsKey((byte)15))
			{
				info.Remove((byte)15);
			}
			info.Add((byte)15, array15);
		}
	}
}
