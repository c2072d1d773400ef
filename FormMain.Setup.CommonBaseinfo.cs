/*
 * Reads the common base-info controls of the main form and packs each setting into a byte buffer,
 * stored in the caller's dictionary under its info index. Most buffer sizes come from
 * device.CommonBaseInfoLenTable. Text fields are stored as a count byte followed by their bytes,
 * and groups of check boxes are packed bit by bit into single bytes. Combination-key slots are
 * built by CommonBaseInof_CombinKeyViewToBytes and quick-call settings by
 * CommonBaseinfoQuicklyCall_ViewToSave. When bit 0x0200 of programe_f1type is set, a date string
 * and two password blocks also go into the EncryptionInfo dictionary. Several password text boxes
 * are rewritten in place before they are read, so saving can change what the form shows.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ZALRIVIA.EvriRix
{
    partial class FormMain
    {
    /// <summary>
    /// Writes keys 0–29, 31–33 and, depending on device.key_max_num, 35–38. Every key is removed
    /// before it is added, so calling this again over the same dictionary replaces entries instead
    /// of making Dictionary.Add throw on a duplicate key.
    /// </summary>
    private void CommonBaseinfo_ViewToSave(Dictionary<byte, byte[]> info)
    {
        Byte[] buff;

        /////////////////////////////////////
        //info0 基本信息之对讲台产品编号

        buff = new byte[(int)device.CommonBaseInfoLenTable[0]];
        char[] SN_char;

        // ToCharArray yields UTF-16 code units, and each one is cut to its low byte when stored,
        // so only characters below 256 keep their value.
        SN_char = (char[])this.textBox_baseinfo_sn.Text.ToCharArray();

        // Byte 0 is the character count and the characters follow from byte 1. For example, "AB12"
        // gives 4, then 'A', 'B', '1', '2' in bytes 1–4. The text must be at least one shorter
        // than the table length, or the indexing throws IndexOutOfRangeException.
        buff[0] = (byte)SN_char.Length;
        for (int i = 0; i < SN_char.Length; i++)
        {
            buff[1 + i] = (byte)(SN_char[i]);
        }

        // Remove-then-Add replaces any entry left from an earlier save of the same key.
        if (info.ContainsKey(0))
        { info.Remove(0); }
        info.Add(0, buff);

        /////////////////////////////////////
        //info1 基本信息之对讲产品id

        buff = new byte[(int)device.CommonBaseInfoLenTable[1]];
        char[] ID_char;

        // Same count-prefixed layout as key 0, filled from the radio name box.
        ID_char = (char[])textBox_baseinfo_radioname.Text.ToCharArray();

        buff[0] = (byte)ID_char.Length;
        for (int i = 0; i < ID_char.Length; i++)
        {
            buff[1 + i] = (byte)(ID_char[i]);
        }

        if (info.ContainsKey(1))
        { info.Remove(1); }
        info.Add(1, buff);

        /////////////////////////////////////
        //info2 基本信息之多机编号

        buff = new byte[(int)device.CommonBaseInfoLenTable[2]];
        char[] MN_char;

        // Same count-prefixed layout, filled from the radio number box.
        MN_char = (char[])textBox_baseinfo_radionum.Text.ToCharArray();

        buff[0] = (byte)MN_char.Length;
        for (int i = 0; i < MN_char.Length; i++)
        {
            buff[1 + i] = (byte)(MN_char[i]);
        }

        if (info.ContainsKey(2))
        { info.Remove(2); }
        info.Add(2, buff);

        /////////////////////////////////////
        //info3 基本信息之对讲产品提示音

        buff = new byte[(int)device.CommonBaseInfoLenTable[3]];

        // No control feeds key 3, so it is always saved as an all-zero buffer.
        buff[0] = 0;

        if (info.ContainsKey(3))
        { info.Remove(3); }
        info.Add(3, buff);

        /////////////////////////////////////
        //info5 基本信息之软件硬件版本号

        buff = new byte[(int)device.CommonBaseInfoLenTable[5]];
        char[] bbver_char;

        // Version strings use the same count-prefixed one-byte-per-character layout as key 0.
        bbver_char = (char[])textBox_baseinfo_bbver.Text.ToCharArray();

        buff[0] = (byte)bbver_char.Length;
        for (int i = 0; i < bbver_char.Length; i++)
        {
            buff[1 + i] = (byte)(bbver_char[i]);
        }

        if (info.ContainsKey(5))
        { info.Remove(5); }
        info.Add(5, buff);

        /////////////////////////////////////
        //info6 基本信息之mcu版本号
        buff = new byte[(int)device.CommonBaseInfoLenTable[6]];
        char[] mcuver_char;

        // Same layout as the version string above, filled from the MCU version box.
        mcuver_char = (char[])textBox_baseinfo_mcuver.Text.ToCharArray();

        buff[0] = (byte)mcuver_char.Length;
        for (int i = 0; i < mcuver_char.Length; i++)
        {
            buff[1 + i] = (byte)(mcuver_char[i]);
        }

        if (info.ContainsKey(6))
        { info.Remove(6); }
        info.Add(6, buff);

        /////////////////////////////////////
        //info7 基本信息之一
        //byte 0:
        //bit0: 语言
        //bit1: 远程开关
        //bit2: 监听
        //bit3: 远程遥控
        //bit5: 声控耳机
        //bit6: 线控耳机
        //byte 1:
        //bit2: 录音密码(0:关;1:开)
        buff = new byte[(int)device.CommonBaseInfoLenTable[7]];

        // Byte 0 is rebuilt from zero, so bits 4 and 7 always stay clear.
        buff[0] = 0;

        // With rfVersion set, the language bit follows the combo box (index 1 sets bit0).
        // Otherwise it follows the build language, and only EN sets it.
        if(rfVersion)
            buff[0] |= (this.comboBox_baseinfo_languge.SelectedIndex == 1) ? (byte)0x01 : (byte)0x00;   
        else
        {
            if (versionLanguage == LanguageEnum.EN)
                buff[0] |= 0x01;
            else
                buff[0] |= 0x00;
        }
        
        // Bits 1–3 follow the remote switch, monitor and remote control check boxes in that order.
        buff[0] |= (this.checkBox_baseinfo_remoteendisa.Checked) ? (byte)0x02 : (byte)0x00;
        buff[0] |= (this.checkBox_baseinfo_monitor_en.Checked) ? (byte)0x04 : (byte)0x00;
        buff[0] |= (this.checkBox_baseinfo_remote_ugen.Checked) ? (byte)0x08 : (byte)0x00;
        
        // Cable headset sets bit6 (0x40) and voice-controlled headset sets bit5 (0x20), matching
        // the bit list above.
        buff[0] |= (this.checkBox_baseinfo_cableheadset.Checked) ? (byte)0x40 : (byte)0x00;
        buff[0] |= (this.checkBox_baseinfo_voxheadset.Checked)? (byte)0x20 : (byte)0x00;

        // buff[1] is still zero from allocation, so bit2 is the only bit of byte 1 that can end up
        // set. This needs the table length for key 7 to be at least 2.
        buff[1] |= (this.checkBox_RECORD_EXTRAL_PASSWORD_en.Checked ? (byte)0x04:(byte)0x00);
        if (info.ContainsKey(7))
        { info.Remove(7); }
        info.Add(7, buff);

        /////////////////////////////////////
        //info8 基本信息之别名


        String ss = this.textBox_baseinfo_radioalias.Text;

        // The alias is encoded as UTF-16 little-endian, two bytes per character, so byte 0 counts
        // bytes, not characters. For example, "Ab" gives 4, then 0x41 0x00 0x62 0x00.
        byte[] alias_bytes = Encoding.Unicode.GetBytes(ss);

        buff = new byte[(int)device.CommonBaseInfoLenTable[8]];

        buff[0] = (byte)alias_bytes.Length;
        for (int i = 0; i < alias_bytes.Length; i++)
            buff[i + 1] = alias_bytes[i];

        if (info.ContainsKey(8))
        { info.Remove(8); }
        info.Add(8, buff);

       

        /////////////////////////////////////
        //info9 基本信息之低电报警电平

        buff = new byte[(int)device.CommonBaseInfoLenTable[9]];

        // The combo's SelectedIndex is stored, not its displayed text, so the item order in the
        // combo must match the device codes.
        buff[0] = (byte)comboBox_baseinfo_pwrsavelevel.SelectedIndex;

        if (info.ContainsKey(9))
        { info.Remove(9); }
        info.Add(9, buff);

        /////////////////////////////////////
        //info10   基本信息之发射间等待时间

        buff = new byte[(int)device.CommonBaseInfoLenTable[10]];

        // NumericUpDown.Value is a decimal. Its explicit cast to byte throws OverflowException
        // outside 0–255, so the control's range has to stay within that.
        buff[0] = (byte)numericUpDown_baseinfo_pwrsavewaittime.Value;

        if (info.ContainsKey(10))
        { info.Remove(10); }
        info.Add(10, buff);

        /////////////////////////////////////
        //info11  基本信息之vox灵敏度

        buff = new byte[(int)device.CommonBaseInfoLenTable[11]];

        buff[0] = (byte)comboBox_baseinfo_voxlevel.SelectedIndex;

        if (info.ContainsKey(11))
        { info.Remove(11); }
        info.Add(11, buff);

        /////////////////////////////////////
        //info12  基本信息之远程消耗次数

        buff = new byte[(int)device.CommonBaseInfoLenTable[12]];

        buff[0] = (byte)comboBox_baseinfo_remote_ug_times.SelectedIndex;

        if (info.ContainsKey(12))
        { info.Remove(12); }
        info.Add(12, buff);


        /////////////////////////////////////
        //info13  基本信息之语音调试串口
        buff = new byte[(int)device.CommonBaseInfoLenTable[13]];

        // When bit 0x0020 of programe_f1type is clear, the debug-port choice is forced to 0
        // whatever the combo shows.
        if ((this.programe_f1type & 0X0020) == 0)
        {
            buff[0] = 0;
        }
        else
        {
            buff[0] = (byte)comboBox_baseinfo_uartdebugsel.SelectedIndex;
        }
        

        if (info.ContainsKey(13))
        { info.Remove(13); }
        info.Add(13, buff);




        /////////////////////////////////////
        //info4  基本信息之频段频点选择寄存器

        buff = new byte[(int)device.CommonBaseInfoLenTable[4]];

        // Unlike its neighbours, key 4 is taken from the freq_range field rather than from a
        // control on this tab.
        buff[0] = freq_range;


        if (info.ContainsKey(4))
        { info.Remove(4); }
        info.Add(4, buff);

        /////////////////////////////////////
        //info14  基本信息之快捷按键功能1
        //bit7~bit0
        buff = new byte[(int)device.CommonBaseInfoLenTable[14]];

        // The combo index selects a name in CTLKEY_STR_SHORT_PRESS, and
        // FuncKeyViewIndexToFuncIndex turns that name into the stored function code. Keys 1, 3 and
        // 4 use this short-press list.
        buff[0] = device.FuncKeyViewIndexToFuncIndex(CTLKEY_STR_SHORT_PRESS[comboBox_baseinfo_funckey1.SelectedIndex]);


        if (info.ContainsKey(14))
        { info.Remove(14); }
        info.Add(14, buff);

        /////////////////////////////////////
        //info15  基本信息之快捷按键功能2
        //bit7~bit0
        buff = new byte[(int)device.CommonBaseInfoLenTable[15]];

        // Key 2 looks its combo index up in CTLKEY_STR instead of the short-press list, as key 5
        // does further down.
        buff[0] = device.FuncKeyViewIndexToFuncIndex(CTLKEY_STR[comboBox_baseinfo_funckey2.SelectedIndex]);


        if (info.ContainsKey(15))
        { info.Remove(15); }
        info.Add(15, buff);


        /////////////////////////////////////
        //info16  基本信息之快捷按键功能3
        //bit7~bit0
        buff = new byte[(int)device.CommonBaseInfoLenTable[16]];

        buff[0] = device.FuncKeyViewIndexToFuncIndex(CTLKEY_STR_SHORT_PRESS[comboBox_baseinfo_funckey3.SelectedIndex]);

        if (info.ContainsKey(16))
        { info.Remove(16); }
        info.Add(16, buff);

        /////////////////////////////////////
        //info17  基本信息之快捷按键功能4
        //bit7~bit0
        buff = new byte[(int)device.CommonBaseInfoLenTable[17]];

        buff[0] = device.FuncKeyViewIndexToFuncIndex(CTLKEY_STR_SHORT_PRESS[comboBox_baseinfo_funckey4.SelectedIndex]);

        if (info.ContainsKey(17))
        { info.Remove(17); }
        info.Add(17, buff);


        /////////////////////////////////////
        //info18  基本信息之组合按键功能1
        //bit7~bit0－－>键码


        buff = new byte[6];
        // Keys 18–23 are combination-key slots 1–6. Each slot takes the first of the six
        // combination-key rows whose function combo selects that slot number. If no row selects
        // it, the slot keeps a zeroed 6-byte buffer. For example, if rows 3 and 5 both select 1,
        // row 3 fills key 18 and row 5 is not used for it.
        if (this.comboBox_baseinfo_combinkey1_funcsel.SelectedIndex == 1)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(1);
        }
        else if (this.comboBox_baseinfo_combinkey2_funcsel.SelectedIndex == 1)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(2);
        }
        else if (this.comboBox_baseinfo_combinkey3_funcsel.SelectedIndex == 1)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(3);
        }
        else if (this.comboBox_baseinfo_combinkey4_funcsel.SelectedIndex == 1)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(4);
        }
        else if (this.comboBox_baseinfo_combinkey5_funcsel.SelectedIndex == 1)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(5);
        }
        else if (this.comboBox_baseinfo_combinkey6_funcsel.SelectedIndex == 1)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(6);
        }


        if (info.ContainsKey(18))
        { info.Remove(18); }
        info.Add(18, buff);



        /////////////////////////////////////
        //info19  基本信息之组合按键功能2
        //bit7~bit0－－>键码

        buff = new byte[6];
        // Same search as key 18, for rows whose function combo selects 2.
        if (this.comboBox_baseinfo_combinkey1_funcsel.SelectedIndex == 2)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(1);
        }
        else if (this.comboBox_baseinfo_combinkey2_funcsel.SelectedIndex == 2)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(2);
        }
        else if (this.comboBox_baseinfo_combinkey3_funcsel.SelectedIndex == 2)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(3);
        }
        else if (this.comboBox_baseinfo_combinkey4_funcsel.SelectedIndex == 2)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(4);
        }
        else if (this.comboBox_baseinfo_combinkey5_funcsel.SelectedIndex == 2)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(5);
        }
        else if (this.comboBox_baseinfo_combinkey6_funcsel.SelectedIndex == 2)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(6);
        }


        if (info.ContainsKey(19))
        { info.Remove(19); }
        info.Add(19, buff);


        /////////////////////////////////////
        //info20  基本信息之组合按键功能3
        //bit7~bit0－－>键码

        buff = new byte[6];
        // Same search for slot 3.
        if (this.comboBox_baseinfo_combinkey1_funcsel.SelectedIndex == 3)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(1);
        }
        else if (this.comboBox_baseinfo_combinkey2_funcsel.SelectedIndex == 3)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(2);
        }
        else if (this.comboBox_baseinfo_combinkey3_funcsel.SelectedIndex == 3)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(3);
        }
        else if (this.comboBox_baseinfo_combinkey4_funcsel.SelectedIndex == 3)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(4);
        }
        else if (this.comboBox_baseinfo_combinkey5_funcsel.SelectedIndex == 3)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(5);
        }
        else if (this.comboBox_baseinfo_combinkey6_funcsel.SelectedIndex == 3)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(6);
        }


        if (info.ContainsKey(20))
        { info.Remove(20); }
        info.Add(20, buff);

        /////////////////////////////////////
        //info21  基本信息之组合按键功能4
        //bit7~bit0－－>键码

        buff = new byte[6];
        // Same search for slot 4.
        if (this.comboBox_baseinfo_combinkey1_funcsel.SelectedIndex == 4)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(1);
        }
        else if (this.comboBox_baseinfo_combinkey2_funcsel.SelectedIndex == 4)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(2);
        }
        else if (this.comboBox_baseinfo_combinkey3_funcsel.SelectedIndex == 4)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(3);
        }
        else if (this.comboBox_baseinfo_combinkey4_funcsel.SelectedIndex == 4)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(4);
        }
        else if (this.comboBox_baseinfo_combinkey5_funcsel.SelectedIndex == 4)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(5);
        }
        else if (this.comboBox_baseinfo_combinkey6_funcsel.SelectedIndex == 4)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(6);
        }


        if (info.ContainsKey(21))
        { info.Remove(21); }
        info.Add(21, buff);

        /////////////////////////////////////
        //info22  基本信息之组合按键功能5
        //bit7~bit0－－>键码

        buff = new byte[6];
        // Same search for slot 5.
        if (this.comboBox_baseinfo_combinkey1_funcsel.SelectedIndex == 5)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(1);
        }
        else if (this.comboBox_baseinfo_combinkey2_funcsel.SelectedIndex == 5)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(2);
        }
        else if (this.comboBox_baseinfo_combinkey3_funcsel.SelectedIndex == 5)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(3);
        }
        else if (this.comboBox_baseinfo_combinkey4_funcsel.SelectedIndex == 5)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(4);
        }
        else if (this.comboBox_baseinfo_combinkey5_funcsel.SelectedIndex == 5)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(5);
        }
        else if (this.comboBox_baseinfo_combinkey6_funcsel.SelectedIndex == 5)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(6);
        }


        if (info.ContainsKey(22))
        { info.Remove(22); }
        info.Add(22, buff);


        /////////////////////////////////////
        //info23  基本信息之组合按键功能6
        //bit7~bit0

        buff = new byte[6];
        // Same search for slot 6. A row set to 0 or to any value above 6 is never stored in any
        // slot.
        if (this.comboBox_baseinfo_combinkey1_funcsel.SelectedIndex == 6)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(1);
        }
        else if (this.comboBox_baseinfo_combinkey2_funcsel.SelectedIndex == 6)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(2);
        }
        else if (this.comboBox_baseinfo_combinkey3_funcsel.SelectedIndex == 6)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(3);
        }
        else if (this.comboBox_baseinfo_combinkey4_funcsel.SelectedIndex == 6)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(4);
        }
        else if (this.comboBox_baseinfo_combinkey5_funcsel.SelectedIndex == 6)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(5);
        }
        else if (this.comboBox_baseinfo_combinkey6_funcsel.SelectedIndex == 6)
        {
            buff = CommonBaseInof_CombinKeyViewToBytes(6);
        }


        if (info.ContainsKey(23))
        { info.Remove(23); }
        info.Add(23, buff);

        /////////////////////////////////////
        //info24  基本信息之声音控制
        //byte 0
        //bit0: 静噪时关闭接收提示音（0：关  默认  1：开）
        //bit1: 数字通话声音（0: 关  1： 开）
        //bit2: 数字呼叫结束声音  (0: 关  1： 开）
        //bit3: 模拟通话声音（0： 关  1： 开）
        //bit4: 按键音（0： 关  1： 开）
        //bit5: 开机声音（0：关  1： 开）
        //bit6: 频道切换声音（0：关  1：开）
        //bit7: (0:关  1:开)发射结束声音

        //byte 1
        //bit0: 欠压告警音(0：关 1：开)
        //bit1: 短信发送成功(0：关 1：开)
        //bit2: 短信发送失败(0：关 1：开)
        //bit3: 短信接收成功(0：关 1：开)
        //bit4: 模拟业务通话结束(0：关 1：开)


        buff = new byte[(int)device.CommonBaseInfoLenTable[24]];

        buff[0] = 0;
        // Bit0 is set for any silence-control choice except the first, so every later item counts
        // as "on".
        buff[0] |= (this.comboBox_baseinfo_sliencectl.SelectedIndex > 0) ? (byte)0x01 : (byte)0x00;
        buff[0] |= (this.checkBox_baseinfo_digitalcall_sounden.Checked) ? (byte)0x02 : (byte)0x00;
        buff[0] |= (this.checkBox_baseinfo_digitalcallendsound_en.Checked) ? (byte)0x04 : (byte)0x00;
        buff[0] |= (this.checkBox_baseinfo_anacall_sounden.Checked) ? (byte)0x08 : (byte)0x00;
        buff[0] |= (this.checkBox_baseinfo_keysound_en.Checked) ? (byte)0x10 : (byte)0x00;
        buff[0] |= (this.checkBox_baseinfo_pwronsound_en.Checked) ? (byte)0x20 : (byte)0x00;
        buff[0] |= (this.checkBox_baseinfo_chshsound_en.Checked) ? (byte)0x40 : (byte)0x00;
        buff[0] |= (this.checkBox_baseinfo_trastoutsound_en.Checked) ? (byte)0x80 : (byte)0x00;

        // Byte 1 is cleared and only bits 0–4 are driven, leaving bits 5–7 zero.
        buff[1] = 0;
        buff[1] |= (this.checkBox_baseinfo_lowpwrsound_en.Checked) ? (byte)0x01 : (byte)0x00;
        buff[1] |= (this.checkBox_baseinfo_smsgtxoksound_en.Checked) ? (byte)0x02 : (byte)0x00;
        buff[1] |= (this.checkBox_baseinfo_smsgtxfailsound_en.Checked) ? (byte)0x04 : (byte)0x00;
        buff[1] |= (this.checkBox_baseinfo_smsgrxoksound_en.Checked) ? (byte)0x08 : (byte)0x00;
        buff[1] |= (this.checkBox_baseinfo_analogcallendsound_en.Checked) ? (byte)0x10 : (byte)0x00;

        if (info.ContainsKey(24))
        { info.Remove(24); }
        info.Add(24, buff);


        /////////////////////////////////////
        //info25  基本信息之低电报警周期

        buff = new byte[(int)device.CommonBaseInfoLenTable[25]];

        buff[0] = (byte)numericUpDown_baseinfo_lowpwrsoundtime.Value;


        if (info.ContainsKey(25))
        { info.Remove(25); }
        info.Add(25, buff);

        /////////////////////////////////////
        //info26  基本信息之远程遥控声音时间

        buff = new byte[(int)device.CommonBaseInfoLenTable[26]];

        buff[0] = (byte)numericUpDown_baseinfo_ugsoundtime.Value;


        if (info.ContainsKey(26))
        { info.Remove(26); }
        info.Add(26, buff);

        /////////////////////////////////////
        //info27 基本信息之led灯显控制
        //bit0: TX指示灯(0:关  1:开)
        //bit1: RX指示灯(0:关  1:开)
        //bit2: 扫描指示灯(0:关  1:开)
        //bit3: 频道切换指示灯(0:关  1:开)
        //bit4: 开机指示灯(0:关  1:开)
        //bit5: 载波指示灯(0:关  1:开)
        //bit6: 通话计时结束指示灯(0:关  1:开)

        buff = new byte[(int)device.CommonBaseInfoLenTable[27]];

        // Only bits 0–6 are driven, so bit7 of the LED byte is always 0.
        buff[0] = 0;
        buff[0] |= (this.checkBox_baseinfo_txled_en.Checked) ? (byte)0x01 : (byte)0x00;
        buff[0] |= (this.checkBox_baseinfo_rxled_en.Checked) ? (byte)0x02 : (byte)0x00; 
        buff[0] |= (this.checkBox_baseinfo_scanled_en.Checked) ? (byte)0x04 : (byte)0x00;
        buff[0] |= (this.checkBox_baseinfo_chswitchled_en.Checked) ? (byte)0x08 : (byte)0x00;
        buff[0] |= (this.checkBox_baseinfo_pwronled_en.Checked) ? (byte)0x10 : (byte)0x00;
        buff[0] |= (this.checkBox_baseinfo_carrierled_en.Checked) ? (byte)0x20 : (byte)0x00;
        buff[0] |= (this.checkBox_baseinfo_callhangtimeled_en.Checked) ? (byte)0x40 : (byte)0x00;

        if (info.ContainsKey(27))
        { info.Remove(27); }
        info.Add(27, buff);


        /////////////////////////////////////
        //info28 基本信息之背光显灯控制
        //byte0: 背光模式
        //byte1: 背光时间
        buff = new byte[(int)device.CommonBaseInfoLenTable[28]];

        // Byte 0 is the backlight mode index and byte 1 the backlight time taken from the spinner.
        buff[0] = (byte)comboBox_baseinfo_backlight.SelectedIndex;
        buff[1] = (byte)numericUpDown_baseinfo_backlight_times.Value;


        if (info.ContainsKey(28))
        { info.Remove(28); }
        info.Add(28, buff);

        /////////////////////////////////////
        //info29 区段块数
        buff = new byte[(int)device.CommonBaseInfoLenTable[29]];

        // Stores the boot zone combo index directly.
        buff[0] = (byte)(this.comboBox_baseinfo_bootzonenum.SelectedIndex);

        if (info.ContainsKey(29))
        { info.Remove(29); }
        info.Add(29, buff);



        ////////////////////////////////////////////////////////
        //设置快速呼叫
        CommonBaseinfoQuicklyCall_ViewToSave();

        /////////////////////////////////////
        //info32 一线制再生

        buff = new byte[(int)device.CommonBaseInfoLenTable[32]];

        // Byte 0 is the enable flag. Byte 1 is the response-time index plus one, so the first item
        // is stored as 1. Bytes 2 and 3 are raw combo indices.
        buff[0] = checkBox_baseinfo_lonework_en.Checked ? (byte)1 : (byte)0;
        buff[1] = (byte)(this.comboBox_baseinfo_lonework_rsptime.SelectedIndex + 1);
        buff[2] = (byte)this.comboBox_baseinfo_lonework_remindertime.SelectedIndex;
        buff[3] = (byte)comboBox_loneworkOperate.SelectedIndex;

        if (info.ContainsKey(32))
        { info.Remove(32); }
        info.Add(32, buff);
        //info33 安全告警及语音播报
        int size = device.CommonBaseInfoLenTable[33];
        byte[] infobuff = new byte[size];
        infobuff[0] = (byte)(comboBox_security_warning_Idle_time.SelectedIndex+1);
        infobuff[1] = (checkBox_allow_play_audio.Checked) ? (byte)1: (byte)0;
        infobuff[2] = (byte)comboBox_play_tip_select.SelectedIndex;
        byte[] audioMessage = Encoding.Unicode.GetBytes(textBox_audio_play_content.Text);
        byte[] ConvertText = Encoding.Unicode.GetBytes(getConvertString(textBox_audio_play_content.Text));
        for (int i = 0; i < audioMessage.Length; i++)
            infobuff[i+3] = audioMessage[i];
        // The converted text is written after the raw text, so wherever the two overlap, its bytes
        // are the ones kept.
        for (int i = 0; i < ConvertText.Length; i++)
            infobuff[i + (size-3)/2 +3] = ConvertText[i];
        
        if (info.ContainsKey(33))
        { info.Remove(33); }
        info.Add(33, infobuff);



        /////////////////////////////////////
        //info35 按键5设置

        if (device.key_max_num >= 5)
        {
            buff = new byte[(int)device.CommonBaseInfoLenTable[35]];

            // Key 5 maps its index through CTLKEY_STR like key 2. Keys 6–8 below store the raw
            // combo index with no mapping.
            buff[0] = device.FuncKeyViewIndexToFuncIndex(CTLKEY_STR[comboBox_baseinfo_funckey5.SelectedIndex]);

            if (info.ContainsKey(35))
            { info.Remove(35); }
            info.Add(35, buff);
        }

        /////////////////////////////////////
        //info36 按键6设置

        if (device.key_max_num >= 6)
        {
            buff = new byte[(int)device.CommonBaseInfoLenTable[36]];

            buff[0] = (byte)(this.comboBox_baseinfo_funckey6.SelectedIndex);

            if (info.ContainsKey(36))
            { info.Remove(36); }
            info.Add(36, buff);
        }

        /////////////////////////////////////
        //info37 按键7设置

        if (device.key_max_num >= 7)
        {
            buff = new byte[(int)device.CommonBaseInfoLenTable[37]];

            buff[0] = (byte)(this.comboBox_baseinfo_funckey7.SelectedIndex);

            if (info.ContainsKey(37))
            { info.Remove(37); }
            info.Add(37, buff);
        }

        /////////////////////////////////////
        //info38 按键8设置

        if (device.key_max_num >= 8)
        {
            buff = new byte[(int)device.CommonBaseInfoLenTable[38]];

            buff[0] = (byte)(this.comboBox_baseinfo_funckey8.SelectedIndex);

            if (info.ContainsKey(38))
            { info.Remove(38); }
            info.Add(38, buff);
        }

        /////////////////////////////////////
        //info31 录音密码
        buff = new byte[(int)device.CommonBaseInfoLenTable[31]];
        // An empty password becomes six '0' characters. A shorter one is passed to
        // device.Passwordcheck with length 6 and written back to the text box. Exactly six
        // characters are then copied, so anything past the sixth is not saved.
        if (this.textBox_RECORD_EXTRAL_PASSWORD.Text == "")
        {
            this.textBox_RECORD_EXTRAL_PASSWORD.Text = "000000";
        }
        else if (this.textBox_RECORD_EXTRAL_PASSWORD.Text.Length < 6)
        {
            this.textBox_RECORD_EXTRAL_PASSWORD.Text = device.Passwordcheck(textBox_RECORD_EXTRAL_PASSWORD.Text, 6);
        }
        for (int i = 0; i < 6; i++)
        {
            buff[i] = (byte)(this.textBox_RECORD_EXTRAL_PASSWORD.Text[i]);
        }
        if (info.ContainsKey(31))
        { info.Remove(31); }
        info.Add(31, buff);
        // Bit 0x0200 of programe_f1type gates the private settings, which are written to
        // EncryptionInfo rather than to info.
        if ((this.programe_f1type & 0X0200) > 0)
        {
            byte[] extinfobuff = new byte[(int)device.PrivateSettingsLenTable[1]];
            DateTime dt = new DateTime();
            dt = DateTime.Now;
            // Month and day are not zero-padded, so month 3 and day 5 appear as ".3.5" after the
            // year. The string's length varies with the date.
            string str = dt.Year.ToString() + "." + dt.Month.ToString() + "." + dt.Day.ToString();
            char[] chartring = str.ToCharArray();
            for (int i = 0; i < chartring.Length; i++)
            {
                extinfobuff[i] = (byte)chartring[i];
            }
            if (EncryptionInfo.ContainsKey(1))
            { EncryptionInfo.Remove(1); }
            EncryptionInfo.Add(1, extinfobuff);

            // Byte 0 carries the enable flag in bit7 and the count index in the lower bits. Bytes
            // 1–8 hold the first password. Byte 9 and bytes 10–17 repeat this layout for the
            // second password, so the table length must be at least 18.
            byte[] singleFuncType = new byte[(int)device.PrivateSettingsLenTable[0]];
            singleFuncType[0] = checkBox_baseinfo_passwdfEN.Checked?(byte)0x80:(byte)0x00;
            singleFuncType[0] |=   (byte)(this.comboBox_baseinfo_passwdfwNum.SelectedIndex);
            // Same empty-or-short handling as the record password, padded to eight characters
            // through device.Passwordcheck.
            if (this.textBox_baseinfo_passwdfw.Text == "")
            {
                this.textBox_baseinfo_passwdfw.Text = "00000000";
            }
            else if (this.textBox_baseinfo_passwdfw.Text.Length < 8)
            {
                this.textBox_baseinfo_passwdfw.Text = device.Passwordcheck(textBox_baseinfo_passwdfw.Text, 8);
            }
            for (int i = 0; i < 8; i++)
            {
                singleFuncType[1 + i] = (byte)(this.textBox_baseinfo_passwdfw.Text[i]);
            }

            singleFuncType[9] = checkBox_baseinfo_passwdrEN.Checked ? (byte)0x80 : (byte)0x00;
            singleFuncType[9] |=   (byte)(this.comboBox_baseinfo_passwdrwNum.SelectedIndex);

            if (this.textBox_baseinfo_passwdrw.Text == "")
            {
                this.textBox_baseinfo_passwdrw.Text = "00000000";
            }
            else if (this.textBox_baseinfo_passwdrw.Text.Length < 8)
            {
                this.textBox_baseinfo_passwdrw.Text = device.Passwordcheck(textBox_baseinfo_passwdrw.Text, 8);
            }
            for (int i = 0; i < 8; i++)
            {
                singleFuncType[10 + i] = (byte)(this.textBox_baseinfo_passwdrw.Text[i]);
            }

            if (EncryptionInfo.ContainsKey(0))
            { EncryptionInfo.Remove(0); }
            EncryptionInfo.Add(0, singleFuncType);
        }
    }
    }
}
