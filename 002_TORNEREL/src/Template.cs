using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Net.Sockets;

namespace TORNEREL
{
}
