using System;
using System.Timers;
using System.Net.Sockets;
using System.Windows.Forms;

namespace TORNEREL
{
    /// <summary>
    /// Type of event recorded on an order span
    /// </summary>
    public enum spanEventType
    {
        /// <summary>
        /// Each event is paired with its reverse, so bump is paired with unbump and park with
        /// unpark.
        /// </summary>
        SpanOrderBump = 0,
        SpanOrderUnBump = 1,
        SpanOrderPark = 2,
        SpanOrderUnPark = 3
    }

    /// <summary>
    /// Status of an order ticket
    /// </summary>
    public enum ordCookStatus
    {
        /// <summary>
        /// Empty has value 0 and is the default for a new status, before an order is fired.
        /// </summary>
        Empty = 0,
        /// <summary>
        /// Order not fired to expo
        /// </summary>
        NotFired = 1,
        /// <summary>
        /// Order sent to expo
        /// </summary>
        Fired = 2,
        /// <summary>
        /// Order completed
        /// </summary>
        Ready = 3
    }
}
