/*
 * Stores temperature and humidity readings in Access database files through OLE DB, one file per
 * day. The static DataBasePath names the current file; CreateDirctoryFile fills it with a dated
 * folder under MainForm.dataStorePath when it is empty, then either creates the file or loads its
 * table names into tableList. AddOneRecord creates a missing table through CreateAccessTable and
 * then inserts a row. Each constructor starts a background thread that checks the date every 30
 * minutes and, once the day changes, clears DataBasePath and calls CreateDirctoryFile so later
 * inserts go to a new file.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Threading;
using System.Collections.Generic;

namespace MultiPointMonitor
{
    class sqlAccess
    {
        /// <summary>
        /// Static, so every instance shares one current path, and each constructor overwrites it.
        /// </summary>
        public static string DataBasePath = "";
        /// <summary>
        /// Names of tables known to exist in the current file; a cached name lets CreateAccessTable
        /// return at once.
        /// </summary>
        private List<string> tableList;
        public List<string> TableList
        {
            get { return tableList; }
            set { tableList = value; }
        }
        private Thread DateChangedThread;
        private bool threadRunFlag;
        private DateTime lastDateTime;
        public DateTime LastDateTime { get { return lastDateTime; } set { lastDateTime = value; } }

        public sqlAccess()
        {
            lastDateTime = DateTime.Now; //防止日期改变线程在启动的时候去新建此文件
            tableList = new List<string>();
            tableList.Clear();
            // An empty path makes the first CreateDirctoryFile call choose the dated default
            // location.
            DataBasePath = "";
            DateChangedThread = new Thread(DateMonitor);
            // As a background thread it does not keep the process alive after the main form
            // closes.
            DateChangedThread.IsBackground = true;

            DateThreadStart();
        }

        public sqlAccess(string accessDataBasePath)  //accessDataBasePath是access数据库文件带后缀的完整路径
        {
            lastDateTime = DateTime.Now;//防止日期改变线程在启动的时候去新建此文件
            tableList = new List<string>();
            tableList.Clear();
            DataBasePath = accessDataBasePath;
            DateChangedThread = new Thread(DateMonitor);
            DateChangedThread.IsBackground = true;

            DateThreadStart();
        }
        ~sqlAccess()
        {
            DateThreadStop();
        }

        private void DateThreadStart()
        {
            // A Thread can be started only once, so a live thread is left running.
            if (!DateChangedThread.IsAlive)
            {
                threadRunFlag = true;
                DateChangedThread.Start();
            }
        }
        private void DateThreadStop()
        {
            if (DateChangedThread.IsAlive)
            {
                // The flag alone would not be seen until the 30-minute sleep ends, so the thread
                // is also aborted and then joined.
                threadRunFlag = false;
                DateChangedThread.Abort();
                DateChangedThread.Join();
            }
        }
        /// <summary>
        /// 创建存储目录和数据库文件
        /// </summary>
        /// <param name="fileName">数据文件名称</param>
        public void CreateDirctoryFile(string fileName)
        {
           
            DateTime dt = DateTime.Now;
            // Only null falls back to the default name; an empty string is kept.
            if (fileName == null) // 文件名为空 默认为 mpm200.accdb
            {
                fileName = "mpm200.accdb";
            }
            // Only an empty path is replaced, by a folder named yyyy-M-d (month and day without
            // leading zeros); a path set by a constructor is used as given.
            if (DataBasePath == null || DataBasePath.Trim().Equals(""))
            {
                string dirPath = Path.Combine(MainForm.dataStorePath, dt.ToString("yyyy-M-d"));
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                DataBasePath = Path.Combine(dirPath, fileName);
            }

            if (!File.Exists(DataBasePath))
            {
                // 数据库文件还没建立
                // 建立此文件
                var cat = new ADOX.Catalog();
                var cn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + DataBasePath + ";Jet OLEDB:Engine Type=5";
                // A new file has no tables, so the cache is emptied.
                cat.Create(cn);
                tableList.Clear();
            }
            else //  如果文件已经存在了  需要获取表名
            {
                // On an OLE DB failure the lookup gives null and the cache is emptied.
                string[] tableNames = GetShemaTableName(DataBasePath);
                if (tableNames == null)
                {
                    tableList.Clear();
                }
                else
                {
                    for (short i = 0; i < tableNames.Length; i++)
                    {
                        tableList.Add(tableNames[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 创建数据表
        /// </summary>
        /// <param name="tableName">表名</param>
        public  bool CreateAccessTable(string tableName)
        {
            if (tableList.Contains(tableName))
            {
                return true;
            }
            // An empty path means no file has been chosen, so no table can be made.
            if (DataBasePath.Trim().Equals("") )//说明数据库文件不存在
            {
                return false;
            }
            // A deleted file is recreated at the same path, since CreateDirctoryFile keeps a
            // non-empty path.
            if (!File.Exists(DataBasePath))
            {
                CreateDirctoryFile("mpm200.accdb");
            }
            // The name sits inside square brackets in the SQL, so a ] would end the identifier
            // early; such names and blank ones are rejected.
            if (tableName == null || tableName.Trim().Equals("") || tableName.Contains("]"))
            {
                return false;
            }
            string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + DataBasePath + ";Persist Security Info=false";
           
            // One reading per row: auto-numbered ID, temperature, humidity, address text, alias,
            // battery value and write time.
            string sqlString = "create table [" + tableName + "] (ID int identity(1,1) primary key, Temperature float , Humidity float ,Address varchar(20) , Alias varchar(50),BatCap int , Timer DateTime)";
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                OleDbCommand cmd = new OleDbCommand(sqlString, conn);
                try
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    // The name is cached only after the create statement succeeds; if it throws,
                    // the method returns false.
                    tableList.Add(tableName);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    return false;
                }
               
            }
            return true;
        }

        private string[] GetShemaTableName(string database_path)
        {
            try
            {
                using (OleDbConnection conn = new OleDbConnection())
                {
                    conn.ConnectionString =
                        "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + database_path + ";" +
                        "Persist Security Info=false";
                    conn.Open();
                    // The restrictions follow the catalog, schema, name, type order, so only rows
                    // of type TABLE come back, leaving out system tables and views.
                    DataTable schemaTable = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                    int numTables = schemaTable.Rows.Count;
                    string[] stables = new string[numTables];
                    int tableNameColIndex = schemaTable.Columns.IndexOf("TABLE_NAME");

                    for (int i = 0; i < numTables; i++)
                    {
                        DataRow aRow = schemaTable.Rows[i];
                        stables[i] = aRow.ItemArray.GetValue(tableNameColIndex).ToString();
                    }

                    return stables;
                  
                }
            }
            catch (OleDbException)
            {
                // Only OLE DB errors give null; other exceptions reach the caller.
                return null;
            }
        }

        // 日期改变监视线程
        private void DateMonitor()
        {
            while (threadRunFlag)
            {
                DateTime now = DateTime.Now;
                // Comparing formatted dates ignores the time of day, so a new day is noticed up to
                // 30 minutes late because of the sleep below.
                if (!now.ToString("yyyy-M-d").Equals(lastDateTime.ToString("yyyy-M-d")))   // 日期发生改变了 自动生成文件
                {
                    lastDateTime = now;
                    // Clearing the path makes CreateDirctoryFile build the new day's folder and
                    // file instead of reusing the old one.
                    DataBasePath = "";
                    CreateDirctoryFile("mpm200.accdb");
                }
                Thread.Sleep(new  TimeSpan(0,30,0));
            }
            
        }

        /// <summary>
        /// 添加单条记录到数据库
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="node">节点数据</param>
        public void AddOneRecord(string tableName, TempNode node)
        {
            string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + DataBasePath + ";Persist Security Info=false";
            string sqlString = "insert into [" + tableName + "]([Temperature],[Humidity],[Address],[Alias],[BatCap],[Timer]) values (@Temperature,@Humidity,@Address,@Alias,@BatCap,@Timer)";
            // Same bracket rule as CreateAccessTable; bad names and null nodes are dropped without
            // notice.
            if (tableName == null || tableName.Equals("") || tableName.Contains("]"))
            {
                return;
            }
            
            if (node == null)
            {
                return;
            }
            if (!tableList.Contains(tableName))  // 检查当前数据文件中是否存在此表格
            {
                // If the table cannot be created the reading is discarded.
                if (!CreateAccessTable(tableName))   // 如果此文件中不存在表格，则建立
                {
                    return;
                }
            }

            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                OleDbCommand cmd = new OleDbCommand(sqlString, conn);
                // OLE DB binds parameters by position, so these Add calls must keep the order of
                // the placeholders in the values list.
                cmd.Parameters.Add("@Temperature", OleDbType.Single).Value = node.Temp ;
                cmd.Parameters.Add("@Humidity", OleDbType.Single).Value = node.Humidy;
                // Stored as 0x plus four uppercase hex digits, so 26 becomes 0x001A.
                cmd.Parameters.Add("@Address", OleDbType.Char).Value = "0x" + node.Address.ToString("X4");
                cmd.Parameters.Add("@Alias", OleDbType.Char).Value = node.AliasName;
                cmd.Parameters.Add("@BatCap", OleDbType.Integer).Value = node.BatCapality;
                // The row time is the moment of insertion.
                cmd.Parameters.Add("@Timer", OleDbType.Date).Value = DateTime.Now;
                try
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();

                }
                catch (Exception ex)
                {
                    // Insert errors are only written to the console; the caller gets no result.
                    Console.WriteLine(ex.Message);
                }
            }


        }

    }

}
