using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORNEREL
{
	/// <summary>
	/// Modal message window shared through CVM.CVMMessageBox. It closes when the user presses a
	/// key or clicks, or by itself once the given number of seconds has passed. A closed window
	/// is only hidden, so the same instance is shown again by the next ShowMessage.
	/// </summary>
	public class MessageBoxForm : Form
	{
		Label m_labelMessage;
		System.Windows.Forms.Timer m_tCloseTimer;

		public MessageBoxForm()
		{
			BackColor = Color.White;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			ControlBox = false;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			TopMost = true;
			KeyPreview = true;

			if (API_PlatformType.GetPlatform() != API_PlatformType.Platform.WindowsCE)
			{
				Icon = TORNEREL.Properties.Resources.KDS8;
			}

			m_labelMessage = new Label();
			m_labelMessage.BackColor = Color.White;
			m_labelMessage.ForeColor = Color.Black;
			m_labelMessage.Font = new Font("Arial", 12, FontStyle.Regular);
			m_labelMessage.Location = new Point(20, 20);
			m_labelMessage.Click += new EventHandler(MessageBoxForm_Click);
			Controls.Add(m_labelMessage);

			m_tCloseTimer = new System.Windows.Forms.Timer();
			m_tCloseTimer.Enabled = false;
			m_tCloseTimer.Tick += new EventHandler(m_tCloseTimer_Tick);

			Click += new EventHandler(MessageBoxForm_Click);
			KeyDown += new KeyEventHandler(MessageBoxForm_KeyDown);
		}

		//------------------------------------------------------------------
		// ShowMessage
		//
		// Notes:
		//	1) Shows strMessage under the title strTitle and returns once the window is closed by
		//		a key, a click or the nSeconds timeout.
		//	2) The window is centred on owner, or on the CVM screen when owner is null.
		//	3) When the window is already showing (a timer asked for a message while another one
		//		was up), the new text and timeout replace the old ones.
		//
		public void ShowMessage(string strTitle, string strMessage, int nSeconds, Form owner)
		{
			Rectangle rectBounds = (owner == null) ? CVM.CVMScreenBounds : owner.Bounds;

			Text = strTitle;
			m_labelMessage.Text = strMessage;

			// The text keeps its own line breaks and wraps only at 80% of the screen width.
			using (Graphics g = CreateGraphics())
			{
				SizeF textSize = g.MeasureString(strMessage, m_labelMessage.Font, (CVM.CVMScreenBounds.Width * 8) / 10);
				m_labelMessage.Size = new Size((int)Math.Ceiling(textSize.Width) + 1, (int)Math.Ceiling(textSize.Height) + 1);
			}
			ClientSize = new Size(m_labelMessage.Width + 40, m_labelMessage.Height + 40);
			Left = rectBounds.X + ((rectBounds.Width - Width) / 2);
			Top = rectBounds.Y + ((rectBounds.Height - Height) / 2);

			m_tCloseTimer.Enabled = false;
			m_tCloseTimer.Interval = nSeconds * 1000;
			m_tCloseTimer.Enabled = true;

			if (Visible)
			{
				return;
			}
			if (owner == null)
			{
				ShowDialog();
			}
			else
			{
				ShowDialog(owner);
			}
		}

		private void CloseMessage()
		{
			m_tCloseTimer.Enabled = false;
			Close();
		}

		private void m_tCloseTimer_Tick(object sender, EventArgs e)
		{
			CloseMessage();
		}

		// KeyDown, not KeyPress: the character of the key that opened the message arrives after
		// the window is up and would close it at once.
		private void MessageBoxForm_KeyDown(object sender, KeyEventArgs e)
		{
			CloseMessage();
		}

		private void MessageBoxForm_Click(object sender, EventArgs e)
		{
			CloseMessage();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_tCloseTimer.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
