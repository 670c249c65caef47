/*
 * Turns line packets from the drive-through POS terminal into short text messages and pushes them
 * over TCP to a display unit whose address, port and enable switch are read from CVM.Options on
 * every use. Process keeps per-transaction state in the item fields: a start line clears it,
 * quantity, name and amount lines fill it, a total line sends either an item message or a totals
 * message, and an end or cancel line sends its closing message and clears it again. Send and
 * RequestInfo share one socket field through CreateSocket, which connects on demand and waits at
 * most one second. After an error the field is set to null so the next call starts a fresh
 * connection. RequestInfo sends a fixed query and returns the serial-number text found in the
 * reply.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;
using System.Windows.Forms;

namespace TORNEREL
{
    class ClassAccuview
    {
        private bool m_bAccuEnabled
        {
            get
            {
                return CVM.Options.AccuviewEnabled;
            }
        }

        private int m_DriveTerminal
        {
            get
            {
                return CVM.Options.DriveTerminal;
            }
        }

        private IPEndPoint m_AccuEP
        {
            get
            {
                IPEndPoint ep;
                try
                {
                    ep = new IPEndPoint(IPAddress.Parse(m_strAccuIP), m_nAccuPort);
                }
                catch
                {
                    ep = new IPEndPoint(IPAddress.Parse("0.0.0.0"), 0);
                }
                return ep;
            }
        }

        /// <summary>
        /// True while an item is being assembled. Quantity, name and amount lines set it, and it is
        /// cleared once the item message goes out, so it decides whether the next total line
        /// reports an item or only totals.
        /// </summary>
        private bool bReceivingItem;
        private string m_strItemSign;
        private string m_strItemQty;
        private string m_strItemPrice;
        private string m_strItemAmount;
        private string m_strItemName;
        private string m_strItemType;
        private string m_strTax;
        private string m_strTotal;
        /// <summary>
        /// Main-item and modifier counters for the current transaction, reset only by ResetValues.
        /// The modifier count is not restarted when a new main item begins, so it keeps rising
        /// across the whole transaction.
        /// </summary>
        private int m_nItemCount;
        private int m_nModCount;
        /// <summary>
        /// Shared by Send, RequestInfo and CreateSocket; null means there is no usable connection
        /// and the next call has to build one.
        /// </summary>
        private Socket m_Socket = null;

        private string m_strAccuIP
        {
            get
            {
                return CVM.Options.AccuviewIP;
            }
        }

        private int m_nAccuPort
        {
            get
            {
                return CVM.Options.AccuviewPort;
            }
        }

        /// <summary>
        /// No connection is opened here; the first Send or RequestInfo connects.
        /// </summary>
        public ClassAccuview()
        {
            m_Socket = null;
            ResetValues();
        }

        /// <summary>
        /// Runs at construction and after start, end and cancel lines so no item text, totals or
        /// counts carry over into the next transaction.
        /// </summary>
        private void ResetValues()
        {
            bReceivingItem = false;
            m_strItemSign = "";
            m_strItemQty = "";
            m_strItemPrice = "";
            m_strItemAmount = "";
            m_strItemName = "";
            m_strItemType = "";
            m_strTax = "";
            m_strTotal = "";
            m_nItemCount = 0;
            m_nModCount = 0;
        }

        public void Process(byte[] databytes)
        {
            if (!m_bAccuEnabled) return;
            if (m_strAccuIP == "0.0.0.0") return;
            if (m_nAccuPort == 0) return;

            // Only the Sharp_UDP POS type is handled; every other type returns without sending.
            switch (CVM.PosType)
            {
                case posType.Sharp_UDP:
                    //Only monitor drive through terminal
                    if (databytes[2] != m_DriveTerminal) return;

                    //Something is wrong!!
                    if (!(databytes.Length == 44 | databytes.Length == 45 | databytes.Length == 46)) return;

                    // Reached only for packets whose byte 2 equals the configured drive-through
                    // terminal number and whose length is 44, 45 or 46. UP700Data decodes the line
                    // type and fields from it.
                    UP700Data data = new UP700Data(databytes);
                    string strData;

                    switch (data.LineType)
                    {
                        case UP700LineType.StartLine:
                            // Each message is framed between \x01 and \x04. The start message goes
                            // out before the reset, so a transaction left open without an end line
                            // is simply dropped.
                            strData = "\x01" + "SO00" + "\x04";
                            Send(strData);
                            ResetValues();
                            break;
                        case UP700LineType.ItemQtyLine:
                            bReceivingItem = true;
                            m_strItemQty = data.ItemQuantity;
                            m_strItemSign = "";
                            // A non-positive sign prefixes the quantity with "-", so quantity "2"
                            // becomes "-2", which is later padded to " -2".
                            if (!(data.ItemSign == itemSign.Positive))
                            {
                                m_strItemSign = "-";
                            }
                            m_strItemQty = m_strItemSign + m_strItemQty;
                            m_strItemPrice = data.ItemPrice;
                            // A control code of 1 through 7 marks a modifier. Its price and amount
                            // are blanked, so the modifier message carries eight spaces for its
                            // amount, and it counts toward the modifier total instead of the item
                            // total.
                            if (data.ControlCodeByteValue > 0 & data.ControlCodeByteValue < 8)
                            {
                                m_nModCount++;
                                m_strItemType = "Mod";
                                m_strItemPrice = "";
                                m_strItemAmount = "";
                            }
                            else
                            {
                                m_nItemCount++;
                                m_strItemType = "Main";
                            }

                            break;

                        case UP700LineType.ItemNameLine:
                            bReceivingItem = true;
                            m_strItemName = data.ItemDescription.Trim();
                            break;

                        case UP700LineType.ItemAmountLine:
                            bReceivingItem = true;
                            m_strItemAmount = data.ItemAmount;
                            break;

                        case UP700LineType.TaxLine:
                            m_strTax = data.Tax;
                            break;

                        case UP700LineType.TotalLine:
                            m_strTotal = data.Total;

                            // A total line closes whatever item lines came before it; with none
                            // pending it only reports the running tax and total.
                            if (bReceivingItem)
                            {
                                if (m_strItemType == "Main")
                                {
                                    // Fixed-width layout built with PadLeft, which pads but never
                                    // cuts, so longer values push later fields right. Example:
                                    // item 3, quantity "1", amount "4.50", tax "0.36", total
                                    // "4.86" and name "FRIES" give " 3", "  1", "    4.50", "
                                    // 0.36", "     4.86" and then "FRIES".
                                    strData = "\x01" +
                                    "AI" +
                                    m_nItemCount.ToString().PadLeft(2, ' ') +
                                    m_strItemQty.PadLeft(3, ' ') +
                                    m_strItemAmount.PadLeft(8, ' ') +
                                    m_strTax.PadLeft(8, ' ') +
                                    m_strTotal.PadLeft(9, ' ') +
                                    m_strItemName.Trim() +
                                    "\x04";
                                    Send(strData);
                                }
                                else
                                {
                                    // Same layout as the item message, with the two-character
                                    // modifier count after the item count, so a modifier is tied
                                    // to the main item number current at the time.
                                    strData = "\x01" +
                                    "AM" +
                                    m_nItemCount.ToString().PadLeft(2, ' ') +
                                    m_nModCount.ToString().PadLeft(2, ' ') +
                                    m_strItemQty.PadLeft(3, ' ') +
                                    m_strItemAmount.PadLeft(8, ' ') +
                                    m_strTax.PadLeft(8, ' ') +
                                    m_strTotal.PadLeft(9, ' ') +
                                    m_strItemName.Trim() +
                                    "\x04";
                                    Send(strData);
                                }
                                // Cleared so a later total line with no new item lines sends the
                                // totals message instead of repeating this item.
                                bReceivingItem = false;
                            }
                            else
                            {
                                strData = "\x01" +
                                 "TT" +
                                 m_strTax.PadLeft(8, ' ') +
                                 m_strTotal.PadLeft(9, ' ') +
                                 "\x04";
                                Send(strData);
                            }

                            break;

                        case UP700LineType.EndLine:
                            // Send closes the socket after any message starting with this prefix,
                            // so the next transaction opens a new connection.
                            strData = "\x01" +
                             "EO" +
                             m_strTax.PadLeft(8, ' ') +
                             m_strTotal.PadLeft(9, ' ') +
                             "\x04";
                            Send(strData);
                            ResetValues();
                            break;

                        case UP700LineType.Cancelled:
                            // Unlike the end message, Send leaves the socket open after this one.
                            strData = "\x01" + "CO" + "\x04";
                            Send(strData);
                            ResetValues();
                            break;

                    }
                    break;

                default:
                    return;
            }

        }

        /// <summary>
        /// Connects if needed and writes the text with Encoding.Default. Any failure, including a
        /// failed connect, is swallowed and the message is lost; the socket field is set to null so
        /// the next message tries to connect again.
        /// </summary>
        private void Send(string data)
        {
            try
            {
                if (!CreateSocket())
                {
                    throw new Exception("Unable to Connect");
                }

                m_Socket.Send(System.Text.Encoding.Default.GetBytes(data));

                //Close socket if this is the last string in the sequence
                if (data.StartsWith("\x01" + "EO"))
                {
                    m_Socket.Close();
                    m_Socket = null;
                }

            }
            catch
            {
                m_Socket = null;
            }

        }

        public string RequestInfo()
        {
            try
            {
                if (!CreateSocket())
                {
                    throw new Exception("Unable to Connect");
                }
                // Bytes already waiting on the socket are read and thrown away first so they are
                // not parsed as part of the reply.
                int nAvailable = m_Socket.Available;

                if (nAvailable > 0)
                {
                    byte[] junk = new byte[nAvailable];
                    m_Socket.Receive(junk);
                }

                // Fixed five-byte query sent to the unit.
                byte[] by = { 0x02, 0x7E, 0x70, 0x64, 0x03 };
                m_Socket.Send(by);

                int i = 0;

                // Reads the reply one byte at a time and gives each read one second. The loop ends
                // at the first byte that does not arrive in time, leaving i as the count of bytes
                // received, or after 10000 reads.
                Byte[] buffer = new Byte[10000];
                for (int j = 0; j < 10000; j++)
                {
                    i = j;

                    IAsyncResult ar = m_Socket.BeginReceive(buffer, j, 1, SocketFlags.None, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(1000, false)) break;
                }

                string str = System.Text.Encoding.Default.GetString(buffer, 0, i);

                int nLocation1 = str.IndexOf("Version:");
                string ExecBoardVersionPacket = str.Substring(nLocation1, 21).Trim();

                // Takes 25 characters starting at the "Serial No:" label, so the returned text
                // includes the label. If the label is absent or fewer than 25 characters follow
                // it, Substring throws and the catch returns "Not Connected".
                int nLocation2 = str.IndexOf("Serial No:");
                string strSerial = str.Substring(nLocation2, 25).Trim();


                // The connection is closed after a successful query, so the next Send reconnects.
                m_Socket.Close();
                m_Socket = null;

                return strSerial;
            }
            catch
            {
                // Every failure, from connecting to parsing, is reported as the same "Not
                // Connected" text.
                m_Socket = null;
                return "Not Connected";
            }
        }

        /// <summary>
        /// Returns true when the shared socket is connected or a connect attempt completes within
        /// one second. On failure the field is left null and false is returned.
        /// </summary>
        private bool CreateSocket()
        {
            if (m_Socket == null)
            {
                try
                {
                    m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    IAsyncResult ar = m_Socket.BeginConnect(m_AccuEP, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(1000, false))
                    {
                        throw new Exception("No Connection");
                    }

                    return true;
                }
                catch
                {
                    m_Socket = null;
                    return false;
                }
            }
            else
            {
                // A socket that is still connected is reused as it is.
                if (m_Socket.Connected)
                {
                    return true;
                }
                else
                {
                    try
                    {
                        // An existing socket that has lost its connection is reconnected in place;
                        // if that fails it is closed and dropped.
                        IAsyncResult ar = m_Socket.BeginConnect(m_AccuEP, null, null);
                        if (!ar.AsyncWaitHandle.WaitOne(1000, false))
                        {
                            throw new Exception("No Connection");
                        }
                        return true;
                    }
                    catch
                    {
                        m_Socket.Close();
                        m_Socket = null;
                        return false;
                    }
                }
            }
        }
    }
}
