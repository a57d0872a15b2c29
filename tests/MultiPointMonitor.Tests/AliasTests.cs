/*
 * Checks the alias map kept in the INI file at OperINI.path by three routes. A received packet
 * whose user address has an alias takes that alias. Values written and deleted through OperINI
 * land in the file under an [AliasName] section added after the other sections. The AliasMap
 * editor's save writes its text and reloads the map. Each test first sets the file's content, so
 * none depends on what another left behind.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MultiPointMonitor.Tests {
    /// <summary>
    /// The alias map of config\AliaseMap.ini, through OperINI and kernel32's stand-in.
    /// </summary>
    public class AliasTests {
        [Fact]
        public void AliasOfAUserAddressReachesItsReadings() {
            // The same key under [Other] shows that lookups read only the [AliasName] section.
            Reflect.WriteAliasMap("[Other]\r\n0x0007=Wrong\r\n[AliasName]\r\n0x0007=Room7\r\n");
            MainForm form = Reflect.OpenMainForm();
            Reflect.Call(form, "TreeViewAddDevice", new System.IO.Ports.SerialPort("/dev/ttyUSB9"));

            Reflect.Receive(form, Reflect.Packet(20, 1, 40, 0, 0x3A02, 0x0007, 60));

            Assert.Equal("Room7", OperINI.GetAliasNameFromIni("0x0007"));
            // An address with no entry gives back the address itself.
            Assert.Equal("0x0042", OperINI.GetAliasNameFromIni("0x0042"));
            Assert.Equal("Room7", MainForm.sensorNodeLink.NodeList.Single().AliasName);
        }

        [Fact]
        public void WrittenValuesReadBackAndADeletedKeyLeavesTheFile() {
            Reflect.WriteAliasMap("[Other]\r\na=1\r\n");

            OperINI.IniWriteValue("0x0001", "Lab");
            OperINI.IniWriteValue("0x0002", "Store");
            OperINI.IniWriteValue("0x0001", "Office");
            OperINI.DeleteKey("0x0002");

            Assert.Equal("Office", OperINI.IniReadValue("0x0001"));
            Assert.Equal("", OperINI.IniReadValue("0x0002"));
            // Writing 0x0001 again replaces its value in place, and the deleted 0x0002 leaves no
            // line.
            Assert.Equal("[Other]\r\na=1\r\n[AliasName]\r\n0x0001=Office\r\n", File.ReadAllText(OperINI.path));
        }

        [Fact]
        public void SaveAsksWritesTheTextWithItsSectionAndReloadsTheMap() {
            // On a first start the map's file is made, and left free for the editor.
            File.Delete(OperINI.path);
            OperINI.ReadSectionValues();
            Assert.Equal("", File.ReadAllText(OperINI.path));
            var map = new AliasMap();
            map.Show();
            TextBox text = Reflect.Get<TextBox>(map, "txtIniFile");
            int asked = 0;
            Func<Form, bool> question = shown => shown.Modal;
            Action<Form> confirm = shown => {
                asked++;
                shown.DialogResult = DialogResult.OK;
            };

            Reflect.WhenShown(question, confirm);
            text.Text = "0x0005=Gate";
            Reflect.Call(map, "Save_MenuItem_Click", map, EventArgs.Empty);
            // Text without the section header is saved with [AliasName] appended after it.
            Assert.Equal("0x0005=Gate\r\n[AliasName]", File.ReadAllText(OperINI.path));

            Reflect.WhenShown(question, confirm);
            text.Text = "[AliasName]\r\n0x0005=Gate";
            Reflect.Call(map, "Save_MenuItem_Click", map, EventArgs.Empty);
            // The modal confirmation was shown once for each save.
            Assert.Equal(2, asked);
            Assert.Equal("[AliasName]\r\n0x0005=Gate", File.ReadAllText(OperINI.path));
            Assert.Equal("Gate", OperINI.GetAliasNameFromIni("0x0005"));
            map.Close();
        }
    }
}
