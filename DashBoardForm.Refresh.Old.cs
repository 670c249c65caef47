/*
 * Reapplies the dashboard's position, colours, fonts and captions from CVM.Options to
 * DashBoardForm and to every control on its panels. The method works in a fixed order. It first
 * places the window, either pinned to the origin or centred over MainForm. It then fills the
 * c_Dash palette fields, mostly from fixed colours and partly from the three option colours. Next
 * it builds the fonts and the background bitmap, which read those fields. Finally it walks each
 * panel in turn, handing the palette, fonts, option captions and option flags to the controls, so
 * the palette and font fields must be set before any control block reads them.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace TORNEREL
{
	public partial class DashBoardForm : Form
	{
		/// <summary>
		/// Every assignment below is absolute, so running the method again simply reapplies the
		/// current option values. The control blocks read the c_Dash palette fields and the m_Font
		/// fields rather than the option colours. The exception is the custom Panel8 labels. A new
		/// colour block therefore belongs after the palette assignments, or it picks up values left
		/// from an earlier call or the field defaults.
		/// </summary>
		public void DashBoardForm_Refresh()
		{
			// The window is pinned to the screen origin only when the CVM screen bounds are
			// exactly 800 by 600; any other size, even 800 by 601, takes the centring branch. The
			// single & evaluates both comparisons, but on two bools it gives the same result as
			// &&.
			if (CVM.CVMScreenBounds.Width == 800 & CVM.CVMScreenBounds.Height == 600)  
			{ 
				// In the 800 by 600 case the window goes to 0,0 wherever MainForm sits, and the
				// scaled centring is skipped entirely.
				this.Left=0; 
				this.Top=0;
			}
			else
			{
				// The target centre is the point 415,313 of an 800 by 600 layout, scaled to
				// MainForm's current client size; half the dashboard width is subtracted to turn
				// that centre into a left edge. Multiplying before dividing keeps integer
				// precision. For example, with a 1024-wide client, 1024 * 415 = 424960 and 424960
				// / 800 = 531 (truncated from 531.2), so a 600-wide dashboard gets Left =
				// Location.X + 531 - 300 = Location.X + 231. The offset is added to Location, the
				// window's outer corner, while the scale uses the client size.
				this.Left = MainForm.Location.X + (MainForm.ClientRectangle.Width * 415 / 800) - this.Width/2;
				// The same scaling applies vertically. With a 768-high client, 768 * 313 = 240384
				// and 240384 / 600 = 400 (truncated from 400.64), so a 500-high dashboard gets Top
				// = Location.Y + 400 - 250 = Location.Y + 150. A small MainForm or a tall
				// dashboard can make this negative, which the checks below handle.
				this.Top = MainForm.Location.Y + (MainForm.ClientRectangle.Height * 313 / 600) - this.Height/2;
			}

            // Only the left and top edges are clamped, so the window never starts at a negative
            // coordinate. Nothing limits the right or bottom edge, so a dashboard wider or taller
            // than the space past its computed corner still extends beyond it. In the pinned
            // branch both checks have no effect, because the values are already 0.
            if (this.Left < 0) 
            { 
                this.Left = 0; 
            }
            if (this.Top < 0)
            {
                this.Top = 0;
            }

			// _with1 is a local alias for CVM.Options. Every caption, colour, flag and font name
			// below is read through it, and the ShowDashMonitor reset writes through it.
			var _with1 = CVM.Options;
			
			// The palette fields are the single source the control blocks draw from. Only
			// Background1, Background2 and Text come from options; borders and the panel,
			// panel-button and panel-in-panel colours are fixed. Changing the option colours
			// therefore recolours the window background, the menu buttons and the text, but not
			// the grey panel bodies.
			c_DashGradient1 = _with1.Color_Dash_Background1;
			c_DashGradient2 = _with1.Color_Dash_Background2;
			// Menu buttons reuse the window's two background colours, so they blend into the form
			// gradient and only the black border sets them apart.
			c_DashButtonGradient1 = _with1.Color_Dash_Background1;
			c_DashButtonGradient2 = _with1.Color_Dash_Background2;
			c_DashButtonBorder = Color.Black;
			c_DashButtonText = _with1.Color_Dash_Text;
			// Control buttons such as Close, Print, Reset, Defaults and Volume pair the option's
			// first background colour with fixed Gray. They stay distinct from the menu buttons
			// whatever the option colours are.
			c_DashControlButtonGradient1 = _with1.Color_Dash_Background1;
			c_DashControlButtonGradient2 = Color.Gray;
			c_DashControlButtonBorder = Color.Black;
			c_DashControlButtonText = _with1.Color_Dash_Text;
			// The menu strip always runs between Black and DimGray with a Silver border, whatever
			// the options say.
			c_DashMenuPanelGradient1 = Color.Black;
			c_DashMenuPanelGradient2 = Color.DimGray;
			c_DashMenuPanelBorder = Color.Silver;
			// Both ends of the panel gradient are Gray, so each feature panel body is drawn as
			// flat grey with a white border.
			c_DashPanelsGradient1 = Color.Gray;
			c_DashPanelsGradient2 = Color.Gray;
			c_DashPanelsBorder = Color.White;
			c_DashPanelsText = _with1.Color_Dash_Text;
			// Buttons inside the feature panels use a fixed DimGray and Silver pair; only their
			// text colour follows options.
			c_DashPanelButtonsGradient1 = Color.DimGray;
			c_DashPanelButtonsGradient2 = Color.Silver;
			c_DashPanelButtonsBorder = Color.DimGray;
			c_DashPanelButtonsText = _with1.Color_Dash_Text;
			// Both panel-in-panel gradient ends are Silver. In this method these colours are
			// applied only to FontPanel_Buttons, which is therefore drawn flat.
			c_DashPanelInPanelGradient1 = Color.Silver;
			c_DashPanelInPanelGradient2 = Color.Silver;
			c_DashPanelInPanelBorder = Color.White;
			c_DashPanelInPanelText = _with1.Color_Dash_Text;

			
			// The bitmap is built after the palette, so it uses the current Background1 and
			// Background2. It is sized to ClientRectangle as it stands now, so a later resize
			// leaves it at the old size until this method runs again.
			this.m_GradientBitmap = Drawing.GetGradientBitmap(Drawing.GradientDirection.Vertical, this.c_DashGradient1, this.c_DashGradient2, this.ClientRectangle);			
			// Each call creates new Font objects from the option FontName, so a changed face takes
			// effect on the next refresh. The sizes and styles are fixed, and each field is
			// overwritten with the new instance.
			this.m_Font8Reg = new Font(_with1.FontName, 8F, FontStyle.Regular);
			this.m_Font10Bold = new Font(_with1.FontName, 10F, FontStyle.Bold);
			this.m_Font12Reg = new Font(_with1.FontName, 12F, FontStyle.Regular);
			this.m_Font12Bold = new Font(_with1.FontName, 12F, FontStyle.Bold);
			this.m_Font16Bold = new Font(_with1.FontName, 16F, FontStyle.Bold);
			this.m_Font26Bold = new Font(_with1.FontName, 26F, FontStyle.Bold);

			// The report text box always uses Courier New, whatever FontName is set to. Because
			// Courier New is monospaced, every character of the report takes the same width.
			this.m_FontForReportTextBox = new Font("Courier New", 10f, FontStyle.Regular);
			
			this.Text = _with1.Caption_Dashboard_Label;
			// The form's Font becomes the ambient font for child controls that do not set their
			// own. Most controls below set their own font explicitly anyway.
			this.Font = this.m_Font10Bold;

			if (!this.Visible)//if dashboard window is closed, never show the dash monitor panel
			{
				_with1.ShowDashMonitor = false;
			}

            // This repeats the Visible test above. Nothing in this method changes Visible, so the
            // two blocks are either both taken or both skipped. When the form is hidden, the
            // displayed panel and report are reset to the option defaults. While it is visible, a
            // refresh keeps whatever panel and report are currently open.
            if (!this.Visible)
			{				
				this.m_CurrentlyDisplayedPanel = _with1.DefaultDashboardPanel;
				this.m_CurrentlyDisplayedReport = _with1.DefaultDashboardReport;
			}
			
			// Gradient pairs are applied reversed on the strip and on the panels: BackColor takes
			// the second colour and BackColor2 the first. Here that gives DimGray and Black.
			MainMenu_Panel.BackColor = this.c_DashMenuPanelGradient2;
			MainMenu_Panel.BackColor2 = this.c_DashMenuPanelGradient1;
			MainMenu_Panel.BorderColor = this.c_DashMenuPanelBorder;

			// Each menu button takes its _Upper caption as Text and its _Lower caption as Text2,
			// both in 10pt bold. Enabled follows the matching EnableDash flag, so a switched-off
			// feature keeps its button on screen but it cannot be pressed. Buttons 1 to 8 pair
			// with the report, redirection, screen mode, font, order, bump box, option and Panel8
			// flags in that order.
			MainMenu_Button1.Text = _with1.Caption_DashMenu_Button1_Upper;
			MainMenu_Button1.Text2 = _with1.Caption_DashMenu_Button1_Lower;
			MainMenu_Button1.Font = this.m_Font10Bold;
			MainMenu_Button1.Font2 = this.m_Font10Bold;
			MainMenu_Button1.Enabled = _with1.EnableDash_ReportPanel;
			// The normal colours are Gradient2 then Gradient1, and the pushed colours are the same
			// pair swapped, so pressing a button reverses its gradient. Every button block in this
			// method follows this swap with its own palette.
			MainMenu_Button1.BackColor = this.c_DashButtonGradient2;
			MainMenu_Button1.BackColor2 = this.c_DashButtonGradient1;
			MainMenu_Button1.PushedColor = this.c_DashButtonGradient1;
			MainMenu_Button1.PushedColor2 = this.c_DashButtonGradient2;
			MainMenu_Button1.BorderColor = this.c_DashButtonBorder;
			MainMenu_Button1.ForeColor = this.c_DashButtonText;
			MainMenu_Button1.ForeColor2 = this.c_DashButtonText;
			MainMenu_Button2.Text = _with1.Caption_DashMenu_Button2_Upper;
			MainMenu_Button2.Text2 = _with1.Caption_DashMenu_Button2_Lower;
			MainMenu_Button2.Font = this.m_Font10Bold;
			MainMenu_Button2.Font2 = this.m_Font10Bold;
			MainMenu_Button2.Enabled = _with1.EnableDash_ReDirectionPanel;
			MainMenu_Button2.BackColor = this.c_DashButtonGradient2;
			MainMenu_Button2.BackColor2 = this.c_DashButtonGradient1;
			MainMenu_Button2.PushedColor = this.c_DashButtonGradient1;
			MainMenu_Button2.PushedColor2 = this.c_DashButtonGradient2;
			MainMenu_Button2.BorderColor = this.c_DashButtonBorder;
			MainMenu_Button2.ForeColor = this.c_DashButtonText;
			MainMenu_Button2.ForeColor2 = this.c_DashButtonText;
			MainMenu_Button3.Text = _with1.Caption_DashMenu_Button3_Upper;
			MainMenu_Button3.Text2 = _with1.Caption_DashMenu_Button3_Lower;
			MainMenu_Button3.Font = this.m_Font10Bold;
			MainMenu_Button3.Font2 = this.m_Font10Bold;
			MainMenu_Button3.Enabled = _with1.EnableDash_ScreenModePanel;
			MainMenu_Button3.BackColor = this.c_DashButtonGradient2;
			MainMenu_Button3.BackColor2 = this.c_DashButtonGradient1;
			MainMenu_Button3.PushedColor = this.c_DashButtonGradient1;
            MainMenu_Button3.PushedColor2 = this.c_DashButtonGradient2;
            MainMenu_Button3.BorderColor = this.c_DashButtonBorder;
            MainMenu_Button3.ForeColor = this.c_DashButtonText;
            MainMenu_Button3.ForeColor2 = this.c_DashButtonText;
			MainMenu_Button4.Text = _with1.Caption_DashMenu_Button4_Upper;
			MainMenu_Button4.Text2 = _with1.Caption_DashMenu_Button4_Lower;
			MainMenu_Button4.Font = this.m_Font10Bold;
			MainMenu_Button4.Font2 = this.m_Font10Bold;
			MainMenu_Button4.Enabled = _with1.EnableDash_FontPanel;
			MainMenu_Button4.BackColor = this.c_DashButtonGradient2;
			MainMenu_Button4.BackColor2 = this.c_DashButtonGradient1;
			MainMenu_Button4.PushedColor = this.c_DashButtonGradient1;
			MainMenu_Button4.PushedColor2 = this.c_DashButtonGradient2;
			MainMenu_Button4.BorderColor = this.c_DashButtonBorder;
			MainMenu_Button4.ForeColor = this.c_DashButtonText;
			MainMenu_Button4.ForeColor2 = this.c_DashButtonText;
			MainMenu_Button5.Text = _with1.Caption_DashMenu_Button5_Upper;
			MainMenu_Button5.Text2 = _with1.Caption_DashMenu_Button5_Lower;
			MainMenu_Button5.Font = this.m_Font10Bold;
			MainMenu_Button5.Font2 = this.m_Font10Bold;
			MainMenu_Button5.Enabled = _with1.EnableDash_OrderPanel;
			MainMenu_Button5.BackColor = this.c_DashButtonGradient2;
			MainMenu_Button5.BackColor2 = this.c_DashButtonGradient1;
			MainMenu_Button5.PushedColor = this.c_DashButtonGradient1;
			MainMenu_Button5.PushedColor2 = this.c_DashButtonGradient2;
			MainMenu_Button5.BorderColor = this.c_DashButtonBorder;
			MainMenu_Button5.ForeColor = this.c_DashButtonText;
			MainMenu_Button5.ForeColor2 = this.c_DashButtonText;
			MainMenu_Button6.Text = _with1.Caption_DashMenu_Button6_Upper;
			MainMenu_Button6.Text2 = _with1.Caption_DashMenu_Button6_Lower;
			MainMenu_Button6.Font = this.m_Font10Bold;
			MainMenu_Button6.Font2 = this.m_Font10Bold;
			MainMenu_Button6.Enabled = _with1.EnableDash_BumpBoxPanel;
			MainMenu_Button6.BackColor = this.c_DashButtonGradient2;
			MainMenu_Button6.BackColor2 = this.c_DashButtonGradient1;
			MainMenu_Button6.PushedColor = this.c_DashButtonGradient1;
			MainMenu_Button6.PushedColor2 = this.c_DashButtonGradient2;
			MainMenu_Button6.BorderColor = this.c_DashButtonBorder;
			MainMenu_Button6.ForeColor = this.c_DashButtonText;
			MainMenu_Button6.ForeColor2 = this.c_DashButtonText;
			MainMenu_Button7.Text = _with1.Caption_DashMenu_Button7_Upper;
			MainMenu_Button7.Text2 = _with1.Caption_DashMenu_Button7_Lower;
			MainMenu_Button7.Font = this.m_Font10Bold;
			MainMenu_Button7.Font2 = this.m_Font10Bold;
			MainMenu_Button7.Enabled = _with1.EnableDash_OptionPanel;
			MainMenu_Button7.BackColor = this.c_DashButtonGradient2;
			MainMenu_Button7.BackColor2 = this.c_DashButtonGradient1;
			MainMenu_Button7.PushedColor = this.c_DashButtonGradient1;
			MainMenu_Button7.PushedColor2 = this.c_DashButtonGradient2;
			MainMenu_Button7.BorderColor = this.c_DashButtonBorder;
			MainMenu_Button7.ForeColor = this.c_DashButtonText;
			MainMenu_Button7.ForeColor2 = this.c_DashButtonText;
			MainMenu_Button8.Text = _with1.Caption_DashMenu_Button8_Upper;
			MainMenu_Button8.Text2 = _with1.Caption_DashMenu_Button8_Lower;
			MainMenu_Button8.Font = this.m_Font10Bold;
			MainMenu_Button8.Font2 = this.m_Font10Bold;
			// Button 8's Enabled comes from EnableDash_Panel8 even when the checks below change
			// its visibility or replace its captions.
			MainMenu_Button8.Enabled = _with1.EnableDash_Panel8;
			MainMenu_Button8.BackColor = this.c_DashButtonGradient2;
			MainMenu_Button8.BackColor2 = this.c_DashButtonGradient1;
			MainMenu_Button8.PushedColor = this.c_DashButtonGradient1;
			MainMenu_Button8.PushedColor2 = this.c_DashButtonGradient2;
			MainMenu_Button8.BorderColor = this.c_DashButtonBorder;
			MainMenu_Button8.ForeColor = this.c_DashButtonText;
			MainMenu_Button8.ForeColor2 = this.c_DashButtonText;

		    // Button 8 is hidden for the Generic001 POS type. When neither this check nor the
		    // custom flag below applies, its Visible property is not touched and keeps its
		    // previous value.
		    if (CVM.PosType == posType.Generic001) 
            { 
                MainMenu_Button8.Visible = false; 
            }
			// This custom block runs after both the option captions and the Generic001 check, so
			// it overrides them. Button 8 is shown, and its two caption lines are replaced with
			// fixed literals instead of option text.
			if (Custom.Custom_DaldaRixSports)
			{ 
				MainMenu_Button8.Visible = true;
				MainMenu_Button8.Text = "8 - Moyen";
				MainMenu_Button8.Text2 = "     a zero";
            }			
			
			// The calibrate button uses the same menu-button colours and two-line caption pattern
			// as the eight feature buttons.
			MainMenu_ButtonCalibrateTouch.Text = _with1.Caption_DashMenu_ButtonCalibrateTouch_Upper;
			MainMenu_ButtonCalibrateTouch.Text2 = _with1.Caption_DashMenu_ButtonCalibrateTouch_Lower;
			MainMenu_ButtonCalibrateTouch.Font = this.m_Font10Bold;
			MainMenu_ButtonCalibrateTouch.Font2 = this.m_Font10Bold;			
			// Calibration is controlled through Visible rather than Enabled, so when it is
			// switched off the button disappears instead of staying in the menu inactive.
			MainMenu_ButtonCalibrateTouch.Visible = _with1.EnableCalibration;
			MainMenu_ButtonCalibrateTouch.BackColor = this.c_DashButtonGradient2;
			MainMenu_ButtonCalibrateTouch.BackColor2 = this.c_DashButtonGradient1;
			MainMenu_ButtonCalibrateTouch.PushedColor = this.c_DashButtonGradient1;
			MainMenu_ButtonCalibrateTouch.PushedColor2 = this.c_DashButtonGradient2;
			MainMenu_ButtonCalibrateTouch.BorderColor = this.c_DashButtonBorder;
			MainMenu_ButtonCalibrateTouch.ForeColor = this.c_DashButtonText;
			MainMenu_ButtonCalibrateTouch.ForeColor2 = this.c_DashButtonText;
			// The menu Close button uses the control-button palette, which sets it apart from the
			// feature buttons above it.
			MainMenu_ButtonClose.Text = _with1.Caption_DashMenu_Close_Upper;
			MainMenu_ButtonClose.Text2 = _with1.Caption_DashMenu_Close_Lower;
			MainMenu_ButtonClose.Font = this.m_Font10Bold;
			MainMenu_ButtonClose.Font2 = this.m_Font10Bold;
			MainMenu_ButtonClose.BackColor = this.c_DashControlButtonGradient2;
			MainMenu_ButtonClose.BackColor2 = this.c_DashControlButtonGradient1;
			MainMenu_ButtonClose.PushedColor = this.c_DashControlButtonGradient1;
			MainMenu_ButtonClose.PushedColor2 = this.c_DashControlButtonGradient2;
			MainMenu_ButtonClose.BorderColor = this.c_DashControlButtonBorder;
			MainMenu_ButtonClose.ForeColor = this.c_DashControlButtonText;
			MainMenu_ButtonClose.ForeColor2 = this.c_DashControlButtonText;
			// Each feature panel repeats one pattern: a 16pt bold title in the panel text colour,
			// the flat grey body with a white border, then its buttons. The report panel adds
			// eight selection buttons in the panel-button palette, plus Print and Close in the
			// control-button palette.
			this.ReportPanel_Label.Text = _with1.Caption_DashReport_Report_Label;
			this.ReportPanel_Label.Font = this.m_Font16Bold;
			this.ReportPanel_Label.ForeColor = this.c_DashPanelsText;
			ReportPanel.BackColor = this.c_DashPanelsGradient2;
			ReportPanel.BackColor2 = this.c_DashPanelsGradient1;
			ReportPanel.BorderColor = this.c_DashPanelsBorder;
			// The report selection buttons take both caption lines from options and the fixed
			// DimGray and Silver pair. Only their text colour changes with the options.
			ReportPanel_Button1.Text = _with1.Caption_DashReport_Button1_Upper;
			ReportPanel_Button1.Text2 = _with1.Caption_DashReport_Button1_Lower;
			ReportPanel_Button1.Font = this.m_Font10Bold;
			ReportPanel_Button1.Font2 = this.m_Font10Bold;
			ReportPanel_Button1.BackColor = this.c_DashPanelButtonsGradient2;
			ReportPanel_Button1.BackColor2 = this.c_DashPanelButtonsGradient1;
			ReportPanel_Button1.PushedColor = this.c_DashPanelButtonsGradient1;
			ReportPanel_Button1.PushedColor2 = this.c_DashPanelButtonsGradient2;
			ReportPanel_Button1.BorderColor = this.c_DashPanelButtonsBorder;
			ReportPanel_Button1.ForeColor = this.c_DashPanelButtonsText;
			ReportPanel_Button1.ForeColor2 = this.c_DashPanelButtonsText;
			ReportPanel_Button2.Text = _with1.Caption_DashReport_Button2_Upper;
			ReportPanel_Button2.Text2 = _with1.Caption_DashReport_Button2_Lower;
			ReportPanel_Button2.Font = this.m_Font10Bold;
			ReportPanel_Button2.Font2 = this.m_Font10Bold;
			ReportPanel_Button2.BackColor = this.c_DashPanelButtonsGradient2;
			ReportPanel_Button2.BackColor2 = this.c_DashPanelButtonsGradient1;
			ReportPanel_Button2.PushedColor = this.c_DashPanelButtonsGradient1;
			ReportPanel_Button2.PushedColor2 = this.c_DashPanelButtonsGradient2;
			ReportPanel_Button2.BorderColor = this.c_DashPanelButtonsBorder;
			ReportPanel_Button2.ForeColor = this.c_DashPanelButtonsText;
			ReportPanel_Button2.ForeColor2 = this.c_DashPanelButtonsText;
			ReportPanel_Button3.Text = _with1.Caption_DashReport_Button3_Upper;
			ReportPanel_Button3.Text2 = _with1.Caption_DashReport_Button3_Lower;
			ReportPanel_Button3.Font = this.m_Font10Bold;
			ReportPanel_Button3.Font2 = this.m_Font10Bold;
			ReportPanel_Button3.BackColor = this.c_DashPanelButtonsGradient2;
			ReportPanel_Button3.BackColor2 = this.c_DashPanelButtonsGradient1;
			ReportPanel_Button3.PushedColor = this.c_DashPanelButtonsGradient1;
			ReportPanel_Button3.PushedColor2 = this.c_DashPanelButtonsGradient2;
			ReportPanel_Button3.BorderColor = this.c_DashPanelButtonsBorder;
			ReportPanel_Button3.ForeColor = this.c_DashPanelButtonsText;
			ReportPanel_Button3.ForeColor2 = this.c_DashPanelButtonsText;
			ReportPanel_Button4.Text = _with1.Caption_DashReport_Button4_Upper;
			ReportPanel_Button4.Text2 = _with1.Caption_DashReport_Button4_Lower;
			ReportPanel_Button4.Font = this.m_Font10Bold;
			ReportPanel_Button4.Font2 = this.m_Font10Bold;
			ReportPanel_Button4.BackColor = this.c_DashPanelButtonsGradient2;
			ReportPanel_Button4.BackColor2 = this.c_DashPanelButtonsGradient1;
			ReportPanel_Button4.PushedColor = this.c_DashPanelButtonsGradient1;
			ReportPanel_Button4.PushedColor2 = this.c_DashPanelButtonsGradient2;
			ReportPanel_Button4.BorderColor = this.c_DashPanelButtonsBorder;
			ReportPanel_Button4.ForeColor = this.c_DashPanelButtonsText;
			ReportPanel_Button4.ForeColor2 = this.c_DashPanelButtonsText;
			ReportPanel_Button5.Text = _with1.Caption_DashReport_Button5_Upper;
			ReportPanel_Button5.Text2 = _with1.Caption_DashReport_Button5_Lower;
			ReportPanel_Button5.Font = this.m_Font10Bold;
			ReportPanel_Button5.Font2 = this.m_Font10Bold;
			ReportPanel_Button5.BackColor = this.c_DashPanelButtonsGradient2;
			ReportPanel_Button5.BackColor2 = this.c_DashPanelButtonsGradient1;
			ReportPanel_Button5.PushedColor = this.c_DashPanelButtonsGradient1;
			ReportPanel_Button5.PushedColor2 = this.c_DashPanelButtonsGradient2;
			ReportPanel_Button5.BorderColor = this.c_DashPanelButtonsBorder;
			ReportPanel_Button5.ForeColor = this.c_DashPanelButtonsText;
			ReportPanel_Button5.ForeColor2 = this.c_DashPanelButtonsText;
			ReportPanel_Button6.Text = _with1.Caption_DashReport_Button6_Upper;
			ReportPanel_Button6.Text2 = _with1.Caption_DashReport_Button6_Lower;
			ReportPanel_Button6.Font = this.m_Font10Bold;
			ReportPanel_Button6.Font2 = this.m_Font10Bold;
			ReportPanel_Button6.BackColor = this.c_DashPanelButtonsGradient2;
			ReportPanel_Button6.BackColor2 = this.c_DashPanelButtonsGradient1;
			ReportPanel_Button6.PushedColor = this.c_DashPanelButtonsGradient1;
			ReportPanel_Button6.PushedColor2 = this.c_DashPanelButtonsGradient2;
			ReportPanel_Button6.BorderColor = this.c_DashPanelButtonsBorder;
			ReportPanel_Button6.ForeColor = this.c_DashPanelButtonsText;
			ReportPanel_Button6.ForeColor2 = this.c_DashPanelButtonsText;
			ReportPanel_Button7.Text = _with1.Caption_DashReport_Button7_Upper;
			ReportPanel_Button7.Text2 = _with1.Caption_DashReport_Button7_Lower;
			ReportPanel_Button7.Font = this.m_Font10Bold;
			ReportPanel_Button7.Font2 = this.m_Font10Bold;
			ReportPanel_Button7.BackColor = this.c_DashPanelButtonsGradient2;
			ReportPanel_Button7.BackColor2 = this.c_DashPanelButtonsGradient1;
			ReportPanel_Button7.PushedColor = this.c_DashPanelButtonsGradient1;
			ReportPanel_Button7.PushedColor2 = this.c_DashPanelButtonsGradient2;
			ReportPanel_Button7.BorderColor = this.c_DashPanelButtonsBorder;
			ReportPanel_Button7.ForeColor = this.c_DashPanelButtonsText;
			ReportPanel_Button7.ForeColor2 = this.c_DashPanelButtonsText;
			ReportPanel_Button8.Text = _with1.Caption_DashReport_Button8_Upper;
			ReportPanel_Button8.Text2 = _with1.Caption_DashReport_Button8_Lower;
			ReportPanel_Button8.Font = this.m_Font10Bold;
			ReportPanel_Button8.Font2 = this.m_Font10Bold;
			ReportPanel_Button8.BackColor = this.c_DashPanelButtonsGradient2;
			ReportPanel_Button8.BackColor2 = this.c_DashPanelButtonsGradient1;
			ReportPanel_Button8.PushedColor = this.c_DashPanelButtonsGradient1;
			ReportPanel_Button8.PushedColor2 = this.c_DashPanelButtonsGradient2;
			ReportPanel_Button8.BorderColor = this.c_DashPanelButtonsBorder;
			ReportPanel_Button8.ForeColor = this.c_DashPanelButtonsText;
			ReportPanel_Button8.ForeColor2 = this.c_DashPanelButtonsText;
			// Print and Close use the control-button palette, matching the menu Close button.
			ReportPanel_ButtonPrint.Text = _with1.Caption_DashReport_Print_Upper;
			ReportPanel_ButtonPrint.Text2 = _with1.Caption_DashReport_Print_Lower;
			ReportPanel_ButtonPrint.Font = this.m_Font10Bold;
			ReportPanel_ButtonPrint.Font2 = this.m_Font10Bold;
			ReportPanel_ButtonPrint.BackColor = this.c_DashControlButtonGradient2;
			ReportPanel_ButtonPrint.BackColor2 = this.c_DashControlButtonGradient1;
			ReportPanel_ButtonPrint.PushedColor = this.c_DashControlButtonGradient1;
			ReportPanel_ButtonPrint.PushedColor2 = this.c_DashControlButtonGradient2;
			ReportPanel_ButtonPrint.BorderColor = this.c_DashControlButtonBorder;
			ReportPanel_ButtonPrint.ForeColor = this.c_DashControlButtonText;
			ReportPanel_ButtonPrint.ForeColor2 = this.c_DashControlButtonText;
			ReportPanel_ButtonClose.Text = _with1.Caption_DashReport_Close_Upper;
			ReportPanel_ButtonClose.Text2 = _with1.Caption_DashReport_Close_Lower;
			ReportPanel_ButtonClose.Font = this.m_Font10Bold;
			ReportPanel_ButtonClose.Font2 = this.m_Font10Bold;
			ReportPanel_ButtonClose.BackColor = this.c_DashControlButtonGradient2;
			ReportPanel_ButtonClose.BackColor2 = this.c_DashControlButtonGradient1;
			ReportPanel_ButtonClose.PushedColor = this.c_DashControlButtonGradient1;
			ReportPanel_ButtonClose.PushedColor2 = this.c_DashControlButtonGradient2;
			ReportPanel_ButtonClose.BorderColor = this.c_DashControlButtonBorder;
			ReportPanel_ButtonClose.ForeColor = this.c_DashControlButtonText;
			ReportPanel_ButtonClose.ForeColor2 = this.c_DashControlButtonText;
			// The report text box gets the fixed monospaced font built earlier rather than one
			// from the option FontName.
			ReportPanel_TextBox.Font = this.m_FontForReportTextBox;
			// The redirection panel repeats the panel pattern. Its own controls are the Volume,
			// Close and Reset buttons, all in the control-button palette.
			this.ReDirPanel_Label.Text = _with1.Caption_DashReDir_Label;
			this.ReDirPanel_Label.Font = this.m_Font16Bold;
			this.ReDirPanel_Label.ForeColor = this.c_DashPanelsText;
			ReDirPanel.BackColor = this.c_DashPanelsGradient2;
			ReDirPanel.BackColor2 = this.c_DashPanelsGradient1;
			ReDirPanel.BorderColor = this.c_DashPanelsBorder;
			// The volume caption reflects m_bTempLowVolume as it stands during this call, choosing
			// between the low and high captions; the second line is always the change caption. If
			// the flag changes later, the caption is updated only the next time this method runs.
			if (this.m_bTempLowVolume) { 
                ReDirPanel_ButtonVolume.Text = _with1.Caption_DashReDir_VolumeLow; 
            } 
            else { 
                ReDirPanel_ButtonVolume.Text = _with1.Caption_DashReDir_VolumeHigh; 
            }
			ReDirPanel_ButtonVolume.Text2 = _with1.Caption_DashReDir_VolumeChange;
			ReDirPanel_ButtonVolume.Font = this.m_Font10Bold;
			ReDirPanel_ButtonVolume.Font2 = this.m_Font10Bold;
			ReDirPanel_ButtonVolume.BackColor = this.c_DashControlButtonGradient2;
			ReDirPanel_ButtonVolume.BackColor2 = this.c_DashControlButtonGradient1;
			ReDirPanel_ButtonVolume.PushedColor = this.c_DashControlButtonGradient1;
			ReDirPanel_ButtonVolume.PushedColor2 = this.c_DashControlButtonGradient2;
			ReDirPanel_ButtonVolume.BorderColor = this.c_DashControlButtonBorder;
			ReDirPanel_ButtonVolume.ForeColor = this.c_DashControlButtonText;
			ReDirPanel_ButtonVolume.ForeColor2 = this.c_DashControlButtonText;
			ReDirPanel_ButtonClose.Text = _with1.Caption_DashReDir_Close_Upper;
			ReDirPanel_ButtonClose.Text2 = _with1.Caption_DashReDir_Close_Lower;
			ReDirPanel_ButtonClose.Font = this.m_Font10Bold;
			ReDirPanel_ButtonClose.Font2 = this.m_Font10Bold;
			ReDirPanel_ButtonClose.BackColor = this.c_DashControlButtonGradient2;
			ReDirPanel_ButtonClose.BackColor2 = this.c_DashControlButtonGradient1;
			ReDirPanel_ButtonClose.PushedColor = this.c_DashControlButtonGradient1;
			ReDirPanel_ButtonClose.PushedColor2 = this.c_DashControlButtonGradient2;
			ReDirPanel_ButtonClose.BorderColor = this.c_DashControlButtonBorder;
			ReDirPanel_ButtonClose.ForeColor = this.c_DashControlButtonText;
			ReDirPanel_ButtonClose.ForeColor2 = this.c_DashControlButtonText;
			ReDirPanel_ButtonReset.Text = _with1.Caption_DashReDir_Reset_Upper;
			ReDirPanel_ButtonReset.Text2 = _with1.Caption_DashReDir_Reset_Lower;
			ReDirPanel_ButtonReset.Font = this.m_Font10Bold;
			ReDirPanel_ButtonReset.Font2 = this.m_Font10Bold;
			ReDirPanel_ButtonReset.BackColor = this.c_DashControlButtonGradient2;
			ReDirPanel_ButtonReset.BackColor2 = this.c_DashControlButtonGradient1;
			ReDirPanel_ButtonReset.PushedColor = this.c_DashControlButtonGradient1;
            ReDirPanel_ButtonReset.PushedColor2 = this.c_DashControlButtonGradient2;
            ReDirPanel_ButtonReset.BorderColor = this.c_DashControlButtonBorder;
            ReDirPanel_ButtonReset.ForeColor = this.c_DashControlButtonText;
            ReDirPanel_ButtonReset.ForeColor2 = this.c_DashControlButtonText;
			// The monitor label on the new-destination panel takes its text from a ReDir caption,
			// and both labels on that panel use the 16pt bold font. Here the panel gets only
			// BackColor; BackColor2 and BorderColor are not assigned in this method.
			NewDestPanel_MonLabel.Text = _with1.Caption_DashReDir_MonitorText;
			NewDestPanel_MonLabel.Font = this.m_Font16Bold;
			NewDestPanel_Label.Text = _with1.Caption_DashNewDest_Label;
			NewDestPanel_Label.Font = this.m_Font16Bold;
			NewDestPanel_Label.ForeColor = this.c_DashPanelsText;
			NewDestPanel.BackColor = this.c_DashPanelsGradient2;
			NewDestPanel_MonLabel.ForeColor = this.c_DashPanelsText;
			// The new-destination Close button follows the same palette, font and two-line caption
			// pattern as the other Close buttons.
			NewDestPanel_ButtonClose.Text = _with1.Caption_DashNewDest_Close_Upper;
			NewDestPanel_ButtonClose.Text2 = _with1.Caption_DashNewDest_Close_Lower;
			NewDestPanel_ButtonClose.Font = this.m_Font10Bold;
			NewDestPanel_ButtonClose.Font2 = this.m_Font10Bold;
			NewDestPanel_ButtonClose.BackColor = this.c_DashControlButtonGradient2;
			NewDestPanel_ButtonClose.BackColor2 = this.c_DashControlButtonGradient1;
			NewDestPanel_ButtonClose.PushedColor = this.c_DashControlButtonGradient1;
			NewDestPanel_ButtonClose.PushedColor2 = this.c_DashControlButtonGradient2;
			NewDestPanel_ButtonClose.BorderColor = this.c_DashControlButtonBorder;
			NewDestPanel_ButtonClose.ForeColor = this.c_DashControlButtonText;
			NewDestPanel_ButtonClose.ForeColor2 = this.c_DashControlButtonText;
			// The mode panel holds only its title, instructions and Close button in this method.
			this.ModePanel_Label.Text = _with1.Caption_DashMode_Label;
			this.ModePanel_Label.Font = this.m_Font16Bold;
			this.ModePanel_Label.ForeColor = this.c_DashPanelsText;
			ModePanel.BackColor = this.c_DashPanelsGradient2;
			ModePanel.BackColor2 = this.c_DashPanelsGradient1;
			ModePanel.BorderColor = this.c_DashPanelsBorder;
			ModePanel_ButtonClose.Text = _with1.Caption_DashMode_Close_Upper;
			ModePanel_ButtonClose.Text2 = _with1.Caption_DashMode_Close_Lower;
			ModePanel_ButtonClose.Font = this.m_Font10Bold;
			ModePanel_ButtonClose.Font2 = this.m_Font10Bold;
			ModePanel_ButtonClose.BackColor = this.c_DashControlButtonGradient2;
			ModePanel_ButtonClose.BackColor2 = this.c_DashControlButtonGradient1;
			ModePanel_ButtonClose.PushedColor = this.c_DashControlButtonGradient1;
			ModePanel_ButtonClose.PushedColor2 = this.c_DashControlButtonGradient2;
			ModePanel_ButtonClose.BorderColor = this.c_DashControlButtonBorder;
			ModePanel_ButtonClose.ForeColor = this.c_DashControlButtonText;
			ModePanel_ButtonClose.ForeColor2 = this.c_DashControlButtonText;
			// The instructions label is the only control this method gives the 8pt regular font.
			this.ModePanel_Label_Instructions.Text = _with1.Caption_DashMode_Instructions;
			this.ModePanel_Label_Instructions.Font = this.m_Font8Reg;
			this.ModePanel_Label_Instructions.ForeColor = this.c_DashPanelsText;
			// The font panel nests FontPanel_Buttons inside the grey panel. That inner group uses
			// the flat Silver panel-in-panel colours, so the adjustment buttons sit on a lighter
			// area.
			this.FontPanel_Label.Text = _with1.Caption_DashFont_Label;
			this.FontPanel_Label.Font = this.m_Font16Bold;
			this.FontPanel_Label.ForeColor = this.c_DashPanelsText;
			FontPanel.BackColor = this.c_DashPanelsGradient2;
			FontPanel.BackColor2 = this.c_DashPanelsGradient1;
			FontPanel.BorderColor = this.c_DashPanelsBorder;
			FontPanel_Buttons.BackColor = this.c_DashPanelInPanelGradient2;
			FontPanel_Buttons.BackColor2 = this.c_DashPanelInPanelGradient1;
			FontPanel_Buttons.BorderColor = this.c_DashPanelInPanelBorder;
			// The eight adjustment buttons each get a single Text caption from options and no
			// Text2, and they use the panel-button palette.
			Button_ItemSizeUp.Text = _with1.Caption_DashFont_ItemSizeUp;
			Button_ItemSizeUp.Font = this.m_Font10Bold;
			Button_ItemSizeUp.Font2 = this.m_Font10Bold;
			Button_ItemSizeUp.BackColor = this.c_DashPanelButtonsGradient2;
			Button_ItemSizeUp.BackColor2 = this.c_DashPanelButtonsGradient1;
			Button_ItemSizeUp.PushedColor = this.c_DashPanelButtonsGradient1;
			Button_ItemSizeUp.PushedColor2 = this.c_DashPanelButtonsGradient2;
			Button_ItemSizeUp.BorderColor = this.c_DashPanelButtonsBorder;
			Button_ItemSizeUp.ForeColor = this.c_DashPanelButtonsText;
			Button_ItemSizeUp.ForeColor2 = this.c_DashPanelButtonsText;
			Button_ItemSizeDown.Text = _with1.Caption_DashFont_ItemSizeDown;
			Button_ItemSizeDown.Font = this.m_Font10Bold;
			Button_ItemSizeDown.Font2 = this.m_Font10Bold;
			Button_ItemSizeDown.BackColor = this.c_DashPanelButtonsGradient2;
			Button_ItemSizeDown.BackColor2 = this.c_DashPanelButtonsGradient1;
			Button_ItemSizeDown.PushedColor = this.c_DashPanelButtonsGradient1;
			Button_ItemSizeDown.PushedColor2 = this.c_DashPanelButtonsGradient2;
			Button_ItemSizeDown.BorderColor = this.c_DashPanelButtonsBorder;
			Button_ItemSizeDown.ForeColor = this.c_DashPanelButtonsText;
			Button_ItemSizeDown.ForeColor2 = this.c_DashPanelButtonsText;
			Button_SBSizeUp.Text = _with1.Caption_DashFont_StatusBoxSizeUp;
			Button_SBSizeUp.Font = this.m_Font10Bold;
			Button_SBSizeUp.Font2 = this.m_Font10Bold;
			Button_SBSizeUp.BackColor = this.c_DashPanelButtonsGradient2;
			Button_SBSizeUp.BackColor2 = this.c_DashPanelButtonsGradient1;
			Button_SBSizeUp.PushedColor = this.c_DashPanelButtonsGradient1;
			Button_SBSizeUp.PushedColor2 = this.c_DashPanelButtonsGradient2;
			Button_SBSizeUp.BorderColor = this.c_DashPanelButtonsBorder;
			Button_SBSizeUp.ForeColor = this.c_DashPanelButtonsText;
            Button_SBSizeUp.ForeColor2 = this.c_DashPanelButtonsText;
			Button_SBSizeDown.Text = _with1.Caption_DashFont_StatusBoxSizeDown;
			Button_SBSizeDown.Font = this.m_Font10Bold;
			Button_SBSizeDown.Font2 = this.m_Font10Bold;
			Button_SBSizeDown.BackColor = this.c_DashPanelButtonsGradient2;
			Button_SBSizeDown.BackColor2 = this.c_DashPanelButtonsGradient1;
			Button_SBSizeDown.PushedColor = this.c_DashPanelButtonsGradient1;
			Button_SBSizeDown.PushedColor2 = this.c_DashPanelButtonsGradient2;
			Button_SBSizeDown.BorderColor = this.c_DashPanelButtonsBorder;
			Button_SBSizeDown.ForeColor = this.c_DashPanelButtonsText;
			Button_SBSizeDown.ForeColor2 = this.c_DashPanelButtonsText;
			Button_StyleUp.Text = _with1.Caption_DashFont_FontStyleUp;
			Button_StyleUp.Font = this.m_Font10Bold;
			Button_StyleUp.Font2 = this.m_Font10Bold;
			Button_StyleUp.BackColor = this.c_DashPanelButtonsGradient2;
			Button_StyleUp.BackColor2 = this.c_DashPanelButtonsGradient1;
			Button_StyleUp.PushedColor = this.c_DashPanelButtonsGradient1;
			Button_StyleUp.PushedColor2 = this.c_DashPanelButtonsGradient2;
			Button_StyleUp.BorderColor = this.c_DashPanelButtonsBorder;
			Button_StyleUp.ForeColor = this.c_DashPanelButtonsText;
			Button_StyleUp.ForeColor2 = this.c_DashPanelButtonsText;
			Button_StyleDown.Text = _with1.Caption_DashFont_FontStyleDown;
			Button_StyleDown.Font = this.m_Font10Bold;
			Button_StyleDown.Font2 = this.m_Font10Bold;
			Button_StyleDown.BackColor = this.c_DashPanelButtonsGradient2;
			Button_StyleDown.BackColor2 = this.c_DashPanelButtonsGradient1;
			Button_StyleDown.PushedColor = this.c_DashPanelButtonsGradient1;
			Button_StyleDown.PushedColor2 = this.c_DashPanelButtonsGradient2;
			Button_StyleDown.BorderColor = this.c_DashPanelButtonsBorder;
			Button_StyleDown.ForeColor = this.c_DashPanelButtonsText;
			Button_StyleDown.ForeColor2 = this.c_DashPanelButtonsText;
			Button_FontUp.Text = _with1.Caption_DashFont_FontUp;
			Button_FontUp.Font = this.m_Font10Bold;
			Button_FontUp.Font2 = this.m_Font10Bold;
			Button_FontUp.BackColor = this.c_DashPanelButtonsGradient2;
			Button_FontUp.BackColor2 = this.c_DashPanelButtonsGradient1;
			Button_FontUp.PushedColor = this.c_DashPanelButtonsGradient1;
			Button_FontUp.PushedColor2 = this.c_DashPanelButtonsGradient2;
			Button_FontUp.BorderColor = this.c_DashPanelButtonsBorder;
			Button_FontUp.ForeColor = this.c_DashPanelButtonsText;
			Button_FontUp.ForeColor2 = this.c_DashPanelButtonsText;
			Button_FontDown.Text = _with1.Caption_DashFont_FontDown;
			Button_FontDown.Font = this.m_Font10Bold;
			Button_FontDown.Font = this.m_Font10Bold;
			Button_FontDown.BackColor = this.c_DashPanelButtonsGradient2;
			Button_FontDown.BackColor2 = this.c_DashPanelButtonsGradient1;
			Button_FontDown.PushedColor = this.c_DashPanelButtonsGradient1;
			Button_FontDown.PushedColor2 = this.c_DashPanelButtonsGradient2;
			Button_FontDown.BorderColor = this.c_DashPanelButtonsBorder;
			Button_FontDown.ForeColor = this.c_DashPanelButtonsText;
			Button_FontDown.ForeColor2 = this.c_DashPanelButtonsText;
			// Caption labels use 12pt bold. The value labels beside them get only a font and
			// colour here, never Text, so whatever they show is left unchanged by a refresh. The
			// size values use the large 26pt bold font, while the style and font-name values stay
			// at 12pt bold.
			Label_ItemSize.Text = _with1.Caption_DashFont_LabelItemSize;
			Label_ItemSize.Font = this.m_Font12Bold;
			Label_ItemSize.ForeColor = this.c_DashPanelsText;
			Label_ItemSizeValue.Font = this.m_Font26Bold;
			Label_ItemSizeValue.ForeColor = this.c_DashPanelsText;
			Label_SBSize.Text = _with1.Caption_DashFont_LabelStatusBoxSize;
			Label_SBSize.Font = this.m_Font12Bold;
			Label_SBSize.ForeColor = this.c_DashPanelsText;
			Label_SBSizeValue.Font = this.m_Font26Bold;
			Label_SBSizeValue.ForeColor = this.c_DashPanelsText;
			Label_Style.Text = _with1.Caption_DashFont_LabelFontStyle;
			Label_Style.Font = this.m_Font12Bold;
			Label_Style.ForeColor = this.c_DashPanelsText;
			Label_StyleValue.Font = this.m_Font12Bold;
			Label_StyleValue.ForeColor = this.c_DashPanelsText;
			Label_Font.Text = _with1.Caption_DashFont_LabelFont;
			Label_Font.Font = this.m_Font12Bold;
			Label_Font.ForeColor = this.c_DashPanelsText;
			Label_FontValue.Font = this.m_Font12Bold;
			Label_FontValue.ForeColor = this.c_DashPanelsText;
			// Close and Defaults on the font panel use the control-button palette and two-line
			// captions, like the other panels' action buttons.
			FontPanel_ButtonClose.Text = _with1.Caption_DashFont_Close_Upper;
			FontPanel_ButtonClose.Text2 = _with1.Caption_DashFont_Close_Lower;
			FontPanel_ButtonClose.Font = this.m_Font10Bold;
			FontPanel_ButtonClose.Font2 = this.m_Font10Bold;
			FontPanel_ButtonClose.BackColor = this.c_DashControlButtonGradient2;
			FontPanel_ButtonClose.BackColor2 = this.c_DashControlButtonGradient1;
			FontPanel_ButtonClose.PushedColor = this.c_DashControlButtonGradient1;
			FontPanel_ButtonClose.PushedColor2 = this.c_DashControlButtonGradient2;
			FontPanel_ButtonClose.BorderColor = this.c_DashControlButtonBorder;
			FontPanel_ButtonClose.ForeColor = this.c_DashControlButtonText;
			FontPanel_ButtonClose.ForeColor2 = this.c_DashControlButtonText;
			FontPanel_ButtonDefaults.Text = _with1.Caption_DashFont_Default_Upper;
			FontPanel_ButtonDefaults.Text2 = _with1.Caption_DashFont_Default_Lower;
			FontPanel_ButtonDefaults.Font = this.m_Font10Bold;
			FontPanel_ButtonDefaults.Font2 = this.m_Font10Bold;
			FontPanel_ButtonDefaults.BackColor = this.c_DashControlButtonGradient2;
			FontPanel_ButtonDefaults.BackColor2 = this.c_DashControlButtonGradient1;
			FontPanel_ButtonDefaults.PushedColor = this.c_DashControlButtonGradient1;
			FontPanel_ButtonDefaults.PushedColor2 = this.c_DashControlButtonGradient2;
			FontPanel_ButtonDefaults.BorderColor = this.c_DashControlButtonBorder;
			FontPanel_ButtonDefaults.ForeColor = this.c_DashControlButtonText;
			FontPanel_ButtonDefaults.ForeColor2 = this.c_DashControlButtonText;
			// The order panel repeats the panel pattern, then configures ten checkboxes in two
			// groups.
			this.OrderPanel_Label.Text = _with1.Caption_DashOrder_Label;
			this.OrderPanel_Label.Font = this.m_Font16Bold;
			this.OrderPanel_Label.ForeColor = this.c_DashPanelsText;
			OrderPanel.BackColor = this.c_DashPanelsGradient2;
			OrderPanel.BackColor2 = this.c_DashPanelsGradient1;
			OrderPanel.BorderColor = this.c_DashPanelsBorder;
			OrderPanel_ButtonClose.Text = _with1.Caption_DashOrder_Close_Upper;
			OrderPanel_ButtonClose.Text2 = _with1.Caption_DashOrder_Close_Lower;
			OrderPanel_ButtonClose.Font = this.m_Font10Bold;
			OrderPanel_ButtonClose.Font2 = this.m_Font10Bold;
			OrderPanel_ButtonClose.BackColor = this.c_DashControlButtonGradient2;
			OrderPanel_ButtonClose.BackColor2 = this.c_DashControlButtonGradient1;
			OrderPanel_ButtonClose.PushedColor = this.c_DashControlButtonGradient1;
			OrderPanel_ButtonClose.PushedColor2 = this.c_DashControlButtonGradient2;
			OrderPanel_ButtonClose.BorderColor = this.c_DashControlButtonBorder;
			OrderPanel_ButtonClose.ForeColor = this.c_DashControlButtonText;
			OrderPanel_ButtonClose.ForeColor2 = this.c_DashControlButtonText;
			// Checkboxes 1 to 6 mirror the ShowMonitorName, ShowAverageOrderTime, ShowTimeOfDay,
			// ShowServerName, ShowRevenueName and ShowModeName options and are made visible.
			// Setting Checked raises CheckedChanged whenever the value differs from the current
			// one, so any attached handler runs during the refresh. Each box's BackColor is the
			// panel's Gray, the same as both gradient ends, so the boxes blend into the panel.
			OrderPanel_CheckBox1.Font = this.m_Font12Reg;
			OrderPanel_CheckBox1.Checked = _with1.ShowMonitorName;
			OrderPanel_CheckBox1.Text = _with1.Caption_DashOrder_CheckBox1;
			OrderPanel_CheckBox1.ForeColor = this.c_DashPanelsText;
			OrderPanel_CheckBox1.BackColor = this.c_DashPanelsGradient2;
			OrderPanel_CheckBox1.Visible = true;
			OrderPanel_CheckBox2.Font = this.m_Font12Reg;
			OrderPanel_CheckBox2.Checked = _with1.ShowAverageOrderTime;
			OrderPanel_CheckBox2.Text = _with1.Caption_DashOrder_CheckBox2;
			OrderPanel_CheckBox2.ForeColor = this.c_DashPanelsText;
			OrderPanel_CheckBox2.BackColor = this.c_DashPanelsGradient2;
			OrderPanel_CheckBox2.Visible = true;
			OrderPanel_CheckBox3.Font = this.m_Font12Reg;
			OrderPanel_CheckBox3.Checked = _with1.ShowTimeOfDay;
			OrderPanel_CheckBox3.Text = _with1.Caption_DashOrder_CheckBox3;
			OrderPanel_CheckBox3.ForeColor = this.c_DashPanelsText;
			OrderPanel_CheckBox3.BackColor = this.c_DashPanelsGradient2;
			OrderPanel_CheckBox3.Visible = true;
			OrderPanel_CheckBox4.Font = this.m_Font12Reg;
			OrderPanel_CheckBox4.Checked = _with1.ShowServerName;
			OrderPanel_CheckBox4.Text = _with1.Caption_DashOrder_CheckBox4;
			OrderPanel_CheckBox4.ForeColor = this.c_DashPanelsText;
			OrderPanel_CheckBox4.BackColor = this.c_DashPanelsGradient2;
			OrderPanel_CheckBox4.Visible = true;
			OrderPanel_CheckBox5.Font = this.m_Font12Reg;
			OrderPanel_CheckBox5.Checked = _with1.ShowRevenueName;
			OrderPanel_CheckBox5.Text = _with1.Caption_DashOrder_CheckBox5;
			OrderPanel_CheckBox5.ForeColor = this.c_DashPanelsText;
			OrderPanel_CheckBox5.BackColor = this.c_DashPanelsGradient2;
			OrderPanel_CheckBox5.Visible = true;
			OrderPanel_CheckBox6.Font = this.m_Font12Reg;
			OrderPanel_CheckBox6.Checked = _with1.ShowModeName;
			OrderPanel_CheckBox6.Text = _with1.Caption_DashOrder_CheckBox6;
			OrderPanel_CheckBox6.ForeColor = this.c_DashPanelsText;
			OrderPanel_CheckBox6.BackColor = this.c_DashPanelsGradient2;
			OrderPanel_CheckBox6.Visible = true;
			// Checkboxes 7 to 10 still receive fonts, captions and colours, but on every refresh
			// they are forced unchecked and hidden, whatever state they had before.
			OrderPanel_CheckBox7.Font = this.m_Font12Reg;
			OrderPanel_CheckBox7.Checked = false;
			OrderPanel_CheckBox7.Text = _with1.Caption_DashOrder_CheckBox7;
			OrderPanel_CheckBox7.ForeColor = this.c_DashPanelsText;
			OrderPanel_CheckBox7.BackColor = this.c_DashPanelsGradient2;
			OrderPanel_CheckBox7.Visible = false;
			OrderPanel_CheckBox8.Font = this.m_Font12Reg;
			OrderPanel_CheckBox8.Checked = false;
			OrderPanel_CheckBox8.Text = _with1.Caption_DashOrder_CheckBox8;
			OrderPanel_CheckBox8.ForeColor = this.c_DashPanelsText;
			OrderPanel_CheckBox8.BackColor = this.c_DashPanelsGradient2;
			OrderPanel_CheckBox8.Visible = false;
			OrderPanel_CheckBox9.Font = this.m_Font12Reg;
			OrderPanel_CheckBox9.Checked = false;
			OrderPanel_CheckBox9.Text = _with1.Caption_DashOrder_CheckBox9;
			OrderPanel_CheckBox9.ForeColor = this.c_DashPanelsText;
			OrderPanel_CheckBox9.BackColor = this.c_DashPanelsGradient2;
			OrderPanel_CheckBox9.Visible = false;
			OrderPanel_CheckBox10.Font = this.m_Font12Reg;
			OrderPanel_CheckBox10.Checked = false;
			OrderPanel_CheckBox10.Text = _with1.Caption_DashOrder_CheckBox10;
			OrderPanel_CheckBox10.ForeColor = this.c_DashPanelsText;
			OrderPanel_CheckBox10.BackColor = this.c_DashPanelsGradient2;
			OrderPanel_CheckBox10.Visible = false;
			// The bump box panel follows the order panel's layout. Checkboxes 1 to 7 mirror
			// Enable4ScreenButton, Enable8ScreenButton, EnableSplitButton, EnableSummaryButton and
			// the three beep options and are shown; boxes 8 to 10 are forced unchecked and hidden.
			this.BumpBoxPanel_Label.Text = _with1.Caption_DashBumpBox_Label;
			this.BumpBoxPanel_Label.Font = this.m_Font16Bold;
			this.BumpBoxPanel_Label.ForeColor = this.c_DashPanelsText;
			BumpBoxPanel.BackColor = this.c_DashPanelsGradient2;
			BumpBoxPanel.BackColor2 = this.c_DashPanelsGradient1;
			BumpBoxPanel.BorderColor = this.c_DashPanelsBorder;
			BumpBoxPanel_ButtonClose.Text = _with1.Caption_DashBumpBox_Close_Upper;
			BumpBoxPanel_ButtonClose.Text2 = _with1.Caption_DashBumpBox_Close_Lower;
			BumpBoxPanel_ButtonClose.Font = this.m_Font10Bold;
			BumpBoxPanel_ButtonClose.Font2 = this.m_Font10Bold;
			BumpBoxPanel_ButtonClose.BackColor = this.c_DashControlButtonGradient2;
			BumpBoxPanel_ButtonClose.BackColor2 = this.c_DashControlButtonGradient1;
			BumpBoxPanel_ButtonClose.PushedColor = this.c_DashControlButtonGradient1;
			BumpBoxPanel_ButtonClose.PushedColor2 = this.c_DashControlButtonGradient2;
			BumpBoxPanel_ButtonClose.BorderColor = this.c_DashControlButtonBorder;
			BumpBoxPanel_ButtonClose.ForeColor = this.c_DashControlButtonText;
			BumpBoxPanel_ButtonClose.ForeColor2 = this.c_DashControlButtonText;
			// As on the order panel, assigning Checked raises CheckedChanged on each box whose
			// value actually changes.
			BumpBoxPanel_CheckBox1.Font = this.m_Font12Reg;
			BumpBoxPanel_CheckBox1.Checked = _with1.Enable4ScreenButton;
			BumpBoxPanel_CheckBox1.Text = _with1.Caption_DashBumpBox_CheckBox1;
			BumpBoxPanel_CheckBox1.ForeColor = this.c_DashPanelsText;
			BumpBoxPanel_CheckBox1.BackColor = this.c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox1.Visible = true;
			BumpBoxPanel_CheckBox2.Font = this.m_Font12Reg;
			BumpBoxPanel_CheckBox2.Checked = _with1.Enable8ScreenButton;
			BumpBoxPanel_CheckBox2.Text = _with1.Caption_DashBumpBox_CheckBox2;
			BumpBoxPanel_CheckBox2.ForeColor = this.c_DashPanelsText;
			BumpBoxPanel_CheckBox2.BackColor = this.c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox2.Visible = true;
			BumpBoxPanel_CheckBox3.Font = this.m_Font12Reg;
			BumpBoxPanel_CheckBox3.Checked = _with1.EnableSplitButton;
			BumpBoxPanel_CheckBox3.Text = _with1.Caption_DashBumpBox_CheckBox3;
			BumpBoxPanel_CheckBox3.ForeColor = this.c_DashPanelsText;
			BumpBoxPanel_CheckBox3.BackColor = this.c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox3.Visible = true;
			BumpBoxPanel_CheckBox4.Font = this.m_Font12Reg;
			BumpBoxPanel_CheckBox4.Checked = _with1.EnableSummaryButton;
			BumpBoxPanel_CheckBox4.Text = _with1.Caption_DashBumpBox_CheckBox4;
			BumpBoxPanel_CheckBox4.ForeColor = this.c_DashPanelsText;
			BumpBoxPanel_CheckBox4.BackColor = this.c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox4.Visible = true;
			BumpBoxPanel_CheckBox5.Font = this.m_Font12Reg;
			BumpBoxPanel_CheckBox5.Checked = _with1.EnableBeepOnNewOrder;
			BumpBoxPanel_CheckBox5.Text = _with1.Caption_DashBumpBox_CheckBox5;
			BumpBoxPanel_CheckBox5.ForeColor = this.c_DashPanelsText;
			BumpBoxPanel_CheckBox5.BackColor = this.c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox5.Visible = true;
			BumpBoxPanel_CheckBox6.Font = this.m_Font12Reg;
			BumpBoxPanel_CheckBox6.Checked = _with1.EnableBeepOnComplete;
			BumpBoxPanel_CheckBox6.Text = _with1.Caption_DashBumpBox_CheckBox6;
			BumpBoxPanel_CheckBox6.ForeColor = this.c_DashPanelsText;
			BumpBoxPanel_CheckBox6.BackColor = this.c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox6.Visible = true;
			BumpBoxPanel_CheckBox7.Font = this.m_Font12Reg;
			BumpBoxPanel_CheckBox7.Checked = _with1.EnableBeepOnBlank;
			BumpBoxPanel_CheckBox7.Text = _with1.Caption_DashBumpBox_CheckBox7;
			BumpBoxPanel_CheckBox7.ForeColor = this.c_DashPanelsText;
			BumpBoxPanel_CheckBox7.BackColor = this.c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox7.Visible = true;
			BumpBoxPanel_CheckBox8.Font = this.m_Font12Reg;
			BumpBoxPanel_CheckBox8.Checked = false;
			BumpBoxPanel_CheckBox8.Text = _with1.Caption_DashBumpBox_CheckBox8;
			BumpBoxPanel_CheckBox8.ForeColor = this.c_DashPanelsText;
			BumpBoxPanel_CheckBox8.BackColor = this.c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox8.Visible = false;
			BumpBoxPanel_CheckBox9.Font = this.m_Font12Reg;
			BumpBoxPanel_CheckBox9.Checked = false;
			BumpBoxPanel_CheckBox9.Text = _with1.Caption_DashBumpBox_CheckBox9;
			BumpBoxPanel_CheckBox9.ForeColor = this.c_DashPanelsText;
			BumpBoxPanel_CheckBox9.BackColor = this.c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox9.Visible = false;
			BumpBoxPanel_CheckBox10.Font = this.m_Font12Reg;
			BumpBoxPanel_CheckBox10.Checked = false;
			BumpBoxPanel_CheckBox10.Text = _with1.Caption_DashBumpBox_CheckBox10;
			BumpBoxPanel_CheckBox10.ForeColor = this.c_DashPanelsText;
			BumpBoxPanel_CheckBox10.BackColor = this.c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox10.Visible = false;
			// The option panel gets only its title, colours and Close button here.
			this.OptionPanel_Label.Text = _with1.Caption_DashOption_Label;
			this.OptionPanel_Label.Font = this.m_Font16Bold;
			this.OptionPanel_Label.ForeColor = this.c_DashPanelsText;
			OptionPanel.BackColor = this.c_DashPanelsGradient2;
			OptionPanel.BackColor2 = this.c_DashPanelsGradient1;
			OptionPanel.BorderColor = this.c_DashPanelsBorder;
			OptionPanel_ButtonClose.Text = _with1.Caption_DashOption_Close_Upper;
			OptionPanel_ButtonClose.Text2 = _with1.Caption_DashOption_Close_Lower;
			OptionPanel_ButtonClose.Font = this.m_Font10Bold;
			OptionPanel_ButtonClose.Font2 = this.m_Font10Bold;
			OptionPanel_ButtonClose.BackColor = this.c_DashControlButtonGradient2;
			OptionPanel_ButtonClose.BackColor2 = this.c_DashControlButtonGradient1;
			OptionPanel_ButtonClose.PushedColor = this.c_DashControlButtonGradient1;
			OptionPanel_ButtonClose.PushedColor2 = this.c_DashControlButtonGradient2;
			OptionPanel_ButtonClose.BorderColor = this.c_DashControlButtonBorder;
			OptionPanel_ButtonClose.ForeColor = this.c_DashControlButtonText;
			OptionPanel_ButtonClose.ForeColor2 = this.c_DashControlButtonText;
			// The tab control's contents are not set by assignments in this method. They are
			// refreshed through the control's own RefreshAll call, made after the surrounding
			// panel is styled.
			this.OptionPanel_TabControl.RefreshAll();

			// The custom Panel8 labels use Color_DaldaRix_Panel_Text instead of the dashboard text
			// colour, so they can differ from the other panel captions.
			this.Panel8_Label_Custom1.Text = _with1.Custom_CAS_Panel_Label;
			// The first custom label uses the largest 26pt font. The second gets a font and colour
			// but no Text here, so its text is left as it was.
			this.Panel8_Label_Custom1.Font = this.m_Font26Bold;
			this.Panel8_Label_Custom1.ForeColor = _with1.Color_DaldaRix_Panel_Text;
			this.Panel8_Label_Custom2.Font = this.m_Font16Bold;
			this.Panel8_Label_Custom2.ForeColor = _with1.Color_DaldaRix_Panel_Text;
			// The five custom buttons take their captions from the Custom_CAS options. They use
			// the menu button palette rather than the panel-button palette used by most buttons
			// inside feature panels.
			this.Panel8_Button1_Custom1.Text = _with1.Custom_CAS_Button1_Upper;
			this.Panel8_Button1_Custom1.Text2 = _with1.Custom_CAS_Button1_Lower;
			this.Panel8_Button1_Custom1.Font = this.m_Font10Bold;
			this.Panel8_Button1_Custom1.Font2 = this.m_Font10Bold;
			this.Panel8_Button1_Custom1.BackColor = this.c_DashButtonGradient2;
			this.Panel8_Button1_Custom1.BackColor2 = this.c_DashButtonGradient1;
			this.Panel8_Button1_Custom1.PushedColor = this.c_DashButtonGradient1;
			this.Panel8_Button1_Custom1.PushedColor2 = this.c_DashButtonGradient2;
			this.Panel8_Button1_Custom1.BorderColor = this.c_DashButtonBorder;
			this.Panel8_Button1_Custom1.ForeColor = this.c_DashButtonText;
			this.Panel8_Button1_Custom1.ForeColor2 = this.c_DashButtonText;
			this.Panel8_Button1_Custom2.Text = _with1.Custom_CAS_Button2_Upper;
			this.Panel8_Button1_Custom2.Text2 = _with1.Custom_CAS_Button2_Lower;
			this.Panel8_Button1_Custom2.Font = this.m_Font10Bold;
			this.Panel8_Button1_Custom2.Font2 = this.m_Font10Bold;
			this.Panel8_Button1_Custom2.BackColor = this.c_DashButtonGradient2;
			this.Panel8_Button1_Custom2.BackColor2 = this.c_DashButtonGradient1;
			this.Panel8_Button1_Custom2.PushedColor = this.c_DashButtonGradient1;
			this.Panel8_Button1_Custom2.PushedColor2 = this.c_DashButtonGradient2;
			this.Panel8_Button1_Custom2.BorderColor = this.c_DashButtonBorder;
			this.Panel8_Button1_Custom2.ForeColor = this.c_DashButtonText;
			this.Panel8_Button1_Custom2.ForeColor2 = this.c_DashButtonText;
			this.Panel8_Button1_Custom3.Text = _with1.Custom_CAS_Button3_Upper;
			this.Panel8_Button1_Custom3.Text2 = _with1.Custom_CAS_Button3_Lower;
			this.Panel8_Button1_Custom3.Font = this.m_Font10Bold;
			this.Panel8_Button1_Custom3.Font2 = this.m_Font10Bold;
			this.Panel8_Button1_Custom3.BackColor = this.c_DashButtonGradient2;
			this.Panel8_Button1_Custom3.BackColor2 = this.c_DashButtonGradient1;
			this.Panel8_Button1_Custom3.PushedColor = this.c_DashButtonGradient1;
			this.Panel8_Button1_Custom3.PushedColor2 = this.c_DashButtonGradient2;
			this.Panel8_Button1_Custom3.BorderColor = this.c_DashButtonBorder;
			this.Panel8_Button1_Custom3.ForeColor = this.c_DashButtonText;
			this.Panel8_Button1_Custom3.ForeColor2 = this.c_DashButtonText;
			this.Panel8_Button1_Custom4.Text = _with1.Custom_CAS_Button4_Upper;
			this.Panel8_Button1_Custom4.Text2 = _with1.Custom_CAS_Button4_Lower;
			this.Panel8_Button1_Custom4.Font = this.m_Font10Bold;
			this.Panel8_Button1_Custom4.Font2 = this.m_Font10Bold;
			this.Panel8_Button1_Custom4.BackColor = this.c_DashButtonGradient2;
			this.Panel8_Button1_Custom4.BackColor2 = this.c_DashButtonGradient1;
			this.Panel8_Button1_Custom4.PushedColor = this.c_DashButtonGradient1;
			this.Panel8_Button1_Custom4.PushedColor2 = this.c_DashButtonGradient2;
			this.Panel8_Button1_Custom4.BorderColor = this.c_DashButtonBorder;
			this.Panel8_Button1_Custom4.ForeColor = this.c_DashButtonText;
			this.Panel8_Button1_Custom4.ForeColor2 = this.c_DashButtonText;
			this.Panel8_Button1_Custom5.Text = _with1.Custom_CAS_Button5_Upper;
			this.Panel8_Button1_Custom5.Text2 = _with1.Custom_CAS_Button5_Lower;
			this.Panel8_Button1_Custom5.Font = this.m_Font10Bold;
			this.Panel8_Button1_Custom5.Font2 = this.m_Font10Bold;
			this.Panel8_Button1_Custom5.BackColor = this.c_DashButtonGradient2;
			this.Panel8_Button1_Custom5.BackColor2 = this.c_DashButtonGradient1;
			this.Panel8_Button1_Custom5.PushedColor = this.c_DashButtonGradient1;
			this.Panel8_Button1_Custom5.PushedColor2 = this.c_DashButtonGradient2;
			this.Panel8_Button1_Custom5.BorderColor = this.c_DashButtonBorder;
			this.Panel8_Button1_Custom5.ForeColor = this.c_DashButtonText;
			this.Panel8_Button1_Custom5.ForeColor2 = this.c_DashButtonText;
			// Panel8_Button2 and Panel8_Button3 read the first and second Caption_Cage captions,
			// again in the menu button palette.
			this.Panel8_Button2.Text = _with1.Caption_Cage_Button1_Upper;
			this.Panel8_Button2.Text2 = _with1.Caption_Cage_Button1_Lower;
			this.Panel8_Button2.Font = this.m_Font10Bold;
			this.Panel8_Button2.Font2 = this.m_Font10Bold;
			this.Panel8_Button2.BackColor = this.c_DashButtonGradient2;
			this.Panel8_Button2.BackColor2 = this.c_DashButtonGradient1;
			this.Panel8_Button2.PushedColor = this.c_DashButtonGradient1;
			this.Panel8_Button2.PushedColor2 = this.c_DashButtonGradient2;
			this.Panel8_Button2.BorderColor = this.c_DashButtonBorder;
			this.Panel8_Button2.ForeColor = this.c_DashButtonText;
			this.Panel8_Button2.ForeColor2 = this.c_DashButtonText;
			this.Panel8_Button3.Text = _with1.Caption_Cage_Button2_Upper;
			this.Panel8_Button3.Text2 = _with1.Caption_Cage_Button2_Lower;
			this.Panel8_Button3.Font = this.m_Font10Bold;
			this.Panel8_Button3.Font2 = this.m_Font10Bold;
			this.Panel8_Button3.BackColor = this.c_DashButtonGradient2;
			this.Panel8_Button3.BackColor2 = this.c_DashButtonGradient1;
			this.Panel8_Button3.PushedColor = this.c_DashButtonGradient1;
			this.Panel8_Button3.PushedColor2 = this.c_DashButtonGradient2;
			this.Panel8_Button3.BorderColor = this.c_DashButtonBorder;
			this.Panel8_Button3.ForeColor = this.c_DashButtonText;
			this.Panel8_Button3.ForeColor2 = this.c_DashButtonText;
			// The balance label and button 1 always show opposite states. When load balancing is
			// not suspended, the label shows the Open status and the button offers the Close
			// caption; when it is suspended, the label shows Closed and the button offers Open.
			// Both are set from the flag's current value each time this method runs.
			if (!_with1.SuspendLoadBalancing) { 
				this.Panel8_Label_BalanceStatus.Text = _with1.Caption_DashPanel8_Label_BalanceStatus_Open; 
				// The upper caption gets a literal "1 - " prefix, so an option caption of "Close"
				// becomes "1 - Close". The lower caption is used unchanged.
				Panel8_Button1.Text = "1 - " + _with1.Caption_DashPanel8_Button1_Close_Upper; 
				Panel8_Button1.Text2 = _with1.Caption_DashPanel8_Button1_Close_Lower; 
			} 
			else { 
				this.Panel8_Label_BalanceStatus.Text = _with1.Caption_DashPanel8_Label_BalanceStatus_Closed; 
				Panel8_Button1.Text = "1 - " + _with1.Caption_DashPanel8_Button1_Open_Upper; 
				Panel8_Button1.Text2 = _with1.Caption_DashPanel8_Button1_Open_Lower; 
			}
			// The status label's font and colour are set once after the branch, because the two
			// branches differ only in the text they choose.
			this.Panel8_Label_BalanceStatus.Font = this.m_Font16Bold;
			this.Panel8_Label_BalanceStatus.ForeColor = this.c_DashPanelsText;
			this.Panel8_Label.Text = _with1.Caption_DashPanel8_Label;
			this.Panel8_Label.Font = this.m_Font16Bold;
			this.Panel8_Label.ForeColor = this.c_DashPanelsText;
			// Panel8 itself uses the same flat grey body and white border as the other feature
			// panels.
			Panel8.BackColor = this.c_DashPanelsGradient2;
			Panel8.BackColor2 = this.c_DashPanelsGradient1;
			Panel8.BorderColor = this.c_DashPanelsBorder;
			// Panel8's Close button matches the other Close buttons in palette, font and two-line
			// caption.
			Panel8_ButtonClose.Text = _with1.Caption_DashPanel8_Close_Upper;
			Panel8_ButtonClose.Text2 = _with1.Caption_DashPanel8_Close_Lower;
			Panel8_ButtonClose.Font = this.m_Font10Bold;
			Panel8_ButtonClose.Font2 = this.m_Font10Bold;
			Panel8_ButtonClose.BackColor = this.c_DashControlButtonGradient2;
			Panel8_ButtonClose.BackColor2 = this.c_DashControlButtonGradient1;
			Panel8_ButtonClose.PushedColor = this.c_DashControlButtonGradient1;
			Panel8_ButtonClose.PushedColor2 = this.c_DashControlButtonGradient2;
			Panel8_ButtonClose.BorderColor = this.c_DashControlButtonBorder;
			Panel8_ButtonClose.ForeColor = this.c_DashControlButtonText;
			Panel8_ButtonClose.ForeColor2 = this.c_DashControlButtonText;
			// Panel8_Button1 gets its font and colours only here, after its captions were chosen
			// in the branch above. It uses the panel-button palette, unlike Panel8_Button2 and
			// Panel8_Button3, which use the menu button palette.
			Panel8_Button1.Font = this.m_Font10Bold;
			Panel8_Button1.Font2 = this.m_Font10Bold;
			Panel8_Button1.BackColor = this.c_DashPanelButtonsGradient2;
			Panel8_Button1.BackColor2 = this.c_DashPanelButtonsGradient1;
			Panel8_Button1.PushedColor = this.c_DashPanelButtonsGradient1;
			Panel8_Button1.PushedColor2 = this.c_DashPanelButtonsGradient2;
			Panel8_Button1.BorderColor = this.c_DashPanelButtonsBorder;
			Panel8_Button1.ForeColor = this.c_DashPanelButtonsText;
			Panel8_Button1.ForeColor2 = this.c_DashPanelButtonsText;

		}
	}
}
