/*
 * Draws and drives two screen modes of MainForm2. The item view walks the visible slice of
 * CurrentIndex and turns each item's start, bump and cook times from CVM.Orders into a
 * minutes:seconds label and a status colour. It paints that label in step with the form's flash
 * flag, then layers the time of day, the closed-line banner, centred action images and the Q card
 * on mainform.m_Graphics before refreshing. Its key handlers move m_nHighlightedIndex and
 * m_nFirstIndexToDisplay so the highlighted item and the modifier rows under it stay inside the
 * window, and each handler ends by redrawing. The OCS mode scales its text and ad areas to the
 * main bitmap in ReSize, builds a stacked ad image from up to three screensaver files, and maps
 * mode keys to layout switches based on the configured default screen mode.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace TORNEREL
{
   public partial class MainForm2 : Form
   {
      #region Mode Templates

      public partial class ModeItemViewTemplate : ModeTemplate
      {
         #region Draw

         /// <summary>
         /// Paints one timing pass over the visible rows. Row slot n shows entry n +
         /// m_nFirstIndexToDisplay. A row gets no status box when its entry has no order or its
         /// first item is a modifier. Every other row gets a time span, a fill colour and a border
         /// colour. The overlays follow, and Refresh makes the whole pass appear at once. When
         /// overrideFlash is true, rows that are not over time are drawn even on the off phase of
         /// the flash.
         /// </summary>
         public override void DrawElapsedTime(TORNEREL.MainForm2 mainform, bool overrideFlash)
         {
            // The flag is read once, so every row in this pass blinks in the same phase.
            bool bFlash = mainform.m_bFlash;
            // One brush serves all rows: its Color is reset per row and changed by the threshold
            // checks, and it is disposed after the loop.
            SolidBrush brush = new SolidBrush(CVM.Options.Color_FormProd_ItemAreaBackground);
            Color color = Color.Black;

            Rectangle modRectStatus;
            Rectangle rectStatus;
            int n, nbr, ns;
            for (n = 0; n < m_nOrderBoundsLength; n++)
            {
               nbr = n + m_nFirstIndexToDisplay;
               // CurrentIndex.Count is used as the last valid index, so nbr
               // equal to the count is still drawn.
               if (nbr > CurrentIndex.Count) continue;

               // ns indexes CVM.Orders, and iM is the entry's first item within that order; an
               // OrderPos of -1 marks an entry with no order behind it.
               ns = CurrentIndex.Entry[nbr].OrderPos;
               if (ns == -1) continue;

               int iM = CurrentIndex.Entry[nbr].StartItem;
               if (CVM.Orders[ns].ItemType[iM] == itemType.Modifier) continue;

               // Background for rows that are not over time: 4 px further left and 5 px further
               // right than the status rectangle, and 1 px shorter. Example: X=100, Width=40 gives
               // X=96, Width=49, so it spans 96 to 145 instead of 100 to 140.
               modRectStatus = CurrentIndex.Entry[nbr].StatusBoxElapsedTimeRectangle;
               modRectStatus.X -= 4;
               modRectStatus.Width += 9;
               modRectStatus.Height -= 1;

               // Background for rows over time: 3 px wider on each side and 2 px shorter. Example:
               // X=100, Width=40 gives 97 to 143. The text itself is always drawn into the
               // unpadded rectangle.
               rectStatus = CurrentIndex.Entry[nbr].StatusBoxElapsedTimeRectangle;
               rectStatus.X -= 3;
               rectStatus.Width += 6;
               rectStatus.Height -= 2;

               // Stays zero, and the label reads 0:00, when neither branch below assigns it. That
               // happens for a non-recall item whose status is neither NotFired nor Fired while
               // EnableFire is on.
               TimeSpan elapsed = new TimeSpan();
                bool bExceeded = false;

                brush.Color = CurrentIndex.Entry[nbr].StatusBoxFillColor;
                color = Color.Black;

               // Recalled entries show the fixed span from start to bump and are never flagged, so
               // their label does not tick.
               if (CurrentIndex.Entry[nbr].Type == OrderType.Recall)
               {
                  bExceeded = false;
                  elapsed = CVM.Orders[ns].ItemBumpTime[iM].Subtract(CVM.Orders[ns].ItemStartTime[iM]);
               } else {
                  // Counts up from the item's start time. The thresholds are in seconds, and the
                  // +1 means a threshold counts as passed only after more than one extra second.
                  // With WarningTime 60, an elapsed time of 61.0 s is not flagged and 61.5 s is.
                  if (CVM.Orders[ns].ItemCookStatus[iM] == itemCookStatus.NotFired)
                  {
                     // have not received a fired value yet, start counting up
                     elapsed = DateTime.Now.Subtract(CVM.Orders[ns].ItemStartTime[iM]);

                     if (CVM.Options.WarningTime > 0 && elapsed.TotalSeconds > (CVM.Options.WarningTime + 1)) {
                        bExceeded = true;
                        brush.Color = CVM.Options.Color_StatusBoxWarningFill;
                        color = CVM.Options.Color_StatusBoxWarningBorder;
                     }
                     // Runs after the warning check, so when both times have passed and TargetTime
                     // is at least WarningTime, the exceeded colours stand. Example: warning 60,
                     // target 120, elapsed 130 s gives exceeded colours.
                     if (CVM.Options.TargetTime > 0 && elapsed.TotalSeconds > (CVM.Options.TargetTime + 1)) {
                        bExceeded = true;
                        brush.Color = CVM.Options.Color_StatusBoxExceededFill;
                        color = CVM.Options.Color_StatusBoxExceededBorder;
                     }
                     // When the warning time lies past the target time, a passed warning time wins.
                     if (CVM.Options.WarningTime > CVM.Options.TargetTime) {
                        if (CVM.Options.WarningTime > 0 && elapsed.TotalSeconds > (CVM.Options.WarningTime + 1)) {
                           bExceeded = true;
                           brush.Color = CVM.Options.Color_StatusBoxWarningFill;
                           color = CVM.Options.Color_StatusBoxWarningBorder;
                        }
                     }
                     // With item timing on, the label for an unfired item shows its full cook time
                     // instead of the count-up, such as 5:00 for a cook time of 5. The colours
                     // chosen above still apply.
                     if (CVM.Options.UseItemTiming) {
                        elapsed = TimeSpan.FromMinutes(CVM.Orders[ns].ItemCookTime[iM]);
                     }
                  }
                  // The non-short-circuit | evaluates both sides. With EnableFire off, this branch
                  // runs for every non-recall item, including NotFired ones, and recomputes
                  // elapsed and bExceeded after the block above.
                  if (CVM.Orders[ns].ItemCookStatus[iM] == itemCookStatus.Fired | !CVM.Options.EnableFire) {
                     if (CVM.Options.UseItemTiming) {
                        // Counts down to the due time, which is the start time plus the cook
                        // minutes. Example: start 12:00:00 with a cook time of 5 leaves 1:30 at
                        // 12:03:30. At 12:06:10 the span is minus 1 min 10 s, so the row is
                        // flagged as exceeded.
                        DateTime eta = CVM.Orders[ns].ItemStartTime[iM].Add(TimeSpan.FromMinutes(CVM.Orders[ns].ItemCookTime[iM]));
                        elapsed = eta.Subtract(DateTime.Now);
                        if (elapsed < TimeSpan.Zero)
                        {
                           bExceeded = true;
                           brush.Color = CVM.Options.Color_StatusBoxExceededFill;
                           color = CVM.Options.Color_StatusBoxExceededBorder;
                        }
                        else
                        {
                           bExceeded = false;
                        }
                     } else {
                        // Without item timing, a fired item counts up against the same warning and
                        // target thresholds as an unfired one, in the same order and with the same
                        // precedence.
                        elapsed = DateTime.Now.Subtract(CVM.Orders[ns].ItemStartTime[iM]);
                        if (CVM.Options.WarningTime > 0 && elapsed.TotalSeconds > (CVM.Options.WarningTime + 1)) {
                           bExceeded = true;
                           brush.Color = CVM.Options.Color_StatusBoxWarningFill;
                           color = CVM.Options.Color_StatusBoxWarningBorder;
                        }
                        if (CVM.Options.TargetTime > 0 && elapsed.TotalSeconds > (CVM.Options.TargetTime + 1)) {
                           bExceeded = true;
                           brush.Color = CVM.Options.Color_StatusBoxExceededFill;
                           color = CVM.Options.Color_StatusBoxExceededBorder;
                        }
                        // When the warning time lies past the target time, a passed warning time wins.
                        if (CVM.Options.WarningTime > CVM.Options.TargetTime) {
                           if (CVM.Options.WarningTime > 0 && elapsed.TotalSeconds > (CVM.Options.WarningTime + 1)) {
                              bExceeded = true;
                              brush.Color = CVM.Options.Color_StatusBoxWarningFill;
                              color = CVM.Options.Color_StatusBoxWarningBorder;
                           }
                        }
                     }
                  }
               }

                Color textColor = CVM.Options.Color_StatusBoxText;

               // Whole minutes are truncated toward zero, and any minus sign is stripped from both
               // parts, so an overdue countdown shows no sign; only the exceeded colours mark it.
               // Examples: -70 s gives "1:10", -30 s gives "0:30", 5 s gives "0:05".
               string text = ((int)elapsed.TotalMinutes).ToString().TrimStart('-') + ":" + elapsed.Seconds.ToString().TrimStart('-').PadLeft(2, '0');


               // An exceeded row fills its box on every pass but draws its text only in the
               // flash-on phase, so the text blinks on a steady coloured box.
               if (bExceeded == true) {
                  // Item exceeds timing, flash elapsed time with padding

                  mainform.m_Graphics.FillRectangle(brush, rectStatus);

                  if (bFlash) {
                     textColor = CVM.Options.Color_StatusBoxText;
                     Drawing.DrawText(mainform.m_Graphics, text, mainform.m_ItemFont, textColor, CurrentIndex.Entry[nbr].StatusBoxElapsedTimeRectangle, Drawing.TextAlignment.MiddleCenter);
                  }
               } else {

                  // A row that is not over time draws nothing in the flash-off phase unless
                  // overrideFlash is set. What it leaves on screen then depends on earlier
                  // drawing.
                  if (overrideFlash || bFlash) {
                     // Item doesn't exceed timing, and it's time to flash, flash elapsed time without padding
                     mainform.m_Graphics.FillRectangle(brush, modRectStatus);
                     textColor = CVM.Options.Color_FormProd_MiscText;
                     Drawing.DrawText(mainform.m_Graphics, text, mainform.m_ItemFont, textColor, CurrentIndex.Entry[nbr].StatusBoxElapsedTimeRectangle, Drawing.TextAlignment.MiddleCenter);
                  }
               }
            }

            brush.Dispose();

            if (CVM.Options.ShowTimeOfDay)
            {
               // The "h:mm tt" format gives a 12-hour clock with the culture's AM/PM designator,
               // e.g. 3:07 PM, drawn over the form background colour.
               Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, DateTime.Now.ToString("h:mm tt"), mainform.m_MessageFont, CVM.Options.Color_TimeOfDay, CVM.Options.Color_FormProd_Background, m_rect_TimeOfDay, Drawing.TextAlignment.TopCenter);
            }

            int nBitmapY = 0;

            // Both operands of & are evaluated. The closed-line banner is anchored at the bottom
            // of the client area, or at the top edge of the command panel while that panel is
            // visible.
            if (CVM.Options.LoadBalance != "00" & CVM.Options.SuspendLoadBalancing)
            {
               nBitmapY = mainform.ClientRectangle.Height;

               if (mainform.commandPanel.Visible)
               {
                  nBitmapY -= mainform.commandPanel.Height;
               }
               Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, nBitmapY);
            }

            if (ParkSelected)
            {
               int nBitmapX = 0;
               // The image is centred on the point that sits at 415/800 of the width and 313/600
               // of the height. The integer maths multiplies before dividing and truncates.
               // Example: a 1024x768 client with a 100x80 bitmap gives x = 531 - 50 = 481 and y =
               // 400 - 40 = 360.
               nBitmapX = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetParkBitmapSize.Width / 2);
               nBitmapY = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetParkBitmapSize.Height / 2);

               if (mainform.commandPanel.IsVisible)
               {
                  // With the command panel visible, half its height is taken off 313 before
                  // scaling. Example: a 60 px panel gives 283, so 768*283/600 = 362 and y = 362 -
                  // 40 = 322.
                  nBitmapY = (mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600) - (Drawing.Images.GetParkBitmapSize.Height / 2);
               }

               Drawing.Images.DrawParkImage(mainform.m_Graphics, nBitmapX, nBitmapY);
            }

            if (ForwardSelected)
            {
               int nBitmapX = 0;
               // Placed the same way as the park image, using the forward bitmap's size.
               nBitmapX = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetForwardBitmapSize.Width / 2);
               nBitmapY = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetForwardBitmapSize.Height / 2);

               if (mainform.commandPanel.IsVisible)
               {
                  nBitmapY = (mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600) - (Drawing.Images.GetForwardBitmapSize.Height / 2);
               }

               Drawing.Images.DrawForwardImage(mainform.m_Graphics, nBitmapX, nBitmapY);
            }

            // Either print flag shows the print image, centred the same way as the park image.
            if (PrintAndBumpSelectedOrder | PrintSelectedOrder)
            {
               int nBitmapX = 0;
               nBitmapX = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetPrintOrderBitmapSize.Width / 2);
               nBitmapY = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetPrintOrderBitmapSize.Height / 2);

               if (mainform.commandPanel.IsVisible)
               {
                  nBitmapY = (mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600) - (Drawing.Images.GetPrintOrderBitmapSize.Height / 2);
               }
                Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, nBitmapX, nBitmapY);
            }

            // Drawn after everything else so the Q card lies on top, sized to the form's bitmap.
            if (mainform.m_QCard.Count > 0)
            {
               Drawing.Images.DrawQCard(mainform.m_Graphics, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());
            }

            // Control.Refresh invalidates the form and repaints it at once, so the whole pass
            // shows up together.
            mainform.Refresh();
         }

         #endregion

         #region Key and Mouse Control

         /// <summary>
         /// Moves the highlight to the nearest earlier non-modifier entry and leaves it in place if
         /// there is none. It then counts the modifier entries that follow the new highlight, so
         /// the item together with its modifiers can be scrolled into the window of
         /// m_nOrderBoundsLength rows.
         /// </summary>
         private void MoveUp(MainForm2 mainform)
         {
            for (int i = m_nHighlightedIndex - 1; i >= 0; i--)
            {
               if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].ItemType[CurrentIndex.Entry[i].StartItem] != itemType.Modifier)
               {
                  m_nHighlightedIndex = i;
                  break;
               }
            }

            int count = 0;
            // The bound is inclusive because CurrentIndex.Count is treated as the last valid index
            // here too; the count stops at the first non-modifier.
            for (int i = m_nHighlightedIndex + 1; i <= CurrentIndex.Count; i++)
            {
               if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].ItemType[CurrentIndex.Entry[i].StartItem] == itemType.Modifier)
               {
                  count += 1;
               }
               else
               {
                  break;
               }
            }

            int nLowLimit = m_nHighlightedIndex;
            int nHighLimit = m_nHighlightedIndex + count;

            // Scrolls up so the highlighted item becomes the first visible row.
            if (nLowLimit < m_nFirstIndexToDisplay)
            {
               m_nFirstIndexToDisplay = nLowLimit;
            }

            // Scrolls down so the item's last modifier sits in the last visible row. Example: with
            // 10 slots, first 0, highlight 8 and 3 modifiers, the high limit 11 is past 9, so the
            // first row becomes 2 and rows 2 to 11 show. If the group has more rows than the
            // window, this adjustment wins.
            if (nHighLimit > m_nFirstIndexToDisplay + (m_nOrderBoundsLength - 1))
            {
               m_nFirstIndexToDisplay = nHighLimit - (m_nOrderBoundsLength - 1);
            }
            DrawScreen(mainform, false);
         }

         /// <summary>
         /// Mirrors MoveUp but searches forward. With no later non-modifier entry, the highlight
         /// stays, and the window is only checked against the current group.
         /// </summary>
         private void MoveDown(MainForm2 mainform)
         {
            for (int i = m_nHighlightedIndex + 1; i <= CurrentIndex.Count; i++)
            {
               if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].ItemType[CurrentIndex.Entry[i].StartItem] != itemType.Modifier)
               {
                  m_nHighlightedIndex = i;
                  break;
               }
            }

            int count = 0;
            for (int i = m_nHighlightedIndex + 1; i <= CurrentIndex.Count; i++)
            {
               if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].ItemType[CurrentIndex.Entry[i].StartItem] == itemType.Modifier)
               {
                  count += 1;
               }
               else
               {
                  break;
               }
            }

            int nLowLimit = m_nHighlightedIndex;
            int nHighLimit = m_nHighlightedIndex + count;

            if (nLowLimit < m_nFirstIndexToDisplay)
            {
               m_nFirstIndexToDisplay = nLowLimit;
            }

            if (nHighLimit > m_nFirstIndexToDisplay + (m_nOrderBoundsLength - 1))
            {
               m_nFirstIndexToDisplay = nHighLimit - (m_nOrderBoundsLength - 1);
            }           
            DrawScreen(mainform, false);
         }

         /// <summary>
         /// Count &gt; -1 means at least one entry exists, since Count is the last index. Both the
         /// window and the highlight move back one page. Example: with 10 slots, first 15 and
         /// highlight 18 become 5 and 8.
         /// </summary>
         private void PageUp(MainForm2 mainform)
         {
            if (CurrentIndex.Count > -1)
            {

               m_nFirstIndexToDisplay -= m_nOrderBoundsLength;
               m_nHighlightedIndex -= m_nOrderBoundsLength;


               // Past the top, both values snap to 0, so the highlight lands on the first entry
               // rather than keeping its offset.
               if (m_nFirstIndexToDisplay < 0)
               {
                  m_nFirstIndexToDisplay = 0;
                  m_nHighlightedIndex = 0;
               }
               // When the highlight lands on a modifier, MoveUp walks to the item that owns it and
               // redraws; otherwise the screen is redrawn here.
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
         /// Moves forward one page. Example: with 10 slots and Count 24, first 10 and highlight 12
         /// become 20 and 22.
         /// </summary>
         private void PageDown(MainForm2 mainform)
         {
            if (CurrentIndex.Count > -1)
            {
               int nOldFirstIndex = m_nFirstIndexToDisplay;

               m_nFirstIndexToDisplay += m_nOrderBoundsLength;
               m_nHighlightedIndex += m_nOrderBoundsLength;

               // When the new first row would pass the last entry, the old window is kept and the
               // highlight goes to the last entry. Example: first 20 and highlight 22 become 30
               // and 32, so first returns to 20 and the highlight becomes 24.
               if (m_nFirstIndexToDisplay > CurrentIndex.Count)
               {
                  m_nFirstIndexToDisplay = nOldFirstIndex;
                  m_nHighlightedIndex = CurrentIndex.Count;
               }

               // The window moved, but the highlight ran past the end, so it is clamped to the
               // last entry.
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
         /// Has no entry check, unlike the other moves, so it also runs on an empty list and simply
         /// redraws from the top.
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

               // Sets the first row so the last entry fills the last slot. Example: Count 24 with
               // 10 slots gives a first row of 15, showing rows 15 to 24. With fewer entries than
               // slots, the value is clamped to 0.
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

         #endregion

         #region Other

         /// <summary>
         /// Clears the base state first, then returns the scroll and the highlight to the top.
         /// </summary>
         public override void ResetData()
         {
            base.ResetData();
            m_nFirstIndexToDisplay = 0;
            m_nHighlightedIndex = 0;
         }

         #endregion

         #region Properties

         /// <summary>
         /// The number of row slots, which is also the size of the visible window used by every
         /// scrolling method.
         /// </summary>
         public override int NumberOfPanels
         {
            get
            {
               return m_nOrderBoundsLength;
            }
         }

         /// <summary>
         /// Panel height and width are both taken from the first slot rectangle.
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

         #endregion

      }

      public partial class ModeOCSTemplate : ModeTemplate
      {
         /// <summary>
         /// Holds a single rectangle, the OCS text area; ReSize writes element 0.
         /// </summary>
         private Rectangle[] m_rect_OrderBounds;
         private Rectangle m_rect_AdBounds;
         private Image m_AdImage;
         /// <summary>
         /// Created disabled with a 15000 ms interval. Its Tick handler disables it again, so each
         /// time it is enabled it fires once.
         /// </summary>
         private System.Windows.Forms.Timer OCSClearScreenTimer;
         /// <summary>
         /// Rebuilt on every ReSize to cover the current main bitmap.
         /// </summary>
         private TextureBrush m_GradientBrush;
         private int OCS_TOTAL_TIMEOUT = 15000;
         private int m_n_CurrentTicketNumber = 1;
         private string m_str_LastOrderNumber = "00000";

         /// <summary>
         /// The bounds array must exist before ReSize writes to element 0. The 1x1 bitmap makes
         /// sure the ad field holds an image even when ReSize skips building one because
         /// CVM.CVMMainForm is still null.
         /// </summary>
         public ModeOCSTemplate()
            : base()
         {
            OCSClearScreenTimer = new System.Windows.Forms.Timer();
            OCSClearScreenTimer.Interval = OCS_TOTAL_TIMEOUT;
            OCSClearScreenTimer.Enabled = false;
            OCSClearScreenTimer.Tick += new EventHandler(OCSClearScreenTimer_Tick);

            m_rect_OrderBounds = new Rectangle[1];

            m_AdImage = new Bitmap(1, 1);

            m_n_CurrentTicketNumber = 1;
            m_str_LastOrderNumber = "00000";

            ReSize();
         }

         /// <summary>
         /// Copies the configured OCS text and ad areas. When a main form exists and its bitmap is
         /// not 800x600, it passes both rectangles to ScaleRectangle for the real size, then
         /// rebuilds the gradient brush and the ad image. Without a main form, the areas are kept
         /// unscaled and nothing else is built.
         /// </summary>
         public override void ReSize()
         {
            m_rect_OrderBounds[0] = CVM.Options.OCSTextArea;
            m_rect_AdBounds = CVM.Options.OCSAdArea;

            if (CVM.CVMMainForm != null)
            {
               int nWidth = CVM.CVMMainForm.MainFormBitmap.Width;
               int nHeight = CVM.CVMMainForm.MainFormBitmap.Height;

               if (nWidth != 800 | nHeight != 600)
               {
                  CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrderBounds[0], nWidth, nHeight);
                  CVM.CVMMainForm.ScaleRectangle(ref m_rect_AdBounds, nWidth, nHeight);
               }            
               // A vertical gradient between the two OCS background colours, sized to the full
               // main bitmap.
               m_GradientBrush = Drawing.GetGradientTextureBrush(Drawing.GradientDirection.Vertical, CVM.Options.Color_FormOCS_Background1, CVM.Options.Color_FormOCS_Background2, new Rectangle(0, 0, CVM.CVMMainForm.m_Bitmap.Width, CVM.CVMMainForm.m_Bitmap.Height), new Rectangle(0, 0, CVM.CVMMainForm.m_Bitmap.Width, CVM.CVMMainForm.m_Bitmap.Height));

               // Runs after scaling so the ad bitmap matches the scaled ad area.
               OCSCreateAdvertisingImage();
            }
         }


         #region Support

         /// <summary>
         /// Disabling the timer first makes it one-shot; the redraw then happens only while OCS is
         /// the current mode.
         /// </summary>
         private void OCSClearScreenTimer_Tick(object sender, EventArgs e)
         {
            OCSClearScreenTimer.Enabled = false;
            // Only while OCS is on screen: drawn under another mode it would mark that mode's newest order Invalid.
            if (CVM.CVMMainForm.CurrentMode == this)
               DrawScreen(CVM.CVMMainForm);
         }

         #endregion

         #region Key and Mouse Control

         /// <summary>
         /// Each layout key checks its enable option, then picks the layout with the same column
         /// count as the configured default screen mode. Example: a default of SevenSplit with
         /// ModeX2 switches to 7x2. Any default not listed falls back to five columns. Keys not
         /// handled here do nothing.
         /// </summary>
         public override void KeyPress(MainForm2 mainform, KeyFunction func)
         {
            switch (func)
            {
               // The one-row layout for the default's column count.
               case KeyFunction.ModeX1:
                  if (CVM.Options.Enable4ScreenButton)
                  {
                     switch (CVM.Options.DefaultScreenMode)
                     {
                        case ScreenMode.ThreeByOne:
                        case ScreenMode.ThreeByTwo:
                        case ScreenMode.ThreeSplit:
                        case ScreenMode.ThreeSummary:
                           mainform.Function_SwitchTo3x1(false);
                           break;
                        case ScreenMode.FourByOne:
                        case ScreenMode.FourByTwo:
                        case ScreenMode.FourSplit:
                        case ScreenMode.FourSummary:
                           mainform.Function_SwitchTo4x1(false);
                           break;
                        case ScreenMode.FiveByOne:
                        case ScreenMode.FiveByTwo:
                        case ScreenMode.FiveSplit:
                        case ScreenMode.FiveSummary:
                           mainform.Function_SwitchTo5x1(false);
                           break;
                        case ScreenMode.SixByOne:
                        case ScreenMode.SixByTwo:
                        case ScreenMode.SixSplit:
                        case ScreenMode.SixSummary:
                           mainform.Function_SwitchTo6x1(false);
                           break;
                        case ScreenMode.SevenByOne:
                        case ScreenMode.SevenByTwo:
                        case ScreenMode.SevenSplit:
                        case ScreenMode.SevenSummary:
                           mainform.Function_SwitchTo7x1(false);
                           break;
                        case ScreenMode.EightByOne:
                        case ScreenMode.EightByTwo:
                        case ScreenMode.EightSplit:
                        case ScreenMode.EightSummary:
                           mainform.Function_SwitchTo8x1(false);
                           break;
                        case ScreenMode.NineByOne:
                        case ScreenMode.NineByTwo:
                        case ScreenMode.NineSplit:
                        case ScreenMode.NineSummary:
                           mainform.Function_SwitchTo9x1(false);
                           break;
                        case ScreenMode.TenByOne:
                        case ScreenMode.TenByTwo:
                        case ScreenMode.TenSplit:
                        case ScreenMode.TenSummary:
                           mainform.Function_SwitchTo10x1(false);
                           break;
                        default:
                           mainform.Function_SwitchTo5x1(false);
                           break;
                     }
                  }
                  break;

               // The two-row layout for the default's column count.
               case KeyFunction.ModeX2:
                  if (CVM.Options.Enable8ScreenButton)
                  {
                     switch (CVM.Options.DefaultScreenMode)
                     {
                        case ScreenMode.ThreeByOne:
                        case ScreenMode.ThreeByTwo:
                        case ScreenMode.ThreeSplit:
                        case ScreenMode.ThreeSummary:
                           mainform.Function_SwitchTo3x2(false);
                           break;
                        case ScreenMode.FourByOne:
                        case ScreenMode.FourByTwo:
                        case ScreenMode.FourSplit:
                        case ScreenMode.FourSummary:
                           mainform.Function_SwitchTo4x2(false);
                           break;
                        case ScreenMode.FiveByOne:
                        case ScreenMode.FiveByTwo:
                        case ScreenMode.FiveSplit:
                        case ScreenMode.FiveSummary:
                           mainform.Function_SwitchTo5x2(false);
                           break;
                        case ScreenMode.SixByOne:
                        case ScreenMode.SixByTwo:
                        case ScreenMode.SixSplit:
                        case ScreenMode.SixSummary:
                           mainform.Function_SwitchTo6x2(false);
                           break;
                        case ScreenMode.SevenByOne:
                        case ScreenMode.SevenByTwo:
                        case ScreenMode.SevenSplit:
                        case ScreenMode.SevenSummary:
                           mainform.Function_SwitchTo7x2(false);
                           break;
                        case ScreenMode.EightByOne:
                        case ScreenMode.EightByTwo:
                        case ScreenMode.EightSplit:
                        case ScreenMode.EightSummary:
                           mainform.Function_SwitchTo8x2(false);
                           break;
                        case ScreenMode.NineByOne:
                        case ScreenMode.NineByTwo:
                        case ScreenMode.NineSplit:
                        case ScreenMode.NineSummary:
                           mainform.Function_SwitchTo9x2(false);
                           break;
                        case ScreenMode.TenByOne:
                        case ScreenMode.TenByTwo:
                        case ScreenMode.TenSplit:
                        case ScreenMode.TenSummary:
                           mainform.Function_SwitchTo10x2(false);
                           break;
                        default:
                           mainform.Function_SwitchTo5x2(false);
                           break;
                     }
                  }
                  break;

               // The split layout for the default's column count.
               case KeyFunction.ModeSplit:
                  if (CVM.Options.EnableSplitButton)
                  {
                     switch (CVM.Options.DefaultScreenMode)
                     {
                        case ScreenMode.ThreeByOne:
                        case ScreenMode.ThreeByTwo:
                        case ScreenMode.ThreeSplit:
                        case ScreenMode.ThreeSummary:
                           mainform.Function_SwitchTo3Split(false);
                           break;
                        case ScreenMode.FourByOne:
                        case ScreenMode.FourByTwo:
                        case ScreenMode.FourSplit:
                        case ScreenMode.FourSummary:
                           mainform.Function_SwitchTo4Split(false);
                           break;
                        case ScreenMode.FiveByOne:
                        case ScreenMode.FiveByTwo:
                        case ScreenMode.FiveSplit:
                        case ScreenMode.FiveSummary:
                           mainform.Function_SwitchTo5Split(false);
                           break;
                        case ScreenMode.SixByOne:
                        case ScreenMode.SixByTwo:
                        case ScreenMode.SixSplit:
                        case ScreenMode.SixSummary:
                           mainform.Function_SwitchTo6Split(false);
                           break;
                        case ScreenMode.SevenByOne:
                        case ScreenMode.SevenByTwo:
                        case ScreenMode.SevenSplit:
                        case ScreenMode.SevenSummary:
                           mainform.Function_SwitchTo7Split(false);
                           break;
                        case ScreenMode.EightByOne:
                        case ScreenMode.EightByTwo:
                        case ScreenMode.EightSplit:
                        case ScreenMode.EightSummary:
                           mainform.Function_SwitchTo8Split(false);
                           break;
                        case ScreenMode.NineByOne:
                        case ScreenMode.NineByTwo:
                        case ScreenMode.NineSplit:
                        case ScreenMode.NineSummary:
                           mainform.Function_SwitchTo9Split(false);
                           break;
                        case ScreenMode.TenByOne:
                        case ScreenMode.TenByTwo:
                        case ScreenMode.TenSplit:
                        case ScreenMode.TenSummary:
                           mainform.Function_SwitchTo10Split(false);
                           break;
                        default:
                           mainform.Function_SwitchTo5Split(false);
                           break;
                     }
                  }
                  break;

               // The summary layout for the default's column count.
               case KeyFunction.ModeSummary:

                  if (CVM.Options.EnableSummaryButton)
                  {
                     switch (CVM.Options.DefaultScreenMode)
                     {
                        case ScreenMode.ThreeByOne:
                        case ScreenMode.ThreeByTwo:
                        case ScreenMode.ThreeSplit:
                        case ScreenMode.ThreeSummary:
                           mainform.Function_SwitchTo3Summary(false);
                           break;
                        case ScreenMode.FourByOne:
                        case ScreenMode.FourByTwo:
                        case ScreenMode.FourSplit:
                        case ScreenMode.FourSummary:
                           mainform.Function_SwitchTo4Summary(false);
                           break;
                        case ScreenMode.FiveByOne:
                        case ScreenMode.FiveByTwo:
                        case ScreenMode.FiveSplit:
                        case ScreenMode.FiveSummary:
                           mainform.Function_SwitchTo5Summary(false);
                           break;
                        case ScreenMode.SixByOne:
                        case ScreenMode.SixByTwo:
                        case ScreenMode.SixSplit:
                        case ScreenMode.SixSummary:
                           mainform.Function_SwitchTo6Summary(false);
                           break;
                        case ScreenMode.SevenByOne:
                        case ScreenMode.SevenByTwo:
                        case ScreenMode.SevenSplit:
                        case ScreenMode.SevenSummary:
                           mainform.Function_SwitchTo7Summary(false);
                           break;
                        case ScreenMode.EightByOne:
                        case ScreenMode.EightByTwo:
                        case ScreenMode.EightSplit:
                        case ScreenMode.EightSummary:
                           mainform.Function_SwitchTo8Summary(false);
                           break;
                        case ScreenMode.NineByOne:
                        case ScreenMode.NineByTwo:
                        case ScreenMode.NineSplit:
                        case ScreenMode.NineSummary:
                           mainform.Function_SwitchTo9Summary(false);
                           break;
                        case ScreenMode.TenByOne:
                        case ScreenMode.TenByTwo:
                        case ScreenMode.TenSplit:
                        case ScreenMode.TenSummary:
                           mainform.Function_SwitchTo10Summary(false);
                           break;
                        default:
                           mainform.Function_SwitchTo5Summary(false);
                           break;
                     }
                  }
                  break;

               case KeyFunction.ModeNotification:

                  if (CVM.Options.EnableNotification)
                  {
                     mainform.Function_SwitchToNotification(false);
                  }

                  break;

               case KeyFunction.ModeItemView:
                  if (CVM.Options.EnableProduction)
                  {
                     mainform.Function_SwitchToItemView(false);
                  }
                  break;

               // Pressing the OCS key while OCS is showing changes nothing.
               case KeyFunction.ModeOCS:
                  break;

               case KeyFunction.ModeScreenSaver:
                  if (CVM.Options.ScreenSaverEnable)
                  {
                     mainform.Function_SwitchToScreenSaver();
                  }
                  break;

               // Park opens the dashboard from this mode instead of parking an order.
               case KeyFunction.Park:
                  mainform.Function_ShowDashboard();
                  break;

               // Preview, Recall and Restore have no effect in this mode.
               case KeyFunction.Preview:
                  break;

               case KeyFunction.Recall:
                  break;

               case KeyFunction.Restore:
                  break;

               // Debug and CloseApp have no enable option and always run.
               case KeyFunction.Debug:
                  mainform.Function_Debug();
                  break;
               case KeyFunction.CloseApp:
                  mainform.Function_CloseApp();
                  break;

            }
         }
         /// <summary>
         /// Any click opens the on-screen bump box wherever it lands; other mouse functions are
         /// ignored.
         /// </summary>
         public override void MouseHandler(MainForm2 mainform, Point Coordinates, MouseFunction func)
         {
            switch (func)
            {
               case MouseFunction.Click:
                  // use this to open a pop up box to click on to close screen
                  mainform.ShowOnScreenBumpBox();
                  break;
            }            
         }

         #endregion


         /// <summary>
         /// Builds a new bitmap the size of the ad area, cleared to a near-black grey. Up to three
         /// screensaver images from AppPath\ScrnSavr are stretched into equal horizontal bands from
         /// top to bottom. The path array has four slots, and slot 0 is never filled, so slot i,
         /// from 1 to 3, maps to band i.
         /// </summary>
         public void OCSCreateAdvertisingImage()
         {
            // A zero width or height in the ad area makes the Bitmap constructor throw.
            m_AdImage = new Bitmap(m_rect_AdBounds.Width, m_rect_AdBounds.Height);

            string[] strFilespec = new string[4];

            for (int i = 0; i < strFilespec.Length; i++)
            {
               strFilespec[i] = "";
            }

            // get filespecs for three ad images
            string strFilePath = CVM.Options.AppPath + @"\ScrnSavr\";

            for (int i = 0; i < 3; i++)
            {
               if (CVM.Options.ScreenSaverFileNameArray[i] == "")
               {
                  strFilespec[i + 1] = "";
               }
               else
               {
                  strFilespec[i + 1] = strFilePath + CVM.Options.ScreenSaverFileNameArray[i];
               }

               // File.Exists returns false for an empty string as well, so names that are blank or
               // missing both leave the band empty.
               if (!File.Exists(strFilespec[i + 1]))
               {
                  strFilespec[i + 1] = "";
               }
            }

            Graphics g = Graphics.FromImage(m_AdImage);

            Color color = Color.FromArgb(15, 15, 15);
            g.Clear(color);

            int nScreenX = m_AdImage.Width;
            // Integer division gives equal bands. With a height of 600, the bands start at 0, 200
            // and 400. With a height of 601, the bottom pixel row keeps the background colour.
            int nScreenY = m_AdImage.Height / 3;

            for (int i = 1; i < 4; i++)
            {
               if (strFilespec[i] != "")
               {
                  // A Bitmap loaded from a file keeps that file open until it is disposed, so it
                  // is disposed right after drawing.
                  Bitmap image = new Bitmap(strFilespec[i]);

                  Rectangle destRectangle = new Rectangle(0, (i * nScreenY) - nScreenY, nScreenX, nScreenY);
                  Rectangle sourceRectangle = new Rectangle(0, 0, image.Width, image.Height);
                  
                  // The whole source image is scaled into the band, so its aspect ratio is not
                  // kept.
                  g.DrawImage(image, destRectangle, sourceRectangle, GraphicsUnit.Pixel);
                  image.Dispose();                  
               }
            }

            g.Dispose();
         }


         #region Other

         #endregion
      }

      
      #endregion

   }
}
