/*
 * Fills two caller-supplied dictionaries, each keyed by a byte, with default byte payloads that
 * serve as the starting state for a base-station debug analog table and a module setup table. Most
 * entries are newly allocated arrays whose length comes from a per-key length table on the shared
 * device object. Only the leading bytes are written, so the rest of each array stays zero. Every
 * key written here is replaced rather than merged: any existing entry is removed before the new
 * array is added, and keys these methods never write keep whatever the dictionary already held.
 * The analog method also reads the transmit-frequency spinner's limits from the form. The module
 * method may rewrite the device's length for key 0 before using it. Both the device tables and the
 * form controls must therefore be ready before either method is called.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Rebuilds keys 0 through 68 of the debug analog map, 69 keys in all, in ascending order.
        /// For each key it allocates a zeroed array sized by device.DebugBSExtrfAnalogInfoLenTable
        /// for that key, except keys 11, 33 and 34, whose sizes are fixed here. It writes the
        /// leading default bytes and stores the array under the same key. Every indexed write needs
        /// the table length to exceed that index. A shorter length throws IndexOutOfRangeException
        /// partway through, leaving earlier keys already replaced and later keys still holding
        /// their previous arrays.
        /// </summary>
        private void BSDebugAnalogcommonBaseInfo_InitSet(Dictionary<byte, byte[]> info)
        {
            ///用于调试大参数单元 宏除,用作打开时的初始化设置全局调试信息的基本结构设置以及信息;
            byte[] ChnPwrDet_AD_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)0]];
            // The index-0 write is the first access to this array, so a table length of zero for
            // key 0 fails here, before info has been modified at all; with any positive length,
            // byte 0 becomes 2 and the rest stay zero.
            ChnPwrDet_AD_Vol[0] = 2;   //信道板前向检波模拟电压;
            // Dictionary.Add throws ArgumentException when the key already exists, so removing
            // first turns each add into an overwrite. This remove-then-add pair repeats for every
            // key below and is what lets the method run again on a dictionary it has already
            // filled.
            if (info.ContainsKey(0))
            {
                info.Remove(0);
            }
            info.Add(0, ChnPwrDet_AD_Vol);

            byte[] RF_Main_RSSI_ADC_AD_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)1]];
            // Key 1 writes indices 0 to 6, so its table length must be at least 7; any bytes
            // beyond index 6 remain zero from allocation.
            RF_Main_RSSI_ADC_AD_Vol[0] = 0x3c;
            RF_Main_RSSI_ADC_AD_Vol[1] = 8;
            RF_Main_RSSI_ADC_AD_Vol[2] = 0;   //射频主板射频接收强度模拟电压;
            RF_Main_RSSI_ADC_AD_Vol[3] = 8 ;
            RF_Main_RSSI_ADC_AD_Vol[4] = 0;
            RF_Main_RSSI_ADC_AD_Vol[5] = (byte)(0);
            RF_Main_RSSI_ADC_AD_Vol[6] = 68;
            // Key 1 is stored only after all seven writes succeed, so a too-short length for key 1
            // leaves key 0 updated but key 1 unchanged.
            if (info.ContainsKey(1))
            {
                info.Remove(1);
            }
            info.Add(1, RF_Main_RSSI_ADC_AD_Vol);

            byte[] RF_Main_PwrDet_POUT_AD_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)2]];
            // Keys 2, 3 and 4 share one layout: 18 bytes written, with 0x08 at every even index
            // from 0 to 16 and 0x00 at every odd index from 1 to 17. Each of their table lengths
            // must therefore be at least 18.
            RF_Main_PwrDet_POUT_AD_Vol[0] = 0x08;   //射频主板射频发射功率探测模拟电压;
            RF_Main_PwrDet_POUT_AD_Vol[1] = 0x00;
            RF_Main_PwrDet_POUT_AD_Vol[2] = 0x08;
            RF_Main_PwrDet_POUT_AD_Vol[3] = 0x00;
            RF_Main_PwrDet_POUT_AD_Vol[4] = 0x08;
            RF_Main_PwrDet_POUT_AD_Vol[5] = 0x00;
            RF_Main_PwrDet_POUT_AD_Vol[6] = 0x08;
            RF_Main_PwrDet_POUT_AD_Vol[7] = 0x00;
            RF_Main_PwrDet_POUT_AD_Vol[8] = 0x08;
            RF_Main_PwrDet_POUT_AD_Vol[9] = 0x00;
            RF_Main_PwrDet_POUT_AD_Vol[10] = 0x08;
            RF_Main_PwrDet_POUT_AD_Vol[11] = 0x00;
            RF_Main_PwrDet_POUT_AD_Vol[12] = 0x08;
            RF_Main_PwrDet_POUT_AD_Vol[13] = 0x00;
            RF_Main_PwrDet_POUT_AD_Vol[14] = 0x08;
            RF_Main_PwrDet_POUT_AD_Vol[15] = 0x00;
            RF_Main_PwrDet_POUT_AD_Vol[16] = 0x08;
            RF_Main_PwrDet_POUT_AD_Vol[17] = 0x00;
            if (info.ContainsKey(2))
            {
                info.Remove(2);
            }
            info.Add(2, RF_Main_PwrDet_POUT_AD_Vol);

            byte[] RF_Main_PwrDet_VSWR_AD_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)3]];
            // Same 18-byte even/odd pattern as key 2, but written into its own array, so a later
            // edit to one key's bytes leaves the other key's bytes as they are.
            RF_Main_PwrDet_VSWR_AD_Vol[0] = 0x08;   //射频主板射频质量探测模拟电压;
            RF_Main_PwrDet_VSWR_AD_Vol[1] = 0x00;
            RF_Main_PwrDet_VSWR_AD_Vol[2] = 0x08;
            RF_Main_PwrDet_VSWR_AD_Vol[3] = 0x00;
            RF_Main_PwrDet_VSWR_AD_Vol[4] = 0x08;
            RF_Main_PwrDet_VSWR_AD_Vol[5] = 0x00;
            RF_Main_PwrDet_VSWR_AD_Vol[6] = 0x08;
            RF_Main_PwrDet_VSWR_AD_Vol[7] = 0x00;
            RF_Main_PwrDet_VSWR_AD_Vol[8] = 0x08;
            RF_Main_PwrDet_VSWR_AD_Vol[9] = 0x00;
            RF_Main_PwrDet_VSWR_AD_Vol[10] = 0x08;
            RF_Main_PwrDet_VSWR_AD_Vol[11] = 0x00;
            RF_Main_PwrDet_VSWR_AD_Vol[12] = 0x08;
            RF_Main_PwrDet_VSWR_AD_Vol[13] = 0x00;
            RF_Main_PwrDet_VSWR_AD_Vol[14] = 0x08;
            RF_Main_PwrDet_VSWR_AD_Vol[15] = 0x00;
            RF_Main_PwrDet_VSWR_AD_Vol[16] = 0x08;
            RF_Main_PwrDet_VSWR_AD_Vol[17] = 0x00;
            if (info.ContainsKey(3))
            {
                info.Remove(3);
            }
            info.Add(3, RF_Main_PwrDet_VSWR_AD_Vol);

            ///射频主板发射温度;
            byte[] RF_Main_Temp_AD_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)4]];
            // Key 4 repeats the 18-byte pattern of keys 2 and 3 and carries the same minimum
            // length of 18.
            RF_Main_Temp_AD_Vol[0] = 0x08;  //射频主板发射温度模拟电压;
            RF_Main_Temp_AD_Vol[1] = 0x00;
            RF_Main_Temp_AD_Vol[2] = 0x08;
            RF_Main_Temp_AD_Vol[3] = 0x00;
            RF_Main_Temp_AD_Vol[4] = 0x08;
            RF_Main_Temp_AD_Vol[5] = 0x00;
            RF_Main_Temp_AD_Vol[6] = 0x08;
            RF_Main_Temp_AD_Vol[7] = 0x00;
            RF_Main_Temp_AD_Vol[8] = 0x08;
            RF_Main_Temp_AD_Vol[9] = 0x00;
            RF_Main_Temp_AD_Vol[10] = 0x08;
            RF_Main_Temp_AD_Vol[11] = 0x00;
            RF_Main_Temp_AD_Vol[12] = 0x08;
            RF_Main_Temp_AD_Vol[13] = 0x00;
            RF_Main_Temp_AD_Vol[14] = 0x08;
            RF_Main_Temp_AD_Vol[15] = 0x00;
            RF_Main_Temp_AD_Vol[16] = 0x08;
            RF_Main_Temp_AD_Vol[17] = 0x00;
            if (info.ContainsKey(4))
            {
                info.Remove(4);
            }
            info.Add(4, RF_Main_Temp_AD_Vol);

            ///射频主板射频波段高压设置;
            byte[] RF_Main_CH1833_Table_1833_nH1_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)5]];
            // Keys 5 and 6 each write the two-byte pair 0x08, 0x00, so their table lengths must be
            // at least 2.
            RF_Main_CH1833_Table_1833_nH1_Vol[0] = 0x08;   //射频主板射频波段高压设置;
            RF_Main_CH1833_Table_1833_nH1_Vol[1] = 0x00;
            if (info.ContainsKey(5))
            {
                info.Remove(5);
            }
            info.Add(5, RF_Main_CH1833_Table_1833_nH1_Vol);

            byte[] RF_Main_CH1461_Table_1461_nH1_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)6]];
            RF_Main_CH1461_Table_1461_nH1_Vol[0] = 0x08;       //射频主板射频波段高压设置;
            RF_Main_CH1461_Table_1461_nH1_Vol[1] = 0x00;
            if (info.ContainsKey(6))
            {
                info.Remove(6);
            }
            info.Add(6, RF_Main_CH1461_Table_1461_nH1_Vol);

            byte[] RF_Main_CH1180_Table_1180_nH1_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)7]];
            // Key 7 only writes a zero at index 0, which the new array already holds, so its
            // contents are all zero; the write still requires a length of at least 1.
            RF_Main_CH1180_Table_1180_nH1_Vol[0] = 0x00;  //射频主板射频波段高压设置;
            if (info.ContainsKey(7))
            {
                info.Remove(7);
            }
            info.Add(7, RF_Main_CH1180_Table_1180_nH1_Vol);

            byte[] RF_Main_CH1668_Table_1668_nH1_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)8]];
            // Key 8 writes zeros at indices 0 and 1, so like key 7 it ends up all zero, but it
            // needs a length of at least 2.
            RF_Main_CH1668_Table_1668_nH1_Vol[0] = 0x00; //射频主板射频波段高压设置;
            RF_Main_CH1668_Table_1668_nH1_Vol[1] = 0x00;
            if (info.ContainsKey(8))
            {
                info.Remove(8);
            }
            info.Add(8, RF_Main_CH1668_Table_1668_nH1_Vol);

            byte[] RF_Main_CH2576_Table_2576_nH1_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)9]];
            // Key 9 writes four bytes, 0x10, 0, 4, 0, so its table length must be at least 4.
            RF_Main_CH2576_Table_2576_nH1_Vol[0] = 0x10; //射频主板射频波段高压设置;
            RF_Main_CH2576_Table_2576_nH1_Vol[1] = 0;
            RF_Main_CH2576_Table_2576_nH1_Vol[2] = 4;
            RF_Main_CH2576_Table_2576_nH1_Vol[3] = 0;
            if (info.ContainsKey(9))
            {
                info.Remove(9);
            }
            info.Add(9, RF_Main_CH2576_Table_2576_nH1_Vol);

            byte[] RF_Main_CH2401_Table_2401_nH1_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)10]];
            // Key 10 sets only byte 0 to 4 and needs a length of at least 1.
            RF_Main_CH2401_Table_2401_nH1_Vol[0] = 4;//射频主板射频波段高压设置;
            if (info.ContainsKey(10))
            {
                info.Remove(10);
            }
            info.Add(10, RF_Main_CH2401_Table_2401_nH1_Vol);

            // Key 11 does not use the length table and always holds exactly 8 bytes. Bytes 0 to 3
            // hold the transmit-frequency spinner's Minimum and bytes 4 to 7 hold its Maximum,
            // each most significant byte first.
            byte[] DownloadFreq_Range = new byte[8];     //用于打开硬件后的频点范围设置
            // Casting the spinner's decimal Minimum to int drops any fractional part and throws
            // OverflowException if the value lies outside the int range.
            int low_freq = (int)numericUpDown_bsbaseinfo_txfreq.Minimum;
            // Each byte is isolated by masking and then shifting down. For example, a Minimum of
            // 100000000 is 0x05F5E100, which gives 0x05, 0xF5, 0xE1 and 0x00 in indices 0 to 3.
            DownloadFreq_Range[0] = (byte)((low_freq & 0xFF000000)>> 24);
            DownloadFreq_Range[1] = (byte)((low_freq & 0xFF0000) >> 16);
            DownloadFreq_Range[2] = (byte)((low_freq & 0xFF00) >> 8);
            DownloadFreq_Range[3] = (byte)(low_freq & 0xFF);

            // Maximum is packed the same way into indices 4 to 7, so a reader recovers each limit
            // by reassembling its 4-byte group in big-endian order.
            int haigh_freq = (int)numericUpDown_bsbaseinfo_txfreq.Maximum;
            DownloadFreq_Range[4] = (byte)((haigh_freq & 0xff000000) >> 24);
            DownloadFreq_Range[5] = (byte)((haigh_freq & 0xff0000) >> 16);
            DownloadFreq_Range[6] = (byte)((haigh_freq & 0xff00) >> 8);
            DownloadFreq_Range[7] = (byte)(haigh_freq & 0xff);

            // A fresh array is built on each call, so key 11 reflects the spinner limits at the
            // moment of this call; later changes to those limits are not seen until the method
            // runs again.
            if (info.ContainsKey(11))
            {
                info.Remove(11);
            }
            info.Add(11, DownloadFreq_Range);

            byte[] TxMolePwr = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)12]];
            // Key 12 sets only byte 0 to 0x04 and needs a table length of at least 1.
            TxMolePwr[0] = 0x04;
            if (info.ContainsKey(12))
            {
                info.Remove(12);
            }
            info.Add(12, TxMolePwr);

            byte[] RF_Main_DelayTable_SubBoard_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)13]];
            // Keys 13 and 14 write only a zero at index 0, so both arrays are entirely zero; the
            // write still fails if a table length is 0.
            RF_Main_DelayTable_SubBoard_Vol[0] = 0x00;     //射频主板延迟功能表;
            if (info.ContainsKey(13))
            {
                info.Remove(13);
            }
            info.Add(13, RF_Main_DelayTable_SubBoard_Vol);

            byte[] RF_Main_DelayTable_SubBoard_SetVol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)14]];
            RF_Main_DelayTable_SubBoard_SetVol[0] = 0x00;   //射频主板延迟功能表设置值;
            if (info.ContainsKey(14))
            {
                info.Remove(14);
            }
            info.Add(14, RF_Main_DelayTable_SubBoard_SetVol);

            byte[] RF_Main_CH1833_Table_SubBoard_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)15]];
            // Keys 15 through 20 form a run of six one-write entries that are all zero, each sized
            // by its own table length, which must be at least 1.
            RF_Main_CH1833_Table_SubBoard_Vol[0] = 0x00;    //射频主板射频波段子板电压设置;
            if (info.ContainsKey(15))
            {
                info.Remove(15);
            }
            info.Add(15, RF_Main_CH1833_Table_SubBoard_Vol);

            byte[] RF_Main_CH1461_Table_SubBoard_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)16]];
            RF_Main_CH1461_Table_SubBoard_Vol[0] = 0x00;         //射频主板射频波段子板电压设置;
            if (info.ContainsKey(16))
            {
                info.Remove(16);
            }
            info.Add(16, RF_Main_CH1461_Table_SubBoard_Vol);

            byte[] RF_Main_CH1180_Table_SubBoard_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)17]];
            RF_Main_CH1180_Table_SubBoard_Vol[0] = 0x00;     //射频主板射频波段子板电压设置;
            if (info.ContainsKey(17))
            {
                info.Remove(17);
            }
            info.Add(17, RF_Main_CH1180_Table_SubBoard_Vol);

            byte[] RF_Main_CH1668_Table_SubBoard_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)18]];
            RF_Main_CH1668_Table_SubBoard_Vol[0] = 0x00;   //射频主板射频波段子板电压设置;
            if (info.ContainsKey(18))
            {
                info.Remove(18);
            }
            info.Add(18, RF_Main_CH1668_Table_SubBoard_Vol);

            byte[] RF_Main_CH2576_Table_SubBoard_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)19]];
            RF_Main_CH2576_Table_SubBoard_Vol[0] = 0x00;   //射频主板射频波段子板电压设置;
            if (info.ContainsKey(19))
            {
                info.Remove(19);
            }
            info.Add(19, RF_Main_CH2576_Table_SubBoard_Vol);

            byte[] RF_Main_CH2401_Table_SubBoard_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)20]];
            RF_Main_CH2401_Table_SubBoard_Vol[0] = 0x00;      //射频主板射频波段子板电压设置;
            if (info.ContainsKey(20))
            {
                info.Remove(20);
            }
            info.Add(20, RF_Main_CH2401_Table_SubBoard_Vol);

            byte[] RF_Main_CH1833_Table_Temp_ADSubVol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)21]];
            // Keys 21 through 26 set only byte 0. It is 0x08 for keys 21 and 22 and 0x10 for keys
            // 23 to 26; all other bytes stay zero.
            RF_Main_CH1833_Table_Temp_ADSubVol[0] = 0x08;        //射频主板射频波段温度电压设置;
            if (info.ContainsKey(21))
            {
                info.Remove(21);
            }
            info.Add(21, RF_Main_CH1833_Table_Temp_ADSubVol);

            byte[] RF_Main_CH1461_Table_Temp_ADSubVol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)22]];
            RF_Main_CH1461_Table_Temp_ADSubVol[0] = 0x08;      //射频主板射频波段温度电压设置;
            if (info.ContainsKey(22))
            {
                info.Remove(22);
            }
            info.Add(22, RF_Main_CH1461_Table_Temp_ADSubVol);

            byte[] RF_Main_CH1180_Table_Temp_ADSubVol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)23]];
            RF_Main_CH1180_Table_Temp_ADSubVol[0] = 0x10;    //射频主板射频波段温度电压设置;
            if (info.ContainsKey(23))
            {
                info.Remove(23);
            }
            info.Add(23, RF_Main_CH1180_Table_Temp_ADSubVol);

            byte[] RF_Main_CH1668_Table_Temp_ADSubVol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)24]];
            RF_Main_CH1668_Table_Temp_ADSubVol[0] = 0x10; //射频主板射频波段温度电压设置;
            if (info.ContainsKey(24))
            {
                info.Remove(24);
            }
            info.Add(24, RF_Main_CH1668_Table_Temp_ADSubVol);

            byte[] RF_Main_CH2576_Table_Temp_ADSubVol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)25]];
            RF_Main_CH2576_Table_Temp_ADSubVol[0] = 0x10;    //射频主板射频波段温度电压设置;
            if (info.ContainsKey(25))
            {
                info.Remove(25);
            }
            info.Add(25, RF_Main_CH2576_Table_Temp_ADSubVol);

            byte[] RF_Main_CH2401_Table_Temp_ADSubVol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)26]];
            RF_Main_CH2401_Table_Temp_ADSubVol[0] = 0x10;       //射频主板射频波段温度电压设置;
            if (info.ContainsKey(26))
            {
                info.Remove(26);
            }
            info.Add(26, RF_Main_CH2401_Table_Temp_ADSubVol);

            byte[] RF_Main_CH1833_TablePaTem_DA_POUT_SET_VOL = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)27]];
            // Keys 27 through 32 follow the same split as keys 21 to 26: byte 0 is 0x08 for the
            // first two and 0x10 for the next four.
            RF_Main_CH1833_TablePaTem_DA_POUT_SET_VOL[0] = 0x08;   // [8]射频主板射频波段PA温度DA输出设定; 
            if (info.ContainsKey(27))
            {
                info.Remove(27);
            }
            info.Add(27, RF_Main_CH1833_TablePaTem_DA_POUT_SET_VOL);

            byte[] RF_Main_CH1461_TablePaTem_DA_POUT_SET_VOL = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)28]];
            RF_Main_CH1461_TablePaTem_DA_POUT_SET_VOL[0] = 0x08;      //射频主板射频波段PA温度DA输出设定;
            if (info.ContainsKey(28))
            {
                info.Remove(28);
            }
            info.Add(28, RF_Main_CH1461_TablePaTem_DA_POUT_SET_VOL);

            byte[] RF_Main_CH1180_TablePaTem_DA_POUT_SET_VOL = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)29]];
            RF_Main_CH1180_TablePaTem_DA_POUT_SET_VOL[0] = 0x10;    //射频主板射频波段PA温度DA输出设定;
            if (info.ContainsKey(29))
            {
                info.Remove(29);
            }
            info.Add(29, RF_Main_CH1180_TablePaTem_DA_POUT_SET_VOL);

            byte[] RF_Main_CH1668_TablePaTem_DA_POUT_SET_VOL = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)30]];
            RF_Main_CH1668_TablePaTem_DA_POUT_SET_VOL[0] = 0x10;   //射频主板射频波段PA温度DA输出设定;
            if (info.ContainsKey(30))
            {
                info.Remove(30);
            }
            info.Add(30, RF_Main_CH1668_TablePaTem_DA_POUT_SET_VOL);

            byte[] RF_Main_CH2576_TablePaTem_DA_POUT_SET_VOL = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)31]];
            RF_Main_CH2576_TablePaTem_DA_POUT_SET_VOL[0] = 0x10;      //射频主板射频波段PA温度DA输出设定;
            if (info.ContainsKey(31))
            {
                info.Remove(31);
            }
            info.Add(31, RF_Main_CH2576_TablePaTem_DA_POUT_SET_VOL);

            byte[] RF_Main_CH2401_TablePaTem_DA_POUT_SET_VOL = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)32]];
            RF_Main_CH2401_TablePaTem_DA_POUT_SET_VOL[0] = 0x10;       //射频主板射频波段PA温度DA输出设定; 
            if (info.ContainsKey(32))
            {
                info.Remove(32);
            }
            info.Add(32, RF_Main_CH2401_TablePaTem_DA_POUT_SET_VOL);

            // Keys 33 and 34 are array literals of exactly 11 bytes and never consult the length
            // table. Their stored length stays 11 even if the table lists a different size for
            // these keys.
            byte[] RF_Main_TYPE_USE_TS3680_GALIUM_VOL_REF = { 0x02, 0x08, 0x00, 0x10, 0x00, 0x10, 0x00, 0x10, 0x00, 0x08, 0x00 };   //射频主板射频发射RF RP模拟过激原始参照电压;
            if (info.ContainsKey(33))
            {
                info.Remove(33);
            }
            info.Add(33, RF_Main_TYPE_USE_TS3680_GALIUM_VOL_REF);

            // Holds the same 11 bytes as key 33 but in a separate array, so changing one entry's
            // contents later does not alter the other.
            byte[] RF_Main_TYPE_USE_TS3680_GALIUM_VOL_CENTER = { 0x02, 0x08, 0x00, 0x10, 0x00, 0x10, 0x00, 0x10, 0x00, 0x08, 0x00 };  //射频主板射频发射RF RP模拟过激中心电压;
            if (info.ContainsKey(34))
            {
                info.Remove(34);
            }
            info.Add(34, RF_Main_TYPE_USE_TS3680_GALIUM_VOL_CENTER);

            byte[] RF_Main_ExtInfo35_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)35]];
            // Keys 35 through 42 are all-zero arrays of their table length. Index 0 is written
            // explicitly, so each length must be at least 1.
            RF_Main_ExtInfo35_Vol[0] = 0x00;
            if (info.ContainsKey(35))
            {
                info.Remove(35);
            }
            info.Add(35, RF_Main_ExtInfo35_Vol);

            byte[] RF_Main_ExtInfo36_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)36]];
            RF_Main_ExtInfo36_Vol[0] = 0x00;
            if (info.ContainsKey(36))
            {
                info.Remove(36);
            }
            info.Add(36, RF_Main_ExtInfo36_Vol);

            byte[] RF_Main_ExtInfo37_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)37]];
            RF_Main_ExtInfo37_Vol[0] = 0x00;
            if (info.ContainsKey(37))
            {
                info.Remove(37);
            }
            info.Add(37, RF_Main_ExtInfo37_Vol);

            byte[] RF_Main_ExtInfo38_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)38]];
            RF_Main_ExtInfo38_Vol[0] = 0x00;
            if (info.ContainsKey(38))
            {
                info.Remove(38);
            }
            info.Add(38, RF_Main_ExtInfo38_Vol);

            byte[] RF_Main_ExtInfo39_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)39]];
            RF_Main_ExtInfo39_Vol[0] = 0x00;
            if (info.ContainsKey(39))
            {
                info.Remove(39);
            }
            info.Add(39, RF_Main_ExtInfo39_Vol);

            byte[] RF_Main_ExtInfo40_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)40]];
            RF_Main_ExtInfo40_Vol[0] = 0x00;
            if (info.ContainsKey(40))
            {
                info.Remove(40);
            }
            info.Add(40, RF_Main_ExtInfo40_Vol);

            byte[] RF_Main_ExtInfo41_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)41]];
            RF_Main_ExtInfo41_Vol[0] = 0x00;
            if (info.ContainsKey(41))
            {
                info.Remove(41);
            }
            info.Add(41, RF_Main_ExtInfo41_Vol);

            byte[] RF_Main_ExtInfo42_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)42]];
            RF_Main_ExtInfo42_Vol[0] = 0x00;
            if (info.ContainsKey(42))
            {
                info.Remove(42);
            }
            info.Add(42, RF_Main_ExtInfo42_Vol);

            byte[] RF_Main_ExtInfo43_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)43]];
            // Keys 43 and 44 set only byte 0 to 0x3c, the same value that opens key 1; the
            // remaining bytes are zero.
            RF_Main_ExtInfo43_Vol[0] = 0x3c;
            if (info.ContainsKey(43))
            {
                info.Remove(43);
            }
            info.Add(43, RF_Main_ExtInfo43_Vol);

            byte[] RF_Main_ExtInfo44_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)44]];
            RF_Main_ExtInfo44_Vol[0] = 0x3c;
            if (info.ContainsKey(44))
            {
                info.Remove(44);
            }
            info.Add(44, RF_Main_ExtInfo44_Vol);

            byte[] RF_Main_ExtInfo45_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)45]];
            // Keys 45 through 56, twelve keys in a row, reuse the 18-byte even/odd layout of keys
            // 2 to 4, each in its own array. Each of their table lengths must be at least 18.
            RF_Main_ExtInfo45_Vol[0] = 0x08;
            RF_Main_ExtInfo45_Vol[1] = 0x00;
            RF_Main_ExtInfo45_Vol[2] = 0x08;
            RF_Main_ExtInfo45_Vol[3] = 0x00;
            RF_Main_ExtInfo45_Vol[4] = 0x08;
            RF_Main_ExtInfo45_Vol[5] = 0x00;
            RF_Main_ExtInfo45_Vol[6] = 0x08;
            RF_Main_ExtInfo45_Vol[7] = 0x00;
            RF_Main_ExtInfo45_Vol[8] = 0x08;
            RF_Main_ExtInfo45_Vol[9] = 0x00;
            RF_Main_ExtInfo45_Vol[10] = 0x08;
            RF_Main_ExtInfo45_Vol[11] = 0x00;
            RF_Main_ExtInfo45_Vol[12] = 0x08;
            RF_Main_ExtInfo45_Vol[13] = 0x00;
            RF_Main_ExtInfo45_Vol[14] = 0x08;
            RF_Main_ExtInfo45_Vol[15] = 0x00;
            RF_Main_ExtInfo45_Vol[16] = 0x08;
            RF_Main_ExtInfo45_Vol[17] = 0x00;
            if (info.ContainsKey(45))
            {
                info.Remove(45);
            }
            info.Add(45, RF_Main_ExtInfo45_Vol);

            byte[] RF_Main_ExtInfo46_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)46]];
            RF_Main_ExtInfo46_Vol[0] = 0x08;
            RF_Main_ExtInfo46_Vol[1] = 0x00;
            RF_Main_ExtInfo46_Vol[2] = 0x08;
            RF_Main_ExtInfo46_Vol[3] = 0x00;
            RF_Main_ExtInfo46_Vol[4] = 0x08;
            RF_Main_ExtInfo46_Vol[5] = 0x00;
            RF_Main_ExtInfo46_Vol[6] = 0x08;
            RF_Main_ExtInfo46_Vol[7] = 0x00;
            RF_Main_ExtInfo46_Vol[8] = 0x08;
            RF_Main_ExtInfo46_Vol[9] = 0x00;
            RF_Main_ExtInfo46_Vol[10] = 0x08;
            RF_Main_ExtInfo46_Vol[11] = 0x00;
            RF_Main_ExtInfo46_Vol[12] = 0x08;
            RF_Main_ExtInfo46_Vol[13] = 0x00;
            RF_Main_ExtInfo46_Vol[14] = 0x08;
            RF_Main_ExtInfo46_Vol[15] = 0x00;
            RF_Main_ExtInfo46_Vol[16] = 0x08;
            RF_Main_ExtInfo46_Vol[17] = 0x00;
            if (info.ContainsKey(46))
            {
                info.Remove(46);
            }
            info.Add(46, RF_Main_ExtInfo46_Vol);

            byte[] RF_Main_ExtInfo47_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)47]];
            RF_Main_ExtInfo47_Vol[0] = 0x08;
            RF_Main_ExtInfo47_Vol[1] = 0x00;
            RF_Main_ExtInfo47_Vol[2] = 0x08;
            RF_Main_ExtInfo47_Vol[3] = 0x00;
            RF_Main_ExtInfo47_Vol[4] = 0x08;
            RF_Main_ExtInfo47_Vol[5] = 0x00;
            RF_Main_ExtInfo47_Vol[6] = 0x08;
            RF_Main_ExtInfo47_Vol[7] = 0x00;
            RF_Main_ExtInfo47_Vol[8] = 0x08;
            RF_Main_ExtInfo47_Vol[9] = 0x00;
            RF_Main_ExtInfo47_Vol[10] = 0x08;
            RF_Main_ExtInfo47_Vol[11] = 0x00;
            RF_Main_ExtInfo47_Vol[12] = 0x08;
            RF_Main_ExtInfo47_Vol[13] = 0x00;
            RF_Main_ExtInfo47_Vol[14] = 0x08;
            RF_Main_ExtInfo47_Vol[15] = 0x00;
            RF_Main_ExtInfo47_Vol[16] = 0x08;
            RF_Main_ExtInfo47_Vol[17] = 0x00;
            if (info.ContainsKey(47))
            {
                info.Remove(47);
            }
            info.Add(47, RF_Main_ExtInfo47_Vol);

            byte[] RF_Main_ExtInfo48_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)48]];
            RF_Main_ExtInfo48_Vol[0] = 0x08;
            RF_Main_ExtInfo48_Vol[1] = 0x00;
            RF_Main_ExtInfo48_Vol[2] = 0x08;
            RF_Main_ExtInfo48_Vol[3] = 0x00;
            RF_Main_ExtInfo48_Vol[4] = 0x08;
            RF_Main_ExtInfo48_Vol[5] = 0x00;
            RF_Main_ExtInfo48_Vol[6] = 0x08;
            RF_Main_ExtInfo48_Vol[7] = 0x00;
            RF_Main_ExtInfo48_Vol[8] = 0x08;
            RF_Main_ExtInfo48_Vol[9] = 0x00;
            RF_Main_ExtInfo48_Vol[10] = 0x08;
            RF_Main_ExtInfo48_Vol[11] = 0x00;
            RF_Main_ExtInfo48_Vol[12] = 0x08;
            RF_Main_ExtInfo48_Vol[13] = 0x00;
            RF_Main_ExtInfo48_Vol[14] = 0x08;
            RF_Main_ExtInfo48_Vol[15] = 0x00;
            RF_Main_ExtInfo48_Vol[16] = 0x08;
            RF_Main_ExtInfo48_Vol[17] = 0x00;
            if (info.ContainsKey(48))
            {
                info.Remove(48);
            }
            info.Add(48, RF_Main_ExtInfo48_Vol);

            byte[] RF_Main_ExtInfo49_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)49]];
            RF_Main_ExtInfo49_Vol[0] = 0x08;
            RF_Main_ExtInfo49_Vol[1] = 0x00;
            RF_Main_ExtInfo49_Vol[2] = 0x08;
            RF_Main_ExtInfo49_Vol[3] = 0x00;
            RF_Main_ExtInfo49_Vol[4] = 0x08;
            RF_Main_ExtInfo49_Vol[5] = 0x00;
            RF_Main_ExtInfo49_Vol[6] = 0x08;
            RF_Main_ExtInfo49_Vol[7] = 0x00;
            RF_Main_ExtInfo49_Vol[8] = 0x08;
            RF_Main_ExtInfo49_Vol[9] = 0x00;
            RF_Main_ExtInfo49_Vol[10] = 0x08;
            RF_Main_ExtInfo49_Vol[11] = 0x00;
            RF_Main_ExtInfo49_Vol[12] = 0x08;
            RF_Main_ExtInfo49_Vol[13] = 0x00;
            RF_Main_ExtInfo49_Vol[14] = 0x08;
            RF_Main_ExtInfo49_Vol[15] = 0x00;
            RF_Main_ExtInfo49_Vol[16] = 0x08;
            RF_Main_ExtInfo49_Vol[17] = 0x00;
            if (info.ContainsKey(49))
            {
                info.Remove(49);
            }
            info.Add(49, RF_Main_ExtInfo49_Vol);

            byte[] RF_Main_ExtInfo50_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)50]];
            RF_Main_ExtInfo50_Vol[0] = 0x08;
            RF_Main_ExtInfo50_Vol[1] = 0x00;
            RF_Main_ExtInfo50_Vol[2] = 0x08;
            RF_Main_ExtInfo50_Vol[3] = 0x00;
            RF_Main_ExtInfo50_Vol[4] = 0x08;
            RF_Main_ExtInfo50_Vol[5] = 0x00;
            RF_Main_ExtInfo50_Vol[6] = 0x08;
            RF_Main_ExtInfo50_Vol[7] = 0x00;
            RF_Main_ExtInfo50_Vol[8] = 0x08;
            RF_Main_ExtInfo50_Vol[9] = 0x00;
            RF_Main_ExtInfo50_Vol[10] = 0x08;
            RF_Main_ExtInfo50_Vol[11] = 0x00;
            RF_Main_ExtInfo50_Vol[12] = 0x08;
            RF_Main_ExtInfo50_Vol[13] = 0x00;
            RF_Main_ExtInfo50_Vol[14] = 0x08;
            RF_Main_ExtInfo50_Vol[15] = 0x00;
            RF_Main_ExtInfo50_Vol[16] = 0x08;
            RF_Main_ExtInfo50_Vol[17] = 0x00;
            if (info.ContainsKey(50))
            {
                info.Remove(50);
            }
            info.Add(50, RF_Main_ExtInfo50_Vol);

            byte[] RF_Main_ExtInfo51_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)51]];
            RF_Main_ExtInfo51_Vol[0] = 0x08;
            RF_Main_ExtInfo51_Vol[1] = 0x00;
            RF_Main_ExtInfo51_Vol[2] = 0x08;
            RF_Main_ExtInfo51_Vol[3] = 0x00;
            RF_Main_ExtInfo51_Vol[4] = 0x08;
            RF_Main_ExtInfo51_Vol[5] = 0x00;
            RF_Main_ExtInfo51_Vol[6] = 0x08;
            RF_Main_ExtInfo51_Vol[7] = 0x00;
            RF_Main_ExtInfo51_Vol[8] = 0x08;
            RF_Main_ExtInfo51_Vol[9] = 0x00;
            RF_Main_ExtInfo51_Vol[10] = 0x08;
            RF_Main_ExtInfo51_Vol[11] = 0x00;
            RF_Main_ExtInfo51_Vol[12] = 0x08;
            RF_Main_ExtInfo51_Vol[13] = 0x00;
            RF_Main_ExtInfo51_Vol[14] = 0x08;
            RF_Main_ExtInfo51_Vol[15] = 0x00;
            RF_Main_ExtInfo51_Vol[16] = 0x08;
            RF_Main_ExtInfo51_Vol[17] = 0x00;
            if (info.ContainsKey(51))
            {
                info.Remove(51);
            }
            info.Add(51, RF_Main_ExtInfo51_Vol);

            byte[] RF_Main_ExtInfo52_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)52]];
            RF_Main_ExtInfo52_Vol[0] = 0x08;
            RF_Main_ExtInfo52_Vol[1] = 0x00;
            RF_Main_ExtInfo52_Vol[2] = 0x08;
            RF_Main_ExtInfo52_Vol[3] = 0x00;
            RF_Main_ExtInfo52_Vol[4] = 0x08;
            RF_Main_ExtInfo52_Vol[5] = 0x00;
            RF_Main_ExtInfo52_Vol[6] = 0x08;
            RF_Main_ExtInfo52_Vol[7] = 0x00;
            RF_Main_ExtInfo52_Vol[8] = 0x08;
            RF_Main_ExtInfo52_Vol[9] = 0x00;
            RF_Main_ExtInfo52_Vol[10] = 0x08;
            RF_Main_ExtInfo52_Vol[11] = 0x00;
            RF_Main_ExtInfo52_Vol[12] = 0x08;
            RF_Main_ExtInfo52_Vol[13] = 0x00;
            RF_Main_ExtInfo52_Vol[14] = 0x08;
            RF_Main_ExtInfo52_Vol[15] = 0x00;
            RF_Main_ExtInfo52_Vol[16] = 0x08;
            RF_Main_ExtInfo52_Vol[17] = 0x00;
            if (info.ContainsKey(52))
            {
                info.Remove(52);
            }
            info.Add(52, RF_Main_ExtInfo52_Vol);

            byte[] RF_Main_ExtInfo53_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)53]];
            RF_Main_ExtInfo53_Vol[0] = 0x08;
            RF_Main_ExtInfo53_Vol[1] = 0x00;
            RF_Main_ExtInfo53_Vol[2] = 0x08;
            RF_Main_ExtInfo53_Vol[3] = 0x00;
            RF_Main_ExtInfo53_Vol[4] = 0x08;
            RF_Main_ExtInfo53_Vol[5] = 0x00;
            RF_Main_ExtInfo53_Vol[6] = 0x08;
            RF_Main_ExtInfo53_Vol[7] = 0x00;
            RF_Main_ExtInfo53_Vol[8] = 0x08;
            RF_Main_ExtInfo53_Vol[9] = 0x00;
            RF_Main_ExtInfo53_Vol[10] = 0x08;
            RF_Main_ExtInfo53_Vol[11] = 0x00;
            RF_Main_ExtInfo53_Vol[12] = 0x08;
            RF_Main_ExtInfo53_Vol[13] = 0x00;
            RF_Main_ExtInfo53_Vol[14] = 0x08;
            RF_Main_ExtInfo53_Vol[15] = 0x00;
            RF_Main_ExtInfo53_Vol[16] = 0x08;
            RF_Main_ExtInfo53_Vol[17] = 0x00;
            if (info.ContainsKey(53))
            {
                info.Remove(53);
            }
            info.Add(53, RF_Main_ExtInfo53_Vol);

            byte[] RF_Main_ExtInfo54_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)54]];
            RF_Main_ExtInfo54_Vol[0] = 0x08;
            RF_Main_ExtInfo54_Vol[1] = 0x00;
            RF_Main_ExtInfo54_Vol[2] = 0x08;
            RF_Main_ExtInfo54_Vol[3] = 0x00;
            RF_Main_ExtInfo54_Vol[4] = 0x08;
            RF_Main_ExtInfo54_Vol[5] = 0x00;
            RF_Main_ExtInfo54_Vol[6] = 0x08;
            RF_Main_ExtInfo54_Vol[7] = 0x00;
            RF_Main_ExtInfo54_Vol[8] = 0x08;
            RF_Main_ExtInfo54_Vol[9] = 0x00;
            RF_Main_ExtInfo54_Vol[10] = 0x08;
            RF_Main_ExtInfo54_Vol[11] = 0x00;
            RF_Main_ExtInfo54_Vol[12] = 0x08;
            RF_Main_ExtInfo54_Vol[13] = 0x00;
            RF_Main_ExtInfo54_Vol[14] = 0x08;
            RF_Main_ExtInfo54_Vol[15] = 0x00;
            RF_Main_ExtInfo54_Vol[16] = 0x08;
            RF_Main_ExtInfo54_Vol[17] = 0x00;
            if (info.ContainsKey(54))
            {
                info.Remove(54);
            }
            info.Add(54, RF_Main_ExtInfo54_Vol);

            byte[] RF_Main_ExtInfo55_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)55]];
            RF_Main_ExtInfo55_Vol[0] = 0x08;
            RF_Main_ExtInfo55_Vol[1] = 0x00;
            RF_Main_ExtInfo55_Vol[2] = 0x08;
            RF_Main_ExtInfo55_Vol[3] = 0x00;
            RF_Main_ExtInfo55_Vol[4] = 0x08;
            RF_Main_ExtInfo55_Vol[5] = 0x00;
            RF_Main_ExtInfo55_Vol[6] = 0x08;
            RF_Main_ExtInfo55_Vol[7] = 0x00;
            RF_Main_ExtInfo55_Vol[8] = 0x08;
            RF_Main_ExtInfo55_Vol[9] = 0x00;
            RF_Main_ExtInfo55_Vol[10] = 0x08;
            RF_Main_ExtInfo55_Vol[11] = 0x00;
            RF_Main_ExtInfo55_Vol[12] = 0x08;
            RF_Main_ExtInfo55_Vol[13] = 0x00;
            RF_Main_ExtInfo55_Vol[14] = 0x08;
            RF_Main_ExtInfo55_Vol[15] = 0x00;
            RF_Main_ExtInfo55_Vol[16] = 0x08;
            RF_Main_ExtInfo55_Vol[17] = 0x00;
            if (info.ContainsKey(55))
            {
                info.Remove(55);
            }
            info.Add(55, RF_Main_ExtInfo55_Vol);

            byte[] RF_Main_ExtInfo56_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)56]];
            RF_Main_ExtInfo56_Vol[0] = 0x08;
            RF_Main_ExtInfo56_Vol[1] = 0x00;
            RF_Main_ExtInfo56_Vol[2] = 0x08;
            RF_Main_ExtInfo56_Vol[3] = 0x00;
            RF_Main_ExtInfo56_Vol[4] = 0x08;
            RF_Main_ExtInfo56_Vol[5] = 0x00;
            RF_Main_ExtInfo56_Vol[6] = 0x08;
            RF_Main_ExtInfo56_Vol[7] = 0x00;
            RF_Main_ExtInfo56_Vol[8] = 0x08;
            RF_Main_ExtInfo56_Vol[9] = 0x00;
            RF_Main_ExtInfo56_Vol[10] = 0x08;
            RF_Main_ExtInfo56_Vol[11] = 0x00;
            RF_Main_ExtInfo56_Vol[12] = 0x08;
            RF_Main_ExtInfo56_Vol[13] = 0x00;
            RF_Main_ExtInfo56_Vol[14] = 0x08;
            RF_Main_ExtInfo56_Vol[15] = 0x00;
            RF_Main_ExtInfo56_Vol[16] = 0x08;
            RF_Main_ExtInfo56_Vol[17] = 0x00;
            if (info.ContainsKey(56))
            {
                info.Remove(56);
            }
            info.Add(56, RF_Main_ExtInfo56_Vol);

            byte[] RF_Main_ExtInfo57_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)57]];
            // Keys 57 through 64 each write the two-byte pair 0x08, 0x00 already used by keys 5
            // and 6, so their lengths must be at least 2.
            RF_Main_ExtInfo57_Vol[0] = 0x08;
            RF_Main_ExtInfo57_Vol[1] = 0x00;
            if (info.ContainsKey(57))
            {
                info.Remove(57);
            }
            info.Add(57, RF_Main_ExtInfo57_Vol);

            byte[] RF_Main_ExtInfo58_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)58]];
            RF_Main_ExtInfo58_Vol[0] = 0x08;
            RF_Main_ExtInfo58_Vol[1] = 0x00;
            if (info.ContainsKey(58))
            {
                info.Remove(58);
            }
            info.Add(58, RF_Main_ExtInfo58_Vol);

            byte[] RF_Main_ExtInfo59_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)59]];
            RF_Main_ExtInfo59_Vol[0] = 0x08;
            RF_Main_ExtInfo59_Vol[1] = 0x00;
            if (info.ContainsKey(59))
            {
                info.Remove(59);
            }
            info.Add(59, RF_Main_ExtInfo59_Vol);

            byte[] RF_Main_ExtInfo60_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)60]];
            RF_Main_ExtInfo60_Vol[0] = 0x08;
            RF_Main_ExtInfo60_Vol[1] = 0x00;
            if (info.ContainsKey(60))
            {
                info.Remove(60);
            }
            info.Add(60, RF_Main_ExtInfo60_Vol);

            byte[] RF_Main_ExtInfo61_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)61]];
            RF_Main_ExtInfo61_Vol[0] = 0x08;
            RF_Main_ExtInfo61_Vol[1] = 0x00;
            if (info.ContainsKey(61))
            {
                info.Remove(61);
            }
            info.Add(61, RF_Main_ExtInfo61_Vol);

            byte[] RF_Main_ExtInfo62_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)62]];
            RF_Main_ExtInfo62_Vol[0] = 0x08;
            RF_Main_ExtInfo62_Vol[1] = 0x00;
            if (info.ContainsKey(62))
            {
                info.Remove(62);
            }
            info.Add(62, RF_Main_ExtInfo62_Vol);

            byte[] RF_Main_ExtInfo63_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)63]];
            RF_Main_ExtInfo63_Vol[0] = 0x08;
            RF_Main_ExtInfo63_Vol[1] = 0x00;
            if (info.ContainsKey(63))
            {
                info.Remove(63);
            }
            info.Add(63, RF_Main_ExtInfo63_Vol);

            byte[] RF_Main_ExtInfo64_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)64]];
            RF_Main_ExtInfo64_Vol[0] = 0x08;
            RF_Main_ExtInfo64_Vol[1] = 0x00;
            if (info.ContainsKey(64))
            {
                info.Remove(64);
            }
            info.Add(64, RF_Main_ExtInfo64_Vol);

            byte[] RF_Main_ExtInfo65_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)65]];
            // Keys 65 through 68 close the map with all-zero arrays of at least one byte. Key 68
            // is the highest key this method writes, so any larger keys already in info are left
            // unchanged.
            RF_Main_ExtInfo65_Vol[0] = 0x00;
            if (info.ContainsKey(65))
            {
                info.Remove(65);
            }
            info.Add(65, RF_Main_ExtInfo65_Vol);

            byte[] RF_Main_ExtInfo66_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)66]];
            RF_Main_ExtInfo66_Vol[0] = 0x00;
            if (info.ContainsKey(66))
            {
                info.Remove(66);
            }
            info.Add(66, RF_Main_ExtInfo66_Vol);

            byte[] RF_Main_ExtInfo67_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)67]];
            RF_Main_ExtInfo67_Vol[0] = 0x00;
            if (info.ContainsKey(67))
            {
                info.Remove(67);
            }
            info.Add(67, RF_Main_ExtInfo67_Vol);

            byte[] RF_Main_ExtInfo68_Vol = new byte[device.DebugBSExtrfAnalogInfoLenTable[(byte)68]];
            RF_Main_ExtInfo68_Vol[0] = 0x00;
            if (info.ContainsKey(68))
            {
                info.Remove(68);
            }
            info.Add(68, RF_Main_ExtInfo68_Vol);
        }

        /// <summary>
        /// Rebuilds keys 0, 1, 4 and 5 of the module setup map. Keys 2 and 3, and any others, are
        /// never written or removed. Key 0's layout depends on device.module_exio_num. When it
        /// equals 18, the method first stores 18 as the device's length for key 0, a change that
        /// stays on the device for later readers, and then fills 18 bytes. Otherwise it uses
        /// whatever length the table already holds and fills 7 bytes.
        /// </summary>
        private void ModuleSetupInfo_InitSet(Dictionary<byte, byte[]> info)
        {
            ///用于设置基站增益输出控制单元 宏除,用作打开时的初始化设置全局调试信息的基本结构设置以及信息;

            if (device.module_exio_num == 18)
            {
                // Writing the count into the length table before allocating is what makes the
                // array below 18 bytes long. Without it, the 18-byte fill further down would index
                // past a shorter array.
                device.ModuleSetupInfoLenTable[(byte)0] = device.module_exio_num;
            }

            // The seven writes that follow run in every configuration, so key 0's length must be
            // at least 7. They place the values 1 to 7 in the order 5, 6, 7, 1, 2, 3, 4.
            byte[] BS_SY_IF_OUT_ComboBox_Set_Link = new byte[device.ModuleSetupInfoLenTable[(byte)0]];
            BS_SY_IF_OUT_ComboBox_Set_Link[0] = 0x05;
            BS_SY_IF_OUT_ComboBox_Set_Link[1] = 0x06;
            BS_SY_IF_OUT_ComboBox_Set_Link[2] = 0x07;
            BS_SY_IF_OUT_ComboBox_Set_Link[3] = 0x01;
            BS_SY_IF_OUT_ComboBox_Set_Link[4] = 0x02;
            BS_SY_IF_OUT_ComboBox_Set_Link[5] = 0x03;
            BS_SY_IF_OUT_ComboBox_Set_Link[6] = 0x04;

            // In the 18-slot case, indices 0 to 2 keep 5, 6, 7 and indices 3 to 8 become 8, 9, 1,
            // 2, 3, 4. Indices 9 to 12 take 0x0d, 0x0c, 0x0f, 0x10, and indices 13 to 17 are zero.
            // As a result, values 1 to 9 plus 12, 13, 15 and 16 each appear exactly once.
            if (device.module_exio_num == 18)
            {
                BS_SY_IF_OUT_ComboBox_Set_Link[0] = 0x05;
                BS_SY_IF_OUT_ComboBox_Set_Link[1] = 0x06;
                BS_SY_IF_OUT_ComboBox_Set_Link[2] = 0x07;
                BS_SY_IF_OUT_ComboBox_Set_Link[3] = 0x08;
                BS_SY_IF_OUT_ComboBox_Set_Link[4] = 0x09;
                BS_SY_IF_OUT_ComboBox_Set_Link[5] = 0x01;
                BS_SY_IF_OUT_ComboBox_Set_Link[6] = 0x02;
                BS_SY_IF_OUT_ComboBox_Set_Link[7] = 0x03;
                BS_SY_IF_OUT_ComboBox_Set_Link[8] = 0x04;
                BS_SY_IF_OUT_ComboBox_Set_Link[9] = 0x0d;
                BS_SY_IF_OUT_ComboBox_Set_Link[10] = 0x0c;
                BS_SY_IF_OUT_ComboBox_Set_Link[11] = 0x0f;
                BS_SY_IF_OUT_ComboBox_Set_Link[12] = 0x10;
                BS_SY_IF_OUT_ComboBox_Set_Link[13] = 0;
                BS_SY_IF_OUT_ComboBox_Set_Link[14] = 0;
                BS_SY_IF_OUT_ComboBox_Set_Link[15] = 0;
                BS_SY_IF_OUT_ComboBox_Set_Link[16] = 0;
                BS_SY_IF_OUT_ComboBox_Set_Link[17] = 0;
            }

            // Key 0 is replaced even when info already holds an array of another length. A later
            // call made with a different module_exio_num therefore swaps the 7-slot and 18-slot
            // layouts instead of failing on a duplicate key.
            if (info.ContainsKey(0))
            {
                info.Remove(0);
            }
            // After this add, the stored array's Length matches the table's entry for key 0,
            // including the case where that entry was just set to 18.
            info.Add(0, BS_SY_IF_OUT_ComboBox_Set_Link);

            // Key 1 is an all-zero array sized by the table's entry 1. The explicit write at index
            // 0 needs that length to be at least 1.
            byte[] BS_Allmodule_Group_Pd_Set_Equal_Zero = new byte[device.ModuleSetupInfoLenTable[(byte)1]];
            BS_Allmodule_Group_Pd_Set_Equal_Zero[0] = 0x00;

            if (info.ContainsKey(1))
            {
                info.Remove(1);
            }
            info.Add(1, BS_Allmodule_Group_Pd_Set_Equal_Zero);

            // Key 4 is sized from the table's entry 4 and is likewise all zero; the table's
            // entries 2 and 3 are never read by this method.
            byte[] BS_Allmodule_Group_PA_Set_Equal_Zero = new byte[device.ModuleSetupInfoLenTable[(byte)4]];
            BS_Allmodule_Group_PA_Set_Equal_Zero[0] = 0x00;
            if (info.ContainsKey(4))
            {
                info.Remove(4);
            }
            info.Add(4, BS_Allmodule_Group_PA_Set_Equal_Zero);

            // Key 5 writes 16 bytes, placing each value from 1 to 16 exactly once in a fixed
            // order, so its table length must be at least 16. Any bytes past index 15 stay zero.
            byte[] BS_Allmodule_Group_8PD_Set_And_PA_Send_OutPutPd_Parameter_Fulfil = new byte[device.ModuleSetupInfoLenTable[(byte)5]];
            BS_Allmodule_Group_8PD_Set_And_PA_Send_OutPutPd_Parameter_Fulfil[0] = 0x0B;
            BS_Allmodule_Group_8PD_Set_And_PA_Send_OutPutPd_Parameter_Fulfil[1] = 0x02;
            BS_Allmodule_Group_8PD_Set_And_PA_Send_OutPutPd_Parameter_Fulfil[2] = 0x06;
            BS_Allmodule_Group_8PD_Set_And_PA_Send_OutPutPd_Parameter_Fulfil[3] = 0x0F;
            BS_Allmodule_Group_8PD_Set_And_PA_Send_OutPutPd_Parameter_Fulfil[4] = 0x0E;
            BS_Allmodule_Group_8PD_Set_And_PA_Send_OutPutPd_Parameter_Fulfil[5] = 0x01;
            BS_Allmodule_Group_8PD_Set_And_PA_Send_OutPutPd_Parameter_Fulfil[6] = 0x05;
            BS_Allmodule_Group_8PD_Set_And_PA_Send_OutPutPd_Parameter_Fulfil[7] = 0x0A;
            BS_Allmodule_Group_8PD_Set_And_PA_Send_OutPutPd_Parameter_Fulfil[8] = 0x0C;
            BS_Allmodule_Group_8PD_Set_And_PA_Send_OutPutPd_Parameter_Fulfil[9] = 0x07;
            BS_Allmodule_Group_8PD_Set_And_PA_Send_OutPutPd_Parameter_Fulfil[10] = 0x03;
            BS_Allmodule_Group_8PD_Set_And_PA_Send_OutPutPd_Parameter_Fulfil[11] = 0x10;
            BS_Allmodule_Group_8PD_Set_And_PA_Send_OutPutPd_Parameter_Fulfil[12] = 0x04;
            BS_Allmodule_Group_8PD_Set_And_PA_Send_OutPutPd_Parameter_Fulfil[13] = 0x08;
            BS_Allmodule_Group_8PD_Set_And_PA_Send_OutPutPd_Parameter_Fulfil[14] = 0x0D;
            BS_Allmodule_Group_8PD_Set_And_PA_Send_OutPutPd_Parameter_Fulfil[15] = 0x09;
            // Key 5 is the last entry this method writes. If any earlier write throws, keys
            // already handled keep their new arrays and the rest keep their old ones.
            if (info.ContainsKey(5))
            {
                info.Remove(5);
            }
            info.Add(5, BS_Allmodule_Group_8PD_Set_And_PA_Send_OutPutPd_Parameter_Fulfil);
        }
    }
}
