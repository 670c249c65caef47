/*
 * Holds display text for the dash panels and the options tabs as a flat set of named string
 * properties. Each property reads and writes only its own m_ field of the same name, so values
 * never affect one another. The getters compute nothing and the setters check nothing. Nothing
 * here sets a value on its own; what a caller reads is simply what was last stored.
 */
using System.Windows.Forms;

namespace TORNEREL {
    public partial class ClassOptions {
        #region Public properties.
        /// <summary>
        /// The dash mode close caption is kept as two separate strings, Upper and Lower. Setting
        /// one leaves the other unchanged: assigning Caption_DashMode_Close_Upper = "A" and reading
        /// Caption_DashMode_Close_Lower still returns its earlier value. Code that changes the
        /// close text must therefore set both halves to keep them consistent.
        /// </summary>
        public string Caption_DashMode_Close_Upper {
            get { return m_Caption_DashMode_Close_Upper; }
            set { m_Caption_DashMode_Close_Upper = value; }
        }
        public string Caption_DashMode_Close_Lower {
            get { return m_Caption_DashMode_Close_Lower; }
            set { m_Caption_DashMode_Close_Lower = value; }
        }
        /// <summary>
        /// Whatever string is assigned comes back from the getter unchanged, whether null, empty or
        /// very long. The accessor does no trimming and sets no length limit, so any fitting to the
        /// control has to happen where the text is shown.
        /// </summary>
        public string Caption_DashMode_Instructions {
            get { return m_Caption_DashMode_Instructions; }
            set { m_Caption_DashMode_Instructions = value; }
        }
        /// <summary>
        /// The dash order group follows the same layout as dash mode: a label, an Upper/Lower close
        /// pair and numbered check box captions. Each group has its own fields, so editing dash
        /// order text never changes the dash mode or bump box text.
        /// </summary>
        public string Caption_DashOrder_Label {
            get { return m_Caption_DashOrder_Label; }
            set { m_Caption_DashOrder_Label = value; }
        }
        public string Caption_DashOrder_Close_Upper {
            get { return m_Caption_DashOrder_Close_Upper; }
            set { m_Caption_DashOrder_Close_Upper = value; }
        }
        public string Caption_DashOrder_Close_Lower {
            get { return m_Caption_DashOrder_Close_Lower; }
            set { m_Caption_DashOrder_Close_Lower = value; }
        }
        /// <summary>
        /// The check box captions are ten separate properties numbered 1 to 10, not an array. A
        /// caller that loops over them by number needs explicit code for each name. Adding an
        /// eleventh means adding another property and field by hand.
        /// </summary>
        public string Caption_DashOrder_CheckBox1 {
            get { return m_Caption_DashOrder_CheckBox1; }
            set { m_Caption_DashOrder_CheckBox1 = value; }
        }
        public string Caption_DashOrder_CheckBox2 {
            get { return m_Caption_DashOrder_CheckBox2; }
            set { m_Caption_DashOrder_CheckBox2 = value; }
        }
        public string Caption_DashOrder_CheckBox3 {
            get { return m_Caption_DashOrder_CheckBox3; }
            set { m_Caption_DashOrder_CheckBox3 = value; }
        }
        public string Caption_DashOrder_CheckBox4 {
            get { return m_Caption_DashOrder_CheckBox4; }
            set { m_Caption_DashOrder_CheckBox4 = value; }
        }
        public string Caption_DashOrder_CheckBox5 {
            get { return m_Caption_DashOrder_CheckBox5; }
            set { m_Caption_DashOrder_CheckBox5 = value; }
        }
        public string Caption_DashOrder_CheckBox6 {
            get { return m_Caption_DashOrder_CheckBox6; }
            set { m_Caption_DashOrder_CheckBox6 = value; }
        }
        public string Caption_DashOrder_CheckBox7 {
            get { return m_Caption_DashOrder_CheckBox7; }
            set { m_Caption_DashOrder_CheckBox7 = value; }
        }
        public string Caption_DashOrder_CheckBox8 {
            get { return m_Caption_DashOrder_CheckBox8; }
            set { m_Caption_DashOrder_CheckBox8 = value; }
        }
        public string Caption_DashOrder_CheckBox9 {
            get { return m_Caption_DashOrder_CheckBox9; }
            set { m_Caption_DashOrder_CheckBox9 = value; }
        }
        public string Caption_DashOrder_CheckBox10 {
            get { return m_Caption_DashOrder_CheckBox10; }
            set { m_Caption_DashOrder_CheckBox10 = value; }
        }
        /// <summary>
        /// The bump box group repeats the dash order pattern: one label, an Upper/Lower close pair
        /// and ten numbered check box captions. The two groups share no storage. Setting
        /// Caption_DashOrder_CheckBox3 = "X" leaves Caption_DashBumpBox_CheckBox3 as it was.
        /// </summary>
        public string Caption_DashBumpBox_Label {
            get { return m_Caption_DashBumpBox_Label; }
            set { m_Caption_DashBumpBox_Label = value; }
        }
        public string Caption_DashBumpBox_Close_Upper {
            get { return m_Caption_DashBumpBox_Close_Upper; }
            set { m_Caption_DashBumpBox_Close_Upper = value; }
        }
        public string Caption_DashBumpBox_Close_Lower {
            get { return m_Caption_DashBumpBox_Close_Lower; }
            set { m_Caption_DashBumpBox_Close_Lower = value; }
        }
        /// <summary>
        /// Numbering here starts at 1 and ends at 10. Code that maps a zero-based check box index
        /// to these names must add one, so index 0 reads CheckBox1 and index 9 reads CheckBox10.
        /// </summary>
        public string Caption_DashBumpBox_CheckBox1 {
            get { return m_Caption_DashBumpBox_CheckBox1; }
            set { m_Caption_DashBumpBox_CheckBox1 = value; }
        }
        public string Caption_DashBumpBox_CheckBox2 {
            get { return m_Caption_DashBumpBox_CheckBox2; }
            set { m_Caption_DashBumpBox_CheckBox2 = value; }
        }
        public string Caption_DashBumpBox_CheckBox3 {
            get { return m_Caption_DashBumpBox_CheckBox3; }
            set { m_Caption_DashBumpBox_CheckBox3 = value; }
        }
        public string Caption_DashBumpBox_CheckBox4 {
            get { return m_Caption_DashBumpBox_CheckBox4; }
            set { m_Caption_DashBumpBox_CheckBox4 = value; }
        }
        public string Caption_DashBumpBox_CheckBox5 {
            get { return m_Caption_DashBumpBox_CheckBox5; }
            set { m_Caption_DashBumpBox_CheckBox5 = value; }
        }
        public string Caption_DashBumpBox_CheckBox6 {
            get { return m_Caption_DashBumpBox_CheckBox6; }
            set { m_Caption_DashBumpBox_CheckBox6 = value; }
        }
        public string Caption_DashBumpBox_CheckBox7 {
            get { return m_Caption_DashBumpBox_CheckBox7; }
            set { m_Caption_DashBumpBox_CheckBox7 = value; }
        }
        public string Caption_DashBumpBox_CheckBox8 {
            get { return m_Caption_DashBumpBox_CheckBox8; }
            set { m_Caption_DashBumpBox_CheckBox8 = value; }
        }
        public string Caption_DashBumpBox_CheckBox9 {
            get { return m_Caption_DashBumpBox_CheckBox9; }
            set { m_Caption_DashBumpBox_CheckBox9 = value; }
        }
        public string Caption_DashBumpBox_CheckBox10 {
            get { return m_Caption_DashBumpBox_CheckBox10; }
            set { m_Caption_DashBumpBox_CheckBox10 = value; }
        }
        /// <summary>
        /// The dash option group has only a label and an Upper/Lower close pair. It has no numbered
        /// check box captions, unlike the dash order and bump box groups above.
        /// </summary>
        public string Caption_DashOption_Label {
            get { return m_Caption_DashOption_Label; }
            set { m_Caption_DashOption_Label = value; }
        }
        public string Caption_DashOption_Close_Upper {
            get { return m_Caption_DashOption_Close_Upper; }
            set { m_Caption_DashOption_Close_Upper = value; }
        }
        public string Caption_DashOption_Close_Lower {
            get { return m_Caption_DashOption_Close_Lower; }
            set { m_Caption_DashOption_Close_Lower = value; }
        }
        /// <summary>
        /// Dash panel 8 has a label and an Upper/Lower close pair, followed by further captions for
        /// its balance status and its button.
        /// </summary>
        public string Caption_DashPanel8_Label {
            get { return m_Caption_DashPanel8_Label; }
            set { m_Caption_DashPanel8_Label = value; }
        }
        public string Caption_DashPanel8_Close_Upper {
            get { return m_Caption_DashPanel8_Close_Upper; }
            set { m_Caption_DashPanel8_Close_Upper = value; }
        }
        public string Caption_DashPanel8_Close_Lower {
            get { return m_Caption_DashPanel8_Close_Lower; }
            set { m_Caption_DashPanel8_Close_Lower = value; }
        }
        /// <summary>
        /// Two separate balance status strings are kept, one named Open and one named Closed. The
        /// property itself does not pick between them; a caller reads whichever matches the state
        /// it is showing. Both stay stored no matter which is in use.
        /// </summary>
        public string Caption_DashPanel8_Label_BalanceStatus_Open {
            get { return m_Caption_DashPanel8_Label_BalanceStatus_Open; }
            set { m_Caption_DashPanel8_Label_BalanceStatus_Open = value; }
        }
        public string Caption_DashPanel8_Label_BalanceStatus_Closed {
            get { return m_Caption_DashPanel8_Label_BalanceStatus_Closed; }
            set { m_Caption_DashPanel8_Label_BalanceStatus_Closed = value; }
        }
        /// <summary>
        /// Button1 has four captions: Open Upper, Open Lower, Close Upper and Close Lower. This is
        /// two Upper/Lower pairs, one for each of the two states in the names. Changing the Open
        /// pair leaves the Close pair untouched, so each pair must be set on its own.
        /// </summary>
        public string Caption_DashPanel8_Button1_Open_Upper {
            get { return m_Caption_DashPanel8_Button1_Open_Upper; }
            set { m_Caption_DashPanel8_Button1_Open_Upper = value; }
        }
        public string Caption_DashPanel8_Button1_Open_Lower {
            get { return m_Caption_DashPanel8_Button1_Open_Lower; }
            set { m_Caption_DashPanel8_Button1_Open_Lower = value; }
        }
        public string Caption_DashPanel8_Button1_Close_Upper {
            get { return m_Caption_DashPanel8_Button1_Close_Upper; }
            set { m_Caption_DashPanel8_Button1_Close_Upper = value; }
        }
        public string Caption_DashPanel8_Button1_Close_Lower {
            get { return m_Caption_DashPanel8_Button1_Close_Lower; }
            set { m_Caption_DashPanel8_Button1_Close_Lower = value; }
        }
        /// <summary>
        /// The password captions hold only prompt and exit text. They are plain strings, and
        /// nothing in these accessors reads or compares any password value.
        /// </summary>
        public string Caption_DashEnterPassword {
            get { return m_Caption_DashEnterPassword; }
            set { m_Caption_DashEnterPassword = value; }
        }
        public string Caption_DashPasswordExit {
            get { return m_Caption_DashPasswordExit; }
            set { m_Caption_DashPasswordExit = value; }
        }
        /// <summary>
        /// The device options caption sits next to the tab captions. Like every property here it is
        /// stored and returned as is.
        /// </summary>
        public string Caption_DeviceOptions {
            get { return m_Caption_DeviceOptions; }
            set { m_Caption_DeviceOptions = value; }
        }
        /// <summary>
        /// Tab captions are nine properties numbered from 0 to 8, so they start at zero. This
        /// differs from the check box captions above, which start at 1. For example, the fourth tab
        /// by zero-based position is Caption_Tab3.
        /// </summary>
        public string Caption_Tab0 {
            get { return m_Caption_Tab0; }
            set { m_Caption_Tab0 = value; }
        }
        public string Caption_Tab1 {
            get { return m_Caption_Tab1; }
            set { m_Caption_Tab1 = value; }
        }
        public string Caption_Tab2 {
            get { return m_Caption_Tab2; }
            set { m_Caption_Tab2 = value; }
        }
        public string Caption_Tab3 {
            get { return m_Caption_Tab3; }
            set { m_Caption_Tab3 = value; }
        }
        public string Caption_Tab4 {
            get { return m_Caption_Tab4; }
            set { m_Caption_Tab4 = value; }
        }
        public string Caption_Tab5 {
            get { return m_Caption_Tab5; }
            set { m_Caption_Tab5 = value; }
        }
        public string Caption_Tab6 {
            get { return m_Caption_Tab6; }
            set { m_Caption_Tab6 = value; }
        }
        public string Caption_Tab7 {
            get { return m_Caption_Tab7; }
            set { m_Caption_Tab7 = value; }
        }
        public string Caption_Tab8 {
            get { return m_Caption_Tab8; }
            set { m_Caption_Tab8 = value; }
        }
        /// <summary>
        /// Get and send options are two independent caption strings. Each one holds only its text,
        /// and reading or writing them starts no operation.
        /// </summary>
        public string Caption_GetOptions {
            get { return m_Caption_GetOptions; }
            set { m_Caption_GetOptions = value; }
        }
        public string Caption_SendOptions {
            get { return m_Caption_SendOptions; }
            set { m_Caption_SendOptions = value; }
        }
        public string Caption_LoadNewVersion {
            get { return m_Caption_LoadNewVersion; }
            set { m_Caption_LoadNewVersion = value; }
        }
        /// <summary>
        /// The set-to-default caption and its message are kept as two separate strings. A caller
        /// that shows both must set both; assigning one leaves the other at its previous value.
        /// </summary>
        public string Caption_SetOptionsToDefault {
            get { return m_Caption_SetOptionsToDefault; }
            set { m_Caption_SetOptionsToDefault = value; }
        }
        public string Caption_SetOptionsToDefaultMessage {
            get { return m_Caption_SetOptionsToDefaultMessage; }
            set { m_Caption_SetOptionsToDefaultMessage = value; }
        }
        /// <summary>
        /// The address, version, ID and group captions are stored as plain text. These accessors do
        /// not parse, format or validate them.
        /// </summary>
        public string Caption_IPAddress {
            get { return m_Caption_IPAddress; }
            set { m_Caption_IPAddress = value; }
        }
        public string Caption_CVMVersion {
            get { return m_Caption_CVMVersion; }
            set { m_Caption_CVMVersion = value; }
        }
        public string Caption_DeviceID {
            get { return m_Caption_DeviceID; }
            set { m_Caption_DeviceID = value; }
        }
        public string Caption_NetworkGroup {
            get { return m_Caption_NetworkGroup; }
            set { m_Caption_NetworkGroup = value; }
        }
        public string Caption_Language {
            get { return m_Caption_Language; }
            set { m_Caption_Language = value; }
        }
        public string Caption_FunctionsAs {
            get { return m_Caption_FunctionsAs; }
            set { m_Caption_FunctionsAs = value; }
        }
        public string Caption_SpanLetter {
            get { return m_Caption_SpanLetter; }
            set { m_Caption_SpanLetter = value; }
        }
        public string Caption_DefaultMode {
            get { return m_Caption_DefaultMode; }
            set { m_Caption_DefaultMode = value; }
        }
        /// <summary>
        /// The warning and target time captions are strings. Any numeric time they describe is not
        /// held or converted here, so changing a caption changes only the shown text.
        /// </summary>
        public string Caption_WarningTime {
            get { return m_Caption_WarningTime; }
            set { m_Caption_WarningTime = value; }
        }
        public string Caption_TargetTime {
            get { return m_Caption_TargetTime; }
            set { m_Caption_TargetTime = value; }
        }
        public string Caption_Countdown {
            get { return m_Caption_Countdown; }
            set { m_Caption_Countdown = value; }
        }
        public string Caption_OrderTimingMethod {
            get { return m_Caption_OrderTimingMethod; }
            set { m_Caption_OrderTimingMethod = value; }
        }
        /// <summary>
        /// The percent captions follow the time captions in the same way: text only, with no
        /// numeric value or range check behind them in this accessor.
        /// </summary>
        public string Caption_WarningPercent {
            get { return m_Caption_WarningPercent; }
            set { m_Caption_WarningPercent = value; }
        }
        public string Caption_TargetPercent {
            get { return m_Caption_TargetPercent; }
            set { m_Caption_TargetPercent = value; }
        }
        /// <summary>
        /// The show-option captions, starting here, are independent strings with one field each.
        /// Their order in this list is not tied to any index or numbering.
        /// </summary>
        public string Caption_ShowMonitorName {
            get { return m_Caption_ShowMonitorName; }
            set { m_Caption_ShowMonitorName = value; }
        }
        public string Caption_ScreenName {
            get { return m_Caption_ScreenName; }
            set { m_Caption_ScreenName = value; }
        }
        public string Caption_ShowAvg {
            get { return m_Caption_ShowAvg; }
            set { m_Caption_ShowAvg = value; }
        }
        public string Caption_AvgCapacity {
            get { return m_Caption_AvgCapacity; }
            set { m_Caption_AvgCapacity = value; }
        }
        public string Caption_ShowTimeOfDay {
            get { return m_Caption_ShowTimeOfDay; }
            set { m_Caption_ShowTimeOfDay = value; }
        }
        public string Caption_ShowBumpNumbers {
            get { return m_Caption_ShowBumpNumbers; }
            set { m_Caption_ShowBumpNumbers = value; }
        }
        public string Caption_BumpByNumber {
            get { return m_Caption_BumpByNumber; }
            set { m_Caption_BumpByNumber = value; }
        }
        public string Caption_EnableCalibration {
            get { return m_Caption_EnableCalibration; }
            set { m_Caption_EnableCalibration = value; }
        }
        public string Caption_ShowMousePointer {
            get { return m_Caption_ShowMousePointer; }
            set { m_Caption_ShowMousePointer = value; }
        }
        /// <summary>
        /// The reset time, report interval and reboot or remove-at-reset captions are each stored
        /// alone. Nothing here links the reset-related texts, so updating one does not update the
        /// others.
        /// </summary>
        public string Caption_ResetTime {
            get { return m_Caption_ResetTime; }
            set { m_Caption_ResetTime = value; }
        }
        public string Caption_ReportInterval {
            get { return m_Caption_ReportInterval; }
            set { m_Caption_ReportInterval = value; }
        }
        public string Caption_RebootAtResetTime {
            get { return m_Caption_RebootAtResetTime; }
            set { m_Caption_RebootAtResetTime = value; }
        }
        public string Caption_RemoveOrdersAtResetTime {
            get { return m_Caption_RemoveOrdersAtResetTime; }
            set { m_Caption_RemoveOrdersAtResetTime = value; }
        }
        /// <summary>
        /// The three retain captions, for orders, redirection and stats, are separate properties. A
        /// caller that relabels the retain options must set all three.
        /// </summary>
        public string Caption_RetainOrders {
            get { return m_Caption_RetainOrders; }
            set { m_Caption_RetainOrders = value; }
        }
        public string Caption_RetainRedirection {
            get { return m_Caption_RetainRedirection; }
            set { m_Caption_RetainRedirection = value; }
        }
        public string Caption_RetainStats {
            get { return m_Caption_RetainStats; }
            set { m_Caption_RetainStats = value; }
        }
        public string Caption_EnableWebOrders {
            get { return m_Caption_EnableWebOrders; }
            set { m_Caption_EnableWebOrders = value; }
        }
        /// <summary>
        /// The load balance, suspend balancing and station closed captions are independent strings.
        /// Storing text here does not change any balancing state.
        /// </summary>
        public string Caption_LoadBalance {
            get { return m_Caption_LoadBalance; }
            set { m_Caption_LoadBalance = value; }
        }
        public string Caption_SuspendBalancing {
            get { return m_Caption_SuspendBalancing; }
            set { m_Caption_SuspendBalancing = value; }
        }
        public string Caption_StationClosed {
            get { return m_Caption_StationClosed; }
            set { m_Caption_StationClosed = value; }
        }
        /// <summary>
        /// The screen saver, timeout, image and interval captions are held as text. The timeout and
        /// interval captions carry no numeric value in this code.
        /// </summary>
        public string Caption_EnableScreenSaver {
            get { return m_Caption_EnableScreenSaver; }
            set { m_Caption_EnableScreenSaver = value; }
        }
        public string Caption_Timeout {
            get { return m_Caption_Timeout; }
            set { m_Caption_Timeout = value; }
        }
        public string Caption_UseImages {
            get { return m_Caption_UseImages; }
            set { m_Caption_UseImages = value; }
        }
        public string Caption_Interval {
            get { return m_Caption_Interval; }
            set { m_Caption_Interval = value; }
        }
        /// <summary>
        /// The image right-click, change, remove, invalid, size and type captions are each one
        /// string. Like the rest of the class, assigning null is accepted and read back as null.
        /// </summary>
        public string Caption_ImageRightClick {
            get { return m_Caption_ImageRightClick; }
            set { m_Caption_ImageRightClick = value; }
        }
        public string Caption_ImageChange {
            get { return m_Caption_ImageChange; }
            set { m_Caption_ImageChange = value; }
        }
        public string Caption_ImageRemove {
            get { return m_Caption_ImageRemove; }
            set { m_Caption_ImageRemove = value; }
        }
        public string Caption_ImageInvalid {
            get { return m_Caption_ImageInvalid; }
            set { m_Caption_ImageInvalid = value; }
        }
        public string Caption_ImageSize {
            get { return m_Caption_ImageSize; }
            set { m_Caption_ImageSize = value; }
        }
        public string Caption_ImageType {
            get { return m_Caption_ImageType; }
            set { m_Caption_ImageType = value; }
        }
        /// <summary>
        /// The show-name captions for server, revenue, mode and customer names are separate fields.
        /// Setting one has no effect on the others.
        /// </summary>
        public string Caption_ShowServerName {
            get { return m_Caption_ShowServerName; }
            set { m_Caption_ShowServerName = value; }
        }
        public string Caption_ShowRevenueName {
            get { return m_Caption_ShowRevenueName; }
            set { m_Caption_ShowRevenueName = value; }
        }
        public string Caption_ShowModeName {
            get { return m_Caption_ShowModeName; }
            set { m_Caption_ShowModeName = value; }
        }
        public string Caption_ShowCustomerName {
            get { return m_Caption_ShowCustomerName; }
            set { m_Caption_ShowCustomerName = value; }
        }
        public string Caption_ShowPaid {
            get { return m_Caption_ShowPaid; }
            set { m_Caption_ShowPaid = value; }
        }
        public string Caption_ShowAltText {
            get { return m_Caption_ShowAltText; }
            set { m_Caption_ShowAltText = value; }
        }
        public string Caption_ShowClientNumber {
            get { return m_Caption_ShowClientNumber; }
            set { m_Caption_ShowClientNumber = value; }
        }
        public string Caption_ShowRemark {
            get { return m_Caption_ShowRemark; }
            set { m_Caption_ShowRemark = value; }
        }
        /// <summary>
        /// Caption_ShowRemarkAtBottom is a separate string from Caption_ShowRemark. Changing the
        /// remark caption does not update the at-bottom caption.
        /// </summary>
        public string Caption_ShowRemarkAtBottom {
            get { return m_Caption_ShowRemarkAtBottom; }
            set { m_Caption_ShowRemarkAtBottom = value; }
        }
        public string Caption_ShowModQtyOf1 {
            get { return m_Caption_ShowModQtyOf1; }
            set { m_Caption_ShowModQtyOf1 = value; }
        }
        /// <summary>
        /// The status box captions, for position, color-by and size, are spread across this list
        /// rather than grouped together. Each one still reads and writes only its own field.
        /// </summary>
        public string Caption_StatusBoxAtTop {
            get { return m_Caption_StatusBoxAtTop; }
            set { m_Caption_StatusBoxAtTop = value; }
        }
        public string Caption_StatusBoxColorBy {
            get { return m_Caption_StatusBoxColorBy; }
            set { m_Caption_StatusBoxColorBy = value; }
        }
        /// <summary>
        /// The order number digits, font and size captions are text only. No digit count or font
        /// value is parsed from them here.
        /// </summary>
        public string Caption_DigitsOfOrderNumber {
            get { return m_Caption_DigitsOfOrderNumber; }
            set { m_Caption_DigitsOfOrderNumber = value; }
        }
        public string Caption_FontName {
            get { return m_Caption_FontName; }
            set { m_Caption_FontName = value; }
        }
        public string Caption_FontStyle {
            get { return m_Caption_FontStyle; }
            set { m_Caption_FontStyle = value; }
        }
        public string Caption_ItemSize {
            get { return m_Caption_ItemSize; }
            set { m_Caption_ItemSize = value; }
        }
        public string Caption_StatusBoxSize {
            get { return m_Caption_StatusBoxSize; }
            set { m_Caption_StatusBoxSize = value; }
        }
        /// <summary>
        /// The consolidate, prioritize and add-to-existing captions are plain strings. These
        /// accessors do no ordering or merging.
        /// </summary>
        public string Caption_Consolidate {
            get { return m_Caption_Consolidate; }
            set { m_Caption_Consolidate = value; }
        }
        public string Caption_Prioritize {
            get { return m_Caption_Prioritize; }
            set { m_Caption_Prioritize = value; }
        }
        public string Caption_AddToExisting {
            get { return m_Caption_AddToExisting; }
            set { m_Caption_AddToExisting = value; }
        }
        public string Caption_StartTimeAtFirstItem {
            get { return m_Caption_StartTimeAtFirstItem; }
            set { m_Caption_StartTimeAtFirstItem = value; }
        }
        public string Caption_ShowCompletedLine {
            get { return m_Caption_ShowCompletedLine; }
            set { m_Caption_ShowCompletedLine = value; }
        }
        public string Caption_OneItemDelay {
            get { return m_Caption_OneItemDelay; }
            set { m_Caption_OneItemDelay = value; }
        }
        public string Caption_DontShowTilComplete {
            get { return m_Caption_DontShowTilComplete; }
            set { m_Caption_DontShowTilComplete = value; }
        }
        public string Caption_ShowCancelledOrders {
            get { return m_Caption_ShowCancelledOrders; }
            set { m_Caption_ShowCancelledOrders = value; }
        }
        public string Caption_SeparateOrderForEachClient {
            get { return m_Caption_SeparateOrderForEachClient; }
            set { m_Caption_SeparateOrderForEachClient = value; }
        }
        /// <summary>
        /// The split captions for split-by, default position and split-by text are three
        /// independent strings. A caller that relabels the split settings must set each of them.
        /// </summary>
        public string Caption_SplitBy {
            get { return m_Caption_SplitBy; }
            set { m_Caption_SplitBy = value; }
        }
        public string Caption_SplitDefaultPosition {
            get { return m_Caption_SplitDefaultPosition; }
            set { m_Caption_SplitDefaultPosition = value; }
        }
        public string Caption_SplitByText {
            get { return m_Caption_SplitByText; }
            set { m_Caption_SplitByText = value; }
        }
        /// <summary>
        /// Summary by and summary division list are two separate captions. The list caption is a
        /// single string, not a collection.
        /// </summary>
        public string Caption_SummaryBy {
            get { return m_Caption_SummaryBy; }
            set { m_Caption_SummaryBy = value; }
        }
        public string Caption_SummaryDivisionList {
            get { return m_Caption_SummaryDivisionList; }
            set { m_Caption_SummaryDivisionList = value; }
        }
        /// <summary>
        /// The drive terminal and drive monitor captions are stored separately, each with its own
        /// field.
        /// </summary>
        public string Caption_DriveTerminal {
            get { return m_Caption_DriveTerminal; }
            set { m_Caption_DriveTerminal = value; }
        }
        public string Caption_DriveMonitor {
            get { return m_Caption_DriveMonitor; }
            set { m_Caption_DriveMonitor = value; }
        }
        /// <summary>
        /// The Accuview enabled, IP and port captions are text. The port caption carries no number
        /// here, and the IP caption is not checked as an address.
        /// </summary>
        public string Caption_AccuviewEnabled {
            get { return m_Caption_AccuviewEnabled; }
            set { m_Caption_AccuviewEnabled = value; }
        }
        public string Caption_AccuviewIP {
            get { return m_Caption_AccuviewIP; }
            set { m_Caption_AccuviewIP = value; }
        }
        public string Caption_AccuviewPort {
            get { return m_Caption_AccuviewPort; }
            set { m_Caption_AccuviewPort = value; }
        }
        /// <summary>
        /// The enable-button captions, starting here, each get their own property. Adding another
        /// button caption means adding another property and field by hand.
        /// </summary>
        public string Caption_Enable4ScreenButton {
            get { return m_Caption_Enable4ScreenButton; }
            set { m_Caption_Enable4ScreenButton = value; }
        }
        public string Caption_Enable8ScreenButton {
            get { return m_Caption_Enable8ScreenButton; }
            set { m_Caption_Enable8ScreenButton = value; }
        }
        public string Caption_EnableSplitButton {
            get { return m_Caption_EnableSplitButton; }
            set { m_Caption_EnableSplitButton = value; }
        }
        public string Caption_EnableSummaryButton {
            get { return m_Caption_EnableSummaryButton; }
            set { m_Caption_EnableSummaryButton = value; }
        }
        public string Caption_EnableChangeNumberOfColumns {
            get { return m_Caption_EnableChangeNumberOfColumns; }
            set { m_Caption_EnableChangeNumberOfColumns = value; }
        }
        public string Caption_EnablePreview {
            get { return m_Caption_EnablePreview; }
            set { m_Caption_EnablePreview = value; }
        }
        public string Caption_EnableRecall {
            get { return m_Caption_EnableRecall; }
            set { m_Caption_EnableRecall = value; }
        }
        /// <summary>
        /// The preview/recall function and park function captions are independent of the
        /// enable-preview and enable-recall captions above them.
        /// </summary>
        public string Caption_PreviewRecallFunction {
            get { return m_Caption_PreviewRecallFunction; }
            set { m_Caption_PreviewRecallFunction = value; }
        }
        public string Caption_ParkFunction {
            get { return m_Caption_ParkFunction; }
            set { m_Caption_ParkFunction = value; }
        }
        /// <summary>
        /// The four beep captions are stored separately. None of them triggers a sound when read or
        /// written.
        /// </summary>
        public string Caption_BeepOnNewOrder {
            get { return m_Caption_BeepOnNewOrder; }
            set { m_Caption_BeepOnNewOrder = value; }
        }
        public string Caption_BeepOnOrderComplete {
            get { return m_Caption_BeepOnOrderComplete; }
            set { m_Caption_BeepOnOrderComplete = value; }
        }
        public string Caption_BeepOnBlank {
            get { return m_Caption_BeepOnBlank; }
            set { m_Caption_BeepOnBlank = value; }
        }
        public string Caption_BeepUsingPCSpeakers {
            get { return m_Caption_BeepUsingPCSpeakers; }
            set { m_Caption_BeepUsingPCSpeakers = value; }
        }
        /// <summary>
        /// Send and receive captions are kept as matched pairs for bump, park and screen mode. Each
        /// half of a pair is its own field, so a caller must set the send and receive texts
        /// separately.
        /// </summary>
        public string Caption_SendGlobalBump {
            get { return m_Caption_SendGlobalBump; }
            set { m_Caption_SendGlobalBump = value; }
        }
        public string Caption_ReceiveGlobalBump {
            get { return m_Caption_ReceiveGlobalBump; }
            set { m_Caption_ReceiveGlobalBump = value; }
        }
        /// <summary>
        /// Caption_To is a single short caption stored between the bump and park pairs. It is read
        /// and written like every other property here.
        /// </summary>
        public string Caption_To {
            get { return m_Caption_To; }
            set { m_Caption_To = value; }
        }
        public string Caption_SendGlobalPark {
            get { return m_Caption_SendGlobalPark; }
            set { m_Caption_SendGlobalPark = value; }
        }
        public string Caption_ReceiveGlobalPark {
            get { return m_Caption_ReceiveGlobalPark; }
            set { m_Caption_ReceiveGlobalPark = value; }
        }
        public string Caption_SendGlobalScreenMode {
            get { return m_Caption_SendGlobalScreenMode; }
            set { m_Caption_SendGlobalScreenMode = value; }
        }
        public string Caption_ReceiveGlobalScreenMode {
            get { return m_Caption_ReceiveGlobalScreenMode; }
            set { m_Caption_ReceiveGlobalScreenMode = value; }
        }
        /// <summary>
        /// The printing and forwarding captions, from here on, are independent strings. Reading one
        /// runs no print or forward action.
        /// </summary>
        public string Caption_PrintOnOrderReceived {
            get { return m_Caption_PrintOnOrderReceived; }
            set { m_Caption_PrintOnOrderReceived = value; }
        }
        public string Caption_SendBumpToServer {
            get { return m_Caption_SendBumpToServer; }
            set { m_Caption_SendBumpToServer = value; }
        }
        public string Caption_PrintChitOnBump {
            get { return m_Caption_PrintChitOnBump; }
            set { m_Caption_PrintChitOnBump = value; }
        }
        public string Caption_ConditionalPrinting {
            get { return m_Caption_ConditionalPrinting; }
            set { m_Caption_ConditionalPrinting = value; }
        }
        public string Caption_PrintChitOnFire {
            get { return m_Caption_PrintChitOnFire; }
            set { m_Caption_PrintChitOnFire = value; }
        }
        public string Caption_ShowTimeOnChits {
            get { return m_Caption_ShowTimeOnChits; }
            set { m_Caption_ShowTimeOnChits = value; }
        }
        public string Caption_ForwardOnBump {
            get { return m_Caption_ForwardOnBump; }
            set { m_Caption_ForwardOnBump = value; }
        }
        public string Caption_ForwardOnFire {
            get { return m_Caption_ForwardOnFire; }
            set { m_Caption_ForwardOnFire = value; }
        }
        /// <summary>
        /// The forward elapsed time caption is text. The elapsed time value it refers to is not
        /// held in this accessor.
        /// </summary>
        public string Caption_ForwardElapsedTime {
            get { return m_Caption_ForwardElapsedTime; }
            set { m_Caption_ForwardElapsedTime = value; }
        }
        public string Caption_PrintChitForEachItem {
            get { return m_Caption_PrintChitForEachItem; }
            set { m_Caption_PrintChitForEachItem = value; }
        }
        public string Caption_PrintChitForEachClient {
            get { return m_Caption_PrintChitForEachClient; }
            set { m_Caption_PrintChitForEachClient = value; }
        }
        public string Caption_EnableNotification {
            get { return m_Caption_EnableNotification; }
            set { m_Caption_EnableNotification = value; }
        }
        public string Caption_EnableProduction {
            get { return m_Caption_EnableProduction; }
            set { m_Caption_EnableProduction = value; }
        }
        /// <summary>
        /// The OCS captions, from this one through Caption_OCSAdArea, are nine separate properties.
        /// Renaming the OCS screen text means setting each one.
        /// </summary>
        public string Caption_EnableOCS {
            get { return m_Caption_EnableOCS; }
            set { m_Caption_EnableOCS = value; }
        }
        public string Caption_OCSFormat {
            get { return m_Caption_OCSFormat; }
            set { m_Caption_OCSFormat = value; }
        }
        public string Caption_OCSReceipt {
            get { return m_Caption_OCSReceipt; }
            set { m_Caption_OCSReceipt = value; }
        }
        public string Caption_OCSNowServing {
            get { return m_Caption_OCSNowServing; }
            set { m_Caption_OCSNowServing = value; }
        }
        public string Caption_OCSNextClient {
            get { return m_Caption_OCSNextClient; }
            set { m_Caption_OCSNextClient = value; }
        }
        public string Caption_OCSAtRegister {
            get { return m_Caption_OCSAtRegister; }
            set { m_Caption_OCSAtRegister = value; }
        }
        public string Caption_OCSShowAds {
            get { return m_Caption_OCSShowAds; }
            set { m_Caption_OCSShowAds = value; }
        }
        public string Caption_OCSTextArea {
            get { return m_Caption_OCSTextArea; }
            set { m_Caption_OCSTextArea = value; }
        }
        public string Caption_OCSAdArea {
            get { return m_Caption_OCSAdArea; }
            set { m_Caption_OCSAdArea = value; }
        }
        /// <summary>
        /// The bump incomplete, unbump and confirm bump captions close the list. As with every
        /// property here, the value read back is exactly the last one assigned.
        /// </summary>
        public string Caption_BumpIncomplete {
            get { return m_Caption_BumpIncomplete; }
            set { m_Caption_BumpIncomplete = value; }
        }
        public string Caption_UnBump {
            get { return m_Caption_UnBump; }
            set { m_Caption_UnBump = value; }
        }
        public string Caption_ConfirmBump {
            get { return m_Caption_ConfirmBump; }
            set { m_Caption_ConfirmBump = value; }
        }
        #endregion

    }
}
