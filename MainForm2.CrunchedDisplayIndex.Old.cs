/*
 * Lays out orders across one or more screen rectangles and returns an index of the boxes they
 * occupy. GetCrunchedDisplayIndex picks the matching or non-matching pointer lists and puts
 * recalled orders ahead of active ones. It then walks each order row by row (status box, header
 * fields, remarks, item lines, bottom remarks, bottom status box) while keeping a running height
 * for the current rectangle. When the next row would pass the panel height, the current Entry slot
 * is closed as a continued fragment and layout moves to the next rectangle, or stops when none is
 * left. After layout, span options may filter the index, the number of orders left off screen is
 * counted, and preview slots can be copied to the front.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using TTLVProtocol;

namespace TORNEREL
{
    public partial class MainForm2 : Form
    {
        #region "DisplayIndexModule"

        /// <summary>
        /// Returns an IndexContainer whose Entry slots 0 through Count describe boxes or box
        /// fragments placed on the rectangles of rectBounds. Count is the index of the last slot
        /// used, so it is -1 when no order was laid out. nRecallCount and nPrevCount are clamped in
        /// place and the caller sees the clamped values. nOrdersNotOnScreen is assigned on every
        /// path. rectBounds must hold at least one rectangle, because rectBounds[0] is read before
        /// any order is examined.
        /// </summary>
        private IndexContainer GetCrunchedDisplayIndex(Rectangle[] rectBounds, orderpointerlist PointerList, bool bReturnMatching, ref int nPrevCount, ref int nRecallCount, out int nOrdersNotOnScreen)
        {
            // Active orders for the chosen side; each value is used directly as an index into
            // CVM.Orders.
            int[] pointerlist;
            // Recalled orders for the same side, also used as indexes into CVM.Orders.
            int[] recallpointerlist;

            // bReturnMatching only chooses between the matching and non-matching halves of
            // PointerList; the layout that follows is the same for either half.
            if (bReturnMatching)
            {
                pointerlist = PointerList.activeMatching;
                recallpointerlist = PointerList.bumpedMatching;
            }
            else
            {
                pointerlist = PointerList.activeNonMatching;
                recallpointerlist = PointerList.bumpedNonMatching;
            }

            // Build an array to contain pointers to the Orders[] array that should be displayed together.
            //         Recall boxes appear at top, followed by regular operator's orders.
            System.Collections.Generic.List<int> expandedorderarray = new System.Collections.Generic.List<int>();


            // Recalled orders are added first, so they take the first rectangles ahead of every
            // active order. A zero or negative nRecallCount adds none.
            if (nRecallCount > 0)
            {

                // A PreviewRecallFunction value other than the three handled here adds no recalled
                // order.
                switch (CVM.Options.PreviewRecallFunction)
                {
                    case PreviewRecallFunc.SingleBox:
                        // Display only a limited number of orders in one status color-coded recall box.
                        if (recallpointerlist.Length < nRecallCount)
                        {
                            // Clamped so the index below stays inside recallpointerlist. If that
                            // list is empty, nRecallCount becomes 0 and no recalled order is
                            // added.
                            nRecallCount = recallpointerlist.Length;
                        }
                        // SingleBox adds one recalled order, the last of the first nRecallCount
                        // entries. For example, nRecallCount 5 with three recalled orders clamps
                        // to 3 and adds recallpointerlist[2].
                        if (nRecallCount > 0)
                            expandedorderarray.Add(recallpointerlist[nRecallCount - 1]);
                        break;
                    // MultiBox and ByPage apply the same clamp and then add the first nRecallCount
                    // recalled orders in list order, so the value handed back through nRecallCount
                    // is how many were added.
                    case PreviewRecallFunc.MultiBox:
                    case PreviewRecallFunc.ByPage:
                        if (recallpointerlist.Length < nRecallCount)
                        {
                            nRecallCount = recallpointerlist.Length;
                        }
                        for (int i = 0; i < nRecallCount; i++)
                        {
                            expandedorderarray.Add(recallpointerlist[i]);
                        }
                        break;
                }
            }

            // Active orders follow the recalled ones in their own list order, and none are skipped
            // here.
            for (int i = 0; i < pointerlist.Length; i++)
            {
                expandedorderarray.Add(pointerlist[i]);
            }

            // The header... This changes based on the number of elements that we show and the
            // position on the screen that this is used.  Calculate how many lines are in the header:

            // Due to using Expanded Header Fields
            int nHeaderFields = 0;
            // nHeaderFields counts the optional header rows switched on in Options. It only feeds
            // the fit estimate below, while the rows themselves are placed by the matching blocks
            // further down.
            if (CVM.Options.ShowServerName) nHeaderFields++;
            if (CVM.Options.ShowRevenueName) nHeaderFields++;
            if (CVM.Options.ShowModeName) nHeaderFields++;
            if (CVM.Options.ShowCustomerName) nHeaderFields++;
            
            
            // iN is the Entry slot being filled. It starts at -1 and is incremented at the top of
            // each order, and again each time an order spills into a new fragment.
            IndexContainer ic = new IndexContainer();
            int iN = -1;
            // screenNum is kept for the span and preview steps after layout, which treat it as the
            // number of rectangles.
            int screenNum = rectBounds.Length;
            int iScreen = 0;
            
            // height is the number of pixels used so far on the current rectangle and is reset to
            // 0 on each move. iCurHeight is the absolute Y of the next free row. iCurHorizOffset
            // holds the Y at which the current box began, so a box's height is iCurHeight -
            // iCurHorizOffset plus the border.
            int height = 0;
            int iVertOffset = 0;
            // The X offset and starting Y come from the current rectangle. Every move to the next
            // rectangle reloads them from rectBounds[iScreen].
            int iHorizOffset = rectBounds[iScreen].X;
            int iCurHeight = rectBounds[iScreen].Y;
            int iCurHorizOffset = iCurHeight;
            // Every fit test below compares against CurrentMode.PanelHeight, the same limit for
            // every rectangle, not against the height of rectBounds[iScreen].
            int iMaxWindowHeight = CurrentMode.PanelHeight;

            // Row height is the measured height of sample text in the item font, truncated to an
            // int. Every header, item and remark row uses it, and both status boxes add it as a
            // gap.
            int fontHeight = (int)m_Graphics.MeasureString("Test", m_ItemFont).Height;

            // Whole rows that fit in the panel, raised to at least 1. For example, a 600-pixel
            // panel with 24-pixel rows gives 25. A fontHeight of 0 would throw
            // DivideByZeroException here. The value is only stored on each order's final slot as
            // LinesPerPanel and does not affect placement.
            long nMaxLinesDisplay = (iMaxWindowHeight / fontHeight);
            if (nMaxLinesDisplay < 1) nMaxLinesDisplay = 1;

            // nBorderHeight pixels are added below the last row whenever a box's height is closed
            // off.
            int nBorderHeight = 3;
            // Each pass lays out one order. A pass may fill several Entry slots when the order
            // spans rectangles, and a break out of this loop ends layout for all remaining orders.
            for (int ptr = 0; ptr < expandedorderarray.Count; ptr++)
            {
                // The previous order's final slot is at iN, so this moves to the next free slot.
                iN++;
                // iPtrToOrders is used for every CVM.Orders lookup below and is stored as OrderPos
                // on each slot this order fills.
                int iPtrToOrders = (int)expandedorderarray[ptr];
                int iBaseHeaderLines = nHeaderFields;
                // iBaseHeaderLines starts from the enabled header fields and adds one for a
                // BreakIn row, matching the rows the blocks below place.
                if (CVM.Orders[iPtrToOrders].BreakIn) iBaseHeaderLines++;

                int nComments = 0;
                // Only non-empty remarks count, either as footer rows (nComments) or as header
                // rows, depending on ShowRemarkAtBottom. This test also accepts TrainingMode,
                // while the placement blocks below check ShowRemark alone, so the estimate can
                // include remark rows that are not placed.
                if (CVM.Options.ShowRemark | CVM.Orders[iPtrToOrders].TrainingMode) // Remarks
                    if (CVM.Options.ShowRemarkAtBottom)
                    {
                        if (CVM.Orders[iPtrToOrders].Remark1 != "") nComments++;
                        if (CVM.Orders[iPtrToOrders].Remark2 != "") nComments++;
                        if (CVM.Orders[iPtrToOrders].Remark3 != "") nComments++;
                    }
                    else
                    {
                        if (CVM.Orders[iPtrToOrders].Remark1 != "") iBaseHeaderLines++;
                        if (CVM.Orders[iPtrToOrders].Remark2 != "") iBaseHeaderLines++;
                        if (CVM.Orders[iPtrToOrders].Remark3 != "") iBaseHeaderLines++;
                    }

                // ItemText is read at index ItemCount, so it must hold at least ItemCount + 1
                // entries.
                int nNumItems = CVM.Orders[iPtrToOrders].ItemCount + 1; // The +1 is for the complete line.
                // With ShowCompletedLine off, the last row is dropped only if its text equals
                // Caption_CompletedLine exactly. An order whose last line differs keeps all
                // ItemCount + 1 rows, and an order with no items whose only line matches ends with
                // nNumItems 0.
                if (!CVM.Options.ShowCompletedLine)
                    if (CVM.Orders[iPtrToOrders].ItemText[nNumItems - 1] == CVM.Options.Caption_CompletedLine)
                        nNumItems--; // Suppress display of the "Completed: 10:37" lines on typist's monitor



                // Span of full message capability.
                bool useSpanTab = false;

                // useSpanTab is a local fixed at false, so this estimate runs for every order.
                if (!useSpanTab)
                {
                    // The estimate counts header rows, item rows and bottom remarks, adds one
                    // spare row, and reserves 53 pixels for a status box. For example, with
                    // 20-pixel rows, 10 estimated rows and 400 pixels already used on a 600-pixel
                    // panel, 11 * 20 + 53 = 273 is more than the 200 left, so the order starts on
                    // the next rectangle.
                    int major = iBaseHeaderLines + nNumItems + nComments;
                    int minor = 1;
                    bool b = false;
                    if ((major + minor) * fontHeight + 53 > CurrentMode.PanelHeight - height)
                        b = true;

                    // An order is moved whole to the next rectangle only when something is already
                    // on this one (height > 0). An order taller than an empty panel starts here
                    // and is split by the row checks below. When no rectangle is left, layout
                    // stops, and this order and every later one are left off. iN is not advanced,
                    // because the current slot is still unused.
                    if (b & height > 0)
                    {
                        if (iScreen + 1 >= rectBounds.Length)
                            break; // Throw away the message at the end if it won't fit (buffer overflow) 
                        // Moving on resets height to 0 and reloads X and Y from the next
                        // rectangle. iCurHorizOffset takes the same Y, so the box begins at that
                        // rectangle's top.
                        iScreen++;
                        height = 0;
                        iHorizOffset = rectBounds[iScreen].X;
                        iCurHeight = rectBounds[iScreen].Y;
                        iCurHorizOffset = iCurHeight;
                    }
                }

                // Order Status stuff is fixed for whole order (does not rely on ItemNum). Write it first.
                if (CVM.Options.StatusBoxAtTop)
                {

                    // The top status box needs 53 pixels plus a row gap. If that would pass the
                    // panel height, the current slot is closed with its box geometry and iN moves
                    // to a fresh slot. Layout then continues on the next rectangle, or stops if
                    // none is left.
                    if (height + 53 + fontHeight > CurrentMode.PanelHeight)
                    {
                        ic.Entry[iN].OrderBoxRectangle.X = iHorizOffset;
                        ic.Entry[iN].OrderBoxRectangle.Y = iCurHorizOffset;
                        ic.Entry[iN].OrderBoxRectangle.Width = rectBounds[iScreen].Width;
                        ic.Entry[iN].OrderBoxRectangle.Height = nBorderHeight + iCurHeight - ic.Entry[iN].OrderBoxRectangle.Y;
                        iN++;
                        if (iScreen + 1 >= rectBounds.Length)
                            break; // Throw away the message at the end if it won't fit (buffer overflow) 
                        iScreen++;
                        height = 0;
                        iHorizOffset = rectBounds[iScreen].X;
                        iCurHeight = rectBounds[iScreen].Y;
                        iCurHorizOffset = iCurHeight;
                    }

                    // The status box is inset one pixel on each side and starts one pixel below
                    // the box top. height and iCurHeight then advance by 53 + fontHeight, which
                    // leaves a one-row gap under it.
                    ic.Entry[iN].StatusBoxRectangle.X = iHorizOffset + 1;
                    ic.Entry[iN].StatusBoxRectangle.Y = iCurHorizOffset + 1;
                    ic.Entry[iN].StatusBoxRectangle.Width = rectBounds[iScreen].Width - 2;
                    ic.Entry[iN].StatusBoxRectangle.Height = 53; // hard coded for 16-point font in 31 pixel lines I think
                    ic.Entry[iN].OrderPos = iPtrToOrders;
                    height += 53 + fontHeight;
                    iCurHeight += 53 + fontHeight;
                }

                // headerLines counts header rows in the current slot and restarts at 0 whenever
                // the order spills into a new slot.
                int headerLines = 0;
                // Breakin Field handling
                if (CVM.Orders[iPtrToOrders].BreakIn)
                {
                    // This spill pattern comes before every row below. It closes the current
                    // slot's OrderBoxRectangle from the box top (iCurHorizOffset) down to
                    // iCurHeight plus the border, marks the slot Continued, sets Type from the
                    // order's status, stores the row count so far and advances iN. If no rectangle
                    // remains, the break leaves the order loop and layout ends; otherwise the
                    // position moves to the top of the next rectangle.
                    if (height + fontHeight > CurrentMode.PanelHeight)
                    {
                        ic.Entry[iN].OrderBoxRectangle.X = iHorizOffset;
                        ic.Entry[iN].OrderBoxRectangle.Y = iCurHorizOffset;
                        ic.Entry[iN].OrderBoxRectangle.Width = rectBounds[iScreen].Width;
                        ic.Entry[iN].OrderBoxRectangle.Height = nBorderHeight + iCurHeight - iCurHorizOffset;
                        ic.Entry[iN].Continued = true;
                        // Bumped statuses mark the fragment as Recall and the listed active
                        // statuses as Normal. Any other status leaves Type as it already was in
                        // the slot.
                        switch (CVM.Orders[iPtrToOrders].OrderStatus)
                        {
                            case ordStatus.Bumped:
                            case ordStatus.BumpedParked:
                            case ordStatus.BumpedCancelled:
                                ic.Entry[iN].Type = OrderType.Recall;
                                break;
                            case ordStatus.Started:
                            case ordStatus.Complete:
                            case ordStatus.Finalized:
                            case ordStatus.Parked:
                            case ordStatus.Cancelled:
                                ic.Entry[iN].Type = OrderType.Normal;
                                break;
                        }

                        ic.Entry[iN].HeaderCount = headerLines;
                        headerLines = 0;
                        iN++;
                        if (iScreen + 1 >= rectBounds.Length)
                            break; // Throw away the message at the end if it won't fit (buffer overflow) 
                        
                        iScreen++;
                        height = 0;
                        iHorizOffset = rectBounds[iScreen].X;
                        iCurHeight = rectBounds[iScreen].Y;
                        iCurHorizOffset = iCurHeight;
                    }
                    // headerLines is incremented before use, so header rows fill HeaderRect and
                    // HeaderItem from index 1 upward and index 0 is never written here. Each
                    // header row is inset one pixel like the status box and is one fontHeight
                    // tall.
                    headerLines++;
                    ic.Entry[iN].HeaderCount = headerLines;
                    ic.Entry[iN].HeaderRect[headerLines].X = iHorizOffset + 1;
                    ic.Entry[iN].HeaderRect[headerLines].Y = iCurHeight + 1;
                    ic.Entry[iN].HeaderRect[headerLines].Width = rectBounds[iScreen].Width - 2;
                    ic.Entry[iN].HeaderRect[headerLines].Height = fontHeight;
                    // HeaderItem stores a fixed tag for the row's field rather than the order's
                    // text for it.
                    ic.Entry[iN].HeaderItem[headerLines] = "BreakIn";
                    // OrderPos is written on every row, so whichever slot the row lands in points
                    // back at the order.
                    ic.Entry[iN].OrderPos = iPtrToOrders;
                    height += fontHeight;
                    iCurHeight += fontHeight;
                }

                // New FieldType handling
                if (CVM.Options.ShowServerName)        // Server Name
                {
                    // The server, revenue, mode and customer rows follow the same place-or-spill
                    // pattern in this fixed order, each taking one row when its option is on.
                    if (height + fontHeight > CurrentMode.PanelHeight)
                    {
                        ic.Entry[iN].OrderBoxRectangle.X = iHorizOffset;
                        ic.Entry[iN].OrderBoxRectangle.Y = iCurHorizOffset;
                        ic.Entry[iN].OrderBoxRectangle.Width = rectBounds[iScreen].Width;
                        ic.Entry[iN].OrderBoxRectangle.Height = nBorderHeight + iCurHeight - iCurHorizOffset;
                        ic.Entry[iN].Continued = true;
                        switch (CVM.Orders[iPtrToOrders].OrderStatus)
                        {
                            case ordStatus.Bumped:
                            case ordStatus.BumpedParked:
                            case ordStatus.BumpedCancelled:
                                ic.Entry[iN].Type = OrderType.Recall;
                                break;
                            case ordStatus.Started:
                            case ordStatus.Complete:
                            case ordStatus.Finalized:
                            case ordStatus.Parked:
                            case ordStatus.Cancelled:
                                ic.Entry[iN].Type = OrderType.Normal;
                                break;
                        }

                        ic.Entry[iN].HeaderCount = headerLines;
                        headerLines = 0;
                        iN++;
                        if (iScreen + 1 >= rectBounds.Length)
                            break; // Throw away the message at the end if it won't fit (buffer overflow) 

                        iScreen++;
                        height = 0;
                        iHorizOffset = rectBounds[iScreen].X;
                        iCurHeight = rectBounds[iScreen].Y;
                        iCurHorizOffset = iCurHeight;
                    }
                    headerLines++;
                    ic.Entry[iN].HeaderCount = headerLines;
                    ic.Entry[iN].HeaderRect[headerLines].X = iHorizOffset + 1;
                    ic.Entry[iN].HeaderRect[headerLines].Y = iCurHeight + 1;
                    ic.Entry[iN].HeaderRect[headerLines].Width = rectBounds[iScreen].Width - 2;
                    ic.Entry[iN].HeaderRect[headerLines].Height = fontHeight;
                    ic.Entry[iN].HeaderItem[headerLines] = "Server";
                    ic.Entry[iN].OrderPos = iPtrToOrders;
                    height += fontHeight;
                    iCurHeight += fontHeight;
                }

                // Fieldtype Revenue Handling
                if (CVM.Options.ShowRevenueName)        // Revenue Code
                {
                    if (height + fontHeight > CurrentMode.PanelHeight)
                    {
                        ic.Entry[iN].OrderBoxRectangle.X = iHorizOffset;
                        ic.Entry[iN].OrderBoxRectangle.Y = iCurHorizOffset;
                        ic.Entry[iN].OrderBoxRectangle.Width = rectBounds[iScreen].Width;
                        ic.Entry[iN].OrderBoxRectangle.Height = nBorderHeight + iCurHeight - iCurHorizOffset;
                        ic.Entry[iN].Continued = true;

                        switch (CVM.Orders[iPtrToOrders].OrderStatus)
                        {
                            case ordStatus.Bumped:
                            case ordStatus.BumpedParked:
                            case ordStatus.BumpedCancelled:
                                ic.Entry[iN].Type = OrderType.Recall;
                                break;
                            case ordStatus.Started:
                            case ordStatus.Complete:
                            case ordStatus.Finalized:
                            case ordStatus.Parked:
                            case ordStatus.Cancelled:
                                ic.Entry[iN].Type = OrderType.Normal;
                                break;
                        }

                        ic.Entry[iN].HeaderCount = headerLines;
                        headerLines = 0;
                        iN++;
                        if (iScreen + 1 >= rectBounds.Length)
                            break; // Throw away the message at the end if it won't fit (buffer overflow) 

                        iScreen++;
                        height = 0;
                        iHorizOffset = rectBounds[iScreen].X;
                        iCurHeight = rectBounds[iScreen].Y;
                        iCurHorizOffset = iCurHeight;
                    }
                    headerLines++;
                    ic.Entry[iN].HeaderCount = headerLines;
                    ic.Entry[iN].HeaderRect[headerLines].X = iHorizOffset + 1;
                    ic.Entry[iN].HeaderRect[headerLines].Y = iCurHeight + 1;
                    ic.Entry[iN].HeaderRect[headerLines].Width = rectBounds[iScreen].Width - 2;
                    ic.Entry[iN].HeaderRect[headerLines].Height = fontHeight;
                    ic.Entry[iN].HeaderItem[headerLines] = "Revenue";
                    ic.Entry[iN].OrderPos = iPtrToOrders;
                    height += fontHeight;
                    iCurHeight += fontHeight;
                }

                // Fieldtype Mode Handling
                if (CVM.Options.ShowModeName)      // Mode
                {
                    // Each optional header block reads only its own Options flag, so any mix can
                    // be on. Their order here fixes the top-to-bottom order of the rows in the
                    // box.
                    if (height + fontHeight > CurrentMode.PanelHeight)
                    {
                        ic.Entry[iN].OrderBoxRectangle.X = iHorizOffset;
                        ic.Entry[iN].OrderBoxRectangle.Y = iCurHorizOffset;
                        ic.Entry[iN].OrderBoxRectangle.Width = rectBounds[iScreen].Width;
                        ic.Entry[iN].OrderBoxRectangle.Height = nBorderHeight + iCurHeight - iCurHorizOffset;
                        ic.Entry[iN].Continued = true;
                        switch (CVM.Orders[iPtrToOrders].OrderStatus)
                        {
                            case ordStatus.Bumped:
                            case ordStatus.BumpedParked:
                            case ordStatus.BumpedCancelled:
                                ic.Entry[iN].Type = OrderType.Recall;
                                break;
                            case ordStatus.Started:
                            case ordStatus.Complete:
                            case ordStatus.Finalized:
                            case ordStatus.Parked:
                            case ordStatus.Cancelled:
                                ic.Entry[iN].Type = OrderType.Normal;
                                break;
                        }

                        ic.Entry[iN].HeaderCount = headerLines;
                        headerLines = 0;
                        iN++;
                        if (iScreen + 1 >= rectBounds.Length)
                            break; // Throw away the message at the end if it won't fit (buffer overflow) 

                        iScreen++;
                        height = 0;
                        iHorizOffset = rectBounds[iScreen].X;
                        iCurHeight = rectBounds[iScreen].Y;
                        iCurHorizOffset = iCurHeight;
                    }
                    headerLines++;
                    ic.Entry[iN].HeaderCount = headerLines;
                    ic.Entry[iN].HeaderRect[headerLines].X = iHorizOffset + 1;
                    ic.Entry[iN].HeaderRect[headerLines].Y = iCurHeight + 1;
                    ic.Entry[iN].HeaderRect[headerLines].Width = rectBounds[iScreen].Width - 2;
                    ic.Entry[iN].HeaderRect[headerLines].Height = fontHeight;
                    ic.Entry[iN].HeaderItem[headerLines] = "Mode";
                    ic.Entry[iN].OrderPos = iPtrToOrders;
                    height += fontHeight;
                    iCurHeight += fontHeight;
                }

                // Fieldtype CustName Handling
                if (CVM.Options.ShowCustomerName)        // Customer Name
                {
                    // After the customer row, headerLines holds the header rows already placed in
                    // the current slot, and any header remarks continue that count.
                    if (height + fontHeight > CurrentMode.PanelHeight)
                    {
                        ic.Entry[iN].OrderBoxRectangle.X = iHorizOffset;
                        ic.Entry[iN].OrderBoxRectangle.Y = iCurHorizOffset;
                        ic.Entry[iN].OrderBoxRectangle.Width = rectBounds[iScreen].Width;
                        ic.Entry[iN].OrderBoxRectangle.Height = nBorderHeight + iCurHeight - iCurHorizOffset;
                        ic.Entry[iN].Continued = true;
                        switch (CVM.Orders[iPtrToOrders].OrderStatus)
                        {
                            case ordStatus.Bumped:
                            case ordStatus.BumpedParked:
                            case ordStatus.BumpedCancelled:
                                ic.Entry[iN].Type = OrderType.Recall;
                                break;
                            case ordStatus.Started:
                            case ordStatus.Complete:
                            case ordStatus.Finalized:
                            case ordStatus.Parked:
                            case ordStatus.Cancelled:
                                ic.Entry[iN].Type = OrderType.Normal;
                                break;
                        }

                        ic.Entry[iN].HeaderCount = headerLines;
                        headerLines = 0;
                        iN++;
                        if (iScreen + 1 >= rectBounds.Length)
                            break; // Throw away the message at the end if it won't fit (buffer overflow) 

                        iScreen++;
                        height = 0;
                        iHorizOffset = rectBounds[iScreen].X;
                        iCurHeight = rectBounds[iScreen].Y;
                        iCurHorizOffset = iCurHeight;
                    }
                    headerLines++;
                    ic.Entry[iN].HeaderCount = headerLines;
                    ic.Entry[iN].HeaderRect[headerLines].X = iHorizOffset + 1;
                    ic.Entry[iN].HeaderRect[headerLines].Y = iCurHeight + 1;
                    ic.Entry[iN].HeaderRect[headerLines].Width = rectBounds[iScreen].Width - 2;
                    ic.Entry[iN].HeaderRect[headerLines].Height = fontHeight;
                    ic.Entry[iN].HeaderItem[headerLines] = "CustName";
                    ic.Entry[iN].OrderPos = iPtrToOrders;
                    height += fontHeight;
                    iCurHeight += fontHeight;
                }

                // Remarks are placed as header rows only when ShowRemark is on and
                // ShowRemarkAtBottom is off, and an empty remark takes no row. In these nested
                // blocks the spill break still leaves the order loop, since no inner loop encloses
                // them.
                if (CVM.Options.ShowRemark) // Remarks
                {
                    if (!CVM.Options.ShowRemarkAtBottom)
                    {
                        if (CVM.Orders[iPtrToOrders].Remark1 != "")
                        {
                            if (height + fontHeight > CurrentMode.PanelHeight)
                            {
                                ic.Entry[iN].OrderBoxRectangle.X = iHorizOffset;
                                ic.Entry[iN].OrderBoxRectangle.Y = iCurHorizOffset;
                                ic.Entry[iN].OrderBoxRectangle.Width = rectBounds[iScreen].Width;
                                ic.Entry[iN].OrderBoxRectangle.Height = nBorderHeight + iCurHeight - iCurHorizOffset;
                                ic.Entry[iN].Continued = true;
                                switch (CVM.Orders[iPtrToOrders].OrderStatus)
                                {
                                    case ordStatus.Bumped:
                                    case ordStatus.BumpedParked:
                                    case ordStatus.BumpedCancelled:
                                        ic.Entry[iN].Type = OrderType.Recall;
                                        break;
                                    case ordStatus.Started:
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                    case ordStatus.Parked:
                                    case ordStatus.Cancelled:
                                        ic.Entry[iN].Type = OrderType.Normal;
                                        break;
                                }

                                ic.Entry[iN].HeaderCount = headerLines;
                                headerLines = 0;
                                iN++;
                                if (iScreen + 1 >= rectBounds.Length)
                                    break; // Throw away the message at the end if it won't fit (buffer overflow) 

                                iScreen++;
                                height = 0;
                                iHorizOffset = rectBounds[iScreen].X;
                                iCurHeight = rectBounds[iScreen].Y;
                                iCurHorizOffset = iCurHeight;
                            }
                            headerLines++;
                            ic.Entry[iN].HeaderCount = headerLines;
                            ic.Entry[iN].HeaderRect[headerLines].X = iHorizOffset + 1;
                            ic.Entry[iN].HeaderRect[headerLines].Y = iCurHeight + 1;
                            ic.Entry[iN].HeaderRect[headerLines].Width = rectBounds[iScreen].Width - 2;
                            ic.Entry[iN].HeaderRect[headerLines].Height = fontHeight;
                            ic.Entry[iN].HeaderItem[headerLines] = "Remark1";
                            ic.Entry[iN].OrderPos = iPtrToOrders;
                            height += fontHeight;
                            iCurHeight += fontHeight;
                        }
                        // Each remark is checked on its own, so a blank Remark1 does not stop
                        // Remark2 or Remark3 from showing, and the rows that do appear keep
                        // consecutive header indexes.
                        if (CVM.Orders[iPtrToOrders].Remark2 != "")
                        {
                            if (height + fontHeight > CurrentMode.PanelHeight)
                            {
                                ic.Entry[iN].OrderBoxRectangle.X = iHorizOffset;
                                ic.Entry[iN].OrderBoxRectangle.Y = iCurHorizOffset;
                                ic.Entry[iN].OrderBoxRectangle.Width = rectBounds[iScreen].Width;
                                ic.Entry[iN].OrderBoxRectangle.Height = nBorderHeight + iCurHeight - iCurHorizOffset;
                                ic.Entry[iN].Continued = true;
                                switch (CVM.Orders[iPtrToOrders].OrderStatus)
                                {
                                    case ordStatus.Bumped:
                                    case ordStatus.BumpedParked:
                                    case ordStatus.BumpedCancelled:
                                        ic.Entry[iN].Type = OrderType.Recall;
                                        break;
                                    case ordStatus.Started:
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                    case ordStatus.Parked:
                                    case ordStatus.Cancelled:
                                        ic.Entry[iN].Type = OrderType.Normal;
                                        break;
                                }

                                ic.Entry[iN].HeaderCount = headerLines;
                                headerLines = 0;
                                iN++;
                                if (iScreen + 1 >= rectBounds.Length)
                                    break; // Throw away the message at the end if it won't fit (buffer overflow) 

                                iScreen++;
                                height = 0;
                                iHorizOffset = rectBounds[iScreen].X;
                                iCurHeight = rectBounds[iScreen].Y;
                                iCurHorizOffset = iCurHeight;
                            }
                            headerLines++;
                            ic.Entry[iN].HeaderCount = headerLines;
                            ic.Entry[iN].HeaderRect[headerLines].X = iHorizOffset + 1;
                            ic.Entry[iN].HeaderRect[headerLines].Y = iCurHeight + 1;
                            ic.Entry[iN].HeaderRect[headerLines].Width = rectBounds[iScreen].Width - 2;
                            ic.Entry[iN].HeaderRect[headerLines].Height = fontHeight;
                            ic.Entry[iN].HeaderItem[headerLines] = "Remark2";
                            ic.Entry[iN].OrderPos = iPtrToOrders;
                            height += fontHeight;
                            iCurHeight += fontHeight;
                        }
                        if (CVM.Orders[iPtrToOrders].Remark3 != "")
                        {
                            if (height + fontHeight > CurrentMode.PanelHeight)
                            {
                                ic.Entry[iN].OrderBoxRectangle.X = iHorizOffset;
                                ic.Entry[iN].OrderBoxRectangle.Y = iCurHorizOffset;
                                ic.Entry[iN].OrderBoxRectangle.Width = rectBounds[iScreen].Width;
                                ic.Entry[iN].OrderBoxRectangle.Height = nBorderHeight + iCurHeight - iCurHorizOffset;
                                ic.Entry[iN].Continued = true;
                                switch (CVM.Orders[iPtrToOrders].OrderStatus)
                                {
                                    case ordStatus.Bumped:
                                    case ordStatus.BumpedParked:
                                    case ordStatus.BumpedCancelled:
                                        ic.Entry[iN].Type = OrderType.Recall;
                                        break;
                                    case ordStatus.Started:
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                    case ordStatus.Parked:
                                    case ordStatus.Cancelled:
                                        ic.Entry[iN].Type = OrderType.Normal;
                                        break;
                                }
                                ic.Entry[iN].HeaderCount = headerLines;
                                headerLines = 0;
                                iN++;
                                if (iScreen + 1 >= rectBounds.Length)
                                    break; // Throw away the message at the end if it won't fit (buffer overflow) 

                                iScreen++;
                                height = 0;
                                iHorizOffset = rectBounds[iScreen].X;
                                iCurHeight = rectBounds[iScreen].Y;
                                iCurHorizOffset = iCurHeight;
                            }
                            headerLines++;
                            ic.Entry[iN].HeaderCount = headerLines;
                            ic.Entry[iN].HeaderRect[headerLines].X = iHorizOffset + 1;
                            ic.Entry[iN].HeaderRect[headerLines].Y = iCurHeight + 1;
                            ic.Entry[iN].HeaderRect[headerLines].Width = rectBounds[iScreen].Width - 2;
                            ic.Entry[iN].HeaderRect[headerLines].Height = fontHeight;
                            ic.Entry[iN].HeaderItem[headerLines] = "Remark3";
                            ic.Entry[iN].OrderPos = iPtrToOrders;
                            height += fontHeight;
                            iCurHeight += fontHeight;
                        }
                    }
                }

                // Ready to write the body of the order
                if (nNumItems > 0)
                {
                    // startAt is the first item index of the current slot and moves forward each
                    // time the body spills.
                    int startAt = 0;
                    bool bScreensFull = false;
                    // Items are laid out one per row. LineRect is indexed by the item number j
                    // across the whole order, so a later fragment's rects start at its StartItem,
                    // not at 0.
                    for (int j = 0; j < nNumItems; j++)
                    {
                        // When an item will not fit, the slot is closed holding items startAt
                        // through j - 1. For example, with 10 items and room for 6, at j = 6 the
                        // slot gets StartItem 0, EndItem 5 and LineCount 6, and the next slot
                        // begins at item 6.
                        if (height + fontHeight > CurrentMode.PanelHeight)
                        {
                            ic.Entry[iN].OrderBoxRectangle.X = iHorizOffset;
                            ic.Entry[iN].OrderBoxRectangle.Y = iCurHorizOffset;
                            ic.Entry[iN].OrderBoxRectangle.Width = rectBounds[iScreen].Width;
                            ic.Entry[iN].OrderBoxRectangle.Height = nBorderHeight + iCurHeight - iCurHorizOffset;
                            ic.Entry[iN].Continued = true;
                            switch (CVM.Orders[iPtrToOrders].OrderStatus)
                            {
                                case ordStatus.Bumped:
                                case ordStatus.BumpedParked:
                                case ordStatus.BumpedCancelled:
                                    ic.Entry[iN].Type = OrderType.Recall;
                                    break;
                                case ordStatus.Started:
                                case ordStatus.Complete:
                                case ordStatus.Finalized:
                                case ordStatus.Parked:
                                case ordStatus.Cancelled:
                                    ic.Entry[iN].Type = OrderType.Normal;
                                    break;
                            }

                            ic.Entry[iN].StartItem = startAt;
                            ic.Entry[iN].EndItem = j - 1;
                            ic.Entry[iN].LineCount = j - startAt;
                            startAt = j;
                            iN++;
                            // Here the break only leaves the item loop, so bScreensFull carries
                            // the stop out to the order loop below.
                            if (iScreen + 1 >= rectBounds.Length)
                            {
                                bScreensFull = true;
                                break; // Throw away the message at the end if it won't fit (buffer overflow) 
                            }

                            iScreen++;
                            height = 0;
                            iHorizOffset = rectBounds[iScreen].X;
                            iCurHeight = rectBounds[iScreen].Y;
                            iCurHorizOffset = iCurHeight;
                        }
                        // Item rows use the same one-pixel inset and fontHeight height as header
                        // rows.
                        ic.Entry[iN].LineRect[j].X = iHorizOffset + 1;
                        ic.Entry[iN].LineRect[j].Y = iCurHeight + 1;
                        ic.Entry[iN].LineRect[j].Width = rectBounds[iScreen].Width - 2;
                        ic.Entry[iN].LineRect[j].Height = fontHeight;
                        // StartItem and EndItem are refreshed after each row, so the slot always
                        // covers startAt through the last item placed.
                        ic.Entry[iN].StartItem = startAt;
                        ic.Entry[iN].EndItem = j;
                        ic.Entry[iN].OrderPos = iPtrToOrders;
                        height += fontHeight;
                        iCurHeight += fontHeight;
                    }
                    if (bScreensFull)
                        break;
                }

                // Extra space for comments to display at the bottom
                int footerLines = 0;
                // Bottom remarks use the same place-or-spill pattern as header remarks, but they
                // count into footerLines, FooterRect and FooterItem, again from index 1, and their
                // spill break leaves the order loop directly.
                if (CVM.Options.ShowRemark) // Remarks
                {
                    if (CVM.Options.ShowRemarkAtBottom)
                    {
                        if (CVM.Orders[iPtrToOrders].Remark1 != "")
                        {
                            if (height + fontHeight > CurrentMode.PanelHeight)
                            {
                                ic.Entry[iN].OrderBoxRectangle.X = iHorizOffset;
                                ic.Entry[iN].OrderBoxRectangle.Y = iCurHorizOffset;
                                ic.Entry[iN].OrderBoxRectangle.Width = rectBounds[iScreen].Width;
                                ic.Entry[iN].OrderBoxRectangle.Height = nBorderHeight + iCurHeight - iCurHorizOffset;
                                ic.Entry[iN].Continued = true;
                                switch (CVM.Orders[iPtrToOrders].OrderStatus)
                                {
                                    case ordStatus.Bumped:
                                    case ordStatus.BumpedParked:
                                    case ordStatus.BumpedCancelled:
                                        ic.Entry[iN].Type = OrderType.Recall;
                                        break;
                                    case ordStatus.Started:
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                    case ordStatus.Parked:
                                    case ordStatus.Cancelled:
                                        ic.Entry[iN].Type = OrderType.Normal;
                                        break;
                                }

                                // The closed slot keeps in FooterCount the footer rows it
                                // received, and the next slot counts its own from 0.
                                ic.Entry[iN].FooterCount = footerLines;
                                footerLines = 0;
                                iN++;
                                if (iScreen + 1 >= rectBounds.Length)
                                    break; // Throw away the message at the end if it won't fit (buffer overflow) 

                                iScreen++;
                                height = 0;
                                iHorizOffset = rectBounds[iScreen].X;
                                iCurHeight = rectBounds[iScreen].Y;
                                iCurHorizOffset = iCurHeight;
                            }
                            footerLines++;
                            ic.Entry[iN].FooterCount = footerLines;
                            ic.Entry[iN].FooterRect[footerLines].X = iHorizOffset + 1;
                            ic.Entry[iN].FooterRect[footerLines].Y = iCurHeight + 1;
                            ic.Entry[iN].FooterRect[footerLines].Width = rectBounds[iScreen].Width - 2;
                            ic.Entry[iN].FooterRect[footerLines].Height = fontHeight;
                            ic.Entry[iN].FooterItem[footerLines] = "Remark1";
                            ic.Entry[iN].OrderPos = iPtrToOrders;
                            height += fontHeight;
                            iCurHeight += fontHeight;
                        }
                        if (CVM.Orders[iPtrToOrders].Remark2 != "")
                        {
                            if (height + fontHeight > CurrentMode.PanelHeight)
                            {
                                ic.Entry[iN].OrderBoxRectangle.X = iHorizOffset;
                                ic.Entry[iN].OrderBoxRectangle.Y = iCurHorizOffset;
                                ic.Entry[iN].OrderBoxRectangle.Width = rectBounds[iScreen].Width;
                                ic.Entry[iN].OrderBoxRectangle.Height = nBorderHeight + iCurHeight - iCurHorizOffset;
                                ic.Entry[iN].Continued = true;

                                switch (CVM.Orders[iPtrToOrders].OrderStatus)
                                {
                                    case ordStatus.Bumped:
                                    case ordStatus.BumpedParked:
                                    case ordStatus.BumpedCancelled:
                                        ic.Entry[iN].Type = OrderType.Recall;
                                        break;
                                    case ordStatus.Started:
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                    case ordStatus.Parked:
                                    case ordStatus.Cancelled:
                                        ic.Entry[iN].Type = OrderType.Normal;
                                        break;
                                }

                                ic.Entry[iN].FooterCount = footerLines;
                                footerLines = 0;
                                iN++;
                                if (iScreen + 1 >= rectBounds.Length)
                                    break; // Throw away the message at the end if it won't fit (buffer overflow) 

                                iScreen++;
                                height = 0;
                                iHorizOffset = rectBounds[iScreen].X;
                                iCurHeight = rectBounds[iScreen].Y;
                                iCurHorizOffset = iCurHeight;
                            }
                            footerLines++;
                            ic.Entry[iN].FooterCount = footerLines;
                            ic.Entry[iN].FooterRect[footerLines].X = iHorizOffset + 1;
                            ic.Entry[iN].FooterRect[footerLines].Y = iCurHeight + 1;
                            ic.Entry[iN].FooterRect[footerLines].Width = rectBounds[iScreen].Width - 2;
                            ic.Entry[iN].FooterRect[footerLines].Height = fontHeight;
                            ic.Entry[iN].FooterItem[footerLines] = "Remark2";
                            ic.Entry[iN].OrderPos = iPtrToOrders;
                            height += fontHeight;
                            iCurHeight += fontHeight;
                        }
                        if (CVM.Orders[iPtrToOrders].Remark3 != "")
                        {
                            if (height + fontHeight > CurrentMode.PanelHeight)
                            {
                                ic.Entry[iN].OrderBoxRectangle.X = iHorizOffset;
                                ic.Entry[iN].OrderBoxRectangle.Y = iCurHorizOffset;
                                ic.Entry[iN].OrderBoxRectangle.Width = rectBounds[iScreen].Width;
                                ic.Entry[iN].OrderBoxRectangle.Height = nBorderHeight + iCurHeight - iCurHorizOffset;
                                ic.Entry[iN].Continued = true;
                                switch (CVM.Orders[iPtrToOrders].OrderStatus)
                                {
                                    case ordStatus.Bumped:
                                    case ordStatus.BumpedParked:
                                    case ordStatus.BumpedCancelled:
                                        ic.Entry[iN].Type = OrderType.Recall;
                                        break;
                                    case ordStatus.Started:
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                    case ordStatus.Parked:
                                    case ordStatus.Cancelled:
                                        ic.Entry[iN].Type = OrderType.Normal;
                                        break;
                                }

                                ic.Entry[iN].FooterCount = footerLines;
                                footerLines = 0;
                                iN++;
                                if (iScreen + 1 >= rectBounds.Length)
                                    break; // Throw away the message at the end if it won't fit (buffer overflow) 

                                iScreen++;
                                height = 0;
                                iHorizOffset = rectBounds[iScreen].X;
                                iCurHeight = rectBounds[iScreen].Y;
                                iCurHorizOffset = iCurHeight;
                            }
                            footerLines++;
                            ic.Entry[iN].FooterCount = footerLines;
                            ic.Entry[iN].FooterRect[footerLines].X = iHorizOffset + 1;
                            ic.Entry[iN].FooterRect[footerLines].Y = iCurHeight + 1;
                            ic.Entry[iN].FooterRect[footerLines].Width = rectBounds[iScreen].Width - 2;
                            ic.Entry[iN].FooterRect[footerLines].Height = fontHeight;
                            ic.Entry[iN].FooterItem[footerLines] = "Remark3";
                            ic.Entry[iN].OrderPos = iPtrToOrders;
                            height += fontHeight;
                            iCurHeight += fontHeight;
                        }
                    }
                }

                // With the status box at the bottom it is 50 pixels tall and sits one row below
                // the last line. The fit check needs 50 + fontHeight pixels; on a spill the status
                // box is placed alone at the top of the next rectangle.
                if (!CVM.Options.StatusBoxAtTop)
                {
                    if (height + 50 + fontHeight > CurrentMode.PanelHeight)
                    {
                        ic.Entry[iN].OrderBoxRectangle.X = iHorizOffset;
                        // The closed box's Y is shifted down by fontHeight, and its height is
                        // measured from that shifted Y to iCurHeight plus the border.
                        ic.Entry[iN].OrderBoxRectangle.Y = (iCurHorizOffset + fontHeight);
                        ic.Entry[iN].OrderBoxRectangle.Width = rectBounds[iScreen].Width;
                        ic.Entry[iN].OrderBoxRectangle.Height = nBorderHeight + iCurHeight - ic.Entry[iN].OrderBoxRectangle.Y;
                        ic.Entry[iN].Continued = true;
                        switch (CVM.Orders[iPtrToOrders].OrderStatus)
                        {
                            case ordStatus.Bumped:
                            case ordStatus.BumpedParked:
                            case ordStatus.BumpedCancelled:
                                ic.Entry[iN].Type = OrderType.Recall;
                                break;
                            case ordStatus.Started:
                            case ordStatus.Complete:
                            case ordStatus.Finalized:
                            case ordStatus.Parked:
                            case ordStatus.Cancelled:
                                ic.Entry[iN].Type = OrderType.Normal;
                                break;
                        }

                        // On this spill only the box, Continued and Type are set; no header, item
                        // or footer count is written for the closed slot.
                        iN++;
                        if (iScreen + 1 >= rectBounds.Length)
                            break; // Throw away the message at the end if it won't fit (buffer overflow) 

                        iScreen++;
                        height = 0;
                        iHorizOffset = rectBounds[iScreen].X;
                        iCurHeight = rectBounds[iScreen].Y;
                        iCurHorizOffset = iCurHeight;
                    }

                    // The status box's Y adds fontHeight to leave a one-row gap above it, and
                    // height and iCurHeight advance by the same 50 + fontHeight.
                    ic.Entry[iN].StatusBoxRectangle.X = iHorizOffset + 1;
                    ic.Entry[iN].StatusBoxRectangle.Y = iCurHeight + 1 + fontHeight;
                    ic.Entry[iN].StatusBoxRectangle.Width = rectBounds[iScreen].Width - 2;
                    ic.Entry[iN].StatusBoxRectangle.Height = 50; // hard coded for 16-point font in 31 pixel lines I think
                    ic.Entry[iN].OrderPos = iPtrToOrders;
                    height += 50 + fontHeight;
                    iCurHeight += 50 + fontHeight;
                }

                // Now define characteristics of order:
                ic.Entry[iN].OrderPos = iPtrToOrders;
                // The slot holding the order's final part is marked not Continued; the count after
                // layout treats each such slot as a finished order.
                ic.Entry[iN].Continued = false;
                switch (CVM.Orders[iPtrToOrders].OrderStatus)
                {
                    case ordStatus.Bumped:
                    case ordStatus.BumpedParked:
                    case ordStatus.BumpedCancelled:
                        ic.Entry[iN].Type = OrderType.Recall;
                        break;
                    case ordStatus.Started:
                    case ordStatus.Complete:
                    case ordStatus.Finalized:
                    case ordStatus.Parked:
                    case ordStatus.Cancelled:
                        ic.Entry[iN].Type = OrderType.Normal;
                        break;
                }
                // LinesPerPanel and PixelsPerLine are set only on the final slot, with the same
                // values for every order.
                ic.Entry[iN].LinesPerPanel = (int)nMaxLinesDisplay;
                ic.Entry[iN].PixelsPerLine = fontHeight;
                // LineCount covers the items, header rows and footer rows of this slot. For
                // example, items 6 through 9, no header rows and one footer row give 9 - 6 + 0 + 1
                // + 1 = 5.
                ic.Entry[iN].LineCount = ic.Entry[iN].EndItem - ic.Entry[iN].StartItem + ic.Entry[iN].HeaderCount + ic.Entry[iN].FooterCount + 1;
                // The box spans from the order's top Y to the last row plus nBorderHeight. For a
                // box started at Y 100 with five 20-pixel rows, iCurHeight is 200 and the height
                // is 3 + 200 - 100 = 103.
                ic.Entry[iN].OrderBoxRectangle.X = iHorizOffset;
                ic.Entry[iN].OrderBoxRectangle.Y = iCurHorizOffset;
                ic.Entry[iN].OrderBoxRectangle.Width = rectBounds[iScreen].Width;
                ic.Entry[iN].OrderBoxRectangle.Height = nBorderHeight + iCurHeight - iCurHorizOffset;


                // From last status color block, add enough pixels to row to indicate transition to new box.
                height += 10;
                // The next order's box starts 10 pixels below this one on the same rectangle, and
                // iCurHorizOffset is moved to that point.
                iCurHeight += 10;
                iCurHorizOffset = iCurHeight;
            } // end of ptr to expandedorderarray to build indexes for display

            // What orders where output to panels?
            ic.Count = iN;


            // Incoming span applies the exclude list to the newly 
            	// developed crunchedDisplayIndex. (Console is exempt)
			if (CVM.Options.SpanLetter > 1)
			{
				// With SpanLetter above 1, the index is replaced by the result of
				// ApplyIncomingExcludeListToIndex before any of the later steps read it.
				ic = SpanInfo.ApplyIncomingExcludeListToIndex(ic, false);
			}

            // Outgoing span modifies the newly developed crunchedDisplayIndex.
			if (CVM.Options.SpanLetter > 0)
			{
				// With SpanLetter above 0, an exclude list is built from the index and the screen
				// count. Then, starting at slot screenNum - 1 and walking down, every Continued
				// slot gets OrderPos -1 until the first slot that is not Continued. For example,
				// with three screens and slots 2 and 1 Continued, both are cleared and slot 0 is
				// kept.
				SpanInfo.BuildExcludeList(ic, screenNum);
				int j = screenNum - 1;
			    // remove parts of orders at the bottom of the screen 
                //   mainform should be blank after crunchedDispIndex order exists
				while (j >= 0)
				{
					if (ic.Entry[j].Continued)
					{
						ic.Entry[j].OrderPos = -1;
						j--;
					}
					else
					{
						break;
					}
				}
			}
            // The count starts from the number of active orders and loses one for each
            // not-Continued slot from 0 through Count; the bound is inclusive because Count is the
            // last used index. For example, 8 active orders with 5 such slots leave 3. Recalled
            // orders also produce such slots, so the result can drop below 0 and is clamped.
            nOrdersNotOnScreen = pointerlist.Length;

            for (int i = 0; i <= ic.Count; i++)
            {
                if (ic.Entry[i].Continued == false)
                {
                    nOrdersNotOnScreen = nOrdersNotOnScreen - 1;
                }
            }
           
            if (nOrdersNotOnScreen < 0)
                nOrdersNotOnScreen = 0;

            // Don't show the extra "next order" since span works differently
            if (CVM.Options.SpanLetter > 1)
                nOrdersNotOnScreen = 0;



            // When nPrevCount is positive, slots beyond index screenNum - 1 are copied to the
            // front and marked Preview. nPrevCount is first capped at ic.Count - (screenNum - 1);
            // for example, three screens, Count 7 and nPrevCount 9 cap to 5.
            if (nPrevCount > 0)
            {
                int startTab = screenNum - 1;
                //make sure this isn't set to ahead of the ic list.
                if (nPrevCount > ic.Count - startTab)
                {
                    nPrevCount = ic.Count - startTab;
                    // A Count smaller than screenNum - 1 would make the cap negative, so it is
                    // raised to 0, which skips the copy.
                    if (nPrevCount < 0) nPrevCount = 0;
                }
                // The copy needs at least one slot past index screenNum - 1.
                if (ic.Count > startTab && nPrevCount > 0)
                {
                    // endTab is startTab + nPrevCount, capped at Count. For example, three screens
                    // and nPrevCount 2 give endTab 4.
                    int endTab = startTab + nPrevCount;
                    //but also don't wrap around
                    if (endTab > ic.Count)
                    {
                        endTab = ic.Count;
                        nPrevCount = endTab - startTab;
                    }

                    // MultiBox and ByPage copy min(nPrevCount, screenNum) slots, read from the
                    // larger of nPrevCount and screenNum onward, into slots 0 upward. With three
                    // screens and nPrevCount 2, slots 3 and 4 go to 0 and 1. SingleBox and any
                    // other setting copy only slot endTab into slot 0, which is slot 4 in the same
                    // example.
                    switch (CVM.Options.PreviewRecallFunction)
                    {
                        case PreviewRecallFunc.MultiBox:
                        case PreviewRecallFunc.ByPage:
                            int temp3;
                            if (nPrevCount > screenNum) temp3 = nPrevCount;
                            else temp3 = screenNum;

                            for (int i = 0; i < screenNum; i++)
                            {
                                if (i > nPrevCount - 1) break;
                                // Source slots are at screenNum or later and destinations are
                                // below screenNum, so no source is overwritten before it is read.
                                ic.Entry[i] = ic.Entry[temp3 + i];
                                ic.Entry[i].Type = OrderType.Preview;
                            }
                            break;
                        case PreviewRecallFunc.SingleBox:
                        default:
                            // endTab is at least screenNum here, because nPrevCount is at least 1
                            // and Count is above startTab, so slot 0 is never its own source.
                            ic.Entry[0] = ic.Entry[endTab];
                            ic.Entry[0].Type = OrderType.Preview;
                            break;
                    }
                }
            }
            // Count is left as it was after layout; the preview copy only overwrites slots at the
            // front.
            return ic;
        }    
        #endregion
    }
}
