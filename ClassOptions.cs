/*
 * Holds every setting for one display terminal as private fields, exposed through get/set
 * properties. The constructor first fills in defaults, then applies the option bytes read from
 * disk through FromBytes, then loads captions for the language held at that point.
 * DefaultOptionValues must run before FromBytes so that any field FromBytes does not assign still
 * has a usable value. Most setters only store the value in memory. StoreNumber, StoreType and
 * IPofServerWithoutCVMUtility also write the whole option set back to disk when their value
 * changes. FontName and FontStyle check the incoming value before keeping it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;

namespace TORNEREL
{
    // ClassOptions: Loads existing options, sets default values, and loads captions and languages.
    public partial class ClassOptions
    {
        /// <summary>
        /// The order of the three calls matters. Defaults go first so nothing is left unset. Saved
        /// values come second so they win over the defaults. Captions come last so they follow the
        /// language restored from disk rather than the English default.
        /// </summary>
        public ClassOptions()
        {
            // Must run before FromBytes: fields that the stored bytes do not cover keep these
            // values instead of being left at null or zero.
            DefaultOptionValues();
            // ReadOptionsFromDisk supplies the raw bytes and FromBytes turns them into field
            // values. Calling it again later would lay the disk values over whatever is in memory.
            FromBytes(ReadOptionsFromDisk());
            // Uses m_Language as it stands after FromBytes. If the stored bytes set a language,
            // captions load in that language rather than English.
            LoadCaptions(m_Language);
        }
        /// <summary>
        /// Sets every field to a starting value and allocates the colour and caption arrays. It is
        /// public and never calls SaveOptionsToDisk, so calling it later resets the in-memory
        /// options without touching the file. It also replaces the arrays with new instances, so
        /// any caller still holding an old array reference will no longer see changes.
        /// </summary>
        public void DefaultOptionValues()
        {
            m_nTELBEVEX_ComPort = 0;                  // added for 5.6.202.0
            m_OrderIDToDisplay = enumOrderIDToDisplay.OrderNumber;                      // v5.4.123.1
            // Store number and type start as a single space. Because their setters compare against
            // the current field, assigning the same space later will not trigger a disk write.
            m_strStoreNumber = " ";                // added for 5.5.107.0
            m_strStoreType = " ";                  // added for 5.5.107.0
            m_strIPofServerWithoutCVMUtility = "0.0.0.0";                           // added for 3.5.582.5
            m_nStaffingLevel = 0;                 // added for 3.3.558.4
            m_bLowVolume = false;                // added for 3.3.558.4

            m_bShowBuildItems = false;            // changed for 5.5.107.7

            m_DrawStyle = drawStyle.Gradient;             // changed for 5.5.107.7
            
            m_strNetworkIP = "192.168.1.1";        // changed for 5.5.107.7
            m_strNetworkGroupID = "01";            // changed for 5.5.107.7
            m_strDeviceID = "01";                  // changed for 5.5.107.7
            m_strSubnetMask = "255.255.255.0";     // changed for 5.5.107.7
            m_strFunctionsAs = "01";               // changed for 5.5.107.7
            m_nSpanLetter = 0;                   // added for 5.5.107.7
            // Version comes from CVM.VersionNumber and has no setter, so it always reflects the
            // running program, not anything the user enters.
            m_strVersion = CVM.VersionNumber;     // added for 5.6.191.0
            // AppPath has to be set before the thumb-drive check below, because that check reads
            // it.
            m_strAppPath = DetermineAppPath();    // added for 5.6.219.0
            // The literal "\\FlashStorage2" is a single leading backslash in C#. For example, an
            // app path of \FlashStorage2\App selects \Hard Disk, and any other path selects \Hard
            // Disk2. Only this method sets the thumb-drive path: CEThumbDrivePath has no setter,
            // and changing AppPath later does not recompute it.
            if (m_strAppPath.StartsWith("\\FlashStorage2"))       // changed for 4.784.917.39
            {
                m_strCEThumbDrivePath = "\\Hard Disk";              // added for 4.784.919.39
            }
            else
            {
                m_strCEThumbDrivePath = "\\Hard Disk2";             // added for 4.784.919.39
            }

            // automated reboot
            m_dtResetTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 3, 0, 0);
            // The reset time set just above combines today's date with 03:00:00, read from the
            // local clock at the moment defaults are applied. Only the time of day is fixed; the
            // date depends on when the object was built. All the reset actions that follow default
            // to off.
            m_bRebootAtResetTime = false;          // changed for 5.5.107.0
            m_bRemoveOrdersAtResetTime = false;    // changed for 5.5.107.0
            m_bRetainOrders = false;               // changed for 5.5.107.0
            m_bRetainRedirection = false;          // changed for 5.5.107.0
            m_bRetainStats = false;                // added for 5.1.55.0

            // X1
            m_bX1UseCrunch = true;                 // added for 5.1.55.10
            // X1 starts with crunch on and no summary.
            m_bX1WithSummary = false;               // added for 5.2.66.0

            // web orders
            m_bEnableWebOrders = false;            // added 5.2.69.9
            // Web orders are off by default, and the workstation number for them starts at 0.
            m_nWebOrdersWSNumber = 0;             // added 5.2.69.9

            // load balancing            
            m_strReportInterval = "15";            // changed for 5.5.107.0
            m_bSuspendLoadBalancing = false;       // added for 3.5.580.7
            // The report interval and load balance values are kept as strings. "15" and "00" are
            // text here, not numbers, and any code that reads them must parse them.
            m_strLoadBalance = "00";               // changed for 5.5.107.7

            // language  - this simply controls which language option is selected when Options is loaded
            m_Language = LanguageType.English;

            // display fonts
            m_strFontName = "Arial";                // changed for 5.5.107.0
            // Bold is flag value 1. That sits inside the 0 to 7 range the FontStyle setter
            // accepts, so the default could also be assigned through that setter.
            m_fstyleFontStyle = FontStyle.Bold;
            // KRS default
            if (CVM.DefaultBBType == BB_Type.NEK_4x4)                                   // 5.1.73.0 added this If BB_Type.NEK_4x4
            {
                // Both bump-bar branches use the same font sizes (11 for items, 14 for the status
                // box). The branches differ only in screen mode, whether bump numbers show, and
                // the stored bump-bar type.
                m_nFontSizeForItems = 11;
                m_nFontSizeForStatusBox = 14;
                m_DefaultScreenMode = ScreenMode.FourByTwo;
                m_bShowBumpNumbers = false;
                m_BBType = BB_Type.NEK_4x4;
            }
            else
            {
                // Any default bump-bar type other than NEK_4x4 falls to this branch and is stored
                // as KRS_10x2, whatever the actual value of CVM.DefaultBBType.
                m_nFontSizeForItems = 11;
                m_nFontSizeForStatusBox = 14;
                m_DefaultScreenMode = ScreenMode.FiveByTwo;
                m_bShowBumpNumbers = true;
                m_BBType = BB_Type.KRS_10x2;
            }

            // display
            m_strMonitorName = "Monitor 1";            // changed for 5.5.107.0
            // The header line shows the monitor name, time of day and average order time by
            // default. Average order capacity starts at 10.
            m_bShowMonitorName = true;
            m_bShowTimeOfDay = true;
            m_bShowAverageOrderTime = true;
            m_nAverageOrderCapacity = 10;

            // functions
            m_PreviewRecallFunction = PreviewRecallFunc.MultiBox;    // changed for 3.5.580.7
            // By default, preview and recall open several boxes, park parks, bump by number is
            // off, and new items go into a new box with no prioritising or consolidation.
            m_ParkFunction = ParkFunc.Park;                          //changed for 5.2.70.1
            m_bBumpByNumber = false;
            m_AddToExisting = EnumAddToExisting.NewBox;
            m_PrioritizeBy = PrioritizeFunction.None;
            m_ConsolidateBy = ConsolidateFunction.None;

            // timing
            m_nWarningTime = 150;
            // The target time default of 180 is larger than the warning time of 150 set just
            // above. Countdown is off, and the percentage-based warning defaults to 25 with the
            // target percent at 0.
            m_nTargetTime = 180;
            m_bCountdown = false;
            // The timing method is stored as a plain int, not an enum, and starts at 0.
            m_nOrderTimingMethod = 0;              // added for 5.5.107.0
            m_nWarningPercent = 25;
            m_nTargetPercent = 0;

            // status box
            m_bStatusBoxAtTop = false;
            // The four status-box quadrants default to workstation number, order amount, order
            // number and elapsed time. The fourth quadrant uses a different enum from the first
            // three.
            m_StatusBoxQuad1 = enumStatusBoxDataType.WorkstationNumber;
            m_StatusBoxQuad2 = enumStatusBoxDataType.OrderAmount;
            m_StatusBoxQuad3 = enumStatusBoxDataType.OrderNumber;
            m_StatusBoxQuad4 = enumStatusBoxTimeType.TimeElapsed;
            m_StatusBoxColorBy = StatusBoxColorBy.TerminalNumber;
            // The text array and the colour array are both sized from
            // MAX_STATUS_BOX_COLOR_BY_TEXT. That shared size is what makes the single loop below
            // valid for both.
            m_strStatusBoxColorByText_String = new string[CONSTANT.MAX_STATUS_BOX_COLOR_BY_TEXT];

            m_colorStatusBoxColorByText_Color = new Color[CONSTANT.MAX_STATUS_BOX_COLOR_BY_TEXT];
            // The loop runs over the string array's length but indexes both arrays. It stays in
            // range only while both arrays are created from the same constant. Every slot ends up
            // holding "" and Blue, so no entry is null.
            for (int intCount = 0; intCount < m_strStatusBoxColorByText_String.Length; intCount++)                   // changed for 5.5.107.0
            {
                m_strStatusBoxColorByText_String[intCount] = "";
                m_colorStatusBoxColorByText_Color[intCount] = Color.Blue;
            }
            // This array is sized from a separate constant and filled by its own loop, so its
            // length can differ from the text arrays. Every entry starts as Blue.
            m_colorStatusBoxColorByWS = new Color[CONSTANT.MAX_STATUS_BOX_COLOR_BY_WS];                                          // changed for 5.5.107.0
            for (int intCount = 0; intCount < m_colorStatusBoxColorByWS.Length; intCount++)      // added for 2.6.464.2
            {
                m_colorStatusBoxColorByWS[intCount] = Color.Blue;
            }

            // display text
            m_bMatchServerTextColor = false;       // added for 5.5.107.0
            m_bMatchRevenueTextColor = false;      // added for 5.5.107.0
            m_bMatchModeTextColor = false;         // added for 5.5.107.0
            m_bUseADAColorblindText = false;       // added for 5.5.107.0
            // This overrides the false set just above, so the colourblind palette is the default
            // only when Custom.NorveNor is true.
            if (Custom.NorveNor)
            {
                m_bUseADAColorblindText = true;
            }
            m_bShowServerName = false;
            m_bShowRevenueName = true;
            m_bShowModeName = false;
            m_bShowCustomerName = false;
            m_bShowPaid = false;
            // The order number defaults to 6 digits. Remarks show by default, at the top rather
            // than the bottom.
            m_nDigitsOfOrderNumber = 6;
            m_bShowCompletedLine = false;
            m_bOneItemDelay = false;
            m_bDontShowTilComplete = false;
            m_bStartTimeAtFirstItem = false;
            // Cancelled orders show by default. The other order-content flags in this block are
            // off, except the remark.
            m_bShowCancelledOrders = true;         // added for 5.7.242.0
            m_bSeparateOrderForEachClient = false;
            m_bShowAltText = false;
            m_bShowClientNumber = false;
            m_bShowRemark = true;
            m_bShowRemarkAtBottom = false;
            m_bShowModQtyOf1 = false;

            // drive letters
            m_nDriveTerminal = 0;
            m_nDriveMonitor = 0;

            // AccuVision
            m_bAccuEnabled = false;
            // The AccuVision link starts disabled, with a preset address and port. These values
            // matter only once m_bAccuEnabled is turned on.
            m_strAccuIP = "192.168.0.200";
            m_nAccuPort = 5557;

            // notification and production
            m_bEnableNotification = true;
            m_bEnableProd = true;

            // OCS
            m_bEnableOCS = false;
            m_OCSFormat = enumOCSFormat.OrderConfirmation;
            m_bOCSShowAds = true;
            // The text area starts at x 0 and is 500 wide. The ad area starts at x 500 and is 300
            // wide. Together they sit side by side across 800 pixels, both 600 tall.
            m_rectOCSTextArea = new Rectangle(0, 0, 500, 600);
            m_rectOCSAdArea = new Rectangle(500, 0, 300, 600);

            // buttons and functions
            m_bEnable4ScreenButton = true;
            m_bEnable8ScreenButton = true;
            m_bEnableSplitButton = true;
            m_bEnableSummaryButton = true;
            m_bEnableChangeNumberOfColumns = true;
            m_bEnableRecall = true;
            m_bEnablePreview = true;
            m_bEnableBeepOnNewOrder = true;
            m_bEnableBeepOnComplete = true;
            m_bEnableBeepOnBlank = false;
            m_bBeepUsingPCSpeakers = false;
            m_bAllowBumpIncomplete = false;
            m_bAllowUnBump = true;
            m_bConfirmBump = false;
            m_bShowBB = false;

            // chit printing
            m_bPrintOnOrderReceived = false;
            // All chit printing is off by default. Time statistics are still set to appear on
            // chits once printing is turned on.
            m_bPrintChitOnBump = false;
            m_bConditionalPrinting = false;
            m_strConditionalPrintingText = "";
            m_bPrintChitOnFire = false;
            m_bShowTimeStatsOnChits = true;
            m_bPrintChitForEachItem = false;
            m_bPrintChitForEachClient = false;

            // forwarding and global functions
            m_nForwardOnBump = 0;
            // Forwarding targets start at 0. The send and receive flags for global bump, park and
            // screen mode all start off, with empty lists.
            m_nForwardOnFire = 0;
            m_bForwardElapsedTime = false;
            m_bSendGlobalBump = false;
            m_bReceiveGlobalBump = false;
            m_strGlobalBumpList = "";
            m_bSendGlobalPark = false;
            m_bReceiveGlobalPark = false;
            m_strGlobalParkList = "";
            m_bSendGlobalScreenMode = false;
            m_bReceiveGlobalScreenMode = false;
            m_strGlobalScreenModeList = "";

            // bump bar
            m_BBOverlay = BB_Overlay.Default;
            m_bBBInvert = false;

            // screen saver
            m_bScreenSaverEnable = true;
            // The screen saver is enabled with a timeout of 600 and rotates images every 5 units.
            m_nScreenSaverTimeout = 600;
            m_bScreenSaverUseImages = true;
            m_nScreenSaverRotate = 5;
            // The file list is comma separated with ten slots. Splitting this string on commas
            // gives "1.jpg", "2.jpg" and eight empty entries.
            m_strScreenSaverFileNames = "1.jpg,2.jpg,,,,,,,,";

            m_bUseItemTiming = false;
            m_bSendOrderBumpedToCVMUtility = false;

            // split
            m_SplitBy = IndexSearchParameter.ByServerConfig;
            // Split uses the server-config index search and opens at the top, with no split text.
            m_SplitDefaultPosition = ordSplitPosition.Top;
            m_strSplitByText = "";

            // summary
            m_SummaryBy = SummaryFunction.ItemsAndModifiers;
            m_strSummaryDivisionList = "";

            // production
            m_Prod_Function = enumProdFunction.NotUsed;
            // Production features start disabled: no fire, no strikeout, no dual cook line and no
            // sort by time. Ready orders are still set to show first once timing views are used.
            m_bEnableFire = false;
            m_bEnableStrikeoutOnFire = false;
            m_bEnableDualCookLine = false;
            m_bProd_SortByTime = false;
            m_bTiming_ShowCourseNumber = false;
            m_bTiming_PrintCourseNumber = false;
            m_bTiming_ShowReadyOrdersFirst = true;             // added for 5.5.107.0
            m_bTiming_Expo_ShowReadyItemsInMDColor = false;    // added for 5.5.107.0
            m_bMgrExpo_RestartTimeWhenOrderIsReady = false;    // added for 5.5.107.0

            // network printing
            m_strPrinterInterface = printerInterfaces.None;
            m_strNetworkPrinter_IP = "0.0.0.0";
            // Both the main and backup network printers start with interface None and the same
            // placeholder address and port. All the printer command strings start empty.
            m_nNetworkPrinter_Port = -1;
            m_strBackupPrinterInterface = printerInterfaces.None;
            m_strNetworkPrinter_BackupIP = "0.0.0.0";
            m_nNetworkPrinter_BackupPort = -1;
            m_strNetworkPrinter_Type = printerTypes.None;
            m_strNetworkPrinter_StatusInquiry = "";
            m_strNetworkPrinter_StatusReady = "";
            m_strNetworkPrinter_SingleWide = "";
            m_strNetworkPrinter_DoubleWide = "";
            m_strNetworkPrinter_RedOn = "";
            m_strNetworkPrinter_RedOff = "";
            m_strNetworkPrinter_Cut = "";

            // printer chit Display
            m_bPrintOrderStatus = false;
            m_bPrintServerName = false;
            m_bPrintRevenueName = true;
            m_bPrintModeName = false;
            m_bPrintCustomerName = false;
            m_bPrintDeliveryInfo = false;
            m_bPrintPaid = false;
            m_bPrintAmount = false;
            m_bPrintAltText = false;
            m_bPrintClientSeatNumber = false;
            m_bPrintRemark = true;
            m_bPrintRemarkAtBottom = false;

            // DASH
            m_Dash_DefaultPanel = enumDashPanels.Report;
            m_Dash_DefaultReport = enumDashReports.TextOverUnder;
            // The dashboard starts enabled with every panel shown except calibration. It opens on
            // the report panel.
            m_bDash_Enable = true;
            m_bDash_EnableReportPanel = true;
            m_bDash_EnableReDirectionPanel = true;
            m_bDash_EnableScreenModePanel = true;
            m_bDash_EnableFontPanel = true;
            m_bDash_EnableOrderPanel = true;
            m_bDash_EnableBumpBoxPanel = true;
            m_bDash_EnableOptionPanel = true;
            m_bDash_EnablePanel8 = true;
            m_bDash_EnableCalibration = false;      // moved
            m_strCalibratePath = "\\Windows\\EloVa.exe";         // moved
            m_bDash_ShowMousePointer = false;
            // A default dashboard password is set, but it is not required. The overall and
            // per-panel password flags, including calibration, all start false.
            m_strDash_Password = "1234";
            m_bDash_RequirePassword = false;
            m_bDash_Panel1RequirePassword = false;
            m_bDash_Panel2RequirePassword = false;
            m_bDash_Panel3RequirePassword = false;
            m_bDash_Panel4RequirePassword = false;
            m_bDash_Panel5RequirePassword = false;
            m_bDash_Panel6RequirePassword = false;
            m_bDash_Panel7RequirePassword = false;
            m_bDash_Panel8RequirePassword = false;
            m_bDash_CalibrationRequirePassword = false;     // added for 5.5.107.0

            // TouchPanel
            m_bTouch_Enable = false;
            m_bSelectByCourse = false;
            m_bSelectByItem = false;
            // mains away
            m_bMainsAwayEnabled = false;
            m_strMainsAwayText = "";
            m_nMainsAwayTimeout = 0;

            // Touch panel height 50 and font size 12. Slots 1 to 10 hold fixed functions, with
            // None in slots 3 and 8, and Restore in both slots 2 and 9.
            m_nTouch_PanelHeight = 50;
            m_nTouch_FontSize = 12;
            // Touch slot 1 defaults to Preview and slot 10 to Recall.
            m_Touch_Function_1 = enumTouchFunction.Preview;
            m_Touch_Function_2 = enumTouchFunction.Restore;
            m_Touch_Function_3 = enumTouchFunction.None;
            m_Touch_Function_4 = enumTouchFunction.Bump;
            m_Touch_Function_5 = enumTouchFunction.Fire;
            m_Touch_Function_6 = enumTouchFunction.Recipe;
            m_Touch_Function_7 = enumTouchFunction.Dashboard;
            m_Touch_Function_8 = enumTouchFunction.None;
            m_Touch_Function_9 = enumTouchFunction.Restore;
            m_Touch_Function_10 = enumTouchFunction.Recall;

            // display settings-these also determine the properties of the Order found in wsColors. 
            // A change elsewhere in this constructor will trigger the need to change one of these, too.
            m_colorMonitorName = CVM.Colors.GetColor("Silver");
            // Header colours are looked up by name through CVM.Colors.GetColor, not taken from the
            // System.Drawing constants. Time of day and average order time match the monitor
            // name's silver.
            m_colorTimeOfDay = CVM.Colors.GetColor("Silver");
            m_colorAvgOrderTime = CVM.Colors.GetColor("Silver");
            m_colorOrdersWaiting = CVM.Colors.GetColor("LightCoral");
            m_colorBumpNumbers = CVM.Colors.GetColor("Yellow");

            // -------  Order  -------
            // ---- Row 1 ----
            // ServerName
            m_colorServerNameText = CVM.Colors.GetColor("Cyan");
            m_colorServerNameBorder = CVM.Colors.GetColor("Black");
            m_colorServerNameFill = CVM.Colors.GetColor("Black");
            
            // RevenueName
            m_colorRevenueNameText = CVM.Colors.GetColor("Cyan");
            m_colorRevenueNameBorder = CVM.Colors.GetColor("Black");
            m_colorRevenueNameFill = CVM.Colors.GetColor("Black");
            
            // ModeName
            m_colorModeNameText = CVM.Colors.GetColor("Cyan");
            m_colorModeNameBorder = CVM.Colors.GetColor("Black");
            m_colorModeNameFill = CVM.Colors.GetColor("Black");
            
            // CustomerName
            m_colorCustomerNameText = CVM.Colors.GetColor("Cyan");
            m_colorCustomerNameBorder = CVM.Colors.GetColor("Black");
            m_colorCustomerNameFill = CVM.Colors.GetColor("Black");

            // The remark uses yellow text on black. The four name fields above it use cyan on
            // black.
            m_colorRemarkText = CVM.Colors.GetColor("Yellow");
            m_colorRemarkBorder = CVM.Colors.GetColor("Black");
            m_colorRemarkFill = CVM.Colors.GetColor("Black");
            
            // ------ OrderHighlight ------
            m_colorOrderHighlightBorder = CVM.Colors.GetColor("DarkGray");
            m_colorOrderHighlightFill = CVM.Colors.GetColor("DarkGray");
            
            // ------ VoidedOrder ------ :NOTE also determines color of Chit Cancelled
            m_colorVoidedText = CVM.Colors.GetColor("White");
            m_colorVoidedBorder = CVM.Colors.GetColor("White");
            // A voided order is drawn with white text and border on a magenta fill.
            m_colorVoidedFill = CVM.Colors.GetColor("Magenta");
            
            // ------ PrintFirstIndicator ------ 
            m_colorPrintFirstBorder = CVM.Colors.GetColor("Red");
            m_colorPrintFirstFill = CVM.Colors.GetColor("Black");
            
            // ------ ParkedOrder ------ 
            m_colorParkText = CVM.Colors.GetColor("Black");
            m_colorParkBorder = CVM.Colors.GetColor("Yellow");
            m_colorParkFill = CVM.Colors.GetColor("DarkOrange");
            
            // ------ BreakIn ------ 
            m_colorBreakInText = CVM.Colors.GetColor("White");
            m_colorBreakInBorder = CVM.Colors.GetColor("Yellow");
            m_colorBreakInFill = CVM.Colors.GetColor("Red");
            
            // ------ Preview/RecallImage ------ 
            m_colorPreviewImageText = CVM.Colors.GetColor("White");
            m_colorPreviewImageFill = CVM.Colors.GetColor("Black");
            m_colorRecallImageText = CVM.Colors.GetColor("White");
            m_colorRecallImageFill = CVM.Colors.GetColor("Black");
            
            // ------ WithText ------ 
            m_colorWithText = Color.White;
            
            // ------ CombinedModifierLine ------ 
            m_colorCombinedModifierLine = CVM.Colors.GetColor("Lime");

            // -----  Colors  -----
            m_colorPOSWhite = CVM.Colors.GetColor("White");
            // The POS palette defines eight named slots plus five custom slots. The ADA palette
            // below repeats the same thirteen slots with some different values.
            m_colorPOSGreen = CVM.Colors.GetColor("Lime");
            m_colorPOSRed = CVM.Colors.GetColor("Red");
            m_colorPOSYellow = CVM.Colors.GetColor("Yellow");
            m_colorPOSCyan = CVM.Colors.GetColor("Cyan");
            m_colorPOSBlue = CVM.Colors.GetColor("Blue");
            m_colorPOSViolet = CVM.Colors.GetColor("Magenta");
            m_colorPOSBlack = CVM.Colors.GetColor("Black");
            m_colorCustom1 = CVM.Colors.GetColor("Orange"); // Orange-PrintFirst  :available to be changed easily
            m_colorCustom2 = CVM.Colors.GetColor("White");
            m_colorCustom3 = CVM.Colors.GetColor("White");
            m_colorCustom4 = CVM.Colors.GetColor("White");
            m_colorCustom5 = CVM.Colors.GetColor("White");

            m_colorADAPOSWhite = CVM.Colors.GetColor("White");
            // Convert.ToInt32 with base 16 reads the eight hex digits as a 32-bit two's-complement
            // value, so a string starting with FF becomes a negative int rather than overflowing.
            // Color.FromArgb(int) then takes alpha from the top byte and red, green and blue from
            // the lower three.
            m_colorADAPOSGreen = Color.FromArgb(Convert.ToInt32("FF43F952",16));
            m_colorADAPOSRed = Color.FromArgb(Convert.ToInt32("FFFF5E5E",16));
            m_colorADAPOSYellow = CVM.Colors.GetColor("Yellow");
            m_colorADAPOSCyan = CVM.Colors.GetColor("Cyan");
            m_colorADAPOSBlue = CVM.Colors.GetColor("Blue");
            m_colorADAPOSViolet = Color.FromArgb(Convert.ToInt32("FFFF96ED",16));
            m_colorADAPOSBlack = CVM.Colors.GetColor("Black");
            // ADA custom slots 1 to 3 reuse the same hex strings as the ADA red, green and violet
            // above, in that order.
            m_colorADACustom1 = Color.FromArgb(Convert.ToInt32("FFFF5E5E",16));
            m_colorADACustom2 = Color.FromArgb(Convert.ToInt32("FF43F952",16));
            m_colorADACustom3 = Color.FromArgb(Convert.ToInt32("FFFF96ED",16));
            m_colorADACustom4 = CVM.Colors.GetColor("White");
            m_colorADACustom5 = CVM.Colors.GetColor("White");


            // -----  Status Box  -----
            m_colorStatusBoxText = CVM.Colors.GetColor("White");
            // Status-box cancelled, exceeded and warning states each have their own border and
            // fill. The message and recipe windows share black text on the same background with a
            // red border.
            m_colorStatusBoxBorder = CVM.Colors.GetColor("Cyan");
            m_colorStatusBoxFill = CVM.Colors.GetColor("Blue");
            m_colorStatusBoxPreview = CVM.Colors.GetColor("Magenta");
            m_colorStatusBoxRecall = CVM.Colors.GetColor("Magenta");
            m_colorStatusBoxCancelledBorder = CVM.Colors.GetColor("Yellow");
            m_colorStatusBoxCancelledFill = CVM.Colors.GetColor("Red");
            m_colorStatusBoxExceededBorder = CVM.Colors.GetColor("Black");
            m_colorStatusBoxExceededFill = CVM.Colors.GetColor("Red");
            m_colorStatusBoxWarningBorder = CVM.Colors.GetColor("Black");
            m_colorStatusBoxWarningFill = CVM.Colors.GetColor("Goldenrod");
            m_colorMessage_Text = CVM.Colors.GetColor("Black");
            m_colorMessage_Background = CVM.Colors.GetColor("LemonChiffon");
            m_colorMessage_Border = CVM.Colors.GetColor("Red");
            m_colorRecipe_Text = CVM.Colors.GetColor("Black");
            m_colorRecipe_Background = CVM.Colors.GetColor("LemonChiffon");
            m_colorRecipe_Border = CVM.Colors.GetColor("Red");     // was White

            // -----  Bump Bar  -----
            m_colorForm_Background = CVM.Colors.GetColor("Black");     // was White
            m_colorForm_PanelBorder = CVM.Colors.GetColor("Black");    // was White
            m_colorForm_PanelFill = CVM.Colors.GetColor("Black");    // was White
            m_colorForm_Lines = CVM.Colors.GetColor("Blue");      // was White
            m_colorForm_SplitLine = CVM.Colors.GetColor("Magenta"); // was Black
            m_colorForm_SumBoxLines = CVM.Colors.GetColor("Magenta");

            m_colorForm_SumBoxBackground = CVM.Colors.GetColor("Black");
            m_colorForm_SumBoxText = CVM.Colors.GetColor("White");
            m_colorForm_SumBoxArrows = CVM.Colors.GetColor("Red");

            // -----  Notification Manager  -----  added for 5.7.238.0
            m_colorFormNotification_Background = CVM.Colors.GetColor("Black");
            m_colorFormNotification_PanelBorder = CVM.Colors.GetColor("Black");  
            m_colorFormNotification_PanelFill = CVM.Colors.GetColor("Black");   
            m_colorFormNotification_Lines = CVM.Colors.GetColor("Blue");      
            m_colorFormNotification_Text = CVM.Colors.GetColor("White"); 

            // -----  Production Manager  -----
            m_colorFormProd_Background = CVM.Colors.GetColor("Black");
            m_colorFormProd_Header = CVM.Colors.GetColor("Blue");
            m_colorFormProd_HeaderText = CVM.Colors.GetColor("White");
            m_colorFormProd_ItemAreaBackground = CVM.Colors.GetColor("White");
            m_colorFormProd_MiscText = CVM.Colors.GetColor("Black");
            m_colorFormProd_Lines = CVM.Colors.GetColor("Blue");
            m_colorFormProd_SepLines = CVM.Colors.GetColor("Blue");
            

            // The production manager's item colours for selected, not fired, fired and bumped are
            // set apart from the header and line colours above.
            m_colorFormProd_Selected = CVM.Colors.GetColor("Silver");
            m_colorFormProd_NotFired = CVM.Colors.GetColor("LightCoral");
            m_colorFormProd_Fired = CVM.Colors.GetColor("Gray");
            m_colorFormProd_Bumped = CVM.Colors.GetColor("White");

            m_colorPrep_OrderWaiting = CVM.Colors.GetColor("Blue");
            m_colorPrep_OrderFired = CVM.Colors.GetColor("IndianRed");

            m_colorExpo_NotFired = CVM.Colors.GetColor("Gray");
            m_colorExpo_Fired = CVM.Colors.GetColor("LightCoral");
            m_colorExpo_Bumped = CVM.Colors.GetColor("White");
            m_colorExpo_OrderNotReady = CVM.Colors.GetColor("Gray");
            m_colorExpo_OrderFired = CVM.Colors.GetColor("IndianRed");
            m_colorExpo_OrderReady = CVM.Colors.GetColor("Blue");

            // An item that is already prepped is shown in red.
            m_colorQTItemAlreadyPrepped = CVM.Colors.GetColor("Red");      // Changed for 5.5.107.0

            // -----  Course Line  -----
            m_colorCourse1Line = CVM.Colors.GetColor("Goldenrod");
            // Course 2's line is IndianRed. Courses 1 and 3 to 10 are all Goldenrod.
            m_colorCourse2Line = CVM.Colors.GetColor("IndianRed");
            m_colorCourse3Line = CVM.Colors.GetColor("Goldenrod");
            m_colorCourse4Line = CVM.Colors.GetColor("Goldenrod");
            m_colorCourse5Line = CVM.Colors.GetColor("Goldenrod");
            m_colorCourse6Line = CVM.Colors.GetColor("Goldenrod");
            m_colorCourse7Line = CVM.Colors.GetColor("Goldenrod");
            m_colorCourse8Line = CVM.Colors.GetColor("Goldenrod");
            m_colorCourse9Line = CVM.Colors.GetColor("Goldenrod");
            m_colorCourse10Line = CVM.Colors.GetColor("Goldenrod");

            // -----  OCS  -----
            m_colorFormOCS_Background1 = CVM.Colors.GetColor("Black");    // added for 2.6.464.3
            // The OCS and dashboard screens both use a black-to-blue background pair with white
            // text.
            m_colorFormOCS_Background2 = CVM.Colors.GetColor("Blue");    // added for 5.0.30.0      
            m_colorFormOCS_Text = CVM.Colors.GetColor("White");    // added for 2.6.464.3

            // -----  DASH  -----
            m_colorDash_Background1 = CVM.Colors.GetColor("Black");    // added for 3.5.619.9
            m_colorDash_Background2 = CVM.Colors.GetColor("Blue");    // added for 3.5.619.9
            m_colorDash_Text = CVM.Colors.GetColor("White");    // added for 3.5.619.9

            // -----  StationClosed  -----
            m_color_StationClosed_Text = CVM.Colors.GetColor("Gray");  // changed for 5.1.68.2 
            {

                // -----  TouchPanel  -----
                m_colorTouchPanel_Gradient1 = CVM.Colors.GetColor("Blue");     // added for 3.5.575.0
                // These lines sit inside a bare block that only groups them. They assign fields,
                // so the braces do not change scope or behaviour. Each touch button from 1 to 10
                // has the same gradient, border and text colours.
                m_colorTouchPanel_Gradient2 = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchPanel_Border = CVM.Colors.GetColor("Black");    // added for 3.5.575.0

                // Every touch button starts with a blue-to-black gradient, a black border and
                // white text.
                m_colorTouchButton1_Gradient1 = CVM.Colors.GetColor("Blue");     // added for 3.5.575.0
                m_colorTouchButton1_Gradient2 = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton1_Border = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton1_Text = CVM.Colors.GetColor("White");    // added for 3.5.575.0

                m_colorTouchButton2_Gradient1 = CVM.Colors.GetColor("Blue");     // added for 3.5.575.0
                m_colorTouchButton2_Gradient2 = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton2_Border = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton2_Text = CVM.Colors.GetColor("White");    // added for 3.5.575.0
                m_colorTouchButton3_Gradient1 = CVM.Colors.GetColor("Blue");     // added for 3.5.575.0
                m_colorTouchButton3_Gradient2 = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton3_Border = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton3_Text = CVM.Colors.GetColor("White");    // added for 3.5.575.0

                m_colorTouchButton4_Gradient1 = CVM.Colors.GetColor("Blue");     // added for 3.5.575.0
                m_colorTouchButton4_Gradient2 = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton4_Border = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton4_Text = CVM.Colors.GetColor("White");    // added for 3.5.575.0

                m_colorTouchButton5_Gradient1 = CVM.Colors.GetColor("Blue");     // added for 3.5.575.0
                m_colorTouchButton5_Gradient2 = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton5_Border = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton5_Text = CVM.Colors.GetColor("White");    // added for 3.5.575.0

                m_colorTouchButton6_Gradient1 = CVM.Colors.GetColor("Blue");     // added for 3.5.575.0
                m_colorTouchButton6_Gradient2 = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton6_Border = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton6_Text = CVM.Colors.GetColor("White");    // added for 3.5.575.0

                m_colorTouchButton7_Gradient1 = CVM.Colors.GetColor("Blue");     // added for 3.5.575.0
                m_colorTouchButton7_Gradient2 = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton7_Border = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton7_Text = CVM.Colors.GetColor("White");    // added for 3.5.575.0

                m_colorTouchButton8_Gradient1 = CVM.Colors.GetColor("Blue");     // added for 3.5.575.0
                m_colorTouchButton8_Gradient2 = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton8_Border = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton8_Text = CVM.Colors.GetColor("White");    // added for 3.5.575.0

                m_colorTouchButton9_Gradient1 = CVM.Colors.GetColor("Blue");     // added for 3.5.575.0
                m_colorTouchButton9_Gradient2 = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton9_Border = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton9_Text = CVM.Colors.GetColor("White");    // added for 3.5.575.0

                m_colorTouchButton10_Gradient1 = CVM.Colors.GetColor("Blue");     // added for 3.5.575.0
                m_colorTouchButton10_Gradient2 = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton10_Border = CVM.Colors.GetColor("Black");    // added for 3.5.575.0
                m_colorTouchButton10_Text = CVM.Colors.GetColor("White");    // added for 3.5.575.0

                // -----  StaffingLevel  -----
                m_colorStaffingLevel_Text = CVM.Colors.GetColor("White");  // added for 3.3.558.2
                // The staffing level indicator uses white text and border on a red fill.
                m_colorStaffingLevel_Border = CVM.Colors.GetColor("White");  // added for 3.3.558.2
                m_colorStaffingLevel_Fill = CVM.Colors.GetColor("Red");  // added for 3.3.558.2
            }

            // Customizable Status Box Captions & Sounds
            m_Caption_BB_Upper = new string[21];    // 20 zero-based
            // Both caption arrays are created with 21 slots, indexed 0 to 20. Their entries stay
            // null here, so any code reading a slot before it is filled gets null.
            m_Caption_BB_Lower = new string[21];    // 20 zero-based

        }

        #region "Properties"

        /// <summary>
        /// Stores the port number as given, with no range check and no disk write.
        /// </summary>
        public int TELBEVEX_ComPort
        {
            get
            {
                return m_nTELBEVEX_ComPort;
            }
            set
            {
                m_nTELBEVEX_ComPort = value;
            }
        }

        /// <summary>
        /// A plain pass-through. Changing it does not save the options.
        /// </summary>
        public enumOrderIDToDisplay OrderIDToDisplay
        {
            get
            {
                return m_OrderIDToDisplay;
            }
            set
            {
                m_OrderIDToDisplay = value;
            }
        }

        /// <summary>
        /// Setting a different value saves the whole option set at once, because ToBytes serialises
        /// every field, not only this one. Assigning an equal string does nothing. The != check
        /// compares string contents.
        /// </summary>
        public string StoreNumber        // added for 5.5.107.0
        {
            get
            {
                return m_strStoreNumber;
            }
            set
            {
                // Checking before saving skips the disk write when the value is unchanged.
                if (m_strStoreNumber != value)  // use the private variable to avoid infinite loop
                {
                    m_strStoreNumber = value;
                    // ToBytes runs after the field is updated, so the saved bytes include the new
                    // store number.
                    SaveOptionsToDisk(ToBytes());
                }
            }
        }

        /// <summary>
        /// Works like StoreNumber: a changed value updates the field and then saves the full set of
        /// options.
        /// </summary>
        public string StoreType        // added for 5.5.107.0
        {
            get
            {
                return m_strStoreType;
            }
            set
            {
                if (m_strStoreType != value)  // use the private variable to avoid infinite loop
                {
                    m_strStoreType = value;
                    SaveOptionsToDisk(ToBytes());
                }
            }
        }

        /// <summary>
        /// Works like StoreNumber: the save runs only when the new address differs from the current
        /// one.
        /// </summary>
        public string IPofServerWithoutCVMUtility            // added for 5.1.43.0
        {
            get
            {
                return m_strIPofServerWithoutCVMUtility;
            }
            set
            {
                if (m_strIPofServerWithoutCVMUtility != value)  // use the private variable to avoid infinite loop
                {
                    m_strIPofServerWithoutCVMUtility = value;
                    SaveOptionsToDisk(ToBytes());
                }
            }
        }
        /// <summary>
        /// Staffing level and low volume are held in memory only. Their setters do not write to
        /// disk.
        /// </summary>
        public int StaffingLevel
        {
            get
            {
                return m_nStaffingLevel;
            }
            set
            {
                m_nStaffingLevel = value;
            }
        }
        public bool LowVolume
        {
            get
            {
                return m_bLowVolume;
            }
            set
            {
                m_bLowVolume = value;
            }
        }


        /// <summary>
        /// Build items are hidden by default.
        /// </summary>
        public bool ShowBuildItems       // from Ver 5.5.107.7
        {
            get
            {
                return m_bShowBuildItems;
            }
            set
            {
                m_bShowBuildItems = value;
            }
        }

        public drawStyle DrawStyle          // added for 5.5.107.7
        {
            get
            {
                return m_DrawStyle;
            }
            set
            {
                m_DrawStyle = value;
            }
        }

        public string NetworkIP             // added for 5.5.107.7
        {
            get
            {
                return m_strNetworkIP;
            }
            set
            {
                m_strNetworkIP = value;
            }
        }
        public string NetworkGroupID        // added for 5.5.107.7
        {
            get
            {
                return m_strNetworkGroupID;
            }
            set
            {
                m_strNetworkGroupID = value;
            }
        }
        public string DeviceID              // added for 5.5.107.7
        {
            get
            {
                return m_strDeviceID;
            }
            set
            {
                m_strDeviceID = value;
            }
        }
        public string SubnetMask            // added for 5.5.107.7
        {
            get
            {
                return m_strSubnetMask;
            }
            set
            {
                m_strSubnetMask = value;
            }
        }

        public string FunctionsAs            // added for 5.5.107.7
        {
            get
            {
                return m_strFunctionsAs;
            }
            set
            {
                m_strFunctionsAs = value;
            }
        }

        /// <summary>
        /// SpanLetter is an int starting at 0, stored as given.
        /// </summary>
        public int SpanLetter            // added for 5.5.107.7
        {
            get
            {
                return m_nSpanLetter;
            }
            set
            {
                m_nSpanLetter = value;
            }
        }
        public bool SuspendLoadBalancing
        {
            get
            {
                return m_bSuspendLoadBalancing;
            }
            set
            {
                m_bSuspendLoadBalancing = value;
            }
        }

        /// <summary>
        /// Stored as a string and never validated. "00" is the default.
        /// </summary>
        public string LoadBalance           // changed for 5.5.107.7
        {
            get
            {
                return m_strLoadBalance;
            }
            set
            {
                m_strLoadBalance = value;
            }
        }


        /// <summary>
        /// Read-only: the value can only come from DefaultOptionValues or from code inside this
        /// class.
        /// </summary>
        public string Version
        {
            get
            {
                return m_strVersion;
            }
        }

        /// <summary>
        /// Setting AppPath does not change CEThumbDrivePath, which was chosen from the app path
        /// when defaults were applied.
        /// </summary>
        public string AppPath           // added for 5.6.219.0
        {
            get
            {
                return m_strAppPath;
            }
            set
            {
                m_strAppPath = value;
            }
        }

        /// <summary>
        /// Read-only. It holds either \Hard Disk or \Hard Disk2, depending on the app path seen
        /// when defaults were applied.
        /// </summary>
        public string CEThumbDrivePath
        {
            get
            {
                return m_strCEThumbDrivePath;
            }
        }

        /// <summary>
        /// Both date and time are stored as given. The default's date is the day the defaults were
        /// applied.
        /// </summary>
        public DateTime ResetTime
        {
            get
            {
                return m_dtResetTime;
            }
            set
            {
                m_dtResetTime = value;
            }
        }

        /// <summary>
        /// The reset-time actions are independent flags, and all default to false.
        /// </summary>
        public bool RebootAtResetTime
        {
            get
            {
                return m_bRebootAtResetTime;
            }
            set
            {
                m_bRebootAtResetTime = value;
            }
        }

        public bool RemoveOrdersAtResetTime
        {
            get
            {
                return m_bRemoveOrdersAtResetTime;
            }
            set
            {
                m_bRemoveOrdersAtResetTime = value;
            }
        }

        /// <summary>
        /// A plain pass-through, like the other retain flags next to it.
        /// </summary>
        public bool RetainOrders               // added for 5.5.107.7
        {
            get
            {
                return m_bRetainOrders;
            }
            set
            {
                m_bRetainOrders = value;
            }
        }

        /// <summary>
        /// A plain pass-through. The blank line in the setter has no effect.
        /// </summary>
        public bool RetainRedirection            // added for 5.2.78.100
        {
            get
            {
                return m_bRetainRedirection;
            }
            set
            {

                m_bRetainRedirection = value;
            }
        }

        public bool RetainStats
        {
            get
            {
                return m_bRetainStats;
            }
            set
            {
                m_bRetainStats = value;
            }
        }

        /// <summary>
        /// The X1 flags default to crunch on and summary off.
        /// </summary>
        public bool X1UseCrunch
        {
            get
            {
                return m_bX1UseCrunch;
            }
            set
            {
                m_bX1UseCrunch = value;
            }
        }

        public bool X1WithSummary
        {
            get
            {
                return m_bX1WithSummary;
            }
            set
            {
                m_bX1WithSummary = value;
            }
        }

        /// <summary>
        /// Web orders and their workstation number are set independently. Neither setter checks the
        /// other.
        /// </summary>
        public bool EnableWebOrders
        {
            get
            {
                return m_bEnableWebOrders;
            }
            set {
                m_bEnableWebOrders = value;
            }
        }
        

        /// <summary>
        /// No range check: any int, including negative ones, is stored.
        /// </summary>
        public int WebOrdersWSNumber
        {
            get
            {
                return m_nWebOrdersWSNumber;
            }
            set
            {
                m_nWebOrdersWSNumber = value;
            }
        }

        /// <summary>
        /// The string is kept as given. Code that reads it must parse it.
        /// </summary>
        public string ReportInterval        // changed for 5.5.107.7
        {
            get
            {
                return m_strReportInterval;
            }
            set
            {
                m_strReportInterval = value;
            }
        }

        /// <summary>
        /// Changing the language here only updates the field. Captions were loaded in the
        /// constructor and are not reloaded by this setter.
        /// </summary>
        public LanguageType Language
        {
            get
            {
                return m_Language;
            }
            set
            {
                m_Language = value;
            }
        }

        /// <summary>
        /// The getter returns the last accepted name, or "Arial" after a failed set.
        /// </summary>
        public string FontName
        {
            get
            {
                return m_strFontName;
            }
            set
            {
                // font support test
                try
                {
                    // The name counts as usable only if fonts can be built at two sizes and
                    // styles: 6 point regular and 26 point bold. An exception from either line
                    // skips the assignment below.
                    Font fontTest = new Font(value, 6F, FontStyle.Regular);
                    fontTest = new Font(value, 26F, FontStyle.Bold);
                    // passes test, set the string value
                    m_strFontName = value;
                }
                catch
                {
                    // A failed font name is logged and then replaced.
                    SharedSubs.LogError("Error while attempting to create fonts.");
                    // On failure the previous name is not kept: the field falls back to "Arial",
                    // even if a valid font had been set before.
                    m_strFontName = "Arial";
                }
            }
        }

        /// <summary>
        /// Values outside the accepted range are dropped silently, and the old style stays in
        /// place.
        /// </summary>
        public FontStyle FontStyle
        {
            get
            {
                return m_fstyleFontStyle;
            }
            set
            {
                // GetHashCode on an enum returns its underlying int value, so this checks the flag
                // bits. Bold 1, Italic 2 and Underline 4 combine to at most 7, so Bold|Italic (3)
                // is accepted. Strikeout (8), or anything that includes it, fails the check.
                if (value.GetHashCode() >= 0 & value.GetHashCode() <= 7)
                {
                    // Only reached for values from 0 to 7. Regular (0) is accepted, so the style
                    // can be cleared.
                    m_fstyleFontStyle = value;
                }
            }
        }


       #endregion
    }
}
