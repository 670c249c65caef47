using System;
using System.Windows.Forms;

namespace TORNEREL
{
    /// <summary>
    /// The active server that is currently servicing the UP700
    /// </summary>
    public enum enumActiveServer
    {
        /// <summary>
        /// Main server is active
        /// </summary>
        Main = 0,
        /// <summary>
        /// Backup server is active
        /// </summary>
        Backup = 1,
        /// <summary>
        /// Neither is reachable
        /// </summary>
        None = 2
    }

    /// <summary>
    /// Specifies whether this base is the Main, Backup or Stand-Alone unit.
    /// </summary>
    public enum enumBaseUtilityFunction
    {
        /// <summary>
        /// This server is the main server
        /// </summary>
        Main = 0,
        /// <summary>
        /// This server is the backup server
        /// </summary>
        Backup = 1,
        /// <summary>
        /// This server is the stand-alone server and not using TAG
        /// </summary>
        StandAlone = 2
    }

    /// <summary>
    /// Configuration for adding additional buttons to a dashboard panel
    /// </summary>
    public enum enumDashPanels
    {
        /// <summary>
        /// No buttons
        /// </summary>
        None = 0,
        /// <summary>
        /// Report buttons
        /// </summary>
        Report = 1,
        /// <summary>
        /// ReDirect buttons
        /// </summary>
        ReDir = 2,
        /// <summary>
        /// Mode change buttons
        /// </summary>
        Mode = 3,
        /// <summary>
        /// Font change buttons
        /// </summary>
        Font = 4,
        /// <summary>
        /// Order function buttons
        /// </summary>
        Order = 5,
        /// <summary>
        /// Bump Box buttons
        /// </summary>
        BumpBox = 6,
        /// <summary>
        /// System Option buttons
        /// </summary>
        Option = 7,
        /// <summary>
        /// Single station buttons
        /// </summary>
        Panel8 = 8
    }

    /// <summary>
    /// Configuration for adding report buttons to a dashboard panel
    /// </summary>
    public enum enumDashReports
    {
        /// <summary>
        /// No report buttons
        /// </summary>
        None = 0,
        /// <summary>
        /// Over/Under text report
        /// </summary>
        TextOverUnder = 1,
        /// <summary>
        /// Revenue center report
        /// </summary>
        TextByRevenue = 2,
        /// <summary>
        /// Mode report
        /// </summary>
        TextByMode = 3,
        /// <summary>
        /// Transaction report
        /// </summary>
        TextByTransaction = 4,
        /// <summary>
        /// Speed of service graph report
        /// </summary>
        GraphSpeed = 5,
        /// <summary>
        /// Order count graph report
        /// </summary>
        GraphCount = 6,
        /// <summary>
        /// Sales graph report
        /// </summary>
        GraphSales = 7,
        /// <summary>
        /// Average ticket graph report
        /// </summary>
        GraphCheckAverage = 8
    }

    /// <summary>
    /// OCS display formatting
    /// </summary>
    public enum enumOCSFormat
    {
        /// <summary>
        /// Order confirmation
        /// </summary>
        OrderConfirmation = 0,
        /// <summary>
        /// Now serving listing
        /// </summary>
        NowServing = 1,
        /// <summary>
        /// Now serving individual orders
        /// </summary>
        NowServingTicket = 2
    }

    /// <summary>
    /// Configuration for what is displayed on each order
    /// </summary>
    public enum enumOrderIDToDisplay
    {
        /// <summary>
        /// Display POS order number
        /// </summary>
        OrderNumber = 0,
        /// <summary>
        /// Display POS check number
        /// </summary>
        CheckNumber = 1,
        /// <summary>
        /// Display POS table number
        /// </summary>
        TableNumber = 2
    }

    /// <summary>
    /// What type of function is used for Expo and Prep functionality
    /// </summary>
    public enum enumProdFunction
    {
        /// <summary>
        /// Disabled
        /// </summary>
        NotUsed = 0,
        /// <summary>
        /// Expo function, btn set 1
        /// </summary>
        Expo_1 = 1,
        /// <summary>
        /// Prep function, btn set 1
        /// </summary>
        Prep_1 = 2,
        /// <summary>
        /// Manager Expo function, btn set 1
        /// </summary>
        MgrExpo_1 = 3,
        /// <summary>
        /// Expo function, btn set 2
        /// </summary>
        Expo_2 = 4,
        /// <summary>
        /// Prep function, btn set 2
        /// </summary>
        Prep_2 = 5,
        /// <summary>
        /// Manager Expo function, btn set 2
        /// </summary>
        MgrExpo_2 = 6,
        /// <summary>
        /// Expo function, btn set 3
        /// </summary>
        Expo_3 = 7,
        /// <summary>
        /// Prep function, btn set 3
        /// </summary>
        Prep_3 = 8,
        /// <summary>
        /// Manager Expo function, btn set 3
        /// </summary>
        MgrExpo_3 = 9,
    }

    /// <summary>
    /// Screen modes used in Production
    /// </summary>
    public enum enumScreenMode
    {
        /// <summary>
        /// Members carry no explicit values, so each one's number is its position in this list.
        /// Inserting or reordering members shifts every later value and changes any number already
        /// stored or compared.
        /// </summary>
        Three,
        Four,
        Five,
        Six,
        ThreeX2,
        FourX2,
        FiveX2,
        SixX2,
        /// <summary>
        /// Split and Summary layouts follow the same Three to Six order as the plain and X2
        /// layouts, so a layout size maps to the same offset inside each group of four.
        /// </summary>
        ThreeSplit,
        FourSplit,
        FiveSplit,
        SixSplit,
        ThreeSummary,
        FourSummary,
        FiveSummary,
        SixSummary,
        /// <summary>
        /// Notification, Production and OCS take the values after the sixteen numbered layouts, so
        /// any code that counts or checks ranges over the layouts has to stop before this member.
        /// </summary>
        Notification,
        Production,
        OCS
    }

    /// <summary>
    /// Type of data to display on status boxes
    /// </summary>
    public enum enumStatusBoxDataType
    {
        /// <summary>
        /// None is the first member and so has value 0, which is what a default or zeroed status
        /// box setting reads as.
        /// </summary>
        None,
        WorkstationNumber,
        OrderAmount,
        OrderNumber,
        Server,
        RevenueCenter,
        Mode,
        CustomerCount,
        /// <summary>
        /// Values run from 0 to 8 in the order listed. Adding a new data type at the end keeps the
        /// existing values unchanged.
        /// </summary>
        CustomerName
    }

    /// <summary>
    /// Function to execute on the order when touched
    /// </summary>
    public enum enumTouchFunction
    {
        /// <summary>
        /// No function
        /// </summary>
        None = 0,
        /// <summary>
        /// Execute Preview proceedure
        /// </summary>
        Preview = 1,
        /// <summary>
        /// Execute Recall proceedure
        /// </summary>
        Recall = 2,
        /// <summary>
        /// Execute Restore proceedure
        /// </summary>
        Restore = 3,
        /// <summary>
        /// Access Dashboard
        /// </summary>
        Dashboard = 4,
        /// <summary>
        /// Bump order
        /// </summary>
        Bump = 5,
        /// <summary>
        /// Fire Order
        /// </summary>
        Fire = 6,
        /// <summary>
        /// Forward order to expo
        /// </summary>
        Forward = 7,
        /// <summary>
        /// Print order
        /// </summary>
        Print = 8,
        /// <summary>
        /// Show recipes
        /// </summary>
        Recipe = 9,
        /// <summary>
        /// Park order
        /// </summary>
        Park = 10
    }

    /// <summary>
    /// Structure to hold excluded lines in an order
    /// </summary>
    public struct excludeEntryStruct
    {
        /// <summary>
        /// Each entry identifies an order by ID, number and POS time stamp together, and marks the
        /// range of its item lines that is excluded.
        /// </summary>
        public string OrderID;
        public string OrderNumber;
        public DateTime POSTimeStamp;
        /// <summary>
        /// StartItem and EndItem bound the excluded lines. Whether EndItem is inclusive depends on
        /// the code that reads the entry.
        /// </summary>
        public int StartItem;
        public int EndItem;
    }
    
    /// <summary>
    /// Filter on graph report
    /// </summary>
    public enum graphDataFilter
    {
        /// <summary>
        /// No filter
        /// </summary>
        NoFilter = 0,
        /// <summary>
        /// Filter on revenue center
        /// </summary>
        ByRevenue = 1,
        /// <summary>
        /// Filter on mode type
        /// </summary>
        ByMode = 2
    }

    /// <summary>
    /// Bar graph formats
    /// </summary>
    public enum graphDataFormat
    {
        /// <summary>
        /// Order cook time
        /// </summary>
        ServiceSpeed = 0,
        /// <summary>
        /// Display count
        /// </summary>
        Count = 1,
        /// <summary>
        /// Display sales
        /// </summary>
        Sales = 2,
        /// <summary>
        /// Total sales divided by count
        /// </summary>
        TicketAverage = 3
    }
}
