/*
 * A fixed-size, always-on-top white window that hosts one PanelBumpBox and places itself at the
 * bottom-right corner of a parent area given to the constructor. The constructor sizes the form
 * from the panel plus a border allowance for the platform. Load then positions it. Closing only
 * hides it, so the same instance and panel can be shown again. Refresh repaints the panel before
 * the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TORNEREL
{
	public class BBForm : Form
	{
		public PanelBumpBox m_panelBB;
		/// <summary>
		/// The parent's location and size are kept only so that Load can work out the form's
		/// position.
		/// </summary>
		Point m_parentLocation;
		Size m_parentSize;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BBForm));
			this.SuspendLayout();
			// 
			// BBForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "BBForm";
			this.Text = "BBForm";
			this.Load += new System.EventHandler(this.BBForm_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.BBForm_Closing);
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components = null;

    public BBForm(Point parentLocation, Size parentSize)
    {
      InitializeComponent();

      m_parentLocation = parentLocation;
      m_parentSize = parentSize;

      m_panelBB = new PanelBumpBox();
      m_panelBB.BackColor = Color.White;
      m_panelBB.BorderColor = Color.White;

      BackColor = Color.White;

      FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      MaximizeBox = false;
      Text = CVM.Options.Caption_BB_Header;
      TopMost = true;

      // The panel size is padded for the window frame. On CE the padding is 2 and 25; elsewhere it
      // is 7 and 33. For example, a 300x200 panel gives a 307x233 form on the desktop.
      if (API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE)
      {
        // CE
        Width = m_panelBB.Width + 2;
        Height = m_panelBB.Height + 25;

        MinimizeBox = false;
      }
      else
      {
        // NT
        Width = m_panelBB.Width + 7;
        Height = m_panelBB.Height + 33;

        MinimizeBox = true;
        Icon = TORNEREL.Properties.Resources.KDS8;
      }

      Controls.Add(m_panelBB);
      m_panelBB.BringToFront();
    }
    
    private void BBForm_Load(object sender, EventArgs e)
    {
      // The bottom and right edges line up with the parent's. For example, a parent at Y=100 with
      // height 400 and a form of height 233 gives Top 267. Negative results are clamped to 0 so
      // the form stays on screen.
      Top = m_parentLocation.Y + m_parentSize.Height - Height;
      Left = m_parentLocation.X + m_parentSize.Width - Width;

      if (Top < 0)
        Top = 0;

      if (Left < 0)
        Left = 0;
    }    

    void BBForm_Closing(object sender, CancelEventArgs e)
    {
      // Cancelling the close and hiding keeps the instance alive for reuse.
      e.Cancel = true;
      Visible = false;
    }    

    public override void Refresh()
    {
      m_panelBB.Refresh();
      base.Refresh();
    }
  }
}
