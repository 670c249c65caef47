/*
 * Switches the display layout and handles the forward, print and park buttons for MainForm2. Each
 * layout switch creates the template for its family (ModeX1, ModeX2, ModeSplit, ModeSummary and
 * the single-layout modes) on first use, then points CurrentMode at it and sets its ID. It then
 * resets and resizes the mode and reformats orders under two PrioritizeBy settings. Next it passes
 * the ID to m_BB, broadcasts the change unless the call came from a global request, and redraws
 * last. The forward, print and park handlers arm or disarm a flag on CurrentMode and open the
 * dashboard when the flag is cleared. Function_Park_Touch toggles the park status of every
 * selected order shown in the current index.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TORNEREL
{
	public partial class MainForm2 : Form
	{
		#region "Button caller"

		/// <summary>
		/// Switches to the six-by-one layout. Every layout switch below repeats this sequence and
		/// differs only in the template it uses, the ScreenMode ID and the broadcast string.
		/// </summary>
		private void Function_SwitchTo6x1(bool bGlobalRequest)
		{
			// ModeX1 is created on first use and then kept, so 6x1 through 10x1 all share one
			// ModeX1Template instance; moving between those layouts changes only its ID and resets
			// its data.
			if (ModeX1 == null) ModeX1 = new ModeX1Template();

			CurrentMode = ModeX1;
			// ID is set before ResetData and ReSize are called, and SetBBLayout below reads it
			// back through CurrentMode.ID.
			CurrentMode.ID = ScreenMode.SixByOne;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			// PrioritizeBy holds a single value, so at most one of these two tests passes and
			// FormatAllOrders runs at most once; under any other PrioritizeBy value orders are not
			// reformatted on a layout switch.
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			// When m_BB is null this call is skipped and the rest of the switch still runs.
			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}

			// Only a switch with bGlobalRequest false is passed on through
			// Function_SendGlobalScreenMode; a switch made in answer to a global request is not
			// sent out again.
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToSixByOne");
			}
			// Drawing comes last, after the template, ID, data, size and order formatting have all
			// been updated.
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeX1 template, with ID SevenByOne and broadcast string
		/// SwitchToSevenByOne.
		/// </summary>
		private void Function_SwitchTo7x1(bool bGlobalRequest)
		{
			if (ModeX1 == null) ModeX1 = new ModeX1Template();

			CurrentMode = ModeX1;
			CurrentMode.ID = ScreenMode.SevenByOne;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToSevenByOne");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeX1 template, with ID EightByOne and broadcast string
		/// SwitchToEightByOne.
		/// </summary>
		private void Function_SwitchTo8x1(bool bGlobalRequest)
		{
			if (ModeX1 == null) ModeX1 = new ModeX1Template();

			CurrentMode = ModeX1;
			CurrentMode.ID = ScreenMode.EightByOne;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToEightByOne");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeX1 template, with ID NineByOne and broadcast string
		/// SwitchToNineByOne.
		/// </summary>
		private void Function_SwitchTo9x1(bool bGlobalRequest)
		{
			if (ModeX1 == null) ModeX1 = new ModeX1Template();

			CurrentMode = ModeX1;
			CurrentMode.ID = ScreenMode.NineByOne;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToNineByOne");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeX1 template, with ID TenByOne and broadcast string
		/// SwitchToTenByOne.
		/// </summary>
		private void Function_SwitchTo10x1(bool bGlobalRequest)
		{
			if (ModeX1 == null) ModeX1 = new ModeX1Template();

			CurrentMode = ModeX1;
			CurrentMode.ID = ScreenMode.TenByOne;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToTenByOne");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// First of the two-row switches. ModeX2 is created on first use and shared by 3x2 through
		/// 10x2, so only its ID changes between them.
		/// </summary>
		private void Function_SwitchTo3x2(bool bGlobalRequest)
		{
			if (ModeX2 == null) ModeX2 = new ModeX2Template();

			CurrentMode = ModeX2;
			CurrentMode.ID = ScreenMode.ThreeByTwo;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToThreeByTwo");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeX2 template, with ID FourByTwo and broadcast string
		/// SwitchToFourByTwo.
		/// </summary>
		private void Function_SwitchTo4x2(bool bGlobalRequest)
		{
			if (ModeX2 == null) ModeX2 = new ModeX2Template();

			CurrentMode = ModeX2;
			CurrentMode.ID = ScreenMode.FourByTwo;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToFourByTwo");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeX2 template, with ID FiveByTwo and broadcast string
		/// SwitchToFiveByTwo.
		/// </summary>
		private void Function_SwitchTo5x2(bool bGlobalRequest)
		{
			if (ModeX2 == null) ModeX2 = new ModeX2Template();

			CurrentMode = ModeX2;
			CurrentMode.ID = ScreenMode.FiveByTwo;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToFiveByTwo");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeX2 template, with ID SixByTwo and broadcast string
		/// SwitchToSixByTwo.
		/// </summary>
		private void Function_SwitchTo6x2(bool bGlobalRequest)
		{
			if (ModeX2 == null) ModeX2 = new ModeX2Template();

			CurrentMode = ModeX2;
			CurrentMode.ID = ScreenMode.SixByTwo;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToSixByTwo");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeX2 template, with ID SevenByTwo and broadcast string
		/// SwitchToSevenByTwo.
		/// </summary>
		private void Function_SwitchTo7x2(bool bGlobalRequest)
		{
			if (ModeX2 == null) ModeX2 = new ModeX2Template();

			CurrentMode = ModeX2;
			CurrentMode.ID = ScreenMode.SevenByTwo;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToSevenByTwo");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeX2 template, with ID EightByTwo and broadcast string
		/// SwitchToEightByTwo.
		/// </summary>
		private void Function_SwitchTo8x2(bool bGlobalRequest)
		{
			if (ModeX2 == null) ModeX2 = new ModeX2Template();

			CurrentMode = ModeX2;
			CurrentMode.ID = ScreenMode.EightByTwo;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToEightByTwo");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeX2 template, with ID NineByTwo and broadcast string
		/// SwitchToNineByTwo.
		/// </summary>
		private void Function_SwitchTo9x2(bool bGlobalRequest)
		{
			if (ModeX2 == null) ModeX2 = new ModeX2Template();

			CurrentMode = ModeX2;
			CurrentMode.ID = ScreenMode.NineByTwo;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToNineByTwo");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeX2 template, with ID TenByTwo and broadcast string
		/// SwitchToTenByTwo.
		/// </summary>
		private void Function_SwitchTo10x2(bool bGlobalRequest)
		{
			if (ModeX2 == null) ModeX2 = new ModeX2Template();

			CurrentMode = ModeX2;
			CurrentMode.ID = ScreenMode.TenByTwo;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToTenByTwo");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// First of the split switches. ModeSplit is created on first use and shared by 3Split
		/// through 10Split.
		/// </summary>
		private void Function_SwitchTo3Split(bool bGlobalRequest)
		{
			if (ModeSplit == null) ModeSplit = new ModeSplitTemplate();

			CurrentMode = ModeSplit;
			CurrentMode.ID = ScreenMode.ThreeSplit;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToThreeSplit");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeSplit template, with ID FourSplit and broadcast string
		/// SwitchToFourSplit.
		/// </summary>
		private void Function_SwitchTo4Split(bool bGlobalRequest)
		{
			if (ModeSplit == null) ModeSplit = new ModeSplitTemplate();

			CurrentMode = ModeSplit;
			CurrentMode.ID = ScreenMode.FourSplit;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToFourSplit");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeSplit template, with ID FiveSplit and broadcast string
		/// SwitchToFiveSplit.
		/// </summary>
		private void Function_SwitchTo5Split(bool bGlobalRequest)
		{
			if (ModeSplit == null) ModeSplit = new ModeSplitTemplate();

			CurrentMode = ModeSplit;
			CurrentMode.ID = ScreenMode.FiveSplit;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToFiveSplit");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeSplit template, with ID SixSplit and broadcast string
		/// SwitchToSixSplit.
		/// </summary>
		private void Function_SwitchTo6Split(bool bGlobalRequest)
		{
			if (ModeSplit == null) ModeSplit = new ModeSplitTemplate();

			CurrentMode = ModeSplit;
			CurrentMode.ID = ScreenMode.SixSplit;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToSixSplit");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeSplit template, with ID SevenSplit and broadcast string
		/// SwitchToSevenSplit.
		/// </summary>
		private void Function_SwitchTo7Split(bool bGlobalRequest)
		{
			if (ModeSplit == null) ModeSplit = new ModeSplitTemplate();

			CurrentMode = ModeSplit;
			CurrentMode.ID = ScreenMode.SevenSplit;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToSevenSplit");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeSplit template, with ID EightSplit and broadcast string
		/// SwitchToEightSplit.
		/// </summary>
		private void Function_SwitchTo8Split(bool bGlobalRequest)
		{
			if (ModeSplit == null) ModeSplit = new ModeSplitTemplate();

			CurrentMode = ModeSplit;
			CurrentMode.ID = ScreenMode.EightSplit;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToEightSplit");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeSplit template, with ID NineSplit and broadcast string
		/// SwitchToNineSplit.
		/// </summary>
		private void Function_SwitchTo9Split(bool bGlobalRequest)
		{
			if (ModeSplit == null) ModeSplit = new ModeSplitTemplate();

			CurrentMode = ModeSplit;
			CurrentMode.ID = ScreenMode.NineSplit;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToNineSplit");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeSplit template, with ID TenSplit and broadcast string
		/// SwitchToTenSplit.
		/// </summary>
		private void Function_SwitchTo10Split(bool bGlobalRequest)
		{
			if (ModeSplit == null) ModeSplit = new ModeSplitTemplate();

			CurrentMode = ModeSplit;
			CurrentMode.ID = ScreenMode.TenSplit;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToTenSplit");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// First of the summary switches. ModeSummary is created on first use and shared by
		/// 3Summary through 10Summary.
		/// </summary>
		private void Function_SwitchTo3Summary(bool bGlobalRequest)
		{
			if (ModeSummary == null) ModeSummary = new ModeSummaryTemplate();

			CurrentMode = ModeSummary;
			CurrentMode.ID = ScreenMode.ThreeSummary;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToThreeSummary");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeSummary template, with ID FourSummary and broadcast
		/// string SwitchToFourSummary.
		/// </summary>
		private void Function_SwitchTo4Summary(bool bGlobalRequest)
		{
			if (ModeSummary == null) ModeSummary = new ModeSummaryTemplate();

			CurrentMode = ModeSummary;
			CurrentMode.ID = ScreenMode.FourSummary;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToFourSummary");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeSummary template, with ID FiveSummary and broadcast
		/// string SwitchToFiveSummary.
		/// </summary>
		private void Function_SwitchTo5Summary(bool bGlobalRequest)
		{
			if (ModeSummary == null) ModeSummary = new ModeSummaryTemplate();

			CurrentMode = ModeSummary;
			CurrentMode.ID = ScreenMode.FiveSummary;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToFiveSummary");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeSummary template, with ID SixSummary and broadcast
		/// string SwitchToSixSummary.
		/// </summary>
		private void Function_SwitchTo6Summary(bool bGlobalRequest)
		{
			if (ModeSummary == null) ModeSummary = new ModeSummaryTemplate();

			CurrentMode = ModeSummary;
			CurrentMode.ID = ScreenMode.SixSummary;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToSixSummary");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeSummary template, with ID SevenSummary and broadcast
		/// string SwitchToSevenSummary.
		/// </summary>
		private void Function_SwitchTo7Summary(bool bGlobalRequest)
		{
			if (ModeSummary == null) ModeSummary = new ModeSummaryTemplate();

			CurrentMode = ModeSummary;
			CurrentMode.ID = ScreenMode.SevenSummary;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToSevenSummary");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeSummary template, with ID EightSummary and broadcast
		/// string SwitchToEightSummary.
		/// </summary>
		private void Function_SwitchTo8Summary(bool bGlobalRequest)
		{
			if (ModeSummary == null) ModeSummary = new ModeSummaryTemplate();

			CurrentMode = ModeSummary;
			CurrentMode.ID = ScreenMode.EightSummary;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToEightSummary");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeSummary template, with ID NineSummary and broadcast
		/// string SwitchToNineSummary.
		/// </summary>
		private void Function_SwitchTo9Summary(bool bGlobalRequest)
		{
			if (ModeSummary == null) ModeSummary = new ModeSummaryTemplate();

			CurrentMode = ModeSummary;
			CurrentMode.ID = ScreenMode.NineSummary;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToNineSummary");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Same sequence on the shared ModeSummary template, with ID TenSummary and broadcast
		/// string SwitchToTenSummary.
		/// </summary>
		private void Function_SwitchTo10Summary(bool bGlobalRequest)
		{
			if (ModeSummary == null) ModeSummary = new ModeSummaryTemplate();

			CurrentMode = ModeSummary;
			CurrentMode.ID = ScreenMode.TenSummary;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();

			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToTenSummary");
			}
			CurrentMode.DrawScreen(this);
		}

		private void Function_SwitchToItemView(bool bGlobalRequest)
		{
			// When NorveNor is set, the ItemView button does not change layout. It toggles
			// ShowBuildItems, saves the options to disk, reformats every order and redraws the
			// current mode. On that path bGlobalRequest is ignored and nothing is broadcast.
			if (Custom.NorveNor == false)
			{
				// Layout path: ModeItemView has its own template, created on first use, and goes
				// through the same reset, resize, format, layout and draw steps as the other
				// switches.
				if (ModeItemView == null) ModeItemView = new ModeItemViewTemplate();

				CurrentMode = ModeItemView;
				CurrentMode.ID = ScreenMode.ItemView;
				CurrentMode.ResetData();
				CurrentMode.ReSize();
				if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
					CVM.Orders.FormatAllOrders();
				if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
					CVM.Orders.FormatAllOrders();
				if (m_BB != null)
				{
					m_BB.SetBBLayout(CurrentMode.ID);

				}
				if (!bGlobalRequest)
				{
					// The name broadcast for this layout is SwitchToProduction, so a handler for
					// global screen-mode messages has to map that string to ItemView.
					Function_SendGlobalScreenMode("SwitchToProduction");
				}
				CurrentMode.DrawScreen(this);
			}
			else
			{
				CVM.Options.ShowBuildItems = (CVM.Options.ShowBuildItems == false);
				// The options are serialized and saved right after the flip, so the new
				// ShowBuildItems value is on disk before the orders are reformatted.
				CVM.Options.SaveOptionsToDisk(CVM.Options.ToBytes());
				// Here FormatAllOrders runs whatever PrioritizeBy holds, unlike on the layout
				// paths. CurrentMode is not replaced, so the redraw keeps the layout already on
				// screen.
				CVM.Orders.FormatAllOrders();
				CurrentMode.DrawScreen(this);

			}

		}

		/// <summary>
		/// Notification has its own template, created on first use, and follows the standard switch
		/// sequence with broadcast string SwitchToNotification.
		/// </summary>
		private void Function_SwitchToNotification(bool bGlobalRequest)
		{
			if (ModeNotification == null) ModeNotification = new ModeNotificationTemplate();

			CurrentMode = ModeNotification;
			CurrentMode.ID = ScreenMode.Notification;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();
			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToNotification");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// OCS has its own template, created on first use, and follows the standard switch sequence
		/// with broadcast string SwitchToOCS.
		/// </summary>
		private void Function_SwitchToOCS(bool bGlobalRequest)
		{
			if (ModeOCS == null) ModeOCS = new ModeOCSTemplate();

			CurrentMode = ModeOCS;
			CurrentMode.ID = ScreenMode.OCS;
			CurrentMode.ResetData();
			CurrentMode.ReSize();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
				CVM.Orders.FormatAllOrders();
			if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
				CVM.Orders.FormatAllOrders();
			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}
			if (!bGlobalRequest)
			{
				Function_SendGlobalScreenMode("SwitchToOCS");
			}
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Enters screen-saver mode. Unlike the layout switches, it takes no bGlobalRequest flag,
		/// never broadcasts, does not call ReSize or DrawScreen, and does not create
		/// ModeScreenSaver, so that field must already be set.
		/// </summary>
		private void Function_SwitchToScreenSaver()
		{
			// The outgoing mode is stored before CurrentMode is replaced, and it must be captured
			// first because the next line overwrites it.
			ModeScreenSaver.PreviousScreenMode = CurrentMode;
			CurrentMode = ModeScreenSaver;
			CurrentMode.ID = ScreenMode.ScreenSaver;
			CurrentMode.ResetData();
			// Only the elapsed time is drawn here, with false as the second argument, in place of
			// a full DrawScreen.
			CurrentMode.DrawElapsedTime(this, false);
			// Any partly typed bump number is cleared and its panel hidden, so it does not carry
			// over into the screen saver.
			m_BumpNumberPanel.StringValue = "";
			m_BumpNumberPanel.Visible = false;
			// m_BB still gets the ScreenSaver ID when it is present, just as on a layout switch.
			if (m_BB != null)
			{
				m_BB.SetBBLayout(CurrentMode.ID);
			}

		}
		#endregion

		#region "Forward, Park, OrderPreview"
		/// <summary>
		/// Two-press toggle. When ParkFunction is ForwardOrder, the first press arms
		/// ForwardSelected and redraws; the second press disarms it, opens the dashboard and
		/// redraws.
		/// </summary>
		private void Function_Forward()
		{
			if (CVM.Options.ParkFunction == ParkFunc.ForwardOrder)
			{
				if (CurrentMode.ForwardSelected)
				{
					CurrentMode.ForwardSelected = false;
					// Disarming comes before the dashboard call, so the dashboard opens with the
					// forward flag already cleared.
					Function_ShowDashboard();
				}
				else
				{
					CurrentMode.ForwardSelected = true;
				}
				CurrentMode.DrawScreen(this);
			}
			else
			{
				// With any other ParkFunction setting, the button opens the dashboard without
				// touching ForwardSelected.
				Function_ShowDashboard();
			}
		}

		/// <summary>
		/// Works the same two-press toggle as Function_Forward, but on PrintAndBumpSelectedOrder
		/// and only when ParkFunction is PrintAndBumpOrder.
		/// </summary>
		private void Function_PrintAndBumpOrderManually()
		{
			if (CVM.Options.ParkFunction == ParkFunc.PrintAndBumpOrder)
			{
				if (CurrentMode.PrintAndBumpSelectedOrder)
				{
					CurrentMode.PrintAndBumpSelectedOrder = false;
					Function_ShowDashboard();
				}
				else
				{
					CurrentMode.PrintAndBumpSelectedOrder = true;
				}
				CurrentMode.DrawScreen(this);
			}
			else
			{
				// With any other ParkFunction setting, the dashboard opens and the print-and-bump
				// flag is left unchanged.
				Function_ShowDashboard();
			}
		}

		/// <summary>
		/// Toggles PrintSelectedOrder the same way, but only when ParkFunction is PrintOrder.
		/// </summary>
		private void Function_PrintOrder()
		{
			// There is no else branch, so under any other ParkFunction setting a press does
			// nothing at all, not even opening the dashboard.
			if (CVM.Options.ParkFunction == ParkFunc.PrintOrder)
			{
				if (CurrentMode.PrintSelectedOrder)
				{
					CurrentMode.PrintSelectedOrder = false;
					Function_ShowDashboard();
				}
				else
				{

					CurrentMode.PrintSelectedOrder = true;
				}
				CurrentMode.DrawScreen(this);
			}
		}

		/// <summary>
		/// Parks or unparks every selected order visible in the current index. Each order is
		/// handled once, even if several index entries point to it.
		/// </summary>
		private void Function_Park_Touch()
		{
			var CurrentOrder = -1;
			var OrderPos = new List<int>();
			var UniqueEntries = new List<indexEntryStruct>();
			var MaxItems = -1;
			// The number of entries to scan is NumberOfPanels, or CurrentIndex.Count + 1 while X1
			// crunch is active. For example, a Count of 4 gives MaxItems 5 and reads entries 0
			// through 4.
			if (!IsX1CrunchActive()) {
				MaxItems = CurrentMode.NumberOfPanels;
			} else {
				MaxItems = CurrentMode.CurrentIndex.Count + 1;
			}
			// An entry whose OrderPos is -1 or lower holds no order and is skipped.
			for (int i = 0, loopTo = MaxItems - 1; i <= loopTo; i++) {
				CurrentOrder = CurrentMode.CurrentIndex.Entry[i].OrderPos;
				if (CurrentOrder > -1) {
					// Only the first entry seen for each order is kept. For example, OrderPos
					// values 3, 3, -1, 5 give UniqueEntries for orders 3 and 5.
					if (OrderPos.Contains(CurrentOrder) == false) {
						OrderPos.Add(CurrentOrder);
						UniqueEntries.Add(CurrentMode.CurrentIndex.Entry[i]);
					}
				}
			}

			bool bRedraw = false;
			// Only Normal, Preview and Recall entries are acted on; every other OrderType passes
			// through with no change and no redraw.
			for (int i = 0, loopTo1 = UniqueEntries.Count - 1; i <= loopTo1; i++) {
				CurrentOrder = UniqueEntries[i].OrderPos;
				switch (UniqueEntries[i].Type) {
					case OrderType.Normal:
					case OrderType.Preview:
						// Unselected Normal or Preview orders are left untouched.
						if (CVM.Orders[CurrentOrder].OrderSelected) {
							// Complete and Finalized orders become Parked, and Parked orders
							// become Finalized. Orders in any other status keep it and do not
							// trigger a redraw.
							switch (CVM.Orders[CurrentOrder].OrderStatus) {
								case ordStatus.Complete:
								case ordStatus.Finalized:
								case ordStatus.Parked:
									bRedraw = true;
									if (CVM.Orders[CurrentOrder].OrderStatus == ordStatus.Parked) {
										CVM.Orders[CurrentOrder].OrderStatus = ordStatus.Finalized;
									} else {
										CVM.Orders[CurrentOrder].OrderStatus = ordStatus.Parked;
									}
									break;
							}
							// The selection is cleared for every selected Normal or Preview order,
							// whether or not its status changed.
							CVM.Orders[CurrentOrder].OrderSelected = false;
						}
						break;
					// A Recall entry always has its selection cleared and always forces a redraw,
					// whether it was selected or not.
					case OrderType.Recall:
						bRedraw = true;
						CVM.Orders[CurrentOrder].OrderSelected = false;
						break;
				}
			}

			// The screen is redrawn only if at least one status changed or a Recall entry was
			// handled.
			if (bRedraw) {
				CurrentMode.DrawScreen(this);
			}
		}

		/// <summary>
		/// Works the same two-press toggle on ParkSelected, accepting either the Park or the
		/// ParkUnPark setting. Any other setting just opens the dashboard.
		/// </summary>
		private void Function_Park()
		{
			// The single | evaluates both comparisons, but the result is the same as with ||: true
			// when either setting matches.
			if (CVM.Options.ParkFunction == ParkFunc.Park | CVM.Options.ParkFunction == ParkFunc.ParkUnPark)
			{
				if (CurrentMode.ParkSelected)
				{
					CurrentMode.ParkSelected = false;
					Function_ShowDashboard();
				}
				else
				{
					CurrentMode.ParkSelected = true;
				}
				CurrentMode.DrawScreen(this);
			}
			else
			{
				Function_ShowDashboard();
			}
		}
		#endregion
	}

}
