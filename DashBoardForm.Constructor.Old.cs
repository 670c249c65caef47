/*
 * Builds the whole dashboard window in code. It first keeps the names of installed font families
 * that can be built at two sizes and styles, then styles and sizes the window for the platform and
 * screen. It then creates the left menu column and the panels ReportPanel, ReDirPanel (with
 * NewDestPanel nested inside it), ModePanel, FontPanel, OrderPanel, BumpBoxPanel, OptionPanel and
 * Panel8, and wires their controls' Click, DoubleClick and Paint events to the form's handler
 * methods. Form layout stays suspended while the panels are attached. Afterwards each panel is
 * sized and centred to the right of the menu, and only then do the visibility, table and version
 * routines run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Media;

namespace TORNEREL
{
    public partial class DashBoardForm : Form
    {
        /// <summary>
        /// Container field in the designer's pattern. Nothing in this constructor creates or fills
        /// it, so it is still null when construction ends.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts false. This constructor neither reads nor writes it.
        /// </summary>
        bool m_bTempLowVolume = false;

        /// <summary>
        /// The two flags start opposite each other, bKeyDown true and bKeyUp false. This
        /// constructor leaves both at these values.
        /// </summary>
        bool bKeyDown = true;
        bool bKeyUp = false;
        /// <summary>
        /// Takes the owning MainForm2 window and keeps it in MainForm. Its Width and Height are
        /// read only in the two borderless branches below, so a null sender fails there and not in
        /// the fixed-size framed branch.
        /// </summary>
        public DashBoardForm(MainForm2 sender)
        {

            // Runs first. MainForm is not yet assigned at this point, and every property written
            // further down is applied after this call, so those values replace anything set here
            // for the same properties.
            InitializeComponent();
            MainForm = sender;
            // Subscribed once per form instance, before any child control exists. WinForms raises
            // VisibleChanged whenever the form's Visible value actually changes.
            this.VisibleChanged += new EventHandler(DashBoardForm_VisibleChanged);

            // Lists the font families installed on the system. The loop below narrows them to the
            // families this process can build a Font from at both sizes tried.
            InstalledFontCollection ifc = new InstalledFontCollection();
            // Collects the names of families that pass both test constructions, in the same order
            // as ifc.Families.
            List<string> istr = new List<string>();

 
            // Tests each family by index. A family whose construction throws is skipped, so the
            // list can end up shorter than Families.Length but never longer, because each pass
            // adds at most one name.
            for (int i = 0; i < ifc.Families.Length; i ++)
            {

                // The empty catch turns any construction failure into a silent skip. Nothing is
                // logged and no flag is set, so an unusable family simply never appears in
                // m_InstalledFonts.
                try
                {
                   
                    // First probe: a 6-point font in the default Regular style. If the family
                    // cannot supply this style the Font constructor throws, and the family is
                    // dropped before its name is added.
                    Font ft = new Font(ifc.Families[i].Name, 6);
                    // Second probe: 26 points, Bold. A family must survive both constructions to
                    // be listed. The variable is simply reassigned, so only this second object is
                    // held when the name is added.
                    ft = new Font(ifc.Families[i].Name, 26 ,FontStyle.Bold);

             
                    // Reached only when both constructions returned without an exception, so every
                    // listed name accepted regular 6 pt and bold 26 pt.
                    istr.Add(ifc.Families[i].Name);
                }
                catch
                {
                }
            }
       
            // Copies the surviving names into an array of exactly istr.Count entries, keeping
            // their order. With no usable family the result is a zero-length array, not null. For
            // example, 120 families with 3 failures give 117 entries, and index 0 holds the first
            // family that passed.
            m_InstalledFonts = new string[istr.Count];
            for (int i = 0; i < istr.Count; i++)
            {
                m_InstalledFonts[i] = istr[i];
            }

            // Form-level layout stays suspended while the window is styled and every panel tree is
            // built and attached. The matching ResumeLayout comes only after the last panel joins
            // Controls, so WinForms does not run a layout pass per addition.
            SuspendLayout();

            // Borderless full-size mode is chosen on Windows CE unconditionally, and on other
            // platforms only when the screen bounds are exactly 800 by 600. Every other screen
            // size gets a framed window of fixed size.
            if (API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE)
            {
                // Removes the frame, the control box and both caption buttons, so the form takes
                // exactly MainForm's size. MainForm is dereferenced here and must be non-null on
                // this path.
                FormBorderStyle = FormBorderStyle.None;
                ControlBox = false;
                MaximizeBox = false;
                MinimizeBox = false;
                Width = MainForm.Width;
                Height = MainForm.Height;
            }
            else
            {
                // Both operands are plain bool comparisons, so the non-short-circuit & gives the
                // same result as &&: true only for exactly 800 wide and 600 high. Bounds of 1024
                // by 768 or 800 by 480 fall to the framed branch.
                if (
                    (CVM.CVMScreenBounds.Width == 800 & CVM.CVMScreenBounds.Height == 600)
                    )
                {
                    // Same borderless setup as the Windows CE branch, again copying Width and
                    // Height from MainForm.
                    FormBorderStyle = FormBorderStyle.None;
                    ControlBox = false;
                    MaximizeBox = false;
                    MinimizeBox = false;
                    Width = MainForm.Width;
                    Height = MainForm.Height;
                }
                else
                {
                    // Framed window that cannot be resized by dragging, with a close box and a
                    // minimise button but no maximise button. The size set below therefore stays
                    // fixed.
                    FormBorderStyle = FormBorderStyle.FixedSingle;
                    this.ControlBox = true;
                    this.MaximizeBox = false;
                    MinimizeBox = true;
                    // Only this framed branch assigns the form's icon, taken from the project
                    // resources.
                    Icon = TORNEREL.Properties.Resources.KDS8;
                    // Fixed outer size of 808 by 634. All the centring arithmetic at the end reads
                    // Width and Height, so in this branch its results are constants. In the
                    // borderless branches they depend on MainForm's size.
                    Width = 808;
                    Height = 634;
                }
            }

         

            // Left-hand menu column. It sits at x 8 and is 128 wide, so its Right is 136, and
            // every other panel is later centred in the strip between that edge and the form's
            // right edge.
            MainMenu_Panel = new ClassTransparentRoundedPanel();
            MainMenu_Panel.SuspendLayout();
            
            MainMenu_Panel.Location = new Point(8, 10);
            MainMenu_Panel.Radius = 5;
            // 584 high starting at y 10, so the column reaches y 594. The close button's bottom at
            // 576 leaves an 8-pixel margin inside the panel.
            MainMenu_Panel.Size = new Size(128, 584);
            MainMenu_Panel.UseGradientFill = true;
            

            // Close button, the last control in the column. Each menu control brackets its own
            // property setup with SuspendLayout and ResumeLayout.
            MainMenu_ButtonClose = new ClassTransparentRoundedControl();
            MainMenu_ButtonClose.SuspendLayout();

            // 528 is one 56-pixel step (48 high plus an 8 gap) below the calibrate button at 472.
            // 528 plus 48 is 576, the bottom of the column's content.
            MainMenu_ButtonClose.Location = new Point(8, 528);
            MainMenu_ButtonClose.Radius = 5;
            MainMenu_ButtonClose.Size = new System.Drawing.Size(112, 48);
            MainMenu_ButtonClose.TabIndex = 19;
            // Only this button and the calibrate button set TextAlignment to TopCenter. The
            // numbered menu buttons keep the control's default alignment.
            MainMenu_ButtonClose.TextAlignment = ContentAlignment.TopCenter;
            MainMenu_ButtonClose.UseGradientFill = true;
            MainMenu_ButtonClose.Click += new System.EventHandler(this.MainMenu_ButtonClose_Click);

            MainMenu_ButtonClose.ResumeLayout();

            // The eight numbered buttons stack down the column at y = 8 + 56 × (n − 1): Button1 at
            // 8, Button5 at 8 + 224 = 232, Button8 at 400. Their TabIndex runs from 10 to 17 in
            // the same order, with calibrate at 18 and close at 19 after them, so tab order
            // follows the visual order.
            MainMenu_Button1 = new ClassTransparentRoundedControl();
            MainMenu_Button1.SuspendLayout();

            MainMenu_Button1.Location = new System.Drawing.Point(8, 8);
            MainMenu_Button1.Radius = 5;
            MainMenu_Button1.Size = new System.Drawing.Size(112, 48);
            MainMenu_Button1.TabIndex = 10;
            MainMenu_Button1.UseGradientFill = true;
            // Each numbered button gets its own click handler rather than a shared one. Moving a
            // button to another slot means changing its Location, while its handler stays with it.
            MainMenu_Button1.Click += new System.EventHandler(this.MainMenu_Button1_Click);

            MainMenu_Button1.ResumeLayout();

            MainMenu_Button2 = new ClassTransparentRoundedControl();
            MainMenu_Button2.SuspendLayout();

            MainMenu_Button2.Location = new System.Drawing.Point(8, 64);
            MainMenu_Button2.Radius = 5;
            MainMenu_Button2.Size = new System.Drawing.Size(112, 48);
            MainMenu_Button2.TabIndex = 11;
            MainMenu_Button2.UseGradientFill = true;
            MainMenu_Button2.Click += new System.EventHandler(this.MainMenu_Button2_Click);

            MainMenu_Button2.ResumeLayout();

            MainMenu_Button3 = new ClassTransparentRoundedControl();
            MainMenu_Button3.SuspendLayout();
  
            MainMenu_Button3.Location = new System.Drawing.Point(8, 120);
            MainMenu_Button3.Radius = 5;
            MainMenu_Button3.Size = new System.Drawing.Size(112, 48);
            MainMenu_Button3.TabIndex = 12;
            MainMenu_Button3.UseGradientFill = true;
            MainMenu_Button3.Click += new System.EventHandler(this.MainMenu_Button3_Click);

            MainMenu_Button3.ResumeLayout();

            MainMenu_Button4 = new ClassTransparentRoundedControl();
            MainMenu_Button4.SuspendLayout();

            MainMenu_Button4.Location = new System.Drawing.Point(8, 176);
            MainMenu_Button4.Radius = 5;
            MainMenu_Button4.Size = new System.Drawing.Size(112, 48);
            MainMenu_Button4.TabIndex = 13;
            MainMenu_Button4.UseGradientFill = true;
            MainMenu_Button4.Click += new System.EventHandler(this.MainMenu_Button4_Click);

            MainMenu_Button4.ResumeLayout();

            MainMenu_Button5 = new ClassTransparentRoundedControl();
            MainMenu_Button5.SuspendLayout();

            MainMenu_Button5.Location = new System.Drawing.Point(8, 232);
            MainMenu_Button5.Radius = 5;
            MainMenu_Button5.Size = new System.Drawing.Size(112, 48);
            MainMenu_Button5.TabIndex = 14;
            MainMenu_Button5.UseGradientFill = true;
            MainMenu_Button5.Click += new System.EventHandler(this.MainMenu_Button5_Click);

            MainMenu_Button5.ResumeLayout();

            MainMenu_Button6 = new ClassTransparentRoundedControl();
            MainMenu_Button6.SuspendLayout();

            MainMenu_Button6.Location = new System.Drawing.Point(8, 288);
            
            MainMenu_Button6.Radius = 5;
            MainMenu_Button6.Size = new System.Drawing.Size(112, 48);
            MainMenu_Button6.TabIndex = 15;
            MainMenu_Button6.UseGradientFill = true;
            MainMenu_Button6.Click += new System.EventHandler(this.MainMenu_Button6_Click);

            MainMenu_Button6.ResumeLayout();

            MainMenu_Button7 = new ClassTransparentRoundedControl();
            MainMenu_Button7.SuspendLayout();

            MainMenu_Button7.Location = new System.Drawing.Point(8, 344);
            MainMenu_Button7.Radius = 5;
            MainMenu_Button7.Size = new System.Drawing.Size(112, 48);
            MainMenu_Button7.TabIndex = 16;
            MainMenu_Button7.UseGradientFill = true;
            MainMenu_Button7.Click += new System.EventHandler(this.MainMenu_Button7_Click);
            // Button7 and Button8 set Visible to true explicitly, which is the value the other
            // numbered buttons get by default.
            MainMenu_Button7.Visible = true;

            MainMenu_Button7.ResumeLayout();

            MainMenu_Button8 = new ClassTransparentRoundedControl();
            MainMenu_Button8.SuspendLayout();

            MainMenu_Button8.Location = new System.Drawing.Point(8, 400);
            MainMenu_Button8.Radius = 5;
            MainMenu_Button8.Size = new System.Drawing.Size(112, 48);
            MainMenu_Button8.TabIndex = 17;
            MainMenu_Button8.UseGradientFill = true;
            MainMenu_Button8.Click += new System.EventHandler(this.MainMenu_Button8_Click);
            MainMenu_Button8.Visible = true;

            MainMenu_Button8.ResumeLayout();


            // The calibration button sits at y 472. This leaves a 24-pixel gap below Button8,
            // which ends at 400 + 48 = 448, instead of the usual 8.
            MainMenu_ButtonCalibrateTouch = new ClassTransparentRoundedControl();
            MainMenu_ButtonCalibrateTouch.SuspendLayout();

            MainMenu_ButtonCalibrateTouch.Location = new System.Drawing.Point(8, 472);
            MainMenu_ButtonCalibrateTouch.TextAlignment = ContentAlignment.TopCenter;
            MainMenu_ButtonCalibrateTouch.Radius = 5;
            MainMenu_ButtonCalibrateTouch.Size = new System.Drawing.Size(112, 48);
            MainMenu_ButtonCalibrateTouch.TabIndex = 18;
            MainMenu_ButtonCalibrateTouch.UseGradientFill = true;
            MainMenu_ButtonCalibrateTouch.Click += new System.EventHandler(this.MainMenu_ButtonCalibrateTouch_Click);
            // Created hidden, so at start the column shows an empty slot between Button8 and the
            // close button. The control is still fully placed and wired; only its Visible value
            // has to change for it to appear.
            MainMenu_ButtonCalibrateTouch.Visible = false;

            MainMenu_ButtonCalibrateTouch.ResumeLayout();


            // Each child is added to the panel only after it is fully configured. The panel's
            // ResumeLayout then performs one layout pass for all ten.
            MainMenu_Panel.Controls.Add(this.MainMenu_Button1);
            MainMenu_Panel.Controls.Add(this.MainMenu_Button2);
            MainMenu_Panel.Controls.Add(this.MainMenu_Button3);
            MainMenu_Panel.Controls.Add(this.MainMenu_Button4);
            MainMenu_Panel.Controls.Add(this.MainMenu_Button5);
            MainMenu_Panel.Controls.Add(this.MainMenu_Button6);
            MainMenu_Panel.Controls.Add(this.MainMenu_Button7);
            MainMenu_Panel.Controls.Add(this.MainMenu_Button8);
            MainMenu_Panel.Controls.Add(this.MainMenu_ButtonCalibrateTouch);
            MainMenu_Panel.Controls.Add(this.MainMenu_ButtonClose);
            MainMenu_Panel.ResumeLayout();


            // ReportPanel gets no Size or Location here. Both are set after the form's layout
            // resumes, where the panel becomes 640 by 440 and is centred right of the menu.
            ReportPanel = new ClassTransparentRoundedPanel();
            ReportPanel.SuspendLayout();

            ReportPanel.Radius = 5;
            ReportPanel.Paint += new PaintEventHandler(this.ReportPanel_Paint);
            // Starts hidden, as does every panel added directly to the form other than
            // MainMenu_Panel.
            ReportPanel.Visible = false;

            // The close and print buttons share the bottom row. Print spans x 392 to 496 and close
            // 512 to 616, both from y 376 to 424, inside the 640 by 440 panel.
            ReportPanel_ButtonClose = new ClassTransparentRoundedControl();
            ReportPanel_ButtonClose.Location = new System.Drawing.Point(512, 376);
            ReportPanel_ButtonClose.Radius = 5;
            ReportPanel_ButtonClose.Size = new System.Drawing.Size(104, 48);
            ReportPanel_ButtonClose.TabIndex = 1;
            ReportPanel_ButtonClose.TextAlignment = ContentAlignment.TopCenter;
            ReportPanel_ButtonClose.UseGradientFill = true;
            ReportPanel_ButtonClose.Click += new System.EventHandler(this.ReportPanel_ButtonClose_Click);

            ReportPanel_ButtonPrint = new ClassTransparentRoundedControl();
            ReportPanel_ButtonPrint.Location = new System.Drawing.Point(392, 376);
            ReportPanel_ButtonPrint.Radius = 5;
            ReportPanel_ButtonPrint.Size = new System.Drawing.Size(104, 48);
            ReportPanel_ButtonPrint.TabIndex = 1;
            ReportPanel_ButtonPrint.TextAlignment = ContentAlignment.TopCenter;
            ReportPanel_ButtonPrint.UseGradientFill = true;
            // Print starts hidden, so at first only the close button shows in that row.
            ReportPanel_ButtonPrint.Visible = false;
            ReportPanel_ButtonPrint.Click += new System.EventHandler(this.ReportPanel_ButtonPrint_Click);

            // Header label at the panel's top-left corner. Every panel below puts its header label
            // at the same 8, 8 position.
            ReportPanel_Label = new Label();
            ReportPanel_Label.Location = new System.Drawing.Point(8, 8);
            ReportPanel_Label.Size = new System.Drawing.Size(400, 24);

            // Read-only multi-line box with a vertical scroll bar. It spans x 200 to 600 and y 50
            // to 325, to the right of the report button column, and also starts hidden inside the
            // panel.
            ReportPanel_TextBox = new TextBox();
            ReportPanel_TextBox.BackColor = System.Drawing.Color.DarkGray;
            ReportPanel_TextBox.Location = new System.Drawing.Point(200, 50);
            ReportPanel_TextBox.Multiline = true;
            ReportPanel_TextBox.ReadOnly = true;
            ReportPanel_TextBox.ScrollBars = ScrollBars.Vertical;
            ReportPanel_TextBox.Size = new System.Drawing.Size(400, 275);
            ReportPanel_TextBox.TabIndex = 24;
            ReportPanel_TextBox.Visible = false;

            // The eight report buttons form a column at x 24 with y = 48 + 48 × (n − 1), each 40
            // high with an 8 gap. Button8 at 384 therefore ends at 424, level with the bottom of
            // the close and print buttons.
            ReportPanel_Button1 = new ClassTransparentRoundedControl();
            ReportPanel_Button1.Location = new System.Drawing.Point(24, 48);
            ReportPanel_Button1.Radius = 5;
            ReportPanel_Button1.Size = new System.Drawing.Size(112, 40);
            ReportPanel_Button1.TabIndex = 21;
            ReportPanel_Button1.UseGradientFill = true;
            // Handlers are per button, and each handler's name carries the number of the button it
            // serves.
            ReportPanel_Button1.Click += new System.EventHandler(this.ReportPanel_Button1_Click);
            ReportPanel_Button2 = new ClassTransparentRoundedControl();
            ReportPanel_Button2.Location = new System.Drawing.Point(24, 96);
            ReportPanel_Button2.Radius = 5;
            ReportPanel_Button2.Size = new System.Drawing.Size(112, 40);
            ReportPanel_Button2.TabIndex = 21;
            ReportPanel_Button2.UseGradientFill = true;
            ReportPanel_Button2.Click += new System.EventHandler(this.ReportPanel_Button2_Click);
            ReportPanel_Button3 = new ClassTransparentRoundedControl();
            ReportPanel_Button3.Location = new System.Drawing.Point(24, 144);
            ReportPanel_Button3.Radius = 5;
            ReportPanel_Button3.Size = new System.Drawing.Size(112, 40);
            ReportPanel_Button3.TabIndex = 21;
            ReportPanel_Button3.UseGradientFill = true;
            ReportPanel_Button3.Click += new System.EventHandler(this.ReportPanel_Button3_Click);
            ReportPanel_Button4 = new ClassTransparentRoundedControl();
            ReportPanel_Button4.Location = new System.Drawing.Point(24, 192);
            ReportPanel_Button4.Radius = 5;
            ReportPanel_Button4.Size = new System.Drawing.Size(112, 40);
            ReportPanel_Button4.TabIndex = 21;
            ReportPanel_Button4.UseGradientFill = true;
            ReportPanel_Button4.Click += new System.EventHandler(this.ReportPanel_Button4_Click);
            ReportPanel_Button5 = new ClassTransparentRoundedControl();
            ReportPanel_Button5.Location = new System.Drawing.Point(24, 240);
            ReportPanel_Button5.Radius = 5;
            ReportPanel_Button5.Size = new System.Drawing.Size(112, 40);
            ReportPanel_Button5.TabIndex = 21;
            ReportPanel_Button5.UseGradientFill = true;
            ReportPanel_Button5.Click += new System.EventHandler(this.ReportPanel_Button5_Click);
            ReportPanel_Button6 = new ClassTransparentRoundedControl();
            ReportPanel_Button6.Location = new System.Drawing.Point(24, 288);
            ReportPanel_Button6.Radius = 5;
            ReportPanel_Button6.Size = new System.Drawing.Size(112, 40);
            ReportPanel_Button6.TabIndex = 21;
            ReportPanel_Button6.UseGradientFill = true;
            ReportPanel_Button6.Click += new System.EventHandler(this.ReportPanel_Button6_Click);
            ReportPanel_Button7 = new ClassTransparentRoundedControl();
            ReportPanel_Button7.Location = new System.Drawing.Point(24, 336);
            ReportPanel_Button7.Radius = 5;
            ReportPanel_Button7.Size = new System.Drawing.Size(112, 40);
            ReportPanel_Button7.TabIndex = 21;
            ReportPanel_Button7.UseGradientFill = true;
            ReportPanel_Button7.Click += new System.EventHandler(this.ReportPanel_Button7_Click);
            ReportPanel_Button8 = new ClassTransparentRoundedControl();
            ReportPanel_Button8.Location = new System.Drawing.Point(24, 384);
            ReportPanel_Button8.Radius = 5;
            ReportPanel_Button8.Size = new System.Drawing.Size(112, 40);
            ReportPanel_Button8.TabIndex = 21;
            ReportPanel_Button8.UseGradientFill = true;
            ReportPanel_Button8.Click += new System.EventHandler(this.ReportPanel_Button8_Click);

            // The text box, print and close buttons and header label are added after the eight
            // buttons. All twelve children are then laid out once by ResumeLayout.
            ReportPanel.Controls.Add(this.ReportPanel_Button1);
            ReportPanel.Controls.Add(this.ReportPanel_Button2);
            ReportPanel.Controls.Add(this.ReportPanel_Button3);
            ReportPanel.Controls.Add(this.ReportPanel_Button4);
            ReportPanel.Controls.Add(this.ReportPanel_Button5);
            ReportPanel.Controls.Add(this.ReportPanel_Button6);
            ReportPanel.Controls.Add(this.ReportPanel_Button7);
            ReportPanel.Controls.Add(this.ReportPanel_Button8);
            ReportPanel.Controls.Add(this.ReportPanel_TextBox);
            ReportPanel.Controls.Add(this.ReportPanel_ButtonPrint);
            ReportPanel.Controls.Add(this.ReportPanel_ButtonClose);
            ReportPanel.Controls.Add(this.ReportPanel_Label);
            ReportPanel.ResumeLayout();

            // ReDirPanel is sized 400 by 400 and centred only after the form's layout resumes. It
            // later also receives NewDestPanel as a child.
            ReDirPanel = new ClassTransparentRoundedPanel();
            ReDirPanel.SuspendLayout();
          
            ReDirPanel.Radius = 5;
            ReDirPanel.Visible = false;

            // Reset and close share the bottom row, both from y 344 to 392. Reset runs from x 176
            // to 280, then an 8-pixel gap, then close from 288 to 392, inside the 400-wide panel.
            ReDirPanel_ButtonClose = new ClassTransparentRoundedControl();
            ReDirPanel_ButtonClose.Location = new System.Drawing.Point(288, 344);
            ReDirPanel_ButtonClose.Radius = 5;
            ReDirPanel_ButtonClose.Size = new System.Drawing.Size(104, 48);
            ReDirPanel_ButtonClose.TabIndex = 1;
            ReDirPanel_ButtonClose.TextAlignment = ContentAlignment.TopCenter;
            ReDirPanel_ButtonClose.UseGradientFill = true;
            ReDirPanel_ButtonClose.Click += new System.EventHandler(this.ReDirPanel_ButtonClose_Click);

            ReDirPanel_ButtonReset = new ClassTransparentRoundedControl();
            ReDirPanel_ButtonReset.Location = new System.Drawing.Point(176, 344);
            ReDirPanel_ButtonReset.Radius = 5;
            ReDirPanel_ButtonReset.Size = new System.Drawing.Size(104, 48);
            ReDirPanel_ButtonReset.TabIndex = 1;
            ReDirPanel_ButtonReset.TextAlignment = ContentAlignment.TopCenter;
            ReDirPanel_ButtonReset.UseGradientFill = true;
            ReDirPanel_ButtonReset.Click += new System.EventHandler(this.ReDirPanel_ButtonReset_Click);

            // The volume control spans x 176 to 391 and y 282 to 337. That is the same width as
            // the reset-and-close row beneath it, with a 7-pixel gap above that row.
            ReDirPanel_ButtonVolume = new ClassTransparentRoundedControl();
            ReDirPanel_ButtonVolume.Location = new System.Drawing.Point(176, 282);
            ReDirPanel_ButtonVolume.Radius = 5;
            ReDirPanel_ButtonVolume.Size = new System.Drawing.Size(215, 55);
            ReDirPanel_ButtonVolume.TabIndex = 1;
            ReDirPanel_ButtonVolume.TextAlignment = ContentAlignment.TopCenter;
            ReDirPanel_ButtonVolume.UseGradientFill = true;
            ReDirPanel_ButtonVolume.Click += new System.EventHandler(this.ReDirPanel_ButtonVolume_Click);
      

            ReDirPanel_Label = new Label();
            ReDirPanel_Label.Location = new System.Drawing.Point(8, 8);
            ReDirPanel_Label.Size = new System.Drawing.Size(300, 24);



            // Ten clickable rows built from bare Control objects. Such a control draws only its
            // background, so everything a row shows comes from ReDirPanel_Button_Paint. Row n sits
            // at y = 50 + 25 × (n − 1), 24 high with a 1-pixel gap, so Mon10 starts at 275 and
            // ends at 299.
            ReDirPanel_Button_Mon1 = new Control();
            ReDirPanel_Button_Mon1.Location = new System.Drawing.Point(40, 50);
            ReDirPanel_Button_Mon1.Size = new System.Drawing.Size(300, 24);
            // All ten rows share this one Click and Paint handler pair. The handlers receive the
            // particular row only through their sender argument, so an extra row needs just these
            // same two subscriptions.
            ReDirPanel_Button_Mon1.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            ReDirPanel_Button_Mon1.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);

            ReDirPanel_Button_Mon2 = new Control();
            ReDirPanel_Button_Mon2.Location = new System.Drawing.Point(40, 75);
            ReDirPanel_Button_Mon2.Size = new System.Drawing.Size(300, 24);
            ReDirPanel_Button_Mon2.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            ReDirPanel_Button_Mon2.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);

            ReDirPanel_Button_Mon3 = new Control();
            ReDirPanel_Button_Mon3.Location = new System.Drawing.Point(40, 100);
            ReDirPanel_Button_Mon3.Size = new System.Drawing.Size(300, 24);
            ReDirPanel_Button_Mon3.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            ReDirPanel_Button_Mon3.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);

            ReDirPanel_Button_Mon4 = new Control();
            ReDirPanel_Button_Mon4.Location = new System.Drawing.Point(40, 125);
            ReDirPanel_Button_Mon4.Size = new System.Drawing.Size(300, 24);
            ReDirPanel_Button_Mon4.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            ReDirPanel_Button_Mon4.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);

            ReDirPanel_Button_Mon5 = new Control();
            ReDirPanel_Button_Mon5.Location = new System.Drawing.Point(40, 150);
            ReDirPanel_Button_Mon5.Size = new System.Drawing.Size(300, 24);
            ReDirPanel_Button_Mon5.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            ReDirPanel_Button_Mon5.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);

            ReDirPanel_Button_Mon6 = new Control();
            ReDirPanel_Button_Mon6.Location = new System.Drawing.Point(40, 175);
            ReDirPanel_Button_Mon6.Size = new System.Drawing.Size(300, 24);
            ReDirPanel_Button_Mon6.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            ReDirPanel_Button_Mon6.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);

            ReDirPanel_Button_Mon7 = new Control();
            ReDirPanel_Button_Mon7.Location = new System.Drawing.Point(40, 200);
            ReDirPanel_Button_Mon7.Size = new System.Drawing.Size(300, 24);
            ReDirPanel_Button_Mon7.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            ReDirPanel_Button_Mon7.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);

            ReDirPanel_Button_Mon8 = new Control();
            ReDirPanel_Button_Mon8.Location = new System.Drawing.Point(40, 225);
            ReDirPanel_Button_Mon8.Size = new System.Drawing.Size(300, 24);
            ReDirPanel_Button_Mon8.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            ReDirPanel_Button_Mon8.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);

            ReDirPanel_Button_Mon9 = new Control();
            ReDirPanel_Button_Mon9.Location = new System.Drawing.Point(40, 250);
            ReDirPanel_Button_Mon9.Size = new System.Drawing.Size(300, 24);
            ReDirPanel_Button_Mon9.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            ReDirPanel_Button_Mon9.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);

            ReDirPanel_Button_Mon10 = new Control();
            ReDirPanel_Button_Mon10.Location = new System.Drawing.Point(40, 275);
            ReDirPanel_Button_Mon10.Size = new System.Drawing.Size(300, 24);
            ReDirPanel_Button_Mon10.Click += new System.EventHandler(this.ReDirPanel_Button_Click);
            ReDirPanel_Button_Mon10.Paint += new PaintEventHandler(this.ReDirPanel_Button_Paint);


            // The rows are added first, then the volume, close and reset buttons and the header
            // label. NewDestPanel joins this collection later, just before ReDirPanel is added to
            // the form.
            ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon1);
            ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon2);
            ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon3);
            ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon4);
            ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon5);
            ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon6);
            ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon7);
            ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon8);
            ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon9);
            ReDirPanel.Controls.Add(this.ReDirPanel_Button_Mon10);
            ReDirPanel.Controls.Add(this.ReDirPanel_ButtonVolume);
            ReDirPanel.Controls.Add(this.ReDirPanel_ButtonClose);
            ReDirPanel.Controls.Add(this.ReDirPanel_ButtonReset);
            ReDirPanel.Controls.Add(this.ReDirPanel_Label);
            ReDirPanel.ResumeLayout();


            // NewDestPanel is a plain Panel, not a rounded one, and is never added to the form
            // directly. It becomes a child of ReDirPanel, so its coordinates are relative to that
            // panel and it can only be seen while ReDirPanel is visible.
            NewDestPanel = new System.Windows.Forms.Panel();
            NewDestPanel.SuspendLayout();
            
            NewDestPanel.Paint += new PaintEventHandler(this.NewDestPanel_Paint);
            NewDestPanel.Visible = false;
            // Starts at -1 every time the form is built, before any of this panel's rows has been
            // clicked.
            NewDestPanel_SelectedMonitor = -1;

            // Close spans x 253 to 357 and y 309 to 357, overlapping the vertical span of the last
            // two rows. Those rows are only 150 wide (x 40 to 190), so they end 63 pixels before
            // it. A 300-wide row would reach x 340 and cover it.
            NewDestPanel_ButtonClose = new ClassTransparentRoundedControl();
            NewDestPanel_ButtonClose.Location = new System.Drawing.Point(253, 309);
            NewDestPanel_ButtonClose.Radius = 5;
            NewDestPanel_ButtonClose.Size = new System.Drawing.Size(104, 48);
            NewDestPanel_ButtonClose.TabIndex = 1;
            NewDestPanel_ButtonClose.TextAlignment = ContentAlignment.TopCenter;
            NewDestPanel_ButtonClose.UseGradientFill = true;
            NewDestPanel_ButtonClose.Click += new System.EventHandler(this.NewDestPanel_ButtonClose_Click);

            // Two stacked labels at y 8 and y 40, each 24 high. The monitor rows begin at 75,
            // below the second label's bottom at 64 and 25 pixels lower than the matching rows in
            // ReDirPanel.
            NewDestPanel_MonLabel = new Label();
            NewDestPanel_MonLabel.Location = new System.Drawing.Point(8, 8);
            NewDestPanel_MonLabel.Size = new System.Drawing.Size(350, 24);

            NewDestPanel_Label = new Label();
            NewDestPanel_Label.Location = new System.Drawing.Point(8, 40);
            NewDestPanel_Label.Size = new System.Drawing.Size(350, 24);
      
            // Row n sits at y = 75 + 25 × (n − 1), so Mon9 is at 275 and Mon10 at 300. Like
            // ReDirPanel's rows, these are bare Controls drawn entirely by one shared paint
            // handler.
            NewDestPanel_Button_Mon1 = new Control();
            NewDestPanel_Button_Mon1.Location = new System.Drawing.Point(40, 75);
            NewDestPanel_Button_Mon1.Size = new System.Drawing.Size(300, 24);
            NewDestPanel_Button_Mon1.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            NewDestPanel_Button_Mon1.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);

            NewDestPanel_Button_Mon2 = new Control();
            NewDestPanel_Button_Mon2.Location = new System.Drawing.Point(40, 100);
            NewDestPanel_Button_Mon2.Size = new System.Drawing.Size(300, 24);
            NewDestPanel_Button_Mon2.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            NewDestPanel_Button_Mon2.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);

            NewDestPanel_Button_Mon3 = new Control();
            NewDestPanel_Button_Mon3.Location = new System.Drawing.Point(40, 125);
            NewDestPanel_Button_Mon3.Size = new System.Drawing.Size(300, 24);
            NewDestPanel_Button_Mon3.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            NewDestPanel_Button_Mon3.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);

            NewDestPanel_Button_Mon4 = new Control();
            NewDestPanel_Button_Mon4.Location = new System.Drawing.Point(40, 150);
            NewDestPanel_Button_Mon4.Size = new System.Drawing.Size(300, 24);
            NewDestPanel_Button_Mon4.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            NewDestPanel_Button_Mon4.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);

            NewDestPanel_Button_Mon5 = new Control();
            NewDestPanel_Button_Mon5.Location = new System.Drawing.Point(40, 175);
            NewDestPanel_Button_Mon5.Size = new System.Drawing.Size(300, 24);
            NewDestPanel_Button_Mon5.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            NewDestPanel_Button_Mon5.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);

            NewDestPanel_Button_Mon6 = new Control();
            NewDestPanel_Button_Mon6.Location = new System.Drawing.Point(40, 200);
            NewDestPanel_Button_Mon6.Size = new System.Drawing.Size(300, 24);
            NewDestPanel_Button_Mon6.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            NewDestPanel_Button_Mon6.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);

            NewDestPanel_Button_Mon7 = new Control();
            NewDestPanel_Button_Mon7.Location = new System.Drawing.Point(40, 225);
            NewDestPanel_Button_Mon7.Size = new System.Drawing.Size(300, 24);
            NewDestPanel_Button_Mon7.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            NewDestPanel_Button_Mon7.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);

            NewDestPanel_Button_Mon8 = new Control();
            NewDestPanel_Button_Mon8.Location = new System.Drawing.Point(40, 250);
            NewDestPanel_Button_Mon8.Size = new System.Drawing.Size(300, 24);
            NewDestPanel_Button_Mon8.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            NewDestPanel_Button_Mon8.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);

            NewDestPanel_Button_Mon9 = new Control();
            NewDestPanel_Button_Mon9.Location = new System.Drawing.Point(40, 275);
            NewDestPanel_Button_Mon9.Size = new System.Drawing.Size(300, 24);
            NewDestPanel_Button_Mon9.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            NewDestPanel_Button_Mon9.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);

            NewDestPanel_Button_Mon10 = new Control();
            NewDestPanel_Button_Mon10.Location = new System.Drawing.Point(40, 300);
            // Mon10 is only 150 wide, half the width of Mon1 to Mon9, which keeps it clear of the
            // close button that starts at x 253.
            NewDestPanel_Button_Mon10.Size = new System.Drawing.Size(150, 24);
            NewDestPanel_Button_Mon10.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            NewDestPanel_Button_Mon10.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);

            // An eleventh row, MonNull, spans y 325 to 349. It is wired to the same click and
            // paint handlers as the ten numbered rows, so those handlers also see it only through
            // sender.
            NewDestPanel_Button_MonNull = new Control();
            NewDestPanel_Button_MonNull.Location = new System.Drawing.Point(40, 325);
            NewDestPanel_Button_MonNull.Size = new System.Drawing.Size(150, 24);
            NewDestPanel_Button_MonNull.Click += new System.EventHandler(this.NewDestPanel_Button_Click);
            NewDestPanel_Button_MonNull.Paint += new PaintEventHandler(this.NewDestPanel_Button_Paint);

            // Eleven rows, the close button and both labels make fourteen children, laid out once
            // by the ResumeLayout that follows.
            NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon1);
            NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon2);
            NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon3);
            NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon4);
            NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon5);
            NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon6);
            NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon7);
            NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon8);
            NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon9);
            NewDestPanel.Controls.Add(this.NewDestPanel_Button_Mon10);
            NewDestPanel.Controls.Add(this.NewDestPanel_Button_MonNull);
            NewDestPanel.Controls.Add(this.NewDestPanel_ButtonClose);
            NewDestPanel.Controls.Add(this.NewDestPanel_Label);
            NewDestPanel.Controls.Add(this.NewDestPanel_MonLabel);
            NewDestPanel.ResumeLayout();
 
            // ModePanel is 650 by 400 and is centred after the form's layout resumes. Its grid of
            // tiles fills most of it.
            ModePanel = new ClassTransparentRoundedPanel();
            ModePanel.SuspendLayout();
   
            ModePanel.Radius = 5;
            ModePanel.Paint += new PaintEventHandler(this.ModePanel_Paint);
            ModePanel.Visible = false;

            // Close spans x 535 to 639 and y 344 to 392, in the bottom-right corner of the
            // 650-wide panel.
            ModePanel_ButtonClose = new ClassTransparentRoundedControl();
            ModePanel_ButtonClose.Location = new System.Drawing.Point(535, 344);
            ModePanel_ButtonClose.Radius = 5;
            ModePanel_ButtonClose.Size = new System.Drawing.Size(104, 48);
            ModePanel_ButtonClose.TabIndex = 1;
            ModePanel_ButtonClose.TextAlignment = ContentAlignment.TopCenter;
            ModePanel_ButtonClose.UseGradientFill = true;
            ModePanel_ButtonClose.Click += new System.EventHandler(this.ModePanel_ButtonClose_Click);

            ModePanel_Label = new Label();
            ModePanel_Label.Location = new System.Drawing.Point(8, 8);
            ModePanel_Label.Size = new System.Drawing.Size(300, 24);

          
            // Tiles are 65 by 50 on a 70-pixel horizontal pitch. The tile named n sits at x = 50 +
            // 70 × (n − 3), so 3x1 is at 50, 7x1 at 330 and 10x1 at 540, whose right edge at 605
            // stays inside the 650-wide panel. Rows are 60 apart (50 high plus a 10 gap): x1 at
            // 50, x2 at 110, Split at 170, Sum at 230.
            ModePanel_Button_3x1 = new Control();
            ModePanel_Button_3x1.Location = new System.Drawing.Point(50, 50);
            ModePanel_Button_3x1.Size = new System.Drawing.Size(65, 50);
            // Each tile subscribes Click and DoubleClick separately. In WinForms the first press
            // of a double-click already raises Click, so a double-click runs the tile's Click
            // handler before its DoubleClick handler.
            ModePanel_Button_3x1.Click += new System.EventHandler(this.ModePanel_Button_3x1_Click);
            ModePanel_Button_3x1.DoubleClick += new System.EventHandler(this.ModePanel_Button_3x1_DoubleClick);
            // Each tile has its own Paint handler. As a bare Control it draws nothing but its
            // background without one.
            ModePanel_Button_3x1.Paint += new PaintEventHandler(this.ModePanel_Button_3x1_Paint);

            ModePanel_Button_4x1 = new Control();
            ModePanel_Button_4x1.Location = new System.Drawing.Point(120, 50);
            ModePanel_Button_4x1.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_4x1.Click += new System.EventHandler(this.ModePanel_Button_4x1_Click);
            ModePanel_Button_4x1.DoubleClick += new System.EventHandler(this.ModePanel_Button_4x1_DoubleClick);
            ModePanel_Button_4x1.Paint += new PaintEventHandler(this.ModePanel_Button_4x1_Paint);

            ModePanel_Button_5x1 = new Control();
            ModePanel_Button_5x1.Location = new System.Drawing.Point(190, 50);
            ModePanel_Button_5x1.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_5x1.Click += new System.EventHandler(this.ModePanel_Button_5x1_Click);
            ModePanel_Button_5x1.DoubleClick += new System.EventHandler(this.ModePanel_Button_5x1_DoubleClick);
            ModePanel_Button_5x1.Paint += new PaintEventHandler(this.ModePanel_Button_5x1_Paint);

            ModePanel_Button_6x1 = new Control();
            ModePanel_Button_6x1.Location = new System.Drawing.Point(260, 50);
            ModePanel_Button_6x1.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_6x1.Click += new System.EventHandler(this.ModePanel_Button_6x1_Click);
            ModePanel_Button_6x1.DoubleClick += new System.EventHandler(this.ModePanel_Button_6x1_DoubleClick);
            ModePanel_Button_6x1.Paint += new PaintEventHandler(this.ModePanel_Button_6x1_Paint);
            

            ModePanel_Button_7x1 = new Control();
            ModePanel_Button_7x1.Location = new System.Drawing.Point(330, 50);
            ModePanel_Button_7x1.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_7x1.Click += new System.EventHandler(this.ModePanel_Button_7x1_Click);
            ModePanel_Button_7x1.DoubleClick += new System.EventHandler(this.ModePanel_Button_7x1_DoubleClick);
            ModePanel_Button_7x1.Paint += new PaintEventHandler(this.ModePanel_Button_7x1_Paint);
   

            ModePanel_Button_8x1 = new Control();
            ModePanel_Button_8x1.Location = new System.Drawing.Point(400, 50);
            ModePanel_Button_8x1.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_8x1.Click += new System.EventHandler(this.ModePanel_Button_8x1_Click);
            ModePanel_Button_8x1.DoubleClick += new System.EventHandler(this.ModePanel_Button_8x1_DoubleClick);
            ModePanel_Button_8x1.Paint += new PaintEventHandler(this.ModePanel_Button_8x1_Paint);

            ModePanel_Button_9x1 = new Control();
            ModePanel_Button_9x1.Location = new System.Drawing.Point(470, 50);
            ModePanel_Button_9x1.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_9x1.Click += new System.EventHandler(this.ModePanel_Button_9x1_Click);
            ModePanel_Button_9x1.DoubleClick += new System.EventHandler(this.ModePanel_Button_9x1_DoubleClick);
            ModePanel_Button_9x1.Paint += new PaintEventHandler(this.ModePanel_Button_9x1_Paint);

            ModePanel_Button_10x1 = new Control();
            ModePanel_Button_10x1.Location = new System.Drawing.Point(540, 50);
            ModePanel_Button_10x1.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_10x1.Click += new System.EventHandler(this.ModePanel_Button_10x1_Click);
            ModePanel_Button_10x1.DoubleClick += new System.EventHandler(this.ModePanel_Button_10x1_DoubleClick);
            ModePanel_Button_10x1.Paint += new PaintEventHandler(this.ModePanel_Button_10x1_Paint);

            // Second row at y 110, in the same eight columns as the first.
            ModePanel_Button_3x2 = new Control();
            ModePanel_Button_3x2.Location = new System.Drawing.Point(50, 110);
            ModePanel_Button_3x2.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_3x2.Click += new System.EventHandler(this.ModePanel_Button_3x2_Click);
            ModePanel_Button_3x2.DoubleClick += new System.EventHandler(this.ModePanel_Button_3x2_DoubleClick);
            ModePanel_Button_3x2.Paint += new PaintEventHandler(this.ModePanel_Button_3x2_Paint);

            ModePanel_Button_4x2 = new Control();
            ModePanel_Button_4x2.Location = new System.Drawing.Point(120, 110);
            ModePanel_Button_4x2.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_4x2.Click += new System.EventHandler(this.ModePanel_Button_4x2_Click);
            ModePanel_Button_4x2.DoubleClick += new System.EventHandler(this.ModePanel_Button_4x2_DoubleClick);
            ModePanel_Button_4x2.Paint += new PaintEventHandler(this.ModePanel_Button_4x2_Paint);

            ModePanel_Button_5x2 = new Control();
            ModePanel_Button_5x2.Location = new System.Drawing.Point(190, 110);
            ModePanel_Button_5x2.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_5x2.Click += new System.EventHandler(this.ModePanel_Button_5x2_Click);
            ModePanel_Button_5x2.DoubleClick += new System.EventHandler(this.ModePanel_Button_5x2_DoubleClick);
            ModePanel_Button_5x2.Paint += new PaintEventHandler(this.ModePanel_Button_5x2_Paint);

            ModePanel_Button_6x2 = new Control();
            ModePanel_Button_6x2.Location = new System.Drawing.Point(260, 110);
            ModePanel_Button_6x2.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_6x2.Click += new System.EventHandler(this.ModePanel_Button_6x2_Click);
            ModePanel_Button_6x2.DoubleClick += new System.EventHandler(this.ModePanel_Button_6x2_DoubleClick);
            ModePanel_Button_6x2.Paint += new PaintEventHandler(this.ModePanel_Button_6x2_Paint);

            ModePanel_Button_7x2 = new Control();
            ModePanel_Button_7x2.Location = new System.Drawing.Point(330, 110);
            ModePanel_Button_7x2.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_7x2.Click += new System.EventHandler(this.ModePanel_Button_7x2_Click);
            ModePanel_Button_7x2.DoubleClick += new System.EventHandler(this.ModePanel_Button_7x2_DoubleClick);
            ModePanel_Button_7x2.Paint += new PaintEventHandler(this.ModePanel_Button_7x2_Paint);

            ModePanel_Button_8x2 = new Control();
            ModePanel_Button_8x2.Location = new System.Drawing.Point(400, 110);
            ModePanel_Button_8x2.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_8x2.Click += new System.EventHandler(this.ModePanel_Button_8x2_Click);
            ModePanel_Button_8x2.DoubleClick += new System.EventHandler(this.ModePanel_Button_8x2_DoubleClick);
            ModePanel_Button_8x2.Paint += new PaintEventHandler(this.ModePanel_Button_8x2_Paint);

            ModePanel_Button_9x2 = new Control();
            ModePanel_Button_9x2.Location = new System.Drawing.Point(470, 110);
            ModePanel_Button_9x2.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_9x2.Click += new System.EventHandler(this.ModePanel_Button_9x2_Click);
            ModePanel_Button_9x2.DoubleClick += new System.EventHandler(this.ModePanel_Button_9x2_DoubleClick);
            ModePanel_Button_9x2.Paint += new PaintEventHandler(this.ModePanel_Button_9x2_Paint);

            ModePanel_Button_10x2 = new Control();
            ModePanel_Button_10x2.Location = new System.Drawing.Point(540, 110);
            ModePanel_Button_10x2.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_10x2.Click += new System.EventHandler(this.ModePanel_Button_10x2_Click);
            ModePanel_Button_10x2.DoubleClick += new System.EventHandler(this.ModePanel_Button_10x2_DoubleClick);
            ModePanel_Button_10x2.Paint += new PaintEventHandler(this.ModePanel_Button_10x2_Paint);

            // Third row at y 170, holding the Split tiles in the same columns.
            ModePanel_Button_3Split = new Control();
            ModePanel_Button_3Split.Location = new System.Drawing.Point(50, 170);
            ModePanel_Button_3Split.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_3Split.Click += new System.EventHandler(this.ModePanel_Button_3Split_Click);
            ModePanel_Button_3Split.DoubleClick += new System.EventHandler(this.ModePanel_Button_3Split_DoubleClick);
            ModePanel_Button_3Split.Paint += new PaintEventHandler(this.ModePanel_Button_3Split_Paint);

            ModePanel_Button_4Split = new Control();
            ModePanel_Button_4Split.Location = new System.Drawing.Point(120, 170);
            ModePanel_Button_4Split.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_4Split.Click += new System.EventHandler(this.ModePanel_Button_4Split_Click);
            ModePanel_Button_4Split.DoubleClick += new System.EventHandler(this.ModePanel_Button_4Split_DoubleClick);
            ModePanel_Button_4Split.Paint += new PaintEventHandler(this.ModePanel_Button_4Split_Paint);

            ModePanel_Button_5Split = new Control();
            ModePanel_Button_5Split.Location = new System.Drawing.Point(190, 170);
            ModePanel_Button_5Split.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_5Split.Click += new System.EventHandler(this.ModePanel_Button_5Split_Click);
            ModePanel_Button_5Split.DoubleClick += new System.EventHandler(this.ModePanel_Button_5Split_DoubleClick);
            ModePanel_Button_5Split.Paint += new PaintEventHandler(this.ModePanel_Button_5Split_Paint);

            ModePanel_Button_6Split = new Control();
            ModePanel_Button_6Split.Location = new System.Drawing.Point(260, 170);
            ModePanel_Button_6Split.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_6Split.Click += new System.EventHandler(this.ModePanel_Button_6Split_Click);
            ModePanel_Button_6Split.DoubleClick += new System.EventHandler(this.ModePanel_Button_6Split_DoubleClick);
            ModePanel_Button_6Split.Paint += new PaintEventHandler(this.ModePanel_Button_6Split_Paint);

            ModePanel_Button_7Split = new Control();
            ModePanel_Button_7Split.Location = new System.Drawing.Point(330, 170);
            ModePanel_Button_7Split.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_7Split.Click += new System.EventHandler(this.ModePanel_Button_7Split_Click);
            ModePanel_Button_7Split.DoubleClick += new System.EventHandler(this.ModePanel_Button_7Split_DoubleClick);
            ModePanel_Button_7Split.Paint += new PaintEventHandler(this.ModePanel_Button_7Split_Paint);

            ModePanel_Button_8Split = new Control();
            ModePanel_Button_8Split.Location = new System.Drawing.Point(400, 170);
            ModePanel_Button_8Split.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_8Split.Click += new System.EventHandler(this.ModePanel_Button_8Split_Click);
            ModePanel_Button_8Split.DoubleClick += new System.EventHandler(this.ModePanel_Button_8Split_DoubleClick);
            ModePanel_Button_8Split.Paint += new PaintEventHandler(this.ModePanel_Button_8Split_Paint);

            ModePanel_Button_9Split = new Control();
            ModePanel_Button_9Split.Location = new System.Drawing.Point(470, 170);
            ModePanel_Button_9Split.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_9Split.Click += new System.EventHandler(this.ModePanel_Button_9Split_Click);
            ModePanel_Button_9Split.DoubleClick += new System.EventHandler(this.ModePanel_Button_9Split_DoubleClick);
            ModePanel_Button_9Split.Paint += new PaintEventHandler(this.ModePanel_Button_9Split_Paint);

            ModePanel_Button_10Split = new Control();
            ModePanel_Button_10Split.Location = new System.Drawing.Point(540, 170);
            ModePanel_Button_10Split.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_10Split.Click += new System.EventHandler(this.ModePanel_Button_10Split_Click);
            ModePanel_Button_10Split.DoubleClick += new System.EventHandler(this.ModePanel_Button_10Split_DoubleClick);
            ModePanel_Button_10Split.Paint += new PaintEventHandler(this.ModePanel_Button_10Split_Paint);

            // Fourth row at y 230, holding the Sum tiles and ending with 10Sum at x 540.
            ModePanel_Button_3Sum = new Control();
            ModePanel_Button_3Sum.Location = new System.Drawing.Point(50, 230);
            ModePanel_Button_3Sum.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_3Sum.Click += new System.EventHandler(this.ModePanel_Button_3Sum_Click);
            ModePanel_Button_3Sum.DoubleClick += new System.EventHandler(this.ModePanel_Button_3Sum_DoubleClick);
            ModePanel_Button_3Sum.Paint += new PaintEventHandler(this.ModePanel_Button_3Sum_Paint);

            ModePanel_Button_4Sum = new Control();
            ModePanel_Button_4Sum.Location = new System.Drawing.Point(120, 230);
            ModePanel_Button_4Sum.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_4Sum.Click += new System.EventHandler(this.ModePanel_Button_4Sum_Click);
            ModePanel_Button_4Sum.DoubleClick += new System.EventHandler(this.ModePanel_Button_4Sum_DoubleClick);
            ModePanel_Button_4Sum.Paint += new PaintEventHandler(this.ModePanel_Button_4Sum_Paint);

            ModePanel_Button_5Sum = new Control();
            ModePanel_Button_5Sum.Location = new System.Drawing.Point(190, 230);
            ModePanel_Button_5Sum.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_5Sum.Click += new System.EventHandler(this.ModePanel_Button_5Sum_Click);
            ModePanel_Button_5Sum.DoubleClick += new System.EventHandler(this.ModePanel_Button_5Sum_DoubleClick);
            ModePanel_Button_5Sum.Paint += new PaintEventHandler(this.ModePanel_Button_5Sum_Paint);

            ModePanel_Button_6Sum = new Control();
            ModePanel_Button_6Sum.Location = new System.Drawing.Point(260, 230);
            ModePanel_Button_6Sum.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_6Sum.Click += new System.EventHandler(this.ModePanel_Button_6Sum_Click);
            ModePanel_Button_6Sum.DoubleClick += new System.EventHandler(this.ModePanel_Button_6Sum_DoubleClick);
            ModePanel_Button_6Sum.Paint += new PaintEventHandler(this.ModePanel_Button_6Sum_Paint);

            ModePanel_Button_7Sum = new Control();
            ModePanel_Button_7Sum.Location = new System.Drawing.Point(330, 230);
            ModePanel_Button_7Sum.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_7Sum.Click += new System.EventHandler(this.ModePanel_Button_7Sum_Click);
            ModePanel_Button_7Sum.DoubleClick += new System.EventHandler(this.ModePanel_Button_7Sum_DoubleClick);
            ModePanel_Button_7Sum.Paint += new PaintEventHandler(this.ModePanel_Button_7Sum_Paint);

            ModePanel_Button_8Sum = new Control();
            ModePanel_Button_8Sum.Location = new System.Drawing.Point(400, 230);
            ModePanel_Button_8Sum.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_8Sum.Click += new System.EventHandler(this.ModePanel_Button_8Sum_Click);
            ModePanel_Button_8Sum.DoubleClick += new System.EventHandler(this.ModePanel_Button_8Sum_DoubleClick);
            ModePanel_Button_8Sum.Paint += new PaintEventHandler(this.ModePanel_Button_8Sum_Paint);

            ModePanel_Button_9Sum = new Control();
            ModePanel_Button_9Sum.Location = new System.Drawing.Point(470, 230);
            ModePanel_Button_9Sum.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_9Sum.Click += new System.EventHandler(this.ModePanel_Button_9Sum_Click);
            ModePanel_Button_9Sum.DoubleClick += new System.EventHandler(this.ModePanel_Button_9Sum_DoubleClick);
            ModePanel_Button_9Sum.Paint += new PaintEventHandler(this.ModePanel_Button_9Sum_Paint);

            ModePanel_Button_10Sum = new Control();
            ModePanel_Button_10Sum.Location = new System.Drawing.Point(540, 230);
            ModePanel_Button_10Sum.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_10Sum.Click += new System.EventHandler(this.ModePanel_Button_10Sum_Click);
            ModePanel_Button_10Sum.DoubleClick += new System.EventHandler(this.ModePanel_Button_10Sum_DoubleClick);
            ModePanel_Button_10Sum.Paint += new PaintEventHandler(this.ModePanel_Button_10Sum_Paint);

            // The last row at y 290 holds only three tiles, in the first three columns at x 50,
            // 120 and 190. Its bottom at 340 leaves 4 pixels above the close button's top at 344.
            ModePanel_Button_Notification = new Control();
            ModePanel_Button_Notification.Location = new System.Drawing.Point(50, 290);
            ModePanel_Button_Notification.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_Notification.Click += new System.EventHandler(this.ModePanel_Button_Notification_Click);
            ModePanel_Button_Notification.DoubleClick += new System.EventHandler(this.ModePanel_Button_Notification_DoubleClick);
            ModePanel_Button_Notification.Paint += new PaintEventHandler(this.ModePanel_Button_Notification_Paint);

            ModePanel_Button_Production = new Control();
            ModePanel_Button_Production.Location = new System.Drawing.Point(120, 290);
            ModePanel_Button_Production.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_Production.Click += new System.EventHandler(this.ModePanel_Button_Production_Click);
            ModePanel_Button_Production.DoubleClick += new System.EventHandler(this.ModePanel_Button_Production_DoubleClick);
            ModePanel_Button_Production.Paint += new PaintEventHandler(this.ModePanel_Button_Production_Paint);

            ModePanel_Button_OCS = new Control();
            ModePanel_Button_OCS.Location = new System.Drawing.Point(190, 290);
            ModePanel_Button_OCS.Size = new System.Drawing.Size(65, 50);
            ModePanel_Button_OCS.Click += new System.EventHandler(this.ModePanel_Button_OCS_Click);
            ModePanel_Button_OCS.DoubleClick += new System.EventHandler(this.ModePanel_Button_OCS_DoubleClick);
            ModePanel_Button_OCS.Paint += new PaintEventHandler(this.ModePanel_Button_OCS_Paint);

            // Instruction label spanning x 50 to 350 and y 375 to 399, below the grid and left of
            // the close button, which starts at x 535.
            ModePanel_Label_Instructions = new Label();
            ModePanel_Label_Instructions.Location = new System.Drawing.Point(50, 375);
            ModePanel_Label_Instructions.Size = new System.Drawing.Size(300, 24);
   

            // Tiles are added row by row in the order they were created: 8 + 8 + 8 + 8 + 3 = 35
            // tiles. The close button and two labels follow, 38 children in all.
            ModePanel.Controls.Add(this.ModePanel_Button_3x1);
            ModePanel.Controls.Add(this.ModePanel_Button_4x1);
            ModePanel.Controls.Add(this.ModePanel_Button_5x1);
            ModePanel.Controls.Add(this.ModePanel_Button_6x1);
            ModePanel.Controls.Add(this.ModePanel_Button_7x1);
            ModePanel.Controls.Add(this.ModePanel_Button_8x1);
            ModePanel.Controls.Add(this.ModePanel_Button_9x1);
            ModePanel.Controls.Add(this.ModePanel_Button_10x1);

            ModePanel.Controls.Add(this.ModePanel_Button_3x2);
            ModePanel.Controls.Add(this.ModePanel_Button_4x2);
            ModePanel.Controls.Add(this.ModePanel_Button_5x2);
            ModePanel.Controls.Add(this.ModePanel_Button_6x2);
            ModePanel.Controls.Add(this.ModePanel_Button_7x2);
            ModePanel.Controls.Add(this.ModePanel_Button_8x2);
            ModePanel.Controls.Add(this.ModePanel_Button_9x2);
            ModePanel.Controls.Add(this.ModePanel_Button_10x2);

            ModePanel.Controls.Add(this.ModePanel_Button_3Split);
            ModePanel.Controls.Add(this.ModePanel_Button_4Split);
            ModePanel.Controls.Add(this.ModePanel_Button_5Split);
            ModePanel.Controls.Add(this.ModePanel_Button_6Split);
            ModePanel.Controls.Add(this.ModePanel_Button_7Split);
            ModePanel.Controls.Add(this.ModePanel_Button_8Split);
            ModePanel.Controls.Add(this.ModePanel_Button_9Split);
            ModePanel.Controls.Add(this.ModePanel_Button_10Split);

            ModePanel.Controls.Add(this.ModePanel_Button_3Sum);
            ModePanel.Controls.Add(this.ModePanel_Button_4Sum);
            ModePanel.Controls.Add(this.ModePanel_Button_5Sum);
            ModePanel.Controls.Add(this.ModePanel_Button_6Sum);
            ModePanel.Controls.Add(this.ModePanel_Button_7Sum);
            ModePanel.Controls.Add(this.ModePanel_Button_8Sum);
            ModePanel.Controls.Add(this.ModePanel_Button_9Sum);
            ModePanel.Controls.Add(this.ModePanel_Button_10Sum);

            ModePanel.Controls.Add(this.ModePanel_Button_Notification);
            ModePanel.Controls.Add(this.ModePanel_Button_Production);
            ModePanel.Controls.Add(this.ModePanel_Button_OCS);


            ModePanel.Controls.Add(this.ModePanel_ButtonClose);
            ModePanel.Controls.Add(this.ModePanel_Label);
            ModePanel.Controls.Add(this.ModePanel_Label_Instructions);
            ModePanel.ResumeLayout();


            // FontPanel holds an inner button panel and a sample panel. It is sized 488 by 448 and
            // centred after the form's layout resumes.
            FontPanel = new ClassTransparentRoundedPanel();
            FontPanel.SuspendLayout();

            FontPanel.Radius = 5;
            FontPanel.Paint += new PaintEventHandler(this.FontPanel_Paint);
            FontPanel.Visible = false;

            // Inner panel spanning x 8 to 248 and y 56 to 440. The four up/down groups are its
            // children, not FontPanel's, so their coordinates below are relative to it.
            FontPanel_Buttons = new ClassTransparentRoundedPanel();
            FontPanel_Buttons.Location = new System.Drawing.Point(8, 56);
            FontPanel_Buttons.Radius = 5;
            FontPanel_Buttons.Size = new System.Drawing.Size(240, 384);
            FontPanel_Buttons.Paint += new PaintEventHandler(this.FontPanel_Buttons_Paint);

            // The four setting groups are 96 pixels apart, with up buttons at y 8, 104, 200 and
            // 296. In each group the up button sits directly above the down button with no gap,
            // each 40 high. The name label sits 8 below the up button's top, and the value label
            // is level with the down button.
            Button_FontDown = new ClassTransparentRoundedControl();
            Button_FontDown.Location = new System.Drawing.Point(8, 336);
            Button_FontDown.Radius = 5;
            Button_FontDown.Size = new System.Drawing.Size(80, 40);
            Button_FontDown.TabIndex = 23;
            Button_FontDown.UseGradientFill = true;
            Button_FontDown.Click += new System.EventHandler(this.Button_FontDown_Click);

            Button_FontUp = new ClassTransparentRoundedControl();
            Button_FontUp.Location = new System.Drawing.Point(8, 296);
            Button_FontUp.Radius = 5;
            Button_FontUp.Size = new System.Drawing.Size(80, 40);
            Button_FontUp.TabIndex = 22;
            Button_FontUp.UseGradientFill = true;
            Button_FontUp.Click += new System.EventHandler(this.Button_FontUp_Click);

            // Starts with the text Arial, and the two size value labels start with 20. These are
            // only the construction-time texts, set before DashBoardForm_Refresh is called further
            // down.
            Label_FontValue = new Label();
            Label_FontValue.Location = new System.Drawing.Point(96, 336);
            Label_FontValue.Size = new System.Drawing.Size(136, 40);
            Label_FontValue.Text = "Arial";

            Label_Font = new Label();
            Label_Font.Location = new System.Drawing.Point(96, 304);
            Label_Font.Size = new System.Drawing.Size(136, 24);

            // Style group: up at y 200, down at 240, the Style name label at 208 and its value
            // label at 240.
            Button_StyleDown = new ClassTransparentRoundedControl();
            Button_StyleDown.Location = new System.Drawing.Point(8, 240);
            Button_StyleDown.Radius = 5;
            Button_StyleDown.Size = new System.Drawing.Size(80, 40);
            Button_StyleDown.TabIndex = 17;
            Button_StyleDown.UseGradientFill = true;
            Button_StyleDown.Click += new System.EventHandler(this.Button_StyleDown_Click);

            Button_StyleUp = new ClassTransparentRoundedControl();
            Button_StyleUp.Location = new System.Drawing.Point(8, 200);
            Button_StyleUp.Radius = 5;
            Button_StyleUp.Size = new System.Drawing.Size(80, 40);
            Button_StyleUp.TabIndex = 16;
            Button_StyleUp.UseGradientFill = true;
            Button_StyleUp.Click += new System.EventHandler(this.Button_StyleUp_Click);

            Label_StyleValue = new Label();
            Label_StyleValue.Location = new System.Drawing.Point(96, 240);
            Label_StyleValue.Size = new System.Drawing.Size(136, 40);

            Label_Style = new Label();
            Label_Style.Location = new System.Drawing.Point(96, 208);
            Label_Style.Size = new System.Drawing.Size(136, 24);

            // SB size group: up at 104, down at 144, name label at 112.
            Button_SBSizeDown = new ClassTransparentRoundedControl();
            Button_SBSizeDown.Location = new System.Drawing.Point(8, 144);
            Button_SBSizeDown.Radius = 5;
            Button_SBSizeDown.Size = new System.Drawing.Size(80, 40);
            Button_SBSizeDown.TabIndex = 9;
            Button_SBSizeDown.UseGradientFill = true;
            Button_SBSizeDown.Click += new System.EventHandler(this.Button_SBSizeDown_Click);

            Button_SBSizeUp = new ClassTransparentRoundedControl();
            Button_SBSizeUp.Location = new System.Drawing.Point(8, 104);
            Button_SBSizeUp.Radius = 5;
            Button_SBSizeUp.Size = new System.Drawing.Size(80, 40);
            Button_SBSizeUp.TabIndex = 8;
            Button_SBSizeUp.UseGradientFill = true;
            Button_SBSizeUp.Click += new System.EventHandler(this.Button_SBSizeUp_Click);

            // Value label only 64 wide with centred text, unlike the 136-wide font and style value
            // labels. It starts at 20.
            Label_SBSizeValue = new Label();
            Label_SBSizeValue.Location = new System.Drawing.Point(96, 144);
            Label_SBSizeValue.Size = new System.Drawing.Size(64, 40);
            Label_SBSizeValue.Text = "20";
            Label_SBSizeValue.TextAlign = ContentAlignment.TopCenter;

            Label_SBSize = new Label();
            Label_SBSize.Location = new System.Drawing.Point(96, 112);
            Label_SBSize.Size = new System.Drawing.Size(136, 24);

            // Item size group at the top of the inner panel: up at y 8, down at 48. Its TabIndex
            // values 2 and 3 are the lowest among the inner panel's controls.
            Button_ItemSizeDown = new ClassTransparentRoundedControl();
            Button_ItemSizeDown.Location = new System.Drawing.Point(8, 48);
            Button_ItemSizeDown.Radius = 5;
            Button_ItemSizeDown.Size = new System.Drawing.Size(80, 40);
            Button_ItemSizeDown.TabIndex = 3;
            Button_ItemSizeDown.UseGradientFill = true;
            Button_ItemSizeDown.Click += new System.EventHandler(this.Button_ItemSizeDown_Click);

            Button_ItemSizeUp = new ClassTransparentRoundedControl();
            Button_ItemSizeUp.Location = new System.Drawing.Point(8, 8);
            Button_ItemSizeUp.Radius = 5;
            Button_ItemSizeUp.Size = new System.Drawing.Size(80, 40);
            Button_ItemSizeUp.TabIndex = 2;
            Button_ItemSizeUp.UseGradientFill = true;
            Button_ItemSizeUp.Click += new System.EventHandler(this.Button_ItemSizeUp_Click);

            Label_ItemSizeValue = new Label();
            Label_ItemSizeValue.Location = new System.Drawing.Point(96, 48);
            Label_ItemSizeValue.Size = new System.Drawing.Size(64, 40);
            Label_ItemSizeValue.Text = "20";
            Label_ItemSizeValue.TextAlign = ContentAlignment.TopCenter;

            Label_ItemSize = new Label();
            Label_ItemSize.Location = new System.Drawing.Point(96, 16);
            Label_ItemSize.Size = new System.Drawing.Size(136, 24);

            // The inner panel gets sixteen children, four per group: the down and up buttons, the
            // value label and the name label.
            FontPanel_Buttons.Controls.Add(this.Button_FontDown);
            FontPanel_Buttons.Controls.Add(this.Button_FontUp);
            FontPanel_Buttons.Controls.Add(this.Label_FontValue);
            FontPanel_Buttons.Controls.Add(this.Label_Font);
            FontPanel_Buttons.Controls.Add(this.Button_StyleDown);
            FontPanel_Buttons.Controls.Add(this.Button_StyleUp);
            FontPanel_Buttons.Controls.Add(this.Label_StyleValue);
            FontPanel_Buttons.Controls.Add(this.Label_Style);
            FontPanel_Buttons.Controls.Add(this.Button_SBSizeDown);
            FontPanel_Buttons.Controls.Add(this.Button_SBSizeUp);
            FontPanel_Buttons.Controls.Add(this.Label_SBSizeValue);
            FontPanel_Buttons.Controls.Add(this.Label_SBSize);
            FontPanel_Buttons.Controls.Add(this.Button_ItemSizeDown);
            FontPanel_Buttons.Controls.Add(this.Button_ItemSizeUp);
            FontPanel_Buttons.Controls.Add(this.Label_ItemSizeValue);
            FontPanel_Buttons.Controls.Add(this.Label_ItemSize);

            // Sample area spanning x 280 to 465 and y 56 to 344 of FontPanel. Both background
            // colours are black and the border is white, so even a gradient between the two
            // colours comes out uniformly black. What it shows comes from SamplePanel_Paint.
            SamplePanel = new ClassTransparentRoundedPanel();
            SamplePanel.BackColor = System.Drawing.Color.Black;
            SamplePanel.BackColor2 = System.Drawing.Color.Black;
            SamplePanel.BorderColor = System.Drawing.Color.White;
            SamplePanel.Location = new System.Drawing.Point(280, 56);
            SamplePanel.Radius = 5;
            SamplePanel.Size = new System.Drawing.Size(185, 288);
            SamplePanel.Paint += new PaintEventHandler(this.SamplePanel_Paint);

            // Close runs from x 376 to 480 and defaults from 264 to 368, both from y 392 to 440.
            // They sit along the bottom right of the 488 by 448 panel, level with the inner button
            // panel's bottom at 440.
            FontPanel_ButtonClose = new ClassTransparentRoundedControl();
            FontPanel_ButtonClose.Location = new System.Drawing.Point(376, 392);
            FontPanel_ButtonClose.Radius = 5;
            FontPanel_ButtonClose.Size = new System.Drawing.Size(104, 48);
            FontPanel_ButtonClose.TabIndex = 1;
            FontPanel_ButtonClose.TextAlignment = ContentAlignment.TopCenter;
            FontPanel_ButtonClose.UseGradientFill = true;
            FontPanel_ButtonClose.Click += new System.EventHandler(this.FontPanel_ButtonClose_Click);

            FontPanel_ButtonDefaults = new ClassTransparentRoundedControl();
            FontPanel_ButtonDefaults.Location = new System.Drawing.Point(264, 392);
            FontPanel_ButtonDefaults.Radius = 5;
            FontPanel_ButtonDefaults.Size = new System.Drawing.Size(104, 48);
            FontPanel_ButtonDefaults.TabIndex = 21;
            FontPanel_ButtonDefaults.TextAlignment = ContentAlignment.TopCenter;
            FontPanel_ButtonDefaults.UseGradientFill = true;
            FontPanel_ButtonDefaults.Click += new System.EventHandler(this.FontPanel_ButtonDefaults_Click);

            FontPanel_Label = new Label();
            FontPanel_Label.Location = new System.Drawing.Point(8, 8);
            FontPanel_Label.Size = new System.Drawing.Size(300, 24);

            // Five children: the inner panel, the sample, close, defaults and the header label.
            FontPanel.Controls.Add(this.FontPanel_Buttons);
            FontPanel.Controls.Add(this.SamplePanel);
            FontPanel.Controls.Add(this.FontPanel_ButtonClose);
            FontPanel.Controls.Add(this.FontPanel_ButtonDefaults);
            FontPanel.Controls.Add(this.FontPanel_Label);
            FontPanel.ResumeLayout();

            // OrderPanel and BumpBoxPanel are built the same way: a 400 by 400 panel with a header
            // label, ten check boxes and a close button spanning x 288 to 392 and y 344 to 392.
            OrderPanel = new ClassTransparentRoundedPanel();
            OrderPanel.SuspendLayout();

            OrderPanel.Radius = 5;
            OrderPanel.Paint += new PaintEventHandler(this.OrderPanel_Paint);
            OrderPanel.Visible = false;

            OrderPanel_ButtonClose = new ClassTransparentRoundedControl();
            OrderPanel_ButtonClose.Location = new System.Drawing.Point(288, 344);
            OrderPanel_ButtonClose.Radius = 5;
            OrderPanel_ButtonClose.Size = new System.Drawing.Size(104, 48);
            OrderPanel_ButtonClose.TabIndex = 1;
            OrderPanel_ButtonClose.TextAlignment = ContentAlignment.TopCenter;
            OrderPanel_ButtonClose.UseGradientFill = true;
            OrderPanel_ButtonClose.Click += new System.EventHandler(this.OrderPanel_ButtonClose_Click);

            OrderPanel_Label = new Label();
            OrderPanel_Label.Location = new System.Drawing.Point(8, 8);
            OrderPanel_Label.Size = new System.Drawing.Size(300, 24);
      

            // Check box n sits at y = 50 + 25 × (n − 1), the same row pitch as ReDirPanel's rows,
            // so CheckBox10 spans 275 to 299. With the default AutoCheck, a box's Checked value
            // has already flipped by the time its Click handler runs.
            OrderPanel_CheckBox1 = new CheckBox();
            OrderPanel_CheckBox1.Location = new System.Drawing.Point(40, 50);
            OrderPanel_CheckBox1.Size = new System.Drawing.Size(300, 24);
            // Each box has its own Click handler. Because they subscribe to Click and not
            // CheckedChanged, setting Checked from code does not reach these handlers.
            OrderPanel_CheckBox1.Click += new System.EventHandler(this.OrderPanel_CheckBox1_Click);

            OrderPanel_CheckBox2 = new CheckBox();
            OrderPanel_CheckBox2.Location = new System.Drawing.Point(40, 75);
            OrderPanel_CheckBox2.Size = new System.Drawing.Size(300, 24);
            OrderPanel_CheckBox2.Click += new System.EventHandler(this.OrderPanel_CheckBox2_Click);

            OrderPanel_CheckBox3 = new CheckBox();
            OrderPanel_CheckBox3.Location = new System.Drawing.Point(40, 100);
            OrderPanel_CheckBox3.Size = new System.Drawing.Size(300, 24);
            OrderPanel_CheckBox3.Click += new System.EventHandler(this.OrderPanel_CheckBox3_Click);

            OrderPanel_CheckBox4 = new CheckBox();
            OrderPanel_CheckBox4.Location = new System.Drawing.Point(40, 125);
            OrderPanel_CheckBox4.Size = new System.Drawing.Size(300, 24);
            OrderPanel_CheckBox4.Click += new System.EventHandler(this.OrderPanel_CheckBox4_Click);

            OrderPanel_CheckBox5 = new CheckBox();
            OrderPanel_CheckBox5.Location = new System.Drawing.Point(40, 150);
            OrderPanel_CheckBox5.Size = new System.Drawing.Size(300, 24);
            OrderPanel_CheckBox5.Click += new System.EventHandler(this.OrderPanel_CheckBox5_Click);

            OrderPanel_CheckBox6 = new CheckBox();
            OrderPanel_CheckBox6.Location = new System.Drawing.Point(40, 175);
            OrderPanel_CheckBox6.Size = new System.Drawing.Size(300, 24);
            OrderPanel_CheckBox6.Click += new System.EventHandler(this.OrderPanel_CheckBox6_Click);

            OrderPanel_CheckBox7 = new CheckBox();
            OrderPanel_CheckBox7.Location = new System.Drawing.Point(40, 200);
            OrderPanel_CheckBox7.Size = new System.Drawing.Size(300, 24);
            OrderPanel_CheckBox7.Click += new System.EventHandler(this.OrderPanel_CheckBox7_Click);

            OrderPanel_CheckBox8 = new CheckBox();
            OrderPanel_CheckBox8.Location = new System.Drawing.Point(40, 225);
            OrderPanel_CheckBox8.Size = new System.Drawing.Size(300, 24);
            OrderPanel_CheckBox8.Click += new System.EventHandler(this.OrderPanel_CheckBox8_Click);

            OrderPanel_CheckBox9 = new CheckBox();
            OrderPanel_CheckBox9.Location = new System.Drawing.Point(40, 250);
            OrderPanel_CheckBox9.Size = new System.Drawing.Size(300, 24);
            OrderPanel_CheckBox9.Click += new System.EventHandler(this.OrderPanel_CheckBox9_Click);

            OrderPanel_CheckBox10 = new CheckBox();
            OrderPanel_CheckBox10.Location = new System.Drawing.Point(40, 275);
            OrderPanel_CheckBox10.Size = new System.Drawing.Size(300, 24);
            OrderPanel_CheckBox10.Click += new System.EventHandler(this.OrderPanel_CheckBox10_Click);

            // Ten boxes, then the close button and the header label, make twelve children.
            OrderPanel.Controls.Add(this.OrderPanel_CheckBox1);
            OrderPanel.Controls.Add(this.OrderPanel_CheckBox2);
            OrderPanel.Controls.Add(this.OrderPanel_CheckBox3);
            OrderPanel.Controls.Add(this.OrderPanel_CheckBox4);
            OrderPanel.Controls.Add(this.OrderPanel_CheckBox5);
            OrderPanel.Controls.Add(this.OrderPanel_CheckBox6);
            OrderPanel.Controls.Add(this.OrderPanel_CheckBox7);
            OrderPanel.Controls.Add(this.OrderPanel_CheckBox8);
            OrderPanel.Controls.Add(this.OrderPanel_CheckBox9);
            OrderPanel.Controls.Add(this.OrderPanel_CheckBox10);

            OrderPanel.Controls.Add(this.OrderPanel_ButtonClose);
            OrderPanel.Controls.Add(this.OrderPanel_Label);
            OrderPanel.ResumeLayout();

            // Same layout as OrderPanel, with its own Paint handler and its own ten check-box
            // handlers.
            BumpBoxPanel = new ClassTransparentRoundedPanel();
            BumpBoxPanel.SuspendLayout();

            BumpBoxPanel.Radius = 5;
            BumpBoxPanel.Paint += new PaintEventHandler(this.BumpBoxPanel_Paint);
            BumpBoxPanel.Visible = false;

            BumpBoxPanel_ButtonClose = new ClassTransparentRoundedControl();
            BumpBoxPanel_ButtonClose.Location = new System.Drawing.Point(288, 344);
            BumpBoxPanel_ButtonClose.Radius = 5;
            BumpBoxPanel_ButtonClose.Size = new System.Drawing.Size(104, 48);
            BumpBoxPanel_ButtonClose.TabIndex = 1;
            BumpBoxPanel_ButtonClose.TextAlignment = ContentAlignment.TopCenter;
            BumpBoxPanel_ButtonClose.UseGradientFill = true;
            BumpBoxPanel_ButtonClose.Click += new System.EventHandler(this.BumpBoxPanel_ButtonClose_Click);

            BumpBoxPanel_Label = new Label();
            BumpBoxPanel_Label.Location = new System.Drawing.Point(8, 8);
            BumpBoxPanel_Label.Size = new System.Drawing.Size(300, 24);

            // Box n sits at y = 50 + 25 × (n − 1), matching OrderPanel box for box.
            BumpBoxPanel_CheckBox1 = new CheckBox();
            BumpBoxPanel_CheckBox1.Location = new System.Drawing.Point(40, 50);
            BumpBoxPanel_CheckBox1.Size = new System.Drawing.Size(300, 24);
            BumpBoxPanel_CheckBox1.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox1_Click);

            BumpBoxPanel_CheckBox2 = new CheckBox();
            BumpBoxPanel_CheckBox2.Location = new System.Drawing.Point(40, 75);
            BumpBoxPanel_CheckBox2.Size = new System.Drawing.Size(300, 24);
            BumpBoxPanel_CheckBox2.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox2_Click);

            BumpBoxPanel_CheckBox3 = new CheckBox();
            BumpBoxPanel_CheckBox3.Location = new System.Drawing.Point(40, 100);
            BumpBoxPanel_CheckBox3.Size = new System.Drawing.Size(300, 24);
            BumpBoxPanel_CheckBox3.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox3_Click);

            BumpBoxPanel_CheckBox4 = new CheckBox();
            BumpBoxPanel_CheckBox4.Location = new System.Drawing.Point(40, 125);
            BumpBoxPanel_CheckBox4.Size = new System.Drawing.Size(300, 24);
            BumpBoxPanel_CheckBox4.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox4_Click);

            BumpBoxPanel_CheckBox5 = new CheckBox();
            BumpBoxPanel_CheckBox5.Location = new System.Drawing.Point(40, 150);
            BumpBoxPanel_CheckBox5.Size = new System.Drawing.Size(300, 24);
            BumpBoxPanel_CheckBox5.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox5_Click);

            BumpBoxPanel_CheckBox6 = new CheckBox();
            BumpBoxPanel_CheckBox6.Location = new System.Drawing.Point(40, 175);
            BumpBoxPanel_CheckBox6.Size = new System.Drawing.Size(300, 24);
            BumpBoxPanel_CheckBox6.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox6_Click);

            BumpBoxPanel_CheckBox7 = new CheckBox();
            BumpBoxPanel_CheckBox7.Location = new System.Drawing.Point(40, 200);
            BumpBoxPanel_CheckBox7.Size = new System.Drawing.Size(300, 24);
            BumpBoxPanel_CheckBox7.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox7_Click);

            BumpBoxPanel_CheckBox8 = new CheckBox();
            BumpBoxPanel_CheckBox8.Location = new System.Drawing.Point(40, 225);
            BumpBoxPanel_CheckBox8.Size = new System.Drawing.Size(300, 24);
            BumpBoxPanel_CheckBox8.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox8_Click);

            BumpBoxPanel_CheckBox9 = new CheckBox();
            BumpBoxPanel_CheckBox9.Location = new System.Drawing.Point(40, 250);
            BumpBoxPanel_CheckBox9.Size = new System.Drawing.Size(300, 24);
            BumpBoxPanel_CheckBox9.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox9_Click);

            BumpBoxPanel_CheckBox10 = new CheckBox();
            BumpBoxPanel_CheckBox10.Location = new System.Drawing.Point(40, 275);
            BumpBoxPanel_CheckBox10.Size = new System.Drawing.Size(300, 24);
            BumpBoxPanel_CheckBox10.Click += new System.EventHandler(this.BumpBoxPanel_CheckBox10_Click);

            BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox1);
            BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox2);
            BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox3);
            BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox4);
            BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox5);
            BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox6);
            BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox7);
            BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox8);
            BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox9);
            BumpBoxPanel.Controls.Add(this.BumpBoxPanel_CheckBox10);

            BumpBoxPanel.Controls.Add(this.BumpBoxPanel_ButtonClose);
            BumpBoxPanel.Controls.Add(this.BumpBoxPanel_Label);
            BumpBoxPanel.ResumeLayout();


            // OptionPanel is 560 by 500, the tallest panel here. It is placed 20 pixels below
            // centre after the layout resumes.
            OptionPanel = new ClassTransparentRoundedPanel();
            OptionPanel.SuspendLayout();
            
            OptionPanel.Radius = 5;
            OptionPanel.Paint += new PaintEventHandler(this.OptionPanel_Paint);
            OptionPanel.Visible = false;

            // Small close button, 75 by 28, in the top row at x 475 to 550 beside the header
            // label, which ends at x 308. This leaves the rest of the panel to the tab control.
            OptionPanel_ButtonClose = new ClassTransparentRoundedControl();
            OptionPanel_ButtonClose.Location = new System.Drawing.Point(475, 6);
            OptionPanel_ButtonClose.Radius = 5;
            OptionPanel_ButtonClose.Size = new System.Drawing.Size(75, 28);
            OptionPanel_ButtonClose.TabIndex = 1;
            OptionPanel_ButtonClose.TextAlignment = ContentAlignment.TopCenter;
            OptionPanel_ButtonClose.UseGradientFill = true;
            OptionPanel_ButtonClose.Click += new System.EventHandler(this.OptionPanel_ButtonClose_Click);


            OptionPanel_Label = new Label();
            OptionPanel_Label.Location = new System.Drawing.Point(8, 8);
            OptionPanel_Label.Size = new System.Drawing.Size(300, 24);

            // The tab control receives this form in its constructor. It is placed at 15, 40, below
            // the header row, and no size is set for it here.
            OptionPanel_TabControl = new ControlAdvancedOptionTab(this);
            OptionPanel_TabControl.Location = new System.Drawing.Point(15, 40);

            OptionPanel.Controls.Add(this.OptionPanel_ButtonClose);
            OptionPanel.Controls.Add(this.OptionPanel_Label);
            OptionPanel.Controls.Add(this.OptionPanel_TabControl);
            OptionPanel.ResumeLayout();


            // Panel8 is 400 by 400, with a header label, a status label, one wide button and a
            // close button at the same 288, 344 spot used by ReDirPanel and OrderPanel.
            Panel8 = new ClassTransparentRoundedPanel();
            Panel8.SuspendLayout();
            
            Panel8.Radius = 5;
            Panel8.Paint += new PaintEventHandler(this.Panel8_Paint);
            Panel8.Visible = false;

            // Status label directly under the header, spanning y 36 to 60 and 390 wide, nearly the
            // full panel width.
            Panel8_Label_BalanceStatus = new Label();
            Panel8_Label_BalanceStatus.Location = new System.Drawing.Point(8, 36);
            Panel8_Label_BalanceStatus.Size = new System.Drawing.Size(390, 24);
      


            // Single action button, 250 by 48, spanning x 24 to 274 and y 80 to 128.
            Panel8_Button1 = new ClassTransparentRoundedControl();
            Panel8_Button1.Location = new System.Drawing.Point(24, 80);
            Panel8_Button1.Radius = 5;
            Panel8_Button1.Size = new System.Drawing.Size(250, 48);
            Panel8_Button1.TabIndex = 21;
            Panel8_Button1.UseGradientFill = true;
            Panel8_Button1.Click += new System.EventHandler(this.Panel8_Button1_Click);

            Panel8_ButtonClose = new ClassTransparentRoundedControl();
            Panel8_ButtonClose.Location = new System.Drawing.Point(288, 344);
            Panel8_ButtonClose.Radius = 5;
            Panel8_ButtonClose.Size = new System.Drawing.Size(104, 48);
            Panel8_ButtonClose.TabIndex = 1;
            Panel8_ButtonClose.TextAlignment = ContentAlignment.TopCenter;
            Panel8_ButtonClose.UseGradientFill = true;
            Panel8_ButtonClose.Click += new System.EventHandler(this.Panel8_ButtonClose_Click);

            Panel8_Label = new Label();
            Panel8_Label.Location = new System.Drawing.Point(8, 8);
            Panel8_Label.Size = new System.Drawing.Size(268, 24);

            Panel8.Controls.Add(this.Panel8_Label_BalanceStatus);
            Panel8.Controls.Add(this.Panel8_Button1);
            Panel8.Controls.Add(this.Panel8_ButtonClose);
            Panel8.Controls.Add(this.Panel8_Label);
            Panel8.ResumeLayout();

            // Called after every control exists but before the panels are attached to the form and
            // before any of them gets its final size and position.
            DashBoardForm_Refresh();

            // Attaches the panels to the form. NewDestPanel goes into ReDirPanel rather than the
            // form, and is added there before ReDirPanel itself joins the form.
            this.Controls.Add(this.MainMenu_Panel);
            this.Controls.Add(this.ReportPanel);
            ReDirPanel.Controls.Add(this.NewDestPanel);
            this.Controls.Add(ReDirPanel);
            this.Controls.Add(ModePanel);
            this.Controls.Add(FontPanel);
            this.Controls.Add(OrderPanel);
            this.Controls.Add(BumpBoxPanel);
            this.Controls.Add(OptionPanel);
            this.Controls.Add(Panel8);
            // Closes the SuspendLayout opened before the window was styled. The sizing and
            // centring below run with layout active, after every panel has its parent.
            ResumeLayout();

            // Each panel's Size is set before its position is computed, because the formula reads
            // the panel's Width and Height. The offset centres the panel between the menu's right
            // edge (136) and the form's width. In the framed 808 by 634 window: x = 136 + (808 −
            // (136 + 640)) / 2 = 136 + 16 = 152, and y = (634 − 440) / 2 = 97.
            ReportPanel.Size = new Size(640, 440);
            // Integer division drops an odd remainder. If the form were narrower than 136 plus the
            // panel width, the bracket would go negative and the panel would start left of the
            // menu's right edge.
            int x = MainMenu_Panel.Right + (Width - (MainMenu_Panel.Right + ReportPanel.Width))/2;
            int y = (Height - ReportPanel.Height) / 2;
            ReportPanel.Location = new System.Drawing.Point(x, y);

            // In the 808 by 634 window: x = 136 + (808 − 536) / 2 = 272 and y = (634 − 400) / 2 =
            // 117.
            ReDirPanel.Size = new Size(400, 400);
            x = MainMenu_Panel.Right + (Width - (MainMenu_Panel.Right + ReDirPanel.Width)) / 2;
            y = (Height - ReDirPanel.Height) / 2;
            ReDirPanel.Location = new System.Drawing.Point(x, y);

            // Not centred. NewDestPanel's position is relative to ReDirPanel, and 30 + 365 = 395
            // keeps it inside ReDirPanel's 400 by 400 on both axes.
            NewDestPanel.Size = new Size(365, 365);
            NewDestPanel.Location = new System.Drawing.Point(30, 30);


            // In the 808 by 634 window: x = 136 + (808 − 786) / 2 = 147 and y = 117. The 650-wide
            // grid leaves only 22 pixels of slack right of the menu.
            ModePanel.Size = new Size(650, 400);
            x = MainMenu_Panel.Right + (Width - (MainMenu_Panel.Right + ModePanel.Width)) / 2;
            y = (Height - ModePanel.Height) / 2;
            ModePanel.Location = new System.Drawing.Point(x, y);
            

            // In the 808 by 634 window: x = 136 + (808 − 624) / 2 = 228 and y = (634 − 448) / 2 =
            // 93.
            FontPanel.Size = new Size(488, 448);
            x = MainMenu_Panel.Right + (Width - (MainMenu_Panel.Right + FontPanel.Width)) / 2;
            y = (Height - FontPanel.Height) / 2;
            FontPanel.Location = new System.Drawing.Point(x, y);

            // OrderPanel and BumpBoxPanel share ReDirPanel's 400 by 400 size, so all three land on
            // the same spot, 272, 117 in the framed window.
            OrderPanel.Size = new Size(400, 400);
            x = MainMenu_Panel.Right + (Width - (MainMenu_Panel.Right + OrderPanel.Width)) / 2;
            y = (Height - OrderPanel.Height) / 2;
            OrderPanel.Location = new System.Drawing.Point(x, y);

            BumpBoxPanel.Size = new Size(400, 400);
            x = MainMenu_Panel.Right + (Width - (MainMenu_Panel.Right + BumpBoxPanel.Width)) / 2;
            y = (Height - BumpBoxPanel.Height) / 2;
            BumpBoxPanel.Location = new System.Drawing.Point(x, y);

            // In the 808 by 634 window: x = 136 + (808 − 696) / 2 = 192 and y = (634 − 500) / 2 =
            // 67.
            OptionPanel.Size = new Size(560, 500);
            x = MainMenu_Panel.Right + (Width - (MainMenu_Panel.Right + OptionPanel.Width)) / 2;
            y = (Height - OptionPanel.Height) / 2;
            // The extra 20 moves OptionPanel down from 67 to 87, so it spans 87 to 587 in the
            // framed window. In a borderless form the same 20-pixel shift applies to whatever
            // MainForm's height gives.
            OptionPanel.Location = new System.Drawing.Point(x, y + 20);

            // Same size as ReDirPanel, so in the framed window Panel8 also lands at 272, 117.
            Panel8.Size = new Size(400, 400);
            x = MainMenu_Panel.Right + (Width - (MainMenu_Panel.Right + Panel8.Width)) / 2;
            y = (Height - Panel8.Height) / 2;
            Panel8.Location = new System.Drawing.Point(x, y);

            // Leaves the form hidden at the end of construction. Nothing in this constructor shows
            // it.
            this.Visible = false;

            // These three calls come last, after every control has been built, parented, sized and
            // placed, so any control they read or change already exists in its final position.
            DashBoardForm_SetPanelVisibleStatus();
            ReDirPanel_SetLocalReDirFromReDirTable();
            Dash_LimitFunctionByVersion();   
        }
    }
}
