/*
 * Rebuilds this options object's settings from a byte buffer of text lines shaped Name=Value.
 * FromBytes reads the buffer one line at a time through a StreamReader and splits each line at its
 * first '='. A single switch then matches the name, converts the value text and stores it in the
 * matching m_ field. Each line has its own try/catch, so a value that fails to convert is logged
 * through SharedSubs.LogError and the later lines still apply. Fields whose names never appear
 * keep their current values, and when a name repeats, the last line wins.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using Microsoft.Win32;

using System.Drawing.Printing;                //For PrintDocument

namespace TORNEREL
{
	public partial class ClassOptions
	{
		
		#region " TCP/IP Convert methods"
		/// <summary>
		/// Applies each recognised Name=Value line in bytesToParse to this instance and returns
		/// nothing; failures are written to SharedSubs.LogError instead of being rethrown. The
		/// buffer is read as text, so the sender must put one setting per line and spell each key
		/// exactly as the cases below do. Missing keys are never assigned, so a buffer that carries
		/// only a few lines, such as a handful of colors, updates just those settings and leaves
		/// every other one as it was.
		/// </summary>
		public void FromBytes(byte[] bytesToParse) 
        {
            // A null buffer returns at once, with no log entry and no field changed. An empty
            // array is not null, so it still goes through the reader loop below.
            if (bytesToParse != null)
            {
                
                
                // This outer try covers creating the reader, each EndOfStream test and the two
                // Close calls. Anything thrown there ends the whole parse, is logged with the full
                // exception text, and skips the Close calls. Errors inside a single line never
                // reach it, because the inner per-line try catches them first.
                try
                {
                    

                    // Wrapping the bytes in a stream lets StreamReader do the line splitting, so
                    // no manual scan for line breaks is needed here.
                    MemoryStream mem = new MemoryStream(bytesToParse);

                    // Built without an encoding argument, StreamReader decodes the bytes as UTF-8
                    // unless they begin with a byte order mark for another Unicode encoding.
                    // ReadLine ends a line at \n, \r or \r\n and drops the terminator. Buffers
                    // with Windows or Unix line endings therefore parse the same, and no stray
                    // carriage return is left on the end of a value.
                    StreamReader strm = new StreamReader(mem);

                    // The line just read is held here. On an empty buffer the first read leaves it
                    // null, and the per-line catch handles that case rather than an explicit test.
                    string aline;
                    int i;
                    // Declared outside the loop so that the per-line catch can put the failing
                    // setting's name in its log message. It starts empty, and that is what the log
                    // shows when the very first read returns no line. For the three indexed keys
                    // it still holds the full suffixed name if the suffix fails to parse, because
                    // the base name replaces it only after a successful conversion.
                    string strPropertyName = "";

                    // The loop test sits after the body, so one ReadLine always runs, even for an
                    // empty buffer. In that case ReadLine returns null, IndexOf throws inside the
                    // per-line try, the catch logs with an empty name, and EndOfStream then ends
                    // the loop with no field changed. For the buffer 'A=1\r\n' the first pass
                    // reads 'A=1', EndOfStream is then already true, and the trailing line break
                    // adds no extra pass.
                    do
                    {
                        // After the first pass the loop continues only while EndOfStream is false,
                        // so every later ReadLine returns a string, possibly empty, and never
                        // null.
                        aline = strm.ReadLine();

                        // This try wraps one line, so a failure converting one value logs that
                        // setting and moves on. A single bad entry such as 'Countdown=1' therefore
                        // cannot stop the settings after it. Convert.ToBoolean throws on '1'
                        // because it accepts only the words True and False, in any letter case and
                        // with surrounding whitespace allowed.
                        try
                        {
                            //parse the string
                            i = aline.IndexOf('=');
                            // A line with no '=' at all, including a blank line, falls through
                            // without a log entry and changes nothing.
                            if (i != -1)
                            {
                                // The name is everything before the first '=', so a name can never
                                // contain '=' while a value can. For example,
                                // 'ConditionalPrintingText=A=B' yields the name
                                // ConditionalPrintingText and the value 'A=B'. Neither part is
                                // trimmed, so ' DrawStyle=1' keeps a leading space in its name and
                                // matches no case.
                                strPropertyName = aline.Substring(0, i);
                                // When '=' is the last character, as in 'LoadBalance=', i + 1
                                // equals the line length and Substring returns an empty string
                                // rather than throwing. Empty values therefore reach their case:
                                // string settings store the empty text, while numeric and boolean
                                // conversions throw and are logged.
                                string strPropertyValue = aline.Substring(i + 1);

                                // n holds the one-based slot number for the three indexed color
                                // settings. It starts at 0 on every line and the indexed cases
                                // reject 0, so a slot number can never carry over from a previous
                                // line.
                                int n = 0;
                                // Indexed keys end in a two-digit slot number, such as
                                // StatusBoxColorByText_String03. The last two characters '03'
                                // parse to 3, the name is cut back to its base so the switch can
                                // match it, and the value lands at index 2. The plain key
                                // StatusBoxColorBy is shorter than all three prefixes, so it
                                // passes these tests untouched and reaches its own case.
                                if (strPropertyName.StartsWith("StatusBoxColorByText_String"))
                                {
                                    // Only the last two characters are read, so the suffix width
                                    // matters. A one-digit suffix, as in
                                    // StatusBoxColorByText_String3, leaves 'g3', which throws and
                                    // is logged. A three-digit suffix such as 100 parses as 0 and
                                    // is then dropped by the range check in the case.
                                    n = Convert.ToInt32(strPropertyName.Substring(strPropertyName.Length - 2, 2));
                                    // The base name is stored only after the suffix converts,
                                    // which is why a failed suffix is logged under the full key
                                    // rather than the base name.
                                    strPropertyName = "StatusBoxColorByText_String";
                                }
                                else if (strPropertyName.StartsWith("StatusBoxColorByText_Color"))
                                {
                                    // The color list follows the same two-character rule:
                                    // StatusBoxColorByText_Color12 gives n = 12 and writes index
                                    // 11, provided the array holds at least 12 entries.
                                    n = Convert.ToInt32(strPropertyName.Substring(strPropertyName.Length - 2, 2));
                                    strPropertyName = "StatusBoxColorByText_Color";
                                }
                                else if (strPropertyName.StartsWith("StatusBoxColorByWS"))
                                {
                                    // The three prefixes differ after the shared StatusBoxColorBy
                                    // stem, so none of these tests can capture another's keys.
                                    // Their order among the else-if branches does not change which
                                    // branch a key takes.
                                    n = Convert.ToInt32(strPropertyName.Substring(strPropertyName.Length - 2, 2));
                                    strPropertyName = "StatusBoxColorByWS";
                                }

                                // Matching is exact and case sensitive, so 'drawstyle=1' is
                                // ignored. A name that matches no case changes nothing and writes
                                // no log entry, so a misspelt key is dropped silently. The order
                                // of cases here does not matter. The order of lines in the buffer
                                // does matter wherever a case reads another field, as the
                                // NetworkGroupID and DeviceID cases read m_strNetworkIP.
                                switch (strPropertyName)
                                {
                                    case "DrawStyle":
                                        // The integer is cast to drawStyle without a range check,
                                        // so any value that fits in an int, such as 42, is stored
                                        // as is. Empty or non-numeric text throws FormatException,
                                        // and a value beyond the Int32 range throws
                                        // OverflowException. Both end the line in the per-line
                                        // catch and leave the old style in place.
                                        m_DrawStyle = (drawStyle)Convert.ToInt32(strPropertyValue);
                                        break;
                                    // These keys are consumed without touching any field, the same
                                    // outcome an unmatched name would have. Listing them marks
                                    // them as names the buffer is expected to carry.
                                    case "UtilityVersion":
                                    case "CVMName":
                                        break;
                                    case "NetworkIP":
                                        // Stored exactly as sent, with no address validation. The
                                        // group and device ID cases below pass this field to
                                        // CVM.DetectCVMs.Remove. Whether they see the new IP or
                                        // the previous one depends on whether this line comes
                                        // before theirs in the buffer.
                                        m_strNetworkIP = strPropertyValue;
                                        break;
                                    case "NetworkGroupID":
                                        // The comparison is against the group ID held before this
                                        // line, so resending the current ID makes no detector
                                        // calls. Only a change triggers them, and they use
                                        // m_strNetworkIP as it stands at this point in the parse.
                                        if (m_strNetworkGroupID != strPropertyValue)
                                        {
                                            // When CVM.DetectCVMs is null the detector calls are
                                            // skipped, and only the stored ID changes.
                                            if (CVM.DetectCVMs != null)
                                            {
                                                // Remove is called before ClearConnectedDevices. If
                                                // either call throws, the per-line catch takes over
                                                // before the assignment below, so
                                                // m_strNetworkGroupID keeps its old value. A later
                                                // line carrying the same new ID would then trigger
                                                // both calls again.
                                                CVM.DetectCVMs.Remove(m_strNetworkIP);
                                                CVM.DetectCVMs.ClearConnectedDevices();
                                            }
                                        }
                                        // This assignment runs whether or not the value changed,
                                        // so the field ends up equal to the last NetworkGroupID
                                        // line that got this far.
                                        m_strNetworkGroupID = strPropertyValue;
                                        break;
                                    case "DeviceID":
                                        // The same change test as for the group ID, compared with
                                        // the previous device ID. A change here only removes the
                                        // entry for m_strNetworkIP and does not clear connected
                                        // devices.
                                        if (m_strDeviceID != strPropertyValue)
                                        {
                                            if (CVM.DetectCVMs != null)
                                            {
                                                // As with the group ID, an exception from Remove
                                                // skips the assignment below and leaves the old
                                                // device ID in place.
                                                CVM.DetectCVMs.Remove(m_strNetworkIP);
                                                
                                            }
                                        }
                                        // This also runs for an unchanged value, so a repeated
                                        // identical DeviceID line makes no detector call and
                                        // leaves the field as it was.
                                        m_strDeviceID = strPropertyValue;
                                        break;
                                    case "SubnetMask":
                                        // String network settings, such as the subnet mask and
                                        // FunctionsAs, are stored verbatim, including any spaces
                                        // around them, because the value is never trimmed.
                                        m_strSubnetMask = strPropertyValue;
                                        break;
                                    case "FunctionsAs":
                                        m_strFunctionsAs = strPropertyValue;
                                        break;
                                    case "SpanLetter":
                                        // Convert.ToInt32 accepts surrounding whitespace and a
                                        // leading sign, so ' 2 ' and '-1' both parse. Text such as
                                        // '2.0', or an empty value, throws and is logged, leaving
                                        // the old span letter.
                                        m_nSpanLetter = Convert.ToInt32(strPropertyValue);
                                        // Out-of-range values are reset to 0 rather than rejected:
                                        // '7' and '-1' both end as 0, while '3' stays 3. After
                                        // this line the field always holds 0 to 4. The single |
                                        // evaluates both comparisons, which gives the same result
                                        // as || for these bool operands.
                                        if (m_nSpanLetter < 0 | m_nSpanLetter > 4)
                                        {
                                            m_nSpanLetter = 0;
                                        }
                                        break;
                                    case "LoadBalance":
                                        m_strLoadBalance = strPropertyValue;
                                        // An empty value is replaced by '00', so this line never
                                        // leaves the load balance empty. Any other text, including
                                        // spaces only, is kept as sent.
                                        if (m_strLoadBalance == "")
                                        {
                                            m_strLoadBalance = "00";
                                        }
                                        break;
                                    case "SuspendLoadBalancing":
                                        // Boolean settings all go through Convert.ToBoolean.
                                        // 'True', 'false' and ' TRUE ' parse. '1', 'yes' or an
                                        // empty value throw, are logged under the key, and leave
                                        // the previous setting in place.
                                        m_bSuspendLoadBalancing = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "TELBEVEX_ComPort":
                                        // The COM port number is stored as whatever int the text
                                        // holds; no range check applies here.
                                        m_nTELBEVEX_ComPort = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "OrderIDToDisplay":
                                        // Cast to enumOrderIDToDisplay without checking that the
                                        // number names a defined member. As with the other
                                        // unguarded enum casts, only a conversion failure is
                                        // logged.
                                        m_OrderIDToDisplay = (enumOrderIDToDisplay)Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "StoreNumber":
                                        // Store number and type are kept as text, so leading zeros
                                        // such as '0042' survive unchanged.
                                        m_strStoreNumber = strPropertyValue;
                                        break;
                                    case "StoreType":
                                        m_strStoreType = strPropertyValue;
                                        break;
                                    case "IPofServer":
                                        // The key IPofServer fills
                                        // m_strIPofServerWithoutCVMUtility. The key and field
                                        // names differ, so a search for either name alone finds
                                        // only one side of the mapping.
                                        m_strIPofServerWithoutCVMUtility = strPropertyValue;
                                        break;
                                    case "StaffingLevel":
                                        // Stored as sent; no bounds are applied to the staffing
                                        // level here.
                                        m_nStaffingLevel = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "LowVolume":
                                        m_bLowVolume = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ShowBuildItems":
                                        m_bShowBuildItems = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    // Version, AppPath and CEThumbDrivePath are accepted and
                                    // discarded, so a sender can include them without altering
                                    // this instance's values.
                                    case "Version":
                                    case "AppPath":
                                    case "CEThumbDrivePath":

                                        break;
                                    case "ResetTime":

                                        // The conversion is left to CVM.ConvertStringToDate. If
                                        // that call throws, the per-line catch logs ResetTime and
                                        // the previous reset time stays.
                                        m_dtResetTime = CVM.ConvertStringToDate(strPropertyValue);

                                        break;
                                    case "RebootAtResetTime":
                                        // The three reset-time flags are separate booleans;
                                        // nothing here makes one depend on another.
                                        m_bRebootAtResetTime = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "RemoveOrdersAtResetTime":
                                        m_bRemoveOrdersAtResetTime = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "RetainOrders":
                                        // Each retain flag is stored separately, with the same
                                        // True/False parsing rule.
                                        m_bRetainOrders = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "RetainRedirection":
                                        m_bRetainRedirection = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "RetainStats":
                                        m_bRetainStats = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "X1UseCrunch":
                                        m_bX1UseCrunch = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "X1WithSummary":
                                        m_bX1WithSummary = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "EnableWebOrders":
                                        // The web-order flag and its workstation number are
                                        // separate keys, so a buffer may change one without the
                                        // other.
                                        m_bEnableWebOrders = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "WebOrdersWSNumber":
                                        m_nWebOrdersWSNumber = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "ReportInterval":
                                        // The report interval is kept as text, so no numeric check
                                        // applies to it on this path.
                                        m_strReportInterval = strPropertyValue;
                                        break;

                                    case "Language":
                                        // The integer selects a LanguageType member by value; no
                                        // check confirms that the member is defined.
                                        m_Language = (LanguageType)(Convert.ToInt32(strPropertyValue));
                                        break;

                                    case "FontName":
                                        // The name is stored first and tested second, so a failing
                                        // test overwrites it with the fallback below.
                                        m_strFontName = strPropertyValue;
                                        try
                                        {
                                            // The two Font objects serve only to test the name,
                                            // once at a small regular size and once at a large
                                            // bold size. If either constructor throws, the catch
                                            // replaces the name.
                                            Font fFontTest = new Font(m_strFontName, 6, FontStyle.Regular);
                                            Font fFontTest2 = new Font(m_strFontName, 26, FontStyle.Bold);
                                            
                                        }
                                        catch
                                        {
                                            // Any exception from either test font sets the name to
                                            // Arial. An unusable font name from the sender is
                                            // replaced this way rather than logged.
                                            m_strFontName = "Arial";
                                        }
                                        break;
                                    case "FontStyle":
                                        // FontStyle is a flags enum (Regular 0, Bold 1, Italic 2,
                                        // Underline 4, Strikeout 8), so the integer may combine
                                        // styles. For example, 3 means Bold plus Italic, and 5
                                        // means Bold plus Underline.
                                        m_fstyleFontStyle = (FontStyle)Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "FontSizeForItems":
                                        // Font sizes arrive as whole numbers. '12.5' throws in
                                        // Convert.ToInt32 and is logged, leaving the old size.
                                        m_nFontSizeForItems = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "FontSizeForStatusBox":
                                        m_nFontSizeForStatusBox  = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "MonitorName":
                                        // The monitor name is kept as text; whether it is shown is
                                        // controlled by a separate key, ShowMonitorName.
                                        m_strMonitorName = strPropertyValue;
                                        break;
                                    case "ShowMonitorName":
                                        m_bShowMonitorName = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ShowTimeOfDay":
                                        m_bShowTimeOfDay = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ShowAverageOrderTime":
                                        m_bShowAverageOrderTime = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "AverageOrderCapacity":
                                        // Stored as any int; no lower or upper bound is applied.
                                        m_nAverageOrderCapacity = Convert.ToInt32(strPropertyValue);
                                        break;
                                    
                                    case "DefaultScreenMode":
                                        // DefaultScreenMode, PreviewRecallFunction and
                                        // ParkFunction are unguarded casts. A bad number is logged
                                        // by the per-line catch, while any in-range int is stored
                                        // even if no member has that value.
                                        m_DefaultScreenMode = (ScreenMode)(Convert.ToInt32(strPropertyValue));
                                        break;
                                    case "PreviewRecallFunction":
                                        m_PreviewRecallFunction = (PreviewRecallFunc)(Convert.ToInt32(strPropertyValue));
                                        break;
                                    case "ParkFunction":
                                        m_ParkFunction = (ParkFunc)(Convert.ToInt32(strPropertyValue));
                                        break;
                                    case "ShowBumpNumbers":
                                        m_bShowBumpNumbers = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "BumpByNumber":
                                        m_bBumpByNumber = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    
                                    // AddToExisting is the boolean form of the same field that
                                    // AddToExistingEnum sets from an integer: True gives Append
                                    // and False gives NewBox. When both keys appear, whichever
                                    // line comes later decides the final value.
                                    case "AddToExisting":
                                        try
                                        {
                                            // A value that Convert.ToBoolean cannot read is
                                            // swallowed by the empty catch. The field keeps its
                                            // value and, unlike unguarded settings, nothing is
                                            // logged.
                                            if (Convert.ToBoolean(strPropertyValue) )
                                            {
                                                m_AddToExisting = EnumAddToExisting.Append;
                                            }
                                            else
                                            {
                                                m_AddToExisting = EnumAddToExisting.NewBox;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "AddToExistingEnum":
                                        try
                                        {
                                            // The integer form can express any EnumAddToExisting
                                            // value, not just the two that the boolean key maps
                                            // to. Conversion failures are swallowed silently.
                                            m_AddToExisting = (EnumAddToExisting)Convert.ToInt32(strPropertyValue);
                                        }
                                        catch
                                        {
                                        }
                                        break;

                                    case "PrioritizeBy":
                                        try
                                        {
                                            // Guarded casts like this one catch their own
                                            // conversion errors. A bad PrioritizeBy value leaves
                                            // the field unchanged and writes no log entry, unlike
                                            // the unguarded enum keys.
                                            m_PrioritizeBy = (PrioritizeFunction)Convert.ToInt32(strPropertyValue);                                            
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "ConsolidateBy":
                                        try
                                        {
                                            // Conversion failures are handled silently, as for
                                            // PrioritizeBy.
                                            m_ConsolidateBy = (ConsolidateFunction)Convert.ToInt32(strPropertyValue);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    
                                    
                                        

                                    case "WarningTime":
                                        // Warning and target times are stored independently;
                                        // nothing here checks that one is below the other.
                                        m_nWarningTime = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "TargetTime":
                                        m_nTargetTime = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "Countdown":
                                        m_bCountdown = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "OrderTimingMethod":
                                        // OrderTimingMethod is kept as a raw int rather than an
                                        // enum, so any number that parses is accepted.
                                        m_nOrderTimingMethod = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "WarningPercent":
                                        // Percent values are not limited to 0 to 100 on this path;
                                        // '150' stores 150.
                                        m_nWarningPercent = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "TargetPercent":
                                        m_nTargetPercent = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "StatusBoxAtTop":
                                        m_bStatusBoxAtTop = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "StatusBoxQuad1":
                                        try
                                        {
                                            // Quadrants one to three share enumStatusBoxDataType,
                                            // and their conversion errors are swallowed without a
                                            // log entry.
                                            m_StatusBoxQuad1 = (enumStatusBoxDataType)Convert.ToInt32(strPropertyValue);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "StatusBoxQuad2":
                                        try
                                        {
                                            m_StatusBoxQuad2 = (enumStatusBoxDataType)Convert.ToInt32(strPropertyValue);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "StatusBoxQuad3":
                                        try
                                        {
                                            m_StatusBoxQuad3 = (enumStatusBoxDataType)Convert.ToInt32(strPropertyValue);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "StatusBoxQuad4":
                                        try
                                        {
                                            // The fourth quadrant uses enumStatusBoxTimeType
                                            // rather than the type of the first three, so its
                                            // numbers follow a different enum.
                                            m_StatusBoxQuad4 = (enumStatusBoxTimeType)Convert.ToInt32(strPropertyValue);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "StatusBoxColorBy":
                                        try
                                        {
                                            // Only the bare key StatusBoxColorBy reaches this
                                            // case, because suffixed keys were renamed before the
                                            // switch.
                                            m_StatusBoxColorBy = (StatusBoxColorBy)Convert.ToInt32(strPropertyValue);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "StatusBoxColorByText_String":
                                        // n must lie from 1 to the array length, and slot n goes
                                        // to index n - 1. With a ten-entry array, suffix 10 writes
                                        // index 9, while suffix 11 and suffix 00 are dropped
                                        // without a log entry. The single & evaluates both
                                        // comparisons, which for bool operands gives the same
                                        // result as &&.
                                        if (n > 0 & n <= m_strStatusBoxColorByText_String.Length)
                                        {
                                            // The text is stored as sent. An empty value
                                            // overwrites the slot with an empty string.
                                            m_strStatusBoxColorByText_String[n - 1] = strPropertyValue;
                                        }
                                        break;
                                    case "StatusBoxColorByText_Color":
                                        // The index check comes before GetColor, so an
                                        // out-of-range slot never reaches the color conversion.
                                        if (n > 0 & n <= m_colorStatusBoxColorByText_Color.Length)
                                        {
                                            m_colorStatusBoxColorByText_Color[n - 1] = CVM.Colors.GetColor(strPropertyValue);
                                        }
                                        break;
                                    case "StatusBoxColorByWS":
                                        // The workstation color list uses the same bounds rule,
                                        // checked against its own length, which may differ from
                                        // the length of the text lists.
                                        if (n > 0 & n <= m_colorStatusBoxColorByWS.Length)
                                        {
                                            m_colorStatusBoxColorByWS[n - 1] = CVM.Colors.GetColor(strPropertyValue);
                                        }
                                        break;
                                    
                                    case "MatchServerTextColor":
                                        // The three Match flags are independent booleans with the
                                        // usual True/False parsing.
                                        m_bMatchServerTextColor = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "MatchRevenueTextColor":
                                        m_bMatchRevenueTextColor = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "MatchModeTextColor":
                                        m_bMatchModeTextColor = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "UseADAColorblindText":
                                        m_bUseADAColorblindText = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ShowServerName":
                                        // Each Show flag sets one field, so a buffer may set any
                                        // subset of them.
                                        m_bShowServerName = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ShowRevenueName":
                                        m_bShowRevenueName = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ShowModeName":
                                        m_bShowModeName = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ShowCustomerName":
                                        m_bShowCustomerName = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ShowPaid":
                                        m_bShowPaid = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "DigitsOfOrderNumber":
                                        // The digit count is stored as sent; zero or negative
                                        // values are not rejected here.
                                        m_nDigitsOfOrderNumber = Convert.ToInt32(strPropertyValue);
                                        break;
                                    
                                    case "ShowCompletedLine":
                                        m_bShowCompletedLine = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "OneItemDelay":
                                        m_bOneItemDelay = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "DontShowTilComplete":
                                        m_bDontShowTilComplete = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "StartTimeAtFirstItem":
                                        m_bStartTimeAtFirstItem = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ShowCancelledOrders":
                                        m_bShowCancelledOrders = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "SeparateOrderForEachClient":
                                        m_bSeparateOrderForEachClient = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ShowAltText":
                                        m_bShowAltText = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ShowClientNumber":
                                        m_bShowClientNumber = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ShowRemark":
                                        m_bShowRemark = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ShowRemarkAtBottom":
                                        m_bShowRemarkAtBottom = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ShowModQtyOf1":
                                        m_bShowModQtyOf1 = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    
                                    case "DriveTerminal":
                                        // Drive terminal and monitor numbers are plain ints with
                                        // no range check.
                                        m_nDriveTerminal = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "DriveMonitor":
                                        m_nDriveMonitor = Convert.ToInt32(strPropertyValue);
                                        break;
                                    
                                    case "AccuEnabled":
                                        m_bAccuEnabled = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "AccuIP":
                                        // The Accu IP is text and the port is an int. They are
                                        // separate lines, so one can change without the other.
                                        m_strAccuIP = strPropertyValue;
                                        break;
                                    case "AccuPort":
                                        m_nAccuPort = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "EnableNotification":
                                        m_bEnableNotification = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "EnableProd":
                                        m_bEnableProd = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    
                                    case "EnableOCS":
                                        m_bEnableOCS = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "OCSFormat":
                                        try
                                        {
                                            // A bad OCS format number is swallowed, and the
                                            // previous format stays.
                                            m_OCSFormat = (enumOCSFormat)Convert.ToInt32(strPropertyValue);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "OCSShowAds":
                                        m_bOCSShowAds = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "OCSTextArea":
                                        try
                                        {
                                            // The area is four comma-separated integers in X, Y,
                                            // Width, Height order, each trimmed before parsing.
                                            // '10, 20, 300, 400' gives X 10, Y 20, Width 300,
                                            // Height 400. Parts after the fourth are ignored, so
                                            // '1,2,3,4,5' still succeeds.
                                            string[] strArray = strPropertyValue.Split(new char[] { ',' });

                                            // Members are written one at a time into the field. If
                                            // a later part fails, the earlier members have already
                                            // changed, but the catch below then overwrites the
                                            // whole rectangle.
                                            m_rectOCSTextArea.X = Convert.ToInt32(strArray[0].ToString().Trim());
                                            m_rectOCSTextArea.Y = Convert.ToInt32(strArray[1].ToString().Trim());
                                            m_rectOCSTextArea.Width = Convert.ToInt32(strArray[2].ToString().Trim());
                                            m_rectOCSTextArea.Height = Convert.ToInt32(strArray[3].ToString().Trim());
                                        }
                                        catch
                                        {
                                            // Fewer than four parts (IndexOutOfRangeException) or
                                            // any non-numeric part (FormatException) resets the
                                            // text area to 0, 0, 500, 600 instead of keeping the
                                            // old value. Nothing is logged.
                                            m_rectOCSTextArea = new Rectangle(0, 0, 500, 600);
                                        }
                                        break;
                                    case "OCSAdArea":
                                        try
                                        {
                                            // Uses the same four-number X, Y, Width, Height format
                                            // as the text area, with the same trimming.
                                            string[] strArray = strPropertyValue.Split(new char[] { ',' });

                                            m_rectOCSAdArea.X = Convert.ToInt32(strArray[0].ToString().Trim());
                                            m_rectOCSAdArea.Y = Convert.ToInt32(strArray[1].ToString().Trim());
                                            m_rectOCSAdArea.Width = Convert.ToInt32(strArray[2].ToString().Trim());
                                            m_rectOCSAdArea.Height = Convert.ToInt32(strArray[3].ToString().Trim());
                                        }
                                        catch
                                        {
                                            // On any failure the ad area resets to 500, 0, 300,
                                            // 600. That places it directly beside the default text
                                            // area, which ends at X 500.
                                            m_rectOCSAdArea = new Rectangle(500, 0, 300, 600);
                                        }
                                        break;





                                    case "Enable4ScreenButton":
                                        // The screen-layout button flags each parse independently;
                                        // none depends on another here.
                                        m_bEnable4ScreenButton = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Enable8ScreenButton":
                                        m_bEnable8ScreenButton = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "EnableSplitButton":
                                        m_bEnableSplitButton = Convert.ToBoolean(strPropertyValue);
                                        break;

                                    case "EnableSummaryButton":
                                        m_bEnableSummaryButton = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "EnableChangeNumberOfColumns":
                                        m_bEnableChangeNumberOfColumns = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "EnableRecall":
                                        m_bEnableRecall = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "EnablePreview":
                                        m_bEnablePreview = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "EnableBeepOnNewOrder":
                                        // The three beep triggers and the PC-speaker flag are
                                        // separate booleans.
                                        m_bEnableBeepOnNewOrder = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "EnableBeepOnComplete":
                                        m_bEnableBeepOnComplete = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "EnableBeepOnBlank":
                                        m_bEnableBeepOnBlank = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "BeepUsingPCSpeakers":
                                        m_bBeepUsingPCSpeakers = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    
                                    case "AllowBumpIncomplete":
                                        m_bAllowBumpIncomplete = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "AllowUnBump":
                                        m_bAllowUnBump = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ConfirmBump":
                                        m_bConfirmBump = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ShowBB":
                                        m_bShowBB = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "PrintOnOrderReceived":
                                        m_bPrintOnOrderReceived = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "PrintChitOnBump":
                                        m_bPrintChitOnBump = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ConditionalPrinting":
                                        // The flag and its text are separate keys. The text is
                                        // stored as sent and may contain '=', because only the
                                        // first '=' splits the line.
                                        m_bConditionalPrinting = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ConditionalPrintingText":
                                        m_strConditionalPrintingText = strPropertyValue;
                                        break;
                                    case "PrintChitOnFire":
                                        m_bPrintChitOnFire = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ShowTimeStatsOnChits":
                                        m_bShowTimeStatsOnChits = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "PrintChitForEachItem":
                                        m_bPrintChitForEachItem = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "PrintChitForEachClient":
                                        m_bPrintChitForEachClient = Convert.ToBoolean(strPropertyValue);
                                        break;




                                    case "ForwardOnBump":
                                        // Forwarding targets are plain ints, with no check against
                                        // any list of stations.
                                        m_nForwardOnBump = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "ForwardOnFire":
                                        m_nForwardOnFire = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "ForwardElapsedTime":
                                        m_bForwardElapsedTime = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    

                                    case "SendGlobalBump":
                                        // The global bump, park and screen-mode groups each pair a
                                        // send flag and a receive flag with a list string. The
                                        // list text is stored unsplit, exactly as sent.
                                        m_bSendGlobalBump = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ReceiveGlobalBump":
                                        m_bReceiveGlobalBump = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "GlobalBumpList":
                                        m_strGlobalBumpList = strPropertyValue;
                                        break;
                                    
                                    case "SendGlobalPark":
                                        m_bSendGlobalPark = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ReceiveGlobalPark":
                                        m_bReceiveGlobalPark = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "GlobalParkList":
                                        m_strGlobalParkList = strPropertyValue;
                                        break;
                                    

                                    case "SendGlobalScreenMode":
                                        m_bSendGlobalScreenMode = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ReceiveGlobalScreenMode":
                                        m_bReceiveGlobalScreenMode = Convert.ToBoolean(strPropertyValue);
                                        break;

                                    case "GlobalScreenModeList":
                                        m_strGlobalScreenModeList = strPropertyValue;
                                        break;

                                    case "BBType":
                                        // Only the exact text 'KRS10x2' selects KRS_10x2. Every
                                        // other value, including an empty or differently cased
                                        // one, selects NEK_4x4, so this key never fails and is
                                        // never logged.
                                        switch (strPropertyValue)
                                        {
                                            case "KRS10x2":
                                                m_BBType = BB_Type.KRS_10x2;
                                                break;
                                            default:
                                                m_BBType = BB_Type.NEK_4x4;
                                                break;
                                        }
                                        break;

                                    case "BBOverlay":
                                        // Exact, case-sensitive text selects one of six overlays.
                                        // Anything else, including an empty value, falls back to
                                        // Default without a log entry.
                                        switch (strPropertyValue)
                                        {
                                            case "KRS8":
                                                m_BBOverlay = BB_Overlay.KRS_8;
                                                break;
                                            case "KRS10":
                                                m_BBOverlay = BB_Overlay.KRS_10;
                                                break;
                                            case "KRS12":
                                                m_BBOverlay = BB_Overlay.KRS_12;
                                                break;
                                            case "KRS14":
                                                m_BBOverlay = BB_Overlay.KRS_14;
                                                break;
                                            case "KRS16":
                                                m_BBOverlay = BB_Overlay.KRS_16;
                                                break;
                                            case "KRSItemView":
                                                m_BBOverlay = BB_Overlay.KRS_ItemView;
                                                break;
                                            default:
                                                m_BBOverlay = BB_Overlay.Default;
                                                break;
                                        }
                                        break;

                                    case "BBInvert":
                                        m_bBBInvert = Convert.ToBoolean(strPropertyValue);
                                        break;

                                    case "ScreenSaverEnable":
                                        m_bScreenSaverEnable = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ScreenSaverTimeout":
                                        // The timeout and rotate values are plain ints, stored
                                        // without range checks.
                                        m_nScreenSaverTimeout = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "ScreenSaverUseImages":
                                        m_bScreenSaverUseImages = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "ScreenSaverRotate":
                                        m_nScreenSaverRotate = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "ScreenSaverFileNames":
                                        // The file-name list is kept as one string, exactly as
                                        // sent, with no splitting here.
                                        m_strScreenSaverFileNames = strPropertyValue;
                                        break;
                                        

                                    case "UseItemTiming":
                                        m_bUseItemTiming = Convert.ToBoolean(strPropertyValue);
                                        break;

                                        
                                    case "SendOrderBumpedToCVMUtility":
                                        m_bSendOrderBumpedToCVMUtility = Convert.ToBoolean(strPropertyValue);
                                        break;

                                    case "SplitBy":
                                        try
                                        {
                                            // SplitBy and SplitDefaultPosition swallow their
                                            // conversion failures, while SplitByText below is
                                            // plain text.
                                            m_SplitBy = (IndexSearchParameter)Convert.ToInt32(strPropertyValue);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "SplitDefaultPosition":
                                        try
                                        {
                                            m_SplitDefaultPosition = (ordSplitPosition)Convert.ToInt32(strPropertyValue);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "SplitByText":
                                        m_strSplitByText = strPropertyValue;
                                        break;

                                    case "SummaryBy":
                                        // SummaryBy is an unguarded cast, so a bad number is
                                        // logged, unlike the guarded SplitBy.
                                        m_SummaryBy = (SummaryFunction)Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "SummaryDivisionList":
                                        // The division list is stored as one unsplit string.
                                        m_strSummaryDivisionList = strPropertyValue;
                                        break;

                                    case "Prod_Function":
                                        // Prod_Function is cast without a range check, and a bad
                                        // number is logged by the per-line catch.
                                        m_Prod_Function = (enumProdFunction)Convert.ToInt32(strPropertyValue);
                                        break;


                                    case "EnableFire":
                                        m_bEnableFire = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "EnableStrikeoutOnFire":
                                        m_bEnableStrikeoutOnFire = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "EnableDualCookLine":
                                        m_bEnableDualCookLine = Convert.ToBoolean(strPropertyValue);
                                        break;

                                    
                                    
                                    case "Prod_SortByTime":
                                        m_bProd_SortByTime = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    
                                    case "Timing_ShowCourseNumber":
                                        // The Timing_ and MgrExpo_ flags are independent booleans
                                        // with the usual parsing.
                                        m_bTiming_ShowCourseNumber = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Timing_PrintCourseNumber":
                                        m_bTiming_PrintCourseNumber = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Timing_ShowReadyOrdersFirst":
                                        m_bTiming_ShowReadyOrdersFirst = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Timing_Expo_ShowReadyItemsInMDColor":
                                        m_bTiming_Expo_ShowReadyItemsInMDColor = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "MgrExpo_RestartTimeWhenOrderIsReady":
                                        m_bMgrExpo_RestartTimeWhenOrderIsReady = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    
                                    case "PrinterInterface":
                                        // The interface number is cast to printerInterfaces
                                        // without a range check, and a bad number is logged by the
                                        // per-line catch.
                                        m_strPrinterInterface = (printerInterfaces)Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "NetworkPrinterIP":
                                        // The primary printer address and port arrive as separate
                                        // lines, as do the backup pair below.
                                        m_strNetworkPrinter_IP = strPropertyValue;
                                        break;
                                    case "NetworkPrinterPort":
                                        m_nNetworkPrinter_Port = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "BackupPrinterInterface":
                                        m_strBackupPrinterInterface = (printerInterfaces)Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "NetworkPrinterBackupIP":
                                        m_strNetworkPrinter_BackupIP = strPropertyValue;
                                        break;
                                    case "NetworkPrinterBackupPort":
                                        m_nNetworkPrinter_BackupPort = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "NetworkPrinterType":
                                        // NetworkPrinterType is cast to printerTypes in the same
                                        // unguarded way.
                                        m_strNetworkPrinter_Type = (printerTypes)Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "NetworkPrinterStatusInquiry":
                                        // The status and formatting strings are stored exactly as
                                        // received, with no escape handling or trimming, so any
                                        // whitespace in the value is kept.
                                        m_strNetworkPrinter_StatusInquiry = strPropertyValue;
                                        break;
                                    case "NetworkPrinterStatusReady":
                                        m_strNetworkPrinter_StatusReady = strPropertyValue;
                                        break;
                                    case "NetworkPrinterSingleWide":
                                        m_strNetworkPrinter_SingleWide = strPropertyValue;
                                        break;
                                    case "NetworkPrinterDoubleWide":
                                        m_strNetworkPrinter_DoubleWide = strPropertyValue;
                                        break;
                                    case "NetworkPrinterRedOn":
                                        m_strNetworkPrinter_RedOn = strPropertyValue;
                                        break;
                                    case "NetworkPrinterRedOff":
                                        m_strNetworkPrinter_RedOff = strPropertyValue;
                                        break;
                                    case "NetworkPrinterCut":
                                        m_strNetworkPrinter_Cut = strPropertyValue;
                                        break;
                                    case "PrintOrderStatus":
                                        // The Print flags parallel the Show flags but are separate
                                        // keys, so display and printing can differ.
                                        m_bPrintOrderStatus = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "PrintServerName":
                                        m_bPrintServerName = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "PrintRevenueName":
                                        m_bPrintRevenueName = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "PrintModeName":
                                        m_bPrintModeName = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "PrintCustomerName":
                                        m_bPrintCustomerName = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "PrintDeliveryInfo":
                                        m_bPrintDeliveryInfo = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "PrintPaid":
                                        m_bPrintPaid = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "PrintAmount":
                                        m_bPrintAmount = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "PrintAltText":
                                        m_bPrintAltText = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "PrintClientSeatNumber":
                                        m_bPrintClientSeatNumber = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "PrintRemark":
                                        m_bPrintRemark = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "PrintRemarkAtBottom":
                                        m_bPrintRemarkAtBottom = Convert.ToBoolean(strPropertyValue);
                                        break;

                                    
                                    case "Dash_DefaultPanel":
                                        // The Dash default panel and default report are unguarded
                                        // enum casts.
                                        m_Dash_DefaultPanel = (enumDashPanels)Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "Dash_DefaultReport":
                                        m_Dash_DefaultReport = (enumDashReports)Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "Dash_Enable":
                                        // The Dash_Enable flags are independent; enabling a panel
                                        // here does not change Dash_Enable.
                                        m_bDash_Enable = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Dash_EnableReportPanel":
                                        m_bDash_EnableReportPanel = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Dash_EnableReDirectionPanel":
                                        m_bDash_EnableReDirectionPanel = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Dash_EnableScreenModePanel":
                                        m_bDash_EnableScreenModePanel = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Dash_EnableFontPanel":
                                        m_bDash_EnableFontPanel = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Dash_EnableOrderPanel":
                                        m_bDash_EnableOrderPanel = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Dash_EnableBumpBoxPanel":
                                        m_bDash_EnableBumpBoxPanel = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Dash_EnableOptionPanel":
                                        m_bDash_EnableOptionPanel = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Dash_EnablePanel8":
                                        m_bDash_EnablePanel8 = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "EnableCalibration":
                                        // The EnableCalibration and ShowMousePointer keys fill
                                        // fields with a Dash_ prefix that the keys themselves
                                        // lack.
                                        m_bDash_EnableCalibration = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "CalibratePath":
                                        // The calibration path is text, stored as sent.
                                        m_strCalibratePath = strPropertyValue;
                                        break;
                                    case "ShowMousePointer":
                                        m_bDash_ShowMousePointer = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Dash_Password":
                                        // The password text is stored verbatim, separately from
                                        // the flag that requires it.
                                        m_strDash_Password = strPropertyValue;
                                        break;
                                    case "Dash_RequirePassword":
                                        m_bDash_RequirePassword = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    
                                    case "Dash_Panel1RequirePassword":
                                        // Each panel's password requirement is its own key,
                                        // numbered 1 to 8, plus one more for calibration.
                                        m_bDash_Panel1RequirePassword = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Dash_Panel2RequirePassword":
                                        m_bDash_Panel2RequirePassword = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Dash_Panel3RequirePassword":
                                        m_bDash_Panel3RequirePassword = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Dash_Panel4RequirePassword":
                                        m_bDash_Panel4RequirePassword = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Dash_Panel5RequirePassword":
                                        m_bDash_Panel5RequirePassword = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Dash_Panel6RequirePassword":
                                        m_bDash_Panel6RequirePassword = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Dash_Panel7RequirePassword":
                                        m_bDash_Panel7RequirePassword = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Dash_Panel8RequirePassword":
                                        m_bDash_Panel8RequirePassword = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "Dash_CalibrationRequirePassword":
                                        m_bDash_CalibrationRequirePassword = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    

                                    case "Touch_Enable":
                                        m_bTouch_Enable = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "SelectByCourse":
                                        m_bSelectByCourse = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "SelectByItem":
                                        m_bSelectByItem = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    
                                    case "MainsAwayEnabled":
                                        // The Mains Away flag, text and timeout are three separate
                                        // keys.
                                        m_bMainsAwayEnabled = Convert.ToBoolean(strPropertyValue);
                                        break;
                                    case "MainsAwayText":
                                        m_strMainsAwayText = strPropertyValue;
                                        break;
                                    case "MainsAwayTimeout":
                                        m_nMainsAwayTimeout = Convert.ToInt32(strPropertyValue);
                                        break;
                                    

                                    case "Touch_PanelHeight":
                                        // Touch panel height and font size are plain ints.
                                        m_nTouch_PanelHeight = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "Touch_FontSize":
                                        m_nTouch_FontSize = Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "Touch_Function_1":
                                        // Each of the ten touch function slots takes an unguarded
                                        // enumTouchFunction cast. A bad number is logged under its
                                        // own key, such as Touch_Function_3.
                                        m_Touch_Function_1 = (enumTouchFunction)Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "Touch_Function_2":
                                        m_Touch_Function_2 = (enumTouchFunction)Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "Touch_Function_3":
                                        m_Touch_Function_3 = (enumTouchFunction)Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "Touch_Function_4":
                                        m_Touch_Function_4 = (enumTouchFunction)Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "Touch_Function_5":
                                        m_Touch_Function_5 = (enumTouchFunction)Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "Touch_Function_6":
                                        m_Touch_Function_6 = (enumTouchFunction)Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "Touch_Function_7":
                                        m_Touch_Function_7 = (enumTouchFunction)Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "Touch_Function_8":
                                        m_Touch_Function_8 = (enumTouchFunction)Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "Touch_Function_9":
                                        m_Touch_Function_9 = (enumTouchFunction)Convert.ToInt32(strPropertyValue);
                                        break;
                                    case "Touch_Function_10":
                                        m_Touch_Function_10 = (enumTouchFunction)Convert.ToInt32(strPropertyValue);
                                        break;
                                    
                                    case "ColorMonitorName":
                                        // Every plain color key passes its value text unchanged to
                                        // CVM.Colors.GetColor. If that call throws, the per-line
                                        // catch logs the key and the color keeps its old value.
                                        m_colorMonitorName = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTimeOfDay":
                                        m_colorTimeOfDay = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorAvgOrderTime":
                                        m_colorAvgOrderTime = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorOrdersWaiting":
                                        m_colorOrdersWaiting = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorBumpNumbers":
                                        m_colorBumpNumbers = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorServerNameText":
                                        // Server, revenue, mode, customer and remark names each
                                        // have text, border and fill colors as separate keys.
                                        m_colorServerNameText = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorServerNameBorder":
                                        m_colorServerNameBorder = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorServerNameFill":
                                        m_colorServerNameFill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorRevenueNameText":
                                        m_colorRevenueNameText = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorRevenueNameBorder":
                                        m_colorRevenueNameBorder = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorRevenueNameFill":
                                        m_colorRevenueNameFill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorModeNameText":
                                        m_colorModeNameText = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorModeNameBorder":
                                        m_colorModeNameBorder = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorModeNameFill":
                                        m_colorModeNameFill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorCustomerNameText":
                                        m_colorCustomerNameText = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorCustomerNameBorder":
                                        m_colorCustomerNameBorder = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorCustomerNameFill":
                                        m_colorCustomerNameFill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorRemarkText":
                                        m_colorRemarkText = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorRemarkBorder":
                                        m_colorRemarkBorder = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorRemarkFill":
                                        m_colorRemarkFill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorOrderHighlightBorder":
                                        // Highlight, voided, print-first, park and break-in colors
                                        // follow the same GetColor path.
                                        m_colorOrderHighlightBorder = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorOrderHighlightFill":
                                        m_colorOrderHighlightFill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorVoidedText":
                                        m_colorVoidedText = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorVoidedBorder":
                                        m_colorVoidedBorder = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorVoidedFill":
                                        m_colorVoidedFill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorPrintFirstBorder":
                                        m_colorPrintFirstBorder = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorPrintFirstFill":
                                        m_colorPrintFirstFill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorParkText":
                                        m_colorParkText = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorParkBorder":
                                        m_colorParkBorder = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorParkFill":
                                        m_colorParkFill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorBreakInText":
                                        m_colorBreakInText = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorBreakInBorder":
                                        m_colorBreakInBorder = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorBreakInFill":
                                        m_colorBreakInFill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorPreviewImageText":
                                        m_colorPreviewImageText = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorPreviewImageFill":
                                        m_colorPreviewImageFill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorRecallImageText":
                                        m_colorRecallImageText = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorRecallImageFill":
                                        m_colorRecallImageFill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorWithText":
                                        m_colorWithText = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorCombinedModifierLine":
                                        m_colorCombinedModifierLine = CVM.Colors.GetColor(strPropertyValue);
                                        break;

                                    case "POSColorWhite":
                                        // The eight POS colors and five custom colors use
                                        // GetColor, unlike their ADA counterparts below, which
                                        // parse hex text directly.
                                        m_colorPOSWhite = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "POSColorGreen":
                                        m_colorPOSGreen = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "POSColorRed":
                                        m_colorPOSRed = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "POSColorYellow":
                                        m_colorPOSYellow = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "POSColorCyan":
                                        m_colorPOSCyan = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "POSColorBlue":
                                        m_colorPOSBlue = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "POSColorViolet":
                                        m_colorPOSViolet = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "POSColorBlack":
                                        m_colorPOSBlack = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorCustom1":
                                        m_colorCustom1 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorCustom2":
                                        m_colorCustom2 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorCustom3":
                                        m_colorCustom3 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorCustom4":
                                        m_colorCustom4 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorCustom5":
                                        m_colorCustom5 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                        
                                    case "ADAPOSColorWhite":
                                        try
                                        {
                                            // 'FF' is put in front of the value and the whole is
                                            // parsed in base 16. For '00FF00' that gives
                                            // 0xFF00FF00, which Convert.ToInt32 returns as
                                            // -16711936, and Color.FromArgb reads it as alpha 255,
                                            // red 0, green 255, blue 0. Only a six-digit value
                                            // puts FF in the alpha byte. More than six digits
                                            // overflows Int32, and the empty catch then keeps the
                                            // previous color without logging.
                                            m_colorADAPOSWhite = Color.FromArgb(Convert.ToInt32("FF" + strPropertyValue, 16));
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "ADAPOSColorGreen":
                                        try
                                        {
                                            // Same hex rule. A failed parse is swallowed without
                                            // logging, whereas an exception from GetColor in the
                                            // plain color keys is logged.
                                            m_colorADAPOSGreen = Color.FromArgb(Convert.ToInt32("FF" + strPropertyValue, 16));
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "ADAPOSColorRed":
                                        try
                                        {
                                            m_colorADAPOSRed = Color.FromArgb(Convert.ToInt32("FF" + strPropertyValue, 16));
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "ADAPOSColorYellow":
                                        try
                                        {
                                            m_colorADAPOSYellow = Color.FromArgb(Convert.ToInt32("FF" + strPropertyValue, 16));
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "ADAPOSColorCyan":
                                        try
                                        {
                                            m_colorADAPOSCyan = Color.FromArgb(Convert.ToInt32("FF" + strPropertyValue, 16));
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "ADAPOSColorBlue":
                                        try
                                        {
                                            m_colorADAPOSBlue = Color.FromArgb(Convert.ToInt32("FF" + strPropertyValue, 16));
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "ADAPOSColorViolet":
                                        try
                                        {
                                            m_colorADAPOSViolet = Color.FromArgb(Convert.ToInt32("FF" + strPropertyValue, 16));
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "ADAPOSColorBlack":
                                        try
                                        {
                                            m_colorADAPOSBlack = Color.FromArgb(Convert.ToInt32("FF" + strPropertyValue, 16));
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "ADAColorCustom1":
                                        try
                                        {
                                            // The five ADA custom colors use the same six-digit
                                            // hex rule as the ADA POS colors.
                                            m_colorADACustom1 = Color.FromArgb(Convert.ToInt32("FF" + strPropertyValue, 16));
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "ADAColorCustom2":
                                        try
                                        {
                                            m_colorADACustom2 = Color.FromArgb(Convert.ToInt32("FF" + strPropertyValue, 16));
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "ADAColorCustom3":
                                        try
                                        {
                                            m_colorADACustom3 = Color.FromArgb(Convert.ToInt32("FF" + strPropertyValue, 16));
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "ADAColorCustom4":
                                        try
                                        {
                                            m_colorADACustom4 = Color.FromArgb(Convert.ToInt32("FF" + strPropertyValue, 16));
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "ADAColorCustom5":
                                        try
                                        {
                                            m_colorADACustom5 = Color.FromArgb(Convert.ToInt32("FF" + strPropertyValue, 16));
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    
                                    case "ColorStatusBoxText":
                                        // Status box colors cover the normal, preview, recall,
                                        // cancelled, warning and exceeded states, each set through
                                        // GetColor.
                                        m_colorStatusBoxText = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorStatusBoxBorder":
                                        m_colorStatusBoxBorder = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorStatusBoxFill":
                                        m_colorStatusBoxFill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorStatusBoxPreview":
                                        m_colorStatusBoxPreview = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorStatusBoxRecall":
                                        m_colorStatusBoxRecall = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorStatusBoxCancelledBorder":
                                        m_colorStatusBoxCancelledBorder = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorStatusBoxCancelledFill":
                                        m_colorStatusBoxCancelledFill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorStatusBoxWarningBorder":
                                        m_colorStatusBoxWarningBorder = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorStatusBoxWarningFill":
                                        m_colorStatusBoxWarningFill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorStatusBoxExceededBorder":
                                        m_colorStatusBoxExceededBorder = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorStatusBoxExceededFill":
                                        m_colorStatusBoxExceededFill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorMessageText":
                                        // ColorMessageText, ColorMessageBackground and
                                        // ColorMessageBorder fill m_colorMessage_ fields. The key
                                        // has no underscore while the field does, as with the
                                        // Recipe and Form keys.
                                        m_colorMessage_Text = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorMessageBackground":
                                        m_colorMessage_Background = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorMessageBorder":
                                        m_colorMessage_Border = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorRecipeText":
                                        m_colorRecipe_Text = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorRecipeBackground":
                                        m_colorRecipe_Background = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorRecipeBorder":
                                        m_colorRecipe_Border = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormBackground":
                                        m_colorForm_Background = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormPanelBorder":
                                        m_colorForm_PanelBorder = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormPanelFill":
                                        m_colorForm_PanelFill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormLines":
                                        m_colorForm_Lines = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormSplitLine":
                                        m_colorForm_SplitLine = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    
                                    case "ColorFormSumBoxLines":
                                        // The summary-box colors are four separate keys.
                                        m_colorForm_SumBoxLines = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormSumBoxBackground":
                                        m_colorForm_SumBoxBackground = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormSumBoxText":
                                        m_colorForm_SumBoxText = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormSumBoxArrows":
                                        m_colorForm_SumBoxArrows = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    
                                    case "ColorFormNotificationBackground":
                                        // The notification form color keys fill
                                        // m_colorFormNotification_ fields.
                                        m_colorFormNotification_Background = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormNotificationPanelBorder":
                                        m_colorFormNotification_PanelBorder = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormNotificationPanelFill":
                                        m_colorFormNotification_PanelFill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormNotificationLines":
                                        m_colorFormNotification_Lines = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormNotificationText":
                                        m_colorFormNotification_Text = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormProdBackground":
                                        // In the production form colors, each key names the part
                                        // drawn, and the field adds an underscore after FormProd.
                                        m_colorFormProd_Background = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormProdHeader":
                                        m_colorFormProd_Header = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormProdHeaderText":
                                        m_colorFormProd_HeaderText = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormProdItemAreaBackground":
                                        m_colorFormProd_ItemAreaBackground = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormProdMiscText":
                                        m_colorFormProd_MiscText = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormProdLines":
                                        m_colorFormProd_Lines = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormProdSepLines":
                                        m_colorFormProd_SepLines = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormProdSelected":
                                        m_colorFormProd_Selected = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormProdNotFired":
                                        m_colorFormProd_NotFired = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormProdFired":
                                        m_colorFormProd_Fired = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormProdBumped":
                                        m_colorFormProd_Bumped = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorPrepOrderWaiting":
                                        // Prep and expo colors have a separate key for each state.
                                        m_colorPrep_OrderWaiting = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorPrepOrderFired":
                                        m_colorPrep_OrderFired = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorExpoNotFired":
                                        m_colorExpo_NotFired = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorExpoFired":
                                        m_colorExpo_Fired = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorExpoBumped":
                                        m_colorExpo_Bumped = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorExpoOrderNotReady":
                                        m_colorExpo_OrderNotReady = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorExpoOrderFired":
                                        m_colorExpo_OrderFired = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorExpoOrderReady":
                                        m_colorExpo_OrderReady = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorQTItemAlreadyPrepped":
                                        m_colorQTItemAlreadyPrepped = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    
                                    case "ColorCourse1Line":
                                        // Course line colors 1 to 10 are named individually and
                                        // use no suffix parsing, unlike the indexed
                                        // StatusBoxColorBy keys.
                                        m_colorCourse1Line = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorCourse2Line":
                                        m_colorCourse2Line = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorCourse3Line":
                                        m_colorCourse3Line = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorCourse4Line":
                                        m_colorCourse4Line = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorCourse5Line":
                                        m_colorCourse5Line = CVM.Colors.GetColor(strPropertyValue);
                                        break;

                                    case "ColorCourse6Line":
                                        m_colorCourse6Line = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorCourse7Line":
                                        m_colorCourse7Line = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorCourse8Line":
                                        m_colorCourse8Line = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorCourse9Line":
                                        m_colorCourse9Line = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorCourse10Line":
                                        m_colorCourse10Line = CVM.Colors.GetColor(strPropertyValue);
                                        break;


                                    case "ColorFormOCSBackground1":
                                        m_colorFormOCS_Background1 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    // ColorFormOCSBackground and ColorFormOCSBackground2 both set
                                    // m_colorFormOCS_Background2, so either key may be sent. When
                                    // both appear, the later line wins.
                                    case "ColorFormOCSBackground":
                                    case "ColorFormOCSBackground2":
                                        m_colorFormOCS_Background2 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorFormOCSText":
                                        m_colorFormOCS_Text = CVM.Colors.GetColor(strPropertyValue);
                                        break;


                                    case "ColorDashBackground1":
                                        m_colorDash_Background1 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorDashBackground2":
                                        m_colorDash_Background2 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorDashText":
                                        m_colorDash_Text = CVM.Colors.GetColor(strPropertyValue);
                                        break;


                                    case "ColorStationClosed":
                                        // ColorStationClosed fills m_color_StationClosed_Text,
                                        // although the key itself does not say Text.
                                        m_color_StationClosed_Text =CVM.Colors.GetColor( strPropertyValue);
                                        break;

                                    case "ColorTouchPanelGradient1":
                                        // The touch panel has two gradient colors and a border
                                        // color, each its own key.
                                        m_colorTouchPanel_Gradient1 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchPanelGradient2":
                                        m_colorTouchPanel_Gradient2 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchPanelBorder":
                                        m_colorTouchPanel_Border = CVM.Colors.GetColor(strPropertyValue);
                                        break;


                                    case "ColorTouchButton1Gradient1":
                                        // Each of the ten touch buttons has four keys: Gradient1,
                                        // Gradient2, Border and Text.
                                        m_colorTouchButton1_Gradient1 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton1Gradient2":
                                        m_colorTouchButton1_Gradient2 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton1Border":
                                        m_colorTouchButton1_Border = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton1Text":
                                        m_colorTouchButton1_Text = CVM.Colors.GetColor(strPropertyValue);
                                        break;

                                    
                                    case "ColorTouchButton2Gradient1":
                                        m_colorTouchButton2_Gradient1 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton2Gradient2":
                                        m_colorTouchButton2_Gradient2 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton2Border":
                                        m_colorTouchButton2_Border = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton2Text":
                                        m_colorTouchButton2_Text = CVM.Colors.GetColor(strPropertyValue);
                                        break;


                                    case "ColorTouchButton3Gradient1":
                                        m_colorTouchButton3_Gradient1 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton3Gradient2":
                                        m_colorTouchButton3_Gradient2 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton3Border":
                                        m_colorTouchButton3_Border = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton3Text":
                                        m_colorTouchButton3_Text = CVM.Colors.GetColor(strPropertyValue);
                                        break;


                                    case "ColorTouchButton4Gradient1":
                                        m_colorTouchButton4_Gradient1 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton4Gradient2":
                                        m_colorTouchButton4_Gradient2 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton4Border":
                                        m_colorTouchButton4_Border = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton4Text":
                                        m_colorTouchButton4_Text = CVM.Colors.GetColor(strPropertyValue);
                                        break;


                                    case "ColorTouchButton5Gradient1":
                                        m_colorTouchButton5_Gradient1 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton5Gradient2":
                                        m_colorTouchButton5_Gradient2 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton5Border":
                                        m_colorTouchButton5_Border = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton5Text":
                                        m_colorTouchButton5_Text = CVM.Colors.GetColor(strPropertyValue);
                                        break;

                                    
                                    case "ColorTouchButton6Gradient1":
                                        m_colorTouchButton6_Gradient1 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton6Gradient2":
                                        m_colorTouchButton6_Gradient2 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton6Border":
                                        m_colorTouchButton6_Border = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton6Text":
                                        m_colorTouchButton6_Text = CVM.Colors.GetColor(strPropertyValue);
                                        break;


                                    case "ColorTouchButton7Gradient1":
                                        m_colorTouchButton7_Gradient1 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton7Gradient2":
                                        m_colorTouchButton7_Gradient2 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton7Border":
                                        m_colorTouchButton7_Border = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton7Text":
                                        m_colorTouchButton7_Text = CVM.Colors.GetColor(strPropertyValue);
                                        break;


                                    case "ColorTouchButton8Gradient1":
                                        m_colorTouchButton8_Gradient1 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton8Gradient2":
                                        m_colorTouchButton8_Gradient2 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton8Border":
                                        m_colorTouchButton8_Border = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton8Text":
                                        m_colorTouchButton8_Text = CVM.Colors.GetColor(strPropertyValue);
                                        break;


                                    case "ColorTouchButton9Gradient1":
                                        m_colorTouchButton9_Gradient1 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton9Gradient2":
                                        m_colorTouchButton9_Gradient2 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton9Border":
                                        m_colorTouchButton9_Border = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton9Text":
                                        m_colorTouchButton9_Text = CVM.Colors.GetColor(strPropertyValue);
                                        break;


                                    case "ColorTouchButton10Gradient1":
                                        m_colorTouchButton10_Gradient1 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton10Gradient2":
                                        m_colorTouchButton10_Gradient2 = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton10Border":
                                        m_colorTouchButton10_Border = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorTouchButton10Text":
                                        m_colorTouchButton10_Text = CVM.Colors.GetColor(strPropertyValue);
                                        break;


                                    case "ColorStaffingLevelText":
                                        // The staffing-level text, border and fill colors are set
                                        // through GetColor like the other plain colors.
                                        m_colorStaffingLevel_Text = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorStaffingLevelBorder":
                                        m_colorStaffingLevel_Border = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                    case "ColorStaffingLevelFill":
                                        m_colorStaffingLevel_Fill = CVM.Colors.GetColor(strPropertyValue);
                                        break;
                                }  //end of select case 
                            }


                        }
                        catch
                        {
                            // Logs the name held in strPropertyName and continues with the next
                            // line; the exception detail is not included. For a suffixed key whose
                            // number failed to parse, the name is still the full key.
                            SharedSubs.LogError("Error de-serializing bytes to options - " + strPropertyName);
                        }


                    } while (strm.EndOfStream  == false);



                    // Closing the reader also closes the MemoryStream it wraps, and a second Close
                    // on a closed MemoryStream does nothing. Both calls are skipped if something
                    // above throws out to the outer catch.
                    strm.Close();
                    mem.Close();
                }
                catch (Exception ex)
                {
                    // Reached only for failures outside the per-line try. Unlike the per-line log,
                    // this entry includes the full exception text.
                    SharedSubs.LogError("Error de-serializing bytes to options - " + ex.ToString());
                }
            }
        }
		#endregion


        
	}
}
