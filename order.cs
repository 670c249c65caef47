/*
 * Models one kitchen order as parallel fixed-size arrays at three levels: raw POS data lines kept
 * as byte arrays, raw items parsed from them, and formatted items that FormatOrder derives from
 * the raw items. FormatOrder fills the formatted arrays through PrioritizeNormal and then runs a
 * chain of filter and consolidation passes. Each pass copies the formatted items into a scratch
 * order, builds a new result order and writes it back with CopyInFormattedItemsFrom. ToBytes and
 * FromBytes store the order as name, type code and value records, and ToRawDataBytes re-emits raw
 * lines for forwarding. Counts use -1 for empty, and loops run up to the count inclusive.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;


namespace TORNEREL
{
    public partial class order : ICloneable
    {
        // Private Variables
        private int m_nMaxRawLines;
        /// <summary>
        /// Capacity of every raw item and formatted item array, set from CONSTANT.MAX_ITEMS in the
        /// constructor and never changed afterwards. Nothing in this class grows an array, so any
        /// index at or above this value throws IndexOutOfRangeException. FromBytes rejects a
        /// RawItemCount that would need such an index before it stores the count.
        /// </summary>
        private int m_nMaxItems;
        /// <summary>
        /// Length of the header text array. ToBytes writes one HeaderText record per slot.
        /// FromBytes keeps only as many incoming HeaderText records as this array holds, and it
        /// reads and drops the rest so the stream stays aligned.
        /// </summary>
        private int m_nMaxHeaders;
        /// <summary>
        /// Length of the footer text array. ToBytes and FromBytes handle it the same way as the
        /// header slots: one record per slot on write, and any extras read and discarded on load.
        /// </summary>
        private int m_nMaxFooters;

        // Data POS sez is raw
        private byte[][] m_abytRawData;
        /// <summary>
        /// Index of the last filled raw line, not the number of lines. A value of -1 means no
        /// lines, and 0 means only m_abytRawData[0] is in use. Every loop over raw lines, including
        /// those in ToBytes and ToRawDataBytes, runs from 0 to this value inclusive, so lines
        /// beyond it are ignored even if they still hold old bytes.
        /// </summary>
        private int m_nRawDataCount;
        /// <summary>
        /// Chooses how ToRawDataBytes frames the raw lines. Only the string values named in its
        /// switch produce output. Any other value, including the empty string set by the
        /// constructor, makes ToRawDataBytes return an empty array.
        /// </summary>
        private string m_strRawDataType;
        private bool m_bRawDataChanged;
        private int m_nRawDataMDClearCount;
        private int m_nRawDataMDClearExtSeq;

        private string m_strOnLineOrderNumber;
        private string m_strOrderNumber;
        private ordType m_OrderType;
        private string m_strOrderID;
        /// <summary>
        /// Starts at -1 and is only stored, serialised and restored in this file. Nothing here
        /// interprets its value.
        /// </summary>
        private int m_nOrderPointer;
        /// <summary>
        /// Kept as text, zero-padded to two characters by its setter. FormatOrder converts it back
        /// to an integer and compares it with the web-orders station number. A value that is not
        /// numeric makes that conversion throw, which is caught, so the order simply counts as a
        /// non-web order.
        /// </summary>
        private string m_strWSNumber;
        private string m_strWSDesc;
        /// <summary>
        /// The tax, amount, coupon and discount values are kept exactly as the POS supplied them,
        /// as text. This class never parses or totals them; it only stores and serialises them.
        /// </summary>
        private string m_strTax;
        private string m_strOrderAmount;
        private string m_strOrderCoupon;
        private string m_strOrderDiscount;
        private ordSplitPosition m_SplitPosition;
        private string m_strServerName;
        private string m_strRevenueName;
        private string m_strModeName;
        private string m_strRemark1;
        private string m_strRemark2;
        private string m_strRemark3;
        private ordTransmitType m_TransmitType;
        /// <summary>
        /// Order status, starting at Empty. Its setter watches for the Started to Complete change
        /// to raise the print flag. FromBytes restores the field directly, so a load never raises
        /// that flag.
        /// </summary>
        private ordStatus m_OrderStatus;
        /// <summary>
        /// Order-level cook status, starting at NotFired. It is stored and serialised here.
        /// AllItemsFired and AllItemsBumped examine the per-item statuses in m_aRawItemCookStatus
        /// instead.
        /// </summary>
        private ordCookStatus m_OrderCookStatus;
        /// <summary>
        /// The default DateTime value stands for not ready yet. AllItemsBumped and the
        /// MgrExpo_BumpRcvdFromExpo setter stamp the current time only while this still equals new
        /// DateTime(). AllItemsBumped on an expo station resets it to that default as soon as any
        /// positive main or combo is not bumped.
        /// </summary>
        private DateTime m_Expo_LocalTimeOrderReady;
        /// <summary>
        /// Set when the expo station's bump arrives. While it is false, AllItemsBumped on a manager
        /// expo returns false even if every line is bumped, so the order is not reported complete
        /// there.
        /// </summary>
        private bool m_bMgrExpo_BumpRcvdFromExpo;
        private bool m_bExpoPrep_DiscoverySent;
        private int m_OrderCourseNumber;
        private bool m_bBreakIn;
        private bool m_bPaid;
        /// <summary>
        /// The six timestamps below start at the default DateTime value. Their setters remove
        /// milliseconds, and ToBytes and FromBytes carry them as text through
        /// CVM.ConvertDateToString and CVM.ConvertStringToDate.
        /// </summary>
        private DateTime m_dateLocalTimeStarted;
        private DateTime m_dateLocalTimeCompleted;
        private DateTime m_dateLocalTimeParked;
        private DateTime m_dateLocalTimeBumped;
        private DateTime m_datePOSTimeStarted;
        private DateTime m_datePOSTimeCompleted;
        private string[] m_astrHeaderText;
        private string[] m_astrFooterText;
        /// <summary>
        /// Whole-order selection flag. Depending on whether touch input is enabled, its setter
        /// either propagates the value to every line of this order or clears the flag on every
        /// other order.
        /// </summary>
        private bool m_bOrderSelected;
        /// <summary>
        /// Starts as the text "0" rather than an empty string. It is stored and serialised without
        /// any formatting or padding.
        /// </summary>
        private string m_strPagerNumber;
        private bool m_bTrainingMode;
        /// <summary>
        /// Set to true by the OrderStatus setter on a Started to Complete change when the
        /// PrintOnOrderReceived option is on. In this file it is cleared only by an explicit
        /// assignment or a load.
        /// </summary>
        private bool m_bPrintOnOrderReceived;
        private bool m_bOrderOnHold;
        /// <summary>
        /// Holds the time the order last went on hold, without milliseconds, or the default
        /// DateTime while it is not on hold. It has only a getter and changes through OrderOnHold
        /// or FromBytes.
        /// </summary>
        private DateTime m_dateTimeOrderPlacedOnHold;
        private string m_strOrder_Date;
        private string m_strTable_Number;
        private string m_strServer_Number;
        private string m_strCustomer_Name;
        private string m_strCustomer_Phone;
        private string m_strCustomer_Address;
        private string m_strCustomer_City;
        private string m_strCustomer_State;
        private string m_strCustomer_Delivery_Date;
        private string m_strCustomer_Delivery_Time;
        private float m_sglLongestItemCookTime;
        private bool m_bLongToneSounded;
        private string m_strCheck_Number;
        /// <summary>
        /// Starts as true for a new order, while m_bLongToneSounded starts as false. Both are only
        /// stored and serialised in this file.
        /// </summary>
        private bool m_bNeedsShortBeep;

        // RawItems are unformatted items
        private string[] m_astrRawItemID;
        /// <summary>
        /// Each raw item array below is indexed by raw item number 0..m_nRawItemCount, and slot i
        /// in every array describes the same item. Anything that removes or reorders raw items,
        /// such as RemoveEmptyItems_FromRawItems, has to move every one of these arrays together.
        /// Otherwise fields from different items end up in the same slot.
        /// </summary>
        private string[] m_astrRawItemText;
        private string[] m_astrRawItemTextAlt;
        private string[] m_astrRawItemQty;
        private itemType[] m_aRawItemType;
        private bool[] m_abRawItemIsBuildItem;
        private itemSign[] m_aRawItemSign;
        private string[] m_astrRawItemAmount;
        private string[] m_astrRawItemDest;
        private System.Drawing.Color[] m_aRawItemColor;
        private itemCookStatus[] m_aRawItemCookStatus;
        /// <summary>
        /// The IPsOfPreps text and the PrepCount value of each raw item are only stored, compacted
        /// and serialised in this file. Neither has a formatted counterpart, so FormatOrder does
        /// not copy them.
        /// </summary>
        private string[] m_astrRawItem_IPsOfPreps;
        private int[] m_aintRawItem_PrepCount;
        /// <summary>
        /// Sort key for PrioritizeNormal. A value of 0 pins the line in place and splits the other
        /// lines into runs that are sorted separately. PrioritizeRennoVia later reads three digits
        /// from the copied formatted priority, so for that option the decimal text must be at least
        /// ten digits long.
        /// </summary>
        private long[] m_alngRawItemPriority;
        private DateTime[] m_adateRawItemStartTime;
        private float[] m_asglRawItemCookTime;
        private DateTime[] m_adateRawItemBumpTime;
        private int[] m_aintRawItemClientNumber;
        private int[] m_aintRawItemFlexSequenceNumber;
        private int[] m_aintRawItemCourseNumber;
        /// <summary>
        /// Reset to -1 by the constructor, a value that is never a valid raw line index. It is
        /// copied, compacted and serialised along with the other raw item fields.
        /// </summary>
        private int[] m_aintRawItem_SourceRawDataLine;
        private string[] m_astrRaw_Item_ID;
        private string[] m_astrRaw_Alt_Item_ID;
        private string[] m_astrRaw_Dept_ID;
        private string[] m_astrRaw_Cat_ID;
        private string[] m_astrRaw_Line_ID;
		private String[] m_astrRaw_Course;
        private string[] m_astrRaw_Parent_Item;
        private string[] m_astrRaw_Item_Priority;
        private string[] m_astrRaw_Item_Full_AltDesc;
        private string[] m_astrRaw_Item_RecipeID;
        private string[] m_astrRaw_Item_PrintFirst;
        private string[] m_astrRaw_ItemIngredient;
        private int[] m_aintRaw_ItemIngredientQty;
        /// <summary>
        /// Per-line selection state for raw items. OrderSelected sets or clears it for every line
        /// when touch is enabled, and DoubleCheckItemsSelected makes each modifier follow the state
        /// of the main above it.
        /// </summary>
        private bool[] m_abRaw_Item_Selected;
        /// <summary>
        /// Per-line touch bump flag. RemoveTouchBumpedItemsFromFormattedItems leaves bumped lines
        /// out of the formatted items, and AllItemsTouchBumped, ContainsStarters and
        /// ContainsCourse1 read it directly from the raw items.
        /// </summary>
        private bool[] m_abRaw_Item_Bumped_By_Touch;
        /// <summary>
        /// Index of the last raw item, -1 when there are none. PrioritizeNormal copies exactly this
        /// many items plus one into the formatted arrays, so the value must be correct before
        /// FormatOrder runs.
        /// </summary>
        private int m_nRawItemCount;

        // Items are formatted items
        private string[] m_astrItemText;
        /// <summary>
        /// The formatted arrays repeat most raw item fields, but every FormatOrder call overwrites
        /// them. After prioritising and consolidation, formatted slot i usually describes a
        /// different raw item than raw slot i. m_astrItemsPositionInRawItems is the only field that
        /// leads back to the raw items.
        /// </summary>
        private string[] m_astrItemTextAlt;
        private string[] m_astrItemQty;
        private itemType[] m_aItemType;
        private bool[] m_abIsBuildItem;
        private itemSign[] m_aItemSign;
        private string[] m_astrItemDest;
        private System.Drawing.Color[] m_aItemColor;
        private itemCookStatus[] m_aItemCookStatus;
        /// <summary>
        /// Declared as long despite its name because it receives the long raw priorities.
        /// PrioritizeRennoVia reads digits out of its decimal text, and ConsolidateModList counts
        /// modifiers in it on With lines.
        /// </summary>
        private long[] m_aintItemPriority;
        private DateTime[] m_adateItemStartTime;
        private float[] m_asglItemCookTime;
        private DateTime[] m_adateItemBumpTime;
        private int[] m_aintItemClientNumber;
        private int[] m_aintItemCourseNumber;
        private string[] m_astrItemRecipeID;
        private string[] m_astrItemPrintFirst;
        private string[] m_astrItemDeptID;
        private string[] m_astrItemCatID;
        private string[] m_astrItemIngredient;
        private int[] m_aintItemIngredientQty;
        /// <summary>
        /// Holds one three-digit raw index per raw item that produced this formatted line, run
        /// together. Lines created during formatting, such as With lines and recorded modifiers,
        /// get an empty string here and so map to no client.
        /// </summary>
        private string[] m_astrItemsPositionInRawItems;
        private bool[] m_abItemSelected;
        private bool[] m_abItemBumpedByTouch;
        /// <summary>
        /// Index of the last formatted item, -1 when there are none. Filter passes rebuild it
        /// through CopyInFormattedItemsFrom, so it can end up lower than m_nRawItemCount.
        /// </summary>
        private int m_nItemCount;

        /// <summary>
        /// Value fields such as the counts, flags and strings are copied. Changing RawItemCount or
        /// OrderNumber on the clone therefore does not affect this order, even though writes into
        /// the shared arrays do.
        /// </summary>
        public object Clone()
        {
            // This is a shallow copy: the clone shares every array with this order, so changing an
            // item on one changes it on the other.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Raw arrays hold 203 lines, or five times that (1015) for Sharp_UDP. All counts start at
        /// -1, meaning empty, and loops run up to and including the count.
        /// </summary>
        public order()
        {
            m_nMaxRawLines = 203;
            // CVM.PosType is read only here, so an order's raw line capacity is fixed when the
            // order is created. Changing the POS type later does not resize orders that already
            // exist.
            if (CVM.PosType == posType.Sharp_UDP)
            {
                m_nMaxRawLines = m_nMaxRawLines * 5;
            }
            // These constants size every item, header and footer array in this order. FromBytes
            // checks the counts it loads against the same sizes.
            m_nMaxItems = CONSTANT.MAX_ITEMS;
            m_nMaxHeaders = CONSTANT.MAX_HEADERS;
            m_nMaxFooters = CONSTANT.MAX_FOOTERS;

            // Initialize Arrays
            m_abytRawData = new byte[m_nMaxRawLines][];
            m_nRawDataCount = -1;
            m_strRawDataType = "";
            // Unused raw lines start as zero-length arrays rather than null, so reading .Length or
            // writing one of them does not throw.
            for (int i = 0; i < m_nMaxRawLines; i++)
            {
                m_abytRawData[i] = new byte[0];
            }
            m_bRawDataChanged = false;
            m_nRawDataMDClearCount = 0;
            m_nRawDataMDClearExtSeq = 0;
            m_strOnLineOrderNumber = "";
            m_strOrderNumber = "";
            m_OrderType = ordType.Normal;
            m_strOrderID = "";
            // -1 is the reset value of every count in this class. OrderPointer also starts with it
            // and is only stored and serialised.
            m_nOrderPointer = -1;
            m_strWSNumber = "";
            m_strWSDesc = "";
            m_strTax = "";
            m_strOrderAmount = "";
            m_strOrderCoupon = "";
            m_strOrderDiscount = "";
            m_SplitPosition = ordSplitPosition.Top;
            m_strServerName = "";
            m_strRevenueName = "";
            m_strModeName = "";
            m_strRemark1 = "";
            m_strRemark2 = "";
            m_strRemark3 = "";
            m_TransmitType = ordTransmitType.Empty;
            m_OrderStatus = ordStatus.Empty;
            m_OrderCookStatus = ordCookStatus.NotFired;
            m_Expo_LocalTimeOrderReady = new DateTime();
            m_bMgrExpo_BumpRcvdFromExpo = false;
            m_bExpoPrep_DiscoverySent = false;
            m_OrderCourseNumber = 0;
            m_bBreakIn = false;
            m_bPaid = false;
            m_dateLocalTimeStarted = new DateTime();
            m_dateLocalTimeCompleted = new DateTime();
            m_dateLocalTimeParked = new DateTime();
            m_dateLocalTimeBumped = new DateTime();
            m_datePOSTimeStarted = new DateTime();
            m_datePOSTimeCompleted = new DateTime();
            m_astrHeaderText = new string[m_nMaxHeaders];
            for (int i = 0; i < m_nMaxHeaders; i++)
            {
                m_astrHeaderText[i] = "";
            }
            m_astrFooterText = new string[m_nMaxFooters];
            for (int i = 0; i < m_nMaxFooters; i++)
            {
                m_astrFooterText[i] = "";
            }
            m_bOrderSelected = false;
            m_strPagerNumber = "0";
            m_bTrainingMode = false;
            m_bPrintOnOrderReceived = false;
            m_bOrderOnHold = false;
            m_dateTimeOrderPlacedOnHold = new DateTime();
            m_strOrder_Date = "";
            m_strTable_Number = "";
            m_strServer_Number = "";
            m_strCustomer_Name = "";
            m_strCustomer_Phone = "";
            m_strCustomer_Address = "";
            m_strCustomer_City = "";
            m_strCustomer_State = "";
            m_strCustomer_Delivery_Date = "";
            m_strCustomer_Delivery_Time = "";
            m_sglLongestItemCookTime = 0.0f;
            m_strCheck_Number = "";
            // A new order starts out needing its short beep, and no long tone has sounded yet.
            m_bNeedsShortBeep = true;
            m_bLongToneSounded = false;
            m_astrRawItemID = new string[m_nMaxItems];
            m_astrRawItemText = new string[m_nMaxItems];
            m_astrRawItemTextAlt = new string[m_nMaxItems];
            m_astrRawItemQty = new string[m_nMaxItems];
            m_aRawItemType = new itemType[m_nMaxItems];
            m_abRawItemIsBuildItem = new bool[m_nMaxItems];
            m_aRawItemSign = new itemSign[m_nMaxItems];
            m_astrRawItemAmount = new string[m_nMaxItems];
            m_astrRawItemDest = new string[m_nMaxItems];
            m_aRawItemColor = new System.Drawing.Color[m_nMaxItems];
            m_aRawItemCookStatus = new itemCookStatus[m_nMaxItems];
            m_astrRawItem_IPsOfPreps = new string[m_nMaxItems];
            m_aintRawItem_PrepCount = new int[m_nMaxItems];
            m_alngRawItemPriority = new long[m_nMaxItems];
            m_adateRawItemStartTime = new DateTime[m_nMaxItems];
            m_asglRawItemCookTime = new float[m_nMaxItems];
            m_adateRawItemBumpTime = new DateTime[m_nMaxItems];
            m_aintRawItemClientNumber = new int[m_nMaxItems];
            m_aintRawItemFlexSequenceNumber = new int[m_nMaxItems];
            m_aintRawItemCourseNumber = new int[m_nMaxItems];
            m_aintRawItem_SourceRawDataLine = new int[m_nMaxItems];
            m_astrRaw_Item_ID = new string[m_nMaxItems];
            m_astrRaw_Alt_Item_ID = new string[m_nMaxItems];
            m_astrRaw_Dept_ID = new string[m_nMaxItems];
            m_astrRaw_Cat_ID = new string[m_nMaxItems];
            m_astrRaw_Line_ID = new string[m_nMaxItems];
            m_astrRaw_Parent_Item = new string[m_nMaxItems];
            m_astrRaw_Item_Priority = new string[m_nMaxItems];
            m_astrRaw_Item_Full_AltDesc = new string[m_nMaxItems];
            m_astrRaw_Item_RecipeID = new string[m_nMaxItems];
            m_astrRaw_Item_PrintFirst = new string[m_nMaxItems];
            m_astrRaw_ItemIngredient = new string[m_nMaxItems];
            m_aintRaw_ItemIngredientQty = new int[m_nMaxItems];
            m_abRaw_Item_Selected = new bool[m_nMaxItems];
            m_abRaw_Item_Bumped_By_Touch = new bool[m_nMaxItems];
            // The raw and formatted counts both start at -1, so loops such as those in
            // PrioritizeNormal and MenuItemCount do nothing on a freshly built order.
            m_nRawItemCount = -1;
            for (int i = 0; i < m_nMaxItems; i++)
            {
                m_astrRawItemID[i] = "";
                m_astrRawItemText[i] = "";
                m_astrRawItemTextAlt[i] = "";
                m_astrRawItemQty[i] = "";
                m_aRawItemType[i] = itemType.Empty;
                m_abRawItemIsBuildItem[i] = false;
                m_aRawItemSign[i] = itemSign.Empty;
                m_astrRawItemAmount[i] = "";
                m_astrRawItemDest[i] = "";
                // New raw and formatted lines default to white. ToBytes stores each raw colour as
                // an ARGB integer.
                m_aRawItemColor[i] = System.Drawing.Color.White;
                m_aRawItemCookStatus[i] = itemCookStatus.Empty;
                m_astrRawItem_IPsOfPreps[i] = "";
                m_aintRawItem_PrepCount[i] = 0;
                m_alngRawItemPriority[i] = 0;
                m_adateRawItemStartTime[i] = new DateTime();
                m_asglRawItemCookTime[i] = 0.0f;
                m_adateRawItemBumpTime[i] = new DateTime();
                m_aintRawItemClientNumber[i] = 0;
                m_aintRawItemFlexSequenceNumber[i] = 0;
                // Every other raw item field resets to an empty string, zero, false or Empty. This
                // one resets to -1.
                m_aintRawItem_SourceRawDataLine[i] = -1;
                m_astrRaw_Item_ID[i] = "";
                m_astrRaw_Alt_Item_ID[i] = "";
                m_astrRaw_Dept_ID[i] = "";
                m_astrRaw_Cat_ID[i] = "";
                m_astrRaw_Line_ID[i] = "";
                m_aintRawItemCourseNumber[i] = 0;
                m_astrRaw_Parent_Item[i] = "";
                m_astrRaw_Item_Priority[i] = "";
                m_astrRaw_Item_Full_AltDesc[i] = "";
                m_astrRaw_Item_RecipeID[i] = "";
                // Print-first defaults to the text "0". ConsolidateSimple treats only the exact
                // text "1" as print-first, and the consolidation passes merge only items whose
                // print-first text is equal.
                m_astrRaw_Item_PrintFirst[i] = "0";
                m_astrRaw_ItemIngredient[i] = "";
                m_aintRaw_ItemIngredientQty[i] = 0;
                m_abRaw_Item_Selected[i] = false;
                m_abRaw_Item_Bumped_By_Touch[i] = false;
            }
            // Items are formatted items
            m_astrItemText = new string[m_nMaxItems];
            m_astrItemTextAlt = new string[m_nMaxItems];
            m_astrItemQty = new string[m_nMaxItems];
            m_aItemType = new itemType[m_nMaxItems];
            m_abIsBuildItem = new bool[m_nMaxItems];
            m_aItemSign = new itemSign[m_nMaxItems];
            m_astrItemDest = new string[m_nMaxItems];
            m_aItemColor = new System.Drawing.Color[m_nMaxItems];
            m_aItemCookStatus = new itemCookStatus[m_nMaxItems];
            m_aintItemPriority = new long[m_nMaxItems];
            m_adateItemStartTime = new DateTime[m_nMaxItems];
            m_asglItemCookTime = new float[m_nMaxItems];
            m_adateItemBumpTime = new DateTime[m_nMaxItems];
            m_aintItemClientNumber = new int[m_nMaxItems];
            m_aintItemCourseNumber = new int[m_nMaxItems];
            m_astrItemRecipeID = new string[m_nMaxItems];
            m_astrItemPrintFirst = new string[m_nMaxItems];
            m_astrItemDeptID = new string[m_nMaxItems];
            m_astrItemCatID = new string[m_nMaxItems];
            m_astrItemIngredient = new string[m_nMaxItems];
            m_aintItemIngredientQty = new int[m_nMaxItems];
            m_abItemSelected = new bool[m_nMaxItems];
            m_astrItemsPositionInRawItems = new string[m_nMaxItems];
            m_abItemBumpedByTouch = new bool[m_nMaxItems];
            m_nItemCount = -1;
            for (int i = 0; i < m_nMaxItems; i++)
            {
                m_astrItemText[i] = "";
                m_astrItemTextAlt[i] = "";
                m_astrItemQty[i] = "";
                m_aItemType[i] = itemType.Empty;
                m_abIsBuildItem[i] = false;
                m_aItemSign[i] = itemSign.Empty;
                m_astrItemDest[i] = "";
                m_aItemColor[i] = System.Drawing.Color.White;
                m_aItemCookStatus[i] = itemCookStatus.Empty;
                m_aintItemPriority[i] = 0;
                m_adateItemStartTime[i] = new DateTime();
                m_asglItemCookTime[i] = 0.0f;
                m_adateItemBumpTime[i] = new DateTime();
                m_aintItemClientNumber[i] = 0;
                m_aintItemCourseNumber[i] = 0;
                m_astrItemRecipeID[i] = "";
                m_astrItemPrintFirst[i] = "0";
                m_astrItemDeptID[i] = "";
                m_astrItemCatID[i] = "";
                m_astrItemIngredient[i] = "";
                m_aintItemIngredientQty[i] = 0;
                m_astrItemsPositionInRawItems[i] = "";
                m_abItemSelected[i] = false;
                m_abItemBumpedByTouch[i] = false;
            }
        }

        #region Properties

        /// <summary>
        /// The getter returns the live jagged array, not a copy, and the setter replaces it
        /// outright. After a replacement, the new array's length becomes the limit FromBytes checks
        /// against, instead of the capacity the constructor chose.
        /// </summary>
        public byte[][] RawData
        {
            get
            {
                return m_abytRawData;
            }
            set
            {
                m_abytRawData = value;
            }
        }

        /// <summary>
        /// Stored without any range check. FromBytes is the only place in this file that validates
        /// a raw data count before storing it.
        /// </summary>
        public int RawDataCount
        {
            get
            {
                return m_nRawDataCount;
            }
            set
            {
                m_nRawDataCount = value;
            }
        }

        public string RawDataType
        {
            get
            {
                return m_strRawDataType;
            }
            set
            {
                m_strRawDataType = value;
            }
        }

        public bool RawDataChanged
        {
            get
            {
                return m_bRawDataChanged;
            }
            set
            {
                m_bRawDataChanged = value;
            }
        }

        public int RawDataMDClearCount
        {
            get
            {
                return m_nRawDataMDClearCount;
            }
            set
            {
                m_nRawDataMDClearCount = value;
            }
        }

        public int RawDataMDClearExtSeq
        {
            get
            {
                return m_nRawDataMDClearExtSeq;
            }
            set
            {
                m_nRawDataMDClearExtSeq = value;
            }
        }

        public string GetDisplayableOrderNumber
        {
            // Get the formatted OrderNumber string which will be displayed
            // as the ID for this order on-screen and when printing the order.
            get
            {
                string strOrderNumber;

                // The option is read on every call, so changing it changes the number shown for
                // every order at once. Any option value without its own case falls to the default
                // branch and shows the order number.
                switch (CVM.Options.OrderIDToDisplay)
                {
                    case enumOrderIDToDisplay.CheckNumber:
                        strOrderNumber = m_strCheck_Number;
                        break;
                    case enumOrderIDToDisplay.TableNumber:
                        strOrderNumber = m_strTable_Number;
                        if (CVM.PosType == posType.TELBEVEX_Serial)
                        {
                            // On TELBEVEX_Serial, "00000" means no table. In that case the table and
                            // order numbers swap roles.
                            if (m_strTable_Number == "00000")
                            {
                                strOrderNumber = m_strOrderNumber;
                            }
                        }
                        break;
                    case enumOrderIDToDisplay.OrderNumber:
                        strOrderNumber = m_strOrderNumber;
                        // On TELBEVEX_Serial, the OrderNumber option shows the table number
                        // whenever a table is present. For example, table "00012" with order
                        // "00042" shows "00012", while table "00000" shows "00042". The
                        // TableNumber branch above gives the same results for the same inputs.
                        if (CVM.PosType == posType.TELBEVEX_Serial)
                        {
                            if (m_strTable_Number != "00000")
                            {
                                strOrderNumber = m_strTable_Number;
                            }
                        }
                        break;
                    default:
                        strOrderNumber = m_strOrderNumber;
                        break;
                }

                // An online order number always takes precedence over the option chosen above.
                if (m_strOnLineOrderNumber != "")
                {
                    strOrderNumber = m_strOnLineOrderNumber;
                }
                return strOrderNumber;
            }
            // This property should not be given a value
            set
            { }
        }

        public string OnLineOrderNumber
        {
            get
            {
                return m_strOnLineOrderNumber;
            }
            set
            {
                // Any value set here, even an empty one, becomes at least five characters long. It
                // is then non-empty, so it overrides the displayed number.
                m_strOnLineOrderNumber = value.PadLeft(5, ' ');
            }
        }

        public string OrderNumber
        {
            get
            {
                return m_strOrderNumber;
            }
            set
            {
                // For example, "42" becomes "00042". Longer values are not truncated.
                m_strOrderNumber = value.PadLeft(5, '0');
            }
        }

        public ordType OrderType
        {
            get
            {
                return m_OrderType;
            }
            set
            {
                m_OrderType = value;
            }
        }

        public string OrderID
        {
            get
            {
                return m_strOrderID;
            }
            // Zero-padded to eight characters, so "123" becomes "00000123", and longer values are
            // kept whole. FromBytes assigns the field directly, so a loaded ID is not padded
            // again.
            set
            {
                m_strOrderID = value.PadLeft(8, '0');
            }
        }

        public int OrderPointer
        {
            get
            {
                return m_nOrderPointer;
            }
            set
            {
                m_nOrderPointer = value;
            }
        }

        public string WSNumber
        {
            get
            {
                return m_strWSNumber;
            }
            // For example, "7" becomes "07" and "12" stays "12". FromBytes assigns the field
            // directly without padding, so a loaded value is kept as stored.
            set
            {
                m_strWSNumber = value.PadLeft(2, '0');
            }
        }

        public string WSDesc
        {
            get
            {
                return m_strWSDesc;
            }
            set
            {
                m_strWSDesc = value;
            }
        }

        public string Tax
        {
            get
            {
                return m_strTax;
            }
            set
            {
                m_strTax = value;
            }
        }

        public string OrderAmount
        {
            get
            {
                return m_strOrderAmount;
            }
            set
            {
                m_strOrderAmount = value;
            }
        }

        public string OrderCoupon
        {
            get
            {
                return m_strOrderCoupon;
            }
            set
            {
                m_strOrderCoupon = value;
            }
        }

        public string OrderDiscount
        {
            get
            {
                return m_strOrderDiscount;
            }
            set
            {
                m_strOrderDiscount = value;
            }
        }

        public ordSplitPosition SplitPosition
        {
            get
            {
                return m_SplitPosition;
            }
            set
            {
                m_SplitPosition = value;
            }
        }

        public string ServerName
        {
            get
            {
                return m_strServerName;
            }
            set
            {
                m_strServerName = value;
            }
        }

        public string RevenueName
        {
            get
            {
                return m_strRevenueName;
            }
            set
            {
                m_strRevenueName = value;
            }
        }

        public string ModeName
        {
            get
            {
                return m_strModeName;
            }
            set
            {
                m_strModeName = value;
            }
        }

        public string Remark1
        {
            get
            {
                return m_strRemark1;
            }
            set
            {
                m_strRemark1 = value;
            }
        }

        public string Remark2
        {
            get
            {
                return m_strRemark2;
            }
            set
            {
                m_strRemark2 = value;
            }
        }

        public string Remark3
        {
            get
            {
                return m_strRemark3;
            }
            set
            {
                m_strRemark3 = value;
            }
        }

        public ordTransmitType TransmitType
        {
            get
            {
                return m_TransmitType;
            }
            set
            {
                m_TransmitType = value;
            }
        }

        public ordStatus OrderStatus
        {
            get
            {
                return m_OrderStatus;
            }
            set
            {
                // The print flag is set only on a Started to Complete change. Other changes never
                // clear it.
                if (m_OrderStatus == ordStatus.Started && value == ordStatus.Complete)
                {
                    // The option is read at the moment of the change. Switching it on later does
                    // not mark orders that completed earlier, and switching it off does not clear
                    // flags already set.
                    if (CVM.Options.PrintOnOrderReceived)
                    {
                        m_bPrintOnOrderReceived = true;
                    }
                }
                m_OrderStatus = value;
            }
        }

        public ordCookStatus OrderCookStatus
        {
            get
            {
                return m_OrderCookStatus;
            }
            set
            {
                m_OrderCookStatus = value;
            }
        }

        public DateTime Expo_LocalTimeOrderReady
        {
            get
            {
                return m_Expo_LocalTimeOrderReady;
            }
            // Milliseconds are removed, so 12:00:05.730 is stored as 12:00:05.000. The default
            // DateTime has zero milliseconds, so assigning new DateTime() here still gives a value
            // equal to new DateTime(), which the not-ready checks depend on.
            set
            {
                value = value.Subtract(new System.TimeSpan(0, 0, 0, 0, value.Millisecond));
                m_Expo_LocalTimeOrderReady = value;
            }
        }

        public bool MgrExpo_BumpRcvdFromExpo
        {
            get
            {
                return m_bMgrExpo_BumpRcvdFromExpo;
            }
            set
            {
                // The field is set before the loop, so any read of the property during the
                // FormatOrder call below already sees the new value.
                m_bMgrExpo_BumpRcvdFromExpo = value;
                // Setting this to true marks every main and combo as Bumped and stamps the ready
                // time once, then reformats. Setting it to false changes only the flag.
                if (m_bMgrExpo_BumpRcvdFromExpo)
                {
                    for (int i = 0; i <= m_nRawItemCount; i++)
                    {
                        if (m_aRawItemType[i] == itemType.Combo | m_aRawItemType[i] == itemType.Main)
                        {
                            m_aRawItemCookStatus[i] = itemCookStatus.Bumped;
                        }
                    }
                    // Only the first bump stamps a ready time. An order that already holds one
                    // keeps it, and its started and completed times are then left alone as well.
                    if (m_Expo_LocalTimeOrderReady.Equals(new DateTime()))
                    {
                        // These assignments write the fields directly instead of going through the
                        // setters, so on this path the stored times keep their milliseconds.
                        System.DateTime Date = System.DateTime.Now;
                        m_Expo_LocalTimeOrderReady = Date;
                        // Restarting applies only when the option is on and countdown timing is
                        // off. Both the started and the completed time receive the same instant.
                        if (CVM.Options.MgrExpo_RestartTimeWhenOrderIsReady & !CVM.Options.Countdown)
                        {
                            m_dateLocalTimeStarted = Date;
                            m_dateLocalTimeCompleted = Date;
                        }
                    }
                    // Reformatting is needed because the formatted items are copies made by
                    // PrioritizeNormal. Without it, the cook statuses just set on the raw items
                    // would not reach the formatted arrays until the next FormatOrder.
                    FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                }
            }
        }

        public bool ExpoPrep_DiscoverySent
        {
            get
            {
                return m_bExpoPrep_DiscoverySent;
            }
            set
            {
                m_bExpoPrep_DiscoverySent = value;
            }
        }

        public int OrderCourseNumber
        {
            get
            {
                return m_OrderCourseNumber;
            }
            set
            {
                m_OrderCourseNumber = value;
            }
        }

        public bool BreakIn
        {
            get
            {
                return m_bBreakIn;
            }
            set
            {
                m_bBreakIn = value;
            }
        }

        public bool Paid
        {
            get
            {
                return m_bPaid;
            }
            set
            {
                m_bPaid = value;
            }
        }

        public DateTime LocalTimeStarted
        {
            get
            {
                return m_dateLocalTimeStarted;
            }
            set
            {
                // All dates and times we maintain ignore milliseconds 
                value = value.Subtract(new System.TimeSpan(0, 0, 0, 0, value.Millisecond));
                m_dateLocalTimeStarted = value;
            }
        }

        public DateTime LocalTimeCompleted
        {
            get
            {
                return m_dateLocalTimeCompleted;
            }
            set
            {
                // All dates and times we maintain ignore milliseconds 
                value = value.Subtract(new System.TimeSpan(0, 0, 0, 0, value.Millisecond));
                m_dateLocalTimeCompleted = value;
            }
        }

        public DateTime LocalTimeParked
        {
            get
            {
                return m_dateLocalTimeParked;
            }
            set
            {
                // All dates and times we maintain ignore milliseconds 
                value = value.Subtract(new System.TimeSpan(0, 0, 0, 0, value.Millisecond));
                m_dateLocalTimeParked = value;
            }
        }

        public DateTime LocalTimeBumped
        {
            get
            {
                return m_dateLocalTimeBumped;
            }
            set
            {
                // All dates and times we maintain ignore milliseconds 
                value = value.Subtract(new System.TimeSpan(0, 0, 0, 0, value.Millisecond));
                m_dateLocalTimeBumped = value;
            }
        }

        public DateTime POSTimeStarted
        {
            get
            {
                return m_datePOSTimeStarted;
            }
            set
            {
                // All dates and times we maintain ignore milliseconds 
                value = value.Subtract(new System.TimeSpan(0, 0, 0, 0, value.Millisecond));
                m_datePOSTimeStarted = value;
            }
        }

        public DateTime POSTimeCompleted
        {
            get
            {
                return m_datePOSTimeCompleted;
            }
            set
            {
                // All dates and times we maintain ignore milliseconds 
                value = value.Subtract(new System.TimeSpan(0, 0, 0, 0, value.Millisecond));
                m_datePOSTimeCompleted = value;
            }
        }

        public string POSTimeCompleted_TimeString
        {
            // Get the formatted Time string from the TimeCompleted DateTime
            get
            {
                string strTimeCompleted;
                // For example, 9:05:07 gives "090507".
                strTimeCompleted = m_datePOSTimeCompleted.Hour.ToString().PadLeft(2, '0');
                strTimeCompleted += m_datePOSTimeCompleted.Minute.ToString().PadLeft(2, '0');
                strTimeCompleted += m_datePOSTimeCompleted.Second.ToString().PadLeft(2, '0');
                return strTimeCompleted;
            }
            // This property should not be given a value
            set
            { }
        }

        /// <summary>
        /// The getter returns the live array. An array assigned here may have any length: ToBytes
        /// writes every element it holds, while FromBytes fills only as many as the receiving
        /// order's array has room for.
        /// </summary>
        public string[] HeaderText
        {
            get
            {
                return m_astrHeaderText;
            }
            set
            {
                m_astrHeaderText = value;
            }
        }

        public string[] FooterText
        {
            get
            {
                return m_astrFooterText;
            }
            set
            {
                m_astrFooterText = value;
            }
        }

        public bool OrderSelected
        {
            get
            {
                return m_bOrderSelected;
            }
            set
            {
                // With touch enabled, selecting an order selects every formatted and raw line in
                // it, and deselecting clears them all. Other orders are not touched, so several
                // orders can be selected at the same time.
                if (CVM.Options.Touch_Enable == true)
                {
                    if (value == true)
                    {
                        for (int i = 0; i <= ItemCount; i++)
                        {
                            // These loops go through the ItemSelected and Raw_Item_Selected
                            // properties and run up to the counts inclusive, so an order whose
                            // counts are -1 changes no lines.
                            ItemSelected[i] = true;
                        }
                        for (int i = 0; i <= RawItemCount; i++)
                        {
                            Raw_Item_Selected[i] = true;
                        }
                    }
                    else
                    {
                        for (int i = 0; i <= ItemCount; i++)
                            ItemSelected[i] = false;
                        for (int i = 0; i <= RawItemCount; i++)
                            Raw_Item_Selected[i] = false;
                    }
                }
                else
                {
                    // When turning ON orderselected, clear all other orderselected values
                    if (value == true)
                    {
                        // When touch is off, only one order may be selected at a time, so all
                        // others are cleared first.
                        for (int j = 0; j <= CVM.Orders.OrderCount; j++)
                        {
                            // Each order is cleared through this same setter with false, and with
                            // touch off that path only sets its flag. If this order is itself in
                            // CVM.Orders, it is cleared too, and the assignment below then sets it
                            // again.
                            CVM.Orders[j].OrderSelected = false;
                        }
                    }
                }
                // In every case the order-level flag is stored last, after any lines or other
                // orders have been updated.
                m_bOrderSelected = value;
            }
        }

        public string PagerNumber
        {
            get
            {
                return m_strPagerNumber;
            }
            set
            {
                m_strPagerNumber = value;
            }
        }

        public bool TrainingMode
        {
            get
            {
                return m_bTrainingMode;
            }
            set
            {
                m_bTrainingMode = value;
            }

        }

        public bool PrintOnOrderReceived
        {
            get
            {
                return m_bPrintOnOrderReceived;
            }
            set
            {
                m_bPrintOnOrderReceived = value;
            }
        }

        public bool OrderOnHold
        {
            get
            {
                return m_bOrderOnHold;
            }
            set
            {
                m_bOrderOnHold = value;
                // The hold time is restamped each time true is set, even if the order was already
                // on hold.
                if (m_bOrderOnHold)
                {
                    // The current time is stored without milliseconds, so 14:03:22.481 becomes
                    // 14:03:22.000.
                    System.DateTime dateNow = System.DateTime.Now;
                    dateNow = dateNow.Subtract(new System.TimeSpan(0, 0, 0, 0, dateNow.Millisecond));
                    m_dateTimeOrderPlacedOnHold = dateNow;
                }
                else
                {
                    // Leaving hold resets the time to the default DateTime rather than keeping the
                    // last hold time, so TimeOrderPlacedOnHold then reads as that default.
                    m_dateTimeOrderPlacedOnHold = new DateTime();
                }
            }
        }

        public DateTime TimeOrderPlacedOnHold
        {
            get
            {
                return m_dateTimeOrderPlacedOnHold;
            }
        }

		/// <summary>
		/// Only positive mains and combos are examined. Modifiers, bump lines and negative lines
		/// therefore never make this false, and an order with none of those lines returns true.
		/// </summary>
		public bool AllItemsTouchBumped {
			get {
				bool lretValue = true;
				for (int i = 0; i <= m_nRawItemCount; i++) {
					if (m_aRawItemType[i] == itemType.Combo || m_aRawItemType[i] == itemType.Main) {
						if (m_aRawItemSign[i] == itemSign.Positive) {
							//we need to ignore any negative items, which haven't been cooked and wouldn't need to be touch-bumped either
							if (m_abRaw_Item_Bumped_By_Touch[i] == false) {
								lretValue = false;
								break;
							}
						}
					}
				}

				return lretValue;
			}
		}

        /// <summary>
        /// Gives the same result as AllItemsTouchBumped for every input. The only difference is
        /// that the type test uses the non-short-circuit | operator, which evaluates both
        /// comparisons without changing the outcome.
        /// </summary>
        public Boolean AllRawMainItemsTouchBumped
        {
            get
            {
                // An order with no raw items returns true.
                bool retVal = true;
                for (int i = 0; i <= m_nRawItemCount; i++)
                {
                    if (m_aRawItemType[i] == itemType.Combo | m_aRawItemType[i] == itemType.Main)
                    {
                        if (m_aRawItemSign[i] == itemSign.Positive)
                        {
                            if (m_abRaw_Item_Bumped_By_Touch[i] == false)
                            {
                                retVal = false;
                                break;
                            }
                        }
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// True only when every positive main or combo has the status Fired. A line that has moved
        /// on to Bumped no longer equals Fired, so it makes this false. An order with no such lines
        /// returns true.
        /// </summary>
        public Boolean AllItemsFired
        {
            get
            {
                bool retVal = true;
                for (int i = 0; i <= m_nRawItemCount; i++)
                {
                    if (m_aRawItemType[i] == itemType.Combo | m_aRawItemType[i] == itemType.Main)
                    {
                        if (m_aRawItemSign[i] == itemSign.Positive)
                        {
                            // The loop stops at the first positive main or combo that is not
                            // Fired. Lines of other types or signs are skipped entirely.
                            if (m_aRawItemCookStatus[i] != itemCookStatus.Fired)
                            {
                                retVal = false;
                                break;
                            }
                        }
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Looks at the per-line cook statuses of positive mains and combos only, then applies the
        /// expo rules below. An order without such lines starts from true before those rules run.
        /// </summary>
        public Boolean AllItemsBumped
        {
            get
            {
                bool retVal = true;
                for (int i = 0; i <= m_nRawItemCount; i++)
                {
                    if (m_aRawItemType[i] == itemType.Combo | m_aRawItemType[i] == itemType.Main)
                    {
                        if (m_aRawItemSign[i] == itemSign.Positive)
                        {
                            if (m_aRawItemCookStatus[i] != itemCookStatus.Bumped)
                            {
                                retVal = false;
                                break;
                            }
                        }
                    }
                }

                // This getter has side effects. On expo stations it stamps the ready time the
                // first time everything is bumped, and clears it again whenever something is not
                // bumped.
                if (retVal)
                {
                    // Stations whose function is not one of the six expo values have no case here.
                    // For them the getter returns the plain result and changes nothing.
                    switch (CVM.Options.Prod_Function)
                    {
                        case enumProdFunction.Expo_1:
                        case enumProdFunction.Expo_2:
                        case enumProdFunction.Expo_3:
                            {
                                // If this is the first time we've discovered it
                                // Add the date/time to the order
                                if (Expo_LocalTimeOrderReady.Equals(new DateTime()))
                                {
                                    // The write goes through the Expo_LocalTimeOrderReady setter,
                                    // so the stamped time loses its milliseconds.
                                    Expo_LocalTimeOrderReady = System.DateTime.Now;
                                }
                                break;
                            }
                        case enumProdFunction.MgrExpo_1:
                        case enumProdFunction.MgrExpo_2:
                        case enumProdFunction.MgrExpo_3:
                            {
                                // Ultimately the order needs to remain in the MANAGER EXPO until the order is recieved from the EXPO via UDP messaging 
                                if (!MgrExpo_BumpRcvdFromExpo)
                                {
                                    // Returning here also skips the stamp. On a manager expo the
                                    // ready time is set later, by the MgrExpo_BumpRcvdFromExpo
                                    // setter, when the expo bump arrives.
                                    return false;
                                }

                                // If this is the first time we've discovered it
                                // Add the date/time to the order
                                if (Expo_LocalTimeOrderReady.Equals(new DateTime()))
                                {
                                    Expo_LocalTimeOrderReady = System.DateTime.Now;
                                }
                                break;
                            }
                    }
                }
                else
                {
                    // If any are up we need to make sure that no other place considers this ENTIRE order complete
                    switch (CVM.Options.Prod_Function)
                    {
                        case enumProdFunction.Expo_1:
                        case enumProdFunction.MgrExpo_1:
                        case enumProdFunction.Expo_2:
                        case enumProdFunction.MgrExpo_2:
                        case enumProdFunction.Expo_3:
                        case enumProdFunction.MgrExpo_3:
                            {
                                // Resetting through the setter restores the not-ready default. The
                                // next time everything is bumped, a fresh ready time is stamped
                                // instead of the old one being reused.
                                Expo_LocalTimeOrderReady = new DateTime();
                                break;
                            }
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Clears only the raw flags. The formatted ItemBumpedByTouch copies keep their values
        /// until the next FormatOrder copies the raw flags across again. Slots above
        /// m_nRawItemCount are left as they are.
        /// </summary>
        public void ClearRawItemsBumpedByTouch()
        {
            // Clear all TouchBumped lines.
            for (int i = 0; i <= m_nRawItemCount; i++)
            {
                m_abRaw_Item_Bumped_By_Touch[i] = false;
            }
        }

		/// <summary>
		/// True while any item in category "S" is neither touch-bumped nor Bumped.
		/// </summary>
		public bool ContainsStarters {
			get {
				bool lretValue = false;
				for (int i = 0; i <= m_nRawItemCount; i++) {
					// The category test alone selects lines, and item type and sign are not
					// checked. A starter modifier or a negative starter line therefore counts the
					// same as a starter main.
					if (m_astrRaw_Cat_ID[i] == "S") {
						//we need to ignore any starters that have been bumped by touch
						if (m_abRaw_Item_Bumped_By_Touch[i] == false) {
							//we also need to ignore any starters that have been bumped by mgr
							if (m_aRawItemCookStatus[i] != itemCookStatus.Bumped) {
								lretValue = true;
								break;
							}
						}
					}
				}
				return lretValue;
			}
		}

        public Boolean ContainsCourse1
        {
            get
            {
                bool retVal = false;
                for (int i = 0; i <= m_nRawItemCount; i++)
                {
                    // Only mains are checked here, so combos never count toward course 1, unlike
                    // in the touch-bump and fired checks above.
                    if (m_aRawItemType[i] == itemType.Main)
                    {
                        // Course 0 (no course) counts as course 1.
                        if (m_aintRawItemCourseNumber[i] <= 1)
                        {
                            if (m_abRaw_Item_Bumped_By_Touch[i] == false)
                            {
                                // On expo stations, any untouched main of course 0 or 1 counts,
                                // whatever its status. Elsewhere it counts only if it is not
                                // positive or not yet Bumped. So a positive Bumped main is ignored
                                // away from expo but still counted on expo.
                                switch (CVM.Options.Prod_Function)
                                {
                                    case enumProdFunction.Expo_1:
                                    case enumProdFunction.MgrExpo_1:
                                    case enumProdFunction.Expo_2:
                                    case enumProdFunction.MgrExpo_2:
                                    case enumProdFunction.Expo_3:
                                    case enumProdFunction.MgrExpo_3:
                                        retVal = true;
                                        break;
                                    default:
                                        if (m_aRawItemSign[i] != itemSign.Positive)
                                        {
                                            retVal = true;
                                        }
                                        if (m_aRawItemCookStatus[i] != itemCookStatus.Bumped)
                                        {
                                            retVal = true;
                                        }
                                        break;
                                }
                                // The property returns at the first qualifying line. False is
                                // returned only after every raw item has been checked.
                                if (retVal)
                                {
                                    return retVal;
                                }
                            }
                        }
                    }
                }
                return retVal;
            }
        }

        public string Order_Date
        {
            get
            {
                return m_strOrder_Date;
            }
            set
            {
                m_strOrder_Date = value;
            }
        }

        public string Table_Number
        {
            get
            {
                return m_strTable_Number;
            }
            set
            {
                m_strTable_Number = value;
            }
        }

        public string Server_Number
        {
            get
            {
                return m_strServer_Number;
            }
            set
            {
                m_strServer_Number = value;
            }
        }

        public string Customer_Name
        {
            get
            {
                return m_strCustomer_Name;
            }
            set
            {
                m_strCustomer_Name = value;
            }
        }

        public string Customer_Phone
        {
            get
            {
                return m_strCustomer_Phone;
            }
            set
            {
                m_strCustomer_Phone = value;
            }
        }

        public string Customer_Address
        {
            get
            {
                return m_strCustomer_Address;
            }
            set
            {
                m_strCustomer_Address = value;
            }
        }

        public string Customer_City
        {
            get
            {
                return m_strCustomer_City;
            }
            set
            {
                m_strCustomer_City = value;
            }
        }

        public string Customer_State
        {
            get
            {
                return m_strCustomer_State;
            }
            set
            {
                m_strCustomer_State = value;
            }
        }

        public string Customer_Delivery_Date
        {
            get
            {
                return m_strCustomer_Delivery_Date;
            }
            set
            {
                m_strCustomer_Delivery_Date = value;
            }
        }

        public string Customer_Delivery_Time
        {
            get
            {
                return m_strCustomer_Delivery_Time;
            }
            set
            {
                m_strCustomer_Delivery_Time = value;
            }
        }

        public float LongestItemCookTime
        {
            get
            {
                return m_sglLongestItemCookTime;
            }
            set
            {
                m_sglLongestItemCookTime = value;
            }
        }

        public string Check_Number
        {
            get
            {
                return m_strCheck_Number;
            }
            set
            {
                m_strCheck_Number = value;
            }
        }

        public bool NeedsShortBeep
        {
            get
            {
                return m_bNeedsShortBeep;
            }
            set
            {
                m_bNeedsShortBeep = value;
            }
        }

        public bool LongToneSounded
        {
            get
            {
                return m_bLongToneSounded;
            }
            set
            {
                m_bLongToneSounded = value;
            }
        }

        /// <summary>
        /// Like every array property in this class, the getter hands out the live array, so callers
        /// fill items in place and must set RawItemCount to match. The setter swaps in a whole new
        /// array, which bypasses the size chosen in the constructor.
        /// </summary>
        public string[] RawItemID
        {
            get
            {
                return m_astrRawItemID;
            }
            set
            {
                m_astrRawItemID = value;
            }
        }

        public string[] RawItemText
        {
            get
            {
                return m_astrRawItemText;
            }
            set
            {
                m_astrRawItemText = value;
            }
        }

        public string[] RawItemTextAlt
        {
            get
            {
                return m_astrRawItemTextAlt;
            }
            set
            {
                m_astrRawItemTextAlt = value;
            }
        }

        public string[] RawItemQty
        {
            get
            {
                return m_astrRawItemQty;
            }
            set
            {
                m_astrRawItemQty = value;
            }
        }

        public itemType[] RawItemType
        {
            get
            {
                return m_aRawItemType;
            }
            set
            {
                m_aRawItemType = value;
            }
        }

        public bool[] RawItemIsBuildItem
        {
            get
            {
                return m_abRawItemIsBuildItem;
            }
            set
            {
                m_abRawItemIsBuildItem = value;
            }
        }

        public itemSign[] RawItemSign
        {
            get
            {
                return m_aRawItemSign;
            }
            set
            {
                m_aRawItemSign = value;
            }
        }

        public string[] RawItemAmount
        {
            get
            {
                return m_astrRawItemAmount;
            }
            set
            {
                m_astrRawItemAmount = value;
            }
        }

        public string[] RawItemDest
        {
            get
            {
                return m_astrRawItemDest;
            }
            set
            {
                m_astrRawItemDest = value;
            }
        }

        public System.Drawing.Color[] RawItemColor
        {
            get
            {
                return m_aRawItemColor;
            }
            set
            {
                m_aRawItemColor = value;
            }
        }

        public itemCookStatus[] RawItemCookStatus
        {
            get
            {
                return m_aRawItemCookStatus;
            }
            set
            {
                m_aRawItemCookStatus = value;
            }
        }

        public string[] RawItem_IPsOfPreps
        {
            get
            {
                return m_astrRawItem_IPsOfPreps;
            }
            set
            {
                m_astrRawItem_IPsOfPreps = value;
            }
        }

        public int[] RawItem_PrepCount
        {
            get
            {
                return m_aintRawItem_PrepCount;
            }
            set
            {
                m_aintRawItem_PrepCount = value;
            }
        }

        public long[] RawItemPriority
        {
            get
            {
                return m_alngRawItemPriority;
            }
            set
            {
                m_alngRawItemPriority = value;
            }
        }

        public DateTime[] RawItemStartTime
        {
            get
            {
                return m_adateRawItemStartTime;
            }
            set
            {
                m_adateRawItemStartTime = value;
            }
        }

        public float[] RawItemCookTime
        {
            get
            {
                return m_asglRawItemCookTime;
            }
            set
            {
                m_asglRawItemCookTime = value;
            }
        }

        public DateTime[] RawItemBumpTime
        {
            get
            {
                return m_adateRawItemBumpTime;
            }
            set
            {
                m_adateRawItemBumpTime = value;
            }
        }

        public int[] RawItemClientNumber
        {
            get
            {
                return m_aintRawItemClientNumber;
            }
            set
            {
                m_aintRawItemClientNumber = value;
            }
        }

        public int[] RawItemFlexSequenceNumber
        {
            get
            {
                return m_aintRawItemFlexSequenceNumber;
            }
            set
            {
                m_aintRawItemFlexSequenceNumber = value;
            }
        }

        public int[] RawItemCourseNumber
        {
            get
            {
                return m_aintRawItemCourseNumber;
            }
            set
            {
                m_aintRawItemCourseNumber = value;
            }
        }

        public int[] RawItem_SourceRawDataLine
        {
            get
            {
                return m_aintRawItem_SourceRawDataLine;
            }
            set
            {
                m_aintRawItem_SourceRawDataLine = value;
            }
        }

        /// <summary>
        /// Stored without a bound check. A value at or above the raw item array length makes every
        /// loop over raw items throw. FromBytes is the only path here that rejects such a value.
        /// </summary>
        public int RawItemCount
        {
            get
            {
                return m_nRawItemCount;
            }
            set
            {
                m_nRawItemCount = value;
            }
        }

        public string[] Raw_Item_ID
        {
            get
            {
                return m_astrRaw_Item_ID;
            }
            set
            {
                m_astrRaw_Item_ID = value;
            }
        }

        public string[] Raw_Alt_Item_ID
        {
            get
            {
                return m_astrRaw_Alt_Item_ID;
            }
            set
            {
                m_astrRaw_Alt_Item_ID = value;
            }
        }

        public string[] Raw_Dept_ID
        {
            get
            {
                return m_astrRaw_Dept_ID;
            }
            set
            {
                m_astrRaw_Dept_ID = value;
            }
        }

        public string[] Raw_Cat_ID
        {
            get
            {
                return m_astrRaw_Cat_ID;
            }
            set
            {
                m_astrRaw_Cat_ID = value;
            }
        }

        public string[] Raw_Line_ID
        {
            get
            {
                return m_astrRaw_Line_ID;
            }
            set
            {
                m_astrRaw_Line_ID = value;
            }
        }

		public string[] Raw_Course {
			get { return m_astrRaw_Course; }
			set { m_astrRaw_Course = value; }
		}

        public string[] Raw_Parent_Item
        {
            get
            {
                return m_astrRaw_Parent_Item;
            }
            set
            {
                m_astrRaw_Parent_Item = value;
            }
        }

        public string[] Raw_Item_Priority
        {
            get
            {
                return m_astrRaw_Item_Priority;
            }
            set
            {
                m_astrRaw_Item_Priority = value;
            }
        }

        public string[] Raw_Item_Full_AltDesc
        {
            get
            {
                return m_astrRaw_Item_Full_AltDesc;
            }
            set
            {
                m_astrRaw_Item_Full_AltDesc = value;
            }
        }

        public string[] Raw_Item_RecipeID
        {
            get
            {
                return m_astrRaw_Item_RecipeID;
            }
            set
            {
                m_astrRaw_Item_RecipeID = value;
            }
        }

        public string[] Raw_Item_PrintFirst
        {
            get
            {
                return m_astrRaw_Item_PrintFirst;
            }
            set
            {
                m_astrRaw_Item_PrintFirst = value;
            }
        }

        public string[] Raw_ItemIngredient
        {
            get
            {
                return m_astrRaw_ItemIngredient;
            }
            set
            {
                m_astrRaw_ItemIngredient = value;
            }
        }

        public int[] Raw_ItemIngredientQty
        {
            get
            {
                return m_aintRaw_ItemIngredientQty;
            }
            set
            {
                m_aintRaw_ItemIngredientQty = value;
            }
        }

        public bool[] Raw_Item_Selected
        {
            get
            {
                return m_abRaw_Item_Selected;
            }
            set
            {
                m_abRaw_Item_Selected = value;
            }
        }

        public bool[] Raw_Item_Bumped_By_Touch
        {
            get
            {
                return m_abRaw_Item_Bumped_By_Touch;
            }
            set
            {
                m_abRaw_Item_Bumped_By_Touch = value;
            }
        }

        /// <summary>
        /// Each FormatOrder call rewrites the formatted arrays, so a value written here directly
        /// lasts only until the next reformat. A change that has to survive reformatting must go
        /// into the matching raw array.
        /// </summary>
        public string[] ItemText
        {
            get
            {
                return m_astrItemText;
            }
            set
            {
                m_astrItemText = value;
            }
        }

        public string[] ItemTextAlt
        {
            get
            {
                return m_astrItemTextAlt;
            }
            set
            {
                m_astrItemTextAlt = value;
            }
        }

        public string[] ItemQty
        {
            get
            {
                return m_astrItemQty;
            }
            set
            {
                m_astrItemQty = value;
            }
        }

        public itemType[] ItemType
        {
            get
            {
                return m_aItemType;
            }
            set
            {
                m_aItemType = value;
            }
        }

        public bool[] IsBuildItem
        {
            get
            {
                return m_abIsBuildItem;
            }
            set
            {
                m_abIsBuildItem = value;
            }
        }

        public itemSign[] ItemSign
        {
            get
            {
                return m_aItemSign;
            }
            set
            {
                m_aItemSign = value;
            }
        }

        public string[] ItemDest
        {
            get
            {
                return m_astrItemDest;
            }
            set
            {
                m_astrItemDest = value;
            }
        }

        public System.Drawing.Color[] ItemColor
        {
            get
            {
                return m_aItemColor;
            }
            set
            {
                m_aItemColor = value;
            }
        }

        public itemCookStatus[] ItemCookStatus
        {
            get
            {
                return m_aItemCookStatus;
            }
            set
            {
                m_aItemCookStatus = value;
            }
        }

        public long[] ItemPriority
        {
            get
            {
                return m_aintItemPriority;
            }
            set
            {
                m_aintItemPriority = value;
            }
        }

        public DateTime[] ItemStartTime
        {
            get
            {
                return m_adateItemStartTime;
            }
            set
            {
                m_adateItemStartTime = value;
            }
        }

        public float[] ItemCookTime
        {
            get
            {
                return m_asglItemCookTime;
            }
            set
            {
                m_asglItemCookTime = value;
            }
        }

        public DateTime[] ItemBumpTime
        {
            get
            {
                return m_adateItemBumpTime;
            }
            set
            {
                m_adateItemBumpTime = value;
            }
        }

        public int[] ItemClientNumber
        {
            get
            {
                return m_aintItemClientNumber;
            }
            set
            {
                m_aintItemClientNumber = value;
            }
        }

        public int[] ItemCourseNumber
        {
            get
            {
                return m_aintItemCourseNumber;
            }
            set
            {
                m_aintItemCourseNumber = value;
            }
        }

        public string[] ItemRecipeID
        {
            get
            {
                return m_astrItemRecipeID;
            }
            set
            {
                m_astrItemRecipeID = value;
            }
        }

        public string[] ItemPrintFirst
        {
            get
            {
                return m_astrItemPrintFirst;
            }
            set
            {
                m_astrItemPrintFirst = value;
            }
        }

        public string[] ItemDeptID
        {
            get
            {
                return m_astrItemDeptID;
            }
            set
            {
                m_astrItemDeptID = value;
            }
        }

        public string[] ItemCatID
        {
            get
            {
                return m_astrItemCatID;
            }
            set
            {
                m_astrItemCatID = value;
            }
        }

        public string[] ItemIngredient
        {
            get
            {
                return m_astrItemIngredient;
            }
            set
            {
                m_astrItemIngredient = value;
            }
        }

        public int[] ItemIngredientQty
        {
            get
            {
                return m_aintItemIngredientQty;
            }
            set
            {
                m_aintItemIngredientQty = value;
            }
        }

        public bool[] ItemSelected
        {
            get
            {
                return m_abItemSelected;
            }
            set
            {
                m_abItemSelected = value;
            }
        }

        public bool[] ItemBumpedByTouch
        {
            get
            {
                return m_abItemBumpedByTouch;
            }
            set
            {
                m_abItemBumpedByTouch = value;
            }
        }

        /// <summary>
        /// The live array of three-digit raw position strings.
        /// GetClientsForConsolidatedFormattedItem splits these to list the clients behind one
        /// formatted line.
        /// </summary>
        public string[] ItemsPositionInRawItems
        {
            get
            {
                return m_astrItemsPositionInRawItems;
            }
            set
            {
                m_astrItemsPositionInRawItems = value;
            }
        }

        /// <summary>
        /// Index of the last formatted line. Filter passes set it through CopyInFormattedItemsFrom,
        /// and loops over formatted arrays run to this value inclusive.
        /// </summary>
        public int ItemCount
        {
            get
            {
                return m_nItemCount;
            }
            set
            {
                m_nItemCount = value;
            }
        }

        /// <summary>
        /// Counts quantities, not lines: positive main or combo lines with quantities "002" and
        /// "001" give 3. Lines without a Positive sign are skipped rather than subtracted, and
        /// modifiers, bump lines and course lines are ignored.
        /// </summary>
        public int MenuItemCount
        {
            get
            {
                int retVal = 0;

                // Only count items in the raw items
                for (int i = 0; i <= m_nRawItemCount; i++)
                {
                    switch (m_aRawItemType[i])
                    {
                        case itemType.Main:
                        case itemType.Combo:
                            {
                                if (m_aRawItemSign[i] == itemSign.Positive)
                                {
                                    // A quantity that is not numeric throws a FormatException.
                                    retVal = retVal + System.Convert.ToInt32(m_astrRawItemQty[i]);
                                }
                                break;
                            }
                    }
                }
                return retVal;
            }
        }

        public int CustomerCount
        {
            get
            {
                // Returns the highest client number, and 0 when there are no items.
                int retVal = 0;

                // Find the Highest Customer Number
                for (int i = 0; i <= m_nItemCount; i++)
                {
                    // Only a higher number replaces the running value, so client numbers of 0 or
                    // below never raise the result. The count depends on the formatted items from
                    // the last FormatOrder, not on the raw items.
                    if (m_aintItemClientNumber[i] > retVal)
                    {
                        retVal = m_aintItemClientNumber[i];
                    }
                }
                return retVal;
            }
        }

        public int GetLowestCourseNumber_InFormattedItems
        {
            get
            {
                // Returns 99 when no main, combo, modifier or course line exists.
                int retVal = 99;

                // Bump and Empty lines are ignored even though they carry a course number. For
                // example, lines in courses 2 and 3 give 2, and a line with course 0 gives 0.
                for (int i = 0; i <= m_nItemCount; i++)
                {
                    switch (m_aItemType[i])
                    {
                        case itemType.Main:
                        case itemType.Combo:
                        case itemType.Modifier:
                        case itemType.Course:
                            {
                                if (m_aintItemCourseNumber[i] < retVal)
                                {
                                    retVal = m_aintItemCourseNumber[i];
                                }
                                break;
                            }
                    }
                }
                return retVal;
            }
        }

        public System.Drawing.Color GetCourseColor(int nCourseNumber)
        {
            // The colour options are read at call time, so a colour changed in the options applies
            // on the next call without rebuilding the order.
            switch (nCourseNumber)
            {
                case 1:
                    return CVM.Options.Color_Course1Line;
                case 2:
                    return CVM.Options.Color_Course2Line;
                case 3:
                    return CVM.Options.Color_Course3Line;
                case 4:
                    return CVM.Options.Color_Course4Line;
                case 5:
                    return CVM.Options.Color_Course5Line;
                case 6:
                    return CVM.Options.Color_Course6Line;
                case 7:
                    return CVM.Options.Color_Course7Line;
                case 8:
                    return CVM.Options.Color_Course8Line;
                case 9:
                    return CVM.Options.Color_Course9Line;
                case 10:
                    return CVM.Options.Color_Course10Line;
                // Course numbers outside 1..10, including 0, use the course 1 color.
                default:
                    return CVM.Options.Color_Course1Line;
            }
        }
        #endregion

        /// <summary>
        /// Builds the bytes to forward for raw lines nStartItem..nEndItem. The full range is copied
        /// as is. A partial range is wrapped in the order's opening Break-In line and its closing
        /// Bump and Total lines, so the receiver still sees a complete order.
        /// </summary>
        public byte[] ToRawDataBytes(int nStartItem, int nEndItem)
        {
            // Get the raw data bytes from the RawData byte array
            using (System.IO.MemoryStream mem = new System.IO.MemoryStream())
            using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(mem, Encoding.UTF8))
            {
                // The writer appends each line from here, in the order chosen below. Its UTF-8
                // encoding affects only strings, and this method writes only byte arrays.
                mem.Position = 0;

                switch (m_strRawDataType)
                {
                    // Add Preamble and Postamble
                    case "SharpUP700":
                        // SharpUP700 data is produced only for the full range and only when
                        // ForwardOnBump is below 6. Otherwise the result is empty.
                        if (CVM.Options.ForwardOnBump < 6)
                        {
                            // The non-short-circuit & evaluates both comparisons and gives the
                            // same result as &&. The full-range test compares nEndItem with
                            // m_nRawDataCount, so the caller must pass the last line index, not
                            // the line count.
                            if (nStartItem == 0 & nEndItem == m_nRawDataCount)
                            {
                                int i = 0;
                                while (i <= m_nRawDataCount)
                                {
                                    // Each line is written as a 50-byte record, with the line's
                                    // real length stored in the last byte.
                                    byte[] tmpByteArray = new byte[50];
                                    // A line longer than 50 bytes makes BlockCopy throw. For a
                                    // shorter line, the rest of the record stays zero up to the
                                    // length byte.
                                    System.Buffer.BlockCopy(m_abytRawData[i], 0, tmpByteArray, 0, m_abytRawData[i].Length);
                                    tmpByteArray[49] = (byte)m_abytRawData[i].Length;

                                    if (m_abytRawData[i].Length == 45 | m_abytRawData[i].Length == 46)
                                    {
                                        // For 45- or 46-byte lines, byte 43 keeps only its low
                                        // three bits. If the byte was above 7, bit ForwardOnBump+2
                                        // is set instead.
                                        System.Collections.BitArray tmpBitArray123 = new System.Collections.BitArray(new byte[] { tmpByteArray[43] });
                                        // Bit i of a BitArray built from a byte is bit i counted
                                        // from the least significant bit, so bits 0 to 2 here are
                                        // the byte's low three bits. For example, byte 43 = 11
                                        // (binary 1011) with ForwardOnBump 2 keeps 011 and sets
                                        // bit 4, giving 19.
                                        System.Collections.BitArray tmpBitArray456 = new System.Collections.BitArray(8);
                                        tmpBitArray456.Set(0, tmpBitArray123.Get(0));
                                        tmpBitArray456.Set(1, tmpBitArray123.Get(1));
                                        tmpBitArray456.Set(2, tmpBitArray123.Get(2));

                                        if (tmpByteArray[43] > 7)
                                        {
                                            // ForwardOnBump is below 6 on this path, so the bit
                                            // index here is at most 7 and stays inside the 8-bit
                                            // array.
                                            tmpBitArray456.Set(CVM.Options.ForwardOnBump + 2, true);
                                        }

                                        // CopyTo writes the eight bits back as a single byte at
                                        // offset 43, replacing the original value in the record.
                                        tmpBitArray456.CopyTo(tmpByteArray, 43);
                                    }

                                    writer.Write(tmpByteArray);
                                    i = i + 1;
                                }
                            }
                        }

                        break;
                    case "TELBEVEX402":
                        // For the full range, every line is copied unchanged and no framing is
                        // added.
                        if (nStartItem == 0 & nEndItem == m_nRawDataCount)
                        {
                            int i = 0;
                            while (i <= m_nRawDataCount)
                            {
                                writer.Write(m_abytRawData[i]);
                                i = i + 1;
                            }
                        }
                        else
                        {
                            // Look for the preamble which is the Break-In
                            for (int x = nStartItem; x >= 0; x--)
                            {
                                // A TELBEVEX_Packet is built for each scanned line just to read
                                // ShortDesc. If no Break-In exists at or before the start line,
                                // nothing is written ahead of the items.
                                TELBEVEX_Packet pclPacket = new TELBEVEX_Packet(m_abytRawData[x]);
                                // The search runs backwards from the start line to the nearest
                                // Break-In, which is sent once before the item lines.
                                if (pclPacket.ShortDesc == "Break-In")
                                {
                                    writer.Write(m_abytRawData[x]);
                                    break;
                                }
                            }
                            // Item lines are written in order from nStartItem to nEndItem
                            // inclusive, whatever their type.
                            for (int x = nStartItem; x <= nEndItem; x++)
                            {
                                writer.Write(m_abytRawData[x]);
                            }
                            // If no packet of type 2 exists at or after the end line, the output
                            // simply ends with the last item line.
                            for (int x = nEndItem; x <= m_nRawDataCount; x++)
                            {
                                TELBEVEX_Packet pclPacket = new TELBEVEX_Packet(m_abytRawData[x]);
                                // The search runs forward from the end line to the first packet of
                                // type 2 (a total), which is sent once after the items.
                                if (pclPacket.PacketType == 2)  // Total
                                {
                                    writer.Write(m_abytRawData[x]);
                                    break;
                                }
                            }
                        }
                        break;
                    // For a partial range the output order is: the nearest Break-In at or before
                    // the start line, then the nearest type 8 line at or before it, then the item
                    // lines, then the first Bump and the first Total at or after the end line.
                    // Each search writes at most one line.
                    case "GEN001":
                        if (nStartItem == 0 & nEndItem == m_nRawDataCount)
                        {
                            int i = 0;
                            while (i <= m_nRawDataCount)
                            {
                                writer.Write(m_abytRawData[i]);
                                i = i + 1;
                            }
                        }
                        else
                        {
                            // Look for the ShortDesc = Break-In Start of Order Packet
                            for (int x = nStartItem; x >= 0; x--)
                            {
                                // Each scanned line is parsed with GENERICData only to read
                                // ShortDesc and ItemType. The bytes written are the original raw
                                // array.
                                GENERICData pclPacket = new GENERICData(m_abytRawData[x]);
                                if (pclPacket.ShortDesc == "Break-In")
                                {
                                    writer.Write(m_abytRawData[x]);
                                    break;
                                }
                            }
                            // Look for preceding ItemType = 8 Return Batch Header and possible Cancel Item
                            for (int x = nStartItem; x >= 0; x--)
                            {
                                GENERICData pclPacket = new GENERICData(m_abytRawData[x]);
                                if (pclPacket.ItemType == "8")
                                {
                                    writer.Write(m_abytRawData[x]);
                                    break;
                                }
                            }
                            for (int x = nStartItem; x <= nEndItem; x++)
                            {
                                writer.Write(m_abytRawData[x]);
                            }
                            // The Bump search and the Total search each start from nEndItem, so a
                            // Total that comes before the Bump is still found.
                            for (int x = nEndItem; x <= m_nRawDataCount; x++)
                            {
                                GENERICData pclPacket = new GENERICData(m_abytRawData[x]);
                                // The short descriptions are padded to eight characters, so "Bump"
                                // and "Total" only match with their trailing spaces.
                                if (pclPacket.ShortDesc == "Bump    ")
                                {
                                    writer.Write(m_abytRawData[x]);
                                    break;
                                }
                            }
                            for (int x = nEndItem; x <= m_nRawDataCount; x++)
                            {
                                GENERICData pclPacket = new GENERICData(m_abytRawData[x]);
                                if (pclPacket.ShortDesc == "Total   ")
                                {
                                    writer.Write(m_abytRawData[x]);
                                    break;
                                }
                            }
                        }

                        break;
                    // The three CVM raw types share one branch. It uses the same framing rules as
                    // GEN001 but parses each line with MD2005Data.
                    case "CVMIMD":
                    case "CVM001":
                    case "CVMHYB":
                        if (nStartItem == 0 & nEndItem == m_nRawDataCount)
                        {
                            int i = 0;
                            while (i <= m_nRawDataCount)
                            {
                                writer.Write(m_abytRawData[i]);
                                i = i + 1;
                            }
                        }
                        else
                        {
                            // Look for the ShortDesc = Break-In Start of Order Packet
                            for (int x = nStartItem; x >= 0; x--)
                            {
                                MD2005Data pclPacket = new MD2005Data(m_abytRawData[x]);
                                if (pclPacket.ShortDesc == "Break-In")
                                {
                                    writer.Write(m_abytRawData[x]);
                                    break;
                                }
                            }
                            // Look for preceding ItemType = 8 Return Batch Header and possible Cancel Item
                            for (int x = nStartItem; x >= 0; x--)
                            {
                                MD2005Data pclPacket = new MD2005Data(m_abytRawData[x]);
                                if (pclPacket.ItemType == "8")
                                {
                                    writer.Write(m_abytRawData[x]);
                                    break;
                                }
                            }
                            for (int x = nStartItem; x <= nEndItem; x++)
                            {
                                writer.Write(m_abytRawData[x]);
                            }
                            for (int x = nEndItem; x <= m_nRawDataCount; x++)
                            {
                                MD2005Data pclPacket = new MD2005Data(m_abytRawData[x]);
                                if (pclPacket.ShortDesc == "Bump    ")
                                {
                                    writer.Write(m_abytRawData[x]);
                                    break;
                                }
                            }
                            for (int x = nEndItem; x <= m_nRawDataCount; x++)
                            {
                                MD2005Data pclPacket = new MD2005Data(m_abytRawData[x]);
                                if (pclPacket.ShortDesc == "Total   ")
                                {
                                    writer.Write(m_abytRawData[x]);
                                    break;
                                }
                            }
                        }
                        break;

                    // Add Preamble and Postamble
                    case "MDVer8":
                        // RawData is obtained in MD_ProcessIO.ConvertScannedOrderLinesIntoRawData,
                        // so we do not need to trim here.

                        break;
                }
                // MemoryStream.ToArray still works after Close. Any raw data type not listed here
                // yields an empty array.
                writer.Close();
                mem.Close();
                // ToArray copies the stream's contents into a new array, so the caller owns the
                // result and later changes to RawData do not affect it.
                return mem.ToArray();
            }
        }

        /// <summary>
        /// Serialises the order as tagged records: a name, the TypeCode as an int, then the value.
        /// Only raw data and raw items are written; the formatted items are rebuilt by FormatOrder
        /// after a load.
        /// </summary>
        public byte[] ToBytes()
        {
            using (System.IO.MemoryStream mem = new System.IO.MemoryStream())
            using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(mem, Encoding.UTF8))
            {
                // Records are written in one fixed order, but FromBytes matches them by name. It
                // can therefore read streams whose records appear in another order or that include
                // unknown names, except that raw item fields must follow their own RawItemID.
                mem.Position = 0;
                // Version Number
                writer.Write("Version");
                // The second part of each record is the TypeCode as an int. FromBytes reads it for
                // every record and uses it only to skip names it does not recognise.
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(CVM.Options.Version);
                // Relay POS Data
                writer.Write("RawDataCount");
                writer.Write(System.TypeCode.Int32.GetHashCode());
                // The count is written before the lines so that FromBytes can validate it. The
                // lines themselves are then loaded in the order their RawData records arrive.
                writer.Write(m_nRawDataCount);
                writer.Write("RawDataType");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strRawDataType);
                writer.Write("RawDataChanged");
                writer.Write(System.TypeCode.Boolean.GetHashCode());
                writer.Write(m_bRawDataChanged);
                writer.Write("RawDataMDClearCount");
                writer.Write(System.TypeCode.Int32.GetHashCode());
                writer.Write(m_nRawDataMDClearCount);
                writer.Write("RawDataMDClearExtSeq");
                writer.Write(System.TypeCode.Int32.GetHashCode());
                writer.Write(m_nRawDataMDClearExtSeq);
                // Each raw line is written with an explicit length, because its byte array varies
                // in size.
                for (int i = 0; i <= m_nRawDataCount; i++)
                {
                    writer.Write("RawData");
                    writer.Write(System.TypeCode.Byte.GetHashCode());
                    // TypeCode.Byte marks a length-prefixed byte block. FromBytes reads that
                    // length-then-bytes form both for known RawData records and when skipping
                    // unknown Byte records.
                    writer.Write(m_abytRawData[i].Length);
                    writer.Write(m_abytRawData[i]);
                }

                writer.Write("OnLineOrderNumber");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strOnLineOrderNumber);
                writer.Write("OrderNumber");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strOrderNumber);
                writer.Write("OrderType");
                writer.Write(System.TypeCode.Int32.GetHashCode());
                // Calling GetHashCode on an enum returns its underlying integer value, which
                // FromBytes casts back.
                writer.Write(m_OrderType.GetHashCode());
                writer.Write("OrderID");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strOrderID);
                writer.Write("OrderPointer");
                writer.Write(System.TypeCode.Int32.GetHashCode());
                writer.Write(m_nOrderPointer);
                writer.Write("WSNumber");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strWSNumber);
                writer.Write("WSDesc");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strWSDesc);
                writer.Write("Tax");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strTax);
                writer.Write("OrderAmount");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strOrderAmount);
                writer.Write("OrderCoupon");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strOrderCoupon);
                writer.Write("OrderDiscount");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strOrderDiscount);
                writer.Write("SplitPosition");
                writer.Write(System.TypeCode.Int32.GetHashCode());
                writer.Write(m_SplitPosition.GetHashCode());
                writer.Write("ServerName");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strServerName);
                writer.Write("RevenueName");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strRevenueName);
                writer.Write("ModeName");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strModeName);
                writer.Write("Remark1");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strRemark1);
                writer.Write("Remark2");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strRemark2);
                writer.Write("Remark3");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strRemark3);
                writer.Write("TransmitType");
                writer.Write(System.TypeCode.Int32.GetHashCode());
                writer.Write(m_TransmitType.GetHashCode());
                writer.Write("OrderStatus");
                writer.Write(System.TypeCode.Int32.GetHashCode());
                writer.Write(m_OrderStatus.GetHashCode());
                writer.Write("OrderCookStatus");
                writer.Write(System.TypeCode.Int32.GetHashCode());
                writer.Write(m_OrderCookStatus.GetHashCode());
                writer.Write("ExpoLocalTimeReady");
                writer.Write(System.TypeCode.String.GetHashCode());
                // Dates go through CVM.ConvertDateToString here and CVM.ConvertStringToDate in
                // FromBytes, so the two helpers must stay matched for a saved order to load with
                // the same times.
                writer.Write(CVM.ConvertDateToString(m_Expo_LocalTimeOrderReady));
                writer.Write("MgrExpo_BumpRcvdFromExpo");
                writer.Write(System.TypeCode.Boolean.GetHashCode());
                writer.Write(m_bMgrExpo_BumpRcvdFromExpo);
                writer.Write("ExpoPrep_DiscoverySent");
                writer.Write(System.TypeCode.Boolean.GetHashCode());
                writer.Write(m_bExpoPrep_DiscoverySent);
                writer.Write("OrderCourseNumber");
                writer.Write(System.TypeCode.Int32.GetHashCode());
                writer.Write(m_OrderCourseNumber);
                writer.Write("BreakIn");
                writer.Write(System.TypeCode.Boolean.GetHashCode());
                writer.Write(m_bBreakIn);
                writer.Write("Paid");
                writer.Write(System.TypeCode.Boolean.GetHashCode());
                writer.Write(m_bPaid);
                writer.Write("LocalTimeStarted");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(CVM.ConvertDateToString(m_dateLocalTimeStarted));
                writer.Write("LocalTimeCompleted");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(CVM.ConvertDateToString(m_dateLocalTimeCompleted));
                writer.Write("LocalTimeParked");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(CVM.ConvertDateToString(m_dateLocalTimeParked));
                writer.Write("LocalTimeBumped");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(CVM.ConvertDateToString(m_dateLocalTimeBumped));
                writer.Write("POSTimeStarted");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(CVM.ConvertDateToString(m_datePOSTimeStarted));
                writer.Write("POSTimeCompleted");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(CVM.ConvertDateToString(m_datePOSTimeCompleted));
                // All five header and footer slots are always written, including empty ones, and
                // are read back by position.
                for (int i = 0; i < m_astrHeaderText.Length; i++)
                {
                    writer.Write("HeaderText");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrHeaderText[i]);
                }
                for (int i = 0; i < m_astrFooterText.Length; i++)
                {
                    writer.Write("FooterText");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrFooterText[i]);
                }
                // The remaining order fields follow as single records in a fixed order, and each
                // one is matched by name when loading.
                writer.Write("OrderSelected");
                writer.Write(System.TypeCode.Boolean.GetHashCode());
                writer.Write(m_bOrderSelected);
                writer.Write("PagerNumber");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strPagerNumber);
                writer.Write("TrainingMode");
                writer.Write(System.TypeCode.Boolean.GetHashCode());
                writer.Write(m_bTrainingMode);
                writer.Write("PrintOnOrderReceived");
                writer.Write(System.TypeCode.Boolean.GetHashCode());
                writer.Write(m_bPrintOnOrderReceived);
                writer.Write("OrderOnHold");
                writer.Write(System.TypeCode.Boolean.GetHashCode());
                writer.Write(m_bOrderOnHold);
                writer.Write("TimeOrderPlacedOnHold");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(CVM.ConvertDateToString(m_dateTimeOrderPlacedOnHold));
                writer.Write("Order_Date");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strOrder_Date);
                writer.Write("Table_Number");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strTable_Number);
                writer.Write("Check_Number");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strCheck_Number);
                writer.Write("NeedsShortBeep");
                writer.Write(System.TypeCode.Boolean.GetHashCode());
                writer.Write(m_bNeedsShortBeep);
                writer.Write("LongToneSounded");
                writer.Write(System.TypeCode.Boolean.GetHashCode());
                writer.Write(m_bLongToneSounded);
                writer.Write("Server_Number");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strServer_Number);
                writer.Write("Customer_Name");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strCustomer_Name);
                writer.Write("Customer_Phone");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strCustomer_Phone);
                writer.Write("Customer_Address");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strCustomer_Address);
                writer.Write("Customer_City");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strCustomer_City);
                writer.Write("Customer_State");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strCustomer_State);
                writer.Write("Customer_Delivery_Date");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strCustomer_Delivery_Date);
                writer.Write("Customer_Delivery_Time");
                writer.Write(System.TypeCode.String.GetHashCode());
                writer.Write(m_strCustomer_Delivery_Time);

                writer.Write("RawItemCount");
                writer.Write(System.TypeCode.Int32.GetHashCode());
                // The count comes first. Each raw item is then written as the same fixed sequence
                // of records beginning with RawItemID, which FromBytes relies on to move to the
                // next item slot.
                writer.Write(m_nRawItemCount);
                for (int i = 0; i <= m_nRawItemCount; i++)
                {
                    writer.Write("RawItemID");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrRawItemID[i]);
                    writer.Write("RawItemText");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrRawItemText[i]);
                    writer.Write("RawItemTextAlt");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrRawItemTextAlt[i]);
                    writer.Write("RawItemQty");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrRawItemQty[i]);
                    writer.Write("RawItemType");
                    writer.Write(System.TypeCode.Int32.GetHashCode());
                    writer.Write(m_aRawItemType[i].GetHashCode());
                    writer.Write("RawItemIsBuildItem");
                    writer.Write(System.TypeCode.Boolean.GetHashCode());
                    writer.Write(m_abRawItemIsBuildItem[i]);
                    writer.Write("RawItemSign");
                    writer.Write(System.TypeCode.Int32.GetHashCode());
                    writer.Write(m_aRawItemSign[i].GetHashCode());
                    writer.Write("RawItemAmount");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrRawItemAmount[i]);
                    writer.Write("RawItemDest");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrRawItemDest[i]);
                    writer.Write("RawItemColor");
                    writer.Write(System.TypeCode.Int32.GetHashCode());
                    // Colours are stored as 32-bit ARGB integers, which FromBytes turns back into
                    // a Color with Color.FromArgb.
                    writer.Write(m_aRawItemColor[i].ToArgb());
                    writer.Write("RawItemCookStatus");
                    writer.Write(System.TypeCode.Int32.GetHashCode());
                    writer.Write(m_aRawItemCookStatus[i].GetHashCode());
                    writer.Write("RawItemIPsOfPreps");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrRawItem_IPsOfPreps[i]);
                    writer.Write("RawItemPrepCount");
                    writer.Write(System.TypeCode.Int32.GetHashCode());
                    writer.Write(m_aintRawItem_PrepCount[i]);
                    writer.Write("RawItemPriority");
                    writer.Write(System.TypeCode.Int64.GetHashCode());
                    // Priority is the only 64-bit value in the stream. It is tagged Int64, so a
                    // reader that did not know the name would skip it with ReadInt64.
                    writer.Write(m_alngRawItemPriority[i]);
                    writer.Write("RawItemStartTime");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(CVM.ConvertDateToString(m_adateRawItemStartTime[i]));
                    writer.Write("RawItemCookTime");
                    writer.Write(System.TypeCode.Single.GetHashCode());
                    // Cook time is a 32-bit float tagged Single, matching ReadSingle on load.
                    writer.Write(m_asglRawItemCookTime[i]);
                    writer.Write("RawItemBumpTime");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(CVM.ConvertDateToString(m_adateRawItemBumpTime[i]));
                    writer.Write("RawItemClientNumber");
                    writer.Write(System.TypeCode.Int32.GetHashCode());
                    writer.Write(m_aintRawItemClientNumber[i]);
                    writer.Write("RawItemFlexSequenceNumber");
                    writer.Write(System.TypeCode.Int32.GetHashCode());
                    writer.Write(m_aintRawItemFlexSequenceNumber[i]);
                    writer.Write("RawItemCourseNumber");
                    writer.Write(System.TypeCode.Int32.GetHashCode());
                    writer.Write(m_aintRawItemCourseNumber[i]);
                    writer.Write("RawItem_SourceRawDataLine");
                    writer.Write(System.TypeCode.Int32.GetHashCode());
                    writer.Write(m_aintRawItem_SourceRawDataLine[i]);
                    writer.Write("Raw_Item_ID");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrRaw_Item_ID[i]);
                    writer.Write("Raw_Alt_Item_ID");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrRaw_Alt_Item_ID[i]);
                    writer.Write("Raw_Dept_ID");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrRaw_Dept_ID[i]);
                    writer.Write("Raw_Cat_ID");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrRaw_Cat_ID[i]);
                    writer.Write("Raw_Line_ID");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrRaw_Line_ID[i]);
                    writer.Write("Raw_Parent_Item");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrRaw_Parent_Item[i]);
                    writer.Write("Raw_Item_Priority");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrRaw_Item_Priority[i]);
                    writer.Write("Raw_Item_Full_AltDesc");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrRaw_Item_Full_AltDesc[i]);
                    writer.Write("Raw_Item_RecipeID");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrRaw_Item_RecipeID[i]);
                    writer.Write("Raw_Item_PrintFirst");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrRaw_Item_PrintFirst[i]);
                    writer.Write("Raw_ItemIngredient");
                    writer.Write(System.TypeCode.String.GetHashCode());
                    writer.Write(m_astrRaw_ItemIngredient[i]);
                    writer.Write("Raw_ItemIngredientQty");
                    writer.Write(System.TypeCode.Int32.GetHashCode());
                    writer.Write(m_aintRaw_ItemIngredientQty[i]);
                    writer.Write("Raw_Item_Selected");
                    writer.Write(System.TypeCode.Boolean.GetHashCode());
                    writer.Write(m_abRaw_Item_Selected[i]);
                    writer.Write("Raw_Item_Bumped_By_Touch");
                    writer.Write(System.TypeCode.Boolean.GetHashCode());
                    writer.Write(m_abRaw_Item_Bumped_By_Touch[i]);
                }

                // IF this marker ever gets broken SerializeData and DeserializeData MUST BE CHANGED
                writer.Write("EndOfData");
                writer.Write(System.TypeCode.String.GetHashCode());
                // FromBytes stops as soon as it reads this record's name and type code, so this
                // final value is never read back.
                writer.Write("EndOfData");

                writer.Close();
                mem.Close();
                // The returned array holds the whole serialised order, starting with the Version
                // record and ending with the EndOfData record.
                return mem.ToArray();
            }
        }

        /// <summary>
        /// Records are read as name, type code, value. Known names fill fields and unknown names
        /// are skipped using their type code. Reading stops at "EndOfData" or at the end of the
        /// stream.
        /// </summary>
        public bool FromBytes(byte[] BytesToDeserialize)
        {
            // Each index starts at -1 and is advanced before use. The first RawData, HeaderText,
            // FooterText or RawItemID record therefore fills slot 0, and each later one fills the
            // next slot.
            int RawData_index = -1;
            int HeaderText_index = -1;
            int FooterText_index = -1;
            int RawItem_index = -1;
            try
            {
                using (System.IO.MemoryStream mem = new System.IO.MemoryStream(BytesToDeserialize))
                using (System.IO.BinaryReader reader = new System.IO.BinaryReader(mem, Encoding.UTF8))
                {
                    mem.Position = 0;
                    // The loop checks for the end only between records. A stream that ends partway
                    // through a record throws inside the reader, and the catch below turns that
                    // into a false result.
                    while (mem.Position < mem.Length)
                    {
                        string strPropertyname = reader.ReadString();
                        // The type code is read for every record, known or not, so the reader
                        // stays aligned with the three-part layout that ToBytes writes.
                        System.TypeCode tcType = (System.TypeCode)reader.ReadInt32();
                        if (strPropertyname == "EndOfData")
                        {
                            break;
                        }
                        switch (strPropertyname)
                        {
                            case "Version":
                                {
                                    // The version is read only to advance the stream and is not
                                    // checked.
                                    string strValue = reader.ReadString();
                                    break;
                                }
                            case "RawDataCount":
                                {
                                    int intCount = reader.ReadInt32();
                                    // Counts are validated against the fixed array sizes before
                                    // they are stored. A value of -1 means empty, and any other
                                    // out-of-range value aborts the load.
                                    if (intCount < -1 || intCount >= m_abytRawData.Length)
                                    {
                                        throw new System.Exception("Orders.FromBytes - RawDataCount out of range");
                                    }
                                    m_nRawDataCount = intCount;
                                    break;
                                }
                            case "RawDataType":
                                {
                                    // Loaded strings are assigned straight to the fields, so the
                                    // padding the property setters would apply is not reapplied on
                                    // load.
                                    m_strRawDataType = reader.ReadString();
                                    break;
                                }
                            case "RawDataChanged":
                                {
                                    m_bRawDataChanged = reader.ReadBoolean();
                                    break;
                                }
                            case "RawDataMDClearCount":
                                {
                                    m_nRawDataMDClearCount = reader.ReadInt32();
                                    break;
                                }
                            case "RawDataMDClearExtSeq":
                                {
                                    m_nRawDataMDClearExtSeq = reader.ReadInt32();
                                    break;
                                }

                            case "RawData":
                                {
                                    // RawData lines fill slots in arrival order, regardless of the
                                    // RawDataCount record, and a line may arrive before the count
                                    // does. Each loaded line replaces the zero-length array the
                                    // constructor created.
                                    RawData_index = RawData_index + 1;
                                    int intLength = reader.ReadInt32();
                                    // The length is checked against the remaining bytes, so a
                                    // corrupt length fails cleanly instead of causing a huge read.
                                    if (RawData_index >= m_abytRawData.Length || intLength < 0 || intLength > mem.Length - mem.Position)
                                    {
                                        throw new System.Exception("Orders.FromBytes - RawData out of range");
                                    }
                                    m_abytRawData[RawData_index] = reader.ReadBytes(intLength);
                                    break;
                                }
                            case "OnLineOrderNumber":
                                {
                                    m_strOnLineOrderNumber = reader.ReadString();
                                    break;
                                }
                            case "OrderNumber":
                                {
                                    m_strOrderNumber = reader.ReadString();
                                    break;
                                }
                            case "OrderType":
                                {
                                    // Enum values are cast back from their stored integers without
                                    // a range check, so a number with no named member is kept as
                                    // that number.
                                    m_OrderType = (ordType)reader.ReadInt32();
                                    break;
                                }
                            case "OrderID":
                                {
                                    m_strOrderID = reader.ReadString();
                                    break;
                                }
                            case "OrderPointer":
                                {
                                    m_nOrderPointer = reader.ReadInt32();
                                    break;
                                }
                            case "WSNumber":
                                {
                                    m_strWSNumber = reader.ReadString();
                                    break;
                                }
                            case "WSDesc":
                                {
                                    m_strWSDesc = reader.ReadString();
                                    break;
                                }
                            case "Tax":
                                {
                                    m_strTax = reader.ReadString();
                                    break;
                                }
                            case "OrderAmount":
                                {
                                    m_strOrderAmount = reader.ReadString();
                                    break;
                                }
                            case "OrderCoupon":
                                {
                                    m_strOrderCoupon = reader.ReadString();
                                    break;
                                }
                            case "OrderDiscount":
                                {
                                    m_strOrderDiscount = reader.ReadString();
                                    break;
                                }
                            case "SplitPosition":
                                {
                                    m_SplitPosition = (ordSplitPosition)reader.ReadInt32();
                                    break;
                                }

                            case "ServerName":
                                {
                                    m_strServerName = reader.ReadString();
                                    break;
                                }
                            case "RevenueName":
                                {
                                    m_strRevenueName = reader.ReadString();
                                    break;
                                }
                            case "ModeName":
                                {
                                    m_strModeName = reader.ReadString();
                                    break;
                                }

                            case "Remark1":
                                {
                                    m_strRemark1 = reader.ReadString();
                                    break;
                                }
                            case "Remark2":
                                {
                                    m_strRemark2 = reader.ReadString();
                                    break;
                                }
                            case "Remark3":
                                {
                                    m_strRemark3 = reader.ReadString();
                                    break;
                                }
                            case "TransmitType":
                                {
                                    m_TransmitType = (ordTransmitType)reader.ReadInt32();
                                    break;
                                }
                            case "OrderStatus":
                                {
                                    m_OrderStatus = (ordStatus)reader.ReadInt32();
                                    break;
                                }
                            case "OrderCookStatus":
                                {
                                    m_OrderCookStatus = (ordCookStatus)reader.ReadInt32();
                                    break;
                                }
                            case "ExpoLocalTimeReady":
                                {
                                    // Dates come back through CVM.ConvertStringToDate. The setters
                                    // that remove milliseconds are bypassed, so a loaded time
                                    // keeps whatever precision that helper returns.
                                    m_Expo_LocalTimeOrderReady = CVM.ConvertStringToDate(reader.ReadString());
                                    break;
                                }
                            case "MgrExpo_BumpRcvdFromExpo":
                                {
                                    m_bMgrExpo_BumpRcvdFromExpo = reader.ReadBoolean();
                                    break;
                                }
                            case "ExpoPrep_DiscoverySent":
                                {
                                    m_bExpoPrep_DiscoverySent = reader.ReadBoolean();
                                    break;
                                }
                            case "OrderCourseNumber":
                                {
                                    m_OrderCourseNumber = reader.ReadInt32();
                                    break;
                                }
                            case "BreakIn":
                                {
                                    m_bBreakIn = reader.ReadBoolean();
                                    break;
                                }
                            case "Paid":
                                {
                                    m_bPaid = reader.ReadBoolean();
                                    break;
                                }
                            case "LocalTimeStarted":
                                {
                                    m_dateLocalTimeStarted = CVM.ConvertStringToDate(reader.ReadString());
                                    break;
                                }
                            case "LocalTimeCompleted":
                                {
                                    m_dateLocalTimeCompleted = CVM.ConvertStringToDate(reader.ReadString());
                                    break;
                                }
                            case "LocalTimeParked":
                                {
                                    m_dateLocalTimeParked = CVM.ConvertStringToDate(reader.ReadString());
                                    break;
                                }
                            case "LocalTimeBumped":
                                {
                                    m_dateLocalTimeBumped = CVM.ConvertStringToDate(reader.ReadString());
                                    break;
                                }
                            case "POSTimeStarted":
                                {
                                    m_datePOSTimeStarted = CVM.ConvertStringToDate(reader.ReadString());
                                    break;
                                }
                            case "POSTimeCompleted":
                                {
                                    m_datePOSTimeCompleted = CVM.ConvertStringToDate(reader.ReadString());
                                    break;
                                }
                            case "HeaderText":
                                {
                                    HeaderText_index = HeaderText_index + 1;
                                    string strValue = reader.ReadString();
                                    // Header and footer entries beyond the fixed five slots are
                                    // read, to keep the stream aligned, and then dropped.
                                    if (HeaderText_index < m_astrHeaderText.Length)
                                    {
                                        // A HeaderText record past the array length is read and
                                        // dropped. Slots the stream does not cover keep their
                                        // constructor value, an empty string.
                                        m_astrHeaderText[HeaderText_index] = strValue;
                                    }
                                    break;
                                }
                            case "FooterText":
                                {
                                    FooterText_index = FooterText_index + 1;
                                    string strValue = reader.ReadString();
                                    if (FooterText_index < m_astrFooterText.Length)
                                    {
                                        m_astrFooterText[FooterText_index] = strValue;
                                    }
                                    break;
                                }
                            case "OrderSelected":
                                {
                                    m_bOrderSelected = reader.ReadBoolean();
                                    break;
                                }
                            case "PagerNumber":
                                {
                                    m_strPagerNumber = reader.ReadString();
                                    break;
                                }
                            case "TrainingMode":
                                {
                                    m_bTrainingMode = reader.ReadBoolean();
                                    break;
                                }
                            case "PrintOnOrderReceived":
                                {
                                    m_bPrintOnOrderReceived = reader.ReadBoolean();
                                    break;
                                }
                            case "OrderOnHold":
                                {
                                    m_bOrderOnHold = reader.ReadBoolean();
                                    break;
                                }
                            case "TimeOrderPlacedOnHold":
                                {
                                    m_dateTimeOrderPlacedOnHold = CVM.ConvertStringToDate(reader.ReadString());
                                    break;
                                }
                            case "Order_Date":
                                {
                                    m_strOrder_Date = reader.ReadString();
                                    break;
                                }
                            case "Table_Number":
                                {
                                    m_strTable_Number = reader.ReadString();
                                    break;
                                }
                            case "Check_Number":
                                {
                                    m_strCheck_Number = reader.ReadString();
                                    break;
                                }
                            case "NeedsShortBeep":
                                {
                                    m_bNeedsShortBeep = reader.ReadBoolean();
                                    break;
                                }
                            case "LongToneSounded":
                                {
                                    m_bLongToneSounded = reader.ReadBoolean();
                                    break;
                                }
                            case "Server_Number":
                                {
                                    m_strServer_Number = reader.ReadString();
                                    break;
                                }
                            case "Customer_Name":
                                {
                                    m_strCustomer_Name = reader.ReadString();
                                    break;
                                }
                            case "Customer_Phone":
                                {
                                    m_strCustomer_Phone = reader.ReadString();
                                    break;
                                }
                            case "Customer_Address":
                                {
                                    m_strCustomer_Address = reader.ReadString();
                                    break;
                                }
                            case "Customer_City":
                                {
                                    m_strCustomer_City = reader.ReadString();
                                    break;
                                }
                            case "Customer_State":
                                {
                                    m_strCustomer_State = reader.ReadString();
                                    break;
                                }
                            case "Customer_Delivery_Date":
                                {
                                    m_strCustomer_Delivery_Date = reader.ReadString();
                                    break;
                                }
                            case "Customer_Delivery_Time":
                                {
                                    m_strCustomer_Delivery_Time = reader.ReadString();
                                    break;
                                }
                            case "RawItemCount":
                                {
                                    // The count is checked against m_nMaxItems rather than an
                                    // array length; all raw item arrays are created with that
                                    // size.
                                    int intCount = reader.ReadInt32();
                                    if (intCount < -1 || intCount >= m_nMaxItems)
                                    {
                                        throw new System.Exception("Orders.FromBytes - RawItemCount out of range");
                                    }
                                    m_nRawItemCount = intCount;
                                    break;
                                }
                            case "RawItemID":
                                {
                                    // RawItemID must be the first field of each raw item, because
                                    // it alone advances RawItem_index. Every other item field
                                    // writes to the slot that RawItemID opened.
                                    RawItem_index = RawItem_index + 1;
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_astrRawItemID.Length)
                                    {
                                        m_astrRawItemID[RawItem_index] = strValue;
                                    }
                                    break;
                                }
                            case "RawItemText":
                                {
                                    string strValue = reader.ReadString();
                                    // Each raw item field after RawItemID checks only the upper
                                    // bound of RawItem_index. A field arriving before any
                                    // RawItemID leaves the index at -1, so the array write throws
                                    // and the whole load returns false.
                                    if (RawItem_index < m_astrRawItemText.Length)
                                    {
                                        m_astrRawItemText[RawItem_index] = strValue;
                                    }
                                    break;
                                }
                            case "RawItemTextAlt":
                                {
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_astrRawItemTextAlt.Length)
                                    {
                                        m_astrRawItemTextAlt[RawItem_index] = strValue;
                                    }
                                    break;
                                }
                            case "RawItemQty":
                                {
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_astrRawItemQty.Length)
                                    {
                                        m_astrRawItemQty[RawItem_index] = strValue;
                                    }
                                    break;
                                }
                            case "RawItemType":
                                {
                                    int intValue = reader.ReadInt32();
                                    if (RawItem_index < m_aRawItemType.Length)
                                    {
                                        m_aRawItemType[RawItem_index] = (itemType)intValue;
                                    }
                                    break;
                                }
                            case "RawItemIsBuildItem":
                                {
                                    bool blnValue = reader.ReadBoolean();
                                    if (RawItem_index < m_abRawItemIsBuildItem.Length)
                                    {
                                        m_abRawItemIsBuildItem[RawItem_index] = blnValue;
                                    }
                                    break;
                                }
                            case "RawItemSign":
                                {
                                    int intValue = reader.ReadInt32();
                                    if (RawItem_index < m_aRawItemSign.Length)
                                    {
                                        m_aRawItemSign[RawItem_index] = (itemSign)intValue;
                                    }
                                    break;
                                }
                            case "RawItemAmount":
                                {
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_astrRawItemAmount.Length)
                                    {
                                        m_astrRawItemAmount[RawItem_index] = strValue;
                                    }
                                    break;
                                }
                            case "RawItemDest":
                                {
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_astrRawItemDest.Length)
                                    {
                                        m_astrRawItemDest[RawItem_index] = strValue;
                                    }
                                    break;
                                }
                            case "RawItemColor":
                                {
                                    int argb = reader.ReadInt32();
                                    if (RawItem_index < m_aRawItemColor.Length)
                                    {
                                        // Color.FromArgb rebuilds the colour from the stored ARGB
                                        // integer. Named colours come back as plain ARGB colours
                                        // with the same components.
                                        m_aRawItemColor[RawItem_index] = Color.FromArgb(argb);
                                    }
                                    break;
                                }
                            case "RawItemCookStatus":
                                {
                                    int intValue = reader.ReadInt32();
                                    if (RawItem_index < m_aRawItemCookStatus.Length)
                                    {
                                        m_aRawItemCookStatus[RawItem_index] = (itemCookStatus)intValue;
                                    }
                                    break;
                                }
                            case "RawItemIPsOfPreps":
                                {
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_astrRawItem_IPsOfPreps.Length)
                                    {
                                        m_astrRawItem_IPsOfPreps[RawItem_index] = strValue;
                                    }
                                    break;
                                }
                            case "RawItemPrepCount":
                                {
                                    int intValue = reader.ReadInt32();
                                    if (RawItem_index < m_aintRawItem_PrepCount.Length)
                                    {
                                        m_aintRawItem_PrepCount[RawItem_index] = intValue;
                                    }
                                    break;
                                }
                            case "RawItemPriority":
                                {
                                    long lngValue = reader.ReadInt64();
                                    if (RawItem_index < m_alngRawItemPriority.Length)
                                    {
                                        m_alngRawItemPriority[RawItem_index] = lngValue;
                                    }
                                    break;
                                }
                            case "RawItemStartTime":
                                {
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_adateRawItemStartTime.Length)
                                    {
                                        // Item start and bump times are restored through
                                        // CVM.ConvertStringToDate, the same way as the order-level
                                        // times.
                                        m_adateRawItemStartTime[RawItem_index] = CVM.ConvertStringToDate(strValue);
                                    }
                                    break;
                                }
                            case "RawItemCookTime":
                                {
                                    float sglValue = reader.ReadSingle();
                                    if (RawItem_index < m_asglRawItemCookTime.Length)
                                    {
                                        m_asglRawItemCookTime[RawItem_index] = sglValue;
                                    }
                                    break;
                                }
                            case "RawItemBumpTime":
                                {
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_adateRawItemBumpTime.Length)
                                    {
                                        m_adateRawItemBumpTime[RawItem_index] = CVM.ConvertStringToDate(strValue);
                                    }
                                    break;
                                }
                            case "RawItemClientNumber":
                                {
                                    int intValue = reader.ReadInt32();
                                    if (RawItem_index < m_aintRawItemClientNumber.Length)
                                    {
                                        m_aintRawItemClientNumber[RawItem_index] = intValue;
                                    }
                                    break;
                                }
                            case "RawItemFlexSequenceNumber":
                                {
                                    int intValue = reader.ReadInt32();
                                    if (RawItem_index < m_aintRawItemFlexSequenceNumber.Length)
                                    {
                                        m_aintRawItemFlexSequenceNumber[RawItem_index] = intValue;
                                    }
                                    break;
                                }
                            case "RawItemCourseNumber":
                                {
                                    int intValue = reader.ReadInt32();
                                    if (RawItem_index < m_aintRawItemCourseNumber.Length)
                                    {
                                        m_aintRawItemCourseNumber[RawItem_index] = intValue;
                                    }
                                    break;
                                }
                            case "RawItem_SourceRawDataLine":
                                {
                                    int intValue = reader.ReadInt32();
                                    if (RawItem_index < m_aintRawItem_SourceRawDataLine.Length)
                                    {
                                        m_aintRawItem_SourceRawDataLine[RawItem_index] = intValue;
                                    }
                                    break;
                                }
                            case "Raw_Item_ID":
                                {
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_astrRaw_Item_ID.Length)
                                    {
                                        m_astrRaw_Item_ID[RawItem_index] = strValue;
                                    }
                                    break;
                                }
                            case "Raw_Alt_Item_ID":
                                {
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_astrRaw_Alt_Item_ID.Length)
                                    {
                                        m_astrRaw_Alt_Item_ID[RawItem_index] = strValue;
                                    }
                                    break;
                                }
                            case "Raw_Dept_ID":
                                {
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_astrRaw_Dept_ID.Length)
                                    {
                                        m_astrRaw_Dept_ID[RawItem_index] = strValue;
                                    }
                                    break;
                                }
                            case "Raw_Cat_ID":
                                {
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_astrRaw_Cat_ID.Length)
                                    {
                                        m_astrRaw_Cat_ID[RawItem_index] = strValue;
                                    }
                                    break;
                                }
                            case "Raw_Line_ID":
                                {
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_astrRaw_Line_ID.Length)
                                    {
                                        m_astrRaw_Line_ID[RawItem_index] = strValue;
                                    }
                                    break;
                                }
                            case "Raw_Parent_Item":
                                {
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_astrRaw_Parent_Item.Length)
                                    {
                                        m_astrRaw_Parent_Item[RawItem_index] = strValue;
                                    }
                                    break;
                                }
                            case "Raw_Item_Priority":
                                {
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_astrRaw_Item_Priority.Length)
                                    {
                                        m_astrRaw_Item_Priority[RawItem_index] = strValue;
                                    }
                                    break;
                                }
                            case "Raw_Item_Full_AltDesc":
                                {
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_astrRaw_Item_Full_AltDesc.Length)
                                    {
                                        m_astrRaw_Item_Full_AltDesc[RawItem_index] = strValue;
                                    }
                                    break;
                                }
                            case "Raw_Item_RecipeID":
                                {
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_astrRaw_Item_RecipeID.Length)
                                    {
                                        m_astrRaw_Item_RecipeID[RawItem_index] = strValue;
                                    }
                                    break;
                                }
                            case "Raw_Item_PrintFirst":
                                {
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_astrRaw_Item_PrintFirst.Length)
                                    {
                                        m_astrRaw_Item_PrintFirst[RawItem_index] = strValue;
                                    }
                                    break;
                                }
                            case "Raw_ItemIngredient":
                                {
                                    string strValue = reader.ReadString();
                                    if (RawItem_index < m_astrRaw_ItemIngredient.Length)
                                    {
                                        m_astrRaw_ItemIngredient[RawItem_index] = strValue;
                                    }
                                    break;
                                }
                            case "Raw_ItemIngredientQty":
                                {
                                    int intValue = reader.ReadInt32();
                                    if (RawItem_index < m_aintRaw_ItemIngredientQty.Length)
                                    {
                                        m_aintRaw_ItemIngredientQty[RawItem_index] = intValue;
                                    }
                                    break;
                                }
                            case "Raw_Item_Selected":
                                {
                                    bool blnValue = reader.ReadBoolean();
                                    if (RawItem_index < m_abRaw_Item_Selected.Length)
                                    {
                                        m_abRaw_Item_Selected[RawItem_index] = blnValue;
                                    }
                                    break;
                                }
                            case "Raw_Item_Bumped_By_Touch":
                                {
                                    bool blnValue = reader.ReadBoolean();
                                    if (RawItem_index < m_abRaw_Item_Selected.Length)
                                    {
                                        m_abRaw_Item_Bumped_By_Touch[RawItem_index] = blnValue;
                                    }
                                    break;
                                }

                            default:
                                {
                                    // Unknown fields are skipped by their declared type code. A
                                    // type code not listed here makes the whole load fail.
                                    switch (tcType)
                                    {
                                        // Each case reads exactly as many bytes as a BinaryWriter
                                        // writes for a value of that type, so a record with an
                                        // unknown name is skipped without losing alignment.
                                        case System.TypeCode.Boolean:
                                            reader.ReadBoolean();
                                            break;
                                        // Byte records are length-prefixed, matching how ToBytes
                                        // writes raw lines. The check stops a corrupt length from
                                        // asking for more bytes than remain.
                                        case System.TypeCode.Byte:
                                            int u = reader.ReadInt32();
                                            if (u < 0 || u > mem.Length - mem.Position)
                                            {
                                                throw new System.Exception("Orders.FromBytes - Length out of range");
                                            }
                                            reader.ReadBytes(u);
                                            break;
                                        case System.TypeCode.Int32:
                                            reader.ReadInt32();
                                            break;
                                        case System.TypeCode.Int64:
                                            reader.ReadInt64();
                                            break;
                                        case System.TypeCode.Single:
                                            reader.ReadSingle();
                                            break;
                                        case System.TypeCode.String:
                                            reader.ReadString();
                                            break;
                                        case System.TypeCode.UInt16:
                                            reader.ReadUInt16();
                                            break;
                                        case System.TypeCode.UInt32:
                                            reader.ReadUInt32();
                                            break;
                                        case System.TypeCode.UInt64:
                                            reader.ReadUInt32();
                                            break;
                                        case System.TypeCode.SByte:
                                            reader.ReadSByte();
                                            break;
                                        case System.TypeCode.Char:
                                            // A Char record is read as an int count followed by
                                            // that many characters decoded as UTF-8. The count is
                                            // checked against the remaining bytes first.
                                            int tmpLen = reader.ReadInt32();
                                            if (tmpLen < 0 || tmpLen > mem.Length - mem.Position)
                                            {
                                                throw new System.Exception("Orders.FromBytes - Length out of range");
                                            }
                                            reader.ReadChars(tmpLen);
                                            break;
                                        case System.TypeCode.DateTime:
                                            // DateTime records are skipped as strings, the form
                                            // ToBytes uses for all dates.
                                            reader.ReadString();
                                            break;
                                        case System.TypeCode.Double:
                                            reader.ReadDouble();
                                            break;
                                        case System.TypeCode.Int16:
                                            reader.ReadInt16();
                                            break;
                                        default:
                                            throw new System.Exception("Orders.FromBytes - Type not supported");
                                    }
                                    break;
                                }
                        }
                    }
                    reader.Close();
                    mem.Close();
                    // A load succeeds only if at least one RawData line was read. Anything thrown
                    // is logged, and false is returned.
                    if (RawData_index > -1)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (System.Exception e)
            {
                // The order may already be partly overwritten when this returns false, because
                // fields are assigned as they are read. A caller that needs the previous state
                // must keep its own copy.
                SharedSubs.LogError("Orders.FromBytes - Error Reading Order From Bytes - " + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the formatted items from the raw items. The steps run in this order: de-dup
        /// bump lines, prioritise, drop touch-bumped and build items, combine modifiers,
        /// consolidate, apply the custom filter, then post-process. Each step reads the previous
        /// step's output.
        /// </summary>
        public void FormatOrder(PrioritizeFunction Prioritize, ConsolidateFunction ConsolidationType)
        {
            bool bIsWebOrder = false;
            try
            {
                // A WSNumber that does not parse throws and is treated as "not a web order". Web
                // orders skip both prioritising and consolidation.
                if (CVM.Options.EnableWebOrders & (System.Convert.ToInt32(WSNumber) == CVM.Options.WebOrdersWSNumber))
                {
                    bIsWebOrder = true;
                }
            }
            catch
            {
                bIsWebOrder = false;
            }

            // Remove Duplicate BUMP lines from orders from multiple POS printers
            if (CVM.PosType == posType.MaitreD_2005) RemoveDuplicateBumpLines_FromMultipleSharedPrinters();
            // PRIORITIZE
            if (bIsWebOrder == false)
            {
                // PrioritizeNormal runs on both branches because it is what copies the raw items
                // into the formatted arrays. Web orders pass None, which keeps the raw order of
                // the lines.
                PrioritizeNormal(Prioritize);
            }
            else
            {
                PrioritizeNormal(PrioritizeFunction.None);
            }
            // This runs after prioritising because it filters formatted items, which do not exist
            // until PrioritizeNormal fills them.
            RemoveTouchBumpedItemsFromFormattedItems();
            // Build items are removed only for Generic001, and only when the ShowBuildItems option
            // is off. Everywhere else they stay in the formatted items.
            if (CVM.PosType == posType.Generic001)
            {
                if (CVM.Options.ShowBuildItems == false)
                {
                    RemoveBuildItems_FromFormattedItems();
                }
            }
            // RennoVia and CombineModsUsingMain are prioritise choices that also merge modifier
            // lines. They run on the prioritised, touch-filtered items, before consolidation sees
            // them.
            if (Prioritize == PrioritizeFunction.RennoVia) PrioritizeRennoVia();
            if (Prioritize == PrioritizeFunction.CombineModsUsingMain) CombineModsUsingMain();

            // CONSOLIDATION
            if (bIsWebOrder == false)
            {
                // A consolidation value with no case here leaves the items exactly as the earlier
                // passes produced them.
                switch (ConsolidationType)
                {
                    case ConsolidateFunction.Normal:
                        ConsolidateNormal();
                        break;
                    case ConsolidateFunction.Identical:
                        ConsolidateIdentical();
                        break;
                    case ConsolidateFunction.Simple:
                        ConsolidateSimple();
                        break;
                    case ConsolidateFunction.RemoveMods:
                        ConsolidateRemoveMods();
                        break;
                    case ConsolidateFunction.ByClient:
                        ConsolidateByCustomerNumber();
                        break;
                    case ConsolidateFunction.NormalNoWith:
                        EvroNix_ConsolidateNormalNoWith();
                        break;
                }
            }
            // CUSTOM CONSOLIDATIONS (THE FOLLOWING SUBROUTINES BUMP THE FORMATTEDITEMS)
            if (Custom.Custom_ObdaNix_MltDwn)
            {
                // This filter runs after consolidation, so it sees merged lines. The GardeTec
                // filter defined below is not called from FormatOrder.
                Custom_ObdaNix_MltDwn_RemoveItemsNotDestinedForThisMonitor();
            }

            // POST PROCESSING THE FORMATTED ITEMS
            if (CVM.Options.Timing_ShowCourseNumber == false) RemoveCVMUtilityTimingCourseLinesFromFormattedOrder();
            // This runs last so that modifier selection matches the final layout.
            DoubleCheckItemsSelected();
        }

        /// <summary>
        /// Each modifier takes the selection state of the nearest main or combo above it. Modifiers
        /// before any main take whatever value the flag holds at that point, which for raw items is
        /// the last formatted main's state.
        /// </summary>
        public void DoubleCheckItemsSelected()
        {
            // Double check that the Modifiers following a formatted item are also selected and display correctly
            bool bMainItemSelected = false;
            // Only mains and combos change the flag. Bump, Course and Empty lines leave it as it
            // was, so modifiers after a Course line still take the state of the last main before
            // it.
            for (int i = 0; i < ItemCount; i++)
            {
                if (ItemType[i] == itemType.Main | ItemType[i] == itemType.Combo)
                {
                    if (ItemSelected[i])
                    {
                        bMainItemSelected = true;
                    }
                    else
                    {
                        bMainItemSelected = false;
                    }
                }
                if (ItemType[i] == itemType.Modifier)
                {
                    ItemSelected[i] = bMainItemSelected;
                }
            }
            for (int i = 0; i < RawItemCount; i++)
            {
                if (RawItemType[i] == itemType.Main | RawItemType[i] == itemType.Combo)
                {
                    if (Raw_Item_Selected[i])
                    {
                        bMainItemSelected = true;
                    }
                    else
                    {
                        bMainItemSelected = false;
                    }
                }
                if (RawItemType[i] == itemType.Modifier)
                {
                    Raw_Item_Selected[i] = bMainItemSelected;
                }
            }
        }

        /// <summary>
        /// Rebuilds the formatted items without course lines, keeping the remaining lines in their
        /// original order.
        /// </summary>
        public void RemoveCVMUtilityTimingCourseLinesFromFormattedOrder()
        {
            try
            {
                // Working on a copy lets the loop read each original line while newOrder is built.
                // CopyInFormattedItemsFrom then replaces the live items in one step.
                order sourceOrder = GetCopyOfFormattedItems();
                order newOrder = new order();
                bool bNotACourse = true;
                // Course lines are always dropped. Lines whose text contains the timing-course
                // caption are dropped only when item timing is enabled.
                for (int i = 0; i <= sourceOrder.ItemCount; i++)
                {
                    bNotACourse = true;
                    switch (sourceOrder.ItemType[i])
                    {
                        case itemType.Course:
                            bNotACourse = false;
                            break;
                        default:
                            if (CVM.Options.UseItemTiming)
                            {
                                // Contains is a substring test, so when item timing is on, any
                                // non-course line whose text includes the caption anywhere is
                                // dropped.
                                if (sourceOrder.ItemText[i].Contains(CVM.Options.Caption_Utility_Timing_Course))
                                {
                                    bNotACourse = false;
                                }
                            }
                            break;
                    }
                    if (bNotACourse)
                    {
                        newOrder.ItemCount++;
                        // newOrder.ItemCount starts at -1 and is advanced before each copy, so the
                        // first kept line goes to slot 0 and each later one to the next slot.
                        CopyFormattedItem(sourceOrder, i, newOrder, newOrder.ItemCount);
                    }
                }
                CopyInFormattedItemsFrom(newOrder);
            }
            catch (System.Exception e)
            {
                // An exception before the final copy leaves the live formatted items as they were;
                // it is only logged.
                SharedSubs.LogError("order - Remove CVMUtilityTiming Course Lines From Formatted Order - " + e.ToString());
            }
        }

        /// <summary>
        /// Keeps the mains and combos whose destination matches this station, the modifiers under
        /// each kept main, and every Bump line. Lines of other types are not copied.
        /// </summary>
        public void Custom_ObdaNix_MltDwn_RemoveItemsNotDestinedForThisMonitor()
        {
            try
            {
                order sourceOrder = GetCopyOfFormattedItems();
                order newOrder = new order();
                // bTrue carries the decision for the latest main or combo down to the modifiers
                // after it. It starts false, so modifiers that come before any main are dropped.
                bool bTrue = false;
                for (int i = 0; i <= sourceOrder.ItemCount; i++)
                {
                    switch (sourceOrder.ItemType[i])
                    {
                        case itemType.Main:
                        case itemType.Combo:
                            {
                                // Only the text before the first comma of the alt text is treated
                                // as the destination list, e.g. "12,5" gives "12".
                                string strAlt = sourceOrder.ItemTextAlt[i].Trim();
                                int nComma;
                                if (strAlt.Contains(","))
                                {
                                    nComma = strAlt.IndexOf(",");
                                    strAlt = strAlt.Substring(0, nComma);
                                }
                                // Leading zeros are removed, so a setting of "03" is compared as
                                // "3". The same value is used for every line of the order.
                                string strOnlyFunction = CVM.Options.FunctionsAs.TrimStart('0').Trim();
                                if (strOnlyFunction == "3")
                                {
                                    // When this unit functions as 3, a destination of 1 also
                                    // counts as 3. For example, "12" becomes "32", which then
                                    // matches.
                                    strAlt = strAlt.Replace("1", "3");
                                }
                                // This is a substring test, so a station value of "2" matches the
                                // destinations "2", "12" and "23".
                                if (strAlt.Contains(strOnlyFunction))
                                {
                                    Custom_ObdaNix_MltDwn_AddItemToDest(sourceOrder, i, newOrder);
                                    bTrue = true;
                                }
                                else
                                {
                                    bTrue = false;
                                }
                                break;
                            }
                        // Bump lines are kept regardless of bTrue and do not change it.
                        case itemType.Bump:
                            {
                                Custom_ObdaNix_MltDwn_AddItemToDest(sourceOrder, i, newOrder);
                                break;
                            }
                        // A modifier follows the decision made for the main above it. Course and
                        // Empty lines are dropped because no case copies them.
                        case itemType.Modifier:
                            {
                                if (bTrue)
                                {
                                    Custom_ObdaNix_MltDwn_AddItemToDest(sourceOrder, i, newOrder);
                                }
                                break;
                            }
                    }
                }
                CopyInFormattedItemsFrom(newOrder);
            }
            catch (System.Exception e)
            {
                SharedSubs.LogError("order - Custom ObdaNix RemoveItems Error - " + e.ToString());
            }
        }

        private void Custom_ObdaNix_MltDwn_AddItemToDest(order source, int index, order dest)
        {
            // A fresh order's ItemCount starts at -1. Advancing it first places each copied line
            // in the next free slot of dest.
            dest.ItemCount++;
            CopyFormattedItem(source, index, dest, dest.ItemCount);
            // The source line is blanked so no later pass copies it again.
            source.ItemType[index] = itemType.Empty;
        }

		public void Custom_ObdaNix_GardeTec_RemoveItemsNotDestinedForThisMonitor() {
			// Keeps only the mains and combos whose destination matches this monitor, plus the
			// modifiers that follow a kept main and every bump line. Other line types are dropped.
			// It rebuilds the formatted items from a copy, so the raw items are not changed.
			try {
				order orderFormattedItems = this.GetCopyOfFormattedItems();
				order orderDest = new order();
				bool bFoundItem = false;
				// Walks the copy once from the top, so each main's decision applies to the
				// modifiers that directly follow it, up to the next main or combo.
				for (int i = 0; i <= orderFormattedItems.ItemCount; i++) {
					switch (orderFormattedItems.ItemType[i]) {
						case itemType.Main:
						case itemType.Combo:
							//check to see if item dest matches monitor
							string strItemDest = orderFormattedItems.ItemTextAlt[i].Trim();
							if (strItemDest.Contains(",")) {
								strItemDest = strItemDest.Substring(0, strItemDest.IndexOf(","));
							}
							// Leading zeros are stripped from the monitor setting, so a setting of
							// "03" is compared as "3".
							string strMonitorDest = CVM.Options.FunctionsAs.TrimStart('0').Trim();
							if (strMonitorDest == "3") {
								//destination type 1 is a shorthand on the display for "1,3"
								strItemDest = strItemDest.Replace("1", "3");
							}
							// The match is a substring test, so a monitor value of "3" matches an
							// item destination such as "13" or "3".
							if (strItemDest.Contains(strMonitorDest)) {
								Custom_ObdaNix_GardeTec_AddItemToDest(orderFormattedItems, i, orderDest);
								bFoundItem = true;
							}
							else {
								// Clearing the flag here means the modifiers under a main that is
								// not shown are skipped until the next matching main.
								bFoundItem = false;
							}
							break;
						case itemType.Bump:
							// Bump lines are always kept so that the order still has its bump
							// boundaries on this monitor.
							Custom_ObdaNix_GardeTec_AddItemToDest(orderFormattedItems, i, orderDest);
							break;
						case itemType.Modifier:
							//if previous item was added, then we need to add all its modifiers as well
							if (bFoundItem) {
								Custom_ObdaNix_GardeTec_AddItemToDest(orderFormattedItems, i, orderDest);
							}
							break;
						default:
							//do nothing for items like "PLU Descriptions", "coupons", "discounts", etc
							break;
					}
				}
				//move everything back into formattedItems
				this.CopyInFormattedItemsFrom(orderDest);
			}
			catch (Exception ex) {
				SharedSubs.LogError("order - Custom ObdaNix RemoveItems Error - " + ex.ToString());
			}
		}

		private void Custom_ObdaNix_GardeTec_AddItemToDest(order source, int index, order dest) {
			//add this item
			dest.ItemCount++;
			CopyFormattedItem(source, index, dest, dest.ItemCount);
			//remove source item
			source.ItemType[index] = itemType.Empty;
		}

        /// <summary>
        /// sortedArray maps formatted position to raw index and starts as the identity, so with
        /// PrioritizeFunction.None the formatted items are a straight copy of the raw items.
        /// </summary>
        private void PrioritizeNormal(PrioritizeFunction Prioritize)
        {
            // Sizing by m_nRawItemCount + 1 gives empty arrays when the count is -1, and every
            // loop below then does nothing.
            int[] sortedArray = new int[m_nRawItemCount + 1];
            int i;
            for (i = 0; i <= m_nRawItemCount; i++)
            {
                sortedArray[i] = i;
            }

            // Check For Prioritize
            if (Prioritize != PrioritizeFunction.None)
            {
                // The keys are copied so the sort can reorder them together with sortedArray
                // without touching the raw priority array.
                long[] sortedKeys = new long[m_nRawItemCount + 1];
                // Array.Sort with a keys array and an items array reorders both together, so
                // sortedArray follows the sorted priorities. Array.Sort is not a stable sort, so
                // lines with equal priority in the same run may change places.
                for (i = 0; i <= m_nRawItemCount; i++)
                {
                    sortedKeys[i] = m_alngRawItemPriority[i];
                }
                int intPriorityGroup = 0;
                for (int x = 0; x <= m_nRawItemCount; x++)
                {
                    // When the first key is 0, intPriorityGroup is 0 and the sort covers zero
                    // elements.
                    if (sortedKeys[x] == 0)
                    {
                        // This sorts one run of non-zero priorities that ended just before a zero
                        // key. Lines with priority 0 act as fixed separators and stay in place.
                        // For keys [0,5,3,0,2,1]: at x=3 the run 1..2 is sorted to [3,5], and at
                        // the end the run 4..5 is sorted to [1,2].
                        Array.Sort(sortedKeys, sortedArray, x - intPriorityGroup, intPriorityGroup);
                        // Resetting after each sorted run makes counting restart for the next run,
                        // which begins on the line after this zero.
                        intPriorityGroup = 0;
                    }
                    else if (x == m_nRawItemCount)
                    {
                        // The last index closes a run that has no trailing zero, so the length
                        // includes x itself, hence +1.
                        Array.Sort(sortedKeys, sortedArray, x - intPriorityGroup, intPriorityGroup + 1);
                        intPriorityGroup = 0;
                    }
                    else
                    {
                        // intPriorityGroup counts the non-zero keys seen since the last zero key.
                        // That number is both the length of the current run and how far back from
                        // x the run starts.
                        intPriorityGroup++;
                    }
                }
            }

            // Each formatted field is taken from the raw slot that the permutation names. Raw
            // fields with no formatted counterpart, such as the raw item IDs, amount and line ID,
            // are not copied.
            for (i = 0; i <= m_nRawItemCount; i++)
            {
                m_astrItemText[i] = m_astrRawItemText[sortedArray[i]];
                m_astrItemTextAlt[i] = m_astrRawItemTextAlt[sortedArray[i]];
                m_astrItemQty[i] = m_astrRawItemQty[sortedArray[i]];
                m_aItemType[i] = m_aRawItemType[sortedArray[i]];
                m_abIsBuildItem[i] = m_abRawItemIsBuildItem[sortedArray[i]];
                m_aItemSign[i] = m_aRawItemSign[sortedArray[i]];
                m_astrItemDest[i] = m_astrRawItemDest[sortedArray[i]];
                m_aItemColor[i] = m_aRawItemColor[sortedArray[i]];
                m_aItemCookStatus[i] = m_aRawItemCookStatus[sortedArray[i]];
                // The long priority is copied across, so PrioritizeRennoVia can later read digits
                // from it on the formatted line.
                m_aintItemPriority[i] = m_alngRawItemPriority[sortedArray[i]];
                m_adateItemStartTime[i] = m_adateRawItemStartTime[sortedArray[i]];
                m_asglItemCookTime[i] = m_asglRawItemCookTime[sortedArray[i]];
                m_adateItemBumpTime[i] = m_adateRawItemBumpTime[sortedArray[i]];
                m_aintItemClientNumber[i] = m_aintRawItemClientNumber[sortedArray[i]];
                m_aintItemCourseNumber[i] = m_aintRawItemCourseNumber[sortedArray[i]];
                m_astrItemRecipeID[i] = m_astrRaw_Item_RecipeID[sortedArray[i]];
                m_astrItemPrintFirst[i] = m_astrRaw_Item_PrintFirst[sortedArray[i]];
                m_astrItemDeptID[i] = m_astrRaw_Dept_ID[sortedArray[i]];
                m_astrItemCatID[i] = m_astrRaw_Cat_ID[sortedArray[i]];
                m_astrItemIngredient[i] = m_astrRaw_ItemIngredient[sortedArray[i]];
                m_aintItemIngredientQty[i] = m_aintRaw_ItemIngredientQty[sortedArray[i]];
                // This records the raw index as three digits, e.g. 7 becomes "007". Consolidation
                // concatenates these strings, and GetClientsForConsolidatedFormattedItem splits
                // them back into groups of three, so the width must stay at 3.
                m_astrItemsPositionInRawItems[i] = sortedArray[i].ToString().PadLeft(3, '0');
                m_abItemSelected[i] = m_abRaw_Item_Selected[sortedArray[i]];
                m_abItemBumpedByTouch[i] = m_abRaw_Item_Bumped_By_Touch[sortedArray[i]];

                if (Custom.Custom_Grecque)
                {
                    // The first character of the text must exist. An empty item text throws here,
                    // and the exception is not caught in this method.
                    string strTest = m_astrItemText[i].Substring(0, 1);
                    // The pattern tests a single character, so only one leading digit is stripped:
                    // "2CHICKEN" becomes "CHICKEN" padded with spaces to 20 characters.
                    if (System.Text.RegularExpressions.Regex.IsMatch(strTest, "^[0-9]+$"))
                    {
                        m_astrItemText[i] = m_astrItemText[i].Substring(1).PadRight(20, ' ');
                        // The stripped text is also written back to the raw item, so a later
                        // FormatOrder does not strip a second leading digit.
                        m_astrRawItemText[sortedArray[i]] = m_astrItemText[i];
                    }
                }
            }
            // Formatted items start as a one-to-one, reordered copy of the raw items. Later
            // filters shrink this count.
            m_nItemCount = m_nRawItemCount;
        }

        /// <summary>
        /// Drops every formatted line whose touch bump flag is set. Modifiers are judged by their
        /// own flag, so a modifier stays if its main was touch bumped but the modifier itself was
        /// not.
        /// </summary>
        private void RemoveTouchBumpedItemsFromFormattedItems()
        {
            try
            {
                order sourceOrder = GetCopyOfFormattedItems();
                order newOrder = new order();
                for (int i = 0; i <= sourceOrder.ItemCount; i++)
                {
                    // Lines are kept in order, and touch-bumped lines are simply not copied.
                    if (!sourceOrder.ItemBumpedByTouch[i])
                    {
                        newOrder.ItemCount++;
                        CopyFormattedItem(sourceOrder, i, newOrder, newOrder.ItemCount);
                        sourceOrder.ItemType[i] = itemType.Empty;
                    }
                }
                // When every line was touch bumped, newOrder.ItemCount stays at -1 and the order's
                // formatted items become empty.
                CopyInFormattedItemsFrom(newOrder);
            }
            catch (System.Exception e)
            {
                SharedSubs.LogError("order - Remove touch bumped items, Error - " + e.ToString());
            }
        }

        public void RemoveBumpLinesFromRawData_MD()
        {
            MD2005Data tmpData;
            bool bFound = false;
            // The scan runs backwards, so the last "Bump" line is kept and every earlier one is
            // marked "REMOVE" in its ID field.
            for (int j = m_nRawDataCount; j >= 0; j--)
            {
                // Every raw line is parsed as an MD2005Data packet, so the raw data must be in
                // that layout for the Bump test to read the right field.
                tmpData = new MD2005Data(m_abytRawData[j]);
                if (bFound)
                {
                    if (tmpData.LongDesc.Trim() == "Bump")
                    {
                        tmpData.SetBytes("REMOVE", 0);
                    }
                }
                else
                {
                    if (tmpData.LongDesc.Trim() == "Bump")
                    {
                        bFound = true;
                    }
                }
            }

            // k is the write index of the compaction and never passes j, so each kept line moves
            // down over a line that has already been read.
            int k = -1;
            for (int j = 0; j <= m_nRawDataCount; j++)
            {
                tmpData = new MD2005Data(m_abytRawData[j]);
                if (tmpData.ID.Trim() != "REMOVE")
                {
                    k = k + 1;
                    if (j != k)
                    {
                        // The copy writes into the buffer already at slot k, so that buffer must
                        // be at least as long as line j, or BlockCopy throws.
                        System.Buffer.BlockCopy(m_abytRawData[j], 0, m_abytRawData[k], 0, m_abytRawData[j].Length);
                    }
                }
            }
            // Slots after k keep their old bytes. Only indexes 0..m_nRawDataCount are meaningful.
            m_nRawDataCount = k;
        }

        /// <summary>
        /// Sorts the raw lines in place by a text key built from MD2005Data fields, placing Bump
        /// and Total lines after all the others.
        /// </summary>
        public void SortRawDataLinesByCourseAndClient(int nPacketSize)
        {
            MD2005Data tmpData1;
            MD2005Data tmpData2;
            string strSortVariable1, strSortVariable2;
            // Only the first nPacketSize bytes of each line are exchanged. Bytes beyond that
            // length in a longer line stay where they were.
            byte[] tmpByteArray = new byte[nPacketSize];
            for (int x = 0; x <= m_nRawDataCount; x++)
            {
                for (int y = x + 1; y <= m_nRawDataCount; y++)
                {
                    // tmpData1 is rebuilt on each inner step because a swap may have put a
                    // different line at x, so the key always comes from the current bytes.
                    tmpData1 = new MD2005Data(m_abytRawData[x]);

                    if (tmpData1.LongDesc.Trim() == "Bump")
                    {
                        // Bump and Total lines get keys above any normal line, so they sort to the
                        // end with Total last.
                        strSortVariable1 = "9998000000000000";
                    }
                    else if (tmpData1.LongDesc.Trim() == "Total")
                    {
                        strSortVariable1 = "9999000000000000";
                    }
                    else
                    {
                        // The key is a concatenation of field strings compared as text, so lines
                        // are ordered by course, then client, time, line ID and flex sequence,
                        // character by character.
                        strSortVariable1 = tmpData1.CourseNumber + tmpData1.ClientNumber + tmpData1.Time + tmpData1.Line_ID + tmpData1.FlexSequenceNumber;
                    }

                    // Two lines with equal keys are never exchanged, because only a comparison
                    // result above zero triggers a swap.
                    tmpData2 = new MD2005Data(m_abytRawData[y]);
                    if (tmpData2.LongDesc.Trim() == "Bump")
                    {
                        strSortVariable2 = "9998000000000000";
                    }
                    else if (tmpData2.LongDesc.Trim() == "Total")
                    {
                        strSortVariable2 = "9999000000000000";
                    }
                    else
                    {
                        strSortVariable2 = tmpData2.CourseNumber + tmpData2.ClientNumber + tmpData2.Time + tmpData2.Line_ID + tmpData2.FlexSequenceNumber;
                    }

                    // Each out-of-order pair is swapped in place, which makes this O(n²) over the
                    // raw lines. Every line must be at least nPacketSize bytes long.
                    if (strSortVariable1.CompareTo(strSortVariable2) > 0)
                    {
                        System.Buffer.BlockCopy(m_abytRawData[x], 0, tmpByteArray, 0, nPacketSize);
                        System.Buffer.BlockCopy(m_abytRawData[y], 0, m_abytRawData[x], 0, nPacketSize);
                        System.Buffer.BlockCopy(tmpByteArray, 0, m_abytRawData[y], 0, nPacketSize);
                    }
                }
            }
        }

        private void RemoveDuplicateBumpLines_FromMultipleSharedPrinters()
        {
            //Remove Multiple BUMP LINES from orders which are sent to multiple shared printers
            try
            {
                // null means no bump line has been kept yet, so the first bump found from the end
                // is always kept.
                string strLastTime = null;
                string strLastAmount = null;
                for (int i = m_nRawItemCount; i >= 0; i--)
                {
                    if (m_aRawItemType[i] == itemType.Bump)
                    {
                        if (strLastTime == null)
                        {
                            // HHmmss drops the date, so CompareBumpLine_TimeStrings sees only the
                            // time of day; for example, 14:03:07 becomes "140307".
                            strLastTime = m_adateRawItemStartTime[i].ToString("HHmmss");
                            strLastAmount = m_astrRawItemAmount[i];
                        }
                        else
                        {
                            string strTime = m_adateRawItemStartTime[i].ToString("HHmmss");
                            // Bump lines are scanned from the end of the order. Each earlier bump
                            // line with the same amount and a time within 10 seconds of the last
                            // one kept is blanked. Comparison is against the last kept line, not
                            // the last blanked one.
                            if (strLastAmount == m_astrRawItemAmount[i] & CompareBumpLine_TimeStrings(strLastTime, strTime, 10))
                            {
                                m_aRawItemType[i] = itemType.Empty;
                            }
                            else
                            {
                                // A bump line that does not match becomes the new reference, and
                                // the next earlier bump is compared with it.
                                strLastTime = m_adateRawItemStartTime[i].ToString("HHmmss");
                                strLastAmount = m_astrRawItemAmount[i];
                            }
                        }
                    }
                }
                // Blanked bump lines are physically removed from the raw items here, which
                // renumbers every raw index after them.
                RemoveEmptyItems_FromRawItems();
            }
            catch (System.Exception e)
            {
                SharedSubs.LogError("order - Remove Duplicate Bump Lines, Error - " + e.ToString());
            }
        }

        private bool CompareBumpLine_TimeStrings(string strTime1, string strTime2, int nVarianceInSeconds)
        {

            try
            {
                // A fixed date is used so that only the clock time is compared. A pair on either
                // side of midnight, such as 235955 and 000003, is therefore never within the
                // window.
                DateTime Time1 = new DateTime(2010, 1, 1, Convert.ToInt32(strTime1.Substring(0, 2)), Convert.ToInt32(strTime1.Substring(2, 2)), Convert.ToInt32(strTime1.Substring(4, 2)));
                DateTime Time2 = new DateTime(2010, 1, 1, Convert.ToInt32(strTime2.Substring(0, 2)), Convert.ToInt32(strTime2.Substring(2, 2)), Convert.ToInt32(strTime2.Substring(4, 2)));
                // The variance applies in both directions, so swapping the two arguments gives the
                // same result.
                TimeSpan varianceTimeSpan = new System.TimeSpan(0, 0, nVarianceInSeconds);
                DateTime Time2minus = Time2.Subtract(varianceTimeSpan);
                DateTime Time2plus = Time2.Add(varianceTimeSpan);

                // The window is strict: 120000 against 120009 is a match, and against 120010 it is
                // not. Any parse failure is caught and treated as no match.
                if (Time1 > Time2minus & Time1 < Time2plus)
                {
                    return true;
                }
            }
            catch
            { }

            return false;
        }

        /// <summary>
        /// Keeps every formatted line whose build item flag is false, in the same order, and
        /// replaces the live items with them.
        /// </summary>
        private void RemoveBuildItems_FromFormattedItems()
        {
            try
            {
                order sourceOrder = GetCopyOfFormattedItems();
                order newOrder = new order();
                for (int i = 0; i <= sourceOrder.ItemCount; i++)
                {
                    if (!sourceOrder.IsBuildItem[i])
                    {
                        newOrder.ItemCount++;
                        CopyFormattedItem(sourceOrder, i, newOrder, newOrder.ItemCount);
                        sourceOrder.ItemType[i] = itemType.Empty;
                    }
                }
                CopyInFormattedItemsFrom(newOrder);
            }
            catch (System.Exception e)
            {
                SharedSubs.LogError("order - Remove Build items, Error - " + e.ToString());
            }
        }

        /// <summary>
        /// Copies mains, combos, bumps and courses one for one, and merges each modifier run after
        /// a main into lines that fit the panel width. Text is measured with the item font through
        /// a Graphics obtained from a 1x1 bitmap, which is used only for measuring.
        /// </summary>
        private void PrioritizeRennoVia()
        {
            System.Drawing.Bitmap objBitmap = null;
            System.Drawing.Graphics objGraphics = null;
            System.Drawing.Font currentFont = null;
            int ItemsTextWidth = 0;
            int ItemsTextMaxWidth = 0;
            try
            {
                objBitmap = new System.Drawing.Bitmap(1, 1);
                objGraphics = System.Drawing.Graphics.FromImage(objBitmap);
                currentFont = new Font(CVM.Options.FontName, CVM.Options.FontSizeForItems, CVM.Options.FontStyle);
                // The panel width minus the width of "888" and a 10-pixel margin is the maximum
                // width of one combined modifier line.
                ItemsTextWidth = (int)objGraphics.MeasureString("888", currentFont).Width;
                // The limit comes from the current mode's panel width, so the same order can wrap
                // differently after the mode changes.
                ItemsTextMaxWidth = CVM.CVMMainForm.CurrentMode.PanelWidth - ItemsTextWidth - 10;

                order sourceOrder = GetCopyOfFormattedItems();
                order newOrder = new order();
                // Lines of any other type, such as Empty, have no case and so disappear from the
                // result.
                for (int i = 0; i <= sourceOrder.ItemCount; i++)
                {
                    switch (sourceOrder.ItemType[i])
                    {
                        case itemType.Main:
                        case itemType.Combo:
                        case itemType.Bump:
                        case itemType.Course:
                            {
                                // Move Main/Combo, Course and Bump lines to the destination
                                newOrder.ItemCount++;
                                CopyFormattedItem(sourceOrder, i, newOrder, newOrder.ItemCount);
                                // The first two characters of the alt text are dropped, so the alt
                                // text must be at least two characters long.
                                newOrder.ItemTextAlt[newOrder.ItemCount] = sourceOrder.ItemTextAlt[i].Substring(2);
                                sourceOrder.ItemType[i] = itemType.Empty;
                                break;
                            }
                        case itemType.Modifier:
                            {
                                // Gather Modifier lines with same priority
                                int intPriority = System.Convert.ToInt32(sourceOrder.ItemPriority[i].ToString().Substring(7, 3));
                                if ((intPriority < 11))
                                {
                                    //There is no Main/Combo Item or the Main/Combo item has passed, just copy item
                                    newOrder.ItemCount++;
                                    CopyFormattedItem(sourceOrder, i, newOrder, newOrder.ItemCount);
                                    newOrder.ItemTextAlt[newOrder.ItemCount] = sourceOrder.ItemTextAlt[i].Substring(2);
                                    sourceOrder.ItemType[i] = itemType.Empty;
                                }
                                else
                                {
                                    // Found the first modifier following it's Main,
                                    // move all modifiers that were printed on the orderform following the mod
                                    newOrder.ItemCount++;
                                    // The caller has already opened the first destination slot.
                                    // The helper fills that slot and opens more when the text
                                    // wraps.
                                    RennoViaCombineModLines(i, sourceOrder, newOrder, objGraphics, currentFont, ItemsTextMaxWidth);
                                }
                                break;
                            }
                    }
                }
                CopyInFormattedItemsFrom(newOrder);
            }
            catch (System.Exception ex)
            {
                SharedSubs.LogError("order - PrioritizeRennoVia Error - " + ex.ToString());
            }

            // These are disposed outside the try, so they are released both after a normal run and
            // after a logged failure.
            if (objGraphics != null) objGraphics.Dispose();
            if (objBitmap != null) objBitmap.Dispose();
        }

        /// <summary>
        /// Joins consecutive modifiers starting at sourceStartAtIndex into lines that fit maxWidth.
        /// For example, "NO ONION", "XTRA CHEESE" and "RARE" become "NO ONION XTRA CHEESE" and
        /// "RARE" when the third would overflow.
        /// </summary>
        private void RennoViaCombineModLines(int sourceStartAtIndex, order source, order dest, System.Drawing.Graphics g, System.Drawing.Font currentFont, int maxWidth)
        {

            // The run ends at the first line that is not a modifier, including an Empty line left
            // by an earlier step.
            int sourceEndAtIndex = sourceStartAtIndex;
            for (int i = sourceStartAtIndex; i <= source.ItemCount; i++)
            {
                if (source.ItemType[i] == itemType.Modifier)
                {
                    sourceEndAtIndex = i;
                }
                else
                {
                    break;
                }
            }

            // tmpText holds the line being built. Whenever a new destination slot is opened, it is
            // reset to the text of the modifier that overflowed.
            string tmpText = "";
            string tmpOneLine = "";
            for (int i = sourceStartAtIndex; i <= sourceEndAtIndex; i++)
            {
                // The alt text is used here, trimmed, whereas CombineModLinesUsingMainDesc uses
                // the main text.
                tmpOneLine = source.ItemTextAlt[i].Trim();
                if (i > sourceStartAtIndex) tmpOneLine = " " + tmpOneLine;
                bool buildLineBool = true;
                // The width test includes the leading space added to every modifier after the
                // first one in the run.
                if ((g.MeasureString(tmpText + tmpOneLine, currentFont).Width > maxWidth))
                {
                    buildLineBool = false;
                }

                if (buildLineBool)
                {
                    tmpText = tmpText + tmpOneLine;
                }
                else
                {
                    // Move to a new item
                    dest.ItemCount++;

                    //Remove leading blank from concatenating lines on orderform
                    tmpText = tmpOneLine.Trim();
                }

                // Add the line
                CopyFormattedItem(source, sourceStartAtIndex, dest, dest.ItemCount);
                // Each pass rewrites the current destination slot from the first modifier's fields
                // and then sets its text to the line built so far. After the last pass, the slot
                // holds the full joined text.
                dest.ItemText[dest.ItemCount] = tmpText;
                dest.ItemTextAlt[dest.ItemCount] = tmpText;
                dest.ItemType[dest.ItemCount] = itemType.Modifier;
                dest.ItemSign[dest.ItemCount] = itemSign.Positive;
                dest.ItemColor[dest.ItemCount] = CVM.Options.Color_CombinedModifierLine;

                // Erase the item from the source so it is not reprocessed.
                source.ItemType[i] = itemType.Empty;
            }
        }

        /// <summary>
        /// Same flow as PrioritizeRennoVia, except that copied lines keep their alt text unchanged
        /// and every modifier run is merged, whatever its priority.
        /// </summary>
        private void CombineModsUsingMain()
        {
            System.Drawing.Bitmap objBitmap = null;
            System.Drawing.Graphics objGraphics = null;
            System.Drawing.Font currentFont = null;
            int ItemsTextWidth = 0;
            int ItemsTextMaxWidth = 0;
            try
            {
                objBitmap = new Bitmap(1, 1);
                objGraphics = System.Drawing.Graphics.FromImage(objBitmap);
                currentFont = new Font(CVM.Options.FontName, CVM.Options.FontSizeForItems, CVM.Options.FontStyle);
                ItemsTextWidth = (int)objGraphics.MeasureString("888", currentFont).Width;
                ItemsTextMaxWidth = CVM.CVMMainForm.CurrentMode.PanelWidth - ItemsTextWidth - 10;

                order sourceOrder = GetCopyOfFormattedItems();
                order newOrder = new order();
                // Lines of other types are not copied, so Empty lines left by the merge helper
                // simply drop out.
                for (int i = 0; i <= sourceOrder.ItemCount; i++)
                {
                    switch (sourceOrder.ItemType[i])
                    {
                        case itemType.Main:
                        case itemType.Combo:
                        case itemType.Bump:
                        case itemType.Course:
                            {
                                // Move Main/Combo, Course and Bump lines to the destination
                                newOrder.ItemCount++;
                                CopyFormattedItem(sourceOrder, i, newOrder, newOrder.ItemCount);
                                sourceOrder.ItemType[i] = itemType.Empty;
                                break;
                            }
                        case itemType.Modifier:
                            {
                                newOrder.ItemCount++;
                                // All consecutive modifiers are consumed here, so the outer loop
                                // sees them as Empty and skips them.
                                CombineModLinesUsingMainDesc(i, sourceOrder, newOrder, objGraphics, currentFont, ItemsTextMaxWidth);

                                break;
                            }
                    }
                }
                CopyInFormattedItemsFrom(newOrder);
            }
            catch (System.Exception ex)
            {
                SharedSubs.LogError("order - CombineModsUsingMain Error - " + ex.ToString());
            }

            if (objGraphics != null) objGraphics.Dispose();
            if (objBitmap != null) objBitmap.Dispose();
        }

        /// <summary>
        /// Joins a run of consecutive modifiers into lines that fit maxWidth, using their main
        /// text. A single modifier that is too wide on its own is shortened first.
        /// </summary>
        private void CombineModLinesUsingMainDesc(int sourceStartAtIndex, order source, order dest, System.Drawing.Graphics g, System.Drawing.Font currentFont, int maxWidth)
        {

            int sourceEndAtIndex = sourceStartAtIndex;
            for (int i = sourceStartAtIndex; i <= source.ItemCount; i++)
            {
                if (source.ItemType[i] == itemType.Modifier)
                {
                    sourceEndAtIndex = i;
                }
                else
                {
                    break;
                }
            }

            string tmpText = "";
            string tmpOneLine = "";
            for (int i = sourceStartAtIndex; i <= sourceEndAtIndex; i++)
            {
                tmpOneLine = source.ItemText[i].Trim();
                if (g.MeasureString(tmpOneLine, currentFont).Width > maxWidth)
                {
                    // A single modifier wider than the line is cut one character at a time until
                    // it fits.
                    while (g.MeasureString(tmpOneLine, currentFont).Width > maxWidth)
                    {
                        tmpOneLine = tmpOneLine.Substring(0, tmpOneLine.Length - 1);
                    }
                }
                // The space separator is added after any shortening, so a shortened modifier can
                // still push the joined line onto a new slot.
                if (i > sourceStartAtIndex) tmpOneLine = " " + tmpOneLine;
                bool buildLineBool = true;
                if ((g.MeasureString(tmpText + tmpOneLine, currentFont).Width > maxWidth))
                {
                    buildLineBool = false;
                }

                if (buildLineBool)
                {
                    tmpText = tmpText + tmpOneLine;
                }
                else
                {
                    // Move to a new item
                    dest.ItemCount++;

                    //Remove leading blank from concatenating lines on orderform
                    tmpText = tmpOneLine.Trim();
                }

                // Add the line
                CopyFormattedItem(source, sourceStartAtIndex, dest, dest.ItemCount);
                dest.ItemText[dest.ItemCount] = tmpText;
                dest.ItemTextAlt[dest.ItemCount] = tmpText;
                dest.ItemType[dest.ItemCount] = itemType.Modifier;
                dest.ItemSign[dest.ItemCount] = itemSign.Positive;
                dest.ItemColor[dest.ItemCount] = CVM.Options.Color_CombinedModifierLine;

                // Erase the item from the source so it is not reprocessed.
                source.ItemType[i] = itemType.Empty;
            }
        }

        /// <summary>
        /// Works in two passes. The first merges identical mains and combos without modifiers
        /// within each Bump or Course section and moves everything else across. The second writes
        /// each section's print-first lines first, then the rest of that section in order.
        /// </summary>
        private void ConsolidateSimple()
        {
            try
            {
                order sourceOrder = GetCopyOfFormattedItems();
                order replicatedOrder = new order();
                int i;
                itemType currentItemType;
                // Lines already blanked by a merge or a move are passed over, because only Main,
                // Combo, Bump and Course have cases in this switch.
                for (i = 0; i <= sourceOrder.ItemCount; i++)
                {
                    currentItemType = sourceOrder.ItemType[i];
                    switch (currentItemType)
                    {
                        case itemType.Main:
                        case itemType.Combo:
                            // If a Main/Combo item has no modifiers,
                            // combine it with all the other items which have the same description
                            if (sourceOrder.ItemType[i + 1] != itemType.Modifier)
                            {
                                ConsolidateThisItemWithNoMods(sourceOrder, replicatedOrder, i);
                            }
                            break;
                        case itemType.Bump:
                        case itemType.Course:
                            // Bump or Course, move any remaining items with modifiers to the new replicatedOrder
                            MoveRemainingItemsWithMods(sourceOrder, replicatedOrder, ref i);
                            break;
                    }
                    // When the loop reaches the end, everything left is moved so nothing is lost.
                    if (i == sourceOrder.ItemCount)
                    {
                        MoveRemainingItemsWithMods(sourceOrder, replicatedOrder, ref i);
                    }
                }
                // Reload the arrays since the indecies in those arrays are in the merged section
                sourceOrder = replicatedOrder.GetCopyOfFormattedItems();
                replicatedOrder = new order();

                // intDestIndex tracks the last written slot. CopyFormattedItem does not advance
                // replicatedOrder.ItemCount, so the count is set from this index at the end of
                // every step.
                int intDestIndex = -1;
                // Then reprint unmerged items in the original prioritized order
                for (i = 0; i <= sourceOrder.ItemCount; i++)
                {
                    currentItemType = sourceOrder.ItemType[i];
                    switch (currentItemType)
                    {
                        case itemType.Main:
                        case itemType.Combo:
                        case itemType.Modifier:
                            {
                                // If this is not a print first item then don't print it, it was already merged
                                if (sourceOrder.ItemPrintFirst[i] == "1")
                                {
                                    // A print-first line is written as soon as it is reached.
                                    // Other lines wait for the section's Bump or Course line, or
                                    // for the end of the order.
                                    intDestIndex++;
                                    CopyFormattedItem(sourceOrder, i, replicatedOrder, intDestIndex);
                                    sourceOrder.ItemType[i] = itemType.Empty;
                                }
                                break;
                            }
                        case itemType.Bump:
                        case itemType.Course:
                            {
                                // In the loop kick out all rows that are not main item rows
                                // As a result of this all items with mods will only appear when appropriate
                                //  since consolidated items are moved and others erased.
                                // ALL CONSOLIDATION MUST PLACE FINAL ITEMS WITH MODS IN THE ORIGINAL POSITION OF THE FIRST ITEM THAT IS BEING CONSOLIDATED
                                for (int j = 0; j <= i; j++)
                                {
                                    // Starting at 0 is enough because lines already written were
                                    // blanked. This writes the rest of the section, including the
                                    // Bump or Course line itself.
                                    currentItemType = sourceOrder.ItemType[j];
                                    switch (currentItemType)
                                    {
                                        case itemType.Main:
                                        case itemType.Combo:
                                        case itemType.Modifier:
                                        case itemType.Bump:
                                        case itemType.Course:
                                            intDestIndex++;
                                            CopyFormattedItem(sourceOrder, j, replicatedOrder, intDestIndex);
                                            sourceOrder.ItemType[j] = itemType.Empty;
                                            break;
                                    }
                                }
                                break;
                            }
                    }
                    if (i == sourceOrder.ItemCount)
                    {
                        MoveRemainingItemsWithMods(sourceOrder, replicatedOrder, ref i);
                    }
                    replicatedOrder.ItemCount = intDestIndex;
                }

                // Move the replicated formattedItems into the formattedItems
                CopyInFormattedItemsFrom(replicatedOrder);
            }
            catch (System.Exception e)
            {
                SharedSubs.LogError("order - ConsolidateSimple Error - " + e.ToString());
            }
        }

        /// <summary>
        /// Merges every later main or combo with the same text, alt text and print-first flag that
        /// has no mods, up to the next Bump or Course line, into one line. Quantities are added
        /// with sign. An item followed by mods keeps its own line.
        /// </summary>
        private void ConsolidateThisItemWithNoMods(order orderToBeSearched, order consolidatedOrder, int indexAtWhichToStartSearching)
        {
            // A negative start index is treated as 0.
            if (indexAtWhichToStartSearching < 0) indexAtWhichToStartSearching = 0;
            string tmpText = orderToBeSearched.ItemText[indexAtWhichToStartSearching];
            string tmpAlt = orderToBeSearched.ItemTextAlt[indexAtWhichToStartSearching];
            string tmpPrintFirst = orderToBeSearched.ItemPrintFirst[indexAtWhichToStartSearching];
            decimal tmpItemQty = 0;
            string tmpOriginalItemsPositionInRawItems = "";

            // The first item gives the consolidated line, its qty is set below
            consolidatedOrder.ItemCount++;
            int nMainIndex = consolidatedOrder.ItemCount;
            CopyFormattedItem(orderToBeSearched, indexAtWhichToStartSearching, consolidatedOrder, nMainIndex);

            // The search starts at the first item itself, which matches its own text, so its
            // quantity is added in this loop like any other match.
            for (int i = indexAtWhichToStartSearching; i <= orderToBeSearched.ItemCount; i++)
            {
                switch (orderToBeSearched.ItemType[i])
                {
                    case itemType.Main:
                    case itemType.Combo:
                        // The bounds check keeps i + 1 inside the order when i is the last line.
                        if (i < orderToBeSearched.ItemCount && orderToBeSearched.ItemType[i + 1] == itemType.Modifier)
                        {
                            // Has mods, leave it
                            break;
                        }
                        if (orderToBeSearched.ItemText[i] == tmpText & orderToBeSearched.ItemTextAlt[i] == tmpAlt & orderToBeSearched.ItemPrintFirst[i] == tmpPrintFirst)
                        {
                            // Quantity text is parsed with Convert.ToDecimal, so "002" counts as
                            // 2.
                            decimal tmpQty = System.Convert.ToDecimal(orderToBeSearched.ItemQty[i]);
                            if (orderToBeSearched.ItemSign[i] != itemSign.Positive) tmpQty = tmpQty * -1;
                            tmpItemQty = tmpItemQty + tmpQty;
                            tmpOriginalItemsPositionInRawItems = tmpOriginalItemsPositionInRawItems + orderToBeSearched.ItemsPositionInRawItems[i];
                            orderToBeSearched.ItemType[i] = itemType.Empty;
                        }
                        break;
                    case itemType.Bump:
                    case itemType.Course:
                        // Kickout
                        i = orderToBeSearched.ItemCount;
                        break;
                }
            }

            // For example, +2 and +1 give "003" with a Positive sign, while +1 and -3 give -2,
            // stored as "002" with a Negative sign.
            if (tmpItemQty >= 0)
            {
                consolidatedOrder.ItemQty[nMainIndex] = tmpItemQty.ToString().PadLeft(3, '0');
                consolidatedOrder.ItemSign[nMainIndex] = itemSign.Positive;
            }
            else
            {
                consolidatedOrder.ItemQty[nMainIndex] = tmpItemQty.ToString().TrimStart('-').PadLeft(3, '0');
                consolidatedOrder.ItemSign[nMainIndex] = itemSign.Negative;
            }
            // The merged line starts unselected, whatever the selection of the originals was.
            consolidatedOrder.ItemSelected[nMainIndex] = false;
            consolidatedOrder.ItemsPositionInRawItems[nMainIndex] = tmpOriginalItemsPositionInRawItems;
        }

        /// <summary>
        /// Moves every line from 0 to indexToEndAt that is not Empty, and blanks each one in the
        /// source so it is moved only once.
        /// </summary>
        private void MoveRemainingItemsWithMods(order source, order dest, ref int indexToEndAt)
        {
            // Lines up to the current position that were not merged, such as mains with modifiers
            // and those modifiers, are moved here in their original order.
            for (int j = 0; j <= indexToEndAt; j++)
            {
                if (source.ItemType[j] != itemType.Empty)
                {
                    dest.ItemCount++;
                    CopyFormattedItem(source, j, dest, dest.ItemCount);
                    source.ItemType[j] = itemType.Empty;
                }
            }
        }

        /// <summary>
        /// Replaces the formatted items with those from source. Slots after source.ItemCount keep
        /// their old values, and an ItemCount of -1 leaves the order empty.
        /// </summary>
        private void CopyInFormattedItemsFrom(order source)
        {
            m_nItemCount = source.ItemCount;
            for (int i = 0; i <= source.ItemCount; i++)
            {
                m_astrItemText[i] = source.ItemText[i];
                m_astrItemTextAlt[i] = source.ItemTextAlt[i];
                m_astrItemQty[i] = source.ItemQty[i];
                m_aItemType[i] = source.ItemType[i];
                m_abIsBuildItem[i] = source.IsBuildItem[i];
                m_aItemSign[i] = source.ItemSign[i];
                m_astrItemDest[i] = source.ItemDest[i];
                m_aItemColor[i] = source.ItemColor[i];
                m_aItemCookStatus[i] = source.ItemCookStatus[i];
                m_aintItemPriority[i] = source.ItemPriority[i];
                m_adateItemStartTime[i] = source.ItemStartTime[i];
                m_asglItemCookTime[i] = source.ItemCookTime[i];
                m_adateItemBumpTime[i] = source.ItemBumpTime[i];
                m_aintItemClientNumber[i] = source.ItemClientNumber[i];
                m_aintItemCourseNumber[i] = source.ItemCourseNumber[i];
                m_astrItemRecipeID[i] = source.ItemRecipeID[i];
                // Some fields are read through source's private arrays and others through its
                // properties; both reach the same arrays.
                m_astrItemPrintFirst[i] = source.m_astrItemPrintFirst[i];
                m_astrItemDeptID[i] = source.m_astrItemDeptID[i];
                m_astrItemCatID[i] = source.m_astrItemCatID[i];
                m_astrItemIngredient[i] = source.m_astrItemIngredient[i];
                m_aintItemIngredientQty[i] = source.m_aintItemIngredientQty[i];
                m_abItemSelected[i] = source.ItemSelected[i];
                m_astrItemsPositionInRawItems[i] = source.ItemsPositionInRawItems[i];
                m_abItemBumpedByTouch[i] = source.ItemBumpedByTouch[i];
            }
        }

        /// <summary>
        /// Returns a separate order holding a copy of formatted items 0..ItemCount. Filters blank
        /// lines in this copy without touching the live arrays.
        /// </summary>
        private order GetCopyOfFormattedItems()
        {
            // new order() allocates full-size arrays, so each filter pass builds one whole order
            // for this copy and another for its result.
            order returnOrder = new order();
            returnOrder.ItemCount = m_nItemCount;
            for (int i = 0; i <= m_nItemCount; i++)
            {
                returnOrder.ItemText[i] = m_astrItemText[i];
                returnOrder.ItemTextAlt[i] = m_astrItemTextAlt[i];
                returnOrder.ItemQty[i] = m_astrItemQty[i];
                returnOrder.ItemType[i] = m_aItemType[i];
                returnOrder.IsBuildItem[i] = m_abIsBuildItem[i];
                returnOrder.ItemSign[i] = m_aItemSign[i];
                returnOrder.ItemDest[i] = m_astrItemDest[i];
                returnOrder.ItemColor[i] = m_aItemColor[i];
                returnOrder.ItemCookStatus[i] = m_aItemCookStatus[i];
                returnOrder.ItemPriority[i] = m_aintItemPriority[i];
                returnOrder.ItemStartTime[i] = m_adateItemStartTime[i];
                returnOrder.ItemCookTime[i] = m_asglItemCookTime[i];
                returnOrder.ItemBumpTime[i] = m_adateItemBumpTime[i];
                returnOrder.ItemClientNumber[i] = m_aintItemClientNumber[i];
                returnOrder.ItemCourseNumber[i] = m_aintItemCourseNumber[i];
                returnOrder.ItemRecipeID[i] = m_astrItemRecipeID[i];
                returnOrder.ItemPrintFirst[i] = m_astrItemPrintFirst[i];
                returnOrder.ItemDeptID[i] = m_astrItemDeptID[i];
                returnOrder.ItemCatID[i] = m_astrItemCatID[i];
                returnOrder.ItemIngredient[i] = m_astrItemIngredient[i];
                returnOrder.ItemIngredientQty[i] = m_aintItemIngredientQty[i];
                returnOrder.ItemSelected[i] = m_abItemSelected[i];
                returnOrder.ItemsPositionInRawItems[i] = m_astrItemsPositionInRawItems[i];
                returnOrder.ItemBumpedByTouch[i] = m_abItemBumpedByTouch[i];
            }
            return returnOrder;
        }

        /// <summary>
        /// Copies every formatted-item field for one slot. A field added to the formatted items
        /// must also be added here, in GetCopyOfFormattedItems and in CopyInFormattedItemsFrom, or
        /// filters will drop it.
        /// </summary>
        private void CopyFormattedItem(order source, int nSourceIndex, order dest, int nDestIndex)
        {
            // source and dest may be the same order, as in the mod-list compaction. Each field is
            // read before it is written, so copying a slot onto itself or onto an earlier slot
            // moves it correctly.
            dest.ItemText[nDestIndex] = source.ItemText[nSourceIndex];
            dest.ItemTextAlt[nDestIndex] = source.ItemTextAlt[nSourceIndex];
            dest.ItemQty[nDestIndex] = source.ItemQty[nSourceIndex];
            dest.ItemType[nDestIndex] = source.ItemType[nSourceIndex];
            dest.IsBuildItem[nDestIndex] = source.IsBuildItem[nSourceIndex];
            dest.ItemSign[nDestIndex] = source.ItemSign[nSourceIndex];
            dest.ItemDest[nDestIndex] = source.ItemDest[nSourceIndex];
            dest.ItemColor[nDestIndex] = source.ItemColor[nSourceIndex];
            dest.ItemCookStatus[nDestIndex] = source.ItemCookStatus[nSourceIndex];
            dest.ItemPriority[nDestIndex] = source.ItemPriority[nSourceIndex];
            dest.ItemStartTime[nDestIndex] = source.ItemStartTime[nSourceIndex];
            dest.ItemCookTime[nDestIndex] = source.ItemCookTime[nSourceIndex];
            dest.ItemBumpTime[nDestIndex] = source.ItemBumpTime[nSourceIndex];
            dest.ItemClientNumber[nDestIndex] = source.ItemClientNumber[nSourceIndex];
            dest.ItemCourseNumber[nDestIndex] = source.ItemCourseNumber[nSourceIndex];
            dest.ItemRecipeID[nDestIndex] = source.ItemRecipeID[nSourceIndex];
            dest.ItemPrintFirst[nDestIndex] = source.m_astrItemPrintFirst[nSourceIndex];
            dest.ItemDeptID[nDestIndex] = source.m_astrItemDeptID[nSourceIndex];
            dest.ItemCatID[nDestIndex] = source.m_astrItemCatID[nSourceIndex];
            dest.ItemIngredient[nDestIndex] = source.m_astrItemIngredient[nSourceIndex];
            dest.ItemIngredientQty[nDestIndex] = source.m_aintItemIngredientQty[nSourceIndex];
            dest.ItemSelected[nDestIndex] = source.ItemSelected[nSourceIndex];
            dest.ItemsPositionInRawItems[nDestIndex] = source.ItemsPositionInRawItems[nSourceIndex];
            dest.ItemBumpedByTouch[nDestIndex] = source.ItemBumpedByTouch[nSourceIndex];
        }

        /// <summary>
        /// Stable in-place compaction of the raw items. Lines whose type is Empty are removed and
        /// raw indexes shift down. Slots after the new count keep their old values.
        /// </summary>
        public void RemoveEmptyItems_FromRawItems()
        {
            // intDestIndex trails intSourceIndex, so each kept item is copied onto a slot that has
            // already been read.
            int intDestIndex = -1;
            for (int intSourceIndex = 0; intSourceIndex <= m_nRawItemCount; intSourceIndex++)
            {
                // For example, types [Main, Empty, Modifier] become [Main, Modifier] with a count
                // of 1.
                if (m_aRawItemType[intSourceIndex] != itemType.Empty)
                {
                    intDestIndex = intDestIndex + 1;
                    m_astrRawItem_IPsOfPreps[intDestIndex] = m_astrRawItem_IPsOfPreps[intSourceIndex];
                    m_aintRawItem_PrepCount[intDestIndex] = m_aintRawItem_PrepCount[intSourceIndex];
                    m_aintRawItem_SourceRawDataLine[intDestIndex] = m_aintRawItem_SourceRawDataLine[intSourceIndex];
                    m_astrRawItemAmount[intDestIndex] = m_astrRawItemAmount[intSourceIndex];
                    m_adateRawItemBumpTime[intDestIndex] = m_adateRawItemBumpTime[intSourceIndex];
                    m_aintRawItemClientNumber[intDestIndex] = m_aintRawItemClientNumber[intSourceIndex];
                    m_aRawItemColor[intDestIndex] = m_aRawItemColor[intSourceIndex];
                    m_aRawItemCookStatus[intDestIndex] = m_aRawItemCookStatus[intSourceIndex];
                    m_asglRawItemCookTime[intDestIndex] = m_asglRawItemCookTime[intSourceIndex];
                    m_aintRawItemCourseNumber[intDestIndex] = m_aintRawItemCourseNumber[intSourceIndex];
                    m_astrRawItemDest[intDestIndex] = m_astrRawItemDest[intSourceIndex];
                    m_aintRawItemFlexSequenceNumber[intDestIndex] = m_aintRawItemFlexSequenceNumber[intSourceIndex];
                    m_astrRawItemID[intDestIndex] = m_astrRawItemID[intSourceIndex];
                    m_abRawItemIsBuildItem[intDestIndex] = m_abRawItemIsBuildItem[intSourceIndex];
                    m_alngRawItemPriority[intDestIndex] = m_alngRawItemPriority[intSourceIndex];
                    m_astrRawItemQty[intDestIndex] = m_astrRawItemQty[intSourceIndex];
                    m_aRawItemSign[intDestIndex] = m_aRawItemSign[intSourceIndex];
                    m_adateRawItemStartTime[intDestIndex] = m_adateRawItemStartTime[intSourceIndex];
                    m_astrRawItemText[intDestIndex] = m_astrRawItemText[intSourceIndex];
                    m_astrRawItemTextAlt[intDestIndex] = m_astrRawItemTextAlt[intSourceIndex];
                    m_aRawItemType[intDestIndex] = m_aRawItemType[intSourceIndex];
                    m_astrRaw_Alt_Item_ID[intDestIndex] = m_astrRaw_Alt_Item_ID[intSourceIndex];
                    m_astrRaw_Cat_ID[intDestIndex] = m_astrRaw_Cat_ID[intSourceIndex];
                    m_astrRaw_Dept_ID[intDestIndex] = m_astrRaw_Dept_ID[intSourceIndex];
                    m_abRaw_Item_Bumped_By_Touch[intDestIndex] = m_abRaw_Item_Bumped_By_Touch[intSourceIndex];
                    m_astrRaw_Item_Full_AltDesc[intDestIndex] = m_astrRaw_Item_Full_AltDesc[intSourceIndex];
                    m_astrRaw_Item_ID[intDestIndex] = m_astrRaw_Item_ID[intSourceIndex];
                    m_astrRaw_Item_PrintFirst[intDestIndex] = m_astrRaw_Item_PrintFirst[intSourceIndex];
                    m_astrRaw_Item_Priority[intDestIndex] = m_astrRaw_Item_Priority[intSourceIndex];
                    m_astrRaw_Item_RecipeID[intDestIndex] = m_astrRaw_Item_RecipeID[intSourceIndex];
                    m_abRaw_Item_Selected[intDestIndex] = m_abRaw_Item_Selected[intSourceIndex];
                    m_astrRaw_ItemIngredient[intDestIndex] = m_astrRaw_ItemIngredient[intSourceIndex];
                    m_aintRaw_ItemIngredientQty[intDestIndex] = m_aintRaw_ItemIngredientQty[intSourceIndex];
                    m_astrRaw_Line_ID[intDestIndex] = m_astrRaw_Line_ID[intSourceIndex];
                    m_astrRaw_Parent_Item[intDestIndex] = m_astrRaw_Parent_Item[intSourceIndex];
                }
            }
            // The new count is the index of the last kept item, or -1 if every item was Empty.
            m_nRawItemCount = intDestIndex;
        }

        public string GetClientsForConsolidatedFormattedItem(int item)
        {
            // Get a list of all ClientNumber used to create this formatted item, remove duplicates
            System.Collections.Generic.List<string> tmpClientList = new System.Collections.Generic.List<string>();
            string strClientList = "";
            // ItemsPositionInRawItems holds three-digit raw indexes run together. For example,
            // "002007" gives raw items 2 and 7, whose client numbers are then listed without
            // duplicates, e.g. "1,3".
            int intItemCount = m_astrItemsPositionInRawItems[item].Length / 3;
            // Integer division drops a trailing group shorter than three digits. An empty position
            // string, as on With lines, gives an empty result.
            for (int i = 0; i < intItemCount; i++)
            {
                int RawIndex = (Convert.ToInt32(m_astrItemsPositionInRawItems[item].Substring(i * 3, 3)));
                // The indexes refer to the raw arrays as they were when the formatted items were
                // built. If the raw items are compacted afterwards, these indexes name different
                // items.
                strClientList = m_aintRawItemClientNumber[RawIndex].ToString();
                if (!tmpClientList.Contains(strClientList))
                {
                    tmpClientList.Add(strClientList);
                }
            }

            strClientList = "";
            foreach (string str in tmpClientList)
            {
                if (strClientList != "") strClientList = strClientList + ",";
                strClientList = strClientList + str;
            }
            return strClientList;
        }

        /// <summary>
        /// Uses the same section-by-section loop as ConsolidateNormal, but each main or combo is
        /// merged by EvroNix_ConsolidateThisItem, which adds no With lines.
        /// </summary>
        private void EvroNix_ConsolidateNormalNoWith()
        {
            try
            {
                int found = -1;
                order sourceOrder = GetCopyOfFormattedItems();
                order consolidatedOrder = new order();
                for (int i = 0; i <= sourceOrder.ItemCount; i++)
                {
                    // FindNextItem moves i to the line it stops on, so Empty lines are skipped in
                    // one call and the loop's i++ then steps past the line handled here.
                    found = FindNextItem(sourceOrder, ref i);
                    switch (found)
                    {
                        // -1 means nothing is left. FindNextItem has already moved i to ItemCount,
                        // so the loop ends.
                        case -1:
                            break;
                        case -3:
                        case -2:
                            consolidatedOrder.ItemCount++;
                            CopyFormattedItem(sourceOrder, i, consolidatedOrder, consolidatedOrder.ItemCount);
                            sourceOrder.ItemType[i] = itemType.Empty;
                            break;
                        default:
                            EvroNix_ConsolidateThisItem(sourceOrder, consolidatedOrder, found);
                            break;
                    }
                }
                CopyInFormattedItemsFrom(consolidatedOrder);
            }
            catch (System.Exception e)
            {
                SharedSubs.LogError("order - EvroNix_ConsolidateNoWith Error - " + e.ToString());
            }
        }

        /// <summary>
        /// Same merge as ConsolidateThisItem, but the mods are recorded without a With line and
        /// EvroNix_ConsolidateModList adds up the alike mods.
        /// </summary>
        private void EvroNix_ConsolidateThisItem(order orderToBeSearched, order consolidatedOrder, int indexAtWhichToStartSearching)
        {
            if (indexAtWhichToStartSearching < 0) indexAtWhichToStartSearching = 0;
            string tmpText = orderToBeSearched.ItemText[indexAtWhichToStartSearching];
            string tmpAlt = orderToBeSearched.ItemTextAlt[indexAtWhichToStartSearching];
            string tmpPrintFirst = orderToBeSearched.ItemPrintFirst[indexAtWhichToStartSearching];
            decimal tmpItemQty = 0;
            string tmpOriginalItemsPositionInRawItems = "";

            // The first item gives the consolidated line, its qty is set below
            consolidatedOrder.ItemCount++;
            int nMainIndex = consolidatedOrder.ItemCount;
            CopyFormattedItem(orderToBeSearched, indexAtWhichToStartSearching, consolidatedOrder, nMainIndex);

            // Put the mods (if any) in a modlist
            order tmpModList = new order();
            // The merge continues to the next Bump or Course line. Empty lines and modifiers have
            // no case and are passed over.
            for (int i = indexAtWhichToStartSearching; i <= orderToBeSearched.ItemCount; i++)
            {
                switch (orderToBeSearched.ItemType[i])
                {
                    case itemType.Main:
                    case itemType.Combo:
                        if (orderToBeSearched.ItemText[i] == tmpText & orderToBeSearched.ItemTextAlt[i] == tmpAlt & orderToBeSearched.ItemPrintFirst[i] == tmpPrintFirst)
                        {
                            decimal tmpQty = System.Convert.ToDecimal(orderToBeSearched.ItemQty[i]);
                            if (orderToBeSearched.ItemSign[i] != itemSign.Positive) tmpQty = tmpQty * -1;
                            tmpItemQty = tmpItemQty + tmpQty;
                            tmpOriginalItemsPositionInRawItems = tmpOriginalItemsPositionInRawItems + orderToBeSearched.ItemsPositionInRawItems[i];

                            // Record the mods of this item, then remove the item
                            EvroNix_RecordTheMods(orderToBeSearched, tmpModList, i);
                            // The modifiers are recorded and blanked before the main is, so this
                            // loop never meets them again.
                            orderToBeSearched.ItemType[i] = itemType.Empty;
                        }
                        break;
                    case itemType.Bump:
                    case itemType.Course:
                        // Kickout
                        i = orderToBeSearched.ItemCount;
                        break;
                }
            }

            // Same sign handling as the other merges: a negative total is stored as its absolute
            // value with a Negative sign.
            if (tmpItemQty >= 0)
            {
                consolidatedOrder.ItemQty[nMainIndex] = tmpItemQty.ToString().PadLeft(3, '0');
                consolidatedOrder.ItemSign[nMainIndex] = itemSign.Positive;
            }
            else
            {
                consolidatedOrder.ItemQty[nMainIndex] = tmpItemQty.ToString().TrimStart('-').PadLeft(3, '0');
                consolidatedOrder.ItemSign[nMainIndex] = itemSign.Negative;
            }
            consolidatedOrder.ItemSelected[nMainIndex] = false;
            consolidatedOrder.ItemsPositionInRawItems[nMainIndex] = tmpOriginalItemsPositionInRawItems;

            // Combine the mods and copy them in after the item
            if (tmpModList.ItemCount > -1)
            {
                EvroNix_ConsolidateModList(tmpModList, tmpItemQty);
                for (int i = 0; i <= tmpModList.ItemCount; i++)
                {
                    consolidatedOrder.ItemCount++;
                    CopyFormattedItem(tmpModList, i, consolidatedOrder, consolidatedOrder.ItemCount);
                }
            }
        }

        /// <summary>
        /// Copies the modifiers after the given line into the mod list and blanks them, stopping at
        /// the next main, combo, bump or course line. Empty lines have no case, so the scan
        /// continues through them.
        /// </summary>
        private void EvroNix_RecordTheMods(order orderToBeSearched, order orderModList, int indexAtWhichToStartSearching)
        {
            for (int i = indexAtWhichToStartSearching + 1; i <= orderToBeSearched.ItemCount; i++)
            {
                switch (orderToBeSearched.ItemType[i])
                {
                    case itemType.Main:
                    case itemType.Combo:
                    case itemType.Bump:
                    case itemType.Course:
                        return;
                    case itemType.Modifier:
                        orderModList.ItemCount++;
                        CopyFormattedItem(orderToBeSearched, i, orderModList, orderModList.ItemCount);
                        orderModList.ItemSelected[orderModList.ItemCount] = false;
                        orderModList.ItemsPositionInRawItems[orderModList.ItemCount] = "";
                        orderToBeSearched.ItemType[i] = itemType.Empty;
                        break;
                }
            }
        }

        /// <summary>
        /// Merges modifiers that share the same text and alt text into the first of them, adding
        /// their quantities with sign, and then compacts the list.
        /// </summary>
        private void EvroNix_ConsolidateModList(order orderModList, decimal mainItemQty)
        {
            int intQty = 0;
            for (int i = 0; i <= orderModList.ItemCount; i++)
            {
                // Get Total Qty
                intQty = 0;
                // For each i, intQty restarts from that line's own signed quantity, so totals
                // never carry over between different modifiers.
                if (orderModList.ItemSign[i] == itemSign.Positive)
                {
                    intQty = intQty + System.Convert.ToInt32(orderModList.ItemQty[i]);
                }
                else
                {
                    intQty = intQty - System.Convert.ToInt32(orderModList.ItemQty[i]);
                }
                // Combine multiple lines with same Text and TextAlt
                for (int j = i + 1; j <= orderModList.ItemCount; j++)
                {
                    // Lines already merged carry the marker text and are skipped here. A marked
                    // line reached by the outer loop therefore finds no later match.
                    switch (orderModList.ItemText[j])
                    {
                        case "Remove Remove Remove":
                            // bypass this line
                            break;
                        default:
                            {
                                // For example, positive "001 ONION" and "002 ONION" with the same
                                // alt text give "003 ONION" on the first line, and the second line
                                // is marked.
                                if (orderModList.ItemText[i] == orderModList.ItemText[j])
                                {
                                    if (orderModList.ItemTextAlt[i] == orderModList.ItemTextAlt[j])
                                    {
                                        if (orderModList.ItemSign[j] == itemSign.Positive)
                                        {
                                            intQty = intQty + System.Convert.ToInt32(orderModList.ItemQty[j]);
                                            // The running total includes the first line and every
                                            // merged duplicate, and each duplicate is marked so
                                            // the outer loop skips it.
                                            orderModList.ItemQty[i] = intQty.ToString().PadLeft(3, '0');
                                        }
                                        else
                                        {
                                            intQty = intQty - System.Convert.ToInt32(orderModList.ItemQty[j]);
                                            // A negative total is forced to non-negative digits.
                                            // For -2, "-2".PadLeft(3,'0') gives "0-2", which
                                            // becomes "002" after the replace.
                                            orderModList.ItemQty[i] = intQty.ToString().PadLeft(3, '0');
                                            orderModList.ItemQty[i] = orderModList.ItemQty[i].Replace('-', '0');
                                        }
                                        orderModList.ItemText[j] = "Remove Remove Remove";
                                    }
                                }
                                break;
                            }
                    }
                }
            }

            // Move the modlist items to the original consolidated order
            int intDestIndex = -1;
            // Compaction drops the lines marked during merging. The destination index never passes
            // the source index.
            for (int i = 0; i <= orderModList.ItemCount; i++)
            {
                // Compaction drops every marked line and keeps the rest in their original order.
                if (orderModList.ItemText[i] != "Remove Remove Remove")
                {
                    intDestIndex += 1;
                    CopyFormattedItem(orderModList, i, orderModList, intDestIndex);
                }
            }
            orderModList.ItemCount = intDestIndex;
        }

        /// <summary>
        /// Walks the formatted items section by section. Bump and Course lines are copied as they
        /// are, and each main or combo is merged with its later matches in the same section by
        /// ConsolidateThisItem.
        /// </summary>
        private void ConsolidateNormal()
        {
            try
            {
                int found = -1;
                order sourceOrder = GetCopyOfFormattedItems();
                order consolidatedOrder = new order();
                for (int i = 0; i <= sourceOrder.ItemCount; i++)
                {
                    // The helper moves i onto the line it found, so the loop's i++ steps past that
                    // line on the next turn.
                    found = FindNextItem(sourceOrder, ref i);
                    switch (found)
                    {
                        case -1:
                            break;
                        case -3:
                        case -2:
                            consolidatedOrder.ItemCount++;
                            CopyFormattedItem(sourceOrder, i, consolidatedOrder, consolidatedOrder.ItemCount);
                            sourceOrder.ItemType[i] = itemType.Empty;
                            break;
                        default:
                            ConsolidateThisItem(sourceOrder, consolidatedOrder, found);
                            break;
                    }
                }
                CopyInFormattedItemsFrom(consolidatedOrder);
            }
            catch (System.Exception e)
            {
                SharedSubs.LogError("order - ConsolidateNormal Error - " + e.ToString());
            }
        }

        /// <summary>
        /// Merges every later main or combo with the same text, alt text and print-first flag, up
        /// to the next Bump or Course line, into one line. Quantities are added with sign. Each
        /// merged item's mods are recorded under its own With line, and ConsolidateModList then
        /// combines the alike groups.
        /// </summary>
        private void ConsolidateThisItem(order orderToBeSearched, order consolidatedOrder, int indexAtWhichToStartSearching)
        {
            if (indexAtWhichToStartSearching < 0) indexAtWhichToStartSearching = 0;
            string tmpText = orderToBeSearched.ItemText[indexAtWhichToStartSearching];
            string tmpAlt = orderToBeSearched.ItemTextAlt[indexAtWhichToStartSearching];
            string tmpPrintFirst = orderToBeSearched.ItemPrintFirst[indexAtWhichToStartSearching];
            decimal tmpItemQty = 0;
            string tmpOriginalItemsPositionInRawItems = "";

            // The first item gives the consolidated line, its qty is set below
            consolidatedOrder.ItemCount++;
            int nMainIndex = consolidatedOrder.ItemCount;
            CopyFormattedItem(orderToBeSearched, indexAtWhichToStartSearching, consolidatedOrder, nMainIndex);

            // Put the mods (if any) in a modlist
            order tmpModList = new order();
            // The search starts at the first item itself, so its own quantity and modifiers are
            // recorded in this loop.
            for (int i = indexAtWhichToStartSearching; i <= orderToBeSearched.ItemCount; i++)
            {
                switch (orderToBeSearched.ItemType[i])
                {
                    case itemType.Main:
                    case itemType.Combo:
                        if (orderToBeSearched.ItemText[i] == tmpText & orderToBeSearched.ItemTextAlt[i] == tmpAlt & orderToBeSearched.ItemPrintFirst[i] == tmpPrintFirst)
                        {
                            decimal tmpQty = System.Convert.ToDecimal(orderToBeSearched.ItemQty[i]);
                            if (orderToBeSearched.ItemSign[i] != itemSign.Positive) tmpQty = tmpQty * -1;
                            tmpItemQty = tmpItemQty + tmpQty;
                            tmpOriginalItemsPositionInRawItems = tmpOriginalItemsPositionInRawItems + orderToBeSearched.ItemsPositionInRawItems[i];

                            // Record the mods of this item, then remove the item
                            RecordTheMods(orderToBeSearched, tmpModList, i);
                            // The main is blanked after its modifiers are recorded, and
                            // RecordTheMods blanks the modifiers itself, so no part of a merged
                            // item is seen again.
                            orderToBeSearched.ItemType[i] = itemType.Empty;
                        }
                        break;
                    case itemType.Bump:
                    case itemType.Course:
                        // Kickout
                        i = orderToBeSearched.ItemCount;
                        break;
                }
            }

            if (tmpItemQty >= 0)
            {
                consolidatedOrder.ItemQty[nMainIndex] = tmpItemQty.ToString().PadLeft(3, '0');
                consolidatedOrder.ItemSign[nMainIndex] = itemSign.Positive;
            }
            else
            {
                consolidatedOrder.ItemQty[nMainIndex] = tmpItemQty.ToString().TrimStart('-').PadLeft(3, '0');
                consolidatedOrder.ItemSign[nMainIndex] = itemSign.Negative;
            }
            consolidatedOrder.ItemSelected[nMainIndex] = false;
            consolidatedOrder.ItemsPositionInRawItems[nMainIndex] = tmpOriginalItemsPositionInRawItems;

            // Combine the mods and copy them in after the item
            if (tmpModList.ItemCount > -1)
            {
                // ConsolidateModList receives the signed total, which decides whether the With
                // lines are shown or dropped.
                ConsolidateModList(tmpModList, tmpItemQty);
                for (int i = 0; i <= tmpModList.ItemCount; i++)
                {
                    consolidatedOrder.ItemCount++;
                    CopyFormattedItem(tmpModList, i, consolidatedOrder, consolidatedOrder.ItemCount);
                }
            }
        }

        /// <summary>
        /// Scans backwards from the given index inclusive and returns the first main, combo or
        /// course line, or -1 if there is none. Modifiers and bump lines are passed over.
        /// </summary>
        public int FindPreviousMainItem(int indexAtWhichToStartSearching)
        {
            for (int i = indexAtWhichToStartSearching; i >= 0; i--)
            {
                switch (ItemType[i])
                {
                    case itemType.Main:
                    case itemType.Combo:
                    case itemType.Course:
                        return i;
                    case itemType.Modifier:
                    case itemType.Bump:
                    default:
                        break;
                }
            }
            return -1;
        }

        /// <summary>
        /// Moves the caller's loop index forward to the line that was found. If nothing is found,
        /// the index is left at ItemCount, which ends the caller's loop.
        /// </summary>
        private int FindNextItem(order orderToBeSearched, ref int indexAtWhichToStartSearching)
        {
            // The indexAtWhichToStartSearching passed is the current index
            // Return -1 for default item not found result
            // Return -2 for Bump Line Found
            // Return -3 for Course Line Found
            // Return 0=< index > 0 for Main or Combo item found

            if (indexAtWhichToStartSearching < 0) indexAtWhichToStartSearching = 0;

            for (int i = indexAtWhichToStartSearching; i <= orderToBeSearched.ItemCount; i++)
            {
                // Updating the ref before each test leaves the caller's index on the line that was
                // returned.
                indexAtWhichToStartSearching = i;
                switch (orderToBeSearched.ItemType[i])
                {
                    case itemType.Main:
                    case itemType.Combo:
                        return i;
                    case itemType.Bump:
                        return -2;
                    case itemType.Course:
                        return -3;
                    default:	// Irrelevant
                        break;
                }
            }
            return -1;
        }


        /// <summary>
        /// Collects the modifiers under a main into orderModList, starting with a "With" separator
        /// line. If a modifier's quantity differs from the main's, it is expanded into that many
        /// single-quantity copies, e.g. "003" gives three "001" lines.
        /// </summary>
        private void RecordTheMods(order orderToBeSearched, order orderModList, int indexAtWhichToStartSearching)
        {
            // Get the mods following the found item
            string strWithQty = orderToBeSearched.ItemQty[indexAtWhichToStartSearching];
            // The With line takes the main's quantity and sign, together with the main's course
            // number read below.
            itemSign intWithSign = orderToBeSearched.ItemSign[indexAtWhichToStartSearching];
            int tmpCourseNumber = orderToBeSearched.ItemCourseNumber[indexAtWhichToStartSearching];
            bool bFirstTime = true;
            for (int i = indexAtWhichToStartSearching + 1; i <= orderToBeSearched.ItemCount; i++)
            {
                switch (orderToBeSearched.ItemType[i])
                {
                    case itemType.Main:
                    case itemType.Combo:
                    case itemType.Bump:
                    case itemType.Course:
                        return;
                    case itemType.Modifier:
                        if (bFirstTime)
                        {
                            // The With line is added only before the first modifier, so a main
                            // without modifiers adds nothing to the list.
                            AddWithLine(orderModList, strWithQty, intWithSign, orderToBeSearched.ItemDest[i], orderToBeSearched.ItemPrintFirst[indexAtWhichToStartSearching], tmpCourseNumber);
                        }
                        bFirstTime = false;
                        int intTimeToCopyMod = 1;
                        // When the quantities match, the modifier is copied once as "001"; for
                        // example, main "002" with modifier "002" gives one line.
                        if (orderToBeSearched.ItemQty[i] != orderToBeSearched.ItemQty[indexAtWhichToStartSearching])
                        {
                            intTimeToCopyMod = System.Convert.ToInt32(orderToBeSearched.ItemQty[i]);
                        }
                        for (int j = 0; j < intTimeToCopyMod; j++)
                        {
                            orderModList.ItemCount++;
                            CopyFormattedItem(orderToBeSearched, i, orderModList, orderModList.ItemCount);
                            orderModList.ItemQty[orderModList.ItemCount] = "001";
                            orderModList.ItemSelected[orderModList.ItemCount] = false;
                            orderModList.ItemsPositionInRawItems[orderModList.ItemCount] = "";
                            orderToBeSearched.ItemType[i] = itemType.Empty;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Runs four passes over the mod list: count and hash each With group, merge whole groups
        /// that match, merge equal modifiers within each group, then show or drop the With lines
        /// before compacting.
        /// </summary>
        private void ConsolidateModList(order orderModList, decimal mainItemQty)
        {
            int intQty = 0;

            // Analyze and Intelligently Replace the Blank With Text with the appropriate text
            for (int i = 0; i <= orderModList.ItemCount; i++)
            {
                // RecordTheMods always puts a With line first, so intQty points at a With line
                // before any modifier is counted.
                switch (orderModList.ItemText[i])
                {
                    case "With With With With ":
                        intQty = i;
                        break;
                    default:
                        // ItemPriority on a "With" line counts the modifiers that follow it. For
                        // example, a With line followed by three mods ends with 3. This count
                        // later decides how many slots are marked for removal.
                        orderModList.ItemPriority[intQty] = orderModList.ItemPriority[intQty] + 1L; // we can now have more than 9 mods in a row
                        // tmpPriority is reset for every modifier, so each modifier slot holds
                        // only its own hash.
                        long tmpPriority = 0;
                        string strModText = orderModList.ItemQty[i] + orderModList.ItemText[i] + orderModList.ItemTextAlt[i];
                        // RawItemPriority is reused as scratch space. Each modifier holds the hash
                        // of qty+text+alt, and the preceding With line holds the sum of those
                        // hashes.
                        tmpPriority = tmpPriority + GetHashCode(strModText);
                        orderModList.RawItemPriority[i] = tmpPriority;
                        // intQty holds the index of the current With line here, not a quantity.
                        orderModList.RawItemPriority[intQty] = orderModList.RawItemPriority[intQty] + orderModList.RawItemPriority[i];
                        break;
                }
            }
            for (int i = 0; i <= orderModList.ItemCount; i++)
            {
                switch (orderModList.ItemText[i])
                {
                    // Second pass: each With group is compared with every later group in the list.
                    case "With With With With ":
                        // Combine Qty of modifiers that are the same
                        for (int j = i + 1; j <= orderModList.ItemCount; j++)
                        {
                            switch (orderModList.ItemText[j])
                            {
                                case "With With With With ":
                                    {
                                        // Two With groups merge only if they have the same
                                        // modifier count and the same hash sum. Their quantities
                                        // are then added, e.g. "002" + "001" gives "003".
                                        if ((orderModList.ItemPriority[i] == orderModList.ItemPriority[j]))
                                        {
                                            if ((orderModList.RawItemPriority[i] == orderModList.RawItemPriority[j]))
                                            {
                                                orderModList.ItemQty[i] = (Convert.ToInt32(orderModList.ItemQty[i]) + Convert.ToInt32(orderModList.ItemQty[j])).ToString().PadLeft(3, '0');

                                                // Set a flag to remove the found items
                                                for (int k = j; k <= j + (orderModList.ItemPriority[j]); k++)
                                                {
                                                    // The loop marks group j's With line and its
                                                    // modifiers, ItemPriority[j] + 1 lines in all; for a
                                                    // group of two modifiers, that is j, j+1 and j+2.
                                                    orderModList.ItemText[k] = "Remove Remove Remove";
                                                }
                                            }
                                        }
                                        break;
                                    }
                            }
                        }
                        break;
                }
            }
            // Third pass: inside each With group, later modifiers with the same text and alt text
            // are folded into the first, so two "001" ONION lines become one "002" line.
            for (int i = 0; i <= orderModList.ItemCount; i++)
            {
                switch (orderModList.ItemText[i])
                {
                    case "With With With With ":
                        // Combine Qty of modifiers that are the same
                        for (int j = i + 1; j <= orderModList.ItemCount; j++)
                        {
                            switch (orderModList.ItemText[j])
                            {
                                case "With With With With ":
                                    // Kickout
                                    j = orderModList.ItemCount + 1;
                                    break;
                                case "Remove Remove Remove":
                                    // Don't fall through
                                    break;
                                default:
                                    {
                                        for (int k = j + 1; k <= orderModList.ItemCount; k++)
                                        {
                                            switch (orderModList.ItemText[k])
                                            {
                                                case "With With With With ":
                                                    // Kickout
                                                    k = orderModList.ItemCount + 1;
                                                    break;
                                                case "Remove Remove Remove":
                                                    break;
                                                default:
                                                    {
                                                        if (orderModList.ItemText[j] == orderModList.ItemText[k])
                                                        {
                                                            if (orderModList.ItemTextAlt[j] == orderModList.ItemTextAlt[k])
                                                            {
                                                                orderModList.ItemQty[j] = (Convert.ToInt32(orderModList.ItemQty[j]) + Convert.ToInt32(orderModList.ItemQty[k])).ToString().PadLeft(3, '0');
                                                                orderModList.ItemText[k] = "Remove Remove Remove";
                                                            }
                                                        }
                                                        break;
                                                    }
                                            }
                                        }
                                        break;
                                    }
                            }
                        }
                        break;
                }
            }
            for (int i = 0; i <= orderModList.ItemCount; i++)
            {
                if (orderModList.ItemText[i] == "With With With With ")
                {
                    // When the main quantity is +1 or -1, the With separator carries no
                    // information and is dropped. Otherwise it is shown using the configured
                    // caption.
                    if (mainItemQty == 1 || mainItemQty == -1)
                    {
                        orderModList.ItemText[i] = "Remove Remove Remove";
                    }
                    else
                    {
                        // The caption replaces the marker text, so the marker does not remain in
                        // the formatted items. The quantity and sign of the With line are kept.
                        orderModList.ItemText[i] = CVM.Options.Caption_With;
                        orderModList.ItemTextAlt[i] = CVM.Options.Caption_With;
                    }
                }
            }

            // Move the modlist items to the original consolidated order
            int intDestIndex = -1;
            // This is stable compaction within the same order. The destination index is never
            // ahead of the source index, so copying in place never overwrites a line that has not
            // been read yet.
            for (int i = 0; i <= orderModList.ItemCount; i++)
            {
                if (orderModList.ItemText[i] != "Remove Remove Remove")
                {
                    intDestIndex += 1;
                    CopyFormattedItem(orderModList, i, orderModList, intDestIndex);
                }
            }
            orderModList.ItemCount = intDestIndex;
        }

        /// <summary>
        /// Computes a checksum for each main that also covers its modifiers, then merges mains
        /// whose text, alt text, print-first flag and checksum all match. Only items with the same
        /// modifiers are combined.
        /// </summary>
        private void ConsolidateIdentical()
        {
            try
            {
                int found = -1;
                order sourceOrder = GetCopyOfFormattedItems();
                // The checksums are written into the copy's RawItemPriority array, leaving this
                // order's own raw priorities untouched.
                identical_CreateChecksums(sourceOrder);

                // TO BE USED AS A GENERAL TEMPLATE FOR REMAINING CONSOLIDATION FUNCTIONS
                order consolidatedOrder = new order();
                // Same loop shape as ConsolidateNormal; the -2 and -3 results copy Bump and Course
                // lines across unchanged.
                for (int i = 0; i <= sourceOrder.ItemCount; i++)
                {
                    found = identical_FindNextItem(sourceOrder, ref i);
                    switch (found)
                    {
                        case -1:
                            break;
                        case -3:
                        case -2:
                            consolidatedOrder.ItemCount++;
                            CopyFormattedItem(sourceOrder, i, consolidatedOrder, consolidatedOrder.ItemCount);
                            sourceOrder.ItemType[i] = itemType.Empty;
                            break;
                        default:
                            identical_ConsolidateThisItem(sourceOrder, consolidatedOrder, found);
                            break;
                    }
                }
                CopyInFormattedItemsFrom(consolidatedOrder);
            }
            catch (System.Exception e)
            {
                SharedSubs.LogError("order - ConsolidateIdentical Error - " + e.ToString());
            }
        }

        private void identical_CreateChecksums(order myOrder)
        {
            int currentMainIndex = -1;
            for (int i = 0; i <= myOrder.ItemCount; i++)
            {
                switch (myOrder.ItemType[i])
                {
                    case itemType.Main:
                    case itemType.Combo:
                        currentMainIndex = i;
                        // Checksum of a main or combo line: the hash of its text, alt text and
                        // print-first flag. The modifier hashes that follow are added on top. Two
                        // mains compare equal only when this total matches.
                        myOrder.RawItemPriority[currentMainIndex] = GetHashCode(myOrder.ItemText[currentMainIndex] + myOrder.ItemTextAlt[currentMainIndex] + myOrder.ItemPrintFirst[currentMainIndex]);
                        break;
                    case itemType.Modifier:
                        if (currentMainIndex > -1)
                        {
                            // Add Item Details With And Without Qty
                            myOrder.RawItemPriority[currentMainIndex] = myOrder.RawItemPriority[currentMainIndex] + GetHashCode(myOrder.ItemQty[i] + myOrder.ItemText[i] + myOrder.ItemTextAlt[i] + myOrder.ItemPrintFirst[i]);
                            // A modifier's own slot is zeroed so only the main line carries the
                            // group checksum.
                            myOrder.RawItemPriority[i] = 0;
                        }
                        break;
                    case itemType.Empty:
                    case itemType.Course:
                    default:
                        // Course, Empty and any other line end the current group, so modifiers
                        // after them are not credited to an earlier main.
                        currentMainIndex = -1;
                        myOrder.RawItemPriority[i] = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// A public static overload that takes a string. Calls with a string argument inside this
        /// class resolve here, not to object.GetHashCode.
        /// </summary>
        public static int GetHashCode(string value)
        {
            int hash1 = 0;
            for (int i = 0; i < value.Length; i++)
            {
                // The terms parse as (code * 31) XOR (length - (i + 1)), because * and - bind
                // tighter than ^. For "ab" this gives (97*31 ^ 1) + (98*31 ^ 0) = 3006 + 3038 =
                // 6044. The per-character results are summed, so this is a checksum and not a
                // unique key.
                hash1 += value[i] * 31 ^ value.Length - (i + 1);
            }
            // In the default unchecked context, an overflowing sum wraps instead of throwing, so
            // long strings still give an int.
            return hash1;
        }

        /// <summary>
        /// Same search as FindNextItem. In this file, only ConsolidateIdentical calls it.
        /// </summary>
        private int identical_FindNextItem(order orderToBeSearched, ref int indexAtWhichToStartSearching)
        {
            // The indexAtWhichToStartSearching passed is the current index
            // Return -1 for default item not found result
            // Return -2 for Bump Line Found
            // Return -3 for Course Line Found
            // Return 0=< index > 0 for Main or Combo item found

            if (indexAtWhichToStartSearching < 0) indexAtWhichToStartSearching = 0;

            for (int i = indexAtWhichToStartSearching; i <= orderToBeSearched.ItemCount; i++)
            {
                indexAtWhichToStartSearching = i;
                switch (orderToBeSearched.ItemType[i])
                {
                    case itemType.Main:
                    case itemType.Combo:
                        return i;
                    case itemType.Bump:
                        return -2;
                    case itemType.Course:
                        return -3;
                    default:	// Irrelevant
                        break;
                }
            }
            return -1;
        }

        /// <summary>
        /// Merges every later identical main (same text, alt text, print-first and checksum) up to
        /// the next Bump or Course line. Quantities are added with sign, and only the first
        /// occurrence's modifiers are kept.
        /// </summary>
        private void identical_ConsolidateThisItem(order orderToBeSearched, order consolidatedOrder, int indexAtWhichToStartSearching)
        {
            // DO NOT CALL Identical Unless ORDERITEM is a MAIN or COMBO
            if (indexAtWhichToStartSearching < 0) indexAtWhichToStartSearching = 0;
            string tmpText = orderToBeSearched.ItemText[indexAtWhichToStartSearching];
            string tmpAlt = orderToBeSearched.ItemTextAlt[indexAtWhichToStartSearching];
            itemType tmpType = orderToBeSearched.ItemType[indexAtWhichToStartSearching];
            string tmpPrintFirst = orderToBeSearched.ItemPrintFirst[indexAtWhichToStartSearching];
            // The checksum from identical_CreateChecksums. A later main merges only when its
            // checksum equals this one.
            long tmpPriority = orderToBeSearched.RawItemPriority[indexAtWhichToStartSearching];
            decimal tmpItemQty = 0;

            // Put the mods (if any) in a modlist
            order tmpModList = new order();
            // The first item's modifiers are recorded and blanked before the merge loop runs. The
            // loop then also blanks the modifiers of each later match, and those are not kept.
            string tmpOriginalItemsPositionInRawItems = "";
            // Record The Mods From The First Item
            identical_RecordTheMods(orderToBeSearched, tmpModList, indexAtWhichToStartSearching);

            // Combine any Item with the same ITEM MAJORS POSID and then destroy the dups
            for (int i = indexAtWhichToStartSearching; i <= orderToBeSearched.ItemCount; i++)
            {
                itemType lineType = orderToBeSearched.ItemType[i];
                switch (lineType)
                {
                    case itemType.Main:
                    case itemType.Combo:
                        {
                            if (orderToBeSearched.ItemText[i] == tmpText & orderToBeSearched.ItemTextAlt[i] == tmpAlt & orderToBeSearched.ItemPrintFirst[i] == tmpPrintFirst & orderToBeSearched.RawItemPriority[i] == tmpPriority)
                            {
                                // Calc ItemQty
                                decimal tmpQty = System.Convert.ToDecimal(orderToBeSearched.ItemQty[i]);
                                // Negative lines subtract. For example, +2 and -3 give -1, which
                                // is stored as "001" with a Negative sign.
                                if (orderToBeSearched.ItemSign[i] != itemSign.Positive) tmpQty = tmpQty * -1;
                                tmpItemQty = tmpItemQty + tmpQty;
                                // The raw positions of all merged lines are concatenated, so the
                                // client list can be rebuilt later.
                                tmpOriginalItemsPositionInRawItems = tmpOriginalItemsPositionInRawItems + orderToBeSearched.ItemsPositionInRawItems[i];

                                // Remove Item & Mods
                                orderToBeSearched.ItemType[i] = itemType.Empty;
                                // The inner scan stops at the first Empty, Main, Combo or Bump
                                // line and blanks every modifier before it.
                                for (int j = i + 1; j <= orderToBeSearched.ItemCount; j++)
                                {
                                    lineType = orderToBeSearched.ItemType[j];
                                    switch (lineType)
                                    {
                                        case itemType.Empty:
                                        case itemType.Main:
                                        case itemType.Combo:
                                        case itemType.Bump:
                                            // Kickout
                                            j = orderToBeSearched.ItemCount + 1;
                                            break;
                                        case itemType.Modifier:
                                            orderToBeSearched.ItemType[j] = itemType.Empty;
                                            break;
                                    }
                                }
                            }
                            break;
                        }
                    case itemType.Bump:
                    case itemType.Course:
                        // Kickout
                        i = orderToBeSearched.ItemCount;
                        break;
                }
            }

            // Move the resulting Main Item to the consolidated ORDER
            consolidatedOrder.ItemCount++;
            // The merged line is filled field by field; fields not set here keep the defaults from
            // consolidatedOrder's constructor.
            consolidatedOrder.ItemText[consolidatedOrder.ItemCount] = tmpText;
            consolidatedOrder.ItemTextAlt[consolidatedOrder.ItemCount] = tmpAlt;
            consolidatedOrder.ItemType[consolidatedOrder.ItemCount] = tmpType;
            if (tmpItemQty >= 0)
            {
                consolidatedOrder.ItemQty[consolidatedOrder.ItemCount] = tmpItemQty.ToString().PadLeft(3, '0');
                consolidatedOrder.ItemSign[consolidatedOrder.ItemCount] = itemSign.Positive;
            }
            else
            {
                consolidatedOrder.ItemQty[consolidatedOrder.ItemCount] = tmpItemQty.ToString().TrimStart('-').PadLeft(3, '0');
                consolidatedOrder.ItemSign[consolidatedOrder.ItemCount] = itemSign.Negative;
            }
            consolidatedOrder.ItemDest[consolidatedOrder.ItemCount] = orderToBeSearched.ItemDest[indexAtWhichToStartSearching];
            consolidatedOrder.ItemColor[consolidatedOrder.ItemCount] = orderToBeSearched.ItemColor[indexAtWhichToStartSearching];
            consolidatedOrder.ItemCookStatus[consolidatedOrder.ItemCount] = orderToBeSearched.ItemCookStatus[indexAtWhichToStartSearching];
            consolidatedOrder.ItemPriority[consolidatedOrder.ItemCount] = orderToBeSearched.ItemPriority[indexAtWhichToStartSearching];
            consolidatedOrder.ItemStartTime[consolidatedOrder.ItemCount] = orderToBeSearched.ItemStartTime[indexAtWhichToStartSearching];
            consolidatedOrder.ItemCookTime[consolidatedOrder.ItemCount] = orderToBeSearched.ItemCookTime[indexAtWhichToStartSearching];
            consolidatedOrder.ItemBumpTime[consolidatedOrder.ItemCount] = orderToBeSearched.ItemBumpTime[indexAtWhichToStartSearching];
            consolidatedOrder.ItemClientNumber[consolidatedOrder.ItemCount] = orderToBeSearched.ItemClientNumber[indexAtWhichToStartSearching];
            consolidatedOrder.ItemCourseNumber[consolidatedOrder.ItemCount] = orderToBeSearched.ItemCourseNumber[indexAtWhichToStartSearching];
            consolidatedOrder.ItemRecipeID[consolidatedOrder.ItemCount] = orderToBeSearched.ItemRecipeID[indexAtWhichToStartSearching];
            consolidatedOrder.ItemPrintFirst[consolidatedOrder.ItemCount] = orderToBeSearched.ItemPrintFirst[indexAtWhichToStartSearching];
            consolidatedOrder.ItemDeptID[consolidatedOrder.ItemCount] = orderToBeSearched.ItemDeptID[indexAtWhichToStartSearching];
            consolidatedOrder.ItemCatID[consolidatedOrder.ItemCount] = orderToBeSearched.ItemCatID[indexAtWhichToStartSearching];
            // The merged line starts unselected but keeps the first item's touch bump flag.
            consolidatedOrder.ItemSelected[consolidatedOrder.ItemCount] = false;
            consolidatedOrder.ItemsPositionInRawItems[consolidatedOrder.ItemCount] = tmpOriginalItemsPositionInRawItems;
            consolidatedOrder.ItemBumpedByTouch[consolidatedOrder.ItemCount] = orderToBeSearched.ItemBumpedByTouch[indexAtWhichToStartSearching];

            // Copy in the Mods
            if (tmpModList.ItemCount > -1)
            {
                // The recorded modifiers follow the merged main directly, in their original order.
                for (int i = 0; i <= tmpModList.ItemCount; i++)
                {
                    consolidatedOrder.ItemCount++;
                    CopyFormattedItem(tmpModList, i, consolidatedOrder, consolidatedOrder.ItemCount);
                }
            }
        }

        /// <summary>
        /// Copies the modifiers after the given main into the mod list and blanks them, stopping at
        /// the next main, combo, bump or course line.
        /// </summary>
        private void identical_RecordTheMods(order orderToBeSearched, order orderModList, int indexAtWhichToStartSearching)
        {
            for (int i = indexAtWhichToStartSearching + 1; i <= orderToBeSearched.ItemCount; i++)
            {
                switch (orderToBeSearched.ItemType[i])
                {
                    case itemType.Main:
                    case itemType.Combo:
                    case itemType.Bump:
                    case itemType.Course:
                        return;
                    case itemType.Modifier:
                        int intTimeToCopyMod = 1;
                        int x;
                        // Only on MaitreD_2005 is a modifier whose quantity differs from its
                        // main's repeated that many times.
                        if (CVM.PosType == posType.MaitreD_2005)
                        {
                            if (orderToBeSearched.ItemQty[i] != orderToBeSearched.ItemQty[indexAtWhichToStartSearching])
                            {
                                intTimeToCopyMod = System.Convert.ToInt32(orderToBeSearched.ItemQty[i]);
                            }
                            for (x = 0; x < intTimeToCopyMod; x++)
                            {
                                orderModList.ItemCount++;
                                CopyFormattedItem(orderToBeSearched, i, orderModList, orderModList.ItemCount);
                                orderModList.ItemSelected[orderModList.ItemCount] = false;
                                orderModList.ItemsPositionInRawItems[orderModList.ItemCount] = "";
                                orderToBeSearched.ItemType[i] = itemType.Empty;
                            }
                        }
                        else
                        {
                            // Off MaitreD_2005, intTimeToCopyMod stays 1, so each modifier is
                            // copied once. On both paths the copies keep the modifier's own
                            // quantity, whereas RecordTheMods sets each copy to "001".
                            for (x = 0; x < intTimeToCopyMod; x++)
                            {
                                orderModList.ItemCount++;
                                CopyFormattedItem(orderToBeSearched, i, orderModList, orderModList.ItemCount);
                                orderModList.ItemSelected[orderModList.ItemCount] = false;
                                orderModList.ItemsPositionInRawItems[orderModList.ItemCount] = "";
                                orderToBeSearched.ItemType[i] = itemType.Empty;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a copy of the formatted items without modifiers, merges equal mains within each
        /// section, and writes the result back.
        /// </summary>
        private void ConsolidateRemoveMods()
        {
            try
            {
                // Remove Modifiers
                order localOrder = new order();
                int intDestIndex = -1;
                // Modifiers are dropped entirely, and mains are then merged by description alone.
                for (int intSourceIndex = 0; intSourceIndex <= m_nItemCount; intSourceIndex++)
                {
                    switch (m_aItemType[intSourceIndex])
                    {
                        case itemType.Main:
                        case itemType.Combo:
                        case itemType.Bump:
                        case itemType.Course:
                            intDestIndex++;
                            // Reads this order's live arrays directly; nothing is written back
                            // until CopyInFormattedItemsFrom at the end.
                            CopyFormattedItem(this, intSourceIndex, localOrder, intDestIndex);
                            break;
                        case itemType.Empty:
                            break;
                    }
                }
                // localOrder's count is set once, after the loop, because CopyFormattedItem does
                // not advance it.
                localOrder.ItemCount = intDestIndex;

                // Consolidate
                order consolidatedOrder = new order();
                for (int i = 0; i <= localOrder.ItemCount; i++)
                {
                    switch (localOrder.ItemType[i])
                    {
                        case itemType.Main:
                        case itemType.Combo:
                            // With no modifiers left, every main or combo met here is merged with
                            // its matches in the section and blanked, so the loop skips them when
                            // it reaches them.
                            ConsolidateThisItemWithNoMods(localOrder, consolidatedOrder, i);
                            break;
                        case itemType.Bump:
                        case itemType.Course:
                            // Move non mains with no mods
                            MoveRemainingItemsWithMods(localOrder, consolidatedOrder, ref i);
                            break;
                    }
                }
                CopyInFormattedItemsFrom(consolidatedOrder);
            }
            catch (System.Exception e)
            {
                SharedSubs.LogError("order - ConsolidateRemoveMods Error - " + e.ToString());
            }
        }

        /// <summary>
        /// Regroups the formatted items by course and then by client number, each in ascending
        /// order, and ends with the first Bump line.
        /// </summary>
        private void ConsolidateByCustomerNumber()
        {
            try
            {
                order localOrder = GetCopyOfFormattedItems();
                order customerOrder = new order();

                // Create a customer ID list to be sorted
                System.Collections.Generic.List<int> CourseList = new System.Collections.Generic.List<int>();
                System.Collections.Generic.List<int> CustomerList = new System.Collections.Generic.List<int>();
                for (int intSourceIndex = 0; intSourceIndex <= localOrder.ItemCount; intSourceIndex++)
                {
                    switch (localOrder.ItemType[intSourceIndex])
                    {
                        case itemType.Main:
                        case itemType.Combo:
                        case itemType.Modifier:
                            // Only mains, combos and modifiers add numbers to the lists; Course
                            // lines contribute no course number of their own.
                            if (CustomerList.Contains(localOrder.ItemClientNumber[intSourceIndex]) == false)
                            {
                                CustomerList.Add(localOrder.ItemClientNumber[intSourceIndex]);
                            }
                            if (CourseList.Contains(localOrder.ItemCourseNumber[intSourceIndex]) == false)
                            {
                                CourseList.Add(localOrder.ItemCourseNumber[intSourceIndex]);
                            }
                            break;
                    }
                }
                // For example, courses [2, 1] and clients [3, 1] become [1, 2] and [1, 3].
                CourseList.Sort();
                CustomerList.Sort();


                // Go thru sorted lists and copy the lines to the new destination order
                int intCurrentCourse = 0;
                // The output is grouped by course, then by client within each course. Each
                // course's Course line comes first, and only the first Bump line is kept at the
                // end. Lines that match no course/client pair are not copied.
                for (int k = 0; k < CourseList.Count; k++)
                {
                    // Send the Course Line, then only the lines for this course
                    for (int i = 0; i <= localOrder.ItemCount; i++)
                    {
                        if ((localOrder.ItemType[i] == itemType.Course))
                        {
                            if (CourseList[k] == localOrder.ItemCourseNumber[i])
                            {
                                intCurrentCourse = CourseList[k];
                                // Only the first Course line with a matching number is moved, and
                                // intCurrentCourse changes only when such a line is found.
                                MoveLineFromSourceToDest(localOrder, customerOrder, i);
                                break;
                            }
                        }
                    }

                    for (int j = 0; j < CustomerList.Count; j++)
                    {

                        for (int i = 0; i <= localOrder.ItemCount; i++)
                        {
                            // MoveLineFromSourceToDest ignores lines already moved, so a line is
                            // sent at most once even though the scan repeats for every client.
                            if (localOrder.ItemCourseNumber[i] == intCurrentCourse)
                            {
                                if (localOrder.ItemClientNumber[i] == CustomerList[j])
                                {
                                    switch (localOrder.ItemType[i])
                                    {
                                        case itemType.Main:
                                        case itemType.Combo:
                                        case itemType.Modifier:
                                            MoveLineFromSourceToDest(localOrder, customerOrder, i);
                                            break;
                                        case itemType.Bump:
                                            break;
                                        case itemType.Course:
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
                Boolean blnBumpFound = false;
                for (int i = 0; i <= localOrder.ItemCount; i++)
                {
                    switch (localOrder.ItemType[i])
                    {
                        case itemType.Bump:
                            blnBumpFound = true;
                            MoveLineFromSourceToDest(localOrder, customerOrder, i);
                            break;
                        case itemType.Main:
                        case itemType.Combo:
                        case itemType.Modifier:
                        case itemType.Course:
                            break;
                    }
                    // Only the first Bump line is moved; any later ones are left out of the
                    // result.
                    if (blnBumpFound) { break; }
                }

                CopyInFormattedItemsFrom(customerOrder);
            }
            catch (System.Exception e)
            {
                SharedSubs.LogError("order - ConsolidateByCustomerNumber Error - " + e.ToString());
            }
        }

		//make this the only instance of creating a "with" line
		private void AddWithLine(order dest, string strWithQty, itemSign WithSign, string strItemDest, string strItemPrintFirst) {
			// Unlike the overload below, this one does not set the course number, department or
			// category, so those keep whatever the slot already held in dest.
			dest.ItemCount++;
			dest.ItemText[dest.ItemCount] = "With With With With ";
			dest.ItemTextAlt[dest.ItemCount] = "With With With With ";
			dest.ItemQty[dest.ItemCount] = strWithQty;
			dest.ItemType[dest.ItemCount] = itemType.Modifier;
			dest.ItemSign[dest.ItemCount] = WithSign;
			dest.ItemDest[dest.ItemCount] = strItemDest;
			dest.ItemColor[dest.ItemCount] = CVM.Options.Color_WithText;
			dest.ItemCookStatus[dest.ItemCount] = itemCookStatus.Empty;
			dest.ItemPriority[dest.ItemCount] = 0;
			dest.ItemStartTime[dest.ItemCount] = new DateTime();
			dest.ItemCookTime[dest.ItemCount] = 0;
			dest.ItemBumpTime[dest.ItemCount] = new DateTime();
			dest.ItemClientNumber[dest.ItemCount] = 0;
			dest.ItemCourseNumber[dest.ItemCount] = 0;
			dest.ItemRecipeID[dest.ItemCount] = "";
			dest.ItemPrintFirst[dest.ItemCount] = strItemPrintFirst;
			dest.ItemSelected[dest.ItemCount] = false;
			dest.ItemsPositionInRawItems[dest.ItemCount] = "";
			dest.ItemBumpedByTouch[dest.ItemCount] = false;
		}

        private void AddWithLine(order dest, string strWithQty, itemSign WithSign, string strItemDest, string strItemPrintFirst, int nCourseNumber)
        {
            dest.ItemCount++;
            // This marker text is matched exactly by the consolidation passes, so it must not
            // change.
            dest.ItemText[dest.ItemCount] = "With With With With ";
            dest.ItemTextAlt[dest.ItemCount] = "With With With With ";
            // The With line takes the main's quantity and sign, and ConsolidateModList adds these
            // quantities when two groups merge.
            dest.ItemQty[dest.ItemCount] = strWithQty;
            dest.ItemType[dest.ItemCount] = itemType.Modifier;
            dest.ItemSign[dest.ItemCount] = WithSign;
            dest.ItemDest[dest.ItemCount] = strItemDest;
            dest.ItemColor[dest.ItemCount] = CVM.Options.Color_WithText;
            dest.ItemCookStatus[dest.ItemCount] = itemCookStatus.Empty;
            dest.ItemPriority[dest.ItemCount] = 0;
            dest.ItemStartTime[dest.ItemCount] = new DateTime();
            dest.ItemCookTime[dest.ItemCount] = 0.0f;
            dest.ItemBumpTime[dest.ItemCount] = new DateTime();
            dest.ItemClientNumber[dest.ItemCount] = 0;
            dest.ItemCourseNumber[dest.ItemCount] = nCourseNumber;
            dest.ItemRecipeID[dest.ItemCount] = "";
            dest.ItemPrintFirst[dest.ItemCount] = strItemPrintFirst;
            dest.ItemDeptID[dest.ItemCount] = "";
            dest.ItemCatID[dest.ItemCount] = "";
            dest.ItemSelected[dest.ItemCount] = false;
            dest.ItemsPositionInRawItems[dest.ItemCount] = "";
            dest.ItemBumpedByTouch[dest.ItemCount] = false;
        }

        private void AddCustomerNumberLine(order dest, int nCustomerNumber)
        {
            dest.ItemCount++;
            // For example, caption "Cust" and number 3 give "--Cust 3" padded with '-' to 20
            // characters.
            dest.ItemText[dest.ItemCount] = ("--" + CVM.Options.Caption_Customer + " " + nCustomerNumber.ToString()).PadRight(20, '-');
            dest.ItemTextAlt[dest.ItemCount] = "        ";
            dest.ItemType[dest.ItemCount] = itemType.Main;
            dest.ItemQty[dest.ItemCount] = "000";
            dest.ItemSign[dest.ItemCount] = itemSign.Positive;
            // The destination is this station's FunctionsAs setting without leading zeros, so "03"
            // gives "3".
            dest.ItemDest[dest.ItemCount] = CVM.Options.FunctionsAs.TrimStart('0');
            dest.ItemColor[dest.ItemCount] = CVM.Options.Color_WithText;
            dest.ItemCookStatus[dest.ItemCount] = itemCookStatus.Bumped;
            dest.ItemPriority[dest.ItemCount] = 0;
            dest.ItemStartTime[dest.ItemCount] = new DateTime();
            dest.ItemCookTime[dest.ItemCount] = 0.0f;
            dest.ItemBumpTime[dest.ItemCount] = new DateTime();
            dest.ItemClientNumber[dest.ItemCount] = -1;
            dest.ItemCourseNumber[dest.ItemCount] = -1;
            dest.ItemRecipeID[dest.ItemCount] = "";
            dest.ItemPrintFirst[dest.ItemCount] = "0";
            dest.ItemDeptID[dest.ItemCount] = "";
            dest.ItemCatID[dest.ItemCount] = "";
            dest.ItemSelected[dest.ItemCount] = false;
            dest.ItemsPositionInRawItems[dest.ItemCount] = "";
            dest.ItemBumpedByTouch[dest.ItemCount] = false;
        }

        /// <summary>
        /// Builds a line of 20 spaces with the same fields as a customer number line: a Main with
        /// quantity "000", already Bumped, with client and course set to -1.
        /// </summary>
        private void AddBlankLine(order dest, int nCustomerNumber)
        {
            dest.ItemCount++;
            dest.ItemText[dest.ItemCount] = "                    ";
            dest.ItemTextAlt[dest.ItemCount] = "        ";
            dest.ItemType[dest.ItemCount] = itemType.Main;
            dest.ItemQty[dest.ItemCount] = "000";
            dest.ItemSign[dest.ItemCount] = itemSign.Positive;
            dest.ItemDest[dest.ItemCount] = CVM.Options.FunctionsAs.TrimStart('0');
            dest.ItemColor[dest.ItemCount] = CVM.Options.Color_WithText;
            dest.ItemCookStatus[dest.ItemCount] = itemCookStatus.Bumped;
            dest.ItemPriority[dest.ItemCount] = 0;
            dest.ItemStartTime[dest.ItemCount] = new DateTime();
            dest.ItemCookTime[dest.ItemCount] = 0.0f;
            dest.ItemBumpTime[dest.ItemCount] = new DateTime();
            dest.ItemClientNumber[dest.ItemCount] = -1;
            dest.ItemCourseNumber[dest.ItemCount] = -1;
            dest.ItemRecipeID[dest.ItemCount] = "";
            dest.ItemPrintFirst[dest.ItemCount] = "0";
            dest.ItemDeptID[dest.ItemCount] = "";
            dest.ItemCatID[dest.ItemCount] = "";
            dest.ItemSelected[dest.ItemCount] = false;
            dest.ItemsPositionInRawItems[dest.ItemCount] = "";
            dest.ItemBumpedByTouch[dest.ItemCount] = false;
        }

        private void MoveLineFromSourceToDest(order source, order dest, int sourceIndex)
        {
            // An Empty line is ignored, so calling this twice on the same index adds the line only
            // once.
            if ((source.ItemType[sourceIndex] != itemType.Empty))
            {
                dest.ItemCount++;
                CopyFormattedItem(source, sourceIndex, dest, dest.ItemCount);
                source.ItemType[sourceIndex] = itemType.Empty;
            }
        }
    }
}
