/*
 * Moves radio parameters between the serial link, the in-memory parameter tables and the form's
 * pages. read_click drives the transfer: it runs a handshake through device.FWCtl, then reads
 * single blocks with read_info, numbered lists with read_info_list and channel families with
 * read_channel_list, which also grows the tree nodes. Any failed required block goes to read_fail,
 * which reports the error and closes the progress window. save_to_view and view_to_save copy
 * between the tables and the pages under the same bits of programe_f1type and programe_f2type.
 * view_to_save stays inert until save_to_view has run once, which isSaveToViewDone records.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Reads the whole radio into the parameter tables: the twin of write_click. The same
        /// handshake (version check, read-mode state poll, password prompt) comes first, then every
        /// block write_click sends is read back in the same order and under the same feature bits.
        /// Each reply loses its 6 framing bytes and is parsed by readinfo_process with the block's
        /// length table. A list ends at the first 0xFA 0x01 reply. The caller shows the result with
        /// save_to_view.
        /// </summary>
        public void read_click()
        {
            // info keeps the last version reply, so the message after the handshake can tell a
            // version timeout from a failure to enter read mode.
            byte[] info = new byte[0];
            byte[] md_state = new byte[0];
            // sea1_sent_tag becomes true once the radio has granted read mode, either at state
            // 0x00 or after an accepted password. input_passwd_need_tag records that state 0x05
            // asked for a password.
            bool sea1_sent_tag = false;
            bool input_passwd_need_tag = false;
            // ch_cnt is the running total of channels read across all families; k is the count
            // returned by the latest family.
            int ch_cnt = 0;
            int k = 0;
            process_show(0);
            isstarted = false;
            device._usedPort.DiscardInBuffer();//清空串口缓存，清除之前发送的数据
            process_increament();

            // A true result skips the whole handshake below. sea1_sent_tag then stays false, and
            // the read ends at the check that follows the handshake.
            bool fwcontrol2cps_status = bootToCpsMode(false);
            if (!fwcontrol2cps_status)
            {
                // Each pass may send the version request and then the read-mode request. A pass
                // that gets no usable answer is simply repeated, up to ctl_repeattimes passes.
                for (int mustcheckcontrol_i = 0; mustcheckcontrol_i < device.ctl_repeattimes; mustcheckcontrol_i++)
                {
                    if (isCheckVersion)
                    {
                        // 05 01 00 asks for the version reply. A reply shorter than 14 bytes
                        // counts as no reply: the pass is retried without sending the read-mode
                        // request.
                        info = device.FWCtl(new Byte[] { 0x05, 0x01, 0x00 });
                        if (info == null || info.Length < 14)
                        {
                            continue;
                        }
                        // A readable reply with the wrong model, the wrong band or an older major
                        // version ends the read at once, with no retry.
                        if (!read_version_check(info))
                        {
                            process_bottom();
                            MsgboxShow_NoCancel_NoReturn(res.GetString("MESSAGEBOX_STR[11]"), res.GetString("MESSAGEBOX_VERSION_FAIL"));
                            process_dispose();
                            return;
                        }
                    }
                    // Read mode is entered with 00 00 00 (write mode is 00 01 00). The state byte at
                    // index 7 has the same meaning as for the write.
                    md_state = device.FWCtl(new Byte[] { 0x00, 0x00, 0x00 });
                    if (md_state != null && md_state.Length != 0)
                    {
                        // State 0x00 means read mode was granted with no password needed.
                        if (md_state[7] == 0x00)
                        {
                            sea1_sent_tag = true;
                            break;
                        }
                        else if ((md_state[7] == 0x05) && ((programe_f1type & (1 << 9)) > 0))
                        {
                            // State 0x05 asks for a password, but only counts when bit 9 of
                            // programe_f1type is set. With the bit clear, no branch matches and
                            // the pass repeats.
                            input_passwd_need_tag = true;
                            sea1_sent_tag = true;
                            break;
                        }
                        else if ((md_state[7] == 0x07) && ((programe_f1type & (1 << 9)) > 0))
                        {
                            // State 0x07 ends the read at once with the PASSWD_2 message, again
                            // only when bit 9 is set.
                            process_bottom();
                            MsgboxShow_NoCancel_NoReturn(res.GetString("MESSAGEBOX_STR[11]"), res.GetString("MESSAGEBOX_PASSWD_2_STR"));
                            process_dispose();
                            return;
                        }
                    }
                    // Cancel is checked only after a pass fails to get read mode. A cancel
                    // therefore leaves sea1_sent_tag false, and the failure message follows.
                    if (isprocess_cancel)
                    {
                        break;
                    }
                }

                // Three tries, as for the write: a wrong password asks again, no reply, status
                // 0x07 or closing the dialog ends the read.
                if (input_passwd_need_tag && sea1_sent_tag)
                {
                    for (int try_i = 0; try_i < 3; try_i++)
                    {
                        // Every modal box in this method is preceded by process_bottom and
                        // followed by process_top.
                        process_bottom();
                        FormPassword Child = new FormPassword(lang);
                        if (Child.ShowDialog() == DialogResult.OK)
                        {
                            this.Focus();
                            form_process.Focus();
                            process_top();
                            // The loop below copies exactly 8 characters, so a shorter password is
                            // first passed through device.Passwordcheck with length 8.
                            if (Child.passswd_data.Length < 8)
                            {
                                Child.passswd_data = device.Passwordcheck(Child.passswd_data, 8);
                            }
                            // The password frame is the bytes 0x03 0x01 followed by the 8 password
                            // characters, 10 bytes in all. Each char is cast to byte, so only its
                            // low 8 bits are sent.
                            byte[] data_temp = new byte[10];
                            data_temp[0] = 0x03;
                            data_temp[1] = 0x01;
                            for (int i_2 = 0; i_2 < 8; i_2++)
                            {
                                data_temp[2 + i_2] = (Byte)Child.passswd_data[i_2];
                            }
                            md_state = device.FWCtl(data_temp);
                            String message = "";
                            // No reply and state 0x07 each show a message and stop trying. Any
                            // other nonzero state shows PASSWD_1 and allows another try. State
                            // 0x00 grants read mode.
                            if (md_state == null || md_state.Length == 0)
                            {
                                message = res.GetString("MESSAGEBOX_PASSWD_3_STR");
                            }
                            else if (md_state[7] == 0x07)
                            {
                                message = res.GetString("MESSAGEBOX_PASSWD_2_STR");
                            }
                            else if (md_state[7] != 0x00)
                            {
                                process_bottom();
                                MsgboxShow_NoCancel_NoReturn(res.GetString("MESSAGEBOX_STR[11]"), res.GetString("MESSAGEBOX_PASSWD_1_STR"));
                                sea1_sent_tag = false;
                                // If the third try also fails, the loop ends with sea1_sent_tag
                                // false.
                                continue;
                            }
                            else
                            {
                                sea1_sent_tag = true;
                                break;
                            }
                            process_bottom();
                            MsgboxShow_NoCancel_NoReturn(res.GetString("MESSAGEBOX_STR[11]"), message);
                            sea1_sent_tag = false;
                            break;
                        }
                        else
                        {
                            // Closing or cancelling the password dialog abandons the read without
                            // any message.
                            sea1_sent_tag = false;
                            break;
                        }
                    }
                    this.Focus();
                    form_process.Focus();
                    process_top();
                    // Every failed password path ends here. Each has already shown its own
                    // message, or none in the case of a cancel.
                    if (!sea1_sent_tag)
                    {
                        process_bottom();
                        form_process.Dispose();
                        return;
                    }
                }
            }

            // isstarted is set before the check below, so it is true even when that check ends the
            // read.
            isstarted = true;
            if (!sea1_sent_tag)
            {
                process_bottom();
                String message = res.GetString("MESSAGEBOX_STR[12]");
                // With version checking on, if no 14-byte version reply ever arrived, the message
                // names the version read rather than the general failure.
                if (isCheckVersion && (info == null || info.Length < 14))
                {
                    message = res.GetString("MESSAGEBOX_READ_VERSION_FAIL");
                }
                MsgboxShow_NoCancel_NoReturn(res.GetString("MESSAGEBOX_STR[11]"), message);
                process_dispose();
                return;
            }

            //读频开始
            if ((programe_f1type & (1 << 8)) > 0)
            {
                // Bit 8 selects the base-station layout. Only the base-station block is read, plus
                // its analog debug block when bit 5 is set, and nothing else.
                if (read_info(ParameterType.COMMONBSBASE_TYPE, 0, CommonBSBaseInfo, device.CommonBSBaseInfoLenTable) != 1)
                {
                    read_fail();
                    return;
                }
                if ((programe_f1type & (1 << 5)) != 0)
                {
                    if (read_info(ParameterType.BSDEBUGANALOGBASEINFO_TYPE, 0, BSDebugAnalogInfo, device.DebugBSExtrfAnalogInfoLenTable) != 1)
                    {
                        read_fail();
                        return;
                    }
                }
            }
            else
            {
                // The channel families share the radio's channel budget, as in read_channel_zone_click.
                if ((programe_f1type & (1 << 2)) != 0)
                {
                    // Each family is capped at the smaller of its own limit and what is left of
                    // channel_max_leng. For example, with channel_max_leng 1024,
                    // each_channel_max_leng 512 and 600 channels already read, a family gets
                    // Math.Min(424, 512) = 424. The number before the cap is the tree image index
                    // for this family's nodes.
                    k = read_channel_list(ParameterType.CHANNELDMR_TYPE, ParameterType.CHANNELDMR_TYPE_H, RadioDMRChInfoList, device.DigChParaLenTable, "DMR数字信道节点", res.GetString("CHTYPE_STR[1]"), 14, Math.Min(device.channel_max_leng - ch_cnt, device.each_channel_max_leng));
                    // -1 means a read or parse failed. A family with 0 channels is not an error.
                    if (k < 0)
                    {
                        read_fail();
                        return;
                    }
                    // Families are read in the order DMR, DPMR, NXDN, analog, mixed, DFR, so an
                    // earlier family can use up channel budget a later one would need.
                    ch_cnt += k;
                }
                if ((programe_f1type & (1 << 1)) != 0)
                {
                    k = read_channel_list(ParameterType.CHANNELDPMR_TYPE, ParameterType.CHANNELDPMR_TYPE_H, RadioDPMRChInfoList, device.DigChParaLenTable, "DPMR数字信道节点", res.GetString("CHTYPE_STR[0]"), 14, Math.Min(device.channel_max_leng - ch_cnt, device.each_channel_max_leng));
                    if (k < 0)
                    {
                        read_fail();
                        return;
                    }
                    ch_cnt += k;
                }
                if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
                {
                    // NXDN channels use the same digital length table as DMR, DPMR and DFR.
                    k = read_channel_list(ParameterType.CHANNELNXDN_TYPE, ParameterType.CHANNELNXDN_TYPE_H, RadioNXDNChInfoList, device.DigChParaLenTable, "NXDN数字信道节点", res.GetString("CHTYPE_STR[5]"), 14, Math.Min(device.channel_max_leng - ch_cnt, device.each_channel_max_leng));
                    if (k < 0)
                    {
                        read_fail();
                        return;
                    }
                    ch_cnt += k;
                }
                if ((programe_f1type & (1 << 10)) != 0)
                {
                    // Analog channels use their own length table and image 15.
                    k = read_channel_list(ParameterType.CHANNELANALOG_TYPE, ParameterType.CHANNELANALOG_TYPE_H, RadioAnalogChInfoList, device.AnalogChParaLenTable, "模拟信道节点", res.GetString("CHTYPE_STR[2]"), 15, Math.Min(device.channel_max_leng - ch_cnt, device.each_channel_max_leng));
                    if (k < 0)
                    {
                        read_fail();
                        return;
                    }
                    ch_cnt += k;
                }
                if ((programe_f1type & (1 << 3)) != 0)
                {
                    // Mixed channels use the misc length table and image 16.
                    k = read_channel_list(ParameterType.CHANNELMISC_TYPE, ParameterType.CHANNELMISC_TYPE_H, RadioMiscChInfoList, device.MiscChParaLenTable, "混合信道节点", res.GetString("CHTYPE_STR[3]"), 16, Math.Min(device.channel_max_leng - ch_cnt, device.each_channel_max_leng));
                    if (k < 0)
                    {
                        read_fail();
                        return;
                    }
                    ch_cnt += k;
                }
                if ((programe_f1type & (1 << 11)) != 0)
                {
                    k = read_channel_list(ParameterType.CHANNELDFR_TYPE, ParameterType.CHANNELDFR_TYPE_H, RadioDFRChInfoList, device.DigChParaLenTable, "DFR数字信道节点", res.GetString("CHTYPE_STR[4]"), 14, Math.Min(device.channel_max_leng - ch_cnt, device.each_channel_max_leng));
                    if (k < 0)
                    {
                        read_fail();
                        return;
                    }
                    ch_cnt += k;
                }

                // The common base block is read whatever the channel bits are, and a failure ends
                // the read.
                if (read_info(ParameterType.COMMONBASE_TYPE, 0, CommonBaseInfo, device.CommonBaseInfoLenTable) != 1)
                {
                    read_fail();
                    return;
                }
                if ((programe_f1type & (1 << 9)) > 0)
                {
                    // The private-settings block depends on bit 9, the same bit that enables the
                    // password states in the handshake.
                    if (read_info(ParameterType.ENCRYPTION_TYPE, 0, EncryptionInfo, device.PrivateSettingsLenTable) != 1)
                    {
                        read_fail();
                        return;
                    }
                }
                // Text messages are read before zones. The || stops at the first list that fails,
                // so zones are not read when the texts fail.
                if (!read_info_list(ParameterType.SMSGLIST, CommonSmsgList, device.CommonSMSGListLenTable, device.Smsglist_max_leng)
                    || !read_info_list(ParameterType.ZONELIST, CommonZoneList, device.CommonZoneLenTable, device.zone_max_leng))
                {
                    read_fail();
                    return;
                }

                // VFO zone and channels use the same indexes as the write: the zone sits at
                // zone_max_leng, the channels at 1 digital, 2 analog, 3 misc. The write does not
                // check the channel replies, so neither does the read.
                if ((programe_f1type & (1 << 12)) != 0)
                {
                    if (read_info(ParameterType.ZONE_VFOA, device.zone_max_leng, this.CommonVFOAZoneList[0], device.CommonZoneLenTable) != 1)
                    {
                        read_fail();
                        return;
                    }
                    read_info(ParameterType.CHANNEL_VFOA_TYPE, 1, this.RadioVFOADIGChInfoList[0], device.DigChParaLenTable);
                    read_info(ParameterType.CHANNEL_VFOA_TYPE, 2, this.RadioVFOAANAChInfoList[0], device.AnalogChParaLenTable);
                    read_info(ParameterType.CHANNEL_VFOA_TYPE, 3, this.RadioVFOAMICChInfoList[0], device.MiscChParaLenTable);
                    read_info(ParameterType.CHANNEL_VFOB_TYPE, 1, this.RadioVFOBDIGChInfoList[0], device.DigChParaLenTable);
                    read_info(ParameterType.CHANNEL_VFOB_TYPE, 2, this.RadioVFOBANAChInfoList[0], device.AnalogChParaLenTable);
                    read_info(ParameterType.CHANNEL_VFOB_TYPE, 3, this.RadioVFOBMICChInfoList[0], device.MiscChParaLenTable);
                }

                // The APPOINT_INIT and DIG_ALARM blocks are required whatever the feature bits; if
                // either fails, the read ends.
                if (read_info(ParameterType.APPOINT_INIT, 0, this.AppointZoneList[0], device.AppointZoneLenTable) != 1
                    || read_info(ParameterType.DIG_ALARM, 0, this.DigAlarmList[0], device.DigAlarmLenTable) != 1)
                {
                    read_fail();
                    return;
                }

                // Menu pages 0 to 4; their write is not checked either.
                read_info(ParameterType.Menu_Dis, 0, Menu_Dis_0[0], device.Menu_DisLenTable0);
                // Each menu page is parsed with its own length table, Menu_DisLenTable0 to 4,
                // matching its index.
                read_info(ParameterType.Menu_Dis, 1, Menu_Dis_1[0], device.Menu_DisLenTable1);
                read_info(ParameterType.Menu_Dis, 2, Menu_Dis_2[0], device.Menu_DisLenTable2);
                read_info(ParameterType.Menu_Dis, 3, Menu_Dis_3[0], device.Menu_DisLenTable3);
                read_info(ParameterType.Menu_Dis, 4, Menu_Dis_4[0], device.Menu_DisLenTable4);

                // Scan lists follow the menus and do not depend on any feature bit.
                if (!read_info_list(ParameterType.SCANLIST, CommonScanList, device.CommonScanListLenTable, device.scanlist_max_leng))
                {
                    read_fail();
                    return;
                }

                if ((programe_f1type & (1 << 1)) != 0)
                {
                    // Each digital protocol reads its base block first and then its lists. DPMR
                    // and NXDN read call IDs before groups, while DMR and DFR read groups before
                    // call IDs.
                    if (read_info(ParameterType.COMMONDPMRBASE_TYPE, 0, CommonDPMRBaseInfo, device.CommonDPMRBaseInfoLenTable) != 1
                        || !read_info_list(ParameterType.DPMR_CALLIDLIST, CommonDPMRCallIdList, device.CommonCallIdListLenTable, device.Callidlist_max_leng)
                        || !read_info_list(ParameterType.DPMR_GROUPLIST, CommonDPMRRxGroupList, device.CommonRxGroupListLenTable, device.rxgrouplist_max_leng))
                    {
                        read_fail();
                        return;
                    }
                }
                if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
                {
                    if (read_info(ParameterType.COMMONNXDNBASE_TYPE, 0, CommonNXDNBaseInfo, device.CommonNXDNBaseInfoLenTable) != 1
                        || !read_info_list(ParameterType.NXDN_CALLIDLIST, CommonNXDNCallIdList, device.CommonCallIdListLenTable, device.Callidlist_max_leng)
                        || !read_info_list(ParameterType.NXDN_GROUPLIST, CommonNXDNRxGroupList, device.CommonRxGroupListLenTable, device.rxgrouplist_max_leng))
                    {
                        read_fail();
                        return;
                    }
                }
                if ((programe_f1type & (1 << 2)) != 0)
                {
                    if (read_info(ParameterType.COMMONDMRBASE_TYPE, 0, CommonDMRBaseInfo, device.CommonDMRBaseInfoLenTable) != 1
                        || !read_info_list(ParameterType.DMR_GROUPLIST, CommonDMRRxGroupList, device.CommonRxGroupListLenTable, device.rxgrouplist_max_leng)
                        || !read_info_list(ParameterType.DMR_CALLIDLIST, CommonDMRCallIdList, device.CommonCallIdListLenTable, device.Callidlist_max_leng))
                    {
                        read_fail();
                        return;
                    }
                }
                // Bit 1 of programe_f2type enables the encryption key list. save_to_view shows the
                // list under the same bit.
                if ((programe_f2type & (1 << 1)) != 0)
                {
                    if (!read_info_list(ParameterType.DIG_ENCRYPTION_KEYLIST, DigEncryptionKeyList, device.DigEncryptionKeyListLenTable, device.Digencryptkeylist_max_leng))
                    {
                        read_fail();
                        return;
                    }
                }
                // The DPMR debug block needs both the DPMR bit 1 and the debug bit 5. It does not
                // depend on Debug_para_VISIBLE_contrl.
                if ((programe_f1type & (1 << 1)) != 0 && (programe_f1type & (1 << 5)) != 0)
                {
                    if (read_info(ParameterType.DEBUGDPMRINFO_TYPE, 0, DebugDPMRInfo, device.DebugDPMRInfoLenTable) != 1)
                    {
                        read_fail();
                        return;
                    }
                }
                if ((programe_f1type & (1 << 11)) != 0)
                {
                    if (read_info(ParameterType.COMMONDFRBASE_TYPE, 0, CommonDFRBaseInfo, device.CommonDFRBaseInfoLenTable) != 1
                        || !read_info_list(ParameterType.DFR_GROUPLIST, CommonDFRRxGroupList, device.CommonRxGroupListLenTable, device.rxgrouplist_max_leng)
                        || !read_info_list(ParameterType.DFR_CALLIDLIST, CommonDFRCallIdList, device.CommonCallIdListLenTable, device.Callidlist_max_leng))
                    {
                        read_fail();
                        return;
                    }
                }

                // Debug blocks under the same conditions as the write.
                if (Debug_para_VISIBLE_contrl == 1)
                {
                    // The NXDN and DMR debug blocks are also read for VersionType.THREE_MODE when
                    // their channel bit is clear, but never without bit 5.
                    if ((((programe_f1type & DBT_DEVICEARRIVAL) != 0) || (versionType == VersionType.THREE_MODE)) && (programe_f1type & (1 << 5)) != 0)
                    {
                        if (read_info(ParameterType.DEBUGNXDNINFO_TYPE, 0, DebugNXDNInfo, device.DebugNXDNInfoLenTable) != 1)
                        {
                            read_fail();
                            return;
                        }
                    }
                    if (((programe_f1type & (1 << 2)) != 0 || versionType == VersionType.THREE_MODE) && (programe_f1type & (1 << 5)) != 0)
                    {
                        if (read_info(ParameterType.DEBUGDMRINFO_TYPE, 0, DebugDMRInfo, device.DebugDMRInfoLenTable) != 1)
                        {
                            read_fail();
                            return;
                        }
                    }
                    if ((programe_f1type & (1 << 10)) != 0 && (programe_f1type & (1 << 5)) != 0)
                    {
                        // Bit 7 selects the extended length table, as for the write.
                        if (read_info(ParameterType.DEBUGANALOGBASEINFO_TYPE, 0, DebugAnalogInfo, ((programe_f1type & (1 << 7)) == 0) ? device.DebugAnalogInfoLenTable : device.DebugExtrfAnalogInfoLenTable) != 1)
                        {
                            read_fail();
                            return;
                        }
                    }
                }
                // The DFR debug block, like the DPMR one, is read whatever
                // Debug_para_VISIBLE_contrl is.
                if ((programe_f1type & (1 << 11)) != 0 && (programe_f1type & (1 << 5)) != 0)
                {
                    if (read_info(ParameterType.DEBUGDFRINFO_TYPE, 0, DebugDFRInfo, device.DebugDFRInfoLenTable) != 1)
                    {
                        read_fail();
                        return;
                    }
                }
                // Bit 6 adds the module setup block.
                if ((programe_f1type & (1 << 6)) != 0)
                {
                    if (read_info(ParameterType.MODULESETUP_TYPE, 0, ModuleSetupInfo, device.ModuleSetupInfoLenTable) != 1)
                    {
                        read_fail();
                        return;
                    }
                }
                // The radio's clock, the block write_click sends last.
                if (read_info(ParameterType.PC_NOW_datetime, 0, PC_Now_datetime[0], device.PCDATETIMETable) != 1)
                {
                    read_fail();
                    return;
                }
            }

            // Read mode ends with 00 00 01, retried up to ctl_repeattimes; the port is closed either way.
            bool sea1_sent_sucess = false;
            for (int i = 0; i < device.ctl_repeattimes; i++)
            {
                // FW_Ctl returns a bool here, unlike FWCtl in the handshake, which returns the
                // reply bytes.
                sea1_sent_sucess = device.FW_Ctl(new byte[] { 0x00, 0x00, 0x01 });
                if (sea1_sent_sucess)
                {
                    break;
                }
            }
            try
            {
                // A close error is only written to the console and does not change the outcome.
                serialPort.Close();
            }
            catch (System.SystemException ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            // Success is judged only on leaving read mode. Every block already read stays in the
            // tables either way.
            if (!sea1_sent_sucess)
            {
                read_fail();
            }
            else
            {
                process_dispose();
                MsgboxShow_NoCancel_NoReturn(res.GetString("MESSAGEBOX_STR[9]"), res.GetString("MESSAGEBOX_STR[13]"));
            }
        }

        /// <summary>
        /// The version reply of write_click's check: key 0 the versions, key 1 the model text, key 2
        /// the band. True when the model is this version type's, the major version is at least
        /// minDevVer and the band is freq_range (any band for rfVersion).
        /// </summary>
        private bool read_version_check(byte[] info)
        {
            // Strips the 6 framing bytes before parsing.
            Byte[] recvData = new Byte[info.Length - 6];
            Array.Copy(info, 6, recvData, 0, recvData.Length);//去掉BC CB后六位
            // Entry 1 of the shared RadioVersionInfoTable is overwritten with payload byte 8 plus
            // one (e.g. 6 gives 7) before parsing, so the table follows this reply.
            device.RadioVersionInfoTable[1] = (byte)(recvData[8] + 1);
            if (!readinfo_process(ParameterType.EEP_VER_INFO, RadioVersionInfo, device.RadioVersionInfoTable, recvData))
            {
                return false;
            }
            Byte[] pcBSVerInfo, pcDB1VerInfo, pcDB0VerInfo;
            // The & operator, not &&, makes all three TryGetValue calls run, so all three out
            // variables are assigned. Any missing key makes the check fail.
            if (!(RadioVersionInfo.TryGetValue(0, out pcBSVerInfo) & RadioVersionInfo.TryGetValue(1, out pcDB1VerInfo) & RadioVersionInfo.TryGetValue(2, out pcDB0VerInfo)))
            {
                return false;
            }
            // The major version is bytes 2 and 3 of entry 0, big-endian: 0x01 0x05 gives 261.
            int devMajorVer = pcBSVerInfo[2] << 8 | pcBSVerInfo[3];
            String devType = "";
            // The model text starts at byte 1 of entry 1; byte 0 is skipped, and each byte becomes
            // one char.
            for (int i = 1; i < pcDB1VerInfo.Length; i++)
                devType += ((char)pcDB1VerInfo[i]).ToString();
            // string.Compare here is case-sensitive and culture-sensitive. An empty model text
            // fails before the comparison.
            if (devType == "" || string.Compare(devType, getVersionStr(versionType)) != 0)//电台类型
            {
                return false;
            }
            // && binds tighter than ||, so the check fails when the major version is below
            // minDevVer, or when the band byte differs and rfVersion is false.
            return !(devMajorVer < minDevVer || pcDB0VerInfo[0] != freq_range && !rfVersion);//频段
        }

        /// <summary>
        /// Reads block ptype/index and parses it into info. Returns 1 when read and parsed, 0 when
        /// the radio answers 0xFA 0x01 (no such entry), -1 on no reply, any other short reply or a
        /// record that does not parse.
        /// </summary>
        private int read_info(ParameterType ptype, byte index, Dictionary<byte, byte[]> info, byte[] infolentabl)
        {
            byte[] read_data = device.FW_READ(ptype, index);
            if (read_data == null)
            {
                return -1;
            }
            // More than 8 bytes counts as data, meaning a payload of 3 or more bytes. Exactly 8
            // bytes is accepted only as the 0xFA 0x01 marker; anything shorter is an error.
            if (read_data.Length > 6 + 2)
            {
                byte[] _tmp_data = new byte[read_data.Length - 6];
                Array.Copy(read_data, 6, _tmp_data, 0, _tmp_data.Length);
                if (!readinfo_process(ptype, info, infolentabl, _tmp_data))
                {
                    return -1;
                }
                // Progress advances once per parsed block, not on the end marker.
                process_increament();
                return 1;
            }
            if (read_data.Length == 8 && read_data[6] == 0xfa && read_data[7] == 0x01)
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Reads entries 0, 1, ... of a list until the radio has no more. As in file_to_info, entry
        /// 0 (if any: contacts, texts and keys may be empty) is kept and the entries after it are
        /// dropped first; their tree nodes follow in save_to_view.
        /// </summary>
        private bool read_info_list(ParameterType ptype, List<Dictionary<byte, byte[]>> infolist, byte[] infolentabl, int max_leng)
        {
            if (infolist.Count > 1)
            {
                infolist.RemoveRange(1, infolist.Count - 1);
            }
            for (int j = 0; j < max_leng; j++)
            {
                // A kept entry 0 is parsed into its existing dictionary. Later entries get new
                // dictionaries, which join the list only after a successful read.
                Dictionary<byte, byte[]> info = (j < infolist.Count) ? infolist[j] : new Dictionary<byte, byte[]>();
                int ret = read_info(ptype, (byte)j, info, infolentabl);
                if (ret < 0)
                {
                    return false;
                }
                if (ret == 0)
                {
                    // A 0 reply ends the list without error.
                    break;
                }
                if (j >= infolist.Count)
                {
                    infolist.Add(info);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads one channel family as read_channel_zone_click does: indexes past 255 go out under
        /// the _H type as k - 255, the list and the child nodes of nodename grow together, a node
        /// shows the channel name, and surplus entries are trimmed. Returns the number of channels
        /// read, or -1 on a read error.
        /// </summary>
        private int read_channel_list(ParameterType ptype, ParameterType ptype_h, List<Dictionary<byte, byte[]>> infolist, byte[] infolentabl, string nodename, string nodetext, int imageindex, int max_leng)
        {
            // Finds the family's parent node anywhere in the tree by name. tn[0] is used below, so
            // a node with this name must exist.
            TreeNode[] tn = treeView.Nodes.Find(nodename, true);
            byte[] _data = new byte[0];
            int k;
            for (k = 0; k < max_leng; k++)
            {
                Dictionary<byte, byte[]> info = (k < infolist.Count) ? infolist[k] : new Dictionary<byte, byte[]>();
                // Indexes 0 to 255 go out under ptype unchanged. From 256 on they go under ptype_h
                // as k - 255, so k 256 is sent as 1 and k 510 as 255.
                int ret = (k <= 255) ? read_info(ptype, (byte)k, info, infolentabl) : read_info(ptype_h, (byte)(k - 255), info, infolentabl);
                if (ret < 0)
                {
                    return -1;
                }
                if (ret == 0)
                {
                    break;
                }
                // A new entry gets a child node named nodename plus k+1 (e.g. DMR数字信道节点3 for k 2).
                // It shows the family text until the channel name below replaces it.
                if (k >= infolist.Count)
                {
                    infolist.Add(info);
                    TreeNode tn_tmp = new TreeNode();
                    tn_tmp.Text = nodetext + (k + 1).ToString();
                    tn_tmp.Name = nodename + (k + 1).ToString();
                    tn_tmp.ImageIndex = imageindex;
                    tn_tmp.SelectedImageIndex = imageindex;
                    tn[0].Nodes.Add(tn_tmp);
                }
                // Field 0 holds the name: byte 0 is skipped, the next Length/2 - 1 bytes are read
                // as UTF-16, and trailing NULs are trimmed. For example, a 34-byte field gives 16
                // bytes, or 8 characters.
                if (info.TryGetValue(0, out _data))
                {
                    byte[] _data_tmp = new byte[_data.Length / 2 - 1];
                    Array.Copy(_data, 1, _data_tmp, 0, _data_tmp.Length);
                    tn[0].Nodes[k].Text = Encoding.Unicode.GetString(_data_tmp).TrimEnd('\0');
                }
            }
            // Entries and nodes from k to the end are removed from the back, keeping the list and
            // the tree in step. The k > 0 test leaves the list untouched when the very first read
            // returns the end marker.
            if (k < infolist.Count && k > 0)
            {
                for (int j = infolist.Count - 1; j >= k; j--)
                {
                    tn[0].Nodes.RemoveAt(j);
                    infolist.RemoveAt(j);
                }
            }
            // The count is the stop index, or max_leng when the cap was reached.
            return k;
        }

        /// <summary>
        /// Shared failure ending: the progress window is sent back, the general failure message is
        /// shown, and the window is disposed.
        /// </summary>
        private void read_fail()
        {
            process_bottom();
            MsgboxShow_NoCancel_NoReturn(res.GetString("MESSAGEBOX_STR[11]"), res.GetString("MESSAGEBOX_STR[12]"));
            process_dispose();
        }

        /// <summary>
        /// Set once save_to_view has filled the pages. Before that the pages hold no data (their
        /// combos are filled by ApplyResource, which calls view_to_save first), so view_to_save has
        /// nothing to copy.
        /// </summary>
        private bool isSaveToViewDone = false;

        /// <summary>
        /// Shows every page from the parameter tables (after open, read and language change). The
        /// list nodes come first, because the pages fill their combos from the node texts; the
        /// page of the selected list entry comes last.
        /// </summary>
        public void save_to_view()
        {
            // Set at the start, so that from now on view_to_save copies pages back.
            isSaveToViewDone = true;
            // The base-station layout shows only its two pages and returns, matching the blocks
            // read_click reads for it.
            if ((programe_f1type & (1 << 8)) > 0)
            {
                CommonBSBaseinfo_SaveToView(CommonBSBaseInfo);
                if ((programe_f1type & (1 << 5)) != 0)
                {
                    BSDebugAnalogcommonInfo_SaveToView(BSDebugAnalogInfo);
                }
                return;
            }
            // DMR and NXDN base pages with their group nodes, and the zone nodes.
            channel_zone_saveToView();
            // Scan-list nodes follow the zone nodes.
            CommonScanListNode_SaveToView(CommonScanList);
            if ((programe_f1type & (1 << 1)) != 0)
            {
                // DPMR groups are shown through the DMR group-node routine, with 0 as its second
                // argument.
                CommonDmrGroupListNode_SaveToView(CommonDPMRRxGroupList, 0);
                CommonDPMRBaseinfo_SaveToView(CommonDPMRBaseInfo);
            }
            if ((programe_f1type & (1 << 11)) != 0)
            {
                CommonDfrGroupListNode_SaveToView(CommonDFRRxGroupList, true);
                CommonDFRBaseinfo_SaveToView(CommonDFRBaseInfo);
            }
            CommonBaseinfo_SaveToView(CommonBaseInfo);

            debugParamSaveToView();
            // The DPMR and DFR debug pages use the same bit pairs as their reads in read_click.
            if ((programe_f1type & (1 << 1)) != 0 && (programe_f1type & (1 << 5)) != 0)
            {
                DebugDPMRInfo_SaveToView(DebugDPMRInfo);
            }
            if ((programe_f1type & (1 << 11)) != 0 && (programe_f1type & (1 << 5)) != 0)
            {
                DebugDFRInfo_SaveToView(DebugDFRInfo);
            }
            if ((programe_f1type & (1 << 6)) != 0)
            {
                ModuleSetupInfo_SaveToView(ModuleSetupInfo);
            }

            if ((programe_f1type & (1 << 12)) != 0)
            {
                VFOA_CHinfo_SaveToView();
                VFOB_CHinfo_SaveToView();
            }
            // The appoint, wait, alarm, menu and text pages are shown whatever the feature bits
            // are.
            DUAL_BANDinfo_SaveToView(AppointZoneList[0]);
            WAIT_info_SaveToView(WaitZoneList[0]);
            // The alarm's jump-channel items are refreshed before the alarm page is filled.
            DIG_ALARM_jumpCH_item_update();
            DIG_ALARMinfo_SaveToView(DigAlarmList[0]);
            MENU_UIinfo_SaveToView(Menu_Dis_0[0], Menu_Dis_1[0], Menu_Dis_2[0], Menu_Dis_3[0], Menu_Dis_4[0]);
            CommonSmsgListInfo_SaveToView(CommonSmsgList);
            if ((programe_f2type & (1 << 1)) != 0)
            {
                CommonDigEncryptionKeyListInfo_SaveToView(DigEncryptionKeyList);
            }

            // Channels, zones, scan lists, groups and contacts share one page per kind: the
            // selected entry is shown.
            if (CurrentSelcetNode != null)
            {
                TreeviewCurrentNodeSaveToView();
            }
        }

        /// <summary>
        /// Copies every page back into the parameter tables (before save, write and language
        /// change), under the same bits as save_to_view. The selected list entry's page is saved
        /// first, as when another node is chosen.
        /// </summary>
        public void view_to_save()
        {
            if (!isSaveToViewDone)
            {
                return;
            }
            // The open list entry's page is saved first, so its edits reach the tables even though
            // the page is shared by every entry of that kind.
            TreeviewCurrentNodeViewToSave();
            // The base-station layout again returns after its two pages.
            if ((programe_f1type & (1 << 8)) > 0)
            {
                CommonBSBaseinfo_ViewToSave(CommonBSBaseInfo);
                if ((programe_f1type & (1 << 5)) != 0)
                {
                    BSDebugAnalogcommonInfo_ViewToSave(BSDebugAnalogInfo);
                }
                return;
            }

            // The NXDN and DMR base pages are saved here directly, each under its channel bit.
            CommonBaseinfo_ViewToSave(CommonBaseInfo);
            if ((programe_f1type & (1 << 1)) != 0)
            {
                CommonDPMRBaseinfo_ViewToSave(CommonDPMRBaseInfo);
            }
            if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
            {
                CommonNXDNBaseinfo_ViewToSave(CommonNXDNBaseInfo);
            }
            if ((programe_f1type & (1 << 2)) != 0)
            {
                CommonDMRBaseinfo_ViewToSave(CommonDMRBaseInfo);
            }
            if ((programe_f1type & (1 << 11)) != 0)
            {
                CommonDFRBaseinfo_ViewToSave(CommonDFRBaseInfo);
            }

            debugParamViewToSave();
            if ((programe_f1type & (1 << 1)) != 0 && (programe_f1type & (1 << 5)) != 0)
            {
                DebugDPMRInfo_ViewToSave(DebugDPMRInfo);
            }
            if ((programe_f1type & (1 << 11)) != 0 && (programe_f1type & (1 << 5)) != 0)
            {
                DebugDFRInfo_ViewToSave(DebugDFRInfo);
            }
            if ((programe_f1type & (1 << 6)) != 0)
            {
                ModuleSetupInfo_ViewToSave(ModuleSetupInfo);
            }

            // The VFO zone and the six VFO channel tables are saved only under bit 12, the bit
            // read_click reads them under.
            if ((programe_f1type & (1 << 12)) != 0)
            {
                CommonVFOAZoneInfo_ViewToSave(CommonVFOAZoneList[0]);
                VFOA_DmrCHinfo_ViewToSave(RadioVFOADIGChInfoList[0]);
                VFOA_AnaCHinfo_ViewToSave(RadioVFOAANAChInfoList[0]);
                VFOAMiscCHinfo_ViewToSave(RadioVFOAMICChInfoList[0]);
                VFOB_DmrCHinfo_ViewToSave(RadioVFOBDIGChInfoList[0]);
                VFOB_AnaCHinfo_ViewToSave(RadioVFOBANAChInfoList[0]);
                VFOBMiscCHinfo_ViewToSave(RadioVFOBMICChInfoList[0]);
            }
            // The wait zone, the SMS texts and the key list are saved from their pages only when
            // their node is left (TreeviewCurrentNodeViewToSave above): neither the file nor the
            // write takes the wait zone, and the grids hold no value for an entry without text.
            AppointZoneInfo_ViewToSave(AppointZoneList[0]);
            // The alarm page and the five menu pages are saved whatever the bits, in line with
            // their unconditional reads.
            DIG_ALARM_ViewToSave(DigAlarmList[0]);
            Menu_Dis_0_ViewToSave(Menu_Dis_0[0]);
            Menu_Dis_1_ViewToSave(Menu_Dis_1[0]);
            Menu_Dis_2_ViewToSave(Menu_Dis_2[0]);
            Menu_Dis_3_ViewToSave(Menu_Dis_3[0]);
            Menu_Dis_4_ViewToSave(Menu_Dis_4[0]);
        }
    }
}
