/*
 * Fills the advanced options tab's combo boxes and its color option list view with fixed choices,
 * and rebuilds each list from empty so that calling the method again does not stack up duplicates.
 * Most entries are captions read from CVM.Options or literal strings. The IP list alone is built
 * at run time, by slicing the byte buffer from API_GetMacAddress.GetAdapterInfo into fixed-size
 * records. Items are appended in the order written, so in an unsorted control an entry's place in
 * the code is its index. SetDropDownForBumpBoxOverlay runs partway through, after the bump box
 * type list is filled and before the status box lists are built.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace TORNEREL
{
    public partial class ControlAdvancedOptionTab : UserControl
    {
        /// <summary>
        /// Every list here starts with Items.Clear, so each call rebuilds the lists from scratch.
        /// Any selection the controls held before the call is lost with the old items. Selected
        /// indices or values restored from saved settings therefore only survive if they are
        /// applied after this method returns.
        /// </summary>
        public void SetDropDowns()
        {
            // BeginUpdate stops the combo box from redrawing while items are added one at a time,
            // and the matching EndUpdate lets it repaint once. Removing the pair would not change
            // the contents, only how often the control repaints during the fill.
            this.comboBox_IP.BeginUpdate();
            // Clearing first stops a second call from appending a second copy of the adapter
            // addresses. Removing the old items also drops whatever entry was selected.
            this.comboBox_IP.Items.Clear();
            // The returned buffer is treated as a flat run of records, each 640 bytes long. The
            // code takes only the record count from its length and reads one fixed-offset text
            // field from each record.
            byte[] Result = API_GetMacAddress.GetAdapterInfo();
            // Integer division drops any tail shorter than a full record. For example, a 1300-byte
            // buffer gives Count = 2 and its last 20 bytes are never read. Any buffer under 640
            // bytes, including an empty one, gives Count = 0 and leaves the IP list empty.
            int Count = Result.Length / 640;
            // Records are read in buffer order, so the first record's text becomes index 0 of the
            // IP list.
            for (int n = 0; n < Count; n++)
            {
                // Record n starts at n * 640, and the text is read from 432 bytes into it for 15
                // bytes. For the second record (n = 1) the read covers bytes 1072 through 1086.
                // The slice is decoded with Encoding.Default, then trailing '\0' characters are
                // trimmed, so shorter text padded with zero bytes comes out without the padding.
                // Only zeros at the end are removed, and any text longer than the fixed 15-byte
                // window is cut off.
                comboBox_IP.Items.Add(System.Text.Encoding.Default.GetString(Result, (n * 640) + 432, 15).TrimEnd('\0'));
            }
            // The IP list now holds one entry per whole record, in the order the records appear in
            // the buffer.
            this.comboBox_IP.EndUpdate();

            this.comboBox_DeviceID.BeginUpdate();
            this.comboBox_DeviceID.Items.Clear();
            // Device IDs run from 1 to 10. PadLeft(2, '0') makes each two characters wide, so 1
            // becomes "01", while 10 is already two characters and stays "10". Index i holds the
            // text for i + 1.
            for (int n = 1; n <= 10; n++)
            {
                comboBox_DeviceID.Items.Add(n.ToString().PadLeft(2, '0'));
            }
            this.comboBox_DeviceID.EndUpdate();

            this.comboBox_NetworkGroup.BeginUpdate();
            this.comboBox_NetworkGroup.Items.Clear();
            // Uses the same zero-padded scheme as the device IDs, over 1 to 99, giving 99 entries:
            // index 0 is "01" and index 98 is "99". No number here has more than two digits, so no
            // entry grows past two characters.
            for (int n = 1; n <= 99; n++)
            {
                comboBox_NetworkGroup.Items.Add(n.ToString().PadLeft(2, '0'));
            }
            this.comboBox_NetworkGroup.EndUpdate();

            this.comboBox_FunctionsAs.BeginUpdate();
            this.comboBox_FunctionsAs.Items.Clear();
            // This monitor list has no leading None entry, so it holds 10 items and Monitor n sits
            // at index n - 1. The load balance list below places the same monitor one index
            // higher.
            for (int n = 1; n <= 10; n++)
            {
                // Each entry joins the monitor caption, one space and the unpadded number, so n =
                // 3 gives the caption followed by " 3".
                comboBox_FunctionsAs.Items.Add(CVM.Options.Caption_Monitor + " " + n.ToString());
            }
            this.comboBox_FunctionsAs.EndUpdate();

            this.comboBox_LoadBalance.BeginUpdate();
            this.comboBox_LoadBalance.Items.Clear();
            // Placing None first shifts every monitor by one, so here index 0 means none and
            // Monitor n sits at index n. For example, Monitor 4 is index 3 in the functions-as
            // list but index 4 in this one.
            this.comboBox_LoadBalance.Items.Add(CVM.Options.Caption_None);
            for (int n = 1; n <= 10; n++)
            {
                comboBox_LoadBalance.Items.Add(CVM.Options.Caption_Monitor + " " + n.ToString());
            }
            this.comboBox_LoadBalance.EndUpdate();

            ///# General-Language #/////////////////////////////////////////////////////////
            this.comboBox_Language.BeginUpdate();
            this.comboBox_Language.Items.Clear();
            // Six languages in fixed order: English 0, Spanish 1, French 2, Russian 3,
            // Caption_Simp 4 and Caption_Trad 5. Adding a language anywhere but at the end moves
            // the index of every language after it.
            this.comboBox_Language.Items.Add(CVM.Options.Caption_English);
            this.comboBox_Language.Items.Add(CVM.Options.Caption_Spanish);
            this.comboBox_Language.Items.Add(CVM.Options.Caption_French);
            this.comboBox_Language.Items.Add(CVM.Options.Caption_Russian);
            this.comboBox_Language.Items.Add(CVM.Options.Caption_Simp);
            this.comboBox_Language.Items.Add(CVM.Options.Caption_Trad);
            this.comboBox_Language.EndUpdate();

            this.comboBox_SpanLetter.BeginUpdate();
            this.comboBox_SpanLetter.Items.Clear();
            // None takes index 0 and the letters follow, so A is index 1 and D is index 4, five
            // entries in all.
            this.comboBox_SpanLetter.Items.Add(CVM.Options.Caption_None);
            this.comboBox_SpanLetter.Items.Add("A");
            this.comboBox_SpanLetter.Items.Add("B");
            this.comboBox_SpanLetter.Items.Add("C");
            this.comboBox_SpanLetter.Items.Add("D");
            this.comboBox_SpanLetter.EndUpdate();

            this.comboBox_Mode.BeginUpdate();
            this.comboBox_Mode.Items.Clear();
            // The mode list holds 35 entries: four blocks of eight widths (3 to 10), then three
            // single entries. This first block is the one-row layouts at indices 0 to 7, so width
            // = index + 3 ("3 x 1" is 0, "10 x 1" is 7). The next block is the two-row layouts at
            // indices 8 to 15, where width = index - 5.
            this.comboBox_Mode.Items.Add("3 x 1");
            this.comboBox_Mode.Items.Add("4 x 1");
            this.comboBox_Mode.Items.Add("5 x 1");
            this.comboBox_Mode.Items.Add("6 x 1");
            this.comboBox_Mode.Items.Add("7 x 1");
            this.comboBox_Mode.Items.Add("8 x 1");
            this.comboBox_Mode.Items.Add("9 x 1");
            this.comboBox_Mode.Items.Add("10 x 1");
            this.comboBox_Mode.Items.Add("3 x 2");
            this.comboBox_Mode.Items.Add("4 x 2");
            this.comboBox_Mode.Items.Add("5 x 2");
            this.comboBox_Mode.Items.Add("6 x 2");
            this.comboBox_Mode.Items.Add("7 x 2");
            this.comboBox_Mode.Items.Add("8 x 2");
            this.comboBox_Mode.Items.Add("9 x 2");
            this.comboBox_Mode.Items.Add("10 x 2");
            // The split block reuses the two-row layouts at indices 16 to 23, so width = index -
            // 13. Its labels drop the spaces around the x and append the split caption; for
            // example, index 19 is "6x2 " followed by Caption_Split.
            this.comboBox_Mode.Items.Add("3x2 " + CVM.Options.Caption_Split);
            this.comboBox_Mode.Items.Add("4x2 " + CVM.Options.Caption_Split);
            this.comboBox_Mode.Items.Add("5x2 " + CVM.Options.Caption_Split);
            this.comboBox_Mode.Items.Add("6x2 " + CVM.Options.Caption_Split);
            this.comboBox_Mode.Items.Add("7x2 " + CVM.Options.Caption_Split);
            this.comboBox_Mode.Items.Add("8x2 " + CVM.Options.Caption_Split);
            this.comboBox_Mode.Items.Add("9x2 " + CVM.Options.Caption_Split);
            this.comboBox_Mode.Items.Add("10x2 " + CVM.Options.Caption_Split);
            // The summary block mirrors the split block at indices 24 to 31, with Caption_Summary
            // in place of Caption_Split. Width here is index - 21, so index 24 is width 3 and
            // index 31 is width 10.
            this.comboBox_Mode.Items.Add("3x2 " + CVM.Options.Caption_Summary);
            this.comboBox_Mode.Items.Add("4x2 " + CVM.Options.Caption_Summary);
            this.comboBox_Mode.Items.Add("5x2 " + CVM.Options.Caption_Summary);
            this.comboBox_Mode.Items.Add("6x2 " + CVM.Options.Caption_Summary);
            this.comboBox_Mode.Items.Add("7x2 " + CVM.Options.Caption_Summary);
            this.comboBox_Mode.Items.Add("8x2 " + CVM.Options.Caption_Summary);
            this.comboBox_Mode.Items.Add("9x2 " + CVM.Options.Caption_Summary);
            this.comboBox_Mode.Items.Add("10x2 " + CVM.Options.Caption_Summary);
            // Three single entries follow the four blocks: the notification caption at index 32,
            // the production caption at 33, and the literal "OCS" at 34, which is not read from
            // CVM.Options.
            this.comboBox_Mode.Items.Add(CVM.Options.Caption_Notification);
            this.comboBox_Mode.Items.Add(CVM.Options.Caption_Production);
            this.comboBox_Mode.Items.Add("OCS");
            this.comboBox_Mode.EndUpdate();

            this.comboBox_ResetTime.BeginUpdate();
            this.comboBox_ResetTime.Items.Clear();
            // Reset times cover one day in 15-minute steps, 96 entries, written as 12-hour text
            // with a two-digit hour. Index i is i * 15 minutes past midnight. For example, index 5
            // is 75 minutes, shown as "01:15 AM", and midnight is "12:00 AM" at index 0.
            this.comboBox_ResetTime.Items.Add("12:00 AM");
            this.comboBox_ResetTime.Items.Add("12:15 AM");
            this.comboBox_ResetTime.Items.Add("12:30 AM");
            this.comboBox_ResetTime.Items.Add("12:45 AM");
            this.comboBox_ResetTime.Items.Add("01:00 AM");
            this.comboBox_ResetTime.Items.Add("01:15 AM");
            this.comboBox_ResetTime.Items.Add("01:30 AM");
            this.comboBox_ResetTime.Items.Add("01:45 AM");
            this.comboBox_ResetTime.Items.Add("02:00 AM");
            this.comboBox_ResetTime.Items.Add("02:15 AM");
            this.comboBox_ResetTime.Items.Add("02:30 AM");
            this.comboBox_ResetTime.Items.Add("02:45 AM");
            this.comboBox_ResetTime.Items.Add("03:00 AM");
            this.comboBox_ResetTime.Items.Add("03:15 AM");
            this.comboBox_ResetTime.Items.Add("03:30 AM");
            this.comboBox_ResetTime.Items.Add("03:45 AM");
            this.comboBox_ResetTime.Items.Add("04:00 AM");
            this.comboBox_ResetTime.Items.Add("04:15 AM");
            this.comboBox_ResetTime.Items.Add("04:30 AM");
            this.comboBox_ResetTime.Items.Add("04:45 AM");
            this.comboBox_ResetTime.Items.Add("05:00 AM");
            this.comboBox_ResetTime.Items.Add("05:15 AM");
            this.comboBox_ResetTime.Items.Add("05:30 AM");
            this.comboBox_ResetTime.Items.Add("05:45 AM");
            this.comboBox_ResetTime.Items.Add("06:00 AM");
            this.comboBox_ResetTime.Items.Add("06:15 AM");
            this.comboBox_ResetTime.Items.Add("06:30 AM");
            this.comboBox_ResetTime.Items.Add("06:45 AM");
            this.comboBox_ResetTime.Items.Add("07:00 AM");
            this.comboBox_ResetTime.Items.Add("07:15 AM");
            this.comboBox_ResetTime.Items.Add("07:30 AM");
            this.comboBox_ResetTime.Items.Add("07:45 AM");
            this.comboBox_ResetTime.Items.Add("08:00 AM");
            this.comboBox_ResetTime.Items.Add("08:15 AM");
            this.comboBox_ResetTime.Items.Add("08:30 AM");
            this.comboBox_ResetTime.Items.Add("08:45 AM");
            this.comboBox_ResetTime.Items.Add("09:00 AM");
            this.comboBox_ResetTime.Items.Add("09:15 AM");
            this.comboBox_ResetTime.Items.Add("09:30 AM");
            this.comboBox_ResetTime.Items.Add("09:45 AM");
            this.comboBox_ResetTime.Items.Add("10:00 AM");
            this.comboBox_ResetTime.Items.Add("10:15 AM");
            this.comboBox_ResetTime.Items.Add("10:30 AM");
            this.comboBox_ResetTime.Items.Add("10:45 AM");
            this.comboBox_ResetTime.Items.Add("11:00 AM");
            this.comboBox_ResetTime.Items.Add("11:15 AM");
            this.comboBox_ResetTime.Items.Add("11:30 AM");
            this.comboBox_ResetTime.Items.Add("11:45 AM");
            // Noon is index 48 (48 * 15 = 720 minutes) and is labelled "12:00 PM". The PM half
            // repeats the AM pattern, so index i + 48 shows the same clock text as index i, with
            // PM in place of AM.
            this.comboBox_ResetTime.Items.Add("12:00 PM");
            this.comboBox_ResetTime.Items.Add("12:15 PM");
            this.comboBox_ResetTime.Items.Add("12:30 PM");
            this.comboBox_ResetTime.Items.Add("12:45 PM");
            this.comboBox_ResetTime.Items.Add("01:00 PM");
            this.comboBox_ResetTime.Items.Add("01:15 PM");
            this.comboBox_ResetTime.Items.Add("01:30 PM");
            this.comboBox_ResetTime.Items.Add("01:45 PM");
            this.comboBox_ResetTime.Items.Add("02:00 PM");
            this.comboBox_ResetTime.Items.Add("02:15 PM");
            this.comboBox_ResetTime.Items.Add("02:30 PM");
            this.comboBox_ResetTime.Items.Add("02:45 PM");
            this.comboBox_ResetTime.Items.Add("03:00 PM");
            this.comboBox_ResetTime.Items.Add("03:15 PM");
            this.comboBox_ResetTime.Items.Add("03:30 PM");
            this.comboBox_ResetTime.Items.Add("03:45 PM");
            this.comboBox_ResetTime.Items.Add("04:00 PM");
            this.comboBox_ResetTime.Items.Add("04:15 PM");
            this.comboBox_ResetTime.Items.Add("04:30 PM");
            this.comboBox_ResetTime.Items.Add("04:45 PM");
            this.comboBox_ResetTime.Items.Add("05:00 PM");
            this.comboBox_ResetTime.Items.Add("05:15 PM");
            this.comboBox_ResetTime.Items.Add("05:30 PM");
            this.comboBox_ResetTime.Items.Add("05:45 PM");
            this.comboBox_ResetTime.Items.Add("06:00 PM");
            this.comboBox_ResetTime.Items.Add("06:15 PM");
            this.comboBox_ResetTime.Items.Add("06:30 PM");
            this.comboBox_ResetTime.Items.Add("06:45 PM");
            this.comboBox_ResetTime.Items.Add("07:00 PM");
            this.comboBox_ResetTime.Items.Add("07:15 PM");
            this.comboBox_ResetTime.Items.Add("07:30 PM");
            this.comboBox_ResetTime.Items.Add("07:45 PM");
            this.comboBox_ResetTime.Items.Add("08:00 PM");
            this.comboBox_ResetTime.Items.Add("08:15 PM");
            this.comboBox_ResetTime.Items.Add("08:30 PM");
            this.comboBox_ResetTime.Items.Add("08:45 PM");
            this.comboBox_ResetTime.Items.Add("09:00 PM");
            this.comboBox_ResetTime.Items.Add("09:15 PM");
            this.comboBox_ResetTime.Items.Add("09:30 PM");
            this.comboBox_ResetTime.Items.Add("09:45 PM");
            this.comboBox_ResetTime.Items.Add("10:00 PM");
            this.comboBox_ResetTime.Items.Add("10:15 PM");
            this.comboBox_ResetTime.Items.Add("10:30 PM");
            this.comboBox_ResetTime.Items.Add("10:45 PM");
            this.comboBox_ResetTime.Items.Add("11:00 PM");
            this.comboBox_ResetTime.Items.Add("11:15 PM");
            this.comboBox_ResetTime.Items.Add("11:30 PM");
            // The last entry, index 95, is 1425 minutes past midnight. The list stops here, so
            // midnight appears only once, at index 0.
            this.comboBox_ResetTime.Items.Add("11:45 PM");
            this.comboBox_ResetTime.EndUpdate();

            this.comboBox_ReportInterval.BeginUpdate();
            this.comboBox_ReportInterval.Items.Clear();
            // Six interval values stored as text. The steps are uneven (5 to 20 by fives, then 30
            // and 60), so index 4 holds "30", not "25". Multiplying the index by a step size
            // therefore does not give the value.
            this.comboBox_ReportInterval.Items.Add("5");
            this.comboBox_ReportInterval.Items.Add("10");
            this.comboBox_ReportInterval.Items.Add("15");
            this.comboBox_ReportInterval.Items.Add("20");
            this.comboBox_ReportInterval.Items.Add("30");
            this.comboBox_ReportInterval.Items.Add("60");
            this.comboBox_ReportInterval.EndUpdate();

            this.comboBox_PreviewRecallFunction.BeginUpdate();
            this.comboBox_PreviewRecallFunction.Items.Clear();
            // Three choices: single box at index 0, multiple boxes at 1 and by page at 2.
            this.comboBox_PreviewRecallFunction.Items.Add(CVM.Options.Caption_SingleBox);
            this.comboBox_PreviewRecallFunction.Items.Add(CVM.Options.Caption_MultipleBoxes);
            this.comboBox_PreviewRecallFunction.Items.Add(CVM.Options.Caption_ByPage);
            this.comboBox_PreviewRecallFunction.EndUpdate();

            this.comboBox_ParkFunction.BeginUpdate();
            this.comboBox_ParkFunction.Items.Clear();
            // Seven park choices: disable at index 0, then park 1, park-and-unpark 2, recipe 3,
            // forward 4, print bump order 5 and print order 6. Several of these captions reappear
            // in the touch button lists at other indices.
            this.comboBox_ParkFunction.Items.Add(CVM.Options.Caption_ParkDropDown_Disable);
            this.comboBox_ParkFunction.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            this.comboBox_ParkFunction.Items.Add(CVM.Options.Caption_ParkDropDown_ParkUnPark);
            this.comboBox_ParkFunction.Items.Add(CVM.Options.Caption_ParkDropDown_Recipe);
            this.comboBox_ParkFunction.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            this.comboBox_ParkFunction.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            this.comboBox_ParkFunction.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            this.comboBox_ParkFunction.EndUpdate();

            this.comboBox_OCSFormat.BeginUpdate();
            this.comboBox_OCSFormat.Items.Clear();
            // Three formats: receipt at index 0, now serving at 1 and next client at 2.
            this.comboBox_OCSFormat.Items.Add(CVM.Options.Caption_OCSReceipt);
            this.comboBox_OCSFormat.Items.Add(CVM.Options.Caption_OCSNowServing);
            this.comboBox_OCSFormat.Items.Add(CVM.Options.Caption_OCSNextClient);
            this.comboBox_OCSFormat.EndUpdate();
            

            this.comboBox_BBType.BeginUpdate();
            this.comboBox_BBType.Items.Clear();
            // Two bump box types are given as literal text, not captions, so their wording does
            // not change with the CVM.Options captions. The first is index 0 and the second is
            // index 1.
            this.comboBox_BBType.Items.Add("Posera 4x4");
            this.comboBox_BBType.Items.Add("KRS 10x2");
            this.comboBox_BBType.EndUpdate();
            // Runs once the bump box type list above is filled and before any status box list is
            // built. Moving the call changes which lists are already populated when it runs.
            SetDropDownForBumpBoxOverlay();

            this.comboBox_StatusBoxQuad1.BeginUpdate();
            this.comboBox_StatusBoxQuad1.Items.Clear();
            // The first three status box quadrants share one nine-entry list. None is at 0, then
            // terminal number 1, order amount 2, order number 3, server name 4, revenue name 5,
            // mode name 6, customer count 7 and customer name 8.
            this.comboBox_StatusBoxQuad1.Items.Add(CVM.Options.Caption_None);
            this.comboBox_StatusBoxQuad1.Items.Add(CVM.Options.Caption_TerminalNumber);
            this.comboBox_StatusBoxQuad1.Items.Add(CVM.Options.Caption_OrderAmount);
            this.comboBox_StatusBoxQuad1.Items.Add(CVM.Options.Caption_OrderNumber);
            this.comboBox_StatusBoxQuad1.Items.Add(CVM.Options.Caption_ServerName);
            this.comboBox_StatusBoxQuad1.Items.Add(CVM.Options.Caption_RevenueName);
            this.comboBox_StatusBoxQuad1.Items.Add(CVM.Options.Caption_ModeName);
            this.comboBox_StatusBoxQuad1.Items.Add(CVM.Options.Caption_CustomerCount);
            this.comboBox_StatusBoxQuad1.Items.Add(CVM.Options.Caption_CustomerName);
            this.comboBox_StatusBoxQuad1.EndUpdate();

            this.comboBox_StatusBoxQuad2.BeginUpdate();
            this.comboBox_StatusBoxQuad2.Items.Clear();
            // This list has the same nine entries in the same order as the first quadrant, so an
            // index means the same field in either box. Editing one of these three lists without
            // the other two would give a shared index different meanings.
            this.comboBox_StatusBoxQuad2.Items.Add(CVM.Options.Caption_None);
            this.comboBox_StatusBoxQuad2.Items.Add(CVM.Options.Caption_TerminalNumber);
            this.comboBox_StatusBoxQuad2.Items.Add(CVM.Options.Caption_OrderAmount);
            this.comboBox_StatusBoxQuad2.Items.Add(CVM.Options.Caption_OrderNumber);
            this.comboBox_StatusBoxQuad2.Items.Add(CVM.Options.Caption_ServerName);
            this.comboBox_StatusBoxQuad2.Items.Add(CVM.Options.Caption_RevenueName);
            this.comboBox_StatusBoxQuad2.Items.Add(CVM.Options.Caption_ModeName);
            this.comboBox_StatusBoxQuad2.Items.Add(CVM.Options.Caption_CustomerCount);
            this.comboBox_StatusBoxQuad2.Items.Add(CVM.Options.Caption_CustomerName);
            this.comboBox_StatusBoxQuad2.EndUpdate();

            this.comboBox_StatusBoxQuad3.BeginUpdate();
            this.comboBox_StatusBoxQuad3.Items.Clear();
            // Same nine entries again, matching the first two quadrants index for index.
            this.comboBox_StatusBoxQuad3.Items.Add(CVM.Options.Caption_None);
            this.comboBox_StatusBoxQuad3.Items.Add(CVM.Options.Caption_TerminalNumber);
            this.comboBox_StatusBoxQuad3.Items.Add(CVM.Options.Caption_OrderAmount);
            this.comboBox_StatusBoxQuad3.Items.Add(CVM.Options.Caption_OrderNumber);
            this.comboBox_StatusBoxQuad3.Items.Add(CVM.Options.Caption_ServerName);
            this.comboBox_StatusBoxQuad3.Items.Add(CVM.Options.Caption_RevenueName);
            this.comboBox_StatusBoxQuad3.Items.Add(CVM.Options.Caption_ModeName);
            this.comboBox_StatusBoxQuad3.Items.Add(CVM.Options.Caption_CustomerCount);
            this.comboBox_StatusBoxQuad3.Items.Add(CVM.Options.Caption_CustomerName);
            this.comboBox_StatusBoxQuad3.EndUpdate();

            this.comboBox_StatusBoxQuad4.BeginUpdate();
            this.comboBox_StatusBoxQuad4.Items.Clear();
            // The fourth quadrant offers only elapsed time. Its single entry is index 0, and
            // unlike the other three quadrants it has no None choice.
            this.comboBox_StatusBoxQuad4.Items.Add(CVM.Options.Caption_ElapsedTime);
            this.comboBox_StatusBoxQuad4.EndUpdate();

            this.comboBox_StatusBoxColorBy.BeginUpdate();
            this.comboBox_StatusBoxColorBy.Items.Clear();
            // Two choices with no None entry: terminal number at index 0 and order type at 1.
            this.comboBox_StatusBoxColorBy.Items.Add(CVM.Options.Caption_TerminalNumber);
            this.comboBox_StatusBoxColorBy.Items.Add(CVM.Options.Caption_OrderType);
            this.comboBox_StatusBoxColorBy.EndUpdate();

            this.comboBox_DigitsOfOrderNumber.BeginUpdate();
            this.comboBox_DigitsOfOrderNumber.Items.Clear();
            // Digit counts 1 to 6 stored as text; index i holds i + 1, so index 3 is "4".
            this.comboBox_DigitsOfOrderNumber.Items.Add("1");
            this.comboBox_DigitsOfOrderNumber.Items.Add("2");
            this.comboBox_DigitsOfOrderNumber.Items.Add("3");
            this.comboBox_DigitsOfOrderNumber.Items.Add("4");
            this.comboBox_DigitsOfOrderNumber.Items.Add("5");
            this.comboBox_DigitsOfOrderNumber.Items.Add("6");
            this.comboBox_DigitsOfOrderNumber.EndUpdate();

            // The forward-on-bump and forward-on-fire lists are built together in this block. Each
            // first gets None at index 0, then the shared loop below appends Monitor 1 to 10 to
            // both. In either list, Monitor n therefore lands at index n.
            this.comboBox_ForwardOnBump.BeginUpdate();
            this.comboBox_ForwardOnBump.Items.Clear();
            this.comboBox_ForwardOnBump.Items.Add(CVM.Options.Caption_None);
            // The fire list is cleared here as well, so a second call rebuilds it instead of
            // appending another None and ten more monitors.
            this.comboBox_ForwardOnFire.Items.Clear();
            this.comboBox_ForwardOnFire.Items.Add(CVM.Options.Caption_None);
            for (int n = 1; n <= 10; n++)
            {
                comboBox_ForwardOnBump.Items.Add(CVM.Options.Caption_Monitor + " " + n.ToString());
                // On each pass both lists receive identical text. For example, n = 10 appends the
                // monitor caption plus " 10" to each, at index 10 in both.
                comboBox_ForwardOnFire.Items.Add(CVM.Options.Caption_Monitor + " " + n.ToString());
            }
            this.comboBox_ForwardOnBump.EndUpdate();

            this.comboBox_SplitBy.BeginUpdate();
            this.comboBox_SplitBy.Items.Clear();
            // Five split-by choices with no None entry: terminal number 0, server configuration 1,
            // order type 2, park status 3 and main or starter 4.
            this.comboBox_SplitBy.Items.Add(CVM.Options.Caption_TerminalNumber);
            this.comboBox_SplitBy.Items.Add(CVM.Options.Caption_ServerConfiguration);
            this.comboBox_SplitBy.Items.Add(CVM.Options.Caption_OrderType);
            this.comboBox_SplitBy.Items.Add(CVM.Options.Caption_ParkStatus);
            this.comboBox_SplitBy.Items.Add(CVM.Options.Caption_MainOrStarter);
            this.comboBox_SplitBy.EndUpdate();

            this.comboBox_SplitDefaultPosition.BeginUpdate();
            this.comboBox_SplitDefaultPosition.Items.Clear();
            // Two positions: top at index 0 and bottom at 1.
            this.comboBox_SplitDefaultPosition.Items.Add(CVM.Options.Caption_Top);
            this.comboBox_SplitDefaultPosition.Items.Add(CVM.Options.Caption_Bottom);
            this.comboBox_SplitDefaultPosition.EndUpdate();

            this.comboBox_SummaryBy.BeginUpdate();
            this.comboBox_SummaryBy.Items.Clear();
            // Five summary choices: items only 0, items and modifiers 1, selected items only 2,
            // ingredients 3 and sum by service times 4.
            this.comboBox_SummaryBy.Items.Add(CVM.Options.Caption_ItemsOnly);
            this.comboBox_SummaryBy.Items.Add(CVM.Options.Caption_ItemsAndModifiers);
            this.comboBox_SummaryBy.Items.Add(CVM.Options.Caption_SelectedItemsOnly);
            this.comboBox_SummaryBy.Items.Add(CVM.Options.Caption_Ingredients);
            this.comboBox_SummaryBy.Items.Add(CVM.Options.Caption_SumByServiceTimes);
            this.comboBox_SummaryBy.EndUpdate();

            this.comboBox_DriveTerminal.BeginUpdate();
            this.comboBox_DriveTerminal.Items.Clear();
            // Index 0 is the literal "None", not a CVM.Options caption. Terminals 1 to 16 follow,
            // unpadded, so terminal n sits at index n and the box holds 17 entries.
            this.comboBox_DriveTerminal.Items.Add("None");
            for (int n = 1; n <= 16; n++)
            {
                comboBox_DriveTerminal.Items.Add(n.ToString());
            }
            this.comboBox_DriveTerminal.EndUpdate();

            this.comboBox_DriveMonitor.BeginUpdate();
            this.comboBox_DriveMonitor.Items.Clear();
            // Same pattern with five monitors: "None" at 0 and "1" to "5" at indices 1 to 5, six
            // entries in all.
            this.comboBox_DriveMonitor.Items.Add("None");
            for (int n = 1; n <= 5; n++)
            {
                comboBox_DriveMonitor.Items.Add(n.ToString());
            }
            this.comboBox_DriveMonitor.EndUpdate();

            this.comboBox_Consolidate.BeginUpdate();
            this.comboBox_Consolidate.Items.Clear();
            // Seven choices: None at index 0, then normal 1, identical 2, simple 3, remove mods 4,
            // by client 5 and normal-no-with 6.
            this.comboBox_Consolidate.Items.Add(CVM.Options.Caption_None);
            this.comboBox_Consolidate.Items.Add(CVM.Options.Caption_ConsolidateNormal);
            this.comboBox_Consolidate.Items.Add(CVM.Options.Caption_ConsolidateIdentical);
            this.comboBox_Consolidate.Items.Add(CVM.Options.Caption_ConsolidateSimple);
            this.comboBox_Consolidate.Items.Add(CVM.Options.Caption_ConsolidateRemoveMods);
            this.comboBox_Consolidate.Items.Add(CVM.Options.Caption_ConsolidateByClient);
            this.comboBox_Consolidate.Items.Add(CVM.Options.Caption_ConsolidateNormalNoWith);
            this.comboBox_Consolidate.EndUpdate();

            this.comboBox_Prioritize.BeginUpdate();
            this.comboBox_Prioritize.Items.Clear();
            this.comboBox_Prioritize.Items.Add(CVM.Options.Caption_None);
            this.comboBox_Prioritize.Items.Add(CVM.Options.Caption_PrioritizeNormal);
            // The two entries at indices 2 and 3 share the Caption_PrioritizeBBops caption and
            // differ only by the appended " Alt" and " Main". They follow None at 0 and normal at
            // 1.
            this.comboBox_Prioritize.Items.Add(CVM.Options.Caption_PrioritizeBBops+" Alt");
            this.comboBox_Prioritize.Items.Add(CVM.Options.Caption_PrioritizeBBops+" Main");
            this.comboBox_Prioritize.EndUpdate();

            this.comboBox_PrinterType.BeginUpdate();
            this.comboBox_PrinterType.Items.Clear();
            this.comboBox_PrinterType.Items.Add(CVM.Options.Caption_None);
            // Five entries: the None caption at 0, three literal model names at 1 to 3, and the
            // custom caption at 4. Only the first and last come from CVM.Options.
            this.comboBox_PrinterType.Items.Add("Epson TM-88");
            this.comboBox_PrinterType.Items.Add("Epson TM-200");
            this.comboBox_PrinterType.Items.Add("Epson TM-220");
            this.comboBox_PrinterType.Items.Add(CVM.Options.Caption_Custom);
            this.comboBox_PrinterType.EndUpdate();

            this.comboBox_PrinterInterface.BeginUpdate();
            this.comboBox_PrinterInterface.Items.Clear();
            this.comboBox_PrinterInterface.Items.Add(CVM.Options.Caption_None);
            // Three interface choices: the None caption at 0, and the literal "Network" and "USB"
            // at 1 and 2.
            this.comboBox_PrinterInterface.Items.Add("Network");
            this.comboBox_PrinterInterface.Items.Add("USB");
            this.comboBox_PrinterInterface.EndUpdate();

            this.comboBox_BackupPrinterInterface.BeginUpdate();
            this.comboBox_BackupPrinterInterface.Items.Clear();
            this.comboBox_BackupPrinterInterface.Items.Add(CVM.Options.Caption_None);
            // The backup interface list repeats the main one entry for entry, so the same index
            // means the same interface in both boxes.
            this.comboBox_BackupPrinterInterface.Items.Add("Network");
            this.comboBox_BackupPrinterInterface.Items.Add("USB");
            this.comboBox_BackupPrinterInterface.EndUpdate();

            this.comboBox_TELBEVEX_ComPort.BeginUpdate();
            this.comboBox_TELBEVEX_ComPort.Items.Clear();
            // The literal "None" sits at index 0, then COM1 to COM16, so COMn is at index n and
            // the box holds 17 entries.
            this.comboBox_TELBEVEX_ComPort.Items.Add("None");
            this.comboBox_TELBEVEX_ComPort.Items.Add("COM1");
            this.comboBox_TELBEVEX_ComPort.Items.Add("COM2");
            this.comboBox_TELBEVEX_ComPort.Items.Add("COM3");
            this.comboBox_TELBEVEX_ComPort.Items.Add("COM4");
            this.comboBox_TELBEVEX_ComPort.Items.Add("COM5");
            this.comboBox_TELBEVEX_ComPort.Items.Add("COM6");
            this.comboBox_TELBEVEX_ComPort.Items.Add("COM7");
            this.comboBox_TELBEVEX_ComPort.Items.Add("COM8");
            this.comboBox_TELBEVEX_ComPort.Items.Add("COM9");
            this.comboBox_TELBEVEX_ComPort.Items.Add("COM10");
            this.comboBox_TELBEVEX_ComPort.Items.Add("COM11");
            this.comboBox_TELBEVEX_ComPort.Items.Add("COM12");
            this.comboBox_TELBEVEX_ComPort.Items.Add("COM13");
            this.comboBox_TELBEVEX_ComPort.Items.Add("COM14");
            this.comboBox_TELBEVEX_ComPort.Items.Add("COM15");
            this.comboBox_TELBEVEX_ComPort.Items.Add("COM16");
            this.comboBox_TELBEVEX_ComPort.EndUpdate();

            this.comboBox_TELBEVEX_OrderID.BeginUpdate();
            this.comboBox_TELBEVEX_OrderID.Items.Clear();
            // Three literal identifier kinds: order number at index 0, check number at 1 and table
            // number at 2.
            this.comboBox_TELBEVEX_OrderID.Items.Add("Order Number");
            this.comboBox_TELBEVEX_OrderID.Items.Add("Check Number");
            this.comboBox_TELBEVEX_OrderID.Items.Add("Table Number");
            this.comboBox_TELBEVEX_OrderID.EndUpdate();

            this.comboBox_PrinterPort.BeginUpdate();
            this.comboBox_PrinterPort.Items.Clear();
            // Index 0 is the literal "9100", and COM1 to COM8 follow at indices 1 to 8, nine
            // entries in all. This list has no None entry, unlike the TELBEVEX port list above.
            this.comboBox_PrinterPort.Items.Add("9100");
            this.comboBox_PrinterPort.Items.Add("COM1");
            this.comboBox_PrinterPort.Items.Add("COM2");
            this.comboBox_PrinterPort.Items.Add("COM3");
            this.comboBox_PrinterPort.Items.Add("COM4");
            this.comboBox_PrinterPort.Items.Add("COM5");
            this.comboBox_PrinterPort.Items.Add("COM6");
            this.comboBox_PrinterPort.Items.Add("COM7");
            this.comboBox_PrinterPort.Items.Add("COM8");
            this.comboBox_PrinterPort.EndUpdate();

            this.comboBox_BackupPrinterPort.BeginUpdate();
            this.comboBox_BackupPrinterPort.Items.Clear();
            // The same nine entries as the main printer port list, in the same order, so the two
            // boxes agree index for index.
            this.comboBox_BackupPrinterPort.Items.Add("9100");
            this.comboBox_BackupPrinterPort.Items.Add("COM1");
            this.comboBox_BackupPrinterPort.Items.Add("COM2");
            this.comboBox_BackupPrinterPort.Items.Add("COM3");
            this.comboBox_BackupPrinterPort.Items.Add("COM4");
            this.comboBox_BackupPrinterPort.Items.Add("COM5");
            this.comboBox_BackupPrinterPort.Items.Add("COM6");
            this.comboBox_BackupPrinterPort.Items.Add("COM7");
            this.comboBox_BackupPrinterPort.Items.Add("COM8");
            this.comboBox_BackupPrinterPort.EndUpdate();

            this.comboBox_DashDefaultPanel.BeginUpdate();
            this.comboBox_DashDefaultPanel.Items.Clear();
            // Nine default panel choices: None at 0, then report, redirection, screen mode, font
            // selection, order display options, bump box options and advanced options, ending with
            // the eighth panel's label at index 8.
            this.comboBox_DashDefaultPanel.Items.Add(CVM.Options.Caption_None);
            this.comboBox_DashDefaultPanel.Items.Add(CVM.Options.Caption_Report);
            this.comboBox_DashDefaultPanel.Items.Add(CVM.Options.Caption_ReDirection);
            this.comboBox_DashDefaultPanel.Items.Add(CVM.Options.Caption_ScreenMode);
            this.comboBox_DashDefaultPanel.Items.Add(CVM.Options.Caption_FontSelection);
            this.comboBox_DashDefaultPanel.Items.Add(CVM.Options.Caption_OrderDisplayOptions);
            this.comboBox_DashDefaultPanel.Items.Add(CVM.Options.Caption_BumpBoxOptions);
            this.comboBox_DashDefaultPanel.Items.Add(CVM.Options.Caption_AdvancedOptions);
            this.comboBox_DashDefaultPanel.Items.Add(CVM.Options.Caption_DashPanel8_Label);
            this.comboBox_DashDefaultPanel.EndUpdate();

            this.comboBox_DashDefaultReport.BeginUpdate();
            this.comboBox_DashDefaultReport.Items.Clear();
            // Nine default report choices: None at 0, four report captions at 1 to 4 (over/under,
            // by revenue, by mode, by transaction) and four graph captions at 5 to 8.
            this.comboBox_DashDefaultReport.Items.Add(CVM.Options.Caption_None);
            this.comboBox_DashDefaultReport.Items.Add(CVM.Options.Caption_OverUnder);
            this.comboBox_DashDefaultReport.Items.Add(CVM.Options.Caption_ByRevenue);
            this.comboBox_DashDefaultReport.Items.Add(CVM.Options.Caption_ByMode);
            this.comboBox_DashDefaultReport.Items.Add(CVM.Options.Caption_ByTransaction);
            this.comboBox_DashDefaultReport.Items.Add(CVM.Options.Caption_GraphServiceSpeed);
            this.comboBox_DashDefaultReport.Items.Add(CVM.Options.Caption_GraphCustomerCount);
            this.comboBox_DashDefaultReport.Items.Add(CVM.Options.Caption_GraphSales);
            this.comboBox_DashDefaultReport.Items.Add(CVM.Options.Caption_GraphCheckAverage);
            this.comboBox_DashDefaultReport.EndUpdate();

            this.comboBox_Touch_PanelHeight.BeginUpdate();
            this.comboBox_Touch_PanelHeight.Items.Clear();
            // Panel heights from 20 to 100 in steps of 10, stored as text: nine entries where
            // index i holds 20 + 10 * i, so index 3 is "50".
            this.comboBox_Touch_PanelHeight.Items.Add("20");
            this.comboBox_Touch_PanelHeight.Items.Add("30");
            this.comboBox_Touch_PanelHeight.Items.Add("40");
            this.comboBox_Touch_PanelHeight.Items.Add("50");
            this.comboBox_Touch_PanelHeight.Items.Add("60");
            this.comboBox_Touch_PanelHeight.Items.Add("70");
            this.comboBox_Touch_PanelHeight.Items.Add("80");
            this.comboBox_Touch_PanelHeight.Items.Add("90");
            this.comboBox_Touch_PanelHeight.Items.Add("100");
            this.comboBox_Touch_PanelHeight.EndUpdate();

            this.comboBox_Touch_FontSize.BeginUpdate();
            this.comboBox_Touch_FontSize.Items.Clear();
            // Font sizes from 6 to 20 in steps of 1: fifteen entries where index i holds i + 6, so
            // index 4 is "10".
            this.comboBox_Touch_FontSize.Items.Add("6");
            this.comboBox_Touch_FontSize.Items.Add("7");
            this.comboBox_Touch_FontSize.Items.Add("8");
            this.comboBox_Touch_FontSize.Items.Add("9");
            this.comboBox_Touch_FontSize.Items.Add("10");
            this.comboBox_Touch_FontSize.Items.Add("11");
            this.comboBox_Touch_FontSize.Items.Add("12");
            this.comboBox_Touch_FontSize.Items.Add("13");
            this.comboBox_Touch_FontSize.Items.Add("14");
            this.comboBox_Touch_FontSize.Items.Add("15");
            this.comboBox_Touch_FontSize.Items.Add("16");
            this.comboBox_Touch_FontSize.Items.Add("17");
            this.comboBox_Touch_FontSize.Items.Add("18");
            this.comboBox_Touch_FontSize.Items.Add("19");
            this.comboBox_Touch_FontSize.Items.Add("20");
            this.comboBox_Touch_FontSize.EndUpdate();

            this.comboBox_Touch_Button1_Function.BeginUpdate();
            this.comboBox_Touch_Button1_Function.Items.Clear();
            // Each of the ten touch buttons gets the same twelve functions in the same order: None
            // 0, preview 1, recall 2, dash mode close 3, dashboard 4, bump lower 5, bump upper 6,
            // forward 7, print bump order 8, print order 9, recipe 10 and park 11. The forward
            // caption is index 7 here but 4 in the park list, so an index from one kind of list
            // does not carry over to the other.
            this.comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_None);
            this.comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_Preview);
            this.comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_Recall);
            this.comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            this.comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            this.comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            this.comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            this.comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            this.comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            this.comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            this.comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            this.comboBox_Touch_Button1_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            this.comboBox_Touch_Button1_Function.EndUpdate();

            this.comboBox_Touch_Button2_Function.BeginUpdate();
            this.comboBox_Touch_Button2_Function.Items.Clear();
            // Identical to button 1's list; keeping all ten lists the same makes a given index
            // mean the same function on every button.
            this.comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_None);
            this.comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_Preview);
            this.comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_Recall);
            this.comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            this.comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            this.comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            this.comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            this.comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            this.comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            this.comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            this.comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            this.comboBox_Touch_Button2_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            this.comboBox_Touch_Button2_Function.EndUpdate();

            this.comboBox_Touch_Button3_Function.BeginUpdate();
            this.comboBox_Touch_Button3_Function.Items.Clear();
            this.comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_None);
            this.comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_Preview);
            this.comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_Recall);
            this.comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            this.comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            this.comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            this.comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            this.comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            this.comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            this.comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            this.comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            this.comboBox_Touch_Button3_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            this.comboBox_Touch_Button3_Function.EndUpdate();

            this.comboBox_Touch_Button4_Function.BeginUpdate();
            this.comboBox_Touch_Button4_Function.Items.Clear();
            this.comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_None);
            this.comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_Preview);
            this.comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_Recall);
            this.comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            this.comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            this.comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            this.comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            this.comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            this.comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            this.comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            this.comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            this.comboBox_Touch_Button4_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            this.comboBox_Touch_Button4_Function.EndUpdate();

            // The ten button blocks differ only in the target control. A change to the function
            // list has to be made in all ten to keep their indices matching.
            this.comboBox_Touch_Button5_Function.BeginUpdate();
            this.comboBox_Touch_Button5_Function.Items.Clear();
            this.comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_None);
            this.comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_Preview);
            this.comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_Recall);
            this.comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            this.comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            this.comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            this.comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            this.comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            this.comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            this.comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            this.comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            this.comboBox_Touch_Button5_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            this.comboBox_Touch_Button5_Function.EndUpdate();

            this.comboBox_Touch_Button6_Function.BeginUpdate();
            this.comboBox_Touch_Button6_Function.Items.Clear();
            this.comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_None);
            this.comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_Preview);
            this.comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_Recall);
            this.comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            this.comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            this.comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            this.comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            this.comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            this.comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            this.comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            this.comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            this.comboBox_Touch_Button6_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            this.comboBox_Touch_Button6_Function.EndUpdate();

            this.comboBox_Touch_Button7_Function.BeginUpdate();
            this.comboBox_Touch_Button7_Function.Items.Clear();
            this.comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_None);
            this.comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_Preview);
            this.comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_Recall);
            this.comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            this.comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            this.comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            this.comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            this.comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            this.comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            this.comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            this.comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            this.comboBox_Touch_Button7_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            this.comboBox_Touch_Button7_Function.EndUpdate();

            this.comboBox_Touch_Button8_Function.BeginUpdate();
            this.comboBox_Touch_Button8_Function.Items.Clear();
            this.comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_None);
            this.comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_Preview);
            this.comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_Recall);
            this.comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            this.comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            this.comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            this.comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            this.comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            this.comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            this.comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            this.comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            this.comboBox_Touch_Button8_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            this.comboBox_Touch_Button8_Function.EndUpdate();

            this.comboBox_Touch_Button9_Function.BeginUpdate();
            this.comboBox_Touch_Button9_Function.Items.Clear();
            this.comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_None);
            this.comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_Preview);
            this.comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_Recall);
            this.comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            this.comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            this.comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            this.comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            this.comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            this.comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            this.comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            this.comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            this.comboBox_Touch_Button9_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            this.comboBox_Touch_Button9_Function.EndUpdate();

            // The tenth and last button list, again with the same twelve entries at the same
            // indices.
            this.comboBox_Touch_Button10_Function.BeginUpdate();
            this.comboBox_Touch_Button10_Function.Items.Clear();
            this.comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_None);
            this.comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_Preview);
            this.comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_Recall);
            this.comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_DashMode_Close_Upper);
            this.comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_Dashboard_Label);
            this.comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_BB_Bump_Lower);
            this.comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_BB_Bump_Upper);
            this.comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Forward);
            this.comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintBumpOrder);
            this.comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_ParkDropDown_PrintOrder);
            this.comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_Utility_Recipe);
            this.comboBox_Touch_Button10_Function.Items.Add(CVM.Options.Caption_ParkDropDown_Park);
            this.comboBox_Touch_Button10_Function.EndUpdate();
            
            // The color option list view is filled in the same way: cleared, then rebuilt between
            // BeginUpdate and EndUpdate. Each caption becomes one ListViewItem whose text is that
            // caption.
            OptionListView.BeginUpdate();
            this.OptionListView.Items.Clear();
            // 157 named color entries come before the workstation entries, starting with the
            // monitor name at index 0. Inserting a color anywhere in this run moves every later
            // entry, including all 64 workstation entries.
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_MonitorName));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TimeOfDay));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_AvgOrderTime));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_OrdersWaiting));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_BumpNumbers));
            // The server, revenue, mode and customer names each take three entries in the order
            // text, border, fill: server at 5 to 7, revenue at 8 to 10, mode at 11 to 13 and
            // customer at 14 to 16. The remark colors follow at 17 to 19.
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ServerNameText));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ServerNameBorder));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ServerNameFill));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_RevenueNameText));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_RevenueNameBorder));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_RevenueNameFill));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ModeNameText));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ModeNameBorder));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ModeNameFill));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_CustomerNameText));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_CustomerNameBorder));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_CustomerNameFill));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_RemarkText));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_RemarkBorder));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_RemarkFill));
            // Order highlight has only border (index 20) and fill (21) with no text entry; the
            // voided colors after it take 22 to 24.
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_OrderHighlightBorder));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_OrderHighlightFill));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_VoidedText));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_VoidedBorder));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_VoidedFill));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_PrintFirstBorder));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_PrintFirstFill));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ParkText));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ParkBorder));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ParkFill));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_BreakInText));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_BreakInBorder));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_BreakInFill));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_PreviewImageText));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_PreviewImageFill));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_RecallImageText));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_RecallImageFill));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_WithText));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_CombinedModifierLine));
            // The eight POS colors, white through black, sit at indices 39 to 46.
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_POSWhite));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_POSGreen));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_POSRed));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_POSYellow));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_POSCyan));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_POSBlue));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_POSViolet));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_POSBlack));
            // The five custom colors run from Custom1 at index 47 to Custom5 at index 51.
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Custom1));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Custom2));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Custom3));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Custom4));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Custom5));
            // The status box group spans indices 52 to 62, starting with text, border and fill,
            // then the preview and recall colors, then border/fill pairs for cancelled, warning
            // and exceeded.
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxText));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxBorder));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxFill));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxPreview));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxRecall));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxCancelledBorder));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxCancelledFill));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxWarningBorder));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxWarningFill));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxExceededBorder));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StatusBoxExceededFill));
            // Message and recipe colors each take three entries (text, border, background), at 63
            // to 65 and 66 to 68. The nine form colors follow at 69 to 77.
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Message_Text));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Message_Border));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Message_Background));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Recipe_Text));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Recipe_Border));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Recipe_Background));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Form_Background));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Form_Lines));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Form_PanelBorder));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Form_PanelFill));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Form_SplitLine));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Form_SumBoxLines));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Form_SumBoxBackground));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Form_SumBoxText));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Form_SumBoxArrows));
            // The notification form's five colors occupy indices 78 to 82, and the production
            // form's eleven follow at 83 to 93.
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormNotification_Background));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormNotification_PanelBorder));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormNotification_PanelFill));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormNotification_Lines));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormNotification_Text));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_Background));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_Header));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_HeaderText));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_ItemAreaBackground));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_MiscText));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_Lines));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_SepLines));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_Selected));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_NotFired));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_Fired));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormProd_Bumped));
            // Prep colors sit at 94 and 95 and the six expo colors at 96 to 101. The
            // already-prepped and course line colors then take 102 and 103.
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Prep_OrderWaiting));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Prep_OrderFired));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Expo_NotFired));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Expo_Fired));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Expo_Bumped));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Expo_OrderNotReady));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Expo_OrderFired));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Expo_OrderReady));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_QTItemAlreadyPrepped));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_CourseLine));
            // The OCS form and dash colors each take three entries, at 104 to 106 and 107 to 109.
            // The station closed text color follows at 110.
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormOCS_Background1));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormOCS_Background2));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_FormOCS_Text));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Dash_Background1));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Dash_Background2));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_Dash_Text));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StationClosed_Text));
            // The touch panel's border and two gradients sit at 111 to 113, just before the
            // per-button groups.
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchPanel_Border));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchPanel_Gradient1));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchPanel_Gradient2));
            // Each touch button has four entries in the order border, gradient 1, gradient 2,
            // text, for buttons 1 to 10. Button k's border is therefore at index 114 + 4 * (k -
            // 1); for example, button 3's border is 122 and its text is 125.
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton1_Border));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton1_Gradient1));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton1_Gradient2));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton1_Text));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton2_Border));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton2_Gradient1));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton2_Gradient2));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton2_Text));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton3_Border));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton3_Gradient1));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton3_Gradient2));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton3_Text));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton4_Border));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton4_Gradient1));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton4_Gradient2));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton4_Text));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton5_Border));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton5_Gradient1));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton5_Gradient2));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton5_Text));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton6_Border));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton6_Gradient1));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton6_Gradient2));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton6_Text));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton7_Border));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton7_Gradient1));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton7_Gradient2));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton7_Text));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton8_Border));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton8_Gradient1));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton8_Gradient2));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton8_Text));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton9_Border));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton9_Gradient1));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton9_Gradient2));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton9_Text));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton10_Border));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton10_Gradient1));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton10_Gradient2));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_TouchButton10_Text));
            // The staffing level text, border and fill close the named colors at indices 154 to
            // 156.
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StaffingLevel_Text));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StaffingLevel_Border));
            this.OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_StaffingLevel_Fill));
            // Appends one entry per workstation, 1 to 64, after the 157 named colors, for 221
            // items in all. Workstation n sits at index 156 + n, so workstation 1 is 157 and
            // workstation 64 is 220.
            for (int n = 1; n <= 64; n++)
            {
                // Each entry is the by-workstation caption, one space and the unpadded number; for
                // example, n = 12 gives the caption followed by " 12".
                OptionListView.Items.Add(new ListViewItem(CVM.Options.Caption_Color_ByWorkstation + " " + n.ToString()));
            }
            // Ends the list view's suspended update, so it repaints once with all 221 entries.
            OptionListView.EndUpdate();
        }
    }
}
