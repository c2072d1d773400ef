/*
 * Copies device parameter sets into the controls of three debug pages: NXDN, analog, and a
 * combined analog page. Each method takes a map from a one-byte parameter key to a raw byte
 * payload and writes the values to NumericUpDown, CheckBox and RadioButton controls. Each key is
 * looked up on its own, so a missing key leaves its controls as they were, and the order of
 * lookups does not matter. Multi-byte fields are 16-bit big-endian pairs, and some of them are
 * divided by 1000 to give a three-decimal value. The methods do not call each other; the only
 * state they share is the form's controls.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Management;
using System.Resources;
using System.Security.Principal;
using System.Windows.Forms;
using ZALRIVIA.EvriRix.Properties;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {

        #region debug NXDN page functions
        /// <summary>
        /// Copies NXDN debug parameters into the NXDN debug page. Keys come from
        /// DebugNXDNInfo_Enum. "Digital" entries carry 16-bit big-endian values and "Codec" entries
        /// carry a single byte. The method only reads the map and never changes it. A payload
        /// shorter than the offsets read throws IndexOutOfRangeException. A decoded value outside a
        /// control's Minimum/Maximum makes the Value setter throw ArgumentOutOfRangeException,
        /// which stops the remaining keys from being applied.
        /// </summary>
        private void DebugNXDNInfo_SaveToView(Dictionary<byte, byte[]> info)
        {
            byte[] cfg = new byte[] { };
            bool ret = false;
            // TryGetValue writes cfg only when the key exists. The if on ret keeps every read of
            // cfg inside that case, and each following lookup replaces both ret and cfg.
            ret = info.TryGetValue((byte)DebugNXDNInfo_Enum.DIGITAL_OOBE_SET, out cfg);
            if (ret)
            {
                // The payload holds two big-endian pairs: bytes 0-1 go to the high control and
                // bytes 2-3 to the low one. For example, cfg[0]=0x01 and cfg[1]=0x2C give (1 << 8)
                // | 44 = 300. The result always lies between 0 and 65535, because bytes are
                // unsigned and are never sign-extended.
                numericUpDown_debugNXDN_digoobehi.Value = ((cfg[0] << 8) | cfg[1]);
                numericUpDown_debugNXDN_digoobelow.Value = ((cfg[2] << 8) | cfg[3]);
            }
            ret = info.TryGetValue((byte)DebugNXDNInfo_Enum.Digital_ModGain, out cfg);
            if (ret)
            {
                // Each digital gain reads only the first two bytes as one big-endian value, so any
                // later bytes in the payload are ignored.
                numericUpDown_debugNXDN_digitalmodgain.Value = ((cfg[0] << 8) | cfg[1]);
            }
            ret = info.TryGetValue((byte)DebugNXDNInfo_Enum.Digital_DemodGain, out cfg);
            if (ret)
            {
                numericUpDown_debugNXDN_digitaldemodgain.Value = ((cfg[0] << 8) | cfg[1]);
            }
            ret = info.TryGetValue((byte)DebugNXDNInfo_Enum.Digital_SpeakGain, out cfg);
            if (ret)
            {
                numericUpDown_debugNXDN_digitalspeekgain.Value = ((cfg[0] << 8) | cfg[1]);
            }
            ret = info.TryGetValue((byte)DebugNXDNInfo_Enum.Digital_MicGain, out cfg);
            if (ret)
            {
                numericUpDown_debugNXDN_digitalmicgain.Value = ((cfg[0] << 8) | cfg[1]);
            }
            ret = info.TryGetValue((byte)DebugNXDNInfo_Enum.Codec_ModLeftGain, out cfg);
            if (ret)
            {
                // Each codec gain is the first byte taken as is, giving a value from 0 to 255. A
                // payload longer than one byte has its extra bytes ignored, and an empty payload
                // throws.
                numericUpDown_debugNXDN_codecmodleftgain.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)DebugNXDNInfo_Enum.Codec_ModRightGain, out cfg);
            if (ret)
            {
                numericUpDown_debugNXDN_codecmodrightgain.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)DebugNXDNInfo_Enum.Codec_DemodGain, out cfg);
            if (ret)
            {
                numericUpDown_debugNXDN_codecdemodgain.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)DebugNXDNInfo_Enum.Codec_SpeakGain, out cfg);
            if (ret)
            {
                numericUpDown_debugNXDN_codecspeakgain.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)DebugNXDNInfo_Enum.Codec_MicGain, out cfg);
            if (ret)
            {
                numericUpDown_debugNXDN_codecmicgain.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)DebugNXDNInfo_Enum.Codec_MicAGCGain, out cfg);
            if (ret)
            {
                // The mic AGC gain uses the same one-byte form as the other codec gains above it.
                numericUpDown_debugNXDN_codecmicagcgain.Value = cfg[0];
            }
        }
        #endregion

        #region debug analog page functions
        /// <summary>
        /// Copies analog debug parameters into the analog debug page. Keys come from
        /// DebugAnalogInfo_Enum, and each payload is a packed record read at fixed byte offsets. A key
        /// that is absent leaves the matching controls untouched.
        /// </summary>
        private void DebugAnalogInfo_SaveToView(Dictionary<byte, byte[]> info)
        {
            byte[] cfg = new byte[] { };
            bool ret = false;
            //In_Addr0_MOD_IQC_Sw:Bit0,--Bit1:55hz tail tone
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.Debug_Para_Option, out cfg);
            if (ret)
            {
                // Bit 0 of byte 0 drives the IQ setting checkbox and bit 1 drives the 55 Hz tail
                // tone checkbox. The other bits of that byte are not read here.
                checkbox_debuganalog_iqsetenable.Checked = (cfg[0] & (1 << 0)) == 0 ? false : true;
                checkBox_debuganalog_55hztailtone.Checked = (cfg[0] & (1 << 1)) == 0 ? false : true;
            }
            //In_Addr2_MOD_R2A_Ctrl
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.Analog_Configure, out cfg);
            if (ret)
            {
                // Byte 0 is a flag byte, of which bits 0, 2, 4, 5 and 6 are read; bits 1, 3 and 7
                // are ignored. Only the single named radio button is written for each bit. A clear
                // bit unchecks it but does not by itself check any other button.
                radioButton_debuganalog_filterbypass_bypass.Checked = (((cfg[0] & (1 << 0)) > 0) ? true : false);
                radioButton_debuganalog_skipemp_SKIPEMP.Checked = (((cfg[0] & (1 << 2)) > 0) ? true : false);
                radioButton_debuganalog_anatonecfg_send.Checked = (((cfg[0] & (1 << 4)) > 0) ? true : false);
                radioButton_debuganalog_compander_enable.Checked = (((cfg[0] & (1 << 5)) > 0) ? true : false);
                radioButton_debuganalog_dcshpf_enable.Checked = (((cfg[0] & (1 << 6)) > 0) ? true : false);

                // Bytes 1 to 10 are five big-endian pairs, in the order of the five controls
                // below, so this payload must be at least 11 bytes long. For example, cfg[1]=0x00
                // and cfg[2]=0x80 set the before-limiter gain to 128.
                numericUpDown_debuganalog_txgainbeforelimiter.Value = ((cfg[1] << 8) | cfg[2]);
                numericUpDown_debuganalog_txgainafterlimiter.Value = ((cfg[3] << 8) | cfg[4]);
                numericUpDown_debuganalog_ctcssgain.Value = ((cfg[5] << 8) | cfg[6]);
                numericUpDown_debuganalog_dcsgain.Value = ((cfg[7] << 8) | cfg[8]);
                numericUpDown_debuganalog_rxvolumegain.Value = ((cfg[9] << 8) | cfg[10]);
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.COMPANDER_CONFIG, out cfg);
            if (ret)
            {
                // The compander record is 7 bytes long: byte 0 is a single-byte update interval,
                // followed by three big-endian pairs for the TX reference, RX reference and energy
                // constant.
                numericUpDown_debuganalog_comupdateinterval.Value = cfg[0];
                numericUpDown_debuganalog_comtxreference.Value = ((cfg[1] << 8) | cfg[2]);
                numericUpDown_debuganalog_comprxreference.Value = ((cfg[3] << 8) | cfg[4]);
                numericUpDown_debuganalog_compenergyconstant.Value = ((cfg[5] << 8) | cfg[6]);
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.Codec_ModLeftGain, out cfg);
            if (ret)
            {
                // These codec gains follow the same one-byte layout as the matching NXDN codec
                // gains.
                numericUpDown_debuganalog_codecmodleftgain.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.Codec_ModRightGain, out cfg);
            if (ret)
            {
                numericUpDown_debuganalog_codecmodrightgain.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.Codec_DemodGain, out cfg);
            if (ret)
            {
                numericUpDown_debuganalog_codecdemodgain.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.Codec_SpeakGain, out cfg);
            if (ret)
            {
                numericUpDown_debuganalog_codecspeakgain.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.Codec_MicGain, out cfg);
            if (ret)
            {
                numericUpDown_debuganalog_codecmicgain.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.Codec_MicAGCGain, out cfg);
            if (ret)
            {
                numericUpDown_debuganalog_codecmicagcgain.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.RSSI_GAIN_ADJUST, out cfg);
            if (ret)
            {
                // The RSSI gain adjust, external LNA gain and RSSI forced gain are each read from
                // the first byte of their own key.
                numericUpDown_debuganalog_gainadjust.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.EXT_LNA_GAIN, out cfg);
            if (ret)
            {
                numericUpDown_debuganalog_extlnagian.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.RSSI_FORCE_GAIN, out cfg);
            if (ret)
            {
                numericUpDown_debuganalog_rssiforcegain.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.IQC_RXDCI, out cfg);
            if (ret)
            {
                numericUpDown_debuganalog_iqcrxdci0.Value = ((cfg[0] << 8) | cfg[1]);
                numericUpDown_debuganalog_iqcrxdci1.Value = ((cfg[2] << 8) | cfg[3]);
                numericUpDown_debuganalog_iqcrxdci2.Value = ((cfg[4] << 8) | cfg[5]);
                numericUpDown_debuganalog_iqcrxdci3.Value = ((cfg[6] << 8) | cfg[7]);
                numericUpDown_debuganalog_iqcrxdci4.Value = ((cfg[8] << 8) | cfg[9]);
                numericUpDown_debuganalog_iqcrxdci5.Value = ((cfg[10] << 8) | cfg[11]);
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.IQC_RXDCQ, out cfg);
            if (ret)
            {
                numericUpDown_debuganalog_iqcrxdcq0.Value = ((cfg[0] << 8) | cfg[1]);
                numericUpDown_debuganalog_iqcrxdcq1.Value = ((cfg[2] << 8) | cfg[3]);
                numericUpDown_debuganalog_iqcrxdcq2.Value = ((cfg[4] << 8) | cfg[5]);
                numericUpDown_debuganalog_iqcrxdcq3.Value = ((cfg[6] << 8) | cfg[7]);
                numericUpDown_debuganalog_iqcrxdcq4.Value = ((cfg[8] << 8) | cfg[9]);
                numericUpDown_debuganalog_iqcrxdcq5.Value = ((cfg[10] << 8) | cfg[11]);
            }

            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.IQC_TXDCI, out cfg);
            if (ret)
            {
                numericUpDown_debuganalog_iqctxdci.Value = ((cfg[0] << 8) | cfg[1]);
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.IQC_TXDCQ, out cfg);
            if (ret)
            {
                numericUpDown_debuganalog_iqctxdcq.Value = ((cfg[0] << 8) | cfg[1]);
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.IQC_rx_coef_amp, out cfg);
            if (ret)
            {
                // The amplitude and phase coefficients are each six big-endian pairs (12 bytes),
                // with control index n taken from bytes 2n and 2n+1.
                numericUpDown_debuganalog_rxcoefamp_0.Value = ((cfg[0] << 8) | cfg[1]);
                numericUpDown_debuganalog_rxcoefamp_1.Value = ((cfg[2] << 8) | cfg[3]);
                numericUpDown_debuganalog_rxcoefamp_2.Value = ((cfg[4] << 8) | cfg[5]);
                numericUpDown_debuganalog_rxcoefamp_3.Value = ((cfg[6] << 8) | cfg[7]);
                numericUpDown_debuganalog_rxcoefamp_4.Value = ((cfg[8] << 8) | cfg[9]);
                numericUpDown_debuganalog_rxcoefamp_5.Value = ((cfg[10] << 8) | cfg[11]);
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.IQC_rx_coef_phi, out cfg);
            if (ret)
            {
                numericUpDown_debuganalog_rxcoefphi_0.Value = ((cfg[0] << 8) | cfg[1]);
                numericUpDown_debuganalog_rxcoefphi_1.Value = ((cfg[2] << 8) | cfg[3]);
                numericUpDown_debuganalog_rxcoefphi_2.Value = ((cfg[4] << 8) | cfg[5]);
                numericUpDown_debuganalog_rxcoefphi_3.Value = ((cfg[6] << 8) | cfg[7]);
                numericUpDown_debuganalog_rxcoefphi_4.Value = ((cfg[8] << 8) | cfg[9]);
                numericUpDown_debuganalog_rxcoefphi_5.Value = ((cfg[10] << 8) | cfg[11]);
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.SQ_OOBE_HI_Level, out cfg);
            if (ret)
            {
                // The squelch open levels use five big-endian pairs (10 bytes) for levels 1 to 5.
                // The close levels under the LOW key use the same layout.
                numericUpDown_debuganalog_sqlevelopen1.Value = ((cfg[0] << 8) | cfg[1]);
                numericUpDown_debuganalog_sqlevelopen2.Value = ((cfg[2] << 8) | cfg[3]);
                numericUpDown_debuganalog_sqlevelopen3.Value = ((cfg[4] << 8) | cfg[5]);
                numericUpDown_debuganalog_sqlevelopen4.Value = ((cfg[6] << 8) | cfg[7]);
                numericUpDown_debuganalog_sqlevelopen5.Value = ((cfg[8] << 8) | cfg[9]);
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.SQ_OOBE_LOW_Level, out cfg);
            if (ret)
            {
                numericUpDown_debuganalog_sqlevelclose1.Value = ((cfg[0] << 8) | cfg[1]);
                numericUpDown_debuganalog_sqlevelclose2.Value = ((cfg[2] << 8) | cfg[3]);
                numericUpDown_debuganalog_sqlevelclose3.Value = ((cfg[4] << 8) | cfg[5]);
                numericUpDown_debuganalog_sqlevelclose4.Value = ((cfg[6] << 8) | cfg[7]);
                numericUpDown_debuganalog_sqlevelclose5.Value = ((cfg[8] << 8) | cfg[9]);
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.PA_H_Level, out cfg);
            if (ret)
            {
                // The power level is sent as an integer in thousandths and is shown with three
                // decimals. For example, cfg[0]=0x0C and cfg[1]=0xE4 give 3300, which becomes
                // 3.300. The decimal division keeps the result exact.
                numericUpDown_debuganalog_pahlevel1.Value = ((cfg[0] << 8) | cfg[1]) / 1000.0m;
                numericUpDown_debuganalog_pahlevel2.Value = ((cfg[2] << 8) | cfg[3]) / 1000.0m;
                numericUpDown_debuganalog_pahlevel3.Value = ((cfg[4] << 8) | cfg[5]) / 1000.0m;
                numericUpDown_debuganalog_pahlevel4.Value = ((cfg[6] << 8) | cfg[7]) / 1000.0m;
                numericUpDown_debuganalog_pahlevel5.Value = ((cfg[8] << 8) | cfg[9]) / 1000.0m;
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.PA_L_Level, out cfg);
            if (ret)
            {
                // The low PA levels use the same 10-byte, five-entry layout and the same /1000
                // scaling as the high levels.
                numericUpDown_debuganalog_paLlevel1.Value = ((cfg[0] << 8) | cfg[1]) / 1000.0m;
                numericUpDown_debuganalog_paLlevel2.Value = ((cfg[2] << 8) | cfg[3]) / 1000.0m;
                numericUpDown_debuganalog_paLlevel3.Value = ((cfg[4] << 8) | cfg[5]) / 1000.0m;
                numericUpDown_debuganalog_paLlevel4.Value = ((cfg[6] << 8) | cfg[7]) / 1000.0m;
                numericUpDown_debuganalog_paLlevel5.Value = ((cfg[8] << 8) | cfg[9]) / 1000.0m;
            }

            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.SCT37_POUTGAIN, out cfg);
            if (ret)
            {
                // These three single-byte values, POUTGAIN, the AGC target and the AGC threshold,
                // each fill one control with a value from 0 to 255.
                numericUpDown_debuganalog_37poutgain.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.Agc_Target_Mcu_Ana, out cfg);
            if (ret)
            {
                numericUpDown_debuganalog_Agc_T_McuAna.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.Agc_Thresh, out cfg);
            if (ret)
            {
                numericUpDown_debuganalog_Agc_Thresh.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.DC_OFFSET, out cfg);
            if (ret)
            {
                // The DC offset on this page is one big-endian pair scaled by 1/1000, the same as
                // the PA levels.
                numericUpDown_debuganalog_dcoffset.Value = ((cfg[0] << 8) | cfg[1]) / 1000.0m;
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.VOX_LEVEL_HIGH_GAIN, out cfg);
            if (ret)
            {
                // The VOX open levels come from the HIGH key and the close levels from the LOW
                // key. Each uses five big-endian pairs for levels 1 to 5.
                numericUpDown_debuganalog_voxlevelopen1.Value = ((cfg[0] << 8) | cfg[1]);
                numericUpDown_debuganalog_voxlevelopen2.Value = ((cfg[2] << 8) | cfg[3]);
                numericUpDown_debuganalog_voxlevelopen3.Value = ((cfg[4] << 8) | cfg[5]);
                numericUpDown_debuganalog_voxlevelopen4.Value = ((cfg[6] << 8) | cfg[7]);
                numericUpDown_debuganalog_voxlevelopen5.Value = ((cfg[8] << 8) | cfg[9]);
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.VOX_LEVEL_LOW_GAIN, out cfg);
            if (ret)
            {
                numericUpDown_debuganalog_voxlevelclose1.Value = ((cfg[0] << 8) | cfg[1]);
                numericUpDown_debuganalog_voxlevelclose2.Value = ((cfg[2] << 8) | cfg[3]);
                numericUpDown_debuganalog_voxlevelclose3.Value = ((cfg[4] << 8) | cfg[5]);
                numericUpDown_debuganalog_voxlevelclose4.Value = ((cfg[6] << 8) | cfg[7]);
                numericUpDown_debuganalog_voxlevelclose5.Value = ((cfg[8] << 8) | cfg[9]);
            }
            ret = info.TryGetValue((byte)DebugAnalogInfo_Enum.Analog_Detection_Time, out cfg);
            if (ret)
            {
                // The squelch detection time is a single byte, from 0 to 255.
                numericUpDown_debuganalog_anasqdetecttime.Value = cfg[0];
            }
        }

        /// <summary>
        /// Fills the combined analog page from the same kind of map as DebugAnalogInfo_SaveToView,
        /// but only the first few keys use DebugExtRFAnalogInfo_Enum names. From 9 on, the keys are plain
        /// numbers, so this method and the sender must agree on that numbering. Reusing a
        /// DebugExtRFAnalogInfo_Enum value here only lines up if its numeric value is the same.
        /// </summary>
        private void DebugAnalogcommonInfo_SaveToView(Dictionary<byte, byte[]> info)
        {
            byte[] cfg = new byte[] { };
            bool ret = false;
            //In_Addr0_MOD_IQC_Sw:Bit0,--Bit1:55hz tail tone
            ret = info.TryGetValue(((byte)DebugExtRFAnalogInfo_Enum.Debug_Para_Option), out cfg);
            if (ret)
            {
                // Only bit 1, the tail tone, is read from this option byte. This page has no IQ
                // setting control, so bit 0 is ignored.
                checkBox_debuganalogcommon_55hztailtone.Checked = (cfg[0] & (1 << 1)) == 0 ? false : true;
            }
            //In_Addr2_MOD_R2A_Ctrl
            ret = info.TryGetValue(((byte)DebugExtRFAnalogInfo_Enum.Analog_Configure), out cfg);
            if (ret)
            {
                // These are the same flag bits as on the analog page (0, 2, 4, 5 and 6), applied
                // to this page's own radio buttons.
                radioButton_debuganalogcommon_filterbypass_bypass.Checked = (((cfg[0] & (1 << 0)) > 0) ? true : false);
                radioButton_debuganalogcommon_skipemp_SKIPEMP.Checked = (((cfg[0] & (1 << 2)) > 0) ? true : false);
                radioButton_debuganalogcommon_anatonecfg_send.Checked = (((cfg[0] & (1 << 4)) > 0) ? true : false);
                radioButton_debuganalogcommon_compander_enable.Checked = (((cfg[0] & (1 << 5)) > 0) ? true : false);
                radioButton_debuganalogcommon_dcshpf_enable.Checked = (((cfg[0] & (1 << 6)) > 0) ? true : false);

                // Bytes 3-4 of this record are skipped here. This page takes its after-limiter
                // gains per level from key 25 instead.
                numericUpDown_debuganalogcommon_txgainbeforelimiter.Value = ((cfg[1] << 8) | cfg[2]);
                numericUpDown_debuganalogcommon_ctcssgain.Value = ((cfg[5] << 8) | cfg[6]);
                numericUpDown_debuganalogcommon_dcsgain.Value = ((cfg[7] << 8) | cfg[8]);
                numericUpDown_debuganalogcommon_rxvolumegain.Value = ((cfg[9] << 8) | cfg[10]);
            }
            ret = info.TryGetValue(((byte)DebugExtRFAnalogInfo_Enum.COMPANDER_CONFIG), out cfg);
            if (ret)
            {
                // The compander record has the same 7-byte layout as on the analog page.
                numericUpDown_debuganalogcommon_comupdateinterval.Value = cfg[0];
                numericUpDown_debuganalogcommon_comtxreference.Value = ((cfg[1] << 8) | cfg[2]);
                numericUpDown_debuganalogcommon_comprxreference.Value = ((cfg[3] << 8) | cfg[4]);
                numericUpDown_debuganalogcommon_compenergyconstant.Value = ((cfg[5] << 8) | cfg[6]);
            }
            ret = info.TryGetValue(((byte)DebugExtRFAnalogInfo_Enum.Codec_ModLeftGain), out cfg);
            if (ret)
            {
                // The six codec gains each use one byte, under the same key names as the analog
                // page's codec entries.
                numericUpDown_debuganalogcommon_codecmodleftgain.Value = cfg[0];
            }
            ret = info.TryGetValue(((byte)DebugExtRFAnalogInfo_Enum.Codec_ModRightGain), out cfg);
            if (ret)
            {
                numericUpDown_debuganalogcommon_codecmodrightgain.Value = cfg[0];
            }
            ret = info.TryGetValue(((byte)DebugExtRFAnalogInfo_Enum.Codec_DemodGain), out cfg);
            if (ret)
            {
                numericUpDown_debuganalogcommon_codecdemodgain.Value = cfg[0];
            }
            ret = info.TryGetValue(((byte)DebugExtRFAnalogInfo_Enum.Codec_SpeakGain), out cfg);
            if (ret)
            {
                numericUpDown_debuganalogcommon_codecspeakgain.Value = cfg[0];
            }
            ret = info.TryGetValue(((byte)DebugExtRFAnalogInfo_Enum.Codec_MicGain), out cfg);
            if (ret)
            {
                numericUpDown_debuganalogcommon_codecmicgain.Value = cfg[0];
            }
            ret = info.TryGetValue(((byte)DebugExtRFAnalogInfo_Enum.Codec_MicAGCGain), out cfg);
            if (ret)
            {
                numericUpDown_debuganalogcommon_codecmicagcgain.Value = cfg[0];
            }

            // From here on, keys are bare numbers. Keys 9 and 10 hold squelch open and close
            // levels as five big-endian pairs each.
            ret = info.TryGetValue((byte)9, out cfg);
            if (ret)
            {
                numericUpDown_debuganalogcommon_sqlevelopen1.Value = ((cfg[0] << 8) | cfg[1]);
                numericUpDown_debuganalogcommon_sqlevelopen2.Value = ((cfg[2] << 8) | cfg[3]);
                numericUpDown_debuganalogcommon_sqlevelopen3.Value = ((cfg[4] << 8) | cfg[5]);
                numericUpDown_debuganalogcommon_sqlevelopen4.Value = ((cfg[6] << 8) | cfg[7]);
                numericUpDown_debuganalogcommon_sqlevelopen5.Value = ((cfg[8] << 8) | cfg[9]);
            }
            ret = info.TryGetValue((byte)10, out cfg);
            if (ret)
            {
                numericUpDown_debuganalogcommon_sqlevelclose1.Value = ((cfg[0] << 8) | cfg[1]);
                numericUpDown_debuganalogcommon_sqlevelclose2.Value = ((cfg[2] << 8) | cfg[3]);
                numericUpDown_debuganalogcommon_sqlevelclose3.Value = ((cfg[4] << 8) | cfg[5]);
                numericUpDown_debuganalogcommon_sqlevelclose4.Value = ((cfg[6] << 8) | cfg[7]);
                numericUpDown_debuganalogcommon_sqlevelclose5.Value = ((cfg[8] << 8) | cfg[9]);
            }
            ret = info.TryGetValue((byte)11, out cfg);
            if (ret)
            {
                // Keys 11 and 12 are high and low PA levels in thousandths. For example, a pair of
                // 0x07D0 (2000) is shown as 2.000.
                numericUpDown_debuganalogcommon_pahlevel1.Value = ((cfg[0] << 8) | cfg[1]) / 1000.0m;
                numericUpDown_debuganalogcommon_pahlevel2.Value = ((cfg[2] << 8) | cfg[3]) / 1000.0m;
                numericUpDown_debuganalogcommon_pahlevel3.Value = ((cfg[4] << 8) | cfg[5]) / 1000.0m;
                numericUpDown_debuganalogcommon_pahlevel4.Value = ((cfg[6] << 8) | cfg[7]) / 1000.0m;
                numericUpDown_debuganalogcommon_pahlevel5.Value = ((cfg[8] << 8) | cfg[9]) / 1000.0m;
            }
            ret = info.TryGetValue((byte)12, out cfg);
            if (ret)
            {
                numericUpDown_debuganalogcommon_paLlevel1.Value = ((cfg[0] << 8) | cfg[1]) / 1000.0m;
                numericUpDown_debuganalogcommon_paLlevel2.Value = ((cfg[2] << 8) | cfg[3]) / 1000.0m;
                numericUpDown_debuganalogcommon_paLlevel3.Value = ((cfg[4] << 8) | cfg[5]) / 1000.0m;
                numericUpDown_debuganalogcommon_paLlevel4.Value = ((cfg[6] << 8) | cfg[7]) / 1000.0m;
                numericUpDown_debuganalogcommon_paLlevel5.Value = ((cfg[8] << 8) | cfg[9]) / 1000.0m;
            }

            ret = info.TryGetValue((byte)13, out cfg);
            if (ret)
            {
                // Key 13 puts its raw 16-bit value into the DC offset control with no /1000
                // scaling, unlike DC_OFFSET on the analog page.
                numericUpDown_debuganalogcommon_dcoffset.Value = ((cfg[0] << 8) | cfg[1]);
            }
            ret = info.TryGetValue((byte)14, out cfg);
            if (ret)
            {
                // Key 14 is a single big-endian pair for the right modulation gain. Key 15 below
                // carries five pairs for the left gain, one for each level.
                numericUpDown_debuganalogcommon_digmodrightgain.Value = ((cfg[0] << 8) | cfg[1]);
            }
            ret = info.TryGetValue((byte)15, out cfg);
            if (ret)
            {
                numericUpDown_debuganalogcommon_digmodleftgain1.Value = ((cfg[0] << 8) | cfg[1]);
                numericUpDown_debuganalogcommon_digmodleftgain2.Value = ((cfg[2] << 8) | cfg[3]);
                numericUpDown_debuganalogcommon_digmodleftgain3.Value = ((cfg[4] << 8) | cfg[5]);
                numericUpDown_debuganalogcommon_digmodleftgain4.Value = ((cfg[6] << 8) | cfg[7]);
                numericUpDown_debuganalogcommon_digmodleftgain5.Value = ((cfg[8] << 8) | cfg[9]);
            }
            ret = info.TryGetValue((byte)16, out cfg);
            if (ret)
            {
                // Keys 16 to 19 are single-byte timings: APC switch open, APC switch close, TX
                // control open and TX close.
                numericUpDown_debuganalogcommon_apcswopentime.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)17, out cfg);
            if (ret)
            {
                numericUpDown_debuganalogcommon_apcswclosetime.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)18, out cfg);
            if (ret)
            {
                numericUpDown_debuganalogcommon_txctlopentime.Value = cfg[0];
            }
            ret = info.TryGetValue((byte)19, out cfg);
            if (ret)
            {
                numericUpDown_debuganalogcommon_txclosetime.Value = cfg[0];
            }

            ret = info.TryGetValue((byte)21, out cfg);
            if (ret)
            {
                // Key 21 fills the VOX open levels and key 20 below fills the close levels. This
                // is the reverse of their numeric order, but each lookup stands alone, so the
                // order of the code does not matter.
                numericUpDown_debuganalogcommon_voxlevelopen1.Value = ((cfg[0] << 8) | cfg[1]);
                numericUpDown_debuganalogcommon_voxlevelopen2.Value = ((cfg[2] << 8) | cfg[3]);
                numericUpDown_debuganalogcommon_voxlevelopen3.Value = ((cfg[4] << 8) | cfg[5]);
                numericUpDown_debuganalogcommon_voxlevelopen4.Value = ((cfg[6] << 8) | cfg[7]);
                numericUpDown_debuganalogcommon_voxlevelopen5.Value = ((cfg[8] << 8) | cfg[9]);
            }
            ret = info.TryGetValue((byte)20, out cfg);
            if (ret)
            {
                numericUpDown_debuganalogcommon_voxlevelclose1.Value = ((cfg[0] << 8) | cfg[1]);
                numericUpDown_debuganalogcommon_voxlevelclose2.Value = ((cfg[2] << 8) | cfg[3]);
                numericUpDown_debuganalogcommon_voxlevelclose3.Value = ((cfg[4] << 8) | cfg[5]);
                numericUpDown_debuganalogcommon_voxlevelclose4.Value = ((cfg[6] << 8) | cfg[7]);
                numericUpDown_debuganalogcommon_voxlevelclose5.Value = ((cfg[8] << 8) | cfg[9]);
            }
            ret = info.TryGetValue((byte)22, out cfg);
            if (ret)
            {
                // Key 22 is the squelch detection time as one byte, from 0 to 255.
                numericUpDown_debuganalogcommon_anasqdetecttime.Value = cfg[0];
            }

            ret = info.TryGetValue((byte)23, out cfg);
            if (ret)
            {
                // Key 23 holds five big-endian pairs, one digital modulation gain for each of
                // levels 1 to 5.
                numericUpDown_debuganalogcommon_digmodgain1.Value = ((cfg[0] << 8) | cfg[1]);
                numericUpDown_debuganalogcommon_digmodgain2.Value = ((cfg[2] << 8) | cfg[3]);
                numericUpDown_debuganalogcommon_digmodgain3.Value = ((cfg[4] << 8) | cfg[5]);
                numericUpDown_debuganalogcommon_digmodgain4.Value = ((cfg[6] << 8) | cfg[7]);
                numericUpDown_debuganalogcommon_digmodgain5.Value = ((cfg[8] << 8) | cfg[9]);
            }
            ret = info.TryGetValue((byte)24, out cfg);
            if (ret)
            {
                // Key 24 holds five band-pass filter levels in thousandths. For example, a pair of
                // 0x01F4 (500) is shown as 0.500.
                numericUpDown_debuganalogcommon_bpflevel1.Value = ((cfg[0] << 8) | cfg[1]) / 1000.0m;
                numericUpDown_debuganalogcommon_bpflevel2.Value = ((cfg[2] << 8) | cfg[3]) / 1000.0m;
                numericUpDown_debuganalogcommon_bpflevel3.Value = ((cfg[4] << 8) | cfg[5]) / 1000.0m;
                numericUpDown_debuganalogcommon_bpflevel4.Value = ((cfg[6] << 8) | cfg[7]) / 1000.0m;
                numericUpDown_debuganalogcommon_bpflevel5.Value = ((cfg[8] << 8) | cfg[9]) / 1000.0m;
            }
            ret = info.TryGetValue((byte)25, out cfg);
            if (ret)
            {
                // Key 25 holds five after-limiter gains, one per level. On this page these replace
                // the single after-limiter value that the analog page reads from bytes 3-4 of
                // Analog_Configure.
                numericUpDown_debuganalogcommon_txgainafterlimiter1.Value = ((cfg[0] << 8) | cfg[1]);
                numericUpDown_debuganalogcommon_txgainafterlimiter2.Value = ((cfg[2] << 8) | cfg[3]);
                numericUpDown_debuganalogcommon_txgainafterlimiter3.Value = ((cfg[4] << 8) | cfg[5]);
                numericUpDown_debuganalogcommon_txgainafterlimiter4.Value = ((cfg[6] << 8) | cfg[7]);
                numericUpDown_debuganalogcommon_txgainafterlimiter5.Value = ((cfg[8] << 8) | cfg[9]);
            }
        }
        #endregion
    }
}
