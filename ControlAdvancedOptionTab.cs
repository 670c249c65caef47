/*
 * Builds the advanced-options panel: a user control that takes its size from its designer tab
 * control and adds runtime-built parts onto the designer tab pages. The constructor first runs the
 * designer setup. It then puts a color list view in place of a placeholder on tabPage3, fills the
 * font combo box from the installed font families and matches it against the stored font option,
 * and lays out ten numbered picture boxes on tabPage7 using a template box. The order matters,
 * because each later step reads positions, sizes or pages that exist only after
 * InitializeComponent has run. Nullable reference analysis is off for the file, so fields such as
 * components may hold null without warnings.
 */
#nullable disable

using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace TORNEREL
{
    public partial class ControlAdvancedOptionTab : UserControl
    {
        /// <summary>
        /// Control passed to the constructor; it is stored before InitializeComponent runs, so it
        /// is already set while the designer setup executes.
        /// </summary>
        private Control Owner;
        /// <summary>
        /// Color list view created at runtime in place of listView_Placeholder on tabPage3; it
        /// starts with a single "Empty" entry and reports activation through
        /// OptionListView_ItemActivate.
        /// </summary>
        ClassColorListView OptionListView;
        /// <summary>
        /// Ten screen-saver thumbnail slots built in the constructor, five per row; picBoxLabel
        /// holds their caption labels at the same indices.
        /// </summary>
        myPictureBox[] picBox;
        /// <summary>
        /// Caption labels parallel to picBox: label i shows i + 1, so the slots are numbered 1 to
        /// 10 on screen while the indices run 0 to 9.
        /// </summary>
        Label[] picBoxLabel;
        /// <summary>
        /// Its designer size is copied onto the user control right after InitializeComponent, so
        /// the panel is exactly as large as the tab control.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage0;
        private ComboBox comboBox_ReportInterval;
        private TextBox textBox_Version;
        private CheckBox checkBox_RetainStats;
        private Label label_IP;
        private Label label_ReportInterval;
        private Label label_Version;
        private CheckBox checkBox_RetainRedirection;
        private ComboBox comboBox_NetworkGroup;
        private CheckBox checkBox_RetainOrders;
        private Label label_DeviceID;
        private CheckBox checkBox_RebootAtResetTime;
        private ComboBox comboBox_DeviceID;
        private Label label_AvgCapacity;
        private Label label_NetworkGroup;
        private CheckBox checkBox_ShowMonitorName;
        private CheckBox checkBox_RemoveOrdersAtResetTime;
        private Label label_ResetTime;
        private CheckBox checkBox_ShowTimeOfDay;
        private ComboBox comboBox_ResetTime;
        private TextBox textBox_AvgCapacity;
        private TextBox textBox_ScreenName;
        private TextBox textBox_TargetTime;
        private CheckBox checkBox_ShowAvg;
        private Label label_ScreenName;
        private ComboBox comboBox_Mode;
        private Label label_Mode;
        private Label label_TargetTime;
        private Label label_Language;
        private ComboBox comboBox_Language;
        private ComboBox comboBox_SpanLetter;
        private Label label_SpanLetter;
        private ComboBox comboBox_FunctionsAs;
        private Label label_FunctionsAs;
        private TabPage tabPage1;
        private TextBox textBox_SplitByText;
        private Label label_SplitByText;
        private Label label_SummaryBy;
        private ComboBox comboBox_SummaryBy;
        private Label label_SplitDefaultPosition;
        private ComboBox comboBox_SplitDefaultPosition;
        private Label label_SplitBy;
        private ComboBox comboBox_SplitBy;
        private ComboBox comboBox_StatusBoxColorBy;
        private Label label_StatusBoxColorBy;
        private CheckBox checkBox_StatusBoxAtTop;
        private Label label_DigitsOfOrderNumber;
        private ComboBox comboBox_DigitsOfOrderNumber;
        private CheckBox checkBox_ShowCompletedLine;
        private CheckBox checkBox_StartTimeAtFirstItem;
        private CheckBox checkBox_ShowAltText;
        private CheckBox checkBox_ShowModeName;
        private CheckBox checkBox_ShowRevenueName;
        private CheckBox checkBox_ShowServerName;
        private CheckBox checkBox_AddToExisting;
        private Label label_FontStyle;
        private ComboBox comboBox_FontStyle;
        private ComboBox comboBox_StatusBoxSize;
        private ComboBox comboBox_ItemSize;
        /// <summary>
        /// Its items are replaced at runtime with the installed font family names in enumeration
        /// order, so an item index equals an index into the constructor's Fonts array.
        /// </summary>
        private ComboBox comboBox_Font;
        private Label label_StatusBoxSize;
        private TabPage tabPage2;
        private CheckBox checkBox_SendBumpToServer;
        private Label label_ForwardOnFire;
        private ComboBox comboBox_ForwardOnFire;
        private Label label_ForwardOnBump;
        private ComboBox comboBox_PreviewRecallFunction;
        private Label label_PreviewRecallFunction;
        private ComboBox comboBox_ForwardOnBump;
        private CheckBox checkBox_ReceiveGlobalBump;
        private CheckBox checkBox_SendGlobalBump;
        private CheckBox checkBox_ShowTimeOnChits;
        private CheckBox checkBox_PrintChitOnFire;
        private CheckBox checkBox_PrintChitOnBump;
        private CheckBox checkBox_ShowBB;
        private CheckBox checkBox_ConfirmBump;
        private CheckBox checkBox_AllowUnBump;
        private CheckBox checkBox_AllowBumpIncomplete;
        private CheckBox checkBox_BeepOnOrderComplete;
        private CheckBox checkBox_BeepOnNewOrder;
        private CheckBox checkBox_EnableRecall;
        private CheckBox checkBox_EnablePreview;
        private CheckBox checkBox_EnableSummaryButton;
        private CheckBox checkBox_EnableSplitButton;
        private CheckBox checkBox_Enable8ScreenButton;
        private CheckBox checkBox_Enable4ScreenButton;
        private CheckBox checkBox_EnableProduction;
        private CheckBox checkBox_EnableNotification;
        /// <summary>
        /// Hosts OptionListView, which is added at runtime using the placeholder's bounds.
        /// </summary>
        private TabPage tabPage3;
        /// <summary>
        /// In the shown code this control only marks a layout position: its Location and Size are
        /// copied to OptionListView.
        /// </summary>
        private ListView listView_Placeholder;
        private Panel panel_Color9;
        private Panel panel_Color8;
        private Panel panel_Color7;
        private Panel panel_Color6;
        private Panel panel_Color5;
        private Panel panel_Color4;
        private Panel panel_Color3;
        private Panel panel_Color2;
        private Panel panel_Color1;
        private Panel panel_Color0;
        private TextBox textBox_ColorByText1;
        private TextBox textBox_ColorByText9;
        private TextBox textBox_ColorByText8;
        private TextBox textBox_ColorByText7;
        private TextBox textBox_ColorByText6;
        private TextBox textBox_ColorByText5;
        private TextBox textBox_ColorByText4;
        private TextBox textBox_ColorByText3;
        private TextBox textBox_ColorByText2;
        private TextBox textBox_ColorByText0;
        private Label label_ColorByText;
        private TabPage tabPage4;
        private Label label_FeedCut;
        private Label label_RedOff;
        private Label label_RedOn;
        private Label label_DoubleWide;
        private Label label_SingleWide;
        private Label label_ReadyResponse;
        private Label label_StatusInquiry;
        private TextBox textBox_FeedCut;
        private TextBox textBox_RedOff;
        private TextBox textBox_RedOn;
        private TextBox textBox_DoubleWide;
        private TextBox textBox_SingleWide;
        private TextBox textBox_ReadyResponse;
        private TextBox textBox_StatusInquiry;
        private TextBox textBox_BackupPrinterIP;
        private TextBox textBox_PrinterIP;
        private Label label_PrinterType;
        private ComboBox comboBox_PrinterType;
        private Label label_PrinterBackup;
        private Label label_PrinterIP;
        private TabPage tabPage5;
        private CheckBox checkBox_UseItemTiming;
        private CheckBox checkBox_ProductionSortByTime;
        private CheckBox checkBox_ProductionEnableFire;
        private TabPage tabPage6;
        private TextBox textBox_DashPassword;
        private Label label_DashPassword;
        private CheckBox checkBox_DashPanel8RequirePassword;
        private CheckBox checkBox_DashPanel7RequirePassword;
        private CheckBox checkBox_DashPanel6RequirePassword;
        private CheckBox checkBox_DashPanel5RequirePassword;
        private CheckBox checkBox_DashPanel4RequirePassword;
        private CheckBox checkBox_DashPanel3RequirePassword;
        private CheckBox checkBox_DashPanel2RequirePassword;
        private CheckBox checkBox_DashPanel1RequirePassword;
        private CheckBox checkBox_DashRequirePassword;
        private Label label_DashDefaultReport;
        private ComboBox comboBox_DashDefaultReport;
        private Label label_DashDefaultPanel;
        private ComboBox comboBox_DashDefaultPanel;
        private CheckBox checkBox_DashEnablePanel8;
        private CheckBox checkBox_DashEnableAdvancedPanel;
        private CheckBox checkBox_DashEnableBumpBoxPanel;
        private CheckBox checkBox_DashEnableOrderPanel;
        private CheckBox checkBox_DashEnableFontPanel;
        private CheckBox checkBox_DashEnableScreenModePanel;
        private CheckBox checkBox_DashEnableReDirPanel;
        private CheckBox checkBox_DashEnableReportPanel;
        private CheckBox checkBox_DashEnable;
        private Label label_ItemSize;
        private Label label_Font;
        private CheckBox checkBox_DashEnableCalibration;
        private CheckBox checkBox_DashCalibrationRequirePassword;
        private TextBox textBox_DashPathToCalibrate;
        private Button button_DashBrowseForCalibrate;
        private CheckBox checkBox_BeepOnBlank;
        private CheckBox checkBox_ForwardElapsedTime;
        private TextBox textBox_GlobalBumpList;
        private Label label_Consolidate;
        private ComboBox comboBox_Consolidate;
        private Label label_Prioritize;
        private ComboBox comboBox_Prioritize;
        private CheckBox checkBox_OneItemDelay;
        private ComboBox comboBox_ParkFunction;
        private Label label_ParkFunction;
        private TextBox textBox_GlobalParkList;
        private CheckBox checkBox_ReceiveGlobalPark;
        private CheckBox checkBox_SendGlobalPark;
        private Button button_Default;
        private CheckBox checkBox_ShowBumpNumbers;
        private ComboBox comboBox_IP;
        private CheckBox checkBox_BumpByNumber;
        private CheckBox checkBox_ShowPaid;
        private CheckBox checkBox_ConditionalPrinting;
        private TextBox textBox_ConditionalPrintingText;
        private Label label_subnetMask;
        private TextBox textBox_subnetMask;
        private CheckBox checkBox_ShowClientNumber;
        private CheckBox checkBox_ShowRemarkAtBottom;
        private CheckBox checkBox_BeepUsingPCSpeakers;
        private CheckBox checkBox_DashShowMousePointer;
        private Label label_DriveMonitor;
        private Label label_DriveTerminal;
        private ComboBox comboBox_DriveMonitor;
        private ComboBox comboBox_DriveTerminal;
        private CheckBox checkBox_EnableOCS;
        private Label label_ProdFunction;
        private ComboBox comboBox_ProdFunction;
        private TextBox textBox_AccuviewPort;
        private TextBox textBox_AccuviewIP;
        private Label label_AccuviewPort;
        private Label label_AccuviewIP;
        private CheckBox checkBox_EnableAccuview;
        private CheckBox checkBox_OTFDontShowTilComplete;
        private CheckBox checkBox_MatchModeTextColor;
        private CheckBox checkBox_MatchRevenueTextColor;
        private CheckBox checkBox_MatchServerTextColor;
        private Label label_BBType;
        private ComboBox comboBox_BBType;
        private TextBox textBox_OCSTextArea;
        private Label label_OCSAdArea;
        private Label label_OCSTextArea;
        private CheckBox checkBox_OCSShowAds;
        private TextBox textBox_OCSAdArea;
        private Label label_BBOverlay;
        private ComboBox comboBox_BBOverlay;
        private CheckBox checkBox_EnableColumnChange;
        private CheckBox checkBox_InvertBB;
        /// <summary>
        /// Receives the ten generated picture boxes and their labels in addition to its designer
        /// controls.
        /// </summary>
        private TabPage tabPage7;
        private Label labelRightClickToChangeImage;
        /// <summary>
        /// Supplies the left, top, width and height of the first slot; every generated thumbnail
        /// takes its size and grid origin from it.
        /// </summary>
        private PictureBox pictureBoxTemplate;
        private Label label_ScreenSaverInterval;
        private TextBox textBox_ScreenSaverRotate;
        private TextBox textBox_ScreenSaverTimeout;
        private Label label_ScreenSaverTimeout;
        private CheckBox checkBox_UseImages;
        private CheckBox checkBox_EnableScreenSaver;
        private ContextMenu contextMenu1;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private MenuItem menuItem3;
        private ComboBox comboBox_StatusBoxQuad1;
        private ComboBox comboBox_StatusBoxQuad3;
        private ComboBox comboBox_StatusBoxQuad4;
        private ComboBox comboBox_StatusBoxQuad2;
        private Label label_StatusBoxFields;
        private CheckBox checkBox_OTFShowCancelledOrders;
        private ComboBox comboBox_OCSFormat;
        private Label label_OCSFormat;
        private CheckBox checkBox_PrintChitForEachItem;
        private TextBox textBox_WarningTime;
        private Label label_WarningTime;
        private CheckBox checkBox_ShowRemark;
        private CheckBox checkBox_Timing_PrintCourseNumber;
        private CheckBox checkBox_Timing_ShowCourseNumber;
        private CheckBox checkBox_Timing_ShowReadyOrdersFirst;
        private CheckBox checkBox_PrintClientSeatNumber;
        private CheckBox checkBox_PrintRemarkAtBottom;
        private CheckBox checkBox_PrintRemark;
        private CheckBox checkBox_PrintServerName;
        private CheckBox checkBox_PrintAltText;
        private CheckBox checkBox_PrintAmount;
        private CheckBox checkBox_PrintPaid;
        private CheckBox checkBox_PrintModeName;
        private CheckBox checkBox_PrintRevenueName;
        private CheckBox checkBox_Timing_Expo_ShowReadyItemsInMDColor;
        private TextBox textBox_GlobalScreenModeList;
        private CheckBox checkBox_ReceiveGlobalScreenMode;
        private CheckBox checkBox_SendGlobalScreenMode;
        private CheckBox checkBox_PrintOnOrderReceived;
        private CheckBox checkBox_EnableDualCookLine;
        private CheckBox checkBox_ShowCustomerName;
        private CheckBox checkBox_PrintDeliveryInfo;
        private CheckBox checkBox_PrintCustomerName;
        private ComboBox comboBox_LoadBalance;
        private Label label_LoadBalance;
        private CheckBox checkBox_SuspendLoadBalancing;
        private TabPage tabPage8;
        private CheckBox checkBox_Touch_Enable;
        private ComboBox comboBox_Touch_Button10_Function;
        private Label label_Touch_Button10;
        private ComboBox comboBox_Touch_Button9_Function;
        private Label label_Touch_Button9;
        private ComboBox comboBox_Touch_Button8_Function;
        private Label label_Touch_Button8;
        private ComboBox comboBox_Touch_Button7_Function;
        private Label label_Touch_Button7;
        private ComboBox comboBox_Touch_Button6_Function;
        private Label label_Touch_Button6;
        private ComboBox comboBox_Touch_Button5_Function;
        private Label label_Touch_Button5;
        private ComboBox comboBox_Touch_Button4_Function;
        private Label label_Touch_Button4;
        private ComboBox comboBox_Touch_Button3_Function;
        private Label label_Touch_Button3;
        private ComboBox comboBox_Touch_Button2_Function;
        private Label label_Touch_Button2;
        private ComboBox comboBox_Touch_Button1_Function;
        private Label label_Touch_Button1;
        private ComboBox comboBox_Touch_FontSize;
        private Label label_Touch_FontSize;
        private ComboBox comboBox_Touch_PanelHeight;
        private Label label_Touch_PanelHeight;
        private CheckBox checkBox_SeparateOrderForEachClient;
        private CheckBox checkBox_EnableItemBump;
        private CheckBox checkBox_EnableItemFire;
        private TextBox textBox_IPofServer;
        private CheckBox checkBox_Countdown;
        private CheckBox checkBox_PrintChitForEachClient;
        private CheckBox checkBox_PrintOrderStatus;
        private Label label_PrinterPort2;
        private Label label_PrinterIP2;
        private Label label_Printer;
        private ComboBox comboBox_PrinterInterface;
        private ComboBox comboBox_BackupPrinterInterface;
        private ComboBox comboBox_BackupPrinterPort;
        private ComboBox comboBox_PrinterPort;
        private Label label_PrinterPort;
        private CheckBox checkBox_ShowModQtyOf1;
        private Panel panel_TELBEVEX;
        private ComboBox comboBox_TELBEVEX_ComPort;
        private Label label_TELBEVEX_ComPort;
        private ComboBox comboBox_TELBEVEX_OrderID;
        private Label label_TELBEVEX_OrderID;
        private TextBox textBox_WarningPercent;
        private Label label_WarningPercent;
        private CheckBox checkBox_RestartTimeWhenOrderIsReady;
        private CheckBox checkBox_EnableWebOrders;
        private ComboBox comboBox_WebOrdersWSNumber;
        private ComboBox comboBox_AddToExisting;
        private TextBox textBox_TargetPercent;
        private Label label_TargetPercent;
        private TextBox textBox_SummaryDivisionList;
        private Label label_SummaryDivisionList;
        private CheckBox checkBox_EnableFire;
        private CheckBox checkBox_EnableStrikeoutOnFire;
        /// <summary>
        /// Designer component container, initialised to null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region initialization

        /// <summary>
        /// Builds the panel in a fixed order: store the owner, run the designer setup, size to the
        /// tab control, apply version limits, then add the runtime controls that depend on designer
        /// controls. The owner is stored without a null check.
        /// </summary>
        public ControlAdvancedOptionTab(Control owner)
        {
            Owner = owner;
            // Must run before any access to the designer fields below; until it runs, tabControl1,
            // listView_Placeholder, comboBox_Font and pictureBoxTemplate are still null.
            InitializeComponent();
            this.Size = tabControl1.Size;
            // Runs before OptionListView, the font list and the picture boxes exist, so at this
            // point only designer-created controls are present.
            LimitFunctionsByVersion();
            // Starts with one entry, "Empty", paired with the value 0, and the full color set from
            // CVM.Colors.AllColors.
            OptionListView = new ClassColorListView(new string[] { "Empty" }, new int[] { 0 }, CVM.Colors.AllColors);
            // Copying Location and Size means the list view's placement follows wherever
            // listView_Placeholder sits in the designer layout.
            OptionListView.Location = listView_Placeholder.Location;
            OptionListView.Size = listView_Placeholder.Size;
            OptionListView.Activation = ItemActivation.TwoClick;
            OptionListView.ItemActivate += OptionListView_ItemActivate;
            // Without this the list view has no parent and is never shown.
            tabPage3.Controls.Add(OptionListView);

            // Enumerates the font families installed on the machine; the length of Families sizes
            // the Fonts array and bounds the loop.
            System.Drawing.Text.InstalledFontCollection installedFontCollection = new System.Drawing.Text.InstalledFontCollection();
            string[] Fonts = new string[installedFontCollection.Families.Length];
            // Clearing first discards any designer-set items so that combo indices line up with
            // Fonts indices, which SelectedIndex = index relies on.
            comboBox_Font.Items.Clear();
            // Records whether the stored font name was found; the comparison is exact and
            // case-sensitive, so "arial" would not match "Arial".
            bool matched = false;
            for (int index = 0; index < installedFontCollection.Families.Length; index++)
            {
                Fonts[index] = installedFontCollection.Families[index].Name;
                comboBox_Font.Items.Add(installedFontCollection.Families[index].Name);
                if (CVM.Options.FontName == Fonts[index])
                {
                    matched = true;
                    // Selecting by index is valid only because items were added in the same order
                    // as Fonts; if the stored name "Arial" is family number 3, index 3 is
                    // selected.
                    comboBox_Font.SelectedIndex = index;
                    comboBox_Font.Text = Fonts[index];
                }
            }
            // Fallback when the stored font is not installed: the option itself is overwritten
            // with the first family, so the saved setting changes, not only what the combo box
            // shows.
            if (!matched)
            {
                CVM.Options.FontName = Fonts[0];
                comboBox_Font.SelectedIndex = 0;
                comboBox_Font.Text = Fonts[0];
            }

            // Both arrays hold ten slots; the layout below places indices 0 to 4 on the first row
            // and 5 to 9 on the second.
            picBox = new myPictureBox[10];
            picBoxLabel = new Label[10];

            // Template geometry is read once; each slot is offset from it by whole steps of width
            // + 10 horizontally.
            int firstLeft = pictureBoxTemplate.Left;
            int firstTop = pictureBoxTemplate.Top;
            int width = pictureBoxTemplate.Width;
            int height = pictureBoxTemplate.Height;

            for (int index = 0; index < picBox.Length; index++)
            {
                picBox[index] = new myPictureBox();
                // Worked example: with firstLeft 20 and width 100, index 3 sits at 3 * 110 + 20 =
                // 350; for second-row indices this value is replaced below.
                picBox[index].Left = index * (width + 10) + firstLeft;
                picBox[index].Top = firstTop;
                picBox[index].Size = new System.Drawing.Size(width, height);
                picBox[index].BackColor = System.Drawing.SystemColors.ControlDark;
                // No image file is assigned yet; the thumbnail refresh at the end of the
                // constructor runs after all slots exist.
                picBox[index].BitmapFileName = null;
                picBox[index].SizeMode = PictureBoxSizeMode.StretchImage;
                // Second row: with the same numbers, index 7 gets Left (7 - 5) * 110 + 20 = 240,
                // which matches index 2 above it, and Top firstTop + height + 10.
                if (index > 4)
                {
                    picBox[index].Left = (index - 5) * (width + 10) + firstLeft;
                    picBox[index].Top = firstTop + height + 10;
                }

                // Position and size are recorded after the row adjustment, so OriginalLocation
                // holds the final grid cell rather than the first-row Left computed earlier.
                picBox[index].OriginalLocation = new System.Drawing.Point(picBox[index].Left, picBox[index].Top);
                picBox[index].OriginalSize = new System.Drawing.Size(width, height);

                // All ten boxes share the PictureBox_MouseDown handler.
                picBox[index].MouseDown += PictureBox_MouseDown;
                tabPage7.Controls.Add(picBox[index]);
                picBoxLabel[index] = new Label();
                picBoxLabel[index].TextAlign = System.Drawing.ContentAlignment.TopCenter;
                picBoxLabel[index].Text = (index + 1).ToString();
                picBoxLabel[index].Left = picBox[index].Left;
                // First-row captions sit 15 pixels above their box; placed the same way, a
                // second-row caption would start 5 pixels inside the first-row box, since the rows
                // are only 10 pixels apart.
                picBoxLabel[index].Top = picBox[index].Top - 15;
                if (index > 4)
                {
                    // Second-row captions are therefore placed 3 pixels below their box instead.
                    picBoxLabel[index].Top = picBox[index].Bottom + 3;
                }
                // The caption is as wide as its box, so TopCenter alignment centres the number
                // over the box.
                picBoxLabel[index].Width = picBox[index].Width;
                tabPage7.Controls.Add(picBoxLabel[index]);
            }

            // Runs last, once all ten boxes and their labels have been added to tabPage7.
            UpdateScreenSaverThumbnailImages(false);
        }
        #endregion initialization
    }
}
