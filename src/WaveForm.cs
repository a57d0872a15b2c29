using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace MultiPointMonitor {
    /// <summary>
    /// Charts today's temperature and humidity of one sensor from the daily database file.
    /// </summary>
    public partial class WaveForm : Form {
        public WaveForm() {
            InitializeComponent();
            GraphPane pane = zgcWave.GraphPane;
            pane.Title.Text = "";
            pane.XAxis.Title.Text = "时间";
            pane.XAxis.Type = AxisType.Date;
            pane.YAxis.Title.Text = "温度(℃) / 湿度(%)";
        }
        /// <summary>
        /// Draws the readings of table [sensor:name], ordered by time
        /// </summary>
        /// <param name="name">hex address of the sensor, e.g. "1A2B"</param>
        public void PickUpSensorName(string name) {
            PointPairList temperature = new PointPairList();
            PointPairList humidity = new PointPairList();
            // A ']' would end the bracketed table name early, as in sqlAccess; a table not yet in the
            // file leaves the chart empty.
            if (!name.Contains("]")) {
                string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + sqlAccess.DataBasePath + ";Persist Security Info=false";
                string sqlString = "select [Temperature],[Humidity],[Timer] from [sensor:" + name + "] order by [Timer]";
                using (OleDbConnection conn = new OleDbConnection(connectionString)) {
                    OleDbCommand cmd = new OleDbCommand(sqlString, conn);
                    try {
                        conn.Open();
                        using (IDataReader reader = cmd.ExecuteReader()) {
                            while (reader.Read()) {
                                double time = new XDate(reader.GetDateTime(2));
                                temperature.Add(time, reader.GetDouble(0));
                                humidity.Add(time, reader.GetDouble(1));
                            }
                        }
                    }
                    catch (OleDbException) {
                    }
                }
            }
            GraphPane pane = zgcWave.GraphPane;
            pane.CurveList.Clear();
            pane.Title.Text = "sensor:" + name;
            pane.AddCurve("温度(℃)", temperature, Color.Red, SymbolType.None);
            pane.AddCurve("湿度(%)", humidity, Color.Blue, SymbolType.None);
            zgcWave.AxisChange();
            zgcWave.Invalidate();
        }
    }
}
