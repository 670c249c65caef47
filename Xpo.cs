using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;

namespace TORNEREL
{
}
