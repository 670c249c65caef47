/*
 * Builds the screen layout for a grid of order cells two rows high, with one to ten columns picked
 * by the template's ScreenMode. ReSize first fills every layout rectangle with fixed coordinates
 * on an 800x600 canvas: the header strips, a left-hand strip, one horizontal rule between the
 * rows, columns − 1 vertical dividers and 2 × columns order cells. It then rescales all of them in
 * place through the main form's ScaleRectangle when that form exists and its bitmap is not
 * 800x600. Every rectangle is reassigned from the base values before scaling, so calling ReSize
 * again never scales an already scaled layout.
 */
using System.Drawing;

namespace TORNEREL
{
    public partial class MainForm2 : System.Windows.Forms.Form
    {
        public partial class ModeX2Template : ModeTemplate
        {
            /// <summary>
            /// Rebuilds all layout rectangles for the current ID and then fits them to the main
            /// form's bitmap; the fields it writes are the ones the rest of the template reads when
            /// drawing.
            /// </summary>
            public override void ReSize()
            {
                // The header band is 28 pixels tall on the 800x600 base; the name and average-time
                // areas overlap between x = 400 and x = 430.
                m_rect_MonitorName = new Rectangle(30, 0, 400, 28);
                // Zero width and height, so this area takes no space in this layout, and scaling
                // it leaves it empty.
                m_rect_TimeOfDay = new Rectangle(415, 0, 0, 0);
                m_rect_AvgOrderTime = new Rectangle(400, 0, 395, 28);
                // A 31-pixel-wide strip at the bottom left, from y = 550 to the 600-pixel bottom
                // edge; x = 31 is also where every first-column cell begins.
                m_rect_OrdersWaiting = new Rectangle(0, 550, 31, 50);
                // Fits exactly between the rows: the top row runs from y = 27 for 284 pixels,
                // ending at 311; this 3-pixel rule covers 312 to 314; the second row starts at
                // 315.
                m_rect_HorzLine1 = new Rectangle(31, 312, 769, 3);
                // Occupies the top-left corner to the left of the monitor name, which starts at x
                // = 30.
                m_rect_StaffingLevel = new Rectangle(0, 0, 28, 25);

                // Each case sets both arrays, the dividers and the cells, so their lengths always
                // stay in step: the cell count is twice the column count and the divider count is
                // one less than the column count. The scaling loops below rely on both arrays
                // being set here.
                switch (this.ID)
                {
                    // Three columns 252 pixels wide at a pitch of 256. A cell's right edge is x +
                    // width, so the first cell ends at 283, the divider follows at 284 and is 3
                    // wide, and the next cell starts at 287.
                    case ScreenMode.ThreeByTwo: //3x2
                        m_rect_VertLine = new Rectangle[2]; ;
                        // Dividers start at y = 27 and are 573 tall, so they reach the bottom edge
                        // at 600 and cross both rows and the horizontal rule.
                        m_rect_VertLine[0] = new Rectangle(284, 27, 3, 573);
                        m_rect_VertLine[1] = new Rectangle(540, 27, 3, 573);

                        //align the records: row 1 is 0-2; row two is 3-5
                        m_rect_OrderBounds = new Rectangle[6]; ;
                        // Index = row × 3 + column, so the cell below index 1 is index 4; rows
                        // differ only in y (27 or 315).
                        m_rect_OrderBounds[0] = new Rectangle(31, 27, 252, 284);
                        m_rect_OrderBounds[1] = new Rectangle(287, 27, 252, 284);
                        m_rect_OrderBounds[2] = new Rectangle(543, 27, 252, 284);
                        m_rect_OrderBounds[3] = new Rectangle(31, 315, 252, 284);
                        m_rect_OrderBounds[4] = new Rectangle(287, 315, 252, 284);
                        m_rect_OrderBounds[5] = new Rectangle(543, 315, 252, 284);

                        break;

                    // Five columns 149 wide at a pitch of 154: 31, 185, 339, 493, 647; each
                    // divider sits one pixel past the right edge of the cell on its left, for
                    // example 31 + 149 = 180, so the divider is at 181.
                    case ScreenMode.FiveByTwo:  //5x2
                        m_rect_VertLine = new Rectangle[4];
                        m_rect_VertLine[0] = new Rectangle(181, 27, 3, 573);
                        m_rect_VertLine[1] = new Rectangle(335, 27, 3, 573);
                        m_rect_VertLine[2] = new Rectangle(489, 27, 3, 573);
                        m_rect_VertLine[3] = new Rectangle(643, 27, 3, 573);

                        // Cells are stored row by row, so indexes 0–4 are the top row and 5–9 the
                        // bottom.
                        m_rect_OrderBounds = new Rectangle[10]; ;
                        m_rect_OrderBounds[0] = new Rectangle(31, 27, 149, 284);
                        m_rect_OrderBounds[1] = new Rectangle(185, 27, 149, 284);
                        m_rect_OrderBounds[2] = new Rectangle(339, 27, 149, 284);
                        m_rect_OrderBounds[3] = new Rectangle(493, 27, 149, 284);
                        m_rect_OrderBounds[4] = new Rectangle(647, 27, 149, 284);
                        m_rect_OrderBounds[5] = new Rectangle(31, 315, 149, 284);
                        m_rect_OrderBounds[6] = new Rectangle(185, 315, 149, 284);
                        m_rect_OrderBounds[7] = new Rectangle(339, 315, 149, 284);
                        m_rect_OrderBounds[8] = new Rectangle(493, 315, 149, 284);
                        m_rect_OrderBounds[9] = new Rectangle(647, 315, 149, 284);                        
                        break;

                    // Six columns 124 wide at a pitch of 128; the first cell ends at 155, the
                    // divider is at 156 and the next cell starts at 159.
                    case ScreenMode.SixByTwo:   //6x2
                        m_rect_VertLine = new Rectangle[5];
                        m_rect_VertLine[0] = new Rectangle(156, 27, 3, 573);
                        m_rect_VertLine[1] = new Rectangle(284, 27, 3, 573);
                        m_rect_VertLine[2] = new Rectangle(412, 27, 3, 573);
                        m_rect_VertLine[3] = new Rectangle(540, 27, 3, 573);
                        m_rect_VertLine[4] = new Rectangle(668, 27, 3, 573);

                        // Top row is 0–5 and bottom row 6–11, again index = row × 6 + column.
                        m_rect_OrderBounds = new Rectangle[12];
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
                        m_rect_OrderBounds[11] = new Rectangle(671, 315, 124, 284);
                        break;

                    // Seven columns 105 wide at a pitch of 110: the first cell ends at 136, the
                    // divider is at 137 and the next cell starts at 141.
                    case ScreenMode.SevenByTwo: //7x2
                        m_rect_VertLine = new Rectangle[6];
                        m_rect_VertLine[0] = new Rectangle(137, 27, 3, 573);
                        m_rect_VertLine[1] = new Rectangle(247, 27, 3, 573);
                        m_rect_VertLine[2] = new Rectangle(357, 27, 3, 573);
                        m_rect_VertLine[3] = new Rectangle(467, 27, 3, 573);
                        m_rect_VertLine[4] = new Rectangle(577, 27, 3, 573);
                        m_rect_VertLine[5] = new Rectangle(687, 27, 3, 573);

                        // Top row is 0–6 and bottom row 7–13.
                        m_rect_OrderBounds = new Rectangle[14];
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
                        m_rect_OrderBounds[13] = new Rectangle(691, 315, 105, 284);
                        break;

                    // Eight columns 92 wide at a pitch of 96: the first cell ends at 123, the
                    // divider is at 124 and the next cell starts at 127.
                    case ScreenMode.EightByTwo: //8x2
                        m_rect_VertLine = new Rectangle[7];
                        m_rect_VertLine[0] = new Rectangle(124, 27, 3, 573);
                        m_rect_VertLine[1] = new Rectangle(220, 27, 3, 573);
                        m_rect_VertLine[2] = new Rectangle(316, 27, 3, 573);
                        m_rect_VertLine[3] = new Rectangle(412, 27, 3, 573);
                        m_rect_VertLine[4] = new Rectangle(508, 27, 3, 573);
                        m_rect_VertLine[5] = new Rectangle(604, 27, 3, 573);
                        m_rect_VertLine[6] = new Rectangle(700, 27, 3, 573);

                        // Top row is 0–7 and bottom row 8–15.
                        m_rect_OrderBounds = new Rectangle[16];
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
                        m_rect_OrderBounds[15] = new Rectangle(703, 315, 92, 284);
                        break;

                    // Nine columns 82 wide at a pitch of 86: the first cell ends at 113, the
                    // divider is at 114 and the next cell starts at 117.
                    case ScreenMode.NineByTwo:  //9x2
                        m_rect_VertLine = new Rectangle[8];
                        m_rect_VertLine[0] = new Rectangle(114, 27, 3, 573);
                        m_rect_VertLine[1] = new Rectangle(200, 27, 3, 573);
                        m_rect_VertLine[2] = new Rectangle(286, 27, 3, 573);
                        m_rect_VertLine[3] = new Rectangle(372, 27, 3, 573);
                        m_rect_VertLine[4] = new Rectangle(458, 27, 3, 573);
                        m_rect_VertLine[5] = new Rectangle(544, 27, 3, 573);
                        m_rect_VertLine[6] = new Rectangle(630, 27, 3, 573);
                        m_rect_VertLine[7] = new Rectangle(716, 27, 3, 573);

                        // Top row is 0–8 and bottom row 9–17.
                        m_rect_OrderBounds = new Rectangle[18];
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
                        m_rect_OrderBounds[17] = new Rectangle(719, 315, 82, 284);
                        break;

                    // Ten columns 72 wide at a pitch of 77: the first cell ends at 103, the
                    // divider is at 104 and the next cell starts at 108.
                    case ScreenMode.TenByTwo:   //10x2
                        m_rect_VertLine = new Rectangle[9];
                        m_rect_VertLine[0] = new Rectangle(104, 27, 3, 573);
                        m_rect_VertLine[1] = new Rectangle(181, 27, 3, 573);
                        m_rect_VertLine[2] = new Rectangle(258, 27, 3, 573);
                        m_rect_VertLine[3] = new Rectangle(335, 27, 3, 573);
                        m_rect_VertLine[4] = new Rectangle(412, 27, 3, 573);
                        m_rect_VertLine[5] = new Rectangle(489, 27, 3, 573);
                        m_rect_VertLine[6] = new Rectangle(566, 27, 3, 573);
                        m_rect_VertLine[7] = new Rectangle(643, 27, 3, 573);
                        m_rect_VertLine[8] = new Rectangle(720, 27, 3, 573);

                        m_rect_OrderBounds = new Rectangle[20];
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

                        // The second row starts at index 10 with the same x positions as the first
                        // row and y = 315.
                        m_rect_OrderBounds[10] = new Rectangle(31, 315, 72, 284);
                        m_rect_OrderBounds[11] = new Rectangle(108, 315, 72, 284);
                        m_rect_OrderBounds[12] = new Rectangle(185, 315, 72, 284);
                        m_rect_OrderBounds[13] = new Rectangle(262, 315, 72, 284);
                        m_rect_OrderBounds[14] = new Rectangle(339, 315, 72, 284);
                        m_rect_OrderBounds[15] = new Rectangle(416, 315, 72, 284);
                        m_rect_OrderBounds[16] = new Rectangle(493, 315, 72, 284);
                        m_rect_OrderBounds[17] = new Rectangle(570, 315, 72, 284);
                        m_rect_OrderBounds[18] = new Rectangle(647, 315, 72, 284);
                        m_rect_OrderBounds[19] = new Rectangle(724, 315, 72, 284);

                        break;

                    // Reached for four columns and for any ID not named above, so no value leaves
                    // the arrays unset. Four columns 189 wide at a pitch of 193: the first cell
                    // ends at 220, the divider is at 221 and the next cell starts at 224.
                    default:    //4x2
                        m_rect_VertLine = new Rectangle[3];
                        m_rect_VertLine[0] = new Rectangle(221, 27, 3, 573);
                        m_rect_VertLine[1] = new Rectangle(414, 27, 3, 573);
                        m_rect_VertLine[2] = new Rectangle(607, 27, 3, 573);

                        // Top row is 0–3 and bottom row 4–7.
                        m_rect_OrderBounds = new Rectangle[8];
                        m_rect_OrderBounds[0] = new Rectangle(31, 27, 189, 284);
                        m_rect_OrderBounds[1] = new Rectangle(224, 27, 189, 284);
                        m_rect_OrderBounds[2] = new Rectangle(417, 27, 189, 284);
                        m_rect_OrderBounds[3] = new Rectangle(610, 27, 189, 284);
                        m_rect_OrderBounds[4] = new Rectangle(31, 315, 189, 284);
                        m_rect_OrderBounds[5] = new Rectangle(224, 315, 189, 284);
                        m_rect_OrderBounds[6] = new Rectangle(417, 315, 189, 284);
                        m_rect_OrderBounds[7] = new Rectangle(610, 315, 189, 284);
                        break;
                }


                #region RESIZE PER MONITOR SIZE

                // Every coordinate above is written for this 800x600 base; these defaults are kept
                // when the main form is absent.
                int BM_width = 800;
                int BM_height = 600;

                // When the main form is null, scaling is skipped and the rectangles keep their
                // base values.
                if (CVM.CVMMainForm != null)
                {
                    BM_width = CVM.CVMMainForm.MainFormBitmap.Width;
                    BM_height = CVM.CVMMainForm.MainFormBitmap.Height;

                    // Scaling runs only when the bitmap size differs from the base; at exactly
                    // 800x600 the values already fit.
                    if (BM_width != 800 || BM_height != 600)
                    {
                        // Each rectangle is passed by ref, so ScaleRectangle's result replaces the
                        // stored field directly.
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_MonitorName, BM_width, BM_height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_TimeOfDay, BM_width, BM_height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_AvgOrderTime, BM_width, BM_height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_OrdersWaiting, BM_width, BM_height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_HorzLine1, BM_width, BM_height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_StaffingLevel, BM_width, BM_height);

                        // Loops by index so that each array element is itself passed by ref;
                        // Rectangle is a struct, so a foreach variable would be a copy and the
                        // array would not change.
                        for (int i = 0; i < this.m_rect_VertLine.Length; ++i)
                        {
                            CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_VertLine[i], BM_width, BM_height);
                        }
                        // The cell count follows from the case chosen above, 6 to 20 entries, so
                        // this loop needs no per-mode handling.
                        for (int i = 0; i < this.m_rect_OrderBounds.Length; ++i)
                        {
                            CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_OrderBounds[i], BM_width, BM_height);
                        }
                    }
                }

                #endregion
            }



        }
    }
}
