namespace TORNEREL
{
	public partial class DashBoardForm : System.Windows.Forms.Form
	{

		//Form 覆寫 Dispose 以清除元件清單。
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DashBoardForm));
			this.SuspendLayout();
			// 
			// DashBoardForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.ClientSize = new System.Drawing.Size(640, 440);
			this.ControlBox = false;
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "DashBoardForm";
			this.Text = "DashBoardForm";
			this.Deactivate += new System.EventHandler(this.DashBoardForm_Deactivate);
			this.Load += new System.EventHandler(this.DashBoardForm_Load);
			this.Activated += new System.EventHandler(this.DashBoardForm_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.DashBoardForm_Closing);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DashBoardForm_KeyPress);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DashBoardForm_KeyUp);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DashBoardForm_KeyDown);
			this.ResumeLayout(false);

		}
		public event System.EventHandler VisibleChanged;
		public bool Visible {
			get { return base.Visible; }
			set
			{
				if (base.Visible != value)
				{
					base.Visible = value;
				}
			}
		}
		protected override void OnVisibleChanged(System.EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (VisibleChanged != null) {
				VisibleChanged(this, e);
			}
		}
	}
}
