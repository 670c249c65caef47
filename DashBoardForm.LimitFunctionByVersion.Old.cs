/*
 * Adjusts the dashboard's controls to the POS type in CVM.PosType, disabling or hiding ones per
 * type, then hides the volume button unless a custom flag is set.
 */
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.XPath;
using Logger;
using TTLVProtocol;
using Timer = System.Windows.Forms.Timer;


namespace TORNEREL
{
    public partial class DashBoardForm : Form
    {
        private void Dash_LimitFunctionByVersion()
        {
            // POS types without a case, like MaitreD_2005, leave every control as it is.
            switch (CVM.PosType)
            {
                case posType.MaitreD_2005:
                    break;
                case posType.Sharp_UDP:
                    // Sharp_UDP controls stay visible but greyed out.
                    OrderPanel_CheckBox5.Enabled = false;
                    OrderPanel_CheckBox6.Enabled = false;
                    ReportPanel_Button2.Enabled = false;
                    ReportPanel_Button3.Enabled = false;
                    break;
                case posType.Generic001:
                    // Generic001 hides monitor buttons 9 and 10 on both the redirect and
                    // new-destination panels.
                    ReDirPanel_Button_Mon9.Visible = false;
                    ReDirPanel_Button_Mon10.Visible = false;
                    NewDestPanel_Button_Mon9.Visible = false;
                    NewDestPanel_Button_Mon10.Visible = false;
                    break;
            }

            // The volume button is hidden whatever the POS type, unless Custom.NorveNor is set.
            if(!Custom.NorveNor)
            {
                ReDirPanel_ButtonVolume.Visible = false;
            }
        }
    }
}
