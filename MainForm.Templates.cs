/*
 * Lays out and paints two kitchen-display screen modes nested in MainForm2. ModeProductionTemplate
 * builds its header and column rectangles on an 800x600 design surface. When the main form's
 * bitmap has another size, it passes each of them to ScaleRectangle on CVM.CVMMainForm.
 * ModeBergTemplate draws the per-row time boxes, clock and overlay images into
 * mainform.m_Graphics. It also moves a highlight and a top-row offset through CurrentIndex.Entry,
 * stepping past modifier rows and scrolling so an item and the modifiers after it stay in view.
 * Every navigation method ends in DrawScreen(mainform, false), either directly or through MoveUp.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORNEREL
{
    public partial class MainForm2 : Form
    {
        #region Production Mode Template
        //============================================================================
        public partial class ModeProductionTemplate : ModeTemplate
        {
            /// <summary>
            /// Header-band rectangles in the top 28 design pixels, with the monitor name on the
            /// left and the average order time on the right; m_rect_TimeOfDay is given zero size at
            /// X 415.
            /// </summary>
            private Rectangle m_rect_MonitorName;
            private Rectangle m_rect_TimeOfDay;
            private Rectangle m_rect_AvgOrderTime;
            private Rectangle m_rect_StaffingLevel;
            private Rectangle m_rect_OrdersWaiting;
            /// <summary>
            /// Column-heading band at Y 28, 27 high; each heading rectangle sits between the
            /// vertical dividers with a few pixels of inset on each side.
            /// </summary>
            private Rectangle m_rect_Header;
            private Rectangle m_rect_Header_LineNumberText;
            private Rectangle m_rect_Header_OrderNumberText;
            private Rectangle m_rect_Header_MenuItemText;
            private Rectangle m_rect_Header_ModifiersText;
            private Rectangle m_rect_Header_TimeText;
            /// <summary>
            /// Row area below the headings, from Y 55 to the bottom of the 800x600 design surface.
            /// </summary>
            private Rectangle m_rect_ItemArea;
            /// <summary>
            /// Row templates: ReSize sets their X and width per column but leaves their height at
            /// zero, and every Y except m_rect_ItemLine's is zero too.
            /// </summary>
            private Rectangle m_rect_ItemLine;
            private Rectangle m_rect_LineNumberText;
            private Rectangle m_rect_OrderNumberText;
            private Rectangle m_rect_MenuItemText;
            private Rectangle m_rect_ModifiersText;
            private Rectangle m_rect_TimeText;
            /// <summary>
            /// One-pixel column dividers at X 46, 116, 351 and 726 spanning the row area; ReSize
            /// derives the menu and modifier column widths from them.
            /// </summary>
            private Rectangle m_rect_VertLine1;
            private Rectangle m_rect_VertLine2;
            private Rectangle m_rect_VertLine3;
            private Rectangle m_rect_VertLine4;
            /// <summary>
            /// Per-row bounds with a fixed capacity of 200 slots; only the first
            /// m_nOrderBoundsLength slots count as visible rows.
            /// </summary>
            private Rectangle[] m_rect_OrderBounds;
            private int m_nOrderBoundsLength;
            /// <summary>
            /// Index into CurrentIndex.Entry of the entry drawn in the top visible row.
            /// </summary>
            private int m_nFirstIndexToDisplay;
            /// <summary>
            /// Index into CurrentIndex.Entry of the highlighted entry.
            /// </summary>
            private int m_nHighlightedIndex;
            
            /// <summary>
            /// Fields are set before ReSize so the layout exists from construction; ReSize leaves
            /// the bounds array and indexes alone, so later calls only rebuild the layout
            /// rectangles.
            /// </summary>
            public ModeProductionTemplate()
            {
                this.m_rect_OrderBounds = new Rectangle[200];
                this.m_nOrderBoundsLength = 0;
                this.m_nFirstIndexToDisplay = 0;
                this.m_nHighlightedIndex = 0;

                this.ReSize();
            }

            public override void ReSize()
            {
                // Rectangles are first built in 800x600 design coordinates, then scaled below when
                // the real bitmap differs.
                this.m_rect_MonitorName = new Rectangle(30, 0, 400, 28);
                this.m_rect_TimeOfDay = new Rectangle(415, 0, 0, 0);
                this.m_rect_AvgOrderTime = new Rectangle(400, 0, 395, 28);
                this.m_rect_OrdersWaiting = new Rectangle(5, 28, 38, 27);
                this.m_rect_StaffingLevel = new Rectangle(0, 0, 28, 25);
                this.m_rect_VertLine1 = new Rectangle(46, 55, 1, 544);
                this.m_rect_VertLine2 = new Rectangle(116, 55, 1, 544);
                this.m_rect_VertLine3 = new Rectangle(351, 55, 1, 544);
                this.m_rect_VertLine4 = new Rectangle(726, 55, 1, 544);
                this.m_rect_Header = new Rectangle(0, 28, 800, 27);
                this.m_rect_Header_LineNumberText = new Rectangle(5, 28, 38, 27);
                this.m_rect_Header_OrderNumberText = new Rectangle(51, 28, 61, 27);
                // Widths come from the dividers: the menu column starts at X 121 and is (351 -
                // 116) - 9 = 226 wide. The modifier column starts at 351 + 5 = 356 and is (726 -
                // 351) - 9 = 366 wide, leaving a gap beside each divider.
                this.m_rect_Header_MenuItemText = new Rectangle(121, 28, (this.m_rect_VertLine3.X - this.m_rect_VertLine2.X) - 9, 27);
                this.m_rect_Header_ModifiersText = new Rectangle(this.m_rect_VertLine3.X + 5, 28, (this.m_rect_VertLine4.X - this.m_rect_VertLine3.X) - 9, 27);
                this.m_rect_Header_TimeText = new Rectangle(731, 28, 63, 27);
                this.m_rect_ItemArea = new Rectangle(0, 55, 800, 545);
                this.m_rect_ItemLine = new Rectangle(47, 55, 800, 0);
                this.m_rect_LineNumberText = new Rectangle(5, 0, 38, 0);
                this.m_rect_OrderNumberText = new Rectangle(51, 0, 61, 0);
                // Same X and widths as the headings but with zero Y and height, so only horizontal
                // placement is fixed here.
                this.m_rect_MenuItemText = new Rectangle(121, 0, (this.m_rect_VertLine3.X - this.m_rect_VertLine2.X) - 9, 0);
                this.m_rect_ModifiersText = new Rectangle(this.m_rect_VertLine3.X + 5, 0, (this.m_rect_VertLine4.X - this.m_rect_VertLine3.X) - 9, 0);
                this.m_rect_TimeText = new Rectangle(731, 0, 63, 0);

                // Size to mainform.
                int width = 800;
                // These defaults apply only when there is no main form; in that case no scaling
                // happens and the design coordinates stay as set above.
                int height = 600;

                if (CVM.CVMMainForm != null)
                {
                    width = CVM.CVMMainForm.MainFormBitmap.Width;
                    height = CVM.CVMMainForm.MainFormBitmap.Height;

                    // Scaling is skipped at exactly 800x600 because the design coordinates already
                    // match; any layout rectangle not listed below would stay in design units at
                    // other sizes.
                    if (width != 800 || height != 600)
                    {
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_MonitorName, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_TimeOfDay, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_AvgOrderTime, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_OrdersWaiting, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_StaffingLevel, width, height);

                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_VertLine1, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_VertLine2, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_VertLine3, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_VertLine4, width, height);

                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_Header, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_Header_LineNumberText, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_Header_OrderNumberText, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_Header_MenuItemText, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_Header_ModifiersText, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_Header_TimeText, width, height);

                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_ItemArea, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_ItemLine, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_LineNumberText, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_OrderNumberText, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_MenuItemText, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_ModifiersText, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref this.m_rect_TimeText, width, height);
                    }
                }
            }
        }
        #endregion

        #region Berg Mode Template
        //============================================================================
        public partial class ModeBergTemplate : ModeTemplate
        {
            /// <summary>
            /// Repaints only the time boxes, clock and overlays, not whole rows, then calls
            /// Refresh. mainform.m_bFlash gives the blink phase, and overrideFlash forces boxes
            /// that are not overdue to draw even in the off phase.
            /// </summary>
            public override void DrawElapsedTime(MainForm2 mainform, bool overrideFlash)
            {
                bool draw = mainform.m_bFlash;
                SolidBrush brush = new SolidBrush(CVM.Options.Color_FormProd_ItemAreaBackground);
                
                for (int j = 0; j < this.m_nOrderBoundsLength; j++)
                {
                    // j counts visible rows while i is the matching entry index, so row 0 shows
                    // entry m_nFirstIndexToDisplay.
                    int i = j + this.m_nFirstIndexToDisplay;
                    int nOrderPos = CurrentIndex.Entry[i].OrderPos;
                    int nStartItem = CurrentIndex.Entry[i].StartItem;
                    // Entries with OrderPos -1 have no order and are skipped, as are modifier
                    // rows, which get no time box.
                    if (nOrderPos > -1)
                    {
                        if (CVM.Orders[nOrderPos].RawItemType[nStartItem] != itemType.Modifier)
                        {
                            Rectangle rectFilled = CurrentIndex.Entry[i].StatusBoxElapsedTimeRectangle;
                            // Two boxes are cut from the entry's time rectangle. The filled one
                            // reaches 4 pixels left and 5 right and is 1 shorter; the rounded
                            // overdue one reaches 3 on each side and is 2 shorter.
                            rectFilled.X -= 4;
                            rectFilled.Width += 9;
                            rectFilled.Height -= 1;

                            Rectangle rect = CurrentIndex.Entry[i].StatusBoxElapsedTimeRectangle;
                            rect.X -= 3;
                            rect.Width += 6;
                            rect.Height -= 2;

                            TimeSpan duration = new TimeSpan();
                            bool bExceededTime = false;

                            // Recalled entries show how long the item took (bump time minus start
                            // time) and are never marked overdue.
                            if (CurrentIndex.Entry[i].Type == OrderType.Recall)
                            {
                                bExceededTime = false;
                                duration = CVM.Orders[nOrderPos].RawItemBumpTime[nStartItem].Subtract(CVM.Orders[nOrderPos].RawItemStartTime[nStartItem]);
                            }
                            else
                            {
                                // Not fired: the box shows the full cook time, and the item turns
                                // overdue once it has waited more than TargetTime seconds since
                                // its start. For example, with TargetTime 120 and a start 150
                                // seconds ago it is overdue but still shows the full cook time.
                                if (CVM.Orders[nOrderPos].RawItemCookStatus[nStartItem] == itemCookStatus.NotFired)
                                {
                                    TimeSpan tsTargetTime = DateTime.Now.Subtract(CVM.Orders[nOrderPos].RawItemStartTime[nStartItem]);
                                    if (tsTargetTime > TimeSpan.FromSeconds(CVM.Options.TargetTime))
                                    {
                                        bExceededTime = true;
                                    }
                                    else
                                    {
                                        bExceededTime = false;
                                    }
                                    duration = TimeSpan.FromMinutes(CVM.Orders[nOrderPos].RawItemCookTime[nStartItem]);
                                }

                                // Fired: the box counts down to start plus cook minutes and turns
                                // overdue once duration goes negative. Any other cook status
                                // leaves duration at zero and shows 0:00.
                                if (CVM.Orders[nOrderPos].RawItemCookStatus[nStartItem] == itemCookStatus.Fired)
                                {
                                    DateTime expiration = CVM.Orders[nOrderPos].RawItemStartTime[nStartItem].Add(TimeSpan.FromMinutes(CVM.Orders[nOrderPos].RawItemCookTime[nStartItem]));
                                    duration = expiration.Subtract(DateTime.Now);
                                    if (duration < TimeSpan.Zero)
                                    {
                                        bExceededTime = true;
                                    }
                                    else
                                    {
                                        bExceededTime = false;
                                    }
                                }
                            }

                            Color c = CVM.Options.Color_StatusBoxText;
                            // Minus signs are stripped so overdue time shows its size. Minus 2 min
                            // 5 s gives TotalMinutes -2.08, cast to -2, giving "2", and Seconds -5
                            // giving "05", so "2:05"; minus 30 s casts to 0 and gives "0:30".
                            string szTime = (((int)duration.TotalMinutes).ToString().TrimStart('-') + ":" + duration.Seconds.ToString().TrimStart('-').PadLeft(2, '0'));

                            // Overdue boxes are painted in the exceeded colors on every call, but
                            // their text is drawn only in the flash-on phase, so the time blinks
                            // on a steady box.
                            if (bExceededTime)
                            {
                                Drawing.DrawRoundedRectangle(mainform.m_Graphics, 
                                    new SolidBrush(CVM.Options.Color_StatusBoxExceededFill), CVM.Options.Color_StatusBoxExceededBorder, CVM.Options.Color_StatusBoxExceededFill, 
                                    rect, 5);

                                if (draw)
                                {
                                    c = CVM.Options.Color_StatusBoxText;
                                    Drawing.DrawText(mainform.m_Graphics, szTime, mainform.m_ItemFont, c, CurrentIndex.Entry[i].StatusBoxElapsedTimeRectangle, Drawing.TextAlignment.MiddleCenter);
                                }
                            }
                            else
                            {
                                // Normal boxes draw fill and text together, in the flash-on phase
                                // or when overrideFlash is set; otherwise nothing is painted for
                                // that row on this call.
                                if (overrideFlash || draw)
                                {
                                    brush.Color = CurrentIndex.Entry[i].StatusBoxFillColor;
                                    mainform.m_Graphics.FillRectangle(brush, rectFilled);
                                    
                                    c = CVM.Options.Color_FormProd_MiscText;
                                    Drawing.DrawText(mainform.m_Graphics, szTime, mainform.m_ItemFont, c, CurrentIndex.Entry[i].StatusBoxElapsedTimeRectangle, Drawing.TextAlignment.MiddleCenter);
                                }
                            }
                        }
                    }
                }

                // The one brush serves every normal box by changing its color, and is released
                // after the row loop.
                brush.Dispose();

                if (CVM.Options.ShowTimeOfDay)
                {
                    // Clock text such as 3:07 PM is drawn over the form background color inside
                    // m_rect_TimeOfDay.
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, DateTime.Now.ToString("h:mm tt"), mainform.m_MessageFont, 
                        CVM.Options.Color_TimeOfDay, CVM.Options.Color_FormProd_Background, this.m_rect_TimeOfDay, Drawing.TextAlignment.TopCenter);
                }

                // The cook-line-closed image appears only when LoadBalance is not "00" and
                // balancing is suspended; its height excludes the command panel while that panel
                // is showing.
                if (CVM.Options.LoadBalance != "00" & CVM.Options.SuspendLoadBalancing)
                {
                    int height = mainform.ClientRectangle.Height;
                    if (mainform.commandPanel.Visible)
                        height -= mainform.commandPanel.Height;

                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, height);
                }

                if (ParkSelected)
                {
                    // Overlays are centered on the point at 415/800 of the width and 313/600 of
                    // the height, using integer division. A 1024x768 client and a 100x60 image
                    // give x = 531 - 50 = 481 and y = 400 - 30 = 370.
                    int x = ((mainform.ClientRectangle.Width * 415) / 800) - Drawing.Images.GetParkBitmapSize.Width / 2;
                    int y = ((mainform.ClientRectangle.Height * 313) / 600) - Drawing.Images.GetParkBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        // With the command panel showing, half the panel height is taken from 313
                        // before scaling. Height 600 and a panel 100 high give 600 * 263 / 600 =
                        // 263, less half the image height.
                        y = ((mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2))) / 600) - Drawing.Images.GetParkBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawParkImage(mainform.m_Graphics, x, y);
                }

                if (ForwardSelected)
                {
                    int x = ((mainform.ClientRectangle.Width * 415) / 800) - Drawing.Images.GetForwardBitmapSize.Width / 2;
                    int y = ((mainform.ClientRectangle.Height * 313) / 600) - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = ((mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2))) / 600) - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, x, y);
                }

                // One image serves both print modes; the non-short-circuit | evaluates both flags.
                if (PrintAndBumpSelectedOrder | PrintSelectedOrder)
                {
                    int x = ((mainform.ClientRectangle.Width * 415) / 800) - Drawing.Images.GetPrintOrderBitmapSize.Width / 2;
                    int y = ((mainform.ClientRectangle.Height * 313) / 600) - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = ((mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2))) / 600) - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, x, y);
                }

                // The QCard message is drawn last, over everything above, sized from the form's
                // bitmap.
                if (mainform.m_QCard.Count > 0)
                {
                    Drawing.Images.DrawQCard(mainform.m_Graphics, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());
                }

                // Refresh repaints the form immediately after the drawing above.
                mainform.Refresh();
            }

            /// <summary>
            /// Moves the highlight to the nearest earlier non-modifier entry; if none exists it
            /// stays put, and the view still scrolls and redraws. The loops here treat
            /// CurrentIndex.Count as the highest valid entry index, running up to and including it.
            /// </summary>
            private void MoveUp(MainForm2 mainform)
            {
                int i = 0;

                // Skip modifiers.
                i = this.m_nHighlightedIndex - 1;
                while (i >= 0)
                {
                    if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].ItemType[CurrentIndex.Entry[i].StartItem] != itemType.Modifier)
                    {
                        this.m_nHighlightedIndex = i;
                        break;
                    }
                    i--;
                }

                // Counts the modifier entries directly after the highlighted item, so the item and
                // its modifiers are scrolled into view as one group.
                int Mods = 0;

                i = m_nHighlightedIndex + 1;
                while (i <= CurrentIndex.Count)
                {
                    if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].ItemType[CurrentIndex.Entry[i].StartItem] == itemType.Modifier)
                    {
                        Mods++;
                    }
                    else
                    {
                        break;
                    }
                    i++;
                }

                // Scrolls only as far as needed. With 10 visible rows, top 0 and an item at 8 with
                // 3 modifiers, last is 11, beyond 9, so the top becomes 11 - 9 = 2. If the group
                // is taller than the view, the second check wins and the item scrolls off the top.
                int first = this.m_nHighlightedIndex;
                int last = this.m_nHighlightedIndex + Mods;

                if (first < this.m_nFirstIndexToDisplay)
                {
                    this.m_nFirstIndexToDisplay = first;
                }
                if (last > this.m_nFirstIndexToDisplay + (this.m_nOrderBoundsLength - 1))
                {
                    this.m_nFirstIndexToDisplay = last - (this.m_nOrderBoundsLength - 1);
                }
                this.DrawScreen(mainform, false);
            }
            /// <summary>
            /// Mirror of MoveUp, searching forward up to and including the last entry; when only
            /// modifiers follow, the highlight stays put. The same modifier count and scroll rules
            /// then apply.
            /// </summary>
            private void MoveDown(MainForm2 mainform)
            {
                int i = 0;

                // Skip modifiers.
                i = this.m_nHighlightedIndex + 1;
                while (i <= CurrentIndex.Count)
                {
                    if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].ItemType[CurrentIndex.Entry[i].StartItem] != itemType.Modifier)
                    {
                        this.m_nHighlightedIndex = i;
                        break;
                    }
                    i++;
                }

                int Mods = 0;

                i = this.m_nHighlightedIndex + 1;
                while (i <= CurrentIndex.Count)
                {
                    if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].ItemType[CurrentIndex.Entry[i].StartItem] == itemType.Modifier)
                    {
                        Mods++;
                    }
                    else
                    {
                        break;
                    }
                    i++;
                }

                int first = this.m_nHighlightedIndex;
                int last = this.m_nHighlightedIndex + Mods;

                if (first < this.m_nFirstIndexToDisplay)
                {
                    this.m_nFirstIndexToDisplay = first;
                }
                if (last > this.m_nFirstIndexToDisplay + (this.m_nOrderBoundsLength - 1))
                {
                    this.m_nFirstIndexToDisplay = last - (this.m_nOrderBoundsLength - 1);
                }
                this.DrawScreen(mainform, false);
            }

            /// <summary>
            /// Moves the top row and the highlight back one page together and does nothing on an
            /// empty index. With 10 rows, top 5 and highlight 7, they become -5 and -3, so both
            /// reset to 0.
            /// </summary>
            private void PageUp(MainForm2 mainform)
            {
                if (CurrentIndex.Count > -1)
                {
                    // First Index
                    this.m_nFirstIndexToDisplay -= this.m_nOrderBoundsLength;
                    this.m_nHighlightedIndex -= this.m_nOrderBoundsLength;
                    if (this.m_nFirstIndexToDisplay < 0)
                    {
                        this.m_nFirstIndexToDisplay = 0;
                        this.m_nHighlightedIndex = 0;
                    }
                    // A highlight that lands on a modifier is moved by MoveUp to the nearest item
                    // before it, and MoveUp also redraws.
                    if (CVM.Orders[CurrentIndex.Entry[this.m_nHighlightedIndex].OrderPos].ItemType[CurrentIndex.Entry[this.m_nHighlightedIndex].StartItem] == itemType.Modifier)
                    {
                        MoveUp(mainform);
                    }
                    else
                    {
                        this.DrawScreen(mainform, false);
                    }
                }
            }
            /// <summary>
            /// Moves forward one page. With last index 25, 10 rows, top 20 and highlight 22, the
            /// new top of 30 is past the end, so the top stays at 20 and the highlight goes to 25.
            /// </summary>
            private void PageDown(MainForm2 mainform)
            {
                if (CurrentIndex.Count > -1)
                {
                    int save_first = this.m_nFirstIndexToDisplay;
                    this.m_nFirstIndexToDisplay += this.m_nOrderBoundsLength;
                    this.m_nHighlightedIndex += this.m_nOrderBoundsLength;

                    if (this.m_nFirstIndexToDisplay > CurrentIndex.Count)
                    {
                        this.m_nFirstIndexToDisplay = save_first;
                        this.m_nHighlightedIndex = CurrentIndex.Count;
                    }

                    // The highlight is clamped even when the new top is valid: top 10 becomes 20,
                    // and highlight 18 becomes 28, which is clamped to 25.
                    if (this.m_nHighlightedIndex > CurrentIndex.Count)
                    {
                        this.m_nHighlightedIndex = CurrentIndex.Count;
                    }
                    if (CVM.Orders[CurrentIndex.Entry[this.m_nHighlightedIndex].OrderPos].ItemType[CurrentIndex.Entry[this.m_nHighlightedIndex].StartItem] == itemType.Modifier)
                    {
                        MoveUp(mainform);
                    }
                    else
                    {
                        this.DrawScreen(mainform, false);
                    }
                }
            }
            /// <summary>
            /// Jumps to the first entry without an emptiness check or modifier skip, then redraws.
            /// </summary>
            private void Home(MainForm2 mainform)
            {
                this.m_nFirstIndexToDisplay = 0;
                this.m_nHighlightedIndex = 0;

                this.DrawScreen(mainform, false);
            }
            /// <summary>
            /// Shows the last page with the last entry highlighted. Last index 25 and 10 rows give
            /// top 16, so entries 16 to 25 are visible; with fewer entries than rows, the negative
            /// top is clamped to 0.
            /// </summary>
            private void End(MainForm2 mainform)
            {
                if (CurrentIndex.Count > -1)
                {
                    this.m_nFirstIndexToDisplay = CurrentIndex.Count - (this.m_nOrderBoundsLength - 1);
                    if (this.m_nFirstIndexToDisplay < 0)
                        this.m_nFirstIndexToDisplay = 0;
                    this.m_nHighlightedIndex = CurrentIndex.Count;
                    // If the last entry is a modifier, MoveUp moves the highlight to the nearest
                    // item before it.
                    if (CVM.Orders[CurrentIndex.Entry[this.m_nHighlightedIndex].OrderPos].ItemType[CurrentIndex.Entry[this.m_nHighlightedIndex].StartItem] == itemType.Modifier)
                    {
                        MoveUp(mainform);
                    }
                    else
                    {
                        this.DrawScreen(mainform, false);
                    }
                }
            }

            /// <summary>
            /// After the base reset, scrolling and highlight return to the first entry.
            /// </summary>
            public override void ResetData()
            {
                base.ResetData();

                this.m_nFirstIndexToDisplay = 0;
                this.m_nHighlightedIndex = 0;
            }

            /// <summary>
            /// Number of visible row slots, not the number of entries.
            /// </summary>
            public override int NumberOfPanels
            {
                get
                {
                    return m_nOrderBoundsLength;
                }
            }
            /// <summary>
            /// Both size properties read bounds slot 0, so they report the first row slot's size
            /// for every panel.
            /// </summary>
            public override int PanelHeight
            {
                get
                {
                    return m_rect_OrderBounds[0].Height;
                }
            }
            public override int PanelWidth
            {
                get
                {
                    return m_rect_OrderBounds[0].Width;
                }
            }
            /// <summary>
            /// Returns the array itself, so a caller writing into it changes this template's row
            /// bounds.
            /// </summary>
            public override Rectangle[] OrderBounds
            {
                get
                {
                    return this.m_rect_OrderBounds;
                }
            }
        }
        #endregion
    }
}
