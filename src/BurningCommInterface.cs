/*
 * Builds and sends the commands of a byte-framed burning protocol over an abstract transport and
 * waits for replies. The base class builds each frame and passes it to _SendData. BurningSerial
 * carries the frames over a SerialPort and adds a break-signal reset and a polling wait. Where the
 * checksum is computed, it goes at index 3 and is the low 8 bits of the sum of every byte after
 * it. Because _SendData empties the input buffer before each write, a reply must be read with
 * ReadStatus before the next command is sent.
 */
using System.IO.Ports;
using System;
using System.Windows.Forms;

namespace ETC79GHz
{
    /// <summary>
    /// Wraps an int so that single bits can be read and set by index. For example, Bits 5 makes
    /// this[0] and this[2] true, and setting this[1] makes Bits 7. C# masks a 32-bit shift count to
    /// its low five bits, so index 32 addresses bit 0.
    /// </summary>
    public struct IntBits
    {
        private int bits;
        public IntBits(int value)
        {
            bits = value;
        }
        public int Bits
        {
            get { return this.bits; }
            set { this.bits = value; }
        }
        public bool this[int index]
        {
            get { return (Bits & (1 << index)) != 0; }
            set
            {
                //value为true时置位，否则清零
                if (value)
                    Bits |= (1 << index);
                else
                    Bits &= ~(1 << index);
            }
        }
    }
    /*通信接口抽象类*/
    public abstract class BurningCommInterface
    {
        /// <summary>
        /// Default ReadStatus timeout in milliseconds. It is also used as a default parameter
        /// value, so it must stay a compile-time constant.
        /// </summary>
        protected const double G_DELAY = 300;//过延时300

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="size"></param>
        protected abstract void _SendData(byte[] data, int size);

        /// <summary>
        /// 读取可读数据大小
        /// </summary>
        /// <returns></returns>
        protected abstract int _GetDataSize();

        /// <summary>
        /// 读取指定长度数据
        /// </summary>
        /// <param name="len"></param>
        /// <returns></returns>
        protected abstract byte[] _GetData(int len);

        /// <summary>
        /// 发送复位命令
        /// </summary>
        public abstract void SendReadyCmd();

        /// <summary>
        /// 发送退出复位命令
        /// </summary>
        public abstract void SendOverCmd();

        /// <summary>
        /// 等待接受m个字符
        /// </summary>
        /// <param name="m"></param>
        /// <param name="timeout">ms</param>
        /// <returns></returns>
        public abstract bool ReadStatus(int m, double timeout = G_DELAY);

        /// <summary>
        /// 关闭串口
        /// </summary>
        public abstract void Close();

        /// <summary>
        /// Reports success without touching the transport; DisConnection likewise does nothing.
        /// </summary>
        public bool AutoConnection()
        {
            return true;
        }

        public void DisConnection()
        {
        }

        /// <summary>
        /// 获取版本信息
        /// </summary>
        public void SendVersionCmd()
        {
            byte[] data = new byte[] { 0XAA, 0X00, 0X03, 0X2F, 0X2F };
            _SendData(data, 5);
        }

        /// <summary>
        /// 擦除falsh空间
        /// </summary>
        public void SendEraseCmd()
        {
            byte[] data = new byte[] { 0XAA, 0X00, 0X03, 0X28, 0X28 };
            _SendData(data, 5);
        }

        /// <summary>
        /// 发送准备烧录函数
        /// </summary>
        /// <param name="len"></param>
        public void SendBurnReadyCmd(int len)
        {
            // Bytes 5 to 8 are overwritten below with len, most significant byte first, so len
            // 0x00012345 gives 00 01 23 45. The checksum is the low byte of the sum of the 17
            // bytes at indexes 4 to 20.
            byte[] data = new byte[] { 0xAA, 0X00, 0X13, 0X3D, 0X21, 0X00, 0X06, 0X4C, 0xC4, 0x00, 0x00, 0x00, 0x02,
                                       0X00, 0X00, 0X00, 0X04,0X00, 0X00, 0X00, 0X00 };
            data[5] = (byte)((len >> 24) & 0xff);
            data[6] = (byte)((len >> 16) & 0xff);
            data[7] = (byte)((len >> 8) & 0xff);
            data[8] = (byte)((len >> 0) & 0xff);
            int byte_sum = 0;
            for (int i = 0; i < 17; i++)
            {
                byte_sum += data[4 + i];
            }
            data[3] = (byte)(byte_sum & 0xff);
            _SendData(data, 21);
        }

        /// <summary>
        /// 关闭烧录函数
        /// </summary>
        public void SendCloseBurnCmd()
        {
            byte[] data = new byte[] { 0XAA, 0X00, 0X07, 0X26, 0X22, 0X00, 0X00, 0X00, 0X04 };
            _SendData(data, 9);
        }

        /// <summary>
        /// 关闭烧录函数
        /// </summary>
        public void SendCloseBurnCmd2()
        {
            // One byte with no header or checksum.
            byte[] data = new byte[] { 0XCC };
            _SendData(data, 1);
        }

        /// <summary>
        /// 烧写数据函数
        /// </summary>
        /// <param name="data"></param>
        /// <param name="len"></param>
        public void SendBurningCmd(byte[] data, int len)
        {
            // The header is 0xAA, 0x00, len plus 3, the checksum and 0x24, with data copied in
            // from index 5. len must not exceed 251, or Array.Copy runs past the 256-byte buffer.
            // With len 128, byte 2 is 131, the checksum covers indexes 4 to 132, and 133 bytes are
            // sent.
            byte[] buffer = new byte[256];
            /****计算字节数*/
            byte Nu = (byte)len; //对于长度位为len

            /****赋值头*/
            buffer[0] = 0xAA;
            buffer[1] = 0X00;
            buffer[2] = (byte)(Nu + 3);
            buffer[4] = 0X24;
            Array.Copy(data, 0, buffer, 5, len);
            int byte_sum = 0;
            for (int i = 0; i < Nu + 1; i++)
            {
                byte_sum += buffer[4 + i];
            }
            buffer[3] = (byte)(byte_sum & 0xff);
            _SendData(buffer, Nu + 5);//发送数据
        }

        /// <summary>
        /// 获取状态命令
        /// </summary>
        public void SendGetStatusCmd()
        {
            byte[] data = new byte[] { 0XAA, 0X00, 0X03, 0X23, 0X23 };
            _SendData(data, 5);
        }
    }

    class BurningSerial : BurningCommInterface
    {
        private SerialPort port;
        /// <summary>
        /// The port is used as given: this class never opens it, and Close closes it.
        /// </summary>
        public BurningSerial(SerialPort port)
        {
            this.port = port;
        }
        protected override void _SendData(byte[] data, int size)//调用的接口，发送数据
        {
            try
            {
                // Both buffers are emptied before every write, so any reply bytes not yet read are
                // lost. Exceptions are swallowed, so the caller gets no sign that a write failed.
                port.DiscardOutBuffer();//清除发送缓存区，并停止异步写入
                port.DiscardInBuffer();//清除端口的接受缓冲区的数据
                port.Write(data, 0, size);//调用系统函数发送数据
            }
            catch (System.Exception) { }
        }
        protected override int _GetDataSize()//获取数据数目
        {
            int size = 0;
            try
            {
                // Any exception leaves the size at 0, which ReadStatus treats as no data.
                size = port.BytesToRead;//获取缓存区数据
            }
            catch (System.Exception) { }
            return size;
        }
        protected override byte[] _GetData(int len)//获取指定长度数据
        {
            byte[] data = null;
            // Returns null when len is zero or negative. The count that Read returns is not
            // checked, so any bytes it does not deliver stay zero in the array.
            if (len > 0)
            {
                data = new byte[len];
                try
                {
                    port.Read(data, 0, len);
                }
                catch (System.Exception) { }
            }
            return data;
        }
        public override void Close()//关闭串口
        {
            port.Close();
        }
        public override void SendReadyCmd()
        {
            // Holds the line in break state and waits up to G_DELAY ms for 5 bytes, ignoring the
            // result. It then keeps the break for 300 ms more, releases it, and pauses 209 ms
            // before returning.
            port.BreakState = true;
            ReadStatus(5, G_DELAY);
            System.Threading.Thread.Sleep(300);
            port.BreakState = false;
            System.Threading.Thread.Sleep(209);
        }
        public override void SendOverCmd() { }

        public override bool ReadStatus(int m, double timeout = G_DELAY)
        {
            int count = 0;
            TimeOutWrapper timeOutWrapper = new TimeOutWrapper();
            timeOutWrapper.Begin();
            // Busy-polls. On a thread with a message loop it pumps window messages, so UI event
            // handlers can run inside this wait; on a worker thread it pumps none, since the X11
            // driver under Mono shares one display connection with the UI thread. On success every
            // buffered byte is consumed and discarded, not only m.
            while (true)
            {
                count = this._GetDataSize();
                if (count >= m)
                {
                    _GetData(count);
                    return true;
                }
                else if (timeOutWrapper.End(timeout))
                {
                    count = _GetDataSize();
                    if (count > 0)
                    {
                        _GetData(count);
                    }
                    return false; //timeout
                }
                if (Application.MessageLoop)
                    Application.DoEvents();
            }
        }
    }
}
