/*
 * Event handlers on the main form for the VFO A/B, zone, digital-alarm and menu-display pages.
 * Each write button copies control values into the first object of a parameter list with a
 * *_ViewToSave call, encodes it with CreatFWriteCmd using a per-type sub-index and length table,
 * sends it with device.FW_WRITE, and shows the frame in hex in a text box. Writes sit between the
 * {00,01,00} and {00,01,01} control commands, and reads sit between {00,00,00} and {00,00,01}.
 * Read buttons fetch a reply with device.FW_READ, drop its first 6 bytes, and pass the rest to
 * readinfo_process to fill the list object before a *_SaveToView call refreshes the controls. A
 * short reply, or an 8-byte reply ending FA 01, ends in an error box and process_dispose. The
 * other handlers only enable, disable or reset controls, and every device handler first checks
 * serialPort.IsOpen.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Management;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        #region 菜单设置
        /// <summary>
        /// VFOA信道及区域写
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // reciveData holds the reply to each control command. Only the first reply is tested:
            // a null reply means the device did not answer, and then nothing is built or written.
            byte[] reciveData = new byte[0];
            if (serialPort.IsOpen)
            {
                // One frame for each part of the VFO A channel. All three are built before any of
                // them is sent.
                byte[] dig_ch_info_temp;
                byte[] hyt_an_ch_info_temp;
                byte[] misc_ch_info_again;
                reciveData = device.FWCtl(new byte[] { 0x00, 0x01, 0x00 }); //读取MCU去激活的状态
                if (reciveData != null)//成功
                {

                    // Copies the form's VFO A digital controls into RadioVFOADIGChInfoList[0].
                    // CreatFWriteCmd encodes that object, so this copy must come first or the
                    // frame carries the old values.
                    VFOA_DmrCHinfo_ViewToSave(RadioVFOADIGChInfoList[0]);
                    
                    // Sub-indexes 1, 2 and 3 under CHANNEL_VFOA_TYPE select the digital, analog
                    // and misc parts. Each part is sized by its own length table from device.
                    dig_ch_info_temp = CreatFWriteCmd(ParameterType.CHANNEL_VFOA_TYPE, 1, 
                        RadioVFOADIGChInfoList[0], device.DigChParaLenTable);
                    
                    VFOA_AnaCHinfo_ViewToSave(RadioVFOAANAChInfoList[0]);
                    
                    hyt_an_ch_info_temp = CreatFWriteCmd(ParameterType.CHANNEL_VFOA_TYPE, 2, 
                        RadioVFOAANAChInfoList[0], device.AnalogChParaLenTable);
                    
                    VFOAMiscCHinfo_ViewToSave(RadioVFOAMICChInfoList[0]);
                    
                    misc_ch_info_again = CreatFWriteCmd(ParameterType.CHANNEL_VFOA_TYPE, 3, 
                        RadioVFOAMICChInfoList[0], device.MiscChParaLenTable);
                    
                    // textBox3 shows the three channel frames in hex, split by "&". For example,
                    // frames {0A,1F} and {02} show as "0A 1F &02 ".
                    textBox3.Text = "";
                    for (int j = 0; j < dig_ch_info_temp.Length; j++)
                        textBox3.Text += dig_ch_info_temp[j].ToString("X2") + " ";
                    
                    // Each frame is sent right after its hex is shown, so the order on the wire is
                    // digital, analog, misc, and then the zone frame.
                    device.FW_WRITE(dig_ch_info_temp);
                    textBox3.Text += "&";
                    
                    for (int j = 0; j < hyt_an_ch_info_temp.Length; j++)
                        textBox3.Text += hyt_an_ch_info_temp[j].ToString("X2") + " ";

                    device.FW_WRITE(hyt_an_ch_info_temp);
                    textBox3.Text += "&";

                    for (int j = 0; j < misc_ch_info_again.Length; j++)
                        textBox3.Text += misc_ch_info_again[j].ToString("X2") + " ";

                    device.FW_WRITE(misc_ch_info_again);

                    // The zone frame passes device.zone_max_leng in the argument that the channel
                    // frames use for their sub-index.
                    byte[] common_zone_system_temp = new byte[0];
                    CommonVFOAZoneInfo_ViewToSave(CommonVFOAZoneList[0]);
                    common_zone_system_temp = CreatFWriteCmd(ParameterType.ZONE_VFOA, device.zone_max_leng, 
                        CommonVFOAZoneList[0], device.CommonZoneLenTable);
                    // textBox10 shows only the zone frame, kept apart from the channel frames in
                    // textBox3.
                    textBox10.Text = "";
                    for (int i = 0; i < common_zone_system_temp.Length; i++)
                        textBox10.Text += common_zone_system_temp[i].ToString("X2") + " ";
                    device.FW_WRITE(common_zone_system_temp);

                    // Activation is sent only after all four frames have gone out. Its reply is
                    // stored but not checked.
                    reciveData = device.FWCtl(new byte[] { 0x00, 0x01, 0x01 }); //发送MCU激活命令
                }
                else
                {
                    // Reached when the deactivation command gets no reply. No frame is built and
                    // no activation is sent.
                    textBox3.Text = "";
                    textBox3.Text = "MCU控制命令未得到响应";
                }
            }
            else
            {
                // Port closed: MESSAGEBOX_STR[9] is passed first and MESSAGEBOX_STR[8] second.
                // Every handler in this file uses this same pair and order.
                string messageStr1 = res.GetString("MESSAGEBOX_STR[8]");
                string messageStr2 = res.GetString("MESSAGEBOX_STR[9]");
                MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
            }
        }
        #endregion
        
        /// <summary>
        /// 收发同频
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // Copies the TX frequency into RX so both are equal. Setting NumericUpDown.Value
            // outside the RX control's Minimum–Maximum throws ArgumentOutOfRangeException.
            numericUpDown_VFOA_rxfreq.Value = numericUpDown_VFOA_txfreq.Value;
        }
        /// <summary>
        /// 单工中断
        /// </summary>
        private void checkBox_VFOA_txinterrupt_CheckedChanged(object sender, EventArgs e)
        {
            // Checking simplex interrupt enables the three interrupt-style radio buttons.
            // Unchecking disables them but keeps whichever one was selected.
            if (checkBox_VFOA_txinterrupt.Checked)
            {
                radioButton_VFOA_motoint.Enabled = true;
                radioButton_VFOA_sicommint.Enabled = true;
                radioButton_VFOA_hytint.Enabled = true;
                // Checking clears duplex voice and sfr, so this handler never leaves them on
                // alongside the interrupt. Unchecking does not turn them back on.
                checkBox_VFOA_duplexvoice.Checked = false;
                checkBox_VFOA_sfr.Checked = false;
            }
            else
            {
                radioButton_VFOA_motoint.Enabled = false;
                radioButton_VFOA_sicommint.Enabled = false;
                radioButton_VFOA_hytint.Enabled = false;
            }

        }
        /// <summary>
        /// 信道类型
        /// </summary>
        private void comboBox_VFOA_CHtype_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 enables only the DMR group and index 1 only the analog group. Index 2
            // enables all three groups, including MIX. Any other index, such as -1, leaves the
            // groups as they were.
            if (comboBox_VFOA_CHtype.SelectedIndex == 0)//数字
            {
                groupBox_VFOA_DMR.Enabled = true;
                groupBox_VFOA_ANA.Enabled = false;
                groupBox_VFOA_MIX.Enabled = false;
            }
            else if (comboBox_VFOA_CHtype.SelectedIndex == 1)//模拟
            {
                groupBox_VFOA_DMR.Enabled = false;
                groupBox_VFOA_ANA.Enabled = true;
                groupBox_VFOA_MIX.Enabled = false;
            }
            else if (comboBox_VFOA_CHtype.SelectedIndex == 2)//混合
            {
                groupBox_VFOA_DMR.Enabled = true;           
                groupBox_VFOA_ANA.Enabled = true;
                groupBox_VFOA_MIX.Enabled = true;
            }
        }
        /// <summary>
        /// 指定区域
        /// </summary>
        private void button5_Click_1(object sender, EventArgs e)
        {
            // Writes the appoint zone. It follows the same deactivate, build, show, write,
            // activate order as the VFO A write.
            if (serialPort.IsOpen)
            {
                byte[] reciveData = new byte[0];
                byte[] appoint_temp = new byte[0];
                // Unlike the VFO A write, this reply is not checked, so the frame is built and
                // sent even if the device did not answer.
                reciveData = device.FWCtl(new byte[] { 0x00, 0x01, 0x00 });
                AppointZoneInfo_ViewToSave(AppointZoneList[0]);
                byte[] appoint = new byte[0];
                // Appoint (start-up) zone and wait (standby) zone share the APPOINT_INIT
                // address. Sub-index 0 selects appoint and 1 selects wait.
                appoint = CreatFWriteCmd(ParameterType.APPOINT_INIT, 0, AppointZoneList[0], device.AppointZoneLenTable);
                // textBox6 is filled before FW_WRITE, so it shows the frame even if the write does
                // not succeed.
                textBox6.Text = "";
                for (int i = 0; i < appoint.Length; i++)
                    textBox6.Text += appoint[i].ToString("X2") + " ";
                /*写指定区号*/
                device.FW_WRITE(appoint);
                // Activation command after the appoint frame. Its reply is not checked.
                reciveData = device.FWCtl(new byte[] { 0x00, 0x01, 0x01 });
            }
            else
            {
                string messageStr1 = res.GetString("MESSAGEBOX_STR[8]");
                string messageStr2 = res.GetString("MESSAGEBOX_STR[9]");
                MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
            }
        } 
        /// <summary>
        /// 守候区域
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            // Writes the wait zone in the same deactivate, build, write, activate order.
            if (serialPort.IsOpen)
            {
                byte[] reciveData = new byte[0];
                reciveData = device.FWCtl(new byte[] { 0x00, 0x01, 0x00 });
                // Fills WaitZoneList[0] from the form before CreatFWriteCmd encodes it with
                // WaitZoneLenTable.
                WaitZoneInfo_ViewToSave(WaitZoneList[0]);
                byte[] wait = new byte[0];
                wait = CreatFWriteCmd(ParameterType.APPOINT_INIT, 1, WaitZoneList[0], device.WaitZoneLenTable);
                /*写守候区号*/
                device.FW_WRITE(wait);
                // Here the frame is sent before it is shown in textBox13, the reverse of the
                // appoint-zone handler.
                textBox13.Text = "";
                for (int i = 0; i < wait.Length; i++)
                    textBox13.Text += wait[i].ToString("X2") + " ";
                reciveData = device.FWCtl(new byte[] { 0x00, 0x01, 0x01 });
            }
            else
            {
                string messageStr1 = res.GetString("MESSAGEBOX_STR[8]");
                string messageStr2 = res.GetString("MESSAGEBOX_STR[9]");
                MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
            }

        }

        /// <summary>
        /// 指定区域读
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            // Reads the appoint zone and shows it on the form. dataReturn is only tested for null.
            byte[] reciveData = new byte[0];
            byte[] dataReturn = new byte[0];
            byte[] temp = new byte[0];
            int i = 0;
            if (serialPort.IsOpen)
            {
                // Command {00,00,00} enters read mode. This handler sends the closing
                // {00,00,01} after the read, whatever its result.
                dataReturn = device.FWCtl(new byte[] { 0x00, 0x00, 0x00 }); //进入读模式
                if (dataReturn != null)//成功
                {
                    // Raw reply for APPOINT_INIT sub-index 0, the appoint zone. A null reply is
                    // handled below.
                    temp = device.FW_READ(ParameterType.APPOINT_INIT, 0x00);
                    textBox7.Text = "";
                    if (temp != null)
                    {
                        for (i = 0; i < temp.Length; i++)
                            textBox7.Text += temp[i].ToString("X2") + " ";
                        // Replies longer than 8 bytes carry data, and the first 6 bytes are
                        // dropped. For example, a 20-byte reply gives a 14-byte payload copied
                        // from offset 6.
                        if (temp.Length > 8)
                        {
                            byte[] contact_temp_again = new byte[temp.Length - 6];
                            Array.Copy(temp, 6, contact_temp_again, 0, contact_temp_again.Length);
                            // readinfo_process decodes the payload into AppointZoneList[0] using
                            // AppointZoneLenTable and returns false when it cannot. On success,
                            // DUAL_BANDinfo_SaveToView pushes the object to the form.
                            if (readinfo_process(ParameterType.APPOINT_INIT ,AppointZoneList[0], device.AppointZoneLenTable, contact_temp_again) == false)
                            {
                                Console.WriteLine("10");
                                string messageStr1 = res.GetString("MESSAGEBOX_STR[12]");
                                string messageStr2 = res.GetString("MESSAGEBOX_STR[11]");
                                MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
                                process_dispose();
                            }
                            else
                                DUAL_BANDinfo_SaveToView(AppointZoneList[0]);

                        }
                        else if (temp.Length == 8 && temp[6] == 0xfa && temp[7] == 0x01)
                        {
                            // An 8-byte reply ending FA 01 gets the same message box as a decode
                            // failure. Only the console lines tell the two apart.
                            Console.WriteLine("读开机区域读出FA");
                            Console.WriteLine("10");
                            string messageStr1 = res.GetString("MESSAGEBOX_STR[12]");
                            string messageStr2 = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
                            process_dispose();
                        }
                        else
                        {
                            // Any other reply of 8 bytes or fewer ends here, for example a 6-byte
                            // reply or 8 bytes whose last two are not FA 01.
                            Console.WriteLine("81");
                            string messageStr1 = res.GetString("MESSAGEBOX_STR[12]");
                            string messageStr2 = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
                            process_dispose();
                        }
                    }
                    else
                    {
                        // A null reply shows NULL and skips decoding. Read mode is still closed by
                        // the command below.
                        textBox7.Text = "NULL";
                    }
                    device.FW_Ctl(new byte[] { 0x00, 0x00, 0x01 });
                }
                else
                {
                    // The enter-read-mode command got no reply. Nothing is read and no closing
                    // command is sent.
                    textBox7.Text = "";
                    textBox7.Text = "MCU控制命令未得到响应";
                }
            }
            else
            {
                string messageStr1 = res.GetString("MESSAGEBOX_STR[8]");
                string messageStr2 = res.GetString("MESSAGEBOX_STR[9]");
                MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
            }    
        }

        /// <summary>
        /// 开机区域
        /// </summary>
        private void checkBox_appoint_initZONE_CheckedChanged(object sender, EventArgs e)
        {
            // Enables or disables the start-up zone and channel selectors for both A and B
            // together. Their selections are kept while disabled.
            if (checkBox_appoint_initZONE.Checked)
            {
                comboBox_appoint_initZONE_A.Enabled = true;
                comboBox_appoint_initZONE_B.Enabled = true;
                comboBox_appoint_initCH_A.Enabled = true;
                comboBox_appoint_initCH_B.Enabled = true;
            }
            else
            {
                comboBox_appoint_initZONE_A.Enabled = false;
                comboBox_appoint_initZONE_B.Enabled = false;
                comboBox_appoint_initCH_A.Enabled = false;
                comboBox_appoint_initCH_B.Enabled = false;
            }

        }
        /// <summary>
        /// 亚频类型
        /// </summary>
        private void comboBox_VFOA_TX_VOICETYPE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // TX sub-tone type. Index 0 turns off both tone inputs and index 1 enables only CTCSS.
            // Any other index, including -1, enables only DCS.
            if (comboBox_VFOA_TX_VOICETYPE.SelectedIndex == 0)
            {
                // arbitrary_ctcssdcs chooses the input style. False uses the fixed-list combo
                // boxes. True uses the free-entry numeric box for CTCSS and the text box for DCS.
                if (arbitrary_ctcssdcs == false)
                {
                    comboBox_VFOA_TX_CTCSSNUM.Enabled = false;
                    comboBox_VFOA_TX_DCSNUM.Enabled = false;
                }
                else
                {
                    // In free-entry mode the disabled inputs are reset to 67 and "023", so they
                    // hold those values instead of the last entry. The combo-box mode keeps old
                    // selections.
                    numericUpDown_VFOA_TX_CTCSSNUM.Value = 67;
                    textBox_VFOA_TX_DCSNUM.Text = "023";
                    numericUpDown_VFOA_TX_CTCSSNUM.Enabled = false;
                    textBox_VFOA_TX_DCSNUM.Enabled = false;
                }
            }
            else if (comboBox_VFOA_TX_VOICETYPE.SelectedIndex == 1)
            {
                if (arbitrary_ctcssdcs == false)
                {
                    comboBox_VFOA_TX_CTCSSNUM.Enabled = true;
                    // -1 means nothing is selected. Forcing index 0 makes sure an enabled list
                    // always has a choice.
                    if (comboBox_VFOA_TX_CTCSSNUM.SelectedIndex == -1)
                        comboBox_VFOA_TX_CTCSSNUM.SelectedIndex = 0;
                    comboBox_VFOA_TX_DCSNUM.Enabled = false;
                }
                else
                {
                    // Only the DCS text is reset here. A CTCSS value entered earlier is kept.
                    textBox_VFOA_TX_DCSNUM.Text = "023";
                    numericUpDown_VFOA_TX_CTCSSNUM.Enabled = true;
                    textBox_VFOA_TX_DCSNUM.Enabled = false;
                }
            }
            else
            {
                // DCS branch. It mirrors the CTCSS branch with the two inputs swapped.
                if (arbitrary_ctcssdcs == false)
                {
                    comboBox_VFOA_TX_CTCSSNUM.Enabled = false;
                    comboBox_VFOA_TX_DCSNUM.Enabled = true;
                    if (comboBox_VFOA_TX_DCSNUM.SelectedIndex == -1)
                        comboBox_VFOA_TX_DCSNUM.SelectedIndex = 0;
                }
                else
                {
                    // The CTCSS value is reset to 67 and the DCS text keeps what was typed.
                    numericUpDown_VFOA_TX_CTCSSNUM.Value = 67;
                    numericUpDown_VFOA_TX_CTCSSNUM.Enabled = false;
                    textBox_VFOA_TX_DCSNUM.Enabled = true;
                }
            }
        }
        /// <summary>
        /// 亚频类型
        /// </summary>
        private void comboBox_VFOA_RX_VOICETYPE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // RX sub-tone type. The same rules as the TX handler apply to the RX controls.
            if (comboBox_VFOA_RX_VOICETYPE.SelectedIndex == 0)
            {
                if (arbitrary_ctcssdcs == false)
                {
                    comboBox_VFOA_RX_CTCSSNUM.Enabled = false;
                    comboBox_VFOA_RX_DCSNUM.Enabled = false;
                }
                else
                {
                    numericUpDown_VFOA_RX_CTCSSNUM.Value = 67;
                    textBox_VFOA_RX_DCSNUM.Text = "023";
                    numericUpDown_VFOA_RX_CTCSSNUM.Enabled = false;
                    textBox_VFOA_RX_DCSNUM.Enabled = false;
                }
            }
            else if (comboBox_VFOA_RX_VOICETYPE.SelectedIndex == 1)
            {
                // In list mode, enabling CTCSS also makes sure the list has a selection, and DCS
                // is switched off.
                if (arbitrary_ctcssdcs == false)
                {
                    comboBox_VFOA_RX_CTCSSNUM.Enabled = true;
                    if (comboBox_VFOA_RX_CTCSSNUM.SelectedIndex == -1)
                        comboBox_VFOA_RX_CTCSSNUM.SelectedIndex = 0;
                    comboBox_VFOA_RX_DCSNUM.Enabled = false;
                }
                else
                {
                    textBox_VFOA_RX_DCSNUM.Text = "023";
                    numericUpDown_VFOA_RX_CTCSSNUM.Enabled = true;
                    textBox_VFOA_RX_DCSNUM.Enabled = false;
                }
            }
            else
            {
                // Any index other than 0 and 1 enables DCS only.
                if (arbitrary_ctcssdcs == false)
                {
                    comboBox_VFOA_RX_CTCSSNUM.Enabled = false;
                    comboBox_VFOA_RX_DCSNUM.Enabled = true;
                    if (comboBox_VFOA_RX_DCSNUM.SelectedIndex == -1)
                        comboBox_VFOA_RX_DCSNUM.SelectedIndex = 0;
                }
                else
                {
                    numericUpDown_VFOA_RX_CTCSSNUM.Value = 67;
                    numericUpDown_VFOA_RX_CTCSSNUM.Enabled = false;
                    textBox_VFOA_RX_DCSNUM.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 数字报警设置写
        /// </summary>
        private void button_DIG_alarm_tx_Click(object sender, EventArgs e)
        {
            // Writes the digital-alarm settings with sub-index 0 under DIG_ALARM.
            byte[] reciveData = new byte[0];
            if (serialPort.IsOpen)
            {              
                reciveData = device.FWCtl(new byte[] { 0x00, 0x01, 0x00 }); //读取MCU去激活的状态   
                // Copies the form into DigAlarmList[0] before CreatFWriteCmd encodes it with
                // DigAlarmLenTable.
                DIG_ALARM_ViewToSave(DigAlarmList[0]);
                byte[] digital_alarm = new byte[0];
                digital_alarm = CreatFWriteCmd(ParameterType.DIG_ALARM, 0, DigAlarmList[0], device.DigAlarmLenTable);
                // FW_WRITE is called before the null check below, which guards only the hex
                // display.
                device.FW_WRITE(digital_alarm);  //数字报警写
                textBox11.Text = "";
                if (digital_alarm != null)
                {
                    for (int j = 0; j < digital_alarm.Length; j++)
                        textBox11.Text += digital_alarm[j].ToString("X2") + " ";
                }                                              
                // Activation is sent with FW_Ctl, and no reply is kept.
                device.FW_Ctl(new byte[] { 0x00, 0x01, 0x01 }); //发送MCU激活命令
            }
            else
            {
                string messageStr1 = res.GetString("MESSAGEBOX_STR[8]");
                string messageStr2 = res.GetString("MESSAGEBOX_STR[9]");
                MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
            }
        }

           /// <summary>
           /// Reads the digital alarm (DIG_ALARM, sub-index 0) into DigAlarmList[0] and refreshes
           /// the form with DIG_ALARMinfo_SaveToView.
           /// </summary>
           private void button_DIG_alarm_rx_Click(object sender, EventArgs e)
        {
            byte[] dataReturn = new byte[0];
            byte[] temp = new byte[0];
            int i = 0;
            if (serialPort.IsOpen)
            {
                // The reply to the enter-read-mode command is not checked. FW_READ runs either
                // way.
                dataReturn = device.FWCtl(new byte[] { 0x00, 0x00, 0x00 }); //进入读模式      
                temp = device.FW_READ(ParameterType.DIG_ALARM, 0x00);
                textBox12.Text = "";
                if (temp != null)
                {
                    for (i = 0; i < temp.Length; i++)
                        textBox12.Text += temp[i].ToString("X2") + " ";
                    // Same framing as the zone reads: more than 8 bytes means data, and 6 bytes
                    // are dropped. For example, a 30-byte reply gives a 24-byte payload.
                    if(temp.Length > 8)
                    {
                        byte[] alarm_temp_again = new byte[temp.Length - 6];
                        Array.Copy(temp, 6, alarm_temp_again, 0, alarm_temp_again.Length);
                        if (readinfo_process(ParameterType.DIG_ALARM, DigAlarmList[0], device.DigAlarmLenTable, alarm_temp_again) == false)
                        {
                            System.Console.WriteLine("10");
                            string messageStr1 = res.GetString("MESSAGEBOX_STR[12]");
                            string messageStr2 = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
                            process_dispose();
                            // Every failure path returns here, which skips the closing {00,00,01}
                            // at the end. Only the null-reply and success paths send it.
                            return;
                        }
                        DIG_ALARMinfo_SaveToView(DigAlarmList[0]);
                    }
                    else if (temp.Length == 8 && temp[6] == 0xfa && temp[7] == 0x01)
                    {
                        Console.WriteLine("读数字报警读出FA");
                        Console.WriteLine("10");
                        string messageStr1 = res.GetString("MESSAGEBOX_STR[12]");
                        string messageStr2 = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
                        process_dispose();
                        return;
                    }
                    else
                    {
                        System.Console.WriteLine("81");
                        string messageStr1 = res.GetString("MESSAGEBOX_STR[12]");
                        string messageStr2 = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
                        process_dispose();
                        return;
                    }
                }
                else
                {
                    // A null reply shows NULL, and execution falls through to close read mode.
                    textBox12.Text = "NULL";
                }
                device.FW_Ctl(new byte[] { 0x00, 0x00, 0x01 });
            }
            else
            {
                string messageStr1 = res.GetString("MESSAGEBOX_STR[8]");
                string messageStr2 = res.GetString("MESSAGEBOX_STR[9]");
                MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
            }
        }



           /// <summary>
           /// Writes the five menu-display segments, sub-indexes 0 to 4 under Menu_Dis, between
           /// deactivation and activation.
           /// </summary>
           private void button8_Click(object sender, EventArgs e)
           {
               byte[] reciveData = new byte[0];
               if (serialPort.IsOpen)
               {
                   reciveData = device.FWCtl(new byte[] { 0x00, 0x01, 0x00 }); //读取MCU去激活的状态

                   // All five segments are copied from the form before any frame is built.
                   Menu_Dis_0_ViewToSave(Menu_Dis_0[0]);
                   Menu_Dis_1_ViewToSave(Menu_Dis_1[0]);
                   Menu_Dis_2_ViewToSave(Menu_Dis_2[0]);
                   Menu_Dis_3_ViewToSave(Menu_Dis_3[0]);
                   Menu_Dis_4_ViewToSave(Menu_Dis_4[0]);

                   byte[] ui_setup_temp = new byte[0];

                   // Sub-index n pairs Menu_Dis_n[0] with Menu_DisLenTablen. ui_setup_temp is
                   // reused for each frame, and each frame is sent as soon as it is built.
                   ui_setup_temp = CreatFWriteCmd(ParameterType.Menu_Dis, 0, Menu_Dis_0[0], device.Menu_DisLenTable0);
                   device.FW_WRITE(ui_setup_temp);
                   textBox9.Text = "";

                   if (ui_setup_temp != null)
                   {
                       for (int j = 0; j < ui_setup_temp.Length; j++)
                           textBox9.Text += ui_setup_temp[j].ToString("X2") + " ";
                   }

                   ui_setup_temp = CreatFWriteCmd(ParameterType.Menu_Dis, 1, Menu_Dis_1[0], device.Menu_DisLenTable1);
                   device.FW_WRITE(ui_setup_temp);
                   // "____" separates the segments in textBox9, so five frames show as five hex
                   // runs.
                   textBox9.Text += "____";
                   if (ui_setup_temp != null)
                   {
                       for (int j = 0; j < ui_setup_temp.Length; j++)
                           textBox9.Text += ui_setup_temp[j].ToString("X2") + " ";
                   }

                   ui_setup_temp = CreatFWriteCmd(ParameterType.Menu_Dis, 2, Menu_Dis_2[0], device.Menu_DisLenTable2);
                   device.FW_WRITE(ui_setup_temp);
                   textBox9.Text += "____";
                   if (ui_setup_temp != null)
                   {
                       for (int j = 0; j < ui_setup_temp.Length; j++)
                           textBox9.Text += ui_setup_temp[j].ToString("X2") + " ";
                   }

                   ui_setup_temp = CreatFWriteCmd(ParameterType.Menu_Dis, 3, Menu_Dis_3[0], device.Menu_DisLenTable3);
                   device.FW_WRITE(ui_setup_temp);
                   textBox9.Text += "____";
                   if (ui_setup_temp != null)
                   {
                       for (int j = 0; j < ui_setup_temp.Length; j++)
                           textBox9.Text += ui_setup_temp[j].ToString("X2") + " ";
                   }

                   ui_setup_temp = CreatFWriteCmd(ParameterType.Menu_Dis, 4, Menu_Dis_4[0], device.Menu_DisLenTable4);
                   device.FW_WRITE(ui_setup_temp);
                   textBox9.Text += "____";
                   if (ui_setup_temp != null)
                   {
                       for (int j = 0; j < ui_setup_temp.Length; j++)
                           textBox9.Text += ui_setup_temp[j].ToString("X2") + " ";
                   }

                   // Activation is sent only after all five segments have been written.
                   device.FW_Ctl(new byte[] { 0x00, 0x01, 0x01 }); //发送MCU激活命令
               }
               else
               {
                   string messageStr1 = res.GetString("MESSAGEBOX_STR[8]");
                   string messageStr2 = res.GetString("MESSAGEBOX_STR[9]");
                   MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
               }
           }

           /// <summary>
           /// Reads the wait zone (APPOINT_INIT, sub-index 1) into WaitZoneList[0] and refreshes
           /// the form with WAIT_info_SaveToView.
           /// </summary>
           private void button10_Click(object sender, EventArgs e)
           {
               byte[] dataReturn = new byte[0];
               byte[] temp = new byte[0];
               int i = 0;
               if (serialPort.IsOpen)
               {
                   dataReturn = device.FWCtl(new byte[] { 0x00, 0x00, 0x00 }); //进入读模式
                   // If entering read mode gets no reply, nothing else happens: there is no
                   // message box and no closing command.
                   if (dataReturn != null)//成功
                   {
                       temp = device.FW_READ(ParameterType.APPOINT_INIT, 0x01);
                       textBox14.Text = "";
                       if (temp != null)
                       {
                           for (i = 0; i < temp.Length; i++)
                               textBox14.Text += temp[i].ToString("X2") + " ";
                           if(temp.Length > 8)
                           {
                               // The payload is the reply minus its first 6 bytes and is decoded
                               // with WaitZoneLenTable.
                               byte[] contact_temp_again = new byte[temp.Length - 6];
                               Array.Copy(temp, 6, contact_temp_again, 0, contact_temp_again.Length);
                               if (readinfo_process(ParameterType.APPOINT_INIT, WaitZoneList[0], device.WaitZoneLenTable, contact_temp_again) == false)
                               {
                                   System.Console.WriteLine("10");
                                   string messageStr1 = res.GetString("MESSAGEBOX_STR[12]");
                                   string messageStr2 = res.GetString("MESSAGEBOX_STR[11]");
                                   MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
                                   process_dispose();
                                   // The failure paths return before the closing {00,00,01} below.
                                   // Only success and the null reply reach it.
                                   return;
                               }
                               WAIT_info_SaveToView(WaitZoneList[0]);
                           }
                           else if (temp.Length == 8 && temp[6] == 0xfa && temp[7] == 0x01)
                           {
                               Console.WriteLine("读守候区域读出FA");
                               Console.WriteLine("10");
                               string messageStr1 = res.GetString("MESSAGEBOX_STR[12]");
                               string messageStr2 = res.GetString("MESSAGEBOX_STR[11]");
                               MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
                               process_dispose();
                               return;
                           }
                           else
                           {
                               System.Console.WriteLine("81");
                               string messageStr1 = res.GetString("MESSAGEBOX_STR[12]");
                               string messageStr2 = res.GetString("MESSAGEBOX_STR[11]");
                               MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
                               process_dispose();
                               return;
                           }
                       }
                       else
                       {
                           // A null reply shows NULL, and read mode is then closed.
                           textBox14.Text = "NULL";
                       }
                       device.FW_Ctl(new byte[] { 0x00, 0x00, 0x01 });
                   }
               }
               else
               {
                   string messageStr1 = res.GetString("MESSAGEBOX_STR[8]");
                   string messageStr2 = res.GetString("MESSAGEBOX_STR[9]");
                   MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
               }
           }
           /// <summary>
           /// Reads menu-display segments 0 to 4 into Menu_Dis_0..4[0] and, at the end, refreshes
           /// the form with all five.
           /// </summary>
           private void button9_Click(object sender, EventArgs e)
           {
               byte[] dataReturn = new byte[0];
               byte[] temp = new byte[0];
               int i = 0;
               if (serialPort.IsOpen)
               {
                   // The reply to the enter-read-mode command is not checked.
                   dataReturn = device.FWCtl(new byte[] { 0x00, 0x00, 0x00 }); //进入读模式
                   textBox15.Text = "";
                   // Segments are read in order. Any failure returns at once, so later segments
                   // are not read and read mode is not closed.
                   for (int j = 0; j < 5; j++)
                   {
                       temp = device.FW_READ(ParameterType.Menu_Dis, Convert.ToByte(j));
                       if (temp != null)
                       {
                           if(temp.Length > 8)
                           {
                                   byte[] Menu_temp = new byte[temp.Length - 6];
                                   // The payload is the reply minus its first 6 bytes. j then
                                   // picks the list object and length table that match the
                                   // sub-index used in FW_READ.
                                   Array.Copy(temp, 6, Menu_temp, 0, Menu_temp.Length);
                                   if (j == 0)
                                   {
                                       if (readinfo_process(ParameterType.Menu_Dis, Menu_Dis_0[0], device.Menu_DisLenTable0, Menu_temp) == false)
                                       {
                                           // On failure, textBox15 is overwritten with the failing
                                           // segment's label, which drops the hex already shown
                                           // for earlier segments.
                                           textBox15.Text = "";
                                           textBox15.Text = "第一段";
                                           process_bottom();
                                           System.Console.WriteLine("10");
                                           string messageStr1 = res.GetString("MESSAGEBOX_STR[12]");
                                           string messageStr2 = res.GetString("MESSAGEBOX_STR[11]");
                                           MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
                                           process_dispose();
                                           return;
                                       }
                                   }
                                   else if (j == 1)
                                   {
                                       // Segment 1 decodes into Menu_Dis_1[0] using
                                       // Menu_DisLenTable1. Segments 2 to 4 below follow the same
                                       // pattern.
                                       if (readinfo_process(ParameterType.Menu_Dis, Menu_Dis_1[0], device.Menu_DisLenTable1, Menu_temp) == false)
                                       {
                                           process_bottom();
                                           System.Console.WriteLine("10");
                                           textBox15.Text = "";
                                           textBox15.Text = "第二段";
                                           string messageStr1 = res.GetString("MESSAGEBOX_STR[12]");
                                           string messageStr2 = res.GetString("MESSAGEBOX_STR[11]");
                                           MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
                                           process_dispose();
                                           return;
                                       }
                                   }
                                   else if (j == 2)
                                   {
                                       if (readinfo_process(ParameterType.Menu_Dis, Menu_Dis_2[0], device.Menu_DisLenTable2, Menu_temp) == false)
                                       {
                                           process_bottom();
                                           System.Console.WriteLine("10");
                                           textBox15.Text = "";
                                           textBox15.Text = "第三段";
                                           string messageStr1 = res.GetString("MESSAGEBOX_STR[12]");
                                           string messageStr2 = res.GetString("MESSAGEBOX_STR[11]");
                                           MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
                                           process_dispose();
                                           return;
                                       }
                                   }
                                   else if (j == 3)
                                   {
                                       if (readinfo_process(ParameterType.Menu_Dis, Menu_Dis_3[0], device.Menu_DisLenTable3, Menu_temp) == false)
                                       {
                                           process_bottom();
                                           System.Console.WriteLine("10");
                                           textBox15.Text = "";
                                           textBox15.Text = "第四段";
                                           string messageStr1 = res.GetString("MESSAGEBOX_STR[12]");
                                           string messageStr2 = res.GetString("MESSAGEBOX_STR[11]");
                                           MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
                                           process_dispose();
                                           return;
                                       }
                                   }
                                   else if (j == 4)
                                   {
                                       if (readinfo_process(ParameterType.Menu_Dis, Menu_Dis_4[0], device.Menu_DisLenTable4, Menu_temp) == false)
                                       {
                                           process_bottom();
                                           System.Console.WriteLine("10");
                                           textBox15.Text = "";
                                           textBox15.Text = "第五段";
                                           string messageStr1 = res.GetString("MESSAGEBOX_STR[12]");
                                           string messageStr2 = res.GetString("MESSAGEBOX_STR[11]");
                                           MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
                                           process_dispose();
                                           return;
                                       }
                                   }
                               }
                               else if (temp.Length == 8 && temp[6] == 0xfa && temp[7] == 0x01)
                               {
                                   // An 8-byte FA 01 reply for any segment ends the whole read.
                                   Console.WriteLine("读VFOA区域读出FA");
                                   Console.WriteLine("10");
                                   string messageStr1 = res.GetString("MESSAGEBOX_STR[12]");
                                   string messageStr2 = res.GetString("MESSAGEBOX_STR[11]");
                                   MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
                                   process_dispose();
                                   return;
                               }

                               else
                               {
                                   // A reply of 8 bytes or fewer that is not FA 01 also ends the
                                   // whole read.
                                   System.Console.WriteLine("8");
                                   string messageStr1 = res.GetString("MESSAGEBOX_STR[12]");
                                   string messageStr2 = res.GetString("MESSAGEBOX_STR[11]");
                                   MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
                                   process_dispose();
                                   return;
                               }
                               // Reached only after a successful decode, because both other
                               // branches return. Only decoded segments are shown in hex.
                               for (i = 0; i < temp.Length; i++)
                                   textBox15.Text += temp[i].ToString("X2") + " ";
                           }
                       else
                       {
                           // A null segment adds NULL, and the loop goes on without changing that
                           // segment's list object.
                           textBox15.Text += "NULL";
                       }
                       // "____" follows every segment, decoded or null, so textBox15 keeps one run
                       // per segment.
                       textBox15.Text += "____";
                   }
                   // Read mode is closed only when all five segments either decoded or came back
                   // null.
                   device.FW_Ctl(new byte[] { 0x00, 0x00, 0x01 });
                   // temp holds only segment 4's reply here. The refresh with all five objects
                   // therefore runs whenever segment 4 was not null, even if an earlier segment
                   // was.
                   if (temp != null)
                   {
                       MENU_UIinfo_SaveToView(Menu_Dis_0[0], Menu_Dis_1[0], Menu_Dis_2[0], Menu_Dis_3[0], Menu_Dis_4[0]);
                   }
               }
               else
               {
                   string messageStr1 = res.GetString("MESSAGEBOX_STR[8]");
                   string messageStr2 = res.GetString("MESSAGEBOX_STR[9]");
                   MsgboxShow_NoCancel_NoReturn(messageStr2, messageStr1);
               }
           }
        
        /// <summary>
        /// B信道类型
        /// </summary>
        private void comboBox_VFOB_CHtype_SelectedIndexChanged(object sender, EventArgs e)
        {
            // VFO B channel type. It uses the same index rules as VFO A on the VFOB groups: 0
            // digital, 1 analog, 2 all three, and other indexes change nothing.
            if (comboBox_VFOB_CHtype.SelectedIndex == 0)//数字
            {
                groupBox_VFOB_DMR.Enabled = true;
                groupBox_VFOB_ANA.Enabled = false;
                groupBox_VFOB_MIX.Enabled = false;
            }
            else if (comboBox_VFOB_CHtype.SelectedIndex == 1)//模拟
            {
                groupBox_VFOB_DMR.Enabled = false;
                groupBox_VFOB_ANA.Enabled = true;
                groupBox_VFOB_MIX.Enabled = false;
            }
            else if (comboBox_VFOB_CHtype.SelectedIndex == 2)//混合
            {
                groupBox_VFOB_DMR.Enabled = true;
                groupBox_VFOB_ANA.Enabled = true;
                groupBox_VFOB_MIX.Enabled = true;
            }
        }
        /// <summary>
        /// B亚频类型
        /// </summary>
        private void comboBox_VFOB_RX_VOICETYPE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // VFO B RX sub-tone type. It uses the same rules as the VFO A RX handler on the VFOB
            // controls, with arbitrary_ctcssdcs choosing between lists and free entry.
            if (comboBox_VFOB_RX_VOICETYPE.SelectedIndex == 0)
            {
                if (arbitrary_ctcssdcs == false)
                {
                    comboBox_VFOB_RX_CTCSSNUM.Enabled = false;
                    comboBox_VFOB_RX_DCSNUM.Enabled = false;
                }
                else
                {
                    // Free entry, no tone: both disabled inputs are reset to 67 and "023".
                    numericUpDown_VFOB_RX_CTCSSNUM.Value = 67;
                    textBox_VFOB_RX_DCSNUM.Text = "023";
                    numericUpDown_VFOB_RX_CTCSSNUM.Enabled = false;
                    textBox_VFOB_RX_DCSNUM.Enabled = false;
                }
            }
            else if (comboBox_VFOB_RX_VOICETYPE.SelectedIndex == 1)
            {
                if (arbitrary_ctcssdcs == false)
                {
                    // CTCSS from the list, with index 0 forced when nothing is selected. DCS is
                    // disabled.
                    comboBox_VFOB_RX_CTCSSNUM.Enabled = true;
                    if (comboBox_VFOB_RX_CTCSSNUM.SelectedIndex == -1)
                        comboBox_VFOB_RX_CTCSSNUM.SelectedIndex = 0;
                    comboBox_VFOB_RX_DCSNUM.Enabled = false;
                }
                else
                {
                    textBox_VFOB_RX_DCSNUM.Text = "023";
                    numericUpDown_VFOB_RX_CTCSSNUM.Enabled = true;
                    textBox_VFOB_RX_DCSNUM.Enabled = false;
                }
            }
            else
            {
                if (arbitrary_ctcssdcs == false)
                {
                    // Any other index enables DCS only. An empty list selection is forced to index
                    // 0.
                    comboBox_VFOB_RX_CTCSSNUM.Enabled = false;
                    comboBox_VFOB_RX_DCSNUM.Enabled = true;
                    if (comboBox_VFOB_RX_DCSNUM.SelectedIndex == -1)
                        comboBox_VFOB_RX_DCSNUM.SelectedIndex = 0;
                }
                else
                {
                    numericUpDown_VFOB_RX_CTCSSNUM.Value = 67;
                    numericUpDown_VFOB_RX_CTCSSNUM.Enabled = false;
                    textBox_VFOB_RX_DCSNUM.Enabled = true;
                }
            }
        }
    }
}
