using System;
using System.IO.Ports;
using System.Threading;

namespace ETC79GHz
{
    /// <summary>
    /// The radar link over a serial port. A reader thread of its own hands arriving bytes to the
    /// receive side, since Mono's SerialPort never raises DataReceived.
    /// </summary>
    class CommSerial : CommInterface
    {
        /// <summary>
        /// The unit's baud rate.
        /// </summary>
        public const int BAUDRATE = 115200;
        private SerialPort port;
        private Thread reader;

        public string PortName
        {
            get { return port == null ? null : port.PortName; }
        }

        protected override void _SendData(byte[] data, int size)
        {
            port.Write(data, 0, size);
        }

        protected override void _GetData(byte[] data, int size)
        {
            int n = 0;
            while (n < size)
                n += port.Read(data, n, size - n);
        }

        protected override int _GetDataSize()
        {
            return port.BytesToRead;
        }

        public override bool AutoConnection()
        {
            foreach (string name in SerialPort.GetPortNames())
            {
                port = new SerialPort(name, BAUDRATE);
                try
                {
                    port.Open();
                }
                catch (Exception)
                {
                    port = null;
                    continue;
                }
                reader = new Thread(ReadLoop);
                reader.IsBackground = true;
                reader.Start(port);
                if (GetSoftwareVersion() != null)
                    return true;
                DisConnection();
            }
            return false;
        }

        public override void DisConnection()
        {
            SerialPort p = port;
            port = null;
            if (p != null)
            {
                p.Close();
                reader.Join();
            }
        }

        private void ReadLoop(object p)
        {
            SerialPort sp = (SerialPort)p;
            try
            {
                while (sp.IsOpen)
                {
                    if (sp.BytesToRead > 0)
                        ReceiveData();
                    else
                        Thread.Sleep(2);
                }
            }
            catch (Exception)
            {
                // The port was closed under the reader.
            }
        }
    }
}
