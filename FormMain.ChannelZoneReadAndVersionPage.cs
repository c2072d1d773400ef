/*
 * Reads NXDN, DMR, analog and misc channels and then zones from the connected device into
 * in-memory dictionaries and the tree view, and manages the version-parameter page: its custom
 * frequency ranges, its export to an .ini file and its load from runningVP. The read routine walks
 * the channel types in a fixed order and keeps a running total of channels read, so each later
 * type is bounded by what remains of device.channel_max_leng. Each record comes from
 * device.FW_READ, loses a 6-byte header and is parsed by readinfo_process into a per-channel
 * dictionary whose key 0 holds the name shown in the tree. The add, delete, grid and combo box
 * routines share customFreqRangeList, and both controls are rebuilt from it after every change.
 * Checked indices of checkedListBox_param_freq_range index allFreqRangeList directly, so the two
 * must keep the same order, and initVersionParameterPage fills the list box from it in that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ZALRIVIA.EvriRix.FreqRangeModel;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Runs the whole read sequence behind the progress display. Any null reply, unexpected
        /// short reply or parse failure shows the MESSAGEBOX_STR[11]/[12] box, disposes the display
        /// and returns at once. Lists and tree then stay filled only up to the failed record, and
        /// the serial port is left as it was.
        /// </summary>
        private void read_channel_zone_click()
        {
            byte[] read_data = new byte[0];
            // ret is reused, first for the name lookups and then for the result of the final
            // control frame.
            bool ret = false;
            byte[] _data = { };
            // i is the running total of channels read by the earlier channel types. It is compared
            // with channel_max_leng before each later type starts.
            int i = 0;
            // k is the index within the current type. After each loop it is the number of channels
            // that type actually read.
            int k = 0;
            // The progress display is shown before any device traffic, and each stored record
            // advances it through process_increament.
            process_show(0);
            this.form_process.Focus();
            // NXDN channels are read only when programe_f1type has the DBT_DEVICEARRIVAL bit set.
            // Otherwise k stays 0 and adds nothing to i.
            if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
            {
                // The bound is the smaller of what remains of channel_max_leng and the per-type
                // cap. For example, with 1000, 512 and i = 0, the loop runs at most 512 times.
                for (k = 0; k < Math.Min(device.channel_max_leng - i, device.each_channel_max_leng); k++)
                {
                    // Indices up to 255 go under the low parameter type. Above that, the _H type
                    // is used with k - 255, so k = 256 is sent as 1 and k = 300 as 45.
                    if (k <= 255)
                    {
                        read_data = device.FW_READ(ParameterType.CHANNELNXDN_TYPE, (byte)(k));
                    }
                    else
                    {
                        read_data = device.FW_READ(ParameterType.CHANNELNXDN_TYPE_H, (byte)(k - 255));
                    }
                    // A null reply counts as a failed read and takes the error path at the bottom
                    // of the loop.
                    if (read_data != null)
                    {
                        // A reply longer than 8 bytes carries a record after its 6-byte header. A
                        // reply of exactly 8 bytes is checked in the else branch for the end
                        // marker.
                        if (read_data.Length > (int)6 + 2)
                        {
                            // Strips the 6-byte header so that readinfo_process sees only the
                            // record payload.
                            byte[] _tmp_data = new byte[read_data.Length - 6];
                            Array.Copy(read_data, 6, _tmp_data, 0, _tmp_data.Length);

                            // The lookup searches the whole tree by node name. tn[0] is assumed to
                            // exist.
                            TreeNode[] tn = treeView.Nodes.Find("NXDN数字信道节点", true);
                            // List and tree grow together, so index k names the same channel in
                            // RadioNXDNChInfoList and in tn[0].Nodes. Entries left from an earlier
                            // read are reused and refilled instead of added again.
                            if (k >= RadioNXDNChInfoList.Count)
                            {
                                RadioNXDNChInfoList.Add(new Dictionary<byte, byte[]>());
                                TreeNode tn_tmp = new TreeNode();
                                // Gives the node placeholder text from the resource plus the
                                // 1-based channel number. It is replaced below when the record has
                                // a name entry.
                                tn_tmp.Text = res.GetString("CHTYPE_STR[5]") + (k + 1).ToString();
                                tn_tmp.Name = "NXDN数字信道节点" + (k + 1).ToString();
                                tn_tmp.ImageIndex = 14;
                                tn_tmp.SelectedImageIndex = 14;
                                tn[0].Nodes.Add(tn_tmp);
                            }
                            // The parse gets the same low or high parameter type that fetched the
                            // record, together with DigChParaLenTable.
                            if (k <= 255)
                            {
                                // A false result aborts the whole read. Records parsed before it
                                // stay in the list.
                                if (readinfo_process(ParameterType.CHANNELNXDN_TYPE, RadioNXDNChInfoList[k], device.DigChParaLenTable, _tmp_data) == false)
                                {
                                    process_bottom();
                                    string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                                    string mstring = res.GetString("MESSAGEBOX_STR[11]");
                                    MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                                    process_dispose();
                                    return;
                                }
                            }
                            else
                            {
                                if (readinfo_process(ParameterType.CHANNELNXDN_TYPE_H, RadioNXDNChInfoList[k], device.DigChParaLenTable, _tmp_data) == false)
                                {
                                    process_bottom();
                                    string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                                    string mstring = res.GetString("MESSAGEBOX_STR[11]");
                                    MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                                    process_dispose();
                                    return;
                                }
                            }
                            // Key 0 of the parsed dictionary is read as the channel name. When it
                            // is absent, the node keeps its placeholder text.
                            ret = RadioNXDNChInfoList[k].TryGetValue(0, out _data);
                            if (ret == true)
                            {
                                Console.WriteLine("25108");
                                byte[] _data_tmp = new byte[1];
                                // Takes _data.Length / 2 - 1 bytes starting at offset 1. For
                                // example, a 34-byte entry yields 16 bytes, which decode as 8
                                // UTF-16 characters before the trailing NULs are trimmed.
                                Array.Resize(ref _data_tmp, (_data.Length / 2 - 1));
                                Array.Copy(_data, 1, _data_tmp, 0, _data_tmp.Length);
                                string _str = Encoding.Unicode.GetString(_data_tmp).TrimEnd('\0');
                                // This relies on the tree children and the list staying the same
                                // length, so that Nodes[k] is this channel's node.
                                tn[0].Nodes[k].Text = _str;
                            }

                            // Advances the progress display once per stored record.
                            process_increament();
                        }
                        else
                        {
                            // An 8-byte reply whose two payload bytes are fa 01 ends this type's
                            // loop early, leaving k equal to the number of channels read. Any
                            // other short reply is an error.
                            if (read_data.Length == 8 && read_data[6] == 0xfa && read_data[7] == 0x01)
                            {
                                break;
                            }
                            else
                            {
                                // Any short reply other than that marker aborts the whole read.
                                process_bottom();
                                string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                                string mstring = res.GetString("MESSAGEBOX_STR[11]");
                                MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                                process_dispose();
                                return;
                            }
                        }
                    }
                    else
                    {
                        // A null reply from FW_READ aborts the whole read with the same message.
                        process_bottom();
                        string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                        string mstring = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                        process_dispose();
                        return;
                    }
                }

                // Drops channels left over from an earlier, longer read. For example, with 10
                // stored entries and k = 6, indices 9 down to 6 are removed from both tree and
                // list, working back to front so the lower indices stay valid. When k is 0,
                // nothing is pruned.
                if (k < RadioNXDNChInfoList.Count && k > 0)
                {
                    TreeNode[] tn = treeView.Nodes.Find("NXDN数字信道节点", true);
                    int length_tmp = RadioNXDNChInfoList.Count;
                    for (int j = length_tmp - 1; j >= k; j--)
                    {
                        tn[0].Nodes.RemoveAt(j);
                        RadioNXDNChInfoList.RemoveAt(j);
                    }
                }
            }

            // Adds this type's count to the running total before the next type checks i against
            // channel_max_leng.
            i += k;
            k = 0;
            // DMR channels follow when bit 4 of programe_f1type is set and the total has not
            // passed channel_max_leng. For example, with 1000 in total, 512 per type and 200 NXDN
            // channels read, this loop allows min(800, 512) = 512.
            if ((programe_f1type & (int)4) != 0 && i <= device.channel_max_leng)
            {
                for (k = 0; k <Math.Min(device.channel_max_leng - i, device.each_channel_max_leng); k++)
                {
                    if (k <= 255)
                    {
                        read_data = device.FW_READ(ParameterType.CHANNELDMR_TYPE, (byte)(k));
                    }
                    else
                    {
                        read_data = device.FW_READ(ParameterType.CHANNELDMR_TYPE_H, (byte)(k - 255));
                    }
                    if (read_data != null)
                    {
                        if (read_data.Length > (int)6 + 2)
                        {
                            byte[] _tmp_data = new byte[read_data.Length - 6];
                            Array.Copy(read_data, 6, _tmp_data, 0, _tmp_data.Length);

                            // Uses the same per-record flow as the NXDN loop, but stores into
                            // RadioDMRChInfoList under the DMR node and names new nodes from
                            // CHTYPE_STR[1].
                            TreeNode[] tn = treeView.Nodes.Find("DMR数字信道节点", true);
                            if (k >= RadioDMRChInfoList.Count)
                            {
                                RadioDMRChInfoList.Add(new Dictionary<byte, byte[]>());
                                TreeNode tn_tmp = new TreeNode();
                                tn_tmp.Text = res.GetString("CHTYPE_STR[1]") + (k + 1).ToString();
                                tn_tmp.Name = "DMR数字信道节点" + (k + 1).ToString();
                                tn_tmp.ImageIndex = 14;
                                tn_tmp.SelectedImageIndex = 14;
                                tn[0].Nodes.Add(tn_tmp);
                            }
                            if (k <= 255)
                            {
                                if (readinfo_process(ParameterType.CHANNELDMR_TYPE, RadioDMRChInfoList[k], device.DigChParaLenTable, _tmp_data) == false)
                                {
                                    process_bottom();
                                    Console.WriteLine("25215");
                                    string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                                    string mstring = res.GetString("MESSAGEBOX_STR[11]");
                                    MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                                    process_dispose();
                                    return;
                                }
                            }
                            else
                            {
                                if (readinfo_process(ParameterType.CHANNELDMR_TYPE_H, RadioDMRChInfoList[k], device.DigChParaLenTable, _tmp_data) == false)
                                {
                                    process_bottom();
                                    Console.WriteLine("25236");
                                    string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                                    string mstring = res.GetString("MESSAGEBOX_STR[11]");
                                    MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                                    process_dispose();
                                    return;
                                }
                            }
                            ret = RadioDMRChInfoList[k].TryGetValue(0, out _data);
                            if (ret == true)
                            {
                                Console.WriteLine("25256");
                                byte[] _data_tmp = new byte[1];
                                Array.Resize(ref _data_tmp, (_data.Length / 2 - 1));
                                Array.Copy(_data, 1, _data_tmp, 0, _data_tmp.Length);
                                string _str = Encoding.Unicode.GetString(_data_tmp).TrimEnd('\0');
                                tn[0].Nodes[k].Text = _str;
                            }

                            process_increament();
                        }
                        else
                        {
                            if (read_data.Length == 8 && read_data[6] == 0xfa && read_data[7] == 0x01)
                            {
                                Console.WriteLine("i = {0}", k);
                                break;
                            }
                            else
                            {
                                process_bottom();
                                string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                                string mstring = res.GetString("MESSAGEBOX_STR[11]");
                                MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                                process_dispose();
                                return;
                            }
                        }
                    }
                    else
                    {
                        process_bottom();
                        Console.WriteLine("1");
                        string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                        string mstring = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                        process_dispose();
                        return;
                    }
                }

                // Applies the same back-to-front pruning to the DMR list and its tree node.
                if (k < RadioDMRChInfoList.Count && k > 0)
                {
                    TreeNode[] tn = treeView.Nodes.Find("DMR数字信道节点", true);
                    int length_tmp = RadioDMRChInfoList.Count;
                    for (int j = length_tmp - 1; j >= k; j--)
                    {
                        tn[0].Nodes.RemoveAt(j);
                        RadioDMRChInfoList.RemoveAt(j);
                    }
                }
            }
            i += k;
            k = 0;
            // Analog channels depend on bit 1024. They parse with AnalogChParaLenTable and give
            // new nodes image index 15.
            if ((programe_f1type & 1024) != 0 && i <= device.channel_max_leng)
            {
                for (k = 0; k < Math.Min(device.channel_max_leng - i, device.each_channel_max_leng); k++)
                {
                    if (k <= 255)
                    {
                        read_data = device.FW_READ(ParameterType.CHANNELANALOG_TYPE, (byte)(k));
                    }
                    else
                    {
                        read_data = device.FW_READ(ParameterType.CHANNELANALOG_TYPE_H, (byte)(k - 255));
                    }

                    if (read_data != null)
                    {
                        if (read_data.Length > (int)6 + 2)
                        {
                            byte[] _tmp_data = new byte[read_data.Length - 6];
                            Array.Copy(read_data, 6, _tmp_data, 0, _tmp_data.Length);

                            TreeNode[] tn = treeView.Nodes.Find("模拟信道节点", true);
                            if (k >= RadioAnalogChInfoList.Count)
                            {
                                RadioAnalogChInfoList.Add(new Dictionary<byte, byte[]>());
                                TreeNode tn_tmp = new TreeNode();
                                tn_tmp.Text = "模拟信道" + (k + 1).ToString();
                                tn_tmp.Name = "模拟信道节点" + (k + 1).ToString();
                                tn_tmp.ImageIndex = 15;
                                tn_tmp.SelectedImageIndex = 15;
                                tn[0].Nodes.Add(tn_tmp);
                            }
                            if (k <= 255)
                            {

                                if (readinfo_process(ParameterType.CHANNELANALOG_TYPE, RadioAnalogChInfoList[k], device.AnalogChParaLenTable, _tmp_data) == false)
                                {
                                    process_bottom();
                                    Console.WriteLine("2");
                                    string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                                    string mstring = res.GetString("MESSAGEBOX_STR[11]");
                                    MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                                    process_dispose();
                                    return;
                                }
                            }
                            else
                            {
                                if (readinfo_process(ParameterType.CHANNELANALOG_TYPE_H, RadioAnalogChInfoList[k], device.AnalogChParaLenTable, _tmp_data) == false)
                                {
                                    process_bottom();
                                    Console.WriteLine("3");
                                    string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                                    string mstring = res.GetString("MESSAGEBOX_STR[11]");
                                    MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                                    process_dispose();
                                    return;
                                }
                            }
                            ret = RadioAnalogChInfoList[k].TryGetValue(0, out _data);
                            if (ret == true)
                            {
                                byte[] _data_tmp = new byte[1];
                                Array.Resize(ref _data_tmp, (_data.Length / 2 - 1));
                                Array.Copy(_data, 1, _data_tmp, 0, _data_tmp.Length);
                                // The name is taken with the same offset-1, half-length-minus-one
                                // rule as in the digital branches.
                                string _str = Encoding.Unicode.GetString(_data_tmp);
                                tn[0].Nodes[k].Text = _str;
                            }

                            process_increament();
                        }
                        else
                        {
                            if (read_data.Length == 8 && read_data[6] == 0xfa && read_data[7] == 0x01)
                            {
                                break;
                            }
                            else
                            {
                                process_bottom();
                                Console.WriteLine("4");
                                string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                                string mstring = res.GetString("MESSAGEBOX_STR[11]");
                                MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                                process_dispose();
                                return;
                            }
                        }
                    }
                    else
                    {
                        process_bottom();
                        Console.WriteLine("5");
                        string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                        string mstring = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                        process_dispose();
                        return;
                    }
                }

                if (k < RadioAnalogChInfoList.Count && k > 0)
                {
                    TreeNode[] tn = treeView.Nodes.Find("模拟信道节点", true);
                    int length_tmp = RadioAnalogChInfoList.Count;
                    for (int j = length_tmp - 1; j >= k; j--)
                    {
                        tn[0].Nodes.RemoveAt(j);
                        RadioAnalogChInfoList.RemoveAt(j);
                    }
                }
            }
            i += k;
            k = 0;
            // Misc channels depend on bit 8. This loop is bounded only by what remains of
            // channel_max_leng, not by each_channel_max_leng, and it parses with
            // MiscChParaLenTable.
            if ((programe_f1type & 8) != 0 && i <= device.channel_max_leng)
            {
                for (k = 0; k < device.channel_max_leng - i; k++)
                {
                    if (k <= 255)
                    {
                        read_data = device.FW_READ(ParameterType.CHANNELMISC_TYPE, (byte)(k));
                    }
                    else
                    {
                        read_data = device.FW_READ(ParameterType.CHANNELMISC_TYPE_H, (byte)(k - 255));
                    }
                    if (read_data != null)
                    {
                        if (read_data.Length > (int)6 + 2)
                        {
                            byte[] _tmp_data = new byte[read_data.Length - 6];
                            Array.Copy(read_data, 6, _tmp_data, 0, _tmp_data.Length);

                            TreeNode[] tn = treeView.Nodes.Find("混合信道节点", true);
                            if (k >= RadioMiscChInfoList.Count)
                            {
                                RadioMiscChInfoList.Add(new Dictionary<byte, byte[]>());
                                TreeNode tn_tmp = new TreeNode();
                                tn_tmp.Text = "混合信道" + (k + 1).ToString();
                                tn_tmp.Name = "混合信道节点" + (k + 1).ToString();
                                tn_tmp.ImageIndex = 16;
                                tn_tmp.SelectedImageIndex = 16;
                                tn[0].Nodes.Add(tn_tmp);
                            }
                            if (k <= 255)
                            {
                                if (readinfo_process(ParameterType.CHANNELMISC_TYPE, RadioMiscChInfoList[k], device.MiscChParaLenTable, _tmp_data) == false)
                                {
                                    process_bottom();
                                    Console.WriteLine("6");
                                    string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                                    string mstring = res.GetString("MESSAGEBOX_STR[11]");
                                    MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                                    process_dispose();
                                    return;
                                }
                            }
                            else
                            {
                                if (readinfo_process(ParameterType.CHANNELMISC_TYPE_H, RadioMiscChInfoList[k], device.MiscChParaLenTable, _tmp_data) == false)
                                {
                                    process_bottom();
                                    Console.WriteLine("7");
                                    string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                                    string mstring = res.GetString("MESSAGEBOX_STR[11]");
                                    MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                                    process_dispose();
                                    return;
                                }
                            }
                            ret = RadioMiscChInfoList[k].TryGetValue(0, out _data);
                            if (ret == true)
                            {
                                byte[] _data_tmp = new byte[1];
                                Array.Resize(ref _data_tmp, (_data.Length / 2 - 1));
                                Array.Copy(_data, 1, _data_tmp, 0, _data_tmp.Length);
                                string _str = Encoding.Unicode.GetString(_data_tmp);
                                tn[0].Nodes[k].Text = _str;
                            }

                            process_increament();
                        }
                        else
                        {
                            if (read_data.Length == 8 && read_data[6] == 0xfa && read_data[7] == 0x01)
                            {
                                break;
                            }
                            else
                            {
                                process_bottom();
                                Console.WriteLine("8");
                                string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                                string mstring = res.GetString("MESSAGEBOX_STR[11]");
                                MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                                process_dispose();
                                return;
                            }
                        }
                    }
                    else
                    {
                        process_bottom();
                        Console.WriteLine("9");
                        string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                        string mstring = res.GetString("MESSAGEBOX_STR[11]");
                        MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                        process_dispose();
                        return;
                    }
                }

                if (k < RadioMiscChInfoList.Count && k > 0)
                {
                    TreeNode[] tn = treeView.Nodes.Find("混合信道节点", true);
                    int length_tmp = RadioMiscChInfoList.Count;
                    for (int j = length_tmp - 1; j >= k; j--)
                    {
                        tn[0].Nodes.RemoveAt(j);
                        RadioMiscChInfoList.RemoveAt(j);
                    }
                }
            }
            // i now holds the total number of channels read across all enabled types.
            i += k;

            // Keeps the first zone entry and drops the rest, so CommonZoneList must hold at least
            // one entry here. Entry 0 is refilled for zone 0, and later zones are appended as they
            // arrive.
            CommonZoneList.RemoveRange(1, CommonZoneList.Count - 1);
            // 读 zone 数据
            for (int j = 0; j < device.zone_max_leng; j++)
            {
                // Zones use one parameter type with the index cast to byte, so only the first 256
                // indices map to distinct values.
                read_data = device.FW_READ(ParameterType.ZONELIST, (byte)(j));
                if (read_data != null)
                {
                    // Applies the same length test and header strip as the channel reads.
                    if (read_data.Length > (int)6 + 2)
                    {
                        byte[] _tmp_data = new byte[read_data.Length - 6];
                        Array.Copy(read_data, 6, _tmp_data, 0, _tmp_data.Length);

                        // Zones are stored only in CommonZoneList and the tree is not touched
                        // here. channel_zone_saveToView is the routine in this file that pushes
                        // CommonZoneList to the view.
                        if (j >= CommonZoneList.Count)
                        {
                            CommonZoneList.Add(new Dictionary<byte, byte[]>());
                        }

                        // Each zone record is parsed with CommonZoneLenTable into its own
                        // dictionary.
                        if (readinfo_process(ParameterType.ZONELIST, CommonZoneList[j], device.CommonZoneLenTable, _tmp_data) == false)
                        {
                            process_bottom();
                            Console.WriteLine("21");
                            string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                            string mstring = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                            process_dispose();
                            return;
                        }
                        process_increament();
                    }
                    else
                    {
                        // The same fa 01 end marker stops the zone loop early.
                        if (read_data.Length == 8 && read_data[6] == 0xfa && read_data[7] == 0x01)
                        {
                            break;
                        }
                        else
                        {
                            process_bottom();
                            Console.WriteLine("22");
                            string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                            string mstring = res.GetString("MESSAGEBOX_STR[11]");
                            MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                            process_dispose();
                            return;
                        }
                    }
                }
                else
                {
                    process_bottom();
                    Console.WriteLine("23");
                    string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                    string mstring = res.GetString("MESSAGEBOX_STR[11]");
                    MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                    process_dispose();
                    return;
                }
            }

            // After all reads, sends the control frame {0, 0, 1} up to ctl_repeattimes times and
            // stops at the first success; ret then decides the final message. If ctl_repeattimes
            // is 0, the loop is skipped and ret keeps its last value from the channel name
            // lookups.
            for (int j = 0; j < device.ctl_repeattimes; j++)
            {
                ret = device.FW_Ctl(new byte[] { (int)0, (int)0, (int)1 });
                if (ret == true) break;
            }

            try
            {
                // The port is closed whatever the control frame returned. A close exception is
                // only logged, so the result message is still shown.
                serialPort.Close();
            }
            catch (System.SystemException ex)
            {
                Console.WriteLine(ex.Message);
            }            
            // On failure, process_bottom runs before the error box and the display is disposed
            // after it. On success, the display is disposed first and then the
            // MESSAGEBOX_STR[13]/[9] box is shown.
            if (ret == false)
            {
                process_bottom();
                string mcaption = res.GetString("MESSAGEBOX_STR[12]");
                string mstring = res.GetString("MESSAGEBOX_STR[11]");
                MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
                process_dispose();
            }
            else
            {
                process_dispose();
                string mcaption = res.GetString("MESSAGEBOX_STR[13]");
                string mstring = res.GetString("MESSAGEBOX_STR[9]");
                MsgboxShow_NoCancel_NoReturn(mstring, mcaption);
            }
        }

        /// <summary>
        /// Pushes DMR and NXDN base info and receive group lists to their views under the same
        /// programe_f1type bits the read routine checks, then pushes zones unconditionally. The
        /// arguments 1 and 5 are passed unchanged to CommonDmrGroupListNode_SaveToView.
        /// </summary>
        private void channel_zone_saveToView()
        {
            // 更新所有dmr信道数据
            if ((programe_f1type & (int)4) != 0)
            {
                CommonDMRBaseinfo_SaveToView(CommonDMRBaseInfo);
                CommonDmrGroupListNode_SaveToView(CommonDMRRxGroupList, 1);
            }
            // 更新所有nxdn信道数据
            if ((programe_f1type & DBT_DEVICEARRIVAL) != 0)
            {
                CommonNXDNBaseinfo_SaveToView(CommonNXDNBaseInfo);
                CommonDmrGroupListNode_SaveToView(CommonNXDNRxGroupList, 5);
            }
            // 更新所有zone的数据
            CommonZoneListNode_SaveToView(CommonZoneList);
        }

        /// <summary>
        /// Each of the eight debug-parameter buttons forwards to one of two shared handlers, read
        /// or write, with sender and e unchanged.
        /// </summary>
        private void button_read_debug_param_nxdn_Click(object sender, EventArgs e)
        {
            button_read_debug_param_click(sender, e);
        }

        private void button_write_debug_param_nxdn_Click(object sender, EventArgs e)
        {
            button_write_debug_param_click(sender, e);
        }

        private void button_read_debug_param_dmr_Click(object sender, EventArgs e)
        {
            button_read_debug_param_click(sender, e);
        }

        private void button_write_debug_param_dmr_Click(object sender, EventArgs e)
        {
            button_write_debug_param_click(sender, e);
        }

        private void button_read_debug_param_ana_Click(object sender, EventArgs e)
        {
            button_read_debug_param_click(sender, e);
        }

        private void button_write_debug_param_ana_Click(object sender, EventArgs e)
        {
            button_write_debug_param_click(sender, e);
        }

        private void button_read_debug_param_public_Click(object sender, EventArgs e)
        {
            button_read_debug_param_click(sender, e);
        }

        private void button_write_debug_param_public_Click(object sender, EventArgs e)
        {
            button_write_debug_param_click(sender, e);
        }

        /// <summary>
        /// Accepts a range only when minnum is strictly less than maxnum and some checked built-in
        /// range contains it, bounds included. For example, with 400–480 checked, 400–470 passes
        /// and 390–470 fails; with nothing checked, every range fails.
        /// </summary>
        private bool checkAddFreqRangeLegal(decimal minnum, decimal maxnum)
        {
            bool ret = false;
            if (minnum >= maxnum)
            {
                return false;
            }
            foreach (int index in checkedListBox_param_freq_range.CheckedIndices)
            {
                // Checked indices index allFreqRangeList directly. This holds because
                // initVersionParameterPage fills the list box from that list in order.
                BaseFreqRangeModel tmp = allFreqRangeList[index];
                if (minnum >= tmp.getMinnum() && maxnum <= tmp.getMaxinum())
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// The button is disabled while the range is checked and stored. It is re-enabled both on
        /// the invalid-input return and at the normal end.
        /// </summary>
        private void button_custom_add_freq_Click(object sender, EventArgs e)
        {
            ((Button)(sender)).Enabled = false;

            // The values come straight from the two numeric controls, whose own limits are the
            // only bounds before the legality check.
            decimal minnum = numericUpDown_custom_minfreq.Value;
            decimal maxnum = numericUpDown_custom_maxfreq.Value;
            if (!checkAddFreqRangeLegal(minnum, maxnum))
            {
                string mstring = "请输入合理的值！";
                string mcaption = res.GetString("MESSAGEBOX_STR[11]");
                MsgboxShow_NoCancel_NoReturn(mcaption, mstring);
                ((Button)(sender)).Enabled = true;
                return;
            }
            CustomFreqRange tmp = new CustomFreqRange(minnum, maxnum);
            // Duplicates are refused only on exact equality of both bounds, so 400–470 and
            // 400–470.5 count as different ranges.
            if (!isCustomFreqRangeContain(tmp))
            {
                // New ranges are appended at the end, and then the combo box and the grid are both
                // rebuilt from customFreqRangeList.
                customFreqRangeList.Add(tmp);
                updateComboBoxCustomFreqRange();
                updateCustomFreqDataGridViewDate();
            }
            else
            {
                string mstring = "添加的值已存在！";
                string mcaption = res.GetString("MESSAGEBOX_STR[11]");
                MsgboxShow_NoCancel_NoReturn(mcaption, mstring);
            }
            ((Button)(sender)).Enabled = true;

        }

        /// <summary>
        /// Rebuilds the grid from customFreqRangeList, one row per range with min and max in
        /// general format. It then puts the current cell back on the row index that was current
        /// before the rebuild, or row 0 if none was.
        /// </summary>
        private void updateCustomFreqDataGridViewDate()
        {
            // Captures the current row before Rows.Clear discards it.
            int old_selected_index = dataGridView_custom_freq.CurrentRow != null ? dataGridView_custom_freq.CurrentRow.Index : 0;
            dataGridView_custom_freq.Rows.Clear();
            for (int i = 0; i < customFreqRangeList.Count; i++)
            {
                dataGridView_custom_freq.Rows.Add();
                CustomFreqRange tmp = customFreqRangeList[i];
                dataGridView_custom_freq.Rows[i].Cells[0].Value = tmp.getMinnum().ToString("G");
                dataGridView_custom_freq.Rows[i].Cells[1].Value = tmp.getMaxinum().ToString("G");
            }
            if (customFreqRangeList.Count > 0)
            {
                dataGridView_custom_freq.CurrentCell = dataGridView_custom_freq.Rows[old_selected_index].Cells[0];
            }
            // Delete is enabled only while there is at least one range.
            button_custom_freq_delete.Enabled = customFreqRangeList.Count > 0;
        }

        /// <summary>
        /// Removes the range at the current grid row, moves the current cell one row up on the not
        /// yet rebuilt grid (row 0 stays on 0), and then rebuilds. The rebuild reads that row as
        /// its selection, so deleting row 3 leaves row 2 selected.
        /// </summary>
        private void button_custom_freq_delete_Click(object sender, EventArgs e)
        {
            // CurrentRow must be non-null here. Its index matches customFreqRangeList because the
            // grid is built from that list row by row.
            int selected_index = dataGridView_custom_freq.CurrentRow.Index;
            if (dataGridView_custom_freq.Rows.Count > 0)
            {
                customFreqRangeList.RemoveAt(selected_index);
                // The grid still shows the old rows at this point, because it is rebuilt only
                // after this block.
                if (dataGridView_custom_freq.Rows.Count > 0)
                {
                    selected_index = selected_index > 0 ? selected_index - 1 : selected_index;
                    dataGridView_custom_freq.CurrentCell = dataGridView_custom_freq.Rows[selected_index].Cells[0];
                }
            }
            updateCustomFreqDataGridViewDate();
            updateComboBoxCustomFreqRange();
        }

        /// <summary>
        /// Refills the combo box and restores the previous selection, clamped to the new count. Old
        /// index 4 with 3 items selects 2, old index -1 with items selects 0, and an empty list
        /// leaves nothing selected.
        /// </summary>
        private void updateComboBoxCustomFreqRange()
        {
            int oldSelectedIndex = comboBox_custom_freq_list.SelectedIndex;
            comboBox_custom_freq_list.Items.Clear();
            for (int i = 0; i < customFreqRangeList.Count; i++)
            {
                // Items show freqRangeString, so combo index i matches customFreqRangeList[i].
                comboBox_custom_freq_list.Items.Add(customFreqRangeList[i].freqRangeString);
            }
            if (oldSelectedIndex < 0 && customFreqRangeList.Count > 0)
            {
                oldSelectedIndex = 0;
            }
            if (customFreqRangeList.Count > 0)
            {
                oldSelectedIndex = oldSelectedIndex < customFreqRangeList.Count ? oldSelectedIndex : customFreqRangeList.Count - 1;
                comboBox_custom_freq_list.SelectedIndex = oldSelectedIndex;
            }
        }
        /// <summary>
        /// Scans the list linearly and stops at the first range whose two bounds both match.
        /// </summary>
        private bool isCustomFreqRangeContain(CustomFreqRange customFreqRange)
        {
            bool ret = false;
            foreach (CustomFreqRange tmp in customFreqRangeList)
            {
                if (tmp.getMinnum() == customFreqRange.getMinnum() && tmp.getMaxinum() == customFreqRange.getMaxinum())
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Writes the page's current settings to a file the user picks.
        /// </summary>
        private void button_param_export_Click(object sender, EventArgs e)
        {
            saveFileDialog.FileName = "";
            // The dialog opens in device.dat_path with an empty file name each time.
            saveFileDialog.InitialDirectory = device.dat_path;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                String path = saveFileDialog.FileName;
                // Whatever extension the user typed is replaced, so a.txt becomes a.ini.
                path = Path.ChangeExtension(path, ".ini");
                UseIniFile ini = new UseIniFile(path);
                // Empties the file first, so keys from an earlier export at the same path do not
                // survive.
                File.WriteAllText(path, String.Empty);// 清除文件的内容
                // Index 0 is written as ZH and any other as EN, matching how
                // initVersionParameterPage maps the language back.
                ini.WriteString("Language", "", comboBox_param_language.SelectedIndex == 0 ? "ZH" : "EN");
                ini.WriteInteger("VersionType", "", comboBox_param_version_type.SelectedIndex);
                ini.WriteString("ModelName", "", textBox_param_model_name.Text);
                ini.WriteInteger("DigType", "", comboBox_param_digtal_type.SelectedIndex);
                ini.WriteInteger("Recorder", "", checkBox_param_recorder.Checked == true ? 1 : 0);
                StringBuilder sb = new StringBuilder();
                // Writes each checked range's getFreqRangeIndex value, not its list position,
                // joined by commas. The trailing comma is cut, so ranges with indices 0 and 3 give
                // "0,3" and no checked range gives an empty string.
                foreach (int index in checkedListBox_param_freq_range.CheckedIndices)
                {
                    sb.Append(allFreqRangeList[index].getFreqRangeIndex().ToString()).Append(",");
                }
                if (sb.Length > 0) sb.Length--;
                ini.WriteString("SelectedFreqRange", "", sb.ToString());
                ini.WriteInteger("BrandType", "", comboBox_param_brand_type.SelectedIndex);
                // A missing selection is written as an empty string instead of failing on null.
                ini.WriteString("brandIconName", "", comboBox_param_brand_icon.SelectedItem?.ToString() ?? "");
                ini.WriteString("logoName", "", comboBox_param_brand_logo.SelectedItem?.ToString() ?? "");
                ini.WriteInteger("customFreqSelectIndex", "", comboBox_custom_freq_list.SelectedIndex);
                ini.WriteString("customFreqRange", "", VersionParameter.customFreqRangeListToString(customFreqRangeList));
                // Runs after every key is written, so it processes the complete file. The
                // confirmation box appears only after it returns.
                Base64FileHandler.EncodeFileWithIntegrity(path, null);

                string mstring = res.GetString("MESSAGEBOX_STR[18]");
                string mcaption = res.GetString("MESSAGEBOX_STR[9]");
                MsgboxShow_NoCancel_NoReturn(mcaption, mstring);
            }// if
        }

        /// <summary>
        /// Loads runningVP into the version page controls. Any language other than "ZH" selects
        /// index 1.
        /// </summary>
        private void initVersionParameterPage()
        {
            comboBox_param_language.SelectedIndex = runningVP.language == "ZH" ? 0 : 1;
            comboBox_param_version_type.SelectedIndex = runningVP.versionType;
            textBox_param_model_name.Text = runningVP.modelName;
            checkBox_param_rfmode.Checked = runningVP.debugRF == 1;
            comboBox_param_digtal_type.SelectedIndex = runningVP.digtalType;
            checkBox_param_recorder.Checked = runningVP.recorder == 1;
            // Clearing the items also drops all check marks, so only ranges listed in
            // deviceFreqRanges end up checked.
            checkedListBox_param_freq_range.Items.Clear();
            foreach (BaseFreqRangeModel tmp in allFreqRangeList)
            {
                checkedListBox_param_freq_range.Items.Add(tmp.freqRangeString);
            }
            // deviceFreqRanges is split on commas with empty parts dropped. Each part must parse
            // as an int, or int.Parse throws.
            for (int i = 0; i < runningVP.deviceFreqRanges.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Length; i++)
            {
                int freqIndex = int.Parse(runningVP.deviceFreqRanges.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)[i]);
                // Index 6 is mapped to 1 and index 7 to 2 before it is applied.
                if (freqIndex == 6) freqIndex = 1;
                if (freqIndex == 7) freqIndex = 2;
                // Index 2 is set unchecked when item 0 is already checked, so the order matters:
                // "0,7" checks 0, maps 7 to 2 and leaves 2 unchecked, while "7,0" checks both.
                if (freqIndex == 2 && checkedListBox_param_freq_range.GetItemChecked(0))
                {
                    checkedListBox_param_freq_range.SetItemChecked(freqIndex, false);
                }
                else
                {
                    checkedListBox_param_freq_range.SetItemChecked(freqIndex, true);
                }
            }
            comboBox_param_brand_type.SelectedIndex = runningVP.brandType;
            // Brand icon and logo are selected by stored name. A name not found among the items
            // leaves that box unselected.
            SetComboBoxIndexByValue(comboBox_param_brand_icon, runningVP.branIconName);
            SetComboBoxIndexByValue(comboBox_param_brand_logo, runningVP.logoName);

            // Replaces the custom list with runningVP's ranges and rebuilds both controls before
            // the saved selection is applied.
            customFreqRangeList.Clear();
            customFreqRangeList.AddRange(runningVP.customFreqRangeList);
            updateCustomFreqDataGridViewDate();
            updateComboBoxCustomFreqRange();
            // The saved index is applied only when it is below the item count; otherwise the
            // clamped selection from updateComboBoxCustomFreqRange remains. A saved -1 passes this
            // test and clears the selection.
            if (comboBox_custom_freq_list.Items.Count > runningVP.customFreqSelectIndex)
            {
                comboBox_custom_freq_list.SelectedIndex = runningVP.customFreqSelectIndex;
            }
        }

        /// <summary>
        /// Selects the first item matching targetValue. The item may be a plain string, a
        /// KeyValuePair&lt;string,string&gt; compared by Value, or a DataRowView compared by its
        /// "Value" column. With no match, the selection is cleared to -1.
        /// </summary>
        public void SetComboBoxIndexByValue(ComboBox comboBox, string targetValue)
        {
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                // At each position the three shapes are tested in this order, and the first
                // position that matches any shape wins.
                if (comboBox.Items[i] is string && (string)comboBox.Items[i] == targetValue)
                {
                    comboBox.SelectedIndex = i;
                    return;
                }
                if (comboBox.Items[i] is KeyValuePair<string, string> item && item.Value == targetValue)
                {
                    comboBox.SelectedIndex = i;
                    return;
                }
                if (comboBox.Items[i] is DataRowView row && row["Value"].ToString() == targetValue)
                {
                    comboBox.SelectedIndex = i;
                    return;
                }
            }
            comboBox.SelectedIndex = -1;
        }
    }
}
