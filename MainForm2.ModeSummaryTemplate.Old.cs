/*
 * Builds the screen rectangles for the summary screen modes, where order boxes fill a two-row grid
 * and the bottom-right cell holds a separate summary box. The constructor calls ReSize. ReSize
 * first sets every rectangle from fixed coordinates for an 800 by 600 layout, with the column
 * count picked by the inherited ID. If the main form exists and its bitmap has another size,
 * ReSize then passes each rectangle by ref to the main form's ScaleRectangle. The constructor also
 * takes SummaryArray from Sum_Subs and starts SummaryBoxIndex at zero.
 */
namespace TORNEREL
{
  using System;
  using System.Windows.Forms;
  using Protocol = System.UInt32;
  using System.Drawing;
  using System.Drawing.Imaging;


  public partial class MainForm2 : System.Windows.Forms.Form
  {
    #region ModeSummaryTemplate Class
    public partial class ModeSummaryTemplate : ModeTemplate
    {
      #region Summary Mode Local Variables
      // Summary Mode (3,5,6,7,8,9,10):
      private Rectangle m_rect_MonitorName;
      /// <summary>
      /// Created with zero width and height, so only its position is set here.
      /// </summary>
      private Rectangle m_rect_TimeOfDay;
      /// <summary>
      /// Starts at x 400 while MonitorName spans x 30 to 430, so in the base coordinates these two
      /// header rectangles overlap by 30 pixels.
      /// </summary>
      private Rectangle m_rect_AvgOrderTime;
      private Rectangle m_rect_HorzLine1;
      private Rectangle m_rect_OrdersWaiting;
      private Rectangle m_rect_StaffingLevel;
      /// <summary>
      /// Holds one entry fewer than the number of columns. Every entry runs from y 27 to the bottom
      /// edge at 600, except the last, which is 286 high and stops at y 313, just below the
      /// horizontal divider, because the summary cell below it has its own left line.
      /// </summary>
      private Rectangle[] m_rect_VertLine;
      /// <summary>
      /// For N columns this holds 2N-1 boxes. Indices 0 to N-1 are the top row from left to right,
      /// and the rest are the bottom row. The bottom-right cell is not in the array; it is
      /// m_rect_SumBounds.
      /// </summary>
      private Rectangle[] m_rect_OrderBounds;
      private Rectangle m_rect_SumBounds;
      /// <summary>
      /// Together with m_rect_SumBoxLeftLine this frames the summary cell. This top line runs on to
      /// x 800, while m_rect_HorzLine1 stops at the summary column.
      /// </summary>
      private Rectangle m_rect_SumBoxTopLine;
      private Rectangle m_rect_SumBoxLeftLine;
      /// <summary>
      /// Taken from the static Sum_Subs.SummaryArray when the instance is built, not when it is
      /// drawn.
      /// </summary>
      private Sum_Subs.SumArray SummaryArray;

      /// <summary>
      /// Starts at zero in the constructor and is not changed anywhere in this class.
      /// </summary>
      private int SummaryBoxIndex;
      #endregion
      /// <summary>
      /// ReSize runs before SummaryArray and SummaryBoxIndex are assigned, so ReSize must rely only
      /// on ID and CVM.CVMMainForm, which is all it reads.
      /// </summary>
      public ModeSummaryTemplate()
      {
        ReSize();
        SummaryArray = Sum_Subs.SummaryArray;
        SummaryBoxIndex = 0;
      }
      /// <summary>
      /// Every rectangle is reassigned from the base constants before any scaling. Because of that,
      /// calling ReSize again starts fresh and scaling never builds up, and the layout matches
      /// whatever ID and bitmap size hold at the time of the call.
      /// </summary>
      public override void ReSize()
      {
        // Initial Size values are taken from summary_3.
        m_rect_MonitorName = new Rectangle(30, 0, 400, 28);
        m_rect_TimeOfDay = new Rectangle(415, 0, 0, 0);
        m_rect_AvgOrderTime = new Rectangle(400, 0, 395, 28);
        // Sits in the 31-pixel left margin at the bottom. Its width matches x 31, where the first
        // column of order boxes begins.
        m_rect_OrdersWaiting = new Rectangle(0, 550, 31, 50);
        // A 28 by 25 cell in the top-left corner, inside the same left margin.
        m_rect_StaffingLevel = new Rectangle(0, 0, 28, 25);
        // Each branch replaces both arrays with ones of the right length. The loops at the end
        // therefore always see a matching m_rect_VertLine and m_rect_OrderBounds.
        switch (ID)
        {
          // Three columns, each box 252 wide, with a pitch of 256: box 31 to 282, a one-pixel gap,
          // the line at 284 to 286, then the next box at 287. That gives five order boxes, with
          // the summary at x 543 in the bottom row. The top row spans y 27 to 310, the divider 312
          // to 314, and the bottom row starts at 315.
          case ScreenMode.ThreeSummary:
            m_rect_VertLine = new Rectangle[2];
            m_rect_VertLine[0] = new Rectangle(284, 27, 3, 573);
            m_rect_VertLine[1] = new Rectangle(540, 27, 3, 286);
            // Spans only from x 31 to the summary column (31 + 510 = 541). The summary cell's top
            // border is drawn separately by m_rect_SumBoxTopLine.
            m_rect_HorzLine1 = new Rectangle(31, 312, 510, 3);
            m_rect_OrderBounds = new Rectangle[5];
            m_rect_OrderBounds[0] = new Rectangle(31, 27, 252, 284);
            m_rect_OrderBounds[1] = new Rectangle(287, 27, 252, 284);
            m_rect_OrderBounds[2] = new Rectangle(543, 27, 252, 284);
            m_rect_OrderBounds[3] = new Rectangle(31, 315, 252, 284);
            m_rect_OrderBounds[4] = new Rectangle(287, 315, 252, 284);
            m_rect_SumBounds = new Rectangle(543, 315, 252, 284);
            m_rect_SumBoxTopLine = new Rectangle(540, 312, 260, 3);
            m_rect_SumBoxLeftLine = new Rectangle(540, 312, 3, 288);
            break;

          // Five columns, boxes 149 wide, pitch 154. That gives nine order boxes, with the summary
          // cell at x 647.
          case ScreenMode.FiveSummary:
            m_rect_VertLine = new Rectangle[4];
            m_rect_VertLine[0] = new Rectangle(181, 27, 3, 573);
            m_rect_VertLine[1] = new Rectangle(335, 27, 3, 573);
            m_rect_VertLine[2] = new Rectangle(489, 27, 3, 573);
            m_rect_VertLine[3] = new Rectangle(643, 27, 3, 286);
            m_rect_HorzLine1 = new Rectangle(31, 312, 613, 3);
            m_rect_OrderBounds = new Rectangle[9];
            m_rect_OrderBounds[0] = new Rectangle(31, 27, 149, 284);
            m_rect_OrderBounds[1] = new Rectangle(185, 27, 149, 284);
            m_rect_OrderBounds[2] = new Rectangle(339, 27, 149, 284);
            m_rect_OrderBounds[3] = new Rectangle(493, 27, 149, 284);
            m_rect_OrderBounds[4] = new Rectangle(647, 27, 149, 284);
            m_rect_OrderBounds[5] = new Rectangle(31, 315, 149, 284);
            m_rect_OrderBounds[6] = new Rectangle(185, 315, 149, 284);
            m_rect_OrderBounds[7] = new Rectangle(339, 315, 149, 284);
            m_rect_OrderBounds[8] = new Rectangle(493, 315, 149, 284);
            m_rect_SumBounds = new Rectangle(647, 315, 149, 284);
            m_rect_SumBoxTopLine = new Rectangle(643, 312, 157, 3);
            m_rect_SumBoxLeftLine = new Rectangle(643, 312, 3, 288);
            break;

          // Six columns, boxes 124 wide, pitch 128. That gives eleven order boxes, with the
          // summary cell at x 671.
          case ScreenMode.SixSummary:
            m_rect_VertLine = new Rectangle[5];
            m_rect_VertLine[0] = new Rectangle(156, 27, 3, 573);
            m_rect_VertLine[1] = new Rectangle(284, 27, 3, 573);
            m_rect_VertLine[2] = new Rectangle(412, 27, 3, 573);
            m_rect_VertLine[3] = new Rectangle(540, 27, 3, 573);
            m_rect_VertLine[4] = new Rectangle(668, 27, 3, 286);
            m_rect_HorzLine1 = new Rectangle(31, 312, 638, 3);
            m_rect_OrderBounds = new Rectangle[11];
            m_rect_OrderBounds[0] = new Rectangle(31, 27, 124, 284);
            m_rect_OrderBounds[1] = new Rectangle(159, 27, 124, 284);
            m_rect_OrderBounds[2] = new Rectangle(287, 27, 124, 284);
            m_rect_OrderBounds[3] = new Rectangle(415, 27, 124, 284);
            m_rect_OrderBounds[4] = new Rectangle(543, 27, 124, 284);
            m_rect_OrderBounds[5] = new Rectangle(671, 27, 124, 284);
            m_rect_OrderBounds[6] = new Rectangle(31, 315, 124, 284);
            m_rect_OrderBounds[7] = new Rectangle(159, 315, 124, 284);
            m_rect_OrderBounds[8] = new Rectangle(287, 315, 124, 284);
            m_rect_OrderBounds[9] = new Rectangle(415, 315, 124, 284);
            m_rect_OrderBounds[10] = new Rectangle(543, 315, 124, 284);
            m_rect_SumBounds = new Rectangle(671, 315, 124, 284);
            m_rect_SumBoxTopLine = new Rectangle(668, 312, 132, 3);
            m_rect_SumBoxLeftLine = new Rectangle(668, 312, 3, 288);
            break;

          // Seven columns, boxes 105 wide, pitch 110. That gives thirteen order boxes, with the
          // summary cell at x 691.
          case ScreenMode.SevenSummary:
            m_rect_VertLine = new Rectangle[6];
            m_rect_VertLine[0] = new Rectangle(137, 27, 3, 573);
            m_rect_VertLine[1] = new Rectangle(247, 27, 3, 573);
            m_rect_VertLine[2] = new Rectangle(357, 27, 3, 573);
            m_rect_VertLine[3] = new Rectangle(467, 27, 3, 573);
            m_rect_VertLine[4] = new Rectangle(577, 27, 3, 573);
            m_rect_VertLine[5] = new Rectangle(687, 27, 3, 286);
            m_rect_HorzLine1 = new Rectangle(31, 312, 657, 3);
            m_rect_OrderBounds = new Rectangle[13];
            m_rect_OrderBounds[0] = new Rectangle(31, 27, 105, 284);
            m_rect_OrderBounds[1] = new Rectangle(141, 27, 105, 284);
            m_rect_OrderBounds[2] = new Rectangle(251, 27, 105, 284);
            m_rect_OrderBounds[3] = new Rectangle(361, 27, 105, 284);
            m_rect_OrderBounds[4] = new Rectangle(471, 27, 105, 284);
            m_rect_OrderBounds[5] = new Rectangle(581, 27, 105, 284);
            m_rect_OrderBounds[6] = new Rectangle(691, 27, 105, 284);
            m_rect_OrderBounds[7] = new Rectangle(31, 315, 105, 284);
            m_rect_OrderBounds[8] = new Rectangle(141, 315, 105, 284);
            m_rect_OrderBounds[9] = new Rectangle(251, 315, 105, 284);
            m_rect_OrderBounds[10] = new Rectangle(361, 315, 105, 284);
            m_rect_OrderBounds[11] = new Rectangle(471, 315, 105, 284);
            m_rect_OrderBounds[12] = new Rectangle(581, 315, 105, 284);
            m_rect_SumBounds = new Rectangle(691, 315, 105, 284);
            // Both summary lines start at x 688, one pixel right of the last divider line at 687.
            m_rect_SumBoxTopLine = new Rectangle(688, 312, 113, 3);
            m_rect_SumBoxLeftLine = new Rectangle(688, 312, 3, 288);
            break;

          // Eight columns, boxes 92 wide, pitch 96. That gives fifteen order boxes, with the
          // summary cell at x 703.
          case ScreenMode.EightSummary:
            m_rect_VertLine = new Rectangle[7];
            m_rect_VertLine[0] = new Rectangle(124, 27, 3, 573);
            m_rect_VertLine[1] = new Rectangle(220, 27, 3, 573);
            m_rect_VertLine[2] = new Rectangle(316, 27, 3, 573);
            m_rect_VertLine[3] = new Rectangle(412, 27, 3, 573);
            m_rect_VertLine[4] = new Rectangle(508, 27, 3, 573);
            m_rect_VertLine[5] = new Rectangle(604, 27, 3, 573);
            m_rect_VertLine[6] = new Rectangle(700, 27, 3, 286);
            m_rect_HorzLine1 = new Rectangle(31, 312, 670, 3);
            m_rect_OrderBounds = new Rectangle[15];
            m_rect_OrderBounds[0] = new Rectangle(31, 27, 92, 284);
            m_rect_OrderBounds[1] = new Rectangle(127, 27, 92, 284);
            m_rect_OrderBounds[2] = new Rectangle(223, 27, 92, 284);
            m_rect_OrderBounds[3] = new Rectangle(319, 27, 92, 284);
            m_rect_OrderBounds[4] = new Rectangle(415, 27, 92, 284);
            m_rect_OrderBounds[5] = new Rectangle(511, 27, 92, 284);
            m_rect_OrderBounds[6] = new Rectangle(607, 27, 92, 284);
            m_rect_OrderBounds[7] = new Rectangle(703, 27, 92, 284);
            m_rect_OrderBounds[8] = new Rectangle(31, 315, 92, 284);
            m_rect_OrderBounds[9] = new Rectangle(127, 315, 92, 284);
            m_rect_OrderBounds[10] = new Rectangle(223, 315, 92, 284);
            m_rect_OrderBounds[11] = new Rectangle(319, 315, 92, 284);
            m_rect_OrderBounds[12] = new Rectangle(415, 315, 92, 284);
            m_rect_OrderBounds[13] = new Rectangle(511, 315, 92, 284);
            m_rect_OrderBounds[14] = new Rectangle(607, 315, 92, 284);
            m_rect_SumBounds = new Rectangle(703, 315, 92, 284);
            m_rect_SumBoxTopLine = new Rectangle(700, 312, 100, 3);
            m_rect_SumBoxLeftLine = new Rectangle(700, 312, 3, 288);
            break;

          // Nine columns, boxes 82 wide, pitch 86. That gives seventeen order boxes, with the
          // summary cell at x 719.
          case ScreenMode.NineSummary:
            m_rect_VertLine = new Rectangle[8];
            m_rect_VertLine[0] = new Rectangle(114, 27, 3, 573);
            m_rect_VertLine[1] = new Rectangle(200, 27, 3, 573);
            m_rect_VertLine[2] = new Rectangle(286, 27, 3, 573);
            m_rect_VertLine[3] = new Rectangle(372, 27, 3, 573);
            m_rect_VertLine[4] = new Rectangle(458, 27, 3, 573);
            m_rect_VertLine[5] = new Rectangle(544, 27, 3, 573);
            m_rect_VertLine[6] = new Rectangle(630, 27, 3, 573);
            m_rect_VertLine[7] = new Rectangle(716, 27, 3, 286);
            m_rect_HorzLine1 = new Rectangle(31, 312, 686, 3);
            m_rect_OrderBounds = new Rectangle[17];
            m_rect_OrderBounds[0] = new Rectangle(31, 27, 82, 284);
            m_rect_OrderBounds[1] = new Rectangle(117, 27, 82, 284);
            m_rect_OrderBounds[2] = new Rectangle(203, 27, 82, 284);
            m_rect_OrderBounds[3] = new Rectangle(289, 27, 82, 284);
            m_rect_OrderBounds[4] = new Rectangle(375, 27, 82, 284);
            m_rect_OrderBounds[5] = new Rectangle(461, 27, 82, 284);
            m_rect_OrderBounds[6] = new Rectangle(547, 27, 82, 284);
            m_rect_OrderBounds[7] = new Rectangle(633, 27, 82, 284);
            m_rect_OrderBounds[8] = new Rectangle(719, 27, 82, 284);
            m_rect_OrderBounds[9] = new Rectangle(31, 315, 82, 284);
            m_rect_OrderBounds[10] = new Rectangle(117, 315, 82, 284);
            m_rect_OrderBounds[11] = new Rectangle(203, 315, 82, 284);
            m_rect_OrderBounds[12] = new Rectangle(289, 315, 82, 284);
            m_rect_OrderBounds[13] = new Rectangle(375, 315, 82, 284);
            m_rect_OrderBounds[14] = new Rectangle(461, 315, 82, 284);
            m_rect_OrderBounds[15] = new Rectangle(547, 315, 82, 284);
            m_rect_OrderBounds[16] = new Rectangle(633, 315, 82, 284);
            m_rect_SumBounds = new Rectangle(719, 315, 82, 284);
            m_rect_SumBoxTopLine = new Rectangle(716, 312, 90, 3);
            m_rect_SumBoxLeftLine = new Rectangle(716, 312, 3, 288);
            break;

          // Ten columns, boxes 72 wide, pitch 77. Indices 0 to 9 fill the top row, 10 to 18 fill
          // the bottom row, and the summary sits at x 724.
          case ScreenMode.TenSummary:
            m_rect_VertLine = new Rectangle[9];
            m_rect_VertLine[0] = new Rectangle(104, 27, 3, 573);
            m_rect_VertLine[1] = new Rectangle(181, 27, 3, 573);
            m_rect_VertLine[2] = new Rectangle(258, 27, 3, 573);
            m_rect_VertLine[3] = new Rectangle(335, 27, 3, 573);
            m_rect_VertLine[4] = new Rectangle(412, 27, 3, 573);
            m_rect_VertLine[5] = new Rectangle(489, 27, 3, 573);
            m_rect_VertLine[6] = new Rectangle(566, 27, 3, 573);
            m_rect_VertLine[7] = new Rectangle(643, 27, 3, 573);
            m_rect_VertLine[8] = new Rectangle(720, 27, 3, 286);
            m_rect_HorzLine1 = new Rectangle(31, 312, 690, 3);
            m_rect_OrderBounds = new Rectangle[19];
            m_rect_OrderBounds[0] = new Rectangle(31, 27, 72, 284);
            m_rect_OrderBounds[1] = new Rectangle(108, 27, 72, 284);
            m_rect_OrderBounds[2] = new Rectangle(185, 27, 72, 284);
            m_rect_OrderBounds[3] = new Rectangle(262, 27, 72, 284);
            m_rect_OrderBounds[4] = new Rectangle(339, 27, 72, 284);
            m_rect_OrderBounds[5] = new Rectangle(416, 27, 72, 284);
            m_rect_OrderBounds[6] = new Rectangle(493, 27, 72, 284);
            m_rect_OrderBounds[7] = new Rectangle(570, 27, 72, 284);
            m_rect_OrderBounds[8] = new Rectangle(647, 27, 72, 284);
            m_rect_OrderBounds[9] = new Rectangle(724, 27, 72, 284);
            m_rect_OrderBounds[10] = new Rectangle(31, 315, 72, 284);
            m_rect_OrderBounds[11] = new Rectangle(108, 315, 72, 284);
            m_rect_OrderBounds[12] = new Rectangle(185, 315, 72, 284);
            m_rect_OrderBounds[13] = new Rectangle(262, 315, 72, 284);
            m_rect_OrderBounds[14] = new Rectangle(339, 315, 72, 284);
            m_rect_OrderBounds[15] = new Rectangle(416, 315, 72, 284);
            m_rect_OrderBounds[16] = new Rectangle(493, 315, 72, 284);
            m_rect_OrderBounds[17] = new Rectangle(570, 315, 72, 284);
            m_rect_OrderBounds[18] = new Rectangle(647, 315, 72, 284);
            m_rect_SumBounds = new Rectangle(724, 315, 72, 284);
            // The summary lines start at x 721, one pixel right of the last divider line at 720.
            m_rect_SumBoxTopLine = new Rectangle(721, 312, 79, 3);
            m_rect_SumBoxLeftLine = new Rectangle(721, 312, 3, 288);
            break;

          // Any ID not listed above gets a four-column grid. Boxes are 189 wide with pitch 193,
          // giving seven order boxes and the summary cell at x 610.
          default:
            m_rect_VertLine = new Rectangle[3];
            m_rect_VertLine[0] = new Rectangle(221, 27, 3, 573);
            m_rect_VertLine[1] = new Rectangle(414, 27, 3, 573);
            m_rect_VertLine[2] = new Rectangle(607, 27, 3, 286);
            m_rect_HorzLine1 = new Rectangle(31, 312, 577, 3);
            m_rect_OrderBounds = new Rectangle[7];
            m_rect_OrderBounds[0] = new Rectangle(31, 27, 189, 284);
            m_rect_OrderBounds[1] = new Rectangle(224, 27, 189, 284);
            m_rect_OrderBounds[2] = new Rectangle(417, 27, 189, 284);
            m_rect_OrderBounds[3] = new Rectangle(610, 27, 189, 284);
            m_rect_OrderBounds[4] = new Rectangle(31, 315, 189, 284);
            m_rect_OrderBounds[5] = new Rectangle(224, 315, 189, 284);
            m_rect_OrderBounds[6] = new Rectangle(417, 315, 189, 284);
            m_rect_SumBounds = new Rectangle(610, 315, 189, 284);
            m_rect_SumBoxTopLine = new Rectangle(607, 312, 193, 3);
            m_rect_SumBoxLeftLine = new Rectangle(607, 312, 3, 288);
            break;
        }

        // Convert to current size:
        int w = 800, h = 600;
        // With no main form the size stays at 800 by 600, so no scaling happens and the base
        // coordinates are kept as they are.
        if (CVM.CVMMainForm != null)
        {
          w = CVM.CVMMainForm.MainFormBitmap.Width;
          h = CVM.CVMMainForm.MainFormBitmap.Height;
          // A bitmap of exactly 800 by 600 already matches the base coordinates, so the scaling
          // calls are skipped.
          if ((w != 800) || (h != 600))
          {
            // Each rectangle is passed by ref together with the bitmap's width and height, so
            // ScaleRectangle can overwrite the stored field in place.
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_MonitorName, w, h);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_TimeOfDay, w, h);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_AvgOrderTime, w, h);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_HorzLine1, w, h);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrdersWaiting, w, h);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_StaffingLevel, w, h);
            // The loops use Length because the array sizes depend on which switch branch ran.
            for (int i = 0; i < m_rect_VertLine.Length; i++)
              CVM.CVMMainForm.ScaleRectangle(ref m_rect_VertLine[i], w, h);
            for (int i = 0; i < m_rect_OrderBounds.Length; i++)
              CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrderBounds[i], w, h);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_SumBounds, w, h);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_SumBoxTopLine, w, h);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_SumBoxLeftLine, w, h);
          }
        }
      }
    }
    #endregion
  }
}
