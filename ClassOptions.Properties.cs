/*
 * Holds the display, timing, printing, networking, touch and screen-saver settings of ClassOptions
 * as public get/set properties, each backed by one private field. Most accessors store and return
 * the value unchanged. A few guard or reshape it: the font sizes drop out-of-range values, the
 * screen-saver switch reads and writes false in demo mode, and the screen-saver file names live in
 * one comma-joined string with list and array views over it. Mains-away text is trimmed, and the
 * two network printer ports fall back to a fixed port when zero. The printer code strings also
 * have read-only views that convert them through SharedSubs. No property depends on another being
 * set first.
 */
namespace TORNEREL
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    public partial class ClassOptions
    {
        /// <summary>
        /// Plain pass-through. The setter stores the delegate or enum value exactly as given. C#
        /// lets any integer be cast to an enum, so a value outside the named members is kept and
        /// read back as well.
        /// </summary>
        public PreviewRecallFunc PreviewRecallFunction
        {
            get
            {
                return this.m_PreviewRecallFunction;
            }
            set
            {
                this.m_PreviewRecallFunction = value;
            }
        }

        public ParkFunc ParkFunction
        {
            get
            {
                return this.m_ParkFunction;
            }
            set
            {
                this.m_ParkFunction = value;
            }
        }

        /// <summary>
        /// Stored with no check that the value is one of the enum's named members, the same as the
        /// other enum-typed settings here.
        /// </summary>
        public EnumAddToExisting AddToExisting
        {
            get
            {
                return this.m_AddToExisting;
            }
            set
            {
                this.m_AddToExisting = value;
            }
        }

        public PrioritizeFunction PrioritizeBy
        {
            get
            {
                return this.m_PrioritizeBy;
            }
            set
            {
                this.m_PrioritizeBy = value;
            }
        }

        public ConsolidateFunction ConsolidateBy
        {
            get
            {
                return this.m_ConsolidateBy;
            }
            set
            {
                this.m_ConsolidateBy = value;
            }
        }

        /// <summary>
        /// The getter returns whatever the field holds. If no in-range size was ever assigned, that
        /// is the field's initial value.
        /// </summary>
        public int FontSizeForItems
        {
            get
            {
                return this.m_nFontSizeForItems;
            }
            set
            {
                // Out-of-range sizes are dropped silently, not clamped. Setting 5 or 31 leaves the
                // previous size in place, while 6 and 30 are stored. The non-short-circuit &
                // evaluates both comparisons, which has no side effect here.
                if ((value >= 6) & (value <= 30))
                {
                    this.m_nFontSizeForItems = value;
                }
            }
        }

        /// <summary>
        /// Same silently-ignoring setter as FontSizeForItems, but with a tighter upper bound. A
        /// size of 25 is accepted for items yet ignored here.
        /// </summary>
        public int FontSizeForStatusBox
        {
            get
            {
                return this.m_nFontSizeForStatusBox;
            }
            set
            {
                // Accepts 6 through 20 inclusive. A value of 21 or 5 leaves the current size
                // unchanged and raises no error.
                if ((value >= 6) & (value <= 20))
                {
                    this.m_nFontSizeForStatusBox = value;
                }
            }
        }

        /// <summary>
        /// No check ties WarningTime to TargetTime. Any int is stored as given, including a
        /// negative value or a warning larger than the target.
        /// </summary>
        public int WarningTime
        {
            get
            {
                return this.m_nWarningTime;
            }
            set
            {
                this.m_nWarningTime = value;
            }
        }

        /// <summary>
        /// Stored without a bound; zero and negative values are kept.
        /// </summary>
        public int TargetTime
        {
            get
            {
                return this.m_nTargetTime;
            }
            set
            {
                this.m_nTargetTime = value;
            }
        }

        public bool Countdown
        {
            get
            {
                return this.m_bCountdown;
            }
            set
            {
                this.m_bCountdown = value;
            }
        }

        /// <summary>
        /// Declared as a plain int rather than an enum, so the setter accepts any integer and no
        /// set of allowed methods is enforced here.
        /// </summary>
        public int OrderTimingMethod
        {
            get
            {
                return this.m_nOrderTimingMethod;
            }
            set
            {
                this.m_nOrderTimingMethod = value;
            }
        }

        /// <summary>
        /// Not limited to 0–100. A value such as 150 or -5 is stored and returned unchanged.
        /// Nothing keeps it below TargetPercent either.
        /// </summary>
        public int WarningPercent
        {
            get
            {
                return this.m_nWarningPercent;
            }
            set
            {
                this.m_nWarningPercent = value;
            }
        }

        /// <summary>
        /// Unbounded like WarningPercent. The two percentages are independent fields.
        /// </summary>
        public int TargetPercent
        {
            get
            {
                return this.m_nTargetPercent;
            }
            set
            {
                this.m_nTargetPercent = value;
            }
        }

        public bool StatusBoxAtTop
        {
            get
            {
                return this.m_bStatusBoxAtTop;
            }
            set
            {
                this.m_bStatusBoxAtTop = value;
            }
        }

        /// <summary>
        /// Quadrants 1 to 3 share enumStatusBoxDataType, while quadrant 4 uses
        /// enumStatusBoxTimeType. Moving a value between quadrant 4 and the others therefore needs
        /// an explicit cast.
        /// </summary>
        public enumStatusBoxDataType StatusBoxQuad1
        {
            get
            {
                return this.m_StatusBoxQuad1;
            }
            set
            {
                this.m_StatusBoxQuad1 = value;
            }
        }

        public enumStatusBoxDataType StatusBoxQuad2
        {
            get
            {
                return this.m_StatusBoxQuad2;
            }
            set
            {
                this.m_StatusBoxQuad2 = value;
            }
        }

        public enumStatusBoxDataType StatusBoxQuad3
        {
            get
            {
                return this.m_StatusBoxQuad3;
            }
            set
            {
                this.m_StatusBoxQuad3 = value;
            }
        }

        /// <summary>
        /// The only quadrant typed as enumStatusBoxTimeType. Its values are a different enum from
        /// StatusBoxQuad1–3.
        /// </summary>
        public enumStatusBoxTimeType StatusBoxQuad4
        {
            get
            {
                return this.m_StatusBoxQuad4;
            }
            set
            {
                this.m_StatusBoxQuad4 = value;
            }
        }

        /// <summary>
        /// The property has the same name as its type. Inside this class, a member access such as
        /// StatusBoxColorBy.Name is resolved by the C# rule for a member named like its type, so it
        /// may bind to the type or to the property depending on the member.
        /// </summary>
        public StatusBoxColorBy StatusBoxColorBy
        {
            get
            {
                return this.m_StatusBoxColorBy;
            }
            set
            {
                this.m_StatusBoxColorBy = value;
            }
        }

        /// <summary>
        /// Arrays are reference types, so the getter hands out the stored array itself. Changing an
        /// element through the returned array changes the setting with no setter call. The setter
        /// keeps the caller's array, not a copy, and checks neither length nor null.
        /// </summary>
        public string[] StatusBoxColorByText_String
        {
            get
            {
                return this.m_strStatusBoxColorByText_String;
            }
            set
            {
                this.m_strStatusBoxColorByText_String = value;
            }
        }

        /// <summary>
        /// Returned and stored by reference, like the string array above. Nothing here checks that
        /// its length matches StatusBoxColorByText_String.
        /// </summary>
        public System.Drawing.Color[] StatusBoxColorByText_Color
        {
            get
            {
                return this.m_colorStatusBoxColorByText_Color;
            }
            set
            {
                this.m_colorStatusBoxColorByText_Color = value;
            }
        }

        /// <summary>
        /// Returned and stored by reference. Element edits through the returned array take effect
        /// directly, and the setter does not check length or null.
        /// </summary>
        public System.Drawing.Color[] StatusBoxColorByWS
        {
            get
            {
                return this.m_colorStatusBoxColorByWS;
            }
            set
            {
                this.m_colorStatusBoxColorByWS = value;
            }
        }

        public bool MatchServerTextColor
        {
            get
            {
                return this.m_bMatchServerTextColor;
            }
            set
            {
                this.m_bMatchServerTextColor = value;
            }
        }

        public bool MatchRevenueTextColor
        {
            get
            {
                return this.m_bMatchRevenueTextColor;
            }
            set
            {
                this.m_bMatchRevenueTextColor = value;
            }
        }

        public bool MatchModeTextColor
        {
            get
            {
                return this.m_bMatchModeTextColor;
            }
            set
            {
                this.m_bMatchModeTextColor = value;
            }
        }

        public bool UseADAColorblindText
        {
            get
            {
                return this.m_bUseADAColorblindText;
            }
            set
            {
                this.m_bUseADAColorblindText = value;
            }
        }

        public bool ShowServerName
        {
            get
            {
                return this.m_bShowServerName;
            }
            set
            {
                this.m_bShowServerName = value;
            }
        }

        public bool ShowRevenueName
        {
            get
            {
                return this.m_bShowRevenueName;
            }
            set
            {
                this.m_bShowRevenueName = value;
            }
        }

        public bool ShowModeName
        {
            get
            {
                return this.m_bShowModeName;
            }
            set
            {
                this.m_bShowModeName = value;
            }
        }

        public bool ShowCustomerName
        {
            get
            {
                return this.m_bShowCustomerName;
            }
            set
            {
                this.m_bShowCustomerName = value;
            }
        }

        public bool ShowPaid
        {
            get
            {
                return this.m_bShowPaid;
            }
            set
            {
                this.m_bShowPaid = value;
            }
        }

        /// <summary>
        /// Any int is stored as given. Zero and negative digit counts are not rejected here.
        /// </summary>
        public int DigitsOfOrderNumber
        {
            get
            {
                return this.m_nDigitsOfOrderNumber;
            }
            set
            {
                this.m_nDigitsOfOrderNumber = value;
            }
        }

        public bool ShowCompletedLine
        {
            get
            {
                return this.m_bShowCompletedLine;
            }
            set
            {
                this.m_bShowCompletedLine = value;
            }
        }

        public bool OneItemDelay
        {
            get
            {
                return this.m_bOneItemDelay;
            }
            set
            {
                this.m_bOneItemDelay = value;
            }
        }

        public bool DontShowTilComplete
        {
            get
            {
                return this.m_bDontShowTilComplete;
            }
            set
            {
                this.m_bDontShowTilComplete = value;
            }
        }

        public bool StartTimeAtFirstItem
        {
            get
            {
                return this.m_bStartTimeAtFirstItem;
            }
            set
            {
                this.m_bStartTimeAtFirstItem = value;
            }
        }

        public bool ShowCancelledOrders
        {
            get
            {
                return this.m_bShowCancelledOrders;
            }
            set
            {
                this.m_bShowCancelledOrders = value;
            }
        }

        public bool SeparateOrderForEachClient
        {
            get
            {
                return this.m_bSeparateOrderForEachClient;
            }
            set
            {
                this.m_bSeparateOrderForEachClient = value;
            }
        }

        public bool ShowAltText
        {
            get
            {
                return this.m_bShowAltText;
            }
            set
            {
                this.m_bShowAltText = value;
            }
        }

        public bool ShowClientNumber
        {
            get
            {
                return this.m_bShowClientNumber;
            }
            set
            {
                this.m_bShowClientNumber = value;
            }
        }

        public bool ShowRemark
        {
            get
            {
                return this.m_bShowRemark;
            }
            set
            {
                this.m_bShowRemark = value;
            }
        }

        public bool ShowRemarkAtBottom
        {
            get
            {
                return this.m_bShowRemarkAtBottom;
            }
            set
            {
                this.m_bShowRemarkAtBottom = value;
            }
        }

        public bool ShowModQtyOf1
        {
            get
            {
                return this.m_bShowModQtyOf1;
            }
            set
            {
                this.m_bShowModQtyOf1 = value;
            }
        }

        /// <summary>
        /// Plain int with no range check. Any value, including zero or negative, is kept.
        /// </summary>
        public int DriveTerminal
        {
            get
            {
                return this.m_nDriveTerminal;
            }
            set
            {
                this.m_nDriveTerminal = value;
            }
        }

        /// <summary>
        /// Unbounded int, independent of DriveTerminal.
        /// </summary>
        public int DriveMonitor
        {
            get
            {
                return this.m_nDriveMonitor;
            }
            set
            {
                this.m_nDriveMonitor = value;
            }
        }

        /// <summary>
        /// Backed by m_bAccuEnabled, whose name differs from the property's. Search by that field
        /// name when tracing where it is read.
        /// </summary>
        public bool AccuviewEnabled
        {
            get
            {
                return this.m_bAccuEnabled;
            }
            set
            {
                this.m_bAccuEnabled = value;
            }
        }

        /// <summary>
        /// Kept as plain text. The setter does not parse or validate it as an address, so an empty
        /// or malformed string is stored unchanged.
        /// </summary>
        public string AccuviewIP
        {
            get
            {
                return this.m_strAccuIP;
            }
            set
            {
                this.m_strAccuIP = value;
            }
        }

        /// <summary>
        /// No range check on the port. Unlike the network printer ports below, zero is returned as
        /// zero with no fallback.
        /// </summary>
        public int AccuviewPort
        {
            get
            {
                return this.m_nAccuPort;
            }
            set
            {
                this.m_nAccuPort = value;
            }
        }

        public bool EnableNotification
        {
            get
            {
                return this.m_bEnableNotification;
            }
            set
            {
                this.m_bEnableNotification = value;
            }
        }

        /// <summary>
        /// Backed by m_bEnableProd, a shorter name than the property.
        /// </summary>
        public bool EnableProduction
        {
            get
            {
                return this.m_bEnableProd;
            }
            set
            {
                this.m_bEnableProd = value;
            }
        }

        public bool EnableOCS
        {
            get
            {
                return this.m_bEnableOCS;
            }
            set
            {
                this.m_bEnableOCS = value;
            }
        }

        /// <summary>
        /// Stored without checking that the value is a named member of enumOCSFormat.
        /// </summary>
        public enumOCSFormat OCSFormat
        {
            get
            {
                return this.m_OCSFormat;
            }
            set
            {
                this.m_OCSFormat = value;
            }
        }

        public bool OCSShowAds
        {
            get
            {
                return this.m_bOCSShowAds;
            }
            set
            {
                this.m_bOCSShowAds = value;
            }
        }

        /// <summary>
        /// Rectangle is a struct, so the getter returns a copy. Assigning to a member of the
        /// returned value, such as OCSTextArea.Width, does not compile. Build a new Rectangle and
        /// assign the whole value instead. No check keeps this area apart from OCSAdArea.
        /// </summary>
        public System.Drawing.Rectangle OCSTextArea
        {
            get
            {
                return this.m_rectOCSTextArea;
            }
            set
            {
                this.m_rectOCSTextArea = value;
            }
        }

        /// <summary>
        /// Returned by value like OCSTextArea. Replace the whole rectangle to change it, since
        /// editing a field of the returned copy cannot update the setting.
        /// </summary>
        public System.Drawing.Rectangle OCSAdArea
        {
            get
            {
                return this.m_rectOCSAdArea;
            }
            set
            {
                this.m_rectOCSAdArea = value;
            }
        }

        public bool Enable4ScreenButton
        {
            get
            {
                return this.m_bEnable4ScreenButton;
            }
            set
            {
                this.m_bEnable4ScreenButton = value;
            }
        }

        public bool Enable8ScreenButton
        {
            get
            {
                return this.m_bEnable8ScreenButton;
            }
            set
            {
                this.m_bEnable8ScreenButton = value;
            }
        }

        public bool EnableSplitButton
        {
            get
            {
                return this.m_bEnableSplitButton;
            }
            set
            {
                this.m_bEnableSplitButton = value;
            }
        }

        public bool EnableSummaryButton
        {
            get
            {
                return this.m_bEnableSummaryButton;
            }
            set
            {
                this.m_bEnableSummaryButton = value;
            }
        }

        public bool EnableChangeNumberOfColumns
        {
            get
            {
                return this.m_bEnableChangeNumberOfColumns;
            }
            set
            {
                this.m_bEnableChangeNumberOfColumns = value;
            }
        }

        public bool EnableRecall
        {
            get
            {
                return this.m_bEnableRecall;
            }
            set
            {
                this.m_bEnableRecall = value;
            }
        }

        public bool EnablePreview
        {
            get
            {
                return this.m_bEnablePreview;
            }
            set
            {
                this.m_bEnablePreview = value;
            }
        }

        public bool EnableBeepOnNewOrder
        {
            get
            {
                return this.m_bEnableBeepOnNewOrder;
            }
            set
            {
                this.m_bEnableBeepOnNewOrder = value;
            }
        }

        public bool EnableBeepOnComplete
        {
            get
            {
                return this.m_bEnableBeepOnComplete;
            }
            set
            {
                this.m_bEnableBeepOnComplete = value;
            }
        }

        public bool EnableBeepOnBlank
        {
            get
            {
                return this.m_bEnableBeepOnBlank;
            }
            set
            {
                this.m_bEnableBeepOnBlank = value;
            }
        }

        public bool BeepUsingPCSpeakers
        {
            get
            {
                return this.m_bBeepUsingPCSpeakers;
            }
            set
            {
                this.m_bBeepUsingPCSpeakers = value;
            }
        }

        public bool AllowBumpIncomplete
        {
            get
            {
                return this.m_bAllowBumpIncomplete;
            }
            set
            {
                this.m_bAllowBumpIncomplete = value;
            }
        }

        public bool AllowUnBump
        {
            get
            {
                return this.m_bAllowUnBump;
            }
            set
            {
                this.m_bAllowUnBump = value;
            }
        }

        public bool ConfirmBump
        {
            get
            {
                return this.m_bConfirmBump;
            }
            set
            {
                this.m_bConfirmBump = value;
            }
        }

        /// <summary>
        /// Backed by m_bShowBB, a shorter name than the property.
        /// </summary>
        public bool ShowBumpBox
        {
            get
            {
                return this.m_bShowBB;
            }
            set
            {
                this.m_bShowBB = value;
            }
        }

        public bool PrintOnOrderReceived
        {
            get
            {
                return this.m_bPrintOnOrderReceived;
            }
            set
            {
                this.m_bPrintOnOrderReceived = value;
            }
        }

        public bool PrintChitOnBump
        {
            get
            {
                return this.m_bPrintChitOnBump;
            }
            set
            {
                this.m_bPrintChitOnBump = value;
            }
        }

        public bool ConditionalPrinting
        {
            get
            {
                return this.m_bConditionalPrinting;
            }
            set
            {
                this.m_bConditionalPrinting = value;
            }
        }

        /// <summary>
        /// Stored exactly as given, without the trimming MainsAwayText applies. Leading or trailing
        /// spaces are kept, and null is accepted.
        /// </summary>
        public string ConditionalPrintingText
        {
            get
            {
                return this.m_strConditionalPrintingText;
            }
            set
            {
                this.m_strConditionalPrintingText = value;
            }
        }

        public bool PrintChitOnFire
        {
            get
            {
                return this.m_bPrintChitOnFire;
            }
            set
            {
                this.m_bPrintChitOnFire = value;
            }
        }

        public bool ShowTimeStatsOnChits
        {
            get
            {
                return this.m_bShowTimeStatsOnChits;
            }
            set
            {
                this.m_bShowTimeStatsOnChits = value;
            }
        }

        public bool PrintChitForEachItem
        {
            get
            {
                return this.m_bPrintChitForEachItem;
            }
            set
            {
                this.m_bPrintChitForEachItem = value;
            }
        }

        public bool PrintChitForEachClient
        {
            get
            {
                return this.m_bPrintChitForEachClient;
            }
            set
            {
                this.m_bPrintChitForEachClient = value;
            }
        }

        /// <summary>
        /// Stored as any int with no check. Zero and negative values pass through unchanged.
        /// </summary>
        public int ForwardOnBump
        {
            get
            {
                return this.m_nForwardOnBump;
            }
            set
            {
                this.m_nForwardOnBump = value;
            }
        }

        /// <summary>
        /// Unbounded int, kept separately from ForwardOnBump.
        /// </summary>
        public int ForwardOnFire
        {
            get
            {
                return this.m_nForwardOnFire;
            }
            set
            {
                this.m_nForwardOnFire = value;
            }
        }

        public bool ForwardElapsedTime
        {
            get
            {
                return this.m_bForwardElapsedTime;
            }
            set
            {
                this.m_bForwardElapsedTime = value;
            }
        }

        public bool SendGlobalBump
        {
            get
            {
                return this.m_bSendGlobalBump;
            }
            set
            {
                this.m_bSendGlobalBump = value;
            }
        }

        public bool ReceiveGlobalBump
        {
            get
            {
                return this.m_bReceiveGlobalBump;
            }
            set
            {
                this.m_bReceiveGlobalBump = value;
            }
        }

        /// <summary>
        /// A single string kept verbatim. It is not split or parsed here, so any list format is
        /// decided by the code that reads it.
        /// </summary>
        public string GlobalBumpList
        {
            get
            {
                return this.m_strGlobalBumpList;
            }
            set
            {
                this.m_strGlobalBumpList = value;
            }
        }

        public bool SendGlobalPark
        {
            get
            {
                return this.m_bSendGlobalPark;
            }
            set
            {
                this.m_bSendGlobalPark = value;
            }
        }

        public bool ReceiveGlobalPark
        {
            get
            {
                return this.m_bReceiveGlobalPark;
            }
            set
            {
                this.m_bReceiveGlobalPark = value;
            }
        }

        /// <summary>
        /// Kept verbatim and not parsed here, like GlobalBumpList.
        /// </summary>
        public string GlobalParkList
        {
            get
            {
                return this.m_strGlobalParkList;
            }
            set
            {
                this.m_strGlobalParkList = value;
            }
        }

        public bool SendGlobalScreenMode
        {
            get
            {
                return this.m_bSendGlobalScreenMode;
            }
            set
            {
                this.m_bSendGlobalScreenMode = value;
            }
        }

        public bool ReceiveGlobalScreenMode
        {
            get
            {
                return this.m_bReceiveGlobalScreenMode;
            }
            set
            {
                this.m_bReceiveGlobalScreenMode = value;
            }
        }

        /// <summary>
        /// Stored as one unparsed string, the same as the other global lists.
        /// </summary>
        public string GlobalScreenModeList
        {
            get
            {
                return this.m_strGlobalScreenModeList;
            }
            set
            {
                this.m_strGlobalScreenModeList = value;
            }
        }

        /// <summary>
        /// The bump-box type, overlay and invert settings are three independent fields with no
        /// cross-checks.
        /// </summary>
        public BB_Type BBType
        {
            get
            {
                return this.m_BBType;
            }
            set
            {
                this.m_BBType = value;
            }
        }

        public BB_Overlay BBOverlay
        {
            get
            {
                return this.m_BBOverlay;
            }
            set
            {
                this.m_BBOverlay = value;
            }
        }

        public bool BBInvert
        {
            get
            {
                return this.m_bBBInvert;
            }
            set
            {
                this.m_bBBInvert = value;
            }
        }
        public string MonitorName
        {
            get
            {
                return this.m_strMonitorName;
            }
            set
            {
                this.m_strMonitorName = value;
            }
        }

        public bool ShowMonitorName
        {
            get
            {
                return this.m_bShowMonitorName;
            }
            set
            {
                this.m_bShowMonitorName = value;
            }
        }

        public bool ShowTimeOfDay
        {
            get
            {
                return this.m_bShowTimeOfDay;
            }
            set
            {
                this.m_bShowTimeOfDay = value;
            }
        }

        public bool ShowAverageOrderTime
        {
            get
            {
                return this.m_bShowAverageOrderTime;
            }
            set
            {
                this.m_bShowAverageOrderTime = value;
            }
        }

        public bool ShowBumpNumbers
        {
            get
            {
                return this.m_bShowBumpNumbers;
            }
            set
            {
                this.m_bShowBumpNumbers = value;
            }
        }

        public bool BumpByNumber
        {
            get
            {
                return this.m_bBumpByNumber;
            }
            set
            {
                this.m_bBumpByNumber = value;
            }
        }

        /// <summary>
        /// No upper or lower bound is applied. Zero and negative capacities are stored as given.
        /// </summary>
        public int AverageOrderCapacity
        {
            get
            {
                return this.m_nAverageOrderCapacity;
            }
            set
            {
                this.m_nAverageOrderCapacity = value;
            }
        }

        /// <summary>
        /// Stored with no check that the value is a named member of ScreenMode.
        /// </summary>
        public ScreenMode DefaultScreenMode
        {
            get
            {
                return this.m_DefaultScreenMode;
            }
            set
            {
                this.m_DefaultScreenMode = value;
            }
        }

        /// <summary>
        /// The caption strings from here on are stored and returned exactly as given. There is no
        /// trimming, no null check and no default text in these accessors.
        /// </summary>
        public string Caption_Recipe_UtilNotRunning1
        {
            get
            {
                return this.m_Caption_Recipe_UtilNotRunning1;
            }
            set
            {
                this.m_Caption_Recipe_UtilNotRunning1 = value;
            }
        }

        public string Caption_Recipe_UtilNotRunning2
        {
            get
            {
                return this.m_Caption_Recipe_UtilNotRunning2;
            }
            set
            {
                this.m_Caption_Recipe_UtilNotRunning2 = value;
            }
        }

        public string Caption_Recipe_RetrieveRecipe
        {
            get
            {
                return this.m_Caption_Recipe_RetrieveRecipe;
            }
            set
            {
                this.m_Caption_Recipe_RetrieveRecipe = value;
            }
        }

        public string Caption_RestoreToExit
        {
            get
            {
                return this.m_Caption_RestoreToExit;
            }
            set
            {
                this.m_Caption_RestoreToExit = value;
            }
        }

        public string Caption_Recipe_SelectOrder
        {
            get
            {
                return this.m_Caption_Recipe_SelectOrder;
            }
            set
            {
                this.m_Caption_Recipe_SelectOrder = value;
            }
        }

        public string Caption_Recipe_SelectItem1
        {
            get
            {
                return this.m_Caption_Recipe_SelectItem1;
            }
            set
            {
                this.m_Caption_Recipe_SelectItem1 = value;
            }
        }

        public string Caption_Recipe_SelectItem2
        {
            get
            {
                return this.m_Caption_Recipe_SelectItem2;
            }
            set
            {
                this.m_Caption_Recipe_SelectItem2 = value;
            }
        }

        public string Caption_Recipe_SelectItem3
        {
            get
            {
                return this.m_Caption_Recipe_SelectItem3;
            }
            set
            {
                this.m_Caption_Recipe_SelectItem3 = value;
            }
        }

        public string Caption_Recipe_SelectItem4
        {
            get
            {
                return this.m_Caption_Recipe_SelectItem4;
            }
            set
            {
                this.m_Caption_Recipe_SelectItem4 = value;
            }
        }

        public string Caption_Recipe_Close_Upper
        {
            get
            {
                return this.m_Caption_Recipe_Close_Upper;
            }
            set
            {
                this.m_Caption_Recipe_Close_Upper = value;
            }
        }

        public string Caption_Recipe_Close_Lower
        {
            get
            {
                return this.m_Caption_Recipe_Close_Lower;
            }
            set
            {
                this.m_Caption_Recipe_Close_Lower = value;
            }
        }

        public string Caption_Recipe_Select_Upper
        {
            get
            {
                return this.m_Caption_Recipe_Select_Upper;
            }
            set
            {
                this.m_Caption_Recipe_Select_Upper = value;
            }
        }

        public string Caption_Recipe_Select_Lower
        {
            get
            {
                return this.m_Caption_Recipe_Select_Lower;
            }
            set
            {
                this.m_Caption_Recipe_Select_Lower = value;
            }
        }

        public string Caption_Recipe_Preview_Upper
        {
            get
            {
                return this.m_Caption_Recipe_Preview_Upper;
            }
            set
            {
                this.m_Caption_Recipe_Preview_Upper = value;
            }
        }

        public string Caption_Recipe_Preview_Lower
        {
            get
            {
                return this.m_Caption_Recipe_Preview_Lower;
            }
            set
            {
                this.m_Caption_Recipe_Preview_Lower = value;
            }
        }

        public string Caption_Recipe_Recall_Upper
        {
            get
            {
                return this.m_Caption_Recipe_Recall_Upper;
            }
            set
            {
                this.m_Caption_Recipe_Recall_Upper = value;
            }
        }

        public string Caption_Recipe_Recall_Lower
        {
            get
            {
                return this.m_Caption_Recipe_Recall_Lower;
            }
            set
            {
                this.m_Caption_Recipe_Recall_Lower = value;
            }
        }

        /// <summary>
        /// Demo mode is checked on every read, so while CVM.DemoMode is true the getter reports
        /// false whatever the field holds.
        /// </summary>
        public bool ScreenSaverEnable
        {
            get
            {
                if (!CVM.DemoMode)
                {
                    return this.m_bScreenSaverEnable;
                }
                return false;
            }
            set
            {
                // In demo mode the setter writes false instead of the given value. For example,
                // setting true in demo mode stores false. After demo mode ends, the getter still
                // returns false until true is assigned again.
                if (!CVM.DemoMode)
                {
                    this.m_bScreenSaverEnable = value;
                }
                else
                {
                    this.m_bScreenSaverEnable = false;
                }
            }
        }

        /// <summary>
        /// No unit or bound is enforced here, so zero and negative timeouts are stored unchanged.
        /// </summary>
        public int ScreenSaverTimeout
        {
            get
            {
                return this.m_nScreenSaverTimeout;
            }
            set
            {
                this.m_nScreenSaverTimeout = value;
            }
        }

        public bool ScreenSaverUseImages
        {
            get
            {
                return this.m_bScreenSaverUseImages;
            }
            set
            {
                this.m_bScreenSaverUseImages = value;
            }
        }

        /// <summary>
        /// Backed by m_nScreenSaverRotate, a shorter name than the property. No bound is enforced.
        /// </summary>
        public int ScreenSaverRotationTimeout
        {
            get
            {
                return this.m_nScreenSaverRotate;
            }
            set
            {
                this.m_nScreenSaverRotate = value;
            }
        }

        /// <summary>
        /// The raw comma-joined form of the file names. The list and array properties below read
        /// and write this same field, so all three always reflect one value.
        /// </summary>
        public string ScreenSaverFileNames
        {
            get
            {
                return this.m_strScreenSaverFileNames;
            }
            set
            {
                this.m_strScreenSaverFileNames = value;
            }
        }

        /// <summary>
        /// Each read builds a new list from the stored string. Adding or removing entries in the
        /// returned list does not change the setting until the list is assigned back.
        /// </summary>
        public List<string> ScreenSaverFileNameList
        {
            get
            {
                // Split keeps empty entries. An empty stored string gives a list with one empty
                // string, and "a.jpg,,b.jpg" gives three entries, the middle one empty. The stored
                // string must be non-null for Split to run.
                return new List<string>(this.m_strScreenSaverFileNames.Split(new char[] { ',' }));
            }
            set
            {
                // Joins the entries with commas. A file name that itself contains a comma comes
                // back as two entries on the next read, so names must be comma-free to round-trip.
                // The assigned list must be non-null.
                this.m_strScreenSaverFileNames = string.Join(",", value.ToArray());
            }
        }

        /// <summary>
        /// Same split and join rules as the list view, without the List wrapper. Each read returns
        /// a fresh array, so element edits are lost unless the array is assigned back.
        /// </summary>
        public string[] ScreenSaverFileNameArray
        {
            get
            {
                // Empty entries are kept. An empty stored string yields a one-element array
                // holding "".
                return this.m_strScreenSaverFileNames.Split(new char[] { ',' });
            }
            set
            {
                // string.Join puts commas between the elements. An array of {"a.jpg", "b.jpg"} is
                // stored as "a.jpg,b.jpg".
                this.m_strScreenSaverFileNames = string.Join(",", value);
            }
        }

        public bool UseItemTiming
        {
            get
            {
                return this.m_bUseItemTiming;
            }
            set
            {
                this.m_bUseItemTiming = value;
            }
        }

        public bool SendOrderBumpedToCVMUtility
        {
            get
            {
                return this.m_bSendOrderBumpedToCVMUtility;
            }
            set
            {
                this.m_bSendOrderBumpedToCVMUtility = value;
            }
        }

        /// <summary>
        /// Stored as given. The matching text criterion is kept separately in SplitByText.
        /// </summary>
        public IndexSearchParameter SplitBy
        {
            get
            {
                return this.m_SplitBy;
            }
            set
            {
                this.m_SplitBy = value;
            }
        }

        public ordSplitPosition SplitDefaultPosition
        {
            get
            {
                return this.m_SplitDefaultPosition;
            }
            set
            {
                this.m_SplitDefaultPosition = value;
            }
        }

        /// <summary>
        /// Plain string stored as given, with no trimming or null check.
        /// </summary>
        public string SplitByText
        {
            get
            {
                return this.m_strSplitByText;
            }
            set
            {
                this.m_strSplitByText = value;
            }
        }

        public SummaryFunction SummaryBy
        {
            get
            {
                return this.m_SummaryBy;
            }
            set
            {
                this.m_SummaryBy = value;
            }
        }

        /// <summary>
        /// A single unparsed string. Any separator or format it uses is decided by the code that
        /// reads it.
        /// </summary>
        public string SummaryDivisionList
        {
            get
            {
                return this.m_strSummaryDivisionList;
            }
            set
            {
                this.m_strSummaryDivisionList = value;
            }
        }

        public enumProdFunction Prod_Function
        {
            get
            {
                return this.m_Prod_Function;
            }
            set
            {
                this.m_Prod_Function = value;
            }
        }

        /// <summary>
        /// A separate field from EnableFire below. Setting one does not change the other, so each
        /// flag must be set where it is meant to apply.
        /// </summary>
        public bool Prod_EnableFire { get { return m_bProd_EnableFire; } set { m_bProd_EnableFire = value; } }

        /// <summary>
        /// Independent of Prod_EnableFire and of EnableItemFire. Each has its own backing field.
        /// </summary>
        public bool EnableFire
        {
            get
            {
                return this.m_bEnableFire;
            }
            set
            {
                this.m_bEnableFire = value;
            }
        }

        public bool EnableStrikeoutOnFire
        {
            get
            {
                return this.m_bEnableStrikeoutOnFire;
            }
            set
            {
                this.m_bEnableStrikeoutOnFire = value;
            }
        }

        public bool EnableDualCookLine
        {
            get
            {
                return this.m_bEnableDualCookLine;
            }
            set
            {
                this.m_bEnableDualCookLine = value;
            }
        }

        /// <summary>
        /// Stored as given. No other setting is changed when it is switched.
        /// </summary>
        public bool Prod_SortByTime
        {
            get
            {
                return this.m_bProd_SortByTime;
            }
            set
            {
                this.m_bProd_SortByTime = value;
            }
        }

        public bool Timing_ShowCourseNumber
        {
            get
            {
                return this.m_bTiming_ShowCourseNumber;
            }
            set
            {
                this.m_bTiming_ShowCourseNumber = value;
            }
        }

        public bool Timing_PrintCourseNumber
        {
            get
            {
                return this.m_bTiming_PrintCourseNumber;
            }
            set
            {
                this.m_bTiming_PrintCourseNumber = value;
            }
        }

        public bool Timing_ShowReadyOrdersFirst
        {
            get
            {
                return this.m_bTiming_ShowReadyOrdersFirst;
            }
            set
            {
                this.m_bTiming_ShowReadyOrdersFirst = value;
            }
        }

        public bool Timing_Expo_ShowReadyItemsInMDColor
        {
            get
            {
                return this.m_bTiming_Expo_ShowReadyItemsInMDColor;
            }
            set
            {
                this.m_bTiming_Expo_ShowReadyItemsInMDColor = value;
            }
        }

        public bool MgrExpo_RestartTimeWhenOrderIsReady
        {
            get
            {
                return this.m_bMgrExpo_RestartTimeWhenOrderIsReady;
            }
            set
            {
                this.m_bMgrExpo_RestartTimeWhenOrderIsReady = value;
            }
        }

        /// <summary>
        /// Touch_Enable, the touch panel size and the ten touch function slots are separate fields.
        /// None is cleared or checked when another changes.
        /// </summary>
        public bool Touch_Enable
        {
            get
            {
                return this.m_bTouch_Enable;
            }
            set
            {
                this.m_bTouch_Enable = value;
            }
        }

        /// <summary>
        /// Item-level fire and bump flags are separate fields from EnableFire and the bump-related
        /// settings above.
        /// </summary>
        public bool EnableItemFire { get { return m_bEnableItemFire; } set { m_bEnableItemFire = value; } }
        public bool EnableItemBump { get { return m_bEnableItemBump; } set { m_bEnableItemBump = value; } }

        public bool SelectByCourse
        {
            get
            {
                return this.m_bSelectByCourse;
            }
            set
            {
                this.m_bSelectByCourse = value;
            }
        }

        public bool SelectByItem
        {
            get
            {
                return this.m_bSelectByItem;
            }
            set
            {
                this.m_bSelectByItem = value;
            }
        }

        public bool MainsAwayEnabled
        {
            get
            {
                return this.m_bMainsAwayEnabled;
            }
            set
            {
                this.m_bMainsAwayEnabled = value;
            }
        }

        /// <summary>
        /// Trimmed on both read and write. A value placed in the field without this setter still
        /// comes back without outer whitespace. For example, "  Mains away  " is stored and
        /// returned as "Mains away", and an all-space string becomes "".
        /// </summary>
        public string MainsAwayText
        {
            get
            {
                return this.m_strMainsAwayText.Trim();
            }
            set
            {
                // Calls Trim on the incoming value, so assigning null throws a
                // NullReferenceException instead of storing null.
                this.m_strMainsAwayText = value.Trim();
            }
        }

        /// <summary>
        /// No unit or bound is enforced; any int is kept.
        /// </summary>
        public int MainsAwayTimeout
        {
            get
            {
                return this.m_nMainsAwayTimeout;
            }
            set
            {
                this.m_nMainsAwayTimeout = value;
            }
        }

        /// <summary>
        /// Unlike FontSizeForItems, neither the touch panel height nor the touch font size is
        /// range-checked. Any int is stored.
        /// </summary>
        public int Touch_PanelHeight
        {
            get
            {
                return this.m_nTouch_PanelHeight;
            }
            set
            {
                this.m_nTouch_PanelHeight = value;
            }
        }

        public int Touch_FontSize
        {
            get
            {
                return this.m_nTouch_FontSize;
            }
            set
            {
                this.m_nTouch_FontSize = value;
            }
        }

        /// <summary>
        /// The ten slots are independent. The same function may be assigned to several slots, and
        /// no slot is checked against another.
        /// </summary>
        public enumTouchFunction Touch_Function_1
        {
            get
            {
                return this.m_Touch_Function_1;
            }
            set
            {
                this.m_Touch_Function_1 = value;
            }
        }

        public enumTouchFunction Touch_Function_2
        {
            get
            {
                return this.m_Touch_Function_2;
            }
            set
            {
                this.m_Touch_Function_2 = value;
            }
        }

        public enumTouchFunction Touch_Function_3
        {
            get
            {
                return this.m_Touch_Function_3;
            }
            set
            {
                this.m_Touch_Function_3 = value;
            }
        }

        public enumTouchFunction Touch_Function_4
        {
            get
            {
                return this.m_Touch_Function_4;
            }
            set
            {
                this.m_Touch_Function_4 = value;
            }
        }

        public enumTouchFunction Touch_Function_5
        {
            get
            {
                return this.m_Touch_Function_5;
            }
            set
            {
                this.m_Touch_Function_5 = value;
            }
        }

        public enumTouchFunction Touch_Function_6
        {
            get
            {
                return this.m_Touch_Function_6;
            }
            set
            {
                this.m_Touch_Function_6 = value;
            }
        }

        public enumTouchFunction Touch_Function_7
        {
            get
            {
                return this.m_Touch_Function_7;
            }
            set
            {
                this.m_Touch_Function_7 = value;
            }
        }

        public enumTouchFunction Touch_Function_8
        {
            get
            {
                return this.m_Touch_Function_8;
            }
            set
            {
                this.m_Touch_Function_8 = value;
            }
        }

        public enumTouchFunction Touch_Function_9
        {
            get
            {
                return this.m_Touch_Function_9;
            }
            set
            {
                this.m_Touch_Function_9 = value;
            }
        }

        public enumTouchFunction Touch_Function_10
        {
            get
            {
                return this.m_Touch_Function_10;
            }
            set
            {
                this.m_Touch_Function_10 = value;
            }
        }

        /// <summary>
        /// The backing field's m_str prefix does not match its contents, which hold a
        /// printerInterfaces enum value, not a string.
        /// </summary>
        public printerInterfaces PrinterInterface
        {
            get
            {
                return this.m_strPrinterInterface;
            }
            set
            {
                this.m_strPrinterInterface = value;
            }
        }

        /// <summary>
        /// Stored as plain text. The address is not parsed or validated here.
        /// </summary>
        public string NetworkPrinter_IP
        {
            get
            {
                return this.m_strNetworkPrinter_IP;
            }
            set
            {
                this.m_strNetworkPrinter_IP = value;
            }
        }

        /// <summary>
        /// Zero is treated as unset. Only the getter substitutes the fallback port, so the field
        /// itself still holds 0.
        /// </summary>
        public int NetworkPrinter_Port
        {
            get
            {
                // With the field at 0, reads return 0x2382. A port explicitly set to 0 therefore
                // cannot be read back as 0. Negative values, or values above the valid port range,
                // are returned unchanged.
                if (this.m_nNetworkPrinter_Port == 0)
                {
                    return 0x2382;
                }
                return this.m_nNetworkPrinter_Port;
            }
            set
            {
                this.m_nNetworkPrinter_Port = value;
            }
        }

        /// <summary>
        /// Independent of PrinterInterface. The backup may use a different interface type from the
        /// primary printer.
        /// </summary>
        public printerInterfaces BackupPrinterInterface
        {
            get
            {
                return this.m_strBackupPrinterInterface;
            }
            set
            {
                this.m_strBackupPrinterInterface = value;
            }
        }

        public string NetworkPrinter_BackupIP
        {
            get
            {
                return this.m_strNetworkPrinter_BackupIP;
            }
            set
            {
                this.m_strNetworkPrinter_BackupIP = value;
            }
        }

        /// <summary>
        /// Uses the same zero-means-fallback rule as NetworkPrinter_Port.
        /// </summary>
        public int NetworkPrinter_BackupPort
        {
            get
            {
                // Falls back to the same 0x2382 constant as the primary port. If both ports are
                // zero, the primary and backup read back the same port.
                if (this.m_nNetworkPrinter_BackupPort == 0)
                {
                    return 0x2382;
                }
                return this.m_nNetworkPrinter_BackupPort;
            }
            set
            {
                this.m_nNetworkPrinter_BackupPort = value;
            }
        }

        /// <summary>
        /// Like the interface fields, the m_str-prefixed field holds an enum value, here of type
        /// printerTypes.
        /// </summary>
        public printerTypes NetworkPrinter_Type
        {
            get
            {
                return this.m_strNetworkPrinter_Type;
            }
            set
            {
                this.m_strNetworkPrinter_Type = value;
            }
        }

        /// <summary>
        /// The status inquiry and status-ready strings are returned exactly as stored. Unlike the
        /// codes below, they have no converting _GetCharString view.
        /// </summary>
        public string NetworkPrinter_StatusInquiry
        {
            get
            {
                return this.m_strNetworkPrinter_StatusInquiry;
            }
            set
            {
                this.m_strNetworkPrinter_StatusInquiry = value;
            }
        }

        public string NetworkPrinter_StatusReady
        {
            get
            {
                return this.m_strNetworkPrinter_StatusReady;
            }
            set
            {
                this.m_strNetworkPrinter_StatusReady = value;
            }
        }

        /// <summary>
        /// Kept in editable form. The companion NetworkPrinter_SingleWide_GetCharString returns the
        /// converted version, so edit this property and send the converted one.
        /// </summary>
        public string NetworkPrinter_SingleWide
        {
            get
            {
                return this.m_strNetworkPrinter_SingleWide;
            }
            set
            {
                this.m_strNetworkPrinter_SingleWide = value;
            }
        }

        /// <summary>
        /// Computed on every read through SharedSubs, with nothing cached. A change to
        /// NetworkPrinter_SingleWide shows up on the next read, and SharedSubs decides how input it
        /// cannot convert is handled.
        /// </summary>
        public string NetworkPrinter_SingleWide_GetCharString =>
            SharedSubs.ReadableHexString_To_NonPrintableString(this.m_strNetworkPrinter_SingleWide);

        public string NetworkPrinter_DoubleWide
        {
            get
            {
                return this.m_strNetworkPrinter_DoubleWide;
            }
            set
            {
                this.m_strNetworkPrinter_DoubleWide = value;
            }
        }

        /// <summary>
        /// Converted from the stored double-wide code on every read, the same way as the
        /// single-wide view.
        /// </summary>
        public string NetworkPrinter_DoubleWide_GetCharString =>
            SharedSubs.ReadableHexString_To_NonPrintableString(this.m_strNetworkPrinter_DoubleWide);

        public string NetworkPrinter_RedOn
        {
            get
            {
                return this.m_strNetworkPrinter_RedOn;
            }
            set
            {
                this.m_strNetworkPrinter_RedOn = value;
            }
        }

        /// <summary>
        /// Read-only view that converts NetworkPrinter_RedOn through SharedSubs each time it is
        /// read.
        /// </summary>
        public string NetworkPrinter_RedOn_GetCharString =>
            SharedSubs.ReadableHexString_To_NonPrintableString(this.m_strNetworkPrinter_RedOn);

        public string NetworkPrinter_RedOff
        {
            get
            {
                return this.m_strNetworkPrinter_RedOff;
            }
            set
            {
                this.m_strNetworkPrinter_RedOff = value;
            }
        }

        /// <summary>
        /// Converts the stored red-off code on each read. It reflects any change to
        /// NetworkPrinter_RedOff immediately.
        /// </summary>
        public string NetworkPrinter_RedOff_GetCharString =>
            SharedSubs.ReadableHexString_To_NonPrintableString(this.m_strNetworkPrinter_RedOff);

        public string NetworkPrinter_Cut
        {
            get
            {
                return this.m_strNetworkPrinter_Cut;
            }
            set
            {
                this.m_strNetworkPrinter_Cut = value;
            }
        }

        /// <summary>
        /// Converted from NetworkPrinter_Cut on every read, with no caching.
        /// </summary>
        public string NetworkPrinter_Cut_GetCharString =>
            SharedSubs.ReadableHexString_To_NonPrintableString(this.m_strNetworkPrinter_Cut);

        public bool PrintOrderStatus
        {
            get
            {
                return this.m_bPrintOrderStatus;
            }
            set
            {
                this.m_bPrintOrderStatus = value;
            }
        }

        /// <summary>
        /// Each Print* flag has its own field, separate from the matching Show* flag. Turning off
        /// ShowServerName, for example, leaves PrintServerName unchanged.
        /// </summary>
        public bool PrintServerName
        {
            get
            {
                return this.m_bPrintServerName;
            }
            set
            {
                this.m_bPrintServerName = value;
            }
        }

        public bool PrintRevenueName
        {
            get
            {
                return this.m_bPrintRevenueName;
            }
            set
            {
                this.m_bPrintRevenueName = value;
            }
        }

        public bool PrintModeName
        {
            get
            {
                return this.m_bPrintModeName;
            }
            set
            {
                this.m_bPrintModeName = value;
            }
        }

        public bool PrintCustomerName
        {
            get
            {
                return this.m_bPrintCustomerName;
            }
            set
            {
                this.m_bPrintCustomerName = value;
            }
        }

        public bool PrintDeliveryInfo
        {
            get
            {
                return this.m_bPrintDeliveryInfo;
            }
            set
            {
                this.m_bPrintDeliveryInfo = value;
            }
        }

        public bool PrintPaid
        {
            get
            {
                return this.m_bPrintPaid;
            }
            set
            {
                this.m_bPrintPaid = value;
            }
        }

        public bool PrintAmount
        {
            get
            {
                return this.m_bPrintAmount;
            }
            set
            {
                this.m_bPrintAmount = value;
            }
        }

        public bool PrintAltText
        {
            get
            {
                return this.m_bPrintAltText;
            }
            set
            {
                this.m_bPrintAltText = value;
            }
        }

        public bool PrintClientSeatNumber
        {
            get
            {
                return this.m_bPrintClientSeatNumber;
            }
            set
            {
                this.m_bPrintClientSeatNumber = value;
            }
        }

        public bool PrintRemark
        {
            get
            {
                return this.m_bPrintRemark;
            }
            set
            {
                this.m_bPrintRemark = value;
            }
        }

        /// <summary>
        /// Separate from ShowRemarkAtBottom, so on-screen and printed remark placement can differ.
        /// </summary>
        public bool PrintRemarkAtBottom { get { return m_bPrintRemarkAtBottom; } set { m_bPrintRemarkAtBottom = value; } }

        /// <summary>
        /// Color is a struct, so each getter returns a copy. These colors are separate fields from
        /// the StatusBoxColorByText_Color and StatusBoxColorByWS arrays.
        /// </summary>
        public Color Color_MonitorName { get { return m_colorMonitorName; } set { m_colorMonitorName = value; } }
        public Color Color_TimeOfDay { get { return m_colorTimeOfDay; } set { m_colorTimeOfDay = value; } }
        public Color Color_AvgOrderTime { get { return m_colorAvgOrderTime; } set { m_colorAvgOrderTime = value; } }
        public Color Color_OrdersWaiting { get { return m_colorOrdersWaiting; } set { m_colorOrdersWaiting = value; } }
        public Color Color_BumpNumbers { get { return m_colorBumpNumbers; } set { m_colorBumpNumbers = value; } }
        /// <summary>
        /// Text, border and fill colors for each label are three independent fields. Changing one
        /// never adjusts the others.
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
        /// The order-highlight border and fill are stored separately, with no contrast or equality
        /// check between them.
        /// </summary>
        public Color Color_OrderHighlightBorder { get { return m_colorOrderHighlightBorder; } set { m_colorOrderHighlightBorder = value; } }
        public Color Color_OrderHighlightFill { get { return m_colorOrderHighlightFill; } set { m_colorOrderHighlightFill = value; } }
        public Color Color_VoidedText { get { return m_colorVoidedText; } set { m_colorVoidedText = value; } }
        public Color Color_VoidedBorder { get { return m_colorVoidedBorder; } set { m_colorVoidedBorder = value; } }
    }
}
