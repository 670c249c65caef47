using System;
using System.Net;
using System.Net.Sockets;
using System.Collections;
using System.Threading;
using System.Collections.Generic;

namespace TORNEREL
{
	/// <summary>
	/// md2005TCPCom receives MaitreD 2005 order packets over TCP and parses them into orders
	/// </summary>
	public class md2005TCPCom
	{
		// private members
		private bool				m_bInterrupt;				// interrupt a Send() or Receive()
		private int					m_nPort;					// port number
		private int					m_nBufferSize;				// default buffer size
		/// <summary>
		/// Created and bound in Start. Interrupt closes it to break a blocking Accept and then sets
		/// it to null.
		/// </summary>
		private Socket				m_ListeningSocket;			// receiving socket
		private Thread				m_ListenerThread;			// receiving thread procedure
		/// <summary>
		/// Created in Start. Reception owns it from its first statement to its last, so Interrupt
		/// can block on it until the listener thread has finished.
		/// </summary>
		private Mutex				m_WorkMutex;				// synchronization object
		
		/// <summary>
		/// Never read inside this class. Every ParsePacketToRawData method except the CVMIMD one
		/// sets it to true, and only the ExtSeqDetected setter can clear it again.
		/// </summary>
		private bool				m_bExtSeqDetected;			// set true if extended sequence numbers are received
		/// <summary>
		/// Static, so one value is shared by every instance: each constructor resets it, Start sets
		/// it after launching the thread, and Reception clears it when the thread procedure
		/// returns.
		/// </summary>
		private static bool			m_bThreadRunning;
		// constructors and destructors
		public md2005TCPCom(int port)
		{
			// initialize members
			m_bInterrupt		= false;
			m_nPort				= port;
			// Each accepted connection gets a fresh buffer of this size, and each read asks only
			// for the space still free in it, so at most this many bytes of one connection are
			// kept.
			m_nBufferSize		= 65536;
			m_bThreadRunning	= false;
			m_bExtSeqDetected	= false;

		}
		/// <summary>
		/// Public view of the flag that the packet parsers raise; apart from this setter, nothing
		/// here lowers it.
		/// </summary>
		public bool ExtSeqDetected
		{
			get{ return m_bExtSeqDetected;}
			set{ m_bExtSeqDetected = value;}
		}

		// sets and gets
		public int Port
		{
			get { return m_nPort; }
			set 
			{ 
				// Accepts 1 to 65535 only; any other value is silently ignored and the old port
				// kept. The port is used only when Start binds the socket, so a change after Start
				// does not move the running listener.
				if(value > 0 && value < (1 << 16))
				{
					m_nPort = value;
				}
			}
		}

		public int BufferSize
		{
			get { return m_nBufferSize; }
			set 
			{ 
				// Zero and negative sizes are ignored. Reception reads this field when it
				// allocates the buffer for each new connection, so a change takes effect from the
				// next accepted connection.
				if(value > 0)
				{
					m_nBufferSize = value;
				}
			}
		}
        /// <summary>
        /// Read-only view of the static flag. Because the flag is static, it reports on whichever
        /// instance last started or stopped its thread.
        /// </summary>
        public static bool ThreadRunning
        {
            get {return m_bThreadRunning; }

		}

		// public methods
		public void Start() 
		{
			// create objects
			m_ListeningSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			// A new mutex that nobody owns yet, so the WaitOne below succeeds at once.
			m_WorkMutex		  = new Mutex(false);

		    // attach port to socket
		    IPEndPoint endLocal = new IPEndPoint(IPAddress.Any, m_nPort);
		    // Binds to every local IPv4 address on m_nPort. If the port is already bound, Bind
		    // throws and Start leaves before any thread is created or the flag is set.
		    m_ListeningSocket.Bind(endLocal);	// bind it to the port
		    // Backlog of one. Connections are served one at a time by the single listener thread,
		    // and only one more can wait while a message is being read.
		    m_ListeningSocket.Listen(1);			// listen for incoming connections

			// obtain the object mutex
			m_WorkMutex.WaitOne();

			// create the listening thread
			ThreadStart thrdStart = new ThreadStart(this.Reception);
			// Start holds the mutex while the thread is created and started. Reception's first
			// step is WaitOne on the same mutex, so it cannot begin accepting until Start releases
			// it just below.
			m_ListenerThread = new Thread(thrdStart);
            m_ListenerThread.Start();

			// release the object mutex
			m_WorkMutex.ReleaseMutex();

            // Set only after the thread has started, so for a short moment the thread can be
            // running while ThreadRunning still reads false.
            m_bThreadRunning = true;
		}

		/// <summary>
		/// Stops the listener. The flag asks the receive loops to end, closing the socket makes a
		/// blocked Accept or receive throw, and WaitOne then blocks until Reception releases the
		/// mutex on exit. Start must have run first, because both the socket and the mutex are
		/// created only there; on a fresh instance the Close call meets a null reference.
		/// </summary>
		public void Interrupt()
		{
			m_bInterrupt = true;					// ask to terminate the current operation
			m_ListeningSocket.Close();				// close the socket to break a listen or read
			// Returns only after Reception has passed its final ReleaseMutex; Interrupt then holds
			// the mutex itself and releases it two statements later.
			m_WorkMutex.WaitOne();					// wait until the current operation ended
			// Cleared while the mutex is held, that is after the listener thread has stopped using
			// the socket.
			m_ListeningSocket = null;				// delete the listening socket
            m_WorkMutex.ReleaseMutex();
        }

		// private methods
		/// <summary>
		/// TCP server receiving order packets on the listening port.
		/// Logs the packets and redirects or forwards them to the connected devices
		/// </summary>
		private void Reception() 
		{
			// lock the mutex until the method exits
			m_WorkMutex.WaitOne();

		    // Two nested loops: the inner one serves one accepted connection per pass until an
		    // interrupt is seen, and the outer one restarts the inner one after an exception.
		    // bShutdown ends the inner loop; errorcode decides whether the outer loop runs again.
		    bool		bShutdown = false;
            // Stays 0 unless a SocketException sets it; only the value 10004 ends the outer loop.
            int         errorcode = 0;

            // loop on this thread's procedure
            do
            {
                // Reset on each pass of the outer loop and used to label error log entries. An
                // exception before any tag has been read logs this fallback text; a later failure
                // logs the tag of the most recent packet.
                string      rawString = "Unknown packet type";
                try
                {
                    // Each pass starts with no error recorded, so the outer loop condition only
                    // sees a code set by an exception in this pass.
                    errorcode = 0;
                    // One pass per accepted connection; each connection is treated as one complete
                    // message, however many records it carries.
                    do
			        {
				        // 
				        // set up variables and objects
				        //
                        int nBytesReceived = 0;
				        // Write position in the buffer and total size of the message received so
				        // far on this connection.
				        int nTotalRecv		= 0;								// total bytes received for this message
				        // Allocated per connection at the size BufferSize holds at that moment.
				        byte[] bytesDataBuf	= new byte[m_nBufferSize];			// message being received


				        // 
				        // receive the next MD2005 packet
				        //
				        Socket sockThis = m_ListeningSocket.Accept();
					
				        // Accept blocks until a client connects. When Interrupt closes the
				        // listening socket, the blocked Accept throws instead, which is how the
				        // thread leaves this loop.
				        if(sockThis.Connected)
				        {
					        // Reads until the client closes its side: each pass asks for the free
					        // space left in the buffer, and a read that returns zero bytes ends
					        // the loop.
					        do
					        {
						        // receive with 5 second timeout
						        IAsyncResult res = sockThis.BeginReceive(bytesDataBuf, nTotalRecv, bytesDataBuf.Length - nTotalRecv, SocketFlags.None, null, null);
						        // Waits at most 5000 ms for each read. On timeout the connection
						        // is closed and a general exception thrown; the catch below logs
						        // it, the bytes already read are discarded, and the outer loop
						        // goes back to Accept.
						        if(!res.AsyncWaitHandle.WaitOne(5000, false))
						        {
							        sockThis.Close();
                                    throw new Exception("MD2005TCPCom - Receive Timeout");
						        }
						        // EndReceive returns how many bytes were written at offset
						        // nTotalRecv; 0 means the peer has finished sending.
						        nBytesReceived = sockThis.EndReceive(res);
						        nTotalRecv	  += nBytesReceived;

						        // check if the sending thread has asked to terminate this iteration
						        if (m_bInterrupt == true) 
							        break;

                            } while(nBytesReceived != 0);

					        // check if we received something
					        if (nTotalRecv > 0)
					        {
                                // Copies exactly the received bytes so every later step sees the
                                // true message length instead of the whole buffer.
                                byte[] bytes1 = new byte[nTotalRecv];
                                Buffer.BlockCopy(bytesDataBuf, 0, bytes1, 0, nTotalRecv);
                                // The first six bytes, decoded with the system default code page,
                                // are the packet type tag tested by the switch below. A message
                                // shorter than six bytes makes this call throw, and the error is
                                // logged by the general catch.
                                rawString = System.Text.Encoding.Default.GetString(bytes1, 0, 6);

                                int packetLength = 0;
						        // Maps the tag to the fixed record length. A message may hold
						        // several records back to back: a 298-byte CVM001 message is two
						        // records of 149 bytes.
						        switch(rawString)
						        {
							        case "CVMIMD":
                                        packetLength = 143;
                                        break;
                                    case "CVM001":
                                        packetLength = 149;
                                        break;
							        case "CVMHYB":		// CVM Hybrid mode
									        packetLength = 500;
									        break;
                                    case "GEN001":
                                        packetLength = 250;
                                        break;

                                    // TTLV data follows the six-byte tag. It is rebuilt as
                                    // 500-byte CVMHYB records, and from here on the message is
                                    // handled like a CVMHYB packet, including the tag used for
                                    // logging and forwarding.
                                    case "CVM002":
                                        byte[] bytesTTLV = new byte[bytes1.Length - 6];
                                        Buffer.BlockCopy(bytes1, 6, bytesTTLV, 0, bytesTTLV.Length);
                                        bytes1 = ConvertTTLVCVM002_to_CVMHYB(bytesTTLV);
                                        rawString = "CVMHYB";
                                        packetLength = 500;
                                        break;
                                    default:
                                        // Unknown tags are logged with the whole receive buffer,
                                        // unused zero bytes included. packetLength 0 then skips
                                        // logging, cleanup and forwarding.
                                        SharedSubs.LogError("md2005TCPCom - Receive Error - Unknown Packet Type " + System.Text.Encoding.Default.GetString(bytesDataBuf, 0, bytesDataBuf.Length));
                                        packetLength = 0;
                                        break;
                                }

						        // Logging happens before any cleanup or redirect, so the log shows
						        // the records as received or as converted.
						        if (packetLength > 0) 
						        {
                                    System.Text.StringBuilder SB = new System.Text.StringBuilder();
						            // One log line per record: with 149-byte records and 298
						            // bytes, p takes the values 0 and 149.
						            for (int p = 0; p < bytes1.Length-1; p+= packetLength)
                                        SB.Append( SharedSubs.GetHumanReadableString(bytes1, p, packetLength, rawString) + "\r\n");
						            // A timestamped separator closes each message's block in the
						            // raw-data log.
						            SB.Append("-----" + System.DateTime.Now.ToString() + "\r\n");
                                    SharedSubs.LogRawData(SB.ToString());
                                }


                                // Cleanup and forwarding need at least one complete record; the
                                // empty result of a CVM002 message without item elements stops
                                // here.
                                if (packetLength > 0 && bytes1.Length >= packetLength)
                                {
                                    //
                                    // Fix for trailing zero characters
                                    // printable characters for Date, Time, Mode, Revenue, Workstation
                                    //
                                    string strTest = "";
                                    // For each record, NUL characters in three fixed text ranges
                                    // (8 bytes at offset 13, 28 at 38 and 41 at 102) are replaced
                                    // by spaces.
                                    for (int p = 0; p < bytes1.Length;p+= packetLength)
                                    {
                                        // Reads the 8 bytes at offset 13 of the record that starts
                                        // at p.
                                        strTest = System.Text.Encoding.Default.GetString(bytes1, p + 13, 8);
                                        if (strTest.Contains("\0"))
                                        {
                                            strTest = strTest.Replace("\0", " ");
                                            // Written back over the same 8 bytes at the record's
                                            // own offset, so only that range changes.
                                            Buffer.BlockCopy(System.Text.Encoding.Default.GetBytes(strTest), 0, bytes1, p + 13, 8);
                                        }

                                        // The same replacement for the 28 bytes at offset 38.
                                        strTest = System.Text.Encoding.Default.GetString(bytes1, p + 38, 28);
                                        if (strTest.Contains("\0"))
                                        {
                                            strTest = strTest.Replace("\0", " ");
                                            Buffer.BlockCopy(System.Text.Encoding.Default.GetBytes(strTest), 0, bytes1, p + 38, 28);
                                        }
                                        // The same replacement for the 41 bytes at offset 102.
                                        strTest = System.Text.Encoding.Default.GetString(bytes1, p + 102, 41);
                                        if (strTest.Contains("\0"))
                                        {
                                            strTest = strTest.Replace("\0", " ");
                                            Buffer.BlockCopy(System.Text.Encoding.Default.GetBytes(strTest), 0, bytes1, p + 102, 41);
                                        }
                                    }

                                    bool byteCopyDone;
                                    // With one order per client, the packet is first preprocessed
                                    // and then split by customer. If the split reports that it has
                                    // handled the data, the redirect and forwarding switch below
                                    // is skipped entirely.
                                    if ( CVM.Options.SeparateOrderForEachClient )
                                    {
                                        bytes1 = Custom.CreateSeparateOrdersForEachCustomer_DeliveryPreprocess(bytes1, packetLength);
                                        byteCopyDone = Custom.CreateSeparateOrdersForEachCustomer(bytes1, packetLength);
                                        if (byteCopyDone) goto SkipCopyToCompatibleLocations;
                                    }

                                    // This custom option forwards the cleaned packet before any
                                    // redirect rewrites byte 30.
                                    if (Custom.CustomHospitality_Renmera)
                                    {
                                        Custom.ForwardOrder_Renmera(bytes1, packetLength );
                                    }

                                    // Redirect handling depends on the layout: the MD-style tags
                                    // keep one ASCII digit at byte 30 of each record that selects
                                    // the redirect slot, while GEN001 keeps a bit mask of slots
                                    // there.
                                    switch (rawString)
                                    {
                                        case "CVMIMD":
                                        case "CVM001":
                                        case "CVMHYB":
                                        case "CVM002":
                                            // 48 is the code of the character '0', so the digit
                                            // becomes a number: '3' gives 3, and '0' is taken as
                                            // 10, giving slots 1 to 10. A non-digit byte falls
                                            // outside that range and leaves redirectTarget at 0.
                                            int w = bytes1[30] - 48;
                                            if (w == 0) w = 10;
                                            int redirectTarget = 0;
                                            if (w >= 1 && w <= 10)
                                            {
                                                // The redirect table maps this slot to a target; a
                                                // result of 0 skips the general redirect below.
                                                redirectTarget = CVM.ReDirTable.CurrentReDir[w];
                                            }

                                            // Custom redirect chain. On a station acting as "01"
                                            // whose looked-up target is 1, every record's byte 30
                                            // becomes '2' and the packet goes to each device whose
                                            // FuncAs is "02". The general redirect block below
                                            // still runs afterwards with target 1.
                                            if (Custom.JaldeVio)
                                            {
                                                if (CVM.Options.FunctionsAs == "01")
                                                {
                                                    if (redirectTarget == 1)
                                                    {
                                                        int NewRedirectTarget = 2;
                                                        int q = 30;
                                                        while (q < bytes1.Length)
                                                        {
                                                            // Rewrites the digit in every record, stepping by
                                                            // the record length from offset 30.
                                                            bytes1[q] = (byte)(NewRedirectTarget + 48);
                                                            q += packetLength;
                                                        }
                                                        // Reads back the digit just written and pads it to
                                                        // the two-character FuncAs form: '2' gives "02".
                                                        string strCurrentFunctionAs= System.Text.Encoding.Default.GetString(bytes1, 30,  1).PadLeft(2, '0');
                                                        q = 1;
                                                        // Device index 0 is never used. The search starts at
                                                        // 1 and sends to every match, connected or not.
                                                        for (; q < CVM.DetectCVMs.ConnectedDevices.Length; q++)
                                                        {
                                                            if (strCurrentFunctionAs == CVM.DetectCVMs.ConnectedDevices[q].FuncAs)
                                                            {
                                                                superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[q].IP, 11058, rawString, bytes1);
                                                            }
                                                        }
                                                    }
                                                }
                                            }


                                            // The same rewrite with target 3, but only connected
                                            // devices receive it. Because bytes1 is changed in
                                            // place and redirectTarget is still 1, the general
                                            // block below then writes '1' back into byte 30 and
                                            // sends the packet to the "01" devices as well.
                                            if (Custom.Custom_ObdaNix_GardeTec)
                                            {
                                                // Use redirect, but dont copy the original order, 
                                                // duplicate outgoing packet to final destination and GRILL

                                                if (CVM.Options.FunctionsAs == "01")
                                                {
                                                    if (redirectTarget == 1)
                                                    {
                                                        int NewRedirectTarget = 3;
                                                        int q = 30;
                                                        while (q < bytes1.Length)
                                                        {
                                                            bytes1[q] = (byte)(NewRedirectTarget + 48);
                                                            q += packetLength;
                                                        }
                                                        string strCurrentFunctionAs = System.Text.Encoding.Default.GetString(bytes1, 30, 1).PadLeft(2, '0');
                                                        q = 1;
                                                        for (; q < CVM.DetectCVMs.ConnectedDevices.Length; q++)
                                                        {
                                                            if (strCurrentFunctionAs == CVM.DetectCVMs.ConnectedDevices[q].FuncAs)
                                                            {
                                                                if (CVM.DetectCVMs.ConnectedDevices[q].Connected)
                                                                {
                                                                    superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[q].IP, 11058, rawString, bytes1);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }


                                            // General redirect: writes the target digit into byte
                                            // 30 of every record and sends the packet to every
                                            // device with the matching FuncAs, whether or not it
                                            // is marked connected.
                                            if (redirectTarget > 0)
                                            {
                                                int q = 30;
                                                while (q < bytes1.Length)
                                                {
                                                    // Slot 10 is stored as the digit '0'. Once reset,
                                                    // the variable stays 0, so every later record in the
                                                    // packet also gets '0'.
                                                    if (redirectTarget == 10)
                                                    {
                                                        redirectTarget = 0;
                                                    }

                                                    // 48 plus the target gives its ASCII digit: target 4
                                                    // writes '4'.
                                                    bytes1[q] = (byte)(redirectTarget + 48);
                                                    q += packetLength;
                                                }



                                                // Reads the digit back from the first record and
                                                // pads it to two characters for the FuncAs
                                                // comparison.
                                                string strCurrentFunctionAs = System.Text.Encoding.Default.GetString(bytes1, 30, 1).PadLeft(2, '0');

                                                // Restores the slot-10 form for device matching:
                                                // target 10 is written as '0', read back as "00" and
                                                // compared as "10".
                                                if (strCurrentFunctionAs == "00") strCurrentFunctionAs = "10";

                                                q = 1;
                                                // Starts at device index 1, like every device loop
                                                // in this class.
                                                for (; q < CVM.DetectCVMs.ConnectedDevices.Length; q++)
                                                {
                                                    if (strCurrentFunctionAs == CVM.DetectCVMs.ConnectedDevices[q].FuncAs)
                                                    {
                                                        superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[q].IP, 11058, rawString, bytes1);
                                                    }
                                                }
                                            }


                                            break;
                                        // GEN001 keeps its slots as bits of byte 30. For each slot
                                        // i from 1 to 8 whose redirect entry differs from i, a set
                                        // bit i - 1 is cleared and bit entry - 1 set. Example:
                                        // with entry 2 = 5, the byte 0000_0010 becomes 0001_0000.
                                        case "GEN001":

                                            int startByte = 30;
                                            
                                            while (startByte<bytes1.Length)
                                            {
                                                byte [] bitByte = new byte[1];
                                                bitByte[0]=bytes1[startByte];
                                                // A BitArray built from one byte holds 8 bits, with
                                                // bit 0 being the least significant bit of that
                                                // byte.
                                                System.Collections.BitArray bitAry = new System.Collections.BitArray(bitByte);

                                                // Slots are processed in increasing order on the
                                                // same bit array, so moves can chain: with entries 2
                                                // = 5 and 5 = 7, bit 1 moves to bit 4 when i is 2,
                                                // and then to bit 6 when i is 5.
                                                for (ushort i = 1; i < 9; i++)
                                                {
                                                    ushort oldRedir = (ushort)(i - 1);
                                                    ushort newRedir = 0;

                                                    // A slot that maps to itself is left untouched, and
                                                    // so is a slot whose bit is not set.
                                                    if (CVM.ReDirTable.CurrentReDir[i] == i)
                                                    {
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        if (bitAry[oldRedir])
                                                        {
                                                            bitAry[oldRedir] = false;
                                                            newRedir = (ushort)(CVM.ReDirTable.CurrentReDir[i]);
                                                            // An entry of 0 only clears the bit, dropping that
                                                            // slot; an entry above 8 also just clears it.
                                                            if (newRedir != 0 && newRedir <= bitAry.Length)
                                                            {
                                                                bitAry[newRedir - 1] = true;
                                                            }
                                                        }
                                                    }
                                                }
                                                // Writes the 8 bits back as one byte at the record's
                                                // offset, replacing the original mask.
                                                bitAry.CopyTo(bytes1, startByte);
                                                startByte += packetLength;
                                            }

                                            // The rewritten GEN001 packet goes to every connected
                                            // device, whatever the mask says.
                                            for (int q = 1; q < CVM.DetectCVMs.ConnectedDevices.Length; q++)
                                            {
                                                if (CVM.DetectCVMs.ConnectedDevices[q].Connected)
                                                {
                                                    superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[q].IP, 11058, rawString, bytes1);
                                                }
                                            }
                                            break;

                                    }

                                // Jump target for the split-by-customer path, which has already
                                // dealt with the packet.
                                SkipCopyToCompatibleLocations: ;

                                }
                            }
						}
                        // Reached after every handled connection, including unknown or empty
                        // messages. A connection that timed out was already closed and left
                        // through the exception.
                        sockThis.Shutdown(SocketShutdown.Both);
						sockThis.Close();
						sockThis = null;

                        // The interrupt flag is only checked here, after a connection is finished;
                        // in most cases Interrupt's socket close makes Accept throw first.
                        if (m_bInterrupt)
                            bShutdown = true;
                    } while (!bShutdown);
                }
                catch (SocketException e)
                {
                    // Only code 10004 ends the outer loop; after any other socket error the thread
                    // goes back to accepting.
                    errorcode = e.ErrorCode;
                    // The exit code is not logged; every other code is, together with the current
                    // tag.
                    if (e.ErrorCode != 10004)
                        SharedSubs.LogError(rawString + " (md2005TCPCom) - Receive Socket Error# - " + e.ErrorCode + " - " + e.ToString());
                }
                catch (Exception e)
                {
                    // Non-socket failures, such as the receive timeout or errors in conversion and
                    // forwarding, are logged and leave errorcode at 0, so the outer loop runs
                    // again.
                    SharedSubs.LogError(rawString + " (md2005TCPCom) - Receive Error - " + e.ToString());
                }

            } while (errorcode != 10004);

            // Released only after the outer loop ends, which unblocks an Interrupt waiting on the
            // mutex.
            m_WorkMutex.ReleaseMutex();
			m_bThreadRunning	= false;

        }


        /// <summary>
        /// Turns a TTLV payload into CVMHYB data. Each top-level OPERATION_ITEM element becomes one
        /// 500-byte MD2005Data record, filled first with placeholder text and then overwritten by
        /// the nested elements it contains, and the records are joined in arrival order. Other
        /// top-level elements are ignored, so a payload without items yields an empty array.
        /// Numbers are decoded with BitConverter in the machine's byte order and text with the
        /// system default code page.
        /// </summary>
        private byte[] ConvertTTLVCVM002_to_CVMHYB(byte[] abyteTTLV)
        {
            List<MD2005Data> LMD = new List<MD2005Data>();
            

            // Top-level elements; each has an Identifier and a Content byte array that may itself
            // be TTLV.
            List<TTLVProtocol.TTlvMessage> parsedMessages = TTLVProtocol.TTlvMessage.BuildFromSerializedRequest(abyteTTLV);
            foreach (var parsedMessage in parsedMessages)
            {
                // Identifiers without a case below add nothing; PROTOCOL_VERSION is accepted and
                // skipped.
                MDCVM_ELEMENT_ID ParentElement = (MDCVM_ELEMENT_ID)parsedMessage.Identifier;
                switch (ParentElement)
                {

                    case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_PROTOCOL_VERSION:
                        break;
                    case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_OPERATION_ITEM:


                        // A fresh 500-byte record per item, so no value carries over from one item
                        // to the next.
                        MD2005Data MD = new MD2005Data(500);

                        // Add some default information for a CVMHYB order item packet
                        MD.ID = "CVMHYB";
                        // Puts '*' into the last byte of the 500-byte record.
                        MD.SetBytes("*", 499);
                        // Visible placeholders for fields the TTLV may omit; each is overwritten
                        // only when its element appears in this item.
                        MD.Date = "yyyyMMdd";                         //8
                        MD.TableNumber = "Table";                     // 3
                        MD.Item_ID = "Item_ID ";                      // 11
                        MD.Alt_Item_ID = "AltItmID";                  // 21
                        MD.Dept_ID = "Dpt";                               // 29
                        MD.Category_ID = "Cat";                             // 32
                        MD.Line_ID = "Lin";                                    // 35
                        MD.Waiter_Number = "Servr#";                    // 80
                        MD.CourseNumber = "C#";                                // 90
                        MD.Parent_Item = "Parent";                            // 91
                        MD.Customer_Name = "Customer Name";              // 176
                        MD.Customer_Phone = "Customer Phone";               // 216
                        MD.Customer_Address = "Customer Address";         // 256
                        MD.Customer_City = "Customer City";                  // 296
                        MD.Customer_State = "Customer State";               // 336
                        MD.Customer_Delivery_Date = "00000000";       // 376
                        MD.Customer_Delivery_Time = "000000";          // 384
                        MD.Item_Priority = "Priort";                           // 445
                        MD.Alternated_Description = "Alternate Desc";  // 446
                        MD.Recipe_ID = "Recipe";                               // 466
                        MD.Priority_PrintFirst = "0";            // 468
                        MD.Item_Prep_Time = "000000";                  // 475

                        // An item's content is itself a TTLV list. Elements are applied in arrival
                        // order, so a later duplicate element overwrites an earlier one.
                        List<TTLVProtocol.TTlvMessage> LocalMessages = TTLVProtocol.TTlvMessage.BuildFromSerializedRequest(parsedMessage.Content);
                        foreach (var LocalM in LocalMessages)
                        {
                            MDCVM_ELEMENT_ID LocalElement = (MDCVM_ELEMENT_ID)LocalM.Identifier;
                            switch (LocalElement)
                            {
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_WORKSTATION:
                                    // A single byte written as decimal text: 7 gives "7", 12 gives
                                    // "12".
                                    MD.WSNumber = LocalM.Content[0].ToString();             // 19
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_TABLE_NUMBER:
                                    // The two-byte value fills both the order number and the table
                                    // number, zero-padded to five characters: bytes 2A 00 on a
                                    // little-endian machine give 42 and "00042". A negative value
                                    // keeps its sign, so -5 gives "000-5".
                                    MD.OrderNumber = BitConverter.ToInt16(LocalM.Content, 0).ToString().Trim().PadLeft(5, '0');                    // 11
                                    MD.TableNumber = BitConverter.ToInt16(LocalM.Content, 0).ToString().Trim().PadLeft(5, '0');                    // 11
                                    break;
                                // Ignored; the order number comes from the table number element
                                // above.
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_ORDER_NUMBER:
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_SPEED_ID:
                                    // Four bytes read as a signed integer and written as decimal
                                    // text.
                                    MD.ItemID_SpeedID = BitConverter.ToInt32(LocalM.Content, 0).ToString();          // 16
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_DATE:
                                    // The whole content as text, whatever its length.
                                    MD.Date = System.Text.Encoding.Default.GetString(LocalM.Content, 0, LocalM.Content.Length);          // 8
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_TIME:
                                    // The raw TIME bytes are copied unchanged to offset 21, the
                                    // start of the key that SortRawDataLines compares.
                                    MD.SetBytes(LocalM.Content, 21);
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_REVENUE_CENTER:
                                    MD.MenuNumber = LocalM.Content[0].ToString();
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_KEY_OPTIONS:
                                    // The first content byte as decimal text at offset 29.
                                    MD.SetBytes(LocalM.Content[0].ToString(), 29);
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CHANNEL:
                                    // The first content byte as decimal text.
                                    MD.Channel = LocalM.Content[0].ToString();             //30
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_PACKET_INFO:
                                    // The first content byte as decimal text at offset 31.
                                    MD.SetBytes(LocalM.Content[0].ToString(), 31);
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_ITEM_TYPE:
                                    // The first content byte as decimal text at offset 32.
                                    MD.SetBytes(LocalM.Content[0].ToString(), 32);
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_PALLETTE:
                                    // Two bytes read as a signed 16-bit value and written as
                                    // decimal text.
                                    MD.Color = BitConverter.ToInt16(LocalM.Content, 0).ToString();   // 37
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_QUANTITY:
                                    // Two-byte quantity, written as decimal text without padding.
                                    MD.Quantity = BitConverter.ToInt16(LocalM.Content, 0).ToString();              // 39
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_LONG_DESCRIPTION:
                                    // The whole content as text, not cut to any length here.
                                    MD.LongDesc = System.Text.Encoding.Default.GetString(LocalM.Content, 0, LocalM.Content.Length); // 28
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_SHORT_DESCRIPTION:
                                    // The whole content as text, not cut to any length here.
                                    MD.ShortDesc = System.Text.Encoding.Default.GetString(LocalM.Content, 0, LocalM.Content.Length); // 8
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_PRICE:
                                    {
                                        // Money fields are signed 4-byte values written as a sign
                                        // plus at least six digits: -1234 gives "-001234" and 56
                                        // gives "+000056". Casting to long before Math.Abs keeps
                                        // int.MinValue from overflowing, and values above 999999
                                        // are not cut, so they take more than seven characters.
                                        var		 		i			= BitConverter.ToInt32(LocalM.Content, 0);
						                var                tt			= Math.Abs((long)i).ToString().PadLeft(6, '0');
						                if(i < 0)
						                {
							                tt = "-" + tt;
						                }
						                else
						                {
							                tt = "+" + tt;
						                }
                                        MD.SetBytes(tt, 66);             //6
                                        break;
                                    }
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_RUNNING_TAXES:
                                    {
                                        // The same signed format as the price, written at offset
                                        // 73.
                                        var i = BitConverter.ToInt32(LocalM.Content, 0);
                                        var tt = Math.Abs((long)i).ToString().PadLeft(6, '0');
                                        if (i < 0)
                                        {
                                            tt = "-" + tt;
                                        }
                                        else
                                        {
                                            tt = "+" + tt;
                                        }
                                        MD.SetBytes(tt, 73);	    //6
                                        break;
                                    }
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_RUNNING_COUPON:
                                    {
                                        // The same signed format, written at offset 80.
                                        var i = BitConverter.ToInt32(LocalM.Content, 0);
                                        var tt = Math.Abs((long)i).ToString().PadLeft(6, '0');
                                        if (i < 0)
                                        {
                                            tt = "-" + tt;
                                        }
                                        else
                                        {
                                            tt = "+" + tt;
                                        }
                                        MD.SetBytes(tt, 80);		//6
                                        break;
                                    }
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_RUNNING_DISCOUNT:
                                    {
                                        // The same signed format, written at offset 87.
                                        var i = BitConverter.ToInt32(LocalM.Content, 0);
                                        var tt = Math.Abs((long)i).ToString().PadLeft(6, '0');
                                        if (i < 0)
                                        {
                                            tt = "-" + tt;
                                        }
                                        else
                                        {
                                            tt = "+" + tt;
                                        }
                                        MD.SetBytes(tt, 87);		//6
                                        break;
                                    }
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_RUNNING_TOTAL:
                                    {
                                        // The same signed format, written at offset 94.
                                        var i = BitConverter.ToInt32(LocalM.Content, 0);
                                        var tt = Math.Abs((long)i).ToString().PadLeft(6, '0');
                                        if (i < 0)
                                        {
                                            tt = "-" + tt;
                                        }
                                        else
                                        {
                                            tt = "+" + tt;
                                        }
                                        MD.SetBytes(tt, 94);
                                        break;
                                    }
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_ORDER_SEQUENCE:
                                    // Only the first content byte counts, written as decimal text
                                    // at offset 101.
                                    MD.SetBytes(LocalM.Content[0].ToString(), 101);             //1
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_REVENUE_CENTER_DESCRIPTION:
                                    string strRevDesc = System.Text.Encoding.Default.GetString(LocalM.Content, 0, LocalM.Content.Length);
                                    // Cut to 12 characters; shorter text is passed on as it is.
                                    if (strRevDesc.Length > 12) strRevDesc = strRevDesc.Substring(0, 12);
                                    MD.Revenue = strRevDesc;           // 12
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_MODE_DESCRIPTION:
                                    // The mode text gets the same 12-character cut.
                                    string strModeDesc = System.Text.Encoding.Default.GetString(LocalM.Content, 0, LocalM.Content.Length);
                                    if (strModeDesc.Length > 12) strModeDesc = strModeDesc.Substring(0, 12);
                                    MD.Mode = strModeDesc;              // 12
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_TRANSACTION_ID:
                                    // The transaction ID text is passed on without a length cut.
                                    MD.TransID = System.Text.Encoding.Default.GetString(LocalM.Content, 0, LocalM.Content.Length);           // 10
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_ITEM_ID:
                                    // Four bytes read as a signed integer; this replaces the
                                    // placeholder text.
                                    MD.Item_ID = BitConverter.ToInt32(LocalM.Content, 0).ToString();                // 11L
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_ALTERNATED_ITEM_ID:
                                    // Four bytes read as a signed integer; this replaces the
                                    // placeholder text.
                                    MD.Alt_Item_ID = BitConverter.ToInt32(LocalM.Content, 0).ToString();            // 10
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_DEPARTMENT_ID:
                                    // A single byte as decimal text; the same form is used for
                                    // category and line.
                                    MD.Dept_ID = LocalM.Content[0].ToString();               //3
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CATEGORY_ID:
                                    MD.Category_ID = LocalM.Content[0].ToString();               //3
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_LINE_ID:
                                    MD.Line_ID = LocalM.Content[0].ToString();               //3
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_WAITER_NAME:
                                    string strWaiterName = System.Text.Encoding.Default.GetString(LocalM.Content, 0, LocalM.Content.Length);           // 15
                                    // Cut to 15 characters before it is stored.
                                    if (strWaiterName.Length > 15) strWaiterName = strWaiterName.Substring(0, 15);
                                    MD.Server = strWaiterName;                // 45
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_WAITER_NUMBER:
                                    // Two bytes read as a signed 16-bit value; the same form is
                                    // used for course, parent item, sequence, priority and recipe.
                                    MD.Waiter_Number = BitConverter.ToInt16(LocalM.Content, 0).ToString();
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_COURSE:
                                    MD.CourseNumber = BitConverter.ToInt16(LocalM.Content, 0).ToString();
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_PARENT_ITEM:
                                    MD.Parent_Item = BitConverter.ToInt16(LocalM.Content, 0).ToString();
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_NEW_SEQUENCE:
                                    // The two-byte new sequence value goes into the flex sequence
                                    // field.
                                    MD.FlexSequenceNumber = BitConverter.ToInt16(LocalM.Content, 0).ToString();
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CUSTOMER:
                                    // Customer data is one more TTLV level inside the item;
                                    // customer elements without a case are ignored.
                                    List<TTLVProtocol.TTlvMessage> LocalCustomerMessages = TTLVProtocol.TTlvMessage.BuildFromSerializedRequest(LocalM.Content);
                                    foreach (var LocalCustomerM in LocalCustomerMessages)
                                    {
                                        MDCVM_ELEMENT_ID LocalCustomerElement = (MDCVM_ELEMENT_ID)LocalCustomerM.Identifier;
                                        switch (LocalCustomerElement)
                                        {
                                            case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CUSTOMER_NAME:
                                                string strCustomer_Name = System.Text.Encoding.Default.GetString(LocalCustomerM.Content, 0, LocalCustomerM.Content.Length);
                                                // Name, phone, address, city and state are each cut
                                                // to 40 characters; delivery date and time are cut
                                                // to 8 and 6.
                                                if (strCustomer_Name.Length > 40) strCustomer_Name = strCustomer_Name.Substring(0, 40);
                                                MD.Customer_Name = strCustomer_Name;           // 40
                                                break;
                                            case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CUSTOMER_SEAT:
                                                // The customer seat, as 16-bit decimal text, becomes
                                                // the client number.
                                                MD.ClientNumber = BitConverter.ToInt16(LocalCustomerM.Content, 0).ToString();
                                                break;
                                            case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CUSTOMER_PHONE:
                                                string strCustomer_Phone = System.Text.Encoding.Default.GetString(LocalCustomerM.Content, 0, LocalCustomerM.Content.Length);
                                                if (strCustomer_Phone.Length > 40) strCustomer_Phone = strCustomer_Phone.Substring(0, 40);
                                                MD.Customer_Phone = strCustomer_Phone;           // 256
                                                break;
                                            case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CUSTOMER_ADDRESS:
                                                string strCustomer_Address = System.Text.Encoding.Default.GetString(LocalCustomerM.Content, 0, LocalCustomerM.Content.Length);
                                                if (strCustomer_Address.Length > 40) strCustomer_Address = strCustomer_Address.Substring(0, 40);
                                                MD.Customer_Address = strCustomer_Address;           // 256
                                                break;
                                            case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CUSTOMER_CITY:
                                                string strCustomer_City = System.Text.Encoding.Default.GetString(LocalCustomerM.Content, 0, LocalCustomerM.Content.Length);
                                                if (strCustomer_City.Length > 40) strCustomer_City = strCustomer_City.Substring(0, 40);
                                                MD.Customer_City = strCustomer_City;           // 296
                                                break;
                                            case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CUSTOMER_STATE:
                                                string strCustomer_State = System.Text.Encoding.Default.GetString(LocalCustomerM.Content, 0, LocalCustomerM.Content.Length);
                                                if (strCustomer_State.Length > 40) strCustomer_State = strCustomer_State.Substring(0, 40);
                                                MD.Customer_State = strCustomer_State;           // 336
                                                break;
                                            case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CUSTOMER_DELIVERY_DATE:
                                                string strCustomer_Delivery_Date = System.Text.Encoding.Default.GetString(LocalCustomerM.Content, 0, LocalCustomerM.Content.Length);
                                                if (strCustomer_Delivery_Date.Length > 8) strCustomer_Delivery_Date = strCustomer_Delivery_Date.Substring(0, 8);
                                                MD.Customer_Delivery_Date = strCustomer_Delivery_Date;           // 376
                                                break;
                                            case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CUSTOMER_DELIVERY_TIME:
                                                string strCustomer_Delivery_Time = System.Text.Encoding.Default.GetString(LocalCustomerM.Content, 0, LocalCustomerM.Content.Length);
                                                if (strCustomer_Delivery_Time.Length > 6) strCustomer_Delivery_Time = strCustomer_Delivery_Time.Substring(0, 6);
                                                MD.Customer_Delivery_Time = strCustomer_Delivery_Time;           // 384
                                                break;
                                        }
                                    }           // End Customer TLVs loop
                                    break;      // MDCVM_ELEMENT_CUSTOMER
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_ITEM_PRIORITY:
                                    MD.Item_Priority = BitConverter.ToInt16(LocalM.Content, 0).ToString();
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_ALTERNATED_DESCRIPTION:
                                    // Padded and cut to exactly 20 characters. A non-blank text
                                    // also replaces the short description with its first 8
                                    // characters; a blank one makes the alternate description
                                    // equal the long description, which holds the item's text only
                                    // if LONG_DESCRIPTION came earlier in the same item.
                                    string strAltDesc = System.Text.Encoding.Default.GetString(LocalM.Content, 0, LocalM.Content.Length).PadRight(20, ' ');
                                    if (strAltDesc.Length > 20) strAltDesc = strAltDesc.Substring(0, 20);
                                    MD.Alternated_Description = strAltDesc;             // 20
                                    if (strAltDesc != "                    ")
                                        MD.ShortDesc = strAltDesc.Substring(0,8);
                                    if (strAltDesc == "                    ")
                                        MD.Alternated_Description = MD.LongDesc;
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_RECIPE_ID:
                                    MD.Recipe_ID = BitConverter.ToInt16(LocalM.Content, 0).ToString();
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_PRIORITY_PRINTFIRST:
                                    MD.Priority_PrintFirst = LocalM.Content[0].ToString();             //1
                                    break;
                                case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_PREPERATION_TIME:
                                    string strPrepTime = System.Text.Encoding.Default.GetString(LocalM.Content, 0, LocalM.Content.Length);
                                    // Cut to 6 characters.
                                    if (strPrepTime.Length > 6) strPrepTime = strPrepTime.Substring(0, 6);
                                    MD.Item_Prep_Time = strPrepTime;
                                    break;
                            }
                        }         // End Local TLVs loop

                        // Added once all nested elements have been applied, so there is exactly
                        // one record per OPERATION_ITEM element.
                        LMD.Add(MD);

                        break;  // MDCVM_ELEMENT_OPERATION_ITEM
                }   // End Case
            }       // End Parent TLVs loop

            // Records are joined back to back: three items give 1,500 bytes, which Reception then
            // walks in 500-byte steps.
            int TotalLines = LMD.Count;
            byte [] ReturnBytes = new byte[TotalLines * 500];
            for (int x = 0; x < TotalLines; x++)
            {
                Buffer.BlockCopy(LMD[x].Bytes, 0, ReturnBytes, x * 500, 500);
            }

            return ReturnBytes;            // Passback the CVMHYB data
        }


		/// <summary>
		/// Merges one MD-style packet (tag CVMIMD, CVM001 or CVMHYB) into CVM.Orders. After
		/// optional custom filters and transforms it splits the packet into fixed-length records,
		/// may hand the whole packet to a load-balancing partner, and picks one target order index
		/// j from the first record: an existing order with the same number or server name, a new
		/// order, or none. Every record is then applied to that order: Bump, Total, Clear and
		/// ClearOrder change its status or remove lines, and other lines are appended after
		/// duplicate and sequence checks.
		/// </summary>
		public void ParsePacketToRawData_CVM001_and_HYBRID(byte[] databytes) 
		{

            // This custom test can drop the whole packet before anything is recorded.
            if (Custom.Custom_Evvero_DumpCoffeeOrder)
            {
                if (Custom.Custom_Evvero_DumpCoffeeOrderTest(databytes)) return;
            }

            //
            // If enabled, check for order items
            // that will not print and dump the entire order if necessary
            //
            if (Custom.Custom_DumpOrderIfNoItemsForThisMonitor)
            {
                // A true result ends the method with no change to any order.
                if (Custom.Custom_DumpOrderTest(databytes)) return;
            }


            // Taken before any order is added, so the beeps below sound only if the list was empty
            // when this packet arrived.
            bool isFirstOrderOnMonitor = CVM.Orders.IsEmpty;
            bool needLongBeepOnBump = false;
            string timestampTicks = "0";

            // A forwarded packet starts with a 16-byte "Forward" field and a 16-byte tick count,
            // both space-padded text, and the order data starts at byte 32. A 181-byte forwarded
            // packet therefore leaves one 149-byte record.
            string strUDPHeader = System.Text.Encoding.Default.GetString(databytes, 0, 16).TrimEnd();
            if (strUDPHeader == "Forward")
            {
                // Tick count text, used later to backdate the order's local times by that span.
                timestampTicks = System.Text.Encoding.Default.GetString(databytes, 16, 16).TrimEnd();
                byte[] bytes1 = new byte[databytes.Length - 32];
                Buffer.BlockCopy(databytes, 32, bytes1, 0, databytes.Length - 32);
                databytes = bytes1;
            }

            string rawString = System.Text.Encoding.Default.GetString(databytes, 0, 6);
            // Raised for every packet that reaches this point, whatever its tag.
            m_bExtSeqDetected = true;

            int packetLength = 0;
            // Only the three MD-style tags give a record length; any other tag leaves 0.
            switch(rawString)
            {
                case "CVMIMD":
                    packetLength = 143;
                    break;
                case "CVM001":
                    packetLength = 149;
                    break;
                case "CVMHYB":
                    packetLength = 500;
                    break;
                default:
                    break;
            }

            // Custom preprocessing may replace the packet before its length is checked.
            if (Custom.JaldeVio)
            {
                databytes = Custom.JaldeVio_PreProcessMDPacket(databytes, packetLength);
            }

            // This custom transform may also replace the packet before the length check.
            if (Custom.Custom_EvroNix)
            {
                databytes = Custom.Custom_EvroNix_ConvertItemsToRemarks(databytes, packetLength);
            }
 

            // The packet must be a whole number of records; otherwise it is logged and ignored.
            if (databytes.Length % packetLength == 0)
            {
                int ItemsInPacket = databytes.Length / packetLength;


                // The first record decides the order lookup and whether a new order is created.
                byte[] bytes1 = new byte[packetLength];
                Buffer.BlockCopy(databytes, 0, bytes1, 0, packetLength);
                MD2005Data aLine = new MD2005Data(bytes1);

                // The last record; the non-timing check below looks at whether it is a Bump line.
                byte[] bytes2 = new byte[packetLength];
                Buffer.BlockCopy(databytes, ((ItemsInPacket - 1) * packetLength), bytes2, 0, packetLength);
                MD2005Data aLine2 = new MD2005Data(bytes2);

                //
                // Custom Load Balancing
                //
                if (CVM.Options.LoadBalance != "00")
                {
                    // Load balancing is on unless LoadBalance is "00"; the option holds the
                    // partner station's two-digit FuncAs. Order numbers are compared as
                    // five-character strings, so "42" becomes "00042".
                    string OrderNumber = aLine.OrderNumber.PadLeft(5, '0');
                    bool OrderNumber_For_Partner = CVM.Orders.Load_OrderList_For_Partner.Contains(OrderNumber);
                    // An order already kept on this station stays here, whatever the load ratio.
                    bool OrderNumber_Do_Not_Partner = CVM.Orders.Load_OrderList.Contains(OrderNumber);
                    if (!OrderNumber_Do_Not_Partner)
                    {
                        // Otherwise the packet goes to the partner if the partner already has this
                        // order or this station's load ratio is higher; the packet is rewritten
                        // and sent, and this station keeps no order for it.
                        if (OrderNumber_For_Partner || CVM.Orders.Load_Ratio > CVM.Orders.Load_Ratio_For_Partner)
                        {
                            // A partner code "03" becomes 3 and is written into byte 30 of every
                            // record as '3'.
                            int w = System.Convert.ToInt32(CVM.Options.LoadBalance);
                            int q = 30;
                            while (q < databytes.Length)
                            {
                                databytes[q] = (byte)(w + 48);
                                q += packetLength;
                            }
                            q = 1;
                            for (; q < CVM.DetectCVMs.ConnectedDevices.Length; q++)
                            {
                                // Only the first connected device with the partner's FuncAs
                                // receives the packet.
                                if (CVM.DetectCVMs.ConnectedDevices[q].FuncAs == CVM.Options.LoadBalance)
                                {
                                    if (CVM.DetectCVMs.ConnectedDevices[q].Connected)
                                    {
                                        superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[q].IP, 11058, rawString, databytes);
                                        break;
                                    }
                                }
                            }
                            // Recorded for the partner even when no partner device was connected
                            // to receive it.
                            CVM.Orders.Load_OrderList_For_Partner.Add(OrderNumber);
                            return;
                        }
                    }
                    // Added on every packet that stays here, so a number may be listed more than
                    // once; Contains only needs one entry, so repeats do not change the lookup.
                    CVM.Orders.Load_OrderList.Add(OrderNumber);

                }


                // j is the target order index; -1 means no usable order has been found yet.
                int j = -1;
         
                // On a terminal in OCS mode, orders are matched by server name instead of order
                // number.
                if ((Custom.CyleVio_OCS_on_terminal) & (CVM.CVMMainForm.CurrentMode.ID == ScreenMode.OCS))
                {
                    j = -1;
                    // Turned off here, so duplicate checks in later calls run again while this
                    // mode is active.
                    Custom.Custom_DisableDuplicateLineCheck = false;    // Used for the MaitreD OCS implementation
                    Custom.CyleVio_OCS_Active_Order = -1;
                    bool FoundItem = false;
                    // OrderCount is the index of the last order (-1 when the list is empty), so
                    // the loop runs from newest to oldest and takes the first Started, Complete or
                    // Finalized order whose server name equals this record's.
                    for (int i = CVM.Orders.OrderCount; i > -1; i--)     // order_list.Count changes as we may add an order below - 0000
                    {
                        switch (CVM.Orders[i].OrderStatus)
                        {
                            case ordStatus.Started:
                            case ordStatus.Complete:
                            case ordStatus.Finalized:
                                if (CVM.Orders[i].ServerName == aLine.Server)
                                {
                                    j = i;
                                    Custom.CyleVio_OCS_Active_Order = i;
                                    FoundItem = true;
                                }
                                break;
                            default:
                                // A non-matching status resets j, but the search goes on with
                                // older orders.
                                j = -1;
                                break;
                        }
                        if (FoundItem) break;
                    }
                    if (j > -1)
                    {
                        // A matched order with no raw lines (RawDataCount -1) that receives a Bump
                        // or Total is cancelled instead of completed.
                        if (CVM.Orders[j].RawDataCount == -1)
                        {
                            switch (aLine.LongDesc.Trim())
                            {
                                case "Bump":
                                case "Total":
                                    CVM.Orders[j].OrderStatus = ordStatus.Cancelled;
                                    break;
                            }
                        }
                    }

                    // If orders exist but none of them is active, the whole list is cleared.
                    if (CVM.Orders.OrderCount != -1)
                    {
                        if (!CVM.Orders.HasActiveOrders)
                        {
                            CVM.Orders.Clear();
                        }
                    }

                }
                else
                { 
                    j = -1;
                    bool MatchOrderFound;
                    //
                    // Search for an order with matching OrderNumber
                    //
                    bool AllowDuplicateOrders = true;
                    // AllowDuplicateOrders true means an existing order with the same number is
                    // searched for and reused; false skips the search, so each packet starts a new
                    // order. It is false on prep stations with item timing in production mode,
                    // under the custom option below, and with one order per client.
                    if (CVM.CVMMainForm.CurrentMode.ID == ScreenMode.Production)
                    {
                        if (CVM.Options.UseItemTiming)
                        {
                            switch (CVM.Options.Prod_Function)
                            {
                                case enumProdFunction.Prep_1:
                                case enumProdFunction.Prep_2:
                                case enumProdFunction.Prep_3:
                                    AllowDuplicateOrders = false;
                                    break;
                            }
                        }
                    }

                    if (Custom.Custom_RalteLor)
                    {
                        AllowDuplicateOrders = false;
                    }

                    if (CVM.Options.SeparateOrderForEachClient)
                    {
                        AllowDuplicateOrders = false;
                    }

                    if (AllowDuplicateOrders)
                    {
                        MatchOrderFound = false;
                        // Newest first; the search stops at the first order with the same number,
                        // whether or not its status lets it be reused.
                        for (int i = CVM.Orders.OrderCount; i > -1; i--)     // order_list.Count changes as we may add an order below - 0000
                        {
                            if (CVM.Orders[i].OrderNumber == aLine.OrderNumber)
                            {
                                MatchOrderFound = true;

                                //
                                // If enought is disabled, we are on the POS, filter out
                                // any order packets that we recieve via multo-drop
                                // otherwise we will end up with double orders
                                //
                                if (Custom.Custom_ObdaNix_GardeTec)
                                {
                                    // Under this custom option a station acting as "02" drops
                                    // packets for an order it already holds, leaving without any
                                    // change.
                                    if (CVM.Options.FunctionsAs == "02")
                                    {
                                        return;
                                    }
                                }

                                switch (CVM.Orders[i].OrderStatus)
                                {
                                    // A Started order is always reused.
                                    case ordStatus.Started:
                                        j = i;
                                        break;
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:

                                        // If we are consolidating by client, the order should not reopen on bump - 0000
                                        if (CVM.Options.ConsolidateBy == ConsolidateFunction.ByClient)
                                        {
                                            CVM.Options.AddToExisting = false;
                                        }

                                        if (CVM.Options.AddToExisting)
                                        {
                                            j = i;
                                            // An ordinary line reopens a completed order by
                                            // setting it back to Started; Bump and Total keep its
                                            // status. The case labels are the 20-character padded
                                            // descriptions.
                                            switch (aLine.LongDesc)
                                            {
                                                case "Bump                ":
                                                case "Total               ":
                                                    break;
                                                default:
                                                    CVM.Orders[j].OrderStatus = ordStatus.Started;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            j = -1;
                                        }
                                        // Bump and Total always go to the matched order, even when
                                        // AddToExisting is off.
                                        if ((aLine.LongDesc.Trim() == "Bump") | (aLine.LongDesc.Trim() == "Total"))
                                        {
                                            j = i;
                                        }

                                        //
                                        // Special Check for non-timing. Orders are not uniquely identifiable in normal mode
                                        // If the bump time matches a previously bumped order, we will still need to open this one up
                                        //
                                        if (!CVM.Options.UseItemTiming)
                                        {
                                            // Without item timing, a multi-record packet ending in
                                            // a Bump is matched to this order if its first
                                            // record's time equals the order's earlier completion
                                            // time as HHmmss: 14:05:09 gives "140509".
                                            if (databytes.Length > packetLength)
                                            {
                                                if (aLine2.LongDesc.Trim() == "Bump")
                                                {
                                                    string PreviousBumpTime = CVM.Orders[i].POSTimeCompleted.Hour.ToString().PadLeft(2, '0');
                                                    PreviousBumpTime += CVM.Orders[i].POSTimeCompleted.Minute.ToString().PadLeft(2, '0');
                                                    PreviousBumpTime += CVM.Orders[i].POSTimeCompleted.Second.ToString().PadLeft(2, '0');
                                                    if (aLine.Time == PreviousBumpTime)
                                                    {
                                                        j = i;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    default:
                                        j = -1;     // found the order but its cancelled, OR OCS has this order
                                        break;
                                }
                            }
                            if (MatchOrderFound) break;
                        }

                        //
                        // We are about to send completed line on an invalid order
                        // cancel it now to trick notification
                        //
                        if (j > -1)
                        {
                            // The same rule as in the OCS branch: an empty matched order becomes
                            // Cancelled when it receives a Bump or Total.
                            if (CVM.Orders[j].RawDataCount == -1)
                            {
                                switch (aLine.LongDesc.Trim())
                                {
                                    case "Bump":
                                    case "Total":
                                        CVM.Orders[j].OrderStatus = ordStatus.Cancelled;
                                        break;
                                }
                            }
                        }
                    }

                }


                //
                // Now j points to the order we are either adding to or modifying
                // OR j is -1 for a new order
                //

                if (j < 0)
                {
                    // No usable order. Control lines alone never create one; a lone Total may be
                    // forwarded instead.
                    switch (aLine.LongDesc)
                    {
                        case "Bump                ":        // Bogus Completed Line received before any other order items - should not really happen - 0000
                            goto NewOrderEnd;
                        case "Clear               ":
                            goto NewOrderEnd;
                        case "ClearOrder          ":
                            goto NewOrderEnd;

                        case "Total               ":
                            // Forward-on-bump: Channel is set to ForwardOnBump minus 1 and the
                            // first record is sent to connected devices whose FuncAs is
                            // ForwardOnBump as two digits, so 4 gives Channel "3" and target "04".
                            if (CVM.Options.ForwardOnBump > 0)
                            {
                                string strFwdTo = CVM.Options.ForwardOnBump.ToString().PadLeft(2, '0');
                                aLine.Channel = (CVM.Options.ForwardOnBump - 1).ToString();
                                for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; i++)
                                {
                                    if (strFwdTo == CVM.DetectCVMs.ConnectedDevices[i].FuncAs)
                                    {
                                        if (CVM.DetectCVMs.ConnectedDevices[i].Connected)
                                        {
                                            superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[i].IP, 11058, rawString, aLine.Bytes);
                                        }
                                    }
                                }
                            }
                            goto NewOrderEnd;
                        default:
                            break;
                    }


                    // A new order takes the next index: OrderCount is the last index in use, so it
                    // moves from, say, 5 to 6.
                    CVM.Orders.OrderCount += 1;
                    j = CVM.Orders.OrderCount;

                    if ((Custom.CyleVio_OCS_on_terminal) & (CVM.CVMMainForm.CurrentMode.ID == ScreenMode.OCS))       // Used for the MaitreD OCS implementation
                    {
                        // In OCS mode a new order is keyed by the server name and becomes the
                        // active OCS order.
                        CVM.Orders[j].ServerName = aLine.Server;
                        Custom.CyleVio_OCS_Active_Order = j;
                    }

                    CVM.Orders[j].LocalTimeStarted = System.DateTime.Now;
                    CVM.Orders[j].OrderNumber = aLine.OrderNumber;
                    CVM.Orders[j].OrderStatus = ordStatus.Started;
                    // Short beep only when the list was empty before this packet.
                    if (isFirstOrderOnMonitor) 
                    {
                        CVM.KeyboardManager.ShortBeep(CVM.Options.EnableBeepOnNewOrder);
                    }
                NewOrderEnd: ;
                }


                // j is still -1 only when the first record was a control line with no matching
                // order; the packet is then dropped.
                if (j > -1)
                {
                    // For each line in packet
                    for (int k = 0; k < ItemsInPacket; k++)
			        {

                        // Each record is copied out and parsed on its own; bytes1 and aLine are
                        // reused for this.
                        bytes1 = new byte[packetLength];
                        Buffer.BlockCopy(databytes, k * packetLength, bytes1, 0, packetLength);
                        aLine = new MD2005Data(bytes1);

                        bool PassCheck1 = true;
                        bool PassCheck2 = true;
                        // Control lines are recognised by the trimmed long description. Each
                        // control case ends with a goto that skips the ordinary append below.
                        switch (aLine.LongDesc.Trim())
                        {
                            case "Bump":
                                // DuplicateRawDataLineCheck never reports a Bump as a duplicate,
                                // so in practice only the sequence test below can reject one.
                                if (DuplicateRawDataLineCheck(j, aLine.Bytes))
                                {
                                    PassCheck1 = false;
                                }
                                // A Bump whose extended sequence is lower than the last Clear's is
                                // ignored.
                                if (aLine.MDExtSeq < CVM.Orders[j].RawDataMDClearExtSeq)
                                {
                                    PassCheck2 = false;
                                }
                                if ((PassCheck1 == true) & (PassCheck2 == true))
                                {
                                    if (CVM.Options.UseItemTiming)
                                    {
                                        switch (CVM.Options.Prod_Function)
                                        {
                                            case enumProdFunction.Expo_1:
                                            case enumProdFunction.MgrExpo_1:
                                            case enumProdFunction.Expo_2:
                                            case enumProdFunction.MgrExpo_2:
                                            case enumProdFunction.Expo_3:
                                            case enumProdFunction.MgrExpo_3:
                                                // On expo stations with item timing the Bump's
                                                // quantity field carries a course number: "002"
                                                // gives 2. It is stored on the order and the stored
                                                // line gets quantity "000".
                                                CVM.Orders[j].OrderCourseNumber = System.Convert.ToInt32(aLine.Quantity);
                                                aLine.Quantity = "000";
                                                break;
                                            default:
                                                break;
                                        }
                                    }

	                                // RawDataCount is the index of the last line, so it is raised
	                                // first and the new line stored at the new index; -1 becomes 0
	                                // for the first line.
	                                CVM.Orders[j].RawDataCount++;
	                                CVM.Orders[j].RawDataType = aLine.RawDataType;
	                                CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount] = new byte[packetLength];
	                                Buffer.BlockCopy(aLine.Bytes, 0, CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount], 0, packetLength);
	                                CVM.Orders[j].RawDataChanged	 = true;

                                    CVM.Orders[j].OrderStatus = ordStatus.Complete;

                                    // Today's date with the time of day taken from the Bump
                                    // record.
                                    CVM.Orders[j].POSTimeCompleted = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, aLine.TimeHour, aLine.TimeMinute, aLine.TimeSecond); 
                                    
                                    needLongBeepOnBump = true;


                                    // Completion resets the clear tracking, so a later Clear is
                                    // compared with zero again.
                                    CVM.Orders[j].RawDataMDClearCount = 0;
                                    CVM.Orders[j].RawDataMDClearExtSeq = 0;

                                    
                                    // Without a forward header the completion is stamped now; with
                                    // one, start and completion both become now minus the tick
                                    // count, so 600000000 ticks set both to one minute ago.
                                    if (timestampTicks == "0")
                                    {
                                        CVM.Orders[j].LocalTimeCompleted = System.DateTime.Now;

                                    }
                                    else
                                    {
                                        System.TimeSpan TickSpan = new System.TimeSpan(Convert.ToInt64(timestampTicks));
                                        DateTime RemoteOrderTime = System.DateTime.Now.Subtract(TickSpan);

                                        CVM.Orders[j].LocalTimeStarted = RemoteOrderTime;
                                        CVM.Orders[j].LocalTimeCompleted = RemoteOrderTime;
                                    }

                                    // 3.04A00 Added break in logic <3390>
                                    SortRawDataLines(j, packetLength, rawString);
                                }
                                // A Bump is finished here whether it was added or rejected; it
                                // never reaches the ordinary append.
                                goto ParsePacketLoopEnd;
                            case "Total":
                                if (DuplicateRawDataLineCheck(j, aLine.Bytes))
                                {
                                    PassCheck1 = false;
                                }
                                if (aLine.MDExtSeq < CVM.Orders[j].RawDataMDClearExtSeq)
                                {
                                    PassCheck2 = false;
                                }
                                // For the POS type tested here a Total with flex sequence "000" is
                                // stored with "999" instead.
                                if (CVM.PosType == posType.MaitreD_2005)
                                {
                                    if (aLine.FlexSequenceNumber == "000")
                                    {
                                        aLine.FlexSequenceNumber = "999";
                                    }
                                }
                                if ((PassCheck1 == true) & (PassCheck2 == true))
                                {
	                                CVM.Orders[j].RawDataCount++;
	                                CVM.Orders[j].RawDataType = aLine.RawDataType;
	                                CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount] = new byte[packetLength];
	                                Buffer.BlockCopy(aLine.Bytes, 0, CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount], 0, packetLength);
	                                CVM.Orders[j].RawDataChanged	 = true;
                                    // A Total finalizes only an order already completed by a Bump;
                                    // with the paid-on-delivery option an order whose revenue is
                                    // "PICK UP" is finalized but not marked paid. A Total on a
                                    // Started order is stored without any status change.
                                    if (CVM.Orders[j].OrderStatus == ordStatus.Complete)
                                    {
                                        if (Custom.CustomHospitality_PaidOnDelivery)
                                        {
                                            if (aLine.Revenue.Trim().ToUpper() != "PICK UP")
                                            {
                                                CVM.Orders[j].Paid = true;
                                            }
                                        }
                                        else
                                        {
                                            CVM.Orders[j].Paid = true;
                                        }
                                        CVM.Orders[j].OrderStatus = ordStatus.Finalized;
                                    }
                                    SortRawDataLines(j, packetLength, rawString);
                                }
                                goto ParsePacketLoopEnd;
                            case "Clear":
                                // A Clear acts only if its clear count is higher than the order's
                                // last one, so a repeated Clear is ignored and not stored.
                                if (aLine.MDClearCount > CVM.Orders[j].RawDataMDClearCount)
                                {
                                    CVM.Orders[j].RawDataMDClearCount = aLine.MDClearCount;
                                    CVM.Orders[j].RawDataMDClearExtSeq = aLine.MDExtSeq;

                                    // Walks back from the newest line and stops at the last Total
                                    // or Bump. Lines after it whose extended sequence is lower
                                    // than the Clear's are marked by overwriting their first six
                                    // bytes with "Remove". Example: lines A, Bump, B(5), C(8) and
                                    // a Clear with sequence 7 mark only B.
                                    for(int pos = CVM.Orders[j].RawDataCount; pos >= 0; pos--)
                                    {
                                        MD2005Data aCurrentLine = new MD2005Data(CVM.Orders[j].RawData[pos]);
                                        if ((aCurrentLine.LongDesc.Trim() == "Total") | (aCurrentLine.LongDesc.Trim() == "Bump"))
                                        {
                                            break;
                                        }
                                        if (aCurrentLine.MDExtSeq < aLine.MDExtSeq)
                                        {
                                            Buffer.BlockCopy( System.Text.Encoding.Default.GetBytes("Remove"), 0, CVM.Orders[j].RawData[pos], 0, 6);

                                        }
                                    }

                                    int w = -1;
                                    // Compacts in place: w is the index of the last kept line, and
                                    // kept lines are copied down over marked ones. In the example,
                                    // A, Bump and C remain and the count becomes 2. Slots above w
                                    // keep their old bytes but lie outside the count.
                                    for (int pos = 0; pos <= CVM.Orders[j].RawDataCount; pos++)
                                    {
                                        if (System.Text.Encoding.Default.GetString(CVM.Orders[j].RawData[pos], 0, 6) != "Remove")
                                        {
                                            w++;
                                            if (pos != w)
                                            {
                                                Buffer.BlockCopy(CVM.Orders[j].RawData[pos], 0, CVM.Orders[j].RawData[w], 0, packetLength);
                                            }
                                        }
                                    }

                                    CVM.Orders[j].RawDataCount = w;
                                }
                                goto ParsePacketLoopEnd;

                            case "ClearOrder":
                                // The same removal as Clear; afterwards an empty order is
                                // cancelled, and a non-empty one is marked changed and its clear
                                // tracking reset.
                                if (aLine.MDClearCount > CVM.Orders[j].RawDataMDClearCount)
                                {
                                    CVM.Orders[j].RawDataMDClearCount = aLine.MDClearCount;
                                    CVM.Orders[j].RawDataMDClearExtSeq = aLine.MDExtSeq;

                                    for (int pos = CVM.Orders[j].RawDataCount; pos >= 0; pos--)
                                    {

                                        MD2005Data aCurrentLine = new MD2005Data(CVM.Orders[j].RawData[pos]);
                                        if ((aCurrentLine.LongDesc.Trim() == "Total") | (aCurrentLine.LongDesc.Trim() == "Bump"))
                                        {
                                            break;
                                        }
                                        if (aCurrentLine.MDExtSeq < aLine.MDExtSeq)
                                        {
                                            Buffer.BlockCopy(System.Text.Encoding.Default.GetBytes("Remove"), 0, CVM.Orders[j].RawData[pos], 0, 6);
                                        }
                                    }

                                    int w = -1;
                                    for (int pos = 0; pos <= CVM.Orders[j].RawDataCount; pos++)
                                    {
                                        if (System.Text.Encoding.Default.GetString(CVM.Orders[j].RawData[pos], 0, 6) != "Remove")
                                        {
                                            w++;
                                            if (pos != w)
                                            {
                                                Buffer.BlockCopy(CVM.Orders[j].RawData[pos], 0, CVM.Orders[j].RawData[w], 0, packetLength);
                                            }
                                        }
                                    }

                                    //
                                    // Clear may have dropped all remaining lines, if so, cancel order
                                    //
                                    CVM.Orders[j].RawDataCount = w;
                                    // w of -1 means no line survived the removal.
                                    if (w == -1)
                                    {
                                        CVM.Orders[j].OrderStatus = ordStatus.Cancelled;
                                    }
                                    else
                                    {
                                        CVM.Orders[j].RawDataChanged = true;
                                        CVM.Orders[j].RawDataMDClearCount = 0;
                                        CVM.Orders[j].RawDataMDClearExtSeq = 0;
                                    }
                                }
                                goto ParsePacketLoopEnd;
                            default:
                                break;
                        }


                        // Under this custom option, CVMHYB lines are compared by TTLV line number
                        // instead of by content.
                        if (Custom.Custom_EvroNix & (rawString == "CVMHYB"))
                        {
                            if (DuplicateRawDataLineCheck_EvroNixTTLV(j, aLine.Bytes))
                            {
                                PassCheck1 = false;
                            }
                        }
                        else
                        {
                            if (DuplicateRawDataLineCheck(j, aLine.Bytes))
                            {
                                PassCheck1 = false;
                            }
                        }


                        // Lines sent before the last Clear are not added back.
                        if (aLine.MDExtSeq < CVM.Orders[j].RawDataMDClearExtSeq)
                        {
                            PassCheck2 = false;
                        }

                        // In OCS mode every line is accepted, duplicates included.
                        if ((Custom.CyleVio_OCS_on_terminal) & (CVM.CVMMainForm.CurrentMode.ID == ScreenMode.OCS))
                        {
                            PassCheck1 = true;
                            PassCheck2 = true;
                        }

                        if ((PassCheck1 == true) & (PassCheck2 == true))
                        {
                            // Once line index 200 exists, further lines are not stored; each one
                            // instead copies a marker text over that line from offset 32 onward.
                            if (CVM.Orders[j].RawDataCount > 199)
                            {
                                string strTranslationInfo = "016000Order too large -   TooLarge";
                                byte[] bytesTransInfo = System.Text.Encoding.Default.GetBytes(strTranslationInfo);
                                Buffer.BlockCopy(bytesTransInfo, 0, CVM.Orders[j].RawData[200], 32, bytesTransInfo.Length);
                            }
                            else
                            {
                                // Same append rule as for Bump: raise the last index, then store a
                                // copy of the record there.
                                CVM.Orders[j].RawDataCount++;
                                CVM.Orders[j].RawDataType = aLine.RawDataType;
                                CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount] = new byte[packetLength];
                                Buffer.BlockCopy(aLine.Bytes, 0, CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount], 0, packetLength);
                                CVM.Orders[j].RawDataChanged = true;
                                // Same timestamp rule as for Bump: now, or now minus the forwarded
                                // tick count for both times.
                                if (timestampTicks == "0")
                                {
                                    CVM.Orders[j].LocalTimeCompleted = System.DateTime.Now;               
                                }
                                else
                                {
                                    System.TimeSpan TickSpan = new System.TimeSpan(Convert.ToInt64(timestampTicks));
                                    DateTime RemoteOrderTime = System.DateTime.Now.Subtract(TickSpan);

                                    CVM.Orders[j].LocalTimeStarted = RemoteOrderTime;
                                    CVM.Orders[j].LocalTimeCompleted = RemoteOrderTime;
                                }

                                // Sorting is skipped for packets of ten or more records.
                                if (ItemsInPacket < 10)
                                {
                                    // 3.04A00 Added break in logic <3390>
                                    SortRawDataLines(j, packetLength, rawString);
                                }
                            }
                        }
                        else
                        {
                            // Only duplicates are logged; lines rejected for an old sequence
                            // number are dropped without a log entry.
                            if (PassCheck1 == false)
                            {
                                SharedSubs.LogError("md2005TPCCom.ParsePacketToRawData_CVM001_and_HYBRID - Duplicate item - " + System.Text.Encoding.Default.GetString(bytes1, 0, bytes1.Length));
                            }
                        }
                    ParsePacketLoopEnd: ;
                    }       // End for loop for each line 

                    
                    // Long beep only when a Bump was stored and the list was empty when the packet
                    // arrived.
                    if (needLongBeepOnBump)
                        if (isFirstOrderOnMonitor)
                            CVM.KeyboardManager.LongBeep(CVM.Options.EnableBeepOnComplete);

                }               // end if (j != -1)
            }                   // End length check
            else
            {
                // The whole packet is logged as text when its length is not a whole number of
                // records.
                SharedSubs.LogError("md2005TPCCom.ParsePacketToRawData_CVM001_and_HYBRID - Invalid MD2005 packet length - " + System.Text.Encoding.Default.GetString(databytes, 0, databytes.Length));
            }

        }

        /// <summary>
        /// GEN001 counterpart with 250-byte records read as GENERICData. The order lookup follows
        /// the MD-style parser without custom filters, load balancing or OCS; lines are never
        /// checked for duplicates or extended sequence, Clear and ClearOrder act whatever their
        /// clear count, and no beeps sound.
        /// </summary>
        public void ParsePacketToRawData_GEN001(byte[] databytes)
        {

            
            string timestampTicks = "0";

            // Same optional 32-byte forward header as the MD-style parser.
            string strUDPHeader = System.Text.Encoding.Default.GetString(databytes, 0, 16).TrimEnd();
            if (strUDPHeader == "Forward")
            {
                timestampTicks = System.Text.Encoding.Default.GetString(databytes, 16, 16).TrimEnd();
                byte[] bytes1 = new byte[databytes.Length - 32];
                Buffer.BlockCopy(databytes, 32, bytes1, 0, databytes.Length - 32);
                databytes = bytes1;
            }

            string rawString = System.Text.Encoding.Default.GetString(databytes, 0, 6);
            // Raised for every packet that reaches this point.
            m_bExtSeqDetected = true;


            // Only the GEN001 tag gives a record length.
            int packetLength = 0;
            switch (rawString)
            {
                case "GEN001":
                    packetLength = 250;
                    break;
                default:
                    break;
            }

            // The packet must be a whole number of 250-byte records, otherwise it is logged and
            // ignored.
            if (databytes.Length % packetLength == 0)
            {
                int ItemsInPacket = databytes.Length / packetLength;


                byte[] bytes1 = new byte[packetLength];
                Buffer.BlockCopy(databytes, 0, bytes1, 0, packetLength);
                // The first record drives the order lookup and new-order creation.
                GENERICData aLine = new GENERICData(bytes1);

                byte[] bytes2 = new byte[packetLength];
                Buffer.BlockCopy(databytes, ((ItemsInPacket - 1) * packetLength), bytes2, 0, packetLength);
                // The last record, used only by the trailing-Bump time check.
                GENERICData aLine2 = new GENERICData(bytes2);


                int j = -1;

                // The same rule as the MD-style parser without the custom override: prep stations
                // with item timing in production mode, and one order per client, force a new order
                // per packet.
                bool AllowDuplicateOrders = true;
                if (CVM.CVMMainForm.CurrentMode.ID == ScreenMode.Production)
                {
                    if (CVM.Options.UseItemTiming)
                    {
                        switch (CVM.Options.Prod_Function)
                        {
                            case enumProdFunction.Prep_1:
                            case enumProdFunction.Prep_2:
                            case enumProdFunction.Prep_3:
                                AllowDuplicateOrders = false;
                                break;
                        }
                    }
                }

                if (CVM.Options.SeparateOrderForEachClient)
                {
                    AllowDuplicateOrders = false;
                }

                if (AllowDuplicateOrders)
                {
                    bool MatchOrderFound = false;
                    // Newest first, stopping at the first order with the same number.
                    for (int i = CVM.Orders.OrderCount; i > -1; i--)     // order_list.Count changes as we may add an order below - 0000
                    {
                        if (CVM.Orders[i].OrderNumber == aLine.OrderNumber)
                        {
                            MatchOrderFound = true;

                            switch (CVM.Orders[i].OrderStatus)
                            {
                                case ordStatus.Started:
                                    j = i;
                                    break;
                                case ordStatus.Complete:
                                case ordStatus.Finalized:

                                    // If we are consolidating by client, the order should not reopen on bump - 0000
                                    if (CVM.Options.ConsolidateBy == ConsolidateFunction.ByClient)
                                    {
                                        // Writes the shared option, which stays false from then
                                        // on.
                                        CVM.Options.AddToExisting = false;
                                    }

                                    if (CVM.Options.AddToExisting)
                                    {
                                        j = i;
                                        switch (aLine.LongDesc)
                                        {
                                            case "Bump                ":
                                            case "Total               ":
                                                break;
                                            default:
                                                CVM.Orders[j].OrderStatus = ordStatus.Started;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        j = -1;
                                    }
                                    // Bump and Total attach to the matched order even without
                                    // AddToExisting.
                                    if ((aLine.LongDesc.Trim() == "Bump") | (aLine.LongDesc.Trim() == "Total"))
                                    {
                                        j = i;
                                    }

                                    //
                                    // Special Check for non-timing. Orders are not uniquely identifiable in normal mode
                                    // If the bump time matches a previously bumped order, we will still need to open this one up
                                    //
                                    if (!CVM.Options.UseItemTiming)
                                    {
                                        // The same trailing-Bump check as the MD-style parser: the
                                        // first record's time must equal the order's earlier
                                        // completion time as HHmmss.
                                        if (databytes.Length > packetLength)
                                        {
                                            if (aLine2.LongDesc.Trim() == "Bump")
                                            {
                                                string PreviousBumpTime = CVM.Orders[i].POSTimeCompleted.Hour.ToString().PadLeft(2, '0');
                                                PreviousBumpTime += CVM.Orders[i].POSTimeCompleted.Minute.ToString().PadLeft(2, '0');
                                                PreviousBumpTime += CVM.Orders[i].POSTimeCompleted.Second.ToString().PadLeft(2, '0');
                                                if (aLine.Time == PreviousBumpTime)
                                                {
                                                    j = i;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                default:
                                    j = -1;     // found the order but its cancelled
                                    break;
                            }
                        }
                        if (MatchOrderFound) break;
                    }

                    //
                    // We are about to send completed line on an invalid order
                    // cancel it now to trick notification
                    //
                    if (j > -1)
                    {
                        // An empty matched order becomes Cancelled on Bump or Total.
                        if (CVM.Orders[j].RawDataCount == -1)
                        {
                            switch (aLine.LongDesc.Trim())
                            {
                                case "Bump":
                                case "Total":
                                    CVM.Orders[j].OrderStatus = ordStatus.Cancelled;
                                    break;
                            }
                        }
                    }
                }



                //
                // Now j points to the order we are either adding to or modifying
                // OR j is -1 for a new order
                //

                if (j < 0)
                {
                    // Control lines never create an order; unlike the MD-style parser, a lone
                    // Total is not forwarded.
                    switch (aLine.LongDesc)
                    {
                        case "Bump                ":        // Bogus Completed Line received before any other order items - should not really happen - 0000
                            goto NewOrderEnd;
                        case "Clear               ":
                            goto NewOrderEnd;
                        case "ClearOrder          ":
                            goto NewOrderEnd;

                        case "Total               ":
                            goto NewOrderEnd;
                        default:
                            break;
                    }


                    // The new order takes the next index after the last one in use.
                    CVM.Orders.OrderCount += 1;
                    j = CVM.Orders.OrderCount;

                    CVM.Orders[j].LocalTimeStarted = System.DateTime.Now;
                    CVM.Orders[j].OrderNumber = aLine.OrderNumber;
                    CVM.Orders[j].OrderStatus = ordStatus.Started;
                NewOrderEnd: ;
                }

                if (j > -1)
                {
                    // For each line in packet
                    for (int k = 0; k < ItemsInPacket; k++)
                    {

                        // Every record of the packet is applied to order j.
                        bytes1 = new byte[packetLength];
                        Buffer.BlockCopy(databytes, k * packetLength, bytes1, 0, packetLength);
                        aLine = new GENERICData(bytes1);



                        switch (aLine.LongDesc.Trim())
                        {
                            case "Bump":

                                // On expo stations with item timing, the Bump's quantity is taken
                                // as the order's course number and zeroed in the stored line.
                                if (CVM.Options.UseItemTiming)
                                {
                                    switch (CVM.Options.Prod_Function)
                                    {
                                        case enumProdFunction.Expo_1:
                                        case enumProdFunction.MgrExpo_1:
                                        case enumProdFunction.Expo_2:
                                        case enumProdFunction.MgrExpo_2:
                                        case enumProdFunction.Expo_3:
                                        case enumProdFunction.MgrExpo_3:
                                            CVM.Orders[j].OrderCourseNumber = System.Convert.ToInt32(aLine.Quantity);
                                            aLine.Quantity = "000";
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                // The Bump is stored unchecked, at the new last index.
                                CVM.Orders[j].RawDataCount++;
                                CVM.Orders[j].RawDataType = aLine.RawDataType;
                                CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount] = new byte[packetLength];
                                Buffer.BlockCopy(aLine.Bytes, 0, CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount], 0, packetLength);
                                CVM.Orders[j].RawDataChanged = true;

                                CVM.Orders[j].OrderStatus = ordStatus.Complete;

                                // Today's date with the Bump record's time of day.
                                CVM.Orders[j].POSTimeCompleted = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, aLine.TimeHour, aLine.TimeMinute, aLine.TimeSecond);

                                CVM.Orders[j].RawDataMDClearCount = 0;
                                CVM.Orders[j].RawDataMDClearExtSeq = 0;


                                // Now, or now minus the forwarded tick count for both local times.
                                if (timestampTicks == "0")
                                {
                                    CVM.Orders[j].LocalTimeCompleted = System.DateTime.Now;

                                }
                                else
                                {
                                    System.TimeSpan TickSpan = new System.TimeSpan(Convert.ToInt64(timestampTicks));
                                    DateTime RemoteOrderTime = System.DateTime.Now.Subtract(TickSpan);

                                    CVM.Orders[j].LocalTimeStarted = RemoteOrderTime;
                                    CVM.Orders[j].LocalTimeCompleted = RemoteOrderTime;
                                }

                                // 3.04A00 Added break in logic <3390>
                                SortRawDataLines(j, packetLength, rawString);
                                goto ParsePacketLoopEnd;
                            // Total is stored unchecked; on a completed order it always sets Paid
                            // and Finalized, with no paid-on-delivery exception here.
                            case "Total":
                                CVM.Orders[j].RawDataCount++;
                                CVM.Orders[j].RawDataType = aLine.RawDataType;
                                CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount] = new byte[packetLength];
                                Buffer.BlockCopy(aLine.Bytes, 0, CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount], 0, packetLength);
                                CVM.Orders[j].RawDataChanged = true;
                                if (CVM.Orders[j].OrderStatus == ordStatus.Complete)
                                {
                                    CVM.Orders[j].Paid = true;
                                    CVM.Orders[j].OrderStatus = ordStatus.Finalized;
                                }
                                SortRawDataLines(j, packetLength, rawString);
                                goto ParsePacketLoopEnd;

                            // Clear is applied whatever its clear count, with the same walk back
                            // to the last Total or Bump and the same compaction as in the MD-style
                            // parser.
                            case "Clear":
                                {
                                    CVM.Orders[j].RawDataMDClearCount = aLine.MDClearCount;
                                    CVM.Orders[j].RawDataMDClearExtSeq = aLine.MDExtSeq;

                                    for (int pos = CVM.Orders[j].RawDataCount; pos >= 0; pos--)
                                    {
                                        GENERICData aCurrentLine = new GENERICData(CVM.Orders[j].RawData[pos]);
                                        if ((aCurrentLine.LongDesc.Trim() == "Total") | (aCurrentLine.LongDesc.Trim() == "Bump"))
                                        {
                                            break;
                                        }
                                        if (aCurrentLine.MDExtSeq < aLine.MDExtSeq)
                                        {
                                            Buffer.BlockCopy(System.Text.Encoding.Default.GetBytes("Remove"), 0, CVM.Orders[j].RawData[pos], 0, 6);
                                        }
                                    }

                                    int w = -1;
                                    for (int pos = 0; pos <= CVM.Orders[j].RawDataCount; pos++)
                                    {
                                        if (System.Text.Encoding.Default.GetString(CVM.Orders[j].RawData[pos], 0, 6) != "Remove")
                                        {
                                            w++;
                                            if (pos != w)
                                            {
                                                Buffer.BlockCopy(CVM.Orders[j].RawData[pos], 0, CVM.Orders[j].RawData[w], 0, packetLength);
                                            }
                                        }
                                    }

                                    CVM.Orders[j].RawDataCount = w;
                                }
                                goto ParsePacketLoopEnd;

                            // ClearOrder works like Clear, then cancels an order left with no
                            // lines or resets the clear tracking of a non-empty one.
                            case "ClearOrder":
                                {
                                    CVM.Orders[j].RawDataMDClearCount = aLine.MDClearCount;
                                    CVM.Orders[j].RawDataMDClearExtSeq = aLine.MDExtSeq;

                                    for (int pos = CVM.Orders[j].RawDataCount; pos >= 0; pos--)
                                    {
                                        GENERICData aCurrentLine = new GENERICData(CVM.Orders[j].RawData[pos]);
                                        if ((aCurrentLine.LongDesc.Trim() == "Total") | (aCurrentLine.LongDesc.Trim() == "Bump"))
                                        {
                                            break;
                                        }
                                        if (aCurrentLine.MDExtSeq < aLine.MDExtSeq)
                                        {
                                            Buffer.BlockCopy(System.Text.Encoding.Default.GetBytes("Remove"), 0, CVM.Orders[j].RawData[pos], 0, 6);
                                        }
                                    }

                                    int w = -1;
                                    for (int pos = 0; pos <= CVM.Orders[j].RawDataCount; pos++)
                                    {
                                        if (System.Text.Encoding.Default.GetString(CVM.Orders[j].RawData[pos], 0, 6) != "Remove")
                                        {
                                            w++;
                                            if (pos != w)
                                            {
                                                Buffer.BlockCopy(CVM.Orders[j].RawData[pos], 0, CVM.Orders[j].RawData[w], 0, packetLength);
                                            }
                                        }
                                    }

                                    //
                                    // Clear may have dropped all remaining lines, if so, cancel order
                                    //
                                    CVM.Orders[j].RawDataCount = w;
                                    if (w == -1)
                                    {
                                        CVM.Orders[j].OrderStatus = ordStatus.Cancelled;
                                    }
                                    else
                                    {
                                        CVM.Orders[j].RawDataChanged = true;
                                        CVM.Orders[j].RawDataMDClearCount = 0;
                                        CVM.Orders[j].RawDataMDClearExtSeq = 0;
                                    }
                                }
                                goto ParsePacketLoopEnd;
                            default:
                                break;
                        }

                        // Same size cap: after line index 200 exists, a marker text replaces part
                        // of that line instead of storing more.
                        if (CVM.Orders[j].RawDataCount > 199)
                        {
                            string strTranslationInfo = "016000Order too large -   TooLarge";
                            byte[] bytesTransInfo = System.Text.Encoding.Default.GetBytes(strTranslationInfo);
                            Buffer.BlockCopy(bytesTransInfo, 0, CVM.Orders[j].RawData[200], 32, bytesTransInfo.Length);
                        }
                        else
                        {
                            CVM.Orders[j].RawDataCount++;
                            CVM.Orders[j].RawDataType = aLine.RawDataType;
                            CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount] = new byte[packetLength];
                            Buffer.BlockCopy(aLine.Bytes, 0, CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount], 0, packetLength);
                            CVM.Orders[j].RawDataChanged = true;
                            if (timestampTicks == "0")
                            {
                                CVM.Orders[j].LocalTimeCompleted = System.DateTime.Now;
                            }
                            else
                            {
                                System.TimeSpan TickSpan = new System.TimeSpan(Convert.ToInt64(timestampTicks));
                                DateTime RemoteOrderTime = System.DateTime.Now.Subtract(TickSpan);

                                CVM.Orders[j].LocalTimeStarted = RemoteOrderTime;
                                CVM.Orders[j].LocalTimeCompleted = RemoteOrderTime;
                            }

                            // Sorting is skipped for packets of ten or more records.
                            if (ItemsInPacket < 10)
                            {
                                // 3.04A00 Added break in logic <3390>
                                SortRawDataLines(j, packetLength, rawString);
                            }
                        }

                    ParsePacketLoopEnd: ;
                    }       // End for loop for each line 
                }               // end if (j != -1)
            }                   // End length check
            else
            {
                SharedSubs.LogError("md2005TPCCom.ParsePacketToRawData_GEN001 - Invalid GEN001 packet length - " + System.Text.Encoding.Default.GetString(databytes, 0, databytes.Length));
            }

        }

        /// <summary>
        /// Merges a packet of 150-byte TELBEVEX records into CVM.Orders. Orders are matched on both
        /// order number and check number, a new order is created only from a type 1 or type 5 first
        /// record, and the whole packet is skipped if its first record is a duplicate. Record types
        /// 1, 2 and 5 are stored as raw lines and other types ignored; completion and finalization
        /// are not set here but derived from the stored flags by
        /// ParseRawDataToRawItems_TELBEVEX402.
        /// </summary>
        public void ParsePacketToRawData_TELBEVEX402(byte[] databytes)
        {
            string timestampTicks = "0";

            string strUDPHeader = System.Text.Encoding.Default.GetString(databytes, 0, 16).TrimEnd();
            if (strUDPHeader == "Forward")
            {
                timestampTicks = System.Text.Encoding.Default.GetString(databytes, 16, 16).TrimEnd();
                byte[] bytes1 = new byte[databytes.Length - 32];
                Buffer.BlockCopy(databytes, 32, bytes1, 0, databytes.Length - 32);
                databytes = bytes1;
            }

            // Raised for every packet that reaches this point.
            m_bExtSeqDetected = true;


            // Fixed record length; there is no tag check.
            int packetLength = 150;
     
            if (databytes.Length % packetLength == 0)
            {
                int ItemsInPacket = databytes.Length / packetLength;


                //
                // Check for duplicate orders
                //
                byte[] bytes1 = new byte[packetLength];
                Buffer.BlockCopy(databytes, 0, bytes1, 0, packetLength);
                // The first record drives the lookup, the creation of a new order and the
                // duplicate test.
                TELBEVEX_Packet aLine = new TELBEVEX_Packet(bytes1);   

                int j = -1;
                j = -1;


                // Same rule as the other parsers: prep stations with item timing in production
                // mode, and one order per client, skip the search.
                bool AllowDuplicateOrders = true;
                if (CVM.CVMMainForm.CurrentMode.ID == ScreenMode.Production)
                {
                    if (CVM.Options.UseItemTiming)
                    {
                        switch (CVM.Options.Prod_Function)
                        {
                            case enumProdFunction.Prep_1:
                            case enumProdFunction.Prep_2:
                            case enumProdFunction.Prep_3:
                                AllowDuplicateOrders = false;
                                break;
                        }
                    }
                }

                if (CVM.Options.SeparateOrderForEachClient)
                {
                    AllowDuplicateOrders = false;
                }

                if (AllowDuplicateOrders)
                {
                    bool MatchOrderFound = false;
                    for (int i = CVM.Orders.OrderCount; i > -1; i--)     // order_list.Count changes as we may add an order below - 0000
                    {
                        // Both numbers must match; the single & evaluates both comparisons.
                        if ((CVM.Orders[i].OrderNumber == aLine.OrderNumber) & (CVM.Orders[i].Check_Number == aLine.CheckNumber))
                        {
                            MatchOrderFound = true;
                            switch (CVM.Orders[i].OrderStatus)
                            {
                                case ordStatus.Started:
                                    j = i;
                                    break;
                                case ordStatus.Complete:
                                case ordStatus.Finalized:

                                    // If we are consolidating by client, the order should not reopen on bump - 0000
                                    if (CVM.Options.ConsolidateBy == ConsolidateFunction.ByClient)
                                    {
                                        CVM.Options.AddToExisting = false;
                                    }

                                    // With AddToExisting a matched completed order is always
                                    // reopened, whatever the packet type, since the switch has
                                    // only a default branch.
                                    if (CVM.Options.AddToExisting)
                                    {
                                        j = i;
                                        switch (aLine.PacketType)
                                        {
                                            default:
                                                CVM.Orders[j].OrderStatus = ordStatus.Started;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        j = -1;
                                    }
                                    break;
                                default:
                                    j = -1;     // found the order but its cancelled
                                    break;
                            }
                        }
                        if (MatchOrderFound) break;
                    }
                }

                //
                // Check for other packet types - i.e. new order 
                // if an order header packet is held off due to a line item
                // we can create the new order now.
                //
                if (j < 0)
                {
                    // Only a header (type 1) or line detail (type 5) can start a new order; a type
                    // 2 or type 4 first record without an order is dropped, as is any other type.
                    switch (aLine.PacketType)
                    {
                        case 1:
                            CVM.Orders.OrderCount += 1;
                            j = CVM.Orders.OrderCount;
                            CVM.Orders[j].LocalTimeStarted = System.DateTime.Now;
                            CVM.Orders[j].OrderNumber = aLine.OrderNumber;
                            CVM.Orders[j].Table_Number = aLine.TableNumber;
                            CVM.Orders[j].Check_Number = aLine.CheckNumber;
                            CVM.Orders[j].OrderStatus = ordStatus.Started;
                            break;
                        case 2:
                            // In order to change to a running counter, this can not re-open a completed order
                            // If it comes in late, it will be lost
                            break;
                        case 4:       // In case we get the Total Completed Order header - 0000
                            break;
                        case 5:       // All order lines now destined for s new check, create the order now so the lines DONT get lost
                            CVM.Orders.OrderCount += 1;
                            j = CVM.Orders.OrderCount;
                            CVM.Orders[j].LocalTimeStarted = System.DateTime.Now;
                            CVM.Orders[j].OrderNumber = aLine.OrderNumber;
                            CVM.Orders[j].Table_Number = aLine.TableNumber;
                            CVM.Orders[j].Check_Number = aLine.CheckNumber;
                            CVM.Orders[j].OrderStatus = ordStatus.Started;
                            break;
                        default:
                            break;
                    }
                }

                //
                // Add lines
                //
                if (j > -1)
                {
                    bool SkipLine = false;

                    // Only the first record is tested; if it is a duplicate, no record of the
                    // packet is stored.
                    if (DuplicateRawDataLineCheck_TELBEVEX(j, aLine.Bytes))
                    {
                        SkipLine = true;
                    }

                    //
                    // See if there were exact packet duplicates in the managed packet list
                    //
                    if (SkipLine == false)
                    {
                        // For each line in packet - 0000
                        for (int k = 0; k < ItemsInPacket; k++)
                        {

                            bytes1 = new byte[packetLength];
                            Buffer.BlockCopy(databytes, k * packetLength, bytes1, 0, packetLength);
                            aLine = new TELBEVEX_Packet(bytes1);

                            // Types 1, 2 and 5 are stored; other types are skipped without a log
                            // entry.
                            switch (aLine.PacketType)
                            {
                                case 1:     
                                {
                                    // TELBEVEX STANDARD HEADER PACKET
                                        CVM.Orders[j].RawDataCount++;
                                        CVM.Orders[j].RawDataType = aLine.RawDataType;
                                        CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount] = new byte[packetLength];
                                        Buffer.BlockCopy(aLine.Bytes, 0, CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount], 0, packetLength);
                                        CVM.Orders[j].RawDataChanged = true;
                                        // A header stamps both the POS and local start times with
                                        // now, replacing any backdated start from an earlier
                                        // forwarded packet.
                                        CVM.Orders[j].POSTimeStarted = System.DateTime.Now;
                                        CVM.Orders[j].LocalTimeStarted = System.DateTime.Now;
                                        break;
                                }
                            case 2:     
		                        {
                                        // TELBEVEX COMPLETED ORDER HEADER PACKET
                                        CVM.Orders[j].RawDataCount++;
                                        CVM.Orders[j].RawDataType = aLine.RawDataType;
                                        CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount] = new byte[packetLength];
                                        Buffer.BlockCopy(aLine.Bytes, 0, CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount], 0, packetLength);
                                        CVM.Orders[j].RawDataChanged = true;
                                        // The completed header stamps POS completion now and
                                        // resets clear tracking; local completion follows the
                                        // forward-header rule.
                                        CVM.Orders[j].POSTimeCompleted = System.DateTime.Now;
                                        CVM.Orders[j].RawDataMDClearCount = 0;
                                        CVM.Orders[j].RawDataMDClearExtSeq = 0;

                                        if (timestampTicks == "0")
                                        {
                                            CVM.Orders[j].LocalTimeCompleted = System.DateTime.Now;
                                        }
                                        else
                                        {
                                            System.TimeSpan TickSpan = new System.TimeSpan(Convert.ToInt64(timestampTicks));
                                            DateTime RemoteOrderTime = System.DateTime.Now.Subtract(TickSpan);
                                            CVM.Orders[j].LocalTimeStarted = RemoteOrderTime;
                                            CVM.Orders[j].LocalTimeCompleted = RemoteOrderTime;
                                        }
                                        break;
		                        }
                            case 5:     
	                            {
                                        // TELBEVEX ORDER LINE DETAIL PACKET - 0000
                                        if (CVM.Orders[j].RawDataCount > 199)
                                        {
                                            // Same size cap as the other parsers.
                                            string strTranslationInfo = "016000Order too large -   TooLarge";
                                            byte[] bytesTransInfo = System.Text.Encoding.Default.GetBytes(strTranslationInfo);
                                            Buffer.BlockCopy(bytesTransInfo, 0, CVM.Orders[j].RawData[200], 32, bytesTransInfo.Length);
                                        }
                                        else
                                        {
                                        
                                            CVM.Orders[j].RawDataCount++;
                                            CVM.Orders[j].RawDataType = aLine.RawDataType;
                                            CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount] = new byte[packetLength];
                                            Buffer.BlockCopy(aLine.Bytes, 0, CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount], 0, packetLength);
                                            CVM.Orders[j].RawDataChanged = true;
                                        }
                                        break;
                                }
                        }   // End Switch                         
                    }       // End for loop for each line 
                    }
                    else
                    {
                        // Logs the first record only, since the duplicate test looked at it alone.
                        SharedSubs.LogError("md2005TPCCom.ParsePacketToRawData_TELBEVEX402 - Duplicate item - " + System.Text.Encoding.Default.GetString(bytes1, 0, bytes1.Length));
                    }
                }               // end if (j != -1)
            }                   
            else
            {
                // The whole packet is logged as text when its length is not a multiple of 150.
                SharedSubs.LogError("md2005TPCCom.ParsePacketToRawData_TELBEVEX402 - Invalid TELBEVEX402 packet length - " + System.Text.Encoding.Default.GetString(databytes, 0, databytes.Length));
            }

        }

        /// <summary>
        /// Rebuilds the display items of one TELBEVEX order from its stored raw lines. Headers set
        /// order fields, completed headers apply status flags and add a completed-line item, and
        /// line details add items with sort key, color, cook status and cook time. Voids are then
        /// netted out, the one-item delay applied, item discovery sent once for completed orders
        /// without item timing, and a beep sounded; Cancelled and Invalid orders are left as they
        /// are.
        /// </summary>
        public void ParseRawDataToRawItems_TELBEVEX402(int nIndex)
	    {
            if ((CVM.Orders[nIndex].OrderStatus == ordStatus.Cancelled) | (CVM.Orders[nIndex].OrderStatus == ordStatus.Invalid) )
            {
                return;
            }

		    // e keeps the sort key of the last main or combo item so that the modifiers after it
		    // sort inside its group; 999 is used for modifiers that come before any main item.
		    long				e		=	999;	// waiter group
            
		    // Items are rebuilt from scratch, but arrays such as cook status and start time are
		    // not cleared, so values from an earlier rebuild at the same index persist.
		    CVM.Orders[nIndex].RawItemCount	=	-1;
		    CVM.Orders[nIndex].Remark1		=	"";
		    CVM.Orders[nIndex].Remark2		=	"";
		    CVM.Orders[nIndex].Remark3		=	"";

		    for(int j = 0; j <= CVM.Orders[nIndex].RawDataCount; j++)
		    {
                TELBEVEX_Packet aLine = new TELBEVEX_Packet(CVM.Orders[nIndex].RawData[j]);

                switch (aLine.PacketType)
                {
                    case 1:     // TELBEVEX STANDARD HEADER PACKET
                        {
                            CVM.Orders[nIndex].RawDataType = aLine.RawDataType;
                            CVM.Orders[nIndex].OrderType = ordType.Normal;
                            CVM.Orders[nIndex].BreakIn = false;
                            // The order date is the local start time formatted as yyyyMMdd.
                            CVM.Orders[nIndex].Order_Date = CVM.Orders[nIndex].LocalTimeStarted.ToString("yyyyMMdd");
                            CVM.Orders[nIndex].OrderNumber = aLine.OrderNumber;
                            CVM.Orders[nIndex].Table_Number = aLine.TableNumber;
                            CVM.Orders[nIndex].Check_Number = aLine.CheckNumber;
                            CVM.Orders[nIndex].SplitPosition = ordSplitPosition.Top;
                            CVM.Orders[nIndex].TransmitType = ordTransmitType.RealTime;
                            CVM.Orders[nIndex].RevenueName = aLine.OrderTypeName;
                            CVM.Orders[nIndex].ModeName = aLine.OrderTypeName;
                            CVM.Orders[nIndex].WSNumber = aLine.WSNumber;
                            CVM.Orders[nIndex].WSDesc = aLine.WSDesc;
                            CVM.Orders[nIndex].ServerName = aLine.EmpFirstName;
                            // Header flag 0 marks training; the training captions then fill
                            // Remark2 and Remark3.
                            CVM.Orders[nIndex].TrainingMode = aLine.OrderFlags(0);

                            if (CVM.Orders[nIndex].TrainingMode)
                            {
                                 CVM.Orders[nIndex].Remark2 = CVM.Options.Caption_Training1;
                                 CVM.Orders[nIndex].Remark3 = CVM.Options.Caption_Training2;
                            }

                            // Three header lines: first name, order type name and an empty third
                            // line.
                            CVM.Orders[nIndex].HeaderText[0] = aLine.EmpFirstName;
                            CVM.Orders[nIndex].HeaderText[1] = aLine.OrderTypeName;
                            CVM.Orders[nIndex].HeaderText[2] = "";

                            break;
                        }
                    case 2:     // TELBEVEX COMPLETED ORDER HEADER PACKET - 0000
                        {
                            CVM.Orders[nIndex].OrderID = aLine.CheckNumber;
                            CVM.Orders[nIndex].Table_Number = aLine.TableNumber;
                            CVM.Orders[nIndex].OrderNumber = aLine.OrderNumber;
                            CVM.Orders[nIndex].Check_Number = aLine.CheckNumber;
                            CVM.Orders[nIndex].RevenueName = aLine.OrderTypeName;
                            CVM.Orders[nIndex].ModeName = aLine.OrderTypeName;

                            //
                            // Process TELBEVEX order flags
                            //
                            bool bOrderFlagFound = false;
                            // Flags are applied in index order on the current status. With flags 0
                            // and 2 both set on a Started order, flag 0 finalizes it and flag 2
                            // then finds it no longer Started, so it stays Finalized.
                            for (int a = 0; a < 8; a++)
                            {
                                if (aLine.StatusFlags(a) == true)
                                {
                                    bOrderFlagFound = true;
                                    switch (a)
                                    {
                                        case 0: // Order Totaled
                                            if ((CVM.Orders[nIndex].OrderStatus == ordStatus.Started) | (CVM.Orders[nIndex].OrderStatus == ordStatus.Complete))
                                            {
                                                CVM.Orders[nIndex].Paid = true;
                                                CVM.Orders[nIndex].OrderStatus = ordStatus.Finalized;
                                            }
                                            break;
                                        case 1: // Order Cleared
                                            if (CVM.Orders[nIndex].OrderStatus == ordStatus.Started)
                                            {
                                                CVM.Orders[nIndex].OrderStatus = ordStatus.Cancelled;
                                            }
                                            break;
                                        case 2: // Order Completed
                                            if (CVM.Orders[nIndex].OrderStatus == ordStatus.Started)
                                            {
                                                CVM.Orders[nIndex].OrderStatus = ordStatus.Complete;
                                            }
                                            break;
                                        case 3: // Recipe Item
                                            break;
                                        case 4: // Running Counter
                                            break;
                                        case 5: // Order Invalid
                                            // Flag 5 sets Invalid whatever the status was before.
                                            CVM.Orders[nIndex].OrderStatus = ordStatus.Invalid;
                                            break;
                                    }
                                }
                            }

                            // Any set flag adds a completed-line item. The order amount is taken
                            // from the record, while tax, coupon and discount are set to "0".
                            if (bOrderFlagFound == true)
                            {
                                CVM.Orders[nIndex].OrderAmount = aLine.Total;
                                CVM.Orders[nIndex].Tax = "0";
                                CVM.Orders[nIndex].OrderCoupon = "0";
                                CVM.Orders[nIndex].OrderDiscount = "0";
                                CVM.Orders[nIndex].POSTimeCompleted = System.DateTime.Now;

                                CVM.Orders[nIndex].RawItemCount++;
                                CVM.Orders[nIndex].RawItemID[CVM.Orders[nIndex].RawItemCount] = aLine.ItemIndex;
                                CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] = CVM.Options.Caption_CompletedLine;
                                CVM.Orders[nIndex].RawItemTextAlt[CVM.Orders[nIndex].RawItemCount] = CVM.Options.Caption_CompletedLine;
                                CVM.Orders[nIndex].Raw_Item_Full_AltDesc[CVM.Orders[nIndex].RawItemCount] = CVM.Options.Caption_CompletedLine;
                                CVM.Orders[nIndex].RawItemQty[CVM.Orders[nIndex].RawItemCount] = "0";
                                CVM.Orders[nIndex].RawItemAmount[CVM.Orders[nIndex].RawItemCount] = "0";
                                CVM.Orders[nIndex].RawItemDest[CVM.Orders[nIndex].RawItemCount] = aLine.Channel.ToString();
                                CVM.Orders[nIndex].RawItem_SourceRawDataLine[CVM.Orders[nIndex].RawItemCount] = j;
                                // The text was just set to the caption, so this item always
                                // becomes a Bump.
                                if (CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] == CVM.Options.Caption_CompletedLine)
                                {
                                    CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Bump;
                                }
                                CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
                                CVM.Orders[nIndex].RawItemColor[CVM.Orders[nIndex].RawItemCount] = System.Drawing.Color.White;
                                CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Empty;

                            }
                            break;
                        }
                    case 5:     // TELBEVEX ORDER LINE DETAIL PACKET - 0000 
                        {
                            switch (aLine.ItemType)
                            {
                                case itemType.Main:
                                case itemType.Combo:
                                    {
                                        // A main or combo item whose description starts with
                                        // "PAGER" supplies the pager number through its quantity.
                                        if (aLine.LongDesc.ToUpper().StartsWith("PAGER"))
                                        {
                                            CVM.Orders[nIndex].PagerNumber = aLine.Quantity;
                                        }
                                        break;
                                    }
                                default:
                                    break;
                            }

                            CVM.Orders[nIndex].RawItemCount++;
                            CVM.Orders[nIndex].RawItemID[CVM.Orders[nIndex].RawItemCount] = aLine.ItemIndex;
                            // The item index also serves as the flex sequence number.
                            CVM.Orders[nIndex].RawItemFlexSequenceNumber[CVM.Orders[nIndex].RawItemCount] = System.Convert.ToInt32(aLine.ItemIndex);

                            CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] = aLine.LongDesc;
                            CVM.Orders[nIndex].RawItemTextAlt[CVM.Orders[nIndex].RawItemCount] = aLine.ShortDesc;
                            CVM.Orders[nIndex].Raw_Item_Full_AltDesc[CVM.Orders[nIndex].RawItemCount] = aLine.LongDesc;
                            CVM.Orders[nIndex].RawItemQty[CVM.Orders[nIndex].RawItemCount] = aLine.Quantity;
                            CVM.Orders[nIndex].RawItemAmount[CVM.Orders[nIndex].RawItemCount] = "0.00";
                            CVM.Orders[nIndex].RawItemDest[CVM.Orders[nIndex].RawItemCount] = aLine.Channel.ToString();
                            CVM.Orders[nIndex].RawItem_SourceRawDataLine[CVM.Orders[nIndex].RawItemCount] = j;

                            CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = aLine.ItemType;
                            // Item flag 0 marks a void line, which TELBEVEX_RemoveVoids later nets
                            // against an earlier item with the same ID.
                            if (aLine.ItemFlags(0) == false)
                            {
                                CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
                            }
                            else
                            {
                                CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Void;
                            }



	                        // The packing order is the item's position in the sort; values outside
	                        // 1 to 999 become 999.
	                        long nItemPosIndex		= 999;
	                        nItemPosIndex			= aLine.PackingOrder;

                            if ((nItemPosIndex > 999) | (nItemPosIndex < 1))
			            {
				            nItemPosIndex = 999;
			            }

			                long part1= 0;
			                long part2= 0;
			                long part3= 0;
			                long part4= 0;
			                // Sort key: mains and combos get 10^12 + position × 10^9 + item index
			                // × 10^6; a modifier gets 10^12 + its main's part + position × 1000 +
			                // its own index. Example: a main at position 5 and index 2 gets
			                // 1,005,002,000,000, and a modifier after it at position 999 and index
			                // 3 gets 1,005,002,999,003, which lies after its main and before any
			                // main at a later index.
			                switch(CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount])
			                {
				                case itemType.Main:
				                case itemType.Combo:
					                    part1	= nItemPosIndex * 1000000000;
					                    part2	= CVM.Orders[nIndex].RawItemCount * 1000000;
					                    part3	= 0;
					                    part4	= 0;
					                    e		= part1 + part2;
					                    break;
				                case itemType.Modifier:
					                    part1	= e;
					                    part2	= 0;
					                    part3	= (long)(nItemPosIndex * 1000);
					                    part4	= CVM.Orders[nIndex].RawItemCount;
					                    break;
			                }

		                    // Types other than main, combo and modifier keep both parts at 0 and
		                    // get 10^12 alone.
		                    nItemPosIndex = 1000000000000 + part1 + part2 + part3 + part4;

		                    CVM.Orders[nIndex].RawItemPriority[CVM.Orders[nIndex].RawItemCount] = nItemPosIndex;
                            // The packing order is also kept as text.
                            CVM.Orders[nIndex].Raw_Item_Priority[CVM.Orders[nIndex].RawItemCount] = aLine.PackingOrder.ToString();

                            System.Drawing.Color thisColor = System.Drawing.Color.White;
                            // Only exact codes match: 0x40 gives red, but 0x41 falls to the
                            // default white.
                            switch (aLine.Color)
                            {
                                case 0:
                                    thisColor = System.Drawing.Color.White;
                                    break;
                                case 0x10:
                                    thisColor = System.Drawing.Color.Blue;
                                    break;
                                case 0x20:
                                    thisColor = System.Drawing.Color.Lime;
                                    break;
                                case 0x30:
                                    thisColor = System.Drawing.Color.White;
                                    break;
                                case 0x40:
                                    thisColor = System.Drawing.Color.Red;
                                    break;
                                case 0x50:
                                    thisColor = System.Drawing.Color.White;
                                    break;
                                case 0x60:
                                    thisColor = System.Drawing.Color.White;
                                    break;
                                case 0x70:
                                    thisColor = System.Drawing.Color.White;
                                    break;
                                case 0x80:
                                    thisColor = System.Drawing.Color.White;
                                    break;
                                case 0x90:
                                    thisColor = System.Drawing.Color.White;
                                    break;
                                case 0xa0:
                                    thisColor = System.Drawing.Color.White;
                                    break;
                                case 0xb0:
                                    thisColor = System.Drawing.Color.Cyan;
                                    break;
                                case 0xc0:
                                    thisColor = System.Drawing.Color.IndianRed;
                                    break;
                                case 0xd0:
                                    thisColor = System.Drawing.Color.Magenta;
                                    break;
                                case 0xe0:
                                    thisColor = System.Drawing.Color.Yellow;
                                    break;
                                case 0xf0:
                                    thisColor = System.Drawing.Color.White;
                                    break;
                                default:
                                    thisColor = System.Drawing.Color.White;
                                    break;
                            }

                            CVM.Orders[nIndex].RawItemColor[CVM.Orders[nIndex].RawItemCount] = thisColor;
                            // Initial cook status is set only on an Empty slot. A positive main or
                            // combo starts NotFired on every station type; a void one starts
                            // Bumped, except Fired on prep stations.
                            if ((CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] == itemType.Main) | (CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] == itemType.Combo))
                            {
                                if (CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount]==itemSign.Positive)
                                {
                                    if (CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] == itemCookStatus.Empty)
                                    {
                                        switch (CVM.Options.Prod_Function)
                                        {
                                            case enumProdFunction.Expo_1:
                                            case enumProdFunction.MgrExpo_1:
                                            case enumProdFunction.Expo_2:
                                            case enumProdFunction.MgrExpo_2:
                                            case enumProdFunction.Expo_3:
                                            case enumProdFunction.MgrExpo_3:
                                                CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.NotFired;
                                                break;
                                            case enumProdFunction.Prep_1:
                                            case enumProdFunction.Prep_2:
                                            case enumProdFunction.Prep_3:
                                                CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.NotFired;
                                                break;
                                            default:
                                                CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.NotFired;
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    if (CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] == itemCookStatus.Empty)
                                    {
                                        switch (CVM.Options.Prod_Function)
                                        {
                                            case enumProdFunction.Expo_1:
                                            case enumProdFunction.MgrExpo_1:
                                            case enumProdFunction.Expo_2:
                                            case enumProdFunction.MgrExpo_2:
                                            case enumProdFunction.Expo_3:
                                            case enumProdFunction.MgrExpo_3:
                                                CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Bumped;
                                                break;
                                            case enumProdFunction.Prep_1:
                                            case enumProdFunction.Prep_2:
                                            case enumProdFunction.Prep_3:
                                                CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Fired;
                                                break;
                                            default:
                                                CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Bumped;
                                                break;
                                        }
                                    }
                                }
                            }
                            // The start time is set once and kept across rebuilds, because the
                            // slot is not cleared.
                            if (CVM.Orders[nIndex].RawItemStartTime[CVM.Orders[nIndex].RawItemCount] == new DateTime())
                            {
                                CVM.Orders[nIndex].RawItemStartTime[CVM.Orders[nIndex].RawItemCount] = System.DateTime.Now;
                            }

                            float fCookTimeMins = 0;
                            // Cook time is the number after the first comma of the short
                            // description, read as seconds and stored in minutes: "AB,90" gives
                            // 1.5. A comma at index 0 is ignored and text that does not parse
                            // gives 0.
                            int svPos = aLine.ShortDesc.IndexOf(",");
                            if (svPos > 0)
                            {
                                try
                                {
                                    float f = System.Convert.ToSingle(aLine.ShortDesc.Substring(svPos + 1).Trim());
                                    fCookTimeMins = f / 60;
                                }
                                catch
                                {
                                    fCookTimeMins = 0;
                                }
                            }
                            

                            CVM.Orders[nIndex].RawItemCookTime[CVM.Orders[nIndex].RawItemCount] = fCookTimeMins;

                            break;
                        }
                }   // End Case
		    }       // End For Each Record In Current Order

            //
            // Process Order for any Voids
            //
            TELBEVEX_RemoveVoids(nIndex);

            // One-item delay while the order is Started: walking back from the last item, the
            // first main or combo found is hidden together with everything after it, unless a
            // completed-line item is found first. Example: items M0, m1, M2, m3 leave only M0 and
            // m1 shown.
            if (CVM.Options.OneItemDelay)
		    {
			    if (CVM.Orders[nIndex].OrderStatus == ordStatus.Started)
			    {
				    int i = CVM.Orders[nIndex].RawItemCount;
				    for(int j = i; j >= 0; j--)
				    {
					    if (CVM.Orders[nIndex].RawItemType[j] == itemType.Main || CVM.Orders[nIndex].RawItemType[j] == itemType.Combo)
					    {
						    CVM.Orders[nIndex].RawItemCount = j-1;
						    break;
					    }
					    if (CVM.Orders[nIndex].RawItemType[j] == itemType.Bump)
					    {
						    CVM.Orders[nIndex].RawItemCount = j;
						    break;
					    }
				    }
				    // Keeps the count at -1 when nothing is left to show.
				    if (CVM.Orders[nIndex].RawItemCount < 0) CVM.Orders[nIndex].RawItemCount = -1;
			    }
		    }

		    // Cleared once the items match the raw lines; the packet parsers set it again when
		    // lines change.
		    CVM.Orders[nIndex].RawDataChanged = false;
		    // Without item timing, a completed or finalized order triggers item discovery once:
		    // expo stations request it and prep stations send theirs to expo.
		    // ExpoPrep_DiscoverySent stops repeats.
		    if(!CVM.Options.UseItemTiming)
            {
                if ((CVM.Orders[nIndex].OrderStatus == ordStatus.Complete) | (CVM.Orders[nIndex].OrderStatus == ordStatus.Finalized) )
                {
                    switch (CVM.Options.Prod_Function)
                    {
                        case enumProdFunction.Expo_1:
                        case enumProdFunction.MgrExpo_1:
                        case enumProdFunction.Expo_2:
                        case enumProdFunction.MgrExpo_2:
                        case enumProdFunction.Expo_3:
                        case enumProdFunction.MgrExpo_3:
                            if (CVM.Orders[nIndex].ExpoPrep_DiscoverySent == false)
                            {
                                CVM.Orders[nIndex].ExpoPrep_DiscoverySent = true;
                                CVM.CVMMainForm.Function_Timing_SendItemDiscoveryRequest(nIndex);
                            }
                            break;
                        case enumProdFunction.Prep_1:
                        case enumProdFunction.Prep_2:
                        case enumProdFunction.Prep_3:
                            if (CVM.Orders[nIndex].ExpoPrep_DiscoverySent == false)
                            {
                                CVM.Orders[nIndex].ExpoPrep_DiscoverySent = true;
                                indexEntryStruct dummy = new indexEntryStruct();
                                dummy.OrderPos = nIndex;
                                CVM.CVMMainForm.Function_Timing_SendItemDiscovery_ToExpo(dummy, "Timing_ItemDiscovery", null);
                            }
                            break;
                    }
                }
            }

            // With EnableBeepOnBlank, beeps sound only while the current screen holds no entries,
            // that is while CurrentIndex.Count is -1.
            bool CheckCurrent=true;
            if(CVM.Options.EnableBeepOnBlank)
            {     
			    if (CVM.CVMMainForm.CurrentMode.CurrentIndex.Count > -1)
				    CheckCurrent=false; 
            }
            
            if(CheckCurrent)
            {
                switch (CVM.Orders[nIndex].OrderStatus)
                {
                    case ordStatus.Started:
                        // A started order beeps short once, and only when it has at least two raw
                        // lines.
                        if (CVM.Orders[nIndex].NeedsShortBeep & CVM.Orders[nIndex].RawDataCount>0)
                        {
                            CVM.Orders[nIndex].NeedsShortBeep = false;
                            CVM.KeyboardManager.ShortBeep(CVM.Options.EnableBeepOnNewOrder);
                        }
                        break;
                    case ordStatus.Complete:
                    case ordStatus.Finalized:
                        // There is no once-only guard here, so each rebuild of a completed or
                        // finalized order beeps long again.
                        CVM.KeyboardManager.LongBeep(CVM.Options.EnableBeepOnComplete);
                        break;
                }
            }
	    }


        /// <summary>
        /// Nets void lines against earlier items. For each void main, combo or modifier, the
        /// nearest earlier item with the same ID loses the void's quantity: if something remains
        /// only the void line is emptied, otherwise both are. Example: earlier quantity 3 and void
        /// 1 give 2; void 3 empties both. A void with no earlier match stays, and all emptied items
        /// are then removed from the arrays.
        /// </summary>
        private void TELBEVEX_RemoveVoids(int OrdPos)
        {
            for (int j = 0; j <= CVM.Orders[OrdPos].RawItemCount; j++)
            {
                switch (CVM.Orders[OrdPos].RawItemType[j])
                {
                    case itemType.Main:
                    case itemType.Combo:
                    case itemType.Modifier:
                        if (CVM.Orders[OrdPos].RawItemSign[j] == itemSign.Void)
                        {
                            int qtyToRemove = System.Convert.ToInt32(CVM.Orders[OrdPos].RawItemQty[j]);
                            string itemId = CVM.Orders[OrdPos].RawItemID[j];
                            for (int k = j-1; k >= 0; k--)
                            {
                                if (itemId == CVM.Orders[OrdPos].RawItemID[k])
                                {
                                    int currentItemQty = System.Convert.ToInt32(CVM.Orders[OrdPos].RawItemQty[k]);
                                    int newQty = currentItemQty - qtyToRemove;
                                    if (newQty > 0)
                                    {
                                        CVM.Orders[OrdPos].RawItemQty[k] = newQty.ToString();
                                        CVM.Orders[OrdPos].RawItemType[j] = itemType.Empty;
                                    }
                                    else
                                    {
                                        CVM.Orders[OrdPos].RawItemQty[k] = "0";
                                        CVM.Orders[OrdPos].RawItemType[k] = itemType.Empty;
                                        CVM.Orders[OrdPos].RawItemType[j] = itemType.Empty;                                        
                                    }
                                    break;                                    
                                }
                            }
                        }
                        break;
                }
            }
            CVM.Orders[OrdPos].RemoveEmptyItems_FromRawItems();
        }
        /// <summary>
        /// Reports whether a TELBEVEX record is already stored on the order. It never does so with
        /// item timing, with the duplicate check disabled or with web orders on. Headers (type 1)
        /// use the order-packet comparison, line details (type 5) an exact byte comparison, and
        /// completed headers (type 2) are never duplicates.
        /// </summary>
        private bool DuplicateRawDataLineCheck_TELBEVEX(int nIndex, byte[] bytedata)
        {
            if (CVM.Options.UseItemTiming)
            {
                return false;
            }

            if ((Custom.Custom_DisableDuplicateLineCheck == true) | (CVM.Options.EnableWebOrders == true))   // Used for the MaitreD OCS implementation <2390>
            {
                return false;
            }


            TELBEVEX_Packet bytedataLine = new TELBEVEX_Packet(bytedata);

            bool nFound = false;

            for (int i = 0; i <= CVM.Orders[nIndex].RawDataCount; i++)
            {
                switch (bytedataLine.PacketType)
                {
                    case 1:     // TELBEVEX STANDARD HEADER PACKET
                        if (SharedSubs.CompareByteArrays_TELBEVEX_OrderPacket(CVM.Orders[nIndex].RawData[i], bytedata))
                        {
                            nFound = true;
                        }
                        break;
                    case 2:     // TELBEVEX COMPLETED ORDER HEADER PACKET
                        nFound = false;
                         break;
                    case 5:     // TELBEVEX ORDER LINE DETAIL PACKET
                        if(SharedSubs.CompareByteArrays(CVM.Orders[nIndex].RawData[i], bytedata))
                        {
                            nFound = true;
                        }
                        break;
                }

            }

            return nFound;
        }

	    /// <summary>
	    /// Reports whether an MD-style line is already stored on the order, comparing whole records
	    /// except their sequence number. It returns false with item timing, with the check disabled
	    /// or with web orders on. Bump lines are never duplicates; Total, Clear and ClearOrder are
	    /// checked. Ordinary lines are checked when PacketInfo bit 2 is set, and otherwise only
	    /// while the order's last index is below 95, so such a line arriving at index 100 is
	    /// appended unchecked.
	    /// </summary>
	    private bool DuplicateRawDataLineCheck(int nIndex, byte[] bytedata)
	    {
            if (CVM.Options.UseItemTiming)
            {
                return false;
            }

            if ((Custom.Custom_DisableDuplicateLineCheck == true) | (CVM.Options.EnableWebOrders == true))   // Used for the MaitreD OCS implementation <2390>
            {
                return false;
            }


            bool checkData = true;       // Some items dont make it into the current order - 0000

            MD2005Data bytedataLine		= new MD2005Data(bytedata);

            switch(bytedataLine.LongDesc.Trim())
            {
                case "Bump":
                    checkData = false;
                    break;
                case "Total":
                    break; // Older version had checkData = false;
                case "Clear":
                    break; // Older version had checkData = false;
                case "ClearOrder":
                    break; // Older version had checkData = false;
                default:
						if(!bytedataLine.PacketInfo.Get(2))
						{
							if (!(CVM.Orders[nIndex].RawDataCount < 95))
								checkData = false;
						}
                    break;
            }


            bool nFound		= false;
            if (checkData == true)
            {
                for (int i = 0; i <= CVM.Orders[nIndex].RawDataCount; i++)
                {
                    // Stops at the first match.
                    if (SharedSubs.CompareByteArrays_ExcludingSeqNumber(CVM.Orders[nIndex].RawData[i], bytedata)) 
                    {
                        nFound = true;
                        break;
                    }
                }
            }

            return nFound;
        }
        /// <summary>
        /// TTLV variant: a line counts as a duplicate as soon as any stored line has the same TTLV
        /// line number, with the same three opt-outs as the other checks.
        /// </summary>
        private bool DuplicateRawDataLineCheck_EvroNixTTLV(int nIndex, byte[] bytedata)
	    {
            if (CVM.Options.UseItemTiming)
            {
                return false;
            }

            if ((Custom.Custom_DisableDuplicateLineCheck == true) | (CVM.Options.EnableWebOrders == true))   // Used for the MaitreD OCS implementation <2390>
            {
                return false;
            }



            for (int i = 0; i <= CVM.Orders[nIndex].RawDataCount; i++)
            {
                if (SharedSubs.CompareByteArrays_TTLVLineNumber(CVM.Orders[nIndex].RawData[i], bytedata))
                {
                    return true;
                }
            }

            return false;
        }


	    /// <summary>
	    /// Sorts an order's raw lines in place unless item timing is on. Each pair i &lt; j is
	    /// compared by a string key and swapped by copying bytes, so every slot keeps its own array
	    /// object. The key is the six characters at offset 21, where the TTLV conversion puts the
	    /// TIME element, followed for CVMIMD by the hex text of byte 101 and for other tags by the
	    /// three characters at offset 146.
	    /// </summary>
	    private void SortRawDataLines(int nIndex, int nPacketSize, string strPacketType)
	    {
            if (!CVM.Options.UseItemTiming)
            {
                // One scratch buffer of the record size, reused for every swap.
                byte[] bytetemp = new byte[nPacketSize];

                for (int i = 0; i <= CVM.Orders[nIndex].RawDataCount; i++)
                {
                    for (int j = i + 1; j <= CVM.Orders[nIndex].RawDataCount; j++)
                    {
                        string s1, s2;

                        if (strPacketType == "CVMIMD")
                        {
                            // BitConverter.ToString renders the single byte as two hex digits: 10
                            // gives "0A".
                            s1 = System.Text.Encoding.Default.GetString(CVM.Orders[nIndex].RawData[i], 21, 6) + BitConverter.ToString(CVM.Orders[nIndex].RawData[i], 101, 1);
                            s2 = System.Text.Encoding.Default.GetString(CVM.Orders[nIndex].RawData[j], 21, 6) + BitConverter.ToString(CVM.Orders[nIndex].RawData[j], 101, 1);
                        }
                        else
                        {
                            s1 = System.Text.Encoding.Default.GetString(CVM.Orders[nIndex].RawData[i], 21, 6) + System.Text.Encoding.Default.GetString(CVM.Orders[nIndex].RawData[i], 146, 3);
                            s2 = System.Text.Encoding.Default.GetString(CVM.Orders[nIndex].RawData[j], 21, 6) + System.Text.Encoding.Default.GetString(CVM.Orders[nIndex].RawData[j], 146, 3);
                        }
                        // String.CompareTo is culture-sensitive, but keys of digits of equal width
                        // still order numerically, so "101500001" comes before "101500002".
                        if (s1.CompareTo(s2) > 0)
                        {
                            Buffer.BlockCopy(CVM.Orders[nIndex].RawData[i], 0, bytetemp, 0, nPacketSize);
                            Buffer.BlockCopy(CVM.Orders[nIndex].RawData[j], 0, CVM.Orders[nIndex].RawData[i], 0, nPacketSize);
                            Buffer.BlockCopy(bytetemp, 0, CVM.Orders[nIndex].RawData[j], 0, nPacketSize);
                        }
				    }
			    }
		    }
        }




        /// <summary>
        /// Merges a packet of 143-byte CVMIMD records into CVM.Orders, handling each record on its
        /// own: every record looks up or creates its order, is appended after the duplicate check,
        /// and then acts by its description. Clear and ClearOrder cut the order back to its last
        /// Total or Bump, and a Bump equal to an earlier Bump marks that earlier line for removal.
        /// Unlike the other parsers it does not set the extended-sequence flag.
        /// </summary>
        public void ParsePacketToRawData_CVMIMD(byte[] databytes)
		{
			if (Custom.Custom_Evvero_DumpCoffeeOrder)
			{
				if (Custom.Custom_Evvero_DumpCoffeeOrderTest(databytes)) return;
			}
                
            //
            // If enabled, check for order items
            // that will not print and dump the entire order if necessary
            //
            if (Custom.Custom_DumpOrderIfNoItemsForThisMonitor)
            {
                if (Custom.Custom_DumpOrderTest(databytes)) return;
            }

            // Taken once for the whole packet, before any record adds an order.
            bool isFirstOrderOnMonitor = CVM.Orders.IsEmpty;
            bool needLongBeepOnBump = false;
            string timestampTicks = "0";

            byte[] bytes1;
            // Same optional 32-byte forward header as the other parsers.
            string strUDPHeader = System.Text.Encoding.Default.GetString(databytes, 0, 16).TrimEnd();
            if (strUDPHeader == "Forward")
            {
                timestampTicks = System.Text.Encoding.Default.GetString(databytes, 16, 16).TrimEnd();

                bytes1 = new byte[databytes.Length - 32];
                Buffer.BlockCopy(databytes, 32, bytes1, 0, databytes.Length - 32);
                databytes = bytes1;
            }

            string rawString = System.Text.Encoding.Default.GetString(databytes, 0, 6);

			// Fixed length; the tag read above is used only for forwarding.
			int packetLength = 143;
            
			// packetLength is fixed at 143, so only the whole-record test can fail.
			if (packetLength > 0 && databytes.Length % packetLength == 0)
			{
				int ItemsInPacket = databytes.Length / packetLength;
				byte[] temparray;
				for (int i=0;i < ItemsInPacket; i++)
				{
					temparray = new byte[packetLength];
					Buffer.BlockCopy(databytes, (i * packetLength), temparray, 0, packetLength);
					MD2005Data aLine = new MD2005Data(temparray);


					// With item timing no search is made, so every record that is not a control
					// line starts its own order.
					int j = -1;
                    // Search for an order with matching OrderNumber
                    if (!CVM.Options.UseItemTiming)
					{
						// Newest first; note that the loop does not stop at a Started match below.
						for (int k=CVM.Orders.OrderCount; k>-1; k--)     // k changes as we may add an order below - 0000
						{
							if (CVM.Orders[k].OrderNumber == aLine.OrderNumber)
							{
								// Status values below 4 count as usable; a matching order with a
								// value of 4 or more ends the search with j as it stands.
								if ((int)CVM.Orders[k].OrderStatus < 4)
								{
									// Without AddToExisting an ordinary line only joins a Started
									// order, and the search goes on past each hit, so the oldest
									// Started order with that number wins unless a match at 4 or
									// above stops it first. With AddToExisting, or for a Bump or
									// Total, the first match is taken and the search ends.
									if (!CVM.Options.AddToExisting && aLine.LongDesc != "Bump                " && aLine.LongDesc != "Total               ")
									{
										switch(CVM.Orders[k].OrderStatus)
										{
											case ordStatus.Started:
												j = k;
												break;
											default:
											break;
										}
									}
									else
									{
										j = k;
										break;
									}
								}
								else
								{
									break;
								}
							}
						}
						// An empty matched order becomes Cancelled on Bump or Total.
						if (j > -1 && CVM.Orders[j].RawDataCount == -1)
						{
							switch(aLine.LongDesc)
                            {
								case "Bump                ":
								case "Total               ":
                                    CVM.Orders[j].OrderStatus = ordStatus.Cancelled;
                                    break;
                                default:
                                    break;
                            }
						}
					}
					
                    // Create a new order in the list
					if (j < 0)
					{
                        // Control lines without an order are skipped; a lone Total may be
                        // forwarded.
                        switch(aLine.LongDesc)
                        {
                            case "Bump                ":
                            case "Clear               ":
                            case "ClearOrder          ":
                                // Bogus Completed Line received before any other order items - should not really happen - 0000
                                goto ParsePacketLoopEnd;

                            case "Total               ":
							// Forward-on-bump: Channel becomes ForwardOnBump minus 1 and the
							// record goes to connected devices whose FuncAs is the two-digit
							// ForwardOnBump.
							if (CVM.Options.ForwardOnBump > 0)
							{
								string strFwdTo = CVM.Options.ForwardOnBump.ToString().PadLeft(2, '0');
                                aLine.Channel = (CVM.Options.ForwardOnBump - 1).ToString();
								int q = 1;
								while (q < CVM.DetectCVMs.ConnectedDevices.Length)
								{
									if (strFwdTo == CVM.DetectCVMs.ConnectedDevices[q].FuncAs)
                                    {
                                        if (CVM.DetectCVMs.ConnectedDevices[q].Connected)
                                        {
                                            superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[q].IP, 11058, rawString, aLine.Bytes);
                                        }
                                    }
                                    q++;
                                }
                            }
                            goto ParsePacketLoopEnd;
                        }

						// The new order takes the next index after the last one in use.
						CVM.Orders.OrderCount += 1;
						j = CVM.Orders.OrderCount;

						CVM.Orders[j].LocalTimeStarted = System.DateTime.Now;
						CVM.Orders[j].OrderNumber = aLine.OrderNumber;
						CVM.Orders[j].OrderStatus = ordStatus.Started;
						// Short beep only when the list was empty before this packet.
						if (isFirstOrderOnMonitor) 
                        {
                            CVM.KeyboardManager.ShortBeep(CVM.Options.EnableBeepOnNewOrder);

                        }
							
					}


					if (j > -1)
					{
						// The next section adds the individual items
						// 3.04A00 Added break in logic <3390>
						if (DuplicateRawDataLineCheck(j, aLine.Bytes) == false) 
                        {
							// Lines that fail the duplicate check are dropped without a log entry.
							CVM.Orders[j].RawDataCount++;
							CVM.Orders[j].RawDataType = aLine.RawDataType;
							// A Total leaves the local times as they are; every other line
							// refreshes them, backdated by the forwarded tick count if present.
							if (aLine.LongDesc != "Total               ")
							{
								if (timestampTicks == "0")
								{
									CVM.Orders[j].LocalTimeCompleted	= System.DateTime.Now;
								}
								else
								{
									System.TimeSpan TickSpan = new System.TimeSpan(Convert.ToInt64(timestampTicks));
									DateTime RemoteOrderTime			= System.DateTime.Now.Subtract(TickSpan);
									CVM.Orders[j].LocalTimeStarted		= RemoteOrderTime;
									CVM.Orders[j].LocalTimeCompleted	= RemoteOrderTime;
								}
							}
	
							// On expo stations with item timing, a Bump's quantity is taken as the
							// course number and zeroed before the line is stored.
							if(aLine.LongDesc == "Bump                ")
							{

								if (CVM.Options.UseItemTiming)
								{
									switch (CVM.Options.Prod_Function)
									{
										case enumProdFunction.Expo_1:
										case enumProdFunction.MgrExpo_1:
										case enumProdFunction.Expo_2:
										case enumProdFunction.MgrExpo_2:
										case enumProdFunction.Expo_3:
										case enumProdFunction.MgrExpo_3:
											CVM.Orders[j].OrderCourseNumber = System.Convert.ToInt32(aLine.Quantity);
											aLine.Quantity = "000";
											break;
										default:
											break;
									}
								}

							}
							// Stored at the record's own length, 143 here.
							CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount] = new byte[aLine.Bytes.Length];
							Buffer.BlockCopy(aLine.Bytes, 0, CVM.Orders[j].RawData[CVM.Orders[j].RawDataCount], 0, aLine.Bytes.Length);
							CVM.Orders[j].RawDataChanged = true;


							// Bump completes the order and arms the long beep.
							switch(aLine.LongDesc)
							{
								case "Bump                ":
									CVM.Orders[j].OrderStatus = ordStatus.Complete;
                                    needLongBeepOnBump = true;
                                    break;
								case "Total               ":

                                    // A Total finalizes only a completed order; the
                                    // paid-on-delivery option leaves "PICK UP" orders unpaid.
                                    if (CVM.Orders[j].OrderStatus == ordStatus.Complete)
									{
										if (Custom.CustomHospitality_PaidOnDelivery)
										{
											if (aLine.Revenue.Trim().ToUpper() != "PICK UP")
											{
												CVM.Orders[j].Paid = true;
											}
										}
										else
										{
											CVM.Orders[j].Paid = true;
										}
										CVM.Orders[j].OrderStatus = ordStatus.Finalized;
									}
									break;
							}
							// Remove the line if it's a "Clear" 
							if (j > -1 & aLine.LongDesc == "Clear               ")
							{
                                // The Clear line itself was just appended. With a new clear count
                                // the order is cut back to its last Total or Bump, dropping the
                                // Clear too, so A, Bump, B, C, Clear becomes A, Bump. With an old
                                // count only the Clear line is dropped.
                                if (aLine.MDClearCount > CVM.Orders[j].RawDataMDClearCount)
                                {
                                    int g = -1;
                                    for (int k= CVM.Orders[j].RawDataCount; k >= 0; k--)
                                    {
                                        MD2005Data tempaLine = new MD2005Data(CVM.Orders[j].RawData[k]);
                                        if (tempaLine.LongDesc == "Total               " | tempaLine.LongDesc == "Bump                ")
                                        {
                                            g = k;
                                            break;
                                        }
                                    }
                                    CVM.Orders[j].RawDataCount = g;
                                    CVM.Orders[j].RawDataMDClearCount = aLine.MDClearCount;
                                }
                                else
                                {
                                    // Removes just the Clear line appended above.
                                    CVM.Orders[j].RawDataCount--;
                                }
							}

                            // Remove the line if it's a "ClearOrder"
                            if (j > -1 & aLine.LongDesc == "ClearOrder          ")
                            {
                                // The same cut as Clear; when nothing is left (g is -1) the order
                                // is cancelled.
                                if (aLine.MDClearCount > CVM.Orders[j].RawDataMDClearCount)
                                {
                                    int g = -1;
                                    for (int k = CVM.Orders[j].RawDataCount; k >= 0; k--)
                                    {
                                        MD2005Data tempaLine = new MD2005Data(CVM.Orders[j].RawData[k]);
                                        if (tempaLine.LongDesc == "Total               " | tempaLine.LongDesc == "Bump                ")
                                        {
                                            g = k;
                                            break;
                                        }
                                    }
                                    CVM.Orders[j].RawDataCount = g;
                                    CVM.Orders[j].RawDataMDClearCount = aLine.MDClearCount;

                                    if (g == -1)
                                    {
                                        CVM.Orders[j].OrderStatus = ordStatus.Cancelled;
                                    }
                                }
                                else
                                {
                                    // Removes just the ClearOrder line appended above.
                                    CVM.Orders[j].RawDataCount--;
                                }
                            }

							// If two orders are identical we have a problem
							if (j > -1 & aLine.LongDesc == "Bump                ")
							{
								// A Bump equal to an earlier Bump in time, total and extended
								// sequence sets that earlier line's description to the removal
								// marker and cancels the long beep.
								for (int k=CVM.Orders[j].RawDataCount - 1; k >= 0; k--)
								{
									MD2005Data dataline = new MD2005Data(CVM.Orders[j].RawData[k]);
									if (dataline.LongDesc == "Bump                ")
									{
										if (aLine.Time == dataline.Time)
										{
											if (aLine.Total == dataline.Total)
											{
												if (aLine.MDExtSeq == dataline.MDExtSeq)
												{
													dataline.LongDesc = "RemoveThisLine      ";
                                                    needLongBeepOnBump = false;
                                                }
											}
										}
									}
								}
							}
							// Drops lines whose stored description reads the removal marker by
							// moving array references down; q ends as the last kept index.
							int q = -1;
							for (int k = 0; k <= CVM.Orders[j].RawDataCount; k++)
							{
								MD2005Data dataline = new MD2005Data(CVM.Orders[j].RawData[k]);
								if (dataline.LongDesc != "RemoveThisLine      ")
								{
									q++;
									if (k!=q)
									{
										CVM.Orders[j].RawData[q] = CVM.Orders[j].RawData[k];
									}
								}
							}
							CVM.Orders[j].RawDataCount = q;
                            
                            
                            // needLongBeepOnBump is not reset inside the packet, so after a Bump
                            // each further stored record in the same packet sounds the long beep
                            // again, as long as the list was empty on arrival.
                            if (needLongBeepOnBump)
                                if(isFirstOrderOnMonitor)
                                    CVM.KeyboardManager.LongBeep(CVM.Options.EnableBeepOnComplete);

						}
					}
				ParsePacketLoopEnd: ;
				}
			}
			else
			{
                // The whole packet is logged as text when its length is not a multiple of 143.
                SharedSubs.LogError("md2005TPCCom.ParsePacketToRawData - Invalid MD2005 packet length - " + System.Text.Encoding.Default.GetString(databytes, 0, databytes.Length));
            }
        }
        /// <summary>
        /// Rebuilds the display items of one MD-style order from its raw lines. Lines can be
        /// skipped by custom rules, "::" lines and dividers; type 8 lines fill up to three remarks;
        /// Total and Break-In lines set order fields only; every other line, Bump included, becomes
        /// an item with text, type, sign, sort key, color, cook status, cook time and numbers.
        /// Custom item numbering, the one-item delay and item discovery follow, and Cancelled and
        /// Invalid orders are left alone.
        /// </summary>
        public void ParseRawDataToRawItems_MD2005(int nIndex)
		{
			if ((CVM.Orders[nIndex].OrderStatus == ordStatus.Cancelled) | (CVM.Orders[nIndex].OrderStatus == ordStatus.Invalid) )
			{
				return;
			}

			// e keeps the key of the last main or combo so following modifiers sort inside its
			// group; 999 applies before any main.
			long				e		=	999;	// waiter group

			// Items are rebuilt from index 0, but per-item arrays are not cleared, so cook status
			// and start time set at an index in an earlier rebuild persist.
			CVM.Orders[nIndex].RawItemCount	=	-1;
			CVM.Orders[nIndex].Remark1		=	"";
			CVM.Orders[nIndex].Remark2		=	"";
			CVM.Orders[nIndex].Remark3		=	"";

			// Becomes "M" once a divider line of twenty dashes has been seen, and every item after
			// that carries it.
			string strCookStatus = "S";

            for (int k = 0; k <= CVM.Orders[nIndex].RawDataCount; k++)
            {
                MD2005Data dataline = new MD2005Data(CVM.Orders[nIndex].RawData[k]);

				// Under this custom option, items whose trimmed description ends with '.' are not
				// shown.
				if (Custom.Custom_MiroTro_RemoveItemsWithDots)
				{
					string WithoutBadChars = dataline.LongDesc.Trim();
					if (WithoutBadChars.EndsWith("."))
					{
						goto NextLabel2;
					}

				}

                // Under this custom option, modifier types 2 to 5 are shown only when their short
                // description reads "SHOW".
                if (Custom.SHOW_Specified_Mods_Only)
                {
                    switch (dataline.ItemType)
                    {
                        case "2":
                        case "3":
                        case "4":
                        case "5":
                            if (dataline.ShortDesc.TrimEnd() != "SHOW") 
                                goto NextLabel2;
                            break;
                        default:
                            break;
                    }

                }

                // Under this custom option on prep stations, Bump lines are skipped unless they
                // are among the last two raw lines.
                if (Custom.JaldeVio)
                {
                    //
                    // Remove all items except for the first
                    // PREP and first EXPO will discovery only the first item
                    // 
                    switch (CVM.Options.Prod_Function)
                    {
                        case enumProdFunction.Prep_1:
                        case enumProdFunction.Prep_2:
                        case enumProdFunction.Prep_3:
                            if (dataline.LongDesc == "Bump                " && k < (CVM.Orders[nIndex].RawDataCount - 1) )
                            {
                                goto NextLabel2;
                            }
                            break;
                    }
                }

                // A line starting with "::" carries an online order number in its next five
                // characters, so "::12345" gives "12345", and is not shown.
                if (dataline.LongDesc.StartsWith("::"))
                {
                    CVM.Orders[nIndex].OnLineOrderNumber = dataline.LongDesc.Substring(2,5).Trim();
                    goto NextLabel2; // Should not be placed in the current order - 0000
                }

                    //
					// Get Pager number.
					//
					switch(dataline.ItemType)
					{
						// Main, GCLO-type and combo lines whose description starts with "PAGER"
						// supply the pager number through their quantity.
						case "1":
						case "6":
						case "7":
							{
								if (dataline.LongDesc.ToUpper().StartsWith("PAGER"))
								{
									CVM.Orders[nIndex].PagerNumber = dataline.Quantity;
								}
								break;
							}
						default:
							break;
					}
                    // A divider of twenty dashes switches later items to "M" and is itself shown
                    // only if it is one of the last two raw lines.
                    if (dataline.LongDesc == "--------------------")
                    {
                        strCookStatus = "M";
                        if (k < CVM.Orders[nIndex].RawDataCount - 1) goto NextLabel2; // Should not be placed in the current order - 0000
                    }

                    // Type 8 lines become remarks, filling Remark1 to Remark3 in order; any
                    // further ones are ignored. With ShowAltText the short description is used, or
                    // the alternate description for CVMHYB lines.
                    if (dataline.ItemType == "8")
					{
						string strAltLine = dataline.LongDesc;
						if (CVM.Options.ShowAltText)
						{
							strAltLine = dataline.ShortDesc;
                            if (dataline.ID == "CVMHYB")
                                strAltLine = dataline.Alternated_Description;
                            
                        }
						if (CVM.Orders[nIndex].Remark1 == "")
						{
							CVM.Orders[nIndex].Remark1=strAltLine;
						}
						else if (CVM.Orders[nIndex].Remark2 == "")
						{
							CVM.Orders[nIndex].Remark2 = strAltLine;
						}
						else if (CVM.Orders[nIndex].Remark3 == "")
						{
							CVM.Orders[nIndex].Remark3 = strAltLine;
						}
					}
					else
					{
						if (k == 0)
						{
							CVM.Orders[nIndex].OrderNumber = dataline.OrderNumber;
							CVM.Orders[nIndex].OrderType = ordType.Normal;
							CVM.Orders[nIndex].BreakIn = false;
                            // Today's date with the first line's time of day.
                            CVM.Orders[nIndex].POSTimeStarted = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, dataline.TimeHour, dataline.TimeMinute, dataline.TimeSecond); 

                            //
                            // Get Date From Saved Order Packet
                            //
                            CVM.Orders[nIndex].Order_Date = dataline.Date;
                            CVM.Orders[nIndex].Table_Number = dataline.TableNumber;
							// OrderNumber is set from the table number, replacing the value
							// assigned at the top of this block.
							CVM.Orders[nIndex].OrderNumber = dataline.TableNumber;

							// Option bit 0 puts the order in the bottom split position.
							if (dataline.Option.Get(0))
							{
								CVM.Orders[nIndex].SplitPosition = ordSplitPosition.Bottom;
							}
							else
							{
								CVM.Orders[nIndex].SplitPosition = ordSplitPosition.Top;
							}

							// PacketInfo bit 2 marks real-time transmission; otherwise the order
							// is treated as batch.
							if (dataline.PacketInfo.Get(2))
							{
								CVM.Orders[nIndex].TransmitType = ordTransmitType.RealTime;
							}
							else
							{
								CVM.Orders[nIndex].TransmitType = ordTransmitType.Batch;
							}
						}
                        // The 20-character padded descriptions pick the special lines; everything
                        // else goes straight to item creation.
                        switch(dataline.LongDesc)
						{
							case "Total               ":                           // 32 Characters
							{
								// Total lines only set the order amounts and add no item.
								CVM.Orders[nIndex].OrderAmount	= dataline.Total;
								CVM.Orders[nIndex].Tax			= dataline.Taxes;
								CVM.Orders[nIndex].OrderCoupon	= dataline.Coupon;
								CVM.Orders[nIndex].OrderDiscount = dataline.Discount;
								goto NextLabel2;
							}
							case "Break-In            ":                           // 32 Characters
							{
								// The first Break-In line seen in a pass sets BreakIn and forwards
								// itself to every connected device except the one whose index
								// equals this station's DeviceID; it never becomes an item.
								if (!CVM.Orders[nIndex].BreakIn)
								{
									CVM.Orders[nIndex].BreakIn = true;
									for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; i++) // Forward on if not on local device - 1028
									{
										if (CVM.DetectCVMs.ConnectedDevices[i].Connected)
										{
											if (i != System.Convert.ToInt32(CVM.Options.DeviceID))
											{
												superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[i].IP, 11058, "MD2005_BreakIn", dataline.Bytes); 
											}
										}
									}										
								}
								goto NextLabel2;
							}
							case "Bump                ":                           // 32 Characters
							{
								// A Bump line sets the amount, the completion time from its time
								// of day and OrderID from its speed ID, then goes on to become an
								// item.
								CVM.Orders[nIndex].OrderAmount = dataline.Total;
								string tmpStr			=	dataline.Time;
								CVM.Orders[nIndex].POSTimeCompleted = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, dataline.TimeHour, dataline.TimeMinute, dataline.TimeSecond); 
								CVM.Orders[nIndex].OrderID = dataline.ItemID_SpeedID;
                                break;
                            }
                        }

                            // Order-level fields are overwritten by every item line, so the last
                            // line's values remain.
                            CVM.Orders[nIndex].OrderAmount	= dataline.Total;		// Numeric 8
							CVM.Orders[nIndex].Tax			= dataline.Taxes;		// Numeric 8
							CVM.Orders[nIndex].WSNumber		= dataline.WSNumber;	// Character 16  - 0000
							CVM.Orders[nIndex].WSDesc		= "";					// Character 16
                            CVM.Orders[nIndex].ServerName	= dataline.Server;		// Character 16 
							CVM.Orders[nIndex].Server_Number = dataline.Waiter_Number;
                            CVM.Orders[nIndex].RevenueName	= dataline.Revenue;		// Character 16
							CVM.Orders[nIndex].ModeName		= dataline.Mode;		// Character 16
							// Adds an item slot; RawItemCount is the index of the last item.
							CVM.Orders[nIndex].RawItemCount++;

							// The item ID is the line's transaction ID.
							CVM.Orders[nIndex].RawItemID[CVM.Orders[nIndex].RawItemCount] = dataline.TransID;						
							CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] = dataline.LongDesc;
							CVM.Orders[nIndex].RawItemTextAlt[CVM.Orders[nIndex].RawItemCount] = dataline.ShortDesc;
                            CVM.Orders[nIndex].Raw_Item_Full_AltDesc[CVM.Orders[nIndex].RawItemCount] = dataline.Alternated_Description;
		                    // The Bump line is shown with the completed-line caption in all three
		                    // texts.
		                    if (CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] == "Bump                ")
		                    {
                                CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] = CVM.Options.Caption_CompletedLine;
                                CVM.Orders[nIndex].RawItemTextAlt[CVM.Orders[nIndex].RawItemCount] = CVM.Options.Caption_CompletedLine;
                                CVM.Orders[nIndex].Raw_Item_Full_AltDesc[CVM.Orders[nIndex].RawItemCount] = CVM.Options.Caption_CompletedLine;
                            }

                            CVM.Orders[nIndex].RawItemQty[CVM.Orders[nIndex].RawItemCount] = dataline.Quantity;
							CVM.Orders[nIndex].RawItemAmount[CVM.Orders[nIndex].RawItemCount] = dataline.Price;
							CVM.Orders[nIndex].RawItemDest[CVM.Orders[nIndex].RawItemCount] = dataline.Channel;
				            // Remembers which raw line produced this item.
				            CVM.Orders[nIndex].RawItem_SourceRawDataLine[CVM.Orders[nIndex].RawItemCount] = k;
				            CVM.Orders[nIndex].Raw_Item_ID[CVM.Orders[nIndex].RawItemCount] = dataline.Item_ID;
                            CVM.Orders[nIndex].Raw_Alt_Item_ID[CVM.Orders[nIndex].RawItemCount] = dataline.Alt_Item_ID;
                            CVM.Orders[nIndex].Raw_Dept_ID[CVM.Orders[nIndex].RawItemCount] = dataline.Dept_ID;
                            CVM.Orders[nIndex].Raw_Cat_ID[CVM.Orders[nIndex].RawItemCount] = dataline.Category_ID;
                            // Raw_Cat_ID is written twice; the value left is strCookStatus, not
                            // the category set on the line above.
                            CVM.Orders[nIndex].Raw_Cat_ID[CVM.Orders[nIndex].RawItemCount] = strCookStatus;
                            CVM.Orders[nIndex].Raw_Line_ID[CVM.Orders[nIndex].RawItemCount] = dataline.Line_ID;
                            CVM.Orders[nIndex].Raw_Course[CVM.Orders[nIndex].RawItemCount] = dataline.CourseNumber;
                            CVM.Orders[nIndex].Raw_Parent_Item[CVM.Orders[nIndex].RawItemCount] = dataline.Parent_Item;
                            CVM.Orders[nIndex].Raw_Item_Priority[CVM.Orders[nIndex].RawItemCount] = dataline.Item_Priority;
                            CVM.Orders[nIndex].Raw_Item_RecipeID[CVM.Orders[nIndex].RawItemCount] = dataline.Recipe_ID;
                            CVM.Orders[nIndex].Raw_Item_PrintFirst[CVM.Orders[nIndex].RawItemCount] = dataline.Priority_PrintFirst;

                            //
                            // If Hybrid mode, overwrite the short desc for web ordering
                            // 
                            if (CVM.Orders[nIndex].RawDataType == "CVMHYB")
                            {
                                // CVMHYB items show the full alternate description as their
                                // alternate text.
                                CVM.Orders[nIndex].RawItemTextAlt[CVM.Orders[nIndex].RawItemCount] = CVM.Orders[nIndex].Raw_Item_Full_AltDesc[CVM.Orders[nIndex].RawItemCount];
                            }

							// Item types: "0" is a void main, "1" and "6" a main, "2", "4" and "5"
							// a modifier, "3" a void modifier, "7" a combo; unknown types become a
							// positive main. Type 8 never reaches this point.
							switch(dataline.ItemType)
							{
								case "0":   
									CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount]		= itemType.Main;
                                    CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount]		= itemSign.Void;
									break;
								case "1":          // Main Item
								case "6":          // GCLO
									CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount]		= itemType.Main;
									CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount]		= itemSign.Positive;
									break;
								case "2":          // Condiment
								case "4":          // Instruction
								case "5":          // Heading
									CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount]		= itemType.Modifier;
									CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount]		= itemSign.Positive;
									break;
								case "3":
									CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount]		= itemType.Modifier;
									CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount]		= itemSign.Void;
									break;
								case "7":	//Combo Items - 0000
									CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount]		= itemType.Combo;
									CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount]		= itemSign.Positive;
									break;
								case "8":
									break;
								default:
									CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount]		= itemType.Main;
									CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount]		= itemSign.Positive;
									break;
							}
                            // The completed line becomes a Bump item, whatever its type digit.
                            if (CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] == CVM.Options.Caption_CompletedLine)
							{
								CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Bump;
							}

                            // Customer details come from main and combo lines, so the last such
                            // line wins.
                            switch(CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount])
                            {
                                case itemType.Main:
                                case itemType.Combo:
                                {
                                        // Get Customer Detail
                                        CVM.Orders[nIndex].Customer_Name = dataline.Customer_Name;
                                        CVM.Orders[nIndex].Customer_Phone = dataline.Customer_Phone;
                                        CVM.Orders[nIndex].Customer_Address = dataline.Customer_Address;
                                        CVM.Orders[nIndex].Customer_City = dataline.Customer_City;
                                        CVM.Orders[nIndex].Customer_State = dataline.Customer_State;
                                        CVM.Orders[nIndex].Customer_Delivery_Date = dataline.Customer_Delivery_Date;
                                        CVM.Orders[nIndex].Customer_Delivery_Time = dataline.Customer_Delivery_Time;
                                        break;
                                }
                            }

                            // 999 is the default position when no priority can be read.
                            long nItemPosIndex = 999;

                            //
		                    // Get Item Priority/Sort Option
		                    //
		                    if (dataline.RawDataType == "CVMHYB")
						    {
							    // CVMHYB priority: with PrintFirst "1" the item priority is used
							    // as it is, 0 becoming 99; otherwise it is raised by 100 unless it
							    // is 0. Examples: "5" gives 5 or 105; "0" without PrintFirst gives
							    // 0, which the clamp below turns into 999.
							    try
							    {
                                    if (dataline.Priority_PrintFirst == "1")
							        {
								        nItemPosIndex = System.Convert.ToInt32(dataline.Item_Priority.Trim());
								        if (nItemPosIndex == 0) nItemPosIndex = 99;
							        }
							        else
							        {
								        nItemPosIndex = System.Convert.ToInt32(dataline.Item_Priority.Trim());
								        if (nItemPosIndex != 0) nItemPosIndex += 100;
							        }
							    }
							    catch
							    {
								    nItemPosIndex = 999;
							    }
						    }
						    else
						    {
                                // Tag Item with position/sort code as we add it
                                if (CVM.Options.PrioritizeBy != PrioritizeFunction.None)
                                {
                                    // Other tags read the priority from the first two characters
                                    // of the short description when prioritizing is on.
                                    try
                                    {
                                        //
                                        // CVM001 we saved order priority code in byte position 79
                                        //
                                        nItemPosIndex = System.Convert.ToInt32(dataline.ShortDesc.Substring(0, 2).Trim());

                                    }
                                    catch
                                    {
                                        nItemPosIndex = 999;
                                    }
                                }

                                //
                                // Custom implementation for multidrop
                                // Prioritize byte 78 of the packet
                                // 
                                if (Custom.Custom_ObdaNix_GardeTec)
                                {
                                    // Under this custom option, the two characters after the first
                                    // comma are read instead, and 999 is used when there is no
                                    // comma.
                                    if (dataline.ShortDesc.Contains(","))
                                    {
                                        try
                                        {
                                            int lastcommaPos = dataline.ShortDesc.IndexOf(",") + 1;

                                            //
                                            // CVM001 we saved order priority code in byte position 79
                                            //
                                            nItemPosIndex = System.Convert.ToInt32(dataline.ShortDesc.Substring(lastcommaPos, 2).Trim());

                                        }
                                        catch
                                        {
                                            nItemPosIndex = 999;
                                        }
                                    }
                                    else
                                    {
                                        nItemPosIndex = 999;
                                    }
                                }



                            }

						    // Positions outside 1 to 999 become 999.
						    if ((nItemPosIndex > 999) | (nItemPosIndex < 1))
						    {
							    nItemPosIndex = 999;
						    }

						    long part1 = 0;
						    long part2 = 0;
						    long part3 = 0;
						    long part4 = 0;
						    // The same sort-key scheme as the TELBEVEX parser: a main at position
						    // 999 and index 0 gets 1,999,000,000,000.
						    switch(CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount])
						    {
							    case itemType.Main:
							    case itemType.Combo:
								    part1 = (long)(nItemPosIndex * 1000000000);
								    part2 = CVM.Orders[nIndex].RawItemCount * 1000000;
								    part3 = 0;
								    part4 = 0;
								    e = part1 + part2;
								    break;
							    case itemType.Modifier:
								    part1 = e;
								    part2 = 0;
								    part3 = nItemPosIndex * 1000;
								    part4 = CVM.Orders[nIndex].RawItemCount;
								    break;
						    }
						    nItemPosIndex = 1000000000000 + part1 + part2 + part3 + part4;

						    // The completed line gets key 0, below every other item's key.
						    if (CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] == CVM.Options.Caption_CompletedLine)
						    {
							    nItemPosIndex = 0;
						    }

						    CVM.Orders[nIndex].RawItemPriority[CVM.Orders[nIndex].RawItemCount] = nItemPosIndex;

						    //
						    // Test for order colors 
						    //
						    int iColorCode 				= System.Convert.ToInt32(dataline.Color);
		                    // The color field is parsed as a number; codes 17 to 21 take the five
		                    // configurable custom colors and unlisted codes give white.
		                    System.Drawing.Color thisColor = System.Drawing.Color.White;
                            switch(iColorCode)
							{
								case 1:
									thisColor = System.Drawing.Color.White;
									break;
								case 2:
									thisColor = System.Drawing.Color.Lime;		// CVM002 uses Pallette code 2 for Lime and 11 for Green - 0000
									break;
								case 10:
									thisColor = System.Drawing.Color.Blue;		// CVM002 uses Pallette code 10 for Blue
									break;
								case 11:
									thisColor = System.Drawing.Color.Lime;  	// CVM002 uses Pallette code 2 for Lime and 11 for Green - 0000
									break; 
								case 12:
									thisColor = System.Drawing.Color.Cyan;
									break;
								case 13:
									thisColor = System.Drawing.Color.Red;
									break;
								case 14:
									thisColor = System.Drawing.Color.Magenta;
									break;
								case 15:
									thisColor = System.Drawing.Color.Yellow;
									break;
								case 16:
									thisColor = System.Drawing.Color.White;
									break;
								case 17:
                                    thisColor = CVM.Options.Color_Custom1;
									break;
								case 18:
                                    thisColor = CVM.Options.Color_Custom2;
                                    break;
								case 19:
                                    thisColor = CVM.Options.Color_Custom3;
                                    break;
								case 20:
                                    thisColor = CVM.Options.Color_Custom4;
                                    break;
                                case 21:
                                    thisColor = CVM.Options.Color_Custom5;
                                    break;
								default:
									thisColor = System.Drawing.Color.White;
									break;
							}

							CVM.Orders[nIndex].RawItemColor[CVM.Orders[nIndex].RawItemCount] = thisColor;

						    // Expo stations start a positive main NotFired and then apply rules in
						    // order, later ones winning: short description "0", expo-only
						    // alternate text, or under a custom option a description ending in
						    // '.', make it Bumped. The dual-screen custom rule runs last, setting
						    // NotFired on a "09" station and, elsewhere, Bumped for a blank short
						    // description.
						    if ((CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] == itemType.Main) | (CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] == itemType.Combo))
						    {
							    if (CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount]==itemSign.Positive)
							    {
								    if (CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] == itemCookStatus.Empty)
								    {
                                        switch (CVM.Options.Prod_Function)
                                        {
                                            case enumProdFunction.Expo_1:
                                            case enumProdFunction.MgrExpo_1:
                                            case enumProdFunction.Expo_2:
                                            case enumProdFunction.MgrExpo_2:
                                            case enumProdFunction.Expo_3:
                                            case enumProdFunction.MgrExpo_3:
                                                {
                                                    CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.NotFired;

                                                    // Provide Alternative features for handling AltText that may not need servere in all modes.
                                                    if (dataline.ShortDesc.Trim() == "0")
                                                    {
                                                        CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Bumped;
                                                    }

                                                    // Fork button fired items should not be served - 0000
                                                    if (CVM.CVMMainForm.Function_Timing_IsAltTextExpoOnly(dataline.LongDesc, dataline.ShortDesc))
                                                    {
                                                        CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Bumped;
                                                    }

                                                    if (Custom.JaldeVio)
                                                    {
                                                        // Check for *Last Modifier* Items
                                                        if (dataline.LongDesc.Trim().EndsWith("."))
                                                        {
                                                            CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Bumped;
                                                        }

                                                    }

                                                    //
                                                    // Handle custom disovery/serve for dual screens
                                                    //
                                                    if (Custom.Custom_RalteLor)
                                                    {
                                                        if (CVM.Options.FunctionsAs == "09") // serve screen
                                                        {
                                                            CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.NotFired;
                                                        }
                                                        else                                 // disco screen, serve if it's a condiment
                                                        {
                                                            if (dataline.ShortDesc.Trim() == "")
                                                            {
                                                                CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Bumped;
                                                            }
                                                            else
                                                            {
                                                                CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.NotFired;
                                                            }
                                                        }

                                                    }



                                                    break;
                                                }
                                            case enumProdFunction.Prep_1:
                                            case enumProdFunction.Prep_2:
                                            case enumProdFunction.Prep_3:
                                            {
                                                    CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.NotFired;
                                                    break;
                                                    
                                            }
											default:
											{
													CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.NotFired;
													break;
											}
                                        }
                                    }

							    }
							    else
							    {
								    // A void main or combo starts Bumped on expo and other
								    // stations, and Fired on prep stations.
								    if (CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount]==itemCookStatus.Empty)
								    {
                                        switch (CVM.Options.Prod_Function)
                                        {
                                            case enumProdFunction.Expo_1:
                                            case enumProdFunction.MgrExpo_1:
                                            case enumProdFunction.Expo_2:
                                            case enumProdFunction.MgrExpo_2:
                                            case enumProdFunction.Expo_3:
                                            case enumProdFunction.MgrExpo_3:
                                                {
                                                    CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Bumped;
                                                    break;
                                                }
                                            case enumProdFunction.Prep_1:
                                            case enumProdFunction.Prep_2:
                                            case enumProdFunction.Prep_3:
                                            {
                                                    CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Fired;
													break;
											}
											default:
											{
												CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Bumped;
												break;
											}
            
                                        }

                                    }
								}
							}
							    
                            // The start time is set once and kept across rebuilds.
                            if (CVM.Orders[nIndex].RawItemStartTime[CVM.Orders[nIndex].RawItemCount] == new DateTime())
							{
								CVM.Orders[nIndex].RawItemStartTime[CVM.Orders[nIndex].RawItemCount] = System.DateTime.Now;
							}
		
							//
							// Get Cooktime data and calulate front/backshelf position
							//
							float fCookTimeMins = 0;
							switch(CVM.Orders[nIndex].RawDataType)
							{
								// CVMHYB uses the preparation time as hours, minutes and seconds;
								// the integer division drops the remainder, so 1 minute 30 seconds
								// gives 1.
								case "CVMHYB":
                                {
                                    try
                                    {
                                        int sec;
                                        sec = dataline.Item_Prep_Time_Hour * 60 * 60;
                                        sec += dataline.Item_Prep_Time_Minute * 60;
                                        sec += dataline.Item_Prep_Time_Second;
                                        fCookTimeMins = sec / 60;
                                    }
                                    catch
                                    {
                                        fCookTimeMins = 0;
                                    }
                                    break;
                                }
                            default:
                                {
                                    //
                                    // If we sent the EXT_SEQ, svPos will be the comma seperator just before that value
                                    // If we did not, svPos will be the comma just before CookTime
                                    //
                                    int svPos = dataline.ShortDesc.IndexOf(",");
                                    // Other tags read seconds after the first comma of the short
                                    // description, so "XY,150" gives 2.5 minutes; text that does
                                    // not parse gives 0.
                                    if (svPos > 0)
									    {
										    try
										    {
											    float f             = System.Convert.ToSingle(dataline.ShortDesc.Substring(svPos + 1).Trim());
                                                fCookTimeMins       = f / 60;
                                            }
										    catch
										    {
											    fCookTimeMins = 0;
										    }
									    }
                                    break;
                                }
							}
							CVM.Orders[nIndex].RawItemCookTime[CVM.Orders[nIndex].RawItemCount] = fCookTimeMins;

							// The client number is parsed as an integer for every item.
							CVM.Orders[nIndex].RawItemClientNumber[CVM.Orders[nIndex].RawItemCount] = System.Convert.ToInt32(dataline.ClientNumber);

							if (CVM.Options.UseItemTiming) 
                            {
                                try
                                {
                                    // With item timing, a course number that does not parse falls
                                    // back to course 1.
                                    CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount] = System.Convert.ToInt32(dataline.CourseNumber);
                                }
                                catch
                                {
                                    CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount] = 1;
                                }
                            }

							// The flex sequence number is parsed as an integer for every item.
							CVM.Orders[nIndex].RawItemFlexSequenceNumber[CVM.Orders[nIndex].RawItemCount] = System.Convert.ToInt32(dataline.FlexSequenceNumber);

                            if (CVM.CVMMainForm != null)
					        {
                                // In OCS mode the order number follows each item line, so the last
                                // one shown sets it.
                                if ((Custom.CyleVio_OCS_on_terminal) & (CVM.CVMMainForm.CurrentMode.ID == ScreenMode.OCS))
						        {
							        // Only do this for the actual OCS mode order item. The Expo dataline items will have an 11 Order Number
							        // assigned to them, Only grab the OrderNumber as assigned to the first item of the OCS packet.- 0000
							        CVM.Orders[nIndex].OrderNumber = dataline.OrderNumber;
						        }
					        }
				        }
                NextLabel2: ;
            }

			// Number the main items
			if (Custom.CustomRenbetra_ItemBump == true)
			{
				// This custom option appends "(n/total)" to main and combo texts and pads them to
				// 20 characters; longer results are not cut. Example: the second of three mains,
				// "Burger", becomes "Burger (2/3)".
				int PrimaryItemCount=0;
				for (int i = 0; i <= CVM.Orders[nIndex].RawItemCount; i++)
				{
					switch(CVM.Orders[nIndex].RawItemType[i])
					{
						case itemType.Main:
						case itemType.Combo:
							PrimaryItemCount++;
							break;
					}
				}

				int PrimaryItemNumber=0;
				for (int i = 0; i <= CVM.Orders[nIndex].RawItemCount; i++)
				{
					switch(CVM.Orders[nIndex].RawItemType[i])
					{
						case itemType.Main:
						case itemType.Combo:
							PrimaryItemNumber++;
							string ItemNumber = "(" + PrimaryItemNumber + "/" + PrimaryItemCount + ")";
							string ItemName = CVM.Orders[nIndex].RawItemText[i].Trim() + " " + ItemNumber;
							CVM.Orders[nIndex].RawItemText[i] = ItemName.PadRight(20,' ');
							break;
					}
				}
			}

			// Same one-item delay as the TELBEVEX rebuild: the last main and everything after it
			// are hidden while the order is Started.
			if (CVM.Options.OneItemDelay)
			{
				if (CVM.Orders[nIndex].OrderStatus == ordStatus.Started)
				{
					int i = CVM.Orders[nIndex].RawItemCount;
					for(int j = i; j >= 0; j--)
					{
						if (CVM.Orders[nIndex].RawItemType[j] == itemType.Main || CVM.Orders[nIndex].RawItemType[j] == itemType.Combo)
						{
							CVM.Orders[nIndex].RawItemCount = j-1;
							break;
						}
						if (CVM.Orders[nIndex].RawItemType[j] == itemType.Bump)
						{
							CVM.Orders[nIndex].RawItemCount = j;
							break;
						}
					}
					if (CVM.Orders[nIndex].RawItemCount < 0) CVM.Orders[nIndex].RawItemCount = -1;
				}

			}
			// Cleared once the items match the raw lines.
			CVM.Orders[nIndex].RawDataChanged = false;
			
			// Without item timing, discovery is sent once per order, whatever its status.
			if (!CVM.Options.UseItemTiming)
			{
				switch (CVM.Options.Prod_Function)
				{
					case enumProdFunction.Expo_1:
					case enumProdFunction.MgrExpo_1:
					case enumProdFunction.Expo_2:
					case enumProdFunction.MgrExpo_2:
					case enumProdFunction.Expo_3:
					case enumProdFunction.MgrExpo_3:
						if (CVM.Orders[nIndex].ExpoPrep_DiscoverySent == false)
						{
							CVM.Orders[nIndex].ExpoPrep_DiscoverySent = true;
							CVM.CVMMainForm.Function_Timing_SendItemDiscoveryRequest(nIndex);
						}
						break;
					case enumProdFunction.Prep_1:
					case enumProdFunction.Prep_2:
					case enumProdFunction.Prep_3:
						if (CVM.Orders[nIndex].ExpoPrep_DiscoverySent == false)
						{
							CVM.Orders[nIndex].ExpoPrep_DiscoverySent = true;
							indexEntryStruct dummy = new indexEntryStruct();
							dummy.OrderPos = nIndex;
							CVM.CVMMainForm.Function_Timing_SendItemDiscovery_ToExpo(dummy, "Timing_ItemDiscovery", null);
						}
						break;
				}
			}
		}

        public void ParseBreakIn(byte[] databytes)
        {
            MD2005Data Bytelayout = new MD2005Data(databytes);
            string orderNum = Bytelayout.OrderNumber;

            for (int i = CVM.Orders.OrderCount; i > -1; i--)
            {
                if (CVM.Orders[i].OrderNumber == orderNum)
                {
                    if (((int)CVM.Orders[i].OrderStatus > 0) & ((int)CVM.Orders[i].OrderStatus < 5))
                    {
                        if (!CVM.Orders[i].BreakIn)
                        {
                            CVM.Orders[i].BreakIn = true;
                            // The count is raised first so the loop can move each array reference
                            // one slot up, starting from the new last index.
                            CVM.Orders[i].RawDataCount++;
                            for (int j = CVM.Orders[i].RawDataCount; j > 0; j--)
                            {
                                CVM.Orders[i].RawData[j] = CVM.Orders[i].RawData[j - 1];
                            }
                            // The packet is copied into a new array sized to its own length.
                            CVM.Orders[i].RawData[0] = new byte[databytes.Length];
                            Buffer.BlockCopy(databytes, 0, CVM.Orders[i].RawData[0], 0, databytes.Length);
                            CVM.Orders[i].RawDataChanged = true;
                        }
                        return;
                    }
                }
            }
        }



        /// <summary>
        /// Rebuilds the display items of one GEN001 order, keeping only items for this station: a
        /// main is saved when its channel bit for this station's FuncAs is set, and the modifiers
        /// after it are saved with it. An order with no such item becomes Invalid. It then applies
        /// the one-item delay, sends item discovery on expo or prep stations, computes the longest
        /// cook time and beeps once per phase using LongToneSounded.
        /// </summary>
        public void ParseRawDataToRawItems_GENERIC(int nIndex)
        {
            if ((CVM.Orders[nIndex].OrderStatus == ordStatus.Cancelled) | (CVM.Orders[nIndex].OrderStatus == ordStatus.Invalid))
            {
                return;
            }

            long e = 999;   // waiter group
            // needsUpdateSinceSelectPlus is true while the last main line was for this station,
            // which lets its modifiers through; foundSelectPlus records whether any such line
            // appeared.
            bool needsUpdateSinceSelectPlus = false;
            bool foundSelectPlus = false;
            // The item count from the previous rebuild, kept so the custom prep rule below can
            // look up earlier cook status.
            int rawChangeCount = CVM.Orders[nIndex].RawItemCount;
            CVM.Orders[nIndex].RawItemCount = -1;
            CVM.Orders[nIndex].Remark1 = "";
            CVM.Orders[nIndex].Remark2 = "";
            CVM.Orders[nIndex].Remark3 = "";

            for (int datalineNumber = 0; datalineNumber <= CVM.Orders[nIndex].RawDataCount; datalineNumber++)
            {
                GENERICData dataline = new GENERICData(CVM.Orders[nIndex].RawData[datalineNumber]);

                //
				// Get Pager number.
				//
                switch (dataline.ItemType)
				{
					case "1":
					case "6":
					case "7":
						{
							if (dataline.LongDesc.ToUpper().StartsWith("PAGER"))
							{
								CVM.Orders[nIndex].PagerNumber = dataline.Quantity;
							}
							break;
						}
					default:
						break;
				}

                // Type 8 lines fill Remark1 to Remark3 in order; any further ones are ignored.
                if (dataline.ItemType == "8")
                {
                    string strAltLine = dataline.LongDesc;
                    if (CVM.Options.ShowAltText)
                    {
                        strAltLine = dataline.ShortDesc;
                    }
                    if (CVM.Orders[nIndex].Remark1 == "")
                    {
                        CVM.Orders[nIndex].Remark1 = strAltLine;
                    }
                    else if (CVM.Orders[nIndex].Remark2 == "")
                    {
                        CVM.Orders[nIndex].Remark2 = strAltLine;
                    }
                    else if (CVM.Orders[nIndex].Remark3 == "")
                    {
                        CVM.Orders[nIndex].Remark3 = strAltLine;
                    }
                }
                else
                {
                    //
                    // Populate Order <0003>
                    //
                    if (CVM.Orders[nIndex].RawItemCount == 0)
                    {
                        // This test comes before the current line's item is added, so it runs for
                        // lines seen while exactly one item has been saved, starting with the line
                        // after the first saved item.
                        CVM.Orders[nIndex].OrderNumber = dataline.OrderNumber;
                        CVM.Orders[nIndex].OrderType = ordType.Normal;
                        CVM.Orders[nIndex].POSTimeStarted = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month,
                                                    System.DateTime.Now.Day, dataline.TimeHour, dataline.TimeMinute, dataline.TimeSecond);
                        // The order date is today, not a value from the record; a Bump line
                        // replaces it below.
                        CVM.Orders[nIndex].Order_Date = System.DateTime.Now.ToString("yyyyMMdd");

                        // Table number and order number both take the record's order number.
                        CVM.Orders[nIndex].Table_Number = dataline.OrderNumber;
                        CVM.Orders[nIndex].OrderNumber = dataline.OrderNumber;

                        //
                        // Test for Org Packet split or multi-drop
                        // 
                        if (dataline.Option.Get(0))
                        {
                            CVM.Orders[nIndex].SplitPosition = ordSplitPosition.Bottom;
                        }
                        else
                        {
                            CVM.Orders[nIndex].SplitPosition = ordSplitPosition.Top;
                        }

                        //
                        // Check for real-time (v production trans) orders
                        // 
                        if (dataline.PacketInfo.Get(2))
                        {
                            CVM.Orders[nIndex].TransmitType = ordTransmitType.RealTime;
                        }
                        else
                        {
                            CVM.Orders[nIndex].TransmitType = ordTransmitType.Batch;
                        }

                    }

                    switch (dataline.LongDesc)
                    {
                        case "Total               ":                   // 32 Characters
                            {
                                CVM.Orders[nIndex].OrderAmount = dataline.Total;
                                CVM.Orders[nIndex].Tax = dataline.Taxes;
                                CVM.Orders[nIndex].OrderCoupon = dataline.Coupon;
                                CVM.Orders[nIndex].OrderDiscount = dataline.Discount;
                                goto NextLabel11;
                            }

                        case "Break-In            ":                   // 32 Characters
                            {
                                // Break-In only sets the flag here; nothing is forwarded.
                                CVM.Orders[nIndex].BreakIn = true;
                                goto NextLabel11;
                            }
                        case "Bump                ":                   // 32 Characters
                            {
                                CVM.Orders[nIndex].OrderAmount = dataline.Total;
                                string tmpStr = dataline.Time;
                                CVM.Orders[nIndex].POSTimeCompleted = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month,
                                                         System.DateTime.Now.Day, dataline.TimeHour, dataline.TimeMinute, dataline.TimeSecond);
                                CVM.Orders[nIndex].OrderID = dataline.ItemID_SpeedID;
                                // The Bump line also sets the store number and type in the shared
                                // options, and the order date from the record.
                                CVM.Options.StoreNumber = dataline.StoreNumber.Trim();
                                CVM.Options.StoreType = dataline.StoreType.Trim();
								CVM.Orders[nIndex].Order_Date = dataline.Date.Trim();
                                break;
                            }
                    }

                    CVM.Orders[nIndex].OrderAmount = dataline.Total;        // Numeric 8
                    CVM.Orders[nIndex].Tax = dataline.Taxes;        // Numeric 8
                    CVM.Orders[nIndex].WSNumber = dataline.WSNumber;    // Character 16
                    CVM.Orders[nIndex].WSDesc = "";                     // Character 16
                    CVM.Orders[nIndex].ServerName = dataline.Server;       // Character 16
					CVM.Orders[nIndex].Server_Number = "0";
					CVM.Orders[nIndex].RevenueName = dataline.Revenue;      // Character 16
                    CVM.Orders[nIndex].ModeName = dataline.Mode;         // Character 16

					bool saveItem = true;
                    // Bump lines are always saved; station filtering applies to every other line.
                    if (dataline.LongDesc.Trim() != "Bump")
                    {

						// Under this custom option in low-volume mode every line is saved and the
						// order counts as for this station.
						if (Custom.NorveNor & CVM.Options.LowVolume)
						{
							foundSelectPlus = true;   // Need these updated even if item is not saved
							needsUpdateSinceSelectPlus = true;
						}
						else
						{
							switch (dataline.ItemType)
							{
								case "0":     // Void
                                case "1":     // Main Item
                                case "6":     // GCLO
                                case "7":     // Combo
									{
									// The record's channel field is read as a BitArray and tested
									// at FunctionsAs minus one, so "03" tests bit 2. Void mains of
									// type 0 follow the same rule.
									System.Collections.BitArray bytechannels= new System.Collections.BitArray(dataline.Channel);
									int bytePos = System.Convert.ToInt32(CVM.Options.FunctionsAs) - 1;
									if (bytechannels.Get(bytePos))
									{
										foundSelectPlus = true;
										needsUpdateSinceSelectPlus = true;
										break;
									}
									// A main for another station is not saved and turns off the
									// pass-through for the modifiers after it.
									needsUpdateSinceSelectPlus = false;
									saveItem = false;
									break;
									}

								case "2":     // Condiment
								case "3":       // Condiment Void
								case "4":       // Instruction
								case "5":       // Heading
								case "9":       // Package Virtual Item
									// Types 2 to 5 and 9 are saved only after a saved main, or
									// when the description contains the timing-course caption.
									// Types without a case here keep saveItem true.
									saveItem = false;
									if (needsUpdateSinceSelectPlus)
									{
										saveItem = true;
										break;
									}
									if (dataline.LongDesc.ToUpper().Contains(CVM.Options.Caption_Utility_Timing_Course.ToUpper()))
									{
										saveItem = true;
										break;
									}
									break;
							}
						}
                    }

					if (saveItem)
                    {
                        CVM.Orders[nIndex].RawItemCount++;

                        // The item ID is the flex sequence number.
                        CVM.Orders[nIndex].RawItemID[CVM.Orders[nIndex].RawItemCount] = dataline.FlexSequenceNumber;
                        CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] = dataline.LongDesc;
                        CVM.Orders[nIndex].RawItemTextAlt[CVM.Orders[nIndex].RawItemCount] = dataline.ShortDesc;
                        if (CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] == "Bump                ")
                        {
                            CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] = CVM.Options.Caption_CompletedLine;
                            // The short text takes the caption's first eight characters.
                            CVM.Orders[nIndex].RawItemTextAlt[CVM.Orders[nIndex].RawItemCount] = CVM.Options.Caption_CompletedLine.Substring(0, 8);
                        }


                        CVM.Orders[nIndex].RawItemQty[CVM.Orders[nIndex].RawItemCount] = dataline.Quantity;
                        CVM.Orders[nIndex].RawItemAmount[CVM.Orders[nIndex].RawItemCount] = dataline.Price;
                        // The destination is this station, without leading zeros: "03" gives "3".
                        CVM.Orders[nIndex].RawItemDest[CVM.Orders[nIndex].RawItemCount] = CVM.Options.FunctionsAs.TrimStart(new char[] { '0' });
                        CVM.Orders[nIndex].RawItem_SourceRawDataLine[CVM.Orders[nIndex].RawItemCount] = datalineNumber;
                        CVM.Orders[nIndex].Raw_Course[CVM.Orders[nIndex].RawItemCount] = dataline.CourseNumber;

                        switch (dataline.ItemType)
                        {
                            case "0":   
                                CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Main;
                                CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Void;
                                break;
                            case "1":          // Main Item
                            case "6":          // GCLO
                                CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Main;
                                CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
                                break;
                            case "2":          // Condiment
                            case "4":          // Instruction
                            case "5":          // Heading
                                CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Modifier;
                                CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
                                break;
                            case "3":
                                CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Modifier;
                                CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Void;
                                break;
                            case "7":   //Combo Items - 0000
                                CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Combo;
                                CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
                                break;
                            case "8":
                                break;
                            // Type 9 is a positive modifier flagged as a build item.
                            case "9":   //*Package Virtual Item - 0000
                                CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Modifier;
                                CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
                                CVM.Orders[nIndex].RawItemIsBuildItem[CVM.Orders[nIndex].RawItemCount] = true;
                                break;
                            default:
                                CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Main;
                                CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
                                break;
                        }
                        if (CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] == CVM.Options.Caption_CompletedLine)
                        {
                            CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Bump;
                        }


                        long nItemPosIndex = 999;
						try
						{
							// Priority comes from TransID_Priority; text that does not parse, and
							// values outside 1 to 999, become 999.
							nItemPosIndex = System.Convert.ToInt64(dataline.TransID_Priority);
						}
						catch
						{
							nItemPosIndex = 999;
						}
                        if ((nItemPosIndex > 999) | (nItemPosIndex < 1))
                        {
                            nItemPosIndex = 999;
                        }

                        long part1 = 0;
                        long part2 = 0;
                        long part3 = 0;
                        long part4 = 0;
                        switch (CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount])
                        {
                            case itemType.Main:
                            case itemType.Combo:
                                // Same sort-key scheme as the other rebuilds; e carries the main's
                                // part to its modifiers.
                                part1 = nItemPosIndex * 1000000000;
                                part2 = CVM.Orders[nIndex].RawItemCount * 1000000;
                                part3 = 0;
                                part4 = 0;
                                e = part1 + part2;
                                break;
                            case itemType.Modifier:
                                part1 = e;
                                part2 = 0;
                                part3 = nItemPosIndex * 1000;
                                part4 = CVM.Orders[nIndex].RawItemCount;
                                break;
                        }
                        nItemPosIndex = 1000000000000 + part1 + part2 + part3 + part4;

                        // The completed line gets key 0.
                        if (CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] == CVM.Options.Caption_CompletedLine)
                        {
                            nItemPosIndex = 0;
                        }

                        CVM.Orders[nIndex].RawItemPriority[CVM.Orders[nIndex].RawItemCount] = nItemPosIndex;

                        //
                        // Test for order colors 
                        //
                        int iColorCode = System.Convert.ToInt32(dataline.Color);
                        // Same color code table as the MD-style rebuild, with white for unlisted
                        // codes.
                        System.Drawing.Color thisColor = System.Drawing.Color.White;
                        switch (iColorCode)
                        {
                            case 1:
                                thisColor = System.Drawing.Color.White;
                                break;
                            case 2:
                                thisColor = System.Drawing.Color.Lime;      // CVM002 uses Pallette code 2 for Lime and 11 for Green - 0000
                                break;
                            case 10:
                                thisColor = System.Drawing.Color.Blue;      // CVM002 uses Pallette code 10 for Blue
                                break;
                            case 11:
                                thisColor = System.Drawing.Color.Lime;      // CVM002 uses Pallette code 2 for Lime and 11 for Green - 0000
                                break;
                            case 12:
                                thisColor = System.Drawing.Color.Cyan;
                                break;
                            case 13:
                                thisColor = System.Drawing.Color.Red;
                                break;
                            case 14:
                                thisColor = System.Drawing.Color.Magenta;
                                break;
                            case 15:
                                thisColor = System.Drawing.Color.Yellow;
                                break;
                            case 16:
                                thisColor = System.Drawing.Color.White;
                                break;
                            case 17:
                                thisColor = CVM.Options.Color_Custom1;
                                break;
                            case 18:
                                thisColor = CVM.Options.Color_Custom2;
                                break;
                            case 19:
                                thisColor = CVM.Options.Color_Custom3;
                                break;
                            case 20:
                                thisColor = CVM.Options.Color_Custom4;
                                break;
                            case 21:
                                thisColor = CVM.Options.Color_Custom5;
                                break;
                            default:
                                thisColor = System.Drawing.Color.White;
                                break;
                        }

                        CVM.Orders[nIndex].RawItemColor[CVM.Orders[nIndex].RawItemCount] = thisColor;

                        if ((CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] == itemType.Main) | (CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] == itemType.Combo))
                        {
							// Custom prep rule: a main whose flex sequence number matches an item
							// from the previous rebuild that is already Bumped is taken back out,
							// and its modifiers with it. The lookup covers indexes up to the old
							// count; slots below the current index already hold this rebuild's
							// values.
							if (Custom.NorveNor)
							{
								switch (CVM.Options.Prod_Function)
								{
									case enumProdFunction.Prep_1:
									case enumProdFunction.Prep_2:
									case enumProdFunction.Prep_3:
									{
										// FIRE items are repeated on voids, we have to ignore them! - 0000
										int foundPos = -1;
										int sequenceNumber = System.Convert.ToInt32(dataline.FlexSequenceNumber);
										for (int j = 0; j <= rawChangeCount; j++)
										{
											if (CVM.Orders[nIndex].RawItemFlexSequenceNumber[j] == sequenceNumber)
											{
												foundPos = j;
												break;
											}
										}
										if (foundPos > -1)
										{
											if (CVM.Orders[nIndex].RawItemCookStatus[foundPos] == itemCookStatus.Bumped)
											{
												CVM.Orders[nIndex].RawItemCount--;
												// If that removal leaves no items, the order no
												// longer counts as found for this station.
												if (CVM.Orders[nIndex].RawItemCount == -1)
												{
													foundSelectPlus = false;
												}
												needsUpdateSinceSelectPlus = false;
												goto NextLabel11;
											}
										}
										break;
									}
								}
							}
						    // Initial cook status only for an Empty slot: positive mains NotFired
						    // everywhere, void mains Bumped, or Fired on prep stations.
						    if (CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] == itemSign.Positive)
                            {
                                if (CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] == itemCookStatus.Empty)
                                {
                                    switch (CVM.Options.Prod_Function)
                                    {
                                        case enumProdFunction.Expo_1:
                                        case enumProdFunction.MgrExpo_1:
                                        case enumProdFunction.Expo_2:
                                        case enumProdFunction.MgrExpo_2:
                                        case enumProdFunction.Expo_3:
                                        case enumProdFunction.MgrExpo_3:
                                            CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.NotFired;
                                            break;
                                        case enumProdFunction.Prep_1:
                                        case enumProdFunction.Prep_2:
                                        case enumProdFunction.Prep_3:
                                            {
                                                CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.NotFired;
                                                break;
                                            }


                                        default:
                                            {
                                                CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.NotFired;
                                                break;
                                            }

                                    }
                                }

                            }
                            else
                            {
                                if (CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] == itemCookStatus.Empty)
                                {
                                    switch (CVM.Options.Prod_Function)
                                    {
                                        case enumProdFunction.Expo_1:
                                        case enumProdFunction.MgrExpo_1:
                                        case enumProdFunction.Expo_2:
                                        case enumProdFunction.MgrExpo_2:
                                        case enumProdFunction.Expo_3:
                                        case enumProdFunction.MgrExpo_3:
                                            CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Bumped;
                                            break;
                                        case enumProdFunction.Prep_1:
                                        case enumProdFunction.Prep_2:
                                        case enumProdFunction.Prep_3:
                                            {
                                                CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Fired;
                                                break;
                                            }
                                        default:
                                            {
                                                CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Bumped;
                                                break;
                                            }

                                    }
                                }
                            }
                        }

                        // The start time is set once and kept across rebuilds.
                        if (CVM.Orders[nIndex].RawItemStartTime[CVM.Orders[nIndex].RawItemCount] == new DateTime())
                        {
                            CVM.Orders[nIndex].RawItemStartTime[CVM.Orders[nIndex].RawItemCount] = System.DateTime.Now;
                        }

                        CVM.Orders[nIndex].RawItemClientNumber[CVM.Orders[nIndex].RawItemCount] = System.Convert.ToInt32(dataline.ClientNumber);

                        if (CVM.Options.UseItemTiming)
                        {
                            try
                            {
                                CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount] = System.Convert.ToInt32(dataline.CourseNumber);
                            }
                            catch
                            {
                                CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount] = 1;
                            }
                        }

                        CVM.Orders[nIndex].RawItemFlexSequenceNumber[CVM.Orders[nIndex].RawItemCount] = System.Convert.ToInt32(dataline.FlexSequenceNumber);
                        try
                        {
                            // Cook time arrives in seconds and is stored in minutes; text that
                            // does not parse gives 0.
                            CVM.Orders[nIndex].RawItemCookTime[CVM.Orders[nIndex].RawItemCount] = System.Convert.ToSingle(dataline.ItemCookTime) / 60;
                        }
                        catch
                        {
                            CVM.Orders[nIndex].RawItemCookTime[CVM.Orders[nIndex].RawItemCount] = 0;
                        }

                        // Category, ingredient and ingredient quantity come straight from the
                        // record, trimmed where they are text.
                        CVM.Orders[nIndex].Raw_Cat_ID[CVM.Orders[nIndex].RawItemCount] = dataline.ItemCategory.Trim();
                        CVM.Orders[nIndex].Raw_ItemIngredient[CVM.Orders[nIndex].RawItemCount] = dataline.ItemIngredient.Trim();
                        CVM.Orders[nIndex].Raw_ItemIngredientQty[CVM.Orders[nIndex].RawItemCount] = dataline.ItemIngredientQty;

                    }
                }
            NextLabel11: ;
            }

            // Same one-item delay as the other rebuilds.
            if (CVM.Options.OneItemDelay)
            {
                if (CVM.Orders[nIndex].OrderStatus == ordStatus.Started)
                {
                    int i = CVM.Orders[nIndex].RawItemCount;
                    for (int j = i; j >= 0; j--)
                    {
                        if (CVM.Orders[nIndex].RawItemType[j] == itemType.Main || CVM.Orders[nIndex].RawItemType[j] == itemType.Combo)
                        {
                            CVM.Orders[nIndex].RawItemCount = j - 1;
                            break;
                        }
                        if (CVM.Orders[nIndex].RawItemType[j] == itemType.Bump)
                        {
                            CVM.Orders[nIndex].RawItemCount = j;
                            break;
                        }
                    }
                    if (CVM.Orders[nIndex].RawItemCount < 0) CVM.Orders[nIndex].RawItemCount = -1;
                }
            }
            // Cleared once the items match the raw lines.
            CVM.Orders[nIndex].RawDataChanged = false;

            // Unlike the other rebuilds, discovery is sent regardless of UseItemTiming and order
            // status, once per order.
            switch (CVM.Options.Prod_Function)
            {
                case enumProdFunction.Expo_1:
                case enumProdFunction.MgrExpo_1:
                case enumProdFunction.Expo_2:
                case enumProdFunction.MgrExpo_2:
                case enumProdFunction.Expo_3:
                case enumProdFunction.MgrExpo_3:
                    if (CVM.Orders[nIndex].ExpoPrep_DiscoverySent == false)
                    {
                        CVM.Orders[nIndex].ExpoPrep_DiscoverySent = true;
                        CVM.CVMMainForm.Function_Timing_SendItemDiscoveryRequest(nIndex);
                    }
                    break;
                case enumProdFunction.Prep_1:
                case enumProdFunction.Prep_2:
                case enumProdFunction.Prep_3:
                    if (CVM.Orders[nIndex].ExpoPrep_DiscoverySent == false)
                    {
                        CVM.Orders[nIndex].ExpoPrep_DiscoverySent = true;
                        indexEntryStruct dummy = new indexEntryStruct();
                        dummy.OrderPos = nIndex;
                        CVM.CVMMainForm.Function_Timing_SendItemDiscovery_ToExpo(dummy, "Timing_ItemDiscovery", null);
                    }
                    break;
            }

			// No saved line for this station makes the order Invalid, which the other rebuild
			// methods then skip.
			if (!foundSelectPlus)
				CVM.Orders[nIndex].OrderStatus = ordStatus.Invalid;

			//
			// Caclulcate Cooking Time
			//
			float fCookTime_Longest = 0;
			// Longest cook time: each main or combo starts a running total and the modifiers after
			// it add to it; the largest total wins. Example: main 2.0 with modifiers 0.5 and 0.5,
			// then main 2.5, gives 3.0, while the sum of everything, 5.5, replaces it under the
			// custom option.
			float fCookTime_Item = 0;
			float fCookTime_Accumulated = 0;
			for (int i=0; i<=CVM.Orders[nIndex].RawItemCount; i++)
			{
				switch(CVM.Orders[nIndex].RawItemType[i])
				{
					case itemType.Main:
					case itemType.Combo:
						fCookTime_Item = CVM.Orders[nIndex].RawItemCookTime[i];
						fCookTime_Accumulated+= CVM.Orders[nIndex].RawItemCookTime[i];
						if (fCookTime_Item > fCookTime_Longest)
						{
							fCookTime_Longest = fCookTime_Item;
						}
						break;
					case itemType.Modifier:
						fCookTime_Item = fCookTime_Item + CVM.Orders[nIndex].RawItemCookTime[i];
						fCookTime_Accumulated+= CVM.Orders[nIndex].RawItemCookTime[i];
						if (fCookTime_Item > fCookTime_Longest)
						{
							fCookTime_Longest = fCookTime_Item;
						}

						break;
				}
			}
			CVM.Orders[nIndex].LongestItemCookTime = fCookTime_Longest;
			if (Custom.NorveNor)
			{
				CVM.Orders[nIndex].LongestItemCookTime = fCookTime_Accumulated;
			}

            // With EnableBeepOnBlank, beeps sound only while the current screen holds no entries.
            bool CheckCurrent = true;
            if (CVM.Options.EnableBeepOnBlank)
            {
                if (CVM.CVMMainForm.CurrentMode.CurrentIndex.Count > -1)
                    CheckCurrent = false;
            }

            if (CheckCurrent)
            {
                switch (CVM.Orders[nIndex].OrderStatus)
                {
                    case ordStatus.Started:
                        // A started order beeps short while ItemCount is -1 and clears
                        // LongToneSounded, so a later completion beeps long again.
                        if (CVM.Orders[nIndex].ItemCount == -1)
                        {
                            CVM.KeyboardManager.ShortBeep(CVM.Options.EnableBeepOnNewOrder);
                            CVM.Orders[nIndex].LongToneSounded = false;
                        }
                        break;
                    case ordStatus.Complete:
                        // Complete and Finalized orders beep long only once, guarded by
                        // LongToneSounded.
                        if (CVM.Orders[nIndex].LongToneSounded == false)
                        {
                            CVM.KeyboardManager.LongBeep(CVM.Options.EnableBeepOnComplete);
                            CVM.Orders[nIndex].LongToneSounded = true;
                        }
                        break;
                    case ordStatus.Finalized:
                        if (CVM.Orders[nIndex].LongToneSounded == false)
                        {
                            CVM.KeyboardManager.LongBeep(CVM.Options.EnableBeepOnComplete);
                            CVM.Orders[nIndex].LongToneSounded = true;
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
