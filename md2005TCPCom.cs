using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text;

namespace TORNEREL
{
	public partial class md2005TCPCom
	{
		private bool		m_bInterrupt;
		private int			m_nPort;
		private int			m_nBufferSize;
		private Socket		m_ListeningSocket;
		private Thread		m_ListenerThread;
		/// <summary>
		/// Static, so the flag is shared by every instance. It is set after the thread has started,
		/// so for a moment it can read false while the thread is already running.
		/// </summary>
		private static bool	m_bThreadRunning;
		private Mutex		m_WorkMutex;
		private bool m_bExtSeqDetected;

		public md2005TCPCom(int port)
		{
			m_bInterrupt = false;
			m_nPort = port;
			m_nBufferSize = 65536;
			m_bThreadRunning = false;
			m_bExtSeqDetected = false;
		}

		#region Properties

		public bool ExtSeqDetected
		{
			get
			{
				return m_bExtSeqDetected;
			}
			set
			{
				m_bExtSeqDetected = value;
			}
		}

		public int Port
		{
			get
			{
				return m_nPort;
			}
			set
			{
				// Ports outside 1 to 65535 are ignored. A new value takes effect only at the next
				// Start, which binds.
				if(value > 0 && value < 65536)
				{
					m_nPort = value;
				}
			}
		}

		public int BufferSize
		{
			get
			{
				return m_nBufferSize;
			}
			set
			{
				// Non-positive sizes are ignored. The size applies to buffers allocated for later
				// connections.
				if(value > 0)
				{
					m_nBufferSize = value;
				}
			}
		}

		/// <summary>
		/// ThreadRunning Read Only Property
		/// Tells if the Reception() thread is running
		/// </summary>
		public static bool ThreadRunning
		{
			get
			{
				return m_bThreadRunning;
			}
		}

		#endregion

		public void Start()
		{
			m_bInterrupt = false;
			m_ListeningSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			m_WorkMutex = new Mutex(false);
			IPEndPoint aTCPEndPt = new IPEndPoint(IPAddress.Any, m_nPort);
			m_ListeningSocket.Bind(aTCPEndPt);
			m_ListeningSocket.Listen(1);
			// The mutex is held while the thread is created, so the new thread's first WaitOne
			// waits until this method releases it.
			m_WorkMutex.WaitOne();
			ThreadStart receiverStarter = new ThreadStart(Reception);
			m_ListenerThread = new Thread(receiverStarter);
			// A Thread created this way is a foreground thread, so it keeps the process alive
			// until Interrupt ends the loop.
			m_ListenerThread.Start();
			m_WorkMutex.ReleaseMutex();

			m_bThreadRunning = true;
		}

		public void Interrupt()
		{
			m_bInterrupt = true;

			//terminate the function reception and wait until all socket i/o is finished
			m_ListeningSocket.Close();	//this will stop accept() and we will set m_ListeningSocket=null
			// This blocks until Reception releases the mutex on exit, so when Interrupt returns no
			// packet is still being processed. Interrupt needs a prior Start, because
			// m_ListeningSocket is dereferenced without a check, and it must be called only once
			// per Start.
			m_WorkMutex.WaitOne();		//wait until a currently processes MD packet is finished before shutting down
			m_ListeningSocket = null;	//will not test for state of m_ListeningSocket before socket i/o
			m_WorkMutex.ReleaseMutex();
		}

		//this class is running in a separate thread.
		private void Reception()
		{
			// The receive thread holds m_WorkMutex for its whole life. That is what lets Interrupt
			// block until the thread has finished its current message and left the loop.
			m_WorkMutex.WaitOne();

			int nSocketErrorCode = 0;
			do
			{
				nSocketErrorCode = 0;
				Socket socket = null;
				string strPacketType = "Unknown packet type";

				try
				{
					do
					{
						int bytecount = 0;
						int TotalBytes = 0;
						byte[] receivedata = new byte[m_nBufferSize];
						socket = m_ListeningSocket.Accept();

						// A message ends only when the sender closes its side and EndReceive
						// returns 0, so each connection carries exactly one message. The whole
						// message has to fit in one buffer of BufferSize bytes.
						if(socket.Connected)
						{
							//loop must use Begin/End receive commands. 
							//Normal receive will not handle fragmented packets.
							do
							{
								// Receive the data from the sender
								IAsyncResult asyncResult = socket.BeginReceive(receivedata, TotalBytes, receivedata.Length - TotalBytes, SocketFlags.None, null, null);

								// Each read waits at most 5 seconds. A sender that stalls has its
								// connection closed and its message discarded; the general catch
								// logs it and the outer loop goes back to Accept.
								if (!asyncResult.AsyncWaitHandle.WaitOne(5000,false))
								{
									socket.Close();
									// we timed out
									throw new Exception("MD2005TCPCom - Receive Timeout");
								}

								// Get the data from async stream
								bytecount = socket.EndReceive(asyncResult);

								// Count the bytes and store the data in a buffer
								TotalBytes += bytecount;
							}
							while (bytecount != 0 && !m_bInterrupt);

							if(TotalBytes > 0)
							{
								byte[] received = new byte[TotalBytes];
								Buffer.BlockCopy(receivedata, 0, received, 0, TotalBytes);
								// The first 6 bytes name the record type. Fewer than 6 received
								// bytes make GetString throw, and the general catch below logs
								// that and drops the connection.
								strPacketType = Encoding.Default.GetString(received, 0, 6);

								int nPacketSize = 0;
								switch(strPacketType)
								{
									case "CVMIMD":
										nPacketSize = CONSTANT.PACKET_LENGTH_MD2005;
										break;
									case "CVM001":
										nPacketSize = CONSTANT.PACKET_LENGTH_MD2005_CVM001;
										break;
									case "CVMHYB":
										nPacketSize = CONSTANT.PACKET_LENGTH_HYBRID_CVM002;
										break;
									case "GEN001":
										nPacketSize = CONSTANT.PACKET_LENGTH_GENERIC_GEN001;
										break;
									case "CVM002":
										// CVM002 is a TTLV payload after the 6-byte type tag. It
										// is rebuilt into fixed-size CVMHYB records, and the type
										// is renamed so that length checks, logging and forwarding
										// all treat it as CVMHYB.
										byte[] payload = new byte[ received.Length - 6 ];
										Buffer.BlockCopy(received, 6, payload, 0, payload.Length );
										received = this.ConvertTTLVCVM002_to_CVMHYB( payload );
										strPacketType = "CVMHYB";
										nPacketSize = CONSTANT.PACKET_LENGTH_HYBRID_CVM002;
										break;
									default:
										SharedSubs.LogError("md2005TCPCom - Receive Error - Unknown Packet Type " + Encoding.Default.GetString(receivedata, 0, receivedata.Length));
										nPacketSize = 0;
										break;
								}

								// Records are fixed size, so the total must be a positive whole
								// multiple of the record size. With record size N, 3N bytes pass
								// and 3N+1 bytes are logged and dropped. A CVM002 message with no
								// items converts to an empty array and is rejected here.
								if(nPacketSize > 0 && (received.Length == 0 || (received.Length % nPacketSize) != 0))
								{
									SharedSubs.LogError("md2005TCPCom - Receive Error - Invalid Packet Length " + received.Length.ToString() + " for " + strPacketType);
									nPacketSize = 0;
								}

								if(nPacketSize > 0)
								{
									//--Raw Log Start--
									StringBuilder sb = new StringBuilder();
									for(int x=0; x<received.Length-1; x+=nPacketSize)
									{
										sb.Append(SharedSubs.GetHumanReadableString(received, x, nPacketSize, strPacketType) + "\r\n");
									}
									sb.Append("-----" + DateTime.Now.ToString() + "\r\n");
									SharedSubs.LogRawData(sb.ToString());
									//--Raw Log End--

									//Remove Null Chars From MD Item Names
									string strLine;
									// In every record, NULs in the text fields at offsets 13 (8
									// bytes), 38 (28 bytes) and 102 (41 bytes) become spaces, so
									// later Trim and fixed-width comparisons see padding. Copying
									// back a fixed byte count assumes Encoding.Default maps each
									// character to one byte.
									for(int x=0; x<received.Length; x+=nPacketSize)
									{
										strLine = Encoding.Default.GetString(received, x+13, 8);
										if(strLine.Contains("\0"))
										{
											strLine=strLine.Replace('\0',' ');
											Buffer.BlockCopy(Encoding.Default.GetBytes(strLine), 0, received, x+13, 8);
										}
										strLine = Encoding.Default.GetString(received, x+38, 28);
										if(strLine.Contains("\0"))
										{
											strLine=strLine.Replace('\0',' ');
											Buffer.BlockCopy(Encoding.Default.GetBytes(strLine), 0, received, x+38, 28);
										}
										strLine = Encoding.Default.GetString(received, x+102, 41);
										if(strLine.Contains("\0"))
										{
											strLine=strLine.Replace('\0',' ');
											Buffer.BlockCopy(Encoding.Default.GetBytes(strLine), 0, received, x+102, 41);
										}
									}
									//End Remove Null Chars

									bool bCustomProcessed = false;
									// When separate orders per customer handle the message, none
									// of the forwarding below runs.
									if(CVM.Options.SeparateOrderForEachClient)
									{
										received = Custom.CreateSeparateOrdersForEachCustomer_DeliveryPreprocess(received, nPacketSize);
										if(Custom.CreateSeparateOrdersForEachCustomer(received, nPacketSize))
										{
											//message was custom processed to create new orders for each customer
											bCustomProcessed = true;
										}
									}

									if(!bCustomProcessed)
									{
										if(Custom.CustomHospitality_Renmera)
										{
											//send only copy of full order to specif monitor
											Custom.ForwardOrder_Renmera(received, nPacketSize);
										}

										switch(strPacketType)
										{
											case "CVMIMD":
											case "CVM001":
											case "CVMHYB":
											case "CVM002":
												{
													// Byte 30 of a record is a single ASCII digit. '0'
													// stands for monitor 10 because 10 has no one-digit
													// form, so '3' (51) gives 3 and '0' (48) gives 10,
													// the index into CurrentReDir.
													int nVirtual = received[30] - 48;	//-48 to get from ASCII to pure binary
													if(nVirtual == 0)
													{
														nVirtual = 10;
													}
													int nReDirSetting = CVM.ReDirTable.CurrentReDir[nVirtual];
													if(Custom.Custom_Synelio)
													{
														//Run, Dessert and Drink are same monitor
														if("01" == CVM.Options.FunctionsAs)	//01=Run, 02=Dessert, 03=Drink
														{
															if(1 == nReDirSetting)	//1=link, inter-forward
															{
																int nNewFA = (int)eFunctionAs.fasDessert;
																for(int ii=30; ii<received.Length; ii+=nPacketSize)
																{
																	// This rewrites byte 30 in place before the general
																	// redirect below. That block overwrites byte 30
																	// again, so devices reached here and devices reached
																	// there get different digits.
																	received[ii] = (byte)(nNewFA + 48); //48 is for display in major screens 
																}
																string FA = Encoding.Default.GetString(received,30,1).PadLeft(2, '0');
																// Entry 0 of ConnectedDevices is never sent to;
																// every device loop in this class starts at 1.
																for(int xx=1; xx<CVM.DetectCVMs.ConnectedDevices.Length; xx++)
																{
																	if(FA == CVM.DetectCVMs.ConnectedDevices[xx].FuncAs)
																	{
																		superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[xx].IP, CONSTANT.PORT_CVMDEVICE, strPacketType, received);
																	}
																}
															}
														}
													}

													if(Custom.Custom_ObdaNix_MltDwn)
													{
														//Run, Dessert and Drink are same monitor
														if("01" == CVM.Options.FunctionsAs)	//01=Run, 02=Dessert, 03=Beverages
														{
															if(1 == nReDirSetting)	//1=link, inter-forward
															{
																int nNewFA = (int)eFunctionAs.fasBeverages;
																for(int ii=30; ii<received.Length; ii+=nPacketSize)
																{
																	received[ii] = (byte)(nNewFA + 48); //48 is for display in major screens 
																}
																string FA = Encoding.Default.GetString(received,30,1).PadLeft(2, '0');
																for(int xx=1; xx<CVM.DetectCVMs.ConnectedDevices.Length; xx++)
																{
																	if(FA == CVM.DetectCVMs.ConnectedDevices[xx].FuncAs)
																	{
																		if(CVM.DetectCVMs.ConnectedDevices[xx].Connected)
																		{
																			superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[xx].IP, CONSTANT.PORT_CVMDEVICE, strPacketType, received);
																		}
																	}
																}
															}
														}
													}

													if(nReDirSetting > 0)	//1=link, 2=copy, 11=split
													{
														for(int ii=30; ii<received.Length; ii+=nPacketSize)
														{
															// The reverse mapping applies on the way out: a
															// redirect to 10 is written as '0', because byte 30
															// can only hold one digit.
															if(nReDirSetting == 10)	//9 virtual is mapped to 0 (physical), 0 is mapped to 10 (virtual)
															{
																nReDirSetting = 0;	//when (finally) sent, set 0 for true display 9
															}
															received[ii] = (byte)(nReDirSetting + 48); //48 is for display in major screens 
														}
														// The single digit is padded to the two-character
														// FuncAs form ("3" becomes "03"), and "00" is turned
														// back into "10" so that devices configured as 10
														// are found.
														string FunctionAs = Encoding.Default.GetString(received,30,1).PadLeft(2, '0');
														if(FunctionAs == "00")
														{
															FunctionAs = "10";
														}
														for(int xx=1; xx<CVM.DetectCVMs.ConnectedDevices.Length; xx++)
														{
															if(FunctionAs == CVM.DetectCVMs.ConnectedDevices[xx].FuncAs)
															{
																superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[xx].IP, CONSTANT.PORT_CVMDEVICE, strPacketType, received);
															}
														}
													}
												}
												break;

											case "GEN001":
												// GEN001 records carry a 4-byte big-endian channel
												// mask at offset 27, and bit k-1 stands for monitor
												// k. The bytes are reversed so that BitArray bit 0
												// is the lowest bit on the wire. Example: wire bytes
												// 00 00 00 05 become 05 00 00 00, which sets bits 0
												// and 2, so monitors 1 and 3.
												for(int ii=27; ii<received.Length; ii+=nPacketSize)
												{
													//convert from ASCII byte array to a char array, then use the utility CopyTo() to get bit location
													byte[] b1 = new byte[4];
													b1[0] = received[ii+3];
													b1[1] = received[ii+2];
													b1[2] = received[ii+1];
													b1[3] = received[ii+0]; //will fix little endian, MD bits start at 1 (instead of 0)

													System.Collections.BitArray ba = new System.Collections.BitArray(b1);
													// For every monitor whose redirect entry is not
													// itself, its bit is moved to the target's bit, and
													// a target of 0 just clears it. With ReDir[1]=2,
													// mask 05 becomes 06. A bit moved up onto a monitor
													// that is itself redirected gets moved again when
													// the loop reaches that monitor.
													for(int bb=1; bb<CVM.ReDirTable.Length; bb++)	//monitors the redirect table holds
													{
														int x = bb-1;	//MD bit settings start at 1, but BitArray starts at 0
														if(CVM.ReDirTable.CurrentReDir[bb] != bb)
														{
															if(ba[x])
															{
																ba[x] = false;	//clear the bit, revert to forward
	
																//set the bit
																int y = CVM.ReDirTable.CurrentReDir[bb];
																if(y != 0)
																{
																	ba[y-1] = true;
																}
															}
														}
													}

													// The 32 bits pack back into 4 little-endian bytes,
													// and the reverse restores wire order before the
													// bytes are written over offset 27.
													byte[] newbytes = new byte[ba.Count/8];
													ba.CopyTo(newbytes, 0); //converts to little endian
													Array.Reverse(newbytes); //convert to big endian
													Buffer.BlockCopy(newbytes, 0, received, ii, newbytes.Length);
												}
									
												for(int xx=1; xx<CVM.DetectCVMs.ConnectedDevices.Length; xx++)
												{
													if(CVM.DetectCVMs.ConnectedDevices[xx].Connected)
													{
														superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[xx].IP, CONSTANT.PORT_CVMDEVICE, strPacketType, received);
													}
												}
												break;
										}
									}
								}
							}
						}
				
						socket.Shutdown(SocketShutdown.Both);
						socket.Close();
						socket = null;
					}
					while(!m_bInterrupt);
				}
				catch(SocketException ex)
				{
					nSocketErrorCode = ex.ErrorCode;
					// 10004 is the WinSock interrupted-call code raised when Interrupt closes the
					// listening socket under a blocking Accept. It ends the thread quietly, while
					// any other socket error is logged and accepting resumes.
					if(nSocketErrorCode != 10004)
					{
						SharedSubs.LogError(strPacketType + " (md2005TCPCom) - Receive Socket Error# - " +  ex.ErrorCode.ToString() + " - " + ex.ToString());
					}
				}
				catch(Exception ex)
				{
					SharedSubs.LogError(strPacketType + " (md2005TCPCom) - Receive Error - " + ex.ToString());
					if(socket != null)
					{
						socket.Close();
						socket = null;
					}
				}
			}
			while(nSocketErrorCode != 10004 && !m_bInterrupt);

			m_WorkMutex.ReleaseMutex();
			m_bThreadRunning = false;
		}

	

		/// <summary>
		/// This turns a TTLV message into concatenated CVMHYB records, one per OPERATION_ITEM
		/// element. Other top-level elements, including the protocol version, are ignored.
		/// </summary>
		private byte[] ConvertTTLVCVM002_to_CVMHYB( byte[] abyteTTLV )
		{
			System.Collections.Generic.List<MD2005Data> md2005dataList = new System.Collections.Generic.List<MD2005Data>();
			System.Collections.Generic.List<TTLVProtocol.TTlvMessage<int> > aobjttlvMsg = TTLVProtocol.TTlvMessage<int>.BuildFromSerializedRequest<TTLVProtocol.TTlvMessage<int>, int>( abyteTTLV);

			MDCVM_ELEMENT_ID aobjId;
            MD2005Data aobjMd2005Data;

            System.Collections.Generic.List<TTLVProtocol.TTlvMessage<int> > aobjttlvElements;
 		
			foreach ( TTLVProtocol.TTlvMessage<int> obTTLVMsg in aobjttlvMsg)
			{ 
				aobjId = (MDCVM_ELEMENT_ID)obTTLVMsg.Identifier;

				switch ( aobjId )
				{
					case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_PROTOCOL_VERSION:
						
						break;
					case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_OPERATION_ITEM:
						
						aobjMd2005Data = new MD2005Data(CONSTANT.PACKET_LENGTH_HYBRID_CVM002);
						// Every field starts with placeholder text, so a field whose element is
						// missing from the item still holds fixed text instead of stale bytes.
						aobjMd2005Data.ID = "CVMHYB";
						aobjMd2005Data.SetBytes("*", 499);
						aobjMd2005Data.Date = "yyyyMMdd";
						aobjMd2005Data.TableNumber = "Table";
						aobjMd2005Data.Item_ID = "Item_ID ";
						aobjMd2005Data.Alt_Item_ID = "AltItmID";
						aobjMd2005Data.Dept_ID = "Dpt";
						aobjMd2005Data.Category_ID = "Cat";
						aobjMd2005Data.Line_ID = "Lin";
						aobjMd2005Data.Waiter_Number = "Servr#";
						aobjMd2005Data.CourseNumber = "C#";
						aobjMd2005Data.Parent_Item = "Parent";
						aobjMd2005Data.Customer_Name = "Customer Name";
						aobjMd2005Data.Customer_Phone = "Customer Phone";
						aobjMd2005Data.Customer_Address = "Customer Address";
						aobjMd2005Data.Customer_City = "Customer City";
						aobjMd2005Data.Customer_State = "Customer State";
						aobjMd2005Data.Customer_Delivery_Date = "00000000";
						aobjMd2005Data.Customer_Delivery_Time = "000000";
						aobjMd2005Data.Item_Priority = "Priort";
						aobjMd2005Data.Alternated_Description = "Alternate Desc";
						aobjMd2005Data.Recipe_ID = "Recipe";
						aobjMd2005Data.Priority_PrintFirst = "0";
						aobjMd2005Data.Item_Prep_Time = "000000";
					
						aobjttlvElements = TTLVProtocol.TTlvMessage<int>.BuildFromSerializedRequest<TTLVProtocol.TTlvMessage<int>, int>( obTTLVMsg.Content );
			
						foreach ( TTLVProtocol.TTlvMessage<int> obTTLVItem in aobjttlvElements)
						{
							aobjId = (MDCVM_ELEMENT_ID)obTTLVItem.Identifier;

							switch ( aobjId )
							{
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_WORKSTATION:
									// An element with empty Content makes Content[0] or
									// BitConverter throw. The exception reaches Reception's
									// general catch, so the whole message is logged and dropped.
									aobjMd2005Data.WSNumber = obTTLVItem.Content[0].ToString();
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_TABLE_NUMBER:
									// The table number element is read as Int16 in machine byte
									// order and serves as both order number and table number; 42
									// becomes "00042". The order number element is ignored on
									// purpose.
									aobjMd2005Data.OrderNumber = BitConverter.ToInt16(obTTLVItem.Content,0).ToString().Trim().PadLeft(5, '0');
									aobjMd2005Data.TableNumber = BitConverter.ToInt16(obTTLVItem.Content,0).ToString().Trim().PadLeft(5, '0');
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_ORDER_NUMBER:
									//ignore, use table number
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_SPEED_ID:
									aobjMd2005Data.ItemID_SpeedID = BitConverter.ToInt32(obTTLVItem.Content,0).ToString();
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_DATE:
									aobjMd2005Data.Date = Encoding.Default.GetString( obTTLVItem.Content, 0, obTTLVItem.Content.Length );
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_TIME:
									aobjMd2005Data.SetBytes(obTTLVItem.Content,21);
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_REVENUE_CENTER:
									aobjMd2005Data.MenuNumber = obTTLVItem.Content[0].ToString();
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_KEY_OPTIONS:
									aobjMd2005Data.SetBytes(obTTLVItem.Content[0].ToString(),29);
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CHANNEL:
									aobjMd2005Data.Channel = obTTLVItem.Content[0].ToString();
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_PACKET_INFO:
									aobjMd2005Data.SetBytes(obTTLVItem.Content[0].ToString(),31);
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_ITEM_TYPE:
									aobjMd2005Data.SetBytes(obTTLVItem.Content[0].ToString(),32);
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_PALLETTE:
									aobjMd2005Data.Color = BitConverter.ToInt16(obTTLVItem.Content,0).ToString();
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_QUANTITY:
									aobjMd2005Data.Quantity = BitConverter.ToInt16(obTTLVItem.Content,0).ToString();
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_LONG_DESCRIPTION:
									aobjMd2005Data.LongDesc = Encoding.Default.GetString( obTTLVItem.Content, 0, obTTLVItem.Content.Length );
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_SHORT_DESCRIPTION:
									aobjMd2005Data.ShortDesc = Encoding.Default.GetString( obTTLVItem.Content, 0, obTTLVItem.Content.Length );
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_PRICE:
									// Amounts are written as a sign followed by the zero-padded
									// absolute value, so -1250 becomes "-001250" and 37 becomes
									// "+000037". The cast to long keeps Math.Abs from overflowing
									// on int.MinValue.
									int pricesigned = BitConverter.ToInt32(obTTLVItem.Content,0);
									string price = Math.Abs((long)pricesigned).ToString().PadLeft(6, '0');
									price = price.Replace("-", "0");
									if(pricesigned < 0)
									{
										price = "-" + price;
									}
									else
									{
										price = "+" + price;
									}
									aobjMd2005Data.SetBytes(price,66);
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_RUNNING_TAXES:
									int taxsigned = BitConverter.ToInt32(obTTLVItem.Content,0);
									string taxes = Math.Abs((long)taxsigned).ToString().PadLeft(6, '0');
									taxes = taxes.Replace("-", "0");
									if(taxsigned < 0)
									{
										taxes = "-" + taxes;
									}
									else
									{
										taxes = "+" + taxes;
									}
									aobjMd2005Data.SetBytes(taxes,73);
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_RUNNING_COUPON:
									int couponsigned = BitConverter.ToInt32(obTTLVItem.Content,0);
									string coupon = Math.Abs((long)couponsigned).ToString().PadLeft(6, '0');
									coupon = coupon.Replace("-", "0");
									if(couponsigned < 0)
									{
										coupon = "-" + coupon;
									}
									else
									{
										coupon = "+" + coupon;
									}
									aobjMd2005Data.SetBytes(coupon,80);
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_RUNNING_DISCOUNT:
									int discountsigned = BitConverter.ToInt32(obTTLVItem.Content,0);
									string discount = Math.Abs((long)discountsigned).ToString().PadLeft(6, '0');
									discount = discount.Replace("-", "0");
									if(discountsigned < 0)
									{
										discount = "-" + discount;
									}
									else
									{
										discount = "+" + discount;
									}
									aobjMd2005Data.SetBytes(discount,87);
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_RUNNING_TOTAL:
									int totalsigned = BitConverter.ToInt32(obTTLVItem.Content,0);
									string total = Math.Abs((long)totalsigned).ToString().PadLeft(6, '0');
									total = total.Replace("-", "0");
									if(totalsigned < 0)
									{
										total = "-" + total;
									}
									else
									{
										total = "+" + total;
									}
									aobjMd2005Data.SetBytes(total,94);
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_ORDER_SEQUENCE:
									aobjMd2005Data.SetBytes(obTTLVItem.Content[0].ToString(),101);
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_REVENUE_CENTER_DESCRIPTION:
									string rev = Encoding.Default.GetString( obTTLVItem.Content, 0, obTTLVItem.Content.Length );
									// Revenue and mode text is cut to 12 characters, the waiter
									// name to 15, and customer fields to 40.
									if(rev.Length > 12)
									{
										rev = rev.Substring(0,12);
									}
									aobjMd2005Data.Revenue = rev;
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_MODE_DESCRIPTION:
									string mode = Encoding.Default.GetString( obTTLVItem.Content, 0, obTTLVItem.Content.Length );
									if(mode.Length > 12)
									{
										mode = mode.Substring(0,12);
									}
									aobjMd2005Data.Mode = mode;
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_TRANSACTION_ID:
									aobjMd2005Data.TransID = Encoding.Default.GetString( obTTLVItem.Content, 0, obTTLVItem.Content.Length );
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_ITEM_ID:
									aobjMd2005Data.Item_ID = BitConverter.ToInt32(obTTLVItem.Content,0).ToString();
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_ALTERNATED_ITEM_ID:
									aobjMd2005Data.Alt_Item_ID = BitConverter.ToInt32(obTTLVItem.Content,0).ToString();
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_DEPARTMENT_ID:
									aobjMd2005Data.Dept_ID = obTTLVItem.Content[0].ToString();
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CATEGORY_ID:
									aobjMd2005Data.Category_ID = obTTLVItem.Content[0].ToString();
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_LINE_ID:
									aobjMd2005Data.Line_ID = obTTLVItem.Content[0].ToString();
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_WAITER_NAME:
									string waitername = Encoding.Default.GetString( obTTLVItem.Content, 0, obTTLVItem.Content.Length );
									if(waitername.Length>15)
									{
										waitername = waitername.Substring(0,15);
									}
									aobjMd2005Data.Server = waitername;
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_WAITER_NUMBER:
									aobjMd2005Data.Waiter_Number = BitConverter.ToInt16(obTTLVItem.Content,0).ToString();
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_COURSE:
									aobjMd2005Data.CourseNumber = BitConverter.ToInt16(obTTLVItem.Content,0).ToString();
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_PARENT_ITEM:
									aobjMd2005Data.Parent_Item = BitConverter.ToInt16(obTTLVItem.Content,0).ToString();
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_NEW_SEQUENCE:
									aobjMd2005Data.FlexSequenceNumber = BitConverter.ToInt16(obTTLVItem.Content,0).ToString();
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CUSTOMER:
									System.Collections.Generic.List<TTLVProtocol.TTlvMessage<int> > custTTLV = TTLVProtocol.TTlvMessage<int>.BuildFromSerializedRequest<TTLVProtocol.TTlvMessage<int>, int>( obTTLVItem.Content);
									foreach ( TTLVProtocol.TTlvMessage<int> obCustTTLVMsg in custTTLV)
									{
										aobjId = (MDCVM_ELEMENT_ID)obCustTTLVMsg.Identifier;
										switch ( aobjId )
										{
											case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CUSTOMER_NAME:
												string name = Encoding.Default.GetString( obCustTTLVMsg.Content, 0, obCustTTLVMsg.Content.Length );
												if(name.Length>40)
												{
													name = name.Substring(0,40);
												}
												aobjMd2005Data.Customer_Name = name;
												break;
											case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CUSTOMER_SEAT:
												aobjMd2005Data.ClientNumber = BitConverter.ToInt16(obCustTTLVMsg.Content,0).ToString();
												break;
											case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CUSTOMER_PHONE:
												string phone = Encoding.Default.GetString( obCustTTLVMsg.Content, 0, obCustTTLVMsg.Content.Length );
												if(phone.Length>40)
												{
													phone = phone.Substring(0,40);
												}
												aobjMd2005Data.Customer_Phone = phone;
												break;
											case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CUSTOMER_ADDRESS:
												string addr = Encoding.Default.GetString( obCustTTLVMsg.Content, 0, obCustTTLVMsg.Content.Length );
												if(addr.Length>40)
												{
													addr = addr.Substring(0,40);
												}
												aobjMd2005Data.Customer_Address = addr;
												break;
											case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CUSTOMER_CITY:
												string city = Encoding.Default.GetString( obCustTTLVMsg.Content, 0, obCustTTLVMsg.Content.Length );
												if(city.Length>40)
												{
													city = city.Substring(0,40);
												}
												aobjMd2005Data.Customer_City = city;
												break;
											case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CUSTOMER_STATE:
												string state = Encoding.Default.GetString( obCustTTLVMsg.Content, 0, obCustTTLVMsg.Content.Length );
												if(state.Length>40)
												{
													state = state.Substring(0,40);
												}
												aobjMd2005Data.Customer_State = state;
												break;
											case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CUSTOMER_DELIVERY_DATE:
												string delday = Encoding.Default.GetString( obCustTTLVMsg.Content, 0, obCustTTLVMsg.Content.Length );
												if(delday.Length>8)
												{
													delday = delday.Substring(0,8);
												}
												aobjMd2005Data.Customer_Delivery_Date = delday;
												break;
											case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_CUSTOMER_DELIVERY_TIME:
												string deltime = Encoding.Default.GetString( obCustTTLVMsg.Content, 0, obCustTTLVMsg.Content.Length );
												if(deltime.Length>6)
												{
													deltime = deltime.Substring(0,6);
												}
												aobjMd2005Data.Customer_Delivery_Time = deltime;
												break;
										}
									}
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_ITEM_PRIORITY:
									aobjMd2005Data.Item_Priority = BitConverter.ToInt16(obTTLVItem.Content,0).ToString();
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_ALTERNATED_DESCRIPTION:
									// The alternate description is padded and cut to exactly 20
									// characters. When it is not blank, its first 8 characters
									// replace ShortDesc. When it is blank, LongDesc is copied,
									// which is only the real description if the long description
									// element came earlier in the same item.
									string altdesc = Encoding.Default.GetString( obTTLVItem.Content, 0, obTTLVItem.Content.Length ).PadRight(20, ' ');
									if(altdesc.Length>20)
									{
										altdesc = altdesc.Substring(0,20);
									}
									aobjMd2005Data.Alternated_Description = altdesc;
									if(altdesc != "                    ")
									{
										aobjMd2005Data.ShortDesc = altdesc.Substring(0,8);
									}
									if(altdesc == "                    ")
									{
										aobjMd2005Data.Alternated_Description = aobjMd2005Data.LongDesc;
									}
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_RECIPE_ID:
									aobjMd2005Data.Recipe_ID = BitConverter.ToInt16(obTTLVItem.Content,0).ToString();
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_PRIORITY_PRINTFIRST:
									aobjMd2005Data.Priority_PrintFirst = obTTLVItem.Content[0].ToString();
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_PREPERATION_TIME:
									string preptime = Encoding.Default.GetString( obTTLVItem.Content, 0, obTTLVItem.Content.Length );
									if(preptime.Length>6)
									{
										preptime = preptime.Substring(0,6);
									}
									aobjMd2005Data.Item_Prep_Time = preptime;
									break;
								case MDCVM_ELEMENT_ID.MDCVM_ELEMENT_DELIVERY_REFERENCE_NUMBER:
									string deliveryRef = Encoding.Default.GetString( obTTLVItem.Content, 0, obTTLVItem.Content.Length );
									aobjMd2005Data.Delivery_Ref_Number = deliveryRef;
									break;
							}
						}

						md2005dataList.Add(aobjMd2005Data);

						break;
				}
			}

			//return as MD packet
			int iPackets = md2005dataList.Count;
			// Records are laid end to end in list order. No OPERATION_ITEM element gives an empty
			// array.
			byte[] buffer = new byte[(iPackets*CONSTANT.PACKET_LENGTH_HYBRID_CVM002)];
			for(int indx=0; indx<iPackets; indx++)
			{
				Buffer.BlockCopy(md2005dataList[indx].Bytes, 0, buffer, (indx*CONSTANT.PACKET_LENGTH_HYBRID_CVM002), CONSTANT.PACKET_LENGTH_HYBRID_CVM002);
			}
			return buffer;
		}


		public void ParsePacketToRawData_CVM001_and_HYBRID(byte[] databytes)
		{
			if(Custom.Custom_Evvero_DumpCoffeeOrder)
			{
				if(Custom.Custom_Evvero_DumpCoffeeOrderTest(databytes))
				{
					return;
				}
			}

			if(Custom.Custom_DumpOrderIfNoItemsForThisMonitor)
			{
				if(Custom.Custom_DumpOrderTest(databytes))
				{
					return;
				}
			}

			// This is captured before any order is created, so new-order and completion beeps
			// sound only when the list was empty before this packet.
			bool IsOrderEmpty = CVM.Orders.IsEmpty;
			bool BeepFlag = false;

			string strTime = "0";
			// A forwarded packet starts with a 32-byte envelope. The first 16 bytes are "Forward"
			// followed by trailing white space, and the next 16 hold elapsed ticks as text; only
			// the bytes after the envelope are parsed. TrimEnd strips white space only, so NUL
			// padding would not be recognised as a forward. Input shorter than 16 bytes makes
			// GetString throw.
			string TCPHeader = (Encoding.Default.GetString(databytes,0,16)).TrimEnd();
			byte[] dc;
			if(TCPHeader == "Forward")
			{
				strTime = (Encoding.Default.GetString(databytes,16,16)).TrimEnd();
				dc = new byte[(databytes.Length-32)];
				Buffer.BlockCopy(databytes, 32, dc, 0, (databytes.Length-32));
				databytes = dc;
			}

			string strPacketType = Encoding.Default.GetString(databytes, 0, 6);

			//--

			m_bExtSeqDetected = true;
			int nPacketSize = 0;

			switch(strPacketType)
			{
				case "CVMIMD":
					nPacketSize = CONSTANT.PACKET_LENGTH_MD2005;
					break;
				case "CVM001":
					nPacketSize = CONSTANT.PACKET_LENGTH_MD2005_CVM001;
					break;
				case "CVMHYB":
					nPacketSize = CONSTANT.PACKET_LENGTH_HYBRID_CVM002;
					break;
			}

			if(Custom.Custom_Synelio)
			{
				databytes = Custom.Custom_Synelio_PreProcessMDPacket(databytes, nPacketSize);
			}

			if(Custom.Custom_EvroNix)
			{
				databytes = Custom.Custom_EvroNix_ConvertItemsToRemarks(databytes, nPacketSize);
			}

			//--

			if((nPacketSize>0)&&((databytes.Length % nPacketSize) == 0))
			{
				// FC2005 is the first record and BC2005 the last. They are the same record when
				// the packet holds one.
				int nPackets = databytes.Length / nPacketSize;
				byte[] packetbuffer = new byte[nPacketSize];
				Buffer.BlockCopy(databytes, 0, packetbuffer, 0, nPacketSize);

				MD2005Data FC2005 = new MD2005Data(packetbuffer);

				packetbuffer = new byte[nPacketSize];
				Buffer.BlockCopy(databytes, ((nPackets-1)*nPacketSize), packetbuffer, 0, nPacketSize);

				MD2005Data BC2005 = new MD2005Data(packetbuffer);

				//re-direct packets (links)
				if(CVM.Options.LoadBalance != "00")
				{
					// LoadBalance holds the partner's two-digit FuncAs, and "00" turns balancing
					// off. Once an order number is in Load_OrderList it stays local; once it is in
					// the partner list, every later packet for it goes to the partner.
					string custnum = FC2005.OrderNumber.PadLeft(5,'0');
					bool processed_by_partner = CVM.Orders.Load_OrderList_For_Partner.Contains(custnum);
					bool processed_by_master = CVM.Orders.Load_OrderList.Contains(custnum);
					if(!processed_by_master)
					{
						// An order not yet owned here goes to the partner when the partner already
						// has it or when this monitor's load ratio is higher. It is sent to the
						// first connected partner device, and this method returns without storing
						// it locally.
						if((processed_by_partner)||(CVM.Orders.Load_Ratio>CVM.Orders.Load_Ratio_For_Partner))
						{
							int nNewFA = Convert.ToInt32(CVM.Options.LoadBalance);
							for(int ip=30; ip<databytes.Length; ip+=nPacketSize)
							{
								databytes[ip] = (byte)(nNewFA + 48); //48 is for display in major screens 
							}
							for(int xx=1; xx<CVM.DetectCVMs.ConnectedDevices.Length; xx++)
							{
								if(CVM.DetectCVMs.ConnectedDevices[xx].FuncAs == CVM.Options.LoadBalance)
								{
									if(CVM.DetectCVMs.ConnectedDevices[xx].Connected)
									{
										superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[xx].IP, CONSTANT.PORT_CVMDEVICE, strPacketType, databytes);
										break;
									}
								}
							}
							CVM.Orders.Load_OrderList_For_Partner.Add(custnum);
							return;
						}
					}
					CVM.Orders.Load_OrderList.Add(custnum);
				}

				//create new order
				int idx=-1;

				if(Custom.Custom_Renretro_OCS_on_terminal & CVM.CVMMainForm.CurrentMode.ID == ScreenMode.OCS)
				{
					idx=-1;
					Custom.Custom_DisableDuplicateLineCheck = false;
					Custom.Custom_Renretro_OCS_Active_Order = -1;

					//find active order
					bool found = false;
					// In OCS mode an order is matched by server name instead of order number. The
					// scan runs newest first and takes the first Started, Complete or Finalized
					// order.
					for(int xx=CVM.Orders.OrderCount; xx>-1; xx--)
					{
						switch(CVM.Orders[xx].OrderStatus)
						{
							case ordStatus.Started:
							case ordStatus.Complete:
							case ordStatus.Finalized:
								{
									if(CVM.Orders[xx].ServerName == FC2005.Server)
									{
										idx=xx;
										Custom.Custom_Renretro_OCS_Active_Order = xx;
										found=true;
									}
								}
								break;
							default:
								idx=-1;
								break;
						}
						if(found)
						{
							break;
						}
					}
					if(idx>-1)
					{
						if(CVM.Orders[idx].RawDataCount == -1)	//new order
						{
							switch(FC2005.LongDesc.Trim())
							{
								case "Bump":
								case "Total":
									//symtec2 gets a bump and total packet after a Ready Order
									CVM.Orders[idx].OrderStatus = ordStatus.Cancelled;
									break;
							}
						}
					}

					//old orders no longer auto-removed by MD, so we need to clear the buffer for next time
					if(!(CVM.Orders.OrderCount == -1))
					{
						// Orders are not removed upstream in this mode, so the list is cleared
						// once no order is active.
						if(!(CVM.Orders.HasActiveOrders))
						{
							CVM.Orders.Clear();
						}
					}
				}
				else
				{
					idx=-1;
					// With Check false, lookup is skipped and every packet that is not a control
					// line opens a new order.
					bool Check = true;
					if(CVM.CVMMainForm.CurrentMode.ID == ScreenMode.ItemView && CVM.Options.UseItemTiming)
					{
						if(CVM.Options.Prod_Function == enumProdFunction.Prep_1 || CVM.Options.Prod_Function == enumProdFunction.Prep_2 || CVM.Options.Prod_Function == enumProdFunction.Prep_3)
						{
							Check = false;
						}
					}
					if(Custom.Custom_RalteLor)
					{
						Check = false;
					}
					if(CVM.Options.SeparateOrderForEachClient)
					{
						Check = false;
					}
					if(Check)
					{
						//find active order
						bool found = false;
						// The scan runs newest first, and the first order with a matching number
						// decides the outcome. A Finalized match, or a Complete one without
						// consolidation, forces a new order instead of looking further back.
						for(int xx=CVM.Orders.OrderCount; xx>-1; xx--)
						{
							if(CVM.Orders[xx].OrderNumber == FC2005.OrderNumber)
							{
								found=true;
								if(Custom.Custom_ObdaNix_MltDwn)
								{
									if(CVM.Options.FunctionsAs == "02") //02=Dessert
									{
										//don't read third packets (a duplicate first packet for the first order)
										return;
									}
								}

								switch(CVM.Orders[xx].OrderStatus)
								{
									case ordStatus.Started:
										idx=xx;
										break;
									case ordStatus.Complete:
										// This overwrites the stored option, so AddToExisting
										// stays NewBox for all later packets as well.
										if(CVM.Options.ConsolidateBy == ConsolidateFunction.ByClient)
										{
											CVM.Options.AddToExisting = EnumAddToExisting.NewBox;
										}
										if(CVM.Options.AddToExisting >= EnumAddToExisting.Consolidate)	//Consolidate or Insert
										{
											idx=xx;
											switch(FC2005.LongDesc)
											{
												case "Bump                ":
												case "Total               ":
													break;
												default:
													CVM.Orders[idx].OrderStatus = ordStatus.Started;
													break;
											}
										}
										else
										{
											//use it to compare to break the scan out of the loop and stop searching if not found, but a new order will be created
											idx=-1;
											found=true;
										}
										// Bump and Total lines always attach to the matching
										// Complete order, whatever the consolidation setting.
										if(FC2005.LongDesc.Trim() == "Bump" | FC2005.LongDesc.Trim() == "Total")	//OR, no change
										{
											idx=xx;
										}
										//Catering Logic for 2, 3 or 4 Customer levels
										if(!CVM.Options.UseItemTiming)
										{
											// A multi-record packet ending in Bump also attaches
											// when its first record's time equals this order's
											// completion time in HHmmss form. A completion at
											// 14:05:09 matches "140509".
											if(nPackets>1)
											{
												if(BC2005.LongDesc.Trim() == "Bump")
												{
													string BumpTime = CVM.Orders[xx].POSTimeCompleted.Hour.ToString().PadLeft(2, '0');
													BumpTime=BumpTime + CVM.Orders[xx].POSTimeCompleted.Minute.ToString().PadLeft(2, '0');
													BumpTime=BumpTime + CVM.Orders[xx].POSTimeCompleted.Second.ToString().PadLeft(2, '0');

													if(FC2005.Time==BumpTime)
													{
														idx=xx;
													}
												}
											}
										}
										break;
									case ordStatus.Finalized:
										idx=-1;
										found=true;
										break;
									default:
										idx=-1;
										break;
								}
							}
							if(found)
							{
								break;
							}
						}
						if(idx>-1)
						{
							// An order whose first line is Bump or Total has no items and is
							// cancelled.
							if(CVM.Orders[idx].RawDataCount == -1)	//new order
							{
								switch(FC2005.LongDesc.Trim())			
								{
									case "Bump":
									case "Total":
										//symtec2 gets a bump and total packet after a Ready Order
										CVM.Orders[idx].OrderStatus = ordStatus.Cancelled;
										break;
								}
							}
						}
					}
				}
				if(idx<0)
				{
					switch(FC2005.LongDesc)
					{
						case "Bump                ":
						case "Clear               ":
						case "ClearOrder          ":
							//symtec2 gets a bump and total packet after a Ready Order
							break;
						case "Total               ":
							// A Total with no order is forwarded to the monitor named by
							// ForwardOnBump. A setting of 3 targets FuncAs "03" and sets Channel
							// to "2", the zero-based bit.
							if(CVM.Options.ForwardOnBump > 0)
							{
								//** completed line can be forwarded to any display
								string str = (CVM.Options.ForwardOnBump).ToString().PadLeft(2, '0');
								FC2005.Channel = (CVM.Options.ForwardOnBump-1).ToString(); //-1 needed to convert to 0 based bit number
								for(int xx=1; xx<CVM.DetectCVMs.ConnectedDevices.Length; xx++)
								{
									if(str == CVM.DetectCVMs.ConnectedDevices[xx].FuncAs)
									{
										if(CVM.DetectCVMs.ConnectedDevices[xx].Connected)
										{
											superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[xx].IP, CONSTANT.PORT_CVMDEVICE, strPacketType, FC2005.Bytes);
										}
									}
								}
							}
							break;
						default:
							// Raising OrderCount allocates the new slot, and idx is that slot.
							CVM.Orders.OrderCount++;			//allocate a new array in the 1st dimension
							idx=CVM.Orders.OrderCount;
							if(Custom.Custom_Renretro_OCS_on_terminal & CVM.CVMMainForm.CurrentMode.ID == ScreenMode.OCS)
							{
								CVM.Orders[idx].ServerName = FC2005.Server;
								Custom.Custom_Renretro_OCS_Active_Order = idx;
							}
							CVM.Orders[idx].LocalTimeStarted = DateTime.Now;
							CVM.Orders[idx].OrderNumber = FC2005.OrderNumber;
							CVM.Orders[idx].OrderStatus = ordStatus.Started;
							if(IsOrderEmpty)
							{
								CVM.KeyboardManager.ShortBeep(CVM.Options.EnableBeepOnNewOrder);
							}
							break;
					}
				}

				//check for duplicate packets
				if(idx>-1)
				{
					for(int ii=0; ii<nPackets; ii++)
					{
						//copy records into local buffer
						packetbuffer = new byte[nPacketSize];
						Buffer.BlockCopy(databytes, (ii*nPacketSize), packetbuffer, 0, nPacketSize);

						MD2005Data NC2005 = new MD2005Data(packetbuffer);

						bool bRawLineAcceptanceFlag1 = true;	//run duplicate line detection and count, data overflow detection
						bool bRawLineAcceptanceFlag2 = true;	//use extended sequence number to cancel overwritten orders
						bool bRawLineAcceptanceFlag3 = true;	//Running sequence number for Clear Order

						switch(NC2005.LongDesc.Trim())
						{
							case "Bump":
							{
								//check for duplicate lines
								if(!NC2005.PacketInfo.Get(3))
								{
									if(DuplicateRawDataLineCheck(idx, NC2005.Bytes))
									{
										//found duplicate, do not parse line
										bRawLineAcceptanceFlag1 = false;
									}
								}
								else
								{
									// When PacketInfo bit 3 is set, the last record of the packet
									// is never treated as a duplicate; earlier Bump records still
									// are.
									if(ii+1 < nPackets)
									{
										if(DuplicateRawDataLineCheck(idx, NC2005.Bytes))
										{
											//found duplicate, do not parse line
											bRawLineAcceptanceFlag1 = false;
										}
									}
								}

								// A line whose extended sequence is below the last clear's was
								// sent before that clear and is ignored.
								if(NC2005.MDExtSeq < CVM.Orders[idx].RawDataMDClearExtSeq)
								{
									//but the extended sequence number is lower than the ClearCount, so the ClearOrder was a success
									bRawLineAcceptanceFlag2 = false;
								}
								if((bRawLineAcceptanceFlag1) && (bRawLineAcceptanceFlag2))
								{
									if(CVM.Options.UseItemTiming)
									{
										switch(CVM.Options.Prod_Function)
										{
											case enumProdFunction.Expo_1:
											case enumProdFunction.MgrExpo_1:
											case enumProdFunction.Expo_2:
											case enumProdFunction.MgrExpo_2:
											case enumProdFunction.Expo_3:
											case enumProdFunction.MgrExpo_3:
												//track when each course/ready order is sent from MD2005, used to calculate prepare duration
												CVM.Orders[idx].OrderCourseNumber = Convert.ToInt32(NC2005.Quantity); //timing displays show total elapsed time for each course
												NC2005.Quantity = "000"; //track course, but only display total accumulated time elapsed for that course
												break;
										}
									}

									CVM.Orders[idx].RawDataCount++;
									CVM.Orders[idx].RawDataType=NC2005.RawDataType;
									CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount] = new byte[nPacketSize];
									Buffer.BlockCopy(NC2005.Bytes, 0, CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount], 0, nPacketSize);
									CVM.Orders[idx].RawDataChanged=true;

									CVM.Orders[idx].OrderStatus=ordStatus.Complete;
									// The POS completion time takes today's date with the record's
									// hour, minute and second.
									CVM.Orders[idx].POSTimeCompleted=new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, NC2005.TimeHour, NC2005.TimeMinute, NC2005.TimeSecond);
									BeepFlag=true;

									//reset clear counts because System32 apparently does not reset counters
									CVM.Orders[idx].RawDataMDClearCount=0;
									CVM.Orders[idx].RawDataMDClearExtSeq=0;

									//code to use forwards system time (reduce time delays by however long the forward took)
									if(strTime == "0")
									{
										CVM.Orders[idx].LocalTimeCompleted=DateTime.Now;
									}
									else
									{
										// strTime holds the forward's elapsed time in TimeSpan
										// ticks of 100 ns, so "50000000" moves both local times
										// back by 5 seconds. Text that is not a whole number makes
										// Convert.ToInt64 throw.
										TimeSpan ts = new TimeSpan(Convert.ToInt64(strTime));
										DateTime dtCalculated = DateTime.Now.Subtract(ts);
										CVM.Orders[idx].LocalTimeStarted=dtCalculated;
										CVM.Orders[idx].LocalTimeCompleted=dtCalculated;
									}

									//if batch mode with new 2005 packets, resort the lines
									SortRawDataLines(idx, nPacketSize, strPacketType);
								}
							}
							break;

							case "Total":
							{
								//check for duplicate lines
								if(DuplicateRawDataLineCheck(idx, NC2005.Bytes))
								{
									//found duplicate, do not parse line
									bRawLineAcceptanceFlag1 = false;
								}

								if(NC2005.MDExtSeq < CVM.Orders[idx].RawDataMDClearExtSeq)
								{
									bRawLineAcceptanceFlag2 = false;
								}

								if(CVM.PosType == posType.MaitreD_2005)
								{
									if(NC2005.FlexSequenceNumber == "000")
									{
										NC2005.FlexSequenceNumber = "999";
									}
								}

								if((bRawLineAcceptanceFlag1) && (bRawLineAcceptanceFlag2))
								{
									CVM.Orders[idx].RawDataCount++;
									CVM.Orders[idx].RawDataType=NC2005.RawDataType;
									CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount] = new byte[nPacketSize];
									Buffer.BlockCopy(NC2005.Bytes, 0, CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount], 0, nPacketSize);
									CVM.Orders[idx].RawDataChanged=true;

									if(CVM.Orders[idx].OrderStatus == ordStatus.Complete)
									{
										if(Custom.CustomHospitality_PaidOnDelivery)
										{
											if(NC2005.Revenue.Trim().ToUpper() != "PICK UP")	//only set D order as paid if not a P order
											{
												CVM.Orders[idx].Paid=true;
											}
										}
										else
										{
											CVM.Orders[idx].Paid=true;
										}
										CVM.Orders[idx].OrderStatus=ordStatus.Finalized;
									}

									//if batch mode with new 2005 packets, resort the lines
									SortRawDataLines(idx, nPacketSize, strPacketType);
								}
							}
							break;

							case "Clear":
							{
								//check for duplicate lines
								if(CVM.Orders[idx].RawDataMDClearCount >= NC2005.MDClearCount)
								{
									// Clear counts must rise strictly. A count equal to or below
									// the stored one is a repeat and changes nothing.
									bRawLineAcceptanceFlag3 = false;
									//clear attempts are sequential and chronological, duplicate clears are discarded
								}

								if(bRawLineAcceptanceFlag3)
								{
									CVM.Orders[idx].RawDataMDClearCount = NC2005.MDClearCount;
									CVM.Orders[idx].RawDataMDClearExtSeq = NC2005.MDExtSeq;	//aka - MDPacketIndex - used to determine in which Order lines were deleted

									//remove all lines between beginning of last Bump line, and end
									//Do Not Delete The Old Bump Line!
									//we need it to check for duplicate packets without deleting forever
									for(int xx=CVM.Orders[idx].RawDataCount; xx>=0; xx--)
									{
										// The walk goes back from the newest line and stops at the
										// latest Total or Bump, which is kept. Only lines after it
										// with an extended sequence below the clear's are marked,
										// by overwriting their 6-byte type field with "Remove".
										// Lines with an equal or higher sequence arrived after the
										// clear and stay.
										MD2005Data TC2005 = new MD2005Data(CVM.Orders[idx].RawData[xx]);
										if(TC2005.LongDesc.Trim() == "Total" | TC2005.LongDesc.Trim() == "Bump")
										{
											break;	//will keep this packet, we've found the begining of the last order
										}
										else
										{
											if(TC2005.MDExtSeq < NC2005.MDExtSeq)
											{
												//This was in play since the last clear, so clear it
												Buffer.BlockCopy(Encoding.Default.GetBytes("Remove"), 0, CVM.Orders[idx].RawData[xx], 0, 6);
											}
										}
									}
									// Compaction keeps order and copies bytes forward: lines [A,
									// Remove, B] leave A at 0, B copied into slot 1, and a count
									// of 1.
									int nNewRawDataCount = -1;
									for(int zz=0; zz<=CVM.Orders[idx].RawDataCount; zz++)
									{
										if(Encoding.Default.GetString(CVM.Orders[idx].RawData[zz], 0, 6) != "Remove")
										{
											nNewRawDataCount++;
											if(zz != nNewRawDataCount)
											{
												Buffer.BlockCopy(CVM.Orders[idx].RawData[zz], 0, CVM.Orders[idx].RawData[nNewRawDataCount], 0, nPacketSize);
											}
										}
									}
									CVM.Orders[idx].RawDataCount = nNewRawDataCount;
								}
							}
							break;

							case "ClearOrder":
							{
								//check for duplicate lines
								if(CVM.Orders[idx].RawDataMDClearCount >= NC2005.MDClearCount)
								{
									bRawLineAcceptanceFlag3 = false;
									//clear attempts are sequential and chronological, duplicate clears are discarded
								}

								if(bRawLineAcceptanceFlag3)
								{
									CVM.Orders[idx].RawDataMDClearCount = NC2005.MDClearCount;
									CVM.Orders[idx].RawDataMDClearExtSeq = NC2005.MDExtSeq;	//aka - MDPacketIndex - used to determine in which Order lines were deleted

									//remove all lines between beginning of last Bump line, and end
									//Do Not Delete The Old Bump Line!
									//we need it to check for duplicate packets without deleting forever
									for(int xx=CVM.Orders[idx].RawDataCount; xx>=0; xx--)
									{
										MD2005Data TC2005 = new MD2005Data(CVM.Orders[idx].RawData[xx]);
										if(TC2005.LongDesc.Trim() == "Total" | TC2005.LongDesc.Trim() == "Bump")
										{
											break;	//will keep this packet, we've found the begining of the last order
										}
										else
										{
											if(TC2005.MDExtSeq < NC2005.MDExtSeq)
											{
												//This was in play since the last clear, so clear it
												Buffer.BlockCopy(Encoding.Default.GetBytes("Remove"), 0, CVM.Orders[idx].RawData[xx], 0, 6);
											}
										}
									}
									int nNewRawDataCount = -1;
									for(int zz=0; zz<=CVM.Orders[idx].RawDataCount; zz++)
									{
										if(Encoding.Default.GetString(CVM.Orders[idx].RawData[zz], 0, 6) != "Remove")
										{
											nNewRawDataCount++;
											if(zz != nNewRawDataCount)
											{
												Buffer.BlockCopy(CVM.Orders[idx].RawData[zz], 0, CVM.Orders[idx].RawData[nNewRawDataCount], 0, nPacketSize);
											}
										}
									}
									CVM.Orders[idx].RawDataCount = nNewRawDataCount;
									// When nothing survives, the order is cancelled. Otherwise the
									// clear counters go back to 0, so the next clear is accepted
									// whatever its count.
									if(nNewRawDataCount == -1)
									{
										CVM.Orders[idx].OrderStatus = ordStatus.Cancelled;
									}
									else
									{
										CVM.Orders[idx].RawDataChanged=true;
										CVM.Orders[idx].RawDataMDClearCount=0;          //Helm Managers appear to not reset the clear counter at the point
										CVM.Orders[idx].RawDataMDClearExtSeq=0;			//of when Symphony resets the sequence number. This causes valid
																						//lines to be cleared.
									}
								}
							}
							break;

							default:
							{
								//check for duplicate lines
								if(Custom.Custom_EvroNix & strPacketType == "CVMHYB")
								{
									// For CVMHYB with this option, duplicates are found by TTLV
									// line number instead of by whole-record comparison.
									if(DuplicateRawDataLineCheck_EvroNixTTLV(idx, NC2005.Bytes))
									{
										//found duplicate, do not parse line
										bRawLineAcceptanceFlag1 = false;
									}
								}
								else
								{
									if(DuplicateRawDataLineCheck(idx, NC2005.Bytes))
									{
										//found duplicate, do not parse line
										bRawLineAcceptanceFlag1 = false;
									}
								}

								if(NC2005.MDExtSeq < CVM.Orders[idx].RawDataMDClearExtSeq)
								{
									bRawLineAcceptanceFlag2 = false;
								}
							
								if(Custom.Custom_Renretro_OCS_on_terminal & CVM.CVMMainForm.CurrentMode.ID == ScreenMode.OCS)
								{
									// In OCS mode every item line is accepted, duplicate or not.
									bRawLineAcceptanceFlag1=true;
									bRawLineAcceptanceFlag2=true;
								}

								if((bRawLineAcceptanceFlag1) && (bRawLineAcceptanceFlag2))
								{
									// At most 200 lines (indexes 0 to 199) are stored per order,
									// and further item lines are not appended.
									if(CVM.Orders[idx].RawDataCount > 199)
									{
										//Symtec allows items to be entered with no rear panel side notificaiton that the RAM space is exhausted.
										//Pepco locks up if more than 200 lines are entered
										string er1 = "016000" + "Order too large -   TooLarge";
										byte[] er = Encoding.Default.GetBytes(er1);
										Buffer.BlockCopy(er, 0, CVM.Orders[idx].RawData[200], 32, er.Length);
									}
									else
									{
										CVM.Orders[idx].RawDataCount++;
										CVM.Orders[idx].RawDataType=NC2005.RawDataType;
										CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount] = new byte[nPacketSize];
										Buffer.BlockCopy(NC2005.Bytes, 0, CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount], 0, nPacketSize);
										CVM.Orders[idx].RawDataChanged=true;

										//code to use forwards system time (reduce time delays by however long the forward took)
										if(strTime == "0")
										{
											CVM.Orders[idx].LocalTimeCompleted=DateTime.Now;
										}
										else
										{
											TimeSpan ts = new TimeSpan(Convert.ToInt64(strTime));
											DateTime dtCalculated = DateTime.Now.Subtract(ts);
											CVM.Orders[idx].LocalTimeStarted=dtCalculated;
											CVM.Orders[idx].LocalTimeCompleted=dtCalculated;
										}

										//if batch mode with new 2005 packets, resort the lines
										if(nPackets < 10)
										{
											// Packets of 10 or more records are not re-sorted
											// after each line.
											SortRawDataLines(idx, nPacketSize, strPacketType);
										}
									}
								}
								else
								{
									//generally this is because of duplicate lines being received due to MD bug, packet not received, or
									//order is for a completed order
									if(!bRawLineAcceptanceFlag1)
									{
										SharedSubs.LogError("md2005TPCCom.ParsePacketToRawData_CVM001_and_HYBRID - Duplicate item - " + Encoding.Default.GetString(packetbuffer,0,packetbuffer.Length));
									}
								}
							}
							break;
						}
					}
					// For this POS type with CVMHYB and Insert mode, an order not shown in the
					// visible panels loses its bump lines and is re-sorted by course and client.
					if(CVM.PosType == posType.MaitreD_2005)
					{
						if(strPacketType == "CVMHYB")
						{
							if(!CVM.Options.UseItemTiming)
							{
								//maitre-d screens will cut lines off the bottom, so ensure bump packets are not counted as orders,
								//else too many boxes block off half the monitor
								switch(CVM.Options.AddToExisting)
								{
									case EnumAddToExisting.Insert:
										switch(CVM.CVMMainForm.CurrentMode.ID)
										{
											case ScreenMode.ThreeByTwo:
											case ScreenMode.FourByTwo:
											case ScreenMode.FiveByTwo:
											case ScreenMode.SixByTwo:
											case ScreenMode.SevenByTwo:
											case ScreenMode.EightByTwo:
											case ScreenMode.NineByTwo:
											case ScreenMode.TenByTwo:
											case ScreenMode.ThreeSplit:
											case ScreenMode.FourSplit:
											case ScreenMode.FiveSplit:
											case ScreenMode.SixSplit:
											case ScreenMode.SevenSplit:
											case ScreenMode.EightSplit:
											case ScreenMode.NineSplit:
											case ScreenMode.TenSplit:
											case ScreenMode.ThreeSummary:
											case ScreenMode.FourSummary:
											case ScreenMode.FiveSummary:
											case ScreenMode.SixSummary:
											case ScreenMode.SevenSummary:
											case ScreenMode.EightSummary:
											case ScreenMode.NineSummary:
											case ScreenMode.TenSummary:

												int capacity = CVM.CVMMainForm.CurrentMode.NumberOfPanels;
												// CurrentIndex.Count is the highest index, with -1
												// meaning empty, so one is added to get the number
												// of entries.
												int count = CVM.CVMMainForm.CurrentMode.CurrentIndex.Count+1;
												bool found = false;
												for(int indx=0; indx<count; indx++)
												{
													if(indx<capacity)
													{
														if(CVM.Orders[CVM.CVMMainForm.CurrentMode.CurrentIndex.Entry[indx].OrderPos].OrderNumber==CVM.Orders[idx].OrderNumber)
														{
															found=true;
															break;
														}
													}
													else
													{
														break;
													}
												}

												if(!found)
												{
													CVM.Orders[idx].RemoveBumpLinesFromRawData_MD();
													CVM.Orders[idx].SortRawDataLinesByCourseAndClient(nPacketSize);
												}
												break;
										}
										break;
								}
							}
						}
					}

					if(BeepFlag)
					{
						if(IsOrderEmpty)
						{
							CVM.KeyboardManager.LongBeep(CVM.Options.EnableBeepOnComplete);
						}
					}
				}
			}
			else
			{
				SharedSubs.LogError("md2005TPCCom.ParsePacketToRawData_CVM001_and_HYBRID - Invalid MD2005 packet length - " + Encoding.Default.GetString(databytes, 0, databytes.Length));
			}
		}

		/// <summary>
		/// Unlike the CVM001/HYBRID path, GEN001 lines get no duplicate check, no extended-sequence
		/// check and no clear-count check, so every record of a matched order is stored.
		/// </summary>
		public void ParsePacketToRawData_GEN001(byte[] databytes)
		{
			//the MDIntegrator class deals with items that have not hit the 200 line limit, and it automatically splits into multiple packets
			//this method assumes one and only one top most item in each order will return isMainItem=true, and that
			//for the matter, is the top most line.
			//calling module must expicitly add the modifiers and make suggestive sell items recog. as modifiers, if there is one
			string strTime = "0";
			string TCPHeader = (Encoding.Default.GetString(databytes,0,16)).TrimEnd();
			byte[] dc;
			if(TCPHeader == "Forward")
			{
				strTime = (Encoding.Default.GetString(databytes,16,16)).TrimEnd();
				dc = new byte[(databytes.Length-32)];
				Buffer.BlockCopy(databytes, 32, dc, 0, (databytes.Length-32));
				databytes = dc;
			}

			string strPacketType = Encoding.Default.GetString(databytes, 0, 6);

			//--

			m_bExtSeqDetected = true;
			int nPacketSize = 0;

			switch(strPacketType)
			{
				case "GEN001":
					nPacketSize = CONSTANT.PACKET_LENGTH_GENERIC_GEN001;
					break;
			}

			//--

			if((nPacketSize>0)&&((databytes.Length % nPacketSize) == 0))
			{
				int nPackets = databytes.Length / nPacketSize;
				byte[] packetbuffer = new byte[nPacketSize];
				Buffer.BlockCopy(databytes, 0, packetbuffer, 0, nPacketSize);

				GENERICData FC5 = new GENERICData(packetbuffer);

				packetbuffer = new byte[nPacketSize];
				Buffer.BlockCopy(databytes, ((nPackets-1)*nPacketSize), packetbuffer, 0, nPacketSize);

				GENERICData BC5 = new GENERICData(packetbuffer);

				//create new order
				int idx=-1;
				idx=-1;
				bool Check = true;
				if(CVM.CVMMainForm.CurrentMode.ID == ScreenMode.ItemView && CVM.Options.UseItemTiming)
				{
					if(CVM.Options.Prod_Function == enumProdFunction.Prep_1 || CVM.Options.Prod_Function == enumProdFunction.Prep_2 || CVM.Options.Prod_Function == enumProdFunction.Prep_3)
					{
						Check = false;
					}
				}
				if(CVM.Options.SeparateOrderForEachClient)
				{
					Check = false;
				}
				if(Check)
				{
					//find active order
					bool found = false;
					for(int xx=CVM.Orders.OrderCount; xx>-1; xx--)
					{
						if(CVM.Orders[xx].OrderNumber == FC5.OrderNumber)
						{
							found=true;
							switch(CVM.Orders[xx].OrderStatus)
							{
								case ordStatus.Started:
									idx=xx;
									break;
								case ordStatus.Complete:
									if(CVM.Options.ConsolidateBy == ConsolidateFunction.ByClient)
									{
										CVM.Options.AddToExisting = EnumAddToExisting.NewBox;
									}
									if(CVM.Options.AddToExisting >= EnumAddToExisting.Consolidate)	//Consolidate or Insert
									{
										idx=xx;
										switch(FC5.LongDesc)
										{
											case "Bump                ":
											case "Total               ":
												break;
											default:
												CVM.Orders[idx].OrderStatus = ordStatus.Started;
												break;
										}
									}
									else
									{
										//use it to compare to break the scan out of the loop and stop searching if not found, but a new order will be created
										idx=-1;
										found=true;
									}
									if(FC5.LongDesc.Trim() == "Bump" | FC5.LongDesc.Trim() == "Total")	//OR, no change
									{
										idx=xx;
									}
									//Catering Logic for 2, 3 or 4 Customer levels
									if(!CVM.Options.UseItemTiming)
									{
										if(nPackets>1)
										{
											if(BC5.LongDesc.Trim() == "Bump")
											{
												string BumpTime = CVM.Orders[xx].POSTimeCompleted.Hour.ToString().PadLeft(2, '0');
												BumpTime=BumpTime + CVM.Orders[xx].POSTimeCompleted.Minute.ToString().PadLeft(2, '0');
												BumpTime=BumpTime + CVM.Orders[xx].POSTimeCompleted.Second.ToString().PadLeft(2, '0');

												if(FC5.Time==BumpTime)
												{
													idx=xx;
												}
											}
										}
									}
									break;
								case ordStatus.Finalized:
									idx=-1;
									found=true;
									break;
								default:
									idx=-1;
									break;
							}
						}
						if(found)
						{
							break;
						}
					}
					if(idx>-1)
					{
						if(CVM.Orders[idx].RawDataCount == -1)	//new order
						{
							switch(FC5.LongDesc.Trim())			
							{
								case "Bump":
								case "Total":
									//symtec2 gets a bump and total packet after a Ready Order
									CVM.Orders[idx].OrderStatus = ordStatus.Cancelled;
									break;
							}
						}
					}
				}
				if(idx<0)
				{
					switch(FC5.LongDesc)
					{
						case "Bump                ":
						case "Clear               ":
						case "ClearOrder          ":
						case "Total               ":
							//symtec2 gets a bump and total packet after a Ready Order
							break;
						default:
							CVM.Orders.OrderCount++;			//allocate a new array in the 1st dimension
							idx=CVM.Orders.OrderCount;
							CVM.Orders[idx].LocalTimeStarted = DateTime.Now;
							CVM.Orders[idx].OrderNumber = FC5.OrderNumber;
							CVM.Orders[idx].OrderStatus = ordStatus.Started;
							break;
					}
				}

				//check for duplicate packets
				if(idx>-1)
				{
					for(int ii=0; ii<nPackets; ii++)
					{
						//copy records into local buffer
						packetbuffer = new byte[nPacketSize];
						Buffer.BlockCopy(databytes, (ii*nPacketSize), packetbuffer, 0, nPacketSize);

						GENERICData NC5 = new GENERICData(packetbuffer);

						switch(NC5.LongDesc.Trim())
						{
							case "Bump":
								if(CVM.Options.UseItemTiming)
								{
									switch(CVM.Options.Prod_Function)
									{
										case enumProdFunction.Expo_1:
										case enumProdFunction.MgrExpo_1:
										case enumProdFunction.Expo_2:
										case enumProdFunction.MgrExpo_2:
										case enumProdFunction.Expo_3:
										case enumProdFunction.MgrExpo_3:
											//track when each course/ready order is sent from MD2005, used to calculate prepare duration
											CVM.Orders[idx].OrderCourseNumber = Convert.ToInt32(NC5.Quantity); //timing displays show total elapsed time for each course
											NC5.Quantity = "000"; //track course, but only display total accumulated time elapsed for that course
											break;
									}
								}

								CVM.Orders[idx].RawDataCount++;
								CVM.Orders[idx].RawDataType=NC5.RawDataType;
								CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount] = new byte[nPacketSize];
								Buffer.BlockCopy(NC5.Bytes, 0, CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount], 0, nPacketSize);
								CVM.Orders[idx].RawDataChanged=true;

								CVM.Orders[idx].OrderStatus=ordStatus.Complete;
								CVM.Orders[idx].POSTimeCompleted=new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, NC5.TimeHour, NC5.TimeMinute, NC5.TimeSecond);

								//reset clear counts because System32 apparently does not reset counters
								CVM.Orders[idx].RawDataMDClearCount=0;
								CVM.Orders[idx].RawDataMDClearExtSeq=0;

								//code to use forwards system time (reduce time delays by however long the forward took)
								if(strTime == "0")
								{
									CVM.Orders[idx].LocalTimeCompleted=DateTime.Now;
								}
								else
								{
									TimeSpan ts = new TimeSpan(Convert.ToInt64(strTime));
									DateTime dtCalculated = DateTime.Now.Subtract(ts);
									CVM.Orders[idx].LocalTimeStarted=dtCalculated;
									CVM.Orders[idx].LocalTimeCompleted=dtCalculated;
								}

								//if batch mode with new 2005 packets, resort the lines
								SortRawDataLines(idx, nPacketSize, strPacketType);
								break;

							case "Total":
								CVM.Orders[idx].RawDataCount++;
								CVM.Orders[idx].RawDataType=NC5.RawDataType;
								CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount] = new byte[nPacketSize];
								Buffer.BlockCopy(NC5.Bytes, 0, CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount], 0, nPacketSize);
								CVM.Orders[idx].RawDataChanged=true;
								if(CVM.Orders[idx].OrderStatus == ordStatus.Complete)
								{
									CVM.Orders[idx].Paid = true;
									CVM.Orders[idx].OrderStatus = ordStatus.Finalized;
								}
								//if batch mode with new 2005 packets, resort the lines
								SortRawDataLines(idx, nPacketSize, strPacketType);
								break;

							case "Clear":
								// A Clear here is applied whatever its count. The stored count is
								// only kept for reference.
								CVM.Orders[idx].RawDataMDClearCount = NC5.MDClearCount;
								CVM.Orders[idx].RawDataMDClearExtSeq = NC5.MDExtSeq;	//aka - MDPacketIndex - used to determine in which Order lines were deleted

								//remove all lines between beginning of last Bump line, and end
								//Do Not Delete The Old Bump Line!
								//we need it to check for duplicate packets without deleting forever
								for(int xx=CVM.Orders[idx].RawDataCount; xx>=0; xx--)
								{
									GENERICData TC2005 = new GENERICData(CVM.Orders[idx].RawData[xx]);
									if(TC2005.LongDesc.Trim() == "Total" | TC2005.LongDesc.Trim() == "Bump")
									{
										break;	//will keep this packet, we've found the begining of the last order
									}
									else
									{
										if(TC2005.MDExtSeq < NC5.MDExtSeq)
										{
											//This was in play since the last clear, so clear it
											Buffer.BlockCopy(Encoding.Default.GetBytes("Remove"), 0, CVM.Orders[idx].RawData[xx], 0, 6);
										}
									}
								}
								int nNewRawDataCount = -1;
								for(int zz=0; zz<=CVM.Orders[idx].RawDataCount; zz++)
								{
									if(Encoding.Default.GetString(CVM.Orders[idx].RawData[zz], 0, 6) != "Remove")
									{
										nNewRawDataCount++;
										if(zz != nNewRawDataCount)
										{
											Buffer.BlockCopy(CVM.Orders[idx].RawData[zz], 0, CVM.Orders[idx].RawData[nNewRawDataCount], 0, nPacketSize);
										}
									}
								}
								CVM.Orders[idx].RawDataCount = nNewRawDataCount;
								break;

							case "ClearOrder":
								CVM.Orders[idx].RawDataMDClearCount = NC5.MDClearCount;
								CVM.Orders[idx].RawDataMDClearExtSeq = NC5.MDExtSeq;	//aka - MDPacketIndex - used to determine in which Order lines were deleted

								//remove all lines between beginning of last Bump line, and end
								//Do Not Delete The Old Bump Line!
								//we need it to check for duplicate packets without deleting forever
								for(int xx=CVM.Orders[idx].RawDataCount; xx>=0; xx--)
								{
									GENERICData TC2005 = new GENERICData(CVM.Orders[idx].RawData[xx]);
									if(TC2005.LongDesc.Trim() == "Total" | TC2005.LongDesc.Trim() == "Bump")
									{
										break;	//will keep this packet, we've found the begining of the last order
									}
									else
									{
										if(TC2005.MDExtSeq < NC5.MDExtSeq)
										{
											//This was in play since the last clear, so clear it
											Buffer.BlockCopy(Encoding.Default.GetBytes("Remove"), 0, CVM.Orders[idx].RawData[xx], 0, 6);
										}
									}
								}
								nNewRawDataCount = -1;
								for(int zz=0; zz<=CVM.Orders[idx].RawDataCount; zz++)
								{
									if(Encoding.Default.GetString(CVM.Orders[idx].RawData[zz], 0, 6) != "Remove")
									{
										nNewRawDataCount++;
										if(zz != nNewRawDataCount)
										{
											Buffer.BlockCopy(CVM.Orders[idx].RawData[zz], 0, CVM.Orders[idx].RawData[nNewRawDataCount], 0, nPacketSize);
										}
									}
								}
								CVM.Orders[idx].RawDataCount = nNewRawDataCount;
								if(nNewRawDataCount == -1)
								{
									CVM.Orders[idx].OrderStatus = ordStatus.Cancelled;
								}
								else
								{
									CVM.Orders[idx].RawDataChanged=true;
									CVM.Orders[idx].RawDataMDClearCount=0;          //Helm Managers appear to not reset the clear counter at the point
									CVM.Orders[idx].RawDataMDClearExtSeq=0;			//of when Symphony resets the sequence number. This causes valid
																					//lines to be cleared.
								}

								break;

							default:
								if(CVM.Orders[idx].RawDataCount > 199)
								{
									//Symtec allows items to be entered with no rear panel side notificaiton that the RAM space is exhausted.
									//Pepco locks up if more than 200 lines are entered
									string er1 = "016000" + "Order too large -   TooLarge";
									byte[] er = Encoding.Default.GetBytes(er1);
									Buffer.BlockCopy(er, 0, CVM.Orders[idx].RawData[200], 32, er.Length);
								}
								else
								{
									CVM.Orders[idx].RawDataCount++;
									CVM.Orders[idx].RawDataType=NC5.RawDataType;
									CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount] = new byte[nPacketSize];
									Buffer.BlockCopy(NC5.Bytes, 0, CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount], 0, nPacketSize);
									CVM.Orders[idx].RawDataChanged=true;

									//code to use forwards system time (reduce time delays by however long the forward took)
									if(strTime == "0")
									{
										CVM.Orders[idx].LocalTimeCompleted=DateTime.Now;
									}
									else
									{
										TimeSpan ts = new TimeSpan(Convert.ToInt64(strTime));
										DateTime dtCalculated = DateTime.Now.Subtract(ts);
										CVM.Orders[idx].LocalTimeStarted=dtCalculated;
										CVM.Orders[idx].LocalTimeCompleted=dtCalculated;
									}

									//if batch mode with new 2005 packets, resort the lines
									if(nPackets < 10)
									{
										SortRawDataLines(idx, nPacketSize, strPacketType);
									}
								}
								break;
						}
					}
				}
			}
			else
			{
				SharedSubs.LogError("md2005TPCCom.ParsePacketToRawData_GEN001 - Invalid GEN001 packet length - " + Encoding.Default.GetString(databytes, 0, databytes.Length));
			}
		}

		public void ParsePacketToRawData_TELBEVEX402(byte[] databytes)
		{
			//the TELBEVEX class deals with items that have not hit the 100 line limit, and it automatically splits into multiple packets
			//this method assumes one and only one top most item in each order will return isMainItem=true, and that
			//for the matter, is the top most line.
			//calling module must expicitly add the modifiers and make suggestive sell items recog. as modifiers, if there is one
			string strTime = "0";
			string TCPHeader = (Encoding.Default.GetString(databytes,0,16)).TrimEnd();
			byte[] dc;
			if(TCPHeader == "Forward")
			{
				strTime = (Encoding.Default.GetString(databytes,16,16)).TrimEnd();
				dc = new byte[(databytes.Length-32)];
				Buffer.BlockCopy(databytes, 32, dc, 0, (databytes.Length-32));
				databytes = dc;
			}

			//there are 3 logical packet types 
			m_bExtSeqDetected = true;
			// TELBEVEX402 has one fixed record size and no type tag; the length is the only
			// validation.
			int nPacketSize = CONSTANT.PACKET_LENGTH_TELBEVEX402;

			if((databytes.Length % nPacketSize) == 0)
			{
				int nPackets = databytes.Length / nPacketSize;
				byte[] packetbuffer = new byte[nPacketSize];
				Buffer.BlockCopy(databytes, 0, packetbuffer, 0, nPacketSize);

				TELBEVEX_Packet NC = new TELBEVEX_Packet(packetbuffer);

				//create new order
				int idx=-1;
				idx=-1;
				bool Check = true;
				if(CVM.CVMMainForm.CurrentMode.ID == ScreenMode.ItemView && CVM.Options.UseItemTiming)
				{
					if(CVM.Options.Prod_Function == enumProdFunction.Prep_1 || CVM.Options.Prod_Function == enumProdFunction.Prep_2 || CVM.Options.Prod_Function == enumProdFunction.Prep_3)
					{
						Check = false;
					}
				}
				if(CVM.Options.SeparateOrderForEachClient)
				{
					Check = false;
				}
				if(Check)
				{
					//find active order
					bool found = false;
					for(int xx=CVM.Orders.OrderCount; xx>-1; xx--)
					{
						// An order matches only when both the order number and the check number
						// agree.
						if(CVM.Orders[xx].OrderNumber == NC.OrderNumber & CVM.Orders[xx].Check_Number == NC.CheckNumber)
						{
							found=true;
							switch(CVM.Orders[xx].OrderStatus)
							{
								case ordStatus.Started:
									idx=xx;
									break;
								case ordStatus.Complete:
									if(CVM.Options.ConsolidateBy == ConsolidateFunction.ByClient)
									{
										CVM.Options.AddToExisting = EnumAddToExisting.NewBox;
									}
									if(CVM.Options.AddToExisting >= EnumAddToExisting.Consolidate)	//Consolidate or Insert
									{
										idx=xx;
										// A Complete order is always reopened here, because there
										// is no Bump or Total line in this format.
										CVM.Orders[idx].OrderStatus = ordStatus.Started;
									}
									else
									{
										//use it to compare to break the scan out of the loop and stop searching if not found, but a new order will be created
										idx=-1;
										found=true;
									}
									break;
								case ordStatus.Finalized:
									idx=-1;
									found=true;
									break;
								default:
									idx=-1;
									break;
							}
						}
						if(found)
						{
							break;
						}
					}
				}
				if(idx<0)
				{
					// Type 1 is a header, 2 a trailer and 5 an item. A trailer with no matching
					// order is dropped, and no order is created for it.
					switch(NC.PacketType)
					{
						case 1:		//header
							CVM.Orders.OrderCount++;			//allocate a new array in the 1st dimension
							idx=CVM.Orders.OrderCount;
							CVM.Orders[idx].LocalTimeStarted = DateTime.Now;
							CVM.Orders[idx].OrderNumber = NC.OrderNumber;
							CVM.Orders[idx].Table_Number = NC.TableNumber;
							CVM.Orders[idx].Check_Number = NC.CheckNumber;
							CVM.Orders[idx].OrderStatus = ordStatus.Started;
							break;
						case 2:		//trailer
							break;
						case 5:		//item
							CVM.Orders.OrderCount++;			//allocate a new array in the 1st dimension
							idx=CVM.Orders.OrderCount;
							CVM.Orders[idx].LocalTimeStarted = DateTime.Now;
							CVM.Orders[idx].OrderNumber = NC.OrderNumber;
							CVM.Orders[idx].Table_Number = NC.TableNumber;
							CVM.Orders[idx].Check_Number = NC.CheckNumber;
							CVM.Orders[idx].OrderStatus = ordStatus.Started;
							break;
					}
				}

				//check for duplicate packets
				if(idx>-1)
				{
					// Only the packet's first record is checked. If it is a duplicate, the whole
					// packet is dropped and that first record is logged.
					bool TotalsPacketClearsOrderSearching = false;

					//check for duplicate lines
					if(DuplicateRawDataLineCheck_TELBEVEX(idx, NC.Bytes))
					{
						//found duplicate, do not parse line
						TotalsPacketClearsOrderSearching = true;
					}

					if(!TotalsPacketClearsOrderSearching)
					{
						for(int ii=0; ii<nPackets; ii++)
						{
							//copy records into local buffer
							packetbuffer = new byte[nPacketSize];
							Buffer.BlockCopy(databytes, (ii*nPacketSize), packetbuffer, 0, nPacketSize);

							NC = new TELBEVEX_Packet(packetbuffer);

							switch(NC.PacketType)
							{
								case 1:		//header
									CVM.Orders[idx].RawDataCount++;
									CVM.Orders[idx].RawDataType=NC.RawDataType;
									CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount] = new byte[nPacketSize];
									Buffer.BlockCopy(NC.Bytes, 0, CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount], 0, nPacketSize);
									CVM.Orders[idx].RawDataChanged=true;
									CVM.Orders[idx].POSTimeStarted=DateTime.Now;
									CVM.Orders[idx].LocalTimeStarted = DateTime.Now;
									break;

								case 2:		//trailer
									CVM.Orders[idx].RawDataCount++;
									CVM.Orders[idx].RawDataType=NC.RawDataType;
									CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount] = new byte[nPacketSize];
									Buffer.BlockCopy(NC.Bytes, 0, CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount], 0, nPacketSize);
									CVM.Orders[idx].RawDataChanged=true;
									CVM.Orders[idx].POSTimeCompleted=DateTime.Now;

									//reset clear counts because System32 apparently does not reset counters
									CVM.Orders[idx].RawDataMDClearCount=0;
									CVM.Orders[idx].RawDataMDClearExtSeq=0;

									//code to use forwards system time (reduce time delays by however long the forward took)
									if(strTime == "0")
									{
										CVM.Orders[idx].LocalTimeCompleted=DateTime.Now;
									}
									else
									{
										TimeSpan ts = new TimeSpan(Convert.ToInt64(strTime));
										DateTime dtCalculated = DateTime.Now.Subtract(ts);
										CVM.Orders[idx].LocalTimeStarted=dtCalculated;
										CVM.Orders[idx].LocalTimeCompleted=dtCalculated;
									}
									break;

								case 5:		//item
									if(CVM.Orders[idx].RawDataCount > 199)
									{
										//Symtec allows items to be entered with no rear panel side notificaiton that the RAM space is exhausted.
										//Pepco locks up if more than 200 lines are entered
										string strOversize = "016000" + "Order too large -   TooLarge";
										byte[] byteOversize = Encoding.Default.GetBytes(strOversize);
										Buffer.BlockCopy(byteOversize, 0, CVM.Orders[idx].RawData[200], 32, byteOversize.Length);
									}
									else
									{
										CVM.Orders[idx].RawDataCount++;
										CVM.Orders[idx].RawDataType=NC.RawDataType;
										CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount] = new byte[nPacketSize];
										Buffer.BlockCopy(NC.Bytes, 0, CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount], 0, nPacketSize);
										CVM.Orders[idx].RawDataChanged=true;
									}
									break;
							}
						}
					}
					else
					{
						//generally this is because of duplicate lines being received due to MD bug, packet not received, or
						//order is for a completed order
						SharedSubs.LogError("md2005TPCCom.ParsePacketToRawData_TELBEVEX402 - Duplicate item - " + Encoding.Default.GetString(packetbuffer,0,packetbuffer.Length));
					}
				}
			}
			else
			{
				SharedSubs.LogError("md2005TPCCom.ParsePacketToRawData_TELBEVEX402 - Invalid TELBEVEX402 packet length - " + Encoding.Default.GetString(databytes, 0, databytes.Length));
			}
		}

		/// <summary>
		/// Raw items are rebuilt from the stored raw data on every call. Per-index arrays such as
		/// start time keep their earlier values and are only filled when still at the default.
		/// </summary>
		public void ParseRawDataToRawItems_TELBEVEX402(int nIndex)
		{
			if(CVM.Orders[nIndex].OrderStatus != ordStatus.Cancelled & CVM.Orders[nIndex].OrderStatus != ordStatus.Invalid)
			{
				//for 2 tiered SortRawItems logic
				long lngPriorityCntr = 999;

				CVM.Orders[nIndex].RawItemCount = -1;	//reset Raw Item count, we will recalculate them based on the RawData buffer
				CVM.Orders[nIndex].Remark1 = "";
				CVM.Orders[nIndex].Remark2 = "";
				CVM.Orders[nIndex].Remark3 = "";
				CVM.Orders[nIndex].ExpoPrep_DiscoverySent = false;

				for(int x=0; x<=CVM.Orders[nIndex].RawDataCount; x++)	//MD packets go top down, so step thru them  in order
				{
					TELBEVEX_Packet NC = new TELBEVEX_Packet(CVM.Orders[nIndex].RawData[x]);

					switch(NC.PacketType)
					{
						case 1:		//header
							CVM.Orders[nIndex].RawDataType=NC.RawDataType;
							CVM.Orders[nIndex].OrderType = ordType.Normal;
							CVM.Orders[nIndex].BreakIn = false;
							CVM.Orders[nIndex].Order_Date = CVM.Orders[nIndex].LocalTimeStarted.ToString("yyyyMMdd");
							CVM.Orders[nIndex].OrderNumber = NC.OrderNumber;
							CVM.Orders[nIndex].Table_Number = NC.TableNumber;
							CVM.Orders[nIndex].Check_Number = NC.CheckNumber;
							CVM.Orders[nIndex].SplitPosition = ordSplitPosition.Top;
							CVM.Orders[nIndex].TransmitType = ordTransmitType.RealTime;
							CVM.Orders[nIndex].RevenueName = NC.OrderTypeName;
							CVM.Orders[nIndex].ModeName = NC.OrderTypeName;
							CVM.Orders[nIndex].WSNumber = NC.WSNumber;
							CVM.Orders[nIndex].WSDesc = NC.WSDesc;
							CVM.Orders[nIndex].ServerName = NC.EmpFirstName;
							CVM.Orders[nIndex].TrainingMode = NC.OrderFlags(0);
							if(CVM.Orders[nIndex].TrainingMode)
							{
								CVM.Orders[nIndex].Remark2=CVM.Options.Caption_Training1;
								CVM.Orders[nIndex].Remark3=CVM.Options.Caption_Training2;
							}
							CVM.Orders[nIndex].HeaderText[0] = NC.EmpFirstName;
							CVM.Orders[nIndex].HeaderText[1] = NC.OrderTypeName;
							CVM.Orders[nIndex].HeaderText[2] = "";
							break;

						case 2:		//trailer
							CVM.Orders[nIndex].OrderID = NC.CheckNumber;
							CVM.Orders[nIndex].Table_Number = NC.TableNumber;
							CVM.Orders[nIndex].OrderNumber = NC.OrderNumber;
							CVM.Orders[nIndex].Check_Number = NC.CheckNumber;
							CVM.Orders[nIndex].RevenueName = NC.OrderTypeName;
							CVM.Orders[nIndex].ModeName = NC.OrderTypeName;

							bool StatusChecked = false;
							// Status bits are applied in order 0 to 7, so a later bit overrides an
							// earlier one: bits 0 and 5 together leave the order Invalid. Bit 0
							// finalizes and marks paid only from Started or Complete, and bit 1
							// cancels only from Started.
							for(int xx=0; xx<8; xx++)
							{
								if(NC.StatusFlags(xx))
								{
									StatusChecked=true;
									switch(xx)
									{
										case 0:
											//order was complete
											if(CVM.Orders[nIndex].OrderStatus==ordStatus.Started | CVM.Orders[nIndex].OrderStatus == ordStatus.Complete)
											{
												CVM.Orders[nIndex].Paid=true;
												CVM.Orders[nIndex].OrderStatus=ordStatus.Finalized;
											}
											break;
										case 1:
											//cancelled order
											if(CVM.Orders[nIndex].OrderStatus==ordStatus.Started)
											{
												CVM.Orders[nIndex].OrderStatus=ordStatus.Cancelled;
											}
											break;
										case 2:
											//On Hold not implemented.  Suspending orders to finish later is not a traditional HOSPO concept
											if(CVM.Orders[nIndex].OrderStatus==ordStatus.Started)
											{
												CVM.Orders[nIndex].OrderStatus=ordStatus.Complete;
											}
											break;
										case 3:
											//Ready not implemented.  MD2005 workstations use Finished and not Completed
											break;
										case 4:
											//Paid not implemented.  This is a Bump Packet
											break;
										case 5:
											//order was invalid
											CVM.Orders[nIndex].OrderStatus=ordStatus.Invalid;
											break;
									}
								}
							}
							// A trailer with any status bit set adds a completed-line entry typed
							// Bump, showing the total.
							if(StatusChecked)
							{
								CVM.Orders[nIndex].OrderAmount=NC.Total;
								CVM.Orders[nIndex].Tax = "0";
								CVM.Orders[nIndex].OrderCoupon = "0";
								CVM.Orders[nIndex].OrderDiscount = "0";
								CVM.Orders[nIndex].POSTimeCompleted=DateTime.Now;
								CVM.Orders[nIndex].RawItemCount++;
								CVM.Orders[nIndex].RawItemID[CVM.Orders[nIndex].RawItemCount]=NC.ItemIndex;
								CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] = CVM.Options.Caption_CompletedLine;
								CVM.Orders[nIndex].RawItemTextAlt[CVM.Orders[nIndex].RawItemCount] = CVM.Options.Caption_CompletedLine;
								CVM.Orders[nIndex].Raw_Item_Full_AltDesc[CVM.Orders[nIndex].RawItemCount] = CVM.Options.Caption_CompletedLine;
								CVM.Orders[nIndex].RawItemQty[CVM.Orders[nIndex].RawItemCount] = "0";
								CVM.Orders[nIndex].RawItemAmount[CVM.Orders[nIndex].RawItemCount] = "0";
								CVM.Orders[nIndex].RawItemDest[CVM.Orders[nIndex].RawItemCount] = NC.Channel.ToString();
								CVM.Orders[nIndex].RawItem_SourceRawDataLine[CVM.Orders[nIndex].RawItemCount] = x;
								if(CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] == CVM.Options.Caption_CompletedLine)
								{
									CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Bump;
								}
								CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
								CVM.Orders[nIndex].RawItemColor[CVM.Orders[nIndex].RawItemCount] = Color.White;
								CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Empty;
							}
							break;
						case 5:		//item
							switch(NC.ItemType)
							{
								case itemType.Main:
								case itemType.Combo:
									if(NC.LongDesc.ToUpper().StartsWith("PAGER"))
									{
										CVM.Orders[nIndex].PagerNumber = NC.Quantity;
									}
									break;
							}
	
							CVM.Orders[nIndex].RawItemCount++;
							CVM.Orders[nIndex].RawItemID[CVM.Orders[nIndex].RawItemCount]=NC.ItemIndex;
							CVM.Orders[nIndex].RawItemFlexSequenceNumber[CVM.Orders[nIndex].RawItemCount] = Convert.ToInt32(NC.ItemIndex);
							CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] = NC.LongDesc;
							CVM.Orders[nIndex].RawItemTextAlt[CVM.Orders[nIndex].RawItemCount] = NC.ShortDesc;
							CVM.Orders[nIndex].Raw_Item_Full_AltDesc[CVM.Orders[nIndex].RawItemCount] = NC.LongDesc;
							CVM.Orders[nIndex].RawItemQty[CVM.Orders[nIndex].RawItemCount] = NC.Quantity;
							CVM.Orders[nIndex].RawItemAmount[CVM.Orders[nIndex].RawItemCount] = "0.00";
							CVM.Orders[nIndex].RawItemDest[CVM.Orders[nIndex].RawItemCount] = NC.Channel.ToString();
							CVM.Orders[nIndex].RawItem_SourceRawDataLine[CVM.Orders[nIndex].RawItemCount] = x;
							CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = NC.ItemType;
							if(NC.ItemFlags(0)==false)
							{
								CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
							}
							else
							{
								CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Void;
							}

							//calc priority number
							long lngDMPriorityCntr = 999;
							lngDMPriorityCntr = NC.PackingOrder;
							//validate
							if(lngDMPriorityCntr<1 | lngDMPriorityCntr>999)
							{
								lngDMPriorityCntr=999;
							}
							long lngT1=0;
							long lngT2=0;
							long lngT3=0;
							long lngT4=0;
							// Priority layout is 1 TTT LLL MMM NNN. T is the item priority, L the
							// main item's index, M the modifier priority and N the modifier's
							// index. A main item with priority 5 at index 2 gives
							// 1,005,002,000,000, and a modifier with priority 7 at index 3 under
							// it gives 1,005,002,007,003, so modifiers sort right after their main
							// item. A modifier before any main item uses the starting 999 and
							// sorts ahead of all main items.
							switch(CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount])
							{
								case itemType.Main:
								case itemType.Combo:
									//set t1
									lngT1=lngDMPriorityCntr*1000000000;
									//set t2
									lngT2=CVM.Orders[nIndex].RawItemCount*1000000;
									//set t3
									lngT3=0;
									//set t4
									lngT4=0;
									//T5, A potential comp threat
									lngPriorityCntr=lngT1+lngT2;
									break;

								case itemType.Modifier:
									//set t1
									lngT1=lngPriorityCntr;	//will always keep points with comps
									//set t2
									lngT2=0;
									//set t3
									lngT3=lngDMPriorityCntr*1000;
									//set t4
									lngT4=CVM.Orders[nIndex].RawItemCount;
									break;
							}
							//T1-XXX...........=Priority(Combo),Pages(Main),Comp Line
							//T2-...XXX........=Line Order
							//T3-......XXX.....=Priority(Modifier)
							//T4-.........XXX..=Modifier Order
							lngDMPriorityCntr = 1000000000000 + lngT1 + lngT2 + lngT3 + lngT4;
							CVM.Orders[nIndex].RawItemPriority[CVM.Orders[nIndex].RawItemCount] = lngDMPriorityCntr;
							//end calc priority number
							CVM.Orders[nIndex].Raw_Item_Priority[CVM.Orders[nIndex].RawItemCount] = NC.PackingOrder.ToString();

							int Colour = NC.Color;
							Color MyColour = Color.White;
							if(!CVM.Options.UseADAColorblindText)
							{
								// Colour codes not listed fall back to white.
								switch(Colour)
								{
									case 0:
										MyColour = Color.White;
										break;
									case 16:							//Tally II Symphony
										MyColour = Color.Blue;
										//Modifier/Extra
										break;
									case 32:
										MyColour = Color.Lime;
										//Add/Include
										break;
									case 48:
										MyColour = Color.White;
										break;
									case 64:
										MyColour = Color.Red;
										//Tally 86f Lil Guy Neg Qty
										break;
									case 80:
										MyColour = Color.White;
										break;
									case 96:
										MyColour = Color.White;
										break;
									case 112:
										MyColour = Color.White;
										break;
									case 128:
										MyColour = Color.White;
										break;
									case 144:
										MyColour = Color.White;
										break;
									case 160:
										MyColour = Color.White;
										break;
									case 176:							//Tally 86f
										MyColour = Color.Cyan;
										//Omit/Exclude
										break;
									case 192:							//Tally 86f RED
										MyColour = Color.IndianRed;
										break;
									case 208:							//Tally 86f Red and Cyan
										MyColour = Color.Magenta;
										//Violet
										break;
									case 224:							//Tally II Symphony
										MyColour = Color.Yellow;
										//Yellow
										break;
									case 240:
										MyColour = Color.White;
										break;
									default:
										MyColour = Color.White;
										break;
								}
							}
							else
							{
								switch(Colour)
								{
									case 0:
										MyColour = CVM.Options.Color_ADAPOSWhite;
										break;
									case 16:							//Tally II Symphony
										MyColour = CVM.Options.Color_ADAPOSBlue;
										//Modifier/Extra
										break;
									case 32:
										MyColour = CVM.Options.Color_ADAPOSGreen;
										//Add/Include
										break;
									case 48:
										MyColour = CVM.Options.Color_ADAPOSWhite;
										break;
									case 64:
										MyColour = CVM.Options.Color_ADAPOSRed;
										//Tally 86f Lil Guy Neg Qty
										break;
									case 80:
										MyColour = CVM.Options.Color_ADAPOSWhite;
										break;
									case 96:
										MyColour = CVM.Options.Color_ADAPOSWhite;
										break;
									case 112:
										MyColour = CVM.Options.Color_ADAPOSWhite;
										break;
									case 128:
										MyColour = CVM.Options.Color_ADAPOSWhite;
										break;
									case 144:
										MyColour = CVM.Options.Color_ADAPOSWhite;
										break;
									case 160:
										MyColour = CVM.Options.Color_ADAPOSWhite;
										break;
									case 176:							//Tally 86f
										MyColour = CVM.Options.Color_ADAPOSCyan;
										//Omit/Exclude
										break;
									case 192:							//Tally 86f RED
										MyColour = CVM.Options.Color_ADAPOSRed;
										break;
									case 208:							//Tally 86f Red and Cyan
										MyColour = CVM.Options.Color_ADAPOSViolet;
										//Violet
										break;
									case 224:							//Tally II Symphony
										MyColour = CVM.Options.Color_ADAPOSYellow;
										//Yellow
										break;
									case 240:
										MyColour = CVM.Options.Color_ADAPOSWhite;
										break;
									default:
										MyColour = CVM.Options.Color_ADAPOSWhite;
										break;
								}
							}
							CVM.Orders[nIndex].RawItemColor[CVM.Orders[nIndex].RawItemCount]=MyColour;

							if(CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] == itemType.Main
								| CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] == itemType.Combo)
							{
								if(CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] == itemSign.Positive)
								{
									if(CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] == itemCookStatus.Empty)
									{
										//set the app version cook status
										switch(CVM.Options.Prod_Function)
										{
											case enumProdFunction.Expo_1:
											case enumProdFunction.MgrExpo_1:
											case enumProdFunction.Expo_2:
											case enumProdFunction.MgrExpo_2:
											case enumProdFunction.Expo_3:
											case enumProdFunction.MgrExpo_3:
												{
													CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.NotFired;
												}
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
									if(CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] == itemCookStatus.Empty)
									{
										//set the app version cook status
										switch(CVM.Options.Prod_Function)
										{
											case enumProdFunction.Expo_1:
											case enumProdFunction.MgrExpo_1:
											case enumProdFunction.Expo_2:
											case enumProdFunction.MgrExpo_2:
											case enumProdFunction.Expo_3:
											case enumProdFunction.MgrExpo_3:
												{
													CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Bumped;
												}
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

							if(CVM.Orders[nIndex].RawItemStartTime[CVM.Orders[nIndex].RawItemCount] == default(DateTime))
							{
								CVM.Orders[nIndex].RawItemStartTime[CVM.Orders[nIndex].RawItemCount] = DateTime.Now;
							}

							float CookTime = 0.0F;
							// Text after the first comma in ShortDesc is seconds and is stored as
							// minutes: "X,90" gives 1.5. A leading comma or unparsable text gives
							// 0.
							int commaPos = NC.ShortDesc.IndexOf(",");
							if(commaPos > 0)
							{
								try
								{
									float FT = Convert.ToSingle(NC.ShortDesc.Substring(commaPos + 1).Trim());
									CookTime = FT/60;
								}
								catch
								{
									CookTime = 0.0F;
								}
							}
							CVM.Orders[nIndex].RawItemCookTime[CVM.Orders[nIndex].RawItemCount] = CookTime;														
							break;
					}
				}

				//remove any voided entries from the Raw Items array
				TELBEVEX_RemoveVoids(nIndex);

				if(CVM.Options.OneItemDelay)
				{
					if(CVM.Orders[nIndex].OrderStatus == ordStatus.Started)
					{
						//Delays the Order from becoming a box on the display until a second item has
						//been added. A single item gets displayed on the screen for n seconds, 
						//and a second or third item get DeliveryItem1 or DeliveryItem2
						//the OrderPos however remains in a loop slide
						//remove latest item, and create new order with only this item, screen changes from "Items in Limbo" to "Items are Orders"
						int save = CVM.Orders[nIndex].RawItemCount;
						// The trailing main item and its modifiers are hidden. [Main0, Mod1,
						// Main2, Mod3] keeps count 1, and a Bump found first keeps everything up
						// to it. With no main item and no Bump, nothing is removed.
						int x2=save;
						while(x2>=0)
						{
							if(CVM.Orders[nIndex].RawItemType[x2] == itemType.Main | CVM.Orders[nIndex].RawItemType[x2] == itemType.Combo)
							{
								CVM.Orders[nIndex].RawItemCount = x2-1;
								break;
							}
							else
							{
								if(CVM.Orders[nIndex].RawItemType[x2] == itemType.Bump)
								{
									CVM.Orders[nIndex].RawItemCount=x2;
									break;
								}
							}
							x2--;
						}
						if(CVM.Orders[nIndex].RawItemCount < 0) CVM.Orders[nIndex].RawItemCount = -1;
					}
				}

				CVM.Orders[nIndex].RawDataChanged = false;

				if(!CVM.Options.UseItemTiming)
				{
					if(CVM.Orders[nIndex].OrderStatus == ordStatus.Complete | CVM.Orders[nIndex].OrderStatus == ordStatus.Finalized)
					{
						switch(CVM.Options.Prod_Function)
						{
							case enumProdFunction.Expo_1:
							case enumProdFunction.MgrExpo_1:
							case enumProdFunction.Expo_2:
							case enumProdFunction.MgrExpo_2:
							case enumProdFunction.Expo_3:
							case enumProdFunction.MgrExpo_3:
								if(!CVM.Orders[nIndex].ExpoPrep_DiscoverySent)
								{
									if(CVM.Orders[nIndex].OrderStatus == ordStatus.Complete | CVM.Orders[nIndex].OrderStatus == ordStatus.Finalized)
									{
										CVM.Orders[nIndex].ExpoPrep_DiscoverySent = true;
										CVM.CVMMainForm.Function_Timing_SendItemDiscoveryRequest(nIndex);
									}
								}
								break;

							case enumProdFunction.Prep_1:
							case enumProdFunction.Prep_2:
							case enumProdFunction.Prep_3:
								if(!CVM.Orders[nIndex].ExpoPrep_DiscoverySent)
								{
									if(CVM.Orders[nIndex].OrderStatus == ordStatus.Complete | CVM.Orders[nIndex].OrderStatus == ordStatus.Finalized)
									{
										CVM.Orders[nIndex].ExpoPrep_DiscoverySent = true;
										indexEntryStruct s = new indexEntryStruct();
										s.OrderPos = nIndex;
										CVM.CVMMainForm.Function_Timing_SendItemDiscovery_ToExpo(s, "Timing_ItemDiscovery", null);
									}
								}
								break;
						}
					}
				}

				bool PlayTone = true;
				// With EnableBeepOnBlank set, tones sound only while the screen shows no orders.
				if(CVM.Options.EnableBeepOnBlank)
				{
					if(CVM.CVMMainForm.CurrentMode.CurrentIndex.Count > -1)
					{
						PlayTone=false;
					}
				}

				if(PlayTone)
				{
					switch(CVM.Orders[nIndex].OrderStatus)
					{
						case ordStatus.Started:
							if(CVM.Orders[nIndex].NeedsShortBeep)
							{
								if(CVM.Orders[nIndex].RawDataCount > 0)
								{
									CVM.Orders[nIndex].NeedsShortBeep=false;
									CVM.KeyboardManager.ShortBeep(CVM.Options.EnableBeepOnNewOrder);
								}
							}
							break;
						case ordStatus.Complete:
						case ordStatus.Finalized:
							CVM.KeyboardManager.LongBeep(CVM.Options.EnableBeepOnComplete);
							break;
					}
				}
			}
		}

		/// <summary>Omits any Items with a void sign from the Raw Items array.
		/// Assumes that total, bump lines are already removed from the Raw Data array. (Do it only after it has been parsed into Raw Data)</summary>
		private void TELBEVEX_RemoveVoids(int OrdPos)
		{
			// A void subtracts its quantity from the nearest earlier line with the same ID.
			// Earlier 3 and void 1 leave 2 and drop the void; earlier 1 and void 2 drop both. A
			// void with no earlier match stays. Quantities must be numeric text, or
			// Convert.ToInt32 throws.
			for(int ii=0; ii<= CVM.Orders[OrdPos].RawItemCount; ii++)
			{
				switch(CVM.Orders[OrdPos].RawItemType[ii])
				{
					case itemType.Main:
					case itemType.Combo:
					case itemType.Modifier:
						if(CVM.Orders[OrdPos].RawItemSign[ii] == itemSign.Void)
						{
							int Qty = Convert.ToInt32(CVM.Orders[OrdPos].RawItemQty[ii]);
							string Id = CVM.Orders[OrdPos].RawItemID[ii];
							//search for same item and remove
							for(int iii=ii-1; iii>=0; iii--)
							{
								if(Id == CVM.Orders[OrdPos].RawItemID[iii])
								{
									int Qty2 = Convert.ToInt32(CVM.Orders[OrdPos].RawItemQty[iii]);
									int FinalQty = Qty2 - Qty;
									if(FinalQty > 0)
									{
										CVM.Orders[OrdPos].RawItemQty[iii] = FinalQty.ToString();
										CVM.Orders[OrdPos].RawItemType[ii] = itemType.Empty;
									}
									else
									{
										CVM.Orders[OrdPos].RawItemQty[iii] = "0";
										CVM.Orders[OrdPos].RawItemType[iii] = itemType.Empty;
										CVM.Orders[OrdPos].RawItemType[ii] = itemType.Empty;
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

		private bool DuplicateRawDataLineCheck_TELBEVEX(int nIndex, byte[] bytedata)
		{
			if(CVM.Options.UseItemTiming)
			{
				return false;	//no need for this process
			}
			else if(Custom.Custom_DisableDuplicateLineCheck)
			{
				return false;
			}
			else
			{
				TELBEVEX_Packet NC = new TELBEVEX_Packet(bytedata);

				bool bDuplicateLine = false;
				// Trailer records are never duplicates. Headers are compared with the header
				// comparer and items byte for byte, and one match anywhere is enough.
				for(int xx=0; xx<=CVM.Orders[nIndex].RawDataCount; xx++)
				{
					switch(NC.PacketType)
					{
						case 1:		//header
							if(SharedSubs.CompareByteArrays_TELBEVEX_OrderPacket(CVM.Orders[nIndex].RawData[xx], bytedata))
							{
								bDuplicateLine=true;
							}
							break;

						case 2:		//trailer
							bDuplicateLine=false;
							break;

						case 5:		//item
							if(SharedSubs.CompareByteArrays(CVM.Orders[nIndex].RawData[xx], bytedata))
							{
								bDuplicateLine=true;
							}
							break;
					}
				}
				return bDuplicateLine;
			}
		}
		

		private bool DuplicateRawDataLineCheck(int nIndex, byte[] bytedata)
		{
			if(CVM.Options.UseItemTiming)
			{
				return false;	//no need for this process
			}
			else if(Custom.Custom_DisableDuplicateLineCheck)
			{
				return false;
			}
			else
			{
				// Lines from the configured web-order workstation are never treated as duplicates.
				// A workstation field that does not parse also counts as no duplicate.
				if(CVM.Options.EnableWebOrders)
				{
					if(CVM.Options.WebOrdersWSNumber > 0)
					{
						try
						{
							MD2005Data MD = new MD2005Data(bytedata);   
							int ws = Convert.ToInt32(MD.WSNumber);
							if(ws==CVM.Options.WebOrdersWSNumber)
							{
								//do not filter out web order packets
								return false;
							}
						}
						catch
						{
							//mask errors, and treat as not a duplicate packet
							return false;
						}
					}
				}

				bool boolDoRangeCheck = true;

				MD2005Data NC2005 = new MD2005Data(bytedata);

				switch(NC2005.LongDesc.Trim())
				{
					case "Bump":
					case "Total":
					case "Clear":
					case "ClearOrder":
						boolDoRangeCheck=true;
						break;
					default:
						// For batch item lines (PacketInfo bit 2 clear), the search is skipped
						// once the order holds 96 or more lines, so later repeats are stored.
						if(!NC2005.PacketInfo.Get(2))
						{
							//Batch mode, large orders are not searched
							if(CVM.Orders[nIndex].RawDataCount >= 95)
							{
								boolDoRangeCheck=false;
							}
						}
						break;
				}

				bool bDuplicateLine = false;

				if(boolDoRangeCheck)
				{
					//can't continue search backwards on a duplicate is found.  Multiple changes will become a duplicate when backed up
					for(int xx=0; xx<=CVM.Orders[nIndex].RawDataCount; xx++)
					{
						// The sequence number is left out of the comparison, so a resent line with
						// a new sequence still counts as a duplicate.
						if(SharedSubs.CompareByteArrays_ExcludingSeqNumber(CVM.Orders[nIndex].RawData[xx], bytedata))
						{
							bDuplicateLine=true;
							break;
						}
					}
				}

				return bDuplicateLine;
			}
		}

		private bool DuplicateRawDataLineCheck_EvroNixTTLV(int nIndex, byte[] bytedata)
		{
			if(CVM.Options.UseItemTiming)
			{
				return false;	//no need for this process
			}
			else if(Custom.Custom_DisableDuplicateLineCheck)
			{
				return false;
			}
			else
			{
				if(CVM.Options.EnableWebOrders)
				{
					if(CVM.Options.WebOrdersWSNumber > 0)
					{
						try
						{
							MD2005Data MD = new MD2005Data(bytedata);   
							int ws = Convert.ToInt32(MD.WSNumber);
							if(ws==CVM.Options.WebOrdersWSNumber)
							{
								//do not filter out web order packets
								return false;
							}
						}
						catch
						{
							//mask errors, and treat as not a duplicate packet
							return false;
						}
					}
				}

				for(int x=0; x<=CVM.Orders[nIndex].RawDataCount; x++)
				{
					if(SharedSubs.CompareByteArrays_TTLVLineNumber(CVM.Orders[nIndex].RawData[x], bytedata))
					{
						return true;
					}
				}

				return false;
			}
		}

		private void SortRawDataLines(int nOrderIndex, int nPacketSize, string strPacketType)
		{
			if(CVM.Options.UseItemTiming)
			{
				return;
				//no need for this process
			}
			else
			{
				string s1;
				string s2;
				byte[] packetbuffer = new byte[nPacketSize];
				// This is an in-place exchange sort, ascending by key, over all stored lines. The
				// key is the 6 bytes at offset 21 plus a tie-breaker: byte 101 as two hex digits
				// for CVMIMD, otherwise the 3 bytes at 146. For example "140509" + "0A". It does
				// nothing when item timing is on.
				for(int ii=0; ii <= CVM.Orders[nOrderIndex].RawDataCount; ii++)
				{
					for(int xx=ii+1; xx <= CVM.Orders[nOrderIndex].RawDataCount; xx++)
					{
						//Conver Time to Seconds Because Pepco (and Symphony) are Screwed up.
						//Even tho the MaitreD protocol defines time as a single byte, values that approach 60 or greater,
						//come thru at double their value. Use the item id as a tie breaker.
						if(strPacketType=="CVMIMD")
						{
							s1 = Encoding.Default.GetString(CVM.Orders[nOrderIndex].RawData[ii], 21, 6) + BitConverter.ToString(CVM.Orders[nOrderIndex].RawData[ii], 101, 1);
							s2 = Encoding.Default.GetString(CVM.Orders[nOrderIndex].RawData[xx], 21, 6) + BitConverter.ToString(CVM.Orders[nOrderIndex].RawData[xx], 101, 1);
						}
						else
						{
							s1 = Encoding.Default.GetString(CVM.Orders[nOrderIndex].RawData[ii], 21, 6) + Encoding.Default.GetString(CVM.Orders[nOrderIndex].RawData[ii], 146, 3);
							s2 = Encoding.Default.GetString(CVM.Orders[nOrderIndex].RawData[xx], 21, 6) + Encoding.Default.GetString(CVM.Orders[nOrderIndex].RawData[xx], 146, 3);
						}

						if(s1.CompareTo(s2) > 0)
						{
							Buffer.BlockCopy(CVM.Orders[nOrderIndex].RawData[ii], 0, packetbuffer, 0, nPacketSize);
							Buffer.BlockCopy(CVM.Orders[nOrderIndex].RawData[xx], 0, CVM.Orders[nOrderIndex].RawData[ii], 0, nPacketSize);
							Buffer.BlockCopy(packetbuffer, 0, CVM.Orders[nOrderIndex].RawData[xx], 0, nPacketSize);
						}
					}
				}
			}
		}

		/// <summary>
		/// CVMIMD records are handled one at a time, each with its own order lookup, so one packet
		/// can touch several orders.
		/// </summary>
		public void ParsePacketToRawData_CVMIMD(byte[] databytes)
		{
			if(Custom.Custom_Evvero_DumpCoffeeOrder)
			{
				if(Custom.Custom_Evvero_DumpCoffeeOrderTest(databytes))
				{
					return;
				}
			}

			if(Custom.Custom_DumpOrderIfNoItemsForThisMonitor)
			{
				if(Custom.Custom_DumpOrderTest(databytes))
				{
					return;
				}
			}

			//the MDIntegrator class deals with items that have not hit the 200 line limit, and it automatically splits into multiple packets
			//this method assumes one and only one top most item in each order will return isMainItem=true, and that
			//for the matter, is the top most line.
			//calling module must expicitly add the modifiers and make suggestive sell items recog. as modifiers, if there is one
			bool IsOrderEmpty = CVM.Orders.IsEmpty;
			bool BeepFlag = false;

			string strTime = "0";
			string TCPHeader = (Encoding.Default.GetString(databytes,0,16)).TrimEnd();
			byte[] dc;
			if(TCPHeader == "Forward")
			{
				strTime = (Encoding.Default.GetString(databytes,16,16)).TrimEnd();
				dc = new byte[(databytes.Length-32)];
				Buffer.BlockCopy(databytes, 32, dc, 0, (databytes.Length-32));
				databytes = dc;
			}

			string strPacketType = Encoding.Default.GetString(databytes, 0, 6);

			//--

			int nPacketSize = CONSTANT.PACKET_LENGTH_MD2005;

			//--

			if((nPacketSize>0)&&((databytes.Length % nPacketSize) == 0))
			{
				int nPackets = databytes.Length / nPacketSize;

				MD2005Data NC2005;

				for(int ii=0; ii<nPackets; ii++)
				{
					//copy records into local buffer
					byte[] packetbuffer = new byte[nPacketSize];
					Buffer.BlockCopy(databytes, (ii*nPacketSize), packetbuffer, 0, nPacketSize);

					NC2005 = new MD2005Data(packetbuffer);

					//create new order
					int idx=-1;

					if(!CVM.Options.UseItemTiming)
					{
						// process function max index, not number of monitors (natural index)
						for(int xx=CVM.Orders.OrderCount; xx>-1; xx--)
						{
							if(CVM.Orders[xx].OrderNumber==NC2005.OrderNumber)
							{
								// Only orders whose status is at or before Finalized can match.
								// Meeting a later status stops the search, and the record then
								// starts a new order.
								if(CVM.Orders[xx].OrderStatus<=ordStatus.Finalized)
								{
									if(CVM.Options.AddToExisting >= EnumAddToExisting.Consolidate | NC2005.LongDesc == "Bump                " | NC2005.LongDesc=="Total               ")
									{
										idx=xx;
										break;
									}
									switch(CVM.Orders[xx].OrderStatus)
									{
										case ordStatus.Started:
											idx=xx;
											break;
									}
								}
								else
								{
									//found match of finalized order, treat this as new
									break;
								}
							}
						}
						if(idx>-1)
						{
							if(CVM.Orders[idx].RawDataCount == -1)	//new order
							{
								switch(NC2005.LongDesc)
								{
									case "Bump                ":
									case "Total               ":
										CVM.Orders[idx].OrderStatus = ordStatus.Cancelled;
										break;
								}
							}
						}
					}
					if(idx<0)
					{
						switch(NC2005.LongDesc)
						{
							case "Bump                ":
							case "Clear               ":
							case "ClearOrder          ":
								//symtec2 gets a bump and total packet after a Ready Order
								break;
							case "Total               ":
								if(CVM.Options.ForwardOnBump > 0)
								{
									//** completed line can be forwarded to any display
									string str = (CVM.Options.ForwardOnBump).ToString().PadLeft(2, '0');
									NC2005.Channel = (CVM.Options.ForwardOnBump-1).ToString(); //-1 needed to convert to 0 based bit number
									for(int xx=1; xx<CVM.DetectCVMs.ConnectedDevices.Length; xx++)
									{
										if(str == CVM.DetectCVMs.ConnectedDevices[xx].FuncAs)
										{
											if(CVM.DetectCVMs.ConnectedDevices[xx].Connected)
											{
												superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[xx].IP, CONSTANT.PORT_CVMDEVICE, strPacketType, NC2005.Bytes);
											}
										}
									}
								}
								break;
							default:
								//Pepco Systems will sometimes not output lines. Total line, Bump line always go out,
								//in addition to possibly other lines being out of sequence number order until it catches up.
								CVM.Orders.OrderCount++;			//allocate a new array in the 1st dimension
								idx=CVM.Orders.OrderCount;
								CVM.Orders[idx].LocalTimeStarted = DateTime.Now;
								CVM.Orders[idx].OrderNumber = NC2005.OrderNumber;
								CVM.Orders[idx].OrderStatus = ordStatus.Started;
								if(IsOrderEmpty)
								{
									CVM.KeyboardManager.ShortBeep(CVM.Options.EnableBeepOnNewOrder);
								}
								break;
						}
					}

					//check for duplicate packets
					if(idx>-1)
					{
						if(!DuplicateRawDataLineCheck(idx, NC2005.Bytes))
						{
							CVM.Orders[idx].RawDataCount++;
							CVM.Orders[idx].RawDataType=NC2005.RawDataType;
							
							if(NC2005.LongDesc != "Total               ")
							{
								//code to use forwards system time (reduce time delays by however long the forward took)
								if(strTime == "0")
								{
									CVM.Orders[idx].LocalTimeCompleted=DateTime.Now;
								}
								else
								{
									TimeSpan ts = new TimeSpan(Convert.ToInt64(strTime));
									DateTime dtCalculated = DateTime.Now.Subtract(ts);
									CVM.Orders[idx].LocalTimeStarted=dtCalculated;
									CVM.Orders[idx].LocalTimeCompleted=dtCalculated;
								}
							}

							if(NC2005.LongDesc == "Bump                ")
							{
								if(CVM.Options.UseItemTiming)
								{
									switch(CVM.Options.Prod_Function)
									{
										case enumProdFunction.Expo_1:
										case enumProdFunction.MgrExpo_1:
										case enumProdFunction.Expo_2:
										case enumProdFunction.MgrExpo_2:
										case enumProdFunction.Expo_3:
										case enumProdFunction.MgrExpo_3:
											//track when each course/ready order is sent from MD2005, used to calculate prepare duration
											CVM.Orders[idx].OrderCourseNumber = Convert.ToInt32(NC2005.Quantity); //timing displays show total elapsed time for each course
											NC2005.Quantity = "000"; //track course, but only display total accumulated time elapsed for that course
											break;
									}
								}
							}

							CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount] = new byte[NC2005.Bytes.Length];
							Buffer.BlockCopy(NC2005.Bytes, 0, CVM.Orders[idx].RawData[CVM.Orders[idx].RawDataCount], 0, NC2005.Bytes.Length);
							CVM.Orders[idx].RawDataChanged=true;

							switch(NC2005.LongDesc)
							{
								case "Bump                ":
									CVM.Orders[idx].OrderStatus=ordStatus.Complete;
									BeepFlag=true;
									break;
								case "Total               ":
									if(CVM.Orders[idx].OrderStatus == ordStatus.Complete)
									{
										if(Custom.CustomHospitality_PaidOnDelivery)
										{
											if(NC2005.Revenue.Trim().ToUpper() != "PICK UP")	//only set D order as paid if not a P order
											{
												CVM.Orders[idx].Paid=true;
											}
										}
										else
										{
											CVM.Orders[idx].Paid=true;
										}
										CVM.Orders[idx].OrderStatus=ordStatus.Finalized;
									}
									break;
							}

							// A Clear line has just been appended. A newer clear count cuts the
							// order back to its last Total or Bump, which drops the Clear line
							// too; with no such line the order is emptied.
							if(idx>-1 & NC2005.LongDesc == "Clear               ")
							{
								if(NC2005.MDClearCount > CVM.Orders[idx].RawDataMDClearCount)
								{
									//remove all lines between beginning of last Bump line, and beyond
									//Do Not Delete The Old Bump Line!
									//we need it to check for duplicate packets without deleting forever
									int last_bump_index=-1;
									for(int xx=CVM.Orders[idx].RawDataCount; xx>=0; xx--)
									{
										MD2005Data TC2005 = new MD2005Data(CVM.Orders[idx].RawData[xx]);
										if(TC2005.LongDesc == "Total               " | TC2005.LongDesc == "Bump                ")
										{
											last_bump_index=xx;
											break;
										}
									}
									CVM.Orders[idx].RawDataCount = last_bump_index;
									CVM.Orders[idx].RawDataMDClearCount = NC2005.MDClearCount;
								}
								else
								{
									// A repeated clear count only removes the Clear line appended
									// above.
									CVM.Orders[idx].RawDataCount--;
								}
							}

							if(idx>-1 & NC2005.LongDesc == "ClearOrder          ")
							{
								if(NC2005.MDClearCount > CVM.Orders[idx].RawDataMDClearCount)
								{
									//remove all lines between beginning of last Bump line, and beyond
									//Do Not Delete The Old Bump Line!
									//we need it to check for duplicate packets without deleting forever
									int last_bump_index=-1;
									for(int xx=CVM.Orders[idx].RawDataCount; xx>=0; xx--)
									{
										MD2005Data TC2005 = new MD2005Data(CVM.Orders[idx].RawData[xx]);
										if(TC2005.LongDesc == "Total               " | TC2005.LongDesc == "Bump                ")
										{
											last_bump_index=xx;
											break;
										}
									}
									CVM.Orders[idx].RawDataCount = last_bump_index;
									CVM.Orders[idx].RawDataMDClearCount = NC2005.MDClearCount;
									// When no Total or Bump line remains, the order is cancelled.
									if(last_bump_index == -1)
									{
										CVM.Orders[idx].OrderStatus = ordStatus.Cancelled;
									}
								}
								else
								{
									CVM.Orders[idx].RawDataCount--;
								}
							}

							if(idx>-1 & NC2005.LongDesc    == "Bump                ")
							{
								//remove all lines between previous bump and beginning of last Bump line
								//Do Not Delete The Old Bump Line!
								//we need it to check for duplicate packets without deleting forever
								//** very important for Catering Mode **
								for(int xx=CVM.Orders[idx].RawDataCount-1; xx>=0; xx--)
								{
									// An older Bump with the same time, total and extended
									// sequence is a resend. The older copy is marked for removal
									// and the completion beep is suppressed.
									MD2005Data TC2005 = new MD2005Data(CVM.Orders[idx].RawData[xx]);
									if(TC2005.LongDesc == "Bump                ")
									{
										if(NC2005.Time == TC2005.Time)
										{
											if(NC2005.Total == TC2005.Total)
											{
												if(NC2005.MDExtSeq == TC2005.MDExtSeq)
												{
													TC2005.LongDesc = "RemoveThisLine      ";
													BeepFlag=false;
												}
											}
										}
									}
								}
							}

							//scrub away any marked lines
							int nNewRawDataCount = -1;
							// Unlike the byte-copy compaction in the other parsers, this moves
							// array references, so slots above the new count may share arrays with
							// live lines.
							for(int zz=0; zz<=CVM.Orders[idx].RawDataCount; zz++)
							{
								MD2005Data TC2005 = new MD2005Data(CVM.Orders[idx].RawData[zz]);
								if(TC2005.LongDesc != "RemoveThisLine      ")
								{
									nNewRawDataCount++;
									if(zz != nNewRawDataCount)
									{
										CVM.Orders[idx].RawData[nNewRawDataCount] = CVM.Orders[idx].RawData[zz];
									}
								}
							}
							CVM.Orders[idx].RawDataCount = nNewRawDataCount;

							if(BeepFlag)
							{
								if(IsOrderEmpty)
								{
									CVM.KeyboardManager.LongBeep(CVM.Options.EnableBeepOnComplete);
								}
							}
						}
					}
				}
			}
			else
			{
				SharedSubs.LogError("md2005TPCCom.ParsePacketToRawData - Invalid MD2005 packet length - " + Encoding.Default.GetString(databytes, 0, databytes.Length));
			}
		}

		/// <summary>
		/// Raw items are rebuilt from the stored raw data on every call. Lines skipped by the
		/// options below leave no item.
		/// </summary>
		public void ParseRawDataToRawItems_MD2005(int nIndex)
		{
			if(CVM.Orders[nIndex].OrderStatus != ordStatus.Cancelled & CVM.Orders[nIndex].OrderStatus != ordStatus.Invalid)
			{
				//for 2 tiered SortRawItems logic
				long lngPriorityCntr = 999;

				CVM.Orders[nIndex].RawItemCount = -1;	//reset Raw Item count, we will recalculate them based on the RawData buffer
				CVM.Orders[nIndex].Remark1 = "";
				CVM.Orders[nIndex].Remark2 = "";
				CVM.Orders[nIndex].Remark3 = "";
				CVM.Orders[nIndex].ExpoPrep_DiscoverySent = false;

				string strPrevCourseNumber = "00";
				for(int x=0; x<=CVM.Orders[nIndex].RawDataCount; x++)	//MD packets go top down, so step thru them  in order
				{
					MD2005Data MD = new MD2005Data(CVM.Orders[nIndex].RawData[x]);

					if(Custom.Custom_MiroTro_RemoveItemsWithDots)
					{
						string s = MD.LongDesc.Trim();
						if(s.EndsWith("."))
						{
							continue;
						}
					}

					if(Custom.SHOW_Specified_Mods_Only)
					{
						switch(MD.ItemType)	//modifier
						{
							case "2":
							case "3":
							case "4":
							case "5":
								if(MD.ShortDesc.TrimEnd() != "SHOW")
								{
									continue;
								}
								break;
						}
					}

					if(Custom.Custom_Synelio)
					{
						//total lines show up at top of screen
						//get this line type, but only if its not the last line
						switch(CVM.Options.Prod_Function)
						{
							case enumProdFunction.Prep_1:
							case enumProdFunction.Prep_2:
							case enumProdFunction.Prep_3:
								if(MD.LongDesc == "Bump                " && x < CVM.Orders[nIndex].RawDataCount-1)
								{
									continue;
								}
								break;
						}
					}

					if(MD.LongDesc.StartsWith("::"))
					{
						// A line starting with "::" carries the online order number in the five
						// characters after the prefix, so "::12345" gives "12345". It is not shown
						// as an item and needs at least 7 characters.
						CVM.Orders[nIndex].OnLineOrderNumber = MD.LongDesc.Substring(2,5).Trim();
					}
					else
					{
						switch(MD.ItemType)
						{
							case "1":			//main item
							case "6":			//delivery charge
							case "7":			//combo
								if(MD.LongDesc.ToUpper().StartsWith("PAGER"))
								{
									CVM.Orders[nIndex].PagerNumber = MD.Quantity;
								}
								break;
						}
						
						if(MD.ItemType == "8")
						{
							//Special Instructions
							string rem="";
							rem = MD.LongDesc;
							if(CVM.Options.ShowAltText)
							{
								rem = MD.ShortDesc;
								if(MD.ID == "CVMHYB")
								{
									rem = MD.Alternated_Description;
								}
							}
							// At most three special instructions are kept; further ones are
							// dropped.
							if(CVM.Orders[nIndex].Remark1 == "")
							{
								CVM.Orders[nIndex].Remark1=rem;
							}
							else if(CVM.Orders[nIndex].Remark2 == "")
							{
								CVM.Orders[nIndex].Remark2=rem;
							}
							else if(CVM.Orders[nIndex].Remark3 == "")
							{
								CVM.Orders[nIndex].Remark3=rem;
							}
							continue;
						}
						else
						{
							if(x == 0)
							{
								CVM.Orders[nIndex].OrderNumber = MD.OrderNumber;
								CVM.Orders[nIndex].OrderType = ordType.Normal;
								CVM.Orders[nIndex].BreakIn = false;
								CVM.Orders[nIndex].POSTimeStarted = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, MD.TimeHour, MD.TimeMinute, MD.TimeSecond);
								CVM.Orders[nIndex].Order_Date = MD.Date;
								CVM.Orders[nIndex].Table_Number = MD.TableNumber;
								CVM.Orders[nIndex].OrderNumber = MD.TableNumber;
								if(MD.Option.Get(0))
								{
									CVM.Orders[nIndex].SplitPosition = ordSplitPosition.Bottom;
								}
								else
								{
									CVM.Orders[nIndex].SplitPosition = ordSplitPosition.Top;
								}
								if(MD.PacketInfo.Get(2))
								{
									CVM.Orders[nIndex].TransmitType = ordTransmitType.RealTime;
								}
								else
								{
									CVM.Orders[nIndex].TransmitType = ordTransmitType.Batch;
								}
							}
							switch(MD.LongDesc)
							{
								case "Total               ":
									CVM.Orders[nIndex].OrderAmount = MD.Total;
									CVM.Orders[nIndex].Tax = MD.Taxes;
									CVM.Orders[nIndex].OrderCoupon = MD.Coupon;
									CVM.Orders[nIndex].OrderDiscount = MD.Discount;
									continue;
								case "Break-In            ":
									if(!CVM.Orders[nIndex].BreakIn)
									{
										CVM.Orders[nIndex].BreakIn=true;
										//Beep At First Finished Station
										for(int xx=1; xx<CVM.DetectCVMs.ConnectedDevices.Length; xx++)
										{
											if(CVM.DetectCVMs.ConnectedDevices[xx].Connected)
											{
												// ConnectedDevices is indexed by device ID, so the
												// entry matching this DeviceID is skipped.
												if(xx != Convert.ToInt32(CVM.Options.DeviceID))	//don't send back to myself
												{
													superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[xx].IP, CONSTANT.PORT_CVMDEVICE, "MD2005_BreakIn", MD.Bytes);
												}
											}
										}
									}
									continue;
								case "Bump                ":
									CVM.Orders[nIndex].OrderAmount = MD.Total;
									CVM.Orders[nIndex].POSTimeCompleted=new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, MD.TimeHour, MD.TimeMinute, MD.TimeSecond);
									CVM.Orders[nIndex].OrderID=MD.ItemID_SpeedID;
									break;
							}
							CVM.Orders[nIndex].OrderAmount = MD.Total;
							CVM.Orders[nIndex].Tax = MD.Taxes;
							CVM.Orders[nIndex].WSNumber = MD.WSNumber;
							CVM.Orders[nIndex].WSDesc = "";
							CVM.Orders[nIndex].ServerName = MD.Server;
							CVM.Orders[nIndex].Server_Number = MD.Waiter_Number;
							CVM.Orders[nIndex].RevenueName = MD.Revenue;
							CVM.Orders[nIndex].ModeName = MD.Mode;

							if(!CVM.Options.UseItemTiming & MD.RawDataType == "CVMHYB")
							{
								if(MD.LongDesc.Trim() != "Bump" & MD.LongDesc.Trim() != "Total")
								{
									// A course header item is inserted whenever the course changes
									// and is not "00". Courses 01, 01, 02 give a header before the
									// first 01 item and another before the 02 item, and a course
									// that does not parse counts as 1.
									if(MD.CourseNumber != "00" & MD.CourseNumber != strPrevCourseNumber)
									{
										CVM.Orders[nIndex].RawItemCount++;
										try
										{
											CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount]=Convert.ToInt32(MD.CourseNumber);
										}
										catch
										{
											CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount]=1;
										}
										strPrevCourseNumber=MD.CourseNumber;
										CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Course;
										CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] = (CVM.Options.Caption_Utility_Timing_Course + CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount].ToString() + " ***").PadRight(20, ' ');
										CVM.Orders[nIndex].RawItemTextAlt[CVM.Orders[nIndex].RawItemCount] = ("Course " + CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount].ToString()).PadRight(8, ' ');
										CVM.Orders[nIndex].Raw_Item_Full_AltDesc[CVM.Orders[nIndex].RawItemCount] = CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount];
										CVM.Orders[nIndex].RawItemFlexSequenceNumber[CVM.Orders[nIndex].RawItemCount] = Convert.ToInt32(MD.FlexSequenceNumber);
										CVM.Orders[nIndex].RawItemQty[CVM.Orders[nIndex].RawItemCount] = "001";
										CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
										CVM.Orders[nIndex].RawItem_SourceRawDataLine[CVM.Orders[nIndex].RawItemCount] = x;
										CVM.Orders[nIndex].RawItemColor[CVM.Orders[nIndex].RawItemCount]=CVM.Orders[nIndex].GetCourseColor(CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount]);
									}
								}
							}

							CVM.Orders[nIndex].RawItemCount++;
							CVM.Orders[nIndex].RawItemID[CVM.Orders[nIndex].RawItemCount]=MD.TransID;
							CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount]=MD.LongDesc;
							CVM.Orders[nIndex].RawItemTextAlt[CVM.Orders[nIndex].RawItemCount]=MD.ShortDesc;
							CVM.Orders[nIndex].Raw_Item_Full_AltDesc[CVM.Orders[nIndex].RawItemCount]=MD.Alternated_Description;
							if(CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] == "Bump                ")
							{
								CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] = CVM.Options.Caption_CompletedLine;
								CVM.Orders[nIndex].RawItemTextAlt[CVM.Orders[nIndex].RawItemCount] = CVM.Options.Caption_CompletedLine;
								CVM.Orders[nIndex].Raw_Item_Full_AltDesc[CVM.Orders[nIndex].RawItemCount] = CVM.Options.Caption_CompletedLine;
							}
							CVM.Orders[nIndex].RawItemQty[CVM.Orders[nIndex].RawItemCount]=MD.Quantity;
							CVM.Orders[nIndex].RawItemAmount[CVM.Orders[nIndex].RawItemCount]=MD.Price;
							CVM.Orders[nIndex].RawItemDest[CVM.Orders[nIndex].RawItemCount] = MD.Channel;
							CVM.Orders[nIndex].RawItem_SourceRawDataLine[CVM.Orders[nIndex].RawItemCount] = x;

							//add new fields
							CVM.Orders[nIndex].Raw_Item_ID[CVM.Orders[nIndex].RawItemCount] = MD.Item_ID;
							CVM.Orders[nIndex].Raw_Alt_Item_ID[CVM.Orders[nIndex].RawItemCount] = MD.Alt_Item_ID;
							CVM.Orders[nIndex].Raw_Dept_ID[CVM.Orders[nIndex].RawItemCount] = MD.Dept_ID;
							CVM.Orders[nIndex].Raw_Cat_ID[CVM.Orders[nIndex].RawItemCount] = MD.Category_ID;
							CVM.Orders[nIndex].Raw_Line_ID[CVM.Orders[nIndex].RawItemCount] = MD.Line_ID;
							CVM.Orders[nIndex].Raw_Parent_Item[CVM.Orders[nIndex].RawItemCount] = MD.Parent_Item;
							CVM.Orders[nIndex].Raw_Item_Priority[CVM.Orders[nIndex].RawItemCount] = MD.Item_Priority;
							CVM.Orders[nIndex].Raw_Item_RecipeID[CVM.Orders[nIndex].RawItemCount] = MD.Recipe_ID;
							CVM.Orders[nIndex].Raw_Item_PrintFirst[CVM.Orders[nIndex].RawItemCount] = MD.Priority_PrintFirst;
					
							if(CVM.Orders[nIndex].RawDataType == "CVMHYB")
							{
								CVM.Orders[nIndex].RawItemTextAlt[CVM.Orders[nIndex].RawItemCount] = CVM.Orders[nIndex].Raw_Item_Full_AltDesc[CVM.Orders[nIndex].RawItemCount];
							}
					
							switch(MD.ItemType)
							{
								case "0":			//Void
									CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Main;
									CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Void;
									break;
								case "1":			//Main Item
								case "6":			//Delivery Charge
									CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Main;
									CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
									break;
								case "2":			//Add
								case "4":			//O/W Option/Way
								case "5":			//Suggestive Sell
									CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Modifier;
									CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
									break;
								case "3":			//Sub
									CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Modifier;
									CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Void;
									break;
								case "7":			//Combo
									CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Combo;
									CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
									break;
								case "8":			//Special Instructions
									break;
								default:
									CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Main;
									CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
									break;
							}

							if(CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] == CVM.Options.Caption_CompletedLine)
							{
								CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Bump;
								CVM.Orders[nIndex].RawItemAmount[CVM.Orders[nIndex].RawItemCount] = MD.Total;
							}

							switch(CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount])
							{
								case itemType.Main:
								case itemType.Combo:
									CVM.Orders[nIndex].Customer_Name=MD.Customer_Name;
									CVM.Orders[nIndex].Customer_Phone=MD.Customer_Phone;
									CVM.Orders[nIndex].Customer_Address=MD.Customer_Address;
									CVM.Orders[nIndex].Customer_City=MD.Customer_City;
									CVM.Orders[nIndex].Customer_State=MD.Customer_State;
									CVM.Orders[nIndex].Customer_Delivery_Date=MD.Customer_Delivery_Date;
									CVM.Orders[nIndex].Customer_Delivery_Time=MD.Customer_Delivery_Time;
									break;
							}

							//calc priority number
							long lngDMPriorityCntr = 999;
							if(MD.RawDataType == "CVMHYB")
							{
								// With print-first set, the priority is used as is and 0 becomes
								// 99. Without it, a non-zero priority gets 100 added: 5 becomes
								// 105, and 0 stays 0 and is turned into 999 by the check below.
								if(MD.Priority_PrintFirst == "1")		//Printing Priorities
								{
									try
									{
										lngDMPriorityCntr = Convert.ToInt32(MD.Item_Priority.Trim());
										if(lngDMPriorityCntr == 0)
										{
											lngDMPriorityCntr=99;
										}
									}
									catch
									{
										lngDMPriorityCntr=999;
									}
								}
								else
								{
									try
									{
										lngDMPriorityCntr = Convert.ToInt32(MD.Item_Priority.Trim());
										if(lngDMPriorityCntr != 0)
										{
											lngDMPriorityCntr = lngDMPriorityCntr + 100;
										}
									}
									catch
									{
										lngDMPriorityCntr=999;
									}
								}
							}
							else 
							{
								if(CVM.Options.PrioritizeBy != PrioritizeFunction.None)
								{
									try
									{
										// Without CVMHYB, the priority is the first two characters
										// of ShortDesc, or 999 when they do not parse.
										lngDMPriorityCntr = Convert.ToInt32(MD.ShortDesc.Substring(0, 2).Trim());
									}
									catch
									{
										lngDMPriorityCntr=999;
									}
								}
								if(Custom.Custom_ObdaNix_MltDwn)
								{
									if(MD.ShortDesc.Contains(","))
									{
										try
										{
											int commaPos = MD.ShortDesc.IndexOf(",") + 1;
											lngDMPriorityCntr = Convert.ToInt32(MD.ShortDesc.Substring(commaPos, 2).Trim());
										}
										catch
										{
											lngDMPriorityCntr=999;
										}
									}
									else
									{
										lngDMPriorityCntr=999;
									}
								}
							}
							//validate
							if(lngDMPriorityCntr<1 | lngDMPriorityCntr>999)
							{
								lngDMPriorityCntr=999;
							}
							long lngT1=0;
							long lngT2=0;
							long lngT3=0;
							long lngT4=0;
							switch(CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount])
							{
								case itemType.Main:
								case itemType.Combo:
									//set t1
									lngT1=lngDMPriorityCntr*1000000000;
									//set t2
									lngT2=CVM.Orders[nIndex].RawItemCount*1000000;
									//set t3
									lngT3=0;
									//set t4
									lngT4=0;
									//T5, A potential comp threat
									lngPriorityCntr=lngT1+lngT2;
									break;

								case itemType.Modifier:
									//set t1
									lngT1=lngPriorityCntr;	//will always keep points with comps
									//set t2
									lngT2=0;
									//set t3
									lngT3=lngDMPriorityCntr*1000;
									//set t4
									lngT4=CVM.Orders[nIndex].RawItemCount;
									break;
							}
							//T1-XXX...........=Priority(Combo),Pages(Main),Comp Line (MaitreD DB)
							//T2-...XXX........=Line Order (MaitreD DB)
							//T3-......XXX.....=Priority(Modifier)
							//T4-.........XXX..=Modifier Order (MaitreD DB)
							lngDMPriorityCntr = 1000000000000 + lngT1 + lngT2 + lngT3 + lngT4;
							// Completed lines get priority 0, lower than any item, whose values
							// start at 10^12.
							if(CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] == CVM.Options.Caption_CompletedLine)
							{
								lngDMPriorityCntr = 0;
							}
							CVM.Orders[nIndex].RawItemPriority[CVM.Orders[nIndex].RawItemCount] = lngDMPriorityCntr;
							//end calc priority number

							
							// Order Colors
							// (image @ min 0:36) https://www.youtube.com/watch?v=5I7fgXm17JM
							// id       8-bit     New 
							// 17      00010001	- Custom 1
							// 18      00010010	- Custom 2
							// 19      00010011	- Custom 3
							// 20      00100100	- Custom 4
							// 21      00010101	- Custom 5
							int Colour = Convert.ToInt32(MD.Color);
							Color MyColour = Color.White;
							if(!CVM.Options.UseADAColorblindText)
							{
								switch(Colour)
								{
									case 1:
										MyColour = Color.White;
										//"Default"					//Text Color White on P Monitors Also
										break;
									case 2:
										MyColour = Color.Lime;
										//"Included Item"			//Text Color Green on P Monitors Also
										break;
									case 10:
										MyColour = Color.Blue;
										//"Add On Item"				//Text Color Magenta on P Monitors
										break;
									case 11:
										MyColour = Color.Lime;
										//"Add Number Of Choices"	//Text Color Purple on P Monitors
										break;
									case 12:
										MyColour = Color.Cyan;
										//"Add No Charge Item"		//Text Color Green on P Monitors
										break;
									case 13:
										MyColour = Color.Red;
										//"Too Much Item"			//Text Color Red on P Monitors Also
										break;
									case 14:
										MyColour = Color.Magenta;
										//"Not A Button Item"		//Text Color Magenta on P Monitors Also
										break;
									case 15:
										MyColour = Color.Yellow;
										//"Not Enough Item"			//Text Color Cyan on P Monitors
										break;
									case 16:
										MyColour = Color.White;
										//"Default"					//Text Color White on P Monitors Also
										break;
									case 17:
										MyColour = CVM.Options.Color_Custom1;
										break;
									case 18:
										MyColour = CVM.Options.Color_Custom2;
										break;
									case 19:
										MyColour = CVM.Options.Color_Custom3;
										break;
									case 20:
										MyColour = CVM.Options.Color_Custom4;
										break;
									case 21:
										MyColour = CVM.Options.Color_Custom5;
										break;
									default:
										MyColour = Color.White;
										break;
								}
							}
							else
							{
								switch(Colour)
								{
									case 1:
										MyColour = CVM.Options.Color_ADAPOSWhite;
										//"Default"					//Text Color White on P Monitors Also
										break;
									case 2:
										MyColour = CVM.Options.Color_ADAPOSGreen;
										//"Included Item"			//Text Color Green on P Monitors Also
										break;
									case 10:
										MyColour = CVM.Options.Color_ADAPOSBlue;
										//"Add On Item"				//Text Color Magenta on P Monitors
										break;
									case 11:
										MyColour = CVM.Options.Color_ADAPOSGreen;
										//"Add Number Of Choices"	//Text Color Purple on P Monitors
										break;
									case 12:
										MyColour = CVM.Options.Color_ADAPOSCyan;
										//"Add No Charge Item"		//Text Color Green on P Monitors
										break;
									case 13:
										MyColour = CVM.Options.Color_ADAPOSRed;
										//"Too Much Item"			//Text Color Red on P Monitors Also
										break;
									case 14:
										MyColour = CVM.Options.Color_ADAPOSViolet;
										//"Not A Button Item"		//Text Color Magenta on P Monitors Also
										break;
									case 15:
										MyColour = CVM.Options.Color_ADAPOSYellow;
										//"Not Enough Item"			//Text Color Cyan on P Monitors
										break;
									case 16:
										MyColour = CVM.Options.Color_ADAPOSWhite;
										//"Default"					//Text Color White on P Monitors Also
										break;
									case 17:
										MyColour = CVM.Options.Color_ADACustom1;
										break;
									case 18:
										MyColour = CVM.Options.Color_ADACustom2;
										break;
									case 19:
										MyColour = CVM.Options.Color_ADACustom3;
										break;
									case 20:
										MyColour = CVM.Options.Color_ADACustom4;
										break;
									case 21:
										MyColour = CVM.Options.Color_ADACustom5;
										break;
									default:
										MyColour = Color.White;
										break;
								}
							}
							CVM.Orders[nIndex].RawItemColor[CVM.Orders[nIndex].RawItemCount] = MyColour;

							if(CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] == itemType.Main
								| CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] == itemType.Combo)
							{
								if(CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] == itemSign.Positive)
								{
									if(CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] == itemCookStatus.Empty)
									{
										//set the app version cook status
										switch(CVM.Options.Prod_Function)
										{
											case enumProdFunction.Expo_1:
											case enumProdFunction.MgrExpo_1:
											case enumProdFunction.Expo_2:
											case enumProdFunction.MgrExpo_2:
											case enumProdFunction.Expo_3:
											case enumProdFunction.MgrExpo_3:
												{
													CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.NotFired;
													if(MD.ShortDesc.Trim() == "0")	//seats item
													{
														CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Bumped;
													}
													if(CVM.CVMMainForm.Function_Timing_IsAltTextExpoOnly(MD.LongDesc, MD.ShortDesc) )
													{
														CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Bumped;
													}
													if(Custom.Custom_Synelio)
													{
														//appetizers
														if(MD.LongDesc.Trim().EndsWith("."))
														{
															CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Bumped;
														}
													}
													if(Custom.Custom_RalteLor)
													{
														if(CVM.Options.FunctionsAs == "09")	//09=Pools
														{
															//pools are not prepared, but need expo VDU just to take them out of the job queue
															CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.NotFired;
														}
														else
														{
															if(MD.ShortDesc.Trim() == "")
															{
																CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Bumped;
															}
															else
															{
																//all other items are prepared by another vendor, and need expo VDU and a prep VDU to track cook times
																CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.NotFired;
															}
														}
													}
												}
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
									if(CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] == itemCookStatus.Empty)
									{
										//set the app version cook status
										switch(CVM.Options.Prod_Function)
										{
											case enumProdFunction.Expo_1:
											case enumProdFunction.MgrExpo_1:
											case enumProdFunction.Expo_2:
											case enumProdFunction.MgrExpo_2:
											case enumProdFunction.Expo_3:
											case enumProdFunction.MgrExpo_3:
												{
													CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Bumped;
												}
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

							CVM.Orders[nIndex].RawItemStartTime[CVM.Orders[nIndex].RawItemCount] = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, MD.TimeHour, MD.TimeMinute, MD.TimeSecond);

							float CookTime = 0.0F;

							switch(CVM.Orders[nIndex].RawDataType)
							{
								case "CVMHYB":
									try
									{
										//try with new cook time data
										int newcooktime = MD.Item_Prep_Time_Hour*60*60;
										// Prep time is turned into seconds; 0:02:30 gives 150. The
										// integer division below keeps whole minutes, so 150
										// seconds give 2.
										newcooktime = newcooktime + (MD.Item_Prep_Time_Minute*60);
										newcooktime = newcooktime + MD.Item_Prep_Time_Second;
										CookTime = newcooktime/60;
									}
									catch
									{
										CookTime = 0.0F;
									}
									break;
								default:
									//try with old cook time data
									int commaPos = MD.ShortDesc.IndexOf(",");
									if(commaPos > 0)
									{
										try
										{
											float FT = Convert.ToSingle(MD.ShortDesc.Substring(commaPos + 1).Trim());
											CookTime = FT/60;
										}
										catch
										{
											CookTime = 0.0F;
										}
									}
									break;
							}
							CVM.Orders[nIndex].RawItemCookTime[CVM.Orders[nIndex].RawItemCount]=CookTime;														

							CVM.Orders[nIndex].RawItemClientNumber[CVM.Orders[nIndex].RawItemCount]=Convert.ToInt32(MD.ClientNumber);

							try
							{
								CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount]=Convert.ToInt32(MD.CourseNumber);
							}
							catch
							{
								CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount]=0;
							}
							CVM.Orders[nIndex].RawItemFlexSequenceNumber[CVM.Orders[nIndex].RawItemCount] = Convert.ToInt32(MD.FlexSequenceNumber);

							if(CVM.CVMMainForm != null)
							{
								if(Custom.Custom_Renretro_OCS_on_terminal & CVM.CVMMainForm.CurrentMode.ID == ScreenMode.OCS)
								{
									CVM.Orders[nIndex].OrderNumber = MD.OrderNumber;
								}
							}
						}
					}
				}

				if(Custom.CustomRenbetra_ItemBump)
				{
					//the main/combo item count
					int nMain = 0;
					// Main and combo texts get their position among main items appended, so
					// "Burger" second of three becomes "Burger (2/3)". The text is padded to 20
					// but not cut.
					for(int xx=0; xx<CVM.Orders[nIndex].RawItemCount+1; xx++)
					{
						switch(CVM.Orders[nIndex].RawItemType[xx])
						{
							case itemType.Main:
							case itemType.Combo:
								nMain++;
								break;
						}
					}

					int count=0;
					for(int xx=0; xx<CVM.Orders[nIndex].RawItemCount+1; xx++)
					{
						switch(CVM.Orders[nIndex].RawItemType[xx])
						{
							case itemType.Main:
							case itemType.Combo:
								count++;
								string str1 = "(" + count.ToString() + "/" + nMain.ToString() + ")";
								string str2 = CVM.Orders[nIndex].RawItemText[xx].Trim() + " " + str1;
								CVM.Orders[nIndex].RawItemText[xx] = str2.PadRight(20, ' ');
								break;
						}
					}
				}

				//remove only last item in lines array
				if(CVM.Options.OneItemDelay)
				{
					if(CVM.Orders[nIndex].OrderStatus == ordStatus.Started)
					{
						//Delays the Order from becoming a box on the display until a second item has
						//been added. A single item gets displayed on the screen for n seconds, 
						//and a second or third item get DeliveryItem1 or DeliveryItem2
						//the OrderPos however remains in a loop slide
						//remove latest item, and create new order with only this item, screen changes from "Items in Limbo" to "Items are Orders"
						int save = CVM.Orders[nIndex].RawItemCount;
						int x2=save;
						while(x2>=0)
						{
							if(CVM.Orders[nIndex].RawItemType[x2] == itemType.Main | CVM.Orders[nIndex].RawItemType[x2] == itemType.Combo)
							{
								CVM.Orders[nIndex].RawItemCount = x2-1;
								break;
							}
							else
							{
								if(CVM.Orders[nIndex].RawItemType[x2] == itemType.Bump)
								{
									CVM.Orders[nIndex].RawItemCount=x2;
									break;
								}
							}
							x2--;
						}
						if(CVM.Orders[nIndex].RawItemCount < 0) CVM.Orders[nIndex].RawItemCount = -1;
					}
				}

				CVM.Orders[nIndex].RawDataChanged = false;

				if(!CVM.Options.UseItemTiming)
				{
					switch(CVM.Options.Prod_Function)
					{
						case enumProdFunction.Expo_1:
						case enumProdFunction.MgrExpo_1:
						case enumProdFunction.Expo_2:
						case enumProdFunction.MgrExpo_2:
						case enumProdFunction.Expo_3:
						case enumProdFunction.MgrExpo_3:
							if(!CVM.Orders[nIndex].ExpoPrep_DiscoverySent)
							{
								if(CVM.Orders[nIndex].OrderStatus == ordStatus.Complete | CVM.Orders[nIndex].OrderStatus == ordStatus.Finalized)
								{
									CVM.Orders[nIndex].ExpoPrep_DiscoverySent = true;
									CVM.CVMMainForm.Function_Timing_SendItemDiscoveryRequest(nIndex);
								}
							}
							break;

						case enumProdFunction.Prep_1:
						case enumProdFunction.Prep_2:
						case enumProdFunction.Prep_3:
							if(!CVM.Orders[nIndex].ExpoPrep_DiscoverySent)
							{
								if(CVM.Orders[nIndex].OrderStatus == ordStatus.Complete | CVM.Orders[nIndex].OrderStatus == ordStatus.Finalized)
								{
									CVM.Orders[nIndex].ExpoPrep_DiscoverySent = true;
									indexEntryStruct s = new indexEntryStruct();
									s.OrderPos = nIndex;
									CVM.CVMMainForm.Function_Timing_SendItemDiscovery_ToExpo(s, "Timing_ItemDiscovery", null);
								}
							}
							break;
					}
				}
			}
		}

		/// <summary>
		/// A break-in line goes to index 0 of the newest live order with that number, once per
		/// order, with other lines shifted down by reference. All orders are then re-parsed. The
		/// search stops at the first live match, even if that order already has its break-in.
		/// </summary>
		public void ParseBreakIn(byte[] databytes)
		{
			MD2005Data NC2005 = new MD2005Data(databytes);
			string strOrderNumber = NC2005.OrderNumber;
			for(int xx=CVM.Orders.OrderCount; xx>-1; xx--)
			{
				if(CVM.Orders[xx].OrderNumber==strOrderNumber)
				{
					if(CVM.Orders[xx].OrderStatus > ordStatus.Empty & CVM.Orders[xx].OrderStatus < ordStatus.Invalid)
					{
						if(!CVM.Orders[xx].BreakIn)
						{
							CVM.Orders[xx].BreakIn=true;
							CVM.Orders[xx].RawDataCount++;
							for(int yy=CVM.Orders[xx].RawDataCount; yy>0; yy--)
							{
								CVM.Orders[xx].RawData[yy]=CVM.Orders[xx].RawData[yy-1];
							}
							CVM.Orders[xx].RawData[0] = new byte[databytes.Length];
							Buffer.BlockCopy(databytes, 0, CVM.Orders[xx].RawData[0], 0, databytes.Length);
							CVM.Orders[xx].RawDataChanged=true;
							CVM.Orders.ParseRawDataToRawItems();
						}
						return;
					}
				}
			}
		}

		/// <summary>
		/// Only lines routed to this monitor are kept. An order that ends up with no accepted main
		/// line is marked Invalid.
		/// </summary>
		public void ParseRawDataToRawItems_GENERIC(int nIndex)
		{
			if(CVM.Orders[nIndex].OrderStatus != ordStatus.Cancelled & CVM.Orders[nIndex].OrderStatus != ordStatus.Invalid)
			{
				//for 2 tiered SortRawItems logic
				long lngPriorityCntr = 999;

				bool InitialLineAcceptedFlag = false;
				bool LineAcceptedFlag = false;
				// The item count from the previous parse is kept so that items bumped earlier can
				// be recognised by sequence number.
				int PreviousRawItemCount = CVM.Orders[nIndex].RawItemCount;
				CVM.Orders[nIndex].RawItemCount = -1;	//reset Raw Item count, we will recalculate them based on the RawData buffer
				CVM.Orders[nIndex].Remark1 = "";
				CVM.Orders[nIndex].Remark2 = "";
				CVM.Orders[nIndex].Remark3 = "";
				CVM.Orders[nIndex].ExpoPrep_DiscoverySent = false;

				string PrevCourse = "00";
				for(int x=0; x<=CVM.Orders[nIndex].RawDataCount; x++)	//MD packets go top down, so step thru them  in order
				{
					GENERICData MD = new GENERICData(CVM.Orders[nIndex].RawData[x]);

					switch(MD.ItemType)	//modifier
					{
						case "1":			//item, not mod
						case "6":			//delivery charge
						case "7":			//combo
							if(MD.LongDesc.ToUpper().StartsWith("PAGER"))
							{
								CVM.Orders[nIndex].PagerNumber = MD.Quantity;
							}
							break;
					}
						
					if(MD.ItemType == "8")
					{
						string rem="";
						rem = MD.LongDesc;
						if(CVM.Options.ShowAltText)
						{
							rem = MD.ShortDesc;
						}
						if(CVM.Orders[nIndex].Remark1 == "")
						{
							CVM.Orders[nIndex].Remark1=rem;
						}
						else if(CVM.Orders[nIndex].Remark2 == "")
						{
							CVM.Orders[nIndex].Remark2 = rem;
						}
						else if(CVM.Orders[nIndex].Remark3 == "")
						{
							CVM.Orders[nIndex].Remark3 = rem;
						}
						continue;
					}
					else
					{
						if(CVM.Orders[nIndex].RawItemCount == -1)
						{
							CVM.Orders[nIndex].OrderNumber = MD.OrderNumber;
							CVM.Orders[nIndex].Table_Number = MD.OrderNumber;
							CVM.Orders[nIndex].OrderType = ordType.Normal;
							CVM.Orders[nIndex].POSTimeStarted = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, MD.TimeHour, MD.TimeMinute, MD.TimeSecond);
							CVM.Orders[nIndex].Order_Date = DateTime.Now.ToString("yyyyMMdd");
							CVM.Orders[nIndex].SplitPosition = ordSplitPosition.Top;
							if(MD.PacketInfo.Get(2))
							{
								CVM.Orders[nIndex].TransmitType = ordTransmitType.RealTime;
							}
							else
							{
								CVM.Orders[nIndex].TransmitType = ordTransmitType.Batch;
							}
						}
						switch(MD.LongDesc)
						{
							case "Total               ":
								CVM.Orders[nIndex].OrderAmount = MD.Total;
								CVM.Orders[nIndex].Tax = MD.Taxes;
								CVM.Orders[nIndex].OrderCoupon = MD.Coupon;
								CVM.Orders[nIndex].OrderDiscount = MD.Discount;
								continue;
							case "Break-In            ":
								CVM.Orders[nIndex].BreakIn=true;
								continue;
							case "Bump                ":
								CVM.Orders[nIndex].OrderAmount = MD.Total;
								CVM.Orders[nIndex].POSTimeCompleted=new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, MD.TimeHour, MD.TimeMinute, MD.TimeSecond);
								CVM.Orders[nIndex].OrderID=MD.ItemID_SpeedID;

								// A Bump line also sets the store number and type in the global
								// options.
								CVM.Options.StoreNumber = MD.StoreNumber.Trim();
								CVM.Options.StoreType = MD.StoreType.Trim();
								CVM.Orders[nIndex].Order_Date = MD.Date.Trim();
								break;
						}
						CVM.Orders[nIndex].OrderAmount = MD.Total;
						CVM.Orders[nIndex].Tax = MD.Taxes;
						CVM.Orders[nIndex].WSNumber = MD.WSNumber;
						CVM.Orders[nIndex].WSDesc = "";
						CVM.Orders[nIndex].ServerName = MD.Server;
						CVM.Orders[nIndex].Server_Number = "0";
						CVM.Orders[nIndex].RevenueName = MD.Revenue;
						CVM.Orders[nIndex].ModeName = MD.Mode;

						if(MD.LongDesc.Trim() != "Bump")
						{
							if(Custom.NorveNor && CVM.Options.LowVolume)
							{
								InitialLineAcceptedFlag = true;
								LineAcceptedFlag = true;
							}
							else
							{
								switch(MD.ItemType)
								{
									case "0":
									case "1":
									case "6":
									case "7":
										// A main line is accepted only when bit FunctionsAs-1 of
										// its channel bytes is set; FunctionsAs "03" tests bit 2.
										System.Collections.BitArray cp2 = new System.Collections.BitArray(MD.Channel);
										int nn = Convert.ToInt32(CVM.Options.FunctionsAs)-1;
										if(cp2.Get(nn))
										{
											InitialLineAcceptedFlag = true;
											LineAcceptedFlag = true;
										}
										else
										{
											//item is not for this monitor
											InitialLineAcceptedFlag = false;
											continue;
										}
										break;
									case "2":
									case "3":
									case "4":
									case "5":
									case "9":
										// Modifiers under a rejected main line are skipped unless
										// their text contains the course caption.
										if(!InitialLineAcceptedFlag)
										{
											if(!MD.LongDesc.ToUpper().Contains(CVM.Options.Caption_Utility_Timing_Course.ToUpper()))
											{
												continue;
											}
										}
										break;
									default:
										break;
								}
							}
						}

						if(!CVM.Options.UseItemTiming & MD.RawDataType == "GEN001")
						{
							if(MD.LongDesc.Trim() != "Bump" & MD.LongDesc.Trim() != "Total")
							{
								if(MD.CourseNumber != "00" & MD.CourseNumber != PrevCourse)
								{
									CVM.Orders[nIndex].RawItemCount++;
									try
									{
										CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount]=Convert.ToInt32(MD.CourseNumber);
									}
									catch
									{
										CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount]=1;
									}
									PrevCourse=MD.CourseNumber;
									CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Course;
									CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] = (CVM.Options.Caption_Utility_Timing_Course + CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount].ToString() + " ***").PadRight(20, ' ');
									CVM.Orders[nIndex].RawItemTextAlt[CVM.Orders[nIndex].RawItemCount] = ("Course " + CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount].ToString()).PadRight(8, ' ');
									CVM.Orders[nIndex].Raw_Item_Full_AltDesc[CVM.Orders[nIndex].RawItemCount] = CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount];
									CVM.Orders[nIndex].RawItemFlexSequenceNumber[CVM.Orders[nIndex].RawItemCount] = Convert.ToInt32(MD.FlexSequenceNumber);
									CVM.Orders[nIndex].RawItemQty[CVM.Orders[nIndex].RawItemCount] = "001";
									CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
									CVM.Orders[nIndex].RawItem_SourceRawDataLine[CVM.Orders[nIndex].RawItemCount] = x;
									CVM.Orders[nIndex].RawItemColor[CVM.Orders[nIndex].RawItemCount]=CVM.Orders[nIndex].GetCourseColor(CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount]);
								}
							}
						}

						CVM.Orders[nIndex].RawItemCount++;
						CVM.Orders[nIndex].RawItemID[CVM.Orders[nIndex].RawItemCount] = MD.FlexSequenceNumber;	// MD.TransID; is blank, contains qty  ***
						CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] = MD.LongDesc;
						CVM.Orders[nIndex].RawItemTextAlt[CVM.Orders[nIndex].RawItemCount] = MD.ShortDesc;
						if(CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] == "Bump                ")
						{
							CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] = CVM.Options.Caption_CompletedLine;
							// The completed-line caption must have at least 8 characters, or
							// Substring throws.
							CVM.Orders[nIndex].RawItemTextAlt[CVM.Orders[nIndex].RawItemCount] = CVM.Options.Caption_CompletedLine.Substring(0, 8);
						}
						CVM.Orders[nIndex].RawItemQty[CVM.Orders[nIndex].RawItemCount] = MD.Quantity;
						CVM.Orders[nIndex].RawItemAmount[CVM.Orders[nIndex].RawItemCount] = MD.Price;
						// The destination is this monitor's function number without leading zeros,
						// so "03" gives "3".
						CVM.Orders[nIndex].RawItemDest[CVM.Orders[nIndex].RawItemCount]	= CVM.Options.FunctionsAs.TrimStart('0');
						CVM.Orders[nIndex].RawItem_SourceRawDataLine[CVM.Orders[nIndex].RawItemCount] = x;
						
						switch(MD.ItemType)
						{
							case "0":			//Void
								CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Main;
								CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Void;
								break;
							case "1":			//Main Item
							case "6":			//Delivery Charge
								CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Main;
								CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
								break;
							case "2":			//Add
							case "4":			//O/W Option/Way
							case "5":			//Suggestive Sell
								CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Modifier;
								CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
								break;
							case "3":			//Sub, ingredient modifier
								CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Modifier;
								CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Void;
								break;
							case "7":			//Combo
								CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Combo;
								CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
								break;
							case "8":			//Special Instructions
								break;
							case "9":			//Build Item
								CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Modifier;
								CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
								CVM.Orders[nIndex].RawItemIsBuildItem[CVM.Orders[nIndex].RawItemCount] = true;
								break;
							default:
								CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Main;
								CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
								break;
						}

						if(CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] == CVM.Options.Caption_CompletedLine)
						{
							CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Bump;
						}

						//calc priority number
						long lngDMPriorityCntr = 999;
						//change to a More Granular Priority Number
						try
						{
							lngDMPriorityCntr = Convert.ToInt64(MD.TransID_Priority);
						}
						catch
						{
							lngDMPriorityCntr=999;
						}
						//validate
						if(lngDMPriorityCntr<1 | lngDMPriorityCntr>999)
						{
							lngDMPriorityCntr=999;
						}
						long lngT1=0;
						long lngT2=0;
						long lngT3=0;
						long lngT4=0;
						switch(CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount])
						{
							case itemType.Main:
							case itemType.Combo:
								//set t1
								lngT1=lngDMPriorityCntr*1000000000;
								//set t2
								lngT2=CVM.Orders[nIndex].RawItemCount*1000000;
								//set t3
								lngT3=0;
								//set t4
								lngT4=0;
								//T5, A potential comp threat
								lngPriorityCntr=lngT1+lngT2;
								break;

							case itemType.Modifier:
								//set t1
								lngT1=lngPriorityCntr;
								//set t2
								lngT2=0;
								//set t3
								lngT3=lngDMPriorityCntr*1000;
								//set t4
								lngT4=CVM.Orders[nIndex].RawItemCount;
								break;
						}
						//T1-XXX...........=Printing Priorities, Pages (MaitreD DB)
						//T2-...XXX........=Line Order (MaitreD DB)
						//if a combo or main item is set to 999, all of its modifiers are also 999, and sort is dependent on LineOrder
						//T3-......XXX.....=Priority
						//T4-.........XXX..=Modifier Order (MaitreD DB)
						lngDMPriorityCntr = 1000000000000 + lngT1 + lngT2 + lngT3 + lngT4;
						if(CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] == CVM.Options.Caption_CompletedLine)
						{
							lngDMPriorityCntr = 0;
						}
						CVM.Orders[nIndex].RawItemPriority[CVM.Orders[nIndex].RawItemCount] = lngDMPriorityCntr;
						//end calc priority number

						int Colour = Convert.ToInt32(MD.Color);
						Color MyColour = Color.White;
						if(!CVM.Options.UseADAColorblindText)
						{
							switch(Colour)
							{
								case 1:
									MyColour = Color.White;
									//"Default"					//Text Color White on P Monitors Also
									break;
								case 2:
									MyColour = Color.Lime;
									//"Included Item"			//Text Color Green on P Monitors Also
									break;
								case 10:
									MyColour = Color.Blue;
									//"Add On Item"				//Text Color Magenta on P Monitors
									break;
								case 11:
									MyColour = Color.Lime;
									//"Add Number Of Choices"	//Text Color Purple on P Monitors
									break;
								case 12:
									MyColour = Color.Cyan;
									//"Add No Charge Item"		//Text Color Green on P Monitors
									break;
								case 13:
									MyColour = Color.Red;
									//"Too Much Item"			//Text Color Red on P Monitors Also
									break;
								case 14:
									MyColour = Color.Magenta;
									//"Not A Button Item"		//Text Color Magenta on P Monitors Also
									break;
								case 15:
									MyColour = Color.Yellow;
									//"Not Enough Item"			//Text Color Cyan on P Monitors
									break;
								case 16:
									MyColour = Color.White;
									//"Default"					//Text Color White on P Monitors Also
									break;
								case 17:
									MyColour = CVM.Options.Color_Custom1;
									break;
								case 18:
									MyColour = CVM.Options.Color_Custom2;
									break;
								case 19:
									MyColour = CVM.Options.Color_Custom3;
									break;
								case 20:
									MyColour = CVM.Options.Color_Custom4;
									break;
								case 21:
									MyColour = CVM.Options.Color_Custom5;
									break;
								default:
									MyColour = Color.White;
									break;
							}
						}
						else
						{
							switch(Colour)
							{
								case 1:
									MyColour = CVM.Options.Color_ADAPOSWhite;
									//"Default"					//Text Color White on P Monitors Also
									break;
								case 2:
									MyColour = CVM.Options.Color_ADAPOSGreen;
									//"Included Item"			//Text Color Green on P Monitors Also
									break;
								case 10:
									MyColour = CVM.Options.Color_ADAPOSBlue;
									//"Add On Item"				//Text Color Magenta on P Monitors
									break;
								case 11:
									MyColour = CVM.Options.Color_ADAPOSGreen;
									//"Add Number Of Choices"	//Text Color Purple on P Monitors
									break;
								case 12:
									MyColour = CVM.Options.Color_ADAPOSCyan;
									//"Add No Charge Item"		//Text Color Green on P Monitors
									break;
								case 13:
									MyColour = CVM.Options.Color_ADAPOSRed;
									//"Too Much Item"			//Text Color Red on P Monitors Also
									break;
								case 14:
									MyColour = CVM.Options.Color_ADAPOSViolet;
									//"Not A Button Item"		//Text Color Magenta on P Monitors Also
									break;
								case 15:
									MyColour = CVM.Options.Color_ADAPOSYellow;
									//"Not Enough Item"			//Text Color Cyan on P Monitors
									break;
								case 16:
									MyColour = CVM.Options.Color_ADAPOSWhite;
									//"Default"					//Text Color White on P Monitors Also
									break;
								case 17:
									MyColour = CVM.Options.Color_ADACustom1;
									break;
								case 18:
									MyColour = CVM.Options.Color_ADACustom2;
									break;
								case 19:
									MyColour = CVM.Options.Color_ADACustom3;
									break;
								case 20:
									MyColour = CVM.Options.Color_ADACustom4;
									break;
								case 21:
									MyColour = CVM.Options.Color_ADACustom5;
									break;
								default:
									MyColour = Color.White;
									break;
							}
						}
						CVM.Orders[nIndex].RawItemColor[CVM.Orders[nIndex].RawItemCount] = MyColour;

						if(CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] == itemType.Main
							| CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] == itemType.Combo)
						{
							if(Custom.NorveNor)
							{
								//problems with OnlineMaster sending multiples of these for simple menu changes
								switch(CVM.Options.Prod_Function)
								{
									case enumProdFunction.Prep_1:
									case enumProdFunction.Prep_2:
									case enumProdFunction.Prep_3:
										int TicketNumber = -1;
										int TicketNumber2 = Convert.ToInt32(MD.FlexSequenceNumber);
										// At prep stations, a main line whose sequence number
										// matches an item bumped in the previous parse is dropped,
										// and the modifiers after it are skipped.
										for(int w=0; w<=PreviousRawItemCount; w++)
										{
											if(CVM.Orders[nIndex].RawItemFlexSequenceNumber[w] == TicketNumber2)
											{
												TicketNumber=w;
												break;
											}
										}
										if(TicketNumber > -1)
										{
											if(CVM.Orders[nIndex].RawItemCookStatus[TicketNumber] == itemCookStatus.Bumped)
											{
												CVM.Orders[nIndex].RawItemCount--;

												if(CVM.Orders[nIndex].RawItemCount == -1)
												{
													LineAcceptedFlag=false;
												}

												InitialLineAcceptedFlag=false;
												continue;
											}
										}
										break;
								}
							}

							if(CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] == itemSign.Positive)
							{
								// Cook status is kept per index across re-parses and is only set
								// while still Empty.
								if(CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] == itemCookStatus.Empty)
								{
									switch(CVM.Options.Prod_Function)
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
								if(CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] == itemCookStatus.Empty)
								{
									//set the app version cook status
									switch(CVM.Options.Prod_Function)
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

						if(CVM.Orders[nIndex].RawItemStartTime[CVM.Orders[nIndex].RawItemCount] == default(DateTime))
						{
							CVM.Orders[nIndex].RawItemStartTime[CVM.Orders[nIndex].RawItemCount] = DateTime.Now;
						}
						CVM.Orders[nIndex].RawItemClientNumber[CVM.Orders[nIndex].RawItemCount]=Convert.ToInt32(MD.ClientNumber);
						try
						{
							CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount]=Convert.ToInt32(MD.CourseNumber);
						}
						catch
						{
							CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount]=0;
						}
						CVM.Orders[nIndex].RawItemFlexSequenceNumber[CVM.Orders[nIndex].RawItemCount] = Convert.ToInt32(MD.FlexSequenceNumber);
						
						try
						{
							CVM.Orders[nIndex].RawItemCookTime[CVM.Orders[nIndex].RawItemCount]=(Convert.ToSingle(MD.ItemCookTime))/60;
						}
						catch
						{
							CVM.Orders[nIndex].RawItemCookTime[CVM.Orders[nIndex].RawItemCount]=0.0F;														
						}


						CVM.Orders[nIndex].Raw_Cat_ID[CVM.Orders[nIndex].RawItemCount] = MD.ItemCategory.Trim();
						CVM.Orders[nIndex].Raw_ItemIngredient[CVM.Orders[nIndex].RawItemCount] = MD.ItemIngredient.Trim();
						CVM.Orders[nIndex].Raw_ItemIngredientQty[CVM.Orders[nIndex].RawItemCount] = MD.ItemIngredientQty;
					}
				}

				//remove only last item in lines array
				if(CVM.Options.OneItemDelay)
				{
					if(CVM.Orders[nIndex].OrderStatus == ordStatus.Started)
					{
						//Delays the Order from becoming a box on the display until a second item has
						//been added. A single item gets displayed on the screen for n seconds, 
						//and a second or third item get DeliveryItem1 or DeliveryItem2
						//the OrderPos however remains in a loop slide
						//remove latest item, and create new order with only this item, screen changes from "Items in Limbo" to "Items are Orders"
						int save = CVM.Orders[nIndex].RawItemCount;
						int x2=save;
						while(x2>=0)
						{
							if(CVM.Orders[nIndex].RawItemType[x2] == itemType.Main | CVM.Orders[nIndex].RawItemType[x2] == itemType.Combo)
							{
								CVM.Orders[nIndex].RawItemCount = x2-1;
								break;
							}
							else
							{
								if(CVM.Orders[nIndex].RawItemType[x2] == itemType.Bump)
								{
									CVM.Orders[nIndex].RawItemCount=x2;
									break;
								}
							}
							x2--;
						}
						if(CVM.Orders[nIndex].RawItemCount < 0) CVM.Orders[nIndex].RawItemCount = -1;
					}
				}

				CVM.Orders[nIndex].RawDataChanged = false;

				switch(CVM.Options.Prod_Function)
				{
					case enumProdFunction.Expo_1:
					case enumProdFunction.MgrExpo_1:
					case enumProdFunction.Expo_2:
					case enumProdFunction.MgrExpo_2:
					case enumProdFunction.Expo_3:
					case enumProdFunction.MgrExpo_3:
						if(!CVM.Orders[nIndex].ExpoPrep_DiscoverySent)
						{
							if(CVM.Orders[nIndex].OrderStatus == ordStatus.Complete | CVM.Orders[nIndex].OrderStatus == ordStatus.Finalized)
							{
								CVM.Orders[nIndex].ExpoPrep_DiscoverySent = true;
								CVM.CVMMainForm.Function_Timing_SendItemDiscoveryRequest(nIndex);
							}
						}
						break;

					case enumProdFunction.Prep_1:
					case enumProdFunction.Prep_2:
					case enumProdFunction.Prep_3:
						if(!CVM.Orders[nIndex].ExpoPrep_DiscoverySent)
						{
							if(CVM.Orders[nIndex].OrderStatus == ordStatus.Complete | CVM.Orders[nIndex].OrderStatus == ordStatus.Finalized)
							{
								CVM.Orders[nIndex].ExpoPrep_DiscoverySent = true;
								indexEntryStruct s = new indexEntryStruct();
								s.OrderPos = nIndex;
								CVM.CVMMainForm.Function_Timing_SendItemDiscovery_ToExpo(s, "Timing_ItemDiscovery", null);
							}
						}
						break;
				}

				//orders without any accepted line for this monitor are invalid
				if(!LineAcceptedFlag)
				{
					CVM.Orders[nIndex].OrderStatus = ordStatus.Invalid;
				}

				//Prep - calculate longest time
				float LongestCookTime = 0.0F;
				float CurItemCookTime = 0.0F;
				float TotalItemCookTime = 0.0F;
				// A main item's cook time plus its modifiers forms one chain, and the longest
				// chain is kept. Main 5 with modifiers 1 and 2 gives 8; a second main of 6 leaves
				// the longest at 8, while the total is 14.
				for(int xx=0; xx <= CVM.Orders[nIndex].RawItemCount; xx++)
				{
					switch(CVM.Orders[nIndex].RawItemType[xx])
					{
						case itemType.Main:
						case itemType.Combo:
							CurItemCookTime = CVM.Orders[nIndex].RawItemCookTime[xx];
							TotalItemCookTime += CVM.Orders[nIndex].RawItemCookTime[xx];
							if(CurItemCookTime > LongestCookTime)
							{
								LongestCookTime = CurItemCookTime;
							}
							break;

						case itemType.Modifier:
							CurItemCookTime = CurItemCookTime + CVM.Orders[nIndex].RawItemCookTime[xx];
							TotalItemCookTime += CVM.Orders[nIndex].RawItemCookTime[xx];
							if(CurItemCookTime > LongestCookTime)
							{
								LongestCookTime = CurItemCookTime;
							}
							break;
					}
				}
				CVM.Orders[nIndex].LongestItemCookTime = LongestCookTime;
				if(Custom.NorveNor)
				{
					//don't diff items that are too close in cook time
					CVM.Orders[nIndex].LongestItemCookTime = TotalItemCookTime;
				}

				bool PlayTone = true;
				if(CVM.Options.EnableBeepOnBlank)
				{
					if(CVM.CVMMainForm.CurrentMode.CurrentIndex.Count > -1)
					{
						PlayTone=false;
					}
				}

				if(PlayTone)
				{
					switch(CVM.Orders[nIndex].OrderStatus)
					{
						case ordStatus.Started:
							// The long tone sounds once per order; LongToneSounded is cleared
							// again only when a Started order with no items beeps.
							if(CVM.Orders[nIndex].ItemCount == -1)
							{
								CVM.KeyboardManager.ShortBeep(CVM.Options.EnableBeepOnNewOrder);
								CVM.Orders[nIndex].LongToneSounded = false;
							}
							break;
						case ordStatus.Complete:
							if(!CVM.Orders[nIndex].LongToneSounded)
							{
								CVM.KeyboardManager.LongBeep(CVM.Options.EnableBeepOnComplete);
								CVM.Orders[nIndex].LongToneSounded = true;
							}
							break;
						case ordStatus.Finalized:
							if(!CVM.Orders[nIndex].LongToneSounded)
							{
								CVM.KeyboardManager.LongBeep(CVM.Options.EnableBeepOnComplete);
								CVM.Orders[nIndex].LongToneSounded = true;
							}
							break;
					}
				}
			}
		}
	}
}
