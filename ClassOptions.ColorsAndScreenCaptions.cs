/*
 * Holds the options object's colour and on-screen caption settings as read-write properties, each
 * backed by its own m_ field. Each setter stores the value it is given as is, with no range check,
 * null check, clamping or change notice, so Color.Empty or a null string is kept and handed back
 * unchanged. Each getter returns its stored field, except Caption_DollarSymbol. That getter
 * returns a fixed pound sign while Custom.Custom_Glasgow_OCS_on_terminal is true. The colours come
 * first, grouped by screen area and by state, and the caption strings follow them.
 */
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing;

namespace TORNEREL {
    public partial class ClassOptions {
        /// <summary>
        /// Reading and writing here touch only m_colorVoidedFill. Assigning it changes no other
        /// colour, so a theme change that should also cover the print-first or status-box colours
        /// has to set each of those properties itself.
        /// </summary>
        public Color Color_VoidedFill {
            set { m_colorVoidedFill = value; }
            get { return m_colorVoidedFill; }
        }

        /// <summary>
        /// Border and fill for the print-first case are two separate slots. Setting
        /// Color_PrintFirstBorder leaves Color_PrintFirstFill as it was, and the other way round.
        /// </summary>
        public Color Color_PrintFirstBorder {
            set { m_colorPrintFirstBorder = value; }
            get { return m_colorPrintFirstBorder; }
        }

        public Color Color_PrintFirstFill {
            set { m_colorPrintFirstFill = value; }
            get { return m_colorPrintFirstFill; }
        }

        /// <summary>
        /// Park, BreakIn, StatusBox and StaffingLevel all use the same Text, Border and Fill triple
        /// of independent slots. Writing one member of a triple leaves the other two untouched, so
        /// a caller that wants a matching set must assign all three.
        /// </summary>
        public Color Color_ParkText {
            set { m_colorParkText = value; }
            get { return m_colorParkText; }
        }

        public Color Color_ParkBorder {
            set { m_colorParkBorder = value; }
            get { return m_colorParkBorder; }
        }

        public Color Color_ParkFill {
            set { m_colorParkFill = value; }
            get { return m_colorParkFill; }
        }

        /// <summary>
        /// The break-in triple keeps its own fields, apart from the park triple above. Copying the
        /// park look onto break-in means assigning these three properties one by one.
        /// </summary>
        public Color Color_BreakInText {
            set { m_colorBreakInText = value; }
            get { return m_colorBreakInText; }
        }

        public Color Color_BreakInBorder {
            set { m_colorBreakInBorder = value; }
            get { return m_colorBreakInBorder; }
        }

        public Color Color_BreakInFill {
            set { m_colorBreakInFill = value; }
            get { return m_colorBreakInFill; }
        }

        /// <summary>
        /// The preview and recall image groups each have only a text and a fill slot, with no
        /// border slot. Any border drawn for them has to take its colour from some other property.
        /// </summary>
        public Color Color_PreviewImageText {
            set { m_colorPreviewImageText = value; }
            get { return m_colorPreviewImageText; }
        }

        public Color Color_PreviewImageFill {
            set { m_colorPreviewImageFill = value; }
            get { return m_colorPreviewImageFill; }
        }

        public Color Color_RecallImageText {
            set { m_colorRecallImageText = value; }
            get { return m_colorRecallImageText; }
        }

        public Color Color_RecallImageFill {
            set { m_colorRecallImageFill = value; }
            get { return m_colorRecallImageFill; }
        }

        /// <summary>
        /// This colour is stored apart from the Caption_With string further down. Changing one does
        /// not change the other.
        /// </summary>
        public Color Color_WithText {
            set { m_colorWithText = value; }
            get { return m_colorWithText; }
        }

        /// <summary>
        /// A single colour slot with no text or fill partner. It is read back exactly as last set.
        /// </summary>
        public Color Color_CombinedModifierLine {
            set { m_colorCombinedModifierLine = value; }
            get { return m_colorCombinedModifierLine; }
        }

        /// <summary>
        /// Color_POSWhite opens the eight named POS slots, White through Black. The names only
        /// label the slots: nothing here forces the stored colour to match its name, so
        /// Color_POSRed can hold any colour at all, and a getter returns whatever was assigned
        /// last.
        /// </summary>
        public Color Color_POSWhite {
            set { m_colorPOSWhite = value; }
            get { return m_colorPOSWhite; }
        }

        public Color Color_POSGreen {
            set { m_colorPOSGreen = value; }
            get { return m_colorPOSGreen; }
        }

        public Color Color_POSRed {
            set { m_colorPOSRed = value; }
            get { return m_colorPOSRed; }
        }

        public Color Color_POSYellow {
            set { m_colorPOSYellow = value; }
            get { return m_colorPOSYellow; }
        }

        public Color Color_POSCyan {
            set { m_colorPOSCyan = value; }
            get { return m_colorPOSCyan; }
        }

        public Color Color_POSBlue {
            set { m_colorPOSBlue = value; }
            get { return m_colorPOSBlue; }
        }

        public Color Color_POSViolet {
            set { m_colorPOSViolet = value; }
            get { return m_colorPOSViolet; }
        }

        /// <summary>
        /// Black is the last of the eight named POS slots. After it come the five numbered custom
        /// slots.
        /// </summary>
        public Color Color_POSBlack {
            set { m_colorPOSBlack = value; }
            get { return m_colorPOSBlack; }
        }

        /// <summary>
        /// Custom1 to Custom5 are five separate properties with no indexer. Code that picks a
        /// custom colour by number must map the number to the right property itself, for example 3
        /// to Color_Custom3.
        /// </summary>
        public Color Color_Custom1 {
            set { m_colorCustom1 = value; }
            get { return m_colorCustom1; }
        }

        public Color Color_Custom2 {
            set { m_colorCustom2 = value; }
            get { return m_colorCustom2; }
        }

        public Color Color_Custom3 {
            set { m_colorCustom3 = value; }
            get { return m_colorCustom3; }
        }

        public Color Color_Custom4 {
            set { m_colorCustom4 = value; }
            get { return m_colorCustom4; }
        }

        public Color Color_Custom5 {
            set { m_colorCustom5 = value; }
            get { return m_colorCustom5; }
        }

        /// <summary>
        /// The colour-blind (ADA) palette has the same named slots and custom slots as the POS
        /// palette above. Item colours are taken from it when UseADAColorblindText is on.
        /// </summary>
        public Color Color_ADAPOSWhite {
            // The ADA slots keep values apart from the POS slots of the same name. Setting
            // Color_ADAPOSRed leaves Color_POSRed unchanged, so both palettes need their own
            // values.
            set { m_colorADAPOSWhite = value; }
            get { return m_colorADAPOSWhite; }
        }

        /// <summary>
        /// Green, like every ADA slot here, is a plain store and fetch. Nothing is derived from the
        /// matching POS colour when this one is left unset.
        /// </summary>
        public Color Color_ADAPOSGreen {
            set { m_colorADAPOSGreen = value; }
            get { return m_colorADAPOSGreen; }
        }

        public Color Color_ADAPOSRed {
            set { m_colorADAPOSRed = value; }
            get { return m_colorADAPOSRed; }
        }

        public Color Color_ADAPOSYellow {
            set { m_colorADAPOSYellow = value; }
            get { return m_colorADAPOSYellow; }
        }

        public Color Color_ADAPOSCyan {
            set { m_colorADAPOSCyan = value; }
            get { return m_colorADAPOSCyan; }
        }

        public Color Color_ADAPOSBlue {
            set { m_colorADAPOSBlue = value; }
            get { return m_colorADAPOSBlue; }
        }

        /// <summary>
        /// Violet is the last named ADA slot in this group. The numbered ADA custom slots follow
        /// it.
        /// </summary>
        public Color Color_ADAPOSViolet {
            set { m_colorADAPOSViolet = value; }
            get { return m_colorADAPOSViolet; }
        }

        /// <summary>
        /// ADACustom1 to ADACustom5 pair by number with Custom1 to Custom5 but use separate fields.
        /// Updating Color_Custom2 does not update Color_ADACustom2.
        /// </summary>
        public Color Color_ADACustom1 {
            set { m_colorADACustom1 = value; }
            get { return m_colorADACustom1; }
        }

        public Color Color_ADACustom2 {
            set { m_colorADACustom2 = value; }
            get { return m_colorADACustom2; }
        }

        public Color Color_ADACustom3 {
            set { m_colorADACustom3 = value; }
            get { return m_colorADACustom3; }
        }

        public Color Color_ADACustom4 {
            set { m_colorADACustom4 = value; }
            get { return m_colorADACustom4; }
        }

        public Color Color_ADACustom5 {
            set { m_colorADACustom5 = value; }
            get { return m_colorADACustom5; }
        }

        /// <summary>
        /// The status-box colours start with a Text, Border and Fill triple. Single Preview and
        /// Recall colours follow, and then Border and Fill pairs for the Cancelled, Exceeded and
        /// Warning states.
        /// </summary>
        public Color Color_StatusBoxText {
            set { m_colorStatusBoxText = value; }
            get { return m_colorStatusBoxText; }
        }

        public Color Color_StatusBoxBorder {
            set { m_colorStatusBoxBorder = value; }
            get { return m_colorStatusBoxBorder; }
        }

        public Color Color_StatusBoxFill {
            set { m_colorStatusBoxFill = value; }
            get { return m_colorStatusBoxFill; }
        }

        /// <summary>
        /// Preview and recall status-box colours are single slots with no border or fill split.
        /// They are separate from the preview and recall image colours above.
        /// </summary>
        public Color Color_StatusBoxPreview {
            set { m_colorStatusBoxPreview = value; }
            get { return m_colorStatusBoxPreview; }
        }

        public Color Color_StatusBoxRecall {
            set { m_colorStatusBoxRecall = value; }
            get { return m_colorStatusBoxRecall; }
        }

        /// <summary>
        /// The Cancelled state has its own Border and Fill pair. It does not reuse the base
        /// status-box border and fill.
        /// </summary>
        public Color Color_StatusBoxCancelledBorder {
            set { m_colorStatusBoxCancelledBorder = value; }
            get { return m_colorStatusBoxCancelledBorder; }
        }

        public Color Color_StatusBoxCancelledFill {
            set { m_colorStatusBoxCancelledFill = value; }
            get { return m_colorStatusBoxCancelledFill; }
        }

        /// <summary>
        /// The Exceeded state has a Border and Fill pair, stored apart from the Cancelled and
        /// Warning pairs.
        /// </summary>
        public Color Color_StatusBoxExceededBorder {
            set { m_colorStatusBoxExceededBorder = value; }
            get { return m_colorStatusBoxExceededBorder; }
        }

        public Color Color_StatusBoxExceededFill {
            set { m_colorStatusBoxExceededFill = value; }
            get { return m_colorStatusBoxExceededFill; }
        }

        /// <summary>
        /// The Warning state has a Border and Fill pair. It is the last of the three state pairs in
        /// the status-box group.
        /// </summary>
        public Color Color_StatusBoxWarningBorder {
            set { m_colorStatusBoxWarningBorder = value; }
            get { return m_colorStatusBoxWarningBorder; }
        }

        public Color Color_StatusBoxWarningFill {
            set { m_colorStatusBoxWarningFill = value; }
            get { return m_colorStatusBoxWarningFill; }
        }

        /// <summary>
        /// Message colours use Background where other groups say Fill. The trio is Text, Background
        /// and Border, each stored on its own.
        /// </summary>
        public Color Color_Message_Text {
            set { m_colorMessage_Text = value; }
            get { return m_colorMessage_Text; }
        }

        public Color Color_Message_Background {
            set { m_colorMessage_Background = value; }
            get { return m_colorMessage_Background; }
        }

        public Color Color_Message_Border {
            set { m_colorMessage_Border = value; }
            get { return m_colorMessage_Border; }
        }

        /// <summary>
        /// Recipe colours follow the same Text, Background and Border trio as Message. They are
        /// stored in separate fields, so changing one group does not change the other.
        /// </summary>
        public Color Color_Recipe_Text {
            set { m_colorRecipe_Text = value; }
            get { return m_colorRecipe_Text; }
        }

        public Color Color_Recipe_Background {
            set { m_colorRecipe_Background = value; }
            get { return m_colorRecipe_Background; }
        }

        public Color Color_Recipe_Border {
            set { m_colorRecipe_Border = value; }
            get { return m_colorRecipe_Border; }
        }

        /// <summary>
        /// The Form group covers the form background, panel border and fill, general lines, a split
        /// line, and a four-colour sum box. Each is a separate field.
        /// </summary>
        public Color Color_Form_Background {
            set { m_colorForm_Background = value; }
            get { return m_colorForm_Background; }
        }

        public Color Color_Form_PanelBorder {
            set { m_colorForm_PanelBorder = value; }
            get { return m_colorForm_PanelBorder; }
        }

        public Color Color_Form_PanelFill {
            set { m_colorForm_PanelFill = value; }
            get { return m_colorForm_PanelFill; }
        }

        /// <summary>
        /// Color_Form_Lines and Color_Form_SplitLine are separate slots. Setting the general line
        /// colour does not recolour the split line.
        /// </summary>
        public Color Color_Form_Lines {
            set { m_colorForm_Lines = value; }
            get { return m_colorForm_Lines; }
        }

        public Color Color_Form_SplitLine {
            set { m_colorForm_SplitLine = value; }
            get { return m_colorForm_SplitLine; }
        }

        /// <summary>
        /// The sum box has four slots of its own: Lines, Background, Text and Arrows. None of them
        /// is taken from the Form panel colours above.
        /// </summary>
        public Color Color_Form_SumBoxLines {
            set { m_colorForm_SumBoxLines = value; }
            get { return m_colorForm_SumBoxLines; }
        }

        public Color Color_Form_SumBoxBackground {
            set { m_colorForm_SumBoxBackground = value; }
            get { return m_colorForm_SumBoxBackground; }
        }

        public Color Color_Form_SumBoxText {
            set { m_colorForm_SumBoxText = value; }
            get { return m_colorForm_SumBoxText; }
        }

        public Color Color_Form_SumBoxArrows {
            set { m_colorForm_SumBoxArrows = value; }
            get { return m_colorForm_SumBoxArrows; }
        }

        /// <summary>
        /// The notification form repeats Background, PanelBorder, PanelFill and Lines and adds a
        /// Text slot. These values are kept apart from the Form_ slots that share the same
        /// suffixes.
        /// </summary>
        public Color Color_FormNotification_Background {
            set { m_colorFormNotification_Background = value; }
            get { return m_colorFormNotification_Background; }
        }

        public Color Color_FormNotification_PanelBorder {
            set { m_colorFormNotification_PanelBorder = value; }
            get { return m_colorFormNotification_PanelBorder; }
        }

        public Color Color_FormNotification_PanelFill {
            set { m_colorFormNotification_PanelFill = value; }
            get { return m_colorFormNotification_PanelFill; }
        }

        public Color Color_FormNotification_Lines {
            set { m_colorFormNotification_Lines = value; }
            get { return m_colorFormNotification_Lines; }
        }

        public Color Color_FormNotification_Text {
            set { m_colorFormNotification_Text = value; }
            get { return m_colorFormNotification_Text; }
        }

        /// <summary>
        /// The production form group holds header, item-area, text and line colours, then a
        /// Selected colour and the NotFired, Fired and Bumped state colours.
        /// </summary>
        public Color Color_FormProd_Background {
            set { m_colorFormProd_Background = value; }
            get { return m_colorFormProd_Background; }
        }

        public Color Color_FormProd_Header {
            set { m_colorFormProd_Header = value; }
            get { return m_colorFormProd_Header; }
        }

        public Color Color_FormProd_HeaderText {
            set { m_colorFormProd_HeaderText = value; }
            get { return m_colorFormProd_HeaderText; }
        }

        public Color Color_FormProd_ItemAreaBackground {
            set { m_colorFormProd_ItemAreaBackground = value; }
            get { return m_colorFormProd_ItemAreaBackground; }
        }

        public Color Color_FormProd_MiscText {
            set { m_colorFormProd_MiscText = value; }
            get { return m_colorFormProd_MiscText; }
        }

        /// <summary>
        /// Lines and SepLines are two distinct production-form line colours. Each one is set and
        /// read on its own.
        /// </summary>
        public Color Color_FormProd_Lines {
            set { m_colorFormProd_Lines = value; }
            get { return m_colorFormProd_Lines; }
        }

        public Color Color_FormProd_SepLines {
            set { m_colorFormProd_SepLines = value; }
            get { return m_colorFormProd_SepLines; }
        }

        public Color Color_FormProd_Selected {
            set { m_colorFormProd_Selected = value; }
            get { return m_colorFormProd_Selected; }
        }

        /// <summary>
        /// NotFired, Fired and Bumped make up the production form's item-state set. The Expo group
        /// has the same three names but its own fields, so a change here does not reach the Expo
        /// screen colours.
        /// </summary>
        public Color Color_FormProd_NotFired {
            set { m_colorFormProd_NotFired = value; }
            get { return m_colorFormProd_NotFired; }
        }

        public Color Color_FormProd_Fired {
            set { m_colorFormProd_Fired = value; }
            get { return m_colorFormProd_Fired; }
        }

        public Color Color_FormProd_Bumped {
            set { m_colorFormProd_Bumped = value; }
            get { return m_colorFormProd_Bumped; }
        }

        /// <summary>
        /// The Prep group has two order-state colours, Waiting and Fired. It has no Bumped slot.
        /// </summary>
        public Color Color_Prep_OrderWaiting {
            set { m_colorPrep_OrderWaiting = value; }
            get { return m_colorPrep_OrderWaiting; }
        }

        public Color Color_Prep_OrderFired {
            set { m_colorPrep_OrderFired = value; }
            get { return m_colorPrep_OrderFired; }
        }

        /// <summary>
        /// The Expo item-state colours mirror the three production-form names and are stored on
        /// their own.
        /// </summary>
        public Color Color_Expo_NotFired {
            set { m_colorExpo_NotFired = value; }
            get { return m_colorExpo_NotFired; }
        }

        public Color Color_Expo_Fired {
            set { m_colorExpo_Fired = value; }
            get { return m_colorExpo_Fired; }
        }

        public Color Color_Expo_Bumped {
            set { m_colorExpo_Bumped = value; }
            get { return m_colorExpo_Bumped; }
        }

        /// <summary>
        /// The Expo order-level states are NotReady, Fired and Ready. They are separate from the
        /// Expo item-level NotFired, Fired and Bumped slots above, so Color_Expo_Fired and
        /// Color_Expo_OrderFired can differ.
        /// </summary>
        public Color Color_Expo_OrderNotReady {
            set { m_colorExpo_OrderNotReady = value; }
            get { return m_colorExpo_OrderNotReady; }
        }

        public Color Color_Expo_OrderFired {
            set { m_colorExpo_OrderFired = value; }
            get { return m_colorExpo_OrderFired; }
        }

        public Color Color_Expo_OrderReady {
            set { m_colorExpo_OrderReady = value; }
            get { return m_colorExpo_OrderReady; }
        }

        /// <summary>
        /// A single colour slot. It has no text or border partner.
        /// </summary>
        public Color Color_QTItemAlreadyPrepped {
            set { m_colorQTItemAlreadyPrepped = value; }
            get { return m_colorQTItemAlreadyPrepped; }
        }

        /// <summary>
        /// Color_CourseLine is a separate slot from the numbered course colours that follow.
        /// Setting it does not change any of Course1Line to Course10Line.
        /// </summary>
        public Color Color_CourseLine {
            set { m_colorCourseLine = value; }
            get { return m_colorCourseLine; }
        }

        /// <summary>
        /// One line colour per course number, 1 to 10.
        /// </summary>
        public Color Color_Course1Line {
            // Each numbered course colour is its own field with no indexer. A caller that has a
            // course number must pick the property itself, for example 4 goes to
            // Color_Course4Line. No numbered slot falls back to Color_CourseLine in this code.
            set { m_colorCourse1Line = value; }
            get { return m_colorCourse1Line; }
        }

        public Color Color_Course2Line {
            set { m_colorCourse2Line = value; }
            get { return m_colorCourse2Line; }
        }

        public Color Color_Course3Line {
            set { m_colorCourse3Line = value; }
            get { return m_colorCourse3Line; }
        }

        public Color Color_Course4Line {
            set { m_colorCourse4Line = value; }
            get { return m_colorCourse4Line; }
        }

        public Color Color_Course5Line {
            set { m_colorCourse5Line = value; }
            get { return m_colorCourse5Line; }
        }

        public Color Color_Course6Line {
            set { m_colorCourse6Line = value; }
            get { return m_colorCourse6Line; }
        }

        public Color Color_Course7Line {
            set { m_colorCourse7Line = value; }
            get { return m_colorCourse7Line; }
        }

        public Color Color_Course8Line {
            set { m_colorCourse8Line = value; }
            get { return m_colorCourse8Line; }
        }

        public Color Color_Course9Line {
            set { m_colorCourse9Line = value; }
            get { return m_colorCourse9Line; }
        }

        /// <summary>
        /// Course 10 is the highest numbered course slot here. There is no property for course 11
        /// or above.
        /// </summary>
        public Color Color_Course10Line {
            set { m_colorCourse10Line = value; }
            get { return m_colorCourse10Line; }
        }

        /// <summary>
        /// The OCS form has two background colours and a text colour. Background1 and Background2
        /// are set and read on their own, so making them equal gives a single flat value for both.
        /// </summary>
        public Color Color_FormOCS_Background1 {
            set { m_colorFormOCS_Background1 = value; }
            get { return m_colorFormOCS_Background1; }
        }

        public Color Color_FormOCS_Background2 {
            set { m_colorFormOCS_Background2 = value; }
            get { return m_colorFormOCS_Background2; }
        }

        public Color Color_FormOCS_Text {
            set { m_colorFormOCS_Text = value; }
            get { return m_colorFormOCS_Text; }
        }

        /// <summary>
        /// The Dash group has the same Background1, Background2 and Text shape as the OCS form,
        /// with its own fields.
        /// </summary>
        public Color Color_Dash_Background1 {
            set { m_colorDash_Background1 = value; }
            get { return m_colorDash_Background1; }
        }

        public Color Color_Dash_Background2 {
            set { m_colorDash_Background2 = value; }
            get { return m_colorDash_Background2; }
        }

        public Color Color_Dash_Text {
            set { m_colorDash_Text = value; }
            get { return m_colorDash_Text; }
        }

        /// <summary>
        /// The backing field here has an underscore after m_color, unlike its neighbours. Searches
        /// for the field must use that exact spelling.
        /// </summary>
        public Color Color_StationClosed_Text {
            set { m_color_StationClosed_Text = value; }
            get { return m_color_StationClosed_Text; }
        }

        /// <summary>
        /// The touch panel has two gradient colours and a border. Gradient1 and Gradient2 are
        /// independent, so changing one end does not move the other.
        /// </summary>
        public Color Color_TouchPanel_Gradient1 {
            set { m_colorTouchPanel_Gradient1 = value; }
            get { return m_colorTouchPanel_Gradient1; }
        }

        public Color Color_TouchPanel_Gradient2 {
            set { m_colorTouchPanel_Gradient2 = value; }
            get { return m_colorTouchPanel_Gradient2; }
        }

        public Color Color_TouchPanel_Border {
            set { m_colorTouchPanel_Border = value; }
            get { return m_colorTouchPanel_Border; }
        }

        /// <summary>
        /// Touch buttons 1 to 10 each repeat a four-slot layout: Gradient1, Gradient2, Border and
        /// Text. That makes forty separate properties with no indexer, so restyling every button
        /// means assigning all forty.
        /// </summary>
        public Color Color_TouchButton1_Gradient1 {
            set { m_colorTouchButton1_Gradient1 = value; }
            get { return m_colorTouchButton1_Gradient1; }
        }

        public Color Color_TouchButton1_Gradient2 {
            set { m_colorTouchButton1_Gradient2 = value; }
            get { return m_colorTouchButton1_Gradient2; }
        }

        public Color Color_TouchButton1_Border {
            set { m_colorTouchButton1_Border = value; }
            get { return m_colorTouchButton1_Border; }
        }

        public Color Color_TouchButton1_Text {
            set { m_colorTouchButton1_Text = value; }
            get { return m_colorTouchButton1_Text; }
        }

        /// <summary>
        /// Button 2 has its own four fields. Copying button 1's look onto it means assigning each
        /// of the four properties.
        /// </summary>
        public Color Color_TouchButton2_Gradient1 {
            set { m_colorTouchButton2_Gradient1 = value; }
            get { return m_colorTouchButton2_Gradient1; }
        }

        public Color Color_TouchButton2_Gradient2 {
            set { m_colorTouchButton2_Gradient2 = value; }
            get { return m_colorTouchButton2_Gradient2; }
        }

        public Color Color_TouchButton2_Border {
            set { m_colorTouchButton2_Border = value; }
            get { return m_colorTouchButton2_Border; }
        }

        public Color Color_TouchButton2_Text {
            set { m_colorTouchButton2_Text = value; }
            get { return m_colorTouchButton2_Text; }
        }

        public Color Color_TouchButton3_Gradient1 {
            set { m_colorTouchButton3_Gradient1 = value; }
            get { return m_colorTouchButton3_Gradient1; }
        }

        public Color Color_TouchButton3_Gradient2 {
            set { m_colorTouchButton3_Gradient2 = value; }
            get { return m_colorTouchButton3_Gradient2; }
        }

        public Color Color_TouchButton3_Border {
            set { m_colorTouchButton3_Border = value; }
            get { return m_colorTouchButton3_Border; }
        }

        public Color Color_TouchButton3_Text {
            set { m_colorTouchButton3_Text = value; }
            get { return m_colorTouchButton3_Text; }
        }

        public Color Color_TouchButton4_Gradient1 {
            set { m_colorTouchButton4_Gradient1 = value; }
            get { return m_colorTouchButton4_Gradient1; }
        }

        public Color Color_TouchButton4_Gradient2 {
            set { m_colorTouchButton4_Gradient2 = value; }
            get { return m_colorTouchButton4_Gradient2; }
        }

        public Color Color_TouchButton4_Border {
            set { m_colorTouchButton4_Border = value; }
            get { return m_colorTouchButton4_Border; }
        }

        public Color Color_TouchButton4_Text {
            set { m_colorTouchButton4_Text = value; }
            get { return m_colorTouchButton4_Text; }
        }

        /// <summary>
        /// Button 5 is stored apart from the other buttons, like every touch-button slot.
        /// </summary>
        public Color Color_TouchButton5_Gradient1 {
            set { m_colorTouchButton5_Gradient1 = value; }
            get { return m_colorTouchButton5_Gradient1; }
        }

        public Color Color_TouchButton5_Gradient2 {
            set { m_colorTouchButton5_Gradient2 = value; }
            get { return m_colorTouchButton5_Gradient2; }
        }

        public Color Color_TouchButton5_Border {
            set { m_colorTouchButton5_Border = value; }
            get { return m_colorTouchButton5_Border; }
        }

        public Color Color_TouchButton5_Text {
            set { m_colorTouchButton5_Text = value; }
            get { return m_colorTouchButton5_Text; }
        }

        /// <summary>
        /// Button 6 follows the same four-slot pattern. None of its values is derived from the
        /// touch panel gradient above.
        /// </summary>
        public Color Color_TouchButton6_Gradient1 {
            set { m_colorTouchButton6_Gradient1 = value; }
            get { return m_colorTouchButton6_Gradient1; }
        }

        public Color Color_TouchButton6_Gradient2 {
            set { m_colorTouchButton6_Gradient2 = value; }
            get { return m_colorTouchButton6_Gradient2; }
        }

        public Color Color_TouchButton6_Border {
            set { m_colorTouchButton6_Border = value; }
            get { return m_colorTouchButton6_Border; }
        }

        public Color Color_TouchButton6_Text {
            set { m_colorTouchButton6_Text = value; }
            get { return m_colorTouchButton6_Text; }
        }

        public Color Color_TouchButton7_Gradient1 {
            set { m_colorTouchButton7_Gradient1 = value; }
            get { return m_colorTouchButton7_Gradient1; }
        }

        public Color Color_TouchButton7_Gradient2 {
            set { m_colorTouchButton7_Gradient2 = value; }
            get { return m_colorTouchButton7_Gradient2; }
        }

        public Color Color_TouchButton7_Border {
            set { m_colorTouchButton7_Border = value; }
            get { return m_colorTouchButton7_Border; }
        }

        public Color Color_TouchButton7_Text {
            set { m_colorTouchButton7_Text = value; }
            get { return m_colorTouchButton7_Text; }
        }

        public Color Color_TouchButton8_Gradient1 {
            set { m_colorTouchButton8_Gradient1 = value; }
            get { return m_colorTouchButton8_Gradient1; }
        }

        public Color Color_TouchButton8_Gradient2 {
            set { m_colorTouchButton8_Gradient2 = value; }
            get { return m_colorTouchButton8_Gradient2; }
        }

        public Color Color_TouchButton8_Border {
            set { m_colorTouchButton8_Border = value; }
            get { return m_colorTouchButton8_Border; }
        }

        public Color Color_TouchButton8_Text {
            set { m_colorTouchButton8_Text = value; }
            get { return m_colorTouchButton8_Text; }
        }

        public Color Color_TouchButton9_Gradient1 {
            set { m_colorTouchButton9_Gradient1 = value; }
            get { return m_colorTouchButton9_Gradient1; }
        }

        public Color Color_TouchButton9_Gradient2 {
            set { m_colorTouchButton9_Gradient2 = value; }
            get { return m_colorTouchButton9_Gradient2; }
        }

        public Color Color_TouchButton9_Border {
            set { m_colorTouchButton9_Border = value; }
            get { return m_colorTouchButton9_Border; }
        }

        public Color Color_TouchButton9_Text {
            set { m_colorTouchButton9_Text = value; }
            get { return m_colorTouchButton9_Text; }
        }

        /// <summary>
        /// Button 10 is the last touch-button set. There is no slot for an eleventh button.
        /// </summary>
        public Color Color_TouchButton10_Gradient1 {
            set { m_colorTouchButton10_Gradient1 = value; }
            get { return m_colorTouchButton10_Gradient1; }
        }

        public Color Color_TouchButton10_Gradient2 {
            set { m_colorTouchButton10_Gradient2 = value; }
            get { return m_colorTouchButton10_Gradient2; }
        }

        public Color Color_TouchButton10_Border {
            set { m_colorTouchButton10_Border = value; }
            get { return m_colorTouchButton10_Border; }
        }

        public Color Color_TouchButton10_Text {
            set { m_colorTouchButton10_Text = value; }
            get { return m_colorTouchButton10_Text; }
        }

        /// <summary>
        /// The staffing-level colours are another Text, Border and Fill triple, kept apart from the
        /// status-box triple.
        /// </summary>
        public Color Color_StaffingLevel_Text {
            set { m_colorStaffingLevel_Text = value; }
            get { return m_colorStaffingLevel_Text; }
        }

        public Color Color_StaffingLevel_Border {
            set { m_colorStaffingLevel_Border = value; }
            get { return m_colorStaffingLevel_Border; }
        }

        public Color Color_StaffingLevel_Fill {
            set { m_colorStaffingLevel_Fill = value; }
            get { return m_colorStaffingLevel_Fill; }
        }

        /// <summary>
        /// The caption strings start here. Like the colours, each one is stored as given and
        /// returned as stored, so null or empty text reaches any code that draws or measures it.
        /// </summary>
        public string Caption_AvgOrderTime {
            set { m_Caption_AvgOrderTime = value; }
            get { return m_Caption_AvgOrderTime; }
        }

        /// <summary>
        /// Park, forward and print each have their own select-order prompt. Setting one prompt
        /// leaves the other two unchanged.
        /// </summary>
        public string Caption_SelectOrderToPark {
            set { m_Caption_SelectOrderToPark = value; }
            get { return m_Caption_SelectOrderToPark; }
        }

        public string Caption_SelectOrderToForward {
            set { m_Caption_SelectOrderToForward = value; }
            get { return m_Caption_SelectOrderToForward; }
        }

        public string Caption_SelectOrderToPrint {
            set { m_Caption_SelectOrderToPrint = value; }
            get { return m_Caption_SelectOrderToPrint; }
        }

        /// <summary>
        /// The Preview and Recall captions are separate from the Color_StatusBoxPreview and
        /// Color_StatusBoxRecall slots. Changing the text does not change those colours.
        /// </summary>
        public string Caption_Preview {
            set { m_Caption_Preview = value; }
            get { return m_Caption_Preview; }
        }

        public string Caption_Recall {
            set { m_Caption_Recall = value; }
            get { return m_Caption_Recall; }
        }

        public string Caption_Cancelled {
            set { m_Caption_Cancelled = value; }
            get { return m_Caption_Cancelled; }
        }

        public string Caption_Parked {
            set { m_Caption_Parked = value; }
            get { return m_Caption_Parked; }
        }

        /// <summary>
        /// The Order, Next and Continued captions are three separate strings, each returned exactly
        /// as last set.
        /// </summary>
        public string Caption_Order {
            set { m_Caption_Order = value; }
            get { return m_Caption_Order; }
        }

        public string Caption_Next {
            set { m_Caption_Next = value; }
            get { return m_Caption_Next; }
        }

        public string Caption_Continued {
            set { m_Caption_Continued = value; }
            get { return m_Caption_Continued; }
        }

        public string Caption_CompletedLine {
            set { m_Caption_CompletedLine = value; }
            get { return m_Caption_CompletedLine; }
        }

        /// <summary>
        /// This caption shares the BreakIn name with the break-in colour triple, but it is a
        /// separate string field.
        /// </summary>
        public string Caption_BreakIn {
            set { m_Caption_BreakIn = value; }
            get { return m_Caption_BreakIn; }
        }

        /// <summary>
        /// The setter stores the value even while the override below is active. That stored value
        /// comes back as soon as the flag turns false.
        /// </summary>
        public string Caption_DollarSymbol {
            set { m_Caption_DollarSymbol = value; }
            // The flag is checked on every read, not once. Example: stored value "$" with the flag
            // true reads as "£". Assigning "€" while the flag is still true still reads "£". Once
            // the flag turns false, the getter returns "€".
            get {
                if (Custom.Custom_Glasgow_OCS_on_terminal)
                    return "£";
                else
                    return m_Caption_DollarSymbol;
            }
        }

        /// <summary>
        /// Unlike the dollar symbol, the number symbol has no override. It reads back exactly as
        /// stored whatever Custom.Custom_Glasgow_OCS_on_terminal holds.
        /// </summary>
        public string Caption_NumberSymbol {
            set { m_Caption_NumberSymbol = value; }
            get { return m_Caption_NumberSymbol; }
        }

        public string Caption_With {
            set { m_Caption_With = value; }
            get { return m_Caption_With; }
        }

        public string Caption_Paid {
            set { m_Caption_Paid = value; }
            get { return m_Caption_Paid; }
        }

        /// <summary>
        /// A plain stored string with no formatting or placeholder handling here. Any text a caller
        /// adds around it has to be joined by the caller.
        /// </summary>
        public string Caption_LoadingNewVersion {
            set { m_Caption_LoadingNewVersion = value; }
            get { return m_Caption_LoadingNewVersion; }
        }

        public string Caption_KeyboardAndMouse {
            set { m_Caption_KeyboardAndMouse = value; }
            get { return m_Caption_KeyboardAndMouse; }
        }

        public string Caption_DeliveryTime {
            set { m_Caption_DeliveryTime = value; }
            get { return m_Caption_DeliveryTime; }
        }

        /// <summary>
        /// The four OCS form captions, Tax, Your, Total and Discount, are separate strings. Any
        /// wording built from them, such as "Your" followed by "Total", has to be put together by
        /// the caller.
        /// </summary>
        public string Caption_FormOCS_Tax {
            set { m_Caption_FormOCS_Tax = value; }
            get { return m_Caption_FormOCS_Tax; }
        }

        public string Caption_FormOCS_Your {
            set { m_Caption_FormOCS_Your = value; }
            get { return m_Caption_FormOCS_Your; }
        }

        public string Caption_FormOCS_Total {
            set { m_Caption_FormOCS_Total = value; }
            get { return m_Caption_FormOCS_Total; }
        }

        public string Caption_FormOCS_Discount {
            set { m_Caption_FormOCS_Discount = value; }
            get { return m_Caption_FormOCS_Discount; }
        }

        /// <summary>
        /// The production form's column captions are five strings: LineNumber, OrderNumber, Item,
        /// Modifier and Time. Each is set and read independently.
        /// </summary>
        public string Caption_FormProd_Column_LineNumber {
            set { m_Caption_FormProd_Column_LineNumber = value; }
            get { return m_Caption_FormProd_Column_LineNumber; }
        }

        public string Caption_FormProd_Column_OrderNumber {
            set { m_Caption_FormProd_Column_OrderNumber = value; }
            get { return m_Caption_FormProd_Column_OrderNumber; }
        }

        public string Caption_FormProd_Column_Item {
            set { m_Caption_FormProd_Column_Item = value; }
            get { return m_Caption_FormProd_Column_Item; }
        }

        public string Caption_FormProd_Column_Modifier {
            set { m_Caption_FormProd_Column_Modifier = value; }
            get { return m_Caption_FormProd_Column_Modifier; }
        }

        public string Caption_FormProd_Column_Time {
            set { m_Caption_FormProd_Column_Time = value; }
            get { return m_Caption_FormProd_Column_Time; }
        }

        /// <summary>
        /// The Void caption is stored apart from the column captions, and apart from the
        /// Color_VoidedFill colour.
        /// </summary>
        public string Caption_FormProd_Void {
            set { m_Caption_FormProd_Void = value; }
            get { return m_Caption_FormProd_Void; }
        }

        /// <summary>
        /// The chit captions cover started, bumped and elapsed times, completed and fired states at
        /// order and item level, and a total. Order-level and item-level versions are separate
        /// strings, so Caption_Chit_FiredOrder and Caption_Chit_FiredItem can hold different text.
        /// </summary>
        public string Caption_Chit_Started {
            set { m_Caption_Chit_Started = value; }
            get { return m_Caption_Chit_Started; }
        }

        public string Caption_Chit_Bumped {
            set { m_Caption_Chit_Bumped = value; }
            get { return m_Caption_Chit_Bumped; }
        }

        public string Caption_Chit_Elapsed {
            set { m_Caption_Chit_Elapsed = value; }
            get { return m_Caption_Chit_Elapsed; }
        }

        /// <summary>
        /// Completed order and completed item captions are distinct fields. Changing one does not
        /// change the other.
        /// </summary>
        public string Caption_Chit_CompletedOrder {
            set { m_Caption_Chit_CompletedOrder = value; }
            get { return m_Caption_Chit_CompletedOrder; }
        }

        public string Caption_Chit_CompletedItem {
            set { m_Caption_Chit_CompletedItem = value; }
            get { return m_Caption_Chit_CompletedItem; }
        }

        public string Caption_Chit_FiredOrder {
            set { m_Caption_Chit_FiredOrder = value; }
            get { return m_Caption_Chit_FiredOrder; }
        }

        public string Caption_Chit_FiredItem {
            set { m_Caption_Chit_FiredItem = value; }
            get { return m_Caption_Chit_FiredItem; }
        }

        public string Caption_Chit_Total {
            set { m_Caption_Chit_Total = value; }
            get { return m_Caption_Chit_Total; }
        }

        /// <summary>
        /// The statistics captions start here. OverUnder, Revenue, Mode, Transaction, NoData and
        /// Avg are each stored as given.
        /// </summary>
        public string Caption_Stats_OverUnder {
            set { m_Caption_Stats_OverUnder = value; }
            get { return m_Caption_Stats_OverUnder; }
        }

        public string Caption_Stats_Revenue {
            set { m_Caption_Stats_Revenue = value; }
            get { return m_Caption_Stats_Revenue; }
        }

        public string Caption_Stats_Mode {
            set { m_Caption_Stats_Mode = value; }
            get { return m_Caption_Stats_Mode; }
        }

        public string Caption_Stats_Transaction {
            set { m_Caption_Stats_Transaction = value; }
            get { return m_Caption_Stats_Transaction; }
        }

        /// <summary>
        /// The NoData caption is a plain stored string. If it is set to empty or null, that is what
        /// the getter returns.
        /// </summary>
        public string Caption_Stats_NoData {
            set { m_Caption_Stats_NoData = value; }
            get { return m_Caption_Stats_NoData; }
        }

        /// <summary>
        /// Avg is the last caption property, and it follows the same plain store-and-return rule as
        /// the others.
        /// </summary>
        public string Caption_Stats_Avg {
            set { m_Caption_Stats_Avg = value; }
            get { return m_Caption_Stats_Avg; }
        }
    }
}
