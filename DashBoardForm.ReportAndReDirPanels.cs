/*
 * Backs the dashboard's report and redirect panels. DrawLineGraph paints an hourly line chart onto
 * a Graphics: it picks a Y scale, draws the grid and axis labels, plots up to eight series with a
 * legend, and can add a service-time target line. The report buttons toggle
 * m_CurrentlyDisplayedReport and force ReportPanel to repaint at once, and the print button sends
 * the panel's text box to the configured printer. The redirect panel edits LocalReDirArray, a copy
 * of the current or pending redirect table. A monitor is picked by an on-screen button or by a
 * two-digit keypad entry, and then NewDestPanel is shown. The key handlers map hardware key
 * functions to button visuals or to these actions, and send keys to NewDestPanel while it is
 * visible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Text;

namespace TORNEREL
{
    public partial class DashBoardForm : Form
    {
        /// <summary>
        /// Rows of DataValues are plotted left to right across the 24-hour span, and each column is
        /// one series. Only the first eight columns are drawn, and DataNames needs an entry for
        /// each of them. The HorizontalLineCount argument is overwritten further down, so the grid
        /// always has four bands.
        /// </summary>
        private void DrawLineGraph( Graphics g, Rectangle GridRect, double[,] DataValues, List<string> DataNames, graphDataFormat GraphDataFormat, int HorizontalLineCount )
        {
            // Despite its name, DataYIncrement is the value at the top of the Y axis, not a
            // per-line step. Each of the four bands spans a quarter of it.
            var DataYIncrement = 0.0;
            var DataYMax = 0.0;
            // Scans every cell for the largest value. If all values are zero or negative, or the
            // array is empty, DataYMax stays 0 and the smallest scale of 1 is chosen.
            for( var row = 0; row <= DataValues.GetUpperBound( 0 ) ; ++row )
                for( var col = 0; col <= DataValues.GetUpperBound( 1 ) ; ++col )
                    if( DataValues[row, col] > DataYMax )
                        DataYMax = DataValues[row, col];

            // Adds 25% headroom above the peak. For example, a peak of 30 becomes 37.5, and the
            // ladder below then picks 40 as the axis top.
            DataYMax *= 1.25;

            // The ladder picks the first ceiling above DataYMax. Anything from 5000 up gets 10000.
            if( DataYMax < 1.0 )
                DataYIncrement = 1.0;
            else if( DataYMax < 4 )
                DataYIncrement = 4.0;
            else if( DataYMax < 10 )
                DataYIncrement = 10.0;
            else if( DataYMax < 20 )
                DataYIncrement = 20.0;
            else if( DataYMax < 40 )
                DataYIncrement = 40.0;
            else if( DataYMax < 60 )
                DataYIncrement = 60.0;
            else if( DataYMax < 80 )
                DataYIncrement = 80.0;
            else if( DataYMax < 100 )
                DataYIncrement = 100.0;
            else if( DataYMax < 200 )
                DataYIncrement = 200.0;
            else if( DataYMax < 500 )
                DataYIncrement = 500.0;
            else if( DataYMax < 1000 )
                DataYIncrement = 1000.0;
            else if( DataYMax < 2000 )
                DataYIncrement = 2000.0;
            else if( DataYMax < 5000 )
                DataYIncrement = 5000.0;
            else
                DataYIncrement = 10000.0;

            // TargetTimeY stays 0 unless a service-speed chart has a positive target. It is later
            // used to place the dashed target line.
            var TargetTimeY = 0.0;
            if( GraphDataFormat == graphDataFormat.ServiceSpeed )
            {
                if( CVM.Options.TargetTime > 0 )
                {
                    // Dividing by 60 puts the target on the same scale as the minutes shown in the
                    // service-speed Y labels. For example, 300 becomes 5 and is drawn at the 5:00
                    // level.
                    TargetTimeY = CVM.Options.TargetTime / 60;
                    // The scale is raised only when the target lies above the data-based top, so
                    // the target line stays inside the grid. For example, a data top of 4 with a
                    // target of 5 raises the top to 20.
                    if( DataYIncrement < TargetTimeY )
                    {
                        if( TargetTimeY < 1.0 )
                            DataYIncrement = 1.0;
                        else if( TargetTimeY < 4 )
                            DataYIncrement = 4.0;
                        else if( TargetTimeY < 20 )
                            DataYIncrement = 20.0;
                        else if( TargetTimeY < 40 )
                            DataYIncrement = 40.0;
                        else if( TargetTimeY < 60 )
                            DataYIncrement = 60.0;
                        else if( TargetTimeY < 80 )
                            DataYIncrement = 80.0;
                        else if( TargetTimeY < 100 )
                            DataYIncrement = 100.0;
                        else if( TargetTimeY < 200 )
                            DataYIncrement = 200.0;
                        else if( TargetTimeY < 500 )
                            DataYIncrement = 500.0;
                        else if( TargetTimeY < 1000 )
                            DataYIncrement = 1000.0;
                        else if( TargetTimeY < 2000 )
                            DataYIncrement = 2000.0;
                        else if( TargetTimeY < 5000 )
                            DataYIncrement = 5000.0;
                        else
                            TargetTimeY = 10000.0;
                    }
                }
            }

            // Forces four horizontal bands whatever the caller passed in.
            HorizontalLineCount = 4;

            var LinePen = new Pen( Color.White, 1 );
            const int VerticalLineCount = 24;
            // Integer division, and the grid width is then trimmed to an exact multiple of 24 so
            // every column line lands on a whole pixel. For example, a width of 500 gives 20 per
            // column and a grid 480 wide.
            var VerticalIncrement = GridRect.Width / VerticalLineCount;
            GridRect.Width = VerticalIncrement * VerticalLineCount;
            // The height is trimmed the same way, to a multiple of the four bands.
            var HorizontalIncrement = GridRect.Height / HorizontalLineCount;
            GridRect.Height = HorizontalIncrement * HorizontalLineCount;

            // The gradient is laid out over ReportPanel's whole client area rather than GridRect.
            // The brush is disposed right after the single fill.
            var FillGradientBrush = Drawing.GetGradientTextureBrush( Drawing.GradientDirection.Vertical,
                                                                        Color.DimGray, Color.Silver, ReportPanel.ClientRectangle, ReportPanel.ClientRectangle );
            g.FillRectangle( FillGradientBrush, GridRect );
            FillGradientBrush.Dispose();

            //draw horizontal lines
            LinePen.Color = Color.DimGray;
            // Only the three interior lines are drawn here; the outer edges come from the border
            // rectangle drawn at the end.
            for( var i = 1 ; i < HorizontalLineCount ; ++i )
            {
                g.DrawLine( LinePen, GridRect.Left, GridRect.Top + i * HorizontalIncrement, GridRect.Right, GridRect.Top + i * HorizontalIncrement );
            }

            //draw vertical lines
            LinePen.Color = Color.White;
            // A line every second column, so each line marks two hours; 11 lines fall between the
            // edges.
            for( var i = 2 ; i < VerticalLineCount ; i += 2 )
            {
                g.DrawLine( LinePen, GridRect.Left + i * VerticalIncrement, GridRect.Top, GridRect.Left + i * VerticalIncrement, GridRect.Bottom );
            }

            var FontStyle = new Font( ReportPanel_Label.Font.Name, 8, System.Drawing.FontStyle.Regular );
            // The height of a sample string is used to center each Y label on its grid line.
            var TextHeight = (int)g.MeasureString( "Test", FontStyle ).Height;
            var FontBrush = new SolidBrush( Color.White );
            string YAxisText;
            var YValue = (float)( DataYIncrement / HorizontalLineCount );
            
            //Draw Y axis numbers
            for( var i = 0 ; i <= HorizontalLineCount ; ++i )
            {
                switch( GraphDataFormat )
                {
                    case graphDataFormat.Count:
                        YAxisText = Convert.ToString( i * YValue );
                        break;
                    case graphDataFormat.Sales:
                    case graphDataFormat.TicketAverage:
                        YAxisText = CVM.Options.Caption_DollarSymbol + ( i * YValue ).ToString( "0.00" );
                        break;
                    // Values are treated as minutes and shown as minutes:seconds. For example, 7.5
                    // splits into 7 and 0.5, which is shown as "7:30".
                    case graphDataFormat.ServiceSpeed:
                        var YMinutes = (int)( i * YValue );
                        var YSeconds = ( i * YValue ) - YMinutes;
                        YAxisText = YMinutes.ToString() + ":" + ( YSeconds * 60 ).ToString( "00" );
                        break;
                    default:
                        YAxisText = "";
                        break;
                }
                var TextWidth = (int)g.MeasureString( YAxisText, FontStyle ).Width;
                // Labels are right-aligned 5 px left of the grid. Label 0 sits at the bottom edge.
                g.DrawString( YAxisText, FontStyle, FontBrush, GridRect.Left - ( TextWidth + 5 ), GridRect.Bottom - i * HorizontalIncrement - ( TextHeight / 2 ) );
            }
            //Draw X axis numbers
            for( var i = 0 ; i <= VerticalLineCount ; i += 2 )
            {
                // The X labels start at the reset hour and step two hours, wrapping past 23. For
                // example, a reset hour of 4 with i = 22 gives 26, which wraps to 2 and is
                // labelled "2am".
                var XValue = CVM.Options.ResetTime.Hour + i;
                if( XValue > 23 )
                    XValue -= 24;
                // Hour 0, which appears after wrapping (e.g., 4 + 20 = 24 becomes 0), is shown as
                // "12am".
                if( XValue < 1 | XValue > 23 )
                    YAxisText = "12am";
                else if( XValue < 12 )
                    YAxisText = XValue.ToString() + "am";
                else if( XValue == 12 )
                    YAxisText = "12pm";
                else
                    YAxisText = ( XValue - 12 ).ToString() + "pm";

                var TextWidth = (int)g.MeasureString( YAxisText, FontStyle ).Width;
                // Each label is centered under its vertical line, 5 px below the grid.
                g.DrawString( YAxisText, FontStyle, FontBrush, GridRect.Left + i * VerticalIncrement - TextWidth / 2, GridRect.Bottom + 5 );
            }

            // There is one point per data row, reused for each series.
            var GraphPoints = new Point[DataValues.GetUpperBound(0) + 1];
            // VStep is pixels per data unit, so the axis-top value reaches GridRect.Top. HStep may
            // be fractional and is truncated for each point.
            var VStep = GridRect.Height / DataYIncrement;
            var HStep = (double)GridRect.Width / GraphPoints.Length;

            // The legend box sits 25 px below the grid, under the X labels.
            var LegendRect = new Rectangle( GridRect.Left, GridRect.Bottom + 25, 200, 70 );

            for( var j = 0 ; j <= DataValues.GetUpperBound(1) ; ++j )
            {
                // Columns from index 8 on are skipped entirely, with no line and no legend entry.
                if( j < 8 )
                {
                    for( var i = 0 ; i < GraphPoints.Length ; ++i )
                    {
                        GraphPoints[i].X = GridRect.Left + (int)( i * HStep );
                        var Hour = CVM.Options.ResetTime.Hour;
                        // Divisor is rows per hour, using integer division; for example, 96 rows
                        // gives 4. Rows are rotated so the first plotted point is the reset hour,
                        // matching the X labels. With reset hour 4 the offset is 16, so point 90
                        // reads row 106 - 96 = 10. With fewer than 24 rows, Divisor is 0 and no
                        // rotation happens.
                        var Divisor = GraphPoints.Length / 24;
                        var DataIndex = i + Hour * Divisor;
                        // One subtraction is enough, because the offset is at most 23 * Divisor,
                        // which is less than the row count, and i is below the row count.
                        if( DataIndex > DataValues.GetUpperBound( 0 ) )
                        {
                            DataIndex -= GraphPoints.Length;
                        }
                        // Screen Y grows downward, so larger values are subtracted from the bottom
                        // edge.
                        GraphPoints[i].Y = GridRect.Bottom - (int)( DataValues[DataIndex, j] * VStep );
                    }

                    // Each series index has a fixed color, which is also used for its legend
                    // swatch. The eighth series (index 7) is white.
                    if( j == 0 )
                        LinePen.Color = Color.Red;
                    else if( j == 1 )
                        LinePen.Color = Color.Gold;
                    else if( j == 2 )
                        LinePen.Color = Color.Lime;
                    else if( j == 3 )
                        LinePen.Color = Color.Cyan;
                    else if( j == 4 )
                        LinePen.Color = Color.LightSkyBlue;
                    else if( j == 5 )
                        LinePen.Color = Color.Blue;
                    else if( j == 6 )
                        LinePen.Color = Color.Violet;
                    else
                        LinePen.Color = Color.White;

                    // Series lines are 2 px on Windows CE and 1 px elsewhere. This also resets the
                    // width after the previous legend swatch set it to 2.
                    if( Environment.OSVersion.Platform == PlatformID.WinCE )
                    {
                        LinePen.Width = 2;
                    }
                    else
                    {
                        LinePen.Width = 1;
                    }

                    g.DrawLines( LinePen, GraphPoints );
                    
                    // A series named "*.*" still has its line drawn but gets no legend entry.
                    if( DataNames[j] != "*.*" )
                    {
                        var LegendPoint = new Point( 0, 0 );
                        // The legend is two columns of four entries, 100 px apart, with rows 15 px
                        // apart. The swatch is a 30 px line ending 5 px left of the name.
                        if( j < 4 )
                        {
                            LegendPoint.X = LegendRect.Left + 40;
                            LegendPoint.Y = LegendRect.Top + 5 + j * 15;
                        }
                        else if( j < 8 )
                        {
                            LegendPoint.X = LegendRect.Left + 140;
                            LegendPoint.Y = LegendRect.Top + 5 + ( j - 4 ) * 15;
                        }
                        g.DrawString( DataNames[j], FontStyle, FontBrush, LegendPoint.X, LegendPoint.Y );
                        // The swatch is always 2 px. The next series resets the width at the
                        // platform check.
                        LinePen.Width = 2;
                        g.DrawLine( LinePen, LegendPoint.X - 35, LegendPoint.Y + 6, LegendPoint.X - 5, LegendPoint.Y + 6 );
                    }
                }
            }

            FontBrush.Dispose();

            // The border is drawn after the series so it stays on top. It uses whatever width the
            // pen was last given.
            LinePen.Color = Color.White;
            g.DrawRectangle( LinePen, GridRect );
        
            // The target line uses the same VStep as the data, so it lines up with the Y labels.
            // The dash style set here stays on the pen until it is disposed.
            if( GraphDataFormat == graphDataFormat.ServiceSpeed )
            {
                if( CVM.Options.TargetTime > 0 )
                {
                    LinePen.Width = 1;
                    LinePen.Color = Color.Fuchsia;
                    LinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    g.DrawLine( LinePen, GridRect.Left, (int)( GridRect.Bottom - TargetTimeY * VStep ), GridRect.Right, (int)( GridRect.Bottom - TargetTimeY * VStep ) );
                }
            }
            
            LinePen.Dispose();
        }

        /// <summary>
        /// Mirrors hardware key presses onto the matching on-screen buttons, drawing them pushed or
        /// released from bKeyState. Preview and Recall act only on key-down. They send message 0xb6
        /// to the report text box, and the two differ only in the sign of the last argument.
        /// </summary>
        private void ReportPanel_HandleButtonPush( KeyFunction keyFunc, bool bKeyState )
        {
            switch( keyFunc )
            {
                case KeyFunction.Bump1:
                    ReportPanel_Button1.extDrawPushedButton( bKeyState );
                    break;
                case KeyFunction.Bump2:
                    ReportPanel_Button2.extDrawPushedButton( bKeyState );
                    break;
                case KeyFunction.Bump3:
                    ReportPanel_Button3.extDrawPushedButton( bKeyState );
                    break;
                case KeyFunction.Bump4:
                    ReportPanel_Button4.extDrawPushedButton( bKeyState );
                    break;
                case KeyFunction.Bump5:
                    ReportPanel_Button5.extDrawPushedButton( bKeyState );
                    break;
                case KeyFunction.Bump6:
                    ReportPanel_Button6.extDrawPushedButton( bKeyState );
                    break;
                case KeyFunction.Bump7:
                    ReportPanel_Button7.extDrawPushedButton( bKeyState );
                    break;
                case KeyFunction.Bump8:
                    ReportPanel_Button8.extDrawPushedButton( bKeyState );
                    break;
                case KeyFunction.ModeSummary:
                    ReportPanel_ButtonPrint.extDrawPushedButton( bKeyState );
                    break;
                case KeyFunction.Restore:
                    ReportPanel_ButtonClose.extDrawPushedButton( bKeyState );
                    break;
                case KeyFunction.Preview:
                    if( bKeyState )
                    {
                        IntPtr IPointer = new IntPtr( 0 );
                        IntPtr IReturn = new IntPtr( -1 );
                        API_SendMessage.SendMessage( ReportPanel_TextBox.Handle, 0xb6, IPointer, IReturn );
                    }
                    break;
                case KeyFunction.Recall:
                    if( bKeyState )
                    {
                        IntPtr IPointer = new IntPtr( 0 );
                        IntPtr IReturn = new IntPtr( 1 );
                        API_SendMessage.SendMessage( ReportPanel_TextBox.Handle, 0xb6, IPointer, IReturn );
                    }
                    break;
            }
        }
        /// <summary>
        /// Buttons 1 to 8 share this toggle: choosing the report already shown clears it to None,
        /// and otherwise its report is selected.
        /// </summary>
        private void ReportPanel_Button1_Click( object sender, EventArgs e )
        {
            if( m_CurrentlyDisplayedReport != enumDashReports.TextOverUnder )
            {
                m_CurrentlyDisplayedReport = enumDashReports.TextOverUnder;
            }
            else
            {
                m_CurrentlyDisplayedReport = enumDashReports.None;
            }
            // Invalidate followed by Update repaints synchronously, so the panel shows the new
            // selection before the handler returns.
            ReportPanel.Invalidate();
            ReportPanel.Update();
        }
        private void ReportPanel_Button2_Click( object sender, EventArgs e )
        {
            if( m_CurrentlyDisplayedReport != enumDashReports.TextByRevenue )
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
        private void ReportPanel_Button3_Click( object sender, EventArgs e )
        {
            if( m_CurrentlyDisplayedReport != enumDashReports.TextByMode )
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
        private void ReportPanel_Button4_Click( object sender, EventArgs e )
        {
            if( m_CurrentlyDisplayedReport != enumDashReports.TextByTransaction )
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
        private void ReportPanel_Button5_Click( object sender, EventArgs e )
        {
            if( m_CurrentlyDisplayedReport != enumDashReports.GraphSpeed )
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
        private void ReportPanel_Button6_Click( object sender, EventArgs e )
        {
            if( m_CurrentlyDisplayedReport != enumDashReports.GraphCount )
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
        private void ReportPanel_Button7_Click( object sender, EventArgs e )
        {
            if( m_CurrentlyDisplayedReport != enumDashReports.GraphSales )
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
        private void ReportPanel_Button8_Click( object sender, EventArgs e )
        {
            if( m_CurrentlyDisplayedReport != enumDashReports.GraphCheckAverage )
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
        private void ReportPanel_ButtonPrint_Click( object sender, EventArgs e )
        {
            // The print is sent only when PrinterTest survives every check below.
            var PrinterTest = true;
            if( CVM.Options.PrinterInterface == printerInterfaces.Network & CVM.Options.NetworkPrinter_IP == "0.0.0.0" )
            {
                PrinterTest = false;
            }
            if( CVM.Options.PrinterInterface == printerInterfaces.USB )
            {
                // In the USB path the port field holds a COM number, which is appended to
                // "SerialPrinterCOM" below, so the value 9100 is rejected here.
                if( CVM.Options.NetworkPrinter_IP == "0.0.0.0" | CVM.Options.NetworkPrinter_Port == 9100 )
                {
                    PrinterTest = false;
                }
            }
            if( CVM.Options.PrinterInterface == printerInterfaces.None )
            {
                PrinterTest = false;
            }

            if( PrinterTest )
            {
                // The text box contents are wrapped between the printer control sequences held in
                // Options: single-wide and red-off before the text, a cut sequence after it.
                var strToPrint = CVM.Options.NetworkPrinter_SingleWide_GetCharString;
                strToPrint += CVM.Options.NetworkPrinter_RedOff_GetCharString;
                strToPrint += ReportPanel_TextBox.Text;
                strToPrint += CVM.Options.NetworkPrinter_Cut_GetCharString;
                if( CVM.Options.PrinterInterface == printerInterfaces.Network )
                {
                    // The whole string is encoded with Encoding.Default and sent to the configured
                    // IP and port.
                    superTx.Transmit( CVM.Options.NetworkPrinter_IP, CVM.Options.NetworkPrinter_Port, "NetworkPrinter", Encoding.Default.GetBytes( strToPrint ) );
                }
                if( CVM.Options.PrinterInterface == printerInterfaces.USB )
                {
                    // For USB, the data still goes to the configured IP, but at
                    // CONSTANT.PORT_CVMDEVICE, and the destination name carries the COM number.
                    superTx.Transmit( CVM.Options.NetworkPrinter_IP, CONSTANT.PORT_CVMDEVICE, "SerialPrinterCOM" + CVM.Options.NetworkPrinter_Port.ToString(), Encoding.Default.GetBytes( strToPrint ) );
                }
            }
        }
        /// <summary>
        /// Closing leaves m_CurrentlyDisplayedReport as it is, so reopening the panel shows the
        /// same report.
        /// </summary>
        private void ReportPanel_ButtonClose_Click( object sender, EventArgs e )
        {
            ReportPanel.Visible = false;
            m_CurrentlyDisplayedPanel = enumDashPanels.None;
        }

        /// <summary>
        /// Copies the redirect mapping into a fresh LocalReDirArray, so panel edits such as Reset
        /// change only the local copy and not either table.
        /// </summary>
        private void ReDirPanel_SetLocalReDirFromReDirTable()
        {
            LocalReDirArray = new int[CVM.ReDirTable.Length];
            int[] ReDirArray;
            // Element 1 of PendingReDir serves as the marker: a negative value means nothing is
            // pending, so the current mapping is copied instead.
            if( CVM.ReDirTable.PendingReDir[1] < 0 )
            {
                ReDirArray = CVM.ReDirTable.CurrentReDir;
            }
            else
            {
                ReDirArray = CVM.ReDirTable.PendingReDir;
            }

            // Both source arrays must hold at least ReDirTable.Length entries.
            for( int i = 0 ; i < CVM.ReDirTable.Length ; ++i )
            {
                LocalReDirArray[i] = ReDirArray[i];
            }
        }

        /// <summary>
        /// While NewDestPanel is hidden, keys drive this panel. Once it is visible, only Restore,
        /// Park and the digit keys are passed on to it.
        /// </summary>
        private void ReDirPanel_HandleButtonPush( KeyFunction keyFunc, bool bKeyState )
        {
            if( ! NewDestPanel.Visible )
            {
                switch( keyFunc )
                {
                    case KeyFunction.LowerShift:
                        // The volume toggle works only for this POS type with the custom flag set,
                        // and it runs without checking bKeyState.
                        if( CVM.PosType == posType.Generic001 & Custom.NorveNor )
                        {
                            ReDirPanel_ButtonVolume_Click( ReDirPanel_ButtonVolume, new EventArgs() );
                        }
                        break;
                    case KeyFunction.Park:
                        // Park and Restore only draw the Reset and Close buttons in their pushed
                        // or released state.
                        ReDirPanel_ButtonReset.extDrawPushedButton( bKeyState );
                        break;
                    case KeyFunction.Restore:
                        ReDirPanel_ButtonClose.extDrawPushedButton( bKeyState );
                        break;
                    case KeyFunction.Bump1:
                    case KeyFunction.Bump2:
                    case KeyFunction.Bump3:
                    case KeyFunction.Bump4:
                    case KeyFunction.Bump5:
                    case KeyFunction.Bump6:
                    case KeyFunction.Bump7:
                    case KeyFunction.Bump8:
                    case KeyFunction.Bump9:
                    case KeyFunction.Bump10:
                        // Digits are entered on key-down only, so each press adds one digit.
                        if( bKeyState )
                        {
                            ReDirPanel_Keypress( keyFunc );
                        }
                        break;
                }
            }
            else
            {
                // With the destination panel open, LowerShift is ignored and the other keys go to
                // NewDestPanel's handlers.
                switch( keyFunc )
                {
                    case KeyFunction.Restore:
                    case KeyFunction.Park:
                        NewDestPanel_HandleButtonPush( keyFunc, bKeyState );
                        break;
                    case KeyFunction.Bump1:
                    case KeyFunction.Bump2:
                    case KeyFunction.Bump3:
                    case KeyFunction.Bump4:
                    case KeyFunction.Bump5:
                    case KeyFunction.Bump6:
                    case KeyFunction.Bump7:
                    case KeyFunction.Bump8:
                    case KeyFunction.Bump9:
                    case KeyFunction.Bump10:
                        if( bKeyState )
                        {
                            NewDestPanel_Keypress( keyFunc );
                        }
                        break;
                }

            }
        }

        private void ReDirPanel_ButtonVolume_Click( object sender, EventArgs e )
        {
            // The flag is flipped first, so the caption always names the state now in effect.
            m_bTempLowVolume = !m_bTempLowVolume;
            if( m_bTempLowVolume )
            {
                ReDirPanel_ButtonVolume.Text = CVM.Options.Caption_DashReDir_VolumeLow;
            }
            else
            {
                ReDirPanel_ButtonVolume.Text = CVM.Options.Caption_DashReDir_VolumeHigh;
            }
            ReDirPanel_ButtonVolume.Invalidate();
        }
        private void ReDirPanel_ButtonClose_Click( object sender, EventArgs e )
        {
            // Clears any half-typed monitor number, so the next opening starts a fresh entry.
            strReDirPanel_SelectedMonitor = "";
            ReDirPanel_Label2.Text = "   " + CVM.Options.Caption_DashReDir_Label2;
            ReDirPanel.Visible = false;
            m_CurrentlyDisplayedPanel = enumDashPanels.None;
        }
        private void ReDirPanel_ButtonReset_Click( object sender, EventArgs e )
        {
            // Restores the identity mapping, in which each monitor points to itself (entry 5 holds
            // 5). Only the local copy changes.
            for( int i = 0 ; i < LocalReDirArray.Length ; ++i )
            {
                LocalReDirArray[i] = i;
            }
            strReDirPanel_SelectedMonitor = "";
            ReDirPanel_Label2.Text = "   " + CVM.Options.Caption_DashReDir_Label2;
            // The monitor buttons are repainted so they reflect the reset.
            ReDirPanel_InvalidateControls();
        }
        private void ReDirPanel_InvalidateControls()
        {
            // Forces all 32 monitor buttons to repaint.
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
            ReDirPanel_Button_Mon11.Invalidate();
            ReDirPanel_Button_Mon12.Invalidate();
            ReDirPanel_Button_Mon13.Invalidate();
            ReDirPanel_Button_Mon14.Invalidate();
            ReDirPanel_Button_Mon15.Invalidate();
            ReDirPanel_Button_Mon16.Invalidate();
            ReDirPanel_Button_Mon17.Invalidate();
            ReDirPanel_Button_Mon18.Invalidate();
            ReDirPanel_Button_Mon19.Invalidate();
            ReDirPanel_Button_Mon20.Invalidate();
            ReDirPanel_Button_Mon21.Invalidate();
            ReDirPanel_Button_Mon22.Invalidate();
            ReDirPanel_Button_Mon23.Invalidate();
            ReDirPanel_Button_Mon24.Invalidate();
            ReDirPanel_Button_Mon25.Invalidate();
            ReDirPanel_Button_Mon26.Invalidate();
            ReDirPanel_Button_Mon27.Invalidate();
            ReDirPanel_Button_Mon28.Invalidate();
            ReDirPanel_Button_Mon29.Invalidate();
            ReDirPanel_Button_Mon30.Invalidate();
            ReDirPanel_Button_Mon31.Invalidate();
            ReDirPanel_Button_Mon32.Invalidate();
        }

        /// <summary>
        /// Builds a two-digit monitor number from bump keys, with Bump10 entering 0. For example,
        /// "0" then "7" selects monitor 7. After two digits, the entry buffer and label are reset.
        /// A number outside the redirect table's monitors is dropped without opening the destination panel.
        /// </summary>
        private void ReDirPanel_Keypress( KeyFunction keyFunc )
        {
            // A key that is not a digit leaves Keypress empty, so nothing is appended.
            var Keypress = "";
            switch( keyFunc )
            {
                case KeyFunction.Bump1: Keypress = "1"; break;
                case KeyFunction.Bump2: Keypress = "2"; break;
                case KeyFunction.Bump3: Keypress = "3"; break;
                case KeyFunction.Bump4: Keypress = "4"; break;
                case KeyFunction.Bump5: Keypress = "5"; break;
                case KeyFunction.Bump6: Keypress = "6"; break;
                case KeyFunction.Bump7: Keypress = "7"; break;
                case KeyFunction.Bump8: Keypress = "8"; break;
                case KeyFunction.Bump9: Keypress = "9"; break;
                case KeyFunction.Bump10: Keypress = "0"; break;
                default: break;
            }
            // The typed digits are appended to the label text after the caption, so the user sees
            // the entry grow.
            ReDirPanel_Label2.Text = ( ReDirPanel_Label2.Text += Keypress );
            strReDirPanel_SelectedMonitor += Keypress;
            if( strReDirPanel_SelectedMonitor.Length == 2 )
            {
                // Two digits always parse. "00" gives 0, which the range check rejects.
                nReDirPanel_SelectedMonitor = Convert.ToInt32( strReDirPanel_SelectedMonitor );
                // Accepted numbers run from 1 to LocalReDirArray.Length - 1. For example, a length
                // of 33 allows monitors 1 to 32, and index 0 is never selectable this way.
                if( nReDirPanel_SelectedMonitor > 0 & nReDirPanel_SelectedMonitor < LocalReDirArray.Length )
                {
                    NewDestPanel.Visible = true;
                    NewDestPanel.BringToFront( );
                }
                // The buffer and label are reset whether the number was accepted or not.
                strReDirPanel_SelectedMonitor = "";
                ReDirPanel_Label2.Text = "   " + CVM.Options.Caption_DashReDir_Label2;
            }
        }

        private void ReDirPanel_Button_Click( object sender, EventArgs e )
        {
            // Any previously chosen destination is cleared before a new monitor is picked.
            nNewDestPanel_SelectedMonitor = -1;
            // Maps the clicked button to monitor numbers 1 to 32. A sender that matches none of
            // them leaves the previous selection in place.
            if( sender == ReDirPanel_Button_Mon1 )
            {
                nReDirPanel_SelectedMonitor = 1;
            }
            else if( sender == ReDirPanel_Button_Mon2 )
            {
                nReDirPanel_SelectedMonitor = 2;
            }
            else if( sender == ReDirPanel_Button_Mon3 )
            {
                nReDirPanel_SelectedMonitor = 3;
            }
            else if( sender == ReDirPanel_Button_Mon4 )
            {
                nReDirPanel_SelectedMonitor = 4;
            }
            else if( sender == ReDirPanel_Button_Mon5 )
            {
                nReDirPanel_SelectedMonitor = 5;
            }
            else if( sender == ReDirPanel_Button_Mon6 )
            {
                nReDirPanel_SelectedMonitor = 6;
            }
            else if( sender == ReDirPanel_Button_Mon7 )
            {
                nReDirPanel_SelectedMonitor = 7;
            }
            else if( sender == ReDirPanel_Button_Mon8 )
            {
                nReDirPanel_SelectedMonitor = 8;
            }
            else if( sender == ReDirPanel_Button_Mon9 )
            {
                nReDirPanel_SelectedMonitor = 9;
            }
            else if( sender == ReDirPanel_Button_Mon10 )
            {
                nReDirPanel_SelectedMonitor = 10;
            }
            else if( sender == ReDirPanel_Button_Mon11 )
            {
                nReDirPanel_SelectedMonitor = 11;
            }
            else if( sender == ReDirPanel_Button_Mon12 )
            {
                nReDirPanel_SelectedMonitor = 12;
            }
            else if( sender == ReDirPanel_Button_Mon13 )
            {
                nReDirPanel_SelectedMonitor = 13;
            }
            else if( sender == ReDirPanel_Button_Mon14 )
            {
                nReDirPanel_SelectedMonitor = 14;
            }
            else if( sender == ReDirPanel_Button_Mon15 )
            {
                nReDirPanel_SelectedMonitor = 15;
            }
            else if( sender == ReDirPanel_Button_Mon16 )
            {
                nReDirPanel_SelectedMonitor = 16;
            }
            else if( sender == ReDirPanel_Button_Mon17 )
            {
                nReDirPanel_SelectedMonitor = 17;
            }
            else if( sender == ReDirPanel_Button_Mon18 )
            {
                nReDirPanel_SelectedMonitor = 18;
            }
            else if( sender == ReDirPanel_Button_Mon19 )
            {
                nReDirPanel_SelectedMonitor = 19;
            }
            else if( sender == ReDirPanel_Button_Mon20 )
            {
                nReDirPanel_SelectedMonitor = 20;
            }
            else if( sender == ReDirPanel_Button_Mon21 )
            {
                nReDirPanel_SelectedMonitor = 21;
            }
            else if( sender == ReDirPanel_Button_Mon22 )
            {
                nReDirPanel_SelectedMonitor = 22;
            }
            else if( sender == ReDirPanel_Button_Mon23 )
            {
                nReDirPanel_SelectedMonitor = 23;
            }
            else if( sender == ReDirPanel_Button_Mon24 )
            {
                nReDirPanel_SelectedMonitor = 24;
            }
            else if( sender == ReDirPanel_Button_Mon25 )
            {
                nReDirPanel_SelectedMonitor = 25;
            }
            else if( sender == ReDirPanel_Button_Mon26 )
            {
                nReDirPanel_SelectedMonitor = 26;
            }
            else if( sender == ReDirPanel_Button_Mon27 )
            {
                nReDirPanel_SelectedMonitor = 27;
            }
            else if( sender == ReDirPanel_Button_Mon28 )
            {
                nReDirPanel_SelectedMonitor = 28;
            }
            else if( sender == ReDirPanel_Button_Mon29 )
            {
                nReDirPanel_SelectedMonitor = 29;
            }
            else if( sender == ReDirPanel_Button_Mon30 )
            {
                nReDirPanel_SelectedMonitor = 30;
            }
            else if( sender == ReDirPanel_Button_Mon31 )
            {
                nReDirPanel_SelectedMonitor = 31;
            }
            else if( sender == ReDirPanel_Button_Mon32 )
            {
                nReDirPanel_SelectedMonitor = 32;
            }
            // The destination panel opens for every click. Unlike the keypad path, no comparison
            // against LocalReDirArray.Length is made here.
            NewDestPanel.Visible = true;
            NewDestPanel.BringToFront();
        }
    }
}
