using System;
using System.Windows.Forms;
using System.Drawing;

namespace TORNEREL
{
    public partial class ControlAdvancedOptionTab : UserControl
    {
        /// <summary>
        /// This tab writes each setting straight into CVM.Options as its control changes, with no
        /// separate apply step. Each handler covers one control.
        /// </summary>
        private void checkBox_EnableProduction_CheckStateChanged(object sender, EventArgs e)
        {
            // Checked is true for both the Checked and Indeterminate states, so a three-state box
            // that is indeterminate enables production.
            CVM.Options.EnableProduction = checkBox_EnableProduction.Checked;
        }

        private void checkBox_EnableOCS_CheckStateChanged(object sender, EventArgs e)
        {
            // This turns the order customer screen on or off as soon as the box changes.
            CVM.Options.EnableOCS = checkBox_EnableOCS.Checked;
        }

        private void comboBox_OCSFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo's item order must match the enumOCSFormat order, because the index is cast
            // directly. With no selection, SelectedIndex is -1, and that value is stored as the
            // enum value as-is.
            CVM.Options.OCSFormat = (enumOCSFormat)comboBox_OCSFormat.SelectedIndex;
        }

        private void checkBox_OCSShowAds_CheckStateChanged(object sender, EventArgs e)
        {
            // This shows or hides the advert area on the customer screen as soon as the box
            // changes.
            CVM.Options.OCSShowAds = checkBox_OCSShowAds.Checked;
        }

        private void textBox_OCSTextArea_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string[] parts = textBox_OCSTextArea.Text.Split(',');
                // This runs on every keystroke. Any text that is not four comma-separated integers
                // drops to the default rectangle. That includes fewer than four parts, a
                // non-number, or a value beyond Int32, so partly typed input briefly stores the
                // default. For example, "10, 20, 300, 400" gives X=10, Y=20, Width=300,
                // Height=400. Parts after the fourth are ignored, and negative values are accepted
                // as typed.
                CVM.Options.OCSTextArea = new Rectangle(Convert.ToInt32(parts[0].Trim()), Convert.ToInt32(parts[1].Trim()), Convert.ToInt32(parts[2].Trim()), Convert.ToInt32(parts[3].Trim()));
            }
            catch
            {
                // This is the default text area used when the field cannot be parsed: origin 0,0,
                // 500 wide and 600 high.
                CVM.Options.OCSTextArea = new Rectangle(0, 0, 500, 600);
            }
        }

        private void textBox_OCSAdArea_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string[] parts = textBox_OCSAdArea.Text.Split(',');
                // The same parsing rules as the text area apply here. Four integers are needed,
                // anything after the fourth is ignored, and any failure falls back to the default
                // below.
                CVM.Options.OCSAdArea = new Rectangle(Convert.ToInt32(parts[0].Trim()), Convert.ToInt32(parts[1].Trim()), Convert.ToInt32(parts[2].Trim()), Convert.ToInt32(parts[3].Trim()));
            }
            catch
            {
                // The default advert area starts at x=500, where the default text area ends (0 +
                // 500). At 300 wide and 600 high, the two defaults sit side by side across 800 by
                // 600.
                CVM.Options.OCSAdArea = new Rectangle(500, 0, 300, 600);
            }
        }

        private void checkBox_AllowBumpIncomplete_CheckStateChanged(object sender, EventArgs e)
        {
            // Checked means finished-order clearing is allowed before an order is complete.
            CVM.Options.AllowBumpIncomplete = checkBox_AllowBumpIncomplete.Checked;
        }

        private void checkBox_AllowUnBump_CheckStateChanged(object sender, EventArgs e)
        {
            // Checked means a cleared order can be brought back.
            CVM.Options.AllowUnBump = checkBox_AllowUnBump.Checked;
        }

        private void checkBox_ConfirmBump_CheckStateChanged(object sender, EventArgs e)
        {
            // Checked means clearing an order asks for confirmation first.
            CVM.Options.ConfirmBump = checkBox_ConfirmBump.Checked;
        }

        private void checkBox_ShowBB_CheckStateChanged(object sender, EventArgs e)
        {
            // This shows or hides the bump box as soon as the box changes.
            CVM.Options.ShowBumpBox = checkBox_ShowBB.Checked;
        }

        private void OptionListView_ItemActivate(object sender, EventArgs e)
        {
            // Acts only when exactly one item is selected, so activating several items at once
            // does nothing.
            if (OptionListView.SelectedIndices.Count == 1)
            {
                int index = OptionListView.SelectedIndices[0];
                // The item's ImageIndex doubles as the index into AllColors. The list's image list
                // must therefore stay in the same order and length as the palette, or the wrong
                // starting colour is shown.
                int idx = OptionListView.Items[index].ImageIndex;
                Color color = CVM.Colors.AllColors[idx];

                Rectangle screenBounds = RectangleToScreen(ClientRectangle);
                Point panelPos = screenBounds.Location;
                // The picker opens 200 pixels right and 41 pixels down from this control's
                // top-left corner on screen. The word-colour panels below use 340 instead, so the
                // picker sits further right for them.
                panelPos.Offset(200, 41);

                Color newColor = pickColorForm.ChooseColor(this.Owner, color, panelPos);

                // The chosen colour is applied only if it equals one of the palette entries in
                // CVM.Colors.AllColors. When the picker returns a colour outside the palette, or
                // the unchanged colour's match is the same slot, nothing in the list or options
                // changes except through that match. A non-palette colour leaves the item selected
                // and the option untouched.
                for (int i = 0; i < CVM.Colors.AllColors.Length; i++)
                    if (newColor == CVM.Colors.AllColors[i])
                    {
                        // The item is deselected before its icon changes. The new ImageIndex then
                        // shows the picked palette colour instead of the selection highlight.
                        OptionListView.Items[index].Selected = false;
                        OptionListView.Items[index].ImageIndex = i;
                        string name = OptionListView.Items[index].Text;
                        // Items are matched to options by their display text against the caption
                        // constants. Captions must be unique, because the first equal caption in
                        // this chain wins. An item whose text matches no caption and lacks the
                        // workstation prefix gets its icon updated, but no option is stored.
                        if (name == CVM.Options.Caption_Color_MonitorName) CVM.Options.Color_MonitorName = newColor;
                        else if (name == CVM.Options.Caption_Color_TimeOfDay) CVM.Options.Color_TimeOfDay = newColor;
                        else if (name == CVM.Options.Caption_Color_AvgOrderTime) CVM.Options.Color_AvgOrderTime = newColor;
                        else if (name == CVM.Options.Caption_Color_OrdersWaiting) CVM.Options.Color_OrdersWaiting = newColor;
                        else if (name == CVM.Options.Caption_Color_BumpNumbers) CVM.Options.Color_BumpNumbers = newColor;
                        else if (name == CVM.Options.Caption_Color_ServerNameText) CVM.Options.Color_ServerNameText = newColor;
                        else if (name == CVM.Options.Caption_Color_ServerNameBorder) CVM.Options.Color_ServerNameBorder = newColor;
                        else if (name == CVM.Options.Caption_Color_ServerNameFill) CVM.Options.Color_ServerNameFill = newColor;
                        else if (name == CVM.Options.Caption_Color_RevenueNameText) CVM.Options.Color_RevenueNameText = newColor;
                        else if (name == CVM.Options.Caption_Color_RevenueNameBorder) CVM.Options.Color_RevenueNameBorder = newColor;
                        else if (name == CVM.Options.Caption_Color_RevenueNameFill) CVM.Options.Color_RevenueNameFill = newColor;
                        else if (name == CVM.Options.Caption_Color_ModeNameText) CVM.Options.Color_ModeNameText = newColor;
                        else if (name == CVM.Options.Caption_Color_ModeNameBorder) CVM.Options.Color_ModeNameBorder = newColor;
                        else if (name == CVM.Options.Caption_Color_ModeNameFill) CVM.Options.Color_ModeNameFill = newColor;
                        else if (name == CVM.Options.Caption_Color_CustomerNameText) CVM.Options.Color_CustomerNameText = newColor;
                        else if (name == CVM.Options.Caption_Color_CustomerNameBorder) CVM.Options.Color_CustomerNameBorder = newColor;
                        else if (name == CVM.Options.Caption_Color_CustomerNameFill) CVM.Options.Color_CustomerNameFill = newColor;
                        else if (name == CVM.Options.Caption_Color_RemarkText) CVM.Options.Color_RemarkText = newColor;
                        else if (name == CVM.Options.Caption_Color_RemarkBorder) CVM.Options.Color_RemarkBorder = newColor;
                        else if (name == CVM.Options.Caption_Color_RemarkFill) CVM.Options.Color_RemarkFill = newColor;
                        else if (name == CVM.Options.Caption_Color_OrderHighlightBorder) CVM.Options.Color_OrderHighlightBorder = newColor;
                        else if (name == CVM.Options.Caption_Color_OrderHighlightFill) CVM.Options.Color_OrderHighlightFill = newColor;
                        else if (name == CVM.Options.Caption_Color_VoidedText) CVM.Options.Color_VoidedText = newColor;
                        else if (name == CVM.Options.Caption_Color_VoidedBorder) CVM.Options.Color_VoidedBorder = newColor;
                        else if (name == CVM.Options.Caption_Color_VoidedFill) CVM.Options.Color_VoidedFill = newColor;
                        else if (name == CVM.Options.Caption_Color_PrintFirstBorder) CVM.Options.Color_PrintFirstBorder = newColor;
                        else if (name == CVM.Options.Caption_Color_PrintFirstFill) CVM.Options.Color_PrintFirstFill = newColor;
                        else if (name == CVM.Options.Caption_Color_ParkText) CVM.Options.Color_ParkText = newColor;
                        else if (name == CVM.Options.Caption_Color_ParkBorder) CVM.Options.Color_ParkBorder = newColor;
                        else if (name == CVM.Options.Caption_Color_ParkFill) CVM.Options.Color_ParkFill = newColor;
                        else if (name == CVM.Options.Caption_Color_BreakInText) CVM.Options.Color_BreakInText = newColor;
                        else if (name == CVM.Options.Caption_Color_BreakInBorder) CVM.Options.Color_BreakInBorder = newColor;
                        else if (name == CVM.Options.Caption_Color_BreakInFill) CVM.Options.Color_BreakInFill = newColor;
                        else if (name == CVM.Options.Caption_Color_PreviewImageText) CVM.Options.Color_PreviewImageText = newColor;
                        else if (name == CVM.Options.Caption_Color_PreviewImageFill) CVM.Options.Color_PreviewImageFill = newColor;
                        else if (name == CVM.Options.Caption_Color_RecallImageText) CVM.Options.Color_RecallImageText = newColor;
                        else if (name == CVM.Options.Caption_Color_RecallImageFill) CVM.Options.Color_RecallImageFill = newColor;
                        else if (name == CVM.Options.Caption_Color_WithText) CVM.Options.Color_WithText = newColor;
                        else if (name == CVM.Options.Caption_Color_CombinedModifierLine) CVM.Options.Color_CombinedModifierLine = newColor;
                        else if (name == CVM.Options.Caption_Color_POSWhite) CVM.Options.Color_POSWhite = newColor;
                        else if (name == CVM.Options.Caption_Color_POSGreen) CVM.Options.Color_POSGreen = newColor;
                        else if (name == CVM.Options.Caption_Color_POSRed) CVM.Options.Color_POSRed = newColor;
                        else if (name == CVM.Options.Caption_Color_POSYellow) CVM.Options.Color_POSYellow = newColor;
                        else if (name == CVM.Options.Caption_Color_POSCyan) CVM.Options.Color_POSCyan = newColor;
                        else if (name == CVM.Options.Caption_Color_POSBlue) CVM.Options.Color_POSBlue = newColor;
                        else if (name == CVM.Options.Caption_Color_POSViolet) CVM.Options.Color_POSViolet = newColor;
                        else if (name == CVM.Options.Caption_Color_POSBlack) CVM.Options.Color_POSBlack = newColor;
                        else if (name == CVM.Options.Caption_Color_Custom1) CVM.Options.Color_Custom1 = newColor;
                        else if (name == CVM.Options.Caption_Color_Custom2) CVM.Options.Color_Custom2 = newColor;
                        else if (name == CVM.Options.Caption_Color_Custom3) CVM.Options.Color_Custom3 = newColor;
                        else if (name == CVM.Options.Caption_Color_Custom4) CVM.Options.Color_Custom4 = newColor;
                        else if (name == CVM.Options.Caption_Color_Custom5) CVM.Options.Color_Custom5 = newColor;
                        else if (name == CVM.Options.Caption_Color_StatusBoxText) CVM.Options.Color_StatusBoxText = newColor;
                        else if (name == CVM.Options.Caption_Color_StatusBoxBorder) CVM.Options.Color_StatusBoxBorder = newColor;
                        else if (name == CVM.Options.Caption_Color_StatusBoxFill) CVM.Options.Color_StatusBoxFill = newColor;
                        else if (name == CVM.Options.Caption_Color_StatusBoxPreview) CVM.Options.Color_StatusBoxPreview = newColor;
                        else if (name == CVM.Options.Caption_Color_StatusBoxRecall) CVM.Options.Color_StatusBoxRecall = newColor;
                        else if (name == CVM.Options.Caption_Color_StatusBoxCancelledBorder) CVM.Options.Color_StatusBoxCancelledBorder = newColor;
                        else if (name == CVM.Options.Caption_Color_StatusBoxCancelledFill) CVM.Options.Color_StatusBoxCancelledFill = newColor;
                        else if (name == CVM.Options.Caption_Color_StatusBoxWarningBorder) CVM.Options.Color_StatusBoxWarningBorder = newColor;
                        else if (name == CVM.Options.Caption_Color_StatusBoxWarningFill) CVM.Options.Color_StatusBoxWarningFill = newColor;
                        else if (name == CVM.Options.Caption_Color_StatusBoxExceededBorder) CVM.Options.Color_StatusBoxExceededBorder = newColor;
                        else if (name == CVM.Options.Caption_Color_StatusBoxExceededFill) CVM.Options.Color_StatusBoxExceededFill = newColor;
                        else if (name == CVM.Options.Caption_Color_Message_Text) CVM.Options.Color_Message_Text = newColor;
                        else if (name == CVM.Options.Caption_Color_Message_Border) CVM.Options.Color_Message_Border = newColor;
                        else if (name == CVM.Options.Caption_Color_Message_Background) CVM.Options.Color_Message_Background = newColor;
                        else if (name == CVM.Options.Caption_Color_Recipe_Text) CVM.Options.Color_Recipe_Text = newColor;
                        else if (name == CVM.Options.Caption_Color_Recipe_Border) CVM.Options.Color_Recipe_Border = newColor;
                        else if (name == CVM.Options.Caption_Color_Recipe_Background) CVM.Options.Color_Recipe_Background = newColor;
                        else if (name == CVM.Options.Caption_Color_Form_Background) CVM.Options.Color_Form_Background = newColor;
                        else if (name == CVM.Options.Caption_Color_Form_Lines) CVM.Options.Color_Form_Lines = newColor;
                        else if (name == CVM.Options.Caption_Color_Form_PanelBorder) CVM.Options.Color_Form_PanelBorder = newColor;
                        else if (name == CVM.Options.Caption_Color_Form_PanelFill) CVM.Options.Color_Form_PanelFill = newColor;
                        else if (name == CVM.Options.Caption_Color_Form_SplitLine) CVM.Options.Color_Form_SplitLine = newColor;
                        else if (name == CVM.Options.Caption_Color_Form_SumBoxLines) CVM.Options.Color_Form_SumBoxLines = newColor;
                        else if (name == CVM.Options.Caption_Color_Form_SumBoxBackground) CVM.Options.Color_Form_SumBoxBackground = newColor;
                        else if (name == CVM.Options.Caption_Color_Form_SumBoxText) CVM.Options.Color_Form_SumBoxText = newColor;
                        else if (name == CVM.Options.Caption_Color_Form_SumBoxArrows) CVM.Options.Color_Form_SumBoxArrows = newColor;
                        else if (name == CVM.Options.Caption_Color_FormNotification_Background) CVM.Options.Color_FormNotification_Background = newColor;
                        else if (name == CVM.Options.Caption_Color_FormNotification_PanelBorder) CVM.Options.Color_FormNotification_PanelBorder = newColor;
                        else if (name == CVM.Options.Caption_Color_FormNotification_PanelFill) CVM.Options.Color_FormNotification_PanelFill = newColor;
                        else if (name == CVM.Options.Caption_Color_FormNotification_Lines) CVM.Options.Color_FormNotification_Lines = newColor;
                        else if (name == CVM.Options.Caption_Color_FormNotification_Text) CVM.Options.Color_FormNotification_Text = newColor;
                        else if (name == CVM.Options.Caption_Color_FormProd_Background) CVM.Options.Color_FormProd_Background = newColor;
                        else if (name == CVM.Options.Caption_Color_FormProd_Header) CVM.Options.Color_FormProd_Header = newColor;
                        else if (name == CVM.Options.Caption_Color_FormProd_HeaderText) CVM.Options.Color_FormProd_HeaderText = newColor;
                        else if (name == CVM.Options.Caption_Color_FormProd_ItemAreaBackground) CVM.Options.Color_FormProd_ItemAreaBackground = newColor;
                        else if (name == CVM.Options.Caption_Color_FormProd_MiscText) CVM.Options.Color_FormProd_MiscText = newColor;
                        else if (name == CVM.Options.Caption_Color_FormProd_Lines) CVM.Options.Color_FormProd_Lines = newColor;
                        else if (name == CVM.Options.Caption_Color_FormProd_SepLines) CVM.Options.Color_FormProd_SepLines = newColor;
                        else if (name == CVM.Options.Caption_Color_FormProd_Selected) CVM.Options.Color_FormProd_Selected = newColor;
                        else if (name == CVM.Options.Caption_Color_FormProd_NotFired) CVM.Options.Color_FormProd_NotFired = newColor;
                        else if (name == CVM.Options.Caption_Color_FormProd_Fired) CVM.Options.Color_FormProd_Fired = newColor;
                        else if (name == CVM.Options.Caption_Color_FormProd_Bumped) CVM.Options.Color_FormProd_Bumped = newColor;
                        else if (name == CVM.Options.Caption_Color_Prep_OrderWaiting) CVM.Options.Color_Prep_OrderWaiting = newColor;
                        else if (name == CVM.Options.Caption_Color_Prep_OrderFired) CVM.Options.Color_Prep_OrderFired = newColor;
                        else if (name == CVM.Options.Caption_Color_Expo_NotFired) CVM.Options.Color_Expo_NotFired = newColor;
                        else if (name == CVM.Options.Caption_Color_Expo_Fired) CVM.Options.Color_Expo_Fired = newColor;
                        else if (name == CVM.Options.Caption_Color_Expo_Bumped) CVM.Options.Color_Expo_Bumped = newColor;
                        else if (name == CVM.Options.Caption_Color_Expo_OrderNotReady) CVM.Options.Color_Expo_OrderNotReady = newColor;
                        else if (name == CVM.Options.Caption_Color_Expo_OrderFired) CVM.Options.Color_Expo_OrderFired = newColor;
                        else if (name == CVM.Options.Caption_Color_Expo_OrderReady) CVM.Options.Color_Expo_OrderReady = newColor;
                        else if (name == CVM.Options.Caption_Color_QTItemAlreadyPrepped) CVM.Options.Color_QTItemAlreadyPrepped = newColor;
                        else if (name == CVM.Options.Caption_Color_CourseLine) CVM.Options.Color_CourseLine = newColor;
                        else if (name == CVM.Options.Caption_Color_FormOCS_Background1) CVM.Options.Color_FormOCS_Background1 = newColor;
                        else if (name == CVM.Options.Caption_Color_FormOCS_Background2) CVM.Options.Color_FormOCS_Background2 = newColor;
                        else if (name == CVM.Options.Caption_Color_FormOCS_Text) CVM.Options.Color_FormOCS_Text = newColor;
                        else if (name == CVM.Options.Caption_Color_Dash_Background1) CVM.Options.Color_Dash_Background1 = newColor;
                        else if (name == CVM.Options.Caption_Color_Dash_Background2) CVM.Options.Color_Dash_Background2 = newColor;
                        else if (name == CVM.Options.Caption_Color_Dash_Text) CVM.Options.Color_Dash_Text = newColor;
                        else if (name == CVM.Options.Caption_Color_StationClosed_Text) CVM.Options.Color_StationClosed_Text = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchPanel_Border) CVM.Options.Color_TouchPanel_Border = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchPanel_Gradient1) CVM.Options.Color_TouchPanel_Gradient1 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchPanel_Gradient2) CVM.Options.Color_TouchPanel_Gradient2 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton1_Border) CVM.Options.Color_TouchButton1_Border = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton1_Gradient1) CVM.Options.Color_TouchButton1_Gradient1 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton1_Gradient2) CVM.Options.Color_TouchButton1_Gradient2 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton1_Text) CVM.Options.Color_TouchButton1_Text = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton2_Border) CVM.Options.Color_TouchButton2_Border = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton2_Gradient1) CVM.Options.Color_TouchButton2_Gradient1 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton2_Gradient2) CVM.Options.Color_TouchButton2_Gradient2 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton2_Text) CVM.Options.Color_TouchButton2_Text = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton3_Border) CVM.Options.Color_TouchButton3_Border = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton3_Gradient1) CVM.Options.Color_TouchButton3_Gradient1 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton3_Gradient2) CVM.Options.Color_TouchButton3_Gradient2 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton3_Text) CVM.Options.Color_TouchButton3_Text = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton4_Border) CVM.Options.Color_TouchButton4_Border = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton4_Gradient1) CVM.Options.Color_TouchButton4_Gradient1 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton4_Gradient2) CVM.Options.Color_TouchButton4_Gradient2 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton4_Text) CVM.Options.Color_TouchButton4_Text = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton5_Border) CVM.Options.Color_TouchButton5_Border = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton5_Gradient1) CVM.Options.Color_TouchButton5_Gradient1 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton5_Gradient2) CVM.Options.Color_TouchButton5_Gradient2 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton5_Text) CVM.Options.Color_TouchButton5_Text = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton6_Border) CVM.Options.Color_TouchButton6_Border = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton6_Gradient1) CVM.Options.Color_TouchButton6_Gradient1 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton6_Gradient2) CVM.Options.Color_TouchButton6_Gradient2 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton6_Text) CVM.Options.Color_TouchButton6_Text = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton7_Border) CVM.Options.Color_TouchButton7_Border = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton7_Gradient1) CVM.Options.Color_TouchButton7_Gradient1 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton7_Gradient2) CVM.Options.Color_TouchButton7_Gradient2 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton7_Text) CVM.Options.Color_TouchButton7_Text = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton8_Border) CVM.Options.Color_TouchButton8_Border = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton8_Gradient1) CVM.Options.Color_TouchButton8_Gradient1 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton8_Gradient2) CVM.Options.Color_TouchButton8_Gradient2 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton8_Text) CVM.Options.Color_TouchButton8_Text = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton9_Border) CVM.Options.Color_TouchButton9_Border = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton9_Gradient1) CVM.Options.Color_TouchButton9_Gradient1 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton9_Gradient2) CVM.Options.Color_TouchButton9_Gradient2 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton9_Text) CVM.Options.Color_TouchButton9_Text = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton10_Border) CVM.Options.Color_TouchButton10_Border = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton10_Gradient1) CVM.Options.Color_TouchButton10_Gradient1 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton10_Gradient2) CVM.Options.Color_TouchButton10_Gradient2 = newColor;
                        else if (name == CVM.Options.Caption_Color_TouchButton10_Text) CVM.Options.Color_TouchButton10_Text = newColor;
                        else if (name == CVM.Options.Caption_Color_StaffingLevel_Text) CVM.Options.Color_StaffingLevel_Text = newColor;
                        else if (name == CVM.Options.Caption_Color_StaffingLevel_Border) CVM.Options.Color_StaffingLevel_Border = newColor;
                        else if (name == CVM.Options.Caption_Color_StaffingLevel_Fill) CVM.Options.Color_StaffingLevel_Fill = newColor;
                        else if (name.StartsWith(CVM.Options.Caption_Color_ByWorkstation))
                        {
                            // The text after the workstation caption prefix is skipped by its
                            // length plus one separator character, and the rest is read as a
                            // 1-based station number. For example, the prefix followed by one
                            // separator and "3" gives 3, which writes slot 2 of
                            // StatusBoxColorByWS. A suffix that is not a number throws here, and
                            // nothing in this method catches it. A number of 0, or one past the
                            // array length, is out of range.
                            int useStationIndex = Convert.ToInt32(name.Substring(CVM.Options.Caption_Color_ByWorkstation.Length + 1));
                            // The station number is 1-based in the caption, while
                            // StatusBoxColorByWS is 0-based, hence the minus one.
                            CVM.Options.StatusBoxColorByWS[useStationIndex - 1] = newColor;                            
                        }
                        // Only the first matching palette slot is used. If AllColors held the same
                        // colour twice, the lower index would always win for the icon.
                        break;
                    }
            }
        }

        private void textBox_ColorByText0_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // Backspace (character code 8) is always let through, so the text can still be
            // shortened once it is at the 20-character limit. The limit is applied only to typed
            // keys, because KeyPress does not see pasted text. The handler uses the sender rather
            // than a fixed box, so it can serve every word box.
            if (e.KeyChar != 8) //Backspace
                if (textBox.Text.Length >= 20)
                {
                    // Marking the key handled drops the character, which keeps typed entries at no
                    // more than 20 characters.
                    e.Handled = true;
                }
        }

        private void textBox_ColorByText0_TextChanged(object sender, EventArgs e)
        {
            // Stored trimmed, so leading and trailing spaces typed in the box never reach the
            // matching text. A blank box stores an empty string in slot 0. Boxes 0 to 9 map
            // one-to-one onto slots 0 to 9, so StatusBoxColorByText_String needs at least ten
            // entries.
            CVM.Options.StatusBoxColorByText_String[0] = textBox_ColorByText0.Text.Trim();
        }

        private void textBox_ColorByText1_TextChanged(object sender, EventArgs e)
        {
            // The same trimmed storage as slot 0 applies here, for slot 1.
            CVM.Options.StatusBoxColorByText_String[1] = textBox_ColorByText1.Text.Trim();
        }

        private void textBox_ColorByText2_TextChanged(object sender, EventArgs e)
        {
            CVM.Options.StatusBoxColorByText_String[2] = textBox_ColorByText2.Text.Trim();
        }

        private void textBox_ColorByText3_TextChanged(object sender, EventArgs e)
        {
            CVM.Options.StatusBoxColorByText_String[3] = textBox_ColorByText3.Text.Trim();
        }

        private void textBox_ColorByText4_TextChanged(object sender, EventArgs e)
        {
            CVM.Options.StatusBoxColorByText_String[4] = textBox_ColorByText4.Text.Trim();
        }

        private void textBox_ColorByText5_TextChanged(object sender, EventArgs e)
        {
            CVM.Options.StatusBoxColorByText_String[5] = textBox_ColorByText5.Text.Trim();
        }

        private void textBox_ColorByText6_TextChanged(object sender, EventArgs e)
        {
            CVM.Options.StatusBoxColorByText_String[6] = textBox_ColorByText6.Text.Trim();
        }

        private void textBox_ColorByText7_TextChanged(object sender, EventArgs e)
        {
            CVM.Options.StatusBoxColorByText_String[7] = textBox_ColorByText7.Text.Trim();
        }

        private void textBox_ColorByText8_TextChanged(object sender, EventArgs e)
        {
            CVM.Options.StatusBoxColorByText_String[8] = textBox_ColorByText8.Text.Trim();
        }

        private void textBox_ColorByText9_TextChanged(object sender, EventArgs e)
        {
            CVM.Options.StatusBoxColorByText_String[9] = textBox_ColorByText9.Text.Trim();
        }

        private void checkBox_MatchServerTextColor_CheckStateChanged(object sender, EventArgs e)
        {
            // This stores the checked state for matching the server text colour, with
            // Indeterminate counting as checked.
            CVM.Options.MatchServerTextColor = checkBox_MatchServerTextColor.Checked;
        }

        private void checkBox_MatchRevenueTextColor_CheckStateChanged(object sender, EventArgs e)
        {
            // This stores the checked state for matching the revenue text colour, with
            // Indeterminate counting as checked.
            CVM.Options.MatchRevenueTextColor = checkBox_MatchRevenueTextColor.Checked;
        }

        private void checkBox_MatchModeTextColor_CheckStateChanged(object sender, EventArgs e)
        {
            // This stores the checked state for matching the mode text colour, with Indeterminate
            // counting as checked.
            CVM.Options.MatchModeTextColor = checkBox_MatchModeTextColor.Checked;
        }

        private void panel_Color0_DoubleClick(object sender, EventArgs e)
        {
            // This uses the same screen anchor as the colour list, but a 340-pixel horizontal
            // offset, so the picker opens beside the word-colour panels.
            Rectangle screenBounds = RectangleToScreen(ClientRectangle);
            Point panelPos = screenBounds.Location;
            panelPos.Offset(340, 41);
            // Unlike the colour list, this path has no palette check. Whatever colour the picker
            // returns is accepted for the word's status box colour.
            Color newColor = pickColorForm.ChooseColor(this.Owner, CVM.Options.StatusBoxColorByText_Color[0], panelPos);
            // Both the panel and the option are written only when the colour actually changed. The
            // panel's BackColor is the only visible copy of the option, so the two must be updated
            // together.
            if (CVM.Options.StatusBoxColorByText_Color[0] != newColor)
            {
                panel_Color0.BackColor = newColor;
                CVM.Options.StatusBoxColorByText_Color[0] = newColor;
            }
        }

        private void panel_Color1_DoubleClick(object sender, EventArgs e)
        {
            Rectangle screenBounds = RectangleToScreen(ClientRectangle);
            Point panelPos = screenBounds.Location;
            panelPos.Offset(340, 41);
            Color newColor = pickColorForm.ChooseColor(this.Owner, CVM.Options.StatusBoxColorByText_Color[1], panelPos);
            // The same change-only write as panel 0 applies, with slot 1 and its own panel kept in
            // sync.
            if (CVM.Options.StatusBoxColorByText_Color[1] != newColor)
            {
                panel_Color1.BackColor = newColor;
                CVM.Options.StatusBoxColorByText_Color[1] = newColor;
            }
        }

        private void panel_Color2_DoubleClick(object sender, EventArgs e)
        {
            Rectangle screenBounds = RectangleToScreen(ClientRectangle);
            Point panelPos = screenBounds.Location;
            panelPos.Offset(340, 41);
            Color newColor = pickColorForm.ChooseColor(this.Owner, CVM.Options.StatusBoxColorByText_Color[2], panelPos);
            if (CVM.Options.StatusBoxColorByText_Color[2] != newColor)
            {
                panel_Color2.BackColor = newColor;
                CVM.Options.StatusBoxColorByText_Color[2] = newColor;
            }
        }

        private void panel_Color3_DoubleClick(object sender, EventArgs e)
        {
            Rectangle screenBounds = RectangleToScreen(ClientRectangle);
            Point panelPos = screenBounds.Location;
            panelPos.Offset(340, 41);
            Color newColor = pickColorForm.ChooseColor(this.Owner, CVM.Options.StatusBoxColorByText_Color[3], panelPos);
            if (CVM.Options.StatusBoxColorByText_Color[3] != newColor)
            {
                panel_Color3.BackColor = newColor;
                CVM.Options.StatusBoxColorByText_Color[3] = newColor;
            }
        }

        private void panel_Color4_DoubleClick(object sender, EventArgs e)
        {
            Rectangle screenBounds = RectangleToScreen(ClientRectangle);
            Point panelPos = screenBounds.Location;
            panelPos.Offset(340, 41);
            Color newColor = pickColorForm.ChooseColor(this.Owner, CVM.Options.StatusBoxColorByText_Color[4], panelPos);
            if (CVM.Options.StatusBoxColorByText_Color[4] != newColor)
            {
                panel_Color4.BackColor = newColor;
                CVM.Options.StatusBoxColorByText_Color[4] = newColor;
            }
        }

        private void panel_Color5_DoubleClick(object sender, EventArgs e)
        {
            Rectangle screenBounds = RectangleToScreen(ClientRectangle);
            Point panelPos = screenBounds.Location;
            panelPos.Offset(340, 41);
            Color newColor = pickColorForm.ChooseColor(this.Owner, CVM.Options.StatusBoxColorByText_Color[5], panelPos);
            if (CVM.Options.StatusBoxColorByText_Color[5] != newColor)
            {
                panel_Color5.BackColor = newColor;
                CVM.Options.StatusBoxColorByText_Color[5] = newColor;
            }
        }


        private void panel_Color6_DoubleClick(object sender, EventArgs e)
        {
            Rectangle screenBounds = RectangleToScreen(ClientRectangle);
            Point panelPos = screenBounds.Location;
            panelPos.Offset(340, 41);
            Color newColor = pickColorForm.ChooseColor(this.Owner, CVM.Options.StatusBoxColorByText_Color[6], panelPos);
            if (CVM.Options.StatusBoxColorByText_Color[6] != newColor)
            {
                panel_Color6.BackColor = newColor;
                CVM.Options.StatusBoxColorByText_Color[6] = newColor;
            }
        }

        private void panel_Color7_DoubleClick(object sender, EventArgs e)
        {
            Rectangle screenBounds = RectangleToScreen(ClientRectangle);
            Point panelPos = screenBounds.Location;
            panelPos.Offset(340, 41);
            Color newColor = pickColorForm.ChooseColor(this.Owner, CVM.Options.StatusBoxColorByText_Color[7], panelPos);
            if (CVM.Options.StatusBoxColorByText_Color[7] != newColor)
            {
                // Panel 7 is the last word-colour panel handled here, so slots 8 and 9 of
                // StatusBoxColorByText_Color are not set from this tab. Their text boxes are still
                // stored above.
                panel_Color7.BackColor = newColor;
                CVM.Options.StatusBoxColorByText_Color[7] = newColor;
            }
        }
    }
}
