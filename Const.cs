namespace ZALRIVIA.EvriRix
{
    /// <summary>
    /// Each member is a one-byte block type code, so every value must fit in 0x00–0xFF and must
    /// stay unique. Members are grouped by function rather than sorted, so check the whole list for
    /// a clash before adding a code.
    /// </summary>
    public enum ParameterType
    {
        COMMONBASE_TYPE = 0xF0,
        COMMONDPMRBASE_TYPE = 0xF1,
        COMMONDMRBASE_TYPE = 0xF2,
        CHANNELDPMR_TYPE = 0xF3,
        CHANNELDMR_TYPE = 0xF4,
        CHANNELANALOG_TYPE = 0xF5,
        CHANNELMISC_TYPE = 0xF6,
        DEBUGANALOGBASEINFO_TYPE = 0xF7,
        DEBUGDPMRINFO_TYPE = 0xF8,
        DEBUGDMRINFO_TYPE = 0xF9,
        RSP_TYPE = 0xFA,
        MODULESETUP_TYPE = 0xFB, //加密参数
        ENCRYPTION_TYPE = 0xFC, //加密协议
        ZONELIST = 0xE0,
        SCANLIST = 0xE1,
        DPMR_CALLIDLIST = 0xE2,
        DPMR_GROUPLIST = 0xE3,
        DMR_CALLIDLIST = 0xE4,
        DMR_GROUPLIST = 0xE5,
        SMSGLIST = 0xE6,
        COMMONDFRBASE_TYPE = 0xFD,
        DEBUGDFRINFO_TYPE = 0xFE,
        /// <summary>
        /// The trailing note gives this code in decimal: 0xEB is 235. The codes 0xE7 through 0xEA
        /// are not used anywhere in this enum.
        /// </summary>
        DFR_CALLIDLIST = 0xEB,//235
        DFR_GROUPLIST = 0xEC,
        DIG_ENCRYPTION_KEYLIST = 0xED,//加密密钥表

        /// <summary>
        /// The _H variants sit at 0xD3–0xD6, which is exactly 0x20 below CHANNELDPMR_TYPE through
        /// CHANNELMISC_TYPE (0xF3–0xF6). CHANNELDFR_TYPE and its _H variant instead take the next
        /// two codes, 0xD7 and 0xD8.
        /// </summary>
        CHANNELDPMR_TYPE_H = 0xD3, 
        CHANNELDMR_TYPE_H = 0xD4,
        CHANNELANALOG_TYPE_H = 0xD5,
        CHANNELMISC_TYPE_H = 0xD6,
        CHANNELDFR_TYPE = 0xD7,
        CHANNELDFR_TYPE_H = 0xD8,
            
        COMMONBSBASE_TYPE = 0xA0,
        BSDEBUGANALOGBASEINFO_TYPE = 0xA1,
        /// <summary>
        /// The VFO B code (0xCE) is one below VFO A (0xCF), so the two do not follow member order.
        /// </summary>
        CHANNEL_VFOA_TYPE = 0xCF,
        CHANNEL_VFOB_TYPE = 0xCE,
        APPOINT_INIT = 0xCB,
        ZONE_VFOA = 0xCD,
        DIG_ALARM = 0xBF,
        Menu_Dis = 0xBE,
        PC_NOW_datetime = 0xBD,
        /// <summary>
        /// The NXDN block codes form a separate run from 0xB0 to 0xB5, apart from the DPMR/DMR/DFR
        /// codes.
        /// </summary>
        DEBUGNXDNINFO_TYPE = 0xB0,
        CHANNELNXDN_TYPE = 0xB1,
        CHANNELNXDN_TYPE_H = 0xB2,
        COMMONNXDNBASE_TYPE = 0xB3,
        NXDN_GROUPLIST = 0xB4,
        NXDN_CALLIDLIST = 0xB5,
        /// <summary>
        /// The version reply (CTL_CPS_VERSION). No frame carries this code: readinfo_process skips
        /// the reply's type byte, so it only has to be unique.
        /// </summary>
        EEP_VER_INFO = 0xFF,
    }
    
    //* 系统公共参数ENUM *
    //公共基础参数枚举定义
    public enum CommonBaseInfo_Enum
    {
        RADIO_SN, //成品出厂序列号 A
        MACH_NAME, //产品名称 A
        MACH_NUMBER,// 成品版本号 A
        MACH_TYPE, //产品类型 A
        FREQ_AREA, //频率范围 A
        BASEBAND_VER, //基带版本 A
        HOST_VER, //MCU版本 A
        BASE_OPTION, //标记Bit（256个标记）B
        RADIO_ALIAS, //电台别名 C
        PWRSAVE_MODE, //节电模式 D
        PWRSAVE_WAITETIME, //节电等待时间 E
        VOX_LEVEL, //声控起控阈值等级 F
        UG_RP_TIMES,	//紧急重发次数 G
        UART_DEBUG_SEL, //UART debug选择 H
        FUNCKEY1_INDEX, //可编程按键1 I
        FUNCKEY2_INDEX, //可编程按键2 I
        FUNCKEY3_INDEX, //可编程按键3 I
        FUNCKEY4_INDEX, //可编程按键4 I
        HPIUD_PWRONKEY, //1K 模拟量调试开关机组合选择K
        SYSTEMUD_PWRONKEY,	//系统参数调试选择开关机组合选择K
        BERTEST_PWRONKEY, //误码率调试选择开关机组合选择K
        WAVE1DEBUG_PWRONKEY, //wave1调试选择开关机组合选择K
        WAVE2DEBUG_PWRONKEY, //wave2调试选择开关机组合选择K
        WAVE3DEBUG_PWRONKEY, //wave3调试选择开关机组合选择K
        SOUND_OPTION, //按键音选择L
        LOWPWR_SOUND_TIMES, //低电告警M
        UG_SOUND_TIMES, //紧急告警N
        LED_OPTION,	//指示灯选项设定O
        BACK_LIGHT, //开启背光P
        BOOT_ZONE_NUM, //开机首区选择Q
        QUICKLY_CALL, //快速寻呼联动状态R
        RECORD_EXTRAL_PASSWORD, //再编程密码S
        LONE_WORK,//单守值机功能
        SECURITY_TIP, //防拆提示
        DIGITAL_PROTOCOL_TYPE, //数字协议类型
        /// <summary>
        /// FUNCKEY5–8 follow the newer entries instead of FUNCKEY1–4, so their indexes are 35–38
        /// rather than consecutive with keys 1–4.
        /// </summary>
        FUNCKEY5_INDEX, //可编程按键5
        FUNCKEY6_INDEX, //可编程按键6
        FUNCKEY7_INDEX, //可编程按键7
        FUNCKEY8_INDEX, //可编程按键8
    }

    /// <summary>
    /// Positions 0–8 use the same names in the same order as CommonBaseInfo_Enum. From index 9
    /// onward the two layouts differ.
    /// </summary>
    public enum CommonBSBaseInfo_Enum
    {
        RADIO_SN,
        MACH_NAME,
        MACH_NUMBER,
        MACH_TYPE,
        FREQ_AREA,
        BASEBAND_VER,
        HOST_VER,
        BASE_OPTION,
        RADIO_ALIAS,
        DEVICE_ID,
        /// <summary>
        /// RESERVED members still take up an index. Removing one moves every following field.
        /// </summary>
        RESERVED1,
        RESERVED2,
        RESERVED3,
        FUNCKEY1_INDEX,
        FUNCKEY2_INDEX,
        FUNCKEY3_INDEX,
        FUNCKEY4_INDEX,
        LED_OPTION,
        PR_TIME,
        CALL_HANGTIME,
        RX_CC,
        TX_CC,
        RX_ASUBAUDIO,
        TX_ASUBAUDIO,
        SQLEVEL,
        RX_FREQ,
        TX_FREQ,
        CALL_MODE,
        CHANNEL_BAND,
        DIG_CALLTYPE,
        DIG_CALLID,
        CALL_PRIORITY,
        CALL_MONITOR,
        PTTCALL,
        MISC_CALL_TXMODE,
        RESERVED4,
        RESERVED5,
        RESERVED6,
        RESERVED7,
    }

    //DPMR公共参数枚举定义
    public enum CommonDPMRBaseInfo_Enum
    {
        OWN_ID, //本机ID A
        GROUPCALL_HANGTIME,	//组呼保持时间 B
        INDIVCALL_HANGTIME,	//单呼保持时间 C
        CONNECT_WAIT_TIME, //呼叫等待时间 D
        CONNECT_RE_TX_TIMES, //(005)语音呼叫重发次数 E
        CONF_SMSG_WAIT_TIME, //确认短信等待时间 F
        CONF_SMSG_RE_TX_TIMES, //短信呼叫重发次数 G
        VOICE_DELAY, //三点MANUAL呼叫语音前同步 H
        TX_WAIT_TIME, //发射等待时间 I
        TX_PRE_TIME, //发射前导时间 J
    }

    //DMR公共参数枚举定义
    public enum CommonDMRBaseInfo_Enum
    {
        OWN_ID, //本机ID A
        GROUPCALL_HANGTIME, //组呼保持时间 B
        INDIVCALL_HANGTIME,	//单呼保持时间  C
        CONNECT_WAIT_TIME, //呼叫等待时间 D
        CONNECT_RE_TX_TIMES, //语音呼叫重发次数 E
        CONF_SMSG_WAIT_TIME, //确认短信等待时间 F
        CONF_SMSG_RE_TX_TIMES, //短信呼叫重发次数 G
        VOICE_DELAY, //三点MANUAL呼叫延时时间	H
        /// <summary>
        /// FID takes index 8, which in the DPMR and NXDN layouts is TX_WAIT_TIME.
        /// </summary>
        FID,		//私人厂家注册 ID I
        VLCH_NUM, //优质信道数量 J
        CONF_PRE_NUM, //呼叫前导数 K
        ACK_PRE_NUM,//紧急应答前导数 L
        BSACTIVE_RE_TX_TIMES,	//紧急告警确认重发次数 M
    }
    //NXDN公共参数枚举定义
    public enum CommonNXDNBaseInfo_Enum
    {
        OWN_ID, //本机ID A
        GROUPCALL_HANGTIME, //组呼保持时间 B
        INDIVCALL_HANGTIME,	//单呼保持时间  C
        CONNECT_WAIT_TIME, //呼叫等待时间 D
        CONNECT_RE_TX_TIMES, //语音呼叫重发次数 E
        CONF_SMSG_WAIT_TIME, //确认短信等待时间 F
        CONF_SMSG_RE_TX_TIMES, //短信呼叫重发次数 G
        VOICE_DELAY, //三点MANUAL呼叫延时时间	H
        TX_WAIT_TIME, //发射等待时间
        TX_PRE_TIME //发射前导时间
    }
    //DFR公共参数枚举定义
    public enum CommonDFRBaseInfo_Enum
    {
        OWN_ID, //本机ID A
        REV1,	//B
        VCALL_HANGTIME,	//语音通信保持时间 C
        CONNECT_WAIT_TIME, //呼叫等待时间 D
        CONNECT_RE_TX_TIMES, //语音呼叫重发次数 E
        CONF_SMSG_WAIT_TIME, //确认短信等待时间 F
        CONF_SMSG_RE_TX_TIMES, //短信呼叫重发次数 G
        REV2,	//H
        REV3,	//I
        VLCH_NUM, //优质信道数量 J
        CONF_PRE_NUM, //呼叫发射前导数 K
        ACK_PRE_NUM,	//振铃通知应答发射前导 L
        REV4,	//M
    }

    //公共呼叫组列表
    public enum CommonRxGroupList_Enum
    {
        RXGROUPLIST_ALIAS, //组列表别名 A
        RXGROUPLIST_LEN, //组列表呼叫ID的个数  N
        RXGROUPLIST_IDINDEX_info //组列表呼叫ID信息 
    }

    //公共呼叫ID列表
    public enum CommonCallIdList_Enum
    {
        CALLIDLIST_ALIAS,  //ID列表别名
        CALLIDLIST_CALLFORMAT, //ID呼叫形式选项 
        /// <summary>
        /// The comment states the ID string length for each protocol: 7 digits for DPMR, 8 for DMR
        /// and 5 for NXDN.
        /// </summary>
        CALLIDLIST_ID, //呼叫ID字符串，DPMR为7位/DMR为8位/NXDN为5位 
    }

    //扫描表
    public enum CommonScanList_Enum
    {
        SCANLIST_ALIAS, //扫描列表别名 A
        /// <summary>
        /// SCANLIST_CH_LEN gives the number of entries in SCANLIST_CH_info. ZONE_CH_LEN plays the
        /// same role for ZONE_CH_info.
        /// </summary>
        SCANLIST_CH_LEN, //列表内包含扫描信道数 B
        SCANLIST_CH_info, //列表内进行扫描的信道 C
        SCAN_TX_MODE, //回捞系列选项设置 D
        SCAN_HANGTIME, //扫描快恢复时间 E
        SCAN_FUNCTION_OPTION,	//扫描接收向右信号
        SCAN_DIG_CHTYPE, //数字信道默认选择
    }

    //区表
    public enum CommonZone_Enum
    {
        ZONE_ALIAS, //区别名 A
        ZONE_CH_LEN, //区内信道数 B
        ZONE_CH_info, //区内信道 C
    }

    //短信列表
    public enum CommonSmsgList_Enum
    {
        /// <summary>
        /// The text length comes before the text itself, at index 0.
        /// </summary>
        SMSG_LENG, //短信长度字符 M
        SMSG_TEXT, //短信内容 
    }

    public enum DigEncryptionKeyList_Enum
    {
        DIGITAL_ENCRYPTION_KEY_NAME,
        DIGITAL_ENCRYPTION_KEY_TYPE,
        DIGITAL_ENCRYPTION_KEY_ID,
        DIGITAL_ENCRYPTION_KEY_VALUE,
    }

    //DPMR信道配置信息枚举定义
    public enum DigParaCH_Enum
    {
        CH_ALIAS, //信道别名
        VOC_SEL, //语音语言选择
        DIG_FUNC_OPTION, //标记bit
        RX_CC, //接收色码
        TX_CC, //发射色码
        RX_FREQ, //接收频率
        TX_FREQ, //发射频率
        CALLIDLIST_NUM, //呼叫ID表编号
        GROUPLIST_NUM, //组列表编号
        TX_ADMIT, //发射允许
        PWR_LEVEL, //发射功率
        TX_TIMEOUT, //定时器长度
        TX_RESUME_TIME, //定时器恢复时间
        EncryptKey, //加密密钥序号
        DIGUrgencyListNUM, //紧急消息通话列表
        ScanList_NUM, //扫描表默认选择
    }



    //模拟信道配置信息枚举定义
    public enum AalogParaCH_Enum
    {
        CH_ALIAS, //信道别名
        ANA_FUNC_OPTION, //标记bit
        RX_FREQ, //接收频率
        TX_FREQ, //发射频率
        TX_ADMIT, //发射允许
        PWR_LEVEL, //发射功率
        TX_TIMEOUT, //定时器长度
        TX_RESUME_TIME, //定时器恢复时间
        ScanList_NUM, //扫描表默认选择
        SQ_LEVEL, //静噪等级
        RX_Subaudio,//模拟信道收低音
        TX_Subaudio,//模拟信道发低音
    }

    // MISC杂项信道配置信息枚举定义
    public enum MiscCHParaCH_Enum
    {
        CH_ALIAS, //信道别名
        DIGCH_TYPE, //数字信道类型
        DIGCH_NUM, //数字信道类型
        ANACH_NUM, //模拟信道序号
        Misc_Ch_Hang_Time, //回捞保持时间
        Misc_Ch_Func_Option, //回捞标志
        TX_TIMEOUT, //定时器长度
        TX_RESUME_TIME, //定时器恢复时间
        /// <summary>
        /// This member is explicitly set to 1, so it carries the same value as DIGCH_TYPE. A switch
        /// over this enum cannot list both as separate cases, and converting the value 1 back to a
        /// name returns only one of them.
        /// </summary>
        ANA_FUNC_OPTION = 1,	//模拟信道属性		
    }

    //电台调试参数枚举定义
    public enum DebugAnalogInfo_Enum
    {
        Debug_Para_Option, //标记bit
        Analog_Configure, //配置信息
        COMPANDER_CONFIG, //压扩配置
        Codec_ModLeftGain, //调制增益（左信道）
        Codec_ModRightGain, //调制增益（右信道）
        Codec_DemodGain, //解调增益
        Codec_SpeakGain, //回放增益
        Codec_MicGain, //采集增益
        Codec_MicAGCGain, //调制AGC目标值
        RSSI_GAIN_ADJUST, //RSSI
        EXT_LNA_GAIN, //EXT_LNA
        RSSI_FORCE_GAIN,	//RSSI_FORCE_GAIN
        IQC_RXDCI,	//IQC_RXDCI
        IQC_RXDCQ, //IQC_RXDCQ
        IQC_TXDCI, //IQC_TXDCI
        IQC_TXDCQ, //IQC_TXDCQ
        IQC_rx_coef_amp, //IQC_rx_coef_amp
        IQC_rx_coef_phi, //IQC_rx_coef_phi
        SQ_OOBE_HI_Level, //SQ_OOBE_HI_Level
        SQ_OOBE_LOW_Level,	//SQ_OOBE_LOW_Level
        PA_H_Level, //PA高功率值
        PA_L_Level, //PA低功率值
        SCT37_POUTGAIN, //37芯片发射增益设置值
        Agc_Target_Mcu_Ana, //AGC目标值设置值
        Agc_Thresh, //AGC限幅值设置值
        DC_OFFSET, //直流分量设置值
        VOX_LEVEL_LOW_GAIN, //VOX_LEVEL_LOW_GAIN
        VOX_LEVEL_HIGH_GAIN, //VOX_LEVEL_HIGH_GAIN
        Analog_Detection_Time, //模拟噪声检测时间
    }
    
    //数字电台调试参数枚举定义
    public enum DebugDPMRInfo_Enum
    {
        /// <summary>
        /// Indexes 0–10 share names and order across the DPMR, DMR and NXDN debug layouts. DMR adds
        /// DMR_Offset at 11 and DMR_VerifyNum at 12.
        /// </summary>
        DIGITAL_OOBE_SET,
        Digital_ModGain, //数字调制增益
        Digital_DemodGain, //数字解调增益
        Digital_SpeakGain, //数字回放增益
        Digital_MicGain, //数字采集增益
        Codec_ModLeftGain, //调制增益（左）
        Codec_ModRightGain, //调制增益（右）
        Codec_DemodGain, //解调增益 
        Codec_SpeakGain, //回放增益 
        Codec_MicGain, //采集增益
        Codec_MicAGCGain, //调制AGC 目标值	
    }

    //数字电台调试参数枚举定义
    public enum DebugDMRInfo_Enum
    {
        DIGITAL_OOBE_SET,
        Digital_ModGain, //数字调制增益
        Digital_DemodGain, //数字解调增益
        Digital_SpeakGain, //数字回放增益
        Digital_MicGain, //数字采集增益
        Codec_ModLeftGain, //调制增益（左）
        Codec_ModRightGain, //调制增益（右）
        Codec_DemodGain, //解调增益 
        Codec_SpeakGain, //回放增益 
        Codec_MicGain, //采集增益
        Codec_MicAGCGain, //调制AGC 目标值	
        DMR_Offset, //频偏补偿值
        DMR_VerifyNum, //软解接收齐数
    }

    public enum DebugNXDNInfo_Enum
    {
        DIGITAL_OOBE_SET,
        Digital_ModGain, //数字调制增益
        Digital_DemodGain, //数字解调增益
        Digital_SpeakGain, //数字回放增益
        Digital_MicGain, //数字采集增益
        Codec_ModLeftGain, //调制增益（左）
        Codec_ModRightGain, //调制增益（右）
        Codec_DemodGain, //解调增益 
        Codec_SpeakGain, //回放增益 
        Codec_MicGain, //采集增益
        Codec_MicAGCGain, //调制AGC 目标值	
    }

    //扩展射频杂项频道配置信息
    public enum DebugExtRFAnalogInfo_Enum
    {
        Debug_Para_Option,
        Analog_Configure, //配置信息
        COMPANDER_CONFIG, //压扩配置
        Codec_ModLeftGain, //调制增益（左）
        Codec_ModRightGain, //调制增益（右）
        Codec_DemodGain, //解调增益 
        Codec_SpeakGain, //回放增值
        Codec_MicGain, //采集增益
        Codec_MicAGCGain, //调制AGC 目标值	
        SQ_OOBE_HI_Level, //SQ高值
        SQ_OOBE_LOW_Level, //SQ低值
        PA_H_Level, //高增益
        PA_L_Level, //低增益
        DC_OFFSET, //直流分量
        /// <summary>
        /// DIG_ModRightGain comes before DIG_ModLeftGain here. In the codec fields above, left
        /// comes before right.
        /// </summary>
        DIG_ModRightGain, //数字调制增益（右）
        DIG_ModLeftGain, //数字调制增益（左）
        PAON_ADD_TIMES, //补包次数 
        PAON_ADD_DELAY, //PAON提前时间
        PAOFF_ADD_TIMES, //补包降PAOFF时间
        PAOFF_ADD_DELAY, //启动解调时间 
        VOX_LEVEL_LOW_GAIN, //声控阀值低电平 
        VOX_LEVEL_HIGH_GAIN, //声控阀值高电平	
        Analog_Detection_Time, //噪音检测时间
        Digital_Mod_Gain, //数字调制增益
        BPF_VALUE, //BPF值
        After_Limit_Gain, //限幅后增益
    }

    /// <summary>
    /// Most names end in _BS, _MS, _NB or _WB, and each variant takes its own index. Their order
    /// must match the block exactly.
    /// </summary>
    public enum DebugBSExtRFAnalogInfo_Enum
    {
        Debug_Para_Option,
        COMPANDER_CONFIG,
        DIG_ModRightGain,
        DIG_ModLeftGain,
        Digital_Mod_Gain,
        DC_OFFSET_RIGHT,
        DC_OFFSET_LEFT,
        MOD_TIME_OFFSET,
        DIG_DemodGain,
        DIG_OOBESET,
        VOCODERSEL,
        FREQ_RANGE,
        FREQ_DEV_NUM,
        UART_DEBUG_SEL,
        INPUT_IO_H_L,
        HPIUD_PWRONKEY,
        SYSTEMUD_PWRONKEY,
        BERTEST_PWRONKEY,
        WAVE1DEBUG_PWRONKEY,
        WAVE2DEBUG_PWRONKEY,
        WAVE3DEBUG_PWRONKEY,
        Codec_ModLeftGain_BS,
        Codec_ModRightGain_BS,
        Codec_DemodGain_BS,
        Codec_SpeakGain_BS,
        Codec_MicGain_BS,
        Codec_MicAGCGain_BS,
        Codec_ModLeftGain_MS,
        Codec_ModRightGain_MS,
        Codec_DemodGain_MS,
        Codec_SpeakGain_MS,
        Codec_MicGain_MS,
        Codec_MicAGCGain_MS,
        Analog_Configure_BS,
        Analog_Configure_MS,
        SQ_OOBE_HI_Level_BS_NB,
        SQ_OOBE_LOW_Level_BS_NB,
        SQ_OOBE_HI_Level_BS_WB,
        SQ_OOBE_LOW_Level_BS_WB,
        SQ_OOBE_HI_Level_MS_NB,
        SQ_OOBE_LOW_Level_MS_NB,
        SQ_OOBE_HI_Level_MS_WB,
        SQ_OOBE_LOW_Level_MS_WB,
        Analog_Detection_Time_BS,
        Analog_Detection_Time_MS,
        After_Limit_Gain_BS_NB,
        After_Limit_Gain_BS_WB,
        After_Limit_Gain_MS_NB,
        After_Limit_Gain_MS_WB,
        CTCSS_Gain_BS_NB,
        CTCSS_Gain_BS_WB,
        CTCSS_Gain_MS_NB,
        CTCSS_Gain_MS_WB,
        DCS_Gain_BS_NB,
        DCS_Gain_BS_WB,
        DCS_Gain_MS_NB,
        DCS_Gain_MS_WB,
        CTCSS_DCS_RX_CAIN_BS,
        CTCSS_DCS_RX_CAIN_MS,
        Befor_Limit_Gain_BS_NB,
        Befor_Limit_Gain_BS_WB,
        Befor_Limit_Gain_MS_NB,
        Befor_Limit_Gain_MS_WB,
        Digital_SpeakGain_MS,
        Digital_MicGain_MS,
        RESERVED1,
        RESERVED2,
        RESERVED3,
        RESERVED4,
    }

    //扩展射频数字频道配置信息
    public enum DebugDFRInfo_Enum
    {
        /// <summary>
        /// Unused REV entries are kept so that the used fields stay at fixed indexes. For example,
        /// Digital_MicGain must stay at 3.
        /// </summary>
        REV1, //未用
        REV2, //未用
        REV3,	//未用
        Digital_MicGain, //数字采集增益
        Digital_SpeakGain, //数字回放增益
        REV6,//未用
        REV7, //未用
        Codec_MicAgctargel,		//采集目标值水平	数字采集AGC目标值
        Codec_SpeakGain, //数字回放增益
        Codec_MicGain, //数字采集增益
        Codec_MicAGCGain, //数字采集AGC增
        REV8,//未用
        RF_TX_POWER, //射频发射功率
        SCT24_Para, //芯片控制寄存器	
        /// <summary>
        /// The comment gives the spreading factor range as SF6–SF12.
        /// </summary>
        SCT24_SpreadingFactor, //芯片控制寄存器扩频因子配置（SF6~SF12）
        SCT24_BandWidth, //频带宽带中心频率的选择
        SCT24_CodingRate, //纠错码长度的选择
        RF_SQ_Threshold		//数字静噪检测门限		
    }

    //三点MANUAL系统ID参数枚举
    public enum CTLCmd_Enum
    {
        CTL_WKMODE,
        CTL_CLEARCHINFO,
        CTL_CH_MAPPING,
        CTL_PASSWD,
        CTL_CPS_MODE,
        CTL_CPS_VERSION,
    }

    //工作方式
    public enum CTL_WKTYPE_Enum
    {
        CTL_WK_RM,
        CTL_WK_WM,
        CTL_WK_ISP,
    }

    //操作方式
    public enum CTL_WK_Enum
    {
        CTL_START,
        CTL_END,
        CTL_AEND,
    }

    //清空信道信息方式
    public enum CTL_CLEARCHINFO_Enum
    {
        CTL_CLEARCHINFO_DPMR,
        CTL_CLEARCHINFO_DMR,
        CTL_CLEARCHINFO_ANA,
        CTL_CLEARCHINFO_MISC,
        CTL_CLEARCHINFO_ALL,
    }

    //ISP命令
    public enum CTL_ISP_CMD_Enum
    {
        CTL_ISP_START,
        CTL_ISP_STOP,
        CTL_ISP_READSTMID,
        CTL_ISP_WRITEACTID,
    }


    //通用命令ID
    public enum CmdIdEnum
    {
        //
        //常用部分
        CC = 0x00,
        CALL_ID,
        OWN_ID,
        /// <summary>
        /// The comments give FREQ_RX and FREQ_TX in Hz.
        /// </summary>
        FREQ_RX,	// 收 Hz
        FREQ_TX,	// 发 Hz
        CH_TYPE,
        SUBAUDIO,	// 亚音
        ENCRYPT,	// 密码
        PWR_LEVEL,	// 发射功率等级

        //
        //12月24日新增
        PWR_SAVE = 0x30,
        RSSI_OFFSET = 0x31,
        WIDE_THRESHOLD = 0x32,
        NARROW_THRESHOLD = 0x33,
        DC_OFFSET = 0x34,
        FORCE_AGC = 0x35,
        DIGITAL_MOD_LEFT_GAIN = 0x36,
        DIGITAL_MOD_RIGHT_GAIN = 0x37,
        BPF_VREF = 0x38,
        CODEC_MOD_LEFT_GAIN = 0x39,
        CODEC_MOD_RIGHT_GAIN = 0x3a,
        CODEC_MOD_DEMOD_GAIN = 0x3b,
        CODEC_MOD_SPK_GAIN = 0x3c,
        CODEC_MOD_MIC_GAIN = 0x3d,
        DIGITAL_DEMOD_GAIN = 0x3e,
        /// <summary>
        /// The member name is spelled this way in the code, and DIGITAL_MOD_GIAN is the only name
        /// for 0x3F.
        /// </summary>
        DIGITAL_MOD_GIAN = 0x3f,
        DIGITAL_SPEAKING_GAIN = 0x40,
        DIGITAL_MIC_GAIN = 0x41,
        PA_HL_VALUE = 0x42,
        PA_LL_VALUE = 0x43,
        ANALOG_CFG = 0x44,

        /// <summary>
        /// UART_DEBUG_EN has no explicit value; it would take 0x45 implicitly anyway. The explicit
        /// values continue to 0x4A.
        /// </summary>
        UART_DEBUG_EN = 0x45,
        ANALOG_AFTER_LIM = 0x46,
        ANALOG_CTCSS_GAIN = 0x47,
        ANALOG_DCS_GAIN = 0x48,
        FREQ_RANGE = 0x49,
        ANALOG_THRESHOLD = 0x4A,
    }

    public enum PwrOnKeyIndex_Enum
    {
        PWRON_KEY1,
        PWRON_KEY2,
        PWRON_KEY3,
        PWRON_KEY4,
        PWRON_CH1,
        PWRON_CH2,
        PWRON_CH3,
        PWRON_CH4,
        PWRON_CH5,
        PWRON_CH6,
        PWRON_CH7,
        PWRON_CH8,
        PWRON_CH9,
        PWRON_CH10,
        PWRON_CH11,
        PWRON_CH12,
        PWRON_CH13,
        PWRON_CH14,
        PWRON_CH15,
        PWRON_CH16
    }


    //响应码
    public enum RespResult_Enum
    {
        RSP_OK,
        RSP_NO_CHANNEL,
        RSP_NO_MEMORY, //内存溢出
        RSP_PARITYERROR, //奇偶校验不通过
        RSP_READ_ENCRYPTION, //写入加密芯片错误
        RSP_WRITE_ENCRYPTION, //解密芯片错误
        RSP_PASSWD_ERROR, //弹跳密码错误
        RSP_RADIOLOCK,	//电台解锁
    }

    //大写语言定义
    public enum LanguageEnum
    {
        CHS,
        TW,
        EN,
        /// <summary>
        /// NULL is a member at index 3. It is not a C# null.
        /// </summary>
        NULL,
        Russian,
    }

    /// <summary>
    /// Defines the <see cref="ProtocolEnum" />.
    /// </summary>
    public enum ProtocolEnum
    {
        /// <summary>
        /// Defines the DPMR.
        /// </summary>
        DPMR,
        /// <summary>
        /// Defines the DMR.
        /// </summary>
        DMR,
        /// <summary>
        /// Defines the ANALOG.
        /// </summary>
        ANALOG,
        /// <summary>
        /// Defines the MISC.
        /// </summary>
        MISC,
        /// <summary>
        /// Defines the DFR.
        /// </summary>
        DFR,
        /// <summary>
        /// Defines the NXDN.
        /// </summary>
        NXDN,
        /// <summary>
        /// Defines the UNKNOWN.
        /// </summary>
        UNKNOWN = 0xFF,
    }

    /// <summary>
    /// The indexes run from 0 in the order shown.
    /// </summary>
    public enum ModuleSetup_Enum
    {
        EX_IO,
        MODULE_OPTION,
        TRANSPARENT_PACKET_LEN,
        TRANSPARENT_PACKET_TIMEOUT,
        TRASMIT_RATE,
        CH_MAPPING_BUFF,
    }

    public enum PrivateSettings_Enum
    {
        EncryptionSettings,
        LAST_PROG_DATE,
    }

    //声枪告警
    public enum DIG_ALARM_Enum
    {
        ALARM_Type,
        ALARM_retries_num,
        ALARM_Auto_en,
        ALARM_Microphone_Duration,
        ALARM_jumpto_Zone,
        ALARM_jumpto_Ch,
        ALARM_Channel_Hold,
    }

    //菜单显示选项
    public enum MENU_DIS_0_Enum
    {
        Suspension_time,
        Message,
    }

    public enum MENU_DIS_1_Enum
    {
        Scan,
        Edit_list,
    }

    public enum MENU_DIS_2_Enum
    {
        /// <summary>
        /// MENU_DIS_2 and MENU_DIS_3 both use the name KEYS for index 0. A reference must name the
        /// enum to tell them apart.
        /// </summary>
        KEYS,
    }

    public enum MENU_DIS_3_Enum
    {
        KEYS,
    }

    public enum MENU_DIS_4_Enum
    {
        Miss_call,
        Receve_call,
        Dialed_call,
    }

    /// <summary>
    /// Defines the AppointZone_Enum.
    /// </summary>
    public enum AppointZone_Enum
    {
        /// <summary>
        /// Defines the APPOINT_ZONE.
        /// </summary>
        APPOINT_ZONE,
        /// <summary>
        /// Defines the AZONE_A.
        /// </summary>
        AZONE_A,
        /// <summary>
        /// Defines the AZONE_CH_A.
        /// </summary>
        AZONE_CH_A,
        /// <summary>
        /// Defines the AZONE_B.
        /// </summary>
        AZONE_B,
        /// <summary>
        /// Defines the AZONE_CH_B.
        /// </summary>
        AZONE_CH_B
    }

    /// <summary>
    /// Defines the WaitZone.
    /// </summary>
    public enum WaitZone_Enum
    {
        /// <summary>
        /// Defines the WZONE_A.
        /// </summary>
        WZONE_A,
        /// <summary>
        /// Defines the WZONE_CH_A.
        /// </summary>
        WZONE_CH_A,
        /// <summary>
        /// Defines the WZONE_B.
        /// </summary>
        WZONE_B,
        /// <summary>
        /// Defines the WZONE_CH_B.
        /// </summary>
        WZONE_CH_B,
    }

    //版本显示
    public enum RadioVersionInfo_Enum
    {
        RADIO_VERSION,
        RADIO_MODEL,
        /// <summary>
        /// The member name is spelled this way in the code, and references must use it.
        /// </summary>
        FREG_RANGE,
    }
}
