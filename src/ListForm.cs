/*
 * Shows the gateway's PAN ID, channel and network state from MainForm.coordinatorInfo and one row
 * per node of MainForm.sensorNodeLink, refreshed once a second while the form is visible. Setting
 * a user address builds a 9-byte frame for the node of the selected row, seals it with
 * MainForm.CalFcs and sends it with MainForm.PortSend. The gateway's reply arrives later through
 * the static UserAddressSetResult, which writes to the label of the form held in resultForm. Rows
 * are matched to nodes by index, so row i always shows whatever node is at position i of NodeList.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace MultiPointMonitor {
    /// <summary>
    /// Lists the nodes of MainForm.sensorNodeLink and the gateway's network information, and sets a
    /// node's user-defined address.
    /// </summary>
    public partial class ListForm : Form {
        //set user define address command
        private const byte SET_USER_ADDRESS_CMD = 0x20;
        //the list form that shows the result of setting a user address
        private static ListForm resultForm;

        public ListForm() {
            InitializeComponent();
            // Each new ListForm takes over the static field, so replies show only on the form
            // built last.
            resultForm = this;
        }
        private void refreshTimer_Tick(object sender, EventArgs e) {
            // The designer enables the timer, so ticks start at construction; ticks while hidden
            // are skipped.
            if (this.Visible) {
                RefreshList();
            }
        }
        /// <summary>
        /// Items are updated in place, so the selected node stays selected.
        /// </summary>
        private void RefreshList() {
            DeviceCoordInfo info = MainForm.coordinatorInfo;
            lblGateway.Text = "PAN ID：" + (info.Panid.HasValue ? "0x" + info.Panid.Value.ToString("X4") : "未知")
                + "    信道：" + (info.Channel.HasValue ? info.Channel.Value.ToString() : "未知")
                + "    网络：" + (info.NetworkFlag.HasValue ? (info.NetworkFlag.Value ? "已组网" : "未组网") : "未知");
            for (int i = 0; i < MainForm.sensorNodeLink.NodeList.Count; i++) {
                TempNode node = MainForm.sensorNodeLink.NodeList[i];
                // A row is added only when i has just passed the last row. For example, with 3
                // rows and 5 nodes, i=3 and i=4 each add an empty 8-column row before it is
                // filled.
                if (i == lvNodes.Items.Count) {
                    lvNodes.Items.Add(new ListViewItem(new string[8]));
                }
                ListViewItem item = lvNodes.Items[i];
                // The node rides on the row so btnSetAddress_Click can read the node of the
                // selected row.
                item.Tag = node;
                item.SubItems[0].Text = "0x" + node.Address.ToString("X4");
                item.SubItems[1].Text = "0x" + node.AddressUserDefine.ToString("X4");
                item.SubItems[2].Text = node.AliasName;
                item.SubItems[3].Text = node.Temp.ToString("F1");
                item.SubItems[4].Text = node.Humidy.ToString("F1");
                item.SubItems[5].Text = node.BatCapality.ToString();
                item.SubItems[6].Text = node.Age.ToString();
                // A node whose Age has reached TempNode.MAX_AGE_LIMIT is shown as offline.
                item.SubItems[7].Text = (node.Age >= TempNode.MAX_AGE_LIMIT) ? "离线" : "在线";
            }
        }
        private void btnSetAddress_Click(object sender, EventArgs e) {
            ushort userAddress;
            string text = txtUserAddress.Text.Trim();
            if (lvNodes.SelectedItems.Count == 0) {
                MessageBox.Show("请先选择一个节点", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // AllowHexSpecifier takes no 0x prefix, so "0x12" is rejected while "1A2" gives
            // 0x01A2; an empty box also fails the parse.
            if ((text.Length > 4) || !ushort.TryParse(text, NumberStyles.AllowHexSpecifier, null, out userAddress)) {
                MessageBox.Show("用户地址应为1到4位十六进制数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            TempNode node = (TempNode)lvNodes.SelectedItems[0].Tag;
            // FC 05 20 00 NODE_LO NODE_HI USER_LO USER_HI FCS
            byte[] frame = { 0xFC, 0x05, SET_USER_ADDRESS_CMD, 0x00, (byte)node.Address, (byte)(node.Address >> 8), (byte)userAddress, (byte)(userAddress >> 8), 0x00 };
            // The check byte is computed over the first 8 bytes and stored in the ninth.
            frame[8] = MainForm.CalFcs(frame, 8).Value;
            SerialSend request = new SerialSend();
            request.Send = frame;
            request.Len = (byte)frame.Length;
            try {
                // Any exception from the send is reported as a closed port; the progress text is
                // set only after a send that did not throw.
                MainForm.PortSend(request.Send, request.Len);
                lblResult.Text = "正在设置节点 0x" + node.Address.ToString("X4") + " 的用户地址…";
            }
            catch (Exception) {
                MessageBox.Show("串口未打开", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// The gateway's answer to the setting, the request's 9 bytes sent back
        /// </summary>
        /// <param name="data">9-byte frame starting with FC</param>
        public static void UserAddressSetResult(SerialRead data) {
            // A reply that arrives with no live form is dropped.
            if ((resultForm == null) || resultForm.IsDisposed) return;
            byte? cal = MainForm.CalFcs(data.ReadBuff, 8);
            // A null checksum or one that differs from byte 8 is shown as a failed setting.
            if ((!cal.HasValue) || (cal.Value != data.ReadBuff[8])) {
                resultForm.lblResult.Text = "用户地址设置失败";
                return;
            }
            // Addresses are rebuilt low byte first, e.g. bytes 2B 1A give 0x1A2B.
            ushort address = (ushort)(data.ReadBuff[4] | (data.ReadBuff[5] << 8));
            ushort userAddress = (ushort)(data.ReadBuff[6] | (data.ReadBuff[7] << 8));
            resultForm.lblResult.Text = "节点 0x" + address.ToString("X4") + " 的用户地址已设为 0x" + userAddress.ToString("X4");
        }
    }
}
