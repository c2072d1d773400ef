/*
 * Saves the radio configuration held by FormMain into an INI-style .dat file and handles the
 * toolbar and menu commands for open, save, print, help, read and write. info_to_file picks a
 * base-station layout or a digital layout from bits of programe_f1type. It erases the sections it
 * owns, then encodes each record with CreatFWriteCmd and BytesToString and stores it as one INI
 * value. save_datafile runs view_to_save before info_to_file, and open_datafile checks the
 * protocol from the file before file_to_info and save_to_view. The read and write handlers ask for
 * confirmation, go through select_commport and act on the radio only while serialPort.IsOpen is
 * true.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;//正则表达式
using System.Windows.Forms;
using TDToolsCom;

namespace ZALRIVIA.EvriRix
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Every value written here is the text BytesToString makes from the byte array
		/// CreatFWriteCmd returns, plus one trailing space. CreatFWriteCmd is given a parameter
		/// type, a one-byte index, the record object and a length table from device. Which sections
		/// appear depends on the programe_f1type and programe_f2type bits at call time. The
		/// completion message at the end is shown whichever branch ran.
		/// </summary>
		public void info_to_file(string filename)
		{
			var text = "";
			// Bit 256 of programe_f1type selects the base-station layout. In that layout only
			// COMMONBSBASEINFO is written and, when bit 32 is also set, BSDEBUGANALOGINFO; every
			// other section already in the file is left as it is.
			if ((programe_f1type & 256) > 0)
			{
				var useIniFile = new UseIniFile(filename);
				// Both sections are erased before rewriting, so no key from an earlier save
				// remains next to the new NONE entry.
				useIniFile.EraseSection("COMMONBSBASEINFO");
				useIniFile.EraseSection("BSDEBUGANALOGINFO");
				var src = new byte[0];
				text = "";
				// The base record always uses index 0 and the single key NONE.
				src = CreatFWriteCmd(ParameterType.COMMON_BASE_INFO_BS, 0, CommonBSBaseInfo, device.CommonBSBaseInfoLenTable);
				text += BytesToString(src);
				text += " ";
				useIniFile.WriteString("COMMONBSBASEINFO", "NONE", text);
				// Bit 32 gates the debug record; with it clear, the BSDEBUGANALOGINFO section
				// erased above stays empty.
				if ((programe_f1type & 32) != 0)
				{
					text = "";
					src = CreatFWriteCmd(ParameterType.DEBUG_INFO_BS_AALOG, 0, BSDebugAnalogInfo, device.DebugBSExtrfAnalogInfoLenTable);
					text += BytesToString(src);
					text += " ";
					useIniFile.WriteString("BSDEBUGANALOGINFO", "NONE", text);
				}
			}
			else
			{
				var useIniFile2 = new UseIniFile(filename);
				// Each section listed here is erased before anything is written, so a list that
				// has shrunk leaves no stale keys. For example, an old file holding DMR0 to DMR9
				// that is saved again with five DMR channels ends up with DMR0 to DMR4 only.
				useIniFile2.EraseSection("Channel");
				useIniFile2.EraseSection("COMMONBASEINFO");
				useIniFile2.EraseSection("SMSGLISTINFO");
				useIniFile2.EraseSection("ZONELISTINFO");
				useIniFile2.EraseSection("SCANLISTINFO");
				useIniFile2.EraseSection("DMRGROUPLISTINFO");
				useIniFile2.EraseSection("DPMRGROUPLISTINFO");
				useIniFile2.EraseSection("DFRGROUPLISTINFO");
				useIniFile2.EraseSection("DPMRCALLIDLISTINFO");
				useIniFile2.EraseSection("DMRCALLIDLISTINFO");
				useIniFile2.EraseSection("DFRCALLIDLISTINFO");
				useIniFile2.EraseSection("COMMONDPMRBASEINFO");
				useIniFile2.EraseSection("COMMONDMRBASEINFO");
				useIniFile2.EraseSection("COMMONDFRBASEINFO");
				useIniFile2.EraseSection("DEBUGDPMRINFO");
				useIniFile2.EraseSection("DEBUGDMRINFO");
				useIniFile2.EraseSection("DEBUGDFRINFO");
				useIniFile2.EraseSection("DEBUGANALOGINFO");
				useIniFile2.EraseSection("MODULESETUPINFO");
				useIniFile2.EraseSection("ALARMINFO");
				useIniFile2.EraseSection("DUALBANDINFO");
				useIniFile2.EraseSection("MENUUIINFO");
				useIniFile2.EraseSection("DIGITALENCRYPTIONINFO");
				var array = new byte[0];
				// Bit 4 gates the DMR channels. Positions 0 to 255 are sent under the base type
				// with the position as the index. From 256 on, the extended type is used with i -
				// 255, so i = 256 becomes extended index 1 and i = 300 becomes 45. The key keeps
				// the full position, for example DMR300.
				if ((programe_f1type & 4) != 0)
				{
					for (var i = 0; i < RadioDMRChInfoList.Count; i++)
					{
						text = "";
						if (i <= 255)
						{
							array = CreatFWriteCmd(ParameterType.DIG_REAL_CHAN_DATA_DMR, (byte)i, RadioDMRChInfoList[i], device.DigChParaLenTable);
						}
						else
						{
							array = CreatFWriteCmd(ParameterType.DIG_REAL_CHAN_DATA_DMR_EXTEND, (byte)(i - 255), RadioDMRChInfoList[i], device.DigChParaLenTable);
						}
						text += BytesToString(array);
						text += " ";
						useIniFile2.WriteString("Channel", "DMR" + i, text);
					}
				}
				// Bit 2 gates the DPMR channels, which use the same split at 255 and the same
				// digital length table.
				if ((programe_f1type & 2) != 0)
				{
					for (var j = 0; j < RadioDPMRChInfoList.Count; j++)
					{
						text = "";
						if (j <= 255)
						{
							array = CreatFWriteCmd(ParameterType.DIG_REAL_CHAN_DATA_DPMR, (byte)j, RadioDPMRChInfoList[j], device.DigChParaLenTable);
						}
						else
						{
							array = CreatFWriteCmd(ParameterType.DIG_REAL_CHAN_DATA_DPMR_EXTEND, (byte)(j - 255), RadioDPMRChInfoList[j], device.DigChParaLenTable);
						}
						text += BytesToString(array);
						text += " ";
						useIniFile2.WriteString("Channel", "DPMR" + j, text);
					}
				}
				// Bit 0x8000 (32768) gates the NXDN channels, again split at 255.
				if ((programe_f1type & 0x8000) != 0)
				{
					for (var k = 0; k < RadioNXDNChInfoList.Count; k++)
					{
						text = "";
						if (k <= 255)
						{
							array = CreatFWriteCmd(ParameterType.DIG_REAL_CHAN_DATA_NXDN, (byte)k, RadioNXDNChInfoList[k], device.DigChParaLenTable);
						}
						else
						{
							array = CreatFWriteCmd(ParameterType.DIG_REAL_CHAN_DATA_NXDN_EXTEND, (byte)(k - 255), RadioNXDNChInfoList[k], device.DigChParaLenTable);
						}
						text += BytesToString(array);
						text += " ";
						useIniFile2.WriteString("Channel", "NXDN" + k, text);
					}
				}
				// Bit 0x400 (1024) gates the analog channels, which are encoded with
				// AnalogChParaLenTable instead of the digital table.
				if ((programe_f1type & 0x400) != 0)
				{
					for (var l = 0; l < RadioAnalogChInfoList.Count; l++)
					{
						text = "";
						if (l <= 255)
						{
							array = CreatFWriteCmd(ParameterType.REAL_CHAN_DATA_ANALOG, (byte)l, RadioAnalogChInfoList[l], device.AnalogChParaLenTable);
						}
						else
						{
							array = CreatFWriteCmd(ParameterType.REAL_CHAN_DATA_ANALOG_EXTEND, (byte)(l - 255), RadioAnalogChInfoList[l], device.AnalogChParaLenTable);
						}
						text += BytesToString(array);
						text += " ";
						useIniFile2.WriteString("Channel", "ANALOG" + l, text);
					}
				}
				// Bit 8 gates the misc channels, which use MiscChParaLenTable.
				if ((programe_f1type & 8) != 0)
				{
					for (var m = 0; m < RadioMiscChInfoList.Count; m++)
					{
						text = "";
						if (m <= 255)
						{
							array = CreatFWriteCmd(ParameterType.REAL_CHAN_DATA_MISC, (byte)m, RadioMiscChInfoList[m], device.MiscChParaLenTable);
						}
						else
						{
							array = CreatFWriteCmd(ParameterType.REAL_CHAN_DATA_MISC_EXTEND, (byte)(m - 255), RadioMiscChInfoList[m], device.MiscChParaLenTable);
						}
						text += BytesToString(array);
						text += " ";
						useIniFile2.WriteString("Channel", "MISC" + m, text);
					}
				}
				// Bit 0x800 (2048) gates the DFR channels. They share DigChParaLenTable with DMR,
				// DPMR and NXDN, and their keys run DFR0, DFR1 and so on.
				if ((programe_f1type & 0x800) != 0)
				{
					for (var n = 0; n < RadioDFRChInfoList.Count; n++)
					{
						text = "";
						if (n <= 255)
						{
							array = CreatFWriteCmd(ParameterType.DIG_REAL_CHAN_DATA_DFR, (byte)n, RadioDFRChInfoList[n], device.DigChParaLenTable);
						}
						else
						{
							array = CreatFWriteCmd(ParameterType.DIG_REAL_CHAN_DATA_DFR_EXTEND, (byte)(n - 255), RadioDFRChInfoList[n], device.DigChParaLenTable);
						}
						text += BytesToString(array);
						text += " ";
						useIniFile2.WriteString("Channel", "DFR" + n, text);
					}
				}
				// Bit 0x1000 (4096) gates the VFO records and needs element 0 in each VFO A list.
				// Each ViewToSave call runs on element 0 right before it is encoded, so whatever
				// it changes ends up in the written bytes. The three records share one parameter
				// type and are told apart by index 1 (digital), 2 (analog) and 3 (misc).
				if ((programe_f1type & 0x1000) != 0)
				{
					VFOA_DmrCHinfo_ViewToSave(RadioVFOADIGChInfoList[0]);
					text = "";
					array = CreatFWriteCmd(ParameterType.DIG_CHAN_VFOA_PARA_DMR, 1, RadioVFOADIGChInfoList[0], device.DigChParaLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("Channel", "VFOADIG", text);
					VFOA_AnaCHinfo_ViewToSave(RadioVFOAANAChInfoList[0]);
					text = "";
					array = CreatFWriteCmd(ParameterType.DIG_CHAN_VFOA_PARA_DMR, 2, RadioVFOAANAChInfoList[0], device.AnalogChParaLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("Channel", "VFOAANA", text);
					VFOAMiscCHinfo_ViewToSave(RadioVFOAMICChInfoList[0]);
					text = "";
					array = CreatFWriteCmd(ParameterType.DIG_CHAN_VFOA_PARA_DMR, 3, RadioVFOAMICChInfoList[0], device.MiscChParaLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("Channel", "VFOAMIC", text);
				}
				// VFO B repeats the VFO A pattern under DIG_CHAN_VFOB_PARA_DMR, with indexes 1 to
				// 3 and the keys VFOBDIG, VFOBANA and VFOBMIC.
				if ((programe_f1type & 0x1000) != 0)
				{
					VFOB_DmrCHinfo_ViewToSave(RadioVFOBDIGChInfoList[0]);
					text = "";
					array = CreatFWriteCmd(ParameterType.DIG_CHAN_VFOB_PARA_DMR, 1, RadioVFOBDIGChInfoList[0], device.DigChParaLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("Channel", "VFOBDIG", text);
					VFOB_AnaCHinfo_ViewToSave(RadioVFOBANAChInfoList[0]);
					text = "";
					array = CreatFWriteCmd(ParameterType.DIG_CHAN_VFOB_PARA_DMR, 2, RadioVFOBANAChInfoList[0], device.AnalogChParaLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("Channel", "VFOBANA", text);
					VFOBMiscCHinfo_ViewToSave(RadioVFOBMICChInfoList[0]);
					text = "";
					array = CreatFWriteCmd(ParameterType.DIG_CHAN_VFOB_PARA_DMR, 3, RadioVFOBMICChInfoList[0], device.MiscChParaLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("Channel", "VFOBMIC", text);
				}
				// The VFO zone is written to ZONELISTINFO under VFOZONE, and its index argument is
				// device.zone_max_leng instead of a list position.
				if ((programe_f1type & 0x1000) != 0)
				{
					CommonVFOAZoneInfo_ViewToSave(CommonVFOAZoneList[0]);
					text = "";
					array = CreatFWriteCmd(ParameterType.DIG_CHAN_VFOZ_PARA_DMR, device.zone_max_leng, CommonVFOAZoneList[0], device.CommonZoneLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("ZONELISTINFO", "VFOZONE", text);
				}
				var flag_SW1OREXPSW = Convert.ToBoolean(1);
				// The alarm record is written on every digital save whatever the feature bits are,
				// so DigAlarmList must hold an element 0.
				DIG_ALARM_ViewToSave(DigAlarmList[0]);
				text = "";
				array = CreatFWriteCmd(ParameterType.DIGA_ALARM, 0, DigAlarmList[0], device.DigAlarmLenTable);
				text += BytesToString(array);
				text += " ";
				useIniFile2.WriteString("ALARMINFO", "DIGALARM", text);
				var useUIFile = false;
				var sw = Convert.ToBoolean(1);
				// All five menu display objects are refreshed before any of them is encoded. They
				// are then written to MENUUIINFO under MENU_STYLE with indexes 0 to 4, each with
				// its own length table, under the keys BASIC, SCAN, CALLLIST, SETTING and
				// CALLHISTORY.
				Menu_Dis_0_ViewToSave(Menu_Dis_0[0]);
				Menu_Dis_1_ViewToSave(Menu_Dis_1[0]);
				Menu_Dis_2_ViewToSave(Menu_Dis_2[0]);
				Menu_Dis_3_ViewToSave(Menu_Dis_3[0]);
				Menu_Dis_4_ViewToSave(Menu_Dis_4[0]);
				text = "";
				array = CreatFWriteCmd(ParameterType.MENU_STYLE, 0, Menu_Dis_0[0], device.Menu_DisLenTable0);
				text += BytesToString(array);
				text += " ";
				useIniFile2.WriteString("MENUUIINFO", "BASIC", text);
				text = "";
				array = CreatFWriteCmd(ParameterType.MENU_STYLE, 1, Menu_Dis_1[0], device.Menu_DisLenTable1);
				text += BytesToString(array);
				text += " ";
				useIniFile2.WriteString("MENUUIINFO", "SCAN", text);
				text = "";
				array = CreatFWriteCmd(ParameterType.MENU_STYLE, 2, Menu_Dis_2[0], device.Menu_DisLenTable2);
				text += BytesToString(array);
				text += " ";
				useIniFile2.WriteString("MENUUIINFO", "CALLLIST", text);
				text = "";
				array = CreatFWriteCmd(ParameterType.MENU_STYLE, 3, Menu_Dis_3[0], device.Menu_DisLenTable3);
				text += BytesToString(array);
				text += " ";
				useIniFile2.WriteString("MENUUIINFO", "SETTING", text);
				text = "";
				array = CreatFWriteCmd(ParameterType.MENU_STYLE, 4, Menu_Dis_4[0], device.Menu_DisLenTable4);
				text += BytesToString(array);
				text += " ";
				useIniFile2.WriteString("MENUUIINFO", "CALLHISTORY", text);
				text = "";
				// COMMONBASEINFO does not depend on any bit in the digital branch.
				array = CreatFWriteCmd(ParameterType.COMMON_BASE_INFO, 0, CommonBaseInfo, device.CommonBaseInfoLenTable);
				text += BytesToString(array);
				text += " ";
				useIniFile2.WriteString("COMMONBASEINFO", "NONE", text);
				// Bit 0x200 (512) adds the encryption record as REINFO NONE.
				if ((programe_f1type & 0x200) > 0)
				{
					text = "";
					array = CreatFWriteCmd(ParameterType.ENCRYPTIONKEY, 0, EncryptionInfo, device.PrivateSettingsLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("REINFO", "NONE", text);
				}
				// Short message, zone and scan lists are written on every digital save, one key
				// per element counted from 0. The position goes to CreatFWriteCmd cast to a byte,
				// while the key uses the full int.
				for (var num = 0; num < CommonSmsgList.Count; num++)
				{
					text = "";
					array = CreatFWriteCmd(ParameterType.COMMON_SMSG_LIST, (byte)num, CommonSmsgList[num], device.CommonSMSGListLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("SMSGLISTINFO", "NONE " + num, text);
				}
				for (var num2 = 0; num2 < CommonZoneList.Count; num2++)
				{
					text = "";
					array = CreatFWriteCmd(ParameterType.COMMON_ZONE_LIST, (byte)num2, CommonZoneList[num2], device.CommonZoneLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("ZONELISTINFO", "Zone " + num2, text);
				}
				for (var num3 = 0; num3 < CommonScanList.Count; num3++)
				{
					text = "";
					array = CreatFWriteCmd(ParameterType.COMMON_SCANLIST_1, (byte)num3, CommonScanList[num3], device.CommonScanListLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("SCANLISTINFO", "Scan " + num3, text);
				}
				// Bit 2 gates the DPMR base record here and the DPMR group and call-id lists in
				// the next two blocks.
				if ((programe_f1type & 2) != 0)
				{
					text = "";
					array = CreatFWriteCmd(ParameterType.COMMON_DPMR_BASE_INFO, 0, CommonDPMRBaseInfo, device.CommonDPMRBaseInfoLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("COMMONDPMRBASEINFO", "NONE", text);
				}
				if ((programe_f1type & 2) != 0)
				{
					for (var num4 = 0; num4 < CommonDPMRRxGroupList.Count; num4++)
					{
						text = "";
						// Group lists of every protocol share CommonRxGroupListLenTable; only the
						// parameter type, the section and the key prefix differ.
						array = CreatFWriteCmd(ParameterType.DPMR_RXGROUP_LIST, (byte)num4, CommonDPMRRxGroupList[num4], device.CommonRxGroupListLenTable);
						text += BytesToString(array);
						text += " ";
						useIniFile2.WriteString("DPMRGROUPLISTINFO", "DPMR Group " + num4, text);
					}
				}
				if ((programe_f1type & 2) != 0)
				{
					for (var num5 = 0; num5 < CommonDPMRCallIdList.Count; num5++)
					{
						text = "";
						// Call-id lists of every protocol share CommonCallIdListLenTable in the
						// same way.
						array = CreatFWriteCmd(ParameterType.DPMR_CALLID_LIST, (byte)num5, CommonDPMRCallIdList[num5], device.CommonCallIdListLenTable);
						text += BytesToString(array);
						text += " ";
						useIniFile2.WriteString("DPMRCALLIDLISTINFO", "DPMR CALLIDLIST " + num5, text);
					}
				}
				// Bit 0x8000 gates the NXDN base record here and the NXDN group and call-id lists
				// in the next two blocks.
				if ((programe_f1type & 0x8000) != 0)
				{
					text = "";
					array = CreatFWriteCmd(ParameterType.COMMON_NXDN_BASE_INFO, 0, CommonNXDNBaseInfo, device.CommonNXDNBaseInfoLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("COMMONNXDNBASEINFO", "NONE", text);
				}
				if ((programe_f1type & 0x8000) != 0)
				{
					for (var num6 = 0; num6 < CommonNXDNRxGroupList.Count; num6++)
					{
						text = "";
						array = CreatFWriteCmd(ParameterType.NXDN_RXGROUP_LIST, (byte)num6, CommonNXDNRxGroupList[num6], device.CommonRxGroupListLenTable);
						text += BytesToString(array);
						text += " ";
						useIniFile2.WriteString("NXDNGROUPLISTINFO", "NXDN Group " + num6, text);
					}
				}
				if ((programe_f1type & 0x8000) != 0)
				{
					for (var num7 = 0; num7 < CommonNXDNCallIdList.Count; num7++)
					{
						text = "";
						array = CreatFWriteCmd(ParameterType.NXDN_CALLID_LIST, (byte)num7, CommonNXDNCallIdList[num7], device.CommonCallIdListLenTable);
						text += BytesToString(array);
						text += " ";
						useIniFile2.WriteString("NXDNCALLIDLISTINFO", "NXDN CALLIDLIST " + num7, text);
					}
				}
				// Bit 4 gates the DMR base record here and the DMR group and call-id lists in the
				// next two blocks.
				if ((programe_f1type & 4) != 0)
				{
					text = "";
					array = CreatFWriteCmd(ParameterType.COMMON_DMR_BASE_INFO, 0, CommonDMRBaseInfo, device.CommonDMRBaseInfoLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("COMMONDMRBASEINFO", "NONE", text);
				}
				if ((programe_f1type & 4) != 0)
				{
					for (var num8 = 0; num8 < CommonDMRRxGroupList.Count; num8++)
					{
						text = "";
						array = CreatFWriteCmd(ParameterType.DMR_RXGROUP_LIST, (byte)num8, CommonDMRRxGroupList[num8], device.CommonRxGroupListLenTable);
						text += BytesToString(array);
						text += " ";
						useIniFile2.WriteString("DMRGROUPLISTINFO", "DMR Group " + num8, text);
					}
				}
				if ((programe_f1type & 4) != 0)
				{
					for (var num9 = 0; num9 < CommonDMRCallIdList.Count; num9++)
					{
						text = "";
						array = CreatFWriteCmd(ParameterType.DMR_CALLID_LIST, (byte)num9, CommonDMRCallIdList[num9], device.CommonCallIdListLenTable);
						text += BytesToString(array);
						text += " ";
						useIniFile2.WriteString("DMRCALLIDLISTINFO", "DMR CALLIDLIST " + num9, text);
					}
				}
				// The digital key list is gated by bit 2 of programe_f2type, not programe_f1type.
				// Each pass also writes the list count and the current position to the console.
				if ((programe_f2type & 2u) != 0)
				{
					for (var num10 = 0; num10 < DigEncryptionKeyList.Count; num10++)
					{
						Console.WriteLine("info_to_file, DigEncryptionKeyList.Count:{0}, i:{1}", DigEncryptionKeyList.Count, num10);
						text = "";
						array = CreatFWriteCmd(ParameterType.DIG_ENCRYPTIONKEY_LIST, (byte)num10, DigEncryptionKeyList[num10], device.DigEncryptionKeyListLenTable);
						text += BytesToString(array);
						text += " ";
						useIniFile2.WriteString("DIGITALENCRYPTIONINFO", "DIG KEYLIST " + num10, text);
					}
				}
				// The DPMR and DMR debug records need bit 0x20 (32) together with their protocol
				// bit; the NXDN debug record below checks bit 32 alone.
				if ((programe_f1type & 2) != 0 && (programe_f1type & 0x20) != 0)
				{
					text = "";
					array = CreatFWriteCmd(ParameterType.DEBUG_INFO_DPMR, 0, DebugDPMRInfo, device.DebugDPMRInfoLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("DEBUGDPMRINFO", "NONE", text);
				}
				if ((programe_f1type & 0x20) != 0)
				{
					text = "";
					array = CreatFWriteCmd(ParameterType.DEBUG_INFO_NXDN, 0, DebugNXDNInfo, device.DebugNXDNInfoLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("DEBUGNXDNINFO", "NONE", text);
				}
				if ((programe_f1type & 4) != 0 && (programe_f1type & 0x20) != 0)
				{
					text = "";
					array = CreatFWriteCmd(ParameterType.DEBUG_INFO_DMR, 0, DebugDMRInfo, device.DebugDMRInfoLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("DEBUGDMRINFO", "NONE", text);
				}
				// The analog debug record is skipped when DFR bit 0x800 is set. Otherwise bit 0x80
				// chooses DebugExtrfAnalogInfoLenTable over DebugAnalogInfoLenTable, with the same
				// type and object in both cases.
				if ((programe_f1type & 0x20) != 0 && (programe_f1type & 0x800) == 0)
				{
					text = "";
					array = (((programe_f1type & 0x80u) != 0) ? CreatFWriteCmd(ParameterType.DEBUG_INFO_ANALOG, 0, DebugAnalogInfo, device.DebugExtrfAnalogInfoLenTable) : CreatFWriteCmd(ParameterType.DEBUG_INFO_ANALOG, 0, DebugAnalogInfo, device.DebugAnalogInfoLenTable));
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("DEBUGANALOGINFO", "NONE", text);
				}
				// Bit 0x800 gates the DFR base, group and call-id records; the base record is sent
				// with COMMON_PSL_BASE_INFO.
				if ((programe_f1type & 0x800) != 0)
				{
					text = "";
					array = CreatFWriteCmd(ParameterType.COMMON_PSL_BASE_INFO, 0, CommonDFRBaseInfo, device.CommonDFRBaseInfoLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("COMMONDFRBASEINFO", "NONE", text);
				}
				if ((programe_f1type & 0x800) != 0)
				{
					for (var num11 = 0; num11 < CommonDFRRxGroupList.Count; num11++)
					{
						text = "";
						array = CreatFWriteCmd(ParameterType.DFR_RXGROUP_LIST, (byte)num11, CommonDFRRxGroupList[num11], device.CommonRxGroupListLenTable);
						text += BytesToString(array);
						text += " ";
						useIniFile2.WriteString("DFRGROUPLISTINFO", "DFR Group " + num11, text);
					}
				}
				if ((programe_f1type & 0x800) != 0)
				{
					for (var num12 = 0; num12 < CommonDFRCallIdList.Count; num12++)
					{
						text = "";
						array = CreatFWriteCmd(ParameterType.DFR_CALLID_LIST, (byte)num12, CommonDFRCallIdList[num12], device.CommonCallIdListLenTable);
						text += BytesToString(array);
						text += " ";
						useIniFile2.WriteString("DFRCALLIDLISTINFO", "DFR CALLIDLIST " + num12, text);
					}
				}
				// The DFR debug record needs both the DFR bit and debug bit 32, and it is sent as
				// DEBUG_INFO_PSL.
				if ((programe_f1type & 0x800) != 0 && (programe_f1type & 0x20) != 0)
				{
					text = "";
					array = CreatFWriteCmd(ParameterType.DEBUG_INFO_PSL, 0, DebugDFRInfo, device.DebugDFRInfoLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("DEBUGDFRINFO", "NONE", text);
				}
				// Bit 0x40 (64) adds the module setup record.
				if ((programe_f1type & 0x40) != 0)
				{
					text = "";
					array = CreatFWriteCmd(ParameterType.DIG_MODULE_SETUP_INFO, 0, ModuleSetupInfo, device.ModuleSetupInfoLenTable);
					text += BytesToString(array);
					text += " ";
					useIniFile2.WriteString("MODULESETUPINFO", "NONE", text);
				}
			}
			// Entry 18 is the message text and entry 9 the title, in the order that
			// MsgboxShow_NoCancel_NoReturn(title, message) expects.
			var text2 = res.GetString("MESSAGEBOX_STR[18]");
			var text3 = res.GetString("MESSAGEBOX_STR[9]");
			MsgboxShow_NoCancel_NoReturn(text3, text2);
		}

		/// <summary>
		/// The dialog opens in device.dat_path with *.* in the name box. Nothing is loaded unless
		/// check_current_dig_protocol_type_change_fromFile accepts the chosen path.
		/// </summary>
		public void open_datafile()
		{
			openFileDialog.InitialDirectory = device.dat_path;
			openFileDialog.FileName = "*.*";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				var array = new byte[1];
				// opfile_namestr is set before the protocol check, so it holds the chosen path
				// even when the check refuses it.
				opfile_namestr = openFileDialog.FileName;
				if (check_current_dig_protocol_type_change_fromFile(array, opfile_namestr))
				{
					// The file is loaded by file_to_info before the node reset and save_to_view;
					// afterwards the window title shows thistext followed by the opened path.
					file_to_info(opfile_namestr);
					// When the selected node has no parent, the selection is moved to the tree's
					// first root node before save_to_view runs.
					if (CurrentSelcetNode.Parent == null)
					{
						CurrentSelcetNode = treeView.Nodes[0];
					}
					save_to_view();
					Text = thistext + " " + openFileDialog.FileName;
				}
			}
		}

		/// <summary>
		/// Cancelling the dialog writes nothing. On OK the extension is forced to .dat, so
		/// radio.txt becomes radio.dat and radio becomes radio.dat. view_to_save runs before
		/// info_to_file, so the file is built from the state view_to_save leaves.
		/// </summary>
		public void save_datafile()
		{
			saveFileDialog.FileName = "";
			saveFileDialog.InitialDirectory = device.dat_path;
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				var filename = saveFileDialog.FileName;
				filename = Path.ChangeExtension(filename, ".dat");
				view_to_save();
				info_to_file(filename);
			}
		}

		/// <summary>
		/// Shows FormMsg modally and returns true only when it closes with DialogResult.OK; any
		/// other result gives false.
		/// </summary>
		private bool MsgboxShow(string titlestr, string acceptedstr, string cancelstr, string showmsg)
		{
			var result = false;
			var formMsg = new FormMsg(titlestr, acceptedstr, cancelstr, showmsg);
			if (formMsg.ShowDialog() == DialogResult.OK)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// This wrapper and those below forward to MsgboxShow with an empty title or cancel label,
		/// or with the localized MSGBOX_STR_OK as the accept label.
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

		/// <summary>
		/// Uses MESSAGEBOX_STR[9] as the title.
		/// </summary>
		private void MsgboxShow_NoCancel_NoReturn(string showmsg)
		{
			MsgboxShow_NoCancel_NoReturn(res.GetString("MESSAGEBOX_STR[9]"), showmsg);
		}

		/// <summary>
		/// msgbox_systemp chooses the standard MessageBox over FormMsg; in both cases the caller
		/// gets no result back.
		/// </summary>
		private void MsgboxShow_NoCancel_NoReturn(string titlestr, string showmsg)
		{
			if (msgbox_systemp)
			{
				MessageBox.Show(showmsg, titlestr);
			}
			else
			{
				MsgboxShow_NoCancel(titlestr, res.GetString("MSGBOX_STR_OK"), showmsg);
			}
		}

		private void 新建NToolStripButton_Click(object sender, EventArgs e)
		{
		}

		private void endedit_all()
		{
		}

		/// <summary>
		/// The button stays disabled while the open dialog and the load run, and it is enabled
		/// again after focus returns to tabControl.
		/// </summary>
		private void 打开OToolStripButton_Click(object sender, EventArgs e)
		{
			var toolStripButton = (ToolStripButton)sender;
			toolStripButton.Enabled = false;
			open_datafile();
			tabControl.Focus();
			toolStripButton.Enabled = true;
		}

		/// <summary>
		/// Focus moves to tabControl before save_datafile, so view_to_save runs after the
		/// previously focused control has lost focus.
		/// </summary>
		private void 保存SToolStripButton_Click(object sender, EventArgs e)
		{
			var toolStripButton = (ToolStripButton)sender;
			toolStripButton.Enabled = false;
			tabControl.Focus();
			save_datafile();
			toolStripButton.Enabled = true;
		}

		private void 打印PToolStripButton_Click(object sender, EventArgs e)
		{
			// The print dialog is shown modally and its result is discarded.
			_ = new FormPrint(_PrintMsg).ShowDialog();
		}

		/// <summary>
		/// Nothing is read unless check_current_dig_protocol_type_change_fromRadio returns true,
		/// the user confirms and select_commport returns true. The button is enabled again on every
		/// path.
		/// </summary>
		private void toolStripButton3_Click(object sender, EventArgs e)
		{
			var toolStripButton = (ToolStripButton)sender;
			toolStripButton.Enabled = false;
			var curkey = new byte[1];
			if (check_current_dig_protocol_type_change_fromRadio(curkey))
			{
				var flag = false;
				var text = res.GetString("READ_CONFIRM_DIALOG_STR[0]");
				var text2 = res.GetString("READ_CONFIRM_DIALOG_STR[1]");
				// MessageBox.Show takes the message first and the caption second, while MsgboxShow
				// takes the title first, so the two calls pass the same strings in opposite order.
				if (msgbox_systemp)
				{
					flag = (MessageBox.Show(text, text2, MessageBoxButtons.OKCancel) == DialogResult.OK);
				}
				else
				{
					flag = MsgboxShow(text2, res.GetString("MSGBOX_STR_OK"), res.GetString("MSGBOX_STR_CANCEL"), text);
				}
				// If the port select_commport accepted is still closed, MESSAGEBOX_STR[8] is shown
				// instead of reading.
				if (flag && select_commport())
				{
					if (serialPort.IsOpen)
					{
						// read_click runs before save_to_view; the trace lines mark each step, and
						// the title then ends with Read Radio.
						read_click();
						Console.WriteLine("read_click()");
						save_to_view();
						Console.WriteLine("save_to_view()");
						tabControl.Focus();
						Console.WriteLine("tabControl()");
						Text = thistext + " Read Radio";
					}
					else
					{
						var text3 = res.GetString("MESSAGEBOX_STR[8]");
						var text4 = res.GetString("MESSAGEBOX_STR[9]");
						MsgboxShow_NoCancel_NoReturn(text4, text3);
					}
				}
			}
			toolStripButton.Enabled = true;
		}

		/// <summary>
		/// canclewrite is true when the user pressed OK. The write runs only after that
		/// confirmation and a successful select_commport.
		/// </summary>
		private void toolStripButton4_Click(object sender, EventArgs e)
		{
			var toolStripButton = (ToolStripButton)sender;
			toolStripButton.Enabled = false;
			bool canclewrite;
			var text = res.GetString("WRITE_CONFIRM_DIALOG_STR[0]");
			var text2 = res.GetString("WRITE_CONFIRM_DIALOG_STR[1]");
			if (msgbox_systemp)
			{
				canclewrite = (MessageBox.Show(text, text2, MessageBoxButtons.OKCancel) == DialogResult.OK);
			}
			else
			{
				canclewrite = MsgboxShow(text2, res.GetString("MSGBOX_STR_OK"), res.GetString("MSGBOX_STR_CANCEL"), text);
			}
			// With no braces, the else below belongs to the inner serialPort.IsOpen test, so a
			// declined prompt or a false select_commport skips straight to re-enabling the button.
			if (canclewrite && select_commport())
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
					// When current_COM_key is 1, the port is selected once more before the second
					// IsOpen check; any other key goes straight to that check.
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
						var text3 = res.GetString("MESSAGEBOX_STR[8]");
						var text4 = res.GetString("MESSAGEBOX_STR[9]");
						MsgboxShow_NoCancel_NoReturn(text4, text3);
					}
				}
			toolStripButton.Enabled = true;
		}

		/// <summary>
		/// A non-empty HelpName value in cpsFilePath is opened from help doc-En for English and
		/// from help doc otherwise. If the file is missing or the value is empty, the version About
		/// box is shown instead.
		/// </summary>
		private void 帮助LToolStripButton_Click(object sender, EventArgs e)
		{
			var fileName = ((lang == LanguageEnum.English) ? (Application.StartupPath + "\\help doc-En\\ZalriviaCps_Help.chm") : (Application.StartupPath + "\\help doc\\ZalriviaCps_Help.chm"));
			if (File.Exists(cpsFilePath))
			{
				var text = new UseIniFile(cpsFilePath).ReadString("HelpName", "", "");
				if (text != "")
				{
					fileName = ((lang == LanguageEnum.English) ? (Application.StartupPath + "\\help doc-En\\" + text) : (Application.StartupPath + "\\help doc\\" + text));
					Process.Start(fileName);
				}
				else
				{
					var owner = new AboutBoxVersion();
					_ = owner.ShowDialog(this);
				}
			}
			else
			{
				var owner = new AboutBoxVersion();
				_ = owner.ShowDialog(this);
			}
		}

		/// <summary>
		/// The help-topics menu item repeats the help button logic.
		/// </summary>
		private void 关于主题ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var fileName = ((lang == LanguageEnum.English) ? (Application.StartupPath + "\\help doc-En\\ZalriviaCps_Help.chm") : (Application.StartupPath + "\\help doc\\ZalriviaCps_Help.chm"));
			if (File.Exists(cpsFilePath))
			{
				var text = new UseIniFile(cpsFilePath).ReadString("HelpName", "", "");
				if (text != "")
				{
					fileName = ((lang == LanguageEnum.English) ? (Application.StartupPath + "\\help doc-En\\" + text) : (Application.StartupPath + "\\help doc\\" + text));
					Process.Start(fileName);
				}
				else
				{
					var owner = new AboutBoxVersion();
					_ = owner.ShowDialog(this);
				}
			}
			else
			{
				var owner = new AboutBoxVersion();
				_ = owner.ShowDialog(this);
			}
		}

		private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Shows the version About box modal to this form.
			var owner = new AboutBoxVersion();
			_ = owner.ShowDialog(this);
		}

		/// <summary>
		/// The write menu item repeats the toolbar write flow, disabling the menu item instead of a
		/// button while it runs.
		/// </summary>
		private void 写频ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var toolStripMenuItem = (ToolStripMenuItem)sender;
			toolStripMenuItem.Enabled = false;
			bool canclewrite;
			var text = res.GetString("WRITE_CONFIRM_DIALOG_STR[0]");
			var text2 = res.GetString("WRITE_CONFIRM_DIALOG_STR[1]");
			if (msgbox_systemp)
			{
				canclewrite = (MessageBox.Show(text, text2, MessageBoxButtons.OKCancel) == DialogResult.OK);
			}
			else
			{
				canclewrite = MsgboxShow(text2, res.GetString("MSGBOX_STR_OK"), res.GetString("MSGBOX_STR_CANCEL"), text);
			}
			if (canclewrite && select_commport())
				if (serialPort.IsOpen)
				{
					tabControl.Focus();
					view_to_save();
					write_click();
				}
				else
				{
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
						var text3 = res.GetString("MESSAGEBOX_STR[8]");
						var text4 = res.GetString("MESSAGEBOX_STR[9]");
						MsgboxShow_NoCancel_NoReturn(text4, text3);
					}
				}
			toolStripMenuItem.Enabled = true;
		}
	}
}
