/*
 * Draws a 24-hour line graph of report data and handles the dashboard's report panel and
 * monitor-redirect panels. DrawLineGraph rounds the data peak up to a fixed scale step, snaps the
 * grid to whole cells, and plots up to eight colored series rotated so the graph starts at the
 * configured reset hour. The report panel's eight buttons toggle which report
 * m_CurrentlyDisplayedReport names and force a repaint, and its print button sends the text box
 * contents to a network or USB printer. The redirect panel edits LocalReDirArray, a working copy
 * of the redirect table indexed by monitor number: a monitor button stores
 * NewDestPanel_SelectedMonitor and opens NewDestPanel, whose buttons write a destination into that
 * slot. Physical key presses arrive through the HandleButtonPush methods, and while NewDestPanel
 * is visible the redirect handler passes every key on to it.
 */
#region using
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TTLVProtocol;
#endregion

namespace TORNEREL
{
    public partial class DashBoardForm : Form
    {
        #region Draw Number LineGraph--------------------
        /// <summary>
        /// Fills GridRect and draws value labels on the left and hour labels below it. It plots one
        /// line per column of DataValues, where the first index is the time sample and the second
        /// is the series, then adds a color key under the grid and, for service speed, a dashed
        /// target line. GridRect is a struct passed by value, so the trimming done here never
        /// reaches the caller.
        /// </summary>
        private void DrawLineGraph(Graphics g, Rectangle GridRect, double[,] DataValues, List<string> DataNames, graphDataFormat GraphDataFormat, int HorizontalLineCount)
        {
            double Max = 0;
            double TrueMax = 0;
            // Scans every sample of every series for the peak. Negative values never raise
            // TrueMax, so all-negative or empty data leaves it at 0 and the scale ends up at 1.
            for (int i = 0; i <= DataValues.GetUpperBound(0); i++)
                for (int j = 0; j <= DataValues.GetUpperBound(1); j++)
                    if (DataValues[i, j] > TrueMax) TrueMax = DataValues[i, j];
            TrueMax *= 1.25; // 25% Extra Top of Range (For Aesthetics)

            // Rounds the padded peak up to the next fixed step. Example: a peak of 30 becomes 37.5
            // and lands on 40, so the five labels read 0, 10, 20, 30 and 40. A padded peak of 5000
            // or more gets 10000.
            if (TrueMax < 1)
                Max = 1;
            else if (TrueMax < 4)
                Max = 4;
            else if (TrueMax < 10)
                Max = 10;
            else if (TrueMax < 20)
                Max = 20;
            else if (TrueMax < 40)
                Max = 40;
            else if (TrueMax < 60)
                Max = 60;
            else if (TrueMax < 80)
                Max = 80;
            else if (TrueMax < 100)
                Max = 100;
            else if (TrueMax < 200)
                Max = 200;
            else if (TrueMax < 500)
                Max = 500;
            else if (TrueMax < 1000)
                Max = 1000;
            else if (TrueMax < 2000)
                Max = 2000;
            else if (TrueMax < 5000)
                Max = 5000;
            else
                Max = 10000;

            // Target stays 0 unless the format is service speed and a positive target time is
            // configured. It is read only in those same cases further down.
            double Target = 0;
            if (GraphDataFormat == graphDataFormat.ServiceSpeed)
            {
                if (CVM.Options.TargetTime > 0)
                {
                    // Divides the configured target by 60 to put it in the graph's units. If the
                    // result is above the data scale, the step table below raises Max so the
                    // target line falls inside the grid.
                    Target = CVM.Options.TargetTime / 60;
                    if (Max < Target)
                    {
                        // Uses the same steps as the data table but without the 10 step, so a
                        // target of 7 picks a scale of 20.
                        if (Target < 1)
                            Max = 1;
                        else if (Target < 4)
                            Max = 4;
                        else if (Target < 20)
                            Max = 20;
                        else if (Target < 40)
                            Max = 40;
                        else if (Target < 60)
                            Max = 60;
                        else if (Target < 80)
                            Max = 80;
                        else if (Target < 100)
                            Max = 100;
                        else if (Target < 200)
                            Max = 200;
                        else if (Target < 500)
                            Max = 500;
                        else if (Target < 1000)
                            Max = 1000;
                        else if (Target < 2000)
                            Max = 2000;
                        else if (Target < 5000)
                            Max = 5000;
                        else
                            Target = 10000;
                    }
                }
            }

            // Overwrites whatever the caller passed, so Delta and the value labels always assume
            // four bands.
            HorizontalLineCount = 4; // Force to 4 Horizontal Divisions

            Pen tempLinePen = new Pen(Color.White, 1);
            int VertSlices = 24; // 24 Vertical Divisions
            // Width and height are cut to whole multiples of the cell size so every gridline and
            // label lands on an exact pixel. Example: a width of 500 gives 20-pixel slices and a
            // 480-pixel grid, and a height of 203 gives 50-pixel bands and a 200-pixel grid.
            int VertSize = GridRect.Width / VertSlices;
            GridRect.Width = VertSlices * VertSize;
            int HorzSize = GridRect.Height / HorizontalLineCount;
            GridRect.Height = HorizontalLineCount * HorzSize;

            // The gradient brush is built from ReportPanel's client rectangle rather than
            // GridRect. It is disposed right after this one fill.
            TextureBrush tempTexture = Drawing.GetGradientTextureBrush(Drawing.GradientDirection.Vertical, Color.DimGray, Color.Silver, ReportPanel.ClientRectangle, ReportPanel.ClientRectangle);
            g.FillRectangle(tempTexture, GridRect);
            tempTexture.Dispose();

            // Horizontal Lines
            tempLinePen.Color = Color.DimGray;
            // Only the three inner lines are drawn here. The top and bottom edges come from the
            // outline drawn after the series.
            for (int i = 1; i < HorizontalLineCount; i++)
            {
                g.DrawLine(tempLinePen, GridRect.Left, GridRect.Top + i * HorzSize, GridRect.Right, GridRect.Top + i * HorzSize);
            }
            // Vertical Lines
            tempLinePen.Color = Color.White;
            // Draws a line every second slice, which is every two hours on the 24-slice day, and
            // skips both side edges.
            for (int i = 2; i < VertSlices; i = i + 2)
            {
                g.DrawLine(tempLinePen, GridRect.Left + i * VertSize, GridRect.Top, GridRect.Left + i * VertSize, GridRect.Bottom);
            }

            // Horizontal Scale
            Font tempScaleFont = new Font(ReportPanel_Label.Font.Name, 8, FontStyle.Regular);
            // The height of a sample string is used to center each value label on its gridline.
            int LabelHeight = (int)(g.MeasureString("Test", tempScaleFont).Height);
            SolidBrush tempTextBrush = new SolidBrush(Color.White);
            string ScaleStr;
            // Delta is the value of one band, and label i sits i bands above the bottom edge.
            float Delta = (float)(Max / HorizontalLineCount);
            for (int i = 0; i <= HorizontalLineCount; i++)
            {
                switch (GraphDataFormat)
                {
                    case graphDataFormat.Count:
                        // Counts use the default number formatting. Example: Max 10 gives Delta
                        // 2.5 and labels 0, 2.5, 5, 7.5 and 10.
                        ScaleStr = Convert.ToString(i * Delta);
                        break;
                    case graphDataFormat.Sales:
                    case graphDataFormat.TicketAverage:
                        // Sales and ticket average show the dollar caption followed by two
                        // decimals.
                        ScaleStr = CVM.Options.Caption_DollarSymbol + (i * Delta).ToString("0.00");
                        break;
                    case graphDataFormat.ServiceSpeed:
                        // Shows the whole part, a colon, and the fraction times 60 as two digits.
                        // Example: 2.5 is drawn as 2:30.
                        int scaleA = (int)(i * Delta);
                        float scaleB = i * Delta - scaleA;
                        ScaleStr = scaleA.ToString() + ":" + (scaleB * 60).ToString("00");
                        break;
                    default:
                        ScaleStr = "";
                        break;
                }
                int stringWidth = (int)(g.MeasureString(ScaleStr, tempScaleFont).Width);
                // Labels are right-aligned 5 pixels left of the grid and vertically centered on
                // their line.
                g.DrawString(ScaleStr, tempScaleFont, tempTextBrush, GridRect.Left - (stringWidth + 5), GridRect.Bottom - (i * HorzSize) - LabelHeight / 2);
            }
            // Vertical Scale
            for (int i = 0; i <= VertSlices; i = i + 2)
            {
                // Hour labels start at the reset hour and advance two hours per line, wrapping
                // past 23. Example: reset hour 4 with i = 22 gives 26, which wraps to 2 and reads
                // 2am, while i = 20 gives 0 and reads 12am.
                int hrs = CVM.Options.ResetTime.Hour + i;
                if (hrs > 23) hrs -= 24;
                // After the wrap, hrs can only fall between 0 and 23, so this test picks out
                // midnight.
                if (hrs < 1 | hrs > 23) ScaleStr = "12am";
                else if (hrs < 12) ScaleStr = hrs.ToString() + "am";
                else if (hrs == 12) ScaleStr = "12pm";
                else ScaleStr = (hrs - 12).ToString() + "pm";
                int stringWidth = (int)(g.MeasureString(ScaleStr, tempScaleFont).Width);
                // Each hour label is centered under its vertical line, 5 pixels below the grid.
                g.DrawString(ScaleStr, tempScaleFont, tempTextBrush, GridRect.Left + i * VertSize - stringWidth / 2, GridRect.Bottom + 5);
            }

            // Prepare Points
            int PtCt = DataValues.GetUpperBound(0) + 1;
            // One Point array is reused for every series, and each series overwrites all PtCt
            // entries before it is drawn.
            Point[] Points = new Point[PtCt];
            // TempH is pixels per unit of value and TempW is pixels per sample. Because TempH uses
            // the rounded Max, a value equal to Max reaches the grid's top edge.
            double TempH = GridRect.Height / Max;
            double TempW = (double)GridRect.Width / (double)PtCt;
            // The key area starts 25 pixels below the grid, under the hour labels, and is 200 by
            // 70 pixels.
            Rectangle KeyRect = new Rectangle(GridRect.Left, GridRect.Bottom + 25, 200, 70);

            // Series
            for (int Series = 0; Series <= DataValues.GetUpperBound(1); Series++)
            {
                // Only the first eight series are drawn and given a key entry. Any further columns
                // of DataValues are skipped.
                if (Series < 8)
                {
                    for (int i = 0; i < PtCt; i++)
                    {
                        Points[i].X = GridRect.Left + (int)(i * TempW);

                        // Get Correct Points for Reset Time
                        int hour = CVM.Options.ResetTime.Hour;
                        // The samples are taken to begin at midnight and are rotated so the first
                        // point is the reset hour. Example: with 96 samples, four per hour, and
                        // reset hour 4, the offset is 16; i = 90 then gives 106, which is past the
                        // last index 95 and wraps to 10.
                        int shiftMultiplier = PtCt / 24;
                        int newIndex = i + (hour * shiftMultiplier);
                        if (newIndex > DataValues.GetUpperBound(0))
                        {
                            // The offset is at most 23/24 of PtCt, so newIndex stays below twice
                            // PtCt and one subtraction is enough to bring it into range.
                            newIndex -= PtCt;
                        }

                        // Values are scaled by TempH and measured upward from the grid bottom.
                        Points[i].Y = GridRect.Bottom - (int)(DataValues[newIndex, Series] * TempH);
                    }
                    // Line Points
                    if (Series == 0) tempLinePen.Color = Color.Red;
                    else if (Series == 1) tempLinePen.Color = Color.Gold;
                    else if (Series == 2) tempLinePen.Color = Color.Lime;
                    else if (Series == 3) tempLinePen.Color = Color.Cyan;
                    else if (Series == 4) tempLinePen.Color = Color.LightSkyBlue;
                    else if (Series == 5) tempLinePen.Color = Color.Blue;
                    else if (Series == 6) tempLinePen.Color = Color.Violet;
                    else tempLinePen.Color = Color.White;
                    // Series lines are two pixels wide on Windows CE and one elsewhere. This also
                    // undoes the width of 2 that the previous series' key sample left on the pen.
                    if (Environment.OSVersion.Platform == PlatformID.WinCE)
                    {
                        tempLinePen.Width = 2;
                    }
                    else
                    {
                        tempLinePen.Width = 1;
                    }
                    g.DrawLines(tempLinePen, Points);

                    // Key
                    if (DataNames[Series] != "*.*")
                    {
                        Point LabelPoint = new Point(0, 0);
                        // Series 0 to 3 go in the left key column and series 4 to 7 in the right
                        // one. The rows step down by 15 pixels per series within a column.
                        if (Series < 4)
                        {
                            LabelPoint.X = KeyRect.Left + 40;
                            LabelPoint.Y = KeyRect.Top + 5 + Series * 15;
                        }
                        else if (Series < 8)
                        {
                            LabelPoint.X = KeyRect.Left + 140;
                            LabelPoint.Y = KeyRect.Top + 5 + (Series - 4) * 15;
                        }
                        // The name is drawn 40 pixels into its key column. A 30-pixel stroke of
                        // the series color goes to its left, 6 pixels down so it sits near the
                        // text's middle.
                        g.DrawString(DataNames[Series], tempScaleFont, tempTextBrush, LabelPoint.X, LabelPoint.Y);
                        tempLinePen.Width = 2;
                        g.DrawLine(tempLinePen, LabelPoint.X - 35, LabelPoint.Y + 6, LabelPoint.X - 5, LabelPoint.Y + 6);
                    }
                }
            }
            // The text brush is no longer needed. The pen is kept for the outline and the target
            // line.
            tempTextBrush.Dispose();

            // Box Outline
            tempLinePen.Color = Color.White;
            // The outline is drawn after the series so it stays on top. It uses whatever pen width
            // the last series or key sample left behind.
            g.DrawRectangle(tempLinePen, GridRect);

            // Target Goal Save Walk Speed
            if (GraphDataFormat == graphDataFormat.ServiceSpeed)
            {
                if (CVM.Options.TargetTime > 0)
                {
                    tempLinePen.Width = 1;
                    tempLinePen.Color = Color.Fuchsia;
                    tempLinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    // Draws the target as a dashed horizontal line using the same TempH scale as
                    // the data, so it matches the value labels.
                    g.DrawLine(tempLinePen, GridRect.Left, (int)(GridRect.Bottom - Target * TempH), GridRect.Right, (int)(GridRect.Bottom - Target * TempH));
                }
            }

            // The pen is disposed last because the outline and target line reuse it.
            tempLinePen.Dispose();
        }
        #endregion

        #region ReportPanel-------------------
        /// <summary>
        /// Maps a physical key onto the report panel. The bump, print and close keys only redraw
        /// their on-screen button as pressed or released, following bKeyState on both press and
        /// release, while Preview and Recall scroll the report text.
        /// </summary>
        private void ReportPanel_HandleButtonPush(KeyFunction keyFunc, bool bKeyState)
        {
            switch (keyFunc)
            {
                case KeyFunction.Bump1:
                    ReportPanel_Button1.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump2:
                    ReportPanel_Button2.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump3:
                    ReportPanel_Button3.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump4:
                    ReportPanel_Button4.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump5:
                    ReportPanel_Button5.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump6:
                    ReportPanel_Button6.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump7:
                    ReportPanel_Button7.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump8:
                    ReportPanel_Button8.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.ModeSummary:
                    ReportPanel_ButtonPrint.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Restore:
                    ReportPanel_ButtonClose.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Preview:
                    // Only the key press scrolls and the release is ignored, so each press moves
                    // exactly one line.
                    if (bKeyState)
                    {
                        // EM_LINESCROLL, one line up
                        API_SendMessage.SendMessage(ReportPanel_TextBox.Handle, 0xB6u, (IntPtr)0, (IntPtr)(-1));
                    }
                    break;
                case KeyFunction.Recall:
                    if (bKeyState)
                    {
                        // EM_LINESCROLL, one line down
                        API_SendMessage.SendMessage(ReportPanel_TextBox.Handle, 0xB6u, (IntPtr)0, (IntPtr)1);
                    }
                    break;
            }
        }

        /// <summary>
        /// Each of the eight report buttons follows this pattern: choosing a report makes it
        /// current, and pressing the button of the report already shown sets it back to None.
        /// Invalidate marks ReportPanel dirty, and Update repaints it immediately instead of
        /// waiting for the message queue.
        /// </summary>
        private void ReportPanel_Button1_Click(object sender, EventArgs e)
        {
            if (m_CurrentlyDisplayedReport != enumDashReports.TextOverUnder)
            {
                m_CurrentlyDisplayedReport = enumDashReports.TextOverUnder;
            }
            else
            {
                m_CurrentlyDisplayedReport = enumDashReports.None;
            }
            ReportPanel.Invalidate();
            ReportPanel.Update();
        }

        /// <summary>
        /// Uses the same toggle as button 1, for the revenue text report.
        /// </summary>
        private void ReportPanel_Button2_Click(object sender, EventArgs e)
        {
            if (m_CurrentlyDisplayedReport != enumDashReports.TextByRevenue)
            {
                m_CurrentlyDisplayedReport = enumDashReports.TextByRevenue;
            }
            else
            {
                m_CurrentlyDisplayedReport = enumDashReports.None;
            }
            ReportPanel.Invalidate();
            ReportPanel.Update();
        }

        private void ReportPanel_Button3_Click(object sender, EventArgs e)
        {
            if (m_CurrentlyDisplayedReport != enumDashReports.TextByMode)
            {
                m_CurrentlyDisplayedReport = enumDashReports.TextByMode;
            }
            else
            {
                m_CurrentlyDisplayedReport = enumDashReports.None;
            }
            ReportPanel.Invalidate();
            ReportPanel.Update();
        }

        private void ReportPanel_Button4_Click(object sender, EventArgs e)
        {
            if (m_CurrentlyDisplayedReport != enumDashReports.TextByTransaction)
            {
                m_CurrentlyDisplayedReport = enumDashReports.TextByTransaction;
            }
            else
            {
                m_CurrentlyDisplayedReport = enumDashReports.None;
            }
            ReportPanel.Invalidate();
            ReportPanel.Update();
        }

        /// <summary>
        /// Buttons 5 to 8 toggle the graph reports in the same way as the text report buttons.
        /// </summary>
        private void ReportPanel_Button5_Click(object sender, EventArgs e)
        {
            if (m_CurrentlyDisplayedReport != enumDashReports.GraphSpeed)
            {
                m_CurrentlyDisplayedReport = enumDashReports.GraphSpeed;
            }
            else
            {
                m_CurrentlyDisplayedReport = enumDashReports.None;
            }
            ReportPanel.Invalidate();
            ReportPanel.Update();
        }

        private void ReportPanel_Button6_Click(object sender, EventArgs e)
        {
            if (m_CurrentlyDisplayedReport != enumDashReports.GraphCount)
            {
                m_CurrentlyDisplayedReport = enumDashReports.GraphCount;
            }
            else
            {
                m_CurrentlyDisplayedReport = enumDashReports.None;
            }
            ReportPanel.Invalidate();
            ReportPanel.Update();
        }

        private void ReportPanel_Button7_Click(object sender, EventArgs e)
        {
            if (m_CurrentlyDisplayedReport != enumDashReports.GraphSales)
            {
                m_CurrentlyDisplayedReport = enumDashReports.GraphSales;
            }
            else
            {
                m_CurrentlyDisplayedReport = enumDashReports.None;
            }
            ReportPanel.Invalidate();
            ReportPanel.Update();
        }

        private void ReportPanel_Button8_Click(object sender, EventArgs e)
        {
            if (m_CurrentlyDisplayedReport != enumDashReports.GraphCheckAverage)
            {
                m_CurrentlyDisplayedReport = enumDashReports.GraphCheckAverage;
            }
            else
            {
                m_CurrentlyDisplayedReport = enumDashReports.None;
            }
            ReportPanel.Invalidate();
            ReportPanel.Update();
        }

        /// <summary>
        /// Sends the report text to the printer only if the configured interface passes the checks
        /// below. Otherwise the click does nothing and no message is shown.
        /// </summary>
        private void ReportPanel_ButtonPrint_Click(object sender, EventArgs e)
        {
            bool bValidNetworkPrinterSetting = true;
            // The network interface needs an IP other than 0.0.0.0. USB output is also sent
            // through an IP, so it needs that IP set and a port field other than 9100. An
            // interface value other than None, Network or USB stays valid here but matches neither
            // transmit branch, so nothing is sent.
            if (CVM.Options.PrinterInterface == printerInterfaces.Network & CVM.Options.NetworkPrinter_IP == "0.0.0.0")
            {
                bValidNetworkPrinterSetting = false;
            }
            if (CVM.Options.PrinterInterface == printerInterfaces.USB)
            {
                if (CVM.Options.NetworkPrinter_IP == "0.0.0.0" | CVM.Options.NetworkPrinter_Port == 9100)
                {
                    bValidNetworkPrinterSetting = false;
                }
            }
            if (CVM.Options.PrinterInterface == printerInterfaces.None)
            {
                bValidNetworkPrinterSetting = false;
            }
            if (bValidNetworkPrinterSetting)
            {
                // Printer control strings from the options wrap the text: single-width and red-off
                // before it, and cut after it.
                string TxString = CVM.Options.NetworkPrinter_SingleWide_GetCharString;
                TxString = TxString + CVM.Options.NetworkPrinter_RedOff_GetCharString;
                TxString = TxString + ReportPanel_TextBox.Text;
                TxString = TxString + CVM.Options.NetworkPrinter_Cut_GetCharString;
                if (CVM.Options.PrinterInterface == printerInterfaces.Network)
                {
                    // Encoding.Default converts with the system's ANSI code page, so characters
                    // outside that page may not come through unchanged.
                    superTx.Transmit(CVM.Options.NetworkPrinter_IP, CVM.Options.NetworkPrinter_Port, "NetworkPrinter", Encoding.Default.GetBytes(TxString));
                }
                else if (CVM.Options.PrinterInterface == printerInterfaces.USB)
                {
                    // For USB the Port option holds the COM port number, which is appended to the
                    // device name. The data goes to the configured IP on the fixed port 11058.
                    superTx.Transmit(CVM.Options.NetworkPrinter_IP, 11058, "SerialPrinterCOM" + CVM.Options.NetworkPrinter_Port.ToString(), Encoding.Default.GetBytes(TxString));
                }
            }
        }

        /// <summary>
        /// Hides the panel and clears m_CurrentlyDisplayedPanel. m_CurrentlyDisplayedReport is left
        /// unchanged.
        /// </summary>
        private void ReportPanel_ButtonClose_Click(object sender, EventArgs e)
        {
            ReportPanel.Visible = false;
            m_CurrentlyDisplayedPanel = enumDashPanels.None;
        }
        #endregion

        #region ReDirPanel--------------------
        /// <summary>
        /// Rebuilds LocalReDirArray as a fresh array the same length as the redirect table, so
        /// edits made in the panel change only this copy.
        /// </summary>
        private void ReDirPanel_SetLocalReDirFromReDirTable()
        {
            LocalReDirArray = new int[CVM.ReDirTable.Length];

            // If a pending redirect exists take it as current for visual reference (the user just changed it and did not reset yet)
            int[] redir;
            // A value below zero in PendingReDir[1], the slot for monitor 1, is taken to mean no
            // pending redirect. Otherwise the whole pending array is copied.
            if (CVM.ReDirTable.PendingReDir[1] < 0)
            {
                redir = CVM.ReDirTable.CurrentReDir;
            }
            else
            {
                redir = CVM.ReDirTable.PendingReDir;
            }
            // Copies element by element, so later panel edits never write into the table's own
            // arrays.
            for (int i = 0; i < CVM.ReDirTable.Length; i++)
            {
                LocalReDirArray[i] = redir[i];
            }
        }

        /// <summary>
        /// Routes a key to the redirect panel. While NewDestPanel is visible every key goes to its
        /// handler instead, so the same bump key picks a destination rather than a source monitor.
        /// Bump keys act on press only and call the same click handler as the on-screen buttons.
        /// </summary>
        private void ReDirPanel_HandleButtonPush(KeyFunction keyFunc, bool bKeyState)
        {
            if (NewDestPanel.Visible == false)
            {
                switch (keyFunc)
                {
                    case KeyFunction.Bump1:
                        if (bKeyState)
                        {
                            ReDirPanel_Button_Click(ReDirPanel_Button_Mon1, new EventArgs());
                        }
                        break;
                    case KeyFunction.Bump2:
                        if (bKeyState)
                        {
                            ReDirPanel_Button_Click(ReDirPanel_Button_Mon2, new EventArgs());
                        }
                        break;
                    case KeyFunction.Bump3:
                        if (bKeyState)
                        {
                            ReDirPanel_Button_Click(ReDirPanel_Button_Mon3, new EventArgs());
                        }
                        break;
                    case KeyFunction.Bump4:
                        if (bKeyState)
                        {
                            ReDirPanel_Button_Click(ReDirPanel_Button_Mon4, new EventArgs());
                        }
                        break;
                    case KeyFunction.Bump5:
                        if (bKeyState)
                        {
                            ReDirPanel_Button_Click(ReDirPanel_Button_Mon5, new EventArgs());
                        }
                        break;
                    case KeyFunction.Bump6:
                        if (bKeyState)
                        {
                            ReDirPanel_Button_Click(ReDirPanel_Button_Mon6, new EventArgs());
                        }
                        break;
                    case KeyFunction.Bump7:
                        if (bKeyState)
                        {
                            ReDirPanel_Button_Click(ReDirPanel_Button_Mon7, new EventArgs());
                        }
                        break;
                    case KeyFunction.Bump8:
                        if (bKeyState)
                        {
                            ReDirPanel_Button_Click(ReDirPanel_Button_Mon8, new EventArgs());
                        }
                        break;
                    case KeyFunction.Bump9:
                    // ModeX2 and ModeSplit act as alternates for keys 9 and 10.
                    case KeyFunction.ModeX2:
                        if (bKeyState)
                        {
                            // On Generic001 there are only eight monitor keys, so keys 9 and 10
                            // are ignored. On that type, key 10 toggles the volume instead, but
                            // only when NorveNor is set.
                            if (CVM.PosType != posType.Generic001)
                            {
                                ReDirPanel_Button_Click(ReDirPanel_Button_Mon9, new EventArgs());
                            }
                        }
                        break;
                    case KeyFunction.Bump10:
                    case KeyFunction.ModeSplit:
                        if (bKeyState)
                        {
                            if (CVM.PosType == posType.Generic001 && Custom.NorveNor)
                            {
                                ReDirPanel_ButtonVolume_Click(ReDirPanel_ButtonVolume, new EventArgs());
                            }
                            else if (CVM.PosType != posType.Generic001)
                            {
                                ReDirPanel_Button_Click(ReDirPanel_Button_Mon10, new EventArgs());
                            }
                        }
                        break;
                    // Park and Restore only redraw the pressed state of the reset and close
                    // buttons. They do not call those buttons' click handlers here.
                    case KeyFunction.Park:
                        ReDirPanel_ButtonReset.extDrawPushedButton(bKeyState);
                        break;
                    case KeyFunction.Restore:
                        ReDirPanel_ButtonClose.extDrawPushedButton(bKeyState);
                        break;
                }
            }
            else
            {
                NewDestPanel_HandleButtonPush(keyFunc, bKeyState);
            }
        }

        /// <summary>
        /// Flips m_bTempLowVolume and shows the matching caption. Invalidate repaints only this
        /// button.
        /// </summary>
        private void ReDirPanel_ButtonVolume_Click(object sender, EventArgs e)
        {
            m_bTempLowVolume = !m_bTempLowVolume;
            if (m_bTempLowVolume)
            {
                ReDirPanel_ButtonVolume.Text = CVM.Options.Caption_DashReDir_VolumeLow;
            }
            else
            {
                ReDirPanel_ButtonVolume.Text = CVM.Options.Caption_DashReDir_VolumeHigh;
            }
            ReDirPanel_ButtonVolume.Invalidate();
        }

        /// <summary>
        /// Hides the panel and clears m_CurrentlyDisplayedPanel. LocalReDirArray keeps any edits
        /// made in it.
        /// </summary>
        private void ReDirPanel_ButtonClose_Click(object sender, EventArgs e)
        {
            ReDirPanel.Visible = false;
            m_CurrentlyDisplayedPanel = enumDashPanels.None;
        }

        /// <summary>
        /// Points every slot back at its own index, so each monitor shows as not redirected and
        /// slot 0 holds 0. Only the local copy changes.
        /// </summary>
        private void ReDirPanel_ButtonReset_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < LocalReDirArray.Length; i++)
            {
                LocalReDirArray[i] = i;
            }
            ReDirPanel_InvalidateControls();
        }

        /// <summary>
        /// Called after any change to LocalReDirArray, because the text on every monitor button
        /// depends on it.
        /// </summary>
        private void ReDirPanel_InvalidateControls()
        {
            ReDirPanel_Button_Mon1.Invalidate();
            ReDirPanel_Button_Mon2.Invalidate();
            ReDirPanel_Button_Mon3.Invalidate();
            ReDirPanel_Button_Mon4.Invalidate();
            ReDirPanel_Button_Mon5.Invalidate();
            ReDirPanel_Button_Mon6.Invalidate();
            ReDirPanel_Button_Mon7.Invalidate();
            ReDirPanel_Button_Mon8.Invalidate();
            ReDirPanel_Button_Mon9.Invalidate();
            ReDirPanel_Button_Mon10.Invalidate();
        }

        /// <summary>
        /// Stores the monitor number (1 to 10) for the clicked button, or -1 if the sender matches
        /// none. It then shows NewDestPanel above the other controls. NewDestPanel_Paint and
        /// NewDestPanel_Button_Click both read this value.
        /// </summary>
        private void ReDirPanel_Button_Click(object sender, EventArgs e)
        {
            NewDestPanel_SelectedMonitor = -1;
            if (sender == ReDirPanel_Button_Mon1)
            {
                NewDestPanel_SelectedMonitor = 1;
            }
            else if (sender == ReDirPanel_Button_Mon2)
            {
                NewDestPanel_SelectedMonitor = 2;
            }
            else if (sender == ReDirPanel_Button_Mon3)
            {
                NewDestPanel_SelectedMonitor = 3;
            }
            else if (sender == ReDirPanel_Button_Mon4)
            {
                NewDestPanel_SelectedMonitor = 4;
            }
            else if (sender == ReDirPanel_Button_Mon5)
            {
                NewDestPanel_SelectedMonitor = 5;
            }
            else if (sender == ReDirPanel_Button_Mon6)
            {
                NewDestPanel_SelectedMonitor = 6;
            }
            else if (sender == ReDirPanel_Button_Mon7)
            {
                NewDestPanel_SelectedMonitor = 7;
            }
            else if (sender == ReDirPanel_Button_Mon8)
            {
                NewDestPanel_SelectedMonitor = 8;
            }
            else if (sender == ReDirPanel_Button_Mon9)
            {
                NewDestPanel_SelectedMonitor = 9;
            }
            else if (sender == ReDirPanel_Button_Mon10)
            {
                NewDestPanel_SelectedMonitor = 10;
            }

            NewDestPanel.Visible = true;
            NewDestPanel.BringToFront();
        }
        
        /// <summary>
        /// Each monitor button shows its source monitor. If LocalReDirArray sends that monitor
        /// elsewhere, it shows the source in bold with an arrow and the destination.
        /// </summary>
        private void ReDirPanel_Button_Paint(object sender, PaintEventArgs e)
        {
            Font tempFont = new Font(ReDirPanel_Label.Font.Name, 12, FontStyle.Regular);
            Font tempBoldFont = new Font(ReDirPanel_Label.Font.Name, 12, FontStyle.Bold);
            // The widths come from a fixed "99" template rather than the real text, so the arrow
            // and destination columns line up on every button.
            int Width1 = (int)(e.Graphics.MeasureString("99 - " + CVM.Options.Caption_DashReDir_MonitorText + " 99 ", tempFont).Width);
            int Width2 = (int)(e.Graphics.MeasureString("  >>>  ", tempFont).Width);
            int MonNumber = 0;
            int MonIndex = 0;

            // MonNumber and MonIndex always end up equal. A sender that matches no button leaves
            // both at 0.
            if (sender == ReDirPanel_Button_Mon1)
            {
                MonNumber = 1;
                MonIndex = 1;
            }
            else if (sender == ReDirPanel_Button_Mon2)
            {
                MonNumber = 2;
                MonIndex = 2;
            }
            else if (sender == ReDirPanel_Button_Mon3)
            {
                MonNumber = 3;
                MonIndex = 3;
            }
            else if (sender == ReDirPanel_Button_Mon4)
            {
                MonNumber = 4;
                MonIndex = 4;
            }
            else if (sender == ReDirPanel_Button_Mon5)
            {
                MonNumber = 5;
                MonIndex = 5;
            }
            else if (sender == ReDirPanel_Button_Mon6)
            {
                MonNumber = 6;
                MonIndex = 6;
            }
            else if (sender == ReDirPanel_Button_Mon7)
            {
                MonNumber = 7;
                MonIndex = 7;
            }
            else if (sender == ReDirPanel_Button_Mon8)
            {
                MonNumber = 8;
                MonIndex = 8;
            }
            else if (sender == ReDirPanel_Button_Mon9)
            {
                MonNumber = 9;
                MonIndex = 9;
            }
            else if (sender == ReDirPanel_Button_Mon10)
            {
                MonNumber = 10;
                MonIndex = 10;
            }

            // Clears the button with the panel's back color so earlier text does not show through.
            e.Graphics.Clear(ReDirPanel.BackColor);

            string LeftString = MonNumber.ToString() + " - " + CVM.Options.Caption_DashReDir_MonitorText + " " + MonNumber.ToString();
            // The device's name replaces the default caption only when that device reports itself
            // as Connected.
            if (CVM.DetectCVMs.ConnectedDevices[MonNumber].Connected)
            {
                LeftString = MonNumber.ToString() + " - " + CVM.DetectCVMs.ConnectedDevices[MonNumber].MonitorName;
            }
            // A slot that maps to itself is drawn in the regular font with the source text alone.
            if (LocalReDirArray[MonIndex] == MonIndex)
            {
                Drawing.DrawText(e.Graphics, LeftString, tempFont, c_DashButtonText, 5, 5);
            }
            else
            {
                Drawing.DrawText(e.Graphics, LeftString, tempBoldFont, c_DashButtonText, 5, 5);
                Drawing.DrawText(e.Graphics, ">>>", tempBoldFont, c_DashButtonText, 20 + Width1, 5);

                string RightString = "Monitor " + (LocalReDirArray[MonIndex]).ToString();
                // The destination reads "Monitor n", or Caption_None when it is 0. A non-null
                // MonitorName for that device overrides both, even for slot 0.
                if (LocalReDirArray[MonIndex] == 0)
                {
                    RightString = CVM.Options.Caption_None;
                }
                if (CVM.DetectCVMs.ConnectedDevices[LocalReDirArray[MonIndex]].MonitorName != null)
                {
                    RightString = CVM.DetectCVMs.ConnectedDevices[LocalReDirArray[MonIndex]].MonitorName;
                }
                // The destination is drawn after the arrow, at 20 + Width1 + Width2.
                Drawing.DrawText(e.Graphics, RightString, tempBoldFont, c_DashButtonText, 20 + Width1 + Width2, 5);
            }
        }
        #endregion

        #region NewDestPanel-------------------

        /// <summary>
        /// Paints the panel background as a rounded rectangle in ReDirPanel's colors. It also sets
        /// the header to the selected monitor's name, or to the default caption with its number.
        /// </summary>
        private void NewDestPanel_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);

            SolidBrush tempBackBrush = new SolidBrush(ReDirPanel.BackColor);
            // The rectangle is one pixel smaller so the right and bottom border lines stay inside
            // the client area.
            Rectangle tempRect = new Rectangle(0, 0, NewDestPanel.ClientRectangle.Width - 1, NewDestPanel.ClientRectangle.Height - 1);
            Drawing.DrawRoundedRectangle(e.Graphics, tempBackBrush, ReDirPanel.BorderColor, ReDirPanel.BorderColor, tempRect, 5);
            tempBackBrush.Dispose();

            // Setting the label here means it reflects NewDestPanel_SelectedMonitor each time the
            // panel paints.
            NewDestPanel_MonLabel.Text = CVM.Options.Caption_DashReDir_MonitorText + " " + NewDestPanel_SelectedMonitor.ToString();
            if (CVM.DetectCVMs.ConnectedDevices[NewDestPanel_SelectedMonitor].MonitorName != null)
            {
                NewDestPanel_MonLabel.Text = CVM.DetectCVMs.ConnectedDevices[NewDestPanel_SelectedMonitor].MonitorName;
            }
        }

        /// <summary>
        /// Uses the same key layout as the redirect panel, but each bump key chooses a destination
        /// for the selected monitor and Park chooses none (slot value 0). On Generic001, keys 9 and
        /// 10 are ignored here and have no volume alternative.
        /// </summary>
        private void NewDestPanel_HandleButtonPush(KeyFunction keyFunc, bool bKeyState)
        {
            switch (keyFunc)
            {
                case KeyFunction.Bump1:
                    if (bKeyState)
                    {
                        NewDestPanel_Button_Click(NewDestPanel_Button_Mon1, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump2:
                    if (bKeyState)
                    {
                        NewDestPanel_Button_Click(NewDestPanel_Button_Mon2, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump3:
                    if (bKeyState)
                    {
                        NewDestPanel_Button_Click(NewDestPanel_Button_Mon3, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump4:
                    if (bKeyState)
                    {
                        NewDestPanel_Button_Click(NewDestPanel_Button_Mon4, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump5:
                    if (bKeyState)
                    {
                        NewDestPanel_Button_Click(NewDestPanel_Button_Mon5, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump6:
                    if (bKeyState)
                    {
                        NewDestPanel_Button_Click(NewDestPanel_Button_Mon6, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump7:
                    if (bKeyState)
                    {
                        NewDestPanel_Button_Click(NewDestPanel_Button_Mon7, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump8:
                    if (bKeyState)
                    {
                        NewDestPanel_Button_Click(NewDestPanel_Button_Mon8, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump9:
                case KeyFunction.ModeX2:
                    if (bKeyState)
                    {
                        if (CVM.PosType != posType.Generic001)
                        {
                            NewDestPanel_Button_Click(NewDestPanel_Button_Mon9, new EventArgs());
                        }
                    }
                    break;
                case KeyFunction.Bump10:
                case KeyFunction.ModeSplit:
                    if (bKeyState)
                    {
                        if (CVM.PosType != posType.Generic001)
                        {
                            NewDestPanel_Button_Click(NewDestPanel_Button_Mon10, new EventArgs());
                        }
                    }
                    break;
                case KeyFunction.Park:
                    if (bKeyState)
                    {
                        NewDestPanel_Button_Click(NewDestPanel_Button_MonNull, new EventArgs());
                    }
                    break;
                case KeyFunction.Restore:
                    NewDestPanel_ButtonClose.extDrawPushedButton(bKeyState);
                    break;
            }
        }

        /// <summary>
        /// Closes the panel without changing LocalReDirArray.
        /// </summary>
        private void NewDestPanel_ButtonClose_Click(object sender, EventArgs e)
        {
            NewDestPanel.Visible = false;
        }

        /// <summary>
        /// Writes the chosen destination into the selected monitor's slot: buttons 1 to 10 give 1
        /// to 10, and the null button gives 0. Example: with monitor 3 selected, button 5 sets
        /// LocalReDirArray[3] to 5, and monitor 3's button then shows in bold with an arrow to
        /// monitor 5.
        /// </summary>
        private void NewDestPanel_Button_Click(object sender, EventArgs e)
        {
            // If the sender matches no button, the slot is left unchanged, but the panel still
            // closes.
            int i = NewDestPanel_SelectedMonitor;
            if (sender == NewDestPanel_Button_Mon1)
            {
                LocalReDirArray[i] = 1;
            }
            else if (sender == NewDestPanel_Button_Mon2)
            {
                LocalReDirArray[i] = 2;
            }
            else if (sender == NewDestPanel_Button_Mon3)
            {
                LocalReDirArray[i] = 3;
            }
            else if (sender == NewDestPanel_Button_Mon4)
            {
                LocalReDirArray[i] = 4;
            }
            else if (sender == NewDestPanel_Button_Mon5)
            {
                LocalReDirArray[i] = 5;
            }
            else if (sender == NewDestPanel_Button_Mon6)
            {
                LocalReDirArray[i] = 6;
            }
            else if (sender == NewDestPanel_Button_Mon7)
            {
                LocalReDirArray[i] = 7;
            }
            else if (sender == NewDestPanel_Button_Mon8)
            {
                LocalReDirArray[i] = 8;
            }
            else if (sender == NewDestPanel_Button_Mon9)
            {
                LocalReDirArray[i] = 9;
            }
            else if (sender == NewDestPanel_Button_Mon10)
            {
                LocalReDirArray[i] = 10;
            }
            else if (sender == NewDestPanel_Button_MonNull)
            {
                LocalReDirArray[i] = 0;
            }
            // Hides the panel first and then repaints the monitor buttons so they show the new
            // mapping.
            NewDestPanel.Visible = false;
            ReDirPanel_InvalidateControls();
        }
        #endregion
    }
}
