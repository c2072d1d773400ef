/*
 * Moves the second VFO's channel settings between the form and the radio over the serial port.
 * Writing copies the screen into three dictionaries (digital, analog, misc) and sends them as
 * sub-indexes 1 to 3, between FWCtl frames ending 0 then 1. Reading fills the same dictionaries
 * from the replies, then refreshes the screen.
 */
using System;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// VFOB信道写: the VFO A write (button3_Click) for the second VFO, which has no zone block.
        /// </summary>
        private void button_SEND_VFOB_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                device.FWCtl(new byte[] { 0x00, 0x01, 0x00 });
                // The screen values must be stored in the dictionaries before CreatFWriteCmd
                // builds the commands, or the radio gets the old values.
                VFOB_DmrCHinfo_ViewToSave(RadioVFOBDIGChInfoList[0]);
                VFOB_AnaCHinfo_ViewToSave(RadioVFOBANAChInfoList[0]);
                VFOBMiscCHinfo_ViewToSave(RadioVFOBMICChInfoList[0]);
                // Each block is paired with its own length table; the table must match the
                // dictionary's kind.
                device.FW_WRITE(CreatFWriteCmd(ParameterType.CHANNEL_VFOB_TYPE, 1, RadioVFOBDIGChInfoList[0], device.DigChParaLenTable));
                device.FW_WRITE(CreatFWriteCmd(ParameterType.CHANNEL_VFOB_TYPE, 2, RadioVFOBANAChInfoList[0], device.AnalogChParaLenTable));
                device.FW_WRITE(CreatFWriteCmd(ParameterType.CHANNEL_VFOB_TYPE, 3, RadioVFOBMICChInfoList[0], device.MiscChParaLenTable));
                device.FWCtl(new byte[] { 0x00, 0x01, 0x01 });
            }
            else
            {
                MsgboxShow_NoCancel_NoReturn(res.GetString("MESSAGEBOX_STR[9]"), res.GetString("MESSAGEBOX_STR[8]"));
            }
        }

        /// <summary>
        /// VFOB信道读: the VFO A read (button2_Click) for the second VFO's three channel blocks.
        /// </summary>
        private void button_READ_VFOB_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                device.FWCtl(new byte[] { 0x00, 0x00, 0x00 });
                // The two arrays line up by position with sub-indexes 1 to 3, so i - 1 picks the
                // matching dictionary and length table.
                System.Collections.Generic.Dictionary<byte, byte[]>[] lists = { RadioVFOBDIGChInfoList[0], RadioVFOBANAChInfoList[0], RadioVFOBMICChInfoList[0] };
                byte[][] tables = { device.DigChParaLenTable, device.AnalogChParaLenTable, device.MiscChParaLenTable };
                // Sub-index 1 is digital, 2 analog, 3 misc; each reply loses its 6-byte header.
                for (byte i = 1; i <= 3; i++)
                {
                    byte[] data = device.FW_READ(ParameterType.CHANNEL_VFOB_TYPE, i);
                    // Replies of 8 bytes or fewer count as failures; a 20-byte reply gives a
                    // 14-byte payload copied from offset 6.
                    byte[] info = (data != null && data.Length > 8) ? new byte[data.Length - 6] : null;
                    if (info != null)
                        Array.Copy(data, 6, info, 0, info.Length);
                    // A failure stops at that block; blocks already parsed stay in the
                    // dictionaries, but the screen is not refreshed.
                    if (info == null || !readinfo_process(ParameterType.CHANNEL_VFOB_TYPE, lists[i - 1], tables[i - 1], info))
                    {
                        MsgboxShow_NoCancel_NoReturn(res.GetString("MESSAGEBOX_STR[11]"), res.GetString("MESSAGEBOX_STR[12]"));
                        return;
                    }
                }
                device.FW_Ctl(new byte[] { 0x00, 0x00, 0x01 });
                // Reached only after all three blocks parse.
                VFOB_CHinfo_SaveToView();
            }
            else
            {
                MsgboxShow_NoCancel_NoReturn(res.GetString("MESSAGEBOX_STR[9]"), res.GetString("MESSAGEBOX_STR[8]"));
            }
        }
    }
}
