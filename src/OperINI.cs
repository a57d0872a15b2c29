/*
 * Keeps an address-to-alias table in memory, loaded from the [AliasName] section of
 * config\AliaseMap.ini through the kernel32 profile functions. ReadSectionValues rebuilds the
 * table from the file and creates an empty file if none exists. IniWriteValue updates both the
 * file and the table. GetAliasNameFromIni answers lookups from the table alone, so it only
 * reflects the file after a load or a write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Specialized;

namespace MultiPointMonitor {
    class OperINI {
        private const string SECTION_NAME = "AliasName";
        public static string path = Path.Combine(Application.StartupPath, @"config\AliaseMap.ini");
        /// <summary>
        /// Cache that GetAliasNameFromIni reads; ReadSectionValues, IniWriteValue and the
        /// constructor fill it.
        /// </summary>
        private static Dictionary<string, string> AddressToAlise = new Dictionary<string, string>();
        //声明INI文件的写操作函数 WritePrivateProfileString()
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        //声明INI文件的读操作函数 GetPrivateProfileString()   
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string defVal, byte[] retVal, int size, string filePath);

        public OperINI() {
            ReadSectionValues(SECTION_NAME);
        }
        private static void CreateAliasMapIni(string filePath) {
            if(filePath == null || filePath.Trim().Equals("")) {
                return;
            }
            if(!File.Exists(filePath)) {
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, @"config"));
                File.Create(filePath).Close();
            }
        }
        /// <summary>
        /// 写INI文件
        /// </summary>
        /// <param name="Key">项名</param>
        /// <param name="iValue">键值</param>
        /// <param name="section">区域名</param>
        public static  void IniWriteValue(string key, string iValue, string section = SECTION_NAME) {
            // Writes the file first, then adds the key to the cache or replaces its cached value
            // when it differs after trimming.
            OperINI.WritePrivateProfileString(section, key, iValue, path);
            if(!AddressToAlise.ContainsKey(key)) {
                AddressToAlise.Add(key,iValue);
            } else {
                string value;
                AddressToAlise.TryGetValue(key,out value);
                if(!value.Trim().Equals(iValue)) {
                    AddressToAlise[key] = iValue;
                }
            }
        }
        /// <summary>
        /// 读INI文件
        /// </summary>
        /// <param name="Key">项名</param>
        /// <param name="Section">区域名</param>
        public static string IniReadValue(string key, string section = SECTION_NAME) {
            string retStr = "";
            byte[] buf = new byte[255];
            // The function returns the number of characters copied. If it returns 0, retStr stays
            // "", so a missing key and an empty value give the same result.
            int size = OperINI.GetPrivateProfileString(section, key, "", buf, 255, path);
            if(size != 0) {
                // All 255 bytes are decoded as UTF-8, and the Split keeps only the text before the
                // first NUL.
                retStr = System.Text.Encoding.UTF8.GetString(buf);
                retStr = retStr.Split('\0')[0]; //截取字符串
            }
            return retStr;
        }
        /// <summary>
        /// 读INI文件
        /// </summary>
        /// <param name="Key">项名</param>
        /// <param name="Section">区域名</param>
        public byte[] IniReadValues(string key, string section = SECTION_NAME) {
            byte[] buf = new byte[255];
            GetPrivateProfileString(section, key, "", buf, 255, path);
            return buf;
        }
        /// <summary>
        /// 读取指定的section中的所有key
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Idents"></param>
        private static void ReadSection(string Section, StringCollection Idents) {
            Byte[] Buffer = new Byte[16384];
            // A null key makes GetPrivateProfileString list every key name in the section, each
            // ending in a NUL, into the 16384-byte buffer.
            int bufLen = GetPrivateProfileString(Section, null, null, Buffer, Buffer.Length, path);
            GetStringsFromBuffer(Buffer, bufLen, Idents);
        }

        private static void GetStringsFromBuffer(
            Byte[] Buffer, int bufLen, StringCollection Strings) {
            Strings.Clear();
            if(bufLen != 0) {
                int start = 0;
                for(int i = 0; i < bufLen; i++) {
                    // A NUL ends a name only when at least one byte lies between it and start, so
                    // repeated NULs add no empty strings. For "a\0b\0" with bufLen 4 the result is
                    // "a" and "b".
                    if((Buffer[i] == 0) && ((i - start) > 0)) {
                        // Key names are decoded with Encoding.GetEncoding(0), while IniReadValue
                        // decodes values as UTF-8.
                        Strings.Add(System.Text.Encoding.GetEncoding(0).GetString(Buffer, start, i - start));
                        start = i + 1;
                    }
                }
            }
        }
        /// <summary>
        /// 功能：读取section中的所有值到AddressToAlise
        /// </summary>
        /// <param name="Section"></param>
        public static void ReadSectionValues(string Section = SECTION_NAME) {
            // A missing file is created empty and the cache is cleared, so lookups fall back to
            // the raw key.
            if(!File.Exists(path)) {//如果文件不存在
                CreateAliasMapIni(path);
                AddressToAlise.Clear();
                return;
            }
            StringCollection KeyList = new StringCollection();
            ReadSection(Section, KeyList);
            // The cache is cleared only after the key list has been read, so it ends up holding
            // exactly the keys now in the file.
            AddressToAlise.Clear();
            foreach(string key in KeyList) {
                AddressToAlise.Add(key,IniReadValue(key,SECTION_NAME));
            }
        }
        /// <summary>
        /// 清除指定区域中的所有项
        /// </summary>
        /// <param name="Section"></param>
        public static void EraseSection(string Section) {
            // A null key removes the whole section; a zero return from the API is turned into an
            // ApplicationException.
            if(OperINI.WritePrivateProfileString(Section, null, null, path) == 0) {
                throw (new ApplicationException("无法清除Ini文件中的Section"));
            }
        }
        /// <summary>
        /// 清除指定区域中的key
        /// </summary>
        /// <param name="key"></param>
        /// <param name="Section"></param>
        public static void DeleteKey(string key, string Section = SECTION_NAME) {
            if(key == null || key.Trim().Equals("")) {
                return;
            }
            // A null value deletes the key from the file only; the cache keeps it until
            // ReadSectionValues runs again.
            OperINI.WritePrivateProfileString(Section, key, null, path);
        }
        /// <summary>
        /// 通过通信编号到映射表中获得别名
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetAliasNameFromIni(string key) {
            // Null or blank keys are returned unchanged.
            if(key == null || key.Trim().Equals("")) {
                return key;
            }
            if(AddressToAlise.ContainsKey(key)) {
                return AddressToAlise[key];
            }
            // An unmapped address falls back to itself, so "0012" with no alias returns "0012".
            return key;
        }
    }
}
