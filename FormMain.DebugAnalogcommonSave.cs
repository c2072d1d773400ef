/*
 * Converts the debug analog settings shown on the form into raw byte blocks and files each block
 * under a numeric key in the caller's dictionary. Each block is sized by the entry at the same
 * index of device.DebugExtrfAnalogInfoLenTable, then filled from check boxes, radio buttons and
 * numeric boxes. Flags become OR'd bits, and 16-bit values become big-endian byte pairs. Blocks
 * holding five level values lay them out as consecutive pairs. Any block already stored under a
 * key is replaced, so calling the method again leaves only the form's current values in the
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Fills info with one block for each key from 0 through 25, read from the form's controls.
        /// The caller keeps ownership of the dictionary and gets it back changed in place. A null
        /// info throws NullReferenceException at the first ContainsKey call. Blocks are built one
        /// after another. If a control value or a table length causes an exception partway through,
        /// the blocks written before that point have already been replaced and the later ones have
        /// not.
        /// </summary>
        private void DebugAnalogcommonInfo_ViewToSave(Dictionary<Byte, Byte[]> info)
        {
            Byte[] buffer;

            // The table entry sets the block length, and it must be at least as large as the
            // highest index written below, here 1. New C# arrays start zero-filled, so any bytes
            // beyond the ones written here stay 0.
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[0]];
            // Byte 0 is a flag byte. Only bit 0x02 can be set here, and every other bit stays 0.
            buffer[0] = 0;

            /*
            0x02:55Hz单音 
            默认值：0x00(700Hz首音)    	
            */
            buffer[0] |= (Byte)((checkBox_debuganalogcommon_55hztailtone.Checked)?2:0);

            // Dictionary.Add throws ArgumentException when the key is already present. Removing
            // the old entry first lets this method run repeatedly against the same dictionary. The
            // same remove-then-add pattern is used for every key below.
            if (info.ContainsKey(0))
            {
                info.Remove(0);
            }
            info.Add(0, buffer);
            //===================================================================================================================
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[1]];
            // Each checked radio button ORs in its own bit. For example, Bypass filter plus
            // compander enabled gives 0x01 | 0x20 = 0x21 (33). If a button is not checked, its bit
            // stays 0.
            buffer[0] = 0;
            /*
			0x01:滤波Bypass:
             	01：选择Bypass滤波器	
             	00：选择正常工作滤波器
             缺省值：00
			*/
			buffer[0] |= (Byte)((radioButton_debuganalogcommon_filterbypass_bypass.Checked)?1:0);
			/*
			0x04:是否跳过PA，MIC先置：
             	01：MIC直接接AD（验证AD性能）	
            	00：跳过PA，MIC先接PA，再接AD（跳过PA的AD性能验证）
			缺省值：01
			*/
			buffer[0] |= (Byte)((radioButton_debuganalogcommon_skipemp_SKIPEMP.Checked)?4:0);
			/*
			0x10:75Hz 模拟发送 :
              	0：不发送	
             	1：发送75Hz的DC信号，用于校准DC偏置
			缺省值：0
			*/
			buffer[0] |= (Byte)((radioButton_debuganalogcommon_anatonecfg_send.Checked)?(16):0);
			/*
			0x20:compander使能:
            	01：使能	
            	00：不使能
			缺省值：00
			*/
			buffer[0] |= (Byte)((radioButton_debuganalogcommon_compander_enable.Checked)?(32):0);
			/*
			0x40:模拟DC滤除HPF使能:
            	01：使能
            	00：Bypass
			缺省值：00
			*/
			buffer[0] |= (Byte)((radioButton_debuganalogcommon_dcshpf_enable.Checked)?(64):0);

			/*
			Index 1, 2 字
			CFG_TXGAINBEFORELIMIT 
			在Limiter之前进行发送增益（范围0~65535，单位0.01）
			缺省值  100
			*/
			buffer[1] = (Byte)((Int32)numericUpDown_debuganalogcommon_txgainbeforelimiter.Value>>8);
			// 16-bit values are split high byte first: shifting right by 8 gives the high byte,
			// and masking with 0xff gives the low byte. The documented default of 100 (0x0064) is
			// stored as 0x00, 0x64.
			buffer[2] = (Byte)((Int32)numericUpDown_debuganalogcommon_txgainbeforelimiter.Value&0xff);
			
			/*
			Index 3, 4 字
			设置CFG_TXGAINAFTERLIMIT
			在LIMIT之后发送信号增益，语音信号增益(不含模拟压扩，范围0~65535，单位0.1dB)
			缺省值  0
			*/
			buffer[3] = (Byte)((Int32)numericUpDown_debuganalogcommon_txgainafterlimiter1.Value>>8);
			// The same txgainafterlimiter1 control also supplies bytes 0–1 of key 25, so both
			// blocks always carry the same value for this gain.
			buffer[4] = (Byte)((Int32)numericUpDown_debuganalogcommon_txgainafterlimiter1.Value&0xff);
			
			/*
			Index 5, 6 字
			CFG_CTCSSgain 
			CTCSS发射增益（取值范围0~65535，单位0.01） 
			缺省值  19661
			*/
			buffer[5] = (Byte)((Int32)numericUpDown_debuganalogcommon_ctcssgain.Value>>8);
			// Worked example with the default 19661 (0x4CCD): byte 5 = 0x4C (76), byte 6 = 0xCD
			// (205), and 76 * 256 + 205 = 19661.
			buffer[6] = (Byte)((Int32)numericUpDown_debuganalogcommon_ctcssgain.Value&0xff);
			
			/*
			Index 7, 8 字
			CFG_DCSGain
			DCS的发射增益（取值范围0~65535，单位0.01）
			缺省值  19661
			*/
			buffer[7] = (Byte)((Int32)numericUpDown_debuganalogcommon_dcsgain.Value>>8);
			buffer[8] = (Byte)((Int32)numericUpDown_debuganalogcommon_dcsgain.Value&0xff);

			/*
			Index 9, 10 字
			设置CFG_RxVolumeGain 
			接收音量范围0~65535，单位0.1dB 
			缺省值  0
			*/
			buffer[9] = (Byte)((Int32)numericUpDown_debuganalogcommon_rxvolumegain.Value>>8);
			// The cast to Int32 truncates any fractional part of the decimal Value before
			// shifting, so 12.7 is sent as 12.
			buffer[10] = (Byte)((Int32)numericUpDown_debuganalogcommon_rxvolumegain.Value&0xff);

            // Key 1 writes bytes 0 through 10, so its table length must be at least 11.
            if (info.ContainsKey(1))
            {
                info.Remove(1);
            }
            info.Add(1, buffer);
			//===================================================================================================================
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[2]];

			/*
			Index 0
			CFG_COMPUPDATEINTERVAL
			两个expander之间的时间间隔单位1ms
			缺省值 2
			*/
			buffer[0] = (Byte)numericUpDown_debuganalogcommon_comupdateinterval.Value;
			/*
			Index 1, 2 字
			CFG_COMPTxReference 
			发射expander的参考电平，取值范围1~65535，单位 0.01
			缺省值 29491
			*/
			buffer[1] = (Byte)((Int32)numericUpDown_debuganalogcommon_comtxreference.Value>>8);
			// The default 29491 (0x7333) becomes 0x73, 0x33.
			buffer[2] = (Byte)((Int32)numericUpDown_debuganalogcommon_comtxreference.Value&0xff);
			
			/*
			Index 3, 4 字
			CFG_COMPRxReference 
			接收expander的参考电平，取值范围1~65535，单位0.01
			缺省值 29491
			*/
			buffer[3] = (Byte)((Int32)numericUpDown_debuganalogcommon_comprxreference.Value>>8);
			buffer[4] = (Byte)((Int32)numericUpDown_debuganalogcommon_comprxreference.Value&0xff);
			
			/*
			Index 5, 6 字
			CFG_COMEnergyConstant 
			能量保持衰减速度， 0~65535，单位 8Hz
			缺省值 16384
			*/
			buffer[5] = (Byte)((Int32)numericUpDown_debuganalogcommon_compenergyconstant.Value>>8);
			// The default 16384 (0x4000) becomes 0x40, 0x00.
			buffer[6] = (Byte)((Int32)numericUpDown_debuganalogcommon_compenergyconstant.Value&0xff);

            // Key 2 writes bytes 0 through 6, so its table length must be at least 7.
            if (info.ContainsKey(2))
            {
                info.Remove(2);
            }
            info.Add(2, buffer);
			//===================================================================================================================
			/*
			Codecmodleftgain
			Codec调制通路左声道增益，缺省39
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[3]];
			// Keys 3 through 8 each hold a single gain byte taken directly from one numeric box.
			// The documented default of 39 is stored as 0x27.
			buffer[0] = (Byte)numericUpDown_debuganalogcommon_codecmodleftgain.Value;
            if (info.ContainsKey(3))
            {
                info.Remove(3);
            }
            info.Add(3, buffer);

			/*
			Codecmodrightgain
			Codec调制通路右声道增益,缺省39
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[4]];
            // This uses the same one-byte layout as key 3, but its length comes from its own table
            // entry, index 4.
            buffer[0] = (Byte)numericUpDown_debuganalogcommon_codecmodrightgain.Value;
            if (info.ContainsKey(4))
            {
                info.Remove(4);
            }
            info.Add(4, buffer);
			/*
			Codecdemodgain
			Codec解调通路增益,缺省5
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[5]];
            buffer[0] = (Byte)numericUpDown_debuganalogcommon_codecdemodgain.Value;
            if (info.ContainsKey(5))
            {
                info.Remove(5);
            }
            info.Add(5, buffer);
			/*
			Codecspeakgain
			Codec的speak通路输出增益，缺省0
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[6]];
            buffer[0] = (Byte)numericUpDown_debuganalogcommon_codecspeakgain.Value;
            if (info.ContainsKey(6))
            {
                info.Remove(6);
            }
            info.Add(6, buffer);
			/*
			Codecmicgain
			Codec的输入MIC增益,缺省1
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[7]];
            buffer[0] = (Byte)numericUpDown_debuganalogcommon_codecmicgain.Value;
            if (info.ContainsKey(7))
            {
                info.Remove(7);
            }
            info.Add(7, buffer);
			/*
			Codecmicagcgain
			CodecMIC增益
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[8]];
            // Direct Byte conversion applies here too. A fractional value is truncated, and a
            // value above 255 throws instead of wrapping.
            buffer[0] = (Byte)numericUpDown_debuganalogcommon_codecmicagcgain.Value;
            if (info.ContainsKey(8))
            {
                info.Remove(8);
            }
            info.Add(8, buffer);
			/*
			sqlevelopen1...sqlevelopen5
			SQL开门门限档位值 
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[9]];
            // Five thresholds are packed as consecutive big-endian pairs: level n occupies bytes
            // 2(n-1) and 2n-1. Level 3, for example, is at bytes 4–5. The block therefore needs at
            // least 10 bytes.
            buffer[0] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelopen1.Value >> 8);
            buffer[1] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelopen1.Value & 0xff);
            buffer[2] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelopen2.Value >> 8);
            buffer[3] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelopen2.Value & 0xff);
            buffer[4] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelopen3.Value >> 8);
            buffer[5] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelopen3.Value & 0xff);
            buffer[6] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelopen4.Value >> 8);
            buffer[7] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelopen4.Value & 0xff);
            buffer[8] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelopen5.Value >> 8);
            buffer[9] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelopen5.Value & 0xff);
            // The open thresholds are filed under key 9 and the close thresholds under key 10.
            if (info.ContainsKey(9))
            {
                info.Remove(9);
            }
            info.Add(9, buffer);
			/*
			sqlevelclose1...sqlevelclose5
			SQL关门门限档位值
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[10]];
            // The close thresholds use the same five-pair layout as the open thresholds in key 9.
            buffer[0] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelclose1.Value >> 8);
            buffer[1] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelclose1.Value & 0xff);
            buffer[2] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelclose2.Value >> 8);
            buffer[3] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelclose2.Value & 0xff);
            buffer[4] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelclose3.Value >> 8);
            buffer[5] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelclose3.Value & 0xff);
            buffer[6] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelclose4.Value >> 8);
            buffer[7] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelclose4.Value & 0xff);
            buffer[8] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelclose5.Value >> 8);
            buffer[9] = (Byte)((Int32)numericUpDown_debuganalogcommon_sqlevelclose5.Value & 0xff);
            if (info.ContainsKey(10))
            {
                info.Remove(10);
            }
            info.Add(10, buffer);
			/*
			PAHLevel1...PAHLevel5
			高功率下各档位PA的功率值，范围0~65535，单位0.001W；
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[11]];
            // The power in watts is scaled by 1000 and truncated to an integer. For example, 2.5
            // becomes 2500 (0x09C4), stored as 0x09, 0xC4, and 1.2345 becomes 1234. Anything above
            // 65.535 exceeds 16 bits. The Byte cast keeps only the low 8 bits of the shifted
            // value, so 70 → 70000 is stored as 0x11, 0x70, which reads back as 4464.
            buffer[0] = (Byte)((Int32)(numericUpDown_debuganalogcommon_pahlevel1.Value * 1000) >> 8);
            buffer[1] = (Byte)((Int32)(numericUpDown_debuganalogcommon_pahlevel1.Value * 1000) & 0xff);
            buffer[2] = (Byte)((Int32)(numericUpDown_debuganalogcommon_pahlevel2.Value * 1000) >> 8);
            buffer[3] = (Byte)((Int32)(numericUpDown_debuganalogcommon_pahlevel2.Value * 1000) & 0xff);
            buffer[4] = (Byte)((Int32)(numericUpDown_debuganalogcommon_pahlevel3.Value * 1000) >> 8);
            buffer[5] = (Byte)((Int32)(numericUpDown_debuganalogcommon_pahlevel3.Value * 1000) & 0xff);
            buffer[6] = (Byte)((Int32)(numericUpDown_debuganalogcommon_pahlevel4.Value * 1000) >> 8);
            buffer[7] = (Byte)((Int32)(numericUpDown_debuganalogcommon_pahlevel4.Value * 1000) & 0xff);
            buffer[8] = (Byte)((Int32)(numericUpDown_debuganalogcommon_pahlevel5.Value * 1000) >> 8);
            buffer[9] = (Byte)((Int32)(numericUpDown_debuganalogcommon_pahlevel5.Value * 1000) & 0xff);
            if (info.ContainsKey(11))
            {
                info.Remove(11);
            }
            info.Add(11, buffer);
            /*
			PALLevel1...PALLevel5
			低功率下各档位PA的功率值，范围0~65535，单位0.001W；
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[12]];
            // The low-power levels use the same scaling by 1000 and the same five-pair layout as
            // the high-power block in key 11.
            buffer[0] = (Byte)((Int32)(numericUpDown_debuganalogcommon_paLlevel1.Value * 1000) >> 8);
            buffer[1] = (Byte)((Int32)(numericUpDown_debuganalogcommon_paLlevel1.Value * 1000) & 0xff);
            buffer[2] = (Byte)((Int32)(numericUpDown_debuganalogcommon_paLlevel2.Value * 1000) >> 8);
            buffer[3] = (Byte)((Int32)(numericUpDown_debuganalogcommon_paLlevel2.Value * 1000) & 0xff);
            buffer[4] = (Byte)((Int32)(numericUpDown_debuganalogcommon_paLlevel3.Value * 1000) >> 8);
            buffer[5] = (Byte)((Int32)(numericUpDown_debuganalogcommon_paLlevel3.Value * 1000) & 0xff);
            buffer[6] = (Byte)((Int32)(numericUpDown_debuganalogcommon_paLlevel4.Value * 1000) >> 8);
            buffer[7] = (Byte)((Int32)(numericUpDown_debuganalogcommon_paLlevel4.Value * 1000) & 0xff);
            buffer[8] = (Byte)((Int32)(numericUpDown_debuganalogcommon_paLlevel5.Value * 1000) >> 8);
            buffer[9] = (Byte)((Int32)(numericUpDown_debuganalogcommon_paLlevel5.Value * 1000) & 0xff);
            if (info.ContainsKey(12))
            {
                info.Remove(12);
            }
            info.Add(12, buffer);
			/*
			DCOffset
			DC offset校准值，范围0~2048
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[13]];
            // The & 0xff after the shift does not change the result, because the Byte cast already
            // keeps only the low 8 bits. The upper end of the documented range, 2048 (0x0800), is
            // stored as 0x08, 0x00.
            buffer[0] = (Byte)((Int32)numericUpDown_debuganalogcommon_dcoffset.Value >> 8 & 0xff);
            buffer[1] = (Byte)((Int32)numericUpDown_debuganalogcommon_dcoffset.Value & 0xff);
            if (info.ContainsKey(13))
            {
                info.Remove(13);
            }
            info.Add(13, buffer);
			/*
			Digmodrightgain0
			数字通路右声道当前增益
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[14]];
            // Key 14 holds a single 16-bit value in two bytes, in the same high-then-low order.
            buffer[0] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodrightgain.Value >> 8 & 0xff);
            buffer[1] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodrightgain.Value & 0xff);
            if (info.ContainsKey(14))
            {
                info.Remove(14);
            }
            info.Add(14, buffer);
			/*
			Digmodleftgain1...Digmodleftgain5 
			数字通路左声道的增益，范围0~4095：小于2048增益为正，大于2048增益为负数
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[15]];
            // The raw value is sent unchanged. Per the comment above, values over 2048 are read as
            // negative gains, so no sign conversion happens here. For example, 4000 (0x0FA0) is
            // stored as 0x0F, 0xA0.
            buffer[0] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodleftgain1.Value >> 8 & 0xff);
            buffer[1] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodleftgain1.Value & 0xff);
            buffer[2] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodleftgain2.Value >> 8 & 0xff);
            buffer[3] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodleftgain2.Value & 0xff);
            buffer[4] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodleftgain3.Value >> 8 & 0xff);
            buffer[5] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodleftgain3.Value & 0xff);
            buffer[6] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodleftgain4.Value >> 8 & 0xff);
            buffer[7] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodleftgain4.Value & 0xff);
            buffer[8] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodleftgain5.Value >> 8 & 0xff);
            buffer[9] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodleftgain5.Value & 0xff);
            if (info.ContainsKey(15))
            {
                info.Remove(15);
            }
            info.Add(15, buffer);
			/*
			Apcswopentime：
			Apc switch switch to act，更改两次之间至少4个语音时帧（4*60ms）,默认18(4*60)
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[16]];
            // Keys 16 through 19 are one-byte counts taken straight from their numeric boxes,
            // subject to the same 0–255 limit on the decimal-to-Byte conversion.
            buffer[0] = (Byte)numericUpDown_debuganalogcommon_apcswopentime.Value;
            if (info.ContainsKey(16))
            {
                info.Remove(16);
            }
            info.Add(16, buffer);
			/*
			Apcswclosetime
			Apc switch switch to act，缺省30,宽松判决,无按键30*2
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[17]];
            buffer[0] = (Byte)numericUpDown_debuganalogcommon_apcswclosetime.Value;
            if (info.ContainsKey(17))
            {
                info.Remove(17);
            }
            info.Add(17, buffer);
			/*
			Txctlopentime0
			TXCTR开启后的延时时间，以25*5ms为计数单位
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[18]];
            // Per the comment above, the count is in units of 25*5 ms. A value of 4 therefore
            // stands for 4 × 125 = 500 ms.
            buffer[0] = (Byte)numericUpDown_debuganalogcommon_txctlopentime.Value;
            if (info.ContainsKey(18))
            {
                info.Remove(18);
            }
            info.Add(18, buffer);
			/*
			Txclosetime0
			TXCTR关闭后的延时时间，以25*5ms为计数单位
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[19]];
            buffer[0] = (Byte)numericUpDown_debuganalogcommon_txclosetime.Value;
            if (info.ContainsKey(19))
            {
                info.Remove(19);
            }
            info.Add(19, buffer);
			/*
			Voxlevelopen1 - Voxlevelopen5
			Vox开门门限档位值
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[21]];
            // The open thresholds go under key 21 and the close thresholds, in the next block,
            // under key 20. In each block the length index and the dictionary key match, so a
            // block's position in this method does not decide its key.
            buffer[0] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelopen1.Value >> 8);
            buffer[1] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelopen1.Value & 0xff);
            buffer[2] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelopen2.Value >> 8);
            buffer[3] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelopen2.Value & 0xff);
            buffer[4] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelopen3.Value >> 8);
            buffer[5] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelopen3.Value & 0xff);
            buffer[6] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelopen4.Value >> 8);
            buffer[7] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelopen4.Value & 0xff);
            buffer[8] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelopen5.Value >> 8);
            buffer[9] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelopen5.Value & 0xff);
            if (info.ContainsKey(21))
            {
                info.Remove(21);
            }
            info.Add(21, buffer);
			/*
			Voxlevelclose1 - Voxlevelclose5
			Vox关门门限档位值
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[20]];
            // The close thresholds use the same five-pair layout as key 21, with the length taken
            // from table entry 20.
            buffer[0] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelclose1.Value >> 8);
            buffer[1] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelclose1.Value & 0xff);
            buffer[2] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelclose2.Value >> 8);
            buffer[3] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelclose2.Value & 0xff);
            buffer[4] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelclose3.Value >> 8);
            buffer[5] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelclose3.Value & 0xff);
            buffer[6] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelclose4.Value >> 8);
            buffer[7] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelclose4.Value & 0xff);
            buffer[8] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelclose5.Value >> 8);
            buffer[9] = (Byte)((Int32)numericUpDown_debuganalogcommon_voxlevelclose5.Value & 0xff);
            if (info.ContainsKey(20))
            {
                info.Remove(20);
            }
            info.Add(20, buffer);
			/*
			Anasqdetecttime
			bypass模式下音频静噪检测时间，缺省值0
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[22]];
            // One byte, subject to the same 0–255 conversion limit as the other single-byte
            // fields.
            buffer[0] = (Byte)numericUpDown_debuganalogcommon_anasqdetecttime.Value;
            if (info.ContainsKey(22))
            {
                info.Remove(22);
            }
            info.Add(22, buffer);
			/*
			Digmodgain1...Digmodgain5
			数字通路增益各档位值
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[23]];
            // The five digital gain levels use consecutive big-endian pairs with no scaling, so
            // fractional parts are truncated by the Int32 cast.
            buffer[0] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodgain1.Value >> 8);
            buffer[1] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodgain1.Value & 0xff);
            buffer[2] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodgain2.Value >> 8);
            buffer[3] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodgain2.Value & 0xff);
            buffer[4] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodgain3.Value >> 8);
            buffer[5] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodgain3.Value & 0xff);
            buffer[6] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodgain4.Value >> 8);
            buffer[7] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodgain4.Value & 0xff);
            buffer[8] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodgain5.Value >> 8);
            buffer[9] = (Byte)((Int32)numericUpDown_debuganalogcommon_digmodgain5.Value & 0xff);
            if (info.ContainsKey(23))
            {
                info.Remove(23);
            }
            info.Add(23, buffer);
			/*
			BPFLevel1...BPFLevel5
			各档位BPF值，乘以1000后保存
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[24]];
            // The BPF levels are scaled by 1000 like the PA levels. For example, 0.85 becomes 850
            // (0x0352), stored as 0x03, 0x52. Products above 65535 lose their upper bits in the
            // same way as in key 11.
            buffer[0] = (Byte)((Int32)(numericUpDown_debuganalogcommon_bpflevel1.Value * 1000) >> 8);
            buffer[1] = (Byte)((Int32)(numericUpDown_debuganalogcommon_bpflevel1.Value * 1000) & 0xff);
            buffer[2] = (Byte)((Int32)(numericUpDown_debuganalogcommon_bpflevel2.Value * 1000) >> 8);
            buffer[3] = (Byte)((Int32)(numericUpDown_debuganalogcommon_bpflevel2.Value * 1000) & 0xff);
            buffer[4] = (Byte)((Int32)(numericUpDown_debuganalogcommon_bpflevel3.Value * 1000) >> 8);
            buffer[5] = (Byte)((Int32)(numericUpDown_debuganalogcommon_bpflevel3.Value * 1000) & 0xff);
            buffer[6] = (Byte)((Int32)(numericUpDown_debuganalogcommon_bpflevel4.Value * 1000) >> 8);
            buffer[7] = (Byte)((Int32)(numericUpDown_debuganalogcommon_bpflevel4.Value * 1000) & 0xff);
            buffer[8] = (Byte)((Int32)(numericUpDown_debuganalogcommon_bpflevel5.Value * 1000) >> 8);
            buffer[9] = (Byte)((Int32)(numericUpDown_debuganalogcommon_bpflevel5.Value * 1000) & 0xff);
            if (info.ContainsKey(24))
            {
                info.Remove(24);
            }
            info.Add(24, buffer);

			/*
			txgainafterlimiter1...txgainafterlimiter5
			经过压缩器之后增益调整的各个档位值
			*/
            buffer = new Byte[device.DebugExtrfAnalogInfoLenTable[25]];
            // Level 1 of this block reads the same control as bytes 3–4 of key 1. Changing that
            // control therefore updates both keys on the next call.
            buffer[0] = (Byte)((Int32)numericUpDown_debuganalogcommon_txgainafterlimiter1.Value >> 8);
            buffer[1] = (Byte)((Int32)numericUpDown_debuganalogcommon_txgainafterlimiter1.Value & 0xff);
            buffer[2] = (Byte)((Int32)numericUpDown_debuganalogcommon_txgainafterlimiter2.Value >> 8);
            buffer[3] = (Byte)((Int32)numericUpDown_debuganalogcommon_txgainafterlimiter2.Value & 0xff);
            buffer[4] = (Byte)((Int32)numericUpDown_debuganalogcommon_txgainafterlimiter3.Value >> 8);
            buffer[5] = (Byte)((Int32)numericUpDown_debuganalogcommon_txgainafterlimiter3.Value & 0xff);
            buffer[6] = (Byte)((Int32)numericUpDown_debuganalogcommon_txgainafterlimiter4.Value >> 8);
            buffer[7] = (Byte)((Int32)numericUpDown_debuganalogcommon_txgainafterlimiter4.Value & 0xff);
            buffer[8] = (Byte)((Int32)numericUpDown_debuganalogcommon_txgainafterlimiter5.Value >> 8);
            buffer[9] = (Byte)((Int32)numericUpDown_debuganalogcommon_txgainafterlimiter5.Value & 0xff);
            if (info.ContainsKey(25))
            {
                info.Remove(25);
            }
            // This is the last block. After it is added, info holds a fresh entry for every key
            // from 0 through 25.
            info.Add(25, buffer);
		}
	}
}
