/*
 * Sends the PC's current clock to the connected device. It builds a six-byte date/time record and
 * stores it under key 0 of PC_Now_datetime[0]. CreatFWriteCmd turns that record into a write
 * command, which FW_WRITE sends. A control command follows, then the serial port is closed and a
 * message box reports the result. The progress dialog opened at the start is disposed on every
 * return path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Management;


namespace ZALRIVIA.EvriRix
{
public partial class FormMain : Form
{
    public void write_time()//时间
    {
        process_show(1);//开启进度条
        form_process.Focus();

        byte[] ret1 = new byte[0], ret2 = new byte[0];
        bool ret = false;
        byte[] bcd_time = new byte[6];

        DateTime dt = DateTime.Now;
        // Only the last two digits of the year are kept, so 2024 % 100 gives 24; the other fields
        // fit in a byte unchanged.
        bcd_time[0] = (byte)(dt.Year % 100);
        bcd_time[1] = (byte)(dt.Month);
        bcd_time[2] = (byte)(dt.Day);
        bcd_time[3] = (byte)(dt.Hour);
        bcd_time[4] = (byte)(dt.Minute);
        bcd_time[5] = (byte)(dt.Second);
        // Removing first leaves key 0 holding only the newest record when Add runs.
        if (this.PC_Now_datetime[0].ContainsKey(0))
        {
            this.PC_Now_datetime[0].Remove(0);
        }
        this.PC_Now_datetime[0].Add(0, bcd_time);

        ret2 = this.CreatFWriteCmd(ParameterType.PC_NOW_datetime, 0, PC_Now_datetime[0], this.device.PCDATETIMETable);
        ret1 = this.device.FW_WRITE(ret2);
        // A null reply from FW_WRITE counts as a failed write.
        if (ret1 != null)
        {
            Console.WriteLine("time input succses");
        }
        else
        {
            process_dispose();
            string Str12, Str19;
            Str19 = res.GetString("MESSAGEBOX_STR[14]");
            Str12 = res.GetString("MESSAGEBOX_STR[11]");
            MsgboxShow_NoCancel_NoReturn(Str12, Str19);
            return;
        }

        //控制终端时间
        for (int i = 0; i < device.ctl_repeattimes; i++)
        {
            // Retried until it returns true or ctl_repeattimes attempts are used; with zero
            // attempts, ret stays false and failure is reported.
            ret = this.device.FW_Ctl(new byte[] { 0x00, 1, 1 });
            if (ret == true)
                break;
        }
        try
        {
            // Closed on both outcomes; a close error is only logged.
            this.serialPort.Close();
        }
        catch (System.SystemException es)
        {
            Console.WriteLine(es.Message);
        }

        if (ret != true)
        {
            // Shows the same message pair as a failed write.
            string Str12, Str19;
            Str19 = res.GetString("MESSAGEBOX_STR[14]");
            Str12 = res.GetString("MESSAGEBOX_STR[11]");
            MsgboxShow_NoCancel_NoReturn(Str12, Str19);

            process_dispose();
            return;
        }
        else
        {
            process_dispose();//关闭进度条
            string Str16, Str10;
            Str16 = res.GetString("MESSAGEBOX_STR[15]");
            Str10 = res.GetString("MESSAGEBOX_STR[9]");
            MsgboxShow_NoCancel_NoReturn(Str10, Str16);
        }
    }
}
}
