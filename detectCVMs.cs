/*
 * Finds peer display units and main and backup utility servers on the local subnet by broadcasting
 * small UTF-8 XML packets over UDP, and keeps a table of the units that answered. Alongside it sit
 * a code-page table loader with a Chinese font, a byte-array message queue with recipe requests, a
 * device record struct and a holder of integer arrays. detectCVMs.Start works out this machine's
 * IP and mask from the adapter buffer, derives the broadcast address, prebuilds the request and
 * response packets, binds a UDP socket, starts a background receive thread and then broadcasts a
 * request. That thread parses every reply: it fills connectedDevices by device ID or records the
 * main or backup utility and the active server, clears entries on remove packets, answers requests
 * and can set the system clock. Stop closes the socket to end the thread, and the static
 * ThreadRunning flag gates every send.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Xml;
using System.Net;
using System.Net.Sockets;




namespace TORNEREL
{
    /// <summary>
    /// Nine public integer arrays; the constructor allocates none of them, so each stays null until
    /// a caller assigns it.
    /// </summary>
    public class orderpointerlist
    {
        public orderpointerlist()
        {
        }
        public int[] activeMatching;
        public int[] bumpedMatching;
        public int[] activeNonMatching;
        public int[] bumpedNonMatching;
        public int[] activeOrder;
        public int[] activeItem;
        public int[] bumpedOrder;
        public int[] bumpedItem;
        public int[] ordersOnHold;
    }


    /// <summary>
    /// Keeps one code-page lookup table and a Chinese font for the language in
    /// CVM.Options.Language; the table is rebuilt only when the code page number changes.
    /// </summary>
    class ClassCodePage
    {

        /// <summary>
        /// 65536 entries for the two Chinese pages and 256 for the others; for 1252 it is never
        /// filled from a file, so every entry stays zero.
        /// </summary>
        private int[] m_CodePage;
        /// <summary>
        /// Zero until the first load, so the first call always enters the load block of whichever
        /// branch is chosen.
        /// </summary>
        private int m_ActiveCodePage = 0;
        /// <summary>
        /// Recreated for either Chinese language on every load, even when the table is already
        /// current; stays null for Russian and English until ChineseFont is read.
        /// </summary>
        private Font m_ChineseFont = null;


        //---------------------------------------------------------------------------------------
        public ClassCodePage()
        {
            CopyFonts();                //  first copy fonts - OS may need them
            // Reads CVM.Options, so the options must be loaded before this class is constructed.
            LoadCodePageForCurrentLanguage();
        }




        //---------------------------------------------------------------------------------------
        public void Refresh()
        {
            // Call this after CVM.Options.Language or the item font settings change. The table is
            // re-read only when the page number differs, but for Chinese the font is rebuilt each
            // time, so a new size or style takes effect.
            LoadCodePageForCurrentLanguage();
        }



        //---------------------------------------------------------------------------------------
        private void LoadCodePageForCurrentLanguage()
        {
            // Each branch compares against m_ActiveCodePage first, so the file is read once per
            // change of page rather than on every Refresh.
            switch (CVM.Options.Language)
            {
                case (LanguageType.Simplified):
                    m_ChineseFont = new Font("SC_Song", CVM.Options.FontSizeForItems, CVM.Options.FontStyle);
                    if (m_ActiveCodePage != 936)
                    {
                        //  Code Page 936 is the Standard Windows Simplified Chinese Code Page.

                        m_ActiveCodePage = 936;                 // CP936 = GB1 (GB-1988 + GB 2312-80) - China (Mainland), Singapore
                        // One entry for every 16-bit value, so CP936.dat must hold at least 65536
                        // * 4 = 262144 bytes, or the read falls back to English.
                        m_CodePage = new int[65536];
                        // ReadCPFile builds its file name from m_ActiveCodePage, so the page
                        // number must be set before this call.
                        ReadCPFile();
                    }
                    break;

                case (LanguageType.Traditional):
                    m_ChineseFont = new Font("SC_Song", CVM.Options.FontSizeForItems, CVM.Options.FontStyle);
                    if (m_ActiveCodePage != 950)
                    {
                        //  Code Page 950 is the Standard Windows Traditional Chinese Code Page.

                        m_ActiveCodePage = 950;                 // CP950 = GB5 (BIG5) - Taiwan, Hong Kong
                        m_CodePage = new int[65536];
                        ReadCPFile();

                    }
                    break;

                case (LanguageType.Russian):
                    if (m_ActiveCodePage != 1251)
                    {

                        m_ActiveCodePage = 1251;
                        // Single-byte page: 256 entries, read from CP1251.dat.
                        m_CodePage = new int[256];
                        ReadCPFile();
                    }
                    break;

                case (LanguageType.English):
                // English and any language not listed above share this branch.
                default:
                    if (m_ActiveCodePage != 1252)
                    {
                        m_ActiveCodePage = 1252;
                        // No file is read for 1252, so the table stays 256 zeros.
                        m_CodePage = new int[256];
                    }
                    break;
            }
        }







        //---------------------------------------------------------------------------------------
        private void ReadCPFile()
        {
            // Reads m_CodePage.Length little-endian 32-bit integers from
            // AppPath\Fonts\CP<page>.dat; the array must already be allocated at the right size.
            try
            {
                FileStream fileOperate2 = new FileStream(CVM.Options.AppPath + "\\Fonts\\CP" + m_ActiveCodePage.ToString() + ".dat", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader pmReader = new System.IO.BinaryReader(fileOperate2);
                // A file shorter than the table makes ReadInt32 throw EndOfStreamException, which
                // lands in the catch; a longer file is read only up to the table size.
                for (int n = 0; n < m_CodePage.Length; n++)
                {
                    m_CodePage[n] = pmReader.ReadInt32();
                }
                pmReader.Close();
                fileOperate2.Close();
            }
            catch (Exception e)
            {
                // On any failure the object and the shared language option both fall back to
                // English page 1252 with an empty 256-entry table, so Number and Index agree with
                // each other; the option change is seen by the rest of the program too.
                CVM.Options.Language = LanguageType.English;
                m_ActiveCodePage = 1252;
                m_CodePage = new int[256];

                SharedSubs.LogError("Error Reading Code Page - " + e.ToString());
            }
        }



        //---------------------------------------------------------------------------------------
        private void CopyFonts()
        {
            // Fonts are copied only on Windows CE; on other platforms this method does nothing.
            if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                // Each font is copied only when missing from the system font folder, and a failed
                // copy is swallowed so construction carries on without it.
                if (!File.Exists(@"\Windows\Fonts\Arlrdbd.ttf"))
                {
                    try
                    {
                        File.Copy(CVM.Options.AppPath + @"\Fonts\Arlrdbd.ttf", @"\Windows\Fonts\Arlrdbd.ttf");
                    }
                    catch { }
                }

                if (!File.Exists(@"\Windows\Fonts\ArialBN.ttf"))
                {
                    try
                    {
                        // The source ArialNB.ttf is installed under the name ArialBN.ttf, and the
                        // existence check uses that destination name.
                        File.Copy(CVM.Options.AppPath + @"\Fonts\ArialNB.ttf", @"\Windows\Fonts\ArialBN.ttf");
                    }
                    catch { }
                }
                // Up to five attempts for SunFon.ttf. A pass that finds the file missing tries the
                // copy and then sleeps one second, whether the copy worked or not; once the file
                // exists the remaining passes do nothing. A successful first copy costs one second
                // and five failures cost five.
                for (int i = 0; i < 5; i++)
                {
                    if (!File.Exists(@"\Windows\Fonts\SunFon.ttf"))
                    {
                        try
                        {
                            File.Copy(CVM.Options.AppPath + @"\Fonts\SunFon.ttf", @"\Windows\Fonts\SunFon.ttf");
                        }
                        catch { }
                        Thread.Sleep(1000);
                    }
                }
            }
        }








        //---------------------------------------------------------------------------------------
        public int Number
        {
            // The active code page number: 936, 950, 1251 or 1252, and always 1252 after a failed
            // file read.
            get { return m_ActiveCodePage; }
        }

        //---------------------------------------------------------------------------------------
        public int[] Index
        {
            // Returns the live array, not a copy; a later load allocates a new array, so a caller
            // still holding the old reference keeps the old table.
            get { return m_CodePage; }
        }

        //---------------------------------------------------------------------------------------
        public Font ChineseFont
        {
            get
            {
                // Built on first use when no Chinese load has created one, with the same face,
                // size and style as the load path.
                if (m_ChineseFont == null)
                {
                    m_ChineseFont = new Font("SC_Song", CVM.Options.FontSizeForItems, CVM.Options.FontStyle);
                }

                return m_ChineseFont;
            }
        }


    } //  <<<--- End ClassCodePage




    /// <summary>
    /// Value type for one detected device. Assignments such as connectedDevices[i] = ReceivedDevice
    /// store copies, and a new instance has Connected false, strings null and numbers zero.
    /// </summary>
    public struct connecteddevicestructure
    {
        private Boolean bConnected;
        private string strIP;
        private string strPort;
        private string strNetworkGroupID;
        private string strDeviceID;
        private string strSubnetMask;
        private string strDeviceName;
        private string strFuncAs;
        private int nSpanLetter;
        private string strVersion;
        private posType enumPOSType;
        private bool bProdExpo;
        private enumProdFunction enum_ProdFunc;
        private string strMonitorName;

        public bool Connected
        {
            get { return bConnected; }
            set { bConnected = value; }
        }
        public string IP
        {
            get { return strIP; }
            set { strIP = value; }
        }
        public string Port
        {
            get { return strPort; }
            set { strPort = value; }
        }
        public string NetworkGroupID
        {
            get { return strNetworkGroupID; }
            set { strNetworkGroupID = value; }
        }
        public string DeviceID
        {
            get { return strDeviceID; }
            set { strDeviceID = value; }
        }
        public string SubnetMask
        {
            get { return strSubnetMask; }
            set { strSubnetMask = value; }
        }
        public string DeviceName
        {
            get { return strDeviceName; }
            set { strDeviceName = value; }
        }
        public string FuncAs
        {
            get { return strFuncAs; }
            set { strFuncAs = value; }
        }
        public int SpanLetter
        {
            get { return nSpanLetter; }
            set { nSpanLetter = value; }
        }
        public string Version
        {
            get { return strVersion; }
            set { strVersion = value; }
        }
        public posType POSType
        {
            get { return enumPOSType; }
            set { enumPOSType = value; }
        }
        public bool ProdExpo
        {
            get { return bProdExpo; }
            set { bProdExpo = value; }
        }
        public enumProdFunction ProdFunc
        {
            get { return enum_ProdFunc; }
            set { enum_ProdFunc = value; }
        }
        /// <summary>
        /// Derived from ProdFunc: the Expo, Prep and MgrExpo functions numbered 1, 2 or 3 map to
        /// that number, so Prep_2 gives 2; any other value gives 0.
        /// </summary>
        public int ProdGroup
        {
            get
            {
                int group = 0;

                switch (enum_ProdFunc)
                {
                    case enumProdFunction.Expo_1:
                    case enumProdFunction.Prep_1:
                    case enumProdFunction.MgrExpo_1:

                        group = 1;
                        break;

                    case enumProdFunction.Expo_2:
                    case enumProdFunction.Prep_2:
                    case enumProdFunction.MgrExpo_2:

                        group = 2;
                        break;

                    case enumProdFunction.Expo_3:
                    case enumProdFunction.Prep_3:
                    case enumProdFunction.MgrExpo_3:

                        group = 3;
                        break;

                    default:

                        group = 0;
                        break;
                }
                return group;
            }

        }
        public string MonitorName
        {
            get { return strMonitorName; }
            set { strMonitorName = value; }
        }
    }


    /// <summary>
    /// Owns the UDP discovery socket and the device tables it fills; the public readers run on the
    /// caller's thread, while udpRxThread writes the same fields.
    /// </summary>
    public class detectCVMs
    {
        private int m_nPort;
        /// <summary>
        /// Static, so every instance shares it. udpRxThread sets it true on entry and false on
        /// exit, Stop forces it false on timeout, and Start and all the send methods check it.
        /// </summary>
        private static bool m_bThreadRunning = false;

        /// <summary>
        /// One more than the MaxDevices passed to the constructor, because slot 0 stands for this
        /// device and remote devices use slots 1 upward.
        /// </summary>
        private int m_nMaxDevices;
        /// <summary>
        /// Indexed by the two-digit device ID of a response; the receive thread never writes slot
        /// 0.
        /// </summary>
        private connecteddevicestructure[] connectedDevices;

        /// <summary>
        /// Replaced as a whole by the latest response whose MyUtilityType is Main, and cleared by a
        /// matching remove packet.
        /// </summary>
        private connecteddevicestructure m_MainUtility;
        private connecteddevicestructure m_BackupUtility;
        private enumActiveServer m_ActiveServer;

        /// <summary>
        /// Set by Stop to end the receive loop. The loop checks it only between receives, so Stop
        /// also closes the socket to break a blocked receive.
        /// </summary>
        private bool m_bInterrupt = false;
        /// <summary>
        /// Subnet broadcast address on the device port m_nPort.
        /// </summary>
        private IPEndPoint AllCVMEndPoints;
        /// <summary>
        /// The same broadcast address on CONSTANT.PORT_UTILITY_UDP_DETECTION.
        /// </summary>
        private IPEndPoint AllUtilityEndPoints;

        /// <summary>
        /// The hello and response packets are built once per Start; the remove packet is rebuilt on
        /// each Remove call.
        /// </summary>
        private byte[] m_abytHelloBytes;
        private byte[] m_abytResponseBytes;
        /// <summary>
        /// The UTF-8 byte-order mark that XmlTextWriter with Encoding.UTF8 writes at the start of
        /// every packet built here; the receiver parses a packet as XML only when it begins with
        /// these bytes.
        /// </summary>
        private byte[] m_abytXmlSignature;
        private byte[] m_abytRemoveBytes;

        /// <summary>
        /// Held only while the listener thread is created and started.
        /// </summary>
        private Mutex workMutex;
        private Thread udpListenerThread;
        private Socket udpSocket;
        /// <summary>
        /// Local bind address: any interface, port m_nPort.
        /// </summary>
        private IPEndPoint ipe;



        //---------------------------------------------------------------------------------------
        public void ClearConnectedDevices()
        {
            // Drops every known device and both utilities by replacing them with default records
            // while keeping the table size; a running receive thread refills them from the next
            // responses.
            connectedDevices = new connecteddevicestructure[m_nMaxDevices];
            m_MainUtility = new connecteddevicestructure();
            m_BackupUtility = new connecteddevicestructure();
            m_ActiveServer = enumActiveServer.None;
        }


        //---------------------------------------------------------------------------------------
        public connecteddevicestructure[] ConnectedDevices
        {
            // Returns the live array, so later writes by the receive thread show through it.
            get { return this.connectedDevices; }
        }

        //---------------------------------------------------------------------------------------
        public connecteddevicestructure MainUtility
        {
            // Getting returns a copy of the struct; setting replaces the whole record.
            get { return this.m_MainUtility; }
            set { m_MainUtility = value; }
        }

        //---------------------------------------------------------------------------------------
        public connecteddevicestructure BackupUtility
        {
            get { return this.m_BackupUtility; }
            set { m_BackupUtility = value; }
        }

        //---------------------------------------------------------------------------------------
        public enumActiveServer ActiveServer
        {
            get { return this.m_ActiveServer; }
            set { this.m_ActiveServer = value; }
        }

        //---------------------------------------------------------------------------------------
        public string ActiveServerIP
        {
            // Returns the IP of the utility that ActiveServer names, or "None" for None or any
            // other value; a cleared utility record yields null. Setting has no effect, because
            // the value always follows ActiveServer.
            get
            {
                string nIP = "None";

                switch (m_ActiveServer)
                {
                    case enumActiveServer.Main:
                        nIP = m_MainUtility.IP;
                        break;

                    case enumActiveServer.Backup:
                        nIP = m_BackupUtility.IP;
                        break;

                }
                return nIP;
            }
            set
            {

            }
        }


        //---------------------------------------------------------------------------------------
        public bool ActiveServerConnected
        {
            // True only when ActiveServer is Main or Backup and that utility's record has
            // Connected set, which happens only when its response carried an IP element.
            get
            {

                bool bConnected = false;

                switch (m_ActiveServer)
                {
                    case enumActiveServer.Main:
                        bConnected = m_MainUtility.Connected;
                        break;

                    case enumActiveServer.Backup:
                        bConnected = m_BackupUtility.Connected;
                        break;

                }
                return bConnected;
            }

            set
            {
            }
        }


        //---------------------------------------------------------------------------------------
        public static bool ThreadRunning
        {
            get { return m_bThreadRunning; }
        }



        //---------------------------------------------------------------------------------------
        public detectCVMs(int MaxDevices)
        {
            m_bInterrupt = false;
            m_bThreadRunning = false;

            m_nMaxDevices = MaxDevices + 1;                     //  remember index 0 of connectedDevices is SELF

            // Every slot starts as a default record with Connected false.
            connectedDevices = new connecteddevicestructure[m_nMaxDevices];
            m_MainUtility = new connecteddevicestructure();
            m_BackupUtility = new connecteddevicestructure();
            m_ActiveServer = enumActiveServer.None;
        }



        //---------------------------------------------------------------------------------------
        public bool Start(int nPort)
        {
            // A running listener is stopped first, so the socket is rebuilt with the new port and
            // settings.
            if (m_bThreadRunning)
            {
                Stop();
            }

            if (!m_bThreadRunning)
            {
                m_nPort = nPort;

                // Overwritten below by the computed broadcast address.
                string sBroadcastAddr = CVM.Options.NetworkIP;

                //  Check if the KDS IP has been found, else use the 0 address to search for it.
                byte[] infoBuffer = API_GetMacAddress.GetAdapterInfo();
                // The adapter buffer is read as fixed 640-byte records; integer division drops any
                // partial record at the end.
                int nRecords = infoBuffer.Length / 640;
                bool IPfound = false;
                int p = 0;

                //  The following matches the IP address that the software IS trying to use.

                //  If the network IP setting is currently 0.0.0.0 this will find the correct address.
                if ((CVM.Options.NetworkIP == "0.0.0.0") | (nRecords == 1))
                {
                    // Takes the first adapter's IP string: 15 bytes at offset 432 with trailing
                    // NUL bytes removed. With a single adapter this always replaces the stored IP.
                    CVM.Options.NetworkIP = System.Text.Encoding.Default.GetString(infoBuffer, 432, 15).TrimEnd(new char[] { (char)0 });
                }
                //  This is the other network adapters on the PC (312 - adapter name, 432 - IP Address string, 448 - Subnet Mask string)
                for (p = 0; p < nRecords; p++)
                {
                    // Looks for the record whose IP equals the stored one and takes the subnet
                    // mask from the same record. For record 2 the IP is read at 2 * 640 + 432 =
                    // 1712 and the mask at 1728.
                    if (CVM.Options.NetworkIP == System.Text.Encoding.Default.GetString(infoBuffer, (p * 640) + 432, 15).TrimEnd(new char[] { (char)0 }))
                    {
                        IPfound = true;
                        CVM.Options.SubnetMask = System.Text.Encoding.Default.GetString(infoBuffer, (p * 640) + 448, 15).TrimEnd(new char[] { (char)0 });
                        break;
                    }

                }
                if (!IPfound)
                {
                    //  If the KDS IP was not matched when there are multiple NICS then reset the software to use the first NIC.

                    CVM.Options.NetworkIP = System.Text.Encoding.Default.GetString(infoBuffer, 432, 15).TrimEnd(new char[] { (char)0 });
                    CVM.Options.SubnetMask = System.Text.Encoding.Default.GetString(infoBuffer, 448, 15).TrimEnd(new char[] { (char)0 });

                    // The shared message box form is recreated if it was never made or has been
                    // closed. Start then carries on using the first adapter.
                    if (CVM.CVMMessageBox == null || CVM.CVMMessageBox.IsDisposed)
                    {
                        CVM.CVMMessageBox = new MessageBoxForm();
                    }
                    CVM.CVMMessageBox.ShowMessage("KDS Network Error", "This PC contains more than one network card. \r\nThe network address that the KDS is programmed to use is not valid. \r\nPlease select the correct Network IP from the KDS Advanced Programming menu.", 150, null);
                }
                // IPAddress.Parse throws FormatException if either stored string is not a valid
                // address, and Start does not catch it.
                IPAddress ipAddr = IPAddress.Parse(CVM.Options.NetworkIP);
                IPAddress ipNetmask = IPAddress.Parse(CVM.Options.SubnetMask);

                byte[] addressBytes = ipAddr.GetAddressBytes();
                byte[] maskBytes = ipNetmask.GetAddressBytes();

                byte[] broadcastAddr = new byte[addressBytes.Length];

                for (int i = 0; i < broadcastAddr.Length; i++)
                {
                    // Broadcast = address OR inverted mask, byte by byte, so only host bits are
                    // set. An address byte of 25 under a mask byte of 0 gives 25 | 255 = 255,
                    // while a byte of 1 under a mask byte of 255 gives 1 | 0 = 1.
                    broadcastAddr[i] = (byte)(addressBytes[i] | (maskBytes[i] ^ 255));
                }

                sBroadcastAddr = new IPAddress(broadcastAddr).ToString();

                AllCVMEndPoints = new IPEndPoint(IPAddress.Parse(sBroadcastAddr), m_nPort);
                AllUtilityEndPoints = new IPEndPoint(IPAddress.Parse(sBroadcastAddr), CONSTANT.PORT_UTILITY_UDP_DETECTION);        //  broadcast to the utility port

                // Both packets capture the options and port as they are now; the response carries
                // the NetworkIP and SubnetMask settled just above, so it must be built after that
                // step.
                BuildHelloPacket();
                BuildResponsePacket();

                m_abytXmlSignature = new byte[] { 0xEF, 0xBB, 0xBF };  //  UTF8  identifier that we use to be able to distinguish between CV or legacy packets and xml packets

                m_bInterrupt = false;
                udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                udpSocket.EnableBroadcast = true;                                  //  the hello and response go to the subnet broadcast address

                workMutex = new Mutex(false);

                ipe = new IPEndPoint(IPAddress.Any, m_nPort);
                try
                {
                    // Binds on every interface at m_nPort. If the bind fails, Start shows the
                    // error and returns false without starting the thread.
                    udpSocket.Bind(ipe);
                }
                catch
                {
                    if (CVM.CVMMessageBox == null || CVM.CVMMessageBox.IsDisposed)
                    {
                        CVM.CVMMessageBox = new MessageBoxForm();
                    }
                    string strTemp = "Another process is using UDP port " + m_nPort.ToString() + ". KDS cannot start. Please contact Velmerix support.";
                    CVM.CVMMessageBox.ShowMessage("KDS Fatal Error", strTemp, 100, null);
                    return false;
                }
                workMutex.WaitOne();
                ThreadStart udpRxStart = new ThreadStart(udpRxThread);
                udpListenerThread = new Thread(udpRxStart);
                udpListenerThread.Start();
                workMutex.ReleaseMutex();

                //  Wait up to 10 seconds for thread to run 
                DateTime t = System.DateTime.Now.AddSeconds(10);
                // Spin-waits up to ten seconds for udpRxThread to set the static flag. On timeout
                // Start returns false and no hello is sent, though the thread has already been
                // started.
                while (!m_bThreadRunning)
                {
                    if (System.DateTime.Now > t)
                    {
                        return false;
                    }

                }

            }
            // The first request prompts peers to answer with their responses, which the receive
            // thread records.
            SendHello();
            return true;
        }



        //---------------------------------------------------------------------------------------
        public void Stop()
        {
            // Acts only when the listener is marked running; otherwise the socket is left as it
            // is.
            if (m_bThreadRunning)
            {
                m_bInterrupt = true;
                // Closing the socket makes the blocked ReceiveFrom in udpRxThread throw, so the
                // loop either breaks on that socket error or sees m_bInterrupt.
                udpSocket.Close();

                DateTime t = System.DateTime.Now.AddSeconds(10);
                while (m_bThreadRunning)
                {
                    // Pumps the UI message loop while waiting, so Stop called from the UI thread
                    // keeps windows responsive for up to ten seconds.
                    Application.DoEvents();
                    if (System.DateTime.Now > t)
                    {
                        // After ten seconds the flag is forced false, so a following Start
                        // proceeds whatever state the thread is in.
                        m_bThreadRunning = false;
                        break;
                    }
                }
            }

        }



        //---------------------------------------------------------------------------------------
        public int Port
        {
            get { return m_nPort; }
        }





        //---------------------------------------------------------------------------------------
        public void SendDateTime()
        {
            // Sends only while the listener runs; any failure while building or sending is
            // swallowed.
            if (m_bThreadRunning)
            {

                try
                {

                    //  date message still xml for now (until we update CVMs)
                    MemoryStream pmMemory = new MemoryStream();
                    XmlTextWriter pmWriter = new XmlTextWriter(pmMemory, System.Text.Encoding.UTF8);
                    // The second argument of WriteStartElement is a namespace, so the formatted
                    // time is written as the element's xmlns value; the ServerDateAndTime case in
                    // udpRxThread reads it back as the first attribute.
                    pmWriter.WriteStartElement("ServerDateAndTime", CVM.ConvertDateToString(System.DateTime.Now));
                    pmWriter.WriteEndElement();
                    pmWriter.Flush();
                    pmWriter.Close();
                    pmMemory.Close();
                    // MemoryStream.ToArray still works after Close, so the bytes, starting with
                    // the UTF-8 mark, can be taken after the writer is closed.
                    byte[] toSend = pmMemory.ToArray();

                    udpSocket.SendTo(toSend, AllCVMEndPoints);

                }
                catch { }
            }
        }

        //---------------------------------------------------------------------------------------
        public void SendHello()
        {
            if (m_bThreadRunning)
            {
                try
                {
                    // Both broadcasts share one try, so a failure on the first also skips the
                    // second.
                    udpSocket.SendTo(m_abytHelloBytes, AllCVMEndPoints);            //  broadcast to all CVMs
                    udpSocket.SendTo(m_abytHelloBytes, AllUtilityEndPoints);        //  and broadcast to all Utilities
                }
                catch { }
            }

        }



        //---------------------------------------------------------------------------------------
        public void Remove(string RemoveIP)
        {
            // Rebuilds the remove packet for this IP and broadcasts it to both ports; a receiver
            // clears any record with that IP, as the CVMRemoveIP case below does.
            if (m_bThreadRunning)
            {
                BuildRemovePacket(RemoveIP);
                try
                {
                    udpSocket.SendTo(m_abytRemoveBytes, AllCVMEndPoints);            //  broadcast to all CVMs
                    udpSocket.SendTo(m_abytRemoveBytes, AllUtilityEndPoints);        //  and broadcast to all Utilities
                }
                catch { }
            }
        }







        //---------------------------------------------------------------------------------------
        private void udpRxThread()
        {

            // Setting the flag here lets Start stop waiting and enables the send methods.
            m_bThreadRunning = true;

            IPEndPoint localEP = new IPEndPoint(IPAddress.Any, 0);
            // Reused for every receive; ReceiveFrom overwrites it with the sender's address, which
            // the handlers below do not use.
            EndPoint senderEP = localEP;

            while (!m_bInterrupt)
            {
                int bytesRec = 0;
                Byte[] bytes = new Byte[1024];
                try
                {
                    bytesRec = udpSocket.ReceiveFrom(bytes, 0, bytes.Length, SocketFlags.None, ref senderEP);

                    // Only packets whose first three bytes match the UTF-8 mark are parsed, and
                    // anything else is ignored. The comparison is between hex strings such as
                    // EF-BB-BF.
                    if (BitConverter.ToString(bytes, 0, 3) == BitConverter.ToString(m_abytXmlSignature, 0, 3))
                    {

                        MemoryStream pmMemStream = new MemoryStream(bytes, 0, bytesRec);
                        XmlDocument pmXmlDoc = new XmlDocument();
                        // With no resolver set, external DTDs and entities referenced by a packet
                        // are not fetched.
                        pmXmlDoc.XmlResolver = null;
                        pmXmlDoc.Load(pmMemStream);

                        // Walks the document's top-level nodes. Each packet built by this class
                        // has a single root element, so one case normally runs per packet.
                        foreach (XmlNode pmItemNode in pmXmlDoc)
                        {
                            switch (pmItemNode.Name)
                            {
                                case ("CVMRemoveIP"):
                                    {
                                        // The IP arrives as the first attribute, which is the
                                        // namespace value written by BuildRemovePacket.
                                        string RemoveIP = System.Convert.ToString(pmItemNode.Attributes.Item(0).Value);
                                        // Slot 0 is skipped, and every matching slot, not just the
                                        // first, is reset to a default record.
                                        for (int i = 1; i < m_nMaxDevices; i++)
                                        {
                                            if (connectedDevices[i].IP == RemoveIP)
                                            {
                                                connectedDevices[i] = new connecteddevicestructure();
                                            }
                                        }

                                        if (m_MainUtility.IP == RemoveIP)
                                        {
                                            m_MainUtility = new connecteddevicestructure();
                                        }

                                        if (m_BackupUtility.IP == RemoveIP)
                                        {
                                            m_BackupUtility = new connecteddevicestructure();
                                        }

                                        break;
                                    }

                                case ("CVMDetectionRequest"):
                                    {
                                        // The reply is broadcast to both ports rather than sent
                                        // back to the requester, so every peer receives this
                                        // device's response.
                                        udpSocket.SendTo(m_abytResponseBytes, AllCVMEndPoints);            //  broadcast to all CVMs
                                        udpSocket.SendTo(m_abytResponseBytes, AllUtilityEndPoints);        //  and broadcast to all Utilities
                                        break;


                                    }
                                case ("CVMDetectionResponse"):
                                    {
                                        // The first attribute holds NetworkGroupID followed by
                                        // DeviceID, as written by BuildResponsePacket. Characters
                                        // 0-1 are the group and 2-3 the device ID, so "0305" gives
                                        // group "03" and device 5. A shorter value makes Substring
                                        // throw, and the outer catch logs it.
                                        string nNetWorkGroup = pmItemNode.Attributes.Item(0).Value.Substring(0, 2);

                                        // Responses from another network group are dropped before
                                        // anything is stored.
                                        if (nNetWorkGroup != CVM.Options.NetworkGroupID)
                                        {
                                            break;
                                        }

                                        int nDeviceID = System.Convert.ToInt32(pmItemNode.Attributes.Item(0).Value.Substring(2, 2));




                                        connecteddevicestructure ReceivedDevice = new connecteddevicestructure();
                                        // Stays StandAlone unless the packet carries
                                        // MyUtilityType, so a response without that element is
                                        // never stored as a utility role.
                                        enumBaseUtilityFunction nFunction = enumBaseUtilityFunction.StandAlone;
                                        enumActiveServer nActiveServer = enumActiveServer.None;


                                        foreach (XmlNode pmChildItemNode in pmItemNode)
                                        {

                                            switch (pmChildItemNode.Name)
                                            {
                                                case ("IP"):
                                                    {
                                                        ReceivedDevice.IP = pmChildItemNode.InnerText;
                                                        // Connected becomes true only when the response
                                                        // includes an IP element.
                                                        ReceivedDevice.Connected = true;
                                                        break;
                                                    }
                                                case ("Port"):
                                                    {
                                                        ReceivedDevice.Port = pmChildItemNode.InnerText;
                                                        break;
                                                    }
                                                case ("NetworkGroupID"):
                                                    {
                                                        ReceivedDevice.NetworkGroupID = pmChildItemNode.InnerText;
                                                        break;
                                                    }
                                                case ("DeviceID"):
                                                    {
                                                        ReceivedDevice.DeviceID = pmChildItemNode.InnerText;
                                                        break;
                                                    }
                                                case ("SubnetMask"):
                                                    {
                                                        ReceivedDevice.SubnetMask = pmChildItemNode.InnerText;
                                                        break;
                                                    }
                                                case ("DeviceName"):
                                                    {
                                                        ReceivedDevice.DeviceName = pmChildItemNode.InnerText;
                                                        break;
                                                    }
                                                case ("FunctionsAs"):
                                                    {
                                                        ReceivedDevice.FuncAs = pmChildItemNode.InnerText;
                                                        break;
                                                    }
                                                case ("SpanLetter"):
                                                    {
                                                        // Numeric and boolean elements go through Convert. A
                                                        // malformed value throws, the rest of that packet is
                                                        // abandoned, and the outer catch logs the error.
                                                        ReceivedDevice.SpanLetter = System.Convert.ToInt32(pmChildItemNode.InnerText);
                                                        break;
                                                    }
                                                case ("Version"):
                                                    {
                                                        ReceivedDevice.Version = pmChildItemNode.InnerText;
                                                        break;
                                                    }
                                                case ("POSType"):
                                                    {
                                                        ReceivedDevice.POSType = (posType)System.Convert.ToInt32(pmChildItemNode.InnerText);
                                                        break;
                                                    }
                                                case ("ProdExpo"):
                                                    {
                                                        ReceivedDevice.ProdExpo = System.Convert.ToBoolean(pmChildItemNode.InnerText);
                                                        break;
                                                    }
                                                case ("ProdFunc"):
                                                    {
                                                        ReceivedDevice.ProdFunc = (enumProdFunction)System.Convert.ToInt32(pmChildItemNode.InnerText);
                                                        break;
                                                    }
                                                case ("MonitorName"):
                                                    {
                                                        ReceivedDevice.MonitorName = pmChildItemNode.InnerText;
                                                        break;
                                                    }
                                                case ("UseTiming"):
                                                    {
                                                        // This element sets a global option rather than a
                                                        // field of the device record, so the most recent
                                                        // response that carries it wins.
                                                        CVM.Options.UseItemTiming = System.Convert.ToBoolean(pmChildItemNode.InnerText);
                                                        break;
                                                    }
                                                case ("MyUtilityType"):
                                                    {
                                                        nFunction = (enumBaseUtilityFunction)System.Convert.ToInt32(pmChildItemNode.InnerText);
                                                        break;
                                                    }
                                                case ("ActiveServer"):
                                                    {
                                                        nActiveServer = (enumActiveServer)System.Convert.ToInt32(pmChildItemNode.InnerText);
                                                        break;
                                                    }

                                            } // switch (pmChildItemNode.Name)





                                        }
                                        // IDs 1 to 10 are stored as remote devices in their own
                                        // slot, so ID 07 replaces whatever record is in
                                        // connectedDevices[7]. Any other ID, such as 0 or 11, is
                                        // handled as a utility.
                                        if ((nDeviceID > 0) & (nDeviceID <= 10))
                                        {
                                            //  it's a remote CVM, add it to the connectedDevices table...
                                            connectedDevices[nDeviceID] = ReceivedDevice;
                                        }
                                        else
                                        {
                                            //  it's a Utility...
                                            switch (nFunction)
                                            {

                                                // A stand-alone utility is not stored.
                                                case (enumBaseUtilityFunction.StandAlone):
                                                    break;

                                                case (enumBaseUtilityFunction.Main):
                                                    {
                                                        // Each Main response replaces the main record, but
                                                        // it becomes the active server only when it reports
                                                        // Main as active; otherwise m_ActiveServer is left
                                                        // unchanged.
                                                        m_MainUtility = ReceivedDevice;
                                                        if (nActiveServer == enumActiveServer.Main)
                                                        {
                                                            m_ActiveServer = enumActiveServer.Main;
                                                        }
                                                        break;
                                                    }

                                                case (enumBaseUtilityFunction.Backup):
                                                    {
                                                        m_BackupUtility = ReceivedDevice;
                                                        if (nActiveServer == enumActiveServer.Backup)
                                                        {
                                                            m_ActiveServer = enumActiveServer.Backup;
                                                        }
                                                        break;
                                                    }

                                            }

                                        }


                                        // Runs for any response whose MyUtilityType is not
                                        // StandAlone, including one whose device ID is 1 to 10.
                                        if (nFunction != enumBaseUtilityFunction.StandAlone)
                                        {
                                            SharedSubs.CVMUtility_ReadPacketsFromDisk();
                                        }

                                        break;

                                    } // END - Case ("CVMDetectionResponse")

                                case ("ServerDateAndTime"):
                                    {
                                        // In demo mode the clock is never changed.
                                        if (!CVM.DemoMode)
                                        {
                                            DateTime RXDateTime = CVM.ConvertStringToDate(pmItemNode.Attributes.Item(0).Value);
                                            // A received time whose long time string is exactly
                                            // "12:00:00 AM" is skipped; this compares text in the
                                            // current culture's format.
                                            if (RXDateTime.ToLongTimeString() != "12:00:00 AM")
                                            {

                                                // 20000000 ticks of 100 ns each make the two seconds
                                                // named here.
                                                TimeSpan AllowableSkew = new TimeSpan(20000000);        //   2 seconds allowable clock skew
                                                TimeSpan TimeDiff = System.DateTime.Now.Subtract(RXDateTime);
                                                // Duration makes the difference absolute, so a
                                                // remote clock ahead or behind by more than two
                                                // seconds triggers a set: a 3-second gap sets the
                                                // clock, a 1.5-second gap does not.
                                                TimeDiff = TimeDiff.Duration();
                                                if (TimeDiff > AllowableSkew)
                                                {
                                                    API_SystemTime.SetDateTime(RXDateTime);
                                                }
                                            }
                                        }
                                        break;
                                    }

                            } // switch (XMLNODE.Name)



                        } // foreach(XMLNode pmItemNode in pmXmlDoc)

                    } // if (BitConverter.ToString(bytes, 0, 3) == BitConverter.ToString (xmlSignature, 0, 3))



                } // try

                catch (SocketException SE)
                {
                    // Error code 10004 ends the loop. Other socket errors are logged and the next
                    // datagram is awaited, so the listener keeps running.
                    if (SE.ErrorCode == 10004)
                    {
                        break;
                    }
                    else
                    {
                        SharedSubs.LogError("detectCVMs - Receive Socket Error# - " + SE.ErrorCode.ToString() + " - " + SE.ToString());
                    }

                }
                catch ( Exception e)
                {
                    // Parse and conversion errors from a bad packet are logged and the loop goes
                    // on.
                    SharedSubs.LogError("detectCVMs - Receive Error - " + e.ToString());
                }

            }

            // Clearing the flag releases Stop's wait loop and disables the send methods.
            m_bThreadRunning = false;

        }













        //---------------------------------------------------------------------------------------
        private void BuildHelloPacket()
        {

            // The request is an empty CVMDetectionRequest element after the UTF-8 mark;
            // udpRxThread answers it with the response packet.
            MemoryStream pmMemory = new MemoryStream();
            XmlTextWriter pmWriter = new XmlTextWriter(pmMemory, System.Text.Encoding.UTF8);
            pmWriter.WriteStartElement("CVMDetectionRequest");
            pmWriter.WriteEndElement();
            pmWriter.Flush();
            pmWriter.Close();
            pmMemory.Close();

            this.m_abytHelloBytes = pmMemory.ToArray();
        }


        //---------------------------------------------------------------------------------------
        public void BuildResponsePacket()
        {

            // Public, so the response can be rebuilt after options change; until then peers
            // receive the values captured at the last build.
            MemoryStream pmMemory = new MemoryStream();
            XmlTextWriter pmWriter = new XmlTextWriter(pmMemory, System.Text.Encoding.UTF8);
            string attValue = CVM.Options.NetworkGroupID + CVM.Options.DeviceID;
            // As with the other packets, attValue goes out as the root's namespace, which
            // receivers split into group and device ID.
            pmWriter.WriteStartElement("CVMDetectionResponse", attValue);
            pmWriter.WriteElementString("IP", CVM.Options.NetworkIP);
            pmWriter.WriteElementString("Port", m_nPort.ToString());
            pmWriter.WriteElementString("NetworkGroupID", CVM.Options.NetworkGroupID);
            pmWriter.WriteElementString("DeviceID", CVM.Options.DeviceID);
            pmWriter.WriteElementString("SubnetMask", CVM.Options.SubnetMask);
            // DeviceName is the host name from Dns.GetHostName, not an option value.
            pmWriter.WriteElementString("DeviceName", System.Net.Dns.GetHostName());
            // Padded to at least two characters, so "5" becomes "05".
            pmWriter.WriteElementString("FunctionsAs", CVM.Options.FunctionsAs.PadLeft(2, '0'));
            pmWriter.WriteElementString("SpanLetter", CVM.Options.SpanLetter.ToString());
            pmWriter.WriteElementString("Version", CVM.Options.Version);
            // GetHashCode on an int-based enum returns its underlying value, so POSType and
            // ProdFunc go out as numbers that the receiver casts back after Convert.ToInt32.
            pmWriter.WriteElementString("POSType", CVM.PosType.GetHashCode().ToString());
            bool ProdExpo = false;
            // ProdExpo is true only for the Expo and MgrExpo functions of groups 1 to 3; Prep
            // functions and all other values send False.
            switch (CVM.Options.Prod_Function)
            {
                case enumProdFunction.Expo_1:
                case enumProdFunction.MgrExpo_1:
                case enumProdFunction.Expo_2:
                case enumProdFunction.MgrExpo_2:
                case enumProdFunction.Expo_3:
                case enumProdFunction.MgrExpo_3:
                    ProdExpo = true;
                    break;

            }
            pmWriter.WriteElementString("ProdExpo", ProdExpo.ToString());
            pmWriter.WriteElementString("ProdFunc", CVM.Options.Prod_Function.GetHashCode().ToString());
            pmWriter.WriteElementString("MonitorName", CVM.Options.MonitorName);
            pmWriter.WriteEndElement();
            pmWriter.Flush();
            pmWriter.Close();
            pmMemory.Close();

            this.m_abytResponseBytes = pmMemory.ToArray();
        }




        //---------------------------------------------------------------------------------------
        private void BuildRemovePacket(string IPToRemove)
        {

            MemoryStream pmMemory = new MemoryStream();
            XmlTextWriter pmWriter = new XmlTextWriter(pmMemory, System.Text.Encoding.UTF8);
            // The IP is written as the root element's namespace value, where the CVMRemoveIP case
            // reads it back as the first attribute.
            pmWriter.WriteStartElement("CVMRemoveIP", IPToRemove);
            pmWriter.WriteEndElement();
            pmWriter.Flush();
            pmWriter.Close();
            pmMemory.Close();

            this.m_abytRemoveBytes = pmMemory.ToArray();

        }




    }  //  <<<-- End detectCVMs


    /// <summary>
    /// First-in first-out holder of byte-array messages, plus two recipe request helpers that send
    /// through superTx.Transmit to CONSTANT.PORT_CVMUTILITY.
    /// </summary>
    class ClassQCard
    {
        private Queue<byte[]> m_QCardQueue;

        public ClassQCard()
        {
            m_QCardQueue = new Queue<byte[]>();
        }

        public int Count
        {
            get { return m_QCardQueue.Count; }
        }


        public void Add(byte[] messageToAdd)
        {
            m_QCardQueue.Enqueue(messageToAdd);
        }

        public void Release()
        {
            // Removes the oldest message; call this once GetMessage's message has been handled. On
            // an empty queue Dequeue throws InvalidOperationException.
            m_QCardQueue.Dequeue();
        }

        public byte[] GetMessage()
        {
            // Returns the oldest message without removing it, so repeated calls return the same
            // array until Release; Peek throws on an empty queue.
            return m_QCardQueue.Peek();
        }


        public void RequestRecipe(string strDeviceIP, string strItemName)
        {

            // The item name is sent as raw bytes in the system default encoding under the command
            // RequestRecipe.
            superTx.Transmit(strDeviceIP, CONSTANT.PORT_CVMUTILITY, "RequestRecipe", System.Text.Encoding.Default.GetBytes(strItemName));
        }

        public void RequestRecipeType2(string strDeviceIP, string strItemName, string strRecipeID)
        {

            // The payload is the name padded to at least 20 characters followed by a four-digit
            // ID. Leading zeros are stripped and then restored, so "007" becomes "0007" and "000"
            // becomes "0000". PadRight and PadLeft never cut, so a longer name or an ID such as
            // "12345" is sent at full length.
            strItemName = strItemName.PadRight(20, ' ');
            strRecipeID = strRecipeID.TrimStart('0');
            strRecipeID = strRecipeID.PadLeft(4, '0');
            string strReqData = strItemName + strRecipeID;
            superTx.Transmit(strDeviceIP, CONSTANT.PORT_CVMUTILITY, "RequestRecipe2", System.Text.Encoding.Default.GetBytes(strReqData));

        }


    }








} //  <<<--- End TORNEREL namespace
