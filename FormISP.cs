/*
 * Flashes a binary firmware file to a connected device through the UserDevice link, using one of
 * two paths. The Update button first checks that a file is chosen. It then either sends the file
 * through the device's own ISP_WRITE sequence (start frame, data, verify frame), or, when the ST
 * flag is set, drives a serial bootloader step by step: start byte, command list, erase, chunked
 * writes with optional read-back, then a jump. Each bootloader helper sends a command byte with
 * its complement and waits for a 0x79 reply before the next step, so the helpers must run in the
 * order isp_process_stm uses. The chosen file path is saved through FormatSetings and restored on
 * open, and message and label text come from FormMain's resources for the selected language.
 */
using System;
using System.IO;
using System.IO.Ports;

namespace ZALRIVIA.EvriRix
{
    public class FormISP : System.Windows.Forms.Form
    {
        /// <summary>
        /// Selected UI language. ApplyResource picks its culture from it, and it chooses which
        /// branch shows the result messages, so a value other than CHS, EN or TW shows no message
        /// box.
        /// </summary>
        LanguageEnum lang;
        /// <summary>
        /// Link to the target device; every send, read and file load in both flashing paths goes
        /// through it.
        /// </summary>
        UserDevice.UserDevice _device = null;
        private System.Windows.Forms.TextBox textBox_PragramFileName_ISP;
        private System.Windows.Forms.Button button_SelectProgramFile;
        private System.Windows.Forms.Label label_isp_prgfile;
        private System.Windows.Forms.Button button_ispUpdate;
        private System.Windows.Forms.ProgressBar progressBar_file;
        private System.Windows.Forms.Label label_isp1;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button button_isp_exit;
        private System.Windows.Forms.Label label_isp_stenable;
        private System.Windows.Forms.CheckBox checkBox_isp_stispenalbe;
        private System.Windows.Forms.CheckBox checkBox_isp_stverify;
        /// <summary>
        /// Persisted settings; ISPFileName is read into the text box on open and written back when
        /// a file is picked.
        /// </summary>
        FormatSetings _formatSeting = new FormatSetings();

        /// <summary>
        /// Chooses the flashing path in button_Update_Click: false runs isp_process_zalrivia, true
        /// runs isp_process_stm. It is set by the three-argument constructor or by the Enable check
        /// box.
        /// </summary>
        private bool _sTm32ISP_en = false;
        /// <summary>
        /// Address of the first block written by isp_process_stm; each later block's address is
        /// this value plus the bytes already sent.
        /// </summary>
        private int _sTm32ISP_wrAddress = 0x08000000;
        private uint _backupcrcreg = 0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first because the ini text and the visibility changes below
        /// need the controls to exist. lang is assigned before ApplyResource because that method
        /// picks its culture from it.
        /// </summary>
        public FormISP(UserDevice.UserDevice dev, LanguageEnum LANG)
        {
			this._device = dev;
            InitializeComponent();
            // The ini file is optional; without it the label keeps its designer text and the ST
            // controls stay hidden.
            if (File.Exists(FormMain.cpsFilePath))
            {
                UseIniFile useLangST = new UseIniFile(FormMain.cpsFilePath);
                string stlabel = useLangST.ReadString("ISPText", "", "");
                if (stlabel != "")
                {
                    this.label_isp1.Text = stlabel;
                }
                // The ST label and the Enable and Verify boxes are shown only when this value is
                // exactly the string true.
                stlabel = useLangST.ReadString("Option", "ST_ISP", "");
                if (stlabel == "true")
                {
                    this.label_isp_stenable.Visible = true;
                    this.checkBox_isp_stispenalbe.Visible = true;
                    this.checkBox_isp_stverify.Visible = true;
                }
            }
            ReloadSetup();
            lang = LANG;
            ApplyResource();
        }

        /// <summary>
        /// Chains to the two-argument constructor first, so all setup is done before the flag is
        /// forced on; the Enable check box is not changed by this.
        /// </summary>
        public FormISP(UserDevice.UserDevice dev, LanguageEnum LANG, bool sTm32ISP_en)
            : this(dev, LANG) 
        {
            this._sTm32ISP_en = sTm32ISP_en;
        }
            
		/// <summary>
		/// Runs one flashing attempt on the UI thread. The clicked button is disabled for the
		/// duration and re-enabled on every exit, including the early return for an empty file
		/// name. Key ISP_DLOAD_STR[0] is shown for the missing file, [1] for failure and [2] for
		/// success.
		/// </summary>
		private void button_Update_Click(object sender, EventArgs e)
		{
            ((System.Windows.Forms.Button)sender).Enabled = false;
            // Starts true because isp_process_zalrivia can only clear it; isp_process_stm replaces
            // it with its own result.
            bool ispret = true;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));

            if (this.textBox_PragramFileName_ISP.Text == "")
            {
                if (lang == LanguageEnum.CHS)
                {
                    System.Windows.Forms.MessageBox.Show(resources.GetString("ISP_DLOAD_STR[0]"));
                }
                else if (lang == LanguageEnum.EN)
                {
                    System.Windows.Forms.MessageBox.Show(resources.GetString("ISP_DLOAD_STR[0]"));
                }
                else if (lang == LanguageEnum.TW)
                {
                    System.Windows.Forms.MessageBox.Show(resources.GetString("ISP_DLOAD_STR[0]"));
                }
                ((System.Windows.Forms.Button)sender).Enabled = true;
                return;
            }


            if (this._sTm32ISP_en == false)
                isp_process_zalrivia(ref ispret);
            else
            {
                ispret = isp_process_stm();
            }


			if (!ispret)
			{
                if (lang == LanguageEnum.CHS)
                {
                    System.Windows.Forms.MessageBox.Show(resources.GetString("ISP_DLOAD_STR[1]"));
                }
                else if (lang == LanguageEnum.EN)
                {
                    System.Windows.Forms.MessageBox.Show(resources.GetString("ISP_DLOAD_STR[1]"));
                }
                else if (lang == LanguageEnum.TW)
                {
                    System.Windows.Forms.MessageBox.Show(resources.GetString("ISP_DLOAD_STR[1]"));
                }
			}
			else
			{
                if (lang == LanguageEnum.CHS)
                {
                    System.Windows.Forms.MessageBox.Show(resources.GetString("ISP_DLOAD_STR[2]"));
                }
                else if (lang == LanguageEnum.EN)
                {
                    System.Windows.Forms.MessageBox.Show(resources.GetString("ISP_DLOAD_STR[2]"));
                }
                else if (lang == LanguageEnum.TW)
                {
                    System.Windows.Forms.MessageBox.Show(resources.GetString("ISP_DLOAD_STR[2]"));
                }
			}
            ((System.Windows.Forms.Button)sender).Enabled = true;
		}


        /// <summary>
        /// Sends the file through the device's own update protocol: a switch command, a start frame
        /// carrying the length, the raw data in chunks, then a frame carrying an XOR checksum.
        /// ispret is only ever set to false here, so the caller must pass it in as true.
        /// </summary>
        private void isp_process_zalrivia(ref bool ispret)
        {
            int isp_length = 0;
            byte[] isp_file_content = new byte[0];
            byte[] isp_start_byte = new byte[5];
            byte[] isp_verify_byte = new byte[2];
            byte[] isp_buff = new byte[0];
            byte isp_verify = 0x2F;

            #region ISP
            bool isSucc = false;
            // Retries the switch command up to ctl_repeattimes times and stops at the first call
            // that reports success; the 100 ms pause then comes before the file is loaded and the
            // start frame is sent.
            for (int i = 0; i < this._device.ctl_repeattimes; i++)
            {
                isSucc = this._device.FW_Ctl(new byte[]{0x00, 0x02, 0x00}, 1000);
                if (isSucc)
                    break;
            }
            
            System.Threading.Thread.Sleep(100);

            isp_file_content = this._device.LoadDataFile(this.textBox_PragramFileName_ISP.Text, "bin");
            // XOR of every file byte, seeded with 0x2F. For a file of bytes 01 02 the result is
            // 0x2F^0x01^0x02 = 0x2C, which is sent later as the second byte of the verify frame.
            for (int i = 0; i < isp_file_content.Length; i++)
            {
                isp_verify ^= isp_file_content[i];
            }

            this.progressBar_file.Value = 0;
            // The start frame is 0x00 followed by the length in big-endian order; a 1000-byte file
            // gives 00 00 00 03 E8.
            isp_start_byte[0] = 0x00;
            isp_start_byte[1] = (byte)(isp_file_content.Length >> 24 & 0xff);
            isp_start_byte[2] = (byte)(isp_file_content.Length >> 16 & 0xff);
            isp_start_byte[3] = (byte)(isp_file_content.Length >> 8 & 0xff);
            isp_start_byte[4] = (byte)(isp_file_content.Length & 0xff);
            //分块下载
            isp_length = isp_file_content.Length / 100;
            // The chunk size is a hundredth of the file so the bar moves once per chunk: 1000
            // bytes gives 10-byte chunks and 100 steps. A file under 100 bytes goes as one chunk.
            // A 250-byte file gives 2-byte chunks and 125 sends, with the bar capped at 100 by the
            // check in the loop. An empty file leaves the size at zero and the loop never runs.
            if (isp_length == 0) isp_length = isp_file_content.Length;
            // A null reply to the start frame fails the run before any data is sent.
            isp_buff = this._device.ISP_WRITE(isp_start_byte, 10000);
            if (isp_buff != null)
            {
                for (int i = 0; i < isp_file_content.Length; )
                {
                    int isp_tidy_length = 0;
                    // The last chunk is cut to what remains, so i lands exactly on the file length
                    // and the loop ends.
                    if (isp_file_content.Length - i < isp_length)
                    {
                        isp_tidy_length = isp_file_content.Length - i;
                    }
                    else
                    {
                        isp_tidy_length = isp_length;
                    }
                    if(this.progressBar_file.Value < 100)
                        this.progressBar_file.Value++;
                    this._device.SendData(isp_file_content, i, isp_tidy_length);
                    i += isp_tidy_length;
                }
                this.progressBar_file.Value = 100;
                // The verify frame is 0x01 followed by the checksum; success needs a non-null
                // reply whose byte at index 7 is zero.
                isp_verify_byte[0] = 0x01;
                isp_verify_byte[1] = isp_verify;
                isp_buff = this._device.ISP_WRITE(isp_verify_byte);
                if (isp_buff == null)
                {
                    ispret = false;
                }
                else
                {
                    if (isp_buff[7] != 0x00)
                    {
                        ispret = false;
                    }
                }
            }
            else
            {
                ispret = false;
            }
            #endregion
        }

        /// <summary>
        /// XOR of check_length bytes starting at check_offset. A null array or a range past the end
        /// returns 0 instead of throwing, which is the same value as a real checksum of 0.
        /// </summary>
        private byte stm32_isp_getchecksum(byte[] check_data, int check_offset, int check_length)
        {
            byte check_verify = 0x00;
            if ((check_data == null) || ((check_length + check_offset) > check_data.Length))
                return check_verify;

            // 计算校验和
            for(int i = check_offset; i < (check_offset+check_length);i++)
            {
                check_verify ^= check_data[i];
            }
            return check_verify;
        }

        /// <summary>
        /// Same XOR as the overload above but seeded with initval, which lets the write command
        /// fold its length byte into the data checksum; out-of-range input returns initval
        /// unchanged.
        /// </summary>
        private byte stm32_isp_getchecksum(byte[] check_data, int check_offset, int check_length, byte initval)
        {
            byte check_verify = initval;
            if ((check_data == null) || ((check_length + check_offset) > check_data.Length))
                return check_verify;

            // 计算校验和
            for (int i = check_offset; i < (check_offset + check_length); i++)
            {
                check_verify ^= check_data[i];
            }
            return check_verify;
        }

        /// <summary>
        /// Sends the command-list request, 0x00 with its complement 0xFF. The reply is an ack, one
        /// count byte N, N+1 payload bytes, then a closing ack; any part that does not arrive
        /// returns null. isp_process_stm scans the payload for 0x44, the opcode
        /// stm32_isp_extendEraseflash sends, to choose the erase form.
        /// </summary>
        private byte[] stm32_isp_getcmd()
        {
            bool bRet = false ;
            byte[] respond = new byte[] { };

            this._device.SendData(new byte[] { 0x00, 0xFF }, 0, 2);

            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            if (!bRet) return null;

            respond = new byte[1];
            bRet = this._device.portRead(respond,  200);
            if (!bRet) return null;

            // The count byte is one less than the number of bytes that follow, so 0x0B means 12
            // bytes.
            int datalen = respond[0] + 1;
            respond = new byte[datalen];
            bRet = this._device.portRead(respond,  200);
            if (!bRet) return null;

            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            if (!bRet) return null;

            return respond;
        }

        /// <summary>
        /// Uses the same framing as stm32_isp_getcmd with the 0x02/0xFD request: ack, count,
        /// count+1 bytes, closing ack.
        /// </summary>
        private byte[] stm32_isp_getid()
        {
            bool bRet = false;
            byte[] respond = new byte[] { };

            this._device.SendData(new byte[] { 0x02, 0xFD }, 0, 2);

            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            if (!bRet) return null;

            respond = new byte[1];
            bRet = this._device.portRead(respond, 200);
            if (!bRet) return null;

            int datalen = respond[0] + 1;
            respond = new byte[datalen];
            bRet = _device.portRead(respond, 200);

            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            if (!bRet) return null;

            return respond;

        }

        /// <summary>
        /// Request 0x01/0xFE; expects an ack, exactly three bytes and a closing ack.
        /// </summary>
        private byte[] stm32_isp_getversionAndRp()
        {
            bool bRet = false;
            byte[] respond = new byte[] { };

            this._device.SendData(new byte[] { 0x01, 0xFE }, 0, 2);

            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            if (!bRet) return null;

            respond = new byte[3];
            bRet = this._device.portRead(respond, 200);

            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            if (!bRet) return null;

            return respond;
        }

        /// <summary>
        /// Standard erase. flashpage_num 0xFF sends 0xFF 0x00 with no page list. Any other value is
        /// the page count minus one and must equal flashpages.Length-1; otherwise false is returned
        /// after the command has already been acknowledged. Pages {2,5} give count 1 and the frame
        /// 01 02 05 06, where the last byte is 01^02^05. The command ack has a 2000 ms timeout.
        /// </summary>
        private bool stm32_isp_Eraseflash(byte flashpage_num, byte[] flashpages)
        {
            bool bRet = false;
            byte[] write_data = new byte[] { };

            this._device.SendData(new byte[] { 0x43, 0xBC }, 0, 2);

            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 2000);
            if (!bRet) return bRet;

            if (flashpage_num == 0xFF) // 全区域擦除
            {
                write_data = new byte[2];
                write_data[0] = flashpage_num;
                write_data[1] = 0x00;
                this._device.SendData(write_data, 0, 2);
                bRet = this._device.ReadRespond(new byte[] { 0x79 }, 1000);
                if (!bRet) return bRet;
            }
            else // 擦除指定扇区
            {
                if (flashpage_num == (flashpages.Length - 1))
                {
                    write_data = new byte[flashpages.Length + 2];
                    write_data[0] = flashpage_num;
                    System.Array.Copy(flashpages, 0, write_data, 1, flashpages.Length);
                    
                    byte check_verify = stm32_isp_getchecksum(write_data, 0, (flashpages.Length + 1));
                    write_data[write_data.Length - 1] = check_verify;
                    this._device.SendData(write_data, 0, write_data.Length);
                    bRet = this._device.ReadRespond(new byte[] { 0x79 }, 1000);
                    if (!bRet) return bRet;

                }
                else
                {
                    return false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Extended erase with a two-byte big-endian count and two bytes per page number. The codes
        /// FF FF, FF FE and FF FD are sent alone with their XOR (00, 01, 02). Otherwise the count
        /// must be the number of pages minus one: two pages mean a 4-byte list and count 00 01,
        /// framed as 00 01, then the four page bytes, then the XOR of all six.
        /// </summary>
        private bool stm32_isp_extendEraseflash(byte[] flashpage_num, byte[] flashpages)
        {
            bool bRet = false;
            byte[] write_data = new byte[] { };

            this._device.SendData(new byte[] { 0x44, 0xBB }, 0, 2);

            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 2000);
            if (!bRet) return bRet;

            if ((flashpage_num[0] == 0xFF) && ((flashpage_num[1] == 0xFF) || (flashpage_num[1] == 0xFE) || (flashpage_num[1] == 0xFD))) // 全区域擦除、批量擦除
            {
                write_data = new byte[3];
                write_data[0] = flashpage_num[0];
                write_data[1] = flashpage_num[1];
                write_data[2] = stm32_isp_getchecksum(flashpage_num, 0, 2);
                this._device.SendData(write_data, 0, 3);
                bRet = this._device.ReadRespond(new byte[] { 0x79 }, 1000);
                if (!bRet) return bRet;
            }
            else // 擦除指定扇区
            {
                int pages_num = (int)((flashpage_num[0] << 8) | (flashpage_num[1]));
                if (pages_num == (((flashpages.Length) >> 1) - 1))
                {
                    write_data = new byte[flashpages.Length + 3];
                    write_data[0] = flashpage_num[0];
                    write_data[1] = flashpage_num[1];
                    System.Array.Copy(flashpages, 0, write_data, 2, flashpages.Length);

                    byte check_verify = stm32_isp_getchecksum(write_data, 0, (flashpages.Length + 2));
                    write_data[write_data.Length - 1] = check_verify;
                    this._device.SendData(write_data, 0, write_data.Length);
                    bRet = this._device.ReadRespond(new byte[] { 0x79 }, 1000);
                    if (!bRet) return bRet;

                }
                else
                {
                    return false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Writes one block: command 0x31/0xCE, ack, four address bytes plus their XOR, ack, then
        /// length-1, the data and a checksum seeded with the length byte, and a final ack. A
        /// 128-byte block sends 0x7F and a checksum of 0x7F XOR all data bytes. The length fits in
        /// one byte only while the block is 1 to 256 bytes long; isp_process_stm sends at most
        /// 0x80.
        /// </summary>
        private bool stm32_isp_writeflash(byte[] writeaddr, byte[] writedata, int timeout)
        {
            bool bRet = false;
            byte[] write_data = new byte []{} ;
            byte[] tmp_data = new byte[] { };

            if ((writeaddr == null)||(writeaddr.Length != 4))
                return false;
            if ((writedata == null) || writedata.Length ==0)
                return false;

            this._device.SendData(new byte[] { 0x31, 0xCE }, 0, 2);

            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            if (!bRet) return false;

            tmp_data = new byte[5];
            System.Array.Copy(writeaddr, tmp_data, writeaddr.Length);
            tmp_data[4] = stm32_isp_getchecksum(tmp_data, 0, 4);
            this._device.SendData(tmp_data, 0, tmp_data.Length);

            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            if (!bRet) return false;

            tmp_data = new byte[1];
            tmp_data[0] = (byte)(writedata.Length - 1);

            // The checksum is computed before anything is sent, and the three sends must stay in
            // this order because the device reads count, data and checksum as one frame.
            byte verify = stm32_isp_getchecksum(writedata, 0, writedata.Length, tmp_data[0]);            
            this._device.SendData(tmp_data, 0, tmp_data.Length);
            this._device.SendData(writedata, 0, writedata.Length);
            tmp_data[0] = verify;
            this._device.SendData(tmp_data, 0, tmp_data.Length);

            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            if (!bRet) return false;

            return bRet;
        }

        /// <summary>
        /// Reads readleng bytes from a four-byte address. tmp_data holds the whole exchange in
        /// place: [0..1] command, [2..5] address, [6] address XOR, [7] length-1, [8] its check
        /// byte.
        /// </summary>
        private byte[] stm32_isp_readflash(byte[] readaddr, int readleng, int timeout)
        {
            bool bRet = false;
            byte[] write_data = new byte[] { };
            byte[] tmp_data = new byte[] { 0x11,0xEE,0x00,0x00,0x00,0x00,0x00,0x00,0x00};

            if ((readaddr == null) || (readaddr.Length != 4))
                return null;

            this._device.SendData(tmp_data, 0, 2);

            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            if (!bRet) return null;

            System.Array.Copy(readaddr, 0, tmp_data, 2, 4);
            tmp_data[6] = stm32_isp_getchecksum(tmp_data, 2, 4);
            this._device.SendData(tmp_data, 2, 5);

            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            if (!bRet) return null;

            // The check byte is the XOR of bytes 0..7. Since 0x11^0xEE is 0xFF and the address
            // bytes cancel against their own XOR, the result is the length byte XOR 0xFF; for
            // example 0x7F gives 0x80.
            tmp_data[7] = (byte)(readleng - 1);
            tmp_data[8] = stm32_isp_getchecksum(tmp_data, 0, 8);
            this._device.SendData(tmp_data, 7, 2);

            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            if (!bRet) return null;

            write_data = new byte[readleng];
            // The data arrives after the third ack with no closing ack; a short or timed-out read
            // returns null.
            bRet = this._device.portRead(write_data, timeout);
            if (!bRet) return null;

            return write_data;
        }

        /// <summary>
        /// Sends the single 0x7F start byte and reports whether 0x79 came back. isp_process_stm
        /// calls it first, right after clearing the read buffer, so a stale byte is not taken as
        /// the reply.
        /// </summary>
        private bool stm32_isp_getstart()
        {
            bool bRet = true;

            this._device.SendData(new byte[] { 0x7F }, 0, 1);
            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            
            return bRet ;
        }

        /// <summary>
        /// Sends 0x63/0x9C, then a frame of sections.Length-1, the section numbers and their XOR;
        /// sections {0,1} give 01 00 01 00.
        /// </summary>
        private bool stm32_isp_writeprotect(byte[] sections)
        {
            bool bRet = false;
            byte[] write_data = new byte[] { } ;

            if ((sections == null)||(sections.Length == 0))
                return false;

            this._device.SendData(new byte[] { 0x63, 0x9C }, 0, 2);
            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            if (!bRet) return false;

            write_data = new byte[sections.Length + 2];
            write_data[0] = (byte)(sections.Length - 1);
            System.Array.Copy(sections, 0, write_data, 1, sections.Length);

            byte check_verify = stm32_isp_getchecksum(write_data, 0, (sections.Length+1));
            write_data[write_data.Length - 1] = check_verify;
            this._device.SendData(write_data, 0, write_data.Length);

            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 1000);

            return bRet;
        }

        /// <summary>
        /// The command ack and a second ack must both arrive, each within 200 ms.
        /// </summary>
        private bool stm32_isp_writeUNprotect()
        {
            bool bRet = false;
            byte[] write_data = new byte[] { };

            this._device.SendData(new byte[] { 0x73, 0x8C }, 0, 2);
            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            if (!bRet) return false;

            // 读第二次ACK 基本无时间延迟
            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);

            return bRet;
        }

        private bool stm32_isp_Readprotect()
        {
            bool bRet = false;
            byte[] write_data = new byte[] { } ;

            this._device.SendData(new byte[] { 0x73, 0x8C }, 0, 2);
            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            if (!bRet) return false;

            // 读第二次ACK 基本无时间延迟
            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);

            return bRet;
        }

        /// <summary>
        /// Sends 0x92/0x6D and, like stm32_isp_writeUNprotect, needs two acknowledgments.
        /// </summary>
        private bool stm32_isp_ReadUNprotect()
        {
            bool bRet = false;
            byte[] write_data = new byte[] { };

            this._device.SendData(new byte[] { 0x92, 0x6D }, 0, 2);
            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            if (!bRet) return false;

            // 读第二次ACK 基本无时间延迟
            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);

            return bRet;
        }

        /// <summary>
        /// Sends 0x21/0xDE, then the four address bytes and their XOR; 08 00 00 00 gives the check
        /// byte 0x08. Returns whether the final ack arrived.
        /// </summary>
        private bool stm32_isp_gocmd(byte[] go_address)
        {
            bool bRet = false;
            if ((go_address == null) || (go_address.Length != 4))
                return false;

            this._device.SendData(new byte[] { 0x21, 0xDE }, 0, 2);
            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            if (!bRet) return false;

            byte[] write_data = new byte[5];
            System.Array.Copy(go_address, 0, write_data, 0, 4);
            write_data[4] = stm32_isp_getchecksum(write_data, 0, 4);
            this._device.SendData(write_data, 0, 5);

            bRet = this._device.ReadRespond(new byte[] { 0x79 }, 200);
            return bRet;
        }

        /// <summary>
        /// Runs the bootloader sequence: clear the read buffer, start, read the command list, erase
        /// everything, write the file in 0x80-byte blocks from _sTm32ISP_wrAddress with optional
        /// read-back, then issue the go command. A failed start, erase, write or verify returns
        /// false at once.
        /// </summary>
        private bool isp_process_stm()
        {
            bool bRet = true;
            byte[] cmdret = new byte[] { };
            byte[] idret = new byte[] { };
            byte[] verret = new byte[] { };
            // Read once at the start of the run.
            bool sTm32_veriEn = checkBox_isp_stverify.Checked;
            bool sTm32_extEraseEn = false;

            byte[] flash_erase_res;
            byte[] protect_flg;
            byte[] unprotect_flg;

            this._device.portReadbuffer_clear();
            bRet = stm32_isp_getstart();
            if(!bRet) return bRet;

            cmdret = stm32_isp_getcmd();
            // If the command list cannot be read, the standard erase is used.
            if (cmdret != null)
            {
                for (int i = 0; i < cmdret.Length; i++)
                {
                    if (cmdret[i] == 0x44)
                    {
                        sTm32_extEraseEn = true;
                        break;
                    }
                }
            }

            idret = stm32_isp_getid();
            verret = stm32_isp_getversionAndRp();

            flash_erase_res = stm32_isp_readflash(new byte[] { 0x08, 0x00, 0x00, 0x00 }, 4, 500);
            protect_flg = stm32_isp_readflash(new byte[] { 0x1F, 0xFF, 0xF7, 0xCC }, 2, 500);
            unprotect_flg = stm32_isp_readflash(new byte[] { 0x1F, 0xFF, 0xF6, 0xA6 }, 2, 500);

            // 全部扇区擦除
            if (sTm32_extEraseEn)
            {
                // FF FF selects erase of everything through the extended command; the page array
                // is not read in this branch.
                bRet = stm32_isp_extendEraseflash(new byte[] { 0xFF, 0xFF }, new byte[2]);
            }
            else
            {
                // 0xFF selects erase of everything through the standard command; the page array is
                // not read.
                bRet = stm32_isp_Eraseflash(0xFF, new byte[1]);
            }
            if (!bRet) return bRet;

            // 写入程序
            byte[] tmpfw = this._device.LoadDataFile(this.textBox_PragramFileName_ISP.Text, "bin");
            // The erase has already run at this point, so a missing or empty file fails with the
            // flash erased.
            if ((tmpfw == null) || (tmpfw.Length == 0))
                return false;

            int FLASH_DL_BASE = this._sTm32ISP_wrAddress;
            UInt32 FLASH_DL_LENGTH = 0x80; // 单次最大写入字节数量
            UInt32 FLASH_DL_OFFSET = 0x00;          // 写入长度偏移量，起始值为0x00
            this.progressBar_file.Value = 0;
            // One bar step per full block. A 1000-byte file gives Maximum 7 while sending 8
            // blocks, so the increment below is capped. Files under 0x80 bytes would give 0, so
            // the minimum is set to 1.
            this.progressBar_file.Maximum = (int)(tmpfw.Length / FLASH_DL_LENGTH);
            if (this.progressBar_file.Maximum == 0) this.progressBar_file.Maximum = 1;

            for (int i = 0; i < tmpfw.Length; i += (int)FLASH_DL_LENGTH)
            {
                byte[] waddr = new byte[4];
                // Block address in big-endian order; 0x08000080 gives 08 00 00 80.
                waddr[0] = (byte)((UInt32)FLASH_DL_BASE >> 24 & 0xff);
                waddr[1] = (byte)((UInt32)FLASH_DL_BASE >> 16 & 0xff);
                waddr[2] = (byte)((UInt32)FLASH_DL_BASE >> 8 & 0xff);
                waddr[3] = (byte)((UInt32)FLASH_DL_BASE & 0xff);

                // Shortens the last block: with 1000 bytes the block at i=896 becomes 104 bytes,
                // then i reaches 1000 and the loop ends. The shortened length is kept, which only
                // matters for this final block.
                if (i + FLASH_DL_LENGTH > tmpfw.Length)
                {
                    FLASH_DL_LENGTH = (UInt32)(tmpfw.Length - i);
                }
                byte[] wdata = new byte[FLASH_DL_LENGTH];
                System.Array.Copy(tmpfw, FLASH_DL_OFFSET, wdata, 0, FLASH_DL_LENGTH);
                bRet = stm32_isp_writeflash(waddr, wdata, 500);
                if (!bRet)
                {
                    // On a write failure the bar is filled before returning.
                    this.progressBar_file.Value = this.progressBar_file.Maximum;
                    return bRet;
                }

                // 回读数据，进行校验
                if (sTm32_veriEn)
                {
                    // Reads back the same address and length and compares byte by byte; a short
                    // read or any mismatch fails the whole run.
                    byte[] tempdata = stm32_isp_readflash(waddr, (int)FLASH_DL_LENGTH, 500);
                    if((tempdata == null)||(tempdata.Length != FLASH_DL_LENGTH))
                    {
                        return false;
                    }
                    else
                    {
                        for (int z = 0; z < tempdata.Length; z ++ )
                        {
                            if (tempdata[z] != wdata[z])
                            {
                                return false;
                            }
                        }
                    }
                }

                if(this.progressBar_file.Value<this.progressBar_file.Maximum)
                    this.progressBar_file.Value++;
                // The address and the file offset advance together by the size of the block just
                // sent.
                FLASH_DL_BASE += (int)FLASH_DL_LENGTH;
                FLASH_DL_OFFSET += FLASH_DL_LENGTH;
            }
            // Restores the 0..100 scale that isp_process_zalrivia assumes when it counts up to 100.
            this.progressBar_file.Maximum = 100;
            this.progressBar_file.Value = this.progressBar_file.Maximum;
            // Jumps to 0x08000000 after writing. Its result is not stored, so the return value
            // reflects the last write.
            stm32_isp_gocmd(new byte[] { 0x08, 0x00, 0x00, 0x00 });

            return bRet;
        }

		/// <summary>
		/// Closes the dialog by disposing it.
		/// </summary>
		private void button_exit_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

		/// <summary>
		/// The dialog opens in the device's dat_path. On OK the path goes into the text box and is
		/// saved through _formatSeting, so the next ReloadSetup restores it. The button is disabled
		/// while the dialog is open, and focus then moves to Update.
		/// </summary>
		private void button_SelectProgramFile_Click(object sender, EventArgs e)
		{
			((System.Windows.Forms.Button)sender).Enabled = false;
			this.openFileDialog.FileName = "*.*";
            this.openFileDialog.InitialDirectory = this._device.dat_path;
            this.openFileDialog.Filter = "Application Binary File|*.bin|All Files|*.*";
			if (this.openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
                this.textBox_PragramFileName_ISP.Text = this.openFileDialog.FileName;

                this._formatSeting.ISPFileName = this.textBox_PragramFileName_ISP.Text;
                this._formatSeting.Save();
            }
            this.button_ispUpdate.Focus();
			((System.Windows.Forms.Button)sender).Enabled = true;
		}

        /// <summary>
        /// Reloads the saved settings and shows the last chosen file; the constructor calls it
        /// after InitializeComponent so the text box exists.
        /// </summary>
        private void ReloadSetup()
        {
            _formatSeting.Reload();
            this.textBox_PragramFileName_ISP.Text = _formatSeting.ISPFileName;
            this.Refresh();
        }

        /// <summary>
        /// Maps lang to a culture name (zh-CN by default) and sets it as the UI culture of the
        /// current thread. It then applies FormMain's resources to each top-level control by its
        /// Name and sets the title from ISP_Text_STR. The thread culture stays changed after the
        /// form closes.
        /// </summary>
        private void ApplyResource()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            string tag = "zh-CN";
            if (lang == LanguageEnum.CHS)
            {
                tag = "zh-CN";
            }
            else if (lang == LanguageEnum.EN)
            {
                tag = "en";
            }
            else if (lang == LanguageEnum.TW)
            {
                tag = "zh-TW";
            }
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(tag);
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                resources.ApplyResources(control, control.Name);
            }
            this.Text = resources.GetString("ISP_Text_STR");
        }

        /// <summary>
        /// Keeps the path flag in step with the box and allows Verify only while the ST path is on;
        /// Verify keeps its checked state when disabled.
        /// </summary>
        private void checkBox_isp_stispenalbe_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_isp_stispenalbe.Checked)
            {
                this._sTm32ISP_en = true;
                this.checkBox_isp_stverify.Enabled = true;
            }
            else
            {
                this._sTm32ISP_en = false;
                this.checkBox_isp_stverify.Enabled = false;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the managed path; base.Dispose runs in both cases.
            if (disposing && (components != null)) 
            {
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_PragramFileName_ISP = new System.Windows.Forms.TextBox();
            this.button_SelectProgramFile = new System.Windows.Forms.Button();
            this.label_isp_prgfile = new System.Windows.Forms.Label();
            this.button_ispUpdate = new System.Windows.Forms.Button();
            this.progressBar_file = new System.Windows.Forms.ProgressBar();
            this.label_isp1 = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.button_isp_exit = new System.Windows.Forms.Button();
            this.label_isp_stenable = new System.Windows.Forms.Label();
            this.checkBox_isp_stispenalbe = new System.Windows.Forms.CheckBox();
            this.checkBox_isp_stverify = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // textBox_PragramFileName_ISP
            // 
            this.textBox_PragramFileName_ISP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.textBox_PragramFileName_ISP.Location = new System.Drawing.Point(87, 126);
            this.textBox_PragramFileName_ISP.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_PragramFileName_ISP.Name = "textBox_PragramFileName_ISP";
            this.textBox_PragramFileName_ISP.Size = new System.Drawing.Size(317, 21);
            this.textBox_PragramFileName_ISP.TabIndex = 73;
            // 
            // button_SelectProgramFile
            // 
            this.button_SelectProgramFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); this.button_SelectProgramFile.ForeColor = System.Drawing.Color.Black;
            this.button_SelectProgramFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_SelectProgramFile.Location = new System.Drawing.Point(410, 124);
            this.button_SelectProgramFile.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_SelectProgramFile.Name = "button_SelectProgramFile";
            this.button_SelectProgramFile.Size = new System.Drawing.Size(22, 21);
            this.button_SelectProgramFile.TabIndex = 71;
            this.button_SelectProgramFile.Text = "...";
            this.button_SelectProgramFile.UseVisualStyleBackColor = true;
            this.button_SelectProgramFile.Click += new System.EventHandler(this.button_SelectProgramFile_Click);
            // 
            // label_isp_prgfile
            // 
            this.label_isp_prgfile.ForeColor = System.Drawing.Color.Black;
            this.label_isp_prgfile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_isp_prgfile.Location = new System.Drawing.Point(10, 122);
            this.label_isp_prgfile.Name = "label_isp_prgfile";
            this.label_isp_prgfile.Size = new System.Drawing.Size(71, 26);
            this.label_isp_prgfile.TabIndex = 74;
            this.label_isp_prgfile.Text = "Program File:";
            this.label_isp_prgfile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_ispUpdate
            // 
            this.button_ispUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); this.button_ispUpdate.ForeColor = System.Drawing.Color.Black;
            this.button_ispUpdate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_ispUpdate.Location = new System.Drawing.Point(437, 123);
            this.button_ispUpdate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_ispUpdate.Name = "button_ispUpdate";
            this.button_ispUpdate.Size = new System.Drawing.Size(47, 23);
            this.button_ispUpdate.TabIndex = 72;
            this.button_ispUpdate.Text = "Update";
            this.button_ispUpdate.UseVisualStyleBackColor = true;
            this.button_ispUpdate.Click += new System.EventHandler(this.button_Update_Click);
            // 
            // progressBar_file
            // 
            this.progressBar_file.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar_file.Location = new System.Drawing.Point(31, 74);
            this.progressBar_file.Name = "progressBar_file";
            this.progressBar_file.Size = new System.Drawing.Size(453, 23);
            this.progressBar_file.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_file.TabIndex = 78;
            // 
            // label_isp1
            // 
            this.label_isp1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_isp1.BackColor = System.Drawing.SystemColors.Control;
            this.label_isp1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_isp1.Font = new System.Drawing.Font("新宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.label_isp1.ForeColor = System.Drawing.Color.Black;
            this.label_isp1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_isp1.Location = new System.Drawing.Point(31, 14);
            this.label_isp1.Name = "label_isp1";
            this.label_isp1.Size = new System.Drawing.Size(453, 49);
            this.label_isp1.TabIndex = 76;
            this.label_isp1.Text = "ZALRIVIA ISP";
            this.label_isp1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // button_isp_exit
            // 
            this.button_isp_exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); this.button_isp_exit.ForeColor = System.Drawing.Color.Black;
            this.button_isp_exit.Location = new System.Drawing.Point(437, 178);
            this.button_isp_exit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_isp_exit.Name = "button_isp_exit";
            this.button_isp_exit.Size = new System.Drawing.Size(47, 23);
            this.button_isp_exit.TabIndex = 79;
            this.button_isp_exit.Text = "Exit";
            this.button_isp_exit.UseVisualStyleBackColor = true;
            this.button_isp_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // label_isp_stenable
            // 
            this.label_isp_stenable.ForeColor = System.Drawing.Color.Black;
            this.label_isp_stenable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_isp_stenable.Location = new System.Drawing.Point(13, 162);
            this.label_isp_stenable.Name = "label_isp_stenable";
            this.label_isp_stenable.Size = new System.Drawing.Size(69, 26);
            this.label_isp_stenable.TabIndex = 80;
            this.label_isp_stenable.Text = "ST Isp：";
            this.label_isp_stenable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_isp_stenable.Visible = false;
            // 
            // checkBox_isp_stispenalbe
            // 
            this.checkBox_isp_stispenalbe.AutoSize = true;
            this.checkBox_isp_stispenalbe.Location = new System.Drawing.Point(87, 169);
            this.checkBox_isp_stispenalbe.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_isp_stispenalbe.Name = "checkBox_isp_stispenalbe";
            this.checkBox_isp_stispenalbe.Size = new System.Drawing.Size(60, 16);
            this.checkBox_isp_stispenalbe.TabIndex = 81;
            this.checkBox_isp_stispenalbe.Text = "Enable";
            this.checkBox_isp_stispenalbe.UseVisualStyleBackColor = true;
            this.checkBox_isp_stispenalbe.Visible = false;
            this.checkBox_isp_stispenalbe.CheckedChanged += new System.EventHandler(this.checkBox_isp_stispenalbe_CheckedChanged);
            // 
            // checkBox_isp_stverify
            // 
            this.checkBox_isp_stverify.AutoSize = true;
            this.checkBox_isp_stverify.Enabled = false;
            this.checkBox_isp_stverify.Location = new System.Drawing.Point(147, 169);
            this.checkBox_isp_stverify.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_isp_stverify.Name = "checkBox_isp_stverify";
            this.checkBox_isp_stverify.Size = new System.Drawing.Size(60, 16);
            this.checkBox_isp_stverify.TabIndex = 82;
            this.checkBox_isp_stverify.Text = "Verify";
            this.checkBox_isp_stverify.UseVisualStyleBackColor = true;
            this.checkBox_isp_stverify.Visible = false;
            // 
            // FormISP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(513, 210);
            this.Controls.Add(this.checkBox_isp_stverify);
            this.Controls.Add(this.checkBox_isp_stispenalbe);
            this.Controls.Add(this.label_isp_stenable);
            this.Controls.Add(this.button_isp_exit);
            this.Controls.Add(this.progressBar_file);
            this.Controls.Add(this.label_isp1);
            this.Controls.Add(this.button_ispUpdate);
            this.Controls.Add(this.label_isp_prgfile);
            this.Controls.Add(this.button_SelectProgramFile);
            this.Controls.Add(this.textBox_PragramFileName_ISP);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.Name = "FormISP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ISP";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
