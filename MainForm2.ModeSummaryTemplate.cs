/*
 * Builds the layout rectangles for the summary screen modes on a fixed 800 by 600 design grid: a
 * header strip, two rows of order boxes divided by 3-pixel lines, and a summary box in the
 * bottom-right cell. ReSize picks one hard-coded layout from ID. Then, if CVM.CVMMainForm exists
 * and its MainFormBitmap is not 800 by 600, it passes every rectangle through ScaleRectangle for
 * that bitmap size. All results go into the template's m_rect_ fields, and the method returns
 * nothing.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Timers;
using System.Windows.Forms;

namespace TORNEREL
{
	public partial class MainForm2: System.Windows.Forms.Form
	{
		public partial class ModeSummaryTemplate:
			ModeTemplate
		{
			/// <summary>
			/// Every rectangle is rebuilt from design coordinates before any scaling, so calling
			/// this again after ID or the bitmap size changes scales fresh values rather than
			/// scaling already-scaled ones a second time.
			/// </summary>
			public override void ReSize()
			{
				// The header rectangles are the same in every mode. m_rect_TimeOfDay has zero
				// width and height, so only its position at (415, 0) carries a value.
				m_rect_MonitorName = new Rectangle(   30,  0, 400,  28);
				m_rect_TimeOfDay   = new Rectangle(  415,  0,   0,   0);
				m_rect_AvgOrderTime= new Rectangle(  400,  0, 395,  28);

				// m_rect_OrdersWaiting is 31 wide at x 0, which fits in the 31-pixel left margin
				// that every order box starts after. It spans y 550 to 600.
				m_rect_OrdersWaiting= new Rectangle(  0, 550,  31,  50);
				m_rect_StaffingLevel= new Rectangle(  0, 0, 28, 25);
				

				// Each case follows one pattern for N columns: N-1 vertical lines, the last only
				// half height; 2N-1 order boxes; and the summary box in the last bottom cell. The
				// default case gives N = 4.
				switch( ID )
				{
					case ScreenMode.ThreeSummary:
						// Three columns need two separating lines, at x 284 and x 540.
						m_rect_VertLine = new Rectangle[2];

						// A full-height line runs from y 27, under the 27-pixel header, down 573
						// pixels to the bottom edge at 600.
						m_rect_VertLine[0] = new Rectangle(284,  27,   3, 573);
						// The last line is only 286 tall, from 27 to 313, so it separates the top
						// row only. Below it, at the same x, m_rect_SumBoxLeftLine draws the
						// summary box edge instead.
						m_rect_VertLine[1] = new Rectangle(540,  27,   3, 286);

						// The horizontal divider at y 312 runs from x 31 to 541. That covers every
						// column except the last, whose divider is m_rect_SumBoxTopLine.
						m_rect_HorzLine1   = new Rectangle( 31, 312, 510,   3);

						// Five order boxes here: three across the top row and two across the
						// bottom. The sixth cell belongs to the summary box.
						m_rect_OrderBounds = new Rectangle[5];

						// Boxes are indexed left to right along the top row, then left to right
						// along the bottom row, so index 3 is bottom-left. Top boxes start at y
						// 27; bottom boxes start at 315, just after the 3-pixel line at 312, and
						// 315 + 284 = 599.
						m_rect_OrderBounds[0] = new Rectangle( 31, 27, 252, 284);
						m_rect_OrderBounds[1] = new Rectangle(287, 27, 252, 284);
						m_rect_OrderBounds[2] = new Rectangle(543, 27, 252, 284);
						m_rect_OrderBounds[3] = new Rectangle( 31, 315, 252, 284);
						m_rect_OrderBounds[4] = new Rectangle(287, 315, 252, 284);

						// The summary box takes the bottom-right cell and has the same size as an
						// order box.
						m_rect_SumBounds      = new Rectangle(543, 315, 252, 284);
						// The top line runs from x 540 to the right edge at 800. The left line
						// runs from y 312 to the bottom edge at 600.
						m_rect_SumBoxTopLine  = new Rectangle(540, 312, 260, 3);
						m_rect_SumBoxLeftLine = new Rectangle(540, 312, 3, 288);
						break;
					// Five columns: boxes are 149 wide, with a step of 154 between box starts.
					case ScreenMode.FiveSummary:
						m_rect_VertLine = new Rectangle[4];

						m_rect_VertLine[0] = new Rectangle(181,  27,   3, 573);
						m_rect_VertLine[1] = new Rectangle(335,  27,   3, 573);
						m_rect_VertLine[2] = new Rectangle(489,  27,   3, 573);
						m_rect_VertLine[3] = new Rectangle(643,  27,   3, 286);

						m_rect_HorzLine1   = new Rectangle( 31, 312, 613,   3);

						// Nine order boxes: five on top, four below, and the summary box last.
						m_rect_OrderBounds = new Rectangle[9];

						m_rect_OrderBounds[0] = new Rectangle( 31, 27, 149, 284);
						m_rect_OrderBounds[1] = new Rectangle(185, 27, 149, 284);
						m_rect_OrderBounds[2] = new Rectangle(339, 27, 149, 284);
						m_rect_OrderBounds[3] = new Rectangle(493, 27, 149, 284);
						m_rect_OrderBounds[4] = new Rectangle(647, 27, 149, 284);
						m_rect_OrderBounds[5] = new Rectangle( 31, 315, 149, 284);
						m_rect_OrderBounds[6] = new Rectangle(185, 315, 149, 284);
						m_rect_OrderBounds[7] = new Rectangle(339, 315, 149, 284);
						m_rect_OrderBounds[8] = new Rectangle(493, 315, 149, 284);

						m_rect_SumBounds      = new Rectangle(647, 315, 149, 284);
						m_rect_SumBoxTopLine  = new Rectangle(643, 312, 157, 3);
						m_rect_SumBoxLeftLine = new Rectangle(643, 312, 3, 288);
						break;
					// Six columns: boxes are 124 wide, with a step of 128, so the sixth starts at
					// 31 + 5 × 128 = 671.
					case ScreenMode.SixSummary:
						m_rect_VertLine = new Rectangle[5];

						m_rect_VertLine[0] = new Rectangle(156,  27,   3, 573);
						m_rect_VertLine[1] = new Rectangle(284,  27,   3, 573);
						m_rect_VertLine[2] = new Rectangle(412,  27,   3, 573);
						m_rect_VertLine[3] = new Rectangle(540,  27,   3, 573);
						m_rect_VertLine[4] = new Rectangle(668,  27,   3, 286);

						m_rect_HorzLine1   = new Rectangle( 31, 312, 638,   3);

						// Eleven order boxes: six on top and five below.
						m_rect_OrderBounds = new Rectangle[11];

						m_rect_OrderBounds[0] = new Rectangle( 31, 27, 124, 284);
						m_rect_OrderBounds[1] = new Rectangle(159, 27, 124, 284);
						m_rect_OrderBounds[2] = new Rectangle(287, 27, 124, 284);
						m_rect_OrderBounds[3] = new Rectangle(415, 27, 124, 284);
						m_rect_OrderBounds[4] = new Rectangle(543, 27, 124, 284);
						m_rect_OrderBounds[5] = new Rectangle(671, 27, 124, 284);
						m_rect_OrderBounds[6] = new Rectangle( 31, 315, 124, 284);
						m_rect_OrderBounds[7] = new Rectangle(159, 315, 124, 284);
						m_rect_OrderBounds[8] = new Rectangle(287, 315, 124, 284);
						m_rect_OrderBounds[9] = new Rectangle(415, 315, 124, 284);
						m_rect_OrderBounds[10]= new Rectangle(543, 315, 124, 284);

						m_rect_SumBounds      = new Rectangle(671, 315, 124, 284);
						m_rect_SumBoxTopLine  = new Rectangle(668, 312, 132, 3);
						m_rect_SumBoxLeftLine = new Rectangle(668, 312, 3, 288);
						break;
					// Seven columns: boxes are 105 wide, with a step of 110.
					case ScreenMode.SevenSummary:
						m_rect_VertLine = new Rectangle[6];

						m_rect_VertLine[0] = new Rectangle(137,  27,   3, 573);
						m_rect_VertLine[1] = new Rectangle(247,  27,   3, 573);
						m_rect_VertLine[2] = new Rectangle(357,  27,   3, 573);
						m_rect_VertLine[3] = new Rectangle(467,  27,   3, 573);
						m_rect_VertLine[4] = new Rectangle(577,  27,   3, 573);
						m_rect_VertLine[5] = new Rectangle(687,  27,   3, 286);

						m_rect_HorzLine1   = new Rectangle( 31, 312, 657,   3);

						// Thirteen order boxes: seven on top and six below.
						m_rect_OrderBounds = new Rectangle[13];

						m_rect_OrderBounds[0] = new Rectangle( 31, 27, 105, 284);
						m_rect_OrderBounds[1] = new Rectangle(141, 27, 105, 284);
						m_rect_OrderBounds[2] = new Rectangle(251, 27, 105, 284);
						m_rect_OrderBounds[3] = new Rectangle(361, 27, 105, 284);
						m_rect_OrderBounds[4] = new Rectangle(471, 27, 105, 284);
						m_rect_OrderBounds[5] = new Rectangle(581, 27, 105, 284);
						m_rect_OrderBounds[6] = new Rectangle(691, 27, 105, 284);
						m_rect_OrderBounds[7] = new Rectangle( 31, 315, 105, 284);
						m_rect_OrderBounds[8] = new Rectangle(141, 315, 105, 284);
						m_rect_OrderBounds[9] = new Rectangle(251, 315, 105, 284);
						m_rect_OrderBounds[10]= new Rectangle(361, 315, 105, 284);
						m_rect_OrderBounds[11]= new Rectangle(471, 315, 105, 284);
						m_rect_OrderBounds[12]= new Rectangle(581, 315, 105, 284);

						m_rect_SumBounds      = new Rectangle(691, 315, 105, 284);
						m_rect_SumBoxTopLine  = new Rectangle(688, 312, 113, 3);
						m_rect_SumBoxLeftLine = new Rectangle(688, 312, 3, 288);
						break;
					// Eight columns: boxes are 92 wide, with a step of 96.
					case ScreenMode.EightSummary:
						m_rect_VertLine = new Rectangle[7];

						m_rect_VertLine[0] = new Rectangle(124,  27,   3, 573);
						m_rect_VertLine[1] = new Rectangle(220,  27,   3, 573);
						m_rect_VertLine[2] = new Rectangle(316,  27,   3, 573);
						m_rect_VertLine[3] = new Rectangle(412,  27,   3, 573);
						m_rect_VertLine[4] = new Rectangle(508,  27,   3, 573);
						m_rect_VertLine[5] = new Rectangle(604,  27,   3, 573);
						m_rect_VertLine[6] = new Rectangle(700,  27,   3, 286);

						m_rect_HorzLine1   = new Rectangle( 31, 312, 670,   3);

						// Fifteen order boxes: eight on top and seven below.
						m_rect_OrderBounds = new Rectangle[15];

						m_rect_OrderBounds[ 0] = new Rectangle( 31, 27, 92, 284);
						m_rect_OrderBounds[ 1] = new Rectangle(127, 27, 92, 284);
						m_rect_OrderBounds[ 2] = new Rectangle(223, 27, 92, 284);
						m_rect_OrderBounds[ 3] = new Rectangle(319, 27, 92, 284);
						m_rect_OrderBounds[ 4] = new Rectangle(415, 27, 92, 284);
						m_rect_OrderBounds[ 5] = new Rectangle(511, 27, 92, 284);
						m_rect_OrderBounds[ 6] = new Rectangle(607, 27, 92, 284);
						m_rect_OrderBounds[ 7] = new Rectangle(703, 27, 92, 284);
						m_rect_OrderBounds[ 8] = new Rectangle( 31, 315, 92, 284);
						m_rect_OrderBounds[ 9] = new Rectangle(127, 315, 92, 284);
						m_rect_OrderBounds[10] = new Rectangle(223, 315, 92, 284);
						m_rect_OrderBounds[11] = new Rectangle(319, 315, 92, 284);
						m_rect_OrderBounds[12] = new Rectangle(415, 315, 92, 284);
						m_rect_OrderBounds[13] = new Rectangle(511, 315, 92, 284);
						m_rect_OrderBounds[14] = new Rectangle(607, 315, 92, 284);

						m_rect_SumBounds      = new Rectangle(703, 315, 92, 284);
						m_rect_SumBoxTopLine  = new Rectangle(700, 312, 100, 3);
						m_rect_SumBoxLeftLine = new Rectangle(700, 312, 3, 288);
						break;
					// Nine columns: boxes are 82 wide, with a step of 86.
					case ScreenMode.NineSummary:
						m_rect_VertLine = new Rectangle[8];

						m_rect_VertLine[0] = new Rectangle(114,  27,   3, 573);
						m_rect_VertLine[1] = new Rectangle(200,  27,   3, 573);
						m_rect_VertLine[2] = new Rectangle(286,  27,   3, 573);
						m_rect_VertLine[3] = new Rectangle(372,  27,   3, 573);
						m_rect_VertLine[4] = new Rectangle(458,  27,   3, 573);
						m_rect_VertLine[5] = new Rectangle(544,  27,   3, 573);
						m_rect_VertLine[6] = new Rectangle(630,  27,   3, 573);
						m_rect_VertLine[7] = new Rectangle(716,  27,   3, 286);

						m_rect_HorzLine1   = new Rectangle( 31, 312, 686,   3);

						// Seventeen order boxes: nine on top and eight below.
						m_rect_OrderBounds = new Rectangle[17];

						m_rect_OrderBounds[ 0] = new Rectangle( 31, 27, 82, 284);
						m_rect_OrderBounds[ 1] = new Rectangle(117, 27, 82, 284);
						m_rect_OrderBounds[ 2] = new Rectangle(203, 27, 82, 284);
						m_rect_OrderBounds[ 3] = new Rectangle(289, 27, 82, 284);
						m_rect_OrderBounds[ 4] = new Rectangle(375, 27, 82, 284);
						m_rect_OrderBounds[ 5] = new Rectangle(461, 27, 82, 284);
						m_rect_OrderBounds[ 6] = new Rectangle(547, 27, 82, 284);
						m_rect_OrderBounds[ 7] = new Rectangle(633, 27, 82, 284);
						m_rect_OrderBounds[ 8] = new Rectangle(719, 27, 82, 284);
						m_rect_OrderBounds[ 9] = new Rectangle( 31, 315, 82, 284);
						m_rect_OrderBounds[10] = new Rectangle(117, 315, 82, 284);
						m_rect_OrderBounds[11] = new Rectangle(203, 315, 82, 284);
						m_rect_OrderBounds[12] = new Rectangle(289, 315, 82, 284);
						m_rect_OrderBounds[13] = new Rectangle(375, 315, 82, 284);
						m_rect_OrderBounds[14] = new Rectangle(461, 315, 82, 284);
						m_rect_OrderBounds[15] = new Rectangle(547, 315, 82, 284);
						m_rect_OrderBounds[16] = new Rectangle(633, 315, 82, 284);

						m_rect_SumBounds      = new Rectangle(719, 315, 82, 284);
						m_rect_SumBoxTopLine  = new Rectangle(716, 312, 90, 3);
						m_rect_SumBoxLeftLine = new Rectangle(716, 312, 3, 288);
						break;
					// Ten columns: boxes are 72 wide, with a step of 77, so the tenth starts at 31
					// + 9 × 77 = 724.
					case ScreenMode.TenSummary:
						m_rect_VertLine = new Rectangle[9];

						m_rect_VertLine[0] = new Rectangle(104,  27,   3, 573);
						m_rect_VertLine[1] = new Rectangle(181,  27,   3, 573);
						m_rect_VertLine[2] = new Rectangle(258,  27,   3, 573);
						m_rect_VertLine[3] = new Rectangle(335,  27,   3, 573);
						m_rect_VertLine[4] = new Rectangle(412,  27,   3, 573);
						m_rect_VertLine[5] = new Rectangle(489,  27,   3, 573);
						m_rect_VertLine[6] = new Rectangle(566,  27,   3, 573);
						m_rect_VertLine[7] = new Rectangle(643,  27,   3, 573);
						m_rect_VertLine[8] = new Rectangle(720,  27,   3, 286);

						m_rect_HorzLine1   = new Rectangle( 31, 312, 690,   3);

						// Nineteen order boxes: ten on top and nine below.
						m_rect_OrderBounds = new Rectangle[19];

						m_rect_OrderBounds[ 0] = new Rectangle( 31, 27, 72, 284);
						m_rect_OrderBounds[ 1] = new Rectangle(108, 27, 72, 284);
						m_rect_OrderBounds[ 2] = new Rectangle(185, 27, 72, 284);
						m_rect_OrderBounds[ 3] = new Rectangle(262, 27, 72, 284);
						m_rect_OrderBounds[ 4] = new Rectangle(339, 27, 72, 284);
						m_rect_OrderBounds[ 5] = new Rectangle(416, 27, 72, 284);
						m_rect_OrderBounds[ 6] = new Rectangle(493, 27, 72, 284);
						m_rect_OrderBounds[ 7] = new Rectangle(570, 27, 72, 284);
						m_rect_OrderBounds[ 8] = new Rectangle(647, 27, 72, 284);
						m_rect_OrderBounds[ 9] = new Rectangle(724, 27, 72, 284);
						m_rect_OrderBounds[10] = new Rectangle( 31, 315, 72, 284);
						m_rect_OrderBounds[11] = new Rectangle(108, 315, 72, 284);
						m_rect_OrderBounds[12] = new Rectangle(185, 315, 72, 284);
						m_rect_OrderBounds[13] = new Rectangle(262, 315, 72, 284);
						m_rect_OrderBounds[14] = new Rectangle(339, 315, 72, 284);
						m_rect_OrderBounds[15] = new Rectangle(416, 315, 72, 284);
						m_rect_OrderBounds[16] = new Rectangle(493, 315, 72, 284);
						m_rect_OrderBounds[17] = new Rectangle(570, 315, 72, 284);
						m_rect_OrderBounds[18] = new Rectangle(647, 315, 72, 284);

						m_rect_SumBounds      = new Rectangle(724, 315, 72, 284);
						m_rect_SumBoxTopLine  = new Rectangle(721, 312, 79, 3);
						m_rect_SumBoxLeftLine = new Rectangle(721, 312, 3, 288);
						break;
					// Any ID not listed above gets this four-column layout, including values that
					// are not summary modes at all. Boxes are 189 wide, with a step of 193.
					default:
						m_rect_VertLine = new Rectangle[3];

						m_rect_VertLine[0] = new Rectangle(221,  27,   3, 573);
						m_rect_VertLine[1] = new Rectangle(414,  27,   3, 573);
						m_rect_VertLine[2] = new Rectangle(607,  27,   3, 286);

						m_rect_HorzLine1   = new Rectangle( 31, 312, 577,   3);

						// Seven order boxes: four on top and three below.
						m_rect_OrderBounds = new Rectangle[7];

						m_rect_OrderBounds[0] = new Rectangle( 31, 27, 189, 284);
						m_rect_OrderBounds[1] = new Rectangle(224, 27, 189, 284);
						m_rect_OrderBounds[2] = new Rectangle(417, 27, 189, 284);
						m_rect_OrderBounds[3] = new Rectangle(610, 27, 189, 284);
						m_rect_OrderBounds[4] = new Rectangle( 31, 315, 189, 284);
						m_rect_OrderBounds[5] = new Rectangle(224, 315, 189, 284);
						m_rect_OrderBounds[6] = new Rectangle(417, 315, 189, 284);

						m_rect_SumBounds      = new Rectangle(610, 315, 189, 284);
						m_rect_SumBoxTopLine  = new Rectangle(607, 312, 193, 3);
						m_rect_SumBoxLeftLine = new Rectangle(607, 312, 3, 288);
						break;
				}

				// These are the design size the coordinates above were written for. If
				// CVM.CVMMainForm is null, they are not replaced and no scaling happens.
				int w = 800;
				int h = 600;

				if( CVM.CVMMainForm != null )
				{
					// The target size comes from the main form's bitmap, not from the window or a
					// control.
					w = CVM.CVMMainForm.MainFormBitmap.Width;
					h = CVM.CVMMainForm.MainFormBitmap.Height;

					// The single | evaluates both comparisons but gives the same result as ||.
					// Scaling runs whenever either dimension differs from the design size; an
					// exact 800 by 600 bitmap keeps the coordinates unchanged.
					if( w != 800
						| h != 600 )
					{
						// Rectangle is a struct, so each one is passed by ref. That lets
						// ScaleRectangle replace the value stored in the field; passing it by
						// value would hand over only a copy.
						CVM.CVMMainForm.ScaleRectangle( ref m_rect_MonitorName, w, h );
						CVM.CVMMainForm.ScaleRectangle( ref m_rect_TimeOfDay, w, h );
						CVM.CVMMainForm.ScaleRectangle( ref m_rect_AvgOrderTime, w, h );
						CVM.CVMMainForm.ScaleRectangle( ref m_rect_HorzLine1, w, h );
						CVM.CVMMainForm.ScaleRectangle( ref m_rect_OrdersWaiting, w, h );
						CVM.CVMMainForm.ScaleRectangle( ref m_rect_StaffingLevel, w, h );
						
						// The loops use each array's Length, so they fit whichever case sized the
						// arrays. Passing an array element by ref updates the element in place.
						for( int i = 0; i < m_rect_VertLine.Length; ++i )
							CVM.CVMMainForm.ScaleRectangle( ref m_rect_VertLine[i], w, h );
						for( int i = 0; i < m_rect_OrderBounds.Length; ++i )
							CVM.CVMMainForm.ScaleRectangle( ref m_rect_OrderBounds[i], w, h );

						// The summary box and its two border lines are scaled the same way as
						// everything else.
						CVM.CVMMainForm.ScaleRectangle( ref m_rect_SumBounds, w, h );
						CVM.CVMMainForm.ScaleRectangle( ref m_rect_SumBoxTopLine, w, h );
						CVM.CVMMainForm.ScaleRectangle( ref m_rect_SumBoxLeftLine, w, h );
					}
				}
			}
		}
	}
}
