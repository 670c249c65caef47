/*
 * Keeps one order: its stored protocol records, order-level fields, a raw item list as received,
 * and a formatted line list derived from the raw list for display. Each list is a set of parallel
 * fixed-size arrays whose count field holds the highest used index, with -1 meaning empty.
 * FormatOrder rebuilds the formatted list from the raw list by sorting, filtering and one
 * consolidation mode; each step copies the lines into a scratch order, builds a new list there and
 * copies it back. ToBytes and FromBytes save and reload the order as tagged name/type/value
 * entries, and ToRawDataBytes re-emits stored records according to the raw data type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Drawing;

namespace TORNEREL {
	public partial class order {
		//vars
		private int m_nMaxRawLines;
		/// <summary>
		/// Capacity of every raw-item and formatted-item array. It is fixed at construction, so
		/// either list holds at most this many lines, and its last usable index is one below this
		/// value.
		/// </summary>
		private int m_nMaxItems;
		private int m_nMaxHeaders;
		private int m_nMaxFooters;

		//raw data
		private byte[][] m_abytRawData;
		/// <summary>
		/// Highest index in use in m_abytRawData, not a length. -1 means there are no records, so
		/// loops over records run from 0 through this value inclusive. ToRawDataBytes compares a
		/// requested end index against it to detect a full-range request.
		/// </summary>
		private int m_nRawDataCount;
		/// <summary>
		/// Selects the switch branch in ToRawDataBytes. A value that matches none of its cases
		/// produces an empty byte array there.
		/// </summary>
		private string m_strRawDataType;
		private bool m_bRawDataChanged;
		private int m_nRawDataMDClearCount;
		private int m_nRawDataMDClearExtSeq;

		//order info
		private string m_strOnLineOrderNumber;
		private string m_strOrderNumber;
		private ordType m_OrderType;
		private string m_strOrderID;
		private int m_nOrderPointer;
		private string m_strWSNumber;
		private string m_strWSDesc;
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
		private ordStatus m_OrderStatus;
		private ordCookStatus m_OrderCookStatus;
		/// <summary>
		/// The default DateTime value stands for "not yet ready". MgrExpo_BumpRcvdFromExpo and
		/// AllItemsBumped stamp a ready time only while this still equals new DateTime(), so they
		/// never replace a time that is already set.
		/// </summary>
		private DateTime m_Expo_LocalTimeOrderReady;
		private bool m_bMgrExpo_BumpRcvdFromExpo;
		private bool m_bExpoPrep_DiscoverySent;
		private int m_OrderCourseNumber;
		private bool m_bBreakIn;
		private bool m_bPaid;
		private DateTime m_dateLocalTimeStarted;
		private DateTime m_dateLocalTimeCompleted;
		private DateTime m_dateLocalTimeParked;
		private DateTime m_dateLocalTimeBumped;
		private DateTime m_datePOSTimeStarted;
		private DateTime m_datePOSTimeCompleted;
		private string[] m_astrHeaderText;
		private string[] m_astrFooterText;
		private bool m_bOrderSelected;
		private string m_strPagerNumber;
		private bool m_bTrainingMode;
		/// <summary>
		/// Raised by the OrderStatus setter on a Started-to-Complete transition when the matching
		/// option is on. Within this class only the property setter and FromBytes lower it again.
		/// </summary>
		private bool m_bPrintOnOrderReceived;

		//user-defined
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

		//misc
		private float m_sglLongestItemCookTime;
		private bool m_bLongToneSounded;
		private string m_strCheck_Number;
		private bool m_bNeedsShortBeep;

		//raw items
		private String[] m_astrRawItemID;
		/// <summary>
		/// Raw item arrays are parallel: index i in each describes the same received line, valid
		/// for 0 through m_nRawItemCount. They keep arrival order. PrioritizeNormal reads them to
		/// build the formatted arrays, and RemoveEmptyItems_FromRawItems compacts all of them
		/// together. A new raw array must therefore also be handled in that method, in ToBytes, in
		/// FromBytes and in the constructor to stay aligned.
		/// </summary>
		private String[] m_astrRawItemText;
		private String[] m_astrRawItemTextAlt;
		private String[] m_astrRawItemQty;
		private itemType[] m_aRawItemType;
		private bool[] m_abRawItemIsBuildItem;
		private itemSign[] m_aRawItemSign;
		private String[] m_astrRawItemAmount;
		private String[] m_astrRawItemDest;
		private Color[] m_aRawItemColor;
		private itemCookStatus[] m_aRawItemCookStatus;
		private String[] m_astrRawItem_IPsOfPreps;
		private int[] m_aintRawItem_PrepCount;
		private Int64[] m_alngRawItemPriority;
		private DateTime[] m_adateRawItemStartTime;
		private Single[] m_asglRawItemCookTime;
		private DateTime[] m_adateRawItemBumpTime;
		private int[] m_aintRawItemClientNumber;
		private int[] m_aintRawItemFlexSequenceNumber;
		private int[] m_aintRawItemCourseNumber;
		/// <summary>
		/// Holds the index in m_abytRawData that a raw item came from, with -1 for none.
		/// RemoveEmptyItems_FromRawItems moves this value along with its item but does not renumber
		/// it.
		/// </summary>
		private int[] m_aintRawItem_SourceRawDataLine;

		private String[] m_astrRaw_Item_ID;
		private String[] m_astrRaw_Alt_Item_ID;
		private String[] m_astrRaw_Dept_ID;
		private String[] m_astrRaw_Cat_ID;
		private String[] m_astrRaw_Line_ID;
		private String[] m_astrRaw_Course;
		private String[] m_astrRaw_Parent_Item;
		private String[] m_astrRaw_Item_Priority;
		private String[] m_astrRaw_Item_Full_AltDesc;
		private String[] m_astrRaw_Item_RecipeID;
		private String[] m_astrRaw_Item_PrintFirst;
		private String[] m_astrRaw_ItemIngredient;
		private int[] m_aintRaw_ItemIngredientQty;

		private bool[] m_abRaw_Item_Selected;
		private bool[] m_abRaw_Item_Bumped_By_Touch;

		/// <summary>
		/// Highest used raw item index, -1 when the order has no items. Every loop over raw items
		/// compares against it with &lt;=.
		/// </summary>
		private int m_nRawItemCount;

		//formatted items
		private String[] m_astrItemText;
		/// <summary>
		/// Formatted arrays are parallel and indexed by display line, valid for 0 through
		/// m_nItemCount. PrioritizeNormal fills them one-to-one from the raw arrays, and the later
		/// FormatOrder steps rewrite them. ToBytes does not write them, so after FromBytes they
		/// keep whatever this instance held until FormatOrder runs.
		/// </summary>
		private String[] m_astrItemTextAlt;
		private String[] m_astrItemQty;
		private itemType[] m_aItemType;
		private bool[] m_abIsBuildItem;
		private itemSign[] m_aItemSign;
		private String[] m_astrItemDest;
		private Color[] m_aItemColor;
		private itemCookStatus[] m_aItemCookStatus;
		private Int64[] m_aintItemPriority;
		private DateTime[] m_adateItemStartTime;
		private Single[] m_asglItemCookTime;
		private DateTime[] m_adateItemBumpTime;
		private int[] m_aintItemClientNumber;
		private int[] m_aintItemCourseNumber;
		private String[] m_astrItemRecipeID;
		private String[] m_astrItemPrintFirst;
		private String[] m_astrItemCatID;
		private String[] m_astrItemIngredient;
		private int[] m_aintItemIngredientQty;
		/// <summary>
		/// Holds the raw indexes behind each formatted line as three-digit groups, such as "007"
		/// for raw item 7. Consolidation concatenates the groups of merged lines, so "003007"
		/// covers raw items 3 and 7; GetClientsForConsolidatedFormattedItem splits these back
		/// apart.
		/// </summary>
		private String[] m_astrItemsPositionInRawItems;
		private bool[] m_abItemSelected;
		private bool[] m_abItemBumpedByTouch;


		/// <summary>
		/// Highest used formatted line index, -1 when empty. CopyInFormattedItemsFrom sets it from
		/// the list it copies in, and loops compare against it with &lt;=.
		/// </summary>
		private int m_nItemCount;

		/// ///////////////////////////////////////////////////////////////
		/// Constructor                                                  //
		/// ///////////////////////////////////////////////////////////////
		public order() {
			//vars
			m_nMaxRawLines = 203;
			// With this POS type the raw record capacity grows to 203 × 5 = 1015, while the item
			// arrays stay at m_nMaxItems. The number of stored records can therefore exceed the
			// item capacity.
			if (CVM.PosType == posType.Sharp_UDP) {
				m_nMaxRawLines *= 5; //for S700 = 1015 (arrays subscripts 0 through 1014)
			}
			m_nMaxItems = 203;
			m_nMaxHeaders = 5;
			m_nMaxFooters = 5;

			//raw
			m_abytRawData = new byte[m_nMaxRawLines][];
			// -1 marks an empty record list. The loop below fills every slot with a zero-length
			// array, so ToBytes and ToRawDataBytes can read Length on any slot without a null
			// check.
			m_nRawDataCount = -1;
			m_strRawDataType = "";
			for (int i = 0; i < m_nMaxRawLines; i++) {
				m_abytRawData[i] = new byte[0];
			}
			m_bRawDataChanged = false;
			m_nRawDataMDClearCount = 0;
			m_nRawDataMDClearExtSeq = 0;

			//order info
			m_strOnLineOrderNumber = "";
			m_strOrderNumber = "";
			m_OrderType = ordType.Normal; //standard/normal order
			m_strOrderID = ""; //unique for every item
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
			// new DateTime() is the unset marker that MgrExpo_BumpRcvdFromExpo and AllItemsBumped
			// compare against. The other time fields below start with the same value.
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
			// Header and footer arrays are filled with empty strings instead of being left null.
			// ToBytes writes every element of them with BinaryWriter.Write(string), which throws
			// on null.
			m_astrHeaderText = new string[m_nMaxHeaders];
			for (int i = 0; i < m_nMaxHeaders; i++) {
				m_astrHeaderText[i] = "";
			}			
			m_astrFooterText = new string[m_nMaxFooters];
			for (int i = 0; i < m_nMaxFooters; i++) {
				m_astrFooterText[i] = "";
			}
			m_bOrderSelected = false;
			m_strPagerNumber = "0";
			m_bTrainingMode = false;
			m_bPrintOnOrderReceived = false;

			//user-defined fields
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

			//misc
			m_sglLongestItemCookTime = 0;
			m_strCheck_Number = "";
			// NeedsShortBeep starts true and LongToneSounded starts false. In this class only
			// their property setters and FromBytes change them.
			m_bNeedsShortBeep = true;
			m_bLongToneSounded = false;

			//raw items
			m_astrRawItemID = new String[m_nMaxItems];
			m_astrRawItemText = new String[m_nMaxItems];
			m_astrRawItemTextAlt = new String[m_nMaxItems];
			m_astrRawItemQty = new String[m_nMaxItems];
			m_aRawItemType = new itemType[m_nMaxItems];
			m_abRawItemIsBuildItem = new bool[m_nMaxItems];
			m_aRawItemSign = new itemSign[m_nMaxItems];
			m_astrRawItemAmount = new String[m_nMaxItems];
			m_astrRawItemDest = new String[m_nMaxItems];
			m_aRawItemColor = new Color[m_nMaxItems];
			m_aRawItemCookStatus = new itemCookStatus[m_nMaxItems];
			m_astrRawItem_IPsOfPreps = new String[m_nMaxItems];
			m_aintRawItem_PrepCount = new int[m_nMaxItems];
			m_alngRawItemPriority = new Int64[m_nMaxItems];
			m_adateRawItemStartTime = new DateTime[m_nMaxItems];
			m_asglRawItemCookTime = new Single[m_nMaxItems];
			m_adateRawItemBumpTime = new DateTime[m_nMaxItems];
			m_aintRawItemClientNumber = new int[m_nMaxItems];
			m_aintRawItemFlexSequenceNumber = new int[m_nMaxItems];
			m_aintRawItemCourseNumber = new int[m_nMaxItems];
			m_aintRawItem_SourceRawDataLine = new int[m_nMaxItems];
			m_astrRaw_Item_ID = new String[m_nMaxItems];
			m_astrRaw_Alt_Item_ID = new String[m_nMaxItems];
			m_astrRaw_Dept_ID = new String[m_nMaxItems];
			m_astrRaw_Cat_ID = new String[m_nMaxItems];
			m_astrRaw_Line_ID = new String[m_nMaxItems];
			m_astrRaw_Course = new String[m_nMaxItems];
			m_astrRaw_Parent_Item = new String[m_nMaxItems];
			m_astrRaw_Item_Priority = new String[m_nMaxItems];
			m_astrRaw_Item_Full_AltDesc = new String[m_nMaxItems];
			m_astrRaw_Item_RecipeID = new String[m_nMaxItems];
			m_astrRaw_Item_PrintFirst = new String[m_nMaxItems];
			m_astrRaw_ItemIngredient = new String[m_nMaxItems];
			m_aintRaw_ItemIngredientQty = new int[m_nMaxItems];
			m_abRaw_Item_Selected = new bool[m_nMaxItems];
			m_abRaw_Item_Bumped_By_Touch = new bool[m_nMaxItems];
			// The raw count is -1 while every slot below is prefilled. A new order therefore
			// reports no items, yet every array element is already a non-null default that
			// serialization and copying can read.
			m_nRawItemCount = -1;
			for (int i = 0; i < m_nMaxItems; i++) {
				m_astrRawItemID[i] = "";
				m_astrRawItemText[i] = "";
				m_astrRawItemTextAlt[i] = "";
				m_astrRawItemQty[i] = "";
				m_aRawItemType[i] = itemType.Empty;
				m_abRawItemIsBuildItem[i] = false;
				m_aRawItemSign[i] = itemSign.Empty;
				m_astrRawItemAmount[i] = "";
				m_astrRawItemDest[i] = "";
				m_aRawItemColor[i] = System.Drawing.Color.White;
				m_aRawItemCookStatus[i] = itemCookStatus.Empty;
				m_astrRawItem_IPsOfPreps[i] = "";
				m_aintRawItem_PrepCount[i] = 0;
				m_alngRawItemPriority[i] = 0;
				m_adateRawItemStartTime[i] = new DateTime();
				m_asglRawItemCookTime[i] = 0;
				m_adateRawItemBumpTime[i] = new DateTime();
				m_aintRawItemClientNumber[i] = 0;
				m_aintRawItemFlexSequenceNumber[i] = 0;
				m_aintRawItemCourseNumber[i] = 0;
				m_aintRawItem_SourceRawDataLine[i] = -1;
				m_astrRaw_Item_ID[i] = "";
				m_astrRaw_Alt_Item_ID[i] = "";
				m_astrRaw_Dept_ID[i] = "";
				m_astrRaw_Cat_ID[i] = "";
				m_astrRaw_Line_ID[i] = "";
				m_astrRaw_Course[i] = "";
				m_astrRaw_Parent_Item[i] = "";
				m_astrRaw_Item_Priority[i] = "";
				m_astrRaw_Item_Full_AltDesc[i] = "";
				m_astrRaw_Item_RecipeID[i] = "";
				// PrintFirst defaults to "0". ConsolidateSimple moves a line forward only when
				// this field equals "1", so any other value, "0" included, leaves the line in
				// place.
				m_astrRaw_Item_PrintFirst[i] = "0";
				m_astrRaw_ItemIngredient[i] = "";
				m_aintRaw_ItemIngredientQty[i] = 0;
				m_abRaw_Item_Selected[i] = false;
				m_abRaw_Item_Bumped_By_Touch[i] = false;
			}
			//formatted items
			m_astrItemText = new String[m_nMaxItems];
			m_astrItemTextAlt = new String[m_nMaxItems];
			m_astrItemQty = new String[m_nMaxItems];
			m_aItemType = new itemType[m_nMaxItems];
			m_abIsBuildItem = new bool[m_nMaxItems];
			m_aItemSign = new itemSign[m_nMaxItems];
			m_astrItemDest = new String[m_nMaxItems];
			m_aItemColor = new Color[m_nMaxItems];
			m_aItemCookStatus = new itemCookStatus[m_nMaxItems];
			m_aintItemPriority = new Int64[m_nMaxItems];
			m_adateItemStartTime = new DateTime[m_nMaxItems];
			m_asglItemCookTime = new Single[m_nMaxItems];
			m_adateItemBumpTime = new DateTime[m_nMaxItems];
			m_aintItemClientNumber = new int[m_nMaxItems];
			m_aintItemCourseNumber = new int[m_nMaxItems];
			m_astrItemRecipeID = new String[m_nMaxItems];
			m_astrItemPrintFirst = new String[m_nMaxItems];
			m_astrItemCatID = new String[m_nMaxItems];
			m_astrItemIngredient = new String[m_nMaxItems];
			m_aintItemIngredientQty = new int[m_nMaxItems];
			m_abItemSelected = new bool[m_nMaxItems];
			m_astrItemsPositionInRawItems = new String[m_nMaxItems];
			m_abItemBumpedByTouch = new bool[m_nMaxItems];
			// Same convention as the raw list: -1 means no formatted lines. Every slot is
			// prefilled, so copies taken from a fresh order never read null strings.
			m_nItemCount = -1;
			for (int i = 0; i < m_nMaxItems; i++) {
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
				m_asglItemCookTime[i] = 0;
				m_adateItemBumpTime[i] = new DateTime();
				m_aintItemClientNumber[i] = 0;
				m_aintItemCourseNumber[i] = 0;
				m_astrItemRecipeID[i] = "";
				m_astrItemPrintFirst[i] = "0";
				m_astrItemCatID[i] = "";
				m_astrItemIngredient[i] = "";
				m_aintItemIngredientQty[i] = 0;
				m_astrItemsPositionInRawItems[i] = "";
				m_abItemSelected[i] = false;
				m_abItemBumpedByTouch[i] = false;
			}
		}

		//calculated values and properties
		/// ///////////////////////////////////////////////////////////////
		/// Raw Data Object Properties                                   //
		/// ///////////////////////////////////////////////////////////////
		public byte[][] RawData {
			// Returns the array itself, not a copy, so callers change the stored records in place.
			// A replacement array must be long enough for indexes 0 through RawDataCount.
			get { return m_abytRawData; }
			set { m_abytRawData = value; }
		}

		public int RawDataCount {
			get { return m_nRawDataCount; }
			set { m_nRawDataCount = value; }
		}

		public string RawDataType {
			get { return m_strRawDataType; }
			set { m_strRawDataType = value; }
		}

		public bool RawDataChanged {
			get { return m_bRawDataChanged; }
			set { m_bRawDataChanged = value; }
		}

		public int RawDataMDClearCount {
			get { return m_nRawDataMDClearCount; }
			set { m_nRawDataMDClearCount = value; }
		}

		public int RawDataMDClearExtSeq {
			get { return m_nRawDataMDClearExtSeq; }
			set { m_nRawDataMDClearExtSeq = value; }
		}

		/// ///////////////////////////////////////////////////////////////
		/// Order Info Object Properties                                 //
		/// ///////////////////////////////////////////////////////////////
		public string GetDisplayableOrderNumber {
			//returns either order, table or check number based on settings in options
			get {
                // Picks which identifier to show from the OrderIDToDisplay option, then applies a
                // POS-type override. For the serial POS type tested below, table "00000" falls
                // back to the order number, and any other table number wins over the order number.
                // For example, with option OrderNumber and table "00012" on that POS type, the
                // result is "00012". A non-empty online order number then replaces whichever value
                // was chosen.
                string retValue;
                switch (CVM.Options.OrderIDToDisplay) {
                    case enumOrderIDToDisplay.CheckNumber:
                        retValue = m_strCheck_Number;
                        break;
                    case enumOrderIDToDisplay.TableNumber:
                        retValue = m_strTable_Number;
                        if (CVM.PosType == posType.TELBEVEX_Serial) {
                            if (m_strTable_Number == "00000") {
                                retValue = m_strOrderNumber;
                            }
                        }
                        break;
                    case enumOrderIDToDisplay.OrderNumber:
                        retValue = m_strOrderNumber;
                        if (CVM.PosType == posType.TELBEVEX_Serial) {
                            if (m_strTable_Number != "00000") {
                                retValue = m_strTable_Number;
                            }
                        }
                        break;
                    default:
                        retValue = m_strOrderNumber;
                        break;
                }

                // Runs after the switch, so an online order number overrides every option and
                // POS-type choice. It is stored padded to five characters, so "42" shows as "
                // 42".
                if (m_strOnLineOrderNumber != "") {
                    retValue = m_strOnLineOrderNumber;
                }

                return retValue;
			}
            // The setter is empty, so assigning this property has no effect; the value is always
            // computed from the fields.
            set {}
		}

		public string OnLineOrderNumber {
			get { return m_strOnLineOrderNumber; }
			// Left-pads with spaces to five characters, so "42" becomes "   42". Longer values are
			// stored unchanged, and a null value throws because PadLeft is called on it.
			set { m_strOnLineOrderNumber = value.PadLeft(5, ' '); }
		}

		public string OrderNumber {
			get { return m_strOrderNumber; }
			// Left-pads with zeros to five characters, so "42" is stored as "00042".
			// GetDisplayableOrderNumber returns this padded form.
			set { m_strOrderNumber = value.PadLeft(5, '0'); }
		}

		public ordType OrderType {
			get { return m_OrderType; }
			set { m_OrderType = value; }
		}

		public string OrderID {
			get { return m_strOrderID; }
			// Zero-pads to eight characters, so "1234" becomes "00001234". Longer values are kept
			// as given.
			set { m_strOrderID = value.PadLeft(8, '0'); }
		}

		public int OrderPointer {
			get { return m_nOrderPointer; }
			set { m_nOrderPointer = value; }
		}

		public string WSNumber {
			get { return m_strWSNumber; }
			// Zero-pads to two characters, so "7" becomes "07".
			set { m_strWSNumber = value.PadLeft(2, '0'); }
		}

		public string WSDesc {
			get { return m_strWSDesc; }
			set { m_strWSDesc = value; }
		}

		public string Tax {
			get { return m_strTax; }
			set { m_strTax = value; }
		}

		public string OrderAmount {
			get { return m_strOrderAmount; }
			set { m_strOrderAmount = value; }
		}

		public string OrderCoupon {
			get { return m_strOrderCoupon; }
			set { m_strOrderCoupon = value; }
		}

		public string OrderDiscount {
			get { return m_strOrderDiscount; }
			set { m_strOrderDiscount = value; }
		}

		public ordSplitPosition SplitPosition {
			get { return m_SplitPosition; }
			set { m_SplitPosition = value; }
		}

		public string ServerName {
			get { return m_strServerName; }
			set { m_strServerName = value; }
		}

		public string RevenueName {
			get { return m_strRevenueName; }
			set { m_strRevenueName = value; }
		}

		public string ModeName {
			get { return m_strModeName; }
			set { m_strModeName = value; }
		}

		public string Remark1 {
			get { return m_strRemark1; }
			set { m_strRemark1 = value; }
		}

		public string Remark2 {
			get { return m_strRemark2; }
			set { m_strRemark2 = value; }
		}

		public string Remark3 {
			get { return m_strRemark3; }
			set { m_strRemark3 = value; }
		}

		public ordTransmitType TransmitType {
			get { return m_TransmitType; }
			set { m_TransmitType = value; }
		}

		public ordStatus OrderStatus {
			get { return m_OrderStatus; }
			set {
				// Only the Started-to-Complete transition raises the print flag, and only while
				// the PrintOnOrderReceived option is on. Setting Complete a second time is not a
				// transition from Started, so it changes nothing. The flag is never cleared here.
				if (m_OrderStatus == ordStatus.Started & value == ordStatus.Complete) {
					//print on order complete
					if (CVM.Options.PrintOnOrderReceived) {
						m_bPrintOnOrderReceived = true;
					}
				}
				m_OrderStatus = value;
			}
		}

		public ordCookStatus OrderCookStatus {
			get { return m_OrderCookStatus; }
			set { m_OrderCookStatus = value; }
		}

		public DateTime Expo_LocalTimeOrderReady {
			get { return m_Expo_LocalTimeOrderReady; }
			set {
				//set millisecond = 0
				value = value.Subtract(new TimeSpan(0, 0, 0, 0, value.Millisecond));
				m_Expo_LocalTimeOrderReady = value;
			}
		}

		public bool MgrExpo_BumpRcvdFromExpo {
			get {return m_bMgrExpo_BumpRcvdFromExpo;}
			set {
				// Stores the flag first. Only a true value triggers the work below, so setting
				// false simply records it.
				m_bMgrExpo_BumpRcvdFromExpo = value;

				if (m_bMgrExpo_BumpRcvdFromExpo) {
					//mgr-expo recieved bump, so set all order items to bump.
					for (int i = 0; i <= m_nRawItemCount; i++) {
						// Bumps every Main and Combo raw item regardless of sign, so the item test
						// in AllItemsBumped passes afterwards. Modifiers and other line types keep
						// their status.
						if (m_aRawItemType[i] == itemType.Combo || m_aRawItemType[i] == itemType.Main) {
							m_aRawItemCookStatus[i] = itemCookStatus.Bumped;
						}
					}

					// Stamps the ready time only when none is recorded yet, and writes the field
					// directly instead of going through the property.
					if (m_Expo_LocalTimeOrderReady == new DateTime()) {
						DateTime dateCurTime = DateTime.Now;
						m_Expo_LocalTimeOrderReady = dateCurTime;
						// With the restart option on and countdown off, started and completed are
						// both reset to the same ready instant, so elapsed time starts again from
						// zero.
						if (CVM.Options.MgrExpo_RestartTimeWhenOrderIsReady & (!CVM.Options.Countdown)) {
							m_dateLocalTimeStarted = dateCurTime;
							m_dateLocalTimeCompleted = dateCurTime;
						}
					}

					// Reformats with the current option values so the formatted lines pick up the
					// Bumped statuses just written into the raw items.
					this.FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
				}
            }
		}

        public bool ExpoPrep_DiscoverySent {
			get { return m_bExpoPrep_DiscoverySent; }
			set { m_bExpoPrep_DiscoverySent = value; }
		}

		public int OrderCourseNumber {
			get { return m_OrderCourseNumber; }
			set { m_OrderCourseNumber = value; }
		}

		public bool BreakIn {
			get { return m_bBreakIn; }
			set { m_bBreakIn = value; }
		}

		public bool Paid {
			get { return m_bPaid; }
			set { m_bPaid = value; }
		}

		public DateTime LocalTimeStarted {
			get { return m_dateLocalTimeStarted; }
			set {
				//set millisecond = 0
				value = value.Subtract(new TimeSpan(0, 0, 0, 0, value.Millisecond));
				m_dateLocalTimeStarted = value;
			}
		}

		public DateTime LocalTimeCompleted {
			get { return m_dateLocalTimeCompleted; }
			set {
				//set millisecond = 0
				value = value.Subtract(new TimeSpan(0, 0, 0, 0, value.Millisecond));
				m_dateLocalTimeCompleted = value;
			}
		}

		public DateTime LocalTimeParked {
			get { return m_dateLocalTimeParked; }
			set {
				//set millisecond = 0
				value = value.Subtract(new TimeSpan(0, 0, 0, 0, value.Millisecond));
				m_dateLocalTimeParked = value;
			}
		}

		public DateTime LocalTimeBumped {
			get { return m_dateLocalTimeBumped; }
			set {
				//set millisecond = 0
				value = value.Subtract(new TimeSpan(0, 0, 0, 0, value.Millisecond));
				m_dateLocalTimeBumped = value;
			}
		}

		public DateTime POSTimeStarted {
			get { return m_datePOSTimeStarted; }
			set {
				//set millisecond = 0
				value = value.Subtract(new TimeSpan(0, 0, 0, 0, value.Millisecond));
				m_datePOSTimeStarted = value;
			}
		}

		public DateTime POSTimeCompleted {
			get { return m_datePOSTimeCompleted; }
			set {
				//set millisecond = 0
				value = value.Subtract(new TimeSpan(0, 0, 0, 0, value.Millisecond));
				m_datePOSTimeCompleted = value;
			}
		}

		public string POSTimeCompleted_TimeString {
			get {
				// Builds HHmmss from hour, minute and second, each zero-padded to two digits:
				// 09:05:03 gives "090503". The default time gives "000000".
				string tmp = m_datePOSTimeCompleted.Hour.ToString().PadLeft(2, '0');
				tmp += m_datePOSTimeCompleted.Minute.ToString().PadLeft(2, '0');
				tmp += m_datePOSTimeCompleted.Second.ToString().PadLeft(2, '0');

                return tmp;
			}
            // Empty setter: the string is derived from POSTimeCompleted and cannot be assigned.
            set {}
		}

		public String[] HeaderText {
			// ToBytes writes every element of this array, but FromBytes keeps only as many entries
			// as the receiving instance's array holds, five for a new order. Extra entries are
			// read and then dropped.
			get { return m_astrHeaderText; }
			set { m_astrHeaderText = value; }
		}

		public String[] FooterText {
			get { return m_astrFooterText; }
			set { m_astrFooterText = value; }
		}

		public bool OrderSelected {
			get { return m_bOrderSelected; }
			set {
				// when the order has been selected, we need to select each line in the order without deselecting any other item that was alredy selected
                if (CVM.Options.Touch_Enable)
                {
					// In touch mode, selection applies to every formatted and raw line of this
					// order, through ItemCount and RawItemCount inclusive, and other orders keep
					// their selection. Setting false clears all of these lines the same way.
					if (value == true) {
						//select all ItemSelectd in formatted items
						for (int i = 0; i <= this.ItemCount; i++) {
							ItemSelected[i] = true;
						}

						//select all ItemSelectd in raw items
						for (int i = 0; i <= this.RawItemCount; i++) {
							Raw_Item_Selected[i] = true;
						}
					}
					else {
						//clear all ItemSelectd in formatted items
						for (int i = 0; i <= this.ItemCount; i++) {
							ItemSelected[i] = false;
						}

						//clear all ItemSelectd in raw items
						for (int i = 0; i <= this.RawItemCount; i++) {
							Raw_Item_Selected[i] = false;
						}
					}
                }
                else
                {
                    // Outside touch mode, selecting this order first clears OrderSelected on each
                    // order in CVM.Orders through OrderCount, this one included. The assignment
                    // after this branch then sets this order true, so one order stays selected.
                    // Deselecting only clears this order's own flag.
                    if (value == true)
                    {
                        for (int i = 0; i <= CVM.Orders.OrderCount; i++)
                        {
                            CVM.Orders[i].OrderSelected = false;
                        }

                    }
                }
				// Stored last so that the loop above, which also reaches this order, cannot leave
				// it false.
				m_bOrderSelected = value;
			}
		}

		public string PagerNumber {
			get { return m_strPagerNumber; }
			set { m_strPagerNumber = value; }
		}

		public bool TrainingMode {
			get { return m_bTrainingMode; }
			set { m_bTrainingMode = value; }
		}

		public bool PrintOnOrderReceived {
			get { return m_bPrintOnOrderReceived; }
			set { m_bPrintOnOrderReceived = value; }
		}

		//other methods
		public bool AllItemsTouchBumped {
			get {
				// Starts true and flips to false at the first positive Main or Combo raw item that
				// was not touch-bumped. Modifiers, negative lines and other types are ignored, and
				// an order with no items returns true.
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

		public bool AllItemsFired {
			get {
				// Same scan as AllItemsTouchBumped but checks for Fired cook status. An order with
				// no qualifying items returns true.
				bool lretValue = true;
				for (int i = 0; i <= m_nRawItemCount; i++) {
					if (m_aRawItemType[i] == itemType.Combo || m_aRawItemType[i] == itemType.Main) {
						if (m_aRawItemSign[i] == itemSign.Positive) {
							//we need to ignore any negative items, which haven't been cooked and wouldn't need to be fired either
							if (m_aRawItemCookStatus[i] != itemCookStatus.Fired) {
								lretValue = false;
								break;
							}
						}
					}
				}

				return lretValue;
			}
		}

		public bool AllItemsBumped {
			get {
				// First checks that every positive Main and Combo raw item is Bumped, then adjusts
				// the answer according to the production function option below.
				bool lretValue = true;
				for (int i = 0; i <= m_nRawItemCount; i++) {
					if (m_aRawItemType[i] == itemType.Combo || m_aRawItemType[i] == itemType.Main) {
						if (m_aRawItemSign[i] == itemSign.Positive) {
							//we need to ignore any negative items, which haven't been cooked and wouldn't need to be bumped either
							if (m_aRawItemCookStatus[i] != itemCookStatus.Bumped) {
								lretValue = false;
								break;
							}
						}
					}
				}

				if (lretValue) {
					//make sure all items are bumped and if function = Mgr-Expo, that an expo has bumped the item before setting lretValue=true;
					switch (CVM.Options.Prod_Function) {
						// Expo stations accept the item result as is. They stamp the ready time
						// through the property the first time the order reads as bumped, so the
						// stored value has no milliseconds.
						case enumProdFunction.Expo_1:
						case enumProdFunction.Expo_2:
						case enumProdFunction.Expo_3:
							if (this.Expo_LocalTimeOrderReady == new DateTime()) {
								this.Expo_LocalTimeOrderReady = DateTime.Now;
							}
							break;
						case enumProdFunction.MgrExpo_1:
						case enumProdFunction.MgrExpo_2:
						case enumProdFunction.MgrExpo_3:
							// Manager-expo stations also require that the bump arrived from an
							// expo. Until MgrExpo_BumpRcvdFromExpo is true, the property returns
							// false even when every item is bumped.
							if (this.MgrExpo_BumpRcvdFromExpo == false) {
								return false;
							}
							else if (this.Expo_LocalTimeOrderReady == new DateTime()) {
								this.Expo_LocalTimeOrderReady = DateTime.Now;
							}
							break;
						default:
							break;
					}
				}

				return lretValue;
			}
		}

		public void ClearRawItemsBumpedByTouch() {
			//clear Raw_Item_Bumped_By_Touch back to false for all items
            for (int i = 0; i <= m_nRawItemCount; i++) {
				// Clears touch bumps only for raw items 0 through RawItemCount. Formatted lines
				// keep their flags until FormatOrder copies them again from the raw list.
				m_abRaw_Item_Bumped_By_Touch[i] = false;
			}
		}

		public bool ContainsStarters {
			get {
				// True when some raw item in category "S" has been neither bumped by touch nor
				// given Bumped status; the first such item ends the scan. Unlike the AllItems
				// properties, this one does not check item type or sign.
				bool lretValue = false;
				for (int i = 0; i <= m_nRawItemCount; i++) {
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
		/// ///////////////////////////////////////////////////////////////
		/// User Defined Properties                                      //
		/// ///////////////////////////////////////////////////////////////
		public string Order_Date {
			get { return m_strOrder_Date; }
			set { m_strOrder_Date = value; }
		}

		public string Table_Number {
			get { return m_strTable_Number; }
			set { m_strTable_Number = value; }
		}

		public string Server_Number {
			get { return m_strServer_Number; }
			set { m_strServer_Number = value; }
		}

		public string Customer_Name {
			get { return m_strCustomer_Name; }
			set { m_strCustomer_Name = value; }
		}

		public string Customer_Phone {
			get { return m_strCustomer_Phone; }
			set { m_strCustomer_Phone = value; }
		}

		public string Customer_Address {
			get { return m_strCustomer_Address; }
			set { m_strCustomer_Address = value; }
		}

		public string Customer_City {
			get { return m_strCustomer_City; }
			set { m_strCustomer_City = value; }
		}

		public string Customer_State {
			get { return m_strCustomer_State; }
			set { m_strCustomer_State = value; }
		}

		public string Customer_Delivery_Date {
			get { return m_strCustomer_Delivery_Date; }
			set { m_strCustomer_Delivery_Date = value; }
		}

		public string Customer_Delivery_Time {
			get { return m_strCustomer_Delivery_Time; }
			set { m_strCustomer_Delivery_Time = value; }
		}

		/// ///////////////////////////////////////////////////////////////
		/// Misc Properties                                              //
		/// ///////////////////////////////////////////////////////////////
		public float LongestItemCookTime {
			get { return m_sglLongestItemCookTime; }
			set { m_sglLongestItemCookTime = value; }
		}

		public string Check_Number {
			get { return m_strCheck_Number; }
			set { m_strCheck_Number = value; }
		}

		public bool NeedsShortBeep {
			get { return m_bNeedsShortBeep; }
			set { m_bNeedsShortBeep = value; }
		}

		public bool LongToneSounded {
			get { return m_bLongToneSounded; }
			set { m_bLongToneSounded = value; }
		}

        /// ///////////////////////////////////////////////////////////////
		/// Raw Item Properties                                          //
		/// ///////////////////////////////////////////////////////////////
		public String[] RawItemID {
			// The raw item properties below return the live arrays, so writing through them
			// changes this order directly. After filling them, RawItemCount must be set to the
			// highest filled index before any loop here will see the entries.
			get { return m_astrRawItemID; }
			set { m_astrRawItemID = value; }
		}

		public String[] RawItemText {
			get { return m_astrRawItemText; }
			set { m_astrRawItemText = value; }
		}

		public String[] RawItemTextAlt {
			get { return m_astrRawItemTextAlt; }
			set { m_astrRawItemTextAlt = value; }
		}

		public String[] RawItemQty {
			get { return m_astrRawItemQty; }
			set { m_astrRawItemQty = value; }
		}

		public itemType[] RawItemType {
			get { return m_aRawItemType; }
			set { m_aRawItemType = value; }
		}

		public bool[] RawItemIsBuildItem {
			get { return m_abRawItemIsBuildItem; }
			set { m_abRawItemIsBuildItem = value; }
		}

		public itemSign[] RawItemSign {
			get { return m_aRawItemSign; }
			set { m_aRawItemSign = value; }
		}

		public String[] RawItemAmount {
			get { return m_astrRawItemAmount; }
			set { m_astrRawItemAmount = value; }
		}

		public String[] RawItemDest {
			get { return m_astrRawItemDest; }
			set { m_astrRawItemDest = value; }
		}

		public Color[] RawItemColor {
			get { return m_aRawItemColor; }
			set { m_aRawItemColor = value; }
		}

		public itemCookStatus[] RawItemCookStatus {
			get { return m_aRawItemCookStatus; }
			set { m_aRawItemCookStatus = value; }
		}

		public String[] RawItem_IPsOfPreps {
			get { return m_astrRawItem_IPsOfPreps; }
			set { m_astrRawItem_IPsOfPreps = value; }
		}

		public int[] RawItem_PrepCount {
			get { return m_aintRawItem_PrepCount; }
			set { m_aintRawItem_PrepCount = value; }
		}

		public Int64[] RawItemPriority {
			get { return m_alngRawItemPriority; }
			set { m_alngRawItemPriority = value; }
		}

		public DateTime[] RawItemStartTime {
			get { return m_adateRawItemStartTime; }
			set { m_adateRawItemStartTime = value; }
		}

		public Single[] RawItemCookTime {
			get { return m_asglRawItemCookTime; }
			set { m_asglRawItemCookTime = value; }
		}

		public DateTime[] RawItemBumpTime {
			get { return m_adateRawItemBumpTime; }
			set { m_adateRawItemBumpTime = value; }
		}

		public int[] RawItemClientNumber {
			get { return m_aintRawItemClientNumber; }
			set { m_aintRawItemClientNumber = value; }
		}

		public int[] RawItemFlexSequenceNumber {
			get { return m_aintRawItemFlexSequenceNumber; }
			set { m_aintRawItemFlexSequenceNumber = value; }
		}

		public int[] RawItemCourseNumber {
			get { return m_aintRawItemCourseNumber; }
			set { m_aintRawItemCourseNumber = value; }
		}

		public int[] RawItem_SourceRawDataLine {
			get { return m_aintRawItem_SourceRawDataLine; }
			set { m_aintRawItem_SourceRawDataLine = value; }
		}

		/// <summary>
		/// Highest valid raw index, not a count: 0 means one item and -1 means none.
		/// </summary>
		public int RawItemCount {
			get { return m_nRawItemCount; }
			set { m_nRawItemCount = value; }
		}

		public string[] Raw_Item_ID {
			get { return m_astrRaw_Item_ID; }
			set { m_astrRaw_Item_ID = value; }
		}

		public string[] Raw_Alt_Item_ID {
			get { return m_astrRaw_Alt_Item_ID; }
			set { m_astrRaw_Alt_Item_ID = value; }
		}

		public string[] Raw_Dept_ID {
			get { return m_astrRaw_Dept_ID; }
			set { m_astrRaw_Dept_ID = value; }
		}

		public string[] Raw_Cat_ID {
			get { return m_astrRaw_Cat_ID; }
			set { m_astrRaw_Cat_ID = value; }
		}

		public string[] Raw_Line_ID {
			get { return m_astrRaw_Line_ID; }
			set { m_astrRaw_Line_ID = value; }
		}

		public string[] Raw_Course {
			get { return m_astrRaw_Course; }
			set { m_astrRaw_Course = value; }
		}

		public string[] Raw_Parent_Item {
			get { return m_astrRaw_Parent_Item; }
			set { m_astrRaw_Parent_Item = value; }
		}

		public string[] Raw_Item_Priority {
			get { return m_astrRaw_Item_Priority; }
			set { m_astrRaw_Item_Priority = value; }
		}

		public string[] Raw_Item_Full_AltDesc {
			get { return m_astrRaw_Item_Full_AltDesc; }
			set { m_astrRaw_Item_Full_AltDesc = value; }
		}

		public string[] Raw_Item_RecipeID {
			get { return m_astrRaw_Item_RecipeID; }
			set { m_astrRaw_Item_RecipeID = value; }
		}

		public string[] Raw_Item_PrintFirst {
			get { return m_astrRaw_Item_PrintFirst; }
			set { m_astrRaw_Item_PrintFirst = value; }
		}

		public string[] Raw_ItemIngredient {
			get { return m_astrRaw_ItemIngredient; }
			set { m_astrRaw_ItemIngredient = value; }
		}

		public int[] Raw_ItemIngredientQty {
			get { return m_aintRaw_ItemIngredientQty; }
			set { m_aintRaw_ItemIngredientQty = value; }
		}

		public bool[] Raw_Item_Selected {
			get { return m_abRaw_Item_Selected; }
			set { m_abRaw_Item_Selected = value; }
		}

		public bool[] Raw_Item_Bumped_By_Touch {
			get { return m_abRaw_Item_Bumped_By_Touch; }
			set { m_abRaw_Item_Bumped_By_Touch = value; }
		}

		/// ///////////////////////////////////////////////////////////////
		/// Formatted Item Properties                                    //
		/// ///////////////////////////////////////////////////////////////
		public String[] ItemText {
			// Every FormatOrder run overwrites the formatted line arrays, so writes made through
			// these properties last only until the next run.
			get { return m_astrItemText; }
			set { m_astrItemText = value; }
		}

		public String[] ItemTextAlt {
			get { return m_astrItemTextAlt; }
			set { m_astrItemTextAlt = value; }
		}

		public String[] ItemQty {
			get { return m_astrItemQty; }
			set { m_astrItemQty = value; }
		}

		public itemType[] ItemType {
			get { return m_aItemType; }
			set { m_aItemType = value; }
		}

		public bool[] IsBuildItem {
			get { return m_abIsBuildItem; }
			set { m_abIsBuildItem = value; }
		}

		public itemSign[] ItemSign {
			get { return m_aItemSign; }
			set { m_aItemSign = value; }
		}

		public String[] ItemDest {
			get { return m_astrItemDest; }
			set { m_astrItemDest = value; }
		}

		public Color[] ItemColor {
			get { return m_aItemColor; }
			set { m_aItemColor = value; }
		}

		public itemCookStatus[] ItemCookStatus {
			get { return m_aItemCookStatus; }
			set { m_aItemCookStatus = value; }
		}

		public Int64[] ItemPriority {
			get { return m_aintItemPriority; }
			set { m_aintItemPriority = value; }
		}

		public DateTime[] ItemStartTime {
			get { return m_adateItemStartTime; }
			set { m_adateItemStartTime = value; }
		}

		public Single[] ItemCookTime {
			get { return m_asglItemCookTime; }
			set { m_asglItemCookTime = value; }
		}

		public DateTime[] ItemBumpTime {
			get { return m_adateItemBumpTime; }
			set { m_adateItemBumpTime = value; }
		}

		public int[] ItemClientNumber {
			get { return m_aintItemClientNumber; }
			set { m_aintItemClientNumber = value; }
		}

		public int[] ItemCourseNumber {
			get { return m_aintItemCourseNumber; }
			set { m_aintItemCourseNumber = value; }
		}

		public String[] ItemRecipeID {
			get { return m_astrItemRecipeID; }
			set { m_astrItemRecipeID = value; }
		}

		public String[] ItemPrintFirst {
			get { return m_astrItemPrintFirst; }
			set { m_astrItemPrintFirst = value; }
		}

		public String[] ItemCatID {
			get { return m_astrItemCatID; }
			set { m_astrItemCatID = value; }
		}

		public String[] ItemIngredient {
			get { return m_astrItemIngredient; }
			set { m_astrItemIngredient = value; }
		}

		public int[] ItemIngredientQty {
			get { return m_aintItemIngredientQty; }
			set { m_aintItemIngredientQty = value; }
		}

		public bool[] ItemSelected {
			get { return m_abItemSelected; }
			set { m_abItemSelected = value; }
		}

		public bool[] ItemBumpedByTouch {
			get { return m_abItemBumpedByTouch; }
			set { m_abItemBumpedByTouch = value; }
		}

		public String[] ItemsPositionInRawItems {
			get { return m_astrItemsPositionInRawItems; }
			set { m_astrItemsPositionInRawItems = value; }
		}

		/// <summary>
		/// Highest valid formatted index, -1 when empty. OrderSelected and the formatting helpers
		/// loop through it inclusively.
		/// </summary>
		public int ItemCount {
			get { return m_nItemCount; }
			set { m_nItemCount = value; }
		}

		public int MenuItemCount {
			get {
				//loop through all raw items looking for itemTypes Main and Combo, add up the qty's
				int intTotalItems = 0;
				// Sums the numeric quantity of positive Main and Combo raw items, so quantities
				// "002" and "001" give 3. Negative lines are skipped, not subtracted.
				// Convert.ToInt32 returns 0 for a null string and throws FormatException for text
				// that is not a whole number.
				for (int i = 0; i <= m_nRawItemCount; i++) {
					switch (m_aRawItemType[i]) {
						case itemType.Main:
						case itemType.Combo:
							if (this.m_aRawItemSign[i] == itemSign.Positive) {
								intTotalItems += System.Convert.ToInt32(m_astrRawItemQty[i]);
							}
							break;
						default:
							//do nothing
							break;
					}
				}
				return intTotalItems;
			}
		}

		public int CustomerCount {
			get {
				// Returns the highest client number on any formatted line, not the number of
				// distinct clients: lines for clients 1 and 3 give 3. With no lines, or only
				// client 0, it returns 0.
				int intTotalCustomers = 0;
				for (int i = 0; i <= m_nItemCount; i++) {
					if (m_aintItemClientNumber[i] > intTotalCustomers) {
						intTotalCustomers = m_aintItemClientNumber[i];
					}
				}
				return intTotalCustomers;
			}
		}

		/// ///////////////////////////////////////////////////////////////
		/// Serialization methods                                        //
		/// ///////////////////////////////////////////////////////////////
		public byte[] ToRawDataBytes(int nStartItem, int nEndItem) {
			// Collects the output in a MemoryStream. nStartItem and nEndItem index records in
			// m_abytRawData, not raw or formatted items.
			var bytes = new System.IO.MemoryStream();
			var writer = new System.IO.BinaryWriter(bytes, System.Text.Encoding.UTF8);
			bytes.Position = 0;

			// Each raw type has its own rules. A type that no case matches, and the last case
			// here, both return an empty array.
			switch (m_strRawDataType) {
				case "SharpUP700":
					// This type is re-emitted only when ForwardOnBump is below 6 and the full
					// range 0 through RawDataCount is requested. Any partial range, or a higher
					// option value, returns an empty array.
					if (CVM.Options.ForwardOnBump < 6) {
						//remote bumping
						if (nStartItem == 0 & nEndItem == this.m_nRawDataCount) {

							for (int i = 0; i <= m_nRawDataCount; i++) {
								// Every record becomes exactly 50 bytes: its bytes are copied to
								// the front, the rest stay zero, and byte 49 holds the original
								// length. Three stored records therefore produce 150 bytes.
								byte[] abytTempRawData = new byte[50];
								Buffer.BlockCopy(m_abytRawData[i], 0, abytTempRawData, 0, m_abytRawData[i].Length);

								//fix the PacketLength
								abytTempRawData[49] = (byte)(m_abytRawData[i].Length);

								//remote bump non-bumped items
								if (m_abytRawData[i].Length == 45 | m_abytRawData[i].Length == 46) {
									// For 45- and 46-byte records, byte 43 is rebuilt. Its three
									// low bits are kept, and if its original value was above 7,
									// one flag bit at position ForwardOnBump + 2 is set. With byte
									// 43 = 26 (bits 1, 3 and 4) and ForwardOnBump = 2, bit 1 is
									// kept and bit 4 is set, giving 18.
									BitArray bitResult1 = new BitArray(new byte[] { (byte)(abytTempRawData[43]) });
									BitArray bitResult2 = new BitArray(8);
									bitResult2.Set(0, (bitResult1.Get(0)));
									bitResult2.Set(1, (bitResult1.Get(1)));
									bitResult2.Set(2, (bitResult1.Get(2)));
									if (abytTempRawData[43] > 7) {
										bitResult2.Set(CVM.Options.ForwardOnBump + 2, true);
									}
									// Copies the eight bits back as one byte at index 43,
									// replacing the original value.
									bitResult2.CopyTo(abytTempRawData, 43);
								}
								writer.Write(abytTempRawData);
							}
						}
					}
					//exit switch
					break;
				case "TELBEVEX402":
					// A full-range request copies every record unchanged. Otherwise the output is
					// rebuilt from the requested slice plus the context records found around it.
					if (nStartItem == 0 & nEndItem == this.m_nRawDataCount) {
						//copy all data
						for (int i = 0; i <= m_nRawDataCount; i++) {
							writer.Write(m_abytRawData[i]);
						}
					}
					else {
						//look for break-in records and remember any which were found
						for (int i = nStartItem; i >= 0; i--) {
							// Walks backward from nStartItem, inclusive, to record 0 and writes
							// only the nearest record whose ShortDesc is "Break-In", placing it
							// before the slice.
							TELBEVEX_Packet telbevexPacket = new TELBEVEX_Packet(m_abytRawData[i]);
							if (telbevexPacket.ShortDesc == "Break-In") {
								writer.Write(m_abytRawData[i]);
								break;
							}
						}
						//copy item data
						for (int i = nStartItem; i <= nEndItem; i++) {
							// Copies the requested records nStartItem through nEndItem in order.
							writer.Write(m_abytRawData[i]);
						}
						//look for total records and remember any which were found
						for (int i = nEndItem; i <= m_nRawDataCount; i++) {
							// Walks forward from nEndItem, inclusive, and appends only the first
							// record whose PacketType is 2.
							TELBEVEX_Packet telbevexPacket = new TELBEVEX_Packet(m_abytRawData[i]);
							if (telbevexPacket.PacketType == 2) { //the client is type 2, the client's client is type 4
								writer.Write(m_abytRawData[i]);
								break;
							}
						}
					}
					//exit switch
					break;
				// Same full-range rule. A partial range is emitted as the nearest earlier
				// "Break-In" record, the nearest earlier ticket record (ItemType "8"), the slice,
				// then the first later "Bump    " and "Total   " records, each found by its own
				// scan. The ShortDesc comparisons include the trailing spaces and must match
				// exactly.
				case "GEN001":
					if (nStartItem == 0 & nEndItem == this.m_nRawDataCount) {
						//copy all data
						for (int i = 0; i <= m_nRawDataCount; i++) {
							writer.Write(m_abytRawData[i]);
						}
					}
					else {
						//look for break-in records and remember any which were found
						for (int i = nStartItem; i >= 0; i--) {
							// Each record is parsed here only to read its fields. The original
							// bytes are written, not the parsed object.
							GENERICData telbevexPacket = new GENERICData(m_abytRawData[i]);
							if (telbevexPacket.ShortDesc == "Break-In") {
								writer.Write(m_abytRawData[i]);
								break;
							}
						}
						//look for ticket records and remember any which were found
						for (int i = nStartItem; i >= 0; i--) {
							// A second, independent backward scan from nStartItem for the ticket
							// record; it runs whether or not a break-in record was found.
							GENERICData telbevexPacket = new GENERICData(m_abytRawData[i]);
							if (telbevexPacket.ItemType == "8") {
								writer.Write(m_abytRawData[i]);
								break;
							}
						}
						//copy item data
						for (int i = nStartItem; i <= nEndItem; i++) {
							writer.Write(m_abytRawData[i]);
						}
						//look for the bump and final total records and remember any which were found
						for (int i = nEndItem; i <= m_nRawDataCount; i++) {
							GENERICData telbevexPacket = new GENERICData(m_abytRawData[i]);
							if (telbevexPacket.ShortDesc == "Bump    ") {
								writer.Write(m_abytRawData[i]);
								break;
							}
						}
						// A separate forward scan for the total record. It starts again at
						// nEndItem, not after the bump record.
						for (int i = nEndItem; i <= m_nRawDataCount; i++) {
							GENERICData telbevexPacket = new GENERICData(m_abytRawData[i]);
							if (telbevexPacket.ShortDesc == "Total   ") {
								writer.Write(m_abytRawData[i]);
								break;
							}
						}
					}
					//exit switch
					break;
				// These three raw types share one branch with the same layout as the previous one,
				// but they parse records as MD2005Data.
				case "CVMIMD":
				case "CVM001":
				case "CVMHYB":
					if (nStartItem == 0 & nEndItem == this.m_nRawDataCount) {
						//copy all data
						for (int i = 0; i <= m_nRawDataCount; i++) {
							writer.Write(m_abytRawData[i]);
						}
					}
					else {
						//look for break-in records and remember any which were found
						for (int i = nStartItem; i >= 0; i--) {
							MD2005Data telbevexPacket = new MD2005Data(m_abytRawData[i]);
							if (telbevexPacket.ShortDesc == "Break-In") {
								writer.Write(m_abytRawData[i]);
								break;
							}
						}
						//look for ticket records and remember any which were found
						for (int i = nStartItem; i >= 0; i--) {
							MD2005Data telbevexPacket = new MD2005Data(m_abytRawData[i]);
							if (telbevexPacket.ItemType == "8") {
								writer.Write(m_abytRawData[i]);
								break;
							}
						}
						//copy item data
						for (int i = nStartItem; i <= nEndItem; i++) {
							writer.Write(m_abytRawData[i]);
						}
						//look for the bump and final total records and remember any which were found
						for (int i = nEndItem; i <= m_nRawDataCount; i++) {
							MD2005Data telbevexPacket = new MD2005Data(m_abytRawData[i]);
							if (telbevexPacket.ShortDesc == "Bump    ") {
								writer.Write(m_abytRawData[i]);
								break;
							}
						}
						for (int i = nEndItem; i <= m_nRawDataCount; i++) {
							MD2005Data telbevexPacket = new MD2005Data(m_abytRawData[i]);
							if (telbevexPacket.ShortDesc == "Total   ") {
								writer.Write(m_abytRawData[i]);
								break;
							}
						}
					}
					//exit switch
					break;
				// This type returns an empty array for every range.
				case "MDVer8":
					break;
			}

			// MemoryStream.ToArray still returns the written bytes after the stream is closed, so
			// closing before reading does not change the result.
			writer.Close();
			bytes.Close();
			return bytes.ToArray();
		}

		public byte[] ToBytes() {
			// Writes a tagged stream. Each entry is a length-prefixed name, an Int32 holding the
			// integer value of a TypeCode, and then the value. FromBytes dispatches on the name
			// and uses the TypeCode only to skip names it does not know.
			var bytes = new System.IO.MemoryStream();
			var writer = new System.IO.BinaryWriter(bytes, System.Text.Encoding.UTF8);
			bytes.Position = 0;

			// Written first with the current option value. FromBytes reads this entry and discards
			// it.
			writer.Write("Version");
			// GetHashCode on an enum value returns its underlying integer, so this writes the
			// TypeCode number without an explicit cast.
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(CVM.Options.Version);

			writer.Write("RawDataCount");
			writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
			// The count is saved so FromBytes restores it, but FromBytes places records by
			// counting "RawData" entries, not by this value.
			writer.Write(m_nRawDataCount);
			writer.Write("RawDataType");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strRawDataType);
			writer.Write("RawDataChanged");
			writer.Write(((TypeCode)TypeCode.Boolean).GetHashCode());
			writer.Write(m_bRawDataChanged);
			writer.Write("RawDataMDClearCount");
			writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
			writer.Write(m_nRawDataMDClearCount);
			writer.Write("RawDataMDClearExtSeq");
			writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
			writer.Write(m_nRawDataMDClearExtSeq);
			// Writes one "RawData" entry per record, 0 through RawDataCount. Each is tagged Byte
			// and followed by an explicit Int32 length, which is the same length prefix that
			// FromBytes and its skip branch read for Byte entries.
			for (int i = 0; i <= m_nRawDataCount; i++) {
				writer.Write("RawData");
				writer.Write(((TypeCode)TypeCode.Byte).GetHashCode());
				writer.Write((Int32)m_abytRawData[i].Length);
				writer.Write(m_abytRawData[i]);
			}

			writer.Write("OnLineOrderNumber");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strOnLineOrderNumber);
			writer.Write("OrderNumber");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strOrderNumber);
			writer.Write("OrderType");
			writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
			// Enum fields are stored as their underlying integer via GetHashCode and cast back in
			// FromBytes. Reordering or renumbering these enums therefore changes the meaning of
			// saved data.
			writer.Write(m_OrderType.GetHashCode());
			writer.Write("OrderID");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strOrderID);
			writer.Write("OrderPointer");
			writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
			writer.Write(m_nOrderPointer);
			writer.Write("WSNumber");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strWSNumber);
			writer.Write("WSDesc");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strWSDesc);
			writer.Write("Tax");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strTax);
			writer.Write("OrderAmount");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strOrderAmount);
			writer.Write("OrderCoupon");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strOrderCoupon);
			writer.Write("OrderDiscount");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strOrderDiscount);
			writer.Write("SplitPosition");
			writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
			writer.Write(m_SplitPosition.GetHashCode());
			writer.Write("ServerName");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strServerName);
			writer.Write("RevenueName");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strRevenueName);
			writer.Write("ModeName");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strModeName);
			writer.Write("Remark1");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strRemark1);
			writer.Write("Remark2");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strRemark2);
			writer.Write("Remark3");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strRemark3);
			writer.Write("TransmitType");
			writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
			writer.Write(m_TransmitType.GetHashCode());
			writer.Write("OrderStatus");
			writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
			writer.Write(m_OrderStatus.GetHashCode());
			writer.Write("OrderCookStatus");
			writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
			writer.Write(m_OrderCookStatus.GetHashCode());

			writer.Write("ExpoLocalTimeReady");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
            // Dates are written as strings through CVM.ConvertDateToString and tagged String. They
            // round-trip only through the matching CVM.ConvertStringToDate call in FromBytes.
            writer.Write(CVM.ConvertDateToString(m_Expo_LocalTimeOrderReady));

			writer.Write("MgrExpo_BumpRcvdFromExpo");
			writer.Write(((TypeCode)TypeCode.Boolean).GetHashCode());
			writer.Write(m_bMgrExpo_BumpRcvdFromExpo);
			writer.Write("ExpoPrep_DiscoverySent");
			writer.Write(((TypeCode)TypeCode.Boolean).GetHashCode());
			writer.Write(m_bExpoPrep_DiscoverySent);

			writer.Write("OrderCourseNumber");
			writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
			writer.Write(m_OrderCourseNumber);
			writer.Write("BreakIn");
			writer.Write(((TypeCode)TypeCode.Boolean).GetHashCode());
			writer.Write(m_bBreakIn);
			writer.Write("Paid");
			writer.Write(((TypeCode)TypeCode.Boolean).GetHashCode());
			writer.Write(m_bPaid);

			writer.Write("LocalTimeStarted");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
            writer.Write(CVM.ConvertDateToString(m_dateLocalTimeStarted));

			writer.Write("LocalTimeCompleted");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
            writer.Write(CVM.ConvertDateToString(m_dateLocalTimeCompleted));

			writer.Write("LocalTimeParked");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
            writer.Write(CVM.ConvertDateToString(m_dateLocalTimeParked));

			writer.Write("LocalTimeBumped");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
            writer.Write(CVM.ConvertDateToString(m_dateLocalTimeBumped));

			writer.Write("POSTimeStarted");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
            writer.Write(CVM.ConvertDateToString(m_datePOSTimeStarted));

			writer.Write("POSTimeCompleted");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
            writer.Write(CVM.ConvertDateToString(m_datePOSTimeCompleted));

			// Header and footer lines are written as repeated entries under the same name.
			// FromBytes restores them by position, counting occurrences.
			for (int i = 0; i < m_astrHeaderText.Length; i++) {
				writer.Write("HeaderText");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrHeaderText[i]);
			}			
			for (int i = 0; i < m_astrFooterText.Length; i++) {
				writer.Write("FooterText");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrFooterText[i]);
			}

			writer.Write("OrderSelected");
			writer.Write(((TypeCode)TypeCode.Boolean).GetHashCode());
			writer.Write(m_bOrderSelected);
			writer.Write("PagerNumber");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strPagerNumber);
			writer.Write("TrainingMode");
			writer.Write(((TypeCode)TypeCode.Boolean).GetHashCode());
			writer.Write(m_bTrainingMode);
			writer.Write("PrintOnOrderReceived");
			writer.Write(((TypeCode)TypeCode.Boolean).GetHashCode());
			writer.Write(m_bPrintOnOrderReceived);

			writer.Write("Order_Date");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strOrder_Date);
			writer.Write("Table_Number");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strTable_Number);
			writer.Write("Check_Number");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strCheck_Number);
			writer.Write("NeedsShortBeep");
			writer.Write(((TypeCode)TypeCode.Boolean).GetHashCode());
			writer.Write(m_bNeedsShortBeep);
			writer.Write("LongToneSounded");
			writer.Write(((TypeCode)TypeCode.Boolean).GetHashCode());
			writer.Write(m_bLongToneSounded);
			writer.Write("Server_Number");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strServer_Number);
			writer.Write("Customer_Name");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strCustomer_Name);
			writer.Write("Customer_Phone");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strCustomer_Phone);
			writer.Write("Customer_Address");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strCustomer_Address);
			writer.Write("Customer_City");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strCustomer_City);
			writer.Write("Customer_State");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strCustomer_State);
			writer.Write("Customer_Delivery_Date");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strCustomer_Delivery_Date);
			writer.Write("Customer_Delivery_Time");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write(m_strCustomer_Delivery_Time);

			// RawItemCount is followed by one block per raw item. Within a block, "RawItemID" must
			// come first: FromBytes advances its item index only on that name and puts every later
			// field of the block at that index.
			writer.Write("RawItemCount");
			writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
			writer.Write(m_nRawItemCount);
			for (int i = 0; i <= m_nRawItemCount; i++) {
				writer.Write("RawItemID");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRawItemID[i]);
				writer.Write("RawItemText");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRawItemText[i]);
				writer.Write("RawItemTextAlt");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRawItemTextAlt[i]);
				writer.Write("RawItemQty");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRawItemQty[i]);
				writer.Write("RawItemType");
				writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
				writer.Write(m_aRawItemType[i].GetHashCode());
				writer.Write("RawItemIsBuildItem");
				writer.Write(((TypeCode)TypeCode.Boolean).GetHashCode());
				writer.Write(m_abRawItemIsBuildItem[i]);
				writer.Write("RawItemSign");
				writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
				writer.Write(m_aRawItemSign[i].GetHashCode());
				writer.Write("RawItemAmount");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRawItemAmount[i]);
				writer.Write("RawItemDest");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRawItemDest[i]);
				writer.Write("RawItemColor");
				writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
				// Colors are stored as their 32-bit ARGB value and rebuilt with Color.FromArgb, so
				// each comes back as an ARGB color with the same value.
				writer.Write(m_aRawItemColor[i].ToArgb());
				writer.Write("RawItemCookStatus");
				writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
				writer.Write(m_aRawItemCookStatus[i].GetHashCode());
				writer.Write("RawItemIPsOfPreps");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRawItem_IPsOfPreps[i]);
				writer.Write("RawItemPrepCount");
				writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
				writer.Write(m_aintRawItem_PrepCount[i]);
				writer.Write("RawItemPriority");
				writer.Write(((TypeCode)TypeCode.Int64).GetHashCode());
				writer.Write(m_alngRawItemPriority[i]);
				writer.Write("RawItemStartTime");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
                writer.Write(CVM.ConvertDateToString(m_adateRawItemStartTime[i]));
				writer.Write("RawItemCookTime");
				writer.Write(((TypeCode)TypeCode.Single).GetHashCode());
				writer.Write(m_asglRawItemCookTime[i]);
				writer.Write("RawItemBumpTime");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
                writer.Write(CVM.ConvertDateToString(m_adateRawItemBumpTime[i]));
				writer.Write("RawItemClientNumber");
				writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
				writer.Write(m_aintRawItemClientNumber[i]);
				writer.Write("RawItemFlexSequenceNumber");
				writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
				writer.Write(m_aintRawItemFlexSequenceNumber[i]);
				writer.Write("RawItemCourseNumber");
				writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
				writer.Write(m_aintRawItemCourseNumber[i]);
				writer.Write("RawItem_SourceRawDataLine");
				writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
				writer.Write(m_aintRawItem_SourceRawDataLine[i]);
				writer.Write("Raw_Item_ID");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRaw_Item_ID[i]);
				writer.Write("Raw_Alt_Item_ID");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRaw_Alt_Item_ID[i]);
				writer.Write("Raw_Dept_ID");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRaw_Dept_ID[i]);
				writer.Write("Raw_Cat_ID");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRaw_Cat_ID[i]);
				writer.Write("Raw_Line_ID");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRaw_Line_ID[i]);
				writer.Write("Raw_Course");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRaw_Course[i]);
				writer.Write("Raw_Parent_Item");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRaw_Parent_Item[i]);
				writer.Write("Raw_Item_Priority");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRaw_Item_Priority[i]);
				writer.Write("Raw_Item_Full_AltDesc");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRaw_Item_Full_AltDesc[i]);
				writer.Write("Raw_Item_RecipeID");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRaw_Item_RecipeID[i]);
				writer.Write("Raw_Item_PrintFirst");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRaw_Item_PrintFirst[i]);
				writer.Write("Raw_ItemIngredient");
				writer.Write(((TypeCode)TypeCode.String).GetHashCode());
				writer.Write(m_astrRaw_ItemIngredient[i]);
				writer.Write("Raw_ItemIngredientQty");
				writer.Write(((TypeCode)TypeCode.Int32).GetHashCode());
				writer.Write(m_aintRaw_ItemIngredientQty[i]);
				writer.Write("Raw_Item_Selected");
				writer.Write(((TypeCode)TypeCode.Boolean).GetHashCode());
				writer.Write(m_abRaw_Item_Selected[i]);
				writer.Write("Raw_Item_Bumped_By_Touch");
				writer.Write(((TypeCode)TypeCode.Boolean).GetHashCode());
				writer.Write(m_abRaw_Item_Bumped_By_Touch[i]);
			}

			// The end marker is a complete entry. FromBytes stops after reading its name and tag,
			// leaving the final string value unread.
			writer.Write("EndOfData");
			writer.Write(((TypeCode)TypeCode.String).GetHashCode());
			writer.Write("EndOfData");
			writer.Close();
			bytes.Close();
			return bytes.ToArray();
		}

		public bool FromBytes(byte[] BytesToDeserialize) {
			// Separate counters place repeated entries: index for raw data records, idxHeader and
			// idxFooter for header and footer lines, and idxRawItem for raw item blocks. All start
			// at -1 and are incremented before use. Fields are written over this instance's
			// current values, so any value absent from the stream keeps what the instance already
			// held.
			int index = -1;
			int idxHeader = -1;
			int idxFooter = -1;
			int idxRawItem = -1;

			try {
				var bytes = new System.IO.MemoryStream(BytesToDeserialize);
				var reader = new System.IO.BinaryReader(bytes, System.Text.Encoding.UTF8);
				bytes.Position = 0;

				// Reads entries until the stream ends or the end marker appears. Every entry
				// starts with its name string and an Int32 tag.
				while (bytes.Position < bytes.Length) {
					string s = reader.ReadString();
					// The tag is read for every entry but consulted only in the default branch,
					// where it decides how much to skip.
					TypeCode t = (TypeCode)reader.ReadInt32();

					if (s == "EndOfData") break;
					switch (s) {
						case "Version":
							// Read so the stream stays aligned; the value itself is not used.
							string strVersion = reader.ReadString();
							break;
						case "RawDataCount":
							m_nRawDataCount = reader.ReadInt32();
							break;
						case "RawDataType":
							m_strRawDataType = reader.ReadString();
							break;
						case "RawDataChanged":
							m_bRawDataChanged = reader.ReadBoolean();
							break;
						case "RawDataMDClearCount":
							m_nRawDataMDClearCount = reader.ReadInt32();
							break;
						case "RawDataMDClearExtSeq":
							m_nRawDataMDClearExtSeq = reader.ReadInt32();
							break;
						case "RawData":
							// Each record goes into the next slot in order. A stream with more
							// records than this instance's array holds throws
							// IndexOutOfRangeException, which the catch below turns into a false
							// return.
							index++;
							int countt1 = reader.ReadInt32();
							m_abytRawData[index] = reader.ReadBytes(countt1);
							break;

						case "OnLineOrderNumber":
							m_strOnLineOrderNumber = reader.ReadString();
							break;
						case "OrderNumber":
							m_strOrderNumber = reader.ReadString();
							break;
						case "OrderType":
							m_OrderType = (ordType)reader.ReadInt32();
							break;
						case "OrderID":
							m_strOrderID = reader.ReadString();
							break;
						case "OrderPointer":
							m_nOrderPointer = reader.ReadInt32();
							break;
						case "WSNumber":
							m_strWSNumber = reader.ReadString();
							break;
						case "WSDesc":
							m_strWSDesc = reader.ReadString();
							break;
						case "Tax":
							m_strTax = reader.ReadString();
							break;
						case "OrderAmount":
							m_strOrderAmount = reader.ReadString();
							break;
						case "OrderCoupon":
							m_strOrderCoupon = reader.ReadString();
							break;
						case "OrderDiscount":
							m_strOrderDiscount = reader.ReadString();
							break;
						case "SplitPosition":
							m_SplitPosition = (ordSplitPosition)reader.ReadInt32();
							break;
						case "ServerName":
							m_strServerName = reader.ReadString();
							break;
						case "RevenueName":
							m_strRevenueName = reader.ReadString();
							break;
						case "ModeName":
							m_strModeName = reader.ReadString();
							break;
						case "Remark1":
							m_strRemark1 = reader.ReadString();
							break;
						case "Remark2":
							m_strRemark2 = reader.ReadString();
							break;
						case "Remark3":
							m_strRemark3 = reader.ReadString();
							break;
						case "TransmitType":
							m_TransmitType = (ordTransmitType)reader.ReadInt32();
							break;
						case "OrderStatus":
							m_OrderStatus = (ordStatus)reader.ReadInt32();
							break;
						case "OrderCookStatus":
							m_OrderCookStatus = (ordCookStatus)reader.ReadInt32();
							break;

						case "ExpoLocalTimeReady":
                            m_Expo_LocalTimeOrderReady = CVM.ConvertStringToDate(reader.ReadString());
							break;
						case "MgrExpo_BumpRcvdFromExpo":
							m_bMgrExpo_BumpRcvdFromExpo = reader.ReadBoolean();
							break;
						case "ExpoPrep_DiscoverySent":
							m_bExpoPrep_DiscoverySent = reader.ReadBoolean();
							break;

						case "OrderCourseNumber":
							m_OrderCourseNumber = reader.ReadInt32();
							break;
						case "BreakIn":
							m_bBreakIn = reader.ReadBoolean();
							break;
						case "Paid":
							m_bPaid = reader.ReadBoolean();
							break;

						case "LocalTimeStarted":
                            m_dateLocalTimeStarted = CVM.ConvertStringToDate(reader.ReadString());
							break;
						case "LocalTimeCompleted":
                            m_dateLocalTimeCompleted = CVM.ConvertStringToDate(reader.ReadString());
							break;
						case "LocalTimeParked":
                            m_dateLocalTimeParked = CVM.ConvertStringToDate(reader.ReadString());
							break;
						case "LocalTimeBumped":
                            m_dateLocalTimeBumped = CVM.ConvertStringToDate(reader.ReadString());
							break;
						case "POSTimeStarted":
                            m_datePOSTimeStarted = CVM.ConvertStringToDate(reader.ReadString());
							break;
						case "POSTimeCompleted":
                            m_datePOSTimeCompleted = CVM.ConvertStringToDate(reader.ReadString());
							break;
						case "HeaderText":
							// Entries beyond the array length are still read, to keep the stream
							// aligned, and then dropped. The same read-then-check pattern guards
							// every raw item field below.
							idxHeader++;
							string strReadInHeaderText = reader.ReadString();
							if (idxHeader < m_astrHeaderText.Length) { 
								m_astrHeaderText[idxHeader] = strReadInHeaderText;
							}	
							break;
						case "FooterText":
							idxFooter++;
							string strReadInFooterText = reader.ReadString();
							if (idxFooter < m_astrFooterText.Length) {
								m_astrFooterText[idxFooter] = strReadInFooterText;
							}
							
							break;
						case "OrderSelected":
							m_bOrderSelected = reader.ReadBoolean();
							break;
						case "PagerNumber":
							m_strPagerNumber = reader.ReadString();
							break;
						case "TrainingMode":
							m_bTrainingMode = reader.ReadBoolean();
							break;
						case "PrintOnOrderReceived":
							m_bPrintOnOrderReceived = reader.ReadBoolean();
							break;

						case "Order_Date":
							m_strOrder_Date = reader.ReadString();
							break;
						case "Table_Number":
							m_strTable_Number = reader.ReadString();
							break;						
						case "Check_Number":
							m_strCheck_Number = reader.ReadString();
							break;
						case "NeedsShortBeep":
							m_bNeedsShortBeep = reader.ReadBoolean();
							break;
						case "LongToneSounded":
							m_bLongToneSounded = reader.ReadBoolean();
							break;
						case "Server_Number":
							m_strServer_Number = reader.ReadString();
							break;
						case "Customer_Name":
							m_strCustomer_Name = reader.ReadString();
							break;
						case "Customer_Phone":
							m_strCustomer_Phone = reader.ReadString();
							break;
						case "Customer_Address":
							m_strCustomer_Address = reader.ReadString();
							break;
						case "Customer_City":
							m_strCustomer_City = reader.ReadString();
							break;
						case "Customer_State":
							m_strCustomer_State = reader.ReadString();
							break;
						case "Customer_Delivery_Date":
							m_strCustomer_Delivery_Date = reader.ReadString();
							break;
						case "Customer_Delivery_Time":
							m_strCustomer_Delivery_Time = reader.ReadString();
							break;

						case "RawItemCount":
							m_nRawItemCount = reader.ReadInt32();
							break;
						case "RawItemID":
							// This is the only place idxRawItem advances. Every field read after
							// this entry, up to the next RawItemID, lands in the same slot.
							idxRawItem++;
                            string strTempRawItemID = reader.ReadString();
							if (idxRawItem < m_astrRawItemID.Length) {
								m_astrRawItemID[idxRawItem] = strTempRawItemID;
							}
							break;
						case "RawItemText":
                            string strTempRawItemText = reader.ReadString();
							if (idxRawItem < m_astrRawItemText.Length) {
								m_astrRawItemText[idxRawItem] = strTempRawItemText;
							}
							break;
						case "RawItemTextAlt":
                            string strTempRawItemTextAlt = reader.ReadString();
							if (idxRawItem < m_astrRawItemTextAlt.Length) {
								m_astrRawItemTextAlt[idxRawItem] = strTempRawItemTextAlt;
							}
							break;
						case "RawItemQty":
                            string strTempRawItemQty = reader.ReadString();
							if (idxRawItem < m_astrRawItemQty.Length) {
								m_astrRawItemQty[idxRawItem] = strTempRawItemQty;
							}
							break;
						case "RawItemType":
							int intTempRawItemType = reader.ReadInt32();
							if (idxRawItem < m_aRawItemType.Length) {
								m_aRawItemType[idxRawItem] = (itemType)intTempRawItemType;
							}
							break;
						case "RawItemIsBuildItem":
							bool bolTempRawItemIsBuildItem = reader.ReadBoolean();
							if (idxRawItem < m_abRawItemIsBuildItem.Length) {
								m_abRawItemIsBuildItem[idxRawItem] = bolTempRawItemIsBuildItem;
							}
							break;
						case "RawItemSign":
							int intTempRawItemSign = reader.ReadInt32();
							if (idxRawItem < m_aRawItemSign.Length) {
								m_aRawItemSign[idxRawItem] = (itemSign)intTempRawItemSign;
							}
							break;
						case "RawItemAmount":
                            string strTempRawItemAmount = reader.ReadString();
							if (idxRawItem < m_astrRawItemAmount.Length) {
								m_astrRawItemAmount[idxRawItem] = strTempRawItemAmount;
							}
							break;
						case "RawItemDest":
                            string strTempRawItemDest = reader.ReadString();
							if (idxRawItem < m_astrRawItemDest.Length) {
								m_astrRawItemDest[idxRawItem] = strTempRawItemDest;
							}
							break;
						case "RawItemColor":
							int intTempRawItemColor = reader.ReadInt32();
							if (idxRawItem < m_aRawItemColor.Length) {
								// Rebuilds the color from its stored ARGB integer.
								m_aRawItemColor[idxRawItem] = System.Drawing.Color.FromArgb(intTempRawItemColor);
							}
							break;
						case "RawItemCookStatus":
							int intTempRawItemCookStatus = reader.ReadInt32();
							if (idxRawItem < m_aRawItemCookStatus.Length) {
								m_aRawItemCookStatus[idxRawItem] = (itemCookStatus)intTempRawItemCookStatus;
							}
							break;
						case "RawItemIPsOfPreps":
							string strTempRawItem_IPsOfPreps = reader.ReadString();
							if (idxRawItem < m_astrRawItem_IPsOfPreps.Length) {
								m_astrRawItem_IPsOfPreps[idxRawItem] = strTempRawItem_IPsOfPreps;
							}
							break;
						case "RawItemPrepCount":
							int intTempRawItem_PrepCount = reader.ReadInt32();
							if (idxRawItem < m_aintRawItem_PrepCount.Length) {
								m_aintRawItem_PrepCount[idxRawItem] = intTempRawItem_PrepCount;
							}
							break;
						case "RawItemPriority":
							Int64 intTempRawItemPriority = reader.ReadInt64();
							if (idxRawItem < m_alngRawItemPriority.Length) {
								m_alngRawItemPriority[idxRawItem] = intTempRawItemPriority;
							}
							break;
						case "RawItemStartTime":
                            string strTempRawItemStartTime = reader.ReadString();
							if (idxRawItem < m_adateRawItemStartTime.Length) {
								m_adateRawItemStartTime[idxRawItem] = CVM.ConvertStringToDate(strTempRawItemStartTime);
							}
							break;
						case "RawItemCookTime":
							Single sglTempRawItemCookTime = reader.ReadSingle();
							if (idxRawItem < m_asglRawItemCookTime.Length) {
								m_asglRawItemCookTime[idxRawItem] = sglTempRawItemCookTime;
							}							
							break;
						case "RawItemBumpTime":
							string strRawItemBumpTime = reader.ReadString();
							if (idxRawItem < m_adateRawItemBumpTime.Length) {
								m_adateRawItemBumpTime[idxRawItem] = CVM.ConvertStringToDate(strRawItemBumpTime);
							}
							break;
						case "RawItemClientNumber":
							int intTempRawItemClientNumber = reader.ReadInt32();
							if (idxRawItem < m_aintRawItemClientNumber.Length) {
								m_aintRawItemClientNumber[idxRawItem] = intTempRawItemClientNumber;
							}
							break;
						case "RawItemFlexSequenceNumber":
							int intTempRawItemFlexSequenceNumber = reader.ReadInt32();
							if (idxRawItem < m_aintRawItemFlexSequenceNumber.Length) { 
								m_aintRawItemFlexSequenceNumber[idxRawItem] = intTempRawItemFlexSequenceNumber;
							}
							break;
						case "RawItemCourseNumber":
							int intTempRawItemCourseNumber = reader.ReadInt32();
							if (idxRawItem < m_aintRawItemCourseNumber.Length) { 
								m_aintRawItemCourseNumber[idxRawItem] = intTempRawItemCourseNumber;
							}
							break;
						case "RawItem_SourceRawDataLine":
							int intTempRawItem_SourceRawDataLine = reader.ReadInt32();
							if (idxRawItem < m_aintRawItem_SourceRawDataLine.Length) { 
								m_aintRawItem_SourceRawDataLine[idxRawItem] = intTempRawItem_SourceRawDataLine;
							}
							break;
						case "Raw_Item_ID":
							string strRaw_Item_ID = reader.ReadString();
							if (idxRawItem < m_astrRaw_Item_ID.Length) {
								m_astrRaw_Item_ID[idxRawItem] = strRaw_Item_ID;
							}
							break;
						case "Raw_Alt_Item_ID":
							string strRaw_Alt_Item_ID = reader.ReadString();
							if (idxRawItem < m_astrRaw_Alt_Item_ID.Length) {
								m_astrRaw_Alt_Item_ID[idxRawItem] = strRaw_Alt_Item_ID;
							}
							break;
						case "Raw_Dept_ID":
							string strRaw_Dept_ID = reader.ReadString();
							if (idxRawItem < m_astrRaw_Dept_ID.Length) {
								m_astrRaw_Dept_ID[idxRawItem] = strRaw_Dept_ID;
							}
							break;
						case "Raw_Cat_ID":
							string strRaw_Cat_ID = reader.ReadString();
							if (idxRawItem < m_astrRaw_Cat_ID.Length) {
								m_astrRaw_Cat_ID[idxRawItem] = strRaw_Cat_ID;
							}
							break;
						case "Raw_Line_ID":
							string strRaw_Line_ID = reader.ReadString();
							if (idxRawItem < m_astrRaw_Line_ID.Length) {
								m_astrRaw_Line_ID[idxRawItem] = strRaw_Line_ID;
							}
							break;
						case "Raw_Course":
							string strRaw_Course = reader.ReadString();
							if (idxRawItem < m_astrRaw_Course.Length) {
								m_astrRaw_Course[idxRawItem] = strRaw_Course;
							}
							break;
						case "Raw_Parent_Item":
							string strRaw_Parent_Item = reader.ReadString();
							if (idxRawItem < m_astrRaw_Parent_Item.Length) {
								m_astrRaw_Parent_Item[idxRawItem] = strRaw_Parent_Item;
							}
							break;
						case "Raw_Item_Priority":
							string strRaw_Item_Priority = reader.ReadString();
							if (idxRawItem < m_astrRaw_Item_Priority.Length) {
								m_astrRaw_Item_Priority[idxRawItem] = strRaw_Item_Priority;
							}
							break;
						case "Raw_Item_Full_AltDesc":
							string strRaw_Item_Full_AltDesc = reader.ReadString();
							if (idxRawItem < m_astrRaw_Item_Full_AltDesc.Length) {
								m_astrRaw_Item_Full_AltDesc[idxRawItem] = strRaw_Item_Full_AltDesc;
							}
							break;
						case "Raw_Item_RecipeID":
							string strRaw_Item_RecipeID = reader.ReadString();
							if (idxRawItem < m_astrRaw_Item_RecipeID.Length) {
								m_astrRaw_Item_RecipeID[idxRawItem] = strRaw_Item_RecipeID;
							}
							break;
						case "Raw_Item_PrintFirst":
							string strRaw_Item_PrintFirst = reader.ReadString();
							if (idxRawItem < m_astrRaw_Item_PrintFirst.Length) {
								m_astrRaw_Item_PrintFirst[idxRawItem] = strRaw_Item_PrintFirst;
							}
							break;
						case "Raw_ItemIngredient":
							string strRaw_ItemIngredient = reader.ReadString();
							if (idxRawItem < m_astrRaw_ItemIngredient.Length) {
								m_astrRaw_ItemIngredient[idxRawItem] = strRaw_ItemIngredient;
							}
							break;
						case "Raw_ItemIngredientQty":
							int intRaw_ItemIngredientQty = reader.ReadInt32();
							if (idxRawItem < m_aintRaw_ItemIngredientQty.Length) {
								m_aintRaw_ItemIngredientQty[idxRawItem] = intRaw_ItemIngredientQty;
							}
							break;
						case "Raw_Item_Selected":
							bool bolTempRaw_Item_Selected = reader.ReadBoolean();
							if (idxRawItem < m_abRaw_Item_Selected.Length) {
								m_abRaw_Item_Selected[idxRawItem] = bolTempRaw_Item_Selected;
							}
							break;
						case "Raw_Item_Bumped_By_Touch":
							bool bolTempRaw_Item_Bumped_By_Touch = reader.ReadBoolean();
							if (idxRawItem < m_abRaw_Item_Selected.Length) {
								m_abRaw_Item_Bumped_By_Touch[idxRawItem] = bolTempRaw_Item_Bumped_By_Touch;
							}
							break;
						default:
							// Unknown names are skipped by tag, so streams with extra fields still
							// load. Byte and Char read an Int32 count and then that many bytes or
							// chars, DateTime is read as a string, and other numeric tags read
							// their fixed size. A tag not listed throws, and the outer catch turns
							// that into a false return.
							switch (t) {
								case TypeCode.Boolean:
									reader.ReadBoolean();
									break;
								case TypeCode.Byte:
									int intByteCount = reader.ReadInt32(); //length of byte content
									reader.ReadBytes(intByteCount);
									break;
								case TypeCode.Char:
									int intCharCount = reader.ReadInt32(); //length of char[] content
									reader.ReadChars(intCharCount);
									break;
								case TypeCode.DateTime:
									reader.ReadString();
									break;
								case TypeCode.Double:
									reader.ReadDouble();
									break;
								case TypeCode.Int16:
									reader.ReadInt16();
									break;
								case TypeCode.Int32:
									reader.ReadInt32();
									break;
								case TypeCode.Int64:
									reader.ReadInt64();
									break;
								case TypeCode.SByte:
									reader.ReadSByte();
									break;
								case TypeCode.Single:
									reader.ReadSingle();
									break;
								case TypeCode.String:
									reader.ReadString();
									break;
								case TypeCode.UInt16:
									reader.ReadUInt16();
									break;
								case TypeCode.UInt32:
									reader.ReadUInt32();
									break;
								case TypeCode.UInt64:
									reader.ReadUInt32();
									break;
								default:
									throw new Exception("Orders.FromBytes - Type not supported");
							}

							break;
					}					
				}

				reader.Close();
				bytes.Close();
				// True only when at least one RawData record was read. An order with no stored
				// records reports false even if every other field loaded.
				return (index > -1);
			} catch (Exception ex) {
				// Any read failure, including a truncated stream, is logged and reported as false.
				// Fields assigned before the failure keep their new values.
				SharedSubs.LogError("Orders.FromBytes - Error Reading Order From Bytes - " + ex.ToString());
				return false;
			}
		}

		/// ///////////////////////////////////////////////////////////////
		/// FormatOrder methods                                          //
		/// ///////////////////////////////////////////////////////////////
		public void FormatOrder(PrioritizeFunction Prioritize, ConsolidateFunction ConsolidationType) {

			//sort the items by Priority
			PrioritizeNormal(Prioritize);

			//remove anything touch-bumped
			RemoveTouchBumpedItemsFromFormattedItems();

			//remove any build items if ShowBuildItem = false;
			if (CVM.PosType == posType.Generic001) {
				// By this point PrioritizeNormal has rebuilt the formatted list from the raw items
				// and the touch-bumped lines are gone. Build lines are removed only for this POS
				// type, and only with ShowBuildItems off. PrioritizeNormal must stay first because
				// it sets ItemCount and every line from the raw list, discarding any earlier
				// formatting.
				if (CVM.Options.ShowBuildItems == false) {
					RemoveBuildItems_FromFormattedItems();
				}
			}
			//Consolidate mods
			if (Prioritize == PrioritizeFunction.RennoVia) {
				//only use RennoViaConsolidate when Prioritize = RennoVia
				PrioritizeRennoVia();
			}
			//Combine mods using mains desc
			if (Prioritize == PrioritizeFunction.CombineModsUsingMain) {
				// This mod-combining step and the one above are selected by the same prioritize
				// value, so at most one of them runs. Both run before consolidation and therefore
				// still see one line per modifier.
				CombineModsUsingMain();
			}
			//Consolidate the formatted items

            switch (ConsolidationType) {
                // Exactly one consolidation mode runs, chosen by ConsolidationType. An unlisted
                // value leaves the lines as prioritized and filtered.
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
                default:
                    //do nothing
                    break;
            }

			//My Client, Custom only
			if (Custom.Custom_ObdaNix_GardeTec) {
				// Runs after consolidation, so destination filtering works on merged lines and the
				// modifiers that follow them.
				Custom_ObdaNix_GardeTec_RemoveItemsNotDestinedForThisMonitor();
			}

			// Course lines are dropped only when item timing is on and the option to show course
			// numbers is off.
			if (CVM.Options.UseItemTiming) {
				if (CVM.Options.Timing_ShowCourseNumber == false) {
					RemoveCVMUtilityTimingCourseLinesFromFormattedOrder();
				}
			}

			// Runs last so that, after all the reordering and merging above, the selection copied
			// from the raw items is extended to the modifiers of selected mains.
			DoubleCheckItemsSelected();
		}

		public void DoubleCheckItemsSelected() {
			//make sure all modifiers are selected also
			bool bCurrentState = false;
			// Each Main or Combo sets the state that the following Modifier lines copy, so a
			// modifier always matches the nearest main above it. Other line types leave the state
			// unchanged.
			for (int c = 0; c < this.ItemCount; c++) {
				if (this.ItemType[c] == itemType.Main | this.ItemType[c] == itemType.Combo) {
					if (this.ItemSelected[c]) {
						bCurrentState = true;
					}
					else {
						bCurrentState = false;
					}
				}
				if (this.ItemType[c] == itemType.Modifier) {
					this.ItemSelected[c] = bCurrentState;
				}
			}

			//make sure all raw modifiers are selected also
			for (int c = 0; c < this.RawItemCount; c++) {
				// Applies the same main-to-modifier rule over the raw list.
				if (this.RawItemType[c] == itemType.Main | this.RawItemType[c] == itemType.Combo) {
					if (this.Raw_Item_Selected[c]) {
						bCurrentState = true;
					} else {
						bCurrentState = false;
					}
				}

				if (this.RawItemType[c] == itemType.Modifier) {
					this.Raw_Item_Selected[c] = bCurrentState;
				}
			}
		}

		public void RemoveCVMUtilityTimingCourseLinesFromFormattedOrder() {
			try {
				// Filters into a scratch order and copies the survivors back. An exception before
				// that final copy-back is only logged, and the formatted lines stay as they were.
				order orderFormattedItems = this.GetCopyOfFormattedItems();
				order orderConsolidated = new order();

				bool bAddLineToOrder = true;
				for (int i = 0; i <= orderFormattedItems.ItemCount; i++) {
					bAddLineToOrder = true;
					if (orderFormattedItems.ItemType[i] == itemType.Modifier) {
						// Only Modifier lines are tested, using a case-insensitive substring match
						// against the timing course caption. Main, Combo, Bump and other lines are
						// always kept.
						if (orderFormattedItems.ItemText[i].ToUpper().Contains(CVM.Options.Caption_Utility_Timing_Course.ToUpper())) {
							bAddLineToOrder = false;
						}
					}
					if (bAddLineToOrder) {
						// Survivors are packed from index 0 with no gaps, because each one
						// increments ItemCount before being copied to that index.
						orderConsolidated.ItemCount++;
						CopyFormattedItem(orderFormattedItems, i, orderConsolidated, orderConsolidated.ItemCount);
					}
				}
				//move everything back into formattedItems
				this.CopyInFormattedItemsFrom(orderConsolidated);
			}
			catch (Exception ex) {
				SharedSubs.LogError("order - Remove CVMUtilityTiming Course Lines From Formatted Order - " + ex.ToString());
			}
		}

		public void Custom_ObdaNix_GardeTec_RemoveItemsNotDestinedForThisMonitor() {
			try {
				// Keeps only the lines meant for this monitor: mains and combos whose destination
				// matches, the modifiers that follow a kept main, and every bump line. Other line
				// types are dropped.
				order orderFormattedItems = this.GetCopyOfFormattedItems();
				order orderDest = new order();
				bool bFoundItem = false;
				for (int i = 0; i <= orderFormattedItems.ItemCount; i++) {
					switch (orderFormattedItems.ItemType[i]) {
						case itemType.Main:
						case itemType.Combo:
							//check to see if item dest matches monitor
							string strItemDest = orderFormattedItems.ItemTextAlt[i].Trim();
							// Only the text before the first comma counts, so a destination of
							// "2,4" is tested as "2".
							if (strItemDest.Contains(",")) {
								strItemDest = strItemDest.Substring(0, strItemDest.IndexOf(","));
							}
							// The monitor's own destination has its leading zeros and surrounding
							// spaces removed, so "03" compares as "3".
							string strMonitorDest = CVM.Options.FunctionsAs.TrimStart('0').Trim();
							// On monitor "3", every "1" in the item destination is treated as "3",
							// so an item for "1" also shows on monitor 3.
							if (strMonitorDest == "3") {
								//destination type 1 is a shorthand on the display for "1,3"
								strItemDest = strItemDest.Replace("1", "3");
							}
							// This tests containment, not equality: an item destination of "12"
							// matches monitor "2" as well as monitor "1".
							if (strItemDest.Contains(strMonitorDest)) {
								Custom_ObdaNix_GardeTec_AddItemToDest(orderFormattedItems, i, orderDest);
								bFoundItem = true;
							}
							else {
								bFoundItem = false;
							}
							break;
						// Bump lines are always kept and leave bFoundItem unchanged, so modifiers
						// after a bump follow whatever was decided for the last main before it.
						case itemType.Bump:
							Custom_ObdaNix_GardeTec_AddItemToDest(orderFormattedItems, i, orderDest);
							break;
						case itemType.Modifier:
							//if previous item was added, then we need to add all its modifiers as well
							if (bFoundItem) {
								// A modifier is kept only when the most recent Main or Combo was
								// kept.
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
			// Appends at the next free index of dest, then marks the source line Empty so later
			// passes over the same copy skip it.
			CopyFormattedItem(source, index, dest, dest.ItemCount);
			//remove source item
			source.ItemType[index] = itemType.Empty;
		}

		private void PrioritizeNormal(PrioritizeFunction Prioritize) {
			//initialize array of indexs
			int[] aSorted = new int[this.m_nRawItemCount + 1];
			// Starts from the identity order, with raw item i at position i. With
			// PrioritizeFunction.None this order is used unchanged.
			for (int i = 0; i <= m_nRawItemCount; i++) {
				aSorted[i] = i;
			}

			//sort the indexes (Int64[] array will index off of left most digits first)
			if (Prioritize != PrioritizeFunction.None) {
				// Sorting works on a copy of the priorities, so the raw priorities stay where they
				// are.
				Int64[] aPriority = new Int64[this.m_nRawItemCount + 1];
				for (int i = 0; i <= m_nRawItemCount; i++) {
					aPriority[i] = this.m_alngRawItemPriority[i];
				}
				// A zero priority acts as a fixed separator: each run of non-zero priorities
				// between zeros is sorted on its own, and zero lines keep their positions. For
				// priorities 30, 10, 0, 20, 5, the run 30, 10 is sorted when the 0 is reached and
				// the run 20, 5 at the last index, giving raw order 1, 0, 2, 4, 3.
				int intBlock = 0;
				for (int i = 0; i <= m_nRawItemCount; i++) {
					if (aPriority[i] == 0) {
						// Sorts the run that ended just before index i; intBlock is that run's
						// length. A zero directly after another zero sorts an empty range.
						Array.Sort(aPriority, aSorted, i - intBlock, intBlock);
						intBlock = 0;
					}
					else {
						// At the last index no zero follows to close the run, so its length is
						// intBlock + 1 to include index i itself. Array.Sort does not guarantee
						// that equal priorities keep their input order.
						if (i == m_nRawItemCount) {
							Array.Sort(aPriority, aSorted, i - intBlock, intBlock + 1);
							intBlock = 0;
						}
						else {
							intBlock++;
						}
					}
				}
			}

			//now that we have an index, create the items (from the index)
			for (int i = 0; i <= m_nRawItemCount; i++) {
				// Formatted line i takes every field from raw item aSorted[i]. After the loop,
				// ItemCount becomes RawItemCount, so at this stage both lists have the same number
				// of lines.
				m_astrItemText[i] = m_astrRawItemText[aSorted[i]];
				m_astrItemTextAlt[i] = m_astrRawItemTextAlt[aSorted[i]];
				m_astrItemQty[i] = m_astrRawItemQty[aSorted[i]];
				m_aItemType[i] = m_aRawItemType[aSorted[i]];
				m_abIsBuildItem[i] = m_abRawItemIsBuildItem[aSorted[i]];
				m_aItemSign[i] = m_aRawItemSign[aSorted[i]];
				m_astrItemDest[i] = m_astrRawItemDest[aSorted[i]];
				m_aItemColor[i] = m_aRawItemColor[aSorted[i]];
				m_aItemCookStatus[i] = m_aRawItemCookStatus[aSorted[i]];
				m_aintItemPriority[i] = m_alngRawItemPriority[aSorted[i]];
				m_adateItemStartTime[i] = m_adateRawItemStartTime[aSorted[i]];
				m_asglItemCookTime[i] = m_asglRawItemCookTime[aSorted[i]];
				m_adateItemBumpTime[i] = m_adateRawItemBumpTime[aSorted[i]];
				m_aintItemClientNumber[i] = m_aintRawItemClientNumber[aSorted[i]];
				m_aintItemCourseNumber[i] = m_aintRawItemCourseNumber[aSorted[i]];
				m_astrItemRecipeID[i] = m_astrRaw_Item_RecipeID[aSorted[i]];
				m_astrItemPrintFirst[i] = m_astrRaw_Item_PrintFirst[aSorted[i]];
				m_astrItemCatID[i] = m_astrRaw_Cat_ID[aSorted[i]];
				m_astrItemIngredient[i] = m_astrRaw_ItemIngredient[aSorted[i]];
				m_aintItemIngredientQty[i] = m_aintRaw_ItemIngredientQty[aSorted[i]];
				// Records the single source raw index as a three-digit string: raw 7 gives "007".
				// Consolidation later concatenates these.
				m_astrItemsPositionInRawItems[i] = aSorted[i].ToString().PadLeft(3, '0');
				m_abItemSelected[i] = m_abRaw_Item_Selected[aSorted[i]];
				m_abItemBumpedByTouch[i] = m_abRaw_Item_Bumped_By_Touch[aSorted[i]];

				//Grecque - we need to remove priority numbers, which we have added to the text
				if (Custom.Custom_Grecque) {
					// Under this custom flag, a leading digit is stripped from the text and the
					// rest is padded to 20 characters, so "3CHICKEN" becomes "CHICKEN" followed by
					// spaces.
					string strAllFirst = m_astrItemText[i].Substring(0, 1);
					bool IsAllDigits = System.Text.RegularExpressions.Regex.IsMatch(strAllFirst, @"^[0-9]+$");
					if (IsAllDigits) {
						m_astrItemText[i] = m_astrItemText[i].Substring(1).PadRight(20, ' ');
						// The stripped text is also written back to the raw item, so the digit
						// disappears from the raw list as well. A later run strips another
						// character only if the text again starts with a digit.
						m_astrRawItemText[aSorted[i]] = m_astrItemText[i];
					}
				}

			}

			//assign ItemCount
			m_nItemCount = m_nRawItemCount;
		}

		private void RemoveTouchBumpedItemsFromFormattedItems() {
			try {
				// Rebuilds the list with only the lines whose ItemBumpedByTouch is false, keeping
				// their relative order. Failures are logged and leave the lines unchanged.
				order orderFormattedItems = this.GetCopyOfFormattedItems();
				order orderDestForCleanedUpOrder = new order();

				for (int i = 0; i <= orderFormattedItems.ItemCount; i++) {
					if (orderFormattedItems.ItemBumpedByTouch[i] == false) {
						orderDestForCleanedUpOrder.ItemCount++;
						CopyFormattedItem(orderFormattedItems, i, orderDestForCleanedUpOrder, orderDestForCleanedUpOrder.ItemCount);
						//remove source item
						orderFormattedItems.ItemType[i] = itemType.Empty;
					}
				}
				//move everything back into formattedItems
				this.CopyInFormattedItemsFrom(orderDestForCleanedUpOrder);
			}
			catch (Exception ex) {
				SharedSubs.LogError("order - Remove touch bumped items, Error - " + ex.ToString());
			}
		}

		private void RemoveBuildItems_FromFormattedItems() {
			try {
				order orderFormattedItems = this.GetCopyOfFormattedItems();
				order orderDestForCleanedUpOrder = new order();

				for (int i = 0; i <= orderFormattedItems.ItemCount; i++) {
					// Keeps only the lines not flagged as build items, in their original order.
					if (orderFormattedItems.IsBuildItem[i] == false) {
						orderDestForCleanedUpOrder.ItemCount++;
						CopyFormattedItem(orderFormattedItems, i, orderDestForCleanedUpOrder, orderDestForCleanedUpOrder.ItemCount);
						//remove source item
						orderFormattedItems.ItemType[i] = itemType.Empty;
					}
				}
				//move everything back into formattedItems
				this.CopyInFormattedItemsFrom(orderDestForCleanedUpOrder);
			}
			catch (Exception ex) {
				SharedSubs.LogError("order - Remove Build items, Error - " + ex.ToString());
			}
		}

		private void PrioritizeRennoVia() {
			Bitmap bmpTemp = null;
			System.Drawing.Graphics g = null;
			System.Drawing.Font currentFont = null;
			int spaceWidth = 0;
			int maxWidth = 0;
			try {
				// A 1×1 bitmap supplies a Graphics object that is used only to measure text in the
				// item font.
				bmpTemp = new Bitmap(1, 1);
				g = Graphics.FromImage(bmpTemp);
				currentFont = new System.Drawing.Font(CVM.Options.FontName, CVM.Options.FontSizeForItems, CVM.Options.FontStyle);
				// The width of "888" plus 10 pixels is reserved from the panel width. With a
				// 300-pixel panel and "888" measuring 30, merged modifier text may be up to 260
				// pixels wide.
				spaceWidth = (int)g.MeasureString("888", currentFont).Width;
				maxWidth = CVM.CVMMainForm.CurrentMode.PanelWidth - spaceWidth - 10;

				order orderFormattedItems = this.GetCopyOfFormattedItems();
				order orderConsolidated = new order();

				// Main, Combo and Bump lines are copied one to one. Each modifier is either copied
				// on its own or merged, together with the modifiers after it, into wrapped lines.
				// Other line types are dropped.
				for (int i = 0; i <= orderFormattedItems.ItemCount; i++) {
					switch (orderFormattedItems.ItemType[i]) {
						case itemType.Main:
						case itemType.Combo:
						case itemType.Bump:
							orderConsolidated.ItemCount++;
							CopyFormattedItem(orderFormattedItems, i, orderConsolidated, orderConsolidated.ItemCount);
							// Drops the first two characters of the alternate text on copied
							// lines. An alternate text shorter than two characters makes Substring
							// throw; the catch logs it and the formatted lines stay unchanged.
							orderConsolidated.ItemTextAlt[orderConsolidated.ItemCount] = orderFormattedItems.ItemTextAlt[i].Substring(2);
							orderFormattedItems.ItemType[i] = itemType.Empty;
							break;
						case itemType.Modifier:
							// Reads the three digits at positions 7 through 9 of the priority's
							// decimal form: priority 1000000012345 gives "012", which is 12. A
							// priority with fewer than ten digits makes Substring throw, which
							// ends the step through the catch.
							int myPriority = System.Convert.ToInt32(orderFormattedItems.ItemPriority[i].ToString().Substring(7, 3));
							// Values below 11 keep the modifier on its own line. Values of 11 or
							// more start a merged run covering this modifier and the contiguous
							// modifiers after it.
							if (myPriority < 11) {
								orderConsolidated.ItemCount++;
								CopyFormattedItem(orderFormattedItems, i, orderConsolidated, orderConsolidated.ItemCount);
								orderConsolidated.ItemTextAlt[orderConsolidated.ItemCount] = orderFormattedItems.ItemTextAlt[i].Substring(2);
								orderFormattedItems.ItemType[i] = itemType.Empty;
							}
							else {
								//add into orderConsolidated as a consolidated modItem 
								orderConsolidated.ItemCount++;
								// ItemCount is advanced before the call because
								// RennoViaCombineModLines writes its first merged line at
								// dest.ItemCount. The modifiers it consumes are marked Empty, so
								// they fall into the default case when the loop reaches them.
								RennoViaCombineModLines(i, orderFormattedItems, orderConsolidated, g, currentFont, maxWidth);
							}
							break;
						default:
							//do nothing for items like "PLU Descriptions", "coupons", "discounts", etc
							break;
					}
				}
				//move everything back into formattedItems
				this.CopyInFormattedItemsFrom(orderConsolidated);
			}
			catch (Exception ex) {
				SharedSubs.LogError("order - PrioritizeRennoVia Error - " + ex.ToString());
			}
			// The Graphics object and bitmap are disposed on both the normal and the failed path.
			if (g != null) g.Dispose();
			if (bmpTemp != null) bmpTemp.Dispose();
		}

		private void RennoViaCombineModLines(int sourceStartAtIndex, order source, order dest, Graphics g, Font currentFont, int maxWidth) {
			// First finds the last index of the run of consecutive Modifier lines that starts at
			// sourceStartAtIndex. The run ends at the first line of any other type, Empty
			// included.
			int intEndOfMods = sourceStartAtIndex;
			for (int i = sourceStartAtIndex; i <= source.ItemCount; i++) {
				if (source.ItemType[i] == itemType.Modifier) {
					intEndOfMods = i;
				}
				else {
					break;
				}
			}

			string strWithAccumulating = "";
			string strNextMod = "";
			// Joins alternate texts with single spaces while the measured width fits maxWidth, and
			// starts a new dest line when the next one would not fit. For modifiers "NO SALT",
			// "XTRA CHEESE" and "BACON", where only the first two fit together, the result is "NO
			// SALT XTRA CHEESE" followed by "BACON".
			for (int i = sourceStartAtIndex; i <= intEndOfMods; i++) {
				strNextMod = source.ItemTextAlt[i].Trim();
				if (i > sourceStartAtIndex) strNextMod = " " + strNextMod;

				bool bAddToCurrentWith = true;
				if (g.MeasureString(strWithAccumulating + strNextMod, currentFont).Width > maxWidth) {
					bAddToCurrentWith = false;
				}

				if (bAddToCurrentWith) {
					strWithAccumulating += strNextMod;
                }
                else {
                    //start a new consolidated "with"
                    dest.ItemCount++;
                    // The new line starts with the modifier that did not fit, trimmed of the
                    // leading space added above.
                    strWithAccumulating = strNextMod.Trim();
                }

				//add the consolidated item
				CopyFormattedItem(source, sourceStartAtIndex, dest, dest.ItemCount);
				// The current dest line is rewritten on every pass with the full text so far. Its
				// other fields come from the run's first modifier, with Modifier type, positive
				// sign and the combined-line color forced.
				dest.ItemText[dest.ItemCount] = strWithAccumulating;
				dest.ItemTextAlt[dest.ItemCount] = strWithAccumulating;
				dest.ItemType[dest.ItemCount] = itemType.Modifier;
				dest.ItemSign[dest.ItemCount] = itemSign.Positive;
				dest.ItemColor[dest.ItemCount] = CVM.Options.Color_CombinedModifierLine;

				//remove the source
				source.ItemType[i] = itemType.Empty;
			}

		}

		private void CombineModsUsingMain() {
			Bitmap bmpTemp = null;
			System.Drawing.Graphics g = null;
			System.Drawing.Font currentFont = null;
			int spaceWidth = 0;
			int maxWidth = 0;
			try {
				// Uses the same measuring setup and copy loop as the other prioritize step above,
				// but every modifier run is merged and alternate texts are copied unchanged.
				bmpTemp = new Bitmap(1, 1);
				g = Graphics.FromImage(bmpTemp);
				currentFont = new System.Drawing.Font(CVM.Options.FontName, CVM.Options.FontSizeForItems, CVM.Options.FontStyle);
				spaceWidth = (int)g.MeasureString("888", currentFont).Width;
				maxWidth = CVM.CVMMainForm.CurrentMode.PanelWidth - spaceWidth - 10;

				order orderFormattedItems = this.GetCopyOfFormattedItems();
				order orderConsolidated = new order();

				for (int i = 0; i <= orderFormattedItems.ItemCount; i++) {
					switch (orderFormattedItems.ItemType[i]) {
						case itemType.Main:
						case itemType.Combo:
						case itemType.Bump:
							orderConsolidated.ItemCount++;
							CopyFormattedItem(orderFormattedItems, i, orderConsolidated, orderConsolidated.ItemCount);
							orderFormattedItems.ItemType[i] = itemType.Empty;
							break;
						case itemType.Modifier:
							//add into orderConsolidated as a consolidated modItem 
							orderConsolidated.ItemCount++;
							// ItemCount is advanced here because CombineModLinesUsingMainDesc
							// writes its first merged line at dest.ItemCount. The modifiers it
							// merges become Empty and are skipped by the default case.
							CombineModLinesUsingMainDesc(i, orderFormattedItems, orderConsolidated, g, currentFont, maxWidth);
							break;
						default:
							//do nothing for items like "PLU Descriptions", "coupons", "discounts", etc
							break;
					}
				}
				//move everything back into formattedItems
				this.CopyInFormattedItemsFrom(orderConsolidated);
			}
			catch (Exception ex) {
				SharedSubs.LogError("order - CombineModsUsingMain Error - " + ex.ToString());
			}
			if (g != null) g.Dispose();
			if (bmpTemp != null) bmpTemp.Dispose();
		}

		private void CombineModLinesUsingMainDesc(int sourceStartAtIndex, order source, order dest, Graphics g, Font currentFont, int maxWidth) {
			// Same run detection as the other combine helper: the run is the consecutive Modifier
			// lines beginning at sourceStartAtIndex.
			int intEndOfMods = sourceStartAtIndex;
			for (int i = sourceStartAtIndex; i <= source.ItemCount; i++) {
				if (source.ItemType[i] == itemType.Modifier) {
					intEndOfMods = i;
				}
				else {
					break;
				}
			}

			string strWithAccumulating = "";
			string strNextMod = "";
			for (int i = sourceStartAtIndex; i <= intEndOfMods; i++) {
				// Uses the primary item text rather than the alternate text.
				strNextMod = source.ItemText[i].Trim();
				// Drops characters from the end until a single modifier fits maxWidth by itself,
				// so no merged line starts with text wider than the panel allows.
				while (g.MeasureString(strNextMod, currentFont).Width > maxWidth) {
					strNextMod = strNextMod.Substring(0, strNextMod.Length - 1);
				}
				if (i > sourceStartAtIndex) strNextMod = " " + strNextMod;

				bool bAddToCurrentWith = true;
				// A modifier that would push the joined text past maxWidth starts a new dest line
				// instead.
				if (g.MeasureString(strWithAccumulating + strNextMod, currentFont).Width > maxWidth) {
					bAddToCurrentWith = false;
				}

				if (bAddToCurrentWith) {
					strWithAccumulating += strNextMod;
                }
                else {
                    //start a new consolidated "with"
                    dest.ItemCount++;
                    strWithAccumulating = strNextMod.Trim();
                }

				//add the consolidated item
				CopyFormattedItem(source, sourceStartAtIndex, dest, dest.ItemCount);
				// The current dest line is overwritten on each pass with all modifiers joined so
				// far. Its other fields come from the run's first modifier.
				dest.ItemText[dest.ItemCount] = strWithAccumulating;
				dest.ItemTextAlt[dest.ItemCount] = strWithAccumulating;
				dest.ItemType[dest.ItemCount] = itemType.Modifier;
				dest.ItemSign[dest.ItemCount] = itemSign.Positive;
				dest.ItemColor[dest.ItemCount] = CVM.Options.Color_CombinedModifierLine;

				//remove the source
				source.ItemType[i] = itemType.Empty;
			}

		}

		private void ConsolidateSimple() {

			try {
				// Works in two passes over scratch orders. The first pass handles mains without
				// modifiers and moves everything else in order; the second moves PrintFirst lines
				// forward. Each pass writes into a fresh order that becomes the input of the next.
				order orderFormattedItems = this.GetCopyOfFormattedItems();
				//remove mods
				order orderModsRemoved = new order();

				//remove modifiers
				for (int i = 0; i <= orderFormattedItems.ItemCount; i++) {
					// Types other than Main, Combo and Bump get no case of their own here. If
					// still non-Empty, they are collected by the MoveRemainingItemsWithMods calls.
					switch (orderFormattedItems.ItemType[i]) {
						case itemType.Main:
						case itemType.Combo:
							// A Main or Combo whose next line is not a Modifier goes to
							// ConsolidateThisItemWithNoMods. One followed by modifiers is left for
							// the moves below, so it stays with them.
							if (orderFormattedItems.ItemType[i + 1] != itemType.Modifier) {
								ConsolidateThisItemWithNoMods(orderFormattedItems, orderModsRemoved, i);
							}
							break;
						case itemType.Bump:
							// At a bump line, every line from 0 through this bump that is still
							// non-Empty is appended in original order.
							MoveRemainingItemsWithMods(orderFormattedItems, orderModsRemoved, ref i);
							break;
					}
					// At the last index the same sweep collects whatever remains, so lines after
					// the final bump are kept.
					if (i == orderFormattedItems.ItemCount) {
						MoveRemainingItemsWithMods(orderFormattedItems, orderModsRemoved, ref i);
					}
				}

				//move mods to the top
				orderFormattedItems = orderModsRemoved.GetCopyOfFormattedItems();
				// The second pass reads the output of the first.
				orderModsRemoved = new order();
				int intStartingIndex = -1;
				itemType myType;
				for (int i = 0; i <= orderFormattedItems.ItemCount; i++) {
					myType = orderFormattedItems.ItemType[i];
					switch (myType) {
						case itemType.Main:
						case itemType.Combo:
						case itemType.Modifier:
							// Lines whose PrintFirst is "1" are moved out ahead of their
							// neighbours as they are met.
							if (orderFormattedItems.ItemPrintFirst[i] == "1") {
								intStartingIndex++;
								CopyFormattedItem(orderFormattedItems, i, orderModsRemoved, intStartingIndex);
								orderFormattedItems.ItemType[i] = itemType.Empty;
							}
							break;
						case itemType.Bump:
							// A bump line flushes every still-present Main, Combo, Modifier and
							// Bump line from 0 through the bump, so each group ends with its bump.
							for (int j = 0; j <= i; j++) {
								myType = orderFormattedItems.ItemType[j];
								switch (myType) {
									case itemType.Main:
									case itemType.Combo:
									case itemType.Modifier:
									case itemType.Bump:
										intStartingIndex++;
										CopyFormattedItem(orderFormattedItems, j, orderModsRemoved, intStartingIndex);
										orderFormattedItems.ItemType[j] = itemType.Empty;
										break;
								}
							}
							break;
					}
					//make sure we get the rest of the items if none were previous items were modifiers
					if (i == orderFormattedItems.ItemCount) {
						MoveRemainingItemsWithMods(orderFormattedItems, orderModsRemoved, ref i);
					}
					// Keeps dest.ItemCount equal to the last index this pass wrote, because the
					// moves above place lines by intStartingIndex rather than through ItemCount.
					orderModsRemoved.ItemCount = intStartingIndex;
				}

				//move everything back into formattedItems
				this.CopyInFormattedItemsFrom(orderModsRemoved);
			}
			catch (Exception ex) {
				SharedSubs.LogError("order - ConsolidateSimple Error - " + ex.ToString());
			}
		}

		private void MoveRemainingItemsWithMods(order source, order dest, ref int indexToEndAt) {
			//copy the remaining mods
			for (int j = 0; j <= indexToEndAt; j++) {
				// Skips lines already moved. Each copied line is marked Empty, so overlapping
				// sweeps, such as one at a bump and another at the last index, never copy a line
				// twice.
				if (source.ItemType[j] != itemType.Empty) {
					dest.ItemCount++;
					CopyFormattedItem(source, j, dest, dest.ItemCount);
					source.ItemType[j] = itemType.Empty;
				}
			}
		}

		private void CopyInFormattedItemsFrom(order source) {
			//copy consolidatedOrder objects formatted lines back into the designed formatted items object (this)
			this.m_nItemCount = source.ItemCount;
			for (int i = 0; i <= source.ItemCount; i++) {
				this.m_astrItemText[i] = source.ItemText[i];
				this.m_astrItemTextAlt[i] = source.ItemTextAlt[i];
				this.m_astrItemQty[i] = source.ItemQty[i];
				this.m_aItemType[i] = source.ItemType[i];
				this.m_abIsBuildItem[i] = source.IsBuildItem[i];
				this.m_aItemSign[i] = source.ItemSign[i];
				this.m_astrItemDest[i] = source.ItemDest[i];
				this.m_aItemColor[i] = source.ItemColor[i];
				this.m_aItemCookStatus[i] = source.ItemCookStatus[i];
				this.m_aintItemPriority[i] = source.ItemPriority[i];
				this.m_adateItemStartTime[i] = source.ItemStartTime[i];
				this.m_asglItemCookTime[i] = source.ItemCookTime[i];
				this.m_adateItemBumpTime[i] = source.ItemBumpTime[i];
				this.m_aintItemClientNumber[i] = source.ItemClientNumber[i];
				this.m_aintItemCourseNumber[i] = source.ItemCourseNumber[i];
				this.m_astrItemRecipeID[i] = source.ItemRecipeID[i];
				this.m_astrItemPrintFirst[i] = source.m_astrItemPrintFirst[i];
				this.m_astrItemCatID[i] = source.m_astrItemCatID[i];
				this.m_astrItemIngredient[i] = source.m_astrItemIngredient[i];
				this.m_aintItemIngredientQty[i] = source.m_aintItemIngredientQty[i];
				this.m_abItemSelected[i] = source.ItemSelected[i];
				this.m_astrItemsPositionInRawItems[i] = source.ItemsPositionInRawItems[i];
				this.m_abItemBumpedByTouch[i] = source.ItemBumpedByTouch[i];
			}
		}

		private order GetCopyOfFormattedItems() {
			// Builds a new order holding a copy of the formatted lines. Its raw arrays are all
			// defaults, which lets identical_CreateChecksums use the copy's RawItemPriority as
			// scratch space without touching this order's raw data. Each call allocates every
			// array of a new order.
			order o = new order();
			o.ItemCount = this.m_nItemCount;
			for (int i = 0; i <= m_nItemCount; i++) {
				o.ItemText[i] = this.m_astrItemText[i];
				o.ItemTextAlt[i] = this.m_astrItemTextAlt[i];
				o.ItemQty[i] = this.m_astrItemQty[i];
				o.ItemType[i] = this.m_aItemType[i];
				o.IsBuildItem[i] = this.m_abIsBuildItem[i];
				o.ItemSign[i] = this.m_aItemSign[i];
				o.ItemDest[i] = this.m_astrItemDest[i];
				o.ItemColor[i] = this.m_aItemColor[i];
				o.ItemCookStatus[i] = this.m_aItemCookStatus[i];
				o.ItemPriority[i] = this.m_aintItemPriority[i];
				o.ItemStartTime[i] = this.m_adateItemStartTime[i];
				o.ItemCookTime[i] = this.m_asglItemCookTime[i];
				o.ItemBumpTime[i] = this.m_adateItemBumpTime[i];
				o.ItemClientNumber[i] = this.m_aintItemClientNumber[i];
				o.ItemCourseNumber[i] = this.m_aintItemCourseNumber[i];
				o.ItemRecipeID[i] = this.m_astrItemRecipeID[i];
				o.ItemPrintFirst[i] = this.m_astrItemPrintFirst[i];
				o.ItemCatID[i] = this.m_astrItemCatID[i];
				o.ItemIngredient[i] = this.m_astrItemIngredient[i];
				o.ItemIngredientQty[i] = this.m_aintItemIngredientQty[i];
				o.ItemSelected[i] = this.m_abItemSelected[i];
				o.ItemsPositionInRawItems[i] = this.m_astrItemsPositionInRawItems[i];
				o.ItemBumpedByTouch[i] = this.m_abItemBumpedByTouch[i];
			}
			return o;
		}

		private void CopyFormattedItem(order source, int nSourceIndex, order dest, int nDestIndex) {
			// Copies one formatted line's fields without changing either order's ItemCount, so
			// callers advance the count themselves. Source and dest may be the same order when the
			// destination index is not above the source index, as in the compaction loops.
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
			dest.ItemCatID[nDestIndex] = source.m_astrItemCatID[nSourceIndex];
			dest.ItemIngredient[nDestIndex] = source.m_astrItemIngredient[nSourceIndex];
			dest.ItemIngredientQty[nDestIndex] = source.m_aintItemIngredientQty[nSourceIndex];
			dest.ItemSelected[nDestIndex] = source.ItemSelected[nSourceIndex];
			dest.ItemsPositionInRawItems[nDestIndex] = source.ItemsPositionInRawItems[nSourceIndex];
			dest.ItemBumpedByTouch[nDestIndex] = source.ItemBumpedByTouch[nSourceIndex];
		}

		/// <summary>
		/// For every itemType = Empty, move the lines below it UP!  This allows the Order Item search and find feature to work better.
		/// </summary>
		public void RemoveEmptyItems_FromRawItems() {
			// Moves each non-Empty raw item down to the next free index in one pass, keeping their
			// order: types Main, Empty, Modifier end as Main, Modifier with RawItemCount 1. Slots
			// above the new count keep stale values. The formatted ItemsPositionInRawItems still
			// refer to the old indexes until FormatOrder runs again.
			int intDest = -1;
			for (int i = 0; i <= m_nRawItemCount; i++) {
				// intDest never exceeds i, so each write lands on a slot that has already been
				// read.
				if (m_aRawItemType[i] != itemType.Empty) {
					intDest++;
					m_astrRawItem_IPsOfPreps[intDest] = m_astrRawItem_IPsOfPreps[i];
					m_aintRawItem_PrepCount[intDest] = m_aintRawItem_PrepCount[i];
					m_aintRawItem_SourceRawDataLine[intDest] = m_aintRawItem_SourceRawDataLine[i];
					m_astrRawItemAmount[intDest] = m_astrRawItemAmount[i];
					m_adateRawItemBumpTime[intDest] = m_adateRawItemBumpTime[i];
					m_aintRawItemClientNumber[intDest] = m_aintRawItemClientNumber[i];
					m_aRawItemColor[intDest] = m_aRawItemColor[i];
					m_aRawItemCookStatus[intDest] = m_aRawItemCookStatus[i];
					m_asglRawItemCookTime[intDest] = m_asglRawItemCookTime[i];
					m_aintRawItemCourseNumber[intDest] = m_aintRawItemCourseNumber[i];
					m_astrRawItemDest[intDest] = m_astrRawItemDest[i];
					m_aintRawItemFlexSequenceNumber[intDest] = m_aintRawItemFlexSequenceNumber[i];
					m_astrRawItemID[intDest] = m_astrRawItemID[i];
					m_abRawItemIsBuildItem[intDest] = m_abRawItemIsBuildItem[i];
					m_alngRawItemPriority[intDest] = m_alngRawItemPriority[i];
					m_astrRawItemQty[intDest] = m_astrRawItemQty[i];
					m_aRawItemSign[intDest] = m_aRawItemSign[i];
					m_adateRawItemStartTime[intDest] = m_adateRawItemStartTime[i];
					m_astrRawItemText[intDest] = m_astrRawItemText[i];
					m_astrRawItemTextAlt[intDest] = m_astrRawItemTextAlt[i];
					m_aRawItemType[intDest] = m_aRawItemType[i];
					m_astrRaw_Alt_Item_ID[intDest] = m_astrRaw_Alt_Item_ID[i];
					m_astrRaw_Cat_ID[intDest] = m_astrRaw_Cat_ID[i];
					m_astrRaw_Course[intDest] = m_astrRaw_Course[i];
					m_astrRaw_Dept_ID[intDest] = m_astrRaw_Dept_ID[i];
					m_abRaw_Item_Bumped_By_Touch[intDest] = m_abRaw_Item_Bumped_By_Touch[i];
					m_astrRaw_Item_Full_AltDesc[intDest] = m_astrRaw_Item_Full_AltDesc[i];
					m_astrRaw_Item_ID[intDest] = m_astrRaw_Item_ID[i];
					m_astrRaw_Item_PrintFirst[intDest] = m_astrRaw_Item_PrintFirst[i];
					m_astrRaw_Item_Priority[intDest] = m_astrRaw_Item_Priority[i];
					m_astrRaw_Item_RecipeID[intDest] = m_astrRaw_Item_RecipeID[i];
					m_abRaw_Item_Selected[intDest] = m_abRaw_Item_Selected[i];
					m_astrRaw_ItemIngredient[intDest] = m_astrRaw_ItemIngredient[i];
					m_aintRaw_ItemIngredientQty[intDest] = m_aintRaw_ItemIngredientQty[i];
					m_astrRaw_Line_ID[intDest] = m_astrRaw_Line_ID[i];
					m_astrRaw_Parent_Item[intDest] = m_astrRaw_Parent_Item[i];
				}
			}
			// The count becomes the last filled index, or -1 if every item was Empty.
			m_nRawItemCount = intDest;
		}

		public string GetClientsForConsolidatedFormattedItem(int item) {
			// Returns the distinct client numbers of the raw items behind a formatted line,
			// comma-separated in first-seen order. Positions "003007" with clients 2 and 5 give
			// "2,5", while two items for client 2 give "2". An empty positions string gives "".
			List<string> aclients = new List<string>();
			string strClient = "";
			// Integer division splits the positions into three-digit groups; a trailing partial
			// group is ignored.
			int intLength = m_astrItemsPositionInRawItems[item].Length / 3;
			for (int i = 0; i < intLength; i++) {
				int intPos = System.Convert.ToInt32(m_astrItemsPositionInRawItems[item].Substring(i * 3, 3));
				// Looks up the raw client array directly, so the raw indexes must not have moved
				// since the last PrioritizeNormal.
				strClient = m_aintRawItemClientNumber[intPos].ToString();
				//only add it once!
				if (!aclients.Contains(strClient)) {
					aclients.Add(strClient);
				}
			}

			strClient = "";
			foreach (string s in aclients) {
				if (strClient != "") {
					strClient += ",";
				}
				strClient += s;
			}
			return strClient;
		}

		/// <summary>
		/// Same flow as ConsolidateNormal, but each main goes to EvroNix_ConsolidateThisItem, which
		/// does not use the marker line.
		/// </summary>
		private void EvroNix_ConsolidateNormalNoWith() {
			try {

				// Walks the scratch copy with FindNextItem, which advances intEndItem to the line
				// where it stops. Bumps are copied straight through, and each main found is handed
				// to the per-item helper.
				order orderCopy = this.GetCopyOfFormattedItems();
				order orderConsolidated = new order();
				int intStartItem;
				int intReturnVal;

				for (int intEndItem = 0; intEndItem <= orderCopy.ItemCount; intEndItem++) {
					intReturnVal = FindNextItem(orderCopy, ref intEndItem);
					// -1 means the copy is exhausted. FindNextItem has then set intEndItem to the
					// last index, so the loop ends at the next increment.
					switch (intReturnVal) {
						case -1:
							//no more items
							break;
						case -2:
							//move bump items
							orderConsolidated.ItemCount++;
							this.CopyFormattedItem(orderCopy, intEndItem, orderConsolidated, orderConsolidated.ItemCount);
							orderCopy.ItemType[intEndItem] = itemType.Empty;
							break;
						default:
							//found a item!
							intStartItem = intReturnVal;
							EvroNix_ConsolidateThisItem(orderCopy, orderConsolidated, intStartItem);
							break;
					}
				}
				this.CopyInFormattedItemsFrom(orderConsolidated);
			}
			catch (Exception ex) {
				SharedSubs.LogError("order - EvroNix_ConsolidateNoWith Error - " + ex.ToString());
			}
		}

		private void EvroNix_RecordTheMods(order orderToBeSearched, order orderModList, int indexAtWhichToStartSearching) {
			// Copies every Modifier after the start line into orderModList until the next Main,
			// Combo or Bump. Empty lines are passed over, so modifiers already consumed do not end
			// the scan.
			for (int i = (indexAtWhichToStartSearching + 1); i <= orderToBeSearched.ItemCount; i++) {
				switch (orderToBeSearched.ItemType[i]) {
					case itemType.Main:
					case itemType.Combo:
					case itemType.Bump:
						return;
					case itemType.Modifier:
						// Writes at ItemCount + 1 and then advances the count. The copy is
						// unselected and has no raw positions, so it adds no clients or selection
						// of its own.
						this.CopyFormattedItem(orderToBeSearched, i, orderModList, orderModList.ItemCount + 1);
						orderModList.ItemCount++;
						orderModList.ItemSelected[orderModList.ItemCount] = false;
						orderModList.ItemsPositionInRawItems[orderModList.ItemCount] = "";
						// Marks the source modifier Empty so the outer walk does not handle it
						// again.
						orderToBeSearched.ItemType[i] = itemType.Empty;
						break;
				}
			}
		}

		private void EvroNix_ConsolidateModList(order orderModList, decimal mainItemQty) {
			// Merges modifiers with identical text and alternate text into their first occurrence.
			// Its quantity becomes the running sum, and later duplicates get the sentinel text
			// "Remove Remove Remove" and are packed out. For example, "BACON" with quantity "001"
			// followed by "BACON" with "002" leaves one "BACON" with "003".
			int intModQty = 0;
			for (int x = 0; x <= orderModList.ItemCount; x++) {
				intModQty = 0;
				// The running quantity restarts for each x, starting from x's own signed quantity.
				if (orderModList.ItemSign[x] == itemSign.Positive) {
					intModQty = intModQty + System.Convert.ToInt32(orderModList.ItemQty[x]);
				}
				else {
					intModQty = intModQty - System.Convert.ToInt32(orderModList.ItemQty[x]);
				}
				for (int y = (x + 1); y <= orderModList.ItemCount; y++) {
					switch (orderModList.ItemText[y]) {
						case "Remove Remove Remove":
							break;
						default:
							if (orderModList.ItemText[x] == orderModList.ItemText[y]) {
								if (orderModList.ItemTextAlt[x] == orderModList.ItemTextAlt[y]) {
									if (orderModList.ItemSign[y] == itemSign.Positive) {
										intModQty = intModQty + System.Convert.ToInt32(orderModList.ItemQty[y]);
										// Padding to three digits keeps quantities in the same
										// "001" form as other lines.
										orderModList.ItemQty[x] = intModQty.ToString().PadLeft(3, '0');
									}
									else {
										intModQty = intModQty - System.Convert.ToInt32(orderModList.ItemQty[y]);
										orderModList.ItemQty[x] = intModQty.ToString().PadLeft(3, '0');
										orderModList.ItemQty[x] = orderModList.ItemQty[x].Replace('-', '0');
									}
									// Sentinel lines are skipped as y candidates and packed out
									// below.
									orderModList.ItemText[y] = "Remove Remove Remove";
								}
							}
							break;
					}
				}
			}

			//remove empty mods created in the process
			int intIndex = -1;
			// Packs kept lines to the front in the same order, using CopyFormattedItem within one
			// order; this works because intIndex never exceeds i.
			for (int i = 0; i <= orderModList.ItemCount; i++) {
				if (orderModList.ItemText[i] != "Remove Remove Remove") {
					intIndex++;
					this.CopyFormattedItem(orderModList, i, orderModList, intIndex);
				}
			}
			orderModList.ItemCount = intIndex;
		}

		private void ConsolidateNormal() {
			try {
				// Same walk as the variant above, but each main is handed to ConsolidateThisItem.
				order orderCopy = this.GetCopyOfFormattedItems();
				order orderConsolidated = new order();
				int intStartItem;
				int intReturnVal;

				for (int intEndItem = 0; intEndItem <= orderCopy.ItemCount; intEndItem++) {
					// Rebinds the loop variable to where the search stopped, so lines passed over
					// as Empty or Modifier are not visited again.
					intReturnVal = FindNextItem(orderCopy, ref intEndItem);
					switch (intReturnVal) {
						case -1:
							//no more items
							break;
						case -2:
							//move bump items
							orderConsolidated.ItemCount++;
							this.CopyFormattedItem(orderCopy, intEndItem, orderConsolidated, orderConsolidated.ItemCount);
							//remove source item
							orderCopy.ItemType[intEndItem] = itemType.Empty;
							break;
						default:
							//found a item!
							intStartItem = intReturnVal;
							ConsolidateThisItem(orderCopy, orderConsolidated, intStartItem);
							break;
					}
				}
				this.CopyInFormattedItemsFrom(orderConsolidated);
			}
			catch (Exception ex) {
				SharedSubs.LogError("order - ConsolidateNormal Error - " + ex.ToString());
			}
		}

		public int FindPreviousMainItem(int indexAtWhichToStartSearching) {
			//Returns Index of a Previous Main|Combo item.  If no more items are found, returns -1 ( Start of Ticket ).
			int retValue;
			// Walks backward over this order's formatted lines, starting at the given index
			// inclusive, and returns the first Main or Combo. For types Main, Modifier, Modifier
			// and start 2, it returns 0. Lines before the first main yield -1.
			int myIndex = indexAtWhichToStartSearching;
			while (myIndex >= 0) {
				switch (this.ItemType[myIndex]) {
					case itemType.Main:
					case itemType.Combo:
						retValue = myIndex;
						return retValue;
					default:
						myIndex--;
						break;
				}
			}
			return -1;
		}

		private int FindNextItem(order orderToBeSearched, ref int indexAtWhichToStartSearching) {
			//Returns Index of a Main|Combo item
			//Returns -1, because no more items are found
			//Returns -2, when the next object in a bump item

			int retValue;
			// A negative start is treated as 0.
			if (indexAtWhichToStartSearching < 0) indexAtWhichToStartSearching = 0;
			for (int i = indexAtWhichToStartSearching; i <= orderToBeSearched.ItemCount; i++) {
				// The ref argument tracks each index scanned, so on return it points at the Main,
				// Combo or Bump found, or at the last index when nothing was found. With types
				// Empty, Modifier, Main and start 0, the method returns 2 and sets the argument to
				// 2. An empty list leaves the argument at the clamped start and returns -1.
				indexAtWhichToStartSearching = i;
				switch (orderToBeSearched.ItemType[i]) {
					case itemType.Main:
					case itemType.Combo:
						retValue = i;
						return retValue;
					case itemType.Bump:
						// Bump lines return -2 rather than their index; the caller reads the index
						// from the ref argument.
						return -2;
					default:
						//do nothing
						break;
				}
			}
			return -1;
		}

		private void RecordTheMods(order orderToBeSearched, order orderModList, int indexAtWhichToStartSearching) {
			string strMainQty;
			itemSign MainSign;
			// The main's quantity and sign go onto the "With" marker line. This lets the mod list
			// consolidation merge marker groups and later decide whether to show the marker.
			strMainQty = orderToBeSearched.ItemQty[indexAtWhichToStartSearching];
			MainSign = orderToBeSearched.ItemSign[indexAtWhichToStartSearching];
			bool bAddWithForFirstMod = true;

			for (int i = (indexAtWhichToStartSearching + 1); i <= orderToBeSearched.ItemCount; i++) {
				switch (orderToBeSearched.ItemType[i]) {
					case itemType.Main:
					case itemType.Combo:
					case itemType.Bump:
						return;
					case itemType.Modifier:
						// The marker is added once, before the first modifier, with that
						// modifier's destination and the main's PrintFirst. A main without
						// modifiers gets no marker.
						if (bAddWithForFirstMod) {
							AddWithLine(orderModList, strMainQty, MainSign, orderToBeSearched.ItemDest[i], orderToBeSearched.ItemPrintFirst[indexAtWhichToStartSearching]);
						}
						//signs of mod and main don't matter, we want the WITH always inserted
						bAddWithForFirstMod = false;

						// A modifier whose quantity string equals the main's is copied once;
						// otherwise it is copied as many times as its own quantity, and each copy
						// gets quantity "001". With main "002", modifier "002" gives one line and
						// modifier "004" gives four. The comparison is on strings, so "2" and
						// "002" count as different.
						int intModQty = 1;
						if (orderToBeSearched.ItemQty[i] != orderToBeSearched.ItemQty[indexAtWhichToStartSearching]) {
							intModQty = System.Convert.ToInt32(orderToBeSearched.ItemQty[i]);
						}

						for (int k = 0; k < intModQty; k++) {
							orderModList.ItemCount++;
							this.CopyFormattedItem(orderToBeSearched, i, orderModList, orderModList.ItemCount);
							orderModList.ItemQty[orderModList.ItemCount] = "001";
							orderModList.ItemSelected[orderModList.ItemCount] = false;
							orderModList.ItemsPositionInRawItems[orderModList.ItemCount] = "";
							// The source modifier is marked Empty so later scans skip it.
							orderToBeSearched.ItemType[i] = itemType.Empty;
						}
						break;
				}
			}
		}

		private void ConsolidateModList(order orderModList, decimal mainItemQty) {
			// Expects groups that each start with a marker line whose text is "With With With With
			// ", followed by its modifiers. The first loop gives each marker two keys:
			// ItemPriority counts the modifiers after it, and RawItemPriority sums the modifiers'
			// hashes of quantity, text and alternate text.
			int intMyPriority = 0;
			for (int i = 0; i <= orderModList.ItemCount; i++) {
				switch (orderModList.ItemText[i]) {
					// A marker sets which group the following modifiers count into. The continue
					// applies to the for loop, so the marker itself is not counted.
					case "With With With With ":
						intMyPriority = i;
						continue;
				}
				//need this other bit of code to handle CVMIMD - additional test item
				//Bobbys Sketti with Smoked Sausage
				//1.  Bobbys Sketti - priority 100*10^5
				//2.  with 	
				//3.  Smoked sausage qty 1 prosame
				//4.  with
				//5.  Smoked Sausage qty 1 meat sauce
				//6.  with -----> these four records are concatenated into one line versus two, Mainpriority (100*5^100) is not the parent of priority

				orderModList.ItemPriority[intMyPriority]++;

				//create new priority using text/qty/textalt of all mods concatenated
				long lngtemp = 0;
				// Stores each modifier's hash of quantity, text and alternate text in its
				// RawItemPriority, which starts at 0 in a freshly constructed mod list.
				string strTemp = orderModList.ItemQty[i] + orderModList.ItemText[i] + orderModList.ItemTextAlt[i];
				lngtemp = lngtemp + GetHashCode(strTemp);
				orderModList.RawItemPriority[i] = lngtemp;

				// The marker's key is the sum of its modifiers' hashes, so two groups with the
				// same modifiers in any order get the same key.
				orderModList.RawItemPriority[intMyPriority] += orderModList.RawItemPriority[i];
			}

			//pass1 - combine identical mods
			for (int i = 0; i <= orderModList.ItemCount; i++) {
				// Pass 1 merges whole groups. A later marker with the same modifier count and hash
				// sum adds its quantity to the earlier marker, and that later marker and its
				// modifiers are replaced by the sentinel. Two groups of quantity "001", each with
				// one "NO SALT", become one group of "002".
				switch (orderModList.ItemText[i]) {
					case "With With With With ":
						for (int x = (i + 1); x <= orderModList.ItemCount; x++) {
							switch (orderModList.ItemText[x]) {
								case "With With With With ":
									if (orderModList.ItemPriority[i] == orderModList.ItemPriority[x]) {
										if (orderModList.RawItemPriority[i] == orderModList.RawItemPriority[x]) {
											orderModList.ItemQty[i] = (System.Convert.ToInt32(orderModList.ItemQty[i]) + System.Convert.ToInt32(orderModList.ItemQty[x])).ToString().PadLeft(3, '0');
											// Marks the matched marker at x and the
											// ItemPriority[x] modifier lines after it, which is
											// the whole group.
											for (int y = x; y <= (x + orderModList.ItemPriority[x]); y++) {
												orderModList.ItemText[y] = "Remove Remove Remove";
											}
										}
									}
							        break;
								default:
									//do nothing
									break;
							}
						}
						break;
					default:
						//do nothing
						break;
				}
			}

			//pass2 - combine identical mods
			for (int i = 0; i <= orderModList.ItemCount; i++) {
				// Pass 2 merges duplicate modifiers inside each remaining group, adding the later
				// quantity to the earlier line.
				switch (orderModList.ItemText[i]) {
					case "With With With With ":
						for (int x = (i + 1); x <= orderModList.ItemCount; x++) {
							switch (orderModList.ItemText[x]) {
								case "With With With With ":
									// Setting x past ItemCount stops at the next marker, so pass 2
									// examines only the modifiers between marker i and the next
									// marker.
									x = orderModList.ItemCount + 1; //only go through this once, then break out
									break;
								case "Remove Remove Remove":
									//do nothing
									break;
								default:
									// Compares against later modifiers up to the next marker;
									// lines already replaced by the sentinel are skipped on both
									// sides.
									for (int y = x + 1; y <= orderModList.ItemCount; y++) {
										switch (orderModList.ItemText[y]) {
											case "With With With With ":
												y = orderModList.ItemCount + 1;
												break;
											case "Remove Remove Remove":
												//do nothing
												break;
											default:
												if (orderModList.ItemText[x] == orderModList.ItemText[y]) {
													if (orderModList.ItemTextAlt[x] == orderModList.ItemTextAlt[y]) {
														orderModList.ItemQty[x] = (System.Convert.ToInt32(orderModList.ItemQty[x]) + System.Convert.ToInt32(orderModList.ItemQty[y])).ToString().PadLeft(3, '0');
														orderModList.ItemText[y] = "Remove Remove Remove";
													}
												}
												break;
										}
									}
							        break;
							}
						}
						break;
					default:
						//do nothing
						break;
				}
			}

			//pass3 - remove "with" if empty
			for (int i = 0; i <= orderModList.ItemCount; i++) {
				// Pass 3 resolves the markers: with a main quantity of 1 or -1 they are dropped,
				// and otherwise they are replaced by the caption from CVM.Options.Caption_With.
				if (orderModList.ItemText[i] == "With With With With ") {
					if (mainItemQty == 1 || mainItemQty == -1) {
						orderModList.ItemText[i] = "Remove Remove Remove";
					}
					else {
						orderModList.ItemText[i] = CVM.Options.Caption_With;
						orderModList.ItemTextAlt[i] = CVM.Options.Caption_With;
					}
				}
			}

			//remove empty mods created in the process and assign new order modlist
			int intIndex = -1;
			// Packs kept lines to the front. ItemCount then becomes the last kept index, or -1 if
			// nothing is left.
			for (int i = 0; i <= orderModList.ItemCount; i++) {
				if (orderModList.ItemText[i] != "Remove Remove Remove") {
					intIndex++;
					this.CopyFormattedItem(orderModList, i, orderModList, intIndex);
				}
			}
			orderModList.ItemCount = intIndex;
		}

		private void ConsolidateIdentical() {
			try {
				//copy this order into a tmp order
				order orderCopy = this.GetCopyOfFormattedItems();
				// Checksums must be computed before the walk, because
				// identical_ConsolidateThisItem compares mains by text, alternate text, PrintFirst
				// and this checksum, and the walk empties modifiers as it goes.
				identical_CreateChecksums(orderCopy);
				order orderConsolidated = new order();
				int intStartItem;
				int intReturnVal;

				for (int intEndItem = 0; intEndItem <= orderCopy.ItemCount; intEndItem++) {
					// Same advance-by-ref walk as ConsolidateNormal.
					intReturnVal = identical_FindNextItem(orderCopy, ref intEndItem);
					switch (intReturnVal) {
						case -1:
							//no more items
							break;
						case -2:
							//move bump items
							orderConsolidated.ItemCount++;
							this.CopyFormattedItem(orderCopy, intEndItem, orderConsolidated, orderConsolidated.ItemCount);
							//remove source item
							orderCopy.ItemType[intEndItem] = itemType.Empty;
							break;
						default:
							//found a item!
							intStartItem = intReturnVal;
							identical_ConsolidateThisItem(orderCopy, orderConsolidated, intStartItem);
							break;
					}
				}
				this.CopyInFormattedItemsFrom(orderConsolidated);
			}
			catch (Exception ex) {
				SharedSubs.LogError("order - ConsolidateIdentical Error - " + ex.ToString());
			}
		}

		private void identical_CreateChecksums(order myOrder) {
			// Index of the Main or Combo that the following modifiers add into; -1 means the
			// current modifiers have no owner.
			int tmpIntMain = -1;

			for (int intMyIndex = 0; intMyIndex <= myOrder.ItemCount; intMyIndex++) {
				switch (myOrder.ItemType[intMyIndex]) {
					case itemType.Main:
					case itemType.Combo:
						tmpIntMain = intMyIndex;
						// A main's key starts as the hash of its text, alternate text and
						// PrintFirst, stored in the scratch copy's RawItemPriority.
						myOrder.RawItemPriority[tmpIntMain] = GetHashCode(myOrder.ItemText[tmpIntMain] + myOrder.ItemTextAlt[tmpIntMain] + myOrder.ItemPrintFirst[tmpIntMain]);
						break;
					case itemType.Modifier:
						// Each modifier under a main adds its hash of quantity, text, alternate
						// text and PrintFirst, so two mains match only if their modifiers hash to
						// the same total. The modifier's own slot is zeroed.
						if (tmpIntMain > -1) {
							//create new priority using text/qty/textalt of all mods concatenated
							myOrder.RawItemPriority[tmpIntMain] += GetHashCode(myOrder.ItemQty[intMyIndex] + myOrder.ItemText[intMyIndex] + myOrder.ItemTextAlt[intMyIndex] + myOrder.ItemPrintFirst[intMyIndex]);
							myOrder.RawItemPriority[intMyIndex] = 0;
						}
						break;
					default:
						// Any other type, including Bump and Empty, ends the current main's group,
						// so modifiers after it are not added to any main.
						tmpIntMain = -1;
						myOrder.RawItemPriority[intMyIndex] = 0;
						break;
				}
			}
		}

		/// <summary>
		/// Declared static with a string parameter, so calls in this class that pass a string reach
		/// this method rather than object.GetHashCode().
		/// </summary>
		public static int GetHashCode(string value) {
			// Sums each character code times 31, combined by exclusive-or with the number of
			// characters after it. For "AB": 65 × 31 = 2015, XOR 1 gives 2014; 66 × 31 = 2046, XOR
			// 0 gives 2046; the total is 4060.
			int hash = 0;
			for (int i = 0; i < value.Length; i++) {
				hash += ((value[i]) * (31)) ^ (value.Length - (i + 1));
			}
			return hash;
		}

		private int identical_FindNextItem(order orderToBeSearched, ref int indexAtWhichToStartSearching) {
			//Returns Index of a Main|Combo item
			//Returns -1, because no more items are found
			//Returns -2, when the next object in a bump item
			if (indexAtWhichToStartSearching < 0) indexAtWhichToStartSearching = 0;
			// Same contract as FindNextItem: returns a Main or Combo index, -2 at a Bump, or -1
			// when none is left, and leaves the ref argument on the line where it stopped.
			for (int i = indexAtWhichToStartSearching; i <= orderToBeSearched.ItemCount; i++) {
				indexAtWhichToStartSearching = i;
				switch (orderToBeSearched.ItemType[i]) {
					case itemType.Main:
					case itemType.Combo:
						return i;
					case itemType.Bump:
						return -2;
					default:
						//do nothing
						break;
				}
			}
			return -1;
		}

		private void identical_ConsolidateThisItem(order orderToBeSearched, order consolidatedOrder, int indexAtWhichToStartSearching) {
			if (indexAtWhichToStartSearching < 0) indexAtWhichToStartSearching = 0;
			// The match key is the start line's text, alternate text, PrintFirst and checksum.
			// Every later Main or Combo with the same key, up to the next bump, is merged into one
			// line.
			String strTextToMatch = orderToBeSearched.ItemText[indexAtWhichToStartSearching];
			String strAltTextToMatch = orderToBeSearched.ItemTextAlt[indexAtWhichToStartSearching];
			itemType myItemType = orderToBeSearched.ItemType[indexAtWhichToStartSearching];
			String strItemPrintFirstToMatch = orderToBeSearched.ItemPrintFirst[indexAtWhichToStartSearching];
			long lngMyPriority = orderToBeSearched.RawItemPriority[indexAtWhichToStartSearching];

			decimal dcmTotalQty = 0;
			order orderModList = new order(); //this will be a list of ONE mod only -- but multiple instances if needed are allows
			String strPositionsInRawItems = "";

			// Modifiers are recorded from the first occurrence only. Because the checksum includes
			// modifiers, merged occurrences share the same modifier hashes, and their own
			// modifiers are discarded below.
			identical_RecordTheMods(orderToBeSearched, orderModList, indexAtWhichToStartSearching);

			//pass1 - rollup main items

			for (int intEndItem = indexAtWhichToStartSearching; intEndItem <= orderToBeSearched.ItemCount; intEndItem++) {
				itemType t = orderToBeSearched.ItemType[intEndItem];
				switch (t) {
					case itemType.Main:
					case itemType.Combo:
						// The start line matches its own key, so this loop also counts its
						// quantity.
						if (orderToBeSearched.ItemText[intEndItem] == strTextToMatch & orderToBeSearched.ItemTextAlt[intEndItem] == strAltTextToMatch & orderToBeSearched.ItemPrintFirst[intEndItem] == strItemPrintFirstToMatch & orderToBeSearched.RawItemPriority[intEndItem] == lngMyPriority) {
							decimal dcmQty = System.Convert.ToDecimal(orderToBeSearched.ItemQty[intEndItem]);
							// Non-positive lines count negatively: quantities "002" positive,
							// "001" positive and "001" negative total 2.
							if (orderToBeSearched.ItemSign[intEndItem] != itemSign.Positive) dcmQty = dcmQty * -1;
							dcmTotalQty = dcmTotalQty + dcmQty;
							// Concatenates the three-digit raw positions of every merged line, so
							// the result covers all their clients.
							strPositionsInRawItems += orderToBeSearched.ItemsPositionInRawItems[intEndItem];
							orderToBeSearched.ItemType[intEndItem] = itemType.Empty;
								
							//remove modlist for this item
							for (int i2 = (intEndItem + 1); i2 <= orderToBeSearched.ItemCount; i2++) {
								// Empties the modifiers directly after a merged line. For the
								// first occurrence identical_RecordTheMods has already emptied
								// them, so this scan stops at once on an Empty line.
								t = orderToBeSearched.ItemType[i2];
								switch (t) {
									case itemType.Empty:
									case itemType.Main:
									case itemType.Combo:
									case itemType.Bump:
										i2 = orderToBeSearched.ItemCount + 1;
										break;
									case itemType.Modifier:
										orderToBeSearched.ItemType[i2] = itemType.Empty;
										break;
								}
							}
						}
						break;
					case itemType.Bump:
						// A bump ends the search, so identical lines in different bump groups stay
						// separate.
						intEndItem = orderToBeSearched.ItemCount;
						break;
				}
			}


			//add consolidated item
			consolidatedOrder.ItemCount++;
			consolidatedOrder.ItemText[consolidatedOrder.ItemCount] = strTextToMatch;
			consolidatedOrder.ItemTextAlt[consolidatedOrder.ItemCount] = strAltTextToMatch;
			consolidatedOrder.ItemType[consolidatedOrder.ItemCount] = myItemType;
			// A total of 0 or more is stored as positive with three-digit padding, so 2 gives
			// "002". A negative total is stored without its minus sign and flagged Negative, so -3
			// gives "003".
			if (dcmTotalQty >= 0) {
				consolidatedOrder.ItemQty[consolidatedOrder.ItemCount] = dcmTotalQty.ToString().PadLeft(3, '0');
				consolidatedOrder.ItemSign[consolidatedOrder.ItemCount] = itemSign.Positive;
			}
			else {
				consolidatedOrder.ItemQty[consolidatedOrder.ItemCount] = dcmTotalQty.ToString().TrimStart('-').PadLeft(3, '0');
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
			// The merged line starts unselected; its other fields come from the first occurrence.
			consolidatedOrder.ItemSelected[consolidatedOrder.ItemCount] = false;
			consolidatedOrder.ItemsPositionInRawItems[consolidatedOrder.ItemCount] = strPositionsInRawItems;
			consolidatedOrder.ItemBumpedByTouch[consolidatedOrder.ItemCount] = orderToBeSearched.ItemBumpedByTouch[indexAtWhichToStartSearching];

			//add item modifiers
			if (orderModList.ItemCount > -1) {
				for (int j = 0; j <= orderModList.ItemCount; j++) {
					consolidatedOrder.ItemCount++;
					CopyFormattedItem(orderModList, j, consolidatedOrder, consolidatedOrder.ItemCount);
				}
			}
		}

		private void identical_RecordTheMods(order orderToBeSearched, order orderModList, int indexAtWhichToStartSearching) {
			int intModifierorderModQty = 0;

			for (int i = (indexAtWhichToStartSearching + 1); i <= orderToBeSearched.ItemCount; i++) {
				switch (orderToBeSearched.ItemType[i]) {
					case itemType.Main:
					case itemType.Combo:
					case itemType.Bump:
						return;
					case itemType.Modifier:
						// For this POS type, a modifier whose quantity string differs from the
						// main's is repeated that many times, and each copy keeps its original
						// quantity; equal strings give one copy. Main "002" with modifier "003"
						// gives three lines, each showing "003".
						if (CVM.PosType == posType.MaitreD_2005) {
							intModifierorderModQty = 1;
							if (orderToBeSearched.ItemQty[i] != orderToBeSearched.ItemQty[indexAtWhichToStartSearching]) {
								intModifierorderModQty = System.Convert.ToInt32(orderToBeSearched.ItemQty[i]);
							}

							for (int j = 0; j < intModifierorderModQty; j++) {
								orderModList.ItemCount++;
								this.CopyFormattedItem(orderToBeSearched, i, orderModList, orderModList.ItemCount);
								orderModList.ItemSelected[orderModList.ItemCount] = false;
								orderModList.ItemsPositionInRawItems[orderModList.ItemCount] = "";
								orderToBeSearched.ItemType[i] = itemType.Empty;
							}
						}
						else {
							// For other POS types each modifier is copied once.
							intModifierorderModQty = 1;
							for (int j = 0; j < intModifierorderModQty; j++) {
								orderModList.ItemCount++;
								this.CopyFormattedItem(orderToBeSearched, i, orderModList, orderModList.ItemCount);
								orderModList.ItemSelected[orderModList.ItemCount] = false;
								orderModList.ItemsPositionInRawItems[orderModList.ItemCount] = "";
								orderToBeSearched.ItemType[i] = itemType.Empty;
							}
						}
						break;
					default:
						break;
				}
			}
		}

		private void ConsolidateRemoveMods() {
			try {

				//remove mod lines
				order orderSimpleOrder = new order();
				// The first pass keeps only Main, Combo and Bump lines, packed from index 0;
				// modifiers and every other type are dropped.
				int intSimpleOrderIndex = -1;
				for (int i = 0; i <= m_nItemCount; i++) {
					switch (m_aItemType[i]) {
						case itemType.Main:
						case itemType.Combo:
						case itemType.Bump:
							intSimpleOrderIndex++;
							CopyFormattedItem(this, i, orderSimpleOrder, intSimpleOrderIndex);
							break;
						case itemType.Empty:
							break;
					}
				}
				// Set after the loop because the copies were placed by intSimpleOrderIndex, not
				// through ItemCount.
				orderSimpleOrder.ItemCount = intSimpleOrderIndex;

				//remove duplicate items
				order orderConsolidated = new order();
				// Second pass: mains and combos go to ConsolidateThisItemWithNoMods, and a bump
				// appends every still non-Empty line from 0 through that bump, in order.
				for (int i = 0; i <= orderSimpleOrder.ItemCount; i++) {
					switch (orderSimpleOrder.ItemType[i]) {
						case itemType.Main:
						case itemType.Combo:
							ConsolidateThisItemWithNoMods(orderSimpleOrder, orderConsolidated, i);
							break;
						case itemType.Bump:
							MoveRemainingItemsWithMods(orderSimpleOrder, orderConsolidated, ref i);
							break;
					}
				}

				//move everything back into formattedItems
				this.CopyInFormattedItemsFrom(orderConsolidated);
			}
			catch (Exception ex) {
				SharedSubs.LogError("order - ConsolidateRemoveMods Error - " + ex.ToString());
			}
		}

		private void ConsolidateByCustomerNumber() {
			try {

				// Regroups lines by client, with client numbers in ascending order. Each group is
				// introduced by a header line, groups are separated by a blank line, and all bump
				// lines move to the end. Clients 2, 1, 2 give the group for 1 followed by the
				// group for 2.
				order orderFormattedItems = this.GetCopyOfFormattedItems();
				order orderConsolidated = new order();
				List<int> aCustomers = new List<int>();

				//get customer count
				for (int i = 0; i <= orderFormattedItems.ItemCount; i++) {
					// Every formatted line contributes its client number, bumps included, so a
					// client number that appears only on a bump still gets a header with no lines
					// under it.
					if (!aCustomers.Contains(orderFormattedItems.ItemClientNumber[i])) {
						aCustomers.Add(orderFormattedItems.ItemClientNumber[i]);
					}
				}

				//make sure customers are numerically incremented, from lowest to highest
				aCustomers.Sort();

				// With no formatted lines the list is empty, and the formatted lines are left as
				// they were.
				if (aCustomers.Count > 0) {
					//create lines for all items for each customer - Add Consolidated Items
					for (int j = 0; j < aCustomers.Count; j++) {
						AddCustomerNumberLine(orderConsolidated, aCustomers[j]);
						for (int i = 0; i <= orderFormattedItems.ItemCount; i++) {
							// Within a group, lines keep their original relative order. Modifiers
							// are placed by their own client number, not by their main's.
							if (orderFormattedItems.ItemClientNumber[i] == aCustomers[j]) {
								switch (orderFormattedItems.ItemType[i]) {
									case itemType.Main:
									case itemType.Combo:
									case itemType.Modifier:
										MoveLineFromSourceToDest(orderFormattedItems, orderConsolidated, i);
										break;
									case itemType.Bump:
										//don't move bump lines, within customer grouping
										break;
								}
							}
						}
						//make a blank seperator line
						if (j < aCustomers.Count - 1) {
							// The separator goes between groups only, not after the last one.
							AddBlankLine(orderConsolidated, aCustomers[j]);
						}
					}

					//put back any leftover bump lines
					for (int i = 0; i <= orderFormattedItems.ItemCount; i++) {
						// Bump lines are appended after all groups, in original order. Lines of
						// other types are not copied and disappear.
						switch (orderFormattedItems.ItemType[i]) {
							case itemType.Bump:
								MoveLineFromSourceToDest(orderFormattedItems, orderConsolidated, i);
								break;
							default:
								//main, combos, modifiers were all moved appropriatly in customer loop
								break;
						}
					}

					//move everything back into formattedItems
					this.CopyInFormattedItemsFrom(orderConsolidated);
				}
			}
			catch (Exception ex) {
				SharedSubs.LogError("order - ConsolidateByCustomerNumber Error - " + ex.ToString());
			}
		}

		//make this the only instance of creating a "with" line
		private void AddWithLine(order dest, string strWithQty, itemSign WithSign, string strItemDest, string strItemPrintFirst) {
			// Appends the marker line at the next index. Its text and alternate text must stay
			// exactly "With With With With " (20 characters), because ConsolidateModList
			// recognises markers by that string.
			dest.ItemCount++;
			dest.ItemText[dest.ItemCount] = "With With With With ";
			dest.ItemTextAlt[dest.ItemCount] = "With With With With ";
			// The main's quantity and sign are carried on the marker so group merging can add
			// quantities and pass 3 can test for ±1.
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

		private void AddCustomerNumberLine(order dest, int nCustomerNumber) {
			dest.ItemCount++;
			// The text is "--", the customer caption, a space and the number, padded with '-' to
			// 20 characters: caption "Cust" and customer 3 give "--Cust 3------------". Longer
			// text is not cut.
			dest.ItemText[dest.ItemCount] = ("--" + CVM.Options.Caption_Customer + " " + nCustomerNumber.ToString()).PadRight(20, '-');
			dest.ItemTextAlt[dest.ItemCount] = "        ";
			// Typed as a Main with quantity "000" and Bumped status, and given client and course
			// -1 so it belongs to no real client.
			dest.ItemType[dest.ItemCount] = itemType.Main;
			dest.ItemQty[dest.ItemCount] = "000";
			dest.ItemSign[dest.ItemCount] = itemSign.Positive;
			// The destination is this monitor's FunctionsAs with leading zeros removed, so "03"
			// gives "3".
			dest.ItemDest[dest.ItemCount] = CVM.Options.FunctionsAs.TrimStart('0'); //default
			dest.ItemColor[dest.ItemCount] = CVM.Options.Color_WithText;
			dest.ItemCookStatus[dest.ItemCount] = itemCookStatus.Bumped;
			dest.ItemPriority[dest.ItemCount] = 0;
			dest.ItemStartTime[dest.ItemCount] = new DateTime();
			dest.ItemCookTime[dest.ItemCount] = 0;
			dest.ItemBumpTime[dest.ItemCount] = new DateTime();
			dest.ItemClientNumber[dest.ItemCount] = -1;
			dest.ItemCourseNumber[dest.ItemCount] = -1;
			dest.ItemRecipeID[dest.ItemCount] = "";
			dest.ItemPrintFirst[dest.ItemCount] = "0";
			dest.ItemSelected[dest.ItemCount] = false;
			dest.ItemsPositionInRawItems[dest.ItemCount] = "";
			dest.ItemBumpedByTouch[dest.ItemCount] = false;
		}

		private void AddBlankLine(order dest, int nCustomerNumber) {
			// The text is twenty spaces, with the same Main type, "000" quantity and Bumped status
			// as the customer header.
			dest.ItemCount++;
			dest.ItemText[dest.ItemCount] = "                    ";
			dest.ItemTextAlt[dest.ItemCount] = "        ";
			dest.ItemType[dest.ItemCount] = itemType.Main;
			dest.ItemQty[dest.ItemCount] = "000";
			dest.ItemSign[dest.ItemCount] = itemSign.Positive;
			dest.ItemDest[dest.ItemCount] = CVM.Options.FunctionsAs.TrimStart('0'); //default
			dest.ItemColor[dest.ItemCount] = CVM.Options.Color_WithText;
			dest.ItemCookStatus[dest.ItemCount] = itemCookStatus.Bumped;
			dest.ItemPriority[dest.ItemCount] = 0;
			dest.ItemStartTime[dest.ItemCount] = new DateTime();
			dest.ItemCookTime[dest.ItemCount] = 0;
			dest.ItemBumpTime[dest.ItemCount] = new DateTime();
			dest.ItemClientNumber[dest.ItemCount] = -1;
			dest.ItemCourseNumber[dest.ItemCount] = -1;
			dest.ItemRecipeID[dest.ItemCount] = "";
			dest.ItemPrintFirst[dest.ItemCount] = "0";
			dest.ItemSelected[dest.ItemCount] = false;
			dest.ItemsPositionInRawItems[dest.ItemCount] = "";
			dest.ItemBumpedByTouch[dest.ItemCount] = false;
		}

		private void MoveLineFromSourceToDest(order source, order dest, int sourceIndex) {
			// Moves only lines that are not already Empty, and marks each moved line Empty so the
			// later bump sweep never copies a line a second time.
			if (source.ItemType[sourceIndex] != itemType.Empty) {
				dest.ItemCount++;
				CopyFormattedItem(source, sourceIndex, dest, dest.ItemCount);
				source.ItemType[sourceIndex] = itemType.Empty;
			}
		}
	}
}
