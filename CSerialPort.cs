using System;
using System.IO.Ports;
using System.Timers;

namespace TORNEREL
{
    /// <summary>
    /// Delegate declaration to receive data when argives in serial port.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="arg"></param>
    public delegate void dataReceived(object sender, TORNEREL.SerialPortEventArgs arg);
}
