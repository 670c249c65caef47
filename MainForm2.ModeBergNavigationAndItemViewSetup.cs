/*
 * Draws the per-line timers and overlays for the Berg order-list mode, moves its highlight and
 * scroll window, and lays out the Item View mode's screen regions. In Berg mode the list is a flat
 * run of CurrentIndex entries, where an order line may be followed by modifier lines.
 * m_nHighlightedIndex and m_nFirstIndexToDisplay are shared state: MoveUp, MoveDown, PageUp,
 * PageDown, Home and End change them and then call DrawScreen, and DrawElapsedTime reads them to
 * pick the visible window of m_nOrderBoundsLength slots. Navigation keeps the highlight on a
 * non-modifier line and scrolls so that line and its modifiers fit. Item View's ReSize builds
 * rectangles in 800x600 design coordinates and scales them when the main form bitmap has another
 * size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TTLVProtocol;

namespace TORNEREL
{
  public partial class MainForm2 : System.Windows.Forms.Form
  {
    #region MainForm Class Modes
    public partial class ModeBergTemplate : ModeTemplate // Berg mode
    {
      /// <summary>
      /// Redraws only the status-box timer of each visible non-modifier line, plus the overlays,
      /// and then refreshes the form. overrideFlash forces a normal timer to draw even when
      /// m_bFlash is false, but an exceeded timer's text still appears only in the flash phase, so
      /// it blinks.
      /// </summary>
      public override void DrawElapsedTime(MainForm2 mainform, bool overrideFlash)
      {
        // The flash phase is read once, so every line drawn in this pass uses the same phase.
        bool bFlash = mainform.m_bFlash;

        SolidBrush b = new SolidBrush(CVM.Options.Color_FormProd_ItemAreaBackground);
        // r is a widened area that is erased behind a normal timer, and r1 is the rounded box
        // drawn for an exceeded one. Both are copies of the entry's timer rectangle because
        // Rectangle is a struct, so the stored rectangle is not changed.
        Rectangle r, r1;
        for (int i = 0; i < m_nOrderBoundsLength; i++)
        {
          // j maps screen slot i to a list entry, so slot 0 shows entry m_nFirstIndexToDisplay.
          int j = i + m_nFirstIndexToDisplay;
          int OrderPos = CurrentIndex.Entry[j].OrderPos;
          int StartItem = CurrentIndex.Entry[j].StartItem;

          // An OrderPos of -1 marks a slot with no order, and that slot is skipped.
          if (OrderPos > -1)
          {
            if (CVM.Orders[OrderPos].RawItemType[StartItem] != itemType.Modifier)
            {
              r = CurrentIndex.Entry[j].StatusBoxElapsedTimeRectangle;
              r.X -= 4;
              r.Width += 9;
              r.Height -= 1;

              r1 = CurrentIndex.Entry[j].StatusBoxElapsedTimeRectangle;
              r1.X -= 3;
              r1.Width += 6;
              r1.Height -= 2;

              TimeSpan ElapsedTimeSpan = new TimeSpan();
              bool Exceeded = false;

              // A recalled line shows the fixed time from start to bump and is never flagged as
              // exceeded.
              if (CurrentIndex.Entry[j].Type == OrderType.Recall)
              {
                Exceeded = false;
                ElapsedTimeSpan = CVM.Orders[OrderPos].RawItemBumpTime[StartItem].Subtract(CVM.Orders[OrderPos].RawItemStartTime[StartItem]);
              }
              else
              {
                // A NotFired item shows its full cook time as a static value. It is flagged once
                // the time waited since its start passes TargetTime seconds.
                if (CVM.Orders[OrderPos].RawItemCookStatus[StartItem] == itemCookStatus.NotFired)
                {
                  TimeSpan LocalElapsedTimeSpan = DateTime.Now.Subtract(CVM.Orders[OrderPos].RawItemStartTime[StartItem]);
                  if (LocalElapsedTimeSpan > TimeSpan.FromSeconds(CVM.Options.TargetTime))
                  {
                    Exceeded = true;
                  }
                  else
                  {
                    Exceeded = false;
                  }

                  ElapsedTimeSpan = TimeSpan.FromMinutes(CVM.Orders[OrderPos].RawItemCookTime[StartItem]);
                }

                // A Fired item counts down to start plus cook time. After that the span turns
                // negative and is flagged, and because the sign is trimmed the display then counts
                // upward.
                if (CVM.Orders[OrderPos].RawItemCookStatus[StartItem] == itemCookStatus.Fired)
                {
                  DateTime ZeroTime = CVM.Orders[OrderPos].RawItemStartTime[StartItem].Add(TimeSpan.FromMinutes(CVM.Orders[OrderPos].RawItemCookTime[StartItem]));
                  ElapsedTimeSpan = ZeroTime.Subtract(DateTime.Now);
                  if (ElapsedTimeSpan < TimeSpan.Zero)
                  {
                    Exceeded = true;
                  }
                  else
                  {
                    Exceeded = false;
                  }
                }
              }

              Color c = CVM.Options.Color_StatusBoxText;

              // Formats m:ss with the sign dropped. At -90 s, TotalMinutes is -1.5, which
              // truncates to -1, and Seconds is -30, giving "1:30". At -30 s the result is "0:30",
              // since (int)-0.5 is 0.
              string t = ((int)ElapsedTimeSpan.TotalMinutes).ToString().TrimStart('-') + ":" + ElapsedTimeSpan.Seconds.ToString().TrimStart('-').PadLeft(2, '0');

              if (Exceeded)
              {
                // The exceeded box is drawn on every pass, but its text only when bFlash is set,
                // so the text blinks over a steady box.
                Drawing.DrawRoundedRectangle(mainform.m_Graphics, new System.Drawing.SolidBrush(CVM.Options.Color_StatusBoxExceededFill), CVM.Options.Color_StatusBoxExceededBorder, CVM.Options.Color_StatusBoxExceededFill, r1, 5);
                if (bFlash)
                {
                  c = CVM.Options.Color_StatusBoxText;
                  Drawing.DrawText(mainform.m_Graphics, t, mainform.m_ItemFont, c, CurrentIndex.Entry[j].StatusBoxElapsedTimeRectangle, Drawing.TextAlignment.MiddleCenter);
                }
              }
              else
              {
                if (overrideFlash || bFlash)
                {
                  // The single brush b is recoloured for each line and disposed after the loop.
                  b.Color = CurrentIndex.Entry[j].StatusBoxFillColor;
                  mainform.m_Graphics.FillRectangle(b, r);
                  c = CVM.Options.Color_FormProd_MiscText;
                  Drawing.DrawText(mainform.m_Graphics, t, mainform.m_ItemFont, c, CurrentIndex.Entry[j].StatusBoxElapsedTimeRectangle, Drawing.TextAlignment.MiddleCenter);
                }
              }
            }
          }
        }
        b.Dispose();

        if (CVM.Options.ShowTimeOfDay)
        {
          Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, System.DateTime.Now.ToString("h:mm tt"), mainform.m_MessageFont, CVM.Options.Color_TimeOfDay,
                  CVM.Options.Color_FormProd_Background, m_rect_TimeOfDay, Drawing.TextAlignment.TopCenter);
        }

        // The cook-line-closed image is drawn when load balancing is configured (not "00") and
        // suspended. The height passed leaves out the command panel when that panel is shown. The
        // non-short-circuit & evaluates both operands.
        if (CVM.Options.LoadBalance != "00" & CVM.Options.SuspendLoadBalancing)
        {
          int x = mainform.ClientRectangle.Height;
          if (mainform.commandPanel.Visible)
          {
            x -= mainform.commandPanel.Height;
          }

          Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, x);
        }

        if (this.ParkSelected == true)
        {
          // The overlay is centred at 415/800 of the width and 313/600 of the height. With the
          // command panel visible, the centre moves up by half the panel height, scaled: a height
          // of 600 and a panel of 100 give 600*(313-50)/600 = 263 instead of 313. Multiplying
          // before dividing keeps integer precision.
          int x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
          int y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
          if (mainform.commandPanel.IsVisible)
          {
            y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
          }

          Drawing.Images.DrawParkImage(mainform.m_Graphics, x, y);
        }

        if (this.ForwardSelected == true)
        {
          int x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetForwardBitmapSize.Width / 2;
          int y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
          if (mainform.commandPanel.IsVisible)
          {
            y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
          }

          Drawing.Images.DrawForwardImage(mainform.m_Graphics, x, y);
        }

        // Both print actions share one overlay image.
        if (this.PrintAndBumpSelectedOrder | this.PrintSelectedOrder)
        {
          int x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetPrintOrderBitmapSize.Width / 2;
          int y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
          if (mainform.commandPanel.IsVisible)
          {
            y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
          }

          Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, x, y);
        }

        // The queue card message is drawn over the full bitmap while any message is pending.
        if (mainform.m_QCard.Count > 0)
        {
          Drawing.Images.DrawQCard(mainform.m_Graphics, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());
        }

        // Refresh runs after all drawing so the finished bitmap is shown at once.
        mainform.Refresh();
      }

      /// <summary>
      /// Moves the highlight to the previous order line and skips modifiers. If no order line lies
      /// above, the highlight stays, but the view is still adjusted and redrawn.
      /// </summary>
      private void MoveUp(MainForm2 mainform)
      {
        //must start at an order
        for (int i = m_nHighlightedIndex - 1; i >= 0; i--)
        {

          if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].ItemType[CurrentIndex.Entry[i].StartItem] != itemType.Modifier)
          {
            m_nHighlightedIndex = i;
            break;
          }
        }

        // Counts the modifier lines directly below the highlighted order so the whole group can be
        // scrolled into view. Counting stops at the first non-modifier or at CurrentIndex.Count,
        // which is treated as the last valid index.
        int numModifierLines = 0;
        //get number of modifier lines
        for (int i = m_nHighlightedIndex + 1; i <= CurrentIndex.Count; i++)
        {
          if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].ItemType[CurrentIndex.Entry[i].StartItem] == itemType.Modifier)
          {
            numModifierLines++;
          }
          else
          {
            break;
          }
        }
        int firstLine = m_nHighlightedIndex;
        int lastLine = m_nHighlightedIndex + numModifierLines;

        // Scrolls only as far as needed. With 10 slots, first index 5 and an order at 12 with 3
        // modifiers, the last line is 15, which is past 14, so the first index becomes 6. If a
        // group is longer than the window, the second check wins and the order line itself scrolls
        // above the top.
        if (firstLine < m_nFirstIndexToDisplay)
        {
          m_nFirstIndexToDisplay = firstLine;
        }

        if (lastLine > m_nFirstIndexToDisplay + (m_nOrderBoundsLength - 1))
        {
          m_nFirstIndexToDisplay = lastLine - (m_nOrderBoundsLength - 1);
        }

        DrawScreen(mainform, false);
      }

      /// <summary>
      /// Works like MoveUp but searches forward. On the last order line the highlight stays and the
      /// view is still adjusted.
      /// </summary>
      private void MoveDown(MainForm2 mainform)
      {
        //must start at an order
        for (int i = m_nHighlightedIndex + 1; i <= CurrentIndex.Count; i++)
        {
          if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].ItemType[CurrentIndex.Entry[i].StartItem] != itemType.Modifier)
          {
            m_nHighlightedIndex = i;
            break;
          }
        }

        int numModifierLines = 0;
        //get number of modifier lines
        for (int i = m_nHighlightedIndex + 1; i <= CurrentIndex.Count; i++)
        {
          if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].ItemType[CurrentIndex.Entry[i].StartItem] == itemType.Modifier)
          {
            numModifierLines++;
          }
          else
          {
            break;
          }
        }
        int firstLine = m_nHighlightedIndex;
        int lastLine = m_nHighlightedIndex + numModifierLines;

        if (firstLine < m_nFirstIndexToDisplay)
        {
          m_nFirstIndexToDisplay = firstLine;
        }
        if (lastLine > m_nFirstIndexToDisplay + (m_nOrderBoundsLength - 1))
        {
          m_nFirstIndexToDisplay = lastLine - (m_nOrderBoundsLength - 1);
        }
        DrawScreen(mainform, false);
      }

      private void PageUp(MainForm2 mainform)
      {
        // A Count above -1 means the list is non-empty, and Count is the index of the last entry.
        if (CurrentIndex.Count > -1)
        {
          // Shifts the window and the highlight by one page so the highlight keeps its slot.
          // Clamping at the top puts both back to 0.
          m_nFirstIndexToDisplay -= m_nOrderBoundsLength;
          m_nHighlightedIndex -= m_nOrderBoundsLength;
          if (m_nFirstIndexToDisplay < 0)
          {
            m_nFirstIndexToDisplay = 0;
            m_nHighlightedIndex = 0;
          }
          // If the landing line is a modifier, MoveUp moves to the nearest order line above, which
          // owns that modifier, and redraws. Otherwise the redraw happens here, so exactly one
          // DrawScreen runs either way.
          if (CVM.Orders[CurrentIndex.Entry[m_nHighlightedIndex].OrderPos].ItemType[CurrentIndex.Entry[m_nHighlightedIndex].StartItem] == itemType.Modifier)
          {
            MoveUp(mainform);
          }
          else
          {
            DrawScreen(mainform, false);
          }
        }
      }

      private void PageDown(MainForm2 mainform)
      {
        if (CurrentIndex.Count > -1)
        {
          // Saved so the window can stay put if the shift would start it past the last entry.
          int nOldFirstIndexToDisplay = m_nFirstIndexToDisplay;
          m_nFirstIndexToDisplay += m_nOrderBoundsLength;
          m_nHighlightedIndex += m_nOrderBoundsLength;
          // Past the end, the window stays and the highlight goes to the last entry. The highlight
          // is also clamped when only it overshoots.
          if (m_nFirstIndexToDisplay > CurrentIndex.Count)
          {
            m_nFirstIndexToDisplay = nOldFirstIndexToDisplay;
            m_nHighlightedIndex = CurrentIndex.Count;
          }
          if (m_nHighlightedIndex > CurrentIndex.Count)
          {
            m_nHighlightedIndex = CurrentIndex.Count;
          }

          if (CVM.Orders[CurrentIndex.Entry[m_nHighlightedIndex].OrderPos].ItemType[CurrentIndex.Entry[m_nHighlightedIndex].StartItem] == itemType.Modifier)
          {
            MoveUp(mainform);
          }
          else
          {
            DrawScreen(mainform, false);
          }
        }
      }

      /// <summary>
      /// No modifier check is made, so entry 0 is taken as an order line. No entry is read here,
      /// which lets this run on an empty list too.
      /// </summary>
      private void Home(MainForm2 mainform)
      {
        m_nFirstIndexToDisplay = 0;
        m_nHighlightedIndex = 0;
        DrawScreen(mainform, false);
      }

      private void End(MainForm2 mainform)
      {
        if (CurrentIndex.Count > -1)
        {
          // Makes the window end on the last entry: with Count 24 and 10 slots the first index is
          // 15, showing 15–24. With fewer entries than slots it clamps to 0.
          m_nFirstIndexToDisplay = CurrentIndex.Count - (m_nOrderBoundsLength - 1);
          if (m_nFirstIndexToDisplay < 0) m_nFirstIndexToDisplay = 0;
          m_nHighlightedIndex = CurrentIndex.Count;

          if (CVM.Orders[CurrentIndex.Entry[m_nHighlightedIndex].OrderPos].ItemType[CurrentIndex.Entry[m_nHighlightedIndex].StartItem] == itemType.Modifier)
          {
            MoveUp(mainform);
          }
          else
          {
            DrawScreen(mainform, false);
          }
        }
      }

      /// <summary>
      /// Clears the scroll and highlight along with the base state, so the next data set starts at
      /// the top.
      /// </summary>
      public override void ResetData()
      {
        base.ResetData();
        m_nFirstIndexToDisplay = 0;
        m_nHighlightedIndex = 0;
      }

      public override int NumberOfPanels
      {
        get
        {
          return m_nOrderBoundsLength;
        }
      }

      /// <summary>
      /// Panel size comes from the first slot, which assumes slot 0 is set and that all slots share
      /// its size.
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

      public override Rectangle[] OrderBounds
      {
        get
        {
          return m_rect_OrderBounds;
        }
      }
    }
    public partial class ModeItemViewTemplate : ModeTemplate // Item View mode
    {
      /// <summary>
      /// Screen regions stored in 800x600 design coordinates until ReSize scales them.
      /// </summary>
      private Rectangle m_rect_MonitorName;
      private Rectangle m_rect_TimeOfDay;
      private Rectangle m_rect_AvgOrderTime;
      private Rectangle m_rect_StaffingLevel;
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
      private Rectangle m_rect_VertLine2;
      private Rectangle m_rect_VertLine3;
      private Rectangle m_rect_VertLine4;
      private Rectangle m_rect_OrdersWaiting;
      /// <summary>
      /// Room for 200 slot rectangles, and m_nOrderBoundsLength says how many are in use.
      /// </summary>
      private Rectangle[] m_rect_OrderBounds;
      private int m_nOrderBoundsLength;
      private int m_nFirstIndexToDisplay;
      private int m_nHighlightedIndex;

      /// <summary>
      /// Starts with no slots and the scroll at the top, then lays out the screen.
      /// </summary>
      public ModeItemViewTemplate()
        : base()
      {
        m_rect_OrderBounds = new Rectangle[200];
        m_nOrderBoundsLength = 0;
        m_nFirstIndexToDisplay = 0;
        m_nHighlightedIndex = 0;

        ReSize();
      }

      /// <summary>
      /// Rebuilds every rectangle from fixed 800x600 values on each call, so repeated calls do not
      /// compound the scaling.
      /// </summary>
      public override void ReSize()
      {
        m_rect_MonitorName = new Rectangle(30, 0, 400, 28);
        m_rect_TimeOfDay = new Rectangle(415, 0, 0, 0);
        m_rect_AvgOrderTime = new Rectangle(400, 0, 395, 28);
        m_rect_OrdersWaiting = new Rectangle(5, 28, 38, 27);
        m_rect_StaffingLevel = new Rectangle(0, 0, 28, 25);

        // The vertical dividers split the columns for line number, order number, menu item,
        // modifiers and time.
        m_rect_VertLine1 = new Rectangle(46, 55, 1, 544);
        m_rect_VertLine2 = new Rectangle(116, 55, 1, 544);
        m_rect_VertLine3 = new Rectangle(351, 55, 1, 544);
        m_rect_VertLine4 = new Rectangle(726, 55, 1, 544);

        m_rect_Header = new Rectangle(0, 28, 800, 27);
        m_rect_Header_LineNumberText = new Rectangle(5, 28, 38, 27);
        m_rect_Header_OrderNumberText = new Rectangle(51, 28, 61, 27);
        // Column widths are derived from the dividers with margins. The menu item column starts at
        // 121 and is 351-116-9 = 226 wide, and the modifiers column starts at 356 and is 726-351-9
        // = 366 wide. They use the unscaled dividers and are computed before any scaling, so every
        // rectangle is scaled from the same basis.
        m_rect_Header_MenuItemText = new Rectangle(121, 28, (m_rect_VertLine3.X - m_rect_VertLine2.X - 9), 27);
        m_rect_Header_ModifiersText = new Rectangle(m_rect_VertLine3.X + 5, 28, (m_rect_VertLine4.X - m_rect_VertLine3.X - 9), 27);
        m_rect_Header_TimeText = new Rectangle(731, 28, 63, 27);

        m_rect_ItemArea = new Rectangle(0, 55, 800, 545);

        // The row templates have Y and height set to zero, so only their horizontal placement is
        // fixed here.
        m_rect_ItemLine = new Rectangle(47, 55, 800, 0);
        m_rect_LineNumberText = new Rectangle(5, 0, 38, 0);
        m_rect_OrderNumberText = new Rectangle(51, 0, 61, 0);
        m_rect_MenuItemText = new Rectangle(121, 0, (m_rect_VertLine3.X - m_rect_VertLine2.X - 9), 0);
        m_rect_ModifiersText = new Rectangle(m_rect_VertLine3.X + 5, 0, (m_rect_VertLine4.X - m_rect_VertLine3.X - 9), 0);
        m_rect_TimeText = new Rectangle(731, 0, 63, 0);

        // adjust the monitor size
        int OriginalWidth = 800;
        int OriginalHeight = 600;
        // With no main form, the design coordinates are kept as they are.
        if (CVM.CVMMainForm != null)
        {
          OriginalWidth = CVM.CVMMainForm.MainFormBitmap.Width;
          OriginalHeight = CVM.CVMMainForm.MainFormBitmap.Height;
          // Scaling happens only when the bitmap is not 800x600. On bools the non-short-circuit |
          // gives the same result as ||.
          if (OriginalWidth != 800 | OriginalHeight != 600)
          {
            // Each rectangle is passed by ref so ScaleRectangle can update it using the bitmap
            // width and height.
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_MonitorName, OriginalWidth, OriginalHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_TimeOfDay, OriginalWidth, OriginalHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_AvgOrderTime, OriginalWidth, OriginalHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrdersWaiting, OriginalWidth, OriginalHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_StaffingLevel, OriginalWidth, OriginalHeight);

            CVM.CVMMainForm.ScaleRectangle(ref m_rect_VertLine1, OriginalWidth, OriginalHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_VertLine2, OriginalWidth, OriginalHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_VertLine3, OriginalWidth, OriginalHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_VertLine4, OriginalWidth, OriginalHeight);

            CVM.CVMMainForm.ScaleRectangle(ref m_rect_Header, OriginalWidth, OriginalHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_Header_LineNumberText, OriginalWidth, OriginalHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_Header_OrderNumberText, OriginalWidth, OriginalHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_Header_MenuItemText, OriginalWidth, OriginalHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_Header_ModifiersText, OriginalWidth, OriginalHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_Header_TimeText, OriginalWidth, OriginalHeight);

            CVM.CVMMainForm.ScaleRectangle(ref m_rect_ItemArea, OriginalWidth, OriginalHeight);

            CVM.CVMMainForm.ScaleRectangle(ref m_rect_ItemLine, OriginalWidth, OriginalHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_LineNumberText, OriginalWidth, OriginalHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrderNumberText, OriginalWidth, OriginalHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_MenuItemText, OriginalWidth, OriginalHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_ModifiersText, OriginalWidth, OriginalHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_TimeText, OriginalWidth, OriginalHeight);
          }
        }
      }
    }

    #endregion //MainForm Class Modes
  }
}
