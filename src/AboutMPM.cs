/*
 * Shows an About box whose product line is filled at run time from this assembly's name and
 * version, and closes on its button.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace MultiPointMonitor {
    public partial class AboutMPM : Form {
        public AboutMPM() {
            InitializeComponent();
            AssemblyName assembly = typeof(AboutMPM).Assembly.GetName();
            this.lblProduct.Text = assembly.Name + "  版本 " + assembly.Version;
        }
        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
