using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using Timer = System.Windows.Forms.Timer;

namespace MultiPointMonitor
{
    public partial class MainForm : Form
    {
        //The time delay of application initialized
        private const ushort APPLICATION_DELAY_TIME = 100;
        //period of application checked
        private const ushort APPLICATION_CHECKED_TIME = 200;
        /// <summary>
        /// This is static and shared; ParseGatwayInfo fills it from the gateway replies.
        /// </summary>
        public static  DeviceCoordInfo coordinatorInfo = new DeviceCoordInfo();
        //serial port command of getting pan id
        private static byte[] GetPANID = { 0xFC, 0x03, 0x02, 0x00, 0x00, 0x00, 0xFD };
        //serial port command of getting channel
        private static byte[] GetChannel = { 0xFC, 0x03, 0x09, 0x00, 0x00, 0x00, 0xF6 };
        //serial port command of getting network
        private static byte[] GetNetwork = { 0xFC, 0x03, 0x1D, 0x00, 0x00, 0x00, 0xE2 };

        //callback invoked on the UI thread
        private delegate void FunctionPoint();

        Thread serial_read_thread;
        SerialRead comReadBuffer;
        private bool SerialThreadRunFlag;
        private bool comValidFlag;
        private bool reReadFlag;

        //all temperature node list
        public static ListTempNode sensorNodeLink;

        Timer RFTimer;          //time delay of during getting RF NETWORK info.
        byte RFTimerDelayCnt;   //delaying counter
        byte RFGetInfoCnt;       //getting network info.counter
        
        //warning action
        private Action<String> WarnFunAction;
        //User defined Address callback function
        private Action<SerialRead> UserAddressSetCBack;

        //COM handle
        private static SerialPort workSerialPort;

        ListForm sensorListForm;
        WaveForm splitDisplayForm;
        AliasMap aliasSetForm;
        AboutMPM aboutForm;
        ComSelect serialPortForm;

        public static String selectSensorStr;
        public static String dataStorePath;

        sqlAccess sqlAccessDataBase;
        private Action<String> sensorSelectAction;
        private Action AddSensorNodeAction;


        #region handle of com port receiving and sending
        /// <summary>
        ///  Calculate the fcs value 
        /// </summary>
        /// <param name="data"> data array will be calculated</param>
        /// <param name="len"> length of array</param>
        /// <returns> fcs value</returns>
        internal static byte? CalFcs(byte[] data, byte len)
        {
            byte? fcs = null;
            if (data != null) fcs = 0;
            for (byte k = 0; k < len; k++)
            {
                // The check byte is the XOR of the first len bytes, starting from 0.
                fcs = (byte)(fcs.Value ^ data[k]);
            }
            return fcs;
        }

        /// <summary>
        /// COM port initialized
        /// </summary>
        /// <returns> true: sucess; false: fail</returns>
        private bool serial_port_init()
        {
            if (workSerialPort == null)
            {
                comValidFlag = false;
                return false;
            }
            //关闭COM口
            if (workSerialPort.IsOpen)
                workSerialPort.Close();
            //打开COM口
            try
            {
                //打开串口
                workSerialPort.Open();
                //com port validity flag
                comValidFlag = true;
                //开启读环形缓冲区数据线程
                ComReadThreadStart();
                // This starts the query sequence at 100 ms. The first tick sends the PAN ID query
                // because RFTimerDelayCnt is 0.
                RFTimerStart(APPLICATION_DELAY_TIME);
                return true;
            }
            catch (UnauthorizedAccessException) { MessageBox.Show("对端口的访问被拒绝", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (ArgumentOutOfRangeException) { MessageBox.Show("端口的一个或多个参数无效", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (ArgumentException) { MessageBox.Show("端口名称不是以COM开始的", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (IOException) { MessageBox.Show("此端口处于无效状态", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (InvalidOperationException) { MessageBox.Show("当前实例上的指定端口已经打开", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return false;
        }

        /// <summary>
        /// Read data from com buffer
        /// </summary>
        private void PortRead()
        {
            int serial_read_len = 0;

            // The reader runs only while SerialThreadRunFlag is true; ComReadThreadStop clears it
            // to end the loop.
            while (SerialThreadRunFlag)
            {
                try
                {
                    //收到COM数据
                    if (workSerialPort.BytesToRead > 0)
                    {
                        //存储缓冲区数据
                        serial_read_len += workSerialPort.Read(comReadBuffer.ReadBuff, serial_read_len, workSerialPort.BytesToRead);
                        // reReadFlag records that bytes were received. A later poll that finds the
                        // port empty marks the end of the frame and triggers processing.
                        reReadFlag = true;
                        //串口数据脉冲宽度，(脉冲频率：925Hz)
                        Thread.Sleep(1);
                    }
                    else
                    {
                        if (reReadFlag)
                        { 
                            if (serial_read_len > 0)
                            {
                                //相对于COM数据接收，进行处理
                                comReadBuffer.Len = (ushort)serial_read_len;
                                // Invoke is synchronous, so the reader waits until the UI thread
                                // has handled the buffer. Only after that are the length and
                                // offset reset for the next frame.
                                this.Invoke(new FunctionPoint(HandleDataOfSerial));
                             }
                             reReadFlag = false;
                             // Resetting the offset makes the next frame overwrite ReadBuff from
                             // index 0.
                             serial_read_len = 0;
                        }
                    }
                }
                //线程业务
                catch (TimeoutException) { }
                catch (ThreadAbortException) { }
                catch (System.Exception) { }
            }
        }

        /// <summary>
        /// 将COM读取的数据分类并处理，缓冲区应当是环形
        /// </summary>
        private void HandleDataOfSerial()
        {
            // Frames are classified by their first byte and total length. A 7-byte frame starting
            // with 0xFC is a gateway reply and a 9-byte one goes to the user address callback.
            // Everything else is treated as a run of sensor packets.
            if ((comReadBuffer.ReadBuff[0] == 0xFC) && (comReadBuffer.Len == 7))
                ParseGatwayInfo(comReadBuffer);
            //user define address
            else if ((comReadBuffer.ReadBuff[0] == 0xFC) && (comReadBuffer.Len == 9))
                UserAddressSetCBack(comReadBuffer);
            else
                TempNodeHandle(comReadBuffer);
        }


        /// <summary>
        /// Temperature, Humidity date process
        /// </summary>
        /// <param name="data">The data of Temperature</param>
        private void TempNodeHandle(SerialRead data)
        {
            if (data == null) return;
            // The byte at index 1 is a tenths digit, so a value above 9 rejects the whole buffer,
            // not just the first packet.
            if (data.ReadBuff[1] > 9) return;
            //上传包最多10个数据，多字节边界
            byte len = Convert.ToByte(data.Len / 10);
            for (byte k = 0; k < len; k++)
            {
                //read one pack of data
                byte[] onePackBuff = new byte[10];
                for (byte j = 0; j < 10; j++)
                {
                    onePackBuff[j] = data.ReadBuff[(k * 10) + j];
                }
                // Byte 9 of each packet must equal the XOR of bytes 0..8. A packet that fails this
                // is skipped and the rest are still processed.
                byte? cal = CalFcs(onePackBuff, 9);
                if ((!cal.HasValue) || (cal.Value != onePackBuff[9])) continue;
                //handle the data of temperature
                TempNode sensorNode = new TempNode();
                // Byte 0 is the signed integer part and byte 1 the tenths, applied with the same
                // sign. For example, 0xFE and 5 give -2 - 0.5 = -2.5.
                sensorNode.Temp = (sbyte)(onePackBuff[0]);
                //叠加温度小数部分
                if (sensorNode.Temp < 0) sensorNode.Temp -= onePackBuff[1] / 10.0f;
                else sensorNode.Temp += onePackBuff[1] / 10f;
                //handle the data of humidity
                sensorNode.Humidy = (sbyte)(onePackBuff[2]);
                // Humidity uses the same signed integer plus tenths layout in bytes 2 and 3.
                if (sensorNode.Humidy < 0) sensorNode.Humidy -= onePackBuff[3] / 10.0f;
                else sensorNode.Humidy += onePackBuff[3] / 10.0f;
                //temperature node address hex 
                ushort address = onePackBuff[5];
                //high byte
                address <<= 8;
                address += onePackBuff[4];
                sensorNode.Address = address;
                //user define address
                address = onePackBuff[7];
                //high byte
                address <<= 8;
                address += onePackBuff[6];
                sensorNode.AddressUserDefine = address;
                //read alias name from INI file
                sensorNode.AliasName = OperINI.GetAliasNameFromIni("0x" + sensorNode.AddressUserDefine.ToString("X4"));
                //battery capacity
                sensorNode.BatCapality = onePackBuff[8];

                //add sensor node to sensor node list
                sensorNodeLink.AddElement(sensorNode);
                //add treenode at treeview device control
                String deviceName = "sensor:" + sensorNode.Address.ToString("X4");
                // The tree key and the database name both use the hex form of Address, e.g.
                // "sensor:1234". treDeviceList_NodeMouseClick splits on ':' to get the name back.
                this.TreeViewAddTempNode(deviceName);
                //add a data to access database
                sqlAccessDataBase.AddOneRecord(deviceName, sensorNode);
            }
        }

        /// <summary>
        /// Analyse the zigbee network information from gateway
        /// </summary>
        /// <param name="dataArray">command content</param>
        private void ParseGatwayInfo(SerialRead dataArray)
        {
            if ((dataArray == null) || (dataArray.ReadBuff[0] != 0xFC)) return;
            if (dataArray.Len >= 7)
            {
                // A gateway reply carries its XOR check byte at index 6, covering bytes 0..5.
                byte? cal = CalFcs(dataArray.ReadBuff, 6);
                if (cal.HasValue)
                {
                    if (cal.Value != dataArray.ReadBuff[6]) return;
                    // The command identifier is little-endian in bytes 2 and 3, and it matches the
                    // third byte of the query that was sent.
                    ushort command = dataArray.ReadBuff[3];
                    command <<= 8;
                    command += dataArray.ReadBuff[2];

                    switch (command)
                    {
                        //get Pan id command
                        case 0x02:
                            {
                                // The PAN ID is little-endian: byte 5 is high and byte 4 is low.
                                ushort panid = dataArray.ReadBuff[5];
                                panid <<= 8;
                                panid += dataArray.ReadBuff[4];
                                coordinatorInfo.Panid = panid;
                                RFGetInfoCnt++;
                            } break;
                        case 0x09:
                            {
                                //get channel command
                                coordinatorInfo.Channel = dataArray.ReadBuff[4];
                                RFGetInfoCnt++;
                            } break;
                        case 0x1D:
                            {
                                //get network open command
                                coordinatorInfo.NetworkFlag = Convert.ToBoolean(dataArray.ReadBuff[4]);
                                RFGetInfoCnt++;
                            } break;
                        // Unknown commands are ignored and do not count toward the three expected
                        // replies.
                        default:
                            {
                            } break;
                    }
                }
            }
        }
        #endregion

        #region
        private void ComReadThreadStart()
        {
            // Any previous reader is stopped first, so only one thread reads the port at a time.
            if (serial_read_thread.IsAlive)
                ComReadThreadStop();
            serial_read_thread = new Thread(new ThreadStart(PortRead));
            // The flag must be true before Start, or the loop in PortRead would exit immediately.
            SerialThreadRunFlag = true;
            serial_read_thread.Start();
        }
        /// <summary>
        /// 关闭串口读线程
        /// </summary>
        private void ComReadThreadStop()
        {
            if (serial_read_thread.IsAlive)
            {
                SerialThreadRunFlag = false;
                // Abort wakes the thread even from Sleep, and Join waits until it has actually
                // ended before the caller goes on.
                serial_read_thread.Abort();
                serial_read_thread.Join();
            }
        }
        /// <summary>
        /// close COM port
        /// </summary>
        private void MPMComClose()
        {
            if (workSerialPort != null)
            {
                if (workSerialPort.IsOpen) workSerialPort.Close();
                workSerialPort.Dispose();
                // A null port is the signal for MenuItemNew_Click and MenuItemClose_Click that no
                // device is open.
                workSerialPort = null;
            }
        }
        #endregion



        #region global function

        /// <summary>
        /// send data to com port
        /// </summary>
        /// <param name="data">sent data</param>
        /// <param name="len">length of data</param>
        public static void PortSend(byte[] data, ushort len)
        {
            if (data == null) return;
            if (len == 0) return;
            // This needs workSerialPort to be set and open; only null data and zero length are
            // filtered here.
            workSerialPort.Write(data, 0, len);
        }
        #endregion

        /// <summary>
        /// Exit the application
        /// </summary>
        private void AppExit()
        {
            // The reader thread is stopped before the port is closed and disposed, so it never
            // polls a closed port; the network queries stop too and their count starts again.
            RFTimer.Stop();
            RFGetInfoCnt = 0;
            ComReadThreadStop();
            MPMComClose();
        }

        #region handle of timer
        /// <summary>
        /// set overflow time of System object timer
        /// </summary>
        /// <param name="ms">overflow time, unit millisecond</param>
        private void RFTimerStart(ushort ms)
        {
            // A zero interval is ignored and the timer is not started.
            if (ms == 0) return;
            RFTimer.Interval = ms;
            RFTimer.Start();
        }

        private void RFTimer_Tick(object sender, EventArgs e)
        {
            //stop the timer
            RFTimer.Stop();

            // The interval doubles as the state of the query sequence: 100 ms ticks send the next
            // query and 200 ms ticks check the replies. The two constants must stay different, or
            // the check phase could never be told apart from the send phase.
            switch (RFTimer.Interval)
            {
                case APPLICATION_DELAY_TIME:
                    {
                        //delay some time for sending command, every command need delay 100ms
                        if (RFTimerDelayCnt == 0)
                        {
                            //send the check command of RF PAN ID
                            PortSend(MainForm.GetPANID, (ushort)(MainForm.GetPANID.Length));
                            //restart the timer
                            RFTimerStart(APPLICATION_DELAY_TIME);
                        }
                        else if (RFTimerDelayCnt == 1)
                        {
                            //send the check command of Channel value
                            PortSend(MainForm.GetChannel, (ushort)(MainForm.GetChannel.Length));
                            //restart the timer
                            RFTimerStart(APPLICATION_DELAY_TIME);
                        }
                        else if (RFTimerDelayCnt == 2)
                        {
                            //send the check command of Zigbee network information
                            PortSend(MainForm.GetNetwork, (ushort)(MainForm.GetNetwork.Length));
                            //restart the timer
                            RFTimerStart(APPLICATION_CHECKED_TIME);
                        }
                        //counter + 1
                        RFTimerDelayCnt++;
                    } break;
                case APPLICATION_CHECKED_TIME:
                    {
                        // Each of the three replies (PAN ID, channel, network flag) adds one to
                        // RFGetInfoCnt in ParseGatwayInfo. Any other count means a reply was
                        // missing or failed its check byte before the 200 ms check.
                        if (RFGetInfoCnt != 3)
                        {
                            //warning window
                            WarnFunAction("获取zigbee网络信息出错！");
                        }
                        //add sensor node to display
                        AddSensorNodeAction();
                        
                        //clear the counter of getting informations from zigbee network
                        RFGetInfoCnt = 0;
                    } break;
                default: break;
            }
        }
        #endregion

        /// <summary>
        /// Display the message box
        /// </summary>
        /// <param name="text"></param>
        private void MessageShow(String text)
        {
            // Null or blank text shows no message box.
            if ((text == null) || (text.Trim().Equals(""))) return;
            MessageBox.Show(this, text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        #region trees view nodes opertion
        /// <summary>
        /// Add device to treeview
        /// </summary>
        /// <param name="com"> opened serial port handle</param>
        private void TreeViewAddDevice(SerialPort com)
        {
            if (com == null) return;
            TreeNode node = treDeviceList.Nodes.Add(com.PortName);
            TreeNode partInfo = node.Nodes.Add("Part info");
            partInfo.Nodes.Add("Port : " + com.PortName);
            partInfo.Nodes.Add("Baudrate : " + com.BaudRate.ToString());
            String shakeList = "None";
            switch (com.Handshake)
            {
                case System.IO.Ports.Handshake.None: shakeList = "None"; break;
                case System.IO.Ports.Handshake.RequestToSend: shakeList = "CTS/RTS"; break;
                case System.IO.Ports.Handshake.RequestToSendXOnXOff: shakeList = "XON/XOFF + CTS/RTS"; break;
                case System.IO.Ports.Handshake.XOnXOff: shakeList = "XON/XOFF"; break;
            }
            partInfo.Nodes.Add("Flow Control :" + shakeList);
            partInfo.Nodes.Add("Data Bits :" + com.DataBits.ToString());
            partInfo.Nodes.Add("Parity : " + com.Parity.ToString());
            partInfo.Nodes.Add("Stop Bits : " + com.StopBits.ToString());

            node.Expand();
            partInfo.Expand();
        }

        /// <summary>
        /// add access database table to treeview
        /// </summary>
        /// <param name="name"> access database table name</param>
        public void TreeViewAddTempNode(String name)
        {
            TreeNode tNode = null;
            //展开device节点
            if (1 == treDeviceList.GetNodeCount(false))
                tNode = treDeviceList.Nodes.Add("Node");
            else
                tNode = treDeviceList.Nodes[1];
            //添加传感器节点信息
            if (!tNode.Nodes.ContainsKey(name))
            {
                // The name is used as both key and text, so ContainsKey keeps each sensor from
                // appearing twice.
                tNode.Nodes.Add(name, name);
                tNode.Expand();
            }

        }

        /// <summary>
        /// Clear the com selected nodes
        /// </summary>
        private void TreeViewClearDevice()
        {
            treDeviceList.Nodes.Clear();
        }
        #endregion

        #region initilize the child window of application
        /// <summary>
        /// the initialize of list display window
        /// </summary>
        private void sensorListWindowInit()
        {
            // A form that was closed is disposed, so it is created again and re-docked into the
            // right panel.
            if ((sensorListForm == null) || (sensorListForm.IsDisposed))
            {
                sensorListForm = new ListForm();
                sensorListForm.TopLevel = false;
                sensorListForm.Parent = splitContainer1.Panel2;
                sensorListForm.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// the initialize of chart display window
        /// </summary>
        private void splitDisplayInit()
        {
            if ((splitDisplayForm == null) || (splitDisplayForm.IsDisposed))
            {
                splitDisplayForm = new WaveForm();
                splitDisplayForm.TopLevel = false;
                splitDisplayForm.Parent = splitContainer1.Panel2;
                splitDisplayForm.Dock = DockStyle.Fill;
            }
        }
        #endregion

        public MainForm()
        {
            //application class initilize
            InitializeComponent();
            //temperature node list init
            sensorListWindowInit();
            //chart display class init
            splitDisplayInit();
            // The buffer and thread object exist before any port is opened, because
            // ComReadThreadStart checks serial_read_thread.IsAlive.
            comReadBuffer = new SerialRead();
            //initilize the duty thread of reading data from COM
            serial_read_thread = new Thread(new ThreadStart(PortRead));
            //create temperature node list handle
            sensorNodeLink = new ListTempNode();
            //create system timer
            RFTimer = new Timer();
            RFTimer.Tick += new EventHandler(RFTimer_Tick);
            RFTimerDelayCnt = 0;
            //the name of selected sensor
            selectSensorStr = "";
            //data store path
            dataStorePath = Application.StartupPath + "\\data";
            sqlAccessDataBase = new sqlAccess();
            // The chart is looked up at each selection and made again if it was closed, so the
            // selection never goes to a disposed window.
            sensorSelectAction = new Action<string>(name => { splitDisplayInit(); splitDisplayForm.PickUpSensorName(name); });
            WarnFunAction = new Action<String>(MessageShow);
            UserAddressSetCBack = new Action<SerialRead>(ListForm.UserAddressSetResult);
            AddSensorNodeAction = new Action(this.AddTableToTreeView);

            //read all member of AliasName section
            OperINI.ReadSectionValues("AliasName");            
        }

        /// <summary>
        /// Show COM select form
        /// </summary>
        private void SerialPortFormShow()
        {
            if ((serialPortForm == null) || serialPortForm.IsDisposed)
                serialPortForm = new ComSelect();
            if (serialPortForm.ShowDialog() == DialogResult.OK)
            {
                //Get the user selected serial port handle
                workSerialPort = serialPortForm.ComSelected;
                //initilize the serial port
                if (!serial_port_init())
                {
                    MPMComClose();
                    return;
                }
                //add device name to tree view
                this.TreeViewAddDevice(workSerialPort);
                // Tables already in the database are listed straight away, before any new readings
                // arrive.
                if (sqlAccessDataBase.TableList.Count != 0)
                {
                    foreach (String tableStr in sqlAccessDataBase.TableList)
                    {
                        this.TreeViewAddTempNode(tableStr);
                    }
                }
                //clear the counter of getting information of RF network 
                RFTimerDelayCnt = 0;
            }
        }
        #region form event handle

        //窗体加载
        private void Form1_Load(object sender, EventArgs e)
        {
            //create data store directory
            try
            {
                if (!Directory.Exists(dataStorePath))
                {
                    Directory.CreateDirectory(dataStorePath);
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
            finally
            {
                // This runs in finally, so creating the database file is attempted even if
                // creating the directory failed.
                sqlAccessDataBase.CreateDirctoryFile("mpm200.accdb");
            }
        }

        /// <summary>
        /// 当拖拽window分隔时，调整left treeview的长度
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            //当拖拽SpliterContainer分隔关联的treeview时，重新设定treeview size属性
            treDeviceList.Size = new System.Drawing.Size(e.SplitX - 4, splitContainer1.Panel1.Height);
        }

        /// <summary>
        /// When closing the window, handle the actions important
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //当用户点击窗体右上角X按钮或(Alt + F4)时候弹出确认关闭窗体对话框。
            if (MessageBox.Show("你定要退出吗？", "提示",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                // Shutdown runs only after the user confirms; cancelling leaves the port and
                // reader running.
                e.Cancel = false;
                AppExit();
                //clear the opened device of App
                TreeViewClearDevice();
            }
            else e.Cancel = true;
        }

        /// <summary>
        /// Menu Item List Display Event, show the temperature sensor nodes as form
        /// </summary>
        private void MenuItemListDisplay_Click(object sender, EventArgs e)
        {
            if ((sensorListForm == null) || (sensorListForm.IsDisposed))
            {
                this.sensorListWindowInit();
            }
            sensorListForm.Show();
            sensorListForm.BringToFront();
            sensorListForm.WindowState = FormWindowState.Normal;
            if ((splitDisplayForm != null) && !(splitDisplayForm.IsDisposed))
                splitDisplayForm.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Menu Item Wave Event, show the daily data of temperature as chart
        /// </summary>
        private void MenuItemWave_Click(object sender, EventArgs e)
        {
            if ((splitDisplayForm == null) || (splitDisplayForm.IsDisposed))
            {
                this.splitDisplayInit();
            }
            splitDisplayForm.Show();
            splitDisplayForm.BringToFront();
            //must be set the window state to normal in the time of calling form, because embedding code need 
            splitDisplayForm.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Menu Item Exit Event, exit the application
        /// </summary>
        private void MenuItemExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MenuItemAbout_Click(object sender, EventArgs e)
        {
            if ((aboutForm == null) || (aboutForm.IsDisposed))
                aboutForm = new AboutMPM();
            aboutForm.Show();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            this.SerialPortFormShow();
        }

        /// <summary>
        /// Menu Item New, open the new logic window
        /// </summary>
        private void MenuItemNew_Click(object sender, EventArgs e)
        {
            //judge the com port object pointer to null
            if (workSerialPort == null)
            {
                this.SerialPortFormShow();
            }
        }
        /// <summary>
        /// Menu Item Close, close the selected COM port
        /// </summary>
        private void MenuItemClose_Click(object sender, EventArgs e)
        {
            if (workSerialPort == null)
                return;
            //close the logic and COM port
            AppExit();
            //Clear the selected device of app,don't display the detail information of device.
            TreeViewClearDevice();
        }

        #endregion

        #region handle of tree view node event
        //节点鼠标点击事件
        private void treDeviceList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //根据选择的节点显示相应数据信息
            String strTemp = e.Node.Text.Trim();
            // For a node such as "sensor:1A2B", strArray[0] is "sensor" and strArray[1] is "1A2B".
            // Port and info nodes don't match and are ignored.
            String[] strArray = strTemp.Split(':');

            //查看传感器节点信息
            if (strArray[0].Equals("sensor"))
            {
                selectSensorStr = strArray[1].Trim();
                //send the keyword to spitDisplayForm
                sensorSelectAction(selectSensorStr);
            }
        }
        #endregion

        /// <summary>
        /// Hide the list window, and display the chart window
        /// </summary>
        private void AddTableToTreeView()
        {
            if ((sensorListForm != null) && !(sensorListForm.IsDisposed))
                sensorListForm.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Menu item alias setting event, show sub form display the association of id and name
        /// </summary>
        private void AliasSet_MenuItem_Click(object sender, EventArgs e)
        {
            if ((aliasSetForm == null) || (aliasSetForm.IsDisposed))
                this.AliasFormInit();

            aliasSetForm.Show();
            aliasSetForm.BringToFront();
            aliasSetForm.WindowState = FormWindowState.Normal;
        }

        private void AliasFormInit()
        {
            if ((aliasSetForm == null) || (aliasSetForm.IsDisposed))
            {
                aliasSetForm = new AliasMap();
                aliasSetForm.TopLevel = false;
                aliasSetForm.Parent = splitContainer1.Panel2;
                aliasSetForm.Dock = DockStyle.Fill;
            }
        }
    }

    #region definition of sensor node class
    /// <summary>
    /// A sensor reading. Two nodes are equal when their Address matches, whatever their readings.
    /// </summary>
    public class TempNode
    {
        //the max limit of age, 10min
        public const byte MAX_AGE_LIMIT = 10;
        //temperature
        private float temp;
        //humidity
        private float humidy;
        //ieee address
        private ushort address;
        //user address
        private ushort addressUserDefine;
        //alias name match to user address
        private String aliasName;
        //battery capacity, total 100
        private byte batCapality;
        //upload age of temperature node
        private byte age;


        #region operation function of temperature and humidity

        /// <summary>
        /// get the temperature of sensor node
        /// </summary>
        public float Temp
        {
            get { return temp; }
            set { temp = value; }
        }

        /// <summary>
        /// get the humidity of sensor node
        /// </summary>
        public float Humidy
        {
            get { return humidy; }
            set { humidy = value; }
        }
        #endregion

        #region operation function of ieee address

        /// <summary>
        /// get address value of sensor node
        /// </summary>
        public ushort Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// Get user define address
        /// </summary>
        public ushort AddressUserDefine
        {
            get { return addressUserDefine; }
            set { addressUserDefine = value; }
        }
        #endregion

        #region operation function of name association
        /// <summary>
        /// get name association address identifier
        /// </summary>
        public String AliasName
        {
            get { return aliasName; }
            set { aliasName = value; }
        }
        #endregion

        #region operation function of battery capacity
        /// <summary>
        /// get batery capality
        /// </summary>
        public byte BatCapality
        {
            get { return batCapality; }
            set { batCapality = value; }
        }
        #endregion

        #region operation function of temperature node age
        /// <summary>
        /// get age of temperature node
        /// </summary>
        public byte Age
        {
            get { return age; }
            set { age = value; }
        }

        #endregion
        /// <summary>
        /// initilize the variable of temperature node
        /// </summary>
        public TempNode()
        {
            // float.MaxValue and address 0xFFFE are the values a node has before a reading is
            // decoded into it.
            temp = float.MaxValue;
            humidy = float.MaxValue;
            address = 0xFFFE;
            aliasName = "";
            batCapality = 0;
            age = 0;
        }

        //the compare system of object
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (obj is TempNode)
            {
                TempNode node = obj as TempNode;
                // Equality uses only the address, and GetHashCode uses the same field, so the two
                // stay consistent in hashed collections.
                return address.Equals(node.address);
            }
            else return false;
        }

        public override int GetHashCode()
        {
            return address.GetHashCode();
        }
    }
    #endregion
}
