/*
 * Talks to a device over a byte stream. The transport comes from a subclass through _SendData,
 * _GetData, _GetDataSize, AutoConnection and DisConnection. Each outgoing command puts a code byte
 * and its fields in a buffer, and _SendPackage wraps them as 0x55 0xAA, a little-endian length,
 * the payload and a checksum. Incoming bytes go through ReceiveData, which cuts out checked
 * frames; _ParsePackage then stores the decoded values in protected fields and sets status or
 * cmdBytes. Most public methods send one request, then poll status or cmdBytes and resend on
 * timeout, while Application.DoEvents keeps window messages flowing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using ETC79GHz.Properties;

namespace ETC79GHz
{
    /// <summary>
    /// A subclass must call ReceiveData whenever its transport has bytes waiting, because every
    /// blocking method below only sees a reply through the fields that ReceiveData and
    /// _ParsePackage fill in.
    /// </summary>
    public abstract class CommInterface
    {
        #region  系统状态常量定义

        /// <summary>
        /// System setting mode
        /// </summary>
        public const int S_SETTING = 0x8801;
        /// <summary>
        /// System testing mode
        /// </summary>
        public const int S_TEST = 0x8820;

        /// <summary>
        /// 系统执行成功
        /// </summary>
        protected const int S_OK = 0x0a;	//'10'.
        /// <summary>
        /// 系统执行错误
        /// </summary>
        protected const int S_ERROR = 0xff;	//'255'.

        #endregion

        #region  客户命令常量定义

        /// <summary>
        /// 系统命令: 诊断目标结果输出-目标数据.
        /// </summary>
        protected const int CMD_TARGET = 0x15;	//'21'.
        /// <summary>
        /// 系统命令: 诊断目标结果输出-计数结果.
        /// </summary>
        protected const int CMD_RESULT = 0x50;	//'80'.
        /// <summary>
        /// 系统命令: 读系统工作模式.
        /// </summary>
        protected const int CMD_MODE = 0x14;	//'20'.
        /// <summary>
        /// 系统命令: 读系统计数信息.
        /// </summary>
        protected const int CMD_CNT = 0x19;	//'25'.
        /// <summary>
        /// 系统命令: 读版本信息.
        /// </summary>
        protected const int CMD_VER = 0x11;	//'17'.
        /// <summary>
        /// 系统命令: Wi-Fi版本信息.
        /// </summary>
        protected const int CMD_WIFIVER = 0xFD; //'253'.
        /// <summary>
        /// 系统命令: 通用参数.
        /// </summary>
        protected const int CMD_PARAM = 0x1F;	//'31'.
        /// <summary>
        /// 系统命令: 计时器校验.
        /// </summary>
        protected const int CMD_TIMECAL = 0x6f;	//'111'.
        /// <summary>
        /// 系统命令: 调试信息.
        /// </summary>
        protected const int CMD_LOG = 0x71;	//'113'.
        /// <summary>
        /// 系统命令: 设备序列号.
        /// </summary>
        protected const int CMD_SN = 0x85;	//'133'.
        /// <summary>
        /// 系统命令: 主板序列号.
        /// </summary>
        protected const int CMD_MBSN = 0x87;	//'135'.
        /// <summary>
        /// 系统命令: 目标加载信号数据.
        /// </summary>
        protected const int CMD_TRACE = 0x99;	//'153'.
        /// <summary>
        /// 系统命令: 剔除虚假车.
        /// </summary>
        protected const int CMD_ELIMTARGETS = 0x4C;	// '76'.

        #endregion

        #region  客户调式命令常量定义

        /// <summary>
        /// 参数配置.
        /// </summary>
        protected const int D_CMD_PARAM = 0x32;	//'50'.
        /// <summary>
        /// 特征数据.
        /// </summary>
        protected const int D_CMD_FFT = 0x35;	//'53'.
        /// <summary>
        /// 信号数据.
        /// </summary>
        protected const int D_CMD_DATA = 0x36;	//'54'.
        /// <summary>
        /// 门限参数.
        /// </summary>
        protected const int D_CMD_DPARAM = 0x3B;	//'59'.
        /// <summary>
        /// 门限时间校正参数.
        /// </summary>
        protected const int D_CMD_ADJUST_PARAM = 0x42;	//'66'.
        /// <summary>
        /// 参数配置失败.
        /// </summary>
        protected const int D_CFG_FAIL = 0x51;	//'81'.
        /// <summary>
        /// 存储数据.
        /// </summary>
        protected const int D_MEM_DATA = 0x49;	//'73'.

        #endregion


        #region 串口属性

        /// <summary>
        /// Upper bound on targets decoded from one CMD_TARGET reply; _ParsePackage also caps the
        /// count by the count byte and by how many 9-byte records fit, so a count byte of 250 with
        /// room for 250 records still yields 200 targets.
        /// </summary>
        protected const int MAX_TARGETS = 200;
        /// <summary>
        /// 命令个数
        /// </summary>
        protected const int CN = 0x16;	//'22'.
        /// <summary>
        /// 调试命令个数
        /// </summary>
        protected const int CN2 = 0x04;		//'4'.
        /// <summary>
        /// 帧头字节数
        /// </summary>
        protected const int HEADSIZE = 2;
        /// <summary>
        /// 帧尾字节数
        /// </summary>
        protected const int TAILSIZE = 1;
        /// <summary>
        /// 校验字节数
        /// </summary>
        protected const int CHECKSIZE = 1;
        /// <summary>
        /// 串口缓存长度
        /// </summary>
        protected const int BUFFERSIZE = 8192;	//'8192'.
        /// <summary>
        /// 单帧最大字节数:1025Byte
        /// </summary>
        protected const int FRAMEMAXLEN = 1025;
        /// <summary>
        /// 串口通信协议 协议头/尾、校验字和起始字节常量定义.
        /// </summary>
        protected readonly byte[] headFrame = { 0x55, 0xAA };
        protected readonly byte[] tailFrame = { 0xAA };
        /// <summary>
        /// Number of bytes at the start of readBuf holding received data not yet consumed; a
        /// partial frame waits there between ReceiveData calls, and ResetBuffer and
        /// StopTransTargets set this to zero, which discards that partial frame.
        /// </summary>
        protected int bufSize;//记录包含的有效数据字节.
        /// <summary>
        /// Scan position inside readBuf during one ReceiveData call; it is zero again when the call
        /// returns because consumed bytes have been shifted out.
        /// </summary>
        protected int offset;//记录当前处理的包指针位置
        /// <summary>
        /// Size of the last chunk taken from the transport, already capped by the free room left in
        /// readBuf.
        /// </summary>
        protected int bytesRead;//当前读字节计数
        /// <summary>
        /// Reassembly buffer of BUFFERSIZE bytes; one frame is at most FRAMEMAXLEN bytes, so
        /// several whole frames plus a partial one fit at once.
        /// </summary>
        protected byte[] readBuf = new byte[BUFFERSIZE];
        protected byte[] rcvBuf = new byte[18];
        /// <summary>
        /// Open only between CreateDataFile and CloseDataFile; ReceiveData writes each raw chunk to
        /// it, including bytes that the frame search later drops as noise.
        /// </summary>
        protected System.IO.BinaryWriter bin_sw;
        /// <summary>
        /// Running count of raw bytes taken from the transport; nothing in this class resets it.
        /// </summary>
        protected int bytesTotal;
        protected bool isTestVel;
        /// <summary>
        /// Count of frames that passed the header, length and checksum tests, whatever their code;
        /// nothing in this class resets it.
        /// </summary>
        protected int frames;
        /// <summary>
        /// A method sets this to 0 before sending, then _ParsePackage sets it to S_OK or S_ERROR,
        /// and also to S_OK after CMD_SN and CMD_MBSN replies; the methods that wait for an
        /// acknowledgement poll it.
        /// </summary>
        protected int status;
        /// <summary>
        /// Code byte of the last parsed frame; read methods zero it before sending and wait until
        /// it equals the reply code they expect.
        /// </summary>
        protected int cmdBytes;
        #endregion
        #region 协议接口函数
        /// <summary>
        /// The subclass writes size bytes of data to the device; an exception thrown here is caught
        /// by _SendPackage and shown in a message box.
        /// </summary>
        protected abstract void _SendData(byte[] data, int size);
        /// <summary>
        /// The subclass fills data with size bytes from its receive queue; ReceiveData never asks
        /// for more than _GetDataSize reported.
        /// </summary>
        protected abstract void _GetData(byte[] data, int size);
        /// <summary>
        /// Number of bytes waiting in the transport; ReceiveData returns at once when this, capped
        /// by the free room in readBuf, is zero or less.
        /// </summary>
        protected abstract int _GetDataSize();
        /// <summary>
        /// 自动找到串口并自动连接
        /// </summary>
        /// <returns></returns>
        public abstract bool AutoConnection();
        /// <summary>
        ///关串口 
        /// </summary>
        public abstract void DisConnection();

        public int BytesTotal
        {
            get { return bytesTotal; }
        }
        public int Frames
        {
            get { return frames; }
        }
        /// <summary>
        /// A caller of a send-only method such as Debug_SetParameters can poll this for S_OK (10)
        /// or S_ERROR (255) coming back.
        /// </summary>
        public int Status
        {
            get { return status; }
        }
        /// <summary>
        /// Adds count bytes from start and keeps the low 8 bits, so overflow wraps: bytes 0x01 0x00
        /// 0x10 give 0x11, and bytes 0x80 0x90 sum to 0x110, which is kept as 0x10.
        /// </summary>
        protected static byte _CheckSum(byte[] buf, int start, int count)
        {
            int check = 0;
            for (int i = 0; i < count; i++)
                check += buf[start + i];
            return (byte)(check & 0xFF);
        }

        /// <summary>
        /// The transport calls this when bytes have arrived. It appends what _GetDataSize and
        /// _GetData give to readBuf, records it in the data file while one is open, and hands each
        /// whole frame with a good checksum to _ParsePackage. A frame whose checksum is wrong is
        /// dropped and the search for a header goes on at the next byte; a partial frame waits in
        /// readBuf for the rest.
        /// </summary>
        protected void ReceiveData()
        {
            // Takes no more than the room left in readBuf: with 8000 bytes held and 500 waiting,
            // only 192 are read now, and the rest stay in the transport for the next call.
            bytesRead = Math.Min(_GetDataSize(), BUFFERSIZE - bufSize);
            if (bytesRead <= 0)
                return;
            // Reads into a separate array first, so the same bytes can be appended to readBuf and
            // also written raw to the data file.
            byte[] data = new byte[bytesRead];
            _GetData(data, bytesRead);
            Array.Copy(data, 0, readBuf, bufSize, bytesRead);
            bufSize += bytesRead;
            bytesTotal += bytesRead;
            // Reads bin_sw once into a local, so the null test and the write use the same writer
            // object.
            BinaryWriter sw = bin_sw;
            if (sw != null)
                sw.Write(data);
            // The search restarts at the front of readBuf, where the previous call left any
            // unfinished frame.
            offset = 0;
            // Five bytes are needed before a length can be read and checked: two header bytes, two
            // length bytes, and at least the checksum byte.
            while (bufSize - offset >= HEADSIZE + 2 + CHECKSIZE)
            {
                // The length is little-endian: bytes 0x02 0x01 give 0x0102 = 258 payload bytes, so
                // the whole frame is 258 + 5 = 263 bytes.
                int len = readBuf[offset + 2] | (readBuf[offset + 3] << 8);
                int total = len + HEADSIZE + 2 + CHECKSIZE;
                // A wrong header, a zero length or an oversized frame means this byte is not a
                // frame start, and the scan moves on by one byte; in AA 55 AA the real header at
                // the second byte is found next. The cap limits a payload to 1020 bytes, so a
                // stray 0x55 0xAA cannot make the loop wait for kilobytes of data.
                if (readBuf[offset] != headFrame[0] || readBuf[offset + 1] != headFrame[1] || len == 0 || total > FRAMEMAXLEN)
                {
                    offset++;
                    continue;
                }
                // A header with a believable length whose bytes have not all arrived stops the
                // scan, and those bytes are kept for the next call.
                if (bufSize - offset < total)
                    break;
                // The checksum covers the two length bytes and the payload, which is the same span
                // _SendPackage sums, and it sits in the last byte of the frame.
                if (_CheckSum(readBuf, offset + HEADSIZE, len + 2) != readBuf[offset + total - 1])
                {
                    // On a bad checksum only one byte is skipped, not the whole frame, because the
                    // length itself may be corrupt and a real header could start inside the bytes
                    // it claimed.
                    offset++;
                    continue;
                }
                // The payload, code byte first, is copied into an array of exactly len bytes, and
                // offset moves past the frame before _ParsePackage runs.
                byte[] payload = new byte[len];
                Array.Copy(readBuf, offset + HEADSIZE + 2, payload, 0, len);
                offset += total;
                frames++;
                _ParsePackage(payload);
            }
            // Moves the leftover bytes to the front of readBuf; if every byte was consumed,
            // bufSize - offset is 0 and the buffer becomes empty.
            Array.Copy(readBuf, offset, readBuf, 0, bufSize - offset);
            bufSize -= offset;
            offset = 0;
        }

        /// <summary>
        /// Fills the fields of one reply, then sets cmdBytes to its code. Reply payloads start with
        /// the code; the fields follow in machine byte order (floats are 4-byte singles):
        /// 0x0A S_OK, 0xFF S_ERROR, 0x51 D_CFG_FAIL (S_ERROR), 0x99 CMD_TRACE, 0x4C CMD_ELIMTARGETS:
        ///   the code only.
        /// 0x11 CMD_VER, 0xFD CMD_WIFIVER: four version bytes, shown as 1.0.3.6.
        /// 0x14 CMD_MODE: mode byte. 0x19 CMD_CNT, 0x6F CMD_TIMECAL: uint32.
        /// 0x1F CMD_PARAM: range f@1, falltime f@5, width b@9, isMan b@10, direction b@11,
        ///   correlation b@12, width2 f@13, detMinRange f@17, left width f@21 (negated, as sent),
        ///   right width f@25, sensitivity f@29, rod position b@33 (34 bytes).
        /// 0x85 CMD_SN, 0x87 CMD_MBSN: the number as ASCII text; status becomes S_OK.
        /// 0x71 CMD_LOG: 16-byte records as ParaseLog reads them.
        /// 0x15 CMD_TARGET: count b@1, then 9 bytes a target: number b, range uint16 mm, azimuth
        ///   int16 in 0.1 degree, speed int16 in 0.1 km/h, amplitude uint16.
        /// 0x50 CMD_RESULT: counter uint32@1, range f@5 (m), speed f@9 (km/h).
        /// 0x32 D_CMD_PARAM: the 50-byte layout of _SendSetConfigCmd.
        /// 0x3B D_CMD_DPARAM: low, high and alarm limit, int32@1, @5, @9.
        /// 0x42 D_CMD_ADJUST_PARAM: the five uint16 fields of _SendSetAdjustTimeCmd at 1 to 9.
        /// 0x49 D_MEM_DATA: 256 uint16 values. 0x35 D_CMD_FFT: the feature bytes after the code.
        /// 0x36 D_CMD_DATA: id uint16@1, maxAmp int32@3, range f@7.
        /// </summary>
        private void _ParsePackage(byte[] p)
        {
            // The first payload byte selects the decoding; a code not listed here leaves every
            // field unchanged but still ends up in cmdBytes.
            int code = p[0];
            switch (code)
            {
                case S_OK:
                case S_ERROR:
                    status = code;
                    break;
                // A configuration-failure reply is reported through status in the same way as a
                // plain error, so waiting set methods see S_ERROR.
                case D_CFG_FAIL:
                    status = S_ERROR;
                    break;
                case CMD_VER:
                    // Each of the four bytes is printed in decimal, so 0x01 0x00 0x0A 0x02 becomes
                    // 1.0.10.2.
                    softversion = string.Format("{0}.{1}.{2}.{3}", p[1], p[2], p[3], p[4]);
                    break;
                case CMD_WIFIVER:
                    wifiversion = string.Format("{0}.{1}.{2}.{3}", p[1], p[2], p[3], p[4]);
                    break;
                case CMD_MODE:
                    // The byte is cast without a range check, so a value with no enum name is kept
                    // as a bare WorkMode number.
                    mode = (WorkMode)p[1];
                    break;
                case CMD_CNT:
                    counter = BitConverter.ToUInt32(p, 1);
                    break;
                case CMD_TIMECAL:
                    timeCal = BitConverter.ToUInt32(p, 1);
                    break;
                case CMD_PARAM:
                    // The range field is also written by CMD_RESULT replies, so Range shows
                    // whichever of the two replies came last.
                    range = BitConverter.ToSingle(p, 1);
                    falltime = BitConverter.ToSingle(p, 5);
                    width = (WidthMode)p[9];
                    // Any nonzero byte counts as true.
                    isMan = p[10] != 0;
                    detDirection = (WorkDirection)p[11];
                    correlation = (Correlation)p[12];
                    width2 = BitConverter.ToSingle(p, 13);
                    _detMinRange = BitConverter.ToSingle(p, 17);
                    // The left width travels negated in both directions: SetLeftWidth(3.5f) sends
                    // -3.5, and when -3.5 comes back it is stored as 3.5, the value the caller
                    // gave.
                    _leftRange = -BitConverter.ToSingle(p, 21);
                    _rightRange = BitConverter.ToSingle(p, 25);
                    _sensitivity = BitConverter.ToSingle(p, 29);
                    _rodPos = (RodPos)p[33];
                    break;
                case CMD_SN:
                    // Every byte after the code becomes text, so a code plus eight bytes gives an
                    // eight-character number. Status is set because GetSN and GetMBSN wait on
                    // status, not on cmdBytes.
                    sn = Encoding.ASCII.GetString(p, 1, p.Length - 1);
                    status = S_OK;
                    break;
                case CMD_MBSN:
                    mbsn = Encoding.ASCII.GetString(p, 1, p.Length - 1);
                    status = S_OK;
                    break;
                case CMD_LOG:
                    // Only whole 16-byte records are read: a 40-byte payload has 39 bytes after
                    // the code, so two records are read and the last 7 bytes are ignored. Records
                    // are appended, so replies split over several frames build one list until
                    // SendReadLogCmd clears it.
                    for (int i = 1; i + 16 <= p.Length; i += 16)
                    {
                        byte[] rec = new byte[16];
                        Array.Copy(p, i, rec, 0, 16);
                        log_rec.Add(ParaseLog(rec));
                        log_cnt++;
                    }
                    break;
                case CMD_TARGET:
                    // Example: a 47-byte payload with a count byte of 8 has room for (47 - 2) / 9
                    // = 5 records, so 5 targets are decoded.
                    targetsCnt = Math.Min(Math.Min((int)p[1], (p.Length - 2) / 9), MAX_TARGETS);
                    // A new array is filled and assigned to targets only when it is complete; the
                    // previous array is not modified.
                    targetContent[] t = new targetContent[targetsCnt];
                    for (int i = 0; i < targetsCnt; i++)
                    {
                        // Record i starts at 2 + 9i: number at k, range at k+1, azimuth at k+3,
                        // speed at k+5, and amplitude at k+7.
                        int k = 2 + i * 9;
                        int mm = BitConverter.ToUInt16(p, k + 1);
                        int angle = BitConverter.ToInt16(p, k + 3);
                        t[i].number = p[k];
                        t[i].range = mm / 1000.0;
                        t[i].azimuth = angle / 10.0;
                        t[i].speed = BitConverter.ToInt16(p, k + 5) / 10.0;
                        t[i].amp = BitConverter.ToUInt16(p, k + 7);
                        // Azimuth is measured from the y axis: x = range·sin and y = range·cos.
                        // For 5000 mm and 300 (30.0 degrees), range is 5.0, x is 2.5 and y is
                        // about 4.33.
                        t[i].x = t[i].range * Math.Sin(t[i].azimuth * Math.PI / 180);
                        t[i].y = t[i].range * Math.Cos(t[i].azimuth * Math.PI / 180);
                        // aTarget is optional and set from outside; each entry that is present
                        // gets the raw millimetres and tenth-degree angle, not the converted
                        // values.
                        if (aTarget != null && i < aTarget.Length && aTarget[i] != null)
                            aTarget[i].AddPos(mm, angle);
                    }
                    targets = t;
                    break;
                case CMD_RESULT:
                    // A result reply overwrites counter and range together with speed, so it also
                    // replaces values stored by earlier CMD_CNT and CMD_PARAM replies.
                    counter = BitConverter.ToUInt32(p, 1);
                    range = BitConverter.ToSingle(p, 5);
                    volecity = BitConverter.ToSingle(p, 9);
                    break;
                case D_CMD_PARAM:
                    ConfigParam c = new ConfigParam();
                    c.rxChannelEn = p[1];
                    c.txChannelEn = p[2];
                    c.startFreqConst = BitConverter.ToSingle(p, 3);
                    c.idleTimeConst = BitConverter.ToSingle(p, 7);
                    c.adcStartTimeConst = BitConverter.ToSingle(p, 11);
                    c.rampEndTime = BitConverter.ToSingle(p, 15);
                    c.freqSlopeConst = BitConverter.ToSingle(p, 19);
                    c.txStartTime = BitConverter.ToSingle(p, 23);
                    c.numAdcSamples = BitConverter.ToUInt16(p, 27);
                    c.digOutSampleRate = BitConverter.ToUInt16(p, 29);
                    c.rxGain = BitConverter.ToUInt16(p, 31);
                    c.txEnable = p[33];
                    c.numLoops = BitConverter.ToUInt16(p, 34);
                    c.framePeriodicity = BitConverter.ToUInt32(p, 36);
                    c.minRangeIndex = BitConverter.ToUInt16(p, 40);
                    c.maxRangeIndex = BitConverter.ToUInt16(p, 42);
                    c.thresholdScale = BitConverter.ToUInt16(p, 44);
                    c.txOutPowerBackoffCode = BitConverter.ToUInt32(p, 46);
                    param = c;
                    break;
                case D_CMD_DPARAM:
                    lowLimit = BitConverter.ToInt32(p, 1);
                    highLimit = BitConverter.ToInt32(p, 5);
                    alarmLimit = BitConverter.ToInt32(p, 9);
                    break;
                case D_CMD_ADJUST_PARAM:
                    AdjustTimeParam a = new AdjustTimeParam();
                    a.cntm = BitConverter.ToUInt16(p, 1);
                    a.cntn = BitConverter.ToUInt16(p, 3);
                    a.trig_wait_time = BitConverter.ToUInt16(p, 5);
                    a.cnt_leave_trigger = BitConverter.ToUInt16(p, 7);
                    a.cnt_leave_antifall = BitConverter.ToUInt16(p, 9);
                    adjustParam = a;
                    break;
                case D_MEM_DATA:
                    // A value is copied only while both of its bytes, 1 + 2i and 2 + 2i, lie
                    // inside the payload. A 513-byte reply fills all 256 entries; a shorter reply
                    // leaves the rest as they were, which is zero after Debug_SendReadMemDataCmd.
                    for (int i = 0; i < memData.Length && 2 + i * 2 < p.Length; i++)
                        memData[i] = BitConverter.ToUInt16(p, 1 + i * 2);
                    break;
                case D_CMD_FFT:
                    // Everything after the code is kept, so a 1-byte payload gives an empty array.
                    byte[] f = new byte[p.Length - 1];
                    Array.Copy(p, 1, f, 0, f.Length);
                    fftData = f;
                    break;
                case D_CMD_DATA:
                    InfoData d = new InfoData();
                    d.id = BitConverter.ToUInt16(p, 1);
                    d.maxAmp = BitConverter.ToInt32(p, 3);
                    d.range = BitConverter.ToSingle(p, 7);
                    data = d;
                    break;
            }
            // Set last, after the fields above, so a waiting method that sees its code finds that
            // reply's data already stored.
            cmdBytes = code;
        }
        #endregion

        #region 自定义接口函数

        /// <summary>
        /// 发送命令
        /// </summary>
        /// <param name="length"></param>
        /// <param name="content"></param>
        private void _SendPackage(int length, byte[] content)
        {
            // The frame is the payload plus five bytes: two header bytes, two length bytes and one
            // checksum byte.
            byte[] pack = new byte[length + HEADSIZE + 2 + CHECKSIZE];
            for (int i = 0; i < HEADSIZE; i++)
                pack[i] = headFrame[i];
            // The length goes low byte first, so a 5-byte payload is written as 0x05 0x00.
            pack[2] = (byte)(length & 0xFF);
            pack[3] = (byte)((length >> 8) & 0xFF);
            Array.Copy(content, 0, pack, 4, length); // Data offset length = 4
            // The checksum is the low byte of the sum of every byte after 0x55 0xAA: both length
            // bytes and the payload. For length 513 (0x0201) the length adds 0x01 + 0x02.
            // ReceiveData checks replies by the same rule.
            pack[length + 4] = _CheckSum(pack, 2, length + 2);
            try
            {
                // Example: reading the version sends 55 AA 01 00 10 11, where the last byte is
                // 0x01 + 0x00 + 0x10.
                _SendData(pack, length + 4 + 1);
            }
            catch (Exception exp)
            {
                // A send error is shown and then swallowed, and the caller is not told; a blocking
                // method keeps waiting and resends after its timeout.
                MessageBox.Show(exp.Message, Localize_main.main_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 设置设备模式
        /// </summary>
        /// <param name="mode">mode</param>
        private void _SendModeCmd(WorkMode mode)
        {
            // Each buffer is larger than the payload, and only the first length bytes are framed,
            // so the rest of the array is never sent.
            byte[] buffer = new byte[32];
            buffer[0] = 0x12;
            buffer[1] = (byte)mode;
            _SendPackage(2, buffer);
        }
        /// <summary>
        /// 读取设备模式
        /// </summary>
        private void _SendReadModeCmd()
        {
            byte[] buffer = new byte[32];
            // Read requests use a code one below the reply code that the waiting method checks:
            // 0x13 here, and CMD_MODE 0x14 in the reply.
            buffer[0] = 0x13;
            _SendPackage(1, buffer);
        }
        /// <summary>
        /// 读取设备软件版本
        /// </summary>
        private void _SendReadVersionCmd()
        {
            byte[] buffer = new byte[32];
            // Answered by CMD_VER (0x11), whose four bytes become softversion.
            buffer[0] = 0x10;
            _SendPackage(1, buffer);
        }
        /// <summary>
        /// 读取Wi-Fi版本信息
        /// </summary>
        private void _SendReadWifiVersionCmd()
        {
            byte[] buffer = new byte[32];
            // Answered by CMD_WIFIVER (0xFD), one above this request code.
            buffer[0] = 0xFC;
            _SendPackage(1, buffer);
        }
        /// <summary>
        /// 发送背景数据更新命令 
        /// </summary>
        private void _SendBKUpdateCmd()
        {
            byte[] buffer = new byte[32];
            buffer[0] = 0x16;
            _SendPackage(1, buffer);

        }
        /// <summary>
        /// 发送计数器清零命令
        /// </summary>
        private void _SendClearCntCmd()
        {
            byte[] buffer = new byte[32];
            buffer[0] = 0x17;
            _SendPackage(1, buffer);
        }
        /// <summary>
        /// 读取当前计数
        /// </summary>
        private void _SendReadCntCmd()
        {
            byte[] buffer = new byte[32];
            // Answered by CMD_CNT (0x19), which carries the count as a uint32.
            buffer[0] = 0x18;
            _SendPackage(1, buffer);
        }
        /// <summary>
        /// 发送设置检测距离命令
        /// </summary>
        /// <param name="range">大于1 m</param>
        private void _SendDetRangeCmd(double range)
        {
            byte[] buffer = new byte[32];
            buffer[0] = 0x1A;
            // The double is narrowed to a 4-byte float in machine byte order, so 0.1 is sent as
            // 0.100000001490116.
            byte[] bytes = BitConverter.GetBytes((float)range);
            Array.Copy(bytes, 0, buffer, 1, 4);
            _SendPackage(5, buffer);
        }
        /// <summary>
        /// 发送设置延时脱靶时间命令 
        /// </summary>
        /// <param name="time">0~1000ms</param>
        private void _SendSetTimeCmd(double time)
        {
            byte[] buffer = new byte[32];
            buffer[0] = 0x1B;
            // Same 5-byte shape as the range command: code 0x1B, then the time as a float.
            byte[] bytes = BitConverter.GetBytes((float)time);
            Array.Copy(bytes, 0, buffer, 1, 4);
            _SendPackage(5, buffer);
        }
        /// <summary>
        /// 发送方向检测宽度 
        /// </summary>
        /// <param name="width">输入CCD长度:0(40)/1(60)/2(重合)/3(相反)/4(60研究所)/5(应急过检测延时)
        /// 出CCD长度:1(60)/3(平行)/4(40研究所)</param>
        private void _SendSetWidthCmd(WidthMode width)
        {
            byte[] buffer = new byte[32];
            buffer[0] = 0x1C;
            // The enum value is sent as one byte, so only values 0 to 255 survive the cast.
            buffer[1] = (byte)width;
            _SendPackage(2, buffer);
        }
        private void _SendSetDManCmd(bool isOpen)
        {
            byte[] buffer = new byte[32];
            buffer[0] = 0x1D;
            if (isOpen)
                buffer[1] = 0x01;
            else
                buffer[1] = 0x00;
            _SendPackage(2, buffer);
        }
        private void _SendSetWidthCmd2(float width)
        {
            byte[] buffer = new byte[32];
            buffer[0] = 0x22;
            byte[] bytes = BitConverter.GetBytes(width);
            Array.Copy(bytes, 0, buffer, 1, 4);
            _SendPackage(5, buffer);
        }
        private void _SendSetDetDirectionCmd(WorkDirection direction)
        {
            byte[] buffer = new byte[32];
            buffer[0] = 0x20;
            buffer[1] = (byte)direction;
            _SendPackage(2, buffer);
        }
        private void _SendSetCorrelationCmd(Correlation col)
        {
            byte[] buffer = new byte[32];
            buffer[0] = 0x21;
            buffer[1] = (byte)col;
            _SendPackage(2, buffer);
        }
        /// <summary>
        /// 读系统参数
        /// </summary>
        private void _SendReadParamCmd()
        {
            byte[] buffer = new byte[32];
            // Answered by CMD_PARAM (0x1F) with the 34-byte layout that _ParsePackage decodes.
            buffer[0] = 0x1E;
            _SendPackage(1, buffer);
        }
        /// <summary>
        /// 设置配置信息
        /// </summary>
        /// <param name="param">ConfigParam</param>
        private void _SendSetConfigCmd(ConfigParam param)
        {
            // The payload spans bytes 0 to 49, and the last field ends at byte 49; the length
            // passed below is D_CMD_PARAM, whose value is 50.
            byte[] buffer = new byte[64];
            buffer[0] = 0x30;
            buffer[1] = param.rxChannelEn;
            buffer[2] = param.txChannelEn;
            byte[] bytes = BitConverter.GetBytes(param.startFreqConst);
            Array.Copy(bytes, 0, buffer, 3, 4);
            bytes = BitConverter.GetBytes(param.idleTimeConst);
            Array.Copy(bytes, 0, buffer, 7, 4);
            bytes = BitConverter.GetBytes(param.adcStartTimeConst);
            Array.Copy(bytes, 0, buffer, 11, 4);
            bytes = BitConverter.GetBytes(param.rampEndTime);
            Array.Copy(bytes, 0, buffer, 15, 4);
            bytes = BitConverter.GetBytes(param.freqSlopeConst);
            Array.Copy(bytes, 0, buffer, 19, 4);
            bytes = BitConverter.GetBytes(param.txStartTime);
            Array.Copy(bytes, 0, buffer, 23, 4);
            bytes = BitConverter.GetBytes(param.numAdcSamples);
            Array.Copy(bytes, 0, buffer, 27, 2);
            bytes = BitConverter.GetBytes(param.digOutSampleRate);
            Array.Copy(bytes, 0, buffer, 29, 2);
            bytes = BitConverter.GetBytes(param.rxGain);
            Array.Copy(bytes, 0, buffer, 31, 2);
            // txEnable is widened to short, and only the first of its two bytes is copied, which
            // on a little-endian machine is the low byte; _ParsePackage reads it back from the
            // same single byte.
            bytes = BitConverter.GetBytes((short)param.txEnable);
            Array.Copy(bytes, 0, buffer, 33, 1);
            bytes = BitConverter.GetBytes(param.numLoops);
            Array.Copy(bytes, 0, buffer, 34, 2);
            bytes = BitConverter.GetBytes(param.framePeriodicity);
            Array.Copy(bytes, 0, buffer, 36, 4);
            bytes = BitConverter.GetBytes(param.minRangeIndex);
            Array.Copy(bytes, 0, buffer, 40, 2);
            bytes = BitConverter.GetBytes(param.maxRangeIndex);
            Array.Copy(bytes, 0, buffer, 42, 2);
            bytes = BitConverter.GetBytes(param.thresholdScale);
            Array.Copy(bytes, 0, buffer, 44, 2);
            bytes = BitConverter.GetBytes(param.txOutPowerBackoffCode);
            Array.Copy(bytes, 0, buffer, 46, 4);
            _SendPackage(D_CMD_PARAM, buffer);
        }
        private void _SendReadConfigCmd()
        {
            byte[] buffer = new byte[64];
            // Answered by D_CMD_PARAM (0x32), which becomes a new Param object.
            buffer[0] = 0x31;
            _SendPackage(1, buffer);
        }
        private void _SendSetInfoTypeCmd(InfoType type)
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x33;
            buffer[1] = (byte)type;
            _SendPackage(2, buffer);
        }
        private void _SendSetInfoOutputCmd(bool output)
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x34;
            if (output)
                buffer[1] = 0x01;
            else
                buffer[1] = 0x00;
            _SendPackage(2, buffer);
        }
        private void _SendSetLowLimitCmd(int low)
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x37;
            // Code 0x37 followed by a 4-byte signed integer; 0x38 and 0x39 below carry the high
            // and alarm limits in the same way, and 0x3A reads all three back as D_CMD_DPARAM.
            byte[] bytes = BitConverter.GetBytes(low);
            Array.Copy(bytes, 0, buffer, 1, 4);
            _SendPackage(5, buffer);
        }
        private void _SendSetHighLimitCmd(int high)
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x38;
            byte[] bytes = BitConverter.GetBytes(high);
            Array.Copy(bytes, 0, buffer, 1, 4);
            _SendPackage(5, buffer);
        }
        private void _SendSetFALimitCmd(int limit)
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x39;
            byte[] bytes = BitConverter.GetBytes(limit);
            Array.Copy(bytes, 0, buffer, 1, 4);
            _SendPackage(5, buffer);
        }
        private void _SendReadLimitCmd()
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x3A;
            _SendPackage(1, buffer);
        }
        private void _SendDataIntervalCmd(ushort interval)
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x3C;
            // A ushort gives a 2-byte field, so the payload is 3 bytes.
            byte[] bytes = BitConverter.GetBytes(interval);
            Array.Copy(bytes, 0, buffer, 1, 2);
            _SendPackage(3, buffer);
        }
        private void _SendSetAdjustTimeCmd(AdjustTimeParam param)
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x40;
            byte[] bytes = BitConverter.GetBytes(param.cntm);
            Array.Copy(bytes, 0, buffer, 1, 2);
            bytes = BitConverter.GetBytes(param.cntn);
            Array.Copy(bytes, 0, buffer, 3, 2);
            bytes = BitConverter.GetBytes(param.trig_wait_time);
            Array.Copy(bytes, 0, buffer, 5, 2);
            bytes = BitConverter.GetBytes(param.cnt_leave_trigger);
            Array.Copy(bytes, 0, buffer, 7, 2);
            bytes = BitConverter.GetBytes(param.cnt_leave_antifall);
            Array.Copy(bytes, 0, buffer, 9, 2);
            // Length 0x0B = 11: the code byte plus five 2-byte fields, ending at byte 10.
            _SendPackage(0x0B, buffer);
        }
        private void _SendReadAdjustTimeCmd()
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x41;
            _SendPackage(1, buffer);
        }
        private void _SendUpdateHighLimitCmd()
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x44;
            // Fixed argument 0x01 after code 0x44; the low-limit update below uses code 0x47 with
            // the same byte.
            buffer[1] = 0x01;
            _SendPackage(2, buffer);
        }
        private void _SendUpdateLowLimitCmd()
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x47;
            buffer[1] = 0x01;
            _SendPackage(2, buffer);
        }
        private void _SendHighLowLimitCmd(ThresholdType type)
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x45;
            buffer[1] = (byte)type;
            _SendPackage(2, buffer);
        }
        private void _SendHighLowDataCmd(ushort[] data)
        {
            // 513 bytes: code 0x46 plus 256 two-byte values. data must hold at least 256 entries
            // or the indexing throws, and entries past 256 are ignored; the framed packet is 518
            // bytes, under FRAMEMAXLEN.
            byte[] buffer = new byte[513];
            for (int i = 0; i < 256; ++i)
            {
                byte[] bytes = BitConverter.GetBytes(data[i]);
                Array.Copy(bytes, 0, buffer, 1 + i * 2, 2);
            }
            // The loop only writes bytes 1 to 512, so setting the code afterwards does not
            // overwrite anything.
            buffer[0] = 0x46;
            _SendPackage(buffer.Length, buffer);
        }
        private void _SendReadMemDataCmd(MemDataType type)
        {
            byte[] buffer = new byte[64];
            // Answered by D_MEM_DATA (0x49) carrying 256 values, which fill memData.
            buffer[0] = 0x48;
            buffer[1] = (byte)type;
            _SendPackage(2, buffer);
        }
        private void _SendSwitchDataCmd()
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x60;
            _SendPackage(1, buffer);
        }
        private void _SendSwitchTDataCmd()
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x61;
            _SendPackage(1, buffer);
        }
        private void _SendGetWiFiNameCmd()
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0xF4;
            _SendPackage(1, buffer);
        }
        private void _SendGetWiFiPswCmd()
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0xF5;
            _SendPackage(1, buffer);
        }
        private void _SendSetWiFiNameCmd(byte[] name)
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0xF2;
            // The name is copied after the code into a 64-byte buffer, so at most 63 bytes fit; a
            // longer name makes Array.Copy throw before anything is sent.
            Array.Copy(name, 0, buffer, 1, name.Length);
            _SendPackage(name.Length + 1, buffer);
        }
        private void _SendSetWiFiPswCmd(byte[] psw)
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0xF3;
            Array.Copy(psw, 0, buffer, 1, psw.Length);
            // Same 63-byte limit as the name.
            _SendPackage(psw.Length + 1, buffer);
        }
        private void _SendSetWiFiResetCmd()
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0xFB;
            _SendPackage(1, buffer);
        }
        private void _SendSetWiFiUpgradeCmd()
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0xFA;
            _SendPackage(1, buffer);
        }
        private void _SendSetTimeCalCmd(uint time)
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x6D;
            byte[] bytes = BitConverter.GetBytes(time);
            Array.Copy(bytes, 0, buffer, 1, 4);
            _SendPackage(5, buffer);
        }
        private void _SendReadTimeCalCmd()
        {
            byte[] buffer = new byte[64];
            // Answered by CMD_TIMECAL (0x6F), whose uint32 becomes timeCal.
            buffer[0] = 0x6E;
            _SendPackage(1, buffer);
        }
        private void _SendSetLeftWidthCmd(float width)
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x25;
            // The sign is flipped before sending; _ParsePackage flips it back when CMD_PARAM
            // returns the value.
            byte[] bytes = BitConverter.GetBytes(-width);
            Array.Copy(bytes, 0, buffer, 1, 4);
            _SendPackage(5, buffer);
        }
        private void _SendSetRightWidthCmd(float width)
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x26;
            byte[] bytes = BitConverter.GetBytes(width);
            Array.Copy(bytes, 0, buffer, 1, 4);
            _SendPackage(5, buffer);
        }
        private void _SendSetRodPosCmd(RodPos pos)
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x27;
            buffer[1] = (byte)pos;
            _SendPackage(2, buffer);
        }
        private void _SendSetSensitivityCmd(float s)
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x28;
            byte[] bytes = BitConverter.GetBytes(s);
            Array.Copy(bytes, 0, buffer, 1, 4);
            _SendPackage(5, buffer);
        }
        /// <summary>
        /// 设置特征分析起始距离
        /// </summary>
        /// <param name="r"></param>
        private void _SendSetDetRangeMinCmd(float r)
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x29;
            byte[] bytes = BitConverter.GetBytes(r);
            Array.Copy(bytes, 0, buffer, 1, 4);
            _SendPackage(5, buffer);
        }

        private void _SendStartTargetCmd()
        {
            byte[] buffer = new byte[64];
            // Start and stop share code 0x66 and differ only in the following byte: 1 to start and
            // 0 to stop.
            buffer[0] = 0x66;
            buffer[1] = 0x01;
            _SendPackage(2, buffer);
        }
        private void _SendStopTargetCmd()
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x66;
            buffer[1] = 0x00;
            _SendPackage(2, buffer);
        }
        private void _SendGetSNCmd()
        {
            byte[] buffer = new byte[64];
            // Answered by CMD_SN (0x85); the 0x86 request below is answered by CMD_MBSN (0x87).
            buffer[0] = 0x84;
            _SendPackage(1, buffer);

        }
        private void _SendGetMBSNCmd()
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x86;
            _SendPackage(1, buffer);

        }
        private void _SendEliminateFalseTargetsCmd()
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x16;
            _SendPackage(1, buffer);

        }
        private void _SendCancelEliminateCmd()
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x4A;
            _SendPackage(1, buffer);
        }
        private void _SendGetEliminateValueCmd()
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x4B;
            _SendPackage(1, buffer);

        }
        #endregion
        #region 属性
        /// <summary>
        /// Last speed from a CMD_RESULT reply; no other reply writes it.
        /// </summary>
        protected double volecity;
        public double Volecity
        {
            get { return volecity; }
        }
        //当前计数值.
        protected uint counter;
        public uint Counter
        {
            get { return counter; }
        }
        /// <summary>
        /// Written by both CMD_PARAM and CMD_RESULT replies.
        /// </summary>
        protected double range;
        public double Range
        {
            get { return range; }
        }
        /// <summary>
        /// Only ReadParameters refreshes this and the other parameter fields; SetFallTime and the
        /// other set methods send the new value but leave the stored one unchanged.
        /// </summary>
        protected double falltime;
        public double Falltime
        {
            get { return falltime; }
        }
        protected WidthMode width;
        public WidthMode Width
        {
            get { return width; }
        }
        protected float width2;
        public float Width2
        {
            get { return width2; }
        }
        protected bool isMan;
        public bool IsMan
        {
            get { return isMan; }
        }
        #endregion
        #region 获取服务器相关信息函数集

        /// <summary>
        /// 读系统软件版本号.
        /// </summary>
        /// <returns>版本号.</returns>
        public string GetSoftwareVersion()
        {
            // All blocking reads share this shape. cmdBytes is zeroed before sending, so a reply
            // code left from an earlier request is not taken as this answer. Each attempt waits
            // 3000 ms and retry > 2 stops the loop, so the request goes out three times and the call
            // can block for about 9 s.
            int retry = 0;
            cmdBytes = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendReadVersionCmd();
            while (true)
            {
                // The reply is checked before the timeout, so a reply that lands just as the wait
                // ends is still accepted.
                if (cmdBytes == CMD_VER)
                {
                    return softversion;
                }
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2)
                        break;
                    t.Begin();
                    _SendReadVersionCmd();
                }
                // Lets queued window messages run between checks; if the transport delivers data
                // through them, the reply could not arrive without this call.
                Application.DoEvents();
            }
            // Returns null after three unanswered attempts, while softversion keeps any value from
            // an earlier reply.
            return null;
        }
        protected string softversion;
        public string Softversion
        {
            get { return softversion; }
        }
        /// <summary>
        /// 读序列号.
        /// </summary>
        /// <returns>序列号.</returns>
        public string GetSN()
        {
            int retry = 0;
            // Waits on status rather than cmdBytes: the CMD_SN reply stores sn and then sets
            // status to S_OK. An S_ERROR reply ends the wait with null.
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendGetSNCmd();
            while (true)
            {
                if (status == S_OK)
                {
                    return sn;
                }
                if (status == S_ERROR) break;
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2)
                        break;
                    t.Begin();
                    _SendGetSNCmd();
                }
                Application.DoEvents();
            }
            return null;
        }
        /// <summary>
        /// 读主板序列号.
        /// </summary>
        /// <returns>主板序列号.</returns>
        public string GetMBSN()
        {
            int retry = 0;
            // Same as GetSN, with the CMD_MBSN reply filling mbsn.
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendGetMBSNCmd();
            while (true)
            {
                if (status == S_OK)
                {
                    return mbsn;
                }
                if (status == S_ERROR) break;
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2)
                        break;
                    t.Begin();
                    _SendGetMBSNCmd();
                }
                Application.DoEvents();
            }
            return null;
        }
        /// <summary>
        /// 序列号
        /// </summary>
        protected string sn;
        public string SN
        {
            get { return sn; }
        }
        /// <summary>
        /// 系统主板序列号
        /// </summary>
        protected string mbsn;
        public string MBSN
        {
            get { return mbsn; }
        }
        /// <summary>
        /// 读Wi-Fi版本号.
        /// </summary>
        /// <returns>版本号.</returns>
        public string GetWifiVersion()
        {
            int retry = 0;
            // Only the CMD_WIFIVER code ends this wait early; there is no check on status.
            cmdBytes = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendReadWifiVersionCmd();
            while (true)
            {
                if (cmdBytes == CMD_WIFIVER)
                {
                    return wifiversion;
                }
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendReadWifiVersionCmd();
                }
                Application.DoEvents();
            }
            return null;
        }
        protected string wifiversion;
        public string Wifiversion
        {
            get { return wifiversion; }
        }
        #endregion

        #region 设备控制函数集

        /// <summary>
        /// 设置工作模式:工程、信号处理、自动采数、自动处理.
        /// </summary>
        /// <param name="mode">WorkMode.</param>
        public bool SetWorkMode(WorkMode mode)
        {
            // Set methods wait on status: S_OK gives true, S_ERROR gives false at once, and three
            // timeouts also give false. The mode field is not changed here; ReadWorkMode reads it
            // back.
            status = 0;
            int retry = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendModeCmd(mode);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (status == S_ERROR) break;
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendModeCmd(mode);
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// 设置Wi-Fi账号
        /// </summary>
        /// <param name="name">ascii string(both zh and en)</param>
        /// <returns></returns>
        public bool SetWiFIName(string name)
        {
            status = 0;
            // Sends once and returns true without waiting for a reply. The text is encoded with
            // Encoding.Default, so the byte count, and with it the 63-byte limit, depend on the
            // system code page.
            byte[] buffer = System.Text.Encoding.Default.GetBytes(name);
            _SendSetWiFiNameCmd(buffer);
            return true;
        }
        /// <summary>
        /// 设置Wi-Fi密码
        /// </summary>
        /// <param name="psw">ascii(both zh and en)</param>
        /// <returns></returns>
        public bool SetWiFIPassword(string psw)
        {
            status = 0;
            byte[] buffer = System.Text.Encoding.Default.GetBytes(psw);
            _SendSetWiFiPswCmd(buffer);
            return true;
        }
        /// <summary>
        /// 重置Wi-Fi
        /// </summary>
        /// <returns></returns>
        public bool ResetWiFI()
        {
            // Sends once and returns true without waiting for a reply, like the Wi-Fi name and
            // password setters.
            status = 0;
            _SendSetWiFiResetCmd();
            return true;
        }
        public bool SetWiFIUpgradeReady()
        {
            _SendSetWiFiUpgradeCmd();
            return true;
        }
        /// <summary>
        /// 计时器校验
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool SetTimeCal(uint time)
        {
            // The stored timeCal field is not changed here; GetTimeCal reads the value through a
            // separate CMD_TIMECAL request.
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendSetTimeCalCmd(time);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (status == S_ERROR) break;
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendSetTimeCalCmd(time);
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// Returns 0 when no reply comes, which a caller cannot tell apart from a stored value of
        /// 0.
        /// </summary>
        public uint GetTimeCal()
        {
            int retry = 0;
            cmdBytes = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendReadTimeCalCmd();
            while (true)
            {

                if (cmdBytes == CMD_TIMECAL)
                {
                    return timeCal;
                }
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2)
                        break;
                    t.Begin();
                    _SendReadTimeCalCmd();
                }
                Application.DoEvents();
            }
            return 0;
        }
        /// <summary>
        /// 背景更新.
        /// </summary>
        public bool UpdateBK()
        {
            status = 0;
            int retry = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendBKUpdateCmd();
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (status == S_ERROR) break;
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendBKUpdateCmd();
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// 清零.
        /// </summary>
        public bool ClearCounter()
        {
            // The counter field keeps its old value; call ReadCounter to see the cleared count.
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendClearCntCmd();
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (status == S_ERROR) break;
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendClearCntCmd();
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// 设置服务器检测距离.
        /// </summary>
        /// <param name="range">range</param>
        /// <returns>True or False.</returns>
        public bool SetDetectRange(double range)
        {
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendDetRangeCmd(range);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (status == S_ERROR) break;
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendDetRangeCmd(range);
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// 设置延时脱靶时间.
        /// </summary>
        /// <param name="time">time</param>
        /// <returns>True or False.</returns>
        public bool SetFallTime(double time)
        {
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendSetTimeCmd(time);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (status == S_ERROR) break;
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendSetTimeCmd(time);
                }
                Application.DoEvents();
            }
            return false;
        }

        /// <summary>
        /// isMan is sent as one byte, 1 or 0; IsMan reflects the change only after ReadParameters.
        /// </summary>
        public bool SetDiffMan(bool isMan)
        {
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendSetDManCmd(isMan);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (status == S_ERROR) break;
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendSetDManCmd(isMan);
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// Filled from byte 11 of a CMD_PARAM reply.
        /// </summary>
        protected WorkDirection detDirection;
        public WorkDirection DetDirection
        {
            get { return detDirection; }
        }
        /// <summary>
        ///设置检测方向
        /// </summary>
        /// <param name="direction">WorkDirection.</param>
        public bool SetDetDirection(WorkDirection direction)
        {
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendSetDetDirectionCmd(direction);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (status == S_ERROR) break;
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendSetDetDirectionCmd(direction);
                }
                Application.DoEvents();
            }
            return false;
        }
        protected Correlation correlation;
        public Correlation Correlation
        {
            get { return correlation; }
        }
        /// <summary>
        ///设置相关性
        /// </summary>
        /// <param name="col">Correlation.</param>
        public bool SetCorrelation(Correlation col)
        {
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendSetCorrelationCmd(col);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (status == S_ERROR) break;
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendSetCorrelationCmd(col);
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// 设置方向检测门限.
        /// </summary>
        /// <param name="width">WidthMode.</param>
        public bool SetWidth(WidthMode width)
        {
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendSetWidthCmd(width);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (status == S_ERROR) break;
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendSetWidthCmd(width);
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// 设置方向检测门限
        /// </summary>
        /// <param name="width"></param>
        /// <returns></returns>
        public bool SetWidth2(float width)
        {
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendSetWidthCmd2(width);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (status == S_ERROR) break;
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendSetWidthCmd2(width);
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// 设置左向检测宽度
        /// </summary>
        /// <param name="width"></param>
        /// <returns></returns>
        public bool SetLeftWidth(float width)
        {
            // Pass the positive width; the sign flip happens in _SendSetLeftWidthCmd.
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendSetLeftWidthCmd(width);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (status == S_ERROR) break;
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendSetLeftWidthCmd(width);
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// 设置右向检测宽度
        /// </summary>
        /// <param name="width"></param>
        /// <returns></returns>
        public bool SetRightWidth(float width)
        {
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendSetRightWidthCmd(width);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (status == S_ERROR) break;
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendSetRightWidthCmd(width);
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// 设置架杆放置位置以优化水平方向的性能
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public bool SetRodPos(RodPos pos)
        {
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendSetRodPosCmd(pos);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (status == S_ERROR) break;
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendSetRodPosCmd(pos);
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// 设置灵敏度
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public bool SetSensitivity(float s)
        {
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendSetSensitivityCmd(s);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (status == S_ERROR) break;
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendSetSensitivityCmd(s);
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// 设置特征分析起始距离
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public bool setdetectRangeMin(float range)
        {
            // Code 0x29; DetMinRange shows the new value only after ReadParameters, from bytes 17
            // to 20 of the reply.
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendSetDetRangeMinCmd(range);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (status == S_ERROR) break;
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendSetDetRangeMinCmd(range);
                }
                Application.DoEvents();
            }
            return false;
        }
        #endregion


        #region 参数属性
        /// <summary>
        /// 检测范围（m）
        /// </summary>
        protected float _detMinRange;
        public float DetMinRange
        {
            get { return _detMinRange; }
        }
        // 规一左方向距离检测起始值
        protected float _leftRange;
        public float LeftRange
        {
            get { return _leftRange; }
        }
        // 规一右方向距离检测起始值
        protected float _rightRange;
        public float RightRange
        {
            get { return _rightRange; }
        }
        //检测灵敏度
        protected float _sensitivity;
        public float Sensitivity
        {
            get { return _sensitivity; }
        }
        /// <summary>
        /// 安放架杆位置
        /// </summary>
        protected RodPos _rodPos;
        public RodPos RodPos
        {
            get { return _rodPos; }
        }

        /// <summary>
        /// 获取计数.
        /// </summary>
        /// <returns>计数.</returns>
        public bool ReadCounter()
        {
            // Returns only whether a CMD_CNT reply came; the number itself is then read from
            // Counter. A CMD_RESULT reply also updates counter but does not end this wait.
            int retry = 0;
            cmdBytes = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendReadCntCmd();
            while (true)
            {
                if (cmdBytes == CMD_CNT)
                {
                    return true;
                }
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendReadCntCmd();
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// 获取工作模式.
        /// </summary>
        /// <returns>工作模式.</returns>
        public bool ReadWorkMode()
        {
            // On true, the new mode is read from Mode.
            int retry = 0;
            cmdBytes = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendReadModeCmd();
            while (true)
            {
                if (cmdBytes == CMD_MODE)
                {
                    return true;
                }
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendReadModeCmd();
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// 获取通用参数.
        /// </summary>
        /// <returns>True or False.</returns>
        public bool ReadParameters()
        {
            // On true, Range, Falltime, Width, IsMan, DetDirection, Correlation, Width2,
            // DetMinRange, LeftRange, RightRange, Sensitivity and RodPos were all set from one
            // reply.
            int retry = 0;
            cmdBytes = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendReadParamCmd();
            while (true)
            {
                if (cmdBytes == CMD_PARAM)
                {
                    return true;
                }
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendReadParamCmd();
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// 开始传输目标数据.
        /// </summary>
        public bool StartTransTargets()
        {
            // Sends once without waiting; target frames then arrive as CMD_TARGET replies, and
            // each one replaces Targets.
            status = 0;
            _SendStartTargetCmd();
            return true;
        }
        /// <summary>
        /// 结束传输目标数据.
        /// </summary>
        public bool StopTransTargets()
        {
            status = 0;
            _SendStopTargetCmd();
            // Clearing the buffer indices drops any partial frame still in readBuf, so bytes from
            // a stream cut off mid-frame are not joined to the next reply.
            offset = 0;
            bytesRead = 0;
            bufSize = 0;
            return true;
        }
        /// <summary>
        /// 剔除虚假车.
        /// </summary>
        public bool EliminateFalseTargets()
        {
            status = 0;
            int retry = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendEliminateFalseTargetsCmd();
            status = 0;
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (status == S_ERROR) return false;
                // Each attempt here waits 7000 instead of 3000, so three attempts can take about
                // 21 s; an S_ERROR reply returns false at once.
                if (t.End(7000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendEliminateFalseTargetsCmd();
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// 取消剔除虚假车.
        /// </summary>
        public bool CancelEliminateTargets()
        {
            status = 0;
            int retry = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendCancelEliminateCmd();
            status = 0;
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (status == S_ERROR) return false;
                if (t.End(7000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendCancelEliminateCmd();
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// Sends the 0x4B request and returns true at once without waiting for any reply.
        /// </summary>
        public bool GetEliminateTargets()
        {
            status = 0;
            _SendGetEliminateValueCmd();
            return true;
        }
        /// <summary>
        /// Same buffer reset as in StopTransTargets, without sending anything.
        /// </summary>
        public void ResetBuffer()
        {
            offset = 0;
            bytesRead = 0;
            bufSize = 0;
        }
        /// <summary>
        /// Sends the 50-byte configuration once and returns true without waiting for S_OK or
        /// D_CFG_FAIL; status is zeroed first so the caller can poll Status for the answer.
        /// </summary>
        public bool Debug_SetParameters(ConfigParam parm)
        {
            status = 0;
            _SendSetConfigCmd(parm);
            return true;
        }
        /// <summary>
        /// On true, Param holds a new ConfigParam built from the reply.
        /// </summary>
        public bool Debug_ReadParameters()
        {
            int retry = 0;
            cmdBytes = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendReadConfigCmd();
            while (true)
            {
                if (cmdBytes == D_CMD_PARAM)
                {
                    return true;
                }
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendReadConfigCmd();
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// Only S_OK ends this wait early, and no status check stops it on S_ERROR, so a refusal
        /// returns false after the three timeouts; the same holds for the other Debug_Set methods
        /// that wait.
        /// </summary>
        public bool Debug_SetAlarmLimit(int limit)
        {
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendSetFALimitCmd(limit);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendSetFALimitCmd(limit);
                }
                Application.DoEvents();
            }
            return false;
        }
        public bool Debug_SetLowLimit(int limit)
        {
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendSetLowLimitCmd(limit);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendSetLowLimitCmd(limit);
                }
                Application.DoEvents();
            }
            return false;
        }
        public bool Debug_SetHighLimit(int limit)
        {
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendSetHighLimitCmd(limit);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendSetHighLimitCmd(limit);
                }
                Application.DoEvents();
            }
            return false;
        }
        public bool Debug_SetInfoType(InfoType type)
        {
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendSetInfoTypeCmd(type);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendSetInfoTypeCmd(type);
                }
                Application.DoEvents();
            }
            return false;
        }
        public bool Debug_SetInfoOutput(bool isOut)
        {
            // Sends once; cmdBytes is zeroed so the caller can watch it for the next reply code.
            cmdBytes = 0;
            _SendSetInfoOutputCmd(isOut);
            return true;
        }
        public bool Debug_ReadLimit()
        {
            // On true, LowLimit, HighLimit and AlarmLimit all come from one D_CMD_DPARAM reply.
            cmdBytes = 0;
            int retry = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendReadLimitCmd();
            while (true)
            {
                if (cmdBytes == D_CMD_DPARAM)
                {
                    return true;
                }
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendReadLimitCmd();
                }
                Application.DoEvents();
            }
            return false;
        }
        public bool Debug_SetDataInterval(ushort interval)
        {
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendDataIntervalCmd(interval);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendDataIntervalCmd(interval);
                }
                Application.DoEvents();
            }
            return false;
        }
        public bool Debug_SetAdjustTimeParameters(AdjustTimeParam parm)
        {
            int retry = 0;
            status = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendSetAdjustTimeCmd(parm);
            while (true)
            {
                if (status == S_OK)
                {
                    return true;
                }
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendSetAdjustTimeCmd(parm);
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// On true, AdjustParam holds the five fields decoded from the reply.
        /// </summary>
        public bool Debug_ReadAdjustTimeParameters()
        {
            int retry = 0;
            cmdBytes = 0;
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            _SendReadAdjustTimeCmd();
            while (true)
            {
                if (cmdBytes == D_CMD_ADJUST_PARAM)
                {
                    return true;
                }
                if (t.End(3000))
                {
                    ++retry;
                    if (retry > 2) break;
                    t.Begin();
                    _SendReadAdjustTimeCmd();
                }
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// These Debug_Send methods send once and return true; any reply is seen only through
        /// cmdBytes and the stored fields.
        /// </summary>
        public bool Debug_SendUpdateHighLimitCmd()
        {
            cmdBytes = 0;
            _SendUpdateHighLimitCmd();
            return true;
        }
        public bool Debug_SendUpdateLowLimitCmd()
        {
            cmdBytes = 0;
            _SendUpdateLowLimitCmd();
            return true;
        }
        public bool Debug_SendHighLowLimitCmd(ThresholdType type)
        {
            cmdBytes = 0;
            _SendHighLowLimitCmd(type);
            return true;
        }
        public bool Debug_SendHighLowDataCmd(ushort[] data)
        {
            cmdBytes = 0;
            _SendHighLowDataCmd(data);
            return true;
        }
        public bool Debug_SendReadMemDataCmd(MemDataType type)
        {
            cmdBytes = 0;
            // memData is zeroed first, so entries that a shorter D_MEM_DATA reply does not reach
            // read as 0. The array object stays the same, so a reference taken from MemData sees
            // the new values.
            for (int i = 0; i < memData.Length; i++)
            {
                memData[i] = 0;
            }
            _SendReadMemDataCmd(type);
            return true;
        }
        public bool Debug_SendSwitchDataCmd()
        {
            cmdBytes = 0;
            _SendSwitchDataCmd();
            return true;
        }
        public bool Debug_SendSwitchTDataCmd()
        {
            cmdBytes = 0;
            _SendSwitchTDataCmd();
            return true;
        }
        /// <summary>
        /// 创建数据记录文件
        /// </summary>
        /// <returns>1成功, -1失败</returns>
        public int CreateDataFile()
        {
            try
            {
                // The file is named from the local time to the second and created in the working
                // directory; two calls within the same second use the same name, and File.Create
                // overwrites the first file.
                string fileName = string.Format("{0}_log.dat", DateTime.Now.ToString("yyyyMMdd-HHmmss"));
                // From here on, ReceiveData records every raw chunk before the frame checks.
                bin_sw = new BinaryWriter(File.Create(fileName));
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "File Error");
                return -1;
            }
            return 1;
        }
        public int CloseDataFile()
        {
            // bin_sw must be open, since Close on a null writer throws NullReferenceException.
            bin_sw.Close();
            bin_sw = null;
            return 1;
        }
        protected WorkMode mode;
        public WorkMode Mode
        {
            get { return mode; }
        }
        protected ConfigParam param;
        public ConfigParam Param
        {
            get { return param; }
        }

        /// <summary>
        /// Replaced by a new array on each D_CMD_FFT reply.
        /// </summary>
        protected byte[] fftData;
        public byte[] FFTData
        {
            get { return fftData; }
        }
        protected InfoData data;

        public InfoData Data
        {
            get { return data; }
        }
        protected int lowLimit;
        public int LowLimit
        {
            get { return lowLimit; }
        }
        protected int highLimit;
        public int HighLimit
        {
            get { return highLimit; }
        }
        protected int alarmLimit;
        public int AlarmLimit
        {
            get { return alarmLimit; }
        }
        protected AdjustTimeParam adjustParam;
        public AdjustTimeParam AdjustParam
        {
            get { return adjustParam; }
        }

        /// <summary>
        /// Fixed at 256 entries, matching the 256 values sent by _SendHighLowDataCmd and read from
        /// D_MEM_DATA.
        /// </summary>
        protected ushort[] memData = new ushort[256];
        public ushort[] MemData
        {
            get { return memData; }
        }
        protected uint timeCal;
        public uint TimeCal
        {
            get { return timeCal; }
        }

        protected targetContent[] targets;
        public targetContent[] Targets
        {
            get
            {
                return targets;
            }
        }
        /// <summary>
        /// Optional array set by callers; entry i receives the raw position of the i-th target of
        /// each CMD_TARGET reply.
        /// </summary>
        protected Target[] aTarget;
        public Target[] ATarget
        {
            get { return aTarget; }
            set { aTarget = value; }
        }
        /// <summary>
        /// Count decoded from the last CMD_TARGET reply, after the caps applied in _ParsePackage.
        /// </summary>
        protected int targetsCnt;//有效目标个数 
        #endregion
        /// <summary>
        /// Records appended to log_rec since the last SendReadLogCmd.
        /// </summary>
        protected int log_cnt;//日志记录个数
        public int Log_Cnt
        {
            get { return log_cnt; }
        }
        protected IList<string> log_rec = new List<string>();
        public IList<string> Log_Rec
        {
            get { return log_rec; }
        }
        /// <summary>
        /// Both numbers go low byte first and are cut to 16 bits, so a startFrame of 300 is sent as
        /// 0x2C 0x01.
        /// </summary>
        private void _SendReadLogCmd(int startFrame, int size)
        {
            byte[] buffer = new byte[32];
            buffer[0] = 0x70;
            buffer[1] = (byte)(startFrame & 255);//Low
            buffer[2] = (byte)((startFrame >> 8) & 255);//High
            buffer[3] = (byte)(size & 255);
            buffer[4] = (byte)((size >> 8) & 255);
            _SendPackage(5, buffer);
        }

        public bool SendReadLogCmd(int startFrame, int size)
        {
            int sendCount = 0;
            // Clamps the count so startFrame plus count stays at most 65535: startFrame 65500 with
            // size 100 sends 35, and startFrame 100 with size 50 sends 50.
            if ((65535 - startFrame) > size)
            {
                sendCount = size;
            }
            else
            {
                sendCount = 65535 - startFrame;
            }
            // The list is emptied before the request, so CMD_LOG frames that arrive afterwards
            // build a fresh list; Log_Cnt can be polled as records arrive.
            status = 0;
            log_cnt = 0;
            log_rec.Clear();
            _SendReadLogCmd(startFrame, sendCount);
            return true;
        }

        /// <summary>
        /// Turns one 16-byte record into text of the form index$time-component$message, with the
        /// index padded to five digits, so 42 becomes 00042.
        /// </summary>
        protected static string ParaseLog(byte[] buf)
        {
            string msg = "Error Record!";
            int nLength = buf.Length;
            // Shorter input gives the fixed error text; _ParsePackage always passes exactly 16
            // bytes.
            if (nLength < 16)//2+4+1+1+1+1+2+4=16bytes
            {
                return msg;
            }
            ushort nIndex = BitConverter.ToUInt16(buf, 0);//两字节的ID
            uint STime = BitConverter.ToUInt32(buf, 2);//四字节的时间

            // The seventh byte is multiplied by ten for display, so 2 is shown as 20.
            int Component = buf[6] * 10;//第7字节，判断主引擎还是20GHz
            int nType = buf[7];
            int D1 = buf[8];
            int D2 = buf[9];
            int D3 = BitConverter.ToUInt16(buf, 10);
            uint D4 = BitConverter.ToUInt32(buf, 12);

            // The time field counts seconds from this fixed start, so a value of 86400 shows as
            // the next day at 00:00:00.
            DateTime dt = new DateTime(2018, 01, 01, 00, 00, 00);
            DateTime dt1 = dt.AddSeconds(STime);
            String dtStr = dt1.ToString("yyyy-MM-dd HH:mm:ss");

            switch (nType)
            {
                case 0x01:
                    // D4 holds the version with its highest byte first: 0x0102030A prints as
                    // 1.2.3.10.
                    msg = String.Format("{0:D5}${1}-{2}$设备开机 软件版本：{3}.{4}.{5}.{6} D1={7} D2={8} D3={9}", nIndex, dtStr, Component, (D4 >> 24), ((D4 >> 16)&0xFF), ((D4 >> 8)&0xFF), (D4 & 0xFF), D1, D2, D3);
                    break;
                case 0x02:
                    msg = String.Format("{0:D5}${1}-{2}$背景更新 更新标志：{3} D2={4} D3={5} D4={6}", nIndex, dtStr, Component, D1, D2, D3, D4);
                    break;
                case 0x03:
                    int HighBooth, LowBooth;
                    // D4 splits into a high and a low 16-bit half.
                    HighBooth = (int)(D4 >> 16) & 0xFFFF;
                    LowBooth = (int)(D4 & 0xFFFF);
                    msg = String.Format("{0:D5}${1}-{2}$参数设置：{3},{4},{5},{6},{7}", nIndex, dtStr, Component, D1, D2, D3, HighBooth, LowBooth);
                    break;
                case 0x04:
                    // The count printed is the whole 32-bit D4.
                    msg = String.Format("{0:D5}${1}-{2}$有车 当前计数：{3} D1={4} D2={5} D3={6}", nIndex, dtStr, Component, D4, D1, D2, D3);
                    break;
                case 0x05:
                    msg = String.Format("{0:D5}${1}-{2}$无车 当前计数：{3} D1={4} D2={5} D3={6}", nIndex, dtStr, Component, D4, D1, D2, D3);
                    break;
                case 0x06:
                    msg = String.Format("{0:D5}${1}-{2}$软件复位 D1={3} D2={4} D3={5} D4={6}", nIndex, dtStr, Component, D1, D2, D3, D4);
                    break;
                case 0x07:
                    msg = String.Format("{0:D5}${1}-{2}$系数存储：{3}  D1={4} D2={5}  D4={6}", nIndex, dtStr, Component, D3, D1, D2, D4);
                    break;
                case 0x08:
                case 0x09:
                case 0x0A:
                case 0x0B:
                case 0x0C:
                case 0x0D:
                case 0x0E:
                case 0x0F:
                case 0x10:
                case 0x11:
                case 0x12:
                case 0x13:
                case 0x14:
                case 0x15:
                case 0x16:
                    // Types 0x08 to 0x16 each cover four frequency points: type 0x0A starts at
                    // (0x0A - 0x08) × 4 = 8 and prints points 8 to 11, and the last type, 0x16,
                    // covers points 56 to 59.
                    int Frequency = (nType - 0x08) * 4;
                    // The first point's value is D1 plus 256 × D2, so D1 = 0x10 and D2 = 0x01 give
                    // 272; the third and fourth points are the low and high halves of D4.
                    int Locate1 = D1 + D2 * 256;
                    int Locate2 = D3;
                    int Locate3 = (int)(D4 & 0xFFFF);
                    int Locate4 = (int)(D4 >> 16) & 0xFFFF;

                    msg = String.Format("{0:D5}${1}-{2}$背景大小：频点{3}:[{4}], 频点{5}:[{6}], 频点{7}:[{8}], 频点{9}:[{10}]", nIndex, dtStr, Component, Frequency, Locate1,
                           (Frequency+1), Locate2, (Frequency+2), Locate3, (Frequency + 3), Locate4);
                    break;
                default:
                    // Unknown types print every raw field, type included.
                    msg = String.Format("{0:D5}${1}-{2}$其他：type={3},D1={4},D2={5},D3={6},D4={7}", nIndex, dtStr, Component, nType,D1,D2,D3,D4);
                    break;
            }

            return msg;
        }

    }
}
