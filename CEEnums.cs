using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Timers;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Diagnostics;
using System.Linq.Expressions;

namespace TORNEREL
{
    /// <summary>
    /// How to consolidate modifiers on an entree
    /// </summary>
    public enum ConsolidateFunction
    {
        /// <summary>
        /// No consolidation
        /// </summary>
        None = 0,
        /// <summary>
        /// Consolidate all identical modifiers items on main
        /// </summary>
        Normal = 1,
        /// <summary>
        /// Only identical modifiers on main
        /// </summary>
        Identical = 2,
        /// <summary>
        /// Consolidate all modifiers on main
        /// </summary>
        Simple = 3,
        /// <summary>
        /// Do not show modifiers unless requests to void (includes WITH)
        /// </summary>
        RemoveMods = 4,
        /// <summary>
        /// Use client defined consolidation per device (ItemOptions.xml)
        /// </summary>
        ByClient = 5,
        /// <summary>
        /// Consolidate all identical modifiers items and remove WITH on main
        /// </summary>
        NormalNoWith = 6
    }

    /// <summary>
    /// Which function to use to determine the color of the order status box
    /// </summary>
    public enum StatusBoxColorBy
    {
        /// <summary>
        /// Set color by POS terminal number
        /// </summary>
        TerminalNumber = 0,
        /// <summary>
        /// Set color by order type
        /// </summary>
        OrderType = 1
    }

    /// <summary>
    /// Type of summary to create on split modes
    /// </summary>
    public enum SummaryFunction
    {
        /// <summary>
        /// Only top level items
        /// </summary>
        ItemsOnly = 0,
        /// <summary>
        /// Top level items and all modifiers
        /// </summary>
        ItemsAndModifiers = 1,
        /// <summary>
        /// Only items selected to be included in summary on POS
        /// </summary>
        SelectedItemsOnly = 2,
        /// <summary>
        /// Only ingredients (MDCVM spec)
        /// </summary>
        Ingredients = 3,
        /// <summary>
        /// Summary by service cook times
        /// </summary>
        SpeedOfService = 4
    }

    /// <summary>
    /// Type of preview/recall view
    /// </summary>
    public enum PreviewRecallFunc
    {
        /// <summary>
        /// Display only one order at a time
        /// </summary>
        SingleBox = 0,
        /// <summary>
        /// Display multi order boxes
        /// </summary>
        MultiBox = 1,
        /// <summary>
        /// Display entire row/page order boxes
        /// </summary>
        ByPage = 2
    }

    /// <summary>
    /// What mode the UP700 is in
    /// </summary>
    public enum ScreenMode
    {
        /// <summary>
        /// Each layout size from three to ten takes one value in every group of eight, so the same
        /// size in the next group is eight higher. For example, FiveByOne is 3 and FiveByTwo is 11.
        /// </summary>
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
        /// <summary>
        /// Notification, Production, OCS and ScreenSaver follow directly after the last summary
        /// layout. They are the non-grid screens.
        /// </summary>
        Notification = 33,
        Production = 34,
        OCS = 35,
        ScreenSaver = 36
    }

    /// <summary>
    /// Type of report
    /// </summary>
    public enum ReportType
    {
        /// <summary>
        /// Record orders that exceed time limit
        /// </summary>
        OverUnder = 0,
        /// <summary>
        /// Record based upon revenue center
        /// </summary>
        Revenue = 1,
        /// <summary>
        /// Record based upon operational mode
        /// </summary>
        Mode = 2,
        /// <summary>
        /// Drill down on a particular order
        /// </summary>
        Transaction = 3
    }

    /// <summary>
    /// Function of the blank key
    /// </summary>
    public enum BB_Overlay
    {
        /// <summary>
        /// KRS overlays only make sense with the KRS_10x2 bump bar type. Default has value 0, so it
        /// is what an unset value reads as.
        /// </summary>
        Default = 0,
        KRS_ItemView = 1,
        KRS_8 = 2,
        KRS_10 = 3,
        KRS_12 = 4,
        KRS_14 = 5,
        KRS_16 = 6
    }

    /// <summary>
    /// Blank keys/bump bar configuration
    /// </summary>
    public enum BB_Type
    {
        NEK_4x4 = 0,
        KRS_10x2 = 1
    }

    /// <summary>
    /// Chooses whether an index is built over whole orders or over individual items.
    /// </summary>
    public enum IndexBy
    {
        Order = 0,
        Item = 1
    }

    /// <summary>
    /// Active and bumped indexes come in pairs, one pair for orders and one for items, and follow
    /// the order then item grouping of IndexBy.
    /// </summary>
    public enum IndexType
    {
        ActiveOrders = 0,
        BumpedOrders = 1,
        ActiveItems = 2,
        BumpedItems = 3,
    }

    /// <summary>
    /// Values are implicit, running from 0 for None to 5 for ByMainOrStarter. Reordering the
    /// members changes their meaning.
    /// </summary>
    public enum IndexSearchParameter
    {
        None,
        ByWSNumber,
        ByServerConfig,
        ByTextValue,
        ByParkStatus,
        ByMainOrStarter,
    }

    /// <summary>
    /// Function assigned to a bump bar or keyboard key
    /// </summary>
    public enum KeyFunction
    {
        /// <summary>
        /// Null has value 0, so a key with no assignment has no function.
        /// </summary>
        Null = 0,
        /// <summary>
        /// KeyN has value N for N from 1 to 20, and BumpN has value 20 plus N. For example, Bump3
        /// is 23. This lets a key number be worked out from the value by arithmetic.
        /// </summary>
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
        /// Each mode group starts with an X member followed by sizes three to ten, so every group
        /// is nine values wide. For example, Mode3x1 is 42 and Mode3x2 is 51, one group later.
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
        ModeNotification = 77,
        ModeProduction = 78,
        ModeScreenSaver = 79,
        Preview = 80,
        Recall = 81,
        Restore = 82,
        Park = 83,
        RequestRecipe = 84,
        /// <summary>
        /// ModeOCS has value 85, after the navigation functions began, and does not sit with the
        /// other mode keys.
        /// </summary>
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
        LowerShift = 96
    }

    /// <summary>
    /// Language of the application text
    /// </summary>
    public enum LanguageType
    {
        /// <summary>
        /// The values are likely used as indexes into text tables, so the order here has to match
        /// them.
        /// </summary>
        English = 0,
        Spanish = 1,
        French = 2,
        Russian = 3,
        Simplified = 4,
        Traditional = 5
    }

    /// <summary>
    /// Mouse action assigned to a function
    /// </summary>
    public enum MouseFunction
    {
        /// <summary>
        /// Null has value 0 and means no mouse action is assigned.
        /// </summary>
        Null = 0,
        Click = 1,
        DoubleClick = 2
    }

    /// <summary>
    /// Function of the park key
    /// </summary>
    public enum ParkFunc
    {
        /// <summary>
        /// Disable has value 0, which switches the park key off when no value has been set.
        /// </summary>
        Disable = 0,
        Park = 1,
        ParkUnPark = 2,
        Recipe = 3,
        ForwardOrder = 4,
        PrintAndBumpOrder = 5,
        PrintOrder = 6
    }

    /// <summary>
    /// How items on an order are prioritized
    /// </summary>
    public enum PrioritizeFunction
    {
        /// <summary>
        /// None has value 0, which leaves item order as it came from the POS when prioritizing is
        /// not set.
        /// </summary>
        None = 0,
        Normal = 1,
        BBops = 2,
        CombineModsUsingMain = 3
    }

    /// <summary>
    /// Type of look to the application GUI
    /// </summary>
    public enum drawStyle
    {
        /// <summary>
        /// Flat has value 0, so it is the style that an unset value gives.
        /// </summary>
        Flat = 0,
        Gradient = 1
    }

    /// <summary>
    /// Functions available to Expo & Prep
    /// </summary>
    public enum enumBumpCommandList
    {
        /// <summary>
        /// No function available
        /// </summary>
        Normal = 0,
        /// <summary>
        /// Force bump
        /// </summary>
        ForceBump = 1,
        /// <summary>
        /// Touch and hold bump function
        /// </summary>
        TouchBump = 2,
        /// <summary>
        /// Touch and hold un-bump function
        /// </summary>
        TouchUnBump = 3,
        /// <summary>
        /// Touch and hold fire function
        /// </summary>
        TouchFire = 4
    }

    /// <summary>
    /// Line kinds for parsing an incoming ticket. StartLine and EndLine mark its bounds, and
    /// WhiteSpace, with value 0, is the default.
    /// </summary>
    public enum UP700LineType
    {
        /// <summary>
        /// Members are listed in the order a ticket's lines appear, from the start line to the end
        /// line.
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
}
