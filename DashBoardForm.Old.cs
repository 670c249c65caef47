/*
 * Holds the field declarations, disposal and designer setup for the dashboard form, plus a Visible
 * property that raises its own change event. The fields cover the shared fonts, the color set, and
 * one group of rounded panels, labels, buttons and check boxes per dashboard panel.
 * InitializeComponent sets the form's size, scaling and border style and subscribes its load,
 * activation, closing and keyboard handlers. Visible and the VisibleChanged event declared here
 * hide the inherited members with the same names. Only code that goes through a DashBoardForm
 * reference reaches them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TORNEREL
{
    public partial class DashBoardForm : Form
    {
        /// <summary>
        /// Screen mode held for the moment the program screen is entered; it has the same
        /// ScreenMode type as the ModePanel_Selected field.
        /// </summary>
        private ScreenMode m_DefaultModeOnEnteringPgmScreen;
        private MainForm2 MainForm;
        private Bitmap m_GradientBitmap;
        /// <summary>
        /// Font family names are kept as plain strings, separate from the Font objects below.
        /// </summary>
        private string[] m_InstalledFonts;
        /// <summary>
        /// Font fields are named by point size and style, for example 8 regular or 26 bold, with a
        /// separate font for the report text box.
        /// </summary>
        private Font m_Font8Reg;
        private Font m_Font10Bold;
        private Font m_Font12Reg;
        private Font m_Font12Bold;
        private Font m_Font16Bold;
        private Font m_Font26Bold;
        private Font m_FontForReportTextBox;
        /// <summary>
        /// Which dashboard panel and which report are showing, as values of their own enums.
        /// </summary>
        private enumDashPanels m_CurrentlyDisplayedPanel;
        private enumDashReports m_CurrentlyDisplayedReport;

        /// <summary>
        /// Color fields come in groups per element kind (background, buttons, control buttons, menu
        /// panel, panels, panel buttons, panel-in-panel). Each group has two gradient colors and a
        /// border color, and most also have a text color.
        /// </summary>
        private Color c_DashGradient1;
        private Color c_DashGradient2;
        private Color c_DashButtonGradient1;
        private Color c_DashButtonGradient2;
        private Color c_DashButtonBorder;
        private Color c_DashButtonText;
        private Color c_DashControlButtonGradient1;
        private Color c_DashControlButtonGradient2;
        private Color c_DashControlButtonBorder;
        private Color c_DashControlButtonText;
        private Color c_DashMenuPanelGradient1;
        private Color c_DashMenuPanelGradient2;
        private Color c_DashMenuPanelBorder;
        private Color c_DashPanelsGradient1;
        private Color c_DashPanelsGradient2;
        private Color c_DashPanelsBorder;
        private Color c_DashPanelsText;
        private Color c_DashPanelButtonsGradient1;
        private Color c_DashPanelButtonsGradient2;
        private Color c_DashPanelButtonsBorder;
        private Color c_DashPanelButtonsText;
        private Color c_DashPanelInPanelGradient1;
        private Color c_DashPanelInPanelGradient2;
        private Color c_DashPanelInPanelBorder;
        private Color c_DashPanelInPanelText;

        /// <summary>
        /// Main menu controls: eight numbered buttons plus close and touch-calibration buttons, all
        /// of the custom rounded control type.
        /// </summary>
        private ClassTransparentRoundedPanel MainMenu_Panel;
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

        /// <summary>
        /// Font settings panel: each setting (item size, SB size, style, font) has a caption label,
        /// a value label and an up/down button pair, next to a sample panel.
        /// </summary>
        private ClassTransparentRoundedPanel FontPanel;
        private ClassTransparentRoundedControl FontPanel_ButtonClose;
        private ClassTransparentRoundedControl FontPanel_ButtonDefaults;
        private ClassTransparentRoundedPanel SamplePanel;
        private ClassTransparentRoundedPanel FontPanel_Buttons;
        private Label Label_ItemSize;
        private ClassTransparentRoundedControl Button_ItemSizeUp;
        private Label Label_ItemSizeValue;
        private ClassTransparentRoundedControl Button_ItemSizeDown;
        private ClassTransparentRoundedControl Button_SBSizeDown;
        private ClassTransparentRoundedControl Button_SBSizeUp;
        private Label Label_SBSizeValue;
        private Label Label_SBSize;
        private ClassTransparentRoundedControl Button_StyleDown;
        private ClassTransparentRoundedControl Button_StyleUp;
        private Label Label_StyleValue;
        private Label Label_Style;
        private ClassTransparentRoundedControl Button_FontDown;
        private ClassTransparentRoundedControl Button_FontUp;
        private Label Label_FontValue;
        private Label Label_Font;
        private Label FontPanel_Label;

        /// <summary>
        /// Report panel: a text box with print and close buttons and eight numbered report buttons.
        /// </summary>
        private ClassTransparentRoundedPanel ReportPanel;
        private Label ReportPanel_Label;
        private ClassTransparentRoundedControl ReportPanel_ButtonPrint;
        private ClassTransparentRoundedControl ReportPanel_ButtonClose;
        private TextBox ReportPanel_TextBox;
        private ClassTransparentRoundedControl ReportPanel_Button1;
        private ClassTransparentRoundedControl ReportPanel_Button2;
        private ClassTransparentRoundedControl ReportPanel_Button3;
        private ClassTransparentRoundedControl ReportPanel_Button4;
        private ClassTransparentRoundedControl ReportPanel_Button5;
        private ClassTransparentRoundedControl ReportPanel_Button6;
        private ClassTransparentRoundedControl ReportPanel_Button7;
        private ClassTransparentRoundedControl ReportPanel_Button8;

        /// <summary>
        /// ReDir panel: close, reset and volume buttons and ten monitor buttons. The monitor
        /// buttons are typed only as Control.
        /// </summary>
        private ClassTransparentRoundedPanel ReDirPanel;
        private Label ReDirPanel_Label;
        private ClassTransparentRoundedControl ReDirPanel_ButtonClose;
        private ClassTransparentRoundedControl ReDirPanel_ButtonReset;
        private ClassTransparentRoundedControl ReDirPanel_ButtonVolume;
        private Control ReDirPanel_Button_Mon1;
        private Control ReDirPanel_Button_Mon2;
        private Control ReDirPanel_Button_Mon3;
        private Control ReDirPanel_Button_Mon4;
        private Control ReDirPanel_Button_Mon5;
        private Control ReDirPanel_Button_Mon6;
        private Control ReDirPanel_Button_Mon7;
        private Control ReDirPanel_Button_Mon8;
        private Control ReDirPanel_Button_Mon9;
        private Control ReDirPanel_Button_Mon10;
        /// <summary>
        /// Integer array that sits with the ReDir panel fields.
        /// </summary>
        private int[] LocalReDirArray;

        /// <summary>
        /// NewDestPanel is a plain WinForms Panel, unlike the other dashboard panels, which use the
        /// rounded panel type. It has ten monitor buttons plus a MonNull button.
        /// </summary>
        private Panel NewDestPanel;
        private Label NewDestPanel_MonLabel;
        private Label NewDestPanel_Label;
        private ClassTransparentRoundedControl NewDestPanel_ButtonClose;
        private Control NewDestPanel_Button_Mon1;
        private Control NewDestPanel_Button_Mon2;
        private Control NewDestPanel_Button_Mon3;
        private Control NewDestPanel_Button_Mon4;
        private Control NewDestPanel_Button_Mon5;
        private Control NewDestPanel_Button_Mon6;
        private Control NewDestPanel_Button_Mon7;
        private Control NewDestPanel_Button_Mon8;
        private Control NewDestPanel_Button_Mon9;
        private Control NewDestPanel_Button_Mon10;
        private Control NewDestPanel_Button_MonNull;
        /// <summary>
        /// Integer monitor selection that goes with the new destination panel.
        /// </summary>
        private int NewDestPanel_SelectedMonitor;

        /// <summary>
        /// Mode panel holds one button per screen layout. The names run from 3 to 10 for each of
        /// the x1, x2, Split and Sum families, giving 32 buttons, plus Notification, Production and
        /// OCS buttons.
        /// </summary>
        private ClassTransparentRoundedPanel ModePanel;
        private Label ModePanel_Label;
        private ClassTransparentRoundedControl ModePanel_ButtonClose;
        private Label ModePanel_Label_Instructions;
        /// <summary>
        /// Mode chosen on the mode panel, kept apart from m_DefaultModeOnEnteringPgmScreen.
        /// </summary>
        private ScreenMode ModePanel_Selected;
        private Control ModePanel_Button_3x1;
        private Control ModePanel_Button_4x1;
        private Control ModePanel_Button_5x1;
        private Control ModePanel_Button_6x1;
        private Control ModePanel_Button_7x1;
        private Control ModePanel_Button_8x1;
        private Control ModePanel_Button_9x1;
        private Control ModePanel_Button_10x1;
        private Control ModePanel_Button_3x2;
        private Control ModePanel_Button_4x2;
        private Control ModePanel_Button_5x2;
        private Control ModePanel_Button_6x2;
        private Control ModePanel_Button_7x2;
        private Control ModePanel_Button_8x2;
        private Control ModePanel_Button_9x2;
        private Control ModePanel_Button_10x2;
        private Control ModePanel_Button_3Split;
        private Control ModePanel_Button_4Split;
        private Control ModePanel_Button_5Split;
        private Control ModePanel_Button_6Split;
        private Control ModePanel_Button_7Split;
        private Control ModePanel_Button_8Split;
        private Control ModePanel_Button_9Split;
        private Control ModePanel_Button_10Split;
        private Control ModePanel_Button_3Sum;
        private Control ModePanel_Button_4Sum;
        private Control ModePanel_Button_5Sum;
        private Control ModePanel_Button_6Sum;
        private Control ModePanel_Button_7Sum;
        private Control ModePanel_Button_8Sum;
        private Control ModePanel_Button_9Sum;
        private Control ModePanel_Button_10Sum;
        private Control ModePanel_Button_Notification;
        private Control ModePanel_Button_Production;
        private Control ModePanel_Button_OCS;

        /// <summary>
        /// Order and BumpBox panels each pair a label and a close button with ten numbered check
        /// boxes.
        /// </summary>
        private ClassTransparentRoundedPanel OrderPanel;
        private Label OrderPanel_Label;
        private ClassTransparentRoundedControl OrderPanel_ButtonClose;
        private CheckBox OrderPanel_CheckBox1;
        private CheckBox OrderPanel_CheckBox2;
        private CheckBox OrderPanel_CheckBox3;
        private CheckBox OrderPanel_CheckBox4;
        private CheckBox OrderPanel_CheckBox5;
        private CheckBox OrderPanel_CheckBox6;
        private CheckBox OrderPanel_CheckBox7;
        private CheckBox OrderPanel_CheckBox8;
        private CheckBox OrderPanel_CheckBox9;
        private CheckBox OrderPanel_CheckBox10;

        private ClassTransparentRoundedPanel BumpBoxPanel;
        private Label BumpBoxPanel_Label;
        private ClassTransparentRoundedControl BumpBoxPanel_ButtonClose;
        private CheckBox BumpBoxPanel_CheckBox1;
        private CheckBox BumpBoxPanel_CheckBox2;
        private CheckBox BumpBoxPanel_CheckBox3;
        private CheckBox BumpBoxPanel_CheckBox4;
        private CheckBox BumpBoxPanel_CheckBox5;
        private CheckBox BumpBoxPanel_CheckBox6;
        private CheckBox BumpBoxPanel_CheckBox7;
        private CheckBox BumpBoxPanel_CheckBox8;
        private CheckBox BumpBoxPanel_CheckBox9;
        private CheckBox BumpBoxPanel_CheckBox10;

        /// <summary>
        /// Options panel hosts a custom tab control rather than individual buttons.
        /// </summary>
        private ClassTransparentRoundedPanel OptionPanel;
        private Label OptionPanel_Label;
        private ClassTransparentRoundedControl OptionPanel_ButtonClose;
        private ControlAdvancedOptionTab OptionPanel_TabControl;

        /// <summary>
        /// Panel8 has a single action button and a label for balance status text.
        /// </summary>
        private ClassTransparentRoundedPanel Panel8;
        private Label Panel8_Label;
        private ClassTransparentRoundedControl Panel8_ButtonClose;
        private ClassTransparentRoundedControl Panel8_Button1;
        private Label Panel8_Label_BalanceStatus;

        /// <summary>
        /// Declared with new, this event hides Control.VisibleChanged. Handlers added through a
        /// DashBoardForm reference are raised only by the Visible setter below. Handlers added
        /// through a Form or Control reference still get the inherited event.
        /// </summary>
        public new event EventHandler VisibleChanged;

        protected override void Dispose(bool disposing)
        {
            // With disposing false (finalizer path), managed components are not touched.
            // base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Loads the icon from the form's resources, then sets a borderless 640x440 form with no
        /// control box. With DPI scaling from a 96 DPI design base, a 144 DPI display scales by
        /// 1.5, giving a 960x660 client area. KeyPreview lets the form's key handlers see keys
        /// before the focused child control does. SuspendLayout and ResumeLayout(false) batch the
        /// property changes without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DashBoardForm));
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = Color.FromArgb(192, 192, 192);
            this.ClientSize = new Size(640, 440);
            this.ControlBox = false;
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Name = "DashBoardForm";
            this.Text = "DashBoardForm";
            this.Deactivate += new EventHandler(this.DashBoardForm_Deactivate);
            this.Load += new EventHandler(this.DashBoardForm_Load);
            this.Activated += new EventHandler(this.DashBoardForm_Activated);
            this.Closing += new CancelEventHandler(this.DashBoardForm_Closing);
            this.KeyPress += new KeyPressEventHandler(this.DashBoardForm_KeyPress);
            this.KeyUp += new KeyEventHandler(this.DashBoardForm_KeyUp);
            this.KeyDown += new KeyEventHandler(this.DashBoardForm_KeyDown);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Hides Control.Visible. Assignments made through a Form or Control reference, or calls to
        /// Show and Hide, skip this setter and so never raise the new VisibleChanged event.
        /// </summary>
        public new bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                // Setting the current value again is a no-op, so repeated assignments do not raise
                // duplicate events.
                if (base.Visible != value)
                {
                    base.Visible = value;
                    // Copying the delegate to a local first means a handler removed between the
                    // null check and the call cannot cause a null invocation.
                    EventHandler handler = VisibleChanged;
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                    }
                }
            }
        }
    }
}
