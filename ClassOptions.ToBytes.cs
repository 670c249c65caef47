/*
 * Serializes the option fields of ClassOptions into INI-style text and returns it as a byte array.
 * The text starts with a bracketed section header made from the device ID, followed by one
 * "Key=Value" line per setting. Each value is converted according to its kind. Booleans become
 * True or False, numbers become decimal digits, and enums become their numeric value through
 * GetHashCode. Most colours are written as the names returned by CVM.Colors.GetColorName, the
 * colour-blind set as six hex digits, and rectangles as comma lists. All lines go through a
 * StreamWriter into a MemoryStream, which is closed before its bytes are copied out. Any exception
 * along the way is logged through SharedSubs.LogError, and the method returns null.
 */
using System;
using System.IO;

namespace TORNEREL
{
	public partial class ClassOptions
	{
		/// <summary>
		/// Gets its result by writing every line into memory and copying the bytes out at the end,
		/// so the caller gets either the whole text or null, never a partial block. Callers must
		/// check for null before saving or sending the result. The CVMName line is read from the
		/// machine at call time, not from a field, so the same field values give different output
		/// on different hosts.
		/// </summary>
		public byte[] ToBytes()
		{
            // The try covers every step, including the close and the final copy. A null field that
            // is trimmed, a colour array shorter than its text array, or an exception from a CVM
            // helper all end in the catch below.
            try
            {
                // The MemoryStream has no preset size and grows as lines are flushed into it. It
                // is closed near the end, but its buffer can still be read by ToArray after that.
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                // A StreamWriter built on a stream with no encoding argument writes UTF-8 without
                // a byte-order mark. WriteLine ends each line with Environment.NewLine, which is
                // CR LF on Windows. The writer buffers text, so nothing reaches ms until it is
                // flushed or closed.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(ms);
				// This one-character string becomes the character set for TrimStart below, so '0'
				// is the only character that gets stripped.
				string strTempDevice = "0";
				// The section header is the device ID with all leading zeros removed. For example,
				// "0012" gives "[12]" and "120" stays "[120]", because only leading zeros are
				// trimmed. An ID made only of zeros, such as "000", gives "[]". The untrimmed ID
				// is written again as DeviceID a few lines down. A null ID throws here, and the
				// catch turns that into a null result.
				sw.WriteLine("[" + m_strDeviceID.TrimStart(strTempDevice.ToCharArray()) + "]");
                // The host name comes from Dns.GetHostName at the moment of the call, so it always
                // describes the machine doing the serializing.
                sw.WriteLine("CVMName=" + System.Net.Dns.GetHostName());
                // Plain string fields are joined to their key as they are. Concatenating a null
                // string gives an empty value, for example "NetworkIP=", rather than an exception.
                // That differs from the Trim()-ed fields further down.
                sw.WriteLine("NetworkIP=" + m_strNetworkIP);
				sw.WriteLine("SubnetMask=" + m_strSubnetMask);
                // The full device ID, leading zeros included, is kept here even though the header
                // above drops them.
                sw.WriteLine("DeviceID=" + m_strDeviceID);
                sw.WriteLine("FunctionsAs=" + m_strFunctionsAs);
                sw.WriteLine("MonitorName=" + m_strMonitorName);
                sw.WriteLine("NetworkGroupID=" + m_strNetworkGroupID);
                sw.WriteLine("Version=" + m_strVersion);
                // For an enum, GetHashCode returns the hash of its underlying value, and for an
                // int-backed enum that is the number itself. An enum member whose value is 2 is
                // therefore written as "DrawStyle=2". Renumbering or reordering the enum's members
                // changes what is written for the same setting.
                sw.WriteLine("DrawStyle=" + System.Convert.ToString(m_DrawStyle.GetHashCode()));
                // Convert.ToString on an integer field writes its plain decimal digits, and a
                // negative value keeps its minus sign.
                sw.WriteLine("SpanLetter=" + System.Convert.ToString(m_nSpanLetter));
                // ToString here gives the same decimal form as the Convert.ToString calls around
                // it.
                sw.WriteLine("TELBEVEX_ComPort=" + m_nTELBEVEX_ComPort.ToString());
                // This is another enum written as its number, the same as DrawStyle above.
                sw.WriteLine("OrderIDToDisplay=" + System.Convert.ToString(m_OrderIDToDisplay.GetHashCode()));
                // Trim strips surrounding whitespace, so a store number of "  42 " is written as
                // "StoreNumber=42". Unlike the untrimmed strings, these three fields throw on null
                // instead of writing an empty value.
                sw.WriteLine("StoreNumber=" + m_strStoreNumber.Trim());
                sw.WriteLine("StoreType=" + m_strStoreType.Trim());
                // The key is IPofServer while the field has a longer name. The key on the left is
                // what appears in the text, so renaming the field does not change the output.
                sw.WriteLine("IPofServer=" + m_strIPofServerWithoutCVMUtility.Trim());
                sw.WriteLine("StaffingLevel=" + System.Convert.ToString(m_nStaffingLevel));
                // Convert.ToString on a bool writes "True" or "False" with a capital first letter.
                // Every flag line in this method takes that form.
                sw.WriteLine("LowVolume=" + System.Convert.ToString(m_bLowVolume));
                sw.WriteLine("ShowBuildItems=" + System.Convert.ToString(m_bShowBuildItems));
                // The reset time is formatted entirely by CVM.ConvertDateToString, so its text
                // form is whatever that helper returns.
                sw.WriteLine("ResetTime=" + CVM.ConvertDateToString(m_dtResetTime));
                sw.WriteLine("RebootAtResetTime=" + System.Convert.ToString(m_bRebootAtResetTime));
                sw.WriteLine("RemoveOrdersAtResetTime=" + System.Convert.ToString(m_bRemoveOrdersAtResetTime));
                sw.WriteLine("RetainOrders=" + System.Convert.ToString(m_bRetainOrders));
                sw.WriteLine("RetainRedirection=" + System.Convert.ToString(m_bRetainRedirection));
                sw.WriteLine("RetainStats=" + System.Convert.ToString(m_bRetainStats));
                sw.WriteLine("X1UseCrunch=" + System.Convert.ToString(m_bX1UseCrunch));
                sw.WriteLine("X1WithSummary=" + System.Convert.ToString(m_bX1WithSummary));
                sw.WriteLine("EnableWebOrders=" + System.Convert.ToString(m_bEnableWebOrders));
                sw.WriteLine("WebOrdersWSNumber=" + System.Convert.ToString(m_nWebOrdersWSNumber));
                // ReportInterval and LoadBalance are string fields, so whatever text they hold is
                // copied verbatim and not parsed as a number here.
                sw.WriteLine("ReportInterval=" + m_strReportInterval);
                sw.WriteLine("LoadBalance=" + m_strLoadBalance);
                sw.WriteLine("SuspendLoadBalancing=" + System.Convert.ToString(m_bSuspendLoadBalancing));
                // Language is written as its enum number, not as a culture name.
                sw.WriteLine("Language=" + System.Convert.ToString(m_Language.GetHashCode()));
                sw.WriteLine("FontName=" + m_strFontName);
                // The font style is an enum written as its number. The font name above is written
                // as text.
                sw.WriteLine("FontStyle=" + System.Convert.ToString(m_fstyleFontStyle.GetHashCode()));
                sw.WriteLine("FontSizeForItems=" + System.Convert.ToString(m_nFontSizeForItems));
                sw.WriteLine("FontSizeForStatusBox=" + System.Convert.ToString(m_nFontSizeForStatusBox));
                sw.WriteLine("ShowMonitorName=" + System.Convert.ToString(m_bShowMonitorName));
                sw.WriteLine("ShowTimeOfDay=" + System.Convert.ToString(m_bShowTimeOfDay));
                sw.WriteLine("ShowAverageOrderTime=" + System.Convert.ToString(m_bShowAverageOrderTime));
                sw.WriteLine("AverageOrderCapacity=" + System.Convert.ToString(m_nAverageOrderCapacity));
                // The default screen mode and the next two function settings are enums, each
                // written as its number.
                sw.WriteLine("DefaultScreenMode=" + System.Convert.ToString(m_DefaultScreenMode.GetHashCode()));
                sw.WriteLine("PreviewRecallFunction=" + System.Convert.ToString(m_PreviewRecallFunction.GetHashCode()));
                sw.WriteLine("ParkFunction=" + System.Convert.ToString(m_ParkFunction.GetHashCode()));
                sw.WriteLine("ShowBumpNumbers=" + System.Convert.ToString(m_bShowBumpNumbers));
                sw.WriteLine("BumpByNumber=" + System.Convert.ToString(m_bBumpByNumber));
                // This bool is the result of the comparison: NewBox gives False, and any other
                // member gives True.
                sw.WriteLine("AddToExisting=" + System.Convert.ToString(m_AddToExisting != EnumAddToExisting.NewBox));
                // The bool key above is kept for readers that know only the older form. FromBytes
                // reads it first and then takes the full setting (Append or Insert) from this
                // numeric key.
                sw.WriteLine("AddToExistingEnum=" + System.Convert.ToString(m_AddToExisting.GetHashCode()));
                // The priority and consolidation settings are both enums written as numbers.
                sw.WriteLine("PrioritizeBy=" + System.Convert.ToString(m_PrioritizeBy.GetHashCode()));
                sw.WriteLine("ConsolidateBy=" + System.Convert.ToString(m_ConsolidateBy.GetHashCode()));
                // The time and percentage settings below are written as raw numbers. No range
                // check is applied here, so a zero or negative value goes out unchanged.
                sw.WriteLine("WarningTime=" + System.Convert.ToString(m_nWarningTime));
                sw.WriteLine("TargetTime=" + System.Convert.ToString(m_nTargetTime));
                sw.WriteLine("Countdown=" + System.Convert.ToString(m_bCountdown));
                // The timing method is an integer field, not an enum, so it is written directly.
                sw.WriteLine("OrderTimingMethod=" + System.Convert.ToString(m_nOrderTimingMethod));
                sw.WriteLine("WarningPercent=" + System.Convert.ToString(m_nWarningPercent));
                sw.WriteLine("TargetPercent=" + System.Convert.ToString(m_nTargetPercent));

                // The status-box position flag comes first, then the settings for quadrants one to
                // three, each an enum written as its number.
                sw.WriteLine("StatusBoxAtTop=" + System.Convert.ToString(m_bStatusBoxAtTop));
                sw.WriteLine("StatusBoxQuad1=" + System.Convert.ToString(m_StatusBoxQuad1.GetHashCode()));
                sw.WriteLine("StatusBoxQuad2=" + System.Convert.ToString(m_StatusBoxQuad2.GetHashCode()));
                sw.WriteLine("StatusBoxQuad3=" + System.Convert.ToString(m_StatusBoxQuad3.GetHashCode()));
                // The fourth quadrant now holds the time shown (enumStatusBoxTimeType), stored as a
                // number like the other enum settings.
                sw.WriteLine("StatusBoxQuad4=" + System.Convert.ToString(m_StatusBoxQuad4.GetHashCode()));

                // The colour-by mode comes first. The numbered text and colour pairs written by
                // the loop below belong with it.
                sw.WriteLine("StatusBoxColorBy=" + System.Convert.ToString(m_StatusBoxColorBy.GetHashCode()));
                // The loop counts from 1 to the length of the text array, so keys are numbered
                // from 1 while the arrays are read at index - 1. An empty text array writes no
                // pair lines. The colour array is read with the same index, so it must be at least
                // as long as the text array. A shorter one throws IndexOutOfRangeException and
                // ends in the null result.
                for (int index = 1; index <= m_strStatusBoxColorByText_String.Length; index++)
                {
                    // PadLeft(2, '0') gives two-digit numbers: index 3 becomes "03" and 12 stays
                    // "12". PadLeft never shortens a string, so an index of 100 would appear as
                    // "100". Convert.ToString on a string element returns that string unchanged.
                    sw.WriteLine("StatusBoxColorByText_String" + index.ToString().PadLeft(2, '0') + "=" + System.Convert.ToString(m_strStatusBoxColorByText_String[index - 1]));
                    // The colour with the same number is written as the name that
                    // CVM.Colors.GetColorName returns for it. The pair therefore appears as, for
                    // example, StatusBoxColorByText_String03 followed by
                    // StatusBoxColorByText_Color03.
                    sw.WriteLine("StatusBoxColorByText_Color" + index.ToString().PadLeft(2, '0') + "=" + CVM.Colors.GetColorName(m_colorStatusBoxColorByText_Color[index - 1]));
                }
                // This loop is bounded by the length of its own array, so the per-workstation
                // colour list can differ in size from the text and colour pairs above. Its
                // numbering again starts at "01".
                for (int index = 1; index <= m_colorStatusBoxColorByWS.Length; index++)
                {
                    sw.WriteLine("StatusBoxColorByWS" + index.ToString().PadLeft(2, '0') + "=" + CVM.Colors.GetColorName(m_colorStatusBoxColorByWS[index - 1]));
                }

                // These four flags are booleans written as True or False. The colour-blind colours
                // they relate to are written later in hex.
                sw.WriteLine("MatchServerTextColor=" + System.Convert.ToString(m_bMatchServerTextColor));
				sw.WriteLine("MatchRevenueTextColor=" + System.Convert.ToString(m_bMatchRevenueTextColor));
				sw.WriteLine("MatchModeTextColor=" + System.Convert.ToString(m_bMatchModeTextColor));
				sw.WriteLine("UseADAColorblindText=" + System.Convert.ToString(m_bUseADAColorblindText));

				// The display toggles start here, each one a True/False line.
				sw.WriteLine("ShowServerName=" + System.Convert.ToString(m_bShowServerName));
                sw.WriteLine("ShowRevenueName=" + System.Convert.ToString(m_bShowRevenueName));
                sw.WriteLine("ShowModeName=" + System.Convert.ToString(m_bShowModeName));
                sw.WriteLine("ShowCustomerName=" + System.Convert.ToString(m_bShowCustomerName));
                sw.WriteLine("ShowPaid=" + System.Convert.ToString(m_bShowPaid));
                // The digit count is written as a plain integer. No limit is applied here.
                sw.WriteLine("DigitsOfOrderNumber=" + System.Convert.ToString(m_nDigitsOfOrderNumber));
                sw.WriteLine("ShowCompletedLine=" + System.Convert.ToString(m_bShowCompletedLine));
                sw.WriteLine("OneItemDelay=" + System.Convert.ToString(m_bOneItemDelay));
                sw.WriteLine("DontShowTilComplete=" + System.Convert.ToString(m_bDontShowTilComplete));
                sw.WriteLine("StartTimeAtFirstItem=" + System.Convert.ToString(m_bStartTimeAtFirstItem));
                sw.WriteLine("ShowCancelledOrders=" + System.Convert.ToString(m_bShowCancelledOrders));
                sw.WriteLine("SeparateOrderForEachClient=" + System.Convert.ToString(m_bSeparateOrderForEachClient));
                sw.WriteLine("ShowAltText=" + System.Convert.ToString(m_bShowAltText));
                sw.WriteLine("ShowClientNumber=" + System.Convert.ToString(m_bShowClientNumber));
                sw.WriteLine("ShowRemark=" + System.Convert.ToString(m_bShowRemark));
                sw.WriteLine("ShowRemarkAtBottom=" + System.Convert.ToString(m_bShowRemarkAtBottom));
                sw.WriteLine("ShowModQtyOf1=" + System.Convert.ToString(m_bShowModQtyOf1));

                // The drive terminal and drive monitor settings are integers written in decimal.
                sw.WriteLine("DriveTerminal=" + System.Convert.ToString(m_nDriveTerminal));
                sw.WriteLine("DriveMonitor=" + System.Convert.ToString(m_nDriveMonitor));

                // The enable flag comes first. The IP is written verbatim, and the port as a
                // decimal number.
                sw.WriteLine("AccuEnabled=" + System.Convert.ToString(m_bAccuEnabled));
                sw.WriteLine("AccuIP=" + m_strAccuIP);
                sw.WriteLine("AccuPort=" + System.Convert.ToString(m_nAccuPort));

                sw.WriteLine("EnableNotification=" + System.Convert.ToString(m_bEnableNotification));
                sw.WriteLine("EnableProd=" + System.Convert.ToString(m_bEnableProd));
                sw.WriteLine("EnableOCS=" + System.Convert.ToString(m_bEnableOCS));
                // The format setting is an enum written as its number. The show-ads flag that
                // follows is a bool.
                sw.WriteLine("OCSFormat=" + System.Convert.ToString(m_OCSFormat.GetHashCode()));
                sw.WriteLine("OCSShowAds=" + System.Convert.ToString(m_bOCSShowAds));
                // Rectangles are written as four comma-separated integers in X, Y, Width, Height
                // order. For example, X=10, Y=20, Width=300, Height=400 gives
                // "OCSTextArea=10,20,300,400". Negative values keep their minus sign.
                sw.WriteLine("OCSTextArea=" + m_rectOCSTextArea.X.ToString() + "," + m_rectOCSTextArea.Y.ToString() + "," + m_rectOCSTextArea.Width.ToString() + "," + m_rectOCSTextArea.Height.ToString());
                // The ad area uses the same X, Y, Width, Height order. Changing the order here
                // changes how the four numbers line up with any reader that splits on commas.
                sw.WriteLine("OCSAdArea=" + m_rectOCSAdArea.X.ToString() + "," + m_rectOCSAdArea.Y.ToString() + "," + m_rectOCSAdArea.Width.ToString() + "," + m_rectOCSAdArea.Height.ToString());

                // The button and feature enable flags start here. Each one is a separate
                // True/False line.
                sw.WriteLine("Enable4ScreenButton=" + System.Convert.ToString(m_bEnable4ScreenButton));
                sw.WriteLine("Enable8ScreenButton=" + System.Convert.ToString(m_bEnable8ScreenButton));
                sw.WriteLine("EnableSplitButton=" + System.Convert.ToString(m_bEnableSplitButton));
                sw.WriteLine("EnableSummaryButton=" + System.Convert.ToString(m_bEnableSummaryButton));
                sw.WriteLine("EnableChangeNumberOfColumns=" + System.Convert.ToString(m_bEnableChangeNumberOfColumns));
                sw.WriteLine("EnableRecall=" + System.Convert.ToString(m_bEnableRecall));
                sw.WriteLine("EnablePreview=" + System.Convert.ToString(m_bEnablePreview));
                // The three beep triggers and the speaker choice are independent booleans.
                sw.WriteLine("EnableBeepOnNewOrder=" + System.Convert.ToString(m_bEnableBeepOnNewOrder));
                sw.WriteLine("EnableBeepOnComplete=" + System.Convert.ToString(m_bEnableBeepOnComplete));
                sw.WriteLine("EnableBeepOnBlank=" + System.Convert.ToString(m_bEnableBeepOnBlank));
                sw.WriteLine("BeepUsingPCSpeakers=" + System.Convert.ToString(m_bBeepUsingPCSpeakers));
 
                // The bump-behaviour flags are booleans.
                sw.WriteLine("AllowBumpIncomplete=" + System.Convert.ToString(m_bAllowBumpIncomplete));
                sw.WriteLine("AllowUnBump=" + System.Convert.ToString(m_bAllowUnBump));
                sw.WriteLine("ConfirmBump=" + System.Convert.ToString(m_bConfirmBump));
                sw.WriteLine("ShowBB=" + System.Convert.ToString(m_bShowBB));

                // The print triggers are flags. The conditional printing text is a string written
                // as stored.
                sw.WriteLine("PrintOnOrderReceived=" + System.Convert.ToString(m_bPrintOnOrderReceived));
                sw.WriteLine("PrintChitOnBump=" + System.Convert.ToString(m_bPrintChitOnBump));
                sw.WriteLine("ConditionalPrinting=" + System.Convert.ToString(m_bConditionalPrinting));
                // The text goes out without quoting or escaping, so an '=' or ',' inside it stays
                // part of the value.
                sw.WriteLine("ConditionalPrintingText=" + m_strConditionalPrintingText);
                sw.WriteLine("PrintChitOnFire=" + System.Convert.ToString(m_bPrintChitOnFire));
                
                sw.WriteLine("ShowTimeStatsOnChits=" + System.Convert.ToString(m_bShowTimeStatsOnChits));
                sw.WriteLine("PrintChitForEachItem=" + System.Convert.ToString(m_bPrintChitForEachItem));
                sw.WriteLine("PrintChitForEachClient=" + System.Convert.ToString(m_bPrintChitForEachClient));
                // The forward-on-bump and forward-on-fire settings are integers, not flags, so
                // they are written as decimal numbers.
                sw.WriteLine("ForwardOnBump=" + System.Convert.ToString(m_nForwardOnBump));
                sw.WriteLine("ForwardOnFire=" + System.Convert.ToString(m_nForwardOnFire));
                sw.WriteLine("ForwardElapsedTime=" + System.Convert.ToString(m_bForwardElapsedTime));

                // Each global action has a send flag, a receive flag and a list string. The list
                // is copied verbatim, whatever separator it already uses.
                sw.WriteLine("SendGlobalBump=" + System.Convert.ToString(m_bSendGlobalBump));
                sw.WriteLine("ReceiveGlobalBump=" + System.Convert.ToString(m_bReceiveGlobalBump));
                sw.WriteLine("GlobalBumpList=" + m_strGlobalBumpList);
                sw.WriteLine("SendGlobalPark=" + System.Convert.ToString(m_bSendGlobalPark));
                sw.WriteLine("ReceiveGlobalPark=" + System.Convert.ToString(m_bReceiveGlobalPark));
                sw.WriteLine("GlobalParkList=" + m_strGlobalParkList);
                sw.WriteLine("SendGlobalScreenMode=" + System.Convert.ToString(m_bSendGlobalScreenMode));
                sw.WriteLine("ReceiveGlobalScreenMode=" + System.Convert.ToString(m_bReceiveGlobalScreenMode));
                sw.WriteLine("GlobalScreenModeList=" + m_strGlobalScreenModeList);

				// Unlike most enums in this method, the bump-bar type is written as a name. It
				// starts as the default name, and only the single case below replaces it. Any
				// other BB_Type value is therefore written as the default.
				string strType = "Posera4x4";
				switch (m_BBType)
				{
					case BB_Type.KRS_10x2:
						strType = "KRS10x2";
						break;
				}
                // The chosen name is written after the switch, so exactly one BBType line is
                // produced whichever branch ran.
                sw.WriteLine("BBType=" + strType);

                // The overlay follows the same pattern. Six listed values get their own names, and
                // any value not listed falls through to "Standard".
                string str = "Standard";
				switch (m_BBOverlay)
                {
                    case BB_Overlay.KRS_8:
                        str = "KRS8";
                        break;
                    case BB_Overlay.KRS_10:
                        str = "KRS10";
                        break;
                    case BB_Overlay.KRS_12:
                        str = "KRS12";
                        break;
                    case BB_Overlay.KRS_14:
                        str = "KRS14";
                        break;
                    case BB_Overlay.KRS_16:
                        str = "KRS16";
                        break;
                    case BB_Overlay.KRS_ItemView:
                        str = "KRSItemView";
                        break;
                }
                // The name chosen by the switch above is written as the overlay value.
                sw.WriteLine("BBOverlay=" + str);
                sw.WriteLine("BBInvert=" + System.Convert.ToString(m_bBBInvert));

                // The screen saver settings are an enable flag, then integer timeout and rotate
                // values, and finally the file name list copied as one string.
                sw.WriteLine("ScreenSaverEnable=" + System.Convert.ToString(m_bScreenSaverEnable));
                sw.WriteLine("ScreenSaverTimeout=" + System.Convert.ToString(m_nScreenSaverTimeout));
                sw.WriteLine("ScreenSaverUseImages=" + System.Convert.ToString(m_bScreenSaverUseImages));
                sw.WriteLine("ScreenSaverRotate=" + System.Convert.ToString(m_nScreenSaverRotate));
                sw.WriteLine("ScreenSaverFileNames=" + m_strScreenSaverFileNames);

                // The item-timing flag is a bool, written as True or False.
                sw.WriteLine("UseItemTiming=" + System.Convert.ToString(m_bUseItemTiming));
                
                sw.WriteLine("SendOrderBumpedToCVMUtility=" + System.Convert.ToString(m_bSendOrderBumpedToCVMUtility));
                
                // The split and summary settings are enums written as numbers. Their text and list
                // fields are strings copied verbatim.
                sw.WriteLine("SplitBy=" + System.Convert.ToString(m_SplitBy.GetHashCode()));
                sw.WriteLine("SplitDefaultPosition=" + System.Convert.ToString(m_SplitDefaultPosition.GetHashCode()));
                sw.WriteLine("SplitByText=" + m_strSplitByText);
                sw.WriteLine("SummaryBy=" + System.Convert.ToString(m_SummaryBy.GetHashCode()));
                sw.WriteLine("SummaryDivisionList=" + m_strSummaryDivisionList);

                // The production function is an enum written as its number. The fire and cook-line
                // options that follow are flags.
                sw.WriteLine("Prod_Function=" + System.Convert.ToString(m_Prod_Function.GetHashCode()));
                sw.WriteLine("Prod_EnableFire=" + System.Convert.ToString(m_bProd_EnableFire));
                sw.WriteLine("EnableFire=" + System.Convert.ToString(m_bEnableFire));
                sw.WriteLine("EnableStrikeoutOnFire=" + System.Convert.ToString(m_bEnableStrikeoutOnFire));
                sw.WriteLine("EnableDualCookLine=" + System.Convert.ToString(m_bEnableDualCookLine));

                sw.WriteLine("Prod_SortByTime=" + System.Convert.ToString(m_bProd_SortByTime));

                // The course and ready-order display flags are booleans.
                sw.WriteLine("Timing_ShowCourseNumber=" + System.Convert.ToString(m_bTiming_ShowCourseNumber));
                sw.WriteLine("Timing_PrintCourseNumber=" + System.Convert.ToString(m_bTiming_PrintCourseNumber));
                sw.WriteLine("Timing_ShowReadyOrdersFirst=" + System.Convert.ToString(m_bTiming_ShowReadyOrdersFirst));
                sw.WriteLine("Timing_Expo_ShowReadyItemsInMDColor=" + System.Convert.ToString(m_bTiming_Expo_ShowReadyItemsInMDColor));
                sw.WriteLine("MgrExpo_RestartTimeWhenOrderIsReady=" + System.Convert.ToString(m_bMgrExpo_RestartTimeWhenOrderIsReady));

                sw.WriteLine("PrinterInterface=" + System.Convert.ToString(m_strPrinterInterface.GetHashCode()));
                // The primary printer IP is a string written as stored, and the port is a decimal
                // integer. The backup printer lines below repeat the same pattern.
                sw.WriteLine("NetworkPrinterIP=" + m_strNetworkPrinter_IP);
                sw.WriteLine("NetworkPrinterPort=" + System.Convert.ToString(m_nNetworkPrinter_Port));
                sw.WriteLine("BackupPrinterInterface=" + System.Convert.ToString(m_strBackupPrinterInterface.GetHashCode()));
                sw.WriteLine("NetworkPrinterBackupIP=" + m_strNetworkPrinter_BackupIP);
                sw.WriteLine("NetworkPrinterBackupPort=" + System.Convert.ToString(m_nNetworkPrinter_BackupPort));
                sw.WriteLine("NetworkPrinterType=" + System.Convert.ToString(m_strNetworkPrinter_Type.GetHashCode()));
                // The printer control strings are written exactly as stored, with no escaping.
                // Whatever characters they contain become part of the UTF-8 text.
                sw.WriteLine("NetworkPrinterStatusInquiry=" + m_strNetworkPrinter_StatusInquiry);
                sw.WriteLine("NetworkPrinterStatusReady=" + m_strNetworkPrinter_StatusReady);
                sw.WriteLine("NetworkPrinterSingleWide=" + m_strNetworkPrinter_SingleWide);
                sw.WriteLine("NetworkPrinterDoubleWide=" + m_strNetworkPrinter_DoubleWide);
                sw.WriteLine("NetworkPrinterRedOn=" + m_strNetworkPrinter_RedOn);
                sw.WriteLine("NetworkPrinterRedOff=" + m_strNetworkPrinter_RedOff);
                sw.WriteLine("NetworkPrinterCut=" + m_strNetworkPrinter_Cut);

                // The printed-field flags are booleans, and each controls one element on a chit.
                sw.WriteLine("PrintOrderStatus=" + System.Convert.ToString(m_bPrintOrderStatus));
                sw.WriteLine("PrintServerName=" + System.Convert.ToString(m_bPrintServerName));
                sw.WriteLine("PrintRevenueName=" + System.Convert.ToString(m_bPrintRevenueName));
                sw.WriteLine("PrintModeName=" + System.Convert.ToString(m_bPrintModeName));
                sw.WriteLine("PrintCustomerName=" + System.Convert.ToString(m_bPrintCustomerName));
                sw.WriteLine("PrintDeliveryInfo=" + System.Convert.ToString(m_bPrintDeliveryInfo));
                sw.WriteLine("PrintPaid=" + System.Convert.ToString(m_bPrintPaid));
                sw.WriteLine("PrintAmount=" + System.Convert.ToString(m_bPrintAmount));
                sw.WriteLine("PrintAltText=" + System.Convert.ToString(m_bPrintAltText));
                sw.WriteLine("PrintClientSeatNumber=" + System.Convert.ToString(m_bPrintClientSeatNumber));
                sw.WriteLine("PrintRemark=" + System.Convert.ToString(m_bPrintRemark));
                sw.WriteLine("PrintRemarkAtBottom=" + System.Convert.ToString(m_bPrintRemarkAtBottom));

                // The default dashboard panel and report are enums written as numbers. The panel
                // enable flags are booleans.
                sw.WriteLine("Dash_DefaultPanel=" + System.Convert.ToString(m_Dash_DefaultPanel.GetHashCode()));
                sw.WriteLine("Dash_DefaultReport=" + System.Convert.ToString(m_Dash_DefaultReport.GetHashCode()));
                sw.WriteLine("Dash_Enable=" + System.Convert.ToString(m_bDash_Enable));
                sw.WriteLine("Dash_EnableReportPanel=" + System.Convert.ToString(m_bDash_EnableReportPanel));
                sw.WriteLine("Dash_EnableReDirectionPanel=" + System.Convert.ToString(m_bDash_EnableReDirectionPanel));
                sw.WriteLine("Dash_EnableScreenModePanel=" + System.Convert.ToString(m_bDash_EnableScreenModePanel));
                sw.WriteLine("Dash_EnableFontPanel=" + System.Convert.ToString(m_bDash_EnableFontPanel));
                sw.WriteLine("Dash_EnableOrderPanel=" + System.Convert.ToString(m_bDash_EnableOrderPanel));
                sw.WriteLine("Dash_EnableBumpBoxPanel=" + System.Convert.ToString(m_bDash_EnableBumpBoxPanel));
                sw.WriteLine("Dash_EnableOptionPanel=" + System.Convert.ToString(m_bDash_EnableOptionPanel));
                sw.WriteLine("Dash_EnablePanel8=" + System.Convert.ToString(m_bDash_EnablePanel8));
                // The key drops the Dash_ prefix that the field carries, and ShowMousePointer
                // below does the same. The key text is what appears in the output.
                sw.WriteLine("EnableCalibration=" + System.Convert.ToString(m_bDash_EnableCalibration));
                sw.WriteLine("CalibratePath=" + m_strCalibratePath);
                sw.WriteLine("ShowMousePointer=" + System.Convert.ToString(m_bDash_ShowMousePointer));
                // The password string is written exactly as stored, like the other text fields.
                sw.WriteLine("Dash_Password=" + m_strDash_Password);
                sw.WriteLine("Dash_RequirePassword=" + System.Convert.ToString(m_bDash_RequirePassword));
                // Each of the eight panels has its own password flag key, numbered 1 to 8 in the
                // key literal.
                sw.WriteLine("Dash_Panel1RequirePassword=" + System.Convert.ToString(m_bDash_Panel1RequirePassword));
                sw.WriteLine("Dash_Panel2RequirePassword=" + System.Convert.ToString(m_bDash_Panel2RequirePassword));
                sw.WriteLine("Dash_Panel3RequirePassword=" + System.Convert.ToString(m_bDash_Panel3RequirePassword));
                sw.WriteLine("Dash_Panel4RequirePassword=" + System.Convert.ToString(m_bDash_Panel4RequirePassword));
                sw.WriteLine("Dash_Panel5RequirePassword=" + System.Convert.ToString(m_bDash_Panel5RequirePassword));
                sw.WriteLine("Dash_Panel6RequirePassword=" + System.Convert.ToString(m_bDash_Panel6RequirePassword));
                sw.WriteLine("Dash_Panel7RequirePassword=" + System.Convert.ToString(m_bDash_Panel7RequirePassword));
                sw.WriteLine("Dash_Panel8RequirePassword=" + System.Convert.ToString(m_bDash_Panel8RequirePassword));
                sw.WriteLine("Dash_CalibrationRequirePassword=" + System.Convert.ToString(m_bDash_CalibrationRequirePassword));
                // The touch and item-selection flags are booleans.
                sw.WriteLine("Touch_Enable=" + System.Convert.ToString(m_bTouch_Enable));
                sw.WriteLine("EnableItemFire=" + System.Convert.ToString(m_bEnableItemFire));
                sw.WriteLine("EnableItemBump=" + System.Convert.ToString(m_bEnableItemBump));
                sw.WriteLine("SelectByCourse=" + System.Convert.ToString(m_bSelectByCourse));
                sw.WriteLine("SelectByItem=" + System.Convert.ToString(m_bSelectByItem));
                sw.WriteLine("MainsAwayEnabled=" + System.Convert.ToString(m_bMainsAwayEnabled));
                // The text is written verbatim. The timeout, panel height and font size that
                // follow are integers.
                sw.WriteLine("MainsAwayText=" + m_strMainsAwayText);
                sw.WriteLine("MainsAwayTimeout=" + System.Convert.ToString(m_nMainsAwayTimeout));
                sw.WriteLine("Touch_PanelHeight=" + System.Convert.ToString(m_nTouch_PanelHeight));
                sw.WriteLine("Touch_FontSize=" + System.Convert.ToString(m_nTouch_FontSize));
                // The ten touch functions are enums written as numbers. Their index is part of the
                // key literal and is not padded, so the keys run from "Touch_Function_1" to
                // "Touch_Function_10", unlike the two-digit keys in the loops above.
                sw.WriteLine("Touch_Function_1=" + System.Convert.ToString(m_Touch_Function_1.GetHashCode()));
                sw.WriteLine("Touch_Function_2=" + System.Convert.ToString(m_Touch_Function_2.GetHashCode()));
                sw.WriteLine("Touch_Function_3=" + System.Convert.ToString(m_Touch_Function_3.GetHashCode()));
                sw.WriteLine("Touch_Function_4=" + System.Convert.ToString(m_Touch_Function_4.GetHashCode()));
                sw.WriteLine("Touch_Function_5=" + System.Convert.ToString(m_Touch_Function_5.GetHashCode()));
                sw.WriteLine("Touch_Function_6=" + System.Convert.ToString(m_Touch_Function_6.GetHashCode()));
                sw.WriteLine("Touch_Function_7=" + System.Convert.ToString(m_Touch_Function_7.GetHashCode()));
                sw.WriteLine("Touch_Function_8=" + System.Convert.ToString(m_Touch_Function_8.GetHashCode()));
                sw.WriteLine("Touch_Function_9=" + System.Convert.ToString(m_Touch_Function_9.GetHashCode()));
                sw.WriteLine("Touch_Function_10=" + System.Convert.ToString(m_Touch_Function_10.GetHashCode()));

				// From here on, most colours are written as the names that CVM.Colors.GetColorName
				// returns.
				sw.WriteLine("ColorMonitorName=" + CVM.Colors.GetColorName(m_colorMonitorName));
				sw.WriteLine("ColorTimeOfDay=" + CVM.Colors.GetColorName(m_colorTimeOfDay));
				sw.WriteLine("ColorAvgOrderTime=" + CVM.Colors.GetColorName(m_colorAvgOrderTime));
				sw.WriteLine("ColorOrdersWaiting=" + CVM.Colors.GetColorName(m_colorOrdersWaiting));
				sw.WriteLine("ColorBumpNumbers=" + CVM.Colors.GetColorName(m_colorBumpNumbers));

				// Each labelled element has a text, border and fill colour, written in that order.
				// A few elements have only some of the three.
				sw.WriteLine("ColorServerNameText=" + CVM.Colors.GetColorName(m_colorServerNameText));
				sw.WriteLine("ColorServerNameBorder=" + CVM.Colors.GetColorName(m_colorServerNameBorder));
				sw.WriteLine("ColorServerNameFill=" + CVM.Colors.GetColorName(m_colorServerNameFill));
				sw.WriteLine("ColorRevenueNameText=" + CVM.Colors.GetColorName(m_colorRevenueNameText));
				sw.WriteLine("ColorRevenueNameBorder=" + CVM.Colors.GetColorName(m_colorRevenueNameBorder));
				sw.WriteLine("ColorRevenueNameFill=" + CVM.Colors.GetColorName(m_colorRevenueNameFill));
				sw.WriteLine("ColorModeNameText=" + CVM.Colors.GetColorName(m_colorModeNameText));
				sw.WriteLine("ColorModeNameBorder=" + CVM.Colors.GetColorName(m_colorModeNameBorder));
				sw.WriteLine("ColorModeNameFill=" + CVM.Colors.GetColorName(m_colorModeNameFill));
				sw.WriteLine("ColorCustomerNameText=" + CVM.Colors.GetColorName(m_colorCustomerNameText));
				sw.WriteLine("ColorCustomerNameBorder=" + CVM.Colors.GetColorName(m_colorCustomerNameBorder));
				sw.WriteLine("ColorCustomerNameFill=" + CVM.Colors.GetColorName(m_colorCustomerNameFill));
				sw.WriteLine("ColorRemarkText=" + CVM.Colors.GetColorName(m_colorRemarkText));
				sw.WriteLine("ColorRemarkBorder=" + CVM.Colors.GetColorName(m_colorRemarkBorder));
				sw.WriteLine("ColorRemarkFill=" + CVM.Colors.GetColorName(m_colorRemarkFill));
				sw.WriteLine("ColorOrderHighlightBorder=" + CVM.Colors.GetColorName(m_colorOrderHighlightBorder));
				sw.WriteLine("ColorOrderHighlightFill=" + CVM.Colors.GetColorName(m_colorOrderHighlightFill));
				sw.WriteLine("ColorVoidedText=" + CVM.Colors.GetColorName(m_colorVoidedText));
				sw.WriteLine("ColorVoidedBorder=" + CVM.Colors.GetColorName(m_colorVoidedBorder));
				sw.WriteLine("ColorVoidedFill=" + CVM.Colors.GetColorName(m_colorVoidedFill));
                sw.WriteLine("ColorPrintFirstBorder=" + CVM.Colors.GetColorName(m_colorPrintFirstBorder));
                sw.WriteLine("ColorPrintFirstFill=" + CVM.Colors.GetColorName(m_colorPrintFirstFill));
                sw.WriteLine("ColorParkText=" + CVM.Colors.GetColorName(m_colorParkText));
				sw.WriteLine("ColorParkBorder=" + CVM.Colors.GetColorName(m_colorParkBorder));
				sw.WriteLine("ColorParkFill=" + CVM.Colors.GetColorName(m_colorParkFill));
				sw.WriteLine("ColorBreakInText=" + CVM.Colors.GetColorName(m_colorBreakInText));
				sw.WriteLine("ColorBreakInBorder=" + CVM.Colors.GetColorName(m_colorBreakInBorder));
				sw.WriteLine("ColorBreakInFill=" + CVM.Colors.GetColorName(m_colorBreakInFill));
				sw.WriteLine("ColorPreviewImageText=" + CVM.Colors.GetColorName(m_colorPreviewImageText));
				sw.WriteLine("ColorPreviewImageFill=" + CVM.Colors.GetColorName(m_colorPreviewImageFill));
				sw.WriteLine("ColorRecallImageText=" + CVM.Colors.GetColorName(m_colorRecallImageText));
				sw.WriteLine("ColorRecallImageFill=" + CVM.Colors.GetColorName(m_colorRecallImageFill));
				sw.WriteLine("ColorWithText=" + CVM.Colors.GetColorName(m_colorWithText));
				sw.WriteLine("ColorCombinedModifierLine=" + CVM.Colors.GetColorName(m_colorCombinedModifierLine));

				// The POS palette and the five custom colours are written by name. The
				// colour-blind versions of the same set follow in hex.
				sw.WriteLine("POSColorWhite=" + CVM.Colors.GetColorName(m_colorPOSWhite));
				sw.WriteLine("POSColorGreen=" + CVM.Colors.GetColorName(m_colorPOSGreen));
				sw.WriteLine("POSColorRed=" + CVM.Colors.GetColorName(m_colorPOSRed));
				sw.WriteLine("POSColorYellow=" + CVM.Colors.GetColorName(m_colorPOSYellow));
				sw.WriteLine("POSColorCyan=" + CVM.Colors.GetColorName(m_colorPOSCyan));
				sw.WriteLine("POSColorBlue=" + CVM.Colors.GetColorName(m_colorPOSBlue));
				sw.WriteLine("POSColorViolet=" + CVM.Colors.GetColorName(m_colorPOSViolet));
				sw.WriteLine("POSColorBlack=" + CVM.Colors.GetColorName(m_colorPOSBlack));
				sw.WriteLine("ColorCustom1=" + CVM.Colors.GetColorName(m_colorCustom1));
				sw.WriteLine("ColorCustom2=" + CVM.Colors.GetColorName(m_colorCustom2));
				sw.WriteLine("ColorCustom3=" + CVM.Colors.GetColorName(m_colorCustom3));
				sw.WriteLine("ColorCustom4=" + CVM.Colors.GetColorName(m_colorCustom4));
				sw.WriteLine("ColorCustom5=" + CVM.Colors.GetColorName(m_colorCustom5));

				// The colour-blind colours are written as six hex digits (RRGGBB), the form
				// FromBytes reads back with "FF" in front, so colours outside the named palette
				// keep their value.
				sw.WriteLine("ADAPOSColorWhite=" + (m_colorADAPOSWhite.ToArgb() & 0xFFFFFF).ToString("X6"));
				// ToArgb packs alpha into the top byte, and the mask keeps only the low 24 bits. A
				// half-transparent 0x80112233 is therefore written as "112233" and its alpha is
				// lost. X6 pads to six digits, so pure blue 0xFF0000FF becomes "0000FF" and black
				// becomes "000000".
				sw.WriteLine("ADAPOSColorGreen=" + (m_colorADAPOSGreen.ToArgb() & 0xFFFFFF).ToString("X6"));
				sw.WriteLine("ADAPOSColorRed=" + (m_colorADAPOSRed.ToArgb() & 0xFFFFFF).ToString("X6"));
				sw.WriteLine("ADAPOSColorYellow=" + (m_colorADAPOSYellow.ToArgb() & 0xFFFFFF).ToString("X6"));
				sw.WriteLine("ADAPOSColorCyan=" + (m_colorADAPOSCyan.ToArgb() & 0xFFFFFF).ToString("X6"));
				sw.WriteLine("ADAPOSColorBlue=" + (m_colorADAPOSBlue.ToArgb() & 0xFFFFFF).ToString("X6"));
				sw.WriteLine("ADAPOSColorViolet=" + (m_colorADAPOSViolet.ToArgb() & 0xFFFFFF).ToString("X6"));
				sw.WriteLine("ADAPOSColorBlack=" + (m_colorADAPOSBlack.ToArgb() & 0xFFFFFF).ToString("X6"));
				sw.WriteLine("ADAColorCustom1=" + (m_colorADACustom1.ToArgb() & 0xFFFFFF).ToString("X6"));
				sw.WriteLine("ADAColorCustom2=" + (m_colorADACustom2.ToArgb() & 0xFFFFFF).ToString("X6"));
				sw.WriteLine("ADAColorCustom3=" + (m_colorADACustom3.ToArgb() & 0xFFFFFF).ToString("X6"));
				sw.WriteLine("ADAColorCustom4=" + (m_colorADACustom4.ToArgb() & 0xFFFFFF).ToString("X6"));
				sw.WriteLine("ADAColorCustom5=" + (m_colorADACustom5.ToArgb() & 0xFFFFFF).ToString("X6"));

				// The status-box colours are written by name: text, border and fill first, then
				// preview and recall, then border and fill pairs for the cancelled, warning and
				// exceeded states.
				sw.WriteLine("ColorStatusBoxText=" + CVM.Colors.GetColorName(m_colorStatusBoxText));
				sw.WriteLine("ColorStatusBoxBorder=" + CVM.Colors.GetColorName(m_colorStatusBoxBorder));
				sw.WriteLine("ColorStatusBoxFill=" + CVM.Colors.GetColorName(m_colorStatusBoxFill));
				sw.WriteLine("ColorStatusBoxPreview=" + CVM.Colors.GetColorName(m_colorStatusBoxPreview));
				sw.WriteLine("ColorStatusBoxRecall=" + CVM.Colors.GetColorName(m_colorStatusBoxRecall));
				sw.WriteLine("ColorStatusBoxCancelledBorder=" + CVM.Colors.GetColorName(m_colorStatusBoxCancelledBorder));
				sw.WriteLine("ColorStatusBoxCancelledFill=" + CVM.Colors.GetColorName(m_colorStatusBoxCancelledFill));
				sw.WriteLine("ColorStatusBoxWarningBorder=" + CVM.Colors.GetColorName(m_colorStatusBoxWarningBorder));
				sw.WriteLine("ColorStatusBoxWarningFill=" + CVM.Colors.GetColorName(m_colorStatusBoxWarningFill));
				sw.WriteLine("ColorStatusBoxExceededBorder=" + CVM.Colors.GetColorName(m_colorStatusBoxExceededBorder));
				sw.WriteLine("ColorStatusBoxExceededFill=" + CVM.Colors.GetColorName(m_colorStatusBoxExceededFill));

				// The message and recipe panels each have text, background and border colours.
				sw.WriteLine("ColorMessageText=" + CVM.Colors.GetColorName(m_colorMessage_Text));
				sw.WriteLine("ColorMessageBackground=" + CVM.Colors.GetColorName(m_colorMessage_Background));
				sw.WriteLine("ColorMessageBorder=" + CVM.Colors.GetColorName(m_colorMessage_Border));

				sw.WriteLine("ColorRecipeText=" + CVM.Colors.GetColorName(m_colorRecipe_Text));
				sw.WriteLine("ColorRecipeBackground=" + CVM.Colors.GetColorName(m_colorRecipe_Background));
				sw.WriteLine("ColorRecipeBorder=" + CVM.Colors.GetColorName(m_colorRecipe_Border));

				// These are the main form's colours, including the summary-box parts.
				sw.WriteLine("ColorFormBackground=" + CVM.Colors.GetColorName(m_colorForm_Background));
				sw.WriteLine("ColorFormPanelBorder=" + CVM.Colors.GetColorName(m_colorForm_PanelBorder));
				sw.WriteLine("ColorFormPanelFill=" + CVM.Colors.GetColorName(m_colorForm_PanelFill));
				sw.WriteLine("ColorFormLines=" + CVM.Colors.GetColorName(m_colorForm_Lines));
				sw.WriteLine("ColorFormSplitLine=" + CVM.Colors.GetColorName(m_colorForm_SplitLine));
				sw.WriteLine("ColorFormSumBoxLines=" + CVM.Colors.GetColorName(m_colorForm_SumBoxLines));
				sw.WriteLine("ColorFormSumBoxBackground=" + CVM.Colors.GetColorName(m_colorForm_SumBoxBackground));
				sw.WriteLine("ColorFormSumBoxText=" + CVM.Colors.GetColorName(m_colorForm_SumBoxText));
				sw.WriteLine("ColorFormSumBoxArrows=" + CVM.Colors.GetColorName(m_colorForm_SumBoxArrows));

				// These are the notification form's colours.
				sw.WriteLine("ColorFormNotificationBackground=" + CVM.Colors.GetColorName(m_colorFormNotification_Background));
				sw.WriteLine("ColorFormNotificationPanelBorder=" + CVM.Colors.GetColorName(m_colorFormNotification_PanelBorder));
				sw.WriteLine("ColorFormNotificationPanelFill=" + CVM.Colors.GetColorName(m_colorFormNotification_PanelFill));
				sw.WriteLine("ColorFormNotificationLines=" + CVM.Colors.GetColorName(m_colorFormNotification_Lines));
				sw.WriteLine("ColorFormNotificationText=" + CVM.Colors.GetColorName(m_colorFormNotification_Text));

				// The production form has colours for its header, its item area and each item
				// state (not fired, fired, bumped).
				sw.WriteLine("ColorFormProdBackground=" + CVM.Colors.GetColorName(m_colorFormProd_Background));
				sw.WriteLine("ColorFormProdHeader=" + CVM.Colors.GetColorName(m_colorFormProd_Header));
				sw.WriteLine("ColorFormProdHeaderText=" + CVM.Colors.GetColorName(m_colorFormProd_HeaderText));
				sw.WriteLine("ColorFormProdItemAreaBackground=" + CVM.Colors.GetColorName(m_colorFormProd_ItemAreaBackground));
				sw.WriteLine("ColorFormProdMiscText=" + CVM.Colors.GetColorName(m_colorFormProd_MiscText));
				sw.WriteLine("ColorFormProdLines=" + CVM.Colors.GetColorName(m_colorFormProd_Lines));
				sw.WriteLine("ColorFormProdSepLines=" + CVM.Colors.GetColorName(m_colorFormProd_SepLines));
				sw.WriteLine("ColorFormProdSelected=" + CVM.Colors.GetColorName(m_colorFormProd_Selected));
				sw.WriteLine("ColorFormProdNotFired=" + CVM.Colors.GetColorName(m_colorFormProd_NotFired));
				sw.WriteLine("ColorFormProdFired=" + CVM.Colors.GetColorName(m_colorFormProd_Fired));
				sw.WriteLine("ColorFormProdBumped=" + CVM.Colors.GetColorName(m_colorFormProd_Bumped));

				// The prep and expo colours for order and item states come next, followed by the
				// eleven course line colours.
				sw.WriteLine("ColorPrepOrderWaiting=" + CVM.Colors.GetColorName(m_colorPrep_OrderWaiting));
				sw.WriteLine("ColorPrepOrderFired=" + CVM.Colors.GetColorName(m_colorPrep_OrderFired));
                sw.WriteLine("ColorExpoNotFired=" + CVM.Colors.GetColorName(m_colorExpo_NotFired));
                sw.WriteLine("ColorExpoFired=" + CVM.Colors.GetColorName(m_colorExpo_Fired));
                sw.WriteLine("ColorExpoBumped=" + CVM.Colors.GetColorName(m_colorExpo_Bumped));
                sw.WriteLine("ColorExpoOrderNotReady=" + CVM.Colors.GetColorName(m_colorExpo_OrderNotReady));
                sw.WriteLine("ColorExpoOrderFired=" + CVM.Colors.GetColorName(m_colorExpo_OrderFired));
                sw.WriteLine("ColorExpoOrderReady=" + CVM.Colors.GetColorName(m_colorExpo_OrderReady));
                sw.WriteLine("ColorQTItemAlreadyPrepped=" + CVM.Colors.GetColorName(m_colorQTItemAlreadyPrepped));
                sw.WriteLine("ColorCourseLine=" + CVM.Colors.GetColorName(m_colorCourseLine));
                sw.WriteLine("ColorCourse1Line=" + CVM.Colors.GetColorName(m_colorCourse1Line));
                sw.WriteLine("ColorCourse2Line=" + CVM.Colors.GetColorName(m_colorCourse2Line));
                sw.WriteLine("ColorCourse3Line=" + CVM.Colors.GetColorName(m_colorCourse3Line));
                sw.WriteLine("ColorCourse4Line=" + CVM.Colors.GetColorName(m_colorCourse4Line));
                sw.WriteLine("ColorCourse5Line=" + CVM.Colors.GetColorName(m_colorCourse5Line));
                sw.WriteLine("ColorCourse6Line=" + CVM.Colors.GetColorName(m_colorCourse6Line));
                sw.WriteLine("ColorCourse7Line=" + CVM.Colors.GetColorName(m_colorCourse7Line));
                sw.WriteLine("ColorCourse8Line=" + CVM.Colors.GetColorName(m_colorCourse8Line));
                sw.WriteLine("ColorCourse9Line=" + CVM.Colors.GetColorName(m_colorCourse9Line));
                sw.WriteLine("ColorCourse10Line=" + CVM.Colors.GetColorName(m_colorCourse10Line));

				// The OCS and dashboard forms each have two background colours and a text colour.
				sw.WriteLine("ColorFormOCSBackground1=" + CVM.Colors.GetColorName(m_colorFormOCS_Background1));
				sw.WriteLine("ColorFormOCSBackground2=" + CVM.Colors.GetColorName(m_colorFormOCS_Background2));
				sw.WriteLine("ColorFormOCSText=" + CVM.Colors.GetColorName(m_colorFormOCS_Text));

				sw.WriteLine("ColorDashBackground1=" + CVM.Colors.GetColorName(m_colorDash_Background1));
				sw.WriteLine("ColorDashBackground2=" + CVM.Colors.GetColorName(m_colorDash_Background2));
				sw.WriteLine("ColorDashText=" + CVM.Colors.GetColorName(m_colorDash_Text));

                // The key ColorStationClosed is shorter than the field name. Only the key appears
                // in the text.
                sw.WriteLine("ColorStationClosed=" + CVM.Colors.GetColorName(m_color_StationClosed_Text));

				// The touch panel has two gradient colours and a border colour.
				sw.WriteLine("ColorTouchPanelGradient1=" + CVM.Colors.GetColorName(m_colorTouchPanel_Gradient1));
				sw.WriteLine("ColorTouchPanelGradient2=" + CVM.Colors.GetColorName(m_colorTouchPanel_Gradient2));
				sw.WriteLine("ColorTouchPanelBorder=" + CVM.Colors.GetColorName(m_colorTouchPanel_Border));

				// Each of the ten touch buttons has four colours in a fixed order: gradient 1,
				// gradient 2, border, text. The button number is part of the key literal.
				sw.WriteLine("ColorTouchButton1Gradient1=" + CVM.Colors.GetColorName(m_colorTouchButton1_Gradient1));
				sw.WriteLine("ColorTouchButton1Gradient2=" + CVM.Colors.GetColorName(m_colorTouchButton1_Gradient2));
				sw.WriteLine("ColorTouchButton1Border=" + CVM.Colors.GetColorName(m_colorTouchButton1_Border));
				sw.WriteLine("ColorTouchButton1Text=" + CVM.Colors.GetColorName(m_colorTouchButton1_Text));

				sw.WriteLine("ColorTouchButton2Gradient1=" + CVM.Colors.GetColorName(m_colorTouchButton2_Gradient1));
				sw.WriteLine("ColorTouchButton2Gradient2=" + CVM.Colors.GetColorName(m_colorTouchButton2_Gradient2));
				sw.WriteLine("ColorTouchButton2Border=" + CVM.Colors.GetColorName(m_colorTouchButton2_Border));
				sw.WriteLine("ColorTouchButton2Text=" + CVM.Colors.GetColorName(m_colorTouchButton2_Text));

				sw.WriteLine("ColorTouchButton3Gradient1=" + CVM.Colors.GetColorName(m_colorTouchButton3_Gradient1));
				sw.WriteLine("ColorTouchButton3Gradient2=" + CVM.Colors.GetColorName(m_colorTouchButton3_Gradient2));
				sw.WriteLine("ColorTouchButton3Border=" + CVM.Colors.GetColorName(m_colorTouchButton3_Border));
				sw.WriteLine("ColorTouchButton3Text=" + CVM.Colors.GetColorName(m_colorTouchButton3_Text));

				sw.WriteLine("ColorTouchButton4Gradient1=" + CVM.Colors.GetColorName(m_colorTouchButton4_Gradient1));
				sw.WriteLine("ColorTouchButton4Gradient2=" + CVM.Colors.GetColorName(m_colorTouchButton4_Gradient2));
				sw.WriteLine("ColorTouchButton4Border=" + CVM.Colors.GetColorName(m_colorTouchButton4_Border));
				sw.WriteLine("ColorTouchButton4Text=" + CVM.Colors.GetColorName(m_colorTouchButton4_Text));

				sw.WriteLine("ColorTouchButton5Gradient1=" + CVM.Colors.GetColorName(m_colorTouchButton5_Gradient1));
				sw.WriteLine("ColorTouchButton5Gradient2=" + CVM.Colors.GetColorName(m_colorTouchButton5_Gradient2));
				sw.WriteLine("ColorTouchButton5Border=" + CVM.Colors.GetColorName(m_colorTouchButton5_Border));
				sw.WriteLine("ColorTouchButton5Text=" + CVM.Colors.GetColorName(m_colorTouchButton5_Text));

				sw.WriteLine("ColorTouchButton6Gradient1=" + CVM.Colors.GetColorName(m_colorTouchButton6_Gradient1));
				sw.WriteLine("ColorTouchButton6Gradient2=" + CVM.Colors.GetColorName(m_colorTouchButton6_Gradient2));
				sw.WriteLine("ColorTouchButton6Border=" + CVM.Colors.GetColorName(m_colorTouchButton6_Border));
				sw.WriteLine("ColorTouchButton6Text=" + CVM.Colors.GetColorName(m_colorTouchButton6_Text));

				sw.WriteLine("ColorTouchButton7Gradient1=" + CVM.Colors.GetColorName(m_colorTouchButton7_Gradient1));
				sw.WriteLine("ColorTouchButton7Gradient2=" + CVM.Colors.GetColorName(m_colorTouchButton7_Gradient2));
				sw.WriteLine("ColorTouchButton7Border=" + CVM.Colors.GetColorName(m_colorTouchButton7_Border));
				sw.WriteLine("ColorTouchButton7Text=" + CVM.Colors.GetColorName(m_colorTouchButton7_Text));

				sw.WriteLine("ColorTouchButton8Gradient1=" + CVM.Colors.GetColorName(m_colorTouchButton8_Gradient1));
				sw.WriteLine("ColorTouchButton8Gradient2=" + CVM.Colors.GetColorName(m_colorTouchButton8_Gradient2));
				sw.WriteLine("ColorTouchButton8Border=" + CVM.Colors.GetColorName(m_colorTouchButton8_Border));
				sw.WriteLine("ColorTouchButton8Text=" + CVM.Colors.GetColorName(m_colorTouchButton8_Text));

				sw.WriteLine("ColorTouchButton9Gradient1=" + CVM.Colors.GetColorName(m_colorTouchButton9_Gradient1));
				sw.WriteLine("ColorTouchButton9Gradient2=" + CVM.Colors.GetColorName(m_colorTouchButton9_Gradient2));
				sw.WriteLine("ColorTouchButton9Border=" + CVM.Colors.GetColorName(m_colorTouchButton9_Border));
				sw.WriteLine("ColorTouchButton9Text=" + CVM.Colors.GetColorName(m_colorTouchButton9_Text));

				sw.WriteLine("ColorTouchButton10Gradient1=" + CVM.Colors.GetColorName(m_colorTouchButton10_Gradient1));
				sw.WriteLine("ColorTouchButton10Gradient2=" + CVM.Colors.GetColorName(m_colorTouchButton10_Gradient2));
				sw.WriteLine("ColorTouchButton10Border=" + CVM.Colors.GetColorName(m_colorTouchButton10_Border));
				sw.WriteLine("ColorTouchButton10Text=" + CVM.Colors.GetColorName(m_colorTouchButton10_Text));

				// The staffing level colours are the last lines written before the stream is
				// closed.
				sw.WriteLine("ColorStaffingLevelText=" + CVM.Colors.GetColorName(m_colorStaffingLevel_Text));
				sw.WriteLine("ColorStaffingLevelBorder=" + CVM.Colors.GetColorName(m_colorStaffingLevel_Border));
				sw.WriteLine("ColorStaffingLevelFill=" + CVM.Colors.GetColorName(m_colorStaffingLevel_Fill));

				// Closing the writer flushes its buffered text into ms and also closes ms. Without
				// this flush, the array would be missing the final lines. It must come before
				// ToArray.
				sw.Close();
				// The stream was already closed by the writer above, so this second Close has no
				// further effect.
				ms.Close();
	
				// MemoryStream.ToArray still works after the stream is closed. It copies the
				// written bytes into a new array sized exactly to the content.
				return ms.ToArray();
			}
			catch (System.Exception excep)
            {
                // The full exception text, including its stack trace, is passed to
                // SharedSubs.LogError. The failure is recorded there and is not rethrown to the
                // caller.
                SharedSubs.LogError("Error serializing options to bytes - " + excep.ToString());
                // Null is the only failure signal, and the caller receives no partial text.
                return null;
            }
		}
	}
}
