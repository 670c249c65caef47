/*
 * Holds the program's shared helpers: key-to-function lookup tables, hex and byte conversions,
 * packet comparisons that skip chosen offsets, size-capped log files, and a disk queue for utility
 * packets that could not be sent. superTx is the outbound network path. Transmit puts a 64-byte
 * header (destination "IP:port" and packet type) in front of each payload and queues it. A
 * background thread drains that queue over TCP, with retries, and on failure logs the error, drops
 * the device, saves utility packets to disk or fails over to a backup printer.
 * CVMUtility_ReadPacketsFromDisk later replays the saved packets through Transmit, and LogError is
 * the error sink used throughout.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace TORNEREL
{
    /// <summary>
    /// Maps a key, given either as its character text or as its KeyData name, to a KeyFunction
    /// using three parallel arrays that share one index. Because this is a struct, a copy shares
    /// the arrays but keeps its own nCount, so entries added through a copy are not seen by the
    /// original.
    /// </summary>
    public struct KeyMap
    {
        /// <summary>
        /// Entry i of strKeyChar, strKeyData and keyFunc together form one mapping; Add keeps the
        /// three arrays aligned.
        /// </summary>
        private string[] strKeyChar;
        private string[] strKeyData;
        private KeyFunction[] keyFunc;
        /// <summary>
        /// Index of the last filled entry, so -1 means empty; the lookups loop up to and including
        /// it.
        /// </summary>
        private int nCount;

        /// <summary>
        /// Starts empty so that the first Add writes index 0. A KeyMap made without this
        /// constructor has null arrays, so Add and the lookups throw NullReferenceException.
        /// </summary>
        public KeyMap(Int32 nMaxEntries)
        {
            nMaxEntries = 100;
            this.nCount = -1;
            strKeyChar = new string[nMaxEntries];
            strKeyData = new string[nMaxEntries];
            keyFunc = new KeyFunction[nMaxEntries];
        }
        /// <summary>
        /// Has no capacity check; adding past the array length throws IndexOutOfRangeException
        /// after nCount has already been incremented. Duplicate keys are stored, but lookups return
        /// the first one added.
        /// </summary>
        public void Add(string strKeyChar, string strKeyData, KeyFunction keyFunc)
        {
            // Increments the count by one and adds the passed parameters
            // to the end of the arrays.
            nCount++;
            this.strKeyChar[nCount] = strKeyChar;
            this.strKeyData[nCount] = strKeyData;
            this.keyFunc[nCount] = keyFunc;
        }
        /// <summary>
        /// Compares the typed character as a one-character string with strKeyChar, scanning in
        /// insertion order. For example, pressing 'b' matches an entry added with "b" and returns
        /// its function. Returns KeyFunction.Null when no entry matches.
        /// </summary>
        public KeyFunction GetFunction(KeyPressEventArgs e)
        {
            //Cycles through the arrays comparing the passed key to a function
            // to the array of keys to functions and returns the matching function.
            string s = e.KeyChar.ToString();
            for (int nItem = 0; nItem <= nCount; nItem++)
            {
                if (strKeyChar[nItem] == s)
                {
                    return keyFunc[nItem];
                }
            }
            return KeyFunction.Null;
        }
        public KeyFunction GetFunction(KeyEventArgs e)
        {
            //Cycles through the arrays comparing the passed key to a function
            // to the array of keys to functions and returns the matching function.
            // The maps hold the .NET Framework names; Mono names Keys.Return (= Keys.Enter) "Enter".
            string s = e.KeyData.ToString().Replace("Enter", "Return");
            // Matches the full KeyData text, which includes any modifier names, so an entry must
            // hold the exact text for that key combination to match.
            for (int nItem = 0; nItem <= nCount; nItem++)
            {
                if (strKeyData[nItem] == s)
                {
                    return keyFunc[nItem];
                }
            }
            return KeyFunction.Null;
        }
    }
    /// <summary>
    /// Translates a key number into one of two functions, one for the normal state and one for the
    /// shifted state, using parallel arrays in the same style as KeyMap.
    /// </summary>
    public struct KeyOverlay
    {
        private KeyFunction[] keyNumber;
        private KeyFunction[] keyFunc;
        private KeyFunction[] keyFuncShift;
        private int nCount;

        /// <summary>
        /// Unlike KeyMap, the arrays are sized by the nMaxEntries argument.
        /// </summary>
        public KeyOverlay(Int32 nMaxEntries)
        {
            this.nCount = -1;
            keyNumber = new KeyFunction[nMaxEntries];
            keyFunc = new KeyFunction[nMaxEntries];
            keyFuncShift = new KeyFunction[nMaxEntries];
        }
        public void Add(KeyFunction keyNum, KeyFunction keyFunc, KeyFunction keyFuncShift)
        {
            // Increments the count by one and adds the passed parameters
            // to the end of the arrays.
            nCount++;
            this.keyNumber[nCount] = keyNum;
            this.keyFunc[nCount] = keyFunc;
            this.keyFuncShift[nCount] = keyFuncShift;
        }
        /// <summary>
        /// Returns the first entry whose key number matches. With bLowerShift true it returns the
        /// shifted function, otherwise the normal one; with no match it returns KeyFunction.Null.
        /// </summary>
        public KeyFunction GetFunctionFromKeyNumber(KeyFunction keyNum, bool bLowerShift)
        {
            //Cycles through the arrays comparing the passed key to a function
            // to the array of keys to functions and returns the matching function.
            for (int nItem = 0; nItem <= nCount; nItem++)
            {
                if (keyNumber[nItem] == keyNum)
                {
                    // see if we need to use the lower or upper shifted value
                    if (bLowerShift)
                    {
                        return keyFuncShift[nItem];
                    }
                    else
                    {
                        return keyFunc[nItem];
                    }
                }
            }
            return KeyFunction.Null;
        }
    }
    /// <summary>
    /// Static helpers shared across the program; the two mutexes serialise access to the files
    /// these helpers write.
    /// </summary>
    class SharedSubs
    {
        /// <summary>
        /// Guards UtilData.dat so that saving a packet and reading and deleting the file never
        /// overlap.
        /// </summary>
        private static Mutex UtilDataMutex = new Mutex(false);
        /// <summary>
        /// Guards every append done through WriteTextToFile, which covers both ErrorLog.txt and
        /// RawData.txt.
        /// </summary>
        private static Mutex MutexFileLock = new Mutex(false);

        /// <summary>
        /// Formats as uppercase hex with no padding, e.g. 255 gives "FF"; a negative value gives
        /// all 16 two's-complement digits, e.g. -1 gives "FFFFFFFFFFFFFFFF".
        /// </summary>
        public static string LongToHexString(long _Long)
        {
            return _Long.ToString("X");
        }
        /// <summary>
        /// Parses hex text with no prefix, e.g. "FF" gives 255. Invalid text throws
        /// FormatException.
        /// </summary>
        public static long HexStringToLong(string _Hex)
        {
            return long.Parse(_Hex, System.Globalization.NumberStyles.HexNumber);
        }
        /// <summary>
        /// Reads two hex characters per byte, e.g. "0A1B" gives {0x0A, 0x1B}. An odd-length string
        /// makes the last Substring run past the end and throw. The printer status check in superTx
        /// uses this to turn configured hex strings into bytes.
        /// </summary>
        public static byte[] HexStringToByteArray(string strStringToConvert)
        {
            byte[] abyte = new byte[strStringToConvert.Length / 2];
            for (int nIndex = 0, n = 0; nIndex < strStringToConvert.Length; nIndex += 2, n++)
            {
                string sp = strStringToConvert.Substring(nIndex, 2);
                abyte[n] = System.Convert.ToByte(sp, 16);
            }
            return abyte;
        }
        /// <summary>
        /// Decodes the bytes as text with Encoding.Default, the same decoding used elsewhere to
        /// carry binary data inside strings.
        /// </summary>
        public static string ByteArrayToHexString(byte[] abytBytesToConvert)
        {
            return (System.Text.Encoding.Default.GetString(abytBytesToConvert, 0, abytBytesToConvert.Length));
        }
        public static string NonPrintableString_To_ReadableHexString(string strNonPrintable)
        {
            string strReadableHex = "";
            for (int nIndex = 0; nIndex < strNonPrintable.Length; nIndex++)
            {
                // Takes the character code of each character and appends it as hex with no
                // padding, so 'A' (65) gives "41" and a line feed (10) gives just "A".
                int nValue = System.Convert.ToChar(strNonPrintable.Substring(nIndex, 1));
                strReadableHex = strReadableHex + nValue.ToString("X");
            }
            return strReadableHex;
        }
        public static string ReadableHexString_To_NonPrintableString(string strReadable)
        {
            string strNonPrintable = "";
            // Any odd-length input returns an empty string at once.
            if ((strReadable.Length % 2) != 0)
                return strNonPrintable;
            
            for (int nIndex = 0; nIndex < strReadable.Length; nIndex += 2)
            {
                // Each two-character pair becomes one character code, e.g. "4142" gives "AB".
                // Non-hex text throws FormatException.
                int nValue = int.Parse(strReadable.Substring(nIndex, 2), System.Globalization.NumberStyles.HexNumber);
                strNonPrintable = strNonPrintable += System.Convert.ToChar(nValue);
            }
            return strNonPrintable;
        }


        /// <summary>
        /// Two null arrays are equal, a null and a non-null array are not, and otherwise arrays are
        /// equal only when they have the same length and every byte matches.
        /// </summary>
        public static bool CompareByteArrays(byte[] data1, byte[] data2)
        {
            if ((data1 == null) && (data2 == null))
                return true;

            if (((data1 == null) && (data2 != null)) ||
                ((data1 != null) && (data2 == null)))
                return false;

            if (data1.Length != data2.Length)
                return false;

            for (int i = 0; i < data1.Length; i++)
            {
                if (data1[i] != data2[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Same rules as CompareByteArrays, except that differences at offsets 101, 146, 147 and
        /// 148 are ignored. For example, two packets that differ only in byte 148 count as equal.
        /// </summary>
        public static bool CompareByteArrays_ExcludingSeqNumber(byte[] data1, byte[] data2)
        {
            if ((data1 == null) && (data2 == null))
                return true;

            if (((data1 == null) && (data2 != null)) ||
                ((data1 != null) && (data2 == null)))
                return false;

            if (data1.Length != data2.Length)
                return false;

            for (int i = 0; i < data1.Length; i++)
            {
                if (data1[i] != data2[i])
                {

                    // A difference is excused only at these listed offsets; a difference anywhere
                    // else returns false at once.
                    if (i == 101) continue;    //Manifest seq number
                    if (i == 146) continue;    //PMR status
                    if (i == 147) continue;    //Job Num
                    if (i == 148) continue;    //Seq Num

                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same null and length rules as CompareByteArrays, but ignores differences at offsets 13
        /// through 26, 101, 126 and 127, and 146 through 148.
        /// </summary>
        public static bool CompareByteArrays_TTLVLineNumber(byte[] data1, byte[] data2)
        {
            if ((data1 == null) && (data2 == null))
                return true;

            if (((data1 == null) && (data2 != null)) ||
                ((data1 != null) && (data2 == null)))
                return false;

            if (data1.Length != data2.Length)
                return false;

            for (int i = 0; i < data1.Length; i++)
            {
                // Each offset checked below skips only its own mismatch, so the loop continues
                // with the next byte.
                if (data1[i] != data2[i])
                {

                    //Start of packet
                    if (i == 13) continue;
                    if (i == 14) continue;
                    if (i == 15) continue;
                    if (i == 16) continue;
                    if (i == 17) continue;
                    if (i == 18) continue;
                    if (i == 19) continue;
                    if (i == 20) continue;
                    if (i == 21) continue;
                    if (i == 22) continue;
                    if (i == 23) continue;
                    if (i == 24) continue;
                    if (i == 25) continue;
                    if (i == 26) continue;

                    //Manifest seq number
                    if (i == 101) continue;   

                    //UBE
                    if (i == 126) continue;  
                    if (i == 127) continue;    

                    //PMR
                    if (i == 146) continue;  
                    if (i == 147) continue;    
                    if (i == 148) continue;    



                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same null and length rules as CompareByteArrays, but ignores differences at offsets 14
        /// through 17.
        /// </summary>
        public static bool CompareByteArrays_TELBEVEX_OrderPacket(byte[] data1, byte[] data2)
        {
            if ((data1 == null) && (data2 == null))
                return true;

            if (((data1 == null) && (data2 != null)) ||
                ((data1 != null) && (data2 == null)))
                return false;

            if (data1.Length != data2.Length)
                return false;

            for (int i = 0; i < data1.Length; i++)
            {
                if (data1[i] != data2[i])
                {

                    if (i == 14) continue;    //Job Num
                    if (i == 15) continue;    //Seq Num
                    if (i == 16) continue;    //Job Num
                    if (i == 17) continue;    //Seq Num

                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Appends one record to UtilData.dat as three length-prefixed strings: timestamp, packet
        /// type, and the payload decoded with Encoding.Default. CVMUtility_ReadPacketsFromDisk
        /// reads records in exactly this layout. Returns false and logs if anything throws.
        /// </summary>
        public static bool CVMUtility_SavePacketToDisk(string packetType, byte[] bytesToStore)
        {
            // Taken before the try and released after the catch, so the mutex is freed whether or
            // not the write fails.
            UtilDataMutex.WaitOne();
            bool bReturn = true;

            try
            {
                string sFileLoc = CVM.Options.AppPath + @"\" + @"UtilData.dat";
                FileInfo fiUtilData = new System.IO.FileInfo(sFileLoc);

                // Once the file passes 1,000,000 bytes it is deleted, and this record starts a new
                // file; any earlier unsent packets are lost.
                if ((fiUtilData.Exists) && (fiUtilData.Length > 1000000))
                    File.Delete(sFileLoc);

                // Append mode creates the file if it does not exist and positions the stream at
                // its end.
                FileStream fs = new System.IO.FileStream(sFileLoc, System.IO.FileMode.Append);

                BinaryWriter binWrite = new System.IO.BinaryWriter(fs);

                binWrite.Write(CVM.ConvertDateToString(DateTime.Now));

                binWrite.Write(packetType);

                // Stores the bytes as a string, and the reader turns them back into bytes with
                // Encoding.Default.GetBytes.
                binWrite.Write(Encoding.Default.GetString(bytesToStore, 0, bytesToStore.Length));

                binWrite.Flush();
                binWrite.Close();

                fs.Close();
            }
            catch (System.Exception ex)
            {
                bReturn = false;
                LogError("Error Saving to UtilData.dat - " + ex.ToString());
            }
            UtilDataMutex.ReleaseMutex();

            return bReturn;
        }

        /// <summary>
        /// Replays queued utility packets. It counts the records in UtilData.dat, reads them all,
        /// and deletes the file, all under UtilDataMutex. Then, with the mutex released, it
        /// transmits each packet or saves it again if its destination is still not connected.
        /// Packets saved again go into a new file, so this call does not read them a second time.
        /// </summary>
        public static bool CVMUtility_ReadPacketsFromDisk()
        {
            bool bReturn = true;
            bool bMutexHeld = false;
            FileStream fs = null;
            string sFileLoc = CVM.Options.AppPath + @"\" + @"UtilData.dat";

            try
            {
                if (System.IO.File.Exists(sFileLoc))
                {
                    // Set immediately after the wait, so the catch block knows whether it must
                    // take the mutex itself before deleting the file.
                    UtilDataMutex.WaitOne();            //Stop anything else from writing to the file while we process it...
                    bMutexHeld = true;
                    fs = new System.IO.FileStream(sFileLoc, System.IO.FileMode.Open);

   
                    BinaryReader binread = new System.IO.BinaryReader(fs);
                    fs.Position = 0;
                    int nNumPackets = 0;

                    // First pass: each record is three strings (timestamp, type, payload), so
                    // reading three strings steps over one record. The record count sizes the
                    // arrays used below.
                    while (fs.Position < fs.Length)
                    {
                        binread.ReadString();
                        binread.ReadString();
                        binread.ReadString();
                        nNumPackets++;
                    }

                    // Second pass from the start: the timestamp is skipped, and type and payload
                    // are kept.
                    fs.Position = 0;
                    string[] sType = new string[nNumPackets];
                    string[] sData = new string[nNumPackets];

                    for (int nPacket = 0; nPacket < nNumPackets; nPacket++)
                    {
                        binread.ReadString();
                        sType[nPacket] = binread.ReadString();
                        sData[nPacket] = binread.ReadString();
                    }

                    binread.Close();

                    fs.Close();
                    // The file is deleted before anything is sent, so a packet that cannot be sent
                    // survives only if it is saved again below.
                    File.Delete(sFileLoc);

                    // Released before sending, because CVMUtility_SavePacketToDisk waits on the
                    // same mutex.
                    UtilDataMutex.ReleaseMutex();
                    bMutexHeld = false;

                    for (int nPacket = 0; nPacket < nNumPackets; nPacket++)
                    {
                        // Turns the stored string back into bytes with the same Encoding.Default
                        // used when saving.
                        byte[] bytesToSend = Encoding.Default.GetBytes(sData[nPacket]);

                        switch (sType[nPacket])
                        {
                            case "Timing_ItemBumped":
                            case "Timing_ItemFired":
                            case "Timing_OrderFired":
                            case "Timing_OrderBumped":
                                // Timing packets go to the active server. If the server is not
                                // connected, the packet is written back to disk for a later
                                // replay.
                                if (CVM.DetectCVMs.ActiveServerConnected)
                                    superTx.Transmit(CVM.DetectCVMs.ActiveServerIP, CONSTANT.PORT_CVMUTILITY, sType[nPacket], bytesToSend);
                                else
                                    CVMUtility_SavePacketToDisk(sType[nPacket], bytesToSend);
                                break;

                            case "ItemBumpedToCVMUtility":
                            case "OrderBumpedToCVMUtility":
                                // Bumped-to-utility packets go to the main utility device, or back
                                // to disk when it is not connected.
                                if (CVM.DetectCVMs.MainUtility.Connected)
                                    superTx.Transmit(CVM.DetectCVMs.MainUtility.IP, CONSTANT.PORT_CVMUTILITY, sType[nPacket], bytesToSend);
                                else
                                    CVMUtility_SavePacketToDisk(sType[nPacket], bytesToSend);  //Still can't send, put it back...
                                break;

                            // Any other stored type is dropped, because the file has already been
                            // deleted.
                            default:
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // On any error the file is deleted so that an unreadable file is not replayed
                // again. Whatever was read before the error is not sent.
                bReturn = false;
                if (fs != null) fs.Close();
                // Takes the mutex only if it is not already held, so that the finally below
                // releases it exactly once in either case.
                if (!bMutexHeld) UtilDataMutex.WaitOne();
                try
                {
                    File.Delete(sFileLoc);
                }
                finally
                {
                    UtilDataMutex.ReleaseMutex();
                }
                LogError("Error Reading from UtilData.dat - " + ex.ToString());
            }
            return bReturn;
        }

        /// <summary>
        /// Sends the whole of RawData.txt from the program folder to the given address as a
        /// "CVMRawData" packet. If the file is absent the payload is null, and Transmit sends it as
        /// an empty payload.
        /// </summary>
        public static bool SendRawDataToCVMUtility(string ReturnToThisIP)
        {
            bool bRet = true;

            string sFileLoc = CVM.Options.AppPath + @"\" + @"RawData.txt";

            try
            {
                byte[] bytesToSend = null;

                if (System.IO.File.Exists(sFileLoc))
                {
                    System.IO.FileStream fs = new System.IO.FileStream(sFileLoc, System.IO.FileMode.Open);
                    BinaryReader binread = new BinaryReader(fs);
                    fs.Position = 0;
                    // Reads the entire file into one array; the cast limits this to files under 2
                    // GB.
                    bytesToSend = binread.ReadBytes((int)fs.Length);
                    binread.Close();
                    fs.Close();
                }
                // Only queues the packet, so a true result means the file was read, not that it
                // was delivered.
                TORNEREL.superTx.Transmit(ReturnToThisIP, CONSTANT.PORT_CVMUTILITY, "CVMRawData", bytesToSend);
            }
            catch (System.Exception ex)
            {
                bRet = false;
                TORNEREL.SharedSubs.LogError("Error reading/sending RawData.txt - " + ex.ToString());
            }
            return bRet;
        }


        /// <summary>
        /// Same as SendRawDataToCVMUtility, but for ErrorLog.txt with the packet type
        /// "CVMErrorLog".
        /// </summary>
        public static bool SendErrorLogToCVMUtility(string ReturnToThisIP)
        {
            bool bRet = true;

            string sFileLoc = CVM.Options.AppPath + @"\" + @"ErrorLog.txt";

            try
            {
                byte[] bytesToSend = null;

                if (System.IO.File.Exists(sFileLoc))
                {
                    System.IO.FileStream fs = new System.IO.FileStream(sFileLoc, System.IO.FileMode.Open);
                    BinaryReader binread = new BinaryReader(fs);
                    fs.Position = 0;
                    bytesToSend = binread.ReadBytes((int)fs.Length);
                    binread.Close();
                    fs.Close();
                }
                TORNEREL.superTx.Transmit(ReturnToThisIP, CONSTANT.PORT_CVMUTILITY, "CVMErrorLog", bytesToSend);
            }
            catch (System.Exception ex)
            {
                bRet = false;
                TORNEREL.SharedSubs.LogError("Error reading/sending ErrorLog.txt - " + ex.ToString());
            }
            return bRet;
        }


        /// <summary>
        /// Appends a timestamped line to ErrorLog.txt. On Windows CE it writes to the thumb-drive
        /// path when that folder exists, and otherwise to the program folder. The result is
        /// WriteTextToFile's success flag.
        /// </summary>
        public static bool LogError(string stringData)
        {
            string sPath = CVM.Options.AppPath;

            // The platform check applies only on CE; on other platforms the log always goes to the
            // program folder.
            if (API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE)
            {
                if (System.IO.Directory.Exists(CVM.Options.CEThumbDrivePath))
                {
                    //This device has a thumb-drive attached...Write the error log to the thumb-drive
                    sPath = CVM.Options.CEThumbDrivePath;
                }
                else
                {
                    //Unable to find a thumb-drive...Write the log to the prgram folder...
                }
            }
            // The timestamp uses DateTime.ToString with the current culture's format, followed by
            // a space and the message.
            return WriteTextToFile(sPath, "ErrorLog.txt", (System.DateTime.Now).ToString() + " " +  stringData);
        }

        /// <summary>
        /// Appends the data to RawData.txt with no timestamp and no line break, choosing the folder
        /// the same way as LogError.
        /// </summary>
        public static bool LogRawData(string stringData)
        {
            string sPath = CVM.Options.AppPath;

            if (API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE)
            {
                if (System.IO.Directory.Exists(CVM.Options.CEThumbDrivePath))
                {
                    //This device has a thumb-drive attached.  Write the data log to the thumb-drive
                    sPath = CVM.Options.CEThumbDrivePath;
                }
                else
                {
                    //Unable to find a thumb-drive...Write the log to the prgram folder...
                }
            }

            return WriteTextToFile(sPath, "RawData.txt", stringData);
        }

        /// <summary>
        /// Builds a log-friendly view of a packet that starts at offset. Text fields are decoded
        /// with Encoding.Default, and the single bytes or byte pairs between them are shown in hex
        /// in parentheses. An unknown type gives an empty string, and any exception, such as a
        /// buffer too short for the fixed field lengths, also returns "".
        /// </summary>
        public static string GetHumanReadableString(byte[] byteData, int offset, int nPacketSize, string strPacketType)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                switch (strPacketType)
                {
                    case "CVMIMD":                  //IMD345 Packets...
                        // Field layout: bytes 0 to 100 as text, byte 101 in hex, bytes 102 to 125
                        // as text, bytes 126 and 127 in hex, and bytes 128 to 142 as text.
                        sb.Append(System.Text.Encoding.Default.GetString(byteData, offset, 101));
                        // BitConverter.ToString gives hex pairs joined by dashes, e.g. bytes 0x01
                        // and 0x2A give "01-2A", so this part appears as " (01-2A) ".
                        sb.Append(" (" + BitConverter.ToString(byteData, offset + 101, 1) + ") ");
                        sb.Append(System.Text.Encoding.Default.GetString(byteData, offset + 102, 24));
                        sb.Append(" (" + BitConverter.ToString(byteData, offset + 126, 2) + ") ");
                        sb.Append(System.Text.Encoding.Default.GetString(byteData, offset + 128, 15));
                        // The packet size picks the tail: 6 more text bytes from offset 143 for
                        // one packet length, 357 for the other, and no tail for any other size.
                        if (nPacketSize == CONSTANT.PACKET_LENGTH_MD2005_CVM001)     //Beverage0 Packet...
                            sb.Append(System.Text.Encoding.Default.GetString(byteData, offset + 143, 6));
                        if (nPacketSize == CONSTANT.PACKET_LENGTH_HYBRID_CVM002)     //Sauce packet...
                            sb.Append(System.Text.Encoding.Default.GetString(byteData, offset + 143, 357));
                            break;
                    case "CVM001":                  //TELBEVEX Packets...
                        sb.Append(System.Text.Encoding.Default.GetString(byteData, offset, 101));
                        sb.Append(" (" + BitConverter.ToString(byteData, offset + 101, 1) + ") ");
                        sb.Append(System.Text.Encoding.Default.GetString(byteData, offset + 102, 24));
                        sb.Append(" (" + BitConverter.ToString(byteData, offset + 126, 2) + ") ");
                        sb.Append(System.Text.Encoding.Default.GetString(byteData, offset + 128, 15));
                        if (nPacketSize == CONSTANT.PACKET_LENGTH_MD2005_CVM001)     //Beverage0 Packet...
                            sb.Append(System.Text.Encoding.Default.GetString(byteData, offset + 143, 6));
                        if (nPacketSize == CONSTANT.PACKET_LENGTH_HYBRID_CVM002)     //Sauce packet...
                            sb.Append(System.Text.Encoding.Default.GetString(byteData, offset + 143, 357));
                        break;
                    case "CVMHYB":                  //TELBEVEX Packets...
                        sb.Append(System.Text.Encoding.Default.GetString(byteData, offset, 101));
                        sb.Append(" (" + BitConverter.ToString(byteData, offset + 101, 1) + ") ");
                        sb.Append(System.Text.Encoding.Default.GetString(byteData, offset + 102, 24));
                        sb.Append(" (" + BitConverter.ToString(byteData, offset + 126, 2) + ") ");
                        sb.Append(System.Text.Encoding.Default.GetString(byteData, offset + 128, 15));
                        if (nPacketSize == CONSTANT.PACKET_LENGTH_MD2005_CVM001)     //Beverage0 Packet...
                            sb.Append(System.Text.Encoding.Default.GetString(byteData, offset + 143, 6));
                        if (nPacketSize == CONSTANT.PACKET_LENGTH_HYBRID_CVM002)     //Sauce packet...
                            sb.Append(System.Text.Encoding.Default.GetString(byteData, offset + 143, 357));
                        break;
                    // Layout: bytes 0 to 29 as text, byte 30 in hex, then text for the rest of
                    // nPacketSize. A packet shorter than 31 bytes throws, so the result is "".
                    case "GEN001":                  //Dispatch packets...
                        sb.Append(System.Text.Encoding.Default.GetString(byteData, offset, 30));
                        sb.Append(" (" + BitConverter.ToString(byteData, offset + 30, 1) + ") ");
                        sb.Append(System.Text.Encoding.Default.GetString(byteData, offset + 31, nPacketSize - 31));
                        break;
                    default:
                        break;
                }
                return sb.ToString();
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Shows a 21-byte text header followed by 26-byte entries. The offset argument is
        /// overwritten with 0 and nPacketSize is not read, so the whole array is always decoded.
        /// For each entry the first byte is skipped, bytes 1 and 2 are shown in hex, then 3 and 20
        /// bytes follow as text.
        /// </summary>
        public static string GetHumanReadableStringOf_PACKET_TYPE_TIMING_ITEM_BUMPED_FIRED_DISCOVERY(byte[] byteData, int offset, int nPacketSize)
        {
            try
            {
                offset = 0;
                StringBuilder sb = new StringBuilder();
                sb.Append(System.Text.Encoding.Default.GetString(byteData, offset, 21));


                // Worked example: the first entry starts at 21, so hex is read from bytes 22 and
                // 23 and text from 24 to 46, and the next entry starts at 47. An incomplete last
                // entry throws, which returns "".
                int nEntrySize = 26;
                for (int nIndex = 21; nIndex < byteData.Length; nIndex += nEntrySize)
                {
                    sb.Append(" (" + BitConverter.ToString(byteData, nIndex+1, 2) + ") ");
                    sb.Append(System.Text.Encoding.Default.GetString(byteData, nIndex+3, 3));
                    sb.Append(System.Text.Encoding.Default.GetString(byteData, nIndex + 6, 20));
                }
                return sb.ToString();
            }
            catch
            {
            }
            return "";
        }


        /// <summary>
        /// Appends data to filepath\filename under MutexFileLock, creating the folder if needed and
        /// deleting the file first once it exceeds the size cap. Returns false on any exception,
        /// and the mutex is released in every case.
        /// </summary>
        static private bool WriteTextToFile(string filepath, string filename, string data)
        {
            MutexFileLock.WaitOne();
            bool bRet = true;
            try
            {
                // CreateDirectory also creates any missing parent folders, so a thumb-drive path
                // that is several levels deep works.
                if (!System.IO.Directory.Exists(filepath))
                {
                    System.IO.Directory.CreateDirectory(filepath);
                }
                string sFileLoc = filepath + @"\" + filename;
                FileInfo fiFile = new System.IO.FileInfo(sFileLoc);

                if (fiFile.Exists)
                {
                    int nMaxSize = 10000000;  //Start clearing out when the file reaches 10-megabytes.  We don't need a lot of spare diskspace on the CE devices...
                    if (API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE)
                        nMaxSize = 3000000;
                    // The cap is 10,000,000 bytes, or 3,000,000 on Windows CE. Over the cap the
                    // whole file is deleted, not trimmed, and the new data starts a fresh file.
                    if (fiFile.Length > nMaxSize)
                    {
                        File.Delete(sFileLoc);
                    }
                }

                StreamWriter sw = System.IO.File.AppendText(sFileLoc);

                // The choice between a line break and none depends only on the file name, so any
                // other file name gets data appended with no line break.
                if (filename == "ErrorLog.txt")                 //Each error entry on its own line for readability..
                    sw.WriteLine((data));
                else
                    sw.Write((data));                           //All rawdata goes together with no line-feeds..
                
                sw.Flush();
                sw.Close();
            }
            catch
            {
                bRet = false;
            }
            MutexFileLock.ReleaseMutex();
            return bRet;
        }

    }

    /// <summary>
    /// Outbound network sender. Transmit queues header-prefixed packets on the static
    /// NetworkOutQueue, and one background thread started by Start sends them over TCP. All state
    /// is static, so every instance shares one queue and one thread.
    /// </summary>
    public class superTx
    {
        /// <summary>
        /// Set by Interrupt and polled by the thread once per pass; the thread ends after finishing
        /// its current pass.
        /// </summary>
        private static bool m_bInterrupt;
        /// <summary>
        /// Set true by the thread itself when it begins and false when it exits, and exposed
        /// through ThreadRunning.
        /// </summary>
        private static bool m_bThreadRunning;

        /// <summary>
        /// Non-generic queue of byte arrays, each laid out as 32 bytes of "IP:port", 32 bytes of
        /// packet type, then the payload. Every access locks SyncRoot.
        /// </summary>
        public static System.Collections.Queue NetworkOutQueue = new System.Collections.Queue();

        //*******************************************************************************************************
        //* Public functions follow
        //********************************************************************************************************
        public superTx()
        {
            // Resets the shared static flags, which affects every instance.
            m_bInterrupt = false;
            m_bThreadRunning = false;
        }
        public static bool ThreadRunning
        {
            get
            {
                return m_bThreadRunning;
            }
        }
        /// <summary>
        /// Does nothing if the thread reports itself running. The flag is set only once the new
        /// thread starts executing.
        /// </summary>
        public void Start()
        {
            {
                if (!m_bThreadRunning)
                {
                    System.Threading.ThreadStart ts = new System.Threading.ThreadStart(TransmissionThread);
                    System.Threading.Thread t = new System.Threading.Thread(ts);

                    t.Start();
                }
            }
        }
        /// <summary>
        /// Only requests a stop; any packets still queued stay in NetworkOutQueue.
        /// </summary>
        public void Interrupt()
        {
            if (m_bThreadRunning)
            {
                m_bInterrupt = true;
            }
        }
        /// <summary>
        /// Loop body, repeated every 500 ms until interrupted. It first forwards any pending UDP
        /// items, then sends the number of packets that were queued at the start of this pass. Each
        /// packet gets up to three connect-and-send attempts, 1 s apart, each with a 3 s connect
        /// timeout.
        /// </summary>
        private static void TransmissionThread()
        {
            //Continuously looks for data added to the NetworkOutQueue and sends them out onto the network.
            int nNumRetrys = 3;
            int nMilliSecondDelayBeforeRetry = 1000;
            int nMilliSecondConnectionTimeOut = 3000;
            int nTransmissionCount = 0;

            // Marks the thread as running from inside the thread, which is what Start and
            // Interrupt check.
            m_bThreadRunning = true;
            while (m_bInterrupt == false)
            {
                //Send out all the fast updates...
                if ((sharpUDPCom.ThreadRunning) && (CVM.SharpUDPCom.UDPForwardQueue.Count > 0))
                {
                    //The order slip items numbers arrive faster than we shoot them out to the other CVM's (TELBEVEX)
                    //So, in order to keep from building-up a massive queue in CVM002, we are going to dequeueu them all fro mthe
                    //sharpUDPCom queue, and pack them all into a single packet for forwarding.  Then, all we have to do is shoot out one large packet.
                    int nNumPackets = CVM.SharpUDPCom.UDPForwardQueue.Count;
                    // Each forwarded item takes a fixed 50-byte slot, so for example 4 queued
                    // items become one 200-byte buffer.
                    byte[] bytBuffer = new byte[nNumPackets * 50];

                    // Dequeues only the count read above; items that arrive meanwhile wait for the
                    // next pass.
                    lock (CVM.SharpUDPCom.UDPForwardQueue)
                    {
                        for (int nIndex = 0; nIndex < nNumPackets; nIndex++)
                        {
                            byte[] bytes = (byte[])CVM.SharpUDPCom.UDPForwardQueue.Dequeue();
                            // Copies exactly 50 bytes from each item, so each item must be at
                            // least 50 bytes long.
                            Buffer.BlockCopy(bytes, 0, bytBuffer, nIndex * 50, 50);
                        }
                    }
                    // Sends the combined buffer to connected devices in slots 1 to 5; slot 0 is
                    // never sent to here.
                    for (int nIndex = 1; nIndex < 6; nIndex++)
                    {
                        if (CVM.DetectCVMs.ConnectedDevices[nIndex].Connected)
                        {
                            Transmit(CVM.DetectCVMs.ConnectedDevices[nIndex].IP, CONSTANT.PORT_CVMDEVICE, "SharpUP700", bytBuffer);
                        }
                    }
                }

                //Send out all the networked packets...
                lock (NetworkOutQueue.SyncRoot)
                {
                    // Takes a snapshot of the count, so packets queued during sending, including
                    // failover packets added below, are sent on a later pass.
                    nTransmissionCount = NetworkOutQueue.Count;
                }
                while (nTransmissionCount > 0)
                {
                    byte[] bytData;
                    lock (NetworkOutQueue.SyncRoot)
                    {
                        bytData = (byte[])NetworkOutQueue.Dequeue();
                    }
                    nTransmissionCount--;

                    //We embed the IP/Port in the buffer when PushIntoNetworkOutQueue is called...
                    string sIPPort = Encoding.Default.GetString(bytData, 0, 32).TrimEnd();
                    string strDestinationIP = sIPPort.Substring(0, sIPPort.IndexOf(":"));
                    int nDestinationPort = System.Convert.ToInt32(sIPPort.Substring(sIPPort.IndexOf(":") + 1));
                    // Bytes 32 to 63 hold the packet type with trailing spaces, and the trim
                    // removes them.
                    string strPacketType = Encoding.Default.GetString(bytData, 32, 32).TrimEnd();

                    //Send each packet with a couple retries...
                    int nRetry = 0;
                    System.Net.Sockets.Socket s = null;

                    // nRetry counts failed attempts. Success sets it above the limit to leave the
                    // loop, and the skip case below jumps it past the limit.
                    while (nRetry < nNumRetrys)
                    {
                        try
                        {
                            // A new TCP socket is created for every attempt and closed after the
                            // send or in the catch.
                            s = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                            System.Net.IPEndPoint ipep = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(strDestinationIP), nDestinationPort);

                            //Connect the socket using our time-out... +++++++++++++++++
                            IAsyncResult asyncResult = s.BeginConnect(ipep, null, null);
                            // Waits up to the 3 s timeout for the connection. If the wait fails,
                            // the socket stays unconnected, and the later Send throws, which leads
                            // to the catch.
                            bool success = asyncResult.AsyncWaitHandle.WaitOne(nMilliSecondConnectionTimeOut, false);

                            if (!success)
                            {
                                if (Custom.NorveNor & (strPacketType == "OrderBumpedTo3rdParty"))   //These are sent very quickly, so every order bump was tripping a 1-2 second thread brake
                                {
                                    // Raising nRetry to 4 means the exception that follows uses up
                                    // the retries at once (4 becomes 5, which is not below 3). The
                                    // packet is therefore logged and dropped without the 1 s retry
                                    // waits.
                                    nRetry += 4;             //Simply skip forwarding this packet...
                                }
                                if (Custom.NorveNor & (strPacketType == "SpanDetect"))              //Same thing for the SpanDetect packet...
                                {
                                    nRetry += 4;             //Simply skip forwarding this packet...
                                }
                            }
                            // Before printing, sends the configured status inquiry and waits for a
                            // reply. A missing or unexpected reply throws, which counts as a
                            // failed attempt and can lead to printer failover.
                            if ((strPacketType == "NetworkPrinter") && (CVM.Options.NetworkPrinter_StatusInquiry.Length > 0))  //Check the printer status...
                            {
                                byte[] bytStatusInquiry = TORNEREL.SharedSubs.HexStringToByteArray(CVM.Options.NetworkPrinter_StatusInquiry);
                                s.Send(bytStatusInquiry, 0, bytStatusInquiry.Length, System.Net.Sockets.SocketFlags.None);

                                int nWait = 0;
                                // Polls once per second; after the sixth empty poll (about 6 s) it
                                // throws "not responding".
                                while (s.Available == 0)
                                {
                                    nWait++;
                                    System.Threading.Thread.Sleep(1000);
                                    if (nWait > 5)      //If the printer doesn't respond to our status inquiry, throw an exception to trigger a failover...
                                        throw new Exception("Network Printer not responding - " + strDestinationIP);
                                }
                                byte[] bytes = new byte[s.Available];
                                s.Receive(bytes, 0, s.Available, System.Net.Sockets.SocketFlags.None);

                                byte[] bytExpectedHex = TORNEREL.SharedSubs.HexStringToByteArray(CVM.Options.NetworkPrinter_StatusReady);

                                // The printer reply must match the configured ready bytes exactly,
                                // compared as Encoding.Default text.
                                if (Encoding.Default.GetString(bytes, 0, bytes.Length) != Encoding.Default.GetString(bytExpectedHex, 0, bytExpectedHex.Length))
                                {
                                    throw new Exception("Network Printer not ready - " + strDestinationIP);
                                }
                            }

                            // Most types send the full buffer including the 64-byte header; only
                            // NetworkPrinter strips the header.
                            switch(strPacketType)
                            {
                                case "CVMIMD":
                                case "CVM001":
                                case "CVMHYB":
                                    // These three types are not sent to port 9100, but they still
                                    // count as sent and the loop exits.
                                    if (nDestinationPort != 9100)     //This is a general message (BPDU...) not necessarily an order ticket..if destined for printer port, don't send  
                                        s.Send(bytData, 0, bytData.Length, System.Net.Sockets.SocketFlags.None);
                                    break;
                                case "CVM002":
                                    // CVM002 and MDVer8 connect but send nothing, and this still
                                    // counts as success.
                                    break;
                                case "MDVer8":
                                    break;
                                case "SharpUP700":
                                    s.Send(bytData, 0, bytData.Length, System.Net.Sockets.SocketFlags.None);
                                    break;
                                case "NetworkPrinter":
                                    // Sends only the payload after the 64-byte header, so the
                                    // printer receives raw print data.
                                    s.Send(bytData, 64, bytData.Length - 64, System.Net.Sockets.SocketFlags.None);
                                    break;
                                case "SerialPrinterCOM":
                                    s.Send(bytData, 0, bytData.Length , System.Net.Sockets.SocketFlags.None);
                                    break;
                                case "GEN001":
                                    s.Send(bytData, 0, bytData.Length, System.Net.Sockets.SocketFlags.None);
                                    break;
                                case "TELBEVEX402":
                                    s.Send(bytData, 0, bytData.Length, System.Net.Sockets.SocketFlags.None);
                                    break;
                                default:
                                    s.Send(bytData, 0, bytData.Length, System.Net.Sockets.SocketFlags.None);
                                    break;
                            }

                            if (s != null) s.Close();
           
                            //We sent this buffer, bump the counter to force a termination of the loop...
                            nRetry = nNumRetrys + 10;
                        }
                        catch (System.Exception ex)
                        {
                            // A connection failure, send error or printer check failure uses up
                            // one attempt. The thread sleeps before the next attempt only when
                            // attempts remain.
                            nRetry++;
                            if (s != null) s.Close();
                            if (nRetry < nNumRetrys)
                            {
                                System.Threading.Thread.Sleep(nMilliSecondDelayBeforeRetry);
                            }
                            else
                            {
                                // Final failure: logs the destination and the full buffer in hex,
                                // then drops the destination from the device list.
                                SharedSubs.LogError("superTx - Unable to send packet (" + strPacketType + ") to " + strDestinationIP + ":" + nDestinationPort + " Data=" + BitConverter.ToString(bytData)
                                    + " - " + ex.ToString());

                                //If unsucecssful, remove the IP from our list of connected IP's
                                CVM.DetectCVMs.Remove(strDestinationIP);
                                // Failed bumped-to-utility packets are saved without their 64-byte
                                // header, in the form CVMUtility_ReadPacketsFromDisk later passes
                                // back to Transmit.
                                if (strPacketType == "OrderBumpedToCVMUtility")
                                {
                                    byte[] tmp_bytData = new byte[bytData.Length-64];
                                    Buffer.BlockCopy(bytData, 64, tmp_bytData, 0, bytData.Length - 64);
                                    SharedSubs.CVMUtility_SavePacketToDisk(strPacketType, tmp_bytData);
                                }
                                if ((strPacketType == "NetworkPrinter") | (strPacketType.StartsWith("SerialPrinterCOM")))
                                {
                                    if (strDestinationIP == CVM.Options.NetworkPrinter_IP)    //Check to see if we were attempting to print and failed.
                                    {
                                        if ((CVM.Options.NetworkPrinter_BackupIP != "0.0.0.0") & (CVM.Options.NetworkPrinter_BackupIP != ""))
                                        {
                                            if (CVM.Options.BackupPrinterInterface == printerInterfaces.Network)
                                            {
                                                byte[] tmp_bytData = new byte[bytData.Length - 64];
                                                Buffer.BlockCopy(bytData, 64, tmp_bytData, 0, bytData.Length - 64);
                                                // Resends the payload as a new NetworkPrinter packet
                                                // to the backup printer's IP and port through the
                                                // normal queue.
                                                superTx.Transmit(CVM.Options.NetworkPrinter_BackupIP, CVM.Options.NetworkPrinter_BackupPort, "NetworkPrinter", tmp_bytData);
                                            }
                                            if (CVM.Options.BackupPrinterInterface == printerInterfaces.USB)
                                            {
                                                byte[] tmp_bytData = new byte[bytData.Length - 64];
                                                Buffer.BlockCopy(bytData, 64, tmp_bytData, 0, bytData.Length - 64);
                                                // For a USB backup, the packet goes to the device
                                                // port on the backup IP, with the backup port number
                                                // appended to the type, e.g. "SerialPrinterCOM3".
                                                superTx.Transmit(CVM.Options.NetworkPrinter_BackupIP, CONSTANT.PORT_CVMDEVICE, "SerialPrinterCOM" + CVM.Options.NetworkPrinter_BackupPort, tmp_bytData);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Pause between passes, so a packet queued on an idle pass waits up to about 500
                // ms before it is sent.
                System.Threading.Thread.Sleep(500);
            }
            // Reached only after Interrupt; ThreadRunning reports false from this point on.
            m_bThreadRunning = false;
        }
        /// <summary>
        /// Builds the 64-byte header plus payload and either delivers it locally or queues it for
        /// TransmissionThread. Errors, such as a blank or unparseable IP, are logged rather than
        /// thrown, so callers cannot tell whether a packet was queued.
        /// </summary>
        public static void Transmit(string strIpAddress, int nPort, string strPacketType, byte[] abytDataToSend)
        {
            //Initiates a network transmission.  The packet is constructed and added to the NetworkOutQueue
            //Note - We embed the IP/Port and Packet type at the front of the packet, because other threads (for example a CEVent) need to know
            //who sent the packet...
            try
            {
                if ((strIpAddress == "") | (strIpAddress == "0.0.0.0"))
                    throw new System.Exception("Unable to transmit, invalid IP Address");

                // Called only for its check: an invalid address throws FormatException, which the
                // catch logs.
                System.Net.IPAddress.Parse(strIpAddress);

                // A null payload becomes empty, so the packet is just the 64-byte header.
                if (abytDataToSend == null) abytDataToSend = new byte[0];
                MemoryStream ms = new MemoryStream(abytDataToSend.Length + 64);

                //Embed the IPv4:Port of who sent this packet...
                string sIPPort = strIpAddress.Trim() + ":" + nPort.ToString();
                // The "IP:port" text is padded to 32 characters; an IPv4 address with a port is at
                // most 21 characters, so it fits.
                ms.Write(Encoding.Default.GetBytes(sIPPort.PadRight(32, ' ')), 0, 32);

                //Embed the packet type that the data represents...
                strPacketType = strPacketType.PadRight(32, ' ').Substring(0, 32);
                // The type is padded or cut to exactly 32 characters, so a longer type name is
                // truncated in the header.
                ms.Write(Encoding.Default.GetBytes(strPacketType), 0, 32);

                //Copy the actual data into the output stream
                ms.Write(abytDataToSend, 0, abytDataToSend.Length);

                // Packets addressed to this device's own IP on the device port bypass TCP: they go
                // straight into the receive queue, and the receive event is fired.
                if ((strIpAddress == CVM.Options.NetworkIP) & (nPort == CONSTANT.PORT_CVMDEVICE))  //If this is destined for us, insert it into our own NetworkInQueue and fire 
                                                                                      //the RxEvent to keep from hitting TCP/IP layer...
                {
                    lock (superRx.NetworkInQueue.SyncRoot)
                    {
                        superRx.NetworkInQueue.Enqueue(ms.ToArray());  //Convert to byte array and add to the transmission queue...
                    }
                    CVM.SuperRx.FireRxEvent();
                }
                else
                {
                    // Every other packet waits here until the next pass of TransmissionThread.
                    lock (NetworkOutQueue.SyncRoot)
                    {
                        NetworkOutQueue.Enqueue(ms.ToArray());  //Convert to byte array and add to the transmission queue...
                    }
                }
                ms.Close();
            }
            catch (System.Exception ex)
            {
                // Logs the destination and the padded packet type along with the exception;
                // nothing is queued in this case.
                TORNEREL.SharedSubs.LogError("superTx.Transmit - Error sending packet '" + strIpAddress + ":" + nPort + "' " + strPacketType + " - " + ex.ToString());
            }
        }

    }
}
