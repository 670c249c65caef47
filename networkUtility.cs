/*
 * Helpers that resolve the local host name through DNS and look for IPv4 (InterNetwork) entries in
 * the resulting address list. Each method does its own lookup, so an index taken from one call is
 * used against a fresh list in the next.
 */
using System.Net;
using System.Net.Sockets;

namespace TORNEREL
{
public static class NetworkUtility
{
    public static IPAddress GetIPV4Address()
    {
        IPHostEntry host;
        IPAddress localIP = null;
        host = Dns.GetHostEntry(Dns.GetHostName());
        foreach (IPAddress ip in host.AddressList)
        {
            // Comparing the enum's name with "InterNetwork" matches AddressFamily.InterNetwork. If
            // no entry matches, null is returned.
            if (ip.AddressFamily.ToString().Equals("InterNetwork"))
            {
                localIP = ip;
                break;
            }
        }
        return localIP;
    }

    public static int GetFirstIPV4AddressListIndex()
    {
        int nIPIndex = 0;
        bool bFound = false;

        IPHostEntry host;
        host = Dns.GetHostEntry(Dns.GetHostName());
        foreach (IPAddress ip in host.AddressList)
        {
            if (ip.AddressFamily.ToString().Equals("InterNetwork"))
            {
                bFound = true;
                break;
            }
            nIPIndex++;
        }

        // Index 0 is returned both when the first entry is IPv4 and when none is. For example,
        // [IPv6, IPv4] gives 1 and [IPv6] gives 0.
        if (bFound == false)
        {
            nIPIndex = 0;
        }
        return nIPIndex;
    }

    public static bool IsIPV4(int p_iNetworkCard)
    {
        bool bResult = false;

        IPHostEntry host;
        IPAddress localIP = null;

        host = Dns.GetHostEntry(Dns.GetHostName());
        // An index outside the address list throws IndexOutOfRangeException here.
        localIP = host.AddressList[p_iNetworkCard];

        if (localIP.AddressFamily == AddressFamily.InterNetwork)
            bResult = true;

        return bResult;
    }
}
}
