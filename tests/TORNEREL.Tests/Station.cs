using System;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TORNEREL.Tests
{
    [CollectionDefinition("Station")]
    public class StationCollection : ICollectionFixture<Station> { }

    /// <summary>
    /// One running station for the tests: CVM's own start (new CVM(), as CVM.Main does) on a thread
    /// of its own, in a fresh working folder, so AppPath (C:\Users\Public\CVM) lies under it. The
    /// demo-mode message is answered as a user would, then the main form runs its message loop.
    /// </summary>
    public sealed class Station : IDisposable
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "tornerel-tests-" + Guid.NewGuid().ToString("N"));
        readonly Thread m_ui;
        static Exception StartError;

        public Station()
        {
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
            m_ui = new Thread(() => { try { new CVM(); } catch (Exception e) { StartError = e; } }) { IsBackground = true };
            m_ui.SetApartmentState(ApartmentState.MTA);
            m_ui.Start();
            // A start that ends early (another copy in this namespace holds the mutex) fails here.
            WaitFor(() => !m_ui.IsAlive || CVM.CVMMessageBox != null && CVM.CVMMessageBox.Visible, 60000);
            Assert.True(m_ui.IsAlive, "the station ended during its start: " + StartError);
            CVM.CVMMessageBox.Invoke(new Action(() => CVM.CVMMessageBox.Close()));
            WaitFor(() => CVM.CVMMainForm != null && CVM.CVMMainForm.IsHandleCreated && CVM.CVMMainForm.Visible, 60000);
        }

        public static string AppFile(string name) { return CVM.Options.AppPath + "\\" + name; }

        public void Ui(Action action) { CVM.CVMMainForm.Invoke(action); }

        public T Ui<T>(Func<T> function) { return (T)CVM.CVMMainForm.Invoke(function); }

        public static void WaitFor(Func<bool> condition, int milliseconds)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > until)
                    throw new TimeoutException("condition not met in " + milliseconds + " ms", StartError);
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            if (CVM.CVMMainForm != null && CVM.CVMMainForm.IsHandleCreated)
                CVM.CVMMainForm.BeginInvoke(new Action(() => CVM.CVMMainForm.Close()));
            m_ui.Join(20000);
        }
    }
}
