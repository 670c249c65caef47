/*
 * Touch-panel commands for the classic display and the layout work behind them. Recipe requests go
 * to whichever utility is connected. Dashboard, preview, recall and restore actions change
 * CurrentMode state and redraw. Turning the ten-button command panel on or off replaces m_Bitmap
 * and m_Graphics with a back buffer sized to the area the panel leaves free.
 * GetClassicDisplayIndex later measures line height on that m_Graphics to split orders into
 * panel-sized pages and swap preview or recall pages into panels. GetCrunchedInitialOrdersOnScreen
 * packs orders by pixel height to decide which fit on screen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace TORNEREL
{
    public partial class MainForm2 : Form
    {
        //------------------------------------------------------------------
        private void Function_Recipe_Touch()
        {
            // An OrderPos of -1 means no touched item, so no recipe is requested, but the screen
            // is still redrawn below.
            if (m_Touch_LastItemSelected.OrderPos > -1)
            {
                string sActualItemName;
                string sActualRecipeID;
                string sActualPacketType;
                // The item text and recipe ID come from the StartItem line of the touched entry,
                // trimmed of padding; the order's RawDataType decides which request format
                // Function_RequestRecipe sends.
                sActualItemName = CVM.Orders[m_Touch_LastItemSelected.OrderPos].ItemText[m_Touch_LastItemSelected.StartItem].Trim();
                sActualRecipeID = CVM.Orders[m_Touch_LastItemSelected.OrderPos].ItemRecipeID[m_Touch_LastItemSelected.StartItem].Trim();
                sActualPacketType = CVM.Orders[m_Touch_LastItemSelected.OrderPos].RawDataType;
                Function_RequestRecipe(sActualItemName, sActualRecipeID, sActualPacketType);
            }
            // Redrawing after the request keeps the screen in step even when nothing was selected.
            CurrentMode.DrawScreen(this);

        }
        //------------------------------------------------------------------
        private void Function_Recipe()
        {
            // With the park key set to Recipe, this works as a toggle: the first press only marks
            // recipe mode, and a second press clears it and opens the dashboard. With any other
            // park setting, the dashboard opens at once.
            if (CVM.Options.ParkFunction == ParkFunc.Recipe)
            {
                if (CurrentMode.RecipeSelected)
                {
                    CurrentMode.RecipeSelected = false;
                    Function_ShowDashboard();
                }
                else
                {
                    CurrentMode.RecipeSelected = true;
                }
                CurrentMode.DrawScreen(this);
            }
            else
            {
                Function_ShowDashboard();
            }
        }
        //------------------------------------------------------------------
        private void Function_Recipe_SelectItem(int orderIndex)
        {
            // Recipe mode is cleared and the screen redrawn before the modal picker opens, so the
            // screen behind the dialog no longer shows recipe mode.
            CurrentMode.RecipeSelected = false;
            CurrentMode.DrawScreen(this);

            // ShowDialog blocks until the picker closes; its result is not used, and the form is
            // disposed right after.
            Recipe_SelectItemForm f3 = new Recipe_SelectItemForm(this, orderIndex);
            DialogResult dlgResult = f3.ShowDialog();
            f3.Dispose();
            f3 = null;
        }
        //------------------------------------------------------------------
        private void Function_ShowDashboard()
        {
            // When the dashboard is disabled in options, this method does nothing.
            if (CVM.Options.EnableDashboard)
            {
                // The result starts as OK, so without a password requirement the dashboard opens
                // directly; only a failed password entry turns it into Cancel.
                DialogResult dlgResult = DialogResult.OK;
                if (CVM.Options.DashRequirePassword)
                {
                    if (!(PasswordForm.InputPassword(this, base.Location, base.Size)))
                    {
                        dlgResult = DialogResult.Cancel;
                    }
                    // These four controls are enabled again after the password prompt whether or
                    // not the password was accepted.
                    button1.Enabled = true;
                    button2.Enabled = true;
                    button3.Enabled = true;
                    textBox1.Enabled = true;

                }
                if (dlgResult == DialogResult.OK)
                {
                    // m_BB is closed on Windows CE and also whenever demo mode is off; it stays
                    // open only in demo mode on other platforms.
                    if (API_PlatformType.GetPlatform( ) == API_PlatformType.Platform.WindowsCE)
                    {
                        if(!(m_BB == null))
                            m_BB.Close();
                    }

                    if (CVM.DemoMode == false)
                    {
                        if (!(m_BB == null))
                            m_BB.Close();
                    }
                    // The first call creates the dashboard and shows it modally, so this call does
                    // not return until it closes; the form is kept in m_DashBoard, and later calls
                    // only unhide, restore and raise it.
                    if (m_DashBoard == null)
                    {
                        m_DashBoard = new DashBoardForm(this);
                        m_DashBoard.ShowDialog();
                    }
                    else
                    {
                        m_DashBoard.Visible = true;
                        m_DashBoard.WindowState = FormWindowState.Normal;
                        m_DashBoard.BringToFront();
                    }
                }
            }
        }
        //------------------------------------------------------------------
        private void Function_Preview(int AdvanceBy)
        {
            // Preview and recall exclude each other: stepping preview zeroes the recall count and
            // drops park selection. AdvanceBy is added as given, without a bounds check here.
            if (CVM.Options.EnablePreview)
            {
                CurrentMode.PreviewCount += AdvanceBy;
                CurrentMode.RecallCount = 0;
                CurrentMode.ParkSelected = false;
                CurrentMode.DrawScreen(this);
            }
        }
        //------------------------------------------------------------------
        private void Function_Recall(int AdvanceBy)
        {
            // The mirror of Function_Preview: stepping recall zeroes the preview count and drops
            // park selection before the redraw.
            if (CVM.Options.EnableRecall)
            {
                CurrentMode.PreviewCount = 0;
                CurrentMode.RecallCount += AdvanceBy;
                CurrentMode.ParkSelected = false;
                CurrentMode.DrawScreen(this);
            }
        }
        //------------------------------------------------------------------
        private void Function_Restore()
        {
            // The loop runs through index OrderCount inclusive, treating it as the last valid
            // order index, and clears every selection flag before CurrentMode.ResetData.
            for (int i = 0; i <= CVM.Orders.OrderCount; i++)
            {
                CVM.Orders[i].OrderSelected = false;
            }

            CurrentMode.ResetData();
            CurrentMode.DrawScreen(this);
        }
        //------------------------------------------------------------------
        public void Function_RequestRecipe(string itemName, string recipeID, string packetType)
        {
            // The main utility is preferred, and the backup is used only when the main one is not
            // connected. CVMHYB orders use the type-2 request, which also carries the recipe ID.
            // The four other listed types send only the item name. Any other packet type sends
            // nothing and shows no message.
            if (CVM.DetectCVMs.MainUtility.Connected == true)
            {
                switch (packetType)
                {
                    case "CVMHYB":
                        m_QCard.RequestRecipeType2(CVM.DetectCVMs.MainUtility.IP, itemName, recipeID);
                        
                        break;
                    case "CVMIMD":
                    case "CVM001":
                    case "GEN001":
                    case "TELBEVEX402":
                        m_QCard.RequestRecipe(CVM.DetectCVMs.MainUtility.IP, itemName);
                        
                        break;

                }
            }
            else if (CVM.DetectCVMs.BackupUtility.Connected == true)
            {
                switch (packetType)
                {
                    case "CVMHYB":
                        m_QCard.RequestRecipeType2(CVM.DetectCVMs.BackupUtility.IP, itemName, recipeID);
                        
                        break;
                    case "CVMIMD":
                    case "CVM001":
                    case "GEN001":
                    case "TELBEVEX402":
                        m_QCard.RequestRecipe(CVM.DetectCVMs.BackupUtility.IP, itemName);

                        break;
                }
            }
            else
            {
                // When neither utility is connected, the shared message box is created again if it
                // is missing or was disposed, then used to report that recipes can't be fetched.
                if ((CVM.CVMMessageBox == null) || (CVM.CVMMessageBox.IsDisposed))
                {
                    CVM.CVMMessageBox = new MessageBoxForm();
                }

                CVM.CVMMessageBox.ShowMessage(
                    CVM.Options.Caption_Recipe_RetrieveRecipe
                    , CVM.Options.Caption_Recipe_UtilNotRunning1
                        + "\r\n" + CVM.Options.Caption_Recipe_UtilNotRunning2
                        + "\r\n\r\n" + CVM.Options.Caption_RestoreToExit, 125, this);
            }
        }
        //------------------------------------------------------------------
        #region ClassicDisplay
        private void Function_CommandPanel_On()
        {

            // Lays out the command panel along the bottom of the form and styles its ten buttons
            // from options.
            commandPanel.Visible = true;

            bool res = false;
            // res is true in demo mode or when the program is built to run in a window; off
            // Windows CE that case places the panel by the client area, which excludes the title
            // bar and borders.
            if (CVM.DemoMode == true || CONSTANT.CVM_RUNS_IN_A_WINDOW)
            {
                res = true;
            }

            if (Environment.OSVersion.Platform != PlatformID.WinCE && res)
            {
                commandPanel.Top = ((this.ClientSize.Height) - CVM.Options.Touch_PanelHeight);
                commandPanel.Width = this.ClientSize.Width;
            }
            else
            {
                // Otherwise the form's outer Bottom and Width are used instead of the client area.
                commandPanel.Top = ((this.Bottom) - CVM.Options.Touch_PanelHeight);
                commandPanel.Width = this.Width;
            }

                        
            commandPanel.Height = CVM.Options.Touch_PanelHeight;
            commandPanel.BackColor = CVM.Options.Color_TouchPanel_Gradient1;
            commandPanel.BackColor2 = CVM.Options.Color_TouchPanel_Gradient2;
            commandPanel.BorderColor = CVM.Options.Color_TouchPanel_Border;

            // Buttons sit 3 px in from the top and bottom. Ten buttons share the width after 6 px
            // of margin and 64 px more, and 54 px covers the nine 6 px gaps between them. Example
            // width 800: buttonWidth = 730/10 = 73, startLeft = (800-784)/2 = 8, and button n
            // starts at 8 + (n-1)*79, so button 10 ends at 792, centred.
            int buttonHeight = commandPanel.Height - 6;
            int buttonWidth = (commandPanel.Width - 6 - 64) / 10;
            int startLeft = (commandPanel.Width - ((buttonWidth * 10) + 54)) / 2;

            int buttonNum;
            int buttonPos;
            // Every child of commandPanel must be a ClassTransparentRoundedControl, since the
            // foreach casts each one; only children whose names start with the button prefix are
            // laid out.
            foreach (ClassTransparentRoundedControl control in commandPanel.Controls)
            {
                if (control.Name.StartsWith("button_CommandPanel"))
                {
                    // The button's slot comes from the number after the prefix, so
                    // "button_CommandPanel7" goes in position 6; a suffix that is not a number
                    // makes Convert.ToInt32 throw.
                    buttonNum = Convert.ToInt32(control.Name.Replace("button_CommandPanel", ""));
                    buttonPos = buttonNum - 1;
                    control.Height = buttonHeight;
                    control.Top = 3;
                    control.Width = buttonWidth;
                    control.Left = startLeft + (buttonPos * (buttonWidth + 6));

                    // Each button takes its function and colours from its own numbered options;
                    // the pushed colours are the two gradient colours swapped, so a press shows
                    // the gradient reversed.
                    switch (control.Name)
                    {
                        case "button_CommandPanel1":
                            control.TouchFunction = CVM.Options.Touch_Function_1;
                            control.BackColor = CVM.Options.Color_TouchButton1_Gradient1;
                            control.BackColor2 = CVM.Options.Color_TouchButton1_Gradient2;
                            control.BorderColor = CVM.Options.Color_TouchButton1_Border;
                            control.PushedColor = CVM.Options.Color_TouchButton1_Gradient2;
                            control.PushedColor2 = CVM.Options.Color_TouchButton1_Gradient1;
                            control.ForeColor = CVM.Options.Color_TouchButton1_Text;
                            control.ForeColor2 = CVM.Options.Color_TouchButton1_Text;
                            break;
                        case "button_CommandPanel2":
                            control.TouchFunction = CVM.Options.Touch_Function_2;
                            control.BackColor = CVM.Options.Color_TouchButton2_Gradient1;
                            control.BackColor2 = CVM.Options.Color_TouchButton2_Gradient2;
                            control.BorderColor = CVM.Options.Color_TouchButton2_Border;
                            control.PushedColor = CVM.Options.Color_TouchButton2_Gradient2;
                            control.PushedColor2 = CVM.Options.Color_TouchButton2_Gradient1;
                            control.ForeColor = CVM.Options.Color_TouchButton2_Text;
                            control.ForeColor2 = CVM.Options.Color_TouchButton2_Text;
                            break;
                        case "button_CommandPanel3":
                            control.TouchFunction = CVM.Options.Touch_Function_3;
                            control.BackColor = CVM.Options.Color_TouchButton3_Gradient1;
                            control.BackColor2 = CVM.Options.Color_TouchButton3_Gradient2;
                            control.BorderColor = CVM.Options.Color_TouchButton3_Border;
                            control.PushedColor = CVM.Options.Color_TouchButton3_Gradient2;
                            control.PushedColor2 = CVM.Options.Color_TouchButton3_Gradient1;
                            control.ForeColor = CVM.Options.Color_TouchButton3_Text;
                            control.ForeColor2 = CVM.Options.Color_TouchButton3_Text;
                            break;
                        case "button_CommandPanel4":
                            control.TouchFunction = CVM.Options.Touch_Function_4;
                            control.BackColor = CVM.Options.Color_TouchButton4_Gradient1;
                            control.BackColor2 = CVM.Options.Color_TouchButton4_Gradient2;
                            control.BorderColor = CVM.Options.Color_TouchButton4_Border;
                            control.PushedColor = CVM.Options.Color_TouchButton4_Gradient2;
                            control.PushedColor2 = CVM.Options.Color_TouchButton4_Gradient1;
                            control.ForeColor = CVM.Options.Color_TouchButton4_Text;
                            control.ForeColor2 = CVM.Options.Color_TouchButton4_Text;
                            break;
                        case "button_CommandPanel5":
                            control.TouchFunction = CVM.Options.Touch_Function_5;
                            control.BackColor = CVM.Options.Color_TouchButton5_Gradient1;
                            control.BackColor2 = CVM.Options.Color_TouchButton5_Gradient2;
                            control.BorderColor = CVM.Options.Color_TouchButton5_Border;
                            control.PushedColor = CVM.Options.Color_TouchButton5_Gradient2;
                            control.PushedColor2 = CVM.Options.Color_TouchButton5_Gradient1;
                            control.ForeColor = CVM.Options.Color_TouchButton5_Text;
                            control.ForeColor2 = CVM.Options.Color_TouchButton5_Text;
                            break;
                        case "button_CommandPanel6":
                            control.TouchFunction = CVM.Options.Touch_Function_6;
                            control.BackColor = CVM.Options.Color_TouchButton6_Gradient1;
                            control.BackColor2 = CVM.Options.Color_TouchButton6_Gradient2;
                            control.BorderColor = CVM.Options.Color_TouchButton6_Border;
                            control.PushedColor = CVM.Options.Color_TouchButton6_Gradient2;
                            control.PushedColor2 = CVM.Options.Color_TouchButton6_Gradient1;
                            control.ForeColor = CVM.Options.Color_TouchButton6_Text;
                            control.ForeColor2 = CVM.Options.Color_TouchButton6_Text;
                            break;
                        case "button_CommandPanel7":
                            control.TouchFunction = CVM.Options.Touch_Function_7;
                            control.BackColor = CVM.Options.Color_TouchButton7_Gradient1;
                            control.BackColor2 = CVM.Options.Color_TouchButton7_Gradient2;
                            control.BorderColor = CVM.Options.Color_TouchButton7_Border;
                            control.PushedColor = CVM.Options.Color_TouchButton7_Gradient2;
                            control.PushedColor2 = CVM.Options.Color_TouchButton7_Gradient1;
                            control.ForeColor = CVM.Options.Color_TouchButton7_Text;
                            control.ForeColor2 = CVM.Options.Color_TouchButton7_Text;
                            break;
                        case "button_CommandPanel8":
                            control.TouchFunction = CVM.Options.Touch_Function_8;
                            control.BackColor = CVM.Options.Color_TouchButton8_Gradient1;
                            control.BackColor2 = CVM.Options.Color_TouchButton8_Gradient2;
                            control.BorderColor = CVM.Options.Color_TouchButton8_Border;
                            control.PushedColor = CVM.Options.Color_TouchButton8_Gradient2;
                            control.PushedColor2 = CVM.Options.Color_TouchButton8_Gradient1;
                            control.ForeColor = CVM.Options.Color_TouchButton8_Text;
                            control.ForeColor2 = CVM.Options.Color_TouchButton8_Text;
                            break;
                        case "button_CommandPanel9":
                            control.TouchFunction = CVM.Options.Touch_Function_9;
                            control.BackColor = CVM.Options.Color_TouchButton9_Gradient1;
                            control.BackColor2 = CVM.Options.Color_TouchButton9_Gradient2;
                            control.BorderColor = CVM.Options.Color_TouchButton9_Border;
                            control.PushedColor = CVM.Options.Color_TouchButton9_Gradient2;
                            control.PushedColor2 = CVM.Options.Color_TouchButton9_Gradient1;
                            control.ForeColor = CVM.Options.Color_TouchButton9_Text;
                            control.ForeColor2 = CVM.Options.Color_TouchButton9_Text;
                            break;
                        case "button_CommandPanel10":
                            control.TouchFunction = CVM.Options.Touch_Function_10;
                            control.BackColor = CVM.Options.Color_TouchButton10_Gradient1;
                            control.BackColor2 = CVM.Options.Color_TouchButton10_Gradient2;
                            control.BorderColor = CVM.Options.Color_TouchButton10_Border;
                            control.PushedColor = CVM.Options.Color_TouchButton10_Gradient2;
                            control.PushedColor2 = CVM.Options.Color_TouchButton10_Gradient1;
                            control.ForeColor = CVM.Options.Color_TouchButton10_Text;
                            control.ForeColor2 = CVM.Options.Color_TouchButton10_Text;
                            break;

                    }

	                // A new Font is built from the shared font options on every call, and the
	                // second line has no font of its own.
	                control.Font= new Font(CVM.Options.FontName, CVM.Options.Touch_FontSize, CVM.Options.FontStyle);
                    control.Font2 = null;

                    // The caption follows the assigned function; Text2 is a second caption line. A
                    // button with function None is blanked and hidden, so its slot stays empty.
                    switch (control.TouchFunction)
                    {
                        case enumTouchFunction.None:
                            control.Text = "";
                            control.Text2 = "";
                            control.Visible = false;
                            break;
                        case enumTouchFunction.Preview:
                            control.Text = CVM.Options.Caption_Preview;
                            control.Text2 = "";
                            control.Visible = true;
                            break;
                        case enumTouchFunction.Recall:
                            control.Text = CVM.Options.Caption_Recall;
                            control.Text2 = "";
                            control.Visible = true;
                            break;
                        case enumTouchFunction.Restore:
                            control.Text = CVM.Options.Caption_DashMode_Close_Upper;
                            control.Text2 = "";
                            control.Visible = true;
                            break;
                        case enumTouchFunction.Dashboard:
                            // The dashboard label is split after its fourth character, e.g.
                            // "DashBoard" gives "Dash" and "Board"; a label shorter than four
                            // characters makes Substring throw.
                            control.Text = CVM.Options.Caption_Dashboard_Label.Substring(0, 4);
                            control.Text2 = CVM.Options.Caption_Dashboard_Label.Substring(4);
                            control.Visible = true;
                            break;
                        case enumTouchFunction.Bump:
                            control.Text = CVM.Options.Caption_BB_Bump_Lower;
                            control.Text2 = "";
                            control.Visible = true;
                            break;
                        case enumTouchFunction.Fire:
                            control.Text = CVM.Options.Caption_BB_Bump_Upper;
                            control.Text2 = "";
                            control.Visible = true;
                            break;
                        case enumTouchFunction.Forward:
                            // The forward caption is split at its first space, with both halves
                            // trimmed, e.g. "Send Forward" gives "Send" and "Forward"; with no
                            // space the whole caption stays on the first line.
                            int spaceFwd = CVM.Options.Caption_ParkDropDown_Forward.IndexOf(' ');
                            if(spaceFwd > -1)
                            {
                                control.Text = CVM.Options.Caption_ParkDropDown_Forward.Substring(0, spaceFwd).Trim();
                                control.Text2 = CVM.Options.Caption_ParkDropDown_Forward.Substring(spaceFwd).Trim();
                            }
                            else
                            {
                                control.Text = CVM.Options.Caption_ParkDropDown_Forward;
                                control.Text2 = "";
                            }
                            
                            
                            control.Visible = true;
                            break;
                        case enumTouchFunction.PrintBump:
                            control.Text = CVM.Options.Caption_BB_Print;
                            // The second line carries the bump caption prefixed with "&", next to
                            // the print caption.
                            control.Text2 = "&" + CVM.Options.Caption_BB_Bump_Lower;
                            control.Visible = true;
                            break;
                        case enumTouchFunction.Print:
                            control.Text = CVM.Options.Caption_BB_Print;
                            control.Text2 = "";
                            control.Visible = true;
                            break;
                        case enumTouchFunction.Recipe:
                            control.Text = CVM.Options.Caption_Utility_Recipe;
                            control.Text2 = "";
                            control.Visible = true;
                            break;
                        case enumTouchFunction.Park:
                            control.Text = CVM.Options.Caption_ParkDropDown_Park;
                            control.Text2 = "";
                            control.Visible = true;
                            break;
                        case enumTouchFunction.X1:
                            control.Text = "X1";
                            control.Text2 = "";
                            control.Visible = true;
                            break;
                        case enumTouchFunction.X2:
                            control.Text = "X2";
                            control.Text2 = "";
                            control.Visible = true;

                            break;
                        case enumTouchFunction.Split:
                            control.Text = "Split";
                            control.Text2 = "";
                            control.Visible = true;

                            break;
                        case enumTouchFunction.Summary:
                            control.Text = "Summary";
                            control.Text2 = "";
                            control.Visible = true;
                            
                            break;
                        case enumTouchFunction.Manager:
                            control.Text = "Manager";
                            control.Text2 = "";
                            control.Visible = true;

                            break;
                        case enumTouchFunction.ItemView:
                            control.Text = "ItemView";
                            control.Text2 = "";
                            control.Visible = true;
                            
                            break;
                    }
                }
            }

            // The back buffer is swapped for one shorter by the panel height, so order drawing
            // stops above the panel; the old bitmap and graphics are disposed first, and
            // GetClassicDisplayIndex measures text with the new m_Graphics.
            m_Bitmap.Dispose();
            m_Graphics.Dispose();

            m_Bitmap = new Bitmap(this.ClientSize.Width, this.ClientSize.Height - CVM.Options.Touch_PanelHeight);
            m_Graphics = Graphics.FromImage(m_Bitmap);

        }
        //------------------------------------------------------------------

        private void Function_CommandPanel_Off()
        {
            // With the panel hidden, the back buffer is rebuilt to the full client area in the
            // same way.
            commandPanel.Visible = false;

            m_Bitmap.Dispose();
            m_Graphics.Dispose();

            m_Bitmap = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
            m_Graphics = Graphics.FromImage(m_Bitmap);

        }
        //------------------------------------------------------------------
        IndexContainer GetClassicDisplayIndex(int nNumOfPanels, orderpointerlist PointerList, bool bReturnMatching, ref int nPrevCount, ref int nRecallCount, out int nOrdersNotOnScreen)
        {

            // Splits each active order into pages of MyItemsPerPane lines, one index entry per
            // page, with the order position, first and last item index, a continuation flag and
            // header and footer counts. Count is treated as the index of the last filled entry,
            // with -1 meaning empty, since it is incremented before each write.
            IndexContainer Index = new IndexContainer();
            int MyItemsPerPane;
            int[] activeList;

            // 50 px of each panel are kept out of the line budget. Line height is measured from
            // "Test" in m_ItemFont, e.g. 450 px less 50 at 20 px per line gives 20 lines per pane.
            int PanelHeight = CurrentMode.PanelHeight;
            PanelHeight -= 50;
            int PixelsPerLine;
            SizeF myStringSize;

            myStringSize = m_Graphics.MeasureString("Test", m_ItemFont);
            PixelsPerLine = (int)(myStringSize.Height);

            MyItemsPerPane = PanelHeight / PixelsPerLine;
            // A pane is given at least one line, so the division and modulo by MyItemsPerPane
            // below never divide by zero.
            if (MyItemsPerPane < 1)
            {
                MyItemsPerPane = 1;
            }

            // Each enabled name row (server, revenue, mode, customer) adds one header line to
            // every order.
            int extraRows = 0;
            if (CVM.Options.ShowServerName)
                extraRows++;
            if (CVM.Options.ShowRevenueName)
                extraRows++;
            if (CVM.Options.ShowModeName)
                extraRows++;
            if (CVM.Options.ShowCustomerName)
                extraRows++;

            // bReturnMatching picks which of the two active lists in PointerList is paged.
            if (bReturnMatching)
                activeList = PointerList.activeMatching;
            else
                activeList = PointerList.activeNonMatching;

            int j;
            int orderPos;
            int headerCount;
            int itemCount;
            int pageCount;
            int footerCount;
            for (j = 0; j < activeList.Length; j++)
            {
                orderPos = activeList[j];
                // The header holds the name rows, one more for a break-in order, and the non-empty
                // remarks unless ShowRemarkAtBottom moves them into the footer. Remarks count only
                // when ShowRemark is on.
                headerCount = extraRows;
                if (CVM.Orders[orderPos].BreakIn)
                    headerCount++;
                footerCount = 0;
                if (CVM.Options.ShowRemark)
                {
                    if (CVM.Options.ShowRemarkAtBottom)
                    {
                        if (CVM.Orders[orderPos].Remark1 != "") footerCount++;
                        if (CVM.Orders[orderPos].Remark2 != "") footerCount++;
                        if (CVM.Orders[orderPos].Remark3 != "") footerCount++;
                    }
                    else
                    {
                        if (CVM.Orders[orderPos].Remark1 != "") headerCount++;
                        if (CVM.Orders[orderPos].Remark2 != "") headerCount++;
                        if (CVM.Orders[orderPos].Remark3 != "") headerCount++;
                    }
                }
                // ItemCount is used as the last item index, since ItemText[ItemCount] is read as
                // the final line, so one is added to get the number of item lines; a hidden
                // completed line is then taken off.
                itemCount = headerCount + CVM.Orders[orderPos].ItemCount + 1 + footerCount;
                if (!CVM.Options.ShowCompletedLine)
                {
                    if (CVM.Orders[orderPos].ItemText[CVM.Orders[orderPos].ItemCount] == CVM.Options.Caption_CompletedLine)
                        itemCount = itemCount - 1;
                }


                // The number of pages is rounded up. Example: a header of 2, ItemCount 30 (31
                // lines) and no footer give 33 lines, which at 20 per pane makes 2 pages.
                pageCount = (itemCount / MyItemsPerPane);

                if ((itemCount % MyItemsPerPane) > 0)
                    pageCount++;


                int panelIndex;
                for (panelIndex = 0; panelIndex < pageCount; panelIndex++)
                {
                    Index.Count++;
                    Index.Entry[Index.Count].OrderPos = orderPos;
                    // Header lines fill the first rows of page 0, so page p covers items p*N -
                    // header to (p+1)*N - header - 1. With N=20 and a header of 2, page 0 holds
                    // items 0..17 and page 1 holds 18..37, which is cut back to ItemCount 30
                    // below.
                    Index.Entry[Index.Count].StartItem = ((panelIndex * MyItemsPerPane) - headerCount);
                    if (Index.Entry[Index.Count].StartItem < 0) Index.Entry[Index.Count].StartItem = 0;
                    Index.Entry[Index.Count].EndItem = (((panelIndex + 1) * MyItemsPerPane) - headerCount - 1);
                    // When the header alone fills a page, the end would fall before the start, so
                    // the end is held at the start.
                    if (Index.Entry[Index.Count].EndItem < Index.Entry[Index.Count].StartItem)
                    {
                        Index.Entry[Index.Count].EndItem = Index.Entry[Index.Count].StartItem;
                    }
                    if (Index.Entry[Index.Count].EndItem > CVM.Orders[orderPos].ItemCount)
                        Index.Entry[Index.Count].EndItem = CVM.Orders[orderPos].ItemCount;

                    // A page that would end on a hidden completed line ends one item earlier.
                    if (!CVM.Options.ShowCompletedLine)
                    {
                        if (CVM.Orders[orderPos].ItemText[Index.Entry[Index.Count].EndItem] == CVM.Options.Caption_CompletedLine)
                            Index.Entry[Index.Count].EndItem = Index.Entry[Index.Count].EndItem - 1;
                    }
                    // Every page but the last is marked Continued. The header count is written
                    // only on the first page and the footer count only on the last, so other pages
                    // keep whatever the entry already holds.
                    Index.Entry[Index.Count].Continued = false;
                    if ((panelIndex + 1) < pageCount)
                        Index.Entry[Index.Count].Continued = true;
                    if (panelIndex == 0) Index.Entry[Index.Count].HeaderCount = headerCount;
                    if ((panelIndex + 1) == pageCount) Index.Entry[Index.Count].FooterCount = footerCount;
                    Index.Entry[Index.Count].LinesPerPanel = MyItemsPerPane;
                    Index.Entry[Index.Count].PixelsPerLine = PixelsPerLine;
                }
            }
            // A SpanLetter above 1 first applies the incoming exclude list. Any SpanLetter above 0
            // builds the exclude list for the visible panels. Then, walking back from the last
            // panel, each Continued entry is blanked with OrderPos -1 until a final page is
            // reached, so an order whose pages run past the screen's end is not shown in part.
            if (CVM.Options.SpanLetter > 1)
                Index = SpanInfo.ApplyIncomingExcludeListToIndex(Index, false);
            if (CVM.Options.SpanLetter > 0)
            {
                SpanInfo.BuildExcludeList(Index, nNumOfPanels);

                int i5;
                int BreakPos = (nNumOfPanels - 1);
                i5 = BreakPos;
                while (i5 >= 0)
                {
                    if (Index.Entry[i5].Continued == true)
                    {
                        Index.Entry[i5].OrderPos = -1;
                    }
                    else break;
                    i5--;
                }

            }
            // Each order has exactly one entry that is not Continued, its last page, so every such
            // entry on the visible panels counts as an order on screen. Example: 10 orders and 6
            // panels holding 2 continued entries leave 10 - 4 = 6 not on screen. The count never
            // goes below zero and is forced to zero when SpanLetter is above 1.
            nOrdersNotOnScreen = activeList.Length;
            for (int i = 0; i < nNumOfPanels; i++)
            {
                if (!Index.Entry[i].Continued) nOrdersNotOnScreen--;
            }
            if (nOrdersNotOnScreen < 0) nOrdersNotOnScreen = 0;
            if (CVM.Options.SpanLetter > 1) nOrdersNotOnScreen = 0;
			{
			
				int BreakPos;
				int i;
				int j2;
				IndexContainer RecallIndex;
				int[] bumpedList;
				int itemsPerLine2;
                // Preview wins over recall when both counts are set. Both are ref parameters, so
                // the caller gets back the clamped values.
                if (nPrevCount > 0)
                {
                    //DO PREVIEW FOR CLASSIC
                    BreakPos = (nNumOfPanels - 1);
                    // Preview can step only as far as the entries past the last panel. With Count
                    // 9 (ten entries) and 4 panels, BreakPos is 3 and at most 6 steps are kept.
                    if (nPrevCount > (Index.Count - BreakPos))
					{
                        nPrevCount = (Index.Count - BreakPos);

						if (nPrevCount<0) nPrevCount = 0;
					}

                    if ((Index.Count > BreakPos) && (nPrevCount > 0))
                    {
                            // Each preview step moves one entry past the last visible panel, e.g.
                            // BreakPos 3 with one step targets entry 4; the target never passes
                            // Count.
                            int targetIndex = BreakPos + nPrevCount;
                            if (targetIndex > Index.Count)
                            {
                                targetIndex = Index.Count;
                                nPrevCount = targetIndex - BreakPos;
                            }
                        
                            switch(CVM.Options.PreviewRecallFunction)
                            {
                                case PreviewRecallFunc.MultiBox:
                                case PreviewRecallFunc.ByPage:
                                    
                                    
                                    // Paged preview copies entries starting at jump, which is the
                                    // panel count or the preview count if larger, into the first
                                    // panels. At most nPrevCount panels are filled, each marked
                                    // Preview. Example: with 4 panels and 2 steps, panels 0 and 1
                                    // show entries 4 and 5, and panels 2 and 3 are left as they
                                    // were.
                                    int jump = nNumOfPanels;
                                    if(nPrevCount > nNumOfPanels)
                                        jump = nPrevCount;

                                    for(i = 0; i < nNumOfPanels; i++)
                                    {
                                        if(i > nPrevCount - 1)
                                        {
                                            break;
                                        }
                                        Index.Entry[i] = Index.Entry[jump + i];
                                        Index.Entry[i].Type = OrderType.Preview;
                                    }
                                    
                                    break;
                                case PreviewRecallFunc.SingleBox:
                                default:
                                    // SingleBox, and any other setting, replaces only the first
                                    // panel with the target entry.
                                    Index.Entry[0] = Index.Entry[targetIndex];
                                    Index.Entry[0].Type = OrderType.Preview;
                                    break;
                            }
                    }
                }

                else if (nRecallCount > 0)
                {
                    //DO RECALL FOR CLASSIC
                    BreakPos = (nNumOfPanels - 1);
                    // Recall pages the bumped orders into a separate index, using the same header,
                    // footer and page split and the same lines per pane as the active orders.
                    RecallIndex = new IndexContainer();
                    if (bReturnMatching)
                        bumpedList = PointerList.bumpedMatching;
                    else
                        bumpedList = PointerList.bumpedNonMatching;

                    for (j = 0; j < bumpedList.Length; j++)
                    {
                        orderPos = bumpedList[j];
                        headerCount = extraRows;
                        if (CVM.Orders[orderPos].BreakIn)
                            headerCount++;
                        footerCount = 0;
                        if (CVM.Options.ShowRemark)
                        {
                            if (CVM.Options.ShowRemarkAtBottom)
                            {
                                if (CVM.Orders[orderPos].Remark1 != "") footerCount++;
                                if (CVM.Orders[orderPos].Remark2 != "") footerCount++;
                                if (CVM.Orders[orderPos].Remark3 != "") footerCount++;
                            }
                            else
                            {
                                if (CVM.Orders[orderPos].Remark1 != "") headerCount++;
                                if (CVM.Orders[orderPos].Remark2 != "") headerCount++;
                                if (CVM.Orders[orderPos].Remark3 != "") headerCount++;
                            }
                        }
                        itemCount = headerCount + CVM.Orders[orderPos].ItemCount + 1 + footerCount;
                        if (!CVM.Options.ShowCompletedLine)
                        {
                            if (CVM.Orders[orderPos].ItemText[CVM.Orders[orderPos].ItemCount] == CVM.Options.Caption_CompletedLine)
                                itemCount = itemCount - 1;
                        }

                        // The number of pages this bumped order needs, rounded up as for active
                        // orders.
                        itemsPerLine2 = (itemCount / MyItemsPerPane);

                        if ((itemCount % MyItemsPerPane) > 0)
                            itemsPerLine2++;


                        for (i = 0; i < itemsPerLine2; i++)
                        {
                            RecallIndex.Count++;
                            RecallIndex.Entry[RecallIndex.Count].OrderPos = orderPos;
                            RecallIndex.Entry[RecallIndex.Count].StartItem = ((i * MyItemsPerPane) - headerCount);
                            if (RecallIndex.Entry[RecallIndex.Count].StartItem < 0) RecallIndex.Entry[RecallIndex.Count].StartItem = 0;
                            RecallIndex.Entry[RecallIndex.Count].EndItem = (((i + 1) * MyItemsPerPane) - headerCount - 1);
                            // As in the active list, the end is held at or after the start, so a
                            // header that fills a whole panel keeps the range non-empty.
                            if (RecallIndex.Entry[RecallIndex.Count].EndItem < RecallIndex.Entry[RecallIndex.Count].StartItem)
                            {
                                RecallIndex.Entry[RecallIndex.Count].EndItem = RecallIndex.Entry[RecallIndex.Count].StartItem;
                            }
                            if (RecallIndex.Entry[RecallIndex.Count].EndItem > CVM.Orders[orderPos].ItemCount)
                                RecallIndex.Entry[RecallIndex.Count].EndItem = CVM.Orders[orderPos].ItemCount;

                            if (!CVM.Options.ShowCompletedLine)
                            {
                                if (CVM.Orders[orderPos].ItemText[RecallIndex.Entry[RecallIndex.Count].EndItem] == CVM.Options.Caption_CompletedLine)
                                    RecallIndex.Entry[RecallIndex.Count].EndItem = RecallIndex.Entry[RecallIndex.Count].EndItem - 1;
                            }
                            RecallIndex.Entry[RecallIndex.Count].Continued = false;
                            if ((i + 1) < itemsPerLine2)
                                RecallIndex.Entry[RecallIndex.Count].Continued = true;
                            if (i == 0) RecallIndex.Entry[RecallIndex.Count].HeaderCount = headerCount;
                            if ((i + 1) == itemsPerLine2) RecallIndex.Entry[RecallIndex.Count].FooterCount = footerCount;
                            RecallIndex.Entry[RecallIndex.Count].LinesPerPanel = MyItemsPerPane;
                            RecallIndex.Entry[RecallIndex.Count].PixelsPerLine = PixelsPerLine;
                        }


                    }

                    // A Count above -1 means at least one recall page exists, and the recall count
                    // is capped at the number of recall entries.
                    if (RecallIndex.Count > -1)
                    {
                        if (nRecallCount > (RecallIndex.Count + 1))
                        {
                            nRecallCount = RecallIndex.Count + 1;
                        }
                        switch(CVM.Options.PreviewRecallFunction)
                        {
                            case PreviewRecallFunc.MultiBox:
                            case PreviewRecallFunc.ByPage:
                            // Paged recall fills panels from the last one backwards with recall
                            // entries nRecallCount-1 down to 0. Example: 4 panels and 3 steps put
                            // entries 2, 1 and 0 in panels 3, 2 and 1, and panel 0 is left as it
                            // was.
                            j2 = nRecallCount - 1;
                            for (i = BreakPos; i >= 0; i--)
                            {
                                if (j2 < 0) break;
                                Index.Entry[i] = RecallIndex.Entry[j2];
                                Index.Entry[i].Type = OrderType.Recall;
                                j2--;
                            }
                            break;

                            case PreviewRecallFunc.SingleBox:
                            default:
                            // SingleBox, and any other setting, shows only recall entry
                            // nRecallCount-1 in the last panel.
                            Index.Entry[BreakPos] = RecallIndex.Entry[nRecallCount - 1];
                            Index.Entry[BreakPos].Type = OrderType.Recall;

                            break;
                        }
                    }
                    else
                    {
                        // With no bumped orders, the caller's recall count is reset to zero.
                        nRecallCount = 0;
                    }
                 }
			 }
             // The entries returned are the paged active orders, with any preview or recall pages
             // written over the visible panels.
             return Index;
        }
        #endregion
        //------------------------------------------------------------------
        private void GetCrunchedInitialOrdersOnScreen(int nNumberOfPanels, int nPixelsPerPanel, int nPixelsPerLine, List<int> OrderList, ref List<int> Fits, ref List<int> DoesntFit)
        {
            // Packs orders by pixel height into nNumberOfPanels panels, filling each from the top.
            // Orders placed on screen are appended to Fits and the rest to DoesntFit; neither list
            // is cleared first.
            int orderPos;
            int itemCount;
            int pixelsNeeded;
            int panelIndex = 0;
            int panelPixels = 0;
            int nextStart = 0;
            // Each order carries 50 px of fixed overhead, 53 with the status box at the top, plus
            // 10 more added in pixelsNeeded.
            int testPixelsPerPanel = 50;

			if(CVM.Options.StatusBoxAtTop)
            {
            	testPixelsPerPanel = testPixelsPerPanel + 3;
            }

            for (int i = 0; i < OrderList.Count; i++)
            {
                orderPos = OrderList[i];
                // The line count covers the break-in line, the enabled name rows and the non-empty
                // remarks. Remarks are counted when ShowRemark is on or the order is in training
                // mode, wherever they are drawn.
                itemCount = 0;
                if (CVM.Orders[orderPos].BreakIn)
                    itemCount++;
                if (CVM.Options.ShowServerName)
                    itemCount++;
                if (CVM.Options.ShowRevenueName)
                    itemCount++;
                if (CVM.Options.ShowModeName)
                    itemCount++;
                if (CVM.Options.ShowCustomerName)
                    itemCount++;
                if (CVM.Options.ShowRemark || CVM.Orders[orderPos].TrainingMode)
                {
                    	if (CVM.Orders[orderPos].Remark1 != "") itemCount++;
                    	if (CVM.Orders[orderPos].Remark2 != "") itemCount++;
                    	if (CVM.Orders[orderPos].Remark3 != "") itemCount++;
                }
                // ItemCount is the last item index, so one is added to get the item lines, then
                // one more line is counted for each order; a hidden completed line is taken off
                // below.
                itemCount += CVM.Orders[orderPos].ItemCount;
                itemCount++;

                itemCount++;

                if (!CVM.Options.ShowCompletedLine)
                {
                    if (CVM.Orders[orderPos].ItemText[CVM.Orders[orderPos].ItemCount] == CVM.Options.Caption_CompletedLine)
                        itemCount--;
                }

                // Example: 12 lines at 20 px without the status box at the top need 240 + 50 + 10
                // = 300 px.
                pixelsNeeded = (itemCount * (nPixelsPerLine)) + testPixelsPerPanel + 10;

                // An order taller than a panel runs over into the next panel, and what it spills
                // is carried as used pixels there, e.g. 700 px on 500 px panels leaves 200 px
                // used. When the current panel already holds something, the order first moves to a
                // fresh panel.
                if (pixelsNeeded > nPixelsPerPanel) // bumped
                {
                    if (panelPixels == 0)	// that's all it fits on panel, bump is one page
                    {
                        Fits.Add(orderPos);
                        if ((panelIndex + 1) < nNumberOfPanels) // if more panels available
                        {
                            panelIndex++;
                            panelPixels = pixelsNeeded - nPixelsPerPanel;
                        }
                        else // no more screen
                        {
                            // The tall order has been placed on the last panel, so the orders
                            // after it do not fit.
                            nextStart = (i + 1);
                            break;
                        }
                    }
                    else
                    {
                        if ((panelIndex + 1) < nNumberOfPanels) // if more panels available
                        {
                            panelIndex++;
                            Fits.Add(orderPos);
                            if ((panelIndex + 1) < nNumberOfPanels) // if more panels available
                            {
                                panelIndex++;
                                panelPixels = pixelsNeeded - nPixelsPerPanel;
                            }
                            else // no more screen
                            {
                                nextStart = (i + 1);
                                break;
                            }
                        }
                        else
                        {
                            // There is no fresh panel to start the tall order on, so it and all
                            // later orders do not fit.
                            nextStart = i;
                            break;
                        }
                    }
                }
                else
                {
                    bool fitting = true;
                    // An order that fits in the pixels left on the current panel is added there;
                    // otherwise it starts a new panel, if one is left.
                    if (pixelsNeeded > (nPixelsPerPanel - panelPixels))
                    {
                        fitting = false;
                    }
                    if (fitting)
                    {
                        panelPixels += pixelsNeeded;
                        Fits.Add(orderPos);
                    }
                    else
                    {
                        if ((panelIndex + 1) < nNumberOfPanels) // if more panels available
                        {
                            panelIndex++;
                            panelPixels = pixelsNeeded;
                            Fits.Add(orderPos);
                        }
                        else // no more screen
                        {
                            // No panel is left, so this order and all later ones do not fit.
                            nextStart = i;
                            break;
                        }
                    }
                }
            }
            // nextStart stays 0 unless the loop broke early, and the first order is always placed,
            // so a zero here means every order fit and DoesntFit gets nothing.
            if (nextStart > 0) // not everything fits on screen
            {
                for (int j = nextStart; j < OrderList.Count; j++)
                {
                    DoesntFit.Add(OrderList[j]);
                }
            }
        }
    }
}
