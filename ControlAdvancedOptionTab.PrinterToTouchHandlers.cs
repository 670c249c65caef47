/*
 * Copies each edit on the printer, production, timing, dashboard, screen saver and touch settings
 * into CVM.Options as soon as it happens. Most handlers copy a check box, text box or combo box
 * into one option in a single line. Combo indexes are stored either as they are or cast to an
 * enum, so the item order in each list must match the enum or numeric scheme. The printer
 * interface and printer type handlers also set port and IP defaults, relabel fields and load
 * preset control codes, then fill text boxes whose own TextChanged handlers write the same values
 * back. The screen saver handlers keep one file name per picture box, copy chosen images into the
 * ScrnSavr folder under AppPath and store the whole name list after each change; only the
 * calibration browse handler saves the options to disk.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TORNEREL;

namespace TORNEREL
{
    public partial class ControlAdvancedOptionTab : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Lets the user pick the color stored at slot 8 of StatusBoxColorByText_Color by
        /// double-clicking its swatch panel. The picker is placed relative to this control's
        /// top-left corner on screen. The option and the swatch change only if the returned color
        /// differs from the stored one.
        /// </summary>
        private void panel_Color8_DoubleClick(object sender, System.EventArgs e)
        {
            var rect = RectangleToScreen(ClientRectangle);
            var pt = rect.Location;
            // Moves the dialog position 340 right and 41 down; with this control at screen point
            // (100, 200) the picker opens at (440, 241).
            pt.Offset(340, 41);
            var tempColor = pickColorForm.ChooseColor(Owner,
                                                      CVM.Options.StatusBoxColorByText_Color[8],
                                                      pt);
            if (CVM.Options.StatusBoxColorByText_Color[8] != tempColor)
            {
                panel_Color8.BackColor = tempColor;
                CVM.Options.StatusBoxColorByText_Color[8] = tempColor;
            }
        }

        /// <summary>
        /// Same as the slot 8 handler, for slot 9 and panel_Color9, with the picker at the same
        /// screen offset.
        /// </summary>
        private void panel_Color9_DoubleClick(object sender, System.EventArgs e)
        {
            var rect = RectangleToScreen(ClientRectangle);
            var pt = rect.Location;
            pt.Offset(340, 41);
            var tempColor = pickColorForm.ChooseColor(Owner,
                                                      CVM.Options.StatusBoxColorByText_Color[9],
                                                      pt);
            if (CVM.Options.StatusBoxColorByText_Color[9] != tempColor)
            {
                panel_Color9.BackColor = tempColor;
                CVM.Options.StatusBoxColorByText_Color[9] = tempColor;
            }
        }

        /// <summary>
        /// Shared Paint handler that draws a one-pixel black outline around the clip rectangle of
        /// the panel being painted.
        /// </summary>
        private void panel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            Rectangle rc = e.ClipRectangle;
            // DrawRectangle with a one-pixel pen covers x through x + Width, so shrinking by one
            // keeps the right and bottom edges inside; a 50 by 20 area at the origin is outlined
            // from (0, 0) to (49, 19).
            rc.Width -= 1;
            rc.Height -= 1;
            Graphics g = e.Graphics;
            Pen pen = new Pen(System.Drawing.Color.Black);
            g.DrawRectangle(pen, rc);
        }

        /// <summary>
        /// Stores the raw text on every change, so the option holds exactly what the box shows,
        /// including a partial address while the user is typing.
        /// </summary>
        private void textBox_PrinterIP_TextChanged(object sender, System.EventArgs e)
        {
            CVM.Options.NetworkPrinter_IP = textBox_PrinterIP.Text;
        }

        /// <summary>
        /// Filters typed characters for the primary printer IP: backspace always passes, digits and
        /// '.' pass, and any other key is swallowed by setting Handled, so '1' is kept and 'a' is
        /// dropped. Only the character set is limited; the dotted layout of the address is not
        /// checked.
        /// </summary>
        private void textBox_PrinterIP_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                if (!char.IsDigit(e.KeyChar) & e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Backup printer version of the primary IP text handler.
        /// </summary>
        private void textBox_BackupPrinterIP_TextChanged(object sender, System.EventArgs e)
        {
            CVM.Options.NetworkPrinter_BackupIP = textBox_BackupPrinterIP.Text;
        }

        /// <summary>
        /// Same key filter as the primary IP box, applied to the backup IP.
        /// </summary>
        private void textBox_BackupPrinterIP_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                if (!char.IsDigit(e.KeyChar) & e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Applies the primary printer interface choice: the combo index is cast to
        /// printerInterfaces, then the port, IP and labels are brought in line with it. Network
        /// forces port index 0, and USB forces an index of at least 1 and relabels the fields for a
        /// KDS. Any other value clears the port to -1 and the IP to 0.0.0.0.
        /// </summary>
        private void comboBox_PrinterInterface_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                CVM.Options.PrinterInterface = (printerInterfaces)comboBox_PrinterInterface.SelectedIndex;
                switch (CVM.Options.PrinterInterface)
                {
                    case printerInterfaces.Network:
                        {
                            // Assigning SelectedIndex raises
                            // comboBox_PrinterPort_SelectedIndexChanged, which stores the same
                            // index, so the option set just above and the one written by that
                            // handler agree.
                            if (comboBox_PrinterPort.SelectedIndex != 0)
                            {
                                CVM.Options.NetworkPrinter_Port = 0;
                                comboBox_PrinterPort.SelectedIndex = 0;
                            }
                            // Labels use the configurable printer caption; a caption of "Printer"
                            // gives "Printer IP" and "Printer Port".
                            label_PrinterIP.Text = CVM.Options.Caption_Printer + " IP";
                            label_PrinterPort.Text = CVM.Options.Caption_Printer + " Port";
                            break;
                        }

                    case printerInterfaces.USB:
                        {
                            // Use the same IP configuration area for both printers and KDS screens
                            if (comboBox_PrinterPort.SelectedIndex < 1)
                            {
                                // Only indexes 0 and -1 are raised to 1; a port index already at 2
                                // or more is kept.
                                CVM.Options.NetworkPrinter_Port = 1;
                                comboBox_PrinterPort.SelectedIndex = 1;
                            }
                            label_PrinterIP.Text = "KDS IP";
                            label_PrinterPort.Text = "KDS Port";
                            break;
                        }

                    default:
                        {
                            CVM.Options.NetworkPrinter_Port = -1;
                            CVM.Options.NetworkPrinter_IP = "0.0.0.0";
                            comboBox_PrinterPort.SelectedIndex = -1;
                            textBox_PrinterIP.Text = "0.0.0.0";
                            label_PrinterIP.Text = "IP";
                            label_PrinterPort.Text = "Port";
                            break;
                        }
                }
            }
            catch
            {
                // Any exception in the block above, such as a port index that the port list does
                // not contain, falls back to the same cleared state and also forces the stored
                // interface to None.
                CVM.Options.NetworkPrinter_Port = -1;
                CVM.Options.NetworkPrinter_IP = "0.0.0.0";
                comboBox_PrinterPort.SelectedIndex = -1;
                textBox_PrinterIP.Text = "0.0.0.0";
                label_PrinterIP.Text = "IP";
                label_PrinterPort.Text = "Port";
                CVM.Options.PrinterInterface = printerInterfaces.None;
            }
        }

        /// <summary>
        /// The port option is the list position itself, so the item order in comboBox_PrinterPort
        /// defines the port numbering; with no selection it is -1.
        /// </summary>
        private void comboBox_PrinterPort_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CVM.Options.NetworkPrinter_Port = comboBox_PrinterPort.SelectedIndex;
        }

        /// <summary>
        /// Backup printer version of the primary interface handler. It writes the backup port and
        /// IP options and the label_PrinterIP2 and label_PrinterPort2 captions, following the same
        /// Network, USB and fallback rules.
        /// </summary>
        private void comboBox_BackupPrinterInterface_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                CVM.Options.BackupPrinterInterface = (printerInterfaces)comboBox_BackupPrinterInterface.SelectedIndex;
                switch (CVM.Options.BackupPrinterInterface)
                {
                    case printerInterfaces.Network:
                        {
                            if (comboBox_BackupPrinterPort.SelectedIndex != 0)
                            {
                                CVM.Options.NetworkPrinter_BackupPort = 0;
                                comboBox_BackupPrinterPort.SelectedIndex = 0;
                            }
                            label_PrinterIP2.Text = CVM.Options.Caption_Printer + " IP";
                            label_PrinterPort2.Text = CVM.Options.Caption_Printer + " Port";
                            break;
                        }

                    case printerInterfaces.USB:
                        {
                            // Use the same IP configuration area for both printers and KDS screens
                            if (comboBox_BackupPrinterPort.SelectedIndex < 1)
                            {
                                // As for the primary printer, only an index below 1 is raised to
                                // 1.
                                CVM.Options.NetworkPrinter_BackupPort = 1;
                                comboBox_BackupPrinterPort.SelectedIndex = 1;
                            }
                            label_PrinterIP2.Text = "KDS IP";
                            label_PrinterPort2.Text = "KDS Port";
                            break;
                        }

                    default:
                        {
                            CVM.Options.NetworkPrinter_BackupPort = -1;
                            CVM.Options.NetworkPrinter_BackupIP = "0.0.0.0";
                            comboBox_BackupPrinterPort.SelectedIndex = -1;
                            textBox_BackupPrinterIP.Text = "0.0.0.0";
                            label_PrinterIP2.Text = "IP";
                            label_PrinterPort2.Text = "Port";
                            break;
                        }
                }
            }
            catch
            {
                // Same fallback as the primary handler: cleared backup port and IP, and a None
                // backup interface.
                CVM.Options.NetworkPrinter_BackupPort = -1;
                CVM.Options.NetworkPrinter_BackupIP = "0.0.0.0";
                comboBox_BackupPrinterPort.SelectedIndex = -1;
                textBox_BackupPrinterIP.Text = "0.0.0.0";
                label_PrinterIP2.Text = "IP";
                label_PrinterPort2.Text = "Port";
                CVM.Options.BackupPrinterInterface = printerInterfaces.None;
            }
        }

        /// <summary>
        /// The backup port is also stored as the raw list position, -1 when nothing is selected.
        /// </summary>
        private void comboBox_BackupPrinterPort_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CVM.Options.NetworkPrinter_BackupPort = comboBox_BackupPrinterPort.SelectedIndex;
        }

        /// <summary>
        /// Switches the printer command set. For a preset type the seven control strings are loaded
        /// from the printercodes tables, then all seven are shown in their text boxes, which are
        /// editable only for Custom. Choosing Custom keeps whatever strings the options already
        /// hold, so the last preset becomes the starting point for edits.
        /// </summary>
        private void comboBox_PrinterType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CVM.Options.NetworkPrinter_Type = (printerTypes)comboBox_PrinterType.SelectedIndex;

            if (CVM.Options.NetworkPrinter_Type != printerTypes.Custom)
            {
                // The enum's GetHashCode gives the row index into every printercodes table; for an
                // int-based enum this equals the member's value, so a type with value 2 reads
                // StatusInquiry[2], StatusReady[2] and so on.
                var printerType = CVM.Options.NetworkPrinter_Type.GetHashCode();
                CVM.Options.NetworkPrinter_StatusInquiry = printercodes.StatusInquiry[printerType];
                CVM.Options.NetworkPrinter_StatusReady = printercodes.StatusReady[printerType];
                CVM.Options.NetworkPrinter_SingleWide = printercodes.SingleWide[printerType];
                CVM.Options.NetworkPrinter_DoubleWide = printercodes.DoubleWide[printerType];
                CVM.Options.NetworkPrinter_RedOn = printercodes.RedOn[printerType];
                CVM.Options.NetworkPrinter_RedOff = printercodes.RedOff[printerType];
                CVM.Options.NetworkPrinter_Cut = printercodes.FeedCut[printerType];
            }

            // The options are filled before the boxes because the boxes are copied from them. Each
            // assignment also fires that box's TextChanged handler, which writes the same string
            // straight back.
            textBox_StatusInquiry.Text = CVM.Options.NetworkPrinter_StatusInquiry;
            textBox_ReadyResponse.Text = CVM.Options.NetworkPrinter_StatusReady;
            textBox_SingleWide.Text = CVM.Options.NetworkPrinter_SingleWide;
            textBox_DoubleWide.Text = CVM.Options.NetworkPrinter_DoubleWide;
            textBox_RedOn.Text = CVM.Options.NetworkPrinter_RedOn;
            textBox_RedOff.Text = CVM.Options.NetworkPrinter_RedOff;
            textBox_FeedCut.Text = CVM.Options.NetworkPrinter_Cut;

            // The boxes are enabled only for Custom, so the preset codes cannot be edited from
            // this tab.
            if (CVM.Options.NetworkPrinter_Type == printerTypes.Custom)
            {
                textBox_StatusInquiry.Enabled = true;
                textBox_ReadyResponse.Enabled = true;
                textBox_SingleWide.Enabled = true;
                textBox_DoubleWide.Enabled = true;
                textBox_RedOn.Enabled = true;
                textBox_RedOff.Enabled = true;
                textBox_FeedCut.Enabled = true;
            }
            else
            {
                textBox_StatusInquiry.Enabled = false;
                textBox_ReadyResponse.Enabled = false;
                textBox_SingleWide.Enabled = false;
                textBox_DoubleWide.Enabled = false;
                textBox_RedOn.Enabled = false;
                textBox_RedOff.Enabled = false;
                textBox_FeedCut.Enabled = false;
            }
        }

        /// <summary>
        /// This handler and the six after it store each control-code box's text unchanged, so with
        /// Custom selected every keystroke updates the matching NetworkPrinter option.
        /// </summary>
        private void textBox_StatusInquiry_TextChanged(object sender, System.EventArgs e)
        {
            CVM.Options.NetworkPrinter_StatusInquiry = textBox_StatusInquiry.Text;
        }

        private void textBox_ReadyResponse_TextChanged(object sender, System.EventArgs e)
        {
            CVM.Options.NetworkPrinter_StatusReady = textBox_ReadyResponse.Text;
        }

        private void textBox_SingleWide_TextChanged(object sender, System.EventArgs e)
        {
            CVM.Options.NetworkPrinter_SingleWide = textBox_SingleWide.Text;
        }

        private void textBox_DoubleWide_TextChanged(object sender, System.EventArgs e)
        {
            CVM.Options.NetworkPrinter_DoubleWide = textBox_DoubleWide.Text;
        }

        private void textBox_RedOn_TextChanged(object sender, System.EventArgs e)
        {
            CVM.Options.NetworkPrinter_RedOn = textBox_RedOn.Text;
        }
        private void textBox_RedOff_TextChanged(object sender, System.EventArgs e)
        {
            CVM.Options.NetworkPrinter_RedOff = textBox_RedOff.Text;
        }
        private void textBox_FeedCut_TextChanged(object sender, System.EventArgs e)
        {
            CVM.Options.NetworkPrinter_Cut = textBox_FeedCut.Text;
        }

        /// <summary>
        /// Each check box handler from here copies its Checked state into one boolean option on
        /// every change, with no further checks or side effects.
        /// </summary>
        private void checkBox_PrintOrderStatus_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.PrintOrderStatus = checkBox_PrintOrderStatus.Checked;
        }

        private void checkBox_PrintServerName_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.PrintServerName = checkBox_PrintServerName.Checked;
        }

        private void checkBox_PrintRevenueName_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.PrintRevenueName = checkBox_PrintRevenueName.Checked;
        }

        private void checkBox_PrintModeName_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.PrintModeName = checkBox_PrintModeName.Checked;
        }

        private void checkBox_PrintPaid_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.PrintPaid = checkBox_PrintPaid.Checked;
        }

        private void checkBox_PrintAmount_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.PrintAmount = checkBox_PrintAmount.Checked;
        }

        private void checkBox_PrintAltText_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.PrintAltText = checkBox_PrintAltText.Checked;
        }

        private void checkBox_PrintClientSeatNumber_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.PrintClientSeatNumber = checkBox_PrintClientSeatNumber.Checked;
        }

        private void checkBox_PrintRemark_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.PrintRemark = checkBox_PrintRemark.Checked;
        }

        private void checkBox_PrintRemarkAtBottom_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.PrintRemarkAtBottom = checkBox_PrintRemarkAtBottom.Checked;
        }

        private void checkBox_PrintCustomerName_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.PrintCustomerName = checkBox_PrintCustomerName.Checked;
        }
        private void checkBox_PrintDeliveryInfo_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.PrintDeliveryInfo = checkBox_PrintDeliveryInfo.Checked;
        }
        /// <summary>
        /// The selected index is cast directly to enumProdFunction, so the list order must match
        /// the enum order.
        /// </summary>
        private void comboBox_ProdFunction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CVM.Options.Prod_Function = (enumProdFunction)comboBox_ProdFunction.SelectedIndex;
        }

        /// <summary>
        /// Writes the same EnableFire option as checkBox_EnableItemFire further down, so whichever
        /// of the two boxes changed last sets the value.
        /// </summary>
        private void checkBox_ProductionEnableFire_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.EnableFire = checkBox_ProductionEnableFire.Checked;
        }

        private void checkBox_EnableDualCookLine_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.EnableDualCookLine = checkBox_EnableDualCookLine.Checked;
        }

        private void checkBox_ProductionSortByTime_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.Prod_SortByTime = checkBox_ProductionSortByTime.Checked;
        }

        private void checkBox_UseItemTiming_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.UseItemTiming = checkBox_UseItemTiming.Checked;
        }
        private void checkBox_Timing_ShowCourseNumber_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.Timing_ShowCourseNumber = checkBox_Timing_ShowCourseNumber.Checked;
        }

        private void checkBox_Timing_PrintCourseNumber_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.Timing_PrintCourseNumber = checkBox_Timing_PrintCourseNumber.Checked;
        }

        private void checkBox_Timing_ShowReadyOrdersFirst_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.Timing_ShowReadyOrdersFirst = checkBox_Timing_ShowReadyOrdersFirst.Checked;
        }
        private void checkBox_Timing_Expo_ShowReadyItemsInMDColor_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.Timing_Expo_ShowReadyItemsInMDColor = checkBox_Timing_Expo_ShowReadyItemsInMDColor.Checked;
        }

        private void checkBox_RestartTimeWhenOrderIsReady_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.MgrExpo_RestartTimeWhenOrderIsReady = checkBox_RestartTimeWhenOrderIsReady.Checked;
        }
        /// <summary>
        /// Dashboard enable flags: one master switch plus one flag per panel and one for
        /// calibration, each stored as it is.
        /// </summary>
        private void checkBox_DashEnable_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.EnableDashboard = checkBox_DashEnable.Checked;
        }

        private void checkBox_DashEnableReportPanel_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.EnableDash_ReportPanel = checkBox_DashEnableReportPanel.Checked;
        }

        private void checkBox_DashEnableReDirPanel_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.EnableDash_ReDirectionPanel = checkBox_DashEnableReDirPanel.Checked;
        }

        private void checkBox_DashEnableScreenModePanel_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.EnableDash_ScreenModePanel = checkBox_DashEnableScreenModePanel.Checked;
        }

        private void checkBox_DashEnableFontPanel_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.EnableDash_FontPanel = checkBox_DashEnableFontPanel.Checked;
        }

        private void checkBox_DashEnableOrderPanel_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.EnableDash_OrderPanel = checkBox_DashEnableOrderPanel.Checked;
        }

        private void checkBox_DashEnableBumpBoxPanel_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.EnableDash_BumpBoxPanel = checkBox_DashEnableBumpBoxPanel.Checked;
        }
        /// <summary>
        /// This box writes EnableDash_OptionPanel, not a field named after the advanced panel.
        /// </summary>
        private void checkBox_DashEnableAdvancedPanel_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.EnableDash_OptionPanel = checkBox_DashEnableAdvancedPanel.Checked;
        }
        private void checkBox_DashEnablePanel8_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.EnableDash_Panel8 = checkBox_DashEnablePanel8.Checked;
        }

        private void checkBox_DashEnableCalibration_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.EnableCalibration = checkBox_DashEnableCalibration.Checked;
        }
        /// <summary>
        /// Lets the user pick the calibration executable and saves the choice immediately. On
        /// Windows CE the managed OpenFileDialog is used; on other platforms the native
        /// GetOpenFileName call through API_FileDialog is used. A chosen path is stored only if the
        /// file exists, and the options are then written to disk at once.
        /// </summary>
        private void button_DashBrowseForCalibrate_Click(object sender, System.EventArgs e)
        {
            bool bFileChosen = false;
            string path = "";
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                var file = new System.Windows.Forms.OpenFileDialog();

                // The first filter, selected by FilterIndex 1, shows only .exe files, with All
                // files as a second choice.
                file.Filter = "exe files (*.exe)|*.exe|All files (*.*)|*.*";
                file.FilterIndex = 1;
                if (file.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    bFileChosen = true;
                    path = file.FileName;
                }
            }
            else
            {
                var file = new API_FileDialog.APIOpenFileName();
                // The native dialog needs the structure's own marshalled size in structSize before
                // the call.
                file.structSize = System.Runtime.InteropServices.Marshal.SizeOf(file);
                // A string of 256 null characters is the buffer the dialog writes the chosen path
                // into, and maxFile gives it that capacity; the 64-character title buffer works
                // the same way.
                file.file = new string(new char[256]);
                file.maxFile = file.file.Length;
                file.fileTitle = new string(new char[64]);
                file.maxFileTitle = file.fileTitle.Length;
                file.initialDir = "C:\\";
                file.title = "";
                file.defExt = "";
                if (API_FileDialog.APILibWrap.GetOpenFileName(file))
                {
                    bFileChosen = true;
                    path = file.file;
                }
            }

            if (bFileChosen)
            {
                // A cancelled dialog or a path that does not exist leaves the stored calibration
                // path and the text box unchanged.
                if (System.IO.File.Exists(path))
                {
                    CVM.Options.CalibratePath = path;
                    textBox_DashPathToCalibrate.Text = path;
                    // Unlike the other handlers, this one persists the whole options set by
                    // serializing it with ToBytes and passing the bytes to SaveOptionsToDisk.
                    CVM.Options.SaveOptionsToDisk(CVM.Options.ToBytes());
                }
            }

        }

        /// <summary>
        /// The index is cast to enumDashPanels, so the item order must follow the enum.
        /// </summary>
        private void comboBox_DashDefaultPanel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CVM.Options.DefaultDashboardPanel = (enumDashPanels)comboBox_DashDefaultPanel.SelectedIndex;
        }
        /// <summary>
        /// Same direct cast for the default report, to enumDashReports.
        /// </summary>
        private void comboBox_DashDefaultReport_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CVM.Options.DefaultDashboardReport = (enumDashReports)comboBox_DashDefaultReport.SelectedIndex;
        }

        /// <summary>
        /// Password requirement flags for the dashboard as a whole, for panels 1 to 8 and for
        /// calibration; each one copies its check box.
        /// </summary>
        private void checkBox_DashRequirePassword_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.DashRequirePassword = checkBox_DashRequirePassword.Checked;
        }
        private void checkBox_DashPanel1RequirePassword_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.DashPanel1RequirePassword = checkBox_DashPanel1RequirePassword.Checked;
        }
        private void checkBox_DashPanel2RequirePassword_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.DashPanel2RequirePassword = checkBox_DashPanel2RequirePassword.Checked;
        }
        private void checkBox_DashPanel3RequirePassword_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.DashPanel3RequirePassword = checkBox_DashPanel3RequirePassword.Checked;
        }
        private void checkBox_DashPanel4RequirePassword_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.DashPanel4RequirePassword = checkBox_DashPanel4RequirePassword.Checked;
        }
        private void checkBox_DashPanel5RequirePassword_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.DashPanel5RequirePassword = checkBox_DashPanel5RequirePassword.Checked;
        }
        private void checkBox_DashPanel6RequirePassword_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.DashPanel6RequirePassword = checkBox_DashPanel6RequirePassword.Checked;
        }
        private void checkBox_DashPanel7RequirePassword_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.DashPanel7RequirePassword = checkBox_DashPanel7RequirePassword.Checked;
        }
        private void checkBox_DashPanel8RequirePassword_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.DashPanel8RequirePassword = checkBox_DashPanel8RequirePassword.Checked;
        }
        private void checkBox_DashCalibrationRequirePassword_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.DashCalibrationRequirePassword = checkBox_DashCalibrationRequirePassword.Checked;
        }

        /// <summary>
        /// Leading and trailing spaces are trimmed before storing, so the stored password can
        /// differ from the box text.
        /// </summary>
        private void textBox_DashPassword_TextChanged(object sender, System.EventArgs e)
        {
            CVM.Options.DashPassword = textBox_DashPassword.Text.Trim();
        }
        /// <summary>
        /// Accepts digits only while the box holds fewer than 20 characters. Backspace always
        /// passes, so the user can still delete at the limit. With 20 digits present, typing '5' is
        /// swallowed.
        /// </summary>
        private void textBox_DashPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            var thisTextBox = (TextBox)sender;
            if (e.KeyChar != '\b')    // Override for backspace.
            {
                if (!char.IsDigit(e.KeyChar) || thisTextBox.Text.Length >= 20)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Only a right click acts: the picture box is drawn large, a context menu opens at the
        /// cursor, and the box returns to small size after Show returns. A left click does nothing
        /// here.
        /// </summary>
        private void PictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                var thisPicBox = (myPictureBox)sender;
                thisPicBox.DrawBig();
                // The mouse position is taken relative to tabPage7 and then shifted by the box's
                // Left and Top to give box coordinates; a cursor at (150, 90) over a box at (100,
                // 60) opens the menu at (50, 30).
                var p = tabPage7.PointToClient(System.Windows.Forms.Control.MousePosition);
                p.X -= thisPicBox.Left;
                p.Y -= thisPicBox.Top;
                contextMenu1.Show(thisPicBox, p);
                thisPicBox.DrawSmall();
            }
        }
        /// <summary>
        /// Rebuilds the screen saver list from every picture box in array order and stores it as a
        /// new array. Empty names are kept in place, so entry i always belongs to picBox[i].
        /// </summary>
        private void picBox_ScreenSaver_Changed()
        {
            var imgs = new string[picBox.Length];

            for (int i = 0; i < picBox.Length; i++)
                imgs[i] = picBox[i].BitmapFileName;

            CVM.Options.ScreenSaverFileNameArray = imgs;
        }

        private void menuItem3_Click(object sender, System.EventArgs e)
        {
            // SourceControl is the picture box the context menu was opened on, so this clears that
            // box only and then stores the full list again.
            var pb = (myPictureBox)contextMenu1.SourceControl;
            pb.BitmapFileName = "";
            picBox_ScreenSaver_Changed();
        }
        /// <summary>
        /// Picks an image for the picture box that opened the context menu. The file must be at
        /// most 1,000,000 bytes and end in .PNG, .JPG or .BMP in any letter case. A file outside
        /// the ScrnSavr folder is copied into it, with a prompt before an existing name is
        /// replaced. Only the bare file name is stored, and any other box holding the same name is
        /// cleared.
        /// </summary>
        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            bool bFileChosen = false;
            string path = "";

            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                var file = new System.Windows.Forms.OpenFileDialog();
                file.InitialDirectory = CVM.Options.AppPath + "\\ScrnSavr\\";
                file.Filter = "Image Files(*.PNG,*.BMP;*.JPG)|*.PNG;*.BMP;*.JPG|All files (*.*)|*.*";
                file.FilterIndex = 1;
                if (file.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    bFileChosen = true;
                    path = file.FileName;
                }
            }
            else
            {
                var file = new API_FileDialog.APIOpenFileName();
                file.structSize = System.Runtime.InteropServices.Marshal.SizeOf(file);
                // The native filter puts null characters between each description and its pattern
                // and extra nulls at the end of the list, as GetOpenFileName expects.
                file.filter = "Image Files(*.PNG,*.BMP;*.JPG)\0*.PNG;*.BMP;*.JPG\0All files (*.*)\0*.*\0\0\0\0";
                file.file = new string(new char[256]);
                file.maxFile = file.file.Length;
                file.fileTitle = new string(new char[64]);
                file.maxFileTitle = file.fileTitle.Length;
                // Both dialog paths start in the ScrnSavr folder under AppPath.
                file.initialDir = CVM.Options.AppPath + "\\ScrnSavr\\";
                file.title = "";

                file.defExt = "";
                if (API_FileDialog.APILibWrap.GetOpenFileName(file))
                {
                    bFileChosen = true;
                    path = file.file;
                }
            }

            if (bFileChosen)
            {                

                System.IO.FileInfo fi = new System.IO.FileInfo(path);
                // A file of exactly 1,000,000 bytes passes; one of 1,000,001 bytes shows the size
                // error and nothing is changed.
                if (fi.Length > 1000000)
                {
                    System.Windows.Forms.MessageBox.Show(CVM.Options.Caption_ImageSize, CVM.Options.Caption_ImageInvalid, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    // ToUpper makes the check case-insensitive, so "photo.jpg" passes and
                    // "photo.gif" is rejected.
                    if (fi.Extension.ToUpper() != ".PNG" & fi.Extension.ToUpper() != ".JPG" & fi.Extension.ToUpper() != ".BMP")
                    {
                        System.Windows.Forms.MessageBox.Show(CVM.Options.Caption_ImageType, CVM.Options.Caption_ImageInvalid, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    else
                    {
                        // A file already inside ScrnSavr is used in place without copying.
                        if (!path.StartsWith(CVM.Options.AppPath + "\\ScrnSavr\\"))
                        {
                            if (System.IO.File.Exists(CVM.Options.AppPath + "\\ScrnSavr\\" + fi.Name))
                            {
                                var result = System.Windows.Forms.MessageBox.Show("A Screen Saver already exists with the same file name. Do you want to replace the existing image?", "Duplicate file name", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                                // Answering No ends the handler before any copy or assignment,
                                // leaving every picture box as it was.
                                if (result == System.Windows.Forms.DialogResult.No)
                                    return;
                            }

                            // The overwrite flag lets the copy replace the existing file once the
                            // user has agreed.
                            System.IO.File.Copy(path, CVM.Options.AppPath + "\\ScrnSavr\\" + fi.Name, true);
                        }

                        var pb = (myPictureBox)contextMenu1.SourceControl;
                        // The box keeps only fi.Name, so two files with the same name from
                        // different folders end up as the same ScrnSavr entry.
                        pb.BitmapFileName = fi.Name;

                        for (int i = 0; i < picBox.Length; i++) // Remove any duplicates
                        {
                            // If box 0 holds "a.png" and that file is now chosen for box 3, box 0
                            // is cleared, so each image appears in at most one box.
                            if (picBox[i] != pb && picBox[i].BitmapFileName == fi.Name)
                            {
                                picBox[i].BitmapFileName = "";
                            }
                        }

                        // The list is stored after deduplication so that the cleared entries are
                        // saved as well.
                        picBox_ScreenSaver_Changed();
                    }
                }

            }
        }
        private void pictureBoxTemplate_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Touch enable and mouse pointer visibility are stored directly from their check boxes.
        /// </summary>
        private void checkBox_Touch_Enable_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.Touch_Enable = checkBox_Touch_Enable.Checked;
        }

        private void checkBox_DashShowMousePointer_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.ShowMousePointer = checkBox_DashShowMousePointer.Checked;
        }
        /// <summary>
        /// Shares the EnableFire option with checkBox_ProductionEnableFire.
        /// </summary>
        private void checkBox_EnableItemFire_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.EnableFire = checkBox_EnableItemFire.Checked;
        }

        private void checkBox_EnableItemBump_CheckStateChanged(object sender, System.EventArgs e)
        {
            CVM.Options.EnableItemBump = checkBox_EnableItemBump.Checked;
        }

        /// <summary>
        /// Maps the list position to a height in steps of 10 starting at 20: index 0 gives 20 and
        /// index 3 gives 50; with no selection (-1) the result is 10.
        /// </summary>
        private void comboBox_Touch_PanelHeight_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CVM.Options.Touch_PanelHeight = 10 * (comboBox_Touch_PanelHeight.SelectedIndex + 2);
        }

        /// <summary>
        /// The font size is the index plus 6, so index 0 gives 6 and index 4 gives 10; no selection
        /// gives 5.
        /// </summary>
        private void comboBox_Touch_FontSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CVM.Options.Touch_FontSize = comboBox_Touch_FontSize.SelectedIndex + 6;
        }

        /// <summary>
        /// The index is cast straight to enumTouchFunction for button 1, so the list order must
        /// match the enum.
        /// </summary>
        private void comboBox_Touch_Button1_Function_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CVM.Options.Touch_Function_1 = (enumTouchFunction)comboBox_Touch_Button1_Function.SelectedIndex;
        }
    }
}
