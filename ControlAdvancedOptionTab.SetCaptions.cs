using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORNEREL
{
	public partial class ControlAdvancedOptionTab : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Copies the current language's texts from CVM.Options onto every tab, label, checkbox,
        /// button and menu item of this page. It only sets Text properties and changes no option
        /// values, so it can be called again whenever the language changes. The tab indices assume
        /// the designer's page order: moving or inserting a page shifts which caption lands on
        /// which tab. Each caption goes straight into Text, so a missing or null caption simply
        /// leaves that control without visible text.
        /// </summary>
        public void SetCaptions()
        {
            tabControl1.TabPages[0].Text = CVM.Options.Caption_Tab0;
            tabControl1.TabPages[1].Text = CVM.Options.Caption_Tab1;
            tabControl1.TabPages[2].Text = CVM.Options.Caption_Tab2;
            tabControl1.TabPages[3].Text = CVM.Options.Caption_Tab3;
            tabControl1.TabPages[4].Text = CVM.Options.Caption_Tab4;
            tabControl1.TabPages[5].Text = CVM.Options.Caption_Tab5;
            tabControl1.TabPages[6].Text = CVM.Options.Caption_Tab6;
            tabControl1.TabPages[7].Text = CVM.Options.Caption_Tab7;
            // Any exception from this single assignment is caught and discarded, so the remaining
            // captions below are still applied. Tabs 0 to 7 have no such guard. If any of those
            // throws, for example because the tab control holds fewer pages than the index used,
            // the method stops there and every later control keeps its previous text.
            try
            {
                tabControl1.TabPages[8].Text = CVM.Options.Caption_Tab8;
            }
            catch { } // For whatever reason, this tabpage can't be changed dynamically

            button_Default.Text = CVM.Options.Caption_SetOptionsToDefault;
            // The general settings captions start here and run down to the report interval.
            label_IP.Text = CVM.Options.Caption_IPAddress;
            label_Version.Text = CVM.Options.Caption_CVMVersion;
            label_DeviceID.Text = CVM.Options.Caption_DeviceID;
            label_NetworkGroup.Text = CVM.Options.Caption_NetworkGroup;
            label_Language.Text = CVM.Options.Caption_Language;
            label_FunctionsAs.Text = CVM.Options.Caption_FunctionsAs;
            label_SpanLetter.Text = CVM.Options.Caption_SpanLetter;
            label_Mode.Text = CVM.Options.Caption_DefaultMode;
            label_WarningTime.Text = CVM.Options.Caption_WarningTime;
            label_TargetTime.Text = CVM.Options.Caption_TargetTime;
            checkBox_Countdown.Text = CVM.Options.Caption_Countdown;
            label_WarningPercent.Text = CVM.Options.Caption_WarningPercent;
            label_TargetPercent.Text = CVM.Options.Caption_TargetPercent;
            checkBox_ShowMonitorName.Text = CVM.Options.Caption_ShowMonitorName;
            label_ScreenName.Text = CVM.Options.Caption_ScreenName;
            checkBox_ShowAvg.Text = CVM.Options.Caption_ShowAvg;
            label_AvgCapacity.Text = CVM.Options.Caption_AvgCapacity;
            checkBox_ShowTimeOfDay.Text = CVM.Options.Caption_ShowTimeOfDay;
            checkBox_ShowBumpNumbers.Text = CVM.Options.Caption_ShowBumpNumbers;
            checkBox_BumpByNumber.Text = CVM.Options.Caption_BumpByNumber;

            label_LoadBalance.Text = CVM.Options.Caption_LoadBalance;
            checkBox_SuspendLoadBalancing.Text = CVM.Options.Caption_SuspendBalancing;
            
            label_ResetTime.Text = CVM.Options.Caption_ResetTime;
            label_ReportInterval.Text = CVM.Options.Caption_ReportInterval;
            
            checkBox_RebootAtResetTime.Text = CVM.Options.Caption_RebootAtResetTime;
            checkBox_RemoveOrdersAtResetTime.Text = CVM.Options.Caption_RemoveOrdersAtResetTime;
            checkBox_RetainOrders.Text = CVM.Options.Caption_RetainOrders;
            checkBox_RetainRedirection.Text = CVM.Options.Caption_RetainRedirection;
            checkBox_RetainStats.Text = CVM.Options.Caption_RetainStats;

            checkBox_EnableWebOrders.Text = CVM.Options.Caption_EnableWebOrders;

            // The screen-saver captions sit next to the thumbnail images that
            // UpdateScreenSaverThumbnailImages refreshes.
            checkBox_EnableScreenSaver.Text = CVM.Options.Caption_EnableScreenSaver;
            label_ScreenSaverTimeout.Text = CVM.Options.Caption_Timeout;
            checkBox_UseImages.Text = CVM.Options.Caption_UseImages;
            label_ScreenSaverInterval.Text = CVM.Options.Caption_Interval;
            labelRightClickToChangeImage.Text = CVM.Options.Caption_ImageRightClick;
            // The menu items show the translated change and remove texts on the image context menu
            // described by the label set just above.
            menuItem1.Text = CVM.Options.Caption_ImageChange; //"Change";
            menuItem3.Text = CVM.Options.Caption_ImageRemove; // "Remove";

            checkBox_ShowServerName.Text = CVM.Options.Caption_ShowServerName;
            checkBox_ShowRevenueName.Text = CVM.Options.Caption_ShowRevenueName;
            checkBox_ShowModeName.Text = CVM.Options.Caption_ShowModeName;
            checkBox_ShowCustomerName.Text = CVM.Options.Caption_ShowCustomerName;
            checkBox_ShowPaid.Text = CVM.Options.Caption_ShowPaid;
            checkBox_ShowAltText.Text = CVM.Options.Caption_ShowAltText;
            checkBox_StatusBoxAtTop.Text = CVM.Options.Caption_StatusBoxAtTop;
            checkBox_ShowClientNumber.Text = CVM.Options.Caption_ShowClientNumber;
            checkBox_ShowRemark.Text = CVM.Options.Caption_ShowRemark;
            checkBox_ShowRemarkAtBottom.Text = CVM.Options.Caption_ShowRemarkAtBottom;
            checkBox_ShowModQtyOf1.Text = CVM.Options.Caption_ShowModQtyOf1;
            label_StatusBoxFields.Text = CVM.Options.Caption_StatusBoxDataFields;
            label_StatusBoxColorBy.Text = CVM.Options.Caption_StatusBoxColorBy;
            label_DigitsOfOrderNumber.Text = CVM.Options.Caption_DigitsOfOrderNumber;

            label_Font.Text = CVM.Options.Caption_FontName;
            label_FontStyle.Text = CVM.Options.Caption_FontStyle;
            label_ItemSize.Text = CVM.Options.Caption_ItemSize;
            label_StatusBoxSize.Text = CVM.Options.Caption_StatusBoxSize;
            label_Consolidate.Text = CVM.Options.Caption_Consolidate;
            label_Prioritize.Text = CVM.Options.Caption_Prioritize;
            checkBox_AddToExisting.Text = CVM.Options.Caption_AddToExisting;
            checkBox_StartTimeAtFirstItem.Text = CVM.Options.Caption_StartTimeAtFirstItem;
            checkBox_ShowCompletedLine.Text = CVM.Options.Caption_ShowCompletedLine;
            checkBox_OneItemDelay.Text = CVM.Options.Caption_OneItemDelay;

            // The control names carry an OTF prefix while the caption properties do not, so the
            // two are matched by the rest of the name.
            checkBox_OTFDontShowTilComplete.Text = CVM.Options.Caption_DontShowTilComplete; // "Don't show order until all components of the order are present during Order Find and Bump";
            checkBox_OTFShowCancelledOrders.Text = CVM.Options.Caption_ShowCancelledOrders; // "Show Cancelled Orders during Order Find and Bump";
            checkBox_SeparateOrderForEachClient.Text = CVM.Options.Caption_SeparateOrderForEachClient; // "Separate orders for each client";
            label_SplitBy.Text = CVM.Options.Caption_SplitBy; // "Split By";
            label_SplitDefaultPosition.Text = CVM.Options.Caption_SplitDefaultPosition; // "Split Default Position";
            label_SplitByText.Text = CVM.Options.Caption_SplitByText; // "Split By Text";
            label_SummaryBy.Text = CVM.Options.Caption_SummaryBy; // "Summary By";
            label_SummaryDivisionList.Text = CVM.Options.Caption_SummaryDivisionList; // "Division List";

            label_DriveTerminal.Text = CVM.Options.Caption_DriveTerminal; // "Drive on Terminal";
            label_DriveMonitor.Text = CVM.Options.Caption_DriveMonitor; // "Drive on Monitor";

            checkBox_EnableAccuview.Text = CVM.Options.Caption_AccuviewEnabled; // "Enable Accuview";
            label_AccuviewIP.Text = CVM.Options.Caption_AccuviewIP; // "IP";
            label_AccuviewPort.Text = CVM.Options.Caption_AccuviewPort; // "Port";

            checkBox_Enable4ScreenButton.Text = CVM.Options.Caption_Enable4ScreenButton; // "Enable 4 Screen Button";
            checkBox_Enable8ScreenButton.Text = CVM.Options.Caption_Enable8ScreenButton; // "Enable 8 Screen Button";
            checkBox_EnableSplitButton.Text = CVM.Options.Caption_EnableSplitButton; // "Enable Split Button";
            checkBox_EnableSummaryButton.Text = CVM.Options.Caption_EnableSummaryButton; // "Enable Summary Button";
            checkBox_EnableColumnChange.Text = CVM.Options.Caption_EnableChangeNumberOfColumns; // "Enable Change Number of Columns";
            checkBox_EnablePreview.Text = CVM.Options.Caption_EnablePreview; // "Enable Preview";
            checkBox_EnableRecall.Text = CVM.Options.Caption_EnableRecall; // "Enable Recall";
            label_PreviewRecallFunction.Text = CVM.Options.Caption_PreviewRecallFunction; // "Preview and Recall Function";
            label_ParkFunction.Text = CVM.Options.Caption_ParkFunction; // "Park Function";

            // Beeper tab
            checkBox_BeepOnNewOrder.Text = CVM.Options.Caption_BeepOnNewOrder; // "Beep on new order added";
            checkBox_BeepOnBlank.Text = CVM.Options.Caption_BeepOnBlank; // "Beep when display is blanked after bump";
            checkBox_BeepOnOrderComplete.Text = CVM.Options.Caption_BeepOnOrderComplete; // "Beep when an order has completed";
            checkBox_BeepUsingPCSpeakers.Text = CVM.Options.Caption_BeepUsingPCSpeakers; // "Beep using PC speakers (not terminal speakers)";

            // Screen Modes tab
            checkBox_SendGlobalBump.Text = CVM.Options.Caption_SendGlobalBump +" "+CVM.Options.Caption_To; // "Send Global Bump To";
            checkBox_ReceiveGlobalBump.Text = CVM.Options.Caption_ReceiveGlobalBump; // "Receive Global Bump";
            // The caption is built from two translated pieces joined by one space, the same way as
            // the global bump caption above. In a language whose word order puts the "to" part
            // first, the joined text will still read in this order.
            checkBox_SendGlobalPark.Text = CVM.Options.Caption_SendGlobalPark+" "+ CVM.Options.Caption_To; // "Send Global Park To";
            checkBox_ReceiveGlobalPark.Text = CVM.Options.Caption_ReceiveGlobalPark; // "Receive Global Park";
            // Same two-part build as the bump and park captions, so all three "send" checkboxes
            // read alike.
            checkBox_SendGlobalScreenMode.Text = CVM.Options.Caption_SendGlobalScreenMode + " " + CVM.Options.Caption_To; // "Send Global Screen Mode To";
            checkBox_ReceiveGlobalScreenMode.Text = CVM.Options.Caption_ReceiveGlobalScreenMode; // "Receive Global Screen Mode";
            label_BBType.Text = CVM.Options.Caption_BBType; // "BB Display";
            label_BBOverlay.Text = CVM.Options.Caption_BBOverlay; // "BB Overlay";
            checkBox_InvertBB.Text = CVM.Options.Caption_BBInvert; // "Invert Dark, Light Colored Text on BB Buttons";
            checkBox_SendBumpToServer.Text = CVM.Options.Caption_SendBumpToServer; // "Send Bump to Server";

            // Printer tab
            checkBox_PrintOnOrderReceived.Text = CVM.Options.Caption_PrintOnOrderReceived; // "Print on Order Received";
            checkBox_PrintChitOnBump.Text = CVM.Options.Caption_PrintChitOnBump; // "Print on Bump";
            checkBox_ConditionalPrinting.Text = CVM.Options.Caption_ConditionalPrinting; // "Conditional Printing";
            checkBox_PrintChitOnFire.Text = CVM.Options.Caption_PrintChitOnFire; // "Print on Fire Item";
            checkBox_ShowTimeOnChits.Text = CVM.Options.Caption_ShowTimeOnChits; // "Show time on computer print-out";
            label_ForwardOnBump.Text = CVM.Options.Caption_ForwardOnBump; // "Forward on Bump";
            label_ForwardOnFire.Text = CVM.Options.Caption_ForwardOnFire; // "Forward on Fire Item";
            checkBox_ForwardElapsedTime.Text = CVM.Options.Caption_ForwardElapsedTime; // "Forward Elapsed Time";
            checkBox_PrintChitForEachItem.Text = CVM.Options.Caption_PrintChitForEachItem; // "Print chits for each item";
            checkBox_PrintChitForEachClient.Text = CVM.Options.Caption_PrintChitForEachClient; // "Print chits for each client";
            checkBox_EnableNotification.Text = CVM.Options.Caption_EnableNotification; // "Enable Notification";

            checkBox_EnableProduction.Text = CVM.Options.Caption_EnableProduction; // "Enable Production";
            checkBox_EnableOCS.Text = CVM.Options.Caption_EnableOCS; // "Enable OCS";
            label_OCSFormat.Text = CVM.Options.Caption_OCSFormat; // "OCS Format";
            checkBox_OCSShowAds.Text = CVM.Options.Caption_OCSShowAds; // "OCS Show Ads";
            label_OCSTextArea.Text = CVM.Options.Caption_OCSTextArea; // "OCS Text Area";
            label_OCSAdArea.Text = CVM.Options.Caption_OCSAdArea; // "OCS Ad Area";

            checkBox_AllowBumpIncomplete.Text = CVM.Options.Caption_BumpIncomplete; // "Bump incomplete (or complete)";
            checkBox_AllowUnBump.Text = CVM.Options.Caption_UnBump; //"Unbump (when on Bump screen)";
            checkBox_ConfirmBump.Text = CVM.Options.Caption_ConfirmBump; // "Confirm each Bump";

            checkBox_ShowBB.Text = CVM.Options.Caption_ShowBB; // "Show BB Buttons";

            label_ColorByText.Text = CVM.Options.Caption_ColorByText; // "Color By Text";
            checkBox_MatchServerTextColor.Text = CVM.Options.Caption_MatchServerTextColor; // "Always match the server color";
            checkBox_MatchRevenueTextColor.Text = CVM.Options.Caption_MatchRevenueTextColor; // "Always match the rev center color";
            checkBox_MatchModeTextColor.Text = CVM.Options.Caption_MatchModeTextColor; // "Always match the mode color";

            // The printer connection and control-code labels follow, with the chit content
            // checkboxes after them.
            label_Printer.Text = CVM.Options.Caption_Printer; // "Printer";
            label_PrinterIP.Text = CVM.Options.Caption_PrinterIP; // "IP Address";
            label_PrinterPort.Text = CVM.Options.Caption_PrinterPort; // "Port";
            label_PrinterBackup.Text = CVM.Options.Caption_PrinterBackup; // "Backup";
            // The backup printer's address and port labels reuse the primary printer's captions,
            // so renaming either caption changes both rows.
            label_PrinterIP2.Text = CVM.Options.Caption_PrinterIP; // "IP Address";
            label_PrinterPort2.Text = CVM.Options.Caption_PrinterPort; // "Port";
            label_PrinterType.Text = CVM.Options.Caption_PrinterType; // "Printer Type";
            label_StatusInquiry.Text = CVM.Options.Caption_StatusInquiry; // "Status Inquiry";
            label_ReadyResponse.Text = CVM.Options.Caption_ReadyResponse; // "Ready Response";
            label_SingleWide.Text = CVM.Options.Caption_SingleWide; // "Single Wide";
            label_DoubleWide.Text =  CVM.Options.Caption_DoubleWide; // "Double Wide";
            label_RedOn.Text = CVM.Options.Caption_RedOn; // "Red On";
            label_RedOff.Text = CVM.Options.Caption_RedOff; // "Red Off";
            label_FeedCut.Text = CVM.Options.Caption_FeedCut; // "Feed / Cut";
            checkBox_PrintOrderStatus.Text = CVM.Options.Caption_PrintOrderStatus; // "Print Order Status";
            checkBox_PrintServerName.Text = CVM.Options.Caption_PrintServerName; // "On Chits print Server Name";
            checkBox_PrintRevenueName.Text = CVM.Options.Caption_PrintRevenueName; // "On Chits print Revenue Center Name";
            checkBox_PrintModeName.Text = CVM.Options.Caption_PrintModeName; // "On Chits print Mode Name";
            checkBox_PrintPaid.Text = CVM.Options.Caption_PrintPaid; // "On Chits print Paid";
            checkBox_PrintAmount.Text = CVM.Options.Caption_PrintAmount; // "On Chits print Amount";
            checkBox_PrintAltText.Text = CVM.Options.Caption_PrintAltText; // "On Chits print Alt Text";
            checkBox_PrintClientSeatNumber.Text = CVM.Options.Caption_PrintClientSeatNumber; // "On Chits print Client Number";
            checkBox_PrintRemark.Text = CVM.Options.Caption_PrintRemark; // "On Chits print Remark";
            checkBox_PrintRemarkAtBottom.Text = CVM.Options.Caption_PrintRemarkAtBottom; // "On Chits print Remark at the bottom";
            checkBox_PrintCustomerName.Text = CVM.Options.Caption_PrintCustomerName; // "On Chits print Customer Name";
            checkBox_PrintDeliveryInfo.Text = CVM.Options.Caption_PrintDeliveryInfo; // "On Chits print Delivery Info";

            // Production Tab
            label_ProdFunction.Text = CVM.Options.Caption_ProductionFunction;
            // The production captions have no original-language reminder comments, unlike most of
            // the tabs around them.
            checkBox_ProductionEnableFire.Text = CVM.Options.Caption_ProductionEnableFire;
            checkBox_EnableFire.Text = CVM.Options.Caption_EnableFire; // "Enable Fire of items and orders";
            checkBox_EnableStrikeoutOnFire.Text = CVM.Options.Caption_EnableStrikeoutOnFire; // "Strike out items when fired";
            checkBox_EnableDualCookLine.Text = CVM.Options.Caption_EnableDualCookLine;
            checkBox_ProductionSortByTime.Text = CVM.Options.Caption_ProductionSortByTime; // "Sort by Time Instead of Order Number";

            checkBox_UseItemTiming.Text = CVM.Options.Caption_UseItemTiming; // "Use Item Timing";
            checkBox_Timing_ShowCourseNumber.Text = CVM.Options.Caption_Timing_ShowCourseNumber; // "Show Course Number in Expo and Manager screens";
            checkBox_Timing_PrintCourseNumber.Text = CVM.Options.Caption_Timing_PrintCourseNumber; // "Print Course Number on Chits";
            checkBox_Timing_ShowReadyOrdersFirst.Text = CVM.Options.Caption_Timing_ShowReadyOrdersFirst; // "Show Ready Orders First (before orders awaiting items)";
            checkBox_Timing_Expo_ShowReadyItemsInMDColor.Text = CVM.Options.Caption_Timing_Expo_ShowReadyItemsInMDColor; // "Expo Screen: Show Ready Items in Main Display color";
            // The checkbox name drops the MgrExpo part that the caption property carries.
            checkBox_RestartTimeWhenOrderIsReady.Text = CVM.Options.Caption_MgrExpo_RestartTimeWhenOrderIsReady; // "Restart Time when Timed Order is ready"

            // Dash tab
            checkBox_DashEnable.Text = CVM.Options.Caption_DashEnable; // "Enable Dash Panel";
            checkBox_DashEnableReportPanel.Text = CVM.Options.Caption_DashEnableReport; // "Show Reports";
            checkBox_DashEnableReDirPanel.Text = CVM.Options.Caption_DashEnableReDir; // "Show Redirection";
            checkBox_DashEnableScreenModePanel.Text = CVM.Options.Caption_DashEnableScreenMode; // "Show Screen Modes";
            checkBox_DashEnableFontPanel.Text = CVM.Options.Caption_DashEnableFont; // "Show Font Control";
            checkBox_DashEnableOrderPanel.Text = CVM.Options.Caption_DashEnableOrder; // "Show Order Refresh";
            checkBox_DashEnableBumpBoxPanel.Text = CVM.Options.Caption_DashEnableBumpBox; // "Show Bump Box Functions";
            checkBox_DashEnableAdvancedPanel.Text = CVM.Options.Caption_DashEnableAdvanced; // "Show Advanced Functions";
            checkBox_DashEnablePanel8.Text = CVM.Options.Caption_DashEnablePanel8; // "Show Panel 8 Functions";
            checkBox_DashEnableCalibration.Text = CVM.Options.Caption_EnableCalibration; // "Enable Calibration of Touch Screen and Show Button during startup";
            // The browse button on the Dash tab takes its caption from the shared utility text
            // rather than a Dash-specific one.
            button_DashBrowseForCalibrate.Text = CVM.Options.Caption_Utility_Browse; // "Browse...";
            checkBox_DashShowMousePointer.Text = CVM.Options.Caption_ShowMousePointer; // "Show Mouse Pointer";
            label_DashDefaultPanel.Text = CVM.Options.Caption_DashDefaultPanel; // "Default Panel";
            label_DashDefaultReport.Text = CVM.Options.Caption_DashDefaultReport; // "Default Report";
            checkBox_DashRequirePassword.Text = CVM.Options.Caption_RequiresPassword; // "Requires Password";
            // The main Dash checkbox and every per-panel and calibration checkbox share one
            // caption, so a single translation covers all ten of them.
            checkBox_DashPanel1RequirePassword.Text = CVM.Options.Caption_RequiresPassword; // "Requires Password";
            checkBox_DashPanel2RequirePassword.Text = CVM.Options.Caption_RequiresPassword; // "Requires Password";
            checkBox_DashPanel3RequirePassword.Text = CVM.Options.Caption_RequiresPassword; // "Requires Password";
            checkBox_DashPanel4RequirePassword.Text = CVM.Options.Caption_RequiresPassword; // "Requires Password";
            checkBox_DashPanel5RequirePassword.Text = CVM.Options.Caption_RequiresPassword; // "Requires Password";
            checkBox_DashPanel6RequirePassword.Text = CVM.Options.Caption_RequiresPassword; // "Requires Password";
            checkBox_DashPanel7RequirePassword.Text = CVM.Options.Caption_RequiresPassword; // "Requires Password";
            checkBox_DashPanel8RequirePassword.Text = CVM.Options.Caption_RequiresPassword; // "Requires Password";
            checkBox_DashCalibrationRequirePassword.Text = CVM.Options.Caption_RequiresPassword; // "Requires Password";
            label_DashPassword.Text = CVM.Options.Caption_DashPassword; // "Dash Password";

            // Touch tab
            checkBox_Touch_Enable.Text = CVM.Options.Caption_Touch_Enable; // "Enable Touch Buttons";
            checkBox_EnableItemFire.Text = CVM.Options.Caption_EnableItemFire; // "Enable per-item Fire on Bump Screen";
            checkBox_EnableItemBump.Text = CVM.Options.Caption_EnableItemBump; // "Enable per-item Hold on Bump Screen";
            label_Touch_PanelHeight.Text = CVM.Options.Caption_Touch_PanelHeight; // "Panel Height";
            label_Touch_FontSize.Text = CVM.Options.Caption_Touch_FontSize; // "Font Size";
            // The button number is appended after a space, giving for example "Button 1" through
            // "Button 10" in English. The number itself is not translated.
            label_Touch_Button1.Text = CVM.Options.Caption_Touch_Button + " 1";
            label_Touch_Button2.Text = CVM.Options.Caption_Touch_Button + " 2";
            label_Touch_Button3.Text = CVM.Options.Caption_Touch_Button + " 3";
            label_Touch_Button4.Text = CVM.Options.Caption_Touch_Button + " 4";
            label_Touch_Button5.Text = CVM.Options.Caption_Touch_Button + " 5";
            label_Touch_Button6.Text = CVM.Options.Caption_Touch_Button + " 6";
            label_Touch_Button7.Text = CVM.Options.Caption_Touch_Button + " 7";
            label_Touch_Button8.Text = CVM.Options.Caption_Touch_Button + " 8";
            label_Touch_Button9.Text = CVM.Options.Caption_Touch_Button + " 9";
            label_Touch_Button10.Text = CVM.Options.Caption_Touch_Button + " 10";
        }

        /// <summary>
        /// Refreshes the first ten screen-saver thumbnails from the configured file list. A
        /// thumbnail is reassigned only when its stored file name differs from the configured one,
        /// unless bForceUpdate is true. With bForceUpdate true, every shown slot gets its name
        /// assigned again even when it already matches, so whatever the BitmapFileName setter does
        /// runs once more for that slot.
        /// </summary>
        public void UpdateScreenSaverThumbnailImages(bool bForceUpdate)
        {
            // The array is read once and every index below uses this same snapshot, so all
            // assignments in one call see one consistent list.
            string[] asArrayOfImageFileNames = CVM.Options.ScreenSaverFileNameArray;
            // The loop runs over the configured list, not over picBox. An empty array runs zero
            // passes and leaves every thumbnail as it was, so removing all names from the
            // configuration does not by itself clear the pictures.
            for (int i = 0; i < asArrayOfImageFileNames.Length; i++)
            {
                // Only indices 0 to 9 are written, so at most ten thumbnails are filled. Extra
                // configured names beyond the tenth are skipped rather than indexed into picBox.
                // If the list holds three names, slots 3 to 9 are never touched and keep whatever
                // they showed before.
                if (i < 10)
                {
                    // The != test is an ordinary string comparison, so it is case-sensitive. A
                    // name that differs only in letter case, such as "Logo.bmp" against
                    // "logo.bmp", counts as changed and is reassigned. The force flag is checked
                    // second, so it is only evaluated when the names already match.
                    if (picBox[i].BitmapFileName != asArrayOfImageFileNames[i] || bForceUpdate == true)
                        picBox[i].BitmapFileName = asArrayOfImageFileNames[i];
                }
            }
        }
    }
}
