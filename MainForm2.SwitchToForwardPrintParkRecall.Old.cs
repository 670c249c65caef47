/*
 * Switches the main form among its order-display layouts and handles the keypad and touch actions
 * that act on the shown orders: forward, print, print-and-bump, park, recipe, preview, recall,
 * restore and the dashboard. Each layout switch follows one sequence on a template object kept in
 * a field and created on first use. The template is assigned to CurrentMode and given its ID, then
 * ResetData and ReSize run, orders may be reformatted, the m_BB layout is updated, the mode may be
 * broadcast, and DrawScreen runs last. The screen saver and the NorveNor branch of production are
 * the exceptions to that sequence. Several layouts share one template instance, so the ID written
 * after the assignment is what tells them apart. Most keypad actions arm a flag on CurrentMode on
 * the first press; a second press clears the flag and opens the dashboard, while the touch
 * handlers work directly on selected orders in CVM.Orders before redrawing.
 */
using TORNEREL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using System.Linq;
using CommAPI;

namespace TORNEREL
{
    public partial class MainForm2 : Form
    {
        // === Order window mode pointers ===
        private void Function_SwitchTo10x1(bool bGlobalRequest)
        {
            // The ten-by-one template is created only when its field is still null; every later
            // switch to this layout reuses that same instance instead of building a new one.
            if (ModeX1 == null) ModeX1 = new ModeX1Template();
            CurrentMode = ModeX1;
            // The ID is written after CurrentMode is assigned because it lives on the template
            // instance itself; ResetData, ReSize and DrawScreen run afterwards on that object, so
            // any of them that reads ID sees the new layout.
            CurrentMode.ID = ScreenMode.TenByOne;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            // Both checks compare the same option, so at most one of them can pass and
            // FormatAllOrders runs at most once; for any other PrioritizeBy value orders are not
            // reformatted on a layout switch.
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            // m_BB may be absent, in which case this step is skipped; when present it is handed
            // the new layout ID so its layout follows the order screen.
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            // Only a call with bGlobalRequest false broadcasts the new mode by its string name; a
            // call with true switches locally and sends nothing.
            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToTenByOne");
            }

            // Drawing comes last so it works on the reset, resized data and on any orders
            // reformatted above.
            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo3x2(bool bGlobalRequest)
        {
            // Every layout from 3x2 through 10x2 shares this single ModeX2 instance; the
            // ScreenMode ID set two lines below is the only thing that distinguishes them, and
            // ResetData and ReSize are relied on to adapt the shared object.
            if (ModeX2 == null) ModeX2 = new ModeX2Template();
            CurrentMode = ModeX2;
            CurrentMode.ID = ScreenMode.ThreeByTwo;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                // The string sent names the layout being switched to; each switch method sends its
                // own distinct string.
                Function_SendGlobalScreenMode("SwitchToThreeByTwo");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo4x2(bool bGlobalRequest)
        {
            // Same shared ModeX2 instance as the 3x2 switch, here tagged FourByTwo.
            if (ModeX2 == null) ModeX2 = new ModeX2Template();
            CurrentMode = ModeX2;
            CurrentMode.ID = ScreenMode.FourByTwo;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToFourByTwo");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo5x2(bool bGlobalRequest)
        {
            // Reuses the shared ModeX2 instance, tagged FiveByTwo; the steps after it match the
            // other two-row switches.
            if (ModeX2 == null) ModeX2 = new ModeX2Template();
            CurrentMode = ModeX2;
            CurrentMode.ID = ScreenMode.FiveByTwo;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToFiveByTwo");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo6x2(bool bGlobalRequest)
        {
            // Shared ModeX2 instance again, tagged SixByTwo.
            if (ModeX2 == null) ModeX2 = new ModeX2Template();
            CurrentMode = ModeX2;
            CurrentMode.ID = ScreenMode.SixByTwo;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToSixByTwo");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo7x2(bool bGlobalRequest)
        {
            // Shared ModeX2 instance, tagged SevenByTwo.
            if (ModeX2 == null) ModeX2 = new ModeX2Template();
            CurrentMode = ModeX2;
            CurrentMode.ID = ScreenMode.SevenByTwo;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToSevenByTwo");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo8x2(bool bGlobalRequest)
        {
            // Shared ModeX2 instance, tagged EightByTwo.
            if (ModeX2 == null) ModeX2 = new ModeX2Template();
            CurrentMode = ModeX2;
            CurrentMode.ID = ScreenMode.EightByTwo;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToEightByTwo");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo9x2(bool bGlobalRequest)
        {
            // Shared ModeX2 instance, tagged NineByTwo.
            if (ModeX2 == null) ModeX2 = new ModeX2Template();
            CurrentMode = ModeX2;
            CurrentMode.ID = ScreenMode.NineByTwo;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToNineByTwo");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo10x2(bool bGlobalRequest)
        {
            // Shared ModeX2 instance, tagged TenByTwo; this is the last of the two-row layouts.
            if (ModeX2 == null) ModeX2 = new ModeX2Template();
            CurrentMode = ModeX2;
            CurrentMode.ID = ScreenMode.TenByTwo;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToTenByTwo");
            }

            CurrentMode.DrawScreen(this);
        }

        private void Function_SwitchTo3Split(bool bGlobalRequest)
        {
            // The split layouts from three through ten share the ModeSplit instance, created on
            // first use and told apart only by the ScreenMode ID written below.
            if (ModeSplit == null) ModeSplit = new ModeSplitTemplate();
            CurrentMode = ModeSplit;
            CurrentMode.ID = ScreenMode.ThreeSplit;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToThreeSplit");
            }

            CurrentMode.DrawScreen(this);
        }

        private void Function_SwitchTo4Split(bool bGlobalRequest)
        {
            // Shared ModeSplit instance, tagged FourSplit.
            if (ModeSplit == null) ModeSplit = new ModeSplitTemplate();
            CurrentMode = ModeSplit;
            CurrentMode.ID = ScreenMode.FourSplit;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToFourSplit");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo5Split(bool bGlobalRequest)
        {
            // Shared ModeSplit instance, tagged FiveSplit.
            if (ModeSplit == null) ModeSplit = new ModeSplitTemplate();
            CurrentMode = ModeSplit;
            CurrentMode.ID = ScreenMode.FiveSplit;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToFiveSplit");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo6Split(bool bGlobalRequest)
        {
            // Shared ModeSplit instance, tagged SixSplit.
            if (ModeSplit == null) ModeSplit = new ModeSplitTemplate();
            CurrentMode = ModeSplit;
            CurrentMode.ID = ScreenMode.SixSplit;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToSixSplit");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo7Split(bool bGlobalRequest)
        {
            // Shared ModeSplit instance, tagged SevenSplit.
            if (ModeSplit == null) ModeSplit = new ModeSplitTemplate();
            CurrentMode = ModeSplit;
            CurrentMode.ID = ScreenMode.SevenSplit;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToSevenSplit");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo8Split(bool bGlobalRequest)
        {
            // Shared ModeSplit instance, tagged EightSplit.
            if (ModeSplit == null) ModeSplit = new ModeSplitTemplate();
            CurrentMode = ModeSplit;
            CurrentMode.ID = ScreenMode.EightSplit;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToEightSplit");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo9Split(bool bGlobalRequest)
        {
            // Shared ModeSplit instance, tagged NineSplit.
            if (ModeSplit == null) ModeSplit = new ModeSplitTemplate();
            CurrentMode = ModeSplit;
            CurrentMode.ID = ScreenMode.NineSplit;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToNineSplit");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo10Split(bool bGlobalRequest)
        {
            // Shared ModeSplit instance, tagged TenSplit.
            if (ModeSplit == null) ModeSplit = new ModeSplitTemplate();
            CurrentMode = ModeSplit;
            CurrentMode.ID = ScreenMode.TenSplit;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToTenSplit");
            }

            CurrentMode.DrawScreen(this);
        }

        private void Function_SwitchTo3Summary(bool bGlobalRequest)
        {
            // The summary layouts from three through ten share the ModeSummary instance in the
            // same way, distinguished by the ScreenMode ID.
            if (ModeSummary == null) ModeSummary = new ModeSummaryTemplate();
            CurrentMode = ModeSummary;
            CurrentMode.ID = ScreenMode.ThreeSummary;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToThreeSummary");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo4Summary(bool bGlobalRequest)
        {
            // Shared ModeSummary instance, tagged FourSummary.
            if (ModeSummary == null) ModeSummary = new ModeSummaryTemplate();
            CurrentMode = ModeSummary;
            CurrentMode.ID = ScreenMode.FourSummary;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToFourSummary");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo5Summary(bool bGlobalRequest)
        {
            // Shared ModeSummary instance, tagged FiveSummary.
            if (ModeSummary == null) ModeSummary = new ModeSummaryTemplate();
            CurrentMode = ModeSummary;
            CurrentMode.ID = ScreenMode.FiveSummary;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToFiveSummary");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo6Summary(bool bGlobalRequest)
        {
            // Shared ModeSummary instance, tagged SixSummary.
            if (ModeSummary == null) ModeSummary = new ModeSummaryTemplate();
            CurrentMode = ModeSummary;
            CurrentMode.ID = ScreenMode.SixSummary;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToSixSummary");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo7Summary(bool bGlobalRequest)
        {
            // Shared ModeSummary instance, tagged SevenSummary.
            if (ModeSummary == null) ModeSummary = new ModeSummaryTemplate();
            CurrentMode = ModeSummary;
            CurrentMode.ID = ScreenMode.SevenSummary;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToSevenSummary");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo8Summary(bool bGlobalRequest)
        {
            // Shared ModeSummary instance, tagged EightSummary.
            if (ModeSummary == null) ModeSummary = new ModeSummaryTemplate();
            CurrentMode = ModeSummary;
            CurrentMode.ID = ScreenMode.EightSummary;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToEightSummary");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo9Summary(bool bGlobalRequest)
        {
            // Shared ModeSummary instance, tagged NineSummary.
            if (ModeSummary == null) ModeSummary = new ModeSummaryTemplate();
            CurrentMode = ModeSummary;
            CurrentMode.ID = ScreenMode.NineSummary;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToNineSummary");
            }

            CurrentMode.DrawScreen(this);
        }
        private void Function_SwitchTo10Summary(bool bGlobalRequest)
        {
            // Shared ModeSummary instance, tagged TenSummary.
            if (ModeSummary == null) ModeSummary = new ModeSummaryTemplate();
            CurrentMode = ModeSummary;
            CurrentMode.ID = ScreenMode.TenSummary;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToTenSummary");
            }

            CurrentMode.DrawScreen(this);
        }

        /// <summary>
        /// The layout branch runs the same sequence as the other switches with its own
        /// ModeProduction instance and the Production ID.
        /// </summary>
        private void Function_SwitchToProduction(bool bGlobalRequest)
        {
            // When Custom.NorveNor is set, the production button does not change layout. It
            // toggles ShowBuildItems, saves the options to disk, and reformats every order in the
            // current mode.
            if (!Custom.NorveNor)
            {
                if (ModeProduction == null) ModeProduction = new ModeProductionTemplate();
                CurrentMode = ModeProduction;
                CurrentMode.ID = ScreenMode.Production;
                CurrentMode.ResetData();
                CurrentMode.ReSize();

                if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
                if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
                if (m_BB != null)
                {
                    m_BB.SetBBLayout(CurrentMode.ID);
                }

                if (bGlobalRequest == false)
                {
                    Function_SendGlobalScreenMode("SwitchToProduction");
                }

                CurrentMode.DrawScreen(this);
            }
            else
            {
                // This branch ignores bGlobalRequest, leaves CurrentMode unchanged and broadcasts
                // nothing, so only the local screen is affected.
                CVM.Options.ShowBuildItems = !CVM.Options.ShowBuildItems;
                // ToBytes is called after the toggle, so the bytes written to disk already hold
                // the new ShowBuildItems value.
                CVM.Options.SaveOptionsToDisk(CVM.Options.ToBytes());
                // Unlike the layout branch, the reformat here runs whatever PrioritizeBy is set
                // to.
                CVM.Orders.FormatAllOrders();
                CurrentMode.DrawScreen(this);
            }
        }
        private void Function_SwitchToNotification(bool bGlobalRequest)
        {
            // The notification layout has its own template instance, created on first use, and
            // follows the standard switch sequence.
            if (ModeNotification == null) ModeNotification = new ModeNotificationTemplate();
            CurrentMode = ModeNotification;
            CurrentMode.ID = ScreenMode.Notification;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToNotification");
            }

            CurrentMode.DrawScreen(this);
        }

        private void Function_SwitchToOCS(bool bGlobalRequest)
        {
            // The OCS layout likewise has its own template instance and follows the standard
            // switch sequence.
            if (ModeOCS == null) ModeOCS = new ModeOCSTemplate();
            CurrentMode = ModeOCS;
            CurrentMode.ID = ScreenMode.OCS;
            CurrentMode.ResetData();
            CurrentMode.ReSize();

            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }

            if (bGlobalRequest == false)
            {
                Function_SendGlobalScreenMode("SwitchToOCS");
            }

            CurrentMode.DrawScreen(this);
        }
        /// <summary>
        /// Unlike the other switches, this one does not resize, reformat orders, broadcast or call
        /// DrawScreen; it draws only the elapsed time, and it uses ModeScreenSaver without creating
        /// it first.
        /// </summary>
        private void Function_SwitchToScreenSaver()
        {
            // This has to run before CurrentMode is overwritten on the next line; done afterwards,
            // PreviousScreenMode would point at the screen saver itself.
            ModeScreenSaver.PreviousScreenMode = CurrentMode;
            CurrentMode = ModeScreenSaver;
            CurrentMode.ID = ScreenMode.ScreenSaver;
            CurrentMode.ResetData();
            CurrentMode.DrawElapsedTime(this, false);

            // The bump number entry is emptied and hidden, so no partly typed number remains once
            // the screen saver is showing.
            m_BumpNumberPanel.StringValue = "";
            m_BumpNumberPanel.Visible = false;

            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }
        }

        // === Forward function ===
        private void Function_Forward()
        {
            // Two-press toggle: when ParkFunction is ForwardOrder, the first press sets
            // ForwardSelected and a second press while it is set clears it and opens the
            // dashboard; for any other ParkFunction the key opens the dashboard straight away.
            if (CVM.Options.ParkFunction == ParkFunc.ForwardOrder)
            {
                if (CurrentMode.ForwardSelected)
                {
                    CurrentMode.ForwardSelected = false;
                    Function_ShowDashboard();
                }
                else
                {
                    CurrentMode.ForwardSelected = true;
                }
                // The redraw shows the armed or cleared state; in the clearing branch it runs only
                // after Function_ShowDashboard returns, which for a newly created dashboard is
                // after its modal dialog closes.
                CurrentMode.DrawScreen(this);
            }
            else
            {
                Function_ShowDashboard();
            }
        }

        /// <summary>
        /// Same two-press pattern as forward, using PrintAndBumpSelectedOrder and the
        /// PrintAndBumpOrder setting, and falling back to the dashboard for any other setting.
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
                Function_ShowDashboard();
            }
        }

        /// <summary>
        /// Same two-press pattern with PrintSelectedOrder, but when ParkFunction is not PrintOrder
        /// the call does nothing at all: no dashboard and no redraw.
        /// </summary>
        private void Function_PrintOrder()
        {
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

                    // The redraw sits inside the PrintOrder check, so it happens after either
                    // press.
                    CurrentMode.DrawScreen(this);
            }
        }

        /// <summary>
        /// Acts on orders that are both shown in a panel and selected. Normal or Preview orders
        /// that are Complete or Finalized become Parked, Parked ones go back to Finalized, and each
        /// selected one is deselected; Recall entries are only deselected.
        /// </summary>
        private void Function_Park_Touch()
        {
            // OrderPos is reused as a scratch variable by both loops below.
            int OrderPos = -1;
            List<int> OrderPosHistory = new List<int>();
            List<indexEntryStruct> indexEntryHistory = new List<indexEntryStruct>();
            // Builds a list of distinct orders from the panels: an order spread over several
            // panels is kept once, with the index entry of its first panel. Example: panel
            // OrderPos values 3, 3, 5, -1 give OrderPosHistory 3, 5 and two stored entries.
            for (int C = 0; C < CurrentMode.NumberOfPanels; C++)
            {
                OrderPos = CurrentMode.CurrentIndex.Entry[C].OrderPos;
                // An OrderPos of -1 marks a panel with no order and is skipped.
                if (OrderPos > -1)
                {
                    if (!OrderPosHistory.Contains(OrderPos))
                    {
                        OrderPosHistory.Add(OrderPos);
                        indexEntryHistory.Add(CurrentMode.CurrentIndex.Entry[C]);
                    }
                }
            }

            bool _screenChanged = false;
            DateTime LastOTDTouchTime = DateTime.Now;

            // The Type tested for each order is the one from the first panel entry kept for it in
            // the scan above.
            for (int z = 0; z < indexEntryHistory.Count; z++)
            {
                OrderPos = indexEntryHistory[z].OrderPos;
                switch (indexEntryHistory[z].Type)
                {
                    case OrderType.Normal:
                    case OrderType.Preview:
                        if (CVM.Orders[OrderPos].OrderSelected)
                        {
                            // Any other status leaves the order unchanged and does not set
                            // _screenChanged, though the selection is still cleared below.
                            if (CVM.Orders[OrderPos].OrderStatus == ordStatus.Complete || CVM.Orders[OrderPos].OrderStatus == ordStatus.Finalized || CVM.Orders[OrderPos].OrderStatus == ordStatus.Parked)
                            {
                                _screenChanged = true;
                                // Parked and Finalized swap with each other, while a Complete
                                // order is also moved to Parked; touching a parked order twice
                                // therefore ends in Finalized, not Complete.
                                if (CVM.Orders[OrderPos].OrderStatus == ordStatus.Parked)
                                {
                                    // unpark the order
                                    CVM.Orders[OrderPos].OrderStatus = ordStatus.Finalized;
                                }
                                else
                                {
                                    // Park the order
                                    CVM.Orders[OrderPos].OrderStatus = ordStatus.Parked;
                                }
                            }
                            // Clearing the selection whatever the status means each touch uses up
                            // the current selection.
                            CVM.Orders[OrderPos].OrderSelected = false;
                        }
                        break;
                    // A Recall entry always counts as a screen change and is deselected, whether
                    // or not it was selected, without any status change.
                    case OrderType.Recall:
                        _screenChanged = true;
                        CVM.Orders[OrderPos].OrderSelected = false;
                        break;
                }
            }

            // A redraw happens only when a status changed or a recall entry was seen.
            if (_screenChanged)
            {
                CurrentMode.DrawScreen(this);
            }
        }

        /// <summary>
        /// Same two-press pattern as forward, accepted when ParkFunction is either Park or
        /// ParkUnPark; any other setting opens the dashboard directly.
        /// </summary>
        private void Function_Park()
        {
            if ((CVM.Options.ParkFunction == ParkFunc.Park) || (CVM.Options.ParkFunction == ParkFunc.ParkUnPark))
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

        /// <summary>
        /// Uses the item last chosen by touch; an OrderPos of -1 means nothing is chosen, in which
        /// case only the redraw below happens.
        /// </summary>
        private void Function_Recipe_Touch()
        {
            if (m_Touch_LastItemSelected.OrderPos > -1)
            {
                // StartItem indexes the order's item text and recipe ID arrays; both values are
                // trimmed, while the order's RawDataType is passed on unchanged.
                string strItem = CVM.Orders[m_Touch_LastItemSelected.OrderPos].RawItemText[m_Touch_LastItemSelected.StartItem].Trim();
                string strRecipeID = CVM.Orders[m_Touch_LastItemSelected.OrderPos].Raw_Item_RecipeID[m_Touch_LastItemSelected.StartItem].Trim();
                string strOrderType = CVM.Orders[m_Touch_LastItemSelected.OrderPos].RawDataType;
                Function_RequestRecipe(strItem, strRecipeID, strOrderType);
            }
            // The redraw runs whether or not a recipe was requested.
            CurrentMode.DrawScreen(this);
        }

        /// <summary>
        /// Same two-press pattern with RecipeSelected and the Recipe setting, falling back to the
        /// dashboard for any other setting.
        /// </summary>
        private void Function_Recipe()
        {
            if (CVM.Options.ParkFunction == ParkFunc.Recipe)
            {
                if (CurrentMode.RecipeSelected)
                {
                    CurrentMode.RecipeSelected = false;
                    Function_ShowDashboard();
                }
                else
                {
                    CurrentMode.RecipeSelected = true;
                }
                CurrentMode.DrawScreen(this);
            }
            else
            {
                Function_ShowDashboard();
            }
        }

        /// <summary>
        /// The recipe flag is cleared and the screen redrawn before the picker opens, so the
        /// cleared state is already shown while the modal item picker for orderIndex is up.
        /// </summary>
        private void Function_Recipe_SelectItem(int orderIndex)
        {
            CurrentMode.RecipeSelected = false;
            CurrentMode.DrawScreen(this);
            Recipe_SelectItemForm Recipe_SelectItem = new Recipe_SelectItemForm(this, orderIndex);
            // ShowDialog blocks until the picker closes; its result is not used, and the form is
            // disposed right after it returns.
            DialogResult tmpRes = Recipe_SelectItem.ShowDialog();
            Recipe_SelectItem.Dispose();
            Recipe_SelectItem = null;
        }

        // === Dash Board Screen ===
        private void Function_ShowDashboard()
        {
            // Nothing happens unless the dashboard is enabled in the options.
            if (CVM.Options.EnableDashboard)
            {
                System.Windows.Forms.DialogResult PassWordStatus;
                PassWordStatus = System.Windows.Forms.DialogResult.OK;

                // When a password is required, a failed or cancelled entry sets the status to
                // Cancel so the dashboard does not open; the three buttons and the text box are
                // enabled after the prompt whatever its result.
                if (CVM.Options.DashRequirePassword)
                {
                    if (!PasswordForm.InputPassword(this, this.Location,this.Size))
                    {
                        PassWordStatus = System.Windows.Forms.DialogResult.Cancel;
                    }
                    button1.Enabled = true;
                    button2.Enabled = true;
                    button3.Enabled = true;
                    textBox1.Enabled = true;
                }

                if (PassWordStatus == System.Windows.Forms.DialogResult.OK)
                {
                    // m_BB is closed before the dashboard opens on Windows CE, and on any platform
                    // when not in demo mode; only in demo mode on another platform does it stay
                    // open.
                    if (API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE)
                    {
                        if (m_BB != null) m_BB.Close();
                    }
                    if (!CVM.DemoMode)
                    {
                        if (m_BB != null) m_BB.Close();
                    }
                    DialogResult tmpRes;
                    // The first call creates the dashboard and shows it modally, blocking here
                    // until it closes; the instance is kept, and later calls only make it visible,
                    // restore it from minimized and bring it forward, without blocking.
                    if (m_DashBoard == null)
                    {
                        m_DashBoard = new DashBoardForm(this);
                        tmpRes = m_DashBoard.ShowDialog();
                    }
                    else
                    {
                        m_DashBoard.Visible = true;
                        m_DashBoard.WindowState = FormWindowState.Normal;
                        m_DashBoard.BringToFront();
                    }
                }
            }
        }

        // === Preview order function ===
        private void Function_Preview(int AdvanceBy)
        {
            // Preview and recall exclude each other: moving the preview count resets RecallCount
            // to 0 and cancels a pending park selection. Example: PreviewCount 2 with AdvanceBy 1
            // becomes 3, and RecallCount becomes 0.
            if (CVM.Options.EnablePreview)
            {
                CurrentMode.PreviewCount = CurrentMode.PreviewCount + AdvanceBy;
                CurrentMode.RecallCount = 0;
                CurrentMode.ParkSelected = false;
                CurrentMode.DrawScreen(this);
            }
        }

        // === Recall order function ===
        private void Function_Recall(int AdvanceBy)
        {
            // Mirror of preview: RecallCount 0 with AdvanceBy 2 becomes 2, PreviewCount drops to 0
            // and a pending park selection is cleared.
            if (CVM.Options.EnableRecall)
            {
                CurrentMode.PreviewCount = 0;
                CurrentMode.RecallCount = CurrentMode.RecallCount + AdvanceBy;
                CurrentMode.ParkSelected = false;
                CurrentMode.DrawScreen(this);
            }
        }

        // === Clear any previewed or recalled orders and package selections ===
        private void Function_Restore()
        {
            // Deselect any packages
            for (int p = 0; p <= CVM.Orders.OrderCount; p++)
            {
                // p runs from 0 through OrderCount inclusive, so OrderCount + 1 entries are
                // deselected before the layout data is reset.
                CVM.Orders[p].OrderSelected = false;
            }

            // Restore the order previewed or recalled to their normal positions.
            CurrentMode.ResetData();

            // Redraw Screen
            CurrentMode.DrawScreen(this);
        }
    }
}
