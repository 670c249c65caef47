/*
 * Sets up the main display window and keeps its drawing and input resources in step with the
 * active mode. InitializeComponent lays out timers, debug controls and a hidden ten-button command
 * panel. The constructor then opens the optional serial link, subscribes to CVM.SuperRx receive
 * events, builds the off-screen bitmap and fonts, and switches to the default mode. Load positions
 * the window, and Resize rebuilds the bitmap whenever the client size changes. Closing stops every
 * timer before freeing the bitmap, closes the child forms and the serial port, and ends the
 * application.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace TORNEREL
{
    public partial class MainForm2 : System.Windows.Forms.Form
    {
        private const bool MATCHING = true;
        private const bool NON_MATCHING = false;

        /// <summary>
        /// Its Enabled property is never set, so unlike the other timers it starts stopped; once
        /// enabled it ticks every 350 ms.
        /// </summary>
        private System.Windows.Forms.Timer RXEventTimer;
        private System.Windows.Forms.Timer ElapsedTimer;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox textBox1;

        private DashBoardForm m_DashBoard = null;
        private BBForm1 m_BB = null;
        private DebugForm m_Debug = null;

        /// <summary>
        /// ScreenSaverTimer ticks every 1 s, ResetTimer every 45 s and FocusTimer every 250 ms, and
        /// all three start running as soon as the form is built.
        /// </summary>
        private System.Windows.Forms.Timer ScreenSaverTimer;
        private System.Windows.Forms.Timer ResetTimer;
        private System.Windows.Forms.Timer FocusTimer;
        /// <summary>
        /// Off-screen buffer the size of the client area; m_Graphics draws into it, and Resize
        /// disposes and recreates the two together so the Graphics never outlives its Bitmap.
        /// </summary>
        private System.Drawing.Bitmap m_Bitmap;
        private System.Drawing.Graphics m_Graphics;
        private System.Drawing.Font m_ItemFont;
        private System.Drawing.Font m_MessageFont;
        private System.ComponentModel.IContainer components = null;
        private Process m_pMovie = null;
        private ClassQCard m_QCard;
        /// <summary>
        /// Built once in the constructor, pointing at MainForm2_RxEvent, so the same delegate
        /// instance is reused.
        /// </summary>
        private System.EventHandler MainForm2_RxEventHandler;
        private bool m_bIsNetworkConnected;
        private bool m_bFlash = true;
        private System.Drawing.Point Coordinates;
        /// <summary>
        /// Only the designer container is released here; the bitmap and its Graphics are disposed
        /// in MainForm2_Closing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out an 800x600 client area with a 40 px command panel at y=555, hidden at start;
        /// its buttons are spaced 79 px apart from x=8, so button 2 sits at 8+79=87 and button 10
        /// at 719.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
            this.RXEventTimer = new System.Windows.Forms.Timer();
            this.ElapsedTimer = new System.Windows.Forms.Timer();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.ScreenSaverTimer = new System.Windows.Forms.Timer();
            this.ResetTimer = new System.Windows.Forms.Timer();
            this.FocusTimer = new System.Windows.Forms.Timer();
            this.commandPanel = new ClassTransparentRoundedPanel();
            this.button_CommandPanel10 = new ClassTransparentRoundedControl();
            this.button_CommandPanel9 = new ClassTransparentRoundedControl();
            this.button_CommandPanel8 = new ClassTransparentRoundedControl();
            this.button_CommandPanel7 = new ClassTransparentRoundedControl();
            this.button_CommandPanel6 = new ClassTransparentRoundedControl();
            this.button_CommandPanel5 = new ClassTransparentRoundedControl();
            this.button_CommandPanel4 = new ClassTransparentRoundedControl();
            this.button_CommandPanel3 = new ClassTransparentRoundedControl();
            this.button_CommandPanel2 = new ClassTransparentRoundedControl();
            this.button_CommandPanel1 = new ClassTransparentRoundedControl();
            this.NetworkDetectionTimer = new System.Windows.Forms.Timer();
            this.commandPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // RXEventTimer
            //
            this.RXEventTimer.Interval = 350;
            this.RXEventTimer.Tick += new System.EventHandler(this.RXEventTimer_Tick);
            //
            // ElapsedTimer
            //
            this.ElapsedTimer.Enabled = true;
            this.ElapsedTimer.Interval = 500;
            this.ElapsedTimer.Tick += new System.EventHandler(this.ElapsedTimer_Tick);
            //
            // button1
            //
            this.button1.Location = new System.Drawing.Point(695, 47);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 56);
            this.button1.TabIndex = 0;
            this.button1.TabStop = false;
            this.button1.Text = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //
            // button2
            //
            this.button2.Location = new System.Drawing.Point(695, 109);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(88, 56);
            this.button2.TabIndex = 1;
            this.button2.TabStop = false;
            this.button2.Text = "button2";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            //
            // button3
            //
            this.button3.Location = new System.Drawing.Point(695, 171);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(88, 56);
            this.button3.TabIndex = 2;
            this.button3.TabStop = false;
            this.button3.Text = "button3";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            //
            // textBox1
            //
            this.textBox1.Location = new System.Drawing.Point(551, 15);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(232, 23);
            this.textBox1.TabIndex = 3;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "textBox1";
            //
            // ScreenSaverTimer
            //
            this.ScreenSaverTimer.Enabled = true;
            this.ScreenSaverTimer.Interval = 1000;
            this.ScreenSaverTimer.Tick += new System.EventHandler(this.ScreenSaverTimer_Tick);
            //
            // ResetTimer
            //
            this.ResetTimer.Enabled = true;
            this.ResetTimer.Interval = 45000;
            this.ResetTimer.Tick += new System.EventHandler(this.ResetTimer_Tick);
            //
            // FocusTimer
            //
            this.FocusTimer.Enabled = true;
            this.FocusTimer.Interval = 250;
            this.FocusTimer.Tick += new System.EventHandler(this.FocusTimer_Tick);
            //
            // commandPanel
            //
            this.commandPanel.BackColor = System.Drawing.Color.Gray;
            this.commandPanel.BackColor2 = System.Drawing.Color.Black;
            this.commandPanel.BorderColor = System.Drawing.Color.White;
            this.commandPanel.Controls.Add(this.button_CommandPanel10);
            this.commandPanel.Controls.Add(this.button_CommandPanel9);
            this.commandPanel.Controls.Add(this.button_CommandPanel8);
            this.commandPanel.Controls.Add(this.button_CommandPanel7);
            this.commandPanel.Controls.Add(this.button_CommandPanel6);
            this.commandPanel.Controls.Add(this.button_CommandPanel5);
            this.commandPanel.Controls.Add(this.button_CommandPanel4);
            this.commandPanel.Controls.Add(this.button_CommandPanel3);
            this.commandPanel.Controls.Add(this.button_CommandPanel2);
            this.commandPanel.Controls.Add(this.button_CommandPanel1);
            this.commandPanel.Location = new System.Drawing.Point(0, 555);
            this.commandPanel.Name = "commandPanel";
            this.commandPanel.Radius = 10;
            this.commandPanel.Size = new System.Drawing.Size(800, 40);
            this.commandPanel.UseGradientFill = true;
            this.commandPanel.Visible = false;
            //
            // button_CommandPanel10
            //
            this.button_CommandPanel10.BackColor = System.Drawing.Color.Gray;
            this.button_CommandPanel10.BackColor2 = System.Drawing.Color.Black;
            this.button_CommandPanel10.BorderColor = System.Drawing.Color.White;
            this.button_CommandPanel10.ForeColor = System.Drawing.Color.White;
            this.button_CommandPanel10.ForeColor2 = System.Drawing.Color.White;
            this.button_CommandPanel10.Location = new System.Drawing.Point(719, 3);
            this.button_CommandPanel10.Name = "button_CommandPanel10";
            this.button_CommandPanel10.PushedColor = System.Drawing.Color.Black;
            this.button_CommandPanel10.PushedColor2 = System.Drawing.Color.Gray;
            this.button_CommandPanel10.Radius = 5;
            this.button_CommandPanel10.Size = new System.Drawing.Size(74, 34);
            this.button_CommandPanel10.TabIndex = 9;
            this.button_CommandPanel10.Text = "Button10";
            this.button_CommandPanel10.Text2 = "10";
            this.button_CommandPanel10.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.button_CommandPanel10.UseGradientFill = true;
            this.button_CommandPanel10.Click += new System.EventHandler(this.button_CommandPanel10_Click);
            //
            // button_CommandPanel9
            //
            this.button_CommandPanel9.BackColor = System.Drawing.Color.Gray;
            this.button_CommandPanel9.BackColor2 = System.Drawing.Color.Black;
            this.button_CommandPanel9.BorderColor = System.Drawing.Color.White;
            this.button_CommandPanel9.ForeColor = System.Drawing.Color.White;
            this.button_CommandPanel9.ForeColor2 = System.Drawing.Color.White;
            this.button_CommandPanel9.Location = new System.Drawing.Point(640, 3);
            this.button_CommandPanel9.Name = "button_CommandPanel9";
            this.button_CommandPanel9.PushedColor = System.Drawing.Color.Black;
            this.button_CommandPanel9.PushedColor2 = System.Drawing.Color.Gray;
            this.button_CommandPanel9.Radius = 5;
            this.button_CommandPanel9.Size = new System.Drawing.Size(73, 34);
            this.button_CommandPanel9.TabIndex = 8;
            this.button_CommandPanel9.Text = "Button9";
            this.button_CommandPanel9.Text2 = "9";
            this.button_CommandPanel9.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.button_CommandPanel9.UseGradientFill = true;
            this.button_CommandPanel9.Click += new System.EventHandler(this.button_CommandPanel9_Click);
            //
            // button_CommandPanel8
            //
            this.button_CommandPanel8.BackColor = System.Drawing.Color.Gray;
            this.button_CommandPanel8.BackColor2 = System.Drawing.Color.Black;
            this.button_CommandPanel8.BorderColor = System.Drawing.Color.White;
            this.button_CommandPanel8.ForeColor = System.Drawing.Color.White;
            this.button_CommandPanel8.ForeColor2 = System.Drawing.Color.White;
            this.button_CommandPanel8.Location = new System.Drawing.Point(561, 3);
            this.button_CommandPanel8.Name = "button_CommandPanel8";
            this.button_CommandPanel8.PushedColor = System.Drawing.Color.Black;
            this.button_CommandPanel8.PushedColor2 = System.Drawing.Color.Gray;
            this.button_CommandPanel8.Radius = 5;
            this.button_CommandPanel8.Size = new System.Drawing.Size(73, 34);
            this.button_CommandPanel8.TabIndex = 7;
            this.button_CommandPanel8.Text = "Button8";
            this.button_CommandPanel8.Text2 = "8";
            this.button_CommandPanel8.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.button_CommandPanel8.UseGradientFill = true;
            this.button_CommandPanel8.Click += new System.EventHandler(this.button_CommandPanel8_Click);
            //
            // button_CommandPanel7
            //
            this.button_CommandPanel7.BackColor = System.Drawing.Color.Gray;
            this.button_CommandPanel7.BackColor2 = System.Drawing.Color.Black;
            this.button_CommandPanel7.BorderColor = System.Drawing.Color.White;
            this.button_CommandPanel7.ForeColor = System.Drawing.Color.White;
            this.button_CommandPanel7.ForeColor2 = System.Drawing.Color.White;
            this.button_CommandPanel7.Location = new System.Drawing.Point(482, 3);
            this.button_CommandPanel7.Name = "button_CommandPanel7";
            this.button_CommandPanel7.PushedColor = System.Drawing.Color.Black;
            this.button_CommandPanel7.PushedColor2 = System.Drawing.Color.Gray;
            this.button_CommandPanel7.Radius = 5;
            this.button_CommandPanel7.Size = new System.Drawing.Size(73, 34);
            this.button_CommandPanel7.TabIndex = 6;
            this.button_CommandPanel7.Text = "Button7";
            this.button_CommandPanel7.Text2 = "7";
            this.button_CommandPanel7.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.button_CommandPanel7.UseGradientFill = true;
            this.button_CommandPanel7.Click += new System.EventHandler(this.button_CommandPanel7_Click);
            //
            // button_CommandPanel6
            //
            this.button_CommandPanel6.BackColor = System.Drawing.Color.Gray;
            this.button_CommandPanel6.BackColor2 = System.Drawing.Color.Black;
            this.button_CommandPanel6.BorderColor = System.Drawing.Color.White;
            this.button_CommandPanel6.ForeColor = System.Drawing.Color.White;
            this.button_CommandPanel6.ForeColor2 = System.Drawing.Color.White;
            this.button_CommandPanel6.Location = new System.Drawing.Point(403, 3);
            this.button_CommandPanel6.Name = "button_CommandPanel6";
            this.button_CommandPanel6.PushedColor = System.Drawing.Color.Black;
            this.button_CommandPanel6.PushedColor2 = System.Drawing.Color.Gray;
            this.button_CommandPanel6.Radius = 5;
            this.button_CommandPanel6.Size = new System.Drawing.Size(73, 34);
            this.button_CommandPanel6.TabIndex = 5;
            this.button_CommandPanel6.Text = "Button6";
            this.button_CommandPanel6.Text2 = "6";
            this.button_CommandPanel6.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.button_CommandPanel6.UseGradientFill = true;
            this.button_CommandPanel6.Click += new System.EventHandler(this.button_CommandPanel6_Click);
            //
            // button_CommandPanel5
            //
            this.button_CommandPanel5.BackColor = System.Drawing.Color.Gray;
            this.button_CommandPanel5.BackColor2 = System.Drawing.Color.Black;
            this.button_CommandPanel5.BorderColor = System.Drawing.Color.White;
            this.button_CommandPanel5.ForeColor = System.Drawing.Color.White;
            this.button_CommandPanel5.ForeColor2 = System.Drawing.Color.White;
            this.button_CommandPanel5.Location = new System.Drawing.Point(324, 3);
            this.button_CommandPanel5.Name = "button_CommandPanel5";
            this.button_CommandPanel5.PushedColor = System.Drawing.Color.Black;
            this.button_CommandPanel5.PushedColor2 = System.Drawing.Color.Gray;
            this.button_CommandPanel5.Radius = 5;
            this.button_CommandPanel5.Size = new System.Drawing.Size(73, 34);
            this.button_CommandPanel5.TabIndex = 4;
            this.button_CommandPanel5.Text = "Button5";
            this.button_CommandPanel5.Text2 = "5";
            this.button_CommandPanel5.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.button_CommandPanel5.UseGradientFill = true;
            this.button_CommandPanel5.Click += new System.EventHandler(this.button_CommandPanel5_Click);
            //
            // button_CommandPanel4
            //
            this.button_CommandPanel4.BackColor = System.Drawing.Color.Gray;
            this.button_CommandPanel4.BackColor2 = System.Drawing.Color.Black;
            this.button_CommandPanel4.BorderColor = System.Drawing.Color.White;
            this.button_CommandPanel4.ForeColor = System.Drawing.Color.White;
            this.button_CommandPanel4.ForeColor2 = System.Drawing.Color.White;
            this.button_CommandPanel4.Location = new System.Drawing.Point(245, 3);
            this.button_CommandPanel4.Name = "button_CommandPanel4";
            this.button_CommandPanel4.PushedColor = System.Drawing.Color.Black;
            this.button_CommandPanel4.PushedColor2 = System.Drawing.Color.Gray;
            this.button_CommandPanel4.Radius = 5;
            this.button_CommandPanel4.Size = new System.Drawing.Size(73, 34);
            this.button_CommandPanel4.TabIndex = 3;
            this.button_CommandPanel4.Text = "Button4";
            this.button_CommandPanel4.Text2 = "4";
            this.button_CommandPanel4.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.button_CommandPanel4.UseGradientFill = true;
            this.button_CommandPanel4.Click += new System.EventHandler(this.button_CommandPanel4_Click);
            //
            // button_CommandPanel3
            //
            this.button_CommandPanel3.BackColor = System.Drawing.Color.Gray;
            this.button_CommandPanel3.BackColor2 = System.Drawing.Color.Black;
            this.button_CommandPanel3.BorderColor = System.Drawing.Color.White;
            this.button_CommandPanel3.ForeColor = System.Drawing.Color.White;
            this.button_CommandPanel3.ForeColor2 = System.Drawing.Color.White;
            this.button_CommandPanel3.Location = new System.Drawing.Point(166, 3);
            this.button_CommandPanel3.Name = "button_CommandPanel3";
            this.button_CommandPanel3.PushedColor = System.Drawing.Color.Black;
            this.button_CommandPanel3.PushedColor2 = System.Drawing.Color.Gray;
            this.button_CommandPanel3.Radius = 5;
            this.button_CommandPanel3.Size = new System.Drawing.Size(73, 34);
            this.button_CommandPanel3.TabIndex = 2;
            this.button_CommandPanel3.Text = "Button3";
            this.button_CommandPanel3.Text2 = "3";
            this.button_CommandPanel3.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.button_CommandPanel3.UseGradientFill = true;
            this.button_CommandPanel3.Click += new System.EventHandler(this.button_CommandPanel3_Click);
            //
            // button_CommandPanel2
            //
            this.button_CommandPanel2.BackColor = System.Drawing.Color.Gray;
            this.button_CommandPanel2.BackColor2 = System.Drawing.Color.Black;
            this.button_CommandPanel2.BorderColor = System.Drawing.Color.White;
            this.button_CommandPanel2.ForeColor = System.Drawing.Color.White;
            this.button_CommandPanel2.ForeColor2 = System.Drawing.Color.White;
            this.button_CommandPanel2.Location = new System.Drawing.Point(87, 3);
            this.button_CommandPanel2.Name = "button_CommandPanel2";
            this.button_CommandPanel2.PushedColor = System.Drawing.Color.Black;
            this.button_CommandPanel2.PushedColor2 = System.Drawing.Color.Gray;
            this.button_CommandPanel2.Radius = 5;
            this.button_CommandPanel2.Size = new System.Drawing.Size(73, 34);
            this.button_CommandPanel2.TabIndex = 1;
            this.button_CommandPanel2.Text = "Button2";
            this.button_CommandPanel2.Text2 = "2";
            this.button_CommandPanel2.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.button_CommandPanel2.UseGradientFill = true;
            this.button_CommandPanel2.Click += new System.EventHandler(this.button_CommandPanel2_Click);
            //
            // button_CommandPanel1
            //
            this.button_CommandPanel1.BackColor = System.Drawing.Color.Gray;
            this.button_CommandPanel1.BackColor2 = System.Drawing.Color.Black;
            this.button_CommandPanel1.BorderColor = System.Drawing.Color.White;
            this.button_CommandPanel1.ForeColor = System.Drawing.Color.White;
            this.button_CommandPanel1.ForeColor2 = System.Drawing.Color.White;
            this.button_CommandPanel1.Location = new System.Drawing.Point(8, 3);
            this.button_CommandPanel1.Name = "button_CommandPanel1";
            this.button_CommandPanel1.PushedColor = System.Drawing.Color.Black;
            this.button_CommandPanel1.PushedColor2 = System.Drawing.Color.Gray;
            this.button_CommandPanel1.Radius = 5;
            this.button_CommandPanel1.Size = new System.Drawing.Size(73, 34);
            this.button_CommandPanel1.TabIndex = 0;
            this.button_CommandPanel1.Text = "Button1";
            this.button_CommandPanel1.Text2 = "1";
            this.button_CommandPanel1.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.button_CommandPanel1.UseGradientFill = true;
            this.button_CommandPanel1.Click += new System.EventHandler(this.button_CommandPanel1_Click);
            //
            // NetworkDetectionTimer
            //
            this.NetworkDetectionTimer.Enabled = true;
            this.NetworkDetectionTimer.Interval = 1000;
            this.NetworkDetectionTimer.Tick += new System.EventHandler(this.NetworkDetectionTimer_Tick);
            //
            // MainForm2
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.ControlBox = false;
            this.Controls.Add(this.commandPanel);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MainForm2";
            this.Text = "Kitchen Display System";
            this.Deactivate += new System.EventHandler(this.MainForm2_Deactivate);
            this.Load += new System.EventHandler(this.MainForm2_Load);
            this.LostFocus += new System.EventHandler(this.MainForm2_LostFocus);
            this.DoubleClick += new System.EventHandler(this.MainForm2_DoubleClick);
            this.Activated += new System.EventHandler(this.MainForm2_Activated);
            this.GotFocus += new System.EventHandler(this.MainForm2_GotFocus);
            this.Click += new System.EventHandler(this.MainForm2_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm2_MouseDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm2_Closing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm2_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm2_KeyUp);
            this.Resize += new System.EventHandler(this.MainForm2_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm2_KeyDown);
            this.commandPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

            //*******************************************************
            //
            //                ONE MODE TEMPLATE TO BIND THEM ALL
            //
            #region Templates
            public ModeTemplate CurrentMode = null;
            /// <summary>
            /// Of these templates, the constructor creates only ModeScreenSaver.
            /// </summary>
            private ModeX1Template ModeX1;
            private ModeX2Template ModeX2;
            private ModeSplitTemplate ModeSplit;
            private ModeSummaryTemplate ModeSummary;
            private ModeNotificationTemplate ModeNotification;
            private ModeProductionTemplate ModeProduction;
            private ModeScreenSaverTemplate ModeScreenSaver;
            private ModeOCSTemplate ModeOCS;

            /// <summary>
            /// Enabled at construction and ticks once a second.
            /// </summary>
            private System.Windows.Forms.Timer NetworkDetectionTimer;
            #endregion
        /// <summary>
        /// Resize reads this panel's visibility when it sets the minimum window height.
        /// </summary>
        private ClassTransparentRoundedPanel commandPanel;
        private ClassTransparentRoundedControl button_CommandPanel1;
        private ClassTransparentRoundedControl button_CommandPanel8;
        private ClassTransparentRoundedControl button_CommandPanel7;
        private ClassTransparentRoundedControl button_CommandPanel6;
        private ClassTransparentRoundedControl button_CommandPanel5;
        private ClassTransparentRoundedControl button_CommandPanel4;
        private ClassTransparentRoundedControl button_CommandPanel3;
        private ClassTransparentRoundedControl button_CommandPanel2;
        private ClassTransparentRoundedControl button_CommandPanel10;
        private ClassTransparentRoundedControl button_CommandPanel9;
        //*******************************************************\

        public MainForm2()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The form starts out treating the network as connected.
            m_bIsNetworkConnected = true;

            // The serial port is opened or reopened only when the POS type is TELBEVEX_Serial;
            // otherwise m_SerialPort stays null.
            StartTELBEVEXSerialPort();
       
            m_Touch_LastItemSelected = new indexEntryStruct();
            // -1 is stored so that no real order position is recorded yet.
            m_Touch_LastItemSelected.OrderPos = -1;

            m_BumpNumberPanel = new BumpByNumberPanel();
            this.Controls.Add(m_BumpNumberPanel);
  
            m_QCard = new ClassQCard();
            SpanInfo = new ClassSpan();
            BackColor = CVM.Options.Color_Form_Background;

            // Uses the client size InitializeComponent set, 800x600, so the buffer exists before
            // any Resize or draw.
            m_Bitmap = new Bitmap(ClientSize.Width, ClientSize.Height);
            m_Graphics = Graphics.FromImage(m_Bitmap);

            MainForm2_RxEventHandler = new System.EventHandler(this.MainForm2_RxEvent);
            // Receive events reach the form through MainForm2_RxEventInvoker rather than directly.
            CVM.SuperRx.RXEvent += new superRx.RXHandler(this.MainForm2_RxEventInvoker);
            
            m_ItemFont = new System.Drawing.Font(CVM.Options.FontName, (float)CVM.Options.FontSizeForItems, CVM.Options.FontStyle);
            m_MessageFont = new System.Drawing.Font(CVM.Options.FontName, (float)CVM.Options.FontSizeForStatusBox, CVM.Options.FontStyle);

            ModeScreenSaver = new ModeScreenSaverTemplate();
            m_DashBoard = new DashBoardForm(this);

            // Runs after the screen-saver template and dashboard are built, so both already exist
            // when the first mode is chosen.
            Function_SwitchTo(CVM.Options.DefaultScreenMode);

            m_timeOfLastActivity = DateTime.Now;
            m_bEODTriggered = false;

            // The debug buttons and text box are shown only while a debugger is attached.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                button1.Visible = true;
                button2.Visible = true;
                button3.Visible = true;
                textBox1.Visible = true;
            }
            else
            {
                button1.Visible = false;
                button2.Visible = false;
                button3.Visible = false;
                textBox1.Visible = false;
            }
        }

        private void MainForm2_Load(object sender, EventArgs e)
        {
            // On WinCE, and outside demo mode, the window is placed at the screen bounds origin;
            // in demo mode it is centred, e.g. bounds X=0, Width=1024 and form width 800 give
            // Left=112.
            if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                Left = CVM.CVMScreenBounds.X;
                Top = CVM.CVMScreenBounds.Y;
            }
            else
            {
               if (CVM.DemoMode)
               {
                   Left = CVM.CVMScreenBounds.X + (CVM.CVMScreenBounds.Width - this.Width) / 2;
                   Top = CVM.CVMScreenBounds.Y + (CVM.CVMScreenBounds.Height - this.Height) / 2;
                   if (Custom.Custom_RegressionTestVersion)
                   {
                       this.Text = "Kitchen Display System - REGRESSION TEST VERSION, DO NOT DISTRIBUTE";
                   }
                }
                else
                {
                   Left = CVM.CVMScreenBounds.X;
                   Top = CVM.CVMScreenBounds.Y;
                }
            }

            RefreshAll();
        }
        #region Window Scaling

        /// <summary>
        /// temporary function used to scale Rectangle
        /// </summary>
        public void ScaleRectangle(ref Rectangle myRect, int nScreenWidth, int nScreenHeight)
        {
            // Maps 800x600 design coordinates to the given screen size, multiplying before
            // dividing so integer division loses less; X=400 on a 1024-wide screen becomes
            // 1024*400/800=512.
            myRect.X = nScreenWidth * myRect.X / 800;
            myRect.Y = nScreenHeight * myRect.Y / 600;
            myRect.Width = nScreenWidth * myRect.Width / 800;
            myRect.Height = nScreenHeight * myRect.Height / 600;
        }


        /// <summary>
        /// Does nothing until a mode is active, and skips the size work while the client rectangle
        /// is empty, e.g. while minimized.
        /// </summary>
        public void MainForm2_Resize(object sender, System.EventArgs e)
        {
            if (CurrentMode != null)
            {
                if (ClientRectangle != new Rectangle(0, 0, 0, 0))
                {
                    int w = ClientSize.Width;
                    int h = ClientSize.Height;
                    if (h < 100)
                    {
                        h = 100;
                    }

                    // With the designer panel height of 40 this floor is 90, below the 100 floor
                    // above, so it only takes effect when the panel is taller than 50.
                    if (commandPanel.IsVisible)
                    {
                        if (h < commandPanel.Height + 50)
                        {
                            h = commandPanel.Height + 50;
                        }
                    }
                    if (ClientSize.Height != h)
                    {
                        // Setting ClientSize raises Resize again; the second pass finds the height
                        // already clamped and does not change it.
                        ClientSize = new Size(w, h);
                    }

                    // The buffer is rebuilt only on a real size change, and the order matters: the
                    // new bitmap exists before RefreshAll, the mode re-lays itself out, and only
                    // then is the screen drawn.
                    if ((ClientSize.Width != m_Bitmap.Width) || (ClientSize.Height != m_Bitmap.Height))
                    {
                        m_Bitmap.Dispose();
                        m_Graphics.Dispose();
                        m_Bitmap = new Bitmap(ClientSize.Width, ClientSize.Height);
                        m_Graphics = Graphics.FromImage(m_Bitmap);
                        RefreshAll();
                        CurrentMode.ReSize();
                        CurrentMode.DrawScreen(this);
                    }
                }

                // Any resize of an active mode counts as user activity, even when the size did not
                // change.
                m_timeOfLastActivity = DateTime.Now;
                if (CVM.CVMMainForm.m_BumpNumberPanel != null)
                {
                    if (CVM.CVMMainForm.m_BumpNumberPanel.Visible)
                    {
                        CVM.CVMMainForm.m_BumpNumberPanel.SetLocationAndSize();
                    }
                }
            }
        }

        #endregion

        private void MainForm2_Closing(object sender, CancelEventArgs e)
        {
            // Removes this display's network address from DetectCVMs before shutting down.
            CVM.DetectCVMs.Remove(CVM.Options.NetworkIP);

            // The timers are stopped before the bitmap is disposed, so no later tick can run
            // against the freed buffer.
            RXEventTimer.Enabled = false;
            ElapsedTimer.Enabled = false;
            ScreenSaverTimer.Enabled = false;
            ResetTimer.Enabled = false;
            FocusTimer.Enabled = false;
            m_Bitmap.Dispose();
            m_Graphics.Dispose();

            if (m_BB != null)
            {
                m_BB.Close();
            }

            if (m_Debug != null)
            {
                m_Debug.Close();
            }

            // Errors from closing the dashboard are swallowed so that shutdown still reaches the
            // serial port and Application.Exit.
            try
            {
                if (m_DashBoard != null)
                {
                    m_DashBoard.Close();
                    m_DashBoard.Dispose();
                    m_DashBoard = null;
                }
            }
            catch
            {
            }

            try
            {
                if (m_SerialPort != null)
                {
                    // Unhooks the handler before closing so no data callback reaches a closing
                    // form.
                    m_SerialPort.DataReceived -= new dataReceived(m_SerialPort_DataReceived);
                    m_SerialPort.Close();
                }
            }
            catch{}

            Application.Exit();
        }

        /// <summary>
        /// Decides whether to close and/or open the port: no port yet opens a new one; a different
        /// configured number, e.g. COM3 open with option 5, closes COM3 and opens COM5; the same
        /// number leaves it alone; a configured number of 0 closes an existing port and opens
        /// nothing.
        /// </summary>
        public void StartTELBEVEXSerialPort()
        {
            if ((CVM.PosType == posType.TELBEVEX_Serial))
            {
                bool shouldICloseMe = false;
                bool shouldIStartMe = false;

                if (m_SerialPort == null)
                {
                    shouldICloseMe = false;
                    shouldIStartMe = true;
                }
                else
                {
                    if (m_SerialPort.PortName != "COM" + CVM.Options.TELBEVEX_ComPort.ToString())
                    {
                        shouldICloseMe = true;
                        shouldIStartMe = true;
                    }
                    else
                    {
                        shouldICloseMe = false;
                        shouldIStartMe = false;
                    }
                    if (CVM.Options.TELBEVEX_ComPort == 0)
                    {
                        shouldICloseMe = true;
                        shouldIStartMe = false;
                    }
                }
                if (shouldICloseMe)
                {
                    try
                    {
                        m_SerialPort.DataReceived -= new dataReceived(m_SerialPort_DataReceived);
                        m_SerialPort.Close();
                    }
                    catch { }
                }
                if (shouldIStartMe)
                {
                    try
                    {
                        m_SerialPort = new ClassSerialPort();
                        m_SerialPort.PortName = "COM" + CVM.Options.TELBEVEX_ComPort.ToString();
                        // Two-character start and end frame markers handed to the serial port.
                        m_SerialPort.STX = "\x10" + "\x002";
                        m_SerialPort.ETX = "\x10" + "\x003";
                        m_SerialPort.DataReceived += new dataReceived(m_SerialPort_DataReceived);
                        bool bIsOpen = m_SerialPort.Open();
                        // A failed open is caught just below, so m_SerialPort stays assigned to an
                        // unopened port and no error reaches the caller.
                        if (!bIsOpen) throw new Exception("Unable to open " + m_SerialPort.PortName);
                    }
                    catch (Exception ex)
                    {
                        string errMsg = ex.ToString();
                    }

                }
            }
        }

        /// <summary>
        /// The reference changes whenever Resize rebuilds the buffer, so callers should fetch it
        /// again after a resize rather than keep it.
        /// </summary>
        public Bitmap MainFormBitmap
        {
            get
            { return m_Bitmap; }
        }

        private ClassSpan SpanInfo;

        public ClassSpan MySpan
        {
            get
            {
                return (SpanInfo);
            }
        }

        public ModeTemplate Mode
        {
            get
            {
                return (CurrentMode);
            }
        }

        //
        //***************************************************************************
        // touch screen handling:
        //

        private DateTime m_timeOfLastActivity;
        /// <summary>
        /// Cleared to false in the constructor.
        /// </summary>
        private bool m_bEODTriggered;
        private BumpByNumberPanel m_BumpNumberPanel;
        private indexEntryStruct m_Touch_LastItemSelected;
        /// <summary>
        /// Null until StartTELBEVEXSerialPort creates it, which happens only for the TELBEVEX
        /// serial POS type.
        /// </summary>
        public ClassSerialPort m_SerialPort;
        //***************************************************************************
    }
}
