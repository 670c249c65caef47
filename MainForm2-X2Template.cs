using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TORNEREL
{
    /// <summary>
    /// <para>The main form's "display templates" portion.</para>
    /// <para>A display template controls the display on the main form based the user's command to display one of the various modes.</para>
    /// <para>(main form is the form that displays everything)</para>
    /// </summary>
    public partial class MainForm2 : Form
    {
        /// <summary>
        /// <para>Display template for the dt2x2 mode</para>
        /// <para>2 boxes, each containing 2 columns</para>
        /// </summary>
        public partial class ModeX2Template : ModeTemplate
        {
            /// <summary>
            /// Rectangles for this layout, set by ReSize.
            /// </summary>
            Rectangle m_rect_MonitorName;
            Rectangle m_rect_TimeOfDay;
            Rectangle m_rect_AvgOrderTime;
            Rectangle m_rect_OrdersWaiting;
            Rectangle m_rect_HorzLine1;
            Rectangle m_rect_StaffingLevel;

            Rectangle[] m_rect_VertLine;    // the vertical lines that separate columns in the normal display
            Rectangle[] m_rect_OrderBounds; // screen location of the X2 bumping max number of items

            /// <summary>
            /// The layout rectangles are computed here, so the template has geometry before its
            /// first draw.
            /// </summary>
            public ModeX2Template()
            {
                ReSize();
            }
        }
    }
}
