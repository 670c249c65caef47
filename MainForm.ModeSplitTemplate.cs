/*
 * Lays out the split-screen order display and resets its counters. ReSize first assigns every
 * header, divider and order-panel rectangle from fixed coordinates on an 800 by 600 canvas. It
 * then picks a column count from ID, and rescales everything to the main form's bitmap size when
 * that size differs. The panels form two rows of equal columns, split by one horizontal line and
 * by column-minus-one vertical lines, with a 31-pixel strip on the left. Each call reassigns the
 * base values first, so calling ReSize again rescales from scratch rather than compounding an
 * earlier scaling. ResetData extends the base reset by zeroing two counters.
 */
using System.Drawing;

namespace TORNEREL
{
	public partial class MainForm2 : System.Windows.Forms.Form
	{
		public partial class ModeSplitTemplate : ModeTemplate
		{
            /// <summary>
            /// Writes its whole result into the m_rect_ fields rather than returning anything.
            /// m_rect_VertLine and m_rect_OrderBounds are replaced with new arrays on each call, so
            /// any reference still held to an old array keeps the old layout.
            /// </summary>
            public override void ReSize() {
				m_rect_MonitorName = new Rectangle(30, 0, 400, 28);
				m_rect_TimeOfDay = new Rectangle(415, 0, 0, 0);
				m_rect_AvgOrderTime = new Rectangle(400, 0, 395, 28);
				// The line spans x 31 to 800 at y 312 to 314. It sits between the top row of
				// panels (y 27, height 284, ending at 311) and the bottom row, which starts at y
				// 315.
				m_rect_HorzLine1 = new Rectangle(31, 312, 769, 3);
				// These boxes use the 31-pixel strip left of the first column, one aligned to the
				// foot of each row: the top one covers y 260 to 310 and the bottom one y 550 to
				// 600.
				m_rect_OrdersWaitingTop = new Rectangle(0, 260, 31, 50);
				m_rect_OrdersWaitingBot = new Rectangle(0, 550, 31, 50);
				m_rect_AvgOrderTimeBot = new Rectangle(700, 315, 100, 28);
				m_rect_StaffingLevel = new Rectangle(0, 0, 28, 25);
				// Each case builds n columns. VertLine gets n-1 dividers, 3 pixels wide, running
				// from y 27 to 600. OrderBounds gets 2*n panels, with the top row at indices 0 to
				// n-1 and the bottom row at n to 2n-1, so index i+n sits directly below index i.
				switch (ID) {
					case ScreenMode.ThreeSplit:
						// Columns follow one pattern: panel width w, then a 1-pixel gap, then a
						// 3-pixel divider, for a pitch of w+4. Here w is 252, so column 0 covers x
						// 31 to 283, the divider sits at 284 to 286, and column 1 starts at 287.
						m_rect_VertLine = new Rectangle[2];
						m_rect_VertLine[0] = new Rectangle(284, 27, 3, 573);
						m_rect_VertLine[1] = new Rectangle(540, 27, 3, 573);

						m_rect_OrderBounds = new Rectangle[2 * 3];
						m_rect_OrderBounds[0] = new Rectangle(31, 27, 252, 284);
						m_rect_OrderBounds[1] = new Rectangle(287, 27, 252, 284);
						m_rect_OrderBounds[2] = new Rectangle(543, 27, 252, 284);
						m_rect_OrderBounds[3] = new Rectangle(31, 315, 252, 284);
						m_rect_OrderBounds[4] = new Rectangle(287, 315, 252, 284);
						m_rect_OrderBounds[5] = new Rectangle(543, 315, 252, 284);
						break;
					case ScreenMode.FiveSplit:
						m_rect_VertLine = new Rectangle[4];
						m_rect_VertLine[0] = new Rectangle(181, 27, 3, 573);
						m_rect_VertLine[1] = new Rectangle(335, 27, 3, 573);
						m_rect_VertLine[2] = new Rectangle(489, 27, 3, 573);
						m_rect_VertLine[3] = new Rectangle(643, 27, 3, 573);

						m_rect_OrderBounds = new Rectangle[2 * 5];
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
					// Width 124 gives a pitch of 128. The first divider is at 31+124+1 = 156,
					// columns start at 31, 159 and on up to 671, and the last column ends at 795.
					case ScreenMode.SixSplit:
						m_rect_VertLine = new Rectangle[5];
						m_rect_VertLine[0] = new Rectangle(156, 27, 3, 573);
						m_rect_VertLine[1] = new Rectangle(284, 27, 3, 573);
						m_rect_VertLine[2] = new Rectangle(412, 27, 3, 573);
						m_rect_VertLine[3] = new Rectangle(540, 27, 3, 573);
						m_rect_VertLine[4] = new Rectangle(668, 27, 3, 573);

						m_rect_OrderBounds = new Rectangle[2 * 6];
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
					case ScreenMode.SevenSplit:
						m_rect_VertLine = new Rectangle[6];
						m_rect_VertLine[0] = new Rectangle(137, 27, 3, 573);
						m_rect_VertLine[1] = new Rectangle(247, 27, 3, 573);
						m_rect_VertLine[2] = new Rectangle(357, 27, 3, 573);
						m_rect_VertLine[3] = new Rectangle(467, 27, 3, 573);
						m_rect_VertLine[4] = new Rectangle(577, 27, 3, 573);
						m_rect_VertLine[5] = new Rectangle(687, 27, 3, 573);

						m_rect_OrderBounds = new Rectangle[2 * 7];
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
					// Width 92 gives a pitch of 96. The first divider is at 31+92+1 = 124, and the
					// last column covers 703 to 795.
					case ScreenMode.EightSplit:
						m_rect_VertLine = new Rectangle[7];
						m_rect_VertLine[0] = new Rectangle(124, 27, 3, 573);
						m_rect_VertLine[1] = new Rectangle(220, 27, 3, 573);
						m_rect_VertLine[2] = new Rectangle(316, 27, 3, 573);
						m_rect_VertLine[3] = new Rectangle(412, 27, 3, 573);
						m_rect_VertLine[4] = new Rectangle(508, 27, 3, 573);
						m_rect_VertLine[5] = new Rectangle(604, 27, 3, 573);
						m_rect_VertLine[6] = new Rectangle(700, 27, 3, 573);

						m_rect_OrderBounds = new Rectangle[2 * 8];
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
					case ScreenMode.NineSplit:
						m_rect_VertLine = new Rectangle[8];
						m_rect_VertLine[0] = new Rectangle(114, 27, 3, 573);
						m_rect_VertLine[1] = new Rectangle(200, 27, 3, 573);
						m_rect_VertLine[2] = new Rectangle(286, 27, 3, 573);
						m_rect_VertLine[3] = new Rectangle(372, 27, 3, 573);
						m_rect_VertLine[4] = new Rectangle(458, 27, 3, 573);
						m_rect_VertLine[5] = new Rectangle(544, 27, 3, 573);
						m_rect_VertLine[6] = new Rectangle(630, 27, 3, 573);
						m_rect_VertLine[7] = new Rectangle(716, 27, 3, 573);

						m_rect_OrderBounds = new Rectangle[2 * 9];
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
					// Width 72 gives a pitch of 77. The first divider is at 31+72+1 = 104, and the
					// last column covers 724 to 796.
					case ScreenMode.TenSplit:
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

						m_rect_OrderBounds = new Rectangle[2 * 10];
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
						m_rect_OrderBounds[19] = new Rectangle(724, 315, 72, 284);
						break;
					// Any ID not matched above falls here and gets the four-column layout. Because
					// every branch, this one included, assigns both arrays, neither array is null
					// when the scaling loops below read their lengths.
					default: // four split
						m_rect_VertLine = new Rectangle[3];
						m_rect_VertLine[0] = new Rectangle(221, 27, 3, 573);
						m_rect_VertLine[1] = new Rectangle(414, 27, 3, 573);
						m_rect_VertLine[2] = new Rectangle(607, 27, 3, 573);

						m_rect_OrderBounds = new Rectangle[2 * 4];
						// Width 189 gives a pitch of 193. The first divider is at 31+189+1 = 221,
						// matching VertLine[0] above.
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

				
				// These defaults match the canvas the constants were laid out on. When there is no
				// main form, they are never replaced and the rectangles stay in unscaled 800 by
				// 600 coordinates.
				int from_width = 800;
				int from_height = 600;
				if (CVM.CVMMainForm != null)
				{
					from_width = CVM.CVMMainForm.MainFormBitmap.Width;
					from_height = CVM.CVMMainForm.MainFormBitmap.Height;
					// Scaling runs only when the bitmap differs from 800 by 600. At exactly that
					// size the assigned rectangles are used as they are.
					if (from_width != 800 || from_height != 600)
					{
						// Each rectangle is passed by ref so the call can replace the field's
						// value. Rectangle is a struct, so passing it by value would let the call
						// change only a copy.
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_MonitorName, from_width, from_height);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_TimeOfDay, from_width, from_height);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_AvgOrderTime, from_width, from_height);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_HorzLine1, from_width, from_height);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrdersWaitingTop, from_width, from_height);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrdersWaitingBot, from_width, from_height);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_AvgOrderTimeBot, from_width, from_height);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_StaffingLevel, from_width, from_height);
						// Passing an array element by ref lets the call update that entry of the
						// array directly, with no need to copy it out and store it back.
						for (int i = 0; i < m_rect_VertLine.Length; ++i)
						{
							CVM.CVMMainForm.ScaleRectangle(ref m_rect_VertLine[i], from_width, from_height);
						}
						for (int i = 0; i < m_rect_OrderBounds.Length; ++i)
						{
							CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrderBounds[i], from_width, from_height);
						}
					}
				}
			}

			/// <summary>
			/// Zeroes the two counters after the base reset has run, so they are zero when this
			/// returns even if the base reset assigns them.
			/// </summary>
			public override void ResetData() {
				base.ResetData();
				m_nTopPreviewCount = 0;
				m_nTopRecallCount = 0;
			}
		}
	}
}
