/*
 * Drives the whole program against a Python gateway script that socat serves on a pseudo-terminal,
 * the way a user would connect it. The constructor starts socat and waits for the terminal link,
 * and Dispose kills it if it is still running. The test picks the port in the real port dialog and
 * waits for three sensors to arrive. It then sets a user address from the list display and expects
 * it back in a later reading, and finally closes the device and checks that the port and the tree
 * are cleared.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MultiPointMonitor.Tests {
    /// <summary>
    /// The program against the gateway stand-in of stubs/ on a pty, as a user connects it.
    /// </summary>
    public class GatewayTests : IDisposable {
        /// <summary>
        /// A fresh GUID in the name gives each test instance its own link, so a leftover link from
        /// another run is never picked up.
        /// </summary>
        private readonly string link = Path.Combine(Path.GetTempPath(), "mpm-tty-" + Guid.NewGuid().ToString("N"));
        private readonly Process gateway;

        public GatewayTests() {
            // socat makes a raw, non-echoing pty at the link path and, with wait-slave, starts the
            // script only once the program opens it; the script's arguments fix the PAN ID,
            // channel, network state and reading period that the assertions below compare against.
            gateway = Process.Start(new ProcessStartInfo("socat", "pty,link=" + link + ",raw,echo=0,wait-slave,pty-interval=0.02 "
                + "EXEC:\"python3 " + Reflect.CheckoutFile("stubs/gateway.py") + " --panid 0x4C2D --channel 20 --network 0 --period 0.5\"") { UseShellExecute = false });
            // The link exists only once socat has made the pty; after 5000 ms the test goes on
            // anyway and fails later instead.
            Reflect.Pump(() => File.Exists(link), 5000);
        }

        public void Dispose() {
            if (!gateway.HasExited) {
                gateway.Kill();
            }
        }

        [Fact]
        public void ConnectSetUserAddressAndClose() {
            var form = new MainForm();
            // Set after construction but before Show, because the load step that Show triggers
            // uses it; coordinatorInfo is static and is reset so a value from an earlier test
            // can't pass the PAN ID checks.
            MainForm.dataStorePath = Path.Combine(Reflect.Folder, "data");
            MainForm.coordinatorInfo = new DeviceCoordInfo();
            // Show opens the port dialog modally; this timer still ticks inside its loop, types
            // the link as the port name and presses OK.
            Reflect.WhenShown(shown => shown is ComSelect, dialog => {
                Reflect.Get<ComboBox>(dialog, "cmbPortName").Text = link;
                Reflect.Get<Button>(dialog, "btnOK").PerformClick();
            });

            form.Show();
            // Waits up to 10 s for the three sensors the assertions name; with a 0.5 s period they
            // normally come well within that.
            Reflect.Pump(() => MainForm.sensorNodeLink.NodeList.Count == 3, 10000);

            SerialPort port = Reflect.Get<SerialPort>(form, "workSerialPort");
            TreeView tree = Reflect.Get<TreeView>(form, "treDeviceList");
            Assert.True(port.IsOpen);
            Assert.Equal(link, tree.Nodes[0].Text);
            Assert.Equal((ushort?)0x4C2D, MainForm.coordinatorInfo.Panid);
            Assert.Equal((byte?)20, MainForm.coordinatorInfo.Channel);
            // The script was started with network 0, which the program keeps as false.
            Assert.False(MainForm.coordinatorInfo.NetworkFlag);
            foreach (string sensor in new[] { "sensor:3A01", "sensor:3A02", "sensor:3A03" }) {
                Assert.True(tree.Nodes[1].Nodes.ContainsKey(sensor));
            }

            // A user address set from the list display reaches the gateway and comes back in
            // later readings.
            Reflect.Call(form, "MenuItemListDisplay_Click", form, EventArgs.Empty);
            ListForm list = Reflect.Get<ListForm>(form, "sensorListForm");
            ListView nodes = Reflect.Get<ListView>(list, "lvNodes");
            Reflect.Pump(() => nodes.Items.Count == 3, 3000);
            nodes.Items.Cast<ListViewItem>().Single(item => item.Text == "0x3A02").Selected = true;
            Reflect.Get<TextBox>(list, "txtUserAddress").Text = "7";
            Reflect.Get<Button>(list, "btnSetAddress").PerformClick();
            TempNode node = MainForm.sensorNodeLink.NodeList.Single(sensor => sensor.Address == 0x3A02);
            // The wait ends only once a reading carrying the new user address has come back from
            // the gateway, not merely when the button was pressed.
            Reflect.Pump(() => node.AddressUserDefine == 7, 5000);
            Assert.Equal("节点 0x3A02 的用户地址已设为 0x0007", Reflect.Get<Label>(list, "lblResult").Text);
            Assert.Equal(7, node.AddressUserDefine);

            Reflect.Call(form, "MenuItemClose_Click", form, EventArgs.Empty);

            // Closing the device both shuts the port and empties the tree, including the port's
            // own top node.
            Assert.False(port.IsOpen);
            Assert.Empty(tree.Nodes);
            form.Hide();
        }
    }
}
