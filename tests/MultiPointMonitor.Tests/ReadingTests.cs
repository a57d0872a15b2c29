/*
 * Feeds sensor packets and gateway replies through the main window's own receive handler. The
 * tests then check the decoded node, its entry under the tree's second top node, and the row
 * written to today's database file. A bad check byte has to drop only its own frame, and a reading
 * that can't be stored has to show up on the console. The database class's table listing on a
 * second access and its background date monitor are checked as well.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace MultiPointMonitor.Tests {
    /// <summary>
    /// Readings from the gateway: decoding, the node list, the tree and today's database file.
    /// </summary>
    public class ReadingTests {
        private static TreeNodeCollection Tree(MainForm form) {
            return Reflect.Get<TreeView>(form, "treDeviceList").Nodes;
        }

        /// <summary>
        /// The device entry is added so the tree has its sensor group at index 1, which the
        /// assertions reach through Tree(form)[1].
        /// </summary>
        private static MainForm Connected() {
            MainForm form = Reflect.OpenMainForm();
            Reflect.Call(form, "TreeViewAddDevice", new System.IO.Ports.SerialPort("/dev/ttyUSB9"));
            return form;
        }

        [Fact]
        public void PacketBecomesNodeTreeEntryAndRowOfTodaysFile() {
            MainForm form = Connected();

            // The bytes are FE 05 2D 03 2C 1B 04 00 4D and an XOR check byte; the address and user
            // address go low byte first.
            Reflect.Receive(form, Reflect.Packet(-2, 5, 45, 3, 0x1B2C, 0x0004, 77));

            TempNode node = MainForm.sensorNodeLink.NodeList.Single();
            Assert.Equal(-2.5f, node.Temp, 3);
            Assert.Equal(45.3f, node.Humidy, 3);
            Assert.Equal(0x1B2C, node.Address);
            Assert.Equal(0x0004, node.AddressUserDefine);
            Assert.Equal("0x0004", node.AliasName);
            Assert.Equal(77, node.BatCapality);
            Assert.True(Tree(form)[1].Nodes.ContainsKey("sensor:1B2C"));
            // The path is written with backslashes, which are turned into forward slashes here so
            // the connection string also works on Linux.
            using (var conn = new SqliteConnection("Data Source=" + sqlAccess.DataBasePath.Replace('\\', '/'))) {
                conn.Open();
                var cmd = new SqliteCommand("select Temperature, Humidity, Address, Alias, BatCap from [sensor:1B2C] order by Timer desc", conn);
                using (SqliteDataReader row = cmd.ExecuteReader()) {
                    Assert.True(row.Read());
                    Assert.Equal(-2.5, row.GetDouble(0), 3);
                    Assert.Equal(45.3, row.GetDouble(1), 3);
                    Assert.Equal("0x1B2C", row.GetString(2));
                    Assert.Equal("0x0004", row.GetString(3));
                    Assert.Equal(77, row.GetInt32(4));
                }
            }

            // A reading that can't be stored is reported, not dropped in silence.
            File.Delete(sqlAccess.DataBasePath);
            // Console.Out is swapped for a StringWriter to catch the report of the failed write to
            // the deleted file.
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try {
                Reflect.Receive(form, Reflect.Packet(-2, 4, 45, 3, 0x1B2C, 0x0004, 77));
            }
            finally {
                // The restore sits in finally so that a throwing Receive can't leave the console
                // redirected for later tests.
                Console.SetOut(console);
            }
            Assert.Contains("sensor:1B2C", output.ToString());
        }

        [Fact]
        public void PacketWithBadCheckByteIsSkippedAndTheNextOneKept() {
            MainForm form = Connected();
            byte[] bad = Reflect.Packet(21, 0, 50, 0, 0x2001, 1, 90);
            // Flipping every bit of the check byte breaks only the first packet; the second one,
            // in the same buffer, must still be decoded.
            bad[9] ^= 0xFF;

            Reflect.Receive(form, bad.Concat(Reflect.Packet(22, 4, 51, 0, 0x2002, 2, 90)).ToArray());

            Assert.Equal(0x2002, MainForm.sensorNodeLink.NodeList.Single().Address);
            Assert.False(Tree(form)[1].Nodes.ContainsKey("sensor:2001"));
        }

        [Fact]
        public void GatewayReplyWithBadCheckByteChangesNothing() {
            MainForm form = Reflect.OpenMainForm();
            MainForm.coordinatorInfo = new DeviceCoordInfo();

            // The assertions expect this reply to be rejected whole: no PAN ID is taken and the
            // RFGetInfoCnt counter stays at zero.
            Reflect.Receive(form, new byte[] { 0xFC, 0x03, 0x02, 0x00, 0x2B, 0x1A, 0x00 });

            Assert.Null(MainForm.coordinatorInfo.Panid);
            Assert.Equal(0, Reflect.Get<byte>(form, "RFGetInfoCnt"));
        }

        [Fact]
        public void SecondAccessOnAnExistingFileListsItsTables() {
            string path = Path.Combine(Path.GetTempPath(), "mpm-tables-" + System.Guid.NewGuid() + ".accdb");
            new sqlAccess(path).AddOneRecord("sensor:0A0B", new TempNode { Address = 0x0A0B });

            var again = new sqlAccess(path);
            // The second instance opens a file that already exists, and its table list has to come
            // from that file's contents.
            again.CreateDirctoryFile("mpm200.accdb");

            Assert.Equal(new[] { "sensor:0A0B" }, again.TableList);
        }

        [Fact]
        public void DateMonitorRunsFromTheConstructorWithoutKeepingTheProgramAlive() {
            var access = new sqlAccess();
            // 100 ms gives the monitor thread time to start before its state is read.
            Thread.Sleep(100);

            Thread monitor = Reflect.Get<Thread>(access, "DateChangedThread");
            Assert.True(monitor.IsAlive);
            // A background thread doesn't keep the process running once the foreground threads
            // have ended.
            Assert.True(monitor.IsBackground);
        }
    }
}
