/*
 * Fills the item lists of the advanced-options tab: a network-address list taken from the adapter
 * buffer that API_GetMacAddress.GetAdapterInfo returns, fixed lists of numbers, times, ports and
 * device names, lists made from CVM.Options caption strings, and a list view of colour captions.
 * Every list is cleared and then refilled in a fixed order, so a second call replaces the entries
 * instead of doubling them. Most lists are refilled between BeginUpdate and EndUpdate. An entry's
 * meaning comes only from its position, so its index in Items is the value the rest of the tab
 * must agree on. SetDropDownForBumpBoxOverlay runs partway through, right after comboBox_BBType is
 * filled. Clearing a list drops its selection, so selections should be applied only after
 * SetDropDowns returns.
 */
using System;
using System.Windows.Forms;
using System.Text;

namespace TORNEREL
{
    public partial class ControlAdvancedOptionTab : UserControl
    {
        /// <summary>
        /// SetDropDowns takes no arguments and returns nothing. Its only inputs are the adapter
        /// buffer and the CVM.Options captions. It touches Windows Forms controls directly, so it
        /// must run on the thread that owns this control, as with any Windows Forms control access.
        /// Each list keeps its entries in the order they are added. Inserting, removing or
        /// reordering an entry moves the index of every entry after it. Any code that stores or
        /// compares SelectedIndex for that list then reads a different entry.
        /// </summary>
        public void SetDropDowns()
        {
            // BeginUpdate stops the combo box from repainting after each Add. The matching
            // EndUpdate below repaints once, after all adapters are in.
            comboBox_IP.BeginUpdate();
            // Clearing first means a repeat call replaces the old addresses instead of adding a
            // second copy. It also clears the current selection, so an address chosen earlier has
            // to be selected again after the list is rebuilt.
            comboBox_IP.Items.Clear();
            // The returned bytes are read as fixed 640-byte adapter records placed end to end.
            // From each record this method reads only one 15-byte text field and ignores every
            // other byte.
            byte[] buffer = API_GetMacAddress.GetAdapterInfo();
            // Integer division drops a trailing partial record. A 1300-byte buffer gives 2
            // adapters, and its last 20 bytes are never read. An empty buffer gives 0, so the loop
            // body never runs and comboBox_IP is left with no entries.
            int iNumAdapters = (buffer.Length / 640); //IP_ADAPTER_INFO struct is 640 bytes wide
            // Adapters are listed in buffer order, so comboBox_IP index i always comes from record
            // i. If two records hold the same address, it is listed twice, because Items.Add does
            // not check for duplicates.
            for (int i = 0; i < iNumAdapters; i++)
            {
                string sIPAddress = System.Text.Encoding.Default.GetString(buffer, i * 640 + 432, 15).TrimEnd('\0');
                
                // The text is added even if trimming left it empty. A record whose field is all
                // zero bytes therefore still takes its index, as a blank entry.
                comboBox_IP.Items.Add(sIPAddress);
            }
            comboBox_IP.EndUpdate();

            //comboBox_DeviceID
            comboBox_DeviceID.BeginUpdate();
            // Device IDs 1 through 32 become 32 entries, where index = ID - 1. ID 7 is stored as
            // "07" at index 6, and ID 32 as "32" at index 31.
            comboBox_DeviceID.Items.Clear();
            // The bound is inclusive (i <= 32), so 32 is listed and 0 never is.
            for (int i=1; i <= 32; ++i)
            {
                // PadLeft(2, '0') changes only one-digit numbers. "7" becomes "07", while "12"
                // stays "12". Every entry therefore has exactly two characters.
                comboBox_DeviceID.Items.Add(i.ToString().PadLeft(2, '0'));
            }
            comboBox_DeviceID.EndUpdate();

            //comboBox_NetworkGroup
            comboBox_NetworkGroup.BeginUpdate();
            // Network groups 1 through 99 become 99 two-digit entries, where index = group - 1.
            // Group 45 is "45" at index 44, and group 3 is "03" at index 2.
            comboBox_NetworkGroup.Items.Clear();
            // The loop stops at 99, so two-digit padding is enough for every entry. A bound of 100
            // or more would add three-character entries next to two-character ones.
            for (int i = 1; i <= 99; ++i)
            {
                comboBox_NetworkGroup.Items.Add(i.ToString().PadLeft(2, '0'));
            }
            comboBox_NetworkGroup.EndUpdate();

            //comboBox_FunctionsAs
            comboBox_FunctionsAs.BeginUpdate();
            // No "none" entry comes first here. Index 0 is monitor 1, so any selection in this
            // list names a monitor.
            comboBox_FunctionsAs.Items.Clear();
            for (int i = 1; i <= 32; ++i)
            {
                // Each entry is the Caption_Monitor text, one space, and the unpadded number,
                // ending in " 1" through " 32". Monitor n sits at index n - 1, so monitor 10 is
                // index 9.
                comboBox_FunctionsAs.Items.Add(CVM.Options.Caption_Monitor + " " + i.ToString());
            }
            comboBox_FunctionsAs.EndUpdate();

            //comboBox_LoadBalance
            comboBox_LoadBalance.BeginUpdate();
            // Caption_None goes in first at index 0. That moves every monitor up one place
            // compared with comboBox_FunctionsAs.
            comboBox_LoadBalance.Items.Clear();
            comboBox_LoadBalance.Items.Add(CVM.Options.Caption_None);
            for (int i = 1; i <= 32; ++i)
            {
                // Here monitor n is at index n. For example, monitor 5 is index 5 in this list but
                // index 4 in comboBox_FunctionsAs. The same selected index therefore does not mean
                // the same monitor in both lists.
                comboBox_LoadBalance.Items.Add(CVM.Options.Caption_Monitor + " " + i.ToString());
            }
            comboBox_LoadBalance.EndUpdate();

            //comboBox_Language
            comboBox_Language.BeginUpdate();
            // The six language captions go in a fixed order: English 0, Spanish 1, French 2,
            // Russian 3, Caption_Simp 4 and Caption_Trad 5. A stored language index only lines up
            // with this order.
            comboBox_Language.Items.Clear();
            comboBox_Language.Items.Add(CVM.Options.Caption_English);
            comboBox_Language.Items.Add(CVM.Options.Caption_Spanish);
            comboBox_Language.Items.Add(CVM.Options.Caption_French);
            comboBox_Language.Items.Add(CVM.Options.Caption_Russian);
            comboBox_Language.Items.Add(CVM.Options.Caption_Simp);
            comboBox_Language.Items.Add(CVM.Options.Caption_Trad);
            comboBox_Language.EndUpdate();

            //comboBox_SpanLetter
            comboBox_SpanLetter.BeginUpdate();
            // Caption_None is at index 0 and the letters A to D are at 1 to 4, so for index k ≥ 1
            // the letter is 'A' + k - 1. Index 3 gives "C", and index 0 means no letter.
            comboBox_SpanLetter.Items.Clear();
            comboBox_SpanLetter.Items.Add(CVM.Options.Caption_None);
            comboBox_SpanLetter.Items.Add("A");
            comboBox_SpanLetter.Items.Add("B");
            comboBox_SpanLetter.Items.Add("C");
            comboBox_SpanLetter.Items.Add("D");
            comboBox_SpanLetter.EndUpdate();

            //comboBox_Mode
            comboBox_Mode.BeginUpdate();
            // This list has 35 entries. Four blocks of eight come first: plain x1, plain x2, x2
            // with Caption_Split, and x2 with Caption_Summary. Then come three single entries.
            // Inside each block the widths run 3 to 10, so for the block at position g (0 to 3)
            // the index is g * 8 + (width - 3). For example, "6x2 " + Caption_Split is 2 * 8 + 3 =
            // 19.
            comboBox_Mode.Items.Clear();
            comboBox_Mode.Items.Add("3x1");
            comboBox_Mode.Items.Add("4x1");
            comboBox_Mode.Items.Add("5x1");
            comboBox_Mode.Items.Add("6x1");
            comboBox_Mode.Items.Add("7x1");
            comboBox_Mode.Items.Add("8x1");
            comboBox_Mode.Items.Add("9x1");
            comboBox_Mode.Items.Add("10x1");
            // The plain x2 block starts at index 8. "3x2" is index 8 and "10x2" is index 15.
            comboBox_Mode.Items.Add("3x2");
            comboBox_Mode.Items.Add("4x2");
            comboBox_Mode.Items.Add("5x2");
            comboBox_Mode.Items.Add("6x2");
            comboBox_Mode.Items.Add("7x2");
            comboBox_Mode.Items.Add("8x2");
            comboBox_Mode.Items.Add("9x2");
            comboBox_Mode.Items.Add("10x2");
            // Split entries are the width text, one space, and Caption_Split. They run from index
            // 16 ("3x2 ") to 23 ("10x2 ").
            comboBox_Mode.Items.Add("3x2 " + CVM.Options.Caption_Split);
            comboBox_Mode.Items.Add("4x2 " + CVM.Options.Caption_Split);
            comboBox_Mode.Items.Add("5x2 " + CVM.Options.Caption_Split);
            comboBox_Mode.Items.Add("6x2 " + CVM.Options.Caption_Split);
            comboBox_Mode.Items.Add("7x2 " + CVM.Options.Caption_Split);
            comboBox_Mode.Items.Add("8x2 " + CVM.Options.Caption_Split);
            comboBox_Mode.Items.Add("9x2 " + CVM.Options.Caption_Split);
            comboBox_Mode.Items.Add("10x2 " + CVM.Options.Caption_Split);
            // The Summary block uses indexes 24 to 31. For example, "8x2 " + Caption_Summary is 24
            // + 5 = 29.
            comboBox_Mode.Items.Add("3x2 " + CVM.Options.Caption_Summary);
            comboBox_Mode.Items.Add("4x2 " + CVM.Options.Caption_Summary);
            comboBox_Mode.Items.Add("5x2 " + CVM.Options.Caption_Summary);
            comboBox_Mode.Items.Add("6x2 " + CVM.Options.Caption_Summary);
            comboBox_Mode.Items.Add("7x2 " + CVM.Options.Caption_Summary);
            comboBox_Mode.Items.Add("8x2 " + CVM.Options.Caption_Summary);
            comboBox_Mode.Items.Add("9x2 " + CVM.Options.Caption_Summary);
            comboBox_Mode.Items.Add("10x2 " + CVM.Options.Caption_Summary);
            // After the grids come Caption_Notification at 32, Caption_Production at 33, and the
            // fixed text "OCS" at 34. "OCS" does not come from CVM.Options, so its text never
            // changes with the captions.
            comboBox_Mode.Items.Add(CVM.Options.Caption_Notification);
            comboBox_Mode.Items.Add(CVM.Options.Caption_Production);
            comboBox_Mode.Items.Add("OCS");
            comboBox_Mode.EndUpdate();

            //comboBox_ResetTime
            comboBox_ResetTime.BeginUpdate();
            // This list has 96 entries, one for each 15 minutes from 12:00 AM to 11:45 PM. The
            // index is hour-in-24-hour-form * 4 + minutes / 15. For 01:30 PM that is 13 * 4 + 30 /
            // 15 = 54. For 11:45 PM it is 23 * 4 + 3 = 95.
            comboBox_ResetTime.Items.Clear();
            // Midnight is written "12:00 AM" at index 0, not "00:00". The first four entries are
            // all in the 12 AM hour.
            comboBox_ResetTime.Items.Add("12:00 AM");
            comboBox_ResetTime.Items.Add("12:15 AM");
            comboBox_ResetTime.Items.Add("12:30 AM");
            comboBox_ResetTime.Items.Add("12:45 AM");
            // Hours below 10 have a leading zero, as in "01:00 AM" at index 4. Every entry is
            // therefore 8 characters long.
            comboBox_ResetTime.Items.Add("01:00 AM");
            comboBox_ResetTime.Items.Add("01:15 AM");
            comboBox_ResetTime.Items.Add("01:30 AM");
            comboBox_ResetTime.Items.Add("01:45 AM");
            comboBox_ResetTime.Items.Add("02:00 AM");
            comboBox_ResetTime.Items.Add("02:15 AM");
            comboBox_ResetTime.Items.Add("02:30 AM");
            comboBox_ResetTime.Items.Add("02:45 AM");
            comboBox_ResetTime.Items.Add("03:00 AM");
            comboBox_ResetTime.Items.Add("03:15 AM");
            comboBox_ResetTime.Items.Add("03:30 AM");
            comboBox_ResetTime.Items.Add("03:45 AM");
            comboBox_ResetTime.Items.Add("04:00 AM");
            comboBox_ResetTime.Items.Add("04:15 AM");
            comboBox_ResetTime.Items.Add("04:30 AM");
            comboBox_ResetTime.Items.Add("04:45 AM");
            comboBox_ResetTime.Items.Add("05:00 AM");
            comboBox_ResetTime.Items.Add("05:15 AM");
            comboBox_ResetTime.Items.Add("05:30 AM");
            comboBox_ResetTime.Items.Add("05:45 AM");
            comboBox_ResetTime.Items.Add("06:00 AM");
            comboBox_ResetTime.Items.Add("06:15 AM");
            comboBox_ResetTime.Items.Add("06:30 AM");
            comboBox_ResetTime.Items.Add("06:45 AM");
            comboBox_ResetTime.Items.Add("07:00 AM");
            comboBox_ResetTime.Items.Add("07:15 AM");
            comboBox_ResetTime.Items.Add("07:30 AM");
            comboBox_ResetTime.Items.Add("07:45 AM");
            comboBox_ResetTime.Items.Add("08:00 AM");
            comboBox_ResetTime.Items.Add("08:15 AM");
            comboBox_ResetTime.Items.Add("08:30 AM");
            comboBox_ResetTime.Items.Add("08:45 AM");
            comboBox_ResetTime.Items.Add("09:00 AM");
            comboBox_ResetTime.Items.Add("09:15 AM");
            comboBox_ResetTime.Items.Add("09:30 AM");
            comboBox_ResetTime.Items.Add("09:45 AM");
            comboBox_ResetTime.Items.Add("10:00 AM");
            comboBox_ResetTime.Items.Add("10:15 AM");
            comboBox_ResetTime.Items.Add("10:30 AM");
            comboBox_ResetTime.Items.Add("10:45 AM");
            comboBox_ResetTime.Items.Add("11:00 AM");
            comboBox_ResetTime.Items.Add("11:15 AM");
            comboBox_ResetTime.Items.Add("11:30 AM");
            comboBox_ResetTime.Items.Add("11:45 AM");
            // The PM half starts at index 48 with noon, written "12:00 PM". Each PM entry sits
            // exactly 48 places after the AM entry with the same text, so "03:15 PM" is 13 + 48 =
            // 61.
            comboBox_ResetTime.Items.Add("12:00 PM");
            comboBox_ResetTime.Items.Add("12:15 PM");
            comboBox_ResetTime.Items.Add("12:30 PM");
            comboBox_ResetTime.Items.Add("12:45 PM");
            comboBox_ResetTime.Items.Add("01:00 PM");
            comboBox_ResetTime.Items.Add("01:15 PM");
            comboBox_ResetTime.Items.Add("01:30 PM");
            comboBox_ResetTime.Items.Add("01:45 PM");
            comboBox_ResetTime.Items.Add("02:00 PM");
            comboBox_ResetTime.Items.Add("02:15 PM");
            comboBox_ResetTime.Items.Add("02:30 PM");
            comboBox_ResetTime.Items.Add("02:45 PM");
            comboBox_ResetTime.Items.Add("03:00 PM");
            comboBox_ResetTime.Items.Add("03:15 PM");
            comboBox_ResetTime.Items.Add("03:30 PM");
            comboBox_ResetTime.Items.Add("03:45 PM");
            comboBox_ResetTime.Items.Add("04:00 PM");
            comboBox_ResetTime.Items.Add("04:15 PM");
            comboBox_ResetTime.Items.Add("04:30 PM");
            comboBox_ResetTime.Items.Add("04:45 PM");
            comboBox_ResetTime.Items.Add("05:00 PM");
            comboBox_ResetTime.Items.Add("05:15 PM");
            comboBox_ResetTime.Items.Add("05:30 PM");
            comboBox_ResetTime.Items.Add("05:45 PM");
            comboBox_ResetTime.Items.Add("06:00 PM");
            comboBox_ResetTime.Items.Add("06:15 PM");
            comboBox_ResetTime.Items.Add("06:30 PM");
            comboBox_ResetTime.Items.Add("06:45 PM");
            comboBox_ResetTime.Items.Add("07:00 PM");
            comboBox_ResetTime.Items.Add("07:15 PM");
            comboBox_ResetTime.Items.Add("07:30 PM");
            comboBox_ResetTime.Items.Add("07:45 PM");
            comboBox_ResetTime.Items.Add("08:00 PM");
            comboBox_ResetTime.Items.Add("08:15 PM");
            comboBox_ResetTime.Items.Add("08:30 PM");
            comboBox_ResetTime.Items.Add("08:45 PM");
            comboBox_ResetTime.Items.Add("09:00 PM");
            comboBox_ResetTime.Items.Add("09:15 PM");
            comboBox_ResetTime.Items.Add("09:30 PM");
            comboBox_ResetTime.Items.Add("09:45 PM");
            comboBox_ResetTime.Items.Add("10:00 PM");
            comboBox_ResetTime.Items.Add("10:15 PM");
            comboBox_ResetTime.Items.Add("10:30 PM");
            comboBox_ResetTime.Items.Add("10:45 PM");
            comboBox_ResetTime.Items.Add("11:00 PM");
            comboBox_ResetTime.Items.Add("11:15 PM");
            comboBox_ResetTime.Items.Add("11:30 PM");
            comboBox_ResetTime.Items.Add("11:45 PM");
            comboBox_ResetTime.EndUpdate();

            //comboBox_ReportInterval
            comboBox_ReportInterval.BeginUpdate();
            // The six values are not evenly spaced, so an index cannot be turned into a value by
            // multiplying. Index 4 is "30", not "25", and index 5 is "60". Going from index to
            // value needs this exact list.
            comboBox_ReportInterval.Items.Clear();
            comboBox_ReportInterval.Items.Add("5");
            comboBox_ReportInterval.Items.Add("10");
            comboBox_ReportInterval.Items.Add("15");
            comboBox_ReportInterval.Items.Add("20");
            comboBox_ReportInterval.Items.Add("30");
            comboBox_ReportInterval.Items.Add("60");
            comboBox_ReportInterval.EndUpdate();

            //comboBox_WebOrdersWSNumber
            comboBox_WebOrdersWSNumber.BeginUpdate();
            // Caption_None is at index 0, then "01" through "64" are at 1 to 64. The index equals
            // the number, and there are 65 entries. For example, "09" is index 9.
            comboBox_WebOrdersWSNumber.Items.Clear();
            comboBox_WebOrdersWSNumber.Items.Add(CVM.Options.Caption_None);
            // This loop runs to 64, twice the 32 used by the monitor lists. Padding to two digits
            // still covers every value.
            for (int i = 1; i <= 64; ++i)
            {
                comboBox_WebOrdersWSNumber.Items.Add(i.ToString().PadLeft(2, '0'));
            }
            comboBox_WebOrdersWSNumber.EndUpdate();

            //comboBox_PreviewRecallFunction
            comboBox_PreviewRecallFunction.BeginUpdate();
            // The three recall layouts are at indexes 0 to 2: single box, multiple boxes, then by
            // page.
            comboBox_PreviewRecallFunction.Items.Clear();
            comboBox_PreviewRecallFunction.Items.Add(CVM.Options.Caption_SingleBox);
            comboBox_PreviewRecallFunction.Items.Add(CVM.Options.Caption_MultipleBoxes);
            comboBox_PreviewRecallFunction.Items.Add(CVM.Options.Caption_ByPage);
            comboBox_PreviewRecallFunction.EndUpdate();
            
            //comboBox_ParkFunction
            comboBox_ParkFunction.BeginUpdate();
            // This list has seven entries, with Caption_ParkDropDown_Disable at 0. Forward is
            // index 4 here, but the same caption is index 7 in the touch-button lists below. A
            // park index and a button index for the same action therefore differ.
            comboBox_ParkFunction.Items.Clear();
            comboBox_ParkFunction.Items.Add(CVM.Options.Caption_ParkDropDown_Disable);
            comboBox_ParkFunction.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            comboBox_ParkFunction.Items.Add(CVM.Options.Caption_ParkDropDown_ParkUnPark);
            comboBox_ParkFunction.Items.Add(CVM.Options.Caption_ParkDropDown_Recipe);
            comboBox_ParkFunction.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            comboBox_ParkFunction.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            comboBox_ParkFunction.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            comboBox_ParkFunction.EndUpdate();

            //comboBox_OCSFormat
            comboBox_OCSFormat.BeginUpdate();
            // The three OCS formats are receipt 0, now serving 1, and next client 2.
            comboBox_OCSFormat.Items.Clear();
            comboBox_OCSFormat.Items.Add(CVM.Options.Caption_OCSReceipt);
            comboBox_OCSFormat.Items.Add(CVM.Options.Caption_OCSNowServing);
            comboBox_OCSFormat.Items.Add(CVM.Options.Caption_OCSNextClient);
            comboBox_OCSFormat.EndUpdate();

            //comboBox_BBType
            comboBox_BBType.BeginUpdate();
            // These two entries are fixed literal text, not CVM.Options captions, so they read the
            // same whatever the captions hold. Index 0 is the first and index 1 the second.
            comboBox_BBType.Items.Clear();
            comboBox_BBType.Items.Add("Posera 4x4");
            comboBox_BBType.Items.Add("KRS 10x2");
            comboBox_BBType.EndUpdate();

            // This call comes after comboBox_BBType has its two new entries and before the
            // status-box lists are rebuilt.
            SetDropDownForBumpBoxOverlay();

            //comboBox_StatusBoxQuad1
            comboBox_StatusBoxQuad1.BeginUpdate();
            // Quads 1, 2 and 3 each get the same nine entries in the same order. In all three,
            // None is 0, TerminalNumber 1, OrderAmount 2, OrderNumber 3, ServerName 4, RevenueName
            // 5, ModeName 6, CustomerCount 7 and CustomerName 8.
            comboBox_StatusBoxQuad1.Items.Clear();
            comboBox_StatusBoxQuad1.Items.Add(CVM.Options.Caption_None);
            comboBox_StatusBoxQuad1.Items.Add(CVM.Options.Caption_TerminalNumber);
            comboBox_StatusBoxQuad1.Items.Add(CVM.Options.Caption_OrderAmount);
            comboBox_StatusBoxQuad1.Items.Add(CVM.Options.Caption_OrderNumber);
            comboBox_StatusBoxQuad1.Items.Add(CVM.Options.Caption_ServerName);
            comboBox_StatusBoxQuad1.Items.Add(CVM.Options.Caption_RevenueName);
            comboBox_StatusBoxQuad1.Items.Add(CVM.Options.Caption_ModeName);
            comboBox_StatusBoxQuad1.Items.Add(CVM.Options.Caption_CustomerCount);
            comboBox_StatusBoxQuad1.Items.Add(CVM.Options.Caption_CustomerName);
            comboBox_StatusBoxQuad1.EndUpdate();

            //comboBox_StatusBoxQuad2
            comboBox_StatusBoxQuad2.BeginUpdate();
            // This is the second copy of the nine-entry status list. Changing one quad's list
            // without the others would make one index mean different fields in different quads.
            comboBox_StatusBoxQuad2.Items.Clear();
            comboBox_StatusBoxQuad2.Items.Add(CVM.Options.Caption_None);
            comboBox_StatusBoxQuad2.Items.Add(CVM.Options.Caption_TerminalNumber);
            comboBox_StatusBoxQuad2.Items.Add(CVM.Options.Caption_OrderAmount);
            comboBox_StatusBoxQuad2.Items.Add(CVM.Options.Caption_OrderNumber);
            comboBox_StatusBoxQuad2.Items.Add(CVM.Options.Caption_ServerName);
            comboBox_StatusBoxQuad2.Items.Add(CVM.Options.Caption_RevenueName);
            comboBox_StatusBoxQuad2.Items.Add(CVM.Options.Caption_ModeName);
            comboBox_StatusBoxQuad2.Items.Add(CVM.Options.Caption_CustomerCount);
            comboBox_StatusBoxQuad2.Items.Add(CVM.Options.Caption_CustomerName);
            comboBox_StatusBoxQuad2.EndUpdate();

            //comboBox_StatusBoxQuad3
            comboBox_StatusBoxQuad3.BeginUpdate();
            // This is the third copy of the same nine entries. For example, index 8 is
            // CustomerName here just as in quads 1 and 2.
            comboBox_StatusBoxQuad3.Items.Clear();
            comboBox_StatusBoxQuad3.Items.Add(CVM.Options.Caption_None);
            comboBox_StatusBoxQuad3.Items.Add(CVM.Options.Caption_TerminalNumber);
            comboBox_StatusBoxQuad3.Items.Add(CVM.Options.Caption_OrderAmount);
            comboBox_StatusBoxQuad3.Items.Add(CVM.Options.Caption_OrderNumber);
            comboBox_StatusBoxQuad3.Items.Add(CVM.Options.Caption_ServerName);
            comboBox_StatusBoxQuad3.Items.Add(CVM.Options.Caption_RevenueName);
            comboBox_StatusBoxQuad3.Items.Add(CVM.Options.Caption_ModeName);
            comboBox_StatusBoxQuad3.Items.Add(CVM.Options.Caption_CustomerCount);
            comboBox_StatusBoxQuad3.Items.Add(CVM.Options.Caption_CustomerName);
            comboBox_StatusBoxQuad3.EndUpdate();

            //comboBox_StatusBoxQuad4
            comboBox_StatusBoxQuad4.BeginUpdate();
            // Quad 4 has a different list, with only two entries and no None. Index 0 is elapsed
            // time and index 1 is time received, so this quad always shows one of the two.
            comboBox_StatusBoxQuad4.Items.Clear();
            comboBox_StatusBoxQuad4.Items.Add(CVM.Options.Caption_ElapsedTime);
            comboBox_StatusBoxQuad4.Items.Add(CVM.Options.Caption_TimeReceived);
            comboBox_StatusBoxQuad4.EndUpdate();

            //comboBox_StatusBoxColorBy
            comboBox_StatusBoxColorBy.BeginUpdate();
            comboBox_StatusBoxColorBy.Items.Clear();
            // Terminal number is 0 and order type is 1 here, while the course caption lands at
            // index 2.
            comboBox_StatusBoxColorBy.Items.Add(CVM.Options.Caption_TerminalNumber);
            comboBox_StatusBoxColorBy.Items.Add(CVM.Options.Caption_OrderType);
            // TrimStart('*') removes only asterisks at the very start, and Trim then removes outer
            // whitespace. "*  Course " becomes "Course". " *Course" keeps its asterisk, because
            // the leading space blocks TrimStart and becomes "*Course". comboBox_SplitBy uses the
            // same expression, so both lists show identical text.
            comboBox_StatusBoxColorBy.Items.Add(CVM.Options.Caption_Utility_Timing_Course.TrimStart('*').Trim());
            comboBox_StatusBoxColorBy.EndUpdate();

            //comboBox_DigitsOfOrderNumber
            comboBox_DigitsOfOrderNumber.BeginUpdate();
            // Digit counts 1 to 6 are stored as text, and index = digits - 1. For example, "4" is
            // index 3.
            comboBox_DigitsOfOrderNumber.Items.Clear();
            comboBox_DigitsOfOrderNumber.Items.Add("1");
            comboBox_DigitsOfOrderNumber.Items.Add("2");
            comboBox_DigitsOfOrderNumber.Items.Add("3");
            comboBox_DigitsOfOrderNumber.Items.Add("4");
            comboBox_DigitsOfOrderNumber.Items.Add("5");
            comboBox_DigitsOfOrderNumber.Items.Add("6");
            comboBox_DigitsOfOrderNumber.EndUpdate();

            //comboBox_ForwardOnFire and comboBox_ForwardOnBump
            comboBox_ForwardOnBump.BeginUpdate();
            // Both forward lists are built together. Each is cleared and gets Caption_None at
            // index 0 before the shared loop runs.
            comboBox_ForwardOnBump.Items.Clear();
            comboBox_ForwardOnBump.Items.Add(CVM.Options.Caption_None);
            comboBox_ForwardOnFire.Items.Clear();
            comboBox_ForwardOnFire.Items.Add(CVM.Options.Caption_None);
            // One loop adds the same monitor caption to both lists. Each ends with 33 entries,
            // with monitor n at index n, so monitor 12 is index 12 in both.
            for (int i = 1; i <= 32; ++i)
            {
                comboBox_ForwardOnBump.Items.Add(CVM.Options.Caption_Monitor + " " + i.ToString());
                comboBox_ForwardOnFire.Items.Add(CVM.Options.Caption_Monitor + " " + i.ToString());
            }
            comboBox_ForwardOnBump.EndUpdate();

            //comboBox_SplitBy
            comboBox_SplitBy.BeginUpdate();
            // The five split keys are terminal number 0, server configuration 1, order type 2,
            // park status 3, and the trimmed course caption 4. In comboBox_StatusBoxColorBy the
            // same course text is index 2, and order type is 1 there as well as 2 here.
            comboBox_SplitBy.Items.Clear();
            comboBox_SplitBy.Items.Add(CVM.Options.Caption_TerminalNumber);
            comboBox_SplitBy.Items.Add(CVM.Options.Caption_ServerConfiguration);
            comboBox_SplitBy.Items.Add(CVM.Options.Caption_OrderType);
            comboBox_SplitBy.Items.Add(CVM.Options.Caption_ParkStatus);
            comboBox_SplitBy.Items.Add(CVM.Options.Caption_Utility_Timing_Course.TrimStart('*').Trim());
            comboBox_SplitBy.EndUpdate();

            //comboBox_SplitDefaultPosition
            comboBox_SplitDefaultPosition.BeginUpdate();
            // Top is index 0 and Bottom is index 1.
            comboBox_SplitDefaultPosition.Items.Clear();
            comboBox_SplitDefaultPosition.Items.Add(CVM.Options.Caption_Top);
            comboBox_SplitDefaultPosition.Items.Add(CVM.Options.Caption_Bottom);
            comboBox_SplitDefaultPosition.EndUpdate();

            //comboBox_SummaryBy
            comboBox_SummaryBy.BeginUpdate();
            // The six summary modes are items only 0, items and modifiers 1, selected items only
            // 2, ingredients 3, service times 4, and division 5.
            comboBox_SummaryBy.Items.Clear();
            comboBox_SummaryBy.Items.Add(CVM.Options.Caption_ItemsOnly);
            comboBox_SummaryBy.Items.Add(CVM.Options.Caption_ItemsAndModifiers);
            comboBox_SummaryBy.Items.Add(CVM.Options.Caption_SelectedItemsOnly);
            comboBox_SummaryBy.Items.Add(CVM.Options.Caption_Ingredients);
            comboBox_SummaryBy.Items.Add(CVM.Options.Caption_SumByServiceTimes);
            comboBox_SummaryBy.Items.Add(CVM.Options.Caption_SumByDivision);
            comboBox_SummaryBy.EndUpdate();

            //comboBox_DriveTerminal
            comboBox_DriveTerminal.BeginUpdate();
            comboBox_DriveTerminal.Items.Clear();
            // This list uses the literal "None", not Caption_None, so the entry stays the same
            // text whatever CVM.Options holds.
            comboBox_DriveTerminal.Items.Add("None");
            for (int i = 1; i <= 16; ++i)
            {
                // Terminals 1 to 16 are added unpadded, so terminal n is the text n at index n.
                // There are 17 entries, and "16" is index 16.
                comboBox_DriveTerminal.Items.Add(i.ToString());
            }
            comboBox_DriveTerminal.EndUpdate();

            //comboBox_DriveMonitor
            comboBox_DriveMonitor.BeginUpdate();
            comboBox_DriveMonitor.Items.Clear();
            // This follows the same pattern as comboBox_DriveTerminal: literal "None" at 0 and
            // unpadded 1 to 5 at indexes 1 to 5, for 6 entries in all.
            comboBox_DriveMonitor.Items.Add("None");
            for (int i = 1; i <= 5; ++i)
            {
                comboBox_DriveMonitor.Items.Add(i.ToString());
            }
            comboBox_DriveMonitor.EndUpdate();

            //comboBox_Consolidate
            comboBox_Consolidate.BeginUpdate();
            // There are seven modes with None at 0. Index 1 is normal, 2 identical, 3 simple, 4
            // remove modifiers, 5 by client and 6 normal without "with".
            comboBox_Consolidate.Items.Clear();
            comboBox_Consolidate.Items.Add(CVM.Options.Caption_None);
            comboBox_Consolidate.Items.Add(CVM.Options.Caption_ConsolidateNormal);
            comboBox_Consolidate.Items.Add(CVM.Options.Caption_ConsolidateIdentical);
            comboBox_Consolidate.Items.Add(CVM.Options.Caption_ConsolidateSimple);
            comboBox_Consolidate.Items.Add(CVM.Options.Caption_ConsolidateRemoveMods);
            comboBox_Consolidate.Items.Add(CVM.Options.Caption_ConsolidateByClient);
            comboBox_Consolidate.Items.Add(CVM.Options.Caption_ConsolidateNormalNoWith);
            comboBox_Consolidate.EndUpdate();

            //comboBox_Prioritize
            comboBox_Prioritize.BeginUpdate();
            comboBox_Prioritize.Items.Clear();
            comboBox_Prioritize.Items.Add(CVM.Options.Caption_None);
            comboBox_Prioritize.Items.Add(CVM.Options.Caption_PrioritizeNormal);
            // Indexes 2 and 3 use the same Caption_PrioritizeBBops text. Only the appended " Alt"
            // or " Main" tells the two entries apart.
            comboBox_Prioritize.Items.Add(CVM.Options.Caption_PrioritizeBBops + " Alt");
            comboBox_Prioritize.Items.Add(CVM.Options.Caption_PrioritizeBBops + " Main");
            comboBox_Prioritize.EndUpdate();

            //comboBox_Add_To_Existing
            comboBox_AddToExisting.BeginUpdate();
            comboBox_AddToExisting.Items.Clear();
            // The three options are new box 0, append 1 and insert 2.
            comboBox_AddToExisting.Items.Add(CVM.Options.Caption_NewBox);
            comboBox_AddToExisting.Items.Add(CVM.Options.Caption_Append);
            comboBox_AddToExisting.Items.Add(CVM.Options.Caption_Insert);
            comboBox_AddToExisting.EndUpdate();

            //comboBox_PrinterType
            comboBox_PrinterType.BeginUpdate();
            comboBox_PrinterType.Items.Clear();
            // None is index 0, the four fixed model names are 1 to 4, and Caption_Custom is 5. The
            // model names are literal text and do not change with the captions.
            comboBox_PrinterType.Items.Add(CVM.Options.Caption_None);
            comboBox_PrinterType.Items.Add("Epson TM-88");
            comboBox_PrinterType.Items.Add("Epson TM-200");
            comboBox_PrinterType.Items.Add("Epson TM-220");
            comboBox_PrinterType.Items.Add("Epson TM-L90");
            comboBox_PrinterType.Items.Add(CVM.Options.Caption_Custom);
            comboBox_PrinterType.EndUpdate();

            //comboBox_PrinterInterface
            comboBox_PrinterInterface.BeginUpdate();
            comboBox_PrinterInterface.Items.Clear();
            // None is 0, "Network" 1 and "USB" 2. comboBox_BackupPrinterInterface below gets the
            // same three entries, so one index means the same interface in both lists.
            comboBox_PrinterInterface.Items.Add(CVM.Options.Caption_None);
            comboBox_PrinterInterface.Items.Add("Network");
            comboBox_PrinterInterface.Items.Add("USB");
            comboBox_PrinterInterface.EndUpdate();

            //comboBox_BackupPrinterInterface
            comboBox_BackupPrinterInterface.BeginUpdate();
            comboBox_BackupPrinterInterface.Items.Clear();
            // This list has the same three entries in the same order as comboBox_PrinterInterface.
            comboBox_BackupPrinterInterface.Items.Add(CVM.Options.Caption_None);
            comboBox_BackupPrinterInterface.Items.Add("Network");
            comboBox_BackupPrinterInterface.Items.Add("USB");
            comboBox_BackupPrinterInterface.EndUpdate();

            //comboBox_TELBEVEX_ComPort
            comboBox_TELBEVEX_ComPort.BeginUpdate();
            comboBox_TELBEVEX_ComPort.Items.Clear();
            // "None" is index 0 and COM1 to COM16 are 1 to 16, so the index equals the port
            // number. For example, "COM10" is index 10.
            comboBox_TELBEVEX_ComPort.Items.Add("None");
            comboBox_TELBEVEX_ComPort.Items.Add("COM1");
            comboBox_TELBEVEX_ComPort.Items.Add("COM2");
            comboBox_TELBEVEX_ComPort.Items.Add("COM3");
            comboBox_TELBEVEX_ComPort.Items.Add("COM4");
            comboBox_TELBEVEX_ComPort.Items.Add("COM5");
            comboBox_TELBEVEX_ComPort.Items.Add("COM6");
            comboBox_TELBEVEX_ComPort.Items.Add("COM7");
            comboBox_TELBEVEX_ComPort.Items.Add("COM8");
            comboBox_TELBEVEX_ComPort.Items.Add("COM9");
            comboBox_TELBEVEX_ComPort.Items.Add("COM10");
            comboBox_TELBEVEX_ComPort.Items.Add("COM11");
            comboBox_TELBEVEX_ComPort.Items.Add("COM12");
            comboBox_TELBEVEX_ComPort.Items.Add("COM13");
            comboBox_TELBEVEX_ComPort.Items.Add("COM14");
            comboBox_TELBEVEX_ComPort.Items.Add("COM15");
            comboBox_TELBEVEX_ComPort.Items.Add("COM16");
            comboBox_TELBEVEX_ComPort.EndUpdate();

            //comboBox_TELBEVEX_OrderID
            comboBox_TELBEVEX_OrderID.BeginUpdate();
            comboBox_TELBEVEX_OrderID.Items.Clear();
            // These are three fixed-text choices: order number 0, check number 1 and table number
            // 2.
            comboBox_TELBEVEX_OrderID.Items.Add("Order Number");
            comboBox_TELBEVEX_OrderID.Items.Add("Check Number");
            comboBox_TELBEVEX_OrderID.Items.Add("Table Number");
            comboBox_TELBEVEX_OrderID.EndUpdate();

            //comboBox_PrinterPort
            comboBox_PrinterPort.BeginUpdate();
            comboBox_PrinterPort.Items.Clear();
            // "9100" is index 0, and COM1 to COM8 are indexes 1 to 8, so COMn is at index n. There
            // are nine entries and no "None" entry.
            comboBox_PrinterPort.Items.Add("9100");
            comboBox_PrinterPort.Items.Add("COM1");
            comboBox_PrinterPort.Items.Add("COM2");
            comboBox_PrinterPort.Items.Add("COM3");
            comboBox_PrinterPort.Items.Add("COM4");
            comboBox_PrinterPort.Items.Add("COM5");
            comboBox_PrinterPort.Items.Add("COM6");
            comboBox_PrinterPort.Items.Add("COM7");
            comboBox_PrinterPort.Items.Add("COM8");
            comboBox_PrinterPort.EndUpdate();

            //comboBox_BackupPrinterPort
            comboBox_BackupPrinterPort.BeginUpdate();
            comboBox_BackupPrinterPort.Items.Clear();
            // This list has the same nine entries in the same order as comboBox_PrinterPort, so
            // one index names the same port in both.
            comboBox_BackupPrinterPort.Items.Add("9100");
            comboBox_BackupPrinterPort.Items.Add("COM1");
            comboBox_BackupPrinterPort.Items.Add("COM2");
            comboBox_BackupPrinterPort.Items.Add("COM3");
            comboBox_BackupPrinterPort.Items.Add("COM4");
            comboBox_BackupPrinterPort.Items.Add("COM5");
            comboBox_BackupPrinterPort.Items.Add("COM6");
            comboBox_BackupPrinterPort.Items.Add("COM7");
            comboBox_BackupPrinterPort.Items.Add("COM8");
            comboBox_BackupPrinterPort.EndUpdate();

            //comboBox_DashDefaultPanel
            comboBox_DashDefaultPanel.BeginUpdate();
            // There are nine panels. None is 0, Report 1, and Caption_DashPanel8_Label is 8.
            comboBox_DashDefaultPanel.Items.Clear();
            comboBox_DashDefaultPanel.Items.Add(CVM.Options.Caption_None);
            comboBox_DashDefaultPanel.Items.Add(CVM.Options.Caption_Report);
            comboBox_DashDefaultPanel.Items.Add(CVM.Options.Caption_ReDirection);
            comboBox_DashDefaultPanel.Items.Add(CVM.Options.Caption_ScreenMode);
            comboBox_DashDefaultPanel.Items.Add(CVM.Options.Caption_FontSelection);
            comboBox_DashDefaultPanel.Items.Add(CVM.Options.Caption_OrderDisplayOptions);
            comboBox_DashDefaultPanel.Items.Add(CVM.Options.Caption_BumpBoxOptions);
            comboBox_DashDefaultPanel.Items.Add(CVM.Options.Caption_AdvancedOptions);
            comboBox_DashDefaultPanel.Items.Add(CVM.Options.Caption_DashPanel8_Label);
            comboBox_DashDefaultPanel.EndUpdate();

            //comboBox_DashDefaultReport
            comboBox_DashDefaultReport.BeginUpdate();
            // There are nine reports with None at 0. The four table views are 1 to 4 and the four
            // graphs are 5 to 8, so GraphSales is index 7.
            comboBox_DashDefaultReport.Items.Clear();
            comboBox_DashDefaultReport.Items.Add(CVM.Options.Caption_None);
            comboBox_DashDefaultReport.Items.Add(CVM.Options.Caption_OverUnder);
            comboBox_DashDefaultReport.Items.Add(CVM.Options.Caption_ByRevenue);
            comboBox_DashDefaultReport.Items.Add(CVM.Options.Caption_ByMode);
            comboBox_DashDefaultReport.Items.Add(CVM.Options.Caption_ByTransaction);
            comboBox_DashDefaultReport.Items.Add(CVM.Options.Caption_GraphServiceSpeed);
            comboBox_DashDefaultReport.Items.Add(CVM.Options.Caption_GraphCustomerCount);
            comboBox_DashDefaultReport.Items.Add(CVM.Options.Caption_GraphSales);
            comboBox_DashDefaultReport.Items.Add(CVM.Options.Caption_GraphCheckAverage);
            comboBox_DashDefaultReport.EndUpdate();

            //comboBox_Touch_PanelHeight
            comboBox_Touch_PanelHeight.BeginUpdate();
            comboBox_Touch_PanelHeight.Items.Clear();
            // Heights run from 20 to 100 in steps of 10, and index = value / 10 - 2. "60" is index
            // 4 and "100" is index 8.
            comboBox_Touch_PanelHeight.Items.Add("20");
            comboBox_Touch_PanelHeight.Items.Add("30");
            comboBox_Touch_PanelHeight.Items.Add("40");
            comboBox_Touch_PanelHeight.Items.Add("50");
            comboBox_Touch_PanelHeight.Items.Add("60");
            comboBox_Touch_PanelHeight.Items.Add("70");
            comboBox_Touch_PanelHeight.Items.Add("80");
            comboBox_Touch_PanelHeight.Items.Add("90");
            comboBox_Touch_PanelHeight.Items.Add("100");
            comboBox_Touch_PanelHeight.EndUpdate();

            //comboBox_Touch_FontSize
            comboBox_Touch_FontSize.BeginUpdate();
            comboBox_Touch_FontSize.Items.Clear();
            // Font sizes run from 6 to 20, giving 15 entries, and index = size - 6. For example,
            // "12" is index 6.
            comboBox_Touch_FontSize.Items.Add("6");
            comboBox_Touch_FontSize.Items.Add("7");
            comboBox_Touch_FontSize.Items.Add("8");
            comboBox_Touch_FontSize.Items.Add("9");
            comboBox_Touch_FontSize.Items.Add("10");
            comboBox_Touch_FontSize.Items.Add("11");
            comboBox_Touch_FontSize.Items.Add("12");
            comboBox_Touch_FontSize.Items.Add("13");
            comboBox_Touch_FontSize.Items.Add("14");
            comboBox_Touch_FontSize.Items.Add("15");
            comboBox_Touch_FontSize.Items.Add("16");
            comboBox_Touch_FontSize.Items.Add("17");
            comboBox_Touch_FontSize.Items.Add("18");
            comboBox_Touch_FontSize.Items.Add("19");
            comboBox_Touch_FontSize.Items.Add("20");
            comboBox_Touch_FontSize.EndUpdate();

            //comboBox_Touch_Button1_Function
            comboBox_Touch_Button1_Function.BeginUpdate();
            // Each touch button's list has 18 entries. None is 0, Preview 1, Recall 2, dash close
            // 3, dashboard 4, bump lower 5, bump upper 6, forward 7, print bump order 8, print
            // order 9, recipe 10 and park 11.
            comboBox_Touch_Button1_Function.Items.Clear();
            comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_None);
            comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_Preview);
            comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_Recall);
            comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            // Six fixed-text entries follow the captions at indexes 12 to 17: "X1", "X2", "Split",
            // "Summary", "Manager" and "ItemView". They do not change with CVM.Options.
            comboBox_Touch_Button1_Function.Items.Add("X1");
            comboBox_Touch_Button1_Function.Items.Add("X2");
            comboBox_Touch_Button1_Function.Items.Add("Split");
            comboBox_Touch_Button1_Function.Items.Add("Summary");
            comboBox_Touch_Button1_Function.Items.Add("Manager");
            comboBox_Touch_Button1_Function.Items.Add("ItemView");
            comboBox_Touch_Button1_Function.EndUpdate();

            //comboBox_Touch_Button2_Function
            comboBox_Touch_Button2_Function.BeginUpdate();
            // Button 2 gets the same 18 entries as button 1. For example, "Split" is index 14 here
            // too.
            comboBox_Touch_Button2_Function.Items.Clear();
            comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_None);
            comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_Preview);
            comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_Recall);
            comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            comboBox_Touch_Button2_Function.Items.Add("X1");
            comboBox_Touch_Button2_Function.Items.Add("X2");
            comboBox_Touch_Button2_Function.Items.Add("Split");
            comboBox_Touch_Button2_Function.Items.Add("Summary");
            comboBox_Touch_Button2_Function.Items.Add("Manager");
            comboBox_Touch_Button2_Function.Items.Add("ItemView");
            comboBox_Touch_Button2_Function.EndUpdate();

            //comboBox_Touch_Button3_Function
            comboBox_Touch_Button3_Function.BeginUpdate();
            // Button 3 repeats the same list. Recall is index 2 in every button list.
            comboBox_Touch_Button3_Function.Items.Clear();
            comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_None);
            comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_Preview);
            comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_Recall);
            comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            comboBox_Touch_Button3_Function.Items.Add("X1");
            comboBox_Touch_Button3_Function.Items.Add("X2");
            comboBox_Touch_Button3_Function.Items.Add("Split");
            comboBox_Touch_Button3_Function.Items.Add("Summary");
            comboBox_Touch_Button3_Function.Items.Add("Manager");
            comboBox_Touch_Button3_Function.Items.Add("ItemView");
            comboBox_Touch_Button3_Function.EndUpdate();

            //comboBox_Touch_Button4_Function
            comboBox_Touch_Button4_Function.BeginUpdate();
            // Button 4 repeats the same list. Caption_Utility_Recipe is index 10.
            comboBox_Touch_Button4_Function.Items.Clear();
            comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_None);
            comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_Preview);
            comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_Recall);
            comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            comboBox_Touch_Button4_Function.Items.Add("X1");
            comboBox_Touch_Button4_Function.Items.Add("X2");
            comboBox_Touch_Button4_Function.Items.Add("Split");
            comboBox_Touch_Button4_Function.Items.Add("Summary");
            comboBox_Touch_Button4_Function.Items.Add("Manager");
            comboBox_Touch_Button4_Function.Items.Add("ItemView");
            comboBox_Touch_Button4_Function.EndUpdate();

            //comboBox_Touch_Button5_Function
            comboBox_Touch_Button5_Function.BeginUpdate();
            // Button 5 repeats the same list. Caption_ParkDropDown_Park is index 11, not 1 as in
            // comboBox_ParkFunction.
            comboBox_Touch_Button5_Function.Items.Clear();
            comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_None);
            comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_Preview);
            comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_Recall);
            comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            comboBox_Touch_Button5_Function.Items.Add("X1");
            comboBox_Touch_Button5_Function.Items.Add("X2");
            comboBox_Touch_Button5_Function.Items.Add("Split");
            comboBox_Touch_Button5_Function.Items.Add("Summary");
            comboBox_Touch_Button5_Function.Items.Add("Manager");
            comboBox_Touch_Button5_Function.Items.Add("ItemView");
            comboBox_Touch_Button5_Function.EndUpdate();

            //comboBox_Touch_Button6_Function
            comboBox_Touch_Button6_Function.BeginUpdate();
            // Button 6 repeats the same list. "Manager" is index 16.
            comboBox_Touch_Button6_Function.Items.Clear();
            comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_None);
            comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_Preview);
            comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_Recall);
            comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            comboBox_Touch_Button6_Function.Items.Add("X1");
            comboBox_Touch_Button6_Function.Items.Add("X2");
            comboBox_Touch_Button6_Function.Items.Add("Split");
            comboBox_Touch_Button6_Function.Items.Add("Summary");
            comboBox_Touch_Button6_Function.Items.Add("Manager");
            comboBox_Touch_Button6_Function.Items.Add("ItemView");
            comboBox_Touch_Button6_Function.EndUpdate();

            //comboBox_Touch_Button7_Function
            comboBox_Touch_Button7_Function.BeginUpdate();
            // Button 7 repeats the same list. Caption_BB_Bump_Upper is index 6.
            comboBox_Touch_Button7_Function.Items.Clear();
            comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_None);
            comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_Preview);
            comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_Recall);
            comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            comboBox_Touch_Button7_Function.Items.Add("X1");
            comboBox_Touch_Button7_Function.Items.Add("X2");
            comboBox_Touch_Button7_Function.Items.Add("Split");
            comboBox_Touch_Button7_Function.Items.Add("Summary");
            comboBox_Touch_Button7_Function.Items.Add("Manager");
            comboBox_Touch_Button7_Function.Items.Add("ItemView");
            comboBox_Touch_Button7_Function.EndUpdate();

            //comboBox_Touch_Button8_Function
            comboBox_Touch_Button8_Function.BeginUpdate();
            // Button 8 repeats the same list. "ItemView" is the last entry, at index 17.
            comboBox_Touch_Button8_Function.Items.Clear();
            comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_None);
            comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_Preview);
            comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_Recall);
            comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            comboBox_Touch_Button8_Function.Items.Add("X1");
            comboBox_Touch_Button8_Function.Items.Add("X2");
            comboBox_Touch_Button8_Function.Items.Add("Split");
            comboBox_Touch_Button8_Function.Items.Add("Summary");
            comboBox_Touch_Button8_Function.Items.Add("Manager");
            comboBox_Touch_Button8_Function.Items.Add("ItemView");
            comboBox_Touch_Button8_Function.EndUpdate();

            //comboBox_Touch_Button9_Function
            comboBox_Touch_Button9_Function.BeginUpdate();
            // Button 9 repeats the same list. Print bump order is index 8.
            comboBox_Touch_Button9_Function.Items.Clear();
            comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_None);
            comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_Preview);
            comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_Recall);
            comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            comboBox_Touch_Button9_Function.Items.Add("X1");
            comboBox_Touch_Button9_Function.Items.Add("X2");
            comboBox_Touch_Button9_Function.Items.Add("Split");
            comboBox_Touch_Button9_Function.Items.Add("Summary");
            comboBox_Touch_Button9_Function.Items.Add("Manager");
            comboBox_Touch_Button9_Function.Items.Add("ItemView");
            comboBox_Touch_Button9_Function.EndUpdate();

            //comboBox_Touch_Button10_Function
            comboBox_Touch_Button10_Function.BeginUpdate();
            // Button 10 repeats the same list. Keeping all ten lists identical lets one index mean
            // the same action on any button.
            comboBox_Touch_Button10_Function.Items.Clear();
            comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_None);
            comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_Preview);
            comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_Recall);
            comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            comboBox_Touch_Button10_Function.Items.Add("X1");
            comboBox_Touch_Button10_Function.Items.Add("X2");
            comboBox_Touch_Button10_Function.Items.Add("Split");
            comboBox_Touch_Button10_Function.Items.Add("Summary");
            comboBox_Touch_Button10_Function.Items.Add("Manager");
            comboBox_Touch_Button10_Function.Items.Add("ItemView");
            comboBox_Touch_Button10_Function.EndUpdate();

            //OptionListView
            OptionListView.BeginUpdate();
            // The list view gets one ListViewItem per caption, each holding its caption as its
            // text. There are 166 named rows at indexes 0 to 165, then 64 workstation rows, for
            // 230 in all. Clearing first removes the old rows and any selected row.
            OptionListView.Items.Clear();
            // The rows are in this order, starting with the monitor-name caption at index 0. A
            // row's position is the only link between it and its colour.
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_MonitorName));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TimeOfDay));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_AvgOrderTime));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_OrdersWaiting));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_BumpNumbers));
            // Many captions come in text, border and fill order. The server-name triple is rows 5
            // to 7, revenue name 8 to 10, mode name 11 to 13 and customer name 14 to 16.
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ServerNameText));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ServerNameBorder));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ServerNameFill));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_RevenueNameText));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_RevenueNameBorder));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_RevenueNameFill));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ModeNameText));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ModeNameBorder));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ModeNameFill));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_CustomerNameText));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_CustomerNameBorder));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_CustomerNameFill));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_RemarkText));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_RemarkBorder));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_RemarkFill));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_OrderHighlightBorder));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_OrderHighlightFill));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_VoidedText));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_VoidedBorder));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_VoidedFill));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_PrintFirstBorder));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_PrintFirstFill));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ParkText));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ParkBorder));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ParkFill));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_BreakInText));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_BreakInBorder));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_BreakInFill));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_PreviewImageText));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_PreviewImageFill));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_RecallImageText));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_RecallImageFill));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_WithText));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_CombinedModifierLine));
            // The eight POS colours are rows 39 (white) to 46 (black). The five custom colours
            // after them are rows 47 to 51.
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_POSWhite));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_POSGreen));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_POSRed));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_POSYellow));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_POSCyan));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_POSBlue));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_POSViolet));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_POSBlack));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Custom1));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Custom2));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Custom3));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Custom4));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Custom5));
            // The status-box colours are rows 52 to 62. Text, border and fill come first, then
            // preview and recall, then the cancelled, warning and exceeded border and fill pairs.
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxText));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxBorder));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxFill));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxPreview));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxRecall));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxCancelledBorder));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxCancelledFill));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxWarningBorder));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxWarningFill));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxExceededBorder));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxExceededFill));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Message_Text));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Message_Border));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Message_Background));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Recipe_Text));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Recipe_Border));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Recipe_Background));
            // The form colours start at row 69. The notification form is rows 78 to 82 and the
            // production form rows 83 to 93.
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Form_Background));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Form_Lines));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Form_PanelBorder));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Form_PanelFill));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Form_SplitLine));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Form_SumBoxLines));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Form_SumBoxBackground));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Form_SumBoxText));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Form_SumBoxArrows));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormNotification_Background));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormNotification_PanelBorder));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormNotification_PanelFill));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormNotification_Lines));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormNotification_Text));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_Background));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_Header));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_HeaderText));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_ItemAreaBackground));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_MiscText));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_Lines));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_SepLines));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_Selected));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_NotFired));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_Fired));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_Bumped));
            // The prep colours are rows 94 and 95, the expo colours rows 96 to 101, and the
            // already-prepped item colour is row 102.
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Prep_OrderWaiting));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Prep_OrderFired));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Expo_NotFired));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Expo_Fired));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Expo_Bumped));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Expo_OrderNotReady));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Expo_OrderFired));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Expo_OrderReady));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_QTItemAlreadyPrepped));
            // Course n's line colour is row 102 + n. Course 1 is row 103 and course 10 is row 112.
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Course1Line));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Course2Line));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Course3Line));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Course4Line));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Course5Line));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Course6Line));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Course7Line));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Course8Line));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Course9Line));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Course10Line));
            // The OCS form colours are rows 113 to 115, the dashboard colours 116 to 118, and the
            // closed-station text is row 119.
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormOCS_Background1));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormOCS_Background2));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormOCS_Text));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Dash_Background1));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Dash_Background2));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Dash_Text));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StationClosed_Text));
            // The touch panel uses rows 120 to 122: border, then two gradient colours.
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchPanel_Border));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchPanel_Gradient1));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchPanel_Gradient2));
            // Each touch button has four rows in the order border, gradient 1, gradient 2, text.
            // Button n's border is row 119 + 4n and its text row 122 + 4n. For example, button
            // 10's border is row 159 and its text row 162.
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton1_Border));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton1_Gradient1));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton1_Gradient2));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton1_Text));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton2_Border));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton2_Gradient1));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton2_Gradient2));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton2_Text));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton3_Border));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton3_Gradient1));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton3_Gradient2));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton3_Text));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton4_Border));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton4_Gradient1));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton4_Gradient2));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton4_Text));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton5_Border));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton5_Gradient1));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton5_Gradient2));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton5_Text));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton6_Border));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton6_Gradient1));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton6_Gradient2));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton6_Text));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton7_Border));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton7_Gradient1));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton7_Gradient2));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton7_Text));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton8_Border));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton8_Gradient1));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton8_Gradient2));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton8_Text));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton9_Border));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton9_Gradient1));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton9_Gradient2));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton9_Text));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton10_Border));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton10_Gradient1));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton10_Gradient2));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton10_Text));
            // The staffing-level text, border and fill are rows 163 to 165. They are the last
            // named rows before the workstation rows.
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StaffingLevel_Text));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StaffingLevel_Border));
            OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StaffingLevel_Fill));
            // This loop adds 64 workstation rows with unpadded numbers, so workstation i is row
            // 165 + i. Workstation 1 is row 166 and workstation 64 is row 229.
            for (int i = 1; i <= 64; ++i)
            {
                // Each row's text is Caption_Color_ByWorkstation, one space and the number, for
                // example the caption followed by " 9".
                OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ByWorkstation + " " + i.ToString()));
            }
            // This ends the update begun at the top of the list-view block, so the 230 rows are
            // painted once instead of after each Add.
            OptionListView.EndUpdate();
        }
    }
}
