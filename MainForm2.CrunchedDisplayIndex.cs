/*
 * Lays out a list of orders onto a sequence of panel rectangles and records, per display entry,
 * where each order's box, status box, header lines, item lines and footer remarks go. It first
 * builds the order sequence: recalled remaining orders, then recalled bumped orders, then every
 * active order. Each order is then stacked top to bottom in the current panel while a pixel offset
 * is tracked. When a line would pass CurrentMode.PanelHeight, the current entry is closed as a
 * continued segment and layout moves to the next rectangle. If no rectangle is left, layout stops
 * there. The line height comes from m_Graphics and m_ItemFont, and every visibility switch comes
 * from CVM.Options.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO.Ports;
using System.Drawing;
using System.Linq;

namespace TORNEREL
{
	public partial class MainForm2 : System.Windows.Forms.Form
	{
		#region Display Crunching Code

		/// <summary>
		/// Returns the filled IndexContainer. nPrevCount and nRecallCount are clamped to the lists
		/// they index and written back to the caller. nOrdersNotOnScreen receives the size of the
		/// remaining-orders list. bReturnMatching chooses whether the matching or non-matching
		/// pointer arrays of PointerList are used throughout.
		/// </summary>
		private IndexContainer GetCrunchedDisplayIndex(Rectangle[] rectBounds, orderpointerlist PointerList, bool bReturnMatching, ref int nPrevCount, 
			ref int nRecallCount, out int nOrdersNotOnScreen)
		{
			// Counts the optional header lines every order carries. With all four options on this
			// is 4. It feeds only the fit estimate further down, while the header blocks place the
			// lines themselves.
			int nExtraLines = 0;
			if (CVM.Options.ShowServerName) nExtraLines++;
			if (CVM.Options.ShowRevenueName) nExtraLines++;
			if (CVM.Options.ShowModeName) nExtraLines++;
			if (CVM.Options.ShowCustomerName) nExtraLines++;

			// Used only as an argument to the helper that splits the active orders; the layout
			// loop bounds its panel moves with rectBounds.Length instead.
			int nMaxRects = rectBounds.Length;
			int nRectPos = 0;
			// Three vertical trackers move together. nCurrYOffset is the offset inside the current
			// panel and is compared against PanelHeight. nCurrYPixels is the absolute Y of the
			// next free line. nCurrYBase is the absolute top of the entry being built.
			int nCurrYOffset = 0;
			// rectBounds must hold at least one rectangle, since element 0 is read before any
			// length check.
			int nXBase = rectBounds[nRectPos].X;
			int nCurrYPixels = rectBounds[nRectPos].Y;
			int nCurrYBase = nCurrYPixels;
			int nPanelHeight = CurrentMode.PanelHeight;
			// One measured line height serves every header, item, footer and gap calculation
			// below, so all rows in the layout share the same pitch.
			int nItemFontHeight = (int) m_Graphics.MeasureString("Test", m_ItemFont).Height;

			// Integer division truncates: a 600 px panel with a 22 px line gives 27 lines. The
			// clamp keeps the value at least 1 when a line is taller than the panel.
			int nLinesPerPanel = nPanelHeight/nItemFontHeight;

			if (nLinesPerPanel < 1) nLinesPerPanel = 1;

			// Added to each order box height so the drawn border extends a few pixels past the
			// last row.
			int nBorderSpacing = 3;

			nOrdersNotOnScreen = 0;

			// The array is copied into a List for the helper, while the original array is still
			// walked directly when the active orders are appended later.
			var aActivePointers = (bReturnMatching ? PointerList.activeMatching : PointerList.activeNonMatching);
			var aActivePointerList = new List<int>(aActivePointers);
			var lbumpedPointers = (bReturnMatching ? PointerList.bumpedMatching : PointerList.bumpedNonMatching);

			var aActiveInitialOrdersOnScreen = new List<int>();

			var aActiveRemainingOrders = new List<int>();
			// The helper gets the panel count, panel height, line height and the active list, and
			// fills the two lists passed by reference. Only the second list, the orders left over,
			// is used below.
			GetCrunchedInitialOrdersOnScreen(nMaxRects, nPanelHeight, nItemFontHeight, aActivePointerList, ref aActiveInitialOrdersOnScreen, ref aActiveRemainingOrders);

			// With no remaining orders, a stale preview count is reset. Otherwise it is capped:
			// for example, 2 remaining and nPrevCount 5 becomes 2. The capped value goes back to
			// the caller through ref.
			if (aActiveRemainingOrders.Count == 0)
				nPrevCount = 0;

			if (nPrevCount > aActiveRemainingOrders.Count)
				nPrevCount = aActiveRemainingOrders.Count;

			// Reported to the caller before any recall entries are added, so it reflects only the
			// helper's split.
			nOrdersNotOnScreen = aActiveRemainingOrders.Count;

			// Order of this list sets the layout order: preview recalls first, bumped recalls
			// second, then every active order.
			var recallAndPreviousOrders = new List<int>();

			if (nPrevCount > 0)		// previous order(s) recall keys pressed
				if (aActiveRemainingOrders.Count > 0)
				{
					// SingleBox shows just the order at position nPrevCount-1. MultiBox and ByPage
					// show all of them newest-index first: nPrevCount 3 adds remaining[2],
					// remaining[1], remaining[0]. Any other setting adds nothing.
					switch (CVM.Options.PreviewRecallFunction)
					{
					case PreviewRecallFunc.SingleBox:
						recallAndPreviousOrders.Add(aActiveRemainingOrders[nPrevCount - 1]);
						break;

					case PreviewRecallFunc.MultiBox:
					case PreviewRecallFunc.ByPage:
						for (int jj = nPrevCount - 1; jj >= 0; jj--)
							recallAndPreviousOrders.Add(aActiveRemainingOrders[jj]);
						break;
					}

				}

			// Caps the bumped recall count at the bumped array length, and the capped value is
			// returned through ref. A negative value is not raised, but the > 0 test below then
			// skips it.
			if (nRecallCount > lbumpedPointers.Length)
				nRecallCount = lbumpedPointers.Length;

			// Same index pattern as the preview case, applied to the bumped array: nRecallCount 2
			// under MultiBox adds bumped[1] then bumped[0].
			if (nRecallCount > 0)		// bumped order recall keys pressed
				switch (CVM.Options.PreviewRecallFunction)
				{
					case PreviewRecallFunc.SingleBox:
						recallAndPreviousOrders.Add(lbumpedPointers[nRecallCount - 1]);
						break;
					case PreviewRecallFunc.MultiBox:
					case PreviewRecallFunc.ByPage:
						for (int jj = nRecallCount - 1; jj >= 0; jj--)
							recallAndPreviousOrders.Add(lbumpedPointers[jj]);
						break;
				}
			// Every active pointer is appended after the recalls, in array order, regardless of
			// which of the helper's lists it landed in.
			for (int ii = 0; ii < aActivePointers.Length; ii++)
			{
				recallAndPreviousOrders.Add(aActivePointers[ii]);
			}

			IndexContainer crunchedDisplayIndex = new IndexContainer();

			// Starts at -1 so the increment at the top of each order yields 0 for the first one. A
			// single order may advance it further, once per panel it spills into.
			int entryPos = -1;

			// 53 applies only when the status box sits on top. That case uses 53 directly, so 53
			// reaches only the fit estimate. The bottom status box always runs with 50.
			int nDefaultBoxHeightSpan = 50;
			if (CVM.Options.StatusBoxAtTop)
				nDefaultBoxHeightSpan = 53;

			for(int ii = 0; ii < recallAndPreviousOrders.Count; ii++)
			{
				// Every order begins in a fresh entry, one past the last segment of the previous
				// order.
				entryPos++;

				int order = recallAndPreviousOrders[ii];

				// Line budget for the fit estimate: optional headers, one more for a break-in, and
				// inline remarks when they are not placed at the bottom.
				int lineCount = nExtraLines;

				if (CVM.Orders[order].BreakIn)
					lineCount += 1;

				int nRemarkLineCount = 0;
				// The non-short-circuit | evaluates both flags. Remarks are counted when either
				// ShowRemark or the order's TrainingMode is set, while the placement blocks below
				// test ShowRemark alone.
				if (CVM.Options.ShowRemark | CVM.Orders[order].TrainingMode)
				{
					if (CVM.Options.ShowRemarkAtBottom)
					{
						if (CVM.Orders[order].Remark1 != "") nRemarkLineCount++;
						if (CVM.Orders[order].Remark2 != "") nRemarkLineCount++;
						if (CVM.Orders[order].Remark3 != "") nRemarkLineCount++;
					}
					else
					{
						if (CVM.Orders[order].Remark1 != "") lineCount++;
						if (CVM.Orders[order].Remark2 != "") lineCount++;
						if (CVM.Orders[order].Remark3 != "") lineCount++;
					}
				}

				// ItemText slot ItemCount is the extra line counted here, so the loop below lays
				// out indices 0 through ItemCount.
				int itemsInOrderBox = CVM.Orders[order].ItemCount + 1;			// No. of items plus comm line

				if (!CVM.Options.ShowCompletedLine)
				{
					// With ItemCount 4, slots 0 to 4 are counted. If slot 4 equals the completed
					// caption and ShowCompletedLine is off, the count drops to 4 and that line
					// gets no rectangle.
					if (CVM.Orders[order].ItemText[itemsInOrderBox - 1] == CVM.Options.Caption_CompletedLine)
						itemsInOrderBox--;
				}

				// Total text rows the order needs, header, item and footer alike.
				int orderItemCount = lineCount + itemsInOrderBox + nRemarkLineCount;

				int statusAndFooterRectsPerOrder = 1;

				bool bUseOffsetHack = false;

				// Estimates the order's full height, with one extra row, the status span and the
				// 10 px gap, against the room left. For example, a 20 px line, 6 rows and span 50
				// give 7*20+50+10 = 200 px. That exceeds the 150 px left when offset 450 sits in a
				// 600 px panel.
				if (((statusAndFooterRectsPerOrder + orderItemCount) * nItemFontHeight + nDefaultBoxHeightSpan + 10) > (CurrentMode.PanelHeight - nCurrYOffset))
					bUseOffsetHack = true;

				// Only an order that does not start at the top of its panel is pushed to the next
				// rectangle. One already at offset 0 stays and is split across panels instead.
				// With no rectangle left, break ends the whole loop and the remaining orders get
				// no entries.
				if (bUseOffsetHack && nCurrYOffset > 0)
				{
					if (nRectPos + 1 < rectBounds.Length)
					{
						nRectPos++;
						nCurrYOffset = 0;
						nXBase = rectBounds[nRectPos].X;
						nCurrYPixels = rectBounds[nRectPos].Y;
						nCurrYBase = nCurrYPixels;
					}
					else
						break;
				}

				if (CVM.Options.StatusBoxAtTop)
				{
					// Check if enough room for just the status box at least
					if ((nCurrYOffset + 53 + nItemFontHeight) > CurrentMode.PanelHeight)
					{
						// Fewer than 53 px plus one row remain for the top status box. The entry
						// just begun gets only its rectangle, measured up to the current Y, before
						// layout advances to the next panel.
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.X = nXBase;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Y = nCurrYBase;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Width = rectBounds[nRectPos].Width;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Height = nBorderSpacing + nCurrYPixels - crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Y;
						entryPos++;

						if (nRectPos + 1 < rectBounds.Length)
						{
							nRectPos++;
							nCurrYOffset = 0;
							nXBase = rectBounds[nRectPos].X;
							nCurrYPixels = rectBounds[nRectPos].Y;
							nCurrYBase = nCurrYPixels;
						}
						else
							break;
					}

					// Status box inset by one pixel on each side with a fixed 53 px height.
					// nCurrYBase equals nCurrYPixels here because the base is reset whenever an
					// order starts or a panel changes.
					crunchedDisplayIndex.Entry[entryPos].StatusBoxRectangle.X = nXBase + 1;
					crunchedDisplayIndex.Entry[entryPos].StatusBoxRectangle.Y = nCurrYBase + 1;
					crunchedDisplayIndex.Entry[entryPos].StatusBoxRectangle.Width = rectBounds[nRectPos].Width - 2;
					crunchedDisplayIndex.Entry[entryPos].StatusBoxRectangle.Height = 53;
					crunchedDisplayIndex.Entry[entryPos].OrderPos = order;				

					nCurrYOffset += 53;
					nCurrYPixels += 53;
				}

				// Header slots are numbered from 1. The counter is incremented before it is used,
				// and it restarts at 0 whenever an entry is closed mid-order.
				int headerCount = 0;

				// The break-in, server, revenue, mode, customer and inline remark blocks all
				// follow one pattern: close the entry if one more row overflows, then claim the
				// next header slot and advance one row.
				if (CVM.Orders[order].BreakIn)
				{
					// Closing an entry marks it Continued, sets its Type from the order status and
					// stores its header total before moving to the next rectangle. The break here
					// leaves the whole order loop, since no inner loop encloses it.
					if ((nCurrYOffset + nItemFontHeight) > CurrentMode.PanelHeight)
					{
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.X = nXBase;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Y = nCurrYBase;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Width = rectBounds[nRectPos].Width;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Height = nBorderSpacing + nCurrYPixels - nCurrYBase;
						crunchedDisplayIndex.Entry[entryPos].Continued = true;
						// Bumped states map to Recall and the five listed active states to Normal.
						// Any other status leaves Type as it already was on the entry.
						switch (CVM.Orders[order].OrderStatus)
						{
							case ordStatus.Bumped:
							case ordStatus.BumpedParked:
							case ordStatus.BumpedCancelled:
								crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Recall;
								break;

							case ordStatus.Started:
							case ordStatus.Complete:
							case ordStatus.Finalized:
							case ordStatus.Parked:
							case ordStatus.Cancelled:
								crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Normal;
								break;
						}
						crunchedDisplayIndex.Entry[entryPos].HeaderCount = headerCount;
						headerCount = 0;
						entryPos++;
						if (nRectPos + 1 < rectBounds.Length)
						{
							nRectPos++;
							nCurrYOffset = 0;
							nXBase = rectBounds[nRectPos].X;
							nCurrYPixels = rectBounds[nRectPos].Y;
							nCurrYBase = nCurrYPixels;
						}
						else
							break;
					}
					// With server and mode names enabled and no split, Server lands in
					// HeaderRect[1] and Mode in HeaderRect[2]. Slot 0 is not used.
					headerCount++;
					crunchedDisplayIndex.Entry[entryPos].HeaderCount = headerCount;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].X = nXBase + 1;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Y = nCurrYPixels + 1;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Width = rectBounds[nRectPos].Width - 2;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Height = nItemFontHeight;
					// The tag string records which header kind this slot holds, separately from
					// the rectangle.
					crunchedDisplayIndex.Entry[entryPos].HeaderItem[headerCount] = "BreakIn";
					crunchedDisplayIndex.Entry[entryPos].OrderPos = order;
					nCurrYOffset += nItemFontHeight;
					nCurrYPixels += nItemFontHeight;
				}

				// Server name row, same close-then-place pattern as the break-in row.
				if (CVM.Options.ShowServerName)
				{
					// Server Name
					if ((nCurrYOffset + nItemFontHeight) > CurrentMode.PanelHeight)
					{
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.X = nXBase;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Y = nCurrYBase;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Width = rectBounds[nRectPos].Width;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Height = nBorderSpacing + nCurrYPixels - nCurrYBase;
						crunchedDisplayIndex.Entry[entryPos].Continued = true;
						switch (CVM.Orders[order].OrderStatus)
						{
							case ordStatus.Bumped:
							case ordStatus.BumpedParked:
							case ordStatus.BumpedCancelled:
								crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Recall;
								break;

							case ordStatus.Started:
							case ordStatus.Complete:
							case ordStatus.Finalized:
							case ordStatus.Parked:
							case ordStatus.Cancelled:
								crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Normal;
								break;
						}
						crunchedDisplayIndex.Entry[entryPos].HeaderCount = headerCount;
						headerCount = 0;
						entryPos++;
						if (nRectPos + 1 < rectBounds.Length)
						{
							nRectPos++;
							nCurrYOffset = 0;
							nXBase = rectBounds[nRectPos].X;
							nCurrYPixels = rectBounds[nRectPos].Y;
							nCurrYBase = nCurrYPixels;
						}
						else
							break;
					}
					headerCount++;
					crunchedDisplayIndex.Entry[entryPos].HeaderCount = headerCount;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].X = nXBase + 1;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Y = nCurrYPixels + 1;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Width = rectBounds[nRectPos].Width - 2;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Height = nItemFontHeight;
					crunchedDisplayIndex.Entry[entryPos].HeaderItem[headerCount] = "Server";
					crunchedDisplayIndex.Entry[entryPos].OrderPos = order;
					nCurrYOffset += nItemFontHeight;
					nCurrYPixels += nItemFontHeight;
				}

				// Revenue name row, same pattern as above.
				if (CVM.Options.ShowRevenueName)
				{
					// Revenue Center Name
					if ((nCurrYOffset + nItemFontHeight) > CurrentMode.PanelHeight)
					{
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.X = nXBase;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Y = nCurrYBase;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Width = rectBounds[nRectPos].Width;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Height = nBorderSpacing + nCurrYPixels - nCurrYBase;
						crunchedDisplayIndex.Entry[entryPos].Continued = true;
						switch (CVM.Orders[order].OrderStatus)
						{
							case ordStatus.Bumped:
							case ordStatus.BumpedParked:
							case ordStatus.BumpedCancelled:
								crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Recall;
								break;

							case ordStatus.Started:
							case ordStatus.Complete:
							case ordStatus.Finalized:
							case ordStatus.Parked:
							case ordStatus.Cancelled:
								crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Normal;
								break;
						}
						crunchedDisplayIndex.Entry[entryPos].HeaderCount = headerCount;
						headerCount = 0;
						entryPos++;
						if (nRectPos + 1 < rectBounds.Length)
						{
							nRectPos++;
							nCurrYOffset = 0;
							nXBase = rectBounds[nRectPos].X;
							nCurrYPixels = rectBounds[nRectPos].Y;
							nCurrYBase = nCurrYPixels;
						}
						else
							break;
					}
					headerCount++;
					crunchedDisplayIndex.Entry[entryPos].HeaderCount = headerCount;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].X = nXBase + 1;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Y = nCurrYPixels + 1;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Width = rectBounds[nRectPos].Width - 2;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Height = nItemFontHeight;
					crunchedDisplayIndex.Entry[entryPos].HeaderItem[headerCount] = "Revenue";
					crunchedDisplayIndex.Entry[entryPos].OrderPos = order;
					nCurrYOffset += nItemFontHeight;
					nCurrYPixels += nItemFontHeight;
				}

				// Mode name row, same pattern as above.
				if (CVM.Options.ShowModeName)
				{
					// Mode Name
					if ((nCurrYOffset + nItemFontHeight) > CurrentMode.PanelHeight)
					{
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.X = nXBase;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Y = nCurrYBase;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Width = rectBounds[nRectPos].Width;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Height = nBorderSpacing + nCurrYPixels - nCurrYBase;
						crunchedDisplayIndex.Entry[entryPos].Continued = true;
						switch (CVM.Orders[order].OrderStatus)
						{
							case ordStatus.Bumped:
							case ordStatus.BumpedParked:
							case ordStatus.BumpedCancelled:
								crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Recall;
								break;

							case ordStatus.Started:
							case ordStatus.Complete:
							case ordStatus.Finalized:
							case ordStatus.Parked:
							case ordStatus.Cancelled:
								crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Normal;
								break;
						}
						crunchedDisplayIndex.Entry[entryPos].HeaderCount = headerCount;
						headerCount = 0;
						entryPos++;
						if (nRectPos + 1 < rectBounds.Length)
						{
							nRectPos++;
							nCurrYOffset = 0;
							nXBase = rectBounds[nRectPos].X;
							nCurrYPixels = rectBounds[nRectPos].Y;
							nCurrYBase = nCurrYPixels;
						}
						else
							break;
					}
					headerCount++;
					crunchedDisplayIndex.Entry[entryPos].HeaderCount = headerCount;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].X = nXBase + 1;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Y = nCurrYPixels + 1;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Width = rectBounds[nRectPos].Width - 2;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Height = nItemFontHeight;
					crunchedDisplayIndex.Entry[entryPos].HeaderItem[headerCount] = "Mode";
					crunchedDisplayIndex.Entry[entryPos].OrderPos = order;
					nCurrYOffset += nItemFontHeight;
					nCurrYPixels += nItemFontHeight;
				}

				// Customer name row, same pattern as above.
				if (CVM.Options.ShowCustomerName)
				{
					// Customer Name
					if ((nCurrYOffset + nItemFontHeight) > CurrentMode.PanelHeight)
					{
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.X = nXBase;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Y = nCurrYBase;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Width = rectBounds[nRectPos].Width;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Height = nBorderSpacing + nCurrYPixels - nCurrYBase;
						crunchedDisplayIndex.Entry[entryPos].Continued = true;
						switch (CVM.Orders[order].OrderStatus)
						{
							case ordStatus.Bumped:
							case ordStatus.BumpedParked:
							case ordStatus.BumpedCancelled:
								crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Recall;
								break;

							case ordStatus.Started:
							case ordStatus.Complete:
							case ordStatus.Finalized:
							case ordStatus.Parked:
							case ordStatus.Cancelled:
								crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Normal;
								break;
						}
						crunchedDisplayIndex.Entry[entryPos].HeaderCount = headerCount;
						headerCount = 0;
						entryPos++;
						if (nRectPos + 1 < rectBounds.Length)
						{
							nRectPos++;
							nCurrYOffset = 0;
							nXBase = rectBounds[nRectPos].X;
							nCurrYPixels = rectBounds[nRectPos].Y;
							nCurrYBase = nCurrYPixels;
						}
						else
							break;
					}
					headerCount++;
					crunchedDisplayIndex.Entry[entryPos].HeaderCount = headerCount;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].X = nXBase + 1;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Y = nCurrYPixels + 1;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Width = rectBounds[nRectPos].Width - 2;
					crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Height = nItemFontHeight;
					crunchedDisplayIndex.Entry[entryPos].HeaderItem[headerCount] = "CustName";
					crunchedDisplayIndex.Entry[entryPos].OrderPos = order;
					nCurrYOffset += nItemFontHeight;
					nCurrYPixels += nItemFontHeight;
				}

				// Remark Line 1, 2 and 3 (if enabled)
				if (CVM.Options.ShowRemark)
				{
					// Inline remarks take header slots after the name rows. Each of the three is
					// placed only when its text is not empty.
					if (!CVM.Options.ShowRemarkAtBottom)
					{
						if (CVM.Orders[order].Remark1 != "")
						{
							if ((nCurrYOffset + nItemFontHeight) > CurrentMode.PanelHeight)
							{
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.X = nXBase;
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Y = nCurrYBase;
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Width = rectBounds[nRectPos].Width;
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Height = nBorderSpacing + nCurrYPixels - nCurrYBase;
								crunchedDisplayIndex.Entry[entryPos].Continued = true;
								switch (CVM.Orders[order].OrderStatus)
								{
									case ordStatus.Bumped:
									case ordStatus.BumpedParked:
									case ordStatus.BumpedCancelled:
										crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Recall;
										break;

									case ordStatus.Started:
									case ordStatus.Complete:
									case ordStatus.Finalized:
									case ordStatus.Parked:
									case ordStatus.Cancelled:
										crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Normal;
										break;
								}
								crunchedDisplayIndex.Entry[entryPos].HeaderCount = headerCount;
								headerCount = 0;
								entryPos++;
								if (nRectPos + 1 < rectBounds.Length)
								{
									nRectPos++;
									nCurrYOffset = 0;
									nXBase = rectBounds[nRectPos].X;
									nCurrYPixels = rectBounds[nRectPos].Y;
									nCurrYBase = nCurrYPixels;
								}
								else
									break;
							}
							headerCount++;
							crunchedDisplayIndex.Entry[entryPos].HeaderCount = headerCount;
							crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].X = nXBase + 1;
							crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Y = nCurrYPixels + 1;
							crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Width = rectBounds[nRectPos].Width - 2;
							crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Height = nItemFontHeight;
							crunchedDisplayIndex.Entry[entryPos].HeaderItem[headerCount] = "Remark1";
							crunchedDisplayIndex.Entry[entryPos].OrderPos = order;
							nCurrYOffset += nItemFontHeight;
							nCurrYPixels += nItemFontHeight;
						}
						if (CVM.Orders[order].Remark2 != "")
						{
							if ((nCurrYOffset + nItemFontHeight) > CurrentMode.PanelHeight)
							{
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.X = nXBase;
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Y = nCurrYBase;
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Width = rectBounds[nRectPos].Width;
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Height = nBorderSpacing + nCurrYPixels - nCurrYBase;
								crunchedDisplayIndex.Entry[entryPos].Continued = true;
								switch (CVM.Orders[order].OrderStatus)
								{
									case ordStatus.Bumped:
									case ordStatus.BumpedParked:
									case ordStatus.BumpedCancelled:
										crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Recall;
										break;

									case ordStatus.Started:
									case ordStatus.Complete:
									case ordStatus.Finalized:
									case ordStatus.Parked:
									case ordStatus.Cancelled:
										crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Normal;
										break;
								}
								crunchedDisplayIndex.Entry[entryPos].HeaderCount = headerCount;
								headerCount = 0;
								entryPos++;
								if (nRectPos + 1 < rectBounds.Length)
								{
									nRectPos++;
									nCurrYOffset = 0;
									nXBase = rectBounds[nRectPos].X;
									nCurrYPixels = rectBounds[nRectPos].Y;
									nCurrYBase = nCurrYPixels;
								}
								else
									break;
							}
							headerCount++;
							crunchedDisplayIndex.Entry[entryPos].HeaderCount = headerCount;
							crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].X = nXBase + 1;
							crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Y = nCurrYPixels + 1;
							crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Width = rectBounds[nRectPos].Width - 2;
							crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Height = nItemFontHeight;
							crunchedDisplayIndex.Entry[entryPos].HeaderItem[headerCount] = "Remark2";
							crunchedDisplayIndex.Entry[entryPos].OrderPos = order;
							nCurrYOffset += nItemFontHeight;
							nCurrYPixels += nItemFontHeight;
						}
						if (CVM.Orders[order].Remark3 != "")
						{
							if ((nCurrYOffset + nItemFontHeight) > CurrentMode.PanelHeight)
							{
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.X = nXBase;
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Y = nCurrYBase;
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Width = rectBounds[nRectPos].Width;
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Height = nBorderSpacing + nCurrYPixels - nCurrYBase;
								crunchedDisplayIndex.Entry[entryPos].Continued = true;
								switch (CVM.Orders[order].OrderStatus)
								{
									case ordStatus.Bumped:
									case ordStatus.BumpedParked:
									case ordStatus.BumpedCancelled:
										crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Recall;
										break;

									case ordStatus.Started:
									case ordStatus.Complete:
									case ordStatus.Finalized:
									case ordStatus.Parked:
									case ordStatus.Cancelled:
										crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Normal;
										break;
								}
								crunchedDisplayIndex.Entry[entryPos].HeaderCount = headerCount;
								headerCount = 0;
								entryPos++;
								if (nRectPos + 1 < rectBounds.Length)
								{
									nRectPos++;
									nCurrYOffset = 0;
									nXBase = rectBounds[nRectPos].X;
									nCurrYPixels = rectBounds[nRectPos].Y;
									nCurrYBase = nCurrYPixels;
								}
								else
									break;
							}
							headerCount++;
							crunchedDisplayIndex.Entry[entryPos].HeaderCount = headerCount;
							crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].X = nXBase + 1;
							crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Y = nCurrYPixels + 1;
							crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Width = rectBounds[nRectPos].Width - 2;
							crunchedDisplayIndex.Entry[entryPos].HeaderRect[headerCount].Height = nItemFontHeight;
							crunchedDisplayIndex.Entry[entryPos].HeaderItem[headerCount] = "Remark3";
							crunchedDisplayIndex.Entry[entryPos].OrderPos = order;
							nCurrYOffset += nItemFontHeight;
							nCurrYPixels += nItemFontHeight;
						}
					}
				}

				// Zero items is possible when an order has no items and its only extra line was
				// dropped as the completed caption.
				if (itemsInOrderBox > 0)
				{
					// lastStartPos is the first item index of the segment now being filled.
					// bOutOfPanels carries a panel shortage out of the inner loop.
					int lastStartPos = 0;
					bool bOutOfPanels = false;
					for(int jj = 0; jj < itemsInOrderBox; jj++)
					{
						// Example: with a 100 px panel, a 20 px line and offset 0, items 0 to 4
						// fit. At item 5, 100+20 > 100 triggers a split, so the closed entry
						// covers items 0 to 4.
						if ((nCurrYOffset + nItemFontHeight) > CurrentMode.PanelHeight)
						{
							crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.X = nXBase;
							crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Y = nCurrYBase;
							crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Width = rectBounds[nRectPos].Width;
							crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Height = nBorderSpacing + nCurrYPixels - nCurrYBase;
							crunchedDisplayIndex.Entry[entryPos].Continued = true;
							switch (CVM.Orders[order].OrderStatus)
							{
								case ordStatus.Bumped:
								case ordStatus.BumpedParked:
								case ordStatus.BumpedCancelled:
									crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Recall;
									break;

								case ordStatus.Started:
								case ordStatus.Complete:
								case ordStatus.Finalized:
								case ordStatus.Parked:
								case ordStatus.Cancelled:
									crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Normal;
									break;
							}
							// The closed segment ends at the previous item. Its LineCount here
							// counts only items, jj - lastStartPos, and the final formula further
							// down is applied only to an order's last entry.
							crunchedDisplayIndex.Entry[entryPos].StartItem = lastStartPos;
							crunchedDisplayIndex.Entry[entryPos].EndItem = jj - 1;
							crunchedDisplayIndex.Entry[entryPos].LineCount = jj - lastStartPos;
							lastStartPos = jj;
							entryPos++;
							if (nRectPos + 1 < rectBounds.Length)
							{
								nRectPos++;
								nCurrYOffset = 0;
								nXBase = rectBounds[nRectPos].X;
								nCurrYPixels = rectBounds[nRectPos].Y;
								nCurrYBase = nCurrYPixels;
							}
							else
							{
								// A plain break would leave only the item loop, so the flag makes
								// the check after the loop stop the order loop as well.
								bOutOfPanels = true;
								break;
							}
						}

						// LineRect is indexed by the item's position in the whole order, not by
						// its row within the entry, so a second segment starts filling at its
						// first item index.
						crunchedDisplayIndex.Entry[entryPos].LineRect[jj].X = nXBase + 1;
						crunchedDisplayIndex.Entry[entryPos].LineRect[jj].Y = nCurrYPixels + 1;
						crunchedDisplayIndex.Entry[entryPos].LineRect[jj].Width = rectBounds[nRectPos].Width - 2;
						crunchedDisplayIndex.Entry[entryPos].LineRect[jj].Height = nItemFontHeight;
						
						// StartItem and EndItem are rewritten on every item, so the open entry
						// always spans from its first item to the latest one placed.
						crunchedDisplayIndex.Entry[entryPos].StartItem = lastStartPos;
						crunchedDisplayIndex.Entry[entryPos].EndItem = jj;
						crunchedDisplayIndex.Entry[entryPos].OrderPos = order;
						crunchedDisplayIndex.Entry[entryPos].PixelsPerLine = nItemFontHeight;

						nCurrYOffset += nItemFontHeight;
						nCurrYPixels += nItemFontHeight;
					}
					// Stops all layout when the item loop ran out of rectangles.
					if (bOutOfPanels)
						break;
				}

				// Footer slots follow the same 1-based numbering as headers and hold remarks only
				// when ShowRemarkAtBottom is on.
				int footerCount = 0;

				if (CVM.Options.ShowRemark)
				{
					if (CVM.Options.ShowRemarkAtBottom)
					{
						if (CVM.Orders[order].Remark1 != "")
						{
							if ((nCurrYOffset + nItemFontHeight) > CurrentMode.PanelHeight)
							{
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.X = nXBase;
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Y = nCurrYBase;
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Width = rectBounds[nRectPos].Width;
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Height = nBorderSpacing + nCurrYPixels - nCurrYBase;
								crunchedDisplayIndex.Entry[entryPos].Continued = true;
								switch (CVM.Orders[order].OrderStatus)
								{
									case ordStatus.Bumped:
									case ordStatus.BumpedParked:
									case ordStatus.BumpedCancelled:
										crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Recall;
										break;

									case ordStatus.Started:
									case ordStatus.Complete:
									case ordStatus.Finalized:
									case ordStatus.Parked:
									case ordStatus.Cancelled:
										crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Normal;
										break;
								}
								// A footer split stores FooterCount rather than HeaderCount on the
								// closed entry, then resets the counter for the next segment.
								crunchedDisplayIndex.Entry[entryPos].FooterCount = footerCount;
								footerCount = 0;
								entryPos++;
								if (nRectPos + 1 < rectBounds.Length)
								{
									nRectPos++;
									nCurrYOffset = 0;
									nXBase = rectBounds[nRectPos].X;
									nCurrYPixels = rectBounds[nRectPos].Y;
									nCurrYBase = nCurrYPixels;
								}
								else
									break;
							}
							// Bottom remarks take footer slots in remark order; Remark1 and
							// Remark3 with Remark2 empty use slots 1 and 2.
							footerCount++;
							crunchedDisplayIndex.Entry[entryPos].FooterCount = footerCount;
							crunchedDisplayIndex.Entry[entryPos].FooterRect[footerCount].X = nXBase + 1;
							crunchedDisplayIndex.Entry[entryPos].FooterRect[footerCount].Y = nCurrYPixels + 1;
							crunchedDisplayIndex.Entry[entryPos].FooterRect[footerCount].Width = rectBounds[nRectPos].Width - 2;
							crunchedDisplayIndex.Entry[entryPos].FooterRect[footerCount].Height = nItemFontHeight;
							crunchedDisplayIndex.Entry[entryPos].FooterItem[footerCount] = "Remark1";
							crunchedDisplayIndex.Entry[entryPos].OrderPos = order;
							nCurrYOffset += nItemFontHeight;
							nCurrYPixels += nItemFontHeight;
						}
						if (CVM.Orders[order].Remark2 != "")
						{
							if ((nCurrYOffset + nItemFontHeight) > CurrentMode.PanelHeight)
							{
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.X = nXBase;
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Y = nCurrYBase;
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Width = rectBounds[nRectPos].Width;
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Height = nBorderSpacing + nCurrYPixels - nCurrYBase;
								crunchedDisplayIndex.Entry[entryPos].Continued = true;
								switch (CVM.Orders[order].OrderStatus)
								{
									case ordStatus.Bumped:
									case ordStatus.BumpedParked:
									case ordStatus.BumpedCancelled:
										crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Recall;
										break;

									case ordStatus.Started:
									case ordStatus.Complete:
									case ordStatus.Finalized:
									case ordStatus.Parked:
									case ordStatus.Cancelled:
										crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Normal;
										break;
								}
								crunchedDisplayIndex.Entry[entryPos].FooterCount = footerCount;
								footerCount = 0;
								entryPos++;
								if (nRectPos + 1 < rectBounds.Length)
								{
									nRectPos++;
									nCurrYOffset = 0;
									nXBase = rectBounds[nRectPos].X;
									nCurrYPixels = rectBounds[nRectPos].Y;
									nCurrYBase = nCurrYPixels;
								}
								else
									break;
							}
							footerCount++;
							crunchedDisplayIndex.Entry[entryPos].FooterCount = footerCount;
							crunchedDisplayIndex.Entry[entryPos].FooterRect[footerCount].X = nXBase + 1;
							crunchedDisplayIndex.Entry[entryPos].FooterRect[footerCount].Y = nCurrYPixels + 1;
							crunchedDisplayIndex.Entry[entryPos].FooterRect[footerCount].Width = rectBounds[nRectPos].Width - 2;
							crunchedDisplayIndex.Entry[entryPos].FooterRect[footerCount].Height = nItemFontHeight;
							crunchedDisplayIndex.Entry[entryPos].FooterItem[footerCount] = "Remark2";
							crunchedDisplayIndex.Entry[entryPos].OrderPos = order;
							nCurrYOffset += nItemFontHeight;
							nCurrYPixels += nItemFontHeight;
						}
						if (CVM.Orders[order].Remark3 != "")
						{
							if ((nCurrYOffset + nItemFontHeight) > CurrentMode.PanelHeight)
							{
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.X = nXBase;
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Y = nCurrYBase;
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Width = rectBounds[nRectPos].Width;
								crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Height = nBorderSpacing + nCurrYPixels - nCurrYBase;
								crunchedDisplayIndex.Entry[entryPos].Continued = true;
								switch (CVM.Orders[order].OrderStatus)
								{
									case ordStatus.Bumped:
									case ordStatus.BumpedParked:
									case ordStatus.BumpedCancelled:
										crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Recall;
										break;

									case ordStatus.Started:
									case ordStatus.Complete:
									case ordStatus.Finalized:
									case ordStatus.Parked:
									case ordStatus.Cancelled:
										crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Normal;
										break;
								}
								crunchedDisplayIndex.Entry[entryPos].FooterCount = footerCount;
								footerCount = 0;
								entryPos++;
								if (nRectPos + 1 < rectBounds.Length)
								{
									nRectPos++;
									nCurrYOffset = 0;
									nXBase = rectBounds[nRectPos].X;
									nCurrYPixels = rectBounds[nRectPos].Y;
									nCurrYBase = nCurrYPixels;
								}
								else
									break;
							}
							footerCount++;
							crunchedDisplayIndex.Entry[entryPos].FooterCount = footerCount;
							crunchedDisplayIndex.Entry[entryPos].FooterRect[footerCount].X = nXBase + 1;
							crunchedDisplayIndex.Entry[entryPos].FooterRect[footerCount].Y = nCurrYPixels + 1;
							crunchedDisplayIndex.Entry[entryPos].FooterRect[footerCount].Width = rectBounds[nRectPos].Width - 2;
							crunchedDisplayIndex.Entry[entryPos].FooterRect[footerCount].Height = nItemFontHeight;
							crunchedDisplayIndex.Entry[entryPos].FooterItem[footerCount] = "Remark3";
							crunchedDisplayIndex.Entry[entryPos].OrderPos = order;
							nCurrYOffset += nItemFontHeight;
							nCurrYPixels += nItemFontHeight;
						}
					}
				}

				// Bottom status box needs one blank row above it plus the span, which is always 50
				// in this branch.
				if (!CVM.Options.StatusBoxAtTop)
				{
					// Check if enough room for the status box at least
					if ((nCurrYOffset + nDefaultBoxHeightSpan + nItemFontHeight) > CurrentMode.PanelHeight)
					{
						// The split entry's top is moved down one row, and its height is measured
						// from that shifted Y to the current position.
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.X = nXBase;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Y = nCurrYBase + nItemFontHeight;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Width = rectBounds[nRectPos].Width;
						crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Height = nBorderSpacing + nCurrYPixels - crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Y;
						crunchedDisplayIndex.Entry[entryPos].Continued = true;
						switch (CVM.Orders[order].OrderStatus)
						{
							case ordStatus.Bumped:
							case ordStatus.BumpedParked:
							case ordStatus.BumpedCancelled:
								crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Recall;
								break;

							case ordStatus.Started:
							case ordStatus.Complete:
							case ordStatus.Finalized:
							case ordStatus.Parked:
							case ordStatus.Cancelled:
								crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Normal;
								break;
						}
						// This close sets neither HeaderCount nor FooterCount; those fields keep
						// whatever the header and footer blocks last wrote.
						entryPos++;
						if (nRectPos + 1 < rectBounds.Length)
						{
							nRectPos++;
							nCurrYOffset = 0;
							nXBase = rectBounds[nRectPos].X;
							nCurrYPixels = rectBounds[nRectPos].Y;
							nCurrYBase = nCurrYPixels;
						}
						else
							break;
					}

					// Placed one row below the current Y with the same 1 px inset as the other
					// rectangles.
					crunchedDisplayIndex.Entry[entryPos].StatusBoxRectangle.X = nXBase + 1;
					crunchedDisplayIndex.Entry[entryPos].StatusBoxRectangle.Y = nCurrYPixels + 1 + nItemFontHeight;
					crunchedDisplayIndex.Entry[entryPos].StatusBoxRectangle.Width = rectBounds[nRectPos].Width - 2;
					crunchedDisplayIndex.Entry[entryPos].StatusBoxRectangle.Height = nDefaultBoxHeightSpan;
					crunchedDisplayIndex.Entry[entryPos].OrderPos = order;				

					// Advances past the blank row and the status box together, 70 px with a 20 px
					// line.
					nCurrYOffset += nDefaultBoxHeightSpan + nItemFontHeight;
					nCurrYPixels += nDefaultBoxHeightSpan + nItemFontHeight;
				}

				crunchedDisplayIndex.Entry[entryPos].OrderPos = order;

				// Only the last segment of an order ends with Continued false; every earlier split
				// set it true.
				crunchedDisplayIndex.Entry[entryPos].Continued = false;
				switch (CVM.Orders[order].OrderStatus)
				{
					case ordStatus.Bumped:
					case ordStatus.BumpedParked:
					case ordStatus.BumpedCancelled:
						crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Recall;
						break;

					case ordStatus.Started:
					case ordStatus.Complete:
					case ordStatus.Finalized:
					case ordStatus.Parked:
					case ordStatus.Cancelled:

						// Any non-bumped order found in the remaining list is tagged Preview. That
						// holds whether it arrived through the preview recall or through the
						// active list appended afterwards.
						if (aActiveRemainingOrders.Contains(order))
						{
							crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Preview;
						}
						else
						{
							crunchedDisplayIndex.Entry[entryPos].Type = OrderType.Normal;
						}

						break;
				}

				// LinesPerPanel is stored on the order's last entry only, while PixelsPerLine is
				// also written for every item row above.
				crunchedDisplayIndex.Entry[entryPos].LinesPerPanel = nLinesPerPanel;
				crunchedDisplayIndex.Entry[entryPos].PixelsPerLine = nItemFontHeight;
				// For a segment holding items 5 to 6 with no headers and one footer, this gives 6
				// - 5 + 0 + 1 + 1 = 3.
				crunchedDisplayIndex.Entry[entryPos].LineCount = 
					crunchedDisplayIndex.Entry[entryPos].EndItem 
					- crunchedDisplayIndex.Entry[entryPos].StartItem 
					+ crunchedDisplayIndex.Entry[entryPos].HeaderCount + 
					crunchedDisplayIndex.Entry[entryPos].FooterCount + 1;

				// The last segment's box runs from its base to the current Y plus the 3 px border
				// spacing.
				crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.X = nXBase;
				crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Y = nCurrYBase;
				crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Width = rectBounds[nRectPos].Width;
				crunchedDisplayIndex.Entry[entryPos].OrderBoxRectangle.Height = nBorderSpacing + nCurrYPixels - nCurrYBase;

				// The same 10 px gap appears in the fit estimate above, so both calculations must
				// change together.
				nCurrYOffset += 10; // Move pixels base down for next order w. extra 10 to put spacing between orders
				nCurrYPixels += 10; // Move pixels base down for next order w. extra 10 to put spacing between orders
				// The next order's box starts where this one's gap ends.
				nCurrYBase = nCurrYPixels;
			}
			// Count takes entryPos as it stands after the loop: the index reached by the last
			// increment. That increment may come from the start of an order, from a split, or from
			// an advance just before stopping for lack of panels.
			crunchedDisplayIndex.Count = entryPos;

			return crunchedDisplayIndex;
		}
		
		#endregion
	}
}
