using System.Windows.Forms;

namespace TORNEREL
{
	public partial class DashBoardForm : Form
	{
		private void Dash_LimitFunctionByVersion()
		{
			// Only Sharp_UDP loses order-panel options and report buttons; other listed types and
			// unlisted ones keep every control enabled.
			switch (CVM.PosType)
			{
			case posType.MaitreD_2005:
			case posType.Generic001:
				break;
			case posType.Sharp_UDP:
				OrderPanel_CheckBox5.Enabled = false;
				OrderPanel_CheckBox6.Enabled = false;
				ReportPanel_Button2.Enabled = false;
				ReportPanel_Button3.Enabled = false;
				break;
			}

			// Volume button stays visible only when the NorveNor custom build flag is set.
			if (!Custom.NorveNor)
			{
				ReDirPanel_ButtonVolume.Visible = false;
			}
		}
	}
}
