using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace MultiPointMonitor {
    /// <summary>
    /// Asks for the gateway's serial port; ComSelected is that port, not yet opened.
    /// </summary>
    public partial class ComSelect : Form {
        private SerialPort comSelected;
        public SerialPort ComSelected { get => comSelected; }

        public ComSelect() {
            InitializeComponent();
            cmbBaudRate.SelectedItem = "115200";
        }
        private void ComSelect_Load(object sender, EventArgs e) {
            cmbPortName.Items.Clear();
            cmbPortName.Items.AddRange(SerialPort.GetPortNames());
        }
        private void btnOK_Click(object sender, EventArgs e) {
            // A blank name keeps the dialog open.
            if (cmbPortName.Text.Trim().Equals("")) {
                MessageBox.Show("请选择或输入串口名称", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            comSelected = new SerialPort(cmbPortName.Text.Trim(), Convert.ToInt32(cmbBaudRate.SelectedItem));
            this.DialogResult = DialogResult.OK;
        }
    }
}
