/*
 * Exposes the display, printing, network and touch options of ClassOptions as read-write
 * properties over backing fields declared elsewhere in the partial class. Nearly every accessor is
 * a direct pass-through: the getter returns the field and the setter stores the value with no
 * checking, so whatever code loads or saves options sees exactly what was last assigned. A few
 * properties derive their value instead: the screen-saver file-name list and array split and join
 * one comma-separated string, and the two network printer ports read back as 9100 while their
 * field is zero. The printer control strings also have read-only companions that are converted
 * through SharedSubs on each read. No call order is required; each property touches only its own
 * field, except that the file-name views share one string and each control-string companion reads
 * its sibling's field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace TORNEREL {
    public partial class ClassOptions {
        #region Document level variables

        /// <summary>
        /// Stored as given with no range check; a percentage below 0 or above 100 is kept as is and
        /// left to the code that reads it.
        /// </summary>
        public int WarningPercent { get { return m_nWarningPercent; } set { m_nWarningPercent = value; } }

        /// <summary>
        /// Layout flag for the status box; the property only stores the flag, and nothing in these
        /// accessors moves anything when it changes.
        /// </summary>
        public bool StatusBoxAtTop { get { return m_bStatusBoxAtTop; } set { m_bStatusBoxAtTop = value; } }
        /// <summary>
        /// Each of the four quadrant properties holds one enumStatusBoxDataType value in its own
        /// field, so two quadrants can hold the same value; nothing here prevents duplicates.
        /// </summary>
        public enumStatusBoxDataType StatusBoxQuad1 { get { return m_StatusBoxQuad1; } set { m_StatusBoxQuad1 = value; } }
        public enumStatusBoxDataType StatusBoxQuad2 { get { return m_StatusBoxQuad2; } set { m_StatusBoxQuad2 = value; } }
        public enumStatusBoxDataType StatusBoxQuad3 { get { return m_StatusBoxQuad3; } set { m_StatusBoxQuad3 = value; } }
        public enumStatusBoxDataType StatusBoxQuad4 { get { return m_StatusBoxQuad4; } set { m_StatusBoxQuad4 = value; } }
        /// <summary>
        /// Selects among the color-by settings that follow; the selection and the arrays below are
        /// stored independently, so changing it neither clears nor resizes any array.
        /// </summary>
        public StatusBoxColorBy StatusBoxColorBy { get { return m_StatusBoxColorBy; } set { m_StatusBoxColorBy = value; } }
        /// <summary>
        /// Returns the stored array itself rather than a copy, because arrays are reference types:
        /// writing an element through this getter changes the stored option without calling the
        /// setter. Nothing here keeps its length equal to that of StatusBoxColorByText_Color.
        /// </summary>
        public String[] StatusBoxColorByText_String { get { return m_strStatusBoxColorByText_String; } set { m_strStatusBoxColorByText_String = value; } }
        /// <summary>
        /// Same shared-reference behavior as the string array above; a null value is stored as
        /// null, and later reads return null.
        /// </summary>
        public Color[] StatusBoxColorByText_Color { get { return m_colorStatusBoxColorByText_Color; } set { m_colorStatusBoxColorByText_Color = value; } }
        /// <summary>
        /// Also handed out by reference; assigning a new array replaces the whole setting, while
        /// editing elements of the returned array changes it in place.
        /// </summary>
        public Color[] StatusBoxColorByWS { get { return m_colorStatusBoxColorByWS; } set { m_colorStatusBoxColorByWS = value; } }

        /// <summary>
        /// The three Match...TextColor flags are independent booleans, each read and written on its
        /// own, with no effect on the Show... flags below.
        /// </summary>
        public bool MatchServerTextColor { get { return m_bMatchServerTextColor; } set { m_bMatchServerTextColor = value; } }
        public bool MatchRevenueTextColor { get { return m_bMatchRevenueTextColor; } set { m_bMatchRevenueTextColor = value; } }
        public bool MatchModeTextColor { get { return m_bMatchModeTextColor; } set { m_bMatchModeTextColor = value; } }
        public bool ShowServerName { get { return m_bShowServerName; } set { m_bShowServerName = value; } }
        public bool ShowRevenueName { get { return m_bShowRevenueName; } set { m_bShowRevenueName = value; } }
        public bool ShowModeName { get { return m_bShowModeName; } set { m_bShowModeName = value; } }
        public bool ShowCustomerName { get { return m_bShowCustomerName; } set { m_bShowCustomerName = value; } }
        public bool ShowPaid { get { return m_bShowPaid; } set { m_bShowPaid = value; } }
        /// <summary>
        /// Stored without bounds; a digit count of zero or a negative count is accepted and kept.
        /// </summary>
        public int DigitsOfOrderNumber { get { return m_nDigitsOfOrderNumber; } set { m_nDigitsOfOrderNumber = value; } }
        public bool ShowCompletedLine { get { return m_bShowCompletedLine; } set { m_bShowCompletedLine = value; } }
        public bool OneItemDelay { get { return m_bOneItemDelay; } set { m_bOneItemDelay = value; } }
        public bool DontShowTilComplete { get { return m_bDontShowTilComplete; } set { m_bDontShowTilComplete = value; } }
        public bool StartTimeAtFirstItem { get { return m_bStartTimeAtFirstItem; } set { m_bStartTimeAtFirstItem = value; } }
        public bool ShowCancelledOrders { get { return m_bShowCancelledOrders; } set { m_bShowCancelledOrders = value; } }
        public bool SeparateOrderForEachClient { get { return m_bSeparateOrderForEachClient; } set { m_bSeparateOrderForEachClient = value; } }
        public bool ShowAltText { get { return m_bShowAltText; } set { m_bShowAltText = value; } }
        public bool ShowClientNumber { get { return m_bShowClientNumber; } set { m_bShowClientNumber = value; } }
        public bool ShowRemark { get { return m_bShowRemark; } set { m_bShowRemark = value; } }
        public bool ShowRemarkAtBottom { get { return m_bShowRemarkAtBottom; } set { m_bShowRemarkAtBottom = value; } }
        public bool ShowModQtyOf1 { get { return m_bShowModQtyOf1; } set { m_bShowModQtyOf1 = value; } }
        /// <summary>
        /// Plain integer settings: any int, including zero or a negative number, is stored
        /// unchanged.
        /// </summary>
        public int DriveTerminal { get { return m_nDriveTerminal; } set { m_nDriveTerminal = value; } }
        public int DriveMonitor { get { return m_nDriveMonitor; } set { m_nDriveMonitor = value; } }


        /// <summary>
        /// The three connection settings for this feature are stored separately; the address string
        /// is not parsed or validated, and the port is not checked against the 0 to 65535 range
        /// here.
        /// </summary>
        public bool AccuviewEnabled { get { return m_bAccuEnabled; } set { m_bAccuEnabled = value; } }
        public String AccuviewIP { get { return m_strAccuIP; } set { m_strAccuIP = value; } }
        public int AccuviewPort { get { return m_nAccuPort; } set { m_nAccuPort = value; } }

        /// <summary>
        /// Feature switches, each an independent boolean with no coupling between them in these
        /// accessors.
        /// </summary>
        public bool EnableNotification { get { return m_bEnableNotification; } set { m_bEnableNotification = value; } }
        public bool EnableProduction { get { return m_bEnableProd; } set { m_bEnableProd = value; } }
        public bool EnableOCS { get { return m_bEnableOCS; } set { m_bEnableOCS = value; } }
        /// <summary>
        /// The OCS format and ad settings keep their values even while EnableOCS is false; nothing
        /// here clears them when the feature is switched off.
        /// </summary>
        public enumOCSFormat OCSFormat { get { return m_OCSFormat; } set { m_OCSFormat = value; } }
        public bool OCSShowAds { get { return m_bOCSShowAds; } set { m_bOCSShowAds = value; } }
        /// <summary>
        /// System.Drawing.Rectangle is a struct, so the getter returns a copy. Changing X or Width
        /// on the returned value does not touch the stored option, and C# rejects assigning to a
        /// member of the property directly. Build a new Rectangle and assign it whole.
        /// </summary>
        public Rectangle OCSTextArea { get { return m_rectOCSTextArea; } set { m_rectOCSTextArea = value; } }
        /// <summary>
        /// Same copy semantics as OCSTextArea; the two rectangles are not checked for overlap or
        /// position here.
        /// </summary>
        public Rectangle OCSAdArea { get { return m_rectOCSAdArea; } set { m_rectOCSAdArea = value; } }

        /// <summary>
        /// Button-enable flags; each maps to a single field, and any combination can be set.
        /// </summary>
        public bool Enable4ScreenButton { get { return m_bEnable4ScreenButton; } set { m_bEnable4ScreenButton = value; } }
        public bool Enable8ScreenButton { get { return m_bEnable8ScreenButton; } set { m_bEnable8ScreenButton = value; } }
        public bool EnableSplitButton { get { return m_bEnableSplitButton; } set { m_bEnableSplitButton = value; } }
        public bool EnableSummaryButton { get { return m_bEnableSummaryButton; } set { m_bEnableSummaryButton = value; } }
        public bool EnableChangeNumberOfColumns { get { return m_bEnableChangeNumberOfColumns; } set { m_bEnableChangeNumberOfColumns = value; } }

        /// <summary>
        /// Recall and preview switches are separate fields and can be set in either order.
        /// </summary>
        public bool EnableRecall { get { return m_bEnableRecall; } set { m_bEnableRecall = value; } }
        public bool EnablePreview { get { return m_bEnablePreview; } set { m_bEnablePreview = value; } }

        /// <summary>
        /// The beep flags are independent of one another; setting BeepUsingPCSpeakers changes only
        /// its own field and turns on no beep flag.
        /// </summary>
        public bool EnableBeepOnNewOrder { get { return m_bEnableBeepOnNewOrder; } set { m_bEnableBeepOnNewOrder = value; } }
        public bool EnableBeepOnComplete { get { return m_bEnableBeepOnComplete; } set { m_bEnableBeepOnComplete = value; } }
        public bool EnableBeepOnBlank { get { return m_bEnableBeepOnBlank; } set { m_bEnableBeepOnBlank = value; } }
        public bool BeepUsingPCSpeakers { get { return m_bBeepUsingPCSpeakers; } set { m_bBeepUsingPCSpeakers = value; } }

        /// <summary>
        /// Bump-behavior flags; every combination, such as ConfirmBump together with
        /// AllowBumpIncomplete, is accepted and stored as given.
        /// </summary>
        public bool AllowBumpIncomplete { get { return m_bAllowBumpIncomplete; } set { m_bAllowBumpIncomplete = value; } }
        public bool AllowUnBump { get { return m_bAllowUnBump; } set { m_bAllowUnBump = value; } }
        public bool ConfirmBump { get { return m_bConfirmBump; } set { m_bConfirmBump = value; } }
        public bool ShowBumpBox { get { return m_bShowBB; } set { m_bShowBB = value; } }
        public bool PrintOnOrderReceived { get { return m_bPrintOnOrderReceived; } set { m_bPrintOnOrderReceived = value; } }
        public bool PrintChitOnBump { get { return m_bPrintChitOnBump; } set { m_bPrintChitOnBump = value; } }
        /// <summary>
        /// ConditionalPrinting and ConditionalPrintingText are stored apart: the text may be null
        /// or empty while the flag is true, and nothing here rejects that.
        /// </summary>
        public bool ConditionalPrinting { get { return m_bConditionalPrinting; } set { m_bConditionalPrinting = value; } }
        public String ConditionalPrintingText { get { return m_strConditionalPrintingText; } set { m_strConditionalPrintingText = value; } }
        public bool PrintChitOnFire { get { return m_bPrintChitOnFire; } set { m_bPrintChitOnFire = value; } }
        public bool ShowTimeStatsOnChits { get { return m_bShowTimeStatsOnChits; } set { m_bShowTimeStatsOnChits = value; } }

        /// <summary>
        /// Per-item and per-client chit flags are separate booleans, so both can be true at once.
        /// </summary>
        public bool PrintChitForEachItem { get { return m_bPrintChitForEachItem; } set { m_bPrintChitForEachItem = value; } }
        public bool PrintChitForEachClient { get { return m_bPrintChitForEachClient; } set { m_bPrintChitForEachClient = value; } }

        /// <summary>
        /// Integer forward targets stored as given; zero and negative values are kept, and these
        /// accessors give them no special meaning.
        /// </summary>
        public int ForwardOnBump { get { return m_nForwardOnBump; } set { m_nForwardOnBump = value; } }
        public int ForwardOnFire { get { return m_nForwardOnFire; } set { m_nForwardOnFire = value; } }
        public bool ForwardElapsedTime { get { return m_bForwardElapsedTime; } set { m_bForwardElapsedTime = value; } }

        /// <summary>
        /// Each Global... group pairs a send flag, a receive flag and a list string. The list is
        /// kept as one raw string and is never split or checked here, unlike the screen-saver file
        /// names below.
        /// </summary>
        public bool SendGlobalBump { get { return m_bSendGlobalBump; } set { m_bSendGlobalBump = value; } }
        public bool ReceiveGlobalBump { get { return m_bReceiveGlobalBump; } set { m_bReceiveGlobalBump = value; } }
        public String GlobalBumpList { get { return m_strGlobalBumpList; } set { m_strGlobalBumpList = value; } }
        public bool SendGlobalPark { get { return m_bSendGlobalPark; } set { m_bSendGlobalPark = value; } }
        public bool ReceiveGlobalPark { get { return m_bReceiveGlobalPark; } set { m_bReceiveGlobalPark = value; } }
        public String GlobalParkList { get { return m_strGlobalParkList; } set { m_strGlobalParkList = value; } }
        public bool SendGlobalScreenMode { get { return m_bSendGlobalScreenMode; } set { m_bSendGlobalScreenMode = value; } }
        public bool ReceiveGlobalScreenMode { get { return m_bReceiveGlobalScreenMode; } set { m_bReceiveGlobalScreenMode = value; } }
        public String GlobalScreenModeList { get { return m_strGlobalScreenModeList; } set { m_strGlobalScreenModeList = value; } }

        /// <summary>
        /// BB settings are stored separately from ShowBumpBox above; changing the type, overlay or
        /// invert flag does not turn the box on.
        /// </summary>
        public BB_Type BBType { get { return m_BBType; } set { m_BBType = value; } }
        public BB_Overlay BBOverlay { get { return m_BBOverlay; } set { m_BBOverlay = value; } }
        public bool BBInvert { get { return m_bBBInvert; } set { m_bBBInvert = value; } }

        /// <summary>
        /// Caption strings are stored exactly as assigned, null included; no default text is
        /// supplied when one is empty.
        /// </summary>
        public string Caption_Recipe_UtilNotRunning1 { get { return m_Caption_Recipe_UtilNotRunning1; } set { m_Caption_Recipe_UtilNotRunning1 = value; } }
        public string Caption_Recipe_UtilNotRunning2 { get { return m_Caption_Recipe_UtilNotRunning2; } set { m_Caption_Recipe_UtilNotRunning2 = value; } }
        public string Caption_Recipe_RetrieveRecipe { get { return m_Caption_Recipe_RetrieveRecipe; } set { m_Caption_Recipe_RetrieveRecipe = value; } }
        public string Caption_RestoreToExit { get { return m_Caption_RestoreToExit; } set { m_Caption_RestoreToExit = value; } }
        public string Caption_Recipe_SelectOrder { get { return m_Caption_Recipe_SelectOrder; } set { m_Caption_Recipe_SelectOrder = value; } }
        public string Caption_Recipe_SelectItem1 { get { return m_Caption_Recipe_SelectItem1; } set { m_Caption_Recipe_SelectItem1 = value; } }
        public string Caption_Recipe_SelectItem2 { get { return m_Caption_Recipe_SelectItem2; } set { m_Caption_Recipe_SelectItem2 = value; } }
        public string Caption_Recipe_SelectItem3 { get { return m_Caption_Recipe_SelectItem3; } set { m_Caption_Recipe_SelectItem3 = value; } }
        public string Caption_Recipe_SelectItem4 { get { return m_Caption_Recipe_SelectItem4; } set { m_Caption_Recipe_SelectItem4 = value; } }
        /// <summary>
        /// Upper and Lower captions are separate fields, so each two-line label is two independent
        /// strings that can be set one at a time.
        /// </summary>
        public string Caption_Recipe_Close_Upper { get { return m_Caption_Recipe_Close_Upper; } set { m_Caption_Recipe_Close_Upper = value; } }
        public string Caption_Recipe_Close_Lower { get { return m_Caption_Recipe_Close_Lower; } set { m_Caption_Recipe_Close_Lower = value; } }
        public string Caption_Recipe_Select_Upper { get { return m_Caption_Recipe_Select_Upper; } set { m_Caption_Recipe_Select_Upper = value; } }
        public string Caption_Recipe_Select_Lower { get { return m_Caption_Recipe_Select_Lower; } set { m_Caption_Recipe_Select_Lower = value; } }
        public string Caption_Recipe_Preview_Upper { get { return m_Caption_Recipe_Preview_Upper; } set { m_Caption_Recipe_Preview_Upper = value; } }
        public string Caption_Recipe_Preview_Lower { get { return m_Caption_Recipe_Preview_Lower; } set { m_Caption_Recipe_Preview_Lower = value; } }
        public string Caption_Recipe_Recall_Upper { get { return m_Caption_Recipe_Recall_Upper; } set { m_Caption_Recipe_Recall_Upper = value; } }
        public string Caption_Recipe_Recall_Lower { get { return m_Caption_Recipe_Recall_Lower; } set { m_Caption_Recipe_Recall_Lower = value; } }

        public bool ScreenSaverEnable { get { return m_bScreenSaverEnable; } set { m_bScreenSaverEnable = value; } }
        /// <summary>
        /// Both timeouts are plain integers with no unit enforced here; zero and negative values
        /// are stored without check.
        /// </summary>
        public int ScreenSaverTimeout { get { return m_nScreenSaverTimeout; } set { m_nScreenSaverTimeout = value; } }
        public bool ScreenSaverUseImages { get { return m_bScreenSaverUseImages; } set { m_bScreenSaverUseImages = value; } }
        public int ScreenSaverRotationTimeout { get { return m_nScreenSaverRotate; } set { m_nScreenSaverRotate = value; } }
        /// <summary>
        /// Raw comma-separated form of the screen-saver file names. The list and array properties
        /// below read and write this same string, so a write through any of the three is seen by
        /// the other two.
        /// </summary>
        public string ScreenSaverFileNames { get { return m_strScreenSaverFileNames; } set { m_strScreenSaverFileNames = value; } }
        /// <summary>
        /// Builds a new List from Split(',') on every read, so adding to or removing from the
        /// returned list changes nothing until the list is assigned back. Example: "a.jpg,b.jpg"
        /// reads as two entries; an empty string reads as one empty entry, and a null string throws
        /// NullReferenceException. The setter joins with commas, so a name that contains a comma
        /// comes back as two entries.
        /// </summary>
        public List<string> ScreenSaverFileNameList { get { return new List<string>(m_strScreenSaverFileNames.Split(',')); } set { m_strScreenSaverFileNames = String.Join(",", value.ToArray()); } }
        /// <summary>
        /// Array view of the same string: Split(',') gives a fresh array on each read, and the
        /// setter uses String.Join, which throws ArgumentNullException for a null array. Empty
        /// elements survive the round trip, so "a,,b" reads as three entries, one of them an empty
        /// name.
        /// </summary>
        public string[] ScreenSaverFileNameArray { get { return m_strScreenSaverFileNames.Split(','); } set { m_strScreenSaverFileNames = String.Join(",", value); } }

        /// <summary>
        /// The item-timing flag and the forwarding flag next to it are independent booleans.
        /// </summary>
        public bool UseItemTiming { get { return m_bUseItemTiming; } set { m_bUseItemTiming = value; } }
        public bool SendOrderBumpedToCVMUtility { get { return m_bSendOrderBumpedToCVMUtility; } set { m_bSendOrderBumpedToCVMUtility = value; } }

        /// <summary>
        /// Split and summary settings; SplitByText is kept as a separate raw string and is not
        /// checked against the chosen SplitBy.
        /// </summary>
        public IndexSearchParameter SplitBy { get { return m_SplitBy; } set { m_SplitBy = value; } }
        public ordSplitPosition SplitDefaultPosition { get { return m_SplitDefaultPosition; } set { m_SplitDefaultPosition = value; } }
        public String SplitByText { get { return m_strSplitByText; } set { m_strSplitByText = value; } }
        public SummaryFunction SummaryBy { get { return m_SummaryBy; } set { m_SummaryBy = value; } }
        /// <summary>
        /// Production settings keep their stored values even while EnableProduction is off.
        /// </summary>
        public enumProdFunction Prod_Function { get { return m_Prod_Function; } set { m_Prod_Function = value; } }
        public bool Prod_EnableFire { get { return m_bProd_EnableFire; } set { m_bProd_EnableFire = value; } }

        public bool EnableDualCookLine { get { return m_bEnableDualCookLine; } set { m_bEnableDualCookLine = value; } }

        public bool Prod_SortByTime { get { return m_bProd_SortByTime; } set { m_bProd_SortByTime = value; } }

        /// <summary>
        /// Course-number display and printing are separate flags, so one can be on while the other
        /// is off.
        /// </summary>
        public bool Timing_ShowCourseNumber { get { return m_bTiming_ShowCourseNumber; } set { m_bTiming_ShowCourseNumber = value; } }
        public bool Timing_PrintCourseNumber { get { return m_bTiming_PrintCourseNumber; } set { m_bTiming_PrintCourseNumber = value; } }

        public bool Timing_ShowReadyOrdersFirst { get { return m_bTiming_ShowReadyOrdersFirst; } set { m_bTiming_ShowReadyOrdersFirst = value; } }
        public bool Timing_Expo_ShowReadyItemsInMDColor { get { return m_bTiming_Expo_ShowReadyItemsInMDColor; } set { m_bTiming_Expo_ShowReadyItemsInMDColor = value; } }

        public bool MgrExpo_RestartTimeWhenOrderIsReady { get { return m_bMgrExpo_RestartTimeWhenOrderIsReady; } set { m_bMgrExpo_RestartTimeWhenOrderIsReady = value; } }

        /// <summary>
        /// Touch settings: Touch_Enable does not gate the other touch properties here, which can be
        /// set and read regardless of it.
        /// </summary>
        public bool Touch_Enable { get { return m_bTouch_Enable; } set { m_bTouch_Enable = value; } }
        public bool EnableItemFire { get { return m_bEnableItemFire; } set { m_bEnableItemFire = value; } }
        public bool EnableItemBump { get { return m_bEnableItemBump; } set { m_bEnableItemBump = value; } }
        /// <summary>
        /// Panel height and font size are unbounded integers; zero or negative values are stored
        /// and left to whatever reads them.
        /// </summary>
        public int Touch_PanelHeight { get { return m_nTouch_PanelHeight; } set { m_nTouch_PanelHeight = value; } }
        public int Touch_FontSize { get { return m_nTouch_FontSize; } set { m_nTouch_FontSize = value; } }
        /// <summary>
        /// Ten numbered slots, each with its own field; the same enumTouchFunction value may be
        /// placed in several slots.
        /// </summary>
        public enumTouchFunction Touch_Function_1 { get { return m_Touch_Function_1; } set { m_Touch_Function_1 = value; } }
        public enumTouchFunction Touch_Function_2 { get { return m_Touch_Function_2; } set { m_Touch_Function_2 = value; } }
        public enumTouchFunction Touch_Function_3 { get { return m_Touch_Function_3; } set { m_Touch_Function_3 = value; } }
        public enumTouchFunction Touch_Function_4 { get { return m_Touch_Function_4; } set { m_Touch_Function_4 = value; } }
        public enumTouchFunction Touch_Function_5 { get { return m_Touch_Function_5; } set { m_Touch_Function_5 = value; } }
        public enumTouchFunction Touch_Function_6 { get { return m_Touch_Function_6; } set { m_Touch_Function_6 = value; } }
        public enumTouchFunction Touch_Function_7 { get { return m_Touch_Function_7; } set { m_Touch_Function_7 = value; } }
        public enumTouchFunction Touch_Function_8 { get { return m_Touch_Function_8; } set { m_Touch_Function_8 = value; } }
        public enumTouchFunction Touch_Function_9 { get { return m_Touch_Function_9; } set { m_Touch_Function_9 = value; } }
        public enumTouchFunction Touch_Function_10 { get { return m_Touch_Function_10; } set { m_Touch_Function_10 = value; } }

        /// <summary>
        /// Primary printer interface; the backup interface and the address fields below are
        /// separate and take nothing from it.
        /// </summary>
        public printerInterfaces PrinterInterface { get { return m_strPrinterInterface; } set { m_strPrinterInterface = value; } }

        public String NetworkPrinter_IP { get { return m_strNetworkPrinter_IP; } set { m_strNetworkPrinter_IP = value; } }
        /// <summary>
        /// A stored port of zero, which is the default for an int field never assigned, reads back
        /// as 9100; any other value, negative included, is returned unchanged. The setter stores
        /// the raw value, so assigning 0 and then reading gives 9100, not 0.
        /// </summary>
        public int NetworkPrinter_Port { get { if (m_nNetworkPrinter_Port == 0) { return 9100; } else return m_nNetworkPrinter_Port; } set { m_nNetworkPrinter_Port = value; } }

        public printerInterfaces BackupPrinterInterface { get { return m_strBackupPrinterInterface; } set { m_strBackupPrinterInterface = value; } }
        /// <summary>
        /// The backup address is a separate string; it is not compared with the primary address or
        /// validated.
        /// </summary>
        public String NetworkPrinter_BackupIP { get { return m_strNetworkPrinter_BackupIP; } set { m_strNetworkPrinter_BackupIP = value; } }
        /// <summary>
        /// Same zero-to-9100 substitution as the primary port, applied to its own field: with the
        /// primary set to 9200 and the backup left at 0, reads give 9200 and 9100.
        /// </summary>
        public int NetworkPrinter_BackupPort { get { if (m_nNetworkPrinter_BackupPort == 0) { return 9100; } else return m_nNetworkPrinter_BackupPort; } set { m_nNetworkPrinter_BackupPort = value; } }



        /// <summary>
        /// Printer type is stored on its own; setting it does not change the control strings that
        /// follow.
        /// </summary>
        public printerTypes NetworkPrinter_Type { get { return m_strNetworkPrinter_Type; } set { m_strNetworkPrinter_Type = value; } }

        /// <summary>
        /// Status strings are stored in the form assigned; unlike the control strings below, they
        /// have no converted companion property.
        /// </summary>
        public String NetworkPrinter_StatusInquiry { get { return m_strNetworkPrinter_StatusInquiry; } set { m_strNetworkPrinter_StatusInquiry = value; } }
        public String NetworkPrinter_StatusReady { get { return m_strNetworkPrinter_StatusReady; } set { m_strNetworkPrinter_StatusReady = value; } }
        /// <summary>
        /// Each control string is stored in its readable hex form, and its _GetCharString companion
        /// converts it on every read.
        /// </summary>
        public String NetworkPrinter_SingleWide { get { return m_strNetworkPrinter_SingleWide; } set { m_strNetworkPrinter_SingleWide = value; } }
        /// <summary>
        /// Read-only: calls SharedSubs.ReadableHexString_To_NonPrintableString on the stored
        /// SingleWide string each time it is read, so the result always follows the latest value
        /// set above, and there is nothing to set here.
        /// </summary>
        public String NetworkPrinter_SingleWide_GetCharString { get { return SharedSubs.ReadableHexString_To_NonPrintableString(m_strNetworkPrinter_SingleWide); } }
        /// <summary>
        /// Same pattern: DoubleWide keeps the readable form, and its companion returns the
        /// converted one.
        /// </summary>
        public String NetworkPrinter_DoubleWide { get { return m_strNetworkPrinter_DoubleWide; } set { m_strNetworkPrinter_DoubleWide = value; } }
        public String NetworkPrinter_DoubleWide_GetCharString { get { return SharedSubs.ReadableHexString_To_NonPrintableString(m_strNetworkPrinter_DoubleWide); } }
        /// <summary>
        /// Red-on and red-off are separate strings; nothing here checks that both are set together.
        /// </summary>
        public String NetworkPrinter_RedOn { get { return m_strNetworkPrinter_RedOn; } set { m_strNetworkPrinter_RedOn = value; } }
        public String NetworkPrinter_RedOn_GetCharString { get { return SharedSubs.ReadableHexString_To_NonPrintableString(m_strNetworkPrinter_RedOn); } }
        public String NetworkPrinter_RedOff { get { return m_strNetworkPrinter_RedOff; } set { m_strNetworkPrinter_RedOff = value; } }
        public String NetworkPrinter_RedOff_GetCharString { get { return SharedSubs.ReadableHexString_To_NonPrintableString(m_strNetworkPrinter_RedOff); } }
        /// <summary>
        /// Cut follows the same split between the stored form and the converted read.
        /// </summary>
        public String NetworkPrinter_Cut { get { return m_strNetworkPrinter_Cut; } set { m_strNetworkPrinter_Cut = value; } }
        public String NetworkPrinter_Cut_GetCharString { get { return SharedSubs.ReadableHexString_To_NonPrintableString(m_strNetworkPrinter_Cut); } }

        /// <summary>
        /// The print flags are independent of the matching Show... display flags above; turning one
        /// on does not affect the other.
        /// </summary>
        public bool PrintOrderStatus { get { return m_bPrintOrderStatus; } set { m_bPrintOrderStatus = value; } }
        public bool PrintServerName { get { return m_bPrintServerName; } set { m_bPrintServerName = value; } }
        public bool PrintRevenueName { get { return m_bPrintRevenueName; } set { m_bPrintRevenueName = value; } }
        public bool PrintModeName { get { return m_bPrintModeName; } set { m_bPrintModeName = value; } }
        public bool PrintCustomerName { get { return m_bPrintCustomerName; } set { m_bPrintCustomerName = value; } }
        public bool PrintDeliveryInfo { get { return m_bPrintDeliveryInfo; } set { m_bPrintDeliveryInfo = value; } }
        public bool PrintPaid { get { return m_bPrintPaid; } set { m_bPrintPaid = value; } }
        public bool PrintAmount { get { return m_bPrintAmount; } set { m_bPrintAmount = value; } }
        public bool PrintAltText { get { return m_bPrintAltText; } set { m_bPrintAltText = value; } }
        public bool PrintClientSeatNumber { get { return m_bPrintClientSeatNumber; } set { m_bPrintClientSeatNumber = value; } }
        public bool PrintRemark { get { return m_bPrintRemark; } set { m_bPrintRemark = value; } }
        public bool PrintRemarkAtBottom { get { return m_bPrintRemarkAtBottom; } set { m_bPrintRemarkAtBottom = value; } }

        /// <summary>
        /// Color is a struct, so each getter returns a copy and the setter replaces the whole
        /// value; a field never assigned reads as Color.Empty, since no fallback color is supplied
        /// here.
        /// </summary>
        public Color Color_MonitorName { get { return m_colorMonitorName; } set { m_colorMonitorName = value; } }
        public Color Color_TimeOfDay { get { return m_colorTimeOfDay; } set { m_colorTimeOfDay = value; } }
        public Color Color_AvgOrderTime { get { return m_colorAvgOrderTime; } set { m_colorAvgOrderTime = value; } }
        public Color Color_OrdersWaiting { get { return m_colorOrdersWaiting; } set { m_colorOrdersWaiting = value; } }
        public Color Color_BumpNumbers { get { return m_colorBumpNumbers; } set { m_colorBumpNumbers = value; } }
        /// <summary>
        /// Text, border and fill colors are separate fields for each header box; changing the fill
        /// does not adjust the text or border color.
        /// </summary>
        public Color Color_ServerNameText { get { return m_colorServerNameText; } set { m_colorServerNameText = value; } }
        public Color Color_ServerNameBorder { get { return m_colorServerNameBorder; } set { m_colorServerNameBorder = value; } }
        public Color Color_ServerNameFill { get { return m_colorServerNameFill; } set { m_colorServerNameFill = value; } }
        public Color Color_RevenueNameText { get { return m_colorRevenueNameText; } set { m_colorRevenueNameText = value; } }
        public Color Color_RevenueNameBorder { get { return m_colorRevenueNameBorder; } set { m_colorRevenueNameBorder = value; } }
        public Color Color_RevenueNameFill { get { return m_colorRevenueNameFill; } set { m_colorRevenueNameFill = value; } }
        public Color Color_ModeNameText { get { return m_colorModeNameText; } set { m_colorModeNameText = value; } }
        public Color Color_ModeNameBorder { get { return m_colorModeNameBorder; } set { m_colorModeNameBorder = value; } }
        public Color Color_ModeNameFill { get { return m_colorModeNameFill; } set { m_colorModeNameFill = value; } }
        public Color Color_CustomerNameText { get { return m_colorCustomerNameText; } set { m_colorCustomerNameText = value; } }
        public Color Color_CustomerNameBorder { get { return m_colorCustomerNameBorder; } set { m_colorCustomerNameBorder = value; } }
        public Color Color_CustomerNameFill { get { return m_colorCustomerNameFill; } set { m_colorCustomerNameFill = value; } }
        public Color Color_RemarkText { get { return m_colorRemarkText; } set { m_colorRemarkText = value; } }
        public Color Color_RemarkBorder { get { return m_colorRemarkBorder; } set { m_colorRemarkBorder = value; } }
        public Color Color_RemarkFill { get { return m_colorRemarkFill; } set { m_colorRemarkFill = value; } }
        /// <summary>
        /// Highlight border and fill colors are stored separately from the per-field colors above.
        /// </summary>
        public Color Color_OrderHighlightBorder { get { return m_colorOrderHighlightBorder; } set { m_colorOrderHighlightBorder = value; } }
        public Color Color_OrderHighlightFill { get { return m_colorOrderHighlightFill; } set { m_colorOrderHighlightFill = value; } }
        /// <summary>
        /// The voided colors, like the rest, are plain stored values with no fallback to other
        /// colors.
        /// </summary>
        public Color Color_VoidedText { get { return m_colorVoidedText; } set { m_colorVoidedText = value; } }
        public Color Color_VoidedBorder { get { return m_colorVoidedBorder; } set { m_colorVoidedBorder = value; } }
        #endregion Document level variables
    }
}
