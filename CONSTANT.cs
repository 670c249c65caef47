/*
 * Holds the shared limits, packet type names, packet lengths and network ports, plus a few static
 * switches that can change at run time. A packet type string and a port are passed together when
 * sending. redirTable, for example, sends ReDirRequest with no payload and ReDirUpdate with a
 * serialized table, to peer stations on PORT_CVMDEVICE and to utilities on PORT_CVMUTILITY. The
 * const values are compiled into each place that reads them, so changing one means rebuilding that
 * code. The static bools are ordinary fields, so any code can change them while the program runs.
 */
using System;

namespace TORNEREL
{
static class CONSTANT
{
    /// <summary>
    /// Device slot 0 is the display station itself, and other devices start at 1.
    /// </summary>
    public const Int32  MAX_DEVICES = 10;             /*display cvm is 0, other devices start at 1 */
    /// <summary>
    /// These are fixed capacity counts. MAX_ITEMS is 203, which is not a round number like the
    /// limits next to it.
    /// </summary>
    public const Int32  MAX_ORDERS = 100;
    public const Int32  MAX_ITEMS = 203;
    public const Int32  MAX_HEADERS = 5;
    public const Int32  MAX_FOOTERS = 5;
    public const Int32  DEMO_COUNT = 25;

    /// <summary>
    /// These two status-box caps are set separately: 10 entries for the text-keyed cap and 64 for
    /// the WS-keyed cap.
    /// </summary>
    public const Int32 MAX_STATUS_BOX_COLOR_BY_TEXT = 10; 
    public const Int32 MAX_STATUS_BOX_COLOR_BY_WS = 64; 

    /// <summary>
    /// Both markers are 20 characters long.
    /// </summary>
    public const string WITH_MARKER = "With With With With ";
    public const string REMOVE_MARKER = "Remove Remove Remove";

		/// <summary>
		/// Each fixed-size packet type is followed on the next line by its length constant. An
		/// MD2005 packet has length 143.
		/// </summary>
		public const string PACKET_TYPE_MD2005 = "CVMIMD";
		public const int PACKET_LENGTH_MD2005 = 143;
		
		/// <summary>
		/// The CVM001 variant has length 149, which is six more than the plain MD2005 packet.
		/// </summary>
		public const string PACKET_TYPE_MD2005_CVM001 = "CVM001";
		public const int PACKET_LENGTH_MD2005_CVM001 = 149;
		
		/// <summary>
		/// The TTLV type has no length constant of its own, while the hybrid type has a fixed
		/// length of 500.
		/// </summary>
		public const string PACKET_TYPE_TTLV_CVM002 = "CVM002";
		public const string PACKET_TYPE_HYBRID_CVM002 = "CVMHYB";
		public const int PACKET_LENGTH_HYBRID_CVM002 = 500;
				public const string PACKET_TYPE_GENERIC_GEN001 = "GEN001";
		public const int PACKET_LENGTH_GENERIC_GEN001 = 250;
		/// <summary>
		/// This type name has 11 characters, unlike the six-character codes above it.
		/// </summary>
		public const string PACKET_TYPE_TELBEVEX402 = "TELBEVEX402";
		public const int PACKET_LENGTH_TELBEVEX402 = 150;
		/// <summary>
		/// Neither the break-in type nor the version 8 type has a length constant.
		/// </summary>
		public const string PACKET_TYPE_MD2005_BREAKIN = "MD2005_BreakIn";
		public const string PACKET_TYPE_MDVER8 = "MDVer8";		

		/// <summary>
		/// These three names refer to printer outputs and have no length constants.
		/// </summary>
		public const string PACKET_TYPE_UP700 = "SharpUP700";
		public const string PACKET_TYPE_NETWORKPRINTER = "NetworkPrinter";
		public const string PACKET_TYPE_PRINTER_COM = "SerialPrinterCOM";
		
		/// <summary>
		/// redirTable.RequestReDir sends the request type with a null payload. SendReDir sends the
		/// update type with the table, serialized one byte per slot.
		/// </summary>
		public const string PACKET_TYPE_REDIR_REQUEST = "ReDirRequest";
		public const string PACKET_TYPE_REDIR_UPDATE = "ReDirUpdate";
		public const string PACKET_TYPE_REDIR_REQUEST_UTIL = "ReDirRequest_CVMUtility";
		public const string PACKET_TYPE_GLOBALBUMP = "GlobalBump";
		public const string PACKET_TYPE_GLOBALUNBUMP = "GlobalUnBump";
		public const string PACKET_TYPE_GLOBALPARK = "GlobalPark";
		public const string PACKET_TYPE_GLOBALUNPARK = "GlobalUnPark";
		public const string PACKET_TYPE_GLOBALSCREENMODE = "GlobalScreenMode";
		public const string PACKET_TYPE_TIMING_ITEMBUMPED = "Timing_ItemBumped";
		public const string PACKET_TYPE_TIMING_ITEMFIRED = "Timing_ItemFired";
		public const string PACKET_TYPE_TIMING_ITEMDISCOVERY = "Timing_ItemDiscovery";
		public const string PACKET_TYPE_TIMING_ITEMDISCOVERY_REQUEST = "Timing_ItemDiscoveryRequest";
		public const string PACKET_TYPE_TIMING_ORDERBUMPED = "Timing_OrderBumped";
		public const string PACKET_TYPE_TIMING_ORDERFIRED = "Timing_OrderFired";
		public const string PACKET_TYPE_TIMING_UTIL_DELETEALLFILES = "Timing_Util_DeleteAllFiles";		
		public const string PACKET_TYPE_TIMING_UTIL_DELETEFILE = "Timing_Util_DeleteFile";		
		public const string PACKET_TYPE_TIMING_UTIL_SAVEFILE = "Timing_Util_SaveFile";		
		public const string PACKET_TYPE_NEWVERSION = "NewVersion";
		public const string PACKET_TYPE_NEWSCREENSAVERIMAGE = "NewScreenSaverImage";
		public const string PACKET_TYPE_REQUESTSCREENSAVERIMAGE = "RequestScreenSaverImage";
		public const string PACKET_TYPE_CLEANSCREENSAVERFOLDER = "CleanScreenSaverFolder";
		public const string PACKET_TYPE_OPTIONS_REQUEST = "OptionsRequest";
		public const string PACKET_TYPE_OPTIONS = "Options";
		public const string PACKET_TYPE_ITEM_BUMPED_TO_CVMUTILITY = "ItemBumpedToCVMUtility";
		public const string PACKET_TYPE_ORDER_BUMPED_TO_CVMUTILITY = "OrderBumpedToCVMUtility";
		public const string PACKET_TYPE_XML_ORDER_BUMPED_TO_3RD_PARTY = "OrderBumpedTo3rdParty";
		public const string PACKET_TYPE_CVMCOMMAND = "CVMCommand";
		public const string PACKET_TYPE_SPAN_EXCLUDE_LIST = "SpanExcludeList";
		public const string PACKET_TYPE_SPAN_EVENT = "SpanEvent";
		public const string PACKET_TYPE_BRING_TO_FRONT = "BringToFront";
		public const string PACKET_TYPE_PLAYMOVIE = "PlayMovie";
		public const string PACKET_TYPE_STOPMOVIE = "StopMovie";
		public const string PACKET_TYPE_MESSAGE = "Message";
		public const string PACKET_TYPE_RECIPE = "Recipe";
		public const string PACKET_TYPE_REQUESTRECIPE = "RequestRecipe";
		public const string PACKET_TYPE_REQUESTRECIPE_TYPE2 = "RequestRecipe2";
		public const string PACKET_TYPE_SCREENSHOT_REQUEST = "RequestScreenShot";
		public const string PACKET_TYPE_SCREENSHOT = "ScreenShot";
		public const string PACKET_TYPE_REPORTDATA_REQUEST = "RequestReportData";
		public const string PACKET_TYPE_REPORTDATA = "ReportData";
		public const string PACKET_TYPE_REPORTDATAEOD = "ReportDataEOD";
		public const string PACKET_TYPE_REQUEST_EMAIL_ALERT_DATA = "RequestEmailAlertData";
		public const string PACKET_TYPE_EMAIL_ALERT_DATA = "EmailAlertData";
		public const string PACKET_TYPE_SENDPAGE = "SendPage";		
		public const string PACKET_TYPE_DEBUGDATA_REQUEST = "RequestCVMDebugData";
		public const string PACKET_TYPE_ERRORLOG = "CVMErrorLog";
		public const string PACKET_TYPE_RAWDATA = "CVMRawData";
		public const string PACKET_TYPE_LOAD_REQUEST = "RequestLoadData";
		public const string PACKET_TYPE_LOAD_DATA = "LoadData";
		public const string PACKET_TYPE_SPAN_DETECT = "SpanDetect";
		public const string PACKET_TYPE_SPAN_ORDERSDAT = "NewOrdersDatForSpan";
		public const string PACKET_TYPE_SPAN_REFRESH_SCREEN = "RefreshSpan";
		
		/// <summary>
		/// Sixteen registers are allowed for the Sharp packet type.
		/// </summary>
		public const int SHARP_MAX_REGISTERS = 16;
		
		/// <summary>
		/// Peer stations listen on 11058 and the management utility on 11057.
		/// </summary>
		public const int PORT_CVMDEVICE = 11058;
		public const int PORT_CVMUTILITY = 11057;
		
		/// <summary>
		/// MD2005 and GEN001 both use receiver port 9100.
		/// </summary>
		public const int PORT_RECEIVER_MD2005 = 9100;
		/// <summary>
		/// The Sharp receiver uses its own port, 49167, which differs from the 9100 that MD2005 and
		/// GEN001 share.
		/// </summary>
		public const int PORT_RECEIVER_SHARP = 49167;
		public const int PORT_RECEIVER_GEN001 = 9100;
		/// <summary>
		/// The two UDP detection ports are next to each other: 8064 for stations and 8065 for the
		/// utility.
		/// </summary>
		public const int PORT_CVM_UDP_DETECTION = 8064;
		public const int PORT_UTILITY_UDP_DETECTION = 8065;

		/// <summary>
		/// Carriage return followed by line feed, used as a line separator.
		/// </summary>
		public const string CrLf = "\r\n";
		
		/// <summary>
		/// These are mutable runtime switches, not constants.
		/// </summary>
		public static bool CRUNCH = false;
		public static bool CVM_RUNS_ON_SECONDARY_SCREEN = false;
		public static bool CVM_RUNS_IN_A_WINDOW = false;

		/// <summary>
		/// These two default to true, while the switches above default to false.
		/// </summary>
		public  static bool EXPO_UPDATE_ITEM_WITH_COOKSTATUS_COLOR = true;
		public  static bool EXPO_UPDATE_STATUSBOX_WITH_COOKSTATUS_COLOR = true;

}

}
