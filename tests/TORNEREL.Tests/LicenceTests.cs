using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xunit;

namespace TORNEREL.Tests
{
    /// <summary>
    /// The licence check and the program's message window, on the running station (demo mode).
    /// </summary>
    [Collection("Station")]
    public class LicenceTests
    {
        readonly Station m_station;
        public LicenceTests(Station station) { m_station = station; }

        [Fact]
        public void LicenceFileWithAWrongChecksumGivesDemoMode()
        {
            string licence = Station.AppFile("License.V1");
            File.WriteAllBytes(licence, Enumerable.Repeat((byte)0xFF, 16).ToArray());   // checksum 0xFFFF, bytes sum to 0x0DF2
            try
            {
                // CVM's own check, as the start runs it; without a valid licence it says so and goes on in demo mode.
                var check = typeof(CVM).GetMethod("ValidateLicense", BindingFlags.NonPublic | BindingFlags.Static);
                var result = new TaskCompletionSource<bool>();
                CVM.CVMMainForm.BeginInvoke(new Action(() => result.SetResult((bool)check.Invoke(null, null))));
                Station.WaitFor(() => CVM.CVMMessageBox.Visible, 10000);
                Assert.Equal("Kitchen Display System", m_station.Ui(() => CVM.CVMMessageBox.Text));
                m_station.Ui(() => CVM.CVMMessageBox.Close());
                Assert.True(result.Task.Wait(10000) && result.Task.Result);
                Assert.True(CVM.DemoMode);
            }
            finally
            {
                File.Delete(licence);
            }
        }

        [Fact]
        public void MessageClosesByItselfAfterItsSeconds()
        {
            var box = m_station.Ui(() => new MessageBoxForm());
            var watch = Stopwatch.StartNew();
            var shown = CVM.CVMMainForm.BeginInvoke(new Action(() => box.ShowMessage("KDS", "This message closes by itself.", 1, CVM.CVMMainForm)));
            try
            {
                Station.WaitFor(() => shown.IsCompleted, 10000);
                Assert.InRange(watch.ElapsedMilliseconds, 900, 5000);
            }
            finally
            {
                m_station.Ui(() => box.Dispose());
            }
        }
    }
}
