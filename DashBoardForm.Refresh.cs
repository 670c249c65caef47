/*
 * Positions the dashboard and restyles it from the current option settings. The one method can run
 * any number of times: it places the form relative to the main form, then reads colors, captions
 * and enable flags from CVM.Options, rebuilds the background bitmap and fonts, and pushes them to
 * every panel, label, button and check box. The c_Dash* color fields and m_Font* fields are shared
 * state. They are filled first and read by every later assignment, so that block must stay ahead
 * of the per-panel sections. The displayed panel and report are reset to their configured defaults
 * only while the form is hidden, so refreshing an open dashboard keeps the user's place.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TORNEREL
{
	public partial class DashBoardForm : Form
	{
		/// <summary>
		/// Runs in a fixed order: position, palette, background bitmap and fonts, and then each
		/// panel in turn. Every control section reads fields set earlier in this method. If a
		/// section moved above the palette or font block, it would apply the values left by the
		/// previous call, or on the first call whatever those fields held before.
		/// </summary>
		public void DashBoardForm_Refresh()
		{
			// On a screen of exactly 800x600 the dashboard is pinned to the top-left corner. Any
			// other resolution places it relative to the main form. The single & evaluates both
			// comparisons, which changes nothing here because both are plain integer tests.
			if ((CVM.CVMScreenBounds.Width == 800) & (CVM.CVMScreenBounds.Height == 600))
			{
				this.Left = 0;
				this.Top = 0;
			}
			else
			{
				// Centers the dashboard on the point 415/800 of the way across the main form's
				// client area, offset by the main form's screen location. The multiply comes
				// before the integer divide so precision is not lost early. Example: client width
				// 1024, location X 0, dashboard width 600 gives 1024*415/800 = 531, minus 300 =
				// 231.
				this.Left = MainForm.Location.X + (MainForm.ClientRectangle.Width * 415 / 800) - (this.Width / 2);
				// Same scheme vertically, at the point 313/600 down the client area. Example:
				// client height 768, location Y 0, dashboard height 400 gives 768*313/600 = 400,
				// minus 200 = 200.
				this.Top = MainForm.Location.Y + (MainForm.ClientRectangle.Height * 313 / 600) - (this.Height / 2);
			}

			// A dashboard larger than the space to the left of or above the anchor point, or a
			// main form placed partly off-screen, yields a negative coordinate. Clamping to 0
			// keeps the top-left edge on screen. The right and bottom edges are not clamped.
			if (this.Left < 0)
				this.Left = 0;
			if (this.Top < 0)
				this.Top = 0;

			// The palette is built from three option colors plus fixed system colors. Several
			// roles share the same option values, so changing Color_Dash_Background1 recolors the
			// form background, the menu buttons and the first stop of the control buttons
			// together.
			c_DashGradient1 = CVM.Options.Color_Dash_Background1;
			c_DashGradient2 = CVM.Options.Color_Dash_Background2;
			// Menu buttons reuse the form background colors, so they blend with the dashboard
			// behind them. Only the border sets them apart.
			c_DashButtonGradient1 = CVM.Options.Color_Dash_Background1;
			c_DashButtonGradient2 = CVM.Options.Color_Dash_Background2;
			// All borders and the panel and menu-panel gradients below are fixed colors that no
			// option overrides. Only the background gradient stops and text colors follow the
			// options.
			c_DashButtonBorder = Color.Black;
			c_DashButtonText = CVM.Options.Color_Dash_Text;
			// Control buttons such as Close, Print and Reset start from the option background
			// color and end in fixed gray, which gives them a different gradient from the menu
			// buttons.
			c_DashControlButtonGradient1 = CVM.Options.Color_Dash_Background1;
			c_DashControlButtonGradient2 = Color.Gray;
			c_DashControlButtonBorder = Color.Black;
			c_DashControlButtonText = CVM.Options.Color_Dash_Text;
			// The menu panel behind the main buttons always uses a black-to-dim-gray gradient with
			// a silver border, whatever the options say.
			c_DashMenuPanelGradient1 = Color.Black;
			c_DashMenuPanelGradient2 = Color.DimGray;
			c_DashMenuPanelBorder = Color.Silver;
			// Both stops are Gray, so the feature panels render as flat gray even though they are
			// gradient-capable.
			c_DashPanelsGradient1 = Color.Gray;
			c_DashPanelsGradient2 = Color.Gray;
			c_DashPanelsBorder = Color.White;
			c_DashPanelsText = CVM.Options.Color_Dash_Text;
			// Buttons inside the feature panels use a dim-gray-to-silver gradient. Only their text
			// color comes from the options.
			c_DashPanelButtonsGradient1 = Color.DimGray;
			c_DashPanelButtonsGradient2 = Color.Silver;
			c_DashPanelButtonsBorder = Color.DimGray;
			c_DashPanelButtonsText = CVM.Options.Color_Dash_Text;
			// The nested-panel palette is used by the button group inside the font panel, giving
			// it a lighter silver background and white border inside the gray panel.
			c_DashPanelInPanelGradient1 = Color.Silver;
			c_DashPanelInPanelGradient2 = Color.Silver;
			c_DashPanelInPanelBorder = Color.White;
			c_DashPanelInPanelText = CVM.Options.Color_Dash_Text;

			// The vertical background gradient is sized to the client rectangle at this moment.
			// Moving the form above changes only its location, not its client size. If the form is
			// resized after this call, the bitmap keeps the old size until the next refresh.
			m_GradientBitmap = Drawing.GetGradientBitmap(Drawing.GradientDirection.Vertical, c_DashGradient1, c_DashGradient2, this.ClientRectangle);
			// Fonts are recreated on every call from the option font name, so a font change in the
			// options takes effect on the next refresh. All controls below share these few
			// instances rather than getting their own.
			m_Font8Reg = new Font(CVM.Options.FontName, 8f, FontStyle.Regular);
			m_Font10Bold = new Font(CVM.Options.FontName, 10f, FontStyle.Bold);
			m_Font12Reg = new Font(CVM.Options.FontName, 12f, FontStyle.Regular);
			m_Font12Bold = new Font(CVM.Options.FontName, 12f, FontStyle.Bold);
			m_Font16Bold = new Font(CVM.Options.FontName, 16f, FontStyle.Bold);
			m_Font26Bold = new Font(CVM.Options.FontName, 26f, FontStyle.Bold);
			// The report text box always uses Courier New and ignores the option font name. A
			// fixed-width face keeps text laid out in columns aligned.
			m_FontForReportTextBox = new Font("Courier New", 10f, FontStyle.Regular);

			//Apply options to the main menu panel
			this.Text = CVM.Options.Caption_Dashboard_Label;
			// The form's own font is set to the shared 10pt bold instance. Controls that inherit
			// their font pick this up unless they are assigned one explicitly below.
			this.Font = m_Font10Bold;

			// The panel and report selection is reset only when the dashboard is not on screen.
			// This is typically the refresh done before it is shown. A refresh while it is open
			// leaves the user on the panel and report they chose.
			if (Visible == false)
			{
				m_CurrentlyDisplayedPanel = CVM.Options.DefaultDashboardPanel;
				m_CurrentlyDisplayedReport = CVM.Options.DefaultDashboardReport;
			}

			// Panels get their gradient with the stops swapped: BackColor takes the second color
			// and BackColor2 the first. The same reversal is used for every panel and button
			// below.
			MainMenu_Panel.BackColor = c_DashMenuPanelGradient2;
			MainMenu_Panel.BackColor2 = c_DashMenuPanelGradient1;
			MainMenu_Panel.BorderColor = c_DashMenuPanelBorder;

			// Each menu button carries two caption lines, Text from the *_Upper option and Text2
			// from the *_Lower option, both drawn in the shared 10pt bold font.
			MainMenu_Button1.Text = CVM.Options.Caption_DashMenu_Button1_Upper;
			MainMenu_Button1.Text2 = CVM.Options.Caption_DashMenu_Button1_Lower;
			MainMenu_Button1.Font = m_Font10Bold;
			MainMenu_Button1.Font2 = m_Font10Bold;
			// The option flag sets Enabled, not Visible. When a feature is turned off, its button
			// stays on the menu but cannot be pressed.
			MainMenu_Button1.Enabled = CVM.Options.EnableDash_ReportPanel;
			// The idle gradient runs from Gradient2 to Gradient1, and the pushed gradient uses the
			// opposite order. Pressing the button therefore visibly flips its shading. Both text
			// colors are the same option text color.
			MainMenu_Button1.BackColor = c_DashButtonGradient2;
			MainMenu_Button1.BackColor2 = c_DashButtonGradient1;
			MainMenu_Button1.PushedColor = c_DashButtonGradient1;
			MainMenu_Button1.PushedColor2 = c_DashButtonGradient2;
			MainMenu_Button1.BorderColor = c_DashButtonBorder;
			MainMenu_Button1.ForeColor = c_DashButtonText;
			MainMenu_Button1.ForeColor2 = c_DashButtonText;

			// Same pattern as button 1. Only the captions and the enabling flag change, here the
			// redirection panel flag.
			MainMenu_Button2.Text = CVM.Options.Caption_DashMenu_Button2_Upper;
			MainMenu_Button2.Text2 = CVM.Options.Caption_DashMenu_Button2_Lower;
			MainMenu_Button2.Font = m_Font10Bold;
			MainMenu_Button2.Font2 = m_Font10Bold;
			MainMenu_Button2.Enabled = CVM.Options.EnableDash_ReDirectionPanel;
			MainMenu_Button2.BackColor = c_DashButtonGradient2;
			MainMenu_Button2.BackColor2 = c_DashButtonGradient1;
			MainMenu_Button2.PushedColor = c_DashButtonGradient1;
			MainMenu_Button2.PushedColor2 = c_DashButtonGradient2;
			MainMenu_Button2.BorderColor = c_DashButtonBorder;
			MainMenu_Button2.ForeColor = c_DashButtonText;
			MainMenu_Button2.ForeColor2 = c_DashButtonText;

			// The third menu button is enabled by the screen-mode panel flag. The styling is
			// identical to the other menu buttons.
			MainMenu_Button3.Text = CVM.Options.Caption_DashMenu_Button3_Upper;
			MainMenu_Button3.Text2 = CVM.Options.Caption_DashMenu_Button3_Lower;
			MainMenu_Button3.Font = m_Font10Bold;
			MainMenu_Button3.Font2 = m_Font10Bold;
			MainMenu_Button3.Enabled = CVM.Options.EnableDash_ScreenModePanel;
			MainMenu_Button3.BackColor = c_DashButtonGradient2;
			MainMenu_Button3.BackColor2 = c_DashButtonGradient1;
			MainMenu_Button3.PushedColor = c_DashButtonGradient1;
			MainMenu_Button3.PushedColor2 = c_DashButtonGradient2;
			MainMenu_Button3.BorderColor = c_DashButtonBorder;
			MainMenu_Button3.ForeColor = c_DashButtonText;
			MainMenu_Button3.ForeColor2 = c_DashButtonText;

			// The fourth menu button is tied to the font panel flag.
			MainMenu_Button4.Text = CVM.Options.Caption_DashMenu_Button4_Upper;
			MainMenu_Button4.Text2 = CVM.Options.Caption_DashMenu_Button4_Lower;
			MainMenu_Button4.Font = m_Font10Bold;
			MainMenu_Button4.Font2 = m_Font10Bold;
			MainMenu_Button4.Enabled = CVM.Options.EnableDash_FontPanel;
			MainMenu_Button4.BackColor = c_DashButtonGradient2;
			MainMenu_Button4.BackColor2 = c_DashButtonGradient1;
			MainMenu_Button4.PushedColor = c_DashButtonGradient1;
			MainMenu_Button4.PushedColor2 = c_DashButtonGradient2;
			MainMenu_Button4.BorderColor = c_DashButtonBorder;
			MainMenu_Button4.ForeColor = c_DashButtonText;
			MainMenu_Button4.ForeColor2 = c_DashButtonText;

			// The fifth menu button is tied to the order panel flag.
			MainMenu_Button5.Text = CVM.Options.Caption_DashMenu_Button5_Upper;
			MainMenu_Button5.Text2 = CVM.Options.Caption_DashMenu_Button5_Lower;
			MainMenu_Button5.Font = m_Font10Bold;
			MainMenu_Button5.Font2 = m_Font10Bold;
			MainMenu_Button5.Enabled = CVM.Options.EnableDash_OrderPanel;
			MainMenu_Button5.BackColor = c_DashButtonGradient2;
			MainMenu_Button5.BackColor2 = c_DashButtonGradient1;
			MainMenu_Button5.PushedColor = c_DashButtonGradient1;
			MainMenu_Button5.PushedColor2 = c_DashButtonGradient2;
			MainMenu_Button5.BorderColor = c_DashButtonBorder;
			MainMenu_Button5.ForeColor = c_DashButtonText;
			MainMenu_Button5.ForeColor2 = c_DashButtonText;

			// The sixth menu button is tied to the bump-box panel flag.
			MainMenu_Button6.Text = CVM.Options.Caption_DashMenu_Button6_Upper;
			MainMenu_Button6.Text2 = CVM.Options.Caption_DashMenu_Button6_Lower;
			MainMenu_Button6.Font = m_Font10Bold;
			MainMenu_Button6.Font2 = m_Font10Bold;
			MainMenu_Button6.Enabled = CVM.Options.EnableDash_BumpBoxPanel;
			MainMenu_Button6.BackColor = c_DashButtonGradient2;
			MainMenu_Button6.BackColor2 = c_DashButtonGradient1;
			MainMenu_Button6.PushedColor = c_DashButtonGradient1;
			MainMenu_Button6.PushedColor2 = c_DashButtonGradient2;
			MainMenu_Button6.BorderColor = c_DashButtonBorder;
			MainMenu_Button6.ForeColor = c_DashButtonText;
			MainMenu_Button6.ForeColor2 = c_DashButtonText;

			// The seventh menu button is tied to the option panel flag.
			MainMenu_Button7.Text = CVM.Options.Caption_DashMenu_Button7_Upper;
			MainMenu_Button7.Text2 = CVM.Options.Caption_DashMenu_Button7_Lower;
			MainMenu_Button7.Font = m_Font10Bold;
			MainMenu_Button7.Font2 = m_Font10Bold;
			MainMenu_Button7.Enabled = CVM.Options.EnableDash_OptionPanel;
			MainMenu_Button7.BackColor = c_DashButtonGradient2;
			MainMenu_Button7.BackColor2 = c_DashButtonGradient1;
			MainMenu_Button7.PushedColor = c_DashButtonGradient1;
			MainMenu_Button7.PushedColor2 = c_DashButtonGradient2;
			MainMenu_Button7.BorderColor = c_DashButtonBorder;
			MainMenu_Button7.ForeColor = c_DashButtonText;
			MainMenu_Button7.ForeColor2 = c_DashButtonText;

			// The eighth menu button is enabled by the Panel8 flag. Its visibility is decided by
			// the two checks that follow, not here.
			MainMenu_Button8.Text = CVM.Options.Caption_DashMenu_Button8_Upper;
			MainMenu_Button8.Text2 = CVM.Options.Caption_DashMenu_Button8_Lower;
			MainMenu_Button8.Font = m_Font10Bold;
			MainMenu_Button8.Font2 = m_Font10Bold;
			MainMenu_Button8.Enabled = CVM.Options.EnableDash_Panel8;
			MainMenu_Button8.BackColor = c_DashButtonGradient2;
			MainMenu_Button8.BackColor2 = c_DashButtonGradient1;
			MainMenu_Button8.PushedColor = c_DashButtonGradient1;
			MainMenu_Button8.PushedColor2 = c_DashButtonGradient2;
			MainMenu_Button8.BorderColor = c_DashButtonBorder;
			MainMenu_Button8.ForeColor = c_DashButtonText;
			MainMenu_Button8.ForeColor2 = c_DashButtonText;

			// For the Generic001 POS type the eighth button is hidden. In every other case this
			// method leaves its Visible state as it already was.
			if (CVM.PosType == posType.Generic001)
			{
				MainMenu_Button8.Visible = false;
			}

			// This check runs after the POS-type check, so when the custom flag is on it wins: the
			// button is shown even for Generic001. Its captions are replaced by fixed literal
			// strings instead of the option captions set above. Enabled still comes from
			// EnableDash_Panel8.
			if (Custom.Custom_RalteLor)
			{
				MainMenu_Button8.Visible = true;
				MainMenu_Button8.Text = "8 - Moyen";
				MainMenu_Button8.Text2 = "     a zero";
			}

			// The calibration button follows the same two-line caption and color scheme as the
			// menu buttons.
			MainMenu_ButtonCalibrateTouch.Text = CVM.Options.Caption_DashMenu_ButtonCalibrateTouch_Upper;
			MainMenu_ButtonCalibrateTouch.Text2 = CVM.Options.Caption_DashMenu_ButtonCalibrateTouch_Lower;
			MainMenu_ButtonCalibrateTouch.Font = m_Font10Bold;
			MainMenu_ButtonCalibrateTouch.Font2 = m_Font10Bold;
			// Unlike the numbered menu buttons, this option controls Visible. With calibration
			// turned off, the button disappears entirely rather than appearing disabled.
			MainMenu_ButtonCalibrateTouch.Visible = CVM.Options.EnableCalibration;
			MainMenu_ButtonCalibrateTouch.BackColor = c_DashButtonGradient2;
			MainMenu_ButtonCalibrateTouch.BackColor2 = c_DashButtonGradient1;
			MainMenu_ButtonCalibrateTouch.PushedColor = c_DashButtonGradient1;
			MainMenu_ButtonCalibrateTouch.PushedColor2 = c_DashButtonGradient2;
			MainMenu_ButtonCalibrateTouch.BorderColor = c_DashButtonBorder;
			MainMenu_ButtonCalibrateTouch.ForeColor = c_DashButtonText;
			MainMenu_ButtonCalibrateTouch.ForeColor2 = c_DashButtonText;

			// The menu's Close button has no enabling flag and uses the control-button palette, so
			// it stands apart from the feature buttons.
			MainMenu_ButtonClose.Text = CVM.Options.Caption_DashMenu_Close_Upper;
			MainMenu_ButtonClose.Text2 = CVM.Options.Caption_DashMenu_Close_Lower;
			MainMenu_ButtonClose.Font = m_Font10Bold;
			MainMenu_ButtonClose.Font2 = m_Font10Bold;
			MainMenu_ButtonClose.BackColor = c_DashControlButtonGradient2;
			MainMenu_ButtonClose.BackColor2 = c_DashControlButtonGradient1;
			MainMenu_ButtonClose.PushedColor = c_DashControlButtonGradient1;
			MainMenu_ButtonClose.PushedColor2 = c_DashControlButtonGradient2;
			MainMenu_ButtonClose.BorderColor = c_DashControlButtonBorder;
			MainMenu_ButtonClose.ForeColor = c_DashControlButtonText;
			MainMenu_ButtonClose.ForeColor2 = c_DashControlButtonText;

			//Apply options to the report panel
			ReportPanel_Label.Text = CVM.Options.Caption_DashReport_Report_Label;
			// Every panel title uses the 16pt bold font and the panel text color.
			ReportPanel_Label.Font = m_Font16Bold;
			ReportPanel_Label.ForeColor = c_DashPanelsText;

			// The report panel gets the flat gray panel colors and a white border, with the same
			// reversed stop order as the menu panel.
			ReportPanel.BackColor = c_DashPanelsGradient2;
			ReportPanel.BackColor2 = c_DashPanelsGradient1;
			ReportPanel.BorderColor = c_DashPanelsBorder;

			// The eight report-selector buttons use the panel-button palette and two caption lines
			// taken from the report options.
			ReportPanel_Button1.Text = CVM.Options.Caption_DashReport_Button1_Upper;
			ReportPanel_Button1.Text2 = CVM.Options.Caption_DashReport_Button1_Lower;
			ReportPanel_Button1.Font = m_Font10Bold;
			ReportPanel_Button1.Font2 = m_Font10Bold;
			ReportPanel_Button1.BackColor = c_DashPanelButtonsGradient2;
			ReportPanel_Button1.BackColor2 = c_DashPanelButtonsGradient1;
			ReportPanel_Button1.PushedColor = c_DashPanelButtonsGradient1;
			ReportPanel_Button1.PushedColor2 = c_DashPanelButtonsGradient2;
			ReportPanel_Button1.BorderColor = c_DashPanelButtonsBorder;
			ReportPanel_Button1.ForeColor = c_DashPanelButtonsText;
			ReportPanel_Button1.ForeColor2 = c_DashPanelButtonsText;

			// Same styling as report button 1. Only the caption options differ.
			ReportPanel_Button2.Text = CVM.Options.Caption_DashReport_Button2_Upper;
			ReportPanel_Button2.Text2 = CVM.Options.Caption_DashReport_Button2_Lower;
			ReportPanel_Button2.Font = m_Font10Bold;
			ReportPanel_Button2.Font2 = m_Font10Bold;
			ReportPanel_Button2.BackColor = c_DashPanelButtonsGradient2;
			ReportPanel_Button2.BackColor2 = c_DashPanelButtonsGradient1;
			ReportPanel_Button2.PushedColor = c_DashPanelButtonsGradient1;
			ReportPanel_Button2.PushedColor2 = c_DashPanelButtonsGradient2;
			ReportPanel_Button2.BorderColor = c_DashPanelButtonsBorder;
			ReportPanel_Button2.ForeColor = c_DashPanelButtonsText;
			ReportPanel_Button2.ForeColor2 = c_DashPanelButtonsText;

			// Report button 3 repeats the same styling.
			ReportPanel_Button3.Text = CVM.Options.Caption_DashReport_Button3_Upper;
			ReportPanel_Button3.Text2 = CVM.Options.Caption_DashReport_Button3_Lower;
			ReportPanel_Button3.Font = m_Font10Bold;
			ReportPanel_Button3.Font2 = m_Font10Bold;
			ReportPanel_Button3.BackColor = c_DashPanelButtonsGradient2;
			ReportPanel_Button3.BackColor2 = c_DashPanelButtonsGradient1;
			ReportPanel_Button3.PushedColor = c_DashPanelButtonsGradient1;
			ReportPanel_Button3.PushedColor2 = c_DashPanelButtonsGradient2;
			ReportPanel_Button3.BorderColor = c_DashPanelButtonsBorder;
			ReportPanel_Button3.ForeColor = c_DashPanelButtonsText;
			ReportPanel_Button3.ForeColor2 = c_DashPanelButtonsText;

			// Report button 4 repeats the same styling.
			ReportPanel_Button4.Text = CVM.Options.Caption_DashReport_Button4_Upper;
			ReportPanel_Button4.Text2 = CVM.Options.Caption_DashReport_Button4_Lower;
			ReportPanel_Button4.Font = m_Font10Bold;
			ReportPanel_Button4.Font2 = m_Font10Bold;
			ReportPanel_Button4.BackColor = c_DashPanelButtonsGradient2;
			ReportPanel_Button4.BackColor2 = c_DashPanelButtonsGradient1;
			ReportPanel_Button4.PushedColor = c_DashPanelButtonsGradient1;
			ReportPanel_Button4.PushedColor2 = c_DashPanelButtonsGradient2;
			ReportPanel_Button4.BorderColor = c_DashPanelButtonsBorder;
			ReportPanel_Button4.ForeColor = c_DashPanelButtonsText;
			ReportPanel_Button4.ForeColor2 = c_DashPanelButtonsText;

			// Report button 5 repeats the same styling.
			ReportPanel_Button5.Text = CVM.Options.Caption_DashReport_Button5_Upper;
			ReportPanel_Button5.Text2 = CVM.Options.Caption_DashReport_Button5_Lower;
			ReportPanel_Button5.Font = m_Font10Bold;
			ReportPanel_Button5.Font2 = m_Font10Bold;
			ReportPanel_Button5.BackColor = c_DashPanelButtonsGradient2;
			ReportPanel_Button5.BackColor2 = c_DashPanelButtonsGradient1;
			ReportPanel_Button5.PushedColor = c_DashPanelButtonsGradient1;
			ReportPanel_Button5.PushedColor2 = c_DashPanelButtonsGradient2;
			ReportPanel_Button5.BorderColor = c_DashPanelButtonsBorder;
			ReportPanel_Button5.ForeColor = c_DashPanelButtonsText;
			ReportPanel_Button5.ForeColor2 = c_DashPanelButtonsText;

			// Report button 6 repeats the same styling.
			ReportPanel_Button6.Text = CVM.Options.Caption_DashReport_Button6_Upper;
			ReportPanel_Button6.Text2 = CVM.Options.Caption_DashReport_Button6_Lower;
			ReportPanel_Button6.Font = m_Font10Bold;
			ReportPanel_Button6.Font2 = m_Font10Bold;
			ReportPanel_Button6.BackColor = c_DashPanelButtonsGradient2;
			ReportPanel_Button6.BackColor2 = c_DashPanelButtonsGradient1;
			ReportPanel_Button6.PushedColor = c_DashPanelButtonsGradient1;
			ReportPanel_Button6.PushedColor2 = c_DashPanelButtonsGradient2;
			ReportPanel_Button6.BorderColor = c_DashPanelButtonsBorder;
			ReportPanel_Button6.ForeColor = c_DashPanelButtonsText;
			ReportPanel_Button6.ForeColor2 = c_DashPanelButtonsText;

			// Report button 7 repeats the same styling.
			ReportPanel_Button7.Text = CVM.Options.Caption_DashReport_Button7_Upper;
			ReportPanel_Button7.Text2 = CVM.Options.Caption_DashReport_Button7_Lower;
			ReportPanel_Button7.Font = m_Font10Bold;
			ReportPanel_Button7.Font2 = m_Font10Bold;
			ReportPanel_Button7.BackColor = c_DashPanelButtonsGradient2;
			ReportPanel_Button7.BackColor2 = c_DashPanelButtonsGradient1;
			ReportPanel_Button7.PushedColor = c_DashPanelButtonsGradient1;
			ReportPanel_Button7.PushedColor2 = c_DashPanelButtonsGradient2;
			ReportPanel_Button7.BorderColor = c_DashPanelButtonsBorder;
			ReportPanel_Button7.ForeColor = c_DashPanelButtonsText;
			ReportPanel_Button7.ForeColor2 = c_DashPanelButtonsText;

			// Report button 8, the last of the report selectors, repeats the same styling.
			ReportPanel_Button8.Text = CVM.Options.Caption_DashReport_Button8_Upper;
			ReportPanel_Button8.Text2 = CVM.Options.Caption_DashReport_Button8_Lower;
			ReportPanel_Button8.Font = m_Font10Bold;
			ReportPanel_Button8.Font2 = m_Font10Bold;
			ReportPanel_Button8.BackColor = c_DashPanelButtonsGradient2;
			ReportPanel_Button8.BackColor2 = c_DashPanelButtonsGradient1;
			ReportPanel_Button8.PushedColor = c_DashPanelButtonsGradient1;
			ReportPanel_Button8.PushedColor2 = c_DashPanelButtonsGradient2;
			ReportPanel_Button8.BorderColor = c_DashPanelButtonsBorder;
			ReportPanel_Button8.ForeColor = c_DashPanelButtonsText;
			ReportPanel_Button8.ForeColor2 = c_DashPanelButtonsText;

			// Print and Close on the report panel use the control-button palette, which marks them
			// as actions rather than report choices.
			ReportPanel_ButtonPrint.Text = CVM.Options.Caption_DashReport_Print_Upper;
			ReportPanel_ButtonPrint.Text2 = CVM.Options.Caption_DashReport_Print_Lower;
			ReportPanel_ButtonPrint.Font = m_Font10Bold;
			ReportPanel_ButtonPrint.Font2 = m_Font10Bold;
			ReportPanel_ButtonPrint.BackColor = c_DashControlButtonGradient2;
			ReportPanel_ButtonPrint.BackColor2 = c_DashControlButtonGradient1;
			ReportPanel_ButtonPrint.PushedColor = c_DashControlButtonGradient1;
			ReportPanel_ButtonPrint.PushedColor2 = c_DashControlButtonGradient2;
			ReportPanel_ButtonPrint.BorderColor = c_DashControlButtonBorder;
			ReportPanel_ButtonPrint.ForeColor = c_DashControlButtonText;
			ReportPanel_ButtonPrint.ForeColor2 = c_DashControlButtonText;

			// The report panel's Close button is styled like every other panel's Close button.
			ReportPanel_ButtonClose.Text = CVM.Options.Caption_DashReport_Close_Upper;
			ReportPanel_ButtonClose.Text2 = CVM.Options.Caption_DashReport_Close_Lower;
			ReportPanel_ButtonClose.Font = m_Font10Bold;
			ReportPanel_ButtonClose.Font2 = m_Font10Bold;
			ReportPanel_ButtonClose.BackColor = c_DashControlButtonGradient2;
			ReportPanel_ButtonClose.BackColor2 = c_DashControlButtonGradient1;
			ReportPanel_ButtonClose.PushedColor = c_DashControlButtonGradient1;
			ReportPanel_ButtonClose.PushedColor2 = c_DashControlButtonGradient2;
			ReportPanel_ButtonClose.BorderColor = c_DashControlButtonBorder;
			ReportPanel_ButtonClose.ForeColor = c_DashControlButtonText;
			ReportPanel_ButtonClose.ForeColor2 = c_DashControlButtonText;

			// Only the font of the report text box is set. Its contents are not touched, so a
			// refresh does not clear a report already on screen.
			ReportPanel_TextBox.Font = m_FontForReportTextBox;

			//Apply options to the ReDirection panel
			ReDirPanel_Label.Text = CVM.Options.Caption_DashReDir_Label;
			// The redirection panel title follows the common 16pt bold title style.
			ReDirPanel_Label.Font = m_Font16Bold;
			ReDirPanel_Label.ForeColor = c_DashPanelsText;

			// The second label is built as three leading spaces, the option caption, one space,
			// and the currently selected monitor string. It shows the selection as it stands at
			// this call, so a later change to strReDirPanel_SelectedMonitor shows up only after
			// another refresh or a direct label update.
			ReDirPanel_Label2.Text = "   " + CVM.Options.Caption_DashReDir_Label2 + " " + strReDirPanel_SelectedMonitor;
			ReDirPanel_Label2.Font = m_Font16Bold;
			ReDirPanel_Label2.ForeColor = c_DashPanelsText;

			// The redirection panel uses the standard gray panel colors and white border.
			ReDirPanel.BackColor = c_DashPanelsGradient2;
			ReDirPanel.BackColor2 = c_DashPanelsGradient1;
			ReDirPanel.BorderColor = c_DashPanelsBorder;

			// The volume button's first line shows the low or high caption depending on
			// m_bTempLowVolume, so it reflects the current volume state each time the dashboard is
			// refreshed.
			if (m_bTempLowVolume == true)
				ReDirPanel_ButtonVolume.Text = CVM.Options.Caption_DashReDir_VolumeLow;
			else
				ReDirPanel_ButtonVolume.Text = CVM.Options.Caption_DashReDir_VolumeHigh;

			// The second line is always the change caption, whichever state the first line shows.
			ReDirPanel_ButtonVolume.Text2 = CVM.Options.Caption_DashReDir_VolumeChange;
			ReDirPanel_ButtonVolume.Font = m_Font10Bold;
			ReDirPanel_ButtonVolume.Font2 = m_Font10Bold;
			ReDirPanel_ButtonVolume.BackColor = c_DashControlButtonGradient2;
			ReDirPanel_ButtonVolume.BackColor2 = c_DashControlButtonGradient1;
			ReDirPanel_ButtonVolume.PushedColor = c_DashControlButtonGradient1;
			ReDirPanel_ButtonVolume.PushedColor2 = c_DashControlButtonGradient2;
			ReDirPanel_ButtonVolume.BorderColor = c_DashControlButtonBorder;
			ReDirPanel_ButtonVolume.ForeColor = c_DashControlButtonText;
			ReDirPanel_ButtonVolume.ForeColor2 = c_DashControlButtonText;

			// The redirection panel's Close button uses the control-button palette.
			ReDirPanel_ButtonClose.Text = CVM.Options.Caption_DashReDir_Close_Upper;
			ReDirPanel_ButtonClose.Text2 = CVM.Options.Caption_DashReDir_Close_Lower;
			ReDirPanel_ButtonClose.Font = m_Font10Bold;
			ReDirPanel_ButtonClose.Font2 = m_Font10Bold;
			ReDirPanel_ButtonClose.BackColor = c_DashControlButtonGradient2;
			ReDirPanel_ButtonClose.BackColor2 = c_DashControlButtonGradient1;
			ReDirPanel_ButtonClose.PushedColor = c_DashControlButtonGradient1;
			ReDirPanel_ButtonClose.PushedColor2 = c_DashControlButtonGradient2;
			ReDirPanel_ButtonClose.BorderColor = c_DashControlButtonBorder;
			ReDirPanel_ButtonClose.ForeColor = c_DashControlButtonText;
			ReDirPanel_ButtonClose.ForeColor2 = c_DashControlButtonText;

			// The Reset button also uses the control-button palette, so it looks like Close rather
			// than a selection button.
			ReDirPanel_ButtonReset.Text = CVM.Options.Caption_DashReDir_Reset_Upper;
			ReDirPanel_ButtonReset.Text2 = CVM.Options.Caption_DashReDir_Reset_Lower;
			ReDirPanel_ButtonReset.Font = m_Font10Bold;
			ReDirPanel_ButtonReset.Font2 = m_Font10Bold;
			ReDirPanel_ButtonReset.BackColor = c_DashControlButtonGradient2;
			ReDirPanel_ButtonReset.BackColor2 = c_DashControlButtonGradient1;
			ReDirPanel_ButtonReset.PushedColor = c_DashControlButtonGradient1;
			ReDirPanel_ButtonReset.PushedColor2 = c_DashControlButtonGradient2;
			ReDirPanel_ButtonReset.BorderColor = c_DashControlButtonBorder;
			ReDirPanel_ButtonReset.ForeColor = c_DashControlButtonText;
			ReDirPanel_ButtonReset.ForeColor2 = c_DashControlButtonText;

			//Apply options to the NewDestination panel
			NewDestPanel_MonLabel.Text = CVM.Options.Caption_DashReDir_MonitorText;
			// The monitor label's text comes from a redirection-panel option, not a
			// new-destination one.
			NewDestPanel_MonLabel.Font = m_Font16Bold;
			// Like the second redirection label, the title is indented with three leading spaces.
			NewDestPanel_Label.Text = "   " + CVM.Options.Caption_DashNewDest_Label;
			NewDestPanel_Label.Font = m_Font16Bold;
			NewDestPanel_Label.ForeColor = c_DashPanelsText;

			// Only the first back color is assigned to this panel. Its second gradient stop and
			// its border keep whatever values they already hold.
			NewDestPanel.BackColor = c_DashPanelsGradient2;
			NewDestPanel_MonLabel.ForeColor = c_DashPanelsText;

			// The new-destination panel's Close button follows the common control-button styling.
			NewDestPanel_ButtonClose.Text = CVM.Options.Caption_DashNewDest_Close_Upper;
			NewDestPanel_ButtonClose.Text2 = CVM.Options.Caption_DashNewDest_Close_Lower;
			NewDestPanel_ButtonClose.Font = m_Font10Bold;
			NewDestPanel_ButtonClose.Font2 = m_Font10Bold;
			NewDestPanel_ButtonClose.BackColor = c_DashControlButtonGradient2;
			NewDestPanel_ButtonClose.BackColor2 = c_DashControlButtonGradient1;
			NewDestPanel_ButtonClose.PushedColor = c_DashControlButtonGradient1;
			NewDestPanel_ButtonClose.PushedColor2 = c_DashControlButtonGradient2;
			NewDestPanel_ButtonClose.BorderColor = c_DashControlButtonBorder;
			NewDestPanel_ButtonClose.ForeColor = c_DashControlButtonText;
			NewDestPanel_ButtonClose.ForeColor2 = c_DashControlButtonText;

			//Apply options to the ScreenMode panel
			ModePanel_Label.Text = CVM.Options.Caption_DashMode_Label;
			// The screen-mode panel title follows the common 16pt bold title style.
			ModePanel_Label.Font = m_Font16Bold;
			ModePanel_Label.ForeColor = c_DashPanelsText;

			// The screen-mode panel uses the standard gray panel colors and white border.
			ModePanel.BackColor = c_DashPanelsGradient2;
			ModePanel.BackColor2 = c_DashPanelsGradient1;
			ModePanel.BorderColor = c_DashPanelsBorder;

			// The screen-mode panel's Close button uses the control-button palette.
			ModePanel_ButtonClose.Text = CVM.Options.Caption_DashMode_Close_Upper;
			ModePanel_ButtonClose.Text2 = CVM.Options.Caption_DashMode_Close_Lower;
			ModePanel_ButtonClose.Font = m_Font10Bold;
			ModePanel_ButtonClose.Font2 = m_Font10Bold;
			ModePanel_ButtonClose.BackColor = c_DashControlButtonGradient2;
			ModePanel_ButtonClose.BackColor2 = c_DashControlButtonGradient1;
			ModePanel_ButtonClose.PushedColor = c_DashControlButtonGradient1;
			ModePanel_ButtonClose.PushedColor2 = c_DashControlButtonGradient2;
			ModePanel_ButtonClose.BorderColor = c_DashControlButtonBorder;
			ModePanel_ButtonClose.ForeColor = c_DashControlButtonText;
			ModePanel_ButtonClose.ForeColor2 = c_DashControlButtonText;

			// The instructions use the small 8pt regular font, so a longer text fits inside the
			// panel.
			ModePanel_Label_Instructions.Text = CVM.Options.Caption_DashMode_Instructions;
			ModePanel_Label_Instructions.Font = m_Font8Reg;
			ModePanel_Label_Instructions.ForeColor = c_DashPanelsText;


			//Apply options to the Font panel
			FontPanel_Label.Text = CVM.Options.Caption_DashFont_Label;
			// The font panel title follows the common 16pt bold title style.
			FontPanel_Label.Font = m_Font16Bold;
			FontPanel_Label.ForeColor = c_DashPanelsText;

			// The font panel uses the standard gray panel colors and white border.
			FontPanel.BackColor = c_DashPanelsGradient2;
			FontPanel.BackColor2 = c_DashPanelsGradient1;
			FontPanel.BorderColor = c_DashPanelsBorder;

			// The nested button group inside the font panel uses the lighter nested-panel palette,
			// not the outer panel's gray.
			FontPanel_Buttons.BackColor = c_DashPanelInPanelGradient2;
			FontPanel_Buttons.BackColor2 = c_DashPanelInPanelGradient1;
			FontPanel_Buttons.BorderColor = c_DashPanelInPanelBorder;

			// The font-adjustment buttons show a single caption line. Text2 is never set for them,
			// although Font2 still gets the shared bold font.
			Button_ItemSizeUp.Text = CVM.Options.Caption_DashFont_ItemSizeUp;
			Button_ItemSizeUp.Font = m_Font10Bold;
			Button_ItemSizeUp.Font2 = m_Font10Bold;
			Button_ItemSizeUp.BackColor = c_DashPanelButtonsGradient2;
			Button_ItemSizeUp.BackColor2 = c_DashPanelButtonsGradient1;
			Button_ItemSizeUp.PushedColor = c_DashPanelButtonsGradient1;
			Button_ItemSizeUp.PushedColor2 = c_DashPanelButtonsGradient2;
			Button_ItemSizeUp.BorderColor = c_DashPanelButtonsBorder;
			Button_ItemSizeUp.ForeColor = c_DashPanelButtonsText;
			Button_ItemSizeUp.ForeColor2 = c_DashPanelButtonsText;

			// Item size down matches the up button's styling.
			Button_ItemSizeDown.Text = CVM.Options.Caption_DashFont_ItemSizeDown;
			Button_ItemSizeDown.Font = m_Font10Bold;
			Button_ItemSizeDown.Font2 = m_Font10Bold;
			Button_ItemSizeDown.BackColor = c_DashPanelButtonsGradient2;
			Button_ItemSizeDown.BackColor2 = c_DashPanelButtonsGradient1;
			Button_ItemSizeDown.PushedColor = c_DashPanelButtonsGradient1;
			Button_ItemSizeDown.PushedColor2 = c_DashPanelButtonsGradient2;
			Button_ItemSizeDown.BorderColor = c_DashPanelButtonsBorder;
			Button_ItemSizeDown.ForeColor = c_DashPanelButtonsText;
			Button_ItemSizeDown.ForeColor2 = c_DashPanelButtonsText;

			// The status-box size buttons follow the same single-line pattern.
			Button_SBSizeUp.Text = CVM.Options.Caption_DashFont_StatusBoxSizeUp;
			Button_SBSizeUp.Font = m_Font10Bold;
			Button_SBSizeUp.Font2 = m_Font10Bold;
			Button_SBSizeUp.BackColor = c_DashPanelButtonsGradient2;
			Button_SBSizeUp.BackColor2 = c_DashPanelButtonsGradient1;
			Button_SBSizeUp.PushedColor = c_DashPanelButtonsGradient1;
			Button_SBSizeUp.PushedColor2 = c_DashPanelButtonsGradient2;
			Button_SBSizeUp.BorderColor = c_DashPanelButtonsBorder;
			Button_SBSizeUp.ForeColor = c_DashPanelButtonsText;
			Button_SBSizeUp.ForeColor2 = c_DashPanelButtonsText;

			// Status-box size down matches the up button's styling.
			Button_SBSizeDown.Text = CVM.Options.Caption_DashFont_StatusBoxSizeDown;
			Button_SBSizeDown.Font = m_Font10Bold;
			Button_SBSizeDown.Font2 = m_Font10Bold;
			Button_SBSizeDown.BackColor = c_DashPanelButtonsGradient2;
			Button_SBSizeDown.BackColor2 = c_DashPanelButtonsGradient1;
			Button_SBSizeDown.PushedColor = c_DashPanelButtonsGradient1;
			Button_SBSizeDown.PushedColor2 = c_DashPanelButtonsGradient2;
			Button_SBSizeDown.BorderColor = c_DashPanelButtonsBorder;
			Button_SBSizeDown.ForeColor = c_DashPanelButtonsText;
			Button_SBSizeDown.ForeColor2 = c_DashPanelButtonsText;

			// The style up and down buttons follow the same single-line pattern.
			Button_StyleUp.Text = CVM.Options.Caption_DashFont_FontStyleUp;
			Button_StyleUp.Font = m_Font10Bold;
			Button_StyleUp.Font2 = m_Font10Bold;
			Button_StyleUp.BackColor = c_DashPanelButtonsGradient2;
			Button_StyleUp.BackColor2 = c_DashPanelButtonsGradient1;
			Button_StyleUp.PushedColor = c_DashPanelButtonsGradient1;
			Button_StyleUp.PushedColor2 = c_DashPanelButtonsGradient2;
			Button_StyleUp.BorderColor = c_DashPanelButtonsBorder;
			Button_StyleUp.ForeColor = c_DashPanelButtonsText;
			Button_StyleUp.ForeColor2 = c_DashPanelButtonsText;

			// Style down matches the up button's styling.
			Button_StyleDown.Text = CVM.Options.Caption_DashFont_FontStyleDown;
			Button_StyleDown.Font = m_Font10Bold;
			Button_StyleDown.Font2 = m_Font10Bold;
			Button_StyleDown.BackColor = c_DashPanelButtonsGradient2;
			Button_StyleDown.BackColor2 = c_DashPanelButtonsGradient1;
			Button_StyleDown.PushedColor = c_DashPanelButtonsGradient1;
			Button_StyleDown.PushedColor2 = c_DashPanelButtonsGradient2;
			Button_StyleDown.BorderColor = c_DashPanelButtonsBorder;
			Button_StyleDown.ForeColor = c_DashPanelButtonsText;
			Button_StyleDown.ForeColor2 = c_DashPanelButtonsText;

			// The font up and down buttons follow the same single-line pattern.
			Button_FontUp.Text = CVM.Options.Caption_DashFont_FontUp;
			Button_FontUp.Font = m_Font10Bold;
			Button_FontUp.Font2 = m_Font10Bold;
			Button_FontUp.BackColor = c_DashPanelButtonsGradient2;
			Button_FontUp.BackColor2 = c_DashPanelButtonsGradient1;
			Button_FontUp.PushedColor = c_DashPanelButtonsGradient1;
			Button_FontUp.PushedColor2 = c_DashPanelButtonsGradient2;
			Button_FontUp.BorderColor = c_DashPanelButtonsBorder;
			Button_FontUp.ForeColor = c_DashPanelButtonsText;
			Button_FontUp.ForeColor2 = c_DashPanelButtonsText;

			// Font down matches the up button's styling.
			Button_FontDown.Text = CVM.Options.Caption_DashFont_FontDown;
			Button_FontDown.Font = m_Font10Bold;
			Button_FontDown.Font2 = m_Font10Bold;
			Button_FontDown.BackColor = c_DashPanelButtonsGradient2;
			Button_FontDown.BackColor2 = c_DashPanelButtonsGradient1;
			Button_FontDown.PushedColor = c_DashPanelButtonsGradient1;
			Button_FontDown.PushedColor2 = c_DashPanelButtonsGradient2;
			Button_FontDown.BorderColor = c_DashPanelButtonsBorder;
			Button_FontDown.ForeColor = c_DashPanelButtonsText;
			Button_FontDown.ForeColor2 = c_DashPanelButtonsText;

			// Each setting has a caption label in 12pt bold and a value label next to it.
			Label_ItemSize.Text = CVM.Options.Caption_DashFont_LabelItemSize;
			Label_ItemSize.Font = m_Font12Bold;
			Label_ItemSize.ForeColor = c_DashPanelsText;

			// The value labels get only font and color here. Their text is not assigned in this
			// method, so they keep the values they already show. The size values use the large
			// 26pt bold font.
			Label_ItemSizeValue.Font = m_Font26Bold;
			Label_ItemSizeValue.ForeColor = c_DashPanelsText;

			Label_SBSize.Text = CVM.Options.Caption_DashFont_LabelStatusBoxSize;
			Label_SBSize.Font = m_Font12Bold;
			Label_SBSize.ForeColor = c_DashPanelsText;

			// The status-box size value uses the same large 26pt bold font as the item size value.
			Label_SBSizeValue.Font = m_Font26Bold;
			Label_SBSizeValue.ForeColor = c_DashPanelsText;

			Label_Style.Text = CVM.Options.Caption_DashFont_LabelFontStyle;
			Label_Style.Font = m_Font12Bold;
			Label_Style.ForeColor = c_DashPanelsText;

			// The style and font values are names rather than numbers, so they use the smaller
			// 12pt bold font to fit.
			Label_StyleValue.Font = m_Font12Bold;
			Label_StyleValue.ForeColor = c_DashPanelsText;

			Label_Font.Text = CVM.Options.Caption_DashFont_LabelFont;
			Label_Font.Font = m_Font12Bold;
			Label_Font.ForeColor = c_DashPanelsText;

			// The font value label uses the same 12pt bold font as the style value.
			Label_FontValue.Font = m_Font12Bold;
			Label_FontValue.ForeColor = c_DashPanelsText;

			// The font panel's Close button uses the control-button palette.
			FontPanel_ButtonClose.Text = CVM.Options.Caption_DashFont_Close_Upper;
			FontPanel_ButtonClose.Text2 = CVM.Options.Caption_DashFont_Close_Lower;
			FontPanel_ButtonClose.Font = m_Font10Bold;
			FontPanel_ButtonClose.Font2 = m_Font10Bold;
			FontPanel_ButtonClose.BackColor = c_DashControlButtonGradient2;
			FontPanel_ButtonClose.BackColor2 = c_DashControlButtonGradient1;
			FontPanel_ButtonClose.PushedColor = c_DashControlButtonGradient1;
			FontPanel_ButtonClose.PushedColor2 = c_DashControlButtonGradient2;
			FontPanel_ButtonClose.BorderColor = c_DashControlButtonBorder;
			FontPanel_ButtonClose.ForeColor = c_DashControlButtonText;
			FontPanel_ButtonClose.ForeColor2 = c_DashControlButtonText;

			// The Defaults button shares the control-button palette with Close.
			FontPanel_ButtonDefaults.Text = CVM.Options.Caption_DashFont_Default_Upper;
			FontPanel_ButtonDefaults.Text2 = CVM.Options.Caption_DashFont_Default_Lower;
			FontPanel_ButtonDefaults.Font = m_Font10Bold;
			FontPanel_ButtonDefaults.Font2 = m_Font10Bold;
			FontPanel_ButtonDefaults.BackColor = c_DashControlButtonGradient2;
			FontPanel_ButtonDefaults.BackColor2 = c_DashControlButtonGradient1;
			FontPanel_ButtonDefaults.PushedColor = c_DashControlButtonGradient1;
			FontPanel_ButtonDefaults.PushedColor2 = c_DashControlButtonGradient2;
			FontPanel_ButtonDefaults.BorderColor = c_DashControlButtonBorder;
			FontPanel_ButtonDefaults.ForeColor = c_DashControlButtonText;
			FontPanel_ButtonDefaults.ForeColor2 = c_DashControlButtonText;

			//Apply options to the Order panel
			OrderPanel_Label.Text = CVM.Options.Caption_DashOrder_Label;
			// The order panel title follows the common 16pt bold title style.
			OrderPanel_Label.Font = m_Font16Bold;
			OrderPanel_Label.ForeColor = c_DashPanelsText;

			// The order panel uses the standard gray panel colors and white border.
			OrderPanel.BackColor = c_DashPanelsGradient2;
			OrderPanel.BackColor2 = c_DashPanelsGradient1;
			OrderPanel.BorderColor = c_DashPanelsBorder;

			// The order panel's Close button uses the control-button palette.
			OrderPanel_ButtonClose.Text = CVM.Options.Caption_DashOrder_Close_Upper;
			OrderPanel_ButtonClose.Text2 = CVM.Options.Caption_DashOrder_Close_Lower;
			OrderPanel_ButtonClose.Font = m_Font10Bold;
			OrderPanel_ButtonClose.Font2 = m_Font10Bold;
			OrderPanel_ButtonClose.BackColor = c_DashControlButtonGradient2;
			OrderPanel_ButtonClose.BackColor2 = c_DashControlButtonGradient1;
			OrderPanel_ButtonClose.PushedColor = c_DashControlButtonGradient1;
			OrderPanel_ButtonClose.PushedColor2 = c_DashControlButtonGradient2;
			OrderPanel_ButtonClose.BorderColor = c_DashControlButtonBorder;
			OrderPanel_ButtonClose.ForeColor = c_DashControlButtonText;
			OrderPanel_ButtonClose.ForeColor2 = c_DashControlButtonText;

			// Each order check box reloads its checked state from the matching display option on
			// every refresh. Any unsaved tick is therefore overwritten by the stored value. The
			// back color matches the panel's first color so the boxes blend in.
			OrderPanel_CheckBox1.Font = m_Font12Reg;
			OrderPanel_CheckBox1.Checked = CVM.Options.ShowMonitorName;
			OrderPanel_CheckBox1.Text = CVM.Options.Caption_DashOrder_CheckBox1;
			OrderPanel_CheckBox1.ForeColor = c_DashPanelsText;
			OrderPanel_CheckBox1.BackColor = c_DashPanelsGradient2;
			OrderPanel_CheckBox1.Visible = true;

			OrderPanel_CheckBox2.Font = m_Font12Reg;
			// The second box mirrors ShowAverageOrderTime in the same way.
			OrderPanel_CheckBox2.Checked = CVM.Options.ShowAverageOrderTime;
			OrderPanel_CheckBox2.Text = CVM.Options.Caption_DashOrder_CheckBox2;
			OrderPanel_CheckBox2.ForeColor = c_DashPanelsText;
			OrderPanel_CheckBox2.BackColor = c_DashPanelsGradient2;
			OrderPanel_CheckBox2.Visible = true;

			OrderPanel_CheckBox3.Font = m_Font12Reg;
			// The third box mirrors ShowTimeOfDay.
			OrderPanel_CheckBox3.Checked = CVM.Options.ShowTimeOfDay;
			OrderPanel_CheckBox3.Text = CVM.Options.Caption_DashOrder_CheckBox3;
			OrderPanel_CheckBox3.ForeColor = c_DashPanelsText;
			OrderPanel_CheckBox3.BackColor = c_DashPanelsGradient2;
			OrderPanel_CheckBox3.Visible = true;

			OrderPanel_CheckBox4.Font = m_Font12Reg;
			// The fourth box mirrors ShowServerName.
			OrderPanel_CheckBox4.Checked = CVM.Options.ShowServerName;
			OrderPanel_CheckBox4.Text = CVM.Options.Caption_DashOrder_CheckBox4;
			OrderPanel_CheckBox4.ForeColor = c_DashPanelsText;
			OrderPanel_CheckBox4.BackColor = c_DashPanelsGradient2;
			OrderPanel_CheckBox4.Visible = true;

			OrderPanel_CheckBox5.Font = m_Font12Reg;
			// The fifth box mirrors ShowRevenueName.
			OrderPanel_CheckBox5.Checked = CVM.Options.ShowRevenueName;
			OrderPanel_CheckBox5.Text = CVM.Options.Caption_DashOrder_CheckBox5;
			OrderPanel_CheckBox5.ForeColor = c_DashPanelsText;
			OrderPanel_CheckBox5.BackColor = c_DashPanelsGradient2;
			OrderPanel_CheckBox5.Visible = true;

			OrderPanel_CheckBox6.Font = m_Font12Reg;
			// The sixth box mirrors ShowModeName and is the last visible order check box.
			OrderPanel_CheckBox6.Checked = CVM.Options.ShowModeName;
			OrderPanel_CheckBox6.Text = CVM.Options.Caption_DashOrder_CheckBox6;
			OrderPanel_CheckBox6.ForeColor = c_DashPanelsText;
			OrderPanel_CheckBox6.BackColor = c_DashPanelsGradient2;
			OrderPanel_CheckBox6.Visible = true;

			OrderPanel_CheckBox7.Font = m_Font12Reg;
			// Boxes 7 to 10 are forced unchecked and hidden. Their captions and colors are still
			// loaded, so showing one would only need Visible and Checked to be set.
			OrderPanel_CheckBox7.Checked = false;
			OrderPanel_CheckBox7.Text = CVM.Options.Caption_DashOrder_CheckBox7;
			OrderPanel_CheckBox7.ForeColor = c_DashPanelsText;
			OrderPanel_CheckBox7.BackColor = c_DashPanelsGradient2;
			OrderPanel_CheckBox7.Visible = false;

			OrderPanel_CheckBox8.Font = m_Font12Reg;
			// Box 8 is hidden and unchecked like box 7.
			OrderPanel_CheckBox8.Checked = false;
			OrderPanel_CheckBox8.Text = CVM.Options.Caption_DashOrder_CheckBox8;
			OrderPanel_CheckBox8.ForeColor = c_DashPanelsText;
			OrderPanel_CheckBox8.BackColor = c_DashPanelsGradient2;
			OrderPanel_CheckBox8.Visible = false;

			OrderPanel_CheckBox9.Font = m_Font12Reg;
			// Box 9 is hidden and unchecked like box 7.
			OrderPanel_CheckBox9.Checked = false;
			OrderPanel_CheckBox9.Text = CVM.Options.Caption_DashOrder_CheckBox9;
			OrderPanel_CheckBox9.ForeColor = c_DashPanelsText;
			OrderPanel_CheckBox9.BackColor = c_DashPanelsGradient2;
			OrderPanel_CheckBox9.Visible = false;

			OrderPanel_CheckBox10.Font = m_Font12Reg;
			// Box 10 is hidden and unchecked like box 7.
			OrderPanel_CheckBox10.Checked = false;
			OrderPanel_CheckBox10.Text = CVM.Options.Caption_DashOrder_CheckBox10;
			OrderPanel_CheckBox10.ForeColor = c_DashPanelsText;
			OrderPanel_CheckBox10.BackColor = c_DashPanelsGradient2;
			OrderPanel_CheckBox10.Visible = false;

			//Apply options to the BumpBox panel
			BumpBoxPanel_Label.Text = CVM.Options.Caption_DashBumpBox_Label;
			// The bump-box panel title follows the common 16pt bold title style.
			BumpBoxPanel_Label.Font = m_Font16Bold;
			BumpBoxPanel_Label.ForeColor = c_DashPanelsText;

			// The bump-box panel uses the standard gray panel colors and white border.
			BumpBoxPanel.BackColor = c_DashPanelsGradient2;
			BumpBoxPanel.BackColor2 = c_DashPanelsGradient1;
			BumpBoxPanel.BorderColor = c_DashPanelsBorder;

			// The bump-box panel's Close button uses the control-button palette.
			BumpBoxPanel_ButtonClose.Text = CVM.Options.Caption_DashBumpBox_Close_Upper;
			BumpBoxPanel_ButtonClose.Text2 = CVM.Options.Caption_DashBumpBox_Close_Lower;
			BumpBoxPanel_ButtonClose.Font = m_Font10Bold;
			BumpBoxPanel_ButtonClose.Font2 = m_Font10Bold;
			BumpBoxPanel_ButtonClose.BackColor = c_DashControlButtonGradient2;
			BumpBoxPanel_ButtonClose.BackColor2 = c_DashControlButtonGradient1;
			BumpBoxPanel_ButtonClose.PushedColor = c_DashControlButtonGradient1;
			BumpBoxPanel_ButtonClose.PushedColor2 = c_DashControlButtonGradient2;
			BumpBoxPanel_ButtonClose.BorderColor = c_DashControlButtonBorder;
			BumpBoxPanel_ButtonClose.ForeColor = c_DashControlButtonText;
			BumpBoxPanel_ButtonClose.ForeColor2 = c_DashControlButtonText;

			// Bump-box check boxes 1 to 7 each reload their checked state from an enable option on
			// every refresh, just as the order boxes do.
			BumpBoxPanel_CheckBox1.Font = m_Font12Reg;
			BumpBoxPanel_CheckBox1.Checked = CVM.Options.Enable4ScreenButton;
			BumpBoxPanel_CheckBox1.Text = CVM.Options.Caption_DashBumpBox_CheckBox1;
			BumpBoxPanel_CheckBox1.ForeColor = c_DashPanelsText;
			BumpBoxPanel_CheckBox1.BackColor = c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox1.Visible = true;

			BumpBoxPanel_CheckBox2.Font = m_Font12Reg;
			// The second box mirrors Enable8ScreenButton.
			BumpBoxPanel_CheckBox2.Checked = CVM.Options.Enable8ScreenButton;
			BumpBoxPanel_CheckBox2.Text = CVM.Options.Caption_DashBumpBox_CheckBox2;
			BumpBoxPanel_CheckBox2.ForeColor = c_DashPanelsText;
			BumpBoxPanel_CheckBox2.BackColor = c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox2.Visible = true;

			BumpBoxPanel_CheckBox3.Font = m_Font12Reg;
			// The third box mirrors EnableSplitButton.
			BumpBoxPanel_CheckBox3.Checked = CVM.Options.EnableSplitButton;
			BumpBoxPanel_CheckBox3.Text = CVM.Options.Caption_DashBumpBox_CheckBox3;
			BumpBoxPanel_CheckBox3.ForeColor = c_DashPanelsText;
			BumpBoxPanel_CheckBox3.BackColor = c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox3.Visible = true;

			BumpBoxPanel_CheckBox4.Font = m_Font12Reg;
			// The fourth box mirrors EnableSummaryButton.
			BumpBoxPanel_CheckBox4.Checked = CVM.Options.EnableSummaryButton;
			BumpBoxPanel_CheckBox4.Text = CVM.Options.Caption_DashBumpBox_CheckBox4;
			BumpBoxPanel_CheckBox4.ForeColor = c_DashPanelsText;
			BumpBoxPanel_CheckBox4.BackColor = c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox4.Visible = true;

			BumpBoxPanel_CheckBox5.Font = m_Font12Reg;
			// Boxes 5 to 7 mirror the three beep options, starting with EnableBeepOnNewOrder.
			BumpBoxPanel_CheckBox5.Checked = CVM.Options.EnableBeepOnNewOrder;
			BumpBoxPanel_CheckBox5.Text = CVM.Options.Caption_DashBumpBox_CheckBox5;
			BumpBoxPanel_CheckBox5.ForeColor = c_DashPanelsText;
			BumpBoxPanel_CheckBox5.BackColor = c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox5.Visible = true;

			BumpBoxPanel_CheckBox6.Font = m_Font12Reg;
			// The sixth box mirrors EnableBeepOnComplete.
			BumpBoxPanel_CheckBox6.Checked = CVM.Options.EnableBeepOnComplete;
			BumpBoxPanel_CheckBox6.Text = CVM.Options.Caption_DashBumpBox_CheckBox6;
			BumpBoxPanel_CheckBox6.ForeColor = c_DashPanelsText;
			BumpBoxPanel_CheckBox6.BackColor = c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox6.Visible = true;

			BumpBoxPanel_CheckBox7.Font = m_Font12Reg;
			// The seventh box mirrors EnableBeepOnBlank and is the last visible bump-box check
			// box.
			BumpBoxPanel_CheckBox7.Checked = CVM.Options.EnableBeepOnBlank;
			BumpBoxPanel_CheckBox7.Text = CVM.Options.Caption_DashBumpBox_CheckBox7;
			BumpBoxPanel_CheckBox7.ForeColor = c_DashPanelsText;
			BumpBoxPanel_CheckBox7.BackColor = c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox7.Visible = true;

			BumpBoxPanel_CheckBox8.Font = m_Font12Reg;
			// Boxes 8 to 10 are forced unchecked and hidden, with their captions still loaded.
			BumpBoxPanel_CheckBox8.Checked = false;
			BumpBoxPanel_CheckBox8.Text = CVM.Options.Caption_DashBumpBox_CheckBox8;
			BumpBoxPanel_CheckBox8.ForeColor = c_DashPanelsText;
			BumpBoxPanel_CheckBox8.BackColor = c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox8.Visible = false;

			BumpBoxPanel_CheckBox9.Font = m_Font12Reg;
			// Box 9 is hidden and unchecked like box 8.
			BumpBoxPanel_CheckBox9.Checked = false;
			BumpBoxPanel_CheckBox9.Text = CVM.Options.Caption_DashBumpBox_CheckBox9;
			BumpBoxPanel_CheckBox9.ForeColor = c_DashPanelsText;
			BumpBoxPanel_CheckBox9.BackColor = c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox9.Visible = false;

			BumpBoxPanel_CheckBox10.Font = m_Font12Reg;
			// Box 10 is hidden and unchecked like box 8.
			BumpBoxPanel_CheckBox10.Checked = false;
			BumpBoxPanel_CheckBox10.Text = CVM.Options.Caption_DashBumpBox_CheckBox10;
			BumpBoxPanel_CheckBox10.ForeColor = c_DashPanelsText;
			BumpBoxPanel_CheckBox10.BackColor = c_DashPanelsGradient2;
			BumpBoxPanel_CheckBox10.Visible = false;

			//Apply options to the Option panel
			OptionPanel_Label.Text = CVM.Options.Caption_DashOption_Label;
			// The option panel title follows the common 16pt bold title style.
			OptionPanel_Label.Font = m_Font16Bold;
			OptionPanel_Label.ForeColor = c_DashPanelsText;

			// The option panel uses the standard gray panel colors and white border.
			OptionPanel.BackColor = c_DashPanelsGradient2;
			OptionPanel.BackColor2 = c_DashPanelsGradient1;
			OptionPanel.BorderColor = c_DashPanelsBorder;

			// The option panel's Close button uses the control-button palette.
			OptionPanel_ButtonClose.Text = CVM.Options.Caption_DashOption_Close_Upper;
			OptionPanel_ButtonClose.Text2 = CVM.Options.Caption_DashOption_Close_Lower;
			OptionPanel_ButtonClose.Font = m_Font10Bold;
			OptionPanel_ButtonClose.Font2 = m_Font10Bold;
			OptionPanel_ButtonClose.BackColor = c_DashControlButtonGradient2;
			OptionPanel_ButtonClose.BackColor2 = c_DashControlButtonGradient1;
			OptionPanel_ButtonClose.PushedColor = c_DashControlButtonGradient1;
			OptionPanel_ButtonClose.PushedColor2 = c_DashControlButtonGradient2;
			OptionPanel_ButtonClose.BorderColor = c_DashControlButtonBorder;
			OptionPanel_ButtonClose.ForeColor = c_DashControlButtonText;
			OptionPanel_ButtonClose.ForeColor2 = c_DashControlButtonText;

			// The option panel's tab contents are styled by the tab control's own RefreshAll, not
			// here. It is called after the panel's colors are set.
			OptionPanel_TabControl.RefreshAll();

			//Apply the options to the Panel8 panel
			if (CVM.Options.SuspendLoadBalancing == false)
			{
				// While load balancing is not suspended, the status label shows the open caption
				// and the first button offers the close captions. The button text is prefixed with
				// "1 - ".
				Panel8_Label_BalanceStatus.Text = CVM.Options.Caption_DashPanel8_Label_BalanceStatus_Open;
				Panel8_Button1.Text = "1 - " + CVM.Options.Caption_DashPanel8_Button1_Close_Upper;
				Panel8_Button1.Text2 = CVM.Options.Caption_DashPanel8_Button1_Close_Lower;
			}
			else
			{
				// While load balancing is suspended, the captions swap: the status reads closed
				// and the button offers the open captions, with the same "1 - " prefix.
				Panel8_Label_BalanceStatus.Text = CVM.Options.Caption_DashPanel8_Label_BalanceStatus_Closed;
				Panel8_Button1.Text = "1 - " + CVM.Options.Caption_DashPanel8_Button1_Open_Upper;
				Panel8_Button1.Text2 = CVM.Options.Caption_DashPanel8_Button1_Open_Lower;
			}			
			// The status label's font and color are set after either branch, so both states share
			// one style.
			Panel8_Label_BalanceStatus.Font = m_Font16Bold;
			Panel8_Label_BalanceStatus.ForeColor = c_DashPanelsText;

			Panel8_Label.Text = CVM.Options.Caption_DashPanel8_Label;
			// The Panel8 title follows the common 16pt bold title style.
			Panel8_Label.Font = m_Font16Bold;
			Panel8_Label.ForeColor = c_DashPanelsText;

			// Panel8 uses the standard gray panel colors and white border.
			Panel8.BackColor = c_DashPanelsGradient2;
			Panel8.BackColor2 = c_DashPanelsGradient1;
			Panel8.BorderColor = c_DashPanelsBorder;

			// Panel8's Close button uses the control-button palette.
			Panel8_ButtonClose.Text = CVM.Options.Caption_DashPanel8_Close_Upper;
			Panel8_ButtonClose.Text2 = CVM.Options.Caption_DashPanel8_Close_Lower;
			Panel8_ButtonClose.Font = m_Font10Bold;
			Panel8_ButtonClose.Font2 = m_Font10Bold;
			Panel8_ButtonClose.BackColor = c_DashControlButtonGradient2;
			Panel8_ButtonClose.BackColor2 = c_DashControlButtonGradient1;
			Panel8_ButtonClose.PushedColor = c_DashControlButtonGradient1;
			Panel8_ButtonClose.PushedColor2 = c_DashControlButtonGradient2;
			Panel8_ButtonClose.BorderColor = c_DashControlButtonBorder;
			Panel8_ButtonClose.ForeColor = c_DashControlButtonText;
			Panel8_ButtonClose.ForeColor2 = c_DashControlButtonText;

			// The first button's captions were chosen in the load-balancing branch above. Here
			// only its font and panel-button colors are applied, which are the same in both
			// states.
			Panel8_Button1.Font = m_Font10Bold;
			Panel8_Button1.Font2 = m_Font10Bold;
			Panel8_Button1.BackColor = c_DashPanelButtonsGradient2;
			Panel8_Button1.BackColor2 = c_DashPanelButtonsGradient1;
			Panel8_Button1.PushedColor = c_DashPanelButtonsGradient1;
			Panel8_Button1.PushedColor2 = c_DashPanelButtonsGradient2;
			Panel8_Button1.BorderColor = c_DashPanelButtonsBorder;
			Panel8_Button1.ForeColor = c_DashPanelButtonsText;
			Panel8_Button1.ForeColor2 = c_DashPanelButtonsText;
		}
	}
}
