/*
 * Fills the advanced option tab's controls from the settings held in CVM.Options, tab by tab:
 * path, general, display, COM, screen saver, status box, alert and communication, the colour list,
 * printers, production, dashboard and touch. Most steps copy a bool into a check box or a value
 * into a text box. List choices sit in try/catch, so a stored value the list cannot show gets a
 * fixed fallback entry instead. Some catch blocks and the printer-code step also write back into
 * CVM.Options, so calling this method can change stored settings as well as the screen.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace TORNEREL
{
    public partial class ControlAdvancedOptionTab : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// List choices use one of three mappings: an enum's numeric value used directly as the
        /// index, a number minus a fixed offset, or the option's text matched against the list.
        /// Each try covers both reading the option and setting the control. Setting
        /// ComboBox.SelectedIndex below -1, or at or past the item count, throws
        /// ArgumentOutOfRangeException, which lands in the catch. The fallback assignments sit
        /// outside any try, so each fallback index must exist in its list. If one doesn't, the
        /// exception leaves the method and every later control keeps its old value.
        /// </summary>
        public void SetValues()
		{
			// Path Tab
			try{comboBox_IP.Text = CVM.Options.NetworkIP;}catch{comboBox_IP.SelectedIndex = 0;}

			// The version is read from CVM rather than CVM.Options and has no fallback, so
			// whatever string CVM holds is shown as it is.
			textBox_Version.Text = CVM.VersionNumber;
			// General Tab
			try{comboBox_DeviceID.Text = CVM.Options.DeviceID;}catch{comboBox_DeviceID.SelectedIndex = 0;}
			// The device ID on the line above and the network group here are matched by text, like
			// the IP list, and fall back to the first entry only when the assignment throws.
			try{comboBox_NetworkGroup.Text = CVM.Options.NetworkGroupID;}catch{comboBox_NetworkGroup.SelectedIndex = 0;}
			// The subnet mask is shown as stored, with no check on its form.
			textBox_subnetMask.Text = CVM.Options.SubnetMask;
			// For an enum backed by int, GetHashCode returns its numeric value. So this line, and
			// every later .GetHashCode() index, assumes the list's entries are in the enum's value
			// order starting at 0. English is the fallback when the value has no entry.
			try{comboBox_Language.SelectedIndex = CVM.Options.Language.GetHashCode();}catch{comboBox_Language.SelectedIndex = LanguageType.English.GetHashCode();}
			// The stored value is treated as 1-based: a value of 1 gives index 0 and 2 gives index
			// 1. A stored 0 gives -1, which SelectedIndex accepts without throwing. That leaves
			// the list with no selection instead of taking the fallback.
			try{comboBox_FunctionsAs.SelectedIndex = Convert.ToInt32(CVM.Options.FunctionsAs) - 1;}catch{comboBox_FunctionsAs.SelectedIndex = 0;}
			// SpanLetter is already a 0-based number and is used directly as the index.
			try{comboBox_SpanLetter.SelectedIndex = CVM.Options.SpanLetter;}catch{comboBox_SpanLetter.SelectedIndex = 0;}
			// Same 1-based mapping as FunctionsAs: a stored mode of 3 selects index 2, and only
			// values above the item count reach the fallback.
			try{comboBox_Mode.SelectedIndex = Convert.ToInt32(CVM.Options.DefaultScreenMode) - 1;}catch{comboBox_Mode.SelectedIndex =0;}
			// Display Tab
			textBox_WarningTime.Text = CVM.Options.WarningTime.ToString();
			// The warning time on the line above and the target time here are turned to text with
			// ToString, with no range check, so any stored number is shown.
			textBox_TargetTime.Text = CVM.Options.TargetTime.ToString();
			// Countdown is copied straight into its check box; it does not depend on the two times
			// above.
			checkBox_Countdown.Checked = CVM.Options.Countdown;
			// The percentages are converted the same way as the times; nothing here checks that
			// the warning value is below the target.
			textBox_WarningPercent.Text = CVM.Options.WarningPercent.ToString();
			textBox_TargetPercent.Text = CVM.Options.TargetPercent.ToString();
			// ShowMonitorName and the name on the next line are set separately, so the name is
			// filled in even when the box is unchecked.
			checkBox_ShowMonitorName.Checked = CVM.Options.ShowMonitorName;
			textBox_ScreenName.Text = CVM.Options.MonitorName;
			checkBox_ShowAvg.Checked = CVM.Options.ShowAverageOrderTime;
			// The capacity is a number shown as text through ToString.
			textBox_AvgCapacity.Text = CVM.Options.AverageOrderCapacity.ToString();
			// The time-of-day and bump-number flags on these lines are independent check boxes
			// with no fallback.
			checkBox_ShowTimeOfDay.Checked = CVM.Options.ShowTimeOfDay;
			checkBox_ShowBumpNumbers.Checked = CVM.Options.ShowBumpNumbers;
			checkBox_BumpByNumber.Checked = CVM.Options.BumpByNumber;
			// The short time string is padded on the left with zeros to 8 characters. With a
			// pattern such as h:mm tt, 3:00 AM is 7 characters, "3:00 AM", and becomes "03:00 AM",
			// the same form as the fallback text.
			try{comboBox_ResetTime.Text = CVM.Options.ResetTime.ToShortTimeString().PadLeft(8,'0');}
			catch{comboBox_ResetTime.Text = "03:00 AM";}
			// ReportInterval is set as the list's text. The fallback "15" is used only when the
			// assignment throws, not when the text matches no entry.
			try{comboBox_ReportInterval.Text = CVM.Options.ReportInterval;}
			catch{comboBox_ReportInterval.Text = "15";}
			// The reset-time actions are copied as flags, without regard to whether ResetTime
			// itself loaded or fell back.
			checkBox_RebootAtResetTime.Checked = CVM.Options.RebootAtResetTime;
			checkBox_RemoveOrdersAtResetTime.Checked = CVM.Options.RemoveOrdersAtResetTime;
			// The three retain flags each map one-to-one onto their own check box.
			checkBox_RetainOrders.Checked = CVM.Options.RetainOrders;
			checkBox_RetainRedirection.Checked = CVM.Options.RetainRedirection;
			checkBox_RetainStats.Checked = CVM.Options.RetainStats;
			// Enabling web orders and the station number below are set separately, so the number
			// is shown even when web orders are off.
			checkBox_EnableWebOrders.Checked = CVM.Options.EnableWebOrders;
			// The station number is a direct index, with "None" at index 0 as the fallback.
			try{comboBox_WebOrdersWSNumber.SelectedIndex = CVM.Options.WebOrdersWSNumber;}
			catch{comboBox_WebOrdersWSNumber.SelectedIndex = 0;}
			// COM Tab
			try{comboBox_LoadBalance.SelectedIndex = Convert.ToInt32(CVM.Options.LoadBalance);}
			catch{comboBox_LoadBalance.SelectedIndex = 0;}
			// LoadBalance on the lines above is converted with no offset, unlike FunctionsAs and
			// Mode: a stored 0 selects index 0.
			checkBox_SuspendLoadBalancing.Checked = CVM.Options.SuspendLoadBalancing;
			
			// The port number is used directly as the index. On failure the catch also sets the
			// stored port to 0, so the option and the list agree afterwards.
			try{comboBox_TELBEVEX_ComPort.SelectedIndex = CVM.Options.TELBEVEX_ComPort;}
			catch{CVM.Options.TELBEVEX_ComPort = 0; comboBox_TELBEVEX_ComPort.SelectedIndex = 0;}
			// On failure the option is rewritten to OrderNumber and the list set to that value's
			// index. This keeps CVM.Options holding a value the list can show.
			try{comboBox_TELBEVEX_OrderID.SelectedIndex = CVM.Options.OrderIDToDisplay.GetHashCode();}
			catch{CVM.Options.OrderIDToDisplay = enumOrderIDToDisplay.OrderNumber; comboBox_TELBEVEX_OrderID.SelectedIndex = enumOrderIDToDisplay.OrderNumber.GetHashCode();}
			// Same mapping and English fallback as the language assignment on the General tab; the
			// list ends up with the same selection.
			try{comboBox_Language.SelectedIndex = CVM.Options.Language.GetHashCode();}
			catch{comboBox_Language.SelectedIndex = LanguageType.English.GetHashCode();}

			// Screen Saver Tab
			checkBox_EnableScreenSaver.Checked = CVM.Options.ScreenSaverEnable;
			// The screen-saver timeout on this line and the rotation timeout two lines down are
			// shown through ToString with no range check.
			textBox_ScreenSaverTimeout.Text = CVM.Options.ScreenSaverTimeout.ToString();
			// UseImages is copied as a flag; the image list itself is refreshed by the call below.
			checkBox_UseImages.Checked = CVM.Options.ScreenSaverUseImages;
			textBox_ScreenSaverRotate.Text = CVM.Options.ScreenSaverRotationTimeout.ToString();
			// The thumbnail refresh runs after every screen-saver option above has been copied
			// into its control.
			UpdateScreenSaverThumbnailImages(false);
			// Status Box Tab
			checkBox_ShowServerName.Checked = CVM.Options.ShowServerName;
			// Each status-box Show flag from here to ShowModQtyOf1 maps onto one check box, and
			// none is made to depend on another here.
			checkBox_ShowRevenueName.Checked = CVM.Options.ShowRevenueName;
			checkBox_ShowModeName.Checked = CVM.Options.ShowModeName;
			checkBox_ShowCustomerName.Checked = CVM.Options.ShowCustomerName;
			checkBox_ShowPaid.Checked = CVM.Options.ShowPaid;
			checkBox_ShowAltText.Checked = CVM.Options.ShowAltText;
			// StatusBoxAtTop sets where the box sits and is independent of which Show flags are
			// on.
			checkBox_StatusBoxAtTop.Checked = CVM.Options.StatusBoxAtTop;
			checkBox_ShowClientNumber.Checked = CVM.Options.ShowClientNumber;
			checkBox_ShowRemark.Checked = CVM.Options.ShowRemark;
			// ShowRemarkAtBottom is loaded even when ShowRemark is off, so its state is kept while
			// the remark is hidden.
			checkBox_ShowRemarkAtBottom.Checked = CVM.Options.ShowRemarkAtBottom;
			checkBox_ShowModQtyOf1.Checked = CVM.Options.ShowModQtyOf1;
			// The first three quadrants use enumStatusBoxDataType order. Each has its own
			// fallback: workstation number here, order amount for quadrant 2 and order number for
			// quadrant 3.
			try{comboBox_StatusBoxQuad1.SelectedIndex = CVM.Options.StatusBoxQuad1.GetHashCode();}
			catch{comboBox_StatusBoxQuad1.SelectedIndex = enumStatusBoxDataType.WorkstationNumber.GetHashCode();}
			// Same mapping as quadrant 1, falling back to OrderAmount's value.
			try{comboBox_StatusBoxQuad2.SelectedIndex = CVM.Options.StatusBoxQuad2.GetHashCode();}
			catch{comboBox_StatusBoxQuad2.SelectedIndex = enumStatusBoxDataType.OrderAmount.GetHashCode();}
			// Same mapping again, falling back to OrderNumber's value.
			try{comboBox_StatusBoxQuad3.SelectedIndex = CVM.Options.StatusBoxQuad3.GetHashCode();}
			catch{comboBox_StatusBoxQuad3.SelectedIndex = enumStatusBoxDataType.OrderNumber.GetHashCode();}
			// The fourth quadrant follows enumStatusBoxTimeType order, with elapsed time as the
			// fallback.
			try{comboBox_StatusBoxQuad4.SelectedIndex = CVM.Options.StatusBoxQuad4.GetHashCode();}
			catch{comboBox_StatusBoxQuad4.SelectedIndex = enumStatusBoxTimeType.TimeElapsed.GetHashCode();}
			// The colour-by choice uses StatusBoxColorBy order, with TerminalNumber as the
			// fallback.
			try{comboBox_StatusBoxColorBy.SelectedIndex = CVM.Options.StatusBoxColorBy.GetHashCode();}
			catch{comboBox_StatusBoxColorBy.SelectedIndex = StatusBoxColorBy.TerminalNumber.GetHashCode();}
			// Digits are 1-based: 4 digits selects index 3. The fallback index 5 therefore stands
			// for 6 digits under the same mapping.
			try{comboBox_DigitsOfOrderNumber.SelectedIndex = CVM.Options.DigitsOfOrderNumber - 1;}
			catch{comboBox_DigitsOfOrderNumber.SelectedIndex = 5;}
			// The font is matched by name, and index 0 is used only when the assignment throws.
			try{comboBox_Font.Text = CVM.Options.FontName;}
			catch{comboBox_Font.SelectedIndex = 0;}
			// The style's numeric value is the index, with Regular's value as the fallback.
			try{comboBox_FontStyle.SelectedIndex = CVM.Options.FontStyle.GetHashCode();}
			catch{comboBox_FontStyle.SelectedIndex = FontStyle.Regular.GetHashCode();}
			// Sizes start at 6 in the list: a size of 10 selects index 4. The fallback index 6
			// stands for size 12.
			try{comboBox_ItemSize.SelectedIndex = CVM.Options.FontSizeForItems - 6;}
			catch{comboBox_ItemSize.SelectedIndex = 6;}
			// Same offset of 6: the fallback index 8 stands for size 14.
			try{comboBox_StatusBoxSize.SelectedIndex = CVM.Options.FontSizeForStatusBox - 6;}
			catch{comboBox_StatusBoxSize.SelectedIndex = 8;}
			// Consolidation falls back to None's value when the stored function has no entry.
			try{comboBox_Consolidate.SelectedIndex = CVM.Options.ConsolidateBy.GetHashCode();}
			catch{comboBox_Consolidate.SelectedIndex = ConsolidateFunction.None.GetHashCode();}
			// Prioritization uses the same pattern, also falling back to None's value.
			try{comboBox_Prioritize.SelectedIndex = CVM.Options.PrioritizeBy.GetHashCode();}
			catch{comboBox_Prioritize.SelectedIndex = PrioritizeFunction.None.GetHashCode();}
			// The check box shows whether new items join the existing order at all; the list below
			// shows how. The list follows EnumAddToExisting order, with NewBox as the fallback.
			checkBox_AddToExisting.Checked = CVM.Options.AddToExisting != EnumAddToExisting.NewBox;
			try{comboBox_AddToExisting.SelectedIndex = CVM.Options.AddToExisting.GetHashCode();}
			catch{comboBox_AddToExisting.SelectedIndex = EnumAddToExisting.NewBox.GetHashCode();}
			// Timing and display flags from here to SeparateOrderForEachClient are plain copies
			// into their check boxes.
			checkBox_StartTimeAtFirstItem.Checked = CVM.Options.StartTimeAtFirstItem;
			checkBox_ShowCompletedLine.Checked = CVM.Options.ShowCompletedLine;
			checkBox_OneItemDelay.Checked = CVM.Options.OneItemDelay;
			checkBox_OTFDontShowTilComplete.Checked = CVM.Options.DontShowTilComplete;
			checkBox_OTFShowCancelledOrders.Checked = CVM.Options.ShowCancelledOrders;
			checkBox_SeparateOrderForEachClient.Checked = CVM.Options.SeparateOrderForEachClient;
			// SplitBy is 1-based: a stored 1 selects index 0, and a stored 0 leaves no selection.
			try{comboBox_SplitBy.SelectedIndex = Convert.ToInt32(CVM.Options.SplitBy) - 1;}
			catch{comboBox_SplitBy.SelectedIndex = 0;}
			// The default split position uses the same 1-based mapping and the same index-0
			// fallback.
			try{comboBox_SplitDefaultPosition.SelectedIndex = Convert.ToInt32(CVM.Options.SplitDefaultPosition) - 1;}
			catch{comboBox_SplitDefaultPosition.SelectedIndex = 0;}
			// The split text is copied as stored, even when SplitBy does not use it.
			textBox_SplitByText.Text = CVM.Options.SplitByText;
			// Summary falls back to ItemsOnly's value.
			try{comboBox_SummaryBy.SelectedIndex = CVM.Options.SummaryBy.GetHashCode();}
			catch{comboBox_SummaryBy.SelectedIndex = SummaryFunction.ItemsOnly.GetHashCode();}
			// The division list is one string shown as it is; nothing here splits or checks it.
			textBox_SummaryDivisionList.Text = CVM.Options.SummaryDivisionList;
			// DriveTerminal is used directly as the index, so 0 is both a valid stored value and
			// the fallback.
			try{comboBox_DriveTerminal.SelectedIndex = CVM.Options.DriveTerminal;}
			catch{comboBox_DriveTerminal.SelectedIndex = 0;}
			// DriveMonitor uses the same direct index and the same fallback of 0.
			try{comboBox_DriveMonitor.SelectedIndex = CVM.Options.DriveMonitor;}
			catch{comboBox_DriveMonitor.SelectedIndex = 0;}
			// The Accuview flag, address and port are loaded separately, so the address and port
			// show even when it is disabled.
			checkBox_EnableAccuview.Checked = CVM.Options.AccuviewEnabled;
			textBox_AccuviewIP.Text = CVM.Options.AccuviewIP;
			// The port is a number turned to text, with no range check.
			textBox_AccuviewPort.Text = CVM.Options.AccuviewPort.ToString();
			// The button enables from here to EnableRecall are independent flags, one per check
			// box.
			checkBox_Enable4ScreenButton.Checked = CVM.Options.Enable4ScreenButton;
			checkBox_Enable8ScreenButton.Checked = CVM.Options.Enable8ScreenButton;
			checkBox_EnableSplitButton.Checked = CVM.Options.EnableSplitButton;
			checkBox_EnableSummaryButton.Checked = CVM.Options.EnableSummaryButton;
			checkBox_EnableColumnChange.Checked = CVM.Options.EnableChangeNumberOfColumns;
			checkBox_EnablePreview.Checked = CVM.Options.EnablePreview;
			checkBox_EnableRecall.Checked = CVM.Options.EnableRecall;
			// The preview/recall function falls back to MultiBox's value.
			try{comboBox_PreviewRecallFunction.SelectedIndex = CVM.Options.PreviewRecallFunction.GetHashCode();}
			catch{comboBox_PreviewRecallFunction.SelectedIndex = PreviewRecallFunc.MultiBox.GetHashCode();}
            try
            {
                // Park uses the same enum-value indexing as the lists above.
                comboBox_ParkFunction.SelectedIndex = CVM.Options.ParkFunction.GetHashCode();
            }
            catch
            {
                // The fallback is Park's numeric value.
                comboBox_ParkFunction.SelectedIndex = ParkFunc.Park.GetHashCode();
            }

			// Alert/Comm Tab
			checkBox_BeepOnNewOrder.Checked = CVM.Options.EnableBeepOnNewOrder;
			// The beep flags are plain copies; BeepUsingPCSpeakers is loaded whether or not any
			// beep is enabled.
			checkBox_BeepOnOrderComplete.Checked = CVM.Options.EnableBeepOnComplete;
			checkBox_BeepOnBlank.Checked = CVM.Options.EnableBeepOnBlank;
			checkBox_BeepUsingPCSpeakers.Checked = CVM.Options.BeepUsingPCSpeakers;
			// Send and receive for global bump are separate flags. The list on the next line is
			// shown even when both are off.
			checkBox_SendGlobalBump.Checked = CVM.Options.SendGlobalBump;
			checkBox_ReceiveGlobalBump.Checked = CVM.Options.ReceiveGlobalBump;
			// The bump list is one string shown as stored, with no parsing here.
			textBox_GlobalBumpList.Text = CVM.Options.GlobalBumpList;
            // Global park follows the same send/receive/list pattern as global bump.
            checkBox_SendGlobalPark.Checked = CVM.Options.SendGlobalPark;
            checkBox_ReceiveGlobalPark.Checked = CVM.Options.ReceiveGlobalPark;
			textBox_GlobalParkList.Text = CVM.Options.GlobalParkList;
			// Global screen mode follows the same pattern again, ending with its list string.
			checkBox_SendGlobalScreenMode.Checked = CVM.Options.SendGlobalScreenMode;
			checkBox_ReceiveGlobalScreenMode.Checked = CVM.Options.ReceiveGlobalScreenMode;
			textBox_GlobalScreenModeList.Text = CVM.Options.GlobalScreenModeList;
			// The send flag and the server address on the next line are loaded independently; the
			// address is not checked here.
			checkBox_SendBumpToServer.Checked = CVM.Options.SendOrderBumpedToCVMUtility;
			textBox_IPofServer.Text = CVM.Options.IPofServerWithoutCVMUtility;
			// Printing triggers from here to PrintChitForEachClient are plain flags.
			checkBox_PrintOnOrderReceived.Checked = CVM.Options.PrintOnOrderReceived;
			checkBox_PrintChitOnBump.Checked = CVM.Options.PrintChitOnBump;
			// ConditionalPrinting and its text are loaded separately, so the text is kept when the
			// flag is off.
			checkBox_ConditionalPrinting.Checked = CVM.Options.ConditionalPrinting;
			textBox_ConditionalPrintingText.Text = CVM.Options.ConditionalPrintingText;
			checkBox_PrintChitOnFire.Checked = CVM.Options.PrintChitOnFire;
			checkBox_ShowTimeOnChits.Checked = CVM.Options.ShowTimeStatsOnChits;
			checkBox_PrintChitForEachItem.Checked = CVM.Options.PrintChitForEachItem;
			checkBox_PrintChitForEachClient.Checked = CVM.Options.PrintChitForEachClient;
			// The forward target is a number used directly as the index, with 0 as the fallback.
			try{comboBox_ForwardOnBump.SelectedIndex = CVM.Options.ForwardOnBump;}
			catch{comboBox_ForwardOnBump.SelectedIndex = 0;}
			// ForwardOnFire uses the same direct index and the same fallback.
			try{comboBox_ForwardOnFire.SelectedIndex = CVM.Options.ForwardOnFire;}
			catch{comboBox_ForwardOnFire.SelectedIndex = 0;}
			// ForwardElapsedTime and the feature enables below are independent check boxes.
			checkBox_ForwardElapsedTime.Checked = CVM.Options.ForwardElapsedTime;
			checkBox_EnableNotification.Checked = CVM.Options.EnableNotification;
			checkBox_EnableProduction.Checked = CVM.Options.EnableProduction;
			checkBox_EnableOCS.Checked = CVM.Options.EnableOCS;
			// The OCS format falls back to OrderConfirmation's value.
			try{comboBox_OCSFormat.SelectedIndex = CVM.Options.OCSFormat.GetHashCode();}
			catch{comboBox_OCSFormat.SelectedIndex = enumOCSFormat.OrderConfirmation.GetHashCode();}
			checkBox_OCSShowAds.Checked = CVM.Options.OCSShowAds;
            // The rectangle is written as X,Y,Width,Height joined by commas. An area at 10,20
            // sized 300 by 200 shows as "10,20,300,200".
            textBox_OCSTextArea.Text = CVM.Options.OCSTextArea.X.ToString()
                + "," + CVM.Options.OCSTextArea.Y.ToString()
                + "," + CVM.Options.OCSTextArea.Width.ToString()
                + "," + CVM.Options.OCSTextArea.Height.ToString();
            // The ad area uses the same comma-joined X,Y,Width,Height form.
            textBox_OCSAdArea.Text = CVM.Options.OCSAdArea.X.ToString()
                + "," + CVM.Options.OCSAdArea.Y.ToString()
                + "," + CVM.Options.OCSAdArea.Width.ToString()
                + "," + CVM.Options.OCSAdArea.Height.ToString();
			// The bump permission flags are copied one per check box.
			checkBox_AllowBumpIncomplete.Checked = CVM.Options.AllowBumpIncomplete;
			checkBox_AllowUnBump.Checked = CVM.Options.AllowUnBump;
			checkBox_ConfirmBump.Checked = CVM.Options.ConfirmBump;
			checkBox_ShowBB.Checked = CVM.Options.ShowBumpBox;
			// The bump box type falls back to NEK_4x4's value.
			try{comboBox_BBType.SelectedIndex = CVM.Options.BBType.GetHashCode();}
			catch{comboBox_BBType.SelectedIndex = BB_Type.NEK_4x4.GetHashCode();}
			// The overlay falls back to Default's value.
			try{comboBox_BBOverlay.SelectedIndex = CVM.Options.BBOverlay.GetHashCode();}
			catch{comboBox_BBOverlay.SelectedIndex = BB_Overlay.Default.GetHashCode();}
			checkBox_InvertBB.Checked = CVM.Options.BBInvert;

            // Entries 0 to 9 of the colour-by text array feed ten boxes by fixed position. With no
            // try here, an array shorter than 10 throws out of the method.
            textBox_ColorByText0.Text = CVM.Options.StatusBoxColorByText_String[0];
            textBox_ColorByText1.Text = CVM.Options.StatusBoxColorByText_String[1];
            textBox_ColorByText2.Text = CVM.Options.StatusBoxColorByText_String[2];
            textBox_ColorByText3.Text = CVM.Options.StatusBoxColorByText_String[3];
            textBox_ColorByText4.Text = CVM.Options.StatusBoxColorByText_String[4];
            textBox_ColorByText5.Text = CVM.Options.StatusBoxColorByText_String[5];
            textBox_ColorByText6.Text = CVM.Options.StatusBoxColorByText_String[6];
            textBox_ColorByText7.Text = CVM.Options.StatusBoxColorByText_String[7];
            textBox_ColorByText8.Text = CVM.Options.StatusBoxColorByText_String[8];
            textBox_ColorByText9.Text = CVM.Options.StatusBoxColorByText_String[9];
			// The matching ten colours become panel backgrounds, at the same positions 0 to 9 as
			// the text boxes above.
			panel_Color0.BackColor = CVM.Options.StatusBoxColorByText_Color[0];
			panel_Color1.BackColor = CVM.Options.StatusBoxColorByText_Color[1];
			panel_Color2.BackColor = CVM.Options.StatusBoxColorByText_Color[2];
			panel_Color3.BackColor = CVM.Options.StatusBoxColorByText_Color[3];
			panel_Color4.BackColor = CVM.Options.StatusBoxColorByText_Color[4];
			panel_Color5.BackColor = CVM.Options.StatusBoxColorByText_Color[5];
			panel_Color6.BackColor = CVM.Options.StatusBoxColorByText_Color[6];
			panel_Color7.BackColor = CVM.Options.StatusBoxColorByText_Color[7];
			panel_Color8.BackColor = CVM.Options.StatusBoxColorByText_Color[8];
			panel_Color9.BackColor = CVM.Options.StatusBoxColorByText_Color[9];

			// OPTION LIST
			OptionListView.BeginUpdate();
			// The running index i matches each stored colour to the next list item in order.
			// Inserting, removing or reordering an assignment shifts every item after it.
			int i = 0;
			// Index 0 takes the monitor-name colour. CVM.Colors.GetColorIndex turns the stored
			// colour into the image index the item displays.
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_MonitorName);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TimeOfDay);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_AvgOrderTime);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_OrdersWaiting);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_BumpNumbers);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_ServerNameText);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_ServerNameBorder);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_ServerNameFill);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_RevenueNameText);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_RevenueNameBorder);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_RevenueNameFill);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_ModeNameText);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_ModeNameBorder);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_ModeNameFill);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_CustomerNameText);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_CustomerNameBorder);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_CustomerNameFill);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_RemarkText);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_RemarkBorder);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_RemarkFill);
			// The highlight, voided and print-first colours keep the same one-item-per-line order.
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_OrderHighlightBorder);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_OrderHighlightFill);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_VoidedText);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_VoidedBorder);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_VoidedFill);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_PrintFirstBorder);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_PrintFirstFill);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_ParkText);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_ParkBorder);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_ParkFill);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_BreakInText);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_BreakInBorder);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_BreakInFill);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_PreviewImageText);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_PreviewImageFill);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_RecallImageText);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_RecallImageFill);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_WithText);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_CombinedModifierLine);
			// The eight POS colours take the next eight items, in the order white, green, red,
			// yellow, cyan, blue, violet, black.
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_POSWhite);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_POSGreen);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_POSRed);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_POSYellow);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_POSCyan);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_POSBlue);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_POSViolet);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_POSBlack);
			// Custom colours 1 to 5 take five consecutive items.
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Custom1);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Custom2);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Custom3);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Custom4);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Custom5);
			// The status-box colours run from text through the exceeded fill.
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_StatusBoxText);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_StatusBoxBorder);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_StatusBoxFill);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_StatusBoxPreview);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_StatusBoxRecall);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_StatusBoxCancelledBorder);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_StatusBoxCancelledFill);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_StatusBoxWarningBorder);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_StatusBoxWarningFill);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_StatusBoxExceededBorder);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_StatusBoxExceededFill);
			// The message and recipe colours come next, three items each.
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Message_Text);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Message_Border);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Message_Background);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Recipe_Text);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Recipe_Border);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Recipe_Background);
			// The form colours here are followed by notification and production form colours.
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Form_Background);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Form_Lines);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Form_PanelBorder);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Form_PanelFill);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Form_SplitLine);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Form_SumBoxLines);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Form_SumBoxBackground);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Form_SumBoxText);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Form_SumBoxArrows);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormNotification_Background);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormNotification_PanelBorder);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormNotification_PanelFill);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormNotification_Lines);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormNotification_Text);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormProd_Background); 
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormProd_Header); 
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormProd_HeaderText); 
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormProd_ItemAreaBackground); 
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormProd_MiscText);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormProd_Lines); 
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormProd_SepLines); 
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormProd_Selected); 
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormProd_NotFired); 
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormProd_Fired); 
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormProd_Bumped);
			// The prep and expo colours fill the items between the production form colours and the
			// course lines.
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Prep_OrderWaiting);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Prep_OrderFired);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Expo_NotFired);
            OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Expo_Fired); 
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Expo_Bumped);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Expo_OrderNotReady);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Expo_OrderFired); 
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Expo_OrderReady);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_QTItemAlreadyPrepped);
            // SetDropDowns lists one line colour per course, 1 to 10, in this place.
            OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Course1Line);
            // Course 1 took index 103, so course 2 is at index 104 and course 10 at 112.
            OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Course2Line);
            OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Course3Line);
            OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Course4Line);
            OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Course5Line);
            OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Course6Line);
            OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Course7Line);
            OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Course8Line);
            OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Course9Line);
            OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Course10Line);
			
			// The OCS background follows the course lines at index 113.
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormOCS_Background1);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormOCS_Background2);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_FormOCS_Text);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Dash_Background1);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Dash_Background2);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_Dash_Text);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_StationClosed_Text);
			// Touch panel colours come first, then ten buttons of four items each (border, two
			// gradients, text), indices 120 to 159.
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchPanel_Border);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchPanel_Gradient1);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchPanel_Gradient2);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton1_Border);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton1_Gradient1);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton1_Gradient2);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton1_Text);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton2_Border);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton2_Gradient1);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton2_Gradient2);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton2_Text);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton3_Border);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton3_Gradient1);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton3_Gradient2);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton3_Text);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton4_Border);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton4_Gradient1);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton4_Gradient2);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton4_Text);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton5_Border);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton5_Gradient1);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton5_Gradient2);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton5_Text);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton6_Border);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton6_Gradient1);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton6_Gradient2);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton6_Text);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton7_Border);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton7_Gradient1);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton7_Gradient2);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton7_Text);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton8_Border);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton8_Gradient1);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton8_Gradient2);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton8_Text);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton9_Border);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton9_Gradient1);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton9_Gradient2);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton9_Text);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton10_Border);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton10_Gradient1);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton10_Gradient2);
			OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_TouchButton10_Text);
            // The staffing-level colours take the last three named items, indices 163 to 165.
            OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_StaffingLevel_Text);
            OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_StaffingLevel_Border);
            OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.Color_StaffingLevel_Fill);

            // The 64 per-workstation colours take indices 166 to 229. The list therefore needs at
            // least 230 items; a shorter list throws from Items[i] with no catch here.
            for (int j = 0; j < 64; j++)
                OptionListView.Items[i++].ImageIndex = CVM.Colors.GetColorIndex(CVM.Options.StatusBoxColorByWS[j]);

			// EndUpdate matches the BeginUpdate above, so the list repaints once after all image
			// indexes are set.
			OptionListView.EndUpdate();

            // The match-text-colour flags are plain copies into their check boxes.
            checkBox_MatchServerTextColor.Checked = CVM.Options.MatchServerTextColor;
            checkBox_MatchRevenueTextColor.Checked = CVM.Options.MatchRevenueTextColor;
            checkBox_MatchModeTextColor.Checked = CVM.Options.MatchModeTextColor;

            // PRINTERS
            IPAddress newIP;
            // IPAddress.Parse throws on null or malformed text. Both cases land in the catch
            // below.
            try
            {
                // The parsed value is not shown. The box receives the stored string itself, as it
                // was stored.
                newIP = IPAddress.Parse(CVM.Options.NetworkPrinter_IP);
                // This runs only after a successful parse, so a malformed address never reaches
                // the box.
                textBox_PrinterIP.Text = CVM.Options.NetworkPrinter_IP;
            }
            catch
            {
                CVM.Options.NetworkPrinter_IP = "0.0.0.0";
                textBox_PrinterIP.Text = "0.0.0.0";
            }
            // The printer port is stored as the list index itself.
            try
            {
                // A port at or past the item count, or below -1, throws here.
                comboBox_PrinterPort.SelectedIndex = CVM.Options.NetworkPrinter_Port;
            }
            catch
            {
                // The fallback -1 clears the selection, which SelectedIndex accepts. The stored
                // port is set to match.
                CVM.Options.NetworkPrinter_Port = -1;
                comboBox_PrinterPort.SelectedIndex = -1;
            }
            // The interface list is in printerInterfaces value order.
            try
            {
                comboBox_PrinterInterface.SelectedIndex = CVM.Options.PrinterInterface.GetHashCode();
            }
            catch
            {
                // On failure the stored interface is reset to None as well as the list.
                CVM.Options.PrinterInterface = printerInterfaces.None;
                comboBox_PrinterInterface.SelectedIndex = 0;
            }

            // The backup printer repeats the main printer's parse-and-reset steps for its own
            // address, port and interface.
            try
            {
                newIP = IPAddress.Parse(CVM.Options.NetworkPrinter_BackupIP);
                textBox_BackupPrinterIP.Text = CVM.Options.NetworkPrinter_BackupIP;
            }
            catch
            {
                CVM.Options.NetworkPrinter_BackupIP = "0.0.0.0";
                textBox_BackupPrinterIP.Text = "0.0.0.0";
            }
            try
            {
                // The backup port is a direct index, like the main port.
                comboBox_BackupPrinterPort.SelectedIndex = CVM.Options.NetworkPrinter_BackupPort;
            }
            catch
            {
                // As for the main port, -1 clears the selection and is written back to the
                // options.
                CVM.Options.NetworkPrinter_BackupPort = -1;
                comboBox_BackupPrinterPort.SelectedIndex = -1;
            }
            try
            {
                comboBox_BackupPrinterInterface.SelectedIndex = CVM.Options.BackupPrinterInterface.GetHashCode();
            }
            catch
            {
                // The backup interface falls back to None in both places.
                CVM.Options.BackupPrinterInterface = printerInterfaces.None;
                comboBox_BackupPrinterInterface.SelectedIndex = 0;
            }

            // The printer type list follows printerTypes value order.
            try
            {
                comboBox_PrinterType.SelectedIndex = CVM.Options.NetworkPrinter_Type.GetHashCode();
            }
            catch
            {
                // Unlike the port and interface, this catch leaves the stored type as it was, so
                // the code-table step below still uses the stored type.
                comboBox_PrinterType.SelectedIndex = printerTypes.None.GetHashCode();
            }

            // Only update the printer codes if the printer type isn't custom
            if (CVM.Options.NetworkPrinter_Type != printerTypes.Custom)
            {
                // The type's numeric value indexes each printercodes array. Each array needs an
                // entry at every non-Custom type's value.
                int index = CVM.Options.NetworkPrinter_Type.GetHashCode();
                // Any stored codes are overwritten by the table entries for the selected type, so
                // only Custom keeps edited values.
                CVM.Options.NetworkPrinter_StatusInquiry = printercodes.StatusInquiry[index];
                CVM.Options.NetworkPrinter_StatusReady = printercodes.StatusReady[index];
                CVM.Options.NetworkPrinter_SingleWide = printercodes.SingleWide[index];
                CVM.Options.NetworkPrinter_DoubleWide = printercodes.DoubleWide[index];
                CVM.Options.NetworkPrinter_RedOn = printercodes.RedOn[index];
                CVM.Options.NetworkPrinter_RedOff = printercodes.RedOff[index];
                // The cut code comes from the FeedCut table and is stored as NetworkPrinter_Cut.
                CVM.Options.NetworkPrinter_Cut = printercodes.FeedCut[index];
            }
            // The boxes show the codes after the overwrite above, so for a built-in type they show
            // the table values.
            textBox_StatusInquiry.Text = CVM.Options.NetworkPrinter_StatusInquiry;
            textBox_ReadyResponse.Text = CVM.Options.NetworkPrinter_StatusReady;
            textBox_SingleWide.Text = CVM.Options.NetworkPrinter_SingleWide;
            textBox_DoubleWide.Text = CVM.Options.NetworkPrinter_DoubleWide;
            textBox_RedOn.Text = CVM.Options.NetworkPrinter_RedOn;
            textBox_RedOff.Text = CVM.Options.NetworkPrinter_RedOff;
            textBox_FeedCut.Text = CVM.Options.NetworkPrinter_Cut;

            // Only a Custom printer lets the seven code boxes be edited.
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
                // For built-in types the boxes are read-only views of the table codes loaded
                // above.
                textBox_StatusInquiry.Enabled = false;
                textBox_ReadyResponse.Enabled = false;
                textBox_SingleWide.Enabled = false;
                textBox_DoubleWide.Enabled = false;
                textBox_RedOn.Enabled = false;
                textBox_RedOff.Enabled = false;
                textBox_FeedCut.Enabled = false;
            }

			// The print content flags from here to PrintDeliveryInfo map one-to-one onto check
			// boxes.
			checkBox_PrintOrderStatus.Checked = CVM.Options.PrintOrderStatus;
			checkBox_PrintServerName.Checked = CVM.Options.PrintServerName;
			checkBox_PrintRevenueName.Checked = CVM.Options.PrintRevenueName;
			checkBox_PrintModeName.Checked = CVM.Options.PrintModeName;
			checkBox_PrintPaid.Checked = CVM.Options.PrintPaid;
			checkBox_PrintAmount.Checked = CVM.Options.PrintAmount;
			checkBox_PrintAltText.Checked = CVM.Options.PrintAltText;
			checkBox_PrintClientSeatNumber.Checked = CVM.Options.PrintClientSeatNumber;
			checkBox_PrintRemark.Checked = CVM.Options.PrintRemark;
			// PrintRemarkAtBottom is loaded even when PrintRemark is off.
			checkBox_PrintRemarkAtBottom.Checked = CVM.Options.PrintRemarkAtBottom;
			checkBox_PrintCustomerName.Checked = CVM.Options.PrintCustomerName;
			checkBox_PrintDeliveryInfo.Checked = CVM.Options.PrintDeliveryInfo;

			// The production function falls back to NotUsed's value.
			try{comboBox_ProdFunction.SelectedIndex = CVM.Options.Prod_Function.GetHashCode();}
			catch{comboBox_ProdFunction.SelectedIndex = enumProdFunction.NotUsed.GetHashCode();}
			// EnableFire feeds this box, the next one and the touch tab's item-fire box, so all
			// three start with the same state.
			checkBox_ProductionEnableFire.Checked = CVM.Options.EnableFire;
			checkBox_EnableFire.Checked = CVM.Options.EnableFire;
			// The strikeout flag is loaded independently of EnableFire.
			checkBox_EnableStrikeoutOnFire.Checked = CVM.Options.EnableStrikeoutOnFire;
            checkBox_EnableDualCookLine.Checked = CVM.Options.EnableDualCookLine;
			// Production sorting and the timing flags below are plain copies.
			checkBox_ProductionSortByTime.Checked = CVM.Options.Prod_SortByTime;
			checkBox_UseItemTiming.Checked = CVM.Options.UseItemTiming;
            checkBox_Timing_ShowCourseNumber.Checked = CVM.Options.Timing_ShowCourseNumber;
            checkBox_Timing_PrintCourseNumber.Checked = CVM.Options.Timing_PrintCourseNumber;
            // The Timing_ flags are loaded whether or not UseItemTiming is on.
            checkBox_Timing_ShowReadyOrdersFirst.Checked = CVM.Options.Timing_ShowReadyOrdersFirst;
            checkBox_Timing_Expo_ShowReadyItemsInMDColor.Checked = CVM.Options.Timing_Expo_ShowReadyItemsInMDColor;
            checkBox_RestartTimeWhenOrderIsReady.Checked = CVM.Options.MgrExpo_RestartTimeWhenOrderIsReady;

			// Dashboard
			checkBox_DashEnable.Checked = CVM.Options.EnableDashboard;
			// Each dashboard panel enable is its own flag, loaded even when the dashboard is off.
			checkBox_DashEnableReportPanel.Checked = CVM.Options.EnableDash_ReportPanel;
			checkBox_DashEnableReDirPanel.Checked = CVM.Options.EnableDash_ReDirectionPanel;
			checkBox_DashEnableScreenModePanel.Checked = CVM.Options.EnableDash_ScreenModePanel;
			checkBox_DashEnableFontPanel.Checked = CVM.Options.EnableDash_FontPanel;
			checkBox_DashEnableOrderPanel.Checked = CVM.Options.EnableDash_OrderPanel;
			checkBox_DashEnableBumpBoxPanel.Checked = CVM.Options.EnableDash_BumpBoxPanel;
			checkBox_DashEnableAdvancedPanel.Checked = CVM.Options.EnableDash_OptionPanel;
			checkBox_DashEnablePanel8.Checked = CVM.Options.EnableDash_Panel8;
			// The calibration flag and the path on the next line are loaded separately, so the
			// path is kept when calibration is off.
			checkBox_DashEnableCalibration.Checked = CVM.Options.EnableCalibration;
			textBox_DashPathToCalibrate.Text = CVM.Options.CalibratePath;
            // The mouse-pointer flag is a plain copy.
            checkBox_DashShowMousePointer.Checked = CVM.Options.ShowMousePointer;

			// The default panel falls back to Report's value.
			try{comboBox_DashDefaultPanel.SelectedIndex = CVM.Options.DefaultDashboardPanel.GetHashCode();}
			catch{comboBox_DashDefaultPanel.SelectedIndex = enumDashPanels.Report.GetHashCode();}
			// The default report falls back to TextOverUnder's value.
			try{comboBox_DashDefaultReport.SelectedIndex = CVM.Options.DefaultDashboardReport.GetHashCode();}
			catch{comboBox_DashDefaultReport.SelectedIndex = enumDashReports.TextOverUnder.GetHashCode();}

			// The overall password requirement and the per-panel ones are independent flags.
			checkBox_DashRequirePassword.Checked = CVM.Options.DashRequirePassword;
			checkBox_DashPanel1RequirePassword.Checked = CVM.Options.DashPanel1RequirePassword;
			checkBox_DashPanel2RequirePassword.Checked = CVM.Options.DashPanel2RequirePassword;
			checkBox_DashPanel3RequirePassword.Checked = CVM.Options.DashPanel3RequirePassword;
			checkBox_DashPanel4RequirePassword.Checked = CVM.Options.DashPanel4RequirePassword;
			checkBox_DashPanel5RequirePassword.Checked = CVM.Options.DashPanel5RequirePassword;
			checkBox_DashPanel6RequirePassword.Checked = CVM.Options.DashPanel6RequirePassword;
			checkBox_DashPanel7RequirePassword.Checked = CVM.Options.DashPanel7RequirePassword;
			checkBox_DashPanel8RequirePassword.Checked = CVM.Options.DashPanel8RequirePassword;
			checkBox_DashCalibrationRequirePassword.Checked = CVM.Options.DashCalibrationRequirePassword;
			// The password string is copied into its box as stored.
			textBox_DashPassword.Text = CVM.Options.DashPassword;

			// Touch
			checkBox_Touch_Enable.Checked				= CVM.Options.Touch_Enable;
			// The item-fire box on the touch tab also reads EnableFire, not a separate touch
			// option.
			checkBox_EnableItemFire.Checked				= CVM.Options.EnableFire;
			// Item bump has its own option, unlike item fire.
			checkBox_EnableItemBump.Checked				= CVM.Options.EnableItemBump;
			// Heights step by 10 starting at 20: a height of 20 selects index 0 and 50 selects
			// index 3. Integer division makes 55 also select index 3. The fallback index 3 stands
			// for 50.
			try{comboBox_Touch_PanelHeight.SelectedIndex= (CVM.Options.Touch_PanelHeight / 10 - 2);}
			catch{comboBox_Touch_PanelHeight.SelectedIndex= 3;}
			// Touch font sizes start at 6, as with the item sizes: the fallback index 6 stands for
			// size 12.
			try{comboBox_Touch_FontSize.SelectedIndex	= (CVM.Options.Touch_FontSize - 6);}
			catch{comboBox_Touch_FontSize.SelectedIndex	= 6;}

			// Each button's function list uses enumTouchFunction order. On failure both the list
			// and the stored function are reset to None.
			try{comboBox_Touch_Button1_Function.SelectedIndex	= CVM.Options.Touch_Function_1.GetHashCode();}
			catch{comboBox_Touch_Button1_Function.SelectedIndex = enumTouchFunction.None.GetHashCode(); CVM.Options.Touch_Function_1 = enumTouchFunction.None;}
			// Buttons 2 to 10 repeat the same mapping, with their own option each.
			try{comboBox_Touch_Button2_Function.SelectedIndex	= CVM.Options.Touch_Function_2.GetHashCode();}
			catch{comboBox_Touch_Button2_Function.SelectedIndex = enumTouchFunction.None.GetHashCode(); CVM.Options.Touch_Function_2 = enumTouchFunction.None;}
			try{comboBox_Touch_Button3_Function.SelectedIndex	= CVM.Options.Touch_Function_3.GetHashCode();}
			catch{comboBox_Touch_Button3_Function.SelectedIndex = enumTouchFunction.None.GetHashCode(); CVM.Options.Touch_Function_3 = enumTouchFunction.None;}
			try{comboBox_Touch_Button4_Function.SelectedIndex	= CVM.Options.Touch_Function_4.GetHashCode();}
			catch{comboBox_Touch_Button4_Function.SelectedIndex = enumTouchFunction.None.GetHashCode(); CVM.Options.Touch_Function_4 = enumTouchFunction.None;}
			// Button 5, like the rest, writes None back into its own option on failure.
			try{comboBox_Touch_Button5_Function.SelectedIndex	= CVM.Options.Touch_Function_5.GetHashCode();}
			catch{comboBox_Touch_Button5_Function.SelectedIndex = enumTouchFunction.None.GetHashCode(); CVM.Options.Touch_Function_5 = enumTouchFunction.None;}
			try{comboBox_Touch_Button6_Function.SelectedIndex	= CVM.Options.Touch_Function_6.GetHashCode();}
			catch{comboBox_Touch_Button6_Function.SelectedIndex = enumTouchFunction.None.GetHashCode(); CVM.Options.Touch_Function_6 = enumTouchFunction.None;}
			try{comboBox_Touch_Button7_Function.SelectedIndex	= CVM.Options.Touch_Function_7.GetHashCode();}
			catch{comboBox_Touch_Button7_Function.SelectedIndex = enumTouchFunction.None.GetHashCode(); CVM.Options.Touch_Function_7 = enumTouchFunction.None;}
			try{comboBox_Touch_Button8_Function.SelectedIndex	= CVM.Options.Touch_Function_8.GetHashCode();}
			catch{comboBox_Touch_Button8_Function.SelectedIndex = enumTouchFunction.None.GetHashCode(); CVM.Options.Touch_Function_8 = enumTouchFunction.None;}
			try{comboBox_Touch_Button9_Function.SelectedIndex	= CVM.Options.Touch_Function_9.GetHashCode();}
			catch{comboBox_Touch_Button9_Function.SelectedIndex = enumTouchFunction.None.GetHashCode(); CVM.Options.Touch_Function_9 = enumTouchFunction.None;}
			// Button 10 ends the method; any touch function that failed to show has now been
			// stored as None.
			try{comboBox_Touch_Button10_Function.SelectedIndex	= CVM.Options.Touch_Function_10.GetHashCode();}
			catch{comboBox_Touch_Button10_Function.SelectedIndex = enumTouchFunction.None.GetHashCode(); CVM.Options.Touch_Function_10 = enumTouchFunction.None;}
		}
    }
}
