using System;

namespace TORNEREL
{
    partial class ControlAdvancedOptionTab
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Creates every control of this tab and lays out the tab control and its first page
        /// (tabPage0). InitializeComponentPart2 to InitializeComponentPart5 carry on in that
        /// order with the other pages; Part5 adds the tab control to this control and resumes
        /// the layout suspended here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage0 = new System.Windows.Forms.TabPage();
            this.comboBox_ReportInterval = new System.Windows.Forms.ComboBox();
            this.textBox_Version = new System.Windows.Forms.TextBox();
            this.checkBox_RetainStats = new System.Windows.Forms.CheckBox();
            this.label_IP = new System.Windows.Forms.Label();
            this.label_ReportInterval = new System.Windows.Forms.Label();
            this.label_Version = new System.Windows.Forms.Label();
            this.checkBox_RetainRedirection = new System.Windows.Forms.CheckBox();
            this.comboBox_NetworkGroup = new System.Windows.Forms.ComboBox();
            this.checkBox_RetainOrders = new System.Windows.Forms.CheckBox();
            this.label_DeviceID = new System.Windows.Forms.Label();
            this.checkBox_RebootAtResetTime = new System.Windows.Forms.CheckBox();
            this.comboBox_DeviceID = new System.Windows.Forms.ComboBox();
            this.label_AvgCapacity = new System.Windows.Forms.Label();
            this.label_NetworkGroup = new System.Windows.Forms.Label();
            this.checkBox_ShowMonitorName = new System.Windows.Forms.CheckBox();
            this.checkBox_RemoveOrdersAtResetTime = new System.Windows.Forms.CheckBox();
            this.label_ResetTime = new System.Windows.Forms.Label();
            this.checkBox_ShowTimeOfDay = new System.Windows.Forms.CheckBox();
            this.comboBox_ResetTime = new System.Windows.Forms.ComboBox();
            this.textBox_AvgCapacity = new System.Windows.Forms.TextBox();
            this.textBox_ScreenName = new System.Windows.Forms.TextBox();
            this.textBox_TargetTime = new System.Windows.Forms.TextBox();
            this.checkBox_ShowAvg = new System.Windows.Forms.CheckBox();
            this.label_ScreenName = new System.Windows.Forms.Label();
            this.comboBox_Mode = new System.Windows.Forms.ComboBox();
            this.label_Mode = new System.Windows.Forms.Label();
            this.label_TargetTime = new System.Windows.Forms.Label();
            this.label_Language = new System.Windows.Forms.Label();
            this.comboBox_Language = new System.Windows.Forms.ComboBox();
            this.comboBox_SpanLetter = new System.Windows.Forms.ComboBox();
            this.label_SpanLetter = new System.Windows.Forms.Label();
            this.comboBox_FunctionsAs = new System.Windows.Forms.ComboBox();
            this.label_FunctionsAs = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.textBox_SplitByText = new System.Windows.Forms.TextBox();
            this.label_SplitByText = new System.Windows.Forms.Label();
            this.label_SummaryBy = new System.Windows.Forms.Label();
            this.comboBox_SummaryBy = new System.Windows.Forms.ComboBox();
            this.label_SplitDefaultPosition = new System.Windows.Forms.Label();
            this.comboBox_SplitDefaultPosition = new System.Windows.Forms.ComboBox();
            this.label_SplitBy = new System.Windows.Forms.Label();
            this.comboBox_SplitBy = new System.Windows.Forms.ComboBox();
            this.comboBox_StatusBoxColorBy = new System.Windows.Forms.ComboBox();
            this.label_StatusBoxColorBy = new System.Windows.Forms.Label();
            this.checkBox_StatusBoxAtTop = new System.Windows.Forms.CheckBox();
            this.label_DigitsOfOrderNumber = new System.Windows.Forms.Label();
            this.comboBox_DigitsOfOrderNumber = new System.Windows.Forms.ComboBox();
            this.checkBox_ShowCompletedLine = new System.Windows.Forms.CheckBox();
            this.checkBox_StartTimeAtFirstItem = new System.Windows.Forms.CheckBox();
            this.checkBox_ShowAltText = new System.Windows.Forms.CheckBox();
            this.checkBox_ShowModeName = new System.Windows.Forms.CheckBox();
            this.checkBox_ShowRevenueName = new System.Windows.Forms.CheckBox();
            this.checkBox_ShowServerName = new System.Windows.Forms.CheckBox();
            this.checkBox_AddToExisting = new System.Windows.Forms.CheckBox();
            this.label_FontStyle = new System.Windows.Forms.Label();
            this.comboBox_FontStyle = new System.Windows.Forms.ComboBox();
            this.comboBox_StatusBoxSize = new System.Windows.Forms.ComboBox();
            this.comboBox_ItemSize = new System.Windows.Forms.ComboBox();
            this.comboBox_Font = new System.Windows.Forms.ComboBox();
            this.label_StatusBoxSize = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.checkBox_SendBumpToServer = new System.Windows.Forms.CheckBox();
            this.label_ForwardOnFire = new System.Windows.Forms.Label();
            this.comboBox_ForwardOnFire = new System.Windows.Forms.ComboBox();
            this.label_ForwardOnBump = new System.Windows.Forms.Label();
            this.comboBox_PreviewRecallFunction = new System.Windows.Forms.ComboBox();
            this.label_PreviewRecallFunction = new System.Windows.Forms.Label();
            this.comboBox_ForwardOnBump = new System.Windows.Forms.ComboBox();
            this.checkBox_ReceiveGlobalBump = new System.Windows.Forms.CheckBox();
            this.checkBox_SendGlobalBump = new System.Windows.Forms.CheckBox();
            this.checkBox_ShowTimeOnChits = new System.Windows.Forms.CheckBox();
            this.checkBox_PrintChitOnFire = new System.Windows.Forms.CheckBox();
            this.checkBox_PrintChitOnBump = new System.Windows.Forms.CheckBox();
            this.checkBox_ShowBB = new System.Windows.Forms.CheckBox();
            this.checkBox_ConfirmBump = new System.Windows.Forms.CheckBox();
            this.checkBox_AllowUnBump = new System.Windows.Forms.CheckBox();
            this.checkBox_AllowBumpIncomplete = new System.Windows.Forms.CheckBox();
            this.checkBox_BeepOnOrderComplete = new System.Windows.Forms.CheckBox();
            this.checkBox_BeepOnNewOrder = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableRecall = new System.Windows.Forms.CheckBox();
            this.checkBox_EnablePreview = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableSummaryButton = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableSplitButton = new System.Windows.Forms.CheckBox();
            this.checkBox_Enable8ScreenButton = new System.Windows.Forms.CheckBox();
            this.checkBox_Enable4ScreenButton = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableProduction = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableNotification = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.listView_Placeholder = new System.Windows.Forms.ListView();
            this.panel_Color9 = new System.Windows.Forms.Panel();
            this.panel_Color8 = new System.Windows.Forms.Panel();
            this.panel_Color7 = new System.Windows.Forms.Panel();
            this.panel_Color6 = new System.Windows.Forms.Panel();
            this.panel_Color5 = new System.Windows.Forms.Panel();
            this.panel_Color4 = new System.Windows.Forms.Panel();
            this.panel_Color3 = new System.Windows.Forms.Panel();
            this.panel_Color2 = new System.Windows.Forms.Panel();
            this.panel_Color1 = new System.Windows.Forms.Panel();
            this.panel_Color0 = new System.Windows.Forms.Panel();
            this.textBox_ColorByText1 = new System.Windows.Forms.TextBox();
            this.textBox_ColorByText9 = new System.Windows.Forms.TextBox();
            this.textBox_ColorByText8 = new System.Windows.Forms.TextBox();
            this.textBox_ColorByText7 = new System.Windows.Forms.TextBox();
            this.textBox_ColorByText6 = new System.Windows.Forms.TextBox();
            this.textBox_ColorByText5 = new System.Windows.Forms.TextBox();
            this.textBox_ColorByText4 = new System.Windows.Forms.TextBox();
            this.textBox_ColorByText3 = new System.Windows.Forms.TextBox();
            this.textBox_ColorByText2 = new System.Windows.Forms.TextBox();
            this.textBox_ColorByText0 = new System.Windows.Forms.TextBox();
            this.label_ColorByText = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label_FeedCut = new System.Windows.Forms.Label();
            this.label_RedOff = new System.Windows.Forms.Label();
            this.label_RedOn = new System.Windows.Forms.Label();
            this.label_DoubleWide = new System.Windows.Forms.Label();
            this.label_SingleWide = new System.Windows.Forms.Label();
            this.label_ReadyResponse = new System.Windows.Forms.Label();
            this.label_StatusInquiry = new System.Windows.Forms.Label();
            this.textBox_FeedCut = new System.Windows.Forms.TextBox();
            this.textBox_RedOff = new System.Windows.Forms.TextBox();
            this.textBox_RedOn = new System.Windows.Forms.TextBox();
            this.textBox_DoubleWide = new System.Windows.Forms.TextBox();
            this.textBox_SingleWide = new System.Windows.Forms.TextBox();
            this.textBox_ReadyResponse = new System.Windows.Forms.TextBox();
            this.textBox_StatusInquiry = new System.Windows.Forms.TextBox();
            this.textBox_BackupPrinterIP = new System.Windows.Forms.TextBox();
            this.textBox_PrinterIP = new System.Windows.Forms.TextBox();
            this.label_PrinterType = new System.Windows.Forms.Label();
            this.comboBox_PrinterType = new System.Windows.Forms.ComboBox();
            this.label_PrinterBackup = new System.Windows.Forms.Label();
            this.label_PrinterIP = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.checkBox_UseItemTiming = new System.Windows.Forms.CheckBox();
            this.checkBox_ProductionSortByTime = new System.Windows.Forms.CheckBox();
            this.checkBox_ProductionEnableFire = new System.Windows.Forms.CheckBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.textBox_DashPassword = new System.Windows.Forms.TextBox();
            this.label_DashPassword = new System.Windows.Forms.Label();
            this.checkBox_DashPanel8RequirePassword = new System.Windows.Forms.CheckBox();
            this.checkBox_DashPanel7RequirePassword = new System.Windows.Forms.CheckBox();
            this.checkBox_DashPanel6RequirePassword = new System.Windows.Forms.CheckBox();
            this.checkBox_DashPanel5RequirePassword = new System.Windows.Forms.CheckBox();
            this.checkBox_DashPanel4RequirePassword = new System.Windows.Forms.CheckBox();
            this.checkBox_DashPanel3RequirePassword = new System.Windows.Forms.CheckBox();
            this.checkBox_DashPanel2RequirePassword = new System.Windows.Forms.CheckBox();
            this.checkBox_DashPanel1RequirePassword = new System.Windows.Forms.CheckBox();
            this.checkBox_DashRequirePassword = new System.Windows.Forms.CheckBox();
            this.label_DashDefaultReport = new System.Windows.Forms.Label();
            this.comboBox_DashDefaultReport = new System.Windows.Forms.ComboBox();
            this.label_DashDefaultPanel = new System.Windows.Forms.Label();
            this.comboBox_DashDefaultPanel = new System.Windows.Forms.ComboBox();
            this.checkBox_DashEnablePanel8 = new System.Windows.Forms.CheckBox();
            this.checkBox_DashEnableAdvancedPanel = new System.Windows.Forms.CheckBox();
            this.checkBox_DashEnableBumpBoxPanel = new System.Windows.Forms.CheckBox();
            this.checkBox_DashEnableOrderPanel = new System.Windows.Forms.CheckBox();
            this.checkBox_DashEnableFontPanel = new System.Windows.Forms.CheckBox();
            this.checkBox_DashEnableScreenModePanel = new System.Windows.Forms.CheckBox();
            this.checkBox_DashEnableReDirPanel = new System.Windows.Forms.CheckBox();
            this.checkBox_DashEnableReportPanel = new System.Windows.Forms.CheckBox();
            this.checkBox_DashEnable = new System.Windows.Forms.CheckBox();
            this.label_ItemSize = new System.Windows.Forms.Label();
            this.label_Font = new System.Windows.Forms.Label();
            this.checkBox_DashEnableCalibration = new System.Windows.Forms.CheckBox();
            this.checkBox_DashCalibrationRequirePassword = new System.Windows.Forms.CheckBox();
            this.textBox_DashPathToCalibrate = new System.Windows.Forms.TextBox();
            this.button_DashBrowseForCalibrate = new System.Windows.Forms.Button();
            this.checkBox_BeepOnBlank = new System.Windows.Forms.CheckBox();
            this.checkBox_ForwardElapsedTime = new System.Windows.Forms.CheckBox();
            this.textBox_GlobalBumpList = new System.Windows.Forms.TextBox();
            this.label_Consolidate = new System.Windows.Forms.Label();
            this.comboBox_Consolidate = new System.Windows.Forms.ComboBox();
            this.label_Prioritize = new System.Windows.Forms.Label();
            this.comboBox_Prioritize = new System.Windows.Forms.ComboBox();
            this.checkBox_OneItemDelay = new System.Windows.Forms.CheckBox();
            this.comboBox_ParkFunction = new System.Windows.Forms.ComboBox();
            this.label_ParkFunction = new System.Windows.Forms.Label();
            this.textBox_GlobalParkList = new System.Windows.Forms.TextBox();
            this.checkBox_ReceiveGlobalPark = new System.Windows.Forms.CheckBox();
            this.checkBox_SendGlobalPark = new System.Windows.Forms.CheckBox();
            this.button_Default = new System.Windows.Forms.Button();
            this.checkBox_ShowBumpNumbers = new System.Windows.Forms.CheckBox();
            this.comboBox_IP = new System.Windows.Forms.ComboBox();
            this.checkBox_BumpByNumber = new System.Windows.Forms.CheckBox();
            this.checkBox_ShowPaid = new System.Windows.Forms.CheckBox();
            this.checkBox_ConditionalPrinting = new System.Windows.Forms.CheckBox();
            this.textBox_ConditionalPrintingText = new System.Windows.Forms.TextBox();
            this.label_subnetMask = new System.Windows.Forms.Label();
            this.textBox_subnetMask = new System.Windows.Forms.TextBox();
            this.checkBox_ShowClientNumber = new System.Windows.Forms.CheckBox();
            this.checkBox_ShowRemarkAtBottom = new System.Windows.Forms.CheckBox();
            this.checkBox_BeepUsingPCSpeakers = new System.Windows.Forms.CheckBox();
            this.checkBox_DashShowMousePointer = new System.Windows.Forms.CheckBox();
            this.label_DriveMonitor = new System.Windows.Forms.Label();
            this.label_DriveTerminal = new System.Windows.Forms.Label();
            this.comboBox_DriveMonitor = new System.Windows.Forms.ComboBox();
            this.comboBox_DriveTerminal = new System.Windows.Forms.ComboBox();
            this.checkBox_EnableOCS = new System.Windows.Forms.CheckBox();
            this.label_ProdFunction = new System.Windows.Forms.Label();
            this.comboBox_ProdFunction = new System.Windows.Forms.ComboBox();
            this.textBox_AccuviewPort = new System.Windows.Forms.TextBox();
            this.textBox_AccuviewIP = new System.Windows.Forms.TextBox();
            this.label_AccuviewPort = new System.Windows.Forms.Label();
            this.label_AccuviewIP = new System.Windows.Forms.Label();
            this.checkBox_EnableAccuview = new System.Windows.Forms.CheckBox();
            this.checkBox_OTFDontShowTilComplete = new System.Windows.Forms.CheckBox();
            this.checkBox_MatchModeTextColor = new System.Windows.Forms.CheckBox();
            this.checkBox_MatchRevenueTextColor = new System.Windows.Forms.CheckBox();
            this.checkBox_MatchServerTextColor = new System.Windows.Forms.CheckBox();
            this.label_BBType = new System.Windows.Forms.Label();
            this.comboBox_BBType = new System.Windows.Forms.ComboBox();
            this.textBox_OCSTextArea = new System.Windows.Forms.TextBox();
            this.label_OCSAdArea = new System.Windows.Forms.Label();
            this.label_OCSTextArea = new System.Windows.Forms.Label();
            this.checkBox_OCSShowAds = new System.Windows.Forms.CheckBox();
            this.textBox_OCSAdArea = new System.Windows.Forms.TextBox();
            this.label_BBOverlay = new System.Windows.Forms.Label();
            this.comboBox_BBOverlay = new System.Windows.Forms.ComboBox();
            this.checkBox_EnableColumnChange = new System.Windows.Forms.CheckBox();
            this.checkBox_InvertBB = new System.Windows.Forms.CheckBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.labelRightClickToChangeImage = new System.Windows.Forms.Label();
            this.pictureBoxTemplate = new System.Windows.Forms.PictureBox();
            this.label_ScreenSaverInterval = new System.Windows.Forms.Label();
            this.textBox_ScreenSaverRotate = new System.Windows.Forms.TextBox();
            this.textBox_ScreenSaverTimeout = new System.Windows.Forms.TextBox();
            this.label_ScreenSaverTimeout = new System.Windows.Forms.Label();
            this.checkBox_UseImages = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableScreenSaver = new System.Windows.Forms.CheckBox();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.comboBox_StatusBoxQuad1 = new System.Windows.Forms.ComboBox();
            this.comboBox_StatusBoxQuad3 = new System.Windows.Forms.ComboBox();
            this.comboBox_StatusBoxQuad4 = new System.Windows.Forms.ComboBox();
            this.comboBox_StatusBoxQuad2 = new System.Windows.Forms.ComboBox();
            this.label_StatusBoxFields = new System.Windows.Forms.Label();
            this.checkBox_OTFShowCancelledOrders = new System.Windows.Forms.CheckBox();
            this.comboBox_OCSFormat = new System.Windows.Forms.ComboBox();
            this.label_OCSFormat = new System.Windows.Forms.Label();
            this.checkBox_PrintChitForEachItem = new System.Windows.Forms.CheckBox();
            this.textBox_WarningTime = new System.Windows.Forms.TextBox();
            this.label_WarningTime = new System.Windows.Forms.Label();
            this.checkBox_ShowRemark = new System.Windows.Forms.CheckBox();
            this.checkBox_Timing_PrintCourseNumber = new System.Windows.Forms.CheckBox();
            this.checkBox_Timing_ShowCourseNumber = new System.Windows.Forms.CheckBox();
            this.checkBox_Timing_ShowReadyOrdersFirst = new System.Windows.Forms.CheckBox();
            this.checkBox_PrintClientSeatNumber = new System.Windows.Forms.CheckBox();
            this.checkBox_PrintRemarkAtBottom = new System.Windows.Forms.CheckBox();
            this.checkBox_PrintRemark = new System.Windows.Forms.CheckBox();
            this.checkBox_PrintServerName = new System.Windows.Forms.CheckBox();
            this.checkBox_PrintAltText = new System.Windows.Forms.CheckBox();
            this.checkBox_PrintAmount = new System.Windows.Forms.CheckBox();
            this.checkBox_PrintPaid = new System.Windows.Forms.CheckBox();
            this.checkBox_PrintModeName = new System.Windows.Forms.CheckBox();
            this.checkBox_PrintRevenueName = new System.Windows.Forms.CheckBox();
            this.checkBox_Timing_Expo_ShowReadyItemsInMDColor = new System.Windows.Forms.CheckBox();
            this.textBox_GlobalScreenModeList = new System.Windows.Forms.TextBox();
            this.checkBox_ReceiveGlobalScreenMode = new System.Windows.Forms.CheckBox();
            this.checkBox_SendGlobalScreenMode = new System.Windows.Forms.CheckBox();
            this.checkBox_PrintOnOrderReceived = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableDualCookLine = new System.Windows.Forms.CheckBox();
            this.checkBox_ShowCustomerName = new System.Windows.Forms.CheckBox();
            this.checkBox_PrintDeliveryInfo = new System.Windows.Forms.CheckBox();
            this.checkBox_PrintCustomerName = new System.Windows.Forms.CheckBox();
            this.comboBox_LoadBalance = new System.Windows.Forms.ComboBox();
            this.label_LoadBalance = new System.Windows.Forms.Label();
            this.checkBox_SuspendLoadBalancing = new System.Windows.Forms.CheckBox();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.checkBox_Touch_Enable = new System.Windows.Forms.CheckBox();
            this.comboBox_Touch_Button10_Function = new System.Windows.Forms.ComboBox();
            this.label_Touch_Button10 = new System.Windows.Forms.Label();
            this.comboBox_Touch_Button9_Function = new System.Windows.Forms.ComboBox();
            this.label_Touch_Button9 = new System.Windows.Forms.Label();
            this.comboBox_Touch_Button8_Function = new System.Windows.Forms.ComboBox();
            this.label_Touch_Button8 = new System.Windows.Forms.Label();
            this.comboBox_Touch_Button7_Function = new System.Windows.Forms.ComboBox();
            this.label_Touch_Button7 = new System.Windows.Forms.Label();
            this.comboBox_Touch_Button6_Function = new System.Windows.Forms.ComboBox();
            this.label_Touch_Button6 = new System.Windows.Forms.Label();
            this.comboBox_Touch_Button5_Function = new System.Windows.Forms.ComboBox();
            this.label_Touch_Button5 = new System.Windows.Forms.Label();
            this.comboBox_Touch_Button4_Function = new System.Windows.Forms.ComboBox();
            this.label_Touch_Button4 = new System.Windows.Forms.Label();
            this.comboBox_Touch_Button3_Function = new System.Windows.Forms.ComboBox();
            this.label_Touch_Button3 = new System.Windows.Forms.Label();
            this.comboBox_Touch_Button2_Function = new System.Windows.Forms.ComboBox();
            this.label_Touch_Button2 = new System.Windows.Forms.Label();
            this.comboBox_Touch_Button1_Function = new System.Windows.Forms.ComboBox();
            this.label_Touch_Button1 = new System.Windows.Forms.Label();
            this.comboBox_Touch_FontSize = new System.Windows.Forms.ComboBox();
            this.label_Touch_FontSize = new System.Windows.Forms.Label();
            this.comboBox_Touch_PanelHeight = new System.Windows.Forms.ComboBox();
            this.label_Touch_PanelHeight = new System.Windows.Forms.Label();
            this.checkBox_SeparateOrderForEachClient = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableItemBump = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableItemFire = new System.Windows.Forms.CheckBox();
            this.textBox_IPofServer = new System.Windows.Forms.TextBox();
            this.checkBox_Countdown = new System.Windows.Forms.CheckBox();
            this.checkBox_PrintChitForEachClient = new System.Windows.Forms.CheckBox();
            this.checkBox_PrintOrderStatus = new System.Windows.Forms.CheckBox();
            this.label_PrinterPort2 = new System.Windows.Forms.Label();
            this.label_PrinterIP2 = new System.Windows.Forms.Label();
            this.label_Printer = new System.Windows.Forms.Label();
            this.comboBox_PrinterInterface = new System.Windows.Forms.ComboBox();
            this.comboBox_BackupPrinterInterface = new System.Windows.Forms.ComboBox();
            this.comboBox_BackupPrinterPort = new System.Windows.Forms.ComboBox();
            this.comboBox_PrinterPort = new System.Windows.Forms.ComboBox();
            this.label_PrinterPort = new System.Windows.Forms.Label();
            this.checkBox_ShowModQtyOf1 = new System.Windows.Forms.CheckBox();
            this.panel_TELBEVEX = new System.Windows.Forms.Panel();
            this.comboBox_TELBEVEX_ComPort = new System.Windows.Forms.ComboBox();
            this.label_TELBEVEX_ComPort = new System.Windows.Forms.Label();
            this.comboBox_TELBEVEX_OrderID = new System.Windows.Forms.ComboBox();
            this.label_TELBEVEX_OrderID = new System.Windows.Forms.Label();
            this.textBox_WarningPercent = new System.Windows.Forms.TextBox();
            this.label_WarningPercent = new System.Windows.Forms.Label();
            this.checkBox_RestartTimeWhenOrderIsReady = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableWebOrders = new System.Windows.Forms.CheckBox();
            this.comboBox_WebOrdersWSNumber = new System.Windows.Forms.ComboBox();
            this.comboBox_AddToExisting = new System.Windows.Forms.ComboBox();
            this.textBox_TargetPercent = new System.Windows.Forms.TextBox();
            this.label_TargetPercent = new System.Windows.Forms.Label();
            this.textBox_SummaryDivisionList = new System.Windows.Forms.TextBox();
            this.label_SummaryDivisionList = new System.Windows.Forms.Label();
            this.checkBox_EnableFire = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableStrikeoutOnFire = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPage0.SuspendLayout();
            this.panel_TELBEVEX.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage0);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(528, 448);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage0
            // 
            this.tabPage0.Controls.Add(this.panel_TELBEVEX);
            this.tabPage0.Controls.Add(this.label_Version);
            this.tabPage0.Controls.Add(this.textBox_Version);
            this.tabPage0.Controls.Add(this.label_IP);
            this.tabPage0.Controls.Add(this.comboBox_IP);
            this.tabPage0.Controls.Add(this.label_subnetMask);
            this.tabPage0.Controls.Add(this.textBox_subnetMask);
            this.tabPage0.Controls.Add(this.label_Language);
            this.tabPage0.Controls.Add(this.comboBox_Language);
            this.tabPage0.Controls.Add(this.label_FunctionsAs);
            this.tabPage0.Controls.Add(this.comboBox_FunctionsAs);
            this.tabPage0.Controls.Add(this.label_SpanLetter);
            this.tabPage0.Controls.Add(this.comboBox_SpanLetter);
            this.tabPage0.Controls.Add(this.label_DeviceID);
            this.tabPage0.Controls.Add(this.comboBox_DeviceID);
            this.tabPage0.Controls.Add(this.label_NetworkGroup);
            this.tabPage0.Controls.Add(this.comboBox_NetworkGroup);
            this.tabPage0.Controls.Add(this.label_Mode);
            this.tabPage0.Controls.Add(this.comboBox_Mode);
            this.tabPage0.Controls.Add(this.label_ResetTime);
            this.tabPage0.Controls.Add(this.comboBox_ResetTime);
            this.tabPage0.Controls.Add(this.label_ReportInterval);
            this.tabPage0.Controls.Add(this.comboBox_ReportInterval);
            this.tabPage0.Controls.Add(this.checkBox_RebootAtResetTime);
            this.tabPage0.Controls.Add(this.checkBox_RemoveOrdersAtResetTime);
            this.tabPage0.Controls.Add(this.checkBox_RetainOrders);
            this.tabPage0.Controls.Add(this.checkBox_RetainRedirection);
            this.tabPage0.Controls.Add(this.checkBox_RetainStats);
            this.tabPage0.Controls.Add(this.checkBox_EnableWebOrders);
            this.tabPage0.Controls.Add(this.comboBox_WebOrdersWSNumber);
            this.tabPage0.Controls.Add(this.button_Default);
            this.tabPage0.Controls.Add(this.label_WarningTime);
            this.tabPage0.Controls.Add(this.textBox_WarningTime);
            this.tabPage0.Controls.Add(this.label_TargetTime);
            this.tabPage0.Controls.Add(this.textBox_TargetTime);
            this.tabPage0.Controls.Add(this.checkBox_ShowMonitorName);
            this.tabPage0.Controls.Add(this.label_ScreenName);
            this.tabPage0.Controls.Add(this.textBox_ScreenName);
            this.tabPage0.Controls.Add(this.checkBox_ShowAvg);
            this.tabPage0.Controls.Add(this.label_AvgCapacity);
            this.tabPage0.Controls.Add(this.textBox_AvgCapacity);
            this.tabPage0.Controls.Add(this.checkBox_ShowTimeOfDay);
            this.tabPage0.Controls.Add(this.checkBox_ShowBumpNumbers);
            this.tabPage0.Controls.Add(this.checkBox_Countdown);
            this.tabPage0.Controls.Add(this.label_WarningPercent);
            this.tabPage0.Controls.Add(this.textBox_WarningPercent);
            this.tabPage0.Controls.Add(this.label_TargetPercent);
            this.tabPage0.Controls.Add(this.textBox_TargetPercent);
            this.tabPage0.Controls.Add(this.checkBox_BumpByNumber);
            this.tabPage0.Controls.Add(this.label_LoadBalance);
            this.tabPage0.Controls.Add(this.comboBox_LoadBalance);
            this.tabPage0.Controls.Add(this.checkBox_SuspendLoadBalancing);
            this.tabPage0.Location = new System.Drawing.Point(4, 24);
            this.tabPage0.Name = "tabPage0";
            this.tabPage0.Size = new System.Drawing.Size(520, 420);
            this.tabPage0.Text = "General";
            // 
            // label_Version
            // 
            this.label_Version.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label_Version.Location = new System.Drawing.Point(16, 8);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(112, 16);
            this.label_Version.Text = "Version";
            // 
            // textBox_Version
            // 
            this.textBox_Version.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.textBox_Version.Location = new System.Drawing.Point(128, 8);
            this.textBox_Version.Name = "textBox_Version";
            this.textBox_Version.ReadOnly = true;
            this.textBox_Version.Size = new System.Drawing.Size(120, 20);
            this.textBox_Version.TabIndex = 1;
            // 
            // label_IP
            // 
            this.label_IP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label_IP.Location = new System.Drawing.Point(16, 32);
            this.label_IP.Name = "label_IP";
            this.label_IP.Size = new System.Drawing.Size(112, 16);
            this.label_IP.Text = "IP Address";
            // 
            // comboBox_IP
            // 
            this.comboBox_IP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.comboBox_IP.Location = new System.Drawing.Point(128, 32);
            this.comboBox_IP.Name = "comboBox_IP";
            this.comboBox_IP.Size = new System.Drawing.Size(120, 20);
            this.comboBox_IP.TabIndex = 2;
            this.comboBox_IP.SelectedIndexChanged += new System.EventHandler(this.comboBox_IP_SelectedIndexChanged);
            // 
            // label_Language
            // 
            this.label_Language.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label_Language.Location = new System.Drawing.Point(16, 81);
            this.label_Language.Name = "label_Language";
            this.label_Language.Size = new System.Drawing.Size(112, 16);
            this.label_Language.Text = "Language";
            // 
            // label_DeviceID
            // 
            this.label_DeviceID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label_DeviceID.Location = new System.Drawing.Point(16, 153);
            this.label_DeviceID.Name = "label_DeviceID";
            this.label_DeviceID.Size = new System.Drawing.Size(112, 16);
            this.label_DeviceID.Text = "Device ID";
            // 
            // comboBox_DeviceID
            // 
            this.comboBox_DeviceID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.comboBox_DeviceID.Location = new System.Drawing.Point(128, 153);
            this.comboBox_DeviceID.Name = "comboBox_DeviceID";
            this.comboBox_DeviceID.Size = new System.Drawing.Size(120, 20);
            this.comboBox_DeviceID.TabIndex = 3;
            this.comboBox_DeviceID.SelectedIndexChanged += new System.EventHandler(this.comboBox_DeviceID_SelectedIndexChanged);
            // 
            // label_NetworkGroup
            // 
            this.label_NetworkGroup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label_NetworkGroup.Location = new System.Drawing.Point(16, 177);
            this.label_NetworkGroup.Name = "label_NetworkGroup";
            this.label_NetworkGroup.Size = new System.Drawing.Size(112, 16);
            this.label_NetworkGroup.Text = "Network Group";
            // 
            // comboBox_NetworkGroup
            // 
            this.comboBox_NetworkGroup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.comboBox_NetworkGroup.Location = new System.Drawing.Point(128, 177);
            this.comboBox_NetworkGroup.Name = "comboBox_NetworkGroup";
            this.comboBox_NetworkGroup.Size = new System.Drawing.Size(120, 20);
            this.comboBox_NetworkGroup.TabIndex = 4;
            this.comboBox_NetworkGroup.SelectedIndexChanged += new System.EventHandler(this.comboBox_NetworkGroup_SelectedIndexChanged);
            // 
            // label_Mode
            // 
            this.label_Mode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label_Mode.Location = new System.Drawing.Point(16, 201);
            this.label_Mode.Name = "label_Mode";
            this.label_Mode.Size = new System.Drawing.Size(112, 16);
            this.label_Mode.Text = "Default Mode";
            // 
            // comboBox_Mode
            // 
            this.comboBox_Mode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.comboBox_Mode.Location = new System.Drawing.Point(128, 201);
            this.comboBox_Mode.Name = "comboBox_Mode";
            this.comboBox_Mode.Size = new System.Drawing.Size(120, 20);
            this.comboBox_Mode.TabIndex = 5;
            this.comboBox_Mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_Mode_SelectedIndexChanged);
            // 
            // label_ResetTime
            // 
            this.label_ResetTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label_ResetTime.Location = new System.Drawing.Point(16, 225);
            this.label_ResetTime.Name = "label_ResetTime";
            this.label_ResetTime.Size = new System.Drawing.Size(112, 16);
            this.label_ResetTime.Text = "Reset Time";
            // 
            // comboBox_ResetTime
            // 
            this.comboBox_ResetTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.comboBox_ResetTime.Location = new System.Drawing.Point(128, 225);
            this.comboBox_ResetTime.Name = "comboBox_ResetTime";
            this.comboBox_ResetTime.Size = new System.Drawing.Size(120, 20);
            this.comboBox_ResetTime.TabIndex = 6;
            this.comboBox_ResetTime.SelectedIndexChanged += new System.EventHandler(this.comboBox_ResetTime_SelectedIndexChanged);
            // 
            // label_ReportInterval
            // 
            this.label_ReportInterval.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label_ReportInterval.Location = new System.Drawing.Point(16, 249);
            this.label_ReportInterval.Name = "label_ReportInterval";
            this.label_ReportInterval.Size = new System.Drawing.Size(112, 16);
            this.label_ReportInterval.Text = "Report Interval";
            // 
            // comboBox_ReportInterval
            // 
            this.comboBox_ReportInterval.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.comboBox_ReportInterval.Location = new System.Drawing.Point(128, 249);
            this.comboBox_ReportInterval.Name = "comboBox_ReportInterval";
            this.comboBox_ReportInterval.Size = new System.Drawing.Size(120, 20);
            this.comboBox_ReportInterval.TabIndex = 7;
            this.comboBox_ReportInterval.SelectedIndexChanged += new System.EventHandler(this.comboBox_ReportInterval_SelectedIndexChanged);
            // 
            // checkBox_RebootAtResetTime
            // 
            this.checkBox_RebootAtResetTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.checkBox_RebootAtResetTime.Location = new System.Drawing.Point(16, 277);
            this.checkBox_RebootAtResetTime.Name = "checkBox_RebootAtResetTime";
            this.checkBox_RebootAtResetTime.Size = new System.Drawing.Size(232, 16);
            this.checkBox_RebootAtResetTime.TabIndex = 8;
            this.checkBox_RebootAtResetTime.Text = "Reboot at Reset Time";
            this.checkBox_RebootAtResetTime.CheckStateChanged += new System.EventHandler(this.checkBox_RebootAtResetTime_CheckStateChanged);
            // 
            // checkBox_RemoveOrdersAtResetTime
            // 
            this.checkBox_RemoveOrdersAtResetTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.checkBox_RemoveOrdersAtResetTime.Location = new System.Drawing.Point(16, 293);
            this.checkBox_RemoveOrdersAtResetTime.Name = "checkBox_RemoveOrdersAtResetTime";
            this.checkBox_RemoveOrdersAtResetTime.Size = new System.Drawing.Size(232, 16);
            this.checkBox_RemoveOrdersAtResetTime.TabIndex = 9;
            this.checkBox_RemoveOrdersAtResetTime.Text = "Remove Orders at Reset Time";
            this.checkBox_RemoveOrdersAtResetTime.CheckStateChanged += new System.EventHandler(this.checkBox_RemoveOrdersAtResetTime_CheckStateChanged);
            // 
            // checkBox_RetainOrders
            // 
            this.checkBox_RetainOrders.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.checkBox_RetainOrders.Location = new System.Drawing.Point(16, 309);
            this.checkBox_RetainOrders.Name = "checkBox_RetainOrders";
            this.checkBox_RetainOrders.Size = new System.Drawing.Size(232, 16);
            this.checkBox_RetainOrders.TabIndex = 10;
            this.checkBox_RetainOrders.Text = "Retain Orders";
            this.checkBox_RetainOrders.CheckStateChanged += new System.EventHandler(this.checkBox_RetainOrders_CheckStateChanged);
            // 
            // checkBox_RetainRedirection
            // 
            this.checkBox_RetainRedirection.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.checkBox_RetainRedirection.Location = new System.Drawing.Point(16, 325);
            this.checkBox_RetainRedirection.Name = "checkBox_RetainRedirection";
            this.checkBox_RetainRedirection.Size = new System.Drawing.Size(232, 16);
            this.checkBox_RetainRedirection.TabIndex = 11;
            this.checkBox_RetainRedirection.Text = "Retain Redirection";
            this.checkBox_RetainRedirection.CheckStateChanged += new System.EventHandler(this.checkBox_RetainRedirection_CheckStateChanged);
            // 
            // checkBox_RetainStats
            // 
            this.checkBox_RetainStats.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.checkBox_RetainStats.Location = new System.Drawing.Point(16, 341);
            this.checkBox_RetainStats.Name = "checkBox_RetainStats";
            this.checkBox_RetainStats.Size = new System.Drawing.Size(232, 16);
            this.checkBox_RetainStats.TabIndex = 12;
            this.checkBox_RetainStats.Text = "Retain Stats";
            this.checkBox_RetainStats.CheckStateChanged += new System.EventHandler(this.checkBox_RetainStats_CheckStateChanged);
            // 
            // checkBox_EnableWebOrders
            // 
            this.checkBox_EnableWebOrders.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.checkBox_EnableWebOrders.Location = new System.Drawing.Point(16, 365);
            this.checkBox_EnableWebOrders.Name = "checkBox_EnableWebOrders";
            this.checkBox_EnableWebOrders.Size = new System.Drawing.Size(112, 16);
            this.checkBox_EnableWebOrders.TabIndex = 13;
            this.checkBox_EnableWebOrders.Text = "Web Orders";
            this.checkBox_EnableWebOrders.CheckStateChanged += new System.EventHandler(this.checkBox_EnableWebOrders_CheckStateChanged);
            // 
            // comboBox_WebOrdersWSNumber
            // 
            this.comboBox_WebOrdersWSNumber.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.comboBox_WebOrdersWSNumber.Location = new System.Drawing.Point(128, 363);
            this.comboBox_WebOrdersWSNumber.Name = "comboBox_WebOrdersWSNumber";
            this.comboBox_WebOrdersWSNumber.Size = new System.Drawing.Size(120, 20);
            this.comboBox_WebOrdersWSNumber.TabIndex = 14;
            this.comboBox_WebOrdersWSNumber.SelectedIndexChanged += new System.EventHandler(this.comboBox_WebOrdersWSNumber_SelectedIndexChanged);
            // 
            // button_Default
            // 
            this.button_Default.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.button_Default.Location = new System.Drawing.Point(16, 392);
            this.button_Default.Name = "button_Default";
            this.button_Default.Size = new System.Drawing.Size(232, 24);
            this.button_Default.TabIndex = 15;
            this.button_Default.Text = "Set Options to Default";
            this.button_Default.Click += new System.EventHandler(this.button_Default_Click);
            // 
            // label_WarningTime
            // 
            this.label_WarningTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label_WarningTime.Location = new System.Drawing.Point(272, 8);
            this.label_WarningTime.Name = "label_WarningTime";
            this.label_WarningTime.Size = new System.Drawing.Size(112, 16);
            this.label_WarningTime.Text = "Warning Time";
            // 
            // textBox_WarningTime
            // 
            this.textBox_WarningTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.textBox_WarningTime.Location = new System.Drawing.Point(384, 8);
            this.textBox_WarningTime.Name = "textBox_WarningTime";
            this.textBox_WarningTime.Size = new System.Drawing.Size(120, 20);
            this.textBox_WarningTime.TabIndex = 26;
            this.textBox_WarningTime.TextChanged += new System.EventHandler(this.textBox_WarningTime_TextChanged);
            // 
            // label_TargetTime
            // 
            this.label_TargetTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label_TargetTime.Location = new System.Drawing.Point(272, 32);
            this.label_TargetTime.Name = "label_TargetTime";
            this.label_TargetTime.Size = new System.Drawing.Size(112, 16);
            this.label_TargetTime.Text = "Target Time";
            // 
            // textBox_TargetTime
            // 
            this.textBox_TargetTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.textBox_TargetTime.Location = new System.Drawing.Point(384, 32);
            this.textBox_TargetTime.Name = "textBox_TargetTime";
            this.textBox_TargetTime.Size = new System.Drawing.Size(120, 20);
            this.textBox_TargetTime.TabIndex = 27;
            this.textBox_TargetTime.TextChanged += new System.EventHandler(this.textBox_TargetTime_TextChanged);
            // 
            // checkBox_ShowMonitorName
            // 
            this.checkBox_ShowMonitorName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.checkBox_ShowMonitorName.Location = new System.Drawing.Point(272, 60);
            this.checkBox_ShowMonitorName.Name = "checkBox_ShowMonitorName";
            this.checkBox_ShowMonitorName.Size = new System.Drawing.Size(224, 16);
            this.checkBox_ShowMonitorName.TabIndex = 28;
            this.checkBox_ShowMonitorName.Text = "Show Monitor Name";
            this.checkBox_ShowMonitorName.CheckStateChanged += new System.EventHandler(this.checkBox_ShowMonitorName_CheckStateChanged);
            // 
            // label_ScreenName
            // 
            this.label_ScreenName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label_ScreenName.Location = new System.Drawing.Point(272, 78);
            this.label_ScreenName.Name = "label_ScreenName";
            this.label_ScreenName.Size = new System.Drawing.Size(112, 16);
            this.label_ScreenName.Text = "Screen Name";
            // 
            // textBox_ScreenName
            // 
            this.textBox_ScreenName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.textBox_ScreenName.Location = new System.Drawing.Point(384, 78);
            this.textBox_ScreenName.Name = "textBox_ScreenName";
            this.textBox_ScreenName.Size = new System.Drawing.Size(120, 20);
            this.textBox_ScreenName.TabIndex = 29;
            this.textBox_ScreenName.TextChanged += new System.EventHandler(this.textBox_ScreenName_TextChanged);
            // 
            // checkBox_ShowAvg
            // 
            this.checkBox_ShowAvg.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.checkBox_ShowAvg.Location = new System.Drawing.Point(272, 106);
            this.checkBox_ShowAvg.Name = "checkBox_ShowAvg";
            this.checkBox_ShowAvg.Size = new System.Drawing.Size(224, 16);
            this.checkBox_ShowAvg.TabIndex = 30;
            this.checkBox_ShowAvg.Text = "Show Average Order Time";
            this.checkBox_ShowAvg.CheckStateChanged += new System.EventHandler(this.checkBox_ShowAvg_CheckStateChanged);
            // 
            // label_AvgCapacity
            // 
            this.label_AvgCapacity.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label_AvgCapacity.Location = new System.Drawing.Point(272, 124);
            this.label_AvgCapacity.Name = "label_AvgCapacity";
            this.label_AvgCapacity.Size = new System.Drawing.Size(112, 16);
            this.label_AvgCapacity.Text = "Avg Capacity";
            // 
            // textBox_AvgCapacity
            // 
            this.textBox_AvgCapacity.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.textBox_AvgCapacity.Location = new System.Drawing.Point(384, 124);
            this.textBox_AvgCapacity.Name = "textBox_AvgCapacity";
            this.textBox_AvgCapacity.Size = new System.Drawing.Size(120, 20);
            this.textBox_AvgCapacity.TabIndex = 31;
            this.textBox_AvgCapacity.TextChanged += new System.EventHandler(this.textBox_AvgCapacity_TextChanged);
            // 
            // checkBox_ShowTimeOfDay
            // 
            this.checkBox_ShowTimeOfDay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.checkBox_ShowTimeOfDay.Location = new System.Drawing.Point(272, 152);
            this.checkBox_ShowTimeOfDay.Name = "checkBox_ShowTimeOfDay";
            this.checkBox_ShowTimeOfDay.Size = new System.Drawing.Size(224, 16);
            this.checkBox_ShowTimeOfDay.TabIndex = 32;
            this.checkBox_ShowTimeOfDay.Text = "Show Time of Day";
            this.checkBox_ShowTimeOfDay.CheckStateChanged += new System.EventHandler(this.checkBox_ShowTimeOfDay_CheckStateChanged);
            // 
            // checkBox_ShowBumpNumbers
            // 
            this.checkBox_ShowBumpNumbers.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.checkBox_ShowBumpNumbers.Location = new System.Drawing.Point(272, 168);
            this.checkBox_ShowBumpNumbers.Name = "checkBox_ShowBumpNumbers";
            this.checkBox_ShowBumpNumbers.Size = new System.Drawing.Size(224, 16);
            this.checkBox_ShowBumpNumbers.TabIndex = 33;
            this.checkBox_ShowBumpNumbers.Text = "Show Bump Numbers";
            this.checkBox_ShowBumpNumbers.CheckStateChanged += new System.EventHandler(this.checkBox_ShowBumpNumbers_CheckStateChanged);
            // 
            // checkBox_Countdown
            // 
            this.checkBox_Countdown.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.checkBox_Countdown.Location = new System.Drawing.Point(272, 267);
            this.checkBox_Countdown.Name = "checkBox_Countdown";
            this.checkBox_Countdown.Size = new System.Drawing.Size(224, 16);
            this.checkBox_Countdown.TabIndex = 34;
            this.checkBox_Countdown.Text = "Countdown";
            this.checkBox_Countdown.CheckStateChanged += new System.EventHandler(this.checkBox_Countdown_CheckStateChanged);
            // 
            // label_WarningPercent
            // 
            this.label_WarningPercent.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label_WarningPercent.Location = new System.Drawing.Point(272, 285);
            this.label_WarningPercent.Name = "label_WarningPercent";
            this.label_WarningPercent.Size = new System.Drawing.Size(112, 16);
            this.label_WarningPercent.Text = "Warning %";
            // 
            // textBox_WarningPercent
            // 
            this.textBox_WarningPercent.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.textBox_WarningPercent.Location = new System.Drawing.Point(384, 285);
            this.textBox_WarningPercent.Name = "textBox_WarningPercent";
            this.textBox_WarningPercent.Size = new System.Drawing.Size(120, 20);
            this.textBox_WarningPercent.TabIndex = 35;
            this.textBox_WarningPercent.TextChanged += new System.EventHandler(this.textBox_WarningPercent_TextChanged);
            // 
            // label_TargetPercent
            // 
            this.label_TargetPercent.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label_TargetPercent.Location = new System.Drawing.Point(272, 309);
            this.label_TargetPercent.Name = "label_TargetPercent";
            this.label_TargetPercent.Size = new System.Drawing.Size(112, 16);
            this.label_TargetPercent.Text = "Target %";
            // 
            // textBox_TargetPercent
            // 
            this.textBox_TargetPercent.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.textBox_TargetPercent.Location = new System.Drawing.Point(384, 309);
            this.textBox_TargetPercent.Name = "textBox_TargetPercent";
            this.textBox_TargetPercent.Size = new System.Drawing.Size(120, 20);
            this.textBox_TargetPercent.TabIndex = 36;
            this.textBox_TargetPercent.TextChanged += new System.EventHandler(this.textBox_TargetPercent_TextChanged);
            // 
            // checkBox_BumpByNumber
            // 
            this.checkBox_BumpByNumber.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.checkBox_BumpByNumber.Location = new System.Drawing.Point(272, 335);
            this.checkBox_BumpByNumber.Name = "checkBox_BumpByNumber";
            this.checkBox_BumpByNumber.Size = new System.Drawing.Size(224, 16);
            this.checkBox_BumpByNumber.TabIndex = 37;
            this.checkBox_BumpByNumber.Text = "Bump by Number";
            this.checkBox_BumpByNumber.CheckStateChanged += new System.EventHandler(this.checkBox_BumpByNumber_CheckStateChanged);
            // 
            // label_LoadBalance
            // 
            this.label_LoadBalance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label_LoadBalance.Location = new System.Drawing.Point(272, 355);
            this.label_LoadBalance.Name = "label_LoadBalance";
            this.label_LoadBalance.Size = new System.Drawing.Size(112, 16);
            this.label_LoadBalance.Text = "Load Balance";
            // 
            // comboBox_LoadBalance
            // 
            this.comboBox_LoadBalance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.comboBox_LoadBalance.Location = new System.Drawing.Point(384, 355);
            this.comboBox_LoadBalance.Name = "comboBox_LoadBalance";
            this.comboBox_LoadBalance.Size = new System.Drawing.Size(120, 20);
            this.comboBox_LoadBalance.TabIndex = 38;
            this.comboBox_LoadBalance.SelectedIndexChanged += new System.EventHandler(this.comboBox_LoadBalance_SelectedIndexChanged);
            // 
            // checkBox_SuspendLoadBalancing
            // 
            this.checkBox_SuspendLoadBalancing.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.checkBox_SuspendLoadBalancing.Location = new System.Drawing.Point(272, 381);
            this.checkBox_SuspendLoadBalancing.Name = "checkBox_SuspendLoadBalancing";
            this.checkBox_SuspendLoadBalancing.Size = new System.Drawing.Size(224, 16);
            this.checkBox_SuspendLoadBalancing.TabIndex = 39;
            this.checkBox_SuspendLoadBalancing.Text = "Suspend Load Balancing";
            this.checkBox_SuspendLoadBalancing.CheckStateChanged += new System.EventHandler(this.checkBox_SuspendLoadBalancing_CheckStateChanged);
            // 
            // panel_TELBEVEX
            // 
            this.panel_TELBEVEX.Controls.Add(this.label_TELBEVEX_ComPort);
            this.panel_TELBEVEX.Controls.Add(this.comboBox_TELBEVEX_ComPort);
            this.panel_TELBEVEX.Controls.Add(this.label_TELBEVEX_OrderID);
            this.panel_TELBEVEX.Controls.Add(this.comboBox_TELBEVEX_OrderID);
            this.panel_TELBEVEX.Location = new System.Drawing.Point(267, 267);
            this.panel_TELBEVEX.Name = "panel_TELBEVEX";
            this.panel_TELBEVEX.Size = new System.Drawing.Size(244, 119);
            this.panel_TELBEVEX.TabIndex = 40;
            this.panel_TELBEVEX.Visible = false;
            // 
            // label_TELBEVEX_ComPort
            // 
            this.label_TELBEVEX_ComPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label_TELBEVEX_ComPort.Location = new System.Drawing.Point(5, 8);
            this.label_TELBEVEX_ComPort.Name = "label_TELBEVEX_ComPort";
            this.label_TELBEVEX_ComPort.Size = new System.Drawing.Size(104, 16);
            this.label_TELBEVEX_ComPort.Text = "COM Port";
            // 
            // comboBox_TELBEVEX_ComPort
            // 
            this.comboBox_TELBEVEX_ComPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.comboBox_TELBEVEX_ComPort.Location = new System.Drawing.Point(117, 8);
            this.comboBox_TELBEVEX_ComPort.Name = "comboBox_TELBEVEX_ComPort";
            this.comboBox_TELBEVEX_ComPort.Size = new System.Drawing.Size(120, 20);
            this.comboBox_TELBEVEX_ComPort.TabIndex = 0;
            this.comboBox_TELBEVEX_ComPort.SelectedIndexChanged += new System.EventHandler(this.comboBox_TELBEVEX_ComPort_SelectedIndexChanged);
            // 
            // label_TELBEVEX_OrderID
            // 
            this.label_TELBEVEX_OrderID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label_TELBEVEX_OrderID.Location = new System.Drawing.Point(5, 32);
            this.label_TELBEVEX_OrderID.Name = "label_TELBEVEX_OrderID";
            this.label_TELBEVEX_OrderID.Size = new System.Drawing.Size(104, 16);
            this.label_TELBEVEX_OrderID.Text = "Order ID";
            // 
            // comboBox_TELBEVEX_OrderID
            // 
            this.comboBox_TELBEVEX_OrderID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.comboBox_TELBEVEX_OrderID.Location = new System.Drawing.Point(117, 32);
            this.comboBox_TELBEVEX_OrderID.Name = "comboBox_TELBEVEX_OrderID";
            this.comboBox_TELBEVEX_OrderID.Size = new System.Drawing.Size(120, 20);
            this.comboBox_TELBEVEX_OrderID.TabIndex = 1;
            this.comboBox_TELBEVEX_OrderID.SelectedIndexChanged += new System.EventHandler(this.comboBox_TELBEVEX_OrderID_SelectedIndexChanged);
            // 
            // comboBox_Language
            // 
            this.comboBox_Language.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
        #endregion

        #region Callback Function
        private void comboBox_Touch_Button2_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.Touch_Function_2 = (enumTouchFunction)comboBox_Touch_Button2_Function.SelectedIndex;
        }
        private void comboBox_Touch_Button3_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.Touch_Function_3 = (enumTouchFunction)comboBox_Touch_Button3_Function.SelectedIndex;
        }
        private void comboBox_Touch_Button4_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.Touch_Function_4 = (enumTouchFunction)comboBox_Touch_Button4_Function.SelectedIndex;
        }
        private void comboBox_Touch_Button5_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.Touch_Function_5 = (enumTouchFunction)comboBox_Touch_Button5_Function.SelectedIndex;
        }
        private void comboBox_Touch_Button6_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.Touch_Function_6 = (enumTouchFunction)comboBox_Touch_Button6_Function.SelectedIndex;
        }
        private void comboBox_Touch_Button7_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.Touch_Function_7 = (enumTouchFunction)comboBox_Touch_Button7_Function.SelectedIndex;
        }
        private void comboBox_Touch_Button8_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.Touch_Function_8 = (enumTouchFunction)comboBox_Touch_Button8_Function.SelectedIndex;
        }
        private void comboBox_Touch_Button9_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.Touch_Function_9 = (enumTouchFunction)comboBox_Touch_Button9_Function.SelectedIndex;
        }
        private void comboBox_Touch_Button10_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.Touch_Function_10 = (enumTouchFunction)comboBox_Touch_Button10_Function.SelectedIndex;
        }
        #endregion
    }
}
