/*
 * Two screen-mode templates nested inside the main form, both derived from ModeTemplate. The
 * production template repaints the timer box of each visible item, then draws overlays such as the
 * time of day, a closed cook line image, centred action images and a queued message card. It also
 * moves a highlight and a scrolling window through CurrentIndex, so that an item and the modifiers
 * after it stay selected and visible together. The OCS template sizes a text area and an
 * advertising area from options and builds one cached advertising bitmap. It switches to other
 * screen modes on key presses, uses a one-shot timer to trigger a redraw, and opens the on-screen
 * bump box on a click.
 */
using System;
using System.IO;


using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Xml.Serialization;


namespace TORNEREL
{
  /// <summary>
  /// MainForm2.Templates contains the templates for the different CVM modes
  /// and retails set functions for these modes.
  /// </summary>
  public partial class MainForm2 : System.Windows.Forms.Form
  {
    #region ModeProductionTemplate

    public partial class ModeProductionTemplate : ModeTemplate 
    {

      #region Protected Drawing Methods

      /// <summary>
      /// Runs once per repaint pass. It reads the slots of CurrentIndex.Entry from
      /// m_nFirstIndexToDisplay through m_nFirstIndexToDisplay + m_nOrderBoundsLength - 1 and
      /// paints a timer box for each order item, leaving modifiers blank. It then draws the
      /// overlays and calls Refresh. When overrideFlash is true, the plain boxes are drawn even
      /// during the off phase of the flash.
      /// </summary>
      public override void DrawElapsedTime(MainForm2 mainform, bool overrideFlash)
      {
        // The flash phase is read once, so that every box in this pass blinks in step.
        bool FlashOn = mainform.m_bFlash;


        // A single brush serves every entry. Its colour is reassigned for each entry, and it is
        // disposed once after the loop.
        SolidBrush TheBrush =
          new SolidBrush(CVM.Options.Color_FormProd_ItemAreaBackground);
        Color TheFontColor = Color.Black;
        

        for(int i=0; i<m_nOrderBoundsLength; i++)
        {
          int IndexArray = i + m_nFirstIndexToDisplay;

          int OrderPos = CurrentIndex.Entry[IndexArray].OrderPos;
          int StartItem = CurrentIndex.Entry[IndexArray].StartItem;

          // An OrderPos of -1 marks a slot that holds no order, so nothing is drawn there.
          if(OrderPos > -1)
          {
            if(CVM.Orders[OrderPos].RawItemType[StartItem] == itemType.Modifier)
            {
              // Don't show anything if the item is a modifier
            }
            else
            {

              // Outer fill rectangle, used for normal boxes. For a box at X=100 with width 40 and
              // height 20, this gives X=96, width 49 and height 19.
              Rectangle rect1 =
                CurrentIndex.Entry[IndexArray].StatusBoxElapsedTimeRectangle;

              rect1.X -= 4;
              rect1.Width += 9;
              rect1.Height -= 1;


              // Slightly smaller fill rectangle, used for warning and exceeded boxes. The same box
              // gives X=97, width 46 and height 18.
              Rectangle rect2 =
                CurrentIndex.Entry[IndexArray].StatusBoxElapsedTimeRectangle;

              rect2.X -= 3;
              rect2.Width += 6;
              rect2.Height -= 2;

              // Stays zero, and so shows "0:00", when none of the branches below assigns a time.
              // An example is a non-recall item that is neither NotFired nor Fired while firing is
              // enabled.
              TimeSpan TheTime = new TimeSpan();
              bool UseAlternateFillColor = false;

              
              
              
              // The box's own fill colour and black text are the defaults. The timing checks below
              // may override them.
              TheBrush.Color = CurrentIndex.Entry[IndexArray].StatusBoxFillColor;
              TheFontColor = Color.Black;

              // A recalled item shows a fixed duration, bump time minus start time, and never gets
              // warning colours.
              if(CurrentIndex.Entry[IndexArray].Type == OrderType.Recall)
              {
                TheFontColor = Color.Black;
                UseAlternateFillColor = false;

                TheTime = CVM.Orders[OrderPos].RawItemBumpTime[StartItem].Subtract(
                  CVM.Orders[OrderPos].RawItemStartTime[StartItem]);
              }
              else
              {
                // Items not yet fired are coloured by how long they have waited since their start
                // time.
                if(CVM.Orders[OrderPos].RawItemCookStatus[StartItem] == itemCookStatus.NotFired)
                {
                  TimeSpan TimeSoFar = DateTime.Now.Subtract(
                    CVM.Orders[OrderPos].RawItemStartTime[StartItem]);

                  // The thresholds are applied in order, and a later match overwrites an earlier
                  // one. With WarningTime 60 and TargetTime 120, an elapsed time of 130 s first
                  // sets the warning colours and then the exceeded colours. The +1 means a box
                  // changes colour only after the threshold is passed by more than a second. A
                  // threshold of 0 turns its check off.
                  if(CVM.Options.WarningTime > 0 && TimeSoFar.TotalSeconds > CVM.Options.WarningTime+1)
                  {
                    UseAlternateFillColor = true;
                    TheBrush.Color = CVM.Options.Color_StatusBoxWarningFill;
                    TheFontColor = CVM.Options.Color_StatusBoxWarningBorder;
                  }
                  if(CVM.Options.TargetTime > 0 && TimeSoFar.TotalSeconds > CVM.Options.TargetTime+1)
                  {
                    UseAlternateFillColor = true;
                    TheBrush.Color = CVM.Options.Color_StatusBoxExceededFill;
                    TheFontColor = CVM.Options.Color_StatusBoxExceededBorder;
                  }
                  // When the warning threshold is the larger one, the warning colours are
                  // re-applied so that they win over the exceeded colours. With WarningTime 180
                  // and TargetTime 120, 150 s shows exceeded colours but 200 s shows warning
                  // colours.
                  if(CVM.Options.WarningTime > CVM.Options.TargetTime)
                  {
                    if(CVM.Options.WarningTime > 0 && TimeSoFar.TotalSeconds > CVM.Options.WarningTime+1)
                    {
                      UseAlternateFillColor = true;
                      TheBrush.Color = CVM.Options.Color_StatusBoxWarningFill;
                      TheFontColor = CVM.Options.Color_StatusBoxWarningBorder;
                    }
                  }

                  if(CVM.Options.UseItemTiming)
                  {

                    // With item timing on, an unfired item shows its configured cook time in
                    // minutes rather than its elapsed time. The value is parsed with the order
                    // culture, so "2.5" shows as 2:30.
                    TheTime = TimeSpan.FromMinutes(
                      System.Convert.ToDouble(CVM.Orders[OrderPos].RawItemCookTime[StartItem], CVM.OrderCultureInfo));
                  }
                  else
                  {
                    TheTime = TimeSoFar;
                  }
                }


                // This branch also runs when firing is disabled. For a NotFired item in that case,
                // the time and colours set above are overwritten here.
                if((CVM.Orders[OrderPos].RawItemCookStatus[StartItem]
                      == itemCookStatus.Fired) 
                  || 
                     (CVM.Options.Prod_EnableFire == false))
                {
                  if(CVM.Options.UseItemTiming)
                  {
                    // Countdown to start time plus cook time. For a start of 12:00:00, a cook time
                    // of "3" and a current time of 12:04:10, TheTime is -1:10.
                    DateTime FirePlusItemTime = CVM.Orders[OrderPos].RawItemStartTime[StartItem].Add(
                      TimeSpan.FromMinutes(
                      System.Convert.ToDouble(CVM.Orders[OrderPos].RawItemCookTime[StartItem], CVM.OrderCultureInfo)));

                    TheTime = FirePlusItemTime.Subtract(DateTime.Now);

                    // A countdown that has passed zero switches straight to the exceeded colours.
                    // This path has no warning level.
                    if(TheTime < TimeSpan.Zero)
                    {
                      UseAlternateFillColor = true;
                      TheBrush.Color = CVM.Options.Color_StatusBoxExceededFill;
                      TheFontColor = CVM.Options.Color_StatusBoxExceededBorder;
                    }
                    else
                    {
                      UseAlternateFillColor = false;
                    }
                  }
                  else
                  {
                    // Without item timing, fired items use the same elapsed-time threshold order
                    // as unfired items.
                    TimeSpan TimeSoFar = DateTime.Now.Subtract(
                      CVM.Orders[OrderPos].RawItemStartTime[StartItem]);


                    if(CVM.Options.WarningTime > 0 && TimeSoFar.TotalSeconds > CVM.Options.WarningTime + 1)
                    {
                      UseAlternateFillColor = true;
                      TheBrush.Color = CVM.Options.Color_StatusBoxWarningFill;
                      TheFontColor = CVM.Options.Color_StatusBoxWarningBorder;
                    }
                    if(CVM.Options.TargetTime > 0 && TimeSoFar.TotalSeconds > CVM.Options.TargetTime + 1)
                    {
                      UseAlternateFillColor = true;
                      TheBrush.Color = CVM.Options.Color_StatusBoxExceededFill;
                      TheFontColor = CVM.Options.Color_StatusBoxExceededBorder;
                    }
                    if(CVM.Options.WarningTime > CVM.Options.TargetTime)
                    {
                      if(CVM.Options.WarningTime > 0 && TimeSoFar.TotalSeconds > CVM.Options.WarningTime + 1)
                      {
                        UseAlternateFillColor = true;
                        TheBrush.Color = CVM.Options.Color_StatusBoxWarningFill;
                        TheFontColor = CVM.Options.Color_StatusBoxWarningBorder;
                      }
                    }

                    TheTime = TimeSoFar;
                  }


                }
              }



              // Write the time inside the box
              Color TheTimeColor = CVM.Options.Color_StatusBoxText;


              // Minutes are truncated toward zero and the minus signs are stripped, so overdue
              // countdowns show their size only. For -2 min 5 s, this gives "2" and "05", so
              // "2:05". For 90.5 s, it gives "1:30".
              string TextToWriteInBox =
                ((int)TheTime.TotalMinutes).ToString().TrimStart('-') + ":" +
                TheTime.Seconds.ToString().TrimStart('-').PadLeft(2, '0');





              // Warning and exceeded boxes are always filled, and their text appears only in the
              // on phase, so the time blinks over the coloured box.
              if(UseAlternateFillColor)
              {
                mainform.m_Graphics.FillRectangle(TheBrush, rect2);

                if(FlashOn)
                {
                  TheTimeColor = CVM.Options.Color_StatusBoxText;
                  Drawing.DrawText(mainform.m_Graphics, TextToWriteInBox, 
                    mainform.m_ItemFont, TheTimeColor,
                    CurrentIndex.Entry[IndexArray].StatusBoxElapsedTimeRectangle, 
                    Drawing.TextAlignment.MiddleCenter);
                }
              }
              else
              {
                // Normal boxes are filled and labelled only in the on phase, unless the caller
                // forces drawing with overrideFlash.
                if(overrideFlash || FlashOn)
                {
                  mainform.m_Graphics.FillRectangle(TheBrush, rect1);

                  TheTimeColor = CVM.Options.Color_FormProd_MiscText;
                  Drawing.DrawText(mainform.m_Graphics, TextToWriteInBox, 
                    mainform.m_ItemFont, TheTimeColor,
                    CurrentIndex.Entry[IndexArray].StatusBoxElapsedTimeRectangle, 
                    Drawing.TextAlignment.MiddleCenter);

                }
              }
            }
          }
        }

        // The brush is disposed only after every entry has been drawn, because all of them share
        // it.
        TheBrush.Dispose();
        
        // If allowed to show the time of day, show it at top middle of the screen
        if(CVM.Options.ShowTimeOfDay)
          Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics,
            DateTime.Now.ToString("h:mm tt"), mainform.m_MessageFont,
            CVM.Options.Color_TimeOfDay, CVM.Options.Color_FormProd_Background,
            m_rect_TimeOfDay, Drawing.TextAlignment.TopCenter);

        // When a load-balance code other than "00" is set and balancing is suspended, the closed
        // cook line image is drawn along the bottom of the usable area.
        if(CVM.Options.LoadBalance != "00" & CVM.Options.SuspendLoadBalancing)
        {
          // The bottom edge is raised by the command panel's height when the panel is visible.
          int YPoint = mainform.ClientRectangle.Height;

          if(mainform.commandPanel.Visible)
          {
            YPoint -= mainform.commandPanel.Height;
          }



          Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, 
            mainform.ClientRectangle.Width, YPoint);
        }

        if(ParkSelected)
        {
          // Centres the image at 415/800 of the width and 313/600 of the height, multiplying
          // before dividing to keep integer precision. For 1024x768, the centre is (531, 400), and
          // half the bitmap size is then subtracted.
          int xpt = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetParkBitmapSize.Width/2);
          int ypt = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetParkBitmapSize.Height/2);

          if(mainform.commandPanel.IsVisible)
          {
            // With the command panel showing, half the panel height is subtracted inside the
            // 600-based factor. On a 768-pixel screen with an 80-pixel panel, the centre becomes
            // 768*273/600 = 349.
            ypt = (mainform.ClientRectangle.Height *( 313 - mainform.commandPanel.Height / 2) / 600) - (Drawing.Images.GetParkBitmapSize.Height/2);
          }


          Drawing.Images.DrawParkImage(mainform.m_Graphics, xpt, ypt);
        }

        if(ForwardSelected)
        {
          int xpt = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetForwardBitmapSize.Width/2);
          int ypt = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetForwardBitmapSize.Height/2);

          if(mainform.commandPanel.IsVisible)
          {
            ypt = (mainform.ClientRectangle.Height *( 313 - mainform.commandPanel.Height / 2) / 600) - (Drawing.Images.GetForwardBitmapSize.Height/2);
          }

          Drawing.Images.DrawForwardImage(mainform.m_Graphics, xpt, ypt);
        }

        // Either print flag shows the same centred print image.
        if(PrintAndBumpSelectedOrder || PrintSelectedOrder)
        {
          int xpt = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetPrintOrderBitmapSize.Width/2);
          int ypt = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetPrintOrderBitmapSize.Height/2);

          if(mainform.commandPanel.IsVisible)
          {
            ypt = (mainform.ClientRectangle.Height *( 313 - mainform.commandPanel.Height / 2) / 600) - (Drawing.Images.GetPrintOrderBitmapSize.Height/2);
          }

          Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, xpt, ypt);
        }

        // A message card is drawn only while messages are queued.
        if(mainform.m_QCard.Count > 0)
        {
          Drawing.Images.DrawQCard(mainform.m_Graphics, 
            mainform.m_Bitmap.Width, mainform.m_Bitmap.Height,
            mainform.m_QCard.GetMessage());
        }





        // Pushes everything drawn in this pass to the screen.
        mainform.Refresh();

      }



      #endregion Protected Drawing Methods

      #region Protected functions

      /// <summary>
      /// Moves the highlight to the nearest earlier entry that is not a modifier, and then scrolls
      /// so that this entry and the modifiers after it are all visible. If every earlier entry is a
      /// modifier, the highlight does not move.
      /// </summary>
      private void MoveUp(MainForm2 mainform)
      {
        for(int i=m_nHighlightedIndex-1; i >= 0; i--)
        {
          if((CVM.Orders[CurrentIndex.Entry[i].OrderPos].
            ItemType[CurrentIndex.Entry[i].StartItem]) == itemType.Modifier)
          {
            continue;
          }
          else
          {
            m_nHighlightedIndex = i;
            break;
          }
        }



        int ModifierCount = 0;
        // The code treats CurrentIndex.Count as the last valid entry index. It is compared with -1
        // to test for emptiness and used directly as an index elsewhere.
        for(int i=m_nHighlightedIndex+1; i <= CurrentIndex.Count; i++)
        {
          if((CVM.Orders[CurrentIndex.Entry[i].OrderPos].
            ItemType[CurrentIndex.Entry[i].StartItem]) == itemType.Modifier)
          {
            ModifierCount ++;
          }
          else
          {
            break;
          }
        }


        // The highlighted block covers the item plus the modifiers that follow it, so the whole
        // block is kept on screen.
        int HighlightedIndexStart = m_nHighlightedIndex;
        int HighlightedIndexEnd = m_nHighlightedIndex + ModifierCount;

    
		    // Scrolling up aligns the top of the window with the block's start.
		    if(HighlightedIndexStart < m_nFirstIndexToDisplay)
		    {
		      m_nFirstIndexToDisplay = HighlightedIndexStart;
		    }
		    // Scrolling down aligns the window's last slot with the block's end. With 10 slots, a
		    // first index of 5 and a block of 14 to 16, the first index becomes 16 - 9 = 7.
		    if(HighlightedIndexEnd > (m_nFirstIndexToDisplay + m_nOrderBoundsLength -1))
		    {
		      m_nFirstIndexToDisplay = HighlightedIndexEnd - (m_nOrderBoundsLength -1);
		    }




        // The screen is redrawn after the indices change, so that the new highlight and scroll
        // position appear.
        DrawScreen(mainform, false);
        
      }

      /// <summary>
      /// Mirror of MoveUp. It moves the highlight to the next entry that is not a modifier and
      /// scrolls so that its whole block is visible. If no later entry qualifies, the highlight
      /// does not move.
      /// </summary>
      private void MoveDown(MainForm2 mainform)
      {
        for(int i=m_nHighlightedIndex+1; i <= CurrentIndex.Count; i++)
        {
          if((CVM.Orders[CurrentIndex.Entry[i].OrderPos].
            ItemType[CurrentIndex.Entry[i].StartItem]) == itemType.Modifier)
          {
            continue;
          }
          else
          {
            m_nHighlightedIndex = i;
            break;
          }
        }


        int ModifierCount = 0;
        for(int i=m_nHighlightedIndex+1; i <= CurrentIndex.Count; i++)
        {
          if((CVM.Orders[CurrentIndex.Entry[i].OrderPos].
            ItemType[CurrentIndex.Entry[i].StartItem]) == itemType.Modifier)
          {
            ModifierCount ++;
          }
          else
          {
            break;
          }
        }


        int HighlightedIndexStart = m_nHighlightedIndex;
        int HighlightedIndexEnd = m_nHighlightedIndex + ModifierCount;

    
		    if(HighlightedIndexStart < m_nFirstIndexToDisplay)
		    {
		      m_nFirstIndexToDisplay = HighlightedIndexStart;
		    }
		    if(HighlightedIndexEnd > (m_nFirstIndexToDisplay + m_nOrderBoundsLength -1))
		    {
		      m_nFirstIndexToDisplay = HighlightedIndexEnd - (m_nOrderBoundsLength -1);
		    }



        DrawScreen(mainform, false);
        
      }

      /// <summary>
      /// Scrolls one page back. It moves the window start and the highlight by the same number of
      /// slots.
      /// </summary>
      private void PageUp(MainForm2 mainform)
      {
        if(CurrentIndex.Count > -1)
		    {
		      // With 10 slots, a first index of 12 and a highlight of 15 become 2 and 5.
		      m_nFirstIndexToDisplay -= m_nOrderBoundsLength;
          m_nHighlightedIndex -= m_nOrderBoundsLength;

		      // Going before the start snaps both the window and the highlight to the top entry.
		      if(m_nFirstIndexToDisplay < 0)
		      {
		        m_nFirstIndexToDisplay = 0;
            m_nHighlightedIndex = 0;
		      }
          // If the new highlight is a modifier, MoveUp moves it to an earlier non-modifier entry,
          // which also redraws. Otherwise the screen is redrawn directly.
          if((CVM.Orders[CurrentIndex.Entry[m_nHighlightedIndex].OrderPos].
            ItemType[CurrentIndex.Entry[m_nHighlightedIndex].StartItem]) == itemType.Modifier)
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
      /// Scrolls one page forward, keeping the highlight's offset within the window where possible.
      /// </summary>
      private void PageDown(MainForm2 mainform)
      {
        if(CurrentIndex.Count > -1)
		    {

          // Kept so the window can be restored when a full page jump would pass the last entry.
          int BackupFirstIndexToDisplay = m_nFirstIndexToDisplay;
          
		      m_nFirstIndexToDisplay += m_nOrderBoundsLength;
          m_nHighlightedIndex += m_nOrderBoundsLength;

		      // With a last index of 25, 10 slots, a first index of 20 and a highlight of 22, the
		      // jump to 30 is undone. The window stays at 20 and the highlight moves to 25.
		      if(m_nFirstIndexToDisplay > CurrentIndex.Count)
		      {
		        m_nFirstIndexToDisplay = BackupFirstIndexToDisplay;
            m_nHighlightedIndex = CurrentIndex.Count;
		      }
          // The highlight is clamped to the last entry even when the window moved.
          if(m_nHighlightedIndex > CurrentIndex.Count)
          {
            m_nHighlightedIndex = CurrentIndex.Count;
          }


          if((CVM.Orders[CurrentIndex.Entry[m_nHighlightedIndex].OrderPos].
            ItemType[CurrentIndex.Entry[m_nHighlightedIndex].StartItem]) == itemType.Modifier)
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
      /// Resets the window and the highlight to the first entry without checking entry types.
      /// </summary>
      private void Home(MainForm2 mainform)
      {
        m_nFirstIndexToDisplay = 0;
        m_nHighlightedIndex = 0;
        DrawScreen(mainform, false);
      }

      /// <summary>
      /// Shows the final page with the last entry highlighted.
      /// </summary>
      private void End(MainForm2 mainform)
      {
        if(CurrentIndex.Count > -1)  // if statement to not break when called on empty CurrentIndex.
        {
          // Places the last entry in the window's last slot. With a last index of 25 and 10 slots,
          // the window starts at 16. Short lists clamp it to 0.
          m_nFirstIndexToDisplay = CurrentIndex.Count - (m_nOrderBoundsLength - 1);
          if(m_nFirstIndexToDisplay < 0) m_nFirstIndexToDisplay = 0;
          m_nHighlightedIndex = CurrentIndex.Count;
          // A trailing modifier is not a valid highlight, so MoveUp moves to an earlier
          // non-modifier entry.
          if((CVM.Orders[CurrentIndex.Entry[m_nHighlightedIndex].OrderPos].
            ItemType[CurrentIndex.Entry[m_nHighlightedIndex].StartItem]) == itemType.Modifier)
          {
            MoveUp(mainform);
          }
          else
          {
            DrawScreen(mainform, false);
          }
        }
      }

      #endregion Protected models


      #region Public functions

      /// <summary>
      /// The base state is cleared first, and then the scroll and highlight positions are reset to
      /// the top.
      /// </summary>
      public override void ResetData()
      {
        base.ResetData();

        m_nFirstIndexToDisplay = 0;
        m_nHighlightedIndex = 0;

      }

      #endregion Public functions

      #region Public properties

      public override int NumberOfPanels
      {
        get { return m_nOrderBoundsLength; }
      }

      /// <summary>
      /// Every panel is taken to match the first rectangle's size.
      /// </summary>
      public override int PanelHeight
      {
        get { return m_rect_OrderBounds[0].Height; }
      }

      public override int PanelWidth
      {
        get { return m_rect_OrderBounds[0].Width; }
      }

      public override Rectangle[] OrderBounds
      {
        get { return m_rect_OrderBounds; }
      }

      #endregion Public properties
    }

    #endregion ModeProductionTemplate

    #region ModeOCSTemplate

    public partial class ModeOCSTemplate : ModeTemplate 
    {

      #region Private Variables

      /// <summary>
      /// Holds a single rectangle, the order text area, in form bitmap coordinates.
      /// </summary>
      Rectangle[] m_rect_OrderBounds;

      /// <summary>
      /// Area where the cached advertising bitmap is shown.
      /// </summary>
      Rectangle m_rect_AdBounds;
      /// <summary>
      /// Starts as a 1x1 placeholder and is replaced by OCSCreateAdvertisingImage once the form
      /// exists.
      /// </summary>
      private System.Drawing.Image m_AdImage;

      /// <summary>
      /// One-shot timer whose tick redraws the screen.
      /// </summary>
      private System.Windows.Forms.Timer OCSClearScreenTimer;

      /// <summary>
      /// Timer interval in milliseconds, 15 seconds.
      /// </summary>
      private int OCS_TOTAL_TIMEOUT = 15000;


      private int m_n_CurrentTicketNumber = 1;
      private string m_str_LastOrderNumber = "00000";


      /// <summary>
      /// Vertical gradient spanning the whole form bitmap, rebuilt on each resize.
      /// </summary>
      private TextureBrush m_GradientBrush;

      #endregion

      #region Constructor

      /// <summary>
      /// Creates a disabled timer, allocates the bounds array and a placeholder image, then sizes
      /// everything through ReSize. The array must exist before ReSize writes slot 0.
      /// </summary>
      public ModeOCSTemplate() : base()
      {
        this.OCSClearScreenTimer = new System.Windows.Forms.Timer();
        this.OCSClearScreenTimer.Interval = this.OCS_TOTAL_TIMEOUT;
        this.OCSClearScreenTimer.Enabled = false;
        this.OCSClearScreenTimer.Tick += new EventHandler(OCSClearScreenTimer_Tick);

        m_rect_OrderBounds = new Rectangle[1];
        m_AdImage = new Bitmap(1,1);

        m_n_CurrentTicketNumber = 1;
        m_str_LastOrderNumber = "00000";

        this.ReSize();

      }

      /// <summary>
      /// Reloads both areas from options, which are given in 800x600 coordinates, and scales them
      /// to the current bitmap size. It then rebuilds the gradient and the advertising image.
      /// Without a main form, only the unscaled rectangles are set.
      /// </summary>
      public override void ReSize()
      {

        m_rect_OrderBounds[0] = CVM.Options.OCSTextArea;
        m_rect_AdBounds = CVM.Options.OCSAdArea;

        if(CVM.CVMMainForm != null)
        {
          int w = CVM.CVMMainForm.MainFormBitmap.Width;
          int h = CVM.CVMMainForm.MainFormBitmap.Height;

          // No scaling is needed when the bitmap already has the 800x600 layout size.
          if(w != 800 || h != 600)
          {
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrderBounds[0], w, h);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_AdBounds, w, h);
          }

          m_GradientBrush = Drawing.GetGradientTextureBrush(Drawing.GradientDirection.Vertical,
            CVM.Options.Color_FormOCS_Background1, CVM.Options.Color_FormOCS_Background2,
            new Rectangle(0, 0, CVM.CVMMainForm.m_Bitmap.Width, CVM.CVMMainForm.m_Bitmap.Height),
            new Rectangle(0, 0, CVM.CVMMainForm.m_Bitmap.Width, CVM.CVMMainForm.m_Bitmap.Height));
            
          // The advertising image depends on the scaled ad rectangle, so it is rebuilt after the
          // scaling.
          this.OCSCreateAdvertisingImage();
        }
      }

      #endregion Constructor

      #region Protected Event Methods OCS and OCS Morphology

      /// <summary>
      /// Disables itself first, so that each enable causes exactly one redraw.
      /// </summary>
      private void OCSClearScreenTimer_Tick(Object sender, EventArgs e)
      {
        this.OCSClearScreenTimer.Enabled = false;

        DrawScreen(CVM.CVMMainForm);
      }

      #endregion


      #region Public functions

      /// <summary>
      /// Handles keys while this mode is active. Each mode button is ignored unless its option is
      /// enabled. The default screen mode's column count, from three to ten, selects the matching
      /// single-row, double-row, split or summary variant.
      /// </summary>
      public override void KeyPress(MainForm2 mainform, KeyFunction func)
      {
        switch(func)
        {
          #region Mode Buttons

          case KeyFunction.ModeX1:
            if(CVM.Options.Enable4ScreenButton)
            {
              // Every variant of a given column count maps to the same target. Modes not listed
              // fall back to five columns.
              switch(CVM.Options.DefaultScreenMode)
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
          case KeyFunction.ModeX2:
            if(CVM.Options.Enable8ScreenButton)
            {
              switch(CVM.Options.DefaultScreenMode)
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

          case KeyFunction.ModeSplit:
            if(CVM.Options.EnableSplitButton)
            {
              switch(CVM.Options.DefaultScreenMode)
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

          case KeyFunction.ModeSummary:
            if(CVM.Options.EnableSummaryButton)
            {
              switch(CVM.Options.DefaultScreenMode)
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
            if(CVM.Options.EnableNotification)
            {
              mainform.Function_SwitchToNotification(false);
            }
            break;

          case KeyFunction.ModeProduction:
            if(CVM.Options.EnableProduction)
            {
              mainform.Function_SwitchToProduction(false);
            }
            break;
            
          // The OCS mode key is ignored here.
          case KeyFunction.ModeOCS:
            // Nothing to do here.
            break;

          case KeyFunction.ModeScreenSaver:
            if(CVM.Options.ScreenSaverEnable)
            {
              mainform.Function_SwitchToScreenSaver();
            }
            break;

          #endregion Mode Buttons


          #region Function Buttons

          // The Park key opens the dashboard in this mode.
          case KeyFunction.Park:
            mainform.Function_ShowDashboard();
            break;
            
          case KeyFunction.Preview:
            // Nothing to do here.
            break;

          case KeyFunction.Recall:
            // Nothing to do here.
            break;

          case KeyFunction.Restore:
            // Nothing to do here.
            break;

          case KeyFunction.Debug:
            mainform.Function_Debug();
            break;

          case KeyFunction.CloseApp:
            mainform.Function_CloseApp();
            break;

            #endregion Function Buttons
        }
      }

      #endregion Public functions

      #region Public Mouse functions

      /// <summary>
      /// Only a click is handled, and it opens the on-screen bump box wherever it lands. The
      /// coordinates are not used.
      /// </summary>
      public override void MouseHandler(MainForm2 mainform, System.Drawing.Point Coordinates, MouseFunction func)
      {
        switch (func)
        {
          case MouseFunction.Click:
            mainform.ShowOnScreenBumpBox();
            break;
        }
      }

      #endregion Public Mouse functions


      #region Local Public Functions


      /// <summary>
      /// OCSCreateAdvertingImage populates the m_AdImage variable with advertising images to be displayed on the 
      /// Order Confirmation Form.  The prior setup would load the proper image and display it each time
      /// the ad needed to be displayed.  To minimize the amounto f necessary drawing this function will
      /// take pic1 - pic3, and paint all the requested images into the image.  Subsequent calles to draw the
      /// ad will not require any file loading, it will use this image.  This function is called only on resize
      /// or application startup.
      /// </summary>
      public void OCSCreateAdvertisingImage()
      {
        // OCS Ad Image will be used instead of drawing the same image
        // multiple times for ad purposes on the OCS form.  With the
        // current implementation this will result in only one call to
        // draw the same image onto the toplevel form.  on the front end.
        // A complete redraw is required for modes such as printing.
        this.m_AdImage = new Bitmap(m_rect_AdBounds.Width, m_rect_AdBounds.Height);
        // Slot 0 stays empty. Slots 1 to 3 hold the three screen saver files, so that the slot
        // number matches the drawing band.
        string[] AdvertisingImagePath = new string[4];

        for(int i = 0; i <AdvertisingImagePath.Length;i++)
          AdvertisingImagePath[i] = "";
        
        // get the appropriate paths
        string AdvertisingFrontPath = CVM.Options.AppPath + "\\ScrnSavr\\";
        
        // Create a list of all enabled images to be used for the advertising
        for(int i = 0; i < 3; i++)
        {
          // An empty file name leaves its slot empty, and that band is not drawn.
          if(CVM.Options.ScreenSaverFileNameArray[i] == "")
          {
            AdvertisingImagePath[i+1] = "";
          }
          else
          {
            AdvertisingImagePath[i+1] = AdvertisingFrontPath + 
              CVM.Options.ScreenSaverFileNameArray[i];
          }

          // If the Image is enabled, but the path points to nothing, disable it.                                  
          if(!File.Exists(AdvertisingImagePath[i+1]))
          {
            // File.Exists returns false for an empty path as well, so this also covers slots that
            // were never named.
            AdvertisingImagePath[i+1] = "";
          }
        }

        // The ad area must have positive width and height, because the Bitmap created above
        // rejects a zero size.
        Graphics gr = Graphics.FromImage(m_AdImage);
        // Every band starts with this dark fill, which shows wherever no image is drawn.
        Color transparent = Color.FromArgb(15, 15, 15);
        gr.Clear(transparent);
        int ImageWidth = m_AdImage.Width;
        // The area is split into three equal horizontal bands, with height rounded down.
        int ImageHeight = m_AdImage.Height / 3;
        // Slot i is drawn into band i - 1. For a 300-pixel area, slot 1 starts at y=0, slot 2 at
        // y=100 and slot 3 at y=200.
        for(int i=1; i<4; i++)
        {
          if(AdvertisingImagePath[i] != "")
          {
            // No exception is caught here, so a file that exists but cannot be read as an image
            // makes the Bitmap constructor throw out of this method.
            Bitmap ImageToDisplay = new Bitmap(AdvertisingImagePath[i]);
            // Each image is stretched to the full width and one band's height, whatever its own
            // aspect ratio.
            System.Drawing.Rectangle RectangleToDrawIn = 
              new Rectangle(0, ( i * ImageHeight ) - ImageHeight, 
              ImageWidth, ImageHeight );                              
            System.Drawing.Rectangle RectangleToDrawFrom = 
              new Rectangle(0, 0, ImageToDisplay.Width, ImageToDisplay.Height);
            gr.DrawImage(ImageToDisplay, RectangleToDrawIn, RectangleToDrawFrom,
              GraphicsUnit.Pixel);    
            // Each source bitmap is disposed as soon as it is copied, which also releases its hold
            // on the file.
            ImageToDisplay.Dispose();
          }
        }
        
        // Only the Graphics object is disposed. The finished bitmap stays in m_AdImage for later
        // drawing.
        gr.Dispose();
      }
      #endregion Functions

    }

    #endregion ModeOCSTemplate

  } // End MainForm2
}
