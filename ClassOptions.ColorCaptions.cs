/*
 * Holds caption strings on ClassOptions, one public read-write string property per caption, each
 * reading and writing its own m_-prefixed field directly. No getter or setter does anything beyond
 * that field access: there is no validation, trimming, defaulting or change notification. Whatever
 * a caller stores, including null or an empty string, is what the next reader gets back. The
 * properties are independent of one another and need no call order; their only state is their own
 * fields, and no member reads or writes another property's field.
 */
namespace TORNEREL
{
    public partial class ClassOptions
    {
        /// <summary>
        /// First of four captions sharing the BB prefix: ShowBB, BBType, BBOverlay and BBInvert.
        /// Like every accessor here, the setter assigns the incoming reference straight to the
        /// field without a null check. If null is stored, null is what the getter returns, so code
        /// that reads a caption must allow for that if null can reach the setter. Because .NET
        /// strings are immutable, handing out the stored reference does not let a caller alter the
        /// caption in place.
        /// </summary>
        public string Caption_ShowBB
        {
            get { return m_Caption_ShowBB; }
            set { m_Caption_ShowBB = value; }
        }
        public string Caption_BBType
        {
            get { return m_Caption_BBType; }
            set { m_Caption_BBType = value; }
        }
        public string Caption_BBOverlay
        {
            get { return m_Caption_BBOverlay; }
            set { m_Caption_BBOverlay = value; }
        }
        public string Caption_BBInvert
        {
            get { return m_Caption_BBInvert; }
            set { m_Caption_BBInvert = value; }
        }
        /// <summary>
        /// ColorByText and ChooseColor are two separate fields with no link between them. Setting
        /// one leaves the other untouched, and neither setter copies, formats or checks the text it
        /// receives. An empty string and null are kept as distinct values, since nothing here turns
        /// one into the other.
        /// </summary>
        public string Caption_ColorByText
        {
            get { return m_Caption_ColorByText; }
            set { m_Caption_ColorByText = value; }
        }
        public string Caption_ChooseColor
        {
            get { return m_Caption_ChooseColor; }
            set { m_Caption_ChooseColor = value; }
        }
        /// <summary>
        /// Three parallel captions for the Server, Revenue and Mode variants of a match-text-colour
        /// setting. Each wraps its own field, so changing the Server caption has no effect on the
        /// Revenue or Mode caption. A caller that wants all three to carry the same wording must
        /// assign each property itself.
        /// </summary>
        public string Caption_MatchServerTextColor
        {
            get { return m_Caption_MatchServerTextColor; }
            set { m_Caption_MatchServerTextColor = value; }
        }
        public string Caption_MatchRevenueTextColor
        {
            get { return m_Caption_MatchRevenueTextColor; }
            set { m_Caption_MatchRevenueTextColor = value; }
        }
        public string Caption_MatchModeTextColor
        {
            get { return m_Caption_MatchModeTextColor; }
            set { m_Caption_MatchModeTextColor = value; }
        }
        /// <summary>
        /// Five single captions for monitor name, time of day, average order time, orders waiting
        /// and bump numbers. None of them takes part in a Text/Border/Fill group; each is one plain
        /// field. Reading a property returns the field's current reference with no computation, so
        /// a read is as cheap as a field access and can be repeated freely.
        /// </summary>
        public string Caption_Color_MonitorName
        {
            get { return m_Caption_Color_MonitorName; }
            set { m_Caption_Color_MonitorName = value; }
        }
        public string Caption_Color_TimeOfDay
        {
            get { return m_Caption_Color_TimeOfDay; }
            set { m_Caption_Color_TimeOfDay = value; }
        }
        public string Caption_Color_AvgOrderTime
        {
            get { return m_Caption_Color_AvgOrderTime; }
            set { m_Caption_Color_AvgOrderTime = value; }
        }
        public string Caption_Color_OrdersWaiting
        {
            get { return m_Caption_Color_OrdersWaiting; }
            set { m_Caption_Color_OrdersWaiting = value; }
        }
        public string Caption_Color_BumpNumbers
        {
            get { return m_Caption_Color_BumpNumbers; }
            set { m_Caption_Color_BumpNumbers = value; }
        }
        /// <summary>
        /// From here, five Text/Border/Fill groups follow in the same order: Server name, Revenue
        /// name, Mode name, Customer name and Remark, fifteen properties in all. Members of a group
        /// share nothing but a naming pattern. Setting the Text caption does not fill in the Border
        /// or Fill caption, and no member falls back to a sibling when its own field is null or
        /// empty. Renaming a member means changing both the property and its m_ field by hand,
        /// because the pairing rests only on the getter and setter bodies.
        /// </summary>
        public string Caption_Color_ServerNameText
        {
            get { return m_Caption_Color_ServerNameText; }
            set { m_Caption_Color_ServerNameText = value; }
        }
        public string Caption_Color_ServerNameBorder
        {
            get { return m_Caption_Color_ServerNameBorder; }
            set { m_Caption_Color_ServerNameBorder = value; }
        }
        public string Caption_Color_ServerNameFill
        {
            get { return m_Caption_Color_ServerNameFill; }
            set { m_Caption_Color_ServerNameFill = value; }
        }
        /// <summary>
        /// Revenue name group, laid out exactly like the Server name group above. It is three
        /// independent fields with plain get and set and no fallback to the Server captions.
        /// </summary>
        public string Caption_Color_RevenueNameText
        {
            get { return m_Caption_Color_RevenueNameText; }
            set { m_Caption_Color_RevenueNameText = value; }
        }
        public string Caption_Color_RevenueNameBorder
        {
            get { return m_Caption_Color_RevenueNameBorder; }
            set { m_Caption_Color_RevenueNameBorder = value; }
        }
        public string Caption_Color_RevenueNameFill
        {
            get { return m_Caption_Color_RevenueNameFill; }
            set { m_Caption_Color_RevenueNameFill = value; }
        }
        public string Caption_Color_ModeNameText
        {
            get { return m_Caption_Color_ModeNameText; }
            set { m_Caption_Color_ModeNameText = value; }
        }
        public string Caption_Color_ModeNameBorder
        {
            get { return m_Caption_Color_ModeNameBorder; }
            set { m_Caption_Color_ModeNameBorder = value; }
        }
        public string Caption_Color_ModeNameFill
        {
            get { return m_Caption_Color_ModeNameFill; }
            set { m_Caption_Color_ModeNameFill = value; }
        }
        /// <summary>
        /// Customer name and Remark groups close the run of five Text/Border/Fill groups. Each of
        /// their six properties stores and returns its value unchanged.
        /// </summary>
        public string Caption_Color_CustomerNameText
        {
            get { return m_Caption_Color_CustomerNameText; }
            set { m_Caption_Color_CustomerNameText = value; }
        }
        public string Caption_Color_CustomerNameBorder
        {
            get { return m_Caption_Color_CustomerNameBorder; }
            set { m_Caption_Color_CustomerNameBorder = value; }
        }
        public string Caption_Color_CustomerNameFill
        {
            get { return m_Caption_Color_CustomerNameFill; }
            set { m_Caption_Color_CustomerNameFill = value; }
        }
        public string Caption_Color_RemarkText
        {
            get { return m_Caption_Color_RemarkText; }
            set { m_Caption_Color_RemarkText = value; }
        }
        public string Caption_Color_RemarkBorder
        {
            get { return m_Caption_Color_RemarkBorder; }
            set { m_Caption_Color_RemarkBorder = value; }
        }
        public string Caption_Color_RemarkFill
        {
            get { return m_Caption_Color_RemarkFill; }
            set { m_Caption_Color_RemarkFill = value; }
        }
        /// <summary>
        /// The order-highlight group has only Border and Fill captions. There is no OrderHighlight
        /// Text property, so code that loops over groups expecting three members each must treat
        /// this one as a pair.
        /// </summary>
        public string Caption_Color_OrderHighlightBorder
        {
            get { return m_Caption_Color_OrderHighlightBorder; }
            set { m_Caption_Color_OrderHighlightBorder = value; }
        }
        public string Caption_Color_OrderHighlightFill
        {
            get { return m_Caption_Color_OrderHighlightFill; }
            set { m_Caption_Color_OrderHighlightFill = value; }
        }
        /// <summary>
        /// Voided is a full Text/Border/Fill group again. Its three fields are separate from those
        /// of every other group, even where the wording of two captions is the same.
        /// </summary>
        public string Caption_Color_VoidedText
        {
            get { return m_Caption_Color_VoidedText; }
            set { m_Caption_Color_VoidedText = value; }
        }
        public string Caption_Color_VoidedBorder
        {
            get { return m_Caption_Color_VoidedBorder; }
            set { m_Caption_Color_VoidedBorder = value; }
        }
        public string Caption_Color_VoidedFill
        {
            get { return m_Caption_Color_VoidedFill; }
            set { m_Caption_Color_VoidedFill = value; }
        }
        /// <summary>
        /// PrintFirst, like OrderHighlight, has only Border and Fill; no PrintFirst Text property
        /// exists in this class. The two setters store their values with no check that they differ
        /// from each other or from any other caption.
        /// </summary>
        public string Caption_Color_PrintFirstBorder
        {
            get { return m_Caption_Color_PrintFirstBorder; }
            set { m_Caption_Color_PrintFirstBorder = value; }
        }
        public string Caption_Color_PrintFirstFill
        {
            get { return m_Caption_Color_PrintFirstFill; }
            set { m_Caption_Color_PrintFirstFill = value; }
        }
        /// <summary>
        /// The Park and BreakIn groups that follow each have all three of Text, Border and Fill,
        /// six properties in total. Each one is a direct field accessor with no side effects.
        /// </summary>
        public string Caption_Color_ParkText
        {
            get { return m_Caption_Color_ParkText; }
            set { m_Caption_Color_ParkText = value; }
        }
        public string Caption_Color_ParkBorder
        {
            get { return m_Caption_Color_ParkBorder; }
            set { m_Caption_Color_ParkBorder = value; }
        }
        public string Caption_Color_ParkFill
        {
            get { return m_Caption_Color_ParkFill; }
            set { m_Caption_Color_ParkFill = value; }
        }
        public string Caption_Color_BreakInText
        {
            get { return m_Caption_Color_BreakInText; }
            set { m_Caption_Color_BreakInText = value; }
        }
        public string Caption_Color_BreakInBorder
        {
            get { return m_Caption_Color_BreakInBorder; }
            set { m_Caption_Color_BreakInBorder = value; }
        }
        public string Caption_Color_BreakInFill
        {
            get { return m_Caption_Color_BreakInFill; }
            set { m_Caption_Color_BreakInFill = value; }
        }
        /// <summary>
        /// PreviewImage and RecallImage each have a Text and a Fill caption but no Border, four
        /// properties in all. Nothing ties these to the StatusBoxPreview and StatusBoxRecall
        /// captions further down, which are separate fields.
        /// </summary>
        public string Caption_Color_PreviewImageText
        {
            get { return m_Caption_Color_PreviewImageText; }
            set { m_Caption_Color_PreviewImageText = value; }
        }
        public string Caption_Color_PreviewImageFill
        {
            get { return m_Caption_Color_PreviewImageFill; }
            set { m_Caption_Color_PreviewImageFill = value; }
        }
        public string Caption_Color_RecallImageText
        {
            get { return m_Caption_Color_RecallImageText; }
            set { m_Caption_Color_RecallImageText = value; }
        }
        public string Caption_Color_RecallImageFill
        {
            get { return m_Caption_Color_RecallImageFill; }
            set { m_Caption_Color_RecallImageFill = value; }
        }
        /// <summary>
        /// Two unrelated single captions, WithText and CombinedModifierLine. Each has its own field
        /// and they are not grouped with any other member.
        /// </summary>
        public string Caption_Color_WithText
        {
            get { return m_Caption_Color_WithText; }
            set { m_Caption_Color_WithText = value; }
        }
        public string Caption_Color_CombinedModifierLine
        {
            get { return m_Caption_Color_CombinedModifierLine; }
            set { m_Caption_Color_CombinedModifierLine = value; }
        }
        /// <summary>
        /// Eight captions with the POS prefix, one per named colour: White, Green, Red, Yellow,
        /// Cyan, Blue, Violet and Black. They are distinct properties, not entries in a collection.
        /// Code that wants to walk all eight has to name each property, and adding a ninth colour
        /// means adding both a property and a matching m_ field.
        /// </summary>
        public string Caption_Color_POSWhite
        {
            get { return m_Caption_Color_POSWhite; }
            set { m_Caption_Color_POSWhite = value; }
        }
        public string Caption_Color_POSGreen
        {
            get { return m_Caption_Color_POSGreen; }
            set { m_Caption_Color_POSGreen = value; }
        }
        public string Caption_Color_POSRed
        {
            get { return m_Caption_Color_POSRed; }
            set { m_Caption_Color_POSRed = value; }
        }
        public string Caption_Color_POSYellow
        {
            get { return m_Caption_Color_POSYellow; }
            set { m_Caption_Color_POSYellow = value; }
        }
        public string Caption_Color_POSCyan
        {
            get { return m_Caption_Color_POSCyan; }
            set { m_Caption_Color_POSCyan = value; }
        }
        public string Caption_Color_POSBlue
        {
            get { return m_Caption_Color_POSBlue; }
            set { m_Caption_Color_POSBlue = value; }
        }
        public string Caption_Color_POSViolet
        {
            get { return m_Caption_Color_POSViolet; }
            set { m_Caption_Color_POSViolet = value; }
        }
        public string Caption_Color_POSBlack
        {
            get { return m_Caption_Color_POSBlack; }
            set { m_Caption_Color_POSBlack = value; }
        }
        /// <summary>
        /// Custom1 through Custom5 are five numbered captions written as separate properties rather
        /// than an indexed list. There is no way to reach them by number at run time from this
        /// class. A loop from 1 to 5 would need reflection or a switch that maps each number to its
        /// property, and a sixth custom caption would need a new property and field.
        /// </summary>
        public string Caption_Color_Custom1
        {
            get { return m_Caption_Color_Custom1; }
            set { m_Caption_Color_Custom1 = value; }
        }
        public string Caption_Color_Custom2
        {
            get { return m_Caption_Color_Custom2; }
            set { m_Caption_Color_Custom2 = value; }
        }
        public string Caption_Color_Custom3
        {
            get { return m_Caption_Color_Custom3; }
            set { m_Caption_Color_Custom3 = value; }
        }
        public string Caption_Color_Custom4
        {
            get { return m_Caption_Color_Custom4; }
            set { m_Caption_Color_Custom4 = value; }
        }
        public string Caption_Color_Custom5
        {
            get { return m_Caption_Color_Custom5; }
            set { m_Caption_Color_Custom5 = value; }
        }
        /// <summary>
        /// The StatusBox group holds eleven captions. Text, Border and Fill come first, then
        /// Preview and Recall, then Border/Fill pairs for Cancelled, Exceeded and Warning. The
        /// Cancelled, Exceeded and Warning pairs have no Text caption of their own, and nothing
        /// here makes them fall back to the base StatusBoxText.
        /// </summary>
        public string Caption_Color_StatusBoxText
        {
            get { return m_Caption_Color_StatusBoxText; }
            set { m_Caption_Color_StatusBoxText = value; }
        }
        public string Caption_Color_StatusBoxBorder
        {
            get { return m_Caption_Color_StatusBoxBorder; }
            set { m_Caption_Color_StatusBoxBorder = value; }
        }
        public string Caption_Color_StatusBoxFill
        {
            get { return m_Caption_Color_StatusBoxFill; }
            set { m_Caption_Color_StatusBoxFill = value; }
        }
        public string Caption_Color_StatusBoxPreview
        {
            get { return m_Caption_Color_StatusBoxPreview; }
            set { m_Caption_Color_StatusBoxPreview = value; }
        }
        public string Caption_Color_StatusBoxRecall
        {
            get { return m_Caption_Color_StatusBoxRecall; }
            set { m_Caption_Color_StatusBoxRecall = value; }
        }
        public string Caption_Color_StatusBoxCancelledBorder
        {
            get { return m_Caption_Color_StatusBoxCancelledBorder; }
            set { m_Caption_Color_StatusBoxCancelledBorder = value; }
        }
        public string Caption_Color_StatusBoxCancelledFill
        {
            get { return m_Caption_Color_StatusBoxCancelledFill; }
            set { m_Caption_Color_StatusBoxCancelledFill = value; }
        }
        public string Caption_Color_StatusBoxExceededBorder
        {
            get { return m_Caption_Color_StatusBoxExceededBorder; }
            set { m_Caption_Color_StatusBoxExceededBorder = value; }
        }
        public string Caption_Color_StatusBoxExceededFill
        {
            get { return m_Caption_Color_StatusBoxExceededFill; }
            set { m_Caption_Color_StatusBoxExceededFill = value; }
        }
        public string Caption_Color_StatusBoxWarningBorder
        {
            get { return m_Caption_Color_StatusBoxWarningBorder; }
            set { m_Caption_Color_StatusBoxWarningBorder = value; }
        }
        public string Caption_Color_StatusBoxWarningFill
        {
            get { return m_Caption_Color_StatusBoxWarningFill; }
            set { m_Caption_Color_StatusBoxWarningFill = value; }
        }
        /// <summary>
        /// The Message and Recipe groups each have Text, Background and Border captions, using the
        /// word Background where the earlier groups use Fill. The two groups have identical shapes
        /// but separate fields, so changing a Message caption leaves the matching Recipe caption as
        /// it was.
        /// </summary>
        public string Caption_Color_Message_Text
        {
            get { return m_Caption_Color_Message_Text; }
            set { m_Caption_Color_Message_Text = value; }
        }
        public string Caption_Color_Message_Background
        {
            get { return m_Caption_Color_Message_Background; }
            set { m_Caption_Color_Message_Background = value; }
        }
        public string Caption_Color_Message_Border
        {
            get { return m_Caption_Color_Message_Border; }
            set { m_Caption_Color_Message_Border = value; }
        }
        public string Caption_Color_Recipe_Text
        {
            get { return m_Caption_Color_Recipe_Text; }
            set { m_Caption_Color_Recipe_Text = value; }
        }
        public string Caption_Color_Recipe_Background
        {
            get { return m_Caption_Color_Recipe_Background; }
            set { m_Caption_Color_Recipe_Background = value; }
        }
        public string Caption_Color_Recipe_Border
        {
            get { return m_Caption_Color_Recipe_Border; }
            set { m_Caption_Color_Recipe_Border = value; }
        }
        /// <summary>
        /// Eight captions with the Form_ prefix: Background, Lines, PanelBorder, PanelFill and
        /// SplitLine, then four SumBox captions for Lines, Background, Text and Arrows. The SumBox
        /// members are ordinary properties of this class, not members of a nested object, so each
        /// is read and written on ClassOptions directly.
        /// </summary>
        public string Caption_Color_Form_Background
        {
            get { return m_Caption_Color_Form_Background; }
            set { m_Caption_Color_Form_Background = value; }
        }
        public string Caption_Color_Form_Lines
        {
            get { return m_Caption_Color_Form_Lines; }
            set { m_Caption_Color_Form_Lines = value; }
        }
        public string Caption_Color_Form_PanelBorder
        {
            get { return m_Caption_Color_Form_PanelBorder; }
            set { m_Caption_Color_Form_PanelBorder = value; }
        }
        public string Caption_Color_Form_PanelFill
        {
            get { return m_Caption_Color_Form_PanelFill; }
            set { m_Caption_Color_Form_PanelFill = value; }
        }
        public string Caption_Color_Form_SplitLine
        {
            get { return m_Caption_Color_Form_SplitLine; }
            set { m_Caption_Color_Form_SplitLine = value; }
        }
        public string Caption_Color_Form_SumBoxLines
        {
            get { return m_Caption_Color_Form_SumBoxLines; }
            set { m_Caption_Color_Form_SumBoxLines = value; }
        }
        public string Caption_Color_Form_SumBoxBackground
        {
            get { return m_Caption_Color_Form_SumBoxBackground; }
            set { m_Caption_Color_Form_SumBoxBackground = value; }
        }
        public string Caption_Color_Form_SumBoxText
        {
            get { return m_Caption_Color_Form_SumBoxText; }
            set { m_Caption_Color_Form_SumBoxText = value; }
        }
        public string Caption_Color_Form_SumBoxArrows
        {
            get { return m_Caption_Color_Form_SumBoxArrows; }
            set { m_Caption_Color_Form_SumBoxArrows = value; }
        }
        /// <summary>
        /// FormNotification has five captions: Background, PanelBorder, PanelFill, Lines and Text.
        /// They mirror some Form_ captions in name only, with separate fields and no shared
        /// default.
        /// </summary>
        public string Caption_Color_FormNotification_Background
        {
            get { return m_Caption_Color_FormNotification_Background; }
            set { m_Caption_Color_FormNotification_Background = value; }
        }
        public string Caption_Color_FormNotification_PanelBorder
        {
            get { return m_Caption_Color_FormNotification_PanelBorder; }
            set { m_Caption_Color_FormNotification_PanelBorder = value; }
        }
        public string Caption_Color_FormNotification_PanelFill
        {
            get { return m_Caption_Color_FormNotification_PanelFill; }
            set { m_Caption_Color_FormNotification_PanelFill = value; }
        }
        public string Caption_Color_FormNotification_Lines
        {
            get { return m_Caption_Color_FormNotification_Lines; }
            set { m_Caption_Color_FormNotification_Lines = value; }
        }
        public string Caption_Color_FormNotification_Text
        {
            get { return m_Caption_Color_FormNotification_Text; }
            set { m_Caption_Color_FormNotification_Text = value; }
        }
        /// <summary>
        /// FormProd holds eleven captions: Background, Header, HeaderText, ItemAreaBackground,
        /// MiscText, Lines and SepLines, then Selected, NotFired, Fired and Bumped. The last three
        /// are independent fields. Nothing here derives one from another or keeps them consistent
        /// with the similarly named Expo captions below.
        /// </summary>
        public string Caption_Color_FormProd_Background
        {
            get { return m_Caption_Color_FormProd_Background; }
            set { m_Caption_Color_FormProd_Background = value; }
        }
        public string Caption_Color_FormProd_Header
        {
            get { return m_Caption_Color_FormProd_Header; }
            set { m_Caption_Color_FormProd_Header = value; }
        }
        public string Caption_Color_FormProd_HeaderText
        {
            get { return m_Caption_Color_FormProd_HeaderText; }
            set { m_Caption_Color_FormProd_HeaderText = value; }
        }
        public string Caption_Color_FormProd_ItemAreaBackground
        {
            get { return m_Caption_Color_FormProd_ItemAreaBackground; }
            set { m_Caption_Color_FormProd_ItemAreaBackground = value; }
        }
        public string Caption_Color_FormProd_MiscText
        {
            get { return m_Caption_Color_FormProd_MiscText; }
            set { m_Caption_Color_FormProd_MiscText = value; }
        }
        public string Caption_Color_FormProd_Lines
        {
            get { return m_Caption_Color_FormProd_Lines; }
            set { m_Caption_Color_FormProd_Lines = value; }
        }
        public string Caption_Color_FormProd_SepLines
        {
            get { return m_Caption_Color_FormProd_SepLines; }
            set { m_Caption_Color_FormProd_SepLines = value; }
        }
        public string Caption_Color_FormProd_Selected
        {
            get { return m_Caption_Color_FormProd_Selected; }
            set { m_Caption_Color_FormProd_Selected = value; }
        }
        public string Caption_Color_FormProd_NotFired
        {
            get { return m_Caption_Color_FormProd_NotFired; }
            set { m_Caption_Color_FormProd_NotFired = value; }
        }
        public string Caption_Color_FormProd_Fired
        {
            get { return m_Caption_Color_FormProd_Fired; }
            set { m_Caption_Color_FormProd_Fired = value; }
        }
        public string Caption_Color_FormProd_Bumped
        {
            get { return m_Caption_Color_FormProd_Bumped; }
            set { m_Caption_Color_FormProd_Bumped = value; }
        }
        /// <summary>
        /// Prep has two captions, OrderWaiting and OrderFired. Expo, next, has six: NotFired,
        /// Fired, Bumped, OrderNotReady, OrderFired and OrderReady. Prep_OrderFired and
        /// Expo_OrderFired share a suffix but are stored in different fields.
        /// </summary>
        public string Caption_Color_Prep_OrderWaiting
        {
            get { return m_Caption_Color_Prep_OrderWaiting; }
            set { m_Caption_Color_Prep_OrderWaiting = value; }
        }
        public string Caption_Color_Prep_OrderFired
        {
            get { return m_Caption_Color_Prep_OrderFired; }
            set { m_Caption_Color_Prep_OrderFired = value; }
        }
        public string Caption_Color_Expo_NotFired
        {
            get { return m_Caption_Color_Expo_NotFired; }
            set { m_Caption_Color_Expo_NotFired = value; }
        }
        public string Caption_Color_Expo_Fired
        {
            get { return m_Caption_Color_Expo_Fired; }
            set { m_Caption_Color_Expo_Fired = value; }
        }
        public string Caption_Color_Expo_Bumped
        {
            get { return m_Caption_Color_Expo_Bumped; }
            set { m_Caption_Color_Expo_Bumped = value; }
        }
        public string Caption_Color_Expo_OrderNotReady
        {
            get { return m_Caption_Color_Expo_OrderNotReady; }
            set { m_Caption_Color_Expo_OrderNotReady = value; }
        }
        public string Caption_Color_Expo_OrderFired
        {
            get { return m_Caption_Color_Expo_OrderFired; }
            set { m_Caption_Color_Expo_OrderFired = value; }
        }
        public string Caption_Color_Expo_OrderReady
        {
            get { return m_Caption_Color_Expo_OrderReady; }
            set { m_Caption_Color_Expo_OrderReady = value; }
        }
        /// <summary>
        /// QTItemAlreadyPrepped stands alone. Use the QT prefix as it is written, since nothing in
        /// this class defines it.
        /// </summary>
        public string Caption_Color_QTItemAlreadyPrepped
        {
            get { return m_Caption_Color_QTItemAlreadyPrepped; }
            set { m_Caption_Color_QTItemAlreadyPrepped = value; }
        }
        /// <summary>
        /// CourseLine is a caption of its own, separate from the numbered Course1Line to
        /// Course10Line that follow. No getter in this class falls back from a numbered caption to
        /// CourseLine when the numbered field is null or empty. Any such fallback would have to be
        /// written by the caller.
        /// </summary>
        public string Caption_Color_CourseLine
        {
            get { return m_Caption_Color_CourseLine; }
            set { m_Caption_Color_CourseLine = value; }
        }
        /// <summary>
        /// Course1Line through Course10Line are ten numbered properties, each backed by its own
        /// field. As with the Custom captions, they cannot be indexed by number through this class.
        /// Going past Course10Line needs a new property and field, not just a larger value
        /// somewhere.
        /// </summary>
        public string Caption_Color_Course1Line
        {
            get { return m_Caption_Color_Course1Line; }
            set { m_Caption_Color_Course1Line = value; }
        }
        public string Caption_Color_Course2Line
        {
            get { return m_Caption_Color_Course2Line; }
            set { m_Caption_Color_Course2Line = value; }
        }
        public string Caption_Color_Course3Line
        {
            get { return m_Caption_Color_Course3Line; }
            set { m_Caption_Color_Course3Line = value; }
        }
        public string Caption_Color_Course4Line
        {
            get { return m_Caption_Color_Course4Line; }
            set { m_Caption_Color_Course4Line = value; }
        }
        public string Caption_Color_Course5Line
        {
            get { return m_Caption_Color_Course5Line; }
            set { m_Caption_Color_Course5Line = value; }
        }
        public string Caption_Color_Course6Line
        {
            get { return m_Caption_Color_Course6Line; }
            set { m_Caption_Color_Course6Line = value; }
        }
        public string Caption_Color_Course7Line
        {
            get { return m_Caption_Color_Course7Line; }
            set { m_Caption_Color_Course7Line = value; }
        }
        public string Caption_Color_Course8Line
        {
            get { return m_Caption_Color_Course8Line; }
            set { m_Caption_Color_Course8Line = value; }
        }
        public string Caption_Color_Course9Line
        {
            get { return m_Caption_Color_Course9Line; }
            set { m_Caption_Color_Course9Line = value; }
        }
        public string Caption_Color_Course10Line
        {
            get { return m_Caption_Color_Course10Line; }
            set { m_Caption_Color_Course10Line = value; }
        }
        /// <summary>
        /// FormOCS and Dash each have Background1, Background2 and Text, six properties in all. The
        /// two background captions in a group are separate fields, so setting Background1 does not
        /// change Background2.
        /// </summary>
        public string Caption_Color_FormOCS_Background1
        {
            get { return m_Caption_Color_FormOCS_Background1; }
            set { m_Caption_Color_FormOCS_Background1 = value; }
        }
        public string Caption_Color_FormOCS_Background2
        {
            get { return m_Caption_Color_FormOCS_Background2; }
            set { m_Caption_Color_FormOCS_Background2 = value; }
        }
        public string Caption_Color_FormOCS_Text
        {
            get { return m_Caption_Color_FormOCS_Text; }
            set { m_Caption_Color_FormOCS_Text = value; }
        }
        public string Caption_Color_Dash_Background1
        {
            get { return m_Caption_Color_Dash_Background1; }
            set { m_Caption_Color_Dash_Background1 = value; }
        }
        public string Caption_Color_Dash_Background2
        {
            get { return m_Caption_Color_Dash_Background2; }
            set { m_Caption_Color_Dash_Background2 = value; }
        }
        public string Caption_Color_Dash_Text
        {
            get { return m_Caption_Color_Dash_Text; }
            set { m_Caption_Color_Dash_Text = value; }
        }
        /// <summary>
        /// StationClosed_Text is a lone caption placed between the Dash group and the touch
        /// captions. It is a plain field accessor like the rest.
        /// </summary>
        public string Caption_Color_StationClosed_Text
        {
            get { return m_Caption_Color_StationClosed_Text; }
            set { m_Caption_Color_StationClosed_Text = value; }
        }
        /// <summary>
        /// TouchPanel has Gradient1, Gradient2 and Border but no Text caption. That sets it apart
        /// from the numbered touch buttons that follow, each of which does have a Text caption.
        /// </summary>
        public string Caption_Color_TouchPanel_Gradient1
        {
            get { return m_Caption_Color_TouchPanel_Gradient1; }
            set { m_Caption_Color_TouchPanel_Gradient1 = value; }
        }
        public string Caption_Color_TouchPanel_Gradient2
        {
            get { return m_Caption_Color_TouchPanel_Gradient2; }
            set { m_Caption_Color_TouchPanel_Gradient2 = value; }
        }
        public string Caption_Color_TouchPanel_Border
        {
            get { return m_Caption_Color_TouchPanel_Border; }
            set { m_Caption_Color_TouchPanel_Border = value; }
        }
        /// <summary>
        /// TouchButton1 to TouchButton10 each carry the same four captions in the same order:
        /// Gradient1, Gradient2, Border and Text, forty properties in all. The button number is
        /// part of each property name and not a parameter. Reaching button 7's Border caption, for
        /// example, means reading Caption_Color_TouchButton7_Border by name. Adding an eleventh
        /// button would take four new properties and four new fields.
        /// </summary>
        public string Caption_Color_TouchButton1_Gradient1
        {
            get { return m_Caption_Color_TouchButton1_Gradient1; }
            set { m_Caption_Color_TouchButton1_Gradient1 = value; }
        }
        public string Caption_Color_TouchButton1_Gradient2
        {
            get { return m_Caption_Color_TouchButton1_Gradient2; }
            set { m_Caption_Color_TouchButton1_Gradient2 = value; }
        }
        public string Caption_Color_TouchButton1_Border
        {
            get { return m_Caption_Color_TouchButton1_Border; }
            set { m_Caption_Color_TouchButton1_Border = value; }
        }
        public string Caption_Color_TouchButton1_Text
        {
            get { return m_Caption_Color_TouchButton1_Text; }
            set { m_Caption_Color_TouchButton1_Text = value; }
        }
        /// <summary>
        /// TouchButton2 group, in the same four-caption layout as TouchButton1. Its fields are
        /// independent of the first button's, so the two buttons share no caption values.
        /// </summary>
        public string Caption_Color_TouchButton2_Gradient1
        {
            get { return m_Caption_Color_TouchButton2_Gradient1; }
            set { m_Caption_Color_TouchButton2_Gradient1 = value; }
        }
        public string Caption_Color_TouchButton2_Gradient2
        {
            get { return m_Caption_Color_TouchButton2_Gradient2; }
            set { m_Caption_Color_TouchButton2_Gradient2 = value; }
        }
        public string Caption_Color_TouchButton2_Border
        {
            get { return m_Caption_Color_TouchButton2_Border; }
            set { m_Caption_Color_TouchButton2_Border = value; }
        }
        public string Caption_Color_TouchButton2_Text
        {
            get { return m_Caption_Color_TouchButton2_Text; }
            set { m_Caption_Color_TouchButton2_Text = value; }
        }
        public string Caption_Color_TouchButton3_Gradient1
        {
            get { return m_Caption_Color_TouchButton3_Gradient1; }
            set { m_Caption_Color_TouchButton3_Gradient1 = value; }
        }
        public string Caption_Color_TouchButton3_Gradient2
        {
            get { return m_Caption_Color_TouchButton3_Gradient2; }
            set { m_Caption_Color_TouchButton3_Gradient2 = value; }
        }
        public string Caption_Color_TouchButton3_Border
        {
            get { return m_Caption_Color_TouchButton3_Border; }
            set { m_Caption_Color_TouchButton3_Border = value; }
        }
        public string Caption_Color_TouchButton3_Text
        {
            get { return m_Caption_Color_TouchButton3_Text; }
            set { m_Caption_Color_TouchButton3_Text = value; }
        }
        public string Caption_Color_TouchButton4_Gradient1
        {
            get { return m_Caption_Color_TouchButton4_Gradient1; }
            set { m_Caption_Color_TouchButton4_Gradient1 = value; }
        }
        public string Caption_Color_TouchButton4_Gradient2
        {
            get { return m_Caption_Color_TouchButton4_Gradient2; }
            set { m_Caption_Color_TouchButton4_Gradient2 = value; }
        }
        public string Caption_Color_TouchButton4_Border
        {
            get { return m_Caption_Color_TouchButton4_Border; }
            set { m_Caption_Color_TouchButton4_Border = value; }
        }
        public string Caption_Color_TouchButton4_Text
        {
            get { return m_Caption_Color_TouchButton4_Text; }
            set { m_Caption_Color_TouchButton4_Text = value; }
        }
        public string Caption_Color_TouchButton5_Gradient1
        {
            get { return m_Caption_Color_TouchButton5_Gradient1; }
            set { m_Caption_Color_TouchButton5_Gradient1 = value; }
        }
        public string Caption_Color_TouchButton5_Gradient2
        {
            get { return m_Caption_Color_TouchButton5_Gradient2; }
            set { m_Caption_Color_TouchButton5_Gradient2 = value; }
        }
        public string Caption_Color_TouchButton5_Border
        {
            get { return m_Caption_Color_TouchButton5_Border; }
            set { m_Caption_Color_TouchButton5_Border = value; }
        }
        public string Caption_Color_TouchButton5_Text
        {
            get { return m_Caption_Color_TouchButton5_Text; }
            set { m_Caption_Color_TouchButton5_Text = value; }
        }
        /// <summary>
        /// TouchButton6 group: four more direct field accessors with no cross-button defaults.
        /// </summary>
        public string Caption_Color_TouchButton6_Gradient1
        {
            get { return m_Caption_Color_TouchButton6_Gradient1; }
            set { m_Caption_Color_TouchButton6_Gradient1 = value; }
        }
        public string Caption_Color_TouchButton6_Gradient2
        {
            get { return m_Caption_Color_TouchButton6_Gradient2; }
            set { m_Caption_Color_TouchButton6_Gradient2 = value; }
        }
        public string Caption_Color_TouchButton6_Border
        {
            get { return m_Caption_Color_TouchButton6_Border; }
            set { m_Caption_Color_TouchButton6_Border = value; }
        }
        public string Caption_Color_TouchButton6_Text
        {
            get { return m_Caption_Color_TouchButton6_Text; }
            set { m_Caption_Color_TouchButton6_Text = value; }
        }
        public string Caption_Color_TouchButton7_Gradient1
        {
            get { return m_Caption_Color_TouchButton7_Gradient1; }
            set { m_Caption_Color_TouchButton7_Gradient1 = value; }
        }
        public string Caption_Color_TouchButton7_Gradient2
        {
            get { return m_Caption_Color_TouchButton7_Gradient2; }
            set { m_Caption_Color_TouchButton7_Gradient2 = value; }
        }
        public string Caption_Color_TouchButton7_Border
        {
            get { return m_Caption_Color_TouchButton7_Border; }
            set { m_Caption_Color_TouchButton7_Border = value; }
        }
        public string Caption_Color_TouchButton7_Text
        {
            get { return m_Caption_Color_TouchButton7_Text; }
            set { m_Caption_Color_TouchButton7_Text = value; }
        }
        public string Caption_Color_TouchButton8_Gradient1
        {
            get { return m_Caption_Color_TouchButton8_Gradient1; }
            set { m_Caption_Color_TouchButton8_Gradient1 = value; }
        }
        public string Caption_Color_TouchButton8_Gradient2
        {
            get { return m_Caption_Color_TouchButton8_Gradient2; }
            set { m_Caption_Color_TouchButton8_Gradient2 = value; }
        }
        public string Caption_Color_TouchButton8_Border
        {
            get { return m_Caption_Color_TouchButton8_Border; }
            set { m_Caption_Color_TouchButton8_Border = value; }
        }
        public string Caption_Color_TouchButton8_Text
        {
            get { return m_Caption_Color_TouchButton8_Text; }
            set { m_Caption_Color_TouchButton8_Text = value; }
        }
        public string Caption_Color_TouchButton9_Gradient1
        {
            get { return m_Caption_Color_TouchButton9_Gradient1; }
            set { m_Caption_Color_TouchButton9_Gradient1 = value; }
        }
        public string Caption_Color_TouchButton9_Gradient2
        {
            get { return m_Caption_Color_TouchButton9_Gradient2; }
            set { m_Caption_Color_TouchButton9_Gradient2 = value; }
        }
        public string Caption_Color_TouchButton9_Border
        {
            get { return m_Caption_Color_TouchButton9_Border; }
            set { m_Caption_Color_TouchButton9_Border = value; }
        }
        public string Caption_Color_TouchButton9_Text
        {
            get { return m_Caption_Color_TouchButton9_Text; }
            set { m_Caption_Color_TouchButton9_Text = value; }
        }
        /// <summary>
        /// TouchButton10 is the last numbered button group, and nothing in this class handles a
        /// button number outside the range 1 to 10.
        /// </summary>
        public string Caption_Color_TouchButton10_Gradient1
        {
            get { return m_Caption_Color_TouchButton10_Gradient1; }
            set { m_Caption_Color_TouchButton10_Gradient1 = value; }
        }
        public string Caption_Color_TouchButton10_Gradient2
        {
            get { return m_Caption_Color_TouchButton10_Gradient2; }
            set { m_Caption_Color_TouchButton10_Gradient2 = value; }
        }
        public string Caption_Color_TouchButton10_Border
        {
            get { return m_Caption_Color_TouchButton10_Border; }
            set { m_Caption_Color_TouchButton10_Border = value; }
        }
        public string Caption_Color_TouchButton10_Text
        {
            get { return m_Caption_Color_TouchButton10_Text; }
            set { m_Caption_Color_TouchButton10_Text = value; }
        }
        /// <summary>
        /// StaffingLevel_Text is the last caption. Like every property above it, it reads and
        /// writes one field with no side effects. Where a string is stored from one thread and read
        /// on another, .NET writes a reference in a single step, so a reader sees either the old
        /// string or the new one, never a mix. These accessors use no locking or memory barriers
        /// beyond that.
        /// </summary>
        public string Caption_Color_StaffingLevel_Text
        {
            get { return m_Caption_Color_StaffingLevel_Text; }
            set { m_Caption_Color_StaffingLevel_Text = value; }
        }
    }
}
