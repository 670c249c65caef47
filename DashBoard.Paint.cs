/*
 * Paints and handles input for three dashboard panels: the redirect buttons, the new-destination
 * picker and the screen-mode picker. The panels share LocalReDirArray, which maps each monitor
 * index to the index whose output it shows. An entry equal to its own index means the monitor is
 * not redirected, and 0 means parked. A redirect button paints its current mapping. Once a source
 * is held in nReDirPanel_SelectedMonitor, a destination button, a two-digit keypad entry or Park
 * writes that entry, hides NewDestPanel and calls ReDirPanel_InvalidateControls. The mode panel
 * steps ModePanel_Selected through the modes that IsScreenModeEnabled accepts, invalidates the
 * affected buttons and transmits a "SwitchTo" command.
 */
#region "Using"

using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Media;
using System.Data.OleDb;

#endregion

#region "CVM"


namespace TORNEREL
{
    #region

    public partial class DashBoardForm : System.Windows.Forms.Form
    {

		#region "Controls"

		/// <summary>
		/// Paints one of the 32 redirect buttons from the sender's number and that number's entry
		/// in LocalReDirArray. Buttons whose number is not an index of the table are hidden instead
		/// of painted. A redirected monitor gets a bold label, then "&gt;&gt;&gt;" and its
		/// destination in fixed columns.
		/// </summary>
		private void ReDirPanel_Button_Paint(object sender, PaintEventArgs e)
		{
			// The regular font is used for a monitor that shows its own output. The bold font
			// below marks a monitor that has been redirected.
			Font MonNameFont = new Font(ReDirPanel_Label.Font.Name, 12, FontStyle.Regular);
			Font ElementFont = new Font(ReDirPanel_Label.Font.Name, 12, FontStyle.Bold);

			// The columns are measured from worst-case text rather than the real label, so the
			// arrow lines up on every button. For example, if this width is 140 px, ">>>" is drawn
			// at x = 160 and the destination at 160 plus the width of "  >>>  ".
			int lnMonitorLabelLength = (int)e.Graphics.MeasureString("99 - " + CVM.Options.Caption_DashReDir_MonitorText +  " 99 ", MonNameFont).Width;
			int lnGoesToLabelLength = (int)e.Graphics.MeasureString("  >>>  ", MonNameFont).Width;

			// The two locals always receive the same value. lnCurMonitorNum builds the label and
			// lnLoop indexes the table. If no button matches the sender, both stay 0 and entry 0
			// is painted.
			int lnCurMonitorNum = 0;
			int lnLoop = 0;
			

			if (sender == ReDirPanel_Button_Mon1)
			{
				lnCurMonitorNum = 1;
				lnLoop = 1;
			}
			else if (sender == ReDirPanel_Button_Mon2)
			{
				lnCurMonitorNum = 2;
				lnLoop = 2;
			}
			else if (sender == ReDirPanel_Button_Mon3)
			{
				lnCurMonitorNum = 3;
				lnLoop = 3;
			}
			else if (sender == ReDirPanel_Button_Mon4)
			{
				lnCurMonitorNum = 4;
				lnLoop = 4;
			}
			else if (sender == ReDirPanel_Button_Mon5)
			{
				lnCurMonitorNum = 5;
				lnLoop = 5;
			}
			else if (sender == ReDirPanel_Button_Mon6)
			{
				lnCurMonitorNum = 6;
				lnLoop = 6;
			}
			else if (sender == ReDirPanel_Button_Mon7)
			{
				lnCurMonitorNum = 7;
				lnLoop = 7;
			}
			else if (sender == ReDirPanel_Button_Mon8)
			{
				lnCurMonitorNum = 8;
				lnLoop = 8;
			}
			else if (sender == ReDirPanel_Button_Mon9)
			{
				lnCurMonitorNum = 9;
				lnLoop = 9;
			}
			else if (sender == ReDirPanel_Button_Mon10)
			{
				lnCurMonitorNum = 10;
				lnLoop = 10;
			}
			else if (sender == ReDirPanel_Button_Mon11)
			{
				lnCurMonitorNum = 11;
				lnLoop = 11;
			}
			else if (sender == ReDirPanel_Button_Mon12)
			{
				lnCurMonitorNum = 12;
				lnLoop = 12;
			}
			else if (sender == ReDirPanel_Button_Mon13)
			{
				lnCurMonitorNum = 13;
				lnLoop = 13;
			}
			else if (sender == ReDirPanel_Button_Mon14)
			{
				lnCurMonitorNum = 14;
				lnLoop = 14;
			}
			else if (sender == ReDirPanel_Button_Mon15)
			{
				lnCurMonitorNum = 15;
				lnLoop = 15;
			}
			else if (sender == ReDirPanel_Button_Mon16)
			{
				lnCurMonitorNum = 16;
				lnLoop = 16;
			}
			else if (sender == ReDirPanel_Button_Mon17)
			{
				lnCurMonitorNum = 17;
				lnLoop = 17;
			}
			else if (sender == ReDirPanel_Button_Mon18)
			{
				lnCurMonitorNum = 18;
				lnLoop = 18;
			}
			else if (sender == ReDirPanel_Button_Mon19)
			{
				lnCurMonitorNum = 19;
				lnLoop = 19;
			}
			else if (sender == ReDirPanel_Button_Mon20)
			{
				lnCurMonitorNum = 20;
				lnLoop = 20;
			}
			else if (sender == ReDirPanel_Button_Mon21)
			{
				lnCurMonitorNum = 21;
				lnLoop = 21;
			}
			else if (sender == ReDirPanel_Button_Mon22)
			{
				lnCurMonitorNum = 22;
				lnLoop = 22;
			}
			else if (sender == ReDirPanel_Button_Mon23)
			{
				lnCurMonitorNum = 23;
				lnLoop = 23;
			}
			else if (sender == ReDirPanel_Button_Mon24)
			{
				lnCurMonitorNum = 24;
				lnLoop = 24;
			}
			else if (sender == ReDirPanel_Button_Mon25)
			{
				lnCurMonitorNum = 25;
				lnLoop = 25;
			}
			else if (sender == ReDirPanel_Button_Mon26)
			{
				lnCurMonitorNum = 26;
				lnLoop = 26;
			}
			else if (sender == ReDirPanel_Button_Mon27)
			{
				lnCurMonitorNum = 27;
				lnLoop = 27;
			}
			else if (sender == ReDirPanel_Button_Mon28)
			{
				lnCurMonitorNum = 28;
				lnLoop = 28;
			}
			else if (sender == ReDirPanel_Button_Mon29)
			{
				lnCurMonitorNum = 29;
				lnLoop = 29;
			}
			else if (sender == ReDirPanel_Button_Mon30)
			{
				lnCurMonitorNum = 30;
				lnLoop = 30;
			}
			else if (sender == ReDirPanel_Button_Mon31)
			{
				lnCurMonitorNum = 31;
				lnLoop = 31;
			}
			else if (sender == ReDirPanel_Button_Mon32)
			{
				lnCurMonitorNum = 32;
				lnLoop = 32;
			}
			// The redirect table holds fewer monitors than the panel has buttons: the rest are hidden.
			if (lnLoop >= LocalReDirArray.Length) { ((Control)sender).Visible = false; return; }
			// Clears the button to the panel's background before any text is drawn, so text from
			// an earlier paint does not remain.
			e.Graphics.Clear(ReDirPanel.BackColor);

			String lsTempMonitorLabel;

			// Monitor 7 gives "07 - <monitor caption> 7". The two-digit padding keeps the labels
			// the same width up to 99.
			lsTempMonitorLabel = lnCurMonitorNum.ToString().PadLeft(2, '0') + " - " + CVM.Options.Caption_DashReDir_MonitorText + " " + lnCurMonitorNum;
#pragma warning disable 0618
			if (CVM.DetectCVMs.ConnectedDevices[lnCurMonitorNum].Connected == true)
			{
				lsTempMonitorLabel = lnCurMonitorNum.ToString().PadLeft(2, '0') + " - " + CVM.DetectCVMs.ConnectedDevices[lnCurMonitorNum].MonitorName;
			}
#pragma warning restore 0618

			// The entry equals its own index, so the monitor is not redirected and only its label
			// is drawn.
			if (LocalReDirArray[lnLoop] == lnLoop)
			{
				Drawing.DrawText(e.Graphics, lsTempMonitorLabel, MonNameFont, c_DashButtonText, 5, 5);
			}
			else
			{
				Drawing.DrawText(e.Graphics, lsTempMonitorLabel, ElementFont, c_DashButtonText, 5, 5);
				Drawing.DrawText(e.Graphics, ">>>", ElementFont, c_DashButtonText, 20 + lnMonitorLabelLength, 5);
				// The destination text is chosen in three steps. First comes "Monitor N". Index 0
				// then becomes the None caption. Finally, a non-null MonitorName for the
				// destination index overrides both, including for index 0.
				lsTempMonitorLabel = "Monitor " + LocalReDirArray[lnLoop];
				if (LocalReDirArray[lnLoop] == 0)
				{
					lsTempMonitorLabel = CVM.Options.Caption_None;
				}
				#pragma warning disable 0618
				if (CVM.DetectCVMs.ConnectedDevices[LocalReDirArray[lnLoop]].MonitorName != null)
				{
					lsTempMonitorLabel = CVM.DetectCVMs.ConnectedDevices[LocalReDirArray[lnLoop]].MonitorName;
				}
				#pragma warning restore 0618
				Drawing.DrawText(e.Graphics, lsTempMonitorLabel, ElementFont, c_DashButtonText, 20 + lnMonitorLabelLength + lnGoesToLabelLength, 5);
			}


		}

		#endregion

		#region "New Destination"

		/// <summary>
		/// Draws the new-destination panel as a rounded rectangle with corner radius 5, filled with
		/// the redirect panel's colours. It then labels the panel with the source monitor being
		/// redirected.
		/// </summary>
		private void NewDestPanel_Paint(object sender, PaintEventArgs e)
		{
			base.OnPaint(e);

			SolidBrush g = new SolidBrush(ReDirPanel.BackColor);
			// The rectangle is one pixel smaller than the client area so that the right and bottom
			// border lines fall inside the panel.
			System.Drawing.Rectangle rect = new Rectangle(0, 0, NewDestPanel.ClientRectangle.Width - 1, NewDestPanel.ClientRectangle.Height - 1);

			Drawing.DrawRoundedRectangle(e.Graphics, g, ReDirPanel.BorderColor, ReDirPanel.BorderColor, rect, 5);

			// The brush is created on every paint, so it is released here once the rectangle is
			// drawn.
			g.Dispose();

			// The caption and number are the default text. The connected device's name replaces it
			// whenever that name is non-null, even if the device is not connected.
			NewDestPanel_MonLabel.Text = CVM.Options.Caption_DashReDir_MonitorText + " " + nReDirPanel_SelectedMonitor;
			#pragma warning disable 0618
			if (CVM.DetectCVMs.ConnectedDevices[nReDirPanel_SelectedMonitor].MonitorName != null)
			{
				NewDestPanel_MonLabel.Text = CVM.DetectCVMs.ConnectedDevices[nReDirPanel_SelectedMonitor].MonitorName;
			}
			#pragma warning restore 0618

		}

		/// <summary>
		/// Builds a two-digit destination number from the bump keys and applies it to the selected
		/// source monitor. Bump1 to Bump9 give the digits 1 to 9 and Bump10 gives 0. For example,
		/// Bump1 then Bump2 gives "12" and sets LocalReDirArray[source] = 12 if the table has more
		/// than 12 entries. A monitor below 10 needs a leading zero, such as Bump10 then Bump5 for
		/// 5. Bump10 twice gives 0, which parks the monitor.
		/// </summary>
		private void NewDestPanel_Keypress(KeyFunction keyFunc)
		{
			// Any other key leaves sNumber empty. The buffer is then unchanged, but the label
			// still gains a space.
			string sNumber = "";
			switch (keyFunc)
			{
				case KeyFunction.Bump1:
					sNumber = "1";
					break;
				case KeyFunction.Bump2:
					sNumber = "2";
					break;
				case KeyFunction.Bump3:
					sNumber = "3";
					break;
				case KeyFunction.Bump4:
					sNumber = "4";
					break;
				case KeyFunction.Bump5:
					sNumber = "5";
					break;
				case KeyFunction.Bump6:
					sNumber = "6";
					break;
				case KeyFunction.Bump7:
					sNumber = "7";
					break;
				case KeyFunction.Bump8:
					sNumber = "8";
					break;
				case KeyFunction.Bump9:
					sNumber = "9";
					break;
				case KeyFunction.Bump10:
					sNumber = "0";
					break;
			}

			// Echoes each digit on the panel label, separated by spaces, while the entry is in
			// progress.
			NewDestPanel_Label.Text = NewDestPanel_Label.Text + " " + sNumber;
			strNewDestPanel_SelectedMonitor += sNumber;
			// Only digits ever reach the buffer, so Convert.ToInt32 on two characters cannot fail
			// and the result is between 0 and 99.
			if (strNewDestPanel_SelectedMonitor.Length == 2)
			{
				nNewDestPanel_SelectedMonitor = Convert.ToInt32(strNewDestPanel_SelectedMonitor);
				// The accepted range is 0 to the last monitor of the redirect table. Larger values are
				// thrown away without a message, and the buffer resets so entry can start again.
				if (nNewDestPanel_SelectedMonitor > -1 & nNewDestPanel_SelectedMonitor < LocalReDirArray.Length)
				{
					// The destination is stored under the source monitor's index. The panel is
					// hidden and the redirect buttons repaint with the new mapping.
					LocalReDirArray[nReDirPanel_SelectedMonitor] = nNewDestPanel_SelectedMonitor;
					NewDestPanel.Visible = false;
					ReDirPanel_InvalidateControls();
				}
				// Resets the buffer, the parsed value and the prompt on every second digit,
				// whether or not the number was accepted.
				strNewDestPanel_SelectedMonitor = "";
				nNewDestPanel_SelectedMonitor = -1;
				NewDestPanel_Label.Text = "   " + CVM.Options.Caption_DashNewDest_Label;
			}
		}

		/// <summary>
		/// Routes hardware keys while the new-destination panel is open. Park acts on key-down
		/// (bKeyState true) and parks the selected monitor by writing 0. It performs the same
		/// cleanup as an accepted keypad entry. Restore only passes the key state on to the close
		/// button's pushed-state drawing.
		/// </summary>
		private void NewDestPanel_HandleButtonPush(KeyFunction keyFunc, bool bKeyState)
		{
			switch (keyFunc)
			{
				case KeyFunction.Park:
					if (bKeyState == true)
					{
						nNewDestPanel_SelectedMonitor = 0;
						// nReDirPanel_SelectedMonitor must be a valid index of LocalReDirArray
						// here. The close handler sets it to -1, and indexing with -1 throws
						// IndexOutOfRangeException.
						LocalReDirArray[nReDirPanel_SelectedMonitor] = nNewDestPanel_SelectedMonitor;
						NewDestPanel.Visible = false;
						ReDirPanel_InvalidateControls();
						strNewDestPanel_SelectedMonitor = "";
						nNewDestPanel_SelectedMonitor = -1;
						NewDestPanel_Label.Text = "   " + CVM.Options.Caption_DashNewDest_Label;
					}
					break;
				case KeyFunction.Restore:
					NewDestPanel_ButtonClose.extDrawPushedButton(bKeyState);
					break;
			}
		}

		/// <summary>
		/// Dismisses the picker without changing LocalReDirArray, so the redirect buttons need no
		/// repaint. It clears both the pending destination entry and the selected source monitor,
		/// resetting the numbers to -1 and the strings to empty.
		/// </summary>
		private void NewDestPanel_ButtonClose_Click(object sender, EventArgs e)
		{
			strNewDestPanel_SelectedMonitor = "";
			nNewDestPanel_SelectedMonitor = -1;
			strReDirPanel_SelectedMonitor = "";
			nReDirPanel_SelectedMonitor = -1;
			NewDestPanel.Visible = false;
		}

		/// <summary>
		/// Writes the clicked destination into the source monitor's entry. The numbered buttons
		/// store 1 to 32, and the null button stores 0 to park the monitor. A sender that matches
		/// no button writes nothing, but the panel still closes.
		/// </summary>
		private void NewDestPanel_Button_Click(object sender, EventArgs e)
		{
			// Same precondition as the keypad path: the source index must lie inside
			// LocalReDirArray. After a close it is -1, which cannot be used as an index.
			int lnMonNum = nReDirPanel_SelectedMonitor;
			if (sender == NewDestPanel_Button_Mon1)
			{
				LocalReDirArray[lnMonNum] = 1;
			}
			else if (sender == NewDestPanel_Button_Mon2)
			{
				LocalReDirArray[lnMonNum] = 2;
			}
			else if (sender == NewDestPanel_Button_Mon3)
			{
				LocalReDirArray[lnMonNum] = 3;
			}
			else if (sender == NewDestPanel_Button_Mon4)
			{
				LocalReDirArray[lnMonNum] = 4;
			}
			else if (sender == NewDestPanel_Button_Mon5)
			{
				LocalReDirArray[lnMonNum] = 5;
			}
			else if (sender == NewDestPanel_Button_Mon6)
			{
				LocalReDirArray[lnMonNum] = 6;
			}
			else if (sender == NewDestPanel_Button_Mon7)
			{
				LocalReDirArray[lnMonNum] = 7;
			}
			else if (sender == NewDestPanel_Button_Mon8)
			{
				LocalReDirArray[lnMonNum] = 8;
			}
			else if (sender == NewDestPanel_Button_Mon9)
			{
				LocalReDirArray[lnMonNum] = 9;
			}
			else if (sender == NewDestPanel_Button_Mon10)
			{
				LocalReDirArray[lnMonNum] = 10;
			}
			else if (sender == NewDestPanel_Button_Mon11)
			{
				LocalReDirArray[lnMonNum] = 11;
			}
			else if (sender == NewDestPanel_Button_Mon12)
			{
				LocalReDirArray[lnMonNum] = 12;
			}
			else if (sender == NewDestPanel_Button_Mon13)
			{
				LocalReDirArray[lnMonNum] = 13;
			}
			else if (sender == NewDestPanel_Button_Mon14)
			{
				LocalReDirArray[lnMonNum] = 14;
			}
			else if (sender == NewDestPanel_Button_Mon15)
			{
				LocalReDirArray[lnMonNum] = 15;
			}
			else if (sender == NewDestPanel_Button_Mon16)
			{
				LocalReDirArray[lnMonNum] = 16;
			}
			else if (sender == NewDestPanel_Button_Mon17)
			{
				LocalReDirArray[lnMonNum] = 17;
			}
			else if (sender == NewDestPanel_Button_Mon18)
			{
				LocalReDirArray[lnMonNum] = 18;
			}
			else if (sender == NewDestPanel_Button_Mon19)
			{
				LocalReDirArray[lnMonNum] = 19;
			}
			else if (sender == NewDestPanel_Button_Mon20)
			{
				LocalReDirArray[lnMonNum] = 20;
			}
			else if (sender == NewDestPanel_Button_Mon21)
			{
				LocalReDirArray[lnMonNum] = 21;
			}
			else if (sender == NewDestPanel_Button_Mon22)
			{
				LocalReDirArray[lnMonNum] = 22;
			}
			else if (sender == NewDestPanel_Button_Mon23)
			{
				LocalReDirArray[lnMonNum] = 23;
			}
			else if (sender == NewDestPanel_Button_Mon24)
			{
				LocalReDirArray[lnMonNum] = 24;
			}
			else if (sender == NewDestPanel_Button_Mon25)
			{
				LocalReDirArray[lnMonNum] = 25;
			}
			else if (sender == NewDestPanel_Button_Mon26)
			{
				LocalReDirArray[lnMonNum] = 26;
			}
			else if (sender == NewDestPanel_Button_Mon27)
			{
				LocalReDirArray[lnMonNum] = 27;
			}
			else if (sender == NewDestPanel_Button_Mon28)
			{
				LocalReDirArray[lnMonNum] = 28;
			}
			else if (sender == NewDestPanel_Button_Mon29)
			{
				LocalReDirArray[lnMonNum] = 29;
			}
			else if (sender == NewDestPanel_Button_Mon30)
			{
				LocalReDirArray[lnMonNum] = 30;
			}
			else if (sender == NewDestPanel_Button_Mon31)
			{
				LocalReDirArray[lnMonNum] = 31;
			}
			else if (sender == NewDestPanel_Button_Mon32)
			{
				LocalReDirArray[lnMonNum] = 32;
			}
			else if (sender == NewDestPanel_Button_MonNull)
			{
				LocalReDirArray[lnMonNum] = 0;
			}
			
			// Clears any half-typed keypad digits so that the next opening of the panel starts
			// fresh.
			strNewDestPanel_SelectedMonitor = "";
			nNewDestPanel_SelectedMonitor = -1;
			NewDestPanel.Visible = false;
			ReDirPanel_InvalidateControls();
		}

		/// <summary>
		/// Paints one destination button on the new-destination panel. Any button whose number is
		/// not an index of LocalReDirArray is hidden, so the choices on offer match the size of the
		/// table. The null button maps to 0 and stays visible whenever the table has at least one
		/// entry.
		/// </summary>
		private void NewDestPanel_Button_Paint(object sender, PaintEventArgs e)
		{
			Font MonNameFont = new Font(NewDestPanel_Label.Font.Name, 12, FontStyle.Regular);

			int lnCurMonitorNum = 0;

			if (sender == NewDestPanel_Button_Mon1)
			{
				lnCurMonitorNum = 1;
			}
			else if (sender == NewDestPanel_Button_Mon2)
			{
				lnCurMonitorNum = 2;
			}
			else if (sender == NewDestPanel_Button_Mon3)
			{
				lnCurMonitorNum = 3;
			}
			else if (sender == NewDestPanel_Button_Mon4)
			{
				lnCurMonitorNum = 4;
			}
			else if (sender == NewDestPanel_Button_Mon5)
			{
				lnCurMonitorNum = 5;
			}
			else if (sender == NewDestPanel_Button_Mon6)
			{
				lnCurMonitorNum = 6;
			}
			else if (sender == NewDestPanel_Button_Mon7)
			{
				lnCurMonitorNum = 7;
			}
			else if (sender == NewDestPanel_Button_Mon8)
			{
				lnCurMonitorNum = 8;
			}
			else if (sender == NewDestPanel_Button_Mon9)
			{
				lnCurMonitorNum = 9;
			}
			else if (sender == NewDestPanel_Button_Mon10)
			{
				lnCurMonitorNum = 10;
			}
			else if (sender == NewDestPanel_Button_Mon11)
			{
				lnCurMonitorNum = 11;
			}
			else if (sender == NewDestPanel_Button_Mon12)
			{
				lnCurMonitorNum = 12;
			}
			else if (sender == NewDestPanel_Button_Mon13)
			{
				lnCurMonitorNum = 13;
			}
			else if (sender == NewDestPanel_Button_Mon14)
			{
				lnCurMonitorNum = 14;
			}
			else if (sender == NewDestPanel_Button_Mon15)
			{
				lnCurMonitorNum = 15;
			}
			else if (sender == NewDestPanel_Button_Mon16)
			{
				lnCurMonitorNum = 16;
			}
			else if (sender == NewDestPanel_Button_Mon17)
			{
				lnCurMonitorNum = 17;
			}
			else if (sender == NewDestPanel_Button_Mon18)
			{
				lnCurMonitorNum = 18;
			}
			else if (sender == NewDestPanel_Button_Mon19)
			{
				lnCurMonitorNum = 19;
			}
			else if (sender == NewDestPanel_Button_Mon20)
			{
				lnCurMonitorNum = 20;
			}
			else if (sender == NewDestPanel_Button_Mon21)
			{
				lnCurMonitorNum = 21;
			}
			else if (sender == NewDestPanel_Button_Mon22)
			{
				lnCurMonitorNum = 22;
			}
			else if (sender == NewDestPanel_Button_Mon23)
			{
				lnCurMonitorNum = 23;
			}
			else if (sender == NewDestPanel_Button_Mon24)
			{
				lnCurMonitorNum = 24;
			}
			else if (sender == NewDestPanel_Button_Mon25)
			{
				lnCurMonitorNum = 25;
			}
			else if (sender == NewDestPanel_Button_Mon26)
			{
				lnCurMonitorNum = 26;
			}
			else if (sender == NewDestPanel_Button_Mon27)
			{
				lnCurMonitorNum = 27;
			}
			else if (sender == NewDestPanel_Button_Mon28)
			{
				lnCurMonitorNum = 28;
			}
			else if (sender == NewDestPanel_Button_Mon29)
			{
				lnCurMonitorNum = 29;
			}
			else if (sender == NewDestPanel_Button_Mon30)
			{
				lnCurMonitorNum = 30;
			}
			else if (sender == NewDestPanel_Button_Mon31)
			{
				lnCurMonitorNum = 31;
			}
			else if (sender == NewDestPanel_Button_Mon32)
			{
				lnCurMonitorNum = 32;
			}
			else if (sender == NewDestPanel_Button_MonNull)
			{
				lnCurMonitorNum = 0;
			}
			// For example, with a table of length 9, buttons 9 to 32 hide themselves and only 0 to
			// 8 remain.
			if (lnCurMonitorNum >= LocalReDirArray.Length) { ((Control)sender).Visible = false; return; }

			e.Graphics.Clear(NewDestPanel.BackColor);

			String lsTempMonitorLabel;
			if (lnCurMonitorNum == 0)
			{
				// Index 0 is the park choice, so it shows the None caption instead of a monitor
				// name.
				lsTempMonitorLabel = "Park - " + CVM.Options.Caption_None;
			}
			else
			{
				// Uses the same label format and connected-device rule as the redirect buttons.
				lsTempMonitorLabel = lnCurMonitorNum.ToString().PadLeft(2, '0') + " - " + CVM.Options.Caption_DashReDir_MonitorText + " " + lnCurMonitorNum;
				#pragma warning disable 0618
				if (CVM.DetectCVMs.ConnectedDevices[lnCurMonitorNum].Connected == true)
				{
					lsTempMonitorLabel = lnCurMonitorNum.ToString().PadLeft(2, '0') + " - " + CVM.DetectCVMs.ConnectedDevices[lnCurMonitorNum].MonitorName;
				}
				#pragma warning restore 0618
			}
			Drawing.DrawText(e.Graphics, lsTempMonitorLabel, MonNameFont, c_DashButtonText, 5, 5);

		}

#endregion

#region "Mode Panel"

		/// <summary>
		/// Copies the active mode into ModePanel_Selected on every repaint. The highlight therefore
		/// follows MainForm.CurrentMode, and arrow stepping starts from it.
		/// </summary>
		private void ModePanel_Paint(object sender, PaintEventArgs e)
		{
			ModePanel_Selected = MainForm.CurrentMode.ID;
			base.OnPaint(e);
		}

		/// <summary>
		/// Steps the mode selection on key release (bKeyState false). Left and Preview step down,
		/// and Right and Recall step up, skipping modes that IsScreenModeEnabled rejects. Undefined
		/// enum values reach its default case and are skipped as well. After a step, the previous
		/// and new buttons are invalidated and the chosen mode's name is sent to the device.
		/// </summary>
		private void ModePanel_HandleButtonPush(KeyFunction keyFunc, bool bKeyState)
		{
			ScreenMode oldmode;
			switch (keyFunc)
			{
				case KeyFunction.Restore:
						ModePanel_ButtonClose.extDrawPushedButton(bKeyState);
						break;
				case KeyFunction.Preview:
				case KeyFunction.Left:
					if (bKeyState == false)
					{
						oldmode = ModePanel_Selected;
						do {
							// Stepping follows the numeric order of ScreenMode. Going down, 0
							// wraps to OCS. Going up, any value past OCS wraps to ThreeByOne.
							ModePanel_Selected--;
							if (ModePanel_Selected == oldmode)
								break; // Make sure there is 1 mode that is active or else this is an endless loop
						if (ModePanel_Selected == 0)
							ModePanel_Selected = ScreenMode.OCS;
						}while(!IsScreenModeEnabled(ModePanel_Selected));

						// Both buttons are invalidated: the old one to drop its highlight and the
						// new one to draw it.
						ModePanel_Redraw(oldmode);
						ModePanel_Redraw(ModePanel_Selected);
						// Sends the enum name, for example "SwitchToFourByTwo", encoded with
						// Encoding.Default to CVM.Options.NetworkIP on PORT_CVMDEVICE under the
						// "CVMCommand" tag. The message is sent even when the step returned to the
						// starting mode.
						superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", System.Text.Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
					}
					break;
				case KeyFunction.Recall:
				case KeyFunction.Right:
					if (bKeyState == false)
					{
						oldmode = ModePanel_Selected;
						do {
							ModePanel_Selected++;
							if (ModePanel_Selected == oldmode)
								break; // Make sure there is 1 mode that is active or else this is an endless loop 
							if (ModePanel_Selected > ScreenMode.OCS)
								ModePanel_Selected = ScreenMode.ThreeByOne;
						}while(!IsScreenModeEnabled(ModePanel_Selected));
						ModePanel_Redraw(oldmode);
						ModePanel_Redraw(ModePanel_Selected);

						superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", System.Text.Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
					}
					break;
				// Up and Down are accepted but do nothing on either key state.
				case KeyFunction.Up:
					if (bKeyState == false)
					{
					}
					break;
				case KeyFunction.Down:
					if (bKeyState == false)
					{
					}
					break;
			}
		}

		/// <summary>
		/// Hides the mode panel and records that no dashboard panel is now showing.
		/// </summary>
		private void ModePanel_ButtonClose_Click(object sender, EventArgs e)
		{
			ModePanel.Visible = false;
			m_CurrentlyDisplayedPanel = enumDashPanels.None;
		}

		/// <summary>
		/// Decides whether a mode can be selected. The active mode and the default mode always
		/// pass. Other grid modes pass if their family's button option is on. Notification,
		/// ItemView and OCS return their own option directly. Any other value returns false. When
		/// changing the number of columns is off, a grid mode must also share the default mode's
		/// column count. For example, with default FourSplit and summaries enabled, FourSummary
		/// passes but SixSummary fails.
		/// </summary>
		private bool IsScreenModeEnabled(ScreenMode ModeInQuestion)
		{
			bool ReturnValue = false;
			
			
			if (ModeInQuestion == MainForm.CurrentMode.ID)
				return true; // Always allow the mode that is active to be chosen
			if (ModeInQuestion == CVM.Options.DefaultScreenMode)
				return true; // Always show the default screen mode...

			switch (ModeInQuestion)
			{
				case ScreenMode.ThreeByOne:
				case ScreenMode.FourByOne:
				case ScreenMode.FiveByOne:
				case ScreenMode.SixByOne:
				case ScreenMode.SevenByOne:
				case ScreenMode.EightByOne:
				case ScreenMode.NineByOne:
				case ScreenMode.TenByOne:
					ReturnValue = CVM.Options.Enable4ScreenButton;
					break;
				case ScreenMode.ThreeByTwo:
				case ScreenMode.FourByTwo:
				case ScreenMode.FiveByTwo:
				case ScreenMode.SixByTwo:
				case ScreenMode.SevenByTwo:
				case ScreenMode.EightByTwo:
				case ScreenMode.NineByTwo:
				case ScreenMode.TenByTwo:
					ReturnValue = CVM.Options.Enable8ScreenButton;
					break;
				case ScreenMode.ThreeSplit:
				case ScreenMode.FourSplit:
				case ScreenMode.FiveSplit:
				case ScreenMode.SixSplit:
				case ScreenMode.SevenSplit:
				case ScreenMode.EightSplit:
				case ScreenMode.NineSplit:
				case ScreenMode.TenSplit:
					ReturnValue = CVM.Options.EnableSplitButton;
					break;
				case ScreenMode.ThreeSummary:
				case ScreenMode.FourSummary:
				case ScreenMode.FiveSummary:
				case ScreenMode.SixSummary:
				case ScreenMode.SevenSummary:
				case ScreenMode.EightSummary:
				case ScreenMode.NineSummary:
				case ScreenMode.TenSummary:
					ReturnValue = CVM.Options.EnableSummaryButton;
					break;
				case ScreenMode.Notification:
					ReturnValue = CVM.Options.EnableNotification;
					return ReturnValue; // Short circuit here because there is no more to look into...
				case ScreenMode.ItemView:
					ReturnValue = CVM.Options.EnableProduction;
					return ReturnValue; // Short circuit here because there is no more to look into...
				case ScreenMode.OCS:
					ReturnValue = CVM.Options.EnableOCS;
					return ReturnValue; // Short circuit here because there is no more to look into...
				default:
					return false;
			}
			// This check only reaches grid modes, because the single-screen modes and unknown
			// values have already returned above.
			if (ReturnValue == true) // Now let's check the NumColumns as well 
			{
				if (CVM.Options.EnableChangeNumberOfColumns == false)
				{
					// The column count is compared by family. A default mode outside the grid
					// families reaches the default case, which rejects every grid mode that is not
					// the current one.
					switch (CVM.Options.DefaultScreenMode)
					{
						case ScreenMode.ThreeByOne:
						case ScreenMode.ThreeByTwo:
						case ScreenMode.ThreeSplit:
						case ScreenMode.ThreeSummary:
							if ( !(ModeInQuestion == ScreenMode.ThreeByOne || ModeInQuestion == ScreenMode.ThreeByTwo || ModeInQuestion == ScreenMode.ThreeSplit || ModeInQuestion == ScreenMode.ThreeSummary) )
								ReturnValue = false;

							break;
						case ScreenMode.FourByOne:
						case ScreenMode.FourByTwo:
						case ScreenMode.FourSplit:
						case ScreenMode.FourSummary:
							if ( !(ModeInQuestion == ScreenMode.FourByOne || ModeInQuestion == ScreenMode.FourByTwo || ModeInQuestion == ScreenMode.FourSplit || ModeInQuestion == ScreenMode.FourSummary) )
								ReturnValue = false;
							break;
						case ScreenMode.FiveByOne:
						case ScreenMode.FiveByTwo:
						case ScreenMode.FiveSplit:
						case ScreenMode.FiveSummary:
							if ( !(ModeInQuestion == ScreenMode.FiveByOne || ModeInQuestion == ScreenMode.FiveByTwo || ModeInQuestion == ScreenMode.FiveSplit || ModeInQuestion == ScreenMode.FiveSummary) )
								ReturnValue = false;
							break;
						case ScreenMode.SixByOne:
						case ScreenMode.SixByTwo:
						case ScreenMode.SixSplit:
						case ScreenMode.SixSummary:
							if ( !(ModeInQuestion == ScreenMode.SixByOne || ModeInQuestion == ScreenMode.SixByTwo || ModeInQuestion == ScreenMode.SixSplit || ModeInQuestion == ScreenMode.SixSummary) )
								ReturnValue = false;
							break;
						case ScreenMode.SevenByOne:
						case ScreenMode.SevenByTwo:
						case ScreenMode.SevenSplit:
						case ScreenMode.SevenSummary:
							if ( !(ModeInQuestion == ScreenMode.SevenByOne || ModeInQuestion == ScreenMode.SevenByTwo || ModeInQuestion == ScreenMode.SevenSplit || ModeInQuestion == ScreenMode.SevenSummary) )
								ReturnValue = false;
							break;
						case ScreenMode.EightByOne:
						case ScreenMode.EightByTwo:
						case ScreenMode.EightSplit:
						case ScreenMode.EightSummary:
							if ( !(ModeInQuestion == ScreenMode.EightByOne || ModeInQuestion == ScreenMode.EightByTwo || ModeInQuestion == ScreenMode.EightSplit || ModeInQuestion == ScreenMode.EightSummary) )
								ReturnValue = false;
							break;
						case ScreenMode.NineByOne:
						case ScreenMode.NineByTwo:
						case ScreenMode.NineSplit:
						case ScreenMode.NineSummary:
							if ( !(ModeInQuestion == ScreenMode.NineByOne || ModeInQuestion == ScreenMode.NineByTwo || ModeInQuestion == ScreenMode.NineSplit || ModeInQuestion == ScreenMode.NineSummary) )
								ReturnValue = false;
							break;
						case ScreenMode.TenByOne:
						case ScreenMode.TenByTwo:
						case ScreenMode.TenSplit:
						case ScreenMode.TenSummary:
							if ( !(ModeInQuestion == ScreenMode.TenByOne || ModeInQuestion == ScreenMode.TenByTwo || ModeInQuestion == ScreenMode.TenSplit || ModeInQuestion == ScreenMode.TenSummary) )
								ReturnValue = false;
							break;
						default:
							ReturnValue = false;
							break;
					}
					
				}

			}
			return ReturnValue;
		}

		/// <summary>
		/// Invalidates the button for the given mode so that its Paint handler runs again and
		/// redraws the selection state. A mode without a case here does nothing.
		/// </summary>
		private void ModePanel_Redraw(ScreenMode mode)
		{
			switch(mode)
			{
					case ScreenMode.ThreeByOne: 
						ModePanel_Button_3x1.Invalidate();
						break;
					case ScreenMode.FourByOne:	
						ModePanel_Button_4x1.Invalidate();
						break;
					case ScreenMode.FiveByOne:	
						ModePanel_Button_5x1.Invalidate();
						break;
					case ScreenMode.SixByOne:	
						ModePanel_Button_6x1.Invalidate();
						break;
					case ScreenMode.SevenByOne:	
						ModePanel_Button_7x1.Invalidate();
						break;
					case ScreenMode.EightByOne: 
						ModePanel_Button_8x1.Invalidate();
						break;
					case ScreenMode.NineByOne:	
						ModePanel_Button_9x1.Invalidate();
						break;
					case ScreenMode.TenByOne:	 
						ModePanel_Button_10x1.Invalidate();
						break;
					case ScreenMode.ThreeByTwo: 
						ModePanel_Button_3x2.Invalidate();
						break;
					case ScreenMode.FourByTwo:	
						ModePanel_Button_4x2.Invalidate();
						break;
					case ScreenMode.FiveByTwo:	
						ModePanel_Button_5x2.Invalidate();
						break;
					case ScreenMode.SixByTwo:	
						ModePanel_Button_6x2.Invalidate();
						break;
					case ScreenMode.SevenByTwo:
						ModePanel_Button_7x2.Invalidate();
						break;
					case ScreenMode.EightByTwo:	
						ModePanel_Button_8x2.Invalidate();
						break;
					case ScreenMode.NineByTwo:	
						ModePanel_Button_9x2.Invalidate();
						break;
					case ScreenMode.TenByTwo:	 
						ModePanel_Button_10x2.Invalidate();
						break;
					case ScreenMode.ThreeSplit:	
						ModePanel_Button_3Split.Invalidate();
						break;
					case ScreenMode.FourSplit:	
						ModePanel_Button_4Split.Invalidate();
						break;
					case ScreenMode.FiveSplit:	
						ModePanel_Button_5Split.Invalidate();
						break;
					case ScreenMode.SixSplit:	
						ModePanel_Button_6Split.Invalidate();
						break;
					case ScreenMode.SevenSplit:	
						ModePanel_Button_7Split.Invalidate();
						break;
					case ScreenMode.EightSplit:	
						ModePanel_Button_8Split.Invalidate();
						break;
					case ScreenMode.NineSplit:	
						ModePanel_Button_9Split.Invalidate();
						break;
					case ScreenMode.TenSplit:		
						ModePanel_Button_10Split.Invalidate();
						break;
					case ScreenMode.ThreeSummary: 
						ModePanel_Button_3Sum.Invalidate();
						break;
					case ScreenMode.FourSummary: 
						ModePanel_Button_4Sum.Invalidate();
						break;
					case ScreenMode.FiveSummary: 
						ModePanel_Button_5Sum.Invalidate();
						break;
					case ScreenMode.SixSummary:	
						ModePanel_Button_6Sum.Invalidate();
						break;
					case ScreenMode.SevenSummary: 
						ModePanel_Button_7Sum.Invalidate();
						break;
					case ScreenMode.EightSummary: 
						ModePanel_Button_8Sum.Invalidate();
						break;
					case ScreenMode.NineSummary: 
						ModePanel_Button_9Sum.Invalidate();
						break;
					case ScreenMode.TenSummary:	
						ModePanel_Button_10Sum.Invalidate();
						break;
					case ScreenMode.Notification:
						ModePanel_Button_Notification.Invalidate();
						break;
					case ScreenMode.ItemView:
						ModePanel_Button_Production.Invalidate();
						break;
					case ScreenMode.OCS:
						ModePanel_Button_OCS.Invalidate();
						break;
			}
		}

		/// <summary>
		/// Selects 3x1 only when it is enabled. The old selection is invalidated before
		/// ModePanel_Selected is overwritten, because afterwards the code no longer knows which
		/// button to repaint.
		/// </summary>
		private void ModePanel_Button_3x1_Click(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.ThreeByOne))
			{
				ModePanel_Redraw(ModePanel_Selected);
				ModePanel_Selected = ScreenMode.ThreeByOne;
				ModePanel_Redraw(ModePanel_Selected);

				superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", System.Text.Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
			}
		}

		/// <summary>
		/// When 3x1 is enabled, closes the whole dashboard form, not only the mode panel.
		/// </summary>
		private void ModePanel_Button_3x1_DoubleClick(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.ThreeByOne))
			{
				this.Close();
			}
		}

#endregion

    }
    #endregion

}
#endregion
