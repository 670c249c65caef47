using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;

namespace TORNEREL
{
    public class SerialPortEventArgs : EventArgs
    {
        public string ReceivedData { get; private set; } // Too read only;  can only be set when initializing class (which is set below);

        #region Constructors
        public SerialPortEventArgs(string data)
        {
            ReceivedData = data;
        }
        #endregion
    }

    public class ClassSerialPort
    {
        public event dataReceived DataReceived;
        #region Fields
        private SerialPort serialPort = new SerialPort();

        private int baudRate = 9600;
        private int dataBits = 8;
        private Handshake handshake = Handshake.None;
        private Parity parity = Parity.None;
        private string portName = "COM1";
        private StopBits stopBits = StopBits.One;

        private string tString = string.Empty;
        private string stx = "";
        private string etx = "\x04";    //CCRL D, comes after data
        #endregion

        #region Methods


        #region Public properties
        public int BaudRate { get { return baudRate; } set { baudRate = value; } }
        public int DataBits { get { return dataBits; } set { dataBits = value; } }
        public Handshake Handshake { get { return handshake; } set { handshake = value; } }
        public Parity Parity { get { return parity; } set { parity = value; } }
        public string PortName { get { return portName; } set { portName = value; } }
        public StopBits StopBits { get { return stopBits; } set { stopBits = value; } }
        public string STX { get { return stx; } set { stx = value; } }
        public string ETX { get { return etx; } set { etx = value; } }

        private int readTimeout = 1000;
        public int ReadTimeout { get { return readTimeout; } set { readTimeout = value; } }

        private int writeTimeout = 1000;
        public int WriteTimeout { get { return writeTimeout; } set { writeTimeout = value; } }
        #endregion

        public bool Open()
        {
            try
            {
                serialPort.BaudRate = baudRate;
                serialPort.DataBits = dataBits;
                serialPort.Handshake = handshake;
                serialPort.Parity = parity;
                serialPort.PortName = portName;
                serialPort.StopBits = stopBits;
                serialPort.ReadTimeout = readTimeout;
                serialPort.WriteTimeout = writeTimeout;
                serialPort.DataReceived += new SerialDataReceivedEventHandler(_serialPort_DataReceived);
                serialPort.Open();
            }
            catch (Exception ex)
            {
                return false;
            }
            try
            {
                serialPort.DtrEnable = true;
            }
            catch
            {}
            try
            {
                serialPort.RtsEnable = true;
            }
            catch
            {}
            return true;
        }

        public bool Send(byte[] data)
        {
            try
            {
                serialPort.Write(data, 0, data.Length);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public bool Send(string data)
        {
            try
            {
                serialPort.Write(data);
            }
            catch
            {
                return false;
            }
            return true;
        }

        private void _serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                byte[] byteData = new byte[serialPort.ReadBufferSize];       
                int count = serialPort.Read(byteData, 0, byteData.Length);

                tString = tString + System.Text.Encoding.Default.GetString(byteData, 0, count);
            }
            catch
            {
            }

            int loc = 0;

            // Let's find out if we have entire packets.
            while (tString.IndexOf(ETX) > -1)
            {
                // We found atleast 1, so...
                // get the length of the string
                loc = tString.IndexOf(ETX) + ETX.Length;

                // retrieve all the packets
                string temp = tString.Substring(0, loc);

                // "pop" them off the queue, for furhter parsing
                tString = tString.Substring(loc);

                // toss the STX char, they are not processed, not yet atleast...
                if (temp.StartsWith("\0" + STX))
                    temp = temp.Remove(0, 1);

                bool b = false;
                if (CVM.PosType == posType.TELBEVEX_Serial)
                    try
                    {
                        int n = Convert.ToInt32(temp[6]);
                        switch (n)
                        {
                            case 1: case 2: case 5: // Only receive Main Menu Head, SubMenu1 Head, SRSW Head Data, discard other data..
                                b = true;
                                break;
                            default:
                                break;
                        }
                    }
                    catch
                    { /*Do nothing because the packet is already trimmed up */}

                if (b == true)
                {
                    // Fire an event for this packet
                    if (DataReceived != null)
                    {
                        SerialPortEventArgs args = new SerialPortEventArgs(temp);
                        DataReceived(this, args);
                    }
                }
            }
        }

        public void Close()
        {
            serialPort.DataReceived -= new SerialDataReceivedEventHandler(_serialPort_DataReceived);
            serialPort.Close();
        }

        #endregion
    }
}
