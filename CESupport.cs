using System;

namespace TORNEREL
{
    /// <summary>
    /// Structure to track sort entries
    /// </summary>
    public struct indexEntryStruct
    {
        /// <summary>
        /// OrderPos is the position of the order in its collection, and StartItem and EndItem are
        /// the range of its items shown in this entry.
        /// </summary>
        public int OrderPos;
        public int StartItem;
        public int EndItem;
        /// <summary>
        /// Flag if is a continue of an order
        /// </summary>
        public bool Continued;
        /// <summary>
        /// Type of order
        /// </summary>
        public OrderType Type;

        /// <summary>
        /// Store the last type of color and set of the StatusBox
        /// </summary>
        public System.Drawing.Color StatusBoxFillColor;
        /// <summary>
        /// The rectangles are stored here so that later redraws can use the same areas again.
        /// </summary>
        public System.Drawing.Rectangle StatusBoxElapsedTimeRectangle;
        public System.Drawing.Rectangle StatusBoxRectangle;

        /// <summary>
        /// LinesPerPanel and PixelsPerLine give the layout. LineCount is the number of entries used
        /// in LineRect.
        /// </summary>
        public int LinesPerPanel;
        public int PixelsPerLine;
        /// <summary>
        /// HeaderCount and FooterCount are expected to match the lengths of HeaderRect and
        /// HeaderItem, and of FooterRect and FooterItem.
        /// </summary>
        public int HeaderCount;
        public int FooterCount;
        public int LineCount;
        /// <summary>
        /// The arrays start as null in a new struct and must be allocated before use. Copying the
        /// struct copies the array references and not their contents.
        /// </summary>
        public System.Drawing.Rectangle[] LineRect;
        public System.Drawing.Rectangle OrderBoxRectangle;  // Full rectangle of the order

        public System.Drawing.Rectangle[] HeaderRect;   // Rectangle for each order header row
        public string[] HeaderItem;
        public System.Drawing.Rectangle[] FooterRect;   // Rectangle for each order footer row
        public string[] FooterItem;
    }

    /// <summary>
    /// Category of order
    /// </summary>
    public enum ordType
    {
        /// <summary>
        /// Normal has value 0 and is the default order category.
        /// </summary>
        Normal = 0,
        PBal = 1
    }

    /// <summary>
    /// Type of order display
    /// </summary>
    public enum OrderType
    {
        /// <summary>
        /// Normal order, poped from the POS
        /// </summary>
        Normal = 0,
        /// <summary>
        /// Order was sent for preview
        /// </summary>
        Preview = 1,
        /// <summary>
        /// Order was sent for recall
        /// </summary>
        Recall = 2,
    }

    /// <summary>
    /// Status of an order
    /// </summary>
    public enum ordStatus
    {
        /// <summary>
        /// Nothing on the order
        /// </summary>
        Empty = 0,
        /// <summary>
        /// Order started
        /// </summary>
        Started = 1,
        /// <summary>
        /// Order marked as completed, not used
        /// </summary>
        Complete = 2,
        /// <summary>
        /// Order was final by the user
        /// </summary>
        Finalized = 3,
        /// <summary>
        /// Order was placed on park status
        /// </summary>
        Parked = 4,
        /// <summary>
        /// Order was cancelled, still needs bumping
        /// </summary>
        Cancelled = 5,
        /// <summary>
        /// Order was bumped
        /// </summary>
        Bumped = 6,
        /// <summary>
        /// Order was parked and bumped
        /// </summary>
        BumpedParked = 7,
        /// <summary>
        /// Order was bumped, cancelled and then removed from the display
        /// </summary>
        BumpedCancelled = 8,
        /// <summary>
        /// Order is invalid
        /// </summary>
        Invalid = 9
    }

    /// <summary>
    /// Configuration of a printer
    /// </summary>
    public enum printerTypes
    {
        /// <summary>
        /// None has value 0 and means no printer is configured.
        /// </summary>
        None = 0,
        /// <summary>
        /// Epson printer
        /// </summary>
        TM88 = 1,
        /// <summary>
        /// Epson printer
        /// </summary>
        TM200 = 2,
        /// <summary>
        /// Epson printer
        /// </summary>
        TM220 = 3,
        /// <summary>
        /// Custom printer
        /// </summary>
        Custom = 4
    }

    /// <summary>
    /// Port configuration of a printer
    /// </summary>
    public enum printerInterfaces
    {
        /// <summary>
        /// None has value 0 and means no printer port is configured.
        /// </summary>
        None = 0,
        Network = 1,
        USB = 2
    }

    /// <summary>
    /// Type of POS interface
    /// </summary>
    public enum posType
    {
        /// <summary>
        /// No type selected
        /// </summary>
        None = 0,
        /// <summary>
        /// Maitre D 2005 SP4+ interface
        /// </summary>
        MaitreD_2005 = 1,
        /// <summary>
        /// Generic 001 format
        /// </summary>
        Generic001 = 2,
        /// <summary>
        /// Format found in Sharp Proprietary POS
        /// </summary>
        Sharp_UDP = 3,
        /// <summary>
        /// TELBEVEX Ghastronome serial interface
        /// </summary>
        TELBEVEX_Serial = 4
    }

    /// <summary>
    /// In split mode, where order should be placed relative to the status row
    /// </summary>
    public enum ordSplitPosition
    {
        /// <summary>
        /// Values are implicit, running from 0 for None to 2 for Bottom.
        /// </summary>
        None,
        Top,
        Bottom
    }

    /// <summary>
    /// What type of transmission is used to send an order ticket
    /// </summary>
    public enum ordTransmitType
    {
        /// <summary>
        /// Undefined
        /// </summary>
        Empty = 0,
        /// <summary>
        /// Order is sent after each individual order is entered on POS
        /// </summary>
        RealTime = 1,
        /// <summary>
        /// Order is sent after each ordered item is completed and starts a delay after each
        /// every time an item is added
        /// </summary>
        OneItemDelay = 2,
        /// <summary>
        /// Order is sent as a batch
        /// </summary>
        Batch = 3
    }
}
