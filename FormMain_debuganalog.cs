/*
 * Turns the analog debug page's check boxes, radio buttons and numeric fields into byte blocks,
 * one per device section, in a caller-supplied dictionary. Controls and the shared device length
 * table are only read; info is the only thing changed. Sections run in a fixed order, each through
 * the same steps: size a new block from its table entry, encode the values, then replace whatever
 * the key held. There are four encodings: bit flags, plain bytes, 16-bit big-endian integers, and
 * decimals scaled by 1000 before the 16-bit packing. A throw partway through leaves info holding a
 * mix of new and earlier blocks.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Management;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Packs the debug analog page's on-screen values into one byte block per section and
        /// stores each block in info under its AnalogInfoIndex key. Block lengths come from
        /// device.DebugAnalogInfoLenTable, so each table entry must be at least as long as the
        /// highest byte written into that block, or an IndexOutOfRangeException is thrown partway
        /// through and earlier sections are already stored. Bytes past the last one written stay
        /// zero because new arrays are zero-filled. Keys for sections not built here are left in
        /// info untouched.
        /// </summary>
        private void DebugAnalogInfo_ViewToSave(Dictionary<byte, byte[]> info)
        {
            // Table entry 0 must be at least 1 for the flag byte to fit. This is the first
            // section, so a throw here happens before info is touched.
            byte[] byteArray_analoginfo_param_env = new byte[device.DebugAnalogInfoLenTable[0]];
            // Bit 0 holds the IQ-set enable and bit 1 holds the 55 Hz tail tone. The other bits of
            // this byte and any further bytes of the block stay zero.
            byteArray_analoginfo_param_env[0] = (byte)(checkbox_debuganalog_iqsetenable.Checked ? 0x01 : 0x00);
            // The OR keeps the bit 0 value set by the plain assignment just above, so that
            // assignment has to come first. Both boxes checked gives 0x03, and only the tail tone
            // checked gives 0x02.
            byteArray_analoginfo_param_env[0] |= (byte)(checkBox_debuganalog_55hztailtone.Checked ? 0x02 : 0x00);
            // Removing an existing entry before Add keeps repeated saves from throwing on a
            // duplicate key. The newly built block always replaces the old one. This pattern
            // repeats for every section below.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.Debug_Para_Option))
                info.Remove((byte)DebugAnalogInfo_Enum.Debug_Para_Option);
            // The block is newly allocated on every call, so adding it never changes blocks that
            // an earlier call stored under the same key.
            info.Add((byte)DebugAnalogInfo_Enum.Debug_Para_Option, byteArray_analoginfo_param_env);

            // The highest index written here is 10, so table entry 1 must be at least 11.
            byte[] byteArray_analoginfo_analogcal_config = new byte[device.DebugAnalogInfoLenTable[1]];
            // Flag byte starts at zero so that only the checked options set bits. Bit 0 is filter
            // bypass, bit 2 is skip emphasis, bit 4 is analog tone send, bit 5 is compander enable
            // and bit 6 is DCS HPF enable. Bits 1, 3 and 7 are never set here.
            byteArray_analoginfo_analogcal_config[0] = 0x00;
            // Each option is tested only through the one radio button of its pair. If that button
            // is unchecked, its bit stays zero whichever other button is selected.
            byteArray_analoginfo_analogcal_config[0] |= (byte)(radioButton_debuganalog_filterbypass_bypass.Checked ? 0x01 : 0);
            // Filter bypass and skip emphasis both selected give 0x01 | 0x04 = 0x05.
            byteArray_analoginfo_analogcal_config[0] |= (byte)(radioButton_debuganalog_skipemp_SKIPEMP.Checked ? 0x04 : 0);
            // Each option has a bit of its own, so the order of these OR steps does not change the
            // result.
            byteArray_analoginfo_analogcal_config[0] |= (byte)(radioButton_debuganalog_anatonecfg_send.Checked ? 0x10 : 0);
            // With the compander bit added to the example above, the byte becomes 0x25.
            byteArray_analoginfo_analogcal_config[0] |= (byte)(radioButton_debuganalog_compander_enable.Checked ? 0x20 : 0);
            // All five options selected give 0x01 + 0x04 + 0x10 + 0x20 + 0x40 = 0x75. No selection
            // leaves 0x00.
            byteArray_analoginfo_analogcal_config[0] |= (byte)(radioButton_debuganalog_dcshpf_enable.Checked ? 0x40 : 0);
            // Two-byte values are stored big-endian, high byte first. For example 300 (0x012C)
            // becomes 0x01 then 0x2C. The (int) cast drops any fractional part of the decimal
            // Value, and the byte casts keep only the low 16 bits. A negative value such as -1 is
            // stored as 0xFF, 0xFF.
            byteArray_analoginfo_analogcal_config[1] = (byte)(((int)numericUpDown_debuganalog_txgainbeforelimiter.Value) >> 8);
            // The low byte is taken by masking. 4095 (0x0FFF), for example, is stored as 0x0F then
            // 0xFF across bytes 1 and 2.
            byteArray_analoginfo_analogcal_config[2] = (byte)(((int)numericUpDown_debuganalog_txgainbeforelimiter.Value) & 0xFF);
            // TX gain after the limiter takes bytes 3 and 4, high byte first.
            byteArray_analoginfo_analogcal_config[3] = (byte)(((int)numericUpDown_debuganalog_txgainafterlimiter.Value) >> 8);
            // Value is read again instead of being cached. Both halves agree as long as nothing
            // changes the control between the two reads.
            byteArray_analoginfo_analogcal_config[4] = (byte)(((int)numericUpDown_debuganalog_txgainafterlimiter.Value) & 0xFF);
            // CTCSS gain takes bytes 5 and 6.
            byteArray_analoginfo_analogcal_config[5] = (byte)(((int)numericUpDown_debuganalog_ctcssgain.Value) >> 8);
            // A CTCSS gain of 256 (0x0100) gives 0x01 in byte 5 and 0x00 here.
            byteArray_analoginfo_analogcal_config[6] = (byte)(((int)numericUpDown_debuganalog_ctcssgain.Value) & 0xFF);
            // DCS gain takes bytes 7 and 8.
            byteArray_analoginfo_analogcal_config[7] = (byte)(((int)numericUpDown_debuganalog_dcsgain.Value) >> 8);
            // The low byte of the DCS gain lands at offset 8.
            byteArray_analoginfo_analogcal_config[8] = (byte)(((int)numericUpDown_debuganalog_dcsgain.Value) & 0xFF);
            // RX volume gain takes bytes 9 and 10. Offset 10 is the highest index this block
            // writes.
            byteArray_analoginfo_analogcal_config[9] = (byte)(((int)numericUpDown_debuganalog_rxvolumegain.Value) >> 8);
            // Values below 256 leave byte 9 at zero, because only byte 10 carries them.
            byteArray_analoginfo_analogcal_config[10] = (byte)(((int)numericUpDown_debuganalog_rxvolumegain.Value) & 0xFF);
            // The key test keeps a first save, when info is still empty, from calling Remove
            // needlessly. Later saves go through the removal.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.Analog_Configure))
                info.Remove((byte)DebugAnalogInfo_Enum.Analog_Configure);
            // After this line the stored configuration block holds the flag byte plus five gain
            // pairs.
            info.Add((byte)DebugAnalogInfo_Enum.Analog_Configure, byteArray_analoginfo_analogcal_config);

            // Table entry 2 must be at least 7, because bytes 0 to 6 are written.
            byte[] byteArray_analoginfo_comp_config = new byte[device.DebugAnalogInfoLenTable[2]];
            // Single-byte fields use the explicit decimal-to-byte conversion, which throws
            // OverflowException for values outside 0 to 255 instead of wrapping. The same applies
            // to every other one-byte section below, so their controls' ranges must stay within a
            // byte.
            byteArray_analoginfo_comp_config[0] = (byte)(numericUpDown_debuganalog_comupdateinterval.Value);
            // Compander references and the energy constant are 16-bit big-endian values following
            // the one-byte update interval. Together they fill bytes 0 to 6.
            byteArray_analoginfo_comp_config[1] = (byte)(((int)numericUpDown_debuganalog_comtxreference.Value) >> 8);
            // A TX reference of 1000 (0x03E8) is stored as 0x03 at offset 1 and 0xE8 here.
            byteArray_analoginfo_comp_config[2] = (byte)(((int)numericUpDown_debuganalog_comtxreference.Value) & 0xFF);
            // RX reference takes bytes 3 and 4.
            byteArray_analoginfo_comp_config[3] = (byte)(((int)numericUpDown_debuganalog_comprxreference.Value) >> 8);
            // The low byte of the RX reference goes at offset 4.
            byteArray_analoginfo_comp_config[4] = (byte)(((int)numericUpDown_debuganalog_comprxreference.Value) & 0xFF);
            // The energy constant takes bytes 5 and 6, the last pair in this block.
            byteArray_analoginfo_comp_config[5] = (byte)(((int)numericUpDown_debuganalog_compenergyconstant.Value) >> 8);
            // An energy constant of 65535 fills both bytes with 0xFF, while 65536 wraps to 0x00,
            // 0x00.
            byteArray_analoginfo_comp_config[6] = (byte)(((int)numericUpDown_debuganalog_compenergyconstant.Value) & 0xFF);
            // If the update-interval conversion above throws, execution never reaches this point,
            // and the old compander block stays in info.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.COMPANDER_CONFIG))
                info.Remove((byte)DebugAnalogInfo_Enum.COMPANDER_CONFIG);
            // Only the compander block changes here. The two configuration sections stored above
            // are already in place.
            info.Add((byte)DebugAnalogInfo_Enum.COMPANDER_CONFIG, byteArray_analoginfo_comp_config);

            // Table entry 3 must be at least 1.
            byte[] byteArray_analoginfo_codec_caliparam_cfg_left = new byte[device.DebugAnalogInfoLenTable[3]];
            // Each codec calibration gain is a single byte at offset 0, stored under its own
            // section key.
            byteArray_analoginfo_codec_caliparam_cfg_left[0] = (byte)(numericUpDown_debuganalog_codecmodleftgain.Value);
            // The codec sections each run the same remove-then-add replacement under their own
            // key.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.Codec_ModLeftGain))
                info.Remove((byte)DebugAnalogInfo_Enum.Codec_ModLeftGain);
            // The left modulation gain is in place before the right gain is converted.
            info.Add((byte)DebugAnalogInfo_Enum.Codec_ModLeftGain, byteArray_analoginfo_codec_caliparam_cfg_left);

            // The right modulation gain is sized from table entry 4.
            byte[] byteArray_analoginfo_codec_caliparam_cfg_right = new byte[device.DebugAnalogInfoLenTable[4]];
            // A value of 256 throws OverflowException here, after the left gain has already
            // replaced its earlier block in info.
            byteArray_analoginfo_codec_caliparam_cfg_right[0] = (byte)(numericUpDown_debuganalog_codecmodrightgain.Value);
            // This key is different from the left-gain key, so storing one never removes the
            // other.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.Codec_ModRightGain))
                info.Remove((byte)DebugAnalogInfo_Enum.Codec_ModRightGain);
            // The block is one value at offset 0, followed by any zero padding the table entry
            // adds.
            info.Add((byte)DebugAnalogInfo_Enum.Codec_ModRightGain, byteArray_analoginfo_codec_caliparam_cfg_right);

            // The demodulation gain is sized from table entry 5.
            byte[] byteArray_analoginfo_codec_caliparam_cfg_demodgain = new byte[device.DebugAnalogInfoLenTable[5]];
            // 200 is stored as 0xC8. A negative value such as -1 throws instead of becoming 0xFF,
            // unlike the 16-bit fields, which wrap.
            byteArray_analoginfo_codec_caliparam_cfg_demodgain[0] = (byte)(numericUpDown_debuganalog_codecdemodgain.Value);
            // This replaces the Codec_DemodGain block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.Codec_DemodGain))
                info.Remove((byte)DebugAnalogInfo_Enum.Codec_DemodGain);
            // The demodulation gain is stored as one byte.
            info.Add((byte)DebugAnalogInfo_Enum.Codec_DemodGain, byteArray_analoginfo_codec_caliparam_cfg_demodgain);

            // The speaker gain is sized from table entry 6.
            byte[] byteArray_analoginfo_codec_caliparam_cfg_speakgain = new byte[device.DebugAnalogInfoLenTable[6]];
            // This takes the same checked byte conversion as the other codec gains.
            byteArray_analoginfo_codec_caliparam_cfg_speakgain[0] = (byte)(numericUpDown_debuganalog_codecspeakgain.Value);
            // Only the Codec_SpeakGain entry is affected.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.Codec_SpeakGain))
                info.Remove((byte)DebugAnalogInfo_Enum.Codec_SpeakGain);
            // The speaker gain is stored.
            info.Add((byte)DebugAnalogInfo_Enum.Codec_SpeakGain, byteArray_analoginfo_codec_caliparam_cfg_speakgain);

            // The microphone gain is sized from table entry 7.
            byte[] byteArray_analoginfo_codec_caliparam_cfg_micgain = new byte[device.DebugAnalogInfoLenTable[7]];
            // The value must lie in 0 to 255, or this line throws.
            byteArray_analoginfo_codec_caliparam_cfg_micgain[0] = (byte)(numericUpDown_debuganalog_codecmicgain.Value);
            // This replaces any earlier Codec_MicGain block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.Codec_MicGain))
                info.Remove((byte)DebugAnalogInfo_Enum.Codec_MicGain);
            // The microphone gain is stored.
            info.Add((byte)DebugAnalogInfo_Enum.Codec_MicGain, byteArray_analoginfo_codec_caliparam_cfg_micgain);

            // The microphone AGC gain is sized from table entry 8, the last of the six codec
            // sections.
            byte[] byteArray_analoginfo_codec_caliparam_cfg_agcgain = new byte[device.DebugAnalogInfoLenTable[8]];
            // The value goes through the same checked conversion to one byte.
            byteArray_analoginfo_codec_caliparam_cfg_agcgain[0] = (byte)(numericUpDown_debuganalog_codecmicagcgain.Value);
            // This replaces the Codec_MicAGCGain block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.Codec_MicAGCGain))
                info.Remove((byte)DebugAnalogInfo_Enum.Codec_MicAGCGain);
            // All six codec gains are stored once this line runs.
            info.Add((byte)DebugAnalogInfo_Enum.Codec_MicAGCGain, byteArray_analoginfo_codec_caliparam_cfg_agcgain);

            // The gain adjust block is sized from table entry 9.
            byte[] byteArray_analoginfo_gainset = new byte[device.DebugAnalogInfoLenTable[9]];
            // Gain adjust, external LNA gain and RSSI forced gain below are each one byte at
            // offset 0.
            byteArray_analoginfo_gainset[0] = (byte)(numericUpDown_debuganalog_gainadjust.Value);
            // This replaces the RSSI_GAIN_ADJUST block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.RSSI_GAIN_ADJUST))
                info.Remove((byte)DebugAnalogInfo_Enum.RSSI_GAIN_ADJUST);
            // The gain adjust value is stored.
            info.Add((byte)DebugAnalogInfo_Enum.RSSI_GAIN_ADJUST, byteArray_analoginfo_gainset);

            // The external LNA gain is sized from table entry 10.
            byte[] byteArray_analoginfo_extlna_gain = new byte[device.DebugAnalogInfoLenTable[10]];
            // This single checked conversion throws for values outside 0 to 255.
            byteArray_analoginfo_extlna_gain[0] = (byte)(numericUpDown_debuganalog_extlnagian.Value);
            // This replaces the EXT_LNA_GAIN block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.EXT_LNA_GAIN))
                info.Remove((byte)DebugAnalogInfo_Enum.EXT_LNA_GAIN);
            // The external LNA gain is stored.
            info.Add((byte)DebugAnalogInfo_Enum.EXT_LNA_GAIN, byteArray_analoginfo_extlna_gain);
 
            // The forced RSSI gain is sized from table entry 11.
            byte[] byteArray_analoginfo_rssi_forcegain = new byte[device.DebugAnalogInfoLenTable[11]];
            // This uses the same one-byte rule as the two gain sections above.
            byteArray_analoginfo_rssi_forcegain[0] = (byte)(numericUpDown_debuganalog_rssiforcegain.Value);
            // This replaces the RSSI_FORCE_GAIN block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.RSSI_FORCE_GAIN))
                info.Remove((byte)DebugAnalogInfo_Enum.RSSI_FORCE_GAIN);
            // The forced RSSI gain is stored.
            info.Add((byte)DebugAnalogInfo_Enum.RSSI_FORCE_GAIN, byteArray_analoginfo_rssi_forcegain);

            // The I-channel block is sized from table entry 12.
            byte[] byteArray_analoginfo_iqc_rx_di_demod = new byte[device.DebugAnalogInfoLenTable[12]];
            // Six RX I-channel values, each 16-bit big-endian, fill bytes 0 to 11 in control order
            // 0 to 5. The block needs at least 12 bytes. The Q-channel, amplitude and phase
            // coefficient blocks below use the same layout.
            byteArray_analoginfo_iqc_rx_di_demod[0] = (byte)(((int)numericUpDown_debuganalog_iqcrxdci0.Value) >> 8);
            // The cast binds tighter than the mask, so this equals the parenthesised form used
            // elsewhere. 0x1234 gives 0x12 at offset 0 and 0x34 here.
            byteArray_analoginfo_iqc_rx_di_demod[1] = (byte)((int)numericUpDown_debuganalog_iqcrxdci0.Value & 0xFF);
            // Control n always goes to bytes 2n and 2n+1, so control 1 lands at offsets 2 and 3.
            byteArray_analoginfo_iqc_rx_di_demod[2] = (byte)(((int)numericUpDown_debuganalog_iqcrxdci1.Value) >> 8);
            byteArray_analoginfo_iqc_rx_di_demod[3] = (byte)((int)numericUpDown_debuganalog_iqcrxdci1.Value & 0xFF);
            // Control 2 lands at offsets 4 and 5.
            byteArray_analoginfo_iqc_rx_di_demod[4] = (byte)(((int)numericUpDown_debuganalog_iqcrxdci2.Value) >> 8);
            byteArray_analoginfo_iqc_rx_di_demod[5] = (byte)((int)numericUpDown_debuganalog_iqcrxdci2.Value & 0xFF);
            // Control 3 lands at offsets 6 and 7.
            byteArray_analoginfo_iqc_rx_di_demod[6] = (byte)(((int)numericUpDown_debuganalog_iqcrxdci3.Value) >> 8);
            byteArray_analoginfo_iqc_rx_di_demod[7] = (byte)((int)numericUpDown_debuganalog_iqcrxdci3.Value & 0xFF);
            // Control 4 lands at offsets 8 and 9.
            byteArray_analoginfo_iqc_rx_di_demod[8] = (byte)(((int)numericUpDown_debuganalog_iqcrxdci4.Value) >> 8);
            byteArray_analoginfo_iqc_rx_di_demod[9] = (byte)((int)numericUpDown_debuganalog_iqcrxdci4.Value & 0xFF);
            // Control 5 lands at offsets 10 and 11, the last pair.
            byteArray_analoginfo_iqc_rx_di_demod[10] = (byte)(((int)numericUpDown_debuganalog_iqcrxdci5.Value) >> 8);
            byteArray_analoginfo_iqc_rx_di_demod[11] = (byte)((int)numericUpDown_debuganalog_iqcrxdci5.Value & 0xFF);
            // This replaces the IQC_RXDCI block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.IQC_RXDCI))
                info.Remove((byte)DebugAnalogInfo_Enum.IQC_RXDCI);
            // The six I-channel values are stored as one 12-byte payload.
            info.Add((byte)DebugAnalogInfo_Enum.IQC_RXDCI, byteArray_analoginfo_iqc_rx_di_demod);

            // The Q-channel block is sized from table entry 13 and also needs at least 12 bytes.
            byte[] byteArray_analoginfo_iqc_rx_dq_demod = new byte[device.DebugAnalogInfoLenTable[13]];
            // The Q-channel values follow the same 2n, 2n+1 placement as the I-channel ones.
            byteArray_analoginfo_iqc_rx_dq_demod[0] = (byte)(((int)numericUpDown_debuganalog_iqcrxdcq0.Value) >> 8);
            byteArray_analoginfo_iqc_rx_dq_demod[1] = (byte)(((int)numericUpDown_debuganalog_iqcrxdcq0.Value) & 0xFF);
            byteArray_analoginfo_iqc_rx_dq_demod[2] = (byte)(((int)numericUpDown_debuganalog_iqcrxdcq1.Value) >> 8);
            byteArray_analoginfo_iqc_rx_dq_demod[3] = (byte)(((int)numericUpDown_debuganalog_iqcrxdcq1.Value) & 0xFF);
            byteArray_analoginfo_iqc_rx_dq_demod[4] = (byte)(((int)numericUpDown_debuganalog_iqcrxdcq2.Value) >> 8);
            byteArray_analoginfo_iqc_rx_dq_demod[5] = (byte)(((int)numericUpDown_debuganalog_iqcrxdcq2.Value) & 0xFF);
            // Control 3 lands at offsets 6 and 7.
            byteArray_analoginfo_iqc_rx_dq_demod[6] = (byte)(((int)numericUpDown_debuganalog_iqcrxdcq3.Value) >> 8);
            byteArray_analoginfo_iqc_rx_dq_demod[7] = (byte)(((int)numericUpDown_debuganalog_iqcrxdcq3.Value) & 0xFF);
            byteArray_analoginfo_iqc_rx_dq_demod[8] = (byte)(((int)numericUpDown_debuganalog_iqcrxdcq4.Value) >> 8);
            byteArray_analoginfo_iqc_rx_dq_demod[9] = (byte)(((int)numericUpDown_debuganalog_iqcrxdcq4.Value) & 0xFF);
            // Control 5 lands at offsets 10 and 11.
            byteArray_analoginfo_iqc_rx_dq_demod[10] = (byte)(((int)numericUpDown_debuganalog_iqcrxdcq5.Value) >> 8);
            byteArray_analoginfo_iqc_rx_dq_demod[11] = (byte)(((int)numericUpDown_debuganalog_iqcrxdcq5.Value) & 0xFF);
            // This replaces the IQC_RXDCQ block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.IQC_RXDCQ))
                info.Remove((byte)DebugAnalogInfo_Enum.IQC_RXDCQ);
            // The six Q-channel values are stored.
            info.Add((byte)DebugAnalogInfo_Enum.IQC_RXDCQ, byteArray_analoginfo_iqc_rx_dq_demod);

            // The TX I-channel block is sized from table entry 14 and holds one 16-bit value, so
            // the entry must be at least 2.
            byte[] byteArray_analoginfo_iqc_tx_di_demod = new byte[device.DebugAnalogInfoLenTable[14]];
            // -100 is stored as 0xFF then 0x9C, because the arithmetic shift keeps the sign bits.
            byteArray_analoginfo_iqc_tx_di_demod[0] = (byte)(((int)numericUpDown_debuganalog_iqctxdci.Value) >> 8);
            byteArray_analoginfo_iqc_tx_di_demod[1] = (byte)(((int)numericUpDown_debuganalog_iqctxdci.Value) & 0xFF);
            // This replaces the IQC_TXDCI block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.IQC_TXDCI))
                info.Remove((byte)DebugAnalogInfo_Enum.IQC_TXDCI);
            // The TX I-channel offset is stored.
            info.Add((byte)DebugAnalogInfo_Enum.IQC_TXDCI, byteArray_analoginfo_iqc_tx_di_demod);

            // The TX Q-channel block is sized from table entry 15 and has the same two-byte
            // layout.
            byte[] byteArray_analoginfo_iqc_tx_dq_demod = new byte[device.DebugAnalogInfoLenTable[15]];
            // 500 (0x01F4) is stored as 0x01 at offset 0 and 0xF4 next.
            byteArray_analoginfo_iqc_tx_dq_demod[0] = (byte)(((int)numericUpDown_debuganalog_iqctxdcq.Value) >> 8);
            byteArray_analoginfo_iqc_tx_dq_demod[1] = (byte)(((int)numericUpDown_debuganalog_iqctxdcq.Value) & 0xFF);
            // This replaces the IQC_TXDCQ block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.IQC_TXDCQ))
                info.Remove((byte)DebugAnalogInfo_Enum.IQC_TXDCQ);
            // The TX Q-channel offset is stored.
            info.Add((byte)DebugAnalogInfo_Enum.IQC_TXDCQ, byteArray_analoginfo_iqc_tx_dq_demod);

            // The amplitude coefficients are sized from table entry 16 and need at least 12 bytes.
            byte[] byteArray_analoginfo_iqc_rx_coeff_amp = new byte[device.DebugAnalogInfoLenTable[16]];
            // Coefficient 0 takes offsets 0 and 1, and each later coefficient moves two bytes
            // further on.
            byteArray_analoginfo_iqc_rx_coeff_amp[0] = (byte)(((int)numericUpDown_debuganalog_rxcoefamp_0.Value) >> 8);
            byteArray_analoginfo_iqc_rx_coeff_amp[1] = (byte)(((int)numericUpDown_debuganalog_rxcoefamp_0.Value) & 0xFF);
            byteArray_analoginfo_iqc_rx_coeff_amp[2] = (byte)(((int)numericUpDown_debuganalog_rxcoefamp_1.Value) >> 8);
            byteArray_analoginfo_iqc_rx_coeff_amp[3] = (byte)(((int)numericUpDown_debuganalog_rxcoefamp_1.Value) & 0xFF);
            byteArray_analoginfo_iqc_rx_coeff_amp[4] = (byte)(((int)numericUpDown_debuganalog_rxcoefamp_2.Value) >> 8);
            byteArray_analoginfo_iqc_rx_coeff_amp[5] = (byte)(((int)numericUpDown_debuganalog_rxcoefamp_2.Value) & 0xFF);
            byteArray_analoginfo_iqc_rx_coeff_amp[6] = (byte)(((int)numericUpDown_debuganalog_rxcoefamp_3.Value) >> 8);
            byteArray_analoginfo_iqc_rx_coeff_amp[7] = (byte)(((int)numericUpDown_debuganalog_rxcoefamp_3.Value) & 0xFF);
            byteArray_analoginfo_iqc_rx_coeff_amp[8] = (byte)(((int)numericUpDown_debuganalog_rxcoefamp_4.Value) >> 8);
            byteArray_analoginfo_iqc_rx_coeff_amp[9] = (byte)(((int)numericUpDown_debuganalog_rxcoefamp_4.Value) & 0xFF);
            // Coefficient 5 takes offsets 10 and 11.
            byteArray_analoginfo_iqc_rx_coeff_amp[10] = (byte)(((int)numericUpDown_debuganalog_rxcoefamp_5.Value) >> 8);
            byteArray_analoginfo_iqc_rx_coeff_amp[11] = (byte)(((int)numericUpDown_debuganalog_rxcoefamp_5.Value) & 0xFF);
            // This replaces the IQC_rx_coef_amp block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.IQC_rx_coef_amp))
                info.Remove((byte)DebugAnalogInfo_Enum.IQC_rx_coef_amp);
            // The six amplitude coefficients are stored.
            info.Add((byte)DebugAnalogInfo_Enum.IQC_rx_coef_amp, byteArray_analoginfo_iqc_rx_coeff_amp);

            // The phase coefficients are sized from table entry 17, in the same 12-byte layout.
            byte[] byteArray_analoginfo_iqc_rx_coeff_phi = new byte[device.DebugAnalogInfoLenTable[17]];
            // A negative coefficient such as -2 is stored as 0xFF then 0xFE.
            byteArray_analoginfo_iqc_rx_coeff_phi[0] = (byte)(((int)numericUpDown_debuganalog_rxcoefphi_0.Value) >> 8);
            byteArray_analoginfo_iqc_rx_coeff_phi[1] = (byte)(((int)numericUpDown_debuganalog_rxcoefphi_0.Value) & 0xFF);
            byteArray_analoginfo_iqc_rx_coeff_phi[2] = (byte)(((int)numericUpDown_debuganalog_rxcoefphi_1.Value) >> 8);
            byteArray_analoginfo_iqc_rx_coeff_phi[3] = (byte)(((int)numericUpDown_debuganalog_rxcoefphi_1.Value) & 0xFF);
            byteArray_analoginfo_iqc_rx_coeff_phi[4] = (byte)(((int)numericUpDown_debuganalog_rxcoefphi_2.Value) >> 8);
            byteArray_analoginfo_iqc_rx_coeff_phi[5] = (byte)(((int)numericUpDown_debuganalog_rxcoefphi_2.Value) & 0xFF);
            byteArray_analoginfo_iqc_rx_coeff_phi[6] = (byte)(((int)numericUpDown_debuganalog_rxcoefphi_3.Value) >> 8);
            byteArray_analoginfo_iqc_rx_coeff_phi[7] = (byte)(((int)numericUpDown_debuganalog_rxcoefphi_3.Value) & 0xFF);
            byteArray_analoginfo_iqc_rx_coeff_phi[8] = (byte)(((int)numericUpDown_debuganalog_rxcoefphi_4.Value) >> 8);
            byteArray_analoginfo_iqc_rx_coeff_phi[9] = (byte)(((int)numericUpDown_debuganalog_rxcoefphi_4.Value) & 0xFF);
            // Coefficient 5 takes offsets 10 and 11.
            byteArray_analoginfo_iqc_rx_coeff_phi[10] = (byte)(((int)numericUpDown_debuganalog_rxcoefphi_5.Value) >> 8);
            byteArray_analoginfo_iqc_rx_coeff_phi[11] = (byte)(((int)numericUpDown_debuganalog_rxcoefphi_5.Value) & 0xFF);
            // This replaces the IQC_rx_coef_phi block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.IQC_rx_coef_phi))
                info.Remove((byte)DebugAnalogInfo_Enum.IQC_rx_coef_phi);
            // The six phase coefficients are stored.
            info.Add((byte)DebugAnalogInfo_Enum.IQC_rx_coef_phi, byteArray_analoginfo_iqc_rx_coeff_phi);

            // The squelch open levels are sized from table entry 18, which must be at least 10.
            byte[] byteArray_analoginfo_sq_level_open = new byte[device.DebugAnalogInfoLenTable[18]];
            // Squelch open levels 1 to 5 are packed in order as 16-bit big-endian pairs, taking
            // bytes 0 to 9. The close levels below use the same layout.
            byteArray_analoginfo_sq_level_open[0] = (byte)(((int)numericUpDown_debuganalog_sqlevelopen1.Value) >> 8);
            // Level n (1 to 5) uses bytes 2(n-1) and 2(n-1)+1.
            byteArray_analoginfo_sq_level_open[1] = (byte)(((int)numericUpDown_debuganalog_sqlevelopen1.Value) & 0xFF);
            byteArray_analoginfo_sq_level_open[2] = (byte)(((int)numericUpDown_debuganalog_sqlevelopen2.Value) >> 8);
            byteArray_analoginfo_sq_level_open[3] = (byte)(((int)numericUpDown_debuganalog_sqlevelopen2.Value) & 0xFF);
            byteArray_analoginfo_sq_level_open[4] = (byte)(((int)numericUpDown_debuganalog_sqlevelopen3.Value) >> 8);
            byteArray_analoginfo_sq_level_open[5] = (byte)(((int)numericUpDown_debuganalog_sqlevelopen3.Value) & 0xFF);
            byteArray_analoginfo_sq_level_open[6] = (byte)(((int)numericUpDown_debuganalog_sqlevelopen4.Value) >> 8);
            byteArray_analoginfo_sq_level_open[7] = (byte)(((int)numericUpDown_debuganalog_sqlevelopen4.Value) & 0xFF);
            // Level 5 takes offsets 8 and 9.
            byteArray_analoginfo_sq_level_open[8] = (byte)(((int)numericUpDown_debuganalog_sqlevelopen5.Value) >> 8);
            byteArray_analoginfo_sq_level_open[9] = (byte)(((int)numericUpDown_debuganalog_sqlevelopen5.Value) & 0xFF);
            // The open levels are stored under the SQ_OOBE_HI_Level key.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.SQ_OOBE_HI_Level))
                info.Remove((byte)DebugAnalogInfo_Enum.SQ_OOBE_HI_Level);
            // The open levels are stored.
            info.Add((byte)DebugAnalogInfo_Enum.SQ_OOBE_HI_Level, byteArray_analoginfo_sq_level_open);

            // The squelch close levels are sized from table entry 19, also at least 10 bytes.
            byte[] byteArray_analoginfo_sq_level_close = new byte[device.DebugAnalogInfoLenTable[19]];
            // A close level of 1200 (0x04B0) is stored as 0x04 then 0xB0.
            byteArray_analoginfo_sq_level_close[0] = (byte)(((int)numericUpDown_debuganalog_sqlevelclose1.Value) >> 8);
            byteArray_analoginfo_sq_level_close[1] = (byte)(((int)numericUpDown_debuganalog_sqlevelclose1.Value) & 0xFF);
            byteArray_analoginfo_sq_level_close[2] = (byte)(((int)numericUpDown_debuganalog_sqlevelclose2.Value) >> 8);
            byteArray_analoginfo_sq_level_close[3] = (byte)(((int)numericUpDown_debuganalog_sqlevelclose2.Value) & 0xFF);
            byteArray_analoginfo_sq_level_close[4] = (byte)(((int)numericUpDown_debuganalog_sqlevelclose3.Value) >> 8);
            byteArray_analoginfo_sq_level_close[5] = (byte)(((int)numericUpDown_debuganalog_sqlevelclose3.Value) & 0xFF);
            byteArray_analoginfo_sq_level_close[6] = (byte)(((int)numericUpDown_debuganalog_sqlevelclose4.Value) >> 8);
            byteArray_analoginfo_sq_level_close[7] = (byte)(((int)numericUpDown_debuganalog_sqlevelclose4.Value) & 0xFF);
            // Level 5 takes offsets 8 and 9.
            byteArray_analoginfo_sq_level_close[8] = (byte)(((int)numericUpDown_debuganalog_sqlevelclose5.Value) >> 8);
            byteArray_analoginfo_sq_level_close[9] = (byte)(((int)numericUpDown_debuganalog_sqlevelclose5.Value) & 0xFF);
            // The close levels are stored under SQ_OOBE_LOW_Level.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.SQ_OOBE_LOW_Level))
                info.Remove((byte)DebugAnalogInfo_Enum.SQ_OOBE_LOW_Level);
            // The close levels are stored.
            info.Add((byte)DebugAnalogInfo_Enum.SQ_OOBE_LOW_Level, byteArray_analoginfo_sq_level_close);

            // The high PA levels are sized from table entry 20 and need at least 10 bytes.
            byte[] byteArray_analoginfo_pmuaphlis_config = new byte[device.DebugAnalogInfoLenTable[20]];
            // Power-amplifier levels are scaled by 1000 and truncated toward zero before packing
            // as 16-bit big-endian, so only three decimal places survive. For example 1.2345
            // becomes 1234 (0x04D2), stored as 0x04 then 0xD2. A scaled value above 65535 loses
            // its upper bits in the byte casts rather than failing.
            byteArray_analoginfo_pmuaphlis_config[0] = (byte)((int)(numericUpDown_debuganalog_pahlevel1.Value * 1000) >> 8);
            // The product is computed again for the low byte. 2.5 becomes 2500 (0x09C4), giving
            // 0x09 then 0xC4.
            byteArray_analoginfo_pmuaphlis_config[1] = (byte)(((int)(numericUpDown_debuganalog_pahlevel1.Value * 1000)) & 0xFF);
            // If the scaled product falls outside the int range, the (int) conversion throws
            // OverflowException.
            byteArray_analoginfo_pmuaphlis_config[2] = (byte)((int)(numericUpDown_debuganalog_pahlevel2.Value * 1000) >> 8);
            byteArray_analoginfo_pmuaphlis_config[3] = (byte)(((int)(numericUpDown_debuganalog_pahlevel2.Value * 1000)) & 0xFF);
            byteArray_analoginfo_pmuaphlis_config[4] = (byte)((int)(numericUpDown_debuganalog_pahlevel3.Value * 1000) >> 8);
            byteArray_analoginfo_pmuaphlis_config[5] = (byte)(((int)(numericUpDown_debuganalog_pahlevel3.Value * 1000)) & 0xFF);
            byteArray_analoginfo_pmuaphlis_config[6] = (byte)((int)(numericUpDown_debuganalog_pahlevel4.Value * 1000) >> 8);
            byteArray_analoginfo_pmuaphlis_config[7] = (byte)(((int)(numericUpDown_debuganalog_pahlevel4.Value * 1000)) & 0xFF);
            // Level 5 takes offsets 8 and 9.
            byteArray_analoginfo_pmuaphlis_config[8] = (byte)((int)(numericUpDown_debuganalog_pahlevel5.Value * 1000) >> 8);
            byteArray_analoginfo_pmuaphlis_config[9] = (byte)(((int)(numericUpDown_debuganalog_pahlevel5.Value * 1000)) & 0xFF);
            // This replaces the PA_H_Level block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.PA_H_Level))
                info.Remove((byte)DebugAnalogInfo_Enum.PA_H_Level);
            // The five high PA levels are stored.
            info.Add((byte)DebugAnalogInfo_Enum.PA_H_Level, byteArray_analoginfo_pmuaphlis_config);

            // The low PA levels are sized from table entry 21, with the same five-pair layout.
            byte[] byteArray_analoginfo_pmuaplis_config = new byte[device.DebugAnalogInfoLenTable[21]];
            // 0.1 becomes 100, stored as 0x00 then 0x64.
            byteArray_analoginfo_pmuaplis_config[0] = (byte)((int)(numericUpDown_debuganalog_paLlevel1.Value * 1000) >> 8);
            byteArray_analoginfo_pmuaplis_config[1] = (byte)(((int)(numericUpDown_debuganalog_paLlevel1.Value * 1000)) & 0xFF);
            byteArray_analoginfo_pmuaplis_config[2] = (byte)((int)(numericUpDown_debuganalog_paLlevel2.Value * 1000) >> 8);
            byteArray_analoginfo_pmuaplis_config[3] = (byte)(((int)(numericUpDown_debuganalog_paLlevel2.Value * 1000)) & 0xFF);
            byteArray_analoginfo_pmuaplis_config[4] = (byte)((int)(numericUpDown_debuganalog_paLlevel3.Value * 1000) >> 8);
            byteArray_analoginfo_pmuaplis_config[5] = (byte)(((int)(numericUpDown_debuganalog_paLlevel3.Value * 1000)) & 0xFF);
            byteArray_analoginfo_pmuaplis_config[6] = (byte)((int)(numericUpDown_debuganalog_paLlevel4.Value * 1000) >> 8);
            byteArray_analoginfo_pmuaplis_config[7] = (byte)(((int)(numericUpDown_debuganalog_paLlevel4.Value * 1000)) & 0xFF);
            // Level 5 takes offsets 8 and 9.
            byteArray_analoginfo_pmuaplis_config[8] = (byte)((int)(numericUpDown_debuganalog_paLlevel5.Value * 1000) >> 8);
            byteArray_analoginfo_pmuaplis_config[9] = (byte)(((int)(numericUpDown_debuganalog_paLlevel5.Value * 1000)) & 0xFF);
            // This replaces the PA_L_Level block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.PA_L_Level))
                info.Remove((byte)DebugAnalogInfo_Enum.PA_L_Level);
            // The five low PA levels are stored.
            info.Add((byte)DebugAnalogInfo_Enum.PA_L_Level, byteArray_analoginfo_pmuaplis_config);

            // The output gain is sized from table entry 22.
            byte[] byteArray_analoginfo_poutgain = new byte[device.DebugAnalogInfoLenTable[22]];
            // The output gain, the two AGC settings below it, and the squelch detect time at the
            // end are all one-byte sections written at offset 0.
            byteArray_analoginfo_poutgain[0] = (byte)(numericUpDown_debuganalog_37poutgain.Value);
            // This replaces the SCT37_POUTGAIN block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.SCT37_POUTGAIN))
                info.Remove((byte)DebugAnalogInfo_Enum.SCT37_POUTGAIN);
            // The output gain is stored.
            info.Add((byte)DebugAnalogInfo_Enum.SCT37_POUTGAIN, byteArray_analoginfo_poutgain);

            // The AGC target is sized from table entry 23.
            byte[] byteArray_analoginfo_agc_t_mcuana = new byte[device.DebugAnalogInfoLenTable[23]];
            // The value must fit in 0 to 255, or this line throws.
            byteArray_analoginfo_agc_t_mcuana[0] = (byte)(numericUpDown_debuganalog_Agc_T_McuAna.Value);
            // This replaces the Agc_Target_Mcu_Ana block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.Agc_Target_Mcu_Ana))
                info.Remove((byte)DebugAnalogInfo_Enum.Agc_Target_Mcu_Ana);
            // The AGC target is stored.
            info.Add((byte)DebugAnalogInfo_Enum.Agc_Target_Mcu_Ana, byteArray_analoginfo_agc_t_mcuana);

            // The AGC threshold is sized from table entry 24.
            byte[] byteArray_analoginfo_agc_thresh = new byte[device.DebugAnalogInfoLenTable[24]];
            // The value takes the same checked one-byte conversion.
            byteArray_analoginfo_agc_thresh[0] = (byte)(numericUpDown_debuganalog_Agc_Thresh.Value);
            // This replaces the Agc_Thresh block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.Agc_Thresh))
                info.Remove((byte)DebugAnalogInfo_Enum.Agc_Thresh);
            // The AGC threshold is stored.
            info.Add((byte)DebugAnalogInfo_Enum.Agc_Thresh, byteArray_analoginfo_agc_thresh);

            // The DC offset is sized from table entry 25, which must be at least 2.
            byte[] byteArray_analoginfo_dcoffset = new byte[device.DebugAnalogInfoLenTable[25]];
            // Same scale-by-1000 rule as the PA levels. A negative offset such as -0.5 becomes
            // -500, and the arithmetic shift with unchecked byte casts stores its two's-complement
            // low 16 bits, 0xFE then 0x0C.
            byteArray_analoginfo_dcoffset[0] = (byte)((int)(numericUpDown_debuganalog_dcoffset.Value * 1000) >> 8);
            // A positive offset of 0.75 becomes 750 (0x02EE), giving 0x02 then 0xEE.
            byteArray_analoginfo_dcoffset[1] = (byte)(((int)(numericUpDown_debuganalog_dcoffset.Value * 1000)) & 0xFF);
            // This replaces the DC_OFFSET block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.DC_OFFSET))
                info.Remove((byte)DebugAnalogInfo_Enum.DC_OFFSET);
            // The DC offset is stored.
            info.Add((byte)DebugAnalogInfo_Enum.DC_OFFSET, byteArray_analoginfo_dcoffset);

            // Bytes 0 to 9 are written here, so table entry 27 must be at least 10.
            byte[] byteArray_analoginfo_vox_level_open = new byte[device.DebugAnalogInfoLenTable[27]];
            // VOX open levels 1 to 5 are packed as 16-bit big-endian pairs, taking bytes 0 to 9.
            // Its length is taken from table entry 27, unlike the sequential entries used by the
            // sections before it.
            byteArray_analoginfo_vox_level_open[0] = (byte)(((int)numericUpDown_debuganalog_voxlevelopen1.Value) >> 8);
            // Level 1 ends at offset 1, and each later level takes the next two bytes.
            byteArray_analoginfo_vox_level_open[1] = (byte)(((int)numericUpDown_debuganalog_voxlevelopen1.Value) & 0xFF);
            byteArray_analoginfo_vox_level_open[2] = (byte)(((int)numericUpDown_debuganalog_voxlevelopen2.Value) >> 8);
            byteArray_analoginfo_vox_level_open[3] = (byte)(((int)numericUpDown_debuganalog_voxlevelopen2.Value) & 0xFF);
            byteArray_analoginfo_vox_level_open[4] = (byte)(((int)numericUpDown_debuganalog_voxlevelopen3.Value) >> 8);
            byteArray_analoginfo_vox_level_open[5] = (byte)(((int)numericUpDown_debuganalog_voxlevelopen3.Value) & 0xFF);
            byteArray_analoginfo_vox_level_open[6] = (byte)(((int)numericUpDown_debuganalog_voxlevelopen4.Value) >> 8);
            byteArray_analoginfo_vox_level_open[7] = (byte)(((int)numericUpDown_debuganalog_voxlevelopen4.Value) & 0xFF);
            // Level 5 takes offsets 8 and 9.
            byteArray_analoginfo_vox_level_open[8] = (byte)(((int)numericUpDown_debuganalog_voxlevelopen5.Value) >> 8);
            byteArray_analoginfo_vox_level_open[9] = (byte)(((int)numericUpDown_debuganalog_voxlevelopen5.Value) & 0xFF);
            // The open levels are stored under VOX_LEVEL_HIGH_GAIN.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.VOX_LEVEL_HIGH_GAIN))
                info.Remove((byte)DebugAnalogInfo_Enum.VOX_LEVEL_HIGH_GAIN);
            // The VOX open levels are stored.
            info.Add((byte)DebugAnalogInfo_Enum.VOX_LEVEL_HIGH_GAIN, byteArray_analoginfo_vox_level_open);

            // VOX close levels are sized from table entry 26 and use the same five-pair layout as
            // the open levels.
            byte[] byteArray_analoginfo_vox_level_close = new byte[device.DebugAnalogInfoLenTable[26]];
            // A close level of 300 (0x012C) is stored as 0x01 then 0x2C.
            byteArray_analoginfo_vox_level_close[0] = (byte)(((int)numericUpDown_debuganalog_voxlevelclose1.Value) >> 8);
            byteArray_analoginfo_vox_level_close[1] = (byte)(((int)numericUpDown_debuganalog_voxlevelclose1.Value) & 0xFF);
            byteArray_analoginfo_vox_level_close[2] = (byte)(((int)numericUpDown_debuganalog_voxlevelclose2.Value) >> 8);
            byteArray_analoginfo_vox_level_close[3] = (byte)(((int)numericUpDown_debuganalog_voxlevelclose2.Value) & 0xFF);
            byteArray_analoginfo_vox_level_close[4] = (byte)(((int)numericUpDown_debuganalog_voxlevelclose3.Value) >> 8);
            byteArray_analoginfo_vox_level_close[5] = (byte)(((int)numericUpDown_debuganalog_voxlevelclose3.Value) & 0xFF);
            byteArray_analoginfo_vox_level_close[6] = (byte)(((int)numericUpDown_debuganalog_voxlevelclose4.Value) >> 8);
            byteArray_analoginfo_vox_level_close[7] = (byte)(((int)numericUpDown_debuganalog_voxlevelclose4.Value) & 0xFF);
            // Level 5 takes offsets 8 and 9.
            byteArray_analoginfo_vox_level_close[8] = (byte)(((int)numericUpDown_debuganalog_voxlevelclose5.Value) >> 8);
            byteArray_analoginfo_vox_level_close[9] = (byte)(((int)numericUpDown_debuganalog_voxlevelclose5.Value) & 0xFF);
            // The close levels are stored under VOX_LEVEL_LOW_GAIN.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.VOX_LEVEL_LOW_GAIN))
                info.Remove((byte)DebugAnalogInfo_Enum.VOX_LEVEL_LOW_GAIN);
            // The VOX close levels are stored.
            info.Add((byte)DebugAnalogInfo_Enum.VOX_LEVEL_LOW_GAIN, byteArray_analoginfo_vox_level_close);

            // This is the last section written, and its length is taken from table entry 28.
            byte[] byteArray_analoginfo_anasqdetecttime = new byte[device.DebugAnalogInfoLenTable[28]];
            // A detect time of 50 is stored as 0x32. Values outside 0 to 255 throw here, after
            // every earlier section has been replaced.
            byteArray_analoginfo_anasqdetecttime[0] = (byte)(numericUpDown_debuganalog_anasqdetecttime.Value);
            // This replaces the Analog_Detection_Time block.
            if (info.ContainsKey((byte)DebugAnalogInfo_Enum.Analog_Detection_Time))
                info.Remove((byte)DebugAnalogInfo_Enum.Analog_Detection_Time);
            // Once this runs, 29 Add calls have been made, one for each table entry from 0 to 28.
            info.Add((byte)DebugAnalogInfo_Enum.Analog_Detection_Time, byteArray_analoginfo_anasqdetecttime);

        }

    }
}
