/*
 * Builds the whole dashboard interface in code when a DashBoardForm is created from a MainForm2.
 * The constructor first gathers the installed font families that can be built at two sizes and
 * styles, then picks the window style from the platform and screen size, then creates a left-hand
 * menu column and nine panels that start hidden, one nested inside another, each filled with
 * positioned child controls whose Click, DoubleClick and Paint events go to handlers on this form.
 * Layout stays suspended while controls are created and added. Panel sizes and centred positions
 * are assigned only after it resumes, and a set of status methods runs last, once every control
 * exists and is placed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace TORNEREL
{
	//	Logging

	public partial class DashBoardForm : System.Windows.Forms.Form
	{
#region Component generate
   /// <summary>
   /// Container for designer-managed components. It starts as null and keeps that value until
   /// something assigns it.
   /// </summary>
   private System.ComponentModel.IContainer components = null;
#endregion

		
		private bool m_bTempLowVolume = false;

		/// <summary>
		/// Two key-state flags declared together with opposite starting values: bKeyDown begins
		/// true and bKeyUp begins false.
		/// </summary>
		private bool bKeyDown = true, bKeyUp = false;

        /// <summary>
        /// Name of the monitor entry picked in ReDirPanel, paired with nReDirPanel_SelectedMonitor
        /// below. Both start in their empty state, the empty string here, and the constructor
        /// writes that same state again at the moment it creates ReDirPanel.
        /// </summary>
        private string strReDirPanel_SelectedMonitor = "";

        /// <summary>
        /// Index partner of the string above. Its starting value of -1 lies outside every
        /// zero-based position, so comparing it with a list index cannot match any entry until a
        /// real index has been stored.
        /// </summary>
        private int nReDirPanel_SelectedMonitor = -1;

        /// <summary>
        /// Name of the monitor entry picked in NewDestPanel. It follows the same pattern as the
        /// ReDirPanel pair: an empty string to start, reset again when NewDestPanel is created.
        /// </summary>
        private string strNewDestPanel_SelectedMonitor = "";

        /// <summary>
        /// Index partner of strNewDestPanel_SelectedMonitor. It starts at -1, so it matches no
        /// zero-based position until a selection stores a real index.
        /// </summary>
        private int nNewDestPanel_SelectedMonitor = -1;

        #region Constructor / Destructor

        /// <summary>
        /// Takes the owning MainForm2, whose Width and Height size this form on the borderless
        /// paths. The steps run in a fixed order: designer init, owner assignment, font scan,
        /// window style, building every panel with layout suspended, refresh, adding panels to the
        /// form, resuming layout, sizing and centring, then the closing status calls. Moving a step
        /// above one it depends on changes what that step sees. For example, calling the closing
        /// methods before the panels are created would find their fields still unset.
        /// </summary>
        public DashBoardForm(MainForm2 sender)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Must come before the window-style branch below, which copies this.MainForm.Width and
            // Height onto this form on both borderless paths. Assigning it after that branch would
            // leave those reads without the owner the caller passed in.
            MainForm = sender;

            // Wired before any panel is built, so the handler is already attached for any later
            // change of the form's visibility, whether from the status methods at the end or from
            // the caller showing the form.
            this.VisibleChanged += new EventHandler(DashBoardForm_VisibleChanged);
            //  Get installed screen fonts
            System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection();
            // Local list, despite the m_ prefix. It collects only the family names that survive
            // both trial font constructions below and is copied into the m_InstalledFonts field
            // afterwards.
            System.Collections.Generic.List<string> m_FontAlt = new System.Collections.Generic.List<string>();
            // Walks the families in the order InstalledFontCollection returns them. That order
            // carries over unchanged into m_InstalledFonts, so position i in the field holds the
            // i-th family that passed the test, not the i-th installed family.
            for (int i = 0; i < fonts.Families.Length; i++)
            {
                // Each family is probed by actually constructing fonts. The Font constructor
                // throws ArgumentException when a family does not support the requested style, so
                // a family lacking either Regular or Bold is rejected here instead of failing
                // later when the dashboard draws with it.
                try
                {
                    // First probe: 6-point Regular. If this throws, control jumps straight to the
                    // empty catch, so neither the Bold probe nor the Add below runs for this
                    // family.
                    System.Drawing.Font testFont = new System.Drawing.Font(fonts.Families[i].Name, 6, System.Drawing.FontStyle.Regular);
                    // Second probe: 26-point Bold, reusing the same variable. A family reaches the
                    // Add only if both constructions succeed. For example, a family that offers
                    // Regular but not Bold passes the first probe, throws here, and is left out of
                    // the list.
                    testFont = new System.Drawing.Font(fonts.Families[i].Name, 26, System.Drawing.FontStyle.Bold);
                    // Reached only when neither probe threw. The empty catch means a rejected
                    // family leaves no trace and the loop moves on to the next one. If no family
                    // passes, the list simply ends empty.
                    m_FontAlt.Add(fonts.Families[i].Name);
                }
                catch
                {
                }
            }

            // Sizes the field array to exactly the number of accepted families. With none accepted
            // it becomes a zero-length array rather than null, so code that loops over
            // m_InstalledFonts still runs, just without iterations.
            this.m_InstalledFonts = new string[m_FontAlt.Count];
            // Element-by-element copy from the list. Afterwards the array holds the same names in
            // the same order as the list, and only the array outlives the constructor.
            for (int i = 0; i < m_FontAlt.Count; i++)
            {
                this.m_InstalledFonts[i] = m_FontAlt[i];
            }

            // Form layout is suspended from here until the matching ResumeLayout after every panel
            // has been added to this.Controls, so the size changes and the many Controls.Add calls
            // do not each trigger a layout pass. Each panel also gets its own nested
            // Suspend/Resume pair while its children are added.
            this.SuspendLayout();
            // Two of the three window styles are identical. On Windows CE, or on any platform
            // where CVM.CVMScreenBounds is exactly 800 by 600, the form drops its border and
            // caption buttons and takes the owner's size. Every other case gets a fixed, framed
            // window of its own size.
            if (API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE)
            {
                // With FormBorderStyle.None there is no title bar. The ControlBox, MaximizeBox and
                // MinimizeBox flags are still cleared so the form's settings agree with having no
                // caption.
                this.FormBorderStyle = FormBorderStyle.None;
                this.ControlBox = false;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                // Copies the owner's current outer size. The centring arithmetic after layout
                // resumes works from this.Width and this.Height, so on this path every dialog
                // panel is centred within the MainForm2's size.
                this.Width = this.MainForm.Width;
                this.Height = this.MainForm.Height;
            }
            else
            {
                // Both dimensions must match exactly for the borderless branch. A 1024 by 768
                // screen, or an 800 by 480 one, falls through to the framed branch and gets the
                // fixed 808 by 634 window.
                if (CVM.CVMScreenBounds.Width == 800 && CVM.CVMScreenBounds.Height == 600)
                {
                    this.FormBorderStyle = FormBorderStyle.None;
                    this.ControlBox = false;
                    this.MaximizeBox = false;
                    this.MinimizeBox = false;
                    // Same owner-size copy as the Windows CE branch, so the two borderless paths
                    // lay panels out identically.
                    this.Width = this.MainForm.Width;
                    this.Height = this.MainForm.Height;
                }
                else
                {
                    // Framed path. FixedSingle stops the user from resizing by dragging the
                    // border, and with MaximizeBox false the size set below cannot be changed
                    // through the caption buttons either. Minimizing stays available.
                    this.FormBorderStyle = FormBorderStyle.FixedSingle;
                    this.ControlBox = true;
                    this.MaximizeBox = false;
                    this.MinimizeBox = true;
                    // Only the framed path assigns an icon, taken from the project resources. The
                    // borderless paths have no caption to show it in.
                    this.Icon = TORNEREL.Properties.Resources.KDS8;
                    // Fixed outer size of 808 by 634 on the framed path. The later centring
                    // arithmetic uses these numbers; for example, ReportPanel ends up at x 152 and
                    // y 97 here.
                    this.Width = 808;
                    this.Height = 634;
                }
            }


            #region Main Menu Panel
            // Menu column at the left edge. At (8,10) and 128 wide, its Right is 136, and that
            // edge is the left boundary every dialog panel is centred against. Its bottom is at
            // 594, inside the 634-high framed window.
            this.MainMenu_Panel = new ClassTransparentRoundedPanel();
            // Panel-level SuspendLayout, paired with the ResumeLayout after all ten buttons are
            // added, so the buttons' property changes and additions are batched.
            this.MainMenu_Panel.SuspendLayout();
            this.MainMenu_Panel.Location = new System.Drawing.Point(8, 10);
            // Radius is 5 on every rounded panel and control built in this constructor. The menu
            // panel and its buttons also all use gradient fill.
            this.MainMenu_Panel.Radius = 5;
            this.MainMenu_Panel.Size = new System.Drawing.Size(128, 584);
            this.MainMenu_Panel.UseGradientFill = true;
            // Close is created first but placed near the bottom, at y 528. Its 48-pixel height
            // ends at 576, leaving 8 pixels inside the 584-high panel. Its TabIndex of 19 is the
            // highest in the menu, so tabbing reaches it last whatever the creation order.
            this.MainMenu_ButtonClose = new ClassTransparentRoundedControl();
            // Each menu button gets its own Suspend/Resume pair around its property settings,
            // nested inside the panel-level pair.
            this.MainMenu_ButtonClose.SuspendLayout();
            this.MainMenu_ButtonClose.Location = new System.Drawing.Point(8, 528);
            this.MainMenu_ButtonClose.Radius = 5;
            this.MainMenu_ButtonClose.Size = new System.Drawing.Size(112, 48);
            this.MainMenu_ButtonClose.TabIndex = 19;
            // Centred text alignment is set only on Close and CalibrateTouch. The numbered menu
            // buttons keep whatever alignment the control class uses by default.
            this.MainMenu_ButtonClose.TextAlignment = ContentAlignment.MiddleCenter;
            this.MainMenu_ButtonClose.UseGradientFill = true;
            // Each menu button has its own named Click handler rather than a shared one, so a
            // handler knows which button was pressed without inspecting sender.
            this.MainMenu_ButtonClose.Click += new System.EventHandler(this.MainMenu_ButtonClose_Click);
            this.MainMenu_ButtonClose.ResumeLayout();
            // Numbered buttons stack from y 8 in steps of 56, a 48-pixel button plus an 8-pixel
            // gap, giving y = 8 + 56 × (n − 1). So Button1 is at 8, Button4 at 176 and Button8 at
            // 400, ending at 448.
            this.MainMenu_Button1 = new ClassTransparentRoundedControl();
            this.MainMenu_Button1.SuspendLayout();
            // x 8 plus width 112 leaves 8 pixels on the right of the 128-wide panel (8 + 112 + 8 =
            // 128). Every menu button uses the same x and width, so the column is symmetric.
            this.MainMenu_Button1.Location = new System.Drawing.Point(8, 8);
            this.MainMenu_Button1.Radius = 5;
            this.MainMenu_Button1.Size = new System.Drawing.Size(112, 48);
            // TabIndex runs from 10 to 17 for Button1 through Button8 in top-to-bottom order,
            // followed by 18 for CalibrateTouch and 19 for Close, so keyboard order matches the
            // vertical order.
            this.MainMenu_Button1.TabIndex = 10;
            this.MainMenu_Button1.UseGradientFill = true;
            this.MainMenu_Button1.Click += new System.EventHandler(this.MainMenu_Button1_Click);
            this.MainMenu_Button1.ResumeLayout();
            this.MainMenu_Button2 = new ClassTransparentRoundedControl();
            this.MainMenu_Button2.SuspendLayout();
            this.MainMenu_Button2.Location = new System.Drawing.Point(8, 64);
            this.MainMenu_Button2.Radius = 5;
            this.MainMenu_Button2.Size = new System.Drawing.Size(112, 48);
            this.MainMenu_Button2.TabIndex = 11;
            this.MainMenu_Button2.UseGradientFill = true;
            this.MainMenu_Button2.Click += new System.EventHandler(this.MainMenu_Button2_Click);
            this.MainMenu_Button2.ResumeLayout();
            this.MainMenu_Button3 = new ClassTransparentRoundedControl();
            this.MainMenu_Button3.SuspendLayout();
            this.MainMenu_Button3.Location = new System.Drawing.Point(8, 120);
            this.MainMenu_Button3.Radius = 5;
            this.MainMenu_Button3.Size = new System.Drawing.Size(112, 48);
            this.MainMenu_Button3.TabIndex = 12;
            this.MainMenu_Button3.UseGradientFill = true;
            this.MainMenu_Button3.Click += new System.EventHandler(this.MainMenu_Button3_Click);
            this.MainMenu_Button3.ResumeLayout();
            this.MainMenu_Button4 = new ClassTransparentRoundedControl();
            this.MainMenu_Button4.SuspendLayout();
            this.MainMenu_Button4.Location = new System.Drawing.Point(8, 176);
            this.MainMenu_Button4.Radius = 5;
            this.MainMenu_Button4.Size = new System.Drawing.Size(112, 48);
            this.MainMenu_Button4.TabIndex = 13;
            this.MainMenu_Button4.UseGradientFill = true;
            this.MainMenu_Button4.Click += new System.EventHandler(this.MainMenu_Button4_Click);
            this.MainMenu_Button4.ResumeLayout();
            this.MainMenu_Button5 = new ClassTransparentRoundedControl();
            this.MainMenu_Button5.SuspendLayout();
            this.MainMenu_Button5.Location = new System.Drawing.Point(8, 232);
            this.MainMenu_Button5.Radius = 5;
            this.MainMenu_Button5.Size = new System.Drawing.Size(112, 48);
            this.MainMenu_Button5.TabIndex = 14;
            this.MainMenu_Button5.UseGradientFill = true;
            this.MainMenu_Button5.Click += new System.EventHandler(this.MainMenu_Button5_Click);
            this.MainMenu_Button5.ResumeLayout();
            this.MainMenu_Button6 = new ClassTransparentRoundedControl();
            this.MainMenu_Button6.SuspendLayout();
            this.MainMenu_Button6.Location = new System.Drawing.Point(8, 288);
            this.MainMenu_Button6.Radius = 5;
            this.MainMenu_Button6.Size = new System.Drawing.Size(112, 48);
            this.MainMenu_Button6.TabIndex = 15;
            this.MainMenu_Button6.UseGradientFill = true;
            this.MainMenu_Button6.Click += new System.EventHandler(this.MainMenu_Button6_Click);
            this.MainMenu_Button6.ResumeLayout();
            this.MainMenu_Button7 = new ClassTransparentRoundedControl();
            this.MainMenu_Button7.SuspendLayout();
            this.MainMenu_Button7.Location = new System.Drawing.Point(8, 344);
            this.MainMenu_Button7.Radius = 5;
            this.MainMenu_Button7.Size = new System.Drawing.Size(112, 48);
            this.MainMenu_Button7.TabIndex = 16;
            this.MainMenu_Button7.UseGradientFill = true;
            this.MainMenu_Button7.Click += new System.EventHandler(this.MainMenu_Button7_Click);
            // Button7 and Button8 set Visible to true explicitly, which is already the starting
            // value of a new control, so they begin shown like the other numbered buttons.
            this.MainMenu_Button7.Visible = true;
            this.MainMenu_Button7.ResumeLayout();
            this.MainMenu_Button8 = new ClassTransparentRoundedControl();
            this.MainMenu_Button8.SuspendLayout();
            this.MainMenu_Button8.Location = new System.Drawing.Point(8, 400);
            this.MainMenu_Button8.Radius = 5;
            this.MainMenu_Button8.Size = new System.Drawing.Size(112, 48);
            this.MainMenu_Button8.TabIndex = 17;
            this.MainMenu_Button8.UseGradientFill = true;
            this.MainMenu_Button8.Click += new System.EventHandler(this.MainMenu_Button8_Click);
            this.MainMenu_Button8.Visible = true;
            this.MainMenu_Button8.ResumeLayout();
            // CalibrateTouch sits at y 472, leaving 24 pixels after Button8's bottom at 448 and 8
            // pixels before Close at 528 (472 + 48 = 520).
            this.MainMenu_ButtonCalibrateTouch = new ClassTransparentRoundedControl();
            this.MainMenu_ButtonCalibrateTouch.SuspendLayout();
            this.MainMenu_ButtonCalibrateTouch.Location = new System.Drawing.Point(8, 472);
            this.MainMenu_ButtonCalibrateTouch.TextAlignment = ContentAlignment.MiddleCenter;
            this.MainMenu_ButtonCalibrateTouch.Radius = 5;
            this.MainMenu_ButtonCalibrateTouch.Size = new System.Drawing.Size(112, 48);
            this.MainMenu_ButtonCalibrateTouch.TabIndex = 18;
            this.MainMenu_ButtonCalibrateTouch.UseGradientFill = true;
            this.MainMenu_ButtonCalibrateTouch.Click += new System.EventHandler(this.MainMenu_ButtonCalibrateTouch_Click);
            // Starts hidden. The menu therefore first shows Button1 through Button8 and Close,
            // with an empty slot above Close where this button would appear.
            this.MainMenu_ButtonCalibrateTouch.Visible = false;
            this.MainMenu_ButtonCalibrateTouch.ResumeLayout();
            // Children are added only after all of them are configured. They do not overlap, so
            // the add order affects only code that enumerates MainMenu_Panel.Controls, which meets
            // Button1 to Button8 first, then CalibrateTouch and Close.
            this.MainMenu_Panel.Controls.Add(this.MainMenu_Button1);
            this.MainMenu_Panel.Controls.Add(this.MainMenu_Button2);
            this.MainMenu_Panel.Controls.Add(this.MainMenu_Button3);
            this.MainMenu_Panel.Controls.Add(this.MainMenu_Button4);
            this.MainMenu_Panel.Controls.Add(this.MainMenu_Button5);
            this.MainMenu_Panel.Controls.Add(this.MainMenu_Button6);
            this.MainMenu_Panel.Controls.Add(this.MainMenu_Button7);
            this.MainMenu_Panel.Controls.Add(this.MainMenu_Button8);
            this.MainMenu_Panel.Controls.Add(this.MainMenu_ButtonCalibrateTouch);
            this.MainMenu_Panel.Controls.Add(this.MainMenu_ButtonClose);
            // Resumes this panel's own layout once all ten children are in place. The form-level
            // layout stays suspended until after every panel is added to the form.
            this.MainMenu_Panel.ResumeLayout();
            #endregion
            #region ReportPanel
            // ReportPanel gets no Location or Size here. Both are assigned after the form's layout
            // resumes: 640 by 440, centred to the right of the menu column. Repainting goes
            // through ReportPanel_Paint on this form.
            this.ReportPanel = new ClassTransparentRoundedPanel();
            this.ReportPanel.SuspendLayout();
            this.ReportPanel.Radius = 5;
            this.ReportPanel.Paint += new PaintEventHandler(ReportPanel_Paint);
            // Starts hidden. Of all the panels built in this constructor only MainMenu_Panel is
            // left visible, so the dashboard opens on the menu alone.
            this.ReportPanel.Visible = false;
            // Unlike the menu buttons, the report panel's children are configured without their
            // own SuspendLayout calls. The panel-level suspension above covers their addition.
            this.ReportPanel_ButtonClose = new ClassTransparentRoundedControl();
            // Close at (512,376) with width 104 ends at 616, leaving 24 pixels to the right edge
            // of the 640-wide panel. Its bottom at 424 leaves 16 pixels above the panel's 440
            // height.
            this.ReportPanel_ButtonClose.Location = new System.Drawing.Point(512, 376);
            this.ReportPanel_ButtonClose.Radius = 5;
            this.ReportPanel_ButtonClose.Size = new System.Drawing.Size(104, 48);
            this.ReportPanel_ButtonClose.TabIndex = 1;
            this.ReportPanel_ButtonClose.TextAlignment = ContentAlignment.MiddleCenter;
            this.ReportPanel_ButtonClose.UseGradientFill = true;
            this.ReportPanel_ButtonClose.Click += new System.EventHandler(this.ReportPanel_ButtonClose_Click);
            this.ReportPanel_ButtonPrint = new ClassTransparentRoundedControl();
            // Print shares Close's row and sits 16 pixels to its left: 392 + 104 = 496, and Close
            // begins at 512. It is created hidden.
            this.ReportPanel_ButtonPrint.Location = new System.Drawing.Point(392, 376);
            this.ReportPanel_ButtonPrint.Radius = 5;
            this.ReportPanel_ButtonPrint.Size = new System.Drawing.Size(104, 48);
            // Close and Print both carry TabIndex 1, and all eight numbered report buttons carry
            // 21. Where TabIndex values are equal, WinForms orders tabbing by the controls'
            // z-order within the panel.
            this.ReportPanel_ButtonPrint.TabIndex = 1;
            this.ReportPanel_ButtonPrint.TextAlignment = ContentAlignment.MiddleCenter;
            this.ReportPanel_ButtonPrint.UseGradientFill = true;
            this.ReportPanel_ButtonPrint.Visible = false;
            this.ReportPanel_ButtonPrint.Click += new System.EventHandler(this.ReportPanel_ButtonPrint_Click);
            // Title label at (8,8), 400 wide. Its text is not set in this constructor.
            this.ReportPanel_Label = new System.Windows.Forms.Label();
            this.ReportPanel_Label.Location = new System.Drawing.Point(8, 8);
            this.ReportPanel_Label.Size = new System.Drawing.Size(400, 24);
            // The report text box is read-only, multiline and scrolls vertically, so long content
            // can be viewed and scrolled but not edited. It starts hidden and covers x 200 to 600
            // and y 50 to 325, to the right of the button column, which ends at x 136 (24 + 112).
            this.ReportPanel_TextBox = new TextBox();
            this.ReportPanel_TextBox.BackColor = Color.DarkGray;
            this.ReportPanel_TextBox.Location = new System.Drawing.Point(200, 50);
            this.ReportPanel_TextBox.Multiline = true;
            this.ReportPanel_TextBox.ReadOnly = true;
            this.ReportPanel_TextBox.ScrollBars = ScrollBars.Vertical;
            this.ReportPanel_TextBox.Size = new System.Drawing.Size(400, 275);
            this.ReportPanel_TextBox.TabIndex = 24;
            this.ReportPanel_TextBox.Visible = false;
            // Report buttons stack from y 48 in steps of 48, 40 high plus an 8-pixel gap: y = 48 +
            // 48 × (n − 1). So Button4 is at 192 and Button8 at 384, ending at 424, 16 pixels
            // above the panel's bottom edge.
            this.ReportPanel_Button1 = new ClassTransparentRoundedControl();
            this.ReportPanel_Button1.Location = new System.Drawing.Point(24, 48);
            this.ReportPanel_Button1.Radius = 5;
            this.ReportPanel_Button1.Size = new System.Drawing.Size(112, 40);
            this.ReportPanel_Button1.TabIndex = 21;
            this.ReportPanel_Button1.UseGradientFill = true;
            // Each report button has its own Click handler, mirroring the menu column's
            // one-handler-per-button pattern.
            this.ReportPanel_Button1.Click += new System.EventHandler(this.ReportPanel_Button1_Click);
            this.ReportPanel_Button2 = new ClassTransparentRoundedControl();
            this.ReportPanel_Button2.Location = new System.Drawing.Point(24, 96);
            this.ReportPanel_Button2.Radius = 5;
            this.ReportPanel_Button2.Size = new System.Drawing.Size(112, 40);
            this.ReportPanel_Button2.TabIndex = 21;
            this.ReportPanel_Button2.UseGradientFill = true;
            this.ReportPanel_Button2.Click += new System.EventHandler(this.ReportPanel_Button2_Click);
            this.ReportPanel_Button3 = new ClassTransparentRoundedControl();
            this.ReportPanel_Button3.Location = new System.Drawing.Point(24, 144);
            this.ReportPanel_Button3.Radius = 5;
            this.ReportPanel_Button3.Size = new System.Drawing.Size(112, 40);
            this.ReportPanel_Button3.TabIndex = 21;
            this.ReportPanel_Button3.UseGradientFill = true;
            this.ReportPanel_Button3.Click += new System.EventHandler(this.ReportPanel_Button3_Click);
            this.ReportPanel_Button4 = new ClassTransparentRoundedControl();
            this.ReportPanel_Button4.Location = new System.Drawing.Point(24, 192);
            this.ReportPanel_Button4.Radius = 5;
            this.ReportPanel_Button4.Size = new System.Drawing.Size(112, 40);
            this.ReportPanel_Button4.TabIndex = 21;
            this.ReportPanel_Button4.UseGradientFill = true;
            this.ReportPanel_Button4.Click += new System.EventHandler(this.ReportPanel_Button4_Click);
            this.ReportPanel_Button5 = new ClassTransparentRoundedControl();
            this.ReportPanel_Button5.Location = new System.Drawing.Point(24, 240);
            this.ReportPanel_Button5.Radius = 5;
            this.ReportPanel_Button5.Size = new System.Drawing.Size(112, 40);
            this.ReportPanel_Button5.TabIndex = 21;
            this.ReportPanel_Button5.UseGradientFill = true;
            this.ReportPanel_Button5.Click += new System.EventHandler(this.ReportPanel_Button5_Click);
            this.ReportPanel_Button6 = new ClassTransparentRoundedControl();
            this.ReportPanel_Button6.Location = new System.Drawing.Point(24, 288);
            this.ReportPanel_Button6.Radius = 5;
            this.ReportPanel_Button6.Size = new System.Drawing.Size(112, 40);
            this.ReportPanel_Button6.TabIndex = 21;
            this.ReportPanel_Button6.UseGradientFill = true;
            this.ReportPanel_Button6.Click += new System.EventHandler(this.ReportPanel_Button6_Click);
            this.ReportPanel_Button7 = new ClassTransparentRoundedControl();
            this.ReportPanel_Button7.Location = new System.Drawing.Point(24, 336);
            this.ReportPanel_Button7.Radius = 5;
            this.ReportPanel_Button7.Size = new System.Drawing.Size(112, 40);
            this.ReportPanel_Button7.TabIndex = 21;
            this.ReportPanel_Button7.UseGradientFill = true;
            this.ReportPanel_Button7.Click += new System.EventHandler(this.ReportPanel_Button7_Click);
            this.ReportPanel_Button8 = new ClassTransparentRoundedControl();
            this.ReportPanel_Button8.Location = new System.Drawing.Point(24, 384);
            this.ReportPanel_Button8.Radius = 5;
            this.ReportPanel_Button8.Size = new System.Drawing.Size(112, 40);
            this.ReportPanel_Button8.TabIndex = 21;
            this.ReportPanel_Button8.UseGradientFill = true;
            this.ReportPanel_Button8.Click += new System.EventHandler(this.ReportPanel_Button8_Click);
            // The eight buttons go in first, then the text box, Print, Close and the title label,
            // so enumerating ReportPanel.Controls meets them in that order.
            this.ReportPanel.Controls.Add(this.ReportPanel_Button1);
            this.ReportPanel.Controls.Add(this.ReportPanel_Button2);
            this.ReportPanel.Controls.Add(this.ReportPanel_Button3);
            this.ReportPanel.Controls.Add(this.ReportPanel_Button4);
            this.ReportPanel.Controls.Add(this.ReportPanel_Button5);
            this.ReportPanel.Controls.Add(this.ReportPanel_Button6);
            this.ReportPanel.Controls.Add(this.ReportPanel_Button7);
            this.ReportPanel.Controls.Add(this.ReportPanel_Button8);
            this.ReportPanel.Controls.Add(this.ReportPanel_TextBox);
            this.ReportPanel.Controls.Add(this.ReportPanel_ButtonPrint);
            this.ReportPanel.Controls.Add(this.ReportPanel_ButtonClose);
            this.ReportPanel.Controls.Add(this.ReportPanel_Label);
            this.ReportPanel.ResumeLayout();
            #endregion
            #region ReDirPanel
            // ReDirPanel also gets no size here. It later becomes 645 by 545 and, besides its own
            // controls, hosts NewDestPanel as a child.
            this.ReDirPanel = new ClassTransparentRoundedPanel();
            this.ReDirPanel.SuspendLayout();
            this.ReDirPanel.Radius = 5;
            this.ReDirPanel.Visible = false;
            // The selection pair for this panel is reset to -1 and the empty string at the moment
            // the panel is created, matching the field initialisers. Anything built after this
            // point starts from no selection.
            nReDirPanel_SelectedMonitor = -1;
            strReDirPanel_SelectedMonitor = "";
            this.ReDirPanel_ButtonClose = new ClassTransparentRoundedControl();
            // Bottom action row at y 489, ending at 537, 8 pixels above the 545-high panel's
            // bottom. Close spans x 533 to 637, Reset spans 421 to 525 with an 8-pixel gap before
            // Close, and Volume spans 10 to 225.
            this.ReDirPanel_ButtonClose.Location = new System.Drawing.Point(533, 489);
            this.ReDirPanel_ButtonClose.Radius = 5;
            this.ReDirPanel_ButtonClose.Size = new System.Drawing.Size(104, 48);
            this.ReDirPanel_ButtonClose.TabIndex = 1;
            this.ReDirPanel_ButtonClose.TextAlignment = ContentAlignment.MiddleCenter;
            this.ReDirPanel_ButtonClose.UseGradientFill = true;
            this.ReDirPanel_ButtonClose.Click += new System.EventHandler(this.ReDirPanel_ButtonClose_Click);
            this.ReDirPanel_ButtonReset = new ClassTransparentRoundedControl();
            this.ReDirPanel_ButtonReset.Location = new System.Drawing.Point(421, 489);
            this.ReDirPanel_ButtonReset.Radius = 5;
            this.ReDirPanel_ButtonReset.Size = new System.Drawing.Size(104, 48);
            this.ReDirPanel_ButtonReset.TabIndex = 1;
            this.ReDirPanel_ButtonReset.TextAlignment = ContentAlignment.MiddleCenter;
            this.ReDirPanel_ButtonReset.UseGradientFill = true;
            this.ReDirPanel_ButtonReset.Click += new System.EventHandler(this.ReDirPanel_ButtonReset_Click);
            // The volume button is 215 wide, about twice the 104 of Reset and Close, and has its
            // own Click handler like the other two.
            this.ReDirPanel_ButtonVolume = new ClassTransparentRoundedControl();
            this.ReDirPanel_ButtonVolume.Location = new System.Drawing.Point(10, 489);
            this.ReDirPanel_ButtonVolume.Radius = 5;
            this.ReDirPanel_ButtonVolume.Size = new System.Drawing.Size(215, 48);
            this.ReDirPanel_ButtonVolume.TabIndex = 1;
            this.ReDirPanel_ButtonVolume.TextAlignment = ContentAlignment.MiddleCenter;
            this.ReDirPanel_ButtonVolume.UseGradientFill = true;
            this.ReDirPanel_ButtonVolume.Click += new System.EventHandler(this.ReDirPanel_ButtonVolume_Click);

            // Two header lines: a 300-wide title at y 8 and a 550-wide second line at y 40, both
            // above the monitor grid that starts at y 75.
            this.ReDirPanel_Label = new System.Windows.Forms.Label();
            this.ReDirPanel_Label.Location = new System.Drawing.Point(8, 8);
            this.ReDirPanel_Label.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Label2 = new System.Windows.Forms.Label();
            this.ReDirPanel_Label2.Location = new System.Drawing.Point(8, 40);
            this.ReDirPanel_Label2.Size = new System.Drawing.Size(550, 24);

            // Monitor entries are plain Control objects rather than buttons. A bare Control paints
            // only its background and does not render its Text, so ReDirPanel_Button_Paint is what
            // gives each entry its visible content.
            this.ReDirPanel_Button_Mon1 = new System.Windows.Forms.Control();
            // Column one holds Mon1 to Mon16 at x 20, in rows 25 pixels apart from y 75: y = 75 +
            // 25 × (n − 1). So Mon16 sits at 450 and ends at 474, 15 pixels before the button row
            // at 489. Each entry is 24 high, leaving a 1-pixel gap between rows.
            this.ReDirPanel_Button_Mon1.Location = new System.Drawing.Point(20, 75);
            this.ReDirPanel_Button_Mon1.Size = new System.Drawing.Size(300, 24);
            // All 32 entries share one Click handler and one Paint handler. Those handlers have to
            // tell entries apart through the sender argument, so renaming or reordering the entry
            // fields matters only if the handlers compare against them.
            this.ReDirPanel_Button_Mon1.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon1.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon2 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon2.Location = new System.Drawing.Point(20, 100);
            this.ReDirPanel_Button_Mon2.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon2.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon2.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon3 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon3.Location = new System.Drawing.Point(20, 125);
            this.ReDirPanel_Button_Mon3.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon3.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon3.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon4 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon4.Location = new System.Drawing.Point(20, 150);
            this.ReDirPanel_Button_Mon4.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon4.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon4.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon5 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon5.Location = new System.Drawing.Point(20, 175);
            this.ReDirPanel_Button_Mon5.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon5.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon5.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon6 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon6.Location = new System.Drawing.Point(20, 200);
            this.ReDirPanel_Button_Mon6.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon6.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon6.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon7 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon7.Location = new System.Drawing.Point(20, 225);
            this.ReDirPanel_Button_Mon7.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon7.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon7.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon8 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon8.Location = new System.Drawing.Point(20, 250);
            this.ReDirPanel_Button_Mon8.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon8.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon8.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon9 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon9.Location = new System.Drawing.Point(20, 275);
            this.ReDirPanel_Button_Mon9.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon9.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon9.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon10 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon10.Location = new System.Drawing.Point(20, 300);
            this.ReDirPanel_Button_Mon10.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon10.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon10.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon11 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon11.Location = new System.Drawing.Point(20, 325);
            this.ReDirPanel_Button_Mon11.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon11.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon11.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon12 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon12.Location = new System.Drawing.Point(20, 350);
            this.ReDirPanel_Button_Mon12.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon12.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon12.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon13 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon13.Location = new System.Drawing.Point(20, 375);
            this.ReDirPanel_Button_Mon13.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon13.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon13.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon14 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon14.Location = new System.Drawing.Point(20, 400);
            this.ReDirPanel_Button_Mon14.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon14.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon14.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon15 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon15.Location = new System.Drawing.Point(20, 425);
            this.ReDirPanel_Button_Mon15.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon15.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon15.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon16 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon16.Location = new System.Drawing.Point(20, 450);
            this.ReDirPanel_Button_Mon16.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon16.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon16.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);

            this.ReDirPanel_Button_Mon17 = new System.Windows.Forms.Control();
            // Column two restarts at y 75 with Mon17 at x 330. Column one's 300-wide entries end
            // at 320, so the columns are 10 pixels apart, and column two ends at 630 inside the
            // 645-wide panel. Mon(16 + k) therefore sits beside Mon(k).
            this.ReDirPanel_Button_Mon17.Location = new System.Drawing.Point(330, 75);
            this.ReDirPanel_Button_Mon17.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon17.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon17.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon18 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon18.Location = new System.Drawing.Point(330, 100);
            this.ReDirPanel_Button_Mon18.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon18.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon18.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon19 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon19.Location = new System.Drawing.Point(330, 125);
            this.ReDirPanel_Button_Mon19.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon19.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon19.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon20 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon20.Location = new System.Drawing.Point(330, 150);
            this.ReDirPanel_Button_Mon20.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon20.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon20.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon21 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon21.Location = new System.Drawing.Point(330, 175);
            this.ReDirPanel_Button_Mon21.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon21.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon21.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon22 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon22.Location = new System.Drawing.Point(330, 200);
            this.ReDirPanel_Button_Mon22.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon22.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon22.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon23 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon23.Location = new System.Drawing.Point(330, 225);
            this.ReDirPanel_Button_Mon23.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon23.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon23.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon24 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon24.Location = new System.Drawing.Point(330, 250);
            this.ReDirPanel_Button_Mon24.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon24.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon24.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon25 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon25.Location = new System.Drawing.Point(330, 275);
            this.ReDirPanel_Button_Mon25.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon25.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon25.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon26 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon26.Location = new System.Drawing.Point(330, 300);
            this.ReDirPanel_Button_Mon26.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon26.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon26.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon27 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon27.Location = new System.Drawing.Point(330, 325);
            this.ReDirPanel_Button_Mon27.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon27.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon27.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon28 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon28.Location = new System.Drawing.Point(330, 350);
            this.ReDirPanel_Button_Mon28.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon28.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon28.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon29 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon29.Location = new System.Drawing.Point(330, 375);
            this.ReDirPanel_Button_Mon29.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon29.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon29.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon30 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon30.Location = new System.Drawing.Point(330, 400);
            this.ReDirPanel_Button_Mon30.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon30.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon30.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon31 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon31.Location = new System.Drawing.Point(330, 425);
            this.ReDirPanel_Button_Mon31.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon31.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon31.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);
            this.ReDirPanel_Button_Mon32 = new System.Windows.Forms.Control();
            this.ReDirPanel_Button_Mon32.Location = new System.Drawing.Point(330, 450);
            this.ReDirPanel_Button_Mon32.Size = new System.Drawing.Size(300, 24);
            this.ReDirPanel_Button_Mon32.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            this.ReDirPanel_Button_Mon32.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);

            // The 32 entries are added in numeric order, so enumerating ReDirPanel.Controls meets
            // Mon1 through Mon32 first, then the bottom buttons and labels, and finally
            // NewDestPanel, which is added to this panel later on.
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon1);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon2);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon3);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon4);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon5);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon6);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon7);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon8);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon9);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon10);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon11);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon12);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon13);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon14);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon15);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon16);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon17);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon18);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon19);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon20);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon21);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon22);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon23);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon24);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon25);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon26);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon27);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon28);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon29);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon30);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon31);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon32);

            this.ReDirPanel.Controls.Add(this.ReDirPanel_ButtonVolume);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_ButtonClose);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_ButtonReset);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Label);
            this.ReDirPanel.Controls.Add(this.ReDirPanel_Label2);

            this.ReDirPanel.ResumeLayout();
            #endregion
            #region NewDestPanel
            // NewDestPanel is a plain Panel, not the rounded class, so it gets no Radius. It is
            // later placed inside ReDirPanel rather than on the form. That makes its Location
            // relative to ReDirPanel and means it can only appear while ReDirPanel is visible.
            this.NewDestPanel = new Panel();
            this.NewDestPanel.SuspendLayout();
            // Its surface is drawn through NewDestPanel_Paint, and it starts hidden even once
            // ReDirPanel is shown.
            this.NewDestPanel.Paint += new PaintEventHandler(NewDestPanel_Paint);
            this.NewDestPanel.Visible = false;
            // Selection pair reset to -1 and the empty string at creation, the same way as
            // ReDirPanel's pair.
            nNewDestPanel_SelectedMonitor = -1;
            strNewDestPanel_SelectedMonitor = "";
            this.NewDestPanel_ButtonClose = new ClassTransparentRoundedControl();
            // Close at (500,454) spans x 500 to 604 and y 454 to 502, inside the 615 by 510 size
            // given later. It sits just right of Mon32 and MonNull, which end at x 495.
            this.NewDestPanel_ButtonClose.Location = new System.Drawing.Point(500, 454);
            this.NewDestPanel_ButtonClose.Radius = 5;
            this.NewDestPanel_ButtonClose.Size = new System.Drawing.Size(104, 48);
            this.NewDestPanel_ButtonClose.TabIndex = 1;
            this.NewDestPanel_ButtonClose.TextAlignment = ContentAlignment.MiddleCenter;
            this.NewDestPanel_ButtonClose.UseGradientFill = true;
            this.NewDestPanel_ButtonClose.Click += new System.EventHandler(this.NewDestPanel_ButtonClose_Click);
            // Two header labels: the 350-wide MonLabel at y 8 and the 550-wide label at y 40. They
            // are added after the entries and the close button.
            this.NewDestPanel_MonLabel = new System.Windows.Forms.Label();
            this.NewDestPanel_MonLabel.Location = new System.Drawing.Point(8, 8);
            this.NewDestPanel_MonLabel.Size = new System.Drawing.Size(350, 24);
            this.NewDestPanel_Label = new System.Windows.Forms.Label();
            this.NewDestPanel_Label.Location = new System.Drawing.Point(8, 40);
            this.NewDestPanel_Label.Size = new System.Drawing.Size(550, 24);

            // Same pattern as ReDirPanel's entries: plain Controls sharing
            // NewDestPanel_Button_Click and NewDestPanel_Button_Paint. Column one is at x 40, with
            // y = 75 + 25 × (n − 1) for Mon1 to Mon16.
            this.NewDestPanel_Button_Mon1 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon1.Location = new System.Drawing.Point(40, 75);
            this.NewDestPanel_Button_Mon1.Size = new System.Drawing.Size(300, 24);
            this.NewDestPanel_Button_Mon1.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon1.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon2 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon2.Location = new System.Drawing.Point(40, 100);
            this.NewDestPanel_Button_Mon2.Size = new System.Drawing.Size(300, 24);
            this.NewDestPanel_Button_Mon2.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon2.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon3 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon3.Location = new System.Drawing.Point(40, 125);
            this.NewDestPanel_Button_Mon3.Size = new System.Drawing.Size(300, 24);
            this.NewDestPanel_Button_Mon3.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon3.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon4 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon4.Location = new System.Drawing.Point(40, 150);
            this.NewDestPanel_Button_Mon4.Size = new System.Drawing.Size(300, 24);
            this.NewDestPanel_Button_Mon4.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon4.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon5 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon5.Location = new System.Drawing.Point(40, 175);
            this.NewDestPanel_Button_Mon5.Size = new System.Drawing.Size(300, 24);
            this.NewDestPanel_Button_Mon5.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon5.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon6 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon6.Location = new System.Drawing.Point(40, 200);
            this.NewDestPanel_Button_Mon6.Size = new System.Drawing.Size(300, 24);
            this.NewDestPanel_Button_Mon6.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon6.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon7 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon7.Location = new System.Drawing.Point(40, 225);
            this.NewDestPanel_Button_Mon7.Size = new System.Drawing.Size(300, 24);
            this.NewDestPanel_Button_Mon7.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon7.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon8 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon8.Location = new System.Drawing.Point(40, 250);
            this.NewDestPanel_Button_Mon8.Size = new System.Drawing.Size(300, 24);
            this.NewDestPanel_Button_Mon8.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon8.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon9 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon9.Location = new System.Drawing.Point(40, 275);
            this.NewDestPanel_Button_Mon9.Size = new System.Drawing.Size(300, 24);
            this.NewDestPanel_Button_Mon9.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon9.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon10 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon10.Location = new System.Drawing.Point(40, 300);
            // Entry widths in this panel vary. Mon1 to Mon9 are 300 wide, Mon10 is 150, Mon11
            // through Mon31 are 200, and Mon32 and MonNull are 150. Each entry's clickable and
            // paintable area is exactly its own width.
            this.NewDestPanel_Button_Mon10.Size = new System.Drawing.Size(150, 24);
            this.NewDestPanel_Button_Mon10.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon10.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon11 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon11.Location = new System.Drawing.Point(40, 325);
            this.NewDestPanel_Button_Mon11.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon11.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon11.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon12 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon12.Location = new System.Drawing.Point(40, 350);
            this.NewDestPanel_Button_Mon12.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon12.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon12.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon13 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon13.Location = new System.Drawing.Point(40, 375);
            this.NewDestPanel_Button_Mon13.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon13.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon13.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon14 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon14.Location = new System.Drawing.Point(40, 400);
            this.NewDestPanel_Button_Mon14.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon14.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon14.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon15 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon15.Location = new System.Drawing.Point(40, 425);
            this.NewDestPanel_Button_Mon15.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon15.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon15.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon16 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon16.Location = new System.Drawing.Point(40, 450);
            this.NewDestPanel_Button_Mon16.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon16.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon16.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);

            this.NewDestPanel_Button_Mon17 = new System.Windows.Forms.Control();
            // Column two is at x 345. A 300-wide column-one entry ends at 340, leaving 5 pixels
            // between columns, so Mon17 sits beside Mon1 and Mon32 beside Mon16.
            this.NewDestPanel_Button_Mon17.Location = new System.Drawing.Point(345, 75);
            this.NewDestPanel_Button_Mon17.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon17.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon17.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon18 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon18.Location = new System.Drawing.Point(345, 100);
            this.NewDestPanel_Button_Mon18.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon18.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon18.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon19 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon19.Location = new System.Drawing.Point(345, 125);
            this.NewDestPanel_Button_Mon19.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon19.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon19.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon20 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon20.Location = new System.Drawing.Point(345, 150);
            this.NewDestPanel_Button_Mon20.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon20.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon20.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon21 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon21.Location = new System.Drawing.Point(345, 175);
            this.NewDestPanel_Button_Mon21.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon21.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon21.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon22 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon22.Location = new System.Drawing.Point(345, 200);
            this.NewDestPanel_Button_Mon22.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon22.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon22.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon23 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon23.Location = new System.Drawing.Point(345, 225);
            this.NewDestPanel_Button_Mon23.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon23.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon23.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon24 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon24.Location = new System.Drawing.Point(345, 250);
            this.NewDestPanel_Button_Mon24.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon24.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon24.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon25 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon25.Location = new System.Drawing.Point(345, 275);
            this.NewDestPanel_Button_Mon25.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon25.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon25.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon26 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon26.Location = new System.Drawing.Point(345, 300);
            this.NewDestPanel_Button_Mon26.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon26.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon26.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon27 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon27.Location = new System.Drawing.Point(345, 325);
            this.NewDestPanel_Button_Mon27.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon27.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon27.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon28 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon28.Location = new System.Drawing.Point(345, 350);
            this.NewDestPanel_Button_Mon28.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon28.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon28.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon29 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon29.Location = new System.Drawing.Point(345, 375);
            this.NewDestPanel_Button_Mon29.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon29.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon29.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon30 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon30.Location = new System.Drawing.Point(345, 400);
            this.NewDestPanel_Button_Mon30.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon30.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon30.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon31 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon31.Location = new System.Drawing.Point(345, 425);
            this.NewDestPanel_Button_Mon31.Size = new System.Drawing.Size(200, 24);
            this.NewDestPanel_Button_Mon31.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon31.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            this.NewDestPanel_Button_Mon32 = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_Mon32.Location = new System.Drawing.Point(345, 450);
            this.NewDestPanel_Button_Mon32.Size = new System.Drawing.Size(150, 24);
            this.NewDestPanel_Button_Mon32.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_Mon32.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);
            // MonNull is a 33rd entry with no partner. It sits one row below Mon32 at y 475 (450 +
            // 25) and ends at 499, inside the 510-high panel. It shares the same Click and Paint
            // handlers, so those handlers receive it as one more possible sender.
            this.NewDestPanel_Button_MonNull = new System.Windows.Forms.Control();
            this.NewDestPanel_Button_MonNull.Location = new System.Drawing.Point(345, 475);
            this.NewDestPanel_Button_MonNull.Size = new System.Drawing.Size(150, 24);
            this.NewDestPanel_Button_MonNull.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            this.NewDestPanel_Button_MonNull.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);

            // Entries are added in creation order, Mon1 to Mon32 and then MonNull, followed by the
            // close button and the two labels.
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon1);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon2);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon3);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon4);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon5);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon6);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon7);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon8);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon9);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon10);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon11);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon12);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon13);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon14);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon15);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon16);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon17);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon18);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon19);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon20);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon21);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon22);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon23);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon24);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon25);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon26);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon27);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon28);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon29);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon30);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon31);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon32);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Button_MonNull);


            this.NewDestPanel.Controls.Add(this.NewDestPanel_ButtonClose);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_Label);
            this.NewDestPanel.Controls.Add(this.NewDestPanel_MonLabel);
            this.NewDestPanel.ResumeLayout();
            #endregion
            #region ModePanel
            // ModePanel is later sized 650 by 400. Its selectable tiles form a grid of four full
            // rows of eight, plus a fifth row of three. Repainting the panel itself goes through
            // ModePanel_Paint.
            this.ModePanel = new ClassTransparentRoundedPanel();
            this.ModePanel.SuspendLayout();
            this.ModePanel.Radius = 5;
            this.ModePanel.Paint += new PaintEventHandler(ModePanel_Paint);
            this.ModePanel.Visible = false;
            this.ModePanel_ButtonClose = new ClassTransparentRoundedControl();
            // Close at (535,344) ends at 639 across and 392 down, inside the 650 by 400 panel and
            // below the fifth tile row, which ends at 340.
            this.ModePanel_ButtonClose.Location = new System.Drawing.Point(535, 344);
            this.ModePanel_ButtonClose.Radius = 5;
            this.ModePanel_ButtonClose.Size = new System.Drawing.Size(104, 48);
            this.ModePanel_ButtonClose.TabIndex = 1;
            this.ModePanel_ButtonClose.TextAlignment = ContentAlignment.MiddleCenter;
            this.ModePanel_ButtonClose.UseGradientFill = true;
            this.ModePanel_ButtonClose.Click += new System.EventHandler(this.ModePanel_ButtonClose_Click);
            // Title label at (8,8), 300 wide, above the first tile row at y 50.
            this.ModePanel_Label = new System.Windows.Forms.Label();
            this.ModePanel_Label.Location = new System.Drawing.Point(8, 8);
            this.ModePanel_Label.Size = new System.Drawing.Size(300, 24);
            //Mode Buttons
            this.ModePanel_Button_3x1 = new System.Windows.Forms.Control();
            // Tiles are 65 by 50 on a 70-pixel horizontal pitch and a 60-pixel vertical pitch: x =
            // 50 + 70 × column and y = 50 + 60 × row. So the eighth column is at 540, ending at
            // 605, and the fifth row is at 290, ending at 340, leaving 5 pixels between tiles
            // across and 10 down.
            this.ModePanel_Button_3x1.Location = new System.Drawing.Point(50, 50);
            this.ModePanel_Button_3x1.Size = new System.Drawing.Size(65, 50);
            // Each tile has its own Click, DoubleClick and Paint handlers rather than shared ones.
            // On a double-click, the first press raises Click and the second raises DoubleClick,
            // so each DoubleClick handler always runs after the matching Click handler has already
            // acted.
            this.ModePanel_Button_3x1.Click += new System.EventHandler(this.ModePanel_Button_3x1_Click);
            this.ModePanel_Button_3x1.DoubleClick += new System.EventHandler(this.ModePanel_Button_3x1_DoubleClick);
            this.ModePanel_Button_3x1.Paint += new PaintEventHandler(this.ModePanel_Button_3x1_Paint);
            this.ModePanel_Button_4x1 = new System.Windows.Forms.Control();
            this.ModePanel_Button_4x1.Location = new System.Drawing.Point(120, 50);
            this.ModePanel_Button_4x1.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_4x1.Click += new System.EventHandler(this.ModePanel_Button_4x1_Click);
            this.ModePanel_Button_4x1.DoubleClick += new System.EventHandler(this.ModePanel_Button_4x1_DoubleClick);
            this.ModePanel_Button_4x1.Paint += new PaintEventHandler(this.ModePanel_Button_4x1_Paint);
            this.ModePanel_Button_5x1 = new System.Windows.Forms.Control();
            this.ModePanel_Button_5x1.Location = new System.Drawing.Point(190, 50);
            this.ModePanel_Button_5x1.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_5x1.Click += new System.EventHandler(this.ModePanel_Button_5x1_Click);
            this.ModePanel_Button_5x1.DoubleClick += new System.EventHandler(this.ModePanel_Button_5x1_DoubleClick);
            this.ModePanel_Button_5x1.Paint += new PaintEventHandler(this.ModePanel_Button_5x1_Paint);
            this.ModePanel_Button_6x1 = new System.Windows.Forms.Control();
            this.ModePanel_Button_6x1.Location = new System.Drawing.Point(260, 50);
            this.ModePanel_Button_6x1.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_6x1.Click += new System.EventHandler(this.ModePanel_Button_6x1_Click);
            this.ModePanel_Button_6x1.DoubleClick += new System.EventHandler(this.ModePanel_Button_6x1_DoubleClick);
            this.ModePanel_Button_6x1.Paint += new PaintEventHandler(this.ModePanel_Button_6x1_Paint);
            this.ModePanel_Button_7x1 = new System.Windows.Forms.Control();
            this.ModePanel_Button_7x1.Location = new System.Drawing.Point(330, 50);
            this.ModePanel_Button_7x1.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_7x1.Click += new System.EventHandler(this.ModePanel_Button_7x1_Click);
            this.ModePanel_Button_7x1.DoubleClick += new System.EventHandler(this.ModePanel_Button_7x1_DoubleClick);
            this.ModePanel_Button_7x1.Paint += new PaintEventHandler(this.ModePanel_Button_7x1_Paint);
            this.ModePanel_Button_8x1 = new System.Windows.Forms.Control();
            this.ModePanel_Button_8x1.Location = new System.Drawing.Point(400, 50);
            this.ModePanel_Button_8x1.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_8x1.Click += new System.EventHandler(this.ModePanel_Button_8x1_Click);
            this.ModePanel_Button_8x1.DoubleClick += new System.EventHandler(this.ModePanel_Button_8x1_DoubleClick);
            this.ModePanel_Button_8x1.Paint += new PaintEventHandler(this.ModePanel_Button_8x1_Paint);
            this.ModePanel_Button_9x1 = new System.Windows.Forms.Control();
            this.ModePanel_Button_9x1.Location = new System.Drawing.Point(470, 50);
            this.ModePanel_Button_9x1.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_9x1.Click += new System.EventHandler(this.ModePanel_Button_9x1_Click);
            this.ModePanel_Button_9x1.DoubleClick += new System.EventHandler(this.ModePanel_Button_9x1_DoubleClick);
            this.ModePanel_Button_9x1.Paint += new PaintEventHandler(this.ModePanel_Button_9x1_Paint);
            this.ModePanel_Button_10x1 = new System.Windows.Forms.Control();
            this.ModePanel_Button_10x1.Location = new System.Drawing.Point(540, 50);
            this.ModePanel_Button_10x1.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_10x1.Click += new System.EventHandler(this.ModePanel_Button_10x1_Click);
            this.ModePanel_Button_10x1.DoubleClick += new System.EventHandler(this.ModePanel_Button_10x1_DoubleClick);
            this.ModePanel_Button_10x1.Paint += new PaintEventHandler(this.ModePanel_Button_10x1_Paint);
            // The second row starts at y 110 and uses the same column positions. As in the first
            // row, the number in each name rises with the column, from 3 at x 50 to 10 at x 540.
            this.ModePanel_Button_3x2 = new System.Windows.Forms.Control();
            this.ModePanel_Button_3x2.Location = new System.Drawing.Point(50, 110);
            this.ModePanel_Button_3x2.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_3x2.Click += new System.EventHandler(this.ModePanel_Button_3x2_Click);
            this.ModePanel_Button_3x2.DoubleClick += new System.EventHandler(this.ModePanel_Button_3x2_DoubleClick);
            this.ModePanel_Button_3x2.Paint += new PaintEventHandler(this.ModePanel_Button_3x2_Paint);
            this.ModePanel_Button_4x2 = new System.Windows.Forms.Control();
            this.ModePanel_Button_4x2.Location = new System.Drawing.Point(120, 110);
            this.ModePanel_Button_4x2.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_4x2.Click += new System.EventHandler(this.ModePanel_Button_4x2_Click);
            this.ModePanel_Button_4x2.DoubleClick += new System.EventHandler(this.ModePanel_Button_4x2_DoubleClick);
            this.ModePanel_Button_4x2.Paint += new PaintEventHandler(this.ModePanel_Button_4x2_Paint);
            this.ModePanel_Button_5x2 = new System.Windows.Forms.Control();
            this.ModePanel_Button_5x2.Location = new System.Drawing.Point(190, 110);
            this.ModePanel_Button_5x2.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_5x2.Click += new System.EventHandler(this.ModePanel_Button_5x2_Click);
            this.ModePanel_Button_5x2.DoubleClick += new System.EventHandler(this.ModePanel_Button_5x2_DoubleClick);
            this.ModePanel_Button_5x2.Paint += new PaintEventHandler(this.ModePanel_Button_5x2_Paint);
            this.ModePanel_Button_6x2 = new System.Windows.Forms.Control();
            this.ModePanel_Button_6x2.Location = new System.Drawing.Point(260, 110);
            this.ModePanel_Button_6x2.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_6x2.Click += new System.EventHandler(this.ModePanel_Button_6x2_Click);
            this.ModePanel_Button_6x2.DoubleClick += new System.EventHandler(this.ModePanel_Button_6x2_DoubleClick);
            this.ModePanel_Button_6x2.Paint += new PaintEventHandler(this.ModePanel_Button_6x2_Paint);
            this.ModePanel_Button_7x2 = new System.Windows.Forms.Control();
            this.ModePanel_Button_7x2.Location = new System.Drawing.Point(330, 110);
            this.ModePanel_Button_7x2.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_7x2.Click += new System.EventHandler(this.ModePanel_Button_7x2_Click);
            this.ModePanel_Button_7x2.DoubleClick += new System.EventHandler(this.ModePanel_Button_7x2_DoubleClick);
            this.ModePanel_Button_7x2.Paint += new PaintEventHandler(this.ModePanel_Button_7x2_Paint);
            this.ModePanel_Button_8x2 = new System.Windows.Forms.Control();
            this.ModePanel_Button_8x2.Location = new System.Drawing.Point(400, 110);
            this.ModePanel_Button_8x2.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_8x2.Click += new System.EventHandler(this.ModePanel_Button_8x2_Click);
            this.ModePanel_Button_8x2.DoubleClick += new System.EventHandler(this.ModePanel_Button_8x2_DoubleClick);
            this.ModePanel_Button_8x2.Paint += new PaintEventHandler(this.ModePanel_Button_8x2_Paint);
            this.ModePanel_Button_9x2 = new System.Windows.Forms.Control();
            this.ModePanel_Button_9x2.Location = new System.Drawing.Point(470, 110);
            this.ModePanel_Button_9x2.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_9x2.Click += new System.EventHandler(this.ModePanel_Button_9x2_Click);
            this.ModePanel_Button_9x2.DoubleClick += new System.EventHandler(this.ModePanel_Button_9x2_DoubleClick);
            this.ModePanel_Button_9x2.Paint += new PaintEventHandler(this.ModePanel_Button_9x2_Paint);
            this.ModePanel_Button_10x2 = new System.Windows.Forms.Control();
            this.ModePanel_Button_10x2.Location = new System.Drawing.Point(540, 110);
            this.ModePanel_Button_10x2.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_10x2.Click += new System.EventHandler(this.ModePanel_Button_10x2_Click);
            this.ModePanel_Button_10x2.DoubleClick += new System.EventHandler(this.ModePanel_Button_10x2_DoubleClick);
            this.ModePanel_Button_10x2.Paint += new PaintEventHandler(this.ModePanel_Button_10x2_Paint);
            // The third row, at y 170, follows the same column positions and numbering.
            this.ModePanel_Button_3Split = new System.Windows.Forms.Control();
            this.ModePanel_Button_3Split.Location = new System.Drawing.Point(50, 170);
            this.ModePanel_Button_3Split.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_3Split.Click += new System.EventHandler(this.ModePanel_Button_3Split_Click);
            this.ModePanel_Button_3Split.DoubleClick += new System.EventHandler(this.ModePanel_Button_3Split_DoubleClick);
            this.ModePanel_Button_3Split.Paint += new PaintEventHandler(this.ModePanel_Button_3Split_Paint);
            this.ModePanel_Button_4Split = new System.Windows.Forms.Control();
            this.ModePanel_Button_4Split.Location = new System.Drawing.Point(120, 170);
            this.ModePanel_Button_4Split.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_4Split.Click += new System.EventHandler(this.ModePanel_Button_4Split_Click);
            this.ModePanel_Button_4Split.DoubleClick += new System.EventHandler(this.ModePanel_Button_4Split_DoubleClick);
            this.ModePanel_Button_4Split.Paint += new PaintEventHandler(this.ModePanel_Button_4Split_Paint);
            this.ModePanel_Button_5Split = new System.Windows.Forms.Control();
            this.ModePanel_Button_5Split.Location = new System.Drawing.Point(190, 170);
            this.ModePanel_Button_5Split.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_5Split.Click += new System.EventHandler(this.ModePanel_Button_5Split_Click);
            this.ModePanel_Button_5Split.DoubleClick += new System.EventHandler(this.ModePanel_Button_5Split_DoubleClick);
            this.ModePanel_Button_5Split.Paint += new PaintEventHandler(this.ModePanel_Button_5Split_Paint);
            this.ModePanel_Button_6Split = new System.Windows.Forms.Control();
            this.ModePanel_Button_6Split.Location = new System.Drawing.Point(260, 170);
            this.ModePanel_Button_6Split.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_6Split.Click += new System.EventHandler(this.ModePanel_Button_6Split_Click);
            this.ModePanel_Button_6Split.DoubleClick += new System.EventHandler(this.ModePanel_Button_6Split_DoubleClick);
            this.ModePanel_Button_6Split.Paint += new PaintEventHandler(this.ModePanel_Button_6Split_Paint);
            this.ModePanel_Button_7Split = new System.Windows.Forms.Control();
            this.ModePanel_Button_7Split.Location = new System.Drawing.Point(330, 170);
            this.ModePanel_Button_7Split.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_7Split.Click += new System.EventHandler(this.ModePanel_Button_7Split_Click);
            this.ModePanel_Button_7Split.DoubleClick += new System.EventHandler(this.ModePanel_Button_7Split_DoubleClick);
            this.ModePanel_Button_7Split.Paint += new PaintEventHandler(this.ModePanel_Button_7Split_Paint);
            this.ModePanel_Button_8Split = new System.Windows.Forms.Control();
            this.ModePanel_Button_8Split.Location = new System.Drawing.Point(400, 170);
            this.ModePanel_Button_8Split.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_8Split.Click += new System.EventHandler(this.ModePanel_Button_8Split_Click);
            this.ModePanel_Button_8Split.DoubleClick += new System.EventHandler(this.ModePanel_Button_8Split_DoubleClick);
            this.ModePanel_Button_8Split.Paint += new PaintEventHandler(this.ModePanel_Button_8Split_Paint);
            this.ModePanel_Button_9Split = new System.Windows.Forms.Control();
            this.ModePanel_Button_9Split.Location = new System.Drawing.Point(470, 170);
            this.ModePanel_Button_9Split.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_9Split.Click += new System.EventHandler(this.ModePanel_Button_9Split_Click);
            this.ModePanel_Button_9Split.DoubleClick += new System.EventHandler(this.ModePanel_Button_9Split_DoubleClick);
            this.ModePanel_Button_9Split.Paint += new PaintEventHandler(this.ModePanel_Button_9Split_Paint);
            this.ModePanel_Button_10Split = new System.Windows.Forms.Control();
            this.ModePanel_Button_10Split.Location = new System.Drawing.Point(540, 170);
            this.ModePanel_Button_10Split.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_10Split.Click += new System.EventHandler(this.ModePanel_Button_10Split_Click);
            this.ModePanel_Button_10Split.DoubleClick += new System.EventHandler(this.ModePanel_Button_10Split_DoubleClick);
            this.ModePanel_Button_10Split.Paint += new PaintEventHandler(this.ModePanel_Button_10Split_Paint);
            // The fourth row, at y 230, completes the eight-by-four block.
            this.ModePanel_Button_3Sum = new System.Windows.Forms.Control();
            this.ModePanel_Button_3Sum.Location = new System.Drawing.Point(50, 230);
            this.ModePanel_Button_3Sum.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_3Sum.Click += new System.EventHandler(this.ModePanel_Button_3Sum_Click);
            this.ModePanel_Button_3Sum.DoubleClick += new System.EventHandler(this.ModePanel_Button_3Sum_DoubleClick);
            this.ModePanel_Button_3Sum.Paint += new PaintEventHandler(this.ModePanel_Button_3Sum_Paint);
            this.ModePanel_Button_4Sum = new System.Windows.Forms.Control();
            this.ModePanel_Button_4Sum.Location = new System.Drawing.Point(120, 230);
            this.ModePanel_Button_4Sum.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_4Sum.Click += new System.EventHandler(this.ModePanel_Button_4Sum_Click);
            this.ModePanel_Button_4Sum.DoubleClick += new System.EventHandler(this.ModePanel_Button_4Sum_DoubleClick);
            this.ModePanel_Button_4Sum.Paint += new PaintEventHandler(this.ModePanel_Button_4Sum_Paint);
            this.ModePanel_Button_5Sum = new System.Windows.Forms.Control();
            this.ModePanel_Button_5Sum.Location = new System.Drawing.Point(190, 230);
            this.ModePanel_Button_5Sum.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_5Sum.Click += new System.EventHandler(this.ModePanel_Button_5Sum_Click);
            this.ModePanel_Button_5Sum.DoubleClick += new System.EventHandler(this.ModePanel_Button_5Sum_DoubleClick);
            this.ModePanel_Button_5Sum.Paint += new PaintEventHandler(this.ModePanel_Button_5Sum_Paint);
            this.ModePanel_Button_6Sum = new System.Windows.Forms.Control();
            this.ModePanel_Button_6Sum.Location = new System.Drawing.Point(260, 230);
            this.ModePanel_Button_6Sum.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_6Sum.Click += new System.EventHandler(this.ModePanel_Button_6Sum_Click);
            this.ModePanel_Button_6Sum.DoubleClick += new System.EventHandler(this.ModePanel_Button_6Sum_DoubleClick);
            this.ModePanel_Button_6Sum.Paint += new PaintEventHandler(this.ModePanel_Button_6Sum_Paint);
            this.ModePanel_Button_7Sum = new System.Windows.Forms.Control();
            this.ModePanel_Button_7Sum.Location = new System.Drawing.Point(330, 230);
            this.ModePanel_Button_7Sum.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_7Sum.Click += new System.EventHandler(this.ModePanel_Button_7Sum_Click);
            this.ModePanel_Button_7Sum.DoubleClick += new System.EventHandler(this.ModePanel_Button_7Sum_DoubleClick);
            this.ModePanel_Button_7Sum.Paint += new PaintEventHandler(this.ModePanel_Button_7Sum_Paint);
            this.ModePanel_Button_8Sum = new System.Windows.Forms.Control();
            this.ModePanel_Button_8Sum.Location = new System.Drawing.Point(400, 230);
            this.ModePanel_Button_8Sum.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_8Sum.Click += new System.EventHandler(this.ModePanel_Button_8Sum_Click);
            this.ModePanel_Button_8Sum.DoubleClick += new System.EventHandler(this.ModePanel_Button_8Sum_DoubleClick);
            this.ModePanel_Button_8Sum.Paint += new PaintEventHandler(this.ModePanel_Button_8Sum_Paint);
            this.ModePanel_Button_9Sum = new System.Windows.Forms.Control();
            this.ModePanel_Button_9Sum.Location = new System.Drawing.Point(470, 230);
            this.ModePanel_Button_9Sum.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_9Sum.Click += new System.EventHandler(this.ModePanel_Button_9Sum_Click);
            this.ModePanel_Button_9Sum.DoubleClick += new System.EventHandler(this.ModePanel_Button_9Sum_DoubleClick);
            this.ModePanel_Button_9Sum.Paint += new PaintEventHandler(this.ModePanel_Button_9Sum_Paint);
            this.ModePanel_Button_10Sum = new System.Windows.Forms.Control();
            this.ModePanel_Button_10Sum.Location = new System.Drawing.Point(540, 230);
            this.ModePanel_Button_10Sum.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_10Sum.Click += new System.EventHandler(this.ModePanel_Button_10Sum_Click);
            this.ModePanel_Button_10Sum.DoubleClick += new System.EventHandler(this.ModePanel_Button_10Sum_DoubleClick);
            this.ModePanel_Button_10Sum.Paint += new PaintEventHandler(this.ModePanel_Button_10Sum_Paint);
            // The fifth row, at y 290, has only three tiles, at x 50, 120 and 190, so columns four
            // to eight of that row stay empty.
            this.ModePanel_Button_Notification = new System.Windows.Forms.Control();
            this.ModePanel_Button_Notification.Location = new System.Drawing.Point(50, 290);
            this.ModePanel_Button_Notification.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_Notification.Click += new System.EventHandler(this.ModePanel_Button_Notification_Click);
            this.ModePanel_Button_Notification.DoubleClick += new System.EventHandler(this.ModePanel_Button_Notification_DoubleClick);
            this.ModePanel_Button_Notification.Paint += new PaintEventHandler(this.ModePanel_Button_Notification_Paint);
            this.ModePanel_Button_Production = new System.Windows.Forms.Control();
            this.ModePanel_Button_Production.Location = new System.Drawing.Point(120, 290);
            this.ModePanel_Button_Production.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_Production.Click += new System.EventHandler(this.ModePanel_Button_Production_Click);
            this.ModePanel_Button_Production.DoubleClick += new System.EventHandler(this.ModePanel_Button_Production_DoubleClick);
            this.ModePanel_Button_Production.Paint += new PaintEventHandler(this.ModePanel_Button_Production_Paint);
            this.ModePanel_Button_OCS = new System.Windows.Forms.Control();
            this.ModePanel_Button_OCS.Location = new System.Drawing.Point(190, 290);
            this.ModePanel_Button_OCS.Size = new System.Drawing.Size(65, 50);
            this.ModePanel_Button_OCS.Click += new System.EventHandler(this.ModePanel_Button_OCS_Click);
            this.ModePanel_Button_OCS.DoubleClick += new System.EventHandler(this.ModePanel_Button_OCS_DoubleClick);
            this.ModePanel_Button_OCS.Paint += new PaintEventHandler(this.ModePanel_Button_OCS_Paint);
            // The instruction label at (50,375) runs to y 399, one pixel inside the panel's 400
            // height. It spans x 50 to 350, left of Close at 535.
            this.ModePanel_Label_Instructions = new System.Windows.Forms.Label();
            this.ModePanel_Label_Instructions.Location = new System.Drawing.Point(50, 375);
            this.ModePanel_Label_Instructions.Size = new System.Drawing.Size(300, 24);

            // Tiles are added row by row in creation order, then the close button and the two
            // labels.
            this.ModePanel.Controls.Add(this.ModePanel_Button_3x1);
            this.ModePanel.Controls.Add(this.ModePanel_Button_4x1);
            this.ModePanel.Controls.Add(this.ModePanel_Button_5x1);
            this.ModePanel.Controls.Add(this.ModePanel_Button_6x1);
            this.ModePanel.Controls.Add(this.ModePanel_Button_7x1);
            this.ModePanel.Controls.Add(this.ModePanel_Button_8x1);
            this.ModePanel.Controls.Add(this.ModePanel_Button_9x1);
            this.ModePanel.Controls.Add(this.ModePanel_Button_10x1);

            this.ModePanel.Controls.Add(this.ModePanel_Button_3x2);
            this.ModePanel.Controls.Add(this.ModePanel_Button_4x2);
            this.ModePanel.Controls.Add(this.ModePanel_Button_5x2);
            this.ModePanel.Controls.Add(this.ModePanel_Button_6x2);
            this.ModePanel.Controls.Add(this.ModePanel_Button_7x2);
            this.ModePanel.Controls.Add(this.ModePanel_Button_8x2);
            this.ModePanel.Controls.Add(this.ModePanel_Button_9x2);
            this.ModePanel.Controls.Add(this.ModePanel_Button_10x2);

            this.ModePanel.Controls.Add(this.ModePanel_Button_3Split);
            this.ModePanel.Controls.Add(this.ModePanel_Button_4Split);
            this.ModePanel.Controls.Add(this.ModePanel_Button_5Split);
            this.ModePanel.Controls.Add(this.ModePanel_Button_6Split);
            this.ModePanel.Controls.Add(this.ModePanel_Button_7Split);
            this.ModePanel.Controls.Add(this.ModePanel_Button_8Split);
            this.ModePanel.Controls.Add(this.ModePanel_Button_9Split);
            this.ModePanel.Controls.Add(this.ModePanel_Button_10Split);

            this.ModePanel.Controls.Add(this.ModePanel_Button_3Sum);
            this.ModePanel.Controls.Add(this.ModePanel_Button_4Sum);
            this.ModePanel.Controls.Add(this.ModePanel_Button_5Sum);
            this.ModePanel.Controls.Add(this.ModePanel_Button_6Sum);
            this.ModePanel.Controls.Add(this.ModePanel_Button_7Sum);
            this.ModePanel.Controls.Add(this.ModePanel_Button_8Sum);
            this.ModePanel.Controls.Add(this.ModePanel_Button_9Sum);
            this.ModePanel.Controls.Add(this.ModePanel_Button_10Sum);

            this.ModePanel.Controls.Add(this.ModePanel_Button_Notification);
            this.ModePanel.Controls.Add(this.ModePanel_Button_Production);
            this.ModePanel.Controls.Add(this.ModePanel_Button_OCS);

            this.ModePanel.Controls.Add(this.ModePanel_ButtonClose);
            this.ModePanel.Controls.Add(this.ModePanel_Label);
            this.ModePanel.Controls.Add(this.ModePanel_Label_Instructions);
            this.ModePanel.ResumeLayout();
            #endregion
            #region FontPanel
            // FontPanel is later sized 488 by 448. Its controls are split between an inner button
            // panel on the left and a sample panel on the right, both children of FontPanel.
            // Repainting goes through FontPanel_Paint.
            this.FontPanel = new ClassTransparentRoundedPanel();
            this.FontPanel.SuspendLayout();
            this.FontPanel.Radius = 5;
            this.FontPanel.Paint += new PaintEventHandler(FontPanel_Paint);
            this.FontPanel.Visible = false;
            // Inner panel at (8,56), 240 by 384, holding four adjustment groups. It has its own
            // Paint handler and is never hidden, so it shows whenever FontPanel does.
            this.FontPanel_Buttons = new ClassTransparentRoundedPanel();
            this.FontPanel_Buttons.Location = new System.Drawing.Point(8, 56);
            this.FontPanel_Buttons.Radius = 5;
            this.FontPanel_Buttons.Size = new System.Drawing.Size(240, 384);
            this.FontPanel_Buttons.Paint += new PaintEventHandler(FontPanel_Buttons_Paint);
            // Each group is an Up button above a Down button, 40 high each, with a caption label
            // beside Up and a value label beside Down. The font group is lowest: Up at 296 and
            // Down at 336, ending at 376 inside the 384-high inner panel.
            this.Button_FontDown = new ClassTransparentRoundedControl();
            this.Button_FontDown.Location = new System.Drawing.Point(8, 336);
            this.Button_FontDown.Radius = 5;
            this.Button_FontDown.Size = new System.Drawing.Size(80, 40);
            this.Button_FontDown.TabIndex = 23;
            this.Button_FontDown.UseGradientFill = true;
            this.Button_FontDown.Click += new System.EventHandler(this.Button_FontDown_Click);
            this.Button_FontUp = new ClassTransparentRoundedControl();
            this.Button_FontUp.Location = new System.Drawing.Point(8, 296);
            this.Button_FontUp.Radius = 5;
            this.Button_FontUp.Size = new System.Drawing.Size(80, 40);
            this.Button_FontUp.TabIndex = 22;
            this.Button_FontUp.UseGradientFill = true;
            this.Button_FontUp.Click += new System.EventHandler(this.Button_FontUp_Click);
            // The font value label starts with the text Arial. It is 136 wide, where the two size
            // value labels are 64.
            this.Label_FontValue = new System.Windows.Forms.Label();
            this.Label_FontValue.Location = new System.Drawing.Point(96, 336);
            this.Label_FontValue.Size = new System.Drawing.Size(136, 40);
            this.Label_FontValue.Text = "Arial";
            this.Label_Font = new System.Windows.Forms.Label();
            this.Label_Font.Location = new System.Drawing.Point(96, 304);
            this.Label_Font.Size = new System.Drawing.Size(136, 24);
            // Style group: Up at 200 and Down at 240, with its caption at 208 and its value label
            // beside Down. Unlike the size and font value labels, the style value label is given
            // no starting text.
            this.Button_StyleDown = new ClassTransparentRoundedControl();
            this.Button_StyleDown.Location = new System.Drawing.Point(8, 240);
            this.Button_StyleDown.Radius = 5;
            this.Button_StyleDown.Size = new System.Drawing.Size(80, 40);
            this.Button_StyleDown.TabIndex = 17;
            this.Button_StyleDown.UseGradientFill = true;
            this.Button_StyleDown.Click += new System.EventHandler(this.Button_StyleDown_Click);
            this.Button_StyleUp = new ClassTransparentRoundedControl();
            this.Button_StyleUp.Location = new System.Drawing.Point(8, 200);
            this.Button_StyleUp.Radius = 5;
            this.Button_StyleUp.Size = new System.Drawing.Size(80, 40);
            this.Button_StyleUp.TabIndex = 16;
            this.Button_StyleUp.UseGradientFill = true;
            this.Button_StyleUp.Click += new System.EventHandler(this.Button_StyleUp_Click);
            this.Label_StyleValue = new System.Windows.Forms.Label();
            this.Label_StyleValue.Location = new System.Drawing.Point(96, 240);
            this.Label_StyleValue.Size = new System.Drawing.Size(136, 40);
            this.Label_Style = new System.Windows.Forms.Label();
            this.Label_Style.Location = new System.Drawing.Point(96, 208);
            this.Label_Style.Size = new System.Drawing.Size(136, 24);
            // Size group at Up 104 and Down 144. Its value label is centred and starts at 20.
            this.Button_SBSizeDown = new ClassTransparentRoundedControl();
            this.Button_SBSizeDown.Location = new System.Drawing.Point(8, 144);
            this.Button_SBSizeDown.Radius = 5;
            this.Button_SBSizeDown.Size = new System.Drawing.Size(80, 40);
            this.Button_SBSizeDown.TabIndex = 9;
            this.Button_SBSizeDown.UseGradientFill = true;
            this.Button_SBSizeDown.Click += new System.EventHandler(this.Button_SBSizeDown_Click);
            this.Button_SBSizeUp = new ClassTransparentRoundedControl();
            this.Button_SBSizeUp.Location = new System.Drawing.Point(8, 104);
            this.Button_SBSizeUp.Radius = 5;
            this.Button_SBSizeUp.Size = new System.Drawing.Size(80, 40);
            this.Button_SBSizeUp.TabIndex = 8;
            this.Button_SBSizeUp.UseGradientFill = true;
            this.Button_SBSizeUp.Click += new System.EventHandler(this.Button_SBSizeUp_Click);
            this.Label_SBSizeValue = new System.Windows.Forms.Label();
            this.Label_SBSizeValue.Location = new System.Drawing.Point(96, 144);
            this.Label_SBSizeValue.Size = new System.Drawing.Size(64, 40);
            this.Label_SBSizeValue.Text = "20";
            this.Label_SBSizeValue.TextAlign = ContentAlignment.MiddleCenter;
            this.Label_SBSize = new System.Windows.Forms.Label();
            this.Label_SBSize.Location = new System.Drawing.Point(96, 112);
            this.Label_SBSize.Size = new System.Drawing.Size(136, 24);
            // Item size group at the top: Up at 8 and Down at 48, with a centred value label also
            // starting at 20. TabIndex runs 2 and 3 here, then 8 and 9, 16 and 17, and 22 and 23,
            // so tabbing moves from the top group to the bottom group, Up before Down.
            this.Button_ItemSizeDown = new ClassTransparentRoundedControl();
            this.Button_ItemSizeDown.Location = new System.Drawing.Point(8, 48);
            this.Button_ItemSizeDown.Radius = 5;
            this.Button_ItemSizeDown.Size = new System.Drawing.Size(80, 40);
            this.Button_ItemSizeDown.TabIndex = 3;
            this.Button_ItemSizeDown.UseGradientFill = true;
            this.Button_ItemSizeDown.Click += new System.EventHandler(this.Button_ItemSizeDown_Click);
            this.Button_ItemSizeUp = new ClassTransparentRoundedControl();
            this.Button_ItemSizeUp.Location = new System.Drawing.Point(8, 8);
            this.Button_ItemSizeUp.Radius = 5;
            this.Button_ItemSizeUp.Size = new System.Drawing.Size(80, 40);
            this.Button_ItemSizeUp.TabIndex = 2;
            this.Button_ItemSizeUp.UseGradientFill = true;
            this.Button_ItemSizeUp.Click += new System.EventHandler(this.Button_ItemSizeUp_Click);
            this.Label_ItemSizeValue = new System.Windows.Forms.Label();
            this.Label_ItemSizeValue.Location = new System.Drawing.Point(96, 48);
            this.Label_ItemSizeValue.Size = new System.Drawing.Size(64, 40);
            this.Label_ItemSizeValue.Text = "20";
            this.Label_ItemSizeValue.TextAlign = ContentAlignment.MiddleCenter;
            this.Label_ItemSize = new System.Windows.Forms.Label();
            this.Label_ItemSize.Location = new System.Drawing.Point(96, 16);
            this.Label_ItemSize.Size = new System.Drawing.Size(136, 24);
            // Each group's four controls are added together, bottom group first. The controls do
            // not overlap, so this order affects only enumeration of FontPanel_Buttons.Controls.
            this.FontPanel_Buttons.Controls.Add(this.Button_FontDown);
            this.FontPanel_Buttons.Controls.Add(this.Button_FontUp);
            this.FontPanel_Buttons.Controls.Add(this.Label_FontValue);
            this.FontPanel_Buttons.Controls.Add(this.Label_Font);
            this.FontPanel_Buttons.Controls.Add(this.Button_StyleDown);
            this.FontPanel_Buttons.Controls.Add(this.Button_StyleUp);
            this.FontPanel_Buttons.Controls.Add(this.Label_StyleValue);
            this.FontPanel_Buttons.Controls.Add(this.Label_Style);
            this.FontPanel_Buttons.Controls.Add(this.Button_SBSizeDown);
            this.FontPanel_Buttons.Controls.Add(this.Button_SBSizeUp);
            this.FontPanel_Buttons.Controls.Add(this.Label_SBSizeValue);
            this.FontPanel_Buttons.Controls.Add(this.Label_SBSize);
            this.FontPanel_Buttons.Controls.Add(this.Button_ItemSizeDown);
            this.FontPanel_Buttons.Controls.Add(this.Button_ItemSizeUp);
            this.FontPanel_Buttons.Controls.Add(this.Label_ItemSizeValue);
            this.FontPanel_Buttons.Controls.Add(this.Label_ItemSize);
            // SamplePanel sets both BackColor and BackColor2 to black, with a white border. It
            // spans x 280 to 465 and y 56 to 344 and draws its content through SamplePanel_Paint.
            this.SamplePanel = new ClassTransparentRoundedPanel();
            SamplePanel.BackColor = Color.Black;
            SamplePanel.BackColor2 = Color.Black;
            SamplePanel.BorderColor = Color.White;
            this.SamplePanel.Location = new System.Drawing.Point(280, 56);
            this.SamplePanel.Radius = 5;
            this.SamplePanel.Size = new System.Drawing.Size(185, 288);
            this.SamplePanel.Paint += new PaintEventHandler(SamplePanel_Paint);
            this.FontPanel_ButtonClose = new ClassTransparentRoundedControl();
            // Close at (376,392) ends at 480 across and 440 down, inside the 488 by 448 panel.
            // Defaults sits 8 pixels to its left (264 + 104 = 368) and has its own Click handler.
            this.FontPanel_ButtonClose.Location = new System.Drawing.Point(376, 392);
            this.FontPanel_ButtonClose.Radius = 5;
            this.FontPanel_ButtonClose.Size = new System.Drawing.Size(104, 48);
            this.FontPanel_ButtonClose.TabIndex = 1;
            this.FontPanel_ButtonClose.TextAlignment = ContentAlignment.MiddleCenter;
            this.FontPanel_ButtonClose.UseGradientFill = true;
            this.FontPanel_ButtonClose.Click += new System.EventHandler(this.FontPanel_ButtonClose_Click);
            this.FontPanel_ButtonDefaults = new ClassTransparentRoundedControl();
            this.FontPanel_ButtonDefaults.Location = new System.Drawing.Point(264, 392);
            this.FontPanel_ButtonDefaults.Radius = 5;
            this.FontPanel_ButtonDefaults.Size = new System.Drawing.Size(104, 48);
            this.FontPanel_ButtonDefaults.TabIndex = 21;
            this.FontPanel_ButtonDefaults.TextAlignment = ContentAlignment.MiddleCenter;
            this.FontPanel_ButtonDefaults.UseGradientFill = true;
            this.FontPanel_ButtonDefaults.Click += new System.EventHandler(this.FontPanel_ButtonDefaults_Click);
            // Title label at (8,8), above both the inner button panel and the sample panel, which
            // start at y 56.
            this.FontPanel_Label = new System.Windows.Forms.Label();
            this.FontPanel_Label.Location = new System.Drawing.Point(8, 8);
            this.FontPanel_Label.Size = new System.Drawing.Size(300, 24);
            this.FontPanel.Controls.Add(this.FontPanel_Buttons);
            this.FontPanel.Controls.Add(this.SamplePanel);
            this.FontPanel.Controls.Add(this.FontPanel_ButtonClose);
            this.FontPanel.Controls.Add(this.FontPanel_ButtonDefaults);
            this.FontPanel.Controls.Add(this.FontPanel_Label);
            this.FontPanel.ResumeLayout();
            #endregion
            #region OrderPanel
            // OrderPanel, and BumpBoxPanel after it, are built the same way: a panel later sized
            // 400 by 400, with ten check boxes, a title and a close button, drawn through its own
            // Paint handler.
            this.OrderPanel = new ClassTransparentRoundedPanel();
            this.OrderPanel.SuspendLayout();
            this.OrderPanel.Radius = 5;
            this.OrderPanel.Paint += new PaintEventHandler(OrderPanel_Paint);
            this.OrderPanel.Visible = false;
            this.OrderPanel_ButtonClose = new ClassTransparentRoundedControl();
            // Close at (288,344) ends at 392 on both axes, 8 pixels inside the 400 by 400 panel.
            // BumpBoxPanel and Panel8 use the same position and size for their close buttons.
            this.OrderPanel_ButtonClose.Location = new System.Drawing.Point(288, 344);
            this.OrderPanel_ButtonClose.Radius = 5;
            this.OrderPanel_ButtonClose.Size = new System.Drawing.Size(104, 48);
            this.OrderPanel_ButtonClose.TabIndex = 1;
            this.OrderPanel_ButtonClose.TextAlignment = ContentAlignment.MiddleCenter;
            this.OrderPanel_ButtonClose.UseGradientFill = true;
            this.OrderPanel_ButtonClose.Click += new System.EventHandler(this.OrderPanel_ButtonClose_Click);
            this.OrderPanel_Label = new System.Windows.Forms.Label();
            this.OrderPanel_Label.Location = new System.Drawing.Point(8, 8);
            this.OrderPanel_Label.Size = new System.Drawing.Size(300, 24);
            // Check boxes sit at x 40, 25 pixels apart from y 50: y = 50 + 25 × (n − 1). So
            // CheckBox10 is at 275 and ends at 299, 45 pixels above Close at 344.
            this.OrderPanel_CheckBox1 = new System.Windows.Forms.CheckBox();
            this.OrderPanel_CheckBox1.Location = new System.Drawing.Point(40, 50);
            this.OrderPanel_CheckBox1.Size = new System.Drawing.Size(300, 24);
            // Click is subscribed rather than CheckedChanged. With the default AutoCheck, a user
            // click flips Checked before Click is raised, so the handler reads the new state.
            // Setting Checked from code raises CheckedChanged but not Click, so such assignments
            // do not run these handlers.
            this.OrderPanel_CheckBox1.Click += new System.EventHandler(this.OrderPanel_CheckBox1_Click);
            this.OrderPanel_CheckBox2 = new System.Windows.Forms.CheckBox();
            this.OrderPanel_CheckBox2.Location = new System.Drawing.Point(40, 75);
            this.OrderPanel_CheckBox2.Size = new System.Drawing.Size(300, 24);
            this.OrderPanel_CheckBox2.Click += new System.EventHandler(this.OrderPanel_CheckBox2_Click);
            this.OrderPanel_CheckBox3 = new System.Windows.Forms.CheckBox();
            this.OrderPanel_CheckBox3.Location = new System.Drawing.Point(40, 100);
            this.OrderPanel_CheckBox3.Size = new System.Drawing.Size(300, 24);
            this.OrderPanel_CheckBox3.Click += new System.EventHandler(this.OrderPanel_CheckBox3_Click);
            this.OrderPanel_CheckBox4 = new System.Windows.Forms.CheckBox();
            this.OrderPanel_CheckBox4.Location = new System.Drawing.Point(40, 125);
            this.OrderPanel_CheckBox4.Size = new System.Drawing.Size(300, 24);
            this.OrderPanel_CheckBox4.Click += new System.EventHandler(this.OrderPanel_CheckBox4_Click);
            this.OrderPanel_CheckBox5 = new System.Windows.Forms.CheckBox();
            this.OrderPanel_CheckBox5.Location = new System.Drawing.Point(40, 150);
            this.OrderPanel_CheckBox5.Size = new System.Drawing.Size(300, 24);
            this.OrderPanel_CheckBox5.Click += new System.EventHandler(this.OrderPanel_CheckBox5_Click);
            this.OrderPanel_CheckBox6 = new System.Windows.Forms.CheckBox();
            this.OrderPanel_CheckBox6.Location = new System.Drawing.Point(40, 175);
            this.OrderPanel_CheckBox6.Size = new System.Drawing.Size(300, 24);
            this.OrderPanel_CheckBox6.Click += new System.EventHandler(this.OrderPanel_CheckBox6_Click);
            this.OrderPanel_CheckBox7 = new System.Windows.Forms.CheckBox();
            this.OrderPanel_CheckBox7.Location = new System.Drawing.Point(40, 200);
            this.OrderPanel_CheckBox7.Size = new System.Drawing.Size(300, 24);
            this.OrderPanel_CheckBox7.Click += new System.EventHandler(this.OrderPanel_CheckBox7_Click);
            this.OrderPanel_CheckBox8 = new System.Windows.Forms.CheckBox();
            this.OrderPanel_CheckBox8.Location = new System.Drawing.Point(40, 225);
            this.OrderPanel_CheckBox8.Size = new System.Drawing.Size(300, 24);
            this.OrderPanel_CheckBox8.Click += new System.EventHandler(this.OrderPanel_CheckBox8_Click);
            this.OrderPanel_CheckBox9 = new System.Windows.Forms.CheckBox();
            this.OrderPanel_CheckBox9.Location = new System.Drawing.Point(40, 250);
            this.OrderPanel_CheckBox9.Size = new System.Drawing.Size(300, 24);
            this.OrderPanel_CheckBox9.Click += new System.EventHandler(this.OrderPanel_CheckBox9_Click);
            this.OrderPanel_CheckBox10 = new System.Windows.Forms.CheckBox();
            this.OrderPanel_CheckBox10.Location = new System.Drawing.Point(40, 275);
            this.OrderPanel_CheckBox10.Size = new System.Drawing.Size(300, 24);
            this.OrderPanel_CheckBox10.Click += new System.EventHandler(this.OrderPanel_CheckBox10_Click);
            // The ten check boxes go in first, in numeric order, then Close and the title label.
            this.OrderPanel.Controls.Add(this.OrderPanel_CheckBox1);
            this.OrderPanel.Controls.Add(this.OrderPanel_CheckBox2);
            this.OrderPanel.Controls.Add(this.OrderPanel_CheckBox3);
            this.OrderPanel.Controls.Add(this.OrderPanel_CheckBox4);
            this.OrderPanel.Controls.Add(this.OrderPanel_CheckBox5);
            this.OrderPanel.Controls.Add(this.OrderPanel_CheckBox6);
            this.OrderPanel.Controls.Add(this.OrderPanel_CheckBox7);
            this.OrderPanel.Controls.Add(this.OrderPanel_CheckBox8);
            this.OrderPanel.Controls.Add(this.OrderPanel_CheckBox9);
            this.OrderPanel.Controls.Add(this.OrderPanel_CheckBox10);

            this.OrderPanel.Controls.Add(this.OrderPanel_ButtonClose);
            this.OrderPanel.Controls.Add(this.OrderPanel_Label);
            this.OrderPanel.ResumeLayout();
            #endregion
            #region BumpBoxPanel
            // BumpBoxPanel repeats OrderPanel's construction step for step, with its own handler
            // names.
            this.BumpBoxPanel = new ClassTransparentRoundedPanel();
            this.BumpBoxPanel.SuspendLayout();
            this.BumpBoxPanel.Radius = 5;
            this.BumpBoxPanel.Paint += new PaintEventHandler(BumpBoxPanel_Paint);
            this.BumpBoxPanel.Visible = false;
            this.BumpBoxPanel_ButtonClose = new ClassTransparentRoundedControl();
            this.BumpBoxPanel_ButtonClose.Location = new System.Drawing.Point(288, 344);
            this.BumpBoxPanel_ButtonClose.Radius = 5;
            this.BumpBoxPanel_ButtonClose.Size = new System.Drawing.Size(104, 48);
            this.BumpBoxPanel_ButtonClose.TabIndex = 1;
            this.BumpBoxPanel_ButtonClose.TextAlignment = ContentAlignment.MiddleCenter;
            this.BumpBoxPanel_ButtonClose.UseGradientFill = true;
            this.BumpBoxPanel_ButtonClose.Click += new System.EventHandler(this.BumpBoxPanel_ButtonClose_Click);
            this.BumpBoxPanel_Label = new System.Windows.Forms.Label();
            this.BumpBoxPanel_Label.Location = new System.Drawing.Point(8, 8);
            this.BumpBoxPanel_Label.Size = new System.Drawing.Size(300, 24);
            // Same layout and event choice as OrderPanel: ten check boxes at x 40 from y 50 in
            // 25-pixel steps, each with its own Click handler, so the handlers read the checked
            // state after the user's toggle.
            this.BumpBoxPanel_CheckBox1 = new System.Windows.Forms.CheckBox();
            this.BumpBoxPanel_CheckBox1.Location = new System.Drawing.Point(40, 50);
            this.BumpBoxPanel_CheckBox1.Size = new System.Drawing.Size(300, 24);
            this.BumpBoxPanel_CheckBox1.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox1_Click);
            this.BumpBoxPanel_CheckBox2 = new System.Windows.Forms.CheckBox();
            this.BumpBoxPanel_CheckBox2.Location = new System.Drawing.Point(40, 75);
            this.BumpBoxPanel_CheckBox2.Size = new System.Drawing.Size(300, 24);
            this.BumpBoxPanel_CheckBox2.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox2_Click);
            this.BumpBoxPanel_CheckBox3 = new System.Windows.Forms.CheckBox();
            this.BumpBoxPanel_CheckBox3.Location = new System.Drawing.Point(40, 100);
            this.BumpBoxPanel_CheckBox3.Size = new System.Drawing.Size(300, 24);
            this.BumpBoxPanel_CheckBox3.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox3_Click);
            this.BumpBoxPanel_CheckBox4 = new System.Windows.Forms.CheckBox();
            this.BumpBoxPanel_CheckBox4.Location = new System.Drawing.Point(40, 125);
            this.BumpBoxPanel_CheckBox4.Size = new System.Drawing.Size(300, 24);
            this.BumpBoxPanel_CheckBox4.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox4_Click);
            this.BumpBoxPanel_CheckBox5 = new System.Windows.Forms.CheckBox();
            this.BumpBoxPanel_CheckBox5.Location = new System.Drawing.Point(40, 150);
            this.BumpBoxPanel_CheckBox5.Size = new System.Drawing.Size(300, 24);
            this.BumpBoxPanel_CheckBox5.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox5_Click);
            this.BumpBoxPanel_CheckBox6 = new System.Windows.Forms.CheckBox();
            this.BumpBoxPanel_CheckBox6.Location = new System.Drawing.Point(40, 175);
            this.BumpBoxPanel_CheckBox6.Size = new System.Drawing.Size(300, 24);
            this.BumpBoxPanel_CheckBox6.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox6_Click);
            this.BumpBoxPanel_CheckBox7 = new System.Windows.Forms.CheckBox();
            this.BumpBoxPanel_CheckBox7.Location = new System.Drawing.Point(40, 200);
            this.BumpBoxPanel_CheckBox7.Size = new System.Drawing.Size(300, 24);
            this.BumpBoxPanel_CheckBox7.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox7_Click);
            this.BumpBoxPanel_CheckBox8 = new System.Windows.Forms.CheckBox();
            this.BumpBoxPanel_CheckBox8.Location = new System.Drawing.Point(40, 225);
            this.BumpBoxPanel_CheckBox8.Size = new System.Drawing.Size(300, 24);
            this.BumpBoxPanel_CheckBox8.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox8_Click);
            this.BumpBoxPanel_CheckBox9 = new System.Windows.Forms.CheckBox();
            this.BumpBoxPanel_CheckBox9.Location = new System.Drawing.Point(40, 250);
            this.BumpBoxPanel_CheckBox9.Size = new System.Drawing.Size(300, 24);
            this.BumpBoxPanel_CheckBox9.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox9_Click);
            this.BumpBoxPanel_CheckBox10 = new System.Windows.Forms.CheckBox();
            this.BumpBoxPanel_CheckBox10.Location = new System.Drawing.Point(40, 275);
            this.BumpBoxPanel_CheckBox10.Size = new System.Drawing.Size(300, 24);
            this.BumpBoxPanel_CheckBox10.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox10_Click);
            this.BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox1);
            this.BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox2);
            this.BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox3);
            this.BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox4);
            this.BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox5);
            this.BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox6);
            this.BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox7);
            this.BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox8);
            this.BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox9);
            this.BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox10);

            this.BumpBoxPanel.Controls.Add(this.BumpBoxPanel_ButtonClose);
            this.BumpBoxPanel.Controls.Add(this.BumpBoxPanel_Label);
            this.BumpBoxPanel.ResumeLayout();
            #endregion
            #region OptionPanel
            // OptionPanel is later sized 560 by 500 and placed 20 pixels below centre. It holds a
            // title, a tab control and a close button.
            this.OptionPanel = new ClassTransparentRoundedPanel();
            this.OptionPanel.SuspendLayout();
            this.OptionPanel.Radius = 5;
            this.OptionPanel.Paint += new PaintEventHandler(OptionPanel_Paint);
            this.OptionPanel.Visible = false;
            // This close button is smaller than the others and sits at the top right: at (475,6)
            // and 75 by 28, it ends at x 550, 10 pixels inside the 560-wide panel, on the same row
            // as the title label.
            this.OptionPanel_ButtonClose = new ClassTransparentRoundedControl();
            this.OptionPanel_ButtonClose.Location = new System.Drawing.Point(475, 6);
            this.OptionPanel_ButtonClose.Radius = 5;
            this.OptionPanel_ButtonClose.Size = new System.Drawing.Size(75, 28);
            this.OptionPanel_ButtonClose.TabIndex = 1;
            this.OptionPanel_ButtonClose.TextAlignment = ContentAlignment.MiddleCenter;
            this.OptionPanel_ButtonClose.UseGradientFill = true;
            this.OptionPanel_ButtonClose.Click += new System.EventHandler(this.OptionPanel_ButtonClose_Click);
            this.OptionPanel_Label = new System.Windows.Forms.Label();
            this.OptionPanel_Label.Location = new System.Drawing.Point(8, 8);
            this.OptionPanel_Label.Size = new System.Drawing.Size(300, 24);
            // ControlAdvancedOptionTab receives this form as a constructor argument. No Size is
            // set for it here, and it starts at (15,40), below the title label.
            this.OptionPanel_TabControl = new ControlAdvancedOptionTab(this);
            this.OptionPanel_TabControl.Location = new System.Drawing.Point(15, 40);
            this.OptionPanel.Controls.Add(this.OptionPanel_ButtonClose);
            this.OptionPanel.Controls.Add(this.OptionPanel_Label);
            this.OptionPanel.Controls.Add(this.OptionPanel_TabControl);
            this.OptionPanel.ResumeLayout();
            #endregion
            #region Panel8

            // Panel8 is another panel later sized 400 by 400. It holds a title, a 390-wide status
            // label at y 36, one 250-wide button at (24,80) and a close button at the shared
            // (288,344) position.
            this.Panel8 = new ClassTransparentRoundedPanel();
            this.Panel8.SuspendLayout();
            this.Panel8.Radius = 5;
            this.Panel8.Paint += new PaintEventHandler(Panel8_Paint);
            this.Panel8.Visible = false;
            this.Panel8_Label_BalanceStatus = new System.Windows.Forms.Label();
            this.Panel8_Label_BalanceStatus.Location = new System.Drawing.Point(8, 36);
            this.Panel8_Label_BalanceStatus.Size = new System.Drawing.Size(390, 24);
            // Panel8_Button1 spans x 24 to 274 and y 80 to 128, below the status label, which ends
            // at y 60.
            this.Panel8_Button1 = new ClassTransparentRoundedControl();
            this.Panel8_Button1.Location = new System.Drawing.Point(24, 80);
            this.Panel8_Button1.Radius = 5;
            this.Panel8_Button1.Size = new System.Drawing.Size(250, 48);
            this.Panel8_Button1.TabIndex = 21;
            this.Panel8_Button1.UseGradientFill = true;
            this.Panel8_Button1.Click += new System.EventHandler(this.Panel8_Button1_Click);
            this.Panel8_ButtonClose = new ClassTransparentRoundedControl();
            this.Panel8_ButtonClose.Location = new System.Drawing.Point(288, 344);
            this.Panel8_ButtonClose.Radius = 5;
            this.Panel8_ButtonClose.Size = new System.Drawing.Size(104, 48);
            this.Panel8_ButtonClose.TabIndex = 1;
            this.Panel8_ButtonClose.TextAlignment = ContentAlignment.MiddleCenter;
            this.Panel8_ButtonClose.UseGradientFill = true;
            this.Panel8_ButtonClose.Click += new System.EventHandler(this.Panel8_ButtonClose_Click);
            this.Panel8_Label = new System.Windows.Forms.Label();
            this.Panel8_Label.Location = new System.Drawing.Point(8, 8);
            this.Panel8_Label.Size = new System.Drawing.Size(268, 24);
            this.Panel8.Controls.Add(this.Panel8_Label_BalanceStatus);
            this.Panel8.Controls.Add(this.Panel8_Button1);
            this.Panel8.Controls.Add(this.Panel8_ButtonClose);
            this.Panel8.Controls.Add(this.Panel8_Label);
            this.Panel8.ResumeLayout();
            #endregion
            // DashBoardForm_Refresh runs after every control on every panel has been created, but
            // before the panels are added to the form and before their sizes are set, so it runs
            // while the form's layout is still suspended.
            this.DashBoardForm_Refresh();

            #region Add Controls
            // Each top-level panel is added directly to the form, and all the dialog panels share
            // the area to the right of the menu. Since only MainMenu_Panel starts visible, which
            // dialog appears depends on the panels' Visible flags.
            this.Controls.Add(this.MainMenu_Panel);
            this.Controls.Add(this.ReportPanel);
            // NewDestPanel is nested in ReDirPanel instead of the form. It is added before
            // ReDirPanel itself is added, and after all of ReDirPanel's own children, so it comes
            // last in ReDirPanel.Controls.
            this.ReDirPanel.Controls.Add(this.NewDestPanel);
            this.Controls.Add(this.ReDirPanel);

            this.Controls.Add(this.ModePanel);
            this.Controls.Add(this.FontPanel);
            this.Controls.Add(this.OrderPanel);

            this.Controls.Add(this.BumpBoxPanel);

            this.Controls.Add(this.OptionPanel);
            this.Controls.Add(this.Panel8);
            #endregion
            // Resumes the form layout suspended before the window-style branch. Everything from
            // here on sets sizes and positions under normal layout processing.
            this.ResumeLayout();

            #region Panel Size / Location
            // Every dialog panel is centred horizontally in the space between the menu's right
            // edge and the form's right edge: x = Right + (Width − (Right + panelWidth)) / 2. On
            // the framed 808 by 634 path, with Right at 136 and ReportPanel 640 wide, x = 136 +
            // (808 − 776) / 2 = 152 and y = (634 − 440) / 2 = 97.
            this.ReportPanel.Size = new System.Drawing.Size(640, 440);
            // Integer division drops any half pixel. When the form is narrower than Right plus the
            // panel width, the bracket turns negative. For example, a 700-wide form gives 136 +
            // (700 − 776) / 2 = 98 for ReportPanel, so the panel starts left of the menu's right
            // edge.
            int x = this.MainMenu_Panel.Right +
                (this.Width - (this.MainMenu_Panel.Right + this.ReportPanel.Width)) / 2;
            int y = (this.Height - this.ReportPanel.Height) / 2;
            this.ReportPanel.Location = new System.Drawing.Point(x, y);
            // ReDirPanel is 645 by 545 and is moved 10 pixels down after centring. On the framed
            // path, x = 136 + (808 − 781) / 2 = 149, since 27 / 2 truncates to 13, and y = (634 −
            // 545) / 2 + 10 = 54.
            this.ReDirPanel.Size = new System.Drawing.Size(645, 545);
            x = this.MainMenu_Panel.Right +
                (this.Width - (this.MainMenu_Panel.Right + this.ReDirPanel.Width)) / 2;
            y = (this.Height - this.ReDirPanel.Height) / 2;
            this.ReDirPanel.Location = new System.Drawing.Point(x, y+10);
            // NewDestPanel is not centred. Its (25,30) is relative to ReDirPanel, and at 615 by
            // 510 it ends at 640 by 540, inside ReDirPanel's 645 by 545. Its area overlaps the
            // monitor grid and the bottom button row, whose top is at 489.
            this.NewDestPanel.Size = new System.Drawing.Size(615, 510);
            this.NewDestPanel.Location = new System.Drawing.Point(25, 30);
            // ModePanel, 650 by 400: on the framed path, x = 136 + (808 − 786) / 2 = 147 and y =
            // (634 − 400) / 2 = 117.
            this.ModePanel.Size = new System.Drawing.Size(650, 400);
            x = this.MainMenu_Panel.Right +
                (this.Width - (this.MainMenu_Panel.Right + this.ModePanel.Width)) / 2;
            y = (this.Height - this.ModePanel.Height) / 2;
            this.ModePanel.Location = new System.Drawing.Point(x, y);
            // FontPanel, 488 by 448: on the framed path, x = 136 + (808 − 624) / 2 = 228 and y =
            // (634 − 448) / 2 = 93.
            this.FontPanel.Size = new System.Drawing.Size(488, 448);
            x = this.MainMenu_Panel.Right +
                (this.Width - (this.MainMenu_Panel.Right + this.FontPanel.Width)) / 2;
            y = (this.Height - this.FontPanel.Height) / 2;
            this.FontPanel.Location = new System.Drawing.Point(x, y);
            // OrderPanel, 400 by 400: on the framed path, x = 136 + (808 − 536) / 2 = 272 and y =
            // (634 − 400) / 2 = 117.
            this.OrderPanel.Size = new System.Drawing.Size(400, 400);
            x = this.MainMenu_Panel.Right +
               (this.Width - (this.MainMenu_Panel.Right + this.OrderPanel.Width)) / 2;
            y = (this.Height - this.OrderPanel.Height) / 2;
            this.OrderPanel.Location = new System.Drawing.Point(x, y);

            // BumpBoxPanel has the same size as OrderPanel, so it lands on the same spot,
            // (272,117) on the framed path, directly over OrderPanel.
            this.BumpBoxPanel.Size = new System.Drawing.Size(400, 400);
            x = this.MainMenu_Panel.Right +
                (this.Width - (this.MainMenu_Panel.Right + this.BumpBoxPanel.Width)) / 2;
            y = (this.Height - this.BumpBoxPanel.Height) / 2;
            this.BumpBoxPanel.Location = new System.Drawing.Point(x, y);

            // OptionPanel, 560 by 500: on the framed path, x = 136 + (808 − 696) / 2 = 192 and y =
            // (634 − 500) / 2 + 20 = 87, putting its bottom at 587, inside the 634 height.
            this.OptionPanel.Size = new System.Drawing.Size(560, 500);
            x = this.MainMenu_Panel.Right +
                (this.Width - (this.MainMenu_Panel.Right + this.OptionPanel.Width)) / 2;
            y = (this.Height - this.OptionPanel.Height) / 2;
            this.OptionPanel.Location = new System.Drawing.Point(x, y+20);
            // Panel8 is also 400 by 400 and lands at (272,117) on the framed path, the same
            // rectangle as OrderPanel and BumpBoxPanel.
            this.Panel8.Size = new System.Drawing.Size(400, 400);
            x = this.MainMenu_Panel.Right +
                (this.Width - (this.MainMenu_Panel.Right + this.Panel8.Width)) / 2;
            y = (this.Height - this.Panel8.Height) / 2;
            this.Panel8.Location = new System.Drawing.Point(x, y);
            #endregion
            // The form is left hidden at the end of construction and appears only when shown. By
            // then the VisibleChanged handler attached near the top is already in place.
            this.Visible = false;

            // DashBoardForm_SetPanelVisibleStatus runs after every panel has its final size and
            // position, so any visibility it applies acts on fully placed panels.
            this.DashBoardForm_SetPanelVisibleStatus();

            // ReDirPanel_SetLocalReDirFromReDirTable runs once ReDirPanel and its 32 entries exist
            // and after both selection pairs were reset to -1 and the empty string.
            this.ReDirPanel_SetLocalReDirFromReDirTable();

            // Dash_LimitFunctionByVersion is the final step, so anything it changes on the
            // controls takes precedence over the starting values set earlier in the constructor.
            this.Dash_LimitFunctionByVersion();
        }
		#endregion

    }
}
