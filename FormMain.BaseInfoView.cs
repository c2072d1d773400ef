/*
 * Copies radio settings, already parsed into byte-keyed dictionaries of raw byte arrays, into the
 * main form's controls: the quick-call message drop-downs, the tree nodes for zones, scan lists
 * and receive group lists, and the per-protocol base and debug settings. Each method looks up
 * fixed keys with TryGetValue and changes a control only when its key is present, so a missing key
 * leaves that control's current value in place. Multi-byte numbers are read big-endian, and names
 * are decoded as UTF-16LE. The tree methods grow or trim a node's children to match the list they
 * are given. CommonBaseInfoQuicklyCallsmsg_SaveToView reads the quick-call mode and type
 * drop-downs, so those should already show the current data when it runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using UserDevice;
using System.IO.Ports;
using System.Management;

namespace ZALRIVIA.EvriRix
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Refills the short-message drop-down of one quick call (mode 1 to 5) or of all five (mode
		/// 0) from CommonSmsgList. It then selects the message index stored in CommonBaseInfo under
		/// key 0x1E. Only mode 0 writes the 0x1E bytes back after clamping.
		/// </summary>
		private void CommonBaseInfoQuicklyCallsmsg_SaveToView(int mode)
		{
			bool b;
			byte[] temp = new byte[0];
			// Holds one decoded text per message entry, in list order, so that a position in cmsg
			// matches a stored message index.
			string[] cmsg=new string[CommonSmsgList.Count];
			int cnt=0;
			for(int i=0;i<CommonSmsgList.Count;i++)
			{
				cnt=0;
				b=CommonSmsgList[i].TryGetValue(0x00,out temp);
				if(b)
				{
					// Byte 0 of key 0x00 is the text length in bytes. Without that key cnt stays
					// 0, and the text decodes to an empty string.
					cnt=temp[0];
				}
				// Key 0x01 holds the text bytes. It may be longer than cnt, and only its first cnt
				// bytes are used.
				b=CommonSmsgList[i].TryGetValue(0x01,out temp);
				if(b)
				{
					byte[] com=new byte[1];
					// The buffer is resized to exactly cnt bytes, so only that many bytes are
					// decoded as UTF-16LE, at two bytes per character: cnt 8 gives a 4-character
					// message.
					System.Array.Resize(ref com,cnt);
					System.Array.Copy(temp,0,com,0,com.Length);
					cmsg[i]=System.Text.Encoding.Unicode.GetString(com);
				}
			}
			// Key 0x1E is read once for all five quick calls. Without it, no drop-down is changed
			// and nothing is written back.
			b=CommonBaseInfo.TryGetValue(0x1E,out temp);
			if(b)
			{
				if(mode==0 || mode==1)//快速通话1
				{
					if(comboBox_baseinfo_quicklycall_callmode1.SelectedIndex==0 || comboBox_baseinfo_quicklycall_calltype1.SelectedIndex==0)//呼叫模式为无时，常规短信无意义，创建特例
					{
						comboBox_baseinfo_quicklycall_smsg1.Items.Clear();
						comboBox_baseinfo_quicklycall_smsg1.Items.Add(res.GetString("NONE_STR[0]"));
                        comboBox_baseinfo_quicklycall_smsg1.SelectedIndex = 0;
					}
					else
					{
						comboBox_baseinfo_quicklycall_smsg1.Items.Clear();
						// The items are rebuilt from cmsg every time, so each item position equals
						// the message index the radio stores.
						for(int i=0;i<cmsg.Length;i++)
						{
							comboBox_baseinfo_quicklycall_smsg1.Items.Add(cmsg[i]);
						}
						// Out-of-range indexes from the radio are clamped to the last message.
						// With an empty message list the stored index is kept and nothing is
						// selected.
						if(cmsg.Length>0 && temp[2]>=cmsg.Length)
						{
							temp[2]=(byte)(cmsg.Length-1);
						}
						// Quick call 1 uses byte 2 of the 0x1E record, and each later quick call
						// steps on by three bytes, using bytes 5, 8, 11 and 14. Example: with 4
						// messages, a stored 7 is clamped to 3 and the fourth item is selected.
						comboBox_baseinfo_quicklycall_smsg1.SelectedIndex=cmsg.Length>0?temp[2]:-1;
					}
				}
				if(mode==0 || mode==2)//快速通话2
				{
					if(comboBox_baseinfo_quicklycall_callmode2.SelectedIndex==0 || comboBox_baseinfo_quicklycall_calltype2.SelectedIndex==0)//呼叫模式为无时，常规短信无意义，创建特例
					{
						comboBox_baseinfo_quicklycall_smsg2.Items.Clear();
						comboBox_baseinfo_quicklycall_smsg2.Items.Add(res.GetString("NONE_STR[0]"));
                        comboBox_baseinfo_quicklycall_smsg2.SelectedIndex = 0;
					}
					else
					{
						comboBox_baseinfo_quicklycall_smsg2.Items.Clear();
						for(int i=0;i<cmsg.Length;i++)
						{
							comboBox_baseinfo_quicklycall_smsg2.Items.Add(cmsg[i]);
						}
						if(cmsg.Length>0 && temp[5]>=cmsg.Length)
						{
							temp[5]=(byte)(cmsg.Length-1);
						}
						comboBox_baseinfo_quicklycall_smsg2.SelectedIndex=cmsg.Length>0?temp[5]:-1;
					}
				}
				if(mode==0 || mode==3)//快速通话3
				{
					if(comboBox_baseinfo_quicklycall_callmode3.SelectedIndex==0 || comboBox_baseinfo_quicklycall_calltype3.SelectedIndex==0)//呼叫模式为无时，常规短信无意义，创建特例
					{
						comboBox_baseinfo_quicklycall_smsg3.Items.Clear();
						comboBox_baseinfo_quicklycall_smsg3.Items.Add(res.GetString("NONE_STR[0]"));
                        comboBox_baseinfo_quicklycall_smsg3.SelectedIndex = 0;
					}
					else
					{
						comboBox_baseinfo_quicklycall_smsg3.Items.Clear();
						for(int i=0;i<cmsg.Length;i++)
						{
							comboBox_baseinfo_quicklycall_smsg3.Items.Add(cmsg[i]);
						}
						if(cmsg.Length>0 && temp[8]>=cmsg.Length)
						{
							temp[8]=(byte)(cmsg.Length-1);
						}
						comboBox_baseinfo_quicklycall_smsg3.SelectedIndex=cmsg.Length>0?temp[8]:-1;
					}
				}
				if(mode==0 || mode==4)//快速通话4
				{
					if(comboBox_baseinfo_quicklycall_callmode4.SelectedIndex==0 || comboBox_baseinfo_quicklycall_calltype4.SelectedIndex==0)//呼叫模式为无时，常规短信无意义，创建特例
					{
						comboBox_baseinfo_quicklycall_smsg4.Items.Clear();
						comboBox_baseinfo_quicklycall_smsg4.Items.Add(res.GetString("NONE_STR[0]"));
                        comboBox_baseinfo_quicklycall_smsg4.SelectedIndex = 0;
					}
					else
					{
						comboBox_baseinfo_quicklycall_smsg4.Items.Clear();
						for(int i=0;i<cmsg.Length;i++)
						{
							comboBox_baseinfo_quicklycall_smsg4.Items.Add(cmsg[i]);
						}
						if(cmsg.Length>0 && temp[11]>=cmsg.Length)
						{
							temp[11]=(byte)(cmsg.Length-1);
						}
						comboBox_baseinfo_quicklycall_smsg4.SelectedIndex=cmsg.Length>0?temp[11]:-1;
					}
				}
				if(mode==0 || mode==5)//快速通话5
				{
					if(comboBox_baseinfo_quicklycall_callmode5.SelectedIndex==0 || comboBox_baseinfo_quicklycall_calltype5.SelectedIndex==0)//呼叫模式为无时，常规短信无意义，创建特例
					{
						comboBox_baseinfo_quicklycall_smsg5.Items.Clear();
						comboBox_baseinfo_quicklycall_smsg5.Items.Add(res.GetString("NONE_STR[0]"));
                        comboBox_baseinfo_quicklycall_smsg5.SelectedIndex = 0;
					}
					else
					{
						comboBox_baseinfo_quicklycall_smsg5.Items.Clear();
						for(int i=0;i<cmsg.Length;i++)
						{
							comboBox_baseinfo_quicklycall_smsg5.Items.Add(cmsg[i]);
						}
						if(cmsg.Length>0 && temp[14]>=cmsg.Length)
						{
							temp[14]=(byte)(cmsg.Length-1);
						}
						comboBox_baseinfo_quicklycall_smsg5.SelectedIndex=cmsg.Length>0?temp[14]:-1;
					}
				}
				// In mode 0 the possibly clamped record replaces the stored 0x1E entry. Remove
				// comes first because Dictionary.Add throws on a key that already exists.
				if(mode==0)
				{
					if(CommonBaseInfo.ContainsKey(0x1E))
					{
						CommonBaseInfo.Remove(0x1E);
					}
					CommonBaseInfo.Add(0x1E,temp);
				}
			}
		}
		/// <summary>
		/// Syncs the children of the zone tree node with zonelist. Node i takes the name of entry
		/// i, missing nodes are appended, and surplus trailing nodes are removed.
		/// </summary>
		private void CommonZoneListNode_SaveToView(List<Dictionary<byte, byte[]>> zonelist)
		{
			// Searches the whole tree by node name. The code then relies on at least one match and
			// works only on the first.
			TreeNode[] tns = treeView.Nodes.Find("区域节点", true);
			for (int i = 0; i < zonelist.Count; i++)//刷新通讯列表显示
			{
				byte[] temp = new byte[0];
				bool b = zonelist[i].TryGetValue(0x00, out temp);
				string n1 = "";
				if (b)
				{
					byte[] com = new byte[1];
					// Byte 0 of the name record is skipped and the rest is decoded as UTF-16LE: a
					// 7-byte record leaves 6 bytes, which is 3 characters.
					System.Array.Resize(ref com, temp.Length - 1);
					System.Array.Copy(temp, 1, com, 0, com.Length);
					n1 = System.Text.Encoding.Unicode.GetString(com);
				}
				else
				{
					// Without a name, the label uses the 1-based position, so entry 0 shows 区域1.
					n1 = "区域" + (i + 1).ToString();
				}
				// An existing node i is relabeled in place rather than replaced. Only positions
				// past the current child count get new nodes.
				if (i >= tns[0].Nodes.Count)
				{
					TreeNode tln = new TreeNode();
					tln.Text = n1;
					// New nodes get a 1-based name suffix. Existing nodes keep their Name and only
					// get new Text.
					tln.Name = "区域节点" + (i + 1).ToString();
					tln.ImageIndex = 10;
					tln.SelectedImageIndex = 10;
					tns[0].Nodes.Add(tln);
				}
				else
				{
					tns[0].Nodes[i].Text = n1;
				}
			}
			if (zonelist.Count < tns[0].Nodes.Count)//截掉多余的组表
			{
				int cnt = tns[0].Nodes.Count - zonelist.Count;
				for (int i = 0; i < cnt; i++)
				{
					// Removing at index zonelist.Count again and again drops the tail, because
					// later nodes shift down each time. With 5 nodes and 3 entries, cnt is 2 and
					// index 3 is removed twice.
					tns[0].Nodes.RemoveAt(zonelist.Count);
				}
			}
            // Runs only after the zone nodes have been relabeled, added and trimmed to match the
            // list.
            CommobaseBootZoneNumCommboxReload();
		}
        /// <summary>
        /// Does the same sync as the zone method, but for the scan list node. New nodes get image
        /// 17, and no reload follows.
        /// </summary>
        private void CommonScanListNode_SaveToView(List<Dictionary<byte, byte[]>> Scanlist)
        {
            TreeNode[] tns = treeView.Nodes.Find("扫描列表节点", true);
            for (int i = 0; i < Scanlist.Count; i++)//刷新通讯列表显示
            {
                byte[] temp = new byte[0];
                bool b = Scanlist[i].TryGetValue(0x00, out temp);
                string n1 = "";
                if (b)
                {
                    byte[] com = new byte[1];
                    System.Array.Resize(ref com, temp.Length - 1);
                    System.Array.Copy(temp, 1, com, 0, com.Length);
                    n1 = System.Text.Encoding.Unicode.GetString(com);
                }
                else
                {
                    n1 = "扫描列表" + (i + 1).ToString();
                }
                if (i >= tns[0].Nodes.Count)
                {
                    TreeNode tln = new TreeNode();
                    tln.Text = n1;
                    tln.Name = "扫描列表节点" + (i + 1).ToString();
                    tln.ImageIndex = 17;
                    tln.SelectedImageIndex = 17;
                    tns[0].Nodes.Add(tln);
                }
                else
                {
                    tns[0].Nodes[i].Text = n1;
                }
            }
			if (Scanlist.Count < tns[0].Nodes.Count)//截掉多余的组表
			{
				int cnt = tns[0].Nodes.Count - Scanlist.Count;
				for (int i = 0; i < cnt; i++)
				{
					tns[0].Nodes.RemoveAt(Scanlist.Count);
				}
			}
		}
		/// <summary>
		/// Does the same sync for the receive group list node of the protocol chosen by digtype: 0,
		/// 1 and 5 select DPMR, DMR and NXDN. Any other value leaves typestr empty, so the search
		/// is for the bare 节点 suffix.
		/// </summary>
		private void CommonDmrGroupListNode_SaveToView(List<Dictionary<byte, byte[]>> grouplist,byte digtype)
		{
			string typestr="";
			if(digtype==0)
			{
				typestr="DPMR接收组列表";
			}
			if(digtype==1)
			{
				typestr="DMR接收组列表";
			}
			if(digtype==5)
			{
				typestr="NXDN接收组列表";
			}
			// Both the parent search and the names of new child nodes are built from typestr, so
			// the two stay tied to the chosen protocol.
			TreeNode[] tns = treeView.Nodes.Find(typestr+"节点", true);
			for (int i = 0; i < grouplist.Count; i++)//刷新通讯列表显示
			{
				byte[] temp = new byte[0];
				bool b = grouplist[i].TryGetValue(0x00, out temp);
				string n1 = "";
				if (b)
				{
					byte[] com = new byte[1];
					System.Array.Resize(ref com, temp.Length - 1);
					System.Array.Copy(temp, 1, com, 0, com.Length);
					n1 = System.Text.Encoding.Unicode.GetString(com);
				}
				else
				{
					n1 = typestr + (i + 1).ToString();
				}
				if (i >= tns[0].Nodes.Count)
				{
					TreeNode tln = new TreeNode();
					tln.Text = n1;
					tln.Name = typestr+"节点" + (i + 1).ToString();
					tln.ImageIndex = 18;
					tln.SelectedImageIndex = 18;
					tns[0].Nodes.Add(tln);
				}
				else
				{
					tns[0].Nodes[i].Text = n1;
				}
			}
			if (grouplist.Count < tns[0].Nodes.Count)//截掉多余的组表
			{
				int cnt = tns[0].Nodes.Count - grouplist.Count;
				for (int i = 0; i < cnt; i++)
				{
					tns[0].Nodes.RemoveAt(grouplist.Count);
				}
			}
		}
		/// <summary>
		/// Does the same sync for the DFR receive group list node, whose name is fixed. New nodes
		/// use image 18, as the other group lists do.
		/// </summary>
		private void CommonDfrGroupListNode_SaveToView(List<Dictionary<byte, byte[]>> grouplist,bool digtype)
		{
			string typestr="DFR接收组列表";
			TreeNode[] tns = treeView.Nodes.Find(typestr+"节点", true);
			for (int i = 0; i < grouplist.Count; i++)//刷新通讯列表显示
			{
				byte[] temp = new byte[0];
				bool b = grouplist[i].TryGetValue(0x00, out temp);
				string n1 = "";
				if (b)
				{
					byte[] com = new byte[1];
					System.Array.Resize(ref com, temp.Length - 1);
					System.Array.Copy(temp, 1, com, 0, com.Length);
					n1 = System.Text.Encoding.Unicode.GetString(com);
				}
				else
				{
					n1 = typestr + (i + 1).ToString();
				}
				if (i >= tns[0].Nodes.Count)
				{
					TreeNode tln = new TreeNode();
					tln.Text = n1;
					tln.Name = typestr+"节点" + (i + 1).ToString();
					tln.ImageIndex = 18;
					tln.SelectedImageIndex = 18;
					tns[0].Nodes.Add(tln);
				}
				else
				{
					tns[0].Nodes[i].Text = n1;
				}
			}
			if (grouplist.Count < tns[0].Nodes.Count)//截掉多余的组表
			{
				int cnt = tns[0].Nodes.Count - grouplist.Count;
				for (int i = 0; i < cnt; i++)
				{
					tns[0].Nodes.RemoveAt(grouplist.Count);
				}
			}
		}
		/// <summary>
		/// Fills the DMR base-settings controls. Every key is optional and read on its own, so the
		/// order of the blocks has no effect. Values go straight into NumericUpDown.Value, whose
		/// setter throws ArgumentOutOfRangeException for values outside Minimum and Maximum.
		/// </summary>
		private void CommonDMRBaseinfo_SaveToView(Dictionary<byte,byte[]> info)
		{
			byte[] temp = new byte[0];
			bool b=false;
			b= info.TryGetValue(0x00,out temp);
			if(b)//DMR 本机ID
			{
				// The ID bytes are formatted by the device helper with the flag true, and the
				// result then passes through IDcheck with argument 1 before it is shown.
				textBox_dmrbaseinfo_ownid.Text=IDcheck(device.BytesIDToString(temp,true),1);
			}
			b= info.TryGetValue(0x01,out temp);
			if(b)//DMR 本机主动组通挂机时间
			{
				numericUpDown_dmrbaseinfo_grouphangtime.Value=temp[0];
			}
			b= info.TryGetValue(0x02,out temp);
			if(b)//DMR 本机主动个呼挂机时间
			{
				numericUpDown_dmrbaseinfo_indivhangtime.Value=temp[0];
			}
			b= info.TryGetValue(0x03,out temp);
			if(b)//DMR 主动呼叫等待时间
			{
				// Reads two bytes, high byte first: [0x01, 0x2C] gives 300.
				numericUpDown_dmrbaseinfo_cnnectwaittime.Value=(temp[0]<<8)|temp[1];
			}
			b= info.TryGetValue(0x04,out temp);
			if(b)//DMR 主动呼叫重试次数
			{
				numericUpDown_dmrbaseinfo_connectrtxtimes.Value=temp[0];
			}
            b = info.TryGetValue(0x0C, out temp);
            if (b)//DMR 转发发送次数
            {
                numericUpDown_bsactive_repeat_time.Value = temp[0];
            }
            b = info.TryGetValue(0x05, out temp);
			if(b)//DMR 数据等待时间
			{
				numericUpDown_dmrbaseinfo_smsgwaittime.Value=temp[0];
			}
			b= info.TryGetValue(0x06,out temp);
			if(b)//DMR 数据重试次数
			{
				numericUpDown_dmrinfo_smsgretxtimes.Value=temp[0];
			}
			b= info.TryGetValue(0x07,out temp);
			if(b)//DMR 延迟发音时间
			{
				// The byte is capped at 40 and then multiplied by 40. Raw 10 shows 400; raw 50 is
				// capped to 40 and shows 1600.
				numericUpDown_dmrbasinfo_voicedelay.Value=(temp[0]<40?temp[0]:40)*40;
			}
			b= info.TryGetValue(0x08,out temp);
			if(b)//DMR FID
			{
				numericUpDown_dmrbaseinfo_fid.Value=temp[0];
			}
			b= info.TryGetValue(0x09,out temp);
			if(b)
			{
				numericUpDown_dmrbaseinfo_voicelcheadernum.Value=temp[0];
			}
			b=info.TryGetValue(0x0A,out temp);
			if(b)//DMR connectpreamblenum
			{
				numericUpDown_dmrbaseinfo_connectpreamblenum.Value=temp[0];
			}
			b= info.TryGetValue(0x0B,out temp);
			if(b)//DMR ackpreamblenum
			{
				numericUpDown_dmrbaseinfo_ackpreamblenum.Value=temp[0];
			}
		}
		/// <summary>
		/// Fills the DFR base-settings controls. Every value is a single byte except the ID at key
		/// 0x00.
		/// </summary>
		private void CommonDFRBaseinfo_SaveToView(Dictionary<byte,byte[]> info)
		{
			byte[] temp = new byte[0];
			bool b=false;
			b= info.TryGetValue(0x00,out temp);
			if(b)//DFR 本机ID
			{
				// The DFR ID has its own formatter, while DMR, DPMR and NXDN call BytesIDToString.
				textBox_dfrbaseinfo_ownid.Text=device.DFR_BytesIDToString(temp);
			}
			b= info.TryGetValue(0x02,out temp);
			if(b)//DFR 本机通话挂机时间
			{
				numericUpDown_dfrbaseinfo_vcallhangtime.Value=temp[0];
			}
			b= info.TryGetValue(0x03,out temp);
			if(b)//DFR 主动呼叫等待时间
			{
				numericUpDown_dfrbaseinfo_cnnectwaittime.Value=temp[0];
			}
			b= info.TryGetValue(0x04,out temp);
			if(b)//DFR 主动呼叫重试次数
			{
				numericUpDown_dfrbaseinfo_connectrtxtimes.Value=temp[0];
			}
			b= info.TryGetValue(0x05,out temp);
			if(b)//DFR 数据等待时间
			{
				numericUpDown_dfrbaseinfo_smsgwaittime.Value=temp[0];
			}
			b= info.TryGetValue(0x06,out temp);
			if(b)//DFR 数据重试次数
			{
				numericUpDown_dfrinfo_smsgretxtimes.Value=temp[0];
			}
			b= info.TryGetValue(0x09,out temp);
			if(b)
			{
				numericUpDown_dfrbaseinfo_voicelcheadernum.Value=temp[0];
			}
			b=info.TryGetValue(0x0A,out temp);
			if(b)//DFR connectpreamblenum
			{
				numericUpDown_dfrbaseinfo_connectpreamblenum.Value=temp[0];
			}
			b= info.TryGetValue(0x0B,out temp);
			if(b)//DFR ackpreamblenum
			{
				numericUpDown_dfrbaseinfo_ackpreamblenum.Value=temp[0];
			}
		}
		/// <summary>
		/// Fills the DPMR base-settings controls. Apart from the ID, every value is a single byte
		/// set as read.
		/// </summary>
		private void CommonDPMRBaseinfo_SaveToView(Dictionary<byte,byte[]> info)
		{
			byte[] temp = new byte[0];
			bool b=false;
			b= info.TryGetValue(0x00,out temp);
			if(b)//DPMR 本机ID
			{
				// The DPMR ID is formatted with the flag false and, unlike the DMR ID, is not
				// passed through IDcheck.
				textBox_dpmrbaseinfo_ownid.Text=device.BytesIDToString(temp,false);
			}
			b= info.TryGetValue(0x01,out temp);
			if(b)//DPMR 本机主动组通挂机时间
			{
				numericUpDown_dpmrbaseinfo_grouphangtime.Value=temp[0];
			}
			b= info.TryGetValue(0x02,out temp);
			if(b)//DPMR 本机主动个呼挂机时间
			{
				numericUpDown_dpmrbaseinfo_indivhangtime.Value=temp[0];
			}
			b= info.TryGetValue(0x03,out temp);
			if(b)//DPMR 主动呼叫等待时间
			{
				numericUpDown_dpmrbaseinfo_cnnectwaittime.Value=temp[0];
			}
			b= info.TryGetValue(0x04,out temp);
			if(b)//DPMR 主动呼叫重试次数
			{
				numericUpDown_dpmrbaseinfo_connectrtxtimes.Value=temp[0];
			}
			b= info.TryGetValue(0x05,out temp);
			if(b)//DPMR 数据等待时间
			{
				numericUpDown_dpmrbaseinfo_smsgwaittime.Value=temp[0];
			}
			b= info.TryGetValue(0x06,out temp);
			if(b)//DPMR 数据重试次数
			{
				numericUpDown_dpmrinfo_smsgretxtimes.Value=temp[0];
			}
			b= info.TryGetValue(0x07,out temp);
			if(b)//DPMR 延迟发音时间
			{
				numericUpDown_dpmrbasinfo_voicedelay.Value=temp[0];
			}
			b= info.TryGetValue(0x08,out temp);
			if(b)//DPMR txwaittime
			{
				// The raw byte is used directly as the item index of the tx wait time drop-down.
				comboBox_dpmrbaseinfo_txwaittime.SelectedIndex=(int)temp[0];
			}
			b= info.TryGetValue(0x09,out temp);
			if(b)
			{
				numericUpDown_dpmrbaseinfo_txpreambletime.Value=temp[0];
			}
		}
		
		/// <summary>
		/// Fills the NXDN base-settings controls. Three fields are clamped to their control's
		/// Minimum and Maximum before assignment; the rest are set as read.
		/// </summary>
		private void CommonNXDNBaseinfo_SaveToView(Dictionary<byte,byte[]> info)
		{
			byte[] temp = new byte[0];
			bool b=false;
			b= info.TryGetValue(0x00,out temp);
			if(b)//NXDN 本机ID
			{
				textBox_NXDNbaseinfo_ownid.Text=device.BytesIDToString(temp,false);
			}
			b= info.TryGetValue(0x01,out temp);
			if(b)//NXDN 本机主动组通挂机时间
			{
				numericUpDown_NXDNbaseinfo_grouphangtime.Value=temp[0];
			}
			b= info.TryGetValue(0x02,out temp);
			if(b)//NXDN 本机主动个呼挂机时间
			{
				numericUpDown_NXDNbaseinfo_indivhangtime.Value=temp[0];
			}
			b= info.TryGetValue(0x03,out temp);
			if(b)//NXDN 主动呼叫等待时间
			{
				// With this clamp, a byte above the control's Maximum shows the Maximum instead of
				// making the Value setter throw. A byte below the Minimum likewise shows the
				// Minimum.
				int tmin=(int)numericUpDown_NXDNbaseinfo_cnnectwaittime.Minimum;
				int tmax=(int)numericUpDown_NXDNbaseinfo_cnnectwaittime.Maximum;
				if(temp[0]<tmin)
				{
					numericUpDown_NXDNbaseinfo_cnnectwaittime.Value=tmin;
				}
				else if(temp[0]>tmax)
				{
					numericUpDown_NXDNbaseinfo_cnnectwaittime.Value=tmax;
				}
				else
				{
					numericUpDown_NXDNbaseinfo_cnnectwaittime.Value=temp[0];
				}
			}
			b= info.TryGetValue(0x04,out temp);
			if(b)//NXDN 主动呼叫重试次数
			{
				numericUpDown_NXDNbaseinfo_connectrtxtimes.Value=temp[0];
			}
			b= info.TryGetValue(0x05,out temp);
			if(b)//NXDN 数据等待时间
			{
				int tmin=(int)numericUpDown_NXDNbaseinfo_smsgwaittime.Minimum;
				int tmax=(int)numericUpDown_NXDNbaseinfo_smsgwaittime.Maximum;
				if(temp[0]<tmin)
				{
					numericUpDown_NXDNbaseinfo_smsgwaittime.Value=tmin;
				}
				else if(temp[0]>tmax)
				{
					numericUpDown_NXDNbaseinfo_smsgwaittime.Value=tmax;
				}
				else
				{
					numericUpDown_NXDNbaseinfo_smsgwaittime.Value=temp[0];
				}
			}
			b= info.TryGetValue(0x06,out temp);
			if(b)//NXDN 数据重试次数
			{
				numericUpDown_NXDNinfo_smsgretxtimes.Value=temp[0];
			}
			b= info.TryGetValue(0x07,out temp);
			if(b)//NXDN 延迟发音时间
			{
				numericUpDown_NXDNbasinfo_voicedelay.Value=temp[0];
			}
			b= info.TryGetValue(0x08,out temp);
			if(b)//NXDN txwaittime
			{
				comboBox_NXDNbaseinfo_txwaittime.SelectedIndex=(int)temp[0];
			}
			b= info.TryGetValue(0x09,out temp);
			if(b)
			{
				int tmin=(int)numericUpDown_NXDNbaseinfo_txpreambletime.Minimum;
				int tmax=(int)numericUpDown_NXDNbaseinfo_txpreambletime.Maximum;
				if(temp[0]<tmin)
				{
					numericUpDown_NXDNbaseinfo_txpreambletime.Value=tmin;
				}
				else if(temp[0]>tmax)
				{
					numericUpDown_NXDNbaseinfo_txpreambletime.Value=tmax;
				}
				else
				{
					numericUpDown_NXDNbaseinfo_txpreambletime.Value=temp[0];
				}
			}
		}
		/// <summary>
		/// Fills the DMR debug controls. The 16-bit values are read big-endian from byte pairs, and
		/// the codec gains from a single byte.
		/// </summary>
		private void DebugDMRInfo_SaveToView(Dictionary<byte,byte[]> info)
		{
			byte[] temp = new byte[0];
			bool b=false;
			b= info.TryGetValue(0x00,out temp);
			if(b)//数字零中频发射衰减调整值
			{
				// Key 0x00 holds two 16-bit values: bytes 0 and 1 go to the high control, bytes 2
				// and 3 to the low control. For example, [0x00, 0x64, 0x00, 0x32] gives 100 and
				// 50.
				numericUpDown_debugdmr_digoobehi.Value=(temp[0]<<8) | temp[1];
				numericUpDown_debugdmr_digoobelow.Value=(temp[2]<<8) | temp[3];
			}
			b= info.TryGetValue(0x01,out temp);
			if(b)//数字调制增益
			{
				numericUpDown_debugdmr_digitalmodgain.Value=(temp[0]<<8) | temp[1];
			}
			b= info.TryGetValue(0x02,out temp);
			if(b)//数字解调增益
			{
				numericUpDown_debugdmr_digitaldemodgain.Value=(temp[0]<<8) | temp[1];
			}
			b= info.TryGetValue(0x03,out temp);
			if(b)//数字发音增益
			{
				numericUpDown_debugdmr_digitalspeekgain.Value=(temp[0]<<8) | temp[1];
			}
			b= info.TryGetValue(0x04,out temp);
			if(b)//数字mic增益
			{
				numericUpDown_debugdmr_digitalmicgain.Value=(temp[0]<<8) | temp[1];
			}
			b= info.TryGetValue(0x05,out temp);
			if(b)//codec调制左增益
			{
				numericUpDown_debugdmr_codecmodleftgain.Value=temp[0];
			}
			b= info.TryGetValue(0x06,out temp);
			if(b)//codec调制右增益
			{
				numericUpDown_debugdmr_codecmodrightgain.Value=temp[0];
			}
			b= info.TryGetValue(0x07,out temp);
			if(b)//codec解调增益
			{
				numericUpDown_debugdmr_codecdemodgain.Value=temp[0];
			}
			b= info.TryGetValue(0x08,out temp);
			if(b)//codec发音增益
			{
				numericUpDown_debugdmr_codecspeakgain.Value=temp[0];
			}
			b= info.TryGetValue(0x09,out temp);
			if(b)//codec MIC增益
			{
				numericUpDown_debugdmr_codecmicgain.Value=temp[0];
			}
			b= info.TryGetValue(0x0A,out temp);
			if(b)//codec MIC自动增益
			{
				numericUpDown_debugdmr_codecmicagcgain.Value=temp[0];
			}
			b= info.TryGetValue(0x0B,out temp);
			if(b)//射频发射口开关时间
			{
				// Key 0x0B packs four 16-bit big-endian values into eight bytes, in this order:
				// offset, length, on offset, off offset.
				numericUpDown_debugdmr_rftimingoffset.Value=(temp[0]<<8) | temp[1];
				numericUpDown_debugdmr_rftiminglength.Value=(temp[2]<<8) | temp[3];
				numericUpDown_debugdmr_37onoffset.Value=(temp[4]<<8) | temp[5];
				numericUpDown_debugdmr_37offoffset.Value=(temp[6]<<8) | temp[7];
			}
			b= info.TryGetValue(0x0C,out temp);
			if(b)//DMR verifynum
			{
				numericUpDown_debugdmr_dmrverifynum.Value=temp[0];
			}
		}
		/// <summary>
		/// Fills the DFR debug controls. Several keys hold byte codes that are mapped back to
		/// drop-down positions through a lookup table.
		/// </summary>
		private void DebugDFRInfo_SaveToView(Dictionary<byte,byte[]> info)
		{
			byte[] temp = new byte[0];
			bool b=false;
			b= info.TryGetValue(0x03,out temp);
			if(b)//数字mic增益
			{
				numericUpDown_debugdfr_digmicgain.Value=(temp[0]<<8) | temp[1];
			}
			b= info.TryGetValue(0x04,out temp);
			if(b)//数字发音增益
			{
				numericUpDown_debugdfr_digspeakgain.Value=(temp[0]<<8) | temp[1];
			}
			b= info.TryGetValue(0x07,out temp);
			if(b)//codec mic自动增益目标值
			{
				numericUpDown_debugdfr_codecmicagctargetlevel.Value=temp[0];
			}
			b= info.TryGetValue(0x08,out temp);
			if(b)//codec发音增益
			{
				numericUpDown_debugdfr_codecspkgain.Value=temp[0];
			}
			b= info.TryGetValue(0x09,out temp);
			if(b)//codec MIC增益
			{
				numericUpDown_debugdfr_codecmicgain.Value=temp[0];
			}
			b= info.TryGetValue(0x0A,out temp);
			if(b)//codec MIC自动增益
			{
				numericUpDown_debugdfr_codecmicagcgain.Value=temp[0];
			}
			b= info.TryGetValue(0x0C,out temp);
			if(b)//射频发射增益
			{
				numericUpDown_debugdfr_txpower.Value=temp[0];
			}
			b= info.TryGetValue(0x0D,out temp);
			if(b)
			{
				numericUpDown_debugdfr_preamblelength.Value=temp[0];
				// Key 0x0D is a five-byte record: preamble length, header type index, payload
				// length, CRC mode index and an invert flag. An index at or past the item count
				// falls back to 0, and that reset is also written into temp.
				if(temp[1]>=comboBox_debugdfr_headertype.Items.Count)temp[1]=0;
				comboBox_debugdfr_headertype.SelectedIndex=temp[1];
				numericUpDown_debugdfr_payloadlength.Value=temp[2];
				if(temp[3]>=comboBox_debugdfr_crcmode.Items.Count)temp[3]=0;
				comboBox_debugdfr_crcmode.SelectedIndex=temp[3];
				// Only 0x40 selects item 1; any other byte selects item 0.
				if(temp[4]==0x40)
				{
					comboBox_debugdfr_invertiq.SelectedIndex=1;
				}
				else
				{
					comboBox_debugdfr_invertiq.SelectedIndex=0;
				}
			}
			b= info.TryGetValue(0x0E,out temp);
			if(b)//SF
			{
				// The position of the matching code becomes the item index: 0x70 selects item 2.
				byte[] value=new byte[]{0x50,0x60,0x70,0x80,0x90,0xA0,0xB0,0xC0};
				int index=0;
				for(index=0;index<value.Length;index++)
				{
					if(temp[0]==value[index])
					{
						break;
					}
				}
				// With no match, the loop leaves index at value.Length, which is 8 here. Any index
				// that is not below the item count falls back to 0.
				if(index>=combocomboBox_debugdfr_sf.Items.Count)
				{
					index=0;
				}
				combocomboBox_debugdfr_sf.SelectedIndex=index;
			}
			b= info.TryGetValue(0x0F,out temp);
			if(b)//带宽
			{
				// Uses the same table lookup: 0x26 selects item 1, and a byte with no match leaves
				// index at 4.
				byte[] value=new byte[]{0x34,0x26,0x18,0x0A};
				int index=0;
				for(index=0;index<value.Length;index++)
				{
					if(temp[0]==value[index])
					{
						break;
					}
				}
				if(index>=combocomboBox_debugdfr_bandwidth.Items.Count)
				{
					index=0;
				}
				combocomboBox_debugdfr_bandwidth.SelectedIndex=index;
			}
			b= info.TryGetValue(0x10,out temp);
			if(b)//编码率
			{
				// Codes 1 to 7 map to items 0 to 6, so 0x03 selects item 2.
				byte[] value=new byte[]{0x01,0x02,0x03,0x04,0x05,0x06,0x07};
				int index=0;
				for(index=0;index<value.Length;index++)
				{
					if(temp[0]==value[index])
					{
						break;
					}
				}
				if(index>=combocomboBox_debugdfr_codingrate.Items.Count)
				{
					index=0;
				}
				combocomboBox_debugdfr_codingrate.SelectedIndex=index;
			}
			b= info.TryGetValue(0x011,out temp);
			if(b)//辅助阈值
			{
				// The high threshold comes from bytes 2 and 3, and the low threshold from bytes 0
				// and 1. For example, [0x00, 0x10, 0x01, 0x00] gives high 256 and low 16.
				numericUpDown_debugdfr_sqthreshold_h.Value=(temp[2]<<8) | temp[3];
				numericUpDown_debugdfr_sqthreshold_l.Value=(temp[0]<<8) | temp[1];
			}
		}
		/// <summary>
		/// Fills the DPMR debug controls from keys 0x00 to 0x0A, using the same byte layout per key
		/// as the DMR debug record.
		/// </summary>
		private void DebugDPMRInfo_SaveToView(Dictionary<byte,byte[]> info)
		{
			byte[] temp = new byte[0];
			bool b=false;
			b= info.TryGetValue(0x00,out temp);
			if(b)//数字零中频发射衰减调整值
			{
				numericUpDown_debugdpmr_digoobehi.Value=(temp[0]<<8) | temp[1];
				numericUpDown_debugdpmr_digoobelow.Value=(temp[2]<<8) | temp[3];
			}
			b= info.TryGetValue(0x01,out temp);
			if(b)//数字调制增益
			{
				numericUpDown_debugdpmr_digitalmodgain.Value=(temp[0]<<8) | temp[1];
			}
			b= info.TryGetValue(0x02,out temp);
			if(b)//数字解调增益
			{
				numericUpDown_debugdpmr_digitaldemodgain.Value=(temp[0]<<8) | temp[1];
			}
			b= info.TryGetValue(0x03,out temp);
			if(b)//数字发音增益
			{
				numericUpDown_debugdpmr_digitalspeekgain.Value=(temp[0]<<8) | temp[1];
			}
			b= info.TryGetValue(0x04,out temp);
			if(b)//数字mic增益
			{
				numericUpDown_debugdpmr_digitalmicgain.Value=(temp[0]<<8) | temp[1];
			}
			b= info.TryGetValue(0x05,out temp);
			if(b)//codec调制左增益
			{
				numericUpDown_debugdpmr_codecmodleftgain.Value=temp[0];
			}
			b= info.TryGetValue(0x06,out temp);
			if(b)//codec调制右增益
			{
				numericUpDown_debugdpmr_codecmodrightgain.Value=temp[0];
			}
			b= info.TryGetValue(0x07,out temp);
			if(b)//codec解调增益
			{
				numericUpDown_debugdpmr_codecdemodgain.Value=temp[0];
			}
			b= info.TryGetValue(0x08,out temp);
			if(b)//codec发音增益
			{
				numericUpDown_debugdpmr_codecspeakgain.Value=temp[0];
			}
			b= info.TryGetValue(0x09,out temp);
			if(b)//codec MIC增益
			{
				numericUpDown_debugdpmr_codecmicgain.Value=temp[0];
			}
			b= info.TryGetValue(0x0A,out temp);
			if(b)//codec MIC自动增益
			{
				numericUpDown_debugdpmr_codecmicagcgain.Value=temp[0];
			}
		}
	}
}
