/*
 * Hosts a PanelBumpBox1 in a small, always-on-top, fixed-border window sized to fit the panel. The
 * window is placed at the bottom-right corner of the parent rectangle passed to the constructor,
 * and it is hidden rather than closed when the user closes it. Refresh, layout and
 * button-visibility requests are all passed on to the panel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace TORNEREL
{
	public class BBForm1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
	
		/// <summary>
		/// The parent's screen position and size are kept from the constructor and read only in
		/// BBForm1_Load to place the window.
		/// </summary>
		private System.Drawing.Point m_parentLocation;
		private System.Drawing.Size m_parentSize;

		/// <summary>
		/// This field is public so callers can reach the panel directly; the constructor adds it to
		/// Controls and copies its back colour to the form.
		/// </summary>
		public PanelBumpBox1 m_panelBB;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BBForm1));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.SuspendLayout();
			// 
			// BBForm1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "BBForm1";
			this.Text = "BBForm1";
			this.Load += new System.EventHandler(this.BBForm1_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.BBForm1_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components = null;


		public BBForm1(System.Drawing.Point parentLocation, System.Drawing.Size parentSize)
		{
			InitializeComponent();
			m_parentLocation = parentLocation;
			m_parentSize = parentSize;

			m_panelBB = new PanelBumpBox1();	
			// Setting the border to the panel's own back colour hides the border, and the form
			// then takes that colour too.
			m_panelBB.BorderColor= m_panelBB.BackColor;
			BackColor = m_panelBB.BackColor;

			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			this.Text = CVM.Options.Caption_BB_Header;
			TopMost = true;

			// The pixels added to the panel size make room for the border and caption, which
			// differ between Windows CE and desktop, so the panel fills the client area.
			if (API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE)
			{
				Width = m_panelBB.Width+2;
				Height = m_panelBB.Height+25;
				MinimizeBox = false;
			}
			else
			{
				Width = m_panelBB.Width+7;
				Height = m_panelBB.Height+33;
				MinimizeBox = true;
				Icon = TORNEREL.Properties.Resources.KDS8;
			}

			Controls.Add(m_panelBB);
			m_panelBB.BringToFront();
		}

		
		private void BBForm1_Load(object sender, System.EventArgs e)
		{
			// This lines up the window's bottom-right corner with the parent's. For a parent at
			// (0,0) sized 800x600 and a window of 300x200, Top is 400 and Left is 500. If the
			// window is larger than the parent, both are clamped to 0.
			Top = m_parentLocation.Y + m_parentSize.Height - Height;
			Left = m_parentLocation.X + m_parentSize.Width - Width;
			if (Top < 0) Top = 0;
			if (Left < 0) Left = 0;
		}

		private void BBForm1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the close and hiding keeps this instance and its panel alive, so it can
			// be shown again later.
			e.Cancel = true;
			Visible = false;
		}

        public override void Refresh()
        {
            // The panel is refreshed before the form itself.
            m_panelBB.Refresh();
			base.Refresh();
        }

		public void SetBBLayout(ScreenMode m_ScreenMode)
		{
			m_panelBB.SetBBLayout(m_ScreenMode);
		}
		
		public void SetBBVisibility()
		{
			m_panelBB.SetVisibilityForShiftedButtons();
		}

	}
}
