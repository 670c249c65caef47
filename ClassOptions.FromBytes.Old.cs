/*
 * Rebuilds the fields of ClassOptions from a byte array of text lines written as Key=Value,
 * changing each field in place as its line is read. FromBytes reads the bytes line by line and
 * splits each line at its first '='. It folds numbered status-box keys into a base key plus a
 * two-digit index, then dispatches through one large switch. Values are converted with Convert,
 * CVM.Colors.GetColor or CVM.ConvertStringToDate. Fields whose keys are absent keep their earlier
 * values, and a repeated key keeps the last value read. NetworkGroupID and DeviceID also act on
 * the shared CVM.DetectCVMs when their value changes.
 */
using System;
using System.Drawing;
using System.IO;

namespace TORNEREL
{
	/// <summary>
	/// Summary description for ClassOptions.
	/// </summary>
	public partial class ClassOptions
	{
        /// <summary>
        /// Applies each recognized Key=Value line in bytesToParse to its field and returns nothing;
        /// problems are reported only through SharedSubs.LogError. The object is not reset first,
        /// so data holding only some keys changes only those fields. There are two layers of
        /// try/catch. The inner one wraps the handling of a single line, so a bad value costs only
        /// that line. The outer one catches failures in building the reader, in ReadLine and in the
        /// EndOfStream test, and those end the parse.
        /// </summary>
        public void FromBytes(byte[] bytesToParse)
        {
            // A null array is ignored outright: no field changes and nothing is logged. An empty
            // but non-null array does enter the loop and produces one log entry, as traced at the
            // loop below.
            if (bytesToParse != null)
            {
                try
                {
                    // The MemoryStream gives StreamReader a Stream over the caller's bytes so they
                    // can be read as text lines.
                    MemoryStream ms = new MemoryStream(bytesToParse);

                    // A StreamReader built from a stream alone decodes as UTF-8 unless a byte
                    // order mark at the start selects another Unicode encoding. ReadLine strips
                    // CR, LF or CRLF line breaks, so no value handed to the switch ends in a
                    // carriage return.
                    StreamReader rsr = new StreamReader(ms);

                    // spWhat holds the key, the text before the first '='. spValue holds
                    // everything after that '='. npos holds the position of the '='. All three are
                    // overwritten for every line.
                    string spWhat;
                    string spValue;
                    int npos;

                    // Holds the raw key of the most recent line that contained '=', taken before
                    // any numbered key is folded. The error log can therefore name the exact key
                    // that failed, suffix included, such as StatusBoxColorByWS3x. If a null line
                    // throws, the log repeats whichever key was recorded last.
                    string strLastWantedString = "";
                    // A do-while reads one line before EndOfStream is first tested. For non-empty
                    // data the last line is handled even without a trailing break, and a trailing
                    // break adds no extra empty pass. For an empty array, ReadLine returns null
                    // and IndexOf then throws NullReferenceException. The inner catch logs that
                    // once, and EndOfStream ends the loop.
                    do
                    {
                        // ReadLine sits outside the per-line try. An exception from the reader
                        // therefore goes to the outer catch and abandons every remaining line,
                        // unlike a value that fails to convert.
                        string strLine = rsr.ReadLine();

                        try
                        {
                            // Only the first '=' splits the line, so a value may itself contain
                            // '='. Example: FontSizeForItems=14 gives npos 16, spWhat
                            // FontSizeForItems and spValue 14.
                            npos = strLine.IndexOf('=');

                            // Lines with no '=' are skipped without logging, blank lines included.
                            // Keys and values are not trimmed. A line written as DrawStyle = 2
                            // yields the key DrawStyle with a trailing space, which matches no
                            // case and is silently ignored. A line starting with '=' gives an
                            // empty key, which also falls to default.
                            if(npos != -1)
                            {
                            spWhat = strLine.Substring(0, npos);
                                // Recorded before the folding below, so a numbered key keeps its
                                // two-digit suffix in any log message.
                                strLastWantedString = spWhat;
                                // This is valid even when '=' is the last character, and the value
                                // is then empty. String fields store an empty value as it is,
                                // LoadBalance replaces it, and Convert calls throw FormatException
                                // on it, which the per-line catch logs.
                                spValue = strLine.Substring(npos + 1);

                            // Stays 0 for every key outside the three numbered families. Each of
                            // those families rejects 0 in its bounds check, so an unfolded key can
                            // never reach an array index.
                            int NumberingSuffix = 0;
                            // Keys in the three numbered families end in a two-digit, 1-based
                            // index, and each is folded to its base name so one case serves every
                            // index. Example: StatusBoxColorByText_String07 gives NumberingSuffix
                            // 7 and spWhat StatusBoxColorByText_String, which later writes element
                            // 6. The plain key StatusBoxColorBy starts with none of the three
                            // prefixes, so it reaches its own case unchanged.
                            if (spWhat.StartsWith("StatusBoxColorByText_String"))
                            {
                                // Exactly the last two characters are parsed, so a one-digit
                                // suffix fails. StatusBoxColorByWS5 takes the text S5,
                                // Convert.ToInt32 throws, and the line is logged and skipped.
                                // Suffixes such as 00 or -1 do parse and are then dropped by the
                                // bounds check with no log entry.
                                NumberingSuffix = Convert.ToInt32(spWhat.Substring(spWhat.Length - 2, 2));
                                spWhat = "StatusBoxColorByText_String";
                            }
                            else if (spWhat.StartsWith("StatusBoxColorByText_Color"))
                            {
                                // Same two-digit, 1-based rule as the previous family, applied to
                                // keys that index m_colorStatusBoxColorByText_Color.
                                NumberingSuffix = Convert.ToInt32(spWhat.Substring(spWhat.Length - 2, 2));
                                spWhat = "StatusBoxColorByText_Color";
                            }
                            else if (spWhat.StartsWith("StatusBoxColorByWS"))
                            {
                                // The three prefix tests run in order and stop at the first match.
                                // None of the three prefixes begins another, so the order has no
                                // effect now. A future prefix that is the start of an existing one
                                // would need to be tested after it.
                                NumberingSuffix = Convert.ToInt32(spWhat.Substring(spWhat.Length - 2, 2));
                                spWhat = "StatusBoxColorByWS";
                            }

                            // Matching is exact and case-sensitive. Unknown keys fall to default
                            // and are ignored without logging, so extra keys in the data do not
                            // stop parsing. Most cases assign the converted value directly. If
                            // conversion throws, the assignment never happens and the field keeps
                            // its previous value.
                            switch (spWhat)
                            {
                                case "DrawStyle":
                                    // The parsed integer is cast to drawStyle without a range
                                    // check. Any number that parses is stored, including one with
                                    // no named member, and the same holds for every enum cast
                                    // below.
                                    m_DrawStyle = (drawStyle)Convert.ToInt32(spValue);
                                    break;
                                // CVMName has a case that does nothing. Like Version,
                                // UtilityVersion, AppPath and CEThumbDrivePath further down, the
                                // line is accepted and changes no field.
                                case "CVMName":
                                    break;
                                case "NetworkIP":
                                    // Stored verbatim. The NetworkGroupID and DeviceID cases pass
                                    // this field's current value to CVM.DetectCVMs.Remove. Whether
                                    // they see the old or the new value depends on whether the
                                    // NetworkIP line comes before them in the data.
                                    m_strNetworkIP = spValue;
                                    break;
                                case "NetworkGroupID":
                                    // The side effects run only when the incoming value differs
                                    // from the stored one, so applying the same data twice does
                                    // not repeat them. The comparison is ordinal and
                                    // case-sensitive, so a change only in letter case counts as a
                                    // change.
                                    if (m_strNetworkGroupID != spValue)
                                    {
                                        // When CVM.DetectCVMs is null the side effects are skipped
                                        // and only the field below is updated.
                                        if (CVM.DetectCVMs != null)
                                        {
                                            // Remove receives m_strNetworkIP as it stands at this
                                            // point in the parse. ClearConnectedDevices is called
                                            // after it on the same object.
                                            CVM.DetectCVMs.Remove(m_strNetworkIP);
                                            CVM.DetectCVMs.ClearConnectedDevices();
                                        }
                                    }
                                    // Assigned whether or not the value changed, and only after
                                    // the side effects. The comparison above therefore always sees
                                    // the value held before this line.
                                    m_strNetworkGroupID = spValue;
                                    break;
                                case "DeviceID":
                                    // Same change test as NetworkGroupID, but a changed DeviceID
                                    // only calls Remove with the current m_strNetworkIP and does
                                    // not call ClearConnectedDevices.
                                    if(m_strDeviceID != spValue)
                                    {
                                        if(CVM.DetectCVMs != null)
                                        {
                                            CVM.DetectCVMs.Remove(m_strNetworkIP);
                                        }
                                    }
                                    m_strDeviceID = spValue;
                                    break;
                                case "SubnetMask":
                                    m_strSubnetMask = spValue;
                                    break;
                                case "FunctionsAs":
                                    m_strFunctionsAs = spValue;
                                    break;
                                case "SpanLetter":
                                    // The value is parsed and stored first, then range-checked.
                                    // Text that does not parse throws before the assignment, so
                                    // the old span letter stays and the line is logged.
                                    m_nSpanLetter = Convert.ToInt32(spValue);
                                    // Only 0 through 4 are kept; any other value, such as 7 or -1,
                                    // becomes 0. The single | evaluates both comparisons, which
                                    // changes nothing here because neither comparison has side
                                    // effects.
                                    if (m_nSpanLetter < 0 | m_nSpanLetter > 4)
                                    {
                                        m_nSpanLetter = 0;
                                    }
                                    break;
                                case "LoadBalance":
                                    m_strLoadBalance = spValue;
                                    // An empty value is replaced by the text 00. Any other text,
                                    // including spaces or non-digits, is stored as written with no
                                    // format check.
                                    if (m_strLoadBalance == "")
                                    {
                                        m_strLoadBalance = "00";
                                    }
                                    break;
                                case "SuspendLoadBalancing":
                                    // Convert.ToBoolean accepts True or False in any letter case,
                                    // with surrounding whitespace allowed. Values such as 1, 0,
                                    // yes or an empty value throw FormatException, so the per-line
                                    // catch logs the key and the flag keeps its earlier value. The
                                    // same holds for every Boolean key below.
                                    m_bSuspendLoadBalancing = Convert.ToBoolean(spValue);
                                    break;
                                case "TELBEVEX_ComPort":
                                    // Convert.ToInt32 accepts an optional sign and surrounding
                                    // whitespace but no decimal point or digit grouping. Text such
                                    // as 3.0 throws FormatException and a number beyond Int32
                                    // range throws OverflowException; both are logged by the
                                    // per-line catch. This holds for every integer key below.
                                    m_nTELBEVEX_ComPort = Convert.ToInt32(spValue);
                                    break;
                                case "OrderIDToDisplay":
                                    // Parsed as a number and cast to enumOrderIDToDisplay, so the
                                    // data must carry the member's integer value, not its name.
                                    m_OrderIDToDisplay = (enumOrderIDToDisplay)Convert.ToInt32(spValue);
                                    break;
                                case "StoreNumber":
                                    m_strStoreNumber = spValue;
                                    break;
                                case "StoreType":
                                    m_strStoreType = spValue;
                                    break;
                                case "IPofServer":
                                    // The key IPofServer fills m_strIPofServerWithoutCVMUtility.
                                    // The key and field names differ, so search by the key when
                                    // tracing this setting.
                                    m_strIPofServerWithoutCVMUtility = spValue;
                                    break;
                                case "StaffingLevel":
                                    // Any Int32 is stored; no range is applied to the staffing
                                    // level here.
                                    m_nStaffingLevel = Convert.ToInt32(spValue);
                                    break;
                                case "LowVolume":
                                    m_bLowVolume = Convert.ToBoolean(spValue);
                                    break;
                                case "ShowBuildItems":
                                    m_bShowBuildItems = Convert.ToBoolean(spValue);
                                    break;
                                case "Version":
                                    break;
                                case "UtilityVersion":
                                    break;
                                case "AppPath":
                                    break;
                                case "CEThumbDrivePath":
                                    break;
                                case "ResetTime":
                                    // The text is turned into a date by CVM.ConvertStringToDate
                                    // and the result is stored as it is. If that call throws, the
                                    // per-line catch logs ResetTime and the previous reset time
                                    // remains.
                                    m_dtResetTime = CVM.ConvertStringToDate(spValue);
                                    break;
                                case "RebootAtResetTime":
                                    m_bRebootAtResetTime = Convert.ToBoolean(spValue);
                                    break;
                                case "RemoveOrdersAtResetTime":
                                    m_bRemoveOrdersAtResetTime = Convert.ToBoolean(spValue);
                                    break;
                                case "RetainOrders":
                                    m_bRetainOrders = Convert.ToBoolean(spValue);
                                    break;
                                case "RetainRedirection":
                                    m_bRetainRedirection = Convert.ToBoolean(spValue);
                                    break;
                                case "RetainStats":
                                    m_bRetainStats = Convert.ToBoolean(spValue);
                                    break;
                                case "EnableWebOrders":
                                    m_bEnableWebOrders = Convert.ToBoolean(spValue);
                                    break;
                                case "ReportInterval":
                                    m_strReportInterval = spValue;
                                    break;
                                case "Language":
                                    // Numeric only: the integer is cast to LanguageType, so a
                                    // language name in the data throws FormatException and is
                                    // logged.
                                    m_Language = (LanguageType)Convert.ToInt32(spValue);
                                    break;
                                case "FontName":
                                    m_strFontName = spValue;
                                    // The name is stored before it is tested. If the test below
                                    // throws, the catch overwrites it, so the field never keeps a
                                    // name that failed the test.
                                    try
                                    {
                                        Font objFont;
                                        // Two fonts are built only as a probe and are not kept.
                                        // The 26-point bold probe matters because the Font
                                        // constructor throws ArgumentException when a family does
                                        // not support the requested style.
                                        objFont = new Font(m_strFontName, 6, FontStyle.Regular);
                                        objFont = new Font(m_strFontName, 26, FontStyle.Bold);
                                    }
                                    catch
                                    {
                                        // Any exception from either probe replaces the name with
                                        // Arial. No log entry is written, so a bad font name is
                                        // corrected silently.
                                        m_strFontName = "Arial";
                                    }
                                    break;
                                case "FontStyle":
                                    // Cast straight to FontStyle, a flags enum, so combined values
                                    // are accepted. Example: 3 gives Bold plus Italic, and 0 gives
                                    // Regular.
                                    m_fstyleFontStyle = (FontStyle)Convert.ToInt32(spValue);
                                    break;
                                case "FontSizeForItems":
                                    // Font sizes are stored as parsed integers with no lower or
                                    // upper bound applied here; 0 or a negative size is accepted
                                    // by this method.
                                    m_nFontSizeForItems = Convert.ToInt32(spValue);
                                    break;
                                case "FontSizeForStatusBox":
                                    m_nFontSizeForStatusBox = Convert.ToInt32(spValue);
                                    break;
                                case "MonitorName":
                                    m_strMonitorName = spValue;
                                    break;
                                case "ShowMonitorName":
                                    m_bShowMonitorName = Convert.ToBoolean(spValue);
                                    break;
                                case "ShowTimeOfDay":
                                    m_bShowTimeOfDay = Convert.ToBoolean(spValue);
                                    break;
                                case "ShowAverageOrderTime":
                                    m_bShowAverageOrderTime = Convert.ToBoolean(spValue);
                                    break;
                                case "AverageOrderCapacity":
                                    // Stored without a range check. No relation to other timing
                                    // values is enforced here.
                                    m_nAverageOrderCapacity = Convert.ToInt32(spValue);
                                    break;
                                case "DefaultScreenMode":
                                    // Cast from the integer to ScreenMode. Like the
                                    // PreviewRecallFunction and ParkFunction cases below, this
                                    // case has no local try, so a bad value is logged by the
                                    // per-line catch.
                                    m_DefaultScreenMode = (ScreenMode)Convert.ToInt32(spValue);
                                    break;
                                case "PreviewRecallFunction":
                                    m_PreviewRecallFunction = (PreviewRecallFunc)Convert.ToInt32(spValue);
                                    break;
                                case "ParkFunction":
                                    m_ParkFunction = (ParkFunc)Convert.ToInt32(spValue);
                                    break;
                                case "ShowBumpNumbers":
                                    m_bShowBumpNumbers = Convert.ToBoolean(spValue);
                                    break;
                                case "BumpByNumber":
                                    m_bBumpByNumber = Convert.ToBoolean(spValue);
                                    break;
                                case "AddToExisting":
                                    m_bAddToExisting = Convert.ToBoolean(spValue);
                                    break;
                                case "PrioritizeBy":
                                    // Unlike most cases, this enum wraps its conversion in its own
                                    // try with an empty catch. A value that fails to parse is
                                    // dropped with no log entry, and m_PrioritizeBy keeps its
                                    // earlier value.
                                    try
                                    {
                                        m_PrioritizeBy = (PrioritizeFunction)Convert.ToInt32(spValue);
                                    }
                                    catch
                                    {
                                    }
                                    break;
                                case "ConsolidateBy":
                                    // Same silent handling as PrioritizeBy: a bad value leaves
                                    // m_ConsolidateBy unchanged and nothing is logged.
                                    try
                                    {
                                        m_ConsolidateBy = (ConsolidateFunction)Convert.ToInt32(spValue);
                                    }
                                    catch
                                    {
                                        //no change
                                    }
                                    break;
                                case "WarningTime":
                                    // WarningTime and TargetTime are stored independently; nothing
                                    // here compares one with the other or rejects negative values.
                                    m_nWarningTime = Convert.ToInt32(spValue);
                                    break;
                                case "TargetTime":
                                    m_nTargetTime = Convert.ToInt32(spValue);
                                    break;
                                case "Countdown":
                                    m_bCountdown = Convert.ToBoolean(spValue);
                                    break;
                                case "OrderTimingMethod":
                                    // Stored as a plain integer rather than an enum, so any Int32
                                    // is accepted without a cast.
                                    m_nOrderTimingMethod = Convert.ToInt32(spValue);
                                    break;
                                case "WarningPercent":
                                    // Accepted as any Int32; no bound such as 0 to 100 is applied
                                    // here.
                                    m_nWarningPercent = Convert.ToInt32(spValue);
                                    break;
                                case "StatusBoxAtTop":
                                    m_bStatusBoxAtTop = Convert.ToBoolean(spValue);
                                    break;
                                case "StatusBoxQuad1":
                                    // Each of the four quadrant keys sets only its own field
                                    // inside its own try. A bad value in one is dropped silently
                                    // and does not affect the other three.
                                    try
                                    {
                                        m_StatusBoxQuad1 = (enumStatusBoxDataType)Convert.ToInt32(spValue);
                                    }
                                    catch
                                    {
                                        //use default
                                    }
                                    break;
                                case "StatusBoxQuad2":
                                    try
                                    {
                                        m_StatusBoxQuad2 = (enumStatusBoxDataType)Convert.ToInt32(spValue);
                                    }
                                    catch
                                    {
                                        //use default
                                    }
                                    break;
                                case "StatusBoxQuad3":
                                    try
                                    {
                                        m_StatusBoxQuad3 = (enumStatusBoxDataType)Convert.ToInt32(spValue);
                                    }
                                    catch
                                    {
                                        //use default
                                    }
                                    break;
                                case "StatusBoxQuad4":
                                    try
                                    {
                                        m_StatusBoxQuad4 = (enumStatusBoxDataType)Convert.ToInt32(spValue);
                                    }
                                    catch
                                    {
                                        //use default
                                    }
                                    break;

                                case "StatusBoxColorBy":
                                    try
                                    {
                                        // Silent on failure like the quadrant keys. This case is
                                        // reached only by the exact key StatusBoxColorBy, because
                                        // longer keys in that family were folded to other names
                                        // above.
                                        m_StatusBoxColorBy = (StatusBoxColorBy)Convert.ToInt32(spValue);
                                    }
                                    catch
                                    {
                                        //use default
                                    }
                                    break;
                                case "StatusBoxColorByText_String":
                                    // The bounds check uses the array's own Length, so the highest
                                    // index accepted follows whatever size the array was created
                                    // with. Example: with a 10-element array, suffix 10 writes
                                    // element 9 and suffix 11 is ignored without logging.
                                    if (NumberingSuffix > 0 && NumberingSuffix <= m_strStatusBoxColorByText_String.Length)
                                    {
                                        m_strStatusBoxColorByText_String[NumberingSuffix - 1] = spValue;
                                    }
                                    break;
                                case "StatusBoxColorByText_Color":
                                    if (NumberingSuffix > 0 && NumberingSuffix <= m_colorStatusBoxColorByText_Color.Length)
                                    {
                                        // The color text is converted by CVM.Colors.GetColor. If
                                        // that throws, the element keeps its earlier color and the
                                        // per-line catch logs the full numbered key.
                                        m_colorStatusBoxColorByText_Color[NumberingSuffix - 1] = CVM.Colors.GetColor(spValue);
                                    }
                                    break;
                                case "StatusBoxColorByWS":
                                    if (NumberingSuffix > 0 && NumberingSuffix <= m_colorStatusBoxColorByWS.Length)
                                    {
                                        // Same 1-based indexing and silent out-of-range skip as
                                        // the two families above, applied to
                                        // m_colorStatusBoxColorByWS.
                                        m_colorStatusBoxColorByWS[NumberingSuffix - 1] = CVM.Colors.GetColor(spValue);
                                    }
                                    break;
                                case "MatchServerTextColor":
                                    m_bMatchServerTextColor = Convert.ToBoolean(spValue);
                                    break;
                                case "MatchRevenueTextColor":
                                    m_bMatchRevenueTextColor = Convert.ToBoolean(spValue);
                                    break;
                                case "MatchModeTextColor":
                                    m_bMatchModeTextColor = Convert.ToBoolean(spValue);
                                    break;
                                case "ShowServerName":
                                    m_bShowServerName = Convert.ToBoolean(spValue);
                                    break;
                                case "ShowRevenueName":
                                    m_bShowRevenueName = Convert.ToBoolean(spValue);
                                    break;
                                case "ShowModeName":
                                    m_bShowModeName = Convert.ToBoolean(spValue);
                                    break;
                                case "ShowCustomerName":
                                    m_bShowCustomerName = Convert.ToBoolean(spValue);
                                    break;
                                case "ShowPaid":
                                    m_bShowPaid = Convert.ToBoolean(spValue);
                                    break;
                                case "DigitsOfOrderNumber":
                                    // Any parsed integer is stored; the number of digits is not
                                    // limited here.
                                    m_nDigitsOfOrderNumber = Convert.ToInt32(spValue);
                                    break;
                                case "ShowCompletedLine":
                                    m_bShowCompletedLine = Convert.ToBoolean(spValue);
                                    break;
                                case "OneItemDelay":
                                    m_bOneItemDelay = Convert.ToBoolean(spValue);
                                    break;
                                case "DontShowTilComplete":
                                    m_bDontShowTilComplete = Convert.ToBoolean(spValue);
                                    break;
                                case "StartTimeAtFirstItem":
                                    m_bStartTimeAtFirstItem = Convert.ToBoolean(spValue);
                                    break;
                                case "ShowCancelledOrders":
                                    m_bShowCancelledOrders = Convert.ToBoolean(spValue);
                                    break;
                                case "SeparateOrderForEachClient":
                                    m_bSeparateOrderForEachClient = Convert.ToBoolean(spValue);
                                    break;
                                case "ShowAltText":
                                    m_bShowAltText = Convert.ToBoolean(spValue);
                                    break;
                                case "ShowClientNumber":
                                    m_bShowClientNumber = Convert.ToBoolean(spValue);
                                    break;
                                case "ShowRemark":
                                    m_bShowRemark = Convert.ToBoolean(spValue);
                                    break;
                                case "ShowRemarkAtBottom":
                                    m_bShowRemarkAtBottom = Convert.ToBoolean(spValue);
                                    break;
                                case "ShowModQtyOf1":
                                    m_bShowModQtyOf1 = Convert.ToBoolean(spValue);
                                    break;
                                case "DriveTerminal":
                                    // DriveTerminal and DriveMonitor are plain integers with no
                                    // range applied in this method.
                                    m_nDriveTerminal = Convert.ToInt32(spValue);
                                    break;
                                case "DriveMonitor":
                                    m_nDriveMonitor = Convert.ToInt32(spValue);
                                    break;
                                case "AccuEnabled":
                                    m_bAccuEnabled = Convert.ToBoolean(spValue);
                                    break;
                                case "AccuIP":
                                    // Stored as text; no address format check is made here.
                                    m_strAccuIP = spValue;
                                    break;
                                case "AccuPort":
                                    // Any Int32 parses, including values outside the 0 to 65535
                                    // port range; nothing here rejects them.
                                    m_nAccuPort = Convert.ToInt32(spValue);
                                    break;
                                case "EnableNotification":
                                    m_bEnableNotification = Convert.ToBoolean(spValue);
                                    break;
                                case "EnableProd":
                                    m_bEnableProd = Convert.ToBoolean(spValue);
                                    break;
                                case "EnableOCS":
                                    m_bEnableOCS = Convert.ToBoolean(spValue);
                                    break;
                                case "OCSFormat":
                                    // Silent on failure like PrioritizeBy: a bad value leaves
                                    // m_OCSFormat unchanged with no log entry.
                                    try
                                    {
                                        m_OCSFormat = (enumOCSFormat)Convert.ToInt32(spValue);
                                    }
                                    catch
                                    {
                                        //use default
                                    }
                                    break;
                                case "OCSShowAds":
                                    m_bOCSShowAds = Convert.ToBoolean(spValue);
                                    break;
                                case "OCSTextArea":
                                    try
                                    {
                                        // The value lists X, Y, Width and Height separated by
                                        // commas, each trimmed before parsing. Example: 10, 20,
                                        // 400, 300 places the area at 10,20 with size 400 by 300.
                                        // Parts after the fourth are ignored.
                                        string[] strSplit = spValue.Split(',');
                                        // The members are written one at a time straight into the
                                        // field, which C# allows because m_rectOCSTextArea is a
                                        // Rectangle field.
                                        m_rectOCSTextArea.X = Convert.ToInt32(strSplit[0].ToString().Trim());
                                        m_rectOCSTextArea.Y = Convert.ToInt32(strSplit[1].ToString().Trim());
                                        m_rectOCSTextArea.Width = Convert.ToInt32(strSplit[2].ToString().Trim());
                                        m_rectOCSTextArea.Height = Convert.ToInt32(strSplit[3].ToString().Trim());
                                    }
                                    catch
                                    {
                                        // Fewer than four parts raise IndexOutOfRangeException,
                                        // and a bad number raises FormatException. Either way the
                                        // whole rectangle, including members already written, is
                                        // replaced by 0, 0, 500, 600, so no half-parsed area
                                        // survives. Nothing is logged.
                                        m_rectOCSTextArea = new Rectangle(0, 0, 500, 600);
                                    }
                                    break;
                                case "OCSAdArea":
                                    try
                                    {
                                        // Same comma format and parsing as OCSTextArea.
                                        string[] strSplit = spValue.Split(',');
                                        m_rectOCSAdArea.X = Convert.ToInt32(strSplit[0].ToString().Trim());
                                        m_rectOCSAdArea.Y = Convert.ToInt32(strSplit[1].ToString().Trim());
                                        m_rectOCSAdArea.Width = Convert.ToInt32(strSplit[2].ToString().Trim());
                                        m_rectOCSAdArea.Height = Convert.ToInt32(strSplit[3].ToString().Trim());
                                    }
                                    catch
                                    {
                                        // On any failure the area becomes 500, 0, 300, 600. Its
                                        // left edge of 500 lines up with the right edge of the
                                        // 500-wide text-area default, and both defaults are 600
                                        // high.
                                        m_rectOCSAdArea = new Rectangle(500, 0, 300, 600);
                                    }
                                    break;
                                case "Enable4ScreenButton":
                                    m_bEnable4ScreenButton = Convert.ToBoolean(spValue);
                                    break;
                                case "Enable8ScreenButton":
                                    m_bEnable8ScreenButton = Convert.ToBoolean(spValue);
                                    break;
                                case "EnableSplitButton":
                                    m_bEnableSplitButton = Convert.ToBoolean(spValue);
                                    break;
                                case "EnableSummaryButton":
                                    m_bEnableSummaryButton = Convert.ToBoolean(spValue);
                                    break;
                                case "EnableChangeNumberOfColumns":
                                    m_bEnableChangeNumberOfColumns = Convert.ToBoolean(spValue);
                                    break;
                                case "EnableRecall":
                                    m_bEnableRecall = Convert.ToBoolean(spValue);
                                    break;
                                case "EnablePreview":
                                    m_bEnablePreview = Convert.ToBoolean(spValue);
                                    break;
                                case "EnableBeepOnNewOrder":
                                    m_bEnableBeepOnNewOrder = Convert.ToBoolean(spValue);
                                    break;
                                case "EnableBeepOnComplete":
                                    m_bEnableBeepOnComplete = Convert.ToBoolean(spValue);
                                    break;
                                case "EnableBeepOnBlank":
                                    m_bEnableBeepOnBlank = Convert.ToBoolean(spValue);
                                    break;
                                case "BeepUsingPCSpeakers":
                                    m_bBeepUsingPCSpeakers = Convert.ToBoolean(spValue);
                                    break;
                                case "AllowBumpIncomplete":
                                    m_bAllowBumpIncomplete = Convert.ToBoolean(spValue);
                                    break;
                                case "AllowUnBump":
                                    m_bAllowUnBump = Convert.ToBoolean(spValue);
                                    break;
                                case "ConfirmBump":
                                    m_bConfirmBump = Convert.ToBoolean(spValue);
                                    break;
                                case "ShowBB":
                                    m_bShowBB = Convert.ToBoolean(spValue);
                                    break;
                                case "PrintOnOrderReceived":
                                    m_bPrintOnOrderReceived = Convert.ToBoolean(spValue);
                                    break;
                                case "PrintChitOnBump":
                                    m_bPrintChitOnBump = Convert.ToBoolean(spValue);
                                    break;
                                case "ConditionalPrinting":
                                    m_bConditionalPrinting = Convert.ToBoolean(spValue);
                                    break;
                                case "ConditionalPrintingText":
                                    m_strConditionalPrintingText = spValue;
                                    break;
                                case "PrintChitOnFire":
                                    m_bPrintChitOnFire = Convert.ToBoolean(spValue);
                                    break;
                                case "ShowTimeStatsOnChits":
                                    m_bShowTimeStatsOnChits = Convert.ToBoolean(spValue);
                                    break;
                                case "PrintChitForEachItem":
                                    m_bPrintChitForEachItem = Convert.ToBoolean(spValue);
                                    break;
                                case "PrintChitForEachClient":
                                    m_bPrintChitForEachClient = Convert.ToBoolean(spValue);
                                    break;
                                case "ForwardOnBump":
                                    m_nForwardOnBump = Convert.ToInt32(spValue);
                                    break;
                                case "ForwardOnFire":
                                    m_nForwardOnFire = Convert.ToInt32(spValue);
                                    break;
                                case "ForwardElapsedTime":
                                    m_bForwardElapsedTime = Convert.ToBoolean(spValue);
                                    break;
                                case "SendGlobalBump":
                                    m_bSendGlobalBump = Convert.ToBoolean(spValue);
                                    break;
                                case "ReceiveGlobalBump":
                                    m_bReceiveGlobalBump = Convert.ToBoolean(spValue);
                                    break;
                                case "GlobalBumpList":
                                    // The list is kept as one string exactly as written. No
                                    // splitting or validation of its entries happens in this
                                    // method, and the same is true of GlobalParkList and
                                    // GlobalScreenModeList below.
                                    m_strGlobalBumpList = spValue;
                                    break;
                                case "SendGlobalPark":
                                    m_bSendGlobalPark = Convert.ToBoolean(spValue);
                                    break;
                                case "ReceiveGlobalPark":
                                    m_bReceiveGlobalPark = Convert.ToBoolean(spValue);
                                    break;
                                case "GlobalParkList":
                                    m_strGlobalParkList = spValue;
                                    break;
                                case "SendGlobalScreenMode":
                                    m_bSendGlobalScreenMode = Convert.ToBoolean(spValue);
                                    break;
                                case "ReceiveGlobalScreenMode":
                                    m_bReceiveGlobalScreenMode = Convert.ToBoolean(spValue);
                                    break;
                                case "GlobalScreenModeList":
                                    m_strGlobalScreenModeList = spValue;
                                    break;
                                case "BBType":
                                    // BBType is matched by name, not by number. Only the exact
                                    // text KRS10x2 selects KRS_10x2. Every other value, including
                                    // a different letter case, selects NEK_4x4.
                                    switch (spValue)
                                    {
                                        case "KRS10x2":
                                            m_BBType = BB_Type.KRS_10x2;
                                            break;
                                        default:
                                            // The default branch overwrites the field instead of
                                            // keeping the old value, so an unrecognized BBType
                                            // never leaves the earlier setting in place.
                                            m_BBType = BB_Type.NEK_4x4;
                                            break;
                                    }
                                    break;
                                case "BBOverlay":
                                    // Exact, case-sensitive name matching as for BBType. Any
                                    // unrecognized text, even an empty value, sets
                                    // BB_Overlay.Default rather than keeping the old overlay, and
                                    // nothing is logged.
                                    switch (spValue)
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
                                    m_bBBInvert = Convert.ToBoolean(spValue);
                                    break;
                                case "ScreenSaverEnable":
                                    m_bScreenSaverEnable = Convert.ToBoolean(spValue);
                                    break;
                                case "ScreenSaverTimeout":
                                    // Timeout and rotate values are stored as parsed integers; no
                                    // minimum is applied here.
                                    m_nScreenSaverTimeout = Convert.ToInt32(spValue);
                                    break;
                                case "ScreenSaverUseImages":
                                    m_bScreenSaverUseImages = Convert.ToBoolean(spValue);
                                    break;
                                case "ScreenSaverRotate":
                                    m_nScreenSaverRotate = Convert.ToInt32(spValue);
                                    break;
                                case "ScreenSaverFileNames":
                                    // Kept as one string exactly as written; any list inside it is
                                    // not split here.
                                    m_strScreenSaverFileNames = spValue;
                                    break;
                                case "UseItemTiming":
                                    m_bUseItemTiming = Convert.ToBoolean(spValue);
                                    break;
                                case "SendOrderBumpedToCVMUtility":
                                    m_bSendOrderBumpedToCVMUtility = Convert.ToBoolean(spValue);
                                    break;
                                case "SplitBy":
                                    try
                                    {
                                        // Silent on failure like PrioritizeBy, as is
                                        // SplitDefaultPosition below.
                                        m_SplitBy = (IndexSearchParameter)Convert.ToInt32(spValue);
                                    }
                                    catch
                                    {
                                        //use default
                                    }
                                    break;
                                case "SplitDefaultPosition":
                                    try
                                    {
                                        m_SplitDefaultPosition = (ordSplitPosition)Convert.ToInt32(spValue);
                                    }
                                    catch
                                    {
                                        //use default
                                    }
                                    break;
                                case "SplitByText":
                                    // Stored verbatim with no trimming, so surrounding spaces are
                                    // kept.
                                    m_strSplitByText = spValue;
                                    break;
                                case "SummaryBy":
                                    // SummaryBy has no local try, so unlike SplitBy a bad value is
                                    // logged by the per-line catch.
                                    m_SummaryBy = (SummaryFunction)Convert.ToInt32(spValue);
                                    break;

                                case "Prod_Function":
                                    // Cast from the integer to enumProdFunction without a local
                                    // try, so a bad value is logged.
                                    m_Prod_Function = (enumProdFunction)Convert.ToInt32(spValue);
                                    break;
                                case "Prod_EnableFire":
                                    m_bProd_EnableFire = Convert.ToBoolean(spValue);
                                    break;
                                case "EnableDualCookLine":
                                    m_bEnableDualCookLine = Convert.ToBoolean(spValue);
                                    break;
                                case "Prod_SortByTime":
                                    m_bProd_SortByTime = Convert.ToBoolean(spValue);
                                    break;
                                case "Timing_ShowCourseNumber":
                                    m_bTiming_ShowCourseNumber = Convert.ToBoolean(spValue);
                                    break;
                                case "Timing_PrintCourseNumber":
                                    m_bTiming_PrintCourseNumber = Convert.ToBoolean(spValue);
                                    break;
                                case "Timing_ShowReadyOrdersFirst":
                                    m_bTiming_ShowReadyOrdersFirst = Convert.ToBoolean(spValue);
                                    break;
                                case "Timing_Expo_ShowReadyItemsInMDColor":
                                    m_bTiming_Expo_ShowReadyItemsInMDColor = Convert.ToBoolean(spValue);
                                    break;
                                case "MgrExpo_RestartTimeWhenOrderIsReady":
                                    m_bMgrExpo_RestartTimeWhenOrderIsReady = Convert.ToBoolean(spValue);
                                    break;
                                case "PrinterInterface":
                                    // The key PrinterInterface fills m_strPrinterInterface with a
                                    // printerInterfaces value cast from the parsed integer.
                                    // BackupPrinterInterface below works the same way for
                                    // m_strBackupPrinterInterface.
                                    m_strPrinterInterface = (printerInterfaces)Convert.ToInt32(spValue);
                                    break;
                                case "NetworkPrinterIP":
                                    m_strNetworkPrinter_IP = spValue;
                                    break;
                                case "NetworkPrinterPort":
                                    // Primary and backup ports are parsed separately, so a bad
                                    // backup port does not affect the primary one.
                                    m_nNetworkPrinter_Port = Convert.ToInt32(spValue);
                                    break;
                                case "BackupPrinterInterface":
                                    m_strBackupPrinterInterface = (printerInterfaces)Convert.ToInt32(spValue);
                                    break;
                                case "NetworkPrinterBackupIP":
                                    m_strNetworkPrinter_BackupIP = spValue;
                                    break;
                                case "NetworkPrinterBackupPort":
                                    m_nNetworkPrinter_BackupPort = Convert.ToInt32(spValue);
                                    break;
                                case "NetworkPrinterType":
                                    // The key NetworkPrinterType fills m_strNetworkPrinter_Type
                                    // with a printerTypes value cast from the integer.
                                    m_strNetworkPrinter_Type = (printerTypes)Convert.ToInt32(spValue);
                                    break;
                                case "NetworkPrinterStatusInquiry":
                                    // These printer strings are stored exactly as they follow the
                                    // '=', surrounding spaces included. This method does no
                                    // unescaping or decoding of them.
                                    m_strNetworkPrinter_StatusInquiry = spValue;
                                    break;
                                case "NetworkPrinterStatusReady":
                                    m_strNetworkPrinter_StatusReady = spValue;
                                    break;
                                case "NetworkPrinterSingleWide":
                                    m_strNetworkPrinter_SingleWide = spValue;
                                    break;
                                case "NetworkPrinterDoubleWide":
                                    m_strNetworkPrinter_DoubleWide = spValue;
                                    break;
                                case "NetworkPrinterRedOn":
                                    m_strNetworkPrinter_RedOn = spValue;
                                    break;
                                case "NetworkPrinterRedOff":
                                    m_strNetworkPrinter_RedOff = spValue;
                                    break;
                                case "NetworkPrinterCut":
                                    m_strNetworkPrinter_Cut = spValue;
                                    break;

                                case "PrintOrderStatus":
                                    m_bPrintOrderStatus = Convert.ToBoolean(spValue);
                                    break;
                                case "PrintServerName":
                                    m_bPrintServerName = Convert.ToBoolean(spValue);
                                    break;
                                case "PrintRevenueName":
                                    m_bPrintRevenueName = Convert.ToBoolean(spValue);
                                    break;
                                case "PrintModeName":
                                    m_bPrintModeName = Convert.ToBoolean(spValue);
                                    break;
                                case "PrintCustomerName":
                                    m_bPrintCustomerName = Convert.ToBoolean(spValue);
                                    break;
                                case "PrintDeliveryInfo":
                                    m_bPrintDeliveryInfo = Convert.ToBoolean(spValue);
                                    break;
                                case "PrintPaid":
                                    m_bPrintPaid = Convert.ToBoolean(spValue);
                                    break;
                                case "PrintAmount":
                                    m_bPrintAmount = Convert.ToBoolean(spValue);
                                    break;
                                case "PrintAltText":
                                    m_bPrintAltText = Convert.ToBoolean(spValue);
                                    break;
                                case "PrintClientSeatNumber":
                                    m_bPrintClientSeatNumber = Convert.ToBoolean(spValue);
                                    break;
                                case "PrintRemark":
                                    m_bPrintRemark = Convert.ToBoolean(spValue);
                                    break;
                                case "PrintRemarkAtBottom":
                                    m_bPrintRemarkAtBottom = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_DefaultPanel":
                                    // Default panel and report are cast from integers to
                                    // enumDashPanels and enumDashReports without a local try, so
                                    // bad values are logged.
                                    m_Dash_DefaultPanel = (enumDashPanels)Convert.ToInt32(spValue);
                                    break;
                                case "Dash_DefaultReport":
                                    m_Dash_DefaultReport = (enumDashReports)Convert.ToInt32(spValue);
                                    break;
                                case "Dash_Enable":
                                    m_bDash_Enable = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_EnableReportPanel":
                                    m_bDash_EnableReportPanel = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_EnableReDirectionPanel":
                                    m_bDash_EnableReDirectionPanel = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_EnableScreenModePanel":
                                    m_bDash_EnableScreenModePanel = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_EnableFontPanel":
                                    m_bDash_EnableFontPanel = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_EnableOrderPanel":
                                    m_bDash_EnableOrderPanel = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_EnableBumpBoxPanel":
                                    m_bDash_EnableBumpBoxPanel = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_EnableOptionPanel":
                                    m_bDash_EnableOptionPanel = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_EnablePanel8":
                                    m_bDash_EnablePanel8 = Convert.ToBoolean(spValue);
                                    break;
                                case "EnableCalibration":
                                    // The key EnableCalibration sets m_bDash_EnableCalibration.
                                    // The key lacks the Dash_ prefix that the field carries.
                                    m_bDash_EnableCalibration = Convert.ToBoolean(spValue);
                                    break;
                                case "CalibratePath":
                                    // Stored verbatim as text; no path check is made here.
                                    m_strCalibratePath = spValue;
                                    break;
                                case "ShowMousePointer":
                                    // The key ShowMousePointer sets m_bDash_ShowMousePointer,
                                    // another key without the field's Dash_ prefix.
                                    m_bDash_ShowMousePointer = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_Password":
                                    // Stored exactly as it appears after the first '=', so a value
                                    // containing '=' or spaces is kept whole.
                                    m_strDash_Password = spValue;
                                    break;
                                case "Dash_RequirePassword":
                                    m_bDash_RequirePassword = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_Panel1RequirePassword":
                                    // Each panel flag is a separate key and field. The numbering
                                    // in the key is written without leading zeros, so
                                    // Dash_Panel01RequirePassword would match nothing.
                                    m_bDash_Panel1RequirePassword = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_Panel2RequirePassword":
                                    m_bDash_Panel2RequirePassword = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_Panel3RequirePassword":
                                    m_bDash_Panel3RequirePassword = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_Panel4RequirePassword":
                                    m_bDash_Panel4RequirePassword = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_Panel5RequirePassword":
                                    m_bDash_Panel5RequirePassword = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_Panel6RequirePassword":
                                    m_bDash_Panel6RequirePassword = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_Panel7RequirePassword":
                                    m_bDash_Panel7RequirePassword = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_Panel8RequirePassword":
                                    m_bDash_Panel8RequirePassword = Convert.ToBoolean(spValue);
                                    break;
                                case "Dash_CalibrationRequirePassword":
                                    m_bDash_CalibrationRequirePassword = Convert.ToBoolean(spValue);
                                    break;
                                case "Touch_Enable":
                                    m_bTouch_Enable = Convert.ToBoolean(spValue);
                                    break;

                                case "EnableItemFire":
                                    m_bEnableItemFire = Convert.ToBoolean(spValue);
                                    break;

                                case "EnableItemBump":
                                    m_bEnableItemBump = Convert.ToBoolean(spValue);
                                    break;

                                case "Touch_PanelHeight":
                                    // Touch panel height and font size are stored as parsed
                                    // integers with no range applied here.
                                    m_nTouch_PanelHeight = Convert.ToInt32(spValue);
                                    break;

                                case "Touch_FontSize":
                                    m_nTouch_FontSize = Convert.ToInt32(spValue);
                                    break;

                                case "Touch_Function_1":
                                    // Touch function keys are numbered without leading zeros,
                                    // unlike the two-digit status-box keys. Touch_Function_01 or
                                    // Touch_Function_11 has no case and is ignored without
                                    // logging.
                                    m_Touch_Function_1 = (enumTouchFunction)Convert.ToInt32(spValue);
                                    break;
                                case "Touch_Function_2":
                                    m_Touch_Function_2 = (enumTouchFunction)Convert.ToInt32(spValue);
                                    break;
                                case "Touch_Function_3":
                                    m_Touch_Function_3 = (enumTouchFunction)Convert.ToInt32(spValue);
                                    break;
                                case "Touch_Function_4":
                                    m_Touch_Function_4 = (enumTouchFunction)Convert.ToInt32(spValue);
                                    break;
                                case "Touch_Function_5":
                                    m_Touch_Function_5 = (enumTouchFunction)Convert.ToInt32(spValue);
                                    break;
                                case "Touch_Function_6":
                                    m_Touch_Function_6 = (enumTouchFunction)Convert.ToInt32(spValue);
                                    break;
                                case "Touch_Function_7":
                                    m_Touch_Function_7 = (enumTouchFunction)Convert.ToInt32(spValue);
                                    break;
                                case "Touch_Function_8":
                                    m_Touch_Function_8 = (enumTouchFunction)Convert.ToInt32(spValue);
                                    break;
                                case "Touch_Function_9":
                                    m_Touch_Function_9 = (enumTouchFunction)Convert.ToInt32(spValue);
                                    break;
                                case "Touch_Function_10":
                                    m_Touch_Function_10 = (enumTouchFunction)Convert.ToInt32(spValue);
                                    break;

                                case "ColorMonitorName":
                                    // Every color key from here on passes the raw text to
                                    // CVM.Colors.GetColor and stores the result. A throw from that
                                    // call is logged under the key, and the old color stays.
                                    m_colorMonitorName = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorTimeOfDay":
                                    m_colorTimeOfDay = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorAvgOrderTime":
                                    m_colorAvgOrderTime = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorOrdersWaiting":
                                    m_colorOrdersWaiting = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorBumpNumbers":
                                    m_colorBumpNumbers = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorServerNameText":
                                    m_colorServerNameText = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorServerNameBorder":
                                    m_colorServerNameBorder = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorServerNameFill":
                                    m_colorServerNameFill = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorRevenueNameText":
                                    m_colorRevenueNameText = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorRevenueNameBorder":
                                    m_colorRevenueNameBorder = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorRevenueNameFill":
                                    m_colorRevenueNameFill = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorModeNameText":
                                    m_colorModeNameText = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorModeNameBorder":
                                    m_colorModeNameBorder = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorModeNameFill":
                                    m_colorModeNameFill = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorCustomerNameText":
                                    m_colorCustomerNameText = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorCustomerNameBorder":
                                    m_colorCustomerNameBorder = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorCustomerNameFill":
                                    m_colorCustomerNameFill = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorRemarkText":
                                    m_colorRemarkText = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorRemarkBorder":
                                    m_colorRemarkBorder = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorRemarkFill":
                                    m_colorRemarkFill = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorOrderHighlightBorder":
                                    m_colorOrderHighlightBorder = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorOrderHighlightFill":
                                    m_colorOrderHighlightFill = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorVoidedText":
                                    m_colorVoidedText = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorVoidedBorder":
                                    m_colorVoidedBorder = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorVoidedFill":
                                    m_colorVoidedFill = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorPrintFirstBorder":
                                    m_colorPrintFirstBorder = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorPrintFirstFill":
                                    m_colorPrintFirstFill = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorParkText":
                                    m_colorParkText = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorParkBorder":
                                    m_colorParkBorder = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorParkFill":
                                    m_colorParkFill = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorBreakInText":
                                    m_colorBreakInText = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorBreakInBorder":
                                    m_colorBreakInBorder = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorBreakInFill":
                                    m_colorBreakInFill = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorPreviewImageText":
                                    m_colorPreviewImageText = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorPreviewImageFill":
                                    m_colorPreviewImageFill = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorRecallImageText":
                                    m_colorRecallImageText = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorRecallImageFill":
                                    m_colorRecallImageFill = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorWithText":
                                    m_colorWithText = CVM.Colors.GetColor(spValue);
                                    break;
                                
                                case "ColorCombinedModifierLine":
                                    m_colorCombinedModifierLine = CVM.Colors.GetColor(spValue);
                                    break;

                                case "POSColorWhite":
                                    // Each POS color key sets one field of its own; the color
                                    // named in the key does not constrain the value, which is
                                    // whatever GetColor returns for the text given.
                                    m_colorPOSWhite = CVM.Colors.GetColor(spValue);
                                    break;

                                case "POSColorGreen":
                                    m_colorPOSGreen = CVM.Colors.GetColor(spValue);
                                    break;

                                case "POSColorRed":
                                    m_colorPOSRed = CVM.Colors.GetColor(spValue);
                                    break;

                                case "POSColorYellow":
                                    m_colorPOSYellow = CVM.Colors.GetColor(spValue);
                                    break;

                                case "POSColorCyan":
                                    m_colorPOSCyan = CVM.Colors.GetColor(spValue);
                                    break;

                                case "POSColorBlue":
                                    m_colorPOSBlue = CVM.Colors.GetColor(spValue);
                                    break;

                                case "POSColorViolet":
                                    m_colorPOSViolet = CVM.Colors.GetColor(spValue);
                                    break;

                                case "POSColorBlack":
                                    m_colorPOSBlack = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorCustom1":
                                    // Custom colors are numbered 1 to 5 without leading zeros;
                                    // ColorCustom6 or ColorCustom01 falls to default.
                                    m_colorCustom1 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorCustom2":
                                    m_colorCustom2 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorCustom3":
                                    m_colorCustom3 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorCustom4":
                                    m_colorCustom4 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorCustom5":
                                    m_colorCustom5 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorStatusBoxText":
                                    // Status box colors are looked up with the same GetColor call
                                    // as all other colors, so they accept the same text format.
                                    m_colorStatusBoxText = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorStatusBoxBorder":
                                    m_colorStatusBoxBorder = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorStatusBoxFill":
                                    m_colorStatusBoxFill = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorStatusBoxPreview":
                                    m_colorStatusBoxPreview = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorStatusBoxRecall":
                                    m_colorStatusBoxRecall = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorStatusBoxCancelledBorder":
                                    m_colorStatusBoxCancelledBorder = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorStatusBoxCancelledFill":
                                    m_colorStatusBoxCancelledFill = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorStatusBoxWarningBorder":
                                    m_colorStatusBoxWarningBorder = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorStatusBoxWarningFill":
                                    m_colorStatusBoxWarningFill = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorStatusBoxExceededBorder":
                                    m_colorStatusBoxExceededBorder = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorStatusBoxExceededFill":
                                    m_colorStatusBoxExceededFill = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorMessageText":
                                    // The key ColorMessageText fills m_colorMessage_Text. In this
                                    // block and the recipe and form blocks below, the field names
                                    // add an underscore that the keys lack.
                                    m_colorMessage_Text = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorMessageBackground":
                                    m_colorMessage_Background = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorMessageBorder":
                                    m_colorMessage_Border = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorRecipeText":
                                    m_colorRecipe_Text = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorRecipeBackground":
                                    m_colorRecipe_Background = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorRecipeBorder":
                                    m_colorRecipe_Border = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorFormBackground":
                                    // Form color keys map one to one onto m_colorForm_ fields; the
                                    // key has no underscore between Form and the part name.
                                    m_colorForm_Background = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormPanelBorder":
                                    m_colorForm_PanelBorder = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormPanelFill":
                                    m_colorForm_PanelFill = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormLines":
                                    m_colorForm_Lines = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormSplitLine":
                                    m_colorForm_SplitLine = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormSumBoxLines":
                                    m_colorForm_SumBoxLines = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormSumBoxBackground":
                                    m_colorForm_SumBoxBackground = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormSumBoxText":
                                    m_colorForm_SumBoxText = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormSumBoxArrows":
                                    m_colorForm_SumBoxArrows = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorFormNotificationBackground":
                                    // Notification form colors follow the same key-to-field
                                    // pattern, with m_colorFormNotification_ fields.
                                    m_colorFormNotification_Background = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormNotificationPanelBorder":
                                    m_colorFormNotification_PanelBorder = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormNotificationPanelFill":
                                    m_colorFormNotification_PanelFill = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormNotificationLines":
                                    m_colorFormNotification_Lines = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormNotificationText":
                                    m_colorFormNotification_Text = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormProdBackground":
                                    // Production form colors follow the same pattern with
                                    // m_colorFormProd_ fields.
                                    m_colorFormProd_Background = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormProdHeader":
                                    m_colorFormProd_Header = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormProdHeaderText":
                                    m_colorFormProd_HeaderText = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormProdItemAreaBackground":
                                    m_colorFormProd_ItemAreaBackground = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorFormProdMiscText":
                                    m_colorFormProd_MiscText = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormProdLines":
                                    m_colorFormProd_Lines = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormProdSepLines":
                                    m_colorFormProd_SepLines = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormProdSelected":
                                    m_colorFormProd_Selected = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormProdNotFired":
                                    m_colorFormProd_NotFired = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormProdFired":
                                    m_colorFormProd_Fired = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormProdBumped":
                                    m_colorFormProd_Bumped = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorPrepOrderWaiting":
                                    // The key prefix ColorPrep maps to m_colorPrep_ fields.
                                    m_colorPrep_OrderWaiting = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorPrepOrderFired":
                                    m_colorPrep_OrderFired = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorExpoNotFired":
                                    // The key prefix ColorExpo maps to m_colorExpo_ fields.
                                    m_colorExpo_NotFired = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorExpoFired":
                                    m_colorExpo_Fired = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorExpoBumped":
                                    m_colorExpo_Bumped = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorExpoOrderNotReady":
                                    m_colorExpo_OrderNotReady = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorExpoOrderFired":
                                    m_colorExpo_OrderFired = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorExpoOrderReady":
                                    m_colorExpo_OrderReady = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorQTItemAlreadyPrepped":
                                    // Stored like every other color; the key and field names match
                                    // apart from the m_color prefix.
                                    m_colorQTItemAlreadyPrepped = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorCourseLine":
                                    m_colorCourseLine = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorFormOCSBackground1":
                                    // ColorFormOCSBackground1 has its own field,
                                    // m_colorFormOCS_Background1.
                                    m_colorFormOCS_Background1 = CVM.Colors.GetColor(spValue);
                                    break;
                                    // Two labels share one body. The unnumbered key
                                    // ColorFormOCSBackground and the key ColorFormOCSBackground2
                                    // both set m_colorFormOCS_Background2, so if both appear, the
                                    // later line wins.
                                    case "ColorFormOCSBackground":
                                case "ColorFormOCSBackground2":
                                    m_colorFormOCS_Background2 = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorFormOCSText":
                                    m_colorFormOCS_Text = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorDashBackground1":
                                    // Dash background and text colors map to m_colorDash_ fields.
                                    m_colorDash_Background1 = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorDashBackground2":
                                    m_colorDash_Background2 = CVM.Colors.GetColor(spValue);
                                    break;
                                case "ColorDashText":
                                    m_colorDash_Text = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorStationClosed":
                                    // The key ColorStationClosed fills m_color_StationClosed_Text,
                                    // whose name adds a _Text suffix that the key does not have.
                                    m_color_StationClosed_Text = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchPanelGradient1":
                                    // Touch panel gradient and border keys map to
                                    // m_colorTouchPanel_ fields.
                                    m_colorTouchPanel_Gradient1 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchPanelGradient2":
                                    m_colorTouchPanel_Gradient2 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchPanelBorder":
                                    m_colorTouchPanel_Border = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton1Gradient1":
                                    // Each of the ten touch buttons has Gradient1, Gradient2,
                                    // Border and Text keys. The button number is written without
                                    // leading zeros, in the same form as the Touch_Function keys.
                                    m_colorTouchButton1_Gradient1 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton1Gradient2":
                                    m_colorTouchButton1_Gradient2 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton1Border":
                                    m_colorTouchButton1_Border = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton1Text":
                                    m_colorTouchButton1_Text = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton2Gradient1":
                                    m_colorTouchButton2_Gradient1 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton2Gradient2":
                                    m_colorTouchButton2_Gradient2 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton2Border":
                                    m_colorTouchButton2_Border = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton2Text":
                                    m_colorTouchButton2_Text = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton3Gradient1":
                                    m_colorTouchButton3_Gradient1 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton3Gradient2":
                                    m_colorTouchButton3_Gradient2 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton3Border":
                                    m_colorTouchButton3_Border = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton3Text":
                                    m_colorTouchButton3_Text = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton4Gradient1":
                                    m_colorTouchButton4_Gradient1 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton4Gradient2":
                                    m_colorTouchButton4_Gradient2 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton4Border":
                                    m_colorTouchButton4_Border = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton4Text":
                                    m_colorTouchButton4_Text = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton5Gradient1":
                                    m_colorTouchButton5_Gradient1 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton5Gradient2":
                                    m_colorTouchButton5_Gradient2 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton5Border":
                                    m_colorTouchButton5_Border = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton5Text":
                                    m_colorTouchButton5_Text = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton6Gradient1":
                                    m_colorTouchButton6_Gradient1 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton6Gradient2":
                                    m_colorTouchButton6_Gradient2 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton6Border":
                                    m_colorTouchButton6_Border = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton6Text":
                                    m_colorTouchButton6_Text = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton7Gradient1":
                                    m_colorTouchButton7_Gradient1 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton7Gradient2":
                                    m_colorTouchButton7_Gradient2 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton7Border":
                                    m_colorTouchButton7_Border = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton7Text":
                                    m_colorTouchButton7_Text = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton8Gradient1":
                                    m_colorTouchButton8_Gradient1 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton8Gradient2":
                                    m_colorTouchButton8_Gradient2 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton8Border":
                                    m_colorTouchButton8_Border = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton8Text":
                                    m_colorTouchButton8_Text = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton9Gradient1":
                                    m_colorTouchButton9_Gradient1 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton9Gradient2":
                                    m_colorTouchButton9_Gradient2 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton9Border":
                                    m_colorTouchButton9_Border = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton9Text":
                                    m_colorTouchButton9_Text = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton10Gradient1":
                                    // Button 10 uses the two-digit number in its key,
                                    // ColorTouchButton10, because the numbering simply counts up
                                    // without padding.
                                    m_colorTouchButton10_Gradient1 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton10Gradient2":
                                    m_colorTouchButton10_Gradient2 = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton10Border":
                                    m_colorTouchButton10_Border = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorTouchButton10Text":
                                    m_colorTouchButton10_Text = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorStaffingLevelText":
                                    // The key prefix ColorStaffingLevel maps to
                                    // m_colorStaffingLevel_ fields.
                                    m_colorStaffingLevel_Text = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorStaffingLevelBorder":
                                    m_colorStaffingLevel_Border = CVM.Colors.GetColor(spValue);
                                    break;

                                case "ColorStaffingLevelFill":
                                    m_colorStaffingLevel_Fill = CVM.Colors.GetColor(spValue);
                                    break;

                                // Unknown keys end here without logging, as do keys with stray
                                // whitespace or a different letter case.
                                default:
                                    break;
                            }
                        }
                        }
                        catch
                        {
                            // Logs the raw key of the failing line and moves on to the next line.
                            // The exception text is not included, so the entry names the key but
                            // not the cause.
                            SharedSubs.LogError("Error de-serializing bytes to options - " + strLastWantedString);
                        }
                    } while (!rsr.EndOfStream);

                    // Reached only when the loop ends without an exception escaping to the outer
                    // catch.
                    rsr.Close();
                    ms.Close();
                }
                catch (Exception ex)
                {
                    // Logs the full exception text for failures outside the per-line try. Fields
                    // set by lines read before the failure keep their new values, so the object
                    // can end up partly updated.
                    SharedSubs.LogError("Error de-serializing bytes to options - " + ex.ToString());
                }
            }
        }
    }
}
