/*
 * superRx is a TCP listener that accepts one connection at a time and reads each one until the
 * peer closes. It overwrites the first 32 bytes of the data with the sender's end point padded to
 * 32 characters, queues the bytes in the static NetworkInQueue, and raises RXEvent. Start binds
 * the socket and launches the Reception thread. Interrupt closes the socket, which ends the
 * blocked Accept and so lets the thread finish. The static ThreadRunning flag is what the startup
 * and shutdown code polls.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TORNEREL
{
	public class superRx
	{
		private bool m_bInterrupt;
		private int m_nPort;
		private int m_nBufferSize;
		private Socket m_ListeningSocket;
		private Thread m_ListenerThread;
		private Mutex m_WorkMutex;
		/// <summary>
		/// This flag is static, so it reflects whichever instance last started or stopped: Start
		/// sets it once the thread is launched, and Reception clears it on exit.
		/// </summary>
		private static bool m_bThreadRunning;

		/// <summary>
		/// The queue is shared by all instances; consumers should lock SyncRoot, as Reception does,
		/// before dequeuing.
		/// </summary>
		public static Queue NetworkInQueue = new Queue();

		public delegate void RXHandler(object sender, EventArgs e);
		public event RXHandler RXEvent;

		public superRx()
		{
			m_bInterrupt = false;
			m_nPort = CONSTANT.PORT_CVMDEVICE;
			m_nBufferSize = 8064;
			m_bThreadRunning = false;
		}

		public int Port
		{
			get { return m_nPort; }
			set
			{
				// Out-of-range values are ignored silently, and the port is read only when Start
				// binds, so it must be set before then.
				if (value > 0 && value < 65536)
					m_nPort = value;
			}
		}

		public int BufferSize
		{
			get { return m_nBufferSize; }
			set
			{
				if (value > 0)
					m_nBufferSize = value;
			}
		}

		public static bool ThreadRunning
		{
			get { return m_bThreadRunning; }
		}

		public void Start()
		{
			m_bInterrupt = false;
			m_ListeningSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			m_WorkMutex = new Mutex(false);
			IPEndPoint ep = new IPEndPoint(IPAddress.Any, m_nPort);
			m_ListeningSocket.Bind(ep);
			// The backlog is 1, since connections are taken one at a time.
			m_ListeningSocket.Listen(1);

			// Start holds the mutex while launching the thread. Reception then holds it for its
			// whole life, so Interrupt's wait below succeeds only once the thread has ended.
			m_WorkMutex.WaitOne();
			ThreadStart ts = new ThreadStart(Reception);
			m_ListenerThread = new Thread(ts);
			m_ListenerThread.Start();
			m_WorkMutex.ReleaseMutex();
			m_bThreadRunning = true;
		}

		public void Interrupt()
		{
			m_bInterrupt = true;
			m_ListeningSocket.Close();
			// Interrupt waits up to 500 ms for Reception to finish, then carries on either way.
			bool bOwned = m_WorkMutex.WaitOne(500, false);
			m_ListeningSocket = null;
			if (bOwned)
				m_WorkMutex.ReleaseMutex();
		}

		private void Reception()
		{
			m_WorkMutex.WaitOne();
			int nErrorCode;
			int nBytesRead = 0;
			// One 32768-byte buffer is reused for every receive on every connection.
			byte[] bBuffer = new byte[32768];
			do
			{
				nErrorCode = 0;
				try
				{
					do
					{
						nBytesRead = 0;
						Socket sockClient;
						MemoryStream msData = new MemoryStream();
						sockClient = m_ListeningSocket.Accept();
						byte[] bSender = Encoding.Default.GetBytes(sockClient.RemoteEndPoint.ToString().PadRight(32, ' '));
						if (sockClient.Connected)
						{
							do
							{
								IAsyncResult ar = sockClient.BeginReceive(bBuffer, 0, bBuffer.Length, SocketFlags.None, null, null);
								// Each receive waits up to 5 s; on timeout the client is closed
								// and the exception is logged by the general catch, after which
								// the outer loop resumes accepting.
								if (!ar.AsyncWaitHandle.WaitOne(5000, false))
								{
									sockClient.Close();
									throw new Exception("SuperRx - Receive Timeout");
								}
								nBytesRead = sockClient.EndReceive(ar);
								// A read of zero bytes means the peer has closed its side, which
								// ends the read loop.
								if (nBytesRead > 0)
								{
									msData.Capacity = (int)msData.Length + nBytesRead;
									msData.Write(bBuffer, 0, nBytesRead);
								}
							} while (nBytesRead > 0);

							// A connection that sends nothing produces no queue item and no event.
							if (msData.Length > 0)
							{
								//The first 32 bytes carry the sender's end point
								msData.Position = 0;
								// The first 32 bytes of the payload are overwritten, so senders
								// must reserve them; a shorter message is padded out to 32 bytes
								// by this write.
								msData.Write(bSender, 0, 32);
								lock (NetworkInQueue.SyncRoot)
								{
									NetworkInQueue.Enqueue(msData.ToArray());
								}
								FireRxEvent();
							}
							msData.Close();
						}
						sockClient.Shutdown(SocketShutdown.Both);
						sockClient.Close();
						sockClient = null;
					} while (!m_bInterrupt);
				}
				catch (SocketException se)
				{
					nErrorCode = se.ErrorCode;
					// 10004 is Winsock's WSAEINTR, raised when Interrupt closes the listening
					// socket during Accept. It is not logged and it ends the outer loop, while
					// other errors are logged and accepting resumes on the same socket.
					if (nErrorCode != 10004)
					{
						SharedSubs.LogError("superRx - Receive Socket Error# - " + se.ErrorCode.ToString() + " - " + se.ToString());
					}
				}
				catch (Exception ex)
				{
					SharedSubs.LogError("superRx - Receive Error - " + ex.ToString());
				}
			} while (nErrorCode != 10004 && !m_bInterrupt);

			// Releasing the mutex lets a waiting Interrupt succeed.
			m_WorkMutex.ReleaseMutex();
			m_bThreadRunning = false;
		}

		public void FireRxEvent()
		{
			if (RXEvent != null)
			{
				// Handlers run on the listener thread and receive a fresh object as sender, not
				// this instance.
				RXEvent(new object(), new EventArgs());
			}
		}
	}
}
