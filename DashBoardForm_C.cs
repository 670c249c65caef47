/*
 * Handles key presses and clicks for dashboard panel 8. A key redraws its matching button as
 * pushed or released, the first button toggles load-balancing suspension and repaints the panel,
 * and the close button hides the panel and records that none is shown.
 */
namespace TORNEREL
{
    using System;
    using System.Windows.Forms;

    public partial class DashBoardForm : Form
    {
        private void Panel8_HandleButtonPush(KeyFunction keyFunc, bool bKeyState)
        {
            switch (keyFunc)
            {
                case KeyFunction.Bump1:
                    Panel8_Button1.extDrawPushedButton(bKeyState);
                    break;

                // These keys have no button on this panel, so they are ignored.
                case KeyFunction.Bump2:
                case KeyFunction.Bump3:
                case KeyFunction.Bump4:
                case KeyFunction.Bump5:
                case KeyFunction.Bump6:
                case KeyFunction.Bump7:
                case KeyFunction.Bump8:
                case KeyFunction.Park:
                    break;

                case KeyFunction.Restore:
                    Panel8_ButtonClose.extDrawPushedButton(bKeyState);
                    break;
            }
        }

        private void Panel8_Button1_Click(object sender, EventArgs e)
        {
            CVM.Options.SuspendLoadBalancing = !CVM.Options.SuspendLoadBalancing;
            ((Control)Panel8).Invalidate();
        }

        private void Panel8_ButtonClose_Click(object sender, EventArgs e)
        {
            Panel8.Visible = false;
            // Cleared so no panel is treated as displayed once this one is hidden.
            m_CurrentlyDisplayedPanel = enumDashPanels.None;
        }

        public void ForceUpdateScreenSaverImages()
        {
            OptionPanel_TabControl.UpdateScreenSaverThumbnailImages(true);
        }
    }
}
