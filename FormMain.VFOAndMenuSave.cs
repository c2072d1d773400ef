/*
 * Translates the VFO A and VFO B channel editors and the menu display settings on this form into
 * parameter dictionaries. Each dictionary maps a byte field number to a byte array in the layout
 * the device expects. Each method takes a dictionary supplied by the caller and replaces only the
 * keys it writes, leaving every other entry as it was. The methods read form controls and shared
 * members such as the device length tables, Vocselvalue, CommonScanList, arbitrary_ctcssdcs and
 * getConvertString. None of them reads another's output, so they can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32.SafeHandles;
using System.Management;



namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Fills keys 0 through 15 of a digital-channel parameter set from the VFO B controls. It
        /// replaces each key with a freshly built array. The caller's dictionary is changed in
        /// place, and nothing is returned.
        /// </summary>
        private void VFOB_DmrCHinfo_ViewToSave(Dictionary<byte,byte[]> info)//第一个信道VFOB
        {
            // The name buffer must be exactly the size the device reports for entry 0 of its
            // digital channel parameter length table. The names are placed relative to that size,
            // so a different length moves where the second name starts.
            int len_corr = device.DigChParaLenTable[0];//获取该无线电数字信道长度版本表对应0的长度……
            string str = "VFO B";
            byte[] str_curb = Encoding.Unicode.GetBytes(str);
            byte[] str_cur2b = Encoding.Unicode.GetBytes(getConvertString(str));
            // Name layout: byte 0 holds the byte length of the UTF-16 name, and the name bytes
            // follow from byte 1. "VFO B" is 5 chars, so byte 0 is 10 and the name fills bytes
            // 1–10. The code assumes each encoded name plus its length byte fits in half of
            // len_corr.
            byte[] pvalbuf = new byte[len_corr];

            pvalbuf[0] = (byte)str_curb.Length;

            for (int i = 0; i < str_curb.Length; i++)
                pvalbuf[i + 1] = str_curb[i];
            // The converted name starts exactly at the midpoint, again as a length byte followed
            // by UTF-16 bytes. With len_corr 64, its length goes in byte 32 and its data starts at
            // byte 33.
            pvalbuf[len_corr / 2] = (byte)str_cur2b.Length;
            for (int i = 0; i < str_cur2b.Length; i++)
                pvalbuf[i + len_corr / 2 + 1] = str_cur2b[i];

            // Dictionary.Add throws ArgumentException on an existing key, so each field is removed
            // first. This lets the method run repeatedly on the same dictionary, with each run
            // overwriting the previous values.
            if (info.ContainsKey(0))
            {
                info.Remove(0);
            }
            info.Add(0, pvalbuf);


            // Stores the Vocselvalue entry at the combo's position rather than the position
            // itself. With no selection the index is -1, and the array access throws
            // IndexOutOfRangeException.
            byte[] vocval = new byte[1] { Vocselvalue[comboBox_VFOB_VOCSEL.SelectedIndex] };
            if (info.ContainsKey(1))
            {
                info.Remove(1);
            }
            info.Add(1, vocval);

            // Key 2 is a 4-byte flag word. Byte 0 collects six checkbox flags in bits 0–5, and the
            // slot number comes next. Bytes 1 and 2 carry further flags, and byte 3 is left zero.
            byte[] descrambvalue = new byte[4];

            if (checkBox_VFOB_encrypt_en.Checked) 
            {
                descrambvalue[0] |= 0x20;
            }
            if (checkBox_VFOB_rxonly.Checked)
            {
                descrambvalue[0] |= 0x02;
            }
            if (checkBox_VFOB_Urgencycall.Checked)
            {
                descrambvalue[0] |= 0x08;
            }
            if (checkBox_VFOB_csbk.Checked)
            {
                descrambvalue[0] |= 0x04;
            }
            if (checkBox_VFOB_autoscan_en.Checked)
            {
                descrambvalue[0] |= 0x01;
            }
            if (checkBox_VFOB_extencrypt.Checked)
            {
                descrambvalue[0] |= 0x10;
            }
            // The slot combo index lands in bits 6–7: index 1 gives 0x40 and index 2 gives 0x80.
            // The cast to byte drops any bits shifted past bit 7.
            descrambvalue[0] |= (byte)(comboBox_VFOB_slotnum.SelectedIndex << 6);


            // Masking with 3 keeps the mode index in bits 0–1, so it cannot disturb the flags
            // OR-ed into bits 2–7 below.
            descrambvalue[1] |= (byte)(comboBox_VFOB_direcmodetdmasel.SelectedIndex & 3);
            if (this.numericUpDown_VFOB_rxfreq.Value != this.numericUpDown_VFOB_txfreq.Value)//发射接收频率不一致
            {
                descrambvalue[1] |= 0x04;
            }
            if ( this.checkBox_VFOB_vox_en.Checked )
            {
                descrambvalue[1] |= 0x08;
            }
            if ( this.checkBox_VFOB_levenet.Checked )
            {
                descrambvalue[1] |= 0x10;
            }
            if (this.checkBox_VFOB_tdmaadaption.Checked)
            {
                descrambvalue[1] |= 0x20;
            }
            // The three radio buttons write the values 1, 2 and 3 into bits 6–7 of byte 1. These
            // bits are written only while the checkbox is ticked; if none of the buttons is
            // checked, they stay 0.
            if (this.checkBox_VFOB_txinterrupt.Checked )
            {
                if (this.radioButton_VFOB_motoint.Checked)
                {
                    descrambvalue[1] |= 0x40;
                }
                else if (this.radioButton_VFOB_sicommint.Checked)
                {
                    descrambvalue[1] |= 0x80;
                }
                else if (this.radioButton_VFOB_hytint.Checked)
                {
                    descrambvalue[1] |= 0xc0;
                }
            }
            // Byte 2 uses only bits 0 and 1. Its other bits and all of byte 3 stay zero.
            if (this.checkBox_VFOB_duplexvoice.Checked)
            {
                descrambvalue[2] |= 0x01;
            }
            if (this.checkBox_VFOB_sfr.Checked)
            {
                descrambvalue[2] |= 0x02;
            }
            if (info.ContainsKey(2))
            {
                info.Remove(2);
            }
            info.Add(2, descrambvalue);

            // Keys 3 and 4 are 4-byte fields, but only byte 0 is filled. The decimal-to-byte cast
            // throws OverflowException if the control allows a value above 255.
            byte[] RxCCvalb = new byte[4];
            RxCCvalb[0] = (byte)this.numericUpDown_VFOB_rx_cc.Value;
            if (info.ContainsKey(3))
            {
                info.Remove(3);
            }
            info.Add(3, RxCCvalb);

            byte[] TxCCvalb = new byte[4];
            TxCCvalb[0] = (byte)this.numericUpDown_VFOB_txcc.Value;
            if (info.ContainsKey(4))
            {
                info.Remove(4);
            }
            info.Add(4, TxCCvalb);

            byte[] RxFreqvalb = new byte[4];
            // The frequency in MHz is scaled to Hz, truncated to a uint and stored big-endian. For
            // example, 400 MHz is 400000000, which is 0x17D78400, stored as 0x17, 0xD7, 0x84,
            // 0x00. Values above about 4294.967 MHz throw OverflowException during the
            // decimal-to-uint cast.
            uint Freq_valb = (uint)(this.numericUpDown_VFOB_rxfreq.Value * 1000000m);
            RxFreqvalb[0] = (byte)((Freq_valb & 0xff000000) >> 24);
            RxFreqvalb[1] = (byte)((Freq_valb & 0x00ff0000) >> 16);
            RxFreqvalb[2] = (byte)((Freq_valb & 0x0000ff00) >> 8);
            RxFreqvalb[3] = (byte)((Freq_valb & 0x000000ff));
            if (info.ContainsKey(5))
            {
                info.Remove(5);
            }
            info.Add(5, RxFreqvalb);

            byte[] TxFreqvalb = new byte[4];
            // Key 6 uses the same big-endian Hz encoding as key 5 but reads the transmit control.
            // The bit-2 flag set above in key 2 compares the two decimals exactly, before any
            // truncation.
            uint FreqTx_valb = (uint)(this.numericUpDown_VFOB_txfreq.Value * 1000000m);
            TxFreqvalb[0] = (byte)((FreqTx_valb & 0xff000000) >> 24);
            TxFreqvalb[1] = (byte)((FreqTx_valb & 0x00ff0000) >> 16);
            TxFreqvalb[2] = (byte)((FreqTx_valb & 0x0000ff00) >> 8);
            TxFreqvalb[3] = (byte)((FreqTx_valb & 0x000000ff));
            if (info.ContainsKey(6))
            {
                info.Remove(6);
            }
            info.Add(6, TxFreqvalb);

            // Keys 7 through 11 each store a combo position as a single byte. An empty selection
            // of -1 becomes 0xFF in the default unchecked context.
            byte[] callListIndexvalb = new byte[1];
            callListIndexvalb[0] = (byte)this.comboBox_VFOB_CALLLIST_NUM.SelectedIndex ;
            if (info.ContainsKey(7))
            {
                info.Remove(7);
            }
            info.Add(7, callListIndexvalb);

            byte[] GroupCallInfoIndexvalb = new byte[1];
            GroupCallInfoIndexvalb[0] = (byte)this.comboBox_VFOB_GROUPLIST_NUM.SelectedIndex ;
            if (info.ContainsKey(8))
            {
                info.Remove(8);
            }
            info.Add(8, GroupCallInfoIndexvalb);

            byte[] TxContentvalb = new byte[1];
            TxContentvalb[0] = (byte)this.comboBox_VFOB_txadmit.SelectedIndex;
            if (info.ContainsKey(9))
            {
                info.Remove(9);
            }
            info.Add(9, TxContentvalb);

            byte[] PowerLevelvalb = new byte[1];
            PowerLevelvalb[0] = (byte)this.comboBox_VFOB_pwrlevel.SelectedIndex;
            if (info.ContainsKey(10))
            {
                info.Remove(10);
            }
            info.Add(10, PowerLevelvalb);

            byte[] TxTimeoutvalb = new byte[1];
            TxTimeoutvalb[0] = (byte)this.comboBox_VFOB_tx_timeout.SelectedIndex;
            if (info.ContainsKey(11))
            {
                info.Remove(11);
            }
            info.Add(11, TxTimeoutvalb);

            byte[] TxTimeoutBackValb = new byte[1];
            // Stores the resume time directly as a number, not as a combo position. A value
            // outside 0–255 throws OverflowException during the decimal-to-byte cast.
            TxTimeoutBackValb[0] = (byte)this.numericUpDown_VFOB_tx_resumetime.Value;
            if (info.ContainsKey(12))
            {
                info.Remove(12);
            }
            info.Add(12, TxTimeoutBackValb);

            // When encryption is enabled, key 13 is a marker byte of 1 followed by the key number,
            // big-endian. For example, 4660 (0x1234) gives 0x01, 0x12, 0x34. Bits above 16 are
            // dropped. When encryption is disabled, all three bytes stay zero.
            byte[] digrxdencval = new byte[3];
            if (checkBox_VFOB_encrypt_en.Checked)
            {
                digrxdencval[0] = 0x01;
                digrxdencval[1] = (byte)(((int)this.numericUpDown_VFOB_encryptkey.Value & 0xff00) >> 8);
                digrxdencval[2] = (byte)((int)this.numericUpDown_VFOB_encryptkey.Value & 0x00ff);
            }
            if (info.ContainsKey(13))
            {
                info.Remove(13);
            }
            info.Add(13, digrxdencval);

            byte[] digUrgecilstindexvalb = new byte[1];
            digUrgecilstindexvalb[0] = (byte)this.comboBox_VFOB_digurgcalllistnum.SelectedIndex;
            if (info.ContainsKey(14))
            {
                info.Remove(14);
            }
            info.Add(14, digUrgecilstindexvalb); 

            // The combo position is translated into a 1-based position within the whole
            // CommonScanList. Only entries whose key-6 value has a first byte of 1 or 2 are
            // counted. A combo position of 0, or one beyond the number of counted entries, is
            // stored unchanged.
            byte[] scanlistindexvalb = new byte[1];
            scanlistindexvalb[0] = (byte)this.comboBox_VFOB_SCANLISTNUM.SelectedIndex;
            int RXCHValueBIndexb = 0;
            // Example: if the first bytes of key 6 in list entries 0, 1 and 2 are 0, 1 and 2, and
            // the combo position is 2, the counter reaches 1 at i=1 and 2 at i=2, so 3 is stored.
            // Entries without key 6 are skipped.
            for (int i = 0; i < CommonScanList.Count; i++)
            {
                byte[] member = new byte[0];
                bool success = CommonScanList[i].TryGetValue((byte)6, out member);
                if (success)
                {
                    if ((member[0] == 1) || (member[0] == 2))
                    {
                        RXCHValueBIndexb++;
                        if (RXCHValueBIndexb == scanlistindexvalb[0])
                        {
                            scanlistindexvalb[0] = (byte)(i + 1);
                            break;
                        }
                    }
                }
            }
            if (info.ContainsKey(15))
            {
                info.Remove(15);
            }
            info.Add(15, scanlistindexvalb);   

        }


        /// <summary>
        /// Builds keys 0 through 11 of an analog-channel parameter set from the VFO A controls.
        /// Names and frequencies follow the same layouts as the digital method, but the key numbers
        /// differ.
        /// </summary>
        private void VFOA_AnaCHinfo_ViewToSave(Dictionary<byte,byte[]> info)//第21个信道VFOA
        {
            // The name buffer here is sized by entry 0 of the analog length table. The midpoint
            // split therefore follows the analog size, not the digital one.
            int len_corr = device.AnalogChParaLenTable[0];
            string str = "VFO A";
            byte[] str_cura = Encoding.Unicode.GetBytes(str);
            byte[] str_cur2a = Encoding.Unicode.GetBytes(getConvertString(str));
            byte[] pvalbufa = new byte[len_corr];

            pvalbufa[0] = (byte)str_cura.Length;
            for (int i = 0; i < str_cura.Length; i++)
                pvalbufa[i + 1] = str_cura[i];

            pvalbufa[len_corr / 2] = (byte)str_cur2a.Length;
            for (int i = 0; i < str_cur2a.Length; i++)
                pvalbufa[i + len_corr / 2 + 1] = str_cur2a[i];

            if (info.ContainsKey(0))
            {
                info.Remove(0);
            }
            info.Add(0, pvalbufa);

            // In key 1, byte 0 packs receive-only into bit 0x02 and auto scan into bit 0x01. It
            // also holds the channel-select position shifted left by 2 and VOX into bit 0x08.
            // Bytes 1–3 stay zero.
            byte[] digrxtrsvalb = new byte[4];
            if (this.checkBox_VFOA_rxonly.Checked)
            {
                digrxtrsvalb[0] |= 0x02;
            }
            if (checkBox_VFOA_autoscan_en.Checked)
            {
                digrxtrsvalb[0] |= 0x01;
            }
            // The shifted position is OR-ed with the neighbouring flags, so flags set before and
            // after this line stay in place alongside it.
            digrxtrsvalb[0] |= (byte)(comboBox_VFOA_ANA_CH_SEL.SelectedIndex << 2);
            if (this.checkBox_VFOA_vox_en.Checked)
            {
                digrxtrsvalb[0] |= 0x08;
            }
            if (info.ContainsKey(1))
            {
                info.Remove(1);
            }
            info.Add(1, digrxtrsvalb);

            // Same Hz-scaled, big-endian 4-byte encoding as the digital channel, here under keys 2
            // and 3. A frequency that does not fit in a uint throws OverflowException.
            byte[] RxFreqvalb = new byte[4];
            uint Freq_valb = (uint)(this.numericUpDown_VFOA_rxfreq.Value * 1000000m);
            RxFreqvalb[0] = (byte)((Freq_valb & 0xff000000) >> 24);
            RxFreqvalb[1] = (byte)((Freq_valb & 0x00ff0000) >> 16);
            RxFreqvalb[2] = (byte)((Freq_valb & 0x0000ff00) >> 8);
            RxFreqvalb[3] = (byte)((Freq_valb & 0x000000ff));
            if (info.ContainsKey(2))
            {
                info.Remove(2);
            }
            info.Add(2, RxFreqvalb);

            byte[] TxFreqvalb = new byte[4];
            uint FreqTx_valb = (uint)(this.numericUpDown_VFOA_txfreq.Value * 1000000m);
            TxFreqvalb[0] = (byte)((FreqTx_valb & 0xff000000) >> 24);
            TxFreqvalb[1] = (byte)((FreqTx_valb & 0x00ff0000) >> 16);
            TxFreqvalb[2] = (byte)((FreqTx_valb & 0x0000ff00) >> 8);
            TxFreqvalb[3] = (byte)((FreqTx_valb & 0x000000ff));
            if (info.ContainsKey(3))
            {
                info.Remove(3);
            }
            info.Add(3, TxFreqvalb);

            byte[] TxContentvalb = new byte[1];
            TxContentvalb[0] = (byte)comboBox_VFOA_txadmit.SelectedIndex;
            if (info.ContainsKey(4))
            {
                info.Remove(4);
            }
            info.Add(4, TxContentvalb);

            byte[] PowerLevelvalb = new byte[1];
            PowerLevelvalb[0] = (byte)comboBox_VFOA_pwrlevel.SelectedIndex;
            if (info.ContainsKey(5))
            {
                info.Remove(5);
            }
            info.Add(5, PowerLevelvalb);

            byte[] TxTimeoutvalb = new byte[1];
            TxTimeoutvalb[0] = (byte)comboBox_VFOA_tx_timeout.SelectedIndex;
            if (info.ContainsKey(6))
            {
                info.Remove(6);
            }
            info.Add(6, TxTimeoutvalb);

            byte[] TxTimeoutBackValb = new byte[1];
            TxTimeoutBackValb[0] = (byte)numericUpDown_VFOA_tx_resumetime.Value;
            if (info.ContainsKey(7))
            {
                info.Remove(7);
            }
            info.Add(7, TxTimeoutBackValb);

            // Unlike the digital VFO B method, the scan list position is stored as-is here, with
            // no mapping through CommonScanList.
            byte[] scanlistindexvalb = new byte[1];
            scanlistindexvalb[0] = (byte)this.comboBox_VFOA_SCANLISTNUM.SelectedIndex;
            if (info.ContainsKey(8))
            {
                info.Remove(8);
            }
            info.Add(8, scanlistindexvalb);

            byte[] SQlevelvalb = new byte[1];
            SQlevelvalb[0] = (byte)this.comboBox_VFOA_analog_sqlevel.SelectedIndex;
            if (info.ContainsKey(9))
            {
                info.Remove(9);
            }
            info.Add(9, SQlevelvalb);

            // Key 10 describes receive tone signalling in 8 bytes. Byte 0 holds the type flags and
            // the tail setting, byte 1 holds a table number or the 0xFF marker, and bytes 2–3 hold
            // an explicit code. Bytes 4–7 stay zero.
            byte[] ConventchRxvalb = new byte[8];
            // Voice type 0 sets no type bits, and byte 1 is already 0, so only the tail-detect bit
            // is added later.
            if (comboBox_VFOA_RX_VOICETYPE.SelectedIndex == 0)
            {
                ConventchRxvalb[1] = 0;
            }
            else
            {
                // Every nonzero voice type sets 0x40. Type 1 stops here and uses the CTCSS branch
                // below.
                ConventchRxvalb[0] |= 0x40;
                if (comboBox_VFOA_RX_VOICETYPE.SelectedIndex > 1)
                {
                    // Types 2 and 3 add 0x80 and use the DCS fields, and type 3 also adds 0x20. So
                    // type 2 gives 0xC0 and type 3 gives 0xE0 before the tail bit is added.
                    ConventchRxvalb[0] |= 0x80;
                    if (comboBox_VFOA_RX_VOICETYPE.SelectedIndex == 3)
                    {
                        ConventchRxvalb[0] |= 0x20;
                    }
                    // In table mode, byte 1 is the 1-based list position: the first entry becomes
                    // 1, because 0 means no tone. An empty selection gives 0.
                    if (this.arbitrary_ctcssdcs == false)
                    {
                        ConventchRxvalb[1] = (byte)(comboBox_VFOA_RX_DCSNUM.SelectedIndex + 1);
                    }
                    else
                    {
                        // In arbitrary mode, byte 1 is 0xFF and bytes 2–3 carry the code read from
                        // text as octal. For example, "023" parses to 19, giving 0x00, 0x13. Text
                        // with digits other than 0–7 makes Convert.ToInt32 throw FormatException.
                        ConventchRxvalb[1] = 0xff;
                        int id = Convert.ToInt32(this.textBox_VFOA_RX_DCSNUM.Text, 8);
                        ConventchRxvalb[2] = (byte)((id & 0xff00)>>8);
                        ConventchRxvalb[3] = (byte)(id & 0xff);
                    }
                }
                else
                {
                    if (this.arbitrary_ctcssdcs == false)
                    {
                        ConventchRxvalb[1] = (byte)(comboBox_VFOA_RX_CTCSSNUM.SelectedIndex + 1);
                    }
                    else
                    {
                        ConventchRxvalb[1] = 0xff;
                        // The CTCSS tone in Hz is stored in tenths: 88.5 becomes 885 (0x0375),
                        // giving 0x03, 0x75. The value goes through double and is then truncated
                        // toward zero.
                        int num_dcs = (int)((double)this.numericUpDown_VFOA_RX_CTCSSNUM.Value * 10);
                        ConventchRxvalb[2] = (byte)((num_dcs & 0xff00) >> 8);
                        ConventchRxvalb[3] = (byte)(num_dcs & 0xff);
                    }
                }
            }
            // Exactly one tail-detect bit is always set: combo position 0 sets 0x02, and any other
            // position, including -1, sets 0x04.
            if (this.comboBox_VFOA_TAILDET.SelectedIndex == 0)
            {
                ConventchRxvalb[0] |= (byte)0x02; //开
            }
            else
            {
                ConventchRxvalb[0] |= 0x04; //关
            }
            if (info.ContainsKey(10))
            {
                info.Remove(10);
            }
            info.Add(10, ConventchRxvalb);

            // Key 11 uses the same layout as key 10 but reads the transmit tone controls. The
            // tail-detect bits still come from the single TAILDET combo, so both directions always
            // match.
            byte[] ConventchTxvalb = new byte[8];
            if (comboBox_VFOA_TX_VOICETYPE.SelectedIndex == 0)
            {
                ConventchTxvalb[1] = 0;
            }
            else
            {
                ConventchTxvalb[0] |= 0x40;
                if (comboBox_VFOA_TX_VOICETYPE.SelectedIndex > 1)
                {
                    ConventchTxvalb[0] |= 0x80;
                    if (comboBox_VFOA_TX_VOICETYPE.SelectedIndex == 3)
                    {
                        ConventchTxvalb[0] |= 0x20;
                    }
                   
                    // As on the receive side, table mode stores the 1-based DCS position, and
                    // arbitrary mode writes 0xFF plus the octal code.
                    if (this.arbitrary_ctcssdcs == false)
                    {
                        ConventchTxvalb[1] = (byte)(comboBox_VFOA_TX_DCSNUM.SelectedIndex + 1);
                    }
                    else
                    {
                        ConventchTxvalb[1] = 0xff;
                        int id = Convert.ToInt32(this.textBox_VFOA_TX_DCSNUM.Text, 8);
                        ConventchTxvalb[2] = (byte)((id & 0xff00) >> 8);
                        ConventchTxvalb[3] = (byte)(id & 0xff);
                    }
                }
                else
                {
                    if (this.arbitrary_ctcssdcs == false)
                    {
                        ConventchTxvalb[1] = (byte)(comboBox_VFOA_TX_CTCSSNUM.SelectedIndex + 1);
                    }
                    else
                    {
                        ConventchTxvalb[1] = 0xff;
                        // Same tenths-of-Hz encoding as the receive CTCSS code, stored big-endian
                        // in bytes 2–3.
                        int num_dcs = (int)((double)this.numericUpDown_VFOA_TX_CTCSSNUM.Value * 10);
                        ConventchTxvalb[2] = (byte)((num_dcs & 0xff00) >> 8);
                        ConventchTxvalb[3] = (byte)(num_dcs & 0xff);
                    }
                }
            }
            // This uses the same combo as the receive block, so keys 10 and 11 always carry the
            // same tail bit.
            if (this.comboBox_VFOA_TAILDET.SelectedIndex == 0)
            {
                ConventchTxvalb[0] |= (byte)0x02;
            }
            else
            {
                ConventchTxvalb[0] |= 0x04;
            }
            if (info.ContainsKey(11))
            {
                info.Remove(11);
            }
            info.Add(11, ConventchTxvalb);

        }
        /// <summary>
        /// Builds keys 0 through 11 of the analog parameter set for VFO B in the same layout as VFO
        /// A. Receive-only, auto scan, VOX, frequency, power and timeout come from the same VFO B
        /// controls that the digital VFO B method reads, so both sets stay consistent.
        /// </summary>
        private void VFOB_AnaCHinfo_ViewToSave(Dictionary<byte,byte[]> info)//第22个信道VFOB
        {
            int len_corr = device.AnalogChParaLenTable[0];
            string str = "VFO B";
            byte[] str_curb = Encoding.Unicode.GetBytes(str);
            byte[] str_cur2b = Encoding.Unicode.GetBytes(getConvertString(str));
            byte[] pvalbufa = new byte[len_corr];

            pvalbufa[0] = (byte)str_curb.Length;
            for (int i = 0; i < str_curb.Length; i++)
                pvalbufa[i + 1] = str_curb[i];

            pvalbufa[len_corr / 2] = (byte)str_cur2b.Length;
            for (int i = 0; i < str_cur2b.Length; i++)
                pvalbufa[i + len_corr / 2 + 1] = str_cur2b[i];

            if (info.ContainsKey(0))
            {
                info.Remove(0);
            }
            info.Add(0, pvalbufa);

            byte[] digrxtrsvalb = new byte[4];
            if (checkBox_VFOB_rxonly.Checked)
            {
                digrxtrsvalb[0] |= 0x02;
            }
            if (checkBox_VFOB_autoscan_en.Checked)
            {
                digrxtrsvalb[0] |= 0x01;
            }
            // The channel-select position shifted into bits 2 and up, OR-ed with the surrounding
            // flags as in VFO A.
            digrxtrsvalb[0] |= (byte)(comboBox_VFOB_ANA_CH_SEL.SelectedIndex << 2);
            if (checkBox_VFOB_vox_en.Checked)
            {
                digrxtrsvalb[0] |= 0x08;
            }
            if (info.ContainsKey(1))
            {
                info.Remove(1);
            }
            info.Add(1, digrxtrsvalb);

            byte[] RxFreqvalb = new byte[4];
            uint Freq_valb = (uint)(this.numericUpDown_VFOB_rxfreq.Value * 1000000m);
            RxFreqvalb[0] = (byte)((Freq_valb & 0xff000000) >> 24);
            RxFreqvalb[1] = (byte)((Freq_valb & 0x00ff0000) >> 16);
            RxFreqvalb[2] = (byte)((Freq_valb & 0x0000ff00) >> 8);
            RxFreqvalb[3] = (byte)((Freq_valb & 0x000000ff));
            if (info.ContainsKey(2))
            {
                info.Remove(2);
            }
            info.Add(2, RxFreqvalb);

            byte[] TxFreqvalb = new byte[4];
            uint FreqTx_valb = (uint)(this.numericUpDown_VFOB_txfreq.Value * 1000000m);
            TxFreqvalb[0] = (byte)((FreqTx_valb & 0xff000000) >> 24);
            TxFreqvalb[1] = (byte)((FreqTx_valb & 0x00ff0000) >> 16);
            TxFreqvalb[2] = (byte)((FreqTx_valb & 0x0000ff00) >> 8);
            TxFreqvalb[3] = (byte)((FreqTx_valb & 0x000000ff));
            if (info.ContainsKey(3))
            {
                info.Remove(3);
            }
            info.Add(3, TxFreqvalb);

            byte[] TxContentvalb = new byte[1];
            TxContentvalb[0] = (byte)comboBox_VFOB_txadmit.SelectedIndex;
            if (info.ContainsKey(4))
            {
                info.Remove(4);
            }
            info.Add(4, TxContentvalb);

            byte[] PowerLevelvalb = new byte[1];
            PowerLevelvalb[0] = (byte)comboBox_VFOB_pwrlevel.SelectedIndex;
            if (info.ContainsKey(5))
            {
                info.Remove(5);
            }
            info.Add(5, PowerLevelvalb);

            byte[] TxTimeoutvalb = new byte[1];
            TxTimeoutvalb[0] = (byte)comboBox_VFOB_tx_timeout.SelectedIndex;
            if (info.ContainsKey(6))
            {
                info.Remove(6);
            }
            info.Add(6, TxTimeoutvalb);

            byte[] TxTimeoutBackValb = new byte[1];
            TxTimeoutBackValb[0] = (byte)numericUpDown_VFOB_tx_resumetime.Value;
            if (info.ContainsKey(7))
            {
                info.Remove(7);
            }
            info.Add(7, TxTimeoutBackValb);

            byte[] scanlistindexvalb = new byte[1];
            scanlistindexvalb[0] = (byte)comboBox_VFOB_SCANLISTNUM.SelectedIndex;
            if (info.ContainsKey(8))
            {
                info.Remove(8);
            }
            info.Add(8, scanlistindexvalb);

            byte[] SQlevelvalb = new byte[1];
            SQlevelvalb[0] = (byte)this.comboBox_VFOB_analog_sqlevel.SelectedIndex; 
            if (info.ContainsKey(9))
            {
                info.Remove(9);
            }
            info.Add(9, SQlevelvalb);

            // Receive tone field for VFO B: 0x40 for CTCSS, 0xC0 for DCS and 0xE0 for voice type
            // 3. Byte 1 holds the table position or 0xFF, and bytes 2–3 hold an explicit code, as
            // in VFO A.
            byte[] ConventchRxvalb = new byte[8];
            if (comboBox_VFOB_RX_VOICETYPE.SelectedIndex == 0)
            {
                ConventchRxvalb[1] = 0;
            }
            else
            {
                ConventchRxvalb[0] |= 0x40;
                if (comboBox_VFOB_RX_VOICETYPE.SelectedIndex > 1)
                {
                    ConventchRxvalb[0] |= 0x80;
                    if (comboBox_VFOB_RX_VOICETYPE.SelectedIndex == 3)
                    {
                        ConventchRxvalb[0] |= 0x20;
                    }
                    if (this.arbitrary_ctcssdcs == false)
                    {
                        ConventchRxvalb[1] = (byte)(comboBox_VFOB_RX_DCSNUM.SelectedIndex + 1);
                    }
                    else
                    {
                        ConventchRxvalb[1] = 0xff;
                        // In arbitrary mode the DCS code is read as an octal string, and a
                        // non-octal string throws FormatException.
                        int id = Convert.ToInt32(this.textBox_VFOB_RX_DCSNUM.Text, 8);
                        ConventchRxvalb[2] = (byte)((id & 0xff00)>>8);
                        ConventchRxvalb[3] = (byte)(id & 0xff);
                    }
                }
                else
                {
                    if (this.arbitrary_ctcssdcs == false)
                    {
                        ConventchRxvalb[1] = (byte)(comboBox_VFOB_RX_CTCSSNUM.SelectedIndex + 1);
                    }
                    else
                    {
                        ConventchRxvalb[1] = 0xff;
                        // The arbitrary CTCSS tone is stored in tenths of Hz, big-endian. For
                        // example, 100.0 becomes 1000, giving 0x03, 0xE8.
                        int num_dcs = (int)((double)this.numericUpDown_VFOB_RX_CTCSSNUM.Value * 10);
                        ConventchRxvalb[2] = (byte)((num_dcs & 0xff00) >> 8);
                        ConventchRxvalb[3] = (byte)(num_dcs & 0xff);
                    }
                }
            }
            if (this.comboBox_VFOB_TAILDET.SelectedIndex == 0)
            {
                ConventchRxvalb[0] |= (byte)0x02; //开
            }
            else
            {
                ConventchRxvalb[0] |= 0x04; //关
            }
            if (info.ContainsKey(10))
            {
                info.Remove(10);
            }
            info.Add(10, ConventchRxvalb);

            // The transmit tone field mirrors the receive field and is built from the VFO B TX
            // controls.
            byte[] ConventchTxvalb = new byte[8];
            if (comboBox_VFOB_TX_VOICETYPE.SelectedIndex == 0)
            {
                ConventchTxvalb[1] = 0;
            }
            else
            {
                ConventchTxvalb[0] |= 0x40;
                if (comboBox_VFOB_TX_VOICETYPE.SelectedIndex > 1)
                {
                    ConventchTxvalb[0] |= 0x80;
                    if (comboBox_VFOB_TX_VOICETYPE.SelectedIndex == 3)
                    {
                        ConventchTxvalb[0] |= 0x20;
                    }
                    // Table mode stores the list position plus one, and arbitrary mode stores 0xFF
                    // followed by the octal code.
                    if (this.arbitrary_ctcssdcs == false)
                    {
                        ConventchTxvalb[1] = (byte)(comboBox_VFOB_TX_DCSNUM.SelectedIndex + 1);
                    }
                    else
                    {
                        ConventchTxvalb[1] = 0xff;
                        int id = Convert.ToInt32(this.textBox_VFOB_TX_DCSNUM.Text, 8);
                        ConventchTxvalb[2] = (byte)((id & 0xff00) >> 8);
                        ConventchTxvalb[3] = (byte)(id & 0xff);
                    }
                }
                else
                {
                    if (this.arbitrary_ctcssdcs == false)
                    {
                        ConventchTxvalb[1] = (byte)(comboBox_VFOB_TX_CTCSSNUM.SelectedIndex + 1);
                    }
                    else
                    {
                        ConventchTxvalb[1] = 0xff;
                        int num_dcs = (int)((double)this.numericUpDown_VFOB_TX_CTCSSNUM.Value * 10);
                        ConventchTxvalb[2] = (byte)((num_dcs & 0xff00) >> 8);
                        ConventchTxvalb[3] = (byte)(num_dcs & 0xff);
                    }
                }
            }
            // The TX tail bit comes from the same combo as the RX tail bit.
            if (this.comboBox_VFOB_TAILDET.SelectedIndex == 0)
            {
                ConventchTxvalb[0] |= (byte)0x02;
            }
            else
            {
                ConventchTxvalb[0] |= 0x04;
            }
            if (info.ContainsKey(11))
            {
                info.Remove(11);
            }
            info.Add(11, ConventchTxvalb);

        }
        /// <summary>
        /// Builds keys 0 through 5 of a misc-channel parameter set for VFO A. Only the name, hang
        /// time and transmit mode vary; the other keys always receive fixed values.
        /// </summary>
        private void VFOAMiscCHinfo_ViewToSave(Dictionary<byte,byte[]> info)//第35个信道VFOA
        {
            // The name buffer is sized by entry 0 of the misc channel length table and split at
            // its midpoint like the other channel types.
            int len_corr = device.MiscChParaLenTable[0];
            string str = "VFO A";
            byte[] str_cura = Encoding.Unicode.GetBytes(str);
            byte[] pvalbuf = new byte[len_corr];
            byte[] str_cur2a = Encoding.Unicode.GetBytes(getConvertString(str));

            pvalbuf[0] = (byte)str_cura.Length;
            for (int i = 0; i < str_cura.Length; i++)
                pvalbuf[i + 1] = str_cura[i];

            pvalbuf[len_corr / 2] = (byte)str_cur2a.Length;
            for (int i = 0; i < str_cur2a.Length; i++)
                pvalbuf[i + len_corr / 2 + 1] = str_cur2a[i];

            if (info.ContainsKey(0))
            {
                info.Remove(0);
            }
            info.Add(0, pvalbuf);


            ////增加vocsel功能项
            byte[] vocval = new byte[1] { 1 };
            if (info.ContainsKey(1))
            {
                info.Remove(1);
            }
            info.Add(1, vocval);


            // Keys 2 and 3 are fixed two-byte pairs. The second byte is 0xFE for VFO A, while the
            // VFO B method writes 0xFF at the same position.
            byte[] digrxtrsvalb = new byte[2] { 0x01, 0xfe};
            if (info.ContainsKey(2))
            {
                info.Remove(2);
            }
            info.Add(2, digrxtrsvalb);

            byte[] dignamevalb = new byte[2]{0x01, 0xfe};
            if (info.ContainsKey(3))
            {
                info.Remove(3);
            }
            info.Add(3, dignamevalb);

            byte[] tottime = new byte[1];
            // The hang time is stored as a raw number. A decimal value above 255 throws
            // OverflowException during the cast.
            tottime[0] = (byte)this.numericUpDown_VFOA_miscchhangtime.Value;
            if (info.ContainsKey(4))
            {
                info.Remove(4);
            }
            info.Add(4, tottime);

            byte[] miscch1 = new byte[1];  //MISC信道发射模式
            // The transmit mode is stored as the combo position, and no selection (-1) becomes
            // 0xFF.
            miscch1[0] = (byte)this.comboBox_VFOA_MISC_TX_MODE.SelectedIndex;
            if (info.ContainsKey(5))
            {
                info.Remove(5);
            }
            info.Add(5, miscch1);
        }
        /// <summary>
        /// Builds keys 0 through 5 of a misc-channel parameter set for VFO B. The steps match VFO A
        /// except for the name and controls, and the fixed pairs end in 0xFF instead of 0xFE.
        /// </summary>
        private void VFOBMiscCHinfo_ViewToSave(Dictionary<byte,byte[]> info)//第36个信道VFOB
        {
            int len_corr = device.MiscChParaLenTable[0];
            string str = "VFO B";
            byte[] str_curb = Encoding.Unicode.GetBytes(str);
            byte[] pvalbuf = new byte[len_corr];
            byte[] str_cur2b = Encoding.Unicode.GetBytes(getConvertString(str));

            pvalbuf[0] = (byte)str_curb.Length;
            for (int i = 0; i < str_curb.Length; i++)
                pvalbuf[i + 1] = str_curb[i];

            pvalbuf[len_corr / 2] = (byte)str_cur2b.Length;
            for (int i = 0; i < str_cur2b.Length; i++)
                pvalbuf[i + len_corr / 2 + 1] = str_cur2b[i];

            if (info.ContainsKey(0))
            {
                info.Remove(0);
            }
            info.Add(0, pvalbuf);

            // Key 1 is always 1 regardless of any control, as in the VFO A misc method.
            byte[] vocval = new byte[1] { 1};
            if (info.ContainsKey(1))
            {
                info.Remove(1);
            }
            info.Add(1, vocval);

            // These fixed pairs separate this set from VFO A's, which end in 0xFE.
            byte[] digrxtrsvalb = new byte[2] { 0x01, 0xff};
            if (info.ContainsKey(2))
            {
                info.Remove(2);
            }
            info.Add(2, digrxtrsvalb);

            byte[] dignamevalb = new byte[2]{ 0x01, 0xff};
            if (info.ContainsKey(3))
            {
                info.Remove(3);
            }
            info.Add(3, dignamevalb);

            byte[] tottime = new byte[1];
            tottime[0] = (byte)this.numericUpDown_VFOB_miscchhangtime.Value;
            if (info.ContainsKey(4))
            {
                info.Remove(4);
            }
            info.Add(4, tottime);

            byte[] miscch1 = new byte[1];
            miscch1[0] = (byte)this.comboBox_VFOB_MISC_TX_MODE.SelectedIndex;
            if (info.ContainsKey(5))
            {
                info.Remove(5);
            }
            info.Add(5, miscch1);
        }
        /// <summary>
        /// Writes two single-byte display fields: the suspension-time combo position under key 0
        /// and the message checkbox as 1 or 0 under key 1.
        /// </summary>
        private void Menu_Dis_0_ViewToSave(Dictionary<byte,byte[]> info)//设置-> 显示设置1
        {
            byte[] tottime = new byte[1];
            // Stores the position itself. An empty selection (-1) becomes 0xFF in the default
            // unchecked context.
            tottime[0] = (byte)comboBox_Menu_suspension_time.SelectedIndex;
            if (info.ContainsKey(0))
            {
                info.Remove(0);
            }
            info.Add(0, tottime);

            byte[] showmessage = new byte[1];
            if (checkBox_Menu_message.Checked)
            {
                showmessage[0] = 0x01;
            }
            else
            {
                showmessage[0] = 0x00;
            }
            if (info.ContainsKey(1))
            {
                info.Remove(1);
            }
            info.Add(1, showmessage);
        }
        /// <summary>
        /// Writes two on/off bytes, one for menu scan under key 0 and one for list editing under
        /// key 1.
        /// </summary>
        private void Menu_Dis_1_ViewToSave(Dictionary<byte,byte[]> info)//设置-> 显示设置2
        {
            byte[] menuscanval = new byte[1];
            if (this.checkBox_Menu_scan.Checked)
            {
                menuscanval[0] = 0x01;  //开
            }
            else
            {
                menuscanval[0] = 0x00;  //关
            }
            if (info.ContainsKey(0))
            {
                info.Remove(0);
            }
            info.Add(0, menuscanval);


            byte[] editval = new byte[1];
            if (this.checkBox_Menu_Edit_list.Checked)
            {
                editval[0] = 0x01;  //开
            }
            else
            {
                editval[0] = 0x00;  //关
            }
            if (info.ContainsKey(1))
            {
                info.Remove(1);
            }
            info.Add(1, editval);
        }
        /// <summary>
        /// Packs five checkbox flags into bits 0–4 of a single byte under key 0. Bits 5–7 are never
        /// set, and unticked boxes leave their bits 0.
        /// </summary>
        private void Menu_Dis_2_ViewToSave(Dictionary<byte,byte[]> info)//设置-> 显示设置3
        {
            byte[] vcallval = new byte[1];
            if (this.checkBox_Menu_Call_reminder.Checked)
            {
                vcallval[0] |= 0x01;  
            }
            if (this.checkBox_Menu_Intercom_detection.Checked)
            {
                vcallval[0] |= 0x02;  
            }
            if (this.checkBox_Menu_monitor.Checked)
            {
                vcallval[0] |= 0x04;  
            }
            if (this.checkBox_Menu_intercom_en.Checked)
            {
                vcallval[0] |= 0x08;  
            }
            if (this.checkBox_Menu_Remote_shut.Checked)
            {
                vcallval[0] |= 0x10;  
            }
            if (info.ContainsKey(0))
            {
                info.Remove(0);
            }
            info.Add(0, vcallval);  
        }
        /// <summary>
        /// Packs the remaining display options into one 5-byte array under key 0: general flags,
        /// key lock, channel display, backlight, then language and boot logo.
        /// </summary>
        private void Menu_Dis_3_ViewToSave(Dictionary<byte,byte[]> info)//设置-> 显示设置4
        {
            // Byte 0 uses all eight bits for checkbox flags plus the key-tone choice. Byte 1 holds
            // key lock, byte 2 channel display and byte 3 backlight. Byte 4 holds language in bit
            // 0 and boot logo in bit 1.
            byte[] vdisval = new byte[5];
            if (this.checkBox_Menu_out_net.Checked)
            {
                vdisval[0] |= 0x01;  //开
            }
            if ( this.checkBox_Menu_Tone_hint.Checked )  //开
            {
                vdisval[0] |= 0x02;  
            }
            // Only key-tone position 1 sets bit 0x04. Every other position, including -1, leaves
            // it clear.
            if ( this.comboBox_Menu_keytone.SelectedIndex == 1 ) //菜单音（默认关）
            {
                vdisval[0] |= 0x04;  
            }
            if (this.checkBox_Menu_Power.Checked )  //开
            {
                vdisval[0] |= 0x08;  
            }
            if (this.checkBox_Menu_LED.Checked)  //开
            {
                vdisval[0] |= 0x10;  
            }
            if (this.checkBox_Menu_static_manic.Checked)  //关
            {
                vdisval[0] |= 0x20; 
            }
            if (this.checkBox_Menu_encry.Checked)  //开
            {
                vdisval[0] |= 0x40;  
            }
            if (this.checkBox_Menu_VOX.Checked)  //开
            {
                vdisval[0] |= 0x80;  
            }

            // Bit 0 enables key lock, and bits 1–2 hold the delay code. Positions 0–3 map to codes
            // 0–3, so position 2 gives 0x01|0x04 = 0x05. When the checkbox is unticked, the whole
            // byte stays 0 regardless of the combo.
            if (this.checkBox_Menu_key_lock.Checked)
            {
                vdisval[1] |= 0x01;
                // Position 0 adds nothing, so it differs from the other positions only by leaving
                // bits 1–2 clear.
                if (this.comboBox_Menu_keybord_lock_time.SelectedIndex == 0)
                {
                }
                else if (this.comboBox_Menu_keybord_lock_time.SelectedIndex == 1)
                {
                    vdisval[1] |= 0x02; //5S
                }
                else if (this.comboBox_Menu_keybord_lock_time.SelectedIndex == 2)
                {
                    vdisval[1] |= 0x04; //10S
                }
                else if (this.comboBox_Menu_keybord_lock_time.SelectedIndex == 3)
                {
                    vdisval[1] |= 0x06; //manual release
                }
            }
            // Bit 0 enables channel display. Position 1 sets 0x04 and position 2 sets 0x02, so the
            // bit order is the reverse of the positions. Position 0 ORs in zero and changes
            // nothing.
            if (this.checkBox_Menu_Ch_Dis.Checked)
            {
                vdisval[2] |= 0x01;
                if (this.comboBox_Menu_CH_dis_type.SelectedIndex == 0)
                {
                    vdisval[2] |= 0x00;
                }
                else if (this.comboBox_Menu_CH_dis_type.SelectedIndex == 1)
                {
                    vdisval[2] |= 0x04;
                }
                else if (this.comboBox_Menu_CH_dis_type.SelectedIndex == 2)
                {
                    vdisval[2] |= 0x02;
                }
            }
            
            // Bit 0 enables the backlight, and the timeout code is the combo position shifted left
            // by 1: position 3 gives 0x01|0x06 = 0x07. Positions outside 0–4 leave only the enable
            // bit set.
            if (this.checkBox_Menu_backlight.Checked)
            {
                vdisval[3] |= 0x01;
                if (this.comboBox_Menu_backlight_time.SelectedIndex == 0)
                {
                }
                else if(this.comboBox_Menu_backlight_time.SelectedIndex == 1)
                {
                    vdisval[3] |= 0x02;   // 10S
                }
                else if(this.comboBox_Menu_backlight_time.SelectedIndex == 2)
                {
                    vdisval[3] |= 0x04;   // 15S
                }
                else if (this.comboBox_Menu_backlight_time.SelectedIndex == 3)
                {
                    vdisval[3] |= 0x06;   // 30S
                }
                else if (this.comboBox_Menu_backlight_time.SelectedIndex == 4)
                {
                    vdisval[3] |= 0x08;   // always
                }
            }

            // Only language position 1 sets bit 0 of byte 4. Position 0 and any other value leave
            // it clear.
            if (this.comboBox_Menu_language.SelectedIndex == 0)
            {
            }
            else if(this.comboBox_Menu_language.SelectedIndex == 1)
            {
                vdisval[4] |= 0x01; //法语
            }

            // The boot logo uses bit 1 of the same byte, so it combines with the language bit
            // rather than replacing it.
            if (this.checkBox_Menu_bootlogo.Checked)
            {
                vdisval[4] |= 0x02; ////开
            }

            if (info.ContainsKey(0))
            {
                info.Remove(0);
            }
            info.Add(0, vdisval);  
        }
        /// <summary>
        /// Writes three single-byte call-log display flags under keys 0, 1 and 2. Each is 1 when
        /// its box is ticked and otherwise stays 0 from array initialisation.
        /// </summary>
        private void Menu_Dis_4_ViewToSave(Dictionary<byte,byte[]> info)//设置-> 显示设置5
        {
            // There is no else branch because a new byte array already starts at 0.
            byte[] vshowval = new byte[1];
            if (this.checkBox_Menu_miss_call.Checked)
            {
                vshowval[0] = 0x01; 
            }
            if (info.ContainsKey(0))
            {
                info.Remove(0);
            }
            info.Add(0, vshowval); 

            byte[] vrecval = new byte[1];
            if (this.checkBox_Menu_receve_call.Checked)
            {
                vrecval[0] = 0x01; 
            }
            if (info.ContainsKey(1))
            {
                info.Remove(1);
            }
            info.Add(1, vrecval);

            byte[] vDialedval = new byte[1];
            if (this.checkBox_Menu_Dialed_call.Checked)
            {
                vDialedval[0] = 0x01; 
            }
            if (info.ContainsKey(2))
            {
                info.Remove(2);
            }
            info.Add(2, vDialedval);
        }
    }
}
