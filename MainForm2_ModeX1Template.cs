/*
 * Lays out the screen regions for a column-based display mode. ReSize fills the header, footer and
 * per-column rectangles on a fixed 800 by 600 reference grid, then rescales every one of them when
 * the main form's bitmap has a different size. The number of order columns comes from the
 * template's ID. The summary option turns the rightmost column slot into a summary area instead of
 * one more order column. All results go into the instance's m_rect_ fields, so they reflect the ID
 * and options in force when ReSize last ran and must be recomputed after either changes.
 */
using System.Drawing;
using System.Windows.Forms;



namespace TORNEREL

{
    /// <summary>
    /// Summary description for MainForm2.
    /// </summary>
    public partial class MainForm2 : System.Windows.Forms.Form

    {
        #region class ModeX1Template

        public partial class ModeX1Template : ModeTemplate

        {
            /// <summary>
            /// Rebuilds every layout rectangle from scratch, so repeated calls never compound
            /// earlier scaling. Each rectangle is first set in 800 by 600 reference pixels, and
            /// scaling happens only at the end. Arrays are reallocated on each call, so any
            /// reference to an older m_rect_VertLine or m_rect_OrderBounds array held elsewhere
            /// keeps the old values.
            /// </summary>
            public override void ReSize()
            {
                // The header row is 28 pixels high. The monitor name starts at x 30, just right of
                // the 28-wide staffing level box at the left corner, and the average order time
                // fills from x 400 to 795.
                m_rect_MonitorName      = new Rectangle(0+30,0,400,28);
                // This rectangle gets a location of (415, 0) but zero width and height, so only
                // its position carries any layout information.
                m_rect_TimeOfDay        = new Rectangle(400+15,0,0,0);
                m_rect_AvgOrderTime     = new Rectangle(400,0,400-5,28);

                // The bottom-left box spans y 550 to 600 and is 31 wide, which matches the x 31
                // where the first order column and the horizontal line begin.
                m_rect_OrdersWaiting    = new Rectangle(0,550,30+1,48+2);
                // The horizontal line runs from x 31 for 769 pixels, ending exactly at x 800, and
                // sits at y 597, one pixel below the bottom of the order columns (27 + 569 = 596).
                m_rect_HorzLine1        = new Rectangle(31,597,800-31,3);
                
                m_rect_StaffingLevel    = new Rectangle(0, 0, 28, 25);

                // Starts empty so that, when the summary option is off, the summary area stays a
                // zero rectangle and is never scaled.
                m_rect_SummaryBounds    = new Rectangle(0,0,0,0);

                // Each case follows the same rule, so keep it when editing a mode. A mode with N
                // columns gets N - 1 vertical separator lines. Every separator begins one pixel
                // after the right edge of the column to its left. For example, in ThreeByOne the
                // first column is 31 + 252 = 283 wide at the right edge, and the separator starts
                // at 284. All columns start at y 27 and are 541 + 28 = 569 high.
                switch (ID)
                {
                    case ScreenMode.ThreeByOne  : 
                        // Separators are 3 pixels wide and 545 + 27 + 1 = 573 high, starting at y
                        // 27. That reaches down to y 600, past the 596 bottom of the columns.
                        m_rect_VertLine = new Rectangle[2];
                        m_rect_VertLine[0] = new Rectangle(284,27,2+1,545+27+1); 
                        m_rect_VertLine[1] = new Rectangle(540,27,2+1,545+27+1); 

                        // With the summary option on, the last of the three slots (x 543, width
                        // 252) becomes the summary area. Only two order rectangles remain, while
                        // both separators are kept, so the separator count does not change with
                        // the option.
                        if (!CVM.Options.X1WithSummary)
                        {
                            // Three columns of width 252 sit 256 pixels apart: 31, 287 and 543.
                            // The last one ends at x 795.
                            m_rect_OrderBounds = new Rectangle[3];
                            m_rect_OrderBounds[0] = new Rectangle(31,27,252,541+28);
                            m_rect_OrderBounds[1] = new Rectangle(17+270,27,252,541+28);
                            m_rect_OrderBounds[2] = new Rectangle(17+526,27,252,541+28);
                        }
                        else
                        {
                            m_rect_OrderBounds = new Rectangle[2];
                            m_rect_OrderBounds[0] = new Rectangle(31,27,252,541+28);
                            m_rect_OrderBounds[1] = new Rectangle(17+270,27,252,541+28);
                                                        
                            m_rect_SummaryBounds  = new Rectangle(17+526,27,252,541+28);
                        }
                        break;
                    
                    // Five columns of width 149 start at 31, 185, 339, 493 and 647, a pitch of
                    // 154. The four separators fall at 181, 335, 489 and 643.
                    case ScreenMode.FiveByOne   : 
                        m_rect_VertLine = new Rectangle[4];
                        m_rect_VertLine[0] = new Rectangle(181,27,2+1,545+27+1); 
                        m_rect_VertLine[1] = new Rectangle(335,27,2+1,545+27+1); 
                        m_rect_VertLine[2] = new Rectangle(489,27,2+1,545+27+1); 
                        m_rect_VertLine[3] = new Rectangle(643,27,2+1,545+27+1); 

                        // As in every mode, turning on the summary drops the last order rectangle.
                        // The summary takes over that slot's exact bounds, here x 647 with width
                        // 149.
                        if (!CVM.Options.X1WithSummary)
                        {
                            m_rect_OrderBounds = new Rectangle[5];
                            m_rect_OrderBounds[0] = new Rectangle(31,27,149,541+28);
                            m_rect_OrderBounds[1] = new Rectangle( 185,27,149,541+28);
                            m_rect_OrderBounds[2] = new Rectangle( 339,27,149,541+28);
                            m_rect_OrderBounds[3] = new Rectangle( 493,27,149,541+28);
                            m_rect_OrderBounds[4] = new Rectangle( 647,27,149,541+28);
                        }
                        else
                        {
                            m_rect_OrderBounds = new Rectangle[4];
                            m_rect_OrderBounds[0] = new Rectangle(31,27,149,541+28);
                            m_rect_OrderBounds[1] = new Rectangle( 185,27,149,541+28);
                            m_rect_OrderBounds[2] = new Rectangle( 339,27,149,541+28);
                            m_rect_OrderBounds[3] = new Rectangle( 493,27,149,541+28);

                            m_rect_SummaryBounds = new Rectangle( 647,27,149,541+28);
                        }
                        break;
                    
                    // Six columns of width 124 sit at a pitch of 128, from 31 through 671. The
                    // separators are one pixel past each column's right edge, for example 31 + 124
                    // + 1 = 156.
                    case ScreenMode.SixByOne    : 
                        m_rect_VertLine = new Rectangle[5];
                        m_rect_VertLine[0] = new Rectangle(156,27,2+1,545+27+1); 
                        m_rect_VertLine[1] = new Rectangle(284,27,2+1,545+27+1); 
                        m_rect_VertLine[2] = new Rectangle(412,27,2+1,545+27+1); 
                        m_rect_VertLine[3] = new Rectangle(540,27,2+1,545+27+1); 
                        m_rect_VertLine[4] = new Rectangle(668,27,2+1,545+27+1); 

                        if (!CVM.Options.X1WithSummary)
                        {
                            m_rect_OrderBounds = new Rectangle[6];
                            m_rect_OrderBounds[0] = new Rectangle(31,27,124,541+28);
                            m_rect_OrderBounds[1] = new Rectangle( 159,27,124,541+28);
                            m_rect_OrderBounds[2] = new Rectangle( 287,27,124,541+28);
                            m_rect_OrderBounds[3] = new Rectangle( 415,27,124,541+28);
                            m_rect_OrderBounds[4] = new Rectangle( 543,27,124,541+28);
                            m_rect_OrderBounds[5] = new Rectangle( 671,27,124,541+28);
                        }
                        else
                        {
                            m_rect_OrderBounds = new Rectangle[5];
                            m_rect_OrderBounds[0] = new Rectangle(31,27,124,541+28);
                            m_rect_OrderBounds[1] = new Rectangle( 159,27,124,541+28);
                            m_rect_OrderBounds[2] = new Rectangle( 287,27,124,541+28);
                            m_rect_OrderBounds[3] = new Rectangle( 415,27,124,541+28);
                            m_rect_OrderBounds[4] = new Rectangle( 543,27,124,541+28);

                            m_rect_SummaryBounds = new Rectangle( 671,27,124,541+28);
                        }
                        break;
                    
                    // Seven columns of width 105 at a pitch of 110, from 31 through 691, with six
                    // separators from 137 to 687.
                    case ScreenMode.SevenByOne  : 
                        m_rect_VertLine = new Rectangle[6];
                        m_rect_VertLine[0] = new Rectangle(137,27,2+1,545+27+1); 
                        m_rect_VertLine[1] = new Rectangle(247,27,2+1,545+27+1); 
                        m_rect_VertLine[2] = new Rectangle(357,27,2+1,545+27+1); 
                        m_rect_VertLine[3] = new Rectangle(467,27,2+1,545+27+1); 
                        m_rect_VertLine[4] = new Rectangle(577,27,2+1,545+27+1); 
                        m_rect_VertLine[5] = new Rectangle(687,27,2+1,545+27+1); 

                        if (!CVM.Options.X1WithSummary)
                        {
                            m_rect_OrderBounds = new Rectangle[7];
                            m_rect_OrderBounds[0] = new Rectangle(31,27,105,541+28);
                            m_rect_OrderBounds[1] = new Rectangle( 141,27,105,541+28);
                            m_rect_OrderBounds[2] = new Rectangle( 251,27,105,541+28);
                            m_rect_OrderBounds[3] = new Rectangle( 361,27,105,541+28);
                            m_rect_OrderBounds[4] = new Rectangle( 471,27,105,541+28);
                            m_rect_OrderBounds[5] = new Rectangle( 581,27,105,541+28);
                            m_rect_OrderBounds[6] = new Rectangle( 691,27,105,541+28);
                        }
                        else
                        {
                            m_rect_OrderBounds = new Rectangle[6];
                            m_rect_OrderBounds[0] = new Rectangle(31,27,105,541+28);
                            m_rect_OrderBounds[1] = new Rectangle( 141,27,105,541+28);
                            m_rect_OrderBounds[2] = new Rectangle( 251,27,105,541+28);
                            m_rect_OrderBounds[3] = new Rectangle( 361,27,105,541+28);
                            m_rect_OrderBounds[4] = new Rectangle( 471,27,105,541+28);
                            m_rect_OrderBounds[5] = new Rectangle( 581,27,105,541+28);

                            m_rect_SummaryBounds = new Rectangle( 691,27,105,541+28);
                        }
                        break;
                    
                    // Eight columns of width 92 at a pitch of 96, from 31 through 703, with seven
                    // separators from 124 to 700.
                    case ScreenMode.EightByOne  : 
                        m_rect_VertLine = new Rectangle[7];
                        m_rect_VertLine[0] = new Rectangle(124,27,2+1,545+27+1); 
                        m_rect_VertLine[1] = new Rectangle(220,27,2+1,545+27+1); 
                        m_rect_VertLine[2] = new Rectangle(316,27,2+1,545+27+1); 
                        m_rect_VertLine[3] = new Rectangle(412,27,2+1,545+27+1); 
                        m_rect_VertLine[4] = new Rectangle(508,27,2+1,545+27+1); 
                        m_rect_VertLine[5] = new Rectangle(604,27,2+1,545+27+1); 
                        m_rect_VertLine[6] = new Rectangle(700,27,2+1,545+27+1); 

                        if (!CVM.Options.X1WithSummary)
                        {
                            m_rect_OrderBounds = new Rectangle[8];
                            m_rect_OrderBounds[0] = new Rectangle(31,27,92,541+28);
                            m_rect_OrderBounds[1] = new Rectangle( 127,27,92,541+28);
                            m_rect_OrderBounds[2] = new Rectangle( 223,27,92,541+28);
                            m_rect_OrderBounds[3] = new Rectangle( 319,27,92,541+28);
                            m_rect_OrderBounds[4] = new Rectangle( 415,27,92,541+28);
                            m_rect_OrderBounds[5] = new Rectangle( 511,27,92,541+28);
                            m_rect_OrderBounds[6] = new Rectangle( 607,27,92,541+28);
                            m_rect_OrderBounds[7] = new Rectangle( 703,27,92,541+28);
                        }
                        else
                        {
                            m_rect_OrderBounds = new Rectangle[7];
                            m_rect_OrderBounds[0] = new Rectangle(31,27,92,541+28);
                            m_rect_OrderBounds[1] = new Rectangle( 127,27,92,541+28);
                            m_rect_OrderBounds[2] = new Rectangle( 223,27,92,541+28);
                            m_rect_OrderBounds[3] = new Rectangle( 319,27,92,541+28);
                            m_rect_OrderBounds[4] = new Rectangle( 415,27,92,541+28);
                            m_rect_OrderBounds[5] = new Rectangle( 511,27,92,541+28);
                            m_rect_OrderBounds[6] = new Rectangle( 607,27,92,541+28);

                            m_rect_SummaryBounds = new Rectangle( 703,27,92,541+28);
                        }
                        break;
                    
                    // Nine columns of width 82 at a pitch of 86, from 31 through 719, with eight
                    // separators from 114 to 716.
                    case ScreenMode.NineByOne   : 
                        m_rect_VertLine = new Rectangle[8];
                        m_rect_VertLine[0] = new Rectangle(114,27,2+1,545+27+1); 
                        m_rect_VertLine[1] = new Rectangle(200,27,2+1,545+27+1); 
                        m_rect_VertLine[2] = new Rectangle(286,27,2+1,545+27+1); 
                        m_rect_VertLine[3] = new Rectangle(372,27,2+1,545+27+1); 
                        m_rect_VertLine[4] = new Rectangle(458,27,2+1,545+27+1); 
                        m_rect_VertLine[5] = new Rectangle(544,27,2+1,545+27+1); 
                        m_rect_VertLine[6] = new Rectangle(630,27,2+1,545+27+1); 
                        m_rect_VertLine[7] = new Rectangle(716,27,2+1,545+27+1); 

                        if (!CVM.Options.X1WithSummary)
                        {
                            m_rect_OrderBounds = new Rectangle[9];
                            m_rect_OrderBounds[0] = new Rectangle(31,27,82,541+28);
                            m_rect_OrderBounds[1] = new Rectangle( 117,27,82,541+28);
                            m_rect_OrderBounds[2] = new Rectangle( 203,27,82,541+28);
                            m_rect_OrderBounds[3] = new Rectangle( 289,27,82,541+28);
                            m_rect_OrderBounds[4] = new Rectangle( 375,27,82,541+28);
                            m_rect_OrderBounds[5] = new Rectangle( 461,27,82,541+28);
                            m_rect_OrderBounds[6] = new Rectangle( 547,27,82,541+28);
                            m_rect_OrderBounds[7] = new Rectangle( 633,27,82,541+28);
                            m_rect_OrderBounds[8] = new Rectangle( 719,27,82,541+28);
                        }
                        else
                        {
                            m_rect_OrderBounds = new Rectangle[8];
                            m_rect_OrderBounds[0] = new Rectangle(31,27,82,541+28);
                            m_rect_OrderBounds[1] = new Rectangle( 117,27,82,541+28);
                            m_rect_OrderBounds[2] = new Rectangle( 203,27,82,541+28);
                            m_rect_OrderBounds[3] = new Rectangle( 289,27,82,541+28);
                            m_rect_OrderBounds[4] = new Rectangle( 375,27,82,541+28);
                            m_rect_OrderBounds[5] = new Rectangle( 461,27,82,541+28);
                            m_rect_OrderBounds[6] = new Rectangle( 547,27,82,541+28);
                            m_rect_OrderBounds[7] = new Rectangle( 633,27,82,541+28);

                            m_rect_SummaryBounds = new Rectangle( 719,27,82,541+28);
                        }
                        break;
                    
                    // Ten columns of width 72, starting at 31 and then every 77 pixels from 108 to
                    // 724, with nine separators from 104 to 720.
                    case ScreenMode.TenByOne    : 
                        m_rect_VertLine = new Rectangle[9];
                        m_rect_VertLine[0]  = new Rectangle(104,27,2+1,545+27+1); 
                        m_rect_VertLine[1]  = new Rectangle(181,27,2+1,545+27+1); 
                        m_rect_VertLine[2]  = new Rectangle(258,27,2+1,545+27+1); 
                        m_rect_VertLine[3]  = new Rectangle(335,27,2+1,545+27+1); 
                        m_rect_VertLine[4]  = new Rectangle(412,27,2+1,545+27+1); 
                        m_rect_VertLine[5]  = new Rectangle(489,27,2+1,545+27+1); 
                        m_rect_VertLine[6]  = new Rectangle(566,27,2+1,545+27+1); 
                        m_rect_VertLine[7]  = new Rectangle(643,27,2+1,545+27+1); 
                        m_rect_VertLine[8]  = new Rectangle(720,27,2+1,545+27+1); 

                        if (!CVM.Options.X1WithSummary)
                        {
                            m_rect_OrderBounds = new Rectangle[10];
                            m_rect_OrderBounds[0] = new Rectangle(31,27,72,541+28);
                            m_rect_OrderBounds[1] = new Rectangle( 108,27,72,541+28);
                            m_rect_OrderBounds[2] = new Rectangle( 185,27,72,541+28);
                            m_rect_OrderBounds[3] = new Rectangle( 262,27,72,541+28);
                            m_rect_OrderBounds[4] = new Rectangle( 339,27,72,541+28);
                            m_rect_OrderBounds[5] = new Rectangle( 416,27,72,541+28);
                            m_rect_OrderBounds[6] = new Rectangle( 493,27,72,541+28);
                            m_rect_OrderBounds[7] = new Rectangle( 570,27,72,541+28);
                            m_rect_OrderBounds[8] = new Rectangle( 647,27,72,541+28);
                            m_rect_OrderBounds[9] = new Rectangle( 724,27,72,541+28);
                        }
                        else
                        {
                            m_rect_OrderBounds = new Rectangle[9];
                            m_rect_OrderBounds[0] = new Rectangle(31,27,72,541+28);
                            m_rect_OrderBounds[1] = new Rectangle( 108,27,72,541+28);
                            m_rect_OrderBounds[2] = new Rectangle( 185,27,72,541+28);
                            m_rect_OrderBounds[3] = new Rectangle( 262,27,72,541+28);
                            m_rect_OrderBounds[4] = new Rectangle( 339,27,72,541+28);
                            m_rect_OrderBounds[5] = new Rectangle( 416,27,72,541+28);
                            m_rect_OrderBounds[6] = new Rectangle( 493,27,72,541+28);
                            m_rect_OrderBounds[7] = new Rectangle( 570,27,72,541+28);
                            m_rect_OrderBounds[8] = new Rectangle( 647,27,72,541+28);

                            m_rect_SummaryBounds = new Rectangle( 724,27,72,541+28);
                        }
                        break;
                    
                    // Any ID not matched above falls here and gets four columns of width 189 at a
                    // pitch of 193 (31, 224, 417, 610), with three separators at 221, 414 and 607.
                    default                     : 
                        m_rect_VertLine = new Rectangle[3];
                        m_rect_VertLine[0] = new Rectangle(221,27,2+1,545+27+1); 
                        m_rect_VertLine[1] = new Rectangle(414,27,2+1,545+27+1); 
                        m_rect_VertLine[2] = new Rectangle(607,27,2+1,545+27+1); 

                        // With the summary option on, the fourth slot at x 610 becomes the summary
                        // area, leaving three order rectangles.
                        if (!CVM.Options.X1WithSummary)
                        {
                            m_rect_OrderBounds = new Rectangle[4];
                            m_rect_OrderBounds[0] = new Rectangle(31,27,189,541+28);
                            m_rect_OrderBounds[1] = new Rectangle( 224,27,189,541+28);
                            m_rect_OrderBounds[2] = new Rectangle( 417,27,189,541+28);
                            m_rect_OrderBounds[3] = new Rectangle( 610,27,189,541+28);
                        }
                        else
                        {
                            m_rect_OrderBounds = new Rectangle[3];
                            m_rect_OrderBounds[0] = new Rectangle(31,27,189,541+28);
                            m_rect_OrderBounds[1] = new Rectangle( 224,27,189,541+28);
                            m_rect_OrderBounds[2] = new Rectangle( 417,27,189,541+28);

                            m_rect_SummaryBounds = new Rectangle( 610,27,189,541+28);
                        }
                        break;
                }

                // The coordinates above are all on an 800 by 600 reference grid. These defaults
                // mean no scaling happens when no main form is available.
                int origWidth = 800;
                int origHeight = 600;
                // Without a main form, the rectangles stay in reference coordinates.
                if (CVM.CVMMainForm != null)
                {
                    origWidth = CVM.CVMMainForm.MainFormBitmap.Width;
                    origHeight = CVM.CVMMainForm.MainFormBitmap.Height;
                    // Scaling is skipped when the bitmap already matches the 800 by 600 reference,
                    // so the literal values above are used as they are.
                    if (origWidth != 800 || origHeight != 600){
                        // Rectangle is a value type, so each one is passed by ref to have the
                        // scaled result written back into the field rather than into a copy.
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_MonitorName, origWidth, origHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_TimeOfDay, origWidth, origHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_AvgOrderTime, origWidth, origHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrdersWaiting, origWidth, origHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_HorzLine1, origWidth, origHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_StaffingLevel, origWidth, origHeight);
                        // Passing an array element by ref updates that element in place. Every
                        // separator chosen by the switch above is scaled, whatever its count.
                        for (int i = 0; i < m_rect_VertLine.Length; i++)
                        {
                            CVM.CVMMainForm.ScaleRectangle(ref m_rect_VertLine[i], origWidth, origHeight);
                        }
                        // This loop covers however many order rectangles the mode and summary
                        // option produced, from 2 up to 10.
                        for (int i = 0; i < m_rect_OrderBounds.Length; i++)
                        {
                            CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrderBounds[i], origWidth, origHeight);
                        }
                        // The summary area is scaled only when the option is on. Otherwise it
                        // stays the empty rectangle set at the start of the method. This check
                        // reads the option again instead of reusing the value read in the switch.
                        if (CVM.Options.X1WithSummary){
                            CVM.CVMMainForm.ScaleRectangle(ref m_rect_SummaryBounds, origWidth, origHeight);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
