using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace TORNEREL.Tests
{
    /// <summary>
    /// The station on its own network (the namespace) through the Windows API stand-in: discovery
    /// over UDP 8064 broadcast, and the single-instance check.
    /// </summary>
    [Collection("Station")]
    public class NetworkHostTests
    {
        readonly Station m_station;
        public NetworkHostTests(Station station) { m_station = station; }

        [Fact]
        public void DiscoveryBroadcastOnTheAdaptersSubnetFindsThisStationItself()
        {
            // detectCVMs.Start took the adapter and its mask (StartTests); its hello and the
            // answers went to the subnet broadcast address, so the station is in its own table.
            connecteddevicestructure self = default(connecteddevicestructure);
            Station.WaitFor(() => (self = CVM.DetectCVMs.ConnectedDevices[int.Parse(CVM.Options.DeviceID)]).Connected, 10000);
            Assert.Equal(CVM.Options.NetworkIP, self.IP);
            Assert.Equal(CVM.Options.FunctionsAs.PadLeft(2, '0'), self.FuncAs);
        }

        [Fact]
        public void ASecondStartOnTheSameStationFindsTheMutexTakenAndEndsWithoutStarting()
        {
            // A second CreateMutex of the program's name reports 183 while the station runs.
            Assert.True(API_Mutex.IsThisAppRunning());

            string folder = Path.Combine(Path.GetTempPath(), "tornerel-second-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var start = new ProcessStartInfo("mono", "\"" + typeof(CVM).Assembly.Location + "\"")
            { UseShellExecute = false, WorkingDirectory = folder, RedirectStandardError = true };
            using (Process second = Process.Start(start))
            {
                string error = second.StandardError.ReadToEnd();
                Assert.True(second.WaitForExit(30000), "the second copy did not end");
                Assert.True(second.ExitCode == 0, error);
            }
            // It sent BringToFront to the running copy and loaded no options of its own.
            Assert.Empty(Directory.GetFileSystemEntries(folder));
        }
    }
}
