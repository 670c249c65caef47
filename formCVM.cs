/*
 * CVM is the entry point and global hub: its static fields hold the options, communication
 * objects, order buffers and forms that other code reaches as CVM.X. The constructor runs the
 * whole startup in order. If another copy is already running, it sends that copy a bring-to-front
 * message and stops. Otherwise it extracts an embedded DLL, loads options, shows a splash, checks
 * the license, creates the communication objects and starts the detection, inter-device and
 * register threads. It then shows the main form modally, and Close stops the threads and exits.
 * There are also invariant-culture date helpers.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using System.IO;
using System.Reflection;
using System.Globalization;

namespace TORNEREL
{
	/// <summary>
	/// Constructing a CVM runs the entire application, and the constructor returns only after the
	/// main form has closed and Close has run.
	/// </summary>
	internal class CVM
	{
		public static ClassOptions Options;
		public static sharpUDPCom SharpUDPCom;
		public static orders SharpRegisterBuffer;
		public static ClassAccuview Accuview;

        public static md2005TCPCom Md2005TCPCom;
        public static detectCVMs DetectCVMs;

        public static superRx SuperRx;
        public static superTx SuperTx;
        public static redirTable ReDirTable;

		public static orders Orders;
		public static ClassStats Stats;
		public static ClassAverage AverageOrderTimes;
		public static ClassCodePage CodePage;
		public static ClassKeyboardManager KeyboardManager;
		public static MainForm2 CVMMainForm;
        public static CVMAvailableColorList Colors;
		public static MessageBoxForm CVMMessageBox;
		public static System.Drawing.Rectangle CVMScreenBounds;
		

        /// <summary>
        /// PosType picks which register receiver StartRegisterCommunications starts.
        /// </summary>
        public static BB_Type DefaultBBType = BB_Type.KRS_10x2;
        public static posType PosType = posType.MaitreD_2005;

		public static string VersionNumber = "3.5 - 08.22.18";
        /// <summary>
        /// ValidateLicense sets this to true when no valid license is found; in that case the
        /// desktop main form becomes a sizable, scaled window.
        /// </summary>
        private static bool m_bDemoMode = false;

        // Options.SpanLetter is an int: 0=Automatic (no span letter), 1=A, 2=B ...
        public static class enumSpanLetter
        {
            public const int Automatic_Span = 0;
            public const int Span_A = 1;
        }

        [MTAThread]
        static void Main()
        {
            // All work happens inside the constructor, so the log line below runs only after the
            // application has shut down.
            CVM main = new CVM();
            if (Options != null)    // a second copy ends before loading the options, with nothing to log to
                SharedSubs.LogError("MainForm2 - KDS Re-Start");
        }


		public CVM()
        {
            m_bDemoMode = false;
			bool bContinue = true;
			string strCmd;
			byte[] bBytes;
			System.Net.Sockets.TcpClient tcpClnt;
			System.Net.IPEndPoint ep;
			System.Net.Sockets.NetworkStream nw;
				
			if (API_Mutex.IsThisAppRunning())
			{
				bContinue = false;

				// The first 32 bytes are only a placeholder, because the receiving superRx
				// overwrites them with the sender's end point. The message goes to the local
				// PORT_CVMDEVICE, which superRx listens on, so the running copy gets it like any
				// network message.
				strCmd = "".PadRight(32,' ');
				strCmd += "BringToFront".PadRight(32,' ').Substring(0,32);
				strCmd += "BringToFront";
				bBytes = System.Text.Encoding.Default.GetBytes(strCmd);

				tcpClnt = new System.Net.Sockets.TcpClient ( System.Net.Sockets.AddressFamily.InterNetwork ) ;
				ep = new System.Net.IPEndPoint(System.Net.IPAddress.Parse("127.0.0.1"),CONSTANT.PORT_CVMDEVICE);
				tcpClnt.Client.Connect (ep);
				nw = tcpClnt.GetStream();
				nw.Write(bBytes,0,bBytes.Length);
				nw.Flush();
				nw.Close();
				tcpClnt.Close();
			}
			
            SplashForm f = null;
			if (bContinue)
			{
                // Colors and Options are created first because later steps read Options for
                // AppPath, captions and flags.
                Colors = new CVMAvailableColorList("New");
                Options = new ClassOptions();

                // TTLVProtocol.dll is embedded as a resource, extract it out into an assembly file
                try
                {
                    var assm = Assembly.GetExecutingAssembly();
                    string[] names  = assm.GetManifestResourceNames();
                    // Any failure here, such as a missing resource or a locked file, is swallowed
                    // by the empty catch, and startup goes on with whatever file is already on
                    // disk.
                    var from = assm.GetManifestResourceStream("TORNEREL.Resources.TTLVProtocol.dll");
                    var buffer = new byte[from.Length];
                    from.Read(buffer, 0, buffer.Length);
                    from.Close();
                    from.Dispose();
                    string strFileName = Options.AppPath + @"\TTLVProtocol.dll";
                    var to = new FileStream(strFileName, FileMode.Create);
                    to.Write(buffer, 0, buffer.Length);
                    to.Flush();
                    to.Close();
                    to.Dispose();
                }
                catch { }
            
                // The screen bounds are computed here and used later to size the main form.
                SetCVMScreenBounds();
                f = new SplashForm();
                f.Show();
                Application.DoEvents();

                KeyboardManager = new ClassKeyboardManager();
				CVMMessageBox = new MessageBoxForm();
				// A false result does not skip the setup below. It only keeps bContinue false, so
				// the main form is never shown and Close at the end stops whatever was started.
				bContinue = ValidateLicense();
            
                SharpUDPCom = new sharpUDPCom(CONSTANT.PORT_RECEIVER_SHARP);           
                SharpRegisterBuffer = new orders(17);

                Accuview = new ClassAccuview();
                if (Options.AccuviewEnabled)
                {
                    var accu = Accuview.RequestInfo();
                    // RequestInfo returns "Not Connected" when there is no reply; any other text
                    // is shown on the splash after a prefix.
                    if (accu == "Not Connected")
                        accu = "AccuView not responding";
                    else
                        accu = "AccuView detected.  " + accu;
                    f.ShowMessage(accu);
                    f.Refresh();
                    Application.DoEvents();
                }

                Md2005TCPCom = new md2005TCPCom(CONSTANT.PORT_RECEIVER_MD2005);
                DetectCVMs = new detectCVMs(CONSTANT.MAX_DEVICES);
                SuperRx = new superRx();
                SuperTx = new superTx();
                ReDirTable = new redirTable(CONSTANT.MAX_DEVICES);

                Stats = new ClassStats(ref Options);
				AverageOrderTimes = new ClassAverage(Options.AverageOrderCapacity);

                CodePage = new ClassCodePage();
                Orders = new orders(CONSTANT.MAX_ORDERS);            

                try
                {
                    // The order is: wait for a non-loopback IP, start the detection listener, then
                    // the inter-device threads, then the register receiver, then send hello. After
                    // a 200 ms pause, either the saved redirection table is resent or the current
                    // one is requested. Any exception is logged and shown, and Close stops
                    // whatever was already started.
                    CheckForValidNetworkConnection();
                    StartCVMDetection();
                    StartInterCVMCommunications();
                    StartRegisterCommunications();
                    DetectCVMs.SendHello();
                    System.Threading.Thread.Sleep(200);
                    if (Options.RetainRedirection)
                        ReDirTable.SendReDir(ReDirTable.CurrentReDir);
                    else
                        ReDirTable.RequestReDir();
                }
                catch (Exception er)
                {
                    SharedSubs.LogError("MainForm - Load Error - " + er.ToString());
					if (CVMMessageBox==null|CVMMessageBox.IsDisposed)
						CVMMessageBox = new MessageBoxForm();
					CVMMessageBox.ShowMessage(Options.Caption_Error_CVMNetwork,er.Message+"\n\r\n\r"+Options.Caption_RestoreToExit,120,null);
                    Close();
					bContinue = false;
                }
            }
            
            if (bContinue)
            {			
                CVMMainForm=new MainForm2();
				// Saved orders are loaded after the main form exists but before it is shown.
				Orders.DeSerializeFromDisk();

				// Windows CE and licensed desktop use a borderless form covering CVMScreenBounds.
				// Demo mode on desktop uses a sizable window at 75% of the screen, at least
				// 800x600, with the pointer forced on. For example, 1024x768 gives 768x576, and
				// the height is then raised to 600.
				if (API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE)
				{
					CVMMainForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
					CVMMainForm.ControlBox = false;
					CVMMainForm.MaximizeBox = false;
					CVMMainForm.MinimizeBox = false;
					CVMMainForm.WindowState = FormWindowState.Maximized;
					CVMMainForm.Size = new Size(CVMScreenBounds.Width,CVMScreenBounds.Height);
				}
				else
                {
                    if (!DemoMode)
                    {
                        CVMMainForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                        CVMMainForm.ControlBox = false;
                        CVMMainForm.MaximizeBox = false;
                        CVMMainForm.MinimizeBox = false;
                        CVMMainForm.WindowState = FormWindowState.Normal;
                        CVMMainForm.Size = new Size(CVMScreenBounds.Width, CVMScreenBounds.Height);
                    }
                    else
                    {
                        CVMMainForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                        CVMMainForm.ControlBox = true;
                        CVMMainForm.MaximizeBox = true;
                        CVMMainForm.MinimizeBox = true;
                        CVMMainForm.WindowState = FormWindowState.Normal;
                        CVMMainForm.Icon = TORNEREL.Properties.Resources.KDS8;
                        CVM.Options.ShowMousePointer = true;
                        int newWidth = Convert.ToInt32(CVMScreenBounds.Width*0.75);
                        int newHeight = Convert.ToInt32(CVMScreenBounds.Height*0.75);
                        if (newWidth<800) newWidth =  800;
                        if (newHeight<600) newHeight = 600;
                        CVMMainForm.Size = new Size(newWidth,newHeight);
                    }
                }
                API_SetCursorPos.ShowCursor(Options.ShowMousePointer);
                if (f != null)
                { f.Close(); f.Dispose(); f = null; }
                // ShowDialog blocks until the main form closes; after that, Close stops the
                // threads.
                CVMMainForm.ShowDialog();
            }
            Close();
        }


        static public bool DemoMode
        {
            get { return m_bDemoMode; }
        }
        
        /// <summary>
        /// Each stop step first checks its thread's running flag, so calling Close again, as the
        /// constructor can, skips threads already stopped.
        /// </summary>
        static public void Close()
        {
            StopCVMDetection();
            StopInterCVMCommunications();
            StopRegisterCommunications();
            Application.Exit();
        }

        /// <summary>
        /// The bounds default to the primary screen. On desktop, if the secondary-screen constant
        /// is set (a custom flag forces it on) and more than one screen is reported, the second
        /// entry is used instead.
        /// </summary>
        public static void SetCVMScreenBounds()
        {
            CVMScreenBounds.X = 0;
            CVMScreenBounds.Y = 0;
            CVMScreenBounds.Width = Screen.PrimaryScreen.Bounds.Width;
            CVMScreenBounds.Height = Screen.PrimaryScreen.Bounds.Height;
            if (API_PlatformType.GetPlatform() != API_PlatformType.Platform.WindowsCE)
            {

                if (Custom.Custom_Glasgow_OCS_on_terminal == true)
                    CONSTANT.CVM_RUNS_ON_SECONDARY_SCREEN = true;

                if (CONSTANT.CVM_RUNS_ON_SECONDARY_SCREEN == true)
                {            
                    System.Drawing.Rectangle[] screenInfo = API_GetAllScreenInfo.GetScreenInfo();
                    if (screenInfo.Length>1)
                    {
                        CVMScreenBounds.X = screenInfo[1].X;
                        CVMScreenBounds.Y = screenInfo[1].Y;
                        CVMScreenBounds.Width = screenInfo[1].Width;
                        CVMScreenBounds.Height = screenInfo[1].Height;
                    }
                }
            }
        }

        /// <summary>
        /// Returns whether startup may continue and sets m_bDemoMode as a side effect. The custom
        /// flag returns true at once without touching demo mode. Windows CE passes only when the
        /// first character of the OS version string is 5 or more, desktop platforms always pass,
        /// and all others fail.
        /// </summary>
        private static bool ValidateLicense()
        {
			if (Custom.NorveNor==true)
			{
				return true;
			}

			bool bLicenseValidated = false;
			bool bLicenseFound = false;

			switch (API_PlatformType.GetPlatform())
			{
				case API_PlatformType.Platform.WindowsCE:
					int nVersion = System.Convert.ToInt16(System.Environment.OSVersion.Version.ToString().Substring(0,1));
					if (nVersion < 5)
						bLicenseValidated = false;
					else
						bLicenseValidated = true;
					break;
				case API_PlatformType.Platform.Win32NT:
				case API_PlatformType.Platform.Win32S:
				case API_PlatformType.Platform.Win32Windows:
					bLicenseValidated = true;
					break;
				case API_PlatformType.Platform.Smartphone:
				default:
					bLicenseValidated = false;
					break;
			}

			byte[] bLicenseKey = new byte[16];
		
			try
			{
				// Exactly 16 bytes are read from License.V1; any failure to open or read counts as
				// no license found.
				FileStream fs = new FileStream(Options.AppPath + @"\License.V1",FileMode.Open);
				BinaryReader br = new BinaryReader(fs);
				bLicenseKey = br.ReadBytes(16);
				br.Close();
				fs.Close();
				bLicenseFound = true;
			}
			catch
			{
				bLicenseFound = false;
			}

			byte[] newLicKey = new byte[16];
			if (bLicenseFound)
			{
				// License file is found, decrypt it
				BitArray ba = new BitArray(bLicenseKey);
				BitArray ba2 = new BitArray(bLicenseKey);

				int nOld = 0;
				int nNew = 0;

				for (int nBaseCount = 0;nBaseCount<16;nBaseCount++)
				{
					for (int nInner=0;nInner<4;nInner++)
					{
						nOld = nBaseCount*8+2+nInner;					
						nNew = nOld-8;
						if (nNew<0) nNew += 128;					
						ba2[nNew] = ba[nOld];
					}
				}
				ba2.CopyTo(newLicKey,0);

				//Now, test for Valid License based upon LOWI check on the first 14 bytes
				int nLOWI = 0;
				for (int i=0;i<14;i++)
				{
					nLOWI+=newLicKey[i];
				}
				byte[] bLOWI = new Byte[1];
				bLOWI = BitConverter.GetBytes(nLOWI);
				if (newLicKey[14]!=bLOWI[0]||newLicKey[15]!=bLOWI[1])
				{
					bLicenseFound = false;
				}
			}

			if (bLicenseFound)
			{
				// Take apart the MAC address...
				byte[] bMacInHex = new Byte[6];
				for (int i=1;i<7 ;i++)
				{
					bMacInHex[i-1]=newLicKey[i*2];
				}
				BitArray ba = new BitArray(bMacInHex);
				BitArray ba2 = new BitArray(bMacInHex);
				for (int i=0;i<ba2.Count;i+=3)
				{
					if (ba2.Get(i)) 
						ba2.Set(i,false);
					else
						ba2.Set(i,true);
				}

				int i2=0;
				for (int i=0; i<ba2.Count; i++)
				{
					i2=i+1;
					if (i2>ba2.Count-1) i2=0;
					ba.Set(i2,ba2.Get(i));
				}

				byte[] bMAC = new byte[6];
				ba.CopyTo(bMAC,0);

				//Now Check it with the actual MAC
				byte[] bThisMAC = new byte[6];
				bThisMAC=API_GetMacAddress.GetMAC();

				if (
					BitConverter.ToString(bMAC)
					!=
					BitConverter.ToString(bThisMAC)
					)
				{
					bLicenseFound = false;
				}
			}

			// If CELicense.exe is present in the app folder, a delete is attempted and the check
			// returns false no matter what was found above.
			string sFileName = Options.AppPath + @"\CELicense.exe";
			if (System.IO.File.Exists(sFileName))
			{
				try
				{
					System.IO.File.Delete(sFileName);
				}
				catch{}
                return false;
			}

			bool c;
			// There are three outcomes. A valid platform with a license returns true in normal
			// mode. A valid platform without a license returns true in demo mode, with a message
			// unless this is the regression-test build. An invalid platform returns false in demo
			// mode with an incorrect-version message.
			if (bLicenseValidated)
			{
				c = true;
				if (bLicenseFound)
				{
					m_bDemoMode = false; 
				}
				else
				{
					m_bDemoMode = true;
					if (!Custom.Custom_RegressionTestVersion)
					{
						if (CVMMessageBox==null|CVMMessageBox.IsDisposed)
							CVMMessageBox = new MessageBoxForm();
						CVMMessageBox.ShowMessage("Kitchen Display System",Options.Caption_Error_DemoMode+"\r\n\r\n"+Options.Caption_RestoreToExit,120,null);
						Application.DoEvents();
					}
				}
			}
			else
			{
				c = false;
				m_bDemoMode = true;
				if (CVMMessageBox==null|CVMMessageBox.IsDisposed)
					CVMMessageBox = new MessageBoxForm();
				CVMMessageBox.ShowMessage("KDS",Options.Caption_Error_IncorrectVersion+"\r\n\r\n"+Options.Caption_RestoreToExit,120,null);
			}
			return c;
        }

        private static void CheckForValidNetworkConnection()
        {            
            bool bValidNetwork = false;
            // Options.NetworkIP is re-read up to 20 times, 500 ms apart (about 10 s), until it is
            // no longer loopback. If it never changes, the throw sends the constructor to its
            // network-error path.
            for (int i = 0; i < 20; i++)
            {
                if (Options.NetworkIP.Trim() != "127.0.0.1")
                {
                    bValidNetwork = true;
                    break;
                }

                System.Threading.Thread.Sleep(500);
            }

			if (!bValidNetwork)
			{
				throw new Exception(Options.Caption_Error_NoNetworkConnection);
			}
        }

        private static void StartCVMDetection()
        {
            bool bValue = DetectCVMs.Start(CONSTANT.PORT_CVM_UDP_DETECTION);
            if (!bValue)
            {                
                // Throwing lets the constructor's catch report the failure and shut down.
                throw new Exception("Unable to start KDS Detection thread.");
            }        
        }

        private static void StopCVMDetection()
        {
            if (detectCVMs.ThreadRunning == true)
            {
                // This node's own IP is removed from the detection list before the thread is
                // stopped.
                DetectCVMs.Remove(Options.NetworkIP);

                //Then Shut Down Thread...
                DetectCVMs.Stop();
            }
        }

        private static void StartInterCVMCommunications()
        {
            // This busy-waits, with no sleep, up to 10 s for the static flag; superRx.Start sets
            // the flag itself, so the loop normally ends at once. The transmit thread is started
            // without any wait.
            if (superRx.ThreadRunning == false)
            {
                SuperRx.Start();
                DateTime dtStartBegin = DateTime.Now;
                while (superRx.ThreadRunning == false)
                {
                    if (DateTime.Now > dtStartBegin.AddSeconds(10))
                    {
                        throw new Exception("Unable to start KDS Receiver thread");
                    }
                }
            }

            if (superTx.ThreadRunning == false)
            {
                SuperTx.Start();
            }
        }

        private static void StopInterCVMCommunications()
        {
            if (superRx.ThreadRunning == true)
            {
				SuperRx.Interrupt();
            }

            if (superTx.ThreadRunning == true)
            {
                SuperTx.Interrupt();
            }
        }

        private static void StartRegisterCommunications()
        {
            // Only the receiver matching PosType is started, with the same 10 s wait. The serial
            // type starts nothing here.
            switch (PosType)
            {
                case posType.Sharp_UDP:
                    if (sharpUDPCom.ThreadRunning == false)
                    {
                        SharpUDPCom.Start();
                        DateTime dtStartBegin = DateTime.Now;
                        while (sharpUDPCom.ThreadRunning == false)
                        {
                            if (DateTime.Now > dtStartBegin.AddSeconds(10))
                            {
                                throw new Exception("Unable to start Sharp Receiver thread");
                            }
                        }
                    }
                    break;
                case posType.MaitreD_2005:
                case posType.Generic001:
                   
                    if (md2005TCPCom.ThreadRunning == false)
                    {
                        Md2005TCPCom.Start();
                        DateTime dtStartBegin = DateTime.Now;
                        while (md2005TCPCom.ThreadRunning == false)
                        {
                            if (DateTime.Now > dtStartBegin.AddSeconds(10))
                            {
                                throw new Exception("Unable to start Maitred Receiver thread");
                            }
                        }
                    }        
                    break;
                case posType.TELBEVEX_Serial:
                    break;
            }
        }

        private static void StopRegisterCommunications()
        {
            // Both receivers are checked by their flags whatever PosType is. The empty catch also
            // covers CVMMainForm being null when startup failed before the form was created.
            if (sharpUDPCom.ThreadRunning == true)
            {
                SharpUDPCom.Interrupt();
            }

            if (md2005TCPCom.ThreadRunning==true)
			{
				Md2005TCPCom.Interrupt();
			}

            try
            {
                if (CVMMainForm.m_SerialPort != null)
                {
                    CVMMainForm.m_SerialPort.DataReceived -= new TORNEREL.dataReceived(CVMMainForm.m_SerialPort_DataReceived);
                    CVMMainForm.m_SerialPort.Close();
                }
            }
            catch { }
        }

		public static System.DateTime ConvertStringToDate(string str)
		{
			// If parsing fails, this returns the fixed fallback value built on this line instead
			// of throwing.
			DateTime dt = new DateTime(2010,1,1,0,0,0);
			try
			{
				dt = Convert.ToDateTime(str,System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
			}
			return dt;
		}

		public static string ConvertDateToString(System.DateTime dt)
		{
			// The fallback string is the same fixed value as in ConvertStringToDate, formatted
			// with the invariant culture.
			string str = new DateTime(2010,1,1,0,0,0).ToString(System.Globalization.CultureInfo.InvariantCulture);
			try
			{
				str = dt.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
			}
			return str;
		}

		public static bool TimeIsWithinLimits(string strTimeCompleted, System.DateTime dtOrderTime, int nSecondsLimit)
		{
			// strTimeCompleted is HHmmss placed on the order's date; the result is true only when
			// that time lies strictly within nSecondsLimit seconds either side of dtOrderTime. For
			// example, an order at 12:00:00, "120030" and a limit of 60 fall inside (11:59:00,
			// 12:01:00), so the result is true. A malformed string is caught and returns false,
			// while "000000" with a default order time returns true.
			if ((strTimeCompleted=="000000"&dtOrderTime==default(System.DateTime))) return true;
			try
			{
				DateTime time = new DateTime
					(
					dtOrderTime.Year,
					dtOrderTime.Month,
					dtOrderTime.Day,
					Convert.ToInt32(strTimeCompleted.Substring(0,2)),
					Convert.ToInt32(strTimeCompleted.Substring(2,2)),
					Convert.ToInt32(strTimeCompleted.Substring(4,2))
					);
				TimeSpan s = new TimeSpan(0,0,nSecondsLimit);
				DateTime t = dtOrderTime.Subtract(s);
				DateTime u = dtOrderTime.Add(s);
				if (time>t&time<u)
				{
					//Identical...
					return true;
				}
			}
			catch
			{}
			return false;
		}
	}
}
