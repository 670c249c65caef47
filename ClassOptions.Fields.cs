/*
 * Holds the private state of ClassOptions as over a thousand instance fields, with no methods,
 * initializers or logic. Because the class is partial, all its parts read and write these fields
 * directly, and private limits access to ClassOptions itself. The fields run in groups by type and
 * prefix: settings typed as bool, int, string, enum, DateTime, Rectangle and FontStyle come first,
 * then Color values, then caption strings under the m_Caption_ prefix. With no initializers, each
 * field holds its type's default until some member of the class assigns it, so nothing depends on
 * the order of these declarations.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORNEREL
{
	public partial class ClassOptions
	{
		/// <summary>
		/// An int with no initializer, so it reads 0 until assigned. The declaration sets no range,
		/// so any limit on valid values has to be applied where the field is assigned or used.
		/// </summary>
		private int m_nTELBEVEX_ComPort;
		/// <summary>
		/// An enum field with no initializer starts as the enum value 0, whichever member that is.
		/// A different starting choice has to be assigned explicitly. The same holds for every
		/// enum-typed field in this class.
		/// </summary>
		private enumOrderIDToDisplay m_OrderIDToDisplay;
		/// <summary>
		/// Kept as a string rather than a number, so text such as leading zeros survives unchanged.
		/// It starts as null, not as an empty string, so code reading it must handle null before
		/// calling string members on it.
		/// </summary>
		private string m_strStoreNumber;
		private string m_strStoreType;
		/// <summary>
		/// This address, like m_strNetworkIP, m_strSubnetMask, m_strAccuIP and the printer IP
		/// fields below, is a plain string. Nothing here parses or validates it, so whatever text
		/// is assigned is stored exactly as given.
		/// </summary>
		private string m_strIPofServerWithoutCVMUtility;
		/// <summary>
		/// An int whose default is 0. The type alone does not give a meaning to 0 or to negative
		/// values, so check the code that reads it before relying on either.
		/// </summary>
		private int m_nStaffingLevel;
		/// <summary>
		/// Boolean is the System alias of bool. Every Boolean field in this class starts false, so
		/// an option that should start switched on needs an explicit assignment somewhere in
		/// ClassOptions.
		/// </summary>
		private Boolean m_bLowVolume;
		private Boolean m_bShowBuildItems;
		/// <summary>
		/// Typed as drawStyle. Like the other enum fields, it starts at the enum's 0 value.
		/// </summary>
		private drawStyle m_DrawStyle;
		private string m_strNetworkIP;
		private string m_strNetworkGroupID;
		private string m_strDeviceID;
		private string m_strSubnetMask;
		private string m_strFunctionsAs;
		/// <summary>
		/// Declared as an int, not a char or string, even though the name says letter. Go by the
		/// int type when assigning or reading it.
		/// </summary>
		private int m_nSpanLetter;
		private string m_strVersion;
		/// <summary>
		/// Both path fields are strings that start null. Any path joining or file access done with
		/// them must first deal with the null case.
		/// </summary>
		private string m_strAppPath;
		private string m_strCEThumbDrivePath;
		/// <summary>
		/// DateTime is a value type, so this field can never be null. With no initializer it holds
		/// DateTime.MinValue, and a test for "not yet set" must compare against that value.
		/// </summary>
		private DateTime m_dtResetTime;
		/// <summary>
		/// These two Boolean fields sit next to m_dtResetTime and share its name. They are
		/// independent flags: setting one does not change the other or the time.
		/// </summary>
		private Boolean m_bRebootAtResetTime;
		private Boolean m_bRemoveOrdersAtResetTime;
		/// <summary>
		/// Three separate Retain flags, all false by default. Each is read and written on its own,
		/// with nothing here linking them.
		/// </summary>
		private Boolean m_bRetainOrders;
		private Boolean m_bRetainRedirection;
		private Boolean m_bRetainStats;
		/// <summary>
		/// Two independent Boolean flags that share the X1 prefix. Both start false.
		/// </summary>
		private Boolean m_bX1UseCrunch;
		private Boolean m_bX1WithSummary;
		private Boolean m_bEnableWebOrders;
		/// <summary>
		/// An int that starts at 0. It sits apart from m_bEnableWebOrders, so the number keeps
		/// whatever value it was given even while that flag is false.
		/// </summary>
		private int m_nWebOrdersWSNumber;
		/// <summary>
		/// The interval is stored as text, so any numeric use needs parsing. For example,
		/// int.Parse("15") gives 15, int.Parse("") throws FormatException, and int.TryParse returns
		/// false instead of throwing.
		/// </summary>
		private string m_strReportInterval;
		private Boolean m_bSuspendLoadBalancing;
		/// <summary>
		/// A string kept next to the Boolean m_bSuspendLoadBalancing. The two are separate fields,
		/// and nothing here makes one depend on the other.
		/// </summary>
		private string m_strLoadBalance;
		private LanguageType m_Language;
		/// <summary>
		/// A font family name held as a string that starts null. It is independent of the style and
		/// size fields that follow.
		/// </summary>
		private string m_strFontName;
		/// <summary>
		/// FontStyle is a flags enum, so several styles can be combined. For example,
		/// FontStyle.Bold | FontStyle.Italic gives the value 1 | 2 = 3. The default 0 is
		/// FontStyle.Regular.
		/// </summary>
		private FontStyle m_fstyleFontStyle;
		/// <summary>
		/// Two separate int sizes, both 0 by default. The System.Drawing Font constructor requires
		/// a positive size and throws ArgumentException for 0, so a size must be assigned before it
		/// is used to build a font.
		/// </summary>
		private int m_nFontSizeForItems;
		private int m_nFontSizeForStatusBox;
		/// <summary>
		/// A string name paired with the m_bShowMonitorName flag and the m_colorMonitorName color
		/// further down. These are three independent fields.
		/// </summary>
		private string m_strMonitorName;
		private Boolean m_bShowMonitorName;
		private Boolean m_bShowTimeOfDay;
		private Boolean m_bShowAverageOrderTime;
		/// <summary>
		/// An int that starts at 0. If it ever serves as a divisor, 0 throws DivideByZeroException
		/// in integer division, so the zero case needs handling.
		/// </summary>
		private int m_nAverageOrderCapacity;
		/// <summary>
		/// Typed as ScreenMode, so its starting value is that enum's 0 member.
		/// </summary>
		private ScreenMode m_DefaultScreenMode;
		/// <summary>
		/// These two enum-typed fields (PreviewRecallFunc and ParkFunc) are chosen separately from
		/// the Boolean enable flags for preview and recall further down.
		/// </summary>
		private PreviewRecallFunc m_PreviewRecallFunction;
		private ParkFunc m_ParkFunction;
		private Boolean m_bShowBumpNumbers;
		private Boolean m_bBumpByNumber;
		/// <summary>
		/// The two fields of types BB_Type and BB_Overlay, plus the Boolean m_bBBInvert, are
		/// independent values under the BB prefix.
		/// </summary>
		private BB_Type m_BBType;
		private BB_Overlay m_BBOverlay;
		private Boolean m_bBBInvert;
		/// <summary>
		/// Two separate fields share the AddToExisting name: this Boolean and the EnumAddToExisting
		/// below. Nothing in their declarations keeps them in step, so changing one does not update
		/// the other.
		/// </summary>
		private Boolean m_bAddToExisting;
		private EnumAddToExisting m_AddToExisting;
		/// <summary>
		/// Typed as PrioritizeFunction; m_ConsolidateBy on the next line is typed as
		/// ConsolidateFunction. Both start at their enum's 0 value.
		/// </summary>
		private PrioritizeFunction m_PrioritizeBy;
		private ConsolidateFunction m_ConsolidateBy;
		/// <summary>
		/// Warning and target times are plain ints whose unit the type does not fix. Both start at
		/// 0, so 0 is the value a check for "unset" would see.
		/// </summary>
		private int m_nWarningTime;
		private int m_nTargetTime;
		/// <summary>
		/// A Boolean kept separate from the time values above it. Flipping it does not change those
		/// numbers.
		/// </summary>
		private Boolean m_bCountdown;
		/// <summary>
		/// Declared as a plain int rather than an enum, so any int value is accepted. The type does
		/// not say which numbers stand for which method.
		/// </summary>
		private int m_nOrderTimingMethod;
		/// <summary>
		/// Percentages held as ints cannot hold fractions such as 0.8, so they are whole numbers
		/// such as 80. In int arithmetic, order matters: 45 * 80 / 100 is 36, but 45 / 100 * 80 is
		/// 0.
		/// </summary>
		private int m_nWarningPercent;
		private int m_nTargetPercent;
		private Boolean m_bStatusBoxAtTop;
		/// <summary>
		/// The first three status box quadrants each hold their own enumStatusBoxDataType. The same
		/// data type may be chosen for more than one quadrant. The fourth holds the time shown, an
		/// enumStatusBoxTimeType.
		/// </summary>
		private enumStatusBoxDataType m_StatusBoxQuad1;
		/// <summary>
		/// Quadrants 2 and 3 share Quadrant 1's enum type, but Quadrant 4 uses a different enum. A
		/// value cannot be moved between the two kinds without an explicit cast.
		/// </summary>
		private enumStatusBoxDataType m_StatusBoxQuad2;
		private enumStatusBoxDataType m_StatusBoxQuad3;
		private enumStatusBoxTimeType m_StatusBoxQuad4;
		/// <summary>
		/// The StatusBoxColorBy choice is stored apart from the arrays below. Changing it leaves
		/// their contents untouched.
		/// </summary>
		private StatusBoxColorBy m_StatusBoxColorBy;
		/// <summary>
		/// A string array that starts null, not empty. Its length is set by whatever code allocates
		/// it, and each element starts null after allocation.
		/// </summary>
		private string[] m_strStatusBoxColorByText_String;
		/// <summary>
		/// A Color array, separate from the string array above. Nothing ties their lengths
		/// together, so pairing them by index needs a length check on both. For example, reading
		/// index 3 needs at least 4 elements in each, or IndexOutOfRangeException is thrown.
		/// </summary>
		private Color[] m_colorStatusBoxColorByText_Color;
		/// <summary>
		/// Another Color array that starts null. After allocation, each element starts as
		/// Color.Empty until set.
		/// </summary>
		private Color[] m_colorStatusBoxColorByWS;
		private Boolean m_bMatchServerTextColor;
		private Boolean m_bMatchRevenueTextColor;
		private Boolean m_bMatchModeTextColor;
		/// <summary>
		/// A single Boolean kept next to the three Match flags. It starts false like the rest.
		/// </summary>
		private Boolean m_bUseADAColorblindText;
		private Boolean m_bShowServerName;
		private Boolean m_bShowRevenueName;
		private Boolean m_bShowModeName;
		private Boolean m_bShowCustomerName;
		private Boolean m_bShowPaid;
		/// <summary>
		/// An int count that starts at 0. If it is passed to a string method such as PadLeft or
		/// Substring, a negative value throws ArgumentOutOfRangeException.
		/// </summary>
		private int m_nDigitsOfOrderNumber;
		private Boolean m_bShowCompletedLine;
		private Boolean m_bOneItemDelay;
		private Boolean m_bDontShowTilComplete;
		/// <summary>
		/// These Boolean display and timing flags are each independent. None of them is derived
		/// from another in this class.
		/// </summary>
		private Boolean m_bStartTimeAtFirstItem;
		private Boolean m_bShowCancelledOrders;
		private Boolean m_bSeparateOrderForEachClient;
		private Boolean m_bShowAltText;
		private Boolean m_bShowClientNumber;
		private Boolean m_bShowRemark;
		private Boolean m_bShowRemarkAtBottom;
		/// <summary>
		/// The last of the Show flags for order display. The print flags further down use matching
		/// names but are separate fields, so showing an item and printing it are set apart.
		/// </summary>
		private Boolean m_bShowModQtyOf1;
		/// <summary>
		/// Two ints that start at 0 and have no range set here.
		/// </summary>
		private int m_nDriveTerminal;
		private int m_nDriveMonitor;
		/// <summary>
		/// An enable flag, an address string and a port int for the same Accu prefix. A valid TCP
		/// or UDP port lies from 0 to 65535, a range the int type does not enforce.
		/// </summary>
		private Boolean m_bAccuEnabled;
		private string m_strAccuIP;
		private int m_nAccuPort;
		private Boolean m_bEnableNotification;
		private Boolean m_bEnableProd;
		private Boolean m_bEnableOCS;
		/// <summary>
		/// Typed as enumOCSFormat, which starts at its 0 member.
		/// </summary>
		private enumOCSFormat m_OCSFormat;
		private Boolean m_bOCSShowAds;
		/// <summary>
		/// Rectangle is a struct, so reading this field gives a copy. Setting X on that copy leaves
		/// the stored field unchanged; assign the whole rectangle back instead. Both rectangles
		/// start as Rectangle.Empty, with X, Y, Width and Height all 0 and IsEmpty true.
		/// </summary>
		private Rectangle m_rectOCSTextArea;
		private Rectangle m_rectOCSAdArea;
		/// <summary>
		/// Seven separate Boolean flags for buttons and features, each false until assigned.
		/// </summary>
		private Boolean m_bEnable4ScreenButton;
		private Boolean m_bEnable8ScreenButton;
		private Boolean m_bEnableSplitButton;
		private Boolean m_bEnableSummaryButton;
		private Boolean m_bEnableChangeNumberOfColumns;
		private Boolean m_bEnableRecall;
		private Boolean m_bEnablePreview;
		/// <summary>
		/// Four independent beep-related flags. m_bBeepUsingPCSpeakers is stored apart from the
		/// three event flags.
		/// </summary>
		private Boolean m_bEnableBeepOnNewOrder;
		private Boolean m_bEnableBeepOnComplete;
		private Boolean m_bEnableBeepOnBlank;
		private Boolean m_bBeepUsingPCSpeakers;
		/// <summary>
		/// Bump-related flags stored independently, so enabling unbump, for example, does not
		/// affect confirmation.
		/// </summary>
		private Boolean m_bAllowBumpIncomplete;
		private Boolean m_bAllowUnBump;
		private Boolean m_bConfirmBump;
		private Boolean m_bShowBB;
		private Boolean m_bPrintOnOrderReceived;
		private Boolean m_bPrintChitOnBump;
		/// <summary>
		/// A Boolean flag with a companion string on the next line. The string starts null, so code
		/// that checks it against other text must handle null.
		/// </summary>
		private Boolean m_bConditionalPrinting;
		private string m_strConditionalPrintingText;
		private Boolean m_bPrintChitOnFire;
		private Boolean m_bShowTimeStatsOnChits;
		private Boolean m_bPrintChitForEachItem;
		private Boolean m_bPrintChitForEachClient;
		/// <summary>
		/// Forwarding settings are ints, not Boolean values. They start at 0, and
		/// m_bForwardElapsedTime is a separate flag.
		/// </summary>
		private int m_nForwardOnBump;
		private int m_nForwardOnFire;
		private Boolean m_bForwardElapsedTime;
		/// <summary>
		/// Bump, park and screen mode each have the same trio: a send flag, a receive flag and a
		/// list kept as one string. The list is not split into parts here, so its format is set by
		/// the code that builds and reads it.
		/// </summary>
		private Boolean m_bSendGlobalBump;
		private Boolean m_bReceiveGlobalBump;
		private string m_strGlobalBumpList;
		private Boolean m_bSendGlobalPark;
		private Boolean m_bReceiveGlobalPark;
		private string m_strGlobalParkList;
		private Boolean m_bSendGlobalScreenMode;
		private Boolean m_bReceiveGlobalScreenMode;
		private string m_strGlobalScreenModeList;
		/// <summary>
		/// The screen saver settings are two Boolean flags, two ints and one string. The timeout
		/// and rotate ints start at 0 and have no unit fixed by their type.
		/// </summary>
		private Boolean m_bScreenSaverEnable;
		private int m_nScreenSaverTimeout;
		private Boolean m_bScreenSaverUseImages;
		private int m_nScreenSaverRotate;
		/// <summary>
		/// A single string even though its name is plural. Several names stored in it must share a
		/// separator chosen by the code that reads and writes it.
		/// </summary>
		private string m_strScreenSaverFileNames;
		private Boolean m_bUseItemTiming;
		private Boolean m_bSendOrderBumpedToCVMUtility;
		/// <summary>
		/// Split settings combine values of the enum types IndexSearchParameter and
		/// ordSplitPosition with a free-text string. Each is stored separately.
		/// </summary>
		private IndexSearchParameter m_SplitBy;
		private ordSplitPosition m_SplitDefaultPosition;
		private string m_strSplitByText;
		/// <summary>
		/// Typed as SummaryFunction. The division list on the next line is a single string that
		/// starts null.
		/// </summary>
		private SummaryFunction m_SummaryBy;
		private string m_strSummaryDivisionList;
		private enumProdFunction m_Prod_Function;
		/// <summary>
		/// m_bProd_EnableFire and m_bEnableFire are two distinct flags that share most of a name.
		/// Setting one does not set the other.
		/// </summary>
		private Boolean m_bProd_EnableFire;
		private Boolean m_bEnableFire;
		private Boolean m_bEnableStrikeoutOnFire;
		private Boolean m_bEnableDualCookLine;
		private Boolean m_bProd_SortByTime;
		/// <summary>
		/// The Timing and MgrExpo flags are independent Boolean values, all false by default.
		/// </summary>
		private Boolean m_bTiming_ShowCourseNumber;
		private Boolean m_bTiming_PrintCourseNumber;
		private Boolean m_bTiming_ShowReadyOrdersFirst;
		private Boolean m_bTiming_Expo_ShowReadyItemsInMDColor;
		private Boolean m_bMgrExpo_RestartTimeWhenOrderIsReady;
		/// <summary>
		/// Despite the str prefix, this field and m_strBackupPrinterInterface are of the enum type
		/// printerInterfaces, and m_strNetworkPrinter_Type is of type printerTypes. Go by those
		/// types: they start at enum value 0, not null, and cannot hold arbitrary text.
		/// </summary>
		private printerInterfaces m_strPrinterInterface;
		private string m_strNetworkPrinter_IP;
		/// <summary>
		/// Main and backup printers each keep an IP string and an int port. A port of 0, the
		/// default, lies outside the usual range of TCP ports a printer listens on.
		/// </summary>
		private int m_nNetworkPrinter_Port;
		private printerInterfaces m_strBackupPrinterInterface;
		private string m_strNetworkPrinter_BackupIP;
		private int m_nNetworkPrinter_BackupPort;
		private printerTypes m_strNetworkPrinter_Type;
		/// <summary>
		/// Seven printer strings, from StatusInquiry to Cut, are stored as plain text and start
		/// null. How that text becomes bytes sent to a device is decided where the fields are used.
		/// </summary>
		private string m_strNetworkPrinter_StatusInquiry;
		private string m_strNetworkPrinter_StatusReady;
		private string m_strNetworkPrinter_SingleWide;
		private string m_strNetworkPrinter_DoubleWide;
		private string m_strNetworkPrinter_RedOn;
		private string m_strNetworkPrinter_RedOff;
		private string m_strNetworkPrinter_Cut;
		/// <summary>
		/// Twelve Boolean Print flags. Several have a Show counterpart above with the same suffix,
		/// but each is stored on its own.
		/// </summary>
		private Boolean m_bPrintOrderStatus;
		private Boolean m_bPrintServerName;
		private Boolean m_bPrintRevenueName;
		private Boolean m_bPrintModeName;
		private Boolean m_bPrintCustomerName;
		private Boolean m_bPrintDeliveryInfo;
		private Boolean m_bPrintPaid;
		private Boolean m_bPrintAmount;
		private Boolean m_bPrintAltText;
		private Boolean m_bPrintClientSeatNumber;
		private Boolean m_bPrintRemark;
		private Boolean m_bPrintRemarkAtBottom;
		/// <summary>
		/// Touch settings mix Boolean flags, the MainsAway text and timeout, and two int sizes. The
		/// ints start at 0 and have no bounds set here.
		/// </summary>
		private Boolean m_bTouch_Enable;
		private Boolean m_bEnableItemFire;
		private Boolean m_bEnableItemBump;
		private Boolean m_bSelectByCourse;
		private Boolean m_bSelectByItem;
		private Boolean m_bMainsAwayEnabled;
		private string m_strMainsAwayText;
		private int m_nMainsAwayTimeout;
		private int m_nTouch_PanelHeight;
		private int m_nTouch_FontSize;
		/// <summary>
		/// Ten separate fields of type enumTouchFunction, numbered 1 to 10, rather than an array.
		/// Code that loops over them has to name each field, and adding an eleventh means a new
		/// field.
		/// </summary>
		private enumTouchFunction m_Touch_Function_1;
		private enumTouchFunction m_Touch_Function_2;
		private enumTouchFunction m_Touch_Function_3;
		private enumTouchFunction m_Touch_Function_4;
		private enumTouchFunction m_Touch_Function_5;
		private enumTouchFunction m_Touch_Function_6;
		private enumTouchFunction m_Touch_Function_7;
		private enumTouchFunction m_Touch_Function_8;
		private enumTouchFunction m_Touch_Function_9;
		private enumTouchFunction m_Touch_Function_10;
		/// <summary>
		/// Typed as enumDashPanels and enumDashReports, which choose the starting panel and report.
		/// Both start at their enum's 0 value.
		/// </summary>
		private enumDashPanels m_Dash_DefaultPanel;
		private enumDashReports m_Dash_DefaultReport;
		/// <summary>
		/// Ten Dash enable flags, plus the calibration path string and the mouse pointer flag. They
		/// are stored independently.
		/// </summary>
		private Boolean m_bDash_Enable;
		private Boolean m_bDash_EnableReportPanel;
		private Boolean m_bDash_EnableReDirectionPanel;
		private Boolean m_bDash_EnableScreenModePanel;
		private Boolean m_bDash_EnableFontPanel;
		private Boolean m_bDash_EnableOrderPanel;
		private Boolean m_bDash_EnableBumpBoxPanel;
		private Boolean m_bDash_EnableOptionPanel;
		private Boolean m_bDash_EnablePanel8;
		private Boolean m_bDash_EnableCalibration;
		private string m_strCalibratePath;
		private Boolean m_bDash_ShowMousePointer;
		/// <summary>
		/// A string that starts null, kept apart from the Boolean require flags that follow.
		/// </summary>
		private string m_strDash_Password;
		private Boolean m_bDash_RequirePassword;
		/// <summary>
		/// Eight numbered per-panel flags plus one for calibration make nine require flags, in
		/// addition to m_bDash_RequirePassword above. Each is a separate Boolean.
		/// </summary>
		private Boolean m_bDash_Panel1RequirePassword;
		private Boolean m_bDash_Panel2RequirePassword;
		private Boolean m_bDash_Panel3RequirePassword;
		private Boolean m_bDash_Panel4RequirePassword;
		private Boolean m_bDash_Panel5RequirePassword;
		private Boolean m_bDash_Panel6RequirePassword;
		private Boolean m_bDash_Panel7RequirePassword;
		private Boolean m_bDash_Panel8RequirePassword;
		private Boolean m_bDash_CalibrationRequirePassword;
		/// <summary>
		/// Color is a struct, so each Color field here starts as Color.Empty, whose IsEmpty is true
		/// and whose alpha is 0. That differs from Color.Black, whose alpha is 255, so test for an
		/// unset color with IsEmpty rather than comparing against black.
		/// </summary>
		private Color m_colorMonitorName;
		private Color m_colorTimeOfDay;
		private Color m_colorAvgOrderTime;
		private Color m_colorOrdersWaiting;
		private Color m_colorBumpNumbers;
		/// <summary>
		/// Five name and remark groups (server, revenue, mode, customer, remark) each hold a text,
		/// border and fill color, making 15 fields.
		/// </summary>
		private Color m_colorServerNameText;
		private Color m_colorServerNameBorder;
		private Color m_colorServerNameFill;
		private Color m_colorRevenueNameText;
		private Color m_colorRevenueNameBorder;
		private Color m_colorRevenueNameFill;
		private Color m_colorModeNameText;
		private Color m_colorModeNameBorder;
		private Color m_colorModeNameFill;
		private Color m_colorCustomerNameText;
		private Color m_colorCustomerNameBorder;
		private Color m_colorCustomerNameFill;
		private Color m_colorRemarkText;
		private Color m_colorRemarkBorder;
		private Color m_colorRemarkFill;
		/// <summary>
		/// Highlight, voided, print-first, park and break-in colors follow the same text, border
		/// and fill naming, though some groups have only border and fill.
		/// </summary>
		private Color m_colorOrderHighlightBorder;
		private Color m_colorOrderHighlightFill;
		private Color m_colorVoidedText;
		private Color m_colorVoidedBorder;
		private Color m_colorVoidedFill;
		private Color m_colorPrintFirstBorder;
		private Color m_colorPrintFirstFill;
		private Color m_colorParkText;
		private Color m_colorParkBorder;
		private Color m_colorParkFill;
		private Color m_colorBreakInText;
		private Color m_colorBreakInBorder;
		private Color m_colorBreakInFill;
		private Color m_colorPreviewImageText;
		private Color m_colorPreviewImageFill;
		private Color m_colorRecallImageText;
		private Color m_colorRecallImageFill;
		private Color m_colorWithText;
		private Color m_colorCombinedModifierLine;
		/// <summary>
		/// Eight POS colors followed by five Custom colors.
		/// </summary>
		private Color m_colorPOSWhite;
		private Color m_colorPOSGreen;
		private Color m_colorPOSRed;
		private Color m_colorPOSYellow;
		private Color m_colorPOSCyan;
		private Color m_colorPOSBlue;
		private Color m_colorPOSViolet;
		private Color m_colorPOSBlack;
		private Color m_colorCustom1;
		private Color m_colorCustom2;
		private Color m_colorCustom3;
		private Color m_colorCustom4;
		private Color m_colorCustom5;
		/// <summary>
		/// The ADA set mirrors the POS and Custom names one for one, 8 + 5 = 13 fields. These are
		/// the only Color fields with no matching caption string in the caption run below.
		/// </summary>
		private Color m_colorADAPOSWhite;
		private Color m_colorADAPOSGreen;
		private Color m_colorADAPOSRed;
		private Color m_colorADAPOSYellow;
		private Color m_colorADAPOSCyan;
		private Color m_colorADAPOSBlue;
		private Color m_colorADAPOSViolet;
		private Color m_colorADAPOSBlack;
		private Color m_colorADACustom1;
		private Color m_colorADACustom2;
		private Color m_colorADACustom3;
		private Color m_colorADACustom4;
		private Color m_colorADACustom5;
		/// <summary>
		/// Eleven StatusBox colors, separate from the StatusBoxColorBy arrays above.
		/// </summary>
		private Color m_colorStatusBoxText;
		private Color m_colorStatusBoxBorder;
		private Color m_colorStatusBoxFill;
		private Color m_colorStatusBoxPreview;
		private Color m_colorStatusBoxRecall;
		private Color m_colorStatusBoxCancelledBorder;
		private Color m_colorStatusBoxCancelledFill;
		private Color m_colorStatusBoxExceededBorder;
		private Color m_colorStatusBoxExceededFill;
		private Color m_colorStatusBoxWarningBorder;
		private Color m_colorStatusBoxWarningFill;
		private Color m_colorMessage_Text;
		private Color m_colorMessage_Background;
		private Color m_colorMessage_Border;
		private Color m_colorRecipe_Text;
		private Color m_colorRecipe_Background;
		private Color m_colorRecipe_Border;
		/// <summary>
		/// Nine Form colors, then five FormNotification and eleven FormProd colors, each an
		/// independent Color value.
		/// </summary>
		private Color m_colorForm_Background;
		private Color m_colorForm_PanelBorder;
		private Color m_colorForm_PanelFill;
		private Color m_colorForm_Lines;
		private Color m_colorForm_SplitLine;
		private Color m_colorForm_SumBoxLines;
		private Color m_colorForm_SumBoxBackground;
		private Color m_colorForm_SumBoxText;
		private Color m_colorForm_SumBoxArrows;
		private Color m_colorFormNotification_Background;
		private Color m_colorFormNotification_PanelBorder;
		private Color m_colorFormNotification_PanelFill;
		private Color m_colorFormNotification_Lines;
		private Color m_colorFormNotification_Text;
		private Color m_colorFormProd_Background;
		private Color m_colorFormProd_Header;
		private Color m_colorFormProd_HeaderText;
		private Color m_colorFormProd_ItemAreaBackground;
		private Color m_colorFormProd_MiscText;
		private Color m_colorFormProd_Lines;
		private Color m_colorFormProd_SepLines;
		private Color m_colorFormProd_Selected;
		private Color m_colorFormProd_NotFired;
		private Color m_colorFormProd_Fired;
		private Color m_colorFormProd_Bumped;
		/// <summary>
		/// Prep and Expo status colors, two and six fields respectively.
		/// </summary>
		private Color m_colorPrep_OrderWaiting;
		private Color m_colorPrep_OrderFired;
		private Color m_colorExpo_NotFired;
		private Color m_colorExpo_Fired;
		private Color m_colorExpo_Bumped;
		private Color m_colorExpo_OrderNotReady;
		private Color m_colorExpo_OrderFired;
		private Color m_colorExpo_OrderReady;
		private Color m_colorQTItemAlreadyPrepped;
		/// <summary>
		/// A general course line color followed by ten numbered ones, 11 fields in all. They are
		/// individual fields, not an array indexed by course.
		/// </summary>
		private Color m_colorCourseLine;
		private Color m_colorCourse1Line;
		private Color m_colorCourse2Line;
		private Color m_colorCourse3Line;
		private Color m_colorCourse4Line;
		private Color m_colorCourse5Line;
		private Color m_colorCourse6Line;
		private Color m_colorCourse7Line;
		private Color m_colorCourse8Line;
		private Color m_colorCourse9Line;
		private Color m_colorCourse10Line;
		/// <summary>
		/// The FormOCS and Dash groups each have two background colors and one text color.
		/// </summary>
		private Color m_colorFormOCS_Background1;
		private Color m_colorFormOCS_Background2;
		private Color m_colorFormOCS_Text;
		private Color m_colorDash_Background1;
		private Color m_colorDash_Background2;
		private Color m_colorDash_Text;
		private Color m_color_StationClosed_Text;
		/// <summary>
		/// The touch panel has its own gradients and border. Each of the ten touch buttons then has
		/// two gradients, a border and a text color, 10 × 4 = 40 fields.
		/// </summary>
		private Color m_colorTouchPanel_Gradient1;
		private Color m_colorTouchPanel_Gradient2;
		private Color m_colorTouchPanel_Border;
		private Color m_colorTouchButton1_Gradient1;
		private Color m_colorTouchButton1_Gradient2;
		private Color m_colorTouchButton1_Border;
		private Color m_colorTouchButton1_Text;
		private Color m_colorTouchButton2_Gradient1;
		private Color m_colorTouchButton2_Gradient2;
		private Color m_colorTouchButton2_Border;
		private Color m_colorTouchButton2_Text;
		private Color m_colorTouchButton3_Gradient1;
		private Color m_colorTouchButton3_Gradient2;
		private Color m_colorTouchButton3_Border;
		private Color m_colorTouchButton3_Text;
		private Color m_colorTouchButton4_Gradient1;
		private Color m_colorTouchButton4_Gradient2;
		private Color m_colorTouchButton4_Border;
		private Color m_colorTouchButton4_Text;
		private Color m_colorTouchButton5_Gradient1;
		private Color m_colorTouchButton5_Gradient2;
		private Color m_colorTouchButton5_Border;
		private Color m_colorTouchButton5_Text;
		private Color m_colorTouchButton6_Gradient1;
		private Color m_colorTouchButton6_Gradient2;
		private Color m_colorTouchButton6_Border;
		private Color m_colorTouchButton6_Text;
		private Color m_colorTouchButton7_Gradient1;
		private Color m_colorTouchButton7_Gradient2;
		private Color m_colorTouchButton7_Border;
		private Color m_colorTouchButton7_Text;
		private Color m_colorTouchButton8_Gradient1;
		private Color m_colorTouchButton8_Gradient2;
		private Color m_colorTouchButton8_Border;
		private Color m_colorTouchButton8_Text;
		private Color m_colorTouchButton9_Gradient1;
		private Color m_colorTouchButton9_Gradient2;
		private Color m_colorTouchButton9_Border;
		private Color m_colorTouchButton9_Text;
		private Color m_colorTouchButton10_Gradient1;
		private Color m_colorTouchButton10_Gradient2;
		private Color m_colorTouchButton10_Border;
		private Color m_colorTouchButton10_Text;
		/// <summary>
		/// The last Color fields: text, border and fill for StaffingLevel.
		/// </summary>
		private Color m_colorStaffingLevel_Text;
		private Color m_colorStaffingLevel_Border;
		private Color m_colorStaffingLevel_Fill;
		/// <summary>
		/// From here every field is a caption string under the m_Caption_ prefix, except
		/// m_Caption_BB_Upper and m_Caption_BB_Lower, which are string arrays. All start null.
		/// </summary>
		private string m_Caption_AvgOrderTime;
		private string m_Caption_SelectOrderToPark;
		private string m_Caption_SelectOrderToForward;
		private string m_Caption_SelectOrderToPrint;
		private string m_Caption_Preview;
		private string m_Caption_Recall;
		private string m_Caption_Cancelled;
		private string m_Caption_Parked;
		private string m_Caption_Order;
		private string m_Caption_Next;
		private string m_Caption_Continued;
		private string m_Caption_CompletedLine;
		private string m_Caption_BreakIn;
		/// <summary>
		/// The symbols are strings rather than chars, so a symbol of more than one character fits.
		/// </summary>
		private string m_Caption_DollarSymbol;
		private string m_Caption_NumberSymbol;
		private string m_Caption_With;
		private string m_Caption_Paid;
		private string m_Caption_LoadingNewVersion;
		private string m_Caption_KeyboardAndMouse;
		private string m_Caption_DeliveryTime;
		private string m_Caption_FormOCS_Tax;
		private string m_Caption_FormOCS_Your;
		private string m_Caption_FormOCS_Total;
		private string m_Caption_FormOCS_Discount;
		private string m_Caption_FormProd_Column_LineNumber;
		private string m_Caption_FormProd_Column_OrderNumber;
		private string m_Caption_FormProd_Column_Item;
		private string m_Caption_FormProd_Column_Modifier;
		private string m_Caption_FormProd_Column_Time;
		private string m_Caption_FormProd_Void;
		/// <summary>
		/// Chit and Stats captions are separate strings. Text shared between them, such as the two
		/// Total captions, is stored twice and must be changed in both places.
		/// </summary>
		private string m_Caption_Chit_Started;
		private string m_Caption_Chit_Bumped;
		private string m_Caption_Chit_Elapsed;
		private string m_Caption_Chit_CompletedOrder;
		private string m_Caption_Chit_CompletedItem;
		private string m_Caption_Chit_FiredOrder;
		private string m_Caption_Chit_FiredItem;
		private string m_Caption_Chit_Total;
		private string m_Caption_Stats_OverUnder;
		private string m_Caption_Stats_Revenue;
		private string m_Caption_Stats_Mode;
		private string m_Caption_Stats_Transaction;
		private string m_Caption_Stats_NoData;
		private string m_Caption_Stats_Avg;
		private string m_Caption_Stats_Total;
		private string m_Caption_Stats_SOS;
		private string m_Caption_Stats_SOSBy;
		private string m_Caption_Stats_Target;
		private string m_Caption_Stats_MinuteInc;
		private string m_Caption_Stats_Header_By;
		private string m_Caption_Stats_Header_Transaction;
		private string m_Caption_Stats_Header1_SOS;
		private string m_Caption_Stats_Header2_SOS;
		/// <summary>
		/// Error captions. The AlreadyRunning pair keeps its message and header as two separate
		/// strings.
		/// </summary>
		private string m_Caption_Error_CVMNetwork;
		private string m_Caption_Error_NoNetworkConnection;
		private string m_Caption_Error_DemoMode;
		private string m_Caption_Error_DemoThankYou;
		private string m_Caption_Error_IncorrectVersion;
		private string m_Caption_Error_AlreadyRunning;
		private string m_Caption_Error_AlreadyRunningHeader;
		private string m_Caption_BB_Header;
		/// <summary>
		/// Two separate arrays that start null. If they are read by the same index, both must be
		/// allocated to cover it; for example, index 3 needs at least 4 elements in each.
		/// </summary>
		private string[] m_Caption_BB_Upper;
		private string[] m_Caption_BB_Lower;
		/// <summary>
		/// Nineteen named BB caption pairs, each with an Upper and a Lower string, from X1 to Bump:
		/// 38 fields.
		/// </summary>
		private string m_Caption_BB_X1_Upper;
		private string m_Caption_BB_X1_Lower;
		private string m_Caption_BB_X2_Upper;
		private string m_Caption_BB_X2_Lower;
		private string m_Caption_BB_Split_Upper;
		private string m_Caption_BB_Split_Lower;
		private string m_Caption_BB_Summary_Upper;
		private string m_Caption_BB_Summary_Lower;
		private string m_Caption_BB_ItemView_Upper;
		private string m_Caption_BB_ItemView_Lower;
		private string m_Caption_BB_Manager_Upper;
		private string m_Caption_BB_Manager_Lower;
		private string m_Caption_BB_Preview_Upper;
		private string m_Caption_BB_Preview_Lower;
		private string m_Caption_BB_Recall_Upper;
		private string m_Caption_BB_Recall_Lower;
		private string m_Caption_BB_Restore_Upper;
		private string m_Caption_BB_Restore_Lower;
		private string m_Caption_BB_Park_Upper;
		private string m_Caption_BB_Park_Lower;
		private string m_Caption_BB_Recipe_Upper;
		private string m_Caption_BB_Recipe_Lower;
		private string m_Caption_BB_Shift_Upper;
		private string m_Caption_BB_Shift_Lower;
		private string m_Caption_BB_Home_Upper;
		private string m_Caption_BB_Home_Lower;
		private string m_Caption_BB_End_Upper;
		private string m_Caption_BB_End_Lower;
		private string m_Caption_BB_PageUp_Upper;
		private string m_Caption_BB_PageUp_Lower;
		private string m_Caption_BB_PageDown_Upper;
		private string m_Caption_BB_PageDown_Lower;
		private string m_Caption_BB_ScrollUp_Upper;
		private string m_Caption_BB_ScrollUp_Lower;
		private string m_Caption_BB_ScrollDown_Upper;
		private string m_Caption_BB_ScrollDown_Lower;
		private string m_Caption_BB_Bump_Upper;
		private string m_Caption_BB_Bump_Lower;
		/// <summary>
		/// Four single BB captions with no Upper or Lower split.
		/// </summary>
		private string m_Caption_BB_PrintOverlay;
		private string m_Caption_BB_Print;
		private string m_Caption_BB_PrinterScaling;
		private string m_Caption_BB_Overlay;
		/// <summary>
		/// Recipe captions: two UtilNotRunning parts, four numbered SelectItem parts, and Upper and
		/// Lower pairs for close, select, preview and recall.
		/// </summary>
		private string m_Caption_Recipe_UtilNotRunning1;
		private string m_Caption_Recipe_UtilNotRunning2;
		private string m_Caption_Recipe_RetrieveRecipe;
		private string m_Caption_RestoreToExit;
		private string m_Caption_Recipe_SelectOrder;
		private string m_Caption_Recipe_SelectItem1;
		private string m_Caption_Recipe_SelectItem2;
		private string m_Caption_Recipe_SelectItem3;
		private string m_Caption_Recipe_SelectItem4;
		private string m_Caption_Recipe_Close_Upper;
		private string m_Caption_Recipe_Close_Lower;
		private string m_Caption_Recipe_Select_Upper;
		private string m_Caption_Recipe_Select_Lower;
		private string m_Caption_Recipe_Preview_Upper;
		private string m_Caption_Recipe_Preview_Lower;
		private string m_Caption_Recipe_Recall_Upper;
		private string m_Caption_Recipe_Recall_Lower;
		/// <summary>
		/// The dashboard menu has eight numbered button pairs, plus pairs for touch calibration and
		/// close.
		/// </summary>
		private string m_Caption_Dashboard_Label;
		private string m_Caption_DashMenu_Button1_Upper;
		private string m_Caption_DashMenu_Button1_Lower;
		private string m_Caption_DashMenu_Button2_Upper;
		private string m_Caption_DashMenu_Button2_Lower;
		private string m_Caption_DashMenu_Button3_Upper;
		private string m_Caption_DashMenu_Button3_Lower;
		private string m_Caption_DashMenu_Button4_Upper;
		private string m_Caption_DashMenu_Button4_Lower;
		private string m_Caption_DashMenu_Button5_Upper;
		private string m_Caption_DashMenu_Button5_Lower;
		private string m_Caption_DashMenu_Button6_Upper;
		private string m_Caption_DashMenu_Button6_Lower;
		private string m_Caption_DashMenu_Button7_Upper;
		private string m_Caption_DashMenu_Button7_Lower;
		private string m_Caption_DashMenu_Button8_Upper;
		private string m_Caption_DashMenu_Button8_Lower;
		private string m_Caption_DashMenu_ButtonCalibrateTouch_Upper;
		private string m_Caption_DashMenu_ButtonCalibrateTouch_Lower;
		private string m_Caption_DashMenu_Close_Upper;
		private string m_Caption_DashMenu_Close_Lower;
		/// <summary>
		/// The dash report has a general label, eight numbered report labels, eight numbered button
		/// pairs, close and print pairs, and two scroll captions.
		/// </summary>
		private string m_Caption_DashReport_Report_Label;
		private string m_Caption_DashReport_Report1_Label;
		private string m_Caption_DashReport_Report2_Label;
		private string m_Caption_DashReport_Report3_Label;
		private string m_Caption_DashReport_Report4_Label;
		private string m_Caption_DashReport_Report5_Label;
		private string m_Caption_DashReport_Report6_Label;
		private string m_Caption_DashReport_Report7_Label;
		private string m_Caption_DashReport_Report8_Label;
		private string m_Caption_DashReport_Button1_Upper;
		private string m_Caption_DashReport_Button1_Lower;
		private string m_Caption_DashReport_Button2_Upper;
		private string m_Caption_DashReport_Button2_Lower;
		private string m_Caption_DashReport_Button3_Upper;
		private string m_Caption_DashReport_Button3_Lower;
		private string m_Caption_DashReport_Button4_Upper;
		private string m_Caption_DashReport_Button4_Lower;
		private string m_Caption_DashReport_Button5_Upper;
		private string m_Caption_DashReport_Button5_Lower;
		private string m_Caption_DashReport_Button6_Upper;
		private string m_Caption_DashReport_Button6_Lower;
		private string m_Caption_DashReport_Button7_Upper;
		private string m_Caption_DashReport_Button7_Lower;
		private string m_Caption_DashReport_Button8_Upper;
		private string m_Caption_DashReport_Button8_Lower;
		private string m_Caption_DashReport_Close_Upper;
		private string m_Caption_DashReport_Close_Lower;
		private string m_Caption_DashReport_Print_Upper;
		private string m_Caption_DashReport_Print_Lower;
		private string m_Caption_DashReport_ScrollUp;
		private string m_Caption_DashReport_ScrollDown;
		/// <summary>
		/// Dash font captions: up and down pairs for item size, status box size, font style and
		/// font, plus labels and close and default pairs.
		/// </summary>
		private string m_Caption_DashFont_Label;
		private string m_Caption_DashFont_ItemSizeUp;
		private string m_Caption_DashFont_ItemSizeDown;
		private string m_Caption_DashFont_StatusBoxSizeUp;
		private string m_Caption_DashFont_StatusBoxSizeDown;
		private string m_Caption_DashFont_FontStyleUp;
		private string m_Caption_DashFont_FontStyleDown;
		private string m_Caption_DashFont_FontUp;
		private string m_Caption_DashFont_FontDown;
		private string m_Caption_DashFont_Close_Upper;
		private string m_Caption_DashFont_Close_Lower;
		private string m_Caption_DashFont_Default_Upper;
		private string m_Caption_DashFont_Default_Lower;
		private string m_Caption_DashFont_LabelItemSize;
		private string m_Caption_DashFont_LabelStatusBoxSize;
		private string m_Caption_DashFont_LabelFontStyle;
		private string m_Caption_DashFont_LabelFont;
		/// <summary>
		/// Redirection, new-destination and mode panel captions. Each panel has its own close pair,
		/// even where the text may match.
		/// </summary>
		private string m_Caption_DashReDir_Label;
		private string m_Caption_DashReDir_Label2;
		private string m_Caption_DashReDir_Close_Upper;
		private string m_Caption_DashReDir_Close_Lower;
		private string m_Caption_DashReDir_Reset_Upper;
		private string m_Caption_DashReDir_Reset_Lower;
		private string m_Caption_DashReDir_MonitorText;
		private string m_Caption_DashNewDest_Label;
		private string m_Caption_DashNewDest_Close_Upper;
		private string m_Caption_DashNewDest_Close_Lower;
		private string m_Caption_DashReDir_VolumeHigh;
		private string m_Caption_DashReDir_VolumeLow;
		private string m_Caption_DashReDir_VolumeChange;
		private string m_Caption_DashMode_Label;
		private string m_Caption_DashMode_Close_Upper;
		private string m_Caption_DashMode_Close_Lower;
		private string m_Caption_DashMode_Instructions;
		/// <summary>
		/// Ten numbered check box captions for the order panel, then ten more for the bump box
		/// panel, each an individual field.
		/// </summary>
		private string m_Caption_DashOrder_Label;
		private string m_Caption_DashOrder_Close_Upper;
		private string m_Caption_DashOrder_Close_Lower;
		private string m_Caption_DashOrder_CheckBox1;
		private string m_Caption_DashOrder_CheckBox2;
		private string m_Caption_DashOrder_CheckBox3;
		private string m_Caption_DashOrder_CheckBox4;
		private string m_Caption_DashOrder_CheckBox5;
		private string m_Caption_DashOrder_CheckBox6;
		private string m_Caption_DashOrder_CheckBox7;
		private string m_Caption_DashOrder_CheckBox8;
		private string m_Caption_DashOrder_CheckBox9;
		private string m_Caption_DashOrder_CheckBox10;
		private string m_Caption_DashBumpBox_Label;
		private string m_Caption_DashBumpBox_Close_Upper;
		private string m_Caption_DashBumpBox_Close_Lower;
		private string m_Caption_DashBumpBox_CheckBox1;
		private string m_Caption_DashBumpBox_CheckBox2;
		private string m_Caption_DashBumpBox_CheckBox3;
		private string m_Caption_DashBumpBox_CheckBox4;
		private string m_Caption_DashBumpBox_CheckBox5;
		private string m_Caption_DashBumpBox_CheckBox6;
		private string m_Caption_DashBumpBox_CheckBox7;
		private string m_Caption_DashBumpBox_CheckBox8;
		private string m_Caption_DashBumpBox_CheckBox9;
		private string m_Caption_DashBumpBox_CheckBox10;
		/// <summary>
		/// Panel8 keeps open and closed variants of both the balance status label and the first
		/// button pair, so each state has its own strings.
		/// </summary>
		private string m_Caption_DashOption_Label;
		private string m_Caption_DashOption_Close_Upper;
		private string m_Caption_DashOption_Close_Lower;
		private string m_Caption_DashPanel8_Label;
		private string m_Caption_DashPanel8_Close_Upper;
		private string m_Caption_DashPanel8_Close_Lower;
		private string m_Caption_DashPanel8_Label_BalanceStatus_Open;
		private string m_Caption_DashPanel8_Label_BalanceStatus_Closed;
		private string m_Caption_DashPanel8_Button1_Open_Upper;
		private string m_Caption_DashPanel8_Button1_Open_Lower;
		private string m_Caption_DashPanel8_Button1_Close_Upper;
		private string m_Caption_DashPanel8_Button1_Close_Lower;
		private string m_Caption_DashEnterPassword;
		private string m_Caption_DashPasswordExit;
		private string m_Caption_DeviceOptions;
		/// <summary>
		/// Nine tab captions, numbered 0 to 8.
		/// </summary>
		private string m_Caption_Tab0;
		private string m_Caption_Tab1;
		private string m_Caption_Tab2;
		private string m_Caption_Tab3;
		private string m_Caption_Tab4;
		private string m_Caption_Tab5;
		private string m_Caption_Tab6;
		private string m_Caption_Tab7;
		private string m_Caption_Tab8;
		/// <summary>
		/// Captions for the options screen. Many share a name with a setting field above, such as
		/// m_Caption_WarningTime and m_nWarningTime, but the caption holds only text and never the
		/// setting's value.
		/// </summary>
		private string m_Caption_GetOptions;
		private string m_Caption_SendOptions;
		private string m_Caption_LoadNewVersion;
		private string m_Caption_SetOptionsToDefault;
		private string m_Caption_SetOptionsToDefaultMessage;
		private string m_Caption_IPAddress;
		private string m_Caption_CVMVersion;
		private string m_Caption_DeviceID;
		private string m_Caption_NetworkGroup;
		private string m_Caption_Language;
		private string m_Caption_FunctionsAs;
		private string m_Caption_SpanLetter;
		private string m_Caption_DefaultMode;
		private string m_Caption_WarningTime;
		private string m_Caption_TargetTime;
		private string m_Caption_Countdown;
		private string m_Caption_OrderTimingMethod;
		private string m_Caption_WarningPercent;
		private string m_Caption_TargetPercent;
		private string m_Caption_ShowMonitorName;
		private string m_Caption_ScreenName;
		private string m_Caption_ShowAvg;
		private string m_Caption_AvgCapacity;
		private string m_Caption_ShowTimeOfDay;
		private string m_Caption_ShowBumpNumbers;
		private string m_Caption_BumpByNumber;
		private string m_Caption_EnableCalibration;
		private string m_Caption_ShowMousePointer;
		private string m_Caption_ResetTime;
		private string m_Caption_ReportInterval;
		private string m_Caption_RebootAtResetTime;
		private string m_Caption_RemoveOrdersAtResetTime;
		private string m_Caption_RetainOrders;
		private string m_Caption_RetainRedirection;
		private string m_Caption_RetainStats;
		private string m_Caption_EnableWebOrders;
		private string m_Caption_LoadBalance;
		private string m_Caption_SuspendBalancing;
		private string m_Caption_StationClosed;
		private string m_Caption_EnableScreenSaver;
		private string m_Caption_Timeout;
		private string m_Caption_UseImages;
		private string m_Caption_Interval;
		private string m_Caption_ImageRightClick;
		private string m_Caption_ImageChange;
		private string m_Caption_ImageRemove;
		private string m_Caption_ImageInvalid;
		private string m_Caption_ImageSize;
		private string m_Caption_ImageType;
		private string m_Caption_ShowServerName;
		private string m_Caption_ShowRevenueName;
		private string m_Caption_ShowModeName;
		private string m_Caption_ShowCustomerName;
		private string m_Caption_ShowPaid;
		private string m_Caption_ShowAltText;
		private string m_Caption_ShowClientNumber;
		private string m_Caption_ShowRemark;
		private string m_Caption_ShowRemarkAtBottom;
		private string m_Caption_ShowModQtyOf1;
		private string m_Caption_StatusBoxAtTop;
		/// <summary>
		/// m_Caption_StatusBoxColorBy, m_Caption_ColorByText and m_Caption_Color_ByWorkstation are
		/// separate strings, unlinked to the StatusBoxColorBy arrays.
		/// </summary>
		private string m_Caption_StatusBoxColorBy;
		private string m_Caption_DigitsOfOrderNumber;
		private string m_Caption_FontName;
		private string m_Caption_FontStyle;
		private string m_Caption_ItemSize;
		private string m_Caption_StatusBoxSize;
		private string m_Caption_Consolidate;
		private string m_Caption_Prioritize;
		private string m_Caption_AddToExisting;
		private string m_Caption_StartTimeAtFirstItem;
		private string m_Caption_ShowCompletedLine;
		private string m_Caption_OneItemDelay;
		private string m_Caption_DontShowTilComplete;
		private string m_Caption_ShowCancelledOrders;
		private string m_Caption_SeparateOrderForEachClient;
		private string m_Caption_SplitBy;
		private string m_Caption_SplitDefaultPosition;
		private string m_Caption_SplitByText;
		private string m_Caption_SummaryBy;
		private string m_Caption_SummaryDivisionList;
		private string m_Caption_DriveTerminal;
		private string m_Caption_DriveMonitor;
		private string m_Caption_AccuviewEnabled;
		private string m_Caption_AccuviewIP;
		private string m_Caption_AccuviewPort;
		private string m_Caption_Enable4ScreenButton;
		private string m_Caption_Enable8ScreenButton;
		private string m_Caption_EnableSplitButton;
		private string m_Caption_EnableSummaryButton;
		private string m_Caption_EnableChangeNumberOfColumns;
		private string m_Caption_EnablePreview;
		private string m_Caption_EnableRecall;
		private string m_Caption_PreviewRecallFunction;
		private string m_Caption_ParkFunction;
		private string m_Caption_BeepOnNewOrder;
		private string m_Caption_BeepOnOrderComplete;
		private string m_Caption_BeepOnBlank;
		private string m_Caption_BeepUsingPCSpeakers;
		private string m_Caption_SendGlobalBump;
		private string m_Caption_ReceiveGlobalBump;
		private string m_Caption_To;
		private string m_Caption_SendGlobalPark;
		private string m_Caption_ReceiveGlobalPark;
		private string m_Caption_SendGlobalScreenMode;
		private string m_Caption_ReceiveGlobalScreenMode;
		private string m_Caption_PrintOnOrderReceived;
		private string m_Caption_SendBumpToServer;
		private string m_Caption_PrintChitOnBump;
		private string m_Caption_ConditionalPrinting;
		private string m_Caption_PrintChitOnFire;
		private string m_Caption_ShowTimeOnChits;
		private string m_Caption_ForwardOnBump;
		private string m_Caption_ForwardOnFire;
		private string m_Caption_ForwardElapsedTime;
		private string m_Caption_PrintChitForEachItem;
		private string m_Caption_PrintChitForEachClient;
		private string m_Caption_EnableNotification;
		private string m_Caption_EnableProduction;
		private string m_Caption_EnableOCS;
		private string m_Caption_OCSFormat;
		private string m_Caption_OCSShowAds;
		private string m_Caption_OCSTextArea;
		private string m_Caption_OCSAdArea;
		private string m_Caption_OCSReceipt;
		private string m_Caption_OCSNowServing;
		private string m_Caption_OCSNextClient;
		private string m_Caption_OCSAtRegister;
		private string m_Caption_BumpIncomplete;
		private string m_Caption_UnBump;
		private string m_Caption_ConfirmBump;
		private string m_Caption_ShowBB;
		private string m_Caption_BBType;
		private string m_Caption_BBOverlay;
		private string m_Caption_BBInvert;
		private string m_Caption_ColorByText;
		private string m_Caption_ChooseColor;
		private string m_Caption_MatchServerTextColor;
		private string m_Caption_MatchRevenueTextColor;
		private string m_Caption_MatchModeTextColor;
		/// <summary>
		/// Color captions are named after the Color fields above, one for each non-ADA color, 167
		/// in all, though the order differs in places. For example, Form_Lines comes before
		/// Form_PanelBorder here.
		/// </summary>
		private string m_Caption_Color_MonitorName;
		private string m_Caption_Color_TimeOfDay;
		private string m_Caption_Color_AvgOrderTime;
		private string m_Caption_Color_OrdersWaiting;
		private string m_Caption_Color_BumpNumbers;
		private string m_Caption_Color_ServerNameText;
		private string m_Caption_Color_ServerNameBorder;
		private string m_Caption_Color_ServerNameFill;
		private string m_Caption_Color_RevenueNameText;
		private string m_Caption_Color_RevenueNameBorder;
		private string m_Caption_Color_RevenueNameFill;
		private string m_Caption_Color_ModeNameText;
		private string m_Caption_Color_ModeNameBorder;
		private string m_Caption_Color_ModeNameFill;
		private string m_Caption_Color_CustomerNameText;
		private string m_Caption_Color_CustomerNameBorder;
		private string m_Caption_Color_CustomerNameFill;
		private string m_Caption_Color_RemarkText;
		private string m_Caption_Color_RemarkBorder;
		private string m_Caption_Color_RemarkFill;
		private string m_Caption_Color_OrderHighlightBorder;
		private string m_Caption_Color_OrderHighlightFill;
		private string m_Caption_Color_VoidedText;
		private string m_Caption_Color_VoidedBorder;
		private string m_Caption_Color_VoidedFill;
		private string m_Caption_Color_PrintFirstBorder;
		private string m_Caption_Color_PrintFirstFill;
		private string m_Caption_Color_ParkText;
		private string m_Caption_Color_ParkBorder;
		private string m_Caption_Color_ParkFill;
		private string m_Caption_Color_BreakInText;
		private string m_Caption_Color_BreakInBorder;
		private string m_Caption_Color_BreakInFill;
		private string m_Caption_Color_PreviewImageText;
		private string m_Caption_Color_PreviewImageFill;
		private string m_Caption_Color_RecallImageText;
		private string m_Caption_Color_RecallImageFill;
		private string m_Caption_Color_WithText;
		private string m_Caption_Color_CombinedModifierLine;
		private string m_Caption_Color_POSWhite;
		private string m_Caption_Color_POSGreen;
		private string m_Caption_Color_POSRed;
		private string m_Caption_Color_POSYellow;
		private string m_Caption_Color_POSCyan;
		private string m_Caption_Color_POSBlue;
		private string m_Caption_Color_POSViolet;
		private string m_Caption_Color_POSBlack;
		private string m_Caption_Color_Custom1;
		private string m_Caption_Color_Custom2;
		private string m_Caption_Color_Custom3;
		private string m_Caption_Color_Custom4;
		private string m_Caption_Color_Custom5;
		private string m_Caption_Color_StatusBoxText;
		private string m_Caption_Color_StatusBoxBorder;
		private string m_Caption_Color_StatusBoxFill;
		private string m_Caption_Color_StatusBoxPreview;
		private string m_Caption_Color_StatusBoxRecall;
		private string m_Caption_Color_StatusBoxCancelledBorder;
		private string m_Caption_Color_StatusBoxCancelledFill;
		private string m_Caption_Color_StatusBoxExceededBorder;
		private string m_Caption_Color_StatusBoxExceededFill;
		private string m_Caption_Color_StatusBoxWarningBorder;
		private string m_Caption_Color_StatusBoxWarningFill;
		private string m_Caption_Color_Message_Text;
		private string m_Caption_Color_Message_Background;
		private string m_Caption_Color_Message_Border;
		private string m_Caption_Color_Recipe_Text;
		private string m_Caption_Color_Recipe_Background;
		private string m_Caption_Color_Recipe_Border;
		private string m_Caption_Color_Form_Background;
		private string m_Caption_Color_Form_Lines;
		private string m_Caption_Color_Form_PanelBorder;
		private string m_Caption_Color_Form_PanelFill;
		private string m_Caption_Color_Form_SplitLine;
		private string m_Caption_Color_Form_SumBoxLines;
		private string m_Caption_Color_Form_SumBoxBackground;
		private string m_Caption_Color_Form_SumBoxText;
		private string m_Caption_Color_Form_SumBoxArrows;
		private string m_Caption_Color_FormNotification_Background;
		private string m_Caption_Color_FormNotification_PanelBorder;
		private string m_Caption_Color_FormNotification_PanelFill;
		private string m_Caption_Color_FormNotification_Lines;
		private string m_Caption_Color_FormNotification_Text;
		private string m_Caption_Color_FormProd_Background;
		private string m_Caption_Color_FormProd_Header;
		private string m_Caption_Color_FormProd_HeaderText;
		private string m_Caption_Color_FormProd_ItemAreaBackground;
		private string m_Caption_Color_FormProd_MiscText;
		private string m_Caption_Color_FormProd_Lines;
		private string m_Caption_Color_FormProd_SepLines;
		private string m_Caption_Color_FormProd_Selected;
		private string m_Caption_Color_FormProd_NotFired;
		private string m_Caption_Color_FormProd_Fired;
		private string m_Caption_Color_FormProd_Bumped;
		private string m_Caption_Color_Prep_OrderWaiting;
		private string m_Caption_Color_Prep_OrderFired;
		private string m_Caption_Color_Expo_NotFired;
		private string m_Caption_Color_Expo_Fired;
		private string m_Caption_Color_Expo_Bumped;
		private string m_Caption_Color_Expo_OrderNotReady;
		private string m_Caption_Color_Expo_OrderFired;
		private string m_Caption_Color_Expo_OrderReady;
		private string m_Caption_Color_QTItemAlreadyPrepped;
		private string m_Caption_Color_CourseLine;
		private string m_Caption_Color_Course1Line;
		private string m_Caption_Color_Course2Line;
		private string m_Caption_Color_Course3Line;
		private string m_Caption_Color_Course4Line;
		private string m_Caption_Color_Course5Line;
		private string m_Caption_Color_Course6Line;
		private string m_Caption_Color_Course7Line;
		private string m_Caption_Color_Course8Line;
		private string m_Caption_Color_Course9Line;
		private string m_Caption_Color_Course10Line;
		private string m_Caption_Color_FormOCS_Background1;
		private string m_Caption_Color_FormOCS_Background2;
		private string m_Caption_Color_FormOCS_Text;
		private string m_Caption_Color_Dash_Background1;
		private string m_Caption_Color_Dash_Background2;
		private string m_Caption_Color_Dash_Text;
		private string m_Caption_Color_StationClosed_Text;
		private string m_Caption_Color_TouchPanel_Gradient1;
		private string m_Caption_Color_TouchPanel_Gradient2;
		private string m_Caption_Color_TouchPanel_Border;
		private string m_Caption_Color_TouchButton1_Gradient1;
		private string m_Caption_Color_TouchButton1_Gradient2;
		private string m_Caption_Color_TouchButton1_Border;
		private string m_Caption_Color_TouchButton1_Text;
		private string m_Caption_Color_TouchButton2_Gradient1;
		private string m_Caption_Color_TouchButton2_Gradient2;
		private string m_Caption_Color_TouchButton2_Border;
		private string m_Caption_Color_TouchButton2_Text;
		private string m_Caption_Color_TouchButton3_Gradient1;
		private string m_Caption_Color_TouchButton3_Gradient2;
		private string m_Caption_Color_TouchButton3_Border;
		private string m_Caption_Color_TouchButton3_Text;
		private string m_Caption_Color_TouchButton4_Gradient1;
		private string m_Caption_Color_TouchButton4_Gradient2;
		private string m_Caption_Color_TouchButton4_Border;
		private string m_Caption_Color_TouchButton4_Text;
		private string m_Caption_Color_TouchButton5_Gradient1;
		private string m_Caption_Color_TouchButton5_Gradient2;
		private string m_Caption_Color_TouchButton5_Border;
		private string m_Caption_Color_TouchButton5_Text;
		private string m_Caption_Color_TouchButton6_Gradient1;
		private string m_Caption_Color_TouchButton6_Gradient2;
		private string m_Caption_Color_TouchButton6_Border;
		private string m_Caption_Color_TouchButton6_Text;
		private string m_Caption_Color_TouchButton7_Gradient1;
		private string m_Caption_Color_TouchButton7_Gradient2;
		private string m_Caption_Color_TouchButton7_Border;
		private string m_Caption_Color_TouchButton7_Text;
		private string m_Caption_Color_TouchButton8_Gradient1;
		private string m_Caption_Color_TouchButton8_Gradient2;
		private string m_Caption_Color_TouchButton8_Border;
		private string m_Caption_Color_TouchButton8_Text;
		private string m_Caption_Color_TouchButton9_Gradient1;
		private string m_Caption_Color_TouchButton9_Gradient2;
		private string m_Caption_Color_TouchButton9_Border;
		private string m_Caption_Color_TouchButton9_Text;
		private string m_Caption_Color_TouchButton10_Gradient1;
		private string m_Caption_Color_TouchButton10_Gradient2;
		private string m_Caption_Color_TouchButton10_Border;
		private string m_Caption_Color_TouchButton10_Text;
		private string m_Caption_Color_StaffingLevel_Text;
		private string m_Caption_Color_StaffingLevel_Border;
		private string m_Caption_Color_StaffingLevel_Fill;
		private string m_Caption_Color_ByWorkstation;
		/// <summary>
		/// Printer captions, including one each for the seven printer command strings, from
		/// StatusInquiry to FeedCut.
		/// </summary>
		private string m_Caption_Printer;
		private string m_Caption_PrinterBackup;
		private string m_Caption_PrinterIP;
		private string m_Caption_PrinterPort;
		private string m_Caption_PrinterType;
		private string m_Caption_StatusInquiry;
		private string m_Caption_ReadyResponse;
		private string m_Caption_SingleWide;
		private string m_Caption_DoubleWide;
		private string m_Caption_RedOn;
		private string m_Caption_RedOff;
		private string m_Caption_FeedCut;
		private string m_Caption_PrintOrderStatus;
		private string m_Caption_PrintServerName;
		private string m_Caption_PrintRevenueName;
		private string m_Caption_PrintModeName;
		private string m_Caption_PrintCustomerName;
		private string m_Caption_PrintDeliveryInfo;
		private string m_Caption_PrintPaid;
		private string m_Caption_PrintAmount;
		private string m_Caption_PrintAltText;
		private string m_Caption_PrintClientSeatNumber;
		private string m_Caption_PrintRemark;
		private string m_Caption_PrintRemarkAtBottom;
		private string m_Caption_ProductionFunction;
		private string m_Caption_ProductionEnableFire;
		private string m_Caption_EnableFire;
		private string m_Caption_EnableStrikeoutOnFire;
		private string m_Caption_EnableDualCookLine;
		private string m_Caption_ProductionSortByTime;
		private string m_Caption_UseItemTiming;
		private string m_Caption_Timing_ShowCourseNumber;
		private string m_Caption_Timing_PrintCourseNumber;
		private string m_Caption_Timing_ShowReadyOrdersFirst;
		private string m_Caption_Timing_Expo_ShowReadyItemsInMDColor;
		private string m_Caption_MgrExpo_RestartTimeWhenOrderIsReady;
		/// <summary>
		/// Dash enable captions. Where the flag field is called Option panel, this caption is named
		/// Advanced.
		/// </summary>
		private string m_Caption_DashEnable;
		private string m_Caption_DashEnableReport;
		private string m_Caption_DashEnableReDir;
		private string m_Caption_DashEnableScreenMode;
		private string m_Caption_DashEnableFont;
		private string m_Caption_DashEnableOrder;
		private string m_Caption_DashEnableBumpBox;
		private string m_Caption_DashEnableAdvanced;
		private string m_Caption_DashEnablePanel8;
		private string m_Caption_DashDefaultPanel;
		private string m_Caption_DashDefaultReport;
		private string m_Caption_RequiresPassword;
		private string m_Caption_DashPassword;
		private string m_Caption_Touch_Enable;
		private string m_Caption_EnableItemFire;
		private string m_Caption_EnableItemBump;
		private string m_Caption_Touch_PanelHeight;
		private string m_Caption_Touch_FontSize;
		private string m_Caption_Touch_Button;
		private string m_Caption_Training1;
		private string m_Caption_Training2;
		private string m_Caption_Monitor;
		private string m_Caption_None;
		/// <summary>
		/// Language name captions, kept apart from m_Caption_Utility_English and its siblings
		/// further down. The two sets are separate strings and are updated independently.
		/// </summary>
		private string m_Caption_English;
		private string m_Caption_Spanish;
		private string m_Caption_French;
		private string m_Caption_Russian;
		private string m_Caption_Trad;
		private string m_Caption_Simp;
		private string m_Caption_Split;
		private string m_Caption_Summary;
		private string m_Caption_Notification;
		private string m_Caption_Production;
		private string m_Caption_SingleBox;
		private string m_Caption_MultipleBoxes;
		private string m_Caption_ByPage;
		/// <summary>
		/// Seven park drop-down captions, one per entry from Disable to PrintOrder.
		/// </summary>
		private string m_Caption_ParkDropDown_Disable;
		private string m_Caption_ParkDropDown_Park;
		private string m_Caption_ParkDropDown_ParkUnPark;
		private string m_Caption_ParkDropDown_Recipe;
		private string m_Caption_ParkDropDown_Forward;
		private string m_Caption_ParkDropDown_PrintBumpOrder;
		private string m_Caption_ParkDropDown_PrintOrder;
		/// <summary>
		/// A header caption followed by one caption per status box data field choice.
		/// </summary>
		private string m_Caption_StatusBoxDataFields;
		private string m_Caption_OrderAmount;
		private string m_Caption_OrderNumber;
		private string m_Caption_ElapsedTime;
		private string m_Caption_TimeReceived;
		private string m_Caption_ServerName;
		private string m_Caption_RevenueName;
		private string m_Caption_ModeName;
		private string m_Caption_CustomerCount;
		private string m_Caption_CustomerName;
		private string m_Caption_TerminalNumber;
		private string m_Caption_ServerConfiguration;
		private string m_Caption_OrderType;
		private string m_Caption_ParkStatus;
		private string m_Caption_MainOrStarter;
		private string m_Caption_Top;
		private string m_Caption_Bottom;
		private string m_Caption_ItemsOnly;
		private string m_Caption_ItemsAndModifiers;
		private string m_Caption_SelectedItemsOnly;
		private string m_Caption_Ingredients;
		private string m_Caption_SumByServiceTimes;
		private string m_Caption_SumByDivision;
		private string m_Caption_Average;
		/// <summary>
		/// Consolidate and Prioritize captions, each stored as its own string next to related
		/// Custom, NewBox, Append and Insert captions.
		/// </summary>
		private string m_Caption_ConsolidateNormal;
		private string m_Caption_ConsolidateIdentical;
		private string m_Caption_ConsolidateSimple;
		private string m_Caption_ConsolidateRemoveMods;
		private string m_Caption_ConsolidateByClient;
		private string m_Caption_Customer;
		private string m_Caption_ConsolidateNormalNoWith;
		private string m_Caption_PrioritizeNormal;
		private string m_Caption_PrioritizeBBops;
		private string m_Caption_Custom;
		private string m_Caption_NewBox;
		private string m_Caption_Append;
		private string m_Caption_Insert;
		private string m_Caption_Report;
		private string m_Caption_ReDirection;
		private string m_Caption_ScreenMode;
		private string m_Caption_FontSelection;
		private string m_Caption_OrderDisplayOptions;
		private string m_Caption_BumpBoxOptions;
		private string m_Caption_AdvancedOptions;
		/// <summary>
		/// Report and graph captions, separate from the Stats and DashReport captions above.
		/// </summary>
		private string m_Caption_OverUnder;
		private string m_Caption_ByRevenue;
		private string m_Caption_ByMode;
		private string m_Caption_ByTransaction;
		private string m_Caption_GraphServiceSpeed;
		private string m_Caption_GraphCustomerCount;
		private string m_Caption_GraphSales;
		private string m_Caption_GraphCheckAverage;
		/// <summary>
		/// Utility captions cover file, network, language, options and movie menus. Their Stop and
		/// Close strings are separate from the movie and message captions with similar names.
		/// </summary>
		private string m_Caption_Utility_File;
		private string m_Caption_Utility_New;
		private string m_Caption_Utility_Open;
		private string m_Caption_Utility_Save;
		private string m_Caption_Utility_SaveAs;
		private string m_Caption_Utility_Stop;
		private string m_Caption_Utility_Close;
		private string m_Caption_Utility_SelectFileToLoad;
		private string m_Caption_Utility_EnterNameForNewFile;
		private string m_Caption_Utility_SelectFileToOpen;
		private string m_Caption_Utility_EnterNameForFile;
		private string m_Caption_Utility_Network;
		private string m_Caption_Utility_NetworkAdapter;
		private string m_Caption_Utility_SubnetMask;
		private string m_Caption_Utility_NetworkGroup;
		private string m_Caption_Utility_CurrentNetworkAdapter;
		private string m_Caption_Utility_CurrentNetworkGroup;
		private string m_Caption_Utility_Language;
		private string m_Caption_Utility_English;
		private string m_Caption_Utility_Spanish;
		private string m_Caption_Utility_French;
		private string m_Caption_Utility_Options;
		private string m_Caption_Utility_RetainReDir;
		private string m_Caption_Utility_SendTimeToCVMs;
		private string m_Caption_Utility_EnableBumpLogging;
		private string m_Caption_Utility_BumpFolder;
		private string m_Caption_Movie_Menu_TrainingVideo;
		private string m_Caption_Movie_Menu_Play;
		private string m_Caption_Movie_Menu_Stop;
		private string m_Caption_Movie_SelectFile;
		private string m_Caption_Movie_Play_Message;
		private string m_Caption_Movie_Stop_Message;
		private string m_Caption_Movie_Error;
		private string m_Caption_Movie_Error_Message;
		/// <summary>
		/// Test-menu captions for the utility, such as SendTestOrder and RemoveAllOrders, each a
		/// single string.
		/// </summary>
		private string m_Caption_Utility_Test;
		private string m_Caption_Utility_SendTestOrder;
		private string m_Caption_Utility_EndOfSale;
		private string m_Caption_Utility_OTF;
		private string m_Caption_Utility_SwitchScreenMode;
		private string m_Caption_Utility_Split;
		private string m_Caption_Utility_Summary;
		private string m_Caption_Utility_Notification;
		private string m_Caption_Utility_Production;
		private string m_Caption_Utility_RemoveAllOrders;
		private string m_Caption_Utility_ResetCVMDevice;
		private string m_Caption_Utility_ExitToDesktop;
		/// <summary>
		/// Message captions come in send, cancel, received and close variants, each with its own
		/// string.
		/// </summary>
		private string m_Caption_Utility_Message;
		private string m_Caption_Utility_SendMessage;
		private string m_Caption_Utility_Message_Send;
		private string m_Caption_Utility_Message_Cancel;
		private string m_Caption_Utility_MessageReceived;
		private string m_Caption_Utility_Message_Close;
		/// <summary>
		/// Recipe utility captions, separate from the Recipe captions used on the display above.
		/// </summary>
		private string m_Caption_Utility_RecipeSend;
		private string m_Caption_Utility_RecipeSelect;
		private string m_Caption_Utility_RecipeExit;
		private string m_Caption_Utility_RecipeClose;
		private string m_Caption_Utility_Recipe;
		private string m_Caption_Utility_RecipeBuilder;
		private string m_Caption_Utility_RecipeNew;
		private string m_Caption_Utility_RecipeOpen;
		private string m_Caption_Utility_RecipeSaveAs;
		private string m_Caption_Utility_RecipeCard;
		private string m_Caption_Utility_RecipeIngred;
		private string m_Caption_Utility_RecipeInstr;
		private string m_Caption_Utility_RecipeInsert;
		private string m_Caption_Utility_RecipeRightClick;
		private string m_Caption_Utility_Help;
		private string m_Caption_Utility_About;
		/// <summary>
		/// Device and status captions for the utility: connected, offline, sending and receiving
		/// each have a distinct string.
		/// </summary>
		private string m_Caption_Utility_MyIP;
		private string m_Caption_Utility_Devices;
		private string m_Caption_Utility_Status;
		private string m_Caption_Utility_Connected;
		private string m_Caption_Utility_OffLine;
		private string m_Caption_Utility_Sending;
		private string m_Caption_Utility_Receiving;
		private string m_Caption_Utility_ReDirection;
		private string m_Caption_Utility_DeviceOptions;
		private string m_Caption_Utility_RemoteView;
		private string m_Caption_Utility_ReportCenter;
		/// <summary>
		/// Eight numbered report button captions plus refresh and print, a set separate from the
		/// dashboard report buttons.
		/// </summary>
		private string m_Caption_Utility_Report1_Button;
		private string m_Caption_Utility_Report2_Button;
		private string m_Caption_Utility_Report3_Button;
		private string m_Caption_Utility_Report4_Button;
		private string m_Caption_Utility_Report5_Button;
		private string m_Caption_Utility_Report6_Button;
		private string m_Caption_Utility_Report7_Button;
		private string m_Caption_Utility_Report8_Button;
		private string m_Caption_Utility_Report_Refresh_Button;
		private string m_Caption_Utility_Report_Print_Button;
		/// <summary>
		/// The remaining utility captions for dialogs and choices, ending with the course timing
		/// caption.
		/// </summary>
		private string m_Caption_Utility_Monitor;
		private string m_Caption_Utility_Reset;
		private string m_Caption_Utility_Apply;
		private string m_Caption_Utility_Cancel;
		private string m_Caption_Utility_Browse;
		private string m_Caption_Utility_ThisDeviceOnly;
		private string m_Caption_Utility_AllDevices;
		private string m_Caption_Utility_OK;
		private string m_Caption_Utility_AlreadyExists;
		private string m_Caption_Utility_DeviceOffLine;
		private string m_Caption_Utility_SendCommand;
		private string m_Caption_Utility_Version;
		private string m_Caption_Utility_By;
		private string m_Caption_Utility_Timing_Course;
	}
}
