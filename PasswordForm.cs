using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORNEREL
{
	/// <summary>
	/// Modal prompt for the dashboard password. Enter checks the typed text against
	/// CVM.Options.DashPassword and closes; Escape or the Exit button closes without a match.
	/// </summary>
	public class PasswordForm : Form
	{
		Label		m_labelPrompt;
		TextBox		m_textPassword;
		Button		m_buttonExit;
		Point		m_parentLocation;
		Size		m_parentSize;
		bool		m_bPasswordOK;

		public PasswordForm(Point parentLocation, Size parentSize)
		{
			m_parentLocation = parentLocation;
			m_parentSize = parentSize;
			m_bPasswordOK = false;

			BackColor = Color.White;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			ControlBox = false;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			TopMost = true;
			KeyPreview = true;
			Text = CVM.Options.Caption_Dashboard_Label;
			ClientSize = new Size(300, 130);

			if (API_PlatformType.GetPlatform() != API_PlatformType.Platform.WindowsCE)
			{
				Icon = TORNEREL.Properties.Resources.KDS8;
			}

			m_labelPrompt = new Label();
			m_labelPrompt.BackColor = Color.White;
			m_labelPrompt.ForeColor = Color.Black;
			m_labelPrompt.Font = new Font("Arial", 12, FontStyle.Bold);
			m_labelPrompt.Location = new Point(20, 15);
			m_labelPrompt.Size = new Size(260, 24);
			m_labelPrompt.Text = CVM.Options.Caption_DashEnterPassword;
			Controls.Add(m_labelPrompt);

			m_textPassword = new TextBox();
			m_textPassword.Font = new Font("Arial", 12, FontStyle.Regular);
			m_textPassword.Location = new Point(20, 45);
			m_textPassword.Size = new Size(260, 26);
			m_textPassword.PasswordChar = '*';
			Controls.Add(m_textPassword);

			m_buttonExit = new Button();
			m_buttonExit.Font = new Font("Arial", 10, FontStyle.Regular);
			m_buttonExit.Location = new Point(180, 85);
			m_buttonExit.Size = new Size(100, 30);
			m_buttonExit.Text = CVM.Options.Caption_DashPasswordExit;
			m_buttonExit.Click += new EventHandler(m_buttonExit_Click);
			Controls.Add(m_buttonExit);

			KeyDown += new KeyEventHandler(PasswordForm_KeyDown);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Centred on the caller's bounds, as the caller passes its own Location and Size.
			Left = m_parentLocation.X + ((m_parentSize.Width - Width) / 2);
			Top = m_parentLocation.Y + ((m_parentSize.Height - Height) / 2);
			if (Top < 0) Top = 0;
			if (Left < 0) Left = 0;
			ActiveControl = m_textPassword;
		}

		private void PasswordForm_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Enter:
					m_bPasswordOK = (m_textPassword.Text == CVM.Options.DashPassword);
					e.Handled = true;
					Close();
					break;
				case Keys.Escape:
					m_bPasswordOK = false;
					e.Handled = true;
					Close();
					break;
			}
		}

		private void m_buttonExit_Click(object sender, EventArgs e)
		{
			m_bPasswordOK = false;
			Close();
		}

		//------------------------------------------------------------------
		// InputPassword
		//
		// Notes:
		//	1) Shows the prompt centred on the caller's location and size and returns true only
		//		when the text entered matches the dashboard password.
		//
		public static bool InputPassword(Control owner, Point ownersLocation, Size ownersSize)
		{
			PasswordForm dlg = new PasswordForm(ownersLocation, ownersSize);

			dlg.ShowDialog(owner);	// modal dialog
			bool bPasswordOK = dlg.m_bPasswordOK;
			dlg.Dispose();

			return bPasswordOK;
		}
	}
}
