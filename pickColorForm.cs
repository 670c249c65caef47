/*
 * A modal color picker built on ClassColorListView over the CVM.Colors tables. ChooseColor creates
 * the dialog, preselects the entry equal to the current color and shows the dialog at the owner's
 * location. It returns the color of the activated item, or the current color if the dialog is
 * closed without one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORNEREL
{
	public class pickColorForm : Form
	{
		ClassColorListView	ColorListView;
		Color				SelectedColor;
		/// <summary>
		/// Applied in OnLoad, so it has to be set before ShowDialog.
		/// </summary>
		Point				StartupLocation;

        public pickColorForm()
        {
            // This is a standard form with a border.
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Text = CVM.Options.Caption_ChooseColor;
            this.Size = new Size(175,375);

            ColorListView = new ClassColorListView(CVM.Colors.AllColorNames, CVM.Colors.AllColorIndexes, CVM.Colors.AllColors);
            ColorListView.Activation = ItemActivation.TwoClick;
            ColorListView.ItemActivate += new EventHandler(this.ColorListView_ItemActivate);
            ColorListView.Location = new System.Drawing.Point(-1,0);
            // Placed at x = -1 and made one pixel larger than the form, so the list reaches past
            // the client area's edges.
            ColorListView.Width = (this.Size.Width)+1;
            ColorListView.Height = (this.ClientSize.Height) + 1;
            this.Controls.Add(ColorListView);
        }

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.Location = StartupLocation;
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);
		}

		private void ColorListView_ItemActivate(object sender, EventArgs e)
		{
			if (ColorListView.SelectedIndices.Count == 1)
			{	
				// The item's position is used directly as an index into AllColors, so the list
				// items must be in the same order as the colors.
				int index				= ColorListView.SelectedIndices[0];
				SelectedColor			= CVM.Colors.AllColors[index];
				this.Close();
			}
		}
		
		// Used to pick the colors for display
		//------------------------------------------------------------------
		// ChooseColor
		//
		
		public static Color ChooseColor(Control owner, Color currentColor, Point ownersLocation)
		{
			pickColorForm dlg		= new pickColorForm();
			dlg.StartupLocation		= ownersLocation;
			dlg.SelectedColor		= currentColor;

			// Select the current item...
			for (int i=0; i<CVM.Colors.AllColors.Length; i++)
			{
				// Only the first equal entry is selected; if there is no match, nothing is
				// preselected.
				if (dlg.SelectedColor == CVM.Colors.AllColors[i])
				{
					dlg.ColorListView.Items[i].Selected = true;
					break;
				}
			}

			dlg.ShowDialog();	// modal dialog
			dlg.Dispose();

			// Re-enables the owner and brings it to the front after the dialog closes.
			owner.Enabled = true;
			owner.BringToFront();

			// SelectedColor is a plain field, so it can still be read after Dispose.
			return dlg.SelectedColor;
		}

		#region Windows Form Designer generated code

		//------------------------------------------------------------------
		// InitializeComponent
		//
		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			// pickColorForm
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "pickColorForm";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
