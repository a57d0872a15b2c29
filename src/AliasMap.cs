/*
 * Shows the alias INI file at OperINI.path in an editable text box and writes the edited text back
 * to it. The file is loaded when the form loads and again on Open. On Save, the code first adds an
 * [AliasName] header if the text has none, then writes the file and calls
 * OperINI.ReadSectionValues so the alias table matches the file. Clicking in the box places the
 * caret from font-metric estimates.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace MultiPointMonitor {
    public partial class AliasMap : Form {
        public static string DIRECTORY_PATH = "";
        public AliasMap() {
            InitializeComponent();
            // Save_MenuItem_Click creates this folder if it is missing; the file path itself comes
            // from OperINI.path.
            DIRECTORY_PATH = Path.Combine(Application.StartupPath, "config");
        }
        private void AliasMap_Load(object sender, EventArgs e) {
            this.txtIniFile.Text = "";
            WriteTextControlWithIni();
        }
        private void Open_MenuItem_Click(object sender, EventArgs e) {
            this.txtIniFile.Text = "";
            WriteTextControlWithIni();
        }
        private void Save_MenuItem_Click(object sender, EventArgs e) {
            if (!Directory.Exists(DIRECTORY_PATH)) {
                Directory.CreateDirectory(DIRECTORY_PATH);
            }
            Save();
        }
        private void WriteTextControlWithIni() {
            // A missing file leaves the box empty, and read errors appear as a warning instead of
            // propagating.
            if (File.Exists(OperINI.path)) {   //检测文件是否存在
                try {
                    StreamReader reader = new StreamReader(OperINI.path);
                    this.Text = OperINI.path;
                    this.txtIniFile.Text = reader.ReadToEnd();
                    txtIniFile.Select(txtIniFile.TextLength, 0);
                    reader.Close();
                }
                catch (Exception ex) {
                    MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        private void Save() {
            // Nothing is written unless the file already exists and the user confirms with OK.
            if (File.Exists(OperINI.path)) {   //检测文件是否存在
                if (MessageBox.Show("确定保存吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.OK) {
                    try {
                        // Append false truncates the file as soon as it is opened, so the whole
                        // box content replaces it.
                        StreamWriter writer = new StreamWriter(OperINI.path, false);
                        //确认[AliasName]区域存在
                        ushort index = 0;
                        for (; index < txtIniFile.Lines.Length; index++) {
                            if (txtIniFile.Lines[index].Trim().Equals("[AliasName]")) {
                                break;
                            }
                        }
                        // No line matched, so the header is appended, preceded by CRLF when the
                        // box holds non-blank text: "a=b" becomes "a=b\r\n[AliasName]".
                        if (index == txtIniFile.Lines.Length) {
                            if (!txtIniFile.Text.Trim().Equals("")) {
                                txtIniFile.Text += "\r\n";
                            }
                            txtIniFile.Text += "[AliasName]";
                        }
                        writer.Write(this.txtIniFile.Text);
                        writer.Close();
                        OperINI.ReadSectionValues(); //更新映射表
                    }
                    catch (Exception ex) {
                        MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }
        /// <summary>
        /// 获取鼠标当前点击的行索引和列索引
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIniFile_MouseClick(object sender, MouseEventArgs e) {
            //获取行和列并设置光标位置
            if (this.txtIniFile.TextLength != 0) {
                using (Graphics g = this.txtIniFile.CreateGraphics()) {
                    SizeF sizef = g.MeasureString("A", this.txtIniFile.Font);
                    //计算行位置
                    ushort row = (ushort)Math.Floor(e.Location.Y / sizef.Height);
                    int pos = 0;
                    try {
                        string str = this.txtIniFile.Lines[row];
                        //计算列位置
                        pos = 0;
                        // Stops at the first prefix whose measured width reaches the clicked X, or
                        // at the line length.
                        for (; pos < str.Length; pos++) {
                            if (e.Location.X <= g.MeasureString(str.Substring(0, pos), this.txtIniFile.Font).Width) {
                                break;
                            }
                        }
                        //前几行共占用的字符数
                        for (ushort i = 0; i < row; i++) {
                            pos += this.txtIniFile.Lines[i].Length;
                        }
                        // Adds 2 per earlier line for the CRLF separators that Lines strips:
                        // offset 3 in row 2, after lines of 5 and 4 characters, gives 3+9+4=16.
                        pos += row * 2;
                        //使文本框控件光标定位到文字之间
                        this.txtIniFile.Select(pos, 0);
                    }
                    catch (Exception) {
                    }
                }
            }
        }
    }
}
