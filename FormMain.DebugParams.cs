/*
 * Reads and writes the radio's debug parameter blocks over the serial port, and applies a
 * frequency range from the base info to the frequency inputs. Each button handler asks the user to
 * confirm, gets a port through select_commport, and then takes one of two paths. A write copies
 * the screen into DebugNXDNInfo, DebugDMRInfo and DebugAnalogInfo and calls write_debug_param; a
 * read calls read_debug_param and copies those dictionaries back to the screen. Both transfer
 * methods choose the NXDN, DMR and analog blocks from the bits of programe_f1type and from
 * versionType, and handle them in that order. On reaching the end, they send a control frame
 * retried up to device.ctl_repeattimes times and close serialPort. A progress window shared
 * through process_show, process_increament and process_dispose tracks each transfer.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Media;
using UserDevice;
using System.Management;

using System.Data.OleDb;
using System.IO.Ports;
using System.Collections.Generic;

using ZALRIVIA.EvriRix.FreqRangeModel;
using static ZALRIVIA.EvriRix.FreqRangeModel.BaseFreqRangeModel;

namespace ZALRIVIA.EvriRix
{
	public partial class FormMain : Form
	{
        /// <summary>
        /// Sets the frequency-range text box and the transmit and receive limits of the ANA, dmr,
        /// dpmr and NXDN frequency inputs from base info entry 4. Nothing changes when key 4 is
        /// absent, and an empty array under key 4 makes dataBytes[0] throw
        /// IndexOutOfRangeException. isCustomFreq switches the source from the band-code table to
        /// the custom range list, but only when that list holds at least one range.
        /// </summary>
        private void CommonBaseinfo_SaveToView_freq_range(Dictionary<byte, byte[]> info, bool isCustomFreq)
        {
            // TryGetValue overwrites this empty array and sets dataBytes to null when key 4 is
            // missing. bl then keeps the branch below from running, so the null is never indexed.
            byte[] dataBytes = new byte[0];
            bool bl = false;
            bl = info.TryGetValue(4, out dataBytes);
            if (bl)
            {
                BaseFreqRangeModel freq;
                // The band code is the first byte of entry 4. If the code has no entry in
                // freqRangeDictionary, the limits are left unchanged, even when a custom range is
                // selected below.
                bl = freqRangeDictionary.TryGetValue(dataBytes[0], out freq);
                // freq may already hold the table range here. The custom branch overwrites it, so
                // with a custom range in use the table lookup only acts as a gate through bl.
                if (isCustomFreq)
                {
                    if (runningVP.customFreqRangeList.Count > 0)
                    {
                        var list = runningVP.customFreqRangeList;
                        // With nothing selected in the combo box (SelectedIndex -1), the stored
                        // customFreqSelectIndex is used. Either index must be inside
                        // customFreqRangeList.
                        int index = comboBox_setting_custom_freqrange.SelectedIndex == -1 ? runningVP.customFreqSelectIndex : comboBox_setting_custom_freqrange.SelectedIndex;
                        // An index of -1, or one at or past the list's Count, throws here. For
                        // example, a stored customFreqSelectIndex of 3 with only two custom ranges
                        // throws.
                        freq = list[index];
                    }
                }
                // The custom range replaces the table range only when the band code lookup above
                // also succeeded.
                if (bl && freq != null)
                {
                    textBox_baseinfo_freqarear.Text = freq.freqRangeString;
                    // Transmit and receive limits for all four modes come from the same range.
                    // Keep these assignments together so the modes cannot disagree.
                    numericUpDown_ANA_txfreq.Maximum = freq.getMaxinum();
                    numericUpDown_dmr_txfreq.Maximum = freq.getMaxinum();
                    numericUpDown_dpmr_txfreq.Maximum = freq.getMaxinum();
                    numericUpDown_NXDN_txfreq.Maximum = freq.getMaxinum();
                    // Each control gets its Maximum before its Minimum. When a new Maximum is
                    // below the current Minimum, NumericUpDown lowers Minimum to match and keeps
                    // Value inside the range. A new range lying wholly below the old one therefore
                    // still ends with the right bounds once these Minimum lines run.
                    numericUpDown_ANA_txfreq.Minimum = freq.getMinnum();
                    numericUpDown_dmr_txfreq.Minimum = freq.getMinnum();
                    numericUpDown_dpmr_txfreq.Minimum = freq.getMinnum();
                    numericUpDown_NXDN_txfreq.Minimum = freq.getMinnum();

                    numericUpDown_ANA_rxfreq.Maximum = freq.getMaxinum();
                    numericUpDown_dmr_rxfreq.Maximum = freq.getMaxinum();
                    numericUpDown_dpmr_rxfreq.Maximum = freq.getMaxinum();
                    numericUpDown_NXDN_rxfreq.Maximum = freq.getMaxinum();
                    numericUpDown_ANA_rxfreq.Minimum = freq.getMinnum();
                    numericUpDown_dmr_rxfreq.Minimum = freq.getMinnum();
                    numericUpDown_dpmr_rxfreq.Minimum = freq.getMinnum();
                    numericUpDown_NXDN_rxfreq.Minimum = freq.getMinnum();

                    // The reset frequencies are the range minimum scaled by 1000000 into a uint.
                    // For example, a minimum of 136.5 gives 136500000.
                    device.freq_tx_rest = (uint)(freq.getMinnum() * 1000000);
                    // Any fraction left after scaling is dropped by the cast. For example,
                    // 136.5000004 also gives 136500000.
                    device.freq_rx_rest = (uint)(freq.getMinnum() * 1000000);
                }

            }


        }
        /// <summary>
        /// Handles the write button. The clicked button is disabled for the whole operation, so a
        /// second click cannot start an overlapping write, and it is enabled again at the end on
        /// every path. sender must be a Button, or the cast throws InvalidCastException before
        /// anything else runs. When select_commport returns false, this method shows nothing
        /// itself.
        /// </summary>
        void button_write_debug_param_click(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false;
            bool answer;
            // The two strings go to the two dialog kinds in opposite order. MessageBox.Show takes
            // the text first and the caption second, while MsgboxShow receives [1] first and [0]
            // last.
            string str_write_confirm_dialog_str_0 = res.GetString("WRITE_CONFIRM_DIALOG_STR[0]");
            string str_write_confirm_dialog_str_1 = res.GetString("WRITE_CONFIRM_DIALOG_STR[1]");
            // msgbox_systemp chooses between the standard Windows message box and the program's
            // own styled box. Both return true only when OK is chosen.
            if (msgbox_systemp == true)
            {
                answer = (System.Windows.Forms.MessageBox.Show(str_write_confirm_dialog_str_0, str_write_confirm_dialog_str_1, MessageBoxButtons.OKCancel) == DialogResult.OK) ? true : false;
            }
            else
            {
                answer = MsgboxShow(str_write_confirm_dialog_str_1, res.GetString("MSGBOX_STR_OK"), res.GetString("MSGBOX_STR_CANCEL"), str_write_confirm_dialog_str_0);
            }
            if (answer)
            {
                // A true result alone is not enough: serialPort.IsOpen is checked again below
                // before any data is copied or sent.
                bool result2 = select_commport();
                if (result2)
                {
                    if (serialPort.IsOpen)
                    {
                        // The values on screen are copied into the info buffers before writing, so
                        // the radio receives what the user sees.
                        debugParamViewToSave();
                        // write_debug_param reports its own result through message boxes, so
                        // nothing else happens here after it returns.
                        write_debug_param();
                    }
                    else
                    {
                        // When current_COM_key is 1, port selection is tried a second time before
                        // the port is treated as unavailable.
                        if (current_COM_key == 1)
                        {
                            select_commport();
                        }
                        if (serialPort.IsOpen)
                        {
                            debugParamViewToSave();
                            write_debug_param();
                        }
                        else
                        {
                            string MESSAGEBOX_STR_8 = res.GetString("MESSAGEBOX_STR[8]");
                            string MESSAGEBOX_STR_9 = res.GetString("MESSAGEBOX_STR[9]");
                            // This is reached only when the port is still closed after the
                            // optional second selection. In that case debugParamViewToSave has not
                            // run, so the info buffers are left as they were.
                            MsgboxShow_NoCancel_NoReturn(MESSAGEBOX_STR_9, MESSAGEBOX_STR_8);
                        }
                    }
                }
            }
            ((Button)sender).Enabled = true;
        }

        /// <summary>
        /// Handles the read button with the same disable, confirm and port checks as the write
        /// handler. Unlike the write handler, it makes no second port selection when the port is
        /// closed.
        /// </summary>
        void button_read_debug_param_click(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false;
            bool answer;
            string str_read_confirm_dialog_str_0 = res.GetString("READ_CONFIRM_DIALOG_STR[0]");
            string str_read_confirm_dialog_str_1 = res.GetString("READ_CONFIRM_DIALOG_STR[1]");
            if (msgbox_systemp == true)
            {
                answer = (System.Windows.Forms.MessageBox.Show(str_read_confirm_dialog_str_0, str_read_confirm_dialog_str_1, MessageBoxButtons.OKCancel) == DialogResult.OK) ? true : false;
            }
            else
            {
                answer = MsgboxShow(str_read_confirm_dialog_str_1, res.GetString("MSGBOX_STR_OK"), res.GetString("MSGBOX_STR_CANCEL"), str_read_confirm_dialog_str_0);
            }

            if (answer)
            {
                bool result2 = select_commport();
                if (result2)
                {
                    if (serialPort.IsOpen)
                    {
                        // The screen is filled only after read_debug_param returns. When that read
                        // fails partway, the view is filled from whatever the buffers hold.
                        read_debug_param();
                        debugParamSaveToView();
                    }
                    else
                    {
                        string MESSAGEBOX_STR_8 = res.GetString("MESSAGEBOX_STR[8]");
                        string MESSAGEBOX_STR_9 = res.GetString("MESSAGEBOX_STR[9]");
                        MsgboxShow_NoCancel_NoReturn(MESSAGEBOX_STR_9, MESSAGEBOX_STR_8);
                    }
                }
            }
            ((Button)sender).Enabled = true;
        }

        /// <summary>
        /// Sends the selected debug blocks and then the closing control frame. CreatFWriteCmd packs
        /// each block from its info dictionary and length table, and device.FW_WRITE sends it; a
        /// null return from FW_WRITE counts as failure. Only the NXDN, DMR and analog blocks are
        /// sent by this method. The progress window advances once for each block that succeeds.
        /// </summary>
        public void write_debug_param()
        {
            process_show(1);
            form_process.Focus();

            byte[] write_cmd = new byte[0];
            byte[] write_data = new byte[0];
            bool windows_write_is_ok = false;
            // The write steps run only when Debug_para_VISIBLE_contrl is 1. Otherwise only the
            // closing control frame is sent.
            if (Debug_para_VISIBLE_contrl == 1)
            {
                // Bit 0x8000 or THREE_MODE selects the NXDN block. Bit 0x20 must also be set for
                // any debug block to be written.
                if ((programe_f1type & 0x8000) != 0 || versionType == VersionType.THREE_MODE)
                {
                    if ((programe_f1type & 0x20) != 0)
                    {
                        // The blocks are sent in the order NXDN, DMR, analog. The first failed
                        // send closes the progress window, shows an error and stops, so later
                        // blocks are not written.
                        write_data = CreatFWriteCmd(ParameterType.DEBUGNXDNINFO_TYPE, 0, DebugNXDNInfo, device.DebugNXDNInfoLenTable);
                        // Only whether write_cmd is null is used. Its contents are never examined.
                        write_cmd = device.FW_WRITE(write_data);
                        if (write_cmd != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            string MESSAGEBOX_STR_14 = res.GetString("MESSAGEBOX_STR[14]");
                            string MESSAGEBOX_STR_11 = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(MESSAGEBOX_STR_11, MESSAGEBOX_STR_14);
                            // This return skips the closing control frame and the serialPort.Close
                            // call further down.
                            return;
                        }
                    }
                }
                // Bit 0x04 or THREE_MODE selects the DMR block, and bit 0x20 is still required.
                if ((programe_f1type & 0x04) != 0 || versionType == VersionType.THREE_MODE)
                {
                    if ((programe_f1type & 0x20) != 0)
                    {
                        write_data = CreatFWriteCmd(ParameterType.DEBUGDMRINFO_TYPE, 0, DebugDMRInfo, device.DebugDMRInfoLenTable);
                        write_cmd = device.FW_WRITE(write_data);
                        if (write_cmd != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            string MESSAGEBOX_STR_14 = res.GetString("MESSAGEBOX_STR[14]");
                            string MESSAGEBOX_STR_11 = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(MESSAGEBOX_STR_11, MESSAGEBOX_STR_14);
                            return;
                        }
                    }
                }
                // The analog block has no versionType override, so THREE_MODE alone does not send
                // it; bit 0x0400 must be set.
                if ((programe_f1type & 0x0400) != 0)
                {
                    if ((programe_f1type & 0x20) != 0)
                    {
                        // When bit 0x80 is set, the analog block is packed with the Extrf length
                        // table instead of the plain one. read_debug_param must use the same table
                        // for the same bit.
                        if ((programe_f1type & 0x80) == 0)
                        {
                            write_data = CreatFWriteCmd(ParameterType.DEBUGANALOGBASEINFO_TYPE, 0, DebugAnalogInfo, device.DebugAnalogInfoLenTable);
                        }
                        else
                        {
                            write_data = CreatFWriteCmd(ParameterType.DEBUGANALOGBASEINFO_TYPE, 0, DebugAnalogInfo, device.DebugExtrfAnalogInfoLenTable);
                        }
                        write_cmd = device.FW_WRITE(write_data);
                        if (write_cmd != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            string MESSAGEBOX_STR_14 = res.GetString("MESSAGEBOX_STR[14]");
                            string MESSAGEBOX_STR_11 = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(MESSAGEBOX_STR_11, MESSAGEBOX_STR_14);
                            return;
                        }
                    }
                }
            }

            for (int i = 0; i < device.ctl_repeattimes; i++)
            {
                // The closing control frame is retried up to ctl_repeattimes times. A count of
                // zero leaves windows_write_is_ok false, so the write is reported as failed.
                windows_write_is_ok = device.FW_Ctl(new byte[] { 0x00, 0x01, 0x01 });
                if (windows_write_is_ok)
                {
                    break;
                }
            }
            try
            {
                // The port is closed after every write that reaches this point, whether or not it
                // succeeded. A later read or write opens it again through select_commport.
                serialPort.Close();
            }
            catch (System.SystemException ex)
            {
                Console.WriteLine(ex.Message);
            }
            // On failure, the error message is shown before process_dispose closes the progress
            // window. On success, the window is closed first and the success message follows.
            if (!windows_write_is_ok)
            {
                string MESSAGEBOX_STR_14 = res.GetString("MESSAGEBOX_STR[14]");
                string MESSAGEBOX_STR_11 = res.GetString("MESSAGEBOX_STR[11]");
                MsgboxShow_NoCancel_NoReturn(MESSAGEBOX_STR_11, MESSAGEBOX_STR_14);
                process_dispose();
            }
            else
            {
                process_dispose();
                string MESSAGEBOX_STR_15 = res.GetString("MESSAGEBOX_STR[15]");
                string MESSAGEBOX_STR_9 = res.GetString("MESSAGEBOX_STR[9]");
                MsgboxShow_NoCancel_NoReturn(MESSAGEBOX_STR_9, MESSAGEBOX_STR_15);
            }
        }

        /// <summary>
        /// Reads the same three blocks as write_debug_param, in the same order and under the same
        /// bit tests, fetching each with device.FW_READ and decoding it into its info dictionary
        /// with readinfo_process. A null or short reply, or a failed decode, shows an error, closes
        /// the progress window and returns at once. Blocks read before that point keep their new
        /// values, and later blocks keep their old values.
        /// </summary>
        public void read_debug_param()
        {
            bool windows_read_is_ok = false;
            process_show(0);
            form_process.Focus();

            byte[] read_data = new byte[0];
            if ((programe_f1type & 0x8000) != 0 || versionType == VersionType.THREE_MODE)
            {
                if ((programe_f1type & 0x20) != 0)
                {
                    read_data = device.FW_READ(ParameterType.DEBUGNXDNINFO_TYPE, 0);
                    // A reply must be longer than 8 bytes. The first 6 bytes are skipped, leaving
                    // at least 3 bytes of data for readinfo_process.
                    if (read_data != null && read_data.Length > 8)
                    {
                        // This slice drops the 6 leading bytes of the reply. A 20-byte reply gives
                        // a 14-byte info_dat.
                        byte[] info_dat = new byte[read_data.Length - 6];
                        Array.Copy(read_data, 6, info_dat, 0, info_dat.Length);
                        // readinfo_process gets the same length table that write_debug_param hands
                        // to CreatFWriteCmd for this block, so reads and writes agree on the
                        // block's sizes.
                        if (!readinfo_process(ParameterType.DEBUGNXDNINFO_TYPE, DebugNXDNInfo, device.DebugNXDNInfoLenTable, info_dat))
                        {
                            process_bottom();
                            // Each failure point writes a different console marker, so the checks
                            // can be told apart in console output. The analog short-reply branch
                            // below writes none.
                            Console.WriteLine("51");
                            string MESSAGEBOX_STR_12 = res.GetString("MESSAGEBOX_STR[12]");
                            string MESSAGEBOX_STR_11 = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(MESSAGEBOX_STR_11, MESSAGEBOX_STR_12);
                            process_dispose();
                            return;
                        }
                        process_increament();
                    }
                    else
                    {
                        process_bottom();
                        Console.WriteLine("52");
                        string MESSAGEBOX_STR_12 = res.GetString("MESSAGEBOX_STR[12]");
                        string MESSAGEBOX_STR_11 = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(MESSAGEBOX_STR_11, MESSAGEBOX_STR_12);
                        process_dispose();
                        return;
                    }
                }
            }
            if ((programe_f1type & 0x04) != 0 || versionType == VersionType.THREE_MODE)
            {
                if ((programe_f1type & 0x20) != 0)
                {
                    // The DMR reply goes through the same more-than-8-byte test and 6-byte skip as
                    // the NXDN reply.
                    read_data = device.FW_READ(ParameterType.DEBUGDMRINFO_TYPE, 0);
                    if (read_data != null && read_data.Length > 8)
                    {
                        byte[] info_dat = new byte[read_data.Length - 6];
                        Array.Copy(read_data, 6, info_dat, 0, info_dat.Length);
                        if (!readinfo_process(ParameterType.DEBUGDMRINFO_TYPE, DebugDMRInfo, device.DebugDMRInfoLenTable, info_dat))
                        {
                            process_bottom();
                            Console.WriteLine("53");
                            string MESSAGEBOX_STR_12 = res.GetString("MESSAGEBOX_STR[12]");
                            string MESSAGEBOX_STR_11 = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(MESSAGEBOX_STR_11, MESSAGEBOX_STR_12);
                            process_dispose();
                            return;
                        }
                        process_increament();
                    }
                    else
                    {
                        process_bottom();
                        Console.WriteLine("54");
                        string MESSAGEBOX_STR_12 = res.GetString("MESSAGEBOX_STR[12]");
                        string MESSAGEBOX_STR_11 = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(MESSAGEBOX_STR_11, MESSAGEBOX_STR_12);
                        process_dispose();
                        return;
                    }
                }
            }
            // As in the write, analog reading depends only on bits 0x0400 and 0x20.
            if ((programe_f1type & 0x0400) != 0)
            {
                if ((programe_f1type & 0x20) != 0)
                {
                    read_data = device.FW_READ(ParameterType.DEBUGANALOGBASEINFO_TYPE, 0);
                    if (read_data != null && read_data.Length > 8)
                    {
                        // The length table is chosen by bit 0x80, matching the choice made when
                        // writing, so the analog block is split the same way both ways.
                        if ((programe_f1type & 0x80) == 0)
                        {
                            byte[] info_dat = new byte[read_data.Length - 6];
                            Array.Copy(read_data, 6, info_dat, 0, info_dat.Length);
                            if (!readinfo_process(ParameterType.DEBUGANALOGBASEINFO_TYPE, DebugAnalogInfo, device.DebugAnalogInfoLenTable, info_dat))
                            {
                                process_bottom();
                                Console.WriteLine("57");
                                string MESSAGEBOX_STR_12 = res.GetString("MESSAGEBOX_STR[12]");
                                string MESSAGEBOX_STR_11 = res.GetString("MESSAGEBOX_STR[11]");
                                MsgboxShow_NoCancel_NoReturn(MESSAGEBOX_STR_11, MESSAGEBOX_STR_12);
                                process_dispose();
                                return;
                            }
                        }
                        else
                        {
                            byte[] info_dat = new byte[read_data.Length - 6];
                            Array.Copy(read_data, 6, info_dat, 0, info_dat.Length);
                            if (!readinfo_process(ParameterType.DEBUGANALOGBASEINFO_TYPE, DebugAnalogInfo, device.DebugExtrfAnalogInfoLenTable, info_dat))
                            {
                                process_bottom();
                                Console.WriteLine("58");
                                string MESSAGEBOX_STR_12 = res.GetString("MESSAGEBOX_STR[12]");
                                string MESSAGEBOX_STR_11 = res.GetString("MESSAGEBOX_STR[11]");
                                MsgboxShow_NoCancel_NoReturn(MESSAGEBOX_STR_11, MESSAGEBOX_STR_12);
                                process_dispose();
                                return;
                            }
                        }
                        // The progress step runs once after a successful decode, whichever length
                        // table was used.
                        process_increament();
                    }
                    else
                    {
                        process_bottom();
                        string MESSAGEBOX_STR_12 = res.GetString("MESSAGEBOX_STR[12]");
                        string MESSAGEBOX_STR_11 = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(MESSAGEBOX_STR_11, MESSAGEBOX_STR_12);
                        process_dispose();
                        return;
                    }
                }
            }

            for (int i = 0; i < device.ctl_repeattimes; i++)
            {
                // The read ends with a control frame that differs from the write's frame only in
                // its middle byte. It is retried the same way as in the write.
                windows_read_is_ok = device.FW_Ctl(new byte[] { 0x00, 0x00, 0x01 });
                if (windows_read_is_ok)
                {
                    break;
                }
            }
            // The port is closed here whatever the control frame's outcome, but the early returns
            // above never reach this point.
            try
            {
                serialPort.Close();
            }
            catch (System.SystemException ex)
            {
                Console.WriteLine(ex.Message);
            }
            // A failure calls process_bottom before its message, as the block failures do. A
            // success closes the progress window first and then shows the message.
            if (!windows_read_is_ok)
            {
                process_bottom();
                string MESSAGEBOX_STR_12 = res.GetString("MESSAGEBOX_STR[12]");
                string MESSAGEBOX_STR_11 = res.GetString("MESSAGEBOX_STR[11]");
                MsgboxShow_NoCancel_NoReturn(MESSAGEBOX_STR_11, MESSAGEBOX_STR_12);
                process_dispose();
            }
            else
            {
                process_dispose();
                string MESSAGEBOX_STR_13 = res.GetString("MESSAGEBOX_STR[13]");
                string MESSAGEBOX_STR_9 = res.GetString("MESSAGEBOX_STR[9]");
                MsgboxShow_NoCancel_NoReturn(MESSAGEBOX_STR_9, MESSAGEBOX_STR_13);
            }
        }

        /// <summary>
        /// Copies the debug info dictionaries onto the screen controls. The NXDN and DMR tests
        /// match read_debug_param. The analog view, however, is tested only on bits 0x20, 0x80 and
        /// 0x0800, not on 0x0400, so it can be filled even when no analog block was read.
        /// </summary>
        void debugParamSaveToView()
        {
            if ((programe_f1type & 0x04) != 0 || versionType == VersionType.THREE_MODE)
            {
                if ((programe_f1type & 0x20) != 0)
                {
                    DebugDMRInfo_SaveToView(DebugDMRInfo);
                }
            }
            if ((programe_f1type & 0x8000) != 0 || versionType == VersionType.THREE_MODE)
            {
                if ((programe_f1type & 0x20) != 0)
                {
                    DebugNXDNInfo_SaveToView(DebugNXDNInfo);
                }
            }
            // The analog view is filled only when bit 0x0800 is clear. Bit 0x80 chooses between
            // the common layout and the plain layout.
            if ((programe_f1type & 0x20) != 0)
            {
                // With bit 0x80 clear, the plain analog view pairs with DebugAnalogInfoLenTable in
                // read and write. With bit 0x80 set, the common view pairs with
                // DebugExtrfAnalogInfoLenTable, the table DebugAnalogcommonBaseInfo_InitSet uses
                // to size its defaults.
                if ((programe_f1type & 0x80) == 0)
                {
                    if ((programe_f1type & 0x0800) == 0)
                    {
                        DebugAnalogInfo_SaveToView(DebugAnalogInfo);
                    }
                }
                else
                {
                    if ((programe_f1type & 0x0800) == 0)
                    {
                        DebugAnalogcommonInfo_SaveToView(DebugAnalogInfo);
                    }
                }
            }
        }
        /// <summary>
        /// This must test the same bits as debugParamSaveToView, so each block is saved from the
        /// same controls it was shown in.
        /// </summary>
        void debugParamViewToSave()
        {
            if ((programe_f1type & 0x8000) != 0 || versionType == VersionType.THREE_MODE)
            {
                if ((programe_f1type & 0x20) != 0)
                {
                    DebugNXDNInfo_ViewToSave(DebugNXDNInfo);
                }
            }
            if ((programe_f1type & 0x04) != 0 || versionType == VersionType.THREE_MODE)
            {
                if ((programe_f1type & 0x20) != 0)
                {
                    DebugDMRInfo_ViewToSave(DebugDMRInfo);
                }
            }
            // When bit 0x0800 is set, no analog controls are copied, so DebugAnalogInfo keeps its
            // current contents. write_debug_param does not test that bit and sends those contents
            // unchanged.
            if ((programe_f1type & 0x20) != 0)
            {
                if ((programe_f1type & 0x80) == 0)
                {
                    if ((programe_f1type & 0x0800) == 0)
                    {
                        DebugAnalogInfo_ViewToSave(DebugAnalogInfo);
                    }
                }
                else
                {
                    if ((programe_f1type & 0x0800) == 0)
                    {
                        DebugAnalogcommonInfo_ViewToSave(DebugAnalogInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the channel and zone read button with the same disable, confirm and port checks
        /// as the debug read handler, including no retry of port selection when the port is closed.
        /// It then calls read_channel_zone_click and fills the screen with save_to_view.
        /// </summary>
        private void button_read_channel_zone_Click(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false;
            bool answer;
            string str_read_confirm_dialog_str_0 = res.GetString("READ_CONFIRM_DIALOG_STR[0]");
            string str_read_confirm_dialog_str_1 = res.GetString("READ_CONFIRM_DIALOG_STR[1]");
            if (msgbox_systemp == true)
            {
                answer = (System.Windows.Forms.MessageBox.Show(str_read_confirm_dialog_str_0, str_read_confirm_dialog_str_1, MessageBoxButtons.OKCancel) == DialogResult.OK) ? true : false;
            }
            else
            {
                answer = MsgboxShow(str_read_confirm_dialog_str_1, res.GetString("MSGBOX_STR_OK"), res.GetString("MSGBOX_STR_CANCEL"), str_read_confirm_dialog_str_0);
            }
            if (answer)
            {
                bool result2 = select_commport();
                if (result2)
                {
                    if (serialPort.IsOpen)
                    {
                        read_channel_zone_click();
                        // save_to_view runs as soon as read_channel_zone_click returns, whatever
                        // the outcome of that read.
                        save_to_view();
                    }
                    else
                    {
                        string MESSAGEBOX_STR_8 = res.GetString("MESSAGEBOX_STR[8]");
                        string MESSAGEBOX_STR_9 = res.GetString("MESSAGEBOX_STR[9]");
                        MsgboxShow_NoCancel_NoReturn(MESSAGEBOX_STR_9, MESSAGEBOX_STR_8);
                    }
                }
            }
            ((Button)sender).Enabled = true;
        }
    }
}
