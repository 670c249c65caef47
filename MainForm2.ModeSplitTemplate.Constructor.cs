/*
 * Declares the split template's layout state and its constructor. The rectangles start as empty
 * default rectangles, the two rectangle arrays have no initializer here, and the top preview and
 * recall counters are integers that the constructor zeroes.
 */
namespace TORNEREL
{
    public partial class MainForm2
    {
        public partial class ModeSplitTemplate : ModeTemplate
        {
            private System.Drawing.Rectangle m_rect_MonitorName = new System.Drawing.Rectangle();
            private System.Drawing.Rectangle m_rect_TimeOfDay = new System.Drawing.Rectangle();
            private System.Drawing.Rectangle m_rect_AvgOrderTime = new System.Drawing.Rectangle();
            private System.Drawing.Rectangle m_rect_HorzLine1 = new System.Drawing.Rectangle();
            private System.Drawing.Rectangle m_rect_OrdersWaitingTop = new System.Drawing.Rectangle();
            private System.Drawing.Rectangle m_rect_OrdersWaitingBot = new System.Drawing.Rectangle();

            private int m_nTopPreviewCount;
            private int m_nTopRecallCount;

            private System.Drawing.Rectangle m_rect_StaffingLevel = new System.Drawing.Rectangle();
            private System.Drawing.Rectangle[] m_rect_VertLine;
            private System.Drawing.Rectangle[] m_rect_OrderBounds;
            private System.Drawing.Rectangle m_rect_AvgOrderTimeBot;
            /// <summary>
            /// Calls ReSize first, then sets both top counters to zero.
            /// </summary>
            public ModeSplitTemplate()
            {
                ReSize();
                m_nTopPreviewCount = 0;
                m_nTopRecallCount = 0;
            }
        }
    }
}
