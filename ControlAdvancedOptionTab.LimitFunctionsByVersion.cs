/*
 * Trims the advanced-options tab to what the current point-of-sale type supports, and rebuilds the
 * bump-box overlay list. LimitFunctionsByVersion switches on CVM.PosType and, for each handled
 * type, hides or disables the controls that type cannot use. It also writes fixed values into
 * CVM.Options, mostly off, zero or empty, so stored options agree with what the screen allows.
 * SetDropDownForBumpBoxOverlay fills the overlay list from CVM.Options.BBType and then calls
 * SetVisibilityOfInvert so the invert check box follows the same bump-box type. RefreshAll runs
 * SetDropDowns and then SetCaptions.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TORNEREL
{
	public partial class ControlAdvancedOptionTab : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Hiding or disabling a control leaves its stored value alone, so each case also assigns
		/// the option directly. Pos types without a case leave every control and option as they
		/// were. Apart from textBox_IPofServer in Generic001 and panel_TELBEVEX, this method only
		/// turns controls off, so it does not bring back controls hidden by an earlier call.
		/// </summary>
		void LimitFunctionsByVersion()
		{
			switch(CVM.PosType)
			{
				// For MaitreD_2005, drive terminal and monitor, Accuview and countdown controls
				// are hidden outright rather than greyed out.
				case posType.MaitreD_2005:
					CVM.Options.DriveTerminal = 0;
					label_DriveTerminal.Visible = false;
					comboBox_DriveTerminal.Visible = false;
					CVM.Options.DriveMonitor = 0;
					label_DriveMonitor.Visible = false;
					comboBox_DriveMonitor.Visible = false;
					// Only the Accuview enable flag is reset; the IP and port values stay stored
					// while their boxes are hidden.
					CVM.Options.AccuviewEnabled = false;
					checkBox_EnableAccuview.Visible = false;
					textBox_AccuviewIP.Visible = false;
					label_AccuviewIP.Visible = false;
					textBox_AccuviewPort.Visible = false;
					label_AccuviewPort.Visible = false;
					textBox_IPofServer.Visible = false;
					checkBox_Countdown.Visible = false;
					textBox_WarningPercent.Visible = false;
					label_WarningPercent.Visible = false;
					textBox_TargetPercent.Visible = false;
					label_TargetPercent.Visible = false;
					// Countdown is switched off and both percentage thresholds are zeroed
					// together, so no warning or target level is left behind.
					CVM.Options.Countdown = false;
					CVM.Options.WarningPercent = 0;
					CVM.Options.TargetPercent = 0;
					break;

				// Sharp_UDP mostly uses Enabled = false instead of hiding, so these options stay
				// on screen greyed out with their values forced off.
				case posType.Sharp_UDP:
					CVM.Options.SummaryDivisionList = "";
					label_SummaryDivisionList.Visible = false;
					textBox_SummaryDivisionList.Visible = false;
					CVM.Options.EnableWebOrders = false;
					checkBox_EnableWebOrders.Visible = false;
					CVM.Options.WebOrdersWSNumber = 0;
					comboBox_WebOrdersWSNumber.Visible = false;
					CVM.Options.ShowRevenueName = false;
					checkBox_ShowRevenueName.Enabled = false;
					CVM.Options.ShowModeName = false;
					checkBox_ShowModeName.Enabled = false;
					CVM.Options.ShowCustomerName = false;
					checkBox_ShowCustomerName.Enabled = false;
					CVM.Options.ShowPaid = false;
					checkBox_ShowPaid.Enabled = false;
					CVM.Options.ShowAltText = false;
					checkBox_ShowAltText.Enabled = false;
					CVM.Options.ShowClientNumber = false;
					checkBox_ShowClientNumber.Enabled = false;
					// Consolidate and prioritize go to their None values, and each combo box is
					// disabled together with its label.
					CVM.Options.ConsolidateBy = ConsolidateFunction.None;
					comboBox_Consolidate.Enabled = false;
					label_Consolidate.Enabled = false;
					CVM.Options.PrioritizeBy = PrioritizeFunction.None;
					comboBox_Prioritize.Enabled = false;
					label_Prioritize.Enabled = false;
					CVM.Options.StartTimeAtFirstItem = false;
					checkBox_StartTimeAtFirstItem.Enabled = false;
					CVM.Options.ShowRemark = false;
					checkBox_ShowRemark.Enabled = false;
					CVM.Options.ShowRemarkAtBottom = false;
					checkBox_ShowRemarkAtBottom.Enabled = false;
					// Unlike the options around it, SplitBy is not switched off but pinned to
					// ByWSNumber, and the user cannot change it.
					CVM.Options.SplitBy = IndexSearchParameter.ByWSNumber;
					comboBox_SplitBy.Enabled = false;
					label_SplitBy.Enabled = false;
					CVM.Options.SendOrderBumpedToCVMUtility = false;
					checkBox_SendBumpToServer.Enabled = false;
					textBox_IPofServer.Visible = false;
					CVM.Options.ForwardOnFire = 0;
					comboBox_ForwardOnFire.Enabled = false;
					label_ForwardOnFire.Enabled = false;
					CVM.Options.EnableNotification = false;
					checkBox_EnableNotification.Enabled = false;
					CVM.Options.EnableProduction = false;
					checkBox_EnableProduction.Enabled = false;
					CVM.Options.ConditionalPrinting = false;
					checkBox_ConditionalPrinting.Enabled = false;
					textBox_ConditionalPrintingText.Enabled = false;
					CVM.Options.PrintChitOnFire = false;
					checkBox_PrintChitOnFire.Enabled = false;
					CVM.Options.Prod_Function = enumProdFunction.NotUsed;
					comboBox_ProdFunction.Enabled = false;
					CVM.Options.EnableFire = false;
					checkBox_EnableFire.Enabled = false;
					CVM.Options.EnableStrikeoutOnFire = false;
					checkBox_EnableStrikeoutOnFire.Enabled = false;
					CVM.Options.Prod_SortByTime = false;
					checkBox_ProductionSortByTime.Enabled = false;
					CVM.Options.UseItemTiming = false;
					checkBox_UseItemTiming.Enabled = false;
					CVM.Options.Timing_ShowCourseNumber = false;
					checkBox_Timing_ShowCourseNumber.Enabled = false;
					CVM.Options.Timing_PrintCourseNumber = false;
					checkBox_Timing_PrintCourseNumber.Enabled = false;
					CVM.Options.PrintOrderStatus = false;
					checkBox_PrintOrderStatus.Enabled = false;
					CVM.Options.PrintServerName = false;
					checkBox_PrintServerName.Enabled = false;
					CVM.Options.PrintRevenueName = false;
					checkBox_PrintRevenueName.Enabled = false;
					CVM.Options.PrintModeName = false;
					checkBox_PrintModeName.Enabled = false;
					CVM.Options.PrintPaid = false;
					checkBox_PrintPaid.Enabled = false;
					CVM.Options.PrintAmount = false;
					checkBox_PrintAmount.Enabled = false;
					CVM.Options.PrintAltText = false;
					checkBox_PrintAltText.Enabled = false;
					CVM.Options.PrintClientSeatNumber = false;
					checkBox_PrintClientSeatNumber.Enabled = false;
					CVM.Options.PrintRemark = false;
					checkBox_PrintRemark.Enabled = false;
					CVM.Options.PrintRemarkAtBottom = false;
					checkBox_PrintRemarkAtBottom.Enabled = false;
					CVM.Options.PrintCustomerName = false;
					checkBox_PrintCustomerName.Enabled = false;
					CVM.Options.PrintDeliveryInfo = false;
					checkBox_PrintDeliveryInfo.Enabled = false;
					CVM.Options.Timing_ShowReadyOrdersFirst = false;
					checkBox_Timing_ShowReadyOrdersFirst.Enabled = false;
					CVM.Options.Timing_Expo_ShowReadyItemsInMDColor = false;
					checkBox_Timing_Expo_ShowReadyItemsInMDColor.Enabled = false;
					CVM.Options.MatchRevenueTextColor = false;
					checkBox_MatchRevenueTextColor.Enabled = false;
					CVM.Options.MatchModeTextColor = false;
					checkBox_MatchModeTextColor.Enabled = false;
					textBox_IPofServer.Visible = false;
					checkBox_Countdown.Visible = false;
					textBox_WarningPercent.Visible = false;
					label_WarningPercent.Visible = false;
					textBox_TargetPercent.Visible = false;
					label_TargetPercent.Visible = false;
					CVM.Options.Countdown = false;
					CVM.Options.WarningPercent = 0;
					CVM.Options.TargetPercent = 0;
					// The fired expo colour is reset to the colour CVM.Colors returns for the name
					// "White".
					CVM.Options.Color_Expo_Fired = CVM.Colors.GetColor("White");
					break;

				// Generic001 hides web orders, the summary division list, drive terminal and
				// monitor, Accuview, load balancing and dashboard panel 8. It only disables the
				// customer-name and delivery-info check boxes.
				case posType.Generic001:
					CVM.Options.EnableWebOrders = false;
					checkBox_EnableWebOrders.Visible = false;
					CVM.Options.WebOrdersWSNumber = 0;
					comboBox_WebOrdersWSNumber.Visible = false;

					CVM.Options.SummaryDivisionList = "";
					label_SummaryDivisionList.Visible = false;
					textBox_SummaryDivisionList.Visible = false;

					CVM.Options.DriveTerminal = 0;
					label_DriveTerminal.Visible = false;
					comboBox_DriveTerminal.Visible = false;
					CVM.Options.DriveMonitor = 0;
					label_DriveMonitor.Visible = false;
					comboBox_DriveMonitor.Visible = false;
					CVM.Options.AccuviewEnabled = false;
					checkBox_EnableAccuview.Visible = false;
					textBox_AccuviewIP.Visible = false;
					label_AccuviewIP.Visible = false;
					textBox_AccuviewPort.Visible = false;
					label_AccuviewPort.Visible = false;
					CVM.Options.ShowCustomerName = false;
					checkBox_ShowCustomerName.Enabled = false;
					CVM.Options.PrintCustomerName = false;
					checkBox_PrintCustomerName.Enabled = false;
					CVM.Options.PrintDeliveryInfo = false;
					checkBox_PrintDeliveryInfo.Enabled = false;

					// LoadBalance is stored as a string; this reset value "00" matches the one
					// used in the TELBEVEX_Serial case.
					CVM.Options.LoadBalance = "00";
					CVM.Options.SuspendLoadBalancing = false;
					checkBox_SuspendLoadBalancing.Visible = false;
					comboBox_LoadBalance.Visible = false;
					label_LoadBalance.Visible = false;

					CVM.Options.EnableDash_Panel8 = false;
					// The panel 8 check boxes are unchecked as well as hidden, so they cannot keep
					// a ticked state while the option is off.
					checkBox_DashEnablePanel8.Checked = false;
					checkBox_DashEnablePanel8.Visible = false;
					checkBox_DashPanel8RequirePassword.Checked = false;
					checkBox_DashPanel8RequirePassword.Visible = false;
					// This is the one place where textBox_IPofServer can be made visible. It
					// depends on Custom.NorveNor; the MaitreD_2005 and Sharp_UDP cases always hide
					// it.
					if (Custom.NorveNor)
					{
						textBox_IPofServer.Visible = true;
					}
					else
					{
						textBox_IPofServer.Visible = false;
					}
					break;

				// TELBEVEX_Serial hides all its controls first and then sets the matching options
				// in one block further down. A control added to one group usually needs a matching
				// line in the other.
				case posType.TELBEVEX_Serial:
					checkBox_Countdown.Visible = false;
					textBox_WarningPercent.Visible = false;
					label_WarningPercent.Visible = false;
					textBox_TargetPercent.Visible = false;
					label_TargetPercent.Visible = false;
					checkBox_BumpByNumber.Visible = false;
					checkBox_SuspendLoadBalancing.Visible = false;

					comboBox_LoadBalance.Visible = false;
					label_LoadBalance.Visible = false;

					// The panel gets fixed pixel coordinates and size here rather than keeping its
					// designer layout, so a layout change on the tab must be mirrored in these
					// numbers.
					panel_TELBEVEX.Location = new System.Drawing.Point	(267,267);
					panel_TELBEVEX.Size = new System.Drawing.Size(244,119);
					panel_TELBEVEX.Visible = true;

					CVM.Options.EnableWebOrders = false;
					checkBox_EnableWebOrders.Visible = false;
					CVM.Options.WebOrdersWSNumber = 0;
					comboBox_WebOrdersWSNumber.Visible = false;
					checkBox_ShowCustomerName.Visible = false;
					checkBox_ShowAltText.Visible = false;
					checkBox_ShowClientNumber.Visible = false;
					checkBox_ShowRemark.Visible = false;
					checkBox_ShowRemarkAtBottom.Visible = false;
					checkBox_SeparateOrderForEachClient.Visible = false;

					CVM.Options.SummaryDivisionList = "";
					label_SummaryDivisionList.Visible = false;
					textBox_SummaryDivisionList.Visible = false;

					label_DriveTerminal.Visible = false;

					comboBox_DriveTerminal.Visible = false;
					label_DriveMonitor.Visible = false;
					comboBox_DriveMonitor.Visible = false;
					checkBox_EnableAccuview.Visible = false;
					textBox_AccuviewIP.Visible = false;
					label_AccuviewIP.Visible = false;
					textBox_AccuviewPort.Visible = false;
					label_AccuviewPort.Visible = false;
					checkBox_PrintOnOrderReceived.Visible = false;
					checkBox_PrintChitForEachClient.Visible = false;
					checkBox_PrintAltText.Visible = false;
					checkBox_PrintClientSeatNumber.Visible = false;
					checkBox_PrintRemark.Visible = false;
					checkBox_PrintRemarkAtBottom.Visible = false;
					checkBox_PrintCustomerName.Visible = false;
					checkBox_PrintDeliveryInfo.Visible = false;
					checkBox_Timing_ShowCourseNumber.Visible = false;
					checkBox_Timing_PrintCourseNumber.Visible = false;
					checkBox_DashEnablePanel8.Visible = false;
					checkBox_DashPanel8RequirePassword.Visible = false;

					// Timing is turned off here although its check box is not hidden in this case;
					// only the course-number timing boxes are hidden.
					CVM.Options.UseItemTiming = false;
					CVM.Options.Countdown = false;
					CVM.Options.WarningPercent = 0;
					CVM.Options.TargetPercent = 0;
					CVM.Options.BumpByNumber = false;
					CVM.Options.LoadBalance = "00";
					CVM.Options.SuspendLoadBalancing = false;
					CVM.Options.ShowCustomerName = false;
					CVM.Options.ShowAltText = false;
					CVM.Options.ShowClientNumber = false;
					// Remarks are forced on for both screen and print while their check boxes are
					// hidden. Because the AtBottom flags are false, remarks are always shown and
					// printed but not at the bottom.
					CVM.Options.ShowRemark = true;
					CVM.Options.ShowRemarkAtBottom = false;
					CVM.Options.SeparateOrderForEachClient = false;
					CVM.Options.DriveTerminal = 0;
					CVM.Options.DriveMonitor = 0;
					CVM.Options.AccuviewEnabled = false;
					CVM.Options.PrintOnOrderReceived = false;
					CVM.Options.PrintChitForEachClient = false;
					CVM.Options.PrintAltText = false;
					CVM.Options.PrintClientSeatNumber = false;
					CVM.Options.PrintRemark = true;
					CVM.Options.PrintRemarkAtBottom = false;
					CVM.Options.PrintCustomerName = false;
					CVM.Options.PrintDeliveryInfo = false;
					CVM.Options.Timing_ShowCourseNumber = false;
					CVM.Options.Timing_PrintCourseNumber = false;

					// Only the option is cleared here. The panel 8 check boxes above are hidden
					// but, unlike in Generic001, not unchecked.
					CVM.Options.EnableDash_Panel8 = false;
					break;

			}
		}

		/// <summary>
		/// Drop-downs are filled before captions are set.
		/// </summary>
		public void RefreshAll()
		{
			SetDropDowns();
			SetCaptions();
		}

		/// <summary>
		/// Rebuilds the overlay list from scratch on each call, and clearing it also drops the
		/// current selection. "Default" is always index 0. Only KRS_10x2 adds six more entries,
		/// from "Item View" to "16 Bump Buttons", giving seven in total; any other type gets
		/// "Default" alone. BeginUpdate and EndUpdate keep the combo box from redrawing after every
		/// Add.
		/// </summary>
		public void SetDropDownForBumpBoxOverlay()
		{
			comboBox_BBOverlay.BeginUpdate();
			comboBox_BBOverlay.Items.Clear();
			comboBox_BBOverlay.Items.Add("Default");
			if (CVM.Options.BBType == BB_Type.KRS_10x2)
			{
				comboBox_BBOverlay.Items.Add("Item View");
				comboBox_BBOverlay.Items.Add("8 Bump Buttons");
				comboBox_BBOverlay.Items.Add("10 Bump Buttons");
				comboBox_BBOverlay.Items.Add("12 Bump Buttons");
				comboBox_BBOverlay.Items.Add("14 Bump Buttons");
				comboBox_BBOverlay.Items.Add("16 Bump Buttons");
			}
			comboBox_BBOverlay.EndUpdate();
			// Runs after the list is rebuilt so the invert box is updated for the same BBType on
			// every refresh.
			SetVisibilityOfInvert();
		}

		/// <summary>
		/// Inversion is offered only for KRS_10x2.
		/// </summary>
		void SetVisibilityOfInvert()
		{
			if (CVM.Options.BBType == TORNEREL.BB_Type.KRS_10x2)
			{
				checkBox_InvertBB.Enabled = true;
			}
			else
			{
				// The box is unchecked before it is disabled, so a greyed-out invert option is
				// never left ticked from an earlier bump-box type.
				checkBox_InvertBB.Checked = false;
				checkBox_InvertBB.Enabled = false;
			}
		}

	}
}
