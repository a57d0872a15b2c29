/*
 * Covers what the main window does when it starts and what its dialogs do. Showing the window
 * creates today's database folder and file, reads the alias map and asks for a port. The About
 * window closes through its own button. The port dialog warns on an empty name and stays open, and
 * its answers are given by timers that tick inside the modal loops.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MultiPointMonitor.Tests {
    /// <summary>
    /// The main window: start, the port dialog and the About window.
    /// </summary>
    public class StartTests {
        [Fact]
        public void StartMakesTodaysFileReadsTheAliasMapAndAsksForThePort() {
            string data = Path.Combine(Reflect.Folder, "data");
            // Deleting the data folder first means the file checked below can only have been made
            // by this start.
            if (Directory.Exists(data)) {
                Directory.Delete(data, true);
            }
            Reflect.WriteAliasMap("[AliasName]\r\n0x0009=Hall\r\n");
            var form = new MainForm();
            MainForm.dataStorePath = data;
            Form asked = null;
            Reflect.WhenShown(shown => shown is ComSelect, dialog => {
                asked = dialog;
                // Setting DialogResult on a modal form ends its ShowDialog, so the start goes on
                // without a port.
                dialog.DialogResult = DialogResult.Cancel;
            });

            form.Show();
            Reflect.Pump(() => asked != null, 5000);

            Assert.NotNull(asked);
            // The folder is named for today's date without leading zeros on month and day.
            Assert.True(File.Exists(Path.Combine(data, DateTime.Now.ToString("yyyy-M-d"), "mpm200.accdb")));
            Assert.Equal("Hall", OperINI.GetAliasNameFromIni("0x0009"));
            Assert.Equal(new[] { "设备", "显示方式", "设置" }, form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));
            form.Hide();
        }

        [Fact]
        public void AboutOpensAndItsButtonClosesIt() {
            MainForm form = Reflect.OpenMainForm();

            Reflect.Call(form, "MenuItemAbout_Click", form, EventArgs.Empty);

            AboutMPM about = Reflect.Get<AboutMPM>(form, "aboutForm");
            Assert.True(about.Visible);
            Reflect.Get<Button>(about, "btnClose").PerformClick();
            Assert.True(about.IsDisposed);
        }

        [Fact]
        public void PortDialogWithoutANameWarnsAndStaysOpen() {
            var dialog = new ComSelect();
            bool warned = false, stayed = false;
            Reflect.WhenShown(shown => shown is ComSelect, shown => {
                // This watcher is registered only once the port dialog is up; it answers the modal
                // warning that the click below opens, from inside the warning's own modal loop.
                Reflect.WhenShown(warning => warning.Modal && !(warning is ComSelect), warning => {
                    warned = true;
                    warning.DialogResult = DialogResult.OK;
                });
                Reflect.Get<ComboBox>(dialog, "cmbPortName").Text = "";
                Reflect.Get<Button>(dialog, "btnOK").PerformClick();
                // PerformClick returns only after the warning is closed, so this reads whether the
                // dialog outlived the warning.
                stayed = dialog.Visible;
                dialog.DialogResult = DialogResult.Cancel;
            });

            Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
            Assert.True(warned);
            Assert.True(stayed);
            Assert.Null(dialog.ComSelected);
        }
    }
}
