/*
 * Subnet arithmetic on IPAddress, done byte by byte over the address and mask bytes. It works for
 * any address family, provided the address and the mask have the same byte count; otherwise an
 * ArgumentException is thrown. The subnet membership test is built on the network-address
 * calculation.
 */
using System;
using System.Net;

namespace TORNEREL
{
public static class IPAddressExtensions
{
    /// <summary>
    /// Returns the broadcast address for the current subnet.
    /// </summary>
    public static IPAddress GetBroadcastAddress(this IPAddress address, IPAddress subnetMask)
    {
        byte[] ipAddressBytes = address.GetAddressBytes();
        byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

        if (ipAddressBytes.Length != subnetMaskBytes.Length)
            throw new ArgumentException("Lengths of IP address (" + address.ToString() + "and subney mask (" + subnetMask.ToString() + ") do not match.");

        byte[] broadcastAddress = new byte[ipAddressBytes.Length];
        for (int i = 0; i < broadcastAddress.Length; i++)
        {
            broadcastAddress[i] = (byte)(ipAddressBytes[i] | (subnetMaskBytes[i] ^ 255));
        }
        return new IPAddress(broadcastAddress);
    }

    /// <summary>
    /// Returns the network address for the subnet of this address.
    /// </summary>
    public static IPAddress GetNetworkAddress(this IPAddress address, IPAddress subnetMask)
    {
        byte[] ipAddressBytes = address.GetAddressBytes();
        byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

        if (ipAddressBytes.Length != subnetMaskBytes.Length)
            throw new ArgumentException("Lengths of IP address (" + address.ToString() + "and subney mask (" + subnetMask.ToString() + ") do not match.");

        byte[] networkAddress = new byte[ipAddressBytes.Length];
        for (int i = 0; i < networkAddress.Length; i++)
        {
            networkAddress[i] = (byte)(ipAddressBytes[i] & (subnetMaskBytes[i]));
        }
        return new IPAddress(networkAddress);
    }

    /// <summary>
    /// Returns whether or not the supplied IP address is a member of the current subnet.
    /// </summary>
    public static bool IsInSameSubnet(this IPAddress address2, IPAddress address, IPAddress subnetMask)
    {
        // Both addresses are reduced with the same mask and their network addresses compared. Note
        // that the extended instance is address2 and the other operand is address. If either one's
        // length differs from the mask's, GetNetworkAddress throws.
        IPAddress network1 = address.GetNetworkAddress(subnetMask);
        IPAddress network2 = address2.GetNetworkAddress(subnetMask);

        return network1.Equals(network2);
    }

}
}
