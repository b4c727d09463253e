/*
 * Upgrades a device's firmware over a serial port or over UDP, and logs each step to a text box.
 * btnCom_Click and button4_Click open a transport and set SerOrWifi, which picks the send path.
 * button2_Click starts update on a worker thread. That thread sends command frames and 1024-byte
 * firmware packages, then polls volatile flags. Replies arrive on the serial event thread or the
 * UDP receive thread and are gathered in RecBuffer at offset Count. recdate checks each whole
 * frame and sets the flag that matches its type. Each send method first resets Count, so a reply
 * is parsed against the request just sent, and worker-thread messages reach the form through
 * SendToUI and ReViewUI.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Sockets;


namespace ComTool
{
    public partial class UpgradeForm : Form
    {
        /// <summary>
        /// Serial transport. Its DataReceived handler is attached once in Form1_Load, and
        /// btnCom_Click opens and closes it.
        /// </summary>
        private SerialPort ComDevice = new SerialPort();
        /// <summary>
        /// True while an update thread is running. button2_Click refuses to start a second one, and
        /// every exit path of update clears it.
        /// </summary>
        private bool isUpdate = false;
        /// <summary>
        /// Path of the firmware file that update reads. button2_Click replaces it with the text
        /// box's path when an upgrade starts.
        /// </summary>
        string write_path = System.Windows.Forms.Application.StartupPath + @"\FW.fw";
        /// <summary>
        /// Buffer that gathers one incoming frame. Count says how many of its bytes are filled.
        /// </summary>
        byte[] RecBuffer = new byte[1024];
        /// <summary>
        /// Outgoing frame buffer. It must hold the largest frame, a 1032-byte data package.
        /// </summary>
        byte[] SendBuffer = new byte[1200];
        /// <summary>
        /// Fill level of RecBuffer. Each send resets it, and so does each complete or rejected
        /// frame.
        /// </summary>
        long Count = 0;
        byte[] state = new byte[10];
        int sum = 0;
        /// <summary>
        /// Handshake flags. recdate sets them on a receiving thread and update polls them on the
        /// worker thread; volatile makes the worker's loops see those writes.
        /// </summary>
        volatile byte IsStart = 0;
        volatile byte PackageOK = 0;
        volatile byte RecAllPackage = 0;
        volatile byte AllPackageOK = 0;
        volatile byte IsCopyOver = 0;
        volatile byte IsEnd = 0;
        /// <summary>
        /// Sequence number of the last package sent. It is written little-endian into bytes 5 and 6
        /// of data and integrity frames, and a package reply must echo it.
        /// </summary>
        volatile int PackageNumber = 0;
        /// <summary>
        /// UDP socket created by button4_Click and shared by wifi_send and the wifi_recive thread.
        /// </summary>
        static Socket client;
        /// <summary>
        /// Transport selector: 0 is serial, 1 is UDP. Whichever connect handler ran last sets it.
        /// </summary>
        byte SerOrWifi = 0;
        /// <summary>
        /// Keeps wifi_recive looping; cleared on UDP disconnect.
        /// </summary>
        bool isRec = false;
        /// <summary>
        /// Device version string that recdate builds from a version reply. update sets it to null
        /// and then polls until it is filled.
        /// </summary>
        string version = null;
        /// <summary>
        /// 构造
        /// </summary>
        public UpgradeForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 窗体载入，有关串口的设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            //串口设置
            string[] ArryPort = SerialPort.GetPortNames();
            // Lists the serial port names the system reports when the form loads.
            foreach (string s in ArryPort)
            {
                this.drpComList.Items.Add(s);//添加串口
            }
            // A port is preselected only when at least one exists.
            if (drpComList.Items.Count > 0)
            {
                drpComList.SelectedIndex = 0;
                //打开串口设置为可用
                btnCom.Enabled = true;

            }
            // Index 11 is the twelfth and last baud rate entry. button3_Click restores these same
            // defaults.
            drpBaudRate.SelectedIndex = 11;
            drpParity.SelectedIndex = 0;
            drpDataBits.SelectedIndex = 0;
            drpStopBits.SelectedIndex = 0;
            // Attached once here, so connecting again does not add duplicate handlers.
            ComDevice.DataReceived += new SerialDataReceivedEventHandler(ComDevice_DataReceived);
        }
        private void btnCom_Click(object sender, EventArgs e)
        {
            // Tag holds the serial state as text: "0" means closed and "1" means open. The
            // designer starts it at "0".
            if (btnCom.Tag.ToString() == "0")
            {
                //BaudRate是波特率，CharSize是数据位，量两者会影响端口通信的速率
                this.ComDevice.PortName = drpComList.SelectedItem.ToString();
                this.ComDevice.BaudRate = Convert.ToInt32(drpBaudRate.SelectedItem.ToString());
                // Parity comes from the item's position, so the five items must stay in the order
                // of Parity values 0 to 4.
                this.ComDevice.Parity = (Parity)drpParity.SelectedIndex;
                this.ComDevice.DataBits = Convert.ToInt32(drpDataBits.SelectedItem.ToString());
                // The stop-bits text is parsed and cast to StopBits, so its number must be a
                // defined StopBits value; for example, 1 gives StopBits.One.
                this.ComDevice.StopBits = (StopBits)Convert.ToInt32(drpStopBits.SelectedItem.ToString());
                try
                {
                    // If Open throws, the handler returns before changing Tag, so the button stays
                    // in the closed state.
                    this.ComDevice.Open();
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message, ETC79GHz.Properties.Localize_main.main_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                btnCom.Text = ETC79GHz.Properties.Localize_Burning.UF_Upgrade_Disconnect;
                btnCom.Tag = "1";
                timerAutoSend.Interval = 10;
                // Polling is switched on only when the Mono runtime type is present; elsewhere
                // DataReceived drives reception.
                timerAutoSend.Enabled = Type.GetType("Mono.Runtime") != null;
                // Connecting serial switches every send in update, and the discard calls in
                // recdate, to the serial path.
                SerOrWifi = 0;
                this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_mode);
                btnCom.BackColor = Color.Green;
                button4.BackColor = Color.White;
            }
            else
            {
                try
                {
                    // Closing does not change SerOrWifi, so button2_Click then reports the serial
                    // link as not connected.
                    this.ComDevice.Close();
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message, ETC79GHz.Properties.Localize_main.main_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                btnCom.Text = ETC79GHz.Properties.Localize_Burning.UF_Upgrade_connect;
                btnCom.Tag = "0";
                this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_disconnect_msg);
            }
        }
        private void timerAutoSend_Tick(object sender, EventArgs e)
        {
            // Runs only under Mono, whose SerialPort never raises DataReceived.
            if (ComDevice.IsOpen && ComDevice.BytesToRead > 0)
                ComDevice_DataReceived(ComDevice, null);
        }
        /// <summary>
        /// Resets Count and drops unread input before writing, so the next frame that is parsed is
        /// the reply to this one.
        /// </summary>
        private void Send_Byte(byte[] sendbuff, int len)
        {
            Count = 0;
            RecBuffer.Initialize();
            ComDevice.DiscardInBuffer();
            ComDevice.Write(sendbuff, 0, len);
        }
        /// <summary>
        /// SerialPort raises this on a secondary thread. It reads whatever bytes are waiting and
        /// appends them at offset Count, and recdate decides whether a whole frame is there. A
        /// frame may arrive split over several events.
        /// </summary>
        private void ComDevice_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            byte[] ReDatas = new byte[ComDevice.BytesToRead];
            ComDevice.Read(ReDatas, 0, ReDatas.Length);
            ReDatas.CopyTo(RecBuffer, Count);
            this.Count += ReDatas.Length;
            recdate();
        }
        /*委托及事件定义*/
        public delegate void UpdateString(Object NewData);
        //下位机返回值显示处理
        public void SendToUI(Object str)
        {
            // Worker and receive threads call this. It invokes itself again on the UI thread,
            // synchronously, so the caller waits until the line is appended.
            if (this.InvokeRequired)
            {
                UpdateString PointFun = new UpdateString(SendToUI);
                this.Invoke(PointFun, new Object[] { str });
            }
            else
            {
                str = System.DateTime.Now.ToString("HH:mm:ss") + "--->  " + str + "\n";
                txtReceive.AppendText(str.ToString());
                txtReceive.SelectionStart = this.txtReceive.Text.Length - 1;
                txtReceive.ScrollToCaret();
            }
        }
        public void ReViewUI(Object str)
        {
            if (this.InvokeRequired)
            {
                UpdateString PointFun = new UpdateString(ReViewUI);
                this.Invoke(PointFun, new Object[] { str });
            }
            else
            {
                // str must be a boxed int from 0 to 100, the ProgressBar's default range; update
                // passes its percent here.
                progressBar1.Value = (int)str;
                label6.Text = str + "%";
                progressBar1.Refresh();
                label6.Refresh();
            }

        }
        private void TMenu_Byte_Click(object sender, EventArgs e)
        {
        }
        private void TMenu_C_Click(object sender, EventArgs e)
        {
        }
        private void TMenu_AboutMe_Click(object sender, EventArgs e)
        {
        }
        private void btnClearCount_Click(object sender, EventArgs e)
        {
        }
        private void txtReceive_TextChanged(object sender, EventArgs e)
        {
        }
        private void drpComList_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void panel3_Paint(object sender, PaintEventArgs e)
        {
        }
        private void cbxHexR_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Only stores the chosen path; the file is read when button2_Click starts the upgrade.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog openBin = new OpenFileDialog();
            openBin.Filter = "Bin (*.Bin)|*.Bin";
            if (openBin.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = openBin.FileName;
            }
        }
        /// <summary>
        /// Runs the whole upgrade on a worker thread, in this order: read the version, match the
        /// file against it, enter upgrade mode, send the packages, run the integrity check, copy,
        /// and end. Each step resends its command after a sleep and moves on once recdate has set
        /// the matching flag. Any timeout logs a message, closes the file and clears isUpdate.
        /// </summary>
        void update()
        {
            int fileLength = 0;
            int proPageChk = 0;
            int packChk = 0;
            byte resends = 0;
            byte count = 0;
            int all_file_length = 0;
            // A frame is 55 AA, then a two-byte little-endian length counting the type and
            // payload, then type, payload and checksum. The checksum is the low byte of the sum of
            // every byte after 55 AA; here that is 01+00+A0 = A1.
            byte[] StartUpgradeCmd = { 0x55, 0xAA, 0x01, 0x00, 0xA0, 0xA1 };//发送升级指令
            byte[] EndUpgradeCmd = { 0x55, 0xAA, 0x01, 0x00, 0xA2, 0xA3 };//发送结束指令
            byte[] CopyUpgradeCmd = { 0x55, 0xAA, 0x01, 0x00, 0xA8, 0xA9 };//发送拷贝指令
            byte[] packageData;
            byte[] VersionCmd = { 0x55, 0xAA, 0x01, 0x00, 0x10, 0x11 };//发送版本号读取指令
            // write_path comes from the text box, so an empty or mistyped path ends the upgrade
            // here.
            if (!File.Exists(write_path))
            {
                this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_select);
                isUpdate = false;
                return;
            }

            //读取当前固件版本号
            version = null;
            // The version request is sent once, then up to three more times a second apart. After
            // four sends and about four seconds without a reply, the upgrade fails.
            if (SerOrWifi == 0)
            {
                this.Send_Byte(VersionCmd, 6);
            }
            else if (SerOrWifi == 1)
            {
                wifi_send(VersionCmd, 6);
            }
            Thread.Sleep(1000);
            int retry = 0;
            while (version == null)
            {
                if (retry > 2)
                {
                    this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_rd_ver_err);
                    isUpdate = false;
                    return;
                }
                if (SerOrWifi == 0)
                {
                    this.Send_Byte(VersionCmd, 6);
                }
                else if (SerOrWifi == 1)
                {
                    wifi_send(VersionCmd, 6);
                }
                Thread.Sleep(1000);
                retry++;
            }
            this.SendToUI(String.Format("Version:{0}", version));
            //读取固件信息
            this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_loading);

            //分割发送
            FileStream Read_fs = new FileStream(write_path, FileMode.Open, FileAccess.Read);
            BinaryReader Read_br = new BinaryReader(Read_fs);
            // This first read of the file only checks its first four bytes for the "SDK2" marker.
            byte[] Read_Data = Read_br.ReadBytes(4);
            int seek = 0;
            string data_mystr = Encoding.ASCII.GetString(Read_Data);
            // A file that starts with "SDK2" carries a 16-byte header, which is not sent.
            if (data_mystr.Equals("SDK2"))
            {
                seek = 16;
            }
            Read_br.Close();
            // If the version string's second character is "0", the file must have no header;
            // otherwise it must have one. For example, reply bytes 1,0,3,2 give "1032", which
            // accepts only files without "SDK2".
            if (((version.Substring(1, 1).Equals("0")) && (seek != 0)) || ((!version.Substring(1, 1).Equals("0")) && (seek == 0)))
            {
                this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_match_err);
                isUpdate = false;
                return;
            }
            // Opened again so reading starts at byte 0, then the header bytes are skipped.
            Read_fs = new FileStream(write_path, FileMode.Open, FileAccess.Read);
            Read_br = new BinaryReader(Read_fs);
            Read_br.ReadBytes(seek);//丢弃16 byte 头
            // fileLength counts the bytes still to send; all_file_length keeps the total for the
            // percentage.
            fileLength = (int)Read_fs.Length - seek;
            all_file_length = fileLength;

            this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_loading);
            count = 0;
            IsStart = 0;
            // Exits once recdate sees a 161 (0xA1) reply. It sends, waits a second, and gives up
            // after the seventh unanswered send.
            while (IsStart == 0)//发送升级指令码
            {
                if (SerOrWifi == 0)
                {
                    this.Send_Byte(StartUpgradeCmd, 6);
                }
                else if (SerOrWifi == 1)
                {
                    wifi_send(StartUpgradeCmd, 6);
                }
                Thread.Sleep(1000);
                if (count++ > 5)
                {
                    this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_burning_mode_err);
                    Read_fs.Close();
                    isUpdate = false;
                    return;
                }
            }
            this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_burning_mode_write);
            while (fileLength != 0)
            {
                if (fileLength >= 1024)//每次发送的固件包最大数据为1024bytes
                {
                    PackageNumber++;
                    SendBuffer[0] = 0x55;
                    SendBuffer[1] = 0xAA;//帧头
                    // Length 0x0403 = 1027 covers the type, the two package-number bytes and 1024
                    // data bytes. The frame is therefore 1027 + 5 = 1032 bytes, the 1024 + 2 + 6
                    // sent below.
                    SendBuffer[2] = 0x03;//数据长度
                    SendBuffer[3] = 0x04;
                    SendBuffer[4] = 0xA4;//帧类型
                    SendBuffer[5] = (byte)(PackageNumber & 0xFF);
                    SendBuffer[6] = (byte)((PackageNumber >> 8) & 0xFF);

                    packageData = Read_br.ReadBytes(1024);
                    for (int m = 0; m < 1024; m++)
                    {
                        SendBuffer[7 + m] = packageData[m];
                        // proPageChk sums every data byte sent, padding included, for the final
                        // integrity frame.
                        proPageChk += packageData[m];
                    }
                    packChk = 0;
                    // Sums SendBuffer[2] through SendBuffer[1030] and stores the low byte at index
                    // 1031.
                    for (int k = 0; k < 1024 + 5; k++)
                    {
                        packChk += SendBuffer[2 + k];
                    }
                    SendBuffer[1024 + 7] = (byte)(packChk & 0xff);
                }
                else if (fileLength > 0)
                {
                    PackageNumber++;
                    SendBuffer[0] = 0x55;
                    SendBuffer[1] = 0xAA;//帧头
                    SendBuffer[2] = 0x03;//数据长度
                    SendBuffer[3] = 0x04;
                    SendBuffer[4] = 0xA4;//帧类型
                    SendBuffer[5] = (byte)(PackageNumber & 0xFF);
                    SendBuffer[6] = (byte)((PackageNumber >> 8) & 0xFF);

                    packageData = Read_br.ReadBytes(fileLength);

                    for (int m = 0; m < fileLength; m++)
                    {
                        SendBuffer[7 + m] = packageData[m];
                        proPageChk += packageData[m];
                    }
                    // Pads the last package to 1024 bytes with 0xFF; for example, 452 remaining
                    // bytes get 572 pad bytes. The padding also counts toward proPageChk.
                    for (int m = fileLength; m < 1024; m++)
                    {
                        SendBuffer[7 + m] = 0xFF;
                        proPageChk += 0xFF;
                    }
                    packChk = 0;
                    for (int k = 0; k < 1024 + 5; k++)
                    {
                        packChk += SendBuffer[2 + k];
                    }
                    SendBuffer[1024 + 7] = (byte)(packChk & 0xff);
                }
                count = 0;
                resends = 0;
                // Cleared before sending, because the acknowledgement can arrive on the receive
                // thread right after the write.
                PackageOK = 0;
                if (SerOrWifi == 0)
                {
                    this.Send_Byte(SendBuffer, 1024 + 2 + 6);
                }
                else if (SerOrWifi == 1)
                {
                    wifi_send(SendBuffer, 1024 + 2 + 6);
                }
                // Waits in 5 ms steps. After about 200 steps, roughly one second, without a
                // matching 165 (0xA5) reply, the same package is resent; if the seventh resend
                // goes unanswered, the upgrade fails.
                while (PackageOK == 0)
                {
                    if (count++ > 200)
                    {
                        count = 0;
                        if (SerOrWifi == 0)
                        {
                            this.Send_Byte(SendBuffer, 1024 + 2 + 6);
                        }
                        else if (SerOrWifi == 1)
                        {
                            wifi_send(SendBuffer, 1024 + 2 + 6);
                        }
                        if (resends++ > 5)
                        {
                            this.SendToUI(PackageNumber + ETC79GHz.Properties.Localize_Burning.UF_Upgrade_package_err);
                            Read_fs.Close();
                            isUpdate = false;
                            return;
                        }
                    }
                    Thread.Sleep(5);
                }
                // fileLength shrinks only after the package is acknowledged.
                if (fileLength >= 1024)
                {
                    fileLength -= 1024;
                }
                else
                {
                    fileLength = 0;
                }
                // For example, a 2500-byte file reports 40, then 81, then 100 across its three
                // packages.
                int percent = (all_file_length - fileLength) * 100 / all_file_length;
                ReViewUI(percent);
            }
            this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_checking);
            //发送包完整性确认数据
            SendBuffer[0] = 0x55;
            // Integrity frame: length 4 covers the type, the package count and the low byte of
            // proPageChk. The frame is 9 bytes, with the checksum over indices 2 to 7.
            SendBuffer[1] = 0xAA;//帧头
            SendBuffer[2] = 0x04;//数据长度
            SendBuffer[3] = 0x00;
            SendBuffer[4] = 0xA6;//帧类型
            SendBuffer[5] = (byte)(PackageNumber & 0xFF);//包数
            SendBuffer[6] = (byte)((PackageNumber >> 8) & 0xFF);
            SendBuffer[7] = (byte)(proPageChk & 0xFF);
            packChk = 0;
            for (int i = 2; i < 8; i++)
            {
                packChk += SendBuffer[i];
            }
            SendBuffer[8] = (byte)(packChk & 0xFF);
            AllPackageOK = 0;
            RecAllPackage = 0;
            count = 0;
            // RecAllPackage means some 167 reply arrived; AllPackageOK, checked below, says
            // whether that reply reported success.
            while (RecAllPackage == 0)
            {
                if (SerOrWifi == 0)
                {
                    this.Send_Byte(SendBuffer, 9);
                }
                else if (SerOrWifi == 1)
                {
                    wifi_send(SendBuffer, 9);
                }
                Thread.Sleep(1000);
                if (count++ > 5)
                {
                    this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_nores);
                    Read_fs.Close();
                    isUpdate = false;
                    return;
                }
            }
            if (AllPackageOK == 0)//整包校验不通过
            {
                this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_data_err);
                Read_fs.Close();
                isUpdate = false;
                return;
            }
            this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_data_ok);
            //发送拷贝固件指令
            count = 0;
            // The copy command gets seven attempts a second apart and needs a 169 reply whose
            // payload byte is 0x01.
            IsCopyOver = 0;
            while (IsCopyOver == 0)//发送拷贝指令码
            {
                if (SerOrWifi == 0)
                {
                    this.Send_Byte(CopyUpgradeCmd, 6);
                }
                else if (SerOrWifi == 1)
                {
                    wifi_send(CopyUpgradeCmd, 6);
                }
                Thread.Sleep(1000);
                if (count++ > 5)
                {
                    this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_write_faile);
                    Read_fs.Close();
                    isUpdate = false;
                    return;
                }
            }
            this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_write_ok);
            //发送结束固件下载模式
            count = 0;
            // Each end command waits ten seconds; three unanswered sends fail after about thirty
            // seconds.
            IsEnd = 0;
            while (IsEnd == 0)//发送结束指令码
            {
                if (SerOrWifi == 0)
                {
                    this.Send_Byte(EndUpgradeCmd, 6);
                }
                else if (SerOrWifi == 1)
                {
                    wifi_send(EndUpgradeCmd, 6);
                }
                Thread.Sleep(10000);//等待重启完成
                if (count++ > 1)
                {
                    this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_reset_fail);
                    Read_fs.Close();
                    isUpdate = false;
                    return;
                }
            }

            this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_reset_ok);

            Read_fs.Close();
            isUpdate = false;
        }
        /// <summary>
        /// Checks the bytes in RecBuffer as one frame and acts on it; it runs after every append
        /// from either receive path. Data whose first byte is not 0x55 is dropped at once.
        /// </summary>
        private void recdate()
        {
            if (RecBuffer[0] != 0x55)
            {
                this.Count = 0;
                if (SerOrWifi == 0)
                {
                    ComDevice.DiscardInBuffer();
                }
                this.RecBuffer.Initialize();
                return;
            }
            // Five bytes cover the header, length and type, which is enough to know the full size,
            // length + 5. For example, 55 AA 01 00 A1 A2 is complete at 6 bytes.
            if (Count >= 5)
            {
                if (Count < (RecBuffer[2] + RecBuffer[3] * 256 + 5))
                {
                    // Incomplete frame: the bytes are kept until more arrive.
                    return;
                }
                // More bytes than one frame: the whole buffer is dropped rather than split.
                if (Count > (RecBuffer[2] + RecBuffer[3] * 256 + 5))
                {
                    this.Count = 0;
                    if (SerOrWifi == 0)
                    {
                        ComDevice.DiscardInBuffer();
                    }
                    this.RecBuffer.Initialize();
                    return;
                }
                sum = 0;
                // The low byte of the sum of indices 2 to Count-2 must equal the last byte.
                for (int i = 2; i < (Count - 1); i++)
                {
                    sum += RecBuffer[i];
                }
                sum = sum & 0xFF;
                if (sum != RecBuffer[Count - 1])		// 校验出错
                {
                    if (SerOrWifi == 0)
                    {
                        ComDevice.DiscardInBuffer();
                    }
                    this.RecBuffer.Initialize();
                    this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_check_err);
                    this.Count = 0;
                    return;
                }
                if ((RecBuffer[0] != 0x55) || (RecBuffer[1] != 0xAA))
                {
                    if (SerOrWifi == 0)
                    {
                        ComDevice.DiscardInBuffer();
                    }
                    this.RecBuffer.Initialize();
                    this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_fmt_err);
                    this.Count = 0;
                    return;
                }
                // Each reply type is its request type plus one; for example, the 0xA0 start
                // command is answered by 161 (0xA1).
                switch (RecBuffer[4])
                {
                    case 161://开始可以发送固件包
                        IsStart = 1;
                        break;
                    case 163://固件包发送完成
                        IsEnd = 1;
                        break;
                    case 165://固件包发送校验
                        // A package counts as acknowledged only if the reply echoes the current
                        // PackageNumber and reports 0x01, so a reply for an earlier number is
                        // ignored.
                        if ((PackageNumber == (RecBuffer[5] + RecBuffer[6] * 256)) && (RecBuffer[7] == 0x01))
                        {
                            PackageOK = 1;
                        }
                        break;
                    case 167://固件整包校验
                        RecAllPackage = 1;
                        if ((RecBuffer[5] == 0x01) && (RecBuffer[6] == 0x01))
                        {
                            AllPackageOK = 1;
                        }
                        break;
                    case 169://固件拷贝完成
                        if (RecBuffer[5] == 0x01)
                        {
                            IsCopyOver = 1;
                        }
                        break;
                    case 17://版本号读取返回
                        // The four payload bytes are written as decimal numbers back to back, e.g.
                        // 1,0,3,2 gives "1032"; a byte above 9 adds extra digits.
                        version = String.Format("{0}{1}{2}{3}", RecBuffer[5], RecBuffer[6], RecBuffer[7], RecBuffer[8]);
                        break;
                    default:
                        break;
                }
                // After any complete valid frame, gathering restarts for the next one.
                this.Count = 0;
                if (SerOrWifi == 0)
                {
                    ComDevice.DiscardInBuffer();
                }
                this.RecBuffer.Initialize();
            }
        }
        private void button2_Click(object sender, EventArgs e)
        {
            // Checks run in order: the chosen transport must be connected, then no update may be
            // running. Serial state is read from btnCom.Tag and UDP state from button4's text.
            if ((SerOrWifi == 0) && btnCom.Tag.ToString().Equals("0"))
            {
                this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_prmt_conn);
            }
            else if ((SerOrWifi == 1) && button4.Text.Equals(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_connect))
            {
                this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_prmt_wifi);
            }
            else if (isUpdate == true)
            {
                this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_prmt_norept);
            }
            else
            {
                isUpdate = true;
                Count = 0;
                // PackageNumber restarts at 0, so the first package sent is number 1.
                PackageNumber = 0;
                progressBar1.Value = 0;
                label6.Text = 0 + "%";
                // The worker reads the chosen file through write_path, never from the text box.
                write_path = textBox1.Text;
                Thread UpdateThread = new Thread(new ThreadStart(update));
                // Copies the UI culture so the worker's localized messages match the form's
                // language.
                UpdateThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                UpdateThread.Start();
                // As a background thread, it does not keep the process alive.
                UpdateThread.IsBackground = true;
            }
        }
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
        }
        private void picComStatus_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The designer wires this to a double-click on txtReceive; it clears the log.
        /// </summary>
        private void txtReceive_TextChanged(object sender, MouseEventArgs e)
        {
            txtReceive.Text = "";
        }

        private void button3_Click(object sender, EventArgs e)
        {
            drpBaudRate.SelectedIndex = 11;
            drpParity.SelectedIndex = 0;
            drpDataBits.SelectedIndex = 0;
            drpStopBits.SelectedIndex = 0;
        }

        /// <summary>
        /// Like Send_Byte, it resets Count before sending; UDP has no input buffer to discard.
        /// </summary>
        private void wifi_send(byte[] sendbuffer, int size)
        {
            Count = 0;
            RecBuffer.Initialize();
            // UnitAddress from the settings must parse as an IP address, or Parse throws before
            // the send.
            EndPoint point = new IPEndPoint(IPAddress.Parse(ETC79GHz.Properties.Settings.Default.UnitAddress), ETC79GHz.Properties.Settings.Default.UnitPort);
            try
            {
                // Every frame goes to the unit's address and port from the settings.
                client.SendTo(sendbuffer, size, SocketFlags.None, point);
            }
            catch (ObjectDisposedException)
            {
                this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_wifi_disconn);
            }
        }
        /// <summary>
        /// Runs on its own thread while isRec is true. It blocks in ReceiveFrom and passes each
        /// datagram to recdate through RecBuffer.
        /// </summary>
        private void wifi_recive()
        {
            while (isRec)
            {
                EndPoint point = new IPEndPoint(IPAddress.Any, 0);//用来保存发送方的ip和端口号
                byte[] buffer = new byte[1024];
                try
                {
                    int length = client.ReceiveFrom(buffer, ref point);//接收数据报
                    try
                    {
                        // Copies the whole 1024-byte buffer, so it fits only while Count is 0;
                        // otherwise the ArgumentException path drops both the datagram and the
                        // gathered bytes.
                        buffer.CopyTo(RecBuffer, Count);
                    }
                    catch(ArgumentException)
                    {
                        Count = 0;
                        RecBuffer.Initialize();
                        length = 0;
                    }
                    // length is the number of real bytes received, and recdate reads only Count
                    // bytes.
                    this.Count += length;
                    recdate();
                }
                catch (SocketException)
                {
                    this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_wifi_disconn);
                }
            }
        }
        private void button4_Click(object sender, EventArgs e)
        {
            // The button text holds the UDP state: the Disconnect text means connected.
            if (button4.Text.Equals(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_Disconnect))
            {
                // Cleared before the socket closes, so the receive loop stops at its next check.
                isRec = false;
                client.Close();
                button4.Text = ETC79GHz.Properties.Localize_Burning.UF_Upgrade_connect;
            }
            else
            {
                String ip = comboBox1.Text;//本机IP
                try
                {
                    // Checks only that the text parses; the Bind below checks that the address
                    // belongs to this host.
                    IPAddress.Parse(ip);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_ip_err);
                    return;
                }
                client = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);//建立一个Socket
                try
                {
                    // Binds local port 20000; the device's replies must be sent to this port.
                    client.Bind(new IPEndPoint(IPAddress.Parse(ip), 20000));//绑定一个接口
                    button4.Text = ETC79GHz.Properties.Localize_Burning.UF_Upgrade_Disconnect;
                }
                catch (SocketException)
                {
                    client.Close();
                    System.Windows.Forms.MessageBox.Show(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_ip_check);
                    return;
                }
               
                Thread reThread = new Thread(new ThreadStart(wifi_recive));
                // Set before Start so that wifi_recive does not exit on its first check.
                isRec = true;
                reThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                reThread.Start();
                reThread.IsBackground = true;
                // Connecting UDP switches every send in update to wifi_send.
                SerOrWifi = 1;
                this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_wifi_mode);
                btnCom.BackColor = Color.White;
                button4.BackColor = Color.Green;
            }

        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lists this host's IPv4 addresses. IPAddress.ScopeId throws for IPv4 addresses, so only
        /// those reach the catch block and are added.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            comboBox1.Items.Clear();
            IPAddress[] ipAddressArray = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            foreach (IPAddress p in ipAddressArray)//遍历
            {
                try
                {
                    UInt32 ip_tmp = (uint)p.ScopeId;
                }
                catch
                {
                    this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_ipv4 + p.ToString());
                    comboBox1.Items.Add(p.ToString());
                }

            }
            if (comboBox1.Items.Count > 0)
            {
                comboBox1.SelectedIndex = 0;
            }
            else
            {
                this.SendToUI(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_ip_nofind);
            }
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Cancels closing while either button shows the Disconnect text, that is, while a serial
        /// or UDP connection is open, and asks the user to disconnect first.
        /// </summary>
        private void UpgradeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (btnCom.Text.Equals(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_Disconnect) || button4.Text.Equals(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_Disconnect))
            {
                MessageBox.Show(ETC79GHz.Properties.Localize_Burning.UF_Upgrade_dev_disconn);
                e.Cancel = true;
            }
        }
    }
}
