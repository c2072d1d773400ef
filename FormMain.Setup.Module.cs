/*
 * Packs the module setup tab into byte buffers under keys 0–5 of the caller's dictionary, each
 * sized from device.ModuleSetupInfoLenTable and replacing any earlier entry with the same key.
 * Most values are combo indices or spinner values stored one byte each. Key 1 packs two choices as
 * bits, and key 5 parses sixteen text boxes as integers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix
{
    partial class FormMain
    { 
    private void ModuleSetupInfo_ViewToSave(Dictionary<byte, byte[]> info)
    {
        byte[] buff;

        //b0-b17:exioX
        buff = new byte[(int)device.ModuleSetupInfoLenTable[0]];
        // The first seven IO bytes are always written. The other eleven are written only when
        // device.module_exio_num is exactly 18 and otherwise stay zero, and in that case the
        // buffer must hold 18 bytes.
        buff[0] = (byte)comboBox_ModuleSetupInfo_exio0.SelectedIndex;
        buff[1] = (byte)comboBox_ModuleSetupInfo_exio1.SelectedIndex;
        buff[2] = (byte)comboBox_ModuleSetupInfo_exio2.SelectedIndex;
        buff[3] = (byte)comboBox_ModuleSetupInfo_exio3.SelectedIndex;
        buff[4] = (byte)comboBox_ModuleSetupInfo_exio4.SelectedIndex;
        buff[5] = (byte)comboBox_ModuleSetupInfo_exio5.SelectedIndex;
        buff[6] = (byte)comboBox_ModuleSetupInfo_exio6.SelectedIndex;

        if (device.module_exio_num == 18)
        {
            buff[7] = (byte)comboBox_ModuleSetupInfo_exio7.SelectedIndex;
            buff[8] = (byte)comboBox_ModuleSetupInfo_exio8.SelectedIndex;
            buff[9] = (byte)comboBox_ModuleSetupInfo_exio9.SelectedIndex;
            buff[10] = (byte)comboBox_ModuleSetupInfo_exio10.SelectedIndex;
            buff[11] = (byte)comboBox_ModuleSetupInfo_exio11.SelectedIndex;
            buff[12] = (byte)comboBox_ModuleSetupInfo_exio12.SelectedIndex;
            buff[13] = (byte)comboBox_ModuleSetupInfo_exio13.SelectedIndex;
            buff[14] = (byte)comboBox_ModuleSetupInfo_exio14.SelectedIndex;
            buff[15] = (byte)comboBox_ModuleSetupInfo_exio15.SelectedIndex;
            buff[16] = (byte)comboBox_ModuleSetupInfo_exio16.SelectedIndex;
            buff[17] = (byte)comboBox_ModuleSetupInfo_exio17.SelectedIndex;
        }

        if (info.ContainsKey(0))
        { info.Remove(0); }
        info.Add(0, buff);


        //b0:端口选择  b1:传输模式
        buff = new byte[(int)device.ModuleSetupInfoLenTable[1]];
        // Bit0 is set for any port other than the first and bit1 for any transfer mode other than
        // the first. For example, port index 2 with mode index 1 gives 0x03.
        buff[0] = (comboBox_ModuleSetupInfo_portsel.SelectedIndex == 0) ? (byte)0 : (byte)1;
        buff[0] |= (comboBox_ModuleSetupInfo_transmode.SelectedIndex == 0) ? (byte)0 : (byte)2;

        if (info.ContainsKey(1))
        { info.Remove(1); }
        info.Add(1, buff);

        //b0-b7:数据包长

        buff = new byte[(int)device.ModuleSetupInfoLenTable[2]];
        // Decimal-to-byte cast; it throws OverflowException if the spinner allows values above
        // 255.
        buff[0] = (byte)numericUpDown_ModuleSetupInfo_transmode_packetlength.Value;

        if (info.ContainsKey(2))
        { info.Remove(2); }
        info.Add(2, buff);

        //b0-b7:发送速率
        buff = new byte[(int)device.ModuleSetupInfoLenTable[4]];
        buff[0] = (byte)comboBox_ModuleSetupInfo_transmitrate.SelectedIndex;
        if (info.ContainsKey(4))
        { info.Remove(4); }
        info.Add(4, buff);

        //b0-b7:包超时时间
        buff = new byte[(int)device.ModuleSetupInfoLenTable[3]];
        buff[0] = (byte)numericUpDown_ModuleSetupInfo_transmode_packettimeout.Value;

        if (info.ContainsKey(3))
        { info.Remove(3); }
        info.Add(3, buff);

        //通道解码数据映射表
        buff = new byte[(int)device.ModuleSetupInfoLenTable[5]];
        // Int32.Parse throws FormatException on empty or non-numeric text, which ends the method
        // before key 5 is stored. The parsed value is then cut to its low byte, so 300 becomes 44.
        buff[0] = (byte)(Int32.Parse(textBox_module_chmappingbuff0.Text));
        buff[1] = (byte)(Int32.Parse(textBox_module_chmappingbuff1.Text));
        buff[2] = (byte)(Int32.Parse(textBox_module_chmappingbuff2.Text));
        buff[3] = (byte)(Int32.Parse(textBox_module_chmappingbuff3.Text));
        buff[4] = (byte)(Int32.Parse(textBox_module_chmappingbuff4.Text));
        buff[5] = (byte)(Int32.Parse(textBox_module_chmappingbuff5.Text));
        buff[6] = (byte)(Int32.Parse(textBox_module_chmappingbuff6.Text));
        buff[7] = (byte)(Int32.Parse(textBox_module_chmappingbuff7.Text));
        buff[8] = (byte)(Int32.Parse(textBox_module_chmappingbuff8.Text));
        buff[9] = (byte)(Int32.Parse(textBox_module_chmappingbuff9.Text));
        buff[10] = (byte)(Int32.Parse(textBox_module_chmappingbuff10.Text));
        buff[11] = (byte)(Int32.Parse(textBox_module_chmappingbuff11.Text));
        buff[12] = (byte)(Int32.Parse(textBox_module_chmappingbuff12.Text));
        buff[13] = (byte)(Int32.Parse(textBox_module_chmappingbuff13.Text));
        buff[14] = (byte)(Int32.Parse(textBox_module_chmappingbuff14.Text));
        buff[15] = (byte)(Int32.Parse(textBox_module_chmappingbuff15.Text));

        if (info.ContainsKey(5))
        { info.Remove(5); }
        info.Add(5, buff);
    }
    }
}
