/*
 * Fills per-mode debug parameter dictionaries with default byte arrays for five item sets (DFR,
 * DPMR, NXDN and two analog layouts), each keyed by a one-byte item index. Each method walks its
 * items in ascending key order. For each item it allocates a zero-filled array whose length is
 * read from the matching length table on the shared device object, at the same index as the key,
 * then writes a few leading default bytes and stores the array, replacing any entry already
 * present. Keys outside a method's range are left as they were, so a call resets only that
 * method's own items. The length tables must be populated before any of these methods run, and
 * each entry must be long enough for the bytes written into it. Otherwise an
 * IndexOutOfRangeException stops the method part way, leaving earlier keys replaced and later ones
 * unchanged.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// 函数DebugDFRBaseInfo_InitSet初始化DFR调试基本参数信息。
        /// </summary>
        /// <param name="info">DFR 基本参数信息。</param>
        private void DebugDFRBaseInfo_InitSet(Dictionary<byte, byte[]> info)
		{
			// DFR defaults cover keys 0x00 through 0x11, eighteen items in all, each sized by
			// DebugDFRInfoLenTable at the same index. A fresh C# array already holds zeros, so
			// every byte after the written ones is 0x00, and storing 0x00 explicitly adds nothing
			// beyond requiring a length of at least one.
			byte[] d0 = new byte[device.DebugDFRInfoLenTable[0]];
			d0[0] = 0x00;
			// The remove-before-Add step is needed because Dictionary.Add throws ArgumentException
			// on an existing key. Together the two calls give replace semantics, the same result
			// as assigning through the indexer. The same three-step pattern repeats for every item
			// below.
			if (info.ContainsKey(0x00))
			{
				info.Remove(0x00);
			}
			info.Add(0x00, d0);
			
			byte[] d1 = new byte[device.DebugDFRInfoLenTable[1]];
			d1[0] = 0x00;
			if (info.ContainsKey(0x01))
			{
				info.Remove(0x01);
			}
			info.Add(0x01, d1);
			
			byte[] d2 = new byte[device.DebugDFRInfoLenTable[2]];
			d2[0] = 0x00;
			if (info.ContainsKey(0x02))
			{
				info.Remove(0x02);
			}
			info.Add(0x02, d2);
			
			byte[] d3 = new byte[device.DebugDFRInfoLenTable[3]];
			// Two bytes are written here, so DebugDFRInfoLenTable[3] must be at least 2. The
			// second write leaves the default zero as it was. Item 0x04 below has the same
			// two-byte requirement.
			d3[0] = 0x08;
            d3[1] = 0x00;
            if (info.ContainsKey(0x03))
			{
				info.Remove(0x03);
			}
			info.Add(0x03, d3);
			
			byte[] d4 = new byte[device.DebugDFRInfoLenTable[4]];
			d4[0] = 0x20;
            d4[1] = 0x00;
            if (info.ContainsKey(0x04))
			{
				info.Remove(0x04);
			}
			info.Add(0x04, d4);
			
			byte[] d5 = new byte[device.DebugDFRInfoLenTable[5]];
			d5[0] = 0x00;
			if (info.ContainsKey(0x05))
			{
				info.Remove(0x05);
			}
			info.Add(0x05, d5);

            byte[] d6 = new byte[device.DebugDFRInfoLenTable[6]];
            d6[0] = 0x00;
            if (info.ContainsKey(0x06))
            {
                info.Remove(0x06);
            }
            info.Add(0x06, d6);

            // Items 0x07 through 0x0a each get a different single leading byte, and zeros after
            // it.
            byte[] d7 = new byte[device.DebugDFRInfoLenTable[7]];
            d7[0] = 0x70;
            if (info.ContainsKey(0x07))
            {
                info.Remove(0x07);
            }
            info.Add(0x07, d7);
            
            byte[] d8 = new byte[device.DebugDFRInfoLenTable[8]];
            d8[0] = 0x61;
            if (info.ContainsKey(0x08))
            {
                info.Remove(0x08);
            }
            info.Add(0x08, d8);
            
            byte[] d9 = new byte[device.DebugDFRInfoLenTable[9]];
            d9[0] = 0x77;
            if (info.ContainsKey(0x09))
            {
                info.Remove(0x09);
            }
            info.Add(0x09, d9);
            
            byte[] d10 = new byte[device.DebugDFRInfoLenTable[10]];
            d10[0] = 0x90;
            if (info.ContainsKey(0x0a))
            {
                info.Remove(0x0a);
            }
            info.Add(0x0a, d10);
            
            byte[] d11 = new byte[device.DebugDFRInfoLenTable[11]];
            d11[0] = 0x00;
            if (info.ContainsKey(0x0b))
            {
                info.Remove(0x0b);
            }
            info.Add(0x0b, d11);

            byte[] d12 = new byte[device.DebugDFRInfoLenTable[12]];
            d12[0] = 0x00;
            if (info.ContainsKey(0x0c))
            {
                info.Remove(0x0c);
            }
            info.Add(0x0c, d12);

            // Item 0x0d writes five leading bytes (06 00 27 00 40), so its table entry must be at
            // least 5; any further bytes stay zero.
            byte[] d13 = new byte[device.DebugDFRInfoLenTable[13]];
            d13[0] = 0x06;
            d13[1] = 0x00;
            d13[2] = 0x27;
            d13[3] = 0x00;
            d13[4] = 0x40;
            if (info.ContainsKey(0x0d))
            {
                info.Remove(0x0d);
            }
            info.Add(0x0d, d13);

            byte[] d14 = new byte[device.DebugDFRInfoLenTable[14]];
            d14[0] = 0xa0;
            if (info.ContainsKey(0x0e))
            {
                info.Remove(0x0e);
            }
            info.Add(0x0e, d14);

            byte[] d15 = new byte[device.DebugDFRInfoLenTable[15]];
            d15[0] = 0x18;
            if (info.ContainsKey(0x0f))
            {
                info.Remove(0x0f);
            }
            info.Add(0x0f, d15);

            byte[] d16 = new byte[device.DebugDFRInfoLenTable[16]];
            d16[0] = 0x01;
            if (info.ContainsKey(0x10))
            {
                info.Remove(0x10);
            }
            info.Add(0x10, d16);

            // Item 0x11 is the last DFR item. It needs at least four bytes and ends up as 10 00 10
            // 00 followed by zeros.
            byte[] d17 = new byte[device.DebugDFRInfoLenTable[17]];
            d17[0] = 0x10;
            d17[1] = 0x00;
            d17[2] = 0x10;
            d17[3] = 0x00;
            if (info.ContainsKey(0x11))
            {
                info.Remove(0x11);
            }
            info.Add(0x11, d17);
        }

        /// <summary>
        /// 函数DebugDPMRBaseInfo_InitSet初始化DPMR调试基本参数信息。
        /// </summary>
        /// <param name="info">DPMR 基本参数信息。</param>
        private void DebugDPMRBaseInfo_InitSet(Dictionary<byte, byte[]> info)
        {
			// DPMR defaults cover keys 0x00 through 0x0a, eleven items, with lengths from
			// DebugDPMRInfoLenTable. Item 0x00 starts with the four bytes 10 00 04 00, so that
			// table entry must be at least 4.
			byte[] d0 = new byte[device.DebugDPMRInfoLenTable[0]];
			d0[0] = 0x10;
			d0[1] = 0x00;
			d0[2] = 0x04;
			d0[3] = 0x00;
			if (info.ContainsKey(0x00))
			{
				info.Remove(0x00);
			}
			info.Add(0x00, d0);
			
			// Items 0x01, 0x03 and 0x04 each need at least two bytes and start 08 00. Items 0x05
			// and 0x06 below write only a single 0x08.
			byte[] d1 = new byte[device.DebugDPMRInfoLenTable[1]];
			d1[0] = 0x08;
            d1[1] = 0x00;
            if (info.ContainsKey(0x01))
			{
				info.Remove(0x01);
			}
			info.Add(0x01, d1);
			
			// Item 0x02 writes only zeros, so its stored content matches a freshly allocated array
			// of the table length. It is still stored so that the key exists after initialisation,
			// and it requires at least two bytes.
			byte[] d2 = new byte[device.DebugDPMRInfoLenTable[2]];
			d2[0] = 0x00;
            d2[1] = 0x00;
            if (info.ContainsKey(0x02))
			{
				info.Remove(0x02);
			}
			info.Add(0x02, d2);
			
			byte[] d3 = new byte[device.DebugDPMRInfoLenTable[3]];
			d3[0] = 0x08;
            d3[1] = 0x00;
            if (info.ContainsKey(0x03))
			{
				info.Remove(0x03);
			}
			info.Add(0x03, d3);
			
			byte[] d4 = new byte[device.DebugDPMRInfoLenTable[4]];
			d4[0] = 0x08;
            d4[1] = 0x00;
            if (info.ContainsKey(0x04))
			{
				info.Remove(0x04);
			}
			info.Add(0x04, d4);
			
			byte[] d5 = new byte[device.DebugDPMRInfoLenTable[5]];
			d5[0] = 0x08;
			if (info.ContainsKey(0x05))
			{
				info.Remove(0x05);
			}
			info.Add(0x05, d5);

            // This array is sized from DebugDPMRInfoLenTable[6], the DPMR table used by
            // the other items.
            byte[] d6 = new byte[device.DebugDPMRInfoLenTable[6]];
            d6[0] = 0x08;
            if (info.ContainsKey(0x06))
            {
                info.Remove(0x06);
            }
            info.Add(0x06, d6);

            // Items 0x07 through 0x0a each get 0x10 in their first byte and zeros after it.
            byte[] d7 = new byte[device.DebugDPMRInfoLenTable[7]];
            d7[0] = 0x10;
            if (info.ContainsKey(0x07))
            {
                info.Remove(0x07);
            }
            info.Add(0x07, d7);
            
            byte[] d8 = new byte[device.DebugDPMRInfoLenTable[8]];
            d8[0] = 0x10;
            if (info.ContainsKey(0x08))
            {
                info.Remove(0x08);
            }
            info.Add(0x08, d8);
            
            byte[] d9 = new byte[device.DebugDPMRInfoLenTable[9]];
            d9[0] = 0x10;
            if (info.ContainsKey(0x09))
            {
                info.Remove(0x09);
            }
            info.Add(0x09, d9);
            
            byte[] d10 = new byte[device.DebugDPMRInfoLenTable[10]];
            d10[0] = 0x10;
            if (info.ContainsKey(0x0a))
            {
                info.Remove(0x0a);
            }
            info.Add(0x0a, d10);
		}

        /// <summary>
        /// 函数DebugNXDNBaseInfo_InitSet初始化NXDN调试基本参数信息。
        /// </summary>
        /// <param name="info">NXDN 基本参数信息。</param>
        private void DebugNXDNBaseInfo_InitSet(Dictionary<byte, byte[]> info)
        {
			// NXDN defaults write exactly the same key range and byte values as the DPMR method
			// above. Only the length source differs: DebugNXDNInfoLenTable. The two sets therefore
			// match in content but can differ in array length, and a change to one set's defaults
			// is not carried over to the other.
			byte[] d0 = new byte[device.DebugNXDNInfoLenTable[0]];
			d0[0] = 0x10;
			d0[1] = 0x00;
			d0[2] = 0x04;
			d0[3] = 0x00;
			if (info.ContainsKey(0x00))
			{
				info.Remove(0x00);
			}
			info.Add(0x00, d0);
			
			byte[] d1 = new byte[device.DebugNXDNInfoLenTable[1]];
			d1[0] = 0x08;
            d1[1] = 0x00;
            if (info.ContainsKey(0x01))
			{
				info.Remove(0x01);
			}
			info.Add(0x01, d1);
			
			byte[] d2 = new byte[device.DebugNXDNInfoLenTable[2]];
			d2[0] = 0x00;
            d2[1] = 0x00;
            if (info.ContainsKey(0x02))
			{
				info.Remove(0x02);
			}
			info.Add(0x02, d2);
			
			byte[] d3 = new byte[device.DebugNXDNInfoLenTable[3]];
			d3[0] = 0x08;
            d3[1] = 0x00;
            if (info.ContainsKey(0x03))
			{
				info.Remove(0x03);
			}
			info.Add(0x03, d3);
			
			byte[] d4 = new byte[device.DebugNXDNInfoLenTable[4]];
			d4[0] = 0x08;
            d4[1] = 0x00;
            if (info.ContainsKey(0x04))
			{
				info.Remove(0x04);
			}
			info.Add(0x04, d4);
			
			byte[] d5 = new byte[device.DebugNXDNInfoLenTable[5]];
			d5[0] = 0x08;
			if (info.ContainsKey(0x05))
			{
				info.Remove(0x05);
			}
			info.Add(0x05, d5);

            // This array is sized from DebugNXDNInfoLenTable[6], the NXDN table used by
            // the other items.
            byte[] d6 = new byte[device.DebugNXDNInfoLenTable[6]];
            d6[0] = 0x08;
            if (info.ContainsKey(0x06))
            {
                info.Remove(0x06);
            }
            info.Add(0x06, d6);

            byte[] d7 = new byte[device.DebugNXDNInfoLenTable[7]];
            d7[0] = 0x10;
            if (info.ContainsKey(0x07))
            {
                info.Remove(0x07);
            }
            info.Add(0x07, d7);
            
            byte[] d8 = new byte[device.DebugNXDNInfoLenTable[8]];
            d8[0] = 0x10;
            if (info.ContainsKey(0x08))
            {
                info.Remove(0x08);
            }
            info.Add(0x08, d8);
            
            byte[] d9 = new byte[device.DebugNXDNInfoLenTable[9]];
            d9[0] = 0x10;
            if (info.ContainsKey(0x09))
            {
                info.Remove(0x09);
            }
            info.Add(0x09, d9);
            
            byte[] d10 = new byte[device.DebugNXDNInfoLenTable[10]];
            d10[0] = 0x10;
            if (info.ContainsKey(0x0a))
            {
                info.Remove(0x0a);
            }
            info.Add(0x0a, d10);
		}
		
        /// <summary>
        /// 函数DebugAnalogBaseInfo_InitSet初始化调模调试基本参数信息。
        /// </summary>
        /// <param name="info">模拟基本参数信息。</param>
        private void DebugAnalogBaseInfo_InitSet(Dictionary<byte, byte[]> info)
        {
            // Analog defaults cover keys 0x00 through 0x1c, twenty-nine items. Each is sized from
            // DebugAnalogInfoLenTable at the same index, except item 0x01.
            byte[] d0 = new byte[device.DebugAnalogInfoLenTable[0]];
            d0[0] = 0x00;
            if (info.ContainsKey(0x00))
            {
                info.Remove(0x00);
            }
            info.Add(0x00, d0);

            // Item 0x01 is an 11-byte literal rather than an array sized from
            // DebugAnalogInfoLenTable[1], so its stored length is 11 whatever that table entry
            // holds. The common analog method uses the same literal for its key 0x01.
            byte[] d1 = new byte[] { 0x02, 0x08, 0x00, 0x10, 0x00, 0x10, 0x00, 0x10, 0x00, 0x08, 0x00 };
            if (info.ContainsKey(0x01))
            {
                info.Remove(0x01);
            }
            info.Add(0x01, d1);

            // Item 0x02 needs at least seven bytes and starts 3C 08 00 08 00 00 44. The common
            // analog method stores the same seven bytes under its key 0x02.
            byte[] d2 = new byte[device.DebugAnalogInfoLenTable[2]];
            d2[0] = 0x3c;
            d2[1] = 0x08;
            d2[2] = 0x00;
            d2[3] = 0x08;
            d2[4] = 0x00;
            d2[5] = 0x00;
            d2[6] = 0x44;
            if (info.ContainsKey(0x02))
            {
                info.Remove(0x02);
            }
            info.Add(0x02, d2);

            // Items 0x03 and 0x04 start with 0x08, and items 0x05 to 0x08 with 0x10, each from a
            // single written byte.
            byte[] d3 = new byte[device.DebugAnalogInfoLenTable[3]];
            d3[0] = 0x08;
            if (info.ContainsKey(0x03))
            {
                info.Remove(0x03);
            }
            info.Add(0x03, d3);

            byte[] d4 = new byte[device.DebugAnalogInfoLenTable[4]];
            d4[0] = 0x08;
            if (info.ContainsKey(0x04))
            {
                info.Remove(0x04);
            }
            info.Add(0x04, d4);

            byte[] d5 = new byte[device.DebugAnalogInfoLenTable[5]];
            d5[0] = 0x10;
            if (info.ContainsKey(0x05))
            {
                info.Remove(0x05);
            }
            info.Add(0x05, d5);

            byte[] d6 = new byte[device.DebugAnalogInfoLenTable[6]];
            d6[0] = 0x10;
            if (info.ContainsKey(0x06))
            {
                info.Remove(0x06);
            }
            info.Add(0x06, d6);

            byte[] d7 = new byte[device.DebugAnalogInfoLenTable[7]];
            d7[0] = 0x10;
            if (info.ContainsKey(0x07))
            {
                info.Remove(0x07);
            }
            info.Add(0x07, d7);

            byte[] d8 = new byte[device.DebugAnalogInfoLenTable[8]];
            d8[0] = 0x10;
            if (info.ContainsKey(0x08))
            {
                info.Remove(0x08);
            }
            info.Add(0x08, d8);

            // Items 0x09 through 0x0f, plus 0x12 and 0x13, end up all zero. The single explicit
            // zero write only requires each table entry to be at least 1.
            byte[] d9 = new byte[device.DebugAnalogInfoLenTable[9]];
            d9[0] = 0x00;
            if (info.ContainsKey(0x09))
            {
                info.Remove(0x09);
            }
            info.Add(0x09, d9);


            byte[] d10 = new byte[device.DebugAnalogInfoLenTable[10]];
            d10[0] = 0x00;
            if (info.ContainsKey(0x0a))
            {
                info.Remove(0x0a);
            }
            info.Add(0x0a, d10);

            byte[] d11 = new byte[device.DebugAnalogInfoLenTable[11]];
            d11[0] = 0x00;
            if (info.ContainsKey(0x0b))
            {
                info.Remove(0x0b);
            }
            info.Add(0x0b, d11);

            byte[] d12 = new byte[device.DebugAnalogInfoLenTable[12]];
            d12[0] = 0x00;
            if (info.ContainsKey(0x0c))
            {
                info.Remove(0x0c);
            }
            info.Add(0x0c, d12);

            byte[] d13 = new byte[device.DebugAnalogInfoLenTable[13]];
            d13[0] = 0x00;
            if (info.ContainsKey(0x0d))
            {
                info.Remove(0x0d);
            }
            info.Add(0x0d, d13);

            byte[] d14 = new byte[device.DebugAnalogInfoLenTable[14]];
            d14[0] = 0x00;
            if (info.ContainsKey(0x0e))
            {
                info.Remove(0x0e);
            }
            info.Add(0x0e, d14);

            byte[] d15 = new byte[device.DebugAnalogInfoLenTable[15]];
            d15[0] = 0x00;
            if (info.ContainsKey(0x0f))
            {
                info.Remove(0x0f);
            }
            info.Add(0x0f, d15);

            // The twelve zero writes require DebugAnalogInfoLenTable[16] to be at least 12, but
            // otherwise leave the array exactly as allocated. The same holds for item 0x11 below.
            byte[] d16 = new byte[device.DebugAnalogInfoLenTable[16]];
            d16[0] = 0x00;
            d16[1] = 0x00;
            d16[2] = 0x00;
            d16[3] = 0x00;
            d16[4] = 0x00;
            d16[5] = 0x00;
            d16[6] = 0x00;
            d16[7] = 0x00;
            d16[8] = 0x00;
            d16[9] = 0x00;
            d16[10] = 0x00;
            d16[11] = 0x00;
            if (info.ContainsKey(0x10))
            {
                info.Remove(0x10);
            }
            info.Add(0x10, d16);

            byte[] d17 = new byte[device.DebugAnalogInfoLenTable[17]];
            d17[0] = 0x00;
            d17[1] = 0x00;
            d17[2] = 0x00;
            d17[3] = 0x00;
            d17[4] = 0x00;
            d17[5] = 0x00;
            d17[6] = 0x00;
            d17[7] = 0x00;
            d17[8] = 0x00;
            d17[9] = 0x00;
            d17[10] = 0x00;
            d17[11] = 0x00;
            if (info.ContainsKey(0x11))
            {
                info.Remove(0x11);
            }
            info.Add(0x11, d17);

            byte[] d18 = new byte[device.DebugAnalogInfoLenTable[18]];
            d18[0] = 0x00;
            if (info.ContainsKey(0x12))
            {
                info.Remove(0x12);
            }
            info.Add(0x12, d18);

            byte[] d19 = new byte[device.DebugAnalogInfoLenTable[19]];
            d19[0] = 0x00;
            if (info.ContainsKey(0x13))
            {
                info.Remove(0x13);
            }
            info.Add(0x13, d19);

            // The integer is stored as two bytes, high byte first. 1600 is 0x0640, so d20 becomes
            // 06 40. Item 0x15 does the same with 800 (0x0320), giving 03 20.
            int i20 = 1600;
            byte[] d20 = new byte[device.DebugAnalogInfoLenTable[20]];
            d20[0] = (byte)(i20 >> 8);
            d20[1] = (byte)(i20 & 0xff);
            if (info.ContainsKey(0x14))
            {
                info.Remove(0x14);
            }
            info.Add(0x14, d20);

            int i21 = 800;
            byte[] d21 = new byte[device.DebugAnalogInfoLenTable[21]];
            d21[0] = (byte)(i21 >> 8);
            d21[1] = (byte)(i21 & 0xff);
            if (info.ContainsKey(0x15))
            {
                info.Remove(0x15);
            }
            info.Add(0x15, d21);

            // Item 0x16 starts with 0x1C.
            byte[] d22 = new byte[device.DebugAnalogInfoLenTable[22]];
            d22[0] = 0x1c;
            if (info.ContainsKey(0x16))
            {
                info.Remove(0x16);
            }
            info.Add(0x16, d22);

            // Items 0x17 and 0x18, and later 0x1a and 0x1b, get no writes at all. They are
            // all-zero arrays of the table length and, unlike the other items, allow a table
            // length of zero.
            byte[] d23 = new byte[device.DebugAnalogInfoLenTable[23]];
            if (info.ContainsKey(0x17))
            {
                info.Remove(0x17);
            }
            info.Add(0x17, d23);

            byte[] d24 = new byte[device.DebugAnalogInfoLenTable[24]];
            if (info.ContainsKey(0x18))
            {
                info.Remove(0x18);
            }
            info.Add(0x18, d24);

            // 1650 is 0x0672, so item 0x19 starts 06 72 using the same high-byte-first split.
            int i25 = 1650;
            byte[] d25 = new byte[device.DebugAnalogInfoLenTable[25]];
            d25[0] = (byte)(i25 >> 8);
            d25[1] = (byte)(i25 & 0xff);
            if (info.ContainsKey(0x19))
            {
                info.Remove(0x19);
            }
            info.Add(0x19, d25);

            byte[] d26 = new byte[device.DebugAnalogInfoLenTable[26]];
            if (info.ContainsKey(0x1a))
            {
                info.Remove(0x1a);
            }
            info.Add(0x1a, d26);

            byte[] d27 = new byte[device.DebugAnalogInfoLenTable[27]];
            if (info.ContainsKey(0x1b))
            {
                info.Remove(0x1b);
            }
            info.Add(0x1b, d27);

            // Item 0x1c, the last analog item, starts with 0x3C.
            byte[] d28 = new byte[device.DebugAnalogInfoLenTable[28]];
            d28[0] = 0x3c;
            if (info.ContainsKey(0x1c))
            {
                info.Remove(0x1c);
            }
            info.Add(0x1c, d28);
        }
		
        /// <summary>
        /// 函数DebugAnalogcommonBaseInfo_InitSet初始化调模调试基本参数信息。
        /// </summary>
        /// <param name="info">模拟基本参数信息。</param>
        private void DebugAnalogcommonBaseInfo_InitSet(Dictionary<byte, byte[]> info)
        {
            // The common analog set reads its lengths from DebugExtrfAnalogInfoLenTable and covers
            // keys 0x00 through 0x19, twenty-six items. Keys 0x00 to 0x0a repeat the first eleven
            // analog defaults, including the fixed 11-byte literal for 0x01. From 0x0b onward the
            // same key numbers get different default values than in DebugAnalogBaseInfo_InitSet.
            byte[] d0 = new byte[device.DebugExtrfAnalogInfoLenTable[0]];
            d0[0] = 0x00;
            if (info.ContainsKey(0x00))
            {
                info.Remove(0x00);
            }
            info.Add(0x00, d0);

            byte[] d1 = new byte[] { 0x02, 0x08, 0x00, 0x10, 0x00, 0x10, 0x00, 0x10, 0x00, 0x08, 0x00 };
            if (info.ContainsKey(0x01))
            {
                info.Remove(0x01);
            }
            info.Add(0x01, d1);

            byte[] d2 = new byte[device.DebugExtrfAnalogInfoLenTable[2]];
            d2[0] = 0x3c;
            d2[1] = 0x08;
            d2[2] = 0x00;
            d2[3] = 0x08;
            d2[4] = 0x00;
            d2[5] = 0x00;
            d2[6] = 0x44;
            if (info.ContainsKey(0x02))
            {
                info.Remove(0x02);
            }
            info.Add(0x02, d2);

            byte[] d3 = new byte[device.DebugExtrfAnalogInfoLenTable[3]];
            d3[0] = 0x08;
            if (info.ContainsKey(0x03))
            {
                info.Remove(0x03);
            }
            info.Add(0x03, d3);

            byte[] d4 = new byte[device.DebugExtrfAnalogInfoLenTable[4]];
            d4[0] = 0x08;
            if (info.ContainsKey(0x04))
            {
                info.Remove(0x04);
            }
            info.Add(0x04, d4);

            byte[] d5 = new byte[device.DebugExtrfAnalogInfoLenTable[5]];
            d5[0] = 0x10;
            if (info.ContainsKey(0x05))
            {
                info.Remove(0x05);
            }
            info.Add(0x05, d5);

            byte[] d6 = new byte[device.DebugExtrfAnalogInfoLenTable[6]];
            d6[0] = 0x10;
            if (info.ContainsKey(0x06))
            {
                info.Remove(0x06);
            }
            info.Add(0x06, d6);

            byte[] d7 = new byte[device.DebugExtrfAnalogInfoLenTable[7]];
            d7[0] = 0x10;
            if (info.ContainsKey(0x07))
            {
                info.Remove(0x07);
            }
            info.Add(0x07, d7);

            byte[] d8 = new byte[device.DebugExtrfAnalogInfoLenTable[8]];
            d8[0] = 0x10;
            if (info.ContainsKey(0x08))
            {
                info.Remove(0x08);
            }
            info.Add(0x08, d8);

            byte[] d9 = new byte[device.DebugExtrfAnalogInfoLenTable[9]];
            d9[0] = 0x00;
            if (info.ContainsKey(0x09))
            {
                info.Remove(0x09);
            }
            info.Add(0x09, d9);


            byte[] d10 = new byte[device.DebugExtrfAnalogInfoLenTable[10]];
            d10[0] = 0x00;
            if (info.ContainsKey(0x0a))
            {
                info.Remove(0x0a);
            }
            info.Add(0x0a, d10);

            // As in the analog set, 1600 splits high byte first into 06 40, and 800 into 03 20 for
            // item 0x0c. Here, though, the two values land on keys 0x0b and 0x0c instead of 0x14
            // and 0x15.
            int i11 = 1600;
            byte[] d11 = new byte[device.DebugExtrfAnalogInfoLenTable[11]];
            d11[0] = (byte)(i11 >> 8);
            d11[1] = (byte)(i11 & 0xff);
            if (info.ContainsKey(0x0b))
            {
                info.Remove(0x0b);
            }
            info.Add(0x0b, d11);

            int i12 = 800;
            byte[] d12 = new byte[device.DebugExtrfAnalogInfoLenTable[12]];
            d12[0] = (byte)(i12 >> 8);
            d12[1] = (byte)(i12 & 0xff);
            if (info.ContainsKey(0x0c))
            {
                info.Remove(0x0c);
            }
            info.Add(0x0c, d12);

            // Items 0x0d and 0x0e each need at least two bytes and start 08 00.
            byte[] d13 = new byte[device.DebugExtrfAnalogInfoLenTable[13]];
            d13[0] = 0x08;
            d13[1] = 0x00;
            if (info.ContainsKey(0x0d))
            {
                info.Remove(0x0d);
            }
            info.Add(0x0d, d13);

            byte[] d14 = new byte[device.DebugExtrfAnalogInfoLenTable[14]];
            d14[0] = 0x08;
            d14[1] = 0x00;
            if (info.ContainsKey(0x0e))
            {
                info.Remove(0x0e);
            }
            info.Add(0x0e, d14);

            // Item 0x0f repeats the pair 08 00 five times, so its table entry must be at least 10.
            // Items 0x17 and 0x19 use the same ten-byte pattern.
            byte[] d15 = new byte[device.DebugExtrfAnalogInfoLenTable[15]];
            d15[0] = 0x08;
            d15[1] = 0x00;
            d15[2] = 0x08;
            d15[3] = 0x00;
            d15[4] = 0x08;
            d15[5] = 0x00;
            d15[6] = 0x08;
            d15[7] = 0x00;
            d15[8] = 0x08;
            d15[9] = 0x00;
            if (info.ContainsKey(0x0f))
            {
                info.Remove(0x0f);
            }
            info.Add(0x0f, d15);

            // Items 0x10 to 0x13 alternate single leading bytes: 0x0A, 0x14, 0x0A, 0x14.
            byte[] d16 = new byte[device.DebugExtrfAnalogInfoLenTable[16]];
            d16[0] = 0x0a;
            if (info.ContainsKey(0x10))
            {
                info.Remove(0x10);
            }
            info.Add(0x10, d16);

            byte[] d17 = new byte[device.DebugExtrfAnalogInfoLenTable[17]];
            d17[0] = 0x14;
            if (info.ContainsKey(0x11))
            {
                info.Remove(0x11);
            }
            info.Add(0x11, d17);

            byte[] d18 = new byte[device.DebugExtrfAnalogInfoLenTable[18]];
            d18[0] = 0x0a;
            if (info.ContainsKey(0x12))
            {
                info.Remove(0x12);
            }
            info.Add(0x12, d18);

            byte[] d19 = new byte[device.DebugExtrfAnalogInfoLenTable[19]];
            d19[0] = 0x14;
            if (info.ContainsKey(0x13))
            {
                info.Remove(0x13);
            }
            info.Add(0x13, d19);

            // Items 0x14 and 0x15 receive no writes and stay all zero, so their table entries may
            // be zero.
            byte[] d20 = new byte[device.DebugExtrfAnalogInfoLenTable[20]];
            if (info.ContainsKey(0x14))
            {
                info.Remove(0x14);
            }
            info.Add(0x14, d20);

            byte[] d21 = new byte[device.DebugExtrfAnalogInfoLenTable[21]];
            if (info.ContainsKey(0x15))
            {
                info.Remove(0x15);
            }
            info.Add(0x15, d21);

            // Item 0x16 starts with 0x3C, the value the analog set gives its last item 0x1c.
            byte[] d22 = new byte[device.DebugExtrfAnalogInfoLenTable[22]];
            d22[0] = 0x3c;
            if (info.ContainsKey(0x16))
            {
                info.Remove(0x16);
            }
            info.Add(0x16, d22);

            byte[] d23 = new byte[device.DebugExtrfAnalogInfoLenTable[23]];
            d23[0] = 0x08;
            d23[1] = 0x00;
            d23[2] = 0x08;
            d23[3] = 0x00;
            d23[4] = 0x08;
            d23[5] = 0x00;
            d23[6] = 0x08;
            d23[7] = 0x00;
            d23[8] = 0x08;
            d23[9] = 0x00;
            if (info.ContainsKey(0x17))
            {
                info.Remove(0x17);
            }
            info.Add(0x17, d23);

            // The same value is written five times, high byte then low byte, so the first ten
            // bytes of item 0x18 read 03 20 03 20 03 20 03 20 03 20. This requires a table entry
            // of at least 10.
            int i24 = 800;
            byte[] d24 = new byte[device.DebugExtrfAnalogInfoLenTable[24]];
            d24[0] = (byte)(i24 >> 8);
            d24[1] = (byte)(i24 & 0xff);
            d24[2] = (byte)(i24 >> 8);
            d24[3] = (byte)(i24 & 0xff);
            d24[4] = (byte)(i24 >> 8);
            d24[5] = (byte)(i24 & 0xff);
            d24[6] = (byte)(i24 >> 8);
            d24[7] = (byte)(i24 & 0xff);
            d24[8] = (byte)(i24 >> 8);
            d24[9] = (byte)(i24 & 0xff);
            if (info.ContainsKey(0x18))
            {
                info.Remove(0x18);
            }
            info.Add(0x18, d24);

            // Item 0x19 is the last common analog item and ends the method. Any entries with
            // higher keys already in the dictionary are left untouched.
            byte[] d25 = new byte[device.DebugExtrfAnalogInfoLenTable[25]];
            d25[0] = 0x08;
            d25[1] = 0x00;
            d25[2] = 0x08;
            d25[3] = 0x00;
            d25[4] = 0x08;
            d25[5] = 0x00;
            d25[6] = 0x08;
            d25[7] = 0x00;
            d25[8] = 0x08;
            d25[9] = 0x00;
            if (info.ContainsKey(0x19))
            {
                info.Remove(0x19);
            }
            info.Add(0x19, d25);
        }
    }
}
