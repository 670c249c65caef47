/*
 * Summary display mode that holds layout rectangles for its screen areas and reads the shared
 * summary data.
 */
using System.Drawing;

namespace TORNEREL {
  public partial class MainForm2 : System.Windows.Forms.Form {
    public partial class ModeSummaryTemplate : MainForm2.ModeTemplate {
      private Rectangle m_rect_MonitorName;
      private Rectangle m_rect_TimeOfDay;
      private Rectangle m_rect_AvgOrderTime;
      private Rectangle m_rect_HorzLine1;
      private Rectangle m_rect_OrdersWaiting;
      private Rectangle m_rect_StaffingLevel;
      private Rectangle[] m_rect_VertLine;
      private Rectangle[] m_rect_OrderBounds;
      private Rectangle m_rect_SumBounds;
      private Rectangle m_rect_SumBoxTopLine;
      private Rectangle m_rect_SumBoxLeftLine;
      /// <summary>
      /// Refers to the same object as Sum_Subs.SummaryArray, so summaries calculated into it are
      /// read here without copying.
      /// </summary>
      private MainForm2.Sum_Subs.SumArray SummaryArray;
      private int SummaryBoxIndex;
      public ModeSummaryTemplate() {
        ReSize();
        SummaryArray = Sum_Subs.SummaryArray;
        SummaryBoxIndex = 0;
      }
    }
  }
}
