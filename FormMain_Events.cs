/*
 * Writes the radio configuration held by FormMain to an INI-style .dat file and reacts to the
 * toolbar and menu commands that open, save, print, show help, read from the radio and write to
 * it. info_to_file chooses between a base-station layout and a digital layout from bits of
 * programe_f1type. It clears the sections it owns and stores each record as the text form of the
 * byte array CreatFWriteCmd returns. File saves run view_to_save first and file loads run the
 * protocol check, file_to_info and save_to_view in that order. Radio reads and writes need user
 * confirmation, a successful select_commport and an open serialPort.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Runtime;
using System.Text.RegularExpressions; //正则表达式

using System.Management;
using System.Diagnostics;
using System.Xml; //Diagnostics命名空间包含的类可使我们启动一个系统进程
using System.Security.Cryptography;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        #region

        /// <summary>
        /// Each value is BytesToString of the array CreatFWriteCmd builds from a parameter type, a
        /// one-byte index, the record object and a device length table, with one space appended.
        /// Which sections appear depends on the programe_f1type and programe_f2type bits read at
        /// call time. The completion message at the end is shown whichever branch ran.
        /// </summary>
        public void info_to_file(String filename)
        {
            // tempinfo is reset before every record, so each INI value holds exactly one encoded
            // record.
            string tempinfo = "";
            //COMMONBSBASEINFO
            //BSDEBUGANALOGINFO
            //模拟基站区分
            if ((programe_f1type & 256) > 0)
            {
                // The base-station layout touches only the two sections erased here; any digital
                // sections already in the file stay as they are.
                UseIniFile ini = new UseIniFile(filename);
                ini.EraseSection("COMMONBSBASEINFO");
                ini.EraseSection("BSDEBUGANALOGINFO");

                byte[] byteresult = new byte[0];

                //COMMONBSBASEINFO
                tempinfo = "";
                // The base record always goes out with index 0 under the single key NONE.
                byteresult = CreatFWriteCmd(ParameterType.COMMONBSBASE_TYPE, 0, CommonBSBaseInfo, device.CommonBSBaseInfoLenTable);
                tempinfo = tempinfo + BytesToString(byteresult);
                tempinfo = tempinfo + " ";
                ini.WriteString("COMMONBSBASEINFO", "NONE", tempinfo);

                // Bit 32 adds the base-station analog debug record, encoded with
                // DebugBSExtrfAnalogInfoLenTable.
                if ((programe_f1type & 32) != 0)
                {
                    //BSDEBUGANALOGINFO暂时只用第一个参数
                    tempinfo = "";
                    byteresult = CreatFWriteCmd(ParameterType.BSDEBUGANALOGBASEINFO_TYPE, 0, BSDebugAnalogInfo, device.DebugBSExtrfAnalogInfoLenTable);
                    tempinfo = tempinfo + BytesToString(byteresult);
                    tempinfo = tempinfo + " ";
                    ini.WriteString("BSDEBUGANALOGINFO", "NONE", tempinfo);
                }
            }
            else//数字机基站区分
            {
                // In the digital layout the sections below are erased before any write, so entries
                // from an earlier, larger save cannot survive. For example, a file that once held
                // Zone 0 to Zone 19 and is saved again with 12 zones ends with Zone 0 to Zone 11.
                UseIniFile ini = new UseIniFile(filename);
                //删掉整节
                ini.EraseSection("Channel");
                // COMMONNXDNBASEINFO, REINFO and DEBUGNXDNINFO are not in this erase list: each is
                // one record, rewritten under the same bit that reads it back.
                ini.EraseSection("COMMONBASEINFO");
                ini.EraseSection("SMSGLISTINFO");
                ini.EraseSection("ZONELISTINFO");
                ini.EraseSection("SCANLISTINFO");
                ini.EraseSection("DMRGROUPLISTINFO");
                ini.EraseSection("DPMRGROUPLISTINFO");
                ini.EraseSection("DFRGROUPLISTINFO");
                ini.EraseSection("DPMRCALLIDLISTINFO");
                ini.EraseSection("DMRCALLIDLISTINFO");
                ini.EraseSection("DFRCALLIDLISTINFO");
                ini.EraseSection("NXDNGROUPLISTINFO");
                ini.EraseSection("NXDNCALLIDLISTINFO");
                ini.EraseSection("COMMONDPMRBASEINFO");
                ini.EraseSection("COMMONDMRBASEINFO");
                ini.EraseSection("COMMONDFRBASEINFO");
                ini.EraseSection("DEBUGDPMRINFO");
                ini.EraseSection("DEBUGDMRINFO");
                ini.EraseSection("DEBUGDFRINFO");
                ini.EraseSection("DEBUGANALOGINFO");
                ini.EraseSection("MODULESETUPINFO");
                ini.EraseSection("ALARMINFO");
                ini.EraseSection("DUALBANDINFO");
                ini.EraseSection("MENUUIINFO");
                ini.EraseSection("DIGITALENCRYPTIONINFO");

                // byteresult is replaced by every CreatFWriteCmd call; the empty array is only a
                // starting value.
                byte[] byteresult = new byte[0];
                //CHANNEL
                if ((programe_f1type & 4) != 0)//DMR
                {
                    // Bit 4 adds the DMR channels. Positions 0 to 255 use CHANNELDMR_TYPE with the
                    // position itself, and from 256 upward CHANNELDMR_TYPE_H is used with i - 255.
                    // So 256 maps to index 1 and 400 to 145, while the key keeps the full
                    // position, such as DMR400.
                    for (int i = 0; i < RadioDMRChInfoList.Count; i++)
                    {
                        tempinfo = "";
                        if (i <= 255)
                        {
                            byteresult = CreatFWriteCmd(ParameterType.CHANNELDMR_TYPE, (byte)i, RadioDMRChInfoList[i], device.DigChParaLenTable);
                        }
                        else
                        {
                            byteresult = CreatFWriteCmd(ParameterType.CHANNELDMR_TYPE_H, (byte)(i - 255), RadioDMRChInfoList[i], device.DigChParaLenTable);
                        }
                        tempinfo = tempinfo + BytesToString(byteresult);
                        tempinfo = tempinfo + " ";
                        ini.WriteString("Channel", "DMR" + i.ToString(), tempinfo);
                    }
                }
                //CHANNEL
                if ((programe_f1type & 2) != 0)//DPMR
                {
                    // The DPMR channels follow the same split at 255, using CHANNELDPMR_TYPE and
                    // CHANNELDPMR_TYPE_H.
                    for (int i = 0; i < RadioDPMRChInfoList.Count; i++)
                    {
                        tempinfo = "";

                        if (i <= 255)
                        {
                            byteresult = CreatFWriteCmd(ParameterType.CHANNELDPMR_TYPE, (byte)i, RadioDPMRChInfoList[i], device.DigChParaLenTable);
                        }
                        else
                        {
                            byteresult = CreatFWriteCmd(ParameterType.CHANNELDPMR_TYPE_H, (byte)(i - 255), RadioDPMRChInfoList[i], device.DigChParaLenTable);
                        }
                        tempinfo = tempinfo + BytesToString(byteresult);
                        tempinfo = tempinfo + " ";
                        ini.WriteString("Channel", "DPMR" + i.ToString(), tempinfo);

                    }
                }
                // Bit 0x8000 (32768) adds the NXDN channels with the same split.
                if ((programe_f1type & 0x8000) != 0)//NXDN
                {
                    for (int i = 0; i < RadioNXDNChInfoList.Count; i++)
                    {
                        tempinfo = "";

                        if (i <= 255)
                        {
                            byteresult = CreatFWriteCmd(ParameterType.CHANNELNXDN_TYPE , (byte)i, RadioNXDNChInfoList[i], device.DigChParaLenTable);
                        }
                        else
                        {
                            byteresult = CreatFWriteCmd(ParameterType.CHANNELNXDN_TYPE_H , (byte)(i - 255), RadioNXDNChInfoList[i], device.DigChParaLenTable);
                        }
                        tempinfo = tempinfo + BytesToString(byteresult);
                        tempinfo = tempinfo + " ";
                        ini.WriteString("Channel", "NXDN" + i.ToString(), tempinfo);
                    }
                }
                // Bit 1024 adds the analog channels; their length table is AnalogChParaLenTable,
                // not the digital one.
                if ((programe_f1type & 1024) != 0)//ANALOG
                {
                    for (int i = 0; i < RadioAnalogChInfoList.Count; i++)
                    {
                        tempinfo = "";
                        if (i <= 255)
                        {
                            byteresult = CreatFWriteCmd(ParameterType.CHANNELANALOG_TYPE, (byte)i, RadioAnalogChInfoList[i], device.AnalogChParaLenTable);
                        }
                        else
                        {
                            byteresult = CreatFWriteCmd(ParameterType.CHANNELANALOG_TYPE_H, (byte)(i - 255), RadioAnalogChInfoList[i], device.AnalogChParaLenTable);
                        }
                        tempinfo = tempinfo + BytesToString(byteresult);
                        tempinfo = tempinfo + " ";
                        ini.WriteString("Channel", "ANALOG" + i.ToString(), tempinfo);
                    }
                }
                // Bit 8 adds the misc channels, encoded with MiscChParaLenTable.
                if ((programe_f1type & 8) != 0)//MISC
                {
                    for (int i = 0; i < RadioMiscChInfoList.Count; i++)
                    {
                        tempinfo = "";
                        if (i <= 255)
                        {
                            byteresult = CreatFWriteCmd(ParameterType.CHANNELMISC_TYPE, (byte)i, RadioMiscChInfoList[i], device.MiscChParaLenTable);
                        }
                        else
                        {
                            byteresult = CreatFWriteCmd(ParameterType.CHANNELMISC_TYPE_H, (byte)(i - 255), RadioMiscChInfoList[i], device.MiscChParaLenTable);
                        }
                        tempinfo = tempinfo + BytesToString(byteresult);
                        tempinfo = tempinfo + " ";
                        ini.WriteString("Channel", "MISC" + i.ToString(), tempinfo);
                    }
                }
                //CHANNEL
                if ((programe_f1type & 2048) != 0)//DFR
                {
                    // The DFR channels reuse DigChParaLenTable and the split at 255; their keys
                    // run DFR0, DFR1 and so on.
                    for (int i = 0; i < RadioDFRChInfoList.Count; i++)
                    {
                        tempinfo = "";

                        if (i <= 255)
                        {
                            byteresult = CreatFWriteCmd(ParameterType.CHANNELDFR_TYPE, (byte)i, RadioDFRChInfoList[i], device.DigChParaLenTable);
                        }
                        else
                        {
                            byteresult = CreatFWriteCmd(ParameterType.CHANNELDFR_TYPE_H, (byte)(i - 255), RadioDFRChInfoList[i], device.DigChParaLenTable);
                        }
                        tempinfo = tempinfo + BytesToString(byteresult);
                        tempinfo = tempinfo + " ";
                        ini.WriteString("Channel", "DFR" + i.ToString(), tempinfo);
                    }
                }
                // Bit 4096 needs element 0 in each VFO A list. Each ViewToSave call runs before
                // its record is encoded, so whatever it changes is in the written bytes.
                // CHANNEL_VFOA_TYPE is shared, and index 1, 2 and 3 mark the digital, analog and
                // misc records.
                if ((programe_f1type & 4096) != 0)//VFO
                {
                    VFOA_DmrCHinfo_ViewToSave(RadioVFOADIGChInfoList[0]);
                    tempinfo = "";
                    byteresult = CreatFWriteCmd(ParameterType.CHANNEL_VFOA_TYPE, 1, RadioVFOADIGChInfoList[0], device.DigChParaLenTable);
                    tempinfo = tempinfo + BytesToString(byteresult);
                    tempinfo = tempinfo + " ";
                    ini.WriteString("Channel", "VFOADIG", tempinfo);

                    VFOA_AnaCHinfo_ViewToSave(RadioVFOAANAChInfoList[0]);
                    tempinfo = "";
                    byteresult = CreatFWriteCmd(ParameterType.CHANNEL_VFOA_TYPE, 2, RadioVFOAANAChInfoList[0], device.AnalogChParaLenTable);
                    tempinfo = tempinfo + BytesToString(byteresult);
                    tempinfo = tempinfo + " ";
                    ini.WriteString("Channel", "VFOAANA", tempinfo);

                    VFOAMiscCHinfo_ViewToSave(RadioVFOAMICChInfoList[0]);
                    tempinfo = "";
                    byteresult = CreatFWriteCmd(ParameterType.CHANNEL_VFOA_TYPE, 3, RadioVFOAMICChInfoList[0], device.MiscChParaLenTable);
                    tempinfo = tempinfo + BytesToString(byteresult);
                    tempinfo = tempinfo + " ";
                    ini.WriteString("Channel", "VFOAMIC", tempinfo);
                }
                if ((programe_f1type & 4096) != 0)//VFO
                {
                    // VFO B repeats the VFO A layout under CHANNEL_VFOB_TYPE with indexes 1
                    // to 3.
                    VFOB_DmrCHinfo_ViewToSave(RadioVFOBDIGChInfoList[0]);
                    // The VFO B keys VFOBDIG, VFOBANA and VFOBMIC sit in the Channel section next
                    // to the VFO A keys.
                    tempinfo = "";
                    byteresult = CreatFWriteCmd(ParameterType.CHANNEL_VFOB_TYPE, 1, RadioVFOBDIGChInfoList[0], device.DigChParaLenTable);
                    tempinfo = tempinfo + BytesToString(byteresult);
                    tempinfo = tempinfo + " ";
                    ini.WriteString("Channel", "VFOBDIG", tempinfo);

                    VFOB_AnaCHinfo_ViewToSave(RadioVFOBANAChInfoList[0]);
                    tempinfo = "";
                    byteresult = CreatFWriteCmd(ParameterType.CHANNEL_VFOB_TYPE, 2, RadioVFOBANAChInfoList[0], device.AnalogChParaLenTable);
                    tempinfo = tempinfo + BytesToString(byteresult);
                    tempinfo = tempinfo + " ";
                    ini.WriteString("Channel", "VFOBANA", tempinfo);

                    VFOBMiscCHinfo_ViewToSave(RadioVFOBMICChInfoList[0]);
                    tempinfo = "";
                    byteresult = CreatFWriteCmd(ParameterType.CHANNEL_VFOB_TYPE, 3, RadioVFOBMICChInfoList[0], device.MiscChParaLenTable);
                    tempinfo = tempinfo + BytesToString(byteresult);
                    tempinfo = tempinfo + " ";
                    ini.WriteString("Channel", "VFOBMIC", tempinfo);
                }
                //ZONE
                if ((programe_f1type & 4096) != 0)//VFO
                {
                    // The VFO A zone is stored in ZONELISTINFO under VFOZONE, and ZONE_VFOA is
                    // sent with device.zone_max_leng in the index position instead of a list
                    // position.
                    CommonVFOAZoneInfo_ViewToSave(CommonVFOAZoneList[0]);
                    tempinfo = "";
                    byteresult = CreatFWriteCmd(ParameterType.ZONE_VFOA, device.zone_max_leng, CommonVFOAZoneList[0], device.CommonZoneLenTable);
                    tempinfo = tempinfo + BytesToString(byteresult);
                    tempinfo = tempinfo + " ";
                    ini.WriteString("ZONELISTINFO", "VFOZONE", tempinfo);
                }
                //ALARM
                bool flag_SW1OREXPSW1 = true;
                // The alarm record, the DUALBAND entry and the five menu records are written on
                // every digital save. DigAlarmList, AppointZoneList and each Menu_Dis list must
                // therefore have an element 0.
                DIG_ALARM_ViewToSave(DigAlarmList[0]);
                tempinfo = "";
                byteresult = CreatFWriteCmd(ParameterType.DIG_ALARM, 0, DigAlarmList[0], device.DigAlarmLenTable);
                tempinfo = tempinfo + BytesToString(byteresult);
                tempinfo = tempinfo + " ";
                ini.WriteString("ALARMINFO", "DIGALARM", tempinfo);
                //DUALBANDINFO
                ini.WriteString("DUALBANDINFO", "DUALBAND", BytesToString(CreatFWriteCmd(ParameterType.APPOINT_INIT, 0, AppointZoneList[0], device.AppointZoneLenTable)) + " ");
                // The DUALBAND entry just written comes from AppointZoneList element 0 with
                // APPOINT_INIT index 0. With bit 1 of programe_f2type set, the wait zone is first
                // refreshed by WaitZoneInfo_ViewToSave and then added as WAITZONE under the same
                // type with index 1 and WaitZoneLenTable.
                if ((programe_f2type & 0x0001) != 0)
                {
                    WaitZoneInfo_ViewToSave(WaitZoneList[0]);
                    ini.WriteString("DUALBANDINFO", "WAITZONE", BytesToString(CreatFWriteCmd(ParameterType.APPOINT_INIT, 1, WaitZoneList[0], device.WaitZoneLenTable)) + " ");
                }

                //UI
                bool UIFromFile = false;
                bool UIGridsIndex = true;

                // All five menu objects are refreshed before any is encoded. They are then written
                // in order 0 to 4 under Menu_Dis, each with its own Menu_DisLenTable, under the
                // keys BASIC, SCAN, CALLLIST, SETTING and CALLHISTORY.
                Menu_Dis_0_ViewToSave(Menu_Dis_0[0]);
                Menu_Dis_1_ViewToSave(Menu_Dis_1[0]);
                Menu_Dis_2_ViewToSave(Menu_Dis_2[0]);
                Menu_Dis_3_ViewToSave(Menu_Dis_3[0]);
                Menu_Dis_4_ViewToSave(Menu_Dis_4[0]);


                tempinfo = "";
                byteresult = CreatFWriteCmd(ParameterType.Menu_Dis , 0, Menu_Dis_0[0], device.Menu_DisLenTable0);
                tempinfo = tempinfo + BytesToString(byteresult);
                tempinfo = tempinfo + " ";
                ini.WriteString("MENUUIINFO", "BASIC", tempinfo);

                tempinfo = "";
                byteresult = CreatFWriteCmd(ParameterType.Menu_Dis , 1, Menu_Dis_1[0], device.Menu_DisLenTable1);
                tempinfo = tempinfo + BytesToString(byteresult);
                tempinfo = tempinfo + " ";
                ini.WriteString("MENUUIINFO", "SCAN", tempinfo);

                tempinfo = "";
                byteresult = CreatFWriteCmd(ParameterType.Menu_Dis , 2, Menu_Dis_2[0], device.Menu_DisLenTable2);
                tempinfo = tempinfo + BytesToString(byteresult);
                tempinfo = tempinfo + " ";
                ini.WriteString("MENUUIINFO", "CALLLIST", tempinfo);

                tempinfo = "";
                byteresult = CreatFWriteCmd(ParameterType.Menu_Dis , 3, Menu_Dis_3[0], device.Menu_DisLenTable3);
                tempinfo = tempinfo + BytesToString(byteresult);
                tempinfo = tempinfo + " ";
                ini.WriteString("MENUUIINFO", "SETTING", tempinfo);

                tempinfo = "";
                byteresult = CreatFWriteCmd(ParameterType.Menu_Dis , 4, Menu_Dis_4[0], device.Menu_DisLenTable4);
                tempinfo = tempinfo + BytesToString(byteresult);
                tempinfo = tempinfo + " ";
                ini.WriteString("MENUUIINFO", "CALLHISTORY", tempinfo);

                //COMMONBASEINFO
                tempinfo = "";
                // COMMONBASEINFO is written on every digital save, with index 0.
                byteresult = CreatFWriteCmd(ParameterType.COMMONBASE_TYPE , 0, CommonBaseInfo, device.CommonBaseInfoLenTable);
                tempinfo = tempinfo + BytesToString(byteresult);
                tempinfo = tempinfo + " ";
                ini.WriteString("COMMONBASEINFO", "NONE", tempinfo);

                //ENCRYPTIONINFO SW1AND2 PASSWORD 2018-8-8
                if ((programe_f1type & 512) > 0)
                {
                	//暂时只用1组
                    tempinfo = "";
                    // Bit 512 gates this record; EncryptionInfo is written once, with index 0,
                    // under REINFO NONE.
                    byteresult = CreatFWriteCmd(ParameterType.ENCRYPTION_TYPE , 0, EncryptionInfo, device.PrivateSettingsLenTable);
                    tempinfo = tempinfo + BytesToString(byteresult);
                    tempinfo = tempinfo + " ";
                    ini.WriteString("REINFO", "NONE", tempinfo);
                }
                //Commom SMSG LIST
                for (int i = 0; i < CommonSmsgList.Count; i++)
                {
                    tempinfo = "";
                    // The list position is passed as a byte index while the key uses the int, so
                    // the keys read NONE 0, NONE 1 and so on, with a space before the number.
                    byteresult = CreatFWriteCmd(ParameterType.SMSGLIST , (byte)i, CommonSmsgList[i], device.CommonSMSGListLenTable);
                    tempinfo = tempinfo + BytesToString(byteresult);
                    tempinfo = tempinfo + " ";
                    ini.WriteString("SMSGLISTINFO", "NONE " + i.ToString(), tempinfo);
                }
                //Commom ZONE LIST
                for (int i = 0; i < CommonZoneList.Count; i++)
                {
                    tempinfo = "";
                    // Zones are stored as Zone n in the same section as the VFOZONE entry.
                    byteresult = CreatFWriteCmd(ParameterType.ZONELIST , (byte)i, CommonZoneList[i], device.CommonZoneLenTable);
                    tempinfo = tempinfo + BytesToString(byteresult);
                    tempinfo = tempinfo + " ";
                    ini.WriteString("ZONELISTINFO", "Zone " + i.ToString(), tempinfo);
                }
                //Commom SCAN LIST
                for (int i = 0; i < CommonScanList.Count; i++)
                {
                    tempinfo = "";
                    // Scan lists use SCANLIST and the keys Scan n.
                    byteresult = CreatFWriteCmd(ParameterType.SCANLIST , (byte)i, CommonScanList[i], device.CommonScanListLenTable);
                    tempinfo = tempinfo + BytesToString(byteresult);
                    tempinfo = tempinfo + " ";
                    ini.WriteString("SCANLISTINFO", "Scan " + i.ToString(), tempinfo);
                }
                // Bit 2 gates the whole DPMR set: the base record here, then the group and call-id
                // lists in the next two blocks.
                if ((programe_f1type & 2) != 0)
                {
	                //COMMONDPMRBASEINFO
	                tempinfo = "";
	                byteresult = CreatFWriteCmd(ParameterType.COMMONDPMRBASE_TYPE , 0, CommonDPMRBaseInfo, device.CommonDPMRBaseInfoLenTable);
	                tempinfo = tempinfo + BytesToString(byteresult);
	                tempinfo = tempinfo + " ";
	                ini.WriteString("COMMONDPMRBASEINFO", "NONE", tempinfo);
                }
                if ((programe_f1type & 2) != 0)
                {
                    //Commom DPMR RX GROUP LIST
                    for (int i = 0; i < CommonDPMRRxGroupList.Count; i++)
                    {
                        tempinfo = "";
                        // Group lists of every protocol share CommonRxGroupListLenTable; only the
                        // parameter type, the section and the key prefix differ.
                        byteresult = CreatFWriteCmd(ParameterType.DPMR_GROUPLIST , (byte)i, CommonDPMRRxGroupList[i], device.CommonRxGroupListLenTable);
                        tempinfo = tempinfo + BytesToString(byteresult);
                        tempinfo = tempinfo + " ";
                        ini.WriteString("DPMRGROUPLISTINFO", "DPMR Group " + i.ToString(), tempinfo);
                    }
                }
                if ((programe_f1type & 2) != 0)
                {
	                //Commom DPMRCALLIDLIST
	                for (int i = 0; i < CommonDPMRCallIdList.Count; i++)
	                {
	                    tempinfo = "";
	                    // Call-id lists of every protocol share CommonCallIdListLenTable in the
	                    // same way.
	                    byteresult = CreatFWriteCmd(ParameterType.DPMR_CALLIDLIST , (byte)i, CommonDPMRCallIdList[i], device.CommonCallIdListLenTable);
	                    tempinfo = tempinfo + BytesToString(byteresult);
	                    tempinfo = tempinfo + " ";
	                    ini.WriteString("DPMRCALLIDLISTINFO", "DPMR CALLIDLIST " + i.ToString(), tempinfo);
                    }
                }
                // Bit 0x8000 gates the NXDN base record here and the NXDN group and call-id lists
                // in the two blocks that follow.
                if ((programe_f1type & 0x8000) != 0)//NXDN
                {
	                tempinfo = "";
	                byteresult = CreatFWriteCmd(ParameterType.COMMONNXDNBASE_TYPE , 0, CommonNXDNBaseInfo, device.CommonNXDNBaseInfoLenTable);
	                tempinfo = tempinfo + BytesToString(byteresult);
	                tempinfo = tempinfo + " ";
	                ini.WriteString("COMMONNXDNBASEINFO", "NONE", tempinfo);
                }
                if ((programe_f1type & 0x8000) != 0)//NXDN
                {
                    //Commom NXDN RX GROUP LIST
                    for (int i = 0; i < CommonNXDNRxGroupList.Count; i++)
                    {
                        tempinfo = "";
                        byteresult = CreatFWriteCmd(ParameterType.NXDN_GROUPLIST , (byte)i, CommonNXDNRxGroupList[i], device.CommonRxGroupListLenTable);
                        tempinfo = tempinfo + BytesToString(byteresult);
                        tempinfo = tempinfo + " ";
                        ini.WriteString("NXDNGROUPLISTINFO", "NXDN Group " + i.ToString(), tempinfo);
                    }
                }
                if ((programe_f1type & 0x8000) != 0)//NXDN
                {
	                //Commom NXDNCALLIDLIST
	                for (int i = 0; i < CommonNXDNCallIdList.Count; i++)
	                {
	                    tempinfo = "";
	                    byteresult = CreatFWriteCmd(ParameterType.NXDN_CALLIDLIST , (byte)i, CommonNXDNCallIdList[i], device.CommonCallIdListLenTable);
	                    tempinfo = tempinfo + BytesToString(byteresult);
	                    tempinfo = tempinfo + " ";
	                    ini.WriteString("NXDNCALLIDLISTINFO", "NXDN CALLIDLIST " + i.ToString(), tempinfo);
                    }
                }
                // Bit 4 gates the DMR base record here and the DMR group and call-id lists in the
                // two blocks that follow.
                if ((programe_f1type & 4) != 0)
                {
	                //COMMONDMRBASEINFO
	                tempinfo = "";
	                byteresult = CreatFWriteCmd(ParameterType.COMMONDMRBASE_TYPE , 0, CommonDMRBaseInfo, device.CommonDMRBaseInfoLenTable);
	                tempinfo = tempinfo + BytesToString(byteresult);
	                tempinfo = tempinfo + " ";
	                ini.WriteString("COMMONDMRBASEINFO", "NONE", tempinfo);
                }
                if ((programe_f1type & 4) != 0)
                {
                    //Commom DMR RX GROUP LIST
                    for (int i = 0; i < CommonDMRRxGroupList.Count; i++)
                    {
                        tempinfo = "";
                        byteresult = CreatFWriteCmd(ParameterType.DMR_GROUPLIST , (byte)i, CommonDMRRxGroupList[i], device.CommonRxGroupListLenTable);
                        tempinfo = tempinfo + BytesToString(byteresult);
                        tempinfo = tempinfo + " ";
                        ini.WriteString("DMRGROUPLISTINFO", "DMR Group " + i.ToString(), tempinfo);
                    }
                }
                if ((programe_f1type & 4) != 0)
                {
	                //Commom DMRCALLIDLIST
	                for (int i = 0; i < CommonDMRCallIdList.Count; i++)
	                {
	                    tempinfo = "";
	                    byteresult = CreatFWriteCmd(ParameterType.DMR_CALLIDLIST , (byte)i, CommonDMRCallIdList[i], device.CommonCallIdListLenTable);
	                    tempinfo = tempinfo + BytesToString(byteresult);
	                    tempinfo = tempinfo + " ";
	                    ini.WriteString("DMRCALLIDLISTINFO", "DMR CALLIDLIST " + i.ToString(), tempinfo);
                    }
                }


                // The key list is gated by bit 2 of programe_f2type, not programe_f1type, and each
                // pass writes the list count and position to the console.
                if ((programe_f2type & 2) != 0)
                {
                    //DIGITALENCRYPTIONINFO
                    //Commom DIGITALENCRYPTIONINFO
                    for (int i = 0; i < DigEncryptionKeyList.Count; i++)
                    {
                        Console.WriteLine("info_to_file, DigEncryptionKeyList.Count:{0}, i:{1}", DigEncryptionKeyList.Count, i);
                        tempinfo = "";
                        byteresult = CreatFWriteCmd(ParameterType.DIG_ENCRYPTION_KEYLIST , (byte)i, DigEncryptionKeyList[i], device.DigEncryptionKeyListLenTable);
                        tempinfo = tempinfo + BytesToString(byteresult);
                        tempinfo = tempinfo + " ";
                        ini.WriteString("DIGITALENCRYPTIONINFO", "DIG KEYLIST " + i.ToString(), tempinfo);
                    }
                }

                // Every protocol debug record needs bit 32. The DPMR and DMR records also need
                // their protocol bit, while the NXDN record below checks bit 32 alone.
                if ((programe_f1type & 2) != 0 && (programe_f1type & 32) != 0)
                {
	                //DEBUGDPMRINFO
	                tempinfo = "";
	                byteresult = CreatFWriteCmd(ParameterType.DEBUGDPMRINFO_TYPE , 0, DebugDPMRInfo, device.DebugDPMRInfoLenTable);
	                tempinfo = tempinfo + BytesToString(byteresult);
	                tempinfo = tempinfo + " ";
	                ini.WriteString("DEBUGDPMRINFO", "NONE", tempinfo);
                }
                if ((programe_f1type & 32) != 0)
                {
                    //DEBUGNXDNINFO
                    tempinfo = "";
                    byteresult = CreatFWriteCmd(ParameterType.DEBUGNXDNINFO_TYPE , 0, DebugNXDNInfo, device.DebugNXDNInfoLenTable);
                    tempinfo = tempinfo + BytesToString(byteresult);
                    tempinfo = tempinfo + " ";
                    ini.WriteString("DEBUGNXDNINFO", "NONE", tempinfo);
                }
                if ((programe_f1type & 4) != 0 && (programe_f1type & 32) != 0)
                {
	                //DEBUGDMRINFO
	                tempinfo = "";
	                byteresult = CreatFWriteCmd(ParameterType.DEBUGDMRINFO_TYPE , 0, DebugDMRInfo, device.DebugDMRInfoLenTable);
	                tempinfo = tempinfo + BytesToString(byteresult);
	                tempinfo = tempinfo + " ";
	                ini.WriteString("DEBUGDMRINFO", "NONE", tempinfo);
                }
                if ((programe_f1type & 32) != 0 && (programe_f1type & 2048) == 0)//DFR的DEBUGANALOGINFO在另外一个文件里
                {

                    //DEBUGANALOGINFO
                    tempinfo = "";
                    // Bit 128 chooses between the two analog debug length tables; the parameter
                    // type and the DebugAnalogInfo object are the same either way.
                    if ((programe_f1type & 128) == 0)
                    {
                        byteresult = CreatFWriteCmd(ParameterType.DEBUGANALOGBASEINFO_TYPE , 0, DebugAnalogInfo, device.DebugAnalogInfoLenTable);
                    }
                    else
                    {
                        byteresult = CreatFWriteCmd(ParameterType.DEBUGANALOGBASEINFO_TYPE , 0, DebugAnalogInfo, device.DebugExtrfAnalogInfoLenTable);
                    }
                    tempinfo = tempinfo + BytesToString(byteresult);
                    tempinfo = tempinfo + " ";
                    ini.WriteString("DEBUGANALOGINFO", "NONE", tempinfo);

                }

                // The DFR base, group, call-id and debug records all depend on bit 2048.
                if ((programe_f1type & 2048) != 0)//DFR
                {
	                //DFR INNO
	                tempinfo = "";
	                // The DFR base record is sent with the COMMONDFRBASE_TYPE parameter type.
	                byteresult = CreatFWriteCmd(ParameterType.COMMONDFRBASE_TYPE , 0, CommonDFRBaseInfo, device.CommonDFRBaseInfoLenTable);
	                tempinfo = tempinfo + BytesToString(byteresult);
	                tempinfo = tempinfo + " ";
	                ini.WriteString("COMMONDFRBASEINFO", "NONE", tempinfo);
                 }
                if ((programe_f1type & 2048) != 0)
                {
	                //DFR GROUPID
	                for (int i = 0; i < CommonDFRRxGroupList.Count; i++)
	                {
	                    tempinfo = "";
	                    byteresult = CreatFWriteCmd(ParameterType.DFR_GROUPLIST , (byte)i, CommonDFRRxGroupList[i], device.CommonRxGroupListLenTable);
	                    tempinfo = tempinfo + BytesToString(byteresult);
	                    tempinfo = tempinfo + " ";
	                    ini.WriteString("DFRGROUPLISTINFO", "DFR Group " + i.ToString(), tempinfo);
                    }
                }
                if ((programe_f1type & 2048) != 0)
                {
                     //DFR CALLID
                    for (int i = 0; i < CommonDFRCallIdList.Count; i++)
                    {
                        tempinfo = "";
                        byteresult = CreatFWriteCmd(ParameterType.DFR_CALLIDLIST , (byte)i, CommonDFRCallIdList[i], device.CommonCallIdListLenTable);
                        tempinfo = tempinfo + BytesToString(byteresult);
                        tempinfo = tempinfo + " ";
                        ini.WriteString("DFRCALLIDLISTINFO", "DFR CALLIDLIST " + i.ToString(), tempinfo);
                    }
                }
                // The DFR debug record also needs debug bit 32.
                if ((programe_f1type & 2048) != 0 && (programe_f1type & 32) != 0)
                {
	                //DFR INNO
	                tempinfo = "";
	                byteresult = CreatFWriteCmd(ParameterType.DEBUGDFRINFO_TYPE , 0, DebugDFRInfo, device.DebugDFRInfoLenTable);
	                tempinfo = tempinfo + BytesToString(byteresult);
	                tempinfo = tempinfo + " ";
	                ini.WriteString("DEBUGDFRINFO", "NONE", tempinfo);
                 }
                // Bit 64 adds the module setup record.
                if ((programe_f1type & 64) != 0)
                {
                    //MODULESETUPINFO
                    tempinfo = "";
                    byteresult = CreatFWriteCmd(ParameterType.MODULESETUP_TYPE , 0, ModuleSetupInfo, device.ModuleSetupInfoLenTable);
                    tempinfo = tempinfo + BytesToString(byteresult);
                    tempinfo = tempinfo + " ";
                    ini.WriteString("MODULESETUPINFO", "NONE", tempinfo);
                }
            }

            //data base finish

            //2019-4-11
            string title = res.GetString("MESSAGEBOX_STR[18]");
            // Entry 9 is used as the title and entry 18 as the text, matching the (title, message)
            // order of MsgboxShow_NoCancel_NoReturn.
            string readrm = res.GetString("MESSAGEBOX_STR[9]");
            MsgboxShow_NoCancel_NoReturn(readrm, title);
        }

        //打开文件
        public void open_datafile()
        {
            // The dialog opens in device.dat_path with *.* in the name box; cancelling leaves
            // everything unchanged.
            openFileDialog.InitialDirectory = device.dat_path;
            openFileDialog.FileName = "*.*"; //表示可以打开所有文件
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                {
                    byte[] curkey = new byte[1];
                    // opfile_namestr is set before the protocol check, so it keeps the chosen path
                    // even when the check refuses it.
                    opfile_namestr = openFileDialog.FileName;

                    // Loading goes ahead only when check_current_dig_protocol_type_change_fromFile
                    // returns true; the one-byte curkey buffer is passed in and not read again
                    // here.
                    if (check_current_dig_protocol_type_change_fromFile(curkey, opfile_namestr))
                    {
                        // file_to_info runs before the node reset and save_to_view, and the order
                        // of the three calls is kept.
                        file_to_info(opfile_namestr);
                        //节点复位
                        if (CurrentSelcetNode.Parent == null)
                        {
                            // A selected node with no parent is replaced by the tree's first root
                            // node before save_to_view.
                            CurrentSelcetNode = this.treeView.Nodes[0];
                        }
                        save_to_view();
                        // The title becomes thistext, a space and the full opened path.
                        this.Text = thistext + " " + openFileDialog.FileName;
                    }
                }
            }
        }
        //保存文件
        public void save_datafile()
        {
            // The name box is cleared so the dialog opens empty; cancelling writes nothing.
            saveFileDialog.FileName = "";
            saveFileDialog.InitialDirectory = device.dat_path;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                String filename = saveFileDialog.FileName;
                // The extension is forced to .dat whatever the user typed, so radio.txt becomes
                // radio.dat and radio becomes radio.dat.
                filename = Path.ChangeExtension(filename, ".dat");
                // view_to_save must run before info_to_file, because the file is built from the
                // state view_to_save leaves.
                view_to_save();
                info_to_file(filename);
            }
        }
        /// <summary>
        /// Shows FormMsg modally and returns true only when it closes with DialogResult.OK.
        /// </summary>
        private bool MsgboxShow(string titlestr, string acceptedstr, string cancelstr, string showmsg)
        {
            bool blRet = false;
            FormMsg msgbox = new FormMsg(titlestr, acceptedstr, cancelstr, showmsg);
            if (msgbox.ShowDialog() == DialogResult.OK)
            {
                blRet = true;
            }
            return blRet;
        }
        /// <summary>
        /// This wrapper and the next ones fill in an empty title or cancel label, or the localized
        /// MSGBOX_STR_OK as the accept label, and forward to MsgboxShow.
        /// </summary>
        private bool MsgboxShow_NoTitle(string acceptedstr, string cancelstr, string showmsg)
        {
            return MsgboxShow("", acceptedstr, cancelstr, showmsg);
        }
        private bool MsgboxShow_NoCancel(string titlestr, string acceptedstr, string showmsg)
        {
            return MsgboxShow(titlestr, acceptedstr, "", showmsg);
        }
        private bool MsgboxShow_NoCancel(string titlestr, string showmsg)
        {
            return MsgboxShow(titlestr, res.GetString("MSGBOX_STR_OK"), "", showmsg);
        }
        private bool MsgboxShow_NoTitleCancel(string acceptedstr, string showmsg)
        {
            return MsgboxShow("", acceptedstr, "", showmsg);
        }
        private void MsgboxShow_NoCancel_NoReturn(string showmsg)
        {
            // Uses MESSAGEBOX_STR[9] as the title.
            MsgboxShow_NoCancel_NoReturn(res.GetString("MESSAGEBOX_STR[9]"), showmsg);
        }
        private void MsgboxShow_NoCancel_NoReturn(string titlestr, string showmsg)
        {
            // msgbox_systemp chooses the standard MessageBox over FormMsg; the caller gets no
            // result in either case.
            if (msgbox_systemp == true)
                MessageBox.Show(showmsg, titlestr);
            else
                MsgboxShow_NoCancel(titlestr, res.GetString("MSGBOX_STR_OK"), showmsg);
        }

        #endregion

        private void 新建NToolStripButton_Click(object sender, EventArgs e)
        {
        }
        private void endedit_all()
        {
            return;
        }


        /// <summary>
        /// The button is disabled for the whole open flow and enabled again once focus is back on
        /// tabControl.
        /// </summary>
        private void 打开OToolStripButton_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb_menu = (ToolStripButton)sender;
            tsb_menu.Enabled = false;

            open_datafile();

            tabControl.Focus();

            tsb_menu.Enabled = true;
        }

        private void 保存SToolStripButton_Click(object sender, EventArgs e)
        {
            //2018-6-22
            ToolStripButton tsb_menu = (ToolStripButton)sender;
            tsb_menu.Enabled = false;

            // Focus moves to tabControl before save_datafile, so view_to_save inside it runs after
            // the previously focused control has lost focus.
            tabControl.Focus();
            save_datafile();

            //2018-6-22
            tsb_menu.Enabled = true;
        }

        private void 打印PToolStripButton_Click(object sender, EventArgs e)
        {
            // The print form is shown modally, and nothing depends on its result.
            FormPrint frm = new FormPrint(_PrintMsg);
            if (frm.ShowDialog() == DialogResult.OK)
            {
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // The button stays disabled for the whole read attempt and is enabled again on every
            // path through this handler.
            ToolStripButton tsb_menu = (ToolStripButton)sender;
            tsb_menu.Enabled = false;

            byte[] curkey = new byte[1];

            // Nothing is read unless check_current_dig_protocol_type_change_fromRadio returns true
            // for the curkey buffer.
            if (check_current_dig_protocol_type_change_fromRadio(curkey))
            {
                bool cancelread = false;
                string msg1 = res.GetString("READ_CONFIRM_DIALOG_STR[0]");
                string msg2 = res.GetString("READ_CONFIRM_DIALOG_STR[1]");
                // MessageBox.Show takes the message first and the caption second, while MsgboxShow
                // takes the title first, so the same two strings are passed in opposite order.
                // cancelread is true when the user chose OK.
                if (msgbox_systemp == true)
                {
                    cancelread = MessageBox.Show(msg1, msg2, MessageBoxButtons.OKCancel) == DialogResult.OK;
                }
                else
                {
                    cancelread = MsgboxShow(msg2, res.GetString("MSGBOX_STR_OK"), res.GetString("MSGBOX_STR_CANCEL"), msg1);
                }
                if (cancelread == true)
                {
                    // select_commport must return true before the port state is checked.
                    bool Cominuse = select_commport();
                    if (Cominuse == true)
                    {
                        // An accepted but still closed port shows MESSAGEBOX_STR[8] instead of
                        // reading.
                        if (serialPort.IsOpen)
                        {
                            //执行原来读操作
                            read_click();
                            // read_click runs first, then save_to_view; the console lines trace
                            // each step, and the title ends with Read Radio afterwards.
                            System.Console.WriteLine("read_click()");
                            save_to_view();
                            System.Console.WriteLine("save_to_view()");
                            tabControl.Focus();
                            System.Console.WriteLine("tabControl()");
                            this.Text = thistext + " Read Radio";
                        }
                        else
                        {
                            //串口无法打开
                            string showmsg = res.GetString("MESSAGEBOX_STR[8]");
                            string readrm = res.GetString("MESSAGEBOX_STR[9]");
                            MsgboxShow_NoCancel_NoReturn(readrm, showmsg);
                        }
                    }
                }
            }

            tsb_menu.Enabled = true;
        }

        //带确认的写频
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // The button stays disabled through confirmation, port selection and the write itself.
            ToolStripButton tsb_menu = (ToolStripButton)sender;
            tsb_menu.Enabled = false;

            bool canclewrite;
            string msg1 = res.GetString("WRITE_CONFIRM_DIALOG_STR[0]");
            string msg2 = res.GetString("WRITE_CONFIRM_DIALOG_STR[1]");
            if (msgbox_systemp == true)
            {
                canclewrite = MessageBox.Show(msg1, msg2, MessageBoxButtons.OKCancel) == DialogResult.OK;
            }
            else
            {
                canclewrite = MsgboxShow(msg2, res.GetString("MSGBOX_STR_OK"), res.GetString("MSGBOX_STR_CANCEL"), msg1);
            }
            // canclewrite is true when the user pressed OK; declining skips straight to
            // re-enabling the button.
            if (canclewrite == true)
            {
                bool Cominuse = select_commport();

                if (Cominuse == true)
                {
                    if (serialPort.IsOpen)
                    {
                        tabControl.Focus();

                        // view_to_save runs before write_click, so the write uses the state
                        // view_to_save leaves.
                        view_to_save();
                        write_click();
                    }
                    else
                    {
                        // When current_COM_key is 1, the port is selected once more before IsOpen
                        // is checked again; with any other key the second check sees the same port
                        // state.
                        if (current_COM_key == 1)
                        {
                            select_commport();
                        }

                        if (serialPort.IsOpen)
                        {
                            tabControl.Focus();

                            view_to_save();
                            write_click();
                        }
                        else
                        {
                            //串口无法打开
                            string showmsg = res.GetString("MESSAGEBOX_STR[8]");
                            string readrm = res.GetString("MESSAGEBOX_STR[9]");
                            MsgboxShow_NoCancel_NoReturn(readrm, showmsg);
                        }
                    }
                }
            }
            tsb_menu.Enabled = true;
        }

        private void 帮助LToolStripButton_Click(object sender, EventArgs e)
        {
            // The default help path depends on the language: help doc-En for LanguageEnum.EN and
            // help doc otherwise.
            string helppath = System.Windows.Forms.Application.StartupPath + "\\help doc\\ZalriviaCps_Help.chm";
            if (this.lang == LanguageEnum.EN)
            {
                helppath = System.Windows.Forms.Application.StartupPath + "\\help doc-En\\ZalriviaCps_Help.chm";
            }
            // Without cpsFilePath, or with an empty HelpName value in it, the version About box is
            // shown instead of a help file.
            if (File.Exists(cpsFilePath))
            {
                string helpfilename;
                UseIniFile ini = new UseIniFile(cpsFilePath);
                helpfilename = ini.ReadString("HelpName", "", "");
                if (helpfilename != "")
                {
                    // The HelpName value is joined to the language-specific help folder under the
                    // application startup path, and that file is started as a process.
                    helppath = System.Windows.Forms.Application.StartupPath + "\\help doc\\" + helpfilename;
                    if (this.lang == LanguageEnum.EN)
                    {
                        helppath = System.Windows.Forms.Application.StartupPath + "\\help doc-En\\" + helpfilename;
                    }
                    System.Diagnostics.Process.Start(helppath);
                }
                else
                {
                    AboutBoxVersion about = new AboutBoxVersion();
                    about.ShowDialog(this);
                }

            }
            else
            {
                AboutBoxVersion about = new AboutBoxVersion();
                about.ShowDialog(this);
            }
        }

        /// <summary>
        /// The help-topics menu item repeats the help button logic line for line.
        /// </summary>
        private void 关于主题ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string helppath = System.Windows.Forms.Application.StartupPath + "\\help doc\\ZalriviaCps_Help.chm";
            if (this.lang == LanguageEnum.EN)
            {
                helppath = System.Windows.Forms.Application.StartupPath + "\\help doc-En\\ZalriviaCps_Help.chm";
            }
            if (File.Exists(cpsFilePath))
            {
                string helpfilename;
                UseIniFile ini = new UseIniFile(cpsFilePath);
                helpfilename = ini.ReadString("HelpName", "", "");
                if (helpfilename != "")
                {
                    helppath = System.Windows.Forms.Application.StartupPath + "\\help doc\\" + helpfilename;
                    if (this.lang == LanguageEnum.EN)
                    {
                        helppath = System.Windows.Forms.Application.StartupPath + "\\help doc-En\\" + helpfilename;
                    }
                    System.Diagnostics.Process.Start(helppath);
                }
                else
                {
                    AboutBoxVersion about = new AboutBoxVersion();
                    about.ShowDialog(this);
                }
            }
            else
            {
                AboutBoxVersion about = new AboutBoxVersion();
                about.ShowDialog(this);
            }
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the version About box modal to this form.
            AboutBoxVersion about = new AboutBoxVersion();
            about.ShowDialog(this);
        }

        /// <summary>
        /// The write menu item repeats the toolbar write flow, disabling the menu item instead of a
        /// button while it runs.
        /// </summary>
        private void 写频ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsb_menu = (ToolStripMenuItem)sender;
            tsb_menu.Enabled = false;

            bool canclewrite;
            string msg1 = res.GetString("WRITE_CONFIRM_DIALOG_STR[0]");
            string msg2 = res.GetString("WRITE_CONFIRM_DIALOG_STR[1]");
            if (msgbox_systemp == true)
            {
                canclewrite = MessageBox.Show(msg1, msg2, MessageBoxButtons.OKCancel) == DialogResult.OK;
            }
            else
            {
                canclewrite = MsgboxShow(msg2, res.GetString("MSGBOX_STR_OK"), res.GetString("MSGBOX_STR_CANCEL"), msg1);
            }
            if (canclewrite == true)
            {
                bool Cominuse = select_commport();

                if (Cominuse == true)
                {
                    if (serialPort.IsOpen)
                    {
                        tabControl.Focus();

                        view_to_save();
                        write_click();
                    }
                    else
                    {
                        // The same single retry applies here: only current_COM_key 1 calls
                        // select_commport again before the second IsOpen check.
                        if (current_COM_key == 1)
                        {
                            select_commport();
                        }

                        if (serialPort.IsOpen)
                        {
                            tabControl.Focus();

                            view_to_save();
                            write_click();
                        }
                        else
                        {
                            //串口无法打开
                            string showmsg = res.GetString("MESSAGEBOX_STR[8]");
                            string readrm = res.GetString("MESSAGEBOX_STR[9]");
                            MsgboxShow_NoCancel_NoReturn(readrm, showmsg);
                        }
                    }
                }
            }
            // The menu item is enabled again on every path, whether or not a write took place.
            tsb_menu.Enabled = true;
        }
    }
}
