/*
 * Exposes a long set of read/write string properties on ClassOptions, each of which stores and
 * returns its own m_-prefixed backing field with no other logic. The only state is those fields: a
 * value set through a property is exactly what the same property later returns, including null or
 * an empty string, and no property reads or writes any field but its own. No order of calls is
 * needed, because no getter depends on another property having been set; a getter called before
 * any assignment returns whatever its field already held. The names group the captions by area,
 * such as colors, printers, dashboard panels, utility menus, training video and recipes.
 */
using System.Resources;


namespace TORNEREL
{
	public partial class ClassOptions
	{
		/// <summary>
		/// Caption_Color_StaffingLevel_Border and Caption_Color_StaffingLevel_Fill have separate
		/// fields, so assigning "Border" to the first leaves the second at its earlier value; the
		/// setter stores the reference as given, with no trimming or check.
		/// </summary>
		public string Caption_Color_StaffingLevel_Border { get { return m_Caption_Color_StaffingLevel_Border; } set { m_Caption_Color_StaffingLevel_Border = value; } }
		/// <summary>
		/// As with every property here, the getter hands back the stored reference itself; since
		/// .NET strings are immutable, a caller cannot alter the stored caption through that value,
		/// only by calling the setter again.
		/// </summary>
		public string Caption_Color_StaffingLevel_Fill { get { return m_Caption_Color_StaffingLevel_Fill; } set { m_Caption_Color_StaffingLevel_Fill = value; } }
		/// <summary>
		/// Caption_Color_ByWorkstation is independent of the two staffing-level color captions
		/// above; no property in this class copies or derives its value from another.
		/// </summary>
		public string Caption_Color_ByWorkstation { get { return m_Caption_Color_ByWorkstation; } set { m_Caption_Color_ByWorkstation = value; } }
		/// <summary>
		/// Caption_Printer and Caption_PrinterBackup keep separate text, so a caller that sets only
		/// the first still reads the backup caption's earlier value, possibly null, from the
		/// second.
		/// </summary>
		public string Caption_Printer { get { return m_Caption_Printer; } set { m_Caption_Printer = value; } }
		public string Caption_PrinterBackup { get { return m_Caption_PrinterBackup; } set { m_Caption_PrinterBackup = value; } }
		/// <summary>
		/// The IP and port captions are plain strings with no format check, so any value, including
		/// an empty string, is kept and returned unchanged.
		/// </summary>
		public string Caption_PrinterIP { get { return m_Caption_PrinterIP; } set { m_Caption_PrinterIP = value; } }
		public string Caption_PrinterPort { get { return m_Caption_PrinterPort; } set { m_Caption_PrinterPort = value; } }
		public string Caption_PrinterType { get { return m_Caption_PrinterType; } set { m_Caption_PrinterType = value; } }
		/// <summary>
		/// Caption_StatusInquiry and Caption_ReadyResponse are a pair of independent fields;
		/// setting one never touches the other.
		/// </summary>
		public string Caption_StatusInquiry { get { return m_Caption_StatusInquiry; } set { m_Caption_StatusInquiry = value; } }
		public string Caption_ReadyResponse { get { return m_Caption_ReadyResponse; } set { m_Caption_ReadyResponse = value; } }
		/// <summary>
		/// SingleWide and DoubleWide, like RedOn and RedOff below, are opposite captions in
		/// separate fields; changing both needs two assignments, since neither setter updates its
		/// partner.
		/// </summary>
		public string Caption_SingleWide { get { return m_Caption_SingleWide; } set { m_Caption_SingleWide = value; } }
		public string Caption_DoubleWide { get { return m_Caption_DoubleWide; } set { m_Caption_DoubleWide = value; } }
		public string Caption_RedOn { get { return m_Caption_RedOn; } set { m_Caption_RedOn = value; } }
		public string Caption_RedOff { get { return m_Caption_RedOff; } set { m_Caption_RedOff = value; } }
		public string Caption_FeedCut { get { return m_Caption_FeedCut; } set { m_Caption_FeedCut = value; } }
		/// <summary>
		/// The Print captions from here to Caption_PrintRemarkAtBottom are distinct from the
		/// similarly named display captions further down; setting Caption_PrintServerName to
		/// "Server" leaves Caption_ServerName unchanged.
		/// </summary>
		public string Caption_PrintOrderStatus { get { return m_Caption_PrintOrderStatus; } set { m_Caption_PrintOrderStatus = value; } }
		public string Caption_PrintServerName { get { return m_Caption_PrintServerName; } set { m_Caption_PrintServerName = value; } }
		public string Caption_PrintRevenueName { get { return m_Caption_PrintRevenueName; } set { m_Caption_PrintRevenueName = value; } }
		public string Caption_PrintModeName { get { return m_Caption_PrintModeName; } set { m_Caption_PrintModeName = value; } }
		public string Caption_PrintCustomerName { get { return m_Caption_PrintCustomerName; } set { m_Caption_PrintCustomerName = value; } }
		public string Caption_PrintDeliveryInfo { get { return m_Caption_PrintDeliveryInfo; } set { m_Caption_PrintDeliveryInfo = value; } }
		public string Caption_PrintPaid { get { return m_Caption_PrintPaid; } set { m_Caption_PrintPaid = value; } }
		public string Caption_PrintAmount { get { return m_Caption_PrintAmount; } set { m_Caption_PrintAmount = value; } }
		public string Caption_PrintAltText { get { return m_Caption_PrintAltText; } set { m_Caption_PrintAltText = value; } }
		public string Caption_PrintClientSeatNumber { get { return m_Caption_PrintClientSeatNumber; } set { m_Caption_PrintClientSeatNumber = value; } }
		public string Caption_PrintRemark { get { return m_Caption_PrintRemark; } set { m_Caption_PrintRemark = value; } }
		/// <summary>
		/// Caption_PrintRemark and Caption_PrintRemarkAtBottom are separate strings; identical text
		/// in both is stored twice, with no duplicate check.
		/// </summary>
		public string Caption_PrintRemarkAtBottom { get { return m_Caption_PrintRemarkAtBottom; } set { m_Caption_PrintRemarkAtBottom = value; } }
		public string Caption_ProductionFunction { get { return m_Caption_ProductionFunction; } set { m_Caption_ProductionFunction = value; } }
		/// <summary>
		/// Caption_ProductionEnableFire, Caption_EnableFire and Caption_EnableItemFire further down
		/// each have their own field, so changing the fire wording everywhere takes three
		/// assignments.
		/// </summary>
		public string Caption_ProductionEnableFire { get { return m_Caption_ProductionEnableFire; } set { m_Caption_ProductionEnableFire = value; } }
		public string Caption_EnableFire { get { return m_Caption_EnableFire; } set { m_Caption_EnableFire = value; } }
		public string Caption_EnableStrikeoutOnFire { get { return m_Caption_EnableStrikeoutOnFire; } set { m_Caption_EnableStrikeoutOnFire = value; } }
		public string Caption_EnableDualCookLine { get { return m_Caption_EnableDualCookLine; } set { m_Caption_EnableDualCookLine = value; } }
		public string Caption_ProductionSortByTime { get { return m_Caption_ProductionSortByTime; } set { m_Caption_ProductionSortByTime = value; } }
		public string Caption_UseItemTiming { get { return m_Caption_UseItemTiming; } set { m_Caption_UseItemTiming = value; } }
		/// <summary>
		/// Caption_Timing_ShowCourseNumber and Caption_Timing_PrintCourseNumber are independent;
		/// neither getter falls back to the other when its own field is null.
		/// </summary>
		public string Caption_Timing_ShowCourseNumber { get { return m_Caption_Timing_ShowCourseNumber; } set { m_Caption_Timing_ShowCourseNumber = value; } }
		public string Caption_Timing_PrintCourseNumber { get { return m_Caption_Timing_PrintCourseNumber; } set { m_Caption_Timing_PrintCourseNumber = value; } }
		public string Caption_Timing_ShowReadyOrdersFirst { get { return m_Caption_Timing_ShowReadyOrdersFirst; } set { m_Caption_Timing_ShowReadyOrdersFirst = value; } }
		/// <summary>
		/// The getter returns exactly what was stored, so after setting this caption to null,
		/// reading it gives null rather than an empty string.
		/// </summary>
		public string Caption_Timing_Expo_ShowReadyItemsInMDColor { get { return m_Caption_Timing_Expo_ShowReadyItemsInMDColor; } set { m_Caption_Timing_Expo_ShowReadyItemsInMDColor = value; } }
		public string Caption_MgrExpo_RestartTimeWhenOrderIsReady { get { return m_Caption_MgrExpo_RestartTimeWhenOrderIsReady; } set { m_Caption_MgrExpo_RestartTimeWhenOrderIsReady = value; } }
		/// <summary>
		/// Caption_DashEnable through Caption_DashEnablePanel8 form one group by name only; each
		/// setter writes just its own field, and no shared flag or count tracks how many of them
		/// are set.
		/// </summary>
		public string Caption_DashEnable { get { return m_Caption_DashEnable; } set { m_Caption_DashEnable = value; } }
		public string Caption_DashEnableReport { get { return m_Caption_DashEnableReport; } set { m_Caption_DashEnableReport = value; } }
		public string Caption_DashEnableReDir { get { return m_Caption_DashEnableReDir; } set { m_Caption_DashEnableReDir = value; } }
		public string Caption_DashEnableScreenMode { get { return m_Caption_DashEnableScreenMode; } set { m_Caption_DashEnableScreenMode = value; } }
		public string Caption_DashEnableFont { get { return m_Caption_DashEnableFont; } set { m_Caption_DashEnableFont = value; } }
		public string Caption_DashEnableOrder { get { return m_Caption_DashEnableOrder; } set { m_Caption_DashEnableOrder = value; } }
		public string Caption_DashEnableBumpBox { get { return m_Caption_DashEnableBumpBox; } set { m_Caption_DashEnableBumpBox = value; } }
		public string Caption_DashEnableAdvanced { get { return m_Caption_DashEnableAdvanced; } set { m_Caption_DashEnableAdvanced = value; } }
		public string Caption_DashEnablePanel8 { get { return m_Caption_DashEnablePanel8; } set { m_Caption_DashEnablePanel8 = value; } }
		/// <summary>
		/// Caption_DashDefaultPanel and Caption_DashDefaultReport differ from
		/// Caption_DashEnableReport above and Caption_Report below; three separate fields hold
		/// report-related text.
		/// </summary>
		public string Caption_DashDefaultPanel { get { return m_Caption_DashDefaultPanel; } set { m_Caption_DashDefaultPanel = value; } }
		public string Caption_DashDefaultReport { get { return m_Caption_DashDefaultReport; } set { m_Caption_DashDefaultReport = value; } }
		/// <summary>
		/// Caption_RequiresPassword and Caption_DashPassword hold caption text only; neither
		/// property compares or transforms the value, returning the string last assigned.
		/// </summary>
		public string Caption_RequiresPassword { get { return m_Caption_RequiresPassword; } set { m_Caption_RequiresPassword = value; } }
		public string Caption_DashPassword { get { return m_Caption_DashPassword; } set { m_Caption_DashPassword = value; } }
		/// <summary>
		/// Caption_Touch_Enable is stored apart from the other Touch captions, so setting it does
		/// not fill in the panel height, font size or button captions.
		/// </summary>
		public string Caption_Touch_Enable { get { return m_Caption_Touch_Enable; } set { m_Caption_Touch_Enable = value; } }
		public string Caption_EnableItemFire { get { return m_Caption_EnableItemFire; } set { m_Caption_EnableItemFire = value; } }
		public string Caption_EnableItemBump { get { return m_Caption_EnableItemBump; } set { m_Caption_EnableItemBump = value; } }
		/// <summary>
		/// Caption_Touch_PanelHeight and Caption_Touch_FontSize are strings, not numbers; a value
		/// such as "48" is kept as text, and nothing here parses it.
		/// </summary>
		public string Caption_Touch_PanelHeight { get { return m_Caption_Touch_PanelHeight; } set { m_Caption_Touch_PanelHeight = value; } }
		public string Caption_Touch_FontSize { get { return m_Caption_Touch_FontSize; } set { m_Caption_Touch_FontSize = value; } }
		public string Caption_Touch_Button { get { return m_Caption_Touch_Button; } set { m_Caption_Touch_Button = value; } }
		/// <summary>
		/// Caption_Training1 and Caption_Training2 are two separate fields; setting
		/// Caption_Training2 before Caption_Training1 gives the same result as the reverse.
		/// </summary>
		public string Caption_Training1 { get { return m_Caption_Training1; } set { m_Caption_Training1 = value; } }
		public string Caption_Training2 { get { return m_Caption_Training2; } set { m_Caption_Training2 = value; } }
		public string Caption_Monitor { get { return m_Caption_Monitor; } set { m_Caption_Monitor = value; } }
		public string Caption_None { get { return m_Caption_None; } set { m_Caption_None = value; } }
		/// <summary>
		/// The language captions from Caption_English to Caption_Simp are separate from
		/// Caption_Utility_English, Caption_Utility_Spanish and Caption_Utility_French below;
		/// setting Caption_English to "English" leaves Caption_Utility_English unchanged.
		/// </summary>
		public string Caption_English { get { return m_Caption_English; } set { m_Caption_English = value; } }
		public string Caption_Spanish { get { return m_Caption_Spanish; } set { m_Caption_Spanish = value; } }
		public string Caption_French { get { return m_Caption_French; } set { m_Caption_French = value; } }
		public string Caption_Russian { get { return m_Caption_Russian; } set { m_Caption_Russian = value; } }
		public string Caption_Trad { get { return m_Caption_Trad; } set { m_Caption_Trad = value; } }
		public string Caption_Simp { get { return m_Caption_Simp; } set { m_Caption_Simp = value; } }
		/// <summary>
		/// Caption_Split, Caption_Summary, Caption_Notification and Caption_Production each have a
		/// Caption_Utility_ counterpart with its own field, so the two sets can hold different text
		/// at the same time.
		/// </summary>
		public string Caption_Split { get { return m_Caption_Split; } set { m_Caption_Split = value; } }
		public string Caption_Summary { get { return m_Caption_Summary; } set { m_Caption_Summary = value; } }
		public string Caption_Notification { get { return m_Caption_Notification; } set { m_Caption_Notification = value; } }
		public string Caption_Production { get { return m_Caption_Production; } set { m_Caption_Production = value; } }
		/// <summary>
		/// Caption_SingleBox, Caption_MultipleBoxes and Caption_ByPage are three independent
		/// captions; nothing here requires that only one of them is set or non-empty.
		/// </summary>
		public string Caption_SingleBox { get { return m_Caption_SingleBox; } set { m_Caption_SingleBox = value; } }
		public string Caption_MultipleBoxes { get { return m_Caption_MultipleBoxes; } set { m_Caption_MultipleBoxes = value; } }
		public string Caption_ByPage { get { return m_Caption_ByPage; } set { m_Caption_ByPage = value; } }
		/// <summary>
		/// The seven ParkDropDown captions are independent strings; setting or reading them in any
		/// order gives the same result.
		/// </summary>
		public string Caption_ParkDropDown_Disable { get { return m_Caption_ParkDropDown_Disable; } set { m_Caption_ParkDropDown_Disable = value; } }
		public string Caption_ParkDropDown_Park { get { return m_Caption_ParkDropDown_Park; } set { m_Caption_ParkDropDown_Park = value; } }
		public string Caption_ParkDropDown_ParkUnPark { get { return m_Caption_ParkDropDown_ParkUnPark; } set { m_Caption_ParkDropDown_ParkUnPark = value; } }
		public string Caption_ParkDropDown_Recipe { get { return m_Caption_ParkDropDown_Recipe; } set { m_Caption_ParkDropDown_Recipe = value; } }
		public string Caption_ParkDropDown_Forward { get { return m_Caption_ParkDropDown_Forward; } set { m_Caption_ParkDropDown_Forward = value; } }
		/// <summary>
		/// Caption_ParkDropDown_PrintBumpOrder, Caption_ParkDropDown_PrintOrder and
		/// Caption_PrintOrderStatus above are three separate fields; none mirrors another.
		/// </summary>
		public string Caption_ParkDropDown_PrintBumpOrder { get { return m_Caption_ParkDropDown_PrintBumpOrder; } set { m_Caption_ParkDropDown_PrintBumpOrder = value; } }
		public string Caption_ParkDropDown_PrintOrder { get { return m_Caption_ParkDropDown_PrintOrder; } set { m_Caption_ParkDropDown_PrintOrder = value; } }
		/// <summary>
		/// Caption_StatusBoxDataFields is stored apart from the field captions that follow it, so
		/// changing it renames none of Caption_OrderAmount, Caption_OrderNumber or the rest.
		/// </summary>
		public string Caption_StatusBoxDataFields { get { return m_Caption_StatusBoxDataFields; } set { m_Caption_StatusBoxDataFields = value; } }
		public string Caption_OrderAmount { get { return m_Caption_OrderAmount; } set { m_Caption_OrderAmount = value; } }
		public string Caption_OrderNumber { get { return m_Caption_OrderNumber; } set { m_Caption_OrderNumber = value; } }
		public string Caption_ElapsedTime { get { return m_Caption_ElapsedTime; } set { m_Caption_ElapsedTime = value; } }
		public string Caption_TimeReceived { get { return m_Caption_TimeReceived; } set { m_Caption_TimeReceived = value; } }
		/// <summary>
		/// Caption_ServerName, Caption_RevenueName, Caption_ModeName and Caption_CustomerName are
		/// the counterparts of the Print captions above, each with its own field.
		/// </summary>
		public string Caption_ServerName { get { return m_Caption_ServerName; } set { m_Caption_ServerName = value; } }
		public string Caption_RevenueName { get { return m_Caption_RevenueName; } set { m_Caption_RevenueName = value; } }
		public string Caption_ModeName { get { return m_Caption_ModeName; } set { m_Caption_ModeName = value; } }
		/// <summary>
		/// Caption_CustomerCount is independent of Caption_GraphCustomerCount further down; setting
		/// one leaves the other as it was.
		/// </summary>
		public string Caption_CustomerCount { get { return m_Caption_CustomerCount; } set { m_Caption_CustomerCount = value; } }
		public string Caption_CustomerName { get { return m_Caption_CustomerName; } set { m_Caption_CustomerName = value; } }
		public string Caption_TerminalNumber { get { return m_Caption_TerminalNumber; } set { m_Caption_TerminalNumber = value; } }
		public string Caption_ServerConfiguration { get { return m_Caption_ServerConfiguration; } set { m_Caption_ServerConfiguration = value; } }
		public string Caption_OrderType { get { return m_Caption_OrderType; } set { m_Caption_OrderType = value; } }
		/// <summary>
		/// Caption_ParkStatus has no link to the ParkDropDown captions above; each keeps its own
		/// value.
		/// </summary>
		public string Caption_ParkStatus { get { return m_Caption_ParkStatus; } set { m_Caption_ParkStatus = value; } }
		public string Caption_MainOrStarter { get { return m_Caption_MainOrStarter; } set { m_Caption_MainOrStarter = value; } }
		/// <summary>
		/// Caption_Top and Caption_Bottom are a pair of independent captions; setting one to null
		/// does not clear the other.
		/// </summary>
		public string Caption_Top { get { return m_Caption_Top; } set { m_Caption_Top = value; } }
		public string Caption_Bottom { get { return m_Caption_Bottom; } set { m_Caption_Bottom = value; } }
		/// <summary>
		/// Caption_ItemsOnly, Caption_ItemsAndModifiers and Caption_SelectedItemsOnly are three
		/// separate strings; nothing here checks that they differ.
		/// </summary>
		public string Caption_ItemsOnly { get { return m_Caption_ItemsOnly; } set { m_Caption_ItemsOnly = value; } }
		public string Caption_ItemsAndModifiers { get { return m_Caption_ItemsAndModifiers; } set { m_Caption_ItemsAndModifiers = value; } }
		public string Caption_SelectedItemsOnly { get { return m_Caption_SelectedItemsOnly; } set { m_Caption_SelectedItemsOnly = value; } }
		public string Caption_Ingredients { get { return m_Caption_Ingredients; } set { m_Caption_Ingredients = value; } }
		/// <summary>
		/// Caption_SumByServiceTimes, Caption_SumByDivision and Caption_Average each store whatever
		/// text is assigned, without formatting.
		/// </summary>
		public string Caption_SumByServiceTimes { get { return m_Caption_SumByServiceTimes; } set { m_Caption_SumByServiceTimes = value; } }
		public string Caption_SumByDivision { get { return m_Caption_SumByDivision; } set { m_Caption_SumByDivision = value; } }
		public string Caption_Average { get { return m_Caption_Average; } set { m_Caption_Average = value; } }
		/// <summary>
		/// The Consolidate captions each have their own field; Caption_ConsolidateNormal and
		/// Caption_ConsolidateNormalNoWith are not linked, so setting the first leaves the second
		/// at its earlier value.
		/// </summary>
		public string Caption_ConsolidateNormal { get { return m_Caption_ConsolidateNormal; } set { m_Caption_ConsolidateNormal = value; } }
		public string Caption_ConsolidateIdentical { get { return m_Caption_ConsolidateIdentical; } set { m_Caption_ConsolidateIdentical = value; } }
		public string Caption_ConsolidateSimple { get { return m_Caption_ConsolidateSimple; } set { m_Caption_ConsolidateSimple = value; } }
		public string Caption_ConsolidateRemoveMods { get { return m_Caption_ConsolidateRemoveMods; } set { m_Caption_ConsolidateRemoveMods = value; } }
		public string Caption_ConsolidateByClient { get { return m_Caption_ConsolidateByClient; } set { m_Caption_ConsolidateByClient = value; } }
		/// <summary>
		/// Caption_Customer is separate from Caption_CustomerName, Caption_CustomerCount and
		/// Caption_PrintCustomerName.
		/// </summary>
		public string Caption_Customer { get { return m_Caption_Customer; } set { m_Caption_Customer = value; } }
		public string Caption_ConsolidateNormalNoWith { get { return m_Caption_ConsolidateNormalNoWith; } set { m_Caption_ConsolidateNormalNoWith = value; } }
		/// <summary>
		/// Caption_PrioritizeNormal and Caption_PrioritizeBBops are independent; the names are used
		/// as they stand.
		/// </summary>
		public string Caption_PrioritizeNormal { get { return m_Caption_PrioritizeNormal; } set { m_Caption_PrioritizeNormal = value; } }
		public string Caption_PrioritizeBBops { get { return m_Caption_PrioritizeBBops; } set { m_Caption_PrioritizeBBops = value; } }
		public string Caption_Custom { get { return m_Caption_Custom; } set { m_Caption_Custom = value; } }
		/// <summary>
		/// Caption_NewBox, Caption_Append and Caption_Insert are three separate captions with no
		/// shared state.
		/// </summary>
		public string Caption_NewBox { get { return m_Caption_NewBox; } set { m_Caption_NewBox = value; } }
		public string Caption_Append { get { return m_Caption_Append; } set { m_Caption_Append = value; } }
		public string Caption_Insert { get { return m_Caption_Insert; } set { m_Caption_Insert = value; } }
		/// <summary>
		/// Caption_Report, Caption_ReDirection, Caption_ScreenMode and Caption_FontSelection
		/// parallel the Dash enable captions above but keep their own fields; for example,
		/// Caption_ReDirection, Caption_DashEnableReDir and Caption_Utility_RetainReDir are three
		/// different values.
		/// </summary>
		public string Caption_Report { get { return m_Caption_Report; } set { m_Caption_Report = value; } }
		public string Caption_ReDirection { get { return m_Caption_ReDirection; } set { m_Caption_ReDirection = value; } }
		public string Caption_ScreenMode { get { return m_Caption_ScreenMode; } set { m_Caption_ScreenMode = value; } }
		public string Caption_FontSelection { get { return m_Caption_FontSelection; } set { m_Caption_FontSelection = value; } }
		/// <summary>
		/// Caption_OrderDisplayOptions, Caption_BumpBoxOptions and Caption_AdvancedOptions are
		/// independent of Caption_DashEnableOrder, Caption_DashEnableBumpBox and
		/// Caption_DashEnableAdvanced.
		/// </summary>
		public string Caption_OrderDisplayOptions { get { return m_Caption_OrderDisplayOptions; } set { m_Caption_OrderDisplayOptions = value; } }
		public string Caption_BumpBoxOptions { get { return m_Caption_BumpBoxOptions; } set { m_Caption_BumpBoxOptions = value; } }
		public string Caption_AdvancedOptions { get { return m_Caption_AdvancedOptions; } set { m_Caption_AdvancedOptions = value; } }
		/// <summary>
		/// Caption_OverUnder and the By captions that follow are plain strings; no setter chooses
		/// among them or clears the others.
		/// </summary>
		public string Caption_OverUnder { get { return m_Caption_OverUnder; } set { m_Caption_OverUnder = value; } }
		public string Caption_ByRevenue { get { return m_Caption_ByRevenue; } set { m_Caption_ByRevenue = value; } }
		public string Caption_ByMode { get { return m_Caption_ByMode; } set { m_Caption_ByMode = value; } }
		public string Caption_ByTransaction { get { return m_Caption_ByTransaction; } set { m_Caption_ByTransaction = value; } }
		/// <summary>
		/// The four Graph captions each keep their own field; Caption_GraphSales and
		/// Caption_GraphCheckAverage have no link to any other sales or average caption.
		/// </summary>
		public string Caption_GraphServiceSpeed { get { return m_Caption_GraphServiceSpeed; } set { m_Caption_GraphServiceSpeed = value; } }
		public string Caption_GraphCustomerCount { get { return m_Caption_GraphCustomerCount; } set { m_Caption_GraphCustomerCount = value; } }
		public string Caption_GraphSales { get { return m_Caption_GraphSales; } set { m_Caption_GraphSales = value; } }
		public string Caption_GraphCheckAverage { get { return m_Caption_GraphCheckAverage; } set { m_Caption_GraphCheckAverage = value; } }
		/// <summary>
		/// Caption_Utility_Stop and Caption_Utility_Close differ from Caption_Movie_Menu_Stop,
		/// Caption_Utility_Message_Close and Caption_Utility_RecipeClose; each is set separately.
		/// </summary>
		public string Caption_Utility_File { get { return m_Caption_Utility_File; } set { m_Caption_Utility_File = value; } }
		public string Caption_Utility_New { get { return m_Caption_Utility_New; } set { m_Caption_Utility_New = value; } }
		public string Caption_Utility_Open { get { return m_Caption_Utility_Open; } set { m_Caption_Utility_Open = value; } }
		public string Caption_Utility_Save { get { return m_Caption_Utility_Save; } set { m_Caption_Utility_Save = value; } }
		public string Caption_Utility_SaveAs { get { return m_Caption_Utility_SaveAs; } set { m_Caption_Utility_SaveAs = value; } }
		public string Caption_Utility_Stop { get { return m_Caption_Utility_Stop; } set { m_Caption_Utility_Stop = value; } }
		public string Caption_Utility_Close { get { return m_Caption_Utility_Close; } set { m_Caption_Utility_Close = value; } }
		/// <summary>
		/// Caption_Utility_SelectFileToLoad and Caption_Utility_SelectFileToOpen, like
		/// Caption_Utility_EnterNameForNewFile and Caption_Utility_EnterNameForFile, are distinct
		/// pairs; setting one never fills the other.
		/// </summary>
		public string Caption_Utility_SelectFileToLoad { get { return m_Caption_Utility_SelectFileToLoad; } set { m_Caption_Utility_SelectFileToLoad = value; } }
		public string Caption_Utility_EnterNameForNewFile { get { return m_Caption_Utility_EnterNameForNewFile; } set { m_Caption_Utility_EnterNameForNewFile = value; } }
		public string Caption_Utility_SelectFileToOpen { get { return m_Caption_Utility_SelectFileToOpen; } set { m_Caption_Utility_SelectFileToOpen = value; } }
		public string Caption_Utility_EnterNameForFile { get { return m_Caption_Utility_EnterNameForFile; } set { m_Caption_Utility_EnterNameForFile = value; } }
		/// <summary>
		/// Caption_Utility_NetworkAdapter and Caption_Utility_CurrentNetworkAdapter, like
		/// Caption_Utility_NetworkGroup and Caption_Utility_CurrentNetworkGroup, have separate
		/// fields and can hold different text.
		/// </summary>
		public string Caption_Utility_Network { get { return m_Caption_Utility_Network; } set { m_Caption_Utility_Network = value; } }
		public string Caption_Utility_NetworkAdapter { get { return m_Caption_Utility_NetworkAdapter; } set { m_Caption_Utility_NetworkAdapter = value; } }
		public string Caption_Utility_SubnetMask { get { return m_Caption_Utility_SubnetMask; } set { m_Caption_Utility_SubnetMask = value; } }
		public string Caption_Utility_NetworkGroup { get { return m_Caption_Utility_NetworkGroup; } set { m_Caption_Utility_NetworkGroup = value; } }
		public string Caption_Utility_CurrentNetworkAdapter { get { return m_Caption_Utility_CurrentNetworkAdapter; } set { m_Caption_Utility_CurrentNetworkAdapter = value; } }
		public string Caption_Utility_CurrentNetworkGroup { get { return m_Caption_Utility_CurrentNetworkGroup; } set { m_Caption_Utility_CurrentNetworkGroup = value; } }
		/// <summary>
		/// Caption_Utility_Language and the three Utility language captions store text only;
		/// setting them does not change any other caption.
		/// </summary>
		public string Caption_Utility_Language { get { return m_Caption_Utility_Language; } set { m_Caption_Utility_Language = value; } }
		public string Caption_Utility_English { get { return m_Caption_Utility_English; } set { m_Caption_Utility_English = value; } }
		public string Caption_Utility_Spanish { get { return m_Caption_Utility_Spanish; } set { m_Caption_Utility_Spanish = value; } }
		public string Caption_Utility_French { get { return m_Caption_Utility_French; } set { m_Caption_Utility_French = value; } }
		public string Caption_Utility_Options { get { return m_Caption_Utility_Options; } set { m_Caption_Utility_Options = value; } }
		public string Caption_Utility_RetainReDir { get { return m_Caption_Utility_RetainReDir; } set { m_Caption_Utility_RetainReDir = value; } }
		/// <summary>
		/// Caption_Utility_SendTimeToCVMs, Caption_Utility_EnableBumpLogging and
		/// Caption_Utility_BumpFolder are stored as text only; assigning them starts no logging and
		/// opens no folder.
		/// </summary>
		public string Caption_Utility_SendTimeToCVMs { get { return m_Caption_Utility_SendTimeToCVMs; } set { m_Caption_Utility_SendTimeToCVMs = value; } }
		public string Caption_Utility_EnableBumpLogging { get { return m_Caption_Utility_EnableBumpLogging; } set { m_Caption_Utility_EnableBumpLogging = value; } }
		public string Caption_Utility_BumpFolder { get { return m_Caption_Utility_BumpFolder; } set { m_Caption_Utility_BumpFolder = value; } }
		/// <summary>
		/// Caption_Movie_Menu_Play and Caption_Movie_Menu_Stop are separate from
		/// Caption_Movie_Play_Message and Caption_Movie_Stop_Message, so menu and message text
		/// change independently.
		/// </summary>
		public string Caption_Movie_Menu_TrainingVideo { get { return m_Caption_Movie_Menu_TrainingVideo; } set { m_Caption_Movie_Menu_TrainingVideo = value; } }
		public string Caption_Movie_Menu_Play { get { return m_Caption_Movie_Menu_Play; } set { m_Caption_Movie_Menu_Play = value; } }
		public string Caption_Movie_Menu_Stop { get { return m_Caption_Movie_Menu_Stop; } set { m_Caption_Movie_Menu_Stop = value; } }
		public string Caption_Movie_SelectFile { get { return m_Caption_Movie_SelectFile; } set { m_Caption_Movie_SelectFile = value; } }
		public string Caption_Movie_Play_Message { get { return m_Caption_Movie_Play_Message; } set { m_Caption_Movie_Play_Message = value; } }
		public string Caption_Movie_Stop_Message { get { return m_Caption_Movie_Stop_Message; } set { m_Caption_Movie_Stop_Message = value; } }
		/// <summary>
		/// Caption_Movie_Error and Caption_Movie_Error_Message are two fields; setting only one
		/// leaves the other at its earlier value.
		/// </summary>
		public string Caption_Movie_Error { get { return m_Caption_Movie_Error; } set { m_Caption_Movie_Error = value; } }
		public string Caption_Movie_Error_Message { get { return m_Caption_Movie_Error_Message; } set { m_Caption_Movie_Error_Message = value; } }
		/// <summary>
		/// Caption_Utility_Test and Caption_Utility_SendTestOrder are independent captions with no
		/// shared state.
		/// </summary>
		public string Caption_Utility_Test { get { return m_Caption_Utility_Test; } set { m_Caption_Utility_Test = value; } }
		public string Caption_Utility_SendTestOrder { get { return m_Caption_Utility_SendTestOrder; } set { m_Caption_Utility_SendTestOrder = value; } }
		public string Caption_Utility_EndOfSale { get { return m_Caption_Utility_EndOfSale; } set { m_Caption_Utility_EndOfSale = value; } }
		public string Caption_Utility_OTF { get { return m_Caption_Utility_OTF; } set { m_Caption_Utility_OTF = value; } }
		/// <summary>
		/// Caption_Utility_SwitchScreenMode differs from Caption_ScreenMode and
		/// Caption_DashEnableScreenMode; three fields hold screen mode text.
		/// </summary>
		public string Caption_Utility_SwitchScreenMode { get { return m_Caption_Utility_SwitchScreenMode; } set { m_Caption_Utility_SwitchScreenMode = value; } }
		public string Caption_Utility_Split { get { return m_Caption_Utility_Split; } set { m_Caption_Utility_Split = value; } }
		public string Caption_Utility_Summary { get { return m_Caption_Utility_Summary; } set { m_Caption_Utility_Summary = value; } }
		public string Caption_Utility_Notification { get { return m_Caption_Utility_Notification; } set { m_Caption_Utility_Notification = value; } }
		public string Caption_Utility_Production { get { return m_Caption_Utility_Production; } set { m_Caption_Utility_Production = value; } }
		/// <summary>
		/// Caption_Utility_RemoveAllOrders, Caption_Utility_ResetCVMDevice and
		/// Caption_Utility_ExitToDesktop only store text; setting them triggers none of the named
		/// actions.
		/// </summary>
		public string Caption_Utility_RemoveAllOrders { get { return m_Caption_Utility_RemoveAllOrders; } set { m_Caption_Utility_RemoveAllOrders = value; } }
		public string Caption_Utility_ResetCVMDevice { get { return m_Caption_Utility_ResetCVMDevice; } set { m_Caption_Utility_ResetCVMDevice = value; } }
		public string Caption_Utility_ExitToDesktop { get { return m_Caption_Utility_ExitToDesktop; } set { m_Caption_Utility_ExitToDesktop = value; } }
		/// <summary>
		/// Caption_Utility_Message, Caption_Utility_SendMessage and Caption_Utility_Message_Send
		/// are three distinct fields, as are Caption_Utility_Message_Cancel and
		/// Caption_Utility_Message_Close.
		/// </summary>
		public string Caption_Utility_Message { get { return m_Caption_Utility_Message; } set { m_Caption_Utility_Message = value; } }
		public string Caption_Utility_SendMessage { get { return m_Caption_Utility_SendMessage; } set { m_Caption_Utility_SendMessage = value; } }
		public string Caption_Utility_Message_Send { get { return m_Caption_Utility_Message_Send; } set { m_Caption_Utility_Message_Send = value; } }
		public string Caption_Utility_Message_Cancel { get { return m_Caption_Utility_Message_Cancel; } set { m_Caption_Utility_Message_Cancel = value; } }
		public string Caption_Utility_MessageReceived { get { return m_Caption_Utility_MessageReceived; } set { m_Caption_Utility_MessageReceived = value; } }
		public string Caption_Utility_Message_Close { get { return m_Caption_Utility_Message_Close; } set { m_Caption_Utility_Message_Close = value; } }
		/// <summary>
		/// The Recipe captions each have their own field; Caption_Utility_RecipeExit and
		/// Caption_Utility_RecipeClose can hold different text.
		/// </summary>
		public string Caption_Utility_RecipeSend { get { return m_Caption_Utility_RecipeSend; } set { m_Caption_Utility_RecipeSend = value; } }
		public string Caption_Utility_RecipeSelect { get { return m_Caption_Utility_RecipeSelect; } set { m_Caption_Utility_RecipeSelect = value; } }
		public string Caption_Utility_RecipeExit { get { return m_Caption_Utility_RecipeExit; } set { m_Caption_Utility_RecipeExit = value; } }
		public string Caption_Utility_RecipeClose { get { return m_Caption_Utility_RecipeClose; } set { m_Caption_Utility_RecipeClose = value; } }
		/// <summary>
		/// Caption_Utility_Recipe is independent of Caption_ParkDropDown_Recipe, so setting one
		/// leaves the other unchanged.
		/// </summary>
		public string Caption_Utility_Recipe { get { return m_Caption_Utility_Recipe; } set { m_Caption_Utility_Recipe = value; } }
		public string Caption_Utility_RecipeBuilder { get { return m_Caption_Utility_RecipeBuilder; } set { m_Caption_Utility_RecipeBuilder = value; } }
		/// <summary>
		/// Caption_Utility_RecipeNew differs from Caption_Utility_New above; each setter writes
		/// just its own field.
		/// </summary>
		public string Caption_Utility_RecipeNew { get { return m_Caption_Utility_RecipeNew; } set { m_Caption_Utility_RecipeNew = value; } }
	}
}
