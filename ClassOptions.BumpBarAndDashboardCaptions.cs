/*
 * Holds caption text grouped by name prefix (Stats, Error, BB, DashMenu, DashReport, DashFont,
 * DashReDir, DashNewDest, DashMode), along with dashboard enable flags, password flags, default
 * panel and report choices, and a calibration path. Each property is a plain get/set over one m_
 * field of ClassOptions. None of them validates, converts, notifies or locks, so whatever a caller
 * assigns, including null, is exactly what the next reader gets. The accessors impose no call
 * order and no property reads another's field, so related values must each be set by the caller.
 * String captions are immutable and can be handed out freely, but the two string[] properties hand
 * out the live array that the options object keeps.
 */
using System.Windows.Forms;


namespace TORNEREL
{
    public partial class ClassOptions
    {

        /// <summary>
        /// The Caption_Stats_ group starts here. The getter returns the field unchanged and the
        /// setter overwrites it, so null or an empty string is accepted and later readers receive
        /// that value as is.
        /// </summary>
        public string Caption_Stats_Total
        {
            get { return m_Caption_Stats_Total; }
            // The setter replaces the stored reference, so the previous string is no longer held
            // by this object. No event is raised, so text already drawn from the old value stays
            // as it was until a reader fetches it again.
            set { m_Caption_Stats_Total = value; }
        }
        /// <summary>
        /// Caption_Stats_SOS and Caption_Stats_SOSBy have separate fields. Setting one does not
        /// change the other, so code that shows both must assign both.
        /// </summary>
        public string Caption_Stats_SOS
        {
            get { return m_Caption_Stats_SOS; }
            set { m_Caption_Stats_SOS = value; }
        }
        public string Caption_Stats_SOSBy
        {
            get { return m_Caption_Stats_SOSBy; }
            set { m_Caption_Stats_SOSBy = value; }
        }
        /// <summary>
        /// Target and MinuteInc are stored as text only. No numeric target or increment is parsed
        /// or kept here, so arithmetic on these values has to convert the string itself.
        /// </summary>
        public string Caption_Stats_Target
        {
            get { return m_Caption_Stats_Target; }
            set { m_Caption_Stats_Target = value; }
        }
        public string Caption_Stats_MinuteInc
        {
            get { return m_Caption_Stats_MinuteInc; }
            set { m_Caption_Stats_MinuteInc = value; }
        }
        /// <summary>
        /// Header_By and Header_Transaction are stored independently of the SOS header captions
        /// below. Changing one header leaves the others at their prior values.
        /// </summary>
        public string Caption_Stats_Header_By
        {
            get { return m_Caption_Stats_Header_By; }
            set { m_Caption_Stats_Header_By = value; }
        }
        public string Caption_Stats_Header_Transaction
        {
            get { return m_Caption_Stats_Header_Transaction; }
            set { m_Caption_Stats_Header_Transaction = value; }
        }
        /// <summary>
        /// Header1 and Header2 are two distinct fields and nothing here joins them. A caller that
        /// shows both as one header reads both and combines them itself.
        /// </summary>
        public string Caption_Stats_Header1_SOS
        {
            get { return m_Caption_Stats_Header1_SOS; }
            set { m_Caption_Stats_Header1_SOS = value; }
        }
        public string Caption_Stats_Header2_SOS
        {
            get { return m_Caption_Stats_Header2_SOS; }
            set { m_Caption_Stats_Header2_SOS = value; }
        }

        /// <summary>
        /// The Caption_Error_ group begins here. These accessors only store text: nothing in them
        /// raises, logs or displays an error, and nothing checks that a message was set before it
        /// is read.
        /// </summary>
        public string Caption_Error_CVMNetwork
        {
            get { return m_Caption_Error_CVMNetwork; }
            set { m_Caption_Error_CVMNetwork = value; }
        }
        public string Caption_Error_NoNetworkConnection
        {
            get { return m_Caption_Error_NoNetworkConnection; }
            set { m_Caption_Error_NoNetworkConnection = value; }
        }
        /// <summary>
        /// DemoMode and DemoThankYou are independent strings. Assigning one leaves the other at
        /// whatever its field held before.
        /// </summary>
        public string Caption_Error_DemoMode
        {
            get { return m_Caption_Error_DemoMode; }
            set { m_Caption_Error_DemoMode = value; }
        }
        public string Caption_Error_DemoThankYou
        {
            get { return m_Caption_Error_DemoThankYou; }
            set { m_Caption_Error_DemoThankYou = value; }
        }
        public string Caption_Error_IncorrectVersion
        {
            get { return m_Caption_Error_IncorrectVersion; }
            set { m_Caption_Error_IncorrectVersion = value; }
        }
        /// <summary>
        /// AlreadyRunning and AlreadyRunningHeader are separate strings. If only one is assigned,
        /// the other keeps its earlier field value, which may be null.
        /// </summary>
        public string Caption_Error_AlreadyRunning
        {
            get { return m_Caption_Error_AlreadyRunning; }
            set { m_Caption_Error_AlreadyRunning = value; }
        }
        public string Caption_Error_AlreadyRunningHeader
        {
            get { return m_Caption_Error_AlreadyRunningHeader; }
            set { m_Caption_Error_AlreadyRunningHeader = value; }
        }
        /// <summary>
        /// The Caption_BB_ group begins here. Each property is backed by the field with the same
        /// name after the m_ prefix.
        /// </summary>
        public string Caption_BB_Header
        {
            get { return m_Caption_BB_Header; }
            set { m_Caption_BB_Header = value; }
        }
        /// <summary>
        /// Returns the stored array reference itself, not a copy. Writing Caption_BB_Upper[0] = "X"
        /// changes the array held by this options object for every later reader. A null array makes
        /// Length or indexing throw NullReferenceException. The length is whatever was last
        /// assigned, so reading index 5 of a 5-element array throws IndexOutOfRangeException.
        /// </summary>
        public string[] Caption_BB_Upper
        {
            get { return m_Caption_BB_Upper; }
            // The setter keeps the caller's array rather than copying it. After assignment the
            // caller and this object share one array, and an element edit through either reference
            // is seen through both.
            set { m_Caption_BB_Upper = value; }
        }
        /// <summary>
        /// Same reference behaviour as Caption_BB_Upper. Nothing keeps this array the same length
        /// as Caption_BB_Upper, so code that pairs element i of both must check both lengths. With
        /// 6 upper and 4 lower entries, index 4 exists only in the upper array.
        /// </summary>
        public string[] Caption_BB_Lower
        {
            get { return m_Caption_BB_Lower; }
            set { m_Caption_BB_Lower = value; }
        }
        /// <summary>
        /// From here most BB captions come in Upper/Lower pairs, each half with its own field.
        /// Assigning Caption_BB_X1_Upper leaves Caption_BB_X1_Lower unchanged, so updating a pair
        /// means calling both setters.
        /// </summary>
        public string Caption_BB_X1_Upper
        {
            get { return m_Caption_BB_X1_Upper; }
            set { m_Caption_BB_X1_Upper = value; }
        }
        public string Caption_BB_X1_Lower
        {
            get { return m_Caption_BB_X1_Lower; }
            set { m_Caption_BB_X1_Lower = value; }
        }
        public string Caption_BB_X2_Upper
        {
            get { return m_Caption_BB_X2_Upper; }
            set { m_Caption_BB_X2_Upper = value; }
        }
        public string Caption_BB_X2_Lower
        {
            get { return m_Caption_BB_X2_Lower; }
            set { m_Caption_BB_X2_Lower = value; }
        }
        /// <summary>
        /// The Split, Summary, ItemView and Manager pairs follow the same pattern. No table or
        /// index links a pair to anything, so only the property names tie the two halves together.
        /// </summary>
        public string Caption_BB_Split_Upper
        {
            get { return m_Caption_BB_Split_Upper; }
            set { m_Caption_BB_Split_Upper = value; }
        }
        public string Caption_BB_Split_Lower
        {
            get { return m_Caption_BB_Split_Lower; }
            set { m_Caption_BB_Split_Lower = value; }
        }
        public string Caption_BB_Summary_Upper
        {
            get { return m_Caption_BB_Summary_Upper; }
            set { m_Caption_BB_Summary_Upper = value; }
        }
        public string Caption_BB_Summary_Lower
        {
            get { return m_Caption_BB_Summary_Lower; }
            set { m_Caption_BB_Summary_Lower = value; }
        }
        public string Caption_BB_ItemView_Upper
        {
            get { return m_Caption_BB_ItemView_Upper; }
            set { m_Caption_BB_ItemView_Upper = value; }
        }
        public string Caption_BB_ItemView_Lower
        {
            get { return m_Caption_BB_ItemView_Lower; }
            set { m_Caption_BB_ItemView_Lower = value; }
        }
        public string Caption_BB_Manager_Upper
        {
            get { return m_Caption_BB_Manager_Upper; }
            set { m_Caption_BB_Manager_Upper = value; }
        }
        public string Caption_BB_Manager_Lower
        {
            get { return m_Caption_BB_Manager_Lower; }
            set { m_Caption_BB_Manager_Lower = value; }
        }

        /// <summary>
        /// The Preview, Recall, Restore, Park, Recipe and Shift pairs are stored separately from
        /// the Caption_BB_Upper and Caption_BB_Lower arrays. Changing an array element does not
        /// change these named captions, and the reverse holds too.
        /// </summary>
        public string Caption_BB_Preview_Upper
        {
            get { return m_Caption_BB_Preview_Upper; }
            set { m_Caption_BB_Preview_Upper = value; }
        }
        public string Caption_BB_Preview_Lower
        {
            get { return m_Caption_BB_Preview_Lower; }
            set { m_Caption_BB_Preview_Lower = value; }
        }
        public string Caption_BB_Recall_Upper
        {
            get { return m_Caption_BB_Recall_Upper; }
            set { m_Caption_BB_Recall_Upper = value; }
        }
        public string Caption_BB_Recall_Lower
        {
            get { return m_Caption_BB_Recall_Lower; }
            set { m_Caption_BB_Recall_Lower = value; }
        }
        public string Caption_BB_Restore_Upper
        {
            get { return m_Caption_BB_Restore_Upper; }
            set { m_Caption_BB_Restore_Upper = value; }
        }
        public string Caption_BB_Restore_Lower
        {
            get { return m_Caption_BB_Restore_Lower; }
            set { m_Caption_BB_Restore_Lower = value; }
        }
        public string Caption_BB_Park_Upper
        {
            get { return m_Caption_BB_Park_Upper; }
            set { m_Caption_BB_Park_Upper = value; }
        }
        public string Caption_BB_Park_Lower
        {
            get { return m_Caption_BB_Park_Lower; }
            set { m_Caption_BB_Park_Lower = value; }
        }
        public string Caption_BB_Recipe_Upper
        {
            get { return m_Caption_BB_Recipe_Upper; }
            set { m_Caption_BB_Recipe_Upper = value; }
        }
        public string Caption_BB_Recipe_Lower
        {
            get { return m_Caption_BB_Recipe_Lower; }
            set { m_Caption_BB_Recipe_Lower = value; }
        }
        public string Caption_BB_Shift_Upper
        {
            get { return m_Caption_BB_Shift_Upper; }
            set { m_Caption_BB_Shift_Upper = value; }
        }
        public string Caption_BB_Shift_Lower
        {
            get { return m_Caption_BB_Shift_Lower; }
            set { m_Caption_BB_Shift_Lower = value; }
        }
        /// <summary>
        /// The Home, End, PageUp and PageDown pairs are stored apart from the ScrollUp and
        /// ScrollDown pairs below. No property derives one label from another.
        /// </summary>
        public string Caption_BB_Home_Upper
        {
            get { return m_Caption_BB_Home_Upper; }
            set { m_Caption_BB_Home_Upper = value; }
        }
        public string Caption_BB_Home_Lower
        {
            get { return m_Caption_BB_Home_Lower; }
            set { m_Caption_BB_Home_Lower = value; }
        }
        public string Caption_BB_End_Upper
        {
            get { return m_Caption_BB_End_Upper; }
            set { m_Caption_BB_End_Upper = value; }
        }
        public string Caption_BB_End_Lower
        {
            get { return m_Caption_BB_End_Lower; }
            set { m_Caption_BB_End_Lower = value; }
        }
        public string Caption_BB_PageUp_Upper
        {
            get { return m_Caption_BB_PageUp_Upper; }
            set { m_Caption_BB_PageUp_Upper = value; }
        }
        public string Caption_BB_PageUp_Lower
        {
            get { return m_Caption_BB_PageUp_Lower; }
            set { m_Caption_BB_PageUp_Lower = value; }
        }
        public string Caption_BB_PageDown_Upper
        {
            get { return m_Caption_BB_PageDown_Upper; }
            set { m_Caption_BB_PageDown_Upper = value; }
        }
        public string Caption_BB_PageDown_Lower
        {
            get { return m_Caption_BB_PageDown_Lower; }
            set { m_Caption_BB_PageDown_Lower = value; }
        }
        /// <summary>
        /// The BB scroll pairs are distinct from Caption_DashReport_ScrollUp and
        /// Caption_DashReport_ScrollDown further down, which are single strings with no Upper/Lower
        /// split. Changing one group does not affect the other.
        /// </summary>
        public string Caption_BB_ScrollUp_Upper
        {
            get { return m_Caption_BB_ScrollUp_Upper; }
            set { m_Caption_BB_ScrollUp_Upper = value; }
        }
        public string Caption_BB_ScrollUp_Lower
        {
            get { return m_Caption_BB_ScrollUp_Lower; }
            set { m_Caption_BB_ScrollUp_Lower = value; }
        }
        public string Caption_BB_ScrollDown_Upper
        {
            get { return m_Caption_BB_ScrollDown_Upper; }
            set { m_Caption_BB_ScrollDown_Upper = value; }
        }
        public string Caption_BB_ScrollDown_Lower
        {
            get { return m_Caption_BB_ScrollDown_Lower; }
            set { m_Caption_BB_ScrollDown_Lower = value; }
        }
        /// <summary>
        /// The Bump pair is the last Upper/Lower pair in the BB group. It has its own two fields
        /// like the pairs above.
        /// </summary>
        public string Caption_BB_Bump_Upper
        {
            get { return m_Caption_BB_Bump_Upper; }
            set { m_Caption_BB_Bump_Upper = value; }
        }
        public string Caption_BB_Bump_Lower
        {
            get { return m_Caption_BB_Bump_Lower; }
            set { m_Caption_BB_Bump_Lower = value; }
        }
        /// <summary>
        /// PrintOverlay, Print, PrinterScaling and Overlay are single strings without Upper/Lower
        /// halves. Code that builds two-line buttons from them has to split or place the text
        /// itself.
        /// </summary>
        public string Caption_BB_PrintOverlay
        {
            get { return m_Caption_BB_PrintOverlay; }
            set { m_Caption_BB_PrintOverlay = value; }
        }
        public string Caption_BB_Print
        {
            get { return m_Caption_BB_Print; }
            set { m_Caption_BB_Print = value; }
        }
        public string Caption_BB_PrinterScaling
        {
            get { return m_Caption_BB_PrinterScaling; }
            set { m_Caption_BB_PrinterScaling = value; }
        }
        public string Caption_BB_Overlay
        {
            get { return m_Caption_BB_Overlay; }
            set { m_Caption_BB_Overlay = value; }
        }

        /// <summary>
        /// The property and field names differ here: DefaultDashboardPanel reads and writes
        /// m_Dash_DefaultPanel, so a search on either name alone misses the other. The setter has
        /// no Enum.IsDefined check, so it accepts any enumDashPanels value, including a cast
        /// integer that matches no named member.
        /// </summary>
        public enumDashPanels DefaultDashboardPanel
        {
            get { return m_Dash_DefaultPanel; }
            set { m_Dash_DefaultPanel = value; }
        }
        /// <summary>
        /// DefaultDashboardReport maps to m_Dash_DefaultReport and has the same lack of range
        /// checking. A value such as (enumDashReports)99 is stored and returned unchanged.
        /// </summary>
        public enumDashReports DefaultDashboardReport
        {
            get { return m_Dash_DefaultReport; }
            set { m_Dash_DefaultReport = value; }
        }
        /// <summary>
        /// EnableDashboard is backed by m_bDash_Enable and is independent of the per-panel
        /// EnableDash_ flags that follow. Clearing it does not clear them and those properties do
        /// not consult it, so any combined decision belongs to the reader.
        /// </summary>
        public bool EnableDashboard
        {
            get { return m_bDash_Enable; }
            set { m_bDash_Enable = value; }
        }
        /// <summary>
        /// Each EnableDash_ flag has its own field and none depends on another. Turning one panel
        /// off leaves the others as they were.
        /// </summary>
        public bool EnableDash_ReportPanel
        {
            get { return m_bDash_EnableReportPanel; }
            set { m_bDash_EnableReportPanel = value; }
        }
        public bool EnableDash_ReDirectionPanel
        {
            get { return m_bDash_EnableReDirectionPanel; }
            set { m_bDash_EnableReDirectionPanel = value; }
        }
        public bool EnableDash_ScreenModePanel
        {
            get { return m_bDash_EnableScreenModePanel; }
            set { m_bDash_EnableScreenModePanel = value; }
        }
        public bool EnableDash_FontPanel
        {
            get { return m_bDash_EnableFontPanel; }
            set { m_bDash_EnableFontPanel = value; }
        }
        public bool EnableDash_OrderPanel
        {
            get { return m_bDash_EnableOrderPanel; }
            set { m_bDash_EnableOrderPanel = value; }
        }
        public bool EnableDash_BumpBoxPanel
        {
            get { return m_bDash_EnableBumpBoxPanel; }
            set { m_bDash_EnableBumpBoxPanel = value; }
        }
        public bool EnableDash_OptionPanel
        {
            get { return m_bDash_EnableOptionPanel; }
            set { m_bDash_EnableOptionPanel = value; }
        }
        /// <summary>
        /// EnableDash_Panel8 maps to m_bDash_EnablePanel8. It behaves like the named panel flags
        /// above.
        /// </summary>
        public bool EnableDash_Panel8
        {
            get { return m_bDash_EnablePanel8; }
            set { m_bDash_EnablePanel8 = value; }
        }
        /// <summary>
        /// EnableCalibration is stored in m_bDash_EnableCalibration, a field with a Dash prefix
        /// that the property name lacks.
        /// </summary>
        public bool EnableCalibration
        {
            get { return m_bDash_EnableCalibration; }
            set { m_bDash_EnableCalibration = value; }
        }
        /// <summary>
        /// CalibratePath stores the string as given. It does not check that the path exists,
        /// normalise separators or expand relative paths, and it stores null like any other value.
        /// </summary>
        public string CalibratePath
        {
            get { return m_strCalibratePath; }
            set { m_strCalibratePath = value; }
        }
        /// <summary>
        /// ShowMousePointer maps to m_bDash_ShowMousePointer. The accessor only records the choice;
        /// nothing here shows or hides the cursor.
        /// </summary>
        public bool ShowMousePointer
        {
            get { return m_bDash_ShowMousePointer; }
            set { m_bDash_ShowMousePointer = value; }
        }
        /// <summary>
        /// DashPassword stores and returns m_strDash_Password without comparing, trimming or
        /// otherwise changing it. The value read back is the exact string last assigned.
        /// </summary>
        public string DashPassword
        {
            get { return m_strDash_Password; }
            set { m_strDash_Password = value; }
        }
        /// <summary>
        /// DashRequirePassword is one flag among several. The panel and calibration flags below
        /// each have their own field, and no property here combines this flag with a panel flag.
        /// </summary>
        public bool DashRequirePassword
        {
            get { return m_bDash_RequirePassword; }
            set { m_bDash_RequirePassword = value; }
        }
        /// <summary>
        /// The eight DashPanelNRequirePassword properties map one to one onto
        /// m_bDash_PanelNRequirePassword by number. There is no indexed accessor, so code that
        /// picks a flag from a panel index must switch on the number itself.
        /// </summary>
        public bool DashPanel1RequirePassword
        {
            get { return m_bDash_Panel1RequirePassword; }
            set { m_bDash_Panel1RequirePassword = value; }
        }
        public bool DashPanel2RequirePassword
        {
            get { return m_bDash_Panel2RequirePassword; }
            set { m_bDash_Panel2RequirePassword = value; }
        }
        public bool DashPanel3RequirePassword
        {
            get { return m_bDash_Panel3RequirePassword; }
            set { m_bDash_Panel3RequirePassword = value; }
        }
        public bool DashPanel4RequirePassword
        {
            get { return m_bDash_Panel4RequirePassword; }
            set { m_bDash_Panel4RequirePassword = value; }
        }
        public bool DashPanel5RequirePassword
        {
            get { return m_bDash_Panel5RequirePassword; }
            set { m_bDash_Panel5RequirePassword = value; }
        }
        public bool DashPanel6RequirePassword
        {
            get { return m_bDash_Panel6RequirePassword; }
            set { m_bDash_Panel6RequirePassword = value; }
        }
        public bool DashPanel7RequirePassword
        {
            get { return m_bDash_Panel7RequirePassword; }
            set { m_bDash_Panel7RequirePassword = value; }
        }
        public bool DashPanel8RequirePassword
        {
            get { return m_bDash_Panel8RequirePassword; }
            set { m_bDash_Panel8RequirePassword = value; }
        }
        /// <summary>
        /// DashCalibrationRequirePassword and EnableCalibration are set separately. Enabling
        /// calibration does not change this flag, and setting this flag does not enable
        /// calibration.
        /// </summary>
        public bool DashCalibrationRequirePassword
        {
            get { return m_bDash_CalibrationRequirePassword; }
            set { m_bDash_CalibrationRequirePassword = value; }
        }
        /// <summary>
        /// Caption_Dashboard_Label is a single string, stored apart from the menu button captions
        /// that follow.
        /// </summary>
        public string Caption_Dashboard_Label
        {
            get { return m_Caption_Dashboard_Label; }
            set { m_Caption_Dashboard_Label = value; }
        }
        /// <summary>
        /// Button1 through Button8 each have Upper and Lower strings with separate fields, numbered
        /// like the DashPanelN password flags. Nothing here ties button N to panel N or to
        /// EnableDash_ flags, so any such link depends on callers using matching numbers.
        /// </summary>
        public string Caption_DashMenu_Button1_Upper
        {
            get { return m_Caption_DashMenu_Button1_Upper; }
            set { m_Caption_DashMenu_Button1_Upper = value; }
        }
        public string Caption_DashMenu_Button1_Lower
        {
            get { return m_Caption_DashMenu_Button1_Lower; }
            set { m_Caption_DashMenu_Button1_Lower = value; }
        }
        public string Caption_DashMenu_Button2_Upper
        {
            get { return m_Caption_DashMenu_Button2_Upper; }
            set { m_Caption_DashMenu_Button2_Upper = value; }
        }
        public string Caption_DashMenu_Button2_Lower
        {
            get { return m_Caption_DashMenu_Button2_Lower; }
            set { m_Caption_DashMenu_Button2_Lower = value; }
        }
        public string Caption_DashMenu_Button3_Upper
        {
            get { return m_Caption_DashMenu_Button3_Upper; }
            set { m_Caption_DashMenu_Button3_Upper = value; }
        }
        public string Caption_DashMenu_Button3_Lower
        {
            get { return m_Caption_DashMenu_Button3_Lower; }
            set { m_Caption_DashMenu_Button3_Lower = value; }
        }
        public string Caption_DashMenu_Button4_Upper
        {
            get { return m_Caption_DashMenu_Button4_Upper; }
            set { m_Caption_DashMenu_Button4_Upper = value; }
        }
        public string Caption_DashMenu_Button4_Lower
        {
            get { return m_Caption_DashMenu_Button4_Lower; }
            set { m_Caption_DashMenu_Button4_Lower = value; }
        }
        public string Caption_DashMenu_Button5_Upper
        {
            get { return m_Caption_DashMenu_Button5_Upper; }
            set { m_Caption_DashMenu_Button5_Upper = value; }
        }
        public string Caption_DashMenu_Button5_Lower
        {
            get { return m_Caption_DashMenu_Button5_Lower; }
            set { m_Caption_DashMenu_Button5_Lower = value; }
        }
        public string Caption_DashMenu_Button6_Upper
        {
            get { return m_Caption_DashMenu_Button6_Upper; }
            set { m_Caption_DashMenu_Button6_Upper = value; }
        }
        public string Caption_DashMenu_Button6_Lower
        {
            get { return m_Caption_DashMenu_Button6_Lower; }
            set { m_Caption_DashMenu_Button6_Lower = value; }
        }
        public string Caption_DashMenu_Button7_Upper
        {
            get { return m_Caption_DashMenu_Button7_Upper; }
            set { m_Caption_DashMenu_Button7_Upper = value; }
        }
        public string Caption_DashMenu_Button7_Lower
        {
            get { return m_Caption_DashMenu_Button7_Lower; }
            set { m_Caption_DashMenu_Button7_Lower = value; }
        }
        public string Caption_DashMenu_Button8_Upper
        {
            get { return m_Caption_DashMenu_Button8_Upper; }
            set { m_Caption_DashMenu_Button8_Upper = value; }
        }
        public string Caption_DashMenu_Button8_Lower
        {
            get { return m_Caption_DashMenu_Button8_Lower; }
            set { m_Caption_DashMenu_Button8_Lower = value; }
        }
        /// <summary>
        /// The CalibrateTouch pair is stored apart from the numbered menu buttons, so renumbering
        /// the buttons does not touch it.
        /// </summary>
        public string Caption_DashMenu_ButtonCalibrateTouch_Upper
        {
            get { return m_Caption_DashMenu_ButtonCalibrateTouch_Upper; }
            set { m_Caption_DashMenu_ButtonCalibrateTouch_Upper = value; }
        }
        public string Caption_DashMenu_ButtonCalibrateTouch_Lower
        {
            get { return m_Caption_DashMenu_ButtonCalibrateTouch_Lower; }
            set { m_Caption_DashMenu_ButtonCalibrateTouch_Lower = value; }
        }
        /// <summary>
        /// Each dashboard section (DashMenu, DashReport, DashFont, DashReDir, DashNewDest) has its
        /// own Close pair. A shared wording for closing must be assigned in each section.
        /// </summary>
        public string Caption_DashMenu_Close_Upper
        {
            get { return m_Caption_DashMenu_Close_Upper; }
            set { m_Caption_DashMenu_Close_Upper = value; }
        }
        public string Caption_DashMenu_Close_Lower
        {
            get { return m_Caption_DashMenu_Close_Lower; }
            set { m_Caption_DashMenu_Close_Lower = value; }
        }
        /// <summary>
        /// Report_Label is the single section label, separate from Report1_Label through
        /// Report8_Label that follow. None of them is derived from enumDashReports or
        /// DefaultDashboardReport.
        /// </summary>
        public string Caption_DashReport_Report_Label
        {
            get { return m_Caption_DashReport_Report_Label; }
            set { m_Caption_DashReport_Report_Label = value; }
        }
        public string Caption_DashReport_Report1_Label
        {
            get { return m_Caption_DashReport_Report1_Label; }
            set { m_Caption_DashReport_Report1_Label = value; }
        }
        public string Caption_DashReport_Report2_Label
        {
            get { return m_Caption_DashReport_Report2_Label; }
            set { m_Caption_DashReport_Report2_Label = value; }
        }
        public string Caption_DashReport_Report3_Label
        {
            get { return m_Caption_DashReport_Report3_Label; }
            set { m_Caption_DashReport_Report3_Label = value; }
        }
        public string Caption_DashReport_Report4_Label
        {
            get { return m_Caption_DashReport_Report4_Label; }
            set { m_Caption_DashReport_Report4_Label = value; }
        }
        public string Caption_DashReport_Report5_Label
        {
            get { return m_Caption_DashReport_Report5_Label; }
            set { m_Caption_DashReport_Report5_Label = value; }
        }
        public string Caption_DashReport_Report6_Label
        {
            get { return m_Caption_DashReport_Report6_Label; }
            set { m_Caption_DashReport_Report6_Label = value; }
        }
        public string Caption_DashReport_Report7_Label
        {
            get { return m_Caption_DashReport_Report7_Label; }
            set { m_Caption_DashReport_Report7_Label = value; }
        }
        public string Caption_DashReport_Report8_Label
        {
            get { return m_Caption_DashReport_Report8_Label; }
            set { m_Caption_DashReport_Report8_Label = value; }
        }
        /// <summary>
        /// The report Button1 to Button8 pairs are separate from the same-numbered DashMenu button
        /// pairs above. Setting a menu caption leaves the report caption of that number unchanged.
        /// </summary>
        public string Caption_DashReport_Button1_Upper
        {
            get { return m_Caption_DashReport_Button1_Upper; }
            set { m_Caption_DashReport_Button1_Upper = value; }
        }
        public string Caption_DashReport_Button1_Lower
        {
            get { return m_Caption_DashReport_Button1_Lower; }
            set { m_Caption_DashReport_Button1_Lower = value; }
        }
        public string Caption_DashReport_Button2_Upper
        {
            get { return m_Caption_DashReport_Button2_Upper; }
            set { m_Caption_DashReport_Button2_Upper = value; }
        }
        public string Caption_DashReport_Button2_Lower
        {
            get { return m_Caption_DashReport_Button2_Lower; }
            set { m_Caption_DashReport_Button2_Lower = value; }
        }
        public string Caption_DashReport_Button3_Upper
        {
            get { return m_Caption_DashReport_Button3_Upper; }
            set { m_Caption_DashReport_Button3_Upper = value; }
        }
        public string Caption_DashReport_Button3_Lower
        {
            get { return m_Caption_DashReport_Button3_Lower; }
            set { m_Caption_DashReport_Button3_Lower = value; }
        }
        public string Caption_DashReport_Button4_Upper
        {
            get { return m_Caption_DashReport_Button4_Upper; }
            set { m_Caption_DashReport_Button4_Upper = value; }
        }
        public string Caption_DashReport_Button4_Lower
        {
            get { return m_Caption_DashReport_Button4_Lower; }
            set { m_Caption_DashReport_Button4_Lower = value; }
        }
        public string Caption_DashReport_Button5_Upper
        {
            get { return m_Caption_DashReport_Button5_Upper; }
            set { m_Caption_DashReport_Button5_Upper = value; }
        }
        public string Caption_DashReport_Button5_Lower
        {
            get { return m_Caption_DashReport_Button5_Lower; }
            set { m_Caption_DashReport_Button5_Lower = value; }
        }
        public string Caption_DashReport_Button6_Upper
        {
            get { return m_Caption_DashReport_Button6_Upper; }
            set { m_Caption_DashReport_Button6_Upper = value; }
        }
        public string Caption_DashReport_Button6_Lower
        {
            get { return m_Caption_DashReport_Button6_Lower; }
            set { m_Caption_DashReport_Button6_Lower = value; }
        }
        public string Caption_DashReport_Button7_Upper
        {
            get { return m_Caption_DashReport_Button7_Upper; }
            set { m_Caption_DashReport_Button7_Upper = value; }
        }
        public string Caption_DashReport_Button7_Lower
        {
            get { return m_Caption_DashReport_Button7_Lower; }
            set { m_Caption_DashReport_Button7_Lower = value; }
        }
        public string Caption_DashReport_Button8_Upper
        {
            get { return m_Caption_DashReport_Button8_Upper; }
            set { m_Caption_DashReport_Button8_Upper = value; }
        }
        public string Caption_DashReport_Button8_Lower
        {
            get { return m_Caption_DashReport_Button8_Lower; }
            set { m_Caption_DashReport_Button8_Lower = value; }
        }
        public string Caption_DashReport_Close_Upper
        {
            get { return m_Caption_DashReport_Close_Upper; }
            set { m_Caption_DashReport_Close_Upper = value; }
        }
        public string Caption_DashReport_Close_Lower
        {
            get { return m_Caption_DashReport_Close_Lower; }
            set { m_Caption_DashReport_Close_Lower = value; }
        }
        /// <summary>
        /// The Print pair for reports is independent of Caption_BB_Print, which is a single string
        /// in the BB group.
        /// </summary>
        public string Caption_DashReport_Print_Upper
        {
            get { return m_Caption_DashReport_Print_Upper; }
            set { m_Caption_DashReport_Print_Upper = value; }
        }
        public string Caption_DashReport_Print_Lower
        {
            get { return m_Caption_DashReport_Print_Lower; }
            set { m_Caption_DashReport_Print_Lower = value; }
        }
        /// <summary>
        /// The report scroll captions are single strings, unlike the BB scroll Upper/Lower pairs.
        /// </summary>
        public string Caption_DashReport_ScrollUp
        {
            get { return m_Caption_DashReport_ScrollUp; }
            set { m_Caption_DashReport_ScrollUp = value; }
        }
        public string Caption_DashReport_ScrollDown
        {
            get { return m_Caption_DashReport_ScrollDown; }
            set { m_Caption_DashReport_ScrollDown = value; }
        }
        /// <summary>
        /// The Caption_DashFont_ group begins here. Its captions are text only; no font sizes or
        /// style values are stored by these properties.
        /// </summary>
        public string Caption_DashFont_Label
        {
            get { return m_Caption_DashFont_Label; }
            set { m_Caption_DashFont_Label = value; }
        }
        /// <summary>
        /// The item size, status box size, font style and font captions use an Up/Down suffix
        /// instead of the _Upper/_Lower split used by button pairs. Each of them is one complete
        /// string with its own field.
        /// </summary>
        public string Caption_DashFont_ItemSizeUp
        {
            get { return m_Caption_DashFont_ItemSizeUp; }
            set { m_Caption_DashFont_ItemSizeUp = value; }
        }
        public string Caption_DashFont_ItemSizeDown
        {
            get { return m_Caption_DashFont_ItemSizeDown; }
            set { m_Caption_DashFont_ItemSizeDown = value; }
        }
        public string Caption_DashFont_StatusBoxSizeUp
        {
            get { return m_Caption_DashFont_StatusBoxSizeUp; }
            set { m_Caption_DashFont_StatusBoxSizeUp = value; }
        }
        public string Caption_DashFont_StatusBoxSizeDown
        {
            get { return m_Caption_DashFont_StatusBoxSizeDown; }
            set { m_Caption_DashFont_StatusBoxSizeDown = value; }
        }
        public string Caption_DashFont_FontStyleUp
        {
            get { return m_Caption_DashFont_FontStyleUp; }
            set { m_Caption_DashFont_FontStyleUp = value; }
        }
        public string Caption_DashFont_FontStyleDown
        {
            get { return m_Caption_DashFont_FontStyleDown; }
            set { m_Caption_DashFont_FontStyleDown = value; }
        }
        public string Caption_DashFont_FontUp
        {
            get { return m_Caption_DashFont_FontUp; }
            set { m_Caption_DashFont_FontUp = value; }
        }
        public string Caption_DashFont_FontDown
        {
            get { return m_Caption_DashFont_FontDown; }
            set { m_Caption_DashFont_FontDown = value; }
        }
        public string Caption_DashFont_Close_Upper
        {
            get { return m_Caption_DashFont_Close_Upper; }
            set { m_Caption_DashFont_Close_Upper = value; }
        }
        public string Caption_DashFont_Close_Lower
        {
            get { return m_Caption_DashFont_Close_Lower; }
            set { m_Caption_DashFont_Close_Lower = value; }
        }
        /// <summary>
        /// The Default pair has its own fields. Assigning it does not reset any other DashFont
        /// caption.
        /// </summary>
        public string Caption_DashFont_Default_Upper
        {
            get { return m_Caption_DashFont_Default_Upper; }
            set { m_Caption_DashFont_Default_Upper = value; }
        }
        public string Caption_DashFont_Default_Lower
        {
            get { return m_Caption_DashFont_Default_Lower; }
            set { m_Caption_DashFont_Default_Lower = value; }
        }
        /// <summary>
        /// The Label captions for item size, status box size, font style and font are stored apart
        /// from their Up and Down counterparts. A rename therefore has to update both.
        /// </summary>
        public string Caption_DashFont_LabelItemSize
        {
            get { return m_Caption_DashFont_LabelItemSize; }
            set { m_Caption_DashFont_LabelItemSize = value; }
        }
        public string Caption_DashFont_LabelStatusBoxSize
        {
            get { return m_Caption_DashFont_LabelStatusBoxSize; }
            set { m_Caption_DashFont_LabelStatusBoxSize = value; }
        }
        public string Caption_DashFont_LabelFontStyle
        {
            get { return m_Caption_DashFont_LabelFontStyle; }
            set { m_Caption_DashFont_LabelFontStyle = value; }
        }
        public string Caption_DashFont_LabelFont
        {
            get { return m_Caption_DashFont_LabelFont; }
            set { m_Caption_DashFont_LabelFont = value; }
        }
        /// <summary>
        /// Caption_DashReDir_Label and Label2 are two independent strings; nothing here joins them
        /// into one line.
        /// </summary>
        public string Caption_DashReDir_Label
        {
            get { return m_Caption_DashReDir_Label; }
            set { m_Caption_DashReDir_Label = value; }
        }
        public string Caption_DashReDir_Label2
        {
            get { return m_Caption_DashReDir_Label2; }
            set { m_Caption_DashReDir_Label2 = value; }
        }
        public string Caption_DashReDir_Close_Upper
        {
            get { return m_Caption_DashReDir_Close_Upper; }
            set { m_Caption_DashReDir_Close_Upper = value; }
        }
        public string Caption_DashReDir_Close_Lower
        {
            get { return m_Caption_DashReDir_Close_Lower; }
            set { m_Caption_DashReDir_Close_Lower = value; }
        }
        /// <summary>
        /// The Reset pair only holds button text; no reset behaviour lives in these accessors.
        /// </summary>
        public string Caption_DashReDir_Reset_Upper
        {
            get { return m_Caption_DashReDir_Reset_Upper; }
            set { m_Caption_DashReDir_Reset_Upper = value; }
        }
        public string Caption_DashReDir_Reset_Lower
        {
            get { return m_Caption_DashReDir_Reset_Lower; }
            set { m_Caption_DashReDir_Reset_Lower = value; }
        }
        /// <summary>
        /// MonitorText is a single string, stored and returned unchanged.
        /// </summary>
        public string Caption_DashReDir_MonitorText
        {
            get { return m_Caption_DashReDir_MonitorText; }
            set { m_Caption_DashReDir_MonitorText = value; }
        }
        /// <summary>
        /// The Caption_DashNewDest_ properties sit among the ReDir ones, but their fields carry the
        /// DashNewDest prefix, so they cannot be reached through any ReDir name.
        /// </summary>
        public string Caption_DashNewDest_Label
        {
            get { return m_Caption_DashNewDest_Label; }
            set { m_Caption_DashNewDest_Label = value; }
        }
        public string Caption_DashNewDest_Close_Upper
        {
            get { return m_Caption_DashNewDest_Close_Upper; }
            set { m_Caption_DashNewDest_Close_Upper = value; }
        }
        public string Caption_DashNewDest_Close_Lower
        {
            get { return m_Caption_DashNewDest_Close_Lower; }
            set { m_Caption_DashNewDest_Close_Lower = value; }
        }
        /// <summary>
        /// VolumeHigh, VolumeLow and VolumeChange keep the DashReDir prefix even though they follow
        /// the NewDest group. Each is a plain caption string; no numeric volume is stored here.
        /// </summary>
        public string Caption_DashReDir_VolumeHigh
        {
            get { return m_Caption_DashReDir_VolumeHigh; }
            set { m_Caption_DashReDir_VolumeHigh = value; }
        }
        public string Caption_DashReDir_VolumeLow
        {
            get { return m_Caption_DashReDir_VolumeLow; }
            set { m_Caption_DashReDir_VolumeLow = value; }
        }
        public string Caption_DashReDir_VolumeChange
        {
            get { return m_Caption_DashReDir_VolumeChange; }
            set { m_Caption_DashReDir_VolumeChange = value; }
        }
        /// <summary>
        /// Caption_DashMode_Label is the closing property. Like the rest, its setter replaces the
        /// field outright with no notification, so text already on screen keeps the old value until
        /// it is read again.
        /// </summary>
        public string Caption_DashMode_Label
        {
            get { return m_Caption_DashMode_Label; }
            set { m_Caption_DashMode_Label = value; }
        }
    }
}
