using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MultiPointMonitor.Tests {
    /// <summary>
    /// Reaches the program's private members, so that tests go through its own code, and builds
    /// the gateway's frames.
    /// </summary>
    static class Reflect {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// The alias map and the data folder lie in the tests' output folder, not the test host's.
        /// </summary>
        static Reflect() {
            OperINI.path = Path.Combine(Folder, @"config\AliaseMap.ini");
            Directory.CreateDirectory(Path.Combine(Folder, "config"));
            WriteAliasMap("[AliasName]\r\n");
        }

        public static T Get<T>(object owner, string name) {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args) {
            return owner.GetType().GetMethod(name, Any).Invoke(owner, args);
        }

        public static void WriteAliasMap(string text) {
            File.WriteAllText(OperINI.path, text);
        }

        /// <summary>
        /// A main window as the program makes it before it is shown: handle, data folder and
        /// today's database file.
        /// </summary>
        public static MainForm OpenMainForm() {
            var form = new MainForm();
            MainForm.dataStorePath = Path.Combine(Folder, "data");
            Assert.NotEqual(IntPtr.Zero, form.Handle);
            Call(form, "Form1_Load", form, EventArgs.Empty);
            return form;
        }

        /// <summary>
        /// Puts the frame in the main window's receive buffer and hands it on, as the reader
        /// thread does when the port falls quiet.
        /// </summary>
        public static void Receive(MainForm form, byte[] frame) {
            SerialRead buffer = Get<SerialRead>(form, "comReadBuffer");
            frame.CopyTo(buffer.ReadBuff, 0);
            buffer.Len = (ushort)frame.Length;
            Call(form, "HandleDataOfSerial");
        }

        /// <summary>
        /// A 10-byte sensor packet; tenths carry the sign of the whole part.
        /// </summary>
        public static byte[] Packet(sbyte temp, byte tempTenths, sbyte humidy, byte humidyTenths, ushort address, ushort userAddress, byte battery) {
            byte[] packet = { (byte)temp, tempTenths, (byte)humidy, humidyTenths, (byte)address, (byte)(address >> 8), (byte)userAddress, (byte)(userAddress >> 8), battery, 0 };
            for (int i = 0; i < 9; i++) {
                packet[9] ^= packet[i];
            }
            return packet;
        }

        /// <summary>
        /// Runs the action once on the first shown form that matches, from a timer that also
        /// ticks inside modal loops.
        /// </summary>
        public static void WhenShown(Func<Form, bool> match, Action<Form> action) {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) => {
                Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Visible && match(form));
                if (shown != null) {
                    timer.Stop();
                    action(shown);
                }
            };
            timer.Start();
        }

        public static void Pump(Func<bool> done, int milliseconds) {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end) {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// A file of the checkout, found from the tests' output folder upwards.
        /// </summary>
        public static string CheckoutFile(string relative) {
            for (string dir = Folder; dir != null; dir = Path.GetDirectoryName(dir)) {
                if (File.Exists(Path.Combine(dir, relative))) {
                    return Path.Combine(dir, relative);
                }
            }
            throw new FileNotFoundException(relative);
        }
    }
}
