/*
 * Copies the values of settings controls on the main form into byte-array dictionaries keyed by
 * field number. There is one method per settings group: common NXDN base info, and DMR, DFR, DPMR
 * and NXDN debug info. Each method takes a dictionary from its caller, replaces the entries for
 * the keys it handles and leaves any other keys as they were, so a caller can fill one dictionary
 * per group or refresh just one group. Array sizes come from the matching length table on the
 * device object, and two-byte quantities are written high byte first.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Management;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
		/// <summary>
		/// Fills keys 0 to 9 for the common NXDN base settings. Key 0 takes whatever array
		/// device.StrIDToBytes returns for the own-ID text box, so its length is set by that call
		/// and not by CommonNXDNBaseInfoLenTable[0]. Keys 1 to 9 each get an array of the table's
		/// length, with only byte 0 set from one control and any further bytes left zero.
		/// </summary>
		private void CommonNXDNBaseinfo_ViewToSave(Dictionary<byte, byte[]> info)
        {
            byte[] value;
            value = device.StrIDToBytes(textBox_NXDNbaseinfo_ownid.Text, false);
            // Removing an existing key before Add stops Add from throwing ArgumentException on a
            // duplicate key; the pair has the same effect as assigning info[0] = value. The same
            // pattern repeats for every key in this file.
            if(info.ContainsKey(0))
                info.Remove(0);
            info.Add(0, value);
            value = new byte[device.CommonNXDNBaseInfoLenTable[1]];
            // Value is a decimal cast straight to byte, so any fraction is dropped, and a value
            // above 255 or below 0 throws OverflowException whether or not the context is checked;
            // the control's range must stay within 0 to 255.
            value[0] = (byte)this.numericUpDown_NXDNbaseinfo_grouphangtime.Value;
            if (info.ContainsKey(1))
                info.Remove(1);
            info.Add(1, value);
            value = new byte[device.CommonNXDNBaseInfoLenTable[2]];
            // Same one-byte rule as key 1; the remaining keys up to 9 follow it too, except key 8.
            value[0] = (byte)this.numericUpDown_NXDNbaseinfo_indivhangtime.Value;
            if (info.ContainsKey(2))
                info.Remove(2);
            info.Add(2, value);
            value = new byte[device.CommonNXDNBaseInfoLenTable[3]];
            value[0] = (byte)this.numericUpDown_NXDNbaseinfo_cnnectwaittime.Value;
            if (info.ContainsKey(3))
                info.Remove(3);
            info.Add(3, value);
            value = new byte[device.CommonNXDNBaseInfoLenTable[4]];
            value[0] = (byte)this.numericUpDown_NXDNbaseinfo_connectrtxtimes.Value;
            if (info.ContainsKey(4))
                info.Remove(4);
            info.Add(4, value);
            value = new byte[device.CommonNXDNBaseInfoLenTable[5]];
            value[0] = (byte)this.numericUpDown_NXDNbaseinfo_smsgwaittime.Value;
            if (info.ContainsKey(5))
                info.Remove(5);
            info.Add(5, value);
            value = new byte[device.CommonNXDNBaseInfoLenTable[6]];
            value[0] = (byte)this.numericUpDown_NXDNinfo_smsgretxtimes.Value;
            if (info.ContainsKey(6))
                info.Remove(6);
            info.Add(6, value);
            value = new byte[device.CommonNXDNBaseInfoLenTable[7]];
            value[0] = (byte)this.numericUpDown_NXDNbasinfo_voicedelay.Value;
            if (info.ContainsKey(7))
                info.Remove(7);
            info.Add(7, value);
            value = new byte[device.CommonNXDNBaseInfoLenTable[8]];
            // The combo's SelectedIndex is stored, not its text, so the order of the items defines
            // the encoding; with no selection the index is -1, which becomes 0xFF in an unchecked
            // context.
            value[0] = (byte)this.comboBox_NXDNbaseinfo_txwaittime.SelectedIndex;
            if (info.ContainsKey(8))
                info.Remove(8);
            info.Add(8, value);
            value = new byte[device.CommonNXDNBaseInfoLenTable[9]];
            value[0] = (byte)this.numericUpDown_NXDNbaseinfo_txpreambletime.Value;
            if (info.ContainsKey(9))
                info.Remove(9);
            info.Add(9, value);
        }

        /// <summary>
        /// Fills keys 0 to 12 for DMR debug settings. Keys 0 to 4 and 11 hold 16-bit values, high
        /// byte first; keys 5 to 10 and 12 hold one byte each. Each decimal is cast to int first,
        /// so fractions are truncated, and unlike a direct decimal-to-byte cast an out-of-range int
        /// wraps instead of throwing in an unchecked context.
        /// </summary>
        private void DebugDMRInfo_ViewToSave(Dictionary<byte, byte[]> info)//该方法将window界面数据打包，方便传给device
        {
            byte[] value;
            value = new byte[device.DebugDMRInfoLenTable[0]];
            // Key 0 packs two 16-bit values: the digoobehi control into bytes 0-1 and the
            // digoobelow control into bytes 2-3. For example 300 (0x012C) gives 0x01 then 0x2C.
            // DebugDMRInfoLenTable[0] must be at least 4, or these writes throw
            // IndexOutOfRangeException.
            value[0] = (byte)((int)(numericUpDown_debugdmr_digoobehi.Value) >> 8);
            value[1] = (byte)((int)(numericUpDown_debugdmr_digoobehi.Value) & 0xff);
            value[2] = (byte)((int)(numericUpDown_debugdmr_digoobelow.Value) >> 8);
            value[3] = (byte)((int)(numericUpDown_debugdmr_digoobelow.Value) & 0xff);
            if (info.ContainsKey(0))
                info.Remove(0);
            info.Add(0, value);
            value = new byte[device.DebugDMRInfoLenTable[1]];
            // Keys 1 to 4 each hold one 16-bit value; a value above 65535 loses its upper bits,
            // since only bits 8-15 and 0-7 are kept.
            value[0] = (byte)((int)(numericUpDown_debugdmr_digitalmodgain.Value) >> 8);
            value[1] = (byte)((int)(numericUpDown_debugdmr_digitalmodgain.Value) & 0xff);
            if (info.ContainsKey(1))
                info.Remove(1);
            info.Add(1, value);
            value = new byte[device.DebugDMRInfoLenTable[2]];
            value[0] = (byte)((int)(numericUpDown_debugdmr_digitaldemodgain.Value) >> 8);
            value[1] = (byte)((int)(numericUpDown_debugdmr_digitaldemodgain.Value) & 0xff);
            if (info.ContainsKey(2))
                info.Remove(2);
            info.Add(2, value);
            value = new byte[device.DebugDMRInfoLenTable[3]];
            value[0] = (byte)((int)(numericUpDown_debugdmr_digitalspeekgain.Value) >> 8);
            value[1] = (byte)((int)(numericUpDown_debugdmr_digitalspeekgain.Value) & 0xff);
            if (info.ContainsKey(3))
                info.Remove(3);
            info.Add(3, value);
            value = new byte[device.DebugDMRInfoLenTable[4]];
            value[0] = (byte)((int)(numericUpDown_debugdmr_digitalmicgain.Value) >> 8);
            value[1] = (byte)((int)(numericUpDown_debugdmr_digitalmicgain.Value) & 0xff);
            if (info.ContainsKey(4))
                info.Remove(4);
            info.Add(4, value);
            value = new byte[device.DebugDMRInfoLenTable[5]];
            // From key 5 on, the int's low 8 bits are all that is kept; 256 would be stored as 0
            // and 300 as 44.
            value[0] = (byte)((int)(numericUpDown_debugdmr_codecmodleftgain.Value));
            if (info.ContainsKey(5))
                info.Remove(5);
            info.Add(5, value);
            value = new byte[device.DebugDMRInfoLenTable[6]];
            value[0] = (byte)((int)(numericUpDown_debugdmr_codecmodrightgain.Value));
            if (info.ContainsKey(6))
                info.Remove(6);
            info.Add(6, value);
            value = new byte[device.DebugDMRInfoLenTable[7]];
            value[0] = (byte)((int)(numericUpDown_debugdmr_codecdemodgain.Value));
            if (info.ContainsKey(7))
                info.Remove(7);
            info.Add(7, value);
            value = new byte[device.DebugDMRInfoLenTable[8]];
            value[0] = (byte)((int)(numericUpDown_debugdmr_codecspeakgain.Value));
            if (info.ContainsKey(8))
                info.Remove(8);
            info.Add(8, value);
            value = new byte[device.DebugDMRInfoLenTable[9]];
            value[0] = (byte)((int)(numericUpDown_debugdmr_codecmicgain.Value));
            if (info.ContainsKey(9))
                info.Remove(9);
            info.Add(9, value);
            value = new byte[device.DebugDMRInfoLenTable[10]];
            value[0] = (byte)((int)(numericUpDown_debugdmr_codecmicagcgain.Value));
            if (info.ContainsKey(10))
                info.Remove(10);
            info.Add(10, value);
            value = new byte[device.DebugDMRInfoLenTable[11]];
            // Key 11 carries four 16-bit values in eight bytes, in this order: rftimingoffset,
            // rftiminglength, 37onoffset, then 37offoffset, each high byte first. Reordering these
            // lines changes the byte layout of the field.
            value[0] = (byte)((int)(numericUpDown_debugdmr_rftimingoffset.Value) >> 8);
            value[1] = (byte)((int)(numericUpDown_debugdmr_rftimingoffset.Value) & 0xff);
            value[2] = (byte)((int)(numericUpDown_debugdmr_rftiminglength.Value) >> 8);
            value[3] = (byte)((int)(numericUpDown_debugdmr_rftiminglength.Value) & 0xff);
            value[4] = (byte)((int)(numericUpDown_debugdmr_37onoffset.Value) >> 8);
            value[5] = (byte)((int)(numericUpDown_debugdmr_37onoffset.Value) & 0xff);
            value[6] = (byte)((int)(numericUpDown_debugdmr_37offoffset.Value) >> 8);
            value[7] = (byte)((int)(numericUpDown_debugdmr_37offoffset.Value) & 0xff);
            if (info.ContainsKey(11))
                info.Remove(11);
            info.Add(11, value);
            value = new byte[device.DebugDMRInfoLenTable[12]];
            // Key 12 is a single byte with the same truncating casts as keys 5 to 10.
            value[0] = (byte)((int)(numericUpDown_debugdmr_dmrverifynum.Value));
            if (info.ContainsKey(12))
                info.Remove(12);
            info.Add(12, value);
        }

        /// <summary>
        /// Fills only keys 3, 4, 7 to 10 and 12 to 17 for DFR debug settings. Keys 0 to 2, 5, 6 and
        /// 11 are not touched, so whatever the caller already stored under them stays. Each array's
        /// length comes from DebugDFRInfoLenTable at the same index as its key.
        /// </summary>
        private void DebugDFRInfo_ViewToSave(Dictionary<byte, byte[]> info)//该方法将window界面数据打包，方便传给device
        {
            byte[] value;
            value = new byte[device.DebugDFRInfoLenTable[3]];
            int temp_d = (int)(numericUpDown_debugdfr_digmicgain.Value);
            // Masking with 0xff before the cast gives the same byte as the unmasked form used in
            // the other methods; for -2 (0xFFFFFFFE) the bytes are 0xFF then 0xFE.
            value[0] = (byte)((temp_d >> 8) & 0xff);
            value[1] = (byte)(temp_d & 0xff);
            if (info.ContainsKey(3))
                info.Remove(3);
            info.Add(3, value);
            value = new byte[device.DebugDFRInfoLenTable[4]];
            temp_d = (int)(numericUpDown_debugdfr_digspeakgain.Value);
            value[0] = (byte)((temp_d >> 8) & 0xff);
            value[1] = (byte)(temp_d & 0xff);
            if (info.ContainsKey(4))
                info.Remove(4);
            info.Add(4, value);
            value = new byte[device.DebugDFRInfoLenTable[7]];
            // Keys 7 to 10 and 12 hold one byte each: the int cast truncates, then the byte cast
            // keeps the low 8 bits.
            value[0] = (byte)((int)(numericUpDown_debugdfr_codecmicagctargetlevel.Value));
            if (info.ContainsKey(7))
                info.Remove(7);
            info.Add(7, value);
            value = new byte[device.DebugDFRInfoLenTable[8]];
            value[0] = (byte)((int)(numericUpDown_debugdfr_codecspkgain.Value));
            if (info.ContainsKey(8))
                info.Remove(8);
            info.Add(8, value);
            value = new byte[device.DebugDFRInfoLenTable[9]];
            value[0] = (byte)((int)(numericUpDown_debugdfr_codecmicgain.Value));
            if (info.ContainsKey(9))
                info.Remove(9);
            info.Add(9, value);
            value = new byte[device.DebugDFRInfoLenTable[10]];
            value[0] = (byte)((int)(numericUpDown_debugdfr_codecmicagcgain.Value));
            if (info.ContainsKey(10))
                info.Remove(10);
            info.Add(10, value);
            value = new byte[device.DebugDFRInfoLenTable[12]];
            value[0] = (byte)((int)(numericUpDown_debugdfr_txpower.Value));
            if (info.ContainsKey(12))
                info.Remove(12);
            info.Add(12, value);
            // Key 13 mixes sources in five bytes. Bytes 0 and 2 come from numeric controls, and
            // bytes 1 and 3 are raw combo indices. Byte 4 is 0x40 only when
            // comboBox_debugdfr_invertiq has index 1; otherwise it is 0, including when nothing is
            // selected.
            value = new byte[device.DebugDFRInfoLenTable[13]];
            value[0] = (byte)((int)(numericUpDown_debugdfr_preamblelength.Value));
            value[1] = (byte)((int)(comboBox_debugdfr_headertype.SelectedIndex));
            value[2] = (byte)((int)(numericUpDown_debugdfr_payloadlength.Value));
            value[3] = (byte)((int)(comboBox_debugdfr_crcmode.SelectedIndex));
            value[4] = comboBox_debugdfr_invertiq.SelectedIndex == 1 ? (byte)0x40 : (byte)0x00;
            if (info.ContainsKey(13))
                info.Remove(13);
            info.Add(13, value);
            // The three lookup arrays map a combo index to the byte stored, instead of storing the
            // index itself; index 2 here stores 0x70. An index of -1 or past the array's end
            // throws IndexOutOfRangeException, so each of these combos needs a selection within
            // range. tempvalue is reassigned for the next two keys.
            byte[] tempvalue = new byte[] { 0x50, 0x60, 0x70, 0x80, 0x90, 0xA0, 0xB0, 0xC0 };
            value = new byte[device.DebugDFRInfoLenTable[14]];
            value[0] = tempvalue[combocomboBox_debugdfr_sf.SelectedIndex];
            if (info.ContainsKey(14))
                info.Remove(14);
            info.Add(14, value);
            // This table has four entries, so the bandwidth combo must have index 0 to 3 selected.
            tempvalue = new byte[] { 0x34, 0x26, 0x18, 0x0A};
            value = new byte[device.DebugDFRInfoLenTable[15]];
            value[0] = tempvalue[combocomboBox_debugdfr_bandwidth.SelectedIndex];
            if (info.ContainsKey(15))
                info.Remove(15);
            info.Add(15, value);
            // The stored value is the index plus one: index 0 stores 1 and index 6 stores 7, so
            // the combo can have at most seven usable items.
            tempvalue = new byte[] { 1, 2, 3, 4, 5, 6, 7 };
            value = new byte[device.DebugDFRInfoLenTable[16]];
            value[0] = tempvalue[combocomboBox_debugdfr_codingrate.SelectedIndex];//codingrate 硬件要求1-7 对应4/5 ~ 4/8
            if (info.ContainsKey(16))
                info.Remove(16);
            info.Add(16, value);
            value = new byte[device.DebugDFRInfoLenTable[17]];
            // Key 17 holds the sqthreshold_l value in bytes 0-1 and the sqthreshold_h value in
            // bytes 2-3, each high byte first; for example 1000 becomes 0x03, 0xE8.
            value[0] = (byte)((((int)numericUpDown_debugdfr_sqthreshold_l.Value) >> 8) & 0xff);
            value[1] = (byte)(((int)numericUpDown_debugdfr_sqthreshold_l.Value) & 0xff);
            value[2] = (byte)((((int)numericUpDown_debugdfr_sqthreshold_h.Value) >> 8) & 0xff);
            value[3] = (byte)(((int)numericUpDown_debugdfr_sqthreshold_h.Value) & 0xff);
            if (info.ContainsKey(17))
                info.Remove(17);
            info.Add(17, value);
        }
   
		/// <summary>
		/// Fills keys 0 to 10 for DPMR debug settings with the same layout as keys 0 to 10 of the
		/// DMR method. Key 0 holds two 16-bit values, keys 1 to 4 one 16-bit value each (high byte
		/// first), and keys 5 to 10 one byte each. It reads the debugdpmr controls and sizes its
		/// arrays from DebugDPMRInfoLenTable; it writes nothing for keys 11 or 12.
		/// </summary>
		private void DebugDPMRInfo_ViewToSave(Dictionary<byte, byte[]> info)//该方法将window界面数据打包，方便传给device
        {
            byte[] value;
            value = new byte[device.DebugDPMRInfoLenTable[0]];
            // As in the DMR method, bytes 0-1 come from digoobehi and bytes 2-3 from digoobelow,
            // so DebugDPMRInfoLenTable[0] must be at least 4.
            value[0] = (byte)((int)(numericUpDown_debugdpmr_digoobehi.Value) >> 8);
            value[1] = (byte)((int)(numericUpDown_debugdpmr_digoobehi.Value) & 0xff);
            value[2] = (byte)((int)(numericUpDown_debugdpmr_digoobelow.Value) >> 8);
            value[3] = (byte)((int)(numericUpDown_debugdpmr_digoobelow.Value) & 0xff);
            if (info.ContainsKey(0))
                info.Remove(0);
            info.Add(0, value);
            value = new byte[device.DebugDPMRInfoLenTable[1]];
            value[0] = (byte)((int)(numericUpDown_debugdpmr_digitalmodgain.Value) >> 8);
            value[1] = (byte)((int)(numericUpDown_debugdpmr_digitalmodgain.Value) & 0xff);
            if (info.ContainsKey(1))
                info.Remove(1);
            info.Add(1, value);
            value = new byte[device.DebugDPMRInfoLenTable[2]];
            value[0] = (byte)((int)(numericUpDown_debugdpmr_digitaldemodgain.Value) >> 8);
            value[1] = (byte)((int)(numericUpDown_debugdpmr_digitaldemodgain.Value) & 0xff);
            if (info.ContainsKey(2))
                info.Remove(2);
            info.Add(2, value);
            value = new byte[device.DebugDPMRInfoLenTable[3]];
            value[0] = (byte)((int)(numericUpDown_debugdpmr_digitalspeekgain.Value) >> 8);
            value[1] = (byte)((int)(numericUpDown_debugdpmr_digitalspeekgain.Value) & 0xff);
            if (info.ContainsKey(3))
                info.Remove(3);
            info.Add(3, value);
            value = new byte[device.DebugDPMRInfoLenTable[4]];
            value[0] = (byte)((int)(numericUpDown_debugdpmr_digitalmicgain.Value) >> 8);
            value[1] = (byte)((int)(numericUpDown_debugdpmr_digitalmicgain.Value) & 0xff);
            if (info.ContainsKey(4))
                info.Remove(4);
            info.Add(4, value);
            value = new byte[device.DebugDPMRInfoLenTable[5]];
            // Single-byte fields: a value of 255 stores 0xFF, while 256 wraps to 0 in an unchecked
            // context.
            value[0] = (byte)((int)(numericUpDown_debugdpmr_codecmodleftgain.Value));
            if (info.ContainsKey(5))
                info.Remove(5);
            info.Add(5, value);
            value = new byte[device.DebugDPMRInfoLenTable[6]];
            value[0] = (byte)((int)(numericUpDown_debugdpmr_codecmodrightgain.Value));
            if (info.ContainsKey(6))
                info.Remove(6);
            info.Add(6, value);
            value = new byte[device.DebugDPMRInfoLenTable[7]];
            value[0] = (byte)((int)(numericUpDown_debugdpmr_codecdemodgain.Value));
            if (info.ContainsKey(7))
                info.Remove(7);
            info.Add(7, value);
            value = new byte[device.DebugDPMRInfoLenTable[8]];
            value[0] = (byte)((int)(numericUpDown_debugdpmr_codecspeakgain.Value));
            if (info.ContainsKey(8))
                info.Remove(8);
            info.Add(8, value);
            value = new byte[device.DebugDPMRInfoLenTable[9]];
            value[0] = (byte)((int)(numericUpDown_debugdpmr_codecmicgain.Value));
            if (info.ContainsKey(9))
                info.Remove(9);
            info.Add(9, value);
            value = new byte[device.DebugDPMRInfoLenTable[10]];
            value[0] = (byte)((int)(numericUpDown_debugdpmr_codecmicagcgain.Value));
            if (info.ContainsKey(10))
                info.Remove(10);
            info.Add(10, value);
        }

        /// <summary>
        /// Fills keys 0 to 10 for NXDN debug settings, using the same layout as the DPMR method,
        /// with arrays sized from DebugNXDNInfoLenTable. Unlike the common NXDN base method, key 0
        /// here holds two 16-bit control values rather than a converted ID string.
        /// </summary>
        private void DebugNXDNInfo_ViewToSave(Dictionary<byte, byte[]> info)
        {
            byte[] value;
            value = new byte[device.DebugNXDNInfoLenTable[0]];
            // If the table gives key 0 more than 4 bytes, the extra bytes stay zero; if fewer,
            // these writes throw IndexOutOfRangeException.
            value[0] = (byte)((int)(this.numericUpDown_debugNXDN_digoobehi.Value) >> 8);
            value[1] = (byte)((int)(this.numericUpDown_debugNXDN_digoobehi.Value) & 0xff);
            value[2] = (byte)((int)(this.numericUpDown_debugNXDN_digoobelow.Value) >> 8);
            value[3] = (byte)((int)(this.numericUpDown_debugNXDN_digoobelow.Value) & 0xff);
            if (info.ContainsKey(0))
                info.Remove(0);
            info.Add(0, value);
            value = new byte[device.DebugNXDNInfoLenTable[1]];
            value[0] = (byte)((int)(this.numericUpDown_debugNXDN_digitalmodgain.Value) >> 8);
            value[1] = (byte)((int)(this.numericUpDown_debugNXDN_digitalmodgain.Value) & 0xff);
            if (info.ContainsKey(1))
                info.Remove(1);
            info.Add(1, value);
            value = new byte[device.DebugNXDNInfoLenTable[2]];
            value[0] = (byte)((int)(this.numericUpDown_debugNXDN_digitaldemodgain.Value) >> 8);
            value[1] = (byte)((int)(this.numericUpDown_debugNXDN_digitaldemodgain.Value) & 0xff);
            if (info.ContainsKey(2))
                info.Remove(2);
            info.Add(2, value);
            value = new byte[device.DebugNXDNInfoLenTable[3]];
            value[0] = (byte)((int)(this.numericUpDown_debugNXDN_digitalspeekgain.Value) >> 8);
            value[1] = (byte)((int)(this.numericUpDown_debugNXDN_digitalspeekgain.Value) & 0xff);
            if (info.ContainsKey(3))
                info.Remove(3);
            info.Add(3, value);
            value = new byte[device.DebugNXDNInfoLenTable[4]];
            value[0] = (byte)((int)(this.numericUpDown_debugNXDN_digitalmicgain.Value) >> 8);
            value[1] = (byte)((int)(this.numericUpDown_debugNXDN_digitalmicgain.Value) & 0xff);
            if (info.ContainsKey(4))
                info.Remove(4);
            info.Add(4, value);
            value = new byte[device.DebugNXDNInfoLenTable[5]];
            // Keys 5 to 10 are one byte each; any bytes beyond the first that the length table
            // allots are left zero.
            value[0] = (byte)((int)(this.numericUpDown_debugNXDN_codecmodleftgain.Value));
            if (info.ContainsKey(5))
                info.Remove(5);
            info.Add(5, value);
            value = new byte[device.DebugNXDNInfoLenTable[6]];
            value[0] = (byte)((int)(this.numericUpDown_debugNXDN_codecmodrightgain.Value));
            if (info.ContainsKey(6))
                info.Remove(6);
            info.Add(6, value);
            value = new byte[device.DebugNXDNInfoLenTable[7]];
            value[0] = (byte)((int)(this.numericUpDown_debugNXDN_codecdemodgain.Value));
            if (info.ContainsKey(7))
                info.Remove(7);
            info.Add(7, value);
            value = new byte[device.DebugNXDNInfoLenTable[8]];
            value[0] = (byte)((int)(this.numericUpDown_debugNXDN_codecspeakgain.Value));
            if (info.ContainsKey(8))
                info.Remove(8);
            info.Add(8, value);
            value = new byte[device.DebugNXDNInfoLenTable[9]];
            value[0] = (byte)((int)(this.numericUpDown_debugNXDN_codecmicgain.Value));
            if (info.ContainsKey(9))
                info.Remove(9);
            info.Add(9, value);
            value = new byte[device.DebugNXDNInfoLenTable[10]];
            value[0] = (byte)((int)(this.numericUpDown_debugNXDN_codecmicagcgain.Value));
            if (info.ContainsKey(10))
                info.Remove(10);
            info.Add(10, value);
        }
    }
}
