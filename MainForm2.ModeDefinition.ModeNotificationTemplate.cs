/*
 * Lays out a two-column screen of thirty order slots at a base size of 800x600 and maps key and
 * mouse input on that screen to actions on the main form. ReSize builds the header strips, a
 * dividing line, an orders-waiting box, a staffing box and the slots, then rescales them when the
 * main form bitmap has another size. KeyPress bumps one of the first twenty entries of
 * CurrentIndex, switches to a layout chosen from CVM.Options.DefaultScreenMode, or runs a main
 * form command. MouseHandler finds the slot under the pointer and uses its index as the
 * CurrentIndex entry index, so the slot order and the entry order must stay aligned.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TORNEREL
{
  public partial class MainForm2 : System.Windows.Forms.Form
  {
    public partial class ModeNotificationTemplate : ModeTemplate
    {
      /// <summary>
      /// Layout rectangles in form coordinates. Only ReSize writes them; their starting values
      /// describe an 800x600 form.
      /// </summary>
      Rectangle m_rect_MonitorName; 
      Rectangle m_rect_TimeOfDay; 
      Rectangle m_rect_AvgOrderTime;
      Rectangle m_rect_VertLine1;
      Rectangle m_rect_OrdersWaiting;
      /// <summary>
      /// Holds thirty order slots: indexes 0 to 14 form the left column and 15 to 29 the right.
      /// Slot i is read as CurrentIndex.Entry[i] in MouseHandler, and the array length is the page
      /// size for Preview and Recall.
      /// </summary>
      Rectangle[] m_rect_OrderBounds;
      Rectangle m_rect_StaffingLevel;

      public ModeNotificationTemplate()
      {
        // Fills every rectangle before first use. Without this call m_rect_OrderBounds stays null
        // and the first MouseHandler call would fail on its Length.
        ReSize();
      }

      /// <summary>
      /// Rebuilds every rectangle from the fixed 800x600 values on each call before scaling.
      /// Scaling therefore always starts from base values, so repeated calls do not compound.
      /// </summary>
      public override void ReSize()
      {
        m_rect_MonitorName = new Rectangle(30, 0, 400, 28); 
        // Starts with zero width and height, so at the base size this rectangle covers no area.
        m_rect_TimeOfDay = new Rectangle(415, 0, 0, 0);
        m_rect_AvgOrderTime = new Rectangle(400, 0, 395, 28);
        // A 3-pixel-wide strip at x 414 to 416 that runs from y 27 to the bottom edge at 600. It
        // separates the left slot column, which ends at x 411, from the right column, which starts
        // at x 419.
        m_rect_VertLine1 = new Rectangle(414, 27, 3, 573); 
        m_rect_OrdersWaiting = new Rectangle(0, 550, 31, 50);
        m_rect_StaffingLevel = new Rectangle(0, 0, 28, 25);
        m_rect_OrderBounds = new Rectangle[30];
        // Left column: the top of slot i is 29 + i*38, and each slot is 35 high, leaving a 3-pixel
        // gap. For example, slot 14 has its top at 29 + 532 = 561 and its bottom at 596, inside
        // the 600-pixel height.
        for(int i = 0; i < 15; i++)
        {
          m_rect_OrderBounds[i] = new Rectangle(35, 29 + (i * 38), 377, 35);
        }
        // Right column: it uses the same vertical spacing, restarted from j - 15, so slot 15 lines
        // up with slot 0 and slot 29 with slot 14.
        for(int j = 15; j < 30; j++)
        {
          m_rect_OrderBounds[j] = new Rectangle(419, 29 + ((j - 15) * 38), 377, 35);
        }

        // These base sizes stay in force when there is no main form; in that case the rectangles
        // keep their unscaled values.
        int Original_FormWidth = 800;
        int Original_FormHeight = 600;

        if (CVM.CVMMainForm != null)
        {
          Original_FormWidth = CVM.CVMMainForm.MainFormBitmap.Width;
          Original_FormHeight = CVM.CVMMainForm.MainFormBitmap.Height;

          // Skips scaling when the bitmap already matches the 800x600 base size the values were
          // written for.
          if (Original_FormWidth != 800 || Original_FormHeight != 600)
          {
            // Each field is passed by ref so that ScaleRectangle can replace it in place, using
            // the bitmap width and height as the target size.
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_MonitorName, Original_FormWidth, Original_FormHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_TimeOfDay, Original_FormWidth, Original_FormHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_AvgOrderTime, Original_FormWidth, Original_FormHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_VertLine1, Original_FormWidth, Original_FormHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrdersWaiting, Original_FormWidth, Original_FormHeight);
            CVM.CVMMainForm.ScaleRectangle(ref m_rect_StaffingLevel, Original_FormWidth, Original_FormHeight);
            // Scales all thirty slots, including the right column that mouse hit tests rely on.
            for (int j = 0; j < 30; j++)
            {
              CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrderBounds[j], Original_FormWidth, Original_FormHeight);
            }
          }
        }

      }
      /// <summary>
      /// Translates a key function into a main form action. Functions with no case, or with an
      /// empty case, do nothing while this screen is active.
      /// </summary>
      public override void KeyPress(MainForm2 mainform, KeyFunction func)
      {
        switch (func)
        {
          // Bump keys 1 to 20 map to CurrentIndex.Entry[0] to [19]. For example, Bump16 bumps
          // entry 15, the first slot of the right column. Slots 20 to 29 cannot be bumped from the
          // keyboard.
          case KeyFunction.Bump1:
            mainform.Function_BumpOrder(CurrentIndex.Entry[0]);
            break;    
          case KeyFunction.Bump2:
            mainform.Function_BumpOrder(CurrentIndex.Entry[1]);
            break;    
          case KeyFunction.Bump3:
            mainform.Function_BumpOrder(CurrentIndex.Entry[2]);
            break;    
          case KeyFunction.Bump4:
            mainform.Function_BumpOrder(CurrentIndex.Entry[3]);
            break;    
          case KeyFunction.Bump5:
            mainform.Function_BumpOrder(CurrentIndex.Entry[4]);
            break;    
          case KeyFunction.Bump6:
            mainform.Function_BumpOrder(CurrentIndex.Entry[5]);
            break;    
          case KeyFunction.Bump7:
            mainform.Function_BumpOrder(CurrentIndex.Entry[6]);
            break;    
          case KeyFunction.Bump8:
            mainform.Function_BumpOrder(CurrentIndex.Entry[7]);
            break;    
          case KeyFunction.Bump9:
            mainform.Function_BumpOrder(CurrentIndex.Entry[8]);
            break;    
          case KeyFunction.Bump10:
            mainform.Function_BumpOrder(CurrentIndex.Entry[9]);
            break;    
          case KeyFunction.Bump11:
            mainform.Function_BumpOrder(CurrentIndex.Entry[10]);
            break;    
          case KeyFunction.Bump12:
            mainform.Function_BumpOrder(CurrentIndex.Entry[11]);
            break;    
          case KeyFunction.Bump13:
            mainform.Function_BumpOrder(CurrentIndex.Entry[12]);
            break;    
          case KeyFunction.Bump14:
            mainform.Function_BumpOrder(CurrentIndex.Entry[13]);
            break;    
          case KeyFunction.Bump15:
            mainform.Function_BumpOrder(CurrentIndex.Entry[14]);
            break;    
          case KeyFunction.Bump16:
            mainform.Function_BumpOrder(CurrentIndex.Entry[15]);
            break;    
          case KeyFunction.Bump17:
            mainform.Function_BumpOrder(CurrentIndex.Entry[16]);
            break;    
          case KeyFunction.Bump18:
            mainform.Function_BumpOrder(CurrentIndex.Entry[17]);
            break;    
          case KeyFunction.Bump19:
            mainform.Function_BumpOrder(CurrentIndex.Entry[18]);
            break;    
          case KeyFunction.Bump20:
            mainform.Function_BumpOrder(CurrentIndex.Entry[19]);
            break;    
          // Acts only when Enable4ScreenButton is set. It picks the x1 layout whose count matches
          // the group of the default mode; for example, a default of SixSplit leads to
          // Function_SwitchTo6x1. Any default mode not listed falls back to five.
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
          // Gated by Enable8ScreenButton. It uses the same grouping as ModeX1 but picks the x2
          // layout; for example, a default of TenSummary leads to Function_SwitchTo10x2. Unlisted
          // defaults fall back to 5x2.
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
          // Gated by EnableSplitButton. The count comes from the default mode group as above, so a
          // default of ThreeByTwo leads to Function_SwitchTo3Split. Unlisted defaults use the five
          // split.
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
          // Gated by EnableSummaryButton. The count comes from the default mode group, so a
          // default of EightByOne leads to Function_SwitchTo8Summary. Unlisted defaults use the
          // five summary.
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
            //nothing to do;
            break;
          // The item view is reached only when EnableProduction is set; otherwise the key is
          // ignored.
          case KeyFunction.ModeItemView:
            if(CVM.Options.EnableProduction)
            {
              mainform.Function_SwitchToItemView(false);
            }
            break;
          case KeyFunction.ModeOCS:
            if(CVM.Options.EnableOCS)
            {
              mainform.Function_SwitchToOCS(false);
            }
            break;
          // Switches to the screen saver only when ScreenSaverEnable is set, and unlike the other
          // switches it takes no argument.
          case KeyFunction.ModeScreenSaver:
            if (CVM.Options.ScreenSaverEnable)
            {
              mainform.Function_SwitchToScreenSaver();
            }
            break;
          // What the Park key does depends on CVM.Options.ParkFunction. When parking is disabled,
          // the key shows the dashboard. Park and ParkUnPark both call Function_Park. Any ParkFunc
          // value not listed does nothing.
          case KeyFunction.Park:
            switch(CVM.Options.ParkFunction)
            {
              case ParkFunc.Disable:
                mainform.Function_ShowDashboard();
                break;
              case ParkFunc.Park:
              case ParkFunc.ParkUnPark:
                mainform.Function_Park();
                break;
              case ParkFunc.Recipe:
                mainform.Function_Recipe();
                break;
              case ParkFunc.ForwardOrder:
                mainform.Function_Forward();
                break;
              case ParkFunc.PrintAndBumpOrder:
                mainform.Function_PrintAndBumpOrderManually();
                break;
              case ParkFunc.PrintOrder:
                mainform.Function_PrintOrder();
                break;
              
            }
            break;
          // Steps one order by default. With ByPage it steps m_rect_OrderBounds.Length, which is
          // 30, the number of slots on this screen.
          case KeyFunction.Preview:
            int preview_num = 1;
            if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
            {
              preview_num = m_rect_OrderBounds.Length;
            }
            mainform.Function_Preview(preview_num);
            break;
          // Uses the same step rule as Preview: 1, or 30 when PreviewRecallFunction is ByPage.
          case KeyFunction.Recall:
            int recall_num = 1;
            if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage) 
            {
              recall_num = m_rect_OrderBounds.Length;
            }
            mainform.Function_Recall(recall_num);
            break;
          case KeyFunction.Restore:
            mainform.Function_Restore();
            break;      
          case KeyFunction.Debug:
            mainform.Function_Debug();
            break;
          case KeyFunction.CloseApp:
            mainform.Function_CloseApp();
            break;
          // The direct layout keys, RequestRecipe and the navigation keys are matched on purpose
          // so that they do nothing on this screen.
          case KeyFunction.Mode3x1:
            break;    
          case KeyFunction.Mode4x1:
            break;    
          case KeyFunction.Mode5x1:
            break;    
          case KeyFunction.Mode6x1:
            break;    
          case KeyFunction.Mode7x1:
            break;    
          case KeyFunction.Mode8x1:
            break;    
          case KeyFunction.Mode9x1:
            break;    
          case KeyFunction.Mode10x1:
            break;    
          case KeyFunction.Mode3x2:
            break;    
          case KeyFunction.Mode4x2:
            break;    
          case KeyFunction.Mode5x2:
            break;    
          case KeyFunction.Mode6x2:
            break;    
          case KeyFunction.Mode7x2:
            break;    
          case KeyFunction.Mode8x2:
            break;    
          case KeyFunction.Mode9x2:
            break;    
          case KeyFunction.Mode10x2:
            break;    
          case KeyFunction.RequestRecipe:
            break;
          case KeyFunction.Home:
            break;    
          case KeyFunction.End:
            break;    
          case KeyFunction.PageUp:
            break;    
          case KeyFunction.PageDown:
            break;    
          case KeyFunction.Up:
            break;    
          case KeyFunction.Down:
            break;    
          case KeyFunction.Left:
            break;    
          case KeyFunction.Right:
            break;    
        }
      }
      /// <summary>
      /// Hit-tests the pointer against the order slots. Touch_Enable chooses between a mouse path,
      /// where a double click bumps, and a touch path, which only highlights.
      /// </summary>
      public override void MouseHandler(MainForm2 mainform, Point Coordinates, MouseFunction func)
      {
        if (!CVM.Options.Touch_Enable)
        {

          // Linear search in which the first slot containing the point wins. The entry stays -1
          // when the point lies outside every slot, for example on the dividing line or in the
          // header.
          int entry = -1;
          for (int i = 0; i < m_rect_OrderBounds.Length; i++)
          {
            if (m_rect_OrderBounds[i].Contains(Coordinates))
            {
              entry = i;
              break;
            }
          }
          // The slot must be hit and its entry must hold an order (OrderPos > -1). The &&
          // short-circuit means Entry[-1] is never read when nothing was hit.
          if (entry > -1 && CurrentIndex.Entry[entry].OrderPos > -1)
          {
            switch (func)
            {
              // A single click highlights the order, and a double click on the same slot bumps it.
              case MouseFunction.Click:
                mainform.Function_HighlightOrder(CurrentIndex.Entry[entry]);
                break;    
              case MouseFunction.DoubleClick:
                mainform.Function_BumpOrder(CurrentIndex.Entry[entry]);
                break;      
            }
          }
          else
          {
            // A click on an empty slot or outside the slots opens the on-screen bump box; a double
            // click there does nothing.
            switch (func)
            {
              case MouseFunction.Click:
                mainform.ShowOnScreenBumpBox();
                break;
            }
          }
        }
        else
        {
          // Touch path: the same first-match hit test over all thirty slots.
          int entry = -1;
          for (int i = 0; i < m_rect_OrderBounds.Length; i++)
          {
            if (m_rect_OrderBounds[i].Contains(Coordinates))
            {
              entry = i;
              break;
            }
          }
          // An order is acted on only when its slot is hit and holds an order. Touches anywhere
          // else are ignored, and the bump box is not shown on this path.
          if (entry > -1 && CurrentIndex.Entry[entry].OrderPos > -1)
          {
            switch (func)
            {
              // Both click kinds only highlight, so touch input on this screen never bumps an
              // order directly.
              case MouseFunction.Click:
              case MouseFunction.DoubleClick:
                mainform.Function_HighlightOrder(CurrentIndex.Entry[entry]);
                break;
            }
          }
        }
      }
    }
  }
}
