/*
 * Builds a panel of forty rounded buttons, held in slots 1-40 of a 41-entry array with slot 0
 * unused, and turns clicks and function keys on them into one-character codes raised through the
 * BBKeypushed event. The constructor creates and styles every button once in SetButtonDefinitions.
 * SetBBLayout then places, captions, shows and hides the buttons to match CVM.Options.BBType, the
 * overlay option and the screen mode, and resizes the panel and its parent; Refresh runs that
 * layout again. Clicks pass through BB_Click, which maps a button's slot to a code, and function
 * keys pass through BB_KeyDown and BB_KeyPress. The panel paints itself as a flat fill of its
 * BackColor through an off-screen bitmap.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;

namespace TORNEREL
{
    /// <summary>
    /// Owns every button as a child control. Callers see it only through BBKeypushed, whose sender
    /// argument is this panel, not the button that was pressed.
    /// </summary>
    public class PanelBumpBox1 : Panel
    {
        /// <summary>
        /// Handler signature for BBKeypushed: the first argument is the panel, and the second
        /// carries a character code chosen by BB_Click or BB_KeyDown, or the character typed.
        /// </summary>
        public delegate void BBKeypushHandler(object panelbumpbox, KeyPressEventArgs bbe);

        /// <summary>
        /// Backing multicast delegate for BBKeypushed. It is null while no handler is attached,
        /// which BB_KeyPress and BB_Click both check before they invoke it.
        /// </summary>
        private BBKeypushHandler bbKeypushHandler;

        /// <summary>
        /// Slots run from 1 to 40. Entry 0 is never created, so every loop starts at 1 and
        /// BB.Length (41) is the exclusive upper bound. BB_Click maps slot numbers to codes, so
        /// moving a button to another slot changes the code it sends.
        /// </summary>
        private RoundedControl1[] BB = new RoundedControl1[41];

        /// <summary>
        /// Each color pair gives a button's normal and pushed fill. The two members of every pair
        /// here hold the same value.
        /// </summary>
        private Color BBColorBlue       = Color.FromArgb(74, 113, 156);
        private Color BBColorBluePushed = Color.FromArgb(74, 113, 156);

        /// <summary>
        /// Fill for slots 21-26.
        /// </summary>
        private Color BBColorYellow = Color.FromArgb(217, 165, 3);
        private Color BBColorYellowPushed = Color.FromArgb(217, 165, 3);

        /// <summary>
        /// Fill for slots 27-30, and for 27-30 again under KRS_10x2.
        /// </summary>
        private Color BBColorBrown = Color.FromArgb(126, 116, 104);
        private Color BBColorBrownPushed = Color.FromArgb(126, 116, 104);

        /// <summary>
        /// Used only for slot 27, set in SetButtonDefinitions.
        /// </summary>
        private Color BBColorTan = Color.FromArgb(164, 157, 147);
        private Color BBColorTanPushed = Color.FromArgb(164, 157, 147);

        /// <summary>
        /// Fill for slots 39 and 40, and for slot 26 under KRS_10x2.
        /// </summary>
        private Color BBColorRed = Color.Red;
        private Color BBColorRedPushed = Color.Red;


        private Color bordercolor = Color.White;
        public Color BorderColor
        {
            get { return bordercolor; }
            set { bordercolor = value; }
        }

        /// <summary>
        /// Both steps read CVM.Options and CVM.CVMMainForm, so those must be set up before a panel
        /// is created. Parent is still null at this point, so the parent resize at the end of
        /// SetBBLayout is skipped; a later Refresh applies it once the panel sits in a container.
        /// </summary>
        public PanelBumpBox1()
        {
            SetButtonDefinitions();
            // Lays out the buttons for whatever mode the main form shows when the panel is built.
            SetBBLayout(CVM.CVMMainForm.CurrentMode.ID);
        }

        /// <summary>
        /// Runs once, from the constructor. It creates slots 1-40, wires their events, adds them to
        /// Controls and applies the fixed colors and fonts for each group. SetBBLayout later
        /// overwrites the captions of slots 21-40 and some colors under KRS_10x2, but it never
        /// recreates buttons.
        /// </summary>
        private void SetButtonDefinitions()
        {
            //Set Sizes of all BB Controls
            for (int i = 1; i < BB.Length; i++)
            {
                BB[i] = new RoundedControl1();
                // 50x45 buttons on the layout's 60-px column pitch and 55-px row pitch leave a
                // 10-px gap between neighbours.
                BB[i].Size = new Size(50, 45);
                // White text by default. Under KRS_10x2, 27-30 turn black, and under its Default
                // overlay so do 21-25.
                BB[i].ForeColor = Color.White;
                // All four handlers are shared by every button; BB_Click finds which slot was
                // clicked by searching the array for the sender.
                BB[i].Click += new EventHandler(BB_Click);
                BB[i].KeyDown += new KeyEventHandler(BB_KeyDown);
                BB[i].KeyPress += new KeyPressEventHandler(BB_KeyPress);
                BB[i].KeyUp += new KeyEventHandler(BB_KeyUp);
                // Refresh walks this Controls collection to repaint each button.
                this.Controls.Add(BB[i]);
            }


            //Set Button Backcolors by Row and Column
            for (int i = 1; i <= 20; i++)
            {
                // Captions for the twenty main slots come from option arrays indexed by slot
                // number, so both arrays need at least 21 entries; entry 0 is not read. No other
                // code sets these captions, so Refresh does not pick up later changes to them.
                BB[i].Text    = CVM.Options.Caption_BB_Upper[i];
                BB[i].Text2   = CVM.Options.Caption_BB_Lower[i];
                BB[i].BackColor = BBColorBlue;
                BB[i].PushedColor = BBColorBluePushed;
                // Main slots get a 26-point font, and Font2 is not set for them, unlike the
                // 10-point pairs in the groups below.
                BB[i].Font = new Font(CVM.Options.FontName, 26, CVM.Options.FontStyle);
            }

            for (int i = 21; i <= 26; i++)
            {
                BB[i].BackColor = BBColorYellow;
                BB[i].PushedColor = BBColorYellowPushed;
                BB[i].Font = new Font(CVM.Options.FontName, 10, CVM.Options.FontStyle);
                BB[i].Font2 = new Font(CVM.Options.FontName, 10, CVM.Options.FontStyle);
            }
            // Slots 25 and 26 start hidden. SetBBLayout shows them again only under KRS_10x2
            // overlays that place them.
            BB[25].Visible = false;
            BB[26].Visible = false;

            for (int i = 27; i <= 30; i++)
            {
                BB[i].BackColor = BBColorBrown;
                BB[i].PushedColor = BBColorBrownPushed;
                BB[i].Font = new Font(CVM.Options.FontName, 10, CVM.Options.FontStyle);
                BB[i].Font2 = new Font(CVM.Options.FontName, 10, CVM.Options.FontStyle);
            }
            // Slot 27 overrides its group color with tan. The KRS_10x2 branch of SetBBLayout
            // repaints 27-30 brown, and no later code sets tan again.
            BB[27].BackColor = BBColorTan;
            BB[27].PushedColor = BBColorTanPushed;

            for (int i = 31; i <= 40; i++)
            {
                BB[i].BackColor = BBColorBlue;
                BB[i].PushedColor = BBColorBluePushed;
                BB[i].Font = new Font(CVM.Options.FontName, 10, CVM.Options.FontStyle);
                BB[i].Font2 = new Font(CVM.Options.FontName, 10, CVM.Options.FontStyle);
            }

            // Slots 39 and 40 are red inside the otherwise blue 31-40 group.
            BB[39].BackColor = BBColorRed;
            BB[39].PushedColor = BBColorRedPushed;
            BB[40].BackColor = BBColorRed;
            BB[40].PushedColor = BBColorRedPushed;
        }


        /// <summary>
        /// Builds the visible arrangement from scratch. Each recognised BBType branch first shows
        /// all forty slots and then hides what its layout leaves out, so visibility from an earlier
        /// call never carries over. Buttons sit on a grid of 60-px columns starting at x=10 and
        /// 55-px rows starting at y=10, and the panel is sized to columns*60+10 by rows*55+10; for
        /// example, 4 columns and 3 rows give 250x175. If BBType matches neither branch, no button
        /// moves and only the parent resize runs.
        /// </summary>
        public void SetBBLayout(ScreenMode m_ScreenMode)
        {
            int i;

            // In this layout the main slots fill one or two top rows whose width depends on the
            // screen mode. Below them, slots 21-24 and 27-30 form the function keys. Slots 25, 26
            // and 31-40 stay hidden in every mode of this branch.
            if (CVM.Options.BBType == BB_Type.NEK_4x4)
            {
                // White background; Refresh copies it to the parent.
                this.BackColor = Color.White; 
                
                // Shows everything first, so the hiding below starts from a known state whatever
                // the previous layout hid.
                for (i = 1; i < BB.Length; i++)
                {
                    BB[i].Visible = true;
                }

                BB[25].Visible = false;
                BB[26].Visible = false;
                BB[31].Visible = false;
                BB[32].Visible = false;
                BB[33].Visible = false;
                BB[34].Visible = false;
                BB[35].Visible = false;
                BB[36].Visible = false;
                BB[37].Visible = false;
                BB[38].Visible = false;
                BB[39].Visible = false;
                BB[40].Visible = false;

                BB[21].Text = CVM.Options.Caption_BB_X1_Upper;
                BB[21].Text2 = CVM.Options.Caption_BB_X1_Lower;

                BB[22].Text = CVM.Options.Caption_BB_X2_Upper;
                BB[22].Text2 = CVM.Options.Caption_BB_X2_Lower;

                BB[23].Text = CVM.Options.Caption_BB_Split_Upper;
                BB[23].Text2 = CVM.Options.Caption_BB_Split_Lower;

                BB[24].Text = CVM.Options.Caption_BB_Summary_Upper;
                BB[24].Text2 = CVM.Options.Caption_BB_Summary_Lower;

                BB[25].Text = "Item";
                BB[25].Text2 = "View";

                BB[27].Text = CVM.Options.Caption_BB_Park_Upper;
                BB[27].Text2 = CVM.Options.Caption_BB_Park_Lower;

                BB[28].Text = CVM.Options.Caption_BB_Preview_Upper;
                BB[28].Text2 = CVM.Options.Caption_BB_Preview_Lower;

                BB[29].Text = CVM.Options.Caption_BB_Recall_Upper;
                BB[29].Text2 = CVM.Options.Caption_BB_Recall_Lower;

                BB[30].Text = CVM.Options.Caption_BB_Restore_Upper;
                BB[30].Text2 = CVM.Options.Caption_BB_Restore_Lower;

                // The argument, not the form's current mode, picks the case. Modes listed together
                // share one arrangement, and any mode without a case falls through to the default
                // two-by-four main grid.
                switch (m_ScreenMode)
                {
                    case (ScreenMode.ThreeByOne):
                        // A width of 250 fits four columns even though only three main buttons
                        // show, because each function row below holds four buttons. A height of
                        // 175 fits three rows.
                        this.Size = new Size(250, 175);

                        for (i = 1; i <= 3; i++)
                        {
                            // Column x is (i-1)*60+10, so i=1 gives 10 and i=3 gives 130.
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                        }

                        for (i = 1; i <= 4; i++)
                        {
                            // The i+20 and i+26 offsets map i=1..4 onto slots 21-24 and 27-30,
                            // placing each group in columns 1-4 of its own row.
                            BB[i + 20].Left = ((i - 1) * 60) + 10; BB[i + 20].Top = 65;
                            BB[i + 26].Left = ((i - 1) * 60) + 10; BB[i + 26].Top = 120;
                        }

                        // Hides every main slot after the last one this mode uses. The start of
                        // this loop changes per mode to begin just past that slot.
                        for (i = 4; i <= 20; i++)
                        {
                            BB[i].Visible = false;
                        }

                        break;

                    case (ScreenMode.ThreeByTwo):
                    case (ScreenMode.ThreeSplit):
                    case (ScreenMode.ThreeSummary):
                        // Two main rows push the function rows down to y=120 and y=175, giving
                        // four rows and a height of 230.
                        this.Size = new Size(250, 230);

                        for (i = 1; i <= 3; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                            // The second main row continues the slot numbers, so slots 4-6 sit
                            // directly under 1-3.
                            BB[i + 3].Left = BB[i].Left; BB[i + 3].Top = 65;
                        }

                        for (i = 1; i <= 4; i++)
                        {
                            BB[i + 20].Left = ((i - 1) * 60) + 10; BB[i + 20].Top = 120;
                            BB[i + 26].Left = ((i - 1) * 60) + 10; BB[i + 26].Top = 175;
                        }

                        for (i = 7; i <= 20; i++)
                        {
                            BB[i].Visible = false;
                        }

                        break;

                    case (ScreenMode.FiveByOne):
                        // Five columns give a width of 310.
                        this.Size = new Size(310, 175);

                        for (i = 1; i <= 5; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                        }

                        for (i = 1; i <= 4; i++)
                        {
                            BB[i + 20].Left = ((i - 1) * 60) + 10; BB[i + 20].Top = 65;
                            BB[i + 26].Left = ((i - 1) * 60) + 10; BB[i + 26].Top = 120;
                        }

                        for (i = 6; i <= 20; i++)
                        {
                            BB[i].Visible = false;
                        }

                        break;

                    case (ScreenMode.FiveByTwo):
                    case (ScreenMode.FiveSplit):
                    case (ScreenMode.FiveSummary):
                        this.Size = new Size(310, 230);

                        for (i = 1; i <= 5; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                            // Slots 6-10 form the second main row under 1-5.
                            BB[i + 5].Left = BB[i].Left; BB[i + 5].Top = 65;
                        }

                        for (i = 1; i <= 4; i++)
                        {
                            BB[i + 20].Left = ((i - 1) * 60) + 10; BB[i + 20].Top = 120;
                            BB[i + 26].Left = ((i - 1) * 60) + 10; BB[i + 26].Top = 175;
                        }

                        for (i = 11; i <= 20; i++)
                        {
                            BB[i].Visible = false;
                        }

                        break;

                    case (ScreenMode.SixByOne):
                        // Six columns give a width of 370; the function rows still use only
                        // columns 1-4.
                        this.Size = new Size(370, 175);

                        for (i = 1; i <= 6; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                        }

                        for (i = 1; i <= 4; i++)
                        {
                            BB[i + 20].Left = ((i - 1) * 60) + 10; BB[i + 20].Top = 65;
                            BB[i + 26].Left = ((i - 1) * 60) + 10; BB[i + 26].Top = 120;
                        }

                        for (i = 7; i <= 20; i++)
                        {
                            BB[i].Visible = false;
                        }

                        break;

                    case (ScreenMode.SixByTwo):
                    case (ScreenMode.SixSplit):
                    case (ScreenMode.SixSummary):
                        this.Size = new Size(370, 230);

                        for (i = 1; i <= 6; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                            // Slots 7-12 form the second main row under 1-6.
                            BB[i + 6].Left = BB[i].Left; BB[i + 6].Top = 65;
                        }

                        for (i = 1; i <= 4; i++)
                        {
                            BB[i + 20].Left = ((i - 1) * 60) + 10; BB[i + 20].Top = 120;
                            BB[i + 26].Left = ((i - 1) * 60) + 10; BB[i + 26].Top = 175;
                        }

                        for (i = 13; i <= 20; i++)
                        {
                            BB[i].Visible = false;
                        }

                        break;

                    case (ScreenMode.SevenByOne):
                        // Seven columns give a width of 430.
                        this.Size = new Size(430, 175);

                        for (i = 1; i <= 7; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                        }

                        for (i = 1; i <= 4; i++)
                        {
                            BB[i + 20].Left = ((i - 1) * 60) + 10; BB[i + 20].Top = 65;
                            BB[i + 26].Left = ((i - 1) * 60) + 10; BB[i + 26].Top = 120;
                        }

                        for (i = 8; i <= 20; i++)
                        {
                            BB[i].Visible = false;
                        }

                        break;

                    case (ScreenMode.SevenByTwo):
                    case (ScreenMode.SevenSplit):
                    case (ScreenMode.SevenSummary):
                        this.Size = new Size(430, 230);

                        for (i = 1; i <= 7; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                            // Slots 8-14 form the second main row under 1-7.
                            BB[i + 7].Left = BB[i].Left; BB[i + 7].Top = 65;
                        }

                        for (i = 1; i <= 4; i++)
                        {
                            BB[i + 20].Left = ((i - 1) * 60) + 10; BB[i + 20].Top = 120;
                            BB[i + 26].Left = ((i - 1) * 60) + 10; BB[i + 26].Top = 175;
                        }

                        for (i = 15; i <= 20; i++)
                        {
                            BB[i].Visible = false;
                        }

                        break;

                    case (ScreenMode.EightByOne):
                        // With eight columns both function groups fit side by side on one row, so
                        // the panel is two rows high (120) instead of three.
                        this.Size = new Size(490, 120);

                        for (i = 1; i <= 8; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                        }

                        for (i = 1; i <= 4; i++)
                        {
                            BB[i + 20].Left = BB[i].Left; BB[i + 20].Top = 65;
                            // BB[i+4] is the main button four columns to the right, so slots 27-30
                            // line up under main columns 5-8.
                            BB[i + 26].Left = BB[i + 4].Left; BB[i + 26].Top = 65;
                        }

                        for (i = 9; i <= 20; i++)
                        {
                            BB[i].Visible = false;
                        }

                        break;

                    case (ScreenMode.EightByTwo):
                    case (ScreenMode.EightSplit):
                    case (ScreenMode.EightSummary):
                        // Three rows: two rows of main keys, then one function row with both
                        // groups.
                        this.Size = new Size(490, 175);

                        for (i = 1; i <= 8; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                            // Slots 9-16 form the second main row under 1-8.
                            BB[i + 8].Left = BB[i].Left; BB[i + 8].Top = 65;
                        }
                        for (i = 1; i <= 4; i++)
                        {
                            BB[i + 20].Left = BB[i].Left; BB[i + 20].Top = 120;
                            BB[i + 26].Left = BB[i + 4].Left; BB[i + 26].Top = 120;
                        }
                        for (i = 17; i <= 20; i++)
                        {
                            BB[i].Visible = false;
                        }
                        break;

                    case (ScreenMode.NineByOne):
                        // Nine columns give a width of 550 and, as with eight, a single function
                        // row.
                        this.Size = new Size(550, 120);

                        for (i = 1; i <= 9; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                        }

                        for (i = 1; i <= 4; i++)
                        {
                            BB[i + 20].Left = BB[i].Left; BB[i + 20].Top = 65;
                            // Aligning 27-30 with BB[i+5] puts them under columns 6-9, leaving
                            // column 5 of the function row empty.
                            BB[i + 26].Left = BB[i + 5].Left; BB[i + 26].Top = 65;
                        }

                        for (i = 10; i <= 20; i++)
                        {
                            BB[i].Visible = false;
                        }

                        break;

                    case (ScreenMode.NineByTwo):
                    case (ScreenMode.NineSplit):
                    case (ScreenMode.NineSummary):
                        this.Size = new Size(550, 175);

                        for (i = 1; i <= 9; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                            // Slots 10-18 form the second main row; only 19 and 20 are then left
                            // to hide.
                            BB[i + 9].Left = BB[i].Left; BB[i + 9].Top = 65;
                        }

                        for (i = 1; i <= 4; i++)
                        {
                            BB[i + 20].Left = BB[i].Left; BB[i + 20].Top = 120;
                            BB[i + 26].Left = BB[i + 5].Left; BB[i + 26].Top = 120;
                        }

                        for (i = 19; i <= 20; i++)
                        {
                            BB[i].Visible = false;
                        }
                        break;

                    case (ScreenMode.TenByOne):
                        // Ten columns give the full width of 610.
                        this.Size = new Size(610, 120);

                        for (i = 1; i <= 10; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                        }

                        for (i = 1; i <= 4; i++)
                        {
                            BB[i + 20].Left = BB[i].Left; BB[i + 20].Top = 65;
                            // Aligning 27-30 with BB[i+6] puts them under columns 7-10, leaving
                            // columns 5 and 6 of the function row empty.
                            BB[i + 26].Left = BB[i + 6].Left; BB[i + 26].Top = 65;
                        }

                        for (i = 11; i <= 20; i++)
                        {
                            BB[i].Visible = false;
                        }

                        break;

                    case (ScreenMode.TenByTwo):
                    case (ScreenMode.TenSplit):
                    case (ScreenMode.TenSummary):
                        this.Size = new Size(610, 175);

                        for (i = 1; i <= 10; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                            // Two rows of ten use all of slots 1-20, so the only slots this case
                            // hides are 25 and 26.
                            BB[i + 10].Left = BB[i].Left; BB[i + 10].Top = 65;
                        }

                        for (i = 1; i <= 4; i++)
                        {
                            BB[i + 20].Left = BB[i].Left; BB[i + 20].Top = 120;
                            BB[i + 26].Left = BB[i + 6].Left; BB[i + 26].Top = 120;
                        }

                        BB[25].Visible = false;
                        BB[26].Visible = false;

                        break;
                    case (ScreenMode.FourByOne):
                        // Main keys, 21-24 and 27-30 form three stacked rows of four columns each,
                        // in one loop.
                        this.Size = new Size(250, 175);

                        for (i = 1; i <= 4; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                            BB[i + 20].Left = BB[i].Left; BB[i + 20].Top = 65;
                            BB[i + 26].Left = BB[i].Left; BB[i + 26].Top = 120;
                        }

                        for (i = 5; i <= 20; i++)
                        {
                            BB[i].Visible = false;
                        }

                        break;

                    default:
                        // Any other mode gets four main columns in two rows (1-4 over 5-8) above
                        // the two function rows, for a 250x230 panel.
                        this.Size = new Size(250, 230);

                        for (i = 1; i <= 4; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                            BB[i + 4].Left = BB[i].Left; BB[i + 4].Top = 65;
                            BB[i + 20].Left = BB[i].Left; BB[i + 20].Top = 120;
                            BB[i + 26].Left = BB[i].Left; BB[i + 26].Top = 175;
                        }

                        for (i = 9; i <= 20; i++)
                        {
                            BB[i].Visible = false;
                        }

                        BB[4].Visible = false;
                        BB[4].Visible = true;

                        break;
                }
            }
            else if (CVM.Options.BBType == BB_Type.KRS_10x2)
            {
                // Twenty-key layout on a dark background. The panel is always 610x120 (ten
                // columns, two rows), and its contents follow CVM.Options.BBOverlay; this branch
                // never reads the screen-mode argument.
                this.BackColor = Color.FromArgb(32, 32, 32);

                for (i = 1; i < BB.Length; i++)
                {
                    BB[i].Visible = true;
                }

                // Unlike the NEK_4x4 branch, every slot from 21 to 40 gets a caption here, because
                // some overlays show those slots.
                BB[21].Text = CVM.Options.Caption_BB_X1_Upper;
                BB[21].Text2 = CVM.Options.Caption_BB_X1_Lower;

                BB[22].Text = CVM.Options.Caption_BB_X2_Upper;
                BB[22].Text2 = CVM.Options.Caption_BB_X2_Lower;

                BB[23].Text = CVM.Options.Caption_BB_Split_Upper;
                BB[23].Text2 = CVM.Options.Caption_BB_Split_Lower;

                BB[24].Text = CVM.Options.Caption_BB_Summary_Upper;
                BB[24].Text2 = CVM.Options.Caption_BB_Summary_Lower;

                BB[25].Text = CVM.Options.Caption_BB_ItemView_Upper;
                BB[25].Text2 = CVM.Options.Caption_BB_ItemView_Lower;

                BB[26].Text = CVM.Options.Caption_BB_Shift_Upper;
                BB[26].Text2 = CVM.Options.Caption_BB_Shift_Lower;

                BB[27].Text = CVM.Options.Caption_BB_Park_Upper;
                BB[27].Text2 = CVM.Options.Caption_BB_Park_Lower;

                BB[28].Text = CVM.Options.Caption_BB_Preview_Upper;
                BB[28].Text2 = CVM.Options.Caption_BB_Preview_Lower;

                BB[29].Text = CVM.Options.Caption_BB_Recall_Upper;
                BB[29].Text2 = CVM.Options.Caption_BB_Recall_Lower;

                BB[30].Text = CVM.Options.Caption_BB_Restore_Upper;
                BB[30].Text2 = CVM.Options.Caption_BB_Restore_Lower;

                BB[31].Text = CVM.Options.Caption_BB_PageUp_Upper;
                BB[31].Text2 = CVM.Options.Caption_BB_PageUp_Lower;

                BB[32].Text = CVM.Options.Caption_BB_PageDown_Upper;
                BB[32].Text2 = CVM.Options.Caption_BB_PageDown_Lower;

                BB[33].Text = CVM.Options.Caption_BB_End_Upper;
                BB[33].Text2 = CVM.Options.Caption_BB_End_Lower;

                BB[34].Text = CVM.Options.Caption_BB_Home_Upper;
                BB[34].Text2 = CVM.Options.Caption_BB_Home_Lower;

                BB[35].Text = "Scroll";
                BB[35].Text2 = "Left";

                BB[36].Text = CVM.Options.Caption_BB_ScrollUp_Upper;
                BB[36].Text2 = CVM.Options.Caption_BB_ScrollUp_Lower;

                BB[37].Text = "Scroll";
                BB[37].Text2 = "Right";

                BB[38].Text = CVM.Options.Caption_BB_ScrollDown_Upper;
                BB[38].Text2 = CVM.Options.Caption_BB_ScrollDown_Lower;

                // Slots 39 and 40 share one caption pair.
                BB[39].Text = CVM.Options.Caption_BB_Bump_Upper;
                BB[39].Text2 = CVM.Options.Caption_BB_Bump_Lower;

                BB[40].Text = CVM.Options.Caption_BB_Bump_Upper;
                BB[40].Text2 = CVM.Options.Caption_BB_Bump_Lower;

                // The NEK_4x4 branch sets no colors, so the colors set here stay on the buttons
                // after a later switch to it. Slot 27 in particular keeps brown instead of the tan
                // from SetButtonDefinitions.
                BB[26].ForeColor = Color.White;
                BB[26].BackColor = BBColorRed;
                BB[26].PushedColor = BBColorRedPushed;

                for (i = 1; i <= 4; i++)
                {
                    BB[i + 26].ForeColor = Color.Black;
                    BB[i + 26].BackColor = BBColorBrown;
                    BB[i + 26].PushedColor = BBColorBrownPushed;
                }

                // Slots 31-40 start hidden; only KRS_ItemView shows some of them again.
                BB[31].Visible = false;
                BB[32].Visible = false;
                BB[33].Visible = false;
                BB[34].Visible = false;
                BB[35].Visible = false;
                BB[36].Visible = false;
                BB[37].Visible = false;
                BB[38].Visible = false;
                BB[39].Visible = false;
                BB[40].Visible = false;

                this.Size = new Size(610, 120);

                // Each numbered overlay lays out slots 1 to N as two rows of N/2, hides the
                // remaining main slots, and puts the function slots into the right-hand columns.
                switch (CVM.Options.BBOverlay)
                {
                    // Eight main columns. Slots 21-26 are hidden, and 27-30 form a 2x2 block in
                    // columns 9 and 10 (x=490 and 550).
                    case (BB_Overlay.KRS_16):

                        for (i = 1; i <= 8; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                            BB[i + 8].Left = BB[i].Left; BB[i + 8].Top = 65;
                        }

                        BB[17].Visible = false;
                        BB[18].Visible = false;
                        BB[19].Visible = false;
                        BB[20].Visible = false;
                        BB[21].Visible = false;
                        BB[22].Visible = false;
                        BB[23].Visible = false;
                        BB[24].Visible = false;
                        BB[25].Visible = false;
                        BB[26].Visible = false;

                        // Within the block, 28 is top-left, 29 top-right, 30 bottom-right and 27
                        // bottom-left.
                        BB[27].Left = 490; BB[27].Top = 65;
                        BB[28].Left = 490; BB[28].Top = 10;
                        BB[29].Left = 550; BB[29].Top = 10;
                        BB[30].Left = 550; BB[30].Top = 65;


                        break;

                    // The same right-hand 2x2 block as KRS_16, but with seven main columns, so
                    // column 8 (x=430) stays empty.
                    case (BB_Overlay.KRS_14):

                        for (i = 1; i <= 7; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                            BB[i + 7].Left = BB[i].Left; BB[i + 7].Top = 65;
                        }

                        BB[15].Visible = false;
                        BB[16].Visible = false;
                        BB[17].Visible = false;
                        BB[18].Visible = false;
                        BB[19].Visible = false;
                        BB[20].Visible = false;
                        BB[21].Visible = false;
                        BB[22].Visible = false;
                        BB[23].Visible = false;
                        BB[24].Visible = false;
                        BB[25].Visible = false;
                        BB[26].Visible = false;

                        BB[27].Left = 490; BB[27].Top = 65;
                        BB[28].Left = 490; BB[28].Top = 10;
                        BB[29].Left = 550; BB[29].Top = 10;
                        BB[30].Left = 550; BB[30].Top = 65;


                        break;

                    // Six main columns leave columns 7-10 (x=370 to 550) for 21-24 on the top row,
                    // with 27-30 directly beneath them; 25 and 26 stay hidden.
                    case (BB_Overlay.KRS_12):

                        for (i = 1; i <= 6; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                            BB[i + 6].Left = BB[i].Left; BB[i + 6].Top = 65;
                        }

                        BB[13].Visible = false;
                        BB[14].Visible = false;
                        BB[15].Visible = false;
                        BB[16].Visible = false;
                        BB[17].Visible = false;
                        BB[18].Visible = false;
                        BB[19].Visible = false;
                        BB[20].Visible = false;
                        BB[25].Visible = false;
                        BB[26].Visible = false;

                        BB[21].Left = 370; BB[21].Top = 10;
                        BB[22].Left = 430; BB[22].Top = 10;
                        BB[23].Left = 490; BB[23].Top = 10;
                        BB[24].Left = 550; BB[24].Top = 10;
                        BB[27].Left = 370; BB[27].Top = 65;
                        BB[28].Left = 430; BB[28].Top = 65;
                        BB[29].Left = 490; BB[29].Top = 65;
                        BB[30].Left = 550; BB[30].Top = 65;
                        break;

                    // Five main columns with the same right-hand function block as KRS_12, leaving
                    // column 6 (x=310) empty on both rows.
                    case (BB_Overlay.KRS_10):

                        for (i = 1; i <= 5; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                            BB[i + 5].Left = BB[i].Left; BB[i + 5].Top = 65;
                        }

                        BB[11].Visible = false;
                        BB[12].Visible = false;
                        BB[13].Visible = false;
                        BB[14].Visible = false;
                        BB[15].Visible = false;
                        BB[16].Visible = false;
                        BB[17].Visible = false;
                        BB[18].Visible = false;
                        BB[19].Visible = false;
                        BB[20].Visible = false;
                        BB[25].Visible = false;
                        BB[26].Visible = false;

                        BB[21].Left = 370; BB[21].Top = 10;
                        BB[22].Left = 430; BB[22].Top = 10;
                        BB[23].Left = 490; BB[23].Top = 10;
                        BB[24].Left = 550; BB[24].Top = 10;
                        BB[27].Left = 370; BB[27].Top = 65;
                        BB[28].Left = 430; BB[28].Top = 65;
                        BB[29].Left = 490; BB[29].Top = 65;
                        BB[30].Left = 550; BB[30].Top = 65;
                        break;

                    // Four main columns with the same right-hand block, leaving columns 5 and 6
                    // empty.
                    case (BB_Overlay.KRS_8):

                        for (i = 1; i <= 4; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                            BB[i + 4].Left = BB[i].Left; BB[i + 4].Top = 65;
                        }

                        BB[9].Visible = false;
                        BB[10].Visible = false;
                        BB[11].Visible = false;
                        BB[12].Visible = false;
                        BB[13].Visible = false;
                        BB[14].Visible = false;
                        BB[15].Visible = false;
                        BB[16].Visible = false;
                        BB[17].Visible = false;
                        BB[18].Visible = false;
                        BB[19].Visible = false;
                        BB[20].Visible = false;
                        BB[25].Visible = false;
                        BB[26].Visible = false;

                        BB[21].Left = 370; BB[21].Top = 10;
                        BB[22].Left = 430; BB[22].Top = 10;
                        BB[23].Left = 490; BB[23].Top = 10;
                        BB[24].Left = 550; BB[24].Top = 10;
                        BB[27].Left = 370; BB[27].Top = 65;
                        BB[28].Left = 430; BB[28].Top = 65;
                        BB[29].Left = 490; BB[29].Top = 65;
                        BB[30].Left = 550; BB[30].Top = 65;

                        break;

                    // Hides all twenty main slots and slot 26. Slots 21-25 fill top-row columns
                    // 1-5 and 27-30 fill bottom-row columns 1-4. Slots 33/34 take column 7, 31/32
                    // column 8, 36/38 column 9 and 39/40 column 10; column 6 stays empty.
                    case (BB_Overlay.KRS_ItemView):

                        for (i = 1; i <= 20; i++)
                        {
                            BB[i].Visible = false;
                        }
                        BB[26].Visible = false;

                        BB[21].Left = 10; BB[21].Top = 10;
                        BB[22].Left = 70; BB[22].Top = 10;
                        BB[23].Left = 130; BB[23].Top = 10;
                        BB[24].Left = 190; BB[24].Top = 10;
                        BB[25].Left = 250; BB[25].Top = 10;


                        BB[27].Left = 10; BB[27].Top = 65;
                        BB[28].Left = 70; BB[28].Top = 65;
                        BB[29].Left = 130; BB[29].Top = 65;
                        BB[30].Left = 190; BB[30].Top = 65;

                        BB[31].Left = 430; BB[31].Top = 10;
                        BB[32].Left = 430; BB[32].Top = 65;
                        BB[33].Left = 370; BB[33].Top = 65;
                        BB[34].Left = 370; BB[34].Top = 10;

                        BB[35].Left = 490; BB[35].Top = 10;
                        // Slots 35 and 36 share the cell at (490,10), and 37 and 38 share
                        // (490,65). The visibility block below shows only 36 and 38 in those
                        // cells.
                        BB[36].Left = 490; BB[36].Top = 10;
                        BB[37].Left = 490; BB[37].Top = 65;
                        BB[38].Left = 490; BB[38].Top = 65;

                        BB[39].Left = 550; BB[39].Top = 10;
                        BB[40].Left = 550; BB[40].Top = 65;

                        // Shows again some of the slots that the earlier hiding of 31-40 turned
                        // off. The values set here are final for this overlay.
                        BB[31].Visible = true;
                        BB[32].Visible = true;
                        BB[33].Visible = true;
                        BB[34].Visible = true;
                        BB[35].Visible = false;
                        BB[36].Visible = true;
                        BB[37].Visible = false;
                        BB[38].Visible = true;
                        BB[39].Visible = true;
                        BB[40].Visible = true;

                        break;

                    default:

                        // Slots 1-10 and 11-20 occupy the same ten cells on the top row. Only one
                        // set is shown at a time, chosen by the shift state in
                        // SetVisibilityForShiftedButtons.
                        for (i = 1; i <= 10; i++)
                        {
                            BB[i].Left = ((i - 1) * 60) + 10; BB[i].Top = 10;
                            BB[i + 10].Left = BB[i].Left; BB[i + 10].Top = 10;
                        }

                        for (i = 1; i <= 5; i++)
                        {
                            // BB[i+1].Left places slots 21-25 under columns 2-6 (x=70 to 310),
                            // with black text on their yellow fill.
                            BB[i + 20].Left = BB[i + 1].Left; BB[i + 20].Top = 65;
                            BB[i + 20].ForeColor = Color.Black;
                        }
                        for (i = 1; i <= 4; i++)
                        {
                            // Slots 27-30 go under columns 7-10, completing the lower row.
                            BB[i + 26].Left = BB[i + 6].Left; BB[i + 26].Top = 65;
                        }
                        // Slot 26, colored red above, takes the first cell of the lower row.
                        BB[26].Left = BB[1].Left;
                        BB[26].Top = 65;

                        // Must run after the show-all loop, because it overrides the visibility of
                        // slots 1-20 according to the current shift state.
                        SetVisibilityForShiftedButtons();

                        break;
                }
            }

            // Parent is null while the constructor runs, so this block only takes effect on later
            // calls such as the one from Refresh.
            if (this.Parent != null)
            {
                // Grows the parent by an allowance for its frame and caption: 2 by 25 on Windows
                // CE, 7 by 33 elsewhere. For example, a 610x120 panel gives a 617x153 parent on
                // the desktop.
                if (API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE)
                {
                    this.Parent.Size = new Size(this.Width + 2, this.Height + 25);
                }
                else
                {
                    this.Parent.Size = new Size(this.Width + 7, this.Height + 33);
                }

                // Only on Windows CE is the parent pulled back inside the main form. Right and
                // bottom overflow are corrected first, then top and left are clamped to 0, so a
                // parent larger than the form ends up pinned at the top-left corner and overflows
                // to the right and bottom.
                if (API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE)
                {
                    if (this.Parent.Right > CVM.CVMMainForm.Width)
                    {
                        this.Parent.Left = CVM.CVMMainForm.Width - this.Parent.Width;
                    }
                    if (this.Parent.Bottom > CVM.CVMMainForm.Height)
                    {
                        this.Parent.Top = CVM.CVMMainForm.Height - this.Parent.Height;
                    }
                    if (this.Parent.Top < 0) this.Parent.Top = 0;
                    if (this.Parent.Left < 0) this.Parent.Left = 0;
                }
            }
        }

        /// <summary>
        /// Acts only under KRS_10x2 with the Default overlay, the one layout that stacks slots 1-10
        /// and 11-20 in the same cells; under any other setting it leaves visibility alone. Being
        /// public, it lets callers reapply the shift state without a full SetBBLayout. Exactly one
        /// bank shows at a time: 1-10 while LowerShiftState is false, 11-20 while it is true.
        /// </summary>
        public void SetVisibilityForShiftedButtons()
        {
            if (CVM.Options.BBType == BB_Type.KRS_10x2)
            {
                if (CVM.Options.BBOverlay == BB_Overlay.Default)
                {
                    for (int i = 1; i <= 10; i++)
                    {
                        BB[i]     .Visible = !  CVM.KeyboardManager.LowerShiftState;
                        BB[i + 10].Visible = CVM.KeyboardManager.LowerShiftState;
                    }
                }
            }
        }

        /// <summary>
        /// Turns F1-F12, pressed while a button has focus, into codes and sends them through
        /// BB_KeyPress to BBKeypushed; any other key sends nothing from here. F1-F4 give the same
        /// codes BB_Click gives slots 21-24, and F6 the same as slot 25, so handlers cannot tell
        /// those keys from those clicks.
        /// </summary>
        private void BB_KeyDown(object sender, KeyEventArgs e)
        {
            System.Windows.Forms.KeyPressEventArgs kpe = null;

            switch (e.KeyValue)
            {
                case ((int)Keys.F1): kpe = new KeyPressEventArgs('\u00F1'); break;
                case ((int)Keys.F2): kpe = new KeyPressEventArgs('\u00F2'); break;
                case ((int)Keys.F3): kpe = new KeyPressEventArgs('\u00F3'); break;
                case ((int)Keys.F4): kpe = new KeyPressEventArgs('\u00F4'); break;
                case ((int)Keys.F5): kpe = new KeyPressEventArgs('\u00F5'); break;
                case ((int)Keys.F6): kpe = new KeyPressEventArgs('\u00F6'); break;
                case ((int)Keys.F7): kpe = new KeyPressEventArgs('\u00F7'); break;
                case ((int)Keys.F8): kpe = new KeyPressEventArgs('\u00F8'); break;
                case ((int)Keys.F9): kpe = new KeyPressEventArgs('\u00F9'); break;
                case ((int)Keys.F10): kpe = new KeyPressEventArgs('\u00FA'); break;
                case ((int)Keys.F11): kpe = new KeyPressEventArgs('\u00FB'); break;
                case ((int)Keys.F12): kpe = new KeyPressEventArgs('\u00FC'); break;
            }

            if (kpe != null)
            {
                // Reuses BB_KeyPress so that function keys and typed characters reach handlers by
                // one path.
                BB_KeyPress(sender, kpe);
            }
        }

        private void BB_KeyUp(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Forwards every character key press from any button unchanged, and is also the path
        /// BB_KeyDown uses for function keys. The sender handlers receive is the panel, not the
        /// button.
        /// </summary>
        private void BB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (bbKeypushHandler != null)
            {
                bbKeypushHandler(this, e);
            }
        }

        /// <summary>
        /// Add and remove are synchronized on the panel instance, so subscribe and unsubscribe
        /// calls from several threads do not lose handlers while the delegate is combined.
        /// </summary>
        public event BBKeypushHandler BBKeypushed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { bbKeypushHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { bbKeypushHandler -= value; }
        }

        private void BB_Click(object sender, EventArgs e)
        {
            char kc = '\r';

            for (int i = 1; i < BB.Length; i++)
            {
                if (sender.Equals(BB[i]))
                {
                    switch (i)
                    {
                        case 1: kc = '\u00B1'; break;
                        case 2: kc = '\u00B2'; break;
                        case 3: kc = '\u00B3'; break;
                        case 4: kc = '\u00B4'; break;
                        case 5: kc = '\u00B5'; break;
                        case 6: kc = '\u00B6'; break;
                        case 7: kc = '\u00B7'; break;
                        case 8: kc = '\u00B8'; break;
                        case 9: kc = '\u00B9'; break;
                        case 10: kc = '\u00B0'; break;
                        case 11: kc = '\u00C1'; break;
                        case 12: kc = '\u00C2'; break;
                        case 13: kc = '\u00C3'; break;
                        case 14: kc = '\u00C4'; break;
                        case 15: kc = '\u00C5'; break;
                        case 16: kc = '\u00C6'; break;
                        case 17: kc = '\u00C7'; break;
                        case 18: kc = '\u00C8'; break;
                        case 19: kc = '\u00C9'; break;
                        case 20: kc = '\u00C0'; break;
                        case 21: kc = '\u00F1'; break;
                        case 22: kc = '\u00F2'; break;
                        case 23: kc = '\u00F3'; break;
                        case 24: kc = '\u00F4'; break;
                        case 25: kc = '\u00F6'; break;
                        case 26: kc = '\u00D5'; break;
                        case 27: kc = '\u00D1'; break;
                        case 28: kc = '\u00D2'; break;
                        case 29: kc = '\u00D3'; break;
                        case 30: kc = '\u00D4'; break;
                        case 31: kc = '\u00E1'; break;
                        case 32: kc = '\u00E2'; break;
                        case 33: kc = '\u00E3'; break;
                        case 34: kc = '\u00E4'; break;
                        case 35: kc = '\u00E5'; break;
                        case 36: kc = '\u00E6'; break;
                        case 37: kc = '\u00E7'; break;
                        case 38: kc = '\u00E8'; break;
                        case 39: kc = '\u00B1'; break; //Bump 1
                        case 40: kc = '\u00B1'; break; //Bump 2
                    }

                    // Creates fresh args for each click. Handlers may set Handled on them, but
                    // nothing here reads it back.
                    KeyPressEventArgs kpe = new KeyPressEventArgs(kc);

                    if (bbKeypushHandler != null)
                    {
                        bbKeypushHandler(this, kpe);
                    }

                    // Stops scanning once the sender is found, so one click raises exactly one
                    // event.
                    break;
                }
            }
        }

        /// <summary>
        /// Parent must not be null, because this method dereferences it before and after the
        /// layout. It reapplies SetBBLayout for the current mode so changes to options, overlay or
        /// mode show up, then repaints each button before the panel itself.
        /// </summary>
        public override void Refresh()
        {
            // The header caption becomes the parent's Text, such as a form's title.
            this.Parent.Text = CVM.Options.Caption_BB_Header;

            SetBBLayout(CVM.CVMMainForm.CurrentMode.ID);

            // Runs after the layout, because SetBBLayout sets BackColor (white for NEK_4x4, dark
            // gray for KRS_10x2); this makes the parent's background match.
            this.Parent.BackColor = this.BackColor;

            // Buttons are refreshed explicitly so the captions and colors SetBBLayout just set are
            // redrawn.
            foreach (Control c in this.Controls)
            {
                c.Refresh();
            }

            base.Refresh();
        }

        /// <summary>
        /// Renders into a bitmap the size of the panel, draws it in one call and disposes of it on
        /// each paint. The Bitmap constructor throws on a zero width or height, so the panel needs
        /// a non-zero size before it paints; both BBType branches of SetBBLayout give it one.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Bitmap mybitmap = new Bitmap(this.Width, this.Height);
            DrawBB(ref mybitmap);
            // Drawn at 0,0 with no scaling, which works because the bitmap was created at the
            // panel's own size.
            e.Graphics.DrawImage(mybitmap, 0, 0);
            mybitmap.Dispose();
            
            // The base call still raises the Paint event for any handlers attached from outside.
            base.OnPaint(e);
        }

        /// <summary>
        /// Left empty so the background is not erased as a separate step; the bitmap drawn in
        /// OnPaint already covers the whole surface with BackColor.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// Fills the whole bitmap with the panel's BackColor. The buttons are child controls and
        /// paint themselves, so nothing else is drawn here.
        /// </summary>
        private void DrawBB(ref Bitmap mybitmap)
        {
            Graphics g = Graphics.FromImage(mybitmap);
            
            g.Clear(this.BackColor);

            g.Dispose();
        }
    }
}
