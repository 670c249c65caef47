/*
 * Sets up the screen layout for ModeBergTemplate: a title row, a column header band and an item
 * area split into five text columns by four one-pixel vertical lines. ReSize first writes every
 * rectangle in 800x600 units. When the main form's bitmap has another size, it then passes each
 * one by reference to ScaleRectangle with that bitmap's width and height. The constructor
 * allocates the order-bounds array before calling ReSize, so the layout exists as soon as the
 * object does.
 */
using System.Drawing;

namespace TORNEREL
{
	public partial class MainForm2 : System.Windows.Forms.Form
	{

		public partial class ModeBergTemplate : ModeTemplate
		{
			// Measured using 800x600 coordinates
			private Rectangle m_rect_MonitorName;
            private Rectangle m_rect_TimeOfDay;
			private Rectangle m_rect_AvgOrderTime;
			private Rectangle m_rect_Header;
			private Rectangle m_rect_Header_LineNumberText;
			private Rectangle m_rect_Header_OrderNumberText;
			private Rectangle m_rect_Header_MenuItemText;
			private Rectangle m_rect_Header_ModifiersText;
			private Rectangle m_rect_Header_TimeText;
			private Rectangle m_rect_ItemArea;
			private Rectangle m_rect_ItemLine;
			private Rectangle m_rect_LineNumberText;
			private Rectangle m_rect_OrderNumberText;
			private Rectangle m_rect_MenuItemText;
			private Rectangle m_rect_ModifiersText;
			private Rectangle m_rect_TimeText;
			private Rectangle m_rect_VertLine1;
			private Rectangle m_rect_VertLine2; // belongs with status box, col 2 - text
			private Rectangle m_rect_VertLine3;
			private Rectangle m_rect_VertLine4;
			private Rectangle m_rect_OrdersWaiting;
			private Rectangle[] m_rect_OrderBounds;

			private int		m_nOrderBoundsLength				= 0;
			private int		m_nFirstIndexToDisplay				= 0;
			private int		m_nHighlightedIndex					= 0;

			public ModeBergTemplate()
			{
				// The array holds 200 slots; ReSize neither fills nor scales them.
				this.m_rect_OrderBounds				= new Rectangle[200];
				this.ReSize();
			}

			public override void ReSize()
			{
				// The title row covers y 0 to 28: a left half from x 5 and a right half from x 400
				// for the average order time.
				this.m_rect_MonitorName				= new Rectangle( 5, 0, 395, 28 );
				this.m_rect_TimeOfDay				= new Rectangle( 400, 0, 0, 0 );
				this.m_rect_AvgOrderTime			= new Rectangle( 400, 0, 395, 28 );
				this.m_rect_OrdersWaiting			= new Rectangle( 5, 28, 38, 27 );
				// Dividers are 1 px wide and run from y 55, just below the header band, to y 599.
				// Their X values of 46, 116, 351 and 726 set the column edges used by the text
				// rectangles below.
				this.m_rect_VertLine1				= new Rectangle( 46, 55, 1, 544 );
				this.m_rect_VertLine2				= new Rectangle( 116, 55, 1, 544 );
				this.m_rect_VertLine3				= new Rectangle( 351, 55, 1, 544 );
				this.m_rect_VertLine4				= new Rectangle( 726, 55, 1, 544 );
				// The header band sits at y 28 with height 27, so it ends at y 55, exactly where
				// the item area and dividers begin.
				this.m_rect_Header					= new Rectangle( 0, 28, 800, 27 );
				this.m_rect_Header_LineNumberText	= new Rectangle( 5, 28, 38, 27 );
				this.m_rect_Header_OrderNumberText	= new Rectangle( 51, 28, 61, 27 );
				// Each text column starts 5 px right of its left divider and ends 4 px before the
				// next one, hence the gap minus 9: 351 - 116 - 9 = 226, spanning x 121 to 347. The
				// dividers are read before scaling, so the widths are in 800x600 units like every
				// other value here.
				this.m_rect_Header_MenuItemText		= new Rectangle( 121, 28, m_rect_VertLine3.X - m_rect_VertLine2.X - 9, 27 );
				// Same rule between dividers 3 and 4: x = 351 + 5 = 356, width = 726 - 351 - 9 =
				// 366.
				this.m_rect_Header_ModifiersText	= new Rectangle( m_rect_VertLine3.X + 5, 28, m_rect_VertLine4.X - m_rect_VertLine3.X - 9, 27 );
				this.m_rect_Header_TimeText			= new Rectangle( 731, 28, 63, 27 );
				// The item area covers y 55 to 600, the whole rest of the 800x600 frame.
				this.m_rect_ItemArea				= new Rectangle( 0, 55, 800, 545 );
				this.m_rect_ItemLine				= new Rectangle( 47, 55, 800, 0 );
				// The per-row text rectangles carry only horizontal placement. Their Y and Height
				// are zero, and their X and width match the header columns above.
				this.m_rect_LineNumberText			= new Rectangle(  5, 0, 38, 0 );
				this.m_rect_OrderNumberText			= new Rectangle( 51, 0, 61, 0 );
				this.m_rect_MenuItemText			= new Rectangle( 121, 0, m_rect_VertLine3.X - m_rect_VertLine2.X - 9, 0 );
				this.m_rect_ModifiersText			= new Rectangle( m_rect_VertLine3.X + 5, 0, m_rect_VertLine4.X - m_rect_VertLine3.X - 9, 0 );
				this.m_rect_TimeText				= new Rectangle( 731, 0, 63, 0 );

				// With these defaults, scaling does nothing when no main form exists yet.
				int bmpw = 800, bmph = 600;
				if (CVM.CVMMainForm != null)
				{
					bmpw = CVM.CVMMainForm.MainFormBitmap.Width;
					bmph = CVM.CVMMainForm.MainFormBitmap.Height;
					// Scaling is skipped for a bitmap of exactly 800x600, where the base numbers
					// already apply. The non-short-circuit | evaluates both comparisons but gives
					// the same result as ||.
					if ((bmpw != 800) | (bmph != 600))
					{
						// Each field is passed by ref so ScaleRectangle can overwrite it in place.
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_MonitorName, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_TimeOfDay, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_AvgOrderTime, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrdersWaiting, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_VertLine1, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_VertLine2, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_VertLine3, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_VertLine4, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_Header, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_Header_LineNumberText, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_Header_OrderNumberText, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_Header_MenuItemText, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_Header_ModifiersText, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_Header_TimeText, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_ItemArea, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_ItemLine, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_LineNumberText, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrderNumberText, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_MenuItemText, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_ModifiersText, bmpw, bmph);
						CVM.CVMMainForm.ScaleRectangle(ref m_rect_TimeText, bmpw, bmph);
					}
				}
			}
		}
	}
}
