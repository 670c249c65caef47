using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

namespace TORNEREL
{
    //===============================================
    //this is the list of all different languages supported
    //in the future more values may be added to accommodate for new ones
    //to add a new language, first add its entry here, save and recompile
    public enum LanguageType
    {
        //always start at 0 and increment by 1
        English = 0,
        /// <summary>
        /// Values must keep counting up by 1 from English = 0 with no gaps, as the header comment
        /// requires.
        /// </summary>
        Spanish = 1,
        French = 2,
        Russian = 3,
        Simplified = 4, //similar to Chinese
        Traditional = 5
    }

    //===============================================
    public struct excludeEntryStruct
    {
        /// <summary>
        /// As a struct, a default value has null strings, DateTime.MinValue, and zero item bounds.
        /// Callers should not treat a default entry as a real order.
        /// </summary>
        public string OrderID;
        public string OrderNumber;
        public System.DateTime POSTimeStamp;
        public int StartItem;
        public int EndItem;
    }

    //===============================================
    //enum variables for [SystemConfig] Product Function
    public enum enumProdFunction
    {
        NotUsed = 0,
        /// <summary>
        /// Values come in groups of three per number n: Expo = 3(n-1)+1, Prep = 3(n-1)+2, MgrExpo =
        /// 3(n-1)+3. For example, Expo_2 is 3*1+1 = 4 and MgrExpo_3 is 3*2+3 = 9. NotUsed (0) sits
        /// outside every group.
        /// </summary>
        Expo_1 = 1,
        Prep_1 = 2,
        MgrExpo_1 = 3,
        Expo_2 = 4,
        Prep_2 = 5,
        MgrExpo_2 = 6,
        Expo_3 = 7,
        Prep_3 = 8,
        MgrExpo_3 = 9
    }

    //===============================================
    //enum variables for [SystemConfig] Main / Backup Base. These
    //correspond to the radio selection boxes on the Options Panel
    public enum enumBaseUtilityFunction
    {
        /// <summary>
        /// The value equals the position of the radio box on the Options Panel. Reordering either
        /// side without the other makes a selection pick the wrong base role.
        /// </summary>
        Main = 0, //must be same order as in Options Panel
        Backup = 1, //must be same order as in Options Panel
        StandAlone = 2 //must be same order as in Options Panel
    }

    //===============================================
    public enum enumActiveServer
    {
        Main = 0,
        Backup = 1,
        None = 2
    }

    //===============================================
    //Order ID number can be display by either Order or Check or Table, user selectable
    public enum enumOrderIDToDisplay
    {
        OrderNumber = 0,
        CheckNumber = 1,
        TableNumber = 2
    }

    //===============================================
    //each box has a header and footer. If the header / footer are set to None, then
    //there is no header / footer displayed.
    public enum enumStatusBoxDataType
    {
        /// <summary>
        /// None (0) is the value that removes the header or footer line, so it must stay 0 for a
        /// default field to mean "show nothing".
        /// </summary>
        None = 0,
        WorkstationNumber = 1,
        OrderAmount = 2,
        OrderNumber = 3,
        Server = 4,
        RevenueCenter = 5,
        Mode = 6,
        CustomerCount = 7,
        CustomerName = 8
    }

    //===============================================

    //each Status Box will in Normal Mode show either time Elapsed between
    //Order Start and Recall time, or the Order received time
    //if stays the same for all screens
    public enum enumStatusBoxTimeType
    {
        /// <summary>
        /// As the comment above says, this one setting applies to every screen, with TimeElapsed
        /// (0) as the default.
        /// </summary>
        TimeElapsed = 0,
        TimeReceived = 1
    }

    //===============================================
    //Dashboard reports
    public enum enumDashReports
    {
        None = 0,
        TextOverUnder = 1,
        TextByRevenue = 2,
        TextByMode = 3,
        TextByTransaction = 4,
        /// <summary>
        /// The graph reports run 5 to 8 in the same order as graphDataFormat 0 to 3. Subtracting 5
        /// lines them up, so GraphSales (7) matches Sales (2). That only holds while both orders
        /// stay the same.
        /// </summary>
        GraphSpeed = 5,
        GraphCount = 6,
        GraphSales = 7,
        GraphCheckAverage = 8
    }

    //===============================================
    ////screen mode has more than just numbers
    public enum enumScreenMode
    {
        /// <summary>
        /// Values run 0 to 18 with no gaps. The existing comment ties this order to the touch
        /// button class ordering, so adding a mode anywhere but the end shifts every later value.
        /// </summary>
        Three = 0, //ScreenModeNumber + matching Touch Button Class ordering
        Four = 1,
        Five = 2,
        Six = 3,
        ThreeX2 = 4,
        FourX2 = 5,
        FiveX2 = 6,
        SixX2 = 7,
        ThreeSplit = 8,
        FourSplit = 9,
        FiveSplit = 10,
        SixSplit = 11,
        ThreeSummary = 12,
        FourSummary = 13,
        FiveSummary = 14,
        SixSummary = 15,
        Notification = 16,
        Production = 17,
        OCS = 18
    }

    //===============================================
    //enum variables for touch style button functions
    public enum enumTouchFunction
    {
        /// <summary>
        /// None is 0, so a button whose function was never set does nothing.
        /// </summary>
        None = 0,
        Preview = 1,
        Recall = 2,
        Restore = 3,
        Dashboard = 4,
        Bump = 5,
        Fire = 6,
        Forward = 7,
        PrintBump = 8,
        Print = 9,
        Recipe = 10,
        Park = 11,
        X1 = 12,
        X2 = 13,
        Split = 14,
        Summary = 15,
        Manager = 16,
        ItemView = 17
    }

    //===============================================
    //Order Type can be either Normal, or Preview, or Recall
    public enum OrderType
    {
        /// <summary>
        /// OrderType (Normal, Preview, Recall) and ordType (Normal, PBal) are different enums that
        /// both have Normal = 0. A value of 1 means Preview in one and PBal in the other.
        /// </summary>
        Normal = 0,
        Preview = 1,
        Recall = 2
    }

    //===============================================
    //enum variables for OCS (Order Confirmation Station) display format
    public enum enumOCSFormat
    {
        /// <summary>
        /// OrderConfirmation (0) is the default format.
        /// </summary>
        OrderConfirmation = 0,
        NowServing = 1,
        NowServingTicket = 2
    }

    //===============================================
    //these are the formats for displaying graphs on the Dashboard
    public enum graphDataFormat
    {
        ServiceSpeed = 0,
        Count = 1,
        Sales = 2,
        TicketAverage = 3
    }

    //===============================================
    //this selects the method used to filter the data to be displayed on the Graphs
    public enum graphDataFilter
    {
        NoFilter = 0,
        ByRevenue = 1,
        ByMode = 2
    }

    //===============================================
    public enum UseRawOrFormattedBuffer
    {
        /// <summary>
        /// Raw (0) is the default when no choice is set.
        /// </summary>
        Raw = 0,
        Formatted = 1
    }

    //===============================================
    //the tag field is the identifier that designates the individual element within a TLV packet
    public enum MDCVM_ELEMENT_ID
    {
        /// <summary>
        /// Each element tag is an explicit number starting at 1000. Values 1044 to 1049 are not
        /// used, so the tag after CUSTOMER_DELIVERY_TIME (1043) is OPERATION_ITEM (1050).
        /// Renumbering a tag changes what it means as an integer on the wire.
        /// </summary>
        MDCVM_ELEMENT_PROTOCOL_VERSION = 1000,
        MDCVM_ELEMENT_WORKSTATION = 1001, //workstation number
        MDCVM_ELEMENT_TABLE_NUMBER = 1002,
        MDCVM_ELEMENT_ORDER_NUMBER = 1003,
        MDCVM_ELEMENT_SPEED_ID = 1004,
        MDCVM_ELEMENT_DATE = 1005,
        MDCVM_ELEMENT_TIME = 1006,
        MDCVM_ELEMENT_REVENUE_CENTER = 1007,
        MDCVM_ELEMENT_KEY_OPTIONS = 1008,
        MDCVM_ELEMENT_CHANNEL = 1009,
        MDCVM_ELEMENT_PACKET_INFO = 1010,
        MDCVM_ELEMENT_ITEM_TYPE = 1011,
        MDCVM_ELEMENT_PALLETTE = 1012,
        MDCVM_ELEMENT_QUANTITY = 1013, //item count
        MDCVM_ELEMENT_LONG_DESCRIPTION = 1014,
        MDCVM_ELEMENT_SHORT_DESCRIPTION = 1015,
        MDCVM_ELEMENT_PRICE = 1016,
        MDCVM_ELEMENT_RUNNING_TAXES = 1017,
        MDCVM_ELEMENT_RUNNING_COUPON = 1018,
        MDCVM_ELEMENT_RUNNING_DISCOUNT = 1019,
        MDCVM_ELEMENT_RUNNING_TOTAL = 1020,
        MDCVM_ELEMENT_ORDER_SEQUENCE = 1021,
        MDCVM_ELEMENT_REVENUE_CENTER_DESCRIPTION = 1022,
        MDCVM_ELEMENT_MODE_DESCRIPTION = 1023,
        MDCVM_ELEMENT_TRANSACTION_ID = 1024,
        MDCVM_ELEMENT_ITEM_ID = 1025,
        MDCVM_ELEMENT_ALTERNATED_ITEM_ID = 1026,
        MDCVM_ELEMENT_DEPARTMENT_ID = 1027,
        MDCVM_ELEMENT_CATEGORY_ID = 1028,
        MDCVM_ELEMENT_LINE_ID = 1029,
        MDCVM_ELEMENT_WAITER_NAME = 1030,
        MDCVM_ELEMENT_WAITER_NUMBER = 1031,
        MDCVM_ELEMENT_COURSE = 1032,
        MDCVM_ELEMENT_PARENT_ITEM = 1033,
        MDCVM_ELEMENT_NEW_SEQUENCE = 1034,
        MDCVM_ELEMENT_CUSTOMER = 1035,
        MDCVM_ELEMENT_CUSTOMER_NAME = 1036,
        MDCVM_ELEMENT_CUSTOMER_SEAT = 1037,
        MDCVM_ELEMENT_CUSTOMER_PHONE = 1038,
        MDCVM_ELEMENT_CUSTOMER_ADDRESS = 1039,
        MDCVM_ELEMENT_CUSTOMER_CITY = 1040,
        MDCVM_ELEMENT_CUSTOMER_STATE = 1041,
        MDCVM_ELEMENT_CUSTOMER_DELIVERY_DATE = 1042,
        MDCVM_ELEMENT_CUSTOMER_DELIVERY_TIME = 1043,
        MDCVM_ELEMENT_OPERATION_ITEM = 1050,
        MDCVM_ELEMENT_ITEM_PRIORITY = 1051,
        MDCVM_ELEMENT_ALTERNATED_DESCRIPTION = 1052,
        MDCVM_ELEMENT_RECIPE_ID = 1053,
        MDCVM_ELEMENT_PRIORITY_PRINTFIRST = 1054,
        MDCVM_ELEMENT_PREPERATION_TIME = 1055,
        MDCVM_ELEMENT_DELIVERY_REFERENCE_NUMBER = 1056,
        /// <summary>
        /// MAX_VALUE is one above the highest real tag (1056). A new tag takes the next free number
        /// below it, and MAX_VALUE then moves up so it stays above every tag.
        /// </summary>
        MDCVM_ELEMENT_MAX_VALUE = 1057
    }

    //===============================================
    public enum ScreenMode
    {
        None = 0,
        ThreeByOne = 1,
        FourByOne = 2,
        FiveByOne = 3,
        SixByOne = 4,
        SevenByOne = 5,
        EightByOne = 6,
        NineByOne = 7,
        TenByOne = 8,
        ThreeByTwo = 9,
        FourByTwo = 10,
        FiveByTwo = 11,
        SixByTwo = 12,
        SevenByTwo = 13,
        EightByTwo = 14,
        NineByTwo = 15,
        TenByTwo = 16,
        ThreeSplit = 17,
        FourSplit = 18,
        FiveSplit = 19,
        SixSplit = 20,
        SevenSplit = 21,
        EightSplit = 22,
        NineSplit = 23,
        TenSplit = 24,
        ThreeSummary = 25,
        FourSummary = 26,
        FiveSummary = 27,
        SixSummary = 28,
        SevenSummary = 29,
        EightSummary = 30,
        NineSummary = 31,
        TenSummary = 32,
        Notification = 33,
        ItemView = 34,
        OCS = 35,
        ScreenSaver = 36,
        // Production is the older name of ItemView (CEEnums.cs), same number.
        Production = 34,
        // The dashboard's mode panel starts on Carousel_1x1, which matches none of its buttons.
        Carousel_1x1 = 37
    }

    //===============================================
    public enum ordStatus
    {
        Empty = 0,
        Started = 1,
        Complete = 2,
        Finalized = 3,
        Parked = 4,
        Cancelled = 5,
        /// <summary>
        /// The bumped states follow their source state by a fixed step: BumpedParked is Parked (4)
        /// + 3 = 7, and BumpedCancelled is Cancelled (5) + 3 = 8. Plain Bumped (6) sits just before
        /// them, and Invalid (9) is last.
        /// </summary>
        Bumped = 6,
        BumpedParked = 7,
        BumpedCancelled = 8,
        Invalid = 9
    }

    //===============================================
    public enum ordType
    {
        Normal = 0,
        PBal = 1
    }

    //===============================================
    public enum ordTransmitType
    {
        /// <summary>
        /// Empty (0) is the default for an unset transmit type. The three real modes are 1 to 3.
        /// </summary>
        Empty = 0,
        RealTime = 1,
        OneItemDelay = 2,
        Batch = 3
    }

    //===============================================
    public struct indexEntryStruct
    {
        /// <summary>
        /// This is a struct, so assigning it copies the fields. The Rectangle and string arrays are
        /// references, however, so a copy shares them with the original. Changing an element
        /// through one copy shows in the other.
        /// </summary>
        public int OrderPos;
        public int StartItem;
        public int EndItem;
        public bool Continued;
        public OrderType Type;
        public System.Drawing.Color StatusBoxFillColor;
        public System.Drawing.Rectangle StatusBoxElapsedTimeRectangle;
        public System.Drawing.Rectangle StatusBoxRectangle;
        public int LinesPerPanel;
        public int PixelsPerLine;
        public int HeaderCount;
        public int FooterCount;
        public int LineCount;
        public Rectangle[] LineRect;
        public Rectangle OrderBoxRectangle;
        public Rectangle[] HeaderRect;
        public string[] HeaderItem;
        public Rectangle[] FooterRect;
        public string[] FooterItem;
    }

    //===============================================
    public enum itemSign
    {
        Empty = 0,
        Positive = 1,
        Negative = 2,
        Void = 3,
        Refund = 4,
        Return = 5
    }

    //===============================================
    public enum itemType
    {
        Empty = 0,
        Main = 1,
        Combo = 2,
        Modifier = 3,
        Bump = 4,
        Course = 5
    }

    //===============================================
    public enum drawStyle
    {
        /// <summary>
        /// No explicit values are given, so Flat is 0 and Gradient is 1 by position. Inserting a
        /// member before Gradient changes its integer value.
        /// </summary>
        Flat,
        Gradient
    }

    //===============================================
    public enum posType
    {
        /// <summary>
        /// None (0) is the default when no point-of-sale type is set. Real types start at 1.
        /// </summary>
        None = 0,
        MaitreD_2005 = 1,
        Generic001 = 2,
        Sharp_UDP = 3,
        TELBEVEX_Serial = 4
    }

    //===============================================
    public enum printerInterfaces
    {
        /// <summary>
        /// None (0) means no printer interface. A default value therefore selects no interface.
        /// </summary>
        None = 0,
        Network = 1,
        USB = 2
    }

    //===============================================
    public enum printerTypes
    {
        /// <summary>
        /// None (0) is the default printer type. Custom (5) is last, so new fixed models added
        /// after it will number above it.
        /// </summary>
        None = 0,
        TM88 = 1,
        TM200 = 2,
        TM220 = 3,
        TML90 = 4,
        Custom = 5
    }

    //===============================================
    public enum itemCookStatus 
    {
        /// <summary>
        /// Values 0 to 2 mean the same here as in ordCookStatus. Value 3 differs: Bumped for an
        /// item, Ready for an order. Do not cast between these two enums at 3.
        /// </summary>
        Empty = 0,
        NotFired = 1,
        Fired = 2,
        Bumped = 3 
    }

    //===============================================
    public enum ordCookStatus
    {
        Empty = 0,
        NotFired = 1,
        Fired = 2,
        Ready = 3,
        // NotStarted is NotFired's number: the expo test in Function_BumpFireItem reads (int)OrderCookStatus > 1.
        NotStarted = 1
    }

    //===============================================
    public enum ordSplitPosition 
    { 
        /// <summary>
        /// None (0) means the order is not split, so Top and Bottom only apply to split layouts.
        /// </summary>
        None = 0,
        Top = 1,
        Bottom = 2
    }

    //===============================================
    public enum spanEventType
    {
        /// <summary>
        /// The events come in pairs, each action followed by its reverse: even values are Bump or
        /// Park, and odd values undo them.
        /// </summary>
        SpanOrderBump = 0,
        SpanOrderUnBump = 1,
        SpanOrderPark = 2,
        SpanOrderUnPark = 3
    }
    //===============================================
    public enum ParkFunc
    {
        //0=display error message that Parking not enabled, 1=do normal Park, 2=do Park then UnPark, 3=view recipe, 4=forward order
        Disable = 0,
        Park = 1,
        ParkUnPark = 2,
        Recipe = 3,
        ForwardOrder = 4,
        PrintAndBumpOrder = 5,
        PrintOrder = 6
    }

    //===============================================
    // For use with the Bump Bar.
    public enum KeyFunction
    {
        Null = 0,
        Key1 = 1,
        Key2 = 2,
        Key3 = 3,
        Key4 = 4,
        Key5 = 5,
        Key6 = 6,
        Key7 = 7,
        Key8 = 8,
        Key9 = 9,
        Key10 = 10,
        Key11 = 11,
        Key12 = 12,
        Key13 = 13,
        Key14 = 14,
        Key15 = 15,
        Key16 = 16,
        Key17 = 17,
        Key18 = 18,
        Key19 = 19,
        Key20 = 20,
        /// <summary>
        /// Bump keys come 20 after the plain keys, so BumpN = KeyN + 20. For example, Bump1 is 21
        /// and Bump20 is 40.
        /// </summary>
        Bump1 = 21,
        Bump2 = 22,
        Bump3 = 23,
        Bump4 = 24,
        Bump5 = 25,
        Bump6 = 26,
        Bump7 = 27,
        Bump8 = 28,
        Bump9 = 29,
        Bump10 = 30,
        Bump11 = 31,
        Bump12 = 32,
        Bump13 = 33,
        Bump14 = 34,
        Bump15 = 35,
        Bump16 = 36,
        Bump17 = 37,
        Bump18 = 38,
        Bump19 = 39,
        Bump20 = 40,
        /// <summary>
        /// Each layout family opens with a generic entry (ModeX1, ModeX2, ModeSplit, ModeSummary),
        /// followed by its 3 to 10 column sizes. That makes 9 values per family: ModeX1 is 41,
        /// Mode10x1 is 49, and ModeX2 starts the next family at 50.
        /// </summary>
        ModeX1 = 41,
        Mode3x1 = 42,
        Mode4x1 = 43,
        Mode5x1 = 44,
        Mode6x1 = 45,
        Mode7x1 = 46,
        Mode8x1 = 47,
        Mode9x1 = 48,
        Mode10x1 = 49,
        ModeX2 = 50,
        Mode3x2 = 51,
        Mode4x2 = 52,
        Mode5x2 = 53,
        Mode6x2 = 54,
        Mode7x2 = 55,
        Mode8x2 = 56,
        Mode9x2 = 57,
        Mode10x2 = 58,
        ModeSplit = 59,
        Mode3Split = 60,
        Mode4Split = 61,
        Mode5Split = 62,
        Mode6Split = 63,
        Mode7Split = 64,
        Mode8Split = 65,
        Mode9Split = 66,
        Mode10Split = 67,
        ModeSummary = 68,
        Mode3Summary = 69,
        Mode4Summary = 70,
        Mode5Summary = 71,
        Mode6Summary = 72,
        Mode7Summary = 73,
        Mode8Summary = 74,
        Mode9Summary = 75,
        Mode10Summary = 76,
        /// <summary>
        /// The single-screen modes start after the four 9-value families end at 76. New function
        /// keys should go after LowerShift (96) so existing key numbers keep their meaning.
        /// </summary>
        ModeNotification = 77,
        ModeItemView = 78,
        ModeScreenSaver = 79,
        Preview = 80,
        Recall = 81,
        Restore = 82,
        Park = 83,
        RequestRecipe = 84,
        ModeOCS = 85,
        Home = 86,
        End = 87,
        PageUp = 88,
        PageDown = 89,
        Up = 90,
        Down = 91,
        Left = 92,
        Right = 93,
        CloseApp = 94,
        Debug = 95,
        LowerShift = 96,
        // ModeProduction is the older name of ModeItemView (CEEnums.cs), same number.
        ModeProduction = 78
    }

    //===============================================
    public enum MouseFunction
    {
        Null = 0,
        Click = 1,
        DoubleClick = 2,
        Move = 3
    }

    //===============================================
    public enum BB_Overlay
    {
        /// <summary>
        /// Default (0) is the overlay a zero or unset value falls back to.
        /// </summary>
        Default = 0,
        KRS_ItemView = 1,
        KRS_8 = 2,
        KRS_10 = 3,
        KRS_12 = 4,
        KRS_14 = 5,
        KRS_16 = 6
    }

    //===============================================
    public enum BB_Type
    {
        /// <summary>
        /// The bump bar types are numbered from 0 with no None entry, so a default value is
        /// NEK_4x4.
        /// </summary>
        NEK_4x4 = 0,
        // KRS_10x2 keeps 1 (formCVM.cs had 2): the options bump bar list (Posera 4x4, KRS 10x2)
        // is selected by this number, and the options file and key maps use the name.
        KRS_10x2 = 1,
        Retail_Normal = 0,
        Retail_6513_Hexagon = 1,
        KRS_10x4 = 3,
        Zonal_10x2 = 4,
        Zonal_10x4 = 5,
        Flexfit = 6
    }

    //===============================================
    public enum ConsolidateFunction
    {
        None = 0,
        Normal = 1,
        Identical = 2,
        Simple = 3,
        RemoveMods = 4,
        ByClient = 5,
        NormalNoWith = 6
    }

    //===============================================
    public enum EnumAddToExisting
    {
        NewBox = 0,
        Append = 1,
        Insert = 2,
        // Consolidate is Append's number: the callers test ">= Consolidate" for "Consolidate or
        // Insert", as orders.cs and MainForm2.4.cs test (int)AddToExisting >= 1.
        Consolidate = 1
    }

    //===============================================
    public enum IndexBy
    {
        /// <summary>
        /// Order (0) is the default index key.
        /// </summary>
        Order = 0,
        Item = 1
    }

    //===============================================
    public enum IndexSearchParameter
    {
        None = 0,
        ByWSNumber = 1,
        ByServerConfig = 2,
        ByTextValue = 3,
        ByParkStatus = 4,
        ByCourse = 5,
        // ByMainOrStarter is the older value (CEEnums.cs) at the same number as ByCourse.
        ByMainOrStarter = 5
    }

    //===============================================
    public enum IndexType
    {
        /// <summary>
        /// Active and bumped lists alternate by kind: even values are active, odd values are
        /// bumped. Orders take 0 and 1, items take 2 and 3.
        /// </summary>
        ActiveOrders = 0,
        BumpedOrders = 1,
        ActiveItems = 2,
        BumpedItems = 3
    }

    //===============================================
    public enum PreviewRecallFunc
    {
        /// <summary>
        /// The numbers fix the meaning of a stored integer, so keep them when adding options.
        /// </summary>
        SingleBox = 0,
        MultiBox = 1,
        ByPage = 2
    }

    //===============================================
    public enum PrioritizeFunction
    {
        /// <summary>
        /// New options go at the end so the existing numbers keep their meaning.
        /// </summary>
        None = 0,
        Normal = 1,
        BBops = 2,
        CombineModsUsingMain = 3,
        // RennoVia is BBops's number: the options list shows it as "BBops Alt" (2), and
        // FormatOrder runs PrioritizeRennoVia for it, which combines mods into the alt text.
        RennoVia = 2
    }

    //===============================================
    public enum ReportType
    {
        /// <summary>
        /// These run 0 to 3 in the same order as TextOverUnder to TextByTransaction (1 to 4) in
        /// enumDashReports, so the two differ by 1.
        /// </summary>
        OverUnder = 0,
        Revenue = 1,
        Mode = 2,
        Transaction = 3
    }

    //===============================================
    public enum StatusBoxColorBy
    {
        TerminalNumber = 0,
        OrderType = 1,
        Course = 2
    }

    //===============================================
    public enum SummaryFunction
    {
        /// <summary>
        /// The numbers fix the meaning of a stored integer. Add new summary kinds after Division
        /// (5).
        /// </summary>
        ItemsOnly = 0,
        ItemsAndModifiers = 1,
        SelectedItemsOnly = 2,
        Ingredients = 3,
        SpeedOfService = 4,
        Division = 5
    }

    //===============================================
    public enum UP700LineType
    {
        /// <summary>
        /// WhiteSpace (0) is the default line type. StartLine (1) and EndLine (11) bracket the
        /// rest.
        /// </summary>
        WhiteSpace = 0,
        StartLine = 1,
        OrderNumberLine = 2,
        TableNumberLine = 3,
        VoidMode = 4,
        ItemQtyLine = 5,
        ItemNameLine = 6,
        ItemAmountLine = 7,
        TaxLine = 8,
        TotalLine = 9,
        Cancelled = 10,
        EndLine = 11
    }

    //===============================================
    public delegate void dataReceived(object sender, SerialPortEventArgs arg);

    //===============================================
    public enum enumBumpCommandList
    {
        /// <summary>
        /// Normal (0) is the default. The touch commands run from 2 to 4.
        /// </summary>
        Normal = 0,
        ForceBump = 1,
        TouchBump = 2,
        TouchUnBump = 3,
        TouchFire = 4
    }

    //===============================================
    public enum enumDashPanels
    {
        /// <summary>
        /// Panel8 has no descriptive name. Its number matches its position as the eighth panel
        /// after None.
        /// </summary>
        None = 0,
        Report = 1,
        ReDir = 2,
        Mode = 3,
        Font = 4,
        Order = 5,
        BumpBox = 6,
        Option = 7,
        Panel8 = 8
    }

    //===============================================
    //[SystemConfig] Functions As (monitor number): 01=Run, 02=Dessert, 03=Beverages
    public enum eFunctionAs
    {
        fasDessert = 2,
        fasBeverages = 3
    }
}
