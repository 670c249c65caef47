/*
 * Holds one station's settings as private fields behind public properties, and gives every field
 * assigned below a default value. The constructor sets those defaults, then overlays the bytes
 * returned by ReadOptionsFromDisk through FromBytes, then loads captions for whatever language
 * that leaves in m_Language. Of the setters here, only StoreNumber, StoreType and
 * IPofServerWithoutCVMUtility write to disk on their own: they serialize the whole option set with
 * ToBytes and pass it to SaveOptionsToDisk. The other setters change memory only. FontName,
 * FontStyle and the two font sizes check their input, and the rest accept any value.
 */
namespace TORNEREL {
	public partial class ClassOptions {
		/// <summary>
		/// Plain accessor. Setting it does not call SaveOptionsToDisk, unlike StoreNumber below, so
		/// the change stays in memory until some other path writes the options.
		/// </summary>
		public enumOrderIDToDisplay OrderIDToDisplay {
			get {
				return m_OrderIDToDisplay;
			}
			set {
				m_OrderIDToDisplay = value;
			}
		}
		/// <summary>
		/// Persisted the moment it changes. Callers can assign it without a separate save step.
		/// </summary>
		public string StoreNumber {
			get {
				return m_strStoreNumber;
			}
			set {
				// C# string != compares contents, so assigning the same text again skips the disk
				// write. Any other value, including null, is stored and triggers a save.
				if (m_strStoreNumber != value) {
					// The field is updated before ToBytes runs, so the serialized bytes already
					// carry the new value. Swapping these two lines would save the old store
					// number.
					m_strStoreNumber = value;
					SaveOptionsToDisk(ToBytes());
				}
			}
		}
		/// <summary>
		/// Same save-on-change pattern as StoreNumber: an equal string is ignored, and a different
		/// one rewrites the full option set to disk.
		/// </summary>
		public string StoreType {
			get {
				return m_strStoreType;
			}
			set {
				if (m_strStoreType != value) {
					m_strStoreType = value;
					SaveOptionsToDisk(ToBytes());
				}
			}
		}
		public string IPofServerWithoutCVMUtility {
			get {
				return m_strIPofServerWithoutCVMUtility;
			}
			set {
				if (m_strIPofServerWithoutCVMUtility != value) {
					m_strIPofServerWithoutCVMUtility = value;
					SaveOptionsToDisk(ToBytes());
				}
			}
		}
		/// <summary>
		/// No range check. Any int, including negatives, is stored as given, and nothing is written
		/// to disk here.
		/// </summary>
		public int StaffingLevel {
			get {
				return m_nStaffingLevel;
			}
			set {
				m_nStaffingLevel = value;
			}
		}
		public bool LowVolume {
			get {
				return m_bLowVolume;
			}
			set {
				m_bLowVolume = value;
			}
		}
		public bool ShowBuildItems {
			get {
				return m_bShowBuildItems;
			}
			set {
				m_bShowBuildItems = value;
			}
		}
		public drawStyle DrawStyle {
			get {
				return m_DrawStyle;
			}
			set {
				m_DrawStyle = value;
			}
		}
		public string NetworkIP {
			get {
				return m_strNetworkIP;
			}
			set {
				m_strNetworkIP = value;
			}
		}
		public string NetworkGroupID {
			get {
				return m_strNetworkGroupID;
			}
			set {
				m_strNetworkGroupID = value;
			}
		}
		public string DeviceID {
			get {
				return m_strDeviceID;
			}
			set {
				m_strDeviceID = value;
			}
		}
		public string SubnetMask {
			get {
				return m_strSubnetMask;
			}
			set {
				m_strSubnetMask = value;
			}
		}
		public string FunctionsAs {
			get {
				return m_strFunctionsAs;
			}
			set {
				m_strFunctionsAs = value;
			}
		}
		/// <summary>
		/// Stored as an int despite the name. No range check is applied, and the default is 0.
		/// </summary>
		public int SpanLetter {
			get {
				return m_nSpanLetter;
			}
			set {
				m_nSpanLetter = value;
			}
		}
		public bool SuspendLoadBalancing {
			get {
				return m_bSuspendLoadBalancing;
			}
			set {
				m_bSuspendLoadBalancing = value;
			}
		}
		public string LoadBalance {
			get {
				return m_strLoadBalance;
			}
			set {
				m_strLoadBalance = value;
			}
		}
		/// <summary>
		/// Read-only here. DefaultOptionValues fills it from CVM.VersionNumber, so each
		/// construction or reset reports the value CVM holds at that moment.
		/// </summary>
		public string Version {
			get {
				return m_strVersion;
			}
		}
		public string AppPath {
			get {
				return m_strAppPath;
			}
			set {
				m_strAppPath = value;
			}
		}
		/// <summary>
		/// Read-only. Its value is derived from the application path in DefaultOptionValues rather
		/// than set by callers.
		/// </summary>
		public string CEThumbDrivePath {
			get {
				return m_strCEThumbDrivePath;
			}
		}
		/// <summary>
		/// Defaults to 03:00:00 on the date the defaults were computed. For example, defaults built
		/// at 14:25 give 03:00 of that same day, a time already past.
		/// </summary>
		public System.DateTime ResetTime {
			get {
				return m_dtResetTime;
			}
			set {
				m_dtResetTime = value;
			}
		}
		public bool RebootAtResetTime {
			get {
				return m_bRebootAtResetTime;
			}
			set {
				m_bRebootAtResetTime = value;
			}
		}
		public bool RemoveOrdersAtResetTime {
			get {
				return m_bRemoveOrdersAtResetTime;
			}
			set {
				m_bRemoveOrdersAtResetTime = value;
			}
		}
		public bool RetainOrders {
			get {
				return m_bRetainOrders;
			}
			set {
				m_bRetainOrders = value;
			}
		}
		public bool RetainRedirection {
			get {
				return m_bRetainRedirection;
			}
			set {
				m_bRetainRedirection = value;
			}
		}
		public bool RetainStats {
			get {
				return m_bRetainStats;
			}
			set {
				m_bRetainStats = value;
			}
		}
		public bool EnableWebOrders {
			get {
				return m_bEnableWebOrders;
			}
			set {
				m_bEnableWebOrders = value;
			}
		}
		/// <summary>
		/// Kept as a string, not a number. The default is "15", and callers must parse it
		/// themselves.
		/// </summary>
		public string ReportInterval {
			get {
				return m_strReportInterval;
			}
			set {
				m_strReportInterval = value;
			}
		}
		public LanguageType Language {
			get {
				return m_Language;
			}
			set {
				m_Language = value;
			}
		}
		/// <summary>
		/// Setting this does not simply store the text. The name is first tried out by building
		/// fonts from it, as the setter below shows.
		/// </summary>
		public string FontName {
			get {
				return m_strFontName;
			}
			set {
				try {
					// Two trial fonts are built, at 6pt regular and 26pt bold. The name is
					// accepted only if both constructors return without throwing.
					System.Drawing.Font testFont = new System.Drawing.Font(value, 6f, System.Drawing.FontStyle.Regular);
					testFont = new System.Drawing.Font(value, 26f, System.Drawing.FontStyle.Bold);
					m_strFontName = value;
				} catch {
					SharedSubs.LogError("Error while attempting to create fonts.");
					m_strFontName = "Arial";
				}
			}
		}
		public System.Drawing.FontStyle FontStyle {
			get {
				return m_fstyleFontStyle;
			}
			set {
				// 0 through 7 covers every mix of Bold (1), Italic (2) and Underline (4), so
				// Bold|Italic = 3 is accepted. Strikeout alone (8) is outside the range and
				// silently ignored, leaving the previous style in place.
				if ((int)value >= 0 & (int)value <= 7) {
					m_fstyleFontStyle = value;
				}
			}
		}
		public int FontSizeForItems {
			get {
				return m_nFontSizeForItems;
			}
			set {
				// Accepts 6 to 20 inclusive. A value of 5 or 21 is dropped with no error, and the
				// old size stays.
				if (value >= 6 & value <= 20) {
					m_nFontSizeForItems = value;
				}
			}
		}
		public int FontSizeForStatusBox {
			get {
				return m_nFontSizeForStatusBox;
			}
			set {
				// Same 6 to 20 inclusive window as the item font. Out-of-range values leave the
				// current size unchanged.
				if (value >= 6 & value <= 20) {
					m_nFontSizeForStatusBox = value;
				}
			}
		}
		public string MonitorName {
			get {
				return m_strMonitorName;
			}
			set {
				m_strMonitorName = value;
			}
		}
		public bool ShowMonitorName {
			get {
				return m_bShowMonitorName;
			}
			set {
				m_bShowMonitorName = value;
			}
		}
		public bool ShowTimeOfDay {
			get {
				return m_bShowTimeOfDay;
			}
			set {
				m_bShowTimeOfDay = value;
			}
		}
		public bool ShowAverageOrderTime {
			get {
				return m_bShowAverageOrderTime;
			}
			set {
				m_bShowAverageOrderTime = value;
			}
		}
		public bool ShowBumpNumbers {
			get {
				return m_bShowBumpNumbers;
			}
			set {
				m_bShowBumpNumbers = value;
			}
		}
		public bool BumpByNumber {
			get {
				return m_bBumpByNumber;
			}
			set {
				m_bBumpByNumber = value;
			}
		}
		public int AverageOrderCapacity {
			get {
				return m_nAverageOrderCapacity;
			}
			set {
				m_nAverageOrderCapacity = value;
			}
		}
		public ScreenMode DefaultScreenMode {
			get {
				return m_DefaultScreenMode;
			}
			set {
				m_DefaultScreenMode = value;
			}
		}
		public PreviewRecallFunc PreviewRecallFunction {
			get {
				return m_PreviewRecallFunction;
			}
			set {
				m_PreviewRecallFunction = value;
			}
		}
		public ParkFunc ParkFunction {
			get {
				return m_ParkFunction;
			}
			set {
				m_ParkFunction = value;
			}
		}
		public bool AddToExisting {
			get {
				return m_bAddToExisting;
			}
			set {
				m_bAddToExisting = value;
			}
		}
		public PrioritizeFunction PrioritizeBy {
			get {
				return m_PrioritizeBy;
			}
			set {
				m_PrioritizeBy = value;
			}
		}
		public ConsolidateFunction ConsolidateBy {
			get {
				return m_ConsolidateBy;
			}
			set {
				m_ConsolidateBy = value;
			}
		}
		/// <summary>
		/// No check is made that this stays below TargetTime. The defaults are 150 and 180, and
		/// callers can set either to anything.
		/// </summary>
		public int WarningTime {
			get {
				return m_nWarningTime;
			}
			set {
				m_nWarningTime = value;
			}
		}
		public int TargetTime {
			get {
				return m_nTargetTime;
			}
			set {
				m_nTargetTime = value;
			}
		}
		public bool Countdown {
			get {
				return m_bCountdown;
			}
			set {
				m_bCountdown = value;
			}
		}
		public int OrderTimingMethod {
			get {
				return m_nOrderTimingMethod;
			}
			set {
				m_nOrderTimingMethod = value;
			}
		}
		/// <summary>
		/// Plain int with default 0. No validation is applied to the value.
		/// </summary>
		public int TELBEVEX_ComPort {
			get {
				return m_nTELBEVEX_ComPort;
			}
			set {
				m_nTELBEVEX_ComPort = value;
			}
		}

		/// <summary>
		/// Order matters here. Defaults run first, so every field assigned below holds a value
		/// before FromBytes reads the stored bytes. LoadCaptions runs last, so it uses the language
		/// FromBytes may have replaced and fills the caption arrays DefaultOptionValues allocated.
		/// </summary>
		public ClassOptions() {
			DefaultOptionValues();
			FromBytes(ReadOptionsFromDisk());
			LoadCaptions(m_Language);
		}
		/// <summary>
		/// Public, so it can also be called later to reset the settings. It only assigns fields and
		/// allocates arrays, and saves nothing, so a reset is not persisted unless something else
		/// writes the options afterwards.
		/// </summary>
		public void DefaultOptionValues() {
			m_nTELBEVEX_ComPort = 0;
			m_OrderIDToDisplay = enumOrderIDToDisplay.OrderNumber;

			// The store number and type default to a single space, not an empty string. Code
			// comparing against "" will not treat the defaults as blank.
			m_strStoreNumber = " ";
			m_strStoreType = " ";
			m_strIPofServerWithoutCVMUtility = "0.0.0.0";
			m_nStaffingLevel = 0;
			m_bLowVolume = false;
			m_bShowBuildItems = false;

			m_DrawStyle = drawStyle.Gradient;

			m_strNetworkIP = "192.168.1.1";
			m_strNetworkGroupID = "01";
			m_strDeviceID = "01";
			m_strSubnetMask = "255.255.255.0";
			m_strFunctionsAs = "01";
			m_nSpanLetter = 0;

			m_strVersion = CVM.VersionNumber;

			// The thumb-drive path is chosen from the app path. "\FlashStorage2\App" gives "\Hard
			// Disk", and anything else, such as "\FlashStorage\App", gives "\Hard Disk2".
			m_strAppPath = DetermineAppPath();
			// string.StartsWith(string) is case-sensitive, so an app path beginning
			// "\flashstorage2" in lower case takes the else branch.
			if (m_strAppPath.StartsWith(@"\FlashStorage2")) {
				m_strCEThumbDrivePath = @"\Hard Disk";
			} else {
				m_strCEThumbDrivePath = @"\Hard Disk2";
			}

			// Builds today's date from DateTime.Now with the time fixed at 3:00:00, in local time.
			m_dtResetTime = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 3, 0, 0);
			m_bRebootAtResetTime = false;
			m_bRemoveOrdersAtResetTime = false;
			m_bRetainOrders = false;
			m_bRetainRedirection = false;
			m_bRetainStats = false;

			m_bEnableWebOrders = false;
			m_strReportInterval = "15"; // in minutes
			m_bSuspendLoadBalancing = false;
			m_strLoadBalance = "00";

			m_Language = LanguageType.English;

			m_strFontName = "Arial";
			m_fstyleFontStyle = System.Drawing.FontStyle.Bold;
			
			// CVM.DefaultBBType decides the screen layout. NEK_4x4 gives FourByTwo with bump
			// numbers hidden. Every other type gives FiveByTwo with bump numbers shown, and
			// m_BBType is set to KRS_10x2 even if CVM named some third type.
			if (CVM.DefaultBBType == BB_Type.NEK_4x4) {
				// Both branches use 11 and 14, which lie inside the 6 to 20 window the font-size
				// setters enforce.
				m_nFontSizeForItems = 11;
				m_nFontSizeForStatusBox = 14;
				m_DefaultScreenMode = ScreenMode.FourByTwo;
				m_bShowBumpNumbers = false;

				m_BBType = BB_Type.NEK_4x4;
			} else {
				m_nFontSizeForItems = 11;
				m_nFontSizeForStatusBox = 14;
				m_DefaultScreenMode = ScreenMode.FiveByTwo;
				m_bShowBumpNumbers = true;

				m_BBType = BB_Type.KRS_10x2;
			}
			m_strMonitorName = "Monitor 1";
			m_bShowMonitorName = true;
			m_bShowTimeOfDay = true;
			m_bShowAverageOrderTime = true;
			m_nAverageOrderCapacity = 10;
			m_PreviewRecallFunction = PreviewRecallFunc.MultiBox;
			m_ParkFunction = ParkFunc.Park;
			m_bBumpByNumber = false;
			m_bAddToExisting = false;
			m_PrioritizeBy = PrioritizeFunction.None;
			m_ConsolidateBy = ConsolidateFunction.None;
			m_nWarningTime = 150;
			m_nTargetTime = 180;
			m_bCountdown = false;
			m_nOrderTimingMethod = 0;
			m_nWarningPercent = 25;
			
			// Status box defaults: four quadrants with the fourth empty, the box placed below
			// rather than at top, and coloring by terminal number.
			m_bStatusBoxAtTop = false;
			m_StatusBoxQuad1 = enumStatusBoxDataType.WorkstationNumber;
			m_StatusBoxQuad2 = enumStatusBoxDataType.OrderAmount;
			m_StatusBoxQuad3 = enumStatusBoxDataType.OrderNumber;
			m_StatusBoxQuad4 = enumStatusBoxDataType.None;

			m_StatusBoxColorBy = TORNEREL.StatusBoxColorBy.TerminalNumber;
			// Parallel arrays of 10. Index ii pairs a match text with its color, and every slot
			// starts as an empty text with Blue.
			m_strStatusBoxColorByText_String = new string[10];
			m_colorStatusBoxColorByText_Color = new System.Drawing.Color[10];
			// Loops over the length of the string array and indexes both arrays. This is correct
			// only while both are allocated with the same size, 10 here.
			for (int ii = 0; ii < m_strStatusBoxColorByText_String.Length; ii++) {
				m_strStatusBoxColorByText_String[ii] = "";
				m_colorStatusBoxColorByText_Color[ii] = System.Drawing.Color.Blue;
			}
			// 64 per-workstation colors, all Blue. The arrays are newly allocated on each call, so
			// a reset replaces any earlier array instead of clearing it in place.
			m_colorStatusBoxColorByWS = new System.Drawing.Color[64];
			for (int ii = 0; ii < m_colorStatusBoxColorByWS.Length; ii++) {
				m_colorStatusBoxColorByWS[ii] = System.Drawing.Color.Blue;
			}

			m_bMatchServerTextColor = false;
			m_bMatchRevenueTextColor = false;
			m_bMatchModeTextColor = false;
			m_bShowServerName = false;
			m_bShowRevenueName = true;
			m_bShowModeName = false;
			m_bShowCustomerName = false;
			m_bShowPaid = false;
			m_nDigitsOfOrderNumber = 6;
			m_bShowCompletedLine = false;
			m_bOneItemDelay = false;
			m_bDontShowTilComplete = false;
			m_bStartTimeAtFirstItem = false;
			m_bShowCancelledOrders = true;
			m_bSeparateOrderForEachClient = false;
			m_bShowAltText = false;
			m_bShowClientNumber = false;
			m_bShowRemark = true;
			m_bShowRemarkAtBottom = false;
			m_bShowModQtyOf1 = false;

			m_nDriveTerminal = 0;
			m_nDriveMonitor = 0;

			// The Accu connection is off by default. Its address and port are filled in so
			// enabling it later has a starting value.
			m_bAccuEnabled = false;
			m_strAccuIP = "192.168.0.200";
			m_nAccuPort = 5557;

			m_bEnableNotification = true;
			m_bEnableProd = true;
			m_bEnableOCS = false;
			m_OCSFormat = enumOCSFormat.OrderConfirmation;
			m_bOCSShowAds = true;
			// The text area spans x 0 to 500 and the ad area x 500 to 800, both 600 tall. Together
			// they tile an 800 by 600 region side by side without overlap.
			m_rectOCSTextArea = new System.Drawing.Rectangle(0, 0, 500, 600);
			m_rectOCSAdArea = new System.Drawing.Rectangle(500, 0, 300, 600);
			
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
			
			m_bPrintOnOrderReceived = false;
			m_bPrintChitOnBump = false;
			m_bConditionalPrinting = false;
			m_strConditionalPrintingText = "";
			m_bPrintChitOnFire = false;
			m_bShowTimeStatsOnChits = true;
			m_bPrintChitForEachItem = false;
			m_bPrintChitForEachClient = false;

			// Forwarding on bump and on fire both start at 0.
			m_nForwardOnBump = 0;
			m_nForwardOnFire = 0;
			m_bForwardElapsedTime = false;

			// The global bump, park and screen-mode sharing settings each come as a send flag, a
			// receive flag and a list string. All start off with empty lists.
			m_bSendGlobalBump = false;
			m_bReceiveGlobalBump = false;
			m_strGlobalBumpList = "";
			m_bSendGlobalPark = false;
			m_bReceiveGlobalPark = false;
			m_strGlobalParkList = "";
			m_bSendGlobalScreenMode = false;
			m_bReceiveGlobalScreenMode = false;
			m_strGlobalScreenModeList = "";

			m_BBOverlay = BB_Overlay.Default;
			m_bBBInvert = false;

			m_bScreenSaverEnable = true;
			m_nScreenSaverTimeout = 600;
			m_bScreenSaverUseImages = true;
			m_nScreenSaverRotate = 5;
			// Nine commas give ten comma-separated slots. The first two hold file names and the
			// remaining eight are empty.
			m_strScreenSaverFileNames = "1.jpg,2.jpg,,,,,,,,";

			m_bUseItemTiming = false;
			m_bSendOrderBumpedToCVMUtility = false;
			
			// Split, summary and production defaults. Production starts as NotUsed with firing,
			// dual cook line and time sorting all off.
			m_SplitBy = IndexSearchParameter.ByServerConfig;
			m_SplitDefaultPosition = ordSplitPosition.Top;
			m_strSplitByText = "";
			m_SummaryBy = SummaryFunction.ItemsAndModifiers;
			
			m_Prod_Function = enumProdFunction.NotUsed;
			m_bProd_EnableFire = false;
			m_bEnableDualCookLine = false;
			m_bProd_SortByTime = false;
			m_bTiming_ShowCourseNumber = false;
			m_bTiming_PrintCourseNumber = false;
			m_bTiming_ShowReadyOrdersFirst = true;
			m_bTiming_Expo_ShowReadyItemsInMDColor = false;
			m_bMgrExpo_RestartTimeWhenOrderIsReady = false;
			
			m_strPrinterInterface = printerInterfaces.None;
			m_strNetworkPrinter_IP = "0.0.0.0";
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

			// Chit content flags. Only the revenue name and remark are printed by default.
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
			
			m_Dash_DefaultPanel = enumDashPanels.Report;
			m_Dash_DefaultReport = enumDashReports.TextOverUnder;
			
			// Every dashboard panel starts enabled, while calibration starts disabled.
			m_bDash_Enable = true;
			m_bDash_EnableReportPanel = true;
			m_bDash_EnableReDirectionPanel = true;
			m_bDash_EnableScreenModePanel = true;
			m_bDash_EnableFontPanel = true;
			m_bDash_EnableOrderPanel = true;
			m_bDash_EnableBumpBoxPanel = true;
			m_bDash_EnableOptionPanel = true;
			m_bDash_EnablePanel8 = true;
			
			m_bDash_EnableCalibration = false;
			m_strCalibratePath = @"\Windows\EloVa.exe";
			
			m_bDash_ShowMousePointer = false;
			
			// A default password is set, but every require-password flag below starts false, for
			// the dashboard as a whole, each of the eight panels and calibration.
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
			m_bDash_CalibrationRequirePassword = false;

			m_bTouch_Enable = false;

			m_bEnableItemFire = true;
			m_bEnableItemBump = true;

			m_nTouch_PanelHeight = 50;
			m_nTouch_FontSize = 12;
			// Ten touch slots. Duplicates are allowed: Restore is assigned to slots 2 and 9, and
			// None to slots 3 and 8.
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

			// Colors are looked up by name through CVM.Colors.GetColor, so the resulting values
			// depend on that lookup table.
			m_colorMonitorName = CVM.Colors.GetColor("Silver");
			m_colorTimeOfDay = CVM.Colors.GetColor("Silver");
			m_colorAvgOrderTime = CVM.Colors.GetColor("Silver");
			m_colorOrdersWaiting = CVM.Colors.GetColor("LightCoral");
			m_colorBumpNumbers = CVM.Colors.GetColor("Yellow");
			m_colorServerNameText = CVM.Colors.GetColor("Cyan");
			m_colorServerNameBorder = CVM.Colors.GetColor("Black");
			m_colorServerNameFill = CVM.Colors.GetColor("Black");
			m_colorRevenueNameText = CVM.Colors.GetColor("Cyan");
			m_colorRevenueNameBorder = CVM.Colors.GetColor("Black");
			m_colorRevenueNameFill = CVM.Colors.GetColor("Black");
			m_colorModeNameText = CVM.Colors.GetColor("Cyan");
			m_colorModeNameBorder = CVM.Colors.GetColor("Black");
			m_colorModeNameFill = CVM.Colors.GetColor("Black");
			m_colorCustomerNameText = CVM.Colors.GetColor("Cyan");
			m_colorCustomerNameBorder = CVM.Colors.GetColor("Black");
			m_colorCustomerNameFill = CVM.Colors.GetColor("Black");
			m_colorRemarkText = CVM.Colors.GetColor("Yellow");
			m_colorRemarkBorder = CVM.Colors.GetColor("Black");
			m_colorRemarkFill = CVM.Colors.GetColor("Black");
			m_colorOrderHighlightBorder = CVM.Colors.GetColor("DarkGray");
			m_colorOrderHighlightFill = CVM.Colors.GetColor("DarkGray");
			m_colorVoidedText = CVM.Colors.GetColor("White");
			m_colorVoidedBorder = CVM.Colors.GetColor("White");
			m_colorVoidedFill = CVM.Colors.GetColor("Magenta");
			m_colorPrintFirstBorder = CVM.Colors.GetColor("Red");
			m_colorPrintFirstFill = CVM.Colors.GetColor("Black");
			m_colorParkText = CVM.Colors.GetColor("Black");
			m_colorParkBorder = CVM.Colors.GetColor("Yellow");
			m_colorParkFill = CVM.Colors.GetColor("DarkOrange");
			m_colorBreakInText = CVM.Colors.GetColor("White");
			m_colorBreakInBorder = CVM.Colors.GetColor("Yellow");
			m_colorBreakInFill = CVM.Colors.GetColor("Red");
			m_colorPreviewImageText = CVM.Colors.GetColor("White");
			m_colorPreviewImageFill = CVM.Colors.GetColor("Black");
			m_colorRecallImageText = CVM.Colors.GetColor("White");
			m_colorRecallImageFill = CVM.Colors.GetColor("Black");
			// Unlike its neighbours, this color is taken straight from System.Drawing.Color.White
			// rather than through CVM.Colors.
			m_colorWithText = System.Drawing.Color.White;
			m_colorCombinedModifierLine = CVM.Colors.GetColor("Lime");
			m_colorPOSWhite = CVM.Colors.GetColor("White");
			m_colorPOSGreen = CVM.Colors.GetColor("Lime");
			m_colorPOSRed = CVM.Colors.GetColor("Red");
			m_colorPOSYellow = CVM.Colors.GetColor("Yellow");
			m_colorPOSCyan = CVM.Colors.GetColor("Cyan");
			m_colorPOSBlue = CVM.Colors.GetColor("Blue");
			m_colorPOSViolet = CVM.Colors.GetColor("Magenta");
			m_colorPOSBlack = CVM.Colors.GetColor("Black");
			m_colorCustom1 = CVM.Colors.GetColor("Orange");
			m_colorCustom2 = CVM.Colors.GetColor("White");
			m_colorCustom3 = CVM.Colors.GetColor("White");
			m_colorCustom4 = CVM.Colors.GetColor("White");
			m_colorCustom5 = CVM.Colors.GetColor("White");
			m_colorStatusBoxText = CVM.Colors.GetColor("White");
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
			m_colorRecipe_Border = CVM.Colors.GetColor("Red");
			m_colorForm_Background = CVM.Colors.GetColor("Black");
			m_colorForm_PanelBorder = CVM.Colors.GetColor("Black");
			m_colorForm_PanelFill = CVM.Colors.GetColor("Black");
			m_colorForm_Lines = CVM.Colors.GetColor("Blue");
			m_colorForm_SplitLine = CVM.Colors.GetColor("Magenta");
			m_colorForm_SumBoxLines = CVM.Colors.GetColor("Magenta");
			m_colorForm_SumBoxBackground = CVM.Colors.GetColor("Black");
			m_colorForm_SumBoxText = CVM.Colors.GetColor("White");
			m_colorForm_SumBoxArrows = CVM.Colors.GetColor("Red");
			m_colorFormNotification_Background = CVM.Colors.GetColor("Black");
			m_colorFormNotification_PanelBorder = CVM.Colors.GetColor("Black");
			m_colorFormNotification_PanelFill = CVM.Colors.GetColor("Black");
			m_colorFormNotification_Lines = CVM.Colors.GetColor("Blue");
			m_colorFormNotification_Text = CVM.Colors.GetColor("White");
			m_colorFormProd_Background = CVM.Colors.GetColor("Black");
			m_colorFormProd_Header = CVM.Colors.GetColor("Blue");
			m_colorFormProd_HeaderText = CVM.Colors.GetColor("White");
			m_colorFormProd_ItemAreaBackground = CVM.Colors.GetColor("White");
			m_colorFormProd_MiscText = CVM.Colors.GetColor("Black");
			m_colorFormProd_Lines = CVM.Colors.GetColor("Blue");
			m_colorFormProd_SepLines = CVM.Colors.GetColor("Blue");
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
			m_colorQTItemAlreadyPrepped = CVM.Colors.GetColor("Red");
			m_colorCourseLine = CVM.Colors.GetColor("Yellow");
			m_colorFormOCS_Background1 = CVM.Colors.GetColor("Black");
			m_colorFormOCS_Background2 = CVM.Colors.GetColor("Blue");
			m_colorFormOCS_Text = CVM.Colors.GetColor("White");
			m_colorDash_Background1 = CVM.Colors.GetColor("Black");
			m_colorDash_Background2 = CVM.Colors.GetColor("Blue");
			m_colorDash_Text = CVM.Colors.GetColor("White");
			m_color_StationClosed_Text = CVM.Colors.GetColor("Gray");
			// The touch panel and each of the ten touch buttons share one scheme: a Blue-to-Black
			// gradient with a Black border, and White text on the buttons.
			m_colorTouchPanel_Gradient1 = CVM.Colors.GetColor("Blue");
			m_colorTouchPanel_Gradient2 = CVM.Colors.GetColor("Black");
			m_colorTouchPanel_Border = CVM.Colors.GetColor("Black");
			m_colorTouchButton1_Gradient1 = CVM.Colors.GetColor("Blue");
			m_colorTouchButton1_Gradient2 = CVM.Colors.GetColor("Black");
			m_colorTouchButton1_Border = CVM.Colors.GetColor("Black");
			m_colorTouchButton1_Text = CVM.Colors.GetColor("White");
			m_colorTouchButton2_Gradient1 = CVM.Colors.GetColor("Blue");
			m_colorTouchButton2_Gradient2 = CVM.Colors.GetColor("Black");
			m_colorTouchButton2_Border = CVM.Colors.GetColor("Black");
			m_colorTouchButton2_Text = CVM.Colors.GetColor("White");
			m_colorTouchButton3_Gradient1 = CVM.Colors.GetColor("Blue");
			m_colorTouchButton3_Gradient2 = CVM.Colors.GetColor("Black");
			m_colorTouchButton3_Border = CVM.Colors.GetColor("Black");
			m_colorTouchButton3_Text = CVM.Colors.GetColor("White");
			m_colorTouchButton4_Gradient1 = CVM.Colors.GetColor("Blue");
			m_colorTouchButton4_Gradient2 = CVM.Colors.GetColor("Black");
			m_colorTouchButton4_Border = CVM.Colors.GetColor("Black");
			m_colorTouchButton4_Text = CVM.Colors.GetColor("White");
			m_colorTouchButton5_Gradient1 = CVM.Colors.GetColor("Blue");
			m_colorTouchButton5_Gradient2 = CVM.Colors.GetColor("Black");
			m_colorTouchButton5_Border = CVM.Colors.GetColor("Black");
			m_colorTouchButton5_Text = CVM.Colors.GetColor("White");
			m_colorTouchButton6_Gradient1 = CVM.Colors.GetColor("Blue");
			m_colorTouchButton6_Gradient2 = CVM.Colors.GetColor("Black");
			m_colorTouchButton6_Border = CVM.Colors.GetColor("Black");
			m_colorTouchButton6_Text = CVM.Colors.GetColor("White");
			m_colorTouchButton7_Gradient1 = CVM.Colors.GetColor("Blue");
			m_colorTouchButton7_Gradient2 = CVM.Colors.GetColor("Black");
			m_colorTouchButton7_Border = CVM.Colors.GetColor("Black");
			m_colorTouchButton7_Text = CVM.Colors.GetColor("White");
			m_colorTouchButton8_Gradient1 = CVM.Colors.GetColor("Blue");
			m_colorTouchButton8_Gradient2 = CVM.Colors.GetColor("Black");
			m_colorTouchButton8_Border = CVM.Colors.GetColor("Black");
			m_colorTouchButton8_Text = CVM.Colors.GetColor("White");
			m_colorTouchButton9_Gradient1 = CVM.Colors.GetColor("Blue");
			m_colorTouchButton9_Gradient2 = CVM.Colors.GetColor("Black");
			m_colorTouchButton9_Border = CVM.Colors.GetColor("Black");
			m_colorTouchButton9_Text = CVM.Colors.GetColor("White");
			m_colorTouchButton10_Gradient1 = CVM.Colors.GetColor("Blue");
			m_colorTouchButton10_Gradient2 = CVM.Colors.GetColor("Black");
			m_colorTouchButton10_Border = CVM.Colors.GetColor("Black");
			m_colorTouchButton10_Text = CVM.Colors.GetColor("White");
			m_colorStaffingLevel_Text = CVM.Colors.GetColor("White");
			m_colorStaffingLevel_Border = CVM.Colors.GetColor("White");
			m_colorStaffingLevel_Fill = CVM.Colors.GetColor("Red");

			// Caption arrays of 21 entries. Every element is null until LoadCaptions fills them,
			// which the constructor does right after this method returns.
			m_Caption_BB_Upper = new string[21];
			m_Caption_BB_Lower = new string[21];
		}
	}
}
