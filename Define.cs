namespace ZALRIVIA.EvriRix
{
	/// <summary>
	/// 数字加载协议类型
	/// </summary>
	public enum PreloadProtocol
	{
		/// <summary>
		/// 数字加载协议，用以DMRorNXDN同时加载
		/// </summary>
		PRO_DMR_AND_ANA = 0,
		/// <summary>
		/// 数字加载协议，用以NXDN加载
		/// </summary>
		PRO_NXDN_AND_ANA,
		/// <summary>
		/// 异常
		/// </summary>
		PRO_ERROR = 255,
	};

	/// <summary>
	/// 数字加载协议类型
	/// </summary>
	public enum PreloadType
	{
		/// <summary>
		/// 使用数字加载协议，用以DMR加载
		/// </summary>
		PRE_DMR = 0,
		/// <summary>
		/// 使用数字加载协议，用以NXDN加载
		/// </summary>
		PRE_NXDN,
		/// <summary>
		/// 使用数字加载协议，用以DMR或者NXDN加载
		/// </summary>
		PRE_DMR_OR_NXDN,
	};

	/// <summary>
	/// 读写枚举
	/// </summary>
	public enum ProcessType
	{
		/// <summary>
		/// 读取
		/// </summary>
		Read,
		/// <summary>
		/// 写入
		/// </summary>
		Write
	}
	/// <summary>
	/// 重新写CPS操作枚举
	/// </summary>
    public enum ResettingCpsOperation_Em
    {
		/// <summary>
		/// 不重复写
		/// </summary>
        NO_RESET = 0,
        /// <summary>
        /// Nonzero values say which operation led to the rewrite.
        /// </summary>
        READ_RADIO_CAUSE = 1,
        OPEN_FILE_CAUSE = 2,
    }

    public delegate void TaskDelegate(int number);

	#region//枚举，程序特性
	/// <summary>
	/// 程序特性1
	/// </summary>
	public enum ProgramFeature1Bit_Em
	{
		/// <summary>
		/// Each member is a single bit, so members can be OR-ed into one mask. For example, BIT_DMR
		/// | BIT_NXDN is 0x8004.
		/// </summary>
		BIT_SMSG                    = (0x01 << 0),/*Message*/
		BIT_DPMR                    = (0x01 << 1),/*bpmr type*/
		BIT_DMR                     = (0x01 << 2),/*DMR*/
		BIT_MISC                    = (0x01 << 3),/*miscellaneous--杂项*/
		BIT_MenuDis                 = (0x01 << 4),/*MenuDisplayBitmapData*/
		BIT_ProductPara             = (0x01 << 5),/*ProductPara*/
		BIT_MODULE                  = (0x01 << 6),/*MODULE*/
		BIT_EXTERNALRF              = (0x01 << 7),/*CHANNEL_EXTENALRF*/
		BIT_BS                      = (0x01 << 8),/*BEEP SOUND*/
		BIT_Encryption              = (0x01 << 9),/*CI_4_Scene*/
		BIT_ANALOG                  = (0x01 << 10),/*ANALOG*/
		BIT_DFR                     = (0x01 << 11),/*DFR*/
		BIT_VFO                     = (0x01 << 12),/*VFO*/
		BIT_BOOT_AREAR              = (0x01 << 13),/*OPENING_AREA_A  BOOT BITMAPS*/
		BIT_DIGITAL_EMERGENCY_EX    = (0x01 << 14),/*BIT_DIGITAL_EMERGENCY_EX*/
		BIT_NXDN                    = (0x01 << 15),/*NXDN*/
		/// <summary>
		/// Bit 16 lies above the 16 bits that BIT_All covers.
		/// </summary>
		BIT_WAIT                    = (0x01 << 16),/*预留位*/
		/// <summary>
		/// BIT_All ORs bits 0 to 15, giving 0xFFFF, and leaves out BIT_WAIT.
		/// </summary>
		BIT_All = BIT_SMSG | BIT_DPMR | BIT_DMR | BIT_MISC | BIT_MenuDis | BIT_ProductPara | BIT_MODULE | BIT_EXTERNALRF |
			BIT_BS | BIT_Encryption | BIT_ANALOG | BIT_DFR | BIT_VFO | BIT_BOOT_AREAR | BIT_DIGITAL_EMERGENCY_EX | BIT_NXDN,
	}
	/// <summary>
	/// 程序特性2
	/// </summary>
	public enum ProgramFeature2Bit_Em
	{
		BIT_WAIT                                = (0x01 << 0),/*预留位*/
		BIT_DIGITAL_ENCRYPTION_KEYLIST          = (0x01 << 1),/*数字加密密匙表特性*/
		/// <summary>
		/// 0xFFFF sets all sixteen low bits, including ones that have no named member.
		/// </summary>
		BIT_All = 0xFFFF,
	}
	#endregion

	/// <summary>
	/// 版本类型枚举
	/// </summary>
	public enum VersionType
	{
		/// <summary>
		/// TD-518版本
		/// </summary>
		TD_518 = 0,
		/// <summary>
		/// 三模版本
		/// </summary>
		THREE_MODE,
		/// <summary>
		/// 铁路版本
		/// </summary>
		G_RailWay,
	}
}
