using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using ZALRIVIA.EvriRix;

namespace UserDevice
{
    /// <summary>
    /// The radio on the serial line. It uses the port FormMain opens and closes (_usedPort) and
    /// never opens one itself.
    ///
    /// Wire format (the callers fix only the reply layout; the rest is chosen here):
    ///   frame   = BC CB kind seq lenHi lenLo payload[len] chk
    ///   kind    = 01 read, 02 write, 03 control, 04 ISP control
    ///   seq     = counts up with every request; the reply repeats kind and seq
    ///   chk     = XOR of every byte from BC up to the last payload byte
    ///   request payload: read [type][index]; write the CreatFWriteCmd block
    ///                    [type][index]{[key][value]}; control and ISP the command bytes as given
    ///   reply payload:   [FA][code] (RespResult_Enum), or the block [type][index]{[key][value]},
    ///                    or for control 05 01 00 the version record [05][01]{[key][value]}
    /// The arrays returned to the callers are the reply frame without chk: 6 header bytes, then
    /// the payload, so a status code is at [7]. Firmware image bytes (ISP) and the STM32
    /// bootloader's bytes travel raw, with no frame (SendData, ReadRespond, portRead).
    /// Timeouts: 1000 ms for read, write and control, 5000 ms for ISP frames unless the caller
    /// gives one. Reads and writes are sent up to ctl_repeattimes times when no valid reply
    /// comes (both are idempotent); control and ISP frames once, as the callers retry those.
    /// </summary>
    public partial class UserDevice
    {
        public SerialPort _usedPort;
        /// <summary>Set by the cancel button: the request in progress, or else the next one, fails and clears it.</summary>
        public volatile bool _stop = false;
        public int ctl_repeattimes = 3;
        public string dat_path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        private const byte SYNC0 = 0xBC, SYNC1 = 0xCB;
        private const byte KIND_READ = 1, KIND_WRITE = 2, KIND_CTL = 3, KIND_ISP = 4;
        private const int DEFAULT_TIMEOUT = 1000, ISP_TIMEOUT = 5000;
        private byte seq = 0;

        public UserDevice(SerialPort port)
        {
            _usedPort = port;
        }

        #region framed requests
        public byte[] FW_READ(ParameterType type, byte index)
        {
            return Request(KIND_READ, new byte[] { (byte)type, index }, DEFAULT_TIMEOUT, ctl_repeattimes, false);
        }

        /// <summary>Returns the reply only when the radio answered FA 00, otherwise null.</summary>
        public byte[] FW_WRITE(byte[] block)
        {
            return Request(KIND_WRITE, block, DEFAULT_TIMEOUT, ctl_repeattimes, true);
        }

        /// <summary>Returns the reply frame whatever its code, or null when none came.</summary>
        public byte[] FWCtl(byte[] ctl)
        {
            return Request(KIND_CTL, ctl, DEFAULT_TIMEOUT, 1, false);
        }

        public bool FW_Ctl(byte[] ctl)
        {
            return FW_Ctl(ctl, DEFAULT_TIMEOUT);
        }

        public bool FW_Ctl(byte[] ctl, int timeout)
        {
            byte[] reply = Request(KIND_CTL, ctl, timeout, 1, false);
            return IsOk(reply);
        }

        /// <summary>The radio may leave the bus right after this command, so a missing reply is no error for the caller.</summary>
        public bool FWCtlEnterCpsMode(byte[] ctl)
        {
            return Request(KIND_CTL, ctl, 500, 1, false) != null;
        }

        public byte[] ISP_WRITE(byte[] payload)
        {
            return ISP_WRITE(payload, ISP_TIMEOUT);
        }

        public byte[] ISP_WRITE(byte[] payload, int timeout)
        {
            return Request(KIND_ISP, payload, timeout, 1, false);
        }

        private static bool IsOk(byte[] reply)
        {
            return reply != null && reply.Length >= 8 && reply[6] == (byte)ParameterType.RSP_TYPE
                && reply[7] == (byte)RespResult_Enum.RSP_OK;
        }

        /// <summary>
        /// Sends one frame and waits for the reply with the same kind and seq. A timeout or a bad
        /// frame is tried again up to tries times; so is a write the radio answered FA 03 (parity).
        /// </summary>
        private byte[] Request(byte kind, byte[] payload, int timeout, int tries, bool mustBeOk)
        {
            if (payload == null || payload.Length > 0xFFFF)
                return null;
            for (int t = 0; t < Math.Max(tries, 1); t++)
            {
                if (_stop)
                    break;
                seq++;
                byte[] frame = new byte[payload.Length + 7];
                frame[0] = SYNC0;
                frame[1] = SYNC1;
                frame[2] = kind;
                frame[3] = seq;
                frame[4] = (byte)(payload.Length >> 8);
                frame[5] = (byte)payload.Length;
                Array.Copy(payload, 0, frame, 6, payload.Length);
                frame[frame.Length - 1] = Xor(frame, 0, frame.Length - 1, 0);
                try
                {
                    _usedPort.DiscardInBuffer();
                    _usedPort.Write(frame, 0, frame.Length);
                }
                catch (Exception e)
                {
                    if (e is IOException || e is InvalidOperationException || e is TimeoutException || e is UnauthorizedAccessException)
                    {
                        Console.WriteLine(e.Message);
                        return null;
                    }
                    throw;
                }
                byte[] reply = ReadFrame(kind, seq, timeout);
                if (_stop)
                    break;
                if (reply == null)
                    continue;
                if (!mustBeOk || IsOk(reply))
                    return reply;
                if (reply.Length >= 8 && reply[6] == (byte)ParameterType.RSP_TYPE && reply[7] == (byte)RespResult_Enum.RSP_PARITYERROR)
                    continue;
                return null;
            }
            if (_stop)
                _stop = false;
            return null;
        }

        /// <summary>Reads frames until one with this kind and seq arrives; null on timeout or a bad checksum.</summary>
        private byte[] ReadFrame(byte kind, byte wantSeq, int timeout)
        {
            Stopwatch sw = Stopwatch.StartNew();
            byte[] one = new byte[1];
            while (true)
            {
                // Hunt for the two sync bytes.
                if (!ReadExact(one, 0, 1, sw, timeout))
                    return null;
                if (one[0] != SYNC0)
                    continue;
                if (!ReadExact(one, 0, 1, sw, timeout))
                    return null;
                if (one[0] != SYNC1)
                    continue;
                byte[] head = new byte[6];
                head[0] = SYNC0;
                head[1] = SYNC1;
                if (!ReadExact(head, 2, 4, sw, timeout))
                    return null;
                int len = head[4] << 8 | head[5];
                byte[] reply = new byte[6 + len];
                Array.Copy(head, reply, 6);
                byte[] chk = new byte[1];
                if (!ReadExact(reply, 6, len, sw, timeout) || !ReadExact(chk, 0, 1, sw, timeout))
                    return null;
                if (Xor(reply, 0, reply.Length, 0) != chk[0])
                    return null;
                if (head[2] == kind && head[3] == wantSeq)
                    return reply;
                // A late reply to an earlier request: drop it and keep waiting.
            }
        }

        private bool ReadExact(byte[] buf, int offset, int count, Stopwatch sw, int timeout)
        {
            while (count > 0)
            {
                if (_stop)
                    return false;
                int n = 0;
                try
                {
                    int avail = _usedPort.BytesToRead;
                    if (avail > 0)
                        n = _usedPort.Read(buf, offset, Math.Min(count, avail));
                }
                catch (Exception e)
                {
                    if (e is IOException || e is InvalidOperationException || e is TimeoutException)
                        return false;
                    throw;
                }
                if (n > 0)
                {
                    offset += n;
                    count -= n;
                    continue;
                }
                if (sw.ElapsedMilliseconds >= timeout)
                    return false;
                Thread.Sleep(2);
            }
            return true;
        }

        private static byte Xor(byte[] data, int offset, int count, byte seed)
        {
            for (int i = offset; i < offset + count; i++)
                seed ^= data[i];
            return seed;
        }
        #endregion

        #region raw bytes (firmware image, STM32 bootloader)
        public void SendData(byte[] buf, int offset, int count)
        {
            try
            {
                _usedPort.Write(buf, offset, count);
            }
            catch (Exception e)
            {
                if (e is IOException || e is InvalidOperationException || e is TimeoutException)
                    Console.WriteLine(e.Message);
                else
                    throw;
            }
        }

        /// <summary>Reads expected.Length bytes within timeout ms; true when they equal expected.</summary>
        public bool ReadRespond(byte[] expected, int timeout)
        {
            byte[] got = new byte[expected.Length];
            if (!portRead(got, timeout))
                return false;
            for (int i = 0; i < got.Length; i++)
            {
                if (got[i] != expected[i])
                    return false;
            }
            return true;
        }

        /// <summary>Fills buf within timeout ms; false when it is not full by then.</summary>
        public bool portRead(byte[] buf, int timeout)
        {
            bool ret = ReadExact(buf, 0, buf.Length, Stopwatch.StartNew(), timeout);
            if (_stop)
            {
                _stop = false;
                ret = false;
            }
            return ret;
        }

        public void portReadbuffer_clear()
        {
            try
            {
                _usedPort.DiscardInBuffer();
            }
            catch (InvalidOperationException e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>The file's bytes; an empty array when it cannot be read.</summary>
        public byte[] LoadDataFile(string path, string kind)
        {
            try
            {
                return File.ReadAllBytes(path);
            }
            catch (Exception e)
            {
                Console.WriteLine(kind + ": " + e.Message);
                return new byte[0];
            }
        }
        #endregion
    }
}
