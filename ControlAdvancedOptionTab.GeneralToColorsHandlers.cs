/*
 * Keeps the shared option object CVM.Options in step with the controls of the advanced options
 * tab. Each event handler reads the control that raised it and writes the matching option at once,
 * with no separate apply step. Check boxes copy Checked, and list boxes turn SelectedIndex into an
 * enum or a number, sometimes shifted by one or padded to two digits. Text boxes either copy their
 * text or parse it with Convert.ToInt32; on a failed parse they keep the previous value, except
 * the two OCS areas, which fall back to a fixed rectangle. Colors are picked through
 * pickColorForm.ChooseColor, opened at a fixed offset from this control's screen position, and
 * KeyPress filters drop keys before the matching TextChanged handler sees the text. The default
 * button resets every option, reapplies the version limits and only then refills the controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TORNEREL
{
    public partial class ControlAdvancedOptionTab : UserControl
    {
        /// <summary>
        /// Each CheckStateChanged handler here runs whenever its box changes, whether from a click
        /// or from code setting Checked or CheckState. Filling the controls from code therefore
        /// also runs these handlers and writes the same values straight back into CVM.Options.
        /// </summary>
        private void checkBox_EnableProduction_CheckStateChanged(object sender, EventArgs e)
        {
            // Checked reads true for both the Checked and the Indeterminate states, so only an
            // unchecked box stores false.
            CVM.Options.EnableProduction = checkBox_EnableProduction.Checked;
        }

        /// <summary>
        /// EnableOCS is stored on its own. Turning it off leaves the OCS format, ad flag and area
        /// rectangles below exactly as they were.
        /// </summary>
        private void checkBox_EnableOCS_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.EnableOCS = checkBox_EnableOCS.Checked;
        }

        /// <summary>
        /// The index is cast straight to enumOCSFormat without any range check, so the format list
        /// must hold its entries in that enum's order.
        /// </summary>
        private void comboBox_OCSFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected, SelectedIndex is -1, and that value is cast and stored
            // unchanged.
            CVM.Options.OCSFormat = (enumOCSFormat)comboBox_OCSFormat.SelectedIndex;
        }

        /// <summary>
        /// OCSShowAds is a flag stored apart from OCSAdArea, which keeps its rectangle whether ads
        /// are shown or not.
        /// </summary>
        private void checkBox_OCSShowAds_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.OCSShowAds = checkBox_OCSShowAds.Checked;
        }

        /// <summary>
        /// Runs on every keystroke and reads the text as four comma-separated integers in x, y,
        /// width, height order, which is the argument order of the Rectangle constructor.
        /// </summary>
        private void textBox_OCSTextArea_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Split keeps empty pieces. For example, "10,,20,30" gives four parts with an
                // empty second part, and converting that part throws, which sends control to the
                // fallback.
                string[] parts = textBox_OCSTextArea.Text.Split(',');
                // For example, "10, 20, 480, 600" becomes a rectangle at 10,20 that is 480 wide
                // and 600 high. Trim lets spaces sit around the commas, and a fifth or later part
                // is ignored. Fewer than four parts throw IndexOutOfRangeException, and a
                // non-number or a value outside Int32 range throws as well.
                CVM.Options.OCSTextArea = new Rectangle(Convert.ToInt32(parts[0].Trim()), Convert.ToInt32(parts[1].Trim()), Convert.ToInt32(parts[2].Trim()), Convert.ToInt32(parts[3].Trim()));
            }
            catch
            {
                // Any failure, including the half-typed text seen between keystrokes such as
                // "10,2", replaces the option with this 500 by 600 rectangle at the origin instead
                // of keeping the previous value. The text box itself still shows what was typed.
                CVM.Options.OCSTextArea = new Rectangle(0, 0, 500, 600);
            }
        }

        /// <summary>
        /// Uses the same four-integer parse and the same catch-all as the text area, but for the ad
        /// area and with its own fallback.
        /// </summary>
        private void textBox_OCSAdArea_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty box gives one empty part, so the first conversion throws and the
                // fallback is stored.
                string[] parts = textBox_OCSAdArea.Text.Split(',');
                // Negative numbers pass the parse, so "-10,0,300,600" is stored as a rectangle
                // that starts 10 pixels left of the origin.
                CVM.Options.OCSAdArea = new Rectangle(Convert.ToInt32(parts[0].Trim()), Convert.ToInt32(parts[1].Trim()), Convert.ToInt32(parts[2].Trim()), Convert.ToInt32(parts[3].Trim()));
            }
            catch
            {
                // The fallback starts at x 500, where the 500-wide fallback text area ends, and is
                // 300 wide and 600 high. The two fallback rectangles therefore sit side by side
                // and together span 800 by 600.
                CVM.Options.OCSAdArea = new Rectangle(500, 0, 300, 600);
            }
        }

        /// <summary>
        /// Each of the next four bump-related handlers copies one box into its own option.
        /// </summary>
        private void checkBox_AllowBumpIncomplete_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.AllowBumpIncomplete = checkBox_AllowBumpIncomplete.Checked;
        }

        /// <summary>
        /// AllowUnBump is written only from this box.
        /// </summary>
        private void checkBox_AllowUnBump_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.AllowUnBump = checkBox_AllowUnBump.Checked;
        }

        /// <summary>
        /// ConfirmBump takes the box state directly, Indeterminate included as true.
        /// </summary>
        private void checkBox_ConfirmBump_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.ConfirmBump = checkBox_ConfirmBump.Checked;
        }

        /// <summary>
        /// The box named ShowBB writes the option named ShowBumpBox.
        /// </summary>
        private void checkBox_ShowBB_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.ShowBumpBox = checkBox_ShowBB.Checked;
        }

        /// <summary>
        /// Opens the color picker for the activated entry of the color list. If the chosen color is
        /// one of the palette colors, it records that color both as the entry's swatch and in the
        /// option named by the entry's caption.
        /// </summary>
        private void OptionListView_ItemActivate(object sender, EventArgs e)
        {
            // Activation with no selected item or with several selected items does nothing, so
            // only a single selected entry is ever edited.
            if (OptionListView.SelectedIndices.Count == 1)
            {
                // index is the entry's position in the list. It is used to reach the entry again
                // after the picker closes.
                int index = OptionListView.SelectedIndices[0];
                // The entry's ImageIndex is used as its slot in CVM.Colors.AllColors, so the
                // swatch image and the palette must share one order for the picker to start from
                // the color shown.
                int idx = OptionListView.Items[index].ImageIndex;
                // An ImageIndex outside the bounds of AllColors throws here, so every entry needs
                // an image index that is a valid palette slot.
                Color color = CVM.Colors.AllColors[idx];

                // RectangleToScreen converts this control's client area into screen coordinates,
                // so the picker position follows the control wherever the form is moved.
                Rectangle screenBounds = RectangleToScreen(ClientRectangle);
                // panelPos starts at the top-left corner of the client area on screen.
                Point panelPos = screenBounds.Location;
                // The picker opens 200 pixels right of and 41 pixels below that corner.
                panelPos.Offset(200, 41);

                // ChooseColor receives the owner form, the current color as the starting choice
                // and the screen position, and returns the color to apply.
                Color newColor = pickColorForm.ChooseColor(this.Owner, color, panelPos);

                // A linear search matches the result against the palette. A color that is not in
                // AllColors changes nothing: neither the swatch nor any option is touched.
                for (int i = 0; i < CVM.Colors.AllColors.Length; i++)
                    if (newColor == CVM.Colors.AllColors[i])
                    {
                        // The entry is deselected and its ImageIndex is moved to the matched slot
                        // i, which redraws the entry with the swatch of the new color.
                        OptionListView.Items[index].Selected = false;
                        OptionListView.Items[index].ImageIndex = i;
                        // The entry's visible text decides which option is set. The comparisons
                        // are ordinal and case-sensitive, so each caption in the list must equal
                        // its Caption_ string exactly.
                        string name = OptionListView.Items[index].Text;
                        // The chain stops at the first caption that matches. Text that matches
                        // none of the captions leaves every option unchanged, even though the
                        // swatch has already been moved to the new slot.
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
                        else if (name == CVM.Options.Caption_Color_Course1Line) CVM.Options.Color_Course1Line = newColor;
                        else if (name == CVM.Options.Caption_Color_Course2Line) CVM.Options.Color_Course2Line = newColor;
                        else if (name == CVM.Options.Caption_Color_Course3Line) CVM.Options.Color_Course3Line = newColor;
                        else if (name == CVM.Options.Caption_Color_Course4Line) CVM.Options.Color_Course4Line = newColor;
                        else if (name == CVM.Options.Caption_Color_Course5Line) CVM.Options.Color_Course5Line = newColor;
                        else if (name == CVM.Options.Caption_Color_Course6Line) CVM.Options.Color_Course6Line = newColor;
                        else if (name == CVM.Options.Caption_Color_Course7Line) CVM.Options.Color_Course7Line = newColor;
                        else if (name == CVM.Options.Caption_Color_Course8Line) CVM.Options.Color_Course8Line = newColor;
                        else if (name == CVM.Options.Caption_Color_Course9Line) CVM.Options.Color_Course9Line = newColor;
                        else if (name == CVM.Options.Caption_Color_Course10Line) CVM.Options.Color_Course10Line = newColor;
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
                            // Per-workstation entries are tested last, after every exact caption,
                            // and their text is the ByWorkstation caption, one separator character
                            // and a station number; the +1 skips the separator. For that caption
                            // followed by a space and 3, Substring yields "3". Text after the
                            // separator must be a plain integer.
                            int useStationIndex = Convert.ToInt32(name.Substring(CVM.Options.Caption_Color_ByWorkstation.Length + 1));
                            // Station numbers start at 1 and the array starts at 0, so station 3
                            // is written to StatusBoxColorByWS[2].
                            CVM.Options.StatusBoxColorByWS[useStationIndex - 1] = newColor;                            
                        }
                        // break ends the palette search after the first matching slot. If
                        // AllColors held the same color twice, the swatch would use the lower
                        // index.
                        break;
                    }
            }
        }

        /// <summary>
        /// Caps the text at 20 characters by dropping any key other than backspace once the box
        /// already holds 20. It reads the box from sender rather than from a field, so it works for
        /// whichever text box it is attached to.
        /// </summary>
        private void textBox_ColorByText0_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The cast requires the sender to be a TextBox. Attaching this handler to any other
            // control type would throw here.
            TextBox textBox = (TextBox)sender;
            // Key code 8 is backspace. It is always let through, so a full box can still be
            // shortened.
            if (e.KeyChar != 8) //Backspace
                if (textBox.Text.Length >= 20)
                {
                    // Setting Handled drops the key before it reaches the text, so a 21st
                    // character never appears and TextChanged does not run for it.
                    e.Handled = true;
                }
        }

        /// <summary>
        /// Text box n writes slot n of StatusBoxColorByText_String. The panel with the same number
        /// writes slot n of StatusBoxColorByText_Color.
        /// </summary>
        private void textBox_ColorByText0_TextChanged(object sender, EventArgs e)
        {
            // Trim strips leading and trailing white space, so "  Rush " is stored as "Rush" while
            // the box keeps showing what was typed. An entry of only spaces is stored as an empty
            // string.
            CVM.Options.StatusBoxColorByText_String[0] = textBox_ColorByText0.Text.Trim();
        }

        /// <summary>
        /// Writes slot 1, trimmed the same way as slot 0.
        /// </summary>
        private void textBox_ColorByText1_TextChanged(object sender, EventArgs e)
        {
            CVM.Options.StatusBoxColorByText_String[1] = textBox_ColorByText1.Text.Trim();
        }

        /// <summary>
        /// Writes slot 2, trimmed.
        /// </summary>
        private void textBox_ColorByText2_TextChanged(object sender, EventArgs e)
        {
            CVM.Options.StatusBoxColorByText_String[2] = textBox_ColorByText2.Text.Trim();
        }

        /// <summary>
        /// Each of these handlers has its slot index written as a literal, so renumbering a text
        /// box means changing that literal as well.
        /// </summary>
        private void textBox_ColorByText3_TextChanged(object sender, EventArgs e)
        {
            CVM.Options.StatusBoxColorByText_String[3] = textBox_ColorByText3.Text.Trim();
        }

        /// <summary>
        /// Writes slot 4, trimmed.
        /// </summary>
        private void textBox_ColorByText4_TextChanged(object sender, EventArgs e)
        {
            CVM.Options.StatusBoxColorByText_String[4] = textBox_ColorByText4.Text.Trim();
        }

        /// <summary>
        /// Writes slot 5, trimmed.
        /// </summary>
        private void textBox_ColorByText5_TextChanged(object sender, EventArgs e)
        {
            CVM.Options.StatusBoxColorByText_String[5] = textBox_ColorByText5.Text.Trim();
        }

        /// <summary>
        /// Writes slot 6, trimmed.
        /// </summary>
        private void textBox_ColorByText6_TextChanged(object sender, EventArgs e)
        {
            CVM.Options.StatusBoxColorByText_String[6] = textBox_ColorByText6.Text.Trim();
        }

        /// <summary>
        /// Writes slot 7, trimmed.
        /// </summary>
        private void textBox_ColorByText7_TextChanged(object sender, EventArgs e)
        {
            CVM.Options.StatusBoxColorByText_String[7] = textBox_ColorByText7.Text.Trim();
        }

        /// <summary>
        /// Writes slot 8, trimmed.
        /// </summary>
        private void textBox_ColorByText8_TextChanged(object sender, EventArgs e)
        {
            CVM.Options.StatusBoxColorByText_String[8] = textBox_ColorByText8.Text.Trim();
        }

        /// <summary>
        /// Writes slot 9, which is the highest index written by the text boxes.
        /// </summary>
        private void textBox_ColorByText9_TextChanged(object sender, EventArgs e)
        {
            CVM.Options.StatusBoxColorByText_String[9] = textBox_ColorByText9.Text.Trim();
        }

        /// <summary>
        /// The three Match...TextColor options are copied independently, each from its own box.
        /// </summary>
        private void checkBox_MatchServerTextColor_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.MatchServerTextColor = checkBox_MatchServerTextColor.Checked;
        }

        /// <summary>
        /// Copies the revenue text color matching flag.
        /// </summary>
        private void checkBox_MatchRevenueTextColor_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.MatchRevenueTextColor = checkBox_MatchRevenueTextColor.Checked;
        }

        /// <summary>
        /// Copies the mode text color matching flag.
        /// </summary>
        private void checkBox_MatchModeTextColor_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.MatchModeTextColor = checkBox_MatchModeTextColor.Checked;
        }

        /// <summary>
        /// Double-clicking the panel picks the color for slot 0, and the panel's background is the
        /// visible swatch for that slot.
        /// </summary>
        private void panel_Color0_DoubleClick(object sender, EventArgs e)
        {
            // The same screen conversion as in the color list keeps the picker next to this
            // control.
            Rectangle screenBounds = RectangleToScreen(ClientRectangle);
            Point panelPos = screenBounds.Location;
            // The offset here is 340 pixels right and 41 down, further right than the 200 used by
            // the color list.
            panelPos.Offset(340, 41);
            // The slot's current color is passed in as the starting choice.
            Color newColor = pickColorForm.ChooseColor(this.Owner, CVM.Options.StatusBoxColorByText_Color[0], panelPos);
            // A result equal to the current color changes nothing. Color equality compares how the
            // color was made as well as its ARGB value, so Color.Red and Color.FromArgb(255, 255,
            // 0, 0) count as different colors and would be stored.
            if (CVM.Options.StatusBoxColorByText_Color[0] != newColor)
            {
                // The panel is recolored and the option is stored together, so the swatch always
                // shows the saved color.
                panel_Color0.BackColor = newColor;
                CVM.Options.StatusBoxColorByText_Color[0] = newColor;
            }
        }

        /// <summary>
        /// Works the same way as panel 0, for slot 1.
        /// </summary>
        private void panel_Color1_DoubleClick(object sender, EventArgs e)
        {
            Rectangle screenBounds = RectangleToScreen(ClientRectangle);
            Point panelPos = screenBounds.Location;
            panelPos.Offset(340, 41);
            // Slot 1's current color is the starting choice.
            Color newColor = pickColorForm.ChooseColor(this.Owner, CVM.Options.StatusBoxColorByText_Color[1], panelPos);
            if (CVM.Options.StatusBoxColorByText_Color[1] != newColor)
            {
                panel_Color1.BackColor = newColor;
                CVM.Options.StatusBoxColorByText_Color[1] = newColor;
            }
        }

        /// <summary>
        /// Works the same way as panel 0, for slot 2.
        /// </summary>
        private void panel_Color2_DoubleClick(object sender, EventArgs e)
        {
            Rectangle screenBounds = RectangleToScreen(ClientRectangle);
            Point panelPos = screenBounds.Location;
            panelPos.Offset(340, 41);
            // Slot 2's current color is the starting choice.
            Color newColor = pickColorForm.ChooseColor(this.Owner, CVM.Options.StatusBoxColorByText_Color[2], panelPos);
            if (CVM.Options.StatusBoxColorByText_Color[2] != newColor)
            {
                panel_Color2.BackColor = newColor;
                CVM.Options.StatusBoxColorByText_Color[2] = newColor;
            }
        }

        /// <summary>
        /// Works the same way as panel 0, for slot 3.
        /// </summary>
        private void panel_Color3_DoubleClick(object sender, EventArgs e)
        {
            Rectangle screenBounds = RectangleToScreen(ClientRectangle);
            Point panelPos = screenBounds.Location;
            panelPos.Offset(340, 41);
            // Slot 3's current color is the starting choice.
            Color newColor = pickColorForm.ChooseColor(this.Owner, CVM.Options.StatusBoxColorByText_Color[3], panelPos);
            if (CVM.Options.StatusBoxColorByText_Color[3] != newColor)
            {
                panel_Color3.BackColor = newColor;
                CVM.Options.StatusBoxColorByText_Color[3] = newColor;
            }
        }

        /// <summary>
        /// Works the same way as panel 0, for slot 4.
        /// </summary>
        private void panel_Color4_DoubleClick(object sender, EventArgs e)
        {
            Rectangle screenBounds = RectangleToScreen(ClientRectangle);
            Point panelPos = screenBounds.Location;
            panelPos.Offset(340, 41);
            // Slot 4's current color is the starting choice.
            Color newColor = pickColorForm.ChooseColor(this.Owner, CVM.Options.StatusBoxColorByText_Color[4], panelPos);
            if (CVM.Options.StatusBoxColorByText_Color[4] != newColor)
            {
                panel_Color4.BackColor = newColor;
                CVM.Options.StatusBoxColorByText_Color[4] = newColor;
            }
        }

        /// <summary>
        /// Works the same way as panel 0, for slot 5.
        /// </summary>
        private void panel_Color5_DoubleClick(object sender, EventArgs e)
        {
            Rectangle screenBounds = RectangleToScreen(ClientRectangle);
            Point panelPos = screenBounds.Location;
            panelPos.Offset(340, 41);
            // Slot 5's current color is the starting choice.
            Color newColor = pickColorForm.ChooseColor(this.Owner, CVM.Options.StatusBoxColorByText_Color[5], panelPos);
            if (CVM.Options.StatusBoxColorByText_Color[5] != newColor)
            {
                panel_Color5.BackColor = newColor;
                CVM.Options.StatusBoxColorByText_Color[5] = newColor;
            }
        }


        /// <summary>
        /// Works the same way as panel 0, for slot 6.
        /// </summary>
        private void panel_Color6_DoubleClick(object sender, EventArgs e)
        {
            Rectangle screenBounds = RectangleToScreen(ClientRectangle);
            Point panelPos = screenBounds.Location;
            panelPos.Offset(340, 41);
            // Slot 6's current color is the starting choice.
            Color newColor = pickColorForm.ChooseColor(this.Owner, CVM.Options.StatusBoxColorByText_Color[6], panelPos);
            if (CVM.Options.StatusBoxColorByText_Color[6] != newColor)
            {
                panel_Color6.BackColor = newColor;
                CVM.Options.StatusBoxColorByText_Color[6] = newColor;
            }
        }

        /// <summary>
        /// Works the same way as panel 0, for slot 7. Each panel handler repeats the index in four
        /// places, and all four must change together.
        /// </summary>
        private void panel_Color7_DoubleClick(object sender, EventArgs e)
        {
            Rectangle screenBounds = RectangleToScreen(ClientRectangle);
            Point panelPos = screenBounds.Location;
            panelPos.Offset(340, 41);
            // Slot 7's current color is the starting choice.
            Color newColor = pickColorForm.ChooseColor(this.Owner, CVM.Options.StatusBoxColorByText_Color[7], panelPos);
            if (CVM.Options.StatusBoxColorByText_Color[7] != newColor)
            {
                panel_Color7.BackColor = newColor;
                CVM.Options.StatusBoxColorByText_Color[7] = newColor;
            }
        }

        // The handlers below follow the same pattern: each writes its control into the option that
        // SetValues reads for that control, converted back the way SetValues converts it.

        // General tab

        private void comboBox_IP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The address is stored as the text shown, which is the adapter address picked from the
            // list.
            CVM.Options.NetworkIP = comboBox_IP.Text;
        }

        private void comboBox_DeviceID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list text is already padded to two digits, so "07" is stored for station 7.
            CVM.Options.DeviceID = comboBox_DeviceID.Text;
        }

        /// <summary>
        /// The group is stored as the displayed list text, not as an index.
        /// </summary>
        private void comboBox_NetworkGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.NetworkGroupID = comboBox_NetworkGroup.Text;
        }

        private void comboBox_Language_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list order must match the LanguageType values.
            CVM.Options.Language = (LanguageType)comboBox_Language.SelectedIndex;
        }

        /// <summary>
        /// PadLeft only pads shorter strings, so index 9 gives 10 and stays "10", while index 0
        /// gives "01".
        /// </summary>
        private void comboBox_FunctionsAs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // FunctionsAs is stored from 1 as two digits, so index 0 stores "01", the form
            // SetValues reads back and the callers compare against.
            CVM.Options.FunctionsAs = (comboBox_FunctionsAs.SelectedIndex + 1).ToString().PadLeft(2, '0');
        }

        private void comboBox_SpanLetter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "None" and letters A to D are 1 to 4, the value SetValues uses as the
            // index.
            CVM.Options.SpanLetter = comboBox_SpanLetter.SelectedIndex;
        }

        /// <summary>
        /// For example, index 2 stores ScreenMode value 3.
        /// </summary>
        private void comboBox_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ScreenMode starts at 1 while the list starts at 0, so index 0 stores ThreeByOne.
            CVM.Options.DefaultScreenMode = (ScreenMode)(comboBox_Mode.SelectedIndex + 1);
        }

        /// <summary>
        /// The date part is DateTime.Today at the moment of selection, so the stored value is
        /// today's date with the chosen time. Index 95 gives 95 × 15 = 1425 minutes, which is
        /// 23:45.
        /// </summary>
        private void comboBox_ResetTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entry n is n times 15 minutes after midnight, so index 12 stores 03:00 today, the
            // same form as the default reset time.
            CVM.Options.ResetTime = DateTime.Today.AddMinutes(comboBox_ResetTime.SelectedIndex * 15);
        }

        private void comboBox_ReportInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The interval is kept as the list text, for example "15".
            CVM.Options.ReportInterval = comboBox_ReportInterval.Text;
        }

        /// <summary>
        /// RebootAtResetTime and RemoveOrdersAtResetTime are two separate flags, and either one can
        /// be set without the other.
        /// </summary>
        private void checkBox_RebootAtResetTime_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.RebootAtResetTime = checkBox_RebootAtResetTime.Checked;
        }

        /// <summary>
        /// Copies the flag for removing orders at the reset time.
        /// </summary>
        private void checkBox_RemoveOrdersAtResetTime_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.RemoveOrdersAtResetTime = checkBox_RemoveOrdersAtResetTime.Checked;
        }

        /// <summary>
        /// Each Retain... box copies into its own option.
        /// </summary>
        private void checkBox_RetainOrders_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.RetainOrders = checkBox_RetainOrders.Checked;
        }

        /// <summary>
        /// Copies the flag for retaining redirection.
        /// </summary>
        private void checkBox_RetainRedirection_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.RetainRedirection = checkBox_RetainRedirection.Checked;
        }

        /// <summary>
        /// Copies the flag for retaining stats.
        /// </summary>
        private void checkBox_RetainStats_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.RetainStats = checkBox_RetainStats.Checked;
        }

        /// <summary>
        /// EnableWebOrders is stored apart from the web orders station chosen below.
        /// </summary>
        private void checkBox_EnableWebOrders_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.EnableWebOrders = checkBox_EnableWebOrders.Checked;
        }

        private void comboBox_WebOrdersWSNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "None" and station n sits at index n, so the index is the station number.
            CVM.Options.WebOrdersWSNumber = comboBox_WebOrdersWSNumber.SelectedIndex;
        }

        private void textBox_WarningTime_TextChanged(object sender, EventArgs e)
        {
            // Partly typed or empty text is not a number; the stored value then stays as it was.
            try
            {
                // Convert.ToInt32 throws FormatException for empty or non-numeric text and
                // OverflowException above 2147483647, and both are swallowed. A leading minus sign
                // is accepted, so "-5" is stored as -5.
                CVM.Options.WarningTime = Convert.ToInt32(textBox_WarningTime.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Target time follows the same parse as warning time. The two are stored separately, and
        /// nothing here checks how they compare.
        /// </summary>
        private void textBox_TargetTime_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A failed parse keeps the previous target time.
                CVM.Options.TargetTime = Convert.ToInt32(textBox_TargetTime.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the flag for showing the monitor name.
        /// </summary>
        private void checkBox_ShowMonitorName_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.ShowMonitorName = checkBox_ShowMonitorName.Checked;
        }

        private void textBox_ScreenName_TextChanged(object sender, EventArgs e)
        {
            // The monitor name is stored exactly as typed, spaces included, unlike the trimmed
            // color-by texts.
            CVM.Options.MonitorName = textBox_ScreenName.Text;
        }

        private void checkBox_ShowAvg_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for showing the average order time.
            CVM.Options.ShowAverageOrderTime = checkBox_ShowAvg.Checked;
        }

        /// <summary>
        /// Uses the same keep-the-last-valid-number parse. "0" is a valid number and is stored.
        /// </summary>
        private void textBox_AvgCapacity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty text fails the parse, so clearing the box keeps the old capacity until
                // digits are typed.
                CVM.Options.AverageOrderCapacity = Convert.ToInt32(textBox_AvgCapacity.Text);
            }
            catch
            {
            }
        }

        private void checkBox_ShowTimeOfDay_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for showing the time of day.
            CVM.Options.ShowTimeOfDay = checkBox_ShowTimeOfDay.Checked;
        }

        private void checkBox_ShowBumpNumbers_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for showing bump numbers.
            CVM.Options.ShowBumpNumbers = checkBox_ShowBumpNumbers.Checked;
        }

        private void checkBox_Countdown_CheckStateChanged(object sender, EventArgs e)
        {
            // Countdown is copied as a plain flag.
            CVM.Options.Countdown = checkBox_Countdown.Checked;
        }

        /// <summary>
        /// Percentages are stored as parsed with no range limit here, so "150" stores 150 and "-10"
        /// stores -10.
        /// </summary>
        private void textBox_WarningPercent_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Failed parses, such as a lone "-" while typing, keep the previous percentage.
                CVM.Options.WarningPercent = Convert.ToInt32(textBox_WarningPercent.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The target percent uses the same parse and keeps its last valid value.
        /// </summary>
        private void textBox_TargetPercent_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CVM.Options.TargetPercent = Convert.ToInt32(textBox_TargetPercent.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the flag for bumping by number.
        /// </summary>
        private void checkBox_BumpByNumber_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.BumpByNumber = checkBox_BumpByNumber.Checked;
        }

        private void comboBox_LoadBalance_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "None" and monitor n sits at index n. The option is two-digit text, so
            // "00" means no balancing, as in the default.
            CVM.Options.LoadBalance = comboBox_LoadBalance.SelectedIndex.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// SuspendLoadBalancing is stored apart from the load balance target chosen above.
        /// </summary>
        private void checkBox_SuspendLoadBalancing_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.SuspendLoadBalancing = checkBox_SuspendLoadBalancing.Checked;
        }

        private void comboBox_TELBEVEX_ComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "None" and COMn sits at index n.
            CVM.Options.TELBEVEX_ComPort = comboBox_TELBEVEX_ComPort.SelectedIndex;
        }

        private void comboBox_TELBEVEX_OrderID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list order must match the enumOrderIDToDisplay values.
            CVM.Options.OrderIDToDisplay = (enumOrderIDToDisplay)comboBox_TELBEVEX_OrderID.SelectedIndex;
        }

        /// <summary>
        /// The confirmation is modal. A No answer returns without touching any option or control.
        /// </summary>
        private void button_Default_Click(object sender, EventArgs e)
        {
            // Every option goes back to its factory value only after the user confirms.
            if (System.Windows.Forms.MessageBox.Show(CVM.Options.Caption_SetOptionsToDefaultMessage, CVM.Options.Caption_SetOptionsToDefault, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // The POS limits are applied again before the controls are refilled, so the
                // defaults cannot switch on anything this POS type cannot use.
                CVM.Options.DefaultOptionValues();
                LimitFunctionsByVersion();
                SetValues();
            }
        }

        // Display tab

        private void checkBox_ShowServerName_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for showing the server name.
            CVM.Options.ShowServerName = checkBox_ShowServerName.Checked;
        }

        private void checkBox_ShowRevenueName_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for showing the revenue name.
            CVM.Options.ShowRevenueName = checkBox_ShowRevenueName.Checked;
        }

        private void checkBox_ShowModeName_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for showing the mode name.
            CVM.Options.ShowModeName = checkBox_ShowModeName.Checked;
        }

        private void checkBox_ShowCustomerName_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for showing the customer name.
            CVM.Options.ShowCustomerName = checkBox_ShowCustomerName.Checked;
        }

        private void checkBox_ShowPaid_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for showing paid status.
            CVM.Options.ShowPaid = checkBox_ShowPaid.Checked;
        }

        private void checkBox_ShowAltText_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for showing alternate text.
            CVM.Options.ShowAltText = checkBox_ShowAltText.Checked;
        }

        private void checkBox_StatusBoxAtTop_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for placing the status box at the top.
            CVM.Options.StatusBoxAtTop = checkBox_StatusBoxAtTop.Checked;
        }

        private void checkBox_ShowClientNumber_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for showing the client number.
            CVM.Options.ShowClientNumber = checkBox_ShowClientNumber.Checked;
        }

        private void checkBox_ShowCompletedLine_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for showing the completed line.
            CVM.Options.ShowCompletedLine = checkBox_ShowCompletedLine.Checked;
        }

        private void checkBox_ShowRemark_CheckStateChanged(object sender, EventArgs e)
        {
            // ShowRemark and ShowRemarkAtBottom are separate flags, so the position flag keeps its
            // value when remarks are hidden.
            CVM.Options.ShowRemark = checkBox_ShowRemark.Checked;
        }

        private void checkBox_ShowRemarkAtBottom_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.ShowRemarkAtBottom = checkBox_ShowRemarkAtBottom.Checked;
        }

        private void checkBox_ShowModQtyOf1_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for showing a modifier quantity of 1.
            CVM.Options.ShowModQtyOf1 = checkBox_ShowModQtyOf1.Checked;
        }

        private void comboBox_StatusBoxQuad1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first three quadrant lists follow the enumStatusBoxDataType order.
            CVM.Options.StatusBoxQuad1 = (enumStatusBoxDataType)comboBox_StatusBoxQuad1.SelectedIndex;
        }

        private void comboBox_StatusBoxQuad2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Quadrant 2 uses the quadrant 1 list order.
            CVM.Options.StatusBoxQuad2 = (enumStatusBoxDataType)comboBox_StatusBoxQuad2.SelectedIndex;
        }

        private void comboBox_StatusBoxQuad3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Quadrant 3 uses the quadrant 1 list order.
            CVM.Options.StatusBoxQuad3 = (enumStatusBoxDataType)comboBox_StatusBoxQuad3.SelectedIndex;
        }

        private void comboBox_StatusBoxQuad4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The fourth quadrant lists the time choices in enumStatusBoxTimeType order.
            CVM.Options.StatusBoxQuad4 = (enumStatusBoxTimeType)comboBox_StatusBoxQuad4.SelectedIndex;
        }

        /// <summary>
        /// The color-by list must follow the StatusBoxColorBy enum order, because the index is cast
        /// without a check.
        /// </summary>
        private void comboBox_StatusBoxColorBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.StatusBoxColorBy = (StatusBoxColorBy)comboBox_StatusBoxColorBy.SelectedIndex;
        }

        private void comboBox_DigitsOfOrderNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list holds 1 to 6 digits, so the digit count is the index plus one.
            CVM.Options.DigitsOfOrderNumber = comboBox_DigitsOfOrderNumber.SelectedIndex + 1;
        }

        private void comboBox_Font_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The font name is stored as the displayed text. Nothing here checks that the font
            // exists.
            CVM.Options.FontName = comboBox_Font.Text;
        }

        /// <summary>
        /// Because FontStyle values are flags, index 3 is Bold | Italic (1 + 2), and index 4 would
        /// be Underline.
        /// </summary>
        private void comboBox_FontStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The style items follow the FontStyle flag order, so the index is the style value.
            CVM.Options.FontStyle = (FontStyle)comboBox_FontStyle.SelectedIndex;
        }

        private void comboBox_ItemSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The size lists start at 6 points, so index i is size i + 6.
            CVM.Options.FontSizeForItems = comboBox_ItemSize.SelectedIndex + 6;
        }

        private void comboBox_StatusBoxSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same offset as the item size, so index 4 stores 10 points.
            CVM.Options.FontSizeForStatusBox = comboBox_StatusBoxSize.SelectedIndex + 6;
        }

        private void comboBox_Consolidate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The consolidate list maps straight onto ConsolidateFunction values by index.
            CVM.Options.ConsolidateBy = (ConsolidateFunction)comboBox_Consolidate.SelectedIndex;
        }

        private void comboBox_Prioritize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The prioritize list maps straight onto PrioritizeFunction values by index.
            CVM.Options.PrioritizeBy = (PrioritizeFunction)comboBox_Prioritize.SelectedIndex;
        }

        private void checkBox_AddToExisting_CheckStateChanged(object sender, EventArgs e)
        {
            // Checked means new items join the existing order rather than a new box. Checking keeps
            // Insert when it is already chosen, so SetValues checking the box cannot undo the list.
            if (!checkBox_AddToExisting.Checked)
            {
                // Unchecking always forces NewBox, whatever the list showed.
                CVM.Options.AddToExisting = EnumAddToExisting.NewBox;
            }
            else if (CVM.Options.AddToExisting == EnumAddToExisting.NewBox)
            {
                // Only a stored NewBox is changed, to Append. An Append or Insert that is already
                // stored is left as it is.
                CVM.Options.AddToExisting = EnumAddToExisting.Append;
            }
        }

        private void comboBox_AddToExisting_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list follows the EnumAddToExisting order: new box, append, insert.
            CVM.Options.AddToExisting = (EnumAddToExisting)comboBox_AddToExisting.SelectedIndex;
        }

        private void checkBox_StartTimeAtFirstItem_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for starting the time at the first item.
            CVM.Options.StartTimeAtFirstItem = checkBox_StartTimeAtFirstItem.Checked;
        }

        private void checkBox_OneItemDelay_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the one-item-delay flag.
            CVM.Options.OneItemDelay = checkBox_OneItemDelay.Checked;
        }

        private void checkBox_OTFDontShowTilComplete_CheckStateChanged(object sender, EventArgs e)
        {
            // The box named OTFDontShowTilComplete writes DontShowTilComplete.
            CVM.Options.DontShowTilComplete = checkBox_OTFDontShowTilComplete.Checked;
        }

        private void checkBox_OTFShowCancelledOrders_CheckStateChanged(object sender, EventArgs e)
        {
            // The box named OTFShowCancelledOrders writes ShowCancelledOrders.
            CVM.Options.ShowCancelledOrders = checkBox_OTFShowCancelledOrders.Checked;
        }

        private void checkBox_SeparateOrderForEachClient_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for a separate order for each client.
            CVM.Options.SeparateOrderForEachClient = checkBox_SeparateOrderForEachClient.Checked;
        }

        private void comboBox_SplitBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Split by and its default position are stored from 1, so index 0 stores value 1.
            CVM.Options.SplitBy = (IndexSearchParameter)(comboBox_SplitBy.SelectedIndex + 1);
        }

        private void comboBox_SplitDefaultPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also starts at 1, so index 0 stores ordSplitPosition value 1.
            CVM.Options.SplitDefaultPosition = (ordSplitPosition)(comboBox_SplitDefaultPosition.SelectedIndex + 1);
        }

        private void textBox_SplitByText_TextChanged(object sender, EventArgs e)
        {
            // The split text is stored untrimmed, exactly as typed.
            CVM.Options.SplitByText = textBox_SplitByText.Text;
        }

        private void comboBox_SummaryBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The summary list must follow the SummaryFunction enum order.
            CVM.Options.SummaryBy = (SummaryFunction)comboBox_SummaryBy.SelectedIndex;
        }

        private void textBox_SummaryDivisionList_TextChanged(object sender, EventArgs e)
        {
            // The division list is kept as raw text, with no parsing or key filtering here.
            CVM.Options.SummaryDivisionList = textBox_SummaryDivisionList.Text;
        }

        private void comboBox_DriveTerminal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "None" and terminal or monitor n sits at index n.
            CVM.Options.DriveTerminal = comboBox_DriveTerminal.SelectedIndex;
        }

        private void comboBox_DriveMonitor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The drive monitor uses the same numbering as the drive terminal, with "None" at 0.
            CVM.Options.DriveMonitor = comboBox_DriveMonitor.SelectedIndex;
        }

        private void checkBox_EnableAccuview_CheckStateChanged(object sender, EventArgs e)
        {
            // The box named EnableAccuview writes AccuviewEnabled.
            CVM.Options.AccuviewEnabled = checkBox_EnableAccuview.Checked;
        }

        private void textBox_AccuviewIP_TextChanged(object sender, EventArgs e)
        {
            // The Accuview address is stored as typed, without parsing.
            CVM.Options.AccuviewIP = textBox_AccuviewIP.Text;
        }

        private void textBox_AccuviewPort_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A port that fails to parse, for example while the box is empty, keeps the
                // previous port.
                CVM.Options.AccuviewPort = Convert.ToInt32(textBox_AccuviewPort.Text);
            }
            catch
            {
            }
        }

        // Bump Box tab

        private void checkBox_Enable4ScreenButton_CheckStateChanged(object sender, EventArgs e)
        {
            // Each bump box button flag is copied from its own box.
            CVM.Options.Enable4ScreenButton = checkBox_Enable4ScreenButton.Checked;
        }

        private void checkBox_Enable8ScreenButton_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for the 8-screen button.
            CVM.Options.Enable8ScreenButton = checkBox_Enable8ScreenButton.Checked;
        }

        private void checkBox_EnableSplitButton_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for the split button.
            CVM.Options.EnableSplitButton = checkBox_EnableSplitButton.Checked;
        }

        private void checkBox_EnableSummaryButton_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for the summary button.
            CVM.Options.EnableSummaryButton = checkBox_EnableSummaryButton.Checked;
        }

        private void checkBox_EnableColumnChange_CheckStateChanged(object sender, EventArgs e)
        {
            // The box named EnableColumnChange writes EnableChangeNumberOfColumns.
            CVM.Options.EnableChangeNumberOfColumns = checkBox_EnableColumnChange.Checked;
        }

        private void checkBox_EnablePreview_CheckStateChanged(object sender, EventArgs e)
        {
            // EnablePreview and EnableRecall are separate flags. The function used for both is
            // chosen in the list below.
            CVM.Options.EnablePreview = checkBox_EnablePreview.Checked;
        }

        private void checkBox_EnableRecall_CheckStateChanged(object sender, EventArgs e)
        {
            CVM.Options.EnableRecall = checkBox_EnableRecall.Checked;
        }

        private void comboBox_PreviewRecallFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list order must match PreviewRecallFunc, because the index is cast directly.
            CVM.Options.PreviewRecallFunction = (PreviewRecallFunc)comboBox_PreviewRecallFunction.SelectedIndex;
        }

        private void comboBox_ParkFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list order must match ParkFunc, because the index is cast directly.
            CVM.Options.ParkFunction = (ParkFunc)comboBox_ParkFunction.SelectedIndex;
        }

        private void checkBox_EnableNotification_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the notification flag.
            CVM.Options.EnableNotification = checkBox_EnableNotification.Checked;
        }

        private void checkBox_BeepOnNewOrder_CheckStateChanged(object sender, EventArgs e)
        {
            // Each beep option is copied from its own box, so any combination can be set.
            CVM.Options.EnableBeepOnNewOrder = checkBox_BeepOnNewOrder.Checked;
        }

        private void checkBox_BeepOnOrderComplete_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for beeping on order complete.
            CVM.Options.EnableBeepOnComplete = checkBox_BeepOnOrderComplete.Checked;
        }

        private void checkBox_BeepOnBlank_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for beeping on a blank.
            CVM.Options.EnableBeepOnBlank = checkBox_BeepOnBlank.Checked;
        }

        private void checkBox_BeepUsingPCSpeakers_CheckStateChanged(object sender, EventArgs e)
        {
            // BeepUsingPCSpeakers is stored apart from the events that trigger a beep.
            CVM.Options.BeepUsingPCSpeakers = checkBox_BeepUsingPCSpeakers.Checked;
        }

        private void checkBox_SendGlobalBump_CheckStateChanged(object sender, EventArgs e)
        {
            // Send and receive of the global bump are separate flags.
            CVM.Options.SendGlobalBump = checkBox_SendGlobalBump.Checked;
        }

        private void checkBox_ReceiveGlobalBump_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for receiving the global bump.
            CVM.Options.ReceiveGlobalBump = checkBox_ReceiveGlobalBump.Checked;
        }

        private void textBox_GlobalBumpList_TextChanged(object sender, EventArgs e)
        {
            // The list is stored as typed; the key filter below keeps it to numbers and commas.
            CVM.Options.GlobalBumpList = textBox_GlobalBumpList.Text;
        }

        /// <summary>
        /// KeyPress runs before the character is inserted, so rejected keys never reach the text or
        /// TextChanged.
        /// </summary>
        private void textBox_GlobalBumpList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\b' is backspace, which is passed through so entries can be deleted.
            if (e.KeyChar != '\b')
            {
                // Only digits, commas and backspace are accepted, the form the list is split on.
                if (!char.IsDigit(e.KeyChar) & e.KeyChar != ',')
                {
                    // char.IsDigit accepts any Unicode decimal digit, not only 0 to 9. The &
                    // evaluates both tests, which gives the same result as && here. For example,
                    // "1,2,12" can be typed, while a space or "-" is dropped.
                    e.Handled = true;
                }
            }
        }

        private void checkBox_SendGlobalPark_CheckStateChanged(object sender, EventArgs e)
        {
            // Send and receive of the global park are separate flags.
            CVM.Options.SendGlobalPark = checkBox_SendGlobalPark.Checked;
        }

        private void checkBox_ReceiveGlobalPark_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for receiving the global park.
            CVM.Options.ReceiveGlobalPark = checkBox_ReceiveGlobalPark.Checked;
        }

        private void textBox_GlobalParkList_TextChanged(object sender, EventArgs e)
        {
            // The park list is stored as typed, and the key filter below limits it to digits and
            // commas.
            CVM.Options.GlobalParkList = textBox_GlobalParkList.Text;
        }

        private void textBox_GlobalParkList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This applies the same key filter as the global bump list.
            if (e.KeyChar != '\b')
            {
                if (!char.IsDigit(e.KeyChar) & e.KeyChar != ',')
                {
                    e.Handled = true;
                }
            }
        }

        private void checkBox_SendGlobalScreenMode_CheckStateChanged(object sender, EventArgs e)
        {
            // Send and receive of the global screen mode are separate flags.
            CVM.Options.SendGlobalScreenMode = checkBox_SendGlobalScreenMode.Checked;
        }

        private void checkBox_ReceiveGlobalScreenMode_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for receiving the global screen mode.
            CVM.Options.ReceiveGlobalScreenMode = checkBox_ReceiveGlobalScreenMode.Checked;
        }

        private void textBox_GlobalScreenModeList_TextChanged(object sender, EventArgs e)
        {
            // The screen mode list is stored as typed, and its key filter limits it to digits and
            // commas.
            CVM.Options.GlobalScreenModeList = textBox_GlobalScreenModeList.Text;
        }

        private void textBox_GlobalScreenModeList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This is the third copy of the digits-and-commas filter, and backspace is passed
            // through as before.
            if (e.KeyChar != '\b')
            {
                if (!char.IsDigit(e.KeyChar) & e.KeyChar != ',')
                {
                    // A key such as a space or a letter is dropped here, so "1 2" cannot be typed.
                    e.Handled = true;
                }
            }
        }

        private void checkBox_SendBumpToServer_CheckStateChanged(object sender, EventArgs e)
        {
            // The box named SendBumpToServer writes SendOrderBumpedToCVMUtility.
            CVM.Options.SendOrderBumpedToCVMUtility = checkBox_SendBumpToServer.Checked;
        }

        private void textBox_IPofServer_TextChanged(object sender, EventArgs e)
        {
            // The server address is stored as typed, without parsing.
            CVM.Options.IPofServerWithoutCVMUtility = textBox_IPofServer.Text;
        }

        private void comboBox_ForwardOnBump_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "None" and monitor n sits at index n in both forwarding lists.
            CVM.Options.ForwardOnBump = comboBox_ForwardOnBump.SelectedIndex;
        }

        private void comboBox_ForwardOnFire_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ForwardOnFire uses the same numbering as ForwardOnBump.
            CVM.Options.ForwardOnFire = comboBox_ForwardOnFire.SelectedIndex;
        }

        private void checkBox_ForwardElapsedTime_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for forwarding elapsed time.
            CVM.Options.ForwardElapsedTime = checkBox_ForwardElapsedTime.Checked;
        }

        private void comboBox_BBType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The overlay list and the invert check box depend on the bump bar type, so both are
            // rebuilt for the type just chosen.
            CVM.Options.BBType = (BB_Type)comboBox_BBType.SelectedIndex;
            SetDropDownForBumpBoxOverlay();
        }

        private void comboBox_BBOverlay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is cast directly to BB_Overlay, so the overlay list must follow that
            // enum's order.
            CVM.Options.BBOverlay = (BB_Overlay)comboBox_BBOverlay.SelectedIndex;
        }

        private void checkBox_InvertBB_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for inverting the BB.
            CVM.Options.BBInvert = checkBox_InvertBB.Checked;
        }

        // Printer tab

        private void checkBox_PrintOnOrderReceived_CheckStateChanged(object sender, EventArgs e)
        {
            // Each print trigger is copied from its own box, so printing on receipt, on bump and
            // on fire can be combined.
            CVM.Options.PrintOnOrderReceived = checkBox_PrintOnOrderReceived.Checked;
        }

        private void checkBox_PrintChitOnBump_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for printing a chit on bump.
            CVM.Options.PrintChitOnBump = checkBox_PrintChitOnBump.Checked;
        }

        private void checkBox_PrintChitOnFire_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for printing a chit on fire.
            CVM.Options.PrintChitOnFire = checkBox_PrintChitOnFire.Checked;
        }

        private void checkBox_ShowTimeOnChits_CheckStateChanged(object sender, EventArgs e)
        {
            // The box named ShowTimeOnChits writes ShowTimeStatsOnChits.
            CVM.Options.ShowTimeStatsOnChits = checkBox_ShowTimeOnChits.Checked;
        }

        private void checkBox_ConditionalPrinting_CheckStateChanged(object sender, EventArgs e)
        {
            // ConditionalPrinting is stored apart from its text, which keeps its value when the
            // box is cleared.
            CVM.Options.ConditionalPrinting = checkBox_ConditionalPrinting.Checked;
        }

        private void textBox_ConditionalPrintingText_TextChanged(object sender, EventArgs e)
        {
            // The condition text is stored as typed.
            CVM.Options.ConditionalPrintingText = textBox_ConditionalPrintingText.Text;
        }

        private void checkBox_PrintChitForEachItem_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for printing a chit for each item.
            CVM.Options.PrintChitForEachItem = checkBox_PrintChitForEachItem.Checked;
        }

        private void checkBox_PrintChitForEachClient_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for printing a chit for each client.
            CVM.Options.PrintChitForEachClient = checkBox_PrintChitForEachClient.Checked;
        }

        // Expo/Prep tab

        private void checkBox_EnableFire_CheckStateChanged(object sender, EventArgs e)
        {
            // EnableFire and EnableStrikeoutOnFire are separate flags.
            CVM.Options.EnableFire = checkBox_EnableFire.Checked;
        }

        private void checkBox_EnableStrikeoutOnFire_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for strikeout on fire.
            CVM.Options.EnableStrikeoutOnFire = checkBox_EnableStrikeoutOnFire.Checked;
        }

        // Images tab

        private void checkBox_EnableScreenSaver_CheckStateChanged(object sender, EventArgs e)
        {
            // The box named EnableScreenSaver writes ScreenSaverEnable.
            CVM.Options.ScreenSaverEnable = checkBox_EnableScreenSaver.Checked;
        }

        /// <summary>
        /// Because of the digit-only key filter, typed input fails the parse here only when the box
        /// is empty or the number exceeds 2147483647. The previous timeout is then kept.
        /// </summary>
        private void textBox_ScreenSaverTimeout_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CVM.Options.ScreenSaverTimeout = Convert.ToInt32(textBox_ScreenSaverTimeout.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only digits and backspace get through, so no minus sign or separator can be typed and a
        /// negative timeout cannot be entered from the keyboard.
        /// </summary>
        private void textBox_ScreenSaverTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                // Only digits and backspace are accepted.
                if (!char.IsDigit(e.KeyChar))
                {
                    // Setting Handled drops the key before it reaches the text.
                    e.Handled = true;
                }
            }
        }

        private void checkBox_UseImages_CheckStateChanged(object sender, EventArgs e)
        {
            // Copies the flag for using images in the screen saver.
            CVM.Options.ScreenSaverUseImages = checkBox_UseImages.Checked;
        }

        /// <summary>
        /// The rotation timeout uses the same parse as the screen saver timeout and keeps its last
        /// valid value.
        /// </summary>
        private void textBox_ScreenSaverRotate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CVM.Options.ScreenSaverRotationTimeout = Convert.ToInt32(textBox_ScreenSaverRotate.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// This is the same digits-only filter as the screen saver timeout, applied to the rotation
        /// box.
        /// </summary>
        private void textBox_ScreenSaverRotate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                if (!char.IsDigit(e.KeyChar))
                {
                    // A non-digit key is dropped before it reaches the text.
                    e.Handled = true;
                }
            }
        }
    }
}
