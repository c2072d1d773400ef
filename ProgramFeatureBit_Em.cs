/*
 * Defines single-bit feature values that combine with bitwise OR into one 16-bit mask.
 */
namespace ZALRIVIA.EvriRix
{
    public enum ProgramFeatureBit_Em
    {
        BIT_SMSG = 0x01,
        BIT_DPMR = 0x02,
        BIT_DMR = 0x04,
        BIT_MISC = 0x08,
        BIT_MenuDis = 0x10,
        BIT_ProductPara = 0x20,
        BIT_MODULE = 0x40,
        BIT_EXTERNALRF = 0x80,
        BIT_BS = 0x100,
        BIT_Encryption = 0x200,
        BIT_ANALOG = 0x400,
        BIT_DFR = 0x800,
        BIT_VFO = 0x1000,
        BIT_BOOT_AREAR = 0x2000,
        BIT_DIGITAL_EMERGENCY_EX = 0x4000,
        /// <summary>
        /// Covers every named bit plus 0x8000, which no other member uses.
        /// </summary>
        BIT_All = 0xFFFF,
    }
}
