/*
 * Checks the chart that draws one sensor's readings of the day. The Temperatures helper picks a
 * sensor by name, checks the pane title and that the points run in time order, and returns their Y
 * values. The tests write rows first and then construct the chart, so the rows are already in the
 * file when it reads them. Other tests check that a click in the tree reaches a chart that was
 * closed, and that an unusual name or a missing table gives an empty curve.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace MultiPointMonitor.Tests {
    /// <summary>
    /// The chart display of one sensor's readings of today.
    /// </summary>
    public class WaveFormTests {
        private static double[] Temperatures(WaveForm wave, string name) {
            wave.PickUpSensorName(name);
            GraphPane pane = Reflect.Get<ZedGraphControl>(wave, "zgcWave").GraphPane;
            Assert.Equal("sensor:" + name, pane.Title.Text);
            IPointList points = pane.CurveList[0].Points;
            // Each X must be no smaller than the one before; Math.Max keeps the range from getting
            // a count of -1 when the curve is empty.
            Assert.True(Enumerable.Range(1, Math.Max(points.Count - 1, 0)).All(i => points[i - 1].X <= points[i].X));
            return Enumerable.Range(0, points.Count).Select(i => points[i].Y).ToArray();
        }

        private static sqlAccess TodaysFile() {
            return new sqlAccess(Path.Combine(Path.GetTempPath(), "mpm-wave-" + Guid.NewGuid() + ".accdb"));
        }

        [Fact]
        public void ChartHoldsOnlyThePickedSensorsRowsInTimeOrder() {
            sqlAccess access = TodaysFile();
            foreach (float temp in new[] { 21.5f, 22f, 22.5f }) {
                access.AddOneRecord("sensor:0001", new TempNode { Address = 1, Temp = temp, Humidy = 50 });
            }
            access.AddOneRecord("sensor:0002", new TempNode { Address = 2, Temp = -3, Humidy = 60 });
            // The chart is constructed only after all four rows are written.
            var wave = new WaveForm();

            Assert.Equal(new[] { 21.5, 22, 22.5 }, Temperatures(wave, "0001"));
            Assert.Equal(new[] { -3.0 }, Temperatures(wave, "0002"));
        }

        [Fact]
        public void TreeClickReachesTheChartAfterItWasClosed() {
            MainForm form = Reflect.OpenMainForm();
            Reflect.Call(form, "TreeViewAddDevice", new System.IO.Ports.SerialPort("/dev/ttyUSB9"));
            Reflect.Receive(form, Reflect.Packet(19, 5, 40, 0, 0x0C0D, 1, 90));
            TreeNode sensor = Reflect.Get<TreeView>(form, "treDeviceList").Nodes[1].Nodes["sensor:0C0D"];
            // The field is read afresh on each call, because after Close the chart the window
            // holds can be a different instance.
            Func<WaveForm> chart = () => Reflect.Get<WaveForm>(form, "splitDisplayForm");
            Func<string> shown = () => Reflect.Get<ZedGraphControl>(chart(), "zgcWave").GraphPane.Title.Text;

            // Closed, then opened again from the menu; then closed and not opened again.
            foreach (bool reopen in new[] { true, false }) {
                Reflect.Call(form, "MenuItemWave_Click", form, EventArgs.Empty);
                chart().Close();
                if (reopen) {
                    Reflect.Call(form, "MenuItemWave_Click", form, EventArgs.Empty);
                }
                // A left click on the sensor's tree entry must show its readings whether or not
                // the menu reopened the chart first, and the chart shown must not be disposed.
                Reflect.Call(form, "treDeviceList_NodeMouseClick", form, new TreeNodeMouseClickEventArgs(sensor, MouseButtons.Left, 1, 0, 0));
                Assert.Equal("sensor:0C0D", shown());
                Assert.False(chart().IsDisposed);
            }
        }

        [Fact]
        public void NameWithBracketOrWithoutTableGivesAnEmptyChart() {
            TodaysFile().AddOneRecord("sensor:0001", new TempNode { Address = 1, Temp = 20, Humidy = 50 });
            var wave = new WaveForm();

            // A name with a closing bracket and a name with no table in the file must both give an
            // empty curve, with the title still set.
            Assert.Empty(Temperatures(wave, "00]1"));
            Assert.Empty(Temperatures(wave, "FFFF"));
        }
    }
}
