/*
 * Keeps a current and a pending redirection table. Both are indexed by device number from 1, and
 * slot 0 is reserved. Incoming bytes pass through Deserialize into the pending table, which then
 * starts a background thread. That thread waits until no order is Started, or until five minutes
 * pass. It copies pending into current, turns negative entries into identity, clears pending and
 * saves. The constructor clamps the size and then loads any saved table through the same path.
 * RequestReDir and SendReDir send packets to every connected device and utility.
 */
using System;
using System.IO;
using System.Threading;

namespace TORNEREL
{
public class redirTable
{
    /// <summary>
    /// Entry i is device i's redirection target; the default is identity (i maps to i).
    /// </summary>
    private int[] m_anCurrentReDirTable;
    /// <summary>
    /// A value of -1 means no pending value; such an entry becomes identity when applied.
    /// </summary>
    private int[] m_anPendingReDirTable;
    /// <summary>
    /// Deserialize sets this before starting the update thread, and the thread clears it at the
    /// end. While it is set, further Deserialize calls are ignored.
    /// </summary>
    private bool m_bUpdateReDirThreadRunning = false;

    public redirTable(int nMaxDevices)
    {
        m_bUpdateReDirThreadRunning = false;
        if (nMaxDevices > 100)
        {
            nMaxDevices = 100;
        }
        if (nMaxDevices < 10)
        {
            nMaxDevices = 10;
        }
        
        // The +1 is for reserved slot 0. For example, 150 is clamped to 100, which gives
        // 101-element arrays.
        m_anCurrentReDirTable = new int[nMaxDevices + 1];
        m_anPendingReDirTable = new int[nMaxDevices + 1];
        DefaultTable(m_anCurrentReDirTable);
        ClearTable(m_anPendingReDirTable);
        // A table saved earlier may be applied asynchronously after construction returns.
        LoadFromDisk();
    }

    public int Length
    {
        get
        {
            // This count includes slot 0, so 10 devices give 11.
            return m_anCurrentReDirTable.Length;
        }
    }
    
    public int[] CurrentReDir
    {
        get
        {
            // The live array is returned, so writes by the caller go straight into the table.
            return m_anCurrentReDirTable;
        }
    }

    public int[] PendingReDir
    {
        get
        {
            return m_anPendingReDirTable;
        }
        set
        {
            m_anPendingReDirTable = value;
        }
    }
    
    private void DefaultTable(int[] redirtable)
    {
        redirtable[0] = 1;
        for (int i = 1; i < redirtable.Length; i++)
        {
            redirtable[i] = i;
        }
    }

    private void ClearTable(int[] redirtable)
    {
        redirtable[0] = 1;
        for (int i = 1; i < redirtable.Length; i++)
        {
            // -1 marks entries with no pending value.
            redirtable[i] = -1;
        }
    }

    public void SaveToDisk()
    {
        if (CVM.Options.RetainRedirection == true)
        {
            byte[] abytRedirTable_Serialized = Serialize(m_anCurrentReDirTable);
            int nLength = abytRedirTable_Serialized.Length;
            try
            {
                // OpenOrCreate does not truncate the file. Leftover bytes after the new data are
                // ignored because the reader uses the length prefix.
                FileStream F = new FileStream(CVM.Options.AppPath + "\\ReDir.dat", FileMode.OpenOrCreate);
                BinaryWriter BWriter = new BinaryWriter(F);
                F.Position = 0;
                // The file layout is a 4-byte Int32 length followed by that many table bytes.
                BWriter.Write(nLength);
                BWriter.Write(abytRedirTable_Serialized);
                BWriter.Flush();
                BWriter.Close();
                F.Close();
            }
            catch (Exception ex)
            {
                SharedSubs.LogError("Error Serializing the ReDirection Table - " + ex.ToString());
            }
        }
        else
        {
            try
            {
                // Failure to delete the file is silently ignored.
                File.Delete(CVM.Options.AppPath + "\\ReDir.dat");
            }
            catch
            {
            }
        }
    }

    public void LoadFromDisk()
    {
        if (CVM.Options.RetainRedirection == true)
        {
            byte[] abytRedirTable_Serialized;
            int nLength;
            try
            {
                // A missing or unreadable file is only logged, and the table keeps its defaults.
                FileStream F = new FileStream(CVM.Options.AppPath + "\\ReDir.dat", FileMode.Open);
                BinaryReader BReader = new BinaryReader(F);
                F.Position = 0;
                nLength = BReader.ReadInt32();
                abytRedirTable_Serialized = BReader.ReadBytes(nLength);
                BReader.Close();
                F.Close();
                // Saved data goes through the same path as a network update: it lands in pending
                // and the thread applies it.
                Deserialize(abytRedirTable_Serialized);
            }
            catch (Exception ex)
            {
                SharedSubs.LogError("Error De-Serializing the ReDirection Table - " + ex.ToString());
            }
        }
    }
    
    public byte[] Serialize(int[] redirtable)
    {
        byte[] abytE = new byte[redirtable.Length];
        // Byte 0 carries the network group ID, parsed as a decimal number that must fit in a byte.
        abytE[0] = Convert.ToByte(CVM.Options.NetworkGroupID);
        for (int x = 1; x < redirtable.Length; x++)
        {
            // Only the low 8 bits of each entry are kept.
            abytE[x] = (byte)redirtable[x];
        }
        return abytE;
    }

    public void Deserialize(byte[] abytSerialized)
    {
        if (m_bUpdateReDirThreadRunning == false && abytSerialized != null && abytSerialized.Length > 0)
        {
            // The byte is turned into decimal with at least two digits. For example, byte 5
            // becomes "05", which matches a group ID of "05" but not "5". On a mismatch the data
            // is dropped.
            string strNetworkGroupID = Convert.ToString(abytSerialized[0]).PadLeft(2, '0');
            if (strNetworkGroupID == CVM.Options.NetworkGroupID)
            {
                // The copy stops at the shorter of the two lengths. Pending slots beyond the
                // received data stay -1.
                for (int x = 1; x < abytSerialized.Length && x < m_anPendingReDirTable.Length; x++)
                {
                    m_anPendingReDirTable[x] = abytSerialized[x];
                }

                m_bUpdateReDirThreadRunning = true;
                ThreadStart UpdateReDirThread = new ThreadStart(UpdateReDirTableThread);
                Thread thrUpdateReDirThread = new Thread(UpdateReDirThread);
                thrUpdateReDirThread.Start();
            }
        }
    }

    private void UpdateReDirTableThread()
    {
        if (CVM.Orders != null)
        {
            DateTime dtStarted = DateTime.Now;
            bool bAllDone = false;
            do
            {
                // Checks run once a second and continue until no order has status Started.
                Thread.Sleep(1000);            
                bAllDone = true;
                for (int r = 0; r <= CVM.Orders.OrderCount; r++)
                {
                    if (CVM.Orders[r].OrderStatus == ordStatus.Started)
                    {
                        bAllDone = false;
                        break;
                    }
                }

                // After five minutes the table is applied even if some orders are still Started.
                if (DateTime.Now > dtStarted.AddMinutes(5))
                {
                    break;
                }
            } while (bAllDone == false);
        }

        //copy the pending table to the current table
        for (int x = 0; x < this.Length; x++)
        {
            // Slot 0 is copied too. Deserialize writes pending only from index 1, so slot 0 holds
            // the 1 set by ClearTable.
            m_anCurrentReDirTable[x] = m_anPendingReDirTable[x];

            if (m_anCurrentReDirTable[x] < 0)
            {
                // For example, pending [1, 3, -1] gives current [1, 3, 2].
                m_anCurrentReDirTable[x] = x;
            }
        }

        //clear the pending table
        ClearTable(m_anPendingReDirTable);
        SaveToDisk();
        // The flag is cleared last, so a new update is accepted only after the save.
        m_bUpdateReDirThreadRunning = false;

    }

    public void RequestReDir()
    {
        string strMyIP = CVM.Options.NetworkIP;
        // Slot 0 is skipped, and so is this device's own IP. SendReDir does not skip its own IP.
        for (int x = 1; x < CVM.DetectCVMs.ConnectedDevices.Length; x++)
        {
            if (CVM.DetectCVMs.ConnectedDevices[x].Connected == true)
            {
                if (CVM.DetectCVMs.ConnectedDevices[x].IP != strMyIP)
                {
                    superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[x].IP, CONSTANT.PORT_CVMDEVICE, CONSTANT.PACKET_TYPE_REDIR_REQUEST, null);
                }
            }
        }
        if (CVM.DetectCVMs.MainUtility.Connected == true)
        {
            superTx.Transmit(CVM.DetectCVMs.MainUtility.IP, CONSTANT.PORT_CVMUTILITY, CONSTANT.PACKET_TYPE_REDIR_REQUEST, null);
        }
        if (CVM.DetectCVMs.BackupUtility.Connected == true)
        {
            superTx.Transmit(CVM.DetectCVMs.BackupUtility.IP, CONSTANT.PORT_CVMUTILITY, CONSTANT.PACKET_TYPE_REDIR_REQUEST, null);
        }
    }

    public void SendReDir(int[] redirtable)
    {
        for (int x = 1; x < CVM.DetectCVMs.ConnectedDevices.Length; x++)
        {
            if (CVM.DetectCVMs.ConnectedDevices[x].Connected == true)
            {
                // The table is serialized again for each recipient. Each packet carries the group
                // ID byte first.
                superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[x].IP, CONSTANT.PORT_CVMDEVICE, CONSTANT.PACKET_TYPE_REDIR_UPDATE, Serialize(redirtable));
            }
        }
        if (CVM.DetectCVMs.MainUtility.Connected == true)
        {
            superTx.Transmit(CVM.DetectCVMs.MainUtility.IP, CONSTANT.PORT_CVMUTILITY, CONSTANT.PACKET_TYPE_REDIR_UPDATE, Serialize(redirtable));
        }
        if (CVM.DetectCVMs.BackupUtility.Connected == true)
        {
            superTx.Transmit(CVM.DetectCVMs.BackupUtility.IP, CONSTANT.PORT_CVMUTILITY, CONSTANT.PACKET_TYPE_REDIR_UPDATE, Serialize(redirtable));
        }

    }

}
}
