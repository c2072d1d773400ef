using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZALRIVIA.EvriRix.FreqRangeModel;

namespace ZALRIVIA.EvriRix
{
    /// <summary>
    /// The main window's state: session and device, the data model that the pages show, and the
    /// version and feature settings the build runs with.
    /// </summary>
    public partial class FormMain : Form
    {
        #region session and device
        /// <summary>
        /// Speaks the radio's protocol over serialPort; it opens no port of its own.
        /// </summary>
        public UserDevice.UserDevice device;
        ComponentResourceManager res = new ComponentResourceManager(typeof(FormMain));
        LanguageEnum lang;
        /// <summary>
        /// Help folder of the current language under the program folder, starting with "/".
        /// </summary>
        string help_dir = "/help doc";
        /// <summary>
        /// "" means no port has been chosen.
        /// </summary>
        string comport_name = "";
        int current_COM_key = 0;
        int _baudRate = 115200;
        List<string> coms = new List<string>();
        bool isstarted = false;
        bool isprocess_cancel = false;
        int process_maxval;
        int processincreament;
        /// <summary>
        /// Title without the open file's name.
        /// </summary>
        string thistext = "";
        string opfile_namestr = "";
        public bool NeedRestart = false;
        /// <summary>
        /// true shows the system MessageBox, false the program's own FormMsg.
        /// </summary>
        public static bool msgbox_systemp = false;
        public static string cpsFilePath = Application.StartupPath + "\\cps.ini";
        /// <summary>
        /// Set before a restart that a change of the digital protocol needs; the restarted
        /// window's FormMain_Load reads them and repeats the operation on the saved port or file.
        /// </summary>
        static bool protocol_change_resetting = false;
        static ResettingCpsOperation_Em protocol_change_resetting_cause = ResettingCpsOperation_Em.NO_RESET;
        static string protocol_change_portname = "";
        static string protocol_change_filename = "";
        Helper.PinyinConvert pinyinConvert = new Helper.PinyinConvert();
        #endregion

        #region data model
        Dictionary<byte, byte[]> CommonBaseInfo = new Dictionary<byte, byte[]>();
        Dictionary<byte, byte[]> CommonBSBaseInfo = new Dictionary<byte, byte[]>();
        Dictionary<byte, byte[]> CommonDMRBaseInfo = new Dictionary<byte, byte[]>();
        Dictionary<byte, byte[]> CommonDPMRBaseInfo = new Dictionary<byte, byte[]>();
        Dictionary<byte, byte[]> CommonNXDNBaseInfo = new Dictionary<byte, byte[]>();
        Dictionary<byte, byte[]> CommonDFRBaseInfo = new Dictionary<byte, byte[]>();
        Dictionary<byte, byte[]> EncryptionInfo = new Dictionary<byte, byte[]>();
        Dictionary<byte, byte[]> ModuleSetupInfo = new Dictionary<byte, byte[]>();
        Dictionary<byte, byte[]> DebugAnalogInfo = new Dictionary<byte, byte[]>();
        Dictionary<byte, byte[]> DebugDMRInfo = new Dictionary<byte, byte[]>();
        Dictionary<byte, byte[]> DebugDPMRInfo = new Dictionary<byte, byte[]>();
        Dictionary<byte, byte[]> DebugNXDNInfo = new Dictionary<byte, byte[]>();
        Dictionary<byte, byte[]> DebugDFRInfo = new Dictionary<byte, byte[]>();
        Dictionary<byte, byte[]> BSDebugAnalogInfo = new Dictionary<byte, byte[]>();
        Dictionary<byte, byte[]> RadioVersionInfo = new Dictionary<byte, byte[]>();

        /// <summary>
        /// Entry i of a list belongs to child node i of its tree node.
        /// </summary>
        List<Dictionary<byte, byte[]>> RadioDMRChInfoList = new List<Dictionary<byte, byte[]>>();
        List<Dictionary<byte, byte[]>> RadioDPMRChInfoList = new List<Dictionary<byte, byte[]>>();
        List<Dictionary<byte, byte[]>> RadioNXDNChInfoList = new List<Dictionary<byte, byte[]>>();
        List<Dictionary<byte, byte[]>> RadioAnalogChInfoList = new List<Dictionary<byte, byte[]>>();
        List<Dictionary<byte, byte[]>> RadioMiscChInfoList = new List<Dictionary<byte, byte[]>>();
        List<Dictionary<byte, byte[]>> RadioDFRChInfoList = new List<Dictionary<byte, byte[]>>();
        List<Dictionary<byte, byte[]>> CommonZoneList = new List<Dictionary<byte, byte[]>>();
        List<Dictionary<byte, byte[]>> CommonScanList = new List<Dictionary<byte, byte[]>>();
        List<Dictionary<byte, byte[]>> CommonSmsgList = new List<Dictionary<byte, byte[]>>();
        List<Dictionary<byte, byte[]>> CommonDMRRxGroupList = new List<Dictionary<byte, byte[]>>();
        List<Dictionary<byte, byte[]>> CommonDPMRRxGroupList = new List<Dictionary<byte, byte[]>>();
        List<Dictionary<byte, byte[]>> CommonNXDNRxGroupList = new List<Dictionary<byte, byte[]>>();
        List<Dictionary<byte, byte[]>> CommonDFRRxGroupList = new List<Dictionary<byte, byte[]>>();
        List<Dictionary<byte, byte[]>> CommonDMRCallIdList = new List<Dictionary<byte, byte[]>>();
        List<Dictionary<byte, byte[]>> CommonDPMRCallIdList = new List<Dictionary<byte, byte[]>>();
        List<Dictionary<byte, byte[]>> CommonNXDNCallIdList = new List<Dictionary<byte, byte[]>>();
        List<Dictionary<byte, byte[]>> CommonDFRCallIdList = new List<Dictionary<byte, byte[]>>();
        List<Dictionary<byte, byte[]>> DigEncryptionKeyList = new List<Dictionary<byte, byte[]>>();

        /// <summary>
        /// One-slot lists: only entry 0 is used, so each holds one dictionary from the start.
        /// </summary>
        List<Dictionary<byte, byte[]>> RadioVFOADIGChInfoList = new List<Dictionary<byte, byte[]>> { new Dictionary<byte, byte[]>() };
        List<Dictionary<byte, byte[]>> RadioVFOAANAChInfoList = new List<Dictionary<byte, byte[]>> { new Dictionary<byte, byte[]>() };
        List<Dictionary<byte, byte[]>> RadioVFOAMICChInfoList = new List<Dictionary<byte, byte[]>> { new Dictionary<byte, byte[]>() };
        List<Dictionary<byte, byte[]>> RadioVFOBDIGChInfoList = new List<Dictionary<byte, byte[]>> { new Dictionary<byte, byte[]>() };
        List<Dictionary<byte, byte[]>> RadioVFOBANAChInfoList = new List<Dictionary<byte, byte[]>> { new Dictionary<byte, byte[]>() };
        List<Dictionary<byte, byte[]>> RadioVFOBMICChInfoList = new List<Dictionary<byte, byte[]>> { new Dictionary<byte, byte[]>() };
        List<Dictionary<byte, byte[]>> CommonVFOAZoneList = new List<Dictionary<byte, byte[]>> { new Dictionary<byte, byte[]>() };
        List<Dictionary<byte, byte[]>> AppointZoneList = new List<Dictionary<byte, byte[]>> { new Dictionary<byte, byte[]>() };
        List<Dictionary<byte, byte[]>> WaitZoneList = new List<Dictionary<byte, byte[]>> { new Dictionary<byte, byte[]>() };
        List<Dictionary<byte, byte[]>> DigAlarmList = new List<Dictionary<byte, byte[]>> { new Dictionary<byte, byte[]>() };
        List<Dictionary<byte, byte[]>> Menu_Dis_0 = new List<Dictionary<byte, byte[]>> { new Dictionary<byte, byte[]>() };
        List<Dictionary<byte, byte[]>> Menu_Dis_1 = new List<Dictionary<byte, byte[]>> { new Dictionary<byte, byte[]>() };
        List<Dictionary<byte, byte[]>> Menu_Dis_2 = new List<Dictionary<byte, byte[]>> { new Dictionary<byte, byte[]>() };
        List<Dictionary<byte, byte[]>> Menu_Dis_3 = new List<Dictionary<byte, byte[]>> { new Dictionary<byte, byte[]>() };
        List<Dictionary<byte, byte[]>> Menu_Dis_4 = new List<Dictionary<byte, byte[]>> { new Dictionary<byte, byte[]>() };
        List<Dictionary<byte, byte[]>> PC_Now_datetime = new List<Dictionary<byte, byte[]>> { new Dictionary<byte, byte[]>() };
        #endregion

        #region selection and tree
        TreeNode CurrentSelcetNode;
        TreeNode CurrentPastNode;
        int NodePastIndex;
        bool CurrentSelectEnable = true;
        int CurrentTableIndex;
        /// <summary>
        /// Tree node name to the index of its page in tabControl.TabPages. A list entry's node is
        /// looked up by its parent's name.
        /// </summary>
        Dictionary<string, int> PageNodeNameDictionary = new Dictionary<string, int>();
        int zone_select = 0;
        List<DataItem> alarm_CH_num = new List<DataItem>();
        bool _isHandlingCheckEvent = false;
        bool isResponseCellValueChanged = false;
        bool islonework_savetoview = false;
        #endregion

        #region lookup tables
        /// <summary>
        /// Key function names for the long-press and the short-press key combo boxes; the name
        /// gives the function code through device.FuncKeyViewIndexToFuncIndex. ApplyResource adds
        /// and removes the build's extra functions.
        /// </summary>
        List<string> CTLKEY_STR = new List<string> { "无", "监听", "PTT", "扫描", "功率切换", "紧急呼叫", "声控", "静噪关闭", "键盘锁", "发射打断",
            "脱网", "单独工作", "加密", "区域切换", "一键呼叫", "菜单快捷1", "菜单快捷2", "菜单快捷3", "菜单快捷4" };
        List<string> CTLKEY_STR_SHORT_PRESS = new List<string> { "无", "监听", "PTT", "扫描", "功率切换", "紧急呼叫", "声控", "静噪关闭", "键盘锁", "发射打断",
            "脱网", "单独工作", "加密", "区域切换", "一键呼叫", "菜单快捷1", "菜单快捷2", "菜单快捷3", "菜单快捷4" };
        string[] LANGUGE_STR = new string[2];
        string[] CALLIDLIST_NAME_STR = new string[2];
        /// <summary>
        /// Device vocoder code of each VOCODER_STR combo item.
        /// </summary>
        byte[] Vocselvalue = new byte[] { 0, 1, 2, 3, 4 };
        /// <summary>
        /// Three code bytes for each dPMR colour code 0..63 (the row is the colour code).
        /// </summary>
        byte[,] dpmr_cc_table = new byte[64, 3];
        #endregion

        #region features
        /// <summary>
        /// Feature bits, ProgramFeature1Bit_Em and ProgramFeature2Bit_Em; set by the constructor
        /// from the version and the preload settings.
        /// </summary>
        uint programe_f1type;
        uint programe_f2type;
        int TD_518 = 0;
        int RADIO_SN_EN = 1;
        int Debug_para_VISIBLE_contrl = 0;
        int ana_ch = 2;
        bool arbitrary_ctcssdcs = false;
        bool vocoder_select_enabled = true;
        int vocoder_default_index = 0;
        bool menukey_enable = true;
        bool iskeynumeq3 = false;
        bool isSMSConvert = true;
        bool isCheckVersion = true;
        int minDevVer = 0;
        /// <summary>
        /// "key1".."key4" names the key that is PTT; any other value keeps every key's default.
        /// </summary>
        string pttkeystr = "";
        /// <summary>
        /// "" gives the built-in default of each.
        /// </summary>
        string radiosn_str = "";
        string machname_str = "";
        string machnum_str = "";
        string basebandver_str = "";
        string hostver_str = "";
        #endregion

        #region version, brand and language
        /// <summary>
        /// Brands of the customised builds; VersionParameter's BrandType is the number.
        /// </summary>
        public enum CustomBrandType { Brand0, Brand1, Brand2, Brand3, Brand4, Brand5, Brand6, Brand7 }
        /// <summary>
        /// Created, and its updateFormMainInfo run, before the first window.
        /// </summary>
        public static VersionParameter runningVP;
        public static VersionType versionType;
        public static LanguageEnum versionLanguage;
        public static string modelName = "";
        public static bool rfVersion;
        public static bool recorderSupport;
        public static CustomBrandType brandType;
        public static string brandIconName;
        public static string logoIconName;
        public static string thisver = "";
        string devVer = typeof(FormMain).Assembly.GetName().Version.ToString();
        /// <summary>
        /// Model name that the radio of each version type reports.
        /// </summary>
        static Dictionary<VersionType, string> VerName = new Dictionary<VersionType, string> {
            { VersionType.TD_518, VersionType.TD_518.ToString() },
            { VersionType.THREE_MODE, VersionType.THREE_MODE.ToString() },
            { VersionType.G_RailWay, VersionType.G_RailWay.ToString() } };
        static Dictionary<VersionType, string> VerChar = new Dictionary<VersionType, string>();
        static Dictionary<LanguageEnum, string> LanguageStr = new Dictionary<LanguageEnum, string> {
            { LanguageEnum.CHS, "CN" }, { LanguageEnum.TW, "TW" }, { LanguageEnum.EN, "EN" } };
        static Dictionary<CustomBrandType, string> brandTypeVersion = new Dictionary<CustomBrandType, string>();
        #endregion

        #region frequency ranges
        /// <summary>
        /// The fixed bands of the version parameter page, in its list order: the stored band codes
        /// 6 and 7 are positions 1 and 2, and positions 0 and 2 exclude each other.
        /// </summary>
        List<BaseFreqRangeModel> allFreqRangeList = new List<BaseFreqRangeModel> { new FreqRangeModel400_440(), new FreqRangeModel136_174(), new FreqRangeModel400_480() };
        /// <summary>
        /// The bands of this build (runningVP.deviceFreqRanges), in the order of the band combo.
        /// </summary>
        List<BaseFreqRangeModel> selectedFreqRangeList = new List<BaseFreqRangeModel>();
        /// <summary>
        /// Every fixed band by its code.
        /// </summary>
        Dictionary<byte, BaseFreqRangeModel> freqRangeDictionary = new Dictionary<byte, BaseFreqRangeModel>();
        List<CustomFreqRange> customFreqRangeList = new List<CustomFreqRange>();
        byte freq_range;
        #endregion

        /// <summary>
        /// FormPreload builds one window and throws it away before the one it shows, so nothing
        /// here reaches outside the window: no port is opened and no file written.
        /// </summary>
        public FormMain(LanguageEnum lang)
        {
            this.lang = lang;
            // The culture is set before the controls load their resources.
            if (lang == LanguageEnum.EN)
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en");
                help_dir = "/help doc-En";
            }
            else
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(lang == LanguageEnum.TW ? "zh-TW" : "zh-CN");
            InitializeComponent();
            device = new UserDevice.UserDevice(serialPort);

            // The digital protocol is DMR or NXDN, never both. The VFO pages use the DMR lists, so
            // they come with DMR; the others are common to every build.
            bool nxdn = FormPreload.preload_type == PreloadType.PRE_NXDN || FormPreload.preload_protocol == PreloadProtocol.PRO_NXDN_AND_ANA;
            programe_f1type = (uint)(ProgramFeature1Bit_Em.BIT_SMSG | ProgramFeature1Bit_Em.BIT_MISC | ProgramFeature1Bit_Em.BIT_MenuDis |
                ProgramFeature1Bit_Em.BIT_Encryption | ProgramFeature1Bit_Em.BIT_ANALOG | ProgramFeature1Bit_Em.BIT_BOOT_AREAR |
                ProgramFeature1Bit_Em.BIT_DIGITAL_EMERGENCY_EX | (nxdn ? ProgramFeature1Bit_Em.BIT_NXDN : ProgramFeature1Bit_Em.BIT_DMR | ProgramFeature1Bit_Em.BIT_VFO) |
                (rfVersion ? ProgramFeature1Bit_Em.BIT_ProductPara | ProgramFeature1Bit_Em.BIT_MODULE : 0));
            programe_f2type = (uint)(ProgramFeature2Bit_Em.BIT_WAIT | ProgramFeature2Bit_Em.BIT_DIGITAL_ENCRYPTION_KEYLIST);
            Debug_para_VISIBLE_contrl = rfVersion ? 1 : 0;
            TD_518 = versionType == VersionType.TD_518 ? 1 : 0;
            iskeynumeq3 = device.key_max_num == 3;

            // The nodes of the features that are off leave the tree. The pages stay, because the
            // base-station layout finds them by position.
            string[] nodeNames = { "DPMR数字信道节点", "DPMR服务节点", "DPMR参数节点", "DPMR附加参数节点", "DMR数字信道节点", "DMR服务节点", "DMR参数节点",
                "模拟信道节点", "混合信道节点", "DFR数字信道节点", "DFR服务节点", "DFR参数节点", "NXDN数字信道节点", "NXDN服务节点", "NXDN参数节点",
                "VFO信道节点", "调试参数节点", "版本参数节点", "BS设置节点", "DMR_BS配置节点", "ANALOG_BS配置节点", "BS调试参数节点", "模拟公共参数节点" };
            ProgramFeature1Bit_Em[] nodeBits = { ProgramFeature1Bit_Em.BIT_DPMR, ProgramFeature1Bit_Em.BIT_DPMR, ProgramFeature1Bit_Em.BIT_DPMR, ProgramFeature1Bit_Em.BIT_DPMR,
                ProgramFeature1Bit_Em.BIT_DMR, ProgramFeature1Bit_Em.BIT_DMR, ProgramFeature1Bit_Em.BIT_DMR, ProgramFeature1Bit_Em.BIT_ANALOG, ProgramFeature1Bit_Em.BIT_MISC,
                ProgramFeature1Bit_Em.BIT_DFR, ProgramFeature1Bit_Em.BIT_DFR, ProgramFeature1Bit_Em.BIT_DFR, ProgramFeature1Bit_Em.BIT_NXDN, ProgramFeature1Bit_Em.BIT_NXDN,
                ProgramFeature1Bit_Em.BIT_NXDN, ProgramFeature1Bit_Em.BIT_VFO, ProgramFeature1Bit_Em.BIT_ProductPara, ProgramFeature1Bit_Em.BIT_ProductPara,
                ProgramFeature1Bit_Em.BIT_BS, ProgramFeature1Bit_Em.BIT_BS, ProgramFeature1Bit_Em.BIT_BS, ProgramFeature1Bit_Em.BIT_BS, ProgramFeature1Bit_Em.BIT_EXTERNALRF };
            for (int i = 0; i < nodeNames.Length; i++)
            {
                if ((programe_f1type & (uint)nodeBits[i]) == 0)
                    foreach (TreeNode node in treeView.Nodes.Find(nodeNames[i], true)) node.Remove();
            }
            if ((programe_f2type & (uint)ProgramFeature2Bit_Em.BIT_DIGITAL_ENCRYPTION_KEYLIST) == 0)
                foreach (TreeNode node in treeView.Nodes.Find("数字加密节点", true)) node.Remove();
            // The analog debug page is one layout or the other (bit 0x80, as debugParamSaveToView chooses).
            if ((programe_f1type & (uint)ProgramFeature1Bit_Em.BIT_EXTERNALRF) != 0)
                foreach (TreeNode node in treeView.Nodes.Find("模拟参数节点", true)) node.Remove();

            // Page positions are those of the TabPages in declaration order (the base-station
            // layout's fixed positions 0, 23..26 and 33 among them).
            string[] pageNodes = { "对讲机信息节点", "设置节点", "功能控制节点", "按键节点", "菜单节点", "提示音指示节点", "短信文本节点", "区域节点",
                "DMR数字信道节点", "模拟信道节点", "DPMR数字信道节点", "混合信道节点", "DMR基本信息节点", "DMR联系人节点", "DPMR联系人节点",
                "NXDN联系人节点", "DFR联系人节点", "DMR接收组列表节点", "DPMR接收组列表节点", "NXDN接收组列表节点", "DFR接收组列表节点", "扫描列表节点",
                "数字紧急报警节点", "DPMR参数节点", "DMR参数节点", "模拟参数节点", "DPMR基本信息节点", "DPMR附加参数节点", "模拟公共参数节点",
                "BS设置节点", "DMR_BS配置节点", "ANALOG_BS配置节点", "BS调试参数节点", "单独工作节点", "DFR数字信道节点", "DFR基本信息节点", "DFR参数节点",
                "VFOB节点", "VFOA节点", "开机选项节点", "数字加密密钥列表节点", "安全提示节点", "NXDN数字信道节点", "NXDN基本信息节点", "NXDN参数节点",
                "版本参数节点" };
            int[] pageIndex = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 13, 13, 13, 14, 14, 14, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26,
                27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39 };
            for (int i = 0; i < pageNodes.Length; i++)
                PageNodeNameDictionary.Add(pageNodes[i], pageIndex[i]);

            foreach (BaseFreqRangeModel freq in new BaseFreqRangeModel[] { new FreqRangeModel350_390(), new FreqRangeModel400_440(), new FreqRangeModel420_470(),
                new FreqRangeModel360_470(), new FreqRangeModel2400_2478(), new FreqRangeModel136_174(), new FreqRangeModel400_480(), new FreqRangeModel400_500() })
                freqRangeDictionary.Add((byte)freq.getFreqRangeIndex(), freq);
            foreach (string code in runningVP.deviceFreqRanges.Split(','))
                selectedFreqRangeList.Add(freqRangeDictionary[byte.Parse(code)]);
            freq_range = (byte)selectedFreqRangeList[0].getFreqRangeIndex();
            // ApplyResource selects the saved custom range before it fills the band box, and that
            // selection picks the band holding the range: the box holds the bands from the start.
            foreach (BaseFreqRangeModel freq in selectedFreqRangeList)
                comboBox_baseinfo_freq_range.Items.Add(freq.freqRangeString);

            CommonBaseInfo_InitSet(CommonBaseInfo);
            CommonBSBaseInfo_InitSet(CommonBSBaseInfo);
            CommonDMRBaseInfo_InitSet(CommonDMRBaseInfo);
            CommonDPMRBaseInfo_InitSet(CommonDPMRBaseInfo);
            CommonNXDNBaseInfo_InitSet(CommonNXDNBaseInfo);
            CommonDFRBaseInfo_InitSet(CommonDFRBaseInfo);
            DebugDMRBaseInfo_InitSet(DebugDMRInfo);
            DebugDPMRBaseInfo_InitSet(DebugDPMRInfo);
            DebugNXDNBaseInfo_InitSet(DebugNXDNInfo);
            DebugDFRBaseInfo_InitSet(DebugDFRInfo);
            // Bit 0x80 chooses the analog debug layout, as in debugParamSaveToView.
            if ((programe_f1type & (uint)ProgramFeature1Bit_Em.BIT_EXTERNALRF) != 0)
                DebugAnalogcommonBaseInfo_InitSet(DebugAnalogInfo);
            else
                DebugAnalogBaseInfo_InitSet(DebugAnalogInfo);
            BSDebugAnalogcommonBaseInfo_InitSet(BSDebugAnalogInfo);
            ModuleSetupInfo_InitSet(ModuleSetupInfo);
            DIGALARMinfo_InitSet(DigAlarmList[0]);
            MENU_UIinfo_InitSet(Menu_Dis_0[0], Menu_Dis_1[0], Menu_Dis_2[0], Menu_Dis_3[0], Menu_Dis_4[0]);
            VFOZONEinfo_InitSet(CommonVFOAZoneList[0]);
            VFOAchinfo_InitSet();
            VFOBDigchinfo_InitSet();
            // One default entry for each child node of a list's tree node, and one node in each
            // list: the default zone holds channel 1 of every type, and file_to_info and the read
            // keep entry 0 of the lists and the contact, message and key lists.
            ListInitSet("DPMR数字信道节点", RadioDPMRChInfoList, "CHTYPE_STR[0]", 14, (info, i) => Digchinfo_InitSet(info, (int)ProtocolEnum.DPMR, i));
            ListInitSet("DMR数字信道节点", RadioDMRChInfoList, "CHTYPE_STR[1]", 14, (info, i) => Digchinfo_InitSet(info, (int)ProtocolEnum.DMR, i));
            ListInitSet("NXDN数字信道节点", RadioNXDNChInfoList, "CHTYPE_STR[5]", 14, (info, i) => Digchinfo_InitSet(info, (int)ProtocolEnum.NXDN, i));
            ListInitSet("DFR数字信道节点", RadioDFRChInfoList, "CHTYPE_STR[4]", 14, (info, i) => Digchinfo_InitSet(info, (int)ProtocolEnum.DFR, i));
            ListInitSet("模拟信道节点", RadioAnalogChInfoList, "CHTYPE_STR[2]", 15, Anachinfo_InitSet);
            ListInitSet("混合信道节点", RadioMiscChInfoList, "CHTYPE_STR[3]", 16, Miscchinfo_InitSet);
            ListInitSet("区域节点", CommonZoneList, "区域节点.Text", 10, CommonZoneinfo_InitSet);
            ListInitSet("扫描列表节点", CommonScanList, "SCANLIST_STR[0]", 17, CommonScanListinfo_InitSet);
            ListInitSet("DPMR接收组列表节点", CommonDPMRRxGroupList, "RXLIST_STR[0]", 18, (info, i) => CommonRxGroupListinfo_InitSet(info, (int)ProtocolEnum.DPMR, i));
            ListInitSet("DMR接收组列表节点", CommonDMRRxGroupList, "RXLIST_STR[1]", 18, (info, i) => CommonRxGroupListinfo_InitSet(info, (int)ProtocolEnum.DMR, i));
            ListInitSet("NXDN接收组列表节点", CommonNXDNRxGroupList, "RXLIST_STR[3]", 18, (info, i) => CommonRxGroupListinfo_InitSet(info, (int)ProtocolEnum.NXDN, i));
            ListInitSet("DFR接收组列表节点", CommonDFRRxGroupList, "RXLIST_STR[2]", 18, CommonDFRRxGroupListinfo_InitSet);
            foreach (List<Dictionary<byte, byte[]>> list in new List<Dictionary<byte, byte[]>>[] { CommonDMRCallIdList, CommonDPMRCallIdList, CommonNXDNCallIdList, CommonDFRCallIdList,
                CommonSmsgList, DigEncryptionKeyList })
                list.Add(new Dictionary<byte, byte[]>());
            CommonCallIdListinfo_InitSet(CommonDMRCallIdList[0], true, 1);
            CommonCallIdListinfo_InitSet(CommonDPMRCallIdList[0], false, 1);
            CommonCallIdListinfo_InitSet(CommonNXDNCallIdList[0], false, 1);
            CommonCallIdListinfo_InitSet(CommonDFRCallIdList[0], true, 1);
            CommonSmsgListinfo_InitSet(CommonSmsgList[0]);
            DigEncryptionKeyListinfo_InitSet(DigEncryptionKeyList[0], 1, 1);

            // ApplyResource fills the combo boxes, shows the model, sets the title, thistext and
            // cpsFilePath; FormMain_Load needs cpsFilePath.
            CurrentSelcetNode = treeView.Nodes[0];
            ApplyResource();
            简体中文ToolStripMenuItem.CheckState = lang == LanguageEnum.CHS ? CheckState.Checked : CheckState.Unchecked;
            繁体中文ToolStripMenuItem.CheckState = lang == LanguageEnum.TW ? CheckState.Checked : CheckState.Unchecked;
            英文ToolStripMenuItem.CheckState = lang == LanguageEnum.EN ? CheckState.Checked : CheckState.Unchecked;
            initVersionParameterPage();
        }

        /// <summary>
        /// Gives list one default entry for each child of the tree node nodeName; a node without
        /// children first gets child 1, named as the add menu names it.
        /// </summary>
        private void ListInitSet(string nodeName, List<Dictionary<byte, byte[]>> list, string text, int image, Action<Dictionary<byte, byte[]>, int> initSet)
        {
            foreach (TreeNode tn in treeView.Nodes.Find(nodeName, true))
            {
                if (tn.Nodes.Count == 0)
                    tn.Nodes.Add(new TreeNode(res.GetString(text) + "1") { Name = nodeName + "1", ImageIndex = image, SelectedImageIndex = image });
                for (int i = list.Count; i < tn.Nodes.Count; i++)
                {
                    list.Add(new Dictionary<byte, byte[]>());
                    initSet(list[i], i + 1);
                }
            }
        }

        /// <summary>
        /// The converted copy of a name, stored in the second half of the name buffers.
        /// </summary>
        private string getConvertString(string str)
        {
            return pinyinConvert.getConvertString(str);
        }

        /// <summary>
        /// Reads the radio's digital protocol (CommonBaseInfo DIGITAL_PROTOCOL_TYPE) into
        /// curkey[0]. The read may go on (true) unless it is the other protocol of a three-mode
        /// build: then the program restarts in that protocol and reads again on the same port.
        /// </summary>
        private bool check_current_dig_protocol_type_change_fromRadio(byte[] curkey)
        {
            if (versionType != VersionType.THREE_MODE || FormPreload.preload_type != PreloadType.PRE_DMR_OR_NXDN)
                return true;
            if (select_commport() == false)
                return false;
            byte[] read_data = device.FW_READ(ParameterType.COMMONBASE_TYPE, 0);
            try
            {
                serialPort.Close();
            }
            catch (System.SystemException ex)
            {
                Console.WriteLine(ex.Message);
            }
            // Without an answer the read itself reports the failure.
            if (read_data == null || read_data.Length <= 6)
                return true;
            byte[] data = new byte[read_data.Length - 6];
            Array.Copy(read_data, 6, data, 0, data.Length);
            protocol_change_portname = serialPort.PortName;
            return check_current_dig_protocol_type_change(curkey, data, ResettingCpsOperation_Em.READ_RADIO_CAUSE);
        }

        /// <summary>
        /// The same check against the COMMONBASEINFO section of a data file; a file of the other
        /// protocol is opened again after the restart.
        /// </summary>
        private bool check_current_dig_protocol_type_change_fromFile(byte[] curkey, string fileName)
        {
            if (versionType != VersionType.THREE_MODE || FormPreload.preload_type != PreloadType.PRE_DMR_OR_NXDN)
                return true;
            string str = new UseIniFile(fileName).ReadString("COMMONBASEINFO", "NONE", "");
            // A file without the section is left to file_to_info, which reports it.
            if (str == "")
                return true;
            protocol_change_filename = fileName;
            return check_current_dig_protocol_type_change(curkey, StringToBytes(str), ResettingCpsOperation_Em.OPEN_FILE_CAUSE);
        }

        private bool check_current_dig_protocol_type_change(byte[] curkey, byte[] data, ResettingCpsOperation_Em cause)
        {
            Dictionary<byte, byte[]> info = new Dictionary<byte, byte[]>();
            byte[] value;
            if (readinfo_process(ParameterType.COMMONBASE_TYPE, info, device.CommonBaseInfoLenTable, data) == false ||
                info.TryGetValue((byte)CommonBaseInfo_Enum.DIGITAL_PROTOCOL_TYPE, out value) == false)
                return true;
            curkey[0] = value[0];
            if (curkey[0] == (byte)FormPreload.preload_protocol || curkey[0] > (byte)PreloadProtocol.PRO_NXDN_AND_ANA)
                return true;
            // The restarted window (FormPreload makes it when NeedRestart is set) is built for the
            // new protocol, and its FormMain_Load repeats the operation.
            FormPreload.preload_protocol = (PreloadProtocol)curkey[0];
            protocol_change_resetting = true;
            protocol_change_resetting_cause = cause;
            NeedRestart = true;
            this.Close();
            return false;
        }

        /// <summary>
        /// Reads the radio on the port used before the protocol-change restart; the user asked
        /// for the read before it.
        /// </summary>
        private void read_saved_radio_port()
        {
            comport_name = protocol_change_portname;
            serialPort.PortName = comport_name;
            if (select_commport() && serialPort.IsOpen)
            {
                read_click();
                save_to_view();
                tabControl.Focus();
                this.Text = thistext + " Read Radio";
            }
        }

        /// <summary>
        /// Opens the data file chosen before the protocol-change restart.
        /// </summary>
        private void open_saved_datafile()
        {
            opfile_namestr = protocol_change_filename;
            file_to_info(opfile_namestr);
            if (CurrentSelcetNode.Parent == null)
            {
                CurrentSelcetNode = this.treeView.Nodes[0];
            }
            save_to_view();
            this.Text = thistext + " " + opfile_namestr;
        }

        /// <summary>
        /// The lowest n for which Contact_STR[0] + n is no entry's alias.
        /// </summary>
        private int CommonCallIdListGetNorepeatIndex(List<Dictionary<byte, byte[]>> list)
        {
            return ListGetNorepeatNameIndex(list, res.GetString("Contact_STR[0]"));
        }

        /// <summary>
        /// The lowest n for which EncryptionKey_STR[0] + n is no key's name.
        /// </summary>
        private int CommonDigitalEncryptionKeyListGetNorepeatIndex(List<Dictionary<byte, byte[]>> list)
        {
            return ListGetNorepeatNameIndex(list, res.GetString("EncryptionKey_STR[0]"));
        }

        private int ListGetNorepeatNameIndex(List<Dictionary<byte, byte[]>> list, string prefix)
        {
            List<string> names = new List<string>();
            byte[] alias;
            foreach (Dictionary<byte, byte[]> info in list)
            {
                // Key 0 is a byte count followed by the UTF-16 name; a name saved back from the
                // grid keeps the buffer's trailing NULs.
                if (info.TryGetValue(0, out alias) && alias.Length > 0)
                    names.Add(Encoding.Unicode.GetString(alias, 1, Math.Min(alias[0], alias.Length - 1)).TrimEnd('\0'));
            }
            int index = 1;
            while (names.Contains(prefix + index))
                index++;
            return index;
        }

        /// <summary>
        /// The lowest ID from 1 up that no contact of the call type (the grid's call format text)
        /// uses in list.
        /// </summary>
        private int CommonCallIdListGetNorepeatIDIndex(List<Dictionary<byte, byte[]>> list, string calltype)
        {
            List<string> ids = new List<string>();
            byte[] format, id;
            foreach (Dictionary<byte, byte[]> info in list)
            {
                if (info.TryGetValue(1, out format) && info.TryGetValue(2, out id) && res.GetString("CallIdFormat_STR[" + format[0] + "]") == calltype)
                    ids.Add(list == CommonDFRCallIdList ? device.DFR_BytesIDToString(id) : device.BytesIDToString(id, list == CommonDMRCallIdList));
            }
            int index = 1;
            while (ids.Contains(index.ToString()))
                index++;
            return index;
        }

        /// <summary>
        /// Position in selectedFreqRangeList of the band that holds the selected custom range
        /// (runningVP must hold the new selection); the current position if none does.
        /// </summary>
        private int getDeviceFreqRangeSelectIndex()
        {
            CustomFreqRange custom = runningVP.customFreqRangeList[runningVP.customFreqSelectIndex];
            for (int i = 0; i < selectedFreqRangeList.Count; i++)
            {
                if (selectedFreqRangeList[i].getMinnum() <= custom.getMinnum() && custom.getMaxinum() <= selectedFreqRangeList[i].getMaxinum())
                    return i;
            }
            return comboBox_baseinfo_freq_range.SelectedIndex;
        }
    }
}
