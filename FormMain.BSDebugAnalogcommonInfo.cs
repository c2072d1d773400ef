/*
 * Copies the analog and RF debug settings shown on the form into the caller's dictionary of byte
 * blocks. Each block is keyed by a byte taken from DebugBSExtRFAnalogInfo_Enum. Each region reads
 * its controls and packs their values into a new array. Most arrays are sized from
 * device.DebugBSExtrfAnalogInfoLenTable, and the array then replaces that key's entry. The regions
 * run in order and share the dictionary, the length table, the Vocselvalue lookup and the
 * combination-key helper. The dictionary is changed in place, so an exception partway through
 * leaves new blocks from earlier regions beside old blocks from later ones.
 */
using System.Collections.Generic;
using UserDevice;
using System.Xml.Serialization;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain
    {
        #region BSDebugAnalogcommonInfo_ViewToSave

        /// <summary>
        /// Rebuilds every analog debug block from the on-screen controls into info, keyed by the
        /// block's index byte. Each entry already in info is replaced, so the method can run again
        /// on the same dictionary. All multi-byte fields are written high byte first.
        /// </summary>
        void BSDebugAnalogcommonInfo_ViewToSave(Dictionary<byte, byte[]> info)
        {
            #region 0.CALIBRATION
            {
                // The length comes from the device table. The code below writes only data[0], and
                // any further bytes stay zero.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Debug_Para_Option]];
                // Bit flags are ORed into this byte, so it starts from zero.
                data[0] = 0;
                // The decimal-to-byte cast throws OverflowException for values outside 0..255 and
                // drops any fraction. The value goes into the low bits unshifted, so a value of 2
                // or 3 also sets bit 1, which the tail-tone flag below uses.
                data[0] |= (byte)this.numericUpDown_bsdebuganalogcommon_carrierreadyupdown.Value;
                // Bit 1 (0x02) is the 55 Hz tail-tone flag.
                data[0] |= (byte)(this.checkBox_bsdebuganalogcommon_55hztailtone.Checked ? 0x02 : 0x00);
                // Dictionary.Add throws ArgumentException on a duplicate key, so any earlier entry
                // for this index is removed first. Every section below repeats this
                // remove-then-add step for the same reason.
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Debug_Para_Option))
                {
                    // Removal happens only after every byte of data has been computed. If reading
                    // a control throws above, this key keeps its previous block instead of losing
                    // it. The bool that Remove returns can be ignored because ContainsKey has
                    // already answered.
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Debug_Para_Option);
                }
                // A new array is allocated on every call, so an array fetched from info before
                // this call keeps its old contents, and the entry now points at the new one. With
                // a carrier value of 1 and the tail-tone box checked, data[0] is 0x01 | 0x02 =
                // 0x03. A carrier value of 3 with the box clear gives the same 0x03.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Debug_Para_Option, data);
            }
            #endregion
            #region 1.COMPARAMETER
            {
                // Layout: one byte of update interval, then three 16-bit values high byte first,
                // for 7 bytes. The table length must be at least 7.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.COMPANDER_CONFIG]];
                // The cast from decimal to byte throws OverflowException outside 0..255.
                data[0] = (byte)this.numericUpDown_bsdebuganalogcommon_comupdateinterval.Value; ;//COMUpdateInterval
                // The decimal is truncated to int and split. For example, 1000 (0x03E8) gives
                // data[1] = 0x03 and data[2] = 0xE8.
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_comtxreference.Value >> 8);//COMTXReference
                // Low byte of the TX reference. Only 0..65535 fits in the pair without loss: 65535
                // gives 0xFF 0xFF. 65536 gives 256 >> 8 and 65536 & 0xff, both stored as 0x00,
                // with no exception, because the int-to-byte cast keeps the low 8 bits under the
                // default unchecked context.
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_comtxreference.Value & 0xff);//COMTXReference
                // The RX reference takes bytes 3 and 4 with the same split. The int cast truncates
                // a fractional value toward zero before the split, so 1000.9 is stored as 1000,
                // giving 0x03 then 0xE8.
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_comprxreference.Value >> 8);//COMRXReference
                // Low byte of the RX reference. If the decimal value lies outside the int range,
                // the int cast throws OverflowException before data is stored. Info then still
                // holds this key's earlier block.
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_comprxreference.Value & 0xff);//COMRXReference
                // The energy constant fills bytes 5 and 6. A negative value such as -1 is stored
                // as 0xFF 0xFF, because >> on an int keeps the sign bit and each byte cast keeps
                // only the low 8 bits.
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_compenergyconstant.Value >> 8);//COMPEnergyConstant
                // Low byte of the energy constant, the last byte of the 7-byte layout. Any bytes
                // that the table allots beyond index 6 stay zero.
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_compenergyconstant.Value & 0xff);//COMPEnergyConstant
                // The enum member is cast to byte to form the key. If two members produced the
                // same byte, the later region in this method would replace the earlier region's
                // block.
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.COMPANDER_CONFIG))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.COMPANDER_CONFIG);
                }
                // After this Add, COMPANDER_CONFIG holds the interval byte and the three 16-bit
                // values read on this call.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.COMPANDER_CONFIG, data);
            }
            #endregion
            #region 2.DigModRightGain
            {
                // Nine 16-bit gains, high byte first, fill 18 bytes. The table length for this
                // block must be at least 18.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.DIG_ModRightGain]];
                // Shift binds tighter than &, so this reads (v >> 8) & 0xff. That gives the same
                // byte as the lines without the mask, because the byte cast already keeps only the
                // low 8 bits.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodrightgain1.Value >> 8 & 0xff); ;//DigModRightGain1MSB
                // Low byte of gain 1. For a gain of 4660 (0x1234), data[0] is 0x12 and data[1] is
                // 0x34.
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodrightgain1.Value & 0xff);//DigModRightGain1LSB
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodrightgain2.Value >> 8);//DigModRightGain2MSB
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodrightgain2.Value & 0xff);//DigModRightGain2LSB
                // Gain n occupies bytes 2(n-1) and 2n-1, so gain 3 sits at bytes 4 and 5 and gain
                // 9 at bytes 16 and 17. Every high byte has an even index.
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodrightgain3.Value >> 8);//DigModRightGain3MSB
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodrightgain3.Value & 0xff);//DigModRightGain3LSB
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodrightgain4.Value >> 8);//DigModRightGain4MSB
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodrightgain4.Value & 0xff);//DigModRightGain4LSB
                // Gain 5 uses bytes 8 and 9. A negative gain such as -300 becomes 0xFE 0xD4, its
                // 16-bit two's complement form, because the shift keeps the sign and the byte
                // casts keep the low 8 bits.
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodrightgain5.Value >> 8);//DigModRightGain5MSB
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodrightgain5.Value & 0xff);//DigModRightGain5LSB
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodrightgain6.Value >> 8);//DigModRightGain6MSB
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodrightgain6.Value & 0xff);//DigModRightGain6LSB
                // Gain 7 at bytes 12 and 13. A control value of 65536 or more loses its upper bits
                // without an exception. For example, 70000 (0x11170) is stored as 0x11 0x70, which
                // reads back as 4464.
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodrightgain7.Value >> 8);//DigModRightGain7MSB
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodrightgain7.Value & 0xff);//DigModRightGain7LSB
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodrightgain8.Value >> 8);//DigModRightGain8MSB
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodrightgain8.Value & 0xff);//DigModRightGain8LSB
                // Gain 9 is the last pair. If the length table gives fewer than 18 bytes for this
                // index, one of these writes throws IndexOutOfRangeException, and the right-gain
                // entry in info stays as it was before the call.
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodrightgain9.Value >> 8);//DigModRightGain9MSB
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodrightgain9.Value & 0xff);//DigModRightGain9LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.DIG_ModRightGain))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.DIG_ModRightGain);
                }
                // No later region writes DIG_ModRightGain, so this entry holds the nine
                // right-channel gains read on this call.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.DIG_ModRightGain, data);
            }
            #endregion
            #region 3.DigModLeftGain
            {
                // Same 18-byte layout as the right-channel block: gains 1..9, each high byte then
                // low byte.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.DIG_ModLeftGain]];
                // Gain 1 of the left channel. For a value wider than 16 bits such as 0x1ABCD, the
                // masked shift gives 0xAB and the unmasked form's byte cast also gives 0xAB. The
                // bits above bit 15 are lost either way.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodleftgain1.Value >> 8 & 0xff); ;//DigModLeftGain1MSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodleftgain1.Value & 0xff);//DigModLeftGain1LSB
                // Gain 2 at bytes 2 and 3. Gains 1 to 5 carry the & 0xff mask on their high byte
                // and gains 6 to 9 do not, yet all nine produce bytes by the same rule.
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodleftgain2.Value >> 8 & 0xff);//DigModLeftGain2MSB
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodleftgain2.Value & 0xff);//DigModLeftGain2LSB
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodleftgain3.Value >> 8 & 0xff);//DigModLeftGain3MSB
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodleftgain3.Value & 0xff);//DigModLeftGain3LSB
                // Gain 4 at bytes 6 and 7. The int cast truncates toward zero, so -12.7 becomes
                // -12, stored as 0xFF 0xF4.
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodleftgain4.Value >> 8 & 0xff);//DigModLeftGain4MSB
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodleftgain4.Value & 0xff);//DigModLeftGain4LSB
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodleftgain5.Value >> 8 & 0xff);//DigModLeftGain5MSB
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodleftgain5.Value & 0xff);//DigModLeftGain5LSB
                // Gain 6 has no mask. A gain of 513 (0x0201) gives data[10] = 0x02 and data[11] =
                // 0x01, the same bytes the masked form produces.
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodleftgain6.Value >> 8);//DigModLeftGain6MSB
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodleftgain6.Value & 0xff);//DigModLeftGain6LSB
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodleftgain7.Value >> 8);//DigModLeftGain7MSB
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodleftgain7.Value & 0xff);//DigModLeftGain7LSB
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodleftgain8.Value >> 8);//DigModLeftGain8MSB
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodleftgain8.Value & 0xff);//DigModLeftGain8LSB
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodleftgain9.Value >> 8);//DigModLeftGain9MSB
                // Low byte of gain 9 at index 17, the final byte this region writes.
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodleftgain9.Value & 0xff);//DigModLeftGain9LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.DIG_ModLeftGain))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.DIG_ModLeftGain);
                }
                // The left block has its own key, separate from the right block's key, so the two
                // channels' gains are replaced separately and neither entry depends on the other.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.DIG_ModLeftGain, data);
            }
            #endregion
            #region 4.DigModGain
            {
                // Same 18-byte layout of nine 16-bit gains.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Digital_Mod_Gain]];
                // These nine gains come from the digmodgain controls, distinct from the left and
                // right sets. A decimal outside the int range makes the int cast throw
                // OverflowException before any entry is removed.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodgain1.Value >> 8);//DigModGain1MSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodgain1.Value & 0xff);//DigModGain1LSB
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodgain2.Value >> 8);//DigModGain2MSB
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodgain2.Value & 0xff);//DigModGain2LSB
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodgain3.Value >> 8);//DigModGain3MSB
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodgain3.Value & 0xff);//DigModGain3LSB
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodgain4.Value >> 8);//DigModGain4MSB
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodgain4.Value & 0xff);//DigModGain4LSB
                // Gain 5 at bytes 8 and 9. For 256 (0x0100), data[8] is 0x01 and data[9] is 0x00.
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodgain5.Value >> 8);//DigModGain5MSB
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodgain5.Value & 0xff);//DigModGain5LSB
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodgain6.Value >> 8);//DigModGain6MSB
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodgain6.Value & 0xff);//DigModGain6LSB
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodgain7.Value >> 8);//DigModGain7MSB
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodgain7.Value & 0xff);//DigModGain7LSB
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodgain8.Value >> 8);//DigModGain8MSB
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodgain8.Value & 0xff);//DigModGain8LSB
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodgain9.Value >> 8);//DigModGain9MSB
                // Low byte of gain 9 at index 17. A length table value below 18 for
                // Digital_Mod_Gain makes one of these writes throw.
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmodgain9.Value & 0xff);//DigModGain9LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Digital_Mod_Gain))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Digital_Mod_Gain);
                }
                // This key receives a new 18-byte array built from the digmodgain controls; arrays
                // stored under other keys are left unchanged.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Digital_Mod_Gain, data);
            }
            #endregion
            #region 5.DCOFFSETRIGHT
            {
                // One 16-bit offset, high byte first. A negative offset such as -2 is stored as
                // 0xFF 0xFE.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.DC_OFFSET_RIGHT]];
                // A positive offset of 300 (0x012C) is stored as 0x01 0x2C. Any value from -32768
                // to 65535 fits, but -1 and 65535 both become 0xFF 0xFF, so a reader must already
                // know whether the field is signed.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcoffsetright.Value >> 8 & 0xff);//DCOFFSETRIGHT_MSB
                // Low byte of the right offset. The value is truncated to int first, so 2.9 is
                // stored as 0x00 0x02.
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcoffsetright.Value & 0xff);//DCOFFSETRIGHT_LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.DC_OFFSET_RIGHT))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.DC_OFFSET_RIGHT);
                }
                // Only the first two bytes are written; any further bytes that the table allots
                // for DC_OFFSET_RIGHT stay zero.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.DC_OFFSET_RIGHT, data);
            }
            #endregion
            #region 6.DCOFFSETLEFT
            {
                // Same two-byte layout as the right-channel offset.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.DC_OFFSET_LEFT]];
                // The left offset uses the same split. For -256, the shift gives -1 and the mask
                // gives 0, so the bytes are 0xFF 0x00.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcoffsetleft.Value >> 8 & 0xff);//DCOFFSETLEFT_MSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcoffsetleft.Value & 0xff);//DCOFFSETLEFT_LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.DC_OFFSET_LEFT))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.DC_OFFSET_LEFT);
                }
                // The left offset has its own key, so the two offsets can hold different values
                // and are stored independently.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.DC_OFFSET_LEFT, data);
            }
            #endregion
            #region 7.ModOutOffset
            {
                // A single byte. The decimal cast throws OverflowException outside 0..255, so a
                // negative offset cannot be stored here.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.MOD_TIME_OFFSET]];
                // 255 is the largest value that fits. 256 throws OverflowException here, and
                // because the earlier regions have already replaced their entries, info is then
                // left partly updated.
                data[0] = (byte)this.numericUpDown_bsdebuganalogcommon_modoutoffset.Value;//ModOutOffset
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.MOD_TIME_OFFSET))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.MOD_TIME_OFFSET);
                }
                // Only data[0] carries the offset; any further bytes allotted by the table stay
                // zero.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.MOD_TIME_OFFSET, data);
            }
            #endregion
            #region 8.DigDemodGain
            {
                // One 16-bit gain, high byte first.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.DIG_DemodGain]];
                // For a gain of 2048 (0x0800), data[0] is 0x08 and data[1] is 0x00.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digdemodgain.Value >> 8 & 0xff);//DigDemodGainMSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digdemodgain.Value & 0xff);//DigDemodGainLSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.DIG_DemodGain))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.DIG_DemodGain);
                }
                // The demodulation gain block holds exactly this one 16-bit value at bytes 0 and
                // 1.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.DIG_DemodGain, data);
            }
            #endregion
            #region 9.DigOOBETHRESHOLD
            {
                // High threshold in bytes 0-1, low threshold in bytes 2-3, each high byte first.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.DIG_OOBESET]];
                // The high threshold fills the first pair. Nothing here compares it with the low
                // threshold, so a high value below the low value is stored as entered.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digoobehigh.Value >> 8 & 0xff);//DigOOBETHRESHOLD_HIGH_MSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digoobehigh.Value & 0xff);//DigOOBETHRESHOLD_HIGH_LSB
                // The low threshold fills bytes 2 and 3. For example, 512 (0x0200) gives 0x02 then
                // 0x00.
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digoobelow.Value >> 8 & 0xff);//DigOOBETHRESHOLD_LOW_MSB
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digoobelow.Value & 0xff);//DigOOBETHRESHOLD_LOW_LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.DIG_OOBESET))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.DIG_OOBESET);
                }
                // Both thresholds travel in one block under one key, so they are always replaced
                // together.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.DIG_OOBESET, data);
            }
            #endregion
            #region 10.ANALOG_VSEL
            {
                // The stored byte is looked up from Vocselvalue by list position, not taken from
                // the index itself. Vocselvalue must have one entry per combo item, in the same
                // order.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.VOCODERSEL]];
                // With no selection, SelectedIndex is -1 and the array lookup throws
                // IndexOutOfRangeException.
                data[0] = this.Vocselvalue[this.comboBox_bsdebuganalogcommon_vsel.SelectedIndex];
                // The table is indexed by the combo position, so a position at or past the table's
                // length also throws. The previous VOCODERSEL entry then stays in info.
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.VOCODERSEL))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.VOCODERSEL);
                }
                // Only data[0] carries the looked-up code; any further bytes the table allots stay
                // zero.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.VOCODERSEL, data);
            }
            #endregion
            #region 11.FreqRang
            {
                // This block has a fixed length of 8 bytes and does not use the device length
                // table.
                byte[] data = new byte[8];
                // The control holds MHz, and the block stores whole Hz. For example, 400.125 MHz
                // becomes 400125000 Hz (0x17D96C48).
                uint freqmin = (uint)(this.numericUpDown_bsdebuganalogcommon_freqrangmin.Value * 1000000);
                // Big-endian split: 0x17D96C48 is written as 0x17, 0xD9, 0x6C, 0x48.
                data[0] = (byte)((freqmin & 0xFF000000) >> 24);
                // Bytes 1 to 3 continue the big-endian order. Each mask selects one byte before
                // the shift, and because freqmin is a uint, the shift by 24 brings in no sign
                // bits.
                data[1] = (byte)((freqmin & 0x00FF0000) >> 16);
                data[2] = (byte)((freqmin & 0x0000FF00) >> 8);
                // The lowest byte needs no shift; for 400125000 Hz it is 0x48.
                data[3] = (byte)((freqmin & 0x000000FF));

                // The upper edge uses the same MHz-to-Hz conversion and occupies bytes 4-7.
                uint freqmax = (uint)(this.numericUpDown_bsdebuganalogcommon_freqrangmax.Value * 1000000);
                // An upper edge above 4294.967295 MHz pushes the product past uint.MaxValue, and
                // the decimal-to-uint cast throws OverflowException; a negative value throws as
                // well. Anything below 1 Hz is dropped, so 400.0000007 MHz becomes 400000000 Hz.
                data[4] = (byte)((freqmax & 0xFF000000) >> 24);
                data[5] = (byte)((freqmax & 0x00FF0000) >> 16);
                data[6] = (byte)((freqmax & 0x0000FF00) >> 8);
                // Nothing compares freqmin with freqmax, so the pair is written even when the
                // lower edge is above the upper one.
                data[7] = (byte)((freqmax & 0x000000FF));

                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.FREQ_RANGE))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.FREQ_RANGE);
                }
                // This key always receives an 8-byte array, whatever the length table would list
                // for it.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.FREQ_RANGE, data);
            }
            #endregion
            #region 12.Frqcythreshod
            {
                // Only data[0] is written; any further bytes that the table allots for
                // FREQ_DEV_NUM stay zero.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.FREQ_DEV_NUM]];
                // A single byte. The decimal cast throws OverflowException outside 0..255.
                data[0] = (byte)this.numericUpDown_bsdebuganalogcommon_freqdivision.Value;
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.FREQ_DEV_NUM))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.FREQ_DEV_NUM);
                }
                // A fractional control value is truncated before storing, so 7.6 is stored as 7.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.FREQ_DEV_NUM, data);
            }
            #endregion
            #region 13.uartdebug
            {
                // A table length of zero for this index would make the write to data[0] throw
                // IndexOutOfRangeException, and the previous UART_DEBUG_SEL entry would remain.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.UART_DEBUG_SEL]];
                // The combo position itself is the stored code, so reordering the combo items
                // changes what is written. With no selection, -1 becomes 0xFF under the default
                // unchecked cast.
                data[0] = (byte)this.comboBox_bsdebuganalogcommon_uartdebugmode.SelectedIndex;
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.UART_DEBUG_SEL))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.UART_DEBUG_SEL);
                }
                // The stored byte is the raw combo position, so combo positions 0, 1 and 2 are
                // stored as 0x00, 0x01 and 0x02.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.UART_DEBUG_SEL, data);
            }
            #endregion
            #region 14.DEVPin
            {
                // With slot A at index 1, slot B at 0 and the PTT slot at 1, the byte is 0x01 |
                // 0x00 | 0x04 = 0x05. Bits 3 to 7 stay clear as long as every index is 0 or 1.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.INPUT_IO_H_L]];
                // Each slot's combo index is ORed in at its own bit position, so each index is
                // expected to be 0 or 1. A larger index spills into the next bit.
                data[0] = (byte)this.comboBox_bsdebuganalogcommon_pinslotA.SelectedIndex;
                // If slot B has no selection, -1 << 1 is -2, and its byte form 0xFE sets bits 1
                // through 7 of data[0].
                data[0] |= (byte)(this.comboBox_bsdebuganalogcommon_pinslotB.SelectedIndex << 1);
                // The PTT slot goes to bit 2. An index of 2 would become 0x08, setting bit 3 and
                // leaving bit 2 clear.
                data[0] |= (byte)(this.comboBox_bsdebuganalogcommon_pinslotPTT.SelectedIndex << 2);
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.INPUT_IO_H_L))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.INPUT_IO_H_L);
                }
                // All three slot levels travel in this one byte under INPUT_IO_H_L, so they are
                // replaced together.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.INPUT_IO_H_L, data);
            }
            #endregion
            #region 15.COMBINKEY1
            {
                // The block stays six zero bytes when no key's function selector picks this
                // function.
                byte[] data = new byte[6];
                // Block COMBINKEYn takes its bytes from the first of keys 1..6 whose function
                // selector index equals n. If several keys select the same function, the
                // lowest-numbered key wins and the others are not stored.
                if (this.comboBox_bsbaseinfo_combinkey1_funcsel.SelectedIndex == 1)
                {
                    // The helper's result replaces the array outright, so its length becomes the
                    // block length.
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(1);
                }
                else if (this.comboBox_bsbaseinfo_combinkey2_funcsel.SelectedIndex == 1)
                {
                    // This branch is reached only when key 1 does not select function 1. If keys 1
                    // and 2 both select it, key 2's bytes are never stored.
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(2);
                }
                else if (this.comboBox_bsbaseinfo_combinkey3_funcsel.SelectedIndex == 1)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(3);
                }
                else if (this.comboBox_bsbaseinfo_combinkey4_funcsel.SelectedIndex == 1)
                {
                    // Key 4 is tried only after keys 1 to 3 have all failed to match index 1.
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(4);
                }
                else if (this.comboBox_bsbaseinfo_combinkey5_funcsel.SelectedIndex == 1)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(5);
                }
                else if (this.comboBox_bsbaseinfo_combinkey6_funcsel.SelectedIndex == 1)
                {
                    // Key 6 is checked last. If every key's selector is 0, -1 or an index other
                    // than 1, data stays as the six zero bytes.
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(6);
                }
                // The entry is written even when no key matched, so after a call that completes,
                // HPIUD_PWRONKEY is present and holds zeros in that case.
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.HPIUD_PWRONKEY))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.HPIUD_PWRONKEY);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.HPIUD_PWRONKEY, data);
            }
            #endregion
            #region 16.COMBINKEY2
            {
                // Same rule as the first combination key, matching selector index 2.
                byte[] data = new byte[6];
                if (this.comboBox_bsbaseinfo_combinkey1_funcsel.SelectedIndex == 2)
                {
                    // Key 1 also has priority for function 2. A selector has only one index, so
                    // each key feeds at most one of the six combination-key blocks.
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(1);
                }
                else if (this.comboBox_bsbaseinfo_combinkey2_funcsel.SelectedIndex == 2)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(2);
                }
                else if (this.comboBox_bsbaseinfo_combinkey3_funcsel.SelectedIndex == 2)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(3);
                }
                else if (this.comboBox_bsbaseinfo_combinkey4_funcsel.SelectedIndex == 2)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(4);
                }
                else if (this.comboBox_bsbaseinfo_combinkey5_funcsel.SelectedIndex == 2)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(5);
                }
                else if (this.comboBox_bsbaseinfo_combinkey6_funcsel.SelectedIndex == 2)
                {
                    // Reached only when keys 1 to 5 all read something other than 2; otherwise key
                    // 6's settings are not stored for this function.
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(6);
                }
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.SYSTEMUD_PWRONKEY))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.SYSTEMUD_PWRONKEY);
                }
                // SYSTEMUD_PWRONKEY is replaced on every call, with zeros when no key picked
                // function 2.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.SYSTEMUD_PWRONKEY, data);
            }
            #endregion
            #region 17.COMBINKEY3
            {
                // Same rule, matching selector index 3.
                byte[] data = new byte[6];
                if (this.comboBox_bsbaseinfo_combinkey1_funcsel.SelectedIndex == 3)
                {
                    // For function 3, the first key in order 1 to 6 with selector index 3 supplies
                    // the bytes.
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(1);
                }
                else if (this.comboBox_bsbaseinfo_combinkey2_funcsel.SelectedIndex == 3)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(2);
                }
                else if (this.comboBox_bsbaseinfo_combinkey3_funcsel.SelectedIndex == 3)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(3);
                }
                else if (this.comboBox_bsbaseinfo_combinkey4_funcsel.SelectedIndex == 3)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(4);
                }
                else if (this.comboBox_bsbaseinfo_combinkey5_funcsel.SelectedIndex == 3)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(5);
                }
                else if (this.comboBox_bsbaseinfo_combinkey6_funcsel.SelectedIndex == 3)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(6);
                }
                // As in the other combination-key regions, BERTEST_PWRONKEY is always written,
                // with the helper's array or six zero bytes.
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.BERTEST_PWRONKEY))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.BERTEST_PWRONKEY);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.BERTEST_PWRONKEY, data);
            }
            #endregion
            #region 18.COMBINKEY4
            {
                // Same rule, matching selector index 4.
                byte[] data = new byte[6];
                if (this.comboBox_bsbaseinfo_combinkey1_funcsel.SelectedIndex == 4)
                {
                    // Function 4 follows the same first-match order. A key set to 4 is read only
                    // by this region.
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(1);
                }
                else if (this.comboBox_bsbaseinfo_combinkey2_funcsel.SelectedIndex == 4)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(2);
                }
                else if (this.comboBox_bsbaseinfo_combinkey3_funcsel.SelectedIndex == 4)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(3);
                }
                else if (this.comboBox_bsbaseinfo_combinkey4_funcsel.SelectedIndex == 4)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(4);
                }
                else if (this.comboBox_bsbaseinfo_combinkey5_funcsel.SelectedIndex == 4)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(5);
                }
                else if (this.comboBox_bsbaseinfo_combinkey6_funcsel.SelectedIndex == 4)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(6);
                }
                // WAVE1DEBUG_PWRONKEY always gets an entry; its length is six when no key matched,
                // or the helper's array length otherwise.
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.WAVE1DEBUG_PWRONKEY))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.WAVE1DEBUG_PWRONKEY);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.WAVE1DEBUG_PWRONKEY, data);
            }
            #endregion
            #region 19.COMBINKEY5
            {
                // Same rule, matching selector index 5.
                byte[] data = new byte[6];
                if (this.comboBox_bsbaseinfo_combinkey1_funcsel.SelectedIndex == 5)
                {
                    // Function 5 again gives key 1 priority over keys 2 to 6.
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(1);
                }
                else if (this.comboBox_bsbaseinfo_combinkey2_funcsel.SelectedIndex == 5)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(2);
                }
                else if (this.comboBox_bsbaseinfo_combinkey3_funcsel.SelectedIndex == 5)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(3);
                }
                else if (this.comboBox_bsbaseinfo_combinkey4_funcsel.SelectedIndex == 5)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(4);
                }
                else if (this.comboBox_bsbaseinfo_combinkey5_funcsel.SelectedIndex == 5)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(5);
                }
                else if (this.comboBox_bsbaseinfo_combinkey6_funcsel.SelectedIndex == 5)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(6);
                }
                // WAVE2DEBUG_PWRONKEY is replaced on every call in the same way.
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.WAVE2DEBUG_PWRONKEY))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.WAVE2DEBUG_PWRONKEY);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.WAVE2DEBUG_PWRONKEY, data);
            }
            #endregion
            #region 20.COMBINKEY6
            {
                // Same rule, matching selector index 6.
                byte[] data = new byte[6];
                if (this.comboBox_bsbaseinfo_combinkey1_funcsel.SelectedIndex == 6)
                {
                    // Function 6 is the highest index these regions test. A selector index of 7 or
                    // more is stored in none of the six blocks.
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(1);
                }
                else if (this.comboBox_bsbaseinfo_combinkey2_funcsel.SelectedIndex == 6)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(2);
                }
                else if (this.comboBox_bsbaseinfo_combinkey3_funcsel.SelectedIndex == 6)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(3);
                }
                else if (this.comboBox_bsbaseinfo_combinkey4_funcsel.SelectedIndex == 6)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(4);
                }
                else if (this.comboBox_bsbaseinfo_combinkey5_funcsel.SelectedIndex == 6)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(5);
                }
                else if (this.comboBox_bsbaseinfo_combinkey6_funcsel.SelectedIndex == 6)
                {
                    data = this.BSCommonBaseInof_CombinKeyViewToBytes(6);
                }
                // After this Add, each of the six combination-key blocks has been replaced,
                // whether or not any key selected its function.
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.WAVE3DEBUG_PWRONKEY))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.WAVE3DEBUG_PWRONKEY);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.WAVE3DEBUG_PWRONKEY, data);
            }
            #endregion
            #region 21.DigCoDecModPhoneLeftGain
            {
                // Sections 21 to 32 each store one byte taken straight from a control. Each
                // decimal cast throws OverflowException outside 0..255.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Codec_ModLeftGain_BS]];
                // The cast truncates toward zero, so 12.9 becomes 12. A value of -0.5 truncates to
                // 0 and is stored without an exception, while -1 throws OverflowException.
                data[0] = (byte)this.numericUpDown_bsdebuganalogcommon_codecmodleftgain.Value;//DigCoDecModPhoneLeftGain
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Codec_ModLeftGain_BS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Codec_ModLeftGain_BS);
                }
                // Only data[0] is written, and any further bytes the table allots for
                // Codec_ModLeftGain_BS stay zero.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Codec_ModLeftGain_BS, data);
            }
            #endregion
            #region 22.DigCoDecModPhoneRightGain
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Codec_ModRightGain_BS]];
                // The right-channel codec gain uses the same one-byte rule. 255 is stored as 0xFF
                // and 256 throws.
                data[0] = (byte)this.numericUpDown_bsdebuganalogcommon_codecmodrightgain.Value;//DigCoDecModPhoneRightGain
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Codec_ModRightGain_BS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Codec_ModRightGain_BS);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Codec_ModRightGain_BS, data);
            }
            #endregion
            #region 23.DigCoDecDemodPhoneGain
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Codec_DemodGain_BS]];
                // The demodulation codec gain is one byte. For 100 the stored byte is 0x64.
                data[0] = (byte)this.numericUpDown_bsdebuganalogcommon_codecdemodgain.Value;//DigCoDecDemodPhoneGain
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Codec_DemodGain_BS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Codec_DemodGain_BS);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Codec_DemodGain_BS, data);
            }
            #endregion
            #region 24.DigCoDecSpeakPhoneGain
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Codec_SpeakGain_BS]];
                // The speaker codec gain is one byte, truncated toward zero before storing.
                data[0] = (byte)this.numericUpDown_bsdebuganalogcommon_codecspeakgain.Value;//DigCoDecSpeakPhoneGain
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Codec_SpeakGain_BS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Codec_SpeakGain_BS);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Codec_SpeakGain_BS, data);
            }
            #endregion
            #region 25.DigCoDecMicPhoneGain
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Codec_MicGain_BS]];
                // The microphone codec gain is one byte. A value over 255 throws here, after the
                // earlier blocks in info have already been replaced.
                data[0] = (byte)this.numericUpDown_bsdebuganalogcommon_codecmicgain.Value;//DigCoDecMicPhoneGain
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Codec_MicGain_BS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Codec_MicGain_BS);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Codec_MicGain_BS, data);
            }
            #endregion
            #region 26.DigCoDecMicPhoneMicAgcGain
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Codec_MicAGCGain_BS]];
                // The microphone AGC gain is one byte under its own key, separate from the plain
                // microphone gain above.
                data[0] = (byte)this.numericUpDown_bsdebuganalogcommon_codecmicagcgain.Value;//DigCoDecMicPhoneMicAgcGain
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Codec_MicAGCGain_BS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Codec_MicAGCGain_BS);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Codec_MicAGCGain_BS, data);
            }
            #endregion
            #region 27.DigCoDecModLeftGain
            {
                // The controls ending in MS feed the second group of codec gains, blocks 27 to 32,
                // separate from blocks 21 to 26.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Codec_ModLeftGain_MS]];
                // Left modulation gain for the MS group. It has a separate key from the BS left
                // gain, so the two can differ.
                data[0] = (byte)this.numericUpDown_bsdebuganalogcommon_codecmodleftgainMS.Value;//DigCoDecModLeftGain
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Codec_ModLeftGain_MS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Codec_ModLeftGain_MS);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Codec_ModLeftGain_MS, data);
            }
            #endregion
            #region 28.DigCoDecModRightGain
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Codec_ModRightGain_MS]];
                // MS right modulation gain, one byte. For example, 200 is stored as 0xC8.
                data[0] = (byte)this.numericUpDown_bsdebuganalogcommon_codecmodrightgainMS.Value;//DigCoDecModRightGain
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Codec_ModRightGain_MS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Codec_ModRightGain_MS);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Codec_ModRightGain_MS, data);
            }
            #endregion
            #region 29.DigCoDecDemodGain
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Codec_DemodGain_MS]];
                // MS demodulation gain, one byte, with the same 0..255 limit.
                data[0] = (byte)this.numericUpDown_bsdebuganalogcommon_codecdemodgainMS.Value;//DigCoDecDemodGain
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Codec_DemodGain_MS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Codec_DemodGain_MS);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Codec_DemodGain_MS, data);
            }
            #endregion
            #region 30.DigCoDecSpeakGain
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Codec_SpeakGain_MS]];
                // MS speaker gain, one byte. A fraction is dropped by the cast, so 31.99 becomes
                // 31.
                data[0] = (byte)this.numericUpDown_bsdebuganalogcommon_codecspeakgainMS.Value;//DigCoDecSpeakGain
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Codec_SpeakGain_MS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Codec_SpeakGain_MS);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Codec_SpeakGain_MS, data);
            }
            #endregion
            #region 31.DigCoDecMicGain
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Codec_MicGain_MS]];
                // MS microphone gain, one byte, stored under Codec_MicGain_MS.
                data[0] = (byte)this.numericUpDown_bsdebuganalogcommon_codecmicgainMS.Value;//DigCoDecMicGain
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Codec_MicGain_MS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Codec_MicGain_MS);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Codec_MicGain_MS, data);
            }
            #endregion
            #region 32.DigCoDecMicMicAgcGain
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Codec_MicAGCGain_MS]];
                // MS microphone AGC gain, the last of the one-byte codec blocks.
                data[0] = (byte)this.numericUpDown_bsdebuganalogcommon_codecmicagcgainMS.Value;//DigCoDecMicMicAgcGain
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Codec_MicAGCGain_MS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Codec_MicAGCGain_MS);
                }
                // After this Add, all twelve codec gain keys, six BS and six MS, hold values read
                // on this call.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Codec_MicAGCGain_MS, data);
            }
            #endregion
            #region 33.AnalogFuncEN image 1
            {
                // Byte 0 holds flags in bits 0, 2, 4, 5 and 6. Bits 1, 3 and 7 stay zero. Bytes
                // 1-10 hold five 16-bit values, high byte first, so the table length must be at
                // least 11.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Analog_Configure_BS]];
                // Flags are ORed in, so the byte is cleared first.
                data[0] = 0;
                // With bypass and compander selected and the other three options not, byte 0 ends
                // as 0x01 | 0x20 = 0x21.
                data[0] |= (byte)(this.radioButton_bsdebuganalogcommon_filterbypass_bypass.Checked ? 0x01 : 0x00);
                data[0] |= (byte)(this.radioButton_bsdebuganalogcommon_skipemp_SKIPEMP.Checked ? 0x04 : 0x00);
                // Bit 4 (0x10) records the tone-config send option. Each flag comes from a single
                // radio button, so an unselected option leaves its bit at zero.
                data[0] |= (byte)(this.radioButton_bsdebuganalogcommon_anatonecfg_send.Checked ? 0x10 : 0x00);
                data[0] |= (byte)(this.radioButton_bsdebuganalogcommon_compander_enable.Checked ? 0x20 : 0x00);
                data[0] |= (byte)(this.radioButton_bsdebuganalogcommon_dcshpf_enable.Checked ? 0x40 : 0x00);
                // TXGainBeforeLimiterBSNB is also written as block AnaFacDebug7. Both copies come
                // from the same control, so they always match when saved together.
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainbeforelimiterBSNB.Value >> 8);//TXGainBeforeLimiterBSNB
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainbeforelimiterBSNB.Value & 0xff);//TXGainBeforeLimiterBSNB
                // txgainafterlimiter1 also fills bytes 0-1 of AnaFacDebug1.
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter1.Value >> 8);//TXGainAfterLimiterBSNB1
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter1.Value & 0xff);//TXGainAfterLimiterBSNB1
                // ctcssgain1 also fills bytes 0-1 of AnaFacDebug3.
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain1.Value >> 8);//CTCSSDCSTXGAINBSNB1
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain1.Value & 0xff);//CTCSSDCSTXGAINBSNB1 
                // dcsgain1 also fills bytes 0-1 of AnaFacDebug5.
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain1.Value >> 8);//DCSDCSTXGAINBSNB1
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain1.Value & 0xff);//DCSDCSTXGAINBSNB1
                // RX volume gain fills bytes 9 and 10, the last pair. Unlike the other four pairs
                // in this block, its control is written to no other block in this method.
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_rxvolumegain.Value >> 8);//RXVolumeGain
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_rxvolumegain.Value & 0xff);//RXVolumeGain
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Analog_Configure_BS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Analog_Configure_BS);
                }
                // The whole image is replaced as one entry, so flags and gains under
                // Analog_Configure_BS always change together.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Analog_Configure_BS, data);
            }
            #endregion
            #region 34.AnalogFuncEN image 2
            {
                // Second image, with the same bit and byte layout as the first, fed from the MS
                // controls.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Analog_Configure_MS]];
                // Cleared for the same reason as in the first image, because the flags below are
                // ORed in.
                data[0] = 0;
                data[0] |= (byte)(this.radioButton_bsdebuganalogcommon_filterbypass_bypassMS.Checked ? 0x01 : 0x00);
                data[0] |= (byte)(this.radioButton_bsdebuganalogcommon_skipemp_SKIPEMPMS.Checked ? 0x04 : 0x00);
                data[0] |= (byte)(this.radioButton_bsdebuganalogcommon_anatonecfg_sendMS.Checked ? 0x10 : 0x00);
                data[0] |= (byte)(this.radioButton_bsdebuganalogcommon_compander_enableMS.Checked ? 0x20 : 0x00);
                // Bit 6 is the highest flag and bit 7 is never set, so the largest byte this image
                // can produce is 0x75, when all five options are selected.
                data[0] |= (byte)(this.radioButton_bsdebuganalogcommon_dcshpf_enableMS.Checked ? 0x40 : 0x00);
                // txgainbeforelimiterMSNB is also written as block AnaFacDebug9.
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainbeforelimiterMSNB.Value >> 8);//TXGainBeforeLimiterMSNB
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainbeforelimiterMSNB.Value & 0xff);//TXGainBeforeLimiterMSNB
                // txgainafterlimiter1MS also fills bytes 0-1 of AnaFacDebug2.
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter1MS.Value >> 8);//TXGainAfterLimiterMSNB1
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter1MS.Value & 0xff);//TXGainAfterLimiterMSNB1
                // MSctcssgain1 also fills bytes 0-1 of AnaFacDebug4.
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain1.Value >> 8);//CTCSSDCSTXGAINMSNB1
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain1.Value & 0xff);//CTCSSDCSTXGAINMSNB1 
                // MSdcsgain1 also fills bytes 0-1 of AnaFacDebug6.
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain1.Value >> 8);//DCSDCSTXGAINMSNB1
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain1.Value & 0xff);//DCSDCSTXGAINMSNB1                
                // RX volume for the second image comes from rxvolumegainMS. Like its counterpart
                // in the first image, it appears in no other block.
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_rxvolumegainMS.Value >> 8);//RXVolumeGain
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_rxvolumegainMS.Value & 0xff);//RXVolumeGain
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Analog_Configure_MS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Analog_Configure_MS);
                }
                // The second image has its own key, so it can differ from the first image in every
                // byte.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Analog_Configure_MS, data);
            }
            #endregion
            #region 35.BSNB_SQThreshold
            {
                // Sections 35 to 42 each hold nine squelch levels as 16-bit values, high byte
                // first, in 18 bytes. The high and low levels for each band are kept in separate
                // blocks.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_HI_Level_BS_NB]];
                // Level 1 high at bytes 0 and 1. A level of 1500 (0x05DC) gives 0x05 then 0xDC.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh1BSNB.Value >> 8);//SQLEVELHIGH1_BSNB_MSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh1BSNB.Value & 0xff);//SQLEVELHIGH1_BSNB_LSB
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh2BSNB.Value >> 8);//SQLEVELHIGH2_BSNB_MSB
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh2BSNB.Value & 0xff);//SQLEVELHIGH2_BSNB_LSB
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh3BSNB.Value >> 8);//SQLEVELHIGH3_BSNB_MSB
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh3BSNB.Value & 0xff);//SQLEVELHIGH3_BSNB_LSB
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh4BSNB.Value >> 8);//SQLEVELHIGH4_BSNB_MSB
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh4BSNB.Value & 0xff);//SQLEVELHIGH4_BSNB_LSB
                // Level 5 high at bytes 8 and 9. Levels are truncated to int first, so 99.5 is
                // stored as 0x00 0x63.
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh5BSNB.Value >> 8);//SQLEVELHIGH5_BSNB_MSB
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh5BSNB.Value & 0xff);//SQLEVELHIGH5_BSNB_LSB
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh6BSNB.Value >> 8);//SQLEVELHIGH6_BSNB_MSB
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh6BSNB.Value & 0xff);//SQLEVELHIGH6_BSNB_LSB
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh7BSNB.Value >> 8);//SQLEVELHIGH7_BSNB_MSB
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh7BSNB.Value & 0xff);//SQLEVELHIGH7_BSNB_LSB
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh8BSNB.Value >> 8);//SQLEVELHIGH8_BSNB_MSB
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh8BSNB.Value & 0xff);//SQLEVELHIGH8_BSNB_LSB
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh9BSNB.Value >> 8);//SQLEVELHIGH9_BSNB_MSB
                // Low byte of level 9, index 17. A table length below 18 makes one of these writes
                // throw, and the old entry stays.
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh9BSNB.Value & 0xff);//SQLEVELHIGH9_BSNB_LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_HI_Level_BS_NB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_HI_Level_BS_NB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_HI_Level_BS_NB, data);
            }
            #endregion
            #region 36.BSNB_SQThresholdLow
            {
                // The low levels pair with the high levels of the block above, step for step.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_LOW_Level_BS_NB]];
                // Level 1 low sits at bytes 0 and 1 of its own block. Nothing here checks that
                // each low level is below its matching high level.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow1BSNB.Value >> 8);//SQLEVELLOW1_BSNB_MSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow1BSNB.Value & 0xff);//SQLEVELLOW1_BSNB_LSB
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow2BSNB.Value >> 8);//SQLEVELLOW2_BSNB_MSB
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow2BSNB.Value & 0xff);//SQLEVELLOW2_BSNB_LSB
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow3BSNB.Value >> 8);//SQLEVELLOW3_BSNB_MSB
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow3BSNB.Value & 0xff);//SQLEVELLOW3_BSNB_LSB
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow4BSNB.Value >> 8);//SQLEVELLOW4_BSNB_MSB
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow4BSNB.Value & 0xff);//SQLEVELLOW4_BSNB_LSB
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow5BSNB.Value >> 8);//SQLEVELLOW5_BSNB_MSB
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow5BSNB.Value & 0xff);//SQLEVELLOW5_BSNB_LSB
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow6BSNB.Value >> 8);//SQLEVELLOW6_BSNB_MSB
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow6BSNB.Value & 0xff);//SQLEVELLOW6_BSNB_LSB
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow7BSNB.Value >> 8);//SQLEVELLOW7_BSNB_MSB
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow7BSNB.Value & 0xff);//SQLEVELLOW7_BSNB_LSB
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow8BSNB.Value >> 8);//SQLEVELLOW8_BSNB_MSB
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow8BSNB.Value & 0xff);//SQLEVELLOW8_BSNB_LSB
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow9BSNB.Value >> 8);//SQLEVELLOW9_BSNB_MSB
                // Low byte of low level 9, index 17, the end of this block.
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow9BSNB.Value & 0xff);//SQLEVELLOW9_BSNB_LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_LOW_Level_BS_NB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_LOW_Level_BS_NB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_LOW_Level_BS_NB, data);
            }
            #endregion
            #region 37.BSWB_SQThreshold
            {
                // The BSWB high levels use the same 18-byte layout. Only the controls and the key
                // differ from the BSNB pair.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_HI_Level_BS_WB]];
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh1BSWB.Value >> 8);//SQLEVELHIGH1_BSWB_MSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh1BSWB.Value & 0xff);//SQLEVELHIGH1_BSWB_LSB
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh2BSWB.Value >> 8);//SQLEVELHIGH2_BSWB_MSB
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh2BSWB.Value & 0xff);//SQLEVELHIGH2_BSWB_LSB
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh3BSWB.Value >> 8);//SQLEVELHIGH3_BSWB_MSB
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh3BSWB.Value & 0xff);//SQLEVELHIGH3_BSWB_LSB
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh4BSWB.Value >> 8);//SQLEVELHIGH4_BSWB_MSB
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh4BSWB.Value & 0xff);//SQLEVELHIGH4_BSWB_LSB
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh5BSWB.Value >> 8);//SQLEVELHIGH5_BSWB_MSB
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh5BSWB.Value & 0xff);//SQLEVELHIGH5_BSWB_LSB
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh6BSWB.Value >> 8);//SQLEVELHIGH6_BSWB_MSB
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh6BSWB.Value & 0xff);//SQLEVELHIGH6_BSWB_LSB
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh7BSWB.Value >> 8);//SQLEVELHIGH7_BSWB_MSB
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh7BSWB.Value & 0xff);//SQLEVELHIGH7_BSWB_LSB
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh8BSWB.Value >> 8);//SQLEVELHIGH8_BSWB_MSB
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh8BSWB.Value & 0xff);//SQLEVELHIGH8_BSWB_LSB
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh9BSWB.Value >> 8);//SQLEVELHIGH9_BSWB_MSB
                // A negative level such as -1 is stored as 0xFF 0xFF at this pair, as with the
                // other 16-bit fields.
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh9BSWB.Value & 0xff);//SQLEVELHIGH9_BSWB_LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_HI_Level_BS_WB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_HI_Level_BS_WB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_HI_Level_BS_WB, data);
            }
            #endregion
            #region 38.BSWB_SQThresholdLow
            {
                // BSWB low levels, nine 16-bit values in the same byte order as the high block
                // above.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_LOW_Level_BS_WB]];
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow1BSWB.Value >> 8);//SQLEVELLOW1_BSWB_MSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow1BSWB.Value & 0xff);//SQLEVELLOW1_BSWB_LSB
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow2BSWB.Value >> 8);//SQLEVELLOW2_BSWB_MSB
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow2BSWB.Value & 0xff);//SQLEVELLOW2_BSWB_LSB
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow3BSWB.Value >> 8);//SQLEVELLOW3_BSWB_MSB
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow3BSWB.Value & 0xff);//SQLEVELLOW3_BSWB_LSB
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow4BSWB.Value >> 8);//SQLEVELLOW4_BSWB_MSB
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow4BSWB.Value & 0xff);//SQLEVELLOW4_BSWB_LSB
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow5BSWB.Value >> 8);//SQLEVELLOW5_BSWB_MSB
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow5BSWB.Value & 0xff);//SQLEVELLOW5_BSWB_LSB
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow6BSWB.Value >> 8);//SQLEVELLOW6_BSWB_MSB
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow6BSWB.Value & 0xff);//SQLEVELLOW6_BSWB_LSB
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow7BSWB.Value >> 8);//SQLEVELLOW7_BSWB_MSB
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow7BSWB.Value & 0xff);//SQLEVELLOW7_BSWB_LSB
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow8BSWB.Value >> 8);//SQLEVELLOW8_BSWB_MSB
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow8BSWB.Value & 0xff);//SQLEVELLOW8_BSWB_LSB
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow9BSWB.Value >> 8);//SQLEVELLOW9_BSWB_MSB
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow9BSWB.Value & 0xff);//SQLEVELLOW9_BSWB_LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_LOW_Level_BS_WB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_LOW_Level_BS_WB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_LOW_Level_BS_WB, data);
            }
            #endregion
            #region 39.MSNB_SQThreshold
            {
                // MSNB high levels, again nine values, high byte first, each pair at bytes 2(n-1)
                // and 2n-1.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_HI_Level_MS_NB]];
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh1MSNB.Value >> 8);//SQLEVELHIGH1_MSNB_MSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh1MSNB.Value & 0xff);//SQLEVELHIGH1_MSNB_LSB
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh2MSNB.Value >> 8);//SQLEVELHIGH2_MSNB_MSB
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh2MSNB.Value & 0xff);//SQLEVELHIGH2_MSNB_LSB
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh3MSNB.Value >> 8);//SQLEVELHIGH3_MSNB_MSB
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh3MSNB.Value & 0xff);//SQLEVELHIGH3_MSNB_LSB
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh4MSNB.Value >> 8);//SQLEVELHIGH4_MSNB_MSB
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh4MSNB.Value & 0xff);//SQLEVELHIGH4_MSNB_LSB
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh5MSNB.Value >> 8);//SQLEVELHIGH5_MSNB_MSB
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh5MSNB.Value & 0xff);//SQLEVELHIGH5_MSNB_LSB
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh6MSNB.Value >> 8);//SQLEVELHIGH6_MSNB_MSB
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh6MSNB.Value & 0xff);//SQLEVELHIGH6_MSNB_LSB
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh7MSNB.Value >> 8);//SQLEVELHIGH7_MSNB_MSB
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh7MSNB.Value & 0xff);//SQLEVELHIGH7_MSNB_LSB
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh8MSNB.Value >> 8);//SQLEVELHIGH8_MSNB_MSB
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh8MSNB.Value & 0xff);//SQLEVELHIGH8_MSNB_LSB
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh9MSNB.Value >> 8);//SQLEVELHIGH9_MSNB_MSB
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh9MSNB.Value & 0xff);//SQLEVELHIGH9_MSNB_LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_HI_Level_MS_NB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_HI_Level_MS_NB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_HI_Level_MS_NB, data);
            }
            #endregion
            #region 40.MSNB_SQThresholdLow
            {
                // MSNB low levels under their own key, read from the sqlevellow controls ending in
                // MSNB.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_LOW_Level_MS_NB]];
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow1MSNB.Value >> 8);//SQLEVELLOW1_MSNB_MSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow1MSNB.Value & 0xff);//SQLEVELLOW1_MSNB_LSB
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow2MSNB.Value >> 8);//SQLEVELLOW2_MSNB_MSB
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow2MSNB.Value & 0xff);//SQLEVELLOW2_MSNB_LSB
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow3MSNB.Value >> 8);//SQLEVELLOW3_MSNB_MSB
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow3MSNB.Value & 0xff);//SQLEVELLOW3_MSNB_LSB
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow4MSNB.Value >> 8);//SQLEVELLOW4_MSNB_MSB
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow4MSNB.Value & 0xff);//SQLEVELLOW4_MSNB_LSB
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow5MSNB.Value >> 8);//SQLEVELLOW5_MSNB_MSB
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow5MSNB.Value & 0xff);//SQLEVELLOW5_MSNB_LSB
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow6MSNB.Value >> 8);//SQLEVELLOW6_MSNB_MSB
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow6MSNB.Value & 0xff);//SQLEVELLOW6_MSNB_LSB
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow7MSNB.Value >> 8);//SQLEVELLOW7_MSNB_MSB
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow7MSNB.Value & 0xff);//SQLEVELLOW7_MSNB_LSB
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow8MSNB.Value >> 8);//SQLEVELLOW8_MSNB_MSB
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow8MSNB.Value & 0xff);//SQLEVELLOW8_MSNB_LSB
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow9MSNB.Value >> 8);//SQLEVELLOW9_MSNB_MSB
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow9MSNB.Value & 0xff);//SQLEVELLOW9_MSNB_LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_LOW_Level_MS_NB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_LOW_Level_MS_NB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_LOW_Level_MS_NB, data);
            }
            #endregion
            #region 41.MSWB_SQThreshold
            {
                // MSWB high levels. For level 2 at 4096 (0x1000), data[2] is 0x10 and data[3] is
                // 0x00.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_HI_Level_MS_WB]];
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh1MSWB.Value >> 8);//SQLEVELHIGH1_MSWB_MSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh1MSWB.Value & 0xff);//SQLEVELHIGH1_MSWB_LSB
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh2MSWB.Value >> 8);//SQLEVELHIGH2_MSWB_MSB
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh2MSWB.Value & 0xff);//SQLEVELHIGH2_MSWB_LSB
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh3MSWB.Value >> 8);//SQLEVELHIGH3_MSWB_MSB
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh3MSWB.Value & 0xff);//SQLEVELHIGH3_MSWB_LSB
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh4MSWB.Value >> 8);//SQLEVELHIGH4_MSWB_MSB
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh4MSWB.Value & 0xff);//SQLEVELHIGH4_MSWB_LSB
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh5MSWB.Value >> 8);//SQLEVELHIGH5_MSWB_MSB
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh5MSWB.Value & 0xff);//SQLEVELHIGH5_MSWB_LSB
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh6MSWB.Value >> 8);//SQLEVELHIGH6_MSWB_MSB
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh6MSWB.Value & 0xff);//SQLEVELHIGH6_MSWB_LSB
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh7MSWB.Value >> 8);//SQLEVELHIGH7_MSWB_MSB
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh7MSWB.Value & 0xff);//SQLEVELHIGH7_MSWB_LSB
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh8MSWB.Value >> 8);//SQLEVELHIGH8_MSWB_MSB
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh8MSWB.Value & 0xff);//SQLEVELHIGH8_MSWB_LSB
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh9MSWB.Value >> 8);//SQLEVELHIGH9_MSWB_MSB
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevelhigh9MSWB.Value & 0xff);//SQLEVELHIGH9_MSWB_LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_HI_Level_MS_WB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_HI_Level_MS_WB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_HI_Level_MS_WB, data);
            }
            #endregion
            #region 42.MSWB_SQThresholdLow
            {
                // MSWB low levels, the last of the eight squelch blocks.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_LOW_Level_MS_WB]];
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow1MSWB.Value >> 8);//SQLEVELLOW1_MSWB_MSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow1MSWB.Value & 0xff);//SQLEVELLOW1_MSWB_LSB
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow2MSWB.Value >> 8);//SQLEVELLOW2_MSWB_MSB
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow2MSWB.Value & 0xff);//SQLEVELLOW2_MSWB_LSB
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow3MSWB.Value >> 8);//SQLEVELLOW3_MSWB_MSB
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow3MSWB.Value & 0xff);//SQLEVELLOW3_MSWB_LSB
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow4MSWB.Value >> 8);//SQLEVELLOW4_MSWB_MSB
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow4MSWB.Value & 0xff);//SQLEVELLOW4_MSWB_LSB
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow5MSWB.Value >> 8);//SQLEVELLOW5_MSWB_MSB
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow5MSWB.Value & 0xff);//SQLEVELLOW5_MSWB_LSB
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow6MSWB.Value >> 8);//SQLEVELLOW6_MSWB_MSB
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow6MSWB.Value & 0xff);//SQLEVELLOW6_MSWB_LSB
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow7MSWB.Value >> 8);//SQLEVELLOW7_MSWB_MSB
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow7MSWB.Value & 0xff);//SQLEVELLOW7_MSWB_LSB
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow8MSWB.Value >> 8);//SQLEVELLOW8_MSWB_MSB
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow8MSWB.Value & 0xff);//SQLEVELLOW8_MSWB_LSB
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow9MSWB.Value >> 8);//SQLEVELLOW9_MSWB_MSB
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_sqlevellow9MSWB.Value & 0xff);//SQLEVELLOW9_MSWB_LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_LOW_Level_MS_WB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_LOW_Level_MS_WB);
                }
                // After this Add, all eight squelch blocks, high and low for BS and MS in both
                // bands, hold values read on this call.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.SQ_OOBE_LOW_Level_MS_WB, data);
            }
            #endregion
            #region 43.AnaSQDetectTime
            {
                // A single byte. The decimal cast throws OverflowException outside 0..255.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Analog_Detection_Time_BS]];
                // Only whole values 0 to 255 are stored, and a fractional entry such as 20.5
                // becomes 20.
                data[0] = (byte)this.numericUpDown_bsdebuganalogcommon_anasqdetecttime.Value;//ZhuAnaSQDetectTime
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Analog_Detection_Time_BS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Analog_Detection_Time_BS);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Analog_Detection_Time_BS, data);
            }
            #endregion
            #region 44.AnaSQDetectTimeMS
            {
                // The MS counterpart of the detect time, with the same one-byte range.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Analog_Detection_Time_MS]];
                // The MS detect time has its own key, so the BS and MS times are replaced
                // independently.
                data[0] = (byte)this.numericUpDown_bsdebuganalogcommon_anasqdetecttimeMS.Value;//ZhuAnaSQDetectTimeMS
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Analog_Detection_Time_MS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Analog_Detection_Time_MS);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Analog_Detection_Time_MS, data);
            }
            #endregion
            #region 45.AnaFacDebug1
            {
                // Nine after-limiter gains, 18 bytes. Step 1 is the same control already written
                // at bytes 3-4 of the first AnalogFuncEN image.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.After_Limit_Gain_BS_NB]];
                // Bytes 0 and 1 equal bytes 3 and 4 of the first image, because both read
                // txgainafterlimiter1 during the same call.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter1.Value >> 8);//TXLimiterPowerBSNBProBS1
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter1.Value & 0xff);//TXLimiterPowerBSNBProBS1
                // Steps 2 to 9 come only from their own controls and appear in no other block.
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter2.Value >> 8);
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter2.Value & 0xff);
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter3.Value >> 8);
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter3.Value & 0xff);
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter4.Value >> 8);
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter4.Value & 0xff);
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter5.Value >> 8);
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter5.Value & 0xff);
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter6.Value >> 8);
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter6.Value & 0xff);
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter7.Value >> 8);
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter7.Value & 0xff);
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter8.Value >> 8);
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter8.Value & 0xff);
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter9.Value >> 8);
                // Low byte of step 9, index 17. The table length for After_Limit_Gain_BS_NB must
                // be at least 18.
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter9.Value & 0xff);
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.After_Limit_Gain_BS_NB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.After_Limit_Gain_BS_NB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.After_Limit_Gain_BS_NB, data);
            }
            #endregion
            #region 46.AnaFacDebug1BSWB
            {
                // The BSWB set of nine after-limiter gains, with the same 18-byte layout.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.After_Limit_Gain_BS_WB]];
                // The BSWB set has its own step-1 control, so unlike the BSNB set it shares no
                // bytes with an AnalogFuncEN image.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter1BSWB.Value >> 8);//TXLimiterPowerBSWBProBS1
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter1BSWB.Value & 0xff);//TXLimiterPowerBSWBProBS1
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter2BSWB.Value >> 8);
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter2BSWB.Value & 0xff);
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter3BSWB.Value >> 8);
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter3BSWB.Value & 0xff);
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter4BSWB.Value >> 8);
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter4BSWB.Value & 0xff);
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter5BSWB.Value >> 8);
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter5BSWB.Value & 0xff);
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter6BSWB.Value >> 8);
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter6BSWB.Value & 0xff);
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter7BSWB.Value >> 8);
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter7BSWB.Value & 0xff);
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter8BSWB.Value >> 8);
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter8BSWB.Value & 0xff);
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter9BSWB.Value >> 8);
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter9BSWB.Value & 0xff);
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.After_Limit_Gain_BS_WB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.After_Limit_Gain_BS_WB);
                }
                // This entry is replaced independently of the BSNB after-limiter block.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.After_Limit_Gain_BS_WB, data);
            }
            #endregion
            #region 47.AnaFacDebug2
            {
                // Step 1 is the same control already written at bytes 3-4 of the second
                // AnalogFuncEN image.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.After_Limit_Gain_MS_NB]];
                // Bytes 0 and 1 equal bytes 3 and 4 of the second image, since both read
                // txgainafterlimiter1MS.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter1MS.Value >> 8);//TXLimiterPowerMSNBProBS1
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter1MS.Value & 0xff);//TXLimiterPowerMSNBProBS1
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter2MS.Value >> 8);
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter2MS.Value & 0xff);
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter3MS.Value >> 8);
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter3MS.Value & 0xff);
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter4MS.Value >> 8);
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter4MS.Value & 0xff);
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter5MS.Value >> 8);
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter5MS.Value & 0xff);
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter6MS.Value >> 8);
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter6MS.Value & 0xff);
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter7MS.Value >> 8);
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter7MS.Value & 0xff);
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter8MS.Value >> 8);
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter8MS.Value & 0xff);
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter9MS.Value >> 8);
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter9MS.Value & 0xff);
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.After_Limit_Gain_MS_NB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.After_Limit_Gain_MS_NB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.After_Limit_Gain_MS_NB, data);
            }
            #endregion
            #region 48.AnaFacDebug2MSWB
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.After_Limit_Gain_MS_WB]];
                // The MSWB after-limiter gains have their own step-1 control, so no bytes are
                // shared with either image.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter1MSWB.Value >> 8);//TXLimiterPowerMSWBProBS1
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter1MSWB.Value & 0xff);//TXLimiterPowerMSWBProBS1
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter2MSWB.Value >> 8);
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter2MSWB.Value & 0xff);
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter3MSWB.Value >> 8);
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter3MSWB.Value & 0xff);
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter4MSWB.Value >> 8);
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter4MSWB.Value & 0xff);
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter5MSWB.Value >> 8);
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter5MSWB.Value & 0xff);
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter6MSWB.Value >> 8);
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter6MSWB.Value & 0xff);
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter7MSWB.Value >> 8);
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter7MSWB.Value & 0xff);
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter8MSWB.Value >> 8);
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter8MSWB.Value & 0xff);
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter9MSWB.Value >> 8);
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainafterlimiter9MSWB.Value & 0xff);
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.After_Limit_Gain_MS_WB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.After_Limit_Gain_MS_WB);
                }
                // After this Add, all four after-limiter blocks, BS and MS in both bands, are
                // current.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.After_Limit_Gain_MS_WB, data);
            }
            #endregion
            #region 49.AnaFacDebug3
            {
                // Nine CTCSS gains. Step 1 shares its control with bytes 5-6 of the first
                // AnalogFuncEN image.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_Gain_BS_NB]];
                // Bytes 0 and 1 equal bytes 5 and 6 of the first image. For a gain of 768
                // (0x0300), both places hold 0x03 0x00.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain1.Value >> 8);//CTCSSDCSTXGAINBSNB1
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain1.Value & 0xff);//CTCSSDCSTXGAINBSNB1
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain2.Value >> 8);
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain2.Value & 0xff);
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain3.Value >> 8);
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain3.Value & 0xff);
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain4.Value >> 8);
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain4.Value & 0xff);
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain5.Value >> 8);
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain5.Value & 0xff);
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain6.Value >> 8);
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain6.Value & 0xff);
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain7.Value >> 8);
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain7.Value & 0xff);
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain8.Value >> 8);
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain8.Value & 0xff);
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain9.Value >> 8);
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain9.Value & 0xff);
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_Gain_BS_NB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_Gain_BS_NB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_Gain_BS_NB, data);
            }
            #endregion
            #region 50.AnaFacDebug3BSWB
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_Gain_BS_WB]];
                // The BSWB CTCSS gains use their own step-1 control and share no bytes with the
                // images.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain1BSWB.Value >> 8);//CTCSSDCSTXGAINBSWB1
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain1BSWB.Value & 0xff);//CTCSSDCSTXGAINBSWB1
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain2BSWB.Value >> 8);
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain2BSWB.Value & 0xff);
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain3BSWB.Value >> 8);
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain3BSWB.Value & 0xff);
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain4BSWB.Value >> 8);
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain4BSWB.Value & 0xff);
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain5BSWB.Value >> 8);
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain5BSWB.Value & 0xff);
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain6BSWB.Value >> 8);
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain6BSWB.Value & 0xff);
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain7BSWB.Value >> 8);
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain7BSWB.Value & 0xff);
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain8BSWB.Value >> 8);
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain8BSWB.Value & 0xff);
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain9BSWB.Value >> 8);
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_ctcssgain9BSWB.Value & 0xff);
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_Gain_BS_WB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_Gain_BS_WB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_Gain_BS_WB, data);
            }
            #endregion
            #region 51.AnaFacDebug4
            {
                // Step 1 shares its control with bytes 5-6 of the second AnalogFuncEN image.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_Gain_MS_NB]];
                // Bytes 0 and 1 equal bytes 5 and 6 of the second image, both read from
                // MSctcssgain1.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain1.Value >> 8);//CTCSSDCSTXGAINMSNB1
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain1.Value & 0xff);//CTCSSDCSTXGAINMSNB1
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain2.Value >> 8);
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain2.Value & 0xff);
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain3.Value >> 8);
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain3.Value & 0xff);
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain4.Value >> 8);
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain4.Value & 0xff);
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain5.Value >> 8);
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain5.Value & 0xff);
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain6.Value >> 8);
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain6.Value & 0xff);
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain7.Value >> 8);
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain7.Value & 0xff);
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain8.Value >> 8);
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain8.Value & 0xff);
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain9.Value >> 8);
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain9.Value & 0xff);
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_Gain_MS_NB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_Gain_MS_NB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_Gain_MS_NB, data);
            }
            #endregion
            #region 52.AnaFacDebug4MSWB
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_Gain_MS_WB]];
                // The MSWB CTCSS gains come from the controls ending in WB and share no bytes with
                // other blocks.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain1WB.Value >> 8);//CTCSSDCSTXGAINMSWB1
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain1WB.Value & 0xff);//CTCSSDCSTXGAINMSWB1
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain2WB.Value >> 8);
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain2WB.Value & 0xff);
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain3WB.Value >> 8);
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain3WB.Value & 0xff);
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain4WB.Value >> 8);
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain4WB.Value & 0xff);
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain5WB.Value >> 8);
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain5WB.Value & 0xff);
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain6WB.Value >> 8);
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain6WB.Value & 0xff);
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain7WB.Value >> 8);
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain7WB.Value & 0xff);
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain8WB.Value >> 8);
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain8WB.Value & 0xff);
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain9WB.Value >> 8);
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSctcssgain9WB.Value & 0xff);
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_Gain_MS_WB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_Gain_MS_WB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_Gain_MS_WB, data);
            }
            #endregion
            #region 53.AnaFacDebug5
            {
                // Nine DCS gains. Step 1 shares its control with bytes 7-8 of the first
                // AnalogFuncEN image.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.DCS_Gain_BS_NB]];
                // Bytes 0 and 1 equal bytes 7 and 8 of the first image, both read from dcsgain1.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain1.Value >> 8);//DCSTXGAINBSNB1
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain1.Value & 0xff);//DCSTXGAINBSNB1
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain2.Value >> 8);
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain2.Value & 0xff);
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain3.Value >> 8);
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain3.Value & 0xff);
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain4.Value >> 8);
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain4.Value & 0xff);
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain5.Value >> 8);
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain5.Value & 0xff);
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain6.Value >> 8);
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain6.Value & 0xff);
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain7.Value >> 8);
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain7.Value & 0xff);
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain8.Value >> 8);
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain8.Value & 0xff);
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain9.Value >> 8);
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain9.Value & 0xff);
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.DCS_Gain_BS_NB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.DCS_Gain_BS_NB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.DCS_Gain_BS_NB, data);
            }
            #endregion
            #region 54.AnaFacDebug5BSWB
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.DCS_Gain_BS_WB]];
                // The BSWB DCS gains have their own step-1 control, so this block shares no bytes
                // with the images.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain1BSWB.Value >> 8);//DCSTXGAINBSWB1
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain1BSWB.Value & 0xff);//DCSTXGAINBSWB1
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain2BSWB.Value >> 8);
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain2BSWB.Value & 0xff);
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain3BSWB.Value >> 8);
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain3BSWB.Value & 0xff);
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain4BSWB.Value >> 8);
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain4BSWB.Value & 0xff);
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain5BSWB.Value >> 8);
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain5BSWB.Value & 0xff);
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain6BSWB.Value >> 8);
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain6BSWB.Value & 0xff);
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain7BSWB.Value >> 8);
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain7BSWB.Value & 0xff);
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain8BSWB.Value >> 8);
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain8BSWB.Value & 0xff);
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain9BSWB.Value >> 8);
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_dcsgain9BSWB.Value & 0xff);
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.DCS_Gain_BS_WB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.DCS_Gain_BS_WB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.DCS_Gain_BS_WB, data);
            }
            #endregion
            #region 55.AnaFacDebug6
            {
                // Step 1 shares its control with bytes 7-8 of the second AnalogFuncEN image.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.DCS_Gain_MS_NB]];
                // Bytes 0 and 1 equal bytes 7 and 8 of the second image, both read from
                // MSdcsgain1.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain1.Value >> 8);//DCSTXGAINMSNB1
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain1.Value & 0xff);//DCSTXGAINMSNB1
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain2.Value >> 8);
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain2.Value & 0xff);
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain3.Value >> 8);
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain3.Value & 0xff);
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain4.Value >> 8);
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain4.Value & 0xff);
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain5.Value >> 8);
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain5.Value & 0xff);
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain6.Value >> 8);
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain6.Value & 0xff);
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain7.Value >> 8);
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain7.Value & 0xff);
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain8.Value >> 8);
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain8.Value & 0xff);
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain9.Value >> 8);
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain9.Value & 0xff);
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.DCS_Gain_MS_NB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.DCS_Gain_MS_NB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.DCS_Gain_MS_NB, data);
            }
            #endregion
            #region 56.AnaFacDebug6MSWB
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.DCS_Gain_MS_WB]];
                // The MSWB DCS gains are read from the controls ending in WB, in the same 18-byte
                // order.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain1WB.Value >> 8);//DCSTXGAINMSWB1
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain1WB.Value & 0xff);//DCSTXGAINMSWB1
                data[2] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain2WB.Value >> 8);
                data[3] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain2WB.Value & 0xff);
                data[4] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain3WB.Value >> 8);
                data[5] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain3WB.Value & 0xff);
                data[6] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain4WB.Value >> 8);
                data[7] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain4WB.Value & 0xff);
                data[8] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain5WB.Value >> 8);
                data[9] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain5WB.Value & 0xff);
                data[10] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain6WB.Value >> 8);
                data[11] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain6WB.Value & 0xff);
                data[12] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain7WB.Value >> 8);
                data[13] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain7WB.Value & 0xff);
                data[14] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain8WB.Value >> 8);
                data[15] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain8WB.Value & 0xff);
                data[16] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain9WB.Value >> 8);
                data[17] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_MSdcsgain9WB.Value & 0xff);
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.DCS_Gain_MS_WB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.DCS_Gain_MS_WB);
                }
                // After this Add, all four DCS gain blocks are current, as are the CTCSS blocks
                // written above.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.DCS_Gain_MS_WB, data);
            }
            #endregion
            #region 57.CTCSSDCSFacTxDeTone
            {
                // One 16-bit gain, high byte first.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_DCS_RX_CAIN_BS]];
                // For a receive gain of 1200 (0x04B0), data[0] is 0x04 and data[1] is 0xB0.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_CTCSSDCSRXGAIN.Value >> 8 & 0xff);//CTCSSDCSRXGAIN_MSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_CTCSSDCSRXGAIN.Value & 0xff);//CTCSSDCSRXGAIN_LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_DCS_RX_CAIN_BS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_DCS_RX_CAIN_BS);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_DCS_RX_CAIN_BS, data);
            }
            #endregion
            #region 58.CTCSSDCSFacTxDeToneMS
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_DCS_RX_CAIN_MS]];
                // The MS receive gain has its own key and control, and the same two-byte split.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_CTCSSDCSRXGAINMS.Value >> 8 & 0xff);//CTCSSDCSRXGAIN_MSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_CTCSSDCSRXGAINMS.Value & 0xff);//CTCSSDCSRXGAIN_LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_DCS_RX_CAIN_MS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_DCS_RX_CAIN_MS);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.CTCSS_DCS_RX_CAIN_MS, data);
            }
            #endregion
            #region 59.AnaFacDebug7
            {
                // Sections 59 to 64 each hold a single 16-bit value, high byte first. Sections 59
                // and 61 repeat values that the AnalogFuncEN images also carry.
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Befor_Limit_Gain_BS_NB]];
                // For 1024 (0x0400), this block holds 0x04 0x00, the same pair that bytes 1 and 2
                // of the first image hold from this control.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainbeforelimiterBSNB.Value >> 8 & 0xff);//TXGainBeforeLimiterBSNB_MSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainbeforelimiterBSNB.Value & 0xff);//TXGainBeforeLimiterBSNB_LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Befor_Limit_Gain_BS_NB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Befor_Limit_Gain_BS_NB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Befor_Limit_Gain_BS_NB, data);
            }
            #endregion
            #region 60.AnaFacDebug8
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Befor_Limit_Gain_BS_WB]];
                // The BSWB before-limiter gain has no copy in either image; it is stored only
                // here.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainbeforelimiterBSWB.Value >> 8 & 0xff);//TXGainBeforeLimiterBSWB_MSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainbeforelimiterBSWB.Value & 0xff);//TXGainBeforeLimiterBSWB_LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Befor_Limit_Gain_BS_WB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Befor_Limit_Gain_BS_WB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Befor_Limit_Gain_BS_WB, data);
            }
            #endregion
            #region 61.AnaFacDebug9
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Befor_Limit_Gain_MS_NB]];
                // This block holds the same pair as bytes 1 and 2 of the second image.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainbeforelimiterMSNB.Value >> 8 & 0xff);//TXGainBeforeLimiterMSNB_MSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainbeforelimiterMSNB.Value & 0xff);//TXGainBeforeLimiterMSNB_LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Befor_Limit_Gain_MS_NB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Befor_Limit_Gain_MS_NB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Befor_Limit_Gain_MS_NB, data);
            }
            #endregion
            #region 62.AnaFacDebug10
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Befor_Limit_Gain_MS_WB]];
                // The MSWB before-limiter gain, like the BSWB one, is stored only in this block.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainbeforelimiterMSWB.Value >> 8 & 0xff);//TXGainBeforeLimiterMSWB_MSB
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_txgainbeforelimiterMSWB.Value & 0xff);//TXGainBeforeLimiterMSWB_LSB
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Befor_Limit_Gain_MS_WB))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Befor_Limit_Gain_MS_WB);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Befor_Limit_Gain_MS_WB, data);
            }
            #endregion
            #region 63.AnaFacDebug11
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Digital_SpeakGain_MS]];
                // digspkgain feeds only this block. A negative value such as -5 is stored as 0xFF
                // 0xFB.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digspkgain.Value >> 8 & 0xff);
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digspkgain.Value & 0xff);
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Digital_SpeakGain_MS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Digital_SpeakGain_MS);
                }
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Digital_SpeakGain_MS, data);
            }
            #endregion
            #region 64.AnaFacDebug12
            {
                byte[] data = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)DebugBSExtRFAnalogInfo_Enum.Digital_MicGain_MS]];
                // digmicgain likewise feeds only this block, split high byte then low byte.
                data[0] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmicgain.Value >> 8 & 0xff);
                data[1] = (byte)((int)this.numericUpDown_bsdebuganalogcommon_digmicgain.Value & 0xff);
                if (info.ContainsKey((byte)DebugBSExtRFAnalogInfo_Enum.Digital_MicGain_MS))
                {
                    info.Remove((byte)DebugBSExtRFAnalogInfo_Enum.Digital_MicGain_MS);
                }
                // This is the last region. Once it completes, every key written in this method
                // holds a block built from the control values read on this call.
                info.Add((byte)DebugBSExtRFAnalogInfo_Enum.Digital_MicGain_MS, data);
            }
            #endregion
        }
        #endregion
    }
}
