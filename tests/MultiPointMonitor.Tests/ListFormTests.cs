/*
 * Checks the list display's rows and gateway line, the switch between list and chart displays, the
 * failure message for a bad answer to a user address setting, and how node ages grow and reset.
 * Readings go in through the main window's own receive path, and ageing goes through the node
 * list's timer handler, called directly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MultiPointMonitor.Tests {
    /// <summary>
    /// The list display, the answer to a user address setting, and node ageing.
    /// </summary>
    public class ListFormTests {
        [Fact]
        public void NodesShowWithTheirValuesGoOfflineWhenAgedAndComeInFront() {
            MainForm form = Reflect.OpenMainForm();
            Reflect.Call(form, "TreeViewAddDevice", new System.IO.Ports.SerialPort("/dev/ttyUSB9"));
            MainForm.coordinatorInfo = new DeviceCoordInfo();
            // Temperature -2 with 5 tenths reads -2.5 and humidity 45 with 3 tenths reads 45.3,
            // for node 0x1B2C with user address 0x0004 and battery 77.
            Reflect.Receive(form, Reflect.Packet(-2, 5, 45, 3, 0x1B2C, 0x0004, 77));
            ListForm list = Reflect.Get<ListForm>(form, "sensorListForm");
            ListView nodes = Reflect.Get<ListView>(list, "lvNodes");

            Reflect.Call(list, "RefreshList");

            // The columns are address, user address, alias, temperature, humidity, battery, age
            // and status; with no entry in the alias map the alias shows the user address in hex.
            Assert.Equal(new[] { "0x1B2C", "0x0004", "0x0004", "-2.5", "45.3", "77", "0", "在线" },
                nodes.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text));
            // coordinatorInfo was just replaced and no gateway reply came in, so all three fields
            // show as unknown.
            Assert.Equal("PAN ID：未知    信道：未知    网络：未知", Reflect.Get<Label>(list, "lblGateway").Text);
            // An age at the limit is enough to turn the status column, index 7, to the offline
            // text.
            MainForm.sensorNodeLink.NodeList[0].Age = TempNode.MAX_AGE_LIMIT;
            Reflect.Call(list, "RefreshList");
            Assert.Equal("离线", nodes.Items[0].SubItems[7].Text);

            // Each display comes in front of the other when chosen.
            Reflect.Call(form, "MenuItemWave_Click", form, EventArgs.Empty);
            // In WinForms the control at index 0 of its parent is the one in front, so each menu
            // click must move its display there.
            Assert.IsType<WaveForm>(list.Parent.Controls[0]);
            Reflect.Call(form, "MenuItemListDisplay_Click", form, EventArgs.Empty);
            Assert.Same(list, list.Parent.Controls[0]);
        }

        [Fact]
        public void AnswerWithBadCheckByteReportsFailure() {
            var list = new ListForm();
            var answer = new SerialRead();
            new byte[] { 0xFC, 0x05, 0x20, 0x00, 0x02, 0x3A, 0x07, 0x00, 0x00 }.CopyTo(answer.ReadBuff, 0);
            answer.Len = 9;

            // The handler is static, yet the assertion reads the label of the instance made above,
            // with a check byte of 0x00 in the answer.
            ListForm.UserAddressSetResult(answer);

            Assert.Equal("用户地址设置失败", Reflect.Get<Label>(list, "lblResult").Text);
        }

        [Fact]
        public void AgeStopsAtTheLimitAndANewReadingResetsIt() {
            var link = new ListTempNode();
            link.AddElement(new TempNode { Address = 0x0101, Temp = 20 });

            Assert.Equal(61000, Reflect.Get<Timer>(link, "myTimer").Interval);
            // Two ticks beyond the limit show that the age stops there instead of running past it.
            for (int tick = 0; tick < TempNode.MAX_AGE_LIMIT + 2; tick++) {
                Reflect.Call(link, "myTimer_Tick", link, EventArgs.Empty);
            }
            Assert.Equal(TempNode.MAX_AGE_LIMIT, link.NodeList[0].Age);

            // A reading with the same address replaces the node's values and age instead of adding
            // a second node, as Single proves.
            link.AddElement(new TempNode { Address = 0x0101, Temp = 21 });
            TempNode node = link.NodeList.Single();
            Assert.Equal(0, node.Age);
            Assert.Equal(21, node.Temp);
        }
    }
}
