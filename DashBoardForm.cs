/*
 * Holds the per-instance state of the dashboard form: a MainForm2 reference, a cached gradient
 * bitmap and a list of installed font names, seven Font fields, two enum fields recording which
 * panel and which report are on screen, and a fixed colour palette. The palette fields come in
 * families, each with two gradient stops, a border and, in most families, a text colour, grouped
 * by the element their names refer to. The remaining fields are control references grouped by
 * panel under the star headings, and each group has a close button. Every group except the main
 * menu also has a title label. Only the colour fields and ModePanel_Selected get values at
 * declaration, and every other field starts as null, zero or the enum's zero value until it is
 * assigned.
 */
using System.Drawing;
using System.Collections;
using System.Windows.Forms;


namespace TORNEREL
{
	public partial class DashBoardForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// There is no initializer, so this starts at the ScreenMode member whose value is zero,
		/// unlike ModePanel_Selected below, which is set explicitly.
		/// </summary>
		private ScreenMode m_DefaultModeOnEnteringPgmScreen;
		/// <summary>
		/// This field holds a reference to a MainForm2 instance and is null until assigned, so any
		/// member access before that throws NullReferenceException.
		/// </summary>
		private MainForm2 MainForm;

		/// <summary>
		/// Bitmap wraps an unmanaged GDI+ image, so a replaced bitmap has to be disposed. The
		/// Dispose override of this form disposes only the components container, so this field and
		/// the Font fields below are released separately.
		/// </summary>
		private System.Drawing.Bitmap m_GradientBitmap;
		/// <summary>
		/// This array of font names is null until filled, so a lookup has to handle both null and
		/// an empty array.
		/// </summary>
		private string[] m_InstalledFonts;
		/// <summary>
		/// System.Drawing.Font is immutable, so giving any of these seven fonts a new size or style
		/// means creating a new Font and disposing the old one rather than editing it.
		/// </summary>
		private System.Drawing.Font m_Font8Reg;
		private System.Drawing.Font m_Font10Bold;
		private System.Drawing.Font m_Font12Reg;
		private System.Drawing.Font m_Font12Bold;
		private System.Drawing.Font m_Font16Bold;
		private System.Drawing.Font m_Font26Bold;
		private System.Drawing.Font m_FontForReportTextBox;

		/// <summary>
		/// Both fields begin at the enum member with value zero, and they are the form's record of
		/// what is showing, so code that switches panel or report has to update them to keep them
		/// accurate.
		/// </summary>
		private enumDashPanels m_CurrentlyDisplayedPanel;
		private enumDashReports m_CurrentlyDisplayedReport;
		/// <summary>
		/// Color is a struct and cannot be declared const, so these c_ palette values are instance
		/// fields set once for each form. The three-argument FromArgb sets alpha to 255, so
		/// FromArgb(90,105,115) yields the opaque ARGB value 0xFF5A6973.
		/// </summary>
		private Color c_DashGradient1 = Color.FromArgb(90,105,115);
		private Color c_DashGradient2 = Color.FromArgb(185,193,198);

		private Color c_DashButtonGradient1 = Color.FromArgb(170,220,90);
		private Color c_DashButtonGradient2 = Color.FromArgb(90,110,21);
		/// <summary>
		/// The button border repeats the first gradient stop's exact RGB (170,220,90), but they are
		/// separate fields, so changing one does not change the other.
		/// </summary>
		private Color c_DashButtonBorder = Color.FromArgb(170,220,90);
		private Color c_DashButtonText = Color.FromArgb(218,201,234);

		/// <summary>
		/// This family holds the same four values as the c_DashPanels family below, and
		/// c_DashPanelInPanel shares its first stop, border and text. Each is a separate field, so
		/// retuning one element leaves the others unchanged.
		/// </summary>
		private Color c_DashControlButtonGradient1 = Color.FromArgb(218,227,241);
		private Color c_DashControlButtonGradient2 = Color.FromArgb(37,67,89);
		private Color c_DashControlButtonBorder = Color.FromArgb(175,212,252);
		/// <summary>
		/// FromArgb(255,255,255) has the same ARGB as Color.White but is not a named known colour,
		/// so comparing it with Color.White using == or Equals returns false, while comparing
		/// ToArgb() values returns true.
		/// </summary>
		private Color c_DashControlButtonText = Color.FromArgb(255, 255, 255);

		/// <summary>
		/// The second stop is pure white, and the border (193,220,249) differs from the border used
		/// by the panel families below.
		/// </summary>
		private Color c_DashMenuPanelGradient1 = Color.FromArgb(155,175,182);
		private Color c_DashMenuPanelGradient2 = Color.FromArgb(255,255,255);
		private Color c_DashMenuPanelBorder = Color.FromArgb(193,220,249);

		private Color c_DashPanelsGradient1 = Color.FromArgb(218,227,241);
		private Color c_DashPanelsGradient2 = Color.FromArgb(37,67,89);
		private Color c_DashPanelsBorder = Color.FromArgb(175,212,252);
		private Color c_DashPanelsText = Color.FromArgb(255, 255, 255);

		/// <summary>
		/// The second stop (75,101,145) and the border (92,173,234) appear in no other family of
		/// this palette.
		/// </summary>
		private Color c_DashPanelButtonsGradient1 = Color.FromArgb(187,198,215);
		private Color c_DashPanelButtonsGradient2 = Color.FromArgb(75,101,145);
		private Color c_DashPanelButtonsBorder = Color.FromArgb(92,173,234);
		private Color c_DashPanelButtonsText = Color.FromArgb(255, 255, 255);

		private Color c_DashPanelInPanelGradient1 = Color.FromArgb(218,227,241);
		/// <summary>
		/// Only the second stop, (60,91,126) here against (37,67,89), distinguishes this family
		/// from c_DashPanels.
		/// </summary>
		private Color c_DashPanelInPanelGradient2 = Color.FromArgb(60,91,126);
		private Color c_DashPanelInPanelBorder = Color.FromArgb(175,212,252);
		private Color c_DashPanelInPanelText = Color.FromArgb(255, 255, 255);


//* Main Menu Panel
		private ClassTransparentRoundedPanel MainMenu_Panel;
		 /// <summary>
		 /// Eight numbered buttons plus the close and touch-calibrate buttons make up the ten
		 /// controls of the main menu panel.
		 /// </summary>
		 private ClassTransparentRoundedControl MainMenu_Button1;
		 private ClassTransparentRoundedControl MainMenu_Button2;
		 private ClassTransparentRoundedControl MainMenu_Button3;
		 private ClassTransparentRoundedControl MainMenu_Button4;
		 private ClassTransparentRoundedControl MainMenu_Button5;
		 private ClassTransparentRoundedControl MainMenu_Button6;
		 private ClassTransparentRoundedControl MainMenu_Button7;
		 private ClassTransparentRoundedControl MainMenu_Button8;
		 private ClassTransparentRoundedControl MainMenu_ButtonClose;
			private ClassTransparentRoundedControl MainMenu_ButtonCalibrateTouch;

//* Font Panel
		private ClassTransparentRoundedPanel FontPanel;
		 private ClassTransparentRoundedControl FontPanel_ButtonClose;
		 private ClassTransparentRoundedControl FontPanel_ButtonDefaults;
		 private ClassTransparentRoundedPanel SamplePanel;
		 private ClassTransparentRoundedPanel FontPanel_Buttons;
		 /// <summary>
		 /// Each of the four settings ItemSize, SBSize, Style and Font has a caption label, a value
		 /// label and an Up/Down button pair. The declaration order differs between groups, so
		 /// match controls by name, not by position.
		 /// </summary>
		 private System.Windows.Forms.Label Label_ItemSize;
		 private ClassTransparentRoundedControl Button_ItemSizeUp;
		 private System.Windows.Forms.Label Label_ItemSizeValue;
		 private ClassTransparentRoundedControl Button_ItemSizeDown;
		 private ClassTransparentRoundedControl Button_SBSizeDown;
		 private ClassTransparentRoundedControl Button_SBSizeUp;
		 private System.Windows.Forms.Label Label_SBSizeValue;
		 private System.Windows.Forms.Label Label_SBSize;
		 private ClassTransparentRoundedControl Button_StyleDown;
		 private ClassTransparentRoundedControl Button_StyleUp;
		 private System.Windows.Forms.Label Label_StyleValue;
		 private System.Windows.Forms.Label Label_Style;
		 private ClassTransparentRoundedControl Button_FontDown;
		 private ClassTransparentRoundedControl Button_FontUp;
		 private System.Windows.Forms.Label Label_FontValue;
		 private System.Windows.Forms.Label Label_Font;
		 private System.Windows.Forms.Label FontPanel_Label;

//* Report Panel
		 private ClassTransparentRoundedPanel ReportPanel;
		 private System.Windows.Forms.Label ReportPanel_Label;
		 private ClassTransparentRoundedControl ReportPanel_ButtonPrint;
		 private ClassTransparentRoundedControl ReportPanel_ButtonClose;
		 /// <summary>
		 /// This is a standard WinForms TextBox, and m_FontForReportTextBox is the font field whose
		 /// name ties it to this box.
		 /// </summary>
		 private System.Windows.Forms.TextBox ReportPanel_TextBox;
		 /// <summary>
		 /// There are eight numbered report buttons, the same count as the numbered main menu
		 /// buttons.
		 /// </summary>
		 private ClassTransparentRoundedControl ReportPanel_Button1;
		 private ClassTransparentRoundedControl ReportPanel_Button2;
		 private ClassTransparentRoundedControl ReportPanel_Button3;
		 private ClassTransparentRoundedControl ReportPanel_Button4;
		 private ClassTransparentRoundedControl ReportPanel_Button5;
		 private ClassTransparentRoundedControl ReportPanel_Button6;
		 private ClassTransparentRoundedControl ReportPanel_Button7;
		 private ClassTransparentRoundedControl ReportPanel_Button8;

//* Redirect Panel
		 private ClassTransparentRoundedPanel ReDirPanel;
		 private System.Windows.Forms.Label ReDirPanel_Label;
		 private System.Windows.Forms.Label ReDirPanel_Label2;
		 private ClassTransparentRoundedControl ReDirPanel_ButtonClose;
		 private ClassTransparentRoundedControl ReDirPanel_ButtonReset;
		 private ClassTransparentRoundedControl ReDirPanel_ButtonVolume;
		 /// <summary>
		 /// All 32 monitor buttons are typed as the base Control, so members of the concrete
		 /// control type need a cast.
		 /// </summary>
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon1;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon2;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon3;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon4;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon5;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon6;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon7;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon8;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon9;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon10;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon11;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon12;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon13;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon14;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon15;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon16;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon17;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon18;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon19;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon20;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon21;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon22;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon23;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon24;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon25;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon26;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon27;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon28;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon29;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon30;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon31;
		 private System.Windows.Forms.Control ReDirPanel_Button_Mon32;
		 /// <summary>
		 /// This int array starts null and gets its length wherever it is allocated, so any index
		 /// has to be checked against Length.
		 /// </summary>
		 private int[] LocalReDirArray;

//NewDest Panel
		 private System.Windows.Forms.Panel NewDestPanel;
		 private System.Windows.Forms.Label NewDestPanel_MonLabel;
		 private System.Windows.Forms.Label NewDestPanel_Label;
		 private ClassTransparentRoundedControl NewDestPanel_ButtonClose;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon1;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon2;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon3;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon4;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon5;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon6;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon7;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon8;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon9;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon10;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon11;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon12;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon13;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon14;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon15;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon16;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon17;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon18;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon19;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon20;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon21;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon22;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon23;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon24;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon25;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon26;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon27;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon28;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon29;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon30;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon31;
		 private System.Windows.Forms.Control NewDestPanel_Button_Mon32;
		 /// <summary>
		 /// This extra destination button comes on top of the 32 numbered ones, giving 33
		 /// monitor-choice controls on this panel.
		 /// </summary>
		 private System.Windows.Forms.Control NewDestPanel_Button_MonNull;
        /// <summary>
        /// The selected monitor starts at 0, which is outside the 1 to 32 numbering of the monitor
        /// button fields.
        /// </summary>
        private int NewDestPanel_SelectedMonitor;

//* Mode Panel
		 private ClassTransparentRoundedPanel ModePanel;
		 private System.Windows.Forms.Label ModePanel_Label;
		 private ClassTransparentRoundedControl ModePanel_ButtonClose;
		private System.Windows.Forms.Label ModePanel_Label_Instructions;
		/// <summary>
		/// This is the only ScreenMode field with an explicit initializer, so a fresh form holds
		/// Carousel_1x1 as selected before any mode button is used.
		/// </summary>
		private ScreenMode ModePanel_Selected = ScreenMode.Carousel_1x1;
		/// <summary>
		/// The mode buttons come in four groups of eight, numbered 3 to 10, for the x1, x2, Split
		/// and Sum layouts. That makes 32 grouped buttons, plus the three standalone buttons below.
		/// </summary>
		private System.Windows.Forms.Control ModePanel_Button_3x1;
		private System.Windows.Forms.Control ModePanel_Button_4x1;
		private System.Windows.Forms.Control ModePanel_Button_5x1;
		private System.Windows.Forms.Control ModePanel_Button_6x1;
		private System.Windows.Forms.Control ModePanel_Button_7x1;
		private System.Windows.Forms.Control ModePanel_Button_8x1;
		private System.Windows.Forms.Control ModePanel_Button_9x1;
		private System.Windows.Forms.Control ModePanel_Button_10x1;

		private System.Windows.Forms.Control ModePanel_Button_3x2;
		private System.Windows.Forms.Control ModePanel_Button_4x2;
		private System.Windows.Forms.Control ModePanel_Button_5x2;
		private System.Windows.Forms.Control ModePanel_Button_6x2;
		private System.Windows.Forms.Control ModePanel_Button_7x2;
		private System.Windows.Forms.Control ModePanel_Button_8x2;
		private System.Windows.Forms.Control ModePanel_Button_9x2;
		private System.Windows.Forms.Control ModePanel_Button_10x2;

		private System.Windows.Forms.Control ModePanel_Button_3Split;
		private System.Windows.Forms.Control ModePanel_Button_4Split;
		private System.Windows.Forms.Control ModePanel_Button_5Split;
		private System.Windows.Forms.Control ModePanel_Button_6Split;
		private System.Windows.Forms.Control ModePanel_Button_7Split;
		private System.Windows.Forms.Control ModePanel_Button_8Split;
		private System.Windows.Forms.Control ModePanel_Button_9Split;
		private System.Windows.Forms.Control ModePanel_Button_10Split;

		private System.Windows.Forms.Control ModePanel_Button_3Sum;
		private System.Windows.Forms.Control ModePanel_Button_4Sum;
		private System.Windows.Forms.Control ModePanel_Button_5Sum;
		private System.Windows.Forms.Control ModePanel_Button_6Sum;
		private System.Windows.Forms.Control ModePanel_Button_7Sum;
		private System.Windows.Forms.Control ModePanel_Button_8Sum;
		private System.Windows.Forms.Control ModePanel_Button_9Sum;
		private System.Windows.Forms.Control ModePanel_Button_10Sum;

		private System.Windows.Forms.Control ModePanel_Button_Notification;
		private System.Windows.Forms.Control ModePanel_Button_Production;
		private System.Windows.Forms.Control ModePanel_Button_OCS;

//* Order Queue Panel
		 private ClassTransparentRoundedPanel OrderPanel;
		 private System.Windows.Forms.Label OrderPanel_Label;
		 private ClassTransparentRoundedControl OrderPanel_ButtonClose;

		 /// <summary>
		 /// The ten checkboxes are numbered 1 to 10, and the BumpBox panel below declares an
		 /// identically numbered set of ten.
		 /// </summary>
		 private System.Windows.Forms.CheckBox OrderPanel_CheckBox1;
		 private System.Windows.Forms.CheckBox OrderPanel_CheckBox2;
		 private System.Windows.Forms.CheckBox OrderPanel_CheckBox3;
		 private System.Windows.Forms.CheckBox OrderPanel_CheckBox4;
		 private System.Windows.Forms.CheckBox OrderPanel_CheckBox5;
		 private System.Windows.Forms.CheckBox OrderPanel_CheckBox6;
		 private System.Windows.Forms.CheckBox OrderPanel_CheckBox7;
		 private System.Windows.Forms.CheckBox OrderPanel_CheckBox8;
		 private System.Windows.Forms.CheckBox OrderPanel_CheckBox9;
		 private System.Windows.Forms.CheckBox OrderPanel_CheckBox10;

//* BumpBox Queue Panel
		 private ClassTransparentRoundedPanel BumpBoxPanel;
		 private System.Windows.Forms.Label BumpBoxPanel_Label;
		 private ClassTransparentRoundedControl BumpBoxPanel_ButtonClose;

		 private System.Windows.Forms.CheckBox BumpBoxPanel_CheckBox1;
		 private System.Windows.Forms.CheckBox BumpBoxPanel_CheckBox2;
		 private System.Windows.Forms.CheckBox BumpBoxPanel_CheckBox3;
		 private System.Windows.Forms.CheckBox BumpBoxPanel_CheckBox4;
		 private System.Windows.Forms.CheckBox BumpBoxPanel_CheckBox5;
		 private System.Windows.Forms.CheckBox BumpBoxPanel_CheckBox6;
		 private System.Windows.Forms.CheckBox BumpBoxPanel_CheckBox7;
		 private System.Windows.Forms.CheckBox BumpBoxPanel_CheckBox8;
		 private System.Windows.Forms.CheckBox BumpBoxPanel_CheckBox9;
		 private System.Windows.Forms.CheckBox BumpBoxPanel_CheckBox10;

//* Options  Panel
		 private ClassTransparentRoundedPanel OptionPanel;
		 private System.Windows.Forms.Label OptionPanel_Label;
		 private ClassTransparentRoundedControl OptionPanel_ButtonClose;
		 /// <summary>
		 /// ControlAdvancedOptionTab is the only content control declared for this panel besides
		 /// its label and close button.
		 /// </summary>
		 private ControlAdvancedOptionTab OptionPanel_TabControl;

//* Advanced  Panel
		 private ClassTransparentRoundedPanel Panel8;
		 private System.Windows.Forms.Label Panel8_Label;
		 private ClassTransparentRoundedControl Panel8_ButtonClose;

		/// <summary>
		/// One action button and one status label are the panel's only controls beyond its title
		/// label and close button.
		/// </summary>
		private ClassTransparentRoundedControl Panel8_Button1;
		private System.Windows.Forms.Label Panel8_Label_BalanceStatus;
	}
}
