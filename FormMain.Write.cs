/*
 * Writes the settings held in the main form's dictionaries and lists to a radio over a serial
 * link, in one synchronous pass run by write_click. First the radio is brought into a writable
 * state: bootToCpsMode is tried, otherwise the radio state is polled with FWCtl, and model,
 * version and band may be checked and a password asked for. Each settings block is then turned
 * into a packet by CreatFWriteCmd with a length table from device and sent with device.FW_WRITE,
 * and the bits of programe_f1type and programe_f2type decide which blocks go out. A progress form
 * is driven through process_show, process_increament and process_dispose, and most failed writes
 * stop the rest. The pass ends with a closing control command and closes serialPort; after a
 * successful write it reports the result and may raise the own-ID text.
 */
using System;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Runs the whole write on the calling thread: handshake, then one packet per settings
        /// block or list entry, then the closing command. Any failed step that returns early closes
        /// the progress form and shows a message first. Blocks already accepted by the radio stay
        /// written, because nothing here undoes them.
        /// </summary>
        public void write_click()
        {
            // send and receive are reused by every write below; receive is only tested for null,
            // and null marks a write that failed.
            Byte[] send = new Byte[0];
            Byte[] receive = new Byte[0];
            int SingelText_Count;
            // Maximum for the progress display: the DMR, dPMR, analog, misc and DFR channel counts
            // plus a fixed 19. For example 16 DMR, 0 dPMR, 16 analog, 0 misc and 0 DFR channels
            // give 16+0+16+0+0+19 = 51.
            SingelText_Count=this.RadioDMRChInfoList.Count + this.RadioDPMRChInfoList.Count + this.RadioAnalogChInfoList.Count + this.RadioMiscChInfoList.Count +this.RadioDFRChInfoList.Count+19;
            // The progress form starts at 1 of that maximum; each process_increament call below
            // moves it one step, here once after the buffer clear and later after most
            // acknowledged writes.
            process_show(1, SingelText_Count);
            // Becomes true only when the radio accepts the session, either with state 0x00 or
            // after a password it accepts; while it is false, the check after the handshake stops
            // the method before any write.
            bool sea1_sent_tag = false;
            // Stays false for the whole handshake and becomes true just before the handshake
            // result is checked.
            isstarted = false;
            // md_state holds the last state or password reply, and info holds the last version
            // reply; info keeps its empty start value when the version query never runs.
            byte[] md_state = new byte[0];
            byte[] info = new byte[0];
            // Set only when the radio reports state 0x05 while bit 9 of programe_f1type is on;
            // together with sea1_sent_tag it sends control into the password loop.
            bool input_passwd_need_tag = false;
            device._usedPort.DiscardInBuffer();//清空串口缓存，清除之前发送的数据
            process_increament();

           // When bootToCpsMode(false) returns true, the retry loop and the password prompt are
           // skipped and sea1_sent_tag stays false. info is still empty, so the check after the
           // handshake shows the version-read message and returns without writing.
           bool fwcontrol2cps_status = bootToCpsMode(false);
            if (fwcontrol2cps_status)
            {
                sea1_sent_tag = false;
            }
            else
            {
                // Handshake loop with at most device.ctl_repeattimes passes. Each pass may read
                // and check the version, then asks for the radio state. It ends early on
                // acceptance, on a hard refusal or on a user cancel, and otherwise tries again.
                for (int mustcheckcontrol_i = 0; mustcheckcontrol_i < device.ctl_repeattimes; mustcheckcontrol_i++)
                {
                    // The version check runs on every pass while isCheckVersion is set, not only
                    // on the first one.
                    if (isCheckVersion)
                    {
                        // Version query 05 01 00.
                        info = device.FWCtl(new Byte[] { 0x05, 0x01, 0x00 });
                        // A reply that is null or shorter than 14 bytes skips the rest of this
                        // pass, including the state query and the cancel check. If every pass gets
                        // such a reply, the handshake fails and the version-read message is picked
                        // below.
                        if (info != null && info.Length >= 14)
                        {
                            /*此处要判断信道数，PC上的保存的值为具体的信道数加上1*/
                                Byte[] recvData = new Byte[info.Length - 6];
                                // After the six leading bytes are dropped, recvData[8] is byte 14
                                // of the raw reply, so the 14-byte minimum checked above makes
                                // sure that index exists.
                                Array.Copy(info, 6, recvData, 0, recvData.Length);//去掉BC CB后六位

                            // Table entry 1 gets the channel byte plus one before parsing; for
                            // example 0x0F stores 0x10. The byte cast wraps 0xFF + 1 = 256 to 0.
                            device.RadioVersionInfoTable[1] = (byte)(recvData[8] + 1);

                            // readinfo_process is given that table together with recvData and
                            // fills RadioVersionInfo. If it returns false, the final else rejects
                            // the version in the same way as a wrong model.
                            if (readinfo_process(ParameterType.EEP_VER_INFO, RadioVersionInfo, device.RadioVersionInfoTable, recvData))
                            {
                                Byte[] pcBSVerInfo = new Byte[0], pcDB1VerInfo = new Byte[0], pcDB0VerInfo = new Byte[0];
                                bool gotBS, gotDB1, gotDB0;
                                gotBS = false;
                                gotDB1 = false;
                                gotDB0 = false;
                                // Entries 0, 1 and 2 are looked up; if any one is missing, the
                                // version is rejected through the else branch below.
                                gotBS = RadioVersionInfo.TryGetValue(0, out pcBSVerInfo);
                                gotDB1 = RadioVersionInfo.TryGetValue(1, out pcDB1VerInfo);
                                gotDB0 = RadioVersionInfo.TryGetValue(2, out pcDB0VerInfo);
                                // The non-short-circuit & still evaluates all three flags, but
                                // each was already set by its own TryGetValue above.
                                if (gotBS & gotDB1 & gotDB0)
                                {
                                    // Entry 0 gives two big-endian 16-bit numbers: bytes 0-1 form
                                    // the minor version and bytes 2-3 the major. For example 00 01
                                    // 00 04 gives minor 1 and major 4. Only the major one is
                                    // compared below.
                                    int devMinorVer = pcBSVerInfo[0] << 8 | pcBSVerInfo[1];
                                    int devMajorVer = pcBSVerInfo[2] << 8 | pcBSVerInfo[3];
                                    // Entry 1 without its first byte becomes the model string, one
                                    // char per byte. If entry 1 were empty, the length would be -1
                                    // and creating the array would throw.
                                    Byte[] arrayVersionType = new byte[pcDB1VerInfo.Length - 1];
                                    Array.Copy(pcDB1VerInfo, 1, arrayVersionType, 0, arrayVersionType.Length);
                                    String devType = "";
                                    for (int i = 0; i < arrayVersionType.Length; i++)
                                        devType += ((char)arrayVersionType[i]).ToString();
                                    // The model string must be non-empty and match
                                    // getVersionStr(versionType) exactly; string.Compare with no
                                    // options compares culture-sensitively and with case.
                                    if (devType != "" && string.Compare(devType, getVersionStr(versionType)) == 0)//电台类型
                                    {
                                        // && binds tighter than ||. So the radio is refused when
                                        // its major version is below minDevVer, or when the first
                                        // byte of entry 2 differs from freq_range while rfVersion
                                        // is false. With rfVersion true, only the version floor
                                        // applies.
                                        if (devMajorVer < minDevVer || pcDB0VerInfo[0] != freq_range && !rfVersion)//频段
                                        {
                                            // Each refusal shows the version-failure message and
                                            // leaves the retry loop with sea1_sent_tag false. No
                                            // further pass runs, and because info is long enough
                                            // here, the check after the handshake then shows the
                                            // general failure message as well.
                                            process_bottom();
                                            String message = res.GetString("MESSAGEBOX_VERSION_FAIL");
                                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                                            MsgboxShow_NoCancel_NoReturn(caption, message);
                                            sea1_sent_tag = false;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // Reached when the model string is empty or does not match
                                        // getVersionStr(versionType).
                                        process_bottom();
                                        String message = res.GetString("MESSAGEBOX_VERSION_FAIL");
                                        String caption = res.GetString("MESSAGEBOX_STR[11]");
                                        MsgboxShow_NoCancel_NoReturn(caption, message);
                                        sea1_sent_tag = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    // Reached when one or more of the three version entries was
                                    // not produced by readinfo_process.
                                    process_bottom();
                                    String message = res.GetString("MESSAGEBOX_VERSION_FAIL");
                                    String caption = res.GetString("MESSAGEBOX_STR[11]");
                                    MsgboxShow_NoCancel_NoReturn(caption, message);
                                    sea1_sent_tag = false;
                                    break;
                                }
                            }
                            else
                            {
                                // Reached when readinfo_process returned false for this reply.
                                process_bottom();
                                String message = res.GetString("MESSAGEBOX_VERSION_FAIL");
                                String caption = res.GetString("MESSAGEBOX_STR[11]");
                                MsgboxShow_NoCancel_NoReturn(caption, message);
                                sea1_sent_tag = false;
                                break;
                            }
                        }
                        else
                        {
                            // Goes straight to the next pass; the state query and the cancel check
                            // below are not reached for a short or missing version reply.
                            continue;
                        }
                    }
                    // State query 00 01 00; byte 7 of the reply holds the state.
                    md_state = device.FWCtl(new Byte[] { 0x00, 0x01, 0x00 });
                    // A null or empty reply does nothing here, and the pass goes on to the cancel
                    // check and then the next try.
                    if (md_state == null || md_state.Length == 0)
                    {
                    }
                    else
                    {
                        // State 0x00: the radio takes writes without a password, so the handshake
                        // succeeds at once.
                        if (md_state[7] == 0x00)
                        {
                            sea1_sent_tag = true;
                            break;
                        }
                        else if ((md_state[7] == 0x05) && ((programe_f1type & (1 << 9)) > 0))
                        {
                            // State 0x05 counts only while bit 9 of programe_f1type is set. The
                            // session is marked accepted, but the password loop below must still
                            // succeed.
                            input_passwd_need_tag = true;
                            sea1_sent_tag = true;
                            break;
                        }
                        else if ((md_state[7] == 0x07) && ((programe_f1type & (1 << 9)) > 0))
                        {
                            // State 0x07 with bit 9 set is a hard refusal: the message is shown
                            // and the loop ends without success. With bit 9 clear, 0x05 and 0x07
                            // are retried like any other unknown state.
                            process_bottom();
                            String message = res.GetString("MESSAGEBOX_PASSWD_2_STR");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            sea1_sent_tag = false;
                            break;
                        }
                    }
                    // The cancel flag is checked once per pass, after the state query, so a cancel
                    // takes effect only at the end of a pass that got this far.
                    if (isprocess_cancel)
                    {
                        break;
                    }
                }

                //当设备已经处于加密状态且处于加密系统频道信息满足时，需要输入密码
                if (input_passwd_need_tag && sea1_sent_tag)
                {
                    // Up to three password attempts. Only a state other than 0x00 and 0x07 starts
                    // another attempt; no reply, state 0x07, or closing the dialog ends the loop
                    // at once.
                    for (int try_i = 0; try_i < 3; try_i++)
                    {
                        process_bottom();
                        // A new FormPassword is built for every attempt with the current lang.
                        FormPassword Child = new FormPassword(lang);

                        // Every modal dialog and message box in this method is preceded by
                        // process_bottom. After OK, focus goes back to the main form and
                        // form_process before process_top is called and the password is sent.
                        if (Child.ShowDialog() == DialogResult.OK)
                        {
                            this.Focus();
                            form_process.Focus();
                            process_top();
                            // Passwords shorter than 8 characters go through device.Passwordcheck
                            // with length 8. The copy below reads indexes 0-7, so it relies on
                            // that call giving at least eight characters; any characters after the
                            // eighth are not sent.
                            if (Child.passswd_data.Length < 8)
                            {
                                Child.passswd_data = device.Passwordcheck(Child.passswd_data, 8);
                            }
                            // Password packet: 03 01 followed by eight password characters, 10
                            // bytes in all.
                            byte[] data_temp = new byte[10];
                            data_temp[0] = 0x03;
                            data_temp[1] = 0x01;
                            for (int i_2 = 0; i_2 < 8; i_2++)
                            {
                                // Each char is cast to a byte, so only its low 8 bits are sent.
                                data_temp[2 + i_2] = (Byte)Child.passswd_data[i_2];
                            }
                            // Byte 7 of the reply decides the outcome: no reply means a
                            // communication failure, 0x07 a refusal, any other non-zero value a
                            // wrong password that allows another try, and 0x00 acceptance.
                            md_state = device.FWCtl(data_temp);
                            if (md_state == null || md_state.Length == 0)
                            {
                                // No reply to the password packet ends the attempts with the third
                                // password message.
                                process_bottom();
                                String message = res.GetString("MESSAGEBOX_PASSWD_3_STR");
                                String caption = res.GetString("MESSAGEBOX_STR[11]");
                                MsgboxShow_NoCancel_NoReturn(caption, message);
                                sea1_sent_tag = false;
                                break;
                            }
                            else if (md_state[7] == 0x07)
                            {
                                // 0x07 ends the attempts at once, with the same message that the
                                // handshake shows for 0x07.
                                process_bottom();
                                String message = res.GetString("MESSAGEBOX_PASSWD_2_STR");
                                String caption = res.GetString("MESSAGEBOX_STR[11]");
                                MsgboxShow_NoCancel_NoReturn(caption, message);
                                sea1_sent_tag = false;
                                break;
                            }
                            else if (md_state[7] != 0x00)
                            {
                                // After the third non-zero reply the loop runs out with
                                // sea1_sent_tag still false.
                                process_bottom();
                                String message = res.GetString("MESSAGEBOX_PASSWD_1_STR");
                                String caption = res.GetString("MESSAGEBOX_STR[11]");
                                MsgboxShow_NoCancel_NoReturn(caption, message);
                                sea1_sent_tag = false;
                                continue;
                            }
                            else
                            {
                                // Accepted: sea1_sent_tag is true again and the write goes ahead.
                                sea1_sent_tag = true;
                                break;
                            }

                        }
                        else
                        {
                            // Cancelling the dialog ends the attempts without any message.
                            sea1_sent_tag = false;
                            break;
                        }
                    }
                    // Whatever ended the loop, focus goes back to the main form and the progress
                    // form first.
                    this.Focus();
                    form_process.Focus();
                    process_top();
                    // On a failed or cancelled password the progress form is disposed directly and
                    // the method returns here, so the general failure message below is not shown
                    // as well.
                    if (!sea1_sent_tag)
                    {
                        process_bottom();
                        form_process.Dispose();
                        return;
                    }

                }

            }

            // Set before the result check, so it is true even when the handshake failed.
            isstarted = true;
            #region  先发送状态握手信号与出错提示
            // Reached with sea1_sent_tag false after bootToCpsMode returned true, after all
            // retries ran out, after a version refusal or after a cancel.
            if (!sea1_sent_tag)
            {
                process_bottom();
                String message = res.GetString("MESSAGEBOX_STR[14]");
                String caption = res.GetString("MESSAGEBOX_STR[11]");
                // The version-read message replaces the general one when info is null or shorter
                // than 14 bytes. That includes the case where isCheckVersion is false or
                // bootToCpsMode returned true, because info then keeps its empty start value.
                if (info == null || info.Length < 14)
                {
                    message = res.GetString("MESSAGEBOX_READ_VERSION_FAIL");
                    caption = res.GetString("MESSAGEBOX_STR[11]");
                }

                MsgboxShow_NoCancel_NoReturn(caption, message);
                process_dispose();
                return; 
            }
            #endregion

            //写频开始
            if ((programe_f1type & (1 << 8)) > 0)
            {
                #region 4.0*
                // With bit 8 of programe_f1type set, only the base-station block is written here,
                // plus its debug analog block when bit 5 is also set. Every other block is in the
                // else branch, and control then goes straight to the closing command.
                send = CreatFWriteCmd(ParameterType.COMMONBSBASE_TYPE, 0, CommonBSBaseInfo, device.CommonBSBaseInfoLenTable);
                receive = null;
                // Pattern used by most writes in this method: a null reply means the write failed,
                // so the progress form is closed, the general failure message is shown and the
                // method returns. Later blocks, the closing command and the port close are then
                // skipped.
                receive = device.FW_WRITE(send);
                if (receive != null)
                {
                    process_increament();
                }
                else
                {
                    process_dispose();
                    String message = res.GetString("MESSAGEBOX_STR[14]");
                    String caption = res.GetString("MESSAGEBOX_STR[11]");
                    MsgboxShow_NoCancel_NoReturn(caption, message);
                    return;
                }

                // The base-station debug analog block uses DebugBSExtrfAnalogInfoLenTable.
                if ((programe_f1type & (1 << 5)) != 0)
                {
                    send = CreatFWriteCmd(ParameterType.BSDEBUGANALOGBASEINFO_TYPE, 0, BSDebugAnalogInfo, device.DebugBSExtrfAnalogInfoLenTable);
                    receive = null;
                    receive = device.FW_WRITE(send);
                    if (receive != null)
                    {
                        process_increament();
                    }
                    else
                    {
                        process_dispose();
                        String message = res.GetString("MESSAGEBOX_STR[14]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(caption, message);
                        return;
                    }
                }

                #endregion
            }
            else
            {
                bool result;
                // Control command 01 04 is sent once before the channel lists; the writes below go
                // ahead whatever it returns.
                result = device.FW_Ctl(new byte[] { 0x01, 0x04 });

                // The channel lists go out one record per packet, each list gated by a feature
                // bit: bit 2 for DMR, bit 1 for dPMR, the DBT_DEVICEARRIVAL mask for NXDN, bit 10
                // for analog, bit 3 for misc and bit 11 for DFR.
                if ((programe_f1type & (1 << 2)) != 0)
                {
                    System.Console.WriteLine("this.RadioDMRChInfoList.Count={0}", this.RadioDMRChInfoList.Count);
                    for (int i = 0; i < this.RadioDMRChInfoList.Count; i++)
                    {
                        // While vocoder selection is disabled, key 0x01 of every DMR channel is
                        // replaced by one byte, Vocselvalue[vocoder_default_index]. This changes
                        // the stored channel dictionary itself, not only the packet being built.
                        if (!this.vocoder_select_enabled)
                        {
                            if (this.RadioDMRChInfoList[i].ContainsKey(0x01))
                                this.RadioDMRChInfoList[i].Remove(0x01);
                            Byte[] temp = new Byte[1];
                            temp[0] = this.Vocselvalue[vocoder_default_index];
                            this.RadioDMRChInfoList[i].Add(0x01, temp);
                        }
                        // Indexes 0-255 are sent with the base type and the index as a single
                        // byte. From 256 on, the _H type carries i - 255, so 256 becomes 1 and 300
                        // becomes 45, and the _H index 0 never occurs. At i = 511 the byte cast
                        // wraps to 0.
                        if (i <= 255)
                        {
                            send = CreatFWriteCmd(ParameterType.CHANNELDMR_TYPE, (Byte)i, this.RadioDMRChInfoList[i], device.DigChParaLenTable);
                        }
                        else
                        {
                            // All six channel lists use this same index split; only the list, the
                            // type pair and the length table change.
                            send = CreatFWriteCmd(ParameterType.CHANNELDMR_TYPE_H, (Byte)(i - 255), this.RadioDMRChInfoList[i], device.DigChParaLenTable);
                        }
                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }
                }
                if ((programe_f1type & (1 << 1)) != 0)
                {
                    // dPMR channels are sent with the digital length table DigChParaLenTable, the
                    // same one DMR uses.
                    for (int i = 0; i < this.RadioDPMRChInfoList.Count; i++)
                    {
                        if (i <= 255)
                        {
                            send = CreatFWriteCmd(ParameterType.CHANNELDPMR_TYPE, (Byte)i, this.RadioDPMRChInfoList[i], device.DigChParaLenTable);
                        }
                        else
                        {
                            send = CreatFWriteCmd(ParameterType.CHANNELDPMR_TYPE_H, (Byte)(i - 255), this.RadioDPMRChInfoList[i], device.DigChParaLenTable);
                        }
                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }
                }
                if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
                {
                    // NXDN channels are gated by the DBT_DEVICEARRIVAL constant used as a bit
                    // mask. This list's size is not part of the progress maximum set at the start,
                    // although each write here still advances progress.
                    for (int i = 0; i < this.RadioNXDNChInfoList.Count; i++)
                    {
                        if (i <= 255)
                        {
                            send = CreatFWriteCmd(ParameterType.CHANNELNXDN_TYPE, (Byte)i, this.RadioNXDNChInfoList[i], device.DigChParaLenTable);
                        }
                        else
                        {
                            send = CreatFWriteCmd(ParameterType.CHANNELNXDN_TYPE_H, (Byte)(i - 255), this.RadioNXDNChInfoList[i], device.DigChParaLenTable);
                        }
                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }
                }
                if ((programe_f1type & (1 << 10)) != 0)
                {
                    for (int i = 0; i < this.RadioAnalogChInfoList.Count; i++)
                    {
                        if (i <= 255)
                        {
                            // Analog channels use AnalogChParaLenTable.
                            send = CreatFWriteCmd(ParameterType.CHANNELANALOG_TYPE, (Byte)i, this.RadioAnalogChInfoList[i], device.AnalogChParaLenTable);
                        }
                        else
                        {
                            send = CreatFWriteCmd(ParameterType.CHANNELANALOG_TYPE_H, (Byte)(i - 255), this.RadioAnalogChInfoList[i], device.AnalogChParaLenTable);
                        }
                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }
                }
                if ((programe_f1type & (1 << 3)) != 0)
                {
                    for (int i = 0; i < this.RadioMiscChInfoList.Count; i++)
                    {
                        if (i <= 255)
                        {
                            // Misc channels use MiscChParaLenTable.
                            send = CreatFWriteCmd(ParameterType.CHANNELMISC_TYPE, (Byte)i, this.RadioMiscChInfoList[i], device.MiscChParaLenTable);
                        }
                        else
                        {
                            send = CreatFWriteCmd(ParameterType.CHANNELMISC_TYPE_H, (Byte)(i - 255), this.RadioMiscChInfoList[i], device.MiscChParaLenTable);
                        }
                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }
                }
                if ((programe_f1type & (1 << 11)) != 0)
                {
                    for (int i = 0; i < this.RadioDFRChInfoList.Count; i++)
                    {
                        if (i <= 255)
                        {
                            // DFR channels use the digital length table DigChParaLenTable.
                            send = CreatFWriteCmd(ParameterType.CHANNELDFR_TYPE, (Byte)i, this.RadioDFRChInfoList[i], device.DigChParaLenTable);
                        }
                        else
                        {
                            send = CreatFWriteCmd(ParameterType.CHANNELDFR_TYPE_H, (Byte)(i - 255), this.RadioDFRChInfoList[i], device.DigChParaLenTable);
                        }
                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }
                }

                // The common base block is always written in this branch, after all the channel
                // lists.
                send = CreatFWriteCmd(ParameterType.COMMONBASE_TYPE, 0, CommonBaseInfo, device.CommonBaseInfoLenTable);
                receive = null;
                receive = device.FW_WRITE(send);
                if (receive != null)
                {
                    process_increament();
                }
                else
                {
                    process_dispose();
                    String message = res.GetString("MESSAGEBOX_STR[14]");
                    String caption = res.GetString("MESSAGEBOX_STR[11]");
                    MsgboxShow_NoCancel_NoReturn(caption, message);
                    return;
                }


                // Bit 9 is the same bit that allows the password handshake; with it set, the
                // encryption block is written using PrivateSettingsLenTable.
                if ((programe_f1type & (1 << 9)) > 0)
                {
                    send = CreatFWriteCmd(ParameterType.ENCRYPTION_TYPE, 0, EncryptionInfo, device.PrivateSettingsLenTable);
                    receive = null;
                    receive = device.FW_WRITE(send);
                    if (receive != null)
                    {
                        process_increament();
                    }
                    else
                    {
                        process_dispose();
                        String message = res.GetString("MESSAGEBOX_STR[14]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(caption, message);
                        return;
                    }
                }

                // The SMS list and then the zone list are always written, one packet per entry
                // with the index cast to a byte, so an entry at index 256 would be sent as 0.
                for (int i = 0; i < this.CommonSmsgList.Count; i++)
                {
                    send = CreatFWriteCmd(ParameterType.SMSGLIST, (Byte)i, this.CommonSmsgList[i], device.CommonSMSGListLenTable);
                    receive = null;
                    receive = device.FW_WRITE(send);
                    if (receive != null)
                    {
                        process_increament();
                    }
                    else
                    {
                        process_dispose();
                        String message = res.GetString("MESSAGEBOX_STR[14]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(caption, message);
                        return;
                    }
                }


                for (int i = 0; i < this.CommonZoneList.Count; i++)
                {
                    send = CreatFWriteCmd(ParameterType.ZONELIST, (Byte)i, this.CommonZoneList[i], device.CommonZoneLenTable);
                    receive = null;
                    receive = device.FW_WRITE(send);
                    if (receive != null)
                    {
                        process_increament();
                    }
                    else
                    {
                        process_dispose();
                        String message = res.GetString("MESSAGEBOX_STR[14]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(caption, message);
                        return;
                    }
                }

                // Bit 12 gates three separate steps: the VFO zone record, the three VFO A records
                // and the three VFO B records.
                if ((programe_f1type & (1 << 12)) != 0)
                {
                    // The VFO A zone view is copied into CommonVFOAZoneList[0] first. The record
                    // is then sent under ZONE_VFOA with device.zone_max_leng as its index, and
                    // progress is not advanced for it.
                    CommonVFOAZoneInfo_ViewToSave(this.CommonVFOAZoneList[0]);
                    send = CreatFWriteCmd(ParameterType.ZONE_VFOA, device.zone_max_leng, this.CommonVFOAZoneList[0], device.CommonZoneLenTable);
                    textBox10.Text = "";
                    receive = null;
                    receive = device.FW_WRITE(send);
                    if (receive != null)
                    {
                        // After an acknowledged write, textBox10 shows the sent packet as
                        // space-separated two-digit hex.
                        for (int i = 0; i < send.Length; i++)
                            textBox10.Text += send[i].ToString("X2") + " ";
                    }
                    else
                    {
                        // On failure textBox10 gets a fixed failure text before the usual abort.
                        textBox10.Text = "发送失败";
                        process_dispose();
                        String message = res.GetString("MESSAGEBOX_STR[14]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(caption, message);
                        return;
                    }
                }

                if ((programe_f1type & (1 << 12)) != 0)
                {
                    Byte[] VFOA_Dig_send = new Byte[0];
                    Byte[] VFOA_Ana_send = new Byte[0];
                    Byte[] VFOAMic_send = new Byte[0];
                    // Each VFO A record is copied from its view, and three packets are built under
                    // CHANNEL_VFOA_TYPE: index 1 with the digital table, 2 with the analog table
                    // and 3 with the misc table. All three are built before any is sent.
                    VFOA_DmrCHinfo_ViewToSave(this.RadioVFOADIGChInfoList[0]);
                    VFOA_Dig_send = CreatFWriteCmd(ParameterType.CHANNEL_VFOA_TYPE, 1, this.RadioVFOADIGChInfoList[0], device.DigChParaLenTable);
                    VFOA_AnaCHinfo_ViewToSave(this.RadioVFOAANAChInfoList[0]);
                    VFOA_Ana_send = CreatFWriteCmd(ParameterType.CHANNEL_VFOA_TYPE, 2, this.RadioVFOAANAChInfoList[0], device.AnalogChParaLenTable);
                    VFOAMiscCHinfo_ViewToSave(this.RadioVFOAMICChInfoList[0]);
                    VFOAMic_send = CreatFWriteCmd(ParameterType.CHANNEL_VFOA_TYPE, 3, this.RadioVFOAMICChInfoList[0], device.MiscChParaLenTable);

                    // textBox3 shows the three packets in hex, separated by "&".
                    textBox3.Text = "";
                    for (int i = 0; i < VFOA_Dig_send.Length; i++)
                        textBox3.Text += VFOA_Dig_send[i].ToString("X2") + " ";
                    // These three VFO A writes do not check the reply, so a failed one neither
                    // stops the method nor shows a message, and progress is not advanced.
                    device.FW_WRITE(VFOA_Dig_send);

                    textBox3.Text += "&";
                    for (int i = 0; i < VFOA_Ana_send.Length; i++)
                        textBox3.Text += VFOA_Ana_send[i].ToString("X2") + " ";
                    device.FW_WRITE(VFOA_Ana_send);

                    textBox3.Text += "&";
                    for (int i = 0; i < VFOAMic_send.Length; i++)
                        textBox3.Text += VFOAMic_send[i].ToString("X2") + " ";
                    device.FW_WRITE(VFOAMic_send);
                }

                // VFO B is built in the same way as VFO A, from its own three lists, under
                // CHANNEL_VFOB_TYPE.
                if ((programe_f1type & (1 << 12)) != 0)
                {
                    Byte[] VFOB_Dig_send = new Byte[0];
                    Byte[] VFOB_Ana_send = new Byte[0];
                    Byte[] VFOBMic_send = new Byte[0];
                    VFOB_DmrCHinfo_ViewToSave(this.RadioVFOBDIGChInfoList[0]);
                    VFOB_Dig_send = CreatFWriteCmd(ParameterType.CHANNEL_VFOB_TYPE, 1, this.RadioVFOBDIGChInfoList[0], device.DigChParaLenTable);
                    VFOB_AnaCHinfo_ViewToSave(this.RadioVFOBANAChInfoList[0]);
                    VFOB_Ana_send = CreatFWriteCmd(ParameterType.CHANNEL_VFOB_TYPE, 2, this.RadioVFOBANAChInfoList[0], device.AnalogChParaLenTable);
                    VFOBMiscCHinfo_ViewToSave(this.RadioVFOBMICChInfoList[0]);
                    VFOBMic_send = CreatFWriteCmd(ParameterType.CHANNEL_VFOB_TYPE, 3, this.RadioVFOBMICChInfoList[0], device.MiscChParaLenTable);

                    // Unlike VFO A, all three hex dumps go into textBox16 before any VFO B packet
                    // is sent.
                    textBox16.Text = "";
                    for (int i = 0; i < VFOB_Dig_send.Length; i++)
                        textBox16.Text += VFOB_Dig_send[i].ToString("X2") + " ";
                    textBox16.Text += "&";
                    for (int i = 0; i < VFOB_Ana_send.Length; i++)
                        textBox16.Text += VFOB_Ana_send[i].ToString("X2") + " ";
                    textBox16.Text += "&";
                    for (int i = 0; i < VFOBMic_send.Length; i++)
                        textBox16.Text += VFOBMic_send[i].ToString("X2") + " ";
                    // The replies to the VFO B writes are not checked either.
                    device.FW_WRITE(VFOB_Dig_send);
                    device.FW_WRITE(VFOB_Ana_send);
                    device.FW_WRITE(VFOBMic_send);
                }

                // With the checkbox ticked, the view's values are copied in and written. Otherwise
                // a default record is put together in AppointZoneList[0] and written with the same
                // type and length table.
                if (checkBox_appoint_initZONE.Checked)
                {
                    // The appoint record is written at index 0 with AppointZoneLenTable; its hex
                    // goes to textBox6 before sending, and progress is not advanced.
                    AppointZoneInfo_ViewToSave(this.AppointZoneList[0]);
                    send = CreatFWriteCmd(ParameterType.APPOINT_INIT, 0, this.AppointZoneList[0], device.AppointZoneLenTable);
                    textBox6.Text = "";
                    for (int i = 0; i < send.Length; i++)
                        textBox6.Text += send[i].ToString("X2") + " ";
                    receive = null;
                    receive = device.FW_WRITE(send);
                    if (receive != null)
                    {

                    }
                    else
                    {
                        process_dispose();
                        String message = res.GetString("MESSAGEBOX_STR[14]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(caption, message);
                        return;
                    }
                }
                else if (!this.checkBox_appoint_initZONE.Checked)
                {

                    bool temp_get;
                    temp_get = true;
                    byte[] ONEKEYBuf_TEMP;
                    byte[] GlebalzoneBuf_TEMP;
                    //0
                    GlebalzoneBuf_TEMP = new byte[1];
                    ONEKEYBuf_TEMP = new byte[0];
                    // Key 0 of the default record is one zero byte.
                    GlebalzoneBuf_TEMP[0] = 0x00;
                    // Key 1 takes entry 29 of CommonBaseInfo. If that key is missing, TryGetValue
                    // sets ONEKEYBuf_TEMP to null, so null is stored under keys 1 and 3 and handed
                    // to CreatFWriteCmd.
                    temp_get = CommonBaseInfo.TryGetValue(29, out ONEKEYBuf_TEMP);
                    // Each key is removed before Add, because Dictionary.Add throws when the key
                    // already exists.
                    if (AppointZoneList[0].ContainsKey(0))
                    {
                        AppointZoneList[0].Remove(0);
                    }
                    AppointZoneList[0].Add(0, GlebalzoneBuf_TEMP);
                    //1
                    byte[] onebuf1;
                    // onebuf1 refers to the same array as the CommonBaseInfo entry, not a copy of
                    // it.
                    onebuf1 = ONEKEYBuf_TEMP;
                    if (AppointZoneList[0].ContainsKey(1))
                    {
                        AppointZoneList[0].Remove(1);
                    }
                    AppointZoneList[0].Add(1, onebuf1);

                    //2
                    byte[] onebuf2;
                    // Key 2 has three bytes. Byte 0 copies the first byte of entry 2 of
                    // CommonZoneList[0] when zone combo A has a selection, and is 0 otherwise;
                    // bytes 1 and 2 stay 0.
                    onebuf2 = new byte[3];
                    if (comboBox_appoint_initZONE_A.SelectedIndex >= 0)
                    {
                        temp_get = CommonZoneList[0].TryGetValue(2, out ONEKEYBuf_TEMP);
                        if (temp_get)
                        {
                            onebuf2[0]=ONEKEYBuf_TEMP[0];
                        }
                    }
                    onebuf2[2] = 0x00;
                    if (AppointZoneList[0].ContainsKey(2))
                    {
                        AppointZoneList[0].Remove(2);
                    }
                    AppointZoneList[0].Add(2, onebuf2);
                    //3
                    byte[] onebuf3;
                    // Key 3 holds the same array as key 1.
                    onebuf3 = onebuf1;
                    if (AppointZoneList[0].ContainsKey(3))
                    {
                        AppointZoneList[0].Remove(3);
                    }
                    AppointZoneList[0].Add(3, onebuf3);
                    //4
                    byte[] onebuf4;
                    // Key 4 is built like key 2 but gated by zone combo B. It reads the same entry
                    // 2 of CommonZoneList[0], so keys 2 and 4 get the same first byte whenever
                    // both combos have a selection.
                    onebuf4 = new byte[3];
                    if (comboBox_appoint_initZONE_B.SelectedIndex >= 0)
                    {
                        temp_get = CommonZoneList[0].TryGetValue(2, out ONEKEYBuf_TEMP);
                        if (temp_get)
                        {
                            onebuf4[0] = ONEKEYBuf_TEMP[0];
                        }
                    }
                    onebuf4[2] = 0x00;
                    if (AppointZoneList[0].ContainsKey(4))
                    {
                        AppointZoneList[0].Remove(4);
                    }
                    AppointZoneList[0].Add(4, onebuf4);
                    // The default record is written under APPOINT_INIT at index 0, and its hex is
                    // shown in textBox6 first.
                    send = CreatFWriteCmd(ParameterType.APPOINT_INIT, 0, this.AppointZoneList[0], device.AppointZoneLenTable);
                    textBox6.Text = "";
                    for (int i = 0; i < send.Length; i++)
                        textBox6.Text += send[i].ToString("X2") + " ";
                    // Only a failed reply matters here; success does not advance progress.
                    receive = null;
                    receive = device.FW_WRITE(send);
                    if (receive != null)
                    {

                    }
                    else
                    {
                        process_dispose();
                        String message = res.GetString("MESSAGEBOX_STR[14]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(caption, message);
                        return;
                    }
                }

                bool mult_key_success_tag = false;
                bool Zone_success_tag = true;
                // The digital alarm record is copied from its view and sent at index 0 with
                // DigAlarmLenTable. After an acknowledged write, its hex is shown in textBox11;
                // progress is not advanced.
                DIG_ALARM_ViewToSave(this.DigAlarmList[0]);
                send = CreatFWriteCmd(ParameterType.DIG_ALARM, 0, this.DigAlarmList[0], device.DigAlarmLenTable);
                receive = null;
                receive = device.FW_WRITE(send);
                if (receive != null)
                {
                    textBox11.Text = "";
                    if (send != null)
                    {
                        for (int i = 0; i < send.Length; i++)
                            textBox11.Text += send[i].ToString("X2") + " ";
                    }


                }
                else
                {
                    process_dispose();
                    String message = res.GetString("MESSAGEBOX_STR[14]");
                    String caption = res.GetString("MESSAGEBOX_STR[11]");
                    MsgboxShow_NoCancel_NoReturn(caption, message);
                    return;
                }

                bool display_success_tag = true;
                // All five menu display records are copied from their views before any of them is
                // sent.
                Menu_Dis_0_ViewToSave(this.Menu_Dis_0[0]);
                Menu_Dis_1_ViewToSave(this.Menu_Dis_1[0]);
                Menu_Dis_2_ViewToSave(this.Menu_Dis_2[0]);
                Menu_Dis_3_ViewToSave(this.Menu_Dis_3[0]);
                Menu_Dis_4_ViewToSave(this.Menu_Dis_4[0]);

                // Each menu record is sent under Menu_Dis with index 0-4 and its own table
                // Menu_DisLenTable0-4. These writes do not check the reply and never advance
                // progress; textBox9 collects the hex of all five, separated by "____".
                send = CreatFWriteCmd(ParameterType.Menu_Dis, 0, Menu_Dis_0[0], device.Menu_DisLenTable0);
                device.FW_WRITE(send);
                textBox9.Text = "";
                if (send != null)
                {
                    for (int i = 0; i < send.Length; i++)
                        textBox9.Text += send[i].ToString("X2") + " ";
                }

                send = CreatFWriteCmd(ParameterType.Menu_Dis, 1, Menu_Dis_1[0], device.Menu_DisLenTable1);
                device.FW_WRITE(send);
                textBox9.Text += "____";
                if (send != null)
                {
                    for (int i = 0; i < send.Length; i++)
                        textBox9.Text += send[i].ToString("X2") + " ";
                }
                send = CreatFWriteCmd(ParameterType.Menu_Dis, 2, Menu_Dis_2[0], device.Menu_DisLenTable2);
                device.FW_WRITE(send);
                textBox9.Text += "____";
                if (send != null)
                {
                    for (int i = 0; i < send.Length; i++)
                        textBox9.Text += send[i].ToString("X2") + " ";
                }
                send = CreatFWriteCmd(ParameterType.Menu_Dis, 3, Menu_Dis_3[0], device.Menu_DisLenTable3);
                device.FW_WRITE(send);
                textBox9.Text += "____";
                if (send != null)
                {
                    for (int i = 0; i < send.Length; i++)
                        textBox9.Text += send[i].ToString("X2") + " ";
                }
                send = CreatFWriteCmd(ParameterType.Menu_Dis, 4, Menu_Dis_4[0], device.Menu_DisLenTable4);
                device.FW_WRITE(send);
                textBox9.Text += "____";
                if (send != null)
                {
                    for (int i = 0; i < send.Length; i++)
                        textBox9.Text += send[i].ToString("X2") + " ";
                }
                
                // Scan lists are always written, one entry per packet, using
                // CommonScanListLenTable.
                for (int i = 0; i < this.CommonScanList.Count; i++)
                {
                    send = CreatFWriteCmd(ParameterType.SCANLIST, (Byte)i, this.CommonScanList[i], device.CommonScanListLenTable);
                    receive = null;
                    receive = device.FW_WRITE(send);
                    if (receive != null)
                    {
                        process_increament();
                    }
                    else
                    {
                        process_dispose();
                        String message = res.GetString("MESSAGEBOX_STR[14]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(caption, message);
                        return;
                    }
                }


                // With bit 1 set, the dPMR base block, then the dPMR call ID lists and then the
                // dPMR receive group lists follow. The call ID and group length tables are shared
                // with the NXDN, DMR and DFR lists.
                if ((programe_f1type & (1 << 1)) != 0)
                {
                    send = CreatFWriteCmd(ParameterType.COMMONDPMRBASE_TYPE, 0, CommonDPMRBaseInfo, device.CommonDPMRBaseInfoLenTable);
                    receive = null;
                    receive = device.FW_WRITE(send);
                    if (receive != null)
                    {
                        process_increament();
                    }
                    else
                    {
                        process_dispose();
                        String message = res.GetString("MESSAGEBOX_STR[14]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(caption, message);
                        return;
                    }
                }


                // dPMR call ID lists use CommonCallIdListLenTable.
                if ((programe_f1type & (1 << 1)) != 0)
                {
                    for (int i = 0; i < this.CommonDPMRCallIdList.Count; i++)
                    {
                        send = CreatFWriteCmd(ParameterType.DPMR_CALLIDLIST, (Byte)i, this.CommonDPMRCallIdList[i], device.CommonCallIdListLenTable);
                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }
                }

                // dPMR receive group lists use CommonRxGroupListLenTable.
                if ((programe_f1type & (1 << 1)) != 0)
                {
                    for (int i = 0; i < this.CommonDPMRRxGroupList.Count; i++)
                    {
                        send = CreatFWriteCmd(ParameterType.DPMR_GROUPLIST, (Byte)i, this.CommonDPMRRxGroupList[i], device.CommonRxGroupListLenTable);
                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }
                }

                // The NXDN base block, call ID lists and receive group lists are all gated by the
                // DBT_DEVICEARRIVAL mask, in that order.
                if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
                {
                    send = CreatFWriteCmd(ParameterType.COMMONNXDNBASE_TYPE, 0, CommonNXDNBaseInfo, device.CommonNXDNBaseInfoLenTable);
                    receive = null;
                    receive = device.FW_WRITE(send);
                    if (receive != null)
                    {
                        process_increament();
                    }
                    else
                    {
                        process_dispose();
                        String message = res.GetString("MESSAGEBOX_STR[14]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(caption, message);
                        return;
                    }
                }

                if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
                {
                    for (int i = 0; i < this.CommonNXDNCallIdList.Count; i++)
                    {
                        send = CreatFWriteCmd(ParameterType.NXDN_CALLIDLIST, (Byte)i, this.CommonNXDNCallIdList[i], device.CommonCallIdListLenTable);
                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }
                }

                if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
                {
                    for (int i = 0; i < this.CommonNXDNRxGroupList.Count; i++)
                    {
                        send = CreatFWriteCmd(ParameterType.NXDN_GROUPLIST, (Byte)i, this.CommonNXDNRxGroupList[i], device.CommonRxGroupListLenTable);
                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }
                }

                // With bit 2 set, the DMR base block is sent, then the DMR receive group lists and
                // then the DMR call ID lists. This order differs from dPMR and NXDN, which send
                // call IDs before groups.
                if ((programe_f1type & (1 << 2)) != 0)
                {
                    send = CreatFWriteCmd(ParameterType.COMMONDMRBASE_TYPE, 0, CommonDMRBaseInfo, device.CommonDMRBaseInfoLenTable);
                    receive = null;
                    receive = device.FW_WRITE(send);
                    if (receive != null)
                    {
                        process_increament();
                    }
                    else
                    {
                        process_dispose();
                        String message = res.GetString("MESSAGEBOX_STR[14]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(caption, message);
                        return;
                    }
                }

                // DMR receive group lists use CommonRxGroupListLenTable.
                if ((programe_f1type & (1 << 2)) != 0)
                {
                    for (int i = 0; i < this.CommonDMRRxGroupList.Count; i++)
                    {
                        send = CreatFWriteCmd(ParameterType.DMR_GROUPLIST, (Byte)i, this.CommonDMRRxGroupList[i], device.CommonRxGroupListLenTable);
                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }
                }

                // DMR call ID lists use CommonCallIdListLenTable.
                if ((programe_f1type & (1 << 2)) != 0)
                {
                    for (int i = 0; i < this.CommonDMRCallIdList.Count; i++)
                    {

                        send = CreatFWriteCmd(ParameterType.DMR_CALLIDLIST, (Byte)i, this.CommonDMRCallIdList[i], device.CommonCallIdListLenTable);

                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }
                }

                // The digital encryption key lists are gated by bit 1 of the second feature word,
                // programe_f2type, not of programe_f1type.
                if ((programe_f2type & (1 << 1)) != 0)
                {
                    for (int i = 0; i < this.DigEncryptionKeyList.Count; i++)
                    {
                        send = CreatFWriteCmd(ParameterType.DIG_ENCRYPTION_KEYLIST, (Byte)i, this.DigEncryptionKeyList[i], device.DigEncryptionKeyListLenTable);
                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }
                }


                // The dPMR debug block needs both bit 1 and bit 5, and unlike the NXDN, DMR and
                // analog debug blocks it does not depend on Debug_para_VISIBLE_contrl.
                if ((programe_f1type & (1 << 1)) != 0)
                {
                    if ((programe_f1type & (1 << 5)) != 0)
                    {
                        send = CreatFWriteCmd(ParameterType.DEBUGDPMRINFO_TYPE, 0, DebugDPMRInfo, device.DebugDPMRInfoLenTable);
                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }
                }

                // With bit 11 set, the DFR base block, then the DFR receive group lists and then
                // the DFR call ID lists follow.
                if ((programe_f1type & (1 << 11)) != 0)
                {
                    send = CreatFWriteCmd(ParameterType.COMMONDFRBASE_TYPE, 0, CommonDFRBaseInfo, device.CommonDFRBaseInfoLenTable);
                    receive = null;
                    receive = device.FW_WRITE(send);
                    if (receive != null)
                    {
                        process_increament();
                    }
                    else
                    {
                        process_dispose();
                        String message = res.GetString("MESSAGEBOX_STR[14]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(caption, message);
                        return;
                    }
                }

                // DFR receive group lists use CommonRxGroupListLenTable.
                if ((programe_f1type & (1 << 11)) != 0)
                {
                    for (int i = 0; i < this.CommonDFRRxGroupList.Count; i++)
                    {
                        send = CreatFWriteCmd(ParameterType.DFR_GROUPLIST, (Byte)i, this.CommonDFRRxGroupList[i], device.CommonRxGroupListLenTable);
                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }
                }

                // DFR call ID lists use CommonCallIdListLenTable.
                if ((programe_f1type & (1 << 11)) != 0)
                {
                    for (int i = 0; i < this.CommonDFRCallIdList.Count; i++)
                    {
                        send = CreatFWriteCmd(ParameterType.DFR_CALLIDLIST, (Byte)i, this.CommonDFRCallIdList[i], device.CommonCallIdListLenTable);
                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }
                }

                // The NXDN, DMR and analog debug blocks are sent only when
                // Debug_para_VISIBLE_contrl equals 1, and each one also needs bit 5.
                if (Debug_para_VISIBLE_contrl == 1)
                {
                    // The NXDN debug block is also sent in THREE_MODE when the NXDN mask bit is
                    // clear.
                    if ((((programe_f1type & DBT_DEVICEARRIVAL) != 0)||(versionType==VersionType.THREE_MODE)) && (programe_f1type & (1 << 5)) != 0)
                    {
                        send = CreatFWriteCmd(ParameterType.DEBUGNXDNINFO_TYPE, 0, DebugNXDNInfo, device.DebugNXDNInfoLenTable);
                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }


                    // The DMR debug block is also sent in THREE_MODE when bit 2 is clear.
                    if (((programe_f1type & (1 << 2)) != 0 || versionType == VersionType.THREE_MODE) && (programe_f1type & (1 << 5)) != 0)
                    {
                        send = CreatFWriteCmd(ParameterType.DEBUGDMRINFO_TYPE, 0, DebugDMRInfo, device.DebugDMRInfoLenTable);
                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }


                    // The analog debug block needs bits 10 and 5.
                    if ((programe_f1type & (1 << 10)) != 0 && (programe_f1type & (1 << 5)) != 0)
                    {
                        // Bit 7 picks the length table: DebugAnalogInfoLenTable when it is clear,
                        // DebugExtrfAnalogInfoLenTable when it is set. The data dictionary is the
                        // same in both cases.
                        if ((programe_f1type & (1 << 7)) == 0)
                        {
                            send = CreatFWriteCmd(ParameterType.DEBUGANALOGBASEINFO_TYPE, 0, DebugAnalogInfo, device.DebugAnalogInfoLenTable);
                        }
                        else
                        {
                            send = CreatFWriteCmd(ParameterType.DEBUGANALOGBASEINFO_TYPE, 0, DebugAnalogInfo, device.DebugExtrfAnalogInfoLenTable);
                        }
                        receive = null;
                        receive = device.FW_WRITE(send);
                        if (receive != null)
                        {
                            process_increament();
                        }
                        else
                        {
                            process_dispose();
                            String message = res.GetString("MESSAGEBOX_STR[14]");
                            String caption = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(caption, message);
                            return;
                        }
                    }
                }

                // The DFR debug block is outside the Debug_para_VISIBLE_contrl gate and needs only
                // bits 11 and 5.
                if ((programe_f1type & (1 << 11)) != 0 && (programe_f1type & (1 << 5)) != 0)
                {
                    send = CreatFWriteCmd(ParameterType.DEBUGDFRINFO_TYPE, 0, DebugDFRInfo, device.DebugDFRInfoLenTable);
                    receive = null;
                    receive = device.FW_WRITE(send);
                    if (receive != null)
                    {
                        process_increament();
                    }
                    else
                    {
                        process_dispose();
                        String message = res.GetString("MESSAGEBOX_STR[14]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(caption, message);
                        return;
                    }
                }
                
                // The module setup block is written when bit 6 is set.
                if ((programe_f1type & (1 << 6)) != 0)
                {
                    send = CreatFWriteCmd(ParameterType.MODULESETUP_TYPE, 0, ModuleSetupInfo, device.ModuleSetupInfoLenTable);
                    receive = null;
                    receive = device.FW_WRITE(send);
                    if (receive != null)
                    {
                        process_increament();
                    }
                    else
                    {
                        process_dispose();
                        String message = res.GetString("MESSAGEBOX_STR[14]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(caption, message);
                        return;
                    }
                }

                    bool time_tag = true;
                    // Clock sync: six bytes from the PC's local time, namely year mod 100 (0-99),
                    // month, day, hour, minute and second, one byte each.
                    byte[] timedata = new byte[6];
                    DateTime ServerDate = System.DateTime.Now;
                    timedata[0] = (byte)(ServerDate.Year%100);
                    timedata[1] = (byte)ServerDate.Month;
                    timedata[2] = (byte)ServerDate.Day;
                    timedata[3] = (byte)ServerDate.Hour;
                    timedata[4] = (byte)ServerDate.Minute;
                    timedata[5] = (byte)ServerDate.Second;
                    // The time bytes replace key 0 of PC_Now_datetime[0] before the record is
                    // built with PCDATETIMETable.
                    if (PC_Now_datetime[0].ContainsKey(0))
                    {
                        PC_Now_datetime[0].Remove(0);
                    }
                    PC_Now_datetime[0].Add(0, timedata);
                    send = CreatFWriteCmd(ParameterType.PC_NOW_datetime, 0, this.PC_Now_datetime[0], device.PCDATETIMETable);
                    receive = null;
                    receive = device.FW_WRITE(send);
                    // A successful time write only logs to the console and does not advance
                    // progress; a failure aborts like the other writes.
                    if (receive != null)
                    {
                        System.Console.WriteLine("time input succses");
                    }
                    else
                    {
                        process_dispose();
                        String message = res.GetString("MESSAGEBOX_STR[14]");
                        String caption = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(caption, message);
                        return;
                    }
            }

                // Both the bit 8 branch and the else branch reach this point. The closing command
                // 00 01 01 differs from the state query only in its last byte, and it is retried
                // up to device.ctl_repeattimes times, stopping at the first true from FW_Ctl.
                bool sea1_sent_sucess = false;
                for (int i = 0; i < device.ctl_repeattimes; i++)
                {
                    sea1_sent_sucess = device.FW_Ctl(new byte[] { 0x00, 0x01, 0x01 });
                    if (sea1_sent_sucess)
                    {
                        break;
                    }
                }

                // serialPort is closed whether or not the closing command succeeded. A
                // SystemException from Close is only logged, so the result message below is still
                // shown.
                try
                {
                    serialPort.Close();
                }
                catch (System.SystemException ex)
                {
                    System.Console.WriteLine(ex.Message);
                }    
                // On failure the message is shown while the progress form is still open, and the
                // form is closed after that; on success the form is closed first.
                if (!sea1_sent_sucess)
                {
                    String message = res.GetString("MESSAGEBOX_STR[14]");
                    String caption = res.GetString("MESSAGEBOX_STR[11]");
                    MsgboxShow_NoCancel_NoReturn(caption, message);
                    process_dispose();
                    return;
                }
                else
                {
                    process_dispose();
                    String message = res.GetString("MESSAGEBOX_STR[15]");
                    String caption = res.GetString("MESSAGEBOX_STR[9]");
                    MsgboxShow_NoCancel_NoReturn(caption, message);
                    // After a successful write with the DMR-and-analog preload protocol and its
                    // checkbox ticked, the own ID text is raised by one and passed through IDcheck
                    // with 1 as its second argument; for example "1000" becomes IDcheck("1001",
                    // 1). int.Parse throws on text that is not a whole number.
                    if (FormPreload.preload_protocol == PreloadProtocol.PRO_DMR_AND_ANA && this.checkBox_dmr_id_increase.Checked)
                    {
                        this.textBox_dmrbaseinfo_ownid.Text = IDcheck((int.Parse(this.textBox_dmrbaseinfo_ownid.Text) + 1).ToString(),1);
                    }
                    // The NXDN-and-analog preload protocol does the same with the NXDN own-ID box
                    // and its checkbox, calling IDcheck with 0 as its second argument.
                    if (FormPreload.preload_protocol == PreloadProtocol.PRO_NXDN_AND_ANA && this.checkBox_nxdn_id_increase.Checked)
                    {
                        this.textBox_NXDNbaseinfo_ownid.Text = IDcheck((int.Parse(this.textBox_NXDNbaseinfo_ownid.Text) + 1).ToString(),0);
                    }
                }
        }
    }
}
