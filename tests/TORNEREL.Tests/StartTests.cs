using System.Net.Sockets;
using Xunit;

namespace TORNEREL.Tests
{
    [Collection("Station")]
    public class StartTests
    {
        readonly Station m_station;
        public StartTests(Station station) { m_station = station; }

        [Fact]
        public void StartsInDemoModeWithTheNetworkUpAndTheMainWindowShown()
        {
            Assert.True(CVM.DemoMode);
            Assert.Equal(API_PlatformType.Platform.Win32NT, API_PlatformType.GetPlatform());
            // detectCVMs.Start took the adapter that the GetAdaptersInfo stand-in reports.
            Assert.Equal("10.64.58.1", CVM.Options.NetworkIP);
            Assert.Equal("255.255.255.0", CVM.Options.SubnetMask);
            foreach (int port in new[] { 9100, 11058 })
                using (var client = new TcpClient())
                    client.Connect("127.0.0.1", port);
            Assert.Equal(CVM.Options.DefaultScreenMode, m_station.Ui(() => CVM.CVMMainForm.CurrentMode.ID));
            // The options editor, built with the dashboard at the start, kept the font the options name
            // (it switches a font that is not installed to the first family; stubs/fonts lists Arial).
            Assert.Equal("Arial", CVM.Options.FontName);
        }
    }
}
