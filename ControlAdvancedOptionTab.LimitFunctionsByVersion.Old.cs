/*
 * Locks the advanced-options tab to what the current POS type and bump-box type allow.
 * LimitFunctionsByVersion picks a case from CVM.PosType and, for that type, writes fixed values
 * into CVM.Options while hiding or disabling the matching controls, so stored settings and the
 * screen agree. SetDropDownForBumpBoxOverlay rebuilds the overlay list from CVM.Options.BBType and
 * then calls SetVisibilityOfInvert, which reads the same BBType. As a result, both the list and
 * the invert checkbox follow one value. RefreshAll reloads the drop-downs and then the captions.
 */
using MelbeTor;
using System.Windows.Forms;

namespace TORNEREL
{
  public partial class ControlAdvancedOptionTab : UserControl
  {
    /// <summary>
    /// Only hides or disables controls and never restores them; the exceptions are
    /// textBox_IPofServer and panel_TELBEVEX, which can be made visible. Calling it again for
    /// another PosType therefore leaves earlier hidden or disabled controls as they were.
    /// </summary>
    private void LimitFunctionsByVersion()
    {
      // There is no default branch, so a PosType value not listed here changes no option and no
      // control.
      switch (CVM.PosType)
      {
        case posType.MaitreD_2005:
        {
          // Each hidden setting is also written to its off value, zero or false, so a value saved
          // earlier does not stay in effect behind a control the user can no longer see.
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
          textBox_IPofServer.Visible = false;
          checkBox_Countdown.Visible = false;
          textBox_WarningPercent.Visible = false;
          label_WarningPercent.Visible = false;
          CVM.Options.Countdown = false;
          CVM.Options.WarningPercent = 0;
          break;
        }
        // This case mostly sets Enabled = false rather than Visible = false. The controls stay on
        // screen, greyed out, but cannot be changed, and each option beside them is reset.
        case posType.Sharp_UDP:
        {
          CVM.Options.EnableWebOrders = false;
          checkBox_EnableWebOrders.Visible = false;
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
          // Enum options are reset to their None or NotUsed members, as ForwardOnFire is set to 0,
          // rather than to false.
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
          // SplitBy is the one setting here that is pinned to a working value (ByWSNumber) and not
          // switched off. Its combo box and label are disabled so it cannot be changed.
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
          CVM.Options.Prod_EnableFire = false;
          checkBox_ProductionEnableFire.Enabled = false;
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
          CVM.Options.Countdown = false;
          CVM.Options.WarningPercent = 0;
          // The only colour set in this method. The expo fired colour is looked up by the name
          // "White" through CVM.Colors.GetColor and stored in the options.
          CVM.Options.Color_Expo_Fired = CVM.Colors.GetColor("White");
          break;
        }
        // This case hides controls, as MaitreD_2005 does, rather than greying them out as
        // Sharp_UDP does. It also clears the customer-name and delivery printing options.
        case posType.Generic001:
        {
          CVM.Options.EnableWebOrders = false;
          checkBox_EnableWebOrders.Visible = false;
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
          // LoadBalance is stored as a two-character string, and "00" is the value written
          // whenever load balancing cannot be used. The TELBEVEX_Serial case writes the same value.
          CVM.Options.LoadBalance = "00";
          CVM.Options.SuspendLoadBalancing = false;
          checkBox_SuspendLoadBalancing.Visible = false;
          comboBox_LoadBalance.Visible = false;
          label_LoadBalance.Visible = false;
          CVM.Options.EnableDash_Panel8 = false;
          // The checkbox is unchecked as well as the option being cleared, so a hidden box does
          // not keep showing a ticked state. Setting Checked to false raises CheckedChanged if the
          // box was ticked.
          checkBox_DashEnablePanel8.Checked = false;
          checkBox_DashEnablePanel8.Visible = false;
          // The password checkbox for dashboard panel 8 is cleared and hidden here. No CVM.Options
          // value is written for it in this case.
          checkBox_DashPanel8RequirePassword.Checked = false;
          checkBox_DashPanel8RequirePassword.Visible = false;
          // Generic001 shows the server address box only when Custom.NorveNor is set and hides it
          // in every other case. The break inside the if skips the hide on the next line.
          if (Custom.NorveNor)
          {
            textBox_IPofServer.Visible = true;
            break;
          }
          textBox_IPofServer.Visible = false;
          break;
        }
        // Unlike the other cases, this one groups all the control changes first and all the option
        // writes after them. It is also the only case that reveals extra UI, panel_TELBEVEX.
        case posType.TELBEVEX_Serial:
        {
          checkBox_Countdown.Visible = false;
          textBox_WarningPercent.Visible = false;
          checkBox_BumpByNumber.Visible = false;
          checkBox_SuspendLoadBalancing.Visible = false;
          comboBox_LoadBalance.Visible = false;
          label_LoadBalance.Visible = false;
          // Moves the TELBEVEX panel to a fixed position and size, which are given in pixels, so that
          // it covers the area left empty by the hidden controls.
          panel_TELBEVEX.Location = new System.Drawing.Point(267, 267);
          panel_TELBEVEX.Size = new System.Drawing.Size(244, 119);
          // The panel becomes visible only after its location and size are set, so it is never
          // drawn at its designer position first.
          panel_TELBEVEX.Visible = true;
          CVM.Options.EnableWebOrders = false;
          checkBox_EnableWebOrders.Visible = false;
          checkBox_ShowCustomerName.Visible = false;
          checkBox_ShowAltText.Visible = false;
          checkBox_ShowClientNumber.Visible = false;
          checkBox_ShowRemark.Visible = false;
          checkBox_ShowRemarkAtBottom.Visible = false;
          checkBox_SeparateOrderForEachClient.Visible = false;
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
          // The option writes from here on mirror the controls hidden above. UseItemTiming is set
          // to false here even though its checkbox is not among those hidden.
          CVM.Options.UseItemTiming = false;
          CVM.Options.Countdown = false;
          CVM.Options.WarningPercent = 0;
          CVM.Options.BumpByNumber = false;
          CVM.Options.LoadBalance = "00";
          CVM.Options.SuspendLoadBalancing = false;
          CVM.Options.ShowCustomerName = false;
          CVM.Options.ShowAltText = false;
          CVM.Options.ShowClientNumber = false;
          // ShowRemark and PrintRemark are forced on for TELBEVEX_Serial, not off, and their checkboxes
          // are hidden so they cannot be changed. Every other option in this case is reset to off,
          // zero or "00".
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
          CVM.Options.EnableDash_Panel8 = false;
          break;
        }
      }
    }

    /// <summary>
    /// Runs SetDropDowns and then SetCaptions, in that order. It does not call
    /// LimitFunctionsByVersion or SetDropDownForBumpBoxOverlay.
    /// </summary>
    public void RefreshAll()
    {
      SetDropDowns();
      SetCaptions();
    }

    public void SetDropDownForBumpBoxOverlay()
    {
      // BeginUpdate stops the combo box from repainting while its items are cleared and re-added.
      // The matching EndUpdate further down must run, or redrawing stays suspended.
      comboBox_BBOverlay.BeginUpdate();
      // Clearing first means repeated calls do not pile up duplicate entries. It also drops the
      // current selection, so the caller must reselect an item after this method returns.
      comboBox_BBOverlay.Items.Clear();
      // "Default" is always item 0. For example, with BBType KRS_10x2 the list ends with 7 entries
      // ("Default" plus the six overlays at indexes 1 to 6). With any other BBType it holds only
      // "Default".
      comboBox_BBOverlay.Items.Add("Default");
      // Only KRS_10x2 adds overlay choices; every other BBType falls through the switch with no
      // further items.
      switch (CVM.Options.BBType)
      {
        case BB_Type.KRS_10x2:
        {
          comboBox_BBOverlay.Items.Add("Item View");
          comboBox_BBOverlay.Items.Add("8 Bump Buttons");
          comboBox_BBOverlay.Items.Add("10 Bump Buttons");
          comboBox_BBOverlay.Items.Add("12 Bump Buttons");
          comboBox_BBOverlay.Items.Add("14 Bump Buttons");
          comboBox_BBOverlay.Items.Add("16 Bump Buttons");
          break;
        }
      }
      comboBox_BBOverlay.EndUpdate();
      // Called after the list is rebuilt so the invert checkbox is updated from the same BBType as
      // the overlay list.
      SetVisibilityOfInvert();
    }

    /// <summary>
    /// Enabled only for KRS_10x2, the same bump-box type that gets extra overlay entries above.
    /// </summary>
    private void SetVisibilityOfInvert()
    {
      if (CVM.Options.BBType == BB_Type.KRS_10x2)
        checkBox_InvertBB.Enabled = true;
      else
      {
        // Unchecks before disabling, so a box that cannot be edited never stays ticked. Any
        // CheckedChanged handler runs while the box is still enabled.
        checkBox_InvertBB.Checked = false;
        checkBox_InvertBB.Enabled = false;
      }
    }
  }
}
