/*
 * Holds part of the main form's logic. It sends recipe requests through whichever utility
 * connection is up and shows or hides the touch command panel at the bottom of the form. It also
 * splits the active orders into panel-sized pieces for the classic display. The panel methods
 * rebuild the shared off-screen bitmap and graphics, leaving room for the panel or not.
 * GetClassicDisplayIndex measures its line height with that same graphics object. Preview or
 * recall counts passed in by reference can replace entries in the computed index, and the method
 * writes the clamped counts back to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TTLVProtocol;

namespace TORNEREL
{
    public partial class MainForm2 : Form
    {
        #region utility interface
        /// <summary>
        /// Tries the main utility first and falls back to the backup utility only when the main one
        /// is not connected. The packet type picks the request form: "CVMHYB" sends both item name
        /// and recipe ID, the other three listed types send only the item name, and any other type
        /// sends nothing.
        /// </summary>
        public void Function_RequestRecipe(string itemName, string recipeID, string packetType)
        {
            if (CVM.DetectCVMs.MainUtility.Connected)
            {
                switch (packetType)
                {
                    // Only this packet type uses recipeID; the other cases ignore it.
                    case "CVMHYB":
                        m_QCard.RequestRecipeType2(CVM.DetectCVMs.MainUtility.IP, itemName, recipeID);
                        break;
                    case "CVMIMD":
                    case "CVM001":
                    case "GEN001":
                        m_QCard.RequestRecipe(CVM.DetectCVMs.MainUtility.IP, itemName);
                        break;
                }
            }
            else
            {
                // Reached only when the main utility is down; uses the same packet-type mapping
                // against the backup utility's address.
                if (CVM.DetectCVMs.BackupUtility.Connected)
                {
                    switch (packetType)
                    {
                        case "CVMHYB":
                            m_QCard.RequestRecipeType2(CVM.DetectCVMs.BackupUtility.IP, itemName, recipeID);
                            break;
                        case "CVMIMD":
                        case "CVM001":
                        case "GEN001":
                            m_QCard.RequestRecipe(CVM.DetectCVMs.BackupUtility.IP, itemName);
                            break;
                    }
                }
                else
                {
                    // Neither utility is connected. The shared message box is reused while it is
                    // still alive and created again only if it was never made or has been
                    // disposed, so a closed box does not cause an exception.
                    if (CVM.CVMMessageBox == null || CVM.CVMMessageBox.IsDisposed)
                    {
                        CVM.CVMMessageBox = new MessageBoxForm();
                    }
                    // The message is built from three option captions joined by line breaks, with
                    // a blank line before the restore prompt.
                    CVM.CVMMessageBox.ShowMessage(CVM.Options.Caption_Recipe_RetrieveRecipe, CVM.Options.Caption_Recipe_UtilNotRunning1 + "\r\n" + CVM.Options.Caption_Recipe_UtilNotRunning2 + "\r\n\r\n" + CVM.Options.Caption_RestoreToExit, PromptResult.RESTORE, this);
                }
            }
        }
        #endregion

        #region OnDisplay functions

        /// <summary>
        /// Shows the command panel, sizes and colours it from the options, and lays out and labels
        /// its numbered buttons. It then rebuilds the off-screen bitmap so that it covers only the
        /// client area above the panel.
        /// </summary>
        private void Function_CommandPanel_On()
        {
            commandPanel.Visible = true;

            // Off Windows CE in demo mode the panel is placed against the client area. Otherwise
            // it uses the form's own Bottom and Width.
            if (Environment.OSVersion.Platform != PlatformID.WinCE && CVM.DemoMode)
            {
                commandPanel.Top = ClientSize.Height - CVM.Options.Touch_PanelHeight;
                commandPanel.Width = ClientSize.Width;
            }
            else
            {
                commandPanel.Top = Bottom - CVM.Options.Touch_PanelHeight;
                commandPanel.Width = Width;
            }
            commandPanel.Height = CVM.Options.Touch_PanelHeight;

            commandPanel.BackColor = CVM.Options.Color_TouchPanel_Gradient1;
            commandPanel.BackColor2 = CVM.Options.Color_TouchPanel_Gradient2;
            commandPanel.BorderColor = CVM.Options.Color_TouchPanel_Border;

            // Buttons leave a 3-pixel margin above and below inside the panel, matching Top = 3
            // below.
            int buttonHeight = commandPanel.Height - 6;
            // The 70 pixels reserved cover nine 6-pixel gaps between ten buttons (54) plus 16
            // pixels of outer margin. Example: a panel 1000 wide gives (1000 - 70) / 10 = 93
            // pixels per button.
            int buttonWidth = (commandPanel.Width - 70) / 10;
            // Centres the row of ten buttons and nine gaps. Example: width 1000, buttonWidth 93
            // gives (1000 - (930 + 54)) / 2 = 8 pixels on each side.
            int buttonOffset = (commandPanel.Width - ((buttonWidth * 10) + 54)) / 2;

            // Every control in the panel is enumerated as the rounded-button type, but only those
            // whose names start with the command-panel prefix are laid out.
            foreach (ClassTransparentRoundedControl button in commandPanel.Controls)
            {
                if (button.Name.StartsWith("button_CommandPanel"))
                {
                    // The number after the prefix is the button's 1-based slot. A name with a
                    // non-numeric suffix would make Convert.ToInt32 throw.
                    int buttonNumber = Convert.ToInt32(button.Name.Replace("button_CommandPanel", ""));
                    int adjButtonNumber = buttonNumber - 1;
                    button.Height = buttonHeight;
                    button.Top = 3;
                    button.Width = buttonWidth;
                    // Slot position is offset + index × (width + 6). Example: button 3 (index 2)
                    // with width 93 and offset 8 lands at 8 + 186 + 12 = 206.
                    button.Left = buttonOffset + (((buttonWidth) * adjButtonNumber) + (6 * adjButtonNumber));

                    // Each of the ten buttons takes its own touch function and colour set from the
                    // options.
                    switch (button.Name)
                    {
                        case "button_CommandPanel1":
                            button.TouchFunction = CVM.Options.Touch_Function_1;
                            button.BackColor = CVM.Options.Color_TouchButton1_Gradient1;
                            button.BackColor2 = CVM.Options.Color_TouchButton1_Gradient2;
                            button.BorderColor = CVM.Options.Color_TouchButton1_Border;
                            // The pushed state swaps the two gradient colours, so a pressed button
                            // shows its gradient reversed.
                            button.PushedColor = CVM.Options.Color_TouchButton1_Gradient2;
                            button.PushedColor2 = CVM.Options.Color_TouchButton1_Gradient1;
                            button.ForeColor = CVM.Options.Color_TouchButton1_Text;
                            button.ForeColor2 = CVM.Options.Color_TouchButton1_Text;
                            break;
                        case "button_CommandPanel2":
                            button.TouchFunction = CVM.Options.Touch_Function_2;
                            button.BackColor = CVM.Options.Color_TouchButton2_Gradient1;
                            button.BackColor2 = CVM.Options.Color_TouchButton2_Gradient2;
                            button.BorderColor = CVM.Options.Color_TouchButton2_Border;
                            button.PushedColor = CVM.Options.Color_TouchButton2_Gradient2;
                            button.PushedColor2 = CVM.Options.Color_TouchButton2_Gradient1;
                            button.ForeColor = CVM.Options.Color_TouchButton2_Text;
                            button.ForeColor2 = CVM.Options.Color_TouchButton2_Text;
                            break;
                        case "button_CommandPanel3":
                            button.TouchFunction = CVM.Options.Touch_Function_3;
                            button.BackColor = CVM.Options.Color_TouchButton3_Gradient1;
                            button.BackColor2 = CVM.Options.Color_TouchButton3_Gradient2;
                            button.BorderColor = CVM.Options.Color_TouchButton3_Border;
                            button.PushedColor = CVM.Options.Color_TouchButton3_Gradient2;
                            button.PushedColor2 = CVM.Options.Color_TouchButton3_Gradient1;
                            button.ForeColor = CVM.Options.Color_TouchButton3_Text;
                            button.ForeColor2 = CVM.Options.Color_TouchButton3_Text;
                            break;
                        case "button_CommandPanel4":
                            button.TouchFunction = CVM.Options.Touch_Function_4;
                            button.BackColor = CVM.Options.Color_TouchButton4_Gradient1;
                            button.BackColor2 = CVM.Options.Color_TouchButton4_Gradient2;
                            button.BorderColor = CVM.Options.Color_TouchButton4_Border;
                            button.PushedColor = CVM.Options.Color_TouchButton4_Gradient2;
                            button.PushedColor2 = CVM.Options.Color_TouchButton4_Gradient1;
                            button.ForeColor = CVM.Options.Color_TouchButton4_Text;
                            button.ForeColor2 = CVM.Options.Color_TouchButton4_Text;
                            break;
                        case "button_CommandPanel5":
                            button.TouchFunction = CVM.Options.Touch_Function_5;
                            button.BackColor = CVM.Options.Color_TouchButton5_Gradient1;
                            button.BackColor2 = CVM.Options.Color_TouchButton5_Gradient2;
                            button.BorderColor = CVM.Options.Color_TouchButton5_Border;
                            button.PushedColor = CVM.Options.Color_TouchButton5_Gradient2;
                            button.PushedColor2 = CVM.Options.Color_TouchButton5_Gradient1;
                            button.ForeColor = CVM.Options.Color_TouchButton5_Text;
                            button.ForeColor2 = CVM.Options.Color_TouchButton5_Text;
                            break;
                        case "button_CommandPanel6":
                            button.TouchFunction = CVM.Options.Touch_Function_6;
                            button.BackColor = CVM.Options.Color_TouchButton6_Gradient1;
                            button.BackColor2 = CVM.Options.Color_TouchButton6_Gradient2;
                            button.BorderColor = CVM.Options.Color_TouchButton6_Border;
                            button.PushedColor = CVM.Options.Color_TouchButton6_Gradient2;
                            button.PushedColor2 = CVM.Options.Color_TouchButton6_Gradient1;
                            button.ForeColor = CVM.Options.Color_TouchButton6_Text;
                            button.ForeColor2 = CVM.Options.Color_TouchButton6_Text;
                            break;
                        case "button_CommandPanel7":
                            button.TouchFunction = CVM.Options.Touch_Function_7;
                            button.BackColor = CVM.Options.Color_TouchButton7_Gradient1;
                            button.BackColor2 = CVM.Options.Color_TouchButton7_Gradient2;
                            button.BorderColor = CVM.Options.Color_TouchButton7_Border;
                            button.PushedColor = CVM.Options.Color_TouchButton7_Gradient2;
                            button.PushedColor2 = CVM.Options.Color_TouchButton7_Gradient1;
                            button.ForeColor = CVM.Options.Color_TouchButton7_Text;
                            button.ForeColor2 = CVM.Options.Color_TouchButton7_Text;
                            break;
                        case "button_CommandPanel8":
                            button.TouchFunction = CVM.Options.Touch_Function_8;
                            button.BackColor = CVM.Options.Color_TouchButton8_Gradient1;
                            button.BackColor2 = CVM.Options.Color_TouchButton8_Gradient2;
                            button.BorderColor = CVM.Options.Color_TouchButton8_Border;
                            button.PushedColor = CVM.Options.Color_TouchButton8_Gradient2;
                            button.PushedColor2 = CVM.Options.Color_TouchButton8_Gradient1;
                            button.ForeColor = CVM.Options.Color_TouchButton8_Text;
                            button.ForeColor2 = CVM.Options.Color_TouchButton8_Text;
                            break;
                        case "button_CommandPanel9":
                            button.TouchFunction = CVM.Options.Touch_Function_9;
                            button.BackColor = CVM.Options.Color_TouchButton9_Gradient1;
                            button.BackColor2 = CVM.Options.Color_TouchButton9_Gradient2;
                            button.BorderColor = CVM.Options.Color_TouchButton9_Border;
                            button.PushedColor = CVM.Options.Color_TouchButton9_Gradient2;
                            button.PushedColor2 = CVM.Options.Color_TouchButton9_Gradient1;
                            button.ForeColor = CVM.Options.Color_TouchButton9_Text;
                            button.ForeColor2 = CVM.Options.Color_TouchButton9_Text;
                            break;
                        case "button_CommandPanel10":
                            button.TouchFunction = CVM.Options.Touch_Function_10;
                            button.BackColor = CVM.Options.Color_TouchButton10_Gradient1;
                            button.BackColor2 = CVM.Options.Color_TouchButton10_Gradient2;
                            button.BorderColor = CVM.Options.Color_TouchButton10_Border;
                            button.PushedColor = CVM.Options.Color_TouchButton10_Gradient2;
                            button.PushedColor2 = CVM.Options.Color_TouchButton10_Gradient1;
                            button.ForeColor = CVM.Options.Color_TouchButton10_Text;
                            button.ForeColor2 = CVM.Options.Color_TouchButton10_Text;
                            break;
                    }
                    // Every button gets the same font. Font2 is cleared so the second text line
                    // uses the default.
                    button.Font = new Font(CVM.Options.FontName, CVM.Options.Touch_FontSize, CVM.Options.FontStyle);
                    button.Font2 = null;
                    // The assigned touch function decides the caption and whether the button shows
                    // at all. Functions not listed here keep whatever text and visibility the
                    // button already had.
                    switch (button.TouchFunction)
                    {
                        // A slot with no function is hidden and its captions cleared.
                        case enumTouchFunction.None:
                            button.Text = "";
                            button.Text2 = "";
                            button.Visible = false;
                            break;
                        case enumTouchFunction.Preview:
                            button.Text = CVM.Options.Caption_Preview;
                            button.Text2 = "";
                            button.Visible = true;
                            break;
                        case enumTouchFunction.Recall:
                            button.Text = CVM.Options.Caption_Recall;
                            button.Text2 = "";
                            button.Visible = true;
                            break;
                        case enumTouchFunction.Restore:
                            button.Text = CVM.Options.Caption_DashMode_Close_Upper;
                            button.Text2 = "";
                            button.Visible = true;
                            break;
                        case enumTouchFunction.Dashboard:
                            // The dashboard caption is split into two lines after its first four
                            // characters.
                            button.Text = CVM.Options.Caption_Dashboard_Label.Substring(0, 4);
                            button.Text2 = CVM.Options.Caption_Dashboard_Label.Substring(4);
                            button.Visible = true;
                            break;
                        case enumTouchFunction.Bump:
                            button.Text = CVM.Options.Caption_BB_Bump_Lower;
                            button.Text2 = "";
                            button.Visible = true;
                            break;
                        case enumTouchFunction.Fire:
                            button.Text = CVM.Options.Caption_BB_Bump_Upper;
                            button.Text2 = "";
                            button.Visible = true;
                            break;
                        case enumTouchFunction.Forward:
                            // Splits the forward caption at its first space into an upper and a
                            // lower line. For example "Send Forward" would show "Send" over
                            // "Forward".
                            int spacePos = CVM.Options.Caption_ParkDropDown_Forward.IndexOf(' ');
                            if (spacePos > -1)
                            {
                                button.Text = CVM.Options.Caption_ParkDropDown_Forward.Substring(0, spacePos).Trim();
                                button.Text2 = CVM.Options.Caption_ParkDropDown_Forward.Substring(spacePos).Trim();
                            }
                            else
                            {
                                // A caption with no space stays on one line.
                                button.Text = CVM.Options.Caption_ParkDropDown_Forward;
                                button.Text2 = "";
                            }
                            button.Visible = true;
                            break;
                        case enumTouchFunction.Print:
                            button.Text = CVM.Options.Caption_BB_Print;
                            button.Text2 = "";
                            button.Visible = true;
                            break;
                        case enumTouchFunction.Recipe:
                            button.Text = CVM.Options.Caption_Utility_Recipe;
                            button.Text2 = "";
                            button.Visible = true;
                            break;
                        case enumTouchFunction.Park:
                            button.Text = CVM.Options.Caption_ParkDropDown_Park;
                            button.Text2 = "";
                            button.Visible = true;
                            break;
                    }
                }
            }
            // The old buffer and graphics are disposed before they are replaced. The new buffer is
            // shorter by the panel height so drawing stops above the panel.
            m_Bitmap.Dispose();
            m_Graphics.Dispose();
            m_Bitmap = new Bitmap(ClientSize.Width, ClientSize.Height - CVM.Options.Touch_PanelHeight);
            m_Graphics = Graphics.FromImage(m_Bitmap);
        }

        /// <summary>
        /// Hides the panel and rebuilds the off-screen bitmap and graphics at the full client size,
        /// the reverse of the resize in Function_CommandPanel_On.
        /// </summary>
        private void Function_CommandPanel_Off()
        {
            commandPanel.Visible = false;
            m_Bitmap.Dispose();
            m_Graphics.Dispose();
            m_Bitmap = new Bitmap(ClientSize.Width, ClientSize.Height);
            m_Graphics = Graphics.FromImage(m_Bitmap);
        }
        #endregion

        /// <summary>
        /// Splits each active order (matching or non-matching, chosen by bReturnMatching) into
        /// panel-sized entries holding item ranges and header/footer counts. Span handling is
        /// applied next, then the count of orders not on screen is derived. When nPrevCount or
        /// nRecallCount is positive, preview or recall entries overwrite display slots. Both counts
        /// are clamped and written back to the caller.
        /// </summary>
        private IndexContainer GetClassicDisplayIndex(int nNumOfPanels, orderpointerlist PointerList, bool bReturnMatching, ref int nPrevCount, ref int nRecallCount, out int nOrdersNotOnScreen)
        {
            IndexContainer ic = new IndexContainer();
            // Fifty pixels of each panel's height are left out of the space available for order
            // lines.
            int sectionHeightWork = CurrentMode.PanelHeight;
            sectionHeightWork = sectionHeightWork - 50;
            // Line height comes from measuring sample text with the item font on the current
            // off-screen graphics.
            int lineHeightWork = (int)m_Graphics.MeasureString("Test", m_ItemFont).Height;
            // Example: a panel 350 pixels high leaves 300, and 20-pixel lines give 15 lines per
            // panel. The floor of 1 below keeps the later division and modulo from dividing by
            // zero on very short panels.
            int nLinesPerPanel = sectionHeightWork / lineHeightWork;
            if (nLinesPerPanel < 1)
            {
                nLinesPerPanel = 1;
            }
            // Each enabled name option adds one header line to every order.
            int nHeaderOffset = 0;
            if (CVM.Options.ShowServerName)
            {
                nHeaderOffset++;
            }
            if (CVM.Options.ShowRevenueName)
            {
                nHeaderOffset++;
            }
            if (CVM.Options.ShowModeName)
            {
                nHeaderOffset++;
            }
            if (CVM.Options.ShowCustomerName)
            {
                nHeaderOffset++;
            }
            int[] OrderList;
            if (bReturnMatching)
            {
                OrderList = PointerList.activeMatching;
            }
            else
            {
                OrderList = PointerList.activeNonMatching;
            }
            // Builds the index entries for each active order in list order. t is the order's
            // position in CVM.Orders.
            for (int i = 0; i < OrderList.Length; i++)
            {
                int t = OrderList[i];
                int thisHeaderCount = nHeaderOffset;
                // A break-in order takes one extra header line.
                if (CVM.Orders[t].BreakIn)
                {
                    thisHeaderCount++;
                }
                int thisFooterCount = 0;
                // Each non-empty remark takes one line, placed in the footer or the header
                // depending on ShowRemarkAtBottom.
                if (CVM.Options.ShowRemark)
                {
                    if (CVM.Options.ShowRemarkAtBottom)
                    {
                        if (CVM.Orders[t].Remark1 != "")
                        {
                            thisFooterCount++;
                        }
                        if (CVM.Orders[t].Remark2 != "")
                        {
                            thisFooterCount++;
                        }
                        if (CVM.Orders[t].Remark3 != "")
                        {
                            thisFooterCount++;
                        }
                    }
                    else
                    {
                        if (CVM.Orders[t].Remark1 != "")
                        {
                            thisHeaderCount++;
                        }
                        if (CVM.Orders[t].Remark2 != "")
                        {
                            thisHeaderCount++;
                        }
                        if (CVM.Orders[t].Remark3 != "")
                        {
                            thisHeaderCount++;
                        }
                    }
                }
                // Item text is indexed 0 to ItemCount inclusive, so an order has ItemCount + 1
                // item lines besides its headers and footers.
                int nOrderLines = thisHeaderCount + CVM.Orders[t].ItemCount + 1;
                nOrderLines = nOrderLines + thisFooterCount;
                // When the completed line is hidden and the order's last item line is that
                // caption, it is not counted.
                if (!CVM.Options.ShowCompletedLine)
                {
                    if (CVM.Orders[t].ItemText[CVM.Orders[t].ItemCount] == CVM.Options.Caption_CompletedLine)
                    {
                        nOrderLines--;
                    }
                }
                // Ceiling division. Example: 23 lines at 15 per panel gives 1 full panel plus a
                // remainder of 8, so 2 panels.
                int WorkingPanelCount = nOrderLines / nLinesPerPanel;
                if (nOrderLines % nLinesPerPanel > 0)
                {
                    WorkingPanelCount++;
                }
                for (int j = 0; j < WorkingPanelCount; j++)
                {
                    ic.Count++;
                    ic.Entry[ic.Count].OrderPos = t;
                    // Item ranges are shifted back by the header lines, which only take space on
                    // the first panel. Example: 2 header lines, 15 lines per panel, ItemCount 20.
                    // Panel 0 starts at -2, raised to 0, and ends at 12. Panel 1 runs from 13 to
                    // 27, which is cut back to 20.
                    ic.Entry[ic.Count].StartItem = ((j * nLinesPerPanel) - thisHeaderCount);
                    if (ic.Entry[ic.Count].StartItem < 0)
                    {
                        ic.Entry[ic.Count].StartItem = 0;
                    }
                    ic.Entry[ic.Count].EndItem = (((j + 1) * nLinesPerPanel) - thisHeaderCount) - 1;
                    // A panel filled entirely by header lines still gets a one-item range rather
                    // than an inverted one.
                    if (ic.Entry[ic.Count].EndItem < ic.Entry[ic.Count].StartItem)
                    {
                        ic.Entry[ic.Count].EndItem = ic.Entry[ic.Count].StartItem;
                    }
                    if (ic.Entry[ic.Count].EndItem > CVM.Orders[t].ItemCount)
                    {
                        ic.Entry[ic.Count].EndItem = CVM.Orders[t].ItemCount;
                    }
                    // Drops the hidden completed line from the end of this panel's range.
                    if (!CVM.Options.ShowCompletedLine)
                    {
                        if (CVM.Orders[t].ItemText[ic.Entry[ic.Count].EndItem] == CVM.Options.Caption_CompletedLine)
                        {
                            ic.Entry[ic.Count].EndItem--;
                        }
                    }
                    // Continued marks every panel of an order except its last. Later steps use
                    // this to tell where an order ends.
                    ic.Entry[ic.Count].Continued = false;
                    if (j+1 < WorkingPanelCount)
                    {
                        ic.Entry[ic.Count].Continued = true;
                    }
                    // Header lines are recorded only on the order's first panel and footer lines
                    // only on its last.
                    if (j == 0)
                    {
                        ic.Entry[ic.Count].HeaderCount = thisHeaderCount;
                    }
                    if (j + 1 == WorkingPanelCount)
                    {
                        ic.Entry[ic.Count].FooterCount = thisFooterCount;
                    }
                    ic.Entry[ic.Count].LinesPerPanel = nLinesPerPanel;
                    ic.Entry[ic.Count].PixelsPerLine = lineHeightWork;
                }
            }
            // With SpanLetter above 1, the index is first passed through the span exclude-list
            // step, and the returned container replaces it.
            if (CVM.Options.SpanLetter > 1)
            {
                ic = SpanInfo.ApplyIncomingExcludeListToIndex(ic, false);
            }
            // When spanning is on, the exclude list is built from the first nNumOfPanels entries.
            // Then the display slots are walked back from the last one. Each trailing entry that
            // continues onto a further panel gets OrderPos -1, and the walk stops at the first
            // entry that ends an order.
            if (CVM.Options.SpanLetter > 0)
            {
                SpanInfo.BuildExcludeList(ic, nNumOfPanels);
                for (int j = nNumOfPanels - 1; j >= 0; j--)
                {
                    if (ic.Entry[j].Continued == true)
                    {
                        ic.Entry[j].OrderPos = -1;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            #region orders not on screen
            // Each on-screen entry that ends an order accounts for one order. What remains of the
            // active order count is reported as not on screen, floored at zero.
            nOrdersNotOnScreen = OrderList.Length;
            for (int i = 0; i < nNumOfPanels; i++)
            {
                if (ic.Entry[i].Continued == false)
                {
                    nOrdersNotOnScreen--;
                }
            }
            if (nOrdersNotOnScreen < 0)
            {
                nOrdersNotOnScreen = 0;
            }
            // With SpanLetter above 1 the count is always reported as zero.
            if (CVM.Options.SpanLetter > 1)
            {
                nOrdersNotOnScreen = 0;
            }
            #endregion

            #region preview order
            // Preview takes precedence over recall: the recall branch runs only when no preview is
            // asked for.
            if (nPrevCount > 0)
            {
                // r1 is the index of the last display slot. Entries past r1 are the ones not shown
                // on screen.
                int r1 = (nNumOfPanels - 1);
                // Limits the preview count to the number of entries beyond the last slot, never
                // below zero. The clamped value goes back to the caller.
                if (nPrevCount > (ic.Count - r1))
                {
                    nPrevCount = ic.Count - r1;
                    if (nPrevCount < 0)
                    {
                        nPrevCount = 0;
                    }
                }
                // Preview entries are substituted only when entries exist past the last slot.
                if ((ic.Count > r1) && (nPrevCount > 0))
                {
                    int r2 = r1 + nPrevCount;
                    if (r2 > ic.Count)
                    {
                        r2 = ic.Count;
                        nPrevCount = r2 - r1;
                    }
                    switch (CVM.Options.PreviewRecallFunction)
                    {
                        case PreviewRecallFunc.MultiBox:
                        case PreviewRecallFunc.ByPage:
                            // In the multi-box and by-page modes, slots are filled from entries
                            // starting at index nNumOfPanels, or at nPrevCount if that is larger.
                            // At most nPrevCount slots and no more than the panel count are
                            // overwritten, each marked as a preview.
                            int rc = nNumOfPanels;
                            if (nPrevCount > nNumOfPanels)
                            {
                                rc = nPrevCount;
                            }
                            for (int w = 0; w < nNumOfPanels; w++)
                            {
                                if (w > nPrevCount - 1)
                                {
                                    break;
                                }
                                ic.Entry[w] = ic.Entry[rc + w];
                                ic.Entry[w].Type = OrderType.Preview;
                            }
                            break;
                        // In single-box mode, or for any other setting, only slot 0 is replaced,
                        // using the entry at r1 + nPrevCount.
                        case PreviewRecallFunc.SingleBox:
                        default:
                            ic.Entry[0] = ic.Entry[r2];
                            ic.Entry[0].Type = OrderType.Preview;
                            break;
                    }
                }
            }
            else if (nRecallCount > 0)
            {
                // Recall builds a second index from the bumped orders (matching or non-matching by
                // the same flag), paginated by the same rules as the active orders.
                int r1 = (nNumOfPanels - 1);
                IndexContainer ric = new IndexContainer();
                int[] RecallList;
                if (bReturnMatching)
                {
                    RecallList = PointerList.bumpedMatching;
                }
                else
                {
                    // From here the loop repeats the active-order pagination line for line but
                    // writes into ric. A change to the line counting above must be made here too,
                    // or recalled orders will split differently.
                    RecallList = PointerList.bumpedNonMatching;
                }
                for (int i = 0; i < RecallList.Length; i++)
                {
                    int t = RecallList[i];
                    int thisHeaderCount = nHeaderOffset;
                    if (CVM.Orders[t].BreakIn)
                    {
                        thisHeaderCount++;
                    }
                    int thisFooterCount = 0;
                    if (CVM.Options.ShowRemark)
                    {
                        if (CVM.Options.ShowRemarkAtBottom)
                        {
                            if (CVM.Orders[t].Remark1 != "")
                            {
                                thisFooterCount++;
                            }
                            if (CVM.Orders[t].Remark2 != "")
                            {
                                thisFooterCount++;
                            }
                            if (CVM.Orders[t].Remark3 != "")
                            {
                                thisFooterCount++;
                            }
                        }
                        else
                        {
                            if (CVM.Orders[t].Remark1 != "")
                            {
                                thisHeaderCount++;
                            }
                            if (CVM.Orders[t].Remark2 != "")
                            {
                                thisHeaderCount++;
                            }
                            if (CVM.Orders[t].Remark3 != "")
                            {
                                thisHeaderCount++;
                            }
                        }
                    }
                    int nOrderLines = thisHeaderCount + CVM.Orders[t].ItemCount + 1;
                    nOrderLines = nOrderLines + thisFooterCount;
                    if (!CVM.Options.ShowCompletedLine)
                    {
                        if (CVM.Orders[t].ItemText[CVM.Orders[t].ItemCount] == CVM.Options.Caption_CompletedLine)
                        {
                            nOrderLines--;
                        }
                    }
                    int WorkingPanelCount = nOrderLines / nLinesPerPanel;
                    if (nOrderLines % nLinesPerPanel > 0)
                    {
                        WorkingPanelCount++;
                    }
                    for (int j = 0; j < WorkingPanelCount; j++)
                    {
                        ric.Count++;
                        ric.Entry[ric.Count].OrderPos = t;
                        ric.Entry[ric.Count].StartItem = ((j * nLinesPerPanel) - thisHeaderCount);
                        if (ric.Entry[ric.Count].StartItem < 0)
                        {
                            ric.Entry[ric.Count].StartItem = 0;
                        }
                        ric.Entry[ric.Count].EndItem = (((j + 1) * nLinesPerPanel) - thisHeaderCount) - 1;
                        if (ric.Entry[ric.Count].EndItem < ric.Entry[ric.Count].StartItem)
                        {
                            ric.Entry[ric.Count].EndItem = ric.Entry[ric.Count].StartItem;
                        }
                        if (ric.Entry[ric.Count].EndItem > CVM.Orders[t].ItemCount)
                        {
                            ric.Entry[ric.Count].EndItem = CVM.Orders[t].ItemCount;
                        }
                        if (!CVM.Options.ShowCompletedLine)
                        {
                            if (CVM.Orders[t].ItemText[ric.Entry[ric.Count].EndItem] == CVM.Options.Caption_CompletedLine)
                            {
                                ric.Entry[ric.Count].EndItem--;
                            }
                        }
                        ric.Entry[ric.Count].Continued = false;
                        if (j + 1 < WorkingPanelCount)
                        {
                            ric.Entry[ric.Count].Continued = true;
                        }
                        if (j == 0)
                        {
                            ric.Entry[ric.Count].HeaderCount = thisHeaderCount;
                        }
                        if (j + 1 == WorkingPanelCount)
                        {
                            ric.Entry[ric.Count].FooterCount = thisFooterCount;
                        }
                        ric.Entry[ric.Count].LinesPerPanel = nLinesPerPanel;
                        ric.Entry[ric.Count].PixelsPerLine = lineHeightWork;
                    }
                }
                // Recall entries are substituted only when the bumped index has at least one
                // entry. Otherwise the recall count is reset to zero for the caller.
                if (ric.Count > -1)
                {
                    // The recall count is capped at the number of bumped entries, ric.Count + 1.
                    if (nRecallCount > ric.Count + 1)
                    {
                        nRecallCount = ric.Count + 1;
                    }
                    switch (CVM.Options.PreviewRecallFunction)
                    {
                        case PreviewRecallFunc.MultiBox:
                        case PreviewRecallFunc.ByPage:
                            // Multi-box and by-page fill slots from the last one backward, using
                            // recall entries nRecallCount - 1 down to 0. The most recent recall
                            // position lands in the rightmost slot, and the loop stops when
                            // entries or slots run out.
                            int re = nRecallCount - 1;
                            for (int w = r1; w >= 0; w--)
                            {
                                if (re < 0)
                                {
                                    break;
                                }
                                ic.Entry[w] = ric.Entry[re];
                                ic.Entry[w].Type = OrderType.Recall;
                                re--;
                            }
                            break;
                        case PreviewRecallFunc.SingleBox:
                        default:
                            // Single-box mode, or any other setting, replaces only the last slot
                            // with the recall entry at nRecallCount - 1.
                            ic.Entry[r1] = ric.Entry[nRecallCount - 1];
                            ic.Entry[r1].Type = OrderType.Recall;
                            break;
                    }
                }
                else
                {
                    nRecallCount = 0;
                }
            }
            #endregion
            return ic;
        }
    }
}
